/*
 * Restarts the game and follows the startup screens in order to the title. It waits through the
 * idle attract animation and its return, then opens the main menu with Enter. Escape on the main
 * menu must bring up a MessageBoxScreen, and Enter must raise its Accepted event.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace ValtaRa.Tests
{
    [Collection("Game")]
    public class StartTests
    {
        readonly GameDriver game;

        public StartTests(GameDriver game)
        {
            this.game = game;
            game.UseNewSaves();
        }

        [Fact]
        public void TheGameGoesThroughItsSplashScreensToTheMainMenuAndQuitsThroughTheConfirmBox()
        {
            game.Restart();
            Assert.IsType<ControllerRecommendedScreen>(game.Top);
            game.RunUntil<LanriVikScreen>(5);
            game.RunUntil<EducationalSotfwareSplashScreen>(10);
            game.RunUntil<BackgroundScreen>(5);
            game.RunUntil<PressStartScreen>(15);

            // Left idle, the title plays its attract animation and comes back.
            game.RunUntil<AnimationScreen2>(11);
            game.RunUntil<PressStartScreen>(10);

            game.Press(Keys.Enter);
            game.RunUntil<MainMenuScreen>(1);

            game.Press(Keys.Escape);
            MessageBoxScreen confirm = game.RunUntil<MessageBoxScreen>(1);
            bool accepted = false;
            // The handler is attached before Enter is pressed, so the Accepted event raised by
            // that press is recorded.
            confirm.Accepted += (sender, e) => accepted = true;
            game.Press(Keys.Enter);
            Assert.True(accepted);
        }
    }
}

/*
 * Drives the real game through its menus with simulated key presses, using the GameDriver shared
 * by the "Game" collection, and checks the effect on global state and on saved files. The
 * constructor calls UseNewSaves before each test. Each test reaches a screen by counting Down
 * presses from the top of a menu, so the tests depend on the order of menu entries. For example,
 * two Downs on the main menu select the More menu. Tests that change options or key bindings
 * restore the defaults in a finally block, so the next test in the collection starts from them.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace ValtaRa.Tests
{
    [Collection("Game")]
    public class MenuTests
    {
        readonly GameDriver game;

        public MenuTests(GameDriver game)
        {
            this.game = game;
            game.UseNewSaves();
        }

        [Fact]
        public void AChangedOptionIsStillThereAfterTheGameIsStartedAgain()
        {
            try
            {
                game.StartToMainMenu();
                game.Press(Keys.Down);
                game.Press(Keys.Enter);
                game.RunUntil<OptionsMenuScreen>(1);
                game.Press(Keys.Down);
                game.Press(Keys.Down);
                game.Press(Keys.Enter); // music volume: NORMAL to OFF
                game.Press(Keys.Down);
                game.Press(Keys.Down);
                game.Press(Keys.Enter); // difficulty: NORMAL to HARDCORE
                Assert.Equal(0f, Global.MusicVolume);
                game.Press(Keys.Escape);
                game.RunUntil<MainMenuScreen>(1);

                // Overwriting the in-memory values before Restart means the checks after it cannot
                // pass on the values the menu left in memory. They pass only if OFF and HARDCORE
                // come back from what was saved.
                Global.MusicVolume = 1f;
                Global.Difficulty = 1;

                game.Restart();
                Assert.Equal(0f, Global.MusicVolume);
                Assert.Equal(2, Global.Difficulty);
            }
            finally
            {
                // Restores the values the test treats as defaults: full volume, and difficulty 1
                // for NORMAL. This runs even when an assert fails.
                Global.MusicVolume = 1f;
                Global.Difficulty = 1;
            }
        }

        [Fact]
        public void AReboundKeyWorksAndStaysReboundAfterARestart()
        {
            try
            {
                game.StartToMainMenu();
                game.Press(Keys.Down);
                game.Press(Keys.Down);
                game.Press(Keys.Enter);
                game.RunUntil<MoreMenuScreen>(1);
                game.Press(Keys.Enter);
                game.RunUntil<KeyboardBindingsScreenSimple>(1);
                Assert.True(game.Brightness() < 0.25);
                // Five Enter presses, for items 1 through 5, bring the screen to the move-down
                // entry. The J press then binds that entry, as the next assert checks.
                for (int item = 1; item < 6; item++)
                    game.Press(Keys.Enter);
                game.Press(Keys.J); // move down
                Assert.Equal(Keys.J, Global.KeyBindings.MoveDown);
                game.Press(Keys.Escape);
                game.RunUntil<MoreMenuScreen>(1);
                // Resetting the bindings in memory means the assert after Restart can only see J
                // if the binding was saved.
                Global.KeyBindings = new KeyBindings();

                game.Restart();
                Assert.Equal(Keys.J, Global.KeyBindings.MoveDown);
                game.StartToMainMenu();
                // J now stands for Down in the menus, so J and then Enter on the main menu selects
                // the second entry. That is Options, the same as Down and Enter in the previous
                // test.
                game.Press(Keys.J);
                game.Press(Keys.Enter);
                game.RunUntil<OptionsMenuScreen>(1);
            }
            finally
            {
                Global.KeyBindings = new KeyBindings();
            }
        }

        [Fact]
        public void EachEntryOfTheMoreMenuOpensItsScreenAndBackReturns()
        {
            game.StartToMainMenu();
            game.Press(Keys.Down);
            game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.RunUntil<MoreMenuScreen>(1);

            // The order of this array must match the order of entries in the More menu. The index
            // is the number of Down presses needed, so entry 2 takes two Downs and opens
            // CardAlbumScreen.
            Type[] screens = { typeof(KeyboardBindingsScreenSimple), typeof(HowToPlayMenuScreen), typeof(CardAlbumScreen), typeof(VigilanteDiaryMenuScreen), typeof(GameProgressMenuScreen), typeof(OptionsMenuScreen), typeof(CreditsScreen) };
            for (int entry = 0; entry < screens.Length; entry++)
                {
                for (int down = 0; down < entry; down++)
                    game.Press(Keys.Down);
                game.Press(Keys.Enter);
                Assert.IsType(screens[entry], game.Top);
                game.Press(Keys.Escape);
                game.RunUntil<MoreMenuScreen>(1);
                // The same number of Up presses moves the cursor back to the first entry, so the
                // next pass can count its Downs from the top again.
                for (int up = 0; up < entry; up++)
                    game.Press(Keys.Up);
                }
        }

        [Fact]
        public void EachHowToPlayPageOpensAndBackReturns()
        {
            game.StartToMainMenu();
            game.Press(Keys.Down);
            game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.RunUntil<MoreMenuScreen>(1);
            game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.RunUntil<HowToPlayMenuScreen>(1);

            // As with the More menu, the index of each page type is the number of Downs from the
            // first How To Play entry. The order must match that menu.
            Type[] pages = { typeof(HowToPlayControls), typeof(HowToPlayGamePlay), typeof(HowToPlayItemsScreen), typeof(HowToPlayLevelUp), typeof(HowToPlayCards), typeof(HowToPlayScores), typeof(HowToPlayMultiPlayer) };
            for (int entry = 0; entry < pages.Length; entry++)
                {
                for (int down = 0; down < entry; down++)
                    game.Press(Keys.Down);
                game.Press(Keys.Enter);
                Assert.IsType(pages[entry], game.Top);
                Assert.True(game.Brightness() < 0.25);
                game.Press(Keys.Escape);
                game.RunUntil<HowToPlayMenuScreen>(2);
                for (int up = 0; up < entry; up++)
                    game.Press(Keys.Up);
                }
        }

        [Fact]
        public void ResettingGameProgressThroughTheMenusClearsItAndSaves()
        {
            game.StartToMainMenu();
            // The reference is taken once to plant data. The asserts below read
            // Global.playerglobals[0] again rather than going through this variable.
            PlayerGlobals progress = Global.playerglobals[0];
            progress.LevelsBeaten[4] = 1;
            progress.CharacterAttributes[1, 0] = 9;
            progress.CharacterAttributes[2, 0] = 7;

            game.Press(Keys.Down);
            game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.RunUntil<MoreMenuScreen>(1);
            // Four Downs reach GameProgressMenuScreen, which is at index 4 in the More menu list
            // of the previous test.
            for (int down = 0; down < 4; down++)
                game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.RunUntil<GameProgressMenuScreen>(1);

            game.Press(Keys.Enter);
            game.RunUntil<CharacterProgressMenuScreen>(1);
            game.Press(Keys.Down);
            game.Press(Keys.Enter); // the second character
            game.RunUntil<MessageBoxScreen>(1);
            game.Press(Keys.Enter);
            // Only character 1 is cleared. Character 2 keeps its 7, which shows the reset is per
            // character.
            Assert.Equal(0, Global.playerglobals[0].CharacterAttributes[1, 0]);
            Assert.Equal(7, Global.playerglobals[0].CharacterAttributes[2, 0]);
            game.Press(Keys.Escape);
            game.RunUntil<GameProgressMenuScreen>(1);

            // The second entry of the progress menu clears everything: both the beaten level and
            // character 2's attribute go to 0.
            game.Press(Keys.Down);
            game.Press(Keys.Enter);
            game.RunUntil<MessageBoxScreen>(1);
            game.Press(Keys.Enter);
            Assert.Equal(0, Global.playerglobals[0].LevelsBeaten[4]);
            Assert.Equal(0, Global.playerglobals[0].CharacterAttributes[2, 0]);

            // Reloading from the save shows that the reset was written out and did not only change
            // memory.
            Global.LoadProgress();
            Assert.Equal(0, Global.playerglobals[0].LevelsBeaten[4]);
        }
    }
}

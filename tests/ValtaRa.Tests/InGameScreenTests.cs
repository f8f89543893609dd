/*
 * Drives the shared game through the screens that open around a fight by pressing keys and
 * stepping time, then checks which screen is on top, which fight is running and what the globals
 * hold. Most tests start a fight directly with StartFight rather than through the campaign and
 * map. They reach the continue screen through Lose, which knocks out every active player. One
 * GameDriver serves the whole "Game" collection, and every test restarts the game from the splash
 * screens through StartToMainMenu.
 */
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace ValtaRa.Tests
{
    /// <summary>
    /// The screens around the fights: the pause menu, the continue screen, the screens after a
    /// won fight, the cut scenes a fight starts, and the campaign's modes.
    /// </summary>
    [Collection("Game")]
    public class InGameScreenTests
    {
        readonly GameDriver game;

        public InGameScreenTests(GameDriver game)
        {
            this.game = game;
            // xUnit builds this class for each test, so each test reads and writes saves of its
            // own while the running game stays the same.
            game.UseNewSaves();
        }

        /// <summary>
        /// Starts a fight as the map does: the hospital, or the given type.
        /// </summary>
        FightScene StartFight(FightSceneType type = FightSceneType.Hospital)
        {
            game.StartToMainMenu();
            // The gameplay screen goes over the main menu and LoadBrawl loads the fight at once.
            // The three seconds below let it fade in before game.Fight reads it by reflection.
            GameplayScreen gameplay = new GameplayScreen(false, FightSceneType.None);
            game.Screens.AddScreen(gameplay, null);
            gameplay.LoadBrawl((int)type, -1, 0);
            game.Run(3);
            return game.Fight;
        }

        void Lose(FightScene fight)
        {
            foreach (Player player in fight.Players.Where(p => p.IsActive))
                player.Hit(9999, true, null, null, 0, true, false, false);
            game.RunUntil<ContinueScreen>(10);
            // The half second gives the continue screen time to settle before the keys that
            // follow.
            game.Run(0.5);
        }

        [Fact]
        public void ThePauseMenuHoldsTheFightStillAndResumeGoesOnWithIt()
        {
            FightScene fight = StartFight();
            game.Press(Keys.Escape);
            game.RunUntil<PauseMenuScreen>(1);
            float time = Global.TotalLevelTime;
            game.Run(1);
            // The level clock stays unchanged over a second of updates, which shows the fight is
            // held while the pause menu is on top.
            Assert.Equal(time, Global.TotalLevelTime);

            game.Press(Keys.Enter); // RESUME GAME
            game.RunUntil<GameplayScreen>(1);
            Assert.False(game.Screens.PauseMenuShowing);
            game.Run(1);
            Assert.True(Global.TotalLevelTime > time);
            // Same, not just equal: the resumed fight is the very object that was paused, not a
            // reload.
            Assert.Same(fight, game.Fight);
        }

        [Fact]
        public void QuittingFromThePauseMenuEndsTheGameAndTheTitleLeadsToTheMainMenu()
        {
            StartFight();
            game.Press(Keys.Escape);
            game.Press(Keys.Up); // QUIT TO TITLE SCREEN, the last entry
            game.Press(Keys.Enter);
            game.RunUntil<MessageBoxScreen>(1);
            game.Press(Keys.Enter);

            game.RunUntil<MainMenuScreen>(15);
            Assert.Empty(game.Screens.GetScreens().OfType<GameplayScreen>());
            Assert.False(Global.StartFightScene);
        }

        [Fact]
        public void ReturnToMapFromThePauseMenuLeavesTheFightForTheMap()
        {
            StartFight();
            game.Press(Keys.Escape);
            game.Press(Keys.Down); // RETURN TO MAP
            game.Press(Keys.Enter);
            game.RunUntil<MessageBoxScreen>(1);
            game.Press(Keys.Enter);

            game.RunUntil<GameplayScreen>(2);
            game.Run(0.5);
            // The gameplay screen stays, but with no fight and map mode on, it is showing the map.
            Assert.Null(game.Fight);
            Assert.True(Global.mapModeOn);
        }

        [Fact]
        public void RetryOnTheContinueScreenStartsTheLostFightAgain()
        {
            FightScene fight = StartFight();
            Lose(fight);

            game.Press(Keys.Space); // TRY AGAIN, the option chosen at first
            game.RunUntil<GameplayScreen>(1);
            game.Run(0.5);
            // A new FightScene of the same type, with player one alive again, shows the fight was
            // loaded afresh rather than resumed.
            Assert.NotSame(fight, game.Fight);
            Assert.Equal((int)FightSceneType.Hospital, game.Fight.Type);
            Assert.True(game.Fight.Players[0].IsAlive);
        }

        [Fact]
        public void BackToMapOnTheContinueScreenLeavesTheLostFightForTheMap()
        {
            Lose(StartFight());

            game.Press(Keys.Down);
            game.Press(Keys.Space);
            game.RunUntil<GameplayScreen>(1);
            game.Run(0.5);
            Assert.Null(game.Fight);
            Assert.True(Global.mapModeOn);
        }

        [Fact]
        public void TheContinueScreensStatsOpenThePlayerInformationTabsAndBackReturns()
        {
            Lose(StartFight());
            // A mean brightness under a quarter is taken as the screen being dimmed or dark.
            Assert.True(game.Brightness() < 0.25);

            game.Press(Keys.S); // the Y button's key here
            game.RunUntil<LevelUpScreen>(1);
            // Tab goes through the tabs in this order. The last one is LevelUpScreen again, so the
            // loop also checks that the tabs wrap round.
            System.Type[] tabs = { typeof(PerksScreen), typeof(ItemsCollectedScreen), typeof(StatsScreen), typeof(ScoreScreen), typeof(LevelUpScreen) };
            foreach (System.Type tab in tabs)
            {
                game.Press(Keys.Tab);
                Assert.IsType(tab, game.Top);
                Assert.True(game.Brightness() < 0.25);
            }
            game.Press(Keys.Escape);
            game.RunUntil<ContinueScreen>(1);
        }

        [Fact]
        public void AWonFightLeadsThroughLevelCompleteToTheLootAndLevelUpScreensAndTheMap()
        {
            FightScene fight = StartFight();
            fight.Players[0].CollectLoot((int)LootNames.Cherry);
            fight.Players[0].LevelUp();
            // With KillsToComplete at -1, the test expects the fight to count as won without any
            // kills. The cherry and the level up give the loot and level-up screens something to
            // show.
            fight.KillsToComplete = -1;

            game.RunUntil<LevelCompleteScreen>(10);
            game.Run(1);
            Assert.True(game.Brightness() < 0.25);
            game.Press(Keys.Space);
            game.RunUntil<LootCollectedScreen>(1);
            game.Press(Keys.Space);
            game.RunUntil<LevelUpScreen>(1);
            game.Press(Keys.Escape);

            game.RunUntil<GameplayScreen>(1);
            Assert.Null(game.Fight);
            Assert.True(Global.mapModeOn);
        }

        [Fact]
        public void TheLastFightsLevelCompleteLeadsToTheEndCreditsAndTheMainMenu()
        {
            // Fight 168 is the one LevelCompleteScreen names for beating Mullah Doom.
            StartFight((FightSceneType)168);
            game.RunUntil<LevelCompleteScreen>(10);
            game.Press(Keys.Space);
            game.RunUntil<LevelCompleteGameOverScreen>(1);
            Assert.True(game.Brightness() < 0.25);
            game.Press(Keys.Space);

            game.RunUntil<MainMenuScreen>(15);
            Assert.Empty(game.Screens.GetScreens().OfType<GameplayScreen>());
        }

        [Fact]
        public void ACutSceneAFightsObjectStartsHoldsTheFightAndPlayGoesOnAfterIt()
        {
            FightScene fight = StartFight();
            fight.AddObject(fight.Players[0].Position, 201); // the huge creation's loudspeaker
            game.Press(Keys.B); // player one's interact key
            game.RunUntil<CutSceneMilkmanDies>(1);
            float time = Global.TotalLevelTime;
            game.Run(1);
            // As with the pause menu, the level clock stands still while the cut scene is on top.
            Assert.Equal(time, Global.TotalLevelTime);

            game.Press(Keys.Space); // SKIP
            game.RunUntil<GameplayScreen>(2);
            game.Run(1);
            // The fight object is the same after the skip, so the cut scene held the fight and did
            // not replace it.
            Assert.Same(fight, game.Fight);
            Assert.True(Global.TotalLevelTime > time);
        }

        [Fact]
        public void CampaignSelectsNormalModeIsGivenToEveryPlayerAndTheCampaignStarts()
        {
            game.StartToMainMenu();
            game.Press(Keys.Enter);
            game.RunUntil<CampaignSelectScreen>(1);
            Assert.True(game.Brightness() < 0.25);
            game.Press(Keys.Down);
            // Down then Enter picks the second entry, which the test expects to be normal mode.
            game.Press(Keys.Enter);

            game.RunUntil<CharacterSelectScreen>(2);
            // The mode is set in every player's PlayerGlobals, not only player one's.
            Assert.All(Global.playerglobals, progress => Assert.Equal(CampaignMode.NORMAL, progress.CampaignMode));
            Assert.Equal(GameMode.CAMPAIGN, Global.CurrentGameMode);
        }
    }
}

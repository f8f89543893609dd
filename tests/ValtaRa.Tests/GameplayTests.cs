/*
 * Tests that drive the shared game with real key presses and fixed frames, checking walking and
 * jumping, punches, enemy attacks, loot, winning and losing a fight, and the final battle's cut
 * scene. Most tests save progress with SaveBeaten, restart the game and walk it from the main menu
 * to the map before starting a fight there. Private state, such as a fight's loot list and
 * Global's random source, is reached through reflection. Some checks read game fields and others
 * count pixels of the last drawn frame, so the rectangles used must lie inside the back buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace ValtaRa.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share the single GameDriver and never run in parallel, so no
    /// two tests touch the game's global state at once.
    /// </summary>
    [Collection("Game")]
    public class GameplayTests
    {
        readonly GameDriver game;

        public GameplayTests(GameDriver game)
        {
            this.game = game;
            // xUnit makes a new instance for each test, so each test starts from an empty save
            // folder and no earlier test's progress leaks in.
            game.UseNewSaves();
        }

        [Fact]
        public void ACampaignStartsFromTheMainMenuAndTheMapLeadsToTheNextFight()
        {
            // By now the intro fight has been won and recorded, no fight is running and the map is
            // showing.
            game.StartCampaignToMap();
            Assert.Equal(1, Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.MediationIntro]);
            Assert.Null(game.Fight);
            Assert.True(Global.mapModeOn);

            // The map's cursor starts on the wharf.
            Assert.Equal((int)FightSceneType.Wharf, game.StartFightOnMap(0).Type);
        }

        /// <summary>
        /// Starts the hospital, the map's point to the right of the wharf, from a save with the
        /// wharf beaten.
        /// </summary>
        FightScene StartHospital()
        {
            game.SaveBeaten(FightSceneType.Wharf);
            game.StartCampaignToMap();
            // Checking the type here makes a wrong cursor position fail in this helper, not later
            // in the test that uses the fight.
            FightScene fight = game.StartFightOnMap(1);
            Assert.Equal((int)FightSceneType.Hospital, fight.Type);
            return fight;
        }

        /// <summary>
        /// Player one stands just left of the enemy and holds punch until the enemy's health
        /// changes, for at most the given seconds.
        /// </summary>
        void PunchUntilHurt(Player player, Person enemy, double seconds)
        {
            int health = enemy.Health;
            // The loop ends on any change of health, on the enemy's death or on timeout. Each pass
            // runs 0.1 s of game time but adds only 0.05 to t, so a limit of 3 allows up to 6 s of
            // play.
            for (double t = 0; t < seconds && enemy.Health == health && enemy.IsAlive; t += 0.05)
            {
                // The player is put back beside the enemy on every pass, so a knockback or a step
                // by the enemy does not leave him out of reach.
                player.Position = enemy.Position - new Vector2(12, 0);
                // Holding for one frame and then releasing gives the game a fresh press on each
                // pass, not one long hold.
                game.Hold(Keys.A);
                game.Run(0.05);
                game.Release();
                game.Run(0.05);
            }
        }

        static List<Loot> LootOf(FightScene fight)
        {
            // This returns the fight's own list, not a copy, so loot dropped after the call still
            // appears in it.
            return (List<Loot>)typeof(FightScene).GetField("loot", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fight);
        }

        [Fact]
        public void PlayerOneWalksAndJumpsWithTheKeyboard()
        {
            FightScene fight = StartHospital();
            Player player = fight.Players[0];
            Vector2 start = player.Position;

            game.Hold(Keys.Right);
            game.Run(0.5);
            game.Release();
            Assert.True(player.Position.X > start.X);

            // PositionZ goes below 0 as the player rises, so the lowest value seen is the peak.
            // Starting from 0 makes a jump that never leaves the ground fail the check.
            float highest = 0;
            game.Hold(Keys.Space);
            for (int frame = 0; frame < 10; frame++)
            {
                game.Run(0.05);
                highest = Math.Min(highest, player.PositionZ);
            }
            game.Release();
            Assert.True(highest < 0);
        }

        /// <summary>
        /// The red pixels of player one's health bar in the HUD, top left, as last drawn.
        /// </summary>
        int PlayerOnesHealthBar()
        {
            // Only strong red with little green or blue counts, within the top-left 320 by 80
            // pixels.
            return game.CountPixels(new Rectangle(0, 0, 320, 80), c => c.R > 200 && c.G < 60 && c.B < 60);
        }

        [Fact]
        public void TheEnemiesFightBackAndPlayerOnesHealthBarShrinks()
        {
            FightScene fight = StartHospital();
            Player player = fight.Players[0];
            Person enemy = fight.Persons.First(p => p.IsEnemy && p.IsAlive);
            float health = player.Health;
            int bar = PlayerOnesHealthBar();

            // Player one stands still beside an enemy.
            for (double t = 0; t < 30 && player.Health == health; t += 0.05)
            {
                // No key is held, so any health lost comes from the enemy's attacks.
                player.Position = enemy.Position - new Vector2(12, 0);
                game.Run(0.05);
            }

            Assert.True(player.Health < health);
            // The range from 1 to bar - 1 means the bar got shorter but did not vanish.
            Assert.InRange(PlayerOnesHealthBar(), 1, bar - 1);
        }

        [Fact]
        public void APunchThatLandsLowersAnEnemysHealth()
        {
            FightScene fight = StartHospital();
            Person enemy = fight.Persons.First(p => p.IsEnemy && p.IsAlive);
            int health = enemy.Health;

            PunchUntilHurt(fight.Players[0], enemy, 3);

            Assert.True(enemy.Health < health);
        }

        [Fact]
        public void AnEnemyThatDiesDropsLootAndThePlayerCollectsIt()
        {
            FightScene fight = StartHospital();
            Player player = fight.Players[0];
            Person enemy = fight.Persons.First(p => p.IsEnemy && p.IsAlive);
            // At one health, the first punch that lands kills the enemy.
            enemy.Health = 1;
            // Every roll comes up 0, under the drop chance.
            FieldInfo random = typeof(Global).GetField("random", BindingFlags.NonPublic | BindingFlags.Static);
            random.SetValue(null, new ZeroRandom());
            // FillRandom runs after the swap, so the values it prepares come from the zero source.
            Global.FillRandom();
            try
            {
                PunchUntilHurt(player, enemy, 3);
                game.Run(1);
            }
            finally
            {
                // The finally block puts a real Random back even if a step fails, because later
                // tests share this game.
                random.SetValue(null, new Random());
            }

            Assert.False(enemy.IsAlive);
            Loot dropped = LootOf(fight).First(l => l.IsAlive);
            // The array is cloned because Assert.NotEqual compares contents, and the live array
            // would always equal itself.
            int[] items = (int[])Global.playerglobals[0].Items.Clone();
            for (double t = 0; t < 3 && !dropped.IsCollectable; t += 0.05)
                game.Run(0.05);
            // The player stands over it, its centre inside the box round his feet.
            for (double t = 0; t < 1 && dropped.IsAlive; t += 0.05)
            {
                Point feet = player.CollisionRectangle.Center;
                // This moves the player by the gap between the loot and the centre of his
                // collision box, which puts that centre on the loot.
                player.Position += dropped.Position - new Vector2(feet.X, feet.Y);
                game.Run(0.05);
            }
            Assert.False(dropped.IsAlive);
            Assert.NotEqual(items, Global.playerglobals[0].Items);
        }

        [Fact]
        public void TheFightIsWonWhenItsKillsAreMadeAndTheLevelCompleteScreenFollows()
        {
            FightScene fight = StartHospital();
            // With zero kills needed, the one kill below is enough to win.
            fight.KillsToComplete = 0;
            Person enemy = fight.Persons.First(p => p.IsEnemy && p.IsAlive);
            enemy.Health = 1;

            PunchUntilHurt(fight.Players[0], enemy, 6);
            game.Run(1);
            Assert.False(enemy.IsAlive);
            // Right after the kill the fight is not yet complete; the level complete screen comes
            // later, within 15 s.
            Assert.False(fight.IsComplete);

            game.RunUntil<LevelCompleteScreen>(15);
            Assert.True(fight.IsComplete);
            Assert.False(fight.IsFailed);
        }

        [Fact]
        public void TheFightIsLostWhenEveryPlayerIsDownAndTheContinueScreenFollows()
        {
            FightScene fight = StartHospital();
            foreach (Player player in fight.Players.Where(p => p.IsActive))
                player.Hit(9999, true, null, null, 0, true, false, false);

            game.RunUntil<ContinueScreen>(10);
            Assert.True(fight.IsFailed);
            Assert.False(fight.IsComplete);
        }

        [Fact]
        public void TheFinalBattlesOpeningCutScenePlaysThroughAndTheFightIsWonWhenTheBossFalls()
        {
            game.SaveBeaten(FightSceneType.Wharf, FightSceneType.Hospital);
            game.StartCampaignToMap();
            FightScene fight = game.StartFightOnMap(2);
            Assert.Equal((int)FightSceneType.FinalBattle, fight.Type);
            Player player = fight.Players[0];

            // The players walk in, the police talk and flee, the boss speaks, and the script's
            // end gives player one the keys. Each line spoken is drawn in white at the bottom,
            // in the letterbox.
            Assert.Equal(PlayerControlState.cutscene, player.PlayerControl);
            HashSet<string> spoken = new HashSet<string>(), drawn = new HashSet<string>();
            for (double t = 0; t < 90 && player.PlayerControl == PlayerControlState.cutscene; t += 0.05)
            {
                game.Run(0.05);
                if (!fight.DialogOn)
                    continue;
                spoken.Add(fight.DialogToDisplay);
                // A line counts as drawn only if some white pixel shows in the band from y 600 to
                // 690 while that line is on screen. Each line is checked until it has been seen
                // once.
                if (!drawn.Contains(fight.DialogToDisplay) && game.CountPixels(new Rectangle(0, 600, 1280, 90), c => c.R > 200 && c.G > 200 && c.B > 200) > 0)
                    drawn.Add(fight.DialogToDisplay);
            }
            Assert.True(spoken.Count > 5);
            Assert.Equal(spoken, drawn);
            // The cut scene must stop on its endcutscene event, not on some earlier way out of it.
            Assert.Equal(CutSceneEventType.endcutscene, fight.CutSceneEvents[fight.ActiveCutSceneEvent].Type);
            Assert.False(fight.CutSceneOn);
            Vector2 start = player.Position;
            game.Hold(Keys.Right);
            game.Run(0.5);
            game.Release();
            Assert.True(player.Position.X > start.X);

            // Player one kicks the boss, kept at one health as he is kept at full, so the test
            // does not wait on a long fight. She rises once after her first fall; the second
            // wins the fight.
            AICharacter boss = fight.WhoIsBossAICharacter;
            for (double t = 0; t < 60 && boss.IsAlive; t += 0.1)
            {
                // Math.Min keeps the boss at one health on every pass, also after she rises again,
                // so each kick that lands can drop her.
                boss.Health = Math.Min(boss.Health, 1);
                player.Health = player.MaxHealth;
                player.Position = boss.Position - new Vector2(12, 0);
                game.Hold(Keys.F);
                game.Run(0.05);
                game.Release();
                game.Run(0.05);
            }
            Assert.False(boss.IsAlive);
            game.RunUntil<LevelCompleteScreen>(15);
            Assert.True(fight.IsComplete);
        }

        class ZeroRandom : Random
        {
            /// <summary>
            /// Only Next(int) is overridden; the other overloads still return real random values.
            /// </summary>
            public override int Next(int maxValue) { return 0; }
        }
    }
}

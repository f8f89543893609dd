/*
 * Tests that player progress survives a save and load. Each test instance gets its own temporary
 * save directory. The constructor points Global.SaveDevice at a unique temp path and puts a new
 * PlayerGlobals in each of the four player slots. Dispose deletes that directory. Text turns a
 * PlayerGlobals into a string through its own Save method, so whole records can be compared before
 * and after a round trip.
 */
using System;
using System.IO;
using EasyStorage;
using Xunit;

namespace ValtaRa.Tests
{
    [Collection("Game")]
    public class ProgressTests : IDisposable
    {
        /// <summary>
        /// The GUID makes each instance's path unique, so a test never reads saves left behind by
        /// another test.
        /// </summary>
        readonly string savePath = Path.Combine(Path.GetTempPath(), "valtara-progress-" + Guid.NewGuid());

        public ProgressTests()
        {
            Global.SaveDevice = new SaveDevice(savePath);
            Global.NoStorageDeviceSelected = false;
            for (int i = 0; i < 4; i++)
                Global.playerglobals[i] = new PlayerGlobals();
        }

        public void Dispose()
        {
            // The check skips deletion when a test never wrote a save. The true argument removes
            // the contents along with the folder.
            if (Directory.Exists(savePath))
                Directory.Delete(savePath, true);
        }

        static string Text(PlayerGlobals progress)
        {
            StringWriter writer = new StringWriter();
            progress.Save(writer);
            return writer.ToString();
        }

        [Fact]
        public void ProgressSavedAndLoadedInANewRunIsTheSame()
        {
            PlayerGlobals one = Global.playerglobals[0];
            one.CollectItem(104);
            one.LevelsBeaten[43] = 1;
            one.LevelBestTimesSP[4] = 61234.5f;
            one.CharacterAttributes[2, 3] = 7;
            one.PerksUnlocked[1, 20] = 1;
            one.CampaignMode = CampaignMode.CoOp;
            one.UnlockCharacterAfterLevelDefeated(FightSceneType.Wharf);
            Global.playerglobals[2].EnemyKilled(ValtaRaMember.hella, PersonType.Thug, StrikeMethod.kick);
            // Snapshots all four slots as text, including the untouched ones, before anything is
            // saved.
            string[] before = Array.ConvertAll(Global.playerglobals, Text);

            Global.SaveProgress();
            // Nulling every slot means the comparison can only pass if LoadProgress rebuilds each
            // slot from the saved data.
            for (int i = 0; i < 4; i++)
                Global.playerglobals[i] = null;
            Global.LoadProgress();

            Assert.Equal(before, Array.ConvertAll(Global.playerglobals, Text));
            Assert.Equal(CampaignMode.CoOp, Global.playerglobals[0].CampaignMode);
            Assert.Equal(61234.5f, Global.playerglobals[0].LevelBestTimesSP[4]);
        }

        [Fact]
        public void ResetClearsThatCharactersProgressAlone()
        {
            PlayerGlobals one = Global.playerglobals[1];
            foreach (int character in new[] { 2, 3 })
            {
                one.CharacterAttributes[character, 0] = 12;
                one.PerksUnlocked[character, 5] = 1;
                one.PerkPoints[character] = 3;
                // Adding 20 on top of the starting value lets the asserts expect StartingMaximum
                // for the reset character and StartingMaximum + 20 for the other one.
                one.CharacterMaxHealth[character] += 20;
            }
            one.LevelsBeaten[4] = 1;
            // Slot 0 is snapshotted to show later that resetting slot 1 leaves other players'
            // progress unchanged.
            string other = Text(Global.playerglobals[0]);

            // Resets character 2 of player slot 1. The load that follows shows the reset was
            // saved.
            Global.ResetCharacterProgress(1, 2);
            Global.LoadProgress();

            // The slot is read again because the load may have put a different object there.
            one = Global.playerglobals[1];
            Assert.Equal(0, one.CharacterAttributes[2, 0]);
            Assert.Equal(0, one.PerksUnlocked[2, 5]);
            Assert.Equal(0, one.PerkPoints[2]);
            Assert.Equal(PlayerGlobals.StartingMaximum, one.CharacterMaxHealth[2]);
            Assert.Equal(12, one.CharacterAttributes[3, 0]);
            Assert.Equal(1, one.PerksUnlocked[3, 5]);
            Assert.Equal(PlayerGlobals.StartingMaximum + 20, one.CharacterMaxHealth[3]);
            // Level progress is shared and not tied to a character, so the reset leaves it alone.
            Assert.Equal(1, one.LevelsBeaten[4]);
            Assert.Equal(other, Text(Global.playerglobals[0]));
        }
    }
}

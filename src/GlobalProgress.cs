using System.IO;

namespace ValtaRa
{
    /// <summary>
    /// The players' progress and its saving through the save device, one file a player.
    /// </summary>
    static partial class Global
    {
        public static PlayerGlobals[] playerglobals = { new PlayerGlobals(), new PlayerGlobals(), new PlayerGlobals(), new PlayerGlobals() };

        /// <summary>
        /// The progress file of player 1 to 4.
        /// </summary>
        public static string ProgressFileName(int player)
        {
            return "progress" + player + ".txt";
        }

        public static void SaveProgress()
        {
            if (NoStorageDeviceSelected || SaveDevice == null)
                return;
            for (int player = 1; player <= 4; player++)
            {
                PlayerGlobals progress = playerglobals[player - 1];
                SaveDevice.SaveAsync(containerName, ProgressFileName(player), stream =>
                {
                    using (StreamWriter writer = new StreamWriter(stream))
                        progress.Save(writer);
                });
            }
        }

        public static void LoadProgress()
        {
            for (int player = 1; player <= 4; player++)
                LoadProgressOnePlayer(player);
        }

        /// <summary>
        /// Loads player 1 to 4's progress; with no file saved, that player starts anew.
        /// </summary>
        public static void LoadProgressOnePlayer(int player)
        {
            PlayerGlobals progress = new PlayerGlobals();
            if (!NoStorageDeviceSelected && SaveDevice != null && SaveDevice.FileExists(containerName, ProgressFileName(player)))
                SaveDevice.Load(containerName, ProgressFileName(player), stream =>
                {
                    using (StreamReader reader = new StreamReader(stream))
                        progress.Load(reader);
                });
            playerglobals[player - 1] = progress;
        }
    }
}

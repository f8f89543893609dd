using Microsoft.Xna.Framework;
using EasyStorage;

namespace ValtaRa
{
    /// <summary>
    /// What the whole game shares: the screen manager, the save device, the options and the
    /// switches of this build.
    /// </summary>
    static partial class Global
    {
        // Switches of this build.
        public static bool SKIPSPLASHSCREENS = false;
        public static bool HIZBOLLIAMODE = false;
        public static bool EXHIBITIONMODE = false;
        public static bool DEBUGALLOWED = false;

        public static ScreenManager ScreenManager;
        public static KeyBindings KeyBindings = new KeyBindings();

        // The save device and the files of the options and key bindings in its container.
        public static SaveDevice SaveDevice;
        public static string containerName = "ValtaRa";
        public static string fileName_options = "options.txt";
        public static string fileName_keybindings = "keybindings.txt";
        public static bool NoStorageDeviceSelected = false;
        public static bool NewStorageSelected = false;

        // Options.
        public static bool DebugMode = false;
        public static bool VibrationOn = true;
        public static bool friendlyfireon = false;
        public static bool FullScreenOn = false;
        public static bool UpdateFullScreenRequired = false;
        public static bool SIMPLEKEYBOARD = false;
        public static bool KEYBOARDONLY = false;
        public static bool KeyboardAndController1Unique = false;
        public static bool Keyboard4P = false;
        public static int Difficulty = 1;
        public static int debughitmultiplier = 1;
        public static float MusicVolume = 1.0f;
        public static float SoundEffectsVolume = 1.0f;

        // Display options.
        public static bool DISPLAY_HITBURST = true;
        public static bool DISPLAY_ADDSPECIAL = true;
        public static bool ShowEnemyLifeBars = true;
        public static bool SHOWFRAMERATE = false;

        /// <summary>
        /// Hints shown while a level loads and on the how-to-play screen; ShowHintNumber picks one.
        /// </summary>
        public static string[] hinttext =
        {
            "When playing in multiplayer, dead players can be revived",
            "Stand over a dead player and enter the onscreen button combo to revive",
            "You can replay levels to improve level times",
            "Unlock cards, beat new levels, or improve level times to increase total score",
        };
        public static int ShowHintNumber = 0;

        // The pads of the logical players, kept while the keyboard takes player one's place.
        public static PlayerIndex SavedLogicalGamer1ControllerIndex = PlayerIndex.One;
        public static PlayerIndex SavedLogicalGamer2ControllerIndex = PlayerIndex.Two;
        public static PlayerIndex SavedLogicalGamer3ControllerIndex = PlayerIndex.Three;
        public static PlayerIndex SavedLogicalGamer4ControllerIndex = PlayerIndex.Four;

        /// <summary>
        /// Extra margin from the screen's edges, for screens that cut into the picture.
        /// </summary>
        public static int ForcedTitleSafeAreaX = 0;
        public static int ForcedTitleSafeAreaY = 0;
    }
}

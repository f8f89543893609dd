/*
 * Provides an options screen that flips on-screen display flags kept in Global and saves the full
 * options set when the player leaves. Each selection handler changes one setting and then calls
 * SetMenuEntryText, which rebuilds every entry's label from the current values. OnCancel writes
 * the options file through the save device when a storage device has been chosen and is ready,
 * then always lets the base class close the screen. Volume, difficulty and language choices are
 * held in static fields, so they carry over between instances of the screen.
 */
using EasyStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
using ValtaRa;
namespace ValtaRa
{
    // The display settings screen lets the user toggle on-screen display options.
    internal class DisplayOptionsMenuScreen : MenuScreen
    {
        /// <summary>
        /// Order matters: the volume handlers increment the value and wrap from past NORMAL back to
        /// OFF.
        /// </summary>
        private enum SoundLevel
        {
            OFF,
            QUIET,
            NORMAL
        }

        /// <summary>
        /// Starts at NORMAL on first use, then keeps whatever the handlers last set, independent of
        /// the Global volume values.
        /// </summary>
        private static SoundLevel currentMusicVolume = SoundLevel.NORMAL;
        private static SoundLevel currentSoundEffectsVolume = SoundLevel.NORMAL;
        private MenuEntry debugMenuEntry;
        private MenuEntry addspecialburstMenuEntry;
        private MenuEntry enemyhealthbarsMenuEntry;
        private MenuEntry FrameRateCounterMenuEntry;
        /// <summary>
        /// The constructor sets this when no logical gamer's pad is connected.
        /// </summary>
        private bool KeyBoardOnly = false;
        /// <summary>
        /// Recomputed by FullScreenAllowed each time the screen is built, from the display modes
        /// the adapter reports.
        /// </summary>
        private static bool fullscreenallowed = false;

        #region Initialization
        /// <summary>
        /// The numeric values are what Global.Difficulty stores. DEBUG_EASY is reached by cycling
        /// only while debug mode is on.
        /// </summary>
        private enum Difficulty : int
        {
            BABY = 0,
            NORMAL = 1,
            HARDCORE = 2,
            THEY_LIVE = 3,
            DEBUG_EASY = 4
        }
        private static Difficulty currentDifficulty = Difficulty.NORMAL;
        /// <summary>
        /// Cycled by index, and the options file stores the index, not the name.
        /// </summary>
        private static string[] languages = { "English", "Canadian English", "Regular English" };
        private static int currentLanguage = 0;
        // Initializes a new instance of the DisplayOptionsMenuScreen class.
        public DisplayOptionsMenuScreen()
            : base("")
        {
            GamePadState gpstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gpstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gpstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gpstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!gpstate1.IsConnected && !gpstate2.IsConnected && !gpstate3.IsConnected && !gpstate4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // Refreshes the static flag that fullscreenMenuEntrySelected reads before allowing a
            // switch.
            FullScreenAllowed();

            // Create our menu entries.
            debugMenuEntry = new MenuEntry(string.Empty);
            enemyhealthbarsMenuEntry = new MenuEntry(string.Empty);
            addspecialburstMenuEntry = new MenuEntry(string.Empty);
            FrameRateCounterMenuEntry = new MenuEntry(string.Empty);
            // Fills in the empty labels before the entries are added; the call at the end of the
            // constructor repeats this after the list is built.
            SetMenuEntryText();
            MenuEntry backMenuEntry = new MenuEntry("BACK");

            // Hook up menu event handlers.
            debugMenuEntry.Selected += HitburstMenuEntrySelected;
            FrameRateCounterMenuEntry.Selected += FrameRateMenuEntrySelected;
            // Each entry's handler toggles one Global flag and then refreshes all labels.
            enemyhealthbarsMenuEntry.Selected += EnemyHealthBarMenuEntrySelected;
            addspecialburstMenuEntry.Selected += AddSpecialMenuEntrySelected;
            // Back takes the same save-then-close path as the cancel input.
            backMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(debugMenuEntry);
            MenuEntries.Add(enemyhealthbarsMenuEntry);
            MenuEntries.Add(addspecialburstMenuEntry);
            // The frame rate toggle is offered only in debug mode, though its handler is attached
            // in every case.
            if (Global.DebugMode) { MenuEntries.Add(FrameRateCounterMenuEntry); }
            MenuEntries.Add(backMenuEntry);
            SetMenuEntryText();
        }
        #endregion

        #region Handle Input

        // Fills in the latest values for the options.
        private void SetMenuEntryText()
        {
            // Labels are rebuilt from Global each time, so they stay correct even when a flag has
            // been changed elsewhere.
            debugMenuEntry.Text = "HITBURST: " + (!Global.DISPLAY_HITBURST ? "OFF" : "ON");
            addspecialburstMenuEntry.Text = "ADD SPECIAL BURST: " + (!Global.DISPLAY_ADDSPECIAL ? "OFF" : "ON");
            enemyhealthbarsMenuEntry.Text = "ENEMY HEALTH BARS: " + (!Global.ShowEnemyLifeBars ? "OFF" : "ON");
            FrameRateCounterMenuEntry.Text = "FRAMERATE COUNTER: " + (!Global.SHOWFRAMERATE ? "OFF" : "ON");
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Saving is skipped entirely when no storage device has been selected or the device is
            // not ready; the screen still closes below.
            if (!Global.NoStorageDeviceSelected)
            {
                // Check that there is a connected storage device before saving.
                if (Global.SaveDevice.IsReady)
                {
                    
                    // Asynchronously save the options file.
                    Global.SaveDevice.SaveAsync(
                        Global.containerName,
                        Global.fileName_options,
                        stream =>
                        {
                            // Line order is the file format. Whatever reads options back depends
                            // on this exact order of fourteen lines. The volume levels are written as
                            // integers and the flags as True/False text.
                            using (StreamWriter writer = new StreamWriter(stream))
                            {
                                // Options.txt
                                writer.WriteLine(currentLanguage);
                                writer.WriteLine(Global.friendlyfireon);
                                writer.WriteLine(Global.DebugMode);
                                // Volumes between 0 and 1 are doubled and truncated: 0, 0.5 and
                                // 1.0 become 0, 1 and 2, matching the three levels the volume
                                // handlers set.
                                writer.WriteLine((int)(Global.MusicVolume * 2));
                                writer.WriteLine((int)(Global.SoundEffectsVolume * 2));
                                writer.WriteLine(Global.VibrationOn);
                                writer.WriteLine(Global.FullScreenOn);
                                writer.WriteLine(Global.SIMPLEKEYBOARD);
                                writer.WriteLine(Global.Difficulty);
                                writer.WriteLine(Global.KeyboardAndController1Unique);
                                writer.WriteLine(Global.Keyboard4P);
                                writer.WriteLine(Global.DISPLAY_HITBURST);
                                writer.WriteLine(Global.ShowEnemyLifeBars);
                                writer.WriteLine(Global.DISPLAY_ADDSPECIAL);

                            }
                        });
                }
            }

            // Runs right after the asynchronous save starts, so the screen closes without waiting
            // for the write to finish.
            base.OnCancel(playerIndex);
        }

        private void DifficultyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Enum arithmetic: adding 1 to THEY_LIVE gives the value 4, which is DEBUG_EASY.
            currentDifficulty += 1;

            if (Global.DebugMode)
            {
                if (currentDifficulty > Difficulty.DEBUG_EASY) currentDifficulty = Difficulty.BABY;
            }
            else
            {
                // Outside debug mode the cycle wraps after THEY_LIVE. A DEBUG_EASY value left from
                // a debug session also becomes BABY on the next press, since 5 is greater than 3.
                if (currentDifficulty > Difficulty.THEY_LIVE) currentDifficulty = Difficulty.BABY;
            }

            // BABY doubles the hit multiplier and DEBUG_EASY sets it to 100. Every other level,
            // including any out-of-range value, uses 1.
            if (currentDifficulty == Difficulty.BABY)
            {
                Global.debughitmultiplier = 2;
            }
            else if (currentDifficulty == Difficulty.NORMAL)
            {
                Global.debughitmultiplier = 1;
            }
            else if (currentDifficulty == Difficulty.HARDCORE)
            {
                Global.debughitmultiplier = 1;
            }
            else if (currentDifficulty == Difficulty.THEY_LIVE)
            {
                Global.debughitmultiplier = 1;
            }
            else if (currentDifficulty == Difficulty.DEBUG_EASY)
            {
                Global.debughitmultiplier = 100;
            }
            else
            {
                Global.debughitmultiplier = 1;
            }

            Global.Difficulty = (int)currentDifficulty;

            SetMenuEntryText();
        }

        private void LanguageMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Pre-increments, then wraps with modulo: with three languages, index 2 becomes 3 % 3
            // = 0.
            currentLanguage = ++currentLanguage % languages.Length;

            SetMenuEntryText();
        }

        private void FriendlyFireMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.friendlyfireon = !Global.friendlyfireon;

            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        private void KeyboardBindingsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Opens the keyboard style screen on top of this one for the player who pressed the
            // entry.
            this.ScreenManager.AddScreen(new KeyboardStyleScreen(), e.PlayerIndex);
        }

        private void VibrationMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.VibrationOn = !Global.VibrationOn;

            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        private void fullscreenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Setting the flag asks the game to apply the mode change later rather than switching
            // here. When no supported mode is large enough, a message box explains the requirement
            // instead.
            if (fullscreenallowed) { Global.FullScreenOn = !Global.FullScreenOn; Global.UpdateFullScreenRequired = true; SetMenuEntryText(); }
            else { MessageBoxScreen messageBox = new MessageBoxScreen("A display resolution of at least 1280x720\n\nis required to enter fullscreen mode", 
                MessageBoxButtons.ACCEPT);
            this.ScreenManager.AddScreen(messageBox, ControllingPlayer); }

            
        }

        /// <summary>
        /// Wired to debugMenuEntry, whose label reads HITBURST.
        /// </summary>
        void HitburstMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.DISPLAY_HITBURST = !Global.DISPLAY_HITBURST;
            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        void AddSpecialMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.DISPLAY_ADDSPECIAL = !Global.DISPLAY_ADDSPECIAL;
            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        void EnemyHealthBarMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.ShowEnemyLifeBars = !Global.ShowEnemyLifeBars;
            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        void FrameRateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Same toggle as the other handlers, written as an if/else.
            if (Global.SHOWFRAMERATE) { Global.SHOWFRAMERATE = false; }
            else { Global.SHOWFRAMERATE = true; }
            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        void MusicVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Cycle to the next music volume level.
            currentMusicVolume++;

            if (currentMusicVolume > SoundLevel.NORMAL)
                currentMusicVolume = SoundLevel.OFF;

            // OFF, QUIET and NORMAL map to volumes of 0, 0.5 and 1.0.
            switch (currentMusicVolume)
            {
                case SoundLevel.OFF:
                    Global.ScreenManager.SetGlobalMusicVolume(0.0f);
                    break;

                case SoundLevel.QUIET:
                    Global.ScreenManager.SetGlobalMusicVolume(0.5f);
                    break;

                case SoundLevel.NORMAL:
                    Global.ScreenManager.SetGlobalMusicVolume(1.0f);
                    break;
            }

            // Change the text to reflect the current state.
            SetMenuEntryText();
        }

        void SoundEffectsVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Cycle to the next sound effects volume level.
            currentSoundEffectsVolume++;

            if (currentSoundEffectsVolume > SoundLevel.NORMAL)
                currentSoundEffectsVolume = SoundLevel.OFF;

            // Same three steps and values as the music handler, applied to sound effects.
            switch (currentSoundEffectsVolume)
            {
                case SoundLevel.OFF:
                    Global.ScreenManager.SetGlobalSoundVolume(0.0f);
                    break;

                case SoundLevel.QUIET:
                    Global.ScreenManager.SetGlobalSoundVolume(0.5f);
                    break;

                case SoundLevel.NORMAL:
                    Global.ScreenManager.SetGlobalSoundVolume(1.0f);
                    break;
            }

            // Change the text to reflect the current state.
            SetMenuEntryText();
        }


        private void FullScreenAllowed()
        {
            fullscreenallowed = false;
            // Stops at the first mode that is at least 1280 by 720; if no mode qualifies, the flag
            // stays false.
            foreach(var mode in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                if(mode.Width >= 1280 && mode.Height >= 720)
                {
                    fullscreenallowed = true; 
                    break;
                }
            }
        }

        #endregion
    }
}

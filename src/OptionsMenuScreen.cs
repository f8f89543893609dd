using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// The options screen is brought up over the top of the main menu
    /// screen, and gives the user a chance to configure the game
    /// in various hopefully useful ways.
    /// </summary>
    class OptionsMenuScreen : MenuScreen
    {
        #region Fields

        MenuEntry difficultyMenuEntry;
        MenuEntry languageMenuEntry;
        MenuEntry friendlyfireMenuEntry;
        MenuEntry debugMenuEntry;
        MenuEntry DisplayOptionsMenuEntry;
        MenuEntry musicVolumeMenuEntry;
        MenuEntry soundEffectsVolumeMenuEntry;
        MenuEntry vibrationMenuEntry;
        MenuEntry fullscreenMenuEntry;
        MenuEntry keybindingsGameMenuEntry;
        MenuEntry KeyBoardController1UniqueMenuEntry;
        MenuEntry Keyboard4PMenuEntry;

        /// <summary>
        /// True when none of the four gamepads was connected at construction. The multiplayer
        /// toggles restore Global.KEYBOARDONLY from it.
        /// </summary>
        bool KeyBoardOnly;
        bool SuperSecretButtons;

        enum SoundLevel
        {
            OFF,
            QUIET,
            NORMAL
        }

        /// <summary>
        /// Static, so the levels outlive each instance, but every constructor re-derives them from
        /// Global.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.NORMAL;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.NORMAL;

        /// <summary>
        /// The numeric values are stored in Global.Difficulty and in the options file, so members
        /// must keep their order.
        /// </summary>
        enum Difficulty
        {
            BABY,
            NORMAL,
            HARDCORE,
            THEY_LIVE,
            DEBUG_EASY
        }
        static Difficulty currentDifficulty = Difficulty.NORMAL;

        /// <summary>
        /// The saved value is the index into this array, not the name.
        /// </summary>
        static string[] languages = { "English", "Canadian English", "Regular English" };
        static int currentLanguage = 0;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public OptionsMenuScreen(bool supersecretbuttons): base("")
        {
            GamePadState dummystate1, dummystate2, dummystate3, dummystate4;

            KeyBoardOnly = false;
            SuperSecretButtons = false;

            dummystate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            dummystate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            dummystate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            dummystate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            

            if ((!dummystate1.IsConnected) && (!dummystate2.IsConnected)
                && (!dummystate3.IsConnected) && (!dummystate4.IsConnected))
            {
                KeyBoardOnly = true;
            }
            SuperSecretButtons = supersecretbuttons;
            //will only enable full screen if res is high enough
            //this is the only place where a user can turn it on
            FullScreenAllowed();

            // Create our menu entries.
            musicVolumeMenuEntry = new MenuEntry(string.Empty);
            soundEffectsVolumeMenuEntry = new MenuEntry(string.Empty);
            difficultyMenuEntry = new MenuEntry(string.Empty);
            languageMenuEntry = new MenuEntry(string.Empty);
            friendlyfireMenuEntry = new MenuEntry(string.Empty);
            debugMenuEntry = new MenuEntry(string.Empty);
            DisplayOptionsMenuEntry = new MenuEntry(string.Empty);
            keybindingsGameMenuEntry = new MenuEntry("KEYBOARD SETUP");
            vibrationMenuEntry = new MenuEntry(string.Empty);
            fullscreenMenuEntry = new MenuEntry(string.Empty);
            KeyBoardController1UniqueMenuEntry = new MenuEntry(string.Empty);
            Keyboard4PMenuEntry = new MenuEntry(string.Empty);

            SetMenuEntryText();

            MenuEntry backMenuEntry = new MenuEntry("BACK");

            //set events
            musicVolumeMenuEntry.Selected += MusicVolumeMenuEntrySelected;
            soundEffectsVolumeMenuEntry.Selected += SoundEffectsVolumeMenuEntrySelected;
            difficultyMenuEntry.Selected += DifficultyMenuEntrySelected;
            languageMenuEntry.Selected += LanguageMenuEntrySelected;
            friendlyfireMenuEntry.Selected += FriendlyFireMenuEntrySelected;
            debugMenuEntry.Selected += DebugMenuEntrySelected;
            DisplayOptionsMenuEntry.Selected += FrameRateMenuEntrySelected;
            vibrationMenuEntry.Selected += VibrationMenuEntrySelected;
            keybindingsGameMenuEntry.Selected += KeyboardBindingsGameMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;

            fullscreenMenuEntry.Selected += fullscreenMenuEntrySelected;
            KeyBoardController1UniqueMenuEntry.Selected += KeyBoardController1UniqueMenuEntrySelected;
            Keyboard4PMenuEntry.Selected += Keyboard4PMenuEntrySelected;

            // The add order is the display order; BACK is always added last.
            MenuEntries.Add(fullscreenMenuEntry);
            MenuEntries.Add(vibrationMenuEntry);
            MenuEntries.Add(musicVolumeMenuEntry);
            MenuEntries.Add(soundEffectsVolumeMenuEntry);


            //Only let difficulty be changed outside the pause menu, unless in debug mode
            if ((!Global.ScreenManager.PauseMenuShowing) || (Global.DebugMode))
                MenuEntries.Add(difficultyMenuEntry);
            if (Global.DebugMode)
                MenuEntries.Add(DisplayOptionsMenuEntry);
            if (!Global.HIZBOLLIAMODE)
                MenuEntries.Add(friendlyfireMenuEntry);
            
            if (Global.DEBUGALLOWED || SuperSecretButtons) 
                MenuEntries.Add(debugMenuEntry);

            //don't allow this change during campaign... because if they already set their controllers, and we do that arrangement...
            //it could make everything faulty
            if (!Global.ScreenManager.PauseMenuShowing)
                MenuEntries.Add(KeyBoardController1UniqueMenuEntry);

            if (KeyBoardOnly)
                MenuEntries.Add(keybindingsGameMenuEntry);
            if (KeyBoardOnly && !Global.ScreenManager.PauseMenuShowing)
                MenuEntries.Add(Keyboard4PMenuEntry);

            MenuEntries.Add(backMenuEntry);

            // set the static variables for current volume, and difficulty
            // since this is the constructor, they may not be the default static variables unless for the first use of the game
            //because the save game is not loaded until after the startup menu is shown
            
            if (Global.MusicVolume == 0f)
                currentMusicVolume = SoundLevel.OFF;
            else if (Global.MusicVolume == 0.5f)
                currentMusicVolume = SoundLevel.QUIET;
            else
                currentMusicVolume = SoundLevel.NORMAL;

            if (Global.SoundEffectsVolume == 0f)
                currentSoundEffectsVolume = SoundLevel.OFF;
            else if (Global.SoundEffectsVolume == 0.5f)
                currentSoundEffectsVolume = SoundLevel.QUIET;
            else
                currentSoundEffectsVolume = SoundLevel.NORMAL;


            // An out-of-range stored value casts to an unnamed level. It displays as NORMAL, and
            // the next press moves on to BABY, since 7 + 1 = 8 is past both limits.
            currentDifficulty = (Difficulty)Global.Difficulty;

            // This second call is needed because the first ran before the volume and difficulty
            // levels were re-read from Global.
            SetMenuEntryText();
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Fills in the latest values for the options screen menu text.
        /// </summary>
        void SetMenuEntryText()
        {
            fullscreenMenuEntry.Text = "FULLSCREEN: " + (Global.FullScreenOn ? "ON" : "OFF");
            vibrationMenuEntry.Text = "VIBRATION: " + (Global.VibrationOn ? "ON" : "OFF");            
            musicVolumeMenuEntry.Text = "MUSIC VOLUME: " + currentMusicVolume;
            soundEffectsVolumeMenuEntry.Text = "SOUND FX VOLUME: " + currentSoundEffectsVolume;
            difficultyMenuEntry.Text = "DIFFICULTY: " + CurrentDifficultyToText();
            languageMenuEntry.Text = "LANGUAGE: " + languages[currentLanguage];
            friendlyfireMenuEntry.Text = "FRIENDLY FIRE: " + (Global.friendlyfireon ? "ON" : "OFF");
            debugMenuEntry.Text = "DEBUG MODE: " + (Global.DebugMode ? "ON" : "OFF");
            DisplayOptionsMenuEntry.Text = "DISPLAY OPTIONS";

            KeyBoardController1UniqueMenuEntry.Text = "MULTIPLAYER WITH KEYBOARD AND CONTROLLERS: " + (Global.KeyboardAndController1Unique ? "ON" : "OFF");
            Keyboard4PMenuEntry.Text = "4P FULL KEYBOARD MAPPING: " + (Global.Keyboard4P ? "ON" : "OFF");
        }

        /// <summary>
        /// Undefined values, such as a stored 7, display as NORMAL.
        /// </summary>
        string CurrentDifficultyToText()
        {
            if (currentDifficulty == Difficulty.BABY)
                return "BABY";
            else if (currentDifficulty == Difficulty.NORMAL)
                return "NORMAL";
            else if (currentDifficulty == Difficulty.HARDCORE)
                return "HARDCORE";
            else if (currentDifficulty == Difficulty.THEY_LIVE)
                return "THEY LIVE";
            else if (currentDifficulty == Difficulty.DEBUG_EASY)
                return "DEBUG EASY";
            else
                return "NORMAL";
        }

        /// <summary>
        /// Saves the options when the screen is cancelled.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Saves only when a storage device is chosen and ready; otherwise changes last only
            // for this session. The save is started asynchronously and the screen exits without
            // waiting for it.
            if ((!Global.NoStorageDeviceSelected && (Global.SaveDevice.IsReady)))
            {
                Global.SaveDevice.SaveAsync(
                Global.containerName,
                Global.fileName_options,
                delegate(System.IO.Stream stream)
                {
                    // The line order is the file format: language, friendly fire, debug, music
                    // level, effects level, vibration, fullscreen, simple keyboard, difficulty,
                    // keyboard-and-controllers, 4P keyboard, hit bursts, enemy life bars, add special
                    // burst. A reader must take the lines in this order, and new values go at the
                    // end so earlier positions keep their meaning.
                    // Booleans are written as "True"/"False"; levels and difficulty are written as
                    // integers.
                    using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(stream))
                    {
                        //these static private variables have been set by events in this options screen
                        outfile.WriteLine(currentLanguage); //language
                        outfile.WriteLine(Global.friendlyfireon); //friendlyfire
                        outfile.WriteLine(Global.DebugMode); //debug
                        outfile.WriteLine((int)currentMusicVolume);
                        outfile.WriteLine((int)currentSoundEffectsVolume);
                        outfile.WriteLine(Global.VibrationOn);
                        outfile.WriteLine(Global.FullScreenOn);

                        //new options - 4/2/17

                        outfile.WriteLine(Global.SIMPLEKEYBOARD); //1v1 simple keyboard mode
                        outfile.WriteLine(Global.Difficulty);
                        outfile.WriteLine(Global.KeyboardAndController1Unique);
                        outfile.WriteLine(Global.Keyboard4P);
                        outfile.WriteLine(Global.DISPLAY_HITBURST);
                        outfile.WriteLine(Global.ShowEnemyLifeBars);
                        outfile.WriteLine(Global.DISPLAY_ADDSPECIAL);
                    }
                });
            }
            base.OnCancel(playerIndex);
        }

        /// <summary>
        /// Event handler for when the Difficulty menu entry is selected.
        /// </summary>
        void DifficultyMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Cycles through 0-3 normally and 0-4 in debug mode. THEY_LIVE (3) steps to DEBUG_EASY
            // (4) in debug mode and to BABY otherwise. If debug mode is turned off while
            // DEBUG_EASY is selected, the next press gives 5, which wraps to BABY.
            currentDifficulty = (Difficulty)(((int)currentDifficulty + 1));

            if (Global.DebugMode == true)
            {
                if ((int)currentDifficulty > 4)
                    currentDifficulty = Difficulty.BABY;
            }
            else if ((int)currentDifficulty > 3)
            {
                currentDifficulty = Difficulty.BABY;
            }

            // BABY sets the multiplier to 2, DEBUG_EASY to 100, and every other level to 1.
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

            // Stored as the enum's integer, the same value the options file saves.
            Global.Difficulty = (int)currentDifficulty;

            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Language menu entry is selected.
        /// </summary>
        void LanguageMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Wraps over the three entries, so index 2 steps back to 0.
            currentLanguage = (currentLanguage + 1) % languages.Length;

            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Friendly Fire menu entry is selected.
        /// </summary>
        void FriendlyFireMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.friendlyfireon = !Global.friendlyfireon;

            SetMenuEntryText();
        }

        void KeyboardBindingsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new KeyboardStyleScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Vibration menu entry is selected.
        /// </summary>
        void VibrationMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.VibrationOn = !Global.VibrationOn;

            SetMenuEntryText();
        }


        /// <summary>
        /// Returns the controller index after the given one.
        /// </summary>
        PlayerIndex GetNextIndex(PlayerIndex thiscontroller)
        {
            // Four, and any value past it, returns Four rather than wrapping to One.
            if (thiscontroller == PlayerIndex.One)
                return PlayerIndex.Two;
            else if (thiscontroller == PlayerIndex.Two)
                return PlayerIndex.Three;
            else if (thiscontroller == PlayerIndex.Three)
                return PlayerIndex.Four;
            else
                return PlayerIndex.Four;

        }

        /// <summary>
        /// Event handler for when the keyboard and controllers multiplayer menu entry is selected.
        /// </summary>
        void KeyBoardController1UniqueMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.KeyboardAndController1Unique = !Global.KeyboardAndController1Unique;

            // The mapping is saved before the rearrangement changes player one's index, and the
            // else branch writes it back. Turning the option off before it was turned on restores
            // whatever the saved indices already hold.
            if (Global.KeyboardAndController1Unique == true)
            {
                //we need to save the logically gamer player order so we can return to it later
                Global.SavedLogicalGamer1ControllerIndex = LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One);
                Global.SavedLogicalGamer2ControllerIndex = LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two);
                Global.SavedLogicalGamer3ControllerIndex = LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three);
                Global.SavedLogicalGamer4ControllerIndex = LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four);

                LogicalGamer.ArrangePlayerIndicesForKeyboardAndControllerPlay(); //changes index1 for keyboard
            }
            else
            {
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, Global.SavedLogicalGamer1ControllerIndex);
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.Two, Global.SavedLogicalGamer2ControllerIndex);
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.Three, Global.SavedLogicalGamer3ControllerIndex);
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.Four, Global.SavedLogicalGamer4ControllerIndex);
            }

            //131017: Solo play should always use keyboard for player 1 keys, not an actual controller
            //so if keyboard unique is on, turn on keyboardonly, which is checked in InputState
            //but if keyboard unique is off, turn off keyboardonly if appropriate
            if (Global.KeyboardAndController1Unique == true)
            {
                Global.KEYBOARDONLY = true;
                Global.Keyboard4P = false;
            }
            else
                Global.KEYBOARDONLY = KeyBoardOnly;
            

            SetMenuEntryText();
        }

        void Keyboard4PMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.Keyboard4P = !Global.Keyboard4P;

            // Turning 4P on clears keyboard-only and keyboard-and-controllers and writes back the
            // saved player mapping. Turning it off only restores the keyboard-only snapshot.
            if (Global.Keyboard4P == true)
            {
                Global.KEYBOARDONLY = false;
                Global.KeyboardAndController1Unique = false;

                //return gamers back to their original input devices
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, Global.SavedLogicalGamer1ControllerIndex);
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.Two, Global.SavedLogicalGamer2ControllerIndex);
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.Three, Global.SavedLogicalGamer3ControllerIndex);
                LogicalGamer.SetPlayerIndex(LogicalGamerIndex.Four, Global.SavedLogicalGamer4ControllerIndex);

            }
            else
            {
                Global.KEYBOARDONLY = KeyBoardOnly;
            }


            SetMenuEntryText();
        }

        void fullscreenMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The allowance was computed in the constructor; without it a one-button notice
            // explains why. This handler only flips the setting and raises
            // UpdateFullScreenRequired.
            if (fullscreenallowed == true)
            {
                Global.FullScreenOn = !Global.FullScreenOn;

                Global.UpdateFullScreenRequired = true;
                SetMenuEntryText();
            }
            else
            {
                // No Accepted or Cancelled handler is attached, so either input just closes the
                // notice.
                MessageBoxScreen notifier = new MessageBoxScreen
                (
                    "A display resolution of at least 1280x720\n\nis required to enter fullscreen mode", MessageBoxButtons.ACCEPT
                );

                ScreenManager.AddScreen(
                notifier,
                ControllingPlayer
                );
            }
        }

        /// <summary>
        /// Event handler for when the Debug menu entry is selected.
        /// </summary>
        void DebugMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            Global.DebugMode = !Global.DebugMode;

            SetMenuEntryText();
        }

        /// <summary>
        /// Event handler for when the Display Options menu entry is selected.
        /// </summary>
        void FrameRateMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new DisplayOptionsMenuScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Event handler for when the Music Volume menu entry is selected.
        /// </summary>
        void MusicVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Cycles OFF, QUIET, NORMAL, then back to OFF: NORMAL (2) + 1 = 3 wraps to OFF.
            currentMusicVolume = (SoundLevel)(((int)currentMusicVolume + 1));

            if ((int)currentMusicVolume > 2)
                currentMusicVolume = SoundLevel.OFF;
            
            switch (currentMusicVolume)
            {
                case SoundLevel.OFF:
                    Global.ScreenManager.SetGlobalMusicVolume(0f);
                    break;
                case SoundLevel.QUIET:
                    Global.ScreenManager.SetGlobalMusicVolume(0.5f);
                    break;
                case SoundLevel.NORMAL:
                    Global.ScreenManager.SetGlobalMusicVolume(1f);
                    break;
            }
            

           SetMenuEntryText();
            
        }

        /// <summary>
        /// Event handler for when the Sound Effects Volume menu entry is selected.
        /// </summary>
        void SoundEffectsVolumeMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Same OFF, QUIET, NORMAL cycle as music, wrapping from 3 back to OFF.
            currentSoundEffectsVolume = (SoundLevel)(((int)currentSoundEffectsVolume + 1));

            if ((int)currentSoundEffectsVolume > 2)
                currentSoundEffectsVolume = SoundLevel.OFF;

            switch (currentSoundEffectsVolume)
            {
                case SoundLevel.OFF:
                    Global.ScreenManager.SetGlobalSoundVolume(0f);
                    break;
                case SoundLevel.QUIET:
                    Global.ScreenManager.SetGlobalSoundVolume(0.5f);
                    break;
                case SoundLevel.NORMAL:
                    Global.ScreenManager.SetGlobalSoundVolume(1f);
                    break;
            }
            

            SetMenuEntryText();
        }

        /// <summary>
        /// Static and recomputed by every constructor. It stays false when the adapter reports no
        /// mode of at least 1280x720, including when it reports no modes at all.
        /// </summary>
        static bool fullscreenallowed = false;

        void FullScreenAllowed()
        {
            // Reset first so an earlier result does not carry over. The loop stops at the first
            // mode that qualifies.
            fullscreenallowed = false;

            //loop through supported display modes
            foreach (DisplayMode mode in Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
            {
                //if there's at least one display mode that is HD ready
                if ((mode.Width >= 1280) && (mode.Height >= 720))
                {
                    //set fullscreenallowed true
                    fullscreenallowed = true;
                    return;
                }
            }
        }
        #endregion // end options menu screen class
    }
}

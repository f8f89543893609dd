/*
 * Runs the keyboard options menu and loads, applies and saves the game's option settings. The
 * constructor checks whether any gamepad is connected, builds the control style toggle, the
 * bindings entry and a back entry, reads the options file if storage holds one, then pushes debug
 * mode, friendly fire and the music and sound volumes into Global and ScreenManager. The toggle
 * flips Global.SIMPLEKEYBOARD and rewrites its label, and the bindings entry opens
 * KeyboardBindingsScreen. Every entry selection first writes the options file asynchronously, in
 * the same line order LoadOptions reads back.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// The keyboard style screen lets the user choose the keyboard
    /// control style and edit the keyboard bindings.
    /// </summary>
    class KeyboardStyleScreen : MenuScreen
    {
        /// <summary>
        /// Set to true only when none of the four logical players has a connected gamepad.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Instance fields, unlike the static settings below, so each new screen starts with debug
        /// off and vibration on until LoadOptions overwrites them.
        /// </summary>
        public bool debugmode = false;
        public bool vibrationon = true;

        enum Difficulty
        {
           Easy,
           Medium,
           Hard,
        }

        /// <summary>
        /// Saved as its int value (Off 0, Quiet 1, Normal 2) and cast back from that number on
        /// load.
        /// </summary>
        enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }


        MenuEntry simplekeyboardMenuEntry;
        MenuEntry fullkeyboardMenuEntry;
        
        /// <summary>
        /// Static, so values loaded by one instance stay in place for later instances even when no
        /// options file exists.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.Normal;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;
        static Difficulty currentDifficulty = Difficulty.Medium;

        static string[] languages = { "English", "Canadian English", "Regular English" };
        static int currentLanguage = 0;

        static bool fullscreenallowed = false;
        static bool friendlyfire = false;
        static int elf = 23;


        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public KeyboardStyleScreen()
            : base("KEYBOARD")
        {
            KeyBoardOnly = false;
            GamePadState state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!state.IsConnected && !state2.IsConnected && !state3.IsConnected && !state4.IsConnected)
            {
                KeyBoardOnly = true;
            }
            
            // Both entries must exist before SetMenuEntryText runs, since it assigns to their
            // Text; the empty string is a placeholder that call replaces.
            simplekeyboardMenuEntry = new MenuEntry(string.Empty);
            fullkeyboardMenuEntry = new MenuEntry(string.Empty);

            string GoBackString = "BACK";

            MenuEntry GoBackMenuEntry = new MenuEntry(GoBackString);

            SetMenuEntryText();

            // Hook up menu event handlers.
            simplekeyboardMenuEntry.Selected += SimpleKeyboardMenuEntrySelected;
            fullkeyboardMenuEntry.Selected += FullKeyboardMenuEntrySelected;
            // Back is wired to OnCancel, which only defers to the base screen.
            GoBackMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(simplekeyboardMenuEntry);
            // Entries are added in display order, so the style toggle, the bindings entry and Back
            // get indices 0, 1 and 2.
            MenuEntries.Add(fullkeyboardMenuEntry);
            MenuEntries.Add(GoBackMenuEntry);

            // The load only happens with a storage device selected and an existing options file;
            // otherwise the statics keep their current values.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
            {

                // LoadOptions runs synchronously here, so the statics it sets are in place before
                // the globals and volumes below are pushed out.
                Global.SaveDevice.Load(Global.containerName, Global.fileName_options, LoadOptions);

            }

            // Runs whether or not a file was loaded, so with no file Global.DebugMode takes this
            // instance's default of false.
            Global.DebugMode = debugmode;

            Global.friendlyfireon = friendlyfire;


            // Refreshes the labels after the load, using the current Global.SIMPLEKEYBOARD.
            SetMenuEntryText();

            // Maps the level to a volume: Off gives 0, Quiet 0.5, Normal 1.0. A number from the
            // file outside 0 to 2 casts to a SoundLevel that matches no case, so the volume stays
            // as it was.
            switch (currentMusicVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalMusicVolume(0f);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalMusicVolume(0.5f);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalMusicVolume(1.0f);
                    break;
            }

            switch (currentSoundEffectsVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalSoundVolume(0f);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalSoundVolume(0.5f);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalSoundVolume(1.0f);
                    break;
            }

        }


        #endregion

        #region Handle Input



        void SetMenuEntryText()
        {
            // With Global.SIMPLEKEYBOARD true this reads "KEYBOARD CONTROL STYLE: ARCADE",
            // otherwise "KEYBOARD CONTROL STYLE: FULL".
            simplekeyboardMenuEntry.Text = "KEYBOARD CONTROL STYLE" +  (Global.SIMPLEKEYBOARD ? ": ARCADE" : ": FULL" );
            fullkeyboardMenuEntry.Text = "EDIT KEYBOARD BINDINGS";

        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }


        /// <summary>
        /// The save runs on every selection, Back included, before the base menu handles the entry.
        /// It is skipped when no device is selected or the device is not ready.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
            {
                // The line order written here must match the order LoadOptions reads back; moving
                // or inserting a line shifts every later value.
                Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options, stream => { using (StreamWriter writer = new StreamWriter(stream)) { 
                
                    // Booleans are written with WriteLine(bool) as "True" or "False", which
                    // bool.Parse accepts on load; the volume levels are written as ints.
                    writer.WriteLine(currentLanguage);
                    writer.WriteLine(friendlyfire);
                    writer.WriteLine(debugmode);
                    writer.WriteLine((int)currentMusicVolume);
                    writer.WriteLine((int)currentSoundEffectsVolume);
                    writer.WriteLine(vibrationon);
                    // The lines after vibration are written but LoadOptions never reads them, so a
                    // load leaves fullscreen, the control style and the rest as they are.
                    writer.WriteLine(Global.FullScreenOn);
                    writer.WriteLine(Global.SIMPLEKEYBOARD);
                    writer.WriteLine(Global.Difficulty);
                    writer.WriteLine(Global.KeyboardAndController1Unique);
                    writer.WriteLine(Global.Keyboard4P);
                    writer.WriteLine(Global.DISPLAY_HITBURST);
                    writer.WriteLine(Global.ShowEnemyLifeBars);
                    writer.WriteLine(Global.DISPLAY_ADDSPECIAL);

                } });
            }

            // The selection reaches the base menu only after the save has been queued.
            base.OnSelectEntry(entryIndex, playerindex);
        }


        /// <summary>
        /// Event handler for when the edit keyboard bindings option is selected.
        /// </summary>
        void FullKeyboardMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Opens the bindings editor for the player who chose the entry, and choosing it also
            // switches the control style to full.
            ScreenManager.AddScreen(new KeyboardBindingsScreen(e.PlayerIndex), e.PlayerIndex);
            Global.SIMPLEKEYBOARD = false;
        }

        void SimpleKeyboardMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Flips between arcade and full style, then rewrites the label in the same format
            // SetMenuEntryText uses.
            if (Global.SIMPLEKEYBOARD == true)
            {
                Global.SIMPLEKEYBOARD = false;
            }
            else
            {
                Global.SIMPLEKEYBOARD = true;
            }
            simplekeyboardMenuEntry.Text = "KEYBOARD CONTROL STYLE" + (Global.SIMPLEKEYBOARD ? ": ARCADE" : ": FULL");

        }

        /// <summary>
        /// Reads values one line at a time, in the order OnSelectEntry writes them. A missing or
        /// malformed line in the first five makes int.Parse or bool.Parse throw. Debug mode is
        /// forced off unless Global.DEBUGALLOWED is set. If the file ends after the sound effects
        /// line, vibration is set to false, not to its default of true.
        /// </summary>
        void LoadOptions(Stream stream)
        {
            // Disposing the reader also closes the stream the storage device passed in.
            using (StreamReader reader = new StreamReader(stream))
            {
                currentLanguage = int.Parse(reader.ReadLine());
                friendlyfire = bool.Parse(reader.ReadLine());
                debugmode = bool.Parse(reader.ReadLine());
                if (!Global.DEBUGALLOWED) { debugmode = false; }
                currentMusicVolume = (SoundLevel)int.Parse(reader.ReadLine());
                currentSoundEffectsVolume = (SoundLevel)int.Parse(reader.ReadLine());
                if (reader.EndOfStream)
                {
                    vibrationon = false;
                }
                else
                {
                    vibrationon = bool.Parse(reader.ReadLine());
                }
            }
           
        }

        #endregion


    }
}

/*
 * Shows a title screen with one "press to start" entry and, once started, loads progress and opens
 * the main menu. The constructor picks the prompt text by whether any logical gamer's pad is
 * connected. Choosing the entry maps the pad holding A to logical gamer One before the main menu
 * is added. While the screen is active and idle, Update counts down ten seconds at a time and
 * alternates two attract animation screens. A storage-device-changed handler reads key bindings
 * and options into Global; when the screen is active, or on the first load, it applies them and
 * also opens the main menu.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using EasyStorage;

namespace ValtaRa
{
    /// <summary>
    /// Event data holding the controller index that raised a menu or message-box event; the
    /// Selected and Accepted handlers below receive it.
    /// </summary>
    class PlayerIndexEventArgs : EventArgs
    {
        private PlayerIndex playerIndex;

        public PlayerIndexEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }

        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }

    /// <summary>
    /// Title screen built on MenuScreen with an empty title; its only menu entry starts the game,
    /// and cancel asks before quitting.
    /// </summary>
    class PressStartScreen : MenuScreen
    {
        /// <summary>
        /// Becomes true in the constructor only when none of the four logical gamer slots has a
        /// connected pad; it only chooses the prompt text.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Three volume steps stored as their ints 0, 1 and 2 in the options file; the handler
        /// turns them into volumes of 0, 0.5 and 1.
        /// </summary>
        enum SoundLevel
        {
	        Off,
	        Quiet,
	        Normal,
        }

        IAsyncSaveDevice saveDevice;
        /// <summary>
        /// Filled from the options file, but unlike friendlyfire, debugmode and vibrationon it is
        /// never copied into Global here.
        /// </summary>
        int currentLanguage = 0;
        bool friendlyfire = false;
        bool debugmode = false;
        bool vibrationon = true;
        int attractscreennumber = 0;
        /// <summary>
        /// Seconds until the next attract screen; starts at 10 and is reset to 10 each time one is
        /// shown.
        /// </summary>
        float attracttimer = 10f;
        /// <summary>
        /// Static, so the volume levels carry over to later instances of this screen.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.Normal;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;
        /// <summary>
        /// Static and true until the storage handler first applies settings; it lets that one run
        /// apply them even when the screen is not active.
        /// </summary>
        static bool firstload = true;
        public PressStartScreen()
            : base("")
        {
            // Queries the pad mapped to each logical gamer slot, not the raw PlayerIndex values.
            GamePadState gp1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gp2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gp3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gp4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // With no pad connected the prompt names the key bound to the A action; otherwise it
            // asks for the A button.
            if( gp1.IsConnected == false && gp2.IsConnected == false && gp3.IsConnected == false && gp4.IsConnected == false)
            {
                KeyBoardOnly = true;
            }
                if( KeyBoardOnly )
                {
                MenuEntry startMenuEntry = new MenuEntry("PRESS " + Global.KeyBindings.AString() + " TO START");

                // The entry's Selected event runs StartMenuEntrySelected, which calls PromptMe.
                startMenuEntry.Selected += StartMenuEntrySelected;
                MenuEntries.Add(startMenuEntry);
                 } else {
                    MenuEntry startMenuEntry = new MenuEntry("PRESS A TO START");
                    startMenuEntry.Selected += StartMenuEntrySelected;
                    MenuEntries.Add(startMenuEntry);
                 }
            }

        static bool inprompt = false;

        void StartMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            PromptMe();
        }
        private void PromptMe()
        {

                int lastplayer = 0;
                // Checks raw pads 0 to 3; each one holding A overwrites the mapping, so the
                // highest index wins. Example: pads 1 and 3 both held leaves logical One mapped to
                // PlayerIndex.Four. If no pad holds A, as when starting from the keyboard, the
                // mapping stays unchanged.
                for(int g=0;g<4;g++)
                {
                    if( GamePad.GetState((PlayerIndex)g).Buttons.A == ButtonState.Pressed)
                    {
                        LogicalGamer.SetPlayerIndex(LogicalGamerIndex.One, (PlayerIndex)g);
                        lastplayer = g;
                    }
                }
                GetGamers();
                // Progress is loaded before the main menu is created and added.
                Global.LoadProgress();
                // The main menu is added for whichever physical pad logical gamer One now maps to.
                ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // In exhibition mode cancel does nothing, so no exit prompt appears.
            if (Global.EXHIBITIONMODE)
            {
                return;
            }
            // The prompt text depends on Global.HIZBOLLIAMODE.
            string askquestionmessage = "Are you 100% SURE you want to exit Fist Puncher?";
            if (Global.HIZBOLLIAMODE)
                askquestionmessage = "Quit Escape From Hizbollia?";

            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(askquestionmessage);
            // The game exits only if the box is accepted; declining adds nothing and leaves this
            // screen as it was.
            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
        }

        public void GetGamers()
        {

        }

        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.Game.Exit();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first; the attract countdown then runs only while this screen
            // is active and HIZBOLLIAMODE is off.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if ((IsActive == false) || Global.HIZBOLLIAMODE)
                return;
            attracttimer -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Clamping makes the equality test below hit even when a frame overshoots. Example:
            // 0.3 s left and a 0.5 s frame give -0.2, clamped to 0, so an attract screen starts
            // this frame.
            attracttimer = Math.Max(0,attracttimer);
            if (attracttimer == 0f)
            {
                attracttimer = 10f;
                // Toggles between 0 and 1. Since the counter starts at 0, the first firing shows
                // AnimationScreen2, the next AnimationScreen, and so on, each 10 seconds of active
                // time apart.
                attractscreennumber++;
                if (attractscreennumber > 1)
                    attractscreennumber = 0;
                switch (attractscreennumber)
                {
                    case 0:
                        // Attract screens are added with no controlling player index.
                        ScreenManager.AddScreen(new AnimationScreen(),null);
                        break;
                    case 1:
                        ScreenManager.AddScreen(new AnimationScreen2(), null);
                        break;
                }
            }
        }
        /// <summary>
        /// Handles a storage device change. A non-null sender is cast to SaveDevice and becomes
        /// Global.SaveDevice; a null sender marks that no device is selected. Afterwards the
        /// settings are applied and the menu is opened, subject to the IsActive/firstload check.
        /// </summary>
        void saveDevice_SaveDeviceChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                Global.SaveDevice = (SaveDevice)sender;
                // The key-bindings file holds one integer Keys value per line in a fixed order.
                // The first fifteen reads need lines; after them come an optional kick line and
                // then an optional block of sixty lines.
                if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_keybindings))
                    Global.SaveDevice.Load(Global.containerName, Global.fileName_keybindings, stream =>
                    {
                        using (StreamReader sr = new StreamReader(stream))
                        {            
                            Global.KeyBindings.SIMPLEPUNCH = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.SIMPLESPECIAL = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.SIMPLEGRAB = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.SIMPLEJUMP = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.MoveUp = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.MoveUp = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.MoveDown = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.MoveLeft = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.MoveRight = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.ROLL = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.SIMPLESPECIAL2 = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.SIMPLESPECIAL3 = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.HEAL = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.DEFEND = (Keys)int.Parse(sr.ReadLine());
                            Global.KeyBindings.IconButton = (Keys)int.Parse(sr.ReadLine());
                            // A file that ends after the fifteen required lines keeps the existing
                            // SIMPLEKICK binding.
                            if (!sr.EndOfStream)
                                Global.KeyBindings.SIMPLEKICK = (Keys)int.Parse(sr.ReadLine());
                            // Only whether any line remains is checked here. After that the block
                            // is read as fifteen lines for each of players one to four, in the
                            // same per-player order: directions, punch, kick, jump, grab, two
                            // rolls, triggers, bumpers and stick button.
                            if (!sr.EndOfStream)
                            {
                                Global.KeyBindings.MoveUpP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveDownP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveLeftP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveRightP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.PunchP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.KickP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.JumpP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.GrabP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLLP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLRP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RTP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LTP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LBP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RBP1FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.STICKBUTTONP1FULL = (Keys)int.Parse(sr.ReadLine());

                                Global.KeyBindings.MoveUpP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveDownP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveLeftP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveRightP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.PunchP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.KickP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.JumpP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.GrabP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLLP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLRP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RTP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LTP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LBP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RBP2FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.STICKBUTTONP2FULL = (Keys)int.Parse(sr.ReadLine());

                                Global.KeyBindings.MoveUpP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveDownP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveLeftP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveRightP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.PunchP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.KickP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.JumpP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.GrabP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLLP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLRP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RTP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LTP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LBP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RBP3FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.STICKBUTTONP3FULL = (Keys)int.Parse(sr.ReadLine());

                                Global.KeyBindings.MoveUpP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveDownP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveLeftP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.MoveRightP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.PunchP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.KickP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.JumpP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.GrabP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLLP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.ROLLRP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RTP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LTP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.LBP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.RBP4FULL = (Keys)int.Parse(sr.ReadLine());
                                Global.KeyBindings.STICKBUTTONP4FULL = (Keys)int.Parse(sr.ReadLine());
                            }
                        }
                    });

                // The options file order is language, friendly fire, debug flag, music level, then
                // sound-effects level, with an optional vibration flag last. Without this file the
                // fields keep their defaults.
                if (Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
                    Global.SaveDevice.Load(Global.containerName, Global.fileName_options, stream =>
                    {
                        using (StreamReader sr = new StreamReader(stream))
                        {
                            currentLanguage = int.Parse(sr.ReadLine());
                            friendlyfire = bool.Parse(sr.ReadLine());
                            debugmode = bool.Parse(sr.ReadLine());
                            // A stored debug flag is dropped unless Global.DEBUGALLOWED permits
                            // it.
                            if (!Global.DEBUGALLOWED)
                                debugmode = false;
                            // The ints are cast straight to SoundLevel; only 0, 1 and 2 match a
                            // case in the volume switches below.
                            currentMusicVolume = (SoundLevel)int.Parse(sr.ReadLine());
                            currentSoundEffectsVolume = (SoundLevel)int.Parse(sr.ReadLine());
                            // If the options file has no vibration line, vibration is turned off
                            // rather than left at its default of on.
                            if (sr.EndOfStream)
                                vibrationon = false;
                            else
                                vibrationon = bool.Parse(sr.ReadLine());
                        }
                    });
            }
            else
            {
                // No device was supplied, so the loads are skipped and only this flag records it.
                Global.NoStorageDeviceSelected = true;
            }
            // Set whether or not a device was supplied.
            Global.NewStorageSelected = true;
            // Settings are applied and the menu opened only while this screen is active or on the
            // first load. Otherwise the values read stay in this screen's fields, apart from the
            // static volume levels.
            if (IsActive ||firstload)
            {
                {
                    Global.DebugMode = debugmode;
                    Global.VibrationOn = vibrationon;
                    Global.friendlyfireon = friendlyfire;
                    // Off, Quiet and Normal map to music volumes of 0, 0.5 and 1. The
                    // sound-effects switch below uses the same mapping.
                    switch (currentMusicVolume)
                    {
                        case SoundLevel.Off:
                            Global.ScreenManager.SetGlobalMusicVolume(0f);
                            break;
                        case SoundLevel.Quiet:
                            Global.ScreenManager.SetGlobalMusicVolume(0.5f);
                            break;
                        case SoundLevel.Normal:
                            Global.ScreenManager.SetGlobalMusicVolume(1f);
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
                            Global.ScreenManager.SetGlobalSoundVolume(1f);
                            break;
                    }
                    GetGamers();
                    // Cleared so that later device changes apply settings and reopen the menu only
                    // while this screen is active.
                    firstload = false;
                    Global.LoadProgress();
                    // Opens the main menu like PromptMe does, but keeps the current logical gamer
                    // One mapping instead of reading pads.
                    ScreenManager.AddScreen(new MainMenuScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }
            }
        }
    }
}

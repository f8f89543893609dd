/*
 * Builds a secondary menu whose entries depend on whether any gamepad is connected and on
 * Global.HIZBOLLIAMODE, and opens a separate screen for each entry that is chosen. The constructor
 * polls the pads of all four logical gamers once and fixes the keyboard-only mode from that. After
 * base.Update, each frame GetInput reads logical player one's pad into the holding flags and sets
 * SuperSecretButtons from a button combination. The Options handler passes whatever that flag held
 * after the latest GetInput to the options screen, so the combination has to be held while Options
 * is selected.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{

    class MoreMenuScreen : MenuScreen
    {
        #region Initialization

        /// <summary>
        /// These flags are overwritten from the pad on every GetInput, so holdinga's initial true
        /// lasts only until the first Update.
        /// </summary>
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        bool SuperSecretButtons = false;
        /// <summary>
        /// This is decided only in the constructor, so a pad plugged in while this screen is open
        /// does not change the entries or the How To Play target.
        /// </summary>
        bool KeyBoardOnly = false;

        MenuEntry vigilanteDiaryMenuEntry;
        MenuEntry optionsMenuEntry;
        MenuEntry progressMenuEntry;

        MenuEntry keybindingsGameMenuEntry;
        MenuEntry howtoplayGameMenuEntry;
        MenuEntry cardalbumMenuEntry;

        MenuEntry creditsGameMenuEntry;


        /// <summary>
        /// Constructor fills in the extra menu contents.
        /// </summary>
        public MoreMenuScreen()
            : base("")
        {
            // Create our menu entries.
            GamePadState gam = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gam2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gam3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gam4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard-only mode needs all four pads to be disconnected; for example, if only
            // logical gamer Two's pad is connected, KeyBoardOnly stays false and Keyboard Setup is
            // not added.
            if (!gam.IsConnected && !gam2.IsConnected && !gam3.IsConnected && !gam4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            vigilanteDiaryMenuEntry = new MenuEntry("VIGILANTE DIARY");

            string cards = "ACHIEVEMENT CARD ALBUM";
            cardalbumMenuEntry = new MenuEntry(cards);

            
	    
            
            howtoplayGameMenuEntry = new MenuEntry("HOW TO PLAY");
            keybindingsGameMenuEntry = new MenuEntry("KEYBOARD SETUP");

            progressMenuEntry = new MenuEntry("RESET GAME PROGRESS");
            optionsMenuEntry = new MenuEntry("OPTIONS");

            creditsGameMenuEntry = new MenuEntry("CREDITS");
            MenuEntry LevelMenuEntryOld = new MenuEntry("BACK");
            // Hook up menu event handlers.
            
            cardalbumMenuEntry.Selected += CardAlbumMenuEntrySelected;
            howtoplayGameMenuEntry.Selected += HowToPlayGameMenuEntrySelected;
            keybindingsGameMenuEntry.Selected += KeyboardBindingsGameMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            progressMenuEntry.Selected += ProgressMenuEntrySelected;
            creditsGameMenuEntry.Selected += CreditsGameMenuEntrySelected;
            vigilanteDiaryMenuEntry.Selected += VigilanteDiaryMenuEntrySelected;

            // Back is wired to the OnCancel overload that matches the Selected event's signature,
            // so choosing it leaves through the same cancel path as the cancel button.
            LevelMenuEntryOld.Selected += OnCancel;

            

            // Add entries to the menu.
            if (KeyBoardOnly)
            {
                MenuEntries.Add(keybindingsGameMenuEntry);
            }
            // The order of the Add calls is the on-screen order. With keyboard only and the mode
            // off there are eight entries (Keyboard Setup first). With a pad connected and the
            // mode on there are four: How To Play, Options, Credits, Back.
            MenuEntries.Add(howtoplayGameMenuEntry);

            // In HIZBOLLIAMODE the card album, diary and progress-reset entries are left out.
            // Their handlers are still attached but can't be reached from this menu.
            if(!Global.HIZBOLLIAMODE){
                MenuEntries.Add(cardalbumMenuEntry);
            }
            

            if (!Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(vigilanteDiaryMenuEntry);
            }

            if (!Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(progressMenuEntry);
            }

            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(creditsGameMenuEntry);
            MenuEntries.Add(LevelMenuEntryOld);

            
        }


        #endregion

        #region SuperSecretButtonCode

        /// <summary>
        /// Updates the menu and reads the secret button combination every frame.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            GetInput(gameTime);
        }

        #region ButtonCode


        /// <summary>
        /// Only logical gamer One's pad is read, whichever player is controlling this screen.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {

            // Look up inputs for the active player profile.
            GamePadState gam = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));



            
            holdinglefttrigger = gam.IsButtonDown(Buttons.LeftTrigger);
            holdingrighttrigger = gam.IsButtonDown(Buttons.RightTrigger);
            holdinga = gam.IsButtonDown(Buttons.A);
            holdingx = gam.IsButtonDown(Buttons.X);
            holdingy = gam.IsButtonDown(Buttons.Y);
            holdingb = gam.IsButtonDown(Buttons.B);




            // The combination counts only when exactly left trigger and X are held. Holding left
            // trigger, X and Y clears it, and A is not checked, so it does not matter.
            if (holdinglefttrigger && holdingx && !holdingrighttrigger && !holdingy && !holdingb)
            {
                SuperSecretButtons = true;
                
            }
            else
            {
                // The flag is cleared again on every frame the combination is not held, so it
                // never stays set after the buttons are released.
                SuperSecretButtons = false;
            }


        }

        #endregion

        #endregion

        #region Handle Input

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);


        }

        /// <summary>
        /// Event handler for when the Keyboard Setup menu entry is selected.
        /// </summary>
        void KeyboardBindingsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            if (Global.Keyboard4P)
            {
                // Both bindings screens are built for PlayerIndex.One and added under logical
                // gamer One rather than e.PlayerIndex. Global.Keyboard4P chooses between the
                // four-player screen and the simple one.
                this.ScreenManager.AddScreen(new KeyboardBindings4PScreen(PlayerIndex.One), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
            else
            {
                this.ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }

        }

        /// <summary>
        /// Event handler for when the Credits menu entry is selected.
        /// </summary>
        void CreditsGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new CreditsScreen(e.PlayerIndex,false), e.PlayerIndex);

        }


        /// <summary>
        /// Event handler for when the How To Play menu entry is selected.
        /// </summary>
        void HowToPlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {

            // How To Play has three targets. In HIZBOLLIAMODE it opens the controls screen when
            // keyboard-only and the plain how-to-play screen otherwise. Outside that mode it
            // always opens the how-to-play menu.
            if (Global.HIZBOLLIAMODE)
            {
                if (KeyBoardOnly)
                {
                    this.ScreenManager.AddScreen(new HowToPlayControls(e.PlayerIndex), e.PlayerIndex);
                }
                else
                {
                    this.ScreenManager.AddScreen(new HowToPlayScreen(), e.PlayerIndex);
                }
            }
            else
            {
                 MenuScreen HowToPlay = new HowToPlayMenuScreen(e.PlayerIndex);
                 this.ScreenManager.AddScreen(HowToPlay, e.PlayerIndex);
            }

        }


        /// <summary>
        /// Event handler for when the Achievement Card Album menu entry is selected.
        /// </summary>
        void CardAlbumMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            MenuScreen AchieveCards = new CardAlbumScreen(e.PlayerIndex);
            this.ScreenManager.AddScreen(AchieveCards, e.PlayerIndex);

        }

        /// <summary>
        /// Event handler for when the Vigilante Diary menu entry is selected.
        /// </summary>
        void VigilanteDiaryMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The diary menu is always opened with 0, whichever player selected it.
            MenuScreen AchieveDiary = new VigilanteDiaryMenuScreen(0);
            this.ScreenManager.AddScreen(AchieveDiary, e.PlayerIndex);

        }


        /// <summary>
        /// Event handler for when the Options menu entry is selected.
        /// </summary>
        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The flag captured by the most recent GetInput is handed over here, so its value is
            // fixed when the options screen is created.
            this.ScreenManager.AddScreen(new OptionsMenuScreen(SuperSecretButtons), e.PlayerIndex);

        }

        /// <summary>
        /// Event handler for when the Progress menu entry is selected.
        /// </summary>
        void ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Selecting this entry only opens the progress screen; nothing is reset until that
            // screen acts.
            this.ScreenManager.AddScreen(new GameProgressMenuScreen(e.PlayerIndex), e.PlayerIndex);

        }




        #endregion




    }
}

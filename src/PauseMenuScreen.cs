/*
 * Builds the in-game pause menu as a list of entries chosen by the fight scene type and the global
 * story mode, map mode and HIZBOLLIAMODE flags, and wires each entry's Selected event to a
 * handler. Most handlers push another screen onto the screen manager for the player who made the
 * choice. Quitting and returning to the map go through a MessageBoxScreen first, and the real
 * action runs only from its Accepted handler. The constructor sets
 * Global.ScreenManager.PauseMenuShowing to true, and cancelling, a confirmed return to the map and
 * a confirmed quit set it back to false.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace ValtaRa
{
    /// <summary>
    /// The pause menu comes up over the top of the game,
    /// giving the player options to resume or quit.
    /// </summary>
    class PauseMenuScreen : MenuScreen
    {
        /// <summary>
        /// Read only while the constructor builds the entry list, where it decides whether RETURN
        /// TO MAP is offered.
        /// </summary>
        private FightSceneType CurrentFightSceneType;

        /// <summary>
        /// Chains with FightSceneType.None, so neither the Wharf check nor the MediationIntro check
        /// can hide RETURN TO MAP.
        /// </summary>
        public PauseMenuScreen()
            : this(FightSceneType.None)
        {
        }

        public PauseMenuScreen(FightSceneType fightscenetype)
            : base("")
        {
            // Starts false and turns true only when none of the four logical gamers' pads reports
            // IsConnected; HowToPlayGameMenuEntrySelected reads it later.
            KeyBoardOnly = false;
            GamePadState one = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState two = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState three = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState four = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!one.IsConnected && !two.IsConnected && !three.IsConnected && !four.IsConnected)
            {
                KeyBoardOnly = true;
            }

            CurrentFightSceneType = fightscenetype;

            MenuEntry ResumeGameMenuEntry = new MenuEntry("RESUME GAME");
            MenuEntry HowToPlayGameMenuEntry = new MenuEntry("HOW TO PLAY");
            MenuEntry BuyNowMenuEntry = new MenuEntry("BUY FULL GAME!");
            MenuEntry ViewMoveMenuEntry = new MenuEntry("VIEW MOVES");
            MenuEntry ReturnToMapMenuEntry = new MenuEntry("RETURN TO MAP");
            MenuEntry OptionsMenuEntry = new MenuEntry("OPTIONS");
            MenuEntry LevelUpMenuEntry = new MenuEntry("PLAYER INFORMATION");
            string cardalbumstring = "ACHIEVEMENT CARD ALBUM";
            MenuEntry CardAlbumMenuEntry = new MenuEntry(cardalbumstring);
            MenuEntry VigilanteDiaryMenuEntry = new MenuEntry("VIGILANTE DIARY");
            MenuEntry QuitGameMenuEntry = new MenuEntry("QUIT TO TITLE SCREEN");
            // RESUME GAME shares the cancel path, so choosing it and pressing cancel both close
            // the menu and clear PauseMenuShowing.
            ResumeGameMenuEntry.Selected += OnCancel;
            HowToPlayGameMenuEntry.Selected += HowToPlayGameMenuEntrySelected;
            BuyNowMenuEntry.Selected += BuyNowEntrySelected;
            ViewMoveMenuEntry.Selected += ViewMoveMenuEntrySelected;
            QuitGameMenuEntry.Selected += QuitGameMenuEntrySelected;
            OptionsMenuEntry.Selected += OptionsMenuEntrySelected;
            LevelUpMenuEntry.Selected += LevelUpMenuEntrySelected;
            VigilanteDiaryMenuEntry.Selected += VigilanteDiaryMenuEntrySelected;
            CardAlbumMenuEntry.Selected +=CardAlbumMenuEntrySelected;
            ReturnToMapMenuEntry.Selected += ReturnToMapMenuEntrySelected;



            // The order of the Add calls is the on-screen order, and RESUME GAME is always first.
            MenuEntries.Add(ResumeGameMenuEntry);

            // In a Wharf scene, RETURN TO MAP is hidden while the first player's LevelsBeaten[4]
            // is 0. For example, Wharf with LevelsBeaten[4] == 0 gives wharfCheck false, and the
            // entry is skipped even in story mode.
            bool wharfCheck = true;

            if (CurrentFightSceneType == FightSceneType.Wharf)
            {
                if (Global.playerglobals[0].LevelsBeaten[4] == 0)
                {
                    wharfCheck = false;
                }
            }

            // RETURN TO MAP also needs story mode, map mode off and a scene other than
            // MediationIntro.
            if (CurrentFightSceneType != FightSceneType.MediationIntro)
            {
                if (wharfCheck && Global.CurrentGameMode == GameMode.STORYMODE && !Global.mapModeOn)
                {
                    MenuEntries.Add(ReturnToMapMenuEntry);
                }
            }

            // The diary appears only in map mode, while the card album and VIEW MOVES appear only
            // outside it, and HIZBOLLIAMODE hides all three. So a map-mode menu with that flag
            // unset reads RESUME GAME, VIGILANTE DIARY, HOW TO PLAY, OPTIONS, QUIT TO TITLE
            // SCREEN.
            if (Global.mapModeOn && !Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(VigilanteDiaryMenuEntry);
            }


            if (!Global.mapModeOn && !Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(CardAlbumMenuEntry);
            }

            MenuEntries.Add(HowToPlayGameMenuEntry);

            if (!Global.mapModeOn && !Global.HIZBOLLIAMODE)
            {
                MenuEntries.Add(ViewMoveMenuEntry);
            }
            
            MenuEntries.Add(OptionsMenuEntry);
            MenuEntries.Add(QuitGameMenuEntry);

            // Set only after the entry list is built.
            Global.ScreenManager.PauseMenuShowing = true;
        }

        private bool KeyBoardOnly;

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // PlayExit runs before ExitScreen so the exit call goes to this screen's manager while
            // the screen is still active.
            this.ScreenManager.PlayExit(1);
            ExitScreen();
            Global.ScreenManager.PauseMenuShowing = false;
        }

        private void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Only asks for confirmation here; quitting happens in ConfirmQuitMessageBoxAccepted.
            // The box is added for ControllingPlayer, not for e.PlayerIndex.
            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(
                  "Are you sure you want to quit this game?");

            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            this.ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }

        private void HowToPlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // In HIZBOLLIAMODE the screen depends on input: keyboard-only setups get
            // HowToPlayControls, and setups with a pad get HowToPlayScreen. Otherwise
            // HowToPlayMenuScreen is pushed.
            if (Global.HIZBOLLIAMODE)
            {
                if(KeyBoardOnly)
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
                this.ScreenManager.AddScreen(new HowToPlayMenuScreen(e.PlayerIndex), e.PlayerIndex);
            }

        }


        private void BuyNowEntrySelected(object sender, PlayerIndexEventArgs e)
        {
        }

        private void ReturnToMapMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Uses the same confirm-first pattern as quitting; leaving happens only in
            // ConfirmReturnToMapMessageBoxAccepted.
            MessageBoxScreen confirmReturnToMapMessageBox = new MessageBoxScreen(
                  "Are you sure you want to exit this level?");

            confirmReturnToMapMessageBox.Accepted += ConfirmReturnToMapMessageBoxAccepted;

            this.ScreenManager.AddScreen(confirmReturnToMapMessageBox, ControllingPlayer);
        }

        private void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new OptionsMenuScreen(false), e.PlayerIndex);
        }

        private void LevelUpMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new LevelUpScreen(e.PlayerIndex,true,false), e.PlayerIndex);
        }

        private void ViewMoveMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            this.ScreenManager.AddScreen(new ViewMoveScreen(), e.PlayerIndex);
        }

        void ConfirmReturnToMapMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // This menu is removed before TriggerMap so it does not stay on the stack above the
            // map.
            ExitScreen();

            this.ScreenManager.TriggerMap();

            Global.ScreenManager.PauseMenuShowing = false;
        }

        void CardAlbumMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new CardAlbumScreen(e.PlayerIndex), e.PlayerIndex);
        }

        void VigilanteDiaryMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The diary is always opened with the argument 0.
            VigilanteDiaryMenuScreen temp = new VigilanteDiaryMenuScreen(0);
            ScreenManager.AddScreen(temp, e.PlayerIndex);
        }

        void LootCollectedMenuEntrySelected(Object sender, PlayerIndexEventArgs e)
        {
        }

        void StatsMenuEntrySelected(Object sender, PlayerIndexEventArgs e)
        {
            StatsScreen ss = new StatsScreen(e.PlayerIndex);
            ScreenManager.AddScreen(ss, e.PlayerIndex);
        }

        void ItemsCollectedMenuEntrySelected(Object sender, PlayerIndexEventArgs e)
        {
            ItemsCollectedScreen ics = new ItemsCollectedScreen(e.PlayerIndex);
            ScreenManager.AddScreen(ics, e.PlayerIndex);
        }

        void PerksMenuEntrySelected(Object sender, PlayerIndexEventArgs e)
        {
            PerksScreen ps = new PerksScreen(e.PlayerIndex);
            ScreenManager.AddScreen(ps, e.PlayerIndex);
        }

        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // The flag is cleared before QuitGame so the pause state does not outlive the session
            // being quit.
            Global.ScreenManager.PauseMenuShowing = false;
            this.ScreenManager.QuitGame();

            // HIZBOLLIAMODE decides which background screen the loading screen shows after the
            // quit.
            if (Global.HIZBOLLIAMODE)
            {
                LoadingScreen.Load(ScreenManager, false, null, new HizbolliaBackgroundScreen(true));
            }
            else
            {
                LoadingScreen.Load(ScreenManager, false, null, new BackgroundScreen(true));
            }
        }
    }
}

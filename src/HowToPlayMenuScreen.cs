/*
 * Presents the how-to-play topic menu: seven topic entries and a BACK entry, each wired to a
 * Selected handler. Each topic handler pushes a new help screen onto ScreenManager. It passes the
 * selecting player's index both to the new screen's constructor and as that screen's controlling
 * player. The constructor checks the four logical gamers' gamepads once, and that flag later
 * decides which controls page CONTROLS opens.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    internal class HowToPlayMenuScreen : MenuScreen
    {
        /// <summary>
        /// Set once in the constructor; read only when CONTROLS is chosen.
        /// </summary>
        bool KeyBoardOnly = false;

        #region Entries
        MenuEntry ControlsMenuEntry;
        MenuEntry AdvancedGameplayMenuEntry;
        MenuEntry ItemsMenuEntry;
        MenuEntry LevelUpandPerksMenuEntry;
        MenuEntry CardsMenuEntry;
        MenuEntry ScoresMenuEntry;

        MenuEntry MultiPlayerMenuEntry;

        #endregion

        #region Initialization


        public HowToPlayMenuScreen(PlayerIndex playerindex)
            : base("")
        {

            KeyBoardOnly = false;

            GamePadState player1_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState player2_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState player3_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState player4_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));


            // Keyboard-only means none of the four pads reports connected; one connected pad is
            // enough for the controller path.
            if (player1_controller.IsConnected == false && player2_controller.IsConnected == false && player3_controller.IsConnected == false && player4_controller.IsConnected == false)
            {
                KeyBoardOnly = true;
            }


            ControlsMenuEntry = new MenuEntry("CONTROLS");
            AdvancedGameplayMenuEntry = new MenuEntry("GAMEPLAY");
            ItemsMenuEntry = new MenuEntry("ITEMS");
            LevelUpandPerksMenuEntry = new MenuEntry("LEVELUP AND PERKS");
            CardsMenuEntry = new MenuEntry("CARDS");
            ScoresMenuEntry = new MenuEntry("SCORES");
            MultiPlayerMenuEntry = new MenuEntry("MULTIPLAYER");

            MenuEntry BackMenuEntry = new MenuEntry("BACK");

            // Hook up menu event handlers.
            ControlsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(ControlsMenuEntrySelected);
            AdvancedGameplayMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(AdvancedGameplayMenuEntrySelected);
            ItemsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(ItemsMenuEntrySelected);
            LevelUpandPerksMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(LevelUpandPerksMenuEntrySelected);
            CardsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(CardsMenuEntrySelected);
            ScoresMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(ScoresMenuEntrySelected);
            MultiPlayerMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(MultiPlayerMenuEntrySelected);
            // OnCancel here must match the event's (object, PlayerIndexEventArgs) signature, so it
            // binds to a base-class overload and not to the PlayerIndex override below.
            BackMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(ControlsMenuEntry);
            MenuEntries.Add(AdvancedGameplayMenuEntry);
            MenuEntries.Add(ItemsMenuEntry);
            MenuEntries.Add(LevelUpandPerksMenuEntry);
            MenuEntries.Add(CardsMenuEntry);
            MenuEntries.Add(ScoresMenuEntry);
            MenuEntries.Add(MultiPlayerMenuEntry);

            MenuEntries.Add(BackMenuEntry);
        }
        #endregion
        #region Handle Input

        /// <summary>
        /// Only forwards to the base cancel behaviour for the given player.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }
        private void ControlsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Keyboard-only players get the keyboard controls page. Otherwise they get the
            // controller page, which is the only topic screen built without a player index.
            if (KeyBoardOnly == true)
            {
                ScreenManager.AddScreen(new HowToPlayControls(e.PlayerIndex), e.PlayerIndex);
            }
            else
            {
                ScreenManager.AddScreen(new HowToPlayScreen(), e.PlayerIndex);
            }
        }
        /// <summary>
        /// This and the remaining handlers follow one pattern: build the topic screen with
        /// e.PlayerIndex and add it for that same player.
        /// </summary>
        private void AdvancedGameplayMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayGamePlay(e.PlayerIndex), e.PlayerIndex);
        }

        private void ItemsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayItemsScreen(e.PlayerIndex), e.PlayerIndex);
        }


        private void LevelUpandPerksMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayLevelUp(e.PlayerIndex), e.PlayerIndex);
        }

        private void MultiPlayerMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayMultiPlayer(e.PlayerIndex), e.PlayerIndex);
        }
        private void ScoresMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayScores(e.PlayerIndex), e.PlayerIndex);
        }
        private void CardsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new HowToPlayCards(e.PlayerIndex), e.PlayerIndex);
        }
        #endregion
    }
}

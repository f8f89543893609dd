/*
 * Builds a three-entry menu for the player given at construction. Picking the character entry
 * opens the character progress menu. Picking the all entry opens a confirm box, and only accepting
 * that box wipes and saves the player's progress.
 */
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// Resetting a player's progress: one character's, through the character progress menu, or
    /// all of it, after a confirm box.
    /// </summary>
    class GameProgressMenuScreen : MenuScreen
    {
        /// <summary>
        /// The player whose progress these entries act on, fixed at construction. The handlers read
        /// it instead of the index of whoever pressed, which is used only as the new screen's
        /// controller.
        /// </summary>
        PlayerIndex playerIndex;

        public GameProgressMenuScreen(PlayerIndex playerIndex)
            : base("")
        {
            this.playerIndex = playerIndex;

            MenuEntry characterMenuEntry = new MenuEntry("RESET CHARACTER PROGRESS");
            MenuEntry allMenuEntry = new MenuEntry("RESET ALL GAME PROGRESS");
            MenuEntry backMenuEntry = new MenuEntry("BACK");

            characterMenuEntry.Selected += CharacterMenuEntrySelected;
            allMenuEntry.Selected += AllMenuEntrySelected;
            backMenuEntry.Selected += OnCancel;

            MenuEntries.Add(characterMenuEntry);
            MenuEntries.Add(allMenuEntry);
            MenuEntries.Add(backMenuEntry);
        }

        void CharacterMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new CharacterProgressMenuScreen(playerIndex), e.PlayerIndex);
        }

        void AllMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            MessageBoxScreen confirmResetMessageBox = new MessageBoxScreen("All levels, cards, items and characters will be reset.\n\nAre you sure you want to reset all game progress?");
            // Only Accepted is handled, so cancelling the box leaves progress untouched.
            confirmResetMessageBox.Accepted += ConfirmResetMessageBoxAccepted;
            ScreenManager.AddScreen(confirmResetMessageBox, e.PlayerIndex);
        }

        void ConfirmResetMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // Swaps this player's whole record for a fresh PlayerGlobals, found through the
            // logical gamer slot of playerIndex, then writes it out at once.
            Global.playerglobals[(int)LogicalGamer.GetGamerIndex(playerIndex)] = new PlayerGlobals();
            Global.SaveProgress();
        }
    }
}

/*
 * A menu of four entries, in the order they are added: CAMPAIGN, OPTIONS and MORE each push their
 * screen over this one, under the pad that chose them. Choosing EXIT and backing out take the same
 * path through OnCancel, so both reach the game's exit only by accepting the box.
 */
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// The main menu, over the title's background: it leads to the game's other screens, and
    /// exits the game through a confirm box.
    /// </summary>
    class MainMenuScreen : MenuScreen
    {
        /// <summary>
        /// The empty title leaves nothing drawn above the entries.
        /// </summary>
        public MainMenuScreen()
            : base("")
        {
            MenuEntry campaignMenuEntry = new MenuEntry("CAMPAIGN");
            MenuEntry optionsMenuEntry = new MenuEntry("OPTIONS");
            MenuEntry moreMenuEntry = new MenuEntry("MORE");
            MenuEntry exitMenuEntry = new MenuEntry("EXIT");

            campaignMenuEntry.Selected += CampaignMenuEntrySelected;
            optionsMenuEntry.Selected += OptionsMenuEntrySelected;
            moreMenuEntry.Selected += MoreMenuEntrySelected;
            // This is MenuScreen's event-handler overload of OnCancel, which calls the override
            // below.
            exitMenuEntry.Selected += OnCancel;

            // The order added is the order shown, top to bottom, and the order that up and down
            // step through.
            MenuEntries.Add(campaignMenuEntry);
            MenuEntries.Add(optionsMenuEntry);
            MenuEntries.Add(moreMenuEntry);
            MenuEntries.Add(exitMenuEntry);
        }

        void CampaignMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new CampaignSelectScreen(e.PlayerIndex), e.PlayerIndex);
        }

        void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(false), e.PlayerIndex);
        }

        void MoreMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new MoreMenuScreen(), e.PlayerIndex);
        }

        /// <summary>
        /// Backing out of the main menu asks to quit.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            string message = "Are you sure you want to exit?";
            if (Global.HIZBOLLIAMODE)
                message = "Quit Escape From Hizbollia?";

            MessageBoxScreen confirmExitMessageBox = new MessageBoxScreen(message);
            // Only acceptance is handled here, so the game exits only when the box is accepted.
            confirmExitMessageBox.Accepted += ConfirmExitMessageBoxAccepted;
            ScreenManager.AddScreen(confirmExitMessageBox, playerIndex);
        }

        void ConfirmExitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.Game.Exit();
        }
    }
}

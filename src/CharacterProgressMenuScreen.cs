/*
 * Builds a per-player menu for wiping character progress, with one entry for each unlocked slot,
 * and each entry is labelled with a pair of character names. Choosing an entry stores that slot's
 * number in charactertoreset and opens a confirmation box. Accepting the box calls
 * Global.ResetCharacterProgress with the owning player's logical index and the stored slot, then
 * plays a save sound. The selection handlers and the acceptance handler share only
 * charactertoreset, so a slot must be selected before its box can be accepted, and the reset
 * applies to whichever slot was chosen last.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// Menu screen owned by one player: all unlock checks and resets use the logical gamer index
    /// derived from the controller passed to the constructor, not the controller that later presses
    /// a button.
    /// </summary>
    class CharacterProgressMenuScreen : MenuScreen
    {
        /// <summary>
        /// Set to true in the constructor only when none of the four logical gamers' pads reports
        /// IsConnected; it starts false and is not changed anywhere else in this class.
        /// </summary>
        bool KeyBoardOnly = false;
        float screenzoom = 1;
        Vector2 cameraPosition = new Vector2(0);

        /// <summary>
        /// Physical controller that opened the screen; in this class it is read only to compute
        /// logicalGamerIndex. OnCancel's parameter of the same name shadows it.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// Index of the owning player, cast to int both to pick the player's record in
        /// Global.playerglobals and as the first argument to Global.ResetCharacterProgress.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Slot chosen by the most recent Reset selection, read later by
        /// ConfirmResetCharacterMessageBoxAccepted; it stays 0 until an entry is picked.
        /// </summary>
        int charactertoreset = 0;


        /// <summary>
        /// The constructor builds entries 0 through 19, where entry k is labelled with
        /// characternames[2k] and characternames[2k+1] and is shown when unlock flag k is set.
        /// </summary>
        MenuEntry ResetCh0ProgressMenuEntry;
        MenuEntry ResetCh1ProgressMenuEntry;
        MenuEntry ResetCh2ProgressMenuEntry;
        MenuEntry ResetCh3ProgressMenuEntry;
        MenuEntry ResetCh4ProgressMenuEntry;
        MenuEntry ResetCh5ProgressMenuEntry;
        MenuEntry ResetCh6ProgressMenuEntry;
        MenuEntry ResetCh7ProgressMenuEntry;
        MenuEntry ResetCh8ProgressMenuEntry;
        MenuEntry ResetCh9ProgressMenuEntry;
        MenuEntry ResetCh10ProgressMenuEntry;
        MenuEntry ResetCh11ProgressMenuEntry;
        MenuEntry ResetCh12ProgressMenuEntry;
        MenuEntry ResetCh13ProgressMenuEntry;
        MenuEntry ResetCh14ProgressMenuEntry;
        MenuEntry ResetCh15ProgressMenuEntry;
        MenuEntry ResetCh16ProgressMenuEntry;
        MenuEntry ResetCh17ProgressMenuEntry;
        MenuEntry ResetCh18ProgressMenuEntry;
        MenuEntry ResetCh19ProgressMenuEntry;
        MenuEntry ResetCh20ProgressMenuEntry;

        /// <summary>
        /// The steps run in a set order: build the labels, wire the handlers, add only the unlocked
        /// entries, then shift the title once MenuEntries.Count is final. The base title is an
        /// empty string.
        /// </summary>
        public CharacterProgressMenuScreen(PlayerIndex playerindex)
            : base("")
        {
            // Each of the four logical slots is mapped to a physical PlayerIndex before its pad
            // state is read, so the check covers whichever controllers are currently assigned to
            // players one to four.
            GamePadState p1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState p2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState p3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState p4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!p1.IsConnected && !p2.IsConnected && !p3.IsConnected && !p4.IsConnected) KeyBoardOnly = true;

            this.playerIndex = playerindex;
            // Converts the physical controller back to a logical slot. Every later unlock lookup
            // and reset goes through this value.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            // If the logical index is none of One to Four, playername stays empty and labels read
            // "RESET " followed directly by the two names. The trailing space in each "PLAYER n "
            // value keeps it apart from the first name.
            string playername = "";
            if (logicalGamerIndex == LogicalGamerIndex.One) playername = "PLAYER 1 ";
            else if (logicalGamerIndex == LogicalGamerIndex.Two) playername = "PLAYER 2 ";
            else if (logicalGamerIndex == LogicalGamerIndex.Three) playername = "PLAYER 3 ";
            else if (logicalGamerIndex == LogicalGamerIndex.Four) playername = "PLAYER 4 ";

            // Requires Global.characternames to hold at least 40 entries (indices 0 to 39); a
            // shorter list throws during construction. Names are upper-cased for display.
            string one = Global.characternames[0].ToUpper();
            string two = Global.characternames[1].ToUpper();
            // Example: for logical player Two with names "a" and "b" at indices 0 and 1, the label
            // is "RESET PLAYER 2 A B".
            ResetCh0ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[2].ToUpper();
            two = Global.characternames[3].ToUpper();
            ResetCh1ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[4].ToUpper();
            two = Global.characternames[5].ToUpper();
            ResetCh2ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[6].ToUpper();
            two = Global.characternames[7].ToUpper();
            ResetCh3ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[8].ToUpper();
            two = Global.characternames[9].ToUpper();
            ResetCh4ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[10].ToUpper();
            two = Global.characternames[11].ToUpper();
            ResetCh5ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[12].ToUpper();
            two = Global.characternames[13].ToUpper();
            ResetCh6ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[14].ToUpper();
            two = Global.characternames[15].ToUpper();
            ResetCh7ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[16].ToUpper();
            two = Global.characternames[17].ToUpper();
            ResetCh8ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[18].ToUpper();
            two = Global.characternames[19].ToUpper();
            ResetCh9ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[20].ToUpper();
            two = Global.characternames[21].ToUpper();
            ResetCh10ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[22].ToUpper();
            two = Global.characternames[23].ToUpper();
            ResetCh11ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[24].ToUpper();
            two = Global.characternames[25].ToUpper();
            ResetCh12ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[26].ToUpper();
            two = Global.characternames[27].ToUpper();
            ResetCh13ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[28].ToUpper();
            two = Global.characternames[29].ToUpper();
            ResetCh14ProgressMenuEntry = new MenuEntry("RESET " + playername + one + " " + two);
            one = Global.characternames[30].ToUpper();
            two = Global.characternames[31].ToUpper();
            ResetCh15ProgressMenuEntry = new MenuEntry("Reset " + playername + one + " " + two);
            one = Global.characternames[32].ToUpper();
            two = Global.characternames[33].ToUpper();
            ResetCh16ProgressMenuEntry = new MenuEntry("Reset " + playername + one + " " + two);
            one = Global.characternames[34].ToUpper();
            two = Global.characternames[35].ToUpper();
            ResetCh17ProgressMenuEntry = new MenuEntry("Reset " + playername + one + " " + two);
            one = Global.characternames[36].ToUpper();
            two = Global.characternames[37].ToUpper();
            ResetCh18ProgressMenuEntry = new MenuEntry("Reset " + playername + one + " " + two);
            one = Global.characternames[38].ToUpper();
            two = Global.characternames[39].ToUpper();
            ResetCh19ProgressMenuEntry = new MenuEntry("Reset " + playername + one + " " + two);

            // BACK is created separately from the slot entries and is always appended last,
            // whatever is unlocked.
            MenuEntry backMenuEntry = new MenuEntry("BACK");

            // Each entry gets its own handler that hard-codes its slot number. The slot therefore
            // stays correct even when hidden entries shift the visible menu positions; for
            // example, if only slot 3 is unlocked it sits at position 0 but still resets slot 3.
            ResetCh0ProgressMenuEntry.Selected += ResetCh0ProgressMenuEntrySelected;
            ResetCh1ProgressMenuEntry.Selected += ResetCh1ProgressMenuEntrySelected;
            ResetCh2ProgressMenuEntry.Selected += ResetCh2ProgressMenuEntrySelected;
            ResetCh3ProgressMenuEntry.Selected += ResetCh3ProgressMenuEntrySelected;
            ResetCh4ProgressMenuEntry.Selected += ResetCh4ProgressMenuEntrySelected;
            ResetCh5ProgressMenuEntry.Selected += ResetCh5ProgressMenuEntrySelected;
            ResetCh6ProgressMenuEntry.Selected += ResetCh6ProgressMenuEntrySelected;
            ResetCh7ProgressMenuEntry.Selected += ResetCh7ProgressMenuEntrySelected;
            ResetCh8ProgressMenuEntry.Selected += ResetCh8ProgressMenuEntrySelected;
            ResetCh9ProgressMenuEntry.Selected += ResetCh9ProgressMenuEntrySelected;
            ResetCh10ProgressMenuEntry.Selected += ResetCh10ProgressMenuEntrySelected;
            ResetCh11ProgressMenuEntry.Selected += ResetCh11ProgressMenuEntrySelected;
            ResetCh12ProgressMenuEntry.Selected += ResetCh12ProgressMenuEntrySelected;
            ResetCh13ProgressMenuEntry.Selected += ResetCh13ProgressMenuEntrySelected;
            ResetCh14ProgressMenuEntry.Selected += ResetCh14ProgressMenuEntrySelected;
            ResetCh15ProgressMenuEntry.Selected += ResetCh15ProgressMenuEntrySelected;
            ResetCh16ProgressMenuEntry.Selected += ResetCh16ProgressMenuEntrySelected;
            ResetCh17ProgressMenuEntry.Selected += ResetCh17ProgressMenuEntrySelected;
            ResetCh18ProgressMenuEntry.Selected += ResetCh18ProgressMenuEntrySelected;
            ResetCh19ProgressMenuEntry.Selected += ResetCh19ProgressMenuEntrySelected;

            // BACK goes through the same OnCancel path as the screen's cancel input.
            backMenuEntry.Selected += OnCancel;

            // An entry is listed when debug mode is on or when the player's CharactersUnlocked
            // flag for that slot equals exactly 1. Any other value hides it. Entries are appended
            // in slot order, so the visible list keeps ascending slot numbers.
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[0] == 1) MenuEntries.Add(ResetCh0ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[1] == 1) MenuEntries.Add(ResetCh1ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[2] == 1) MenuEntries.Add(ResetCh2ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[3] == 1) MenuEntries.Add(ResetCh3ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[4] == 1) MenuEntries.Add(ResetCh4ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[5] == 1) MenuEntries.Add(ResetCh5ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[6] == 1) MenuEntries.Add(ResetCh6ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[7] == 1) MenuEntries.Add(ResetCh7ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[8] == 1) MenuEntries.Add(ResetCh8ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[9] == 1) MenuEntries.Add(ResetCh9ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[10] == 1) MenuEntries.Add(ResetCh10ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[11] == 1) MenuEntries.Add(ResetCh11ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[12] == 1) MenuEntries.Add(ResetCh12ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[13] == 1) MenuEntries.Add(ResetCh13ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[14] == 1) MenuEntries.Add(ResetCh14ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[15] == 1) MenuEntries.Add(ResetCh15ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[16] == 1) MenuEntries.Add(ResetCh16ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[17] == 1) MenuEntries.Add(ResetCh17ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[18] == 1) MenuEntries.Add(ResetCh18ProgressMenuEntry);
            if (Global.DebugMode || Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[19] == 1) MenuEntries.Add(ResetCh19ProgressMenuEntry);
            // BACK is added after every slot check so it is always the final item, even when no
            // slot is unlocked and it is the only entry.
            MenuEntries.Add(backMenuEntry);
            // With five or fewer entries the title keeps its base position. Beyond that it moves
            // up 18 units per extra entry: 20 unlocked slots plus BACK gives 21 entries, so (21 -
            // 5) * 18 = 288. Only 4 entries gives no shift.
            if (MenuEntries.Count > 5)
            {
                int moveup = (MenuEntries.Count - 5) * 18;
                TitleStartY -= moveup;
            }
        }

        /// <summary>
        /// Adds nothing to the base behaviour. It is overridden here so BACK and cancel input both
        /// end up in the same base-class handling.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            base.OnCancel(playerIndex);
        }
        /// <summary>
        /// Stores the slot before pushing the box, so the accept handler reads 0. A new
        /// MessageBoxScreen is made on every selection, so the Accepted subscription is attached to
        /// a fresh box each time. Only Accepted is handled, so declining closes the box without
        /// resetting anything, but charactertoreset keeps the chosen value.
        /// </summary>
        void ResetCh0ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 0;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            // The box is added under the PlayerIndex carried by the selection event, meaning the
            // controller that pressed the entry. The slot and player used for the reset come from
            // this screen's own fields.
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        /// <summary>
        /// Same flow as slot 0 with slot 1 recorded. Every handler through slot 19 differs only in
        /// the number it stores.
        /// </summary>
        void ResetCh1ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 1;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh2ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 2;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh3ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 3;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh4ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 4;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh5ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 5;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh6ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 6;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh7ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 7;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh8ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 8;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh9ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 9;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        /// <summary>
        /// Slot 10 is the first two-digit slot. It resets the progress tied to unlock flag 10,
        /// whose entry label uses character names 20 and 21.
        /// </summary>
        void ResetCh10ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 10;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh11ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 11;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh12ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 12;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh13ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 13;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh14ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 14;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        /// <summary>
        /// Stores 15 and opens the same confirmation text as the lower slots.
        /// </summary>
        void ResetCh15ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 15;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh16ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 16;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh17ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 17;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        void ResetCh18ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 18;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        /// <summary>
        /// Slot 19 is the highest slot any entry sets, and its label uses characternames[38] and
        /// [39].
        /// </summary>
        void ResetCh19ProgressMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            charactertoreset = 19;
            MessageBoxScreen confirmRestartMessageBox = new MessageBoxScreen("Character level, experience, and perks will be reset.\n\nAre you sure you want to reset character progress?");
            confirmRestartMessageBox.Accepted += ConfirmResetCharacterMessageBoxAccepted;
            ScreenManager.AddScreen(confirmRestartMessageBox, e.PlayerIndex);
        }
        /// <summary>
        /// Resets the slot from the most recent selection, read when the box is accepted rather
        /// than when it was opened. The player index is taken from logicalGamerIndex, not from
        /// e.PlayerIndex, so the screen owner's record is the one changed.
        /// </summary>
        void ConfirmResetCharacterMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // The call receives only two integers: the owning player's logical slot and the
            // character slot from 0 to 19.
            Global.ResetCharacterProgress((int)logicalGamerIndex, charactertoreset);
            // The confirmation sound plays at a third of the global effects volume, for example
            // 0.33 * 0.6 = 0.198. It plays right after the reset call returns, and this screen
            // stays open so more slots can be reset.
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
        }
    }
}

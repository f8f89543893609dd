/*
 * Shows and handles the perk-purchase screen for one player, for whichever of that player's
 * characters is selected. The constructor reveals each character's perks according to level and
 * past purchases, and caches that player's unspent perk points. LoadContent then picks the
 * selected character and builds the perk list. Each Update reads the gamepad or keyboard to move a
 * cursor through the list, switch characters, or leave for a neighbouring screen. Selecting the
 * menu entry runs PurchasePerk, which checks prerequisites and opens a confirmation box; accepting
 * it spends the point, applies the perk's effect, saves and re-sorts the list.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
namespace ValtaRa
{
    partial class PerksScreen : MenuScreen
    {
        ContentManager content;
        CharacterAnimation animation;
        PlayerIndex playerIndex;
        LogicalGamerIndex logicalGamerIndex;
        /// <summary>
        /// Set by the constructor when none of the four gamepads is connected; GetPerkDescription
        /// uses it to fill descriptions with keyboard rather than controller wording.
        /// </summary>
        private bool KeyBoardOnly = false;
        /// <summary>
        /// Countdown in milliseconds for the blink cycle in Update: flashingshow stays true for
        /// 1000 ms and false for 500 ms.
        /// </summary>
        float flashingtimer = 1000;
        bool flashingshow = true;
        /// <summary>
        /// Scales the left stick so a small tilt already goes past the zero tests in GetInput; the
        /// Y scale is negative so pushing the stick up gives a negative Y, the same sign DPadUp
        /// uses.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        private string mainText1 = " LEVELUP";
        private string mainText2 = " PERKS";
        private string mainText3 = " LOOT";
        private string mainText4 = " STATS";
        private string mainText5 = " SCORES";
        /// <summary>
        /// Cursor position inside the window of TotalVisiblePerks rows, kept between 0 and
        /// TotalVisiblePerks - 1 by scrollDown and scrollUp.
        /// </summary>
        private int currHighlightedSlotNum = 0;
        /// <summary>
        /// Cursor position counted over the whole scrollable list; scrollDown stops it at
        /// totalPerksThatCanBeUnhidden - 1, which is 17 with the value set here.
        /// </summary>
        private int currHighlightedPerkNumOutOfVisiblePerks = 0;
        /// <summary>
        /// Raw perk number (the column index into the 40-wide perk tables) that PurchasePerk and
        /// ConfirmPerkPurchaseMessageBoxAccepted act on; RecalculatePerkInfo sets it to 0.
        /// </summary>
        private int currHighlightedPerkNumOutOfAllPerks = 0;
        /// <summary>
        /// Index of the perk in the first visible row; it only changes when the cursor is pushed
        /// past the top or bottom row.
        /// </summary>
        private int currFirstDisplayedPerkNum = 0;
        private int totalUnhiddenPerks = 18;
        private int totalPerksThatCanBeUnhidden = 18;
        private int TotalVisiblePerks = 8;
        /// <summary>
        /// Key-repeat countdown in milliseconds for holding up or down: 500 before the first
        /// repeat, then 100 between repeats.
        /// </summary>
        private int scrollTimer = 1000;
        /// <summary>
        /// Number of characters walked by the constructor loops and by character cycling; valid
        /// character numbers are 0 to 19.
        /// </summary>
        private int numberOfActiveCharacters = 20;
        /// <summary>
        /// Display order of the selected character's perks, filled by RecalculateSortedPerkOrder
        /// with raw perk numbers: purchased perks first, then visible but unbought ones; the 40
        /// slots start at -1.
        /// </summary>
        private int[] SortedPerkOrder = new int[] 
        {
            -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1,
            -1, -1, -1, -1, -1, -1, -1, -1 
        };
        /// <summary>
        /// Working copy of each character's unspent perk points for this player; the constructor
        /// fills the first numberOfActiveCharacters entries and a confirmed purchase writes the new
        /// value back to the global record.
        /// </summary>
        private int[] PerkPointsToAssign = new int[22];
        /// <summary>
        /// One colour per character, 20 entries, the same count as numberOfActiveCharacters.
        /// </summary>
        readonly Color[] characterColors = {
            new Color(127,255,212),
            new Color(255,0,0),
            new Color(255,255,0),
            new Color(255,0,255),
            new Color(250,250,210),
            new Color(255,140,0),
            new Color(135,206,235),
            new Color(0,128,0),
            new Color(255,255,255),
            new Color(139,0,0),
            new Color(255,0,0),
            new Color(184,134,11),
            new Color(165,42,42),
            new Color(100,149,237),
            new Color(255,192,203),
            new Color(255,0,0),
            new Color(0,128,0),
            new Color(255,0,0),
            new Color(255,215,0),
            new Color(135,206,235),
        };
        private ValtaRaMember characternum = ValtaRaMember.drkarate;

        public ValtaRaMember CharacterNum
        {
            set { characternum = value; }
            get { return characternum; }
        }


        /// <summary>
        /// Vertical draw offset; the constructor sets it to 50.
        /// </summary>
        private int ydrawoffsetforPC = 0;

        private bool ShowTransition = false;
        private bool holdinglefttrigger = false;
        private bool holdingrighttrigger = false;
        private bool holdingleftbumper = false;
        private bool holdingrightbumper = false;
        private bool holdingleft = false;
        private bool holdingright = false;
        private bool holdingup = false;
        private bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other held flags, and can also be set from outside through
        /// HoldingA.
        /// </summary>
        private bool holdinga=true;
        private bool holdingx = false;
        private bool holdingy = false;
        private bool holdingb = false;

        /// <summary>
        /// Last combined stick and d-pad direction computed in GetInput.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);

        /// <summary>
        /// Copied from ScreenManager.popupshowing each Update; while true, input is not read.
        /// </summary>
        private bool showingMessageBox = false;
        public PerksScreen(PlayerIndex playerindex) : base("")
        {
            // check to see if a controller is connected -- if none, assume this 
            // is a keyboard-only campaign
            GamePadState padstateOne = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            // Reads all four logical gamer slots; only when every one reports no connection is the
            // screen switched to keyboard wording.
            GamePadState padstateTwo = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState padstateThree = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState padstateFour = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if ((!padstateOne.IsConnected) && (!padstateTwo.IsConnected) && (!padstateThree.IsConnected) && (!padstateFour.IsConnected))		// No controller connected
            {
                this.KeyBoardOnly = true;

            }

            Global.CheckForDLC();
            // Sets the transition-on time before anything else in the constructor uses the screen
            // state.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);
            playerIndex = playerindex;
            // The logical gamer index chooses which entry of Global.playerglobals every later read
            // and write uses.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            // Global.PerkOrder must be ready before the loop below reads it.
            Global.InitPerkOrder();

            int perknum = 0;
            // correct for changes in perk availability
            for (int j = 0; j < numberOfActiveCharacters; j++)
            {
                // The first three perks in each character's order are always made visible,
                // whatever the level.
                perknum = Global.PerkOrder[j, 0];
                Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                perknum = Global.PerkOrder[j, 1];
                Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                perknum = Global.PerkOrder[j, 2];
                Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                // Any perk already bought is made visible too, so a purchase never drops out of
                // the list.
                for (int l = 0; l < 40; l++)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[j, l] == 1)
                    {
                        Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, l] = 0;
                    }
                }
                // Each level threshold reveals the next one or two perks in PerkOrder. Worked
                // example: at level 9, slots 0 to 2 are always shown, 3 is added at level 3, 4 and
                // 5 at 5, 6 at 7 and 7 and 8 at 9, so 9 perks are visible; level 25 or above
                // reveals all 18 slots.
                int oldNumPoints = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[j, (int)CharacterAttribute.caLevel];
                if (oldNumPoints >= 3)
                {
                    perknum = Global.PerkOrder[j, 3];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 5)
                {
                    perknum = Global.PerkOrder[j, 4];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                    perknum = Global.PerkOrder[j, 5];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 7)
                {
                    perknum = Global.PerkOrder[j, 6];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 9)
                {
                    perknum = Global.PerkOrder[j, 7];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                    perknum = Global.PerkOrder[j, 8];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 11)
                {
                    perknum = Global.PerkOrder[j, 9];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 13)
                {
                    perknum = Global.PerkOrder[j, 10];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                    perknum = Global.PerkOrder[j, 11];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 15)
                {
                    perknum = Global.PerkOrder[j, 12];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 17)
                {
                    perknum = Global.PerkOrder[j, 13];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 19)
                {
                    perknum = Global.PerkOrder[j, 14];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 21)
                {
                    perknum = Global.PerkOrder[j, 15];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 23)
                {
                    perknum = Global.PerkOrder[j, 16];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
                if (oldNumPoints >= 25)
                {
                    perknum = Global.PerkOrder[j, 17];
                    Global.playerglobals[(int)logicalGamerIndex].PerksHidden[j, perknum] = 0;
                }
            }

            // Create our menu entries.
            MenuEntry purchasePerkMenuEntry = new MenuEntry("");

            purchasePerkMenuEntry.Selected += PurchasePerk;
            MenuEntries.Add(purchasePerkMenuEntry);
            // Moves the title 250 pixels lower than the base MenuScreen would place it.
            TitleStartY += 250;

            // The cached points are the ones PurchasePerk checks and
            // ConfirmPerkPurchaseMessageBoxAccepted decrements.
            for (int i = 0; i < numberOfActiveCharacters; i++)
            {
                PerkPointsToAssign[i] = Global.playerglobals[(int)logicalGamerIndex].PerkPoints[i];
            }

            this.ydrawoffsetforPC = 50;

        }

        /// <summary>
        /// Write-only setters that let a caller seed the held-button flags; GetInput overwrites
        /// them from live input on its next call.
        /// </summary>
        public bool HoldingA
        {
            set
            {
                holdinga = value;
            }
        }
        public bool HoldingB
        {
            set
            {
                holdingb = value;
            }
        }
        public bool HoldingX
        {
            set
            {
                holdingx = value;
            }
        }
        public bool HoldingY
        {
            set
            {
                holdingy = value;
            }
        }


        public override void LoadContent()
        {
            // The ContentManager is only created on the first LoadContent call and reused after
            // that.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // set the perk information to be for the player's currently selected character,
            // not the character selected when leaving the campaign menu screen
            CharacterNum = (ValtaRaMember)Global.playercharacter[(int)logicalGamerIndex];

			
			animation = new CharacterAnimation(content, 4, (int)CharacterNum, true, 0);
   
			// Must run after CharacterNum is set, because it builds the perk list for the current
			// character.
			RecalculatePerkInfo();

        }

        /// <summary>
        /// Responds to user input, changing the selected entry.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first so ScreenState and transitions are current before input
            // is read.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            showingMessageBox = ScreenManager.popupshowing;

            // Input is skipped while another screen covers this one or a popup is open, so a key
            // pressed to dismiss a popup does not also act here.
            if (!coveredByOtherScreen && !showingMessageBox)
            {
                GetInput(gameTime);
            }

            // Worked example of the blink: starting at 1000, after 1000 ms the text hides for 500
            // ms, then shows for 1000 ms again, and so on.
            this.flashingtimer -= (float)gameTime.ElapsedGameTime.Milliseconds;
            if (this.flashingtimer <= 0)
            {
                if (this.flashingshow)
                {
                    this.flashingshow = false;
                    this.flashingtimer = 500;
                }
                else
                {
                    this.flashingshow = true;
                    this.flashingtimer = 1000;
                }

            }
        }

        /// <summary>
        /// Checks can end the purchase early in this order: no points left, a negative perk index,
        /// a per-character prerequisite, then the prerequisites shared by all characters. Each
        /// failed prerequisite shows an ACCEPT-only box naming the perk to buy first. Only an
        /// unbought perk reaches the confirmation box.
        /// </summary>
        void PurchasePerk(object sender, PlayerIndexEventArgs e)
        {

            if (this.PerkPointsToAssign[(int)characternum] <= 0)
                return;

            if (currHighlightedPerkNumOutOfAllPerks < 0)
                return;

            // Character 0 has a chain: perks 21 and 22 both need perk 1, and perk 22 also needs
            // perk 21; the perk 1 check comes first, so a player lacking both is told about perk
            // 1.
            if ((int)this.CharacterNum == 0)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 22) || (currHighlightedPerkNumOutOfAllPerks == 21))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 1] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 1] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }

                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }

            // The following characters each have one rule on the raw perk numbers: 22 needs 21 for
            // some, 21 needs 20 for others, and preston needs both links, 20 before 21 before 22.
            if (CharacterNum == ValtaRaMember.kid)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }
            if (CharacterNum == ValtaRaMember.beekeeper)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }

            if (CharacterNum == ValtaRaMember.robotunicorn)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }
            if (CharacterNum == ValtaRaMember.ogrady)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }

            if (CharacterNum == ValtaRaMember.decapitan)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 21))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 20] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 20] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }
            if (CharacterNum == ValtaRaMember.hella)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 21))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 20] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 20] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }

            if (CharacterNum == ValtaRaMember.preston)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 21))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 20] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 20] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }
            if (CharacterNum == ValtaRaMember.steroid || CharacterNum == ValtaRaMember.goldmohamed)
            {
                if ((currHighlightedPerkNumOutOfAllPerks == 22))
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 21] == 0)
                    {
                        string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 21] + ".";
                        MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                        ScreenManager.AddScreen(popup, e.PlayerIndex);
                        return;
                    }
                }
            }

            // These two rules apply to every character: perk 8 needs perk 7, and perk 17 needs
            // perk 9.
            if (currHighlightedPerkNumOutOfAllPerks == 8)
            {
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 7] == 0)
                {
                    string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 7] + ".";
                    MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                    ScreenManager.AddScreen(popup, e.PlayerIndex);
                    return;
                }
            }

            if (currHighlightedPerkNumOutOfAllPerks == 17)
            {
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, 9] == 0)
                {
                    string shownItem = "You must first purchase " + Global.PerkNames[(int)this.CharacterNum, 9] + ".";
                    MessageBoxScreen popup = new MessageBoxScreen(shownItem, MessageBoxButtons.ACCEPT);
                    ScreenManager.AddScreen(popup, e.PlayerIndex);
                    return;
                }

            }

            // An already bought perk makes the call do nothing; otherwise the purchase waits until
            // the player accepts the confirmation box.
            if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, currHighlightedPerkNumOutOfAllPerks] == 0)
            {
                MessageBoxScreen popup = new MessageBoxScreen("Purchase Perk and Save Game?");
                popup.Accepted += ConfirmPerkPurchaseMessageBoxAccepted;
                ScreenManager.AddScreen(popup, playerIndex);
            }
        }

        /// <summary>
        /// Runs only when the confirmation box is accepted; it acts on whatever perk number and
        /// character are current at that moment.
        /// </summary>
        void ConfirmPerkPurchaseMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // The global record and the local point count are updated together so both stay equal
            // after the purchase.
            Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)characternum, currHighlightedPerkNumOutOfAllPerks] = 1;
            this.PerkPointsToAssign[(int)characternum] -= 1;
            Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)characternum] = this.PerkPointsToAssign[(int)characternum];

            // increase to maximum health for life perk
            if (currHighlightedPerkNumOutOfAllPerks == 2)
            {
                Global.playerglobals[(int)logicalGamerIndex].CharacterMaxHealth[(int)characternum] += 20;
            }
            // increase to maximum special for special perk
            else if (currHighlightedPerkNumOutOfAllPerks == 3)
            {
                Global.playerglobals[(int)logicalGamerIndex].CharacterMaxSpecial[(int)characternum] += 20;
            }
            if (currHighlightedPerkNumOutOfAllPerks == 13)
            {
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, (int)CharacterAttribute.caPointsToAssign] += 2;
            }
            if (currHighlightedPerkNumOutOfAllPerks == 12)
            {
                Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)characternum, 8] = 1;
            }


            // Saving comes after all changes, so the saved file holds the unlocked perk, the
            // reduced points and any stat increase together.
            Global.SaveProgress();
            Global.ScreenManager.PlaySound(Global.ScreenManager.savecomplete, 0.33f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);

            // Re-sorting moves the newly bought perk into the purchased group at the top of the
            // list.
            RecalculateSortedPerkOrder();
        }

        /// <summary>
        /// Most actions fire on the press edge only: each holding flag records that the input was
        /// down last frame, so an action runs once per press instead of every frame it is held.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            Vector2 thumbstickPos;
            GamePadState gamePadState = GamePad.GetState(playerIndex);
            KeyboardState keyboardState = Keyboard.GetState();

            // Left trigger or Backspace leaves for the level-up screen; the Active check keeps a
            // second press during the exit transition from adding another screen.
            if (gamePadState.IsButtonDown(Buttons.LeftTrigger) || keyboardState.IsKeyDown(Keys.Back))
            {
                if (!holdinglefttrigger)
                    if (this.ScreenState == ScreenState.Active)
                    {
                        TransitionOffTime = TimeSpan.FromSeconds(0.25);
                        ScreenManager.PlayBlip1();
                        ScreenManager.RemoveScreen(this);
                        ScreenManager.AddScreen(new LevelUpScreen(playerIndex, false, false), playerIndex);
                    }
                holdinglefttrigger = true;
            }
            else
                holdinglefttrigger = false;
            // Right trigger or Tab leaves for the collected-items screen in the same way.
            if (gamePadState.IsButtonDown(Buttons.RightTrigger) || keyboardState.IsKeyDown(Keys.Tab))
            {
                if (!holdingrighttrigger)
                    if (this.ScreenState == ScreenState.Active)
                    {
                        TransitionOffTime = TimeSpan.FromSeconds(0.25);
                        ScreenManager.PlayBlip1();
                        ScreenManager.RemoveScreen(this);
                        ScreenManager.AddScreen(new ItemsCollectedScreen(playerIndex), playerIndex);
                    }
                holdingrighttrigger = true;
            }
            else
                holdingrighttrigger = false;


            // change characters
            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Keys.Z))
            {
                // Cycles backwards through character numbers, wrapping from 0 to 19, and skips
                // locked characters. The loop always stops when the current character is unlocked,
                // since a full cycle comes back to it. Example: from 0 with 19 locked and 18
                // unlocked, it wraps to 19, skips it and stops at 18.
                if (!holdingleftbumper)
                {
                    do
                    {
                        CharacterNum--;
                        if ((int)CharacterNum < 0)
                        {
                            CharacterNum = (ValtaRaMember)(this.numberOfActiveCharacters - 1);
                        }
                    } while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)CharacterNum] == 0);


                    // The perk list is rebuilt and the cursor reset before the new character is
                    // stored as this player's selected and last-played character.
                    this.RecalculatePerkInfo();
                    animation.CharacterNumber = (int)CharacterNum;
                    Global.playercharacter[(int)logicalGamerIndex] = (int)CharacterNum;
                    Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)CharacterNum;
                }
                holdingleftbumper = true;
            }
            else
                holdingleftbumper = false;


            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Keys.X))
            {
                if (!holdingrightbumper)
                {
                    // Same as the left bumper but forwards, wrapping from 19 back to 0.
                    do
                    {
                        CharacterNum++;
                        if ((int)CharacterNum > (this.numberOfActiveCharacters - 1))
                        {
                            CharacterNum = (ValtaRaMember)(0);
                        }
                    } while (Global.playerglobals[(int)logicalGamerIndex].CharactersUnlocked[(int)CharacterNum] == 0);

                    this.RecalculatePerkInfo();
                    animation.CharacterNumber = (int)CharacterNum;
                    Global.playercharacter[(int)logicalGamerIndex] = (int)CharacterNum;
                    Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)CharacterNum;
                }
                holdingrightbumper = true;
            }
            else
                holdingrightbumper = false;

            // X and Y are only tracked as held flags here.
            if (gamePadState.IsButtonDown(Buttons.X) || keyboardState.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }
            else
                holdingx = false;

            if (gamePadState.IsButtonDown(Buttons.Y) || keyboardState.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
                holdingy = false;






            // The first frame B is down sets ShowTransition; it is never cleared in this method.
            if (gamePadState.IsButtonDown(Buttons.B) || keyboardState.IsKeyDown(Global.KeyBindings.B))
            {
                if (!holdingb)
                {
                    ShowTransition = true;
                }
                holdingb = true;
            }
            else
                holdingb = false;



            // A or Space only updates the held flag; buying goes through the menu entry's Selected
            // event instead.
            if (gamePadState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Keys.Space))
            {
                holdinga = true;
            }
            else
                holdinga = false;



            // Stick values are scaled and combined with the d-pad below; positive Y means down
            // because of the negative Y scale.
            thumbstickPos = new Vector2(gamePadState.ThumbSticks.Left.X * MoveStickScale, gamePadState.ThumbSticks.Left.Y * MoveStickScaleY);

            // A d-pad button or arrow key replaces that axis of the stick with exactly -1 or 1;
            // left is tested before right and up before down, so when both are held the first one
            // wins.
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardState.IsKeyDown(Keys.Left))
            {
                thumbstickPos.X = -1;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight) || keyboardState.IsKeyDown(Keys.Right))
            {
                thumbstickPos.X = 1;
            }
            // move cursor up and down
            if (gamePadState.IsButtonDown(Buttons.DPadUp) || keyboardState.IsKeyDown(Keys.Up))
            {
                thumbstickPos.Y = -1;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Keys.Down))
            {
                thumbstickPos.Y = 1;
            }

            // Horizontal direction is only recorded in holdingleft, holdingright and movement.
            if (thumbstickPos.X > 0)
            {
                holdingright = true;
            }
            else
                holdingright = false;
            if (thumbstickPos.X < 0)
            {
                holdingleft = true;
            }
            else
                holdingleft = false;

            this.movement = thumbstickPos;

            // move pointer up and down
            if (thumbstickPos.Y > 0)
            {
                if (!holdingup)
                {
                    this.scrollDown();
                    holdingup = true;
                    scrollTimer = 500;
                }
                else
                {
                    this.scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    if (scrollTimer <= 0)
                    {
                        this.scrollDown();
                        scrollTimer = 100;
                    }
                }
            }
            else
                holdingup = false;

            // A negative Y moves the cursor up with the same repeat timing, except that here the
            // countdown also runs on the press frame, so the first repeat comes one frame earlier.
            if (thumbstickPos.Y < 0)
            {
                if (!holdingdown)
                {
                    this.scrollUp();
                    holdingdown = true;
                    scrollTimer = 500;
                }

                this.scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (scrollTimer <= 0)
                {
                    this.scrollUp();
                    scrollTimer = 100;
                }
            }
            else
                holdingdown = false;
        }

        /// <summary>
        /// Moves the cursor down one perk unless it is already at the last allowed index. Worked
        /// example: at slot 7 of 8 showing perk 7, the window scrolls so the first displayed perk
        /// becomes 1, the cursor reaches perk 8, and the slot is held at 7.
        /// </summary>
        private void scrollDown()
        {
            if (this.currHighlightedPerkNumOutOfVisiblePerks < this.totalPerksThatCanBeUnhidden - 1)
            {
                ScreenManager.PlayBlip1();
                if (this.currHighlightedSlotNum == (this.TotalVisiblePerks - 1)) // in slot 8 but not highest perk, down will scroll by 1
                {
                    this.currFirstDisplayedPerkNum++;
                }
                this.currHighlightedPerkNumOutOfVisiblePerks++;
                this.currHighlightedSlotNum++;
                if (this.currHighlightedSlotNum > (this.TotalVisiblePerks - 1))
                {
                    this.currHighlightedSlotNum = (this.TotalVisiblePerks - 1);
                }
            }
        }

        /// <summary>
        /// Mirror of scrollDown: at slot 0, but not on the first perk, the window scrolls up by one
        /// and the slot is held at 0.
        /// </summary>
        private void scrollUp()
        {
            if (this.currHighlightedPerkNumOutOfVisiblePerks > 0)
            {
                ScreenManager.PlayBlip1();
                if (this.currHighlightedSlotNum == 0) // in slot 0 but not lowest perk, up will scroll by 1
                {
                    currFirstDisplayedPerkNum--;
                }
                this.currHighlightedPerkNumOutOfVisiblePerks--;
                this.currHighlightedSlotNum--;
                if (this.currHighlightedSlotNum < 0)
                {
                    this.currHighlightedSlotNum = 0;
                }
            }
        }

        /// <summary>
        /// Builds SortedPerkOrder from the first 18 entries of this character's PerkOrder in two
        /// passes: bought perks first, then perks not bought and not hidden, each group keeping
        /// PerkOrder's order. Hidden, unbought perks are left out. Example: if PerkOrder starts 5,
        /// 2, 9 and only 9 is bought, the list begins 9, 5, 2.
        /// </summary>
        private void RecalculateSortedPerkOrder()
        {
            int numPerksTotal = 18;
            int sortedpos = 0;
            int origpos = 0;
            for (int i = 0; i < numPerksTotal; i++)
            {
                origpos = Global.PerkOrder[(int)this.CharacterNum, i];

                // A bought perk is placed in the first group even when its hidden flag is still
                // set.
                if (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, origpos] == 1)
                {
                    this.SortedPerkOrder[sortedpos] = origpos;
                    sortedpos++;
                }
            }

            for (int i = 0; i < numPerksTotal; i++)
            {
                origpos = Global.PerkOrder[(int)this.CharacterNum, i];

                if ((Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, origpos] == 0) && (Global.playerglobals[(int)logicalGamerIndex].PerksHidden[(int)this.CharacterNum, origpos] == 0))
                {
                    this.SortedPerkOrder[sortedpos] = origpos;
                    sortedpos++;
                }
            }
        }
        /// <summary>
        /// Called on load and on every character switch: puts the cursor and scroll window back at
        /// the top, counts the visible perks, then rebuilds the sorted order.
        /// </summary>
        private void RecalculatePerkInfo()
        {

            this.currHighlightedSlotNum = 0;
            this.currHighlightedPerkNumOutOfVisiblePerks = 0;
            this.currHighlightedPerkNumOutOfAllPerks = 0;
            this.currFirstDisplayedPerkNum = 0;
            totalUnhiddenPerks = 0;

            // Scans all 40 perk columns and counts any perk that is either visible or already
            // bought.
            for (int i = 0; i < 40; i++)
            {
                if ((Global.playerglobals[(int)logicalGamerIndex].PerksHidden[(int)this.CharacterNum, i] == 0) || (Global.playerglobals[(int)logicalGamerIndex].PerksUnlocked[(int)this.CharacterNum, i] == 1))
                {
                    totalUnhiddenPerks++;
                }
            }

            this.RecalculateSortedPerkOrder();

        }
        /// <summary>
        /// Looks up the perk name for the current character and returns it in capitals.
        /// </summary>
        private string GetPerkName(int perkNum)
        {
            return (Global.PerkNames[(int)CharacterNum, perkNum].ToUpper());
        }
        /// <summary>
        /// Description text can hold parts that Global swaps for keyboard or controller input
        /// names, depending on KeyBoardOnly.
        /// </summary>
        private string GetPerkDescription(int perkNum)
        {
            string temp = Global.PerkDescriptions[(int)CharacterNum, perkNum];

            string result = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(temp, KeyBoardOnly);

            return (result);

        }

        /// <summary>
        /// Word-wraps text to the box width: words are added one at a time, and when the current
        /// line plus the next word, times scale, is wider than the box, the line is closed with a
        /// newline and the word starts a new one. Each line keeps a trailing space, and a single
        /// word wider than the box is never split.
        /// </summary>
        private String ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = String.Empty;
            string returnString = String.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                // The width test includes the word before its trailing space. Example: if "BIG
                // HIT" fits but "BIG HIT BONUS" does not, the result is "BIG HIT \nBONUS ".
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                line = line + word + ' ';
            }

            // The last, unfinished line is appended without a newline.
            return returnString + line;
        }

    }

}

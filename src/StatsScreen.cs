#region File Description
//-----------------------------------------------------------------------------
// StatsScreen.cs
//
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using Microsoft.Xna.Framework.Media;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// The player stats screen.
    /// </summary>
    class StatsScreen : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Scales the left stick's X axis into movement.X. Navigation only tests the sign of
        /// movement, so the factor changes the stored value but not which direction registers.
        /// </summary>
        const float MoveStickScale = 2.0f;
        /// <summary>
        /// The negative factor flips the stick's Y axis: pushing the stick up gives a negative
        /// movement.Y. This matches the D-pad and arrow-key convention below, where up is -1 and
        /// down is +1.
        /// </summary>
        const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Created on demand in LoadContent from the game's services with the "Content" root. No
        /// assets are loaded through it in this class.
        /// </summary>
        ContentManager content;

        /// <summary>
        /// The physical controller that opened the screen. GetInput polls it, and it is passed on
        /// to whichever screen replaces this one.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// Derived from playerIndex in the constructor. Every lookup into Global.playerglobals,
        /// Global.playercharacter and Global.playergamertagshort uses it as the array index.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Set once in the constructor when none of the four logical gamers has a connected pad.
        /// Draw uses it to show keyboard key prompts instead of LT/RT/B button images.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Countdown in milliseconds for the blinking "!" labels. Update refills it with 1000 after
        /// the labels reappear and with 500 after they hide, so each blink cycle is about 1.5
        /// seconds.
        /// </summary>
        float flashingtimer = 1000;
        /// <summary>
        /// True while the blinking LEVELUP/PERKS labels are visible. Update toggles it each time
        /// flashingtimer runs out.
        /// </summary>
        bool flashingshow = true;

        //main button text strings
        String mainText1 = " LEVELUP";
        /// <summary>
        /// Each tab label has a leading space. Draw centres every label on a fixed x position using
        /// MeasureString of these exact strings, so the space takes part in the centring.
        /// </summary>
        String mainText2 = " PERKS";
        String mainText3 = " LOOT";
        String mainText4 = " STATS";
        String mainText5 = " SCORES";

        // Highlighted slot number
        private int currHighlightedSlotNum = 0;
        /// <summary>
        /// Index of the highlighted stat, counted only among stats that are shown (value &gt;= 0).
        /// scrollDown and scrollUp keep it equal to currFirstDisplayedStatNum +
        /// currHighlightedSlotNum, within 0 to totalStatsDisplayed - 1.
        /// </summary>
        private int currHighlightedStatNum = 0;
        /// <summary>
        /// Shown-stat index that sits in the top visible row. It moves only when the highlight
        /// would leave rows 0 to 7.
        /// </summary>
        private int currFirstDisplayedStatNum = 0;

        /// <summary>
        /// Upper bound for the stat numbers walked in Draw. It matches the 32 cases (0 to 31) in
        /// GetStatTotal, GetStatName, GetStatDescription and DrawStatIcon.
        /// </summary>
        private int totalStats = 32;
        /// <summary>
        /// Number of stats PopulateStatTotal marks as shown. Scrolling limits and the "more below"
        /// arrow depend on it, so it must equal the count of i in 0 to 31 for which GetStatTotal(i)
        /// &gt;= 0.
        /// </summary>
        private int totalStatsDisplayed = 0;

        /// <summary>
        /// Milliseconds left before a held up/down input repeats. It is set to 500 on the first
        /// press and to 100 after each repeat.
        /// </summary>
        private int scrollTimer = 1000;

        /// <summary>
        /// Set to 50 in the constructor.
        /// </summary>
        private int ydrawoffsetforPC = 0;

        /// <summary>
        /// Becomes true on the first new B press and is never cleared here. Draw uses it to switch
        /// its alpha from a constant 1.0 to the base class TransitionAlpha, so the screen stays
        /// fully opaque until B has been pressed.
        /// </summary>
        private bool ShowTransition = false;
        
        /// <summary>
        /// The holding flags remember whether each input was down on the previous GetInput call.
        /// For triggers, B and up/down, an action fires only on the frame the input goes from up to
        /// down.
        /// </summary>
        private bool holdinglefttrigger = false;
        private bool holdingrighttrigger = false;
        private bool holdingleftbumper = false;
        private bool holdingrightbumper = false;
        private bool holdingleft = false;
        private bool holdingright = false;
        private bool holdingup = false;
        private bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other flags. GetInput overwrites it on every call from the live
        /// A state.
        /// </summary>
        private bool holdinga = true;
        private bool holdingx = false;
        private bool holdingy = false;
        /// <summary>
        /// Besides GetInput, this can be preset through the HoldingB property. A B that is already
        /// held therefore does not count as a fresh press and does not set ShowTransition.
        /// </summary>
        private bool holdingb = false;

        /// <summary>
        /// The cached values below are filled once by PopulateStatTotal. From dashattackKills
        /// onward, a value of -1 marks a stat with no count, which Draw leaves out of the list.
        /// </summary>
        private int totalDeaths = 0;
        private int totalKills = 0;
        private int bestCombo = 0;
        private int bestComboCharacter = 0;
        private int dashattackKills = 0;
        private int bluntobjectKills = 0;
        private int projectileKills = 0;
        private int curbstompKills = 0;
        private int jumpkickKills = 0;
        private int craneattackKills = 0;
        private int backfistKills = 0;
        private int beeattackKills = 0;

        /// <summary>
        /// Copied from EnemiesConverted rather than from the EnemyKillMethod array. Like the kill
        /// counts, it is -1 when there are none.
        /// </summary>
        private int conversions = 0;

        private int pummelattackKills = 0;
        private int backbreakerattackKills = 0;
        private int areastompKills = 0;
        private int taserattackKills = 0;
        private int headbuttKills = 0;
        private int slingshotattackKills = 0;
        private int bicyclekickattackKills = 0;
        private int bombKills = 0;
        private int legsweepattackKills = 0;
        private int slapattackKills = 0;
        private int gunKills = 0;
        private int lucitegunKills = 0;
        private int swordKills = 0;
        private int psychicKills = 0;
        private int fireballKills = 0;
        private int balllightningKills = 0;
        private int splashKills = 0;
        private int slamKills = 0;
        private int heartKills = 0;
        private int chairspinKills = 0;


        /// <summary>
        /// Rebuilt on every GetInput call. Stick values come first, then D-pad or arrow keys
        /// replace an axis with exactly -1 or +1.
        /// </summary>
        Vector2 movement = new Vector2(0,0);

        #endregion

        #region Properties

        /// <summary>
        /// Write-only. Lets other code preset the held state of A before the first update, although
        /// GetInput replaces it on its first call.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        /// <summary>
        /// Presetting this to true stops a B press that is still held from the previous screen from
        /// setting ShowTransition, because only a false-to-true change of holdingb sets it.
        /// </summary>
        public bool HoldingB
        {
            set { holdingb = value; }
        }
        /// <summary>
        /// Write-only preset for the X flag. GetInput overwrites it each frame.
        /// </summary>
        public bool HoldingX
        {
            set { holdingx = value; }
        }
        /// <summary>
        /// Write-only preset for the Y flag. GetInput overwrites it each frame.
        /// </summary>
        public bool HoldingY
        {
            set { holdingy = value; }
        }

        #endregion


        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public StatsScreen(PlayerIndex PlayerIndex)
            : base("")
        {


            // Polls the pad mapped to each of the four logical gamers, only to learn whether any
            // of them is connected.
            GamePadState gps1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gps2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gps3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gps4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard-only mode is decided once, here. A pad plugged in while the screen is open
            // does not switch the prompts back to button images.
            if (gps1.IsConnected == false && gps2.IsConnected == false && gps3.IsConnected == false && gps4.IsConnected == false) { KeyBoardOnly = true; }

            // Fade-in length handed to the base screen. The fade-out time is set later, just
            // before this screen removes itself.
            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // Create our menu entries.
            MenuEntry dummyMenuEntry = new MenuEntry("");

            // The base MenuScreen gets one empty entry. The stat list itself is drawn by Draw from
            // this class's own fields, not from menu entries.
            MenuEntries.Add(dummyMenuEntry);

            // Move the title text down so that it dosnt collide with the character names
            TitleStartY += 250;

            // Order matters here: playerIndex is stored and the logical index derived before
            // PopulateStatTotal runs, because that method indexes Global.playerglobals with
            // logicalGamerIndex.
            this.playerIndex = PlayerIndex;
            // Maps the controller that opened the screen to its logical gamer slot. That slot then
            // selects this player's saved stats and character.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            // Calculate each stat total
            PopulateStatTotal();
            // A fixed 50 px value stored on the screen.
            ydrawoffsetforPC = 50;


        }

        /// <summary>
        /// Load graphics content for the menu.
        /// </summary>
        public override void LoadContent()
        {
            // The null check keeps repeated LoadContent calls from building more than one
            // ContentManager for this screen.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }
        #endregion


        #region Update and Draw
        /// <summary>
        /// Updates the screen, reads the input and toggles the flashing text.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first, so ScreenState is already current when GetInput checks
            // for Active before swapping screens.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Input is read every update, including while this screen is covered or transitioning.
            // Screen swaps inside GetInput are limited to the Active state.
            GetInput(gameTime);

            // ElapsedGameTime.Milliseconds is the milliseconds part of the TimeSpan, not the
            // total. At about 16 ms per frame, the 1000 ms visible phase lasts roughly 62 frames.
            flashingtimer -= (int)gameTime.ElapsedGameTime.Milliseconds;

            // When the countdown reaches zero or below, the visibility flips. The timer is reset
            // to the length of the phase just started: 500 ms hidden or 1000 ms shown.
            if (flashingtimer <= 0) 
            {
                if (flashingshow == true )
                {    
                    flashingshow = false;
                    flashingtimer = 500;
                }
                else
                {
                    flashingshow = true;
                    flashingtimer = 1000;
                }

            }

        }

        /// <summary>
        /// Polls this player's pad and the shared keyboard once per update. For each action the pad
        /// button and its key are ORed together. The method updates the holding flags, performs
        /// screen swaps on trigger edges, and turns up/down into calls to scrollUp and scrollDown
        /// with a repeat delay.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {

            // Only the pad at playerIndex is read. The keyboard is not tied to a player, so any
            // player's stats screen reacts to the same keys.
            GamePadState state1 = GamePad.GetState(playerIndex);
            KeyboardState kstate = Keyboard.GetState();

            //Get trigger input
            if (state1.IsButtonDown(Buttons.LeftTrigger) || kstate.IsKeyDown(Keys.Back))
            {

                // Acts only on the first frame LT or Back is down. Without this check, holding the
                // input would try to swap screens on every frame.
                if (holdinglefttrigger == false)
                {
                    // Screen swaps happen only while the screen is Active, not while it is fading
                    // in or out. A press during a transition is ignored but still marks the
                    // trigger as held.
                    if (ScreenState == ValtaRa.ScreenState.Active)
                    {
                        // The fade-out time is set just before removal, so it applies to the
                        // RemoveScreen call that follows.
                        TransitionOffTime = TimeSpan.FromSeconds(0.25);
                        ScreenManager.PlayBlip1();
                        // Removal comes before adding the neighbour screen. The new
                        // ItemsCollectedScreen gets the same physical controller, so the same
                        // player stays in control.
                        ScreenManager.RemoveScreen(this);
                        ScreenManager.AddScreen(new ItemsCollectedScreen(playerIndex), playerIndex);
                    }

                }

                // Set whether or not a swap happened, so one long press can never fire twice.
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }


            //Get trigger input
            if (state1.IsButtonDown(Buttons.RightTrigger) || kstate.IsKeyDown(Keys.Tab))
            {

                // Same edge-triggered pattern as LT, but RT or Tab moves to ScoreScreen.
                if (holdingrighttrigger == false)
                {
                    if (ScreenState == ValtaRa.ScreenState.Active)
                    {
                        TransitionOffTime = TimeSpan.FromSeconds(0.25);
                        ScreenManager.PlayBlip1();
                        ScreenManager.RemoveScreen(this);
                        // Opens the ScoreScreen for the same player after this screen has been
                        // removed.
                        ScreenManager.AddScreen(new ScoreScreen(playerIndex), playerIndex);
                    }
                }

                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            //Get left bumper input
            if (state1.IsButtonDown(Buttons.LeftShoulder) || kstate.IsKeyDown(Global.KeyBindings.LB))
            {
                // Bumper state is recorded but does not trigger any action in this method.
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            //Get right bumper input
            if (state1.IsButtonDown(Buttons.RightShoulder) || kstate.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }

            //Get X input
            if (state1.IsButtonDown(Buttons.X) || kstate.IsKeyDown(Global.KeyBindings.X))
            {
                // X and Y states are stored only. Nothing in this method reacts to them.
                holdingx = true;
            }
            else
            {
                holdingx = false;
            }

            //Get Y input
            if (state1.IsButtonDown(Buttons.Y) || kstate.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
            {
                holdingy = false;
            }

            //Get B input
            if (state1.IsButtonDown(Buttons.B) || kstate.IsKeyDown(Global.KeyBindings.B))
            {
                
                //We are clickign B
                if (holdingb == false)
                {
                    // Only the rising edge of B sets ShowTransition. The flag is one-way, so later
                    // presses change nothing more here.
                    ShowTransition = true;
                }
                holdingb = true;
            }
            else
            {
                holdingb = false;
            }

            //Get A input
            if (state1.IsButtonDown(Buttons.A) || kstate.IsKeyDown(Global.KeyBindings.A))
            {
                // The A state is only recorded. Nothing in this method acts on it.
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }


            // Get the movement vector
            movement.X = (float)(state1.ThumbSticks.Left.X * MoveStickScale);
            // Example: stick pushed fully up gives Left.Y = 1.0, so movement.Y = 1.0 * -2.0 =
            // -2.0, which counts as "up" below.
            movement.Y = (float)(state1.ThumbSticks.Left.Y * MoveStickScaleY);


            // Get keyboard input
            if (state1.IsButtonDown(Buttons.DPadLeft) || kstate.IsKeyDown(Keys.Left))
            {
                // D-pad left or the Left arrow replaces the stick's X value with exactly -1. If
                // both left and right are held, the first branch wins, so left takes priority.
                movement.X = -1.0f;
            }
            else if (state1.IsButtonDown(Buttons.DPadRight) || kstate.IsKeyDown(Keys.Right))
            {
                movement.X = 1.0f;
            }

            // Get keyboard input
            if (state1.IsButtonDown(Buttons.DPadUp) || kstate.IsKeyDown(Keys.Up))
            {
                // D-pad up or the Up arrow sets movement.Y to -1, overriding the stick. Up wins
                // over down when both are held.
                movement.Y = -1.0f;
            }
            else if (state1.IsButtonDown(Buttons.DPadDown) || kstate.IsKeyDown(Keys.Down))
            {
                movement.Y = 1.0f;
            }

            // Only the sign of movement.X matters. Any rightward stick deflection, even a tiny
            // one, sets holdingright, since no dead zone is applied here.
            if (movement.X > 0)
            {
                holdingright = true;
            }
            else
            {
                holdingright = false;
            }

            if (movement.X < 0)
            {
                holdingleft = true;
            }
            else
            {
                holdingleft = false;
            }



            // This branch handles downward input: stick pulled down, D-pad down or the Down key.
            // The first frame scrolls once and arms a 500 ms delay, and after that a repeat fires
            // every 100 ms. Holding for about 800 ms gives steps at 0, ~500, ~600, ~700 and ~800
            // ms, five in all.
            if (movement.Y > 0)
            {
                if (holdingup == false)
                {

                    scrollDown();
                    holdingup = true;

                    scrollTimer = 500;

                }
                else
                {
                    // Counts down only on frames after the first. The 500 ms delay is measured
                    // from the frame after the initial step.
                    scrollTimer -= (int)gameTime.ElapsedGameTime.Milliseconds;

                    if (scrollTimer <= 0)
                    {
                        scrollDown();
                        // After the first repeat, the shorter 100 ms interval keeps a held
                        // direction scrolling quickly.
                        scrollTimer = 100;
                    }
                }

            }
            else
            {
                // Releasing the direction clears the flag, so the next press scrolls at once and
                // restarts the 500 ms delay.
                holdingup = false;
            }

            // Upward input mirrors the downward branch. Here the timer is also decremented on the
            // first frame, right after it is set to 500, so the repeat delay starts counting from
            // that same frame.
            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    scrollUp();
                    holdingdown = true;
                    scrollTimer = 500;
                }

                // Runs on every frame with upward input, including the first. At 16 ms per frame
                // the timer reads 484 after the first frame.
                scrollTimer -= (int)gameTime.ElapsedGameTime.Milliseconds;

                if (scrollTimer <= 0)
                {
                    //if there were more attributes to scroll to
                    scrollUp();
                    scrollTimer = 100;
                }

            }
            else
            {
                holdingdown = false;
            }
        }

        /// <summary>
        /// Moves the highlight one shown stat down. The highlight box moves down the 8 visible rows
        /// (slots 0 to 7), and once it is in slot 7 the list scrolls instead. Example with 10 shown
        /// stats: stat 7, slot 7, first 0 becomes stat 8, slot 7, first 1, which still satisfies
        /// stat = first + slot.
        /// </summary>
        private void scrollDown()
        {
            // Nothing happens at the last shown stat, not even the blip. totalStatsDisplayed is at
            // least 3, because the first three stats are always counted.
            if (currHighlightedStatNum < totalStatsDisplayed - 1)
            {
                this.ScreenManager.PlayBlip1();
                // The check uses the slot before it is incremented. Scrolling the window happens
                // only when the highlight is already on the bottom row.
                if (currHighlightedSlotNum == 7)
                {
                    currFirstDisplayedStatNum++;
                }

                currHighlightedStatNum++;
                currHighlightedSlotNum++;

                // Clamps the slot back to the bottom row after it was pushed to 8 in the scrolling
                // case.
                if (currHighlightedSlotNum > 7) { currHighlightedSlotNum = 7; }
            }
        }

        /// <summary>
        /// Mirror of scrollDown: the highlight moves up through the rows, and from slot 0 the
        /// window shifts up by one instead. Example: stat 1, slot 0, first 1 becomes stat 0, slot
        /// 0, first 0.
        /// </summary>
        private void scrollUp()
        {
            // Nothing happens at the first shown stat, so currFirstDisplayedStatNum never goes
            // below 0.
            if (currHighlightedStatNum > 0)
            {
                this.ScreenManager.PlayBlip1();

                if (currHighlightedSlotNum == 0)
                {
                    currFirstDisplayedStatNum--;
                }

                currHighlightedStatNum--;
                currHighlightedSlotNum--;

                // Restores slot 0 after the decrement made it -1 in the scrolling case.
                if (currHighlightedSlotNum < 0) { currHighlightedSlotNum = 0; }
            }
        }

        /// <summary>
        /// Runs once from the constructor and reads this player's entry in Global.playerglobals.
        /// Total kills, total deaths and longest combo are always counted. Every later stat is
        /// counted only when its value is positive and is otherwise stored as -1, the marker Draw
        /// and GetStatTotal use to hide it. Adding a stat here needs a matching case in all four
        /// switch methods, and totalStatsDisplayed must be incremented only when it is shown.
        /// </summary>
        private void PopulateStatTotal()
        {

            // Calculate Total Kills
            for (int i = 0; i < Global.playerglobals[(int)logicalGamerIndex].CharacterKills.Length; i++)
            {
                // Adds up kills over every character slot. The sum builds on the field's starting
                // value of 0.
                totalKills += Global.playerglobals[(int)logicalGamerIndex].CharacterKills[i];
            }
            // Incremented unconditionally, so total kills stays in the list even at zero.
            totalStatsDisplayed++;

            // Calculate Total Deaths
            totalDeaths = 0;
            // Deaths are summed over every character slot after an explicit reset to 0.
            for (int i = 0; i < Global.playerglobals[(int)logicalGamerIndex].PlayerDeathsByCharacter.Length; i++)
            {
                totalDeaths += Global.playerglobals[(int)logicalGamerIndex].PlayerDeathsByCharacter[i];
            }
            totalStatsDisplayed++;

            // Calculate best Combo
            bestCombo = -1;
            for (int i = 0; i < Global.playerglobals[(int)logicalGamerIndex].BestComboByCharacter.Length; i++)
            {
                if (bestCombo < Global.playerglobals[(int)logicalGamerIndex].BestComboByCharacter[i])
                {
                    bestCombo = Global.playerglobals[(int)logicalGamerIndex].BestComboByCharacter[i];
                    bestComboCharacter = i;
                }
                 
            }
            totalStatsDisplayed++;

            // Calculate Dash Attacks
            dashattackKills = -0;
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[25];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[21];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[27];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[26];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[24];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[6];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[62];
            dashattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[10];
            // Pattern used for every remaining stat: a positive total counts as one more shown
            // stat. A total of zero or less becomes -1, so GetStatTotal returns a negative value
            // and Draw skips the row.
            if (dashattackKills > 0) { totalStatsDisplayed++; }
            else { dashattackKills = -1; }

            // Calculate Blunt object attacks
            bluntobjectKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[5];
            if (bluntobjectKills > 0) { totalStatsDisplayed++; }
            else { bluntobjectKills = -1; }

            // Calculate Projectile Kills
            projectileKills = -0;
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[45];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[49];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[48];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[47];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[46];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[41];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[18];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[43];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[42];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[35];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[44];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[36];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[37];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[40];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[38];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[39];
            projectileKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[55];

            if (projectileKills > 0) { totalStatsDisplayed++; }
            else { projectileKills = -1; }

            // Calculate Curb Stomps
            curbstompKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[7];
            if (curbstompKills > 0) { totalStatsDisplayed++; }
            else { curbstompKills = -1; }

            // Calculate Jump Kicks
            jumpkickKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[4];
            if (jumpkickKills > 0) { totalStatsDisplayed++; }
            else { jumpkickKills = -1; }

            // Calculate Crane Attack
            craneattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[28];
            if (craneattackKills > 0) { totalStatsDisplayed++; }
            else { craneattackKills = -1; }

            // Calculate backfist
            backfistKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[11];
            if (backfistKills > 0) { totalStatsDisplayed++; }
            else { backfistKills = -1; }

            // Calculate bee attack
            beeattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[16];
            if (beeattackKills > 0) { totalStatsDisplayed++; }
            else { beeattackKills = -1; }

            // Calculate conversions
            conversions = Global.playerglobals[(int)logicalGamerIndex].EnemiesConverted;
            if (conversions > 0) { totalStatsDisplayed++;}
            else { conversions = -1; }

            // Calculate pummel attacks
            pummelattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[29];
            if (pummelattackKills > 0) { totalStatsDisplayed++; }
            else { pummelattackKills = -1; }

            // Calculate backbreaker attack
            backbreakerattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[19];
            if (backbreakerattackKills > 0) { totalStatsDisplayed++; }
            else { backbreakerattackKills = -1; }

            // Calculate areastomp attack
            areastompKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[20];
            if (areastompKills > 0) { totalStatsDisplayed++; }
            else { areastompKills = -1; }

            // Calculate taser attack
            taserattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[15];
            if (taserattackKills > 0) { totalStatsDisplayed++; }
            else { taserattackKills = -1; }

            // Calculate headbutt attack
            headbuttKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[8];
            if (headbuttKills > 0) { totalStatsDisplayed++; }
            else { headbuttKills = -1; }

            // Calculate slingshot attack
            slingshotattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[14];
            slingshotattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[54];
            // Adds slot 52 to the value just read from slot 54 to form the slingshot total.
            slingshotattackKills += Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[52];
            if (slingshotattackKills > 0) { totalStatsDisplayed++; }
            else { slingshotattackKills = -1; }

            // Calculate bicyclekick attack
            bicyclekickattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[10];
            if (bicyclekickattackKills > 0) { totalStatsDisplayed++; }
            else { bicyclekickattackKills = -1; }

            //Calculate bomb attack
            bombKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[33];
            if (bombKills > 0) { totalStatsDisplayed++; }
            else { bombKills = -1; }

            //Calculate legsweep attack
            legsweepattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[22];
            if (legsweepattackKills > 0) { totalStatsDisplayed++; }
            else { legsweepattackKills = -1; }

            //Calculate slapattack attack
            slapattackKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[31];
            if (slapattackKills > 0) { totalStatsDisplayed++; }
            else { slapattackKills = -1; }

            //Calculate gun attack
            gunKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[56];
            if (gunKills > 0) { totalStatsDisplayed++; }
            else { gunKills = -1; }

            //Calculate lucitegun attack
            lucitegunKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[57];
            if (lucitegunKills > 0) { totalStatsDisplayed++; }
            else { lucitegunKills = -1; }

            //Calculate sword attack
            swordKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[60];
            if (swordKills > 0) { totalStatsDisplayed++; }
            else { swordKills = -1; }

            //Calculate psychic attack
            psychicKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[61];
            if (psychicKills > 0) { totalStatsDisplayed++; }
            else { psychicKills = -1; }

            //Calculate fireball attack
            fireballKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[58];
            if (fireballKills > 0) { totalStatsDisplayed++; }
            else { fireballKills = -1; }

            //Calculate balllightning attack
            balllightningKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[59];
            if (balllightningKills > 0) { totalStatsDisplayed++; }
            else { balllightningKills = -1; }

            //Calculate splash attack
            splashKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[66];
            if (splashKills > 0) { totalStatsDisplayed++; }
            else { splashKills = -1; }

            //Calculate slam attack
            slamKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[67];
            if (slamKills > 0) { totalStatsDisplayed++; }
            else { slamKills = -1; }

            // Calculate heart attack
            heartKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[17];
            if (heartKills > 0) { totalStatsDisplayed++; }
            else { heartKills = -1; }

            // Calculate chairspin attacks
            chairspinKills = Global.playerglobals[(int)logicalGamerIndex].EnemyKillMethod[65];
            if (chairspinKills > 0) { totalStatsDisplayed++; }
            else { chairspinKills = -1; }

        }

        /// <summary>
        /// Maps a display-order stat number (0 to 31) to its cached value. The case order sets the
        /// order rows appear in Draw, and it differs from PopulateStatTotal's order: slap is 12
        /// here. Case numbers must stay aligned with GetStatName, GetStatDescription and
        /// DrawStatIcon.
        /// </summary>
        private int GetStatTotal(int statNum)
        {
            switch (statNum)
            {
                // Calculate Total Kills
                case 0:
                    // Total kills, total deaths and longest combo are returned even when zero,
                    // because PopulateStatTotal never replaces them with -1.
                    return totalKills;

                // Calculate Total Deaths
                case 1:
                    return totalDeaths;

                // Calculate best Combo
                case 2:
                    return bestCombo;
                    
                // Calculate Dash Attacks
                case 3:
                    return dashattackKills;

                // Calculate Blunt object attacks
                case 4:
                    return bluntobjectKills;

                // Calculate Projectile Kills
                case 5:
                    return projectileKills;

                // Calculate Curb Stomps
                case 6:
                    return curbstompKills;

                // Calculate Jump Kicks
                case 7:
                    return jumpkickKills;

                // Calculate Crane Kicks
                case 8:
                    return craneattackKills;

                // Calculate Backfist
                case 9:
                    return backfistKills;

                // Calculate beears
                case 10:
                    return beeattackKills;

                // Calculate conversions
                case 11:
                    return conversions;

                // Calculate Slap
                case 12:
                    return slapattackKills;

                // Calculate Pummel
                case 13:
                    return pummelattackKills;

                // Calculate Backbreaker
                case 14:
                    return backbreakerattackKills;

                // Calculate Areastomp
                case 15:
                    return areastompKills;

                // Calculate Taser Kills
                case 16:
                    return taserattackKills;

                // Calculate Headbutt
                case 17:
                    return headbuttKills;

                // Calculate Slingshot
                case 18:
                    return slingshotattackKills;

                // Calculate Bicycle kick
                case 19:
                    return bicyclekickattackKills;

                // Calculate Bomb kick
                case 20:
                    return bombKills;

                // Calculate Legsweep
                case 21:
                    return legsweepattackKills;

                // Calculate gun
                case 22:
                    return gunKills;

                // Calculate lucite gun
                case 23:
                    return lucitegunKills;

                // Calculate sword
                case 24:
                    return swordKills;

                // Calculate psychic
                case 25:
                    return psychicKills;

                // Calculate fireball
                case 26:
                    return fireballKills;

                // Calculate balllightning
                case 27:
                    return balllightningKills;

                // Calculate splash
                case 28:
                    return splashKills;

                // Calculate slam
                case 29:
                    return slamKills;

                // Calculate heart
                case 30:
                    return heartKills;

                // Calculate chairspin Kills
                case 31:
                    return chairspinKills;

            }

            // Any number outside 0 to 31 returns -1, which Draw treats as a hidden stat.
            return -1;
        }

        /// <summary>
        /// Returns the upper-cased label for a display-order stat number. Draw shows it in the list
        /// row as "NAME:value" and again centred in the detail panel. Unknown numbers give an empty
        /// string.
        /// </summary>
        private string GetStatName(int statNum)
        {
            // Each case assigns a label and upper-cases it before returning, so every label shows
            // in capitals whatever case it is written in.
            String text ;

            switch (statNum)
            {
                // Calculate Total Kills
                case 0:
                    text = "Total Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Total Deaths
                case 1:
                     text = "Total Deaths";
                     text = text.ToUpper();
                    return text;

                // Calculate best Combo
                case 2:
                     text = "Longest Combo";
                     text = text.ToUpper();
                    return text;
                    
                // Calculate Dash Attacks
                case 3:
                     text = "Dash Attack Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Blunt object attacks
                case 4:
                     text = "Blunt Object Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Projectile Kills
                case 5:
                     text = "Projectile Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Curb Stomps
                case 6:
                     text = "Curb Stomp Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Jump Kicks
                case 7:
                     text = "Jump Kick Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Crane Kicks
                case 8:
                     text = "Crane Kick Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Backfist
                case 9:
                     text = "Backfist Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate beears
                case 10:
                     text = "Bee Kills";
                     text = text.ToUpper();
                    return text;


                // Calculate conversions
                case 11:
                     text = "Enemies Converted";
                     text = text.ToUpper();
                    return text;

                // Calculate Slap
                case 12:
                     text = "Slap Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Pummel
                case 13:
                     text = "Pummel Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Backbreaker
                case 14:
                     text = "Backbreaker Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Areastomp
                case 15:
                     text = "Area Stomp Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Taser Kills
                case 16:
                     text = "Stun Guns Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Headbutt
                case 17:
                     text = "Headbutt Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Slingshot
                case 18:
                     text = "Slingshot Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Bicycle kick
                case 19:
                     text = "Bicycle Kick Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Bomb kick
                case 20:
                     text = "Bomb Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Legsweep
                case 21:
                     text = "Leg Sweep Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Gun
                case 22:
                     text = "Gun Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Lucite Gun
                case 23:
                     text = "Lucite Gun Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate sword
                case 24:
                     text = "Sword Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate psychic
                case 25:
                     text = "Psychic Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate fireball
                case 26:
                     text = "Fireball Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate balllightning
                case 27:
                     text = "Ball Lightning Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate splash
                case 28:
                     text = "Splash Attack Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate slam attack
                case 29:
                     text = "Slam Attack Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Heart
                case 30:
                     text = "Heart Kick Kills";
                     text = text.ToUpper();
                    return text;

                // Calculate Chairspins Kills
                 case 31:
                     text = "Chair Tantrum Kills";
                     text = text.ToUpper();
                    return text;

            }

            // Reached only for numbers outside 0 to 31.
            return "";
        }

        /// <summary>
        /// Returns the long description shown in the detail panel for the highlighted stat. Unlike
        /// the names, descriptions keep their mixed case. Draw passes the result through ParseText
        /// to wrap it to the panel width.
        /// </summary>
        private string GetStatDescription(int statNum)
        {
            String text;

            switch (statNum)
            {
                // Calculate Total Kills
                case 0:
                    text = "The total number of enemies defeated.";
                    return text;

                // Calculate Total Deaths
                case 1:
                    text = "The total number of player deaths.";
                    return text;

                // Calculate best Combo
                case 2:
                    text = "The longest hit combo attained using any playable character.";
                    return text;

                // Calculate Dash Attacks
                case 3:
                    text = "The total number of enemies defeated using dash attacks.";
                    return text;

                // Calculate Blunt object attacks
                case 4:
                    text = "The total number of enemies defeated by swinging blunt objects (shovels, bats, hammers, etc.).";
                    return text;

                // Calculate Projectile Kills
                case 5:
                    text = "The total number of enemies defeated by having an object (trashcan, rock, barrel, etc.) thrown at them.";
                    return text;

                // Calculate Curb Stomps
                case 6:
                    text = "The total number of enemies defeated using curb stomp attacks.";
                    return text;

                // Calculate Jump Kicks
                case 7:
                    text = "The total number of enemies defeated using jump kick attacks.";
                    return text;

                // Calculate Crane Kicks
                case 8:
                    text = "The total number of enemies defeated using Dr. Karate's Crane Kick attack.";
                    return text;

                // Calculate Backfist
                case 9:
                    text = "The total number of enemies defeated using Dr. Karate's Spinning Backfist attack.";
                    return text;

                // Calculate beears
                case 10:
                    text = "The total number of enemies defeated using the Beekeeper's Bee attack.";
                    return text;

               // Calculate conversions
                case 11:
                     text = "The total number of enemies converted using Hella Fistgerald's Flirtatious attack.";
                    return text;

                // Calculate Slap
               case 12:
                    text = "The total number of enemies defeated using Slap Attacks.";
                    return text;

                // Calculate Pummel
                case 13:
                    text = "The total number of enemies defeated using Steroid Jackson's Lift and Pummel attack.";
                    return text;

                // Calculate Backbreaker
                case 14:
                    text = "The total number of enemies defeated using backbreakers.";
                    return text;

                // Calculate Areastomp
                case 15:
                    text = "The total number of enemies defeated using Area Stomp attacks.";
                    return text;

                // Calculate Taser Kills
                case 16:
                    text = "The total number of enemies defeated using O'Grady's Taser attack.";
                    return text;

                // Calculate Headbutt
                case 17:
                    text = "The total number of enemies defeated using headbutt attacks.";
                    return text;

                // Calculate Slingshot
                case 18:
                    text = "The total number of enemies defeated using Kid Justice's Slingshot attack.";
                    return text;

                // Calculate Bicycle kick
                case 19:
                    text = "The total number of enemies defeated using Kid Justice's Bicycle Kick attack.";
                    return text;

                // Calculate Bomb kick
                case 20:
                    text = "The total number of enemies defeated using De Capitan's Bomb attack.";
                    return text;

                // Calculate Legsweep
                case 21:
                    text = "The total number of enemies defeated using De Capitan's Leg Sweep attack.";
                    return text;

                // Calculate Gun
                case 22:
                    text = "The total number of enemies defeated using Hand Guns.";
                    return text;

                // Calculate Lucite Gun
                case 23:
                    text = "The total number of enemies defeated using Morton Quill's Lucite Gun.";
                    return text;

                // Calculate sword
                case 24:
                    text = "The total number of enemies defeated using Lady Chop Chop's Sword attack.";
                    return text;

                // Calculate psychic
                case 25:
                    text = "The total number of enemies defeated using Ash's Psychic Slap attack.";
                    return text;

                // Calculate fireball
                case 26:
                    text = "The total number of enemies defeated using Dr. Karate's Fireball attack.";
                    return text;

                // Calculate balllightning
                case 27:
                    text = "The total number of enemies defeated using Zotmeister's Ball Lightning attack.";
                    return text;

                // Calculate splash
                case 28:
                    text = "The total number of enemies defeated using Splash attacks.";
                    return text;

                // Calculate slam attack
                case 29:
                    text = "The total number of enemies defeated using Slam attacks.";
                    return text;

                // Calculate Heart
                case 30:
                    text = "The total number of enemies defeated using Hella's Heart Kick.";
                    return text;

                // Calculate Chairspin
                case 31:
                    text = "The total number of enemies defeated using Kodoshin's Chair Tantrum.";
                    return text;

            }

            // Numbers outside 0 to 31 give an empty description, which ParseText returns as an
            // empty string.
            return "";
        }

        /// <summary>
        /// Draws the picture for the selected stat inside the detail panel whose rectangle is
        /// passed in. Most cases copy one 40x40 cell from a character sprite sheet, at column*40
        /// and row*40, into a 120x120 target, a 3x scale. The target is centred horizontally on the
        /// panel and vertically on a point 30% down it. Example: panel x 690, width 412, height 360
        /// gives a target at x 836 and y panel+48.
        /// </summary>
        private void DrawStatIcon(int statNum, SpriteBatch spriteBatch, int currentHighlightXpos, int currentHighlightWidth, int currentHighlightYpos, int currentHighlightHeight, float AdjustedTransitionAlpha)
        {
            switch (statNum)
            {
                // Calculate Total Kills
                case 0:
                    // The "- 60" on each axis is half of the 120 px target, which places the
                    // icon's centre on the anchor point.
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0 * 40, 0 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Total Deaths
                case 1:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(7 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate best Combo
                case 2:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(8 * 40, 5 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Dash Attacks
                case 3:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(7 * 40, 3 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Blunt object attacks
                case 4:
                    // Blunt object uses a 25x20 pixel region of ObjectSheet[2] drawn at 125x100, a
                    // 5x scale. It is offset 50 px upward instead of 60 because the target is 100
                    // px tall.
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 50, 125, 100), new Rectangle(536, 685, 25, 20), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Projectile Kills
                case 5:
                    // Projectile uses a 25x25 region of ObjectSheet[2] drawn at 100x100, a 4x
                    // scale. The horizontal offset is still -60, so this icon sits 10 px left of
                    // the horizontal centre.
                    spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 50, 100, 100), new Rectangle(97, 1184, 25, 25), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Curb Stomps
                case 6:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[4], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(2 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Jump Kicks
                case 7:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[5], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(7 * 40, 3 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Crane Kicks
                case 8:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Backfist
                case 9:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(3 * 40, 1 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate beear
                case 10:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(4 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate conversions
                case 11:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(2 * 40, 4 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Slap
                case 12:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(1 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Pummel
                case 13:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(5 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Backbreaker
                case 14:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(3 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Areastomp
                case 15:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[1], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(2 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Taser Kills
                case 16:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[4], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0 * 40, 5 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Headbutt
                case 17:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[4], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(1 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Slingshot
                case 18:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[5], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(1 * 40, 3 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Bicycle kick
                case 19:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[5], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(6 * 40, 1 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Bomb kick
                case 20:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[7], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(3 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Legsweep
                case 21:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[7], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(8 * 40, 5 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Gun
                case 22:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[6], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate lucite gun
                case 23:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[8], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(1 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Sword
                case 24:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[14], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(3 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate psychic
                case 25:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[9], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0 * 40, 7 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Fireball
                case 26:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(6 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate BalllightningKills
                case 27:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[10], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(6 * 40, 6 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Splash
                case 28:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(2 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Slam
                case 29:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[2], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(8 * 40, 2 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Heart
                case 30:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[3], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(7 * 40, 1 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;

                // Calculate Chairspin
                case 31:
                    spriteBatch.Draw(ScreenManager.CharacterSpriteSheets[11], new Rectangle(currentHighlightXpos + (int)(currentHighlightWidth * 0.5) - 60, currentHighlightYpos + (int)(currentHighlightHeight * 0.3) - 60, 120, 120), new Rectangle(0 * 40, 0 * 40, 40, 40), Color.White * AdjustedTransitionAlpha);
                    return;


                // Numbers outside 0 to 31 draw nothing.
                default:
                    return;
            }
        }

        /// <summary>
        /// Parse a given block of text in the text box so it uses the new lines character
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Greedy word wrap. Words are appended to the current line while the scaled width of
            // the line plus the next word fits in textBox.Width. Only the box width is used, never
            // its position or height.
            String line = String.Empty;
            String returnString = String.Empty;
            // Splitting on single spaces turns double spaces into empty words, which add an extra
            // space to the line.
            String[] wordArray = text.Split(' ');

            foreach (String word in wordArray)
            {
                // The measured text is the current line, which already ends with a space, plus the
                // new word. Example: box width 100 and "ab cd" measuring 120 → "ab " is flushed,
                // and the result is "ab \ncd ".
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    // A word wider than the whole box is still placed on a line by itself. If it
                    // is the first word, an empty line comes before it because the current line is
                    // still empty.
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                // Every word is followed by a space, so each line and the returned text end with a
                // trailing space.
                line = line + word + ' ';
            }

            // The last, unfinished line is appended without a newline.
            return returnString + line;
        }

        /// <summary>
        /// Draws the stats screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Alpha applied to almost everything on the screen. It stays at 1.0 until
            // ShowTransition is set, then follows the base class TransitionAlpha.
            float AdjustedTransitionAlpha = 1.0f;
            if (ShowTransition == true)
            {
                AdjustedTransitionAlpha = TransitionAlpha;
            }

            int xOffset = 50;
            int yOffset = 50;

            // Offset the text
            Vector2 DistanceFromScreenLeft = new Vector2(xOffset, yOffset);

            // menu moves further right as it transitions off
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            // Squaring TransitionPosition makes the shift grow slowly at first. At position 0.5
            // the offset is 0.25 * 200 = 50 px.
            DistanceFromScreenLeft.X -= transitionOffset * 200;

            // access the graphics device and the sprite batch
            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;


            // A scale of (1, 1, 0) with zero translation leaves screen x and y unchanged and only
            // flattens z.
            Matrix transform = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                                     Matrix.CreateTranslation(0.0f, 0.0f, 0.0f);
            // BackToFront sorting orders sprites by layer depth. PointClamp sampling keeps the 3x-
            // and 5x-scaled sprite cells hard-edged instead of blurred.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transform);

            // Twice the forced title-safe Y value. When that value is 0, the fallback is 48 * 3 =
            // 144.
            int titlesafeXoffset = Global.ForcedTitleSafeAreaY * 2;

            if (titlesafeXoffset == 0) { titlesafeXoffset = 48 * 3; }

            // begin the sprite batch which will run in the 'back to front; mode
            // Back to front mode will allow us to control draw order by manipulating layer depth



            int currentHighlightXpos = 0;
            int currentHighlightYpos = 0;
            int currentHighlightWidth = 0;
            int currentHighlightHeight = 0;


            int titleFrameYOffset = 0;
            int titleFrameHeight = 0;
            int titleFrameWidth = 0;

            // The header bar is 60 px tall. The same value is later used to step down from the
            // header to the main frame and the list rows.
            titleFrameYOffset = 60;

            // Extra 4 px gap between the header bar and the main frame.
            int equipmentposmod = 4;

            // draw the screen background
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, device.Viewport.Width, device.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * AdjustedTransitionAlpha);


            // The header bar starts 10% in from the left and top of the viewport. At 1280x720 that
            // is (128, 72), with a width of 1024.
            currentHighlightXpos = (int)(device.Viewport.Width * 0.1);
            currentHighlightYpos = (int)(device.Viewport.Height * 0.1);

            titleFrameWidth = (int)(device.Viewport.Width * 0.8);
            titleFrameHeight = titleFrameYOffset;

            //Draw The character frame
            spriteBatch.Draw(ScreenManager.titleFrameTexture,
                new Rectangle(
                    currentHighlightXpos,
                    currentHighlightYpos,
                    titleFrameWidth,
                    titleFrameHeight
                    ),
                Color.White * (0.7f * AdjustedTransitionAlpha)
                );

            //Draw the character name and gamertags

            ValtaRaMember character = (ValtaRaMember)Global.playercharacter[(int)logicalGamerIndex];
            // The text drawn at the left of the header bar is this player's short gamertag from
            // Global.playergamertagshort, even though the variable is called characterName.
            String characterName = Global.playergamertagshort[(int)logicalGamerIndex];


            spriteBatch.DrawString(ScreenManager.SmallFont, characterName, new Vector2((float)currentHighlightXpos + 35, (float)currentHighlightYpos + 23), Color.White * AdjustedTransitionAlpha);

            //get the player perk and equipment thingies
            bool perkAvailable = Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)character] > 0;
            // lootAvailable is true when the character's caPointsToAssign attribute is above zero.
            // This flag drives the LEVELUP label, not the LOOT label.
            bool lootAvailable = Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)character, (int)CharacterAttribute.caPointsToAssign] > 0;




                // With points to assign, LEVELUP is drawn in yellow with a "!" and only while
                // flashingshow is true, so it blinks 1 s on and 0.5 s off. Otherwise it is drawn
                // steadily in white.
                if (lootAvailable)
                {
                    if (flashingshow)
                    {
                        // Centring uses the width of mainText1 without the "!", so the exclamation
                        // mark extends to the right of the usual centred position.
                        spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText1 + "!",
                        new Vector2(currentHighlightXpos + 213 - ScreenManager.Font.MeasureString(mainText1).X / 2, currentHighlightYpos + 22),
                        Color.Yellow * AdjustedTransitionAlpha);
                    }
                }
                else
                {
                    spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText1,
                        new Vector2(currentHighlightXpos + 213 - ScreenManager.Font.MeasureString(mainText1).X / 2, currentHighlightYpos + 22),
                        Color.White * AdjustedTransitionAlpha);
                }

                // PERKS follows the same blink-or-white rule, driven by perkAvailable.
                if (perkAvailable)
                {
                    if (flashingshow)
                    {
                        spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText2 + "!",
                        new Vector2(currentHighlightXpos + 383 - ScreenManager.Font.MeasureString(mainText2).X / 2, currentHighlightYpos + 22),
                        Color.Yellow * AdjustedTransitionAlpha);


                    }

                }
                else
                {
                    spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText2,
                        new Vector2(currentHighlightXpos + 383 - ScreenManager.Font.MeasureString(mainText2).X / 2, currentHighlightYpos + 22),
                        Color.White * AdjustedTransitionAlpha);


                }

                // LOOT, STATS and SCORES are always drawn steadily in white. The tab centres sit
                // 213, 383, 553, 723 and 893 px from the header's left edge, spaced 170 px apart.
                spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText3,
                        new Vector2(currentHighlightXpos + 553 - ScreenManager.Font.MeasureString(mainText3).X / 2, currentHighlightYpos + 22),
                        Color.White * AdjustedTransitionAlpha);

                spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText4,
                        new Vector2(currentHighlightXpos + 723 - ScreenManager.Font.MeasureString(mainText4).X / 2, currentHighlightYpos + 22),
                        Color.White * AdjustedTransitionAlpha);

                spriteBatch.DrawString(
                        ScreenManager.Font,
                        mainText5,
                        new Vector2(currentHighlightXpos + 893 - ScreenManager.Font.MeasureString(mainText5).X / 2, currentHighlightYpos + 22),
                        Color.White * AdjustedTransitionAlpha);


            int currentMenuBoxXOffset;
            int currentMenuBoxYOffset;
            int currentMenuBoxWidth;
            int currentMenuBoxHeight;
            
            currentMenuBoxXOffset = 0;
            currentMenuBoxYOffset = 0;

            //Menu Screen
                currentMenuBoxXOffset = currentHighlightXpos - 70 + 723;
                currentMenuBoxYOffset = currentHighlightYpos + 12;

                currentMenuBoxWidth = 170;
                // The bottom strip is drawn at y + height, so the outline measures 35 px from the
                // top of the top strip to the bottom of the bottom strip.
                currentMenuBoxHeight = 30;

                /// Choosing Box
                // Top
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(
                           currentMenuBoxXOffset,
                           currentMenuBoxYOffset,
                           currentMenuBoxWidth, 5),
                           new Rectangle(1, 0, 1, 1),
                           Color.Lime * AdjustedTransitionAlpha);


                // Bottom
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(
                           currentMenuBoxXOffset,
                           currentMenuBoxYOffset + currentMenuBoxHeight,
                           currentMenuBoxWidth, 5),
                           new Rectangle(1, 0, 1, 1),
                           Color.Lime * AdjustedTransitionAlpha);
                // Left

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(
                           currentMenuBoxXOffset,
                           currentMenuBoxYOffset,
                           5, currentMenuBoxHeight),
                           new Rectangle(1, 0, 1, 1),
                           Color.Lime * AdjustedTransitionAlpha);

                // Right

                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                       new Rectangle(
                           currentMenuBoxXOffset + currentMenuBoxWidth - 5,
                           currentMenuBoxYOffset,
                           5, currentMenuBoxHeight),
                           new Rectangle(1, 0, 1, 1),
                           Color.Lime * AdjustedTransitionAlpha);

            // Moves below the header: main frame top = 10% of height + 60 + 4. At 720 px high that
            // is 72 + 64 = 136.
            currentHighlightYpos += titleFrameYOffset + equipmentposmod;

            titleFrameWidth = (int)(device.Viewport.Width * 0.8);
            // The main frame's height is 80% of the viewport minus 64, which cancels the header
            // offset so the frame ends at 90% of the height. At 720: 576 - 64 = 512, spanning 136
            // to 648.
            titleFrameHeight = (int)(device.Viewport.Height * 0.8) - 64;

            //Draw The grids

            int gridNoH = (titleFrameHeight - 20) / 25;
            int gridNoW = (titleFrameWidth - 20) / 25;

            // The first line is offset by the leftover pixels plus 10. Example: 492 % 25 = 17, so
            // the offset is 27, and lines run from y 27 to 477 inside the frame.
            int gridOffY = (titleFrameHeight - 20) % 25 + 10;
            // Same for vertical lines. For a 1024 px wide frame: 1004 / 25 = 40 lines, remainder
            // 4, first line at x 14.
            int gridOffX = (titleFrameWidth - 20) % 25 + 10;

            for (int b = 0; b < gridNoH; b++)
            {
                // Each grid line is a 3 px strip of the PixelSheet texel at 40% of the alpha used
                // for the outlines.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(
                    currentHighlightXpos,
                    currentHighlightYpos + gridOffY + b * 25,
                    titleFrameWidth,
                    3),
                    new Rectangle(1, 0, 1, 1),
                    Color.Lime * 0.4f * AdjustedTransitionAlpha);
            }
            for (int b = 0; b < gridNoW; b++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(
                    currentHighlightXpos + gridOffX + b * 25,
                    currentHighlightYpos,
                    3,
                    titleFrameHeight),
                    new Rectangle(1, 0, 1, 1),
                    Color.Lime * 0.4f * AdjustedTransitionAlpha);
            }

            //Draw The actually frame
            spriteBatch.Draw(ScreenManager.mainFrameTexture,
                new Rectangle(
                    currentHighlightXpos,
                    currentHighlightYpos,
                    titleFrameWidth,
                    titleFrameHeight
                    ),
                Color.White * (0.7f * AdjustedTransitionAlpha)
                );



            // Anchor for the bottom button prompts: horizontally 20 px left of centre, vertically
            // 50 px above the 90% line. At 720 px high that is y 598.
            currentHighlightXpos = (int)(device.Viewport.Width * 0.5) - 20;
            currentHighlightYpos = device.Viewport.Height - (int)(device.Viewport.Height * 0.1) - 50;



             
            // Keyboard mode draws three key caps with the labels PREV, NEXT and EXIT, centred as
            // one line. Pad mode draws LT, RT and B images spaced 100 px apart around the anchor.
            if (KeyBoardOnly)
            {
                currentHighlightXpos = (int)(device.Viewport.Width * 0.5);

                // The estimate starts from the displayed widths of the three key caps.
                int SizeOfKeyLine = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                int prevPos = SizeOfKeyLine + 5;
                int nextPos = prevPos + (int)ScreenManager.Font.MeasureString("PREV").X + 15 + 5;
                // The estimate totals key widths + PREV + NEXT + EXIT widths + 45 px of gaps. That
                // equals what the drawing below uses: 5 px after each of the three keys plus 15 px
                // after PREV and after NEXT.
                int exitPos = nextPos + (int)ScreenManager.Font.MeasureString("NEXT").X + 15 + 5 + (int)ScreenManager.Font.MeasureString("EXIT").X;

                SizeOfKeyLine = exitPos ;
                
                // Centres the whole prompt line on the viewport centre by moving left half its
                // estimated width.
                currentHighlightXpos -= SizeOfKeyLine/2;
                

                Vector2 DrawPos = new Vector2(currentHighlightXpos, currentHighlightYpos + 10);
                // Key caps are drawn 10 px above the label baseline. Each key call lifts DrawPos
                // by 10 and restores it afterwards, so the labels stay level.
                DrawPos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, DrawPos, AdjustedTransitionAlpha);
                DrawPos.Y += 10;

                // Steps past the key cap plus a 5 px gap before writing its label.
                DrawPos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "PREV", DrawPos, Color.Yellow * AdjustedTransitionAlpha);

                // A 15 px gap separates each label from the next key cap.
                DrawPos.X += (int)ScreenManager.Font.MeasureString("PREV").X + 15;
                DrawPos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, DrawPos, AdjustedTransitionAlpha);
                DrawPos.Y += 10;

                DrawPos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", DrawPos, Color.Yellow * AdjustedTransitionAlpha);

                DrawPos.X += (int)ScreenManager.Font.MeasureString("NEXT").X + 15;
                DrawPos.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, DrawPos, AdjustedTransitionAlpha);
                DrawPos.Y += 10;
                DrawPos.X += Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", DrawPos, Color.Yellow * AdjustedTransitionAlpha);

            }
            else
            {




                // Draw the LT , RT and B buttons at the bottom
                spriteBatch.Draw(ScreenManager.LTButtonImage,
                    new Vector2(currentHighlightXpos - 100, currentHighlightYpos + 10),
                    new Rectangle(0, 0, 20, 20),
                    Color.White * AdjustedTransitionAlpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000.0f);


                // Each pad image uses origin (0, 20) at scale 2, so its bottom-left corner lands
                // on the given point at y + 10. The label is drawn starting 10 px lower, at y +
                // 20.
                spriteBatch.DrawString(ScreenManager.Font, "PREV", new Vector2(currentHighlightXpos - 100, currentHighlightYpos + 20), Color.Yellow * AdjustedTransitionAlpha);

                spriteBatch.Draw(ScreenManager.RTButtonImage,
                    new Vector2(currentHighlightXpos, currentHighlightYpos + 10),
                    new Rectangle(0, 0, 20, 20),
                    Color.White * AdjustedTransitionAlpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000.0f);

                spriteBatch.DrawString(ScreenManager.Font, "NEXT", new Vector2(currentHighlightXpos, currentHighlightYpos + 20), Color.Yellow * AdjustedTransitionAlpha);

                spriteBatch.Draw(ScreenManager.BButtonImage,
                    new Vector2(currentHighlightXpos + 100, currentHighlightYpos + 10),
                    new Rectangle(0, 0, 20, 20),
                    Color.White * AdjustedTransitionAlpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000.0f);

                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(currentHighlightXpos + 100, currentHighlightYpos + 20), Color.Yellow * AdjustedTransitionAlpha);

            }

            // Draw the menu
            currentHighlightYpos = (int)(device.Viewport.Height * 0.1) + titleFrameYOffset + equipmentposmod + 20 + currHighlightedSlotNum * 45;
            currentHighlightXpos = (int)(device.Viewport.Width * 0.1) + 50;
            // The list column is 40% of the viewport width minus 25, starting 50 px right of the
            // header's left edge.
            currentHighlightWidth = (int)(device.Viewport.Width * 0.4 - 25);
            currentHighlightHeight = 45;

            //Box
            // Top
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos,
                       currentHighlightYpos,
                       currentHighlightWidth, 5),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);
            // Bottom

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos,
                       currentHighlightYpos + currentHighlightHeight,
                       currentHighlightWidth, 5),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);
            // Left

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos,
                       currentHighlightYpos,
                       5,
                       currentHighlightHeight),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);

            // Right

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos + currentHighlightWidth - 5,
                       currentHighlightYpos,
                       5,
                       currentHighlightHeight),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);


            // Draw a scrolling arrow to signal there are more attribtues below us
            if (currFirstDisplayedStatNum < totalStatsDisplayed - 8)
            {
                // The arrow is shown while shown stats remain below the 8-row window. Its y is the
                // list top, plus 315 (seven rows of 45), plus one more row height, plus 15, which
                // puts it just under the eighth row's box. A 13x7 region is drawn at 26x14.
                int cycleOff = (int)(device.Viewport.Height * 0.1) + titleFrameYOffset + equipmentposmod + 20 + 315 + currentHighlightHeight + 15;
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(currentHighlightXpos + currentHighlightWidth / 2, cycleOff, 26, 14), new Rectangle(416, 896, 13, 7), Color.Lime * TransitionAlpha);
            }



            // Draw the menu stats
            int actualSelectedStat = 0;

            currentHighlightXpos = (int)(device.Viewport.Width * 0.1) + 80;
            // Row text starts 30 px right of and 15 px below the top-left of the highlight box for
            // row 0.
            currentHighlightYpos = (int)(device.Viewport.Height * 0.1) + titleFrameYOffset + equipmentposmod + 35;

            // tracker counts shown stats relative to the window. It starts at
            // -currFirstDisplayedStatNum, so that many shown stats are passed over before the
            // first drawn row. Example: first = 2 and stat 3 hidden: stats 0 and 1 are skipped,
            // stat 2 becomes row 0, stat 3 is ignored, and stat 4 becomes row 1.
            int tracker = -0;

            tracker -= currFirstDisplayedStatNum;

            for (int i = 0; i < totalStats; i++)
            {
                
                // Negative values mark hidden stats. They neither draw a row nor advance tracker.
                if (GetStatTotal(i) >= 0)
                {
                    if (tracker >= 0)
                    {

                        // Draws "NAME:value" with no space after the colon, then moves down 45 px
                        // for the next row.
                        spriteBatch.DrawString(ScreenManager.Font,
                            GetStatName(i) + ":" + GetStatTotal(i).ToString(),
                            new Vector2(currentHighlightXpos,
                                        currentHighlightYpos),
                            Color.White * AdjustedTransitionAlpha);



                        currentHighlightYpos += 45;
                        // The row whose position equals the highlighted slot supplies the stat
                        // shown in the detail panel on the right.
                        if (tracker == currHighlightedSlotNum) { actualSelectedStat = i; }
                        tracker++;
                    }
                    else
                    {
                        tracker++;
                    }

                }

                // Stops after 8 rows so the list never draws past the window.
                if (tracker >= 8) { break; }
 
            }


            // Draw the state overview
            currentHighlightYpos = (int)(device.Viewport.Height * 0.1) + titleFrameYOffset + equipmentposmod + 20;

            currentHighlightXpos = (int)(device.Viewport.Width * 0.5) + 50;
            currentHighlightWidth = (int)(device.Viewport.Width * 0.4 - 100);
            currentHighlightHeight = 360;


            //Box
            // Top
            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos,
                       currentHighlightYpos,
                       currentHighlightWidth, 5),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);
            // Bottom

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos,
                       currentHighlightYpos + currentHighlightHeight,
                       currentHighlightWidth, 5),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);
            // Left

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos,
                       currentHighlightYpos,
                       5,
                       currentHighlightHeight),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);

            // Right

            spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                   new Rectangle(
                       currentHighlightXpos + currentHighlightWidth - 5,
                       currentHighlightYpos,
                       5,
                       currentHighlightHeight),
                       new Rectangle(1, 0, 1, 1),
                       Color.Lime * AdjustedTransitionAlpha);



            // The stat name is centred horizontally in the panel, 25 px below its top.
            spriteBatch.DrawString(ScreenManager.Font,
                    GetStatName(actualSelectedStat),
                    new Vector2(currentHighlightXpos + (int)(currentHighlightWidth*0.5) - (int)(ScreenManager.Font.MeasureString(GetStatName(actualSelectedStat)).X*0.5), 
                    currentHighlightYpos + 25),
                    Color.White * AdjustedTransitionAlpha);


            // The description is wrapped to the panel width minus 30 and drawn 15 px in, starting
            // 68 px below the 30% line of the panel. Only the wrap rectangle's width affects the
            // result, since ParseText ignores its position and height.
            spriteBatch.DrawString(ScreenManager.Font,
                ParseText(GetStatDescription(actualSelectedStat), 
                new Rectangle(currentHighlightXpos+15,
                    currentHighlightYpos + (int)(currentHighlightHeight * 0.3) + -48+20,
                    currentHighlightWidth -30,
                    (int)(currentHighlightHeight * 0.7) - 96 - 20
                    ),
                ScreenManager.Font, 1),
                new Vector2(currentHighlightXpos+15,
                    currentHighlightYpos + (int)(currentHighlightHeight * 0.3) + 48 + 20),
                Color.White * AdjustedTransitionAlpha);
            

            // The icon is centred on the panel's 30% line, between the title and the description
            // text.
            DrawStatIcon(actualSelectedStat, spriteBatch, currentHighlightXpos, currentHighlightWidth, currentHighlightYpos, currentHighlightHeight, AdjustedTransitionAlpha);
                    

            // make sure to end the sprite batch after drawing
            spriteBatch.End();

            // The base draw runs after this class has ended its own sprite batch.
            base.Draw(gameTime);

        }

        #endregion
    }
}

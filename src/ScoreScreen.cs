/*
 * Builds and shows a scrollable list of score lines for one player, and lets the player step to
 * the neighbouring menu screens. The constructor detects whether any gamepad is connected and
 * fills ScoreList once, so the list reflects the global records at the moment the screen is
 * created. Each frame, Update calls GetInput, which reads the pad for playerIndex together with
 * the keyboard and turns held inputs into one-shot screen switches or timed scroll steps. It also
 * advances a blink timer. Draw reads the scroll state (currFirstDisplayedScoreNum and
 * currHighlightedSlotNum) to paint eight rows, a highlight box, tab labels and button prompts.
 * Scrolling and drawing share the rule that at most eight rows are visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// Screen that sits in a row of tabbed menu screens; the left trigger or Back key moves to
    /// StatsScreen and the right trigger or Tab key moves to LevelUpScreen, each by removing this
    /// screen and adding the other.
    /// </summary>
    class ScoreScreen : MenuScreen
    {
        /// <summary>
        /// Scales the left stick's X so any stick push beyond the dead zone gives a nonzero
        /// movement.X; only the sign of the result is used later.
        /// </summary>
        private const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up, which reads as positive Y, gives a negative
        /// movement.Y, the same sign the d-pad and Up arrow produce (-1).
        /// </summary>
        private const float MoveStickScaleY = -2.0f;
        /// <summary>
        /// Created lazily in LoadContent the first time it runs; a second LoadContent call keeps
        /// the existing manager.
        /// </summary>
        private ContentManager content;

        /// <summary>
        /// Physical pad index: GetInput polls this pad and the screens it opens are given this
        /// index.
        /// </summary>
        private PlayerIndex playerIndex;
        /// <summary>
        /// Logical index derived from playerIndex in the constructor; Draw uses it to pick the
        /// character, gamertag, perk points and level-up points.
        /// </summary>
        private LogicalGamerIndex logicalGamerIndex;
        /// <summary>
        /// Set once in the constructor when none of the four logical gamers has a connected pad;
        /// Draw then shows keyboard key prompts instead of pad button icons.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Countdown in milliseconds for the blinking "!" labels: starts at 1000 with the text
        /// shown, and Update reloads it with 500 while hidden and with 1000 while shown.
        /// </summary>
        float flashingtimer = 1000;
        /// <summary>
        /// True while blinking labels are visible; toggled by Update whenever flashingtimer reaches
        /// zero.
        /// </summary>
        bool flashingshow = true;

        /// <summary>
        /// The tab labels start with a space; Draw centres each one by measuring this exact string,
        /// so the "!" added when flashing is not included in the width.
        /// </summary>
        string mainText1 = " LEVELUP";
        string mainText2 = " PERKS";
        string mainText3 = " LOOT";
        string mainText4 = " STATS";
        string mainText5 = " SCORES";

        /// <summary>
        /// Row (0 to 7) of the highlight box within the visible window; scrollDown and scrollUp
        /// clamp it to that range, matching the eight rows Draw paints.
        /// </summary>
        int currHighlightedSlotNum = 0;  //  Current slot to draw high on score menu display
        /// <summary>
        /// Index into ScoreList of the selected entry; kept between 0 and totalScoresInList - 1 by
        /// the scroll methods.
        /// </summary>
        int currHighlightedScoreNum = 0; //  Current selected score on the score menu display
        /// <summary>
        /// Index of the entry drawn in the top row; it moves only when the highlight would leave
        /// the 0 to 7 slot range, so currHighlightedScoreNum always equals this value plus
        /// currHighlightedSlotNum.
        /// </summary>
        int currFirstDisplayedScoreNum = 0; //  First score to display in the score menu scroll display
        /// <summary>
        /// Auto-repeat countdown in milliseconds, shared by both scroll directions: set to 500 on
        /// the first step of a press and to 100 after each repeat.
        /// </summary>
        int scrollTimer = 1000;

        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Set on the frame B (or its bound key) is first pressed; from then on Draw multiplies
        /// every colour by TransitionAlpha instead of drawing at full strength.
        /// </summary>
        bool ShowTransition = false;

        /// <summary>
        /// Edge-detection flags: each records whether its input was down on the previous GetInput
        /// call, so a held button fires its action only once.
        /// </summary>
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, unlike the other flags, so A is treated as already held when the screen
        /// opens.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;

        /// <summary>
        /// Write-only setters let other code preset the held state of A, B, X or Y before the first
        /// GetInput call, for example so a press carried over from the previous screen is not seen
        /// as a new one.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        public bool HoldingB
        {
            set { holdingb = value; }
        }
        public bool HoldingX
        {
            set { holdingx = value; }
        }
        public bool HoldingY
        {
            set { holdingy = value; }
        }

        /// <summary>
        /// One display string per row, filled only by PopulateScoreTotal; entry 0 is always the
        /// total score, and level entries follow in a fixed order.
        /// </summary>
        List<string> ScoreList = new List<string>();

        /// <summary>
        /// Cached ScoreList.Count after population; scrollDown uses it as the upper bound for the
        /// selection.
        /// </summary>
        int totalScoresInList = 0;

        /// <summary>
        /// Reused each frame to hold the combined stick and d-pad direction; only the signs of X
        /// and Y matter after GetInput builds it.
        /// </summary>
        Vector2 movement = new Vector2(0, 0);



        // constructor

        /// <summary>
        /// Constructor. Adds menu items and sets up some animation constants.
        /// </summary>
        public ScoreScreen(PlayerIndex PlayerIndex) : base("")
        {

            // Pads are checked through the four logical gamer indexes; a single connected pad
            // among them is enough to keep KeyBoardOnly false.
            GamePadState currpadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState currpadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState currpadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState currpadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (currpadstate1.IsConnected == false && currpadstate2.IsConnected == false &&
                currpadstate3.IsConnected == false && currpadstate4.IsConnected == false)
            {
                KeyBoardOnly = true;
            }

            // Fade-in time for this screen; the fade-out time is set separately in GetInput just
            // before the screen is removed.
            this.TransitionOnTime = TimeSpan.FromSeconds(0.25);
            //  Add title menu item so the palyer's main stats can be shown and the ...

            MenuEntry explosive = new MenuEntry("");
            // A single menu entry with empty text, so the base MenuScreen has one entry to work
            // with while the score rows are painted by this class's Draw.
            MenuEntries.Add(explosive);

            // Moves the base class's title start 250 pixels further down.
            TitleStartY += 250;

            this.playerIndex = PlayerIndex;
            // Logical index is derived from the physical one here; Draw relies on it being set
            // before the first frame.
            this.logicalGamerIndex = LogicalGamer.GetGamerIndex(PlayerIndex);

            // Builds the score rows once; records set while the screen is open do not appear until
            // a new ScoreScreen is created.
            PopulateScoreTotal();

            ydrawoffsetforPC = 50;


        }

        /// <summary>
        /// Loads graphics content for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // A ContentManager rooted at "Content" is created only if one does not exist yet, so
            // repeated calls do not replace it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }


        // update

        /// <summary>
        /// Updates the menu.
        /// </summary>
        ///
        public override void Update(GameTime gameTime,
                                            bool otherScreenHasFocus,
                                            bool coveredByOtherScreen)
        {

            // Base update runs first so that ScreenState and the transition values are current
            // before GetInput checks for ScreenState.Active.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Input is read every update, whether or not another screen has focus; the
            // screen-switch branches below check ScreenState themselves.
            GetInput(gameTime);

            // ElapsedGameTime.Milliseconds is the millisecond part of the frame's TimeSpan; for
            // normal frame times under one second it equals the frame length.
            flashingtimer -= (float)gameTime.ElapsedGameTime.Milliseconds;
            // Blink cycle: visible for 1000 ms, hidden for 500 ms. With 16 ms frames and
            // flashingshow true, the timer goes 1000, 984, ... until it reaches zero or less, then
            // flashingshow turns false and the timer becomes 500.
            if (flashingtimer <= 0.0f)
            {
                if (flashingshow == true)
                {
                    flashingshow = false;
                    flashingtimer = 500.0f;
                } else
                {
                    flashingshow = true;
                    flashingtimer = 1000.0f;
                }
            }

        }


        /// <summary>
        /// Called from Update once per frame. Polls the pad for playerIndex and the keyboard,
        /// updates every held-state flag, switches screens on the first frame a trigger is pressed,
        /// and drives the auto-repeat scrolling.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState currpadstate = GamePad.GetState(playerIndex);
            KeyboardState currkeyboardstate = Keyboard.GetState();

            // The left trigger and the Back key share one flag, so holding both still counts as a
            // single press.
            if (currpadstate.IsButtonDown(Buttons.LeftTrigger) || currkeyboardstate.IsKeyDown(Keys.Back))
            {
                // Acts only on the frame the input goes from up to down; without the flag, holding
                // the trigger would remove and add screens every frame.
                if (holdinglefttrigger == false)
                {
                    // The Active check keeps a second switch from starting while this screen is
                    // still fading in or out.
                    if (this.ScreenState == ScreenState.Active)
                    {
                        // The fade-out time must be set before RemoveScreen, since the removal
                        // uses it to fade this screen off.
                        TransitionOffTime = TimeSpan.FromSeconds(.25);
                        ScreenManager.PlayBlip1();
                        this.ScreenManager.RemoveScreen(this); //  Fade this screen off
                        // The new screen gets the same physical player index, so the same pad
                        // keeps control.
                        this.ScreenManager.AddScreen(new StatsScreen(playerIndex), playerIndex); //  Fade new screen in
                    }
                }
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            // Same press-once pattern as the left trigger, but opens LevelUpScreen with both extra
            // flags passed as false.
            if (currpadstate.IsButtonDown(Buttons.RightTrigger) || currkeyboardstate.IsKeyDown(Keys.Tab))
            {
                if (holdingrighttrigger == false)
                {
                    if (this.ScreenState == ScreenState.Active)
                    {
                        TransitionOffTime = TimeSpan.FromSeconds(.25);
                        ScreenManager.PlayBlip1();
                        this.ScreenManager.RemoveScreen(this); //  Fade this screen off
                        this.ScreenManager.AddScreen(new LevelUpScreen(playerIndex, false, false), playerIndex); //  Fade new screen in
                    }
                }
                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            // Bumper, X, Y and A states are read through Global.KeyBindings, so their keyboard
            // keys depend on the current bindings; the triggers use the fixed Back and Tab keys
            // instead.
            if (currpadstate.IsButtonDown(Buttons.LeftShoulder) || currkeyboardstate.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (currpadstate.IsButtonDown(Buttons.RightShoulder) || currkeyboardstate.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }

            if (currpadstate.IsButtonDown(Buttons.X) || currkeyboardstate.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }
            else
            {
                holdingx = false;
            }
            if (currpadstate.IsButtonDown(Buttons.Y) || currkeyboardstate.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
            {
                holdingy = false;
            }

            // Only the press edge of B sets ShowTransition; the flag is never cleared in this
            // class, so the fade-linked drawing stays on once B has been pressed.
            if (currpadstate.IsButtonDown(Buttons.B) || currkeyboardstate.IsKeyDown(Global.KeyBindings.B))
            {
                if (holdingb == false)
                {
                    ShowTransition = true;
                }
                holdingb = true;

            }
            else
            {
                holdingb = false;
            }

            if (currpadstate.IsButtonDown(Buttons.A) || currkeyboardstate.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }


            // Store the gamepad input direction in our reusable Vector2.
            movement.X = currpadstate.ThumbSticks.Left.X*MoveStickScale;
            movement.Y = currpadstate.ThumbSticks.Left.Y * MoveStickScaleY;

            // D-pad or arrow keys override the stick on an axis when pressed; left is checked
            // first, so pressing left and right together gives -1.
            if (currpadstate.IsButtonDown(Buttons.DPadLeft) || currkeyboardstate.IsKeyDown(Keys.Left))
            {
                movement.X = -1;
            }
            else if (currpadstate.IsButtonDown(Buttons.DPadRight) || currkeyboardstate.IsKeyDown(Keys.Right))
            {
                movement.X = 1;
            }

            // Up is checked before down, so pressing both gives -1 (up) on this frame.
            if (currpadstate.IsButtonDown(Buttons.DPadUp) || currkeyboardstate.IsKeyDown(Keys.Up))
            {
                movement.Y = -1;
            }
            else if (currpadstate.IsButtonDown(Buttons.DPadDown) || currkeyboardstate.IsKeyDown(Keys.Down))
            {
                movement.Y = 1;
            }

            // Only the sign of movement.X matters: any positive value marks right held and any
            // negative value marks left held.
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
            // Positive Y means the player is pushing down, which calls scrollDown even though the
            // flag is named holdingup. The first frame steps once and loads 500 ms; later frames
            // count down and step again every 100 ms. Example with 16 ms frames: step at 0 ms,
            // next at about 512 ms, then about every 112 ms.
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
                    scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                    if (scrollTimer <= 0)
                    {
                        scrollDown();
                        scrollTimer = 100;
                    }
                }
            }
            else
            {
                holdingup = false;
            }
            // Upward movement scrolls up. The countdown also runs on the first frame of the press,
            // right after the timer is reloaded with 500, so the first repeat comes one frame
            // sooner than in the downward branch.
            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    scrollUp();
                    holdingdown = true;
                    scrollTimer = 500;
                }
                scrollTimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (scrollTimer <= 0)
                {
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
        /// Moves the selection one entry down unless it is already on the last entry. The highlight
        /// slot follows until it would pass slot 7; then it stays at 7 and the window scrolls
        /// instead. Example with 10 entries: selection 7 in slot 7 with first row 0 becomes
        /// selection 8 in slot 7 with first row 1, so rows 1 to 8 are shown.
        /// </summary>
        void scrollDown()
        {
            // With an empty list totalScoresInList - 1 is -1, so no step happens; in practice the
            // list always holds at least the total score line.
            if (currHighlightedScoreNum < totalScoresInList - 1)
            {
                ScreenManager.PlayBlip1();
                currHighlightedScoreNum++;
                currHighlightedSlotNum++  ;
                if (currHighlightedSlotNum > 7)
                {
                    currHighlightedSlotNum = 7;
                    currFirstDisplayedScoreNum++;
                }
            }
        }
        /// <summary>
        /// Mirror of scrollDown: stops at entry 0, and when the slot would drop below 0 it stays at
        /// 0 and the window moves up one row instead.
        /// </summary>
        void scrollUp()
        {
            if (currHighlightedScoreNum > 0)
            {
                ScreenManager.PlayBlip1();
                currHighlightedScoreNum--;
                currHighlightedSlotNum--;
                if (currHighlightedSlotNum < 0)
                {
                    currHighlightedSlotNum = 0;
                    currFirstDisplayedScoreNum--;
                }
            }
        }

        /// <summary>
        /// Formats the single-player best time stored for a fight index as
        /// minutes:seconds.hundredths, or returns "" when the stored time is zero or less. Times
        /// are always read from the record at PlayerIndex.One, not from this screen's player.
        /// </summary>
        string GetSPLevelTime(int fightindex)
        {
            int minutes = 0;
            int seconds = 0;
            int milliseconds = 0;
            string timestr = "";

            if (Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesSP[fightindex] > 0)
            {
                // The stored time is in milliseconds. Example: 125430 gives minutes 2, seconds
                // (125430 - 120000) / 1000 = 5, and the last field (125430 - 120000 - 5000) / 10 =
                // 43, producing "2:05.43". Despite its name, the third value holds hundredths of a
                // second, from 0 to 99.
                minutes = (int)(Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesSP[fightindex] / 60000f);
                seconds = (int)((Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesSP[fightindex] - (minutes * 60000f)) / 1000f);
                milliseconds = (int)((Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesSP[fightindex] - (minutes * 60000f) - (seconds * 1000f)) / 10f);

                // This assignment is replaced by the next line, so the returned text starts with
                // the minutes and never carries this prefix.
                timestr = "TIME:";

                timestr = (minutes).ToString() + ":";
                // Seconds and hundredths are padded to two digits; minutes are not, so 63005 ms
                // becomes "1:03.00" and 600000 ms becomes "10:00.00".
                if (seconds < 10)
                {
                    timestr = timestr + "0" + seconds.ToString() + ".";
                }
                else
                {
                    timestr = timestr + seconds.ToString() + ".";
                }

                if (milliseconds < 10)
                {
                    timestr = timestr + "0" + milliseconds.ToString(); ;
                }
                else
                {
                    timestr += milliseconds.ToString();
                }
            }
            return timestr;
        }
        /// <summary>
        /// Same formatting as GetSPLevelTime, but reads the multiplayer best-time array at the same
        /// fight index, again from the PlayerIndex.One record.
        /// </summary>
        string GetMPLevelTime(int fightindex)
        {
            int minutes = 0;
            int seconds = 0;
            int milliseconds = 0;
            string timestr = "";

            if (Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesMP[fightindex] > 0)
            {
                minutes = (int)(Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesMP[fightindex] / 60000f);
                seconds = (int)((Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesMP[fightindex] - (minutes * 60000f)) / 1000f);
                milliseconds = (int)((Global.playerglobals[(int)PlayerIndex.One].LevelBestTimesMP[fightindex] - (minutes * 60000f) - (seconds * 1000f)) / 10f);

                timestr = "TIME:";

                timestr = (minutes).ToString() + ":";

                if (seconds < 10)
                {
                    timestr = timestr + "0" + seconds.ToString() + ".";
                }
                else
                {
                    timestr = timestr + seconds.ToString() + ".";
                }

                if (milliseconds < 10)
                {
                    timestr = timestr + "0" + milliseconds.ToString();
                }
                else
                {
                    timestr += milliseconds.ToString();
                }
            }
            return timestr;
        }

        /// <summary>
        /// Fills ScoreList in display order: the total score first, then an SP line and an MP line
        /// for each listed level. A line is added only when its best time is greater than zero, so
        /// levels never completed are left out, and the row count can range from 1 up to one plus
        /// two per level.
        /// </summary>
        void PopulateScoreTotal()
        {
            int fightindex = 0;
            string scorestr = "";
            string checkbesttimestr = "";

            // Total score is always the first entry, whether or not any best times exist.
            int totalscore = Global.ComputeTotalScore();

            scorestr = "TOTAL SCORE: " + totalscore.ToString();
            ScoreList.Add(scorestr);


            scorestr = "(SP) MEDITATION INTRO BEST TIME: ";
            // Each fight index selects a slot in the best-time arrays; it is set once per level
            // and shared by that level's SP and MP lines.
            fightindex = 43;
            checkbesttimestr = GetSPLevelTime(fightindex);
            // An empty string from the formatter means no recorded time, so the label is dropped
            // rather than shown with an empty value.
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) MEDITATION INTRO BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) WHARF BEST TIME: ";
            fightindex = 4;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) WHARF BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) PLAYMORE PARK BEST TIME: ";
            fightindex = 11;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) PLAYMORE PARK BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) KING STREET BEST TIME: ";
            fightindex = 23;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) KING STREET BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) CRIMSON SHIV BEST TIME: ";
            fightindex = 57;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) CRIMSON SHIV BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) POPCORN TRUCK BEST TIME: ";
            fightindex = 146;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) POPCORN TRUCK BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) NUDE BEACH BEST TIME: ";
            fightindex = 41;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) NUDE BEACH BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) CLIFFS BEST TIME: ";
            fightindex = 9;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) CLIFFS BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) NINJA GOLF COURSE BEST TIME: ";
            fightindex = 117;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) NINJA GOLF COURSE BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) YACHT BEST TIME: ";
            fightindex = 48;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) YACHT BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) RED LINE SUBWAY BEST TIME: ";
            fightindex = 52;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) RED LINE SUBWAY BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) ANARCHY WAY BEST TIME: ";
            fightindex = 16;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) ANARCHY WAY BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) ANARCHY MALL BEST TIME: ";
            fightindex = 58;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) ANARCHY MALL BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) PACIFIC AVENUE BEST TIME: ";
            fightindex = 2;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) PACIFIC AVENUE BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) PURPLE LINE SUBWAY BEST TIME: ";
            fightindex = 55;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) PURPLE LINE SUBWAY BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) ORCHARDS BEST TIME: ";
            fightindex = 17;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) ORCHARDS BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) CULT CATACOMBS BEST TIME: ";
            fightindex = 22;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) CULT CATACOMBS BEST TIME: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                // From this block on, the labels are written in mixed case and converted with
                // ToUpper after the time is appended. This makes them match the all-caps labels
                // above; the digits, colon and dot in the time are not changed by it.
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Sixth Street Blockade Best Time: ";
            fightindex = 20;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Sixth Street Blockade Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Battle Royal Best Time: ";
            fightindex = 37;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Battle Royal Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Green Line Subway Best Time: ";
            fightindex = 54;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Green Line Subway Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Dry Viaduct Best Time: ";
            fightindex = 19;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Dry Viaduct Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Hospital Best Time: ";
            fightindex = 12;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Hospital Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Yellow Line Subway Best Time: ";
            fightindex = 53;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Yellow Line Subway Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Dracogen Truck Best Time: ";
            fightindex = 160;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Dracogen Truck Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Bill's Storage Best Time: ";
            fightindex = 18;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Bill's Storage Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Slaughter House Best Time: ";
            fightindex = 44;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Slaughter House Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Warehouse Best Time: ";
            fightindex = 36;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Warehouse Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Dracogen Lab Best Time: ";
            fightindex = 32;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Dracogen Lab Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Chemical Plant Best Time: ";
            fightindex = 31;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Chemical Plant Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Blue Line Subway Best Time: ";
            fightindex = 49;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Blue Line Subway Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Downtown Best Time: ";
            fightindex = 77;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Downtown Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            // When Global.GERMANVERSION is set, a different label replaces this one; the fight
            // index and time lookup stay the same.
            scorestr = "(SP) Hitler's Birthday Party Best Time: ";
            if (Global.GERMANVERSION)
            {
                scorestr = "(SP) Racist Birthday Party Best Time: ";
            }
            fightindex = 42;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            // The MP label gets its own replacement under the same flag, decided separately from
            // the SP label above.
            scorestr = "(MP) Hitler's Birthday Party Best Time: ";
            if (Global.GERMANVERSION)
            {
                scorestr = "(MP) Racist Birthday Best Time: ";
            }
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Soda Truck Best Time: ";
            fightindex = 159;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Soda Truck Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Peace Parade Best Time: ";
            fightindex = 7;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Peace Parade Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Stripper Town Best Time: ";
            fightindex = 24;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Stripper Town Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Colt Tower Best Time: ";
            fightindex = 95;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Colt Tower Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Construction Site Best Time: ";
            fightindex = 56;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Construction Site Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Burger Truck Best Time: ";
            fightindex = 161;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Burger Truck Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) State Prison Best Time: ";
            fightindex = 30;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) State Prison Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Ray's Gas Best Time: ";
            fightindex = 33;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Ray's Gas Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Helicopters Best Time: ";
            fightindex = 38;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Helicopters Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Helicopter Interior Best Time: ";
            fightindex = 50;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Helicopter Interior Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Airfield Best Time: ";
            fightindex = 29;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Airfield Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Airport Passage Best Time: ";
            fightindex = 156;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Airport Passage Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(SP) Control Room Best Time: ";
            fightindex = 149;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Control Room Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }


            // The last level block; its lines, if present, are the final rows of the list.
            scorestr = "(SP) Final Battle Best Time: ";
            fightindex = 82;
            checkbesttimestr = GetSPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            scorestr = "(MP) Final Battle Best Time: ";
            checkbesttimestr = GetMPLevelTime(fightindex);
            if (checkbesttimestr != "")
            {
                scorestr = scorestr + checkbesttimestr;
                scorestr = scorestr.ToUpper();
                ScoreList.Add(scorestr);
            }

            // Cached count used by scrollDown; it must be set after every Add, or the last rows
            // could not be selected.
            totalScoresInList = ScoreList.Count;
            
        }

        /// <summary>
        /// Paints the whole screen in one SpriteBatch pass: a full-screen backing, a tab bar with
        /// the SCORES tab boxed, a grid-lined main frame, button prompts, the highlight box for the
        /// current slot, an arrow when more rows lie below, and up to eight score rows starting at
        /// currFirstDisplayedScoreNum.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Darken down any other screens that were drawn beneath the pop up.
            float modalalpha = 1.0f;

            // Colours stay at full strength until B has been pressed; after that every draw tinted
            // by modalalpha fades with the screen's transition.
            if (ShowTransition == true)
            {
                modalalpha = TransitionAlpha;
            }

            int screentitleframex = 50;
            int screentitleframey = 50;
            Vector2 titleposition = new Vector2(screentitleframex, screentitleframey);
            float extratransitionx = (float)Math.Pow((TransitionPosition), 2);
            titleposition.X = titleposition.X - (extratransitionx * 200);

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spritebatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix ScreenTranslation =
                Matrix.CreateScale(
                    new Vector3(1, 1, 0)) *
                Matrix.CreateTranslation(0,0,
                                         0);

            // Immediate sort mode draws each call in order, so later draws (frames, text) land on
            // top of earlier ones (the backing and grid).
            spritebatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, ScreenTranslation);

            int screentitlesafety = Global.ForcedTitleSafeAreaY * 2;

            if (screentitlesafety == 0) { screentitlesafety = 144; }


            int framex;
            int framey;
            int framew;
            int frameh;

            int framebordery = 4;


            // Stretches one texel of PixelSheet over the whole viewport to hide anything drawn
            // beneath this screen.
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * modalalpha);

            // Tab bar frame: inset 10% from the left and top, 80% of the viewport wide, 60 pixels
            // tall. On a 1280x720 viewport it covers x 128 to 1152 and y 72 to 132.
            framex = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f);
            framey = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f);
            framew = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.8f);
            frameh = 60;

            spritebatch.Draw(this.ScreenManager.titleFrameTexture, new Rectangle(framex, framey, framew, frameh), Color.White * (0.7f * modalalpha));

            // The character and gamertag come from the logical index, while the best times listed
            // in ScoreList come from the first player's record.
            ValtaRaMember mychar = (ValtaRaMember)Global.playercharacter[(int)logicalGamerIndex];
            string gamertagname = Global.playergamertagshort[(int)logicalGamerIndex];

            spritebatch.DrawString(ScreenManager.SmallFont, gamertagname, new Vector2(framex + 35, framey + 23), Color.White * modalalpha);

            bool haveperks = false;
            // Perk points are looked up per character, so the PERKS tab flashes only when the
            // current character has unspent points.
            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)mychar] > 0)
            {
                haveperks = true;
            }

            bool havelevelups = false;
            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)mychar, (int)CharacterAttribute.caPointsToAssign] > 0)
            {
                havelevelups = true;
            }

            // With pending level-up points, the LEVELUP label is drawn in yellow with "!" and only
            // while flashingshow is true, so it blinks; otherwise it is drawn steadily in white.
            if (havelevelups == true)
            {
                if (flashingshow)
                {
                    // Tab centres are 170 pixels apart (213, 383, 553, 723, 893 from framex). Each
                    // label is shifted left by half its measured width, which is taken without the
                    // added "!".
                    spritebatch.DrawString(ScreenManager.Font, mainText1 + "!", new Vector2((float)(framex + 213) - (ScreenManager.Font.MeasureString(mainText1).X / 2.0f), (float)(framey + 22)), Color.Yellow* modalalpha);
                }
            }
            else
            {
                spritebatch.DrawString(ScreenManager.Font, mainText1, new Vector2((float)(framex + 213) - (ScreenManager.Font.MeasureString(mainText1).X / 2.0f), (float)(framey + 22)), Color.White * modalalpha);
            }
            if (haveperks == true)
            {
                if (flashingshow)
                {
                    spritebatch.DrawString(ScreenManager.Font, mainText2 + "!", new Vector2((float)(framex + 383) - (ScreenManager.Font.MeasureString(mainText2).X / 2.0f), (float)(framey + 22)), Color.Yellow * modalalpha);
                }
            }
            else
            {
                spritebatch.DrawString(ScreenManager.Font, mainText2, new Vector2((float)(framex + 383) - (ScreenManager.Font.MeasureString(mainText2).X / 2.0f), (float)(framey + 22)), Color.White * modalalpha);
            }
            spritebatch.DrawString(ScreenManager.Font, mainText3, new Vector2((float)(framex + 553) - (ScreenManager.Font.MeasureString(mainText3).X / 2.0f), (float)(framey + 22)), Color.White * modalalpha);
            spritebatch.DrawString(ScreenManager.Font, mainText4, new Vector2((float)(framex + 723) - (ScreenManager.Font.MeasureString(mainText4).X / 2.0f), (float)(framey + 22)), Color.White * modalalpha);
            spritebatch.DrawString(ScreenManager.Font, mainText5, new Vector2((float)(framex + 893) - (ScreenManager.Font.MeasureString(mainText5).X / 2.0f), (float)(framey + 22)), Color.White * modalalpha);


            // Lime box around the fifth (SCORES) tab, marking this screen as current: it starts 70
            // pixels left of that tab's centre and is 170 wide, the same as the tab spacing.
            int boxy = framey + 12;
            int boxx = framex + 893 - 70;
            int boxw = 170;
            int boxh = 30;
            //  Horizontal Lines
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx, boxy, boxw, 5), new Rectangle(1, 0, 1, 1), Color.Lime * modalalpha);
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx, boxy + boxh, boxw, 5), new Rectangle(1, 0, 1, 1), Color.Lime * modalalpha);
            //  Vertical Lines
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx, boxy, 5, boxh), new Rectangle(1, 0, 1, 1), Color.Lime * modalalpha);
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx + boxw - 5, boxy, 5, boxh), new Rectangle(1, 0, 1, 1), Color.Lime * modalalpha);



            //  DRAW MAIN MENU FRAME 
            framey = framey + frameh + framebordery;

            int mainframew = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.8f);
            // Main frame height is 80% of the viewport minus 64 pixels. On a 720-pixel-high
            // viewport that is 576 - 64 = 512.
            int mainframeh = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.8f) - 64 ;



            //  Draw frame grid
            int hnum = (mainframeh - 20) / 25;
            int wnum = (mainframew - 20) / 25;
            int hoffset = ((mainframeh - 20) % 25) + 10;
            int woffset = ((mainframew - 20) % 25) + 10;
            for (int ih = 0; ih < hnum; ih++)
            {
                spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(framex, framey + hoffset + (ih * 25), mainframew, 3), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * modalalpha);
            }
            for (int iw = 0; iw < wnum; iw++)
            {
                spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(framex + woffset + (iw * 25), framey, 3, mainframeh), new Rectangle(1, 0, 1, 1), Color.Lime * 0.4f * modalalpha);
            }

            // The frame texture is drawn after the grid so it lies over the grid lines.
            spritebatch.Draw(this.ScreenManager.mainFrameTexture, new Rectangle(framex, framey, mainframew, mainframeh), Color.White * (0.7f * modalalpha));

            // The prompt row sits 50 pixels above the bottom 10% margin; for pads the three icons
            // are placed 100 pixels apart around a point 20 pixels left of centre.
            framex = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f) - 20;
            framey = ScreenManager.GraphicsDevice.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) - 50;

            if (KeyBoardOnly == true)
            {
                framex = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.5f);
                // The row's total width is summed first: three key widths, the three words, and
                // the gaps. Subtracting half of it from the centre x puts the row in the middle of
                // the screen.
                int Length = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                int nextx = Length + 5;
                nextx += (int)ScreenManager.Font.MeasureString("PREV").X + 15 + 5;
                nextx += (int)ScreenManager.Font.MeasureString("NEXT").X + 15 + 5;
                nextx += (int)ScreenManager.Font.MeasureString("EXIT").X;
                framex -= nextx / 2;

                Vector2 ButtonPosition = new Vector2(framex, framey + 10);
                // Keys are drawn 10 pixels higher than the words. Y is lowered before each key and
                // restored afterwards, so every word stays on the same baseline.
                ButtonPosition.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spritebatch, ButtonPosition, modalalpha);
                ButtonPosition.Y += 10;
                ButtonPosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + 5);
                spritebatch.DrawString(ScreenManager.Font, "PREV", ButtonPosition, Color.Yellow * modalalpha);

                ButtonPosition.X += (int)ScreenManager.Font.MeasureString("PREV").X + 15;
                ButtonPosition.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spritebatch, ButtonPosition, modalalpha);
                ButtonPosition.Y += 10;
                ButtonPosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + 5);
                spritebatch.DrawString(ScreenManager.Font, "NEXT", ButtonPosition, Color.Yellow * modalalpha);

                ButtonPosition.X += (int)ScreenManager.Font.MeasureString("NEXT").X + 15;
                ButtonPosition.Y -= 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spritebatch, ButtonPosition, modalalpha);
                ButtonPosition.Y += 10;
                ButtonPosition.X += (Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5);
                spritebatch.DrawString(ScreenManager.Font, "EXIT", ButtonPosition, Color.Yellow * modalalpha);
                            
            }
            else
            {
                // Each icon is a 20x20 source drawn at scale 2 with its origin at the bottom-left
                // corner, so it rises 40 pixels above framey + 10; the label sits at framey + 20.
                spritebatch.Draw(this.ScreenManager.LTButtonImage, new Vector2(framex - 100, framey + 10), new Rectangle(0, 0, 20, 20), Color.White * modalalpha, 0.0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000.0f);
                spritebatch.DrawString(ScreenManager.Font, "PREV", new Vector2(framex - 100, framey + 20), Color.Yellow * modalalpha);
                spritebatch.Draw(this.ScreenManager.RTButtonImage, new Vector2(framex, framey + 10), new Rectangle(0, 0, 20, 20), Color.White * modalalpha, 0.0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000.0f);
                spritebatch.DrawString(ScreenManager.Font, "NEXT", new Vector2(framex, framey + 20), Color.Yellow * modalalpha);
                spritebatch.Draw(this.ScreenManager.BButtonImage, new Vector2(framex + 100, framey + 10), new Rectangle(0, 0, 20, 20), Color.White * modalalpha, 0.0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000.0f);
                spritebatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(framex + 100, framey + 20), Color.Yellow * modalalpha);
            }

            // Highlight box top is the same base as the rows (10% of the height, plus 60 and 4,
            // plus 20), moved down 45 pixels per slot. On a 720-pixel viewport slot 0 starts at y
            // 156 and slot 7 at y 471.
            boxy = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) + frameh + framebordery + 20;
            boxy = boxy + (currHighlightedSlotNum * 45);

            boxx = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f) + 50;
            boxw = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.75f -25);
            // Box height equals the 45-pixel row pitch, so the box steps exactly one row per slot
            // change.
            boxh = 45;
            //  Horizontal Lines
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx, boxy, boxw, 5), new Rectangle(1, 0, 1, 1), Color.Lime* modalalpha);
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx, boxy + boxh, boxw, 5), new Rectangle(1, 0, 1, 1), Color.Lime* modalalpha);
            //  Vertical Lines
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx, boxy, 5, boxh), new Rectangle(1, 0, 1, 1), Color.Lime* modalalpha);
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxx + boxw - 5, boxy, 5, boxh), new Rectangle(1, 0, 1, 1), Color.Lime* modalalpha);

            // A down arrow is shown while more than eight rows remain from the first displayed
            // one. Example: with 10 entries it shows for first rows 0 and 1 and disappears at 2,
            // the last possible window.
            if (currFirstDisplayedScoreNum < (ScoreList.Count - 8))
            {
                int scrolldowny = 0;

                // 315 is seven rows of 45, so this places the arrow 15 pixels below the bottom
                // edge of the slot-7 box. The arrow's colour uses TransitionAlpha directly, not
                // modalalpha.
                scrolldowny = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) + frameh + framebordery + 20 + 315 + boxh + 15;
                spritebatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(boxx + (boxw / 2), scrolldowny, 26, 14), new Rectangle(416, 896, 13, 7), Color.Lime * TransitionAlpha);
            }

            framex = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.1f);
            // Text rows start 15 pixels below the top of the slot-0 box (35 here versus 20 for the
            // box), so each string sits inside its highlight area.
            framey = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1f) + frameh + framebordery + 35;

            framex = framex + 80;

            int outputnum = 0;
            // At most eight rows are drawn; indexes beyond the list end are skipped, and the y
            // position advances only for rows that are drawn.
            for (int i = 0; i < 8; i++)
            {
                outputnum = currFirstDisplayedScoreNum + i;
                if (outputnum < ScoreList.Count)
                {
                    spritebatch.DrawString(ScreenManager.Font, ScoreList[outputnum], new Vector2(framex, framey), Color.White * modalalpha);
                    framey += 45;
                }

            }

            // The batch is ended before base.Draw, since the base class draws its menu entries
            // separately.
            spritebatch.End();

            base.Draw(gameTime);
        }
    }
}

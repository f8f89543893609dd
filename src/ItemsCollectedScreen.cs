/*
 * Shows one player's collected loot as a scrolling five-row list, with a description panel for the
 * highlighted item, drawn inside a tabbed frame whose neighbouring tabs are opened with the
 * triggers or the Back and Tab keys. The constructor counts the qualifying item kinds once; Update
 * runs the base screen logic, then GetInput, then the flashing timer; GetInput moves the highlight
 * through scrollDown and scrollUp; Draw walks the same item grid again and uses the scroll fields
 * to decide which items to draw and which one to describe. The constructor and Draw must skip the
 * same loot types, or the scroll limits and the drawn list disagree.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// Inventory screen for one player, built on MenuScreen; the player is fixed at construction
    /// and used for input polling and for indexing the global player arrays.
    /// </summary>
    class ItemsCollectedScreen : MenuScreen
    {
        #region Fields

        // Converts a movement of the stick to movement on the screen. The thumbstick returns a value of 1
        // for maximum up motion.
        const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative so that pushing the stick up gives a negative movement.Y, matching screen
        /// coordinates where Y grows downward.
        /// </summary>
        const float MoveStickScaleY = -2.0f;

        ContentManager content;

        PlayerIndex playerIndex;
        /// <summary>
        /// Index into Global.playerglobals, Global.playercharacter and Global.playergamertagshort;
        /// derived from playerIndex in the constructor.
        /// </summary>
        LogicalGamerIndex logicalGamerIndex;

        /// <summary>
        /// Visible row of the highlight, kept in 0..4; together with the next two fields it keeps
        /// currHighlightedItemNum equal to currFirstDisplayedItemNum plus this slot.
        /// </summary>
        int currHighlightedSlotNum = 0;
        /// <summary>
        /// Position of the highlighted item among the counted items, kept in 0..totalItems-1 by
        /// scrollDown and scrollUp.
        /// </summary>
        int currHighlightedItemNum = 0;
        /// <summary>
        /// Count of qualifying items scrolled off above the list; Draw skips this many before it
        /// starts drawing rows.
        /// </summary>
        int currFirstDisplayedItemNum = 0;
        /// <summary>
        /// Number of distinct item kinds the player holds, not counting the skipped loot types; set
        /// once in the constructor.
        /// </summary>
        int totalItems = 0;
        /// <summary>
        /// Milliseconds until the next auto-repeat scroll while up or down is held; up and down
        /// share this one countdown.
        /// </summary>
        int scrollTimer = 1000;
        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Set by a fresh B press; from then on Draw multiplies every colour by TransitionAlpha
        /// instead of drawing fully opaque.
        /// </summary>
        bool ShowTransition = false;
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;

        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;

        /// <summary>
        /// Starts true, so an A press still held when this screen opens counts as already held.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;

        /// <summary>
        /// Chosen once in the constructor; switches the bottom prompts between keyboard key images
        /// and gamepad button images.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Milliseconds left in the current flashing phase; Update alternates 1000 ms visible and
        /// 500 ms hidden.
        /// </summary>
        float flashingtimer = 1000;
        bool flashingshow = true;

        /// <summary>
        /// Tab labels for the header bar; each has a leading space, and the flagged tabs append "!"
        /// when drawn, while centring uses the width without the "!".
        /// </summary>
        string mainText1 = " LEVELUP";
        string mainText2 = " PERKS";
        string mainText3 = " LOOT";
        string mainText4 = " STATS";
        string mainText5 = " SCORES";

        Vector2 movement = new Vector2(0, 0);

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public ItemsCollectedScreen(PlayerIndex playerindex)
            : base("")
        {
            // Polls all four logical gamers' pads; only when none is connected does the screen
            // switch to keyboard prompts.
            GamePadState gamepadstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (gamepadstate1.IsConnected == false && gamepadstate2.IsConnected == false && gamepadstate3.IsConnected == false && gamepadstate4.IsConnected == false)
            {
                KeyBoardOnly = true;
            }

            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // The base MenuScreen gets one entry with empty text.
            MenuEntry Dummy = new MenuEntry(string.Empty);

            MenuEntries.Add(Dummy);

            TitleStartY += 250;

            playerIndex = playerindex;

            // Later lookups use the logical index, not the physical PlayerIndex, to select this
            // player's globals.
            logicalGamerIndex = LogicalGamer.GetGamerIndex(playerIndex);

            int test = 0;
            int iy = 0;
            int ix = 0;
            // The items form a 12 by 10 grid of 120 slots, where slot index = ix + iy * 10; for
            // example ix 3, iy 2 is slot 23. A slot counts when its quantity is above zero.
            for (iy = 0; iy < 12; iy++)
            {
                for (ix = 0; ix < 10; ix++)
                {
                    if (Global.playerglobals[(int)logicalGamerIndex].Items[ix + (iy * 10)] > 0)
                    {
                        test = ix + (iy * 10);

                        // These four loot types are never counted; Draw carries the same test so
                        // its list matches totalItems.
                        if (test == (int)Global.LootTypes.Key || test == (int)Global.LootTypes.KeyBoss || test == (int)Global.LootTypes.TeddyBear || test == (int)Global.LootTypes.IkanaParadoxGrenade02)
                        {
                            //skip these.
                        }
                        else
                        {
                            totalItems += 1;
                        }
                    }
                }
            }

            ydrawoffsetforPC = 50;
        }


        /// <summary>
        /// The four write-only properties let the code that creates this screen preset the hold
        /// flags. For B this matters: GetInput treats a B press as new only when holdingb is false,
        /// so presetting it true makes a B press that is still held not count.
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
        /// Creates the content manager for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // Creates the content manager only on the first call, so calling LoadContent again
            // keeps the existing one.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        #endregion

        #region Update and Draw

        /// <summary>
        /// Updates the screen, reads input and times the flashing alerts.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Base update first so ScreenState and the transition values are current before
            // GetInput checks ScreenState.Active.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            GetInput(gameTime);

            // Example: flashingtimer 1000 counts down each frame; on reaching zero or below,
            // flashingshow becomes false for 500 ms, then true again for 1000 ms.
            flashingtimer -= gameTime.ElapsedGameTime.Milliseconds;
            if (flashingtimer <= 0)
            {
                if (flashingshow == true)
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
        /// Reads the player's pad and the keyboard once per update. Trigger or key presses switch
        /// screens only on the first frame they are held. The other buttons just record their hold
        /// state. The stick or arrows then scroll the list with a delay before auto-repeat.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState gamepad = GamePad.GetState(playerIndex);
            KeyboardState keyboard = Keyboard.GetState();

            //GO LEFT A SCREEN:
            if (gamepad.IsButtonDown(Buttons.LeftTrigger) || keyboard.IsKeyDown(Keys.Back))
            {
                // Acts only on the press edge and only while this screen is Active, so a held
                // trigger switches one screen, not one per frame. The flag is still updated when
                // the state blocks the switch.
                if (holdinglefttrigger == false && ScreenState == ScreenState.Active)
                {
                    TransitionOffTime = TimeSpan.FromSeconds(0.25);
                    ScreenManager.PlayBlip1();
                    // The current screen is removed and the Perks screen is added for the same
                    // player; the Stats screen is reached the same way through the right trigger
                    // or Tab.
                    ScreenManager.RemoveScreen(this);
                    ScreenManager.AddScreen(new PerksScreen(playerIndex), playerIndex);
                }

                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            //GO RIGHT A SCREEN:
            if (gamepad.IsButtonDown(Buttons.RightTrigger) || keyboard.IsKeyDown(Keys.Tab))
            {
                if (holdingrighttrigger == false && ScreenState == ScreenState.Active)
                {
                    TransitionOffTime = TimeSpan.FromSeconds(0.25);
                    ScreenManager.PlayBlip1();
                    ScreenManager.RemoveScreen(this);
                    ScreenManager.AddScreen(new StatsScreen(playerIndex), playerIndex);
                }

                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            if (gamepad.IsButtonDown(Buttons.LeftShoulder) || keyboard.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (gamepad.IsButtonDown(Buttons.RightShoulder) || keyboard.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }

            if (gamepad.IsButtonDown(Buttons.X) || keyboard.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }
            else
            {
                holdingx = false;
            }

            if (gamepad.IsButtonDown(Buttons.Y) || keyboard.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
            {
                holdingy = false;
            }

            if (gamepad.IsButtonDown(Buttons.B) || keyboard.IsKeyDown(Global.KeyBindings.B))
            {
                // Only the transition from released to pressed sets ShowTransition; holding B
                // keeps it as it is.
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

            if (gamepad.IsButtonDown(Buttons.A) || keyboard.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }

            // Stick gives a continuous value, for example full up gives Y 1 * -2 = -2; the D-pad
            // or arrow keys below replace the stick value with exactly -1 or 1.
            movement.X = gamepad.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamepad.ThumbSticks.Left.Y * MoveStickScaleY;

            if (gamepad.IsButtonDown(Buttons.DPadLeft) || keyboard.IsKeyDown(Keys.Left))
            {
                movement.X = -1.0f;
            }
            else if (gamepad.IsButtonDown(Buttons.DPadRight) || keyboard.IsKeyDown(Keys.Right))
            {
                movement.X = 1.0f;
            }

            if (gamepad.IsButtonDown(Buttons.DPadUp) || keyboard.IsKeyDown(Keys.Up))
            {
                movement.Y = -1.0f;
            }
            else if (gamepad.IsButtonDown(Buttons.DPadDown) || keyboard.IsKeyDown(Keys.Down))
            {
                movement.Y = 1.0f;
            }

            // Only the sign of movement is used from here on, so any stick deflection the pad
            // reports counts the same as a full push.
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

            // Positive Y means down on screen, so this branch calls scrollDown even though the
            // flag it uses is named holdingup. The first frame scrolls at once and arms 500 ms.
            // Later frames count down and then repeat every 100 ms. For example, holding for one
            // second gives a scroll at 0 ms and at about 500, 600, 700, 800 and 900 ms.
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

            // Upward branch. Unlike the branch above, the countdown also runs in the frame of the
            // first press, so the first repeat comes one frame's time sooner.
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
        /// Advances the highlight one item when there is one after it. The highlight row moves down
        /// until row 4; after that the window scrolls instead. Example with 8 items: at item 4 in
        /// slot 4, currFirstDisplayedItemNum becomes 1 and the item becomes 5, while the slot stays
        /// 4 after the clamp, so the rows show items 1 to 5.
        /// </summary>
        private void scrollDown()
        {
            if (currHighlightedItemNum < totalItems - 1)
            {
                ScreenManager.PlayBlip1();
                if (currHighlightedSlotNum == 4)
                {
                    currFirstDisplayedItemNum += 1;
                }
                currHighlightedItemNum += 1;
                currHighlightedSlotNum += 1;
                if (currHighlightedSlotNum > 4)
                {
                    currHighlightedSlotNum = 4;
                }
            }
        }

        /// <summary>
        /// Mirror of scrollDown: above row 0 the highlight moves up; at row 0 the window scrolls
        /// back one item. The guard on currHighlightedItemNum keeps currFirstDisplayedItemNum from
        /// going below 0.
        /// </summary>
        private void scrollUp()
        {
            if (currHighlightedItemNum > 0)
            {
                ScreenManager.PlayBlip1();
                if (currHighlightedSlotNum == 0)
                {
                    currFirstDisplayedItemNum -= 1;
                }
                currHighlightedItemNum -= 1;
                currHighlightedSlotNum -= 1;
                if (currHighlightedSlotNum < 0)
                {
                    currHighlightedSlotNum = 0;
                }
            }

        }




        /// <summary>
        /// Wraps text on spaces so each line fits textBox.Width, scaled by scale; the rectangle's
        /// other values are not read. When adding a word would overflow, the current line is closed
        /// with a newline and the word starts a new line. Each word keeps a trailing space. If the
        /// first word alone is too wide, the result starts with an empty line, and a word wider
        /// than the box is never split.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + word + ' ';
            }
            string returnStuff = returnString + line;
            return returnString + line;
        }




        /// <summary>
        /// Draws the loot screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Fully opaque unless a B press has set ShowTransition; then everything fades with the
            // screen's TransitionAlpha.
            float alpha = 1.0f;

            if (ShowTransition)
            {
                alpha = TransitionAlpha;
            }

            int xDrawStart = 50;
            int yDrawStart = 50;
            Vector2 transitionOffset = new Vector2(xDrawStart, yDrawStart);

            float movethisscreen = (float)Math.Pow(TransitionPosition, 2);
            transitionOffset.X = transitionOffset.X - (movethisscreen * 200);

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix world = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);

            // All drawing below happens in this single batch, which ends before base.Draw runs.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, world);

            int ytitlesafeareaheight = Global.ForcedTitleSafeAreaY * 2;
            if (ytitlesafeareaheight == 0)
            {
                ytitlesafeareaheight = 144;
            }

            int headtrackerx = 0;
            int headtrackery = 0;

            int headtrackerwidth = 0;
            int headtrackerheight = 0;

            int perklevelsboxx = 0;
            int perklevelsboxy = 0;

            int ystart = 4;

            // Fills the whole viewport with one stretched pixel from PixelSheet as the backdrop.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha);

            // Header bar: 10% in from the left and top, 80% of the width, 60 high. At 1280x720
            // that is a bar at (128, 72) sized 1024 by 60.
            headtrackerx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            headtrackery = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
            headtrackerwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            headtrackerheight = 60;

            spriteBatch.Draw(this.ScreenManager.titleFrameTexture, new Rectangle(headtrackerx, headtrackery, headtrackerwidth, headtrackerheight), Color.White * (0.7f * alpha));

            //Draw playername on frame
            ValtaRaMember character = (ValtaRaMember)Global.playercharacter[(int)logicalGamerIndex];

            string playerNameText;

            playerNameText = Global.playergamertagshort[(int)logicalGamerIndex];

            spriteBatch.DrawString(ScreenManager.SmallFont, playerNameText, new Vector2(headtrackerx + 35, headtrackery + 23), Color.White * alpha);

            //Draw Level and perkpoint Flags:
            bool flashperklevels = false;
            bool flashexplevels = false;

            // A tab is flagged when the current character has unspent perk points or attribute
            // points; the character cast from Global.playercharacter selects the column in these
            // arrays.
            if (Global.playerglobals[(int)logicalGamerIndex].PerkPoints[(int)character] > 0)
            {
                flashperklevels = true;
            }

            if (Global.playerglobals[(int)logicalGamerIndex].CharacterAttributes[(int)character, (int)CharacterAttribute.caPointsToAssign] > 0)
            {
                flashexplevels = true;
            }

            // A flagged tab is drawn yellow with "!" only during the visible flashing phase, so it
            // blinks; an unflagged tab is drawn white all the time.
            if (flashexplevels == true)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(ScreenManager.Font, mainText1 + "!", new Vector2(headtrackerx + 213 - this.ScreenManager.Font.MeasureString(mainText1).X / 2, headtrackery + 22), Color.Yellow * alpha);
                }
            }
            else
            {
                spriteBatch.DrawString(ScreenManager.Font, mainText1, new Vector2(headtrackerx + 213 - this.ScreenManager.Font.MeasureString(mainText1).X / 2, headtrackery + 22), Color.White * alpha);
            }

            if (flashperklevels == true)
            {
                if (flashingshow == true)
                {
                    spriteBatch.DrawString(ScreenManager.Font, mainText2 + "!", new Vector2(headtrackerx + 383 - this.ScreenManager.Font.MeasureString(mainText2).X / 2, headtrackery + 22), Color.Yellow * alpha);
                }
            }
            else
            {
                spriteBatch.DrawString(ScreenManager.Font, mainText2, new Vector2(headtrackerx + 383 - this.ScreenManager.Font.MeasureString(mainText2).X / 2, headtrackery + 22), Color.White * alpha);
            }

            // Tab centres sit 170 pixels apart from the header's left edge: 213, 383, 553, 723 and
            // 893.
            spriteBatch.DrawString(ScreenManager.Font, mainText3, new Vector2(headtrackerx + 553 - this.ScreenManager.Font.MeasureString(mainText3).X / 2, headtrackery + 22), Color.White * alpha);
            spriteBatch.DrawString(ScreenManager.Font, mainText4, new Vector2(headtrackerx + 723 - this.ScreenManager.Font.MeasureString(mainText4).X / 2, headtrackery + 22), Color.White * alpha);
            spriteBatch.DrawString(ScreenManager.Font, mainText5, new Vector2(headtrackerx + 893 - this.ScreenManager.Font.MeasureString(mainText5).X / 2, headtrackery + 22), Color.White * alpha);

            int PlayerLineupInfoTriHeight = 30;

            // A 170 wide, 35 tall lime outline made of four 5-pixel strips, centred on the LOOT
            // tab at offset 553, marking it as the current tab.
            int playerlineupinfotrianglex = headtrackerx + 553 - 70;
            int playerlineupinfotriangley = headtrackery + 12;
            int playernameshortboxwidth = 170;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex, playerlineupinfotriangley, playernameshortboxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex, playerlineupinfotriangley + PlayerLineupInfoTriHeight, playernameshortboxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex, playerlineupinfotriangley, 5, PlayerLineupInfoTriHeight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex + playernameshortboxwidth - 5, playerlineupinfotriangley, 5, PlayerLineupInfoTriHeight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            //Nextbox:
            ystart = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + 4;
            // Main frame starts 4 pixels under the header, at 10% of the height plus 64, and spans
            // 80% of the width and 80% of the height less 64.
            headtrackerx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            headtrackery = ystart;
            headtrackerwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.8);
            headtrackerheight = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.8) - 64;

            // Grid of faint lines every 25 pixels, with the leftover space plus 10 used as the
            // first offset. At 1280x720 the frame is 1024 by 512: (512-20)/25 = 19 rows with
            // offset 492%25+10 = 27, and (1024-20)/25 = 40 columns with offset 1004%25+10 = 14.
            int boxrows = (headtrackerheight - 20) / 25;
            int boxcolumns = (headtrackerwidth - 20) / 25;
            int boxoffsety = (headtrackerheight - 20) % 25 + 10;
            int boxoffsetx = ((headtrackerwidth) - 20) % 25 + 10;

            for (int ArrayIndex = 0; ArrayIndex < boxrows; ArrayIndex++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(headtrackerx, headtrackery + boxoffsety + (ArrayIndex * 25), headtrackerwidth, 3), new Rectangle(1, 0, 1, 1), Color.Lime * .4f * alpha);
            }

            for (int ArrayIndex = 0; ArrayIndex < boxcolumns; ArrayIndex++)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(headtrackerx + boxoffsetx + (ArrayIndex * 25), headtrackery, 3, headtrackerheight), new Rectangle(1, 0, 1, 1), Color.Lime * .4f * alpha);
            }

            spriteBatch.Draw(this.ScreenManager.mainFrameTexture, new Rectangle(headtrackerx, headtrackery, headtrackerwidth, headtrackerheight), Color.White * (0.7f * alpha));

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex, playerlineupinfotriangley, playernameshortboxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex, playerlineupinfotriangley + PlayerLineupInfoTriHeight, playernameshortboxwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex, playerlineupinfotriangley, 5, PlayerLineupInfoTriHeight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(playerlineupinfotrianglex + playernameshortboxwidth - 5, playerlineupinfotriangley, 5, PlayerLineupInfoTriHeight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            // Prompt row sits 50 pixels above the bottom 10% margin; at 720 high that is y = 720 -
            // 72 - 50 = 598.
            headtrackerx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) - 20;
            headtrackery = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly == true)
            {
                headtrackerx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                // Total width of the three key images, the three labels and the gaps between them.
                // Subtracting half of it from the screen centre centres the whole row.
                int keyboardoffset = Global.KeyBindings.KeyboardKeyDisplayedLength("BACK") + Global.KeyBindings.KeyboardKeyDisplayedLength("TAB") + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                keyboardoffset = keyboardoffset + 5;
                keyboardoffset = keyboardoffset + (int)this.ScreenManager.Font.MeasureString("PREV").X + 15 + 5;
                keyboardoffset = keyboardoffset + (int)this.ScreenManager.Font.MeasureString("NEXT").X + 15 + 5;
                keyboardoffset = keyboardoffset + (int)this.ScreenManager.Font.MeasureString("EXIT").X;

                headtrackerx = headtrackerx - (int)(keyboardoffset / 2);

                Vector2 keyboardtextoffset = new Vector2(headtrackerx, headtrackery + 10);

                // Each key image is drawn 10 pixels above its label, then the pen returns to the
                // label line and moves past the key width plus 5 pixels.
                keyboardtextoffset.Y = keyboardtextoffset.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("BACK", spriteBatch, keyboardtextoffset, alpha);
                keyboardtextoffset.Y = keyboardtextoffset.Y + 10;
                keyboardtextoffset.X = keyboardtextoffset.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("BACK")) + 5;
                spriteBatch.DrawString(ScreenManager.Font, "PREV", keyboardtextoffset, Color.Yellow * alpha);

                keyboardtextoffset.X = keyboardtextoffset.X + (int)this.ScreenManager.Font.MeasureString("PREV").X + 15;

                keyboardtextoffset.Y = keyboardtextoffset.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("TAB", spriteBatch, keyboardtextoffset, alpha);
                keyboardtextoffset.Y = keyboardtextoffset.Y + 10;
                keyboardtextoffset.X = keyboardtextoffset.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("TAB")) + 5;
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", keyboardtextoffset, Color.Yellow * alpha);

                keyboardtextoffset.X = keyboardtextoffset.X + (int)this.ScreenManager.Font.MeasureString("NEXT").X + 15;

                keyboardtextoffset.Y = keyboardtextoffset.Y - 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, keyboardtextoffset, alpha);
                keyboardtextoffset.Y = keyboardtextoffset.Y + 10;
                keyboardtextoffset.X = keyboardtextoffset.X + (Global.KeyBindings.KeyboardKeyDisplayedLength("ESC")) + 5;
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", keyboardtextoffset, Color.Yellow * alpha);

            }
            else
            {
                //Draw gamepad prev, next and exit buttons
                spriteBatch.Draw(this.ScreenManager.LTButtonImage, new Vector2(headtrackerx - 100, headtrackery + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                // Gamepad prompts are spaced 100 pixels apart around a point 20 pixels left of
                // centre; each button image uses origin (0, 20) at scale 2, so it is drawn upward
                // from the given point.
                spriteBatch.DrawString(ScreenManager.Font, "PREV", new Vector2(headtrackerx - 100, headtrackery + 20), Color.Yellow * alpha);

                spriteBatch.Draw(this.ScreenManager.RTButtonImage, new Vector2(headtrackerx + 0, headtrackery + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(ScreenManager.Font, "NEXT", new Vector2(headtrackerx + 0, headtrackery + 20), Color.Yellow * alpha);

                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2(headtrackerx + 100, headtrackery + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(headtrackerx + 100, headtrackery + 20), Color.Yellow * alpha);
            }

            // Highlight box over the selected row: rows are 65 pixels apart from the list start,
            // so at 720 high slot 0 is at y 206 and slot 4 at 466. The box is 40% of the width
            // minus 25.
            headtrackery = 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + 4 + 20 + currHighlightedSlotNum * 65;
            headtrackerx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1) + 50;
            headtrackerwidth = (int)((spriteBatch.GraphicsDevice.Viewport.Width * 0.4) - 25);
            headtrackerheight = 65;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(headtrackerx, headtrackery, headtrackerwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(headtrackerx, headtrackery + headtrackerheight, headtrackerwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(headtrackerx, headtrackery, 5, headtrackerheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(headtrackerx + headtrackerwidth - 5, headtrackery, 5, headtrackerheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            // A down arrow is shown while items remain below the five visible rows. Example: 8
            // items and first shown item 2 gives 2 < 3, so it shows; at first item 3 it hides.
            // With fewer than 5 items the limit is negative and the arrow never shows. It fades
            // with TransitionAlpha, not alpha.
            if (currFirstDisplayedItemNum < totalItems - 5)
            {
                headtrackery = 50 + (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + 4 + 20 + 325 + 15;
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(headtrackerx + (headtrackerwidth / 2), headtrackery, 26, 14), new Rectangle(416, 896, 13, 7), Color.Lime * TransitionAlpha);
            }


            int selectedltemTexturexpos = -1;
            int selectedltemTexturexsheetpos = 0;
            int selectedltemTexturexsheetposY = 0;

            //Draw items in inventory:
            int xstart = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.1);
            // Header text and list start 30 pixels below the frame top; rows begin 50 pixels lower
            // and 200 pixels right of the frame's left edge.
            ystart = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + 4 + 30;
            spriteBatch.DrawString(ScreenManager.Font, "UNIQUE ITEMS: " + totalItems.ToString(), new Vector2(xstart + 140, ystart), Color.White * alpha);

            xstart += 200;
            ystart += 50;

            int numItemsDrawn = 0;
            // Starts at minus the scroll amount, so the first currFirstDisplayedItemNum qualifying
            // items only raise it to 0 without being drawn. Example: with a scroll of 2, items 1
            // and 2 are skipped and items 3 to 7 fill rows 0 to 4.
            numItemsDrawn -= currFirstDisplayedItemNum;

            int testint = 0;
            //Get x,y coordiantes for the texture lootsheet:
            for (int iy = 0; iy < 12; iy++)
            {
                // Walks the same 12 by 10 grid in the same order as the constructor, so the nth
                // qualifying item here is the nth item counted there.
                for (int ix = 0; ix < 10; ix++)
                {
                    testint = ix + (iy * 10);
                    if (Global.playerglobals[(int)logicalGamerIndex].Items[ix + (iy * 10)] > 0)
                    {
                        if (testint == (int)Global.LootTypes.Key || testint == (int)Global.LootTypes.KeyBoss || testint == (int)Global.LootTypes.TeddyBear || testint == (int)Global.LootTypes.IkanaParadoxGrenade02)
                        {
                            //skip these.
                        }
                        else
                        {
                            if (numItemsDrawn >= 0)
                            {
                                // The icon is taken from LootSheet at 14-pixel cells indexed by
                                // the grid position and scaled to 48x48. For example, slot 23
                                // reads the cell at (42, 28).
                                spriteBatch.Draw(this.ScreenManager.LootSheet, new Rectangle(xstart, ystart, 48, 48), new Rectangle(ix * 14, iy * 14, 14, 14), Color.White * alpha);
                                spriteBatch.DrawString(ScreenManager.Font, " X " + Global.playerglobals[(int)logicalGamerIndex].Items[ix + (iy * 10)].ToString().ToUpper(), new Vector2(xstart + 50, ystart + 24), Color.White * alpha);
                                ystart += 65;
                                // The row whose position matches the highlight slot records its
                                // grid slot and sheet cell for the description panel.
                                if (numItemsDrawn == currHighlightedSlotNum)
                                {

                                    selectedltemTexturexpos = ix + (iy * 10);
                                    selectedltemTexturexsheetpos = ix;
                                    selectedltemTexturexsheetposY = iy;
                                }

                                numItemsDrawn++;

                            }
                            else
                            {
                                numItemsDrawn++;
                            }
                        }
                    }

                    // Once five rows are drawn, both loops stop; the outer check is needed because
                    // the inner break leaves only the column loop.
                    if (numItemsDrawn >= 5)
                    {
                        break;
                    }


                }
                if (numItemsDrawn >= 5)
                {
                    break;
                }
            }


            //Draw Item Description Box
            ystart = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) + 60 + 4 + 20;
            // Description panel on the right half: at 1280 wide it starts at x 690 and is 412 wide
            // and 375 high, outlined with four lime strips.
            xstart = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5) + 50;
            headtrackerwidth = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.4 - 100);
            headtrackerheight = 375;
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xstart, ystart, headtrackerwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xstart, ystart + headtrackerheight, headtrackerwidth, 5), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xstart, ystart, 5, headtrackerheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(xstart + headtrackerwidth - 5, ystart, 5, headtrackerheight), new Rectangle(1, 0, 1, 1), Color.Lime * alpha);

            //Draw Item Info
            string itemname = "No Loot Found!";
            // Defaults used only when no row was recorded as highlighted, such as when the player
            // holds no counted items; the sentinel -1 below marks that case.
            string itemdescription = "You haven't obtained any loot yet.  Stop wasting time, and play the game.";
            if (selectedltemTexturexpos != -1)
            {
                // Name and description tables are indexed by the same grid slot as the item
                // counts.
                itemname = Global.LootNamesAsStrings[selectedltemTexturexpos];
                itemdescription = Global.LootNameDescriptionsAsStrings[selectedltemTexturexpos];
                itemname = itemname.ToUpper();

                // Large icon is 112x112, centred horizontally and placed with its top at 30% of
                // the panel height minus 56. At height 375 that is ystart + 56.
                spriteBatch.Draw(this.ScreenManager.LootSheet, new Rectangle(xstart + (int)(headtrackerwidth * 0.5) - 56, ystart + (int)(headtrackerheight * 0.3) - 56, 112, 112), new Rectangle(selectedltemTexturexsheetpos * 14, selectedltemTexturexsheetposY * 14, 14, 14), Color.White * alpha);
                spriteBatch.DrawString(ScreenManager.Font, itemname, new Vector2(xstart + (int)(headtrackerwidth * 0.5) - (int)(ScreenManager.Font.MeasureString(itemname).X * 0.5), ystart + 25), Color.White * alpha);
                // Description is wrapped to the panel width less 30 and drawn from 30% of the
                // height plus 68, which is ystart + 180 for a 375-high panel.
                spriteBatch.DrawString(ScreenManager.Font, ParseText(itemdescription, new Rectangle(xstart + 15, ystart + (int)(headtrackerheight * 0.3) - 48 + 20, headtrackerwidth - 30, (int)(headtrackerheight * 0.7) - 96 - 20), this.ScreenManager.Font, 1), new Vector2(xstart + 15, ystart + (int)(headtrackerheight * 0.3) + 48 + 20), Color.White * alpha);
            }
            else
            {
                itemname = itemname.ToUpper();
                // In the empty case both texts are uppercased; with an item, only the name is.
                itemdescription = itemdescription.ToUpper();
                spriteBatch.DrawString(ScreenManager.Font, itemname, new Vector2(xstart + (int)(headtrackerwidth * 0.5) - (int)(ScreenManager.Font.MeasureString(itemname).X * 0.5), ystart + 25), Color.White * alpha);
                spriteBatch.DrawString(ScreenManager.Font, ParseText(itemdescription, new Rectangle(xstart + 15, ystart + (int)(headtrackerheight * 0.3) - 48 + 20, headtrackerwidth - 30, (int)(headtrackerheight * 0.7) - 96 - 20), this.ScreenManager.Font, 1), new Vector2(xstart + 15, ystart + (int)(headtrackerheight * 0.3) + 48 + 20), Color.White * alpha);
            }

            spriteBatch.End();

            // Base drawing runs after this screen's batch has ended, so it is drawn in a separate
            // pass.
            base.Draw(gameTime);
        }

        #endregion
    }
}

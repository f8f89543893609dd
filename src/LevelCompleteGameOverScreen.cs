/*
 * Shows an end-of-game credits screen. Credit lines scroll upward over a dimmed overlay and under
 * a fixed row of logo tiles, and an exit prompt sits at the bottom. Update lowers yscrolloffset
 * each frame while stillscroll holds, and also calls GetInput. Draw rebuilds every position from
 * that offset and fades lines as they leave a band between ytop and ybottom. Draw can also clear
 * stillscroll early once the web-address line passes mid-screen. Cancelling or selecting the
 * single blank menu entry runs the same exit sequence and loads a fresh background screen.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// The end credits screen shown once the game has been beaten.
    /// </summary>
    class LevelCompleteGameOverScreen : MenuScreen
    {
        #region Fields

        ContentManager content;
        /// <summary>
        /// Vertical shift added to every credit line. It starts at 400 so the credits begin 400 px
        /// below their resting layout, and it only ever decreases.
        /// </summary>
        float yscrolloffset = 400.0f;
        /// <summary>
        /// Cleared by Update once the offset passes -1000, or earlier by Draw, and never set again.
        /// </summary>
        bool stillscroll = true;
        /// <summary>
        /// Pad whose state GetInput reads, passed in by whoever creates the screen.
        /// </summary>
        PlayerIndex playerindex;

        /// <summary>
        /// Thumbstick multipliers. The negative Y flips the stick's up-positive axis so up yields a
        /// negative movement.Y, matching the D-pad and key overrides below.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;

        bool KeyBoardOnly = false;
        private int ydrawoffsetforPC = 0;

        private bool ShowTransition = false;

        // These will allow the system to take certain action only if the button is held down
        // This way it doesn't repeat text boxes while holding down 
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;

        /// <summary>
        /// Rebuilt from scratch on every GetInput call, so no movement carries over between frames.
        /// </summary>
        Vector2 movement = new Vector2(0.0f, 0.0f);

        /// <summary>
        /// The four write-only setters let outside code preset a button's held state before the
        /// next GetInput poll overwrites it.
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

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor fills in the menu contents.
        /// </summary>
        public LevelCompleteGameOverScreen(PlayerIndex playerindex)
            : base("")
        {
            // Reads all four logical gamers once at construction, so KeyBoardOnly is fixed for the
            // life of the screen even if a pad is plugged in later.
            GamePadState pad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState pad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState pad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState pad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Only when none of the four pads is connected does Draw show the keyboard ESC prompt
            // instead of the B-button icon.
            if ((pad1.IsConnected == false) && (pad2.IsConnected == false) && (pad3.IsConnected == false) && (pad4.IsConnected == false))
            {
                KeyBoardOnly = true;
            }
            TransitionOnTime = TimeSpan.FromSeconds(.25);

            // A single blank entry gives the base menu something to select, so the accept input
            // reaches OnSelectEntry.
            MenuEntry menu1 = new MenuEntry("");
            MenuEntries.Add(menu1);

            // Pushes the base menu's title start 250 px further down the screen.
            this.TitleStartY += 250;
            this.playerindex = playerindex;
            this.ydrawoffsetforPC = 50;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// This method checks for player input and does appropriate action.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenFocused, bool coveredByScreen)
        {
            // The base update runs first, then input is polled, then the scroll advances.
            base.Update(gameTime, otherScreenFocused, coveredByScreen);

            GetInput(gameTime);

            if (stillscroll)
            {
                // The rate is 0.015 px per millisecond, about 15 px per second. Going from 400 to
                // -1000 is 1400 px, which takes roughly 93 s. ElapsedGameTime.Milliseconds is an
                // integer, so a 16.67 ms frame counts as 16 ms and moves 0.24 px.
                yscrolloffset -= 0.015f*gameTime.ElapsedGameTime.Milliseconds;
                if (yscrolloffset < -1000.0f)
                {
                    stillscroll = false;
                }
            }

            
        }

        
        /// <summary>
        /// Responds to user input, changing the selected entry and accepting
        /// or cancelling the menu.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            // Buttons are read from the stored player's pad, but keys come from the shared
            // keyboard, so either source sets each flag.
            GamePadState gamePadState = GamePad.GetState(playerindex);
            KeyboardState keyboardState = Keyboard.GetState();
            

            if (gamePadState.IsButtonDown(Buttons.LeftTrigger) || keyboardState.IsKeyDown(Global.KeyBindings.LT))
            {
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            if (gamePadState.IsButtonDown(Buttons.RightTrigger) || keyboardState.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }
            
            if (gamePadState.IsButtonDown(Buttons.X) || keyboardState.IsKeyDown(Global.KeyBindings.X))
            {
                holdingx = true;
            }
            else
            {
                holdingx = false;
            }

            if (gamePadState.IsButtonDown(Buttons.Y) || keyboardState.IsKeyDown(Global.KeyBindings.Y))
            {
                holdingy = true;
            }
            else
            {
                holdingy = false;
            }

            // Edge detection: ShowTransition is raised only on the frame B goes from released to
            // pressed, not on every frame it is held.
            if (gamePadState.IsButtonDown(Buttons.B) || keyboardState.IsKeyDown(Global.KeyBindings.B))
            {
                if(holdingb == false)
                {
                    ShowTransition = true;
                }
                holdingb = true;
                
            }
            else
            {
                holdingb = false;
            }

            if (gamePadState.IsButtonDown(Buttons.A) || keyboardState.IsKeyDown(Global.KeyBindings.A))
            {
                holdinga = true;
                
            }
            else
            {
                holdinga = false;
            }


            // The analog values are set first so that a pressed D-pad direction or movement key
            // can replace them with a fixed ±1.
            movement.X = gamePadState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = gamePadState.ThumbSticks.Left.Y * MoveStickScaleY;


            // Left is tested before right and up before down, so when both opposite inputs are
            // held the first one wins.
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight)  || keyboardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1;
            }

            if (gamePadState.IsButtonDown(Buttons.DPadUp) || keyboardState.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                movement.Y = 1;
            }

            // Each holding flag follows only the sign of movement. Any stick tilt, however small,
            // counts as held.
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

            if (movement.Y > 0)
            {
                if (holdingup == false)
                {
                    holdingup = true;
                    
                }
            }
            else
            {
                holdingup = false;
            }

            if (movement.Y < 0)
            {
                if (holdingdown == false)
                {
                    holdingdown = true;
                    
                }
            }
            else
            {
                holdingdown = false;
            }
            
        }
        

        /// <summary>
        /// Event handler for when the menu is cancelled.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Exit sequence shared with OnSelectEntry: quit the running game, stop the XACT music,
            // restore audio levels, then load a new HizbolliaBackgroundScreen without a loading
            // indicator. The base handler runs last.
            Global.ScreenManager.QuitGame();

            Global.ScreenManager.StopXactMusic();
            Global.ScreenManager.RestoreMusicAndSoundLevels();
            LoadingScreen.Load(Global.ScreenManager, false, null, new HizbolliaBackgroundScreen(true));

            base.OnCancel(playerindex);
        }

        /// <summary>
        /// Event handler for when the menu entry is selected.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Selecting the blank entry leads to the same teardown and screen load as cancelling.
            Global.ScreenManager.QuitGame();

            Global.ScreenManager.StopXactMusic();
            Global.ScreenManager.RestoreMusicAndSoundLevels();
            LoadingScreen.Load(Global.ScreenManager, false, null, new HizbolliaBackgroundScreen(true));
            base.OnSelectEntry(entryIndex, playerindex);
        }

        #endregion

        #region Parse Text

        /// <summary>
        /// The ParseText method extracts from a given high-level text string a word-wrapped
        /// text string with line breaks and the given line width.
        /// </summary>
        /// <param name="text">String containing the text to parse for display on the screen</param>
        /// <returns>String containing the formated text following parsing</returns>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            // Split the text into words
            string line = String.Empty;
            // Greedy word wrap. Each word is measured together with the current line, without its
            // trailing space, and scaled. If the result is wider than textBox.Width, the line is
            // flushed with a newline before the word is added. If the very first word is already
            // too wide, an empty line comes first, and the result always ends with a trailing
            // space.
            string returnString = String.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                // MeasureString returns a Vector2, so Length() is the diagonal of width and height
                // rather than the width alone.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString += line + '\n';
                    line = String.Empty;
                }

                line = line + word + ' ';
            }

            return returnString + line;
        }

        #endregion  


        #region Draw

        /// <summary>
        /// Draws the scrolling end credits over a darkened background.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            DrawHizbollia(gameTime);
        }

        public override void LoadContent()
        {
            // The null check means repeated LoadContent calls reuse one ContentManager rooted at
            // "Content".
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            }
        }



        private void DrawHizbollia(GameTime gameTime)
        {

            float alpha = 1.0f;
            // TransitionAlpha multiplies every colour below, so the whole screen fades in with the
            // 0.25 s transition.
            alpha = TransitionAlpha;
           
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // A scale of (1,1,0) with a zero translation leaves x and y unchanged and only
            // flattens z.
            Matrix TranslationMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);

            // BackToFront with PointClamp. The overlay below uses layer depth 1, so it sorts
            // behind items drawn at the default depth 0. Point sampling keeps the doubled letter
            // tiles sharp.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, TranslationMatrix);

            // Stretches a one-pixel source region of PixelSheet over the full viewport at 85% of
            // the transition alpha.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, ((int)spriteBatch.GraphicsDevice.Viewport.Width), ((int)spriteBatch.GraphicsDevice.Viewport.Height)), new Rectangle(1, 1, 1, 1), Color.White * alpha * .85f, 0f, Vector2.Zero, SpriteEffects.None, 1f);


            int offset = 0;
            float ypos = 0.0f;

            // Horizontal centre of the viewport, used to centre the logo, each credit line and the
            // exit prompt.
            offset = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);

            // Logo row sits 10% of viewport height plus 40 px from the top. At 720 px high that is
            // 72 + 40 = 112.
            ypos = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);
            ypos += 40;

            //Draw logo letters to Screen (Intro)
            int xcharpos = 0;
            // Seven tiles, each 22x20 in the atlas and drawn at 44x40, advance 44 px each for 308
            // px in total. Starting at offset - 154 centres the row.
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(44, 42, 22, 20), Color.White * alpha);
            xcharpos += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(374, 42, 22, 20), Color.White * alpha);
            xcharpos += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(88, 42, 22, 20), Color.White * alpha);
            xcharpos += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(66, 42, 22, 20), Color.White * alpha);
            xcharpos += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(176, 42, 22, 20), Color.White * alpha);
            xcharpos += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(418, 42, 22, 20), Color.White * alpha);
            xcharpos += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(offset - 154 + xcharpos, (int)ypos, 44, 40), new Rectangle(396, 42, 22, 20), Color.White * alpha);

            xcharpos += 44;
            

            // Fade band for the credits. At 720 px high, ybottom = 648 - 170 = 478 and ytop = 112
            // + 100 = 212. Lines inside the band are drawn fully opaque.
            int ybottom = ((int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.9)) - 170;
            int ytop = (int)ypos + 100;

            // From here ypos follows the scroll offset, while the logo above stays fixed.
            ypos = ypos + yscrolloffset;

            float transymod = 100.0f;
            
            string lineTxtBlock1 = "You have been playing ESCAPE FROM HIZBOLLIA";
            
            ypos = ypos + 40;
            transymod = ComputeExtraTrans(ypos, ytop, ybottom);
            // Each line is centred by subtracting half its measured width. It is also drawn one
            // text height below ypos, so its visual top is lower than the ypos passed to
            // ComputeExtraTrans.
            spriteBatch.DrawString(ScreenManager.SmallFont, lineTxtBlock1, new Vector2(offset - (ScreenManager.SmallFont.MeasureString(lineTxtBlock1).X / 2), ypos + ScreenManager.SmallFont.MeasureString(lineTxtBlock1).Y), Color.White * alpha * transymod);
            
            lineTxtBlock1 = "Copyright 2013 PelviNex";

            ypos = ypos + 40;
            transymod = ComputeExtraTrans(ypos, ytop, ybottom);
            spriteBatch.DrawString(ScreenManager.SmallFont, lineTxtBlock1, new Vector2(offset - (ScreenManager.SmallFont.MeasureString(lineTxtBlock1).X / 2), ypos + ScreenManager.SmallFont.MeasureString(lineTxtBlock1).Y), Color.White * alpha * transymod);

            lineTxtBlock1 = "Concept, Design, Characters, Programming, Art, Music, Sound: PelviNex";

            ypos = ypos + 40;
            transymod = ComputeExtraTrans(ypos, ytop, ybottom);
            spriteBatch.DrawString(ScreenManager.SmallFont, lineTxtBlock1, new Vector2(offset - (ScreenManager.SmallFont.MeasureString(lineTxtBlock1).X / 2), ypos + ScreenManager.SmallFont.MeasureString(lineTxtBlock1).Y), Color.White * alpha * transymod);

            lineTxtBlock1 = "Executive Producer, Character Design, Level Design, Story: Sam Placeholder";

            ypos = ypos + 40;
            transymod = ComputeExtraTrans(ypos, ytop, ybottom);
            spriteBatch.DrawString(ScreenManager.SmallFont, lineTxtBlock1, new Vector2(offset - (ScreenManager.SmallFont.MeasureString(lineTxtBlock1).X / 2), ypos + ScreenManager.SmallFont.MeasureString(lineTxtBlock1).Y), Color.White * alpha * transymod);

            lineTxtBlock1 = "For more information visit WWW.PELVINEX.EXAMPLE";

            // A 200 px gap separates the web-address line from the credits above it.
            ypos = ypos + 200;
            transymod = ComputeExtraTrans(ypos, ytop, ybottom);
            spriteBatch.DrawString(ScreenManager.SmallFont, lineTxtBlock1, new Vector2(offset - (ScreenManager.SmallFont.MeasureString(lineTxtBlock1).X / 2), ypos + ScreenManager.SmallFont.MeasureString(lineTxtBlock1).Y), Color.White * alpha * transymod);

            // The web-address line's ypos is yscrolloffset + 112 + 160 + 200 = yscrolloffset + 472
            // on a 720 px viewport. Once this is below the half-height of 360, which happens when
            // the offset falls under -112, scrolling stops well before Update's -1000 limit.
            if (ypos < (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.5))
            {
                stillscroll = false;
            }

            lineTxtBlock1 = "Thanks for playing!";

            ypos = ypos + 40;
            transymod = ComputeExtraTrans(ypos, ytop, ybottom);
            spriteBatch.DrawString(ScreenManager.SmallFont, lineTxtBlock1, new Vector2(offset - (ScreenManager.SmallFont.MeasureString(lineTxtBlock1).X / 2), ypos + ScreenManager.SmallFont.MeasureString(lineTxtBlock1).Y), Color.White * alpha * transymod);


            offset = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);

            // The prompt is anchored 10% of the height plus 50 px above the bottom. At 720 px high
            // that is 720 - 72 - 50 = 598, and it does not scroll.
            ypos = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly)
            {
                // Total prompt width is the ESC key graphic plus a 5 px gap plus the width of
                // "EXIT". Starting at offset minus half of it centres the pair.
                int Bwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                Bwidth += (int)ScreenManager.Font.MeasureString("EXIT").X;
                Vector2 lastpos = new Vector2(0, 0);
                lastpos.X = offset - Bwidth / 2;
                lastpos.Y = ypos + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, lastpos, alpha);
                lastpos.X = lastpos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(lastpos.X, ypos + 20), Color.Yellow * alpha);

            }
            else
            {
                // The 20x20 B image is drawn at scale 2 with an origin of (0,20). The position is
                // therefore its bottom-left corner, and the icon spans 40x40 centred on offset,
                // ending at ypos + 10 just above the EXIT text.
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2(offset - 20, (ypos) + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0f, new Vector2(0, 20), 2f, SpriteEffects.None, 0f);
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(offset - ScreenManager.Font.MeasureString("EXIT").X / 2, (ypos) + 20), Color.Yellow * alpha);

            }

            spriteBatch.End();
            

            // The base menu draw runs after this batch has ended, so the two do not nest.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Returns an opacity factor for a line at ypos. It is 1 inside [ymin, ymax] and drops by
        /// 0.02 per pixel outside that band. For example, with ymin 212 and ypos 187, the result is
        /// 1 - 25 * 2 / 100 = 0.5. The result reaches 0 at 50 px outside the band and goes negative
        /// beyond that, since it is not clamped.
        /// </summary>
        private float ComputeExtraTrans(float ypos, float ymin, float ymax)
        {
            
            float retval = 1.0f;
            if (ypos < ymin)
            {
                retval = 1.0f - (ymin - ypos) * 2.0f / 100.0f;
            }
            else if (ypos > ymax)
            {
                retval = 1.0f - (ypos - ymax) * 2.0f / 100.0f;
            }
            else
            {
                retval = 1.0f;
            }

            return retval;
        }
        #endregion
    }
}

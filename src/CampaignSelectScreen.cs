/*
 * Shows a two-option campaign menu, casual or normal, and starts a campaign with the chosen mode.
 * On each Update, GetInput polls one player's gamepad and the keyboard, records held buttons, and
 * moves the selection with up and down input. Draw then paints a white backdrop, a lime outline
 * around the selected option, bitmap-letter headings with their blurbs, and a select prompt. The
 * single empty menu entry sends its Selected event to HandleScreenExit, which removes this screen
 * and calls StartNewGame. StartNewGame writes the mode into every player's globals and queues the
 * gameplay, cutscene and character select screens. The modeselected field is the state that input,
 * drawing and game start all share.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;


namespace ValtaRa
{
    class CampaignSelectScreen : MenuScreen
    {
        /// <summary>
        /// Thumbstick deflection is doubled into movement. The Y scale is negated so that pushing
        /// the stick up, which reads positive, gives a negative movement.Y, the same sign as the
        /// D-pad up value of -1.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -MoveStickScale;

        ContentManager content;
        PlayerIndex playerindex;

        /// <summary>
        /// Decided once in the constructor; Draw uses it to choose between the keyboard text prompt
        /// and the gamepad button image.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Starts on CASUAL, so the outline is drawn around the upper option until down input
        /// switches it.
        /// </summary>
        CampaignMode modeselected = CampaignMode.CASUAL;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// Set on the first frame that B goes down. From then on Draw fades the backdrop and text
        /// with TransitionAlpha instead of 1. Nothing in this class sets it back to false.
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
        /// Starts true, unlike the other held flags; GetInput replaces it with the live A state on
        /// the first update.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        /// <summary>
        /// Per-frame direction built by GetInput from the stick, D-pad and movement keys. Only its
        /// sign is used, to set direction flags and change the mode.
        /// </summary>
        Vector2 movement = Vector2.Zero;

        /// <summary>
        /// Only the four logical gamer slots are checked, and only here at construction. If none
        /// has a connected pad, the screen is treated as keyboard only, and a pad connected later
        /// does not change the prompt.
        /// </summary>
        public CampaignSelectScreen(PlayerIndex playerindex) : base("")
        {
            GamePadState testController = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState testController2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState testController3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState testController4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!testController.IsConnected && !testController2.IsConnected && !testController3.IsConnected && !testController4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            TransitionOnTime = TimeSpan.FromSeconds(0.25);
            

            // The entry text is empty because Draw paints the options itself. The entry exists so
            // the base menu's selection handling raises Selected, which leads into
            // HandleScreenExit.
            MenuEntry selectEntry = new MenuEntry("");
            selectEntry.Selected += HandleScreenExit;
            MenuEntries.Add(selectEntry);
            TitleStartY += 250;

            // This index is the only pad GetInput polls; the keyboard is read no matter which pad
            // is used.
            this.playerindex = playerindex;

            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Write-only setters let other code preset the held flags. GetInput overwrites A, B, X and
        /// Y from live input on the next update. For B, the preset value decides whether the next
        /// press counts as fresh and sets ShowTransition.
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

        public override void LoadContent()
        {
            // The manager is created only once, so calling LoadContent again does not make a
            // second one. It is rooted at the Content folder and uses the game's services.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first, then input is polled every frame, even when
            // otherScreenHasFocus or coveredByOtherScreen is true.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            GetInput(gameTime);
        }

        void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {
            // The menu is removed first. StartNewGame then queues the next screens using the
            // player index that made the selection.
            ScreenManager.PlayBlip1();
            ScreenManager.RemoveScreen(this);
            StartNewGame(e.PlayerIndex);
        }

        void StartNewGame(PlayerIndex pindex)
        {
            // Fixed character assignment for the four player slots; the third and fourth slots
            // take 3 and 2.
            ValtaRa.Global.playercharacter[0] = 0;
            ValtaRa.Global.playercharacter[1] = 1;
            ValtaRa.Global.playercharacter[2] = 3;
            ValtaRa.Global.playercharacter[3] = 2;

            // The chosen mode is copied into all four players' globals, not only the one who
            // selected.
            Global.playerglobals[0].CampaignMode = modeselected;
            Global.playerglobals[1].CampaignMode = modeselected;
            Global.playerglobals[2].CampaignMode = modeselected;
            Global.playerglobals[3].CampaignMode = modeselected;

            // In demo mode, levels 43, 4, 11 and 10 are flagged as beaten (set to 1) for every
            // player before the campaign starts.
            if (Global.DEMOMODE)
            {

                for (int index = 0; index < 4; ++index)
        {                    
                    Global.playerglobals[index].LevelsBeaten[43] = 1;
                    Global.playerglobals[index].LevelsBeaten[4] = 1;
                    Global.playerglobals[index].LevelsBeaten[11] = 1;
                    Global.playerglobals[index].LevelsBeaten[10] = 1;
                }
            }

            Global.CurrentGameMode = GameMode.CAMPAIGN;

            // LoadingScreen receives a single GameplayScreen built with true and the
            // MediationIntro fight scene.
            LoadingScreen.Load(ScreenManager, true, (Microsoft.Xna.Framework.PlayerIndex?)pindex, new GameScreen[] { new GameplayScreen(true, FightSceneType.MediationIntro) });

            // After the loading call, the fight intro cutscene starts for the selecting player and
            // CharacterSelectScreen is added last, with the same player index.
            Global.ScreenManager.StartCutSceneAnimation(pindex, (int)CutSceneTypes.FightIntro, false);
            ScreenManager.AddScreen(new CharacterSelectScreen(), pindex);
        }

        public void GetInput(GameTime gameTime)
        {
            // Reads the pad for the player index given at construction plus the keyboard. Each
            // button counts as held if either the pad button or its bound key is down.
            GamePadState currentGamePadState = GamePad.GetState(playerindex);
            KeyboardState currentKeyboardState = Keyboard.GetState();

            // Triggers, bumpers, X, Y and A just mirror their current state every frame, with no
            // press-edge handling.
            if (currentGamePadState.IsButtonDown(Buttons.LeftTrigger) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.LT)))
            {
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.RightTrigger) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.RT)))
            {
                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.LeftShoulder) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.LB)))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.RightShoulder) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.RB)))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.X) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.X)))
            {

                if (!holdingx)
                {
                    holdingx = true;
                }
            }
            else
            {
                holdingx = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.Y) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.Y)))
            {

                if (!holdingy)
                {
                    holdingy = true;
                }
            }
            else
            {
                holdingy = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.B) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.B)))
            {

                // Press-edge handling: ShowTransition is raised only when B was not held on the
                // previous update. holdingb then stays true, so keeping B down does not raise it
                // again.
                if (!holdingb)
                {
                    ShowTransition = true;
                }
                holdingb = true;
            }
            else
            {
                holdingb = false;
            }

            if (currentGamePadState.IsButtonDown(Buttons.A) ||
                (currentKeyboardState.IsKeyDown(Global.KeyBindings.A)))
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }

            // Example: the stick pushed fully up reads Y = 1.0, giving movement.Y = -2.0; the
            // stick fully right gives movement.X = 2.0.
            movement.X = currentGamePadState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = currentGamePadState.ThumbSticks.Left.Y * MoveStickScaleY;

            // D-pad or movement keys override the stick on that axis with a fixed ±1. Left wins
            // over right, and up wins over down, when both are pressed.
            if (currentGamePadState.IsButtonDown(Buttons.DPadLeft) ||
                currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1.0f;
            }
            else if (currentGamePadState.IsButtonDown(Buttons.DPadRight) ||
                currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1.0f;
            }

            if (currentGamePadState.IsButtonDown(Buttons.DPadUp) ||
                currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                movement.Y = -1.0f;
            }
            else if (currentGamePadState.IsButtonDown(Buttons.DPadDown) ||
                currentKeyboardState.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                movement.Y = 1.0f;
            }

            // Any nonzero value counts, so even a small stick deflection past the gamepad's dead
            // zone sets a direction flag.
            if (movement.X > 0.0f)
            {
                holdingright = true;
            }
            else
            {
                holdingright = false;
            }

            if (movement.X < 0.0f)
            {
                holdingleft = true;
            }
            else
            {
                holdingleft = false;
            }

            if (movement.Y > 0.0f)
            {
                if (!holdingup)
                {
                    holdingup = true;
                }
            }
            else
            {
                holdingup = false;
            }

            if (movement.Y < 0.0f)
            {
                if (!holdingdown)
                {
                    holdingdown = true;
                }
            }
            else
            {
                holdingdown = false;
            }

            // Up input (negative movement.Y) moves the selection to CASUAL and down input moves it
            // to NORMAL. The blip plays only when the mode actually changes, so holding a
            // direction does not repeat it. Further input in the same direction does nothing,
            // since there are only two modes.
            if (movement.Y < 0.0f)
            {
                if (modeselected == CampaignMode.NORMAL)
                {
                    modeselected = CampaignMode.CASUAL;
                    ScreenManager.PlayBlip1();
                }
            }

            if (movement.Y > 0.0f)
            {
                if (modeselected == CampaignMode.CASUAL)
                {
                    modeselected = CampaignMode.NORMAL;
                    ScreenManager.PlayBlip1();
                }
            }
        }

        /// <summary>
        /// Greedy word wrap: words are appended to the current line until adding the next would
        /// pass textBox.Width, then the line goes into the result followed by a newline. The test
        /// uses the length of the measured size vector times scale, so the text height counts as
        /// well as its width. Each line keeps a trailing space.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string drawLine = string.Empty;
            string drawText = string.Empty;

            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                if (font.MeasureString(drawLine + word).Length() * scale > textBox.Width)
                {
                    drawText += drawLine + '\n';
                    drawLine = string.Empty;
                }

                drawLine = drawLine + word + ' ';
            }

            return drawText + drawLine;
        }

        public override void Draw(GameTime gameTime)
        {
            // Alpha stays 1 until B has been pressed, then follows the screen's TransitionAlpha.
            float alpha = 1.0f;
            if (ShowTransition)
            {
                alpha = TransitionAlpha;
            }

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // The scale leaves x and y unchanged and flattens z, and the translation is zero, so
            // sprites land at their given screen coordinates. PointClamp keeps the doubled bitmap
            // letters hard-edged.
            Matrix spritescalematrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, spritescalematrix);

            // Twice the forced title-safe Y value, or 144 when that is zero.
            int titleSafe_YOffset_Scenes = (int)Global.ForcedTitleSafeAreaY * 2;

            if (titleSafe_YOffset_Scenes == 0)
            {
                titleSafe_YOffset_Scenes = 144;
            }

            int midpointX = 0;
            int midpoint = 0;

            // One pixel of PixelSheet at (1,1) is stretched over the whole viewport as the
            // backdrop, tinted white and faded by alpha.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1), Color.White * alpha);

            // Example on a 1280x720 viewport: midpointX = 640 and midpoint = 72 + 50 = 122.
            midpointX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.50);
            midpoint = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.10) + 50;

            // The outline is four 5-pixel lime strips cut from one sheet pixel, forming a 900x180
            // box. Its left edge is midpointX - 450, so it is centred horizontally. The variable
            // ending in x holds the top edge and the one ending in y holds the left edge. The
            // CASUAL box's top is at midpoint, which is 122 at 1280x720.
            if (modeselected == CampaignMode.CASUAL)
            {
                int pieceoftitlescreenwithfacesx = midpoint;
                int pieceoftitlescreenwithfacesy = midpointX - 450;
                int pieceoftitlescreenwithfacesx2 = 900;
                int pieceoftitlescreenwithfacesy2 = 180;

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy, pieceoftitlescreenwithfacesx, pieceoftitlescreenwithfacesx2, 5),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy, pieceoftitlescreenwithfacesx + pieceoftitlescreenwithfacesy2, pieceoftitlescreenwithfacesx2, 5),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy, pieceoftitlescreenwithfacesx, 5, pieceoftitlescreenwithfacesy2),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy + pieceoftitlescreenwithfacesx2 - 5, pieceoftitlescreenwithfacesx, 5, pieceoftitlescreenwithfacesy2),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
            }
            else
            {
                // The NORMAL box starts 215 pixels lower, at 337 on a 720-high screen. It spans
                // midpoint + 215 to midpoint + 395, which contains the NORMAL heading drawn at
                // midpoint + 255.
                int pieceoftitlescreenwithfacesx = midpoint + 215;
                int pieceoftitlescreenwithfacesy = midpointX - 450;
                int pieceoftitlescreenwithfacesx2 = 900;
                int pieceoftitlescreenwithfacesy2 = 180;

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy, pieceoftitlescreenwithfacesx, pieceoftitlescreenwithfacesx2, 5),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy, pieceoftitlescreenwithfacesx + pieceoftitlescreenwithfacesy2, pieceoftitlescreenwithfacesx2, 5),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy, pieceoftitlescreenwithfacesx, 5, pieceoftitlescreenwithfacesy2),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(pieceoftitlescreenwithfacesy + pieceoftitlescreenwithfacesx2 - 5, pieceoftitlescreenwithfacesx, 5, pieceoftitlescreenwithfacesy2),
                    new Rectangle(1, 0, 1, 1), Color.Lime * alpha); 
            }
                
            // The CASUAL heading starts 40 pixels below the top of its box.
            midpoint += 40;
            // Letter indices into the bitmap alphabet. Each glyph is a 22x20 cell in the top row
            // of DynamicTextAlphabet at x = 22 * index, drawn doubled to 44x40. Example: C is
            // index 2, so its source rectangle starts at x = 44.
            int A = 0;
            int B = 1;
            int C = 2;
            int D = 3;
            int E = 4;
            int F = 5;
            int G = 6;
            int H = 7;
            int I = 8;
            int J = 9;
            int K = 10;
            int L = 11;
            int M = 12;
            int N = 13;
            int O = 14;
            int P = 15;
            int Q = 16;
            int R = 17;
            int S = 18;
            int T = 19;
            int U = 20;
            int V = 21;
            int W = 22;
            int X = 23;
            int Y = 24;
            int Z = 25;

            // pixeloffset advances 44 per letter and 66 across the gap between words. For the
            // CASUAL heading, six letters, the gap and four letters span 462 pixels from midpointX
            // - 230, so the heading is close to centred.
            int pixeloffset = 0;
            
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * C, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * A, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * S, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * U, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * A, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * L, 0 * 22, 22, 20), Color.White);
            pixeloffset += 66;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * M, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * O, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * D, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * E, 0 * 22, 22, 20), Color.White);


            // Each blurb line is centred using half its width measured in Font. Its y adds the
            // height of the same text measured in SmallFont.
            string text = "RELAX, GRAB A BAG OF CHIPS AND A";
            text.ToUpper();

            // The first blurb line sits 40 pixels below the heading, and the second 25 pixels
            // below that.
            midpoint += 40;
            
            spriteBatch.DrawString(ScreenManager.Font, text, new Vector2(midpointX - (ScreenManager.Font.MeasureString(text).X/2), midpoint + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            text = "TUB OF BUTTER, AND HAVE SOME FUN.";
            text.ToUpper();

            midpoint += 25;

            spriteBatch.DrawString(ScreenManager.Font, text, new Vector2(midpointX - (ScreenManager.Font.MeasureString(text).X / 2), midpoint + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            // Jumps 150 pixels down to the NORMAL heading. pixeloffset is reset so its letters
            // start again at midpointX - 230.
            midpoint += 150;
            pixeloffset = 0;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * N, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * O, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * R, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * M, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * A, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * L, 0 * 22, 22, 20), Color.White);
            pixeloffset += 66;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * M, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * O, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * D, 0 * 22, 22, 20), Color.White);
            pixeloffset += 44;

            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(midpointX - 230 + pixeloffset, midpoint, 44, 40),
            new Rectangle(22 * E, 0 * 22, 22, 20), Color.White);

            text = "NO CONTINUES. YOU WILL DIE. FREQUENTLY.";
            text.ToUpper();

            midpoint += 40;

            spriteBatch.DrawString(ScreenManager.Font, text, new Vector2(midpointX - (ScreenManager.Font.MeasureString(text).X / 2), midpoint + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            text = "NOT FOR THE FAINT OF HEART.";
            text.ToUpper();

            midpoint += 25;

            spriteBatch.DrawString(ScreenManager.Font, text, new Vector2(midpointX - (ScreenManager.Font.MeasureString(text).X / 2), midpoint + ScreenManager.SmallFont.MeasureString(text).Y), Color.White * alpha);

            // midpointX now holds the full width and is halved at each use below. The prompt sits
            // 10% of the height plus 50 pixels above the bottom, which is y = 598 on a 720-high
            // screen.
            midpointX = spriteBatch.GraphicsDevice.Viewport.Width;
            midpoint = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height* 0.10) - 50;

            if (KeyBoardOnly)
            {
                // The text from Global.KeyBindings.AString() is followed by TO SELECT and centred
                // in yellow.
                string KBKey = Global.KeyBindings.AString() + " TO SELECT";
                spriteBatch.DrawString(ScreenManager.Font, KBKey, new Vector2(midpointX/2 - (ScreenManager.Font.MeasureString(KBKey).X / 2), midpoint+20),
                    Color.Yellow * alpha);

            }
            else
            {
                // The 20x20 button image is scaled 2x with its origin at its bottom-left corner.
                // It therefore covers 40x40 pixels ending at midpoint + 10, starting 20 pixels
                // left of centre, and the word SELECT is centred below at midpoint + 20.
                spriteBatch.Draw(ScreenManager.AButtonImage, new Vector2(midpointX / 2 - 20, midpoint + 10), new Rectangle(0, 0, 20, 20),
                    Color.White * alpha, 0, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000);
                spriteBatch.DrawString(ScreenManager.Font, "SELECT", new Vector2(midpointX / 2 - (ScreenManager.Font.MeasureString("SELECT").X / 2), midpoint+20),
                    Color.Yellow *alpha);
            }
                     
            // This batch is ended before base.Draw runs, so the base screen's drawing comes after
            // everything above.
            spriteBatch.End();

            base.Draw(gameTime);
        }
    }
}

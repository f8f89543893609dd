/*
 * Shows a full-screen summary of one player's collected loot: a 10 by 10 grid of item icons cut
 * from the screen manager's loot sheet, each followed by the count stored in that player's Items
 * array. The screen is a menu with one blank entry, and selecting it calls the base OnCancel.
 * LoadContent must run before Draw, because Draw uses the background texture that LoadContent
 * loads. GetInput polls the gamepad and keyboard into the holding flags and the movement vector.
 * The remaining handlers push confirmation boxes and other screens through the ScreenManager.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace ValtaRa
{
    class LootCollectedScreen : MenuScreen
    {
        /// <summary>
        /// The stick is doubled before GetInput's 0.5 dead-zone test, so a raw deflection under
        /// 0.25 reads as zero. The negative Y scale turns pushing the stick up into a negative
        /// movement.Y, which matches the -1 from the Up key.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2f;
        #region Fields
        ContentManager content;

        Texture2D backgroundTexture;
        Texture2D whitesquareTexture;
        int ydrawoffsetforPC = 0;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        /// <summary>
        /// holdinga starts true and can be set through HoldingA before the first poll; each
        /// GetInput call then overwrites it from the X button or the F key.
        /// </summary>
        bool holdingleft = false, holdingright = false, holdingup = false, holdingdown = false, holdinga = true, holdingb = false;
        Vector2 movement = new Vector2(0, 0);
        /// <summary>
        /// Index into Global.playerglobals used by Draw, cast to int, so PlayerIndex.One reads
        /// entry 0.
        /// </summary>
        PlayerIndex playerindex;

        #endregion

        #region Initialization


        /// <summary>
        /// Constructor.
        /// </summary>
        public LootCollectedScreen(PlayerIndex playerindex) : base("")
        {
            // Create our menu entries.
            MenuEntry returnToMapMenuEntry = new MenuEntry("");

            // Hook up menu event handlers.
            returnToMapMenuEntry.Selected += OnCancel;

            // Add entries to the menu.
            MenuEntries.Add(returnToMapMenuEntry);
            // Moves the title 250 pixels down from where the base constructor put it.
            TitleStartY += 250;
            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

        public bool HoldingA
        {
            set { holdinga = value; }
        }


        /// <summary>
        /// Load graphics content for the menu.
        /// </summary>
        public override void LoadContent()
        {
            // The ContentManager is created only once and then kept, so a repeated LoadContent
            // call reuses it. It loads from the Content folder and takes its services from the
            // owning Game.
            if (content == null) {
                content = new ContentManager(((Game)(ScreenManager).Game).Services, "Content");
            }


            backgroundTexture = content.Load<Texture2D>("gradient");
            whitesquareTexture = content.Load<Texture2D>("Graphics/HUD/whitesquare");
        }

        /// <summary>
        /// Updates the screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Only forwards to the base, so transitions and menu handling come entirely from
            // MenuScreen.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }
        /// <summary>
        /// Gets which input is currently causing the player to move.
        /// </summary>
        public void GetInput(LogicalGamerIndex playerindex)
        {
            // The logical gamer index is mapped to a physical PlayerIndex before polling. The
            // keyboard is also read so that each action has a key alternative: Tab for the left
            // shoulder, Z for the right shoulder and F for the X button.
            GamePadState gamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(playerindex));

            KeyboardState keyboardState = Keyboard.GetState();

            // reset certain keys
            if (gamePadState.IsButtonDown(Buttons.LeftShoulder) || keyboardState.IsKeyDown(Keys.Tab))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }
            if (gamePadState.IsButtonDown(Buttons.RightShoulder) || keyboardState.IsKeyDown(Keys.Z))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }
            if (gamePadState.IsButtonDown(Buttons.X) || keyboardState.IsKeyDown(Keys.F))
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }
            // Example: a raw stick X of 0.2 scales to 0.4, which is under 0.5, so it becomes 0; a
            // raw 0.3 scales to 0.6 and is kept. A raw Y of 0.3 (stick pushed up) becomes -0.6.
            movement.X = gamePadState.ThumbSticks.Left.X * MoveStickScale;
            if (Math.Abs(movement.X) < 0.5f)
                movement.X = 0f;
            movement.Y = gamePadState.ThumbSticks.Left.Y * MoveStickScaleY;
            if (Math.Abs(movement.Y) < 0.5f)
                movement.Y = 0f;

            // D-pad and arrow keys are checked after the stick, so they replace its value with a
            // fixed plus or minus 1. Left wins over right, and up wins over down, when both are
            // held.
            if (gamePadState.IsButtonDown(Buttons.DPadLeft) || (keyboardState.IsKeyDown(Keys.Left)))
            {
                movement.X = -1f;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadRight) || keyboardState.IsKeyDown(Keys.Right))
            {
                movement.X = +1f;
            }
            if (gamePadState.IsButtonDown(Buttons.DPadUp) || (keyboardState.IsKeyDown(Keys.Up)))
            {
                movement.Y = -1f;
            }
            else if (gamePadState.IsButtonDown(Buttons.DPadDown) || keyboardState.IsKeyDown(Keys.Down))
            {
                movement.Y = +1f;
            }
            // The four direction flags depend only on the sign of the final movement, taken after
            // the dead zone and any D-pad override.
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
                holdingup = true;
            }
            else
            {
                holdingup = false;
            }
            if (movement.Y < 0)
            {
                holdingdown = true;
            }
            else
            {
                holdingdown = false;
            }
        }

        #endregion

        #region Handle Input


        /// <summary>
        /// Event handler for when the Quit Game menu entry is selected.
        /// </summary>
        private void QuitGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Only opens a confirmation box for the controlling player; the game is left only if
            // the box is accepted.
            const string message = "Are you sure you want to quit this game?";

            MessageBoxScreen confirmQuitMessageBox = new MessageBoxScreen(message);

            confirmQuitMessageBox.Accepted += ConfirmQuitMessageBoxAccepted;

            ScreenManager.AddScreen(confirmQuitMessageBox, ControllingPlayer);
        }

        private void HowToPlayGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // The new screen goes to the player who selected the entry, taken from the event
            // arguments.
            ScreenManager.AddScreen(new HowToPlayScreen(), e.PlayerIndex);
        }


        /// <summary>
        /// Event handler for when the Return To Map menu entry is selected.
        /// </summary>
        void ReturnToMapMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Asks for confirmation first; leaving the level happens in
            // ConfirmReturnToMapMessageBoxAccepted.
            const string message = "Are you sure you want to exit this level?";

            MessageBoxScreen confirmReturnToMapMessageBox = new MessageBoxScreen(message);

            confirmReturnToMapMessageBox.Accepted += ConfirmReturnToMapMessageBoxAccepted;

            ScreenManager.AddScreen(confirmReturnToMapMessageBox, ControllingPlayer);
        }

        private void OptionsMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen(false), e.PlayerIndex);
        }

        private void LevelUpMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new LevelUpScreen(e.PlayerIndex, false, false), e.PlayerIndex);
        }

        void ViewMoveMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new ViewMoveScreen(), e.PlayerIndex);
        }

        private void ConfirmReturnToMapMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // ExitScreen runs first, so this screen is already leaving by the time the map is
            // triggered.
            ExitScreen();
            ScreenManager.TriggerMap();
        }

        void ConfirmQuitMessageBoxAccepted(object sender, PlayerIndexEventArgs e)
        {
            // We use the loading screen to transition from the game back to the main menu screen.
            LoadingScreen.Load(ScreenManager, false, null, new GameScreen[] {
                new BackgroundScreen(true),
                new MainMenuScreen()});
        }
        #endregion
        /// <summary>
        /// Word-wraps text to the box width. Example with width 100, scale 1, each word 40 wide and
        /// a space 10 wide: "aa bb cc" measures "aa" (40) and "aa bb" (90), then "aa bb cc" (140)
        /// overflows, giving "aa bb \ncc ". A word too wide for the box still gets a line of its
        /// own; if it comes first, an empty line is flushed ahead of it.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = String.Empty;
            string returnString = String.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                // The candidate line is measured with the next word added but before its trailing
                // space. The measured length is multiplied by scale so it can match text drawn
                // enlarged.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = String.Empty;
                }

                line = line + word + ' ';
            }

            // The result keeps a trailing space after the last word, and each wrapped line ends
            // with a space before its newline.
            return returnString + line;
        }
        #region Draw

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Make the menu slide into place during transitions, using a
            // power curve to make things look more interesting (this makes
            // the movement slow down as it nears the end).

		    const int hPad2 = 50;
            Vector2 position = new Vector2(hPad2, hPad2);

            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);

            position.X -= transitionOffset * 200;



            // gradients and textures etc
            // draw these relative to the transitioned screen

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Scale of 1 on X and Y with Z flattened, plus a zero translation, so the batch draws
            // in plain screen pixels.
            Matrix matrix = Matrix.CreateScale(new Vector3(1, 1, 0))
            * Matrix.CreateTranslation(0f, 0f, 0);

            // Immediate mode with PointClamp sampling keeps the 12-pixel loot icons sharp when
            // they are stretched to 48 pixels.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
            int hpad = Global.ForcedTitleSafeAreaY * 2;
            if (hpad == 0)
                hpad = 144;
            // The gradient fills the whole viewport tinted black, multiplied by TransitionAlpha so
            // it fades in and out with the screen's transition.
            spriteBatch.Draw(backgroundTexture, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), Color.Black * TransitionAlpha);

            // Cell (row i, column j) shows item j + i * 10, so the loops cover Items 0 to 99 and
            // Items needs at least 100 entries. Example: i = 2, j = 3 draws item 23's icon from
            // sheet pixels (36, 24) at (380, 140), 48 pixels square, and its count at (430, 165).
            for (int i = 0; i < 10; i++) {
                for (int j = 0; j < 10; j++) {
                    spriteBatch.Draw(ScreenManager.LootSheet, new Rectangle(j * 110 + hPad2, i * 70, 48, 48), new Rectangle( j*12, i*12, 12, 12), Color.White);
                    spriteBatch.DrawString(ScreenManager.Font, "="+Global.playerglobals[(int)playerindex].Items[j + i * 10].ToString(), new Vector2(j * 110 + 50 + hPad2, i * 70 + 25), Color.White);
                }
            }

            
            spriteBatch.End();


            // The base menu draw runs after this batch has ended, so its entries are drawn after
            // the grid.
            base.Draw(gameTime);
        }

        #endregion
    }
}

/*
 * Shows a black screen for two seconds, fading in a black overlay during the last 1.5 seconds,
 * then adds EducationalSotfwareSplashScreen and exits. The constructor checks four logical
 * gamepads and, when none is connected, gives the single menu entry the text Push Any Key.
 * HandleInput, OnCancel and OnSelectEntry have empty bodies, so the screen advances only when the
 * timer runs out. Update drives both the timer and the fade value that Draw uses for the overlay.
 */
#region Using Statements

using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// This screen waits a short time, fades to black and then
    /// moves on to the splash screen
    /// </summary>
    class XboxStorageDelayScreen : MenuScreen
    {
        private ContentManager content;
        Texture2D aslogo;
       
        public SoundEffect lanrivikcheer;
        bool KeyBoardOnly = false;
        /// <summary>
        /// Seconds left before switching screens; starts at 2 and is clamped at 0.
        /// </summary>
        float screentimer;
        /// <summary>
        /// Set when the splash screen is added, so it is added only once even though Update keeps
        /// running with the timer at 0.
        /// </summary>
        bool nextscreenadded;
        bool startaudio;
        float fadeoutamount;
        float screenzoom;
        Vector2 cameraPosition;

        public XboxStorageDelayScreen()
            : base("")
        {
            KeyBoardOnly = false;
            screentimer = 2;
            nextscreenadded = false;
            startaudio = false;
            fadeoutamount = 0;
            screenzoom = 1.0f;
            cameraPosition = new Vector2(0, 0);
            // Each logical gamer is mapped to a PlayerIndex before its pad is read. Keyboard-only
            // mode needs all four pads to be disconnected.
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex( LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex( LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex( LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex( LogicalGamerIndex.Four));
            if (!state1.IsConnected && !state2.IsConnected && !state3.IsConnected && !state4.IsConnected)
            { 
            // if no joystick is connected we're only using keyboard controls
               KeyBoardOnly = true;
            }
            string CText = "";
            if (KeyBoardOnly) { CText = "Push Any Key"; }
            var titleEntry = new MenuEntry(CText); 
            // Selecting the entry calls the empty OnCancel override, so it has no effect.
            titleEntry.Selected += OnCancel;
            MenuEntries.Add(titleEntry);
            TitleStartY -= 50;
        }

        public override void LoadContent()
        {
            // Sets ScreenManager.musicvolume to full when the screen loads.
            ScreenManager.musicvolume = 1.0f;
        }


        /// <summary>
        /// Greedy word wrap. Each word is appended with a trailing space until measuring the
        /// current line plus the next word, times scale, exceeds the box width; at that point the
        /// line is closed with a newline. The measured length is the diagonal of the MeasureString
        /// size, so text height also counts toward the limit. A word wider than the box still goes
        /// on a line by itself.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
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

            returnString = returnString + line;

            return returnString;
        }

        /// <summary>
        /// Counts down the delay, fades out and then goes to the splash screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            screentimer = Math.Max(0, screentimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // Fading starts once 0.5 seconds have passed. The value grows by elapsed seconds, so
            // it is about 1.5 at the switch and the cap of 100 is never reached in this time.
            if (screentimer < 1.5)
            {
                fadeoutamount = Math.Min(100, fadeoutamount + (float)gameTime.ElapsedGameTime.TotalSeconds);
            }

            if (screentimer == 0 && !nextscreenadded)
            {
                nextscreenadded = true;
                this.ScreenManager.AddScreen(new EducationalSotfwareSplashScreen(), null);
                ExitScreen();
            }
        }

        public override void HandleInput(InputState input)
        {
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {
        }

        public override void Draw(GameTime gameTime)
        {
            Rectangle logodest = new Rectangle(0, 0, 720, 300);
            Viewport ResolutionSize = ScreenManager.GraphicsDevice.Viewport;
            float x = ResolutionSize.Width / 2;
            float y = 250;
            Vector2 position = new Vector2(x, y);
            float pow = (float)Math.Pow(TransitionPosition, 2);
            position.X -= pow * 200;
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            // Scales by screenzoom, then shifts by the negated camera position. With the
            // constructor's values of 1 and (0,0), coordinates are left unchanged.
            Matrix initialTransformMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, null, null, null, null, initialTransformMatrix);

            int safe = Global.ForcedTitleSafeAreaY * 2;
            if (safe == 0) { safe = 144; }
            Vector2 drawcenter = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);

            Vector2 picturecenter = new Vector2(logodest.Width / 2, logodest.Height / 2);

            // An opaque black background at the lowest layer depth comes first, then the fade
            // overlay at the highest; both stretch a one-pixel source over the viewport.
            // FrontToBack sorting keeps the overlay on top, and its alpha follows fadeoutamount,
            // reaching full opacity after one second of fading.
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black, 0f, new Vector2(0, 0), SpriteEffects.None, -99f);

            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black * fadeoutamount, 0f, new Vector2(0, 0), SpriteEffects.None, 9999.5f);

            spriteBatch.End();

            // The base menu draws after this batch ends, so its entry text appears over both
            // rectangles.
            base.Draw(gameTime);
        }

            

    }


}

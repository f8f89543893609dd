using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// A splash of one line of text on black: it fades in, stays a few seconds, and hands over to
    /// the next screen, sooner if the player presses select.
    /// </summary>
    abstract class SplashTextScreen : GameScreen
    {
        string text;
        float screentimer;
        bool nextscreenadded = false;

        protected SplashTextScreen(string text, float seconds)
        {
            this.text = text;
            screentimer = seconds;
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        protected abstract GameScreen NextScreen();

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            screentimer = Math.Max(0, screentimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (screentimer == 0)
                MoveOn();
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;
            if (input.IsMenuSelect(null, out playerIndex))
                MoveOn();
        }

        void MoveOn()
        {
            if (nextscreenadded)
                return;
            nextscreenadded = true;
            ScreenManager.AddScreen(NextScreen(), null);
            ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            spriteBatch.Begin();
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, viewport.Width, viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black);
            Vector2 size = font.MeasureString(text);
            spriteBatch.DrawString(font, text, new Vector2(viewport.Width - size.X, viewport.Height - size.Y) / 2, Color.White * TransitionAlpha);
            spriteBatch.End();
        }
    }

    /// <summary>
    /// The first screen when the splash screens are shown: it recommends a pad, then the logo
    /// splash follows.
    /// </summary>
    class ControllerRecommendedScreen : SplashTextScreen
    {
        public ControllerRecommendedScreen()
            : base("A CONTROLLER IS RECOMMENDED", 3f)
        {
        }

        protected override GameScreen NextScreen()
        {
#if XBOX
            return new XboxStorageDelayScreen();
#else
            return new LanriVikScreen();
#endif
        }
    }
}

/*
 * Shows a row of characters crossing the screen, each playing its own looping animation, until the
 * run time is up or a player presses select or cancel. Update adds up the elapsed seconds, Draw
 * turns that time into a position across the screen, and both use RunSeconds, so the walk across
 * and the exit end together.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// Attract mode, opened by the press-start screen when it stands idle: the heroes run across
    /// the street. Any select or cancel, or the end of the run, returns to the title.
    /// </summary>
    class AnimationScreen : GameScreen
    {
        /// <summary>
        /// LoadContent reads this array after every constructor has run, so a subclass only has to
        /// replace it and the direction in its own constructor.
        /// </summary>
        protected int[] characters = { 0, 1, 2, 3 };
        protected int direction = 1;
        float runtime = 0;
        /// <summary>
        /// Sets both when the screen exits and how fast the row moves.
        /// </summary>
        const float RunSeconds = 8f;
        CharacterAnimation[] animations;

        public AnimationScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            animations = new CharacterAnimation[characters.Length];
            // Each runner plays animation row 1, looping, from its own sprite sheet.
            for (int i = 0; i < characters.Length; i++)
                animations[i] = new CharacterAnimation(null, 6, characters[i], true, 1);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            runtime += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // IsExiting keeps ExitScreen from being called again on every frame of the fade out.
            if (runtime > RunSeconds && !IsExiting)
                ExitScreen();
        }

        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;
            if (input.IsMenuSelect(null, out playerIndex) || input.IsMenuCancel(null, out playerIndex))
                ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            // The line of runners crosses the screen once in RunSeconds.
            float across = (viewport.Width + 600) * runtime / RunSeconds - 300;
            // The row starts 300 pixels off one edge and ends 300 past the other; on a 1280 wide
            // screen at 4 seconds, across is 1880 / 2 - 300 = 640, the middle.
            float x = direction > 0 ? across : viewport.Width - across;
            SpriteEffects effects = direction > 0 ? SpriteEffects.None : SpriteEffects.FlipHorizontally;

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, viewport.Width, viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black * TransitionAlpha);
            spriteBatch.Draw(ScreenManager.CutSceneSheet, new Rectangle(0, 0, viewport.Width, viewport.Height), new Rectangle(1614, 712, 120 * 2, 120), Color.White * TransitionAlpha);
            for (int i = 0; i < animations.Length; i++)
            {
                animations[i].transparency = TransitionAlpha;
                // Each runner trails the one before by 120 pixels, and every second runner is
                // drawn 60 pixels lower.
                animations[i].Draw(gameTime, spriteBatch, new Vector2(x - direction * i * 120, viewport.Height * 0.7f + (i % 2) * 60), Color.White, effects, 0f, 6f);
            }
            spriteBatch.End();
        }
    }
}

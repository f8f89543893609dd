/*
 * Draws a fixed list of centred credit lines over a darkened view of the screens below, then lets
 * the MenuScreen base draw its single BACK entry.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// The credits, over the menu; back returns to it. The menu opens them with endofgame false,
    /// and nothing opens them at the game's end.
    /// </summary>
    class CreditsScreen : MenuScreen
    {
        /// <summary>
        /// An empty string leaves a blank row, since each row's height comes from its index alone.
        /// </summary>
        static readonly string[] Lines =
        {
            "CREDITS",
            "",
            "BUILT WITH MONOGAME",
            "TEXT SET IN DEJAVU SANS",
            "",
            "THANK YOU FOR PLAYING",
        };

        public CreditsScreen(PlayerIndex playerIndex, bool endofgame)
            : base("")
        {
            MenuEntry backMenuEntry = new MenuEntry("BACK");
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
            // Places the BACK entry below the credit rows, which start at y 150.
            TitleStartY = 560;
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            // At full transition, the screens below are darkened by two thirds.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            spriteBatch.Begin();
            for (int i = 0; i < Lines.Length; i++)
            {
                Vector2 size = font.MeasureString(Lines[i]);
                // Centres each line horizontally: on a 1280-wide viewport, a 400-pixel line starts
                // at x 440.
                spriteBatch.DrawString(font, Lines[i], new Vector2((viewport.Width - size.X) / 2, 150 + i * font.LineSpacing), Color.White * TransitionAlpha);
            }
            spriteBatch.End();
            // The menu entry is drawn after the credit text.
            base.Draw(gameTime);
        }
    }
}

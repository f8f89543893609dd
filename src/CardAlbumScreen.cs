/*
 * Shows each card in a grid, in colour if the player has unlocked it and as a dim grey box if not,
 * with a count of unlocked cards above and a single BACK entry below. The cards come from the
 * profile of the player who opened the screen.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// The player's achievement cards: the hundred cards in a grid, the unlocked ones face up
    /// from the card sheet (80x112 a card, ten to a row) and the others dark.
    /// </summary>
    class CardAlbumScreen : MenuScreen
    {
        const int Columns = 20;
        PlayerGlobals progress;

        public CardAlbumScreen(PlayerIndex playerIndex)
            : base("")
        {
            // The player's index is turned into a gamer index to choose whose saved progress is
            // shown.
            progress = Global.playerglobals[(int)LogicalGamer.GetGamerIndex(playerIndex)];
            MenuEntry backMenuEntry = new MenuEntry("BACK");
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
            TitleStartY = 620;
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            // Any value above zero counts as unlocked.
            int unlocked = progress.CardsUnlocked.Count(card => card > 0);
            string title = "ACHIEVEMENT CARD ALBUM: " + unlocked + " OF " + PlayerGlobals.Cards;

            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            spriteBatch.Begin();
            spriteBatch.DrawString(ScreenManager.Font, title, new Vector2((viewport.Width - ScreenManager.Font.MeasureString(title).X) / 2, 60), Color.White * TransitionAlpha);
            Point size = new Point(56, 78);
            // Centres the grid; each card takes 60 pixels with its gap, so 20 columns need 1200
            // pixels, which leaves 40 on each side of a 1280 wide screen.
            int left = (viewport.Width - Columns * (size.X + 4)) / 2;
            for (int i = 0; i < PlayerGlobals.Cards; i++)
            {
                // The screen grid has 20 columns, but the sheet has only 10 to a row. Card 23, for
                // example, is drawn at left + 180, y 212, and taken from the sheet at 240, 224.
                Rectangle destination = new Rectangle(left + (i % Columns) * (size.X + 4), 130 + (i / Columns) * (size.Y + 4), size.X, size.Y);
                if (progress.CardsUnlocked[i] > 0)
                    spriteBatch.Draw(ScreenManager.CardSheet, destination, new Rectangle((i % 10) * 80, (i / 10) * 112, 80, 112), Color.White * TransitionAlpha);
                else
                    spriteBatch.Draw(ScreenManager.PixelSheet, destination, new Rectangle(0, 0, 1, 1), Color.DimGray * TransitionAlpha);
            }
            spriteBatch.End();
            // The menu entries are drawn after the grid, so they lie on top of it.
            base.Draw(gameTime);
        }
    }
}

/*
 * Lists the levels player one has beaten as diary entries, ten to a page, with a NEXT PAGE entry
 * only when there is more than one page and a BACK entry in every case. The constructor builds the
 * whole list once from Global.playerglobals[0]. Draw only reads the page it was given. Paging
 * replaces this screen with a new one for the next page.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// Player one's diary of the levels beaten, a page at a time: each entry is a story item of
    /// the level, its name and its best time.
    /// </summary>
    class VigilanteDiaryMenuScreen : MenuScreen
    {
        const int EntriesPerPage = 10;
        List<StoryItem> entries = new List<StoryItem>();
        int page;

        public VigilanteDiaryMenuScreen(int page)
            : base("")
        {
            PlayerGlobals progress = Global.playerglobals[0];
            for (int level = 0; level < PlayerGlobals.Levels; level++)
            {
                if (progress.LevelsBeaten[level] > 0)
                {
                    // Levels that have a FightSceneType member show its name in capitals; numbers
                    // with no member fall back to "LEVEL n".
                    string name = Enum.IsDefined(typeof(FightSceneType), level) ? ((FightSceneType)level).ToString().ToUpper() : "LEVEL " + level;
                    // The larger of the single-player and multiplayer best times is kept, and Draw
                    // reads it as milliseconds.
                    entries.Add(new StoryItem(level, name, (int)Math.Max(progress.LevelBestTimesSP[level], progress.LevelBestTimesMP[level])));
                }
            }
            // This rounds up and never goes below one: 23 entries give (23 + 9) / 10 = 3 pages,
            // and 0 entries still give 1.
            int pages = Math.Max(1, (entries.Count + EntriesPerPage - 1) / EntriesPerPage);
            // The modulo wraps a page past the last back to the first: with 3 pages, page 3
            // becomes 0.
            this.page = page % pages;

            if (pages > 1)
            {
                MenuEntry nextMenuEntry = new MenuEntry("NEXT PAGE");
                nextMenuEntry.Selected += NextPageMenuEntrySelected;
                MenuEntries.Add(nextMenuEntry);
            }
            MenuEntry backMenuEntry = new MenuEntry("BACK");
            backMenuEntry.Selected += OnCancel;
            MenuEntries.Add(backMenuEntry);
            TitleStartY = 600;
        }

        void NextPageMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ScreenManager.AddScreen(new VigilanteDiaryMenuScreen(page + 1), e.PlayerIndex);
            ExitScreen();
        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.SmallFont;
            Vector2 position = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2 - 250, 80);

            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);
            spriteBatch.Begin();
            spriteBatch.DrawString(ScreenManager.Font, "VIGILANTE DIARY", position, Color.White * TransitionAlpha);
            position.Y += 60;
            if (entries.Count == 0)
                spriteBatch.DrawString(font, "NO LEVELS BEATEN YET", position, Color.White * TransitionAlpha);
            for (int i = page * EntriesPerPage; i < Math.Min(entries.Count, (page + 1) * EntriesPerPage); i++)
            {
                TimeSpan time = TimeSpan.FromMilliseconds(entries[i].Time);
                // Entries with a time of 0 show no best time; 83000 ms shows as 1:23.
                string best = entries[i].Time > 0 ? "  BEST TIME " + time.ToString(@"m\:ss") : "";
                spriteBatch.DrawString(font, entries[i].Text + best, position, Color.White * TransitionAlpha);
                position.Y += 36;
            }
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}

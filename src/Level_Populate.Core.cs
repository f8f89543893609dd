using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace ValtaRa
{
    /// <summary>
    /// Builds the layout of one fight: its backdrop, boundaries, objects, people, cut scene events
    /// and trigger lists. FightScene's constructor makes one and calls the method for its type.
    /// </summary>
    partial class Level_Populate
    {
        Level level;
        FightScene fightscene;
        ContentManager content;

        public Level_Populate(Level level, FightScene fightscene, ContentManager content)
        {
            this.level = level;
            this.fightscene = fightscene;
            this.content = content;
        }

        /// <summary>
        /// Screen y just below the players' life and special bars, where tutorial boxes can sit
        /// without covering them: the bars start one and a fifth lines of the HUD font below the
        /// top of the title-safe area, and the two 10-pixel bars end 24 pixels further down.
        /// </summary>
        int BottomOfHUDYPos()
        {
            float textheight = Global.ScreenManager.Font.MeasureString("0").Y;
            return Global.ForcedTitleSafeAreaY + (int)(textheight * 1.2f) + 24;
        }
    }
}

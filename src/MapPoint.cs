/*
 * Represents one selectable point on a map, tied to a fight index and four further fight indices
 * that are stored as given and only read back through properties. The constructor loads a looping
 * sprite animation and then calls UpdateColor. UpdateColor reads the first player's LevelsBeaten
 * record to pick the marker color and decide whether the question and help icons show. Draw
 * renders the sprite and those icons, multiplying every position by the level's MapTextureZoom so
 * the points follow the map's zoom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    class MapPoint
    {
        Vector2 position;
        AnimationPlayer mappointsprite;
        Animation mappointAnimation;
        int fightindex;
        int fightindexleft;
        int fightindexright;
        int fightindexup;
        int fightindexdown;
        string name;
        /// <summary>
        /// Starts as Turquoise, but UpdateColor, run from the constructor, overwrites it before the
        /// first draw.
        /// </summary>
        Color color = Color.Turquoise;
        Level level;
        /// <summary>
        /// Default true; only UpdateColor on a beaten level or the ShowQuestion setter turn it off.
        /// </summary>
        bool showquestion = true;
        bool showfullgameonly = true;
        bool showhelp = false;

        public MapPoint(Level level, int fightscene, Vector2 position, string labelstring, int left, int right, int up, int down)
        {
            this.level = level;
            this.position = position;
            fightindex = fightscene;
            fightindexleft = left;
            fightindexright = right;
            fightindexup = up;
            fightindexdown = down;
            name = labelstring;

            mappointAnimation = new Animation(level.Content.Load<Texture2D>("Graphics/Map/MapPOIlight"), 0.25f, true);
            mappointsprite.PlayAnimation(level, mappointAnimation);

            UpdateColor();
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public bool ShowQuestion
        {
            get { return showquestion; }
            set { showquestion = value; }
        }

        public bool ShowHelp
        {
            get { return showhelp; }
            set { showhelp = value; }
        }

        public int FightIndex
        {
            get
            {
                return fightindex;
            }
        }

        public int FightIndexLeft
        {
            get
            {
                return fightindexleft;
            }
        }

        public int FightIndexRight
        {
            get
            {
                return fightindexright;
            }
        }

        public int FightIndexUp
        {
            get
            {
                return fightindexup;
            }
        }

        public int FightIndexDown
        {
            get
            {
                return fightindexdown;
            }
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// A level counts as beaten when its LevelsBeaten entry for fightindex is above zero, and
        /// then the point gets Turquoise and both icons are hidden. Otherwise the point turns Red,
        /// and the help icon is switched on only for indices matched by isMissFistPuncherLevel. On
        /// that path showquestion keeps whatever value it had, because this method never sets it
        /// back to true.
        /// </summary>
        public void UpdateColor()
        {
            if (Global.playerglobals[0].LevelsBeaten[fightindex] > 0)
            {
                color = Color.Turquoise;
                showquestion = false;
                showhelp = false;
            }
            else
            {
                if (isMissFistPuncherLevel())
                {
                    showhelp = true;
                }
                color = Color.Red;
            }
        }

        private bool isMissFistPuncherLevel()
        {
            // Matches a fixed set of nine fight indices; any other index returns false.
            if (fightindex == 48 || fightindex == 58 || fightindex == 22 || fightindex == 31 || fightindex == 12 || fightindex == 42 || fightindex == 30 || fightindex == 44 || fightindex == 57)
            {
                return true;
            }
            return false;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 questiondrawoffset)
        {
            // Zoom is applied to the final position, so a point at (100, 50) with MapTextureZoom 2
            // draws at (200, 100).
            mappointsprite.Draw(gameTime, spriteBatch, Position * new Vector2(level.MapTextureZoom, level.MapTextureZoom), SpriteEffects.None, color, 0f);
            if (showquestion)
            {
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                    (Position + questiondrawoffset) * new Vector2(level.MapTextureZoom, level.MapTextureZoom), new Rectangle(606, 961, 27, 26), Color.White, 0f,
                    new Vector2(14, 26),
                    2f, SpriteEffects.None, 100f);
            }

            // The help icon sits 15 units above the question icon before zoom. With position (100,
            // 50), offset (0, -10) and zoom 2, the question draws at (200, 80) and the help icon
            // at (200, 50).
            Vector2 heightoffset = new Vector2(0f, -15f);
            if (showhelp)
            {
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                    (Position + questiondrawoffset + heightoffset) * new Vector2(level.MapTextureZoom, level.MapTextureZoom), new Rectangle(637, 962, 48, 24), Color.White, 0f,
                    new Vector2(24, 24),
                    2f, SpriteEffects.None, 100f);
            }
        }
    }
}

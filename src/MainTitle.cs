/*
 * Plays a repeating title animation. Update adds elapsed seconds and, while the total exceeds the
 * current frame's duration, subtracts that duration and steps to the next of nine frames, wrapping
 * to 0. Each step picks one of two 234-pixel columns of the title sheet and a fist scale that
 * rises from 0 to 4 and falls back. Draw renders both centred on the given point, and Reset
 * restarts at frame 0.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class MainTitle
    {
        bool isActive;
        bool isComplete;

        Vector2 position;
        Texture2D titlesprite;
        Texture2D fistsprite;
        int[] frames = new int[7]{0, 1, 2, 3, 4, 5, 6};
        /// <summary>
        /// Seconds each of the nine frames lasts, indexed by currentframe: a 1.5 s opening hold,
        /// quick 0.15 s steps with 0.3 s at the peak, then a 15 s hold on the last frame before
        /// wrapping.
        /// </summary>
        float[] frametimes = new float[9] { 1.5f, 0.15f, 0.15f, 0.15f, 0.3f, 0.15f, 0.15f, 0.15f, 15.0f};
        int currentframe = 0;
        int titleframe = 0;
        int fistsize = 0;
        float time = 0.0f;

        int fightindex;
        Level level;

        Color color;

        public MainTitle(Level level, Vector2 position)
        {
            this.position = position;
            this.level = level;
            // This must come after level is stored, because LoadContent loads through
            // Level.Content.
            LoadContent();
        }

        public bool IsActive { get { return isActive; } set { isActive = value; } }
        public bool IsComplete { get { return isComplete; } set { isComplete = value; } }

        public Vector2 Position { get { return position; } set { position = value; } }
        public Vector2 labelPosition { get { return new Vector2(position.X + 30, position.Y - 10); } }


        public int FightIndex { get { return fightindex; } }

        public Level Level { get { return level; } }

        public Color Color { get { return color; } set { color = value; } }


        public void LoadContent()
        {
            titlesprite = Level.Content.Load<Texture2D>("Graphics/Titles/fistpuncher"); 
            fistsprite = Level.Content.Load<Texture2D>("Graphics/Titles/fist1");
        }

        public void Update(GameTime gameTime)
        {

            time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // A while rather than an if, so a long frame can pass through several frames at once;
            // e.g. at frame 0 with time 1.6, 1.5 is subtracted to leave 0.1, frame 1 starts, and
            // 0.1 < 0.15 ends the loop.
            while (time > frametimes[currentframe])
            {
                time -= frametimes[currentframe];
                AdvanceFrame();
            }

        }

        public void Reset()
        {
            currentframe = 0;
            time = 0.0f;
            titleframe = 0;
            fistsize = 0;
        }

        public void AdvanceFrame()
        {
            currentframe++;
            // Wraps after frame 8 so the index stays within the nine frametimes entries.
            if (currentframe > 8) currentframe = 0;

            switch (currentframe)
            {
                case 0:
                    titleframe = 0;
                    fistsize = 0;
                    break;
                case 1:
                    titleframe = 0;
                    fistsize = 1;
                    break;
                case 2:
                    titleframe = 0;
                    fistsize = 2;
                    break;
                case 3:
                    titleframe = 0;
                    fistsize = 3;
                    break;
                case 4:
                    titleframe = 1;
                    fistsize = 4;
                    break;
                case 5:
                    titleframe = 1;
                    fistsize = 3;
                    break;
                case 6:
                    titleframe = 1;
                    fistsize = 2;
                    break;
                case 7:
                    titleframe = 1;
                    fistsize = 1;
                    break;
                case 8:
                    titleframe = 1;
                    fistsize = 0;
                    break;

            }

        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 thisposition)
        {
            // Source is 34x26 with its origin at the centre, and the integer fistsize is the
            // scale, so at size 0 the fist does not show.
            spriteBatch.Draw(fistsprite, thisposition, new Rectangle(0, 0, 34, 26), Color.White, 0.0f, new Vector2(17, 13), fistsize, SpriteEffects.None, 1.0f);
            spriteBatch.Draw(titlesprite, thisposition, new Rectangle(titleframe * 234, 0, 234, 75), Color.White, 0.0f, new Vector2(117, 37.5f), 3.0f, SpriteEffects.None, 2.0f);
            
        }


    }
}

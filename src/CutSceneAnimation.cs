using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// Plays cut-scene frames from a shared sheet; each table entry packs a sheet cell as tens
    /// digit for row and units digit for column.
    /// </summary>
    class CutSceneAnimation
    {
        ContentManager content;
        float time,
              speed = 0.1f,//speed of frame change
              zoom = 1.0f;
        int framesizex = 80,
            framesizey = 80,
            frameIndex = 0,
            animationnumber = 0;
        Texture2D spritesheet;
        Vector2 position;
        int frameCount;
        int characternumber;
        int[][] AnimationFrameArray ={new int[] {1, 1, 1, 2, 1, 3, 2, 1, 2, 1, 3, 4, 2, 3, 1, 3, 1, 2, 3, 2, 1, 4, 2, 3, 1},
                                      new int[] {10, 10, 10, 10, 11, 10, 10, 10, 10, 10, 10, 10, 10, 10, 11, 10, 10, 10, 10, 10, 10, 10},
                                      new int[] {5, 6, 5, 7, 5, 6, 7, 5, 7, 6, 5, 5, 6, 5, 7, 5, 6, 7, 5, 5, 5, 6, 7, 5, 7, 5, 6, 5, 7, 6, 5, 5, 7, 5, 6, 5 ,6},
                                      new int[] {12, 12, 12, 12, 13, 12, 12, 12, 12, 12, 13, 12, 12, 12, 12, 12, 12, 12, 12, 12, 12, 12, 12, 12, 12},
                                      new int[] {9, 9, 9, 6, 5, 7, 5, 6, 7, 5, 7, 6, 5, 5, 6, 5, 7, 5, 6, 7, 5, 5, 5, 6, 7, 5, 7, 5, 6, 5, 7, 6, 5, 5, 5, 5, 5, 5, 6},
                                      new int[] {8, 8, 8, 5, 6, 5, 7, 5, 6, 7, 5, 7, 6, 5, 5, 6, 5, 7, 5, 6, 7, 5, 5, 5, 6, 7, 5, 7, 5, 6, 5, 7, 6, 5, 5, 5, 5, 5, 5, 6},
                                      new int[] {14, 14, 14, 14, 14, 15, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 16, 17, 17, 17, 17, 17, 17, 17, 17, 15, 14, 14, 14, 14}};
        float[] AnimationSpeed = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0.25f };


        //contructor
        public CutSceneAnimation(int Spritesheet, int animationnumber, float zoom)
        {
            this.zoom = zoom;
            this.animationnumber = animationnumber;
            speed = AnimationSpeed[animationnumber];
            spritesheet = Global.ScreenManager.CutSceneCharacterSheet;
            LoadContent();
            // Length minus one with the modulo below means the last table entry is never shown; a
            // one-entry table would give a zero modulus.
            frameCount = AnimationFrameArray[animationnumber].Length - 1;     //if the final frame is okay then subtract one.
        }

        //loadcontent method
        void LoadContent()
        {

        }

        public void PlayAnimation(int animationnumber)
        {
            this.animationnumber = animationnumber;

            frameCount = AnimationFrameArray[animationnumber].Length - 1;     //if the final frame is okay then subtract one.
            frameIndex = 0;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            //checks to see if it is time to change the frame

            while (time > speed)
            {
                time -= speed;
                frameIndex += 1;
                frameIndex %= frameCount;

            }

            int y = AnimationFrameArray[animationnumber][frameIndex];
            // Values under 10 sit in row 0; for two-digit entries the loop leaves the tens digit,
            // e.g. 13 gives row 1, column 3.
            if (y < 10)
                y = 0;
            else
                while (y >= 10)
                {
                    y = y / 10;
                }

            int x = AnimationFrameArray[animationnumber][frameIndex] - (y * 10);

            //a frame is grabbed based on the set movement type and the version of that movement thats being used. x,y
            Rectangle frame = new Rectangle(x * framesizex,
                                            (y * framesizex),
                                            framesizex,
                                            framesizex);
            
            //renders the entire thing
            spriteBatch.Draw(spritesheet, position,
                             frame, Color.White, 0f, new Vector2(20, 40),
                            zoom, SpriteEffects.None, 1f);
        }

        /// <summary>
        /// Same playback as above but with caller-set colour, flip, depth and a zoom that ignores
        /// the stored one.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, Color color, SpriteEffects spriteeffects, float depth, float zoom1)
        {
            time += (float)gameTime.ElapsedGameTime.TotalSeconds;

            //checks to see if it is time to change the frame

            while (time > speed)
            {
                time -= speed;
                frameIndex += 1;
                frameIndex %= frameCount;

            }

            int y = AnimationFrameArray[animationnumber][frameIndex];
            if (y < 10)
                y = 0;
            else
                while (y >= 10)
                {
                    y = y / 10;
                }

            int x = AnimationFrameArray[animationnumber][frameIndex] - (y * 10);

            //a frame is grabbed based on the set movement type and the version of that movement thats being used. x,y
            Rectangle frame = new Rectangle(x * framesizex,
                                            (y * framesizey),
                                            framesizex,
                                            framesizey);

            //renders the entire thing
            spriteBatch.Draw(spritesheet, position,
                             frame, color, 0f, new Vector2(20, 40),
                            zoom1, spriteeffects, depth);
        }
    }//end of CutSceneAnimation class



}//end of namespace

/*
 * Draws a small looping four-frame flame from ObjectSheet[2]. The constructor picks a random start
 * frame and frame duration, so nearby flames spread across frames and speeds, and swaps in green
 * tints at the TimeLord difficulty. Update advances the frame on a timer, and Draw overlays two
 * faint copies, one mirrored.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    internal class Fire
    {
        Texture2D image;

        Vector2 position;
        float scale;
        Color color1 = Color.White;
        Color color2 = Color.Yellow;

        bool isActive = true;

        float animationspeed = .25F;
        /// <summary>
        /// Starts at .25, so the first frame change comes after a quarter second whatever speed is
        /// picked below.
        /// </summary>
        float animationTime = .25F;
        int animationframe = 0;

        public Fire(Vector2 position, float scale)
        {
            this.position = position;
            this.scale = scale;

            Global.FillRandom();
            // Values below 25, 50 and 75 select frames 0, 1 and 2; any other value selects frame
            // 3.
            int rand = Global.GetRandom();
            if (rand < 25)
            {
                animationframe = 0;
            }
            else
            {
                if (rand < 50)
                {
                    animationframe = 1;
                }
                else
                {
                    if (rand < 75)
                    {
                        animationframe = 2;
                    }
                    else
                    {
                        animationframe = 3;
                    }
                }
            }

            // The same thresholds pick a frame duration from .13 to .16 seconds.
            rand = Global.GetRandom();
            if (rand < 25)
            {
                animationspeed = .13F;
            }
            else
            {
                if (rand < 50)
                {
                    animationspeed = .14F;
                }
                else
                {
                    if (rand < 75)
                    {
                        animationspeed = .15F;
                    }
                    else
                    {
                        animationspeed = .16F;
                    }
                }
            }

            if (Global.Difficulty == (int)GameLevel.TimeLord)
            {
                color1 = Color.Lime;
                color2 = Color.Green;
            }
        }

        public void Update(GameTime gameTime)
        {
            // Clamping at zero means a long frame advances the animation by one step only; the
            // frame then wraps from 3 back to 0.
            this.animationTime = Math.Max(0f, this.animationTime - (float)(gameTime.ElapsedGameTime.TotalSeconds));
            if (this.animationTime == 0)
            {
                animationframe += 1;
                if (animationframe == 4)
                {
                    animationframe = 0;
                }
                this.animationTime = this.animationspeed;
            }
        }

        public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive)
            {
                return;
            }

            // Origin (8, 20) is the bottom centre of the 16 by 20 frame, so position marks the
            // flame's base; the yellow copy at 25% sits under the mirrored white copy at 15%.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], this.position, new Rectangle(2 + 16*animationframe, 99, 16, 20), color2 * .25F, 0f, new Vector2(8, 20), this.scale, SpriteEffects.None, this.position.Y + 99999f);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], this.position, new Rectangle(2 + 16 * animationframe, 99, 16, 20), color1 * .15F, 0f, new Vector2(8, 20), this.scale, SpriteEffects.FlipHorizontally, this.position.Y + 99999f);
        }
    }
}

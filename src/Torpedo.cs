/*
 * Moves a projectile in a straight line toward a target point, then plays an explosion sound and
 * steps through a timed explosion animation before flagging itself for removal. The constructor
 * turns the start-to-target vector into a velocity of speed pixels per second. Update moves the
 * projectile until its Y passes the target's Y. After that, Draw switches from the small spinning
 * shell sprite to the explosion frames, and Destroy becomes true once they finish.
 */
using System;
using Microsoft.Xna
    ;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
#region Using Statements
#endregion

namespace ValtaRa
{
   class Torpedo
   {
       private Vector2 position;
       private Vector2 direction = new Vector2(0, 0);
       private Vector2 destination;
       private bool explode = false;
       private bool destroy = false;
       private float speed = 1.0f;
       private Color color = Color.White;
       private float rotate=0;
       private int frame = 0;
       private float animationtimer = 0.07f;
       
       
      
       /// <summary>
       /// direction holds a velocity, not a unit vector: the normalized offset times speed, applied
       /// per second in Update. Example: start (0,0), target (0,100) and speed 50 give (0,50).
       /// </summary>
       public Torpedo(Vector2 startposition, Vector2 destination, float speed)
       {
           position = startposition;
            this.destination = destination;
            Vector2 d = Vector2.Normalize(destination - startposition);
            direction = d*speed;
            this.speed = speed;
       }


       public bool Destroy
       {
           get { return destroy; }
       }


        void LoadContent()
        {
        }

        public void Update(GameTime gameTime)
        {
            float elapsedtime = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Only the Y coordinate is tested, so arrival counts once the torpedo passes below the
            // target's Y, whatever its X.
            if (position.Y > destination.Y)
            {
                // explode is still false only on the first frame past the target, so the sound
                // plays once.
                if (!explode)
                {
                    // Volume falls and panning shifts as the target moves away from x = 640.
                    // Example: target X 340 gives volume 0.1 - 300/6000 = 0.05 and panning 0.3.
                    float newvolume = 0.1f - Math.Abs(640-destination.X)/6000;
                    float newpanning = (640- destination.X)/1000;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.explosionsounds[0], newvolume * Global.SoundEffectsVolume, 0, newpanning, false, false, false, false);
                   
                }

                // A new frame starts every 0.07 seconds. destroy is set when frame reaches 17,
                // about 1.19 seconds after impact.
                animationtimer = Math.Max(0, animationtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (animationtimer == 0)
                {
                    frame++;
                    if (frame > 16)
                    { destroy = true; }
                    animationtimer = 0.07f;
                }
                explode = true;
            }
            else
            {
                position += direction * elapsedtime;
                rotate += 10f * elapsedtime;
            }
        }
            public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {

            if (explode)
            {
                // Explosion frames are 75-pixel cells in one sheet row starting at x = 2, centered
                // on the impact point and drawn three times larger. rotate keeps the angle it had
                // when movement stopped.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], position, new Rectangle(2 + frame * 75, 1644, 75, 75), Color.White, rotate, new Vector2(37, 37), 3.0f, SpriteEffects.None, 104);
            }
            else
            {
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, position, new Rectangle(303, 769, 9, 9), color * 0.75f, rotate, new Vector2(4, 4), 3.0f, SpriteEffects.None, 104);
            }

        }
    }
}

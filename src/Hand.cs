/*
 * Draws a blinking, slowly growing hand prompt over a fight scene, placed inside the scene's
 * title-safe area and scaled by the level's free zoom. Point, ThumbsUp and ThumbsDown each pick an
 * animation (TimeLord difficulty has its own set), reset the zoom and the one-second timer, and
 * set IsActive. While IsActive is false, Update and Draw return at once. Update counts the timer
 * down and grows the zoom once per second. Draw shows the hand only in the first half of each
 * second and, when pointing, plays the come-on sound once per cycle.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class Hand
    {
        private Vector2 position;

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        SpriteEffects flip = SpriteEffects.None;

        /// <summary>
        /// The tl animations are the TimeLord counterparts, and currentAnimation holds whichever of
        /// the six the last call chose.
        /// </summary>
        private ObjectAnimation pointAnimation, thumbsupAnimation, thumbsdownAnimation, pointAnimationtl, thumbsupAnimationtl, thumbsdownAnimationtl, currentAnimation;

        private ObjectAnimationPlayer sprite, sprite2;
        private Level level;
        private FightScene fightscene;

        public bool IsVisible = false;

        public bool IsActive = false;

        /// <summary>
        /// Horizontal spot as a fraction of the title-safe width: 0.85 for Point and 0.5, the
        /// centre, for either thumb.
        /// </summary>
        float xposition = 0.85f;

        /// <summary>
        /// Counts down from 1 second. Each time it reaches 0 it restarts and the zoom grows, and
        /// Draw hides the hand while it is below 0.5.
        /// </summary>
        float growtimer = 1f;

        /// <summary>
        /// Set by Update at the start of a cycle while pointing and cleared by Draw when the sound
        /// plays, so the sound plays once per visible cycle.
        /// </summary>
        bool playbeep = false;

        bool isComeOn = false;


        public Hand(Level level, FightScene fightscene)
        {
            this.level = level;
            this.fightscene = fightscene;
            LoadContent();
        }


        private void LoadContent()
        {
            // Set up the animations we will use for the hand.
            pointAnimation = new ObjectAnimation(2, new Rectangle(420, 1994, 32, 32), new Rectangle(0, 0, 32, 32), 0.5f, true);
            thumbsupAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);
            thumbsdownAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);

            pointAnimationtl = new ObjectAnimation(3, new Rectangle(420, 1994, 32, 32), new Rectangle(0, 0, 32, 32), 0.5f, true);
            thumbsupAnimationtl = new ObjectAnimation(3, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);
            thumbsdownAnimationtl = new ObjectAnimation(3, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.5f, true);

            if(Global.Difficulty == (int)GameLevel.TimeLord)
                currentAnimation = pointAnimationtl;
            else
                currentAnimation = pointAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
        }

        public void ThumbsUp()
        {
            isComeOn = false;
            xposition = 0.5f;
            if (Global.Difficulty == (int)GameLevel.TimeLord)
                currentAnimation = thumbsupAnimationtl;
            else
                currentAnimation = thumbsupAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
            sprite2.Zoom = 1f;
            growtimer = 1f;
            IsActive = true;
        }

        public void ThumbsDown()
        {
            isComeOn = false;
            xposition = 0.5f;
            if (Global.Difficulty == (int)GameLevel.TimeLord)
                currentAnimation = thumbsdownAnimationtl;
            else
                currentAnimation = thumbsdownAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
            sprite2.Zoom = 1f;
            growtimer = 1f;
            IsActive = true;
        }
        
        public void Point()
        {
            isComeOn = true;
            xposition = 0.85f;
            if (Global.Difficulty == (int)GameLevel.TimeLord)
                currentAnimation = pointAnimationtl;
            else
                currentAnimation = pointAnimation;
            sprite.PlayAnimation(level, currentAnimation);
            sprite2.PlayAnimation(level, currentAnimation);
            sprite2.Zoom = 1f;
            growtimer = 1f;
            IsActive = true;
        }

        public void Update(GameTime gameTime)
        {
            if (!IsActive)
                return;

            // growtimer is exactly 1 only on the first Update after Point or after a reset.
            // Example: at 60 frames per second it drops from 1 to about 0.983 this frame and
            // reaches 0 after 60 frames.
            if (growtimer == 1f && isComeOn)
                playbeep = true;

            growtimer = Math.Max(0f, growtimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // After each full second the zoom rises by 0.1, so it is 1.3 after three cycles.
            if (growtimer == 0f)
            {
                growtimer = 1f;
                sprite2.Zoom += 0.1f;
            }
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!IsActive)
                return;

            IsVisible = false;
            // Hidden while growtimer is below 0.5, which gives half a second on and half a second
            // off. IsVisible reports the state of the last Draw.
            if (growtimer < 0.5f)
                return;

            IsVisible = true;

            if (playbeep && isComeOn)
            {
                playbeep = false;
                Global.ScreenManager.PlaySound(Global.ScreenManager.comeon, 0.5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
            }

            // Converts the title-safe area to world coordinates: the camera offset is added to the
            // forced title-safe origin, then the origin and the size are divided by FreeZoom.
            Rectangle titleSafe = new Rectangle((int)((Global.ForcedTitleSafeAreaX +fightscene.CameraPosition) / level.FreeZoom), (int)((Global.ForcedTitleSafeAreaY +fightscene.CameraPositionY) / level.FreeZoom), (int)(fightscene.TitleSafeArea.Width / level.FreeZoom), (int)(fightscene.TitleSafeArea.Height / level.FreeZoom));

            Color color = Color.White;
            Vector2 ThumbsPosition = new Vector2(titleSafe.X + (float)titleSafe.Width * (xposition) - 16f / level.FreeZoom, (float)titleSafe.Y + ((float)titleSafe.Height * 0.35f));
            // The vertical offset 16 * Zoom - 16 is 0 at zoom 1 and 4 at zoom 1.25, so the sprite
            // moves down as it grows.
            sprite2.Draw(gameTime, spriteBatch, ThumbsPosition + new Vector2(0f, 16f * sprite2.Zoom - 16f), flip, color, 0f, 9990f, -1, 0f);
        }
    }
}

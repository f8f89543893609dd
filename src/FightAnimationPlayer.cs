/*
 * Advances and draws a fighter's sprite animation from a 40x40 sprite sheet, also handling
 * rotation, shadow and a separate looping leg overlay. PlayAnimation picks an animation index into
 * the FightAnimation's per-animation tables and resets the frame state. Draw is called every
 * frame: it adds elapsed time, steps frames, and on a non-looping end chains to that animation's
 * AnimationPlayNext entry. It also raises the strike-frame flag and then issues the SpriteBatch
 * draws. Because this is a struct, callers must keep it in a field and call through that field, or
 * the advanced state is lost on a copy.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    ///<summary>
    /// Controls playback of an animation.
    /// </summary>
    struct FightAnimationPlayer
    {
        /// <summary>
        /// Idle through LeftPunch map to 0 to 3, but PlayAnimation takes a plain int; 0 is turned
        /// into the player's IdleAnimation there.
        /// </summary>
        public enum AnimationType
        {
            Idle,
            Walk,
            RightPunch,
            LeftPunch
        };
        
        Level level;
        // Current animation and keyframe.
        FightAnimation animation;
        bool isLooping;
        /// <summary>
        /// Set on every Draw from its replegs argument; while true the lower leglevel pixels come
        /// from the looping row-1 leg cycle.
        /// </summary>
        bool replacelegs;
        int leglevel;
        /// <summary>
        /// Goes true once the frame index reaches strikeframenumber and stays true until
        /// ResetStrikeFrame or the next PlayAnimation clears it.
        /// </summary>
        bool strikeframe;
        /// <summary>
        /// Set when an animation starts or its frame index wraps to 0, and cleared only by
        /// ResetStrikeFrame or the setter.
        /// </summary>
        bool frameindexreset;
        int strikeframenumber;
      
        /// <summary>
        /// Index of the current animation, used as the key into every per-animation table of the
        /// FightAnimation.
        /// </summary>
        int playing;
        int frameIndex;
        int legframeIndex;
        /// <summary>
        /// Length of the current frame array, cached when the animation starts so Draw can wrap or
        /// clamp the index.
        /// </summary>
        int framecount;
        /// <summary>
        /// Rotation position from 0 to 7, in eighths of a turn.
        /// </summary>
        int rotatestep;
        
        float rotateangle;
        /// <summary>
        /// Multiplies each frame's duration, so 2 halves the playback rate; 0 counts as unset.
        /// </summary>
        float speed;
        /// <summary>
        /// Copied from level.Zoom when an animation starts and used as the sprite scale.
        /// </summary>
        float zoom;
        
        // Amount of time 
        float time;
        /// <summary>
        /// Seconds accumulated for the leg cycle, kept apart from the body's time so leg stepping
        /// follows its own rate.
        /// </summary>
        float legtime;
        public float HelicopterShadowYPos;
        public bool UsingHelicopterShadowYPos;

        /// <summary>
        /// Gets the animation which is currently playing.
        /// </summary>
        public FightAnimation Animation
        {
            get { return animation; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
        }

        public bool ReplaceLegs
        {
            get { return replacelegs; }
        }

        public bool StrikeFrame
        {
            get { return strikeframe; }
            set { strikeframe = value; }
        }

        public bool FrameIndexReset
        {
            get { return frameindexreset; }
            set { frameindexreset = value; }
        }

        public int StrikeFrameNumber
        {
            get { return strikeframenumber; }
            set { strikeframenumber = value; }
        }

        public int Playing
        {
            get { return playing; }
        }

        /// <summary>
        /// Gets the current index. This is the location in the frame cycle that is currently being displayed.
        /// </summary>
        public int FrameIndex
        {
            get { return frameIndex; }
        }

        public int LegFrameIndex
        {
            get { return legframeIndex; }
        }

        public float Speed
        {
            get { return speed; }
            set { speed = value; }
        }

        public float Zoom
        {
            get { return zoom; }
        }

        /// <summary>
        /// Gets the origin at which the current frame should be
        /// drawn.  This is the center of the frame width at
        /// the very bottom of the sprite.
        /// </summary>
        public Vector2 Origin
        {
            get 
            {
                // Bottom-centre origin, so the given position marks the sprite's feet.
                return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight); 
            }
        }

        public Vector2 LegOrigin
        {
            get
            {
                // Places the leg strip's top edge, leglevel pixels above the bottom of the source
                // frame, at the draw position.
                return new Vector2(Animation.FrameWidth / 2.0f, leglevel);
            }
        }

        public Vector2 RotateOrigin
        {
            get
            {
                // Centre of the frame, used so a rotating sprite spins in place rather than about
                // its feet.
                return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f);
            }
        }

        public Vector2 ShadowOrigin
        {
            get
            {
                return new Vector2(10.0f, 11.0f);
            }
        }

        public void ResetStrikeFrame()
        {
            FrameIndexReset = false;
            StrikeFrame = false;
        }
      
        /// <summary>
        /// Redirects some transitions, updates speed, and returns early if nothing changed;
        /// otherwise it loads the new animation's frame count, looping flag and strike frame. With
        /// combo true the frame index and time are kept, so the new animation continues at the same
        /// position.
        /// </summary>
        public void PlayAnimation(Level level, FightAnimation animation, int newanimation, bool combo, float speed)
        {
            // While animation 148 plays, any request other than 148 or 7 becomes 149, which also
            // resets the player's idle animation and may start music once.
            if (playing == 148 && newanimation != 148 && newanimation != 7)
            {
                newanimation = 149;
                animation.Player.IdleAnimation = 0;
                if (Global.ScreenManager.StartMusicOnWakeUp)
                {
                    Global.ScreenManager.PlaySurge();
                    Global.ScreenManager.PlayFightSceneMediaPlayerMusic(1);
                    Global.ScreenManager.StartMusicOnWakeUp = false;
                }
            }
            if (newanimation == 10 && animation.Player.TestVanCollisions())
            {
                newanimation = 9; // sliding => now knocked back due to immediately hitting the van
            }
            // A speed of 1 leaves an earlier non-default speed in place; for example, speed 2 set
            // before and then a call with 1 keeps 2. This runs before the early return, so it
            // applies even when the animation does not change.
            if (this.speed == 0 || speed != 1) // speed == 0 is the default
            {
                this.speed = speed;
            }
            // Re-requesting the running animation at the same zoom does nothing unless combo
            // forces a restart of the tables.
            if ((playing == newanimation && zoom/1 == level.Zoom) && !combo)
            {
                return;
            }
            animation.Player.IsDashing = false;
            if (newanimation == 0) // 0 = idle
            {
                // Idle resolves to the player's chosen idle animation, and its speed is always
                // forced back to 1.
                newanimation = animation.Player.IdleAnimation;
                this.speed = 1;
            }
            replacelegs = false;
            
            this.level = level;
            this.animation = animation;
            this.playing = newanimation;
            this.zoom = (float)level.Zoom;
            // Reset to first frame of new animation.

            framecount = this.Animation.AnimationFrameArray[playing].Length; // framecounts are not consistent from animation to animation
            isLooping = this.Animation.AnimationLooping[playing];
            rotatestep = 0;
            rotateangle = 0;
            frameindexreset = true;
            strikeframe = false; // this is recaulated every frame
            strikeframenumber = this.Animation.AnimationStrikeFrames[playing]; // only this (playing) has to be set (= looked up), because this is needed for the detection of collisions.

            if (!combo)
            {
                this.frameIndex = 0;
                this.time = 0.0f;
            }
        }

        public void PlayAnimation(Level level, FightAnimation animation, int a, bool combo)
        {
            PlayAnimation(level, animation, a, combo, 1f);
        }
        public void PlayAnimation(Level level, FightAnimation animation, int a)
        {
            PlayAnimation(level, animation, a, false, 1f);
        }

        /// <summary>
        /// Draws the current frame of the animation at the provided location.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe, bool replegs, int leglevel)
        {
            // Replacelegs and leglevel are taken from the caller on every call, so they describe
            // only the current draw.
            replacelegs = replegs;
            this.leglevel = leglevel;

            if (Animation == null)
            {
                throw new NotSupportedException("No animation is currently playing.");
            }

            Vector2 origin = Origin;

            // The per-frame offset is read before the frames are advanced below, so it belongs to
            // the frame shown on the previous call.
            Vector2 drawPosition = position + new Vector2(0, animation.YDrawOffset[playing][FrameIndex]); // a minor y-offset for the drawing of the frames (e.g. 2 pixels for the car getdown)

            
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                // Time stops while either pause menu is open.
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            }
            // Steps as many frames as the elapsed time covers; with a duration of 0.1 and speed 1,
            // 0.25 s steps two frames and leaves 0.05.
            while (time > Animation.AnimationQualities[0][playing]*speed)
            {
                time -= Animation.AnimationQualities[0][playing]*speed;
                
                if (playing == 108 && frameIndex == 1)
                {
                    playing = 108;
                    Animation.Player.TestCount += 10;
                }
                if (IsLooping)
                {
                    frameIndex = (frameIndex + 1) % framecount;
                }
                else
                {
                    // A non-looping animation stops at its last index, and reaching it immediately
                    // starts the AnimationPlayNext animation from frame 0.
                    frameIndex = (int)Math.Min(frameIndex + 1, framecount - 1);
                    if (frameIndex == framecount - 1) // the order is crucial here, as else the above line messes up the animation.
                    {
                        PlayAnimation(level, animation, Animation.AnimationPlayNext[playing]);
                        // Overwrites only this call's rotate argument with the new animation's
                        // rotation value.
                        rotate = Animation.AnimationQualities[1][playing]; // to get a valid rotation at hand for the first pass through the animation (because we changed the animation cycle, without running this loop a second time)
                    }
                }

                // The turn direction depends on facing, so a mirrored sprite spins the other way.
                if (rotate > 0)
                {
                    if (spriteEffects == SpriteEffects.None)
                    {
                        rotatestep++;
                    }
                    else
                    {
                        rotatestep--;
                    }
                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;
                    // Maps the step to radians counted down from a full turn; for example, step 2
                    // gives 6.283 - 1.571 * 2 = 3.141, and step 0 gives about one full turn.
                    rotateangle = 6.283f - ((6.283f / 8.0f) * rotatestep);
                }
                else if (rotate < 0) // reverse direction
                {
                    if (spriteEffects == SpriteEffects.None)
                    {
                        rotatestep--;
                    }
                    else
                    {
                        rotatestep++;
                    }
                    if (rotatestep > 7) rotatestep = 0;
                    if (rotatestep < 0) rotatestep = 7;
                    rotateangle = 6.283f - ((6.283f / 8.0f) * rotatestep);
                }
                else
                {
                    rotateangle = 0;
                }

                if (frameIndex == 0) frameindexreset = true;

                // Each frame reached during the catch-up loop can trigger its sound, including
                // frames that are never drawn.
                if (Animation.PlaySound[playing][FrameIndex] > 0)
                {
                    animation.Player.PlayAnimationSound(Animation.PlaySound[playing][FrameIndex]);
                }

            }

            if (frameIndex == strikeframenumber)
            {
                strikeframe = true;
            }

            
            if (rotate != 0)
            {
                origin = RotateOrigin;
                // The frame centre is lifted half a frame height times zoom, so with zoom 2 and a
                // 40-pixel frame the centre sits 40 pixels above the position and the feet stay
                // near it. The YDrawOffset is dropped here.
                drawPosition = new Vector2(position.X, position.Y - RotateOrigin.Y * zoom);
            }

            int sourceframe;
            // A freeze frame wins over the table and is never mirrored.
            if (freezeframe > -1)
            {
                sourceframe = freezeframe;
            }
            else if (Animation.AnimationFrameArray[playing][FrameIndex] < 0) // negative entries are mirrored frames
            {
                sourceframe = Animation.AnimationFrameArray[playing][FrameIndex] * (-1); // because frameArray stores negative numbers mirrored images
                if (spriteEffects == SpriteEffects.None)
                {
                    spriteEffects = SpriteEffects.FlipHorizontally; // flip horizontally
                }
                else
                {
                    spriteEffects = SpriteEffects.None;
                }
            }
            else
            {
                sourceframe = Animation.AnimationFrameArray[playing][FrameIndex];
            }

            int multiple = sourceframe;
            // Splits the frame number into a sheet row (leading digit) and column (the rest). For
            // example, 23 gives row 2, column 3, so the source is at (120, 80); 7 gives row 0,
            // column 7, so the source is at (280, 0).
            if (multiple < 10)
            {
                multiple = 0;
            }
            while (multiple >= 10)
            {
                multiple /= 10;
            }
            int subtrahend = sourceframe - multiple * 10;

            Rectangle sourceRectangle = new Rectangle((subtrahend) * 40, multiple * 40, 40, 40);


            // No shadow is drawn on the special truck level while the player is inside the given
            // position bounds; all bounds are exclusive.
            if (!(Animation.Player.FightScene.SpecialTruckLevel
                && Animation.Player.Position.X > 22 && Animation.Player.Position.X < 295
                && Animation.Player.Position.Y > 77 && Animation.Player.Position.Y < 106))
            {
                // The shadow is drawn at half the sprite zoom, one layer unit below the player's
                // Y, at either the stored helicopter Y or the player's own Y.
                if (UsingHelicopterShadowYPos)
                {
                    spriteBatch.Draw(Animation.ShadowTexture, new Vector2(position.X, HelicopterShadowYPos),
                        Animation.ShadowSource, Color.White, 0, ShadowOrigin, zoom / 2, SpriteEffects.None,
                        Animation.Player.Position.Y - 1);
                }
                else
                {
                    spriteBatch.Draw(Animation.ShadowTexture, new Vector2(position.X, Animation.Player.Position.Y),
                        Animation.ShadowSource, Color.White, 0, ShadowOrigin, zoom / 2, SpriteEffects.None,
                        Animation.Player.Position.Y - 1);
                }
            }

            //LEGS
            if (replacelegs)
            {

                if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                {
                    legtime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                }
                // Legs always use animation 1's frame duration and cycle through its first four
                // frames, whatever animation is playing.
                while (legtime > Animation.AnimationQualities[0][1])
                {
                    legtime -= Animation.AnimationQualities[0][1];
                    legframeIndex = (legframeIndex + 1) % 4;
                }
                // The body is cut short by leglevel pixels, and the leg strip fills that bottom
                // band, taken from the row-1 frame used as a plain column.
                sourceRectangle = new Rectangle((subtrahend) * 40, multiple * 40, 40, 40 - leglevel);
                Rectangle legsourceRectangle = new Rectangle(animation.AnimationFrameArray[1][legframeIndex] * 40, 40 - leglevel, 40, leglevel);
                spriteBatch.Draw(animation.Texture, drawPosition, legsourceRectangle, color, rotateangle, LegOrigin, zoom, spriteEffects, layer);
            }
            
            // The body is drawn after the legs on the same layer depth.
            spriteBatch.Draw(animation.Texture, drawPosition, sourceRectangle, color, rotateangle, origin, zoom, spriteEffects, layer);
            
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int freezeframe)
        {
            // Disables leg replacement and passes the stored leglevel back in.
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, freezeframe, false, leglevel);
        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            // White tint, no rotation, layer 0 and no freeze frame.
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0, 0, -1);
        }

        public void SetHelicopterShadowPosition()
        {
            // Captures the player's Y at this moment; the shadow stays at that height afterwards
            // because nothing in this struct clears the flag.
            HelicopterShadowYPos = Animation.Player.Position.Y;
            UsingHelicopterShadowYPos = true;
        }
    }
}

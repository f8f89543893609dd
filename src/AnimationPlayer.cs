using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// Controls playback of an Animation.
    /// </summary>
    struct AnimationPlayer
    {
        /// <summary>
        /// Gets the animation which is currently playing.
        /// </summary>
        public Animation Animation
        {
            get { return animation; }
        }
        Animation animation;


        /// <summary>
        /// Gets the index of the current frame in the animation.
        /// </summary>
        public int FrameIndex
        {
            get { return frameIndex; }
        }
        int frameIndex;
        float zoom;
        public float Zoom
        {
            get { return zoom; }
        }


        /// <summary>
        /// The amount of time in seconds that the current frame has been shown for.
        /// </summary>
        float time;


        /// <summary>
        /// Gets a texture origin at the center of each frame.
        /// </summary>
        public Vector2 Origin
        {
            // Origin rotates and scales the frame about its centre, so the position passed to Draw
            // is the frame centre.
            get { return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f); }
        }


        /// <summary>
        /// Begins or continues playback of an animation.
        /// </summary>
        public void PlayAnimation(Level level, Animation animation)
        {
            // If this animation is already running, do not restart it.
            if (Animation == animation)
                return;

            // Start the new animation.
            this.animation = animation;
            this.frameIndex = 0;
            this.time = 0.0f;
            // Zoom is captured only when the animation changes, so a later change to level.Zoom is
            // not picked up until a different animation starts.
            this.zoom = level.Zoom;
        }


        /// <summary>
        /// Advances the time position and draws the current frame of the animation.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate)
        {
            // Draw cannot run before PlayAnimation has assigned an animation.
            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");

            // Process passing time.
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Frames advance only while time exceeds FrameTime, so a long frame gap can skip
            // several frames in one draw; any leftover time carries over to the next call.
            while (time > Animation.FrameTime)
            {
                // Advance the frame index; either loop or stay at the end.
                time -= Animation.FrameTime;

                // Looping wraps to frame 0; otherwise the index is held at FrameCount - 1. For a
                // 4-frame clip that means 3,0,1 when looping and 3,3,3 when not.
                if (Animation.IsLooping)
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                else
                    frameIndex = (int)Math.Min(frameIndex + 1, Animation.FrameCount - 1);
            }

            // Source rectangle, based upon FrameIndex
            Rectangle source = new Rectangle(FrameIndex * Animation.Texture.Height, 0, Animation.Texture.Height, Animation.Texture.Height);
            // Each frame is assumed to be a square cell as wide as the texture is tall, laid out
            // in one horizontal strip. Frame 2 of a 64-pixel-high strip starts at x = 128.
            spriteBatch.Draw(Animation.Texture, position, source, color, rotate, Origin, zoom, spriteEffects, 0.0f);
        }

        /// <summary>
        /// Draws the current frame of the animation.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0f);
        }
    }
}

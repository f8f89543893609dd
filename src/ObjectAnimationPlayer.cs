#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Diagnostics;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// Controls playback of an ObjectAnimation. The animation itself is kept in a
    /// separate ObjectAnimation object so that multiple enemies can play
    /// the same animation at the same time, but maintain their own independent animation
    /// playback state.
    /// </summary>
    struct ObjectAnimationPlayer
    {
        /// <summary>
        /// Gets the animation which is currently playing.
        /// </summary>
        public ObjectAnimation Animation
        {
            get { return animation; }
        }

        // The animation being played.
        ObjectAnimation animation;

        /// <summary>
        /// The step runs 0 to 7 and picks one of eight spin angles; it is kept between calls so the
        /// spin continues across frames.
        /// </summary>
        private int rotatestep;
        private float rotateangle;

        /// <summary>
        /// Gets the index of the current frame in the animation.
        /// </summary>
        public int FrameIndex
        {
            get { return frameIndex; }
            set { frameIndex = value; }
        }

        // The index of the current frame in the animation.
        int frameIndex;

        /// <summary>
        /// Gets or sets the zoom.
        /// </summary>
        public float Zoom
        {
            get { return zoom; }
            set { zoom = value; }
        }

        private float zoom;

        /// <summary>
        /// The amount of time in seconds that the current frame has been shown for.
        /// </summary>
        public float time;

        /// <summary>
        /// Gets a texture origin at the bottom center of each frame.
        /// </summary>
        public Vector2 Origin
        {
            // A bottom-center origin lets the position mark the spot where the object stands.
            get { return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight); }
        }

        public Vector2 RotateOrigin
        {
            get { return new Vector2(Animation.FrameWidth / 2.0f, Animation.FrameHeight / 2.0f); }
        }

        public Vector2 HangOrigin
        {
            get { return new Vector2(Animation.FrameWidth / 2.0f, 3.0f); }
        }

        /// <summary>
        /// Begins or continues playback of an animation.
        /// </summary>
        public void PlayAnimation(Level level, ObjectAnimation animation)
        {
            PlayAnimation(level, animation, 0, 1.0f);
        }

        public void PlayAnimation(Level level, ObjectAnimation animation, int startframe)
        {
            PlayAnimation(level, animation, startframe, 1.0f);
        }

        /// <summary>
        /// Sets the start frame, resets the frame timer, and sets the draw scale for a newly chosen
        /// animation.
        /// </summary>
        public void PlayAnimation(Level level, ObjectAnimation animation, int startframe, float scale)
        {
            // Asking for the animation that is already playing keeps its frame, time and zoom, so
            // calling this every update does not restart it.
            if (this.Animation == animation)
                return;

            this.animation = animation;

            // if animation is played again, this must be done again, like on every new kick/punch/whatever

            frameIndex = startframe;

            // This clears leftover time from the previous animation so the start frame gets its
            // full duration.
            time = 0.0f;

            zoom = scale;
        }

        /// <summary>
        /// Advances the time position and draws the current frame of the animation.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int holdframe, float hang)
        {
            Vector2 tmpOrigin = Origin;
            Vector2 tmpPosition = position;
            // Each object number adds 0.001 to the layer depth, plus a base 0.0001, so objects
            // drawn on the same layer still sort in a stable order. For example, object 3 on layer
            // 0.5 draws at 0.5031.
            float layeroffset = ((float) ObjectNumber) * 0.001f + 0.0001f;


            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");

            // Process passing time.
            if ((Global.ScreenManager.PauseMenuShowing == false) && (Global.ScreenManager.DojoPauseShowing == false))
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            // A long frame can cover several frame times, so the loop advances one frame per
            // elapsed FrameTime, and the leftover time carries into the next call.
            while (time > Animation.FrameTime)
            {
                time -= Animation.FrameTime;

                // Advance the frame index; looping or clamping as appropriate.
                if (rotate > 0)
                {
                    // Unflipped sprites step forward and flipped sprites step backward, so the
                    // spin direction follows the facing.
                    if (spriteEffects == SpriteEffects.None)
                        rotatestep++;
                    else
                        rotatestep--;

                    if (rotatestep > 7)
                        rotatestep = 0;
                    if (rotatestep < 0)
                        rotatestep = 7;

                    // Each step is 0.785375 rad, roughly an eighth of a turn, subtracted from
                    // about 2*pi, so step 0 gives 6.283, step 2 gives about 4.712 and step 7 gives
                    // about 0.785.
                    rotateangle = 6.283f - 0.785375f * (float)rotatestep;
                }
                // Rotate values 23, 24 and 25 still spin through the block above on each tick,
                // then overwrite the angle with a fixed tilt of about +22.5, -22.5 or -11.25
                // degrees.
                if (rotate == 23)
                    rotateangle = 0.3926875f;
                else if (rotate == 24)
                    rotateangle = -0.3926875f;
                else if (rotate == 25)
                    rotateangle = -0.19634375f;

                // Looping wraps back to frame 0; otherwise the index stops on the last frame and
                // stays there.
                if (Animation.IsLooping)
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                else
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
            }
            // A hold frame replaces whatever the timer chose, but the timer and spin still advance
            // underneath it. The value is used as given and is not checked against FrameCount.
            if (holdframe > -1)
                frameIndex = holdframe;

            // Calculate the source rectangle of the current frame.
            Rectangle source = new Rectangle(FrameIndex * Animation.FrameWidth + Animation.Source.X, Animation.Source.Y, Animation.FrameWidth, Animation.FrameHeight);


            // if boomerang, stick origin to center of boomerang tile
            if (rotate > 0.0f)
            {
                tmpOrigin = RotateOrigin;
                // Moving the draw point up by half a frame height keeps the spinning tile's center
                // where its bottom center would have been.
                tmpPosition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }
            else if (hang > 0.0f)
            {
                tmpOrigin = HangOrigin;
                // The pivot sits 3 pixels below the top edge of the frame, so the position is
                // raised by the same 3 pixels to keep the frame's placement.
                tmpPosition = new Vector2(position.X, position.Y - HangOrigin.Y);
                // Hang 200 gives angle 0; hang 100 gives (100/10)*0.06283, about 0.628 rad.
                // Smaller hang values swing further, and values above 200 swing the other way.
                rotateangle = ((200.0f - ((float)hang)) / 10.0f) * 0.06283f;
            }
            else
            {
                // Without spin or hang the sprite is drawn upright, which also clears any angle
                // left from earlier spinning.
                rotateangle = 0;
            }

            // The texture comes either from the shared object sheets or from the animation's own
            // texture; the source rectangle is offset by Animation.Source in both cases.
            if (Animation.ObjectUsesSpriteSheet)
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[Animation.ObjectSheetNumber], tmpPosition, source, color, rotateangle, tmpOrigin, zoom, spriteEffects, layer + (layeroffset));
            else
                spriteBatch.Draw(Animation.Texture, tmpPosition, source, color, rotateangle, tmpOrigin, zoom, spriteEffects, layer + (layeroffset));
        }

        /// <summary>
        /// This draws untinted with no spin, no hang and no hold frame, at layer 0.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            
            Draw(gameTime, spriteBatch, position, spriteEffects, Color.White, 0.0f, 0.0f, -1, 0.0f);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer)
        {
            Draw(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, -1, 0.0f);
        }

        /// <summary>
        /// This is the same as Draw except for which sheet is used and the tint applied to it.
        /// </summary>
        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer, int holdframe, float hang)
        {
            Vector2 tmpOrigin = Origin;
            Vector2 tmpPosition = position;
            float layeroffset = ((float) ObjectNumber) * 0.001f + 0.0001f;

            if (Animation == null)
                throw new NotSupportedException("No animation is currently playing.");

            // Process passing time.
            if ((Global.ScreenManager.PauseMenuShowing == false) && (Global.ScreenManager.DojoPauseShowing == false))
                time += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (time > Animation.FrameTime)
            {
                time -= Animation.FrameTime;

                // Advance the frame index; looping or clamping as appropriate.
                if (rotate > 0)
                {
                    if (spriteEffects == SpriteEffects.None)
                        rotatestep++;
                    else
                        rotatestep--;

                    if (rotatestep > 7)
                        rotatestep = 0;
                    if (rotatestep < 0)
                        rotatestep = 7;

                    rotateangle = 6.283f - 0.785375f * (float)rotatestep;
                }
                if (rotate == 23)
                    rotateangle = 0.3926875f;
                else if (rotate == 24)
                    rotateangle = -0.3926875f;
                else if (rotate == 25)
                    rotateangle = -0.19634375f;

                if (Animation.IsLooping)
                    frameIndex = (frameIndex + 1) % Animation.FrameCount;
                else
                    frameIndex = Math.Min(frameIndex + 1, Animation.FrameCount - 1);
            }
            if (holdframe > -1)
                frameIndex = holdframe;

            // Calculate the source rectangle of the current frame.
            Rectangle source = new Rectangle(FrameIndex * Animation.FrameWidth + Animation.Source.X, Animation.Source.Y, Animation.FrameWidth, Animation.FrameHeight);


            // if boomerang, stick origin to center of boomerang tile
            if (rotate > 0.0f)
            {
                tmpOrigin = RotateOrigin;
                tmpPosition = new Vector2(position.X, position.Y - RotateOrigin.Y);
            }
            else if (hang > 0.0f)
            {
                tmpOrigin = HangOrigin;
                tmpPosition = new Vector2(position.X, position.Y - HangOrigin.Y);
                rotateangle = ((200.0f - ((float)hang)) / 10.0f) * 0.06283f;
            }
            else
            {
                rotateangle = 0;
            }

            // Draw2 uses the sheet after the animation's own sheet and draws it untinted, while a
            // plain texture still takes the given color.
            if (Animation.ObjectUsesSpriteSheet)
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[Animation.ObjectSheetNumber + 1], tmpPosition, source, Color.White, rotateangle, tmpOrigin, zoom, spriteEffects, layer + (layeroffset));
            else
                spriteBatch.Draw(Animation.Texture, tmpPosition, source, color, rotateangle, tmpOrigin, zoom, spriteEffects, layer + (layeroffset));
        }

        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects)
        {
            Draw2(gameTime, spriteBatch, position, spriteEffects, Color.White, 0.0f, 0.0f, -1, 0.0f);
        }

        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch, Vector2 position, SpriteEffects spriteEffects, Color color, float rotate, float layer)
        {
            Draw2(gameTime, spriteBatch, position, spriteEffects, color, rotate, layer, -1, 0.0f);
        }

        public int ObjectNumber
        {
            get { return objectnumber; }
            set { objectnumber = value; }
        }

        private int objectnumber;
    }
}

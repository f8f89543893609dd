using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// A strip of square frames in one texture, as high as the texture is tall, played at a fixed
    /// frame time. PersonAnimation and FightAnimation derive from it and give their own frame
    /// sizes.
    /// </summary>
    class Animation
    {
        Texture2D texture;
        float frameTime;
        bool isLooping;

        public Animation(Texture2D texture, float frameTime, bool isLooping)
        {
            this.texture = texture;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
        }

        public Texture2D Texture
        {
            get { return texture; }
        }

        /// <summary>
        /// Seconds each frame is shown.
        /// </summary>
        public float FrameTime
        {
            get { return frameTime; }
        }

        public bool IsLooping
        {
            get { return isLooping; }
        }

        /// <summary>
        /// The frames side by side in the texture.
        /// </summary>
        public int FrameCount
        {
            get { return Texture.Width / FrameWidth; }
        }

        /// <summary>
        /// Frames are square, so the width is the texture's height.
        /// </summary>
        public virtual int FrameWidth
        {
            get { return Texture.Height; }
        }

        public virtual int FrameHeight
        {
            get { return Texture.Height; }
        }
    }
}

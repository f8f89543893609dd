/*
 * Describes one object animation: either a source strip on a numbered sprite sheet, or a
 * standalone texture whose single frame is its bounds. The bounds set the frame size, and
 * FrameCount divides the source width by the frame width, so a 128-wide source with 64-wide bounds
 * gives 2 frames. The sheet constructor sets ObjectUsesSpriteSheet to true and the texture
 * constructors set it to false.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    class ObjectAnimation
    {
        private int objectSheetNumber;
        private int objectSheetNumberTheyLive;
        private Rectangle source;
        private Texture2D texture;
        private Texture2D theylivetexture;
        private float frameTime;
        private bool isLooping;
        private Rectangle bounds;

       /// <summary>
       /// This is true after the sheet constructor and false after either texture constructor.
       /// </summary>
       public bool ObjectUsesSpriteSheet = true;

        public ObjectAnimation(int spritesheet, Rectangle source, Rectangle bounds, float frameTime, bool isLooping)
        {
            ObjectUsesSpriteSheet = true;
            this.objectSheetNumber = spritesheet;
            this.source = source;
            this.bounds = bounds;
            this.frameTime = frameTime;
            this.isLooping = isLooping;
        }

        /// <summary>
        /// Single-texture objects reuse the sheet constructor for shared setup. The sheet number
        /// passed to it is not used, and the source is the bounds, one frame. This forces looping
        /// on, so the isLooping argument is ignored.
        /// </summary>
        public ObjectAnimation(Texture2D texture, Rectangle bounds, float frameTime, bool isLooping) : this(0, bounds, bounds, frameTime, true)
        {
            ObjectUsesSpriteSheet = false;
            this.texture = texture;
        }

        /// <summary>
        /// Set up the same way as the single-texture constructor, with a one-frame source and
        /// looping forced on.
        /// </summary>
        public ObjectAnimation(Texture2D texture, Texture2D theylivetexture, Rectangle bounds, float frameTime, bool isLooping)
            : this(0, bounds, bounds, frameTime, true)
        {
            ObjectUsesSpriteSheet = false;
            this.texture = texture;
        }

        public int ObjectSheetNumber
        {
            get { return this.objectSheetNumber; }
        }

        public int ObjectSheetNumberTheyLive
        {
            get { return this.objectSheetNumberTheyLive; }
        }

        public Rectangle Source
        {
            get { return this.source; }
        }

        public Texture2D Texture
        {
            get { return this.texture; }
        }

        public Texture2D TheyLiveTexture
        {
            get { return this.theylivetexture; }
        }

        public float FrameTime
        {
            get { return this.frameTime; }
            set { this.frameTime = value; }
        }

        public bool IsLooping
        {
            get { return this.isLooping; }
        }

        public int FrameCount
        {
            // Integer division drops any remainder, so 150 over 64 gives 2 frames. A bounds width
            // of 0 throws a DivideByZeroException.
            get { return Source.Width / FrameWidth; }
        }

        public int FrameWidth
        {
            // Frame size comes from the bounds rather than the source, and Draw uses it for
            // viewport culling.
            get { return this.bounds.Width; }
        }

        public int FrameHeight
        {
            get { return this.bounds.Height; }
        }

        public Rectangle Bounds
        {
            get { return this.bounds; }
        }

        
    }
}

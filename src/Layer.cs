using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// A background picture behind the fight that scrolls with the camera at its own rate
    /// (parallax) and may drift on its own. CloudLayer derives from it to wrap the drift.
    /// </summary>
    class Layer
    {
        public Texture2D Texture;

        /// <summary>
        /// Share of the camera's movement the layer follows: 0.5 moves half as fast.
        /// </summary>
        public float ScrollRate;

        /// <summary>
        /// Drift and height of the layer relative to the camera, in world units.
        /// </summary>
        public float DrawX;
        public float DrawY;

        /// <summary>
        /// Where the layer was last drawn.
        /// </summary>
        public Vector2 Position;

        /// <summary>
        /// Drift speed to the left, in world units per second.
        /// </summary>
        public float autoscrollspeedx;

        protected Color color;
        protected float depth;

        /// <summary>
        /// The background zoom of the last Draw.
        /// </summary>
        protected float backgroundzoom = 1f;

        public Layer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy, bool isSky)
            : this(content, basePath, scrollRate, depth, color, drawx, drawy, isSky, 0f)
        {
        }

        /// <summary>
        /// Loads the picture at basePath. The sky flag is taken as the callers give it; no
        /// caller shows a sky layer drawing any differently.
        /// </summary>
        public Layer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy, bool isSky, float autoscrollrate)
        {
            Texture = content.Load<Texture2D>(basePath);
            ScrollRate = scrollRate;
            this.depth = depth;
            this.color = color;
            DrawX = drawx;
            DrawY = drawy;
            autoscrollspeedx = autoscrollrate;
        }

        /// <summary>
        /// Drifts the layer left by its own speed.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            DrawX -= autoscrollspeedx * (float)gameTime.ElapsedGameTime.TotalSeconds;
        }

        /// <summary>
        /// Draws the part of the picture the camera sees: the source starts at the camera offset
        /// in texture pixels, divided by the zooms and scaled by ScrollRate for the parallax, and
        /// the picture is kept in front of the camera with DrawX and DrawY added.
        /// </summary>
        public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch, Level level, float cameraPositionx, Color color, float backgroundzoom, float autoscrollspeed)
        {
            this.backgroundzoom = backgroundzoom;
            float cameraoffsetx = cameraPositionx / backgroundzoom / level.FreeZoom * ScrollRate;
            Rectangle source = new Rectangle((int)cameraoffsetx, 0, Texture.Width - (int)cameraoffsetx, Texture.Height);
            Position = new Vector2(cameraPositionx / level.FreeZoom + DrawX, DrawY);
            spriteBatch.Draw(Texture, Position, source, this.color, 0f, Vector2.Zero, backgroundzoom, SpriteEffects.None, depth);
        }

        /// <summary>
        /// Stops the drift, as when an auto-scrolling scene is completed.
        /// </summary>
        public void StopScrolling()
        {
            autoscrollspeedx = 0;
        }
    }
}

/*
 * Scrolls a repeating cloud texture sideways on its own and draws it relative to the camera, using
 * the position, rate, depth and colour kept by the Layer base class. Update moves DrawX left by
 * the auto-scroll speed each second and wraps it by one drawn texture width, so the offset stays
 * within a single width. The wrap width uses the zoom stored by the most recent Draw, so Update
 * depends on Draw having run with the current zoom.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace ValtaRa
{
    class CloudLayer : Layer
    {
        public CloudLayer(ContentManager content, string basePath, float scrollRate, float depth, Color color, int drawx, int drawy, bool isSky, float autoscrollrate)
            : base(content, basePath, scrollRate, depth, color, drawx, drawy, isSky, autoscrollrate)
        {
        }

        public override void Update(GameTime gameTime)
        {
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            DrawX -= autoscrollspeedx * deltaTime;

            // Compares against the drawn width (texture width times zoom), not the raw texture
            // width.
            if (DrawX < -(Texture.Width*backgroundzoom))
            {
                // Jumping forward by one drawn width keeps the layer moving continuously; with
                // width 800 and zoom 2 it wraps at -1600 back to 0.
                DrawX += Texture.Width*backgroundzoom;
            }
        }

        /// <summary>
        /// Same leftward scroll as Update, but without the wrap, so DrawX keeps decreasing for as
        /// long as this is called.
        /// </summary>
        public void OldUpdate(GameTime gameTime)
        {
            float deltaTime = (float)gameTime.ElapsedGameTime.TotalSeconds;

            DrawX -= autoscrollspeedx * deltaTime;
        }

        public override void Draw(GameTime gameTime, SpriteBatch spriteBatch, Level level, float cameraPositionx, Color color, float backgroundzoom, float autoscrollspeed)
        {
            this.backgroundzoom = backgroundzoom;

            // Converts the camera position into texture pixels for the parallax source offset; for
            // example camera 400, zoom 2, FreeZoom 1 and ScrollRate 0.5 give 100, so the source
            // starts 100 pixels into the texture and is Texture.Width minus 100 wide.
            float cameraoffsetx = cameraPositionx / backgroundzoom / level.FreeZoom * ScrollRate;
            Rectangle viewingRectangle = new Rectangle(
                    (int)(cameraoffsetx),
                    0,
                    (int)(Texture.Width - (int)cameraoffsetx),
                    (int)(Texture.Height + 50));
            Vector2 origin = new Vector2(0, 0);
            // Adding the camera position cancels the camera's own movement, so only the source
            // offset and DrawX shift the clouds on screen.
            Position = new Vector2(cameraPositionx / level.FreeZoom + DrawX, DrawY);

            spriteBatch.Draw(Texture, Position, viewingRectangle, this.color, 0f,
                    origin, backgroundzoom, SpriteEffects.None, depth);

            // While auto-scrolling, a second strip taken from the texture's left edge is drawn
            // right after the first strip's drawn width, filling the gap the scroll opens on the
            // right.
            if (autoscrollspeedx > 0)
            {
                spriteBatch.Draw(Texture, Position + new Vector2(viewingRectangle.Width * backgroundzoom, 0), new Rectangle(0, 0, 500, Texture.Height + 50), this.color, 0f,
                    origin, backgroundzoom, SpriteEffects.None, depth);
            }
        }

        /// <summary>
        /// Same drawing as Draw, without the GameTime argument.
        /// </summary>
        public void OldDraw(SpriteBatch spriteBatch, Level level, float cameraPositionx, Color color, float backgroundzoom, float autoscrollspeed)
        {
            this.backgroundzoom = backgroundzoom;

            float cameraoffsetx = cameraPositionx / backgroundzoom / level.FreeZoom * ScrollRate;
            Rectangle viewingRectangle = new Rectangle(
                    (int)(cameraoffsetx),
                    0,
                    (int)(Texture.Width - (int)cameraoffsetx),
                    (int)(Texture.Height + 50));
            Vector2 origin = new Vector2(0, 0);
            Position = new Vector2(cameraPositionx / level.FreeZoom + DrawX, DrawY);

            spriteBatch.Draw(Texture, Position, viewingRectangle, this.color, 0f,
                    origin, backgroundzoom, SpriteEffects.None, depth);

            if (autoscrollspeedx > 0)
            {
                spriteBatch.Draw(Texture, Position + new Vector2(viewingRectangle.Width*backgroundzoom, 0), new Rectangle(0, 0, 500, Texture.Height + 50), this.color, 0f,
                    origin, backgroundzoom, SpriteEffects.None, depth);
            }
        }
    }
}

/*
 * A static background texture for the fight scene, loaded once from a content path and drawn with
 * optional culling against the camera view. The constructor stores every draw parameter and works
 * out left, right and top edges from the position and the destination or source width. Draw either
 * skips an image outside the camera range or, without culling, draws a rescaled copy of its
 * values. It then picks the position-and-scale or the destination-rectangle overload of
 * SpriteBatch.Draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace ValtaRa
{
    class BackgroundImage
    {
        FightScene fightscene;
        Vector2 position;
        Texture2D texture;
        string backgroundpath;
        Color color;
        Rectangle source;
        Rectangle destination;
        float rotate;
        float scale;
        Vector2 origin;
        SpriteEffects spriteeffects;
        float layer;
        /// <summary>
        /// Edges used only by the culling test; they are fixed at construction, so setting Position
        /// later does not move them.
        /// </summary>
        float left, right, top;

        public BackgroundImage(FightScene fightscene, string backgroundpath, Vector2 position, Rectangle destination, Rectangle source, Color color, float rotate, Vector2 origin, float scale, SpriteEffects spriteeffects, float layer)
        {
            this.fightscene = fightscene;
            this.backgroundpath = backgroundpath;
            this.position = position;
            this.destination = destination;
            this.source = source;
            this.color = color;
            this.rotate = rotate;
            this.origin = origin;
            this.scale = scale;
            this.spriteeffects = spriteeffects;
            this.layer = layer;
            left = position.X;
            top = position.Y;
            // A zero destination width means the image is drawn by position and scale, so its
            // extent comes from the unscaled source rectangle instead.
            if (destination.Width == 0)
                right = left + source.Width;
            else
                right = left + destination.Width;
            LoadContent();
        }
        public Vector2 Position
        {
            get { return position; }
            set { position = value; ; }
        }
        public Texture2D Texture
        {
            get { return texture; }
        }
        public Color Color
        {
            get { return color; }
        }
        public Rectangle Source
        {
            get { return source; }
        }
        void LoadContent()
        {

            texture = Global.ScreenManager.FightSceneContentManager.Load<Texture2D>(backgroundpath);


        }

        public void Draw(SpriteBatch spriteBatch, bool testvisible)
        {
            Vector2 position = this.position;
            Rectangle destination = this.destination;
            float scale = this.scale;
            if (testvisible)
            {

                // Edges are compared with the viewport offset by CameraPosition and divided by
                // FreeZoom, e.g. camera 600, viewport 0 to 1280 and zoom 0.5 give a visible range
                // of 1200 to 3760.
                if (right < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
                    return;
                if (left > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
                    return;
                // Only the top is tested vertically: an image whose top lies beyond that range is
                // skipped.
                if (top > (spriteBatch.GraphicsDevice.Viewport.Height + fightscene.CameraPosition) / fightscene.FreeZoom)
                    return;
            }
            else
            {
                
                // Without culling, this draw divides position and destination by 0.75 and steps
                // the scale from 0.75 to 1.0 or from 1.0 to 1.3333. The stored values are kept,
                // so every frame draws the same.
                if (scale == .75f)
                    scale = 1.0f;
                else if (scale == 1.0f)
                    scale = 1.3333f;
                position /= .75f;
                destination = new Rectangle((int)(destination.X / .75f), (int)(destination.Y / .75f), (int)(destination.Width / .75f), (int)(destination.Height / .75f));
            }

            // Same rule as the constructor: zero destination width selects the position-and-scale
            // overload, otherwise the rectangle overload, which takes no scale argument.
            if(destination.Width == 0)
                spriteBatch.Draw(texture, position, source, color, rotate, origin, scale, spriteeffects, layer);           
            else
               spriteBatch.Draw(texture, destination, source, color, rotate, origin, spriteeffects, layer);
        }
    }
}

/*
 * A fixed animated decoration in the fight scene. The constructor stores its level, scene and
 * position and starts an animation built from hard-coded texture rectangles, and Draw renders the
 * current frame unless it lies horizontally outside the camera view. Update does nothing, so the
 * object never moves on its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace ValtaRa
{
    class BackgroundObject
    {
        Vector2 position;
        ObjectAnimation objectAnimation;
        ObjectAnimationPlayer sprite;
        int type;
        Level level;
        public Level Level
        {
            get { return level; }
        }
        FightScene fightscene;
        public FightScene FightScene
        {
            get { return fightscene; }
        }
        public BackgroundObject(Level level, FightScene fightscene, Vector2 position, int type)
        {
            this.type = type;
            this.position = position;
            this.level = level;
            this.fightscene = fightscene;

            LoadContent();
        }
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public void LoadContent()
        {
            // Every instance gets this same animation; type plays no part in it.
            objectAnimation = new ObjectAnimation(2, new Rectangle(516, 1536, 384, 64), new Rectangle(0, 0, 64, 64), .1f, true);
            sprite.PlayAnimation(Level, objectAnimation, 0, .5f);

        }
       
        public void Update(GameTime gameTime)
        {


        }
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            Vector2 tempposition = Position;
            // Culling allows one frame width of margin on each side of the camera range, which is
            // the viewport offset by CameraPosition and divided by FreeZoom.
            if (tempposition.X + objectAnimation.FrameWidth < (spriteBatch.GraphicsDevice.Viewport.X +  FightScene.CameraPosition) / FightScene.FreeZoom)
                return;

            if (Position.X - objectAnimation.FrameWidth > ( spriteBatch.GraphicsDevice.Viewport.Width + FightScene.CameraPosition) / FightScene.FreeZoom)
                return;

            sprite.Draw(gameTime, spriteBatch, position, SpriteEffects.None, Color.White, 0, 999991.0f, -1, 0);
        }

    }
    
}

/*
 * Builds and draws a foreground sprite chosen by type: type 1 is a rotated, half-strength gray
 * animation and type 2 a horizontally flipped one whose first argument depends on the scene's
 * TheyLiveVisionOn flag. The constructor stores the level and scene and then calls LoadContent.
 * Draw skips objects lying wholly outside the camera's horizontal view and otherwise passes
 * position, flip, tint and rotation to the sprite player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    internal class ForegroundObject
    {
        Vector2 position;

        ObjectAnimation objectAnimation;
        ObjectAnimationPlayer sprite;
        int type;

        Level level;
        FightScene fightscene;

        Color color = Color.Gray;

        SpriteEffects spriteeffects = SpriteEffects.None;

        float rotate = 0;

        public ForegroundObject(Level level, FightScene fightscene, Vector2 position, int type)
        {
            this.type = type;
            this.position = position;
            this.level = level;
            this.fightscene = fightscene;

            // LoadContent reads fightscene.TheyLiveVisionOn and level, so both are assigned before
            // this call.
            LoadContent();
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Level Level
        {
            get { return this.level; }
        }

        public FightScene FightScene
        {
            get { return this.fightscene; }
        }

        public void LoadContent()
        {
            if (type == 1)
            {
                // Type 1 plays at scale 1, with a rotation of 23 passed to the sprite player in
                // Draw and a gray tint at half strength.
                objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1536, 512, 64), new Rectangle(0, 0, 64, 64), .07F, true);
                sprite.PlayAnimation(level, objectAnimation, 0, 1f);
                rotate = 23F;
                color = Color.Gray * .5F;
            }
            else
            {
                if (type == 2)
                {
                    // The flag is read once at load, so the choice stays as it was even if the
                    // vision later changes.
                    if (fightscene.TheyLiveVisionOn)
                    {
                        objectAnimation = new ObjectAnimation(6, new Rectangle(0, 0, 333, 131), new Rectangle(0, 0, 333, 131), .07F, true);
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(4, new Rectangle(0, 0, 333, 131), new Rectangle(0, 0, 333, 131), .07F, true);
                    }
                    sprite.PlayAnimation(level, objectAnimation, 0, 2);
                    spriteeffects = SpriteEffects.FlipHorizontally;
                }
            }
        }

        public void Update(GameTime gameTime)
        {
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // we use this object position to determine if we should draw the object
            Vector2 samplepos = this.position;

            // if object is on left side of the camera's viewport then don't draw it
            if (samplepos.X + objectAnimation.FrameWidth < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
            {
                return;
            }

            // if object is on the right side of the camera's viewport then don't draw it
            if (this.Position.X - objectAnimation.FrameWidth > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
            {
                return;
            }

            // Depth 9991 and the stored flip, tint and rotation are handed to the sprite player.
            sprite.Draw(gameTime, spriteBatch, this.position, this.spriteeffects, this.color, this.rotate, 9991f, -1, 0f);
        }

    }
}

/*
 * Defines an invisible rectangular trap that hurts the player. It is placed by its top-left corner
 * and sized by Width and Height, which ChangeBounds can replace together.
 */
namespace ValtaRa
{
    #region Using Statements
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using EasyStorage;
    #endregion

    class Pit : Trap
    {
        public int Width = 1000;
        public int Height = 50;

        public Pit(Level level, FightScene fightscene, Vector2 position, TrapType type)
            : base(level, fightscene, position, type, false)
        {
            HurtsPlayer = true;
        }

        /// <summary>
        /// Hit box anchored at the top-left Position, unlike person boxes that are centred on their
        /// position.
        /// </summary>
        public override Rectangle CollisionRectangle 
        {
            get
            {
                int rectx;
                int recty;

                rectx = (int)Math.Round(Position.X);
                recty = (int)Math.Round(Position.Y);

                return new Rectangle(rectx, recty, Width, Height);
            }
        }

        /// <summary>
        /// Same box grown by 7 on each side and 3 on top and bottom; a default 1000 x 50 pit at
        /// (100, 200) becomes (93, 197, 1014, 56).
        /// </summary>
        public override Rectangle CollisionRectangleExpanded
        {
            get
            {
                int rectx;
                int recty;
                rectx = (int)Math.Round(Position.X - 7);
                recty = (int)Math.Round(Position.Y - 3);

                return new Rectangle(rectx, recty, Width + 14, Height + 6);
            }
        }

        /// <summary>
        /// Both collision boxes are computed on each read, so they follow the new bounds
        /// immediately.
        /// </summary>
        public void ChangeBounds(Rectangle newbounds)
        {
            Position = new Vector2(newbounds.X, newbounds.Y);
            Width = newbounds.Width;
            Height = newbounds.Height;
        }

        public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            //were invisible!
            return;
        }

    }
}

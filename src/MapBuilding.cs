/*
 * Holds the drawing data for one building placed on a map: where it sits, which rectangle of a
 * texture it uses, its tint and its scale. All four values are set in the constructor and stay
 * freely readable and writable through properties, with no checks or derived values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    class MapBuilding
    {
        Vector2 position;
        Rectangle source;
        Color color;
        float scale;

        public MapBuilding(Vector2 position, Rectangle source, Color color, float scale)
        {
            this.position = position;
            this.source = source;
            this.color = color;
            this.scale = scale;
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Rectangle Source {
            get { return source; }
            set { source = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public float Scale
        {
            get { return scale; }
            set { scale = value; }
        }
    }
}

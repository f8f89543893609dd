/*
 * Keeps a rectangle of coordinates and an integer x offset for one map line. Both are fixed at
 * construction and exposed read-only, and the offset field is published under the name
 * GrayLineXOffset.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    class MapLine
    {
        Rectangle coordinates;
        int graylineoffset;

        public MapLine(Rectangle coordinates, int graylineoffset)
        {
            this.coordinates = coordinates;
            this.graylineoffset = graylineoffset;
        }

        public Rectangle Coordinates {
            get { return coordinates; }
        }

        public int GrayLineXOffset
        {
            get { return graylineoffset; }
        }
    }
}

/*
 * An axis-aligned collision box that can also stand for a sloped surface cut diagonally through
 * it. Both tests first require the given rectangle to overlap the box, and a box one pixel wide or
 * high skips the slope test so that any overlap counts. Otherwise slopetype picks which corner of
 * the rectangle is compared with which diagonal, using offsets normalised by the box size.
 * FlyingIntersects repeats Intersects, except that boxes one pixel high never collide.
 */
using System;

using Microsoft.Xna.Framework;
namespace ValtaRa
{
    class Boundary
    {
        public Int32 x, y, width, height;
        public BoundarySlopeType slopetype;
        public bool wall;

        /// <summary>
        /// Leaves slopetype at the enum's default value and wall false.
        /// </summary>
        public Boundary(Int32 x, Int32 y, Int32 width, Int32 height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        public Boundary(Int32 x, Int32 y, Int32 width, Int32 height, BoundarySlopeType slopetype, bool wall)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.slopetype = slopetype;
            this.wall = wall;
        }

        public bool Intersects(Rectangle rectangle)
        {
            // Thin boxes ignore slopetype entirely.
            if (width == 1 || height == 1)
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height)))
                    return true;
                else
                    return false;
            }
            else
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height)))
                {
                    float testnumber;
                    switch (slopetype)
                    {
                        // Normalised offsets u and v of the rectangle's top-left corner are tested
                        // against the diagonal from the box's top-right to its bottom-left, and a
                        // hit needs u + v <= 1; e.g. box (0,0,100,50) and rectangle at (60,30)
                        // give 0.6 + 0.6 = 1.2, so no hit.
                        case BoundarySlopeType.uptop :
                            testnumber = (float)(rectangle.X - x) / width + (float)(rectangle.Y - y) / height;
                            if(testnumber > 1)
                                return false;
                            else
                                return true;
                        // Uses the bottom-right corner against the same diagonal; a hit needs u +
                        // v > 1, meaning the corner reaches past it.
                        case BoundarySlopeType.upbottom:
                            testnumber = (float)(rectangle.X + rectangle.Width - x) / width + (float)(rectangle.Y + rectangle.Height - y) / height;
                            if (testnumber > 1)
                                return true;
                            else
                                return false;

                        // Uses the rectangle's right edge and top against the diagonal from
                        // top-left to bottom-right, and a hit needs u - v > 0; e.g. box
                        // (0,0,100,50) with right edge 40 and top 30 gives 0.4 - 0.6 < 0, so no
                        // hit.
                        case BoundarySlopeType.downtop:
                            testnumber = (float)(rectangle.X+rectangle.Width - x) / width - (float)(rectangle.Y - y) / height;
                            if (testnumber > 0)
                                return true;
                            else
                                return false;
                        // Uses the left edge and bottom against that same diagonal; a hit needs u
                        // - v <= 0.
                        case BoundarySlopeType.downbottom:
                            testnumber = (float)(rectangle.X - x) / width - (float)(rectangle.Y + rectangle.Height - y) / height;
                            if (testnumber > 0)
                                return false;
                            else
                                return true;
                        // Any other slope value counts as no hit, even when the boxes overlap.
                        default :
                            return false;
                    }
                }
                else
                    return false;
            }
        }
        public bool FlyingIntersects(Rectangle rectangle)
        {
            if (height == 1)
                return false; // Can't fly over lifts
 
            // Only one-pixel-wide boxes bypass the slope test here; every remaining case matches
            // Intersects.
            if (width == 1)
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height)))
                    return true;
                else
                    return false;
            }
            else
            {
                if (rectangle.Intersects(new Rectangle(x, y, width, height)))
                {
                    float testnumber;
                    switch (slopetype)
                    {
                        case BoundarySlopeType.uptop :
                            testnumber = (float)(rectangle.X - x) / width + (float)(rectangle.Y - y) / height;
                            if(testnumber > 1)
                                return false;
                            else
                                return true;
                        case BoundarySlopeType.upbottom:
                            testnumber = (float)(rectangle.X + rectangle.Width - x) / width + (float)(rectangle.Y + rectangle.Height - y) / height;
                            if (testnumber > 1)
                                return true;
                            else
                                return false;

                        case BoundarySlopeType.downtop:
                            testnumber = (float)(rectangle.X+rectangle.Width - x) / width - (float)(rectangle.Y - y) / height;
                            if (testnumber > 0)
                                return true;
                            else
                                return false;
                        case BoundarySlopeType.downbottom:
                            testnumber = (float)(rectangle.X - x) / width - (float)(rectangle.Y + rectangle.Height - y) / height;
                            if (testnumber > 0)
                                return false;
                            else
                                return true;
                        default :
                            return false;
                    }
                }
                else
                    return false;
            }
        }
    }
}

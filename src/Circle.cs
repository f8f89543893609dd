using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// Circle used for hit tests against axis-aligned rectangles; Radius is expected to be
    /// non-negative.
    /// </summary>
    struct Circle
    {
        public Vector2 Center;
        public float Radius;

        public Circle(Vector2 position, float radius)
        {
            Center = position;
            Radius = radius;
        }
        // Determine if a Circle intersects a Rectangle
        public bool Intersects(Rectangle rectangle)
        {
            Vector2 v = new Vector2(MathHelper.Clamp(Center.X, rectangle.Left, rectangle.Right),
                                    MathHelper.Clamp(Center.Y, rectangle.Top, rectangle.Bottom));

            Vector2 direction = Center - v;
            float distanceSquared = direction.LengthSquared();

            // Zero distance means the centre lies inside or on the rectangle, which this test
            // reports as overlap; touching exactly at the radius counts as no overlap.
            return ((distanceSquared == 0) || (distanceSquared < Radius * Radius));
        }
    }
}

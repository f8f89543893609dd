using System;
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// Movement curves for things that chase a point.
    /// </summary>
    static class Easing
    {
        /// <summary>
        /// Moves from position toward target with a triangle speed curve: the step grows by
        /// acceleration each call over the first half of the way from basePosition (where the leg
        /// started) and shrinks by it over the second half, never below acceleration. Returns the
        /// new position, which never passes the target. A target farther away than the leg's
        /// start (it moved off) or a reached target starts a new leg at the current position with
        /// a step of 1, updating basePosition and perFrameMovement through ref.
        /// </summary>
        public static Vector2 GetClosestTriangleCurveLocation(ref Vector2 basePosition, Vector2 position, Vector2 target, float acceleration, ref float perFrameMovement)
        {
            float legLength = Vector2.Distance(basePosition, target);
            float remaining = Vector2.Distance(position, target);
            if (remaining > legLength)
            {
                basePosition = position;
                perFrameMovement = 1.0f;
                legLength = remaining;
            }

            if (remaining > legLength / 2)
                perFrameMovement += acceleration;
            else
                perFrameMovement = Math.Max(acceleration, perFrameMovement - acceleration);

            if (remaining <= perFrameMovement)
            {
                basePosition = target;
                perFrameMovement = 1.0f;
                return target;
            }
            return position + (target - position) / remaining * perFrameMovement;
        }
    }
}

/*
 * Extension on PlayerIndex whose CanBuyGame returns true for every player.
 */
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    public static class PlayerIndexExtensions
    {
        public static bool CanBuyGame(this PlayerIndex player)
        {
            return true;
        }
    }
}

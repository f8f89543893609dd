using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// The players of the game, one to four, as against the pads (PlayerIndex) they play with.
    /// </summary>
    public enum LogicalGamerIndex
    {
        One,
        Two,
        Three,
        Four,
    }

    /// <summary>
    /// Maps each logical player to the pad that player uses; at first player one has pad one, and
    /// so on.
    /// </summary>
    static class LogicalGamer
    {
        static PlayerIndex[] playerIndices = { PlayerIndex.One, PlayerIndex.Two, PlayerIndex.Three, PlayerIndex.Four };

        public static PlayerIndex GetPlayerIndex(LogicalGamerIndex index)
        {
            return playerIndices[(int)index];
        }

        public static void SetPlayerIndex(LogicalGamerIndex index, PlayerIndex playerIndex)
        {
            playerIndices[(int)index] = playerIndex;
        }

        /// <summary>
        /// The logical player who has the pad.
        /// </summary>
        public static LogicalGamerIndex GetGamerIndex(PlayerIndex playerIndex)
        {
            for (int i = 0; i < playerIndices.Length; i++)
            {
                if (playerIndices[i] == playerIndex)
                    return (LogicalGamerIndex)i;
            }
            return LogicalGamerIndex.One;
        }

        /// <summary>
        /// For a keyboard player beside pad players: player one takes the last pad, which the
        /// keyboard stands in for, and the others move up one pad each, so pad one goes to player two.
        /// </summary>
        public static void ArrangePlayerIndicesForKeyboardAndControllerPlay()
        {
            PlayerIndex last = playerIndices[3];
            for (int i = 3; i > 0; i--)
                playerIndices[i] = playerIndices[i - 1];
            playerIndices[0] = last;
        }
    }
}

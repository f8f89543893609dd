namespace ValtaRa
{
    /// <summary>
    /// The how-to-play screen that the menus and the pause menu open: the simple how-to-play
    /// screen, with each player's moves and a hint.
    /// </summary>
    class HowToPlayScreen : HowToPlaySimpleScreen
    {
    }
}

namespace ValtaRa
{
    /// <summary>
    /// The campaign map and the fight being played on it. The how-to-play and move icons keep a
    /// reference to it; what it holds comes with the gameplay.
    /// </summary>
    partial class Level
    {
    }
}

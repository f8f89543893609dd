namespace ValtaRa
{
    /// <summary>
    /// What the campaign map, the fights and the screens shown between them tell one another.
    /// </summary>
    static partial class Global
    {
        /// <summary>
        /// True while the fight chosen last is to be played or played again; choosing "back to
        /// map" on the continue screen clears it.
        /// </summary>
        public static bool StartFightScene = false;

        /// <summary>
        /// True while the campaign map shows rather than a fight.
        /// </summary>
        public static bool mapModeOn = false;

        /// <summary>
        /// Fight and entry point a retry starts from; crossing a fight's save line sets the entry
        /// point to -1.
        /// </summary>
        public static int ContinueFightIndex = 0;
        public static int ContinueEntryPoint = 0;

        /// <summary>
        /// Set by the continue screen (and the keyboard setup screen) when closed:
        /// ContinueScreenSelection is 0 for retry and 1 for back to map.
        /// </summary>
        public static bool ContinueScreenFinished = false;
        public static int ContinueScreenSelection = 0;

        /// <summary>
        /// Set when the level complete screen is closed and play goes on.
        /// </summary>
        public static bool ArcadeLevelCompleteScreenFinished = false;

        /// <summary>
        /// Failed tries at the current fight; on the easier difficulties a boss loses 10 health
        /// for each.
        /// </summary>
        public static int AttemptsToBeatBoss = 0;

        /// <summary>
        /// Play time of the current level in milliseconds.
        /// </summary>
        public static float TotalLevelTime = 0;

        /// <summary>
        /// The whole second of TotalLevelTime reached last.
        /// </summary>
        public static int LastWholeSecondLevelTime = 0;
    }
}

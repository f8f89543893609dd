namespace ValtaRa
{
    static partial class Global
    {
        /// <summary>
        /// The animation tables of the people and the random look of each kind of person.
        /// </summary>
        public static AnimationManager AnimationManager = new AnimationManager();
    }
}

namespace ValtaRa
{
    /// <summary>
    /// The last splash screen; the title's background screen follows it.
    /// </summary>
    class EducationalSotfwareSplashScreen : SplashTextScreen
    {
        public EducationalSotfwareSplashScreen()
            : base("EDUCATIONAL SOFTWARE", 3f)
        {
        }

        protected override GameScreen NextScreen()
        {
            if (Global.HIZBOLLIAMODE)
                return new HizbolliaBackgroundScreen(false);
            return new BackgroundScreen(false);
        }
    }
}

namespace ValtaRa
{
    /// <summary>
    /// The second attract animation: two more characters run back the other way.
    /// </summary>
    class AnimationScreen2 : AnimationScreen
    {
        public AnimationScreen2()
        {
            characters = new int[] { 13, 14 };
            direction = -1;
        }
    }
}

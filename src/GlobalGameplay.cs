using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// The switches and helpers of Global that the gameplay screens use.
    /// </summary>
    static partial class Global
    {
        // Switches of this build.
        public static bool DEMOMODE = false;
        public static bool GERMANVERSION = false;

        /// <summary>
        /// Set for a logical gamer whose signed-in profile changed; no one signs in on this
        /// platform, so it stays false.
        /// </summary>
        public static bool[] signedinplayerchanged = new bool[4];

        /// <summary>
        /// Asks the intro's video to stop.
        /// </summary>
        public static bool StopVideo = false;

        /// <summary>
        /// Looks for downloaded content that unlocks more; this build has none.
        /// </summary>
        public static void CheckForDLC()
        {
        }

        /// <summary>
        /// The pad's button names standing as words in a text (A, B, X, Y, LB, RB, LT, RT), with
        /// the keyboard keys of KeyBindings put in their place when playing on the keyboard.
        /// </summary>
        public static string ReplaceStringComponentsWithKeyboardOrControllerValues(string text, bool keyboardonly)
        {
            if (!keyboardonly || text == null)
                return text;
            return Regex.Replace(text, @"\b(A|B|X|Y|LB|RB|LT|RT)\b", button => KeyBindings.KeyName(KeyBindings.GetKey(button.Value)));
        }
    }
}

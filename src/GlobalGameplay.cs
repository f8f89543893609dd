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

    /// <summary>
    /// The screen manager's ways into the gameplay: the cut scenes and the campaign map.
    /// </summary>
    partial class ScreenManager
    {
        /// <summary>
        /// Leaves the fight for the campaign map, as "back to map" on the continue screen does:
        /// the fight is not played again and the map shows.
        /// </summary>
        public void TriggerMap()
        {
            Global.StartFightScene = false;
            Global.mapModeOn = true;
        }

        /// <summary>
        /// Opens cut scene number over the screens, for the player who started it. The numbers
        /// are the callers': 0 the intro (CutSceneTypes.FightIntro), 6 the huge creation, 7 the
        /// alien pod, 8 the overhead display's news, 9 the final radio, 31 to 33 the small
        /// loudspeakers; a number without a scene opens nothing.
        /// </summary>
        public void StartCutSceneAnimation(PlayerIndex playerindex, int number, bool skippable)
        {
            GameScreen cutscene = null;
            switch (number)
            {
                case 0: cutscene = new CutSceneIntro(true, skippable); break;
                case 6: cutscene = new CutSceneMilkmanDies(); break;
                case 7: cutscene = new CutSceneChopChopDefeated(skippable); break;
                case 8: cutscene = new CutSceneWantedPoster(playerindex, 0); break;
                case 9: cutscene = new CutSceneChopChopHint2(playerindex, 0); break;
                case 31: cutscene = new CutScenePoster2(playerindex); break;
                case 32: cutscene = new CutScenePoster3(playerindex); break;
                case 33: cutscene = new CutSceneChopChopHint1(playerindex, 0); break;
            }
            if (cutscene != null)
                AddScreen(cutscene, playerindex);
        }
    }
}

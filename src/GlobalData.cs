using System;
using System.Linq;

namespace ValtaRa
{
    /// <summary>
    /// The game data that the players, the fights and the menus share: who plays which
    /// character, the characters' names, moves and perks, the loot's names, the conditions the
    /// dialogs test, and the random numbers the effects draw.
    /// </summary>
    static partial class Global
    {
        /// <summary>
        /// Who plays: player one always does, the others once they join.
        /// </summary>
        public static bool[] playerisactive = { true, false, false, false };
        public static int[] playercharacter = { 0, 1, 3, 2 };
        public static string[] playergamertag = { "PLAYER 1", "PLAYER 2", "PLAYER 3", "PLAYER 4" };
        public static string[] playergamertagshort = { "P1", "P2", "P3", "P4" };

        public static GameMode CurrentGameMode = GameMode.CAMPAIGN;

        /// <summary>
        /// Two lines a character, at character * 2 and character * 2 + 1: its name, upper case,
        /// split at the first word.
        /// </summary>
        public static string[] characternames = Enumerable.Range(0, PlayerGlobals.Characters)
            .SelectMany(i => NameLines(Enum.GetName(typeof(ValtaRaMember), i) ?? "")).ToArray();

        static string[] NameLines(string name)
        {
            string[] words = name.Replace('_', ' ').ToUpper().Split(new[] { ' ' }, 2);
            return new[] { words[0], words.Length > 1 ? words[1] : "" };
        }

        /// <summary>
        /// Each character's moves: the move's name and how it is done; the first of the
        /// numberofmovesinmovelist rows stands at index 1.
        /// </summary>
        public static int numberofmovesinmovelist = PlayerGlobals.Moves;
        public static string[,,] movelist = Fill(new string[PlayerGlobals.Characters, PlayerGlobals.Moves + 1, 7]);

        public static string[,] PerkNames = Fill(new string[PlayerGlobals.Characters, PlayerGlobals.Perks]);
        public static string[,] PerkDescriptions = Fill(new string[PlayerGlobals.Characters, PlayerGlobals.Perks]);

        static T Fill<T>(T table) where T : class
        {
            foreach (int[] index in Indices(table as Array))
                (table as Array).SetValue("", index);
            return table;
        }

        static System.Collections.Generic.IEnumerable<int[]> Indices(Array table)
        {
            for (int i = 0; i < table.Length; i++)
            {
                int[] index = new int[table.Rank];
                for (int d = table.Rank - 1, rest = i; d >= 0; rest /= table.GetLength(d), d--)
                    index[d] = rest % table.GetLength(d);
                yield return index;
            }
        }

        /// <summary>
        /// The order in which each character's perks are revealed, as perk numbers.
        /// </summary>
        public static int[,] PerkOrder = new int[PlayerGlobals.Characters, PlayerGlobals.Perks];

        public static void InitPerkOrder()
        {
            for (int i = 0; i < PlayerGlobals.Characters; i++)
                for (int j = 0; j < PlayerGlobals.Perks; j++)
                    PerkOrder[i, j] = j;
        }

        /// <summary>
        /// Loot that the items screen leaves out of the collection. Only the key has a name among
        /// LootNames; the others take the last places of the 120-item grid.
        /// </summary>
        public enum LootTypes
        {
            Key = LootNames.Key,
            KeyBoss = PlayerGlobals.ItemCount - 3,
            TeddyBear,
            IkanaParadoxGrenade02,
        }

        /// <summary>
        /// The loot's names, by LootNames.
        /// </summary>
        public static string[] LootNamesAsStrings = Enum.GetNames(typeof(LootNames)).Select(n => n.Replace('_', ' ').ToUpper()).ToArray();
        public static string[] LootNameDescriptionsAsStrings = LootNamesAsStrings.Select(n => "").ToArray();

        /// <summary>
        /// The conditions that this run's dialogs set and test, 0 or 1.
        /// </summary>
        public static int[] GameConditions = new int[50];

        static Random random = new Random();
        static int[] randoms = new int[100];
        static int nextrandom = randoms.Length;

        /// <summary>
        /// Draws a new set of random numbers from 0 to 99 for GetRandom to hand out.
        /// </summary>
        public static void FillRandom()
        {
            for (int i = 0; i < randoms.Length; i++)
                randoms[i] = random.Next(100);
            nextrandom = 0;
        }

        public static int GetRandom()
        {
            if (nextrandom >= randoms.Length)
                FillRandom();
            return randoms[nextrandom++];
        }

        /// <summary>
        /// Player one's score over all the chapters: a thousand for each level beaten, a hundred
        /// for each card and each kind of item collected.
        /// </summary>
        public static int ComputeTotalScore()
        {
            PlayerGlobals progress = playerglobals[0];
            return progress.LevelsBeaten.Count(beaten => beaten > 0) * 1000
                + progress.CardsUnlocked.Count(card => card > 0) * 100
                + progress.Items.Count(item => item > 0) * 100;
        }

        /// <summary>
        /// Resets one character of a player's, and saves.
        /// </summary>
        public static void ResetCharacterProgress(int player, int character)
        {
            playerglobals[player].ResetCharacter(character);
            SaveProgress();
        }
    }
}

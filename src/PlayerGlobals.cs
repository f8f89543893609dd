using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ValtaRa
{
    /// <summary>
    /// One player's progress, kept between runs: what each character has unlocked and earned, the
    /// levels beaten with their best times, the items and cards collected, and the counts of kills,
    /// deaths and combos. Arrays by character are indexed by ValtaRaMember.
    /// </summary>
    class PlayerGlobals
    {
        public const int Characters = 25;
        public const int Levels = 100;
        public const int ItemCount = 120;
        public const int Perks = 24;
        public const int Moves = 40;
        public const int Attributes = 9;

        public int[] CharactersUnlocked = new int[Characters];
        public int[] LevelsBeaten = new int[Levels];
        public float[] LevelBestTimesSP = new float[Levels];
        public float[] LevelBestTimesMP = new float[Levels];
        public int[] Items = new int[ItemCount];
        public int[] CardsUnlocked = new int[Levels];
        public int[] GameConditions = new int[50];
        public int[] EnemyKillMethod = new int[70];
        public int[] CharacterKills = new int[Characters];
        public int[] PlayerDeathsByCharacter = new int[Characters];
        public int[] BestComboByCharacter = new int[Characters];
        public int[] CharacterMaxHealth = new int[Characters];
        public int[] CharacterMaxSpecial = new int[Characters];
        public int[] PerkPoints = new int[Characters];
        public int[,] CharacterAttributes = new int[Characters, Attributes];
        public int[,] PerksUnlocked = new int[Characters, Perks];
        public int[,] PerksHidden = new int[Characters, Perks];
        public int[,] movesvisible = new int[Characters, Moves];
        public int EnemiesConverted;

        /// <summary>
        /// Writes every field, one a line as its name and values, so a file of an older build
        /// still loads: a field it lacks keeps its value.
        /// </summary>
        public void Save(TextWriter writer)
        {
            foreach (FieldInfo field in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = field.GetValue(this);
                object[] values = value is Array array ? array.Cast<object>().ToArray() : new object[] { value };
                string text = string.Join(",", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
                writer.WriteLine(field.Name + "=" + text);
            }
        }

        public void Load(TextReader reader)
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int split = line.IndexOf('=');
                FieldInfo field = split < 0 ? null : GetType().GetField(line.Substring(0, split));
                if (field == null || field.IsLiteral)
                    continue;
                string[] values = line.Substring(split + 1).Split(',');
                if (field.GetValue(this) is Array array)
                {
                    Type element = array.GetType().GetElementType();
                    int[] index = new int[array.Rank];
                    for (int i = 0; i < Math.Min(values.Length, array.Length); i++)
                    {
                        // Walks the array in the order Save wrote it, the last index fastest.
                        int rest = i;
                        for (int d = array.Rank - 1; d >= 0; d--)
                        {
                            index[d] = rest % array.GetLength(d);
                            rest /= array.GetLength(d);
                        }
                        array.SetValue(Convert.ChangeType(values[i], element, CultureInfo.InvariantCulture), index);
                    }
                }
                else
                    field.SetValue(this, Convert.ChangeType(values[0], field.FieldType, CultureInfo.InvariantCulture));
            }
        }
    }
}

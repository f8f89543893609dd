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
        public const int Levels = 200;
        public const int ItemCount = 120;
        public const int Perks = 40;
        public const int Moves = 40;
        public const int Attributes = 9;
        public const int Cards = 100;

        public int[] CharactersUnlocked = new int[Characters];
        public int[] LevelsBeaten = new int[Levels];
        public float[] LevelBestTimesSP = new float[Levels];
        public float[] LevelBestTimesMP = new float[Levels];
        public int[] Items = new int[ItemCount];
        public int[] CardsUnlocked = new int[Cards];
        public int[] GameConditions = new int[50];
        public int[] EnemyKillMethod = new int[80];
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
        public int GunsConfiscated;
        public int GraveyardShovelKills;
        public int TeammatesDefeated;
        public int HudNumber;
        public CampaignMode CampaignMode = CampaignMode.NORMAL;

        /// <summary>
        /// A new player has the four starting characters, at full health and special, and sees
        /// every move of the move list.
        /// </summary>
        public PlayerGlobals()
        {
            for (int i = 0; i < Characters; i++)
                ResetCharacter(i);
            for (int i = 0; i < 4; i++)
                CharactersUnlocked[i] = 1;
            InitMoveListVisibility();
        }

        /// <summary>
        /// Takes the character back to its start: level, experience, attributes, perks and
        /// their points, and its health and special maximums.
        /// </summary>
        public void ResetCharacter(int character)
        {
            for (int i = 0; i < Attributes; i++)
                CharacterAttributes[character, i] = 0;
            for (int i = 0; i < Perks; i++)
            {
                PerksUnlocked[character, i] = 0;
                PerksHidden[character, i] = 1;
            }
            PerkPoints[character] = 0;
            CharacterMaxHealth[character] = StartingMaximum;
            CharacterMaxSpecial[character] = StartingMaximum;
        }

        public const int StartingMaximum = 100;

        public void CharacterDied(ValtaRaMember type)
        {
            PlayerDeathsByCharacter[(int)type]++;
        }

        /// <summary>
        /// Counts the item; true when it is the first of its kind, a new card.
        /// </summary>
        public bool CollectItem(int type)
        {
            Items[type]++;
            return Items[type] == 1;
        }

        /// <summary>
        /// The rage items are the four letters R, A, G, E; true when this one completes the word,
        /// and the collected letters are spent.
        /// </summary>
        public bool CollectRageModeItem(int type)
        {
            int[] letters = { (int)LootNames.RageR, (int)LootNames.RageA, (int)LootNames.RageG, (int)LootNames.RageE };
            RageLetters[Array.IndexOf(letters, type)] = 1;
            if (RageLetters.Contains(0))
                return false;
            Array.Clear(RageLetters, 0, RageLetters.Length);
            return true;
        }

        public int[] RageLetters = new int[4];

        public void ComboOver(int hitchain, ValtaRaMember type)
        {
            BestComboByCharacter[(int)type] = Math.Max(BestComboByCharacter[(int)type], hitchain);
        }

        // The feats below are each worth a card the first time.
        public bool ConfiscateGun() { return ++GunsConfiscated == 1; }
        public bool ConvertEnemy() { return ++EnemiesConverted == 1; }
        public bool DefeatEnemyInGraveyardWithShovel() { return ++GraveyardShovelKills == 1; }
        public bool DefeatTeammate() { return ++TeammatesDefeated == 1; }

        /// <summary>
        /// Counts the kill for the character and the strike; the first kill with a strike is
        /// worth a card.
        /// </summary>
        public bool EnemyKilled(ValtaRaMember type, PersonType enemy, StrikeMethod method)
        {
            CharacterKills[(int)type]++;
            EnemyKillMethod[(int)method]++;
            return EnemyKillMethod[(int)method] == 1;
        }

        /// <summary>
        /// Every move of the move list is shown.
        /// </summary>
        public void InitMoveListVisibility()
        {
            for (int i = 0; i < Characters; i++)
                for (int j = 0; j < Moves; j++)
                    movesvisible[i, j] = 1;
        }

        /// <summary>
        /// Marks the level beaten.
        /// </summary>
        public void LevelBeaten(int level, ValtaRaMember type, ValtaRaMember teammate1, ValtaRaMember teammate2, ValtaRaMember teammate3, bool alive)
        {
            LevelsBeaten[level] = 1;
        }

        /// <summary>
        /// Beating a level unlocks the next locked character; the two crime capital levels
        /// unlock two.
        /// </summary>
        public void UnlockCharacterAfterLevelDefeated(FightSceneType type)
        {
            int count = (type == FightSceneType.crimecapital1 || type == FightSceneType.crimecapital3) ? 2 : 1;
            for (int i = 0; i < (int)ValtaRaMember.none && count > 0; i++)
            {
                if (CharactersUnlocked[i] == 0)
                {
                    CharactersUnlocked[i] = 1;
                    count--;
                }
            }
        }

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
                else if (field.FieldType.IsEnum)
                    field.SetValue(this, Enum.Parse(field.FieldType, values[0]));
                else
                    field.SetValue(this, Convert.ChangeType(values[0], field.FieldType, CultureInfo.InvariantCulture));
            }
        }
    }
}

/*
 * Describes a kind of loot by name and its fixed rewards: points plus optional health and
 * special-meter amounts, set once in the constructor and exposed through read-only properties.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    class LootType
    {
        string name;
        int healthvalue;
        int specialmetervalue;
        int pointvalue;


        /// <summary>
        /// Health and special-meter values default to 0 when omitted, so such loot gives points
        /// only.
        /// </summary>
        public LootType(string name, int points, int health = 0, int specialmetervalue = 0)
        {
            this.name = name;
            this.pointvalue = points;
            this.healthvalue = health;
            this.specialmetervalue = specialmetervalue;
        }

        public string Name { get { return name; } }

        public int HealthValue { get { return healthvalue; } }

        public int SpecialMeterValue { get { return specialmetervalue; } }

        public int PointValue { get { return pointvalue; } }


    }
}

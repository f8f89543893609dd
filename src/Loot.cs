/*
 * Models one dropped loot item in a fight scene: it picks an item type, rolls and hops sideways
 * for a short time, then can be picked up until its lifespan runs out. The constructor and
 * Activate both set up the same per-drop state. Activate refreshes an instance kept in a pool,
 * reusing the level and fight scene captured by the constructor. Update moves the item, bounces it
 * off boundaries, pits and screen edges via TestCollisions, counts down its lifespan and hands it
 * to the first overlapping player through OnCollected. Draw spins the sprite while it rolls and
 * blinks it out near the end. The item type indexes both LootStats and a ten-column sheet of 14 by
 * 14 sprite cells.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace ValtaRa
{
    /// <summary>
    /// A dead instance (IsAlive false) is skipped by Update and Draw, so pooled items cost nothing
    /// until Activate revives them.
    /// </summary>
    class Loot
    {

        /// <summary>
        /// Seconds since the drop. Below 1.5 the item is in its roll phase. At 1.5 or more it stops
        /// spinning and becomes collectable, so setting it to 5 skips the roll entirely.
        /// </summary>
        float time;
        /// <summary>
        /// Accumulates frame time in Draw and is spent in 0.05 second slices, one spin step per
        /// slice.
        /// </summary>
        float rotatetime;
        float rotateangle;
        /// <summary>
        /// Horizontal roll sign, always -1, 0 or 1. TestCollisions flips it. When it is 0 the item
        /// never moves sideways.
        /// </summary>
        float direction;
        /// <summary>
        /// Any value above zero makes Draw spin the sprite. Update sets it to 0 when the roll phase
        /// ends.
        /// </summary>
        float rotate;
        /// <summary>
        /// Index into LootStats and into the sprite sheet. OnCollected also uses it to choose how
        /// the pickup is handled.
        /// </summary>
        int type;
        /// <summary>
        /// Fixed at spawn from the starting Y and used, plus 5, as the SpriteBatch layer depth, so
        /// later vertical movement does not change draw order.
        /// </summary>
        float starty;
        /// <summary>
        /// Pixel origin of the item's 14 by 14 source cell on the loot sheet.
        /// </summary>
        int drawleft, drawtop;

        /// <summary>
        /// Pixels per second the item drifts left, applied only while the fight scene reports auto
        /// scroll.
        /// </summary>
        public float autoscrollspeed;

        ObjectAnimationPlayer sprite;

        Vector2 origin;

        /// <summary>
        /// Added to level.Score only when OnCollected takes its ordinary branch.
        /// </summary>
        public int PointValue;

        public Color Color;
        /// <summary>
        /// Copied from LootStats. OnCollected passes it to the collecting player only in the
        /// ordinary branch, together with skillbonus.
        /// </summary>
        int healthbonus;
        int skillbonus;

        /// <summary>
        /// Unbounced world position that all movement, collision nudges and auto scroll act on.
        /// </summary>
        Vector2 basePosition;
        /// <summary>
        /// Seconds left before blinking starts. After that, DisappearTimerEvent reuses it as a 0.5
        /// second blink interval.
        /// </summary>
        private float disappeartimer = 8;

        /// <summary>
        /// Number of blink toggles so far. The twelfth toggle kills the item.
        /// </summary>
        private int disappertimerlaps = 0;
        private bool isvisible = true;
        /// <summary>
        /// Current spin frame, kept in 0..7. Each step is an eighth of a turn.
        /// </summary>
        private int rotatestep = 0;
        /// <summary>
        /// Pixels moved sideways per Update call, not per second, so the roll distance depends on
        /// frame count. The constructor and Activate add a random extra to the 1.25 base.
        /// </summary>
        private float rollspeed = 1.25f;
        /// <summary>
        /// Set to horizontal flip for rightward rolls. Draw also reads it to choose the spin
        /// direction: unflipped steps forward, flipped steps backward.
        /// </summary>
        private SpriteEffects flip = SpriteEffects.None;

        /// <summary>
        /// Position in this array is the item type. The sprite cell is column type mod 10 and row
        /// type div 10. Any type used to index it, including enum values returned by PickLootNum,
        /// must be below the array length.
        /// </summary>
        private readonly LootType[] LootStats = new LootType[]
        {
            new LootType("Cherry",100, 10,10),
            new LootType("Banana",100, 10,10),
            new LootType("Strawberry",100, 10,10),
            new LootType("Plantain",100, 10,10), 
            new LootType("Sporty Spunk Drink", 100,25,0),
            new LootType("Red Apple",100, 10,10),
            new LootType("Green Apple",100, 10,10),
            new LootType("Pear",100, 10,10),
            new LootType("Orange",100, 10,10),
            new LootType("Strawberry",100, 10,10), 
            new LootType("Hamburger",200,25,0),
            new LootType("Lemon",200, 10,10),
            new LootType("Lime",200, 10,10),
            new LootType("Peach",200, 10,10),
            new LootType("Grapes",200, 10,10),
            new LootType("Plumb",200, 10,10),
            new LootType("Pineapple",200, 10,10),
            new LootType("Watermelon",200, 10,10), 
            new LootType("Hotdog",200, 20,0),
            new LootType("Carrot",200,10,20),
            new LootType("Diet Spunk Cola",300,10,0),
            new LootType("Credit Card", 300),
            new LootType("Cross", 300),
            new LootType("Pocket Knife", 300),
            new LootType("Screwdriver", 300),
            new LootType("Mint Spunk Cola",300,10,0),
            new LootType("Spunk Cola Classic",300,10,0),
            new LootType("Loot", 300),
            new LootType("Duct Tape", 300),

            new LootType("Cassette", 300),
            new LootType("CD", 400),
            new LootType("DVD", 400),
            new LootType("Syringe",400,0,50),
            new LootType("Prescription",400, 0, 50),
            new LootType("Blue Prescription",400,0,50),
            new LootType("Key",400),
            new LootType("Red Key", 400),
            new LootType("Green Key",400),
            new LootType("Cupcake",400, 20),
            new LootType("Muffin",400,20),
            new LootType("Pliers",500),
            new LootType("Garlic",500,20, 20),
            new LootType("Pepper", 500, 5,5),
            new LootType("Corn", 500, 10, 20),
            new LootType("Salt", 500, 5), 
            new LootType("Coffee", 500,10, 20),
            new LootType("Red Chili Pepper", 500, 10, 25),
            new LootType("Green Chili Pepper",500, 10, 30), 
            new LootType("Habanero Pepper",500, 10, 35), 
            new LootType("Chipotle Pepper",500, 10, 40), 
            new LootType("Brown Mushroom",600, 25,25),
            new LootType("Mushroom",600, 10,25),
            new LootType("Chedar Cheese", 600,10),
            new LootType("Colby Cheese",600,10), 
            new LootType("Mozzarella Cheese",600,10),
            new LootType("Cheesecake", 600,10),
            new LootType("Icecream Sandwich",600,10), 
            new LootType("Tomato",600,10,10), 
            new LootType("Eggplant",600,20, 20), 
            new LootType("Aloe",600,10),
            new LootType("Flowers",700), 
            new LootType("Red Book",700), 
            new LootType("Green Book",700), 
            new LootType("Blue Book",700), 
            new LootType("Lime Book",700), 
            new LootType("Sunglasses",700), 
            new LootType("Lighter",700), 
            new LootType("Flask",700, 10), 
            new LootType("Electric Toothbrush",700), 
            new LootType("Gin",700, 10), 

            new LootType("Detonator",800),
            new LootType("Walkie Talkie",800), 
            new LootType("9 Volt Battery",800),
            new LootType("D Battery",800), 
            new LootType("Flashlight",800), 
            new LootType("Cell Phone",800), 
            new LootType("Reading Glasses",800), 
            new LootType("Magnifying Glass",800), 
            new LootType("Blue Ring",800), 
            new LootType("Red Ring",800), 

            new LootType("Notepad", 900),
            new LootType("Wine", 900, 10),
            new LootType("Calculator", 900),
            new LootType("Oil", 900), 
            new LootType("Lollipop", 900, 10), 
            new LootType("Scissors", 900), 
            new LootType("Hair Brush", 900), 
            new LootType("First Aid Kit",900,50), 
            new LootType("Funnel", 900), 
            new LootType("American Flag",900,100,100),
            
            new LootType("Smart Phone", 1000), 
            new LootType("Light Bulb", 1000), 
            new LootType("Caulk", 1000), 
            new LootType("Olives", 1000, 0, 10),
            new LootType("Brass Knuckles", 1000),
            new LootType("Pizza", 1000, 20),
            new LootType("Watch", 1000), 
            new LootType("Baseball Card", 1000), 
            new LootType("Night Vision Goggles", 1000,20), 
            new LootType("Alien Book", 1000,20), 
            new LootType("Key", 1000),
            new LootType("Key", 1000),
            new LootType("Key", 1000),
            new LootType("Key", 1000),
            new LootType("Key", 1000),
            new LootType("Key", 1000),
            new LootType("Ticket", 1000), 
            new LootType("Ticket", 1000), 
            new LootType("Ticket", 1000), 
            new LootType("Ticket", 1000), 
            new LootType("Chemical Computer", 1000, 10, 10),
            new LootType("Gas Mask", 1000, 10, 10),

        };

        /// <summary>
        /// Builds a live item at position. A negative typeclass means the type is chosen from
        /// persontype's drop table. The lifespan is in seconds before blinking begins.
        /// </summary>
        public Loot(Level level, FightScene fightscene,  Vector2 position, float direction, int typeclass, int persontype, float lifespan)
        {
            // Lifespan in seconds. Update counts it down and, once it goes below zero, hands over
            // to DisappearTimerEvent.
            this.disappeartimer = lifespan;
            
            
            
            // Only the sign of direction matters. A rightward roll also flips the sprite, which
            // reverses the spin in Draw.
            if (direction < 0)
            {
                this.direction = -1;
                rotate = 3f;

            }
            else if (direction > 0)
            {
                this.direction = 1;
                rotate = 3f;
                flip = SpriteEffects.FlipHorizontally;
            }
            else
            {
                // A zero direction sets time past the 1.5 second roll phase, so the item is
                // collectable on its first Update. rotate stays 0, so it is drawn without
                // spinning.
                time = 5;
            }
            
            
            this.level = level;
            this.fightscene = fightscene;
            basePosition = position + new Vector2(0, 0);
            IsAlive = true;
            IsCollectable = false;

            // A tiny random Y offset. A draw of 50 adds 0.0005. It also carries into starty and so
            // into the draw layer depth.
            float num = (float)(fightscene.GetRandom() / 100000f);

            basePosition.Y += num;

            starty = basePosition.Y + 1;

            // A random draw of 30 gives 0.1, so rollspeed becomes 1.35 pixels per update.
            float speed = (float)(fightscene.GetRandom() / 300f);
            rollspeed += speed;
            // Nudges the item sideways out of any boundary it spawned inside before it starts to
            // roll.
            ClearCollisions();

            int loot = typeclass;
                if(typeclass < 0)
                {
                    // This random value is drawn and range-checked, then replaced by the
                    // PickLootNum result below. It still consumes one draw from the fight scene's
                    // random source.
                    loot = fightscene.GetRandom();

                    if (loot > 99)
                    {
                        loot = 1;
                    }

                        loot = (int)PickLootNum((PersonType)persontype);

                    
                }


            type = loot;

            // These types keep the unflipped sprite even when rolling right, so they also spin
            // forward in Draw.
            if (type == 30 || type == 31 || type == 27|| type == 88)
            {
                flip = SpriteEffects.None;
            }

            PointValue = LootStats[loot].PointValue;

            Color = Color.White;
            healthbonus = LootStats[loot].HealthValue;
            skillbonus = LootStats[loot].SpecialMeterValue;
            // Reduces loot to type mod 10, the sheet column. Example: type 37 leaves 7, so
            // drawleft is 98 and drawtop is (37 - 7) / 10 * 14 = 42.
            while (loot > 9)
            {
                loot -= 10;
            }
            drawleft = loot * 14;
            
            drawtop =  ((type - loot) / 10 )* 14;

            // Rotation pivot inside the 14 by 14 cell, used by Draw's SpriteBatch call.
            origin = new Vector2(6, 6);

            LoadContent();
        }

        public int IsPowerUp
        {
            get;
            private set;
        }

        public int HealthBonus
        {
            get { return healthbonus; }
        }

        public int SkillBonus
        {
            get { return skillbonus; }
        }


        Level level;
        public Level Level
        {
            get { return level; }
        }
        FightScene fightscene;
        public FightScene FightScene
        {
            get { return fightscene; }
        }

        /// <summary>
        /// False stops all Update and Draw work. Collection, auto scroll past X -100, the last
        /// blink and Deactivate all clear it.
        /// </summary>
        public bool IsAlive
        {
            get;
            private set;
        }

        /// <summary>
        /// False during the roll phase, so a player cannot pick the item up mid-roll. Update sets
        /// it once time reaches 1.5 seconds.
        /// </summary>
        public bool IsCollectable
        {
            get;
            private set;
        }

        /// <summary>
        /// The drawn and collided position, basePosition offset vertically by bounce. The setter
        /// writes only basePosition.
        /// </summary>
        public Vector2 Position
        {
            get
            {
                return (basePosition + new Vector2(0, bounce));
            }
            set
            {
                basePosition = value;
            }
        }

        float bounce;

        /// <summary>
        /// A radius-5 circle on Position, tested against each player's collision rectangle in
        /// Update.
        /// </summary>
        public Circle BoundingCircle
        {
            get
            {

                return new Circle(Position,5);
            }
        }


        /// <summary>
        /// A flag for outside pool bookkeeping. Nothing in this class reads it.
        /// </summary>
        bool isPooled = false;
        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }






        /// <summary>
        /// Reinitialises a pooled instance with the same steps as the constructor. level,
        /// fightscene and LoadContent are left as the constructor set them. The int subType becomes
        /// the lifespan in seconds.
        /// </summary>
        public void Activate(Vector2 position, int loottype, float direction, int persontype, int subType)
        {


            // Resets blink and spin state left over from the item's previous life, so it starts
            // visible and unrotated.
            disappertimerlaps = 0;
            isvisible = true;
            rotatestep = 0;
            rollspeed = 1.25f;

            // time must be cleared before the direction check, because a zero direction then sets
            // it to 5 to skip the roll.
            time = 0;

            this.disappeartimer = subType;



            if (direction < 0)
            {
                this.direction = -1;
                rotate = 3f;

            }
            else if (direction > 0)
            {
                this.direction = 1;
                rotate = 3f;
                flip = SpriteEffects.FlipHorizontally;
            }
            else
            {
                time = 5;
            }


         
            basePosition = position + new Vector2(0, 0);
            IsAlive = true;
            IsCollectable = false;

            float num = (float)(fightscene.GetRandom() / 100000f);

            basePosition.Y += num;

            starty = basePosition.Y + 1;

            float speed = (float)(fightscene.GetRandom() / 300f);
            rollspeed += speed;
            ClearCollisions();

            // Same type choice as the constructor: a negative loottype draws from persontype's
            // drop table.
            int loot = loottype;
                if(loottype < 0)
                {
                    loot = fightscene.GetRandom();

                    if (loot > 99)
                    {
                        loot = 1;
                    }

                        loot = (int)PickLootNum((PersonType)persontype);

                    
                }


            type = loot;

            // Same flip override as the constructor. It must follow the direction block because
            // that block may have set a horizontal flip.
            if (type == 30 || type == 31 || type == 27 || type == 88)
            {
                flip = SpriteEffects.None;
            }

            PointValue = LootStats[loot].PointValue;

            Color = Color.White;
            healthbonus = LootStats[loot].HealthValue;
            skillbonus = LootStats[loot].SpecialMeterValue;
            while (loot > 9)
            {
                loot -= 10;
            }
            drawleft = loot * 14;
            
            // Recomputes the sprite cell for the new type. Without it, a reused instance would
            // draw the previous item.
            drawtop =  ((type - loot) / 10 )* 14;

            origin = new Vector2(6, 6);
        }






        /// <summary>
        /// Only clears IsAlive. Everything else is left for Activate to overwrite.
        /// </summary>
        public void Deactivate()
        {
            IsAlive = false;
        }

        /// <summary>
        /// Chooses a drop for an enemy type. The lists below are rebuilt on every call,
        /// concatenated per case into loots, and one entry is picked uniformly. An item that
        /// appears in several added lists, or several times in one, is proportionally more likely.
        /// The returned enum value is cast to int by callers and used as a LootStats index.
        /// </summary>
        private LootNames PickLootNum(PersonType type)
        {
            List<LootNames> fruit = new List<LootNames>
            {
                LootNames.Cherry,
                LootNames.Banana,
                LootNames.Honeoye_Strawberry,
                LootNames.Plantain,
                LootNames.Watermelon , 
                LootNames.Red_Apple,
                LootNames.Green_Apple,
                LootNames.Pear,
                LootNames.Orange,
                LootNames.Earliglow_Strawberry,
                LootNames.Lemon,
                LootNames.Lime,
                LootNames.Peach,
                LootNames.Grapes,
                LootNames.Plum,
                LootNames.Pineapple
            };


            List<LootNames> vegetables = new List<LootNames>
            {
                LootNames.Carrot,
                LootNames.Pepper,
                LootNames.Corn, 
                LootNames.Red_Chili_Pepper,
                LootNames.Green_Chili_Pepper,
                LootNames.Habanero_Pepper,
                LootNames.Chipolte_Pepper,
                LootNames.Mushroom,
                LootNames.Brown_Mushroom,
                LootNames.Tomato, 
                LootNames.Eggplant
            
            };

            List<LootNames> drinks = new List<LootNames>
            {
                LootNames.Sports_Drink,
                LootNames.Blue_Soda,
                LootNames.Red_Soda,
                LootNames.Yellow_Soda,
            
            };

            List<LootNames> fastFood = new List<LootNames>
            {
                LootNames.Hamburger,
                LootNames.Hotdog,
            
            };
            List<LootNames> cheese = new List<LootNames>
            {
                LootNames.Cheddar_Cheese ,
                LootNames.Colby_Cheese,
                LootNames.Mozzarella_Cheese 
            
            };

            List<LootNames> sweets = new List<LootNames>
            {
                LootNames.Icecream_Sandwich ,
                LootNames.Lollipop,
                LootNames.Cupcake,
                LootNames.Chocolate_Cupcake
            
            };

            // Overlaps fastFood and sweets, so cases that add several of these lists weight those
            // items more heavily.
            List<LootNames> foodStuffs = new List<LootNames>
            {
                LootNames.Hamburger,
                LootNames.Hotdog,
                LootNames.Icecream_Sandwich,
                LootNames.Pizza,
                LootNames.Lollipop,
                LootNames.Cupcake,
                LootNames.Chocolate_Cupcake
            
            };

            List<LootNames> bookThief = new List<LootNames>
            {
                LootNames.Red_Book,
                LootNames.Green_Book,
                LootNames.Blue_Book,
                LootNames.Lime_Book,
                LootNames.Notepad
            
            };
            List<LootNames> nightWatchmen = new List<LootNames>
            {
                LootNames.Reading_Glasses,
                LootNames.Night_Vision_Goggles,
                LootNames.Magnifying_Glass
            
            };

            List<LootNames> salesmen1 = new List<LootNames>
            {
                LootNames.Key

            };

            List<LootNames> salesmen2 = new List<LootNames>
            {
                LootNames.RedRoof_Key

            };

            List<LootNames> salesmen3 = new List<LootNames>
            {
                LootNames.Green_Leaker_Key

            };

            List<LootNames> pharmacistNurseResearcher = new List<LootNames>
            {
                LootNames.Syringe,
                LootNames.Prescription,
                LootNames.Blue_Prescription,
                LootNames.Sunglasses
            
            };

            List<LootNames> mustacheManWineSipper = new List<LootNames>
            {
                LootNames.Wine,
                LootNames.Flask
            
            };

            List<LootNames> greg = new List<LootNames>
            {
                LootNames.Wine,
                LootNames.Blue_Ring,
                LootNames.Red_Ring
            
            };

            List<LootNames> bilbo = new List<LootNames>
            {
                LootNames.Screwdriver,
                LootNames.Duct_Tape,
                LootNames.Walkie_Talkie,
                LootNames.Nine_Volt_Battery,
                LootNames.D_Battery,
                LootNames.Flashlight,
                LootNames.Pliers
            
            };

            List<LootNames> creedee = new List<LootNames>
            {
                LootNames.Salt,
                LootNames.Olives
            
            };

            List<LootNames> amadeus = new List<LootNames>
            {
                LootNames.Cassette,
                LootNames.Smart_Phone,
                LootNames.Cell_Phone,
                LootNames.Calculator,
                LootNames.Watch
            
            };

            List<LootNames> barv = new List<LootNames>
            {
                LootNames.Electric_Toothbrush,
                LootNames.Perfume,
                LootNames.Scissors,
                LootNames.Hair_Brush,
                LootNames.First_Aid_Kit,
                LootNames.Aloe
            
            };

            List<LootNames> hansBloom = new List<LootNames>
            {
                LootNames.Oil,
                LootNames.Light_Bulb,
                LootNames.Caulk,
            
            };

            List<LootNames> huldaHornbloweeeeerrrr = new List<LootNames>
            {
                LootNames.Brass_Knuckles,
                LootNames.Detonator,
            
            };

            List<LootNames> ivan = new List<LootNames>
            {
                LootNames.Cross,
                LootNames.Lighter
            
            };

            List<LootNames> jeffrey = new List<LootNames>
            {
                LootNames.Credit_Card
            
            };

            List<LootNames> oz = new List<LootNames>
            {
                LootNames.American_Flag,
                LootNames.Baseball_Card,
                LootNames.Alien_Book
            
            };

            List<LootNames> p = new List<LootNames>
            {
                LootNames.Pocket_Knife
            
            };

            List<LootNames> queeny = new List<LootNames>
            {
                LootNames.Garlic
            
            };

            List<LootNames> rooDaGoat = new List<LootNames>
            {
                LootNames.Cheesecake
            
            };

            List<LootNames> rooDaGoat2 = new List<LootNames>
            {
                LootNames.Flowers
            
            };

            List<LootNames> setMontgomerySteele = new List<LootNames>
            {
                LootNames.Coffee
            
            };


            List<LootNames> Skkotie = new List<LootNames>
            {
                LootNames.Black_Crypt_Key
            
            };

            List<LootNames> Teresa = new List<LootNames>
            {
                LootNames.Purple_Crypt_Key
            
            };

            List<LootNames> Umbro = new List<LootNames>
            {
                LootNames.Blue_Crypt_Key
            
            };

            List<LootNames> Uhura = new List<LootNames>
            {
                LootNames.Orange_Crypt_Key
            
            };

            List<LootNames> Victor = new List<LootNames>
            {
                LootNames.SkyBlue_Hospital_Key
            
            };

            List<LootNames> Whacky = new List<LootNames>
            {
                LootNames.White_Hospital_Key
            
            };

            List<LootNames> Xuka = new List<LootNames>
            {
                LootNames.Green_Dogshow_Ticket
            
            };

            List<LootNames> Yumi = new List<LootNames>
            {
                LootNames.Yellow_Arcade_Ticket
            
            };

            List<LootNames> Zed = new List<LootNames>
            {
                LootNames.Blue_Ostrich_Ticket
            
            };

            List<LootNames> Zeb = new List<LootNames>
            {
                LootNames.Pink_BoyBand_Ticket
            
            };

            List<LootNames> wolfgang = new List<LootNames>
            {
                LootNames.Chemical_Computer
            
            };

            List<LootNames> janice = new List<LootNames>
            {
                LootNames.Chemical_Mask
            
            };

            List<LootNames> rootboy = new List<LootNames>
            {
                LootNames.Green_Leaker_Key
            
            };

            // The same four entries repeated four times, 16 slots, so every case that adds rage
            // gives those items a large share. Example: the biker case totals 51 slots, and each
            // of the four entries has 4 of them.
            List<LootNames> rage = new List<LootNames>
            {
                LootNames.RageA,
                LootNames.RageE,
                LootNames.RageG,

                LootNames.RageR,
                LootNames.RageA,
                LootNames.RageE,
                LootNames.RageG,

                LootNames.RageR,
                LootNames.RageA,
                LootNames.RageE,
                LootNames.RageG,

                LootNames.RageR,
                LootNames.RageA,
                LootNames.RageE,
                LootNames.RageG,

                LootNames.RageR,

            
            };

            // The only source when Global.HIZBOLLIAMODE is set, regardless of person type.
            List<LootNames> any = new List<LootNames>
            {
             LootNames.Banana,
LootNames.Cherry,
LootNames.Earliglow_Strawberry,
LootNames.Grapes,
LootNames.Green_Apple,
LootNames.Honeoye_Strawberry,
LootNames.Lemon,
LootNames.Lime,
LootNames.Orange,
LootNames.Peach,
LootNames.Pear,
LootNames.Pineapple,
LootNames.Plantain,
LootNames.Plum,
LootNames.Red_Apple,
LootNames.Tomato,
LootNames.Watermelon
            };

            List<LootNames> loots = new List<LootNames>();


            if (Global.HIZBOLLIAMODE)
            {
                loots.AddRange(any);   
            }
            else
            {
                // Each case appends whole lists. Cases that list several PersonType labels share
                // one drop table.
                switch (type)
                {


                    case PersonType.BikerBoss:
                    case PersonType.Biker:
                    case PersonType.BikerOnMotorcycle:
                    case PersonType.BikerWithPoolCue:
                    case PersonType.BikerWithKnife:
                    case PersonType.BikerChick: 
                    
                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(drinks);

                        loots.AddRange(mustacheManWineSipper);

                        loots.AddRange(huldaHornbloweeeeerrrr);

                        loots.AddRange(rage);

                        break;
                    case PersonType.Anarchist:
                    case PersonType.AnarchistWithCocktail:

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(bilbo);

                        loots.AddRange(foodStuffs);

                        loots.AddRange(mustacheManWineSipper);

                        loots.AddRange(drinks);

                        loots.AddRange(rage);

                        break;
                    case PersonType.CultistBrown:
                    case PersonType.CultistGreen:
                    case PersonType.Executioner:
                    case PersonType.BirdBoss:
                    case PersonType.CultBossGreenCowl:
                    case PersonType.CultBossRedCowl:
                    case PersonType.GiantBirdManBoss:
                    case PersonType.SkunkMaster:
                    case PersonType.CultWife:
                    case PersonType.FriendlyCultist:
                    case PersonType.FriendlySignCarryingCultist1:

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(pharmacistNurseResearcher);

                        loots.AddRange(fastFood);

                        loots.AddRange(cheese);

                        loots.AddRange(creedee);

                        loots.AddRange(rage);

                        break;

                    case PersonType.CultHighPriest:

                        loots.AddRange(salesmen1);

                        break;
                    case PersonType.Jill:

                        loots.AddRange(rooDaGoat2);

                        break;
                    case PersonType.Shadow:

                        loots.AddRange(queeny);

                        break;
                    case PersonType.Hans:

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        break;
                    case PersonType.JesseCox:

                        loots.AddRange(setMontgomerySteele);

                        break;
                    case PersonType.RedNinja:

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        break;
                    case PersonType.Gorp:

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        break;

                    case PersonType.Hammer:

                        loots.AddRange(rooDaGoat);

                        break;

                    case PersonType.HugeGreenGiant:

                        loots.AddRange(rootboy);

                        break;
                    case PersonType.Robot3:

                        loots.AddRange(Umbro);

                        break;
                    case PersonType.Prisoner:
                    case PersonType.RiotCop:
                    case PersonType.BigPrisoner:
                    case PersonType.RiotCopBoss:
                    case PersonType.FriendlyRiotCop:
                    case PersonType.WhiteHelmetRiotCop:

                        loots.AddRange(ivan);

                        loots.AddRange(jeffrey);

                        loots.AddRange(huldaHornbloweeeeerrrr);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(pharmacistNurseResearcher);

                        loots.AddRange(hansBloom);

                        loots.AddRange(barv);

                        loots.AddRange(rage);

                        break;
                    case PersonType.BeachCriminal:
                    case PersonType.Nudist:
                    case PersonType.GiantNudist:
                    case PersonType.NakedCivilian:
                        loots.AddRange(barv);

                        loots.AddRange(foodStuffs);

                        loots.AddRange(sweets);

                        loots.AddRange(fastFood);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(drinks);

                        loots.AddRange(rage);

                        break;
                    case PersonType.EvilDoctor:
                    case PersonType.Nurse:
                    case PersonType.FriendlyDoctor:
                    case PersonType.FriendlyNurseKungFu:


                        loots.AddRange(greg);

                        loots.AddRange(bookThief);

                        loots.AddRange(nightWatchmen);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(pharmacistNurseResearcher);

                        loots.AddRange(rage);

                        break;
                    case PersonType.RedNinja2:
                    case PersonType.DerbyGirlBlack1:

                        loots.AddRange(jeffrey);

                        loots.AddRange(barv);

                        loots.AddRange(greg);

                        loots.AddRange(sweets);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(rage);

                        break;
                    case PersonType.WarehouseWorker:
                    case PersonType.WarehouseWorkerSuperFat:
                    case PersonType.WarehouseWorkerSuperFatBusiness:
                        loots.AddRange(bilbo);

                        loots.AddRange(sweets);

                        loots.AddRange(fastFood);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(drinks);

                        loots.AddRange(hansBloom);

                        loots.AddRange(mustacheManWineSipper);

                        loots.AddRange(foodStuffs);

                        loots.AddRange(rage);

                        break;
                    case PersonType.Military:
                    case PersonType.FlameThrower:

                        loots.AddRange(huldaHornbloweeeeerrrr);

                        loots.AddRange(nightWatchmen);

                        loots.AddRange(amadeus);

                        loots.AddRange(fruit);

                        loots.AddRange(oz);

                        loots.AddRange(vegetables);

                        loots.AddRange(pharmacistNurseResearcher);

                        loots.AddRange(rage);

                        break;
                    // MasterChef1 falls through to the MasterChef2 and MasterChef3 case and shares
                    // its table.
                    case PersonType.MasterChef1:

                    case PersonType.MasterChef2:
                    case PersonType.MasterChef3:

                        loots.AddRange(foodStuffs);

                        loots.AddRange(sweets);

                        loots.AddRange(fastFood);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(drinks);

                        loots.AddRange(cheese);

                        loots.AddRange(greg);

                        loots.AddRange(creedee);

                        loots.AddRange(rage);

                        break;
                    case PersonType.RadiationSuitLightBlue:
                    case PersonType.RadiationSuitYellow:
                    case PersonType.RadiationMaskBoss:


                        loots.AddRange(amadeus);

                        loots.AddRange(fruit);

                        loots.AddRange(nightWatchmen);

                        loots.AddRange(bilbo);

                        loots.AddRange(vegetables);

                        loots.AddRange(hansBloom);

                        loots.AddRange(bookThief);

                        loots.AddRange(pharmacistNurseResearcher);

                        loots.AddRange(rage);

                        break;
                    case PersonType.Robot1:
                    case PersonType.Robot2:
                    case PersonType.BigRobot:
                    case PersonType.HugeRobotBoss:

                        loots.AddRange(fruit);

                        loots.AddRange(nightWatchmen);

                        loots.AddRange(hansBloom);

                        loots.AddRange(amadeus);

                        loots.AddRange(bookThief);

                        loots.AddRange(rage);

                        break;
                    case PersonType.ManInSuitWithGun:
                    case PersonType.SuitBoss1:
                    case PersonType.SuicideBomber:
                    case PersonType.KidnapperInSuit:
                    case PersonType.MaskedManInSuit:

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(mustacheManWineSipper);

                        loots.AddRange(pharmacistNurseResearcher);

                        loots.AddRange(rage);

                        break;
                    case PersonType.FatNazi:
                    case PersonType.AverageSkinhead:

                        loots.AddRange(sweets);

                        loots.AddRange(fastFood);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(foodStuffs);

                        loots.AddRange(rage);

                        break;
                    case PersonType.Luchador:
                    case PersonType.SumoWrestler:
                    case PersonType.StrongLuchador:
                    case PersonType.LuchadorSuit:

                        loots.AddRange(sweets);

                        loots.AddRange(jeffrey);

                        loots.AddRange(fastFood);

                        loots.AddRange(fruit);

                        loots.AddRange(huldaHornbloweeeeerrrr);

                        loots.AddRange(ivan);

                        loots.AddRange(vegetables);

                        loots.AddRange(rage);

                        break;
                    case PersonType.Thug:
                    case PersonType.ThugRockThrower:
                    case PersonType.ThugWithWeapon:
                    case PersonType.ThugWithHighKickDefense:
                    case PersonType.ThugTougher:

                        loots.AddRange(ivan);

                        loots.AddRange(bilbo);

                        loots.AddRange(sweets);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(drinks);

                        loots.AddRange(creedee);

                        loots.AddRange(rage);

                        break;
                    case PersonType.FruitDropper:

                        loots.AddRange(fruit);

                        loots.AddRange(rage);

                        break;
                    case PersonType.CustomDropper1:

                        loots.AddRange(wolfgang);

                        break;
                    case PersonType.CustomDropper2:

                        loots.AddRange(janice);

                        break;

                    // Covers every PersonType not named above. It also ensures loots is never
                    // empty, so the division below never divides by zero.
                    default:

                        loots.AddRange(sweets);

                        loots.AddRange(cheese);

                        loots.AddRange(fastFood);

                        loots.AddRange(drinks);

                        loots.AddRange(fruit);

                        loots.AddRange(vegetables);

                        loots.AddRange(foodStuffs);

                        loots.AddRange(creedee);

                        loots.AddRange(rage);

                        break;


                }
            }

            // Number of slots, not distinct items. Example biker total: fruit 16, vegetables 11,
            // drinks 4, mustacheManWineSipper 2, huldaHornbloweeeeerrrr 2, rage 16, giving 51.
            int loot = loots.Count;

            int result = fightscene.GetRandom();

            // Scales a 0..99 draw onto 0..count. Example with 51 slots: 99 / 51 is about 1.941, so
            // a draw of 50 gives 25, which is Tomato after the 16 fruit and the 9 vegetables
            // before it.
            int fin = (int)(result / (99d / loot));

            // Only a draw of exactly 99 reaches count, and it is pulled back to the last slot.
            // Indexes stay in range only while the draw is at most 99.
            if (fin == loot)
            {
                fin--;
            }

            return loots[fin];
        }
        public void LoadContent()
        {
         
        }

        /// <summary>
        /// Adds to the current drift speed. SetAutoScroll replaces it instead.
        /// </summary>
        public void SpeedUp(float howmuch)
        {
            this.autoscrollspeed += howmuch;
        }



        public void SetAutoScroll(float whatspeed)
        {
            autoscrollspeed = whatspeed;
        }

  





        /// <summary>
        /// Per frame: auto scroll drift, the roll and hop during the first 1.5 seconds, lifespan
        /// countdown and blinking, then pickup by the first overlapping player once collectable.
        /// </summary>
        public void Update(GameTime gameTime)
        {

            // Dead or pooled items skip every step, including the lifespan countdown.
            if (!IsAlive)
                return;

            float elapsed;
            TimeSpan span = gameTime.ElapsedGameTime;
            elapsed = (float)span.TotalSeconds;

            if (fightscene.IsAutoScroll)
            {
                basePosition.X -= this.autoscrollspeed * elapsed;


                // Once it has drifted more than 100 pixels past the left of X 0, the item is
                // removed without being collected.
                if (basePosition.X < -100)
                {
                    this.IsAlive = false;
                }
            }

            // The hop heights are per frame, not scaled by elapsed time. With 1/60 second frames:
            // about 24 frames up 2 px, 24 down 2, 12 up 1, 12 down 1, then flat to 1.5 seconds.
            // The rises and falls cancel only when frame counts match.
            time += (float)gameTime.ElapsedGameTime.TotalSeconds; if (time < 1.5)
            {
                // Sideways roll in pixels per frame. At 1.25 and 60 frames a second the roll
                // covers about 112 pixels over 1.5 seconds, unless reversed.
                basePosition.X += rollspeed * direction;

                if (time < .4)
                {
                    basePosition.Y -= 2;
                }
                else if (time < .8)
                {
                    basePosition.Y += 2;
                }
                else if (time < 1)
                {
                    basePosition.Y -= 1;
                }
                else if (time < 1.2)
                {
                    basePosition.Y += 1;
                }


                // Runs after the frame's move, so a reversal takes effect from the next frame.
                TestCollisions();


            }
            else
            {
                // Runs every frame after the roll phase. It stops Draw's spin and keeps the item
                // collectable from then on.
                rotate = 0;
                IsCollectable = true;
            }



            // Keeps counting after blinking starts. Each time it drops below zero,
            // DisappearTimerEvent resets it to 0.5 and toggles visibility.
            disappeartimer -= (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (disappeartimer < 0)
            {
                DisappearTimerEvent();
            }







            if (IsCollectable)
            {

                foreach (Player player in fightscene.Players)
                {
                    if (player.IsAlive)
                    {
                        // Besides overlapping the 5-pixel circle, the player's PositionZ must be
                        // above -5 for pickup.
                        if (BoundingCircle.Intersects(player.CollisionRectangle) && player.PositionZ > -5)
                        {
                            // IsAlive is cleared before OnCollected. The loop then stops, so only
                            // the first overlapping player collects the item.
                            this.IsAlive = false;
                            OnCollected(player);
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Reverses the roll on the first hit in this order: boundaries, pits, the player progress
        /// line, then the visible screen edges when the camera is locked. Boundary and pit hits
        /// return early, so the later checks are skipped that frame. The probe is a 6 by 4
        /// rectangle centred on Position.
        /// </summary>
        private void TestCollisions()
        {
            foreach (Boundary bound in fightscene.Boundaries)
            {
                if (bound.FlyingIntersects(
                    new Rectangle(
                        (int)Position.X - 3,
                        (int)Position.Y - 2,
                        6, 4)))
                {
                    // On a boundary hit the item is first pushed out by ClearCollisions, so it is
                    // not still overlapping when it rolls back.
                    ClearCollisions();
                    direction *= -1;
                    return;
                }
            }

            // Pits only reverse the roll. The item is not pushed out of the pit rectangle.
            foreach (Pit p in fightscene.Pits)
            {
                if (p.CollisionRectangle.Intersects(
                    new Rectangle(
                        (int)Position.X - 3,
                        (int)Position.Y - 2,
                        6, 4)))
                {
                    
                    direction *= -1;
                    return;
                }
            }

            // No direction check here, so the roll is reversed on every frame the item stays right
            // of the progress line.
            if (Position.X > fightscene.PlayerProgressLine )
            {

                direction *= -1;
            }


            if (fightscene.CameraLocked)
            {

                // Each edge check also requires motion toward that edge, with a 10 pixel margin.
                // Once reversed, the item is not flipped back while it moves inward.
                if (Position.X < (fightscene.VisibleScreen.X + 10) && direction < 0)
                {
                    direction *= -1;
                }


                if (Position.X > (fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width - 10) && direction > 0)
                {
                    direction *= -1;
                }
            }
            
        }


        /// <summary>
        /// Repeatedly moves the item 1 pixel toward the visible screen's horizontal centre for each
        /// boundary it overlaps. It stops when a pass finds no overlap or after 20 passes, so deep
        /// overlaps can remain. Only X changes.
        /// </summary>
        private void ClearCollisions()
        {
            bool collisions = true;
            int count = 0;

            // The 20-pass cap bounds the work. With several overlapping boundaries one pass can
            // move more than 1 pixel.
            while (collisions && count < 20)
            {
                collisions = false;
                count ++;

                foreach (Boundary bound in fightscene.Boundaries)
                {
                    if (bound.FlyingIntersects(
                        new Rectangle(
                            (int)Position.X - 3,
                            (int)Position.Y - 2,
                            6, 4)))
                    {

                        // This compares against X + Width / 2, the horizontal center of the
                        // visible screen.
                        if (basePosition.X > fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width / 2)
                        {
                            // Example: screen X 0, width 320, centre 160. An item stuck at X 200
                            // moves left one pixel per overlapping boundary per pass.
                            basePosition.X -= 1;
                        }
                        else
                        {
                            basePosition.X += 1;
                        }

              
                        collisions = true;
                    }
                }



            }


        }

        /// <summary>
        /// Called each time disappeartimer goes below zero. It toggles visibility every 0.5 seconds
        /// and kills the item on the twelfth toggle. Example: a lifespan of 8 gives toggles at
        /// about 8, 8.5, up to 13.5 seconds, when IsAlive is cleared.
        /// </summary>
        public void DisappearTimerEvent()
        {
            disappeartimer = 0.5f;
            if (isvisible)
                isvisible = false;
            else
                isvisible = true;
            disappertimerlaps += 1;

            // The twelfth toggle leaves isvisible true, but Draw also checks IsAlive, so nothing
            // is drawn.
            if (disappertimerlaps == 12)
            {
                IsAlive = false;
            }
        }


        /// <summary>
        /// Applies a pickup in one of three ways chosen by type. The first set shows a found
        /// message and gives the item to every eligible player. The second set shows the message
        /// and gives it only to the collector. All other types add score plus the collector's
        /// health and skill bonuses without a message.
        /// </summary>
        public void OnCollected(Player collectedBy)
        {


            // Counts living players to decide whether the message needs a player prefix. The
            // collector is alive at this point, so the count is at least 1.
            int playingplayercount = 0;

            foreach (Player player in fightscene.Players)
            {
                if (player.IsAlive)
                {
                    playingplayercount += 1;
                }
            }

            // logicalGamerIndex 1, 2 and 3 map to P2, P3 and P4. Index 0 and any other value keep
            // P1.
            string name = "P1 ";

            if (collectedBy.logicalGamerIndex ==1)
            {
                name = "P2 ";
            }
            else if(collectedBy.logicalGamerIndex==2)
            {
                name = "P3 ";
            }
            else if (collectedBy.logicalGamerIndex == 3)
            {
                name = "P4 ";
            }


            // With a single living player the prefix is dropped entirely.
            if (playingplayercount == 1)
            {
                name = "";
            }









            // For these types no score, health or skill bonus is applied.
            if (type == 35 ||
    type == 36 ||
                type == 37 ||

            type == 100 ||
                
                type == 102 ||
                type == 103 ||
                
                type == 101 ||
                type == 104 ||
                type == 105||

                type == 108 ||
                type == 106 ||
                type == 109 ||
                type == 107






                )
            {
                // Horizontal centre of the title-safe area offset by the forced X, and 375 pixels
                // below the forced Y. The message text comes from Global.LootNamesAsStrings
                // indexed by the same type.
                Vector2 pos = new Vector2((float)(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2),

                (float)(Global.ForcedTitleSafeAreaY + 375));

                level.GamePlayScreen.AddDynamicTextObject(
                    0, new Vector2(pos.X, pos.Y),
                    name + "YOU FOUND", Global.LootNamesAsStrings[type], Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, 0.25f);

                foreach (Player _player in fightscene.Players)
                {
                    // The player with logicalGamerIndex 0 receives the item even when not alive.
                    if (_player.IsAlive || _player.logicalGamerIndex == 0)
                    {
                        _player.CollectLoot(type);
                    }
                }
            }
            else if (
                type == 41 ||
                    type == 60 ||
                    type == 55 ||
                    type == 45 ||
                    type == 23)

            {

                Vector2 pos = new Vector2((float)(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2),

                (float)(Global.ForcedTitleSafeAreaY + 375));

                level.GamePlayScreen.AddDynamicTextObject(
                    0, new Vector2(pos.X, pos.Y),
                    name + "YOU FOUND", Global.LootNamesAsStrings[type], Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, 0.25f);

               
                // In this group only the collector gets the item, and there is still no score or
                // bonus.
                collectedBy.CollectLoot(type);

            }
            else
            {

                // Ordinary pickup: PointValue, healthbonus and skillbonus come from the LootStats
                // entry chosen when the item was set up.
                level.Score += this.PointValue;

                collectedBy.CollectLoot(type);

                collectedBy.AddHealth(this.healthbonus);
                collectedBy.AddSkill(this.skillbonus);
            }
        }





        /// <summary>
        /// Draws the item's sheet cell at Position with the current tint, spin angle, flip and the
        /// spawn-fixed layer depth. It also advances the spin animation, so the spin timing is
        /// driven from here rather than from Update.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Invisible blink frames and dead items draw nothing.
            if (!IsAlive || !isvisible)
                return;


            if (rotate > 0)
            {
                // Frame time is not added while either pause screen is showing, so the spin does
                // not advance during a pause.
                if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)

                        rotatetime += (float)gameTime.ElapsedGameTime.TotalSeconds;


                // Spends accumulated time in 0.05 second steps, so a long frame advances several
                // steps at once. One full turn of 8 steps takes 0.4 seconds.
                while( rotatetime > 0.05)
                {
                    rotatetime -= 0.05f;
                    if(flip == SpriteEffects.None)
                        rotatestep ++;
                    else
                        rotatestep --;
                    // Wraps rotatestep into 0..7 in both spin directions.
                    if (rotatestep > 7)
                        rotatestep = 0;
                    if (rotatestep < 0)
                        rotatestep = 7;

                    // Step 2 gives 6.283 - 1.57075 = 4.71225 radians. Step 0 gives 6.283, which is
                    // a full turn.
                    rotateangle = 6.283f - (.785375f * rotatestep);

                    //8 * .785375 = tau

                }
            }
            else
            {
                // Once rolling stops the sprite is drawn upright. rotatestep keeps its value but
                // is only used while rotate is above zero.
                rotateangle = 0;
            }

            // The source rectangle selects the 14 by 14 cell computed at setup. The layer depth is
            // starty plus 5, fixed at spawn.
            spriteBatch.Draw(Global.ScreenManager.LootSheet, Position, new Rectangle(drawleft, drawtop, 14, 14), Color, rotateangle, origin, 1, flip, starty + 5f);
  

        }


    }
}

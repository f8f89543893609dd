/*
 * Builds every kind of in-scene object from a single numeric type. The constructor stores its
 * level, scene, position and door-link arguments and ties the object to a holding player or
 * person. It then runs a large switch that picks sprite regions, collision and lift flags, throw
 * or weapon behaviour, timers, colors and draw depth for that type. A few cases reach into the
 * scene while building: they draw random numbers, register riders, read scene boundaries or spawn
 * a companion object. After the switch it loads content, enables door entry or interaction prompts
 * when the chosen flags call for it, stores the object number, takes bounds from the chosen
 * animation and snapshots the timer starting values.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
	partial class Object
	{
        /// <summary>
        /// Frame speed passed to ObjectAnimation only by the type 209 case, which builds its
        /// animation from an image on the holding person. Every other case passes its own literal,
        /// most of them the same 0.25f.
        /// </summary>
        private float animationspeed = 0.25f;
        /// <summary>
        /// This constructor leaves it at 0. Being public, it can be changed by other code after
        /// construction.
        /// </summary>
        public int falldepthoffset = 0;

        /// <summary>
        /// The constructor never assigns skyalpha, isEmpty, respawncount or stoppedscroll, so every
        /// object built here starts with these initializers: 0, false, 0 and false.
        /// </summary>
        float skyalpha = 0;
        bool isEmpty = false;
        int respawncount = 0;
        bool stoppedscroll = false;

        /// <summary>
        /// Sound timing state that the constructor leaves alone, so timeUntilNextSound starts at
        /// 2000 for every type built here.
        /// </summary>
        int soundtriggerframe = 0;
        float timeUntilNextSound = 2000;

        /// <summary>
        /// Swing and hang state. Only the type 282 case sets rotate, to 1. Types 181 to 185 and 285
        /// set hang to 200, while types 186 to 191 write 0, the same as the initializer.
        /// </summary>
        public int timesswung = 0;
        float rotate = 0;
        float hang = 0;

        /// <summary>
        /// swingdirection, swingamount and swingspeed are not assigned by any case, so each object
        /// begins with all three at 0.
        /// </summary>
        float swingdirection = 0;
        float swingamount = 0;
        float swingspeed = 0;

        /// <summary>
        /// Shadow options. Types 14 to 16, 230 to 239, 197, 198 and 271 switch drawshadow on. Types
        /// 197 to 199 raise drawshadowscale from 0.75 to 1, and every case that touches drawshadowy
        /// writes 0.
        /// </summary>
        bool drawshadow = false;
        float drawshadowy = 0;
        float drawshadowscale = 0.75f;

        /// <summary>
        /// Defaults kept by any type whose case does not override them: the projectileany strike
        /// method and a ProjectileType.bullet projectile. Type 43 is the only case that changes the
        /// projectile, to laserblast.
        /// </summary>
        StrikeMethod thisstrikemethod = StrikeMethod.projectileany;
        ProjectileType shootsthisbullet = ProjectileType.bullet;

        /// <summary>
        /// Public flag that starts false; no case in this constructor changes it.
        /// </summary>
        public bool HelicopterStopped = false;

        /// <summary>
        /// Set by many of the timed cases from 116 to 154, and by types 241, 278 to 283 and 192,
        /// always together with a timer1 value. Types 126 and 223 write false explicitly.
        /// </summary>
        bool isFinite = false;
        /// <summary>
        /// Public draw-depth adjustment that stays 0 unless a case sets it. The values below run
        /// from -900 on the countdown types up to 9000 on type 147. Any value only has meaning
        /// relative to objects that keep 0.
        /// </summary>
        public float depthoffset = 0;

        /// <summary>
        /// Extra offset used when the object is lifted. Only type 2 sets it (to 5), type 68 (to 4),
        /// and types 197 to 199 (to 10).
        /// </summary>
        int liftoffset = 0;
        /// <summary>
        /// Draw scale, 1 by default. Cases choose values from 0.5 up to 4, and type 148 uses 3000
        /// on a 1-by-1 sheet region.
        /// </summary>
        float drawscale = 1;
        /// <summary>
        /// Starts at 1. Throwable cases set it from 3 to 9: 9 for type 2 is the highest, and type
        /// 18 uses 8. Types that never assign it, such as the knives 26 and 45, the batons 27 and
        /// 95, or the skateboard 68, keep 1.
        /// </summary>
        int weight = 1;
        /// <summary>
        /// Public vertical offset for setting the object down; type 18 is the only case that
        /// changes it, to 9.
        /// </summary>
        public int setdownoffsety = 0;
        
        /// <summary>
        /// Door and interaction flags. Door cases set isDoor and a DoorState. doorstaysopen and
        /// openwhenunlocked are always set together, by types 110, 111, 114, 115 and 249.
        /// doorislocked comes only from the startslocked argument.
        /// </summary>
        bool isDoor = false;
        bool playerCanInteractWith = false;
        bool playerCanEnterDoor = false;
        bool doorislocked = false;
        bool doorstaysopen = false;
        bool openwhenunlocked = false;

        /// <summary>
        /// Vertical offset for the door or interaction icon. It is -45 by default, -65 for doors
        /// 110, 111, 114 and 115, -50 for 249 and -20 for 284.
        /// </summary>
        int dooricony = -45;
        /// <summary>
        /// Target level and its entry point. The constructor replaces both initializers with its
        /// pointstolevel and pointstolevelentrypoint arguments, whose defaults are -1. Some
        /// non-door cases also read pointstolevel as a per-instance parameter.
        /// </summary>
        int pointsToLevel = 27;
        int pointsToLevelEntryPoint = 0;
        /// <summary>
        /// True by default. Every door case clears it, as do many fixed props and a few throwables
        /// such as types 1, 12, 18 and 19.
        /// </summary>
        bool isJumpable = true;

        /// <summary>
        /// Door sound latches that start false; this constructor never sets them.
        /// </summary>
        bool dooropensoundplayed = false;
        bool doorclosesoundplayed = false;

        /// <summary>
        /// Two countdowns with their start values and counters. Cases load timer1, and types 147,
        /// 195 and 196 also load timer2. The start values are copied only after the switch, so each
        /// snapshot holds the type's value. timer1counter is filled from pointstolevel by types
        /// 124, 125 and 127 to 132.
        /// </summary>
        float timer1 = 0;
        float timer1startval = 0;
        int timer1counter = 0;
        float timer2 = 0;
        float timer2startval = 0;
        int timer12counter = 0;

        /// <summary>
        /// Item-kind flags. Each is set only by its own weapon-like cases, and type 88 sets both
        /// isGun and isFlameThrower. Types 91, 92 and 93 set isWoman while writing false to isGun
        /// and isFlameThrower.
        /// </summary>
        bool isBlunt = false;
        bool isSign = false;
        bool isBaton = false;
        bool isKnife = false;
        bool isMolotov = false;
        bool isGun = false;
        /// <summary>
        /// Gun firing pattern: 1 shot at rate 1 by default. Type 42 uses 3 at 0.5, type 43 uses 1
        /// at 2, and type 44 uses 10 at 0.25. Type 41 writes 1 and keeps rate 1, and type 88 keeps
        /// both defaults.
        /// </summary>
        int gunBurstSize = 1;
        float gunFireRate = 1;
        bool isWoman = false;
        bool isFlameThrower = false;

        /// <summary>
        /// Only the type 192 case sets this, together with isFinite and a timer1 of 3.
        /// </summary>
        bool isBomb = false;

        /// <summary>
        /// Set by the holder blocks at the top of the constructor, not by the cases. Types 118, 209
        /// and 287 clear isHeldByPerson again inside their cases.
        /// </summary>
        bool isHeldByPlayer = false;
        bool isHeldByPerson = false;

        /// <summary>
        /// Follow mode and the offset at which a follower is drawn. Types 117 and 149 follow a
        /// person at (0, -40), and type 150 follows the player at (0, 0).
        /// </summary>
        bool followsperson = false;
        bool followsplayer = false;
        Vector2 drawfollowingplayerat = new Vector2(0, 0);
        Vector2 drawfollowingpersonat = new Vector2(0, 0);

        /// <summary>
        /// Hold offsets that no case changes, so both start at 0.
        /// </summary>
        int heldoffsetx = 0;
        int heldoffsety = 0;
        /// <summary>
        /// Set by most multi-frame props and held strips. Several fixed props write false
        /// explicitly, which matches the default.
        /// </summary>
        bool animatewhenheld = false;
        /// <summary>
        /// Most cases set these as a pair. Held weapons, signs and many effects use solid false
        /// with neversolid true. Barriers, crates and furniture use solid true with neversolid
        /// false, which is also the starting pair.
        /// </summary>
        bool solid = true;
        bool neversolid = false;

        /// <summary>
        /// Public sprite flip. The reversed doors, type 231 and the odd-numbered halves of several
        /// light pairs start flipped horizontally, and type 273 flips vertically. cantflip is set
        /// by types 1, 2, 195 to 199 and 209.
        /// </summary>
        public SpriteEffects flip = SpriteEffects.None;
        bool cantflip = false;

        /// <summary>
        /// Asset path stored on the object; the constructor does not read it.
        /// </summary>
        string graphic2 = "Graphics/Objects/Weapons/heldbat2";

        /// <summary>
        /// The call order is fixed. Arguments and holder links are stored first, then the type
        /// switch runs, then LoadContent and the door and interaction setup. The bounds and timer
        /// snapshots come last because they read what the switch chose. heldbyplayer must be passed
        /// (null allowed); the level-link arguments default to -1 and doors default to unlocked.
        /// </summary>
        public Object(Level level, FightScene fightscene, Vector2 position, int type, Player heldbyplayer, Person heldbyperson = null, int pointstolevel = -1, int pointstolevelentrypoint = -1, bool startslocked = false)
        {
            // Stored before the switch. Types 124, 125, 127 to 132 read the same pointstolevel
            // argument as a counter value, and type 283 reads it as a color index.
            pointsToLevel = pointstolevel;
            pointsToLevelEntryPoint = pointstolevelentrypoint;

            // The only place doorislocked is set here. The enter-door check after the switch reads
            // DoorIsLocked.
            doorislocked = startslocked;

            // The switch dispatches on the parameter, but the field is already set for anything
            // called later during construction.
            this.type = type;

			// Position, level and scene are stored before the switch because several cases use
			// fightscene while building: they draw random numbers, check the scene Type, read
			// Boundaries, add riders or add a companion object.
			this.position = position;
            this.level = level;
            this.fightscene = fightscene;

            // Default tint. Cases may replace it, and many of the effect cases also fill color1 to
            // color3.
            this.color = Color.White;

            // Holder wiring for a player. Type 192 skips this block, yet its case stores the
            // player anyway without marking the object held. Type 150 records the player but
            // becomes the player's PowerAura instead of a held item. Every other type given a
            // player is stored and flagged isHeldByPlayer.
            if (heldbyplayer != null)
            {
                if (type != 192)
                {
                    this.heldbyplayer = heldbyplayer;
                    // Type 150 is the one player-linked type that is never flagged isHeldByPlayer.
                    if (type != 150)
                    {
                        isHeldByPlayer = true;
                    }
                    else
                    {
                        heldbyplayer.PowerAura = this;
                    }
                }

            }

            // Holder wiring for a person; every type stores the person it is given. Types 117 and
            // 149 stop there. Type 209 is flagged but not registered as the person's HeldObject,
            // and its case then clears the flag. All other types are flagged and registered; 118
            // and 287 clear the flag later but stay registered.
            if (heldbyperson != null)
            {
                this.heldbyperson = heldbyperson;
                if (type != 117 && type != 149)
                {
                    isHeldByPerson = true;
                    // Skipping type 209 here leaves the person's HeldObject as it was, since that
                    // type builds its sprite from the person instead.
                    if (type != 209)
                    {
                        heldbyperson.HeldObject = this;
                    }
                }
            }

            // Defaults set before the switch so cases can override them. Types 148, 199 and 200
            // turn isActive off, and every fixed prop clears isLiftable.
            isActive = true;

            isLiftable = true;

            // One case per type number, and every case chooses objectAnimation; numbers without a
            // case fall to the default. The values chosen here feed the steps after the switch,
            // which read objectAnimation, the timers and the door and interaction flags.
            switch (type)
            {
                case 0: //newspaper
                    {
                        // Each entry passes ObjectAnimation a number, a sheet rectangle, a
                        // rectangle at the origin, a speed and true. Where the sheet rectangle is
                        // wider than the origin one, it is usually a whole multiple of it, as with
                        // 56 against 28 for type 1 or 120 against 30 for type 14.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1856, 867, 24, 23), new Rectangle(0, 0, 24, 23), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectilenewspaper;
                        weight = 4;
                    }
                    break;
                case 1: //soda can
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1875, 213, 56, 38), new Rectangle(0, 0, 28, 38), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectilesoda;

                        // Unlike most throwables, types 1 and 12 clear isJumpable.
                        isJumpable = false;

                        cantflip = true;

                        weight = 7;
                    }
                    break;
                case 2: //car
                    {
                        // Weight 9 is the highest any case assigns, and the lift offset of 5 is
                        // specific to this type.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(218, 1602, 55, 36), new Rectangle(0, 0, 54, 37), 0.25f, true);

                        liftoffset = 5;
                        cantflip = true;
                        thisstrikemethod = StrikeMethod.projectilesmartcar;

                        weight = 9;
                    }
                    break;
                // Types 3 to 6 differ only in sheet x, which steps by 27: a 25-wide sprite plus a
                // 2-unit gap. The default case reuses type 6's region.
                case 3: //trashcan
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(968, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectiletrash;

                        weight = 3;
                    }
                    break;
                case 4: //trashcan2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(995, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectiletrash;

                        weight = 3;
                    }
                    break;
                case 5: //trashcan3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1022, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectiletrash;

                        weight = 3;
                    }
                    break;
                case 6: //trashcan4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1049, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectiletrash;

                        weight = 3;
                    }
                    break;
                case 7: //wrench
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1786, 81, 19, 25), new Rectangle(0, 0, 19, 25), 0.25f, true);
                        bounds = new Rectangle(0, 0, 19, 25);

                        thisstrikemethod = StrikeMethod.projectiletrash;

                        weight = 4;
                    }
                    break;
                case 8: //wrench2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1807, 81, 25, 19), new Rectangle(0, 0, 25, 19), 0.25f, true);
                        bounds = new Rectangle(0, 0, 25, 19);

                        thisstrikemethod = StrikeMethod.projectiletrash;

                        weight = 4;
                    }
                    break;
                case 9: //piping
                    {
                        // randomnoise picks one of four looks at thresholds 25, 50 and 75. For
                        // example, 30 fails the first test but passes the second, so the second
                        // pair of regions is used. Each look pairs a 25-by-25 ground sprite with a
                        // 300-by-40 held strip that is five times the 60-wide frame rectangle.
                        int randomnoise = fightscene.GetRandom();

                        if (randomnoise < 25)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(788, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(2, 581, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else if (randomnoise < 50)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(815, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(304, 581, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else if (randomnoise < 75)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1602, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(908, 633, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(191, 1602, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(1210, 633, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }

                        // This solid false, neversolid true pairing is used by every held weapon
                        // case in this switch.
                        solid = false;
                        neversolid = true;

                        // Types 10, 11, 46, 47, 53, 54, 97, 221 and 274 set isBlunt as well.
                        isBlunt = true;

                        weight = 4;
                    }
                    break;
                case 10: //bamboo
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(90, 1388, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(506, 685, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isBlunt = true;

                        weight = 4;
                    }
                    break;
                case 11: //beerbottle
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(380, 1286, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(204, 685, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isBlunt = true;

                        weight = 4;
                    }
                    break;
                // Same sprite, strike method and weight as type 1, but without cantflip.
                case 12: //can
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1875, 213, 56, 38), new Rectangle(0, 0, 28, 38), 0.25f, true);

                        isJumpable = false;

                        thisstrikemethod = StrikeMethod.projectilesoda;

                        weight = 7;
                    }
                    break;
                case 13: //jesus
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(360, 1019, 77, 77), new Rectangle(0, 0, 77, 77), 0.25f, true);

                        // Fixed decoration: not solid, never solid and not liftable. Types 17 and
                        // 24 use the same three settings with their own sprites.
                        neversolid = true;
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 14: //blankmuffins
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(484, 437, 120, 25), new Rectangle(0, 0, 30, 25), 0.25f, true);
                        // Types 14 to 16 share one recipe: a strip four times the frame width
                        // (120/30, 124/31, 132/33), animation while held, the dog strike method,
                        // weight 3 and a shadow at offset 0.
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectiledog;
                        weight = 3;
                        drawshadow = true;
                        drawshadowy = 0;
                    }
                    break;
                case 15: //locals
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(606, 437, 124, 25), new Rectangle(0, 0, 31, 25), 0.25f, true);
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectiledog;
                        weight = 3;
                        drawshadow = true;
                        drawshadowy = 0;
                    }
                    break;
                case 16: //tourists
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(732, 437, 132, 26), new Rectangle(0, 0, 33, 26), 0.25f, true);
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectiledog;
                        weight = 3;
                        drawshadow = true;
                        drawshadowy = 0;
                    }
                    break;
                case 17:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1646, 213, 80, 68), new Rectangle(0, 0, 80, 68), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 18: //tree1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1268, 2, 38, 77), new Rectangle(0, 0, 38, 77), 0.25f, true);
                        isJumpable = false;
                        thisstrikemethod = StrikeMethod.projectiletree;

                        weight = 8;
                        // Type 18 is the only case that changes setdownoffsety.
                        setdownoffsety = 9;
                    }
                    break;
                case 19: //tree2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(701, 1019, 18, 26), new Rectangle(0, 0, 18, 26), 0.25f, true);
                        isJumpable = false;
                        thisstrikemethod = StrikeMethod.projectiletree;

                        weight = 4;
                    }
                    break;
                case 20: //Cakes
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1859, 1388, 78, 36), new Rectangle(0, 0, 26, 36), 0.25f, true);
                        // Types 20 and 21 animate while held and weigh 4, but keep the default
                        // projectileany strike method.
                        animatewhenheld = true;
                        weight = 4;
                    }
                    break;
                case 21: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1939, 1388, 90, 38), new Rectangle(0, 0, 30, 38), 0.25f, true);
                        animatewhenheld = true;
                        weight = 4;
                    }
                    break;
                case 230: //Cake
                    {
                        // Types 230 to 239 weigh 5 and draw shadows. They differ in sheet region
                        // and speed: 0.5f for 230 and 231, 2f from 232 on. Type 231 also starts
                        // flipped horizontally.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(419, 1823, 48, 40), new Rectangle(0, 0, 24, 40), 0.5f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 231: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(468, 1823, 48, 40), new Rectangle(0, 0, 24, 40), 0.5f, true);
                        animatewhenheld = true;
                        weight = 5;
                        flip = SpriteEffects.FlipHorizontally;
                        drawshadow = true;
                    }
                    break;
                case 232: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(517, 1823, 48, 40), new Rectangle(0, 0, 24, 40), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 233: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(566, 1823, 48, 40), new Rectangle(0, 0, 24, 40), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 234: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(615, 1822, 16, 34), new Rectangle(0, 0, 16, 34), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 235: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(632, 1822, 20, 20), new Rectangle(0, 0, 20, 20), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 238: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(748, 1823, 24, 24), new Rectangle(0, 0, 24, 24), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 239: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(773, 1823, 24, 24), new Rectangle(0, 0, 24, 24), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 240: //Cake
                    {
                        // Type 240 weighs 3 and, unlike its neighbours, draws no shadow.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(632, 1851, 70, 6), new Rectangle(0, 0, 70, 6), 2f, true);
                        animatewhenheld = true;
                        weight = 3;
                    }
                    break;
                case 236: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(653, 1822, 44, 27), new Rectangle(0, 0, 44, 27), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 237: //Cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(698, 1822, 49, 28), new Rectangle(0, 0, 49, 28), 2f, true);
                        animatewhenheld = true;
                        weight = 5;
                        drawshadow = true;
                    }
                    break;
                case 22: //Surfboards - mahalo_b
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(126, 1450, 61, 10), new Rectangle(0, 0, 61, 10), 0.25f, true);
                        // Types 22 and 23 use the surfboard strike method with weight 3.
                        thisstrikemethod = StrikeMethod.projectilesurfboard;
                        weight = 3;
                    }
                    break;
                case 23: //Surfboards - mahalo_b
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(189, 1450, 61, 10), new Rectangle(0, 0, 61, 10), 0.25f, true);
                        bounds = new Rectangle(0, 0, 61, 10);
                        thisstrikemethod = StrikeMethod.projectilesurfboard;
                        weight = 3;
                    }
                    break;
                case 24: //mahalo_b
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1564, 213, 80, 80), new Rectangle(0, 0, 80, 80), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 25: //Barrels
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(473, 1388, 19, 27), new Rectangle(0, 0, 19, 27), 0.25f, true);

                        // The barrel cases write solid true and neversolid false explicitly, which
                        // matches the defaults.
                        neversolid = false;
                        solid = true;

                        thisstrikemethod = StrikeMethod.projectilebarrel;

                        weight = 4;
                    }
                    break;
                case 26: //Knives
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1930, 685, 12, 11), new Rectangle(0, 0, 12, 11), 0.25f, true);
                        // The held strip is exactly twice the frame width. Knife types 26 and 45
                        // assign no weight, so they keep 1.
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1956, 633, 24, 11), new Rectangle(0, 0, 12, 11), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isKnife = true;

                        thisstrikemethod = StrikeMethod.projectileknife;
                    }
                    break;
                case 27: //Batons
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1241, 2, 25, 10), new Rectangle(0, 0, 25, 10), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1512, 633, 240, 50), new Rectangle(0, 0, 60, 50), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        // Batons 27 and 95 set neither a strike method nor a weight, so they keep
                        // projectileany and 1.
                        isBaton = true;
                    }
                    break;
                case 28: //Barrels2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1166, 437, 96, 32), new Rectangle(0, 0, 24, 32), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;

                        thisstrikemethod = StrikeMethod.projectilebarrel;

                        weight = 4;
                    }
                    break;
                case 29: //molotov
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(404, 867, 60, 15), new Rectangle(0, 0, 15, 15), 0.25f, true);
                        // Type 29 uses the same strip for ground and held drawing, four times the
                        // 15-wide frame.
                        heldAnimation = new ObjectAnimation(2, new Rectangle(404, 867, 60, 15), new Rectangle(0, 0, 15, 15), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isMolotov = true;
                        animatewhenheld = true;
                    }
                    break;
                case 30: //oxygentank
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(494, 1388, 64, 20), new Rectangle(0, 0, 16, 20), 0.25f, true);

                        solid = false;
                        neversolid = true;
                        animatewhenheld = true;
                    }
                    break;
                case 242: //health
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(854, 1823, 24, 24), new Rectangle(0, 0, 24, 24), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;

                        // timer1 of 3 becomes timer1startval at the end of the constructor. Type
                        // 242 is also the only case that tints green.
                        timer1 = 3;

                        this.color = Color.Green;
                    }
                    break;
                case 31: //crate
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1547, 781, 56, 38), new Rectangle(0, 0, 28, 38), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                    }
                    break;
                case 228: //lamp
                    {
                        // The cast makes the division floating point, so each lamp gets its own
                        // frame speed. A draw of 25 gives 25 / 50 + 2 = 2.5, and both of its
                        // animations use that speed.
                        float slightchange = ((float)fightscene.GetRandom()) / 50 + 2f;

                        objectAnimation = new ObjectAnimation(2, new Rectangle(1403, 1721, 256, 64), new Rectangle(0, 0, 64, 64), slightchange, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1659, 1721, 128, 64), new Rectangle(0, 0, 64, 64), slightchange, true);

                        neversolid = true;
                        animatewhenheld = true;
                        drawscale = 0.75f;

                        // The starting frame is a coin flip: a draw above 50 starts at frame 1,
                        // and 50 or below starts at frame 0.
                        if (fightscene.GetRandom() > 50)
                        {
                            this.sprite.FrameIndex = 1;
                        }
                        else
                        {
                            this.sprite.FrameIndex = 0;
                        }
                        solid = false;
                        isLiftable = false;
                        // Writes the same White already set before the switch.
                        this.color = Color.White;
                    }
                    break;
                case 229: //gameover sign
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1403, 1786, 327, 40), new Rectangle(0, 0, 327, 40), 0.25f, true);

                        solid = false;
                        isLiftable = false;

                        this.color = Color.White;
                    }
                    break;
                case 32: //busbarrier
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1957, 437, 24, 14), new Rectangle(0, 0, 12, 14), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 33: //Hawker
                    {
                        // Ground and held animations differ here. The ground strip is 100 wide
                        // over a 50-wide frame, and the held one is a single 50-wide region.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(278, 1286, 100, 30), new Rectangle(0, 0, 50, 30), 1f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(226, 1286, 50, 30), new Rectangle(0, 0, 50, 30), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 34: //Board
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(204, 1286, 20, 40), new Rectangle(0, 0, 20, 40), 1f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(204, 1286, 20, 40), new Rectangle(0, 0, 20, 40), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        // The flag set here makes the constructor call
                        // AllowPlayerToInteractWithObject after the switch, through the
                        // PlayerCanInteractWith check.
                        playerCanInteractWith = true;
                    }
                    break;
                case 35: //Seats
                    {
                        // seat chooses among three sprites at thresholds 33 and 66. The sheet x
                        // values step by 40: a 38-wide seat plus 2.
                        int seat = fightscene.GetRandom();
                        if (seat < 33)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1728, 213, 38, 69), new Rectangle(0, 0, 38, 69), 0.25f, true);
                        }
                        else if (seat < 66)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1768, 213, 38, 69), new Rectangle(0, 0, 38, 69), 0.25f, true);
                        }
                        else
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1808, 213, 38, 69), new Rectangle(0, 0, 38, 69), 0.25f, true);
                        }

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 243: //Pods
                    {
                        // Types 243 to 248 are solid, weigh 4 and use projectileany. Types 245 to
                        // 248 have strips twice the frame width that animate when held, at speed
                        // 1f or 0.5f.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(489, 1867, 34, 42), new Rectangle(0, 0, 34, 42), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 244: //Pods2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(525, 1867, 34, 42), new Rectangle(0, 0, 34, 42), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 245: //Pods3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(418, 1911, 56, 48), new Rectangle(0, 0, 28, 48), 1f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 246: //Pods4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(475, 1911, 56, 48), new Rectangle(0, 0, 28, 48), 1f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 247: //Pods4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(532, 1911, 56, 48), new Rectangle(0, 0, 28, 48), 0.5f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 248: //Pods5
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(589, 1911, 56, 48), new Rectangle(0, 0, 28, 48), 0.5f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 36: //Logs
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1450, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;

                        // Type 36 is solid but still liftable, and throws with the log strike
                        // method.
                        thisstrikemethod = StrikeMethod.projectilelog;
                        weight = 4;
                    }
                    break;
                case 37: //Shutter
                    {
                        // Types 37, 38 and 39 are solid, fixed and not animated while held; they
                        // differ only by sprite.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1161, 2, 78, 30), new Rectangle(0, 0, 78, 30), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 38: //WallBoard
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(238, 437, 26, 27), new Rectangle(0, 0, 26, 27), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 39: //WallBoard2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(266, 437, 26, 27), new Rectangle(0, 0, 26, 27), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 40: //Truck
                    {
                        // The 512-wide strip is 8 times the 64-wide frame rectangle.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(560, 1388, 512, 32), new Rectangle(0, 0, 64, 32), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 41: //DesertEagles
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1146, 1184, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(2, 685, 200, 40), new Rectangle(0, 0, 40, 40), 0.25f, true);
                        
                        solid = false;
                        neversolid = true;

                        // Guns keep solid false and neversolid true and set isGun. Across types 41
                        // to 44 only the burst size, fire rate and projectile differ.
                        isGun = true;

                        gunBurstSize = 1;
                    }
                    break;
                case 42: //M16
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(868, 2, 30, 25), new Rectangle(0, 0, 30, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(606, 581, 200, 40), new Rectangle(0, 0, 40, 40), 0.25f, true);
                        
                        solid = false;
                        neversolid = true;

                        isGun = true;

                        gunBurstSize = 3;
                        gunFireRate = 0.5f;
                    }
                    break;
                case 43: //laser
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(151, 781, 30, 25), new Rectangle(0, 0, 30, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1674, 581, 200, 40), new Rectangle(0, 0, 40, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isGun = true;

                        gunBurstSize = 1;
                        gunFireRate = 2;

                        shootsthisbullet = ProjectileType.laserblast;
                    }
                    break;
                case 44: //MP5K
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1769, 781, 36, 25), new Rectangle(0, 0, 36, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(2, 633, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isGun = true;

                        // Type 44 has the largest burst, 10, and the smallest rate value, 0.25.
                        gunBurstSize = 10;
                        gunFireRate = 0.25f;
                    }
                    break;
                case 45: //Knife
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1132, 1184, 12, 11), new Rectangle(0, 0, 12, 11), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1982, 633, 24, 11), new Rectangle(0, 0, 12, 11), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isKnife = true;

                        thisstrikemethod = StrikeMethod.projectileknife;
                    }
                    break;
                case 46: //Trunchbull
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(414, 1450, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(808, 685, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        
                        solid = false;
                        neversolid = true;

                        isBlunt = true;

                        weight = 4;
                    }
                    break;
                case 274:
                    {
                        // Type 274 repeats the blunt recipe, but with 4 instead of 2 as the first
                        // ObjectAnimation argument and with its own regions.
                        objectAnimation = new ObjectAnimation(4, new Rectangle(477, 181, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(4, new Rectangle(0, 231, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isBlunt = true;

                        weight = 4;
                    }
                    break;
                case 47: //Rales
                    {
                        // The strip is 1280 wide over an 80-wide frame, 16 times. Ground and held
                        // drawing share it, and no weight is set, so it stays 1.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(183, 781, 1280, 60), new Rectangle(0, 0, 80, 60), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(183, 781, 1280, 60), new Rectangle(0, 0, 80, 60), 0.25f, true);
                        
                        solid = false;
                        neversolid = true;

                        isBlunt = true;
                    }
                    break;
                case 49: //Grandstand
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 2, 200, 36), new Rectangle(0, 0, 200, 36), 0.25f, true);

                        // Grandstands 49, 50 and 52, and type 48, are only made non-solid and
                        // fixed; neversolid keeps its false default.
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 50: //Grandstand2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(406, 2, 200, 36), new Rectangle(0, 0, 200, 36), 0.25f, true);
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 48:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(47, 1450, 77, 26), new Rectangle(0, 0, 77, 26), 0.25f, true);
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 51: //Timecable
                    {
                        // The frame rectangle is 7 by 35 while the sheet region is 7 by 7. The
                        // object is solid, fixed and not jumpable.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1446, 1388, 7, 7), new Rectangle(0, 0, 7, 35), 0.25f, true);
                        solid = true;
                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 52: //Grandstand3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(204, 2, 200, 36), new Rectangle(0, 0, 200, 36), 0.25f, true);
                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 53: //Shotgun
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(151, 1184, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(606, 633, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        // Type 53 uses the blunt recipe (isBlunt, weight 3) rather than isGun.
                        isBlunt = true;

                        weight = 3;
                    }
                    break;
                case 54: //Crowbar
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1848, 213, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1184, 737, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isBlunt = true;

                        weight = 4;
                    }
                    break;
                case 55: //Rock1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1184, 32, 27), new Rectangle(0, 0, 32, 27), 0.25f, true);
                        // Rocks 55 to 59 all weigh 4 and use the rocks strike method; only their
                        // sheet region changes.
                        thisstrikemethod = StrikeMethod.projectilerocks;
                        weight = 4;
                    }
                    break;
                case 56: //Rock2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(36, 1184, 32, 25), new Rectangle(0, 0, 32, 25), 0.25f, true);
                        thisstrikemethod = StrikeMethod.projectilerocks;
                        weight = 4;
                    }
                    break;
                case 57: //Rock3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(70, 1184, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        thisstrikemethod = StrikeMethod.projectilerocks;
                        weight = 4;
                    }
                    break;
                case 58: //Rock4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(97, 1184, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        thisstrikemethod = StrikeMethod.projectilerocks;
                        weight = 4;
                    }
                    break;
                case 59: //Rock5
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(124, 1184, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        thisstrikemethod = StrikeMethod.projectilerocks;
                        weight = 4;
                    }
                    break;
                case 60: //PhoneBoothPart
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1764, 108, 20, 25), new Rectangle(0, 0, 20, 25), 0.25f, true);

                        // Types 60 and 61 leave solid at its default true and clear both lifting
                        // and jumping.
                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 61: //PhoneBoothPart2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1764, 81, 20, 25), new Rectangle(0, 0, 20, 25), 0.25f, true);

                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 62: //ammobox
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(842, 2, 24, 18), new Rectangle(0, 0, 24, 18), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectileammobox;
                        weight = 4;
                    }
                    break;
                case 264: //zombieboss
                    {
                        // Type 264 sits one row below type 62 on the sheet (y 21 against 2) and
                        // uses projectileany with weight 4.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(842, 21, 24, 18), new Rectangle(0, 0, 24, 18), 0.25f, true);

                        thisstrikemethod = StrikeMethod.projectileany;
                        weight = 4;
                    }
                    break;
                case 63: //bottlecrate
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1264, 437, 33, 48), new Rectangle(0, 0, 33, 48), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        // Bottle crates 63 and 64 are solid, fixed and not jumpable.
                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 64: //bottlecrate2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(452, 437, 30, 48), new Rectangle(0, 0, 30, 48), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 249: //blockdoor
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(434, 387, 32, 48), new Rectangle(0, 0, 32, 48), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;

                        // Set through the PlayerCanEnterDoor property. The check after the switch
                        // reads the playerCanEnterDoor field together with DoorIsLocked.
                        PlayerCanEnterDoor = true;
                        dooricony = -50;

                        doorstaysopen = true;
                        openwhenunlocked = true;
                        isDoor = true;
                        thisdoorstate = DoorState.closed;

                        // Type 249 is a single-frame door, so its open and closed frames are both
                        // 0. It stays open and opens when unlocked, with the icon at -50.
                        doorclosedframe = 0;
                        dooropenframe = 0;
                    }
                    break;
                case 65: //Stall
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(441, 1450, 50, 40), new Rectangle(0, 0, 50, 40), 0.25f, true);
                        // Type 65 is the only stall given an explicit bounds; type 66 has the same
                        // flags.
                        bounds = new Rectangle(0, 0, 50, 40);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 66: //Stall2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(493, 1450, 50, 40), new Rectangle(0, 0, 50, 40), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                    }
                    break;
                case 67: //Fence
                    {
                        // The strip is 84 wide over 21, four times.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1080, 437, 84, 9), new Rectangle(0, 0, 21, 9), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 68: //Skateboard
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1832, 1450, 37, 13), new Rectangle(0, 0, 37, 13), 0.25f, true);
                        // The skateboard uses lift offset 4 and projectileany without a weight, so
                        // it keeps 1.
                        liftoffset = 4;
                        thisstrikemethod = StrikeMethod.projectileany;
                    }
                    break;
                case 69: //Pylon
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(561, 1019, 33, 40), new Rectangle(0, 0, 33, 40), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        // Types 69 to 72 are drawn at 1.5 scale and differ only in sheet x, which
                        // steps by 35.
                        drawscale = 1.5f;
                    }
                    break;
                case 70: //Pylon
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(596, 1019, 33, 40), new Rectangle(0, 0, 33, 40), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 1.5f;
                    }
                    break;
                case 71: //Pylon
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(631, 1019, 33, 40), new Rectangle(0, 0, 33, 40), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 1.5f;
                    }
                    break;
                case 72: //Pylon
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(666, 1019, 33, 40), new Rectangle(0, 0, 33, 40), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 1.5f;
                    }
                    break;
                case 73: //Jail
                    {
                        // The frame rectangle is 94 tall against a 38-tall region. Types 78 and 79
                        // use 50 instead.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1128, 685, 54, 38), new Rectangle(0, 0, 54, 94), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                    }
                    break;
                case 74: //Barrier
                    {
                        // Types 74 to 77 are 50-by-11 barriers that differ only in sheet region.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(866, 437, 50, 11), new Rectangle(0, 0, 50, 11), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 75: //Barrier2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1871, 1450, 50, 11), new Rectangle(0, 0, 50, 11), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 76: //Barrier3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1080, 1184, 50, 11), new Rectangle(0, 0, 50, 11), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 77: //Barrier4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1605, 781, 50, 11), new Rectangle(0, 0, 50, 11), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 78: //Jail2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1184, 685, 54, 38), new Rectangle(0, 0, 54, 50), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                    }
                    break;
                case 79: //Jail3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1240, 685, 54, 38), new Rectangle(0, 0, 54, 50), 0.25f, true);
                        bounds = new Rectangle(0, 0, 54, 50);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                    }
                    break;
                case 80: //Pole
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(407, 1286, 20, 70), new Rectangle(0, 0, 20, 70), 0.25f, true);
                        neversolid = false;
                        // Type 80 is neither solid nor liftable, while neversolid stays false.
                        solid = false;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 81: //carbarrier
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(726, 295, 60, 30), new Rectangle(0, 0, 60, 30), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                        // Barriers 81 to 84 are fixed, solid and not jumpable, yet carry weight 4.
                        weight = 4;
                    }
                    break;
                case 82: //carbarrier2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(788, 295, 60, 30), new Rectangle(0, 0, 60, 30), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                        weight = 4;
                    }
                    break;
                case 83: //carbarrier3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(882, 295, 60, 30), new Rectangle(0, 0, 60, 30), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        weight = 4;
                    }
                    break;
                case 84: //carbarrier4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(850, 295, 30, 30), new Rectangle(0, 0, 30, 30), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                        weight = 4;
                    }
                    break;
                case 85: //presentlist
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1664, 1019, 350, 48), new Rectangle(0, 0, 350, 50), 0.25f, true);
                        neversolid = false;
                        solid = false;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;
                        // Types 85 and 86 are non-solid, fixed sprites drawn at 0.75 scale.
                        drawscale = 0.75f;
                    }
                    break;
                case 86: //presentlist2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1604, 1019, 58, 114), new Rectangle(0, 0, 58, 114), 0.25f, true);
                        neversolid = false;
                        solid = false;
                        animatewhenheld = false;
                        isLiftable = false;
                        isJumpable = false;

                        drawscale = 0.75f;
                    }
                    break;
                case 87: //prettylights
                    {
                        // Two independent draws are made. The first picks one of five sprites at
                        // thresholds 20, 40, 60 and 80; the second picks the tint. A second draw
                        // from 40 up to below 60, or of 80 or more, gives Crimson, so the tint has
                        // four distinct results.
                        int pretty = fightscene.GetRandom();

                        if (pretty < 20)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1236, 1388, 40, 20), new Rectangle(0, 0, 40, 20), 0.25f, true);
                        }
                        else if (pretty < 40)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1278, 1388, 40, 20), new Rectangle(0, 0, 40, 20), 0.25f, true);
                        }
                        else if (pretty < 60)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1320, 1388, 40, 20), new Rectangle(0, 0, 40, 20), 0.25f, true);
                        }
                        else if (pretty < 80)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1362, 1388, 40, 20), new Rectangle(0, 0, 40, 20), 0.25f, true);
                        }
                        else
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1404, 1388, 40, 20), new Rectangle(0, 0, 40, 20), 0.25f, true);
                        }

                        pretty = fightscene.GetRandom();

                        if (pretty < 20)
                        {
                            color = Color.IndianRed;
                        }
                        else if (pretty < 40)
                        {
                            color = Color.Red;
                        }
                        else if (pretty < 60)
                        {
                            color = Color.Crimson;
                        }
                        else if (pretty < 80)
                        {
                            color = Color.DarkRed;
                        }
                        else
                        {
                            color = Color.Crimson;
                        }

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isLiftable = false;
                        // depthoffset -500 is shared with cases such as 118, 176 and 186.
                        depthoffset = -500;
                    }
                    break;
                case 88: //flamethrower
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1745, 437, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1754, 633, 200, 40), new Rectangle(0, 0, 40, 40), 0.25f, true);
                        
                        solid = false;
                        neversolid = true;

                        isGun = true;
                        // Type 88 sets isGun and isFlameThrower but keeps the default burst of 1
                        // and rate of 1.
                        isFlameThrower = true;
                    }
                    break;
                case 89: //sheep2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 781, 147, 84), new Rectangle(0, 0, 147, 84), 0.25f, true);
                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                        isJumpable = false;
                    }
                    break;
                case 90: //cake
                    {
                        // Types 90 and 286 share a layout three frames wide, on rows y 867 and
                        // 901.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1496, 867, 96, 32), new Rectangle(0, 0, 32, 32), 0.25f, true);
                        thisstrikemethod = StrikeMethod.projectilecake;
                        weight = 4;
                    }
                    break;
                case 286: //cake
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1496, 901, 96, 32), new Rectangle(0, 0, 32, 32), 0.25f, true);
                        thisstrikemethod = StrikeMethod.projectilecake;
                        weight = 4;
                    }
                    break;
                case 91: //sussy
                    {
                        // r picks one of five regions, stepping by 62 in x, at thresholds 20, 40,
                        // 60 and 80. The held animation always uses the same region as the ground
                        // one.
                        int r = fightscene.GetRandom();
                        if (r < 20)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1620, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(1620, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else if (r < 40)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1682, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(1682, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else if (r < 60)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1744, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(1744, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else if (r < 80)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1806, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(1806, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }
                        else
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1868, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(1868, 685, 60, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);
                        }

                        solid = false;
                        neversolid = true;

                        isGun = false;
                        isFlameThrower = false;
                        isWoman = true;
                    }
                    break;
                case 92: //polepole
                    {
                        // An 11-by-163 region with a 160-tall frame rectangle, drawn at double
                        // scale.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(548, 1019, 11, 163), new Rectangle(0, 0, 11, 160), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isGun = false;
                        isFlameThrower = false;
                        isWoman = true;
                        isLiftable = false;
                        drawscale = 2;
                    }
                    break;
                case 93: //elevator
                    {
                        // Type 93 writes the same flags as 92, at scale 1.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1076, 2, 83, 30), new Rectangle(0, 0, 83, 30), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isGun = false;
                        isFlameThrower = false;
                        isWoman = true;
                        isLiftable = false;
                        drawscale = 1f;
                    }
                    break;
                case 94: //herghry
                    {
                        // Reuses type 37's sheet region, but is drawn at 0.75 and is not jumpable.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1161, 2, 78, 30), new Rectangle(0, 0, 78, 30), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                        drawscale = 0.75f;
                        isJumpable = false;
                    }
                    break;
                case 95: //baton_b
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1241, 2, 25, 10), new Rectangle(0, 0, 25, 10), 0.25f, true);
                        // Shares the ground sprite with type 27, but the held strip is 320 by 50
                        // over 80-wide frames instead of 240 over 60.
                        heldAnimation = new ObjectAnimation(2, new Rectangle(808, 581, 320, 50), new Rectangle(0, 0, 80, 50), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isBaton = true;
                    }
                    break;
                case 96: //sylvanspeeder
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(466, 1019, 80, 30), new Rectangle(0, 0, 80, 30), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
                    }
                    break;
                case 97:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(439, 1019, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(304, 633, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        // Types 97 and 221 are blunt items of weight 3 with their own sprites.
                        weight = 3;
                        isBlunt = true;
                    }
                    break;
                case 221: //newer shot
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1930, 437, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1372, 581, 300, 40), new Rectangle(0, 0, 60, 40), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        weight = 3;
                        isBlunt = true;
                    }
                    break;
                case 98: //columbus
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(334, 1019, 24, 32), new Rectangle(0, 0, 24, 32), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        // Type 98 is solid and fixed, and starts timer1 at 1.
                        timer1 = 1;
                    }
                    break;
                case 99: //pizza
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1110, 685, 16, 16), new Rectangle(0, 0, 16, 16), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isLiftable = false;

                        timer1 = 1;
                        // Type 99 combines a drawoffset of (0, 10) with depthoffset -100 and a
                        // timer1 of 1.
                        drawoffset = new Vector2(0, 10);
                        depthoffset = -100;
                    }
                    break;
                case 100: //Barrel3
                    {
                        // Shares type 28's strip and strike method but is not liftable and sets no
                        // weight.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1166, 437, 96, 32), new Rectangle(0, 0, 24, 32), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        thisstrikemethod = StrikeMethod.projectilebarrel;
                        isLiftable = false;
                    }
                    break;
                case 101: //doorclosed - good
                    {
                        // If the strip is counted in frame widths, 900 / 60 gives 15 frames, so
                        // doorclosedframe 14 is the last index and dooropenframe 7 the middle. The
                        // other strip doors follow the same rule: 559 / 43 = 13 with 12 and 6, 261
                        // / 29 = 9 with 8 and 4, 196 / 28 = 7 with 6 and 3, and 1560 / 120 = 13
                        // with 12 and 6.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(178, 1184, 900, 70), new Rectangle(0, 0, 60, 70), 0.25f, true);

                        // Type 101 stays solid and never assigns PlayerCanEnterDoor, so it keeps
                        // the false default. The later door cases write solid false at the end of
                        // their blocks.
                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 14;
                        dooropenframe = 7;

                        drawscale = 0.75f;
                    }
                    break;
                case 102: //doorclosed - bad
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1060, 518, 559, 61), new Rectangle(0, 0, 43, 61), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 12;
                        dooropenframe = 6;

                        drawscale = 0.75f;
                        // Door cases 102 to 115 and 213 write solid true first and false later in
                        // the same block, so they end up not solid.
                        solid = false;
                        
                        // Types 102, 103 and 213 write false here. Types 104, 105, 107 to 115 and
                        // 249 write true.
                        PlayerCanEnterDoor = false;
                    }
                    break;
                case 103: //train2
                    {
                        // Same strip, frames, depth and tint as types 107 and 108, but entering is
                        // not allowed.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(428, 1286, 261, 80), new Rectangle(0, 0, 29, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 8;
                        dooropenframe = 4;

                        drawscale = 0.75f;
                        solid = false;

                        PlayerCanEnterDoor = false;

                        depthoffset = -50;
                        color = Color.White;
                    }
                    break;
                case 104: //doorclosed - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(545, 1450, 559, 61), new Rectangle(0, 0, 43, 61), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 12;
                        dooropenframe = 6;

                        drawscale = 0.75f;
                        solid = false;

                        PlayerCanEnterDoor = true;
                    }
                    break;
                case 105: //doorclosed - Shijo
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1060, 518, 559, 61), new Rectangle(0, 0, 43, 61), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 12;
                        dooropenframe = 6;

                        drawscale = 0.75f;
                        solid = false;

                        PlayerCanEnterDoor = true;
                    }
                    break;
                case 106: //doorclosed - Shijo Train
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1602, 867, 46, 61), new Rectangle(0, 0, 46, 61), 0.25f, true);
                        
                        solid = false;
                        isLiftable = false;

                        // Type 106 is not a door, so it sets no door state or frames.
                        isDoor = false;
                        isJumpable = false;

                        drawscale = 0.75f;

                        depthoffset = -1;
                    }
                    break;
                case 212: //shijo statue
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1834, 81, 120, 70), new Rectangle(0, 0, 120, 70), 0.25f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = false;

                        drawscale = 1f;

                        depthoffset = -100;
                    }
                    break;
                case 213: //shijo door
                    {
                        // 1560 / 120 = 13 frames, closed at 12 and open at 6, drawn at scale 1,
                        // with entry not allowed.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 213, 1560, 70), new Rectangle(0, 0, 120, 70), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 12;
                        dooropenframe = 6;

                        drawscale = 1f;
                        solid = false;

                        PlayerCanEnterDoor = false;
                    }
                    break;
                case 107: //door
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(428, 1286, 261, 80), new Rectangle(0, 0, 29, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 8;
                        dooropenframe = 4;

                        drawscale = 0.75f;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        depthoffset = -50;
                        color = Color.White;
                    }
                    break;
                case 108: //door reversed
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(428, 1286, 261, 80), new Rectangle(0, 0, 29, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 8;
                        dooropenframe = 4;

                        drawscale = 0.75f;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        depthoffset = -50;
                        color = Color.White;

                        // Type 108 is type 107 with a horizontal flip and nothing else changed.
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 109: //door2 - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1974, 295, 38, 45), new Rectangle(0, 0, 38, 45), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        // Single-frame doors 109, 112 and 113 use 0 for both frames and write the
                        // -45 icon default explicitly.
                        doorclosedframe = 0;
                        dooropenframe = 0;

                        drawscale = 1f;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        dooricony = -45;
                    }
                    break;
                case 110: //door3 - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1776, 295, 196, 80), new Rectangle(0, 0, 28, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 6;
                        dooropenframe = 3;

                        drawscale = 1;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        depthoffset = -50;
                        color = Color.White;
                        dooricony = -65;

                        // Types 110, 111, 114 and 115 stay open and open when unlocked. 111 and
                        // 115 are flipped copies of 110 and 114.
                        doorstaysopen = true;
                        openwhenunlocked = true;
                    }
                    break;
                case 111: //door3 reversed - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1776, 295, 196, 80), new Rectangle(0, 0, 28, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 6;
                        dooropenframe = 3;

                        drawscale = 1;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        depthoffset = -50;
                        color = Color.White;

                        flip = SpriteEffects.FlipHorizontally;
                        dooricony = -65;

                        doorstaysopen = true;
                        openwhenunlocked = true;
                    }
                    break;
                case 112: //door4 - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1764, 135, 44, 60), new Rectangle(0, 0, 44, 60), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 0;
                        dooropenframe = 0;

                        drawscale = 1;
                        solid = false;

                        PlayerCanEnterDoor = true;
                        
                        dooricony = -45;
                    }
                    break;
                case 113: //door5 - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1574, 295, 38, 45), new Rectangle(0, 0, 38, 45), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 0;
                        dooropenframe = 0;

                        drawscale = 1;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        dooricony = -45;
                    }
                    break;
                case 114: //door6 - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1376, 295, 196, 80), new Rectangle(0, 0, 28, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 6;
                        dooropenframe = 3;

                        drawscale = 1;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        depthoffset = -50;
                        color = Color.White;
                        dooricony = -65;

                        doorstaysopen = true;
                        openwhenunlocked = true;
                    }
                    break;
                case 115: //door6 reversed - good
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1376, 295, 196, 80), new Rectangle(0, 0, 28, 80), 0.25f, true);

                        solid = true;
                        isLiftable = false;

                        isDoor = true;
                        isJumpable = false;

                        thisdoorstate = DoorState.closed;
                        doorclosedframe = 6;
                        dooropenframe = 3;

                        drawscale = 1;
                        solid = false;

                        PlayerCanEnterDoor = true;

                        depthoffset = -50;
                        color = Color.White;

                        flip = SpriteEffects.FlipHorizontally;
                        dooricony = -65;

                        doorstaysopen = true;
                        openwhenunlocked = true;
                    }
                    break;
                case 116: //shijoUI > to hills
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1621, 518, 80, 16), new Rectangle(0, 0, 16, 16), 0.25f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        // Type 116 is finite with timer1 at 1.25, and is neither solid nor
                        // liftable.
                        isFinite = true;
                        timer1 = 1.25f;
                    }
                    break;
                case 117: //shijoUI > to hills walls
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1703, 518, 96, 16), new Rectangle(0, 0, 16, 16), 0.2f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 1;

                        depthoffset = 50;
                        color = Color.White;
                        color1 = Color.White;
                        color2 = Color.White;
                        color3 = Color.White;
                        flip = SpriteEffects.None;
                        drawscale = 1;

                        // Follows the person passed in, at (0, -40). For type 117 the holder block
                        // stored that person but set neither isHeldByPerson nor HeldObject.
                        followsperson = true;
                        drawfollowingpersonat = new Vector2(0, -40);
                    }
                    break;
                case 118: //shijoUI > blue
                    {
                        // Types 118, 119, 193, 194 and 287 to 289 share one 1056-wide strip, eight
                        // times the 132-wide frame rectangle. They differ only in speed, timer1
                        // and tint.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.075f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.6f;

                        depthoffset = -500;
                        color = Color.Lime;
                        // When a person is given, the tint becomes Turquoise and isHeldByPerson is
                        // cleared. The person still holds this object as HeldObject, because the
                        // holder block set it before the switch.
                        if (heldbyperson != null)
                        {
                            color = Color.Turquoise;
                            isHeldByPerson = false;
                        }
                    }
                    break;
                case 193: //shijoUI > blue
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.125f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.75f;

                        depthoffset = -500;
                        color = Color.Lime;
                    }
                    break;
                case 194: //shijoUI > blue
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.15f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.6f;

                        depthoffset = -500;
                        color = Color.Lime;
                    }
                    break;
                case 287: //shijoUI > orange
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.08f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.64f;

                        depthoffset = -500;
                        color = Color.Orange;
                        // Same rule as type 118: a person switches the tint to Turquoise and
                        // clears the held flag, while HeldObject still points here.
                        if (heldbyperson != null)
                        {
                            color = Color.Turquoise;
                            isHeldByPerson = false;
                        }
                    }
                    break;
                case 288: //shijoUI > orange
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.125f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.75f;

                        depthoffset = -500;
                        color = Color.Orange;
                    }
                    break;
                case 289: //shijoUI > orange
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.15f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.6f;

                        depthoffset = -500;
                        color = Color.Orange;
                    }
                    break;
                case 119: //shijoUI > indigo
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 518, 1056, 60), new Rectangle(0, 0, 132, 60), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.8f;

                        depthoffset = -500;
                        color = Color.Blue;
                    }
                    break;
                case 120: //shijoUI > light1.1
                    {
                        // Most cases from 120 to 144, with 214, 215, 225 and 226, follow one
                        // pattern. Each has a strip four times its frame width, is finite with
                        // timer1 0.07, uses depthoffset -1 and sets four colors. Consecutive pairs
                        // such as 122 and 123 differ only by the horizontal flip.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1296, 685, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Pink;
                        color1 = Color.HotPink;
                        color2 = Color.Red;
                        color3 = Color.DarkRed;
                    }
                    break;
                case 121: //shijoUI > light1.2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1296, 685, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        // Type 121 sets only color, so color1 to color3 are not assigned here,
                        // unlike type 120.
                        color = Color.Pink;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 122: //shijoUI > light1.3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1296, 685, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.DarkOrange;
                        color1 = Color.OrangeRed;
                        color2 = Color.Orange;
                        color3 = Color.Yellow;
                    }
                    break;
                case 123: //shijoUI > light1.4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1296, 685, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.DarkOrange;
                        color1 = Color.OrangeRed;
                        color2 = Color.Orange;
                        color3 = Color.Yellow;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 124: //shijoUI > light1.5
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1203, 1019, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Yellow;
                        color1 = Color.OrangeRed;
                        color2 = Color.Orange;
                        color3 = Color.Yellow;

                        // timer1counter takes the raw argument, so a caller that leaves
                        // pointstolevel at its default gets -1.
                        timer1counter = pointstolevel;
                    }
                    break;
                case 125: //shijoUI > light1.6
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1203, 1019, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Yellow;
                        color1 = Color.OrangeRed;
                        color2 = Color.Orange;
                        color3 = Color.Yellow;

                        flip = SpriteEffects.FlipHorizontally;
                        
                        timer1counter = pointstolevel;
                    }
                    break;
                case 126: //shijoUI > sasi1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(900, 2, 32, 32), new Rectangle(0, 0, 32, 32), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        // Types 126 and 223 break the pattern: isFinite false, timer1 0.05 and
                        // direction (0, -1).
                        isFinite = false;
                        timer1 = 0.05f;
                        depthoffset = -1;

                        direction = new Vector2(0, -1);
                        color = Color.White;
                        flip = SpriteEffects.None;
                    }
                    break;
                case 223: //shijoUI > sasi2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(934, 2, 32, 32), new Rectangle(0, 0, 32, 32), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = false;
                        timer1 = 0.05f;
                        depthoffset = -1;

                        direction = new Vector2(0, -1);
                        color = Color.White;
                        flip = SpriteEffects.None;
                    }
                    break;
                case 127: //shijoUI > radioactive1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(252, 1450, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.DeepPink;
                        color1 = Color.HotPink;
                        color2 = Color.Pink;
                        color3 = Color.LightPink;

                        timer1counter = pointstolevel;
                    }
                    break;
                case 128: //shijoUI > radioactive1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(252, 1450, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.DeepPink;
                        color1 = Color.HotPink;
                        color2 = Color.Pink;
                        color3 = Color.LightPink;
                        flip = SpriteEffects.FlipHorizontally;

                        timer1counter = pointstolevel;
                    }
                    break;
                case 129: //shijoUI > radioactive2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(252, 1450, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Blue;
                        color1 = Color.Turquoise;
                        color2 = Color.DodgerBlue;
                        color3 = Color.Turquoise;

                        timer1counter = pointstolevel;
                    }
                    break;
                case 130: //shijoUI > radioactive1.2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(252, 1450, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Blue;
                        color1 = Color.Turquoise;
                        color2 = Color.DodgerBlue;
                        color3 = Color.Turquoise;
                        flip = SpriteEffects.FlipHorizontally;

                        timer1counter = pointstolevel;
                    }
                    break;
                case 131: //shijoUI > orangelight
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1365, 1019, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Red;
                        color1 = Color.Black;
                        color2 = Color.IndianRed;
                        color3 = Color.DarkRed;

                        timer1counter = pointstolevel;
                    }
                    break;
                case 132: //shijoUI > orangelight
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1365, 1019, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Red;
                        color1 = Color.Black;
                        color2 = Color.IndianRed;
                        color3 = Color.DarkRed;
                        flip = SpriteEffects.FlipHorizontally;

                        timer1counter = pointstolevel;
                    }
                    break;
                case 133: //shijoUI > orangelight2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1458, 685, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Orange;
                        color1 = Color.Yellow;
                        color2 = Color.Green;
                        color3 = Color.Orange;
                    }
                    break;
                case 134: //shijoUI > orangelight2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1458, 685, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Orange;
                        color1 = Color.Yellow;
                        color2 = Color.Green;
                        color3 = Color.Orange;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 225:
                    {
                        // Type 225 passes 0 as the first ObjectAnimation argument, with a 40-by-20
                        // region over 20-wide frames.
                        objectAnimation = new ObjectAnimation(0, new Rectangle(126, 24, 40, 20), new Rectangle(0, 0, 20, 20), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Blue;
                        color1 = Color.Yellow;
                        color2 = Color.Red;
                        color3 = Color.LightYellow;
                    }
                    break;
                case 226:
                    {
                        objectAnimation = new ObjectAnimation(0, new Rectangle(126, 24, 40, 20), new Rectangle(0, 0, 20, 20), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Blue;
                        color1 = Color.Yellow;
                        color2 = Color.Red;
                        color3 = Color.LightYellow;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 214: //shijoUI > planet1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1602, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Red;
                        color1 = Color.Pink;
                        color2 = Color.Purple;
                        color3 = Color.Red;
                    }
                    break;
                case 215: //shijoUI > planet1
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1602, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Red;
                        color1 = Color.Pink;
                        color2 = Color.Purple;
                        color3 = Color.Red;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 135:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Blue;
                        color1 = Color.Turquoise;
                        color2 = Color.DodgerBlue;
                        color3 = Color.Turquoise;
                    }
                    break;
                case 136:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Blue;
                        color1 = Color.Turquoise;
                        color2 = Color.DodgerBlue;
                        color3 = Color.Turquoise;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 137:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Orange;
                        color1 = Color.Yellow;
                        color2 = Color.Black;
                        color3 = Color.Orange;
                    }
                    break;
                case 138:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Orange;
                        color1 = Color.Yellow;
                        color2 = Color.Black;
                        color3 = Color.Orange;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 139:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Pink;
                        color1 = Color.Red;
                        color2 = Color.DarkRed;
                        color3 = Color.HotPink;
                    }
                    break;
                case 140:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Pink;
                        color1 = Color.Red;
                        color2 = Color.DarkRed;
                        color3 = Color.HotPink;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 141:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1455, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Yellow;
                        color1 = Color.Lime;
                        color2 = Color.Green;
                        color3 = Color.DarkGreen;
                    }
                    break;
                case 142:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1455, 1388, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Yellow;
                        color1 = Color.Lime;
                        color2 = Color.Green;
                        color3 = Color.DarkGreen;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 143:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1614, 295, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Yellow;
                        color1 = Color.Lime;
                        color2 = Color.Green;
                        color3 = Color.DarkGreen;
                    }
                    break;
                case 144:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1614, 295, 160, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.07f;

                        depthoffset = -1;
                        color = Color.Yellow;
                        color1 = Color.Lime;
                        color2 = Color.Green;
                        color3 = Color.DarkGreen;
                        flip = SpriteEffects.FlipHorizontally;
                    }
                    break;
                case 227:
                    {
                        objectAnimation = new ObjectAnimation(0, new Rectangle(900, 44, 40, 12), new Rectangle(0, 0, 40, 12), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.25f;

                        depthoffset = 100;
                        // Color times float scales every channel, alpha included. Pink * 0.5f is
                        // Pink at half intensity and half alpha, and each later step here is
                        // fainter: 0.4, 0.3, 0.2.
                        color = Color.Pink * 0.5f;
                        color1 = Color.HotPink * 0.4f;
                        color2 = Color.Red * 0.3f;
                        color3 = Color.DarkRed * 0.2f;
                    }
                    break;
                case 279:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1852, 1721, 108, 35), new Rectangle(0, 0, 27, 35), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.25f;

                        depthoffset = -1;
                        color = Color.Pink;
                        color1 = Color.HotPink * 0.8f;
                        color2 = Color.Red * 0.6f;
                        color3 = Color.DarkRed * 0.4f;
                    }
                    break;
                case 278:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1879, 1755, 112, 37), new Rectangle(0, 0, 28, 37), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.25f;

                        depthoffset = -1;
                        color = Color.White;
                        color1 = Color.White * 0.8f;
                        color2 = Color.White * 0.6f;
                        color3 = Color.White * 0.4f;
                    }
                    break;
                case 280:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1852, 1789, 104, 40), new Rectangle(0, 0, 26, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.25f;

                        depthoffset = -1;
                        color = Color.White * 0.75f;
                        color1 = Color.White * 0.5f;
                        color2 = Color.White * 0.3f;
                        color3 = Color.White * 0.1f;
                    }
                    break;
                case 281:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1852, 1830, 104, 40), new Rectangle(0, 0, 26, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.25f;

                        depthoffset = -1;
                        color = Color.White * 0.75f;
                        color1 = Color.White * 0.5f;
                        color2 = Color.White * 0.3f;
                        color3 = Color.White * 0.1f;
                    }
                    break;
                case 283:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1861, 1427, 92, 17), new Rectangle(0, 0, 23, 17), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.25f;

                        // Type 283 picks a base color from pointstolevel and derives the four
                        // steps at 0.75, 0.5, 0.3 and 0.1 of it. For pointstolevel 1 the base is
                        // (255, 0, 0), so color is about (191, 0, 0) with alpha about 191. Any
                        // value without a case, including -1 and 15, keeps the initial (0, 160,
                        // 128).
                        depthoffset = 44f;
                        Color lumisialasiColor = new Color(0, 160, 128);
                        // The case labels are listed out of numeric order (13 and 14 before 12, 17
                        // before 16), which does not affect which one matches.
                        switch (pointstolevel)
                        {
                        case 0:
                          lumisialasiColor = new Color(0, 160, 128);
                          break;
                        case 1:
                          lumisialasiColor = new Color(255, 0, 0);
                          break;
                        case 2:
                          lumisialasiColor = new Color(255, 255, 255);
                          break;
                        case 3:
                          lumisialasiColor = new Color(60, 2, 166);
                          break;
                        case 4:
                          lumisialasiColor = new Color(255, 255, 128);
                          break;
                        case 5:
                          lumisialasiColor = new Color(222, 90, 3);
                          break;
                        case 6:
                          lumisialasiColor = new Color(12, 12, 12);
                          break;
                        case 7:
                          lumisialasiColor = new Color(82, 85, 0);
                          break;
                        case 8:
                          lumisialasiColor = new Color(255, 255, 252);
                          break;
                        case 9:
                          lumisialasiColor = new Color(117, 6, 6);
                          break;
                        case 10:
                          lumisialasiColor = new Color(242, 242, 242);
                          break;
                        case 11:
                          lumisialasiColor = new Color(205, 131, 0);
                          break;
                        case 13:
                          lumisialasiColor = new Color(249, 226, 124);
                          break;
                        case 14:
                          lumisialasiColor = new Color(188, 11, 11);
                          break;
                        case 12:
                          lumisialasiColor = new Color(48, 48, 48);
                          break;
                        case 17:
                          lumisialasiColor = new Color(150, 0, 0);
                          break;
                        case 16:
                          lumisialasiColor = new Color(33, 136, 0);
                          break;
                        case 18:
                          lumisialasiColor = new Color(255, 155, 12);
                          break;
                        case 19:
                          lumisialasiColor = new Color(122, 122, 122);
                          break;
                        }

                        color = lumisialasiColor * 0.75f;
                        color1 = lumisialasiColor * 0.5f;
                        color2 = lumisialasiColor * 0.3f;
                        color3 = lumisialasiColor * 0.1f;
                    }
                    break;
                case 282:
                    {
                        // 104 / 13 = 8, so the strip is eight frame widths long. The speed value
                        // of 0.03 is the smallest in the switch.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1073, 1836, 104, 13), new Rectangle(0, 0, 13, 13), 0.03f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.15f;
                        drawscale = 1.5f;
                        rotate = 1;

                        depthoffset = 50f;
                        // A black base means each step stays black and only alpha falls: 0.8 gives
                        // about 204, down to about 51 at 0.2.
                        Color towerColor = new Color(0, 0, 0);

                        color = towerColor * 0.8f;
                        color1 = towerColor * 0.6f;
                        color2 = towerColor * 0.4f;
                        color3 = towerColor * 0.2f;
                    }
                    break;
                case 241:
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1629, 40, 9), new Rectangle(0, 0, 10, 9), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.1f;

                        depthoffset = 100f;

                        // Type 241 fades white from 0.5 down to 0.2 and sits at depthoffset 100.
                        color = Color.White * 0.5f;
                        color1 = Color.White * 0.4f;
                        color2 = Color.White * 0.3f;
                        color3 = Color.White * 0.2f;
                    }
                    break;
                case 146: //shijoUI > eyes
                    {
                        // The strip is 1275 wide over 75-wide frames, 17 times, drawn at 1.5
                        // scale.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1644, 1275, 75), new Rectangle(0, 0, 75, 75), 0.07f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 1.12f;

                        depthoffset = -1;
                        color = Color.White;
                        color1 = Color.White;
                        color2 = Color.White;
                        color3 = Color.White;
                        flip = SpriteEffects.None;
                        drawscale = 1.5f;
                    }
                    break;
                case 147: //shijoUI > eyes3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1644, 1275, 75), new Rectangle(0, 0, 75, 75), 0.07f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 1.12f;
                        timer2 = 0.42f;

                        depthoffset = 9000;
                        color = Color.White;
                        color1 = Color.White;
                        color2 = Color.White;
                        color3 = Color.White;
                        flip = SpriteEffects.None;
                        drawscale = 4;

                        // Builds a companion type 148 object at the same position, with no
                        // holders, pointstolevel and entry 0, and no lock. The nested constructor
                        // runs to completion, LoadContent included, before this case continues.
                        // The companion is added to fightscene.Objects while this object is still
                        // being built.
                        controlsthisobject = new Object(level, fightscene, position, 148, null, null, 0, 0, false);
                        fightscene.Objects.Add(controlsthisobject);
                    }
                    break;
                case 148: //shijoUI > eyes4
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1800, 1041, 1, 1), new Rectangle(0, 0, 1, 1), 0.07f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        depthoffset = 1000;
                        color = Color.Red;
                        color1 = Color.Red;
                        color2 = Color.Red;
                        color3 = Color.Red;
                        flip = SpriteEffects.None;
                        // Type 148 is the companion created above: a 1-by-1 red region at scale
                        // 3000 and depthoffset 1000, created with isActive false.
                        drawscale = 3000;
                        isActive = false;
                    }
                    break;
                case 149: //shijoUI > turquoiseUI
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1465, 781, 80, 16), new Rectangle(0, 0, 16, 16), 0.2f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 1;

                        depthoffset = -1;
                        color = Color.White;
                        color1 = Color.White;
                        color2 = Color.White;
                        color3 = Color.White;
                        flip = SpriteEffects.None;
                        drawscale = 1;

                        // Like type 117, type 149 follows a person at (0, -40); the holder block
                        // stores the person without marking it held.
                        followsperson = true;
                        drawfollowingpersonat = new Vector2(0, -40);
                    }
                    break;
                case 150: //shijoUI > white light
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(721, 1019, 480, 40), new Rectangle(0, 0, 40, 40), 0.1f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        timer1 = 0.1f;

                        depthoffset = -1;
                        // Type 150 takes its colors from SetPowerAuraColor with the player's Type.
                        // Without a player no call is made and the tint stays White. It follows
                        // the player at (0, 0) and is never marked finite.
                        if (heldbyplayer != null)
                        {
                            SetPowerAuraColor(heldbyplayer.Type);
                        }

                        flip = SpriteEffects.None;
                        drawscale = 1;

                        followsplayer = true;
                        drawfollowingplayerat = new Vector2(0, 0);
                    }
                    break;
                case 151: //shijoUI > diamond
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 81, 112, 16), new Rectangle(0, 0, 16, 16), 0.15f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.9f;

                        depthoffset = 1;
                        color = Color.White;

                        flip = SpriteEffects.None;

                        // Types 151 to 153 pick a draw scale at random: below 50 gives 1.5,
                        // otherwise 2.
                        if (fightscene.GetRandom() < 50)
                        {
                            drawscale = 1.5f;
                            position.X = position.X - 12;
                        }
                        else
                        {
                            drawscale = 2;
                        }
                    }
                    break;
                case 152: //shijoUI > stars
                    {
                        // stars picks one of three 224-wide strips, seven times the 32-wide frame,
                        // at thresholds 33 and 66.
                        int stars = fightscene.GetRandom();
                        if (stars < 33)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1540, 2, 224, 32), new Rectangle(0, 0, 32, 32), 0.08f, true);
                        }
                        else if (stars < 66)
                        {
							objectAnimation = new ObjectAnimation(2, new Rectangle(1314, 2, 224, 32), new Rectangle(0, 0, 32, 32), 0.08f, true);
                        }
                        else
                        {
							objectAnimation = new ObjectAnimation(2, new Rectangle(1766, 2, 224, 32), new Rectangle(0, 0, 32, 32), 0.08f, true);
                        }

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.54f;

                        depthoffset = 17;
                        color = Color.White;

                        flip = SpriteEffects.None;

                        if (fightscene.GetRandom() < 50)
                        {
                            drawscale = 1.5f;
                            position.X = position.X - 12;
                        }
                        else
                        {
                            drawscale = 2;
                        }
                    }
                    break;
                case 153: //shijoUI > stars
                    {
                        int stars = fightscene.GetRandom();
                        if (stars < 33)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1540, 2, 224, 32), new Rectangle(0, 0, 32, 32), 0.08f, true);
                        }
                        else if (stars < 66)
                        {
							objectAnimation = new ObjectAnimation(2, new Rectangle(1314, 2, 224, 32), new Rectangle(0, 0, 32, 32), 0.08f, true);
                        }
                        else
                        {
							objectAnimation = new ObjectAnimation(2, new Rectangle(1766, 2, 224, 32), new Rectangle(0, 0, 32, 32), 0.08f, true);
                        }

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.54f;

                        depthoffset = 17;
                        color = Color.White;

                        flip = SpriteEffects.FlipHorizontally;

                        // Type 153 mirrors type 152: it is flipped horizontally and given speed
                        // 110 with a negative x direction.
                        speed = 110;
                        direction.X = -1;

                        if (fightscene.GetRandom() < 50)
                        {
                            drawscale = 1.5f;
                            position.X = position.X + 12;
                        }
                        else
                        {
                            drawscale = 2;
                        }
                    }
                    break;
                case 216: //shijoUI > ufo
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(918, 437, 160, 40), new Rectangle(0, 0, 40, 40), 0.08f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 0.54f;

                        depthoffset = 1;
                        color = Color.White;

                        drawscale = 1;
                    }
                    break;
                case 154: //shijoUI > 
                    {
                        // The strip is 330 over 30, eleven frame widths, with timer1 1.65 and
                        // White at 0.75 strength.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1019, 330, 40), new Rectangle(0, 0, 30, 40), 0.15f, true);

                        solid = false;
                        isLiftable = false;

                        isDoor = false;
                        isJumpable = true;

                        isFinite = true;
                        timer1 = 1.65f;

                        depthoffset = 1;
                        color = Color.White * 0.75f;
                        flip = SpriteEffects.None;
                    }
                    break;
                case 159: //small barrel
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1299, 437, 370, 32), new Rectangle(0, 0, 370, 32), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        // Types 159 to 166 are non-solid, fixed single-frame pieces drawn at
                        // scales between 0.5 and 1.
                        drawscale = 0.5f;
                    }
                    break;
                case 160: //barrel chair
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(811, 1286, 206, 70), new Rectangle(0, 0, 206, 70), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.5f;
                    }
                    break;
                case 165: //barrel chair mirrored
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1322, 1286, 206, 70), new Rectangle(0, 0, 206, 70), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.5f;
                    }
                    break;
                case 161: //chair
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1202, 1286, 118, 64), new Rectangle(0, 0, 118, 64), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 1f;
                    }
                    break;
                case 162: //doublechair
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1572, 1286, 150, 80), new Rectangle(0, 0, 150, 80), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                    }
                    break;
                case 163: //lilchair
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(725, 1286, 84, 54), new Rectangle(0, 0, 84, 54), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 1f;
                    }
                    break;
                case 164: //doublechair mirrored
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1850, 1286, 156, 79), new Rectangle(0, 0, 156, 79), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                    }
                    break;
                case 166: //doublechair2
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(294, 437, 156, 79), new Rectangle(0, 0, 156, 79), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                    }
                    break;
				case 169: //notice old
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1113, 1286, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1766, 1286, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isLiftable = false;
						// Signs 169 to 175 are set up like held weapons (solid false, neversolid
						// true) and get isSign, but are not liftable. Each pairs a 45-by-25 ground
						// sprite with a 40-by-60 held one.
						isSign = true;
                    }
                    break;
				case 170: //notice hokkaido
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1388, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(49, 1388, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isLiftable = false;
						isSign = true;
                    }
                    break;
				case 171: //notice
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1113, 1286, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1724, 1286, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;

                        isLiftable = false;
						isSign = true;
                    }
                    break;
				case 172: //notice onbrigth
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1113, 1286, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1808, 1286, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;
						isSign = true;

                        isLiftable = false;
                    }
                    break;
				case 173: //notice onbrigth old
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1113, 1286, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1160, 1286, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;
						isSign = true;

                        isLiftable = false;
                    }
                    break;
				case 174: //notice mirrored
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1019, 1286, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(1530, 1286, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;
						isSign = true;

                        isLiftable = false;
                    }
                    break;
				case 175: //notice direct
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1066, 1286, 45, 25), new Rectangle(0, 0, 45, 25), 0.25f, true);
                        heldAnimation = new ObjectAnimation(2, new Rectangle(2007, 213, 40, 60), new Rectangle(0, 0, 40, 60), 0.25f, true);

                        solid = false;
                        neversolid = true;
						isSign = true;

						isLiftable = false;
                    }
                    break;
                case 176: //Heli
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(134, 81, 1628, 130), new Rectangle(0, 0, 407, 130), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 0.8f;

                        depthoffset = -500;

                        // Registers three riders with AddHelicopterRider, each with 67, at x
                        // offsets 20 apart (-55, -35, -15) and y -15. This object is passed out
                        // before LoadContent, the bounds assignment and the timer snapshots have
                        // run.
                        fightscene.AddHelicopterRider(this, 67, new Vector2(-55, -15));
                        fightscene.AddHelicopterRider(this, 67, new Vector2(-35, -15));
                        fightscene.AddHelicopterRider(this, 67, new Vector2(-15, -15));
                        
                    }
                    break;
                case 177: //rail
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(118, 1388, 336, 28), new Rectangle(0, 0, 84, 28), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;

                        depthoffset = -510;

                        // Types 177 and 178 share a strip four frame widths long. Type 178 is half
                        // scale, half speed, deeper at -520 against -510, and tinted Brown instead
                        // of SaddleBrown.
                        speed = 1f;

                        color = Color.SaddleBrown;
                    }
                    break;
                case 178: //rail
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(118, 1388, 336, 28), new Rectangle(0, 0, 84, 28), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 0.5f;

                        depthoffset = -520;

                        speed = 0.5f;

                        color = Color.Brown;
                    }
                    break;
                case 179: //Heli
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1772, 437, 156, 11), new Rectangle(0, 0, 156, 11), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 0.8f;

                        depthoffset = -500;

                        // Types 179, 180 and 207 use AddRider rather than AddHelicopterRider, with
                        // the same three offsets. They pass 82, 5 and 115 respectively.
                        fightscene.AddRider(this, 82, new Vector2(-55, -15));
                        fightscene.AddRider(this, 82, new Vector2(-35, -15));
                        fightscene.AddRider(this, 82, new Vector2(-15, -15));
                    }
                    break;
                case 180: //holder marker
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1308, 2, 4, 4), new Rectangle(0, 0, 1, 1), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 0.8f;

                        depthoffset = -500;

                        fightscene.AddRider(this, 5, new Vector2(-55, -15));
                        fightscene.AddRider(this, 5, new Vector2(-35, -15));
                        fightscene.AddRider(this, 5, new Vector2(-15, -15));
                    }
                    break;
                case 207: //holder marker
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1308, 2, 4, 4), new Rectangle(0, 0, 1, 1), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 0.8f;

                        depthoffset = -500;

                        fightscene.AddRider(this, 115, new Vector2(-55, -15));
                        fightscene.AddRider(this, 115, new Vector2(-35, -15));
                        fightscene.AddRider(this, 115, new Vector2(-15, -15));

                        // timer1 of 9999 also becomes timer1startval at the end.
                        timer1 = 9999;
                    }
                    break;
                case 208: //watertank1
                    {
                        // Type 208 uses the same 4-by-4 region as 180 and 207, but registers no
                        // riders and starts timer1 at 1.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1308, 2, 4, 4), new Rectangle(0, 0, 1, 1), 0.1f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 0.8f;

                        depthoffset = -500;

                        timer1 = 1;
                    }
                    break;
                case 285: //come on the bus
                    {
                        // Chose a random bus color
                        int colorChoice = fightscene.GetRandom();
                        // The loop brings any non-negative draw into 0 to 3, the same as a
                        // remainder by 4: 10 becomes 6, then 2, which selects x = 1731 + 2 * 20 =
                        // 1771. A negative draw is left unchanged.
                        while (colorChoice > 3)
                        {
                            colorChoice -= 4;
                        }

                        // Based on color, choose an image rectangle
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1731 + (colorChoice * 20), 1786, 20, 50), new Rectangle(0, 0, 20, 50), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        hang = 200;
                        color = Color.White;
                    }
                    break;
                case 181: //come on the bus
                    {
                        // Types 181 to 184 hang at 200 and step through sheet x by 28: 26 wide
                        // plus 2.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1657, 781, 26, 60), new Rectangle(0, 0, 26, 60), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        hang = 200;
                    }
                    break;
                case 182: //come on the bus
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1685, 781, 26, 60), new Rectangle(0, 0, 26, 60), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        hang = 200;
                    }
                    break;
                case 183: //come on the bus
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1713, 781, 26, 60), new Rectangle(0, 0, 26, 60), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        hang = 200;
                    }
                    break;
                case 184: //come on the bus
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1741, 781, 26, 60), new Rectangle(0, 0, 26, 60), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        hang = 200;
                    }
                    break;
                case 185: //swing
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(29, 1450, 16, 32), new Rectangle(0, 0, 16, 32), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        // Type 185 also hangs at 200 but is drawn at half scale.
                        hang = 200;

                        drawscale = 0.5f;
                    }
                    break;
                case 186: //the universe
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(2, 1286, 200, 100), new Rectangle(0, 0, 200, 100), 0.25f, true);

                        // Types 186 to 191 are single-frame 200-by-100 sprites at depthoffset
                        // -500, except 189, a 70-by-20 piece at -400.
                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        hang = 0;

                        drawscale = 1;

                        depthoffset = -500;
                    }
                    break;
                case 187: //the universe
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1779, 1184, 200, 100), new Rectangle(0, 0, 200, 100), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        hang = 0;

                        drawscale = 1;

                        depthoffset = -500;
                    }
                    break;
                case 188: //the universe
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1577, 1184, 200, 100), new Rectangle(0, 0, 200, 100), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        hang = 0;

                        drawscale = 1;

                        depthoffset = -500;
                    }
                    break;
                case 189: //the universe
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1933, 213, 70, 20), new Rectangle(0, 0, 70, 20), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        hang = 0;

                        drawscale = 1;

                        depthoffset = -400;
                    }
                    break;
                case 190: //the universe
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1173, 1184, 200, 100), new Rectangle(0, 0, 200, 100), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        hang = 0;

                        drawscale = 1;

                        depthoffset = -500;
                    }
                    break;
                case 191: //the universe
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1375, 1184, 200, 100), new Rectangle(0, 0, 200, 100), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        hang = 0;

                        drawscale = 1;

                        depthoffset = -500;
                    }
                    break;
                case 192: //bomb
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(116, 81, 16, 16), new Rectangle(0, 0, 16, 16), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;

                        isFinite = true;

                        timer1 = 3;
                        isBomb = true;

                        // Stores the player that the holder block skipped, so the player is known
                        // without isHeldByPlayer. Type 192 counts timer1 down from 3 as a finite
                        // object.
                        this.heldbyplayer = heldbyplayer;
                    }
                    break;
                case 284: //bomb
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(116, 81, 16, 16), new Rectangle(0, 0, 16, 16), 0.25f, true);

                        neversolid = true;
                        solid = false;
                        animatewhenheld = false;
                        isJumpable = false;
                        isLiftable = false;
                        // Shares type 192's sprite but sets the interaction flag through the
                        // property, so the interaction setup after the switch runs for it.
                        PlayerCanInteractWith = true;
                        dooricony = -20;
                    }
                    break;
                case 195: //imagine
                    {
                        // The sprite depends on the scene Type. With 139 it animates at 0.4 and
                        // timer2 stays 0; otherwise it animates at 0.25 with timer2 0.05.
                        if (fightscene.Type == 139)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1650, 867, 204, 48), new Rectangle(0, 0, 68, 48), 0.4f, true);
                        }
                        else
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(1290, 867, 204, 48), new Rectangle(0, 0, 68, 48), 0.25f, true);
                            timer2 = 0.05f;
                        }

                        solid = false;
                        isLiftable = false;

                        cantflip = true;
                        flip = SpriteEffects.None;

                        depthoffset = -1;
                    }
                    break;
                case 196: //imagine
                    {
                        // Scene Type 5 selects one pair of ground and held strips, and any other
                        // Type selects the second pair.
                        if (fightscene.Type == 5)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(466, 867, 204, 48), new Rectangle(0, 0, 68, 48), 0.07f, true);
                            heldAnimation = new ObjectAnimation(2, new Rectangle(672, 867, 204, 48), new Rectangle(0, 0, 68, 48), 0.07f, true);
                        }
                        else
                        {
							objectAnimation = new ObjectAnimation(2, new Rectangle(1084, 867, 204, 48), new Rectangle(0, 0, 68, 48), 0.07f, true);
							heldAnimation = new ObjectAnimation(2, new Rectangle(878, 867, 204, 48), new Rectangle(0, 0, 68, 48), 0.07f, true);
                        }

                        solid = false;
                        isLiftable = false;

                        cantflip = true;
                        flip = SpriteEffects.None;

                        depthoffset = -1;

						timer1 = 0.21f;
						timer2 = 1;

						minx = 260;
						maxx = 290;

						// Reads the first two entries of fightscene.Boundaries, so the scene must
						// hold at least two or the indexing throws. The x range is fixed at 260 to
						// 290, 30 units wide.
						miny = fightscene.Boundaries[0].y;
						maxy = fightscene.Boundaries[1].y;

						speed = 2;
						direction = new Vector2(-5, 0);
                    }
                    break;
                case 197: //cow2
                    {
                        // Types 197 and 198 have strips three times the 48-wide frame, lift offset
                        // 10, the cow strike method, weight 4 and a full-scale shadow.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(434, 295, 144, 40), new Rectangle(0, 0, 48, 40), 0.25f, true);

                        liftoffset = 10;
                        cantflip = true;
                        thisstrikemethod = StrikeMethod.projectilecow;
                        weight = 4;
                        drawshadow = true;

                        drawshadowy = 0;
                        drawshadowscale = 1f;
                    }
                    break;
                case 198: //cow3
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(580, 295, 144, 40), new Rectangle(0, 0, 48, 40), 0.22f, true);

                        liftoffset = 10;
                        cantflip = true;
                        thisstrikemethod = StrikeMethod.projectilecow;
                        weight = 4;
                        drawshadow = true;

                        drawshadowy = 0;
                        drawshadowscale = 1f;
                    }
                    break;
                case 199: //minicar - quetzal
                    {
                        // Scene Type 116 selects the 430-by-140 sheet region, and any other Type
                        // selects the 430-by-120 one.
                        if (fightscene.Type == 116)
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(2, 295, 430, 140), new Rectangle(0, 0, 430, 140), 0.22f, true);
                        }
                        else
                        {
                            objectAnimation = new ObjectAnimation(2, new Rectangle(944, 295, 430, 120), new Rectangle(0, 0, 430, 120), 0.22f, true);
                        }

                        liftoffset = 10;
                        cantflip = true;
                        thisstrikemethod = StrikeMethod.projectilesmartcar;

                        solid = false;
                        neversolid = true;
                        isLiftable = false;
                        drawscale = 0.75f;
                        // Created inactive and without a shadow, though it carries the smart car
                        // strike method and lift offset 10.
                        isActive = false;

                        drawshadowscale = 1f;
                        drawshadowy = 0;
                        drawshadow = false;
                    }
                    break;
				case 200: //sofa
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(146, 437, 90, 46), new Rectangle(0, 0, 90, 46), 0.25f, true);
					
                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;
                        // Type 200 is also created inactive.
                        isActive = false;
                    }
                    break;
				case 201: //loudspeaker
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(456, 1388, 15, 40), new Rectangle(0, 0, 15, 40), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
						// Types 201 and 275 to 277 are interaction points at depthoffset -10. Type
						// 277 passes 4 as the first ObjectAnimation argument.
						playerCanInteractWith = true;

						depthoffset = -10;
                    }
                    break;
				case 275: //loudspeaker small
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(561, 1867, 20, 10), new Rectangle(0, 0, 20, 10), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
						playerCanInteractWith = true;

						depthoffset = -10;
                    }
                    break;
				case 276: //loudspeaker small
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(561, 1878, 20, 20), new Rectangle(0, 0, 20, 20), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
						playerCanInteractWith = true;

						depthoffset = -10;
                    }
                    break;
				case 277: //loudspeaker small
                    {
						objectAnimation = new ObjectAnimation(4, new Rectangle(335, 71, 85, 35), new Rectangle(0, 0, 85, 35), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
						playerCanInteractWith = true;

						depthoffset = -10;
                    }
                    break;
				case 202: //exit - shijo
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(1594, 867, 6, 6), new Rectangle(0, 0, 6, 6), 1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;

						// Type 202 is a 6-by-6 interaction point at depthoffset 1.
						playerCanInteractWith = true;

						depthoffset = 1;

						if (position.X > 1510)
						{
							position.X = 1510;
						}
                    }
                    break;
				case 203: //overhead display
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(1508, 1450, 180, 50), new Rectangle(0, 0, 45, 50), 0.25f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;

						playerCanInteractWith = true;

						depthoffset = 1;
                    }
                    break;
				case 204: //explosives
                    {
						// Reuses type 0's sheet region but is solid, fixed, not jumpable and
						// interactive.
						objectAnimation = new ObjectAnimation(2, new Rectangle(1856, 867, 24, 23), new Rectangle(0, 0, 24, 23), 0.25f, true);

                        neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;

						playerCanInteractWith = true;
						isJumpable = false;

						depthoffset = 1;
                    }
                    break;
				case 205: //kaminari2
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(1617, 1388, 240, 60), new Rectangle(0, 0, 80, 60), 0.1f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 206: //golaiafall
                    {
						// The strip is four frame widths long (140 / 35), at speed 2, with timer1
						// 20.
						objectAnimation = new ObjectAnimation(2, new Rectangle(1690, 1450, 140, 35), new Rectangle(0, 0, 35, 35), 2f, true);

                        neversolid = false;
                        solid = false;
                        animatewhenheld = true;
                        isLiftable = false;
						timer1 = 20;
                    }
                    break;
				case 209: //luciteblock
                    {
						// Type 209 needs a non-null heldbyperson, because it reads the person's
						// luciteblock for both image arguments. bounds is set first because it is
						// passed into the animation, and animationspeed supplies the speed.
						bounds = new Rectangle(0, 0, 35, 42);

						luciteblockimage = heldbyperson.luciteblock;
						objectAnimation = new ObjectAnimation(heldbyperson.luciteblock, heldbyperson.luciteblock, bounds, animationspeed, true);

						thisstrikemethod = StrikeMethod.projectileany;

						isJumpable = true;
						cantflip = true;

						weight = 7;

						// Clears the flag the holder block set; the person's HeldObject was never
						// set for this type.
						isHeldByPerson = false;
                    }
                    break;
				case 210: //hokkaidobus
                    {
						int busColor = fightscene.GetRandom();

						objectAnimation = new ObjectAnimation(2, new Rectangle(742, 2, 44, 32), new Rectangle(0, 0, 44, 32), 0.25f, true);

						// Types 210 and 211 use the trash strike method with weight 3 but are not
						// liftable. Type 211's strip is three 44-wide frames long.
						thisstrikemethod = StrikeMethod.projectiletrash;

						weight = 3;
						isLiftable = false;
                    }
                    break;
				case 211: //hokkaidobus2
                    {
						int busColor = fightscene.GetRandom();

						objectAnimation = new ObjectAnimation(2, new Rectangle(608, 2, 132, 32), new Rectangle(0, 0, 44, 32), 0.25f, true);

						thisstrikemethod = StrikeMethod.projectiletrash;

						weight = 3;
						isLiftable = false;
                    }
                    break;
				case 220: //door-thai
                    {
						// Type 220 keeps the default solid true, is fixed and not jumpable, and
						// has a strip four frames long (72 / 18).
						objectAnimation = new ObjectAnimation(2, new Rectangle(1671, 437, 72, 50), new Rectangle(0, 0, 18, 50), 0.25f, true);

						isLiftable = false;
						isJumpable = false;
                    }
                    break;
				case 222: //countdown
                    {
						// Countdown types 222, 224 and 261 to 263 are 400-by-150 single-frame
						// sprites at depthoffset -900, the lowest in the switch, with isActive
						// written true.
						objectAnimation = new ObjectAnimation(2, new Rectangle(1106, 1450, 400, 150), new Rectangle(0, 0, 400, 150), 0.25f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;
                        isActive = true;

                        depthoffset = -900;
                    }
                    break;
				case 261: //countdown2
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(662, 1890, 400, 150), new Rectangle(0, 0, 400, 150), 0.25f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;
                        isActive = true;

                        depthoffset = -900;
                    }
                    break;
				case 262: //countdown3
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(1063, 1890, 400, 150), new Rectangle(0, 0, 400, 150), 0.25f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;
                        isActive = true;

                        depthoffset = -900;
                    }
                    break;
				case 263: //countdown4
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(1464, 1890, 400, 150), new Rectangle(0, 0, 400, 150), 0.25f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;
                        isActive = true;

                        depthoffset = -900;
                    }
                    break;
				case 224: //countdown4
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(2, 867, 400, 150), new Rectangle(0, 0, 400, 150), 0.25f, true);

                        solid = false;
                        neversolid = true;
                        isLiftable = false;

                        drawscale = 1f;
                        isActive = true;

                        depthoffset = -900;
                    }
                    break;
				case 250: //plate
                    {
						// Plates 250 to 259 are solid, fixed 43-by-13 sprites laid out on two
						// rows, y 464 and 479, stepping by 45 in x.
						objectAnimation = new ObjectAnimation(2, new Rectangle(484, 464, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);

						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 251: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(529, 464, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);

						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 252: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(574, 464, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);
						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 253: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(619, 464, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);
						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 254: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(484, 479, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);

						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 255: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(529, 479, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);

						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 256: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(574, 479, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);
						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 257: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(619, 479, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);
						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 258: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(664, 479, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);
						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
				case 259: //plate
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(709, 479, 43, 13), new Rectangle(0, 0, 43, 13), 0.25f, true);
						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
                    }
                    break;
                case 260: //security
                    {
						objectAnimation = new ObjectAnimation(2, new Rectangle(880, 1824, 188, 60), new Rectangle(0, 0, 188, 60), 0.25f, true);

						neversolid = false;
                        solid = true;
                        animatewhenheld = true;
                        isLiftable = false;
						// Type 260 is solid, fixed and not jumpable.
						isJumpable = false;
                    }
                    break;
				case 265: //brokencar
                    {
						objectAnimation = new ObjectAnimation(5, new Rectangle(0, 0, 100, 50), new Rectangle(0, 0, 100, 50), 0.25f, true);
						// Types 265 to 273 pass 5 as the first ObjectAnimation argument. Type 265
						// gives bounds an 80-by-20 box offset by (10, 30) inside its 100-by-50
						// frame.
						bounds = new Rectangle(10, 30, 80, 20);

						neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
						isJumpable = false;
                    }
                    break;
				case 266: //wall
                    {
						objectAnimation = new ObjectAnimation(5, new Rectangle(100, 0, 300, 100), new Rectangle(0, 0, 300, 100), 0.25f, true);
						bounds = new Rectangle(0, 0, 300, 100);

						neversolid = false;
                        solid = true;
                        animatewhenheld = false;
                        isLiftable = false;
						isJumpable = false;
                    }
                    break;
				case 267: //barrier
                    {
						objectAnimation = new ObjectAnimation(5, new Rectangle(0, 100, 200, 36), new Rectangle(0, 0, 200, 36), 0.25f, true);

                        solid = false;
                        isLiftable = false;
                    }
                    break;
				case 268: //barrier2
                    {
						objectAnimation = new ObjectAnimation(5, new Rectangle(200, 100, 200, 36), new Rectangle(0, 0, 200, 36), 0.25f, true);
                        solid = false;
                        isLiftable = false;
                    }
                    break;
				case 269: //brokensign
                    {
						// signPart starts at 0 and becomes 25, 50 or 75 for draws below 25, 50 and
						// 75 in turn, so a draw of 75 or more keeps x at 0. Each choice is a
						// 25-by-14 piece.
						int signPart = 0;
						int randomsign = fightscene.GetRandom();

						if (randomsign < 25)
						{
							signPart = 25;
						}
						else if (randomsign < 50)
						{
							signPart = 50;
						}
						else if (randomsign < 75)
						{
							signPart = 75;
						}

						objectAnimation = new ObjectAnimation(5, new Rectangle(signPart, 50, 25, 14), new Rectangle(0, 0, 25, 14), 0.25f, true);

						thisstrikemethod = StrikeMethod.projectilerocks;
                        weight = 4;
                    }
                    break;
				case 270: //pane
                    {
						objectAnimation = new ObjectAnimation(5, new Rectangle(0, 139, 512, 36), new Rectangle(0, 0, 512, 36), 0.25f, true);

						solid = false;
                        isLiftable = false;
                    }
                    break;
                case 272: //textSign
                    {
                        objectAnimation = new ObjectAnimation(5, new Rectangle(0, 177, 512, 37), new Rectangle(0, 0, 512, 37), 0.25f, true);

                        solid = false;
                        isLiftable = false;
                    }
                    break;
                case 273: //textSign reversed
                    {
                        objectAnimation = new ObjectAnimation(5, new Rectangle(0, 177, 512, 37), new Rectangle(0, 0, 512, 37), 0.25f, true);

                        solid = false;
                        isLiftable = false;
                        // Type 273 is type 272 flipped vertically rather than horizontally.
                        flip = SpriteEffects.FlipVertically;
                    }
                    break;
				case 271: //Forest Monster
                    {
						objectAnimation = new ObjectAnimation(4, new Rectangle(272, 181, 204, 48), new Rectangle(0, 0, 68, 48), 0.35f, true);

						animatewhenheld = true;
                        // Like types 14 to 16, it uses the dog strike method and a shadow, but it
                        // is not liftable.
                        thisstrikemethod = StrikeMethod.projectiledog;
                        weight = 3;
                        drawshadow = true;

                        drawshadowy = 0;
                        isLiftable = false;
                    }
                    break;
                default:
                    {
                        // Any type without a case gets type 6's sprite and every default: solid,
                        // liftable, jumpable, weight 1 and projectileany.
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1049, 2, 25, 25), new Rectangle(0, 0, 25, 25), 0.25f, true);
                    }
                    break;
            }

            // Runs once the switch has chosen the type's animations and flags.
            LoadContent();

            // Entry is enabled only for an object whose playerCanEnterDoor field is set and that
            // is not locked. A door built with startslocked true skips this call.
            if (playerCanEnterDoor && !DoorIsLocked)
			{
				AllowPlayerToEnterDoor();
			}

            // Reads the PlayerCanInteractWith property. Cases set either this property or the
            // playerCanInteractWith field.
            if (PlayerCanInteractWith)
            {
                AllowPlayerToInteractWithObject();
            }

			// Called with 0 for every type.
			StoreObjectNumber(0);

			// From here on, bounds is objectAnimation.Bounds, replacing any value a case assigned.
			// Type 209 had already passed its own bounds into that animation.
			bounds = objectAnimation.Bounds;

            // Captured last, after every case and LoadContent. A type's timer1, such as 3 for type
            // 242 or 9999 for type 207, becomes its timer1startval, and timer2 is captured the
            // same way.
            timer1startval = timer1;
            timer2startval = timer2;
        }
    }
}

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// A player character's animations: its sprite sheet of 40x40 frames and the tables
    /// FightAnimationPlayer and the Player files read by animation number (and frame index). The
    /// tables are the same for every character and are built once from a few rules and one
    /// line per animation.
    /// </summary>
    class FightAnimation : Animation
    {
        public const int FrameSize = 40;

        /// <summary>
        /// Animation numbers run from 0 to 202, the highest any Player file plays.
        /// </summary>
        public const int AnimationCount = 203;

        /// <summary>
        /// Frames of the sheet (row = tens digit, column = units digit) that other tables name:
        /// held by a person, lifted by one, hurt, falling, lying, jumping.
        /// </summary>
        public const int FrameHeld = 88, FrameLifted = 89, FrameHurt = 20, FrameFall = 22, FrameLie = 25, FrameJump = 30;

        Player player;

        /// <summary>
        /// Row 0: seconds per frame, scaled by the frame time the character was made with. Row 1:
        /// spin, positive clockwise, negative the other way.
        /// </summary>
        public float[][] AnimationQualities = new float[2][];

        public Texture2D ShadowTexture;

        /// <summary>
        /// The shadow picture, 20x22 (ShadowOrigin is its centre).
        /// </summary>
        public Rectangle ShadowSource = new Rectangle(0, 0, 20, 22);

        public FightAnimation(Player player, Texture2D texture, float frameTime, Texture2D shadow)
            : base(texture, frameTime, true)
        {
            this.player = player;
            ShadowTexture = shadow;
            AnimationQualities[0] = new float[AnimationCount];
            for (int n = 0; n < AnimationCount; n++)
                AnimationQualities[0][n] = times[n] * frameTime / 0.1f;
            AnimationQualities[1] = spins;
        }

        public Player Player
        {
            get { return player; }
        }

        public override int FrameWidth
        {
            get { return FrameSize; }
        }

        public override int FrameHeight
        {
            get { return FrameSize; }
        }

        /// <summary>
        /// Frames of each animation: sheet frames, negative to draw mirrored.
        /// </summary>
        public int[][] AnimationFrameArray
        {
            get { return frames; }
        }

        /// <summary>
        /// Frame index at which the strike flag rises; -1 for none.
        /// </summary>
        public int[] AnimationStrikeFrames
        {
            get { return strikeFrames; }
        }

        /// <summary>
        /// Strike test of the strike frame (Player.TestStrikeCollision): 1 punch, 2 elbow, 3 kick,
        /// 4 jump kick, 5 blunt swing, 6 and 7 backward kick, 8 and 106 stomp, 9 sword swing, 10
        /// backward sword.
        /// </summary>
        public int[] AnimationStrikeBox
        {
            get { return strikeBoxes; }
        }

        public bool[] AnimationLooping
        {
            get { return looping; }
        }

        /// <summary>
        /// Animation that follows a non-looping one; 0 gives the player's idle animation, its own
        /// number holds the last frame.
        /// </summary>
        public int[] AnimationPlayNext
        {
            get { return playNext; }
        }

        public bool[] AnimationPlayerCanBeHit
        {
            get { return canBeHit; }
        }

        /// <summary>
        /// The player's input is read during the animation.
        /// </summary>
        public bool[] AnimationPlayerControl
        {
            get { return control; }
        }

        /// <summary>
        /// The player may move during the animation.
        /// </summary>
        public bool[] AnimationPlayerMovement
        {
            get { return movement; }
        }

        /// <summary>
        /// Moving replaces the animation with walking, running or jumping.
        /// </summary>
        public bool[] AnimationPlayerMovement2
        {
            get { return movement2; }
        }

        /// <summary>
        /// Walking legs are drawn under the animation when the player moves.
        /// </summary>
        public bool[] AnimationReplaceLegs
        {
            get { return replaceLegs; }
        }

        /// <summary>
        /// 0 not a dash, 1 a dash that strikes on its strike frame, 2 a dash that strikes whoever
        /// it runs into.
        /// </summary>
        public int[] AnimationIsDash
        {
            get { return isDash; }
        }

        /// <summary>
        /// Multiplier of the knock-down damage a strike deals.
        /// </summary>
        public int[] AnimationKnockDownFactor
        {
            get { return knockDown; }
        }

        public StrikeMethod[] StrikeMethods
        {
            get { return strikeMethods; }
        }

        /// <summary>
        /// Per frame: the sound or effect number of Player.PlayAnimationSound, 0 for none.
        /// </summary>
        public int[][] PlaySound
        {
            get { return sounds; }
        }

        /// <summary>
        /// Per frame: a few pixels to draw lower.
        /// </summary>
        public int[][] YDrawOffset
        {
            get { return yDrawOffsets; }
        }

        /// <summary>
        /// Per frame: where the hand is, for a held object or person: across (mirrored by the
        /// player's facing) and up (negative); the held object's frame; the held person's depth
        /// against the player; the held person's pose in AnimationManager.FourPanelFrameFramework.
        /// </summary>
        public int[][] ObjectXOffsetFrameArray
        {
            get { return objectX; }
        }

        public int[][] ObjectYOffsetFrameArray
        {
            get { return objectY; }
        }

        public int[][] ObjectFrameToFrameArray
        {
            get { return objectFrames; }
        }

        public int[][] ObjectLayerOffsetArray
        {
            get { return objectLayers; }
        }

        public int[][] PersonFrameToFrameArray
        {
            get { return personFrames; }
        }

        static int[][] frames = new int[AnimationCount][];
        static int[] strikeFrames = new int[AnimationCount];
        static int[] strikeBoxes = new int[AnimationCount];
        static bool[] looping = new bool[AnimationCount];
        static int[] playNext = new int[AnimationCount];
        static bool[] canBeHit = new bool[AnimationCount];
        static bool[] control = new bool[AnimationCount];
        static bool[] movement = new bool[AnimationCount];
        static bool[] movement2 = new bool[AnimationCount];
        static bool[] replaceLegs = new bool[AnimationCount];
        static int[] isDash = new int[AnimationCount];
        static int[] knockDown = new int[AnimationCount];
        static StrikeMethod[] strikeMethods = new StrikeMethod[AnimationCount];
        static float[] times = new float[AnimationCount];
        static float[] spins = new float[AnimationCount];
        static int[][] sounds = new int[AnimationCount][];
        static int[][] yDrawOffsets = new int[AnimationCount][];
        static int[][] objectX = new int[AnimationCount][];
        static int[][] objectY = new int[AnimationCount][];
        static int[][] objectFrames = new int[AnimationCount][];
        static int[][] objectLayers = new int[AnimationCount][];
        static int[][] personFrames = new int[AnimationCount][];

        /// <summary>
        /// What an animation lets the player do.
        /// </summary>
        [Flags]
        enum Can
        {
            None = 0, Loop = 1, Control = 2, Move = 4, Walk = 8, Hit = 16, Legs = 32
        }

        /// <summary>
        /// Free: standing and moving. Stance: an upper-body stance kept while walking, on walking
        /// legs. Air: jumping. Strike: attacks, which read the input so that chains work but keep
        /// the player in place. Dash: looping dashes that run until they hit or stop. Busy: lifts,
        /// throws and reactions, no input. Out: knocked down, no input, cannot be hit.
        /// </summary>
        const Can Free = Can.Loop | Can.Control | Can.Move | Can.Walk | Can.Hit;
        const Can Stance = Free | Can.Legs;
        const Can Air = Can.Control | Can.Move | Can.Walk | Can.Hit;
        const Can Strike = Can.Control | Can.Hit;
        const Can Dash = Can.Loop | Can.Control | Can.Hit;
        const Can Busy = Can.Hit;
        const Can Out = Can.None;

        /// <summary>
        /// The sheet's layout, by first frame: hand across and up for a held object or person,
        /// and the pose a held person shows. Rows: 0 standing, walking (2-5, the legs drawn under
        /// other animations) and running; 1 punches and kicks; 2 hurt and down; 3 in the air; 4
        /// lifting (40), overhead (42), throwing (46), swinging (48); 5 grabbing and holding (50),
        /// slamming (55), guarding (57); 6 aiming and firing; 7 dashes, slides and rolls; 8
        /// talking, bowing, meditating, stunned, held (88) and lifted (89); 9 riding and
        /// levitating.
        /// </summary>
        static readonly int[][] FrameGroups = new int[][]
        {
            new int[] {  0,  8, -16, AnimationManager.PoseHurt },
            new int[] { 10, 12, -20, AnimationManager.PoseHurt },
            new int[] { 20,  4, -12, AnimationManager.PoseHurt },
            new int[] { 30,  8, -20, AnimationManager.PoseHurt },
            new int[] { 40, 10,  -6, AnimationManager.PoseFall },
            new int[] { 42,  0, -40, AnimationManager.PoseFall },
            new int[] { 46, 12, -30, AnimationManager.PoseFall },
            new int[] { 48, 16, -20, AnimationManager.PoseHurt },
            new int[] { 50, 12,  -4, AnimationManager.PoseHurt },
            new int[] { 55,  8, -30, AnimationManager.PoseFall },
            new int[] { 57,  8, -16, AnimationManager.PoseHurt },
            new int[] { 60, 12, -20, AnimationManager.PoseHurt },
            new int[] { 70,  8, -16, AnimationManager.PoseHurt },
        };

        /// <summary>
        /// One line per animation, from what the Player files do with its number (the comments
        /// name the caller); frame counts and times are this table's own. Numbers no Player file
        /// plays stand idle.
        /// </summary>
        static FightAnimation()
        {
            for (int n = 0; n < AnimationCount; n++)
                A(n, S(0, 1), Free, 0.25f);

            // Standing and moving (Player_Update; DefineCharacteristics' idle, walk, run, jump).
            A(0, S(0, 1), Free, 0.25f);                                        // idle
            A(1, S(2, 3, 4, 5), Free, 0.12f);                                  // walk
            A(19, S(6, 7, 8, 9), Free, 0.08f);                                 // run, jump-forward punch for some
            A(14, S(30, 31, 32), Air, next: 14);                               // jump
            A(84, S(82, 83), Free, 0.25f);                                     // second idle
            foreach (int n in new[] { 155, 188, 201 })
                A(n, S(0, 1), Free, 0.25f);                                    // other idles
            A(190, S(6, 7, 8, 9), Free, 0.08f);                                // AI run
            A(12, S(42, 43), Free, 0.2f);                                      // holding overhead
            A(13, S(44, 45), Free, 0.15f);                                     // walking with it
            A(22, S(0, 1), Stance, 0.25f);                                     // holding a blunt weapon
            A(27, S(51, 52), Free, 0.2f);                                      // holding a person
            foreach (int n in new[] { 87, 91, 95, 99 })
                A(n, S(0, 1), Stance, 0.25f);                                  // holding a knife
            foreach (int n in new[] { 79, 115, 116, 117, 118, 189 })
                A(n, S(80, 81), Free, 0.2f);                                   // talking
            A(15, S(57), Can.Loop | Can.Control | Can.Hit);                    // guard, parries
            A(18, S(39), Can.Loop | Can.Control | Can.Hit);                    // duck
            A(69, S(74, 75, 76, 77), Free, 0.06f, spin: 1);                    // roll
            A(148, S(84, 85), Can.Loop | Can.Control | Can.Hit, 0.4f);         // meditating
            A(149, S(85, 84, 0), Busy, 0.15f);                                 // waking from it
            A(182, S(96, 97), Can.Loop | Can.Control | Can.Hit, 0.2f);         // levitating
            A(191, S(82, 83, 83), Busy, 0.2f, next: 191);                      // bow, held

            // Riding (SetRidingAnimation, the riding animations of the constructor and the
            // characteristics).
            foreach (int n in new[] { 166, 179, 202 })
                A(n, S(90, 91), Free, 0.1f);
            A(167, S(92), Air, next: 167);
            A(180, S(92), Air, next: 180);
            A(169, S(93), Free);
            A(181, S(93), Free);
            A(168, S(94, 95, 95), Out, 0.15f, next: 168);                      // crashed

            // Punches and kicks (PressPunchButton, PressKickButton, TestStrikeCollision). 2 and 3
            // chain into 49 and 50 (keeping the frame) before frames 4 and 9; 5 and 123 into the
            // spin kick 41 before frame 4.
            A(2, S(10, 11, 12, 11, 10, 10), Strike, strike: 2, box: 1, method: StrikeMethod.punch);
            A(3, S(10, 12, 13, 12, 10, 10), Strike, strike: 2, box: 1, method: StrikeMethod.punch);
            A(68, S(10, 11, 12, 11, 10), Strike, strike: 2, box: 1, method: StrikeMethod.punch);
            A(4, S(18, 19, 19, 18), Strike, strike: 1, box: 2, method: StrikeMethod.punch);                 // back strike
            A(160, S(18, 19, 19, 18), Strike, strike: 1, box: 10, method: StrikeMethod.punch);              // back strike with the sword
            foreach (int n in new[] { 5, 123, 140, 176, 197 })
                A(n, S(14, 15, 16, 17, 14, 14), Strike, strike: 2, box: 3, method: StrikeMethod.kick);
            A(159, S(14, 15, 16, 17, 14, 14), Strike, strike: 2, box: 9, method: StrikeMethod.kick);        // kick with the sword
            A(156, S(10, 11, 12, 11, 10), Strike, strike: 2, box: 9, method: StrikeMethod.punch);
            A(157, S(10, 12, 13, 12, 10), Strike, strike: 2, box: 9, method: StrikeMethod.punch);
            A(163, S(48, 49, 49), Strike, strike: 1, box: 9, method: StrikeMethod.bluntobject);
            // The chain punches: 49, 51, 53 one hand, 50, 52, 54 the other.
            for (int n = 49; n <= 54; n++)
                A(n, S(10, 11, 12, 13, 12, 10, 10), Strike, 0.08f, strike: 4, box: 1, method: StrikeMethod.punch, next: n < 53 ? n + 2 : 0);
            // The spin kicks 41 to 48 and the jumping spin kicks 71 to 78 each chain to the next.
            for (int n = 41; n <= 48; n++)
                A(n, S(35, 36, 37), Strike, 0.05f, strike: 1, box: 3, method: StrikeMethod.spinningkick, next: n < 48 ? n + 1 : 0, knock: 2, sound: 4, soundFrame: 1);
            for (int n = 71; n <= 78; n++)
                A(n, S(37, 38, 35), Strike, 0.05f, strike: 1, box: 3, method: StrikeMethod.jumpingspinkick, next: n < 78 ? n + 1 : 0, knock: 2, sound: 4, soundFrame: 1);
            A(16, S(33, 34, 34), Air, strike: 1, box: 4, method: StrikeMethod.jumpkick, knock: 3);
            A(39, S(14, 16, 17, 16), Strike, strike: 1, box: 3, method: StrikeMethod.bicyclekick, knock: 2);  // flip kick
            A(40, S(35, 36, 37, 38, 10, 10), Strike, strike: 2, box: 1, method: StrikeMethod.spinningbackfist, knock: 2);
            A(120, S(39, 14, 15, 15), Strike, strike: 2, box: 3, method: StrikeMethod.legsweep, knock: 3);
            A(137, S(55, 56, 56, 56), Strike, strike: 2, box: 1, method: StrikeMethod.punch, knock: 3, sound: 2, soundFrame: 2); // power slam
            A(138, S(10, 12, 13, 12, 10), Strike, strike: 2, box: 1, method: StrikeMethod.uppercut, knock: 2);
            A(142, S(10, 11, 12, 13, 12, 10), Strike, strike: 3, box: 1, method: StrikeMethod.punch, knock: 2); // finishing punch
            A(66, S(66, 67, 67, 66), Strike, strike: 1, box: 1, method: StrikeMethod.stungun);             // stun gun
            A(70, S(68, 69, 69), Strike, strike: 1, box: 3, method: StrikeMethod.bees);                    // throw bees

            // Stomps: strike boxes 8 and 106 stomp whoever is down (stompdownanimation,
            // stompupanimation, JumpingStomp).
            foreach (int n in new[] { 29, 55, 164, 165 })
                A(n, S(78, 79, 79), Strike, strike: 1, box: 8, method: StrikeMethod.curbstomp);
            A(106, S(33, 34, 34), Air, strike: 1, box: 106, method: StrikeMethod.curbstomp, knock: 2);

            // Jumping attacks kept while moving (Player_Update, ApplyPhysics).
            A(108, S(33, 34), Air | Can.Loop, strike: 1, box: 4, method: StrikeMethod.jumpkick, knock: 3);
            A(187, S(33, 34), Air | Can.Loop, strike: 0, box: 4, method: StrikeMethod.splash, knock: 2);   // jump splash
            A(193, S(33, 34, 34), Air, next: 193);                                                         // jump slam, ended by landing
            A(129, S(35, 36, 37, 38), Busy, strike: 2);                        // spin up: JumpKick
            A(130, S(33, 34), Dash, strike: 0, box: 4, method: StrikeMethod.jumpkick, dash: 1, knock: 3);  // jump kick
            A(183, S(96, 97, 97), Busy, strike: 1);                            // from levitation: ReleaseNinjaStar

            // Dashes (FlashKick and the others; Player.Attack). A wind-up whose strike frame
            // starts the dash comes first.
            A(113, S(70, 71), Dash, strike: 0, box: 3, method: StrikeMethod.flashkickclosedstance, dash: 1, knock: 2);
            A(134, S(70, 71), Dash, strike: 0, box: 3, method: StrikeMethod.flashspinkick, dash: 1, knock: 2);
            A(161, S(70, 71), Dash, strike: 0, box: 9, method: StrikeMethod.flashkickclosedstance, dash: 1, knock: 2); // sword dash
            A(121, S(70, 70, 71), Busy, strike: 1);                            // SuperManPunch
            A(122, S(70, 71), Dash, strike: 0, box: 1, method: StrikeMethod.supermanpunch, dash: 1, knock: 2);
            A(127, S(72, 72, 73), Busy, strike: 1);                            // StrikeSweepDash
            A(128, S(72, 73), Dash, strike: 0, box: 3, method: StrikeMethod.flashsweepkick, dash: 1, knock: 2);
            A(132, S(72, 72, 73), Busy, strike: 1);                            // KidSlide
            A(133, S(72, 73), Dash, strike: 0, box: 3, method: StrikeMethod.flashdive, dash: 1, knock: 2, sound: 5, soundFrame: 1);
            A(135, S(70, 70, 71), Busy, strike: 1);                            // RiotKick
            A(136, S(70, 71), Dash, strike: 0, box: 3, method: StrikeMethod.flashkickopenstance, dash: 1, knock: 2);
            A(177, S(74, 75, 75), Busy, strike: 1);                            // WolfRoll
            A(178, S(74, 75, 76, 77), Dash, 0.06f, strike: 0, box: 3, method: StrikeMethod.flashwolfball, dash: 1, knock: 2, spin: 1);
            A(131, S(76, 77, 74, 75), Dash, 0.06f, strike: 1, box: 3, method: StrikeMethod.kick, dash: 1); // running kick, escape roll
            A(192, S(90, 91), Dash, strike: 0, box: 3, method: StrikeMethod.charge, dash: 2, knock: 3);    // heavy dash
            A(198, S(70, 71), Dash, strike: 0, box: 3, method: StrikeMethod.charge, dash: 2, knock: 3);    // robot unicorn dash

            // Holding a person (PressPunchButton while holding; Player_Update's strike frame
            // actions).
            A(26, S(50, 50, 51), Busy, strike: 1);                             // grab: TestGrabCollision
            A(158, S(50, 50, 51), Busy, strike: 1, box: 1, method: StrikeMethod.punch);
            A(30, S(53, 54, 54, 51), Strike, strike: 1, box: 1, method: StrikeMethod.headbutt, next: 27);
            A(38, S(54, 55, 55, 51), Strike, strike: 1, box: 1, method: StrikeMethod.knee);             // knee, lets go
            A(143, S(14, 16, 17, 17, 51), Strike, strike: 2, box: 3, method: StrikeMethod.cranekick, next: 27);
            A(144, S(53, 54, 53, 54, 53), Strike, strike: 2, box: 1, method: StrikeMethod.liftandpummel); // pummel, lets go
            SetSound(144, 1, 1);
            SetSound(144, 3, 1);
            A(145, S(50, 53, 54, 54), Strike, strike: 2, box: 1, method: StrikeMethod.pounceandpunch);   // pounce, lets go
            A(146, S(58, 59, 10, 11, 12, 10), Strike, strike: 3, box: 1, method: StrikeMethod.punch);   // kiss into a punch
            A(147, S(39, 14, 16, 17), Strike, strike: 2, box: 3, method: StrikeMethod.throwandpunch);   // flip kick: EndExplosivePunch
            A(56, S(58, 59, 59, 59), Busy, 0.15f, strike: 2);                  // kiss: EndKiss
            A(126, S(55, 56, 56), Busy, strike: 1);                            // throw and kick: ReleaseAndStrikePerson
            A(109, S(55, 56, 56, 56), Busy, 0.12f, strike: 2, sound: 2, soundFrame: 2);  // back breaker: EndBackBreaker
            A(194, S(55, 56, 56, 56), Busy, 0.12f, strike: 2, sound: 2, soundFrame: 2);
            A(31, S(40, 41, 42), Busy, strike: 1);                             // hoist: EndHoistAnimation
            A(124, S(41, 40), Busy);                                           // hoist fails
            A(32, S(42, 41, 40), Busy, strike: 1);                             // put down: EndDropPersonAnimation

            // Objects (TestLiftCollision, PressGrabButton, throws and swings).
            foreach (int n in new[] { 11, 35, 80, 82, 85, 89, 93, 97, 114, 151, 199 })
                A(n, S(40, 41, 41), Busy);                                     // lift
            foreach (int n in new[] { 36, 37, 57, 81, 83, 86, 90, 94, 98, 152, 200 })
                A(n, S(41, 40, 40), Busy, strike: 1);                          // set down: ReleaseObject
            A(107, S(50, 51, 51), Busy, strike: 1);                            // ConfiscateObject
            foreach (int n in new[] { 21, 101 })
                A(n, S(46, 47, 47), Busy, strike: 1, sound: 4, soundFrame: 1); // throw from overhead
            foreach (int n in new[] { 88, 92, 96, 100 })
                A(n, S(46, 47, 47), Busy, strike: 1, sound: 4, soundFrame: 1); // throw a knife: ReleaseKnife
            foreach (int n in new[] { 24, 153, 195 })
                A(n, S(48, 49, 49, 48), Strike, strike: 1, box: n == 153 ? 9 : 5, method: StrikeMethod.bluntobject, knock: 2, sound: 3, soundFrame: 1);
            A(196, S(48, 49, 49, 46), Strike, strike: 1, box: 9, method: StrikeMethod.bluntobject, knock: 2);

            // Specials (the aiming stances keep walking legs; strike frames as in Player_Update).
            A(60, S(60, 61, 61), Stance & ~Can.Loop, strike: 1);               // draw the slingshot: TestAimSlingShot
            A(61, S(60, 61), Stance, 0.2f);                                    // aiming it
            A(62, S(61, 60, 60), Stance & ~Can.Loop, strike: 1);               // put it away: SpecialHolstered
            A(63, S(62, 63, 63), Stance & ~Can.Loop, strike: 1);               // fire: EndSlingShotFire
            A(64, S(60, 61, 61), Stance & ~Can.Loop, strike: 1);               // reload: SlingShotReloaded
            A(65, S(61, 60, 60), Stance & ~Can.Loop, strike: 1);               // SpecialHolstered
            A(184, S(62, 63, 63), Stance & ~Can.Loop, strike: 1);              // FireSlingShot
            A(185, S(62, 63, 63), Stance & ~Can.Loop, strike: 1);              // FireSlingShotGrenade
            A(170, S(64, 65, 65), Stance & ~Can.Loop, strike: 1);              // draw the gun: TestAimGun
            A(171, S(64, 65), Stance, 0.2f);                                   // aiming it
            A(172, S(65, 64, 64), Stance & ~Can.Loop, strike: 1);              // holster: SpecialHolstered
            A(173, S(66, 67, 67), Stance & ~Can.Loop, strike: 1);              // fire: EndGunFire
            A(186, S(66, 67, 67), Stance & ~Can.Loop, strike: 1);              // FirePistol
            A(67, S(67, 66, 67, 66), Busy, strike: 2);                         // EndStunGunHit
            A(110, S(98, 99, 99), Strike, strike: 1);                          // TestSonicWeapon
            A(125, S(78, 79, 79), Strike, strike: 1);                          // StrikeGroundStomp
            A(150, S(39, 39, 39), Busy, strike: 1);                            // PlantBomb
            A(174, S(68, 69, 69, 69), Busy, strike: 1);                        // ReleaseFireball
            A(175, S(98, 99, 99), Busy, strike: 1);                            // StrikePsychicPush

            // Hurt, down, dying (Hit, Death, UsePhoenix, Land, the get-up strike frame GetUp).
            A(6, S(20, 21, 20), Busy);                                         // hit reaction
            A(58, S(20, 21, 20), Busy);                                        // hit holding a bottle
            foreach (int n in new[] { 102, 103, 104, 105 })
                A(n, S(20, 21, 20), Busy);                                     // hit holding a knife
            A(20, S(20, 21, 21, 20), Out);                                     // heavy hit
            A(154, S(86, 87, 86, 87), Busy, 0.15f, strike: 2);                 // stunned: EndGotStunnedByPlayer
            A(8, S(22, 23, 24, 25), Out, 0.15f, next: 9);                      // knocked down
            A(9, S(25, 25, 25), Out, 0.3f, next: 10);                          // lying
            A(10, S(26, 27, 27), Out, 0.15f, strike: 1);                       // getting up: GetUp
            A(59, S(22, 23, 29, 29), Out, 0.15f, next: 7);                     // splat
            A(7, S(28), Out, next: 7);                                         // knocked out
        }

        /// <summary>
        /// Writes one animation's row of every table; the per-frame hand positions and held
        /// person's pose come from each frame's place in the sheet.
        /// </summary>
        static void A(int number, int[] animationFrames, Can can, float time = 0.1f, int strike = -1, int box = 0,
            StrikeMethod method = StrikeMethod.none, int next = 0, int dash = 0, int knock = 1, float spin = 0, int sound = 0, int soundFrame = -1)
        {
            frames[number] = animationFrames;
            looping[number] = (can & Can.Loop) != 0;
            control[number] = (can & Can.Control) != 0;
            movement[number] = (can & Can.Move) != 0;
            movement2[number] = (can & Can.Walk) != 0;
            canBeHit[number] = (can & Can.Hit) != 0;
            replaceLegs[number] = (can & Can.Legs) != 0;
            times[number] = time;
            strikeFrames[number] = strike;
            strikeBoxes[number] = box;
            strikeMethods[number] = method;
            playNext[number] = next;
            isDash[number] = dash;
            knockDown[number] = knock;
            spins[number] = spin;

            int count = animationFrames.Length;
            sounds[number] = new int[count];
            if (soundFrame >= 0)
                sounds[number][soundFrame] = sound;
            yDrawOffsets[number] = new int[count];
            objectX[number] = new int[count];
            objectY[number] = new int[count];
            objectFrames[number] = new int[count];
            objectLayers[number] = new int[count];
            personFrames[number] = new int[count];
            for (int i = 0; i < count; i++)
            {
                int frame = Math.Abs(animationFrames[i]);
                int[] group = FrameGroups[0];
                foreach (int[] g in FrameGroups)
                    if (g[0] <= frame)
                        group = g;
                objectX[number][i] = group[1];
                objectY[number][i] = group[2];
                objectLayers[number][i] = 1;
                personFrames[number][i] = group[3];
            }
        }

        static void SetSound(int number, int frame, int sound)
        {
            sounds[number][frame] = sound;
        }

        static int[] S(params int[] animationFrames)
        {
            return animationFrames;
        }
    }
}

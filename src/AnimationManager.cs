using System;
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    /// <summary>
    /// The tables of the people's animations (enemies, civilians and helpers, played by
    /// PersonAnimationPlayer), indexed by animation number and, for the per-frame tables, by frame
    /// index; the rig of poses their frames draw; the sizes of each body size; and the random
    /// look of each kind of person. Built once from a few rules and small tables.
    /// </summary>
    class AnimationManager
    {
        /// <summary>
        /// Animation numbers run from 0 to 131, the highest any Person file plays.
        /// </summary>
        public const int AnimationCount = 132;

        /// <summary>
        /// First poses of the rig's groups of four: a frame number of the animation tables is a
        /// pose, 0 to 59, and its body cell is the pose number.
        /// </summary>
        public const int PoseStand = 0, PoseWalk = 4, PoseRun = 8, PosePunch = 12, PoseKick = 16, PoseHurt = 20,
            PoseFall = 24, PoseLie = 28, PoseAir = 32, PoseLift = 36, PoseSwing = 40, PoseGrab = 44, PoseDuck = 48,
            PoseTalk = 52, PoseAim = 56, PoseCount = 60;

        /// <summary>
        /// Parts in the sheets: head strips, body blocks, flesh blocks and leg strips, and how many
        /// of each a kind of person picks from.
        /// </summary>
        const int HeadCount = 64, BodyCount = 32, FleshCount = 8, LegCount = 16, PoolSize = 4;

        /// <summary>
        /// Frames of each animation: a pose number, negative to draw it mirrored.
        /// </summary>
        public int[][] AnimationFrameArray = new int[AnimationCount][];

        /// <summary>
        /// Frame index whose arrival raises the strike flag; -1 for none.
        /// </summary>
        public int[] AnimationStrikeFrames = new int[AnimationCount];

        /// <summary>
        /// Strike test of the strike frame: 0 none (projectile and cocktail releases), 1 punch, 2
        /// elbow, 3 and 4 kick, 5 blunt swing, 6 and 7 backward kick, 8 jump kick.
        /// </summary>
        public int[] AnimationStrikeBox = new int[AnimationCount];

        /// <summary>
        /// The AI picks no new action while a locked animation plays.
        /// </summary>
        public bool[] AnimationLock = new bool[AnimationCount];
        public bool[] AnimationLooping = new bool[AnimationCount];

        /// <summary>
        /// Animation that follows a non-looping one; 0 gives the person's idle animation, its own
        /// number holds the last frame.
        /// </summary>
        public int[] AnimationPlayNext = new int[AnimationCount];
        public bool[] AnimationPersonCanBeHit = new bool[AnimationCount];

        /// <summary>
        /// The person's update (AI, physics, strikes) runs only while this is set.
        /// </summary>
        public bool[] AnimationPlayerControl = new bool[AnimationCount];

        /// <summary>
        /// Hits taken during the animation do no damage (guarding).
        /// </summary>
        public bool[] AbsorbDamage = new bool[AnimationCount];

        /// <summary>
        /// Row 0: seconds per frame. Row 1: spin, unused by people (0).
        /// </summary>
        public float[][] AnimationQualities = new float[2][];

        /// <summary>
        /// Per frame: the sound or effect number of Person.PlayAnimationSound, 0 for none.
        /// </summary>
        public int[][] PlaySound = new int[AnimationCount][];

        /// <summary>
        /// Per frame: a few pixels to draw lower.
        /// </summary>
        public int[][] YDrawOffset = new int[AnimationCount][];

        /// <summary>
        /// Per frame: where the hand is, for a held object or player: across (mirrored by the
        /// holder's facing), up (negative), the held object's frame, the held player's depth
        /// against the holder (1 in front, -1 behind) and the held player's frame.
        /// </summary>
        public int[][] ObjectXOffsetFrameArray = new int[AnimationCount][];
        public int[][] ObjectYOffsetFrameArray = new int[AnimationCount][];
        public int[][] ObjectFrameToFrameArray = new int[AnimationCount][];
        public int[][] ObjectLayerOffsetArray = new int[AnimationCount][];
        public int[][] PersonFrameToFrameArray = new int[AnimationCount][];

        /// <summary>
        /// The rig, one row per pose: 0 leg cell, 1 leg shift across, 2 unused, 3 body (and flesh)
        /// cell, 4 and 5 body offset, 6 head cell, 7 and 8 head offset, 9 head tilt in degrees.
        /// Offsets are in pixels of a normal size person and scale with the size factors.
        /// </summary>
        public int[][] FourPanelFrameFramework = new int[PoseCount][];

        /// <summary>
        /// One row per body size (0 normal, 1 big, 2 small, 3 huge, 4 huger): 0-1 head cell, 2-3
        /// body cell, 4-5 leg cell, 6-7 frame width and height, 8-9 size factors, 10 shadow
        /// divisor, 11-13 shadow cell x, width and height, 14-15 head position above the feet.
        /// </summary>
        public float[][] FourPanelTypeFramework = new float[][]
        {
            new float[] { 16, 16, 24, 24, 24, 20, 40, 48, 1.0f, 1.0f, 2.0f, 0, 20, 22, 0, -46 },
            new float[] { 16, 16, 24, 24, 24, 20, 48, 56, 1.2f, 1.2f, 1.6f, 0, 20, 22, 0, -54 },
            new float[] { 16, 16, 24, 24, 24, 20, 32, 40, 0.8f, 0.8f, 2.5f, 0, 20, 22, 0, -37 },
            new float[] { 24, 24, 24, 24, 24, 20, 72, 86, 1.8f, 1.8f, 1.1f, 0, 20, 22, 0, -84 },
            new float[] { 24, 24, 24, 24, 24, 20, 80, 86, 2.0f, 1.8f, 1.0f, 0, 20, 22, 0, -84 },
        };

        /// <summary>
        /// Per group of four poses: leg cell and its step per pose, body offset, head cell (0
        /// plain, 1 hurt, 2 talking, 3 eyes shut), head offset, head tilt, hand across and up,
        /// held player's depth and the held player's frame.
        /// </summary>
        static readonly int[][] PoseGroups = new int[][]
        {
            //        legs step body     head cell, offset, tilt   hand      depth player frame
            new int[] {  0, 0,   0, -16,  0,   0,   0,    0,     8, -18,  1, FightAnimation.FrameHeld },   // stand
            new int[] {  1, 1,   0, -16,  0,   0,   0,    0,     8, -18,  1, FightAnimation.FrameHeld },   // walk
            new int[] {  5, 1,   1, -15,  0,   2,   1,    0,     9, -18,  1, FightAnimation.FrameHeld },   // run
            new int[] {  9, 0,   2, -16,  0,   3,   0,    0,    14, -22,  1, FightAnimation.FrameHeld },   // punch
            new int[] { 10, 0,  -2, -15,  0,  -3,   1,    0,     6, -18, -1, FightAnimation.FrameHeld },   // kick
            new int[] {  0, 0,  -2, -15,  1,  -4,   1,  -15,     4, -16,  1, FightAnimation.FrameHurt },   // hurt
            new int[] { 12, 0,  -6,  -8,  1, -14,  12,  -45,     2,  -8, -1, FightAnimation.FrameFall },   // fall
            new int[] { 13, 0, -10,  -2,  3, -26,  30,  -90,     0,  -2, -1, FightAnimation.FrameLie },    // lie
            new int[] { 14, 0,   0, -16,  0,   0,   0,    0,     8, -20,  1, FightAnimation.FrameJump },   // air
            new int[] {  1, 1,   0, -16,  0,   0,  -1,    0,     0, -44,  1, FightAnimation.FrameLifted }, // lift
            new int[] {  9, 0,   3, -16,  0,   4,   0,   10,    16, -26,  1, FightAnimation.FrameHeld },   // swing
            new int[] {  9, 0,   2, -16,  2,   3,   0,    0,    12,  -4,  1, FightAnimation.FrameHeld },   // grab
            new int[] { 15, 0,   0,  -8,  0,   0,   8,    0,     6, -10,  1, FightAnimation.FrameHeld },   // duck
            new int[] {  0, 0,   0, -16,  2,   0,   0,    0,     8, -18,  1, FightAnimation.FrameHeld },   // talk
            new int[] {  0, 0,   0, -16,  0,   1,   0,    0,    12, -22,  1, FightAnimation.FrameHeld },   // aim
        };

        /// <summary>
        /// What an animation lets happen.
        /// </summary>
        [Flags]
        enum Does
        {
            None = 0, Loop = 1, Control = 2, Lock = 4, Hit = 8, Absorb = 16
        }

        /// <summary>
        /// Standing, walking, talking: the AI acts. Attacks and grabs: the update runs (so the
        /// strike frame is tested) but picks nothing new. Reactions: no update, can be hit again.
        /// Knocked down, getting up, dead: neither.
        /// </summary>
        const Does Free = Does.Loop | Does.Control | Does.Hit;
        const Does Act = Does.Control | Does.Lock | Does.Hit;
        const Does Reel = Does.Hit;
        const Does Out = Does.None;

        Random random = new Random();

        public AnimationManager()
        {
            for (int p = 0; p < PoseCount; p++)
            {
                int[] g = PoseGroups[p / 4];
                FourPanelFrameFramework[p] = new int[] { g[0] + g[1] * (p % 4), 0, 0, p, g[2], g[3], g[4], g[5], g[6], g[7] };
            }
            AnimationQualities[0] = new float[AnimationCount];
            AnimationQualities[1] = new float[AnimationCount];
            // Numbers no Person file plays stand idle.
            for (int n = 0; n < AnimationCount; n++)
                Set(n, R(PoseStand, 4), Free, 0.15f);
            DefineAnimations();
        }

        /// <summary>
        /// Each animation from what the Person files do with its number (the comments name the
        /// caller); frame counts and times are this table's own.
        /// </summary>
        void DefineAnimations()
        {
            // Moving and standing (Person.Update, the Initiate methods' idle, walk and run).
            Set(0, R(PoseStand, 4), Free, 0.15f);                                  // idle
            Set(1, R(PoseWalk, 4), Free, 0.12f);                                   // walk
            Set(19, R(PoseRun, 4), Free, 0.08f);                                   // run
            Set(12, S(38, 39), Free, 0.2f);                                        // holding an object overhead
            Set(13, R(PoseLift, 4), Free, 0.12f);                                  // walking with it
            Set(22, S(0, 1), Free, 0.2f);                                          // holding a blunt weapon
            Set(23, R(PoseWalk, 4), Free, 0.12f);                                  // walking with it
            Set(57, S(56, 57), Free, 0.2f);                                        // holding a gun
            Set(58, R(PoseWalk, 4), Free, 0.12f);                                  // walking with it
            Set(14, S(32, 33), Does.Control | Does.Hit, 0.1f, next: 14);           // in the air
            Set(77, S(32, 33), Free, 0.1f, strike: 1, box: 8);                     // dropping from above onto the players
            foreach (int n in new[] { 78, 98, 108, 120 })
                Set(n, S(48, 49), Free, 0.2f);                                     // the kinds' own stances
            foreach (int n in new[] { 112, 117 })
                Set(n, R(PoseStand, 4), Free, 0.15f);                              // the kinds' own idles
            foreach (int n in new[] { 79, 105, 109, 113, 114 })
                Set(n, R(PoseWalk, 4), Free, 0.12f);                               // the kinds' own walks
            Set(81, R(PoseRun, 4), Free, 0.08f);
            Set(88, S(50), Free, 0.2f);                                            // riding a motorcycle
            Set(102, S(20, 21), Does.Loop | Does.Control, 0.3f);                   // captured, cannot be hurt

            // Talking and taunting (talkanimation, pointanimation, tauntanimation1 and 2).
            Set(40, S(52, 53), Free, 0.2f);
            Set(41, S(54, 55), Free, 0.2f);
            Set(42, S(52, 55), Free, 0.2f);
            Set(61, S(56, 57), Free, 0.2f);
            Set(64, S(52, 53, 54, 53), Free, 0.15f);
            Set(72, S(54, 55), Free, 0.2f);
            Set(86, S(54, 55), Free, 0.25f);
            Set(100, S(54, 55), Free, 0.2f);
            Set(43, S(20, 21, 22, 21), Free | Does.Lock, 0.2f);                    // confused

            // Guarding and dodging (StartDefend, AttemptDuck, DoJump's take-off).
            Set(15, S(48, 49), Free | Does.Lock | Does.Absorb, 0.15f);             // guard, absorbs hits
            Set(18, S(50, 51, 51), Does.Control | Does.Lock, 0.15f);               // duck under a jump kick

            // Strikes (Person's FastAttack, Kick, CounterKick and the moves after them, tested by
            // Person.TestStrikeCollision with the strike box).
            Set(2, S(12, 13, 14, 12), Act, strike: 1, box: 1);                     // punch
            Set(3, S(12, 14, 15, 12), Act, strike: 1, box: 2);                     // other hand
            Set(5, S(16, 17, 18, 16), Act, strike: 2, box: 3);                     // kick
            Set(38, S(12, 13, 14, 16, 17, 18, 12), Act, strike: 2, box: 1);        // combo
            Set(16, S(32, 18, 19, 33), Act, strike: 2, box: 8, sound: 12, soundFrame: 1);  // jump kick
            Set(24, S(40, 41, 42, 43), Act, strike: 2, box: 5, sound: 12, soundFrame: 1);  // swing a blunt weapon
            Set(45, S(40, 41, 42, 43), Act, strike: 2, box: 5, sound: 12, soundFrame: 1);  // swing a baton
            Set(48, S(16, 17, 18, 19, 16), Act, strike: 2, box: 6, sound: 12, soundFrame: 1); // spin kick
            Set(123, S(16, 17, 18, 19, 16, 17, 18, 19), Act, 0.06f, strike: 3, box: 6, sound: 12, soundFrame: 1); // swami's super spin kick
            Set(60, S(40, 41, 42), Act, strike: 1, box: 3);                        // kick with a gun in hand
            Set(62, S(16, 17, 18, 16), Act, strike: 2, box: 3);                    // counter kick
            Set(63, S(58, 59, 59), Act, strike: 1, box: 3);                        // counter with a gun
            Set(99, S(12, 13, 14, 12), Act, strike: 1, box: 1);                    // belly bump
            Set(87, S(12, 13, 14, 13), Act | Does.Loop, 0.08f, strike: 2, box: 1, sound: 5, soundFrame: 1); // charging jabs
            Set(71, S(16, 17, 18, 19), Act | Does.Loop, 0.06f, strike: 1, box: 4); // flashing dash kick

            // Dashes: 67 and 65 wind up; 49 to 53 leave a star trail and 53 ends the dash; 66 is the
            // jumping dash kick and the landing, both ending the dash (Person.EndDashAttack,
            // Person.TestStrikeCollision).
            Set(65, S(48, 49, 49, 48), Act, strike: 2, box: 1);
            Set(67, S(48, 49, 49), Act, strike: 1, box: 1);
            for (int n = 49; n <= 53; n++)
                Set(n, S(16, 17, 17), Act, 0.06f, strike: 1, box: 3, next: n < 53 ? n + 1 : 0);
            Set(66, S(32, 18, 19, 19), Act, strike: 2, box: 8);

            // Grabbing and holding a player (Grab, UpdateHoldingPlayer, LiftingPunchReleasePlayer).
            Set(26, S(44, 45, 46), Act, strike: 1, box: 1);                        // grab
            Set(92, S(44, 45, 46), Act, 0.12f, strike: 1, box: 1);                 // huge grab
            Set(27, S(46, 47), Free | Does.Lock, 0.2f);                            // holding the player
            Set(47, S(46, 47, 12, 13, 14, 12), Act, 0.12f, strike: 3, box: 1);     // lifting punch that lets go
            Set(89, S(46, 47, 46, 47, 46, 47, 12, 13, 14, 12), Act, 0.12f, strike: 8, box: 1); // huge lifting punch
            Set(110, S(46, 47, 46, 47, 12, 13, 14, 12), Act, 0.12f, strike: 6, box: 1);        // Hans' lifting punch
            Set(95, S(46, 47, 46, 47, 12, 13, 14, 12), Act, 0.12f, strike: 6, box: 1, sound: 6, soundFrame: 6); // grab and stab

            // Objects (TestLiftCollision, ThrowObject, DropObject).
            Set(11, S(36, 37, 37), Act);                                           // lift an object overhead
            Set(35, S(36, 37, 37), Act);                                           // lift a blunt weapon
            Set(76, S(36, 37, 37), Act);                                           // lift a gun
            Set(21, S(40, 41, 42), Act, sound: 12, soundFrame: 1);                 // throw the held object
            Set(70, S(37, 36, 36), Act, strike: 1, box: 1);                        // put it down: ReleaseObject

            // Missiles: strike frames with no box release them (Person.Update after the strike
            // boxes).
            Set(17, S(40, 41, 42, 0), Act, strike: 2);                             // rock
            Set(122, S(40, 41, 42, 0), Act, strike: 2);                            // grenade
            Set(130, S(40, 41, 42, 43), Act, 0.12f, strike: 2);                    // huge throw
            Set(131, S(40, 41, 42, 43), Act, 0.12f, strike: 2);
            Set(54, S(56, 57, 57, 57), Act, 0.15f, strike: 2);                     // light a cocktail: AddCocktail
            Set(55, S(56, 40, 41, 42), Act, 0.15f, strike: 2);                     // throw it: ReleaseCocktail

            // Strike frames with their own action (Person.Update strike box list).
            Set(56, S(16, 17, 17, 0), Act, 0.12f, strike: 2, box: 1, sound: 2, soundFrame: 2); // ground shaking stomp
            Set(59, S(58, 59, 59), Act, strike: 1, box: 1);                        // shoot: ReleaseBullet
            Set(103, S(58, 59, 59), Act, strike: 1, box: 1);                       // keep shooting
            Set(74, S(56, 57, 56, 57, 56, 57, 56, 57, 56, 57, 56, 57, 56, 57, 56, 57, 56, 57, 56, 57), Act | Does.Loop, 0.15f, strike: 19, box: 1); // threaten with the bomb, then Explode
            Set(73, S(20, 21, 22, 23), Does.Control | Does.Lock, 0.12f, strike: 2, box: 1, next: 73); // blown up: Vaporize, never replaced
            Set(115, S(58, 59, 59, 57), Act, strike: 1, box: 1);                   // milk bot rockets
            Set(116, S(56, 57, 57), Act, strike: 1, box: 1);                       // sky rockets
            Set(119, S(56, 57, 57), Act, strike: 1, box: 1);                       // more sky rockets
            Set(118, S(58, 59, 59, 59), Act, strike: 2, box: 1);                   // laser
            Set(129, S(52, 53, 54, 55, 55), Act, 0.15f, strike: 3, box: 1);            // swami's tell: SwamiDisappears

            // Hurt (Person.Hit), electric stun (StartChainStun, ended on its strike frame).
            Set(6, S(20, 21, 21), Reel);
            Set(20, S(22, 23, 23), Reel);
            Set(75, S(20, 21, 21), Reel);                                          // hurt holding a gun
            Set(104, S(20, 21, 22, 21, 20, 21), Reel, 0.1f, strike: 4);

            // Knocked down, lying, getting up, dying (KnockDown, HitByStomp, Killed; Person.Update
            // takes 9, 84, the knockout and 46 as down). Normal size, then the huge set.
            Set(8, S(24, 25, 26, 27), Out, 0.12f, next: 9);                        // knocked out
            Set(9, S(28, 29, 29, 29), Out, 0.3f, next: 10);                        // down
            Set(10, S(30, 31, 31), Out, 0.15f);                                    // get up
            Set(46, S(28, 29, 29), Out, 0.15f, next: 9);                           // stomped
            Set(68, S(30, 31, 16, 17, 18, 0), Does.Control | Does.Lock, 0.1f, strike: 3, box: 3); // get up into a counter kick
            Set(34, S(24, 25, 26, 27), Out, 0.12f, next: 7);                       // knocked out for good
            Set(7, S(29), Out, next: 7);                                           // dead
            Set(106, S(24, 25, 26, 27), Out, 0.12f, next: 107);                    // beheaded
            Set(107, S(29), Out, next: 107);
            Set(83, S(24, 25, 26, 27), Out, 0.15f, next: 84);
            Set(84, S(28, 29, 29, 29), Out, 0.35f, next: 97);
            Set(97, S(30, 31, 31), Out, 0.2f);
            Set(93, S(28, 29, 29), Out, 0.15f, next: 84);
            Set(101, S(30, 31, 16, 17, 18, 0), Does.Control | Does.Lock, 0.12f, strike: 3, box: 3);
            Set(85, S(24, 25, 26, 27), Out, 0.15f, next: 82);
            Set(82, S(29), Out, next: 82);
        }

        /// <summary>
        /// Writes one animation's row of every table; the per-frame hand positions and held
        /// player's frame come from each frame's pose group.
        /// </summary>
        void Set(int number, int[] frames, Does does, float time = 0.1f, int strike = -1, int box = 0, int next = 0, int sound = 0, int soundFrame = -1)
        {
            AnimationFrameArray[number] = frames;
            AnimationLooping[number] = (does & Does.Loop) != 0;
            AnimationPlayerControl[number] = (does & Does.Control) != 0;
            AnimationLock[number] = (does & Does.Lock) != 0;
            AnimationPersonCanBeHit[number] = (does & Does.Hit) != 0;
            AbsorbDamage[number] = (does & Does.Absorb) != 0;
            AnimationQualities[0][number] = time;
            AnimationStrikeFrames[number] = strike;
            AnimationStrikeBox[number] = box;
            AnimationPlayNext[number] = next;

            int count = frames.Length;
            PlaySound[number] = new int[count];
            if (soundFrame >= 0)
                PlaySound[number][soundFrame] = sound;
            YDrawOffset[number] = new int[count];
            ObjectXOffsetFrameArray[number] = new int[count];
            ObjectYOffsetFrameArray[number] = new int[count];
            ObjectFrameToFrameArray[number] = new int[count];
            ObjectLayerOffsetArray[number] = new int[count];
            PersonFrameToFrameArray[number] = new int[count];
            for (int i = 0; i < count; i++)
            {
                int[] g = PoseGroups[Math.Abs(frames[i]) / 4];
                ObjectXOffsetFrameArray[number][i] = g[8];
                ObjectYOffsetFrameArray[number][i] = g[9];
                ObjectLayerOffsetArray[number][i] = g[10];
                PersonFrameToFrameArray[number][i] = g[11];
            }
        }

        static int[] R(int first, int count)
        {
            int[] frames = new int[count];
            for (int i = 0; i < count; i++)
                frames[i] = first + i;
            return frames;
        }

        static int[] S(params int[] frames)
        {
            return frames;
        }

        /// <summary>
        /// Each kind of person picks from its own run of PoolSize parts, starting where its type
        /// number falls in the sheets, so two of a kind can differ.
        /// </summary>
        int Pick(int type, int step, int count)
        {
            return (Math.Abs(type) * step + random.Next(PoolSize)) % count;
        }

        /// <summary>
        /// A head strip number, for the head sheet the caller names.
        /// </summary>
        public int GetRandomHead(int type)
        {
            return Pick(type, 7, HeadCount);
        }

        /// <summary>
        /// A leg strip number, for the leg sheet the caller names.
        /// </summary>
        public int GetRandomLegs(int type)
        {
            return Pick(type, 3, LegCount);
        }

        /// <summary>
        /// X: body sheet, Y: body block in it.
        /// </summary>
        public Vector2 GetRandomBody(int type)
        {
            return new Vector2(0, Pick(type, 5, BodyCount));
        }

        /// <summary>
        /// X: sheet, Y: flesh block in it.
        /// </summary>
        public Vector2 GetRandomFlesh(int type)
        {
            return new Vector2(0, Pick(type, 1, FleshCount));
        }
    }
}

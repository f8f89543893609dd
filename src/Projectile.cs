/*
 * Runs every thrown or fired object in a fight scene, from stones, bullets, lasers and rockets to
 * vehicles, bees, flies, smoke, rain and the AI-driven crows, cats and skunks, all as one class
 * switched on its ProjectileType. A constructor sets shared defaults, and LoadContent then applies
 * per-type settings such as animation, collision side, damage, ground line, range and timers. The
 * values timer1, timer2 and flyTime hold once LoadContent is done are kept, so a pooled object can
 * be reset by ActivateWithPositionAndDirection. Each frame Update counts down two timers that fire
 * Timer1Event and Timer2Event, counts down flight range, moves the object, tests ground contact
 * and then TestCollisions. Draw renders the sprite, plus a shadow on the ground line for types
 * that set one. Objects leave play by clearing IsAlive when pooled, or by setting Destroy so the
 * scene can drop them.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    class Projectile
    {
        /// <summary>
        /// Passed to every PlayAnimation call and used to load the texture for the head type.
        /// </summary>
        private Level level;
        /// <summary>
        /// World position. Y grows downward; it drives hit tests, ground contact and the draw depth
        /// (Y plus ydepthoffset).
        /// </summary>
        private Vector2 position;
        /// <summary>
        /// A velocity in units per second, not a unit heading: Update adds direction times elapsed
        /// seconds, and the setters scale a heading by speed or by a multiple of it.
        /// </summary>
        private Vector2 direction = new Vector2(0, 0);
        /// <summary>
        /// Set only for a rain drop created moving upward, which is drawn fully transparent until
        /// WaveAppears clears this flag.
        /// </summary>
        private bool transparent = false;
        /// <summary>
        /// First countdown in seconds. Timer1Event runs on every frame in which it sits at exactly
        /// zero, so each handler that wants a periodic tick must re-arm it.
        /// </summary>
        private float timer1 = 0.25f;
        /// <summary>
        /// Holds the per-type timer1 value as LoadContent left it, so a pooled projectile restarts
        /// with the same fuse on reuse.
        /// </summary>
        private float timer1startval = 0.25f;
        /// <summary>
        /// Second countdown in seconds. It drives Timer2Event the same way: state changes for
        /// animals, smoke and sound for vehicles, and removal for smoke.
        /// </summary>
        private float timer2 = 3f;
        private float timer2startval = 3f;
        /// <summary>
        /// Offset from the flock leader's position that a non-leader crow aims at, so the flock
        /// spreads out instead of stacking.
        /// </summary>
        public Vector2 flockoffset;
        /// <summary>
        /// Point a retreating crow heads for. It starts at the spawn point, and when an attack ends
        /// it is moved straight up, above the top of the screen.
        /// </summary>
        private Vector2 perchposition;
        private int dronesnipeoffest = 100;
        /// <summary>
        /// Damage passed to persons and AI characters on enemy-side hits. Player-side hits mostly
        /// use fixed numbers in TestCollisions instead.
        /// </summary>
        private int power = 6;
        /// <summary>
        /// Scalar applied to headings. Some types double it in LoadContent, and crows set it to
        /// zero while perched.
        /// </summary>
        private float speed = 1f;
        /// <summary>
        /// Moving speed kept aside for animals. Waking, attacking or forming up copies it back into
        /// speed after a crow's landing has zeroed speed.
        /// </summary>
        private float flyspeed;
        /// <summary>
        /// Seconds of range left. ReachedRange reports true at exactly zero, and Update removes the
        /// object then, except for crows, cats and skunks, which Update never counts down.
        /// </summary>
        private float flyTime = 0.5f;
        private float flyTimestartval = 0.5f;
        /// <summary>
        /// Starting range. The constructor copies it into flyTime before LoadContent runs, and Draw
        /// divides by it to fade smoke. Types that change it must change both fields.
        /// </summary>
        private float MaxFlyTime = 2f;
        /// <summary>
        /// Rotation value passed straight to the sprite's Draw. Thrown stones and stars use 1 and
        /// lasers 0.
        /// </summary>
        private float rotate = 0;
        /// <summary>
        /// Scale of the ground shadow drawn at yground. Zero or less draws no shadow, and a falling
        /// skyrocket grows it by 0.003 per frame up to 1.
        /// </summary>
        private float drawshadow = 0;
        /// <summary>
        /// Height offset added to Y only when drawing. Negative values lift the sprite above its
        /// ground position, and tumbling objects swing it between zero and maxbounce.
        /// </summary>
        private float positionZ;
        /// <summary>
        /// Region of the cut-scene sheet used as the shadow. Draw centres it on (X, yground).
        /// </summary>
        private Rectangle shadowsource = new Rectangle(1040, 656, 37, 9);
        private SpriteEffects flip = SpriteEffects.None;
        /// <summary>
        /// Can change at run time: pixie becomes bee at load, bee and seekerbee switch back and
        /// forth, and a knocked-back thrown object becomes an enemy thrown object.
        /// </summary>
        private ProjectileType type;
        /// <summary>
        /// Player who owns the projectile. It is null for enemy projectiles and skipped when
        /// testing player hits, so a player is never struck by their own shot.
        /// </summary>
        private Player controllingplayer;
        private Person controllingperson;
        /// <summary>
        /// Companion spray projectile that a skunk creates once and reactivates each time it
        /// sprays.
        /// </summary>
        private Projectile skunkspray;
        /// <summary>
        /// Ground line. Update calls HitGround once Y passes below it, Draw puts the shadow there,
        /// and player hits count only within 50 units above it.
        /// </summary>
        public float yground;
        /// <summary>
        /// Added to Y to get the sprite's layer depth, so larger values draw in front. On range
        /// expiry it is pushed to 999.
        /// </summary>
        private float ydepthoffset = 70f;
        private ObjectAnimation objectAnimation;
        private ObjectAnimation objectAnimation2;
        /// <summary>
        /// Plays the current animation. Several states swap between objectAnimation and
        /// objectAnimation2 through it.
        /// </summary>
        private ObjectAnimationPlayer sprite;
        /// <summary>
        /// AI state for crows, cats and skunks. The enum order matters, because Update only turns
        /// the sprite to face its velocity in states declared after perch.
        /// </summary>
        private projectilestate thisprojectilestate = projectilestate.attack;
        private dronestate thisdronestate = dronestate.sleep;
        /// <summary>
        /// Decides which branch of TestCollisions runs: players, enemies, allies or nothing.
        /// </summary>
        private collisiontype thiscollisiontype = collisiontype.collidewithplayers;
        /// <summary>
        /// Strike method that the player constructors pass to GetCharacterStrikeDamage. LoadContent
        /// replaces the default for many player-side types before those constructors read it.
        /// </summary>
        private StrikeMethod thisstrikemethod = StrikeMethod.projectileany;
        private Texture2D imagetexture;
        /// <summary>
        /// Exactly one crow is expected to lead. Followers search the scene's projectiles for a
        /// leader of type number 9 and trail it by their flockoffset.
        /// </summary>
        public bool isFlockLeader = false;
        /// <summary>
        /// Makes AnimalProtectWrangler aim this cat above its wrangler rather than below, so two
        /// groups of cats split around the wrangler.
        /// </summary>
        public bool catprotectwranglerabove = false;
        private FightScene fightscene;
        /// <summary>
        /// While set, Update pins yground to the current Y each frame, so the ground test cannot
        /// trigger and the shadow rides with the sprite.
        /// </summary>
        private bool trackingshadow = false;
        /// <summary>
        /// Radius of the collision circle. The constructor derives it from the bounds width, and
        /// LoadContent replaces it for many types.
        /// </summary>
        private float collisioncircleradius = 0f;
        /// <summary>
        /// Vertical offset of the collision circle from Position. Negative values raise it, for
        /// example to body height on animals and vehicles.
        /// </summary>
        private float collisioncircleyoffset = 0f;
        /// <summary>
        /// Frame size handed in at construction. It sizes CollisionRectangle and the skunk and cat
        /// boundary probe.
        /// </summary>
        private Rectangle bounds;
        /// <summary>
        /// Turns on UpdateTumble, which rolls the object sideways and bounces positionZ until
        /// timer1 runs out.
        /// </summary>
        private bool isTumbling = false;
        /// <summary>
        /// Bounce phase: +1 while dropping back toward the ground (positionZ increasing), -1 while
        /// rising toward maxbounce.
        /// </summary>
        private float bounce = 0f;
        /// <summary>
        /// Peak of the next hop as a negative positionZ. Each landing lowers the peak as timer1
        /// runs down.
        /// </summary>
        private float maxbounce = 0f;
        /// <summary>
        /// Set once a bullet has been deflected. From then on TestCollisions ignores that bullet.
        /// </summary>
        private bool ricochetBullet = false;
        /// <summary>
        /// Player Defense that must be reached to block this projectile while in the blocking
        /// animation. 9999 is used by rockets and angled lasers.
        /// </summary>
        private int DefenseNeededToBlock = 500;
        /// <summary>
        /// Set by CalledByPlayer and consumed by the next seeker-bee tick, which then swarms back
        /// to the owner once instead of hunting.
        /// </summary>
        private bool isinfluencedbyplayer = false;
        private bool canbeBatted = false;
        /// <summary>
        /// While true, TestCollisions does nothing. Bees set it after striking, and a knocked-back
        /// seeker bee sets it before it is removed.
        /// </summary>
        public bool cantkill = false;
        private bool molotovSoundTriggered = false;
        /// <summary>
        /// Marks a bee that has just struck a target, so its next timer1 tick turns it back into a
        /// seeker instead of removing it.
        /// </summary>
        private bool struckonce = false;
        /// <summary>
        /// Lets a vehicle that turns around at the screen edge also move onto a live player's row.
        /// </summary>
        private bool motorcycletracksplayer = false;
        private Color color = Color.White;

        private int soundtriggerframe = 0;
        private float timeUntilNextSound = 1000f;
        /// <summary>
        /// Number of enemy hits a thrown object has landed so far.
        /// </summary>
        private int hits = 0;
        /// <summary>
        /// Hits a thrown object may land before it is deactivated. SetHitsAllowed raises it with
        /// the owner's strength.
        /// </summary>
        private int hitsallowed = 1;
        /// <summary>
        /// Selects aimed mode: a skyrocket falls right onto a chosen player, and a rain drop spawns
        /// beside one. Otherwise they land halfway between that player and their own spot.
        /// </summary>
        private bool skyrockettargets = false;
        /// <summary>
        /// Pooled projectiles only clear IsAlive when they end, so they can be reused. Others also
        /// set Destroy.
        /// </summary>
        private bool isPooled = false;

        /// <summary>
        /// Horizontal roll speed multiplier used by UpdateTumble. Each landing lowers it as timer1
        /// runs down.
        /// </summary>
        private float tumbleSpeed = 0f;
        /// <summary>
        /// When above zero, Draw scales the colour by flyTime over MaxFlyTime, so the sprite fades
        /// out over its range.
        /// </summary>
        private float fadeout = 0f;

        /// <summary>
        /// Copy of the spawn position, passed by reference with perFrameMovement to
        /// Easing.GetClosestTriangleCurveLocation when crows move.
        /// </summary>
        private Vector2 basePosition;
        private float perFrameMovement = 1.0f;

        /// <summary>
        /// Enemy-style constructor that sets power directly from the weight instead of from a
        /// player's strike damage.
        /// </summary>
        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1, int objectweight)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, (Texture2D)null)
        {
            this.power = objectweight;
            // A weight of exactly 1 also switches on aimed mode for skyrockets and rain. Set here,
            // after the chained constructor, so LoadContent ran with the flag still false.
            if (objectweight == 1)
            {
                this.skyrockettargets = true;
            }
        }

        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, (Texture2D)null)
        {
        }

        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1, int objectweight, Texture2D imagetexture)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, imagetexture)
        {
            this.power = objectweight;
        }

        /// <summary>
        /// Player-owned constructors assign the owner only after the chained constructor has run
        /// LoadContent. LoadContent's null-owner fallback powers therefore apply first, and are
        /// then replaced by the owner's strike damage here.
        /// </summary>
        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1, int objectweight)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, (Texture2D)null)
        {
            this.controllingplayer = createdbyplayer;
            // Strength above 10, 15 or 20 lets a thrown object hit 2, 3 or 4 enemies, for example
            // 17 gives 3.
            this.SetHitsAllowed(this.controllingplayer.Strength);
            // thisstrikemethod here is whatever LoadContent left, such as slingshot for a
            // slingshot stone or the passed method for a thrown object, else the projectileany
            // default.
            this.power = this.controllingplayer.GetCharacterStrikeDamage(this.thisstrikemethod, objectweight);
        }
        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1, int objectweight, Texture2D imagetexture)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, imagetexture)
        {
            this.controllingplayer = createdbyplayer;
            this.SetHitsAllowed(this.controllingplayer.Strength);
            this.power = this.controllingplayer.GetCharacterStrikeDamage(this.thisstrikemethod, objectweight);
        }

        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, (Texture2D)null)
        {
            this.controllingplayer = createdbyplayer;
            this.SetHitsAllowed(this.controllingplayer.Strength);
            // With no weight given, strike damage is computed with a weight of 5.
            this.power = this.controllingplayer.GetCharacterStrikeDamage(this.thisstrikemethod, 5);
        }

        /// <summary>
        /// Uses a caller-given sprite sheet and source rectangle in place of the animation
        /// LoadContent picked, restarting the sprite on it.
        /// </summary>
        public Projectile(Player createdbyplayer, Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, Rectangle source, int spritesheet, StrikeMethod strikemethod1, int objectweight)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, (Texture2D)null)
        {
            this.objectAnimation = new ObjectAnimation(spritesheet, source, bounds, 0.25f, true);
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.controllingplayer = createdbyplayer;
            this.SetHitsAllowed(this.controllingplayer.Strength);
            this.power = this.controllingplayer.GetCharacterStrikeDamage(this.thisstrikemethod, objectweight);
        }

        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, Rectangle source, int spritesheet, StrikeMethod strikemethod1, int objectweight)
            : this(level, fightscene, position, startdirection, speed, type, image, bounds, strikemethod1, (Texture2D)null)
        {
            this.objectAnimation = new ObjectAnimation(spritesheet, source, bounds, 0.25f, true);
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.power = objectweight;
            // A weight of exactly 9199 turns this object into one that hits non-enemy persons
            // rather than players.
            if (power == 9199)
                this.thiscollisiontype = collisiontype.collidewithallies;
        }

        /// <summary>
        /// Core constructor that every other overload chains to. Shared defaults are set first,
        /// then LoadContent applies per-type overrides, and only after that are the timer and range
        /// values saved as the reset values for reuse.
        /// </summary>
        public Projectile(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ProjectileType type, string image, Rectangle bounds, StrikeMethod strikemethod1, Texture2D imagetexture)
        {
            this.level = level;
            this.type = type;
            this.position = position;
            // Spawn copy used as the crow easing base.
            this.basePosition = position + new Vector2(0f, 0f);
            this.imagetexture = imagetexture;
            this.yground = position.Y + 35f;

            // A speed of exactly 0.76 uses a shorter drop of 25 units.
            if (speed == 0.76f)
                this.yground = position.Y + 25f;

            // Stored as a velocity: a heading of (1, 0) with speed 300 moves 300 units per second
            // to the right.
            this.direction = startdirection * speed;
            this.fightscene = fightscene;
            this.speed = speed;
            this.bounds = bounds;
            // Radius is a quarter of the frame width in integer division, with a floor of 3: a
            // width of 40 gives 10, a width of 8 gives 2 and is raised to 3.
            if (bounds.Width / 4 > 3)
                this.collisioncircleradius = bounds.Width / 4;
            else
                this.collisioncircleradius = 3;
            this.IsAlive = true;
            this.IsActive = true;
            this.WasHit = false;
            // Range starts at MaxFlyTime (2 seconds by default). Types in LoadContent that need
            // another range overwrite flyTime, and sometimes MaxFlyTime too.
            this.flyTime = this.MaxFlyTime;
            this.timer1 = 0.25f;

            // Must run after direction, position and yground are set, because several cases read
            // this.direction and this.position to choose flip, ground and scaling.
            this.LoadContent(image, bounds, strikemethod1);
            // Saved after LoadContent so that reuse restores the per-type values, for example a
            // robot head's 1.5 second timer1, not the shared defaults.
            this.timer1startval = timer1;
            this.timer2startval = timer2;
            this.flyTimestartval = flyTime;
        }

        public StrikeMethod ThisStrikeMethod
        {
            get
            {
                return this.thisstrikemethod;
            }
        }

        public Player ControllingPlayer
        {
            get
            {
                return this.controllingplayer;
            }
        }

        public Person ControllingPerson
        {
            get
            {
                return this.controllingperson;
            }
            set
            {
                this.controllingperson = value;
            }
        }

        public bool MotorcycleTracksPlayer
        {
            get
            {
                return this.motorcycletracksplayer;
            }
            set
            {
                this.motorcycletracksplayer = value;
            }
        }

        public Vector2 Position
        {
            get
            {
                return this.position;
            }
            set
            {
                this.position = value;
            }
        }

        public float YDrawOffset
        {
            set
            {
                this.ydepthoffset = value;
            }
        }

        /// <summary>
        /// True only at exactly zero. Update clamps the countdown with Math.Max so it lands on zero
        /// instead of going negative.
        /// </summary>
        public bool ReachedTimer1
        {
            get
            {
                if (this.timer1 == 0.0)
                    return true;
                else
                    return false;
            }
        }

        public bool ReachedTimer2
        {
            get
            {
                if (this.timer2 == 0.0)
                    return true;
                else
                    return false;
            }
        }

        public Vector2 Direction
        {
            get
            {
                return this.direction;
            }
            set
            {
                this.direction = value;
            }
        }

        public int Power
        {
            get
            {
                return this.power;
            }
            set
            {
                this.power = value;
            }
        }

        public float Speed
        {
            get
            {
                return this.speed;
            }
            set
            {
                this.speed = value;
            }
        }

        /// <summary>
        /// IsAlive gates both Update and Draw. IsActive only gates TestCollisions, so an inactive
        /// object keeps moving and drawing.
        /// </summary>
        public bool IsAlive { get; private set; }
        public bool IsActive { get; private set; }
        public bool WasHit { get; private set; }
        public bool HasRider { get; set; }
        /// <summary>
        /// Set for non-pooled projectiles that are finished. Nothing in this class clears it.
        /// </summary>
        public bool Destroy { get; set; }
        public float FlyTime
        {
            set
            {
                this.flyTime = value;
            }
        }

        /// <summary>
        /// True once the flight range has been counted down to exactly zero.
        /// </summary>
        public bool ReachedRange
        {
            get
            {
                if (this.flyTime == 0.0)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// The type as its underlying number. Other code compares it with fixed numbers such as 9,
        /// 32, or less than 2.
        /// </summary>
        public int Type
        {
            get
            {
                return (int)this.type;
            }
        }

        public Level Level
        {
            get
            {
                return this.level;
            }
        }

        public FightScene FightScene
        {
            get
            {
                return this.fightscene;
            }
        }

        /// <summary>
        /// Circle centred at Position moved by collisioncircleyoffset. It is used for every hit
        /// test this projectile makes against others.
        /// </summary>
        public Circle BoundingCircle
        {
            get
            {
                return new Circle(this.Position + new Vector2(0f, this.collisioncircleyoffset), this.collisioncircleradius);
            }
        }

        public Rectangle CollisionRectangle
        {
            get
            {
                Vector2 position = this.Position;
                // Top-left corner is Position minus the sprite origin, sized to the construction
                // bounds. Other projectiles test their circles against it when this one sweeps
                // through them.
                return new Rectangle((int)((double)position.X - (double)this.sprite.Origin.X), (int)((double)this.Position.Y - (double)this.sprite.Origin.Y), this.bounds.Width, this.bounds.Height);
            }
        }

        public bool IsPooled
        {
            get
            {
                return this.isPooled;
            }
            set
            {
                this.isPooled = value;
            }
        }

        /// <summary>
        /// Resets a pooled projectile for a new shot. It sets the velocity from the given heading
        /// and the type-specific ground line, then restores the timers and range saved at
        /// construction. optionalweight is read only by skyrockets, as their power and aim flag.
        /// </summary>
        public void ActivateWithPositionAndDirection(Vector2 position, Vector2 direction, int optionalweight = 0)
        {
            if (this.type == ProjectileType.seekerbee)
            {
                // A reused seeker bee goes back to an ordinary bee with half the launch speed, and
                // loses its after-strike flags.
                this.type = ProjectileType.bee;
                this.cantkill = false;
                this.struckonce = false;
                this.direction = direction * this.speed / 2f;
            }
            else if (this.type == ProjectileType.bee)
            {
                this.cantkill = false;
                this.struckonce = false;
                this.direction = direction * this.speed / 2f;
            }
            else if (this.type == ProjectileType.enemygrenade)
            {
                // Grenades and robot heads restart their tumble: falling phase, a roll speed of
                // 120, and the robot head 30 units in the air.
                this.isTumbling = true;
                this.bounce = 1f;
                this.tumbleSpeed = 120f;
                this.direction = direction * this.speed;
            }
            else if (this.type == ProjectileType.robothead)
            {
                this.isTumbling = true;
                this.bounce = 1f;
                this.tumbleSpeed = 120f;
                this.positionZ = -30f;
                this.direction = direction * this.speed;
            }
            else if (this.type == ProjectileType.enemyfireball)
            {
                // Ground lines here repeat the per-type drops from LoadContent, measured from the
                // new position.
                this.yground = position.Y + 22f;
                this.direction = direction * this.speed;
            }
            else if (this.type == ProjectileType.laser45)
            {
                this.yground = position.Y + 50f;
                this.direction = direction * this.speed;
            }
            else if (this.type == ProjectileType.skyrocket)
            {
                this.direction = direction * this.speed;
                this.yground = position.Y + 75f;
                direction.X = direction.X * 0.25f;
                direction.Y = direction.Y * 0.25f;

                // A skyrocket restarts rising with no shadow and upright. Its power and aimed mode
                // come from optionalweight, so the default 0 gives power 0 and spread mode.
                this.thisprojectilestate = projectilestate.wait;
                this.drawshadow = 0f;
                this.flip = SpriteEffects.None;
                this.power = optionalweight;
                skyrockettargets = false;
                if (optionalweight == 1)
                    skyrockettargets = true;
            }
            else if (this.type == ProjectileType.laserblastangled)
            {
                this.direction = direction * this.speed;
                this.yground = position.Y + 82f;
                // Angled lasers and rockets face their direction of travel: leftward motion flips
                // the sprite.
                if (direction.X < 0.0)
                    this.flip = SpriteEffects.FlipHorizontally;
                else
                    this.flip = SpriteEffects.None;
            }
            else if (this.type == ProjectileType.ninjastar2)
            {
                this.direction = direction * this.speed;
                this.yground = position.Y + 100f;

            }
            else if (this.type == ProjectileType.rocket)
            {
                this.direction = direction * this.speed;
                this.yground = position.Y + 45f;
                if (direction.X < 0.0)
                    this.flip = SpriteEffects.FlipHorizontally;
                else
                    this.flip = SpriteEffects.None;
                direction.X = direction.X * 0.25f;
                direction.Y = direction.Y * 0.25f;
            }
            else
            {
                // Default ground 35 below, or 25 when speed is exactly 0.76, matching the
                // constructor.
                this.yground = position.Y + 35f;
                if (speed == 0.76f)
                    this.yground = position.Y + 25f;
                this.direction = direction * this.speed;
            }
            // Clears knock-down and ricochet state so a reused shot can hit players again.
            this.WasHit = false;
            this.ricochetBullet = false;
            this.position = position;

            // Restarts the animation from its first frame.
            this.sprite.FrameIndex = 0;
            this.sprite.time = 0f;
            this.IsActive = true;
            this.IsAlive = true;
            // Restores the fuse, second timer and range saved at construction. Without this a
            // reused projectile would start at zero and fire its timer events or expire on its
            // first frame.
            this.timer1 = this.timer1startval;
            this.timer2 = this.timer2startval;
            this.flyTime = this.flyTimestartval;
            this.molotovSoundTriggered = false;
        }

        /// <summary>
        /// Takes the projectile out of play without setting Destroy, leaving it available for
        /// reuse.
        /// </summary>
        public void Deactivate()
        {
            this.IsAlive = false;
            this.IsActive = false;
        }

        /// <summary>
        /// Applies per-type settings. Each case picks an animation from a sheet region, which side
        /// it collides with, and optionally rotation, block threshold, ground line, depth offset,
        /// power, range, timers and starting state. Player-side types fall back to fixed powers
        /// because the owner is not yet set during construction. References to direction and
        /// position here are the fields already set by the constructor.
        /// </summary>
        public void LoadContent(string image, Rectangle bounds, StrikeMethod strikemethod1)
        {
            switch (this.type)
            {
                // Stones and stars are batted-style objects that a player in the block animation
                // can stop at low Defense: 1 for stones, 5 for stars, 15 for the red star.
                case ProjectileType.rock:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(74, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    this.canbeBatted = true;
                    this.DefenseNeededToBlock = 1;
                    break;
                case ProjectileType.enemyslingshotstone:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(64, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    this.canbeBatted = true;
                    this.DefenseNeededToBlock = 1;
                    break;
                case ProjectileType.ninjastar:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(44, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    this.DefenseNeededToBlock = 5;
                    this.canbeBatted = true;
                    break;
                case ProjectileType.ninjastar2:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(44, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    this.canbeBatted = true;
                    this.yground = position.Y + 100f;
                    this.collisioncircleradius = 4;
                    this.color = Color.Red;
                    this.DefenseNeededToBlock = 15;
                    break;
                case ProjectileType.bullet:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(2, 1, 2, 2), new Rectangle(0, 0, 2, 2), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    break;
                case ProjectileType.friendkillerbullet:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(2, 1, 2, 2), new Rectangle(0, 0, 2, 2), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithallies;
                    this.rotate = 0f;
                    break;
                case ProjectileType.laserblast:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(6, 2, 10, 3), new Rectangle(0, 0, 10, 3), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.color = Color.White;
                    break;
                // Angled laser starts with no collision and a 0.2 second timer2. Timer2Event then
                // makes it dangerous to players, so the first fraction of a second after it is
                // fired is harmless.
                case ProjectileType.laserblastangled:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(900, 44, 40, 12), new Rectangle(0, 0, 40, 12), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.rotate = 0f;
                    this.color = Color.Red * 0.75f;
                    this.DefenseNeededToBlock = 9999;
                    this.yground = position.Y + 82f;
                    this.ydepthoffset = 99f;
                    this.power = 250;
                    if (direction.X < 0.0)
                        this.flip = SpriteEffects.FlipHorizontally;
                    else
                        this.flip = SpriteEffects.None;
                    this.collisioncircleradius = 12f;
                    this.timer2 = 0.2f;
                    break;
                // Rocket: fast, unblockable in practice (9999), facing its travel direction, with
                // its launch velocity cut to a quarter. Update then accelerates it each frame.
                case ProjectileType.rocket:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(2, 45, 69, 7), new Rectangle(0, 0, 23, 7), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.DefenseNeededToBlock = 9999;
                    this.yground = position.Y + 45f;
                    this.ydepthoffset = 69f;
                    this.power = 250;
                    if (direction.X < 0.0)
                        this.flip = SpriteEffects.FlipHorizontally;
                    else
                        this.flip = SpriteEffects.None;
                    // Scales the stored velocity, for example (400, 0) becomes (100, 0).
                    direction.X = direction.X * 0.25f;
                    direction.Y = direction.Y * 0.25f;
                    break;
                // Skyrocket: starts in wait state with a 20 second range, so it can climb to its
                // apex and fall back before it runs out.
                case ProjectileType.skyrocket:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(997, 24, 27, 24), new Rectangle(0, 0, 9, 24), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.DefenseNeededToBlock = 9999;
                    this.yground = position.Y + 75f;
                    this.ydepthoffset = 69f;
                    this.power = 250;
                    direction.X = direction.X * 0.25f;
                    direction.Y = direction.Y * 0.25f;
                    MaxFlyTime = 20f;
                    flyTime = 20f;
                    this.thisprojectilestate = projectilestate.wait;
                    break;
                // Rain has two forms chosen by the initial vertical direction: rising drops act as
                // an invisible wave, and falling drops aim at a player.
                case ProjectileType.rain:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(957, 46, 7, 8), new Rectangle(0, 0, 7, 8), 0.15f, true);
                    // Upward drop: invisible, harmless and drawn far behind until Update sees it
                    // near the top and turns it into a falling wave.
                    if (direction.Y < 0.0)
                    {
                        this.flip = SpriteEffects.FlipVertically;
                        this.thiscollisiontype = collisiontype.collidewithnothing;
                        this.rotate = 0f;
                        this.DefenseNeededToBlock = 1;
                        this.yground = position.Y;
                        this.ydepthoffset = -500f;
                        this.power = 10;
                        direction.X = direction.X * 1.5f;
                        direction.Y = direction.Y * 2.5f;
                        MaxFlyTime = 10f;
                        flyTime = 10f;
                        this.thisprojectilestate = projectilestate.wait;
                        this.color = Color.Transparent;
                        this.transparent = true;
                        break;
                    }
                    else
                    {
                        this.thiscollisiontype = collisiontype.collidewithplayers;
                        this.rotate = 0;
                        this.DefenseNeededToBlock = 1;
                        this.yground = position.Y;
                        this.ydepthoffset = 1f;
                        this.power = 10;
                        direction.X = direction.X * 1.5f;
                        direction.Y = direction.Y * 2.5f;
                        MaxFlyTime = 20f;
                        flyTime = 20f;
                        this.thisprojectilestate = projectilestate.wait;
                        this.drawshadow = 0.25f;
                        this.RainFindsTarget();
                        break;
                    }
                case ProjectileType.enemyknife:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(994, 50, 30, 30), new Rectangle(0, 0, 30, 30), 0.07f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    this.canbeBatted = true;
                    this.collisioncircleradius = 6;
                    this.collisioncircleyoffset = -10;
                    this.ydepthoffset = 15f;
                    this.color = Color.White;
                    this.DefenseNeededToBlock = 15;
                    this.power = 60;
                    break;
                case ProjectileType.enemyaxe:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(691, 65, 40, 40), new Rectangle(0, 0, 40, 40), 0.07f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    this.canbeBatted = true;
                    this.collisioncircleradius = 6;
                    this.collisioncircleyoffset = -10;
                    this.ydepthoffset = 8f;
                    this.color = Color.White;
                    this.DefenseNeededToBlock = 15;
                    this.power = 100;
                    break;
                case ProjectileType.enemyspear:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(731, 65, 38, 11), new Rectangle(0, 0, 38, 11), 0.07f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.canbeBatted = true;
                    this.collisioncircleradius = 5;
                    this.color = Color.White;
                    this.DefenseNeededToBlock = 15;
                    this.power = 100;
                    break;
                // Crow: starts perched with its idle animation. Speed is doubled and saved in
                // flyspeed before CrowLand zeroes it, so later states can restore flight speed.
                case ProjectileType.crow:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(696, 2, 64, 16), new Rectangle(0, 0, 16, 16), 0.15f, true);
                    this.objectAnimation2 = new ObjectAnimation(0, new Rectangle(598, 2, 96, 16), new Rectangle(0, 0, 16, 16), 0.7f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.thisprojectilestate = projectilestate.wait;
                    this.speed *= 2f;
                    this.flyspeed = this.speed;
                    // Sets its perch at the spawn point after landing, so retreating later returns
                    // here until CrowSwitchState moves the perch upward.
                    this.CrowLand();
                    this.perchposition = this.position;
                    this.rotate = 0f;
                    // Five seconds on both timers before the first state change.
                    this.flyTime = 5f;
                    this.timer2 = 5f;
                    this.timer1 = 5f;
                    this.power = 15;
                    break;
                // Vehicles share a pattern: a three-frame row, 15 second range refreshed by
                // Timer1Event, a ridden flag and a collision circle raised 25 units to body
                // height.
                case ProjectileType.motorcycle:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(2, 66, 204, 48), new Rectangle(0, 0, 68, 48), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.timer1 = 2f;
                    this.timer2 = 0.25f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    // Uses a larger circle when the scene auto-scrolls.
                    if (this.fightscene.IsAutoScroll)
                        this.collisioncircleradius = 3f;
                    else
                        this.collisioncircleradius = 1f;

                    this.collisioncircleyoffset = -25f;
                    this.HasRider = true;
                    // Vehicles are drawn flipped until the state-based facing in Update changes
                    // it.
                    this.flip = SpriteEffects.FlipHorizontally;
                    break;
                case ProjectileType.golfcart:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(208, 66, 204, 48), new Rectangle(0, 0, 68, 48), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.timer1 = 2f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    if (this.fightscene.IsAutoScroll)
                        this.collisioncircleradius = 3f;
                    else
                        this.collisioncircleradius = 1f;
                    this.collisioncircleyoffset = -25;
                    this.HasRider = true;
                    this.flip = SpriteEffects.FlipHorizontally;
                    break;
                case ProjectileType.forklift:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(414, 66, 240, 56), new Rectangle(0, 0, 80, 56), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.timer1 = 2f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    this.timer2 = 0.25f;
                    if (this.fightscene.IsAutoScroll)
                        this.collisioncircleradius = 3f;
                    else
                        this.collisioncircleradius = 1f;
                    this.collisioncircleyoffset = -25;
                    this.HasRider = true;
                    this.flip = SpriteEffects.FlipHorizontally;
                    break;
                case ProjectileType.camel:
                    this.objectAnimation = new ObjectAnimation(4, new Rectangle(0, 180, 204, 48), new Rectangle(0, 0, 68, 48), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.timer1 = 2f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    this.timer2 = 0.25f;
                    if (this.fightscene.IsAutoScroll)
                        this.collisioncircleradius = 3f;
                    else
                        this.collisioncircleradius = 1f;
                    this.collisioncircleyoffset = -25;
                    this.HasRider = true;
                    this.flip = SpriteEffects.FlipHorizontally;
                    break;
                case ProjectileType.doberman:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(771, 24, 120, 40), new Rectangle(0, 0, 40, 40), 0.12f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    this.collisioncircleradius = 7f;
                    this.collisioncircleyoffset = -30;
                    break;
                case ProjectileType.scorpion:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(958, 24, 38, 12), new Rectangle(0, 0, 19, 12), 0.12f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    this.collisioncircleradius = 5f;
                    this.collisioncircleyoffset = -30;
                    break;
                case ProjectileType.sawblade:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(340, 2, 256, 16), new Rectangle(0, 0, 32, 16), 0.08f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    this.collisioncircleradius = 7f;
                    this.collisioncircleyoffset = -30;
                    break;
                // Spray cloud used only by a skunk: created inactive and not alive, with a wide
                // circle raised 35 units. It is reactivated by TestSkunkSpray.
                case ProjectileType.skunkspray:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(762, 2, 128, 16), new Rectangle(0, 0, 16, 16), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.IsActive = false;
                    this.IsAlive = false;
                    this.collisioncircleradius = 15f;
                    this.collisioncircleyoffset = -35;
                    this.DefenseNeededToBlock = 5;
                    break;
                // Skunk: never collides itself and starts waiting with its idle animation. It
                // spawns its own spray projectile into the scene and keeps a reference to it.
                case ProjectileType.skunk:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(958, 2, 40, 20), new Rectangle(0, 0, 20, 20), 0.15f, true);
                    this.objectAnimation2 = new ObjectAnimation(0, new Rectangle(2, 24, 60, 20), new Rectangle(0, 0, 20, 20), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.ydepthoffset = 0f;
                    this.power = 30;
                    this.collisioncircleradius = 7f;
                    this.collisioncircleyoffset = -30;
                    this.thisprojectilestate = projectilestate.wait;
                    this.flip = SpriteEffects.FlipHorizontally;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation2);
                    flyspeed = speed;

                    // The spray is built through the full constructor and registered with the
                    // scene, so it updates and draws on its own while the skunk controls its
                    // position and velocity.
                    Projectile newobject = new Projectile(level, fightscene, position, new Vector2(0, 0), 0f, ProjectileType.skunkspray, "Graphics/Projectiles/transparent skunk spray", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
                    fightscene.AddProjectile(newobject);
                    this.skunkspray = newobject;
                    newobject.IsActive = false;
                    break;
                // Cat: starts waiting with the idle animation (objectAnimation2). objectAnimation
                // is its run cycle, played when it wakes.
                case ProjectileType.cat:
                    this.objectAnimation2 = new ObjectAnimation(0, new Rectangle(64, 24, 60, 20), new Rectangle(0, 0, 20, 20), 0.15f, true);
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(126, 24, 40, 20), new Rectangle(0, 0, 20, 20), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.flyTime = 15f;
                    this.ydepthoffset = 0f;
                    this.power = 8;
                    this.collisioncircleradius = 6f;
                    this.collisioncircleyoffset = -30;
                    this.thisprojectilestate = projectilestate.wait;
                    this.flip = SpriteEffects.FlipHorizontally;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation2);
                    flyspeed = speed;
                    break;
                // Enemy fly: drawn almost black and harmless by collision type. It re-aims at the
                // nearest player every quarter second.
                case ProjectileType.enemyfly:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(228, 2, 60, 10), new Rectangle(0, 0, 10, 10), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.color = new Color(25, 25, 25);
                    this.rotate = 0f;
                    this.timer1 = 0.5f;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation, 0, 0.5f);
                    this.flyTime = 10f;
                    this.speed *= 2f;
                    this.thisstrikemethod = StrikeMethod.bees;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0);
                    else
                        this.power = 1;
                    break;
                case ProjectileType.mullahdoomfly:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(228, 2, 60, 10), new Rectangle(0, 0, 10, 10), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.color = new Color(25, 25, 25);
                    this.rotate = 0f;
                    this.timer1 = 0.5f;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation, 0, 0.5f);
                    this.flyTime = 10f;
                    this.speed *= 2f;
                    this.thisstrikemethod = StrikeMethod.bees;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0);
                    else
                        this.power = 1;
                    break;
                // Smoke puff: drifts, is harmless, and is removed by Timer2Event. Its tint and
                // life depend on the scene's type number.
                case ProjectileType.smoke:
                    this.MaxFlyTime = 10f;
                    this.flyTime = 10f;
                    this.timer2 = 10f;
                    float speedsubtractor = this.fightscene.GetRandom() / 200;
                    this.objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1629, 40, 9), new Rectangle(0, 0, 10, 9), 0.1f + speedsubtractor, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    {
                        int scenetype = this.fightscene.Type;
                        switch (scenetype)
                        {
                            case 55:
                                fadeout = 1f;
                                this.color = Color.Purple * 0.4f;
                                break;
                            case 138:
                                this.color = Color.Green * 0.4f;
                                break;
                            // In any other scene the puff is faint white, lives one second and
                            // fades as its range runs down.
                            default:
                                this.color = Color.White * 0.2f;
                                this.MaxFlyTime = 1f;
                                this.flyTime = 1f;
                                this.timer2 = 1f;
                                this.fadeout = 1f;
                                break;
                        }
                    }
                    this.rotate = 0.1f;
                    this.timer1 = 0.1f;
                    // Maps a random roll into one of four values, 0 to 3 (under 25, 50, 75, or
                    // higher), passed to PlayAnimation so puffs do not all look alike.
                    int whichsmoke = this.fightscene.GetRandom();
                    if (whichsmoke < 25)
                        whichsmoke = 0;
                    else if (whichsmoke < 50)
                        whichsmoke = 1;
                    else if (whichsmoke < 75)
                        whichsmoke = 2;
                    else
                        whichsmoke = 3;


                    this.sprite.PlayAnimation(this.level, this.objectAnimation, whichsmoke, 2f);
                    this.speed *= 2f;
                    this.thisstrikemethod = StrikeMethod.bees;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0);
                    else
                        this.power = 1;
                    break;
                case ProjectileType.cocktail:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(895, 25, 60, 15), new Rectangle(0, 0, 15, 15), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.molotovSoundTriggered = false;
                    this.rotate = 1f;
                    break;
                case ProjectileType.enemyfireball:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(892, 2, 64, 16), new Rectangle(0, 0, 16, 16), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.yground = position.Y + 22f;
                    break;
                case ProjectileType.enemycannonball:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(34, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.DefenseNeededToBlock = 20;
                    this.yground = position.Y + 90f;
                    break;
                case ProjectileType.laser45:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(943, 46, 9, 8), new Rectangle(0, 0, 9, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 0f;
                    this.DefenseNeededToBlock = 15;
                    this.yground = position.Y + 50f;
                    this.color = Color.Red;
                    this.power = 25;
                    break;
                // Uses the caller's texture when given, else a small default sprite region.
                case ProjectileType.thrownenemyobject:
                    if (this.imagetexture != null)
                        this.objectAnimation = new ObjectAnimation(this.imagetexture, bounds, 0.15f, true);
                    else
                        this.objectAnimation = new ObjectAnimation(0, new Rectangle(26, 2, 6, 6), new Rectangle(0, 0, 6, 6), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.rotate = 1f;
                    break;
                case ProjectileType.thrownobject:
                    if (this.imagetexture != null)
                        this.objectAnimation = new ObjectAnimation(this.imagetexture, bounds, 0.15f, true);
                    else
                        this.objectAnimation = new ObjectAnimation(0, new Rectangle(26, 2, 6, 6), new Rectangle(0, 0, 6, 6), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    this.power = 10;
                    this.thisstrikemethod = strikemethod1;
                    // The circle is centred halfway up the frame with radius half the frame
                    // height, never below 8: a 20-high frame gives offset -10 and radius 10, and a
                    // 10-high frame gives radius 8.
                    this.collisioncircleyoffset = (float)(-1 * (this.objectAnimation.FrameHeight / 2));
                    this.collisioncircleradius = (float)(this.objectAnimation.FrameHeight / 2);
                    if (this.collisioncircleradius < 8.0)
                    {
                        this.collisioncircleradius = 8f;
                        break;
                    }
                    else
                        break;
                case ProjectileType.heart:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(146, 2, 80, 10), bounds, 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.thisstrikemethod = StrikeMethod.hearts;
                    this.rotate = 0f;
                    break;
                // Short-range shot of half a second.
                case ProjectileType.kodoshinprojectile:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(1000, 16, 13, 1), new Rectangle(0, 0, 13, 1), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.thisstrikemethod = StrikeMethod.kodoshinprojectile;
                    this.rotate = 0f;
                    this.flyTime = 0.5f;
                    break;
                case ProjectileType.slingshotstone:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(64, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.slingshot, 0);
                    else
                        this.power = 3;
                    this.thisstrikemethod = StrikeMethod.slingshot;
                    break;
                case ProjectileType.slingshotfireball:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(34, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.slingshotfireball, 0);
                    else
                        this.power = 4;
                    this.thisstrikemethod = StrikeMethod.slingshotfireball;
                    break;
                case ProjectileType.lucitebullet:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(54, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.lucitebullet, 0);
                    else
                        this.power = 4;
                    this.thisstrikemethod = StrikeMethod.lucitebullet;
                    break;
                case ProjectileType.playerfireball:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(34, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.playerfireball, 0);
                    else
                        this.power = 4;
                    this.thisstrikemethod = StrikeMethod.playerfireball;
                    this.collisioncircleradius = 6f;
                    break;
                case ProjectileType.playerballlightning:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(290, 2, 48, 12), new Rectangle(0, 0, 12, 12), 0.05f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    this.collisioncircleradius = 6f;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.playerballlightning, 0);
                    else
                        this.power = 4;
                    this.thisstrikemethod = StrikeMethod.playerballlightning;
                    break;
                case ProjectileType.laserhand:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(6, 2, 10, 3), new Rectangle(0, 0, 10, 3), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 0;
                    this.color = Color.White;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.laserhand, 0);
                    else
                        this.power = 4;
                    this.thisstrikemethod = StrikeMethod.laserhand;
                    break;
                case ProjectileType.iceball:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(731, 81, 48, 12), new Rectangle(0, 0, 12, 12), 0.05f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    this.collisioncircleradius = 6f;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.iceball, 0);
                    else
                        this.power = 4;
                    this.thisstrikemethod = StrikeMethod.iceball;
                    break;
                case ProjectileType.bee:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(228, 2, 60, 10), new Rectangle(0, 0, 10, 10), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 0f;
                    this.timer1 = 0.5f;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation, 0, 0.5f);
                    this.flyTime = 10f;
                    this.speed *= 2f;
                    this.thisstrikemethod = StrikeMethod.bees;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0);
                    else
                        this.power = 1;
                    break;
                // Pixie plays its own animation with a rate argument of 1, then is relabelled a
                // bee so it shares bee behaviour from here on.
                case ProjectileType.pixie:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(662, 112, 40, 16), new Rectangle(0, 0, 10, 16), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 0f;
                    this.timer1 = 0.5f;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation, 0, 1f);
                    this.flyTime = 10f;
                    this.speed *= 2f;
                    this.thisstrikemethod = StrikeMethod.pixie;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.pixie, 0);
                    else
                        this.power = 1;
                    this.type = ProjectileType.bee;
                    break;
                case ProjectileType.baseball:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(26, 2, 6, 6), new Rectangle(0, 0, 6, 6), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.rotate = 1f;
                    this.collisioncircleradius = 8;
                    this.collisioncircleyoffset = 3;
                    break;
                // Enemy grenade: tumbles and bounces for one second of timer1, then explodes
                // through Timer1Event. TestCollisions skips it, so only the explosion hurts.
                case ProjectileType.enemygrenade:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(18, 2, 6, 6), new Rectangle(0, 0, 6, 6), 0.15f, true);
                    this.rotate = 1f;
                    this.timer1 = 1f;
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    this.canbeBatted = false;
                    this.DefenseNeededToBlock = 50;
                    this.isTumbling = true;
                    this.bounce = 1f;
                    this.maxbounce = -30f;
                    this.ydepthoffset = 0f;
                    this.tumbleSpeed = 120f;
                    this.collisioncircleradius = 8;
                    break;
                // Player grenade: explodes through the owner's ExplodeBomb after 1.75 seconds, or
                // on striking an enemy.
                case ProjectileType.slingshotgrenade:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(18, 2, 6, 6), new Rectangle(0, 0, 6, 6), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.slingshotgrenade, 0);
                    else
                        this.power = 20;
                    this.timer1 = 1.75f;
                    this.thisstrikemethod = StrikeMethod.slingshotgrenade;
                    break;
                case ProjectileType.playerbullet:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(2, 1, 2, 2), new Rectangle(0, 0, 2, 2), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    if (this.controllingplayer != null)
                        this.power = this.controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bullet, 0);
                    else
                        this.power = 5;
                    this.thisstrikemethod = StrikeMethod.bullet;
                    this.rotate = 0f;
                    break;
                case ProjectileType.playerninjastar:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(44, 2, 8, 8), new Rectangle(0, 0, 8, 8), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithenemies;
                    this.rotate = 1f;
                    this.power = 5;
                    this.canbeBatted = true;
                    this.thisstrikemethod = StrikeMethod.ninjastar;
                    break;
                // Loads the head texture from the given content path each time one is built.
                case ProjectileType.head:
                    this.objectAnimation = new ObjectAnimation(this.Level.Content.Load<Texture2D>(image), bounds, 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.rotate = 1f;
                    break;
                // Robot head: starts 30 units up, tumbles for 1.5 seconds and then lies still with
                // a changed depth.
                case ProjectileType.robothead:
                    this.objectAnimation = new ObjectAnimation(0, new Rectangle(168, 24, 63, 21), new Rectangle(0, 0, 21, 21), 0.15f, true);
                    this.thiscollisiontype = collisiontype.collidewithnothing;
                    this.rotate = 1f;
                    this.isTumbling = true;
                    this.flyTime = 10f;
                    this.timer1 = 1.5f;
                    this.positionZ = -30f;
                    this.bounce = 1f;
                    this.maxbounce = -30f;
                    this.ydepthoffset = 0f;
                    this.tumbleSpeed = 120f;
                    break;
            }

            // Bees, crows, skunks and cats already started a specific animation above, so the
            // default start is skipped for them. Pixies count here because they are now bees.
            if (type != ProjectileType.bee && this.type != ProjectileType.crow && this.type != ProjectileType.skunk && type != ProjectileType.cat)
            {
                this.sprite.PlayAnimation(this.level, this.objectAnimation);
            }

        }

        /// <summary>
        /// Only raises hitsallowed from its default of 1. Strength 10 or less leaves it unchanged.
        /// </summary>
        public void SetHitsAllowed(int strength)
        {
            if (strength > 10)
                this.hitsallowed = 2;
            if (strength > 15)
                this.hitsallowed = 3;
            if (strength > 20)
                this.hitsallowed = 4;
        }

        /// <summary>
        /// Drops the firebomb's ground line to 25 below where it is now, so it lands sooner.
        /// </summary>
        public void CocktailDropped()
        {
            this.yground = this.Position.Y + 25f;
            this.speed *= 0.75f;
        }

        /// <summary>
        /// Sets the frame time of the main animation only. objectAnimation2 is unaffected.
        /// </summary>
        public void SetAnimationSpeed(float speed)
        {
            this.objectAnimation.FrameTime = speed;
        }

        /// <summary>
        /// One frame of simulation. Both timers are ticked and fired, range is counted down, the
        /// tumble is applied, then the object moves and bounces off boundaries (animals only).
        /// Ground contact is handled before collisions, then facing and per-type trails. Dead
        /// projectiles return at once.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (!this.IsAlive)
                return;
            float elapsedtotalseconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
           
            // Clamping keeps the countdown at exactly zero, which is what ReachedTimer1 looks for.
            // Timer1Event runs before timer2 so a handler can re-arm both.
            this.timer1 = Math.Max(0.0f, this.timer1 - elapsedtotalseconds);
            if (this.ReachedTimer1)
                this.Timer1Event();
            this.timer2 = Math.Max(0.0f, this.timer2 - elapsedtotalseconds);
            if (this.ReachedTimer2)
                this.Timer2Event();
            // Keeps the ground line level with the object so it never registers landing.
            if (this.trackingshadow)
                this.yground = this.Position.Y;
            // Crows, cats and skunks keep flying until their own AI or escape code removes them.
            // Everything else dies when its range reaches zero.
            if (this.type != ProjectileType.crow && this.type != ProjectileType.cat && type != ProjectileType.skunk)
            {
                if (!this.ReachedRange)
                {
                    this.flyTime = Math.Max(0.0f, this.flyTime - elapsedtotalseconds);
                }
                else
                {
                    // The dying frame still moves and tests collisions below, because the method
                    // does not return here.
                    this.IsAlive = false;
                    this.rotate = 0;
                    this.ydepthoffset = 999f;
                    // A skunk's spray only goes dormant, because its skunk reactivates the same
                    // object for later sprays.
                    if (this.type != ProjectileType.skunkspray)
                    {
                        if (isPooled)
                            this.IsAlive = false;
                        else
                            Destroy = true;
                    }
                    

                }
            }
            // Tumbling adds its own sideways roll before normal movement is applied.
            if (this.isTumbling)
                this.UpdateTumble(gameTime);
            // Kept so an animal that walks into a boundary can be put back.
            Vector2 oldposition = this.position;
            this.position += this.direction * elapsedtotalseconds;

            // Skunks and cats probe a strip at their feet, 10 high (20 for cats), against the
            // scene boundaries. On contact they step back, reverse both velocity components and
            // take one step the other way, checking only the first boundary hit.
            if( type == ProjectileType.skunk || type == ProjectileType.cat)
            {
                Rectangle rect;

                rect = new Rectangle((int)(Position.X - sprite.Origin.X), (int)(Position.Y - 10f), bounds.Width, 10);
                if (type == ProjectileType.cat)
                    rect.Height = 20;
                foreach (Boundary b in fightscene.Boundaries)
                {
                    if (b.Intersects(rect))
                    {
                        position = oldposition;
                        direction.X = direction.X * -1;
                        direction.Y = direction.Y * -1;
                        position += this.direction * elapsedtotalseconds;
                        break;
                    }

                }
            }

            // Passing below the ground line triggers the type's landing behaviour. Types with no
            // case in HitGround simply carry on.
            if ( position.Y > this.yground)
                this.HitGround();

            // Inactive objects still move but never hit anything.
            if (IsActive)
                this.TestCollisions();

            // Only animals in states after perch in the enum turn to face their horizontal
            // velocity. Moving right uses the unflipped sprite and anything else flips.
            if (this.thisprojectilestate > projectilestate.perch)
            {
                if (this.direction.X > 0.0)
                    this.flip = SpriteEffects.None;
                else
                    this.flip = SpriteEffects.FlipHorizontally;
            }

            // Angled lasers leave a trail object each frame, flipped to match the beam.
            if (type == ProjectileType.laserblastangled)
            {
                if (this.flip == SpriteEffects.None)
                    fightscene.reuseObjectFromPool(ObjectType.lasertrail, this.position, false, null);
                else
                    fightscene.reuseObjectFromPool(ObjectType.lasertrail, this.position, true, null);

            }
            else if (type == ProjectileType.rocket)
            {
                // The smoke puff goes 12 units behind the rocket, and the same 12 is added each
                // frame to its horizontal speed in its facing direction, so the rocket speeds up.
                // Vertical speed grows by 4 per frame, bending it downward.
                float offset = -12;

                if (this.flip == SpriteEffects.FlipHorizontally)
                    offset = 12;

                this.fightscene.reuseObjectFromPool(ObjectType.smoketrail, this.position + new Vector2(offset, 0), false, null);
                this.direction.X = this.direction.X - offset;
                this.direction.Y = this.direction.Y + 4;

            }
            else if (this.type == ProjectileType.skyrocket)
            {
                // While upright, the skyrocket speeds upward by 12 per frame. Once flipped to
                // fall, its shadow grows instead, to signal where it will land.
                float offset = 12;

                if (this.flip == SpriteEffects.FlipVertically)
                    offset = -12;

                if (offset > 0)
                { 
                    this.direction.Y = this.direction.Y - offset;
                }
                else
                {
                    if(drawshadow < 1.0f)
                        drawshadow += 0.003f;
                }

                // Far above the screen the rocket turns to fall onto a target.
                if (this.Position.Y < -1000)
                    this.SkyRocketReachesApex();


            }
            else if (this.type == ProjectileType.rain)
            {

                // A rising wave near the top of the screen turns into a falling drop.
                if (this.Position.Y < 7 && direction.Y < 0)
                {
                    WaveReachesApex();


                }

                // An invisible drop becomes visible once it has risen to within 68 units of the
                // top.
                if (this.transparent)
                {
                    if (this.Position.Y < 68)
                    {
                        WaveAppears();
                    }
                
                }
            }
        }

        /// <summary>
        /// Rolls and bounces the object while timer1 is positive. positionZ moves at 70 units per
        /// second between 0 (ground) and maxbounce (peak, negative). Each landing picks a lower
        /// peak and slower roll from the time left. When timer1 runs out the object stops flat on
        /// the ground.
        /// </summary>
        public void UpdateTumble(GameTime gameTime)
        {
            float elapsedtotalseconds = (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (timer1 > 0.0)
            {
                // Roll is tumbleSpeed times the horizontal velocity, on top of the normal movement
                // in Update.
                this.position.X += this.tumbleSpeed * this.direction.X * elapsedtotalseconds;
                if (this.bounce > 0.0)
                {
                    this.positionZ += 70f * elapsedtotalseconds;
                    // Touching the ground starts the next hop. With more than 0.9 seconds left it
                    // hops 15 high at roll 70, more than 0.6 gives 10 at 50, and otherwise 6 at
                    // 35. For example, a peak of -15 is reached after about 0.21 seconds of
                    // rising.
                    if (this.positionZ > 0.0)
                    {
                        this.bounce = -1f;
                        if (timer1 > 1.2)
                        {
                            this.maxbounce = -30f;
                            this.tumbleSpeed = 95f;
                        }
                        if (timer1 > 0.9)
                        {
                            this.maxbounce = -15f;
                            this.tumbleSpeed = 70f;
                        }
                        else if (timer1 > 0.6)
                        {
                            this.maxbounce = -10f;
                            this.tumbleSpeed = 50f;
                        }
                        else
                        {
                            this.maxbounce = -6f;
                            this.tumbleSpeed = 35f;
                        }
                    }
                }
                else if (this.bounce < 0.0)
                {
                    this.positionZ -= 70f * elapsedtotalseconds;
                    if (this.positionZ < this.maxbounce)
                    {
                        this.bounce = 1f;
                    }
                }
            }
            else
            {
                // Fuse spent: stop spinning, stop moving and settle at ground height.
                rotate = 0f;
                this.isTumbling = false;
                this.direction = new Vector2(0f, 0f);
                this.positionZ = 0f;
            }
        }

        /// <summary>
        /// Emits exhaust puffs behind a vehicle. Puffs go 30 to 40 units to the right when it faces
        /// left, otherwise to the left. The unflipped case adds a third puff only when the random
        /// roll is 50 or less.
        /// </summary>
        public void ReleaseSmoke()
        {
            if (!IsActive)
                return;

            if (this.flip == SpriteEffects.FlipHorizontally)
            {
                this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position + new Vector2(40f, 0f), new Vector2(-10f, 0.1f), 3f, Color.White * 0.4f, 0.25f, 1f);
                this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position + new Vector2(30f, 0f), new Vector2(-12f, -0.1f), 3f, Color.White * 0.4f, 0.25f, 1f);
            }
            else
            {
                this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(35f, 0f), new Vector2(-10f, 0.1f), 3f, Color.White * 0.4f, 0.25f, 1f);
                this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(30f, 0f), new Vector2(-12f, -0.1f), 3f, Color.White * 0.4f, 0.25f, 1f);
                if (this.fightscene.GetRandom() > 50)
                    return;
                this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(40f, 0f), new Vector2(-11f, 0f), 3f, Color.White * 0.4f, 0.25f, 1f);
            }
        }

        private void DroneSelectsTarget(Player player)
        {
            int playerIndex = 0;
            int count = this.fightscene.LivePlayers.Count();
            if (count == 1)
            {
                playerIndex = this.fightscene.LivePlayers[0];
            }
            else
            {
                int index = this.fightscene.GetRandom();
                for (; index > count - 1; index = index - count)
                    ;
                playerIndex = this.fightscene.LivePlayers[index];
            }
        }

        /// <summary>
        /// Turns a rising skyrocket into a falling one aimed at a live player. It only acts while
        /// vertical speed is not yet downward, so repeated calls past the apex change nothing. It
        /// expects at least one live player in the scene.
        /// </summary>
        private void SkyRocketReachesApex()
        {
            if (this.direction.Y > 0.0)
                return;
            this.flip = SpriteEffects.FlipVertically;
            // Falls straight down at 250 units per second.
            this.direction.Y = 250f;
            this.direction.X = 0.0f;
            int playerIndex = 0;

            if (this.skyrockettargets)
            {
                int count = this.fightscene.LivePlayers.Count();
                if (count == 1)
                {
                    playerIndex = this.fightscene.LivePlayers[0];
                }
                else
                {
                    int index = this.fightscene.GetRandom();
                    // Subtracts the player count until the roll is a valid index: a roll of 7 with
                    // 3 live players goes 7, 4, 1 and picks LivePlayers[1].
                    for (; index > count - 1; index = index - count)
                        ;
                    playerIndex = this.fightscene.LivePlayers[index];
                }
                // Aimed mode lands exactly on the player's X and ground row.
                this.position.X = this.fightscene.Players[playerIndex].Position.X;
                this.yground = this.fightscene.Players[playerIndex].Position.Y;
            }
            else
            {
                int count = this.fightscene.LivePlayers.Count();
                if (count == 1)
                {
                    playerIndex = this.fightscene.LivePlayers[0];
                }
                else
                {
                    int index = this.fightscene.GetRandom();
                    for (; index > count - 1; index = index - count)
                        ;
                    playerIndex = this.fightscene.LivePlayers[index];
                }
                // Spread mode lands halfway between the player and the rocket, for example a
                // player at X 300 and a rocket at X 100 gives X 200.
                this.position.X = (this.fightscene.Players[playerIndex].Position.X + this.position.X) / 2f;
                this.yground = (this.fightscene.Players[playerIndex].Position.Y + this.yground) / 2f;
            }
            // Random scatter in integer division, for example a roll of 47 gives 4. It is pushed
            // right when X is below 200 and left otherwise, and the ground line is pushed down
            // when above 110 and up otherwise.
            float xoffset = (float)(this.fightscene.GetRandom() / 10);
            if (this.position.X < 200.0)
                this.position.X = this.position.X + xoffset;
            else
                this.position.X = this.position.X - xoffset;
            float yoffset = (float)(this.fightscene.GetRandom() / 20);
            if (this.yground < 110.0)
                this.yground += yoffset;
            else
                this.yground -= yoffset;
        }

        /// <summary>
        /// Shows the wave in light grey and pulls it back in steps of 100 until its X is 900 or
        /// less, for example 1150 becomes 1050, 950, then 850.
        /// </summary>
        private void WaveAppears()
        {
            this.color = Color.LightGray;
            this.transparent = false;
            while (this.Position.X > 900.0)
                this.position.X = this.position.X - 100f;
        }

        /// <summary>
        /// Turns a rising wave into a falling drop that hurts players and lands near a chosen live
        /// player. It does nothing once already falling.
        /// </summary>
        private void WaveReachesApex()
        {
            if (this.direction.Y > 0.0)
                return;
            this.flip = SpriteEffects.None;
            this.direction.Y = 250f;
            this.direction.X = 0.0f;
            this.color = Color.White;
            this.ydepthoffset = 100f;
            this.thiscollisiontype = collisiontype.collidewithplayers;
            int playerIndex = 0;
            int count = this.fightscene.LivePlayers.Count();
            if (count == 1)
            {
                playerIndex = this.fightscene.LivePlayers[0];
            }
            else
            {
                int index = this.fightscene.GetRandom();
                for (; index > count - 1; index = index - count)
                    ;
                playerIndex = this.fightscene.LivePlayers[index];
            }
            // Lands halfway between the player's row and the old ground line, then raised by a
            // fifth of a random roll.
            this.yground = (this.fightscene.Players[playerIndex].Position.Y + this.yground) / 2f - this.fightscene.GetRandom() / 5;
        }

        /// <summary>
        /// Launches a falling drop from above the screen (Y at -200 minus a random roll) at 350 per
        /// second down and 50 per second to the left, then aims its ground line at a live player
        /// chosen as in the skyrocket apex.
        /// </summary>
        private void RainFindsTarget()
        {
            this.position.Y = -200 - this.fightscene.GetRandom();
            this.direction.Y = 350f;
            this.direction.X = -50f;
            this.drawshadow = 0.1f;
            this.thiscollisiontype = collisiontype.collidewithplayers;
            int playerIndex = 0;
            if (this.skyrockettargets)
            {
                int count = this.fightscene.LivePlayers.Count();
                if (count == 1)
                {
                    playerIndex = this.fightscene.LivePlayers[0];
                }
                else
                {
                    int index = this.fightscene.GetRandom();
                    for (; index > count - 1; index = index - count)
                        ;
                    playerIndex = this.fightscene.LivePlayers[index];
                }
                // Aimed mode starts 200 to the right of the player, with its ground row scattered
                // by half of (50 minus a roll) around the player's row.
                this.position.X = this.fightscene.Players[playerIndex].Position.X + 200f;
                this.yground = this.fightscene.Players[playerIndex].Position.Y + (50 - this.fightscene.GetRandom()) / 2;
            }
            else
            {
                int count = this.fightscene.LivePlayers.Count();
                if (count == 1)
                {
                    playerIndex = this.fightscene.LivePlayers[0];
                }
                else
                {
                    int index = this.fightscene.GetRandom();
                    for (; index > count - 1; index = index - count)
                        ;
                    playerIndex = this.fightscene.LivePlayers[index];
                }
                this.position.X = (this.fightscene.Players[playerIndex].Position.X + this.position.X) / 2f;
                this.yground = (this.fightscene.Players[playerIndex].Position.Y + this.yground) / 2f;
            }
        }

        /// <summary>
        /// Sends cats into line-up and crows into flocking. Other types ignore the call.
        /// </summary>
        public void AnimalStartFormation()
        {
            if (type == ProjectileType.cat)
            {
                this.AnimalLineUpInFormation();
            }
            else if (type == ProjectileType.crow)
            {
                this.CrowFlock();
            }
        }

        /// <summary>
        /// Enters formation unless the cat is already forming up or attacking from formation, so
        /// repeated calls do not reset its timers.
        /// </summary>
        public void AnimalLineUpInFormation()
        {
            if (this.thisprojectilestate == projectilestate.enterformation || this.thisprojectilestate == projectilestate.attackfromformation)
                return;
            this.thisprojectilestate = projectilestate.enterformation;
            this.speed = this.flyspeed;
            sprite.PlayAnimation(this.level, this.objectAnimation);
            this.timer2 = 5f;
            this.timer1 = 0.1f;
        }
        
        /// <summary>
        /// Starts the formation attack with full speed and running animation, re-arming both
        /// timers.
        /// </summary>
        public void AnimalAttackFromFormation()
        {
            this.thisprojectilestate = projectilestate.attackfromformation;
            this.speed = this.flyspeed;
            sprite.PlayAnimation(this.level, this.objectAnimation);
            this.timer2 = 5f;
            this.timer1 = 0.1f;
        }

        /// <summary>
        /// Reverses horizontal motion and removes vertical motion, then re-arms timer1 for half a
        /// second.
        /// </summary>
        public void AnimalDashAttack()
        {
            this.direction.Y = 0f;
            this.direction.X = this.direction.X * -1f;
            this.timer1 = 0.5f;
        }

        /// <summary>
        /// Heads for the first person in the scene that controls skunks or cats, offset above or
        /// below according to catprotectwranglerabove. With no such person the target stays at (0,
        /// 0). Vertical speed is cut to a third so the cat moves mostly sideways.
        /// </summary>
        public void AnimalProtectWrangler()
        {
            Vector2 position = new Vector2(0.0f, 0.0f);
            foreach (Person p in this.fightscene.Persons)
            {
                if (p.ControlsSkunks || p.ControlsCats)
                {
                    position = p.Position;
                    break;
                }
            }
            float offset = 0.0f;
            // Above: 10 to 10 plus a tenth of the roll units up. Below: 5 plus a tenth of the roll
            // down, for example a roll of 40 gives 14 up or 9 down.
            if (catprotectwranglerabove)
                offset = -10 - this.fightscene.GetRandom() / 10;
            else
                offset = 5 + this.fightscene.GetRandom() / 10;
            position.Y = position.Y + offset;

            this.direction = Vector2.Normalize(position - this.Position) * this.speed * 8f;
            this.direction.Y = this.direction.Y / 3f;
        }

        /// <summary>
        /// Dashes at 32 times speed toward the nearest live player, leaves an outline after-image
        /// when it is a cat, and plays a swoosh.
        /// </summary>
        public void AnimalStartDashTowardsPlayerAttack()
        {
            if (this.fightscene.Players.Count() > 0)
            {
                // The search starts from player 0 only if that player is alive. Otherwise it
                // starts at the largest float so any live player wins, and player 0's position
                // remains the fallback target.
                float closestDistance = this.fightscene.Players[0].IsAlive ? Vector2.Distance(this.Position, this.fightscene.Players[0].Position) : float.MaxValue;
                Vector2 position = this.fightscene.Players[0].Position;
                foreach (Player player in this.fightscene.Players)
                {
                    float distance = Vector2.Distance(this.Position, player.Position);
                    if (distance < closestDistance && player.IsAlive)
                    {
                        position = player.Position;
                        closestDistance = distance;
                    }
                }

                Vector2 heading = Vector2.Normalize(position - this.Position);
                this.direction = heading * this.speed * 32f;
            }
            if (this.type == ProjectileType.cat)
            {
                if (this.flip == SpriteEffects.None)
                    this.fightscene.reuseObjectFromPool(ObjectType.catoutline, this.Position + new Vector2(0.0f, this.positionZ), false, null);
                else
                    this.fightscene.reuseObjectFromPool(ObjectType.catoutlineflip, this.Position, false, null);
            }
            Global.ScreenManager.PlaySound(Global.ScreenManager.longswoosh, 0.5f * Global.SoundEffectsVolume, 0.0f, 0.0f, false);
        }

        /// <summary>
        /// Wakes a cat into guarding its wrangler. Guarding lasts 7 seconds before the first AI
        /// choice, with a re-aim every quarter second.
        /// </summary>
        public void WakeCat()
        {
            this.thisprojectilestate = projectilestate.protect;
            this.speed = this.flyspeed;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.AnimalProtectWrangler();
            this.timer2 = 7f;
            this.timer1 = 0.25f;
        }
        
        /// <summary>
        /// Sends the cat off to the left at a fixed 80 per second, out of collisions, with both
        /// timers pushed 100 seconds out so no AI tick interrupts.
        /// </summary>
        public void CatEscape()
        {
            this.timer1 = 100f;
            this.timer2 = 100f;
            this.thisprojectilestate = projectilestate.escape;
            this.flyTime = 20f;
            this.IsActive = false;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.speed = 35f;
            this.direction = new Vector2(-80f, 0.0f);
        }

        /// <summary>
        /// Picks the cat's next move when timer2 runs out. A waiting cat just re-arms. Otherwise a
        /// roll under 40, or any cat that was just attacking, goes back to guarding, and the rest
        /// dash at the nearest player. A cat therefore never attacks twice in a row.
        /// </summary>
        public void CatAIChoice()
        {
            if (this.thisprojectilestate == projectilestate.escape)
                return;
            if (this.thisprojectilestate == projectilestate.wait)
            {
                this.timer2 = 5f;
                this.timer1 = 5f;
            }
            else
            {
                int choice = this.fightscene.GetRandom();
                if (choice < 40 || this.thisprojectilestate == projectilestate.attack)
                {
                    this.thisprojectilestate = projectilestate.protect;
                    this.AnimalProtectWrangler();
                    this.sprite.PlayAnimation(this.level, this.objectAnimation);
                    // Guarding lasts 3 seconds with a re-aim every 0.75 seconds, while an attack
                    // lasts 0.75 seconds with outlines dropped every 0.1 seconds.
                    this.timer2 = 3f;
                    this.timer1 = 0.75f;
                }
                else
                {
                    this.thisprojectilestate = projectilestate.attack;
                    this.AnimalStartDashTowardsPlayerAttack();
                    this.timer2 = 0.75f;
                    this.timer1 = 0.1f;
                    this.sprite.PlayAnimation(this.level, this.objectAnimation);
                }
            }
        }

        /// <summary>
        /// Advances the crow cycle perch → flock → attack → retreat → perch on each timer2 event. A
        /// waiting crow only re-arms until WakeCrow moves it to perch. Range is refreshed each
        /// time.
        /// </summary>
        public void CrowSwitchState()
        {
            if (this.thisprojectilestate == projectilestate.escape)
                return;
            this.flyTime = 15f;
            switch (this.thisprojectilestate)
            {
                case projectilestate.perch:
                    this.CrowFlock();
                    break;
                case projectilestate.enterformation:
                    this.CrowAttack();
                    break;
                case projectilestate.attack:
                    this.timer1 = 0.1f;
                    this.timer2 = 3f;
                    this.thisprojectilestate = projectilestate.retreat;
                    // Retreat target is straight up from the attack point, 50 units above the top
                    // of the screen.
                    this.perchposition.X = this.position.X;
                    this.perchposition.Y = -50f;
                    this.CrowMoveToPerch();
                    break;
                case projectilestate.retreat:
                    this.thisprojectilestate = projectilestate.perch;
                    this.CrowLand();
                    break;
                case projectilestate.wait:
                    this.timer2 = 5f;
                    this.timer1 = 5f;
                    break;
            }
        }

        /// <summary>
        /// Stops the crow on its perch for 3 seconds. It picks one of four values for the perched
        /// animation from a random roll and faces a random way.
        /// </summary>
        private void CrowLand()
        {
            this.timer2 = 3f;
            this.timer1 = 3f;
            this.speed = 0.0f;
            this.direction = new Vector2(0f, 0f);
            int index = this.fightscene.GetRandom();
            if (index < 25)
                index = 0;
            else if (index < 50)
                index = 1;
            else if (index < 75)
                index = 2;
            else
                index = 3;
            if (this.fightscene.GetRandom() < 50)
                this.flip = SpriteEffects.FlipHorizontally;
            else
                this.flip = SpriteEffects.None;
            this.sprite.PlayAnimation(this.level, this.objectAnimation2, index);
        }

        /// <summary>
        /// Switches the crow to formation flight at full speed, with the same four-way random pick
        /// for its animation, and moves it toward its flock point at once.
        /// </summary>
        public void CrowFlock()
        {
            int index = this.fightscene.GetRandom();
            if (index < 25)
                index = 0;
            else if (index < 50)
                index = 1;
            else if (index < 75)
                index = 2;
            else
                index = 3;
            this.thisprojectilestate = projectilestate.enterformation;
            this.speed = this.flyspeed;
            sprite.PlayAnimation(this.level, this.objectAnimation, index);
            this.CrowFlockAbovePlayer();
            this.timer2 = 5f;
            this.timer1 = 0.25f;
        }

        /// <summary>
        /// Switches to attack at full speed and takes a first step toward the nearest player.
        /// </summary>
        public void CrowAttack()
        {
            this.thisprojectilestate = projectilestate.attack;
            this.speed = this.flyspeed;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.CrowMoveTowardsClosestPlayer();
            this.timer2 = 5f;
            this.timer1 = 0.25f;
        }

        /// <summary>
        /// Only changes state; the move out of perch happens at the next timer2 event.
        /// </summary>
        public void WakeCrow()
        {
            this.thisprojectilestate = projectilestate.perch;
        }
        
        /// <summary>
        /// Sends the crow straight up at 80 per second, out of collisions, with timers pushed 100
        /// seconds out.
        /// </summary>
        public void CrowEscape()
        {
            this.timer1 = 100f;
            this.timer2 = 100f;
            this.thisprojectilestate = projectilestate.escape;
            this.flyTime = 20f;
            this.IsActive = false;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.speed = 35f;
            this.direction = new Vector2(0f, -80f);
        }

        /// <summary>
        /// Attacks the nearest player for 7 seconds, re-aiming through timer1.
        /// </summary>
        public void SkunkAttack()
        {
            this.thisprojectilestate = projectilestate.attack;
            this.speed = this.flyspeed;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.SkunkMoveTowardsClosestPlayer();
            this.timer2 = 7f;
            this.timer1 = 0.25f;
        }
        
        public void WakeSkunk()
        {
            this.thisprojectilestate = projectilestate.attack;
            this.speed = this.flyspeed;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.SkunkMoveTowardsClosestPlayer();
            this.timer2 = 7f;
            this.timer1 = 0.25f;
        }
        
        /// <summary>
        /// Sends the skunk off to the left at 80 per second, out of collisions, with timers pushed
        /// 100 seconds out.
        /// </summary>
        public void SkunkEscape()
        {
            this.timer1 = 100f;
            this.timer2 = 100f;
            this.thisprojectilestate = projectilestate.escape;
            this.flyTime = 20f;
            this.IsActive = false;
            this.sprite.PlayAnimation(this.level, this.objectAnimation);
            this.speed = 35f;
            this.direction = new Vector2(-80f, 0.0f);
        }
        
        /// <summary>
        /// Skunk AI tick. Half the time, when not perched, it first tries to spray a player in
        /// range and stops there if it does. Otherwise a new roll decides: under 15 sit, under 70
        /// chase, anything else retreat. timer1 is set from the roll in integer division, for
        /// example a roll of 60 gives 1 second.
        /// </summary>
        public void SkunkAIChoice()
        {
            if (this.thisprojectilestate == projectilestate.escape)
                return;
            if (this.fightscene.GetRandom() < 50 && this.thisprojectilestate != projectilestate.perch && this.TestSkunkSpray())
                return;
            int choice = this.fightscene.GetRandom();
            this.timer1 = choice / 50;
            if (choice < 15)
            {
                this.thisprojectilestate = projectilestate.perch;
                this.direction = new Vector2(0.0f, 0.0f);
                this.sprite.PlayAnimation(this.level, this.objectAnimation2);
            }
            else if (choice < 70)
            {
                this.thisprojectilestate = projectilestate.attack;
                this.SkunkMoveTowardsClosestPlayer();
                this.sprite.PlayAnimation(this.level, this.objectAnimation);
                // Chasing resets timer1 to 0.25 inside the move call, so this makes the next tick
                // 1.25 seconds away.
                this.timer1 = this.timer1 + 1f;
            }
            else
            {
                this.thisprojectilestate = projectilestate.retreat;
                // Retreat reverses horizontal motion. A skunk standing still gets a small push to
                // the right instead.
                this.direction = new Vector2(this.direction.X * -1f, 0.0f);
                if (this.direction.X != 0.0)
                    return;
                this.direction.X = 1f;
            }
        }

        /// <summary>
        /// Looks for a player whose collision rectangle overlaps a 60 by 30 box around the skunk.
        /// For the first one found, it turns toward that player, sits for 2 seconds, and launches
        /// the spray 10 units to that side at 20 per second for one second with two green puffs. It
        /// returns whether it sprayed.
        /// </summary>
        public bool TestSkunkSpray()
        {
            Rectangle rectangle = new Rectangle((int)this.position.X - 30, (int)this.position.Y - 20, 60, 30);
            int sprayspeed = 10;
            foreach (Player player in this.fightscene.Players)
            {
                if (rectangle.Intersects(player.CollisionRectangle))
                {
                    if (player.Position.X > this.position.X)
                    {
                        sprayspeed = 20;
                        this.flip = SpriteEffects.FlipHorizontally;
                        this.skunkspray.Position = this.position + new Vector2(10f, 0.0f);
                    }
                    else
                    {
                        sprayspeed = -20;
                        this.flip = SpriteEffects.None;
                        this.skunkspray.Position = this.position - new Vector2(10f, 0.0f);
                    }
                    this.thisprojectilestate = projectilestate.perch;
                    this.timer1 = 2f;
                    this.direction = new Vector2(0.0f, 0.0f);
                    this.sprite.PlayAnimation(this.level, this.objectAnimation2);
                    this.skunkspray.IsActive = true;
                    this.skunkspray.IsAlive = true;
                    this.skunkspray.direction = new Vector2((float)sprayspeed, 0.0f);
                    this.skunkspray.FlyTime = 1f;
                    this.skunkspray.ActivateSpray();
                    // Puffs start half the spray speed ahead and drift forward at a quarter and a
                    // fifth of it.
                    this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position + new Vector2((float)(sprayspeed / 2), 1f), new Vector2((float)(sprayspeed / 4), -1f), 3f, Color.Green, 2f, 1f);
                    this.fightscene.reuseParticleFromPool(ParticleType.smoke, this.position + new Vector2((float)(sprayspeed / 2), -1f), new Vector2((float)(sprayspeed / 5), -1f), 3f, Color.Green, 2f, 1f);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Restarts the spray animation from the start when a skunk fires it.
        /// </summary>
        public void ActivateSpray()
        {
            this.sprite.PlayAnimation(this.level, this.objectAnimation, 0);
        }
        /// <summary>
        /// Aims a third-speed vertical chase at the nearest live player, with a random vertical
        /// offset of 10 minus a fifth of a roll. It also sets the next re-aim a quarter second
        /// away.
        /// </summary>
        public void SkunkMoveTowardsClosestPlayer()
        {
            if (this.fightscene.Players.Count() > 0)
            {
                float closestDistance = this.fightscene.Players[0].IsAlive ? Vector2.Distance(this.Position, this.fightscene.Players[0].Position) : float.MaxValue;
                Vector2 position = this.fightscene.Players[0].Position;
                foreach (Player player in this.fightscene.Players)
                {
                    float distance = Vector2.Distance(this.Position, player.Position);
                    if (distance < closestDistance && player.IsAlive)
                    {
                        position = player.Position;
                        closestDistance = distance;
                    }
                }

                this.timer1 = 0.25f;
                float yoffset = (float)(10 - this.fightscene.GetRandom() / 5);
                Vector2 heading = Vector2.Normalize(position + new Vector2(0.0f, yoffset) - this.Position);
                this.direction = heading * this.speed * 8f;
                this.direction.Y = this.direction.Y / 3f;
            }
        }
        
        /// <summary>
        /// Hovers 90 units above the controlling person with the same random vertical jitter, or
        /// chases the nearest player when there is no controller.
        /// </summary>
        public void FlyMoveTowardsControllingPerson()
        {
            if (this.ControllingPerson == null)
            {
                this.FlyMoveTowardsClosestPlayer();
                return;
            }

            this.timer1 = 0.25f;
            float yoffset = (float)(10 - this.fightscene.GetRandom() / 5);
            Vector2 heading = Vector2.Normalize(this.ControllingPerson.Position + new Vector2(0.0f, yoffset - 90f) - this.Position);
            this.direction = heading * this.speed * 8f;
            this.direction.Y = this.direction.Y / 3f;
        }
        
        /// <summary>
        /// Like the skunk chase, but it measures distances and aims 45 units above each player's
        /// position, so flies buzz around heads rather than feet.
        /// </summary>
        public void FlyMoveTowardsClosestPlayer()
        {
            if (this.fightscene.Players.Count() > 0)
            {
                float closestDistance = this.fightscene.Players[0].IsAlive ? Vector2.Distance(this.Position, this.fightscene.Players[0].Position) : float.MaxValue;
                Vector2 position = this.fightscene.Players[0].Position;
                foreach (Player player in this.fightscene.Players)
                {
                    float distance = Vector2.Distance(this.Position, player.Position - new Vector2(0, 45));
                    if (distance < closestDistance && player.IsAlive)
                    {
                        position = player.Position - new Vector2(0, 45);
                        closestDistance = distance;
                    }
                }

                this.timer1 = 0.25f;
                float yoffset = (float)(10 - this.fightscene.GetRandom() / 5);
                Vector2 heading = Vector2.Normalize(position + new Vector2(0.0f, yoffset) - this.Position);
                this.direction = heading * this.speed * 8f;
                this.direction.Y = this.direction.Y / 3f;
            }
        }
        
        /// <summary>
        /// Aims 50 units above the nearest alive and alert person at twice speed. The first person
        /// in the list is the starting pick whatever its state.
        /// </summary>
        public void MoveTowardsClosestEnemy()
        {
            if (this.fightscene.Persons.Count() > 0)
            {
                float closestDistance = Vector2.Distance(this.Position, this.fightscene.Persons[0].Position);
                Vector2 position = this.fightscene.Persons[0].Position;
                foreach (Person person in this.fightscene.Persons)
                {
                    float distance = Vector2.Distance(this.Position, person.Position);
                    if (distance < closestDistance && person.IsAlive && person.IsAlert)
                    {
                        position = person.Position;
                        closestDistance = distance;
                    }
                }
                this.timer1 = 0.25f;
                Vector2 heading = Vector2.Normalize(position + new Vector2(0.0f, -50f) - this.Position);
                this.direction = heading * this.speed * 2f;
            }
        }
        
        /// <summary>
        /// Seeker-bee hunting. The default target is the owner or a point from the visible screen.
        /// Half the time the current heading is kept. Otherwise it locks onto the nearest alive,
        /// alert, hostile, non-docile person or alive AI character, 30 units above it with small
        /// jitter, and turns back from within 20 units of either screen edge.
        /// </summary>
        public void SwarmTowardsClosestEnemy()
        {
            Vector2 position = new Vector2(0, 0);
            float closestDistance = 0.0f;
            bool found = false;
            if (this.controllingplayer != null)
            {
                position = this.controllingplayer.position;
                closestDistance = Vector2.Distance(this.Position, this.controllingplayer.position);
            }
            else
            {
                position.X = (this.fightscene.VisibleScreen.X + this.fightscene.VisibleScreen.Width) / 2;
                position.Y = (this.fightscene.VisibleScreen.Y + this.fightscene.VisibleScreen.Height) / 2;
                closestDistance = Vector2.Distance(this.Position, position);
            }

            if (this.fightscene.GetRandom() <= 50)
                return;

            if (this.fightscene.Persons.Count() > 0 || this.fightscene.AICharacters.Count > 0)
            {
                float distance = 0.0f;
                foreach (Person person in this.fightscene.Persons)
                {
                    if (person.IsAlive && person.IsAlert && person.IsEnemy && !person.IsDocile)
                    {
                        distance = Vector2.Distance(this.Position, person.Position);
                        // The first candidate found is taken even if it is farther than the owner.
                        // After that only closer ones replace it.
                        if (distance < closestDistance || !found)
                        {
                            position = person.Position;
                            closestDistance = distance;
                            found = true;
                        }
                    }
                }
                foreach (AICharacter aiCharacter in this.fightscene.AICharacters)
                {
                    if (aiCharacter.IsAlive)
                    {
                        distance = Vector2.Distance(this.Position, aiCharacter.Position);
                        if (distance < closestDistance || !found)
                        {
                            position = aiCharacter.Position;
                            closestDistance = distance;
                            found = true;
                        }
                    }
                }

                this.timer1 = 0.25f;
                float yoffset = -30f;
                float jitterY = (float)(5 - this.fightscene.GetRandom() / 10);
                float jitterX = (float)(5 - this.fightscene.GetRandom() / 10);
                Vector2 heading = Vector2.Normalize(position + new Vector2(jitterX, yoffset + jitterY) - this.Position);
                // Flips the horizontal heading when the bee is near an edge and heading out of
                // view.
                if (this.position.X < this.fightscene.VisibleScreen.X + 20 && heading.X <= 0f)
                    heading.X = heading.X * -1f;
                if (this.position.X > this.fightscene.VisibleScreen.X + this.fightscene.VisibleScreen.Width - 20 && heading.X >= 0f)
                    heading.X = heading.X * -1f;
                this.direction = heading * this.speed * 2f;
            }
        }

        /// <summary>
        /// Sends a seeker bee back to its owner, 50 units above them, or near their feet with wider
        /// sideways jitter when the owner is dead or down. It clears the recall flag first, so the
        /// recall lasts one tick even when the coin-flip skips the move.
        /// </summary>
        public void SwarmTowardsPlayer()
        {
            this.isinfluencedbyplayer = false;
            if (this.fightscene.GetRandom() <= 50)
                return;
            this.timer1 = 0.25f;
            float yoffset = -50f;
            float jitterY = (float)(5 - this.fightscene.GetRandom() / 10);
            float jitterX = (float)(5 - this.fightscene.GetRandom() / 10);
            if (!this.controllingplayer.IsAlive || this.controllingplayer.IsDown)
            {
                yoffset = -5f;
                jitterY = (float)(5 - this.fightscene.GetRandom() / 10);
                jitterX = (float)(10 - this.fightscene.GetRandom() / 5);
            }

            Vector2 heading = Vector2.Normalize(this.controllingplayer.Position + new Vector2(jitterX, yoffset + jitterY) - this.Position);
            this.direction = heading * this.speed * 4f;
        }

        /// <summary>
        /// Flags the bee to return on its next tick, unless it is in its harmless after-strike
        /// phase.
        /// </summary>
        public void CalledByPlayer()
        {
            if (this.cantkill)
                return;
            this.isinfluencedbyplayer = true;
        }

        /// <summary>
        /// Moves a flocking crow. The leader aims 80 units above the nearest live player, and
        /// followers aim at the leader plus their own offset and a little jitter. The result is
        /// passed through the easing helper and written straight to Position, since a flocking crow
        /// is not moved by its velocity.
        /// </summary>
        public void CrowFlockAbovePlayer()
        {
            // Fallback target, used by a leader when the scene has no players and by followers
            // when no leader exists.
            Vector2 position = new Vector2(1050f, (float)(this.FightScene.Boundaries[0].y + this.FightScene.Boundaries[1].y) / 3f);

            if (this.isFlockLeader)
            {
                if (this.fightscene.Players.Count() > 0)
                {
                    float distance = 0.0f;
                    float closestDistance = 0.0f;
                    Vector2 target = new Vector2(0.0f, 0.0f);
                    bool found = false;
                    foreach (Player player in this.fightscene.Players)
                    {
                        if (player.IsAlive)
                        {
                            if (!found)
                            {
                                distance = Vector2.Distance(this.Position, player.Position);
                                closestDistance = distance;
                                target = player.Position;
                                found = true;
                            }
                            else
                            {
                                distance = Vector2.Distance(this.Position, player.Position);
                                if (distance < closestDistance && player.IsAlive)
                                {
                                    target = player.Position;
                                    closestDistance = distance;
                                }
                            }
                        }
                    }
                    // If players exist but none are alive, target stays (0, 0) and the leader aims
                    // at (0, -80).
                    position = target;
                    position.Y = position.Y - 80f;
                }
            }
            else
            {
                foreach (Projectile projectile in this.fightscene.Projectiles)
                {
                    // The last leader of type number 9 found in the projectile list sets the
                    // follower's anchor.
                    if (projectile.isFlockLeader && projectile.Type == 9)
                        position = new Vector2(projectile.position.X, projectile.position.Y);
                }
                position = position + this.flockoffset;
                // Jitter is 5 minus a tenth of a roll in integer division, for example a roll of
                // 30 gives 2.
                float jitterY = (float)(5 - this.fightscene.GetRandom() / 10);
                float jitterX = (float)(5 - this.fightscene.GetRandom() / 10);
                position.X = position.X + jitterX;
                position.Y = position.Y + jitterY;
            }

            Vector2 closestpoint = Easing.GetClosestTriangleCurveLocation(ref basePosition, Position, position, 1.0f / 4.0f, ref perFrameMovement);
            Position = closestpoint;
        }

        /// <summary>
        /// Attack step for a crow. It finds the nearest live player, plays a caw that becomes
        /// likelier the closer that player is, then steps toward the player (or, for followers,
        /// toward the leader's offset point) through the easing helper.
        /// </summary>
        public void CrowMoveTowardsClosestPlayer()
        {
            if (this.fightscene.Players.Count() > 0)
            {
                // The nearest-player scan starts from player 0 only if that player is alive. Later
                // players replace it only when closer and alive.
                float closestDistance = this.fightscene.Players[0].IsAlive ? Vector2.Distance(this.Position, this.fightscene.Players[0].Position) : float.MaxValue;
                Vector2 position = this.fightscene.Players[0].Position;

                foreach (Player player in this.fightscene.Players)
                {
                    float distance = Vector2.Distance(this.Position, player.Position);
                    if (distance < closestDistance && player.IsAlive)
                    {
                        position = player.Position;
                        closestDistance = distance;
                    }
                }

                // Closer players raise the caw chance: under 10 units gives 40, under 25 gives 30,
                // under 50 gives 20, under 75 gives 10, under 100 gives 5, else 0.
                int index = 0;
                if (closestDistance < 10f)
                    index = 40;
                else if (closestDistance < 25f)
                    index = 30;
                else if (closestDistance < 50f)
                    index = 20;
                else if (closestDistance < 75f)
                    index = 10;
                else if (closestDistance < 100f)
                    index = 5;
                
                this.PlayCrowSound(index);

                if (!this.isFlockLeader)
                {
                    foreach (Projectile projectile in this.fightscene.Projectiles)
                    {
                        if (projectile.isFlockLeader && projectile.Type == 9)
                        {
                            position = new Vector2(projectile.position.X, projectile.position.Y);
                            position = position + this.flockoffset;
                            float jitterY = (float)(5 - this.fightscene.GetRandom() / 10);
                            float jitterX = (float)(5 - this.fightscene.GetRandom() / 10);
                            position.X = position.X + jitterX;
                            position.Y = position.Y + jitterY;
                        }
                    }
                }

                Vector2 closestpoint = Easing.GetClosestTriangleCurveLocation(ref basePosition, Position, position, 1.0f / 4.0f, ref perFrameMovement);
                Position = closestpoint;
            }
        }

        /// <summary>
        /// Heads for the perch at eight times speed and re-aims a quarter second later.
        /// </summary>
        public void CrowMoveToPerch()
        {
            Vector2 heading = Vector2.Normalize(this.perchposition - this.Position);
            this.direction = heading * this.speed * 8f;
            this.timer1 = 0.25f;
        }

        /// <summary>
        /// Plays a caw only when a roll beats 90 minus subtractor, for example 30 gives roll above
        /// 60. It pans right on a second roll above 66, left above 33, otherwise centre.
        /// </summary>
        public void PlayCrowSound(int subtractor)
        {
            if (this.fightscene.GetRandom() <= 90 - subtractor)
                return;
            float panpercent = this.fightscene.GetRandom();
            if (panpercent > 66.0)
                panpercent = 0.25f;
            else if (panpercent > 33.0)
                panpercent = -0.25f;
            else
                panpercent = 0.0f;
            Global.ScreenManager.PlaySound(Global.ScreenManager.crowsounds, 0.25f * Global.SoundEffectsVolume, panpercent, 0.0f, false);
        }

        /// <summary>
        /// Launches a vehicle and sets timer2 to fire almost at once, so smoke or engine sound
        /// starts on the next frames.
        /// </summary>
        public void StartMotorcycle(Vector2 direction, float speed)
        {
            this.timer2 = 0.05f;
            this.direction = direction * speed;
            this.speed = speed;
        }

        public void CreatedBy(Player creator)
        {
            this.controllingplayer = creator;
        }

        /// <summary>
        /// Per-type handler for timer1 reaching zero. Cases that need a periodic tick re-arm
        /// timer1, the default parks it 10 seconds away, and some cases leave it at zero so they
        /// run again next frame.
        /// </summary>
        public void Timer1Event()
        {
            switch (type)
            {
                case ProjectileType.bee:
                    // A bee that just struck becomes a seeker again after its harmless pause.
                    if (this.struckonce)
                    {
                        this.type = ProjectileType.seekerbee;
                        this.cantkill = false;
                        this.timer1 = 0.25f;
                        return;
                    }
                    else if (this.cantkill)
                    {
                        if (this.fightscene.GetRandom() > 0)
                        {
                            if (isPooled)
                                this.IsAlive = false;
                            else
                                Destroy = true;
                            
                        }
                        break;
                    }
                    else
                    {
                        this.type = ProjectileType.seekerbee;
                        this.cantkill = false;
                        this.timer1 = 0.25f;
                    }
                    break;
                // Fly seekers re-aim at the nearest enemy every quarter second.
                case ProjectileType.seekerfly:
                    this.MoveTowardsClosestEnemy();
                    this.timer1 = 0.25f;
                    break;
                // Crows re-steer every 0.25 seconds while flocking or attacking, and every 0.1
                // seconds while retreating. Perched and waiting crows do nothing here.
                case ProjectileType.crow:
                    if (this.thisprojectilestate == projectilestate.enterformation)
                    {
                        this.CrowFlockAbovePlayer();
                        this.timer1 = 0.25f;
                        break;
                    }
                    else if (this.thisprojectilestate == projectilestate.attack)
                    {
                        this.CrowMoveTowardsClosestPlayer();
                        this.timer1 = 0.25f;
                        break;
                    }
                    else if (this.thisprojectilestate == projectilestate.retreat)
                    {
                        this.CrowMoveToPerch();
                        this.timer1 = 0.1f;
                        break;
                    }
                    else
                        break;
                // Skunk decisions run only once awake and not escaping, and range is refreshed
                // unless escaping.
                case ProjectileType.skunk:
                    if (this.thisprojectilestate != projectilestate.wait && this.thisprojectilestate != projectilestate.escape)
                        this.SkunkAIChoice();
                    if (this.thisprojectilestate != projectilestate.escape)
                    {
                        this.flyTime = 15f;
                        break;
                    }
                    else
                        break;
                // A guarding cat re-aims every 0.75 seconds. An attacking cat drops an outline
                // every 0.1 seconds.
                case ProjectileType.cat:
                    if (this.thisprojectilestate == projectilestate.protect)
                    {
                        this.AnimalProtectWrangler();
                        this.timer1 = 0.75f;
                    }
                    if (this.thisprojectilestate != projectilestate.escape)
                        this.flyTime = 15f;
                    if (this.thisprojectilestate == projectilestate.attack)
                    {
                        if(this.flip == SpriteEffects.None)
                            this.fightscene.reuseObjectFromPool(ObjectType.catoutline, this.Position + new Vector2(0.0f, this.positionZ), false, null);
                        else
                            this.fightscene.reuseObjectFromPool(ObjectType.catoutlineflip, this.Position, false, null);
                        this.timer1 = 0.1f;
                        break;
                    }
                    else
                        break;
                case ProjectileType.enemyfly:
                    this.FlyMoveTowardsClosestPlayer();
                    if (this.thisprojectilestate != projectilestate.escape)
                        this.flyTime = 15f;
                    this.timer1 = 0.25f;
                    break;
                case ProjectileType.mullahdoomfly:
                    this.FlyMoveTowardsControllingPerson();
                    if (this.thisprojectilestate != projectilestate.escape)
                        this.flyTime = 15f;
                    this.timer1 = 0.25f;
                    break;
                // Smoke gains a horizontal nudge of 1 minus a roll over 50 in integer division
                // each quarter second: a roll of 30 adds 1, and a roll of 70 adds 0.
                case ProjectileType.smoke:
                    float drift = 1f - this.fightscene.GetRandom() / 50;
                    this.direction.X = this.direction.X + drift;
                    this.timer1 = 0.25f;
                    break;
                // Seeker bees tick every 0.1 seconds and reset range to one second, so a bee lives
                // only while it keeps ticking. It swarms back to the owner when recalled, else
                // hunts.
                case ProjectileType.seekerbee:
                    if (this.isinfluencedbyplayer)
                        this.SwarmTowardsPlayer();
                    else
                        this.SwarmTowardsClosestEnemy();
                    this.timer1 = 0.1f;
                    this.flyTime = 1f;
                    break;
                case ProjectileType.slingshotgrenade:
                    this.ExplodeGrenade();
                    break;
                case ProjectileType.enemygrenade:
                    this.ExplodeEnemyGrenade();
                    break;
                // Vehicles check every 2 seconds, refreshing range so they never expire. Once more
                // than 100 units past the visible edge in their direction of travel, a ridden
                // vehicle turns around while the scene is not permanently completed, and a
                // riderless one is removed.
                case ProjectileType.motorcycle:
                case ProjectileType.golfcart:
                case ProjectileType.forklift:
                case ProjectileType.camel:
                    this.flyTime = 15f;
                    this.timer1 = 2f;
                    if (Position.X < (float)this.fightscene.VisibleScreen.X - 100.0 && this.direction.X < 0.0 || Position.X > (float)(this.fightscene.VisibleScreen.X + this.fightscene.VisibleScreen.Width) + 100.0 && this.direction.X > 0.0)
                    {
                        if (this.HasRider)
                        {
                            if (!this.fightscene.PermanentlyCompleted)
                            {
                                this.direction.X = this.direction.X * -1f;
                                // On an auto-scrolling screen a vehicle heading left after the
                                // turn goes four times faster plus 30, and one heading right goes
                                // a quarter speed: 40 becomes -40 then -190, and -40 becomes 40
                                // then 10.
                                if (this.fightscene.IsAutoScroll)
                                {
                                    if (this.direction.X < 0.0)
                                        this.direction.X = this.direction.X * 4f - 30f;
                                    else
                                        this.direction.X = this.direction.X * 0.25f;
                                }
                                int choice = this.fightscene.GetRandom();
                                // Lane change: a roll no more than 100 divided by the live player
                                // count takes the first live player's row, otherwise a roll under
                                // 50 takes the second and anything else the first. The shared
                                // offset steps from -3 to 3 and wraps so successive vehicles do
                                // not line up exactly.
                                if (this.MotorcycleTracksPlayer && choice > 50 && this.fightscene.LivePlayers.Count > 0)
                                {
                                    choice = this.fightscene.GetRandom();
                                    if (choice <= 100 / this.fightscene.LivePlayers.Count)
                                        this.position.Y = (float)(this.fightscene.Players[this.fightscene.LivePlayers[0]].Position.Y + (double)this.fightscene.trackingvehicleoffsety);
                                    else if (choice < 50)
                                        this.position.Y = (float)(this.fightscene.Players[this.fightscene.LivePlayers[1]].Position.Y + (double)this.fightscene.trackingvehicleoffsety);
                                    else
                                        this.position.Y = (float)(this.fightscene.Players[this.fightscene.LivePlayers[0]].Position.Y + (double)this.fightscene.trackingvehicleoffsety);
                                    ++this.fightscene.trackingvehicleoffsety;
                                    if (this.fightscene.trackingvehicleoffsety > 3)
                                        this.fightscene.trackingvehicleoffsety = -3;
                                }
                                break;
                            }
                            else
                                break;
                        }
                        else
                        {
                            if (isPooled)
                            {
                                this.IsAlive = false;
                            }
                            else
                            {
                                IsAlive = false;
                                Destroy = true;
                            }
                            break;
                        }
                    }
                    else
                        break;
                // A stopped robot head sinks slightly behind things drawn at its row. timer1 is
                // left at zero, so this repeats each frame.
                case ProjectileType.robothead:
                    this.ydepthoffset = -6f;
                    break;
                default:
                    this.timer1 = 10f;
                    break;
            }
        }

        /// <summary>
        /// Per-type handler for timer2 reaching zero: cat and crow state changes, vehicle sound or
        /// exhaust, arming the angled laser, and ending smoke.
        /// </summary>
        public void Timer2Event()
        {
            switch (this.type)
            {
                case ProjectileType.cat:
                    // Two seconds is a floor, since CatAIChoice sets its own timer2 in every state
                    // but escape.
                    this.timer2 = 2f;
                    this.CatAIChoice();
                    break;
                case ProjectileType.crow:
                    this.CrowSwitchState();
                    break;
                case ProjectileType.golfcart:
                    Global.ScreenManager.PlaySound(Global.ScreenManager.projectilesoundmotocycle, 0.12f * Global.SoundEffectsVolume, 0.0f, 0.1f, false);
                    this.timer2 = 30f;
                    break;
                case ProjectileType.motorcycle:
                case ProjectileType.forklift:
                case ProjectileType.camel:
                    this.ReleaseSmoke();
                    this.timer2 = 0.1f;
                    break;
                // After its short startup delay the angled laser starts hitting players. timer2
                // stays at zero, so this repeats every frame.
                case ProjectileType.laserblastangled:
                    this.thiscollisiontype = collisiontype.collidewithplayers;
                    break;
                case ProjectileType.smoke:
                    if (isPooled)
                        this.IsAlive = false;
                    else
                        Destroy = true;
                    break;
                default:
                    this.timer2 = 10f;
                    break;
            }
        }

        /// <summary>
        /// Deflects a blocked bullet. A roll picks a slope of -1, -0.75, 0.75 or 1 of its
        /// horizontal speed, then the whole velocity is reversed and scaled by about -1 ± 0.1: a
        /// roll of 30 gives -1 + 20/500 = -0.96. The bullet then lasts 0.07 seconds and can no
        /// longer hit.
        /// </summary>
        private void RicochetBullet()
        {
            int choice = this.fightscene.GetRandom();
            float scale = (float)(-1.0 + (double)(50 - this.fightscene.GetRandom()) / 500.0);
            if (choice < 25)
                this.direction.Y = (float)(-1.0 * (double)this.direction.X);
            else if (choice < 50)
                this.direction.Y = (float)(-0.75 * (double)this.direction.X);
            else if (choice < 75)
                this.direction.Y = 0.75f * this.direction.X;
            else
                this.direction.Y = this.direction.X;
            this.direction = this.direction * scale;
            this.flyTime = 0.07f;
            this.ricochetBullet = true;
        }

        /// <summary>
        /// Player grenade end: the owner's ExplodeBomb does the blast, so an owner must be set.
        /// </summary>
        private void ExplodeGrenade()
        {
            if (isPooled)
                this.IsAlive = false;
            else
                Destroy = true;
            this.controllingplayer.ExplodeBomb(this.position);
        }

        /// <summary>
        /// Enemy grenade blast: sound, explosion 40 units below, controller vibration, screen shake
        /// and damage to players fully inside an 80 by 60 box around it.
        /// </summary>
        private void ExplodeEnemyGrenade()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false);
            if (isPooled)
                this.IsAlive = false;
            else
                Destroy = true;
            this.fightscene.reuseObjectFromPool(ObjectType.explosion, this.Position + new Vector2(0.0f, 40f), false, null);
            this.fightscene.StartVibrationAllPlayers(1000, 1f, 0.0f);
            this.fightscene.Shake(5);
            this.TestGrenadeExplosionDamage();
        }

        /// <summary>
        /// Rocket blast, the same as the grenade's but damaging players fully inside a smaller 60
        /// by 40 box.
        /// </summary>
        private void ExplodeRocket()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false);
            if (isPooled)
                this.IsAlive = false;
            else
                Destroy = true;
            this.fightscene.reuseObjectFromPool(ObjectType.explosion, this.Position + new Vector2(0.0f, 40f), false, null);
            this.fightscene.StartVibrationAllPlayers(1000, 1f, 0.0f);
            this.fightscene.Shake(5);
            this.TestExplosionDamage();
        }

        public void TestExplosionDamage()
        {
            Rectangle rectangle = new Rectangle((int)this.Position.X - 30, (int)this.Position.Y - 20, 60, 40);
            foreach (Player player in this.fightscene.Players)
            {
                // Contains, not Intersects: a player rectangle that pokes out of the box takes no
                // explosion damage.
                if (rectangle.Contains(player.CollisionRectangle) && player.IsAlive)
                {
                    player.HitByExplosion(25);
                }
            }
        }
        
        public void TestGrenadeExplosionDamage()
        {
            Rectangle rectangle = new Rectangle((int)this.Position.X - 40, (int)this.Position.Y - 30, 80, 60);
            foreach (Player player in this.fightscene.Players)
            {
                if (rectangle.Contains(player.CollisionRectangle) && player.IsAlive)
                {
                    player.HitByExplosion(25);
                }
            }
        }
        
        /// <summary>
        /// Tests this projectile against its targets and applies hits. It returns true when it
        /// struck something that took the hit, and false otherwise or when blocked. It is skipped
        /// for non-attacking cats, enemy grenades, ricocheted bullets, harmless bees and scenes
        /// that are letterboxed, failed or completed. Players are tested first. Player-side
        /// projectiles then try persons, AI characters and finally knock down nearby enemy
        /// projectiles.
        /// </summary>
        public bool TestCollisions()
        {
            if (this.type == ProjectileType.cat && this.thisprojectilestate != projectilestate.attack)
                return false;
            if (this.type == ProjectileType.enemygrenade)
                return false;
            if (this.type == ProjectileType.bullet && this.ricochetBullet)
                return false;
            if (this.cantkill)
                return false;
            if ( fightscene.LetterBoxOn )
                return false;
            if ( fightscene.PermanentlyFailed)
                return false;
            if( fightscene.PermanentlyCompleted )
                return false;
            // Enemy projectiles, and player-side ones too when friendly fire is on, check the
            // players.
            if (this.thiscollisiontype == collisiontype.collidewithplayers || Global.friendlyfireon && this.thiscollisiontype == collisiontype.collidewithenemies)
            {
                if (!this.WasHit)
                {
                    // Only counts while within 50 units above its ground line: with yground 135, Y
                    // must be over 85, so high arcs pass overhead.
                    if (this.yground < this.Position.Y + 50f)
                    {
                        foreach (Player player in this.fightscene.Players)
                        {
                            // Skips the owner, dead players and inactive players.
                            if (player != this.controllingplayer && player.IsAlive && player.IsActive)
                            {
                                Circle circle = this.BoundingCircle;
                                if (circle.Intersects(player.TargetRectangle))
                                {
                                    // In animation index 15 a player blocks a projectile coming at
                                    // their face when Defense meets DefenseNeededToBlock. Bullets
                                    // can also be blocked with the perk flag at that slot, or in
                                    // debug mode.
                                    if (player.Sprite.Playing == 15)
                                    {
                                        if (player.Defense >= this.DefenseNeededToBlock || this.type == ProjectileType.bullet && (Global.playerglobals[player.logicalGamerIndex].PerksUnlocked[(int)this.type, 19] == 1 || Global.DebugMode == true))
                                        {
                                            // The player must face into the shot: facing left
                                            // blocks rightward shots, and facing right blocks
                                            // leftward ones.
                                            if (player.FacingLeft && this.direction.X > 0.0 || !player.FacingLeft && this.direction.X < 0.0)
                                            {
                                                if (this.type == ProjectileType.bullet)
                                                {
                                                    RicochetBullet();
                                                }
                                                else
                                                {
                                                    // Non-bullets bounce straight back at about the same
                                                    // speed, with the same ±10 percent scale as
                                                    // ricochets.
                                                    float scale = (float)(-1.0 + (double)(50 - this.fightscene.GetRandom()) / 500.0);
                                                    this.direction = this.direction * scale;
                                                }
                                                player.Block();
                                                return false;
                                            }
                                        }
                                    }
                                    // Players in an animation flagged as unhittable are skipped,
                                    // and index 18 makes them duck instead.
                                    if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing] && player.Sprite.Playing != 15)
                                    {
                                        if (player.Sprite.Playing == 18)
                                        {
                                            player.Duck();
                                            return false;
                                        }
                                        else
                                            return false;
                                    }
                                    switch (this.type)
                                    {
                                        // Crows only hurt while attacking. Other crow states pass
                                        // through players.
                                        case ProjectileType.crow:
                                            if (this.thisprojectilestate == projectilestate.attack)
                                            {
                                                player.Hit(power, false, null, null, 0, true, false, false);
                                                return true;
                                            }
                                            return false;
                                         
                                        // A bullet fired by person type mckenzie or cornelius sets
                                        // that shooter's cooldown to 4 on a hit.
                                        case ProjectileType.bullet:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing] && player.Sprite.Playing != 15)
                                                return false;
                                            if (this.ControllingPerson != null)
                                            {
                                                if (controllingperson.Type == (int)ValtaRaMember.mckenzie || controllingperson.Type == (int)ValtaRaMember.cornelius)
                                                    controllingperson.CoolDownTime = 4;
                                            }
                                            player.Hit(30, false, null, null, 0, true, false, false);
                                            this.IsAlive = false;
                                            return true;
                                        case ProjectileType.laserblast:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing] && player.Sprite.Playing != 15)
                                                return false;
                                            player.Hit(50, false, null, null, 0, true, false, false);
                                            this.IsAlive = false;
                                            return true;
                                        case ProjectileType.motorcycle:
                                        case ProjectileType.golfcart:
                                        case ProjectileType.forklift:
                                        case ProjectileType.camel:
                                            // Vehicles that meet an unhittable player move on to
                                            // test the next player instead of returning.
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                break;
                                            player.Hit(30, false, null, null, 0, true, false, false);
                                            return true;
                                        case ProjectileType.cat:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(8, false, null, null, 0, true, false, false);
                                            return true;
                                        case ProjectileType.enemycannonball:
                                        case ProjectileType.laser45:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(this.power, false, null, null, 0, true, false, false);
                                            if(isPooled)
                                                this.IsAlive = false;
                                            else
                                                Destroy = true;
                                            return true;
                                        case ProjectileType.ninjastar2:
                                            player.Hit(30, true, null, null, 0, true, false, false);
                                            if (isPooled)
                                                this.IsAlive = false;
                                            else
                                                Destroy = true;
                                            return true;
                                        // Enemy grenades return before this point, so this case is
                                        // only reached if that early exit changes.
                                        case ProjectileType.enemygrenade:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(40, false, null, null, 0, true, true, true);
                                            this.ExplodeEnemyGrenade();
                                            return true;
                                        case ProjectileType.laserblastangled:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(50, false, null, null, 0, true, false, false);
                                            return true;
                                        case ProjectileType.rocket:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(50, false, null, null, 0, true, false, false);
                                            this.ExplodeRocket();
                                            return true;
                                        case ProjectileType.skyrocket:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(50, false, null, null, 0, true, false, false);
                                            this.ExplodeRocket();
                                            return true;
                                        case ProjectileType.rain:
                                            if (!player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                                                return false;
                                            player.Hit(20, false, null, null, 0, true, false, false);
                                            if (isPooled)
                                                this.IsAlive = false;
                                            else
                                                Destroy = true;
                                            return true;
                                        // Saw blades deactivate after one hit, but keep moving and
                                        // drawing.
                                        case ProjectileType.sawblade:
                                            Global.ScreenManager.PlaySound(Global.ScreenManager.sawcontact, 0.5f * Global.SoundEffectsVolume, 0.0f, 0.0f, false);
                                            player.Hit(10, false, null, null, 0, true, true, false);
                                            this.IsActive = false;
                                            return true;
                                        case ProjectileType.enemyknife:
                                            player.Hit(15, false, null, null, 0, true, true, false);
                                            return true;
                                        case ProjectileType.enemyaxe:
                                            player.Hit(30, false, null, null, 0, true, true, false);
                                            return true;

                                        // Unlisted enemy types do 6 damage and stop colliding
                                        // after one hit.
                                        default:
                                            player.Hit(6, false, null, null, 0, true, false, false);
                                            
                                            this.IsActive = false;
                                            return true;
                                    }
                                }
                            }
                        }
                        // A projectile that only targets players stops here. A friendly-fire
                        // enemy-side one goes on to test enemies too.
                        if (this.thiscollisiontype != collisiontype.collidewithenemies)
                            return false;
                    }
                }
            }
            // Player-side hits: the first alert, living enemy person whose target rectangle the
            // circle touches, and who is no more than 30 units airborne, takes the hit, then the
            // method returns.
            if (this.thiscollisiontype == collisiontype.collidewithenemies)
            {
                if (fightscene.LetterBoxOn)
                    return false;
                foreach (Person person in this.fightscene.Persons)
                {
                    if (person.IsEnemy && person.IsAlive && person.IsAlert)
                    {
                        Circle circle = this.BoundingCircle;
                        if (circle.Intersects(person.ProjectileTargetRectangle) && person.PositionZ > -30.0)
                        {
                            if (this.controllingplayer != null)
                            {
                                // Bees whose owner has died do no damage.
                                if (this.type == ProjectileType.seekerbee || this.type == ProjectileType.bee)
                                {
                                    if (!this.controllingplayer.IsAlive)
                                        this.power = 0;
                                }
                            }
                            // Van persons take fixed low powers. The adjusted value is stored in
                            // power, so it stays for later hits.
                            if (person.Type == (int)ValtaRaMember.van)
                                power = AdjustPowerForVan(power);

                            // What happens to the projectile depends on whether the person
                            // accepted the hit: grenades explode, single-shot types end, bees go
                            // harmless, and thrown objects count toward their hit limit.
                            bool b = person.HitByProjectile(this.controllingplayer, this, this.power, 0.1f);
                            if (b)
                            {
                                if (this.type == ProjectileType.slingshotgrenade)
                                {
                                    this.ExplodeGrenade();
                                }
                                else if (this.type == ProjectileType.slingshotstone || this.type == ProjectileType.playerbullet || this.type == ProjectileType.lucitebullet || this.type == ProjectileType.slingshotfireball || this.type == ProjectileType.playerfireball || this.type == ProjectileType.laserhand || this.type == ProjectileType.iceball || this.type == ProjectileType.playerballlightning || this.type == ProjectileType.seekerbee || this.type == ProjectileType.heart || this.type == ProjectileType.kodoshinprojectile)
                                {
                                    if (isPooled)
                                        this.IsAlive = false;
                                    else
                                    {
                                        this.IsAlive = false;
                                        Destroy = true;
                                    }

                                }
                                else if (this.type == ProjectileType.bee)
                                {
                                    this.cantkill = true;
                                    this.struckonce = true;
                                }
                                else if (this.type == ProjectileType.thrownobject)
                                {
                                    // Thrown objects pierce until hits equals hitsallowed, for
                                    // example strength 17 lets one pass through two enemies and
                                    // stop on the third.
                                    ++this.hits;
                                    if (this.hits == this.hitsallowed)
                                        this.IsActive = false;
                                }
                            }
                            return true;
                        }
                    }
                }
                // Enemy AI characters always take the hit, and the projectile reacts as for
                // persons. A thrown object also interrupts the last boss.
                foreach (AICharacter aiCharacter in this.fightscene.AICharacters)
                {
                    if (aiCharacter.IsEnemy)
                    {
                        Circle circle = this.BoundingCircle;
                        if (circle.Intersects(aiCharacter.TargetRectangle))
                        {
                            if (this.controllingplayer != null)
                            {
                                if (this.type == ProjectileType.seekerbee || this.type == ProjectileType.bee)
                                {
                                    if (!this.controllingplayer.IsAlive)
                                        this.power = 0;
                                }
                            }
                            aiCharacter.Hit(this.power, false, null, this.controllingplayer, 0, true, false, false);
                            if (this.type == ProjectileType.thrownobject && aiCharacter.Type == ValtaRaMember.lastboss)
                                aiCharacter.Interupt();
                            if (this.type == ProjectileType.slingshotgrenade)
                            {
                                this.ExplodeGrenade();
                            }
                            else if (this.type == ProjectileType.slingshotstone || this.type == ProjectileType.playerbullet || this.type == ProjectileType.lucitebullet || this.type == ProjectileType.slingshotfireball || this.type == ProjectileType.playerfireball || this.type == ProjectileType.laserhand || this.type == ProjectileType.iceball || this.type == ProjectileType.playerballlightning || this.type == ProjectileType.seekerbee || this.type == ProjectileType.heart || this.type == ProjectileType.kodoshinprojectile)
                            {
                                if (isPooled)
                                    this.IsAlive = false;
                                else
                                {
                                    this.IsAlive = false;
                                    Destroy = true;
                                }

                            }
                            else if (this.type == ProjectileType.bee)
                            {
                                this.cantkill = true;
                                this.struckonce = true;
                            }
                            else if (this.type == ProjectileType.thrownobject)
                            {
                                ++this.hits;
                                if (this.hits == this.hitsallowed)
                                    this.IsActive = false;
                            }
                            return true;
                        }
                    }
                }
                // Sweeping through enemy projectiles of type number below 2 or 9 that are alive
                // and not yet knocked down knocks them down.
                foreach (Projectile projectile in this.fightscene.Projectiles)
                {
                    if (projectile.IsAlive && (projectile.Type < 2 || projectile.Type == 9) && !projectile.WasHit)
                    {
                        Circle circle = projectile.BoundingCircle;
                        if (circle.Intersects(this.CollisionRectangle))
                            projectile.Hit(0, (Player)null);
                    }
                }
            }
            // Hits on allies kill any alert, living non-enemy person touched, and notify the scene
            // for each one.
            if (this.thiscollisiontype == collisiontype.collidewithallies)
            {
                foreach (Person person in this.fightscene.Persons)
                {
                    if (!person.IsEnemy && person.IsAlive && person.IsAlert)
                    {
                        Circle circle = this.BoundingCircle;
                        if (circle.Intersects(person.ProjectileTargetRectangle) && person.PositionZ > -30.0)
                        {
                            person.Hit((Player)null, (Person)null, this, 99999, 9f, 9, false, 1);
                            this.fightscene.MilkManKill();
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns a fixed power for types striking a van, for example 3 for stones and bullets, 10
        /// for grenades and 0 for seeker bees, hearts and kodoshin shots. Other types keep the
        /// power passed in.
        /// </summary>
        private int AdjustPowerForVan(int power)
        {
            if (this.type == ProjectileType.slingshotgrenade)
                power = 10;
            if (this.type == ProjectileType.slingshotstone)
                power = 3; 
            if (this.type == ProjectileType.playerbullet)
                power = 3;
            if (this.type == ProjectileType.lucitebullet)
                power = 3;
            if (this.type == ProjectileType.slingshotfireball)
                power = 4;
            if (this.type == ProjectileType.seekerbee)
                power = 0;
            if (this.type == ProjectileType.bee)
                power = 2;
            if (this.type == ProjectileType.heart)
                power = 0;
            if (this.type == ProjectileType.kodoshinprojectile)
                power = 0;
            return power;
        }

        /// <summary>
        /// Reaction when this projectile is struck. Type number 9 ignores it entirely. Method 5
        /// bats it back, and any other method knocks it down: it drops at 25 units per second,
        /// spins, can no longer hit players, and ends within half a second.
        /// </summary>
        public void Hit(int method, Player hitbythisplayer)
        {
            if (Type == 9)
            {
                if (Global.CurrentGameMode == GameMode.COOPERATIVE_SURVIVAL)
                    return;
            }
            else
            {
                if (method == 5)
                {
                    this.HitBaseBall(hitbythisplayer);
                }
                else
                {
                    PlayHitSound(0.5f, hitbythisplayer);
                    if (Global.DISPLAY_HITBURST)
                        fightscene.reuseParticleHitBurstSmallFromPool(this.Position + new Vector2(0.0f, 5f), new Vector2(0.0f, 1f));
                    this.WasHit = true;
                    this.rotate = 1f;
                    this.flyTime = 0.5f;
                    this.timer1 = 5f;
                    this.direction = new Vector2(0.0f, 25f);
                }
            }
        }

        /// <summary>
        /// Reduces a random roll below 12 by subtracting 12 to pick one of twelve hit sounds.
        /// Volume and pan come from the hitting player when one is given.
        /// </summary>
        public void PlayHitSound(float vol, Player hitbythisplayer)
        {
            int soundindex = this.fightscene.GetRandom();
            for (; soundindex > 11; soundindex = soundindex - 12)
                ;
            float panpercent = 0.0f;
            float inrangevol = 1.0f;
            if(hitbythisplayer != null)
                inrangevol = hitbythisplayer.MultiPlayerSoundSuppressionFactor();
            if( hitbythisplayer != null )
                panpercent = hitbythisplayer.PlayerSoundPan();
            Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[soundindex], vol * Global.SoundEffectsVolume * inrangevol, 0.0f, panpercent, false, true, false, false);
        }

        /// <summary>
        /// Bats the object back only when it is moving toward the batter, or not moving sideways.
        /// It sends it back at 2.5 times its horizontal speed with a random vertical kick of 25
        /// minus a roll and two seconds of range. Type number 32 adds to the batter's score.
        /// </summary>
        public void HitBaseBall(Player hitbythisplayer)
        {
            if ((this.direction.X >= 0.0 || hitbythisplayer.Position.X <= this.position.X) && (this.direction.X <= 0.0 || hitbythisplayer.Position.X >= this.position.X))
            {
                hitbythisplayer.PlayAnimationSound(3);
                PlayHitSound(0.25f, hitbythisplayer);
                if (Global.DISPLAY_HITBURST)
                    fightscene.reuseParticleHitBurstSmallFromPool(this.Position + new Vector2(0.0f, 5f), new Vector2(0.0f, 1f));
                if (this.Type == 32)
                    this.fightscene.AddToBattedBallScore(hitbythisplayer.logicalGamerIndex);
                this.flyTime = 2f;
                this.timer1 = 5f;
                this.direction.X = this.direction.X * -2.5f;
                this.direction.Y = 25 - this.fightscene.GetRandom();
            }
        }

        /// <summary>
        /// Landing behaviour when Y passes the ground line. Firebombs and fireballs leave fire and
        /// are nudged back up 4 units with 0.1 seconds less range each frame they are below ground,
        /// so they burn on until range runs out. Lasers, cannonballs and rain end, rockets explode,
        /// and other types are unaffected.
        /// </summary>
        public void HitGround()
        {
            if (type == ProjectileType.cocktail || type == ProjectileType.enemyfireball)
            {
                if (type == ProjectileType.cocktail && !this.molotovSoundTriggered)
                {
                    // The firebomb sound plays only on its first frame below ground.
                    this.molotovSoundTriggered = true;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.projectilesoundmolotov, 0.25f * Global.SoundEffectsVolume, 0.0f, 0.0f, false);
                }
                this.fightscene.reuseTrapFromPool(this.position, TrapType.fire);
                this.position.Y -= 4f;
                this.flyTime -= 0.1f;
            }
            else if(type == ProjectileType.laser45)
            {
                if( isPooled)
                    this.IsAlive = false;
                else
                    Destroy = true;

                // Four dark puffs rise from where the laser hit the ground.
                fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-3, 0), new Vector2(1, -5), 3f,
                    Color.Black * 0.3f,
                    0.4f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(3, 0), new Vector2(-1, -5), 3f,
                    Color.Black * 0.3f,
                    0.4f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0, 2), new Vector2(0.5f, -5), 3f,
                    Color.Black * 0.4f,
                    0.4f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(0, 2), new Vector2(-0.5f, -5), 3f,
                    Color.Black * 0.4f,
                    0.4f, 0.4f);
            
            
            }
            
            else if (type == ProjectileType.laserblastangled)
            {
                if(isPooled)
                    this.IsAlive = false;
                else
                    Destroy = true;

            }
            else if ( this.type == ProjectileType.enemycannonball)
            {
                if (isPooled)
                    this.IsAlive = false;
                else
                    Destroy = true;
            }

            else if (type == ProjectileType.rocket || type == ProjectileType.skyrocket)
            {
                this.ExplodeRocket();
            }

            else if (type == ProjectileType.rain)
            {
                fightscene.reuseParticleFromPool(ParticleType.splash, position, new Vector2(0, 0), 0f,
                    Color.White *0.5f,
                    0.4f, 0.2f);

                if (isPooled)
                    this.IsAlive = false;
                else
                    Destroy = true;
            
            }
        }

        public void KnockBack()
        {
            this.direction = this.direction * -1f;
            if (this.type == ProjectileType.thrownobject)
            {
                this.type = ProjectileType.thrownenemyobject;
            }
            if (this.type == ProjectileType.seekerbee)
            {
                this.type = ProjectileType.bee;
                this.timer1 = 0.65f;
                this.cantkill = true;
                this.direction.X = this.direction.X * 5f;
            }
        }

        /// <summary>
        /// Draws the sprite at position lifted by positionZ, with layer depth Y plus ydepthoffset,
        /// then its shadow when drawshadow is positive. While the scene's TheyLiveVisionOn flag is
        /// set, every type except angled lasers, rain and thrown objects goes through Draw2
        /// instead.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!this.IsAlive)
                return;
            Color color = this.color;
            if (this.fadeout > 0.0f)
                color = color * ((float)this.flyTime / this.MaxFlyTime);
            if (!fightscene.TheyLiveVisionOn || this.type == ProjectileType.laserblastangled || this.type == ProjectileType.rain || this.type == ProjectileType.thrownobject || this.type == ProjectileType.thrownenemyobject)
                this.sprite.Draw(gameTime, spriteBatch, this.position + new Vector2(0f, this.positionZ), this.flip, color, this.rotate, this.position.Y + this.ydepthoffset);
            else
                this.sprite.Draw2(gameTime, spriteBatch, this.position + new Vector2(0f, this.positionZ), this.flip, color, this.rotate, this.position.Y + this.ydepthoffset);
            if (this.drawshadow <= 0.0)
                return;
            // Shadow is centred on the ground line under the sprite, scaled by drawshadow, with
            // yground as its depth.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(this.position.X, this.yground), this.shadowsource, Color.White, 0f, new Vector2((float)(this.shadowsource.Width / 2), (float)(this.shadowsource.Height / 2)), this.drawshadow, SpriteEffects.None, this.yground);
        }

        private enum dronestate
        {
            sleep,
            wait,
            fire,
            follow,
            snipe,
            evade,
        }

        /// <summary>
        /// Which side TestCollisions checks for this projectile.
        /// </summary>
        private enum collisiontype
        {
            collidewithplayers,
            collidewithenemies,
            collidewithallies,
            collidewithnothing,
        }

        /// <summary>
        /// Animal AI states. Their declared order matters: Update uses "greater than perch" to
        /// decide which states turn the sprite toward its velocity.
        /// </summary>
        private enum projectilestate
        {
            wait,
            perch,
            enterformation,
            attackfromformation,
            attack,
            retreat,
            spray,
            escape,
            protect,
        }
    }
}

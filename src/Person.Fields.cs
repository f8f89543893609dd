/*
 * Holds the per-instance state of a fighting character (animation indices, combat and AI tuning
 * numbers, throw and hold state, appearance tables) and the constructor that fills it in for one
 * spawn. The constructor stores its arguments and baseline stats, then registers helper Objects
 * with the fight scene's object list. It then calls LoadContent and TestProgress, and only after
 * those applies the boss, huge-body and hard-difficulty scaling, in that order, before setting
 * health to the final maximum. It finishes by varying idle and taunt speeds, starting the idle
 * animation, adding the lucite block object and recording the person's number from the scene's
 * person count.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Linq.Expressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;


namespace ValtaRa
{
    partial class Person
    {
        /// <summary>
        /// Role flags; isEnemy starts true and the constructor reads it only after LoadContent and
        /// TestProgress, to decide whether this person needs a non-player target.
        /// </summary>
        private bool isRiotCop = false;
        private bool isEnemy = true;
        /// <summary>
        /// Copied from the constructor's Spawned argument as its first step.
        /// </summary>
        private bool wasSpawned = false;
        private int bodysizedrawoffset = 0;
        private int collisionsize = 1;
        private int heldobjectdrawoffset = 0;
        private bool mustSurvive = false;
        private bool mustBeUnharmed = false;
        private bool isWoman = false;
        private bool cantBeFrozenInLucite = false;
        /// <summary>
        /// Starts unflipped; drawing passes this SpriteEffects value through.
        /// </summary>
        private SpriteEffects flip = SpriteEffects.None;
        /// <summary>
        /// Two public switches for the life bar; both start false, so neither override is on by
        /// default.
        /// </summary>
        public bool AlwaysShowLifeBar = false;
        public bool NeverShowLifeBar = false;
        private int lifebary = -4;
        private int lifebaryextraoffset = 0;
        /// <summary>
        /// Public tint multiplied into drawing; the constructor resets it to White.
        /// </summary>
        public Color tint = Color.White;
        private float cooldowntime = 0f;
        private int freezeframe = -1;
        /// <summary>
        /// Animation indices into this person's animation set; the constructor uses idleanimation,
        /// both taunt indices and pointanimation as keys into
        /// fightAnimation.AnimationSpeedVariation and then plays idleanimation.
        /// </summary>
        private int holdingobjectanimation = 12;
        private int walkingwithobjectanimation = 13;
        private int droppingobjectanimation = 70;
        private int idleanimation = 0;
        private int defaultidleanimation = 0;
        private int guardanimation = 15;
        private int duckanimation = 18;
        private int holdidleanimation = 0;
        private int pointanimation = 40;
        private int tauntanimation1 = 41;
        private int tauntanimation2 = 42;
        private int walkanimation = 1;
        private int defaultwalkanimation = 1;
        private int runanimation = 19;
        private int jumpanimation = 14;
        private int fallanimation = 9;
        /// <summary>
        /// The hurt animation in use starts equal to hurtanimation1, with hurtanimation2 as the
        /// other stored choice.
        /// </summary>
        private int hurtanimationcurrent = 20;
        private int hurtanimation1 = 20;
        private int hurtanimation2 = 6;
        private int talkanimation = 40;
        private int knockoutAnimation = 8;
        private int knockouttodeathAnimation = 34;
        private int deadAnimation = 7;
        private int chargeAnimation = 87;
        private int grabAnimation = 26;
        private int stompedAnimation = 46;
        private int getbackupanimation = 10;
        private int downanimation = 9;
        private int getbackuptocounteranimation = 68;
        private int capturedanimation = 102;
        /// <summary>
        /// Seven rows of four colors each; several rows repeat two colors in turn, so stepping
        /// along a row alternates between them.
        /// </summary>
        public readonly Color[,] flashColors = new Color[,] {
            { Color.Red, Color.Pink, Color.Orange, Color.OrangeRed },
            { Color.Yellow, Color.White, Color.YellowGreen, Color.White },
            { Color.Blue, Color.Green, Color.Yellow, Color.Green },
            { Color.Purple, Color.Blue, Color.Purple, Color.Red },
            { Color.Blue, Color.LightBlue, Color.Blue, Color.LightBlue },
            { Color.Gold, Color.Yellow, Color.Gold, Color.Brown },
            { Color.Black, Color.Black, Color.Black, Color.LightBlue }
        };
        private bool blurryhead = false;
        private bool altbodyblack = true;
        private bool altlegsblack = true;
        private bool playSoundAndVibrateWhenLand = false;
        /// <summary>
        /// Public right-hand limit for X; the large default leaves it effectively open until
        /// something lowers it.
        /// </summary>
        public float MaximumX = 999999f;
        private int MilkBotBarragesFired = 0;
        public int MilkBotMaxBarrageCount = 1;
        private int MilkBotCurrentRocket = 0;
        private int DojoMasterTimesImproved = 0;
        public bool ChemicalBossDroppedComputer = false;
        public bool ChemicalBossDroppedMask = false;
        /// <summary>
        /// Default state only; the constructor replaces it with the startstate argument and again
        /// with waitforrange for bosses.
        /// </summary>
        private PersonState currentstate = PersonState.wait;
        private bool currenttargetisplayer = true;
        /// <summary>
        /// StartPosition is set to the spawn position by the constructor, so it keeps where the
        /// person first appeared even after Position changes.
        /// </summary>
        public Vector2 MoveToSpotPosition = new Vector2(0f, 0f);
        public Vector2 StartPosition = new Vector2(0f, 0f);
        private float dashattackdirection = 1f;
        public bool isDocile = false;
        private bool isTalker = false;
        private bool isRunner = false;
        private bool endlessloop = false;
        private bool isAlert = false;
        private int stuckonobjectcount = 0;
        private Vector2 stuckonobjectposition = new Vector2(0f, 0f);
        private bool isVaporized = false;
        private bool deathdeferred = false;
        private bool isDropping = false;
        private int escapeDirection = -1;
        private bool isHeld = false;
        private bool isHoisted = false;
        private int heldoffsetx = 0;
        private int heldoffsety = 0;
        private bool isHoldingPlayer = false;
        private int chaintaserdamage = 0;
        private int timesknockeddown = 0;
        private float attemptsolidifyTime = 0f;
        private float hitstringTime = 0f;
        private float MaxDownTime = 3f;
        private bool iselectrified = false;
        private bool isFleeing = false;
        private float stateTime = 1.5f;
        private float dottime = 0f;
        private float talktime = 0f;
        private float lemonlinetime = 3f;
        private bool isHoldingObject = false;
        private int gunBurstSize = 0;
        private int currentshotnumber = 0;
        private int currentshotheight = 0;
        private bool isEvading = false;
        private int autoescape = 0;
        /// <summary>
        /// Each person creates its own projectile and drone lists here, so these collections are
        /// not shared between persons.
        /// </summary>
        private List<Projectile> projectiles = new List<Projectile>();
        private int currentprojectile = 0;
        private List<Drone> drones = new List<Drone>();
        /// <summary>
        /// When true, the constructor skips the first boss scaling block (double health, raised
        /// defenses and so on) while still running the later boss-only adjustments.
        /// </summary>
        private bool overridebossmultiplier = false;
        /// <summary>
        /// Movement speed defaults; RunSpeed is roughly three times WalkSpeed.
        /// </summary>
        private float RunSpeed = 100f;
        private float WalkSpeed = 35f;
        private float dashattackspeed = 100f;
        private float evadespeed = 2f;
        private int follows = 0;
        public int knockbackdown = 0;
        /// <summary>
        /// Sense time caps; bosses lower maxsenseTime from 1 to 0.45, and the constructor starts
        /// senseTime and senseTime2 at the same 1 and 5 as these defaults.
        /// </summary>
        private float maxsenseTime = 1f;
        private float maxsenseTime2 = 5f;
        /// <summary>
        /// Bosses outside the huge body size cut this from 1 to 0.2.
        /// </summary>
        private float maxescapeholdTime = 1f;
        public int bloodtype = 0;
        /// <summary>
        /// Bosses scaled in the first boss block have this set to 20, below the default 30.
        /// </summary>
        private int givesexperience = 30;
        /// <summary>
        /// Starts at 0; scaled bosses get 3 and huge bodies are raised to at least 5, so a huge
        /// boss ends at 5.
        /// </summary>
        private int dropfruitbeforedeathchance = 0;
        private int chanceofdecapitation = 0;
        private string tauntdialog1 = "";
        private string tauntdialog2 = "";
        private string downdialog1 = "OUCH.";
        private string downdialog2 = "PAIN.";
        /// <summary>
        /// Six lines to choose from; the array length is what bounds any index into it.
        /// </summary>
        private string[] mercydialog = new string[] { "MERCY!", "STOP!", "I GIVE!", "AHHH!", "PLEASE!", "I QUIT" };
        private int PreferredAttackRange = 10;
        /// <summary>
        /// Defense defaults; the constructor overwrites StrikeDefense, JumpKickDefense,
        /// ProjectileDefense and CounterAttack before calling LoadContent, so those four initial
        /// zeros never survive construction.
        /// </summary>
        private int Defense = 0;
        private float FallDefense = 10f;
        private float strengthrequiredtograb = 2f;
        private float standingjumpchance = 20f;
        private int JumpKickDefense = 0;
        private int DashDefense = 10;
        private int BeeDefense = 0;
        /// <summary>
        /// Starts far above any reachable count; the constructor lowers it to 10 or 15 for bosses
        /// depending on type and resets StingCount to 0.
        /// </summary>
        private int BeeBreakPoint = 99999;
        private int StingCount = 0;
        private int StrikeDefense = 0;
        private int Escapability = 0;
        private int StompDefense = 50;
        private int ProjectileDefense = 0;
        private int ProjectileKnockBack = 0;
        private int knockbackopponent = 0;
        private int ChargeRange = 4;
        private int ChargeStrength = 25;
        private int ChargeSpeed = 140;
        /// <summary>
        /// Starts at the same 9999 value SetMaxPain restores.
        /// </summary>
        private int MaxPain = 9999;
        /// <summary>
        /// An electric hit (Hit) lifts the pain cap back to the no-limit default.
        /// </summary>
        private void SetMaxPain() { MaxPain = 9999; }
        private int CounterAttack = 0;
        private bool counterattacknext = false;
        private int wigglestoescape = 20;
        /// <summary>
        /// Baseline 5; a non-huge boss doubles it to 10, and Hardcore or TimeLord doubles it again,
        /// so such a boss on those settings reaches 20.
        /// </summary>
        private int Strength = 5;
        /// <summary>
        /// Baseline 50; the first boss block doubles it to 100 and Hardcore or TimeLord then
        /// triples it to 300, so it is not capped at 100.
        /// </summary>
        private int ChanceOfCombo = 50;
        private bool throwscocktails = false;
        private bool throwsninjastars = false;
        private bool throwsgrenades = false;
        private int firesrockets = 0;
        private int firesskyrockets = 0;
        private bool spinkicks = false;
        /// <summary>
        /// Starts at -100; the first boss block sets attack_jumpkick to 10, and the other attack
        /// fields keep their -100 unless something else changes them.
        /// </summary>
        private int attack_jumpkick = -100;
        private int attack_spindash = -100;
        public int attack_flashkick = -100;
        public int attack_electrocute = -100;
        private int picksupobjects = 80;
        private int suicidebombing = -100;
        private int suicidebombingtriggersensitivity = 50;
        private bool explodesfar = false;
        private bool explodesclose = false;
        private int callingmotorcycles = 0;
        private int likesguns = 0;
        private int callingforklifts = 0;
        private int callingdogs = 0;
        private int callingscorpions = 0;
        private bool controlsbirds = false;
        private bool controlsskunks = false;
        private bool controlscats = false;
        private int attack_hugegrab1 = -100;
        private int attack_hugegrab2 = -100;
        private int attack_hugegrab3 = -100;
        private int grab_probabilty = 0;
        private int charge_probability = 0;
        private int grabjumpkicker_probability = 0;
        private bool grabandstab = false;
        private bool bellybumps = false;
        private int groundshakingstomp_probability = 0;
        private int ninjalike = 0;
        private int stripperlike = 0;
        /// <summary>
        /// Default attitude and strategy for an ordinary person; the constructor leaves both
        /// unchanged.
        /// </summary>
        private Attitude attitude = Attitude.neutral;
        private Strategy strategy = Strategy.thug;
        /// <summary>
        /// Bosses scaled in the first boss block get weight 9 instead of 5.
        /// </summary>
        private int weight = 5;
        private int snipetendancy = 0;
        private int MinionRainTimesCalled = 0;
        private string sayswhat = "Thank you!";
        /// <summary>
        /// Skinhead head texture paths; this list holds 17 entries while the body and leg color
        /// lists after it hold 11 each, so an index valid for one is not automatically valid for
        /// the others.
        /// </summary>
        private readonly string[] SkinheadHeadPaths = new string[] {
            "Graphics/FourPanel/Heads2/Skinheads/skinhead5", "Graphics/FourPanel/Heads2/Skinheads/skinhead6", "Graphics/FourPanel/Heads2/Skinheads/skinhead7", "Graphics/FourPanel/Heads2/Skinheads/skinhead8",
            "Graphics/FourPanel/Heads/Bald/5", "Graphics/FourPanel/Heads/Bald/6", "Graphics/FourPanel/Heads/Bald/8", "Graphics/FourPanel/Heads/Bald/8", "Graphics/FourPanel/Heads/Bald/9",
            "Graphics/FourPanel/Heads2/Tough/10",
            "Graphics/FourPanel/Heads2/Skinheads/skinhead1", "Graphics/FourPanel/Heads2/Skinheads/skinhead3", "Graphics/FourPanel/Heads2/Skinheads/skinhead4",
            "Graphics/FourPanel/Heads2/Skinheads/skinhead1", "Graphics/FourPanel/Heads2/Skinheads/skinhead3", "Graphics/FourPanel/Heads2/Skinheads/skinhead4",
            "Graphics/FourPanel/Heads/Red Bandanas/3"
        };
        private readonly Color[] SkinheadBodyColors = new Color[] { Color.White, Color.DarkRed, Color.Gray, Color.Black, Color.Silver, Color.DarkGray, Color.DarkRed, Color.Gray, Color.Black, Color.LightGray, Color.DarkRed };
        private readonly Color[] SkinheadLegColors = new Color[] { Color.Black, Color.Gray, Color.DarkGray, Color.LightGray, Color.Blue, Color.Black, Color.DarkGray, Color.Silver, Color.Black, Color.DarkGray, Color.Silver };
        /// <summary>
        /// Red bandana heads and bodies both hold 17 entries, and the two color lists after them
        /// hold 11 each.
        /// </summary>
        private readonly string[] RedBandanaHeadPaths = new string[] {
            "Graphics/FourPanel/Heads/Red Bandanas/1", "Graphics/FourPanel/Heads/Red Bandanas/2", "Graphics/FourPanel/Heads/Red Bandanas/3", "Graphics/FourPanel/Heads/Red Bandanas/4",
            "Graphics/FourPanel/Heads/Red Bandanas/5", "Graphics/FourPanel/Heads/Red Bandanas/6", "Graphics/FourPanel/Heads/Red Bandanas/7", "Graphics/FourPanel/Heads/Red Bandanas/8",
            "Graphics/FourPanel/Heads/Red Bandanas/9", "Graphics/FourPanel/Heads/Red Bandanas/10", "Graphics/FourPanel/Heads/Red Bandanas/11", "Graphics/FourPanel/Heads/Red Bandanas/12",
            "Graphics/FourPanel/Heads/Red Bandanas/13", "Graphics/FourPanel/Heads/Red Bandanas/14", "Graphics/FourPanel/Heads/Red Bandanas/1", "Graphics/FourPanel/Heads/Red Bandanas/2",
            "Graphics/FourPanel/Heads/Red Bandanas/3"
        };
        private readonly Color[] RedBandanaBodyColors = new Color[] { Color.White, Color.DarkRed, Color.Gray, Color.Black, Color.Silver, Color.DarkGray, Color.DarkRed, Color.Gray, Color.Black, Color.LightGray, Color.DarkRed };
        private readonly Color[] RedBandanaLegColors = new Color[] { Color.Black, Color.Gray, Color.DarkGray, Color.LightGray, Color.Blue, Color.Black, Color.DarkRed, Color.Silver, Color.Black, Color.DarkGray, Color.Silver };
        private readonly string[] RedBandanaBodyPaths = new string[] {
            "Graphics/FourPanel/Bodies/body40.wifebeater2", "Graphics/FourPanel/Bodies/body40.teeshirt1", "Graphics/FourPanel/Bodies/body40.vest1", "Graphics/FourPanel/Bodies/body40",
            "Graphics/FourPanel/Bodies/body40.wifebeater", "Graphics/FourPanel/Bodies/body40.fatwifebeater", "Graphics/FourPanel/Bodies/body40.teeshirt1", "Graphics/FourPanel/Bodies/body40.vest1",
            "Graphics/FourPanel/Bodies/body40.wifebeater2", "Graphics/FourPanel/Bodies/body40.teeshirt1", "Graphics/FourPanel/Bodies/body40.vest1", "Graphics/FourPanel/Bodies/body40",
            "Graphics/FourPanel/Bodies/body40.wifebeater", "Graphics/FourPanel/Bodies/body40.teeshirt1", "Graphics/FourPanel/Bodies/body40.vest1", "Graphics/FourPanel/Bodies/body40.radsuit",
            "Graphics/FourPanel/Bodies/body40.radsuit2"
        };
        /// <summary>
        /// Street tough heads, drawn from the Street Tough and Tough folders, with some paths
        /// appearing more than once.
        /// </summary>
        private readonly string[] streetthugheads = new string[] {
            "Graphics/FourPanel/Heads2/Street Tough/1", "Graphics/FourPanel/Heads2/Street Tough/2", "Graphics/FourPanel/Heads2/Street Tough/3", "Graphics/FourPanel/Heads2/Street Tough/4",
            "Graphics/FourPanel/Heads2/Street Tough/5", "Graphics/FourPanel/Heads2/Street Tough/6", "Graphics/FourPanel/Heads2/Street Tough/7", "Graphics/FourPanel/Heads2/Street Tough/8",
            "Graphics/FourPanel/Heads2/Street Tough/9", "Graphics/FourPanel/Heads2/Street Tough/10", "Graphics/FourPanel/Heads2/Street Tough/1", "Graphics/FourPanel/Heads2/Street Tough/11",
            "Graphics/FourPanel/Heads2/Street Tough/12", "Graphics/FourPanel/Heads2/Street Tough/13", "Graphics/FourPanel/Heads2/Street Tough/14",
            "Graphics/FourPanel/Heads2/Tough/1", "Graphics/FourPanel/Heads2/Tough/2", "Graphics/FourPanel/Heads2/Tough/3", "Graphics/FourPanel/Heads2/Tough/4",
            "Graphics/FourPanel/Heads2/Tough/5", "Graphics/FourPanel/Heads2/Tough/6", "Graphics/FourPanel/Heads2/Tough/7", "Graphics/FourPanel/Heads2/Tough/8",
            "Graphics/FourPanel/Heads2/Tough/9", "Graphics/FourPanel/Heads2/Tough/10", "Graphics/FourPanel/Heads2/Tough/11", "Graphics/FourPanel/Heads2/Tough/12",
            "Graphics/FourPanel/Heads2/Tough/13", "Graphics/FourPanel/Heads2/Tough/14", "Graphics/FourPanel/Heads2/Tough/15", "Graphics/FourPanel/Heads2/Tough/16",
            "Graphics/FourPanel/Heads2/Tough/17", "Graphics/FourPanel/Heads2/Tough/18", "Graphics/FourPanel/Heads2/Tough/19", "Graphics/FourPanel/Heads2/Tough/20",
            "Graphics/FourPanel/Heads2/Tough/21", "Graphics/FourPanel/Heads2/Tough/22", "Graphics/FourPanel/Heads2/Tough/23", "Graphics/FourPanel/Heads2/Tough/24",
            "Graphics/FourPanel/Heads2/Tough/21", "Graphics/FourPanel/Heads2/Tough/22"
        };
        /// <summary>
        /// General head pool mixing the Anarchist, Bald, Old, Misc, Masks and cowboy texture
        /// folders.
        /// </summary>
        private readonly string[] headPaths = new string[] {
            "Graphics/FourPanel/Heads/Anarchist/1", "Graphics/FourPanel/Heads/Anarchist/2", "Graphics/FourPanel/Heads/Anarchist/3", "Graphics/FourPanel/Heads/Anarchist/4",
            "Graphics/FourPanel/Heads/Anarchist/5", "Graphics/FourPanel/Heads/Anarchist/6", "Graphics/FourPanel/Heads/Anarchist/7", "Graphics/FourPanel/Heads/Anarchist/8",
            "Graphics/FourPanel/Heads/Anarchist/9", "Graphics/FourPanel/Heads/Anarchist/10", "Graphics/FourPanel/Heads/Anarchist/11", "Graphics/FourPanel/Heads/Anarchist/12",
            "Graphics/FourPanel/Heads/Anarchist/13", "Graphics/FourPanel/Heads/Anarchist/14", "Graphics/FourPanel/Heads/Anarchist/15", "Graphics/FourPanel/Heads/Anarchist/16",
            "Graphics/FourPanel/Heads/Anarchist/17",
            "Graphics/FourPanel/Heads/Bald/1", "Graphics/FourPanel/Heads/Bald/2", "Graphics/FourPanel/Heads/Bald/3", "Graphics/FourPanel/Heads/Bald/4",
            "Graphics/FourPanel/Heads/Bald/5", "Graphics/FourPanel/Heads/Bald/6", "Graphics/FourPanel/Heads/Bald/7",
            "Graphics/FourPanel/Heads/Old/1", "Graphics/FourPanel/Heads/Old/2", "Graphics/FourPanel/Heads/Old/3", "Graphics/FourPanel/Heads/Old/4",
            "Graphics/FourPanel/Heads/Old/5", "Graphics/FourPanel/Heads/Old/6", "Graphics/FourPanel/Heads/Old/7",
            "Graphics/FourPanel/Heads/Misc/1", "Graphics/FourPanel/Heads/Misc/2", "Graphics/FourPanel/Heads/Misc/3", "Graphics/FourPanel/Heads/Misc/4",
            "Graphics/FourPanel/Heads/Misc/5", "Graphics/FourPanel/Heads/Misc/6", "Graphics/FourPanel/Heads/Misc/7", "Graphics/FourPanel/Heads/Misc/8",
            "Graphics/FourPanel/Heads/Misc/9", "Graphics/FourPanel/Heads/Misc/10", "Graphics/FourPanel/Heads/Misc/11", "Graphics/FourPanel/Heads/Misc/12",
            "Graphics/FourPanel/Heads/Misc/13", "Graphics/FourPanel/Heads/Misc/14", "Graphics/FourPanel/Heads/Misc/15", "Graphics/FourPanel/Heads/Misc/16",
            "Graphics/FourPanel/Heads/Misc/17", "Graphics/FourPanel/Heads/Misc/18", "Graphics/FourPanel/Heads/Misc/19", "Graphics/FourPanel/Heads/Misc/20",
            "Graphics/FourPanel/Heads/Misc/21", "Graphics/FourPanel/Heads/Misc/22", "Graphics/FourPanel/Heads/Misc/23", "Graphics/FourPanel/Heads/Misc/24",
            "Graphics/FourPanel/Heads/Misc/25", "Graphics/FourPanel/Heads/Misc/26", "Graphics/FourPanel/Heads/Misc/27", "Graphics/FourPanel/Heads/Misc/28",
            "Graphics/FourPanel/Heads/Misc/29", "Graphics/FourPanel/Heads/Misc/30", "Graphics/FourPanel/Heads/Misc/31", "Graphics/FourPanel/Heads/Misc/32",
            "Graphics/FourPanel/Heads/Misc/33", "Graphics/FourPanel/Heads/Misc/34", "Graphics/FourPanel/Heads/Misc/35", "Graphics/FourPanel/Heads/Misc/36",
            "Graphics/FourPanel/Heads/Misc/37", "Graphics/FourPanel/Heads/Misc/38", "Graphics/FourPanel/Heads/Misc/39", "Graphics/FourPanel/Heads/Misc/40",
            "Graphics/FourPanel/Heads/Misc/41", "Graphics/FourPanel/Heads/Misc/42", "Graphics/FourPanel/Heads/Misc/43", "Graphics/FourPanel/Heads/Misc/44",
            "Graphics/FourPanel/Heads/Misc/45", "Graphics/FourPanel/Heads/Misc/47", "Graphics/FourPanel/Heads/Misc/48", "Graphics/FourPanel/Heads/Misc/49",
            "Graphics/FourPanel/Heads/Misc/50", "Graphics/FourPanel/Heads/Misc/51",
            "Graphics/FourPanel/Heads/Masks/1", "Graphics/FourPanel/Heads/Masks/2", "Graphics/FourPanel/Heads/Masks/3", "Graphics/FourPanel/Heads/Masks/4",
            "Graphics/FourPanel/Heads/Masks/5", "Graphics/FourPanel/Heads/Masks/6",
            "Graphics/FourPanel/Heads/Misc/cowboy1", "Graphics/FourPanel/Heads/Misc/cowboy2", "Graphics/FourPanel/Heads/Misc/cowboy3", "Graphics/FourPanel/Heads/Misc/cowboy4",
            "Graphics/FourPanel/Heads/Misc/cowboy5"
        };
        /// <summary>
        /// Suit-wearing heads taken from the Business Tough, Old and Tough folders.
        /// </summary>
        private readonly string[] suitheadPaths = new string[] {
            "Graphics/FourPanel/Heads2/Business Tough/1", "Graphics/FourPanel/Heads2/Business Tough/2", "Graphics/FourPanel/Heads2/Business Tough/3", "Graphics/FourPanel/Heads2/Business Tough/4",
            "Graphics/FourPanel/Heads2/Business Tough/5", "Graphics/FourPanel/Heads2/Business Tough/6", "Graphics/FourPanel/Heads2/Business Tough/7", "Graphics/FourPanel/Heads2/Business Tough/8",
            "Graphics/FourPanel/Heads/Old/1", "Graphics/FourPanel/Heads/Old/2", "Graphics/FourPanel/Heads/Old/3", "Graphics/FourPanel/Heads/Old/4",
            "Graphics/FourPanel/Heads/Old/5", "Graphics/FourPanel/Heads/Old/6", "Graphics/FourPanel/Heads/Old/2", "Graphics/FourPanel/Heads/Old/2",
            "Graphics/FourPanel/Heads/Old/7",
            "Graphics/FourPanel/Heads2/Tough/3", "Graphics/FourPanel/Heads2/Tough/4", "Graphics/FourPanel/Heads2/Tough/7", "Graphics/FourPanel/Heads2/Tough/8",
            "Graphics/FourPanel/Heads2/Tough/10", "Graphics/FourPanel/Heads2/Tough/11", "Graphics/FourPanel/Heads2/Tough/12", "Graphics/FourPanel/Heads2/Tough/13",
            "Graphics/FourPanel/Heads2/Tough/16", "Graphics/FourPanel/Heads2/Tough/18", "Graphics/FourPanel/Heads2/Tough/20", "Graphics/FourPanel/Heads2/Tough/22"
        };
        /// <summary>
        /// Military heads: pilot, beret and military textures plus four Tough heads.
        /// </summary>
        private readonly string[] militaryheadPaths = new string[] {
            "Graphics/FourPanel/Heads2/Military/pilot1", "Graphics/FourPanel/Heads2/Military/pilot2", "Graphics/FourPanel/Heads2/Military/pilot3", "Graphics/FourPanel/Heads2/Military/pilot4",
            "Graphics/FourPanel/Heads2/Military/head.military1", "Graphics/FourPanel/Heads2/Military/beret1", "Graphics/FourPanel/Heads2/Military/beret2", "Graphics/FourPanel/Heads2/Military/beret3",
            "Graphics/FourPanel/Heads2/Tough/6", "Graphics/FourPanel/Heads2/Tough/10", "Graphics/FourPanel/Heads2/Tough/18", "Graphics/FourPanel/Heads2/Tough/4"
        };
        /// <summary>
        /// The same four kidnapper masks repeated three times, twelve entries in all.
        /// </summary>
        private readonly string[] kidnapperheadPaths = new string[] {
            "Graphics/FourPanel/Heads2/Masks/kidnapper1", "Graphics/FourPanel/Heads2/Masks/kidnapper2", "Graphics/FourPanel/Heads2/Masks/kidnapper3", "Graphics/FourPanel/Heads2/Masks/kidnapper4",
            "Graphics/FourPanel/Heads2/Masks/kidnapper1", "Graphics/FourPanel/Heads2/Masks/kidnapper2", "Graphics/FourPanel/Heads2/Masks/kidnapper3", "Graphics/FourPanel/Heads2/Masks/kidnapper4",
            "Graphics/FourPanel/Heads2/Masks/kidnapper1", "Graphics/FourPanel/Heads2/Masks/kidnapper2", "Graphics/FourPanel/Heads2/Masks/kidnapper3", "Graphics/FourPanel/Heads2/Masks/kidnapper4"
        };
        /// <summary>
        /// Five identical pageant contestant entries followed by kidnapper masks, twelve entries in
        /// all.
        /// </summary>
        private readonly string[] pageantcontestantheadPaths = new string[] {
            "Graphics/FourPanel/Heads2/Women/Pageant Contestants/pageantcontestant1", "Graphics/FourPanel/Heads2/Women/Pageant Contestants/pageantcontestant1",
            "Graphics/FourPanel/Heads2/Women/Pageant Contestants/pageantcontestant1", "Graphics/FourPanel/Heads2/Women/Pageant Contestants/pageantcontestant1",
            "Graphics/FourPanel/Heads2/Women/Pageant Contestants/pageantcontestant1",
            "Graphics/FourPanel/Heads2/Masks/kidnapper2", "Graphics/FourPanel/Heads2/Masks/kidnapper3", "Graphics/FourPanel/Heads2/Masks/kidnapper4",
            "Graphics/FourPanel/Heads2/Masks/kidnapper1", "Graphics/FourPanel/Heads2/Masks/kidnapper2", "Graphics/FourPanel/Heads2/Masks/kidnapper3", "Graphics/FourPanel/Heads2/Masks/kidnapper4"
        };
        /// <summary>
        /// Biker heads from the Street Tough and Tough folders.
        /// </summary>
        private readonly string[] bikerheadPaths = new string[] {
            "Graphics/FourPanel/Heads2/Street Tough/1", "Graphics/FourPanel/Heads2/Street Tough/2", "Graphics/FourPanel/Heads2/Street Tough/3", "Graphics/FourPanel/Heads2/Street Tough/4",
            "Graphics/FourPanel/Heads2/Street Tough/5", "Graphics/FourPanel/Heads2/Street Tough/6", "Graphics/FourPanel/Heads2/Street Tough/7", "Graphics/FourPanel/Heads2/Street Tough/8",
            "Graphics/FourPanel/Heads2/Street Tough/9", "Graphics/FourPanel/Heads2/Street Tough/10", "Graphics/FourPanel/Heads2/Street Tough/11", "Graphics/FourPanel/Heads2/Street Tough/12",
            "Graphics/FourPanel/Heads2/Street Tough/13", "Graphics/FourPanel/Heads2/Street Tough/14",
            "Graphics/FourPanel/Heads2/Tough/3", "Graphics/FourPanel/Heads2/Tough/4", "Graphics/FourPanel/Heads2/Tough/7", "Graphics/FourPanel/Heads2/Tough/5",
            "Graphics/FourPanel/Heads2/Tough/6", "Graphics/FourPanel/Heads2/Tough/7", "Graphics/FourPanel/Heads2/Tough/9", "Graphics/FourPanel/Heads2/Tough/10",
            "Graphics/FourPanel/Heads2/Tough/11", "Graphics/FourPanel/Heads2/Tough/12", "Graphics/FourPanel/Heads2/Tough/14", "Graphics/FourPanel/Heads2/Tough/16",
            "Graphics/FourPanel/Heads2/Tough/17", "Graphics/FourPanel/Heads2/Tough/19", "Graphics/FourPanel/Heads2/Tough/21", "Graphics/FourPanel/Heads2/Tough/23",
            "Graphics/FourPanel/Heads2/Tough/24"
        };
        /// <summary>
        /// Luchador heads and the luchador leg colors after them both hold 19 entries, so one index
        /// fits both arrays.
        /// </summary>
        private readonly string[] luchadorheadPaths = new string[] {
            "Graphics/FourPanel/Heads/Luchadors/1", "Graphics/FourPanel/Heads/Luchadors/2", "Graphics/FourPanel/Heads/Luchadors/3", "Graphics/FourPanel/Heads/Luchadors/4",
            "Graphics/FourPanel/Heads/Luchadors/5", "Graphics/FourPanel/Heads/Luchadors/6", "Graphics/FourPanel/Heads/Luchadors/7", "Graphics/FourPanel/Heads/Luchadors/8",
            "Graphics/FourPanel/Heads/Luchadors/9", "Graphics/FourPanel/Heads/Luchadors/10", "Graphics/FourPanel/Heads/Luchadors/11", "Graphics/FourPanel/Heads/Luchadors/12",
            "Graphics/FourPanel/Heads/Luchadors/13", "Graphics/FourPanel/Heads/Luchadors/14", "Graphics/FourPanel/Heads/Luchadors/15", "Graphics/FourPanel/Heads/Luchadors/16",
            "Graphics/FourPanel/Heads/Luchadors/17", "Graphics/FourPanel/Heads/Luchadors/18", "Graphics/FourPanel/Heads/Luchadors/11"
        };
        private readonly Color[] luchadorlegcolors = new Color[] {
            Color.Red, Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Yellow, Color.DarkRed, Color.DarkBlue, Color.Crimson, Color.Lime,
            Color.Blue, Color.DarkBlue, Color.Purple, Color.Gray, Color.Yellow, Color.DarkMagenta, Color.Red, Color.Blue, Color.BlueViolet
        };
        /// <summary>
        /// Each row pairs a texture path in column 0 with a display string in column 1; some rows
        /// share a texture but carry different strings.
        /// </summary>
        private readonly string[,] bigheadPaths = new string[,] {
            { "Graphics/FourPanel/Heads/Big Heads/bighead", "Big Mitch" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead2", "Butch" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead3", "Alpha" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead4", "Zeke" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead5", "Crusher" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead6", "Killer Kurt" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead7", "Lenin" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead8", "Cosmos" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead9", "Briggs" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead10", "Fat Earl" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead11", "Che" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead12", "Gol" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead13", "Ixta" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead14", "Oliver" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead14", "Olaf" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead15", "Yovanni" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead16", "Biggins" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead17", "Jose" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead18", "Rat-Kon" }
        };
        /// <summary>
        /// Same two-column layout as bigheadPaths: seven butcher rows, then twelve rows identical
        /// to the last twelve rows of bigheadPaths.
        /// </summary>
        private readonly string[,] bigbutcherheadPaths = new string[,] {
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher1", "Slice" },
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher1", "Burger" },
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher1", "Butcher Z" },
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher2", "T Bone" },
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher2", "Splatter" },
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher5", "Teddy" },
            { "Graphics/FourPanel/Heads2/Big Butchers/bigbutcher5", "Tonkin" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead8", "Cosmos" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead9", "Briggs" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead10", "Fat Earl" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead11", "Che" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead12", "Gol" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead13", "Ixta" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead14", "Oliver" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead14", "Olaf" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead15", "Yovanni" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead16", "Biggins" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead17", "Jose" },
            { "Graphics/FourPanel/Heads/Big Heads/bighead18", "Rat-Kon" }
        };
        /// <summary>
        /// Zombie head textures, with a few paths repeated.
        /// </summary>
        private readonly string[] ZombieHeads = new string[] {
            "Graphics/FourPanel/Heads2/Zombies/zombie chet", "Graphics/FourPanel/Heads2/Zombies/zombie9", "Graphics/FourPanel/Heads2/Zombies/zombie8", "Graphics/FourPanel/Heads2/Zombies/zombie10",
            "Graphics/FourPanel/Heads2/Zombies/zombie11", "Graphics/FourPanel/Heads2/Zombies/zombie parker", "Graphics/FourPanel/Heads2/Zombies/zombie hip hop", "Graphics/FourPanel/Heads2/Zombies/zombie bean",
            "Graphics/FourPanel/Heads2/Zombies/zombie13", "Graphics/FourPanel/Heads2/Zombies/zombie12", "Graphics/FourPanel/Heads2/Zombies/zombie bill gildan", "Graphics/FourPanel/Heads2/Zombies/zombie sten baples",
            "Graphics/FourPanel/Heads2/Zombies/zombie tarean jones", "Graphics/FourPanel/Heads2/Zombies/zombie dog thrower", "Graphics/FourPanel/Heads2/Zombies/zombie frostfan", "Graphics/FourPanel/Heads2/Zombies/zombie dog thrower",
            "Graphics/FourPanel/Heads2/Zombies/zombie parker", "Graphics/FourPanel/Heads2/Zombies/zombie hip hop"
        };
        /// <summary>
        /// Vampire head list that also includes several zombie textures.
        /// </summary>
        private readonly string[] VampireHeads = new string[] {
            "Graphics/FourPanel/Heads2/Zombies/vampire benjamin spanklin", "Graphics/FourPanel/Heads2/Zombies/vampire glasspuncher", "Graphics/FourPanel/Heads2/Zombies/vampire leaker", "Graphics/FourPanel/Heads2/Zombies/vampire carthrower",
            "Graphics/FourPanel/Heads2/Zombies/vampire benjamin spanklin", "Graphics/FourPanel/Heads2/Zombies/vampire carthrower", "Graphics/FourPanel/Heads2/Zombies/vampire leaker", "Graphics/FourPanel/Heads2/Zombies/vampire glasspuncher",
            "Graphics/FourPanel/Heads2/Zombies/vampire glasspuncher", "Graphics/FourPanel/Heads2/Zombies/zombie12", "Graphics/FourPanel/Heads2/Zombies/zombie bill gildan", "Graphics/FourPanel/Heads2/Zombies/zombie sten baples",
            "Graphics/FourPanel/Heads2/Zombies/zombie tarean jones", "Graphics/FourPanel/Heads2/Zombies/zombie carthrower", "Graphics/FourPanel/Heads2/Zombies/zombie dogthrower", "Graphics/FourPanel/Heads2/Zombies/zombie dogthrower"
        };
        /// <summary>
        /// Twelve body textures, the first a bare flesh texture and the rest clothed body variants.
        /// </summary>
        private readonly string[] bodyPaths = new string[] {
            "Graphics/FourPanel/Bodies/flesh401", "Graphics/FourPanel/Bodies/body40.wifebeater2", "Graphics/FourPanel/Bodies/body40.teeshirt1", "Graphics/FourPanel/Bodies/body40.vest1",
            "Graphics/FourPanel/Bodies/body40", "Graphics/FourPanel/Bodies/body40.prisoner2", "Graphics/FourPanel/Bodies/body40.wifebeater", "Graphics/FourPanel/Bodies/body40.fatwifebeater",
            "Graphics/FourPanel/Bodies/body40.teeshirt1", "Graphics/FourPanel/Bodies/body40.vest1", "Graphics/FourPanel/Bodies/body40.tattoos", "Graphics/FourPanel/Bodies/body40.cultist"
        };
        /// <summary>
        /// Eleven flesh tints in which every even index is White, so half the slots leave the
        /// texture untinted.
        /// </summary>
        private readonly Color[] fleshColors = new Color[] { Color.White, Color.Tan, Color.White, Color.SaddleBrown, Color.White, Color.Beige, Color.White, Color.Chocolate, Color.White, Color.LightYellow, Color.White };
        /// <summary>
        /// General body tints; this list and protesterbodyColors both hold 23 entries.
        /// </summary>
        private readonly Color[] bodyColors = new Color[] {
            Color.White, Color.Tan, Color.DarkBlue, Color.DarkKhaki, Color.DarkGreen, Color.DarkRed, Color.Olive, Color.DarkBlue, Color.DarkSeaGreen, Color.Gray,
            Color.DarkGoldenrod, Color.Chocolate, Color.DarkOliveGreen, Color.DarkSlateGray, Color.Black, Color.Sienna, Color.Black, Color.Silver, Color.DimGray, Color.DarkGray,
            Color.Brown, Color.DarkTurquoise, Color.DarkViolet
        };
        private readonly Color[] protesterbodyColors = new Color[] {
            Color.White, Color.Blue, Color.DarkBlue, Color.Red, Color.Purple, Color.Magenta, Color.Orange, Color.DarkBlue, Color.DarkSeaGreen, Color.Green,
            Color.Yellow, Color.Pink, Color.DarkOliveGreen, Color.DarkSlateGray, Color.Black, Color.Plum, Color.Black, Color.PapayaWhip, Color.Fuchsia, Color.BlueViolet,
            Color.OrangeRed, Color.Turquoise, Color.Violet
        };
        /// <summary>
        /// Eleven leg tints, the same length as the skinhead and red bandana leg lists.
        /// </summary>
        private readonly Color[] legColors = new Color[] { Color.White, Color.Tan, Color.DarkBlue, Color.DarkKhaki, Color.DarkOliveGreen, Color.Gray, Color.DarkGray, Color.DarkBlue, Color.White, Color.Gray, Color.SlateBlue };
        private bool isJumpingOntoYacht = false;
        public bool isRidingInVan = false;
        private bool felltodeath = false;
        public int falldepthoffset = 0;
        /// <summary>
        /// A new person starts on the ground and solid both to the world and to other persons.
        /// </summary>
        private bool isOnGround = true;
        private bool isSolid = true;
        private bool isSolidToPerson = true;
        /// <summary>
        /// Throw state: direction, power, starting Y, the X break point and whether that break has
        /// been reached, all starting cleared.
        /// </summary>
        private bool isThrown = false;
        private int throwndirection = 0;
        private float thrownpower = 0f;
        private float thrownystart = 0f;
        private float thrownxbreak = 0f;
        private bool thrownmetbreak = false;
        private int framecount = 0;
        /// <summary>
        /// Strike reach defaults; huge bodies get 75 and 70 in the constructor.
        /// </summary>
        private int strikeheight = 35;
        private int strikez = 30;
        /// <summary>
        /// Public four-slot flag arrays, all starting true, one array per kind of strike.
        /// </summary>
        public bool[] DashStrikeAllowed = new bool[] { true, true, true, true };
        public bool[] JumpKickStrikeAllowed = new bool[] { true, true, true, true };
        public bool[] ThrownPersonStrikeAllowed = new bool[] { true, true, true, true };

        /// <summary>
        /// Builds one person for a fight scene. Stats are layered: field defaults, then constructor
        /// baselines, then LoadContent and TestProgress, then boss, huge-body and difficulty
        /// scaling that multiply whatever values are in place at that point. Reordering these steps
        /// changes the final numbers.
        /// </summary>
        public Person(Level level, FightScene f, Vector2 position, int type, float progressline, bool isboss, PersonState startstate, Object vehicle, bool Spawned)
        {
            wasSpawned = Spawned;
            this.vehicle = vehicle;
            // type is stored before LoadContent and is later compared with specific values to
            // choose the boss bee break point.
            this.type = type;
            // Baseline defenses set here replace the field defaults of 0 and 1; anything
            // LoadContent assigns will in turn replace these.
            StrikeDefense = 4;
            JumpKickDefense = 5;
            ProjectileDefense = 5;
            CounterAttack = 1;
            this.level = level;
            fightscene = f;
            this.progressline = progressline;
            idleanimation = 0;
            isBoss = isboss;
            currentstate = startstate;
            // Position and StartPosition both take the spawn point, so StartPosition keeps it
            // after the person moves.
            Position = position;
            isAlive = true;
            // Baseline health and knockout limits; e.g. a non-huge boss on Normal goes from 24 to
            // 48 health and from 6 to 12 for kodamagelimit.
            maxhealth = 24;
            kodamage = 0;
            kodamagelimit = 6;
            senseTime = 1f;
            senseTime2 = 5f;
            WaitForWhatRange = 100;
            StartPosition = position;
            tint = Color.White;
            // A pooled electricity Object is created per person, deactivated so it stays hidden
            // until something activates it, and added to the scene's object list.
            electricity = new Object(level, fightscene, new Vector2(0f, 0f), 216, null, null, 0, 0, false);
            electricity.IsPooled = true;
            electricity.Deactivate();
            fightscene.Objects.Add(electricity);
            // Unlike the electricity object, the heart icon is built with this person passed in,
            // and starts deactivated.
            hearticon = new Object(level, fightscene, new Vector2(0f, 0f), 117, null, this, 0, 0, false);
            hearticon.Deactivate();
            fightscene.Objects.Add(hearticon);
            // LoadContent runs before any scaling, so values it sets are the ones the boss and
            // difficulty blocks multiply.
            LoadContent();
            // Checked against the player's current progress line right after content loads.
            TestProgress(fightscene.PlayerProgressLine);
            // First boss block, skipped for huge bodies (bodysize 3) and when
            // overridebossmultiplier is set; bodysize is not assigned in this constructor, so its
            // value must already be in place by this point.
            if (isBoss && bodysize != 3 && !overridebossmultiplier)
            {
                currentstate = PersonState.waitforrange;
                maxhealth *= 2;
                maxsenseTime = 0.45f;
                // Integer division halves the fight index; e.g. FightIndex 9 gives 60 + 4 = 64,
                // replacing the baseline 4 outright.
                StrikeDefense = 60 + fightscene.FightIndex / 2;
                maxescapeholdTime = 0.2f;
                // With the baseline 5 this gives 50, which the later boss floor of 25 leaves
                // unchanged.
                ProjectileDefense *= 10;
                kodamagelimit *= 2;
                Strength *= 2;
                JumpKickDefense *= 2;
                // A low counter-attack chance is lifted to 40; the baseline 1 becomes 40, while a
                // value of 10 or more is kept.
                if (CounterAttack < 10)
                {
                    CounterAttack = 40;
                }
                ChanceOfCombo *= 2;
                weight = 9;
                attack_jumpkick = 10;
                givesexperience = 20;
                dropfruitbeforedeathchance = 3;
            }
            // Huge bodies strike higher, join the scene's HugePersons list, and get a fruit drop
            // chance of at least 5.
            if (bodysize == 3)
            {
                strikeheight = 75;
                strikez = 70;
                fightscene.HugePersons.Add(this);
                if (dropfruitbeforedeathchance < 5)
                {
                    dropfruitbeforedeathchance = 5;
                }
            }
            // Runs for every boss, huge or not; for a huge boss that skipped the first block it is
            // the only boss adjustment.
            if (isBoss)
            {
                currentstate = PersonState.waitforrange;
                // Floors rather than multiplies: a huge boss keeps baseline ProjectileDefense 5
                // until this raises it to 25, and ProjectileKnockBack goes from 0 to 33.
                if (ProjectileDefense < 25)
                {
                    ProjectileDefense = 25;
                }
                if (ProjectileKnockBack < 33)
                {
                    ProjectileKnockBack = 33;
                }
                // Every boss type except 40 and 99 gets break point 10; types 71, 92 and 88 then
                // get 15 instead, since the second check runs after the first.
                if (type != 40 && type != 99)
                {
                    BeeBreakPoint = 10;
                }
                if (type == 71 || type == 92 || type == 88)
                {
                    BeeBreakPoint = 15;
                }
                StingCount = 0;
                // On Normal and Baby, each earlier attempt at the boss removes 10 health, but only
                // while the result stays above half. E.g. 48 health with 2 attempts gives 28,
                // which is above 24 and is used; with 3 attempts it gives 18, so health stays at
                // 48 rather than being clamped to 24.
                if (Global.Difficulty == (int)GameLevel.Normal || Global.Difficulty == (int)GameLevel.Baby)
                {
                    int reducedhealth = maxhealth - Global.AttemptsToBeatBoss * 10;
                    if (reducedhealth > maxhealth / 2)
                    {
                        maxhealth = reducedhealth;
                    }
                }
            }
            // Hardcore and TimeLord scale the already boss-scaled values: health and knockout
            // limit are multiplied by MaxStateTime and truncated to int, and counter-attack and
            // combo are tripled, e.g. a boss CounterAttack of 40 becomes 120.
            if (Global.Difficulty == (int)GameLevel.Hardcore || Global.Difficulty == (int)GameLevel.TimeLord)
            {
                maxhealth = (int)(maxhealth * MaxStateTime);
                Strength *= 2;
                ProjectileDefense *= 2;
                kodamagelimit = (int)(kodamagelimit * MaxStateTime);
                JumpKickDefense *= 2;
                CounterAttack *= 3;
                ChanceOfCombo *= 3;
            }
            // Health is filled only after all scaling, so the person starts at the final maximum.
            health = maxhealth;
            // isEnemy starts true and this constructor never changes it, so this branch runs only
            // if a call made earlier in the constructor cleared it. The first person in the scene
            // becomes the target, or the person itself when the list is empty, so the target is
            // never left unset.
            if (!isEnemy)
            {
                if (fightscene.Persons.Count > 0)
                {
                    currentpersontarget = fightscene.Persons[0];
                }
                else
                {
                    currentpersontarget = this;
                }
                CurrentTargetIsPlayer = false;
            }
            // One roll sets a shared speed factor for idle, both taunts and point: below 20 gives
            // 1.05, below 40 gives 1.1, below 60 gives 0.95, below 80 gives 0.9, and any higher
            // roll leaves the variation as it was.
            int speedroll = fightscene.GetRandom();
            if (speedroll < 20)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 1.05f;
                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 1.05f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 1.05f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 1.05f;
            }
            else if (speedroll < 40)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 1.1f;
                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 1.1f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 1.1f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 1.1f;
            }
            else if (speedroll < 60)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 0.95f;
                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 0.95f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 0.95f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 0.95f;
            }
            else if (speedroll < 80)
            {
                fightAnimation.AnimationSpeedVariation[idleanimation] = 0.9f;
                fightAnimation.AnimationSpeedVariation[tauntanimation1] = 0.9f;
                fightAnimation.AnimationSpeedVariation[tauntanimation2] = 0.9f;
                fightAnimation.AnimationSpeedVariation[pointanimation] = 0.9f;
            }
            // Played after the speed variation is set, so the idle animation already runs at the
            // varied speed.
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
            // The lucite block is rendered first; its object is then created with this person
            // passed in, deactivated and added to the scene like the other helper objects.
            RenderLuciteBlock();
            luciteblockobj = new Object(level, fightscene, new Vector2(0f, 0f), 209, null, this, 0, 0, false);
            luciteblockobj.Deactivate();
            fightscene.Objects.Add(luciteblockobj);
            // Checked last, after health was filled, so a person starting dead ends with health 0
            // and isAlive false whatever the scaling produced.
            if (currentstate == PersonState.dead)
            {
                isAlive = false;
                health = 0;
            }
            // The person number comes from how many persons the scene holds at construction time,
            // or 0 when no scene is given.
            int personcount = 0;
            if (f != null)
            {
                personcount = f.Persons.Count;
            }
            StorePersonNumber(personcount);
        }
    }
}

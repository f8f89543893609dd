#region File Description
//-----------------------------------------------------------------------------
// Player.cs
//
//-----------------------------------------------------------------------------
#endregion

#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// Our fearless adventurer!
    /// </summary>
    partial class Player
    {
        #region timer constants
        /// <summary>
        /// These limits are const, so they are fixed at compile time and shared by every Player.
        /// The per-player timer fields with similar names, such as knockdownTime, getupTime,
        /// shoveTime, rollTime, downTime and hurtbytrapTime, are ordinary fields declared further
        /// down.
        /// </summary>
        const float MaxHurtTime = 0.05f;

        const float HurtByTrapTime = 1f;
        const float MaxDashTime = 1f;
        const float MaxKnockDownTime = 1f;
        const float MaxGetUpTime = 0.5f;
        const float ShoveTime = 0.4f;
        const float RollTime = 0.25f;
        const float DropTime = 0.4f;
        const float MaxDownTime = 1.5f;
        const float MaxFlashTime = 6f;

        #endregion

        #region Constants: buttons, sizes and  speed
        /// <summary>
        /// MoveStickScale is 1.0, so multiplying a stick reading by it leaves the reading unchanged
        /// until this constant is edited.
        /// </summary>
        const float MoveStickScale = 1.0f;

        // Constants for controling horizontal movement
        const float MoveAcceleration = 7000.0f;

        /// <summary>
        /// There are two drag factors, one for the ground and one for the air, and the ground value
        /// is the smaller one (0.48 against 0.65). GroundDragFactorPlus, declared later, starts at
        /// 0 and is not const.
        /// </summary>
        const float GroundDragFactor = 0.48f;
        const float AirDragFactor = 0.65f;

        // Constants for controlling vertical movement
        const float MaxJumpTime = 0.3f;
        /// <summary>
        /// JumpLaunchVelocity is negative while GravityAcceleration is positive, so the launch and
        /// gravity have opposite signs on the same axis. JumpKickGravityAcceleration (800) is less
        /// than a third of the normal 2500. MaxFallSpeed is written as the integer 500 but is
        /// stored as a float.
        /// </summary>
        const float JumpLaunchVelocity = -5000.0f;
        const float GravityAcceleration = 2500.0f;
        const float JumpKickGravityAcceleration = 800.0f;
        const float MaxFallSpeed = 500;
        const float JumpControlPower = 0.05f;

        /// <summary>
        /// Gamepad bindings are const, so every player uses the same buttons. Keyboard bindings
        /// further down are instead copied from Global.KeyBindings for each instance.
        /// </summary>
        const Buttons JumpButton = Buttons.A;
        const Buttons DefendButton = Buttons.LeftTrigger;
        const Buttons PunchButton = Buttons.X;
        const Buttons KneeButton = Buttons.Y;
        const Buttons GrabButton = Buttons.B;
        const Buttons SpecialButton = Buttons.RightTrigger;
        const Buttons TogglePlayerIconButton = Buttons.LeftStick;
        #endregion

        #region reference variables
        /// <summary>
        /// The constructor assigns level and fightscene once. fightscene can later be replaced
        /// through the FightScene setter, but level has only a getter.
        /// </summary>
        private Level level;
        private FightScene fightscene;

        Color uniformcolor;

        /// <summary>
        /// The constructor stores logicalgamerindex as given and derives playerindex from it
        /// through LogicalGamer.GetPlayerIndex. The two stay consistent only while neither one is
        /// reassigned on its own.
        /// </summary>
        LogicalGamerIndex logicalgamerindex;
        PlayerIndex playerindex;
        int experience_nextlevel;
        /// <summary>
        /// kodamage and kodamagelimit are exposed unchanged through KODamage and KODamageLimit, and
        /// both properties have public setters.
        /// </summary>
        int kodamage;
        int kodamagelimit;

        /// <summary>
        /// The constructor copies this from the fight scene's PlayerTint. Color is a struct, so
        /// later changes to the scene's tint do not reach this field.
        /// </summary>
        public Color PlayerTint;
        #endregion
        #region Physics State

        /// <summary>
        /// framecount and testcount both start at zero. testcount can be read and written through
        /// TestCount.
        /// </summary>
        private int framecount = 0;
        private int testcount = 0;

        /// <summary>
        /// isEnemy defaults to false and other code sets it through IsEnemy. MakeHiyaSound and
        /// IsAICharacter are public fields that also start false.
        /// </summary>
        private bool isEnemy = false;
        public bool MakeHiyaSound = false;
        public bool IsAICharacter = false;

        #endregion

        #region Button release/press timers and checkers (to prevent autofire of buttons, etc.
        bool presstoggleplayericon = false;

        /// <summary>
        /// These three flags are public, so code outside this class can read or clear them
        /// directly. Their isholdingSimpleSpecial counterparts further down are private.
        /// </summary>
        public bool pressingSimpleSpecial1 = false;
        public bool pressingSimpleSpecial2 = false;
        public bool pressingSimpleSpecial3 = false;

        bool pressingRoll = false;
        bool pressingHeal = false;

        bool holdingSpecial = false;
        bool SpecialStartedFromKeyboard = false;

        Buttons lastbutton;
        Buttons lastdirection;
        /// <summary>
        /// Both timers start at 0 and both buffers start at 1.5. releaselastbutton and
        /// releaselastdirection below both start true, but only releaselastbutton is public.
        /// </summary>
        float lastbuttontimer = 0f;
        float lastdirectiontimer = 0f;
        float lastbuttonBuffer = 1.5f;
        float lastdirectionBuffer = 1.5f;

        public bool releaselastbutton = true;
        bool releaselastdirection = true;


        /// <summary>
        /// Player current Horizontal Movement Setting.
        /// </summary>
        public float movement = 0.0f;

        /// <summary>
        /// Player current Vertical Movement Setting.
        /// </summary>
        public float movementy = 0.0f;

        bool holdingright = false;
        bool holdingleft = false;

        float rightstickmovement = 0f;
        float rightstickmovementy = 0f;
        float lastrightstickmovement = 0f;
        bool holdingrightstick = false;

        bool holdingUp = false;
        #endregion


        #region references to more objects
        Object vehicle; // Can hook the player up to a vehicle object.
        /// <summary>
        /// Of these references, only poweraura is built in the constructor from the position
        /// argument with this player passed in. bloodspurt, phoenix and electricity are built at
        /// (0,0) and marked pooled. The remaining references have no initializer and start null.
        /// </summary>
        Object poweraura;
        Object bloodspurt;
        Object phoenix;
        Object electricity;
        Object liftedobject;
        /// <summary>
        /// holdingthisperson is typed Person, while the other references in this group are typed
        /// Object.
        /// </summary>
        Person holdingthisperson;
        Object holdingthisobject;
        #endregion

        #region thow animation options
        /// <summary>
        /// currentthrowangle starts at 0. throwangles has 18 entries and throwangles2 has 35, so
        /// any index used with them must stay below those counts, or the access throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int currentthrowangle = 0;
        float[] throwangles = {-2.5f, 2.5f, 0f, 5f, 2.5f, 2.5f, 5f, 0f, 2.5f, -2.5f, 0f, -5f, -2.5f, -2.5f, -5f, 0f, -2.5f, -2.5f};
        public float[] throwangles2 = {-3.75f, 1.25f, -2.5f, 2.5f, -1.25f, 3.75f, 0f, 5f, 1.25f, 3.75f, 2.5f, 2.5f, 3.75f, 1.25f, 5f, 0f, 3.75f, -1.25f, 2.5f, -2.5f, 1.25f, -3.75f, 0f, -5f, -1.25f, -3.75f, -2.5f, -2.5f, -3.75f, -1.25f, -5f, 0f, -3.75f, -3.75f, -2.5f};


        #endregion

        #region animation options

        // To wrap the sprite sheet animation, we take advantage of a new feature in the Framework: 
        // effects. The animation normally faces right, so we just need to check if it should be flipped
        // vertically when it's facing left.
        SpriteEffects flip = SpriteEffects.None;

        int hitanimationnumber = 20;
        bool replacelegs = false; // adding legs during the game
        int leglevel = 15; // adding legs during the game
        /// <summary>
        /// StartReplaceLegTimer is public and starts at 0. The private replacelegs, leglevel and
        /// resetReplaceLegs fields next to it have no public accessor shown here.
        /// </summary>
        public float StartReplaceLegTimer = 0f;
        bool resetReplaceLegs = false;
        public Color BlurTint = new Color(0, 160, 128);

        int holdingobjectanimation = 12;

        /// <summary>
        /// idleanimation starts at 0 and is reachable through IdleAnimation. defaultidleanimation
        /// and storedidleanimation also start at 0 but are public fields with no property.
        /// </summary>
        int idleanimation = 0;
        public int defaultidleanimation = 0;
        int kickanimation = 5;
        int backstrikeanimation = 4;
        int stompdownanimation = 29;
        int stompupanimation = 55;
        public int storedidleanimation = 0;
        public int walkanimation = 1;
        public int runanimation = 19;
        public int jumpanimation = 14;

        /// <summary>
        /// The constructor replaces all three riding animation numbers when the fight scene's Type
        /// equals 139, so these initial values hold only for other scene types.
        /// </summary>
        public int ridinganimation = 166;
        public int ridingjumpanimation = 167; // Jump animation if riding vehicle
        public int ridingstoppedanimation = 169; // Stopped animation if riding vehicle
        int throwfromoverheadanimation = 21;
        int liftbluntanimation = 35;
        int setdownbluntanimation = 37;
        int swingbluntanimation = 24;

        int swingandthrowbluntanimation = 195;

        int liftknifeanimation = 85;
        int setdownknifeanimation = 86;
        int holdknifeanimation = 87;
        int throwknifeanimation = 88;

        int hurtknifeanimation = 102;

        /// <summary>
        /// talkanimation and talkknifeanimation both start at 79, so both cases use the same
        /// animation number until one of them is changed.
        /// </summary>
        public int talkanimation = 79;
        int talkknifeanimation = 79;

        int skillflashcolors = 4;
        int runningkickloopcounter = 0;
        int flashkickcolor = 120;
        int flashpunchcolor = 124;

        int dashspinoutline = 135;
        int dashsweepoutline = 127;

        bool heartreleaseallowed = false;
        bool kodoshinreleaseallowed = false;

        bool felltodeath = false;
        int falldepthoffset = 0;

        public bool balance = false;
        bool throwweapon = false;
        /// <summary>
        /// strength starts at 5 and aiStrength at 1. Both have public read-write properties, as
        /// does defense, which starts at 0.
        /// </summary>
        int strength = 5;
        int aiStrength = 1;
        int defense = 0;

        /// <summary>
        /// The five attribute values are public and all start at 0.
        /// </summary>
        public int strengthattributevalue = 0;
        public int speedattributevalue = 0;
        public int defenseattributevalue = 0;
        public int specialattributevalue = 0;
        public int uniqueattributevalue = 0;


        #endregion

        #region Helicopter & Plane related
        public bool IsLevitating = false;
        bool startedLevitate = false;
        public bool Crashed = false;
        bool stopped = false;
        float helicopterxoffset = 0f;
        int helicopterdepthoffset = -9999;
        float helicopteryoffset = 35f;

        bool usedonlylife = false;

        /// <summary>
        /// levelkilledon starts as FightSceneType.None and is read and written through
        /// LevelKilledOn.
        /// </summary>
        FightSceneType levelkilledon = FightSceneType.None;

        bool usedPhoenix = false; // Can choose a harped button, to trigger auto death avoidance
        int maxphoenix = 0; // Max phoenix life per match
        int phoenixnumused = 0; // Number of phoenix used so far this fight
        int catchhelicopterAnimation = 12;
        #endregion Helicopter
        #region Player State/Life techinical variables

        // Player state
        FightAnimation fightAnimation;

        /// <summary>
        /// CanBeHit reads its answer from sprite. The constructor also resets the helicopter shadow
        /// fields of sprite after LoadContent and DefineCharacteristics have run.
        /// </summary>
        FightAnimationPlayer sprite;

        #region Character Selection
        bool firststartoflevel = false;


        /// <summary>
        /// preston is only a field default: the constructor always overwrites it with its t
        /// argument before calling DefineCharacteristics(t).
        /// </summary>
        ValtaRaMember type = ValtaRaMember.preston;


        #endregion

        #region player state info
        /// <summary>
        /// health is a float while maxhealth is an int, and skill and maxskill are split the same
        /// way. The Health, MaxHealth, Special and MaxSpecial properties expose all four with
        /// setters.
        /// </summary>
        float health;
        int maxhealth;
        float skill;
        int maxskill;
        /// <summary>
        /// isAlive has no initializer, so it is false until something assigns it through IsAlive.
        /// </summary>
        bool isAlive;

        /// <summary>
        /// isActive starts true. IsActive has only a getter, so only code inside Player can change
        /// it. drawHud and unplugged are exposed in the same read-only way through DrawHud and
        /// UnPlugged.
        /// </summary>
        private bool isActive = true;
        


        bool drawHud = true;
        bool unplugged = false;



        public bool IgnoreCollisions = false;


        /// <summary>
        /// playerControl starts as PlayerControlState.player and can be switched from outside
        /// through PlayerControl.
        /// </summary>
        PlayerControlState playerControl = PlayerControlState.player;
        bool reachedcutsceneposition = false;
        bool issolidtoplayer = true;
        bool issolidtoobject = true;
        bool justlanded = false;
        float attemptsolidifyTime = 0f;

        #endregion
        #region player movement-injury states

        /// <summary>
        /// hurtTime and the other float timers without an initializer start at 0, the default for
        /// float fields. isRunning and isShooting likewise start false.
        /// </summary>
        float hurtTime;
        float cantinteractTime = 0f;
        bool isRunning;
        bool isShooting;

        /// <summary>
        /// Neither field has an initializer, so positionbeforeheld starts as the zero vector and
        /// heldby starts null.
        /// </summary>
        Vector2 positionbeforeheld;
        Person heldby;

        float timer1 = 0f;

        bool isHoldingObjectOverhead = false;
        bool isHoldingPersonOverhead = false;
        bool isJumpKicking = false;
        bool isHoldingPerson = false;
        int holdingPersonComboChain = 0;
        bool isHoldingObject = false;

        bool isHeldByPerson = false;
        /// <summary>
        /// pressestoescape starts at 0. heldoffsetx and heldoffsety below also start at 0.
        /// </summary>
        int pressestoescape = 0;

        int heldoffsetx = 0;
        int heldoffsety = 0;
        /// <summary>
        /// freezeframe starts at -1, which is a value no array index can take.
        /// </summary>
        int freezeframe = -1; // this is for using simple animations when in cutscenes and things of that nature

        bool SpinningKickInitiatedFromCombo = false;

        #region knockdown, knockback, getup, hurt
        int hitchain = 0; // Adjacent punch attacks increment this and it can trigger knockdown condition, 
        // or altered getup animation if player is getting up on punch to face.
        float maxchaintimer = 1.5f;
        /// <summary>
        /// chaintimer starts at 0 against a maxchaintimer of 1.5. grabchaintimer likewise starts at
        /// 0 against a maxgrabchaintimer of 6.
        /// </summary>
        float chaintimer = 0f;

        int grabchain = 0;
        float maxgrabchaintimer = 6f;
        float grabchaintimer = 0f;

        bool wasknockeddownbytrap = false;
        float knockdownTime;
        float knockbackTime;
        float getupTime;
        float shoveTime;
        bool shoving;
        float rollTime;
        bool isRolling;
        float downTime;
        bool isDown;

        bool jumping;
        /// <summary>
        /// jumpTime is public, unlike the other state flags in this group. MaxJumpTime, the const
        /// of 0.3 near the top, shares its name pattern.
        /// </summary>
        public float jumpTime;
        bool specialengaged;
        bool holdingDefend;
        bool holdingZoomIn;
        bool holdingZoomOut;
        bool holdingStart;
        bool pausing;
        bool isSkipping;
        bool facingLeft;

        bool isDashing = false;
        /// <summary>
        /// dashDirection starts at 1 rather than 0. dashspeed is 5 and dashdownspeed is 3.
        /// </summary>
        int dashDirection = 1;
        float dashspeed = 5f;
        float dashdownspeed = 3f;
        bool isDashingDown = false;

        /// <summary>
        /// Both knockback directions are ints that start at 0.
        /// </summary>
        int knockbackdirection = 0;
        int knockbackdirectiony = 0;
        
        int timesknockeddown = 0;
        int maxknockdowns = 99; // So after a player is knocked down x times, they stay down when attacked.

        float waittocontinueTime = 3f;

        /// <summary>
        /// hurtbytrapTime and canthealTime are public and start at 0. HurtByTrapTime near the top
        /// is a separate const with the value 1.
        /// </summary>
        public float hurtbytrapTime = 0f;
        public float canthealTime = 0f;

        private Color currentPlayerColor;

        #endregion
        #region Punch, Shove, Drop, Grab & Throw variables

        /// <summary>
        /// These four action flags are public, so other classes can read and set them directly.
        /// </summary>
        public bool punching = false;
        public bool kicking = false;
        public bool grabbing = false;
        public bool bbuttoninteracting = false;

        float gunCharge = 0f;
        float doorCharge = 0f;

        float powerUpJumpPower = 0.0f;
        float powerUpRunPower = 0.0f;

        /// <summary>
        /// All three rage multipliers start at 1.0, so multiplying by them changes nothing until
        /// they are assigned. ragemodeon starts false.
        /// </summary>
        private float ragehitmultiplier = 1.0f;
        private float ragespeedmultiplier = 1.0f;
        private float ragekodamagelimitmultipier = 1.0f;
        
        private bool ragemodeon = false;

        private int flashType = 1;

        /// <summary>
        /// RageIconFlashTimer starts at 0.1 and RageIconFlash starts at 0. Only RageIconFlash is
        /// public.
        /// </summary>
        private float RageIconFlashTimer = 0.1f;
        public int RageIconFlash = 0;


        #endregion
        #endregion
        #endregion

        #region buttons declarations 
        /// <summary>
        /// Both delay timers are ints, unlike the float timers used elsewhere in the class.
        /// </summary>
        private int characterselectdelaytimer = 0;
        private int hudselectdelaytimer = 0;

        /// <summary>
        /// Each Keys field from here down is copied from Global.KeyBindings when a Player is
        /// constructed, because field initializers run before the constructor body. Keys is an
        /// enum, so later edits to Global.KeyBindings do not reach a player that already exists.
        /// </summary>
        Keys P1Right = Global.KeyBindings.MoveRight;
        Keys P1Left = Global.KeyBindings.MoveLeft;
        Keys P1Up = Global.KeyBindings.MoveUp;
        Keys P1Down = Global.KeyBindings.MoveDown;
        Keys P1Jump = Global.KeyBindings.SIMPLEJUMP;
        Keys P1Punch = Global.KeyBindings.SIMPLEPUNCH;
        Keys P1Kick = Global.KeyBindings.SIMPLEKICK;
        Keys P1Special = Global.KeyBindings.RT;
        Keys P1SpecialAttack1 = Global.KeyBindings.SIMPLESPECIAL;
        Keys P1SpecialAttack2 = Global.KeyBindings.SIMPLESPECIAL2;
        Keys P1SpecialAttack3 = Global.KeyBindings.SIMPLESPECIAL3;
        Keys P1Roll = Global.KeyBindings.ROLL;
        Keys P1Defend = Global.KeyBindings.DEFEND;
        Keys P1Grab = Global.KeyBindings.SIMPLEGRAB;
        Keys TogglePlayerIconKey = Global.KeyBindings.IconButton;

        /// <summary>
        /// The P1 to P4 FULL groups each hold fifteen keys in the same order: four directions,
        /// punch, kick, jump, grab, RT, LT, RB, LB, two rolls and a stick button.
        /// </summary>
        Keys P1RightFULL = Global.KeyBindings.MoveRightP1FULL;
        Keys P1LeftFULL = Global.KeyBindings.MoveLeftP1FULL;
        Keys P1UpFULL = Global.KeyBindings.MoveUpP1FULL;
        Keys P1DownFULL = Global.KeyBindings.MoveDownP1FULL;
        Keys P1PunchFULL = Global.KeyBindings.PunchP1FULL;
        Keys P1KickFULL = Global.KeyBindings.KickP1FULL;
        Keys P1JumpFULL = Global.KeyBindings.JumpP1FULL;
        Keys P1GrabFULL = Global.KeyBindings.GrabP1FULL;
        Keys P1RTFULL = Global.KeyBindings.RTP1FULL;
        Keys P1LTFULL = Global.KeyBindings.LTP1FULL;
        Keys P1RBFULL = Global.KeyBindings.RBP1FULL;
        Keys P1LBFULL = Global.KeyBindings.LBP1FULL;
        Keys P1RollRFULL = Global.KeyBindings.ROLLRP1FULL;
        Keys P1RollLFULL = Global.KeyBindings.ROLLLP1FULL;
        Keys P1StickButtonFULL = Global.KeyBindings.STICKBUTTONP1FULL;

        Keys P2RightFULL = Global.KeyBindings.MoveRightP2FULL;
        Keys P2LeftFULL = Global.KeyBindings.MoveLeftP2FULL;
        Keys P2UpFULL = Global.KeyBindings.MoveUpP2FULL;
        Keys P2DownFULL = Global.KeyBindings.MoveDownP2FULL;
        Keys P2PunchFULL = Global.KeyBindings.PunchP2FULL;
        Keys P2KickFULL = Global.KeyBindings.KickP2FULL;
        Keys P2JumpFULL = Global.KeyBindings.JumpP2FULL;
        Keys P2GrabFULL = Global.KeyBindings.GrabP2FULL;
        Keys P2RTFULL = Global.KeyBindings.RTP2FULL;
        Keys P2LTFULL = Global.KeyBindings.LTP2FULL;
        Keys P2RBFULL = Global.KeyBindings.RBP2FULL;
        Keys P2LBFULL = Global.KeyBindings.LBP2FULL;
        Keys P2RollRFULL = Global.KeyBindings.ROLLRP2FULL;
        Keys P2RollLFULL = Global.KeyBindings.ROLLLP2FULL;
        Keys P2StickButtonFULL = Global.KeyBindings.STICKBUTTONP2FULL;

        Keys P3RightFULL = Global.KeyBindings.MoveRightP3FULL;
        Keys P3LeftFULL = Global.KeyBindings.MoveLeftP3FULL;
        Keys P3UpFULL = Global.KeyBindings.MoveUpP3FULL;
        Keys P3DownFULL = Global.KeyBindings.MoveDownP3FULL;
        Keys P3PunchFULL = Global.KeyBindings.PunchP3FULL;
        Keys P3KickFULL = Global.KeyBindings.KickP3FULL;
        Keys P3JumpFULL = Global.KeyBindings.JumpP3FULL;
        Keys P3GrabFULL = Global.KeyBindings.GrabP3FULL;
        Keys P3RTFULL = Global.KeyBindings.RTP3FULL;
        Keys P3LTFULL = Global.KeyBindings.LTP3FULL;
        Keys P3RBFULL = Global.KeyBindings.RBP3FULL;
        Keys P3LBFULL = Global.KeyBindings.LBP3FULL;
        Keys P3RollRFULL = Global.KeyBindings.ROLLRP3FULL;
        Keys P3RollLFULL = Global.KeyBindings.ROLLLP3FULL;
        Keys P3StickButtonFULL = Global.KeyBindings.STICKBUTTONP3FULL;

        Keys P4RightFULL = Global.KeyBindings.MoveRightP4FULL;
        Keys P4LeftFULL = Global.KeyBindings.MoveLeftP4FULL;
        Keys P4UpFULL = Global.KeyBindings.MoveUpP4FULL;
        Keys P4DownFULL = Global.KeyBindings.MoveDownP4FULL;
        Keys P4PunchFULL = Global.KeyBindings.PunchP4FULL;
        Keys P4KickFULL = Global.KeyBindings.KickP4FULL;
        Keys P4JumpFULL = Global.KeyBindings.JumpP4FULL;
        Keys P4GrabFULL = Global.KeyBindings.GrabP4FULL;
        Keys P4RTFULL = Global.KeyBindings.RTP4FULL;
        Keys P4LTFULL = Global.KeyBindings.LTP4FULL;
        Keys P4RBFULL = Global.KeyBindings.RBP4FULL;
        Keys P4LBFULL = Global.KeyBindings.LBP4FULL;
        Keys P4RollRFULL = Global.KeyBindings.ROLLRP4FULL;
        Keys P4RollLFULL = Global.KeyBindings.ROLLLP4FULL;
        Keys P4StickButtonFULL = Global.KeyBindings.STICKBUTTONP4FULL;

        /// <summary>
        /// Heal is the only key bound once rather than per P1 to P4 group.
        /// </summary>
        Keys Heal = Global.KeyBindings.HEAL;

        #region Control Declarations
        /// <summary>
        /// position is a public field that other code can write directly. positionz, velocity and
        /// velocityZ are private.
        /// </summary>
        public Vector2 position;
        private float positionz;
        private Vector2 velocity;
        private float velocityZ;

        /// <summary>
        /// skillrecoveryrate starts at 1.0 and healthrecoveryrate at 0.25, which is four times
        /// lower. blockTime, defendTime and flashTime start at 0.
        /// </summary>
        float skillrecoveryrate = 1.0f;
        float healthrecoveryrate = 0.25f;
        float blockTime;
        float defendTime;
        float flashTime;

        /// <summary>
        /// The holding flags for the B interaction, grab, punch, kick, jump and heal buttons are
        /// public. The others in this group are private.
        /// </summary>
        public bool isholdingbinteractionbutton = false;
        public bool isholdinggrabbutton = false;
        public bool isholdingpunchbutton = false;
        public bool isholdingkickbutton = false;
        public bool isholdingjumpbutton = false;
        bool isholdingcutscenecancel = false;
        bool isholdingvisionbutton = false;
        bool isholdingtoggleplayericonbutton = false;
        public bool isholdinghealbutton = false;
        
        bool isholdingSimpleSpecial1 = false;
        bool isholdingSimpleSpecial2 = false;
        bool isholdingSimpleSpecial3 = false;

        bool holdingspecialkickdirection = false;
        bool holdingVision = false;
        bool holdingRightShoulder = false;
        bool holdingLeftShoulder = false;

        int gunType;
        float jumppitchbend = 0.6f;

        Rectangle localBounds;
        #endregion

        #region Throwing objects/people lists

        // These lists are used to reuse an object during a throw technique like throw over head or throw at ground, over head
        List<Object> dashtrailobjects = new List<Object>();
        
        /// <summary>
        /// Each pool list is created by its field initializer, so it already exists when the
        /// constructor calls the matching Add...PoolObjects method.
        /// </summary>
        List<Object> dashtrailflipobjects = new List<Object>();

        List<Object> bombobjects = new List<Object>();
        List<Object> stompobjects = new List<Object>();
        List<Projectile> projectiles = new List<Projectile>();
        List<Projectile> grenadeprojectiles = new List<Projectile>();

        /// <summary>
        /// Each counter starts at 0 and pairs by name with one pool list above: dashtrail,
        /// dashtrailflip, bomb, stomp, projectile and grenade.
        /// </summary>
        int currentdashtrailinpool = 0;
        int currentdashtrailflipinpool = 0;
        int currentbombinpool = 0;
        int currentstompinpool = 0;
        int currentprojectileinpool = 0;
        int currentgrenadeinpool = 0;

        List<Projectile> controlledprojectiles = new List<Projectile>(); // When Someone else picks up a gun or anything else that states frenzyattacks
        List<Person> controlledpeople = new List<Person>(); // When Someone else picks up possessed people


        #endregion

        #endregion

        #region player looks
        /// <summary>
        /// The array has four entries, so valid indexes run from 0 to 3. Readonly stops the array
        /// from being replaced but not its entries from being changed.
        /// </summary>
        private readonly Color[] PlayerIconColors = new Color[]
    {
        Color.Red,
        Color.Green,
        Color.Blue,
        Color.Yellow,
    };
        #endregion
        /// <summary>
        /// showplayericon starts false with a timer of 0, but the constructor sets
        /// showplayericontimer to 5. Other code can read or reset it through ShowPlayerIconTimer.
        /// </summary>
        bool showplayericon = false;
        float showplayericontimer = 0f;
        public int HudNumber = 0; // Each player has a different HUD, to enable anything from 1 to 4 to be on screen at once
        #region Revival Variables

        /// <summary>
        /// Revivable starts false and RevivePushesNeeded is 6. ReviveButtonProgess starts at 0.
        /// </summary>
        bool Revivable = false;
        int RevivePushesNeeded = 6;
        int ReviveButtonProgess = 0;
        /// <summary>
        /// The button a revive prompt asks for.
        /// </summary>
        revivebuttons CurrentReviveButton = revivebuttons.x;

        /// <summary>
        /// ReviveButtonTimer starts at 2. The three hold flags below all start false.
        /// </summary>
        float ReviveButtonTimer = 2f;


        bool holdbrevive = false;
        bool holdxrevive = false;
        bool holdyrevive = false;
        //These are held down when the bomb defusal is happening
        public bool CanBeRevived = false;
        /// <summary>
        /// DefuseButtonTimer starts equal to DefuseButtonTimerMax (4), so both must be edited
        /// together to keep them equal at the start.
        /// </summary>
        float DefuseButtonTimer = 4f;
        float DefuseButtonTimerMax = 4f;
        bool DefuseThisBomb = false;
        bool DownDefusing = false;
        #endregion Revival Variables

        #region Physics Constants
        /// <summary>
        /// Unlike the const physics values at the top, these speeds are ordinary fields that can
        /// differ per player and change while playing. MaxMoveSpeed starts at 60, and MaxRunSpeed
        /// and PlayerSpeed both start at 50.
        /// </summary>
        float MaxMoveSpeed = 60.0f;
        bool isOnGround = true;

        float GroundDragFactorPlus = 0.0f;

        float MaxRunSpeed = 50.0f;
        /// <summary>
        /// RunSpeed is public and starts at 0.
        /// </summary>
        public float RunSpeed = 0.0f;

        public float PlayerSpeed = 50.0f;
        #endregion


        #region Gun stuff
        int LastBulletFired = 0;
        float lastbulletfiredtimer = 0f;
        /// <summary>
        /// Aiming time and bullet spacing are TimeSpan values (0.4 s and 0.25 s), while
        /// lastbulletfiredtimer and aimingtimer are plain floats.
        /// </summary>
        TimeSpan TimeAiming = TimeSpan.FromSeconds(0.4);
        TimeSpan TimeBetweenBullets = TimeSpan.FromSeconds(0.25f);
        bool isAiming = false;
        float aimingtimer = 0f;
        bool canShoot = true;
        /// <summary>
        /// autoFire and canShoot start true, and isAiming starts false. ShotInBurst starts at 0
        /// against a MaxShotInBurst of 5.
        /// </summary>
        bool autoFire = true;
        int ShotInBurst = 0;
        int MaxShotInBurst = 5;

        /// <summary>
        /// flashColors has eight rows of four colors, so the first index runs from 0 to 7 and the
        /// second from 0 to 3. Being readonly, the array cannot be replaced, but its entries can
        /// still be written.
        /// </summary>
        public readonly Color[,] flashColors =
           {
               { Color.Red, Color.Pink, Color.Orange, Color.OrangeRed},
               { Color.Blue, Color.Yellow, Color.Teal, Color.White},
               { Color.Blue, Color.Green, Color.Yellow, Color.Green},
               { Color.Purple, Color.Blue, Color.Purple, Color.Red},
               { Color.White, Color.White, Color.White, Color.White},
               { Color.Gold, Color.Yellow, Color.Gold, Color.Brown},
               { Color.Black, Color.White, Color.Black, Color.White},
               { Color.White, Color.Yellow, Color.White, Color.Orange}
        };

        /// <summary>
        /// shootoffset has eight rows of two ints, and the labels inside name the weapon and
        /// direction for each row. A row index outside 0 to 7, or a column outside 0 to 1, throws.
        /// </summary>
        readonly int[,] shootoffset =
        {
            // Handgun <-- or -->
            {30,-50},

            // Rifle <-- or -->
            {30,-28},

           // Rifle diagonal <-- or -->
            {0,-30},

            // Rifle back two directions
            {0,-28},
            {-30,-50},
            {-30,-65},
            {0,-75},
            {30,-75}

        };

        #endregion

        /// <summary>
        /// VibrationTimeInMilliseconds and VibrationOn are protected, so subclasses of Player can
        /// reach them as well as this class. isInvincible is public and starts false.
        /// </summary>
        protected float VibrationTimeInMilliseconds = 0f;
        protected bool VibrationOn = false;
        public bool isInvincible = false;


        #region Initialization

        /// <summary>
        /// Constructs a new player.
        /// </summary>
        public Player(Level level, FightScene f, Vector2 position, ValtaRaMember t, LogicalGamerIndex logicalgamerindex)
        {

            // The logical index is stored first, and playerindex is derived from it through
            // LogicalGamer.GetPlayerIndex.
            this.logicalgamerindex = logicalgamerindex;
            playerindex = LogicalGamer.GetPlayerIndex(logicalgamerindex);
            this.type = t;
            this.level = level;
            this.fightscene = f;
            // fightscene is assigned on the line before because this line reads its PlayerTint.
            this.PlayerTint = fightscene.PlayerTint;
            // This assigns through the Position property rather than writing the position field
            // directly.
            Position = position;


            // The power aura is built from the constructor's position argument with this player
            // passed in. It is added to the scene's object list and then deactivated, so it exists
            // but starts inactive.
            poweraura = new Object(level, fightscene, position, 150, this, null, (int)GameHudType.POWERAURA, 0, false);
            fightscene.Objects.Add(poweraura);
            poweraura.Deactivate();

            // LoadContent runs before DefineCharacteristics. Both run before the riding animation
            // override, the facing flag and the sprite shadow reset below.
            LoadContent();

            DefineCharacteristics(t);

            // This overrides the three riding animation numbers only when the scene's Type is 139.
            // Because it follows DefineCharacteristics, these values replace anything set there.
            if (fightscene.Type == 139)
            {
                ridinganimation = 179;
                ridingjumpanimation = 180; // Jump animation if riding vehicle
                ridingstoppedanimation = 181; // Stopped animation if riding vehicle
            }

            // Every new player starts with its icon timer at 5.
            showplayericontimer = 5;

            // facingLeft is only ever set true here. When the scene flag is off, facingLeft keeps
            // its default of false.
            if (fightscene.PlayersStartFacingLeft)
            {
                facingLeft = true;
            }

            // At startup, make sure there is no legacy y shadow position being carried from previous level.
            sprite.HelicopterShadowYPos = 0;
            // Both shadow fields are reset after the setup calls above, so the sprite begins this
            // scene with no helicopter shadow offset in use.
            sprite.UsingHelicopterShadowYPos = false;

            // ReduceLifeAtAirfield runs only when the scene type is AIRFIELD and EntryPoint is 0,
            // and only after DefineCharacteristics.
            if (fightscene.Type == (int)FightSceneType.AIRFIELD && fightscene.EntryPoint == 0)
            {
                ReduceLifeAtAirfield();
            }
            // bloodspurt, phoenix and electricity each go through the same steps: create at (0,0),
            // mark IsPooled, deactivate, then add to fightscene.Objects. Each new Player adds its
            // own three objects to the scene.
            bloodspurt = new Object(level, fightscene, new Vector2(0, 0), (int)GameHudType.BLOODSPURT, null, null, 0, 0, false);
            bloodspurt.IsPooled = true;
            bloodspurt.Deactivate();
            fightscene.Objects.Add(bloodspurt); // Pool Blood in order to refresh blood pixel spurt

            phoenix = new Object(level, fightscene, new Vector2(0, 0), (int)GameHudType.PHOENIX, null, null, 0, 0, false);
            phoenix.IsPooled = true;
            phoenix.Deactivate();
            fightscene.Objects.Add(phoenix); // Pool Phoenix object in order to reuse again for different players

            electricity = new Object(level, fightscene, new Vector2(0, 0), (int)GameHudType.ELECTRICITY, null, null, 0, 0, false);
            electricity.IsPooled = true;
            electricity.Deactivate();
            fightscene.Objects.Add(electricity); // Pool electricity object in order to reuse it


            // The six pool-filling calls run last, after the scene and level are stored. Grenades
            // are filled before projectiles, and stomps are filled last.
            AddDashTrailPoolObjects(fightscene, level);

            AddDashTrailFlipPoolObjects(fightscene, level);

            AddBombPoolObjects(fightscene, level);

            AddGrenadePoolObjects(fightscene, level);
            AddProjectilePoolObjects(fightscene, level);

            AddStompPoolObjects(fightscene, level);


        }
        

        #region more accessor properties
        /// <summary>
        /// Level has only a getter, so the level given to the constructor stays fixed. FightScene
        /// below can be swapped through its setter.
        /// </summary>
        public Level Level
        {
            get { return level; }
        }

        public FightScene FightScene
        {
            get { return fightscene; }
            set { fightscene = value; }
        }

        public int TestCount
        {
            get { return testcount; }
            set { testcount = value; }
        }

        public bool IsEnemy
        {
            get { return isEnemy; }
            set { isEnemy = value; }
        }

        
        public float ShowPlayerIconTimer
        {
            get { return showplayericontimer; }
            set { showplayericontimer = value; }
        }

        #endregion
        
        /// <summary>
        /// Returns the stored LogicalGamerIndex cast to int.
        /// </summary>
        public int logicalGamerIndex
        {
            get { return (int)logicalgamerindex; }
        }

        /// <summary>
        /// The setter only stores the new member value and calls nothing else.
        /// </summary>
        public ValtaRaMember Type
        {
            get { return type; }
            set { type = value; }
        }

        #region Kill Order variables

        public int KODamage
        {
            get { return kodamage; }
            set { kodamage = value; }
        }
        public int KODamageLimit
        {
            get { return kodamagelimit; }
            set { kodamagelimit = value; }
        }

        #endregion

        public FightAnimation ThisFightAnimation
        {
            get { return fightAnimation; }
        }

        public SpriteEffects Flip
        {
            get { return flip; }
            set { flip = value; }
        }

        public FightAnimationPlayer Sprite
        {
            get { return sprite; }
            set { sprite = value; }
        }

        

        public int IdleAnimation
        {
            get { return idleanimation; }
            set { idleanimation = value; }
        }

        /// <summary>
        /// Used for controlled projectiles to terminate search when the player holding it, throws it.
        /// </summary>
        public int ThrowFromOverHeadAnimation
        {
            get { return throwfromoverheadanimation; }
        }

       
        /// <summary>
        /// The setter stores the value as given, with no clamp against zero or MaxHealth.
        /// </summary>
        public float Health
        {
            get { return health; }
            set { health = value; }
        }

        public int MaxHealth
        {
            get { return maxhealth; }
            set { maxhealth = value; }
        }

        /// <summary>
        /// Special and MaxSpecial read and write the skill and maxskill fields.
        /// </summary>
        public float Special
        {
            get { return skill; }
            set { skill = value; }
        }

        public int MaxSpecial
        {
            get { return maxskill; }
            set { maxskill = value; }
        }

        public int Strength
        {
            get { return strength; }
            set { strength = value; }
        }
        public int AIStrength
        {
            get { return aiStrength; }
            set { aiStrength = value; }
        }

        public int Defense
        {
            get { return defense; }
            set { defense = value; }
        }

        public bool IsAlive
        {
            get { return isAlive; }
            set { isAlive = value; }
        }

        public bool Stopped
        {
            set { stopped = true; }
        }

        public bool UsedOnlyLife
        {
            get { return usedonlylife; }
            set { usedonlylife = value; }
        }

        public FightSceneType LevelKilledOn
        {
            get { return levelkilledon; }
            set { levelkilledon = value; }
        }

        public bool UsedPhoenix
        {
            get { return usedPhoenix; }
            set { usedPhoenix = value; }
        }

        public int MaxPhoenix
        {
            get { return maxphoenix; }
            set { maxphoenix = value; }
        }

        public int PhoenixNumUsed
        {
            get
            {
                return phoenixnumused;
            }
            set
            {
                phoenixnumused =  value;
            }
        }
        public bool IsActive
        {
            get { return isActive; }
        }



        public bool DrawHud
        {
            get { return drawHud; }
        }

        public bool UnPlugged
        {
            get { return unplugged; }
        }

        public PlayerControlState PlayerControl
        {
            get { return playerControl; }
            set { playerControl = value; }
        }

        public bool ReachedCutScenePosition
        {
            get { return reachedcutsceneposition; }
            set { reachedcutsceneposition = value; }
        }
        public bool IsSolidToPlayer
        {
            get { return issolidtoplayer; }
            set { issolidtoplayer = value; }
        }
        public bool IsSolidToObject
        {
            get { return issolidtoobject; }
            set { issolidtoobject = value; }
        }

        /// <summary>
        /// Indexes the AnimationPlayerCanBeHit table of the sprite's Animation with sprite.Playing.
        /// The result follows whichever animation is playing, and Playing must be a valid index
        /// into that table.
        /// </summary>
        public bool CanBeHit
        {
            get { return sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing]; }
        }

        public bool IsHoldingObjectOverhead
        {
            get
            {
                return isHoldingObjectOverhead;
            }
            set
            {
                isHoldingObjectOverhead = value;
            }
        }
        #endregion

    }
}

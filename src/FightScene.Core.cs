using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// One fight: its four players, the people, AI fighters, objects, projectiles, traps, loot
    /// and effects on the scene, the camera, the scripted cut scenes and the rules that end it.
    /// The Add*/reuse*FromPool methods, the cut scene script and the drawing are in the other
    /// FightScene files; this part holds the state, builds the fight and runs its Update.
    /// </summary>
    partial class FightScene : IDisposable
    {
        #region Fields

        // Seconds a fade-in at the start and a fade-out take.
        const float FadeInTime = 0.5f;
        const float FadeOutTime = 1.0f;

        // Seconds the pointing hand shows after the progress line moves on.
        const float ProgressHandTime = 3f;

        // How fast the letter box bars slide, in screen fractions a frame, and how deep they go.
        const float LetterBoxStep = 0.005f;
        const float LetterBoxMaxDepth = 0.167f;

        // An elevator ride: its speed in units a second and the distance that ends it.
        const float ElevatorSpeed = 40f;
        const float ElevatorRideDistance = 200f;

        // TheyLiveAlpha's change a second while the vision turns on or off.
        const float TheyLiveFadeSpeed = 600f;

        /// <summary>
        /// Each player's health when the last fight was disposed, for a fight that carries life
        /// over (CarryOverLife).
        /// </summary>
        static float[] carriedhealth = new float[4];

        Level level;
        int type;
        ContentManager content;
        ScreenManager screenmanager;
        Viewport viewport;
        Rectangle titlesafearea;
        PersonManager personmanager;

        List<Player> players = new List<Player>();
        List<int> liveplayers = new List<int>();
        List<Person> persons = new List<Person>();
        List<AICharacter> aicharacters = new List<AICharacter>();
        List<Object> objects = new List<Object>();
        List<Projectile> projectiles = new List<Projectile>();
        List<Particle> particles = new List<Particle>();
        List<Trap> traps = new List<Trap>();
        List<Loot> loot = new List<Loot>();
        List<DamagePoints> damagepoints = new List<DamagePoints>();
        List<Drone> drones = new List<Drone>();
        List<Boundary> boundaries = new List<Boundary>();
        List<CutSceneEvent> cutsceneevents = new List<CutSceneEvent>();
        List<BackgroundObject> backgroundobjects = new List<BackgroundObject>();
        List<ForegroundObject> foregroundobjects = new List<ForegroundObject>();

        // Pools: each kind's own list, searched by the reuse methods, next to the shared list
        // the scene updates and draws. The current...inpool cursors are reset where a pool is
        // built; only the hit burst pools hand out their items by cursor.
        List<Particle> particlessplash = new List<Particle>();
        List<Particle> particlesconfetti = new List<Particle>();
        List<Particle> particlescollectburst1 = new List<Particle>();
        List<Particle> particlesdust1 = new List<Particle>();
        List<Particle> particlesdust3 = new List<Particle>();
        List<Particle> particlessmoke = new List<Particle>();
        List<Particle> particleshitburst = new List<Particle>();
        List<Particle> particleshitburstsmall = new List<Particle>();
        List<Particle> particlesgreensmoke = new List<Particle>();
        List<Particle> particlespurplesmoke = new List<Particle>();
        List<Particle> particlestansmoke = new List<Particle>();
        int currentsplashparticleinpool, currentconfettiparticleinpool, currentcollectburst1particleinpool;
        int currentdust1particleinpool, currentdust3particleinpool, currentsmokeparticleinpool;
        int currenthitburstparticleinpool, currenthitburstsmallparticleinpool;
        int currentgreensmokeparticleinpool, currentpurplesmokeparticleinpool;

        List<Object> objectsenemykickoutlineredflip = new List<Object>();
        List<Object> objectsenemykickoutlinered = new List<Object>();
        List<Object> objectsenemystartrailyellow = new List<Object>();
        List<Object> objectsenemystartrailyellowflip = new List<Object>();
        List<Object> objectsenemylovedots = new List<Object>();
        List<Object> objectsbloodsplatter = new List<Object>();
        List<Object> objectsenemycatoutline = new List<Object>();
        List<Object> objectsenemycatoutlineflip = new List<Object>();
        List<Object> objectsbloodleft = new List<Object>();
        List<Object> objectsbloodright = new List<Object>();
        List<Object> objectsexplosion = new List<Object>();
        List<Object> objectsenemylasertrail = new List<Object>();
        List<Object> objectsenemysmoketrail = new List<Object>();
        int currentenemycatoutlineobjectinpool, currentenemycatoutlineflipobjectinpool;
        int currentenemylasertrailobjectinpool, currentenemysmoketrailobjectinpool;
        int currentenemykickoutlineredflipobjectinpool, currentenemykickoutlineredobjectinpool;
        int currentenemystartrailyellowobjectinpool, currentenemystartrailyellowflipobjectinpool;
        int currentenemylovedotsobjectinpool, currentbloodobjectleftinpool, currentbloodobjectrightinpool;
        int currentexplosionobjectinpool;

        List<Projectile> laser45projectiles = new List<Projectile>();
        List<Projectile> bulletprojectiles = new List<Projectile>();
        List<Projectile> friendkillerbulletprojectiles = new List<Projectile>();
        List<Projectile> ninjastarprojectiles = new List<Projectile>();
        List<Projectile> ninjastar2projectiles = new List<Projectile>();
        List<Projectile> sawbladeprojectiles = new List<Projectile>();
        List<Projectile> slingshotstoneprojectiles = new List<Projectile>();
        List<Projectile> robotheadprojectiles = new List<Projectile>();
        List<Projectile> laserblastprojectiles = new List<Projectile>();
        List<Projectile> cocktailprojectiles = new List<Projectile>();
        List<Projectile> dobermanprojectiles = new List<Projectile>();
        List<Projectile> grenadeprojectiles = new List<Projectile>();
        List<Projectile> rockprojectiles = new List<Projectile>();
        List<Projectile> axeprojectiles = new List<Projectile>();
        List<Projectile> knifeprojectiles = new List<Projectile>();
        List<Projectile> laserblastangledprojectiles = new List<Projectile>();
        List<Projectile> rocketprojectiles = new List<Projectile>();
        List<Projectile> skyrocketprojectiles = new List<Projectile>();
        List<Projectile> fireballprojectiles = new List<Projectile>();
        List<Projectile> baseballprojectiles = new List<Projectile>();
        List<Projectile> rainprojectiles = new List<Projectile>();
        int currentlaser45inpool, currentbulletinpool, currentfriendkillerbulletprojectilesinpool;
        int currentninjastarinpool, currentninjastar2inpool, currentsawbladeinpool, currentslingshotstoneinpool;
        int currentrobotheadinpool, currentlaserblastinpool, currentcocktailinpool, currentdobermaninpool;
        int currentgrenadeinpool, currentrockinpool, currentaxeinpool, currentknifeinpool;
        int currentlaserblastangledinpool, currentrocketinpool, currentskyrocketinpool;
        int currentfireballinpool, currentbaseballinpool;

        List<Trap> firetraps = new List<Trap>();
        List<Trap> growingfiretraps = new List<Trap>();

        // Backdrop.
        string background_name = "none";
        Texture2D background;
        Texture2D backgroundimage1;
        Color backgroundcolor = Color.White;
        float backgroundzoom = 0.75f;
        Effect effect = null;
        float rainright;

        // Camera. cameraPosition and cameraPositionY are in screen pixels, the world units times
        // the level's FreeZoom.
        float cameraPosition;
        float cameraPositionY;
        bool cameralocked;
        Rectangle visiblescreen;
        float letterboxdepth;
        float shake;
        int shakeframes;

        // Fading: myAlpha is the cover's opacity, from 0 to 1.
        bool isfading;
        bool fadingout;
        bool fadeoutdone;
        float myAlpha;
        FadeOutCases fadeoutcase;

        int numOfFrames;
        Hand hand;
        float showhandtime;

        // Cut scenes and dialogue.
        int activecutsceneevent = -1;
        float dialogTime;
        int elevatoron;
        float totalelevatordistance;
        bool Crashing;
        bool theylivevisionon;

        // Riders and survival waves.
        int totaltospawn;
        int enemiesspawned;
        int currentsurvivaliteration;
        int survivaliterations;
        int enemiesuntilnextsurvivaliteration;
        bool survivaldialogstarted;

        // Progress and timers.
        int progressindex;
        int playerblows;
        int enemyblows;
        float completetimer;
        float failtimer;
        float countdownsecond = 1f;
        float battingsecond = 1f;
        int lasttutorialshown = -1;
        TutorialOverlayObject lockingtutorial;

        #endregion

        #region Properties

        /// <summary>
        /// The fight's type, as (int)FightSceneType.
        /// </summary>
        public int Type
        {
            get { return type; }
        }

        /// <summary>
        /// The fight's number for the scaling that grows from fight to fight; it is the type.
        /// </summary>
        public int FightIndex
        {
            get { return type; }
        }

        /// <summary>
        /// The four players, one for each logical gamer, active or not.
        /// </summary>
        public List<Player> Players
        {
            get { return players; }
        }

        public int PlayersCount
        {
            get { return players.Count; }
        }

        /// <summary>
        /// The indices in Players of the active, living players. When the last one dies the list
        /// keeps that player, so the camera always has someone to follow.
        /// </summary>
        public List<int> LivePlayers
        {
            get { return liveplayers; }
        }

        public List<Person> Persons
        {
            get { return persons; }
        }

        public List<AICharacter> AICharacters
        {
            get { return aicharacters; }
        }

        public List<Object> Objects
        {
            get { return objects; }
        }

        public List<Projectile> Projectiles
        {
            get { return projectiles; }
        }

        public List<Trap> Traps
        {
            get { return traps; }
        }

        public List<Drone> Drones
        {
            get { return drones; }
        }

        /// <summary>
        /// The walkable area's edges: 0 the top line, 1 the bottom line, 2 the left wall and 3 the
        /// right wall, then any others.
        /// </summary>
        public List<Boundary> Boundaries
        {
            get { return boundaries; }
        }

        public List<CutSceneEvent> CutSceneEvents
        {
            get { return cutsceneevents; }
        }

        public int ActiveCutSceneEvent
        {
            get { return activecutsceneevent; }
        }

        public List<Pit> Pits = new List<Pit>();
        public List<Person> HugePersons = new List<Person>();
        public List<PersonChild1> UnwalkablePersons = new List<PersonChild1>();
        public List<Layer> Layers = new List<Layer>();
        public List<BackgroundImage> BackgroundImages = new List<BackgroundImage>();

        public string Background_Name
        {
            get { return background_name; }
            set { background_name = value; }
        }

        public Color BackgroundColor
        {
            get { return backgroundcolor; }
            set { backgroundcolor = value; }
        }

        /// <summary>
        /// Scale of the backdrop: the layouts draw their art at three quarters, and scale their
        /// walk lines and walls by this to match it.
        /// </summary>
        public float Backgroundzoom
        {
            get { return backgroundzoom; }
            set { backgroundzoom = value; }
        }

        public float FreeZoom
        {
            get { return level.FreeZoom; }
        }

        public float CameraPosition
        {
            get { return cameraPosition; }
        }

        public float CameraPositionY
        {
            get { return cameraPositionY; }
        }

        /// <summary>
        /// Screen pixels the camera is lifted by, before the shake.
        /// </summary>
        public float CameraOffsetY = 0;

        /// <summary>
        /// A locked camera stays where it is, whatever the players do.
        /// </summary>
        public bool CameraLocked
        {
            get { return cameralocked; }
            set { cameralocked = value; }
        }

        /// <summary>
        /// With this set the left wall (boundary 2) follows the camera's left edge, so the players
        /// cannot go back.
        /// </summary>
        public bool CameraBoundMovesRight = false;

        /// <summary>
        /// The screen in screen pixels, within the forced title-safe margins.
        /// </summary>
        public Rectangle TitleSafeArea
        {
            get { return titlesafearea; }
        }

        /// <summary>
        /// The part of the world the camera shows, in world units, as ScrollCamera last set it.
        /// </summary>
        public Rectangle VisibleScreen
        {
            get { return visiblescreen; }
        }

        /// <summary>
        /// The part of the world the camera shows, in world units, from the camera's position now.
        /// </summary>
        public Rectangle ViewportBounds
        {
            get
            {
                return new Rectangle((int)(cameraPosition / level.FreeZoom), (int)(cameraPositionY / level.FreeZoom),
                    (int)(viewport.Width / level.FreeZoom), (int)(viewport.Height / level.FreeZoom));
            }
        }

        /// <summary>
        /// The cut scenes' black bars: on while a cut scene runs; the depth, a fraction of the
        /// screen height, slides towards it each update.
        /// </summary>
        public bool LetterBoxOn = false;

        public float LetterBoxDepth
        {
            get { return letterboxdepth; }
            set { letterboxdepth = value; }
        }

        /// <summary>
        /// Screen pixels the next shakes move the camera by; ShakeSpeedupOn keeps the screen
        /// shaking ever harder until it is turned off.
        /// </summary>
        public float ShakeAmount = 3f;
        public bool ShakeSpeedupOn = false;

        public bool IsFading
        {
            get { return isfading; }
        }

        public bool CutSceneOn { get; private set; }

        /// <summary>
        /// True while a cut scene's conversation shows DialogToDisplay.
        /// </summary>
        public bool DialogOn
        {
            get
            {
                return CutSceneOn && activecutsceneevent >= 0 && activecutsceneevent < cutsceneevents.Count
                    && cutsceneevents[activecutsceneevent].Type == CutSceneEventType.conversation;
            }
        }

        public string DialogToDisplay = "";

        /// <summary>
        /// The x positions that start the cut scenes, one by one; CutSceneTriggerNumber is the
        /// next one. The last entry is a mark no player reaches.
        /// </summary>
        public int[] CutSceneTriggerList;
        public int CutSceneTriggerNumber = 0;

        /// <summary>
        /// The tutorial boxes, read in parallel: the box's case, whether it holds the players
        /// still, its screen position, the x that shows it and its display time.
        /// TutorialTriggerNumber is the next one.
        /// </summary>
        public int[] TutorialTriggerList;
        public bool[] TutorialIsLocked;
        public int[] TutorialXPosList;
        public int[] TutorialYPosList;
        public int[] TutorialTriggerXPosList;
        public float[] TutorialDisplayTimeList;
        public int TutorialTriggerNumber = 0;

        /// <summary>
        /// The x positions the players are let on to, one by one as the enemies before each are
        /// beaten; PlayerProgressLine is the current one. The last entry is a mark no player
        /// reaches. It stays 0 while the layout is built, so no one is alerted before the first
        /// line is drawn; a fight without a list has no line.
        /// </summary>
        public int[] ProgressList;
        public float PlayerProgressLine = 0;

        /// <summary>
        /// Crossing the save line makes a retry start from entry point -1.
        /// </summary>
        public float SaveLine = 99999f;
        public bool CrossedSaveLine = false;

        /// <summary>
        /// Where the fight was entered; the layout depends on it. A door sets it, with NextLevel,
        /// to the fight it leads to.
        /// </summary>
        public int EntryPoint { get; set; }
        public int NextLevel { get; set; }

        public Vector2 Player1Start, Player2Start, Player3Start, Player4Start;

        /// <summary>
        /// Where players 2 to 4 stand, from player 1, when a cut scene moves them; also their
        /// start places when the layout gives none.
        /// </summary>
        public Vector2 Player2MoveToOffset = new Vector2(0, 20);
        public Vector2 Player3MoveToOffset = new Vector2(-20, 0);
        public Vector2 Player4MoveToOffset = new Vector2(-20, 20);

        public bool PlayersStartFacingLeft = false;
        public Color PlayerTint = Color.White;

        /// <summary>
        /// A fight reached from another keeps its level time, and with CarryOverLife its players'
        /// health.
        /// </summary>
        public bool CarryOverTime = false;
        public bool CarryOverLife = false;

        public float ExperienceMultiplier = 1f;

        // Level complete and failed.
        public bool PermanentlyCompleted { get; private set; }
        public bool PermanentlyFailed { get; private set; }
        public bool IsComplete { get; private set; }
        public bool IsFailed { get; private set; }

        /// <summary>
        /// Seconds from the last player's fall to IsFailed.
        /// </summary>
        public float StandardLevelFailedTime = 3f;
        public bool CantContinue = false;
        public bool TotalLevelTimerOn = true;

        // Kills: the fight is complete once kills and conversions pass KillsToComplete, which the
        // constructor sets so that every enemy the layout placed must fall; a fight with none is
        // won at once.
        public int Kills = 0;
        public int AIKills = 0;
        public int Conversions = 0;
        public int KillsToComplete;
        public int MaxConversions = 20;
        public bool CanConvert = true;
        public bool KillCounterOn = false;

        // The boss.
        public bool IsBossActive = false;
        public bool IsBossPerson = true;
        public bool BossCompletesLevel = false;
        public string BossName = "";
        public Color BossHudColor = Color.White;
        public Person WhoIsBoss;
        public AICharacter WhoIsBossAICharacter;

        // Countdown and batting timers, in whole seconds.
        public bool CountdownTimerOn = false;
        public int CountdownTimer = 0;
        public int[] BattedBalls = new int[4];
        public int BattingTimer = 0;

        // Survival waves.
        public int[] EnemiesAtSurvivalIteration;

        public int CurrentSurvivalIteration
        {
            get { return currentsurvivaliteration; }
            set { currentsurvivaliteration = value; }
        }

        /// <summary>
        /// The "they live" vision: people show their true look, and TheyLiveAlpha, 0 to 255,
        /// fades their outline in and out.
        /// </summary>
        public bool TheyLiveVisionOn
        {
            get { return theylivevisionon; }
            set { theylivevisionon = value; }
        }
        public float TheyLiveAlpha = 0;

        // Settings the layouts give.
        public bool IsAutoScroll = false;
        public float autoscrollspeed = 0;
        public bool SpecialTruckLevel = false;
        public bool RenderLuciteOff = false;
        public bool grabhelicopters = false;
        public float falldepthline = 0;
        public int trackingvehicleoffsety = 0;
        public int backgroundsoundindex1 = 0;
        public bool backgroundSoundInstance2FadeInProgress = false;

        #endregion

        #region Initialization

        /// <summary>
        /// Builds the fight of the given type, entered at Global.ContinueEntryPoint: the layout
        /// Level_Populate has for the type, the pools, the four players, and the music. It fades
        /// in, so the camera jumps to the players.
        /// </summary>
        public FightScene(Level level, int type)
        {
            this.level = level;
            this.type = type;
            content = level.Content;
            screenmanager = Global.ScreenManager;
            viewport = screenmanager.GraphicsDevice.Viewport;
            titlesafearea = new Rectangle(Global.ForcedTitleSafeAreaX, Global.ForcedTitleSafeAreaY,
                viewport.Width - 2 * Global.ForcedTitleSafeAreaX, viewport.Height - 2 * Global.ForcedTitleSafeAreaY);
            EntryPoint = Global.ContinueEntryPoint;
            hand = new Hand(level, this);
            hudFont = content.Load<SpriteFont>("Fonts/SpriteFont1");
            lifebaroutline = content.Load<Texture2D>("Graphics/HUD/lifebaroutline2");
            lifebaroutlineboss = content.Load<Texture2D>("Graphics/HUD/lifebaroutline1");
            lifebarred = content.Load<Texture2D>("Graphics/HUD/lifebarred");
            lifebarblue = content.Load<Texture2D>("Graphics/HUD/lifebargreen");

            Level_Populate populate = new Level_Populate(level, this, content);
            switch (type)
            {
                case (int)FightSceneType.Hospital:
                    populate.Hospital();
                    break;
                case (int)FightSceneType.FinalBattle:
                    populate.FinalBattle();
                    break;
            }
            KillsToComplete = persons.Count(p => p.IsEnemy) - 1;

            if (!CarryOverTime)
            {
                Global.TotalLevelTime = 0;
                Global.LastWholeSecondLevelTime = 0;
            }

            if (ProgressList != null && ProgressList.Length > 0)
            {
                PlayerProgressLine = ProgressList[0];
            }
            else
            {
                PlayerProgressLine = 99999f;
            }
            foreach (Person person in persons)
            {
                person.TestProgress(PlayerProgressLine);
            }

            AddPoolDamagePoints();
            AddPoolLoot();
            AddPoolParticles();
            AddHitBurstPoolParticles();
            AddHitBurstSmallPoolParticles();
            AddSmokePoolParticles();
            AddPoolObjects();
            AddPoolProjectiles();
            AddPoolTraps();

            AddPlayers();
            UpdateLivePlayerList();

            if (players.Any(p => p.IsActive && p.IsAlive))
            {
                ChooseEnemyTargets();
            }

            personmanager = new PersonManager(level, this);
            RenderBackground();
            screenmanager.PlayFightSceneMusic(false, type);

            isfading = true;
            myAlpha = 1f;
        }

        /// <summary>
        /// Makes a player for each logical gamer at the start places the layout gave, or, when it
        /// gave none, near the left edge 10 below the top of the walkable band, as the layouts place
        /// their entry points. Players whose gamer is not playing are deactivated; they can join
        /// later.
        /// </summary>
        void AddPlayers()
        {
            if (Player1Start == Vector2.Zero)
            {
                float y = boundaries.Count > 0 ? boundaries[0].y + 10 : 0;
                Player1Start = new Vector2(100, y);
            }
            if (Player2Start == Vector2.Zero) Player2Start = Player1Start + Player2MoveToOffset;
            if (Player3Start == Vector2.Zero) Player3Start = Player1Start + Player3MoveToOffset;
            if (Player4Start == Vector2.Zero) Player4Start = Player1Start + Player4MoveToOffset;

            Vector2[] starts = { Player1Start, Player2Start, Player3Start, Player4Start };
            for (int i = 0; i < 4; i++)
            {
                LogicalGamerIndex gamer = (LogicalGamerIndex)i;
                ValtaRaMember member = (ValtaRaMember)Global.playercharacter[i];
                Player player;
                if (IsAutoScroll)
                    player = new AutoscrollPlayer(level, this, starts[i], member, gamer);
                else
                    player = new Player(level, this, starts[i], member, gamer);
                players.Add(player);

                if (!Global.playerisactive[i])
                {
                    player.Deactivate();
                }
                else if (CarryOverLife && carriedhealth[i] > 0)
                {
                    player.Health = Math.Min(carriedhealth[i], player.MaxHealth);
                }
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Runs one frame of the fight: the players, AI fighters and people, the objects,
        /// projectiles (which test their own hits), traps, loot, drones and effects, then the
        /// camera effects, the cut scene's dialogue and rides, the timers, and the tests for a won
        /// or lost fight.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            if (UpdateFade(elapsed))
            {
                return;
            }

            if (TotalLevelTimerOn)
            {
                Global.TotalLevelTime += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                Global.LastWholeSecondLevelTime = (int)(Global.TotalLevelTime / 1000f);
            }

            // Indexed loops: updates may add to the lists they walk.
            for (int i = 0; i < players.Count; i++)
                players[i].Update(gameTime);
            for (int i = 0; i < aicharacters.Count; i++)
                aicharacters[i].Update(gameTime);
            for (int i = 0; i < persons.Count; i++)
                persons[i].Update(gameTime);
            personmanager.Update(gameTime);
            for (int i = 0; i < objects.Count; i++)
                objects[i].Update(gameTime);
            for (int i = 0; i < projectiles.Count; i++)
                projectiles[i].Update(gameTime);
            for (int i = 0; i < drones.Count; i++)
                drones[i].Update(gameTime);
            for (int i = 0; i < traps.Count; i++)
                traps[i].Update(gameTime);
            for (int i = 0; i < loot.Count; i++)
                loot[i].Update(gameTime);
            for (int i = 0; i < particles.Count; i++)
                particles[i].Update(gameTime);
            for (int i = 0; i < damagepoints.Count; i++)
                damagepoints[i].Update(gameTime);
            foreach (Layer layer in Layers)
                layer.Update(gameTime);
            foreach (BackgroundObject backgroundobject in backgroundobjects)
                backgroundobject.Update(gameTime);
            foreach (ForegroundObject foregroundobject in foregroundobjects)
                foregroundobject.Update(gameTime);
            hand.Update(gameTime);

            // Pooled items are only deactivated; the others go once spent.
            objects.RemoveAll(o => o.Destroy && !o.IsPooled);
            projectiles.RemoveAll(p => p.Destroy && !p.IsPooled);
            traps.RemoveAll(t => t.Destroy && !t.IsPooled);
            particles.RemoveAll(p => p.Destroy && !p.IsPooled);
            drones.RemoveAll(d => d.Destroy);

            UpdateLivePlayerList();
            UpdateCamera(elapsed);
            UpdateCutScene(elapsed);
            UpdateTimers(elapsed);
            UpdateTutorial();

            if (IsSurvivalLevel() && EnemiesAtSurvivalIteration != null && !PermanentlyCompleted)
            {
                UpdateSurvivalEnemies();
            }

            TestCompleteAndFailed(elapsed);
        }

        /// <summary>
        /// Runs the fade-in at the start and the fade-out a door or a scripted event asks for.
        /// Returns true when the fade-out has started another fight, which replaces this one.
        /// </summary>
        bool UpdateFade(float elapsed)
        {
            if (!isfading || fadeoutdone)
                return false;

            if (!fadingout)
            {
                myAlpha -= elapsed / FadeInTime;
                if (myAlpha <= 0)
                {
                    myAlpha = 0;
                    isfading = false;
                }
                return false;
            }

            myAlpha += elapsed / FadeOutTime;
            if (myAlpha < 1)
                return false;

            myAlpha = 1;
            fadeoutdone = true;
            if (fadeoutcase == FadeOutCases.NextLevel)
            {
                level.StartFight(NextLevel, EntryPoint);
                return true;
            }

            // The level is left through its exit: it is won.
            LevelComplete(0);
            IsComplete = true;
            return false;
        }

        /// <summary>
        /// The shake, the letter box bars, the left wall that follows the camera and the "they
        /// live" outline.
        /// </summary>
        void UpdateCamera(float elapsed)
        {
            if (ShakeSpeedupOn)
            {
                ShakeAmount += elapsed;
            }
            if (Crashing || ShakeSpeedupOn)
            {
                shakeframes = Math.Max(shakeframes, 1);
            }
            if (shakeframes > 0)
            {
                shakeframes--;
                shake = shakeframes % 2 == 0 ? ShakeAmount : -ShakeAmount;
            }
            else
            {
                shake = 0;
            }

            if (LetterBoxOn && letterboxdepth < LetterBoxMaxDepth)
                letterboxdepth = Math.Min(LetterBoxMaxDepth, letterboxdepth + LetterBoxStep);
            else if (!LetterBoxOn && letterboxdepth > 0)
                letterboxdepth = Math.Max(0, letterboxdepth - LetterBoxStep);

            if (CameraBoundMovesRight && boundaries.Count > 2 && boundaries[2].x < visiblescreen.X)
            {
                boundaries[2].x = visiblescreen.X;
            }

            float target = theylivevisionon ? 255f : 0f;
            if (TheyLiveAlpha < target)
                TheyLiveAlpha = Math.Min(target, TheyLiveAlpha + TheyLiveFadeSpeed * elapsed);
            else if (TheyLiveAlpha > target)
                TheyLiveAlpha = Math.Max(target, TheyLiveAlpha - TheyLiveFadeSpeed * elapsed);
        }

        /// <summary>
        /// A conversation line shows for dialogTime seconds before the next; an elevator ride
        /// ends the event once it has gone its distance.
        /// </summary>
        void UpdateCutScene(float elapsed)
        {
            if (CutSceneOn && dialogTime > 0)
            {
                dialogTime -= elapsed;
                if (dialogTime <= 0)
                {
                    NextDialogLine();
                }
            }

            if (elevatoron != 0)
            {
                totalelevatordistance += ElevatorSpeed * elapsed;
                if (totalelevatordistance >= ElevatorRideDistance)
                {
                    elevatoron = 0;
                    NextCutSceneEvent();
                }
            }
        }

        /// <summary>
        /// The countdown, whose end loses the fight, and the batting timer.
        /// </summary>
        void UpdateTimers(float elapsed)
        {
            if (CountdownTimerOn && !PermanentlyCompleted)
            {
                countdownsecond -= elapsed;
                while (countdownsecond <= 0 && CountdownTimer > 0)
                {
                    countdownsecond += 1f;
                    CountdownTimer--;
                }
                if (CountdownTimer <= 0)
                {
                    StopCountdownTimer();
                    LevelFailed(true, StandardLevelFailedTime);
                }
            }

            if (BattingTimer > 0)
            {
                battingsecond -= elapsed;
                while (battingsecond <= 0 && BattingTimer > 0)
                {
                    battingsecond += 1f;
                    BattingTimer--;
                }
            }
        }

        /// <summary>
        /// Lets the players go again once the tutorial box that held them has gone.
        /// </summary>
        void UpdateTutorial()
        {
            if (lockingtutorial != null && (!lockingtutorial.IsActive || lockingtutorial.Destroy))
            {
                lockingtutorial = null;
                foreach (Player player in players)
                {
                    if (player.PlayerControl == PlayerControlState.tutorial)
                    {
                        player.EndCutScene();
                    }
                }
            }
        }

        /// <summary>
        /// A fight is won when its kills and conversions pass KillsToComplete (other rules, a
        /// boss or the last wave beaten, an exit taken, call LevelComplete themselves) and lost
        /// when no active player is left standing. IsComplete and IsFailed follow after the delay
        /// that was asked for.
        /// </summary>
        void TestCompleteAndFailed(float elapsed)
        {
            if (!PermanentlyCompleted && !PermanentlyFailed && Kills + Conversions > KillsToComplete)
            {
                LevelComplete(6);
            }

            if (!PermanentlyCompleted && !PermanentlyFailed && !players.Any(p => p.IsActive && p.IsAlive))
            {
                TotalLevelTimerOn = false;
                LevelFailed(true, StandardLevelFailedTime);
            }

            if (PermanentlyCompleted && !IsComplete)
            {
                completetimer -= elapsed;
                if (completetimer <= 0)
                {
                    IsComplete = true;
                }
            }

            if (PermanentlyFailed && !IsFailed)
            {
                failtimer -= elapsed;
                if (failtimer <= 0)
                {
                    IsFailed = true;
                }
            }
        }

        #endregion

        #region Players and random numbers

        /// <summary>
        /// A random number from 0 to 99.
        /// </summary>
        public int GetRandom()
        {
            return Global.GetRandom();
        }

        /// <summary>
        /// Makes LivePlayers the active, living players; when none is left it keeps the last.
        /// </summary>
        public void UpdateLivePlayerList()
        {
            List<int> live = new List<int>();
            for (int i = 0; i < players.Count; i++)
            {
                if (players[i].IsActive && players[i].IsAlive)
                {
                    live.Add(i);
                }
            }
            if (live.Count > 0)
            {
                liveplayers.Clear();
                liveplayers.AddRange(live);
            }
            else if (liveplayers.Count == 0 && players.Count > 0)
            {
                liveplayers.Add(0);
            }
        }

        public void StartVibrationAllPlayers(int vibrationtime, float leftmotor, float rightmotor)
        {
            foreach (Player player in players)
            {
                if (player.IsActive)
                {
                    player.StartVibration(vibrationtime, leftmotor, rightmotor);
                }
            }
        }

        public void StopVibrationAllPlayers()
        {
            foreach (Player player in players)
            {
                player.StopVibration();
            }
        }

        /// <summary>
        /// A fallen player's revival resumes a fight that was being lost.
        /// </summary>
        public void Continue()
        {
            IsFailed = false;
            PermanentlyFailed = false;
            TotalLevelTimerOn = true;
            hand.IsActive = false;
            UpdateLivePlayerList();
        }

        #endregion

        #region Camera

        /// <summary>
        /// Shakes the camera up and down for the given number of updates.
        /// </summary>
        public void Shake(int frames)
        {
            shakeframes = Math.Max(shakeframes, frames);
        }

        /// <summary>
        /// Sets every hanging prop swinging.
        /// </summary>
        public void StartSwinging(float amount, float direction)
        {
            foreach (Object o in objects)
            {
                o.StartSwinging(amount, direction);
            }
        }

        /// <summary>
        /// Covers the screen over FadeOutTime seconds, then goes on as the case asks: NextLevel
        /// starts NextLevel at EntryPoint; LevelComplete and NextArcadeLevel win the fight.
        /// </summary>
        public void StartFightSceneFadeOut(FadeOutCases fadecase)
        {
            if (fadingout)
                return;
            fadeoutcase = fadecase;
            fadingout = true;
            isfading = true;
            if (myAlpha < 0)
                myAlpha = 0;
        }

        public void TheyLiveViewOn()
        {
            theylivevisionon = true;
        }

        public void TheyLiveViewOff()
        {
            theylivevisionon = false;
        }

        /// <summary>
        /// Stops the autoscroll of the scene and of its loot.
        /// </summary>
        public void StopAutoScrollAnimations()
        {
            autoscrollspeed = 0;
            foreach (Loot l in loot)
            {
                l.SetAutoScroll(0);
            }
        }

        #endregion

        #region Progress

        /// <summary>
        /// Moves the progress line on once no alert enemy behind it is left alive.
        /// </summary>
        public void TestProgress()
        {
            foreach (Person person in persons)
            {
                if (person.IsEnemy && person.IsAlive && person.ProgressLine < PlayerProgressLine)
                {
                    return;
                }
            }
            AdvanceProgressLine();
        }

        /// <summary>
        /// Lets the players on to the next x of ProgressList, alerts the people it passes and
        /// points the way. At the list's last entry nothing changes.
        /// </summary>
        public void AdvanceProgressLine()
        {
            if (ProgressList == null || progressindex >= ProgressList.Length - 1)
                return;

            progressindex++;
            PlayerProgressLine = ProgressList[progressindex];
            foreach (Person person in persons)
            {
                person.TestProgress(PlayerProgressLine);
            }
            hand.Point();
            showhandtime = ProgressHandTime;
        }

        /// <summary>
        /// Shows the next tutorial box of the tutorial lists over the fight; a locked one holds
        /// the players still until it has gone.
        /// </summary>
        public void StartTutorial()
        {
            if (TutorialTriggerList == null || TutorialTriggerNumber >= TutorialTriggerList.Length)
                return;
            int n = TutorialTriggerNumber;
            if (n == lasttutorialshown)
                return;
            lasttutorialshown = n;
            if (TutorialTriggerNumber < TutorialTriggerList.Length - 1)
                TutorialTriggerNumber++;

            TutorialOverlayObject tutorial = new TutorialOverlayObject(new Vector2(TutorialXPosList[n], TutorialYPosList[n]),
                TutorialTriggerList[n], TutorialDisplayTimeList[n]);
            tutorial.IsActive = true;
            level.GamePlayScreen.TutorialObjects.Add(tutorial);

            if (TutorialIsLocked != null && TutorialIsLocked[n])
            {
                lockingtutorial = tutorial;
                foreach (Player player in players)
                {
                    if (player.IsActive && player.IsAlive)
                    {
                        player.StartTutorial();
                    }
                }
            }
        }

        #endregion

        #region Cut scenes

        /// <summary>
        /// Starts the next cut scene: the bars come in, the players hand over their control and
        /// the script runs from its next event. The next trigger x is then the one to reach.
        /// </summary>
        public void StartCutScene()
        {
            if (CutSceneOn || cutsceneevents.Count == 0)
                return;
            if (CutSceneTriggerList != null && CutSceneTriggerNumber < CutSceneTriggerList.Length - 1)
                CutSceneTriggerNumber++;

            CutSceneOn = true;
            LetterBoxOn = true;
            foreach (Player player in players)
            {
                if (player.IsActive && player.IsAlive)
                {
                    player.StartCutscene();
                }
            }
            NextCutSceneEvent();
        }

        /// <summary>
        /// Gives the players their control back and lets the enemies choose targets again.
        /// </summary>
        public void EndCutScene()
        {
            CutSceneOn = false;
            LetterBoxOn = false;
            dialogTime = 0;
            foreach (Player player in players)
            {
                if (player.PlayerControl == PlayerControlState.cutscene)
                {
                    player.EndCutScene();
                }
            }
            if (players.Any(p => p.IsAlive))
            {
                ChooseEnemyTargets();
            }
        }

        public void StartCountdownTimer(int seconds)
        {
            CountdownTimer = seconds;
            countdownsecond = 1f;
            CountdownTimerOn = true;
        }

        public void StopCountdownTimer()
        {
            CountdownTimerOn = false;
        }

        public void LockDoors()
        {
            foreach (Object o in objects)
            {
                if (o.PlayerCanEnterDoor)
                {
                    o.DoorIsLocked = true;
                }
            }
        }

        public void UnlockDoors()
        {
            foreach (Object o in objects)
            {
                if (o.PlayerCanEnterDoor && o.DoorIsLocked)
                {
                    o.UnlockDoor();
                }
            }
        }

        #endregion

        #region Spawns

        /// <summary>
        /// Drops count people of the given type from the sky around position, side by side.
        /// </summary>
        public void CallMinionRain(Vector2 position, PersonType persontype, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Person minion = new Person(level, this, position + new Vector2(i * 30 - (count - 1) * 15, GetRandom() / 5 - 10), (int)persontype, true);
                persons.Add(minion);
                minion.DropIntoSurvival();
            }
            if (players.Any(p => p.IsAlive))
            {
                ChooseEnemyTargets();
            }
        }

        /// <summary>
        /// Lights a ring of growing fire around position, from the growing fire pool.
        /// </summary>
        public void CallRingOfFire(Vector2 position)
        {
            const int flames = 28;
            for (int i = 0; i < flames; i++)
            {
                double angle = i * MathHelper.TwoPi / flames;
                reuseTrapFromPool(position + new Vector2((float)Math.Cos(angle) * 60f, (float)Math.Sin(angle) * 25f), TrapType.growingfire);
            }
        }

        /// <summary>
        /// Throws up count splashes at position.
        /// </summary>
        public void CallWave(Vector2 position, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Vector2 direction = new Vector2((GetRandom() - 50) / 50f, -GetRandom() / 50f);
                reuseParticleFromPool(ParticleType.splash, position, direction, 60f, Color.White * 0.5f, 0.4f, 0.2f);
            }
        }

        /// <summary>
        /// A player caught the helicopter: it stops to lift them away, and the fight is won.
        /// </summary>
        public void PlayerGrabsHelicopter()
        {
            foreach (Object o in objects)
            {
                if (o.Type == 176)
                {
                    o.HelicopterStopped = true;
                }
            }
            LevelComplete(6);
        }

        /// <summary>
        /// Counts a blow the players land on a person.
        /// </summary>
        public void CountPlayerBlow()
        {
            playerblows++;
        }

        /// <summary>
        /// Counts a blow that lands on a player, or a stomp on a person.
        /// </summary>
        public void CountEnemyBlow()
        {
            enemyblows++;
        }

        /// <summary>
        /// Counts an ally killed by the Milk Man's fire as an AI kill.
        /// </summary>
        public void MilkManKill()
        {
            AIKills++;
        }

        #endregion

        #region Level complete and failed

        /// <summary>
        /// Wins the fight: the players and the level are marked, the time is saved, and after
        /// delay seconds IsComplete is set. A fight that is already won or lost stays so.
        /// </summary>
        public void LevelComplete(float delay)
        {
            if (PermanentlyCompleted || PermanentlyFailed)
                return;
            PermanentlyCompleted = true;
            TotalLevelTimerOn = false;
            StopCountdownTimer();
            completetimer = delay;

            foreach (Player player in players)
            {
                player.LevelComplete();
            }

            for (int i = 0; i < players.Count; i++)
            {
                // Player one's record is always kept, as the hostage rewards keep it.
                if (i > 0 && !players[i].IsActive)
                    continue;
                ValtaRaMember[] teammates = new ValtaRaMember[3];
                int t = 0;
                for (int j = 0; j < players.Count; j++)
                {
                    if (j != i)
                        teammates[t++] = players[j].IsActive ? players[j].Type : ValtaRaMember.none;
                }
                Global.playerglobals[i].LevelBeaten(type, players[i].Type, teammates[0], teammates[1], teammates[2], players[i].IsAlive);
            }
            SaveLevelCompletionTime();

            hand.ThumbsUp();
            showhandtime = delay;
        }

        /// <summary>
        /// Loses the fight: after time seconds IsFailed is set, unless a revival continues it
        /// first. usedonlylife is the caller's; the fight does not tell the cases apart.
        /// </summary>
        public void LevelFailed(bool usedonlylife, float time)
        {
            if (PermanentlyFailed || PermanentlyCompleted)
                return;
            PermanentlyFailed = true;
            failtimer = time;
            Global.AttemptsToBeatBoss++;
            StopVibrationAllPlayers();
            hand.ThumbsDown();
            showhandtime = time;
        }

        /// <summary>
        /// Keeps the level's time as the best one (single or multi player) where it is better,
        /// for player one and each active player, and saves their progress.
        /// </summary>
        private void SaveLevelCompletionTime()
        {
            bool multiplayer = players.Count(p => p.IsActive) > 1;
            for (int i = 0; i < players.Count; i++)
            {
                if (i > 0 && !players[i].IsActive)
                    continue;
                float[] besttimes = multiplayer ? Global.playerglobals[i].LevelBestTimesMP : Global.playerglobals[i].LevelBestTimesSP;
                if (besttimes[type] <= 0 || Global.TotalLevelTime < besttimes[type])
                {
                    besttimes[type] = Global.TotalLevelTime;
                }
            }
            Global.SaveProgress();
        }

        #endregion

        /// <summary>
        /// Ends the fight: the pads stop, the players' health is kept for a fight that carries it
        /// over, and the baked backdrop is freed.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < players.Count && i < carriedhealth.Length; i++)
            {
                carriedhealth[i] = players[i].Health;
            }
            StopVibrationAllPlayers();
            if (backgroundimage1 != null)
            {
                backgroundimage1.Dispose();
                backgroundimage1 = null;
            }
        }
    }
}

// caStrength is used bare (Player_Update.cs), so CharacterAttribute's members are in scope everywhere.
global using static ValtaRa.CharacterAttribute;

namespace ValtaRa
{
    /// <summary>The fighters, by character number: sprite sheet, playerlabels, characternames[n*2] and the per-character arrays.</summary>
    enum ValtaRaMember
    {
        drkarate, steroid, beekeeper, hella, ogrady, kid, preston, decapitan, steve, ash,
        zotmeister, kodoshin, wolfman, milkman, lastboss, robotunicorn, greenmohamed, redmohamed, goldmohamed, alhazardous,
        none, cornelius, any, mckenzie, van
    }

    /// <summary>The columns of PlayerGlobals.CharacterAttributes.</summary>
    enum CharacterAttribute
    {
        caLevel, caExperience, caPointsToAssign, caStrength, caSpeed, caDefense, caSpecial, caUnique
    }

    /// <summary>What a person (enemy, NPC or AI fighter) is doing.</summary>
    enum PersonState
    {
        wait, waitforrange, dead, attack, flank, evade, flee, kidnapping, jumpingdown, ridingmotorcycle,
        ridinghelicopter, walkingout, escapecorner, defend, confused, waitinline, captured, holdingplayer, charge, snipe,
        talk, dashattacking, walkleft, threatensuicide, followplayer, movetospot, tornadoattacking
    }

    /// <summary>Kinds of person, numbered as the cases of Person.LoadContent (Person.Type).</summary>
    enum PersonType
    {
        Thug = 1, ThugRockThrower = 2, ThugWithWeapon = 3, ThugWithHighKickDefense = 4, ThugTougher = 5,
        CultistBrown = 6, CultistGreen = 7, Prisoner = 9, RiotCop = 10, Executioner = 12, ManInSuitWithGun = 13,
        AnarchistWithCocktail = 17, RadiationSuitLightBlue = 18, RadiationSuitYellow = 19, Luchador = 22,
        SumoWrestler = 25, BigPrisoner = 28, BirdBoss = 29, Gorp = 31, CultBossGreenCowl = 36, CultBossRedCowl = 37,
        RadiationMaskBoss = 40, Anarchist = 41, EvilDoctor = 44, BeachCriminal = 45, SuitBoss1 = 46, RedNinja2 = 47,
        DerbyGirlBlack1 = 48, Nurse = 49, RiotCopBoss = 51, GiantBirdManBoss = 53, StrongLuchador = 54, SuicideBomber = 55,
        BikerBoss = 56, Biker = 57, WarehouseWorker = 58, WarehouseWorkerSuperFat = 59, WarehouseWorkerSuperFatBusiness = 60,
        LuchadorSuit = 61, MasterChef1 = 64, MasterChef2 = 65, MasterChef3 = 66, Military = 67, FlameThrower = 69,
        Nudist = 76, GiantNudist = 77, FatNazi = 78, AverageSkinhead = 80, KidnapperInSuit = 81, MaskedManInSuit = 82,
        SkunkMaster = 86, HugeGreenGiant = 90, BikerOnMotorcycle = 94, BikerWithPoolCue = 97, BikerWithKnife = 98,
        CultWife = 100, BikerChick = 102, Hans = 103, CultHighPriest = 105, Jill = 110, RedNinja = 117, Shadow = 126,
        Robot1 = 127, Robot2 = 128, Robot3 = 129, BigRobot = 130, JesseCox = 131, FriendlyRiotCop = 135, FriendlyDoctor = 137,
        WhiteHelmetRiotCop = 139, FriendlyCultist = 140, FriendlySignCarryingCultist1 = 141, FriendlyNurseKungFu = 144,
        NakedCivilian = 145, HugeRobotBoss = 177, Hammer = 181, FruitDropper = 240, CustomDropper1 = 241, CustomDropper2 = 242
    }

    /// <summary>Fight scenes (levels), numbered as FightScene.Type and LevelsBeaten. ScoreScreen lists the
    /// hospital's best times under 12 and the final battle's under 82 (the type that gets the pools
    /// Lady Chop Chop uses).</summary>
    enum FightSceneType
    {
        None = 0, Wharf = 4, Hospital = 12, MediationIntro = 43, FinalBattle = 82,
        survivalnormal = 63, survivalshannon = 64, survivalmilitary = 65,
        cemetery1 = 83, cemetery2 = 84, cemetery3 = 85, cemetery4 = 86, cemetery5 = 87,
        crimecapital1 = 88, crimecapital3 = 90, elevator = 91, underground1 = 92, AIRFIELD = 95
    }

    /// <summary>How a blow was struck; indexes PlayerGlobals.EnemyKillMethod and is Person.Hit's typeofstrike.</summary>
    enum StrikeMethod
    {
        none = 0, punch = 1, kick = 2, knee = 3, jumpkick = 4, bluntobject = 5, charge = 6, curbstomp = 7, headbutt = 8,
        uppercut = 9, bicyclekick = 10, spinningbackfist = 11, spinningkick = 12, jumpingspinkick = 13, slingshot = 14,
        stungun = 15, bees = 16, hearts = 17, ninjastar = 18, backbreaker = 19, superstomp = 20, flashkickclosedstance = 21,
        legsweep = 22, supermanpunch = 23, flashkickopenstance = 24, flashspinkick = 25, flashsweepkick = 26, flashdive = 27,
        cranekick = 28, liftandpummel = 29, liftandthrow = 30, throwandpunch = 32, bomb = 33, thrownandkick = 34,
        projectileammobox = 35, projectileany = 36, projectilebarrel = 37, projectilecake = 38, projectilecow = 39,
        projectiledog = 40, projectileknife = 41, projectilelog = 42, projectilenewspaper = 43, projectilerocks = 44,
        projectilesmartcar = 45, projectilesoda = 46, projectilesurfboard = 47, projectiletrash = 48, projectiletree = 49,
        pounceandpunch = 50, slingshotfireball = 52, slingshotgrenade = 54, kodoshinprojectile = 55, bullet = 56,
        lucitebullet = 57, playerfireball = 58, playerballlightning = 59, psychicpush = 61, flashwolfball = 62,
        pixie = 64, splash = 66, laserhand = 68, iceball = 71
    }

    /// <summary>Kinds of projectile (Projectile.Type).</summary>
    enum ProjectileType
    {
        rock = 0, enemyslingshotstone = 1, ninjastar = 2, ninjastar2 = 3, bullet = 4, friendkillerbullet = 5, laserblast = 6,
        laserblastangled = 7, rocket = 8, crow = 9, skyrocket = 10, rain = 11, enemyknife = 12, enemyaxe = 13, enemyspear = 14,
        motorcycle = 15, golfcart = 16, forklift = 17, camel = 18, doberman = 19, scorpion = 20, sawblade = 21, skunkspray = 22,
        skunk = 23, cat = 24, enemyfly = 25, mullahdoomfly = 26, smoke = 27, cocktail = 28, enemyfireball = 29,
        enemycannonball = 30, bee = 31, baseball = 32, laser45 = 33, thrownenemyobject = 34, thrownobject = 35, heart = 36,
        kodoshinprojectile = 37, slingshotstone = 39, slingshotfireball = 40, lucitebullet = 41, playerfireball = 42,
        playerballlightning = 44, laserhand = 45, iceball = 46, pixie = 47, enemygrenade = 48, slingshotgrenade = 49,
        playerbullet = 50, playerninjastar = 51, head = 52, robothead = 54, seekerbee = 55, seekerfly = 56, dog = 57, horse = 58
    }

    /// <summary>Kinds of floor trap.</summary>
    enum TrapType
    {
        fire, growingfire, fireline, permafire, spikes, steamvent, barrel, friendlyfire, pit, mine, septile
    }

    /// <summary>Pooled effect objects of a fight scene.</summary>
    enum ObjectType
    {
        startrailyellow, startrailyellowflip, kickoutlineredflip, kickoutlinered, lovedots, catoutline, catoutlineflip,
        lasertrail, smoketrail, bloodsprayleft1, bloodsprayright1, bloodsplatter, explosion
    }

    /// <summary>Kinds of particle.</summary>
    enum ParticleType
    {
        smoke, splash, dust1, dust2, dust3, hitburst1, hitburstsmall, confetti, collectburst1
    }

    /// <summary>Loot items, numbered as the rows of Loot.LootStats and PlayerGlobals.Items.</summary>
    enum LootNames
    {
        Cherry, Banana, Honeoye_Strawberry, Plantain, Sports_Drink, Red_Apple, Green_Apple, Pear, Orange, Earliglow_Strawberry,
        Hamburger, Lemon, Lime, Peach, Grapes, Plum, Pineapple, Watermelon, Hotdog, Carrot,
        Blue_Soda, Credit_Card, Cross, Pocket_Knife, Screwdriver, Red_Soda, Yellow_Soda, RageR, Duct_Tape, Cassette,
        RageA, RageG, Syringe, Prescription, Blue_Prescription, Key, RedRoof_Key, Green_Leaker_Key, Cupcake, Chocolate_Cupcake,
        Pliers, Garlic, Pepper, Corn, Salt, Coffee, Red_Chili_Pepper, Green_Chili_Pepper, Habanero_Pepper, Chipolte_Pepper,
        Brown_Mushroom, Mushroom, Cheddar_Cheese, Colby_Cheese, Mozzarella_Cheese, Cheesecake, Icecream_Sandwich, Tomato, Eggplant, Aloe,
        Flowers, Red_Book, Green_Book, Blue_Book, Lime_Book, Sunglasses, Lighter, Flask, Electric_Toothbrush, Perfume,
        Detonator, Walkie_Talkie, Nine_Volt_Battery, D_Battery, Flashlight, Cell_Phone, Reading_Glasses, Magnifying_Glass, Blue_Ring, Red_Ring,
        Notepad, Wine, Calculator, Oil, Lollipop, Scissors, Hair_Brush, First_Aid_Kit, RageE, American_Flag,
        Smart_Phone, Light_Bulb, Caulk, Olives, Brass_Knuckles, Pizza, Watch, Baseball_Card, Night_Vision_Goggles, Alien_Book,
        Black_Crypt_Key, Purple_Crypt_Key, Blue_Crypt_Key, Orange_Crypt_Key, SkyBlue_Hospital_Key, White_Hospital_Key,
        Green_Dogshow_Ticket, Yellow_Arcade_Ticket, Blue_Ostrich_Ticket, Pink_BoyBand_Ticket,
        Chemical_Computer, Chemical_Mask
    }

    /// <summary>Steps of a fight scene's scripted cut scene.</summary>
    enum CutSceneEventType
    {
        movetoposition, conversation, wakeup, jumpup, endcutscene, elevatorup, elevatordown, startcountdown, levelcomplete, bow,
        wait, NPCupdatemax, stoptalk, turnleft, turnright, targetplayer,
        crypthostage1free, crypthostage2free, crypthostage3free, crypthostage4free, crypthostage5free, crypthostage6free,
        characterunlocked, fadeoutmusic, startbossmusic, special
    }

    /// <summary>Cut scenes started by number through ScreenManager.StartCutSceneAnimation.</summary>
    enum CutSceneTypes
    {
        FightIntro = 0
    }

    /// <summary>Kinds of drone.</summary>
    enum DroneType
    {
        drone1, constructiondrone, defensedrone, airfielddrone, harmlessdrone1
    }

    /// <summary>State of a door object.</summary>
    enum DoorState
    {
        closed, opening, open, closing
    }

    /// <summary>Who says a dialog line, and whether it depends on a game condition.</summary>
    enum DialogLineType
    {
        personalways, playeralways, personconditional, playerconditional
    }

    /// <summary>Who controls a player fighter.</summary>
    enum PlayerControlState
    {
        player, cutscene, tutorial, hang
    }

    /// <summary>Which corner of a sloped boundary is raised.</summary>
    enum BoundarySlopeType
    {
        uptop, upbottom, downtop, downbottom
    }

    /// <summary>Campaign rules chosen on the campaign select screen.</summary>
    enum CampaignMode
    {
        NORMAL, CASUAL, CoOp
    }

    /// <summary>The game mode being played (Global.CurrentGameMode).</summary>
    enum GameMode
    {
        CAMPAIGN, campaign = CAMPAIGN, STORYMODE = CAMPAIGN, Arcade, Missions, COOPERATIVE_SURVIVAL
    }

    /// <summary>What follows a fight scene's fade out.</summary>
    enum FadeOutCases
    {
        NextLevel, NextArcadeLevel, LevelComplete
    }

    /// <summary>Perks shared by all characters, numbered as PlayerGlobals.PerksUnlocked's second index.</summary>
    enum PerkType
    {
        FIRSTAID = 1, FULLHEARTREVIVE = 4, MORERAGE = 5, EXTRAPHOENIX = 7, MOREPHOENIX = 8, KILLCTACTIVATED = 9,
        PRESTIGEACTIVATED = 17, GROUPHEAL = 21, MIDNIGHTHEAL = 22
    }

    /// <summary>Unlockable perks, numbered as PlayerGlobals.PerksUnlocked's second index.</summary>
    enum UnlockableTypes
    {
        Upper8 = 15, Middle8 = 16, Bottom8 = 18
    }

    /// <summary>Kinds of floating text, the first argument of GameplayScreen.AddDynamicTextObject.</summary>
    enum TextObjectType
    {
        DYNAMIC_COLLECT_TEXT = 2, DYNAMIC_RAGE_TEXT = 3
    }

    /// <summary>State of a level (Level.CurrentState).</summary>
    enum GameState
    {
        fight
    }

    /// <summary>Slots of PlayerGlobals.GameConditions that persist between runs.</summary>
    enum PersistentGameConditionName
    {
        LastCharacterPlayed = 34
    }

    /// <summary>Buttons a message box shows; the value is the number of buttons.</summary>
    enum MessageBoxButtons
    {
        ACCEPT = 1
    }

    /// <summary>Indices of ScreenManager.ObjectSheet.</summary>
    enum ObjectSheetID
    {
        Weapon = 2
    }

    /// <summary>Difficulty levels, numbered as Global.Difficulty (3 is THEY_LIVE).</summary>
    enum GameLevel
    {
        Baby, Normal, Hardcore, TimeLord, DebugEasy
    }

    /// <summary>Player animation numbers (sprite.Playing).</summary>
    enum FightModels
    {
        heavyhit = 20
    }

    /// <summary>Object types of a player's pooled effects.</summary>
    enum GameHudType
    {
        POWERAURA = 150, ELECTRICITY = 216, PHOENIX = 287, BLOODSPURT = 279
    }

    /// <summary>Perk numbers of the first character (Dr. Karate) in PerksScreen.DrawPerkIcon.</summary>
    enum Kyloobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, utilityobjectpickedup = 20
    }

    /// <summary>Perk numbers of the beekeeper in PerksScreen.DrawPerkIcon.</summary>
    enum Beeobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea,
        aerialbeeassist = 20, aerialbeeassistdown = 21, aerialkingvulnerability = 22
    }

    /// <summary>Perk numbers of Hella in PerksScreen.DrawPerkIcon.</summary>
    enum HellaObject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18, reloadship = 21, hippieFave = 22
    }

    /// <summary>Perk numbers of Steroid in PerksScreen.DrawPerkIcon.</summary>
    enum Steroidobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18
    }

    /// <summary>Perk numbers of the Kid in PerksScreen.DrawPerkIcon.</summary>
    enum Kidobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, aerial = 21, aerialtough = 22
    }

    /// <summary>Perk numbers of O'Grady in PerksScreen.DrawPerkIcon.</summary>
    enum Ogradyobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, reload
    }

    /// <summary>Perk numbers of De Capitan in PerksScreen.DrawPerkIcon.</summary>
    enum Decapitanobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker
    }

    /// <summary>Perk numbers of Preston in PerksScreen.DrawPerkIcon.</summary>
    enum Prestonobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, reload
    }

    /// <summary>Perk numbers of Steven in PerksScreen.DrawPerkIcon.</summary>
    enum Steveobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, aerialtough = 22
    }

    /// <summary>Perk numbers of Ash in PerksScreen.DrawPerkIcon.</summary>
    enum Ashobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, reload
    }

    /// <summary>Perk numbers of Kodoshin in PerksScreen.DrawPerkIcon.</summary>
    enum Kodoshinobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, reload
    }

    /// <summary>Perk numbers of Zotmeister in PerksScreen.DrawPerkIcon.</summary>
    enum Zotmeisterobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, reload
    }

    /// <summary>Perk numbers of the Milkman in PerksScreen.DrawPerkIcon.</summary>
    enum Milkmanobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, reload
    }

    /// <summary>Perk numbers of Lady Chop Chop in PerksScreen.DrawPerkIcon.</summary>
    enum Lastbossobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker
    }

    /// <summary>Perk numbers of Quentin (wolfman) in PerksScreen.DrawPerkIcon.</summary>
    enum Wolfmanobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, kicker, pissedOff = 19
    }

    /// <summary>Perk numbers of Robot Unicorn in PerksScreen.DrawPerkIcon.</summary>
    enum Robotunicornobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18, pissedOff = 19,
        aerial = 20, drone = 21, dronegrenade = 22
    }

    /// <summary>Perk numbers of Farooq (greenmohamed) in PerksScreen.DrawPerkIcon.</summary>
    enum Greenmohamedobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18, pissedOff = 19
    }

    /// <summary>Perk numbers of Omar the Red (redmohamed) in PerksScreen.DrawPerkIcon.</summary>
    enum Redmohamedobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18, pissedOff = 19
    }

    /// <summary>Perk numbers of the Golden Falcon (goldmohamed) in PerksScreen.DrawPerkIcon.</summary>
    enum Goldmohamedobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18, pissedOff = 19
    }

    /// <summary>Perk numbers of Al Hazardous in PerksScreen.DrawPerkIcon.</summary>
    enum Alhazardousobject
    {
        busyness, powerlevel, critical, energy, miss, low, high, adrenaline, fastshooting, meathead, ultimateresistance,
        remainingAlive, recover, slowkyle, toughness, strongkyle, tinyIdea, reload = 18, pissedOff = 19
    }
}

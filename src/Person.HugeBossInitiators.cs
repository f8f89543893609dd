/*
 * Configures a Person as one of several enemy kinds: each Initiate method overwrites combat, AI
 * and animation fields with fixed values and builds fightAnimation from head, flesh, body and leg
 * parts, which most methods draw at random from Global.AnimationManager for the current Type.
 * Fields a method does not assign keep whatever value they already had, so these methods expect a
 * Person whose other fields are already set up. The order of steps matters inside each method:
 * bodysize has to be assigned before PersonAnimation is built, and chargeAnimation has to hold its
 * value before runanimation is taken from it. The biker variants roll fightscene.GetRandom() to
 * vary colors and attack range. Some methods also create linked scene objects: a motorcycle, a
 * held object, or five drones registered with both the fight scene and this person.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace ValtaRa
{
    partial class Person
    {
        /// <summary>
        /// Sets up a large boss. bodysize and bodysizedrawoffset come first because bodysize is
        /// passed into the PersonAnimation constructor a few lines below.
        /// </summary>
        public void InitiateHugeNakedBoss()
        {
            name = "Jolly Roger";
            bodysize = 3;
            bodysizedrawoffset = 4;

            
            // The random body and flesh picks come back as Vector2 pairs. Their X and Y are
            // truncated to int and passed as two separate constructor arguments each.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            
            loottype = 3;
            maxhealth = 180;
            Strength = 22;
            CounterAttack = 35;
            ChanceOfCombo = 30;
            StrikeDefense = 21;
            kodamagelimit = 21;
            JumpKickDefense = 40;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackuptocounteranimation = 101;
            getbackupanimation = 97;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 25;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            // Every huge boss in this file uses the same knockout, down, stomped, get-up and dead
            // animation numbers. Only the charge, grab and stat values differ between them.
            ChargeRange = 8;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            maxsenseTime = 0.8f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 80;
            // At 25, this is the lowest charge_probability among the bosses here that set it above
            // zero. The others use 90 or 100.
            charge_probability = 25;
            grabjumpkicker_probability = 20;
            givesexperience = 100;

            Escapability = 20;
            // runanimation is read from chargeAnimation at the time of this call, so
            // chargeAnimation must already hold its intended value.
            runanimation = chargeAnimation;
            dashattackspeed = 150;
        }

        /// <summary>
        /// Uses the same huge-boss template, with 350 health and Strength 55. It also sets MaxPain,
        /// RunSpeed, wigglestoescape and groundshakingstomp_probability, which
        /// InitiateHugeNakedBoss leaves untouched.
        /// </summary>
        public void InitiateHammer()
        {
            bodysize = 3;
            bodysizedrawoffset = 4;
            name = "Hammer";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // Built the same way as the other random-part bosses, except that the color following
            // the body indices is HotPink.
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.HotPink, 1, Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            loottype = 3;
            maxhealth = 350;
            Strength = 55;
            MaxPain = 25;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 54;
            kodamagelimit = 53;
            JumpKickDefense = 75;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 35;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 8;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            maxsenseTime = 0.75f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 100;

            wigglestoescape = 30;

            grabjumpkicker_probability = 30;
            givesexperience = 90;

            Escapability = 25;
            runanimation = chargeAnimation;
            dashattackspeed = 180;
            RunSpeed = 140;
            groundshakingstomp_probability = 20;
        }

        /// <summary>
        /// bodysize and bodysizedrawoffset are not assigned here, so the animation is built with
        /// whatever bodysize the Person already holds. The second argument and the one before the
        /// legs are 0 instead of 2 and 1.
        /// </summary>
        public void InitiateSkullMaskBiker()
        {
            name = "Skull Face";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type),
                Color.Turquoise, shadow, this);
            loottype = 2;
            
            CounterAttack = 40;
            StrikeDefense = 35;
            kodamagelimit = 25;
            callingmotorcycles = 0;
            maxhealth = 75;
            // Halves a fresh roll with integer division, so a roll of 73 gives 36. Each biker set
            // up here draws its own roll.
            PreferredAttackRange = fightscene.GetRandom() / 2;
            JumpKickDefense = 90;
            grab_probabilty = 90;
            // Uses the same grab settings as InitiateBikerWithKnife: grab_probabilty 90,
            // grabandstab, 100 wiggles to escape and a walk speed of 40.
            grabandstab = true;
            wigglestoescape = 100;
            WalkSpeed = 40;
            attack_jumpkick = 50;
            givesexperience = 50;
            // NeverShowLifeBar is set only when the scene Type equals 23. In any other scene it is
            // not reset to false and keeps its prior value.
            if (fightscene.Type == 23)
                NeverShowLifeBar = true;
            Strength = 15;
        }

        /// <summary>
        /// Creates a low-health biker with randomized colors and spawns a motorcycle for it in the
        /// fight scene.
        /// </summary>
        public void InitiateBikerOnMotorcycle()
        {
            // The defaults are a Black head color and SkyBlue boots. The single roll below changes
            // at most one of the two.
            var headcolor = Color.Black;
            var bootscolor = Color.SkyBlue;

            // 25/25/25/25 possibilities
            int c = fightscene.GetRandom();
            // Examples: a roll of 10 gives a DarkRed head with SkyBlue boots, 30 leaves both
            // defaults, and 80 gives Blue boots with a Black head. Because one roll drives both
            // colors, a DarkRed head never appears with non-default boots.
            if (c < 25)
                headcolor = Color.DarkRed;
            else if (c < 50)
                headcolor = Color.Black;
            else if (c < 75)
                bootscolor = Color.DarkBlue;
            else
                bootscolor = Color.Blue;
            
            Color skintone = Color.White;
            // This second roll is independent of the first. Two of its four bands yield White, so
            // White comes up more often than Tan or SaddleBrown.
            c = fightscene.GetRandom();
            if (c < 25)
                skintone = Color.White;
            else if (c < 50)
                skintone = Color.Tan;
            else if (c < 75)
                skintone = Color.SaddleBrown;
            else
                skintone = Color.White;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // skintone tints both the head and the flesh parts. headcolor and bootscolor fill the
            // color slots that follow the body indices and the leg index.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skintone,
                (int)randomflesh.X, (int)randomflesh.Y, skintone, (int)randombody.X, (int)randombody.Y, headcolor, 0, Global.AnimationManager.GetRandomLegs(Type),
                bootscolor, shadow, this);
            loottype = 2;
            

            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            callingmotorcycles = 0;
            maxhealth = 15;
            // AddMotorcycle places the bike at this person's current position with velocity (-15,
            // 0) and a 68 by 48 rectangle, so position must already be set. The returned object is
            // kept in motorcycle.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 
                0, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
        }

        /// <summary>
        /// Identical to InitiateBikerOnMotorcycle, including the order of the two GetRandom draws,
        /// except that the created motorcycle is told to track the player.
        /// </summary>
        public void InitiateBikerOnMotorcycle2()
        {
            var headcolor = Color.Black;
            var bootscolor = Color.SkyBlue;

            int c = fightscene.GetRandom();
            // 25/25/25/25 possibilities
            if (c < 25)
                headcolor = Color.DarkRed;
            else if (c < 50)
                headcolor = Color.Black;
            else if (c < 75)
                bootscolor = Color.DarkBlue;
            else
                bootscolor = Color.Blue;

            Color skintone = Color.White;
            c = fightscene.GetRandom();
            if (c < 25)
                skintone = Color.White;
            else if (c < 50)
                skintone = Color.Tan;
            else if (c < 75)
                skintone = Color.SaddleBrown;
            else
                skintone = Color.White;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skintone,
                (int)randomflesh.X, (int)randomflesh.Y, skintone, (int)randombody.X, (int)randombody.Y, headcolor, 0, Global.AnimationManager.GetRandomLegs(Type),
                bootscolor, shadow, this);
            loottype = 2;
            

            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            callingmotorcycles = 0;
            maxhealth = 15;
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0),
                0, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
            // Writes to the object AddMotorcycle returned, so that call must return a motorcycle
            // here and not null.
            motorcycle.MotorcycleTracksPlayer = true;
        }

        /// <summary>
        /// Builds its animation from fixed part indices instead of AnimationManager picks: head 5,
        /// flesh 2 and 3, body 2 and 3, legs 6, all tinted White. Every instance therefore looks
        /// the same.
        /// </summary>
        public void InitiateHugeCultBoss()
        {
            Color skincolor = new Color(168, 84, 0);
            bodysizedrawoffset = 4;
            bodysize = 3;
            name = "Brother Antlers";
            
            fightAnimation = new PersonAnimation(bodysize, 2,5, Color.White, 2, 3, Color.White,
           2, 3, Color.White, 1, 6, Color.White, shadow, this);
                       
            loottype = 3;
            maxhealth = 200;
            Strength = 35;
            CounterAttack = 55;
            ChanceOfCombo = 70;
            StrikeDefense = 74;
            // kodamagelimit 300 is far above the 21 used by InitiateHugeNakedBoss, although
            // StrikeDefense and the other stats are closer.
            kodamagelimit = 300;
            JumpKickDefense = 15;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 10;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            maxsenseTime = 0.5f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 40;
            charge_probability = 90;

            wigglestoescape = 30;

            grabjumpkicker_probability = 50;

            MaxPain = 17;
            givesexperience = 100;

            Escapability = 25;
            runanimation = chargeAnimation;
            dashattackspeed = 200;
            // A groundshakingstomp_probability of 100 is the highest value set in this file.
            groundshakingstomp_probability = 100;

            // This method is the only one in this file that sets maxsenseTime2.
            maxsenseTime2 = 8;
        }

        /// <summary>
        /// A robot boss. The head keeps a White tint, while the flesh, body and leg slots get the
        /// dark (28, 28, 28) color. It sets bloodtype 1 and zeroes both taunt animations.
        /// </summary>
        public void InitiateHugeRobotBoss()
        {
            Color skincolor = new Color(28, 28, 28);
            Color robotcolor = new Color(28, 28, 28);
            name = "Blip";
            bodysize = 3;
            bodysizedrawoffset = 4;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, robotcolor, (int)randombody.X, (int)randombody.Y, robotcolor, 1, Global.AnimationManager.GetRandomLegs(Type),
          skincolor, shadow, this);
            maxhealth = 200;
            Strength = 35;
            CounterAttack = 55;
            ChanceOfCombo = 70;
            StrikeDefense = 74;
            kodamagelimit = 153;
            JumpKickDefense = 15;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            tauntanimation1 = 0;
            tauntanimation2 = 0;

            ChargeRange = 10;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            maxsenseTime = 0.5f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 40;
            charge_probability = 90;

            wigglestoescape = 30;

            grabjumpkicker_probability = 50;
            givesexperience = 150;

            Escapability = 25;
            runanimation = chargeAnimation;
            dashattackspeed = 200;
            bloodtype = 1;
            // Both the default and the current idle animation get 112, so neither keeps an earlier
            // idle value.
            defaultidleanimation = 112;
            idleanimation = 112;


        }

        /// <summary>
        /// Copies the robot boss stats but doubles health to 400, adds MaxPain 20 and tints flesh
        /// and body White. It then spawns five airfield drones tied to this person.
        /// </summary>
        public void InitiateHugeDoubleSpeed()
        {
            Color skincolor = new Color(28, 28, 28);
            Color robotcolor = new Color(28, 28, 28);
            name = "Hideously Deformed Roger";
            bodysize = 3;
            bodysizedrawoffset = 4;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type),
          skincolor, shadow, this);
            maxhealth = 400;
            MaxPain = 20;
            Strength = 35;
            CounterAttack = 55;
            ChanceOfCombo = 70;
            StrikeDefense = 74;
            kodamagelimit = 153;
            JumpKickDefense = 15;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            tauntanimation1 = 0;
            tauntanimation2 = 0;

            ChargeRange = 10;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            maxsenseTime = 0.5f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 40;
            charge_probability = 90;

            wigglestoescape = 30;

            grabjumpkicker_probability = 50;
            givesexperience = 150;

            Escapability = 25;
            runanimation = chargeAnimation;
            dashattackspeed = 200;
            bloodtype = 1;
            defaultidleanimation = 112;
            idleanimation = 112;

            // Drones start at Position minus (20, 10), then minus 40, 60, 80 and 100 along x, all
            // at the same height. With this person at (300, 200), the first one lands at (280,
            // 190).
            Drone drone = new Drone(level, fightscene, Position - new Vector2(20, 10), new Vector2(0, 0), 10, DroneType.airfielddrone);
            // Each drone is added to fightscene.Drones, linked back with CreatedByPerson(this) and
            // kept in this person's drones list. The same three steps repeat for all five drones.
            fightscene.Drones.Add(drone);
            drone.CreatedByPerson(this);
            drones.Add(drone);

            // The drone variable is reused for each new drone. Earlier drones stay reachable only
            // through the two lists they were added to.
            drone = new Drone(level, fightscene, Position - new Vector2(40, 10), new Vector2(0, 0), 10, DroneType.airfielddrone);
            fightscene.Drones.Add(drone);
            drone.CreatedByPerson(this);
            drones.Add(drone);

            drone = new Drone(level, fightscene, Position - new Vector2(60, 10), new Vector2(0, 0), 10, DroneType.airfielddrone);
            fightscene.Drones.Add(drone);
            drone.CreatedByPerson(this);
            drones.Add(drone);
            // Only the last three drones get a DefenseOffset, of 50, -50 and -100 along x. The
            // first two keep whatever offset the Drone constructor gives them.
            drone.DefenseOffset = new Vector2(50, 0);

            drone = new Drone(level, fightscene, Position - new Vector2(80, 10), new Vector2(0, 0), 10, DroneType.airfielddrone);
            fightscene.Drones.Add(drone);
            drone.CreatedByPerson(this);
            drones.Add(drone);
            drone.DefenseOffset = new Vector2(-50, 0);

            drone = new Drone(level, fightscene, Position - new Vector2(100, 10), new Vector2(0, 0), 10, DroneType.airfielddrone);
            fightscene.Drones.Add(drone);
            drone.CreatedByPerson(this);
            drones.Add(drone);
            drone.DefenseOffset = new Vector2(-100, 0);

            
        }

        /// <summary>
        /// Uses stats like InitiateHammer but with Strength 66, kodamagelimit 400, ChargeRange 14
        /// and higher grab, escape, wiggle and stomp chances. It also sets ProjectileDefense and
        /// attack_jumpkick.
        /// </summary>
        public void InitiateHugePrisonBoss()
        {
            Color skincolor = Color.White;
            Color robotcolor = Color.White;
            name = "Nailz";
            bodysize = 3;
            bodysizedrawoffset = 4;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // robotcolor and skincolor are both White here, so every tint slot of the animation is
            // White.
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), robotcolor,
                (int)randomflesh.X, (int)randomflesh.Y, robotcolor, (int)randombody.X, (int)randombody.Y, robotcolor, 1, Global.AnimationManager.GetRandomLegs(Type),
          skincolor, shadow, this);
            loottype = 3;
            maxhealth = 350;
            Strength = 66;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 54;
            kodamagelimit = 400;
            JumpKickDefense = 75;
            standingjumpchance = 0;
            strengthrequiredtograb = 50;
            weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 14;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            // Unlike the fixed times the other bosses use, maxsenseTime copies MaxHurtTime.
            // MaxHurtTime must therefore hold its intended value before this method runs.
            maxsenseTime = MaxHurtTime;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 80;
            charge_probability = 100;

            wigglestoescape = 60;

            grabjumpkicker_probability = 60;
            givesexperience = 150;

            Escapability = 45;
            runanimation = chargeAnimation;
            dashattackspeed = 180;
            RunSpeed = 140;
            groundshakingstomp_probability = 30;
            ProjectileDefense = 20;


            givesexperience = 100;
            attack_jumpkick = 77;
    
        }

        /// <summary>
        /// Creates a biker with the same random coloring as the motorcycle bikers, then spawns an
        /// object for it to hold and picks matching animations.
        /// </summary>
        public void InitiateBikerWithChain()
        {
            var headcolor = Color.Black;
            var bootscolor = Color.SkyBlue;

            int c = fightscene.GetRandom();
            // 25/25/25/25 possibilities
            if (c < 25)
                headcolor = Color.DarkRed;
            else if (c < 50)
                headcolor = Color.Black;
            else if (c < 75)
                bootscolor = Color.DarkBlue;
            else
                bootscolor = Color.Blue;
            
            Color skintone = Color.White;
            c = fightscene.GetRandom();
            if (c < 25)
                skintone = Color.White;
            else if (c < 50)
                skintone = Color.Tan;
            else if (c < 75)
                skintone = Color.SaddleBrown;
            else
                skintone = Color.White;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skintone,
                (int)randomflesh.X, (int)randomflesh.Y, skintone, (int)randombody.X, (int)randombody.Y, headcolor, 0, Global.AnimationManager.GetRandomLegs(Type),
                bootscolor, shadow, this);
            loottype = 2;
            
            CounterAttack = 10;
            StrikeDefense = 15;
            kodamagelimit = 10;
            callingmotorcycles = 0;
            maxhealth = 25;

            // This roll picks the held object. Object 97 uses runanimation 23, the same as
            // walking, while object 95 runs with animation 19. Both branches share the idle, walk
            // and jump animations.
            if (fightscene.GetRandom() < 150)
            {
                // The object is added at this person's position with this person passed as its
                // holder. isHoldingObject is set in the same branch so the flag matches the
                // spawned object.
                fightscene.AddObject(position, 97, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
            }
            else
            {
                fightscene.AddObject(position, 95, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 19;
                jumpanimation = 22;
            }

            // This is the fourth GetRandom call in the method, after the color, skin and object
            // rolls. Reordering those calls changes which value each choice receives.
            PreferredAttackRange = fightscene.GetRandom() / 2;
            JumpKickDefense = 20;
        }

        /// <summary>
        /// Uses the chain biker's random coloring with more health and defense. It is set up to
        /// grab and stab like InitiateSkullMaskBiker, but with Strength 8 instead of 15.
        /// </summary>
        public void InitiateBikerWithKnife()
        {
            var headcolor = Color.Black;
            var bootscolor = Color.SkyBlue;

            int c = fightscene.GetRandom();
            // 25/25/25/25 possibilities
            if (c < 25)
                headcolor = Color.DarkRed;
            else if (c < 50)
                headcolor = Color.Black;
            else if (c < 75)
                bootscolor = Color.DarkBlue;
            else
                bootscolor = Color.Blue;
            
            Color skintone = Color.White;
            c = fightscene.GetRandom();
            if (c < 25)
                skintone = Color.White;
            else if (c < 50)
                skintone = Color.Tan;
            else if (c < 75)
                skintone = Color.SaddleBrown;
            else
                skintone = Color.White;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skintone,
                (int)randomflesh.X, (int)randomflesh.Y, skintone, (int)randombody.X, (int)randombody.Y, headcolor, 0, Global.AnimationManager.GetRandomLegs(Type),
                bootscolor, shadow, this);
            loottype = 2;

            CounterAttack = 20;
            StrikeDefense = 25;
            kodamagelimit = 10;
            callingmotorcycles = 0;
            maxhealth = 35;
            // Integer half of a fresh roll, the same as for the other bikers. For example, a roll
            // of 40 gives 20.
            PreferredAttackRange = fightscene.GetRandom() / 2;
            JumpKickDefense = 20;

            grab_probabilty = 90;
            Strength = 8;
            grabandstab = true;
            wigglestoescape = 100;
            WalkSpeed = 40;
        }

       

        /// <summary>
        /// A fixed-appearance huge boss that is hard to move and grab. weight and
        /// strengthrequiredtograb are 500, ten times the 50 most bosses here use, and Escapability
        /// is 0. StrikeDefense 90 and CounterAttack 95 are the highest in this file, while
        /// JumpKickDefense and DashDefense are 0.
        /// </summary>
        public void InitiateHugeAliAlsawaf()
        {
            name = "Sobtanian";
            bodysize = 3;
            // Fixed parts: head 7, flesh 2 and 5, body 2 and 5, legs 1 with a SkyBlue leg tint.
            // bodysizedrawoffset is not assigned in this method.
            fightAnimation = new PersonAnimation(bodysize, 2, 7, Color.White, 2, 5, Color.White,
                2, 5, Color.White, 1, 1, Color.SkyBlue, shadow, this);
            loottype = 3;
            maxhealth = 160;
            Strength = 35;
            CounterAttack = 95;
            ChanceOfCombo = 70;
            StrikeDefense = 90;
            DashDefense = 0;
            kodamagelimit = 150;
            JumpKickDefense = 0;
            standingjumpchance = 0;
            strengthrequiredtograb = 500;
            weight = 500;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 5;
            KnockBackOpponent = 101;
            tauntanimation1 = 100;
            tauntanimation2 = 100;

            ChargeRange = 8;// this is the value being looked out for to start a charge
            PreferredAttackRange = 75;
            maxsenseTime = 0.75f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 100;

            wigglestoescape = 30;
            // The idle and default idle animations are both set to 98, and holdidleanimation is
            // set to 3. InitiateHans uses the same three values.
            idleanimation = 98;
            defaultidleanimation = 98;
            holdidleanimation = 3;

            bellybumps = true;
            givesexperience = 90;

            Escapability = 0;
            // Only this method and InitiateHans set dropfruitbeforedeathchance here, to 10 and 7.
            dropfruitbeforedeathchance = 10;
        }

        public void InitiateCultWife1()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            // These colors are written onto the animation after it is built, so they must come
            // after the PersonAnimation constructor or they would be lost.
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;
            attack_jumpkick = 50;
            JumpKickDefense = 70;
            maxhealth = 55;
            kodamagelimit = 15;
            givesexperience = 75;
            name = "The Toxiness";
        }

        /// <summary>
        /// Same as InitiateCultWife1 but with 5 more health and 5 more kodamagelimit. It sets
        /// neither name nor givesexperience, so those keep their prior values.
        /// </summary>
        public void InitiateCultWife2()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            // As in InitiateCultWife1, the second body and leg colors are overwritten after
            // construction.
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;
            attack_jumpkick = 50;
            JumpKickDefense = 70;
            maxhealth = 60;
            kodamagelimit = 20;
        }

        public void InitiateBikerChick()
        {
            int c = fightscene.GetRandom();
            Color top = Color.White;
            // A roll below 25 gives a DarkGray top, 25 to 49 gives DarkRed, and any higher roll
            // keeps the White default.
            if (c < 25)
                top = Color.DarkGray;
            else if (c < 50)
                top = Color.DarkRed;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, top, 0, Global.AnimationManager.GetRandomLegs(Type),
                Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            StrikeDefense = 2;
            kodamagelimit = 6;
            JumpKickDefense = 20;
            maxhealth = 19;
            isWoman = true;
            // Of the methods here, only this one sets isWoman and attack_spindash.
            attack_spindash = 10;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
        }

        public void InitiateHans()
        {
            bodysizedrawoffset = 4;
            bodysize = 3;
            name = "Big Hans";
            
            // The size argument is the literal 3 rather than bodysize. It matches only because
            // bodysize is set to 3 just above, so changing one does not change the other.
            fightAnimation = new PersonAnimation(3, 2, 0, Color.White, 2, 6, Color.White,
                2, 6, Color.White, 1, 8, Color.Blue, shadow, this);
            loottype = 3;
            maxhealth = 400;
            Strength = 60;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 74;
            // kodamagelimit 900 is the highest in this file. weight and strengthrequiredtograb are
            // both 150, between the usual 50 and the 500 of InitiateHugeAliAlsawaf.
            kodamagelimit = 900;
            JumpKickDefense = 35;
            standingjumpchance = 0;
            strengthrequiredtograb = 150;
            weight = 150;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            collisionsize = 2;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 28;// this is the value being looked out for to start a charge
            // PreferredAttackRange 35 is closer than the 75 used by the other huge bosses.
            PreferredAttackRange = 35;
            maxsenseTime = 0.5f;

            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 100;
            // Every grab roll succeeds and the charge probability is zero. ChargeRange 28 is still
            // assigned above.
            charge_probability = 0;

            wigglestoescape = 30;
            idleanimation = 98;
            defaultidleanimation = 98;
            holdidleanimation = 3;

            bellybumps = true;
            givesexperience = 100;

            Escapability = 20;
            runanimation = chargeAnimation;
            dashattackspeed = 200;
            groundshakingstomp_probability = 35;
            // DashDefense 80, where the only other assignment in this file, in
            // InitiateHugeAliAlsawaf, is 0.
            DashDefense = 80;
            dropfruitbeforedeathchance = 7;
        }
    }
}

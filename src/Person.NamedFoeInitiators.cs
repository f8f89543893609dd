/*
 * Sets up a Person as one of several named foes by overwriting its look, animation numbers,
 * speeds, defenses, attack tendencies, rewards and display name. Most setups first draw random
 * head, flesh, body and leg parts for the current Type from Global.AnimationManager and build a
 * new PersonAnimation from them and fixed colors, then assign stats. Any field a method leaves
 * alone keeps the value it held before the call, so the short setups build on stats set earlier on
 * the same Person. Every setup reads bodysize and shadow, and some also read Type, position, level
 * or fightscene, so those must be set before calling.
 */
using Microsoft.Xna.Framework;

namespace ValtaRa
{
    internal partial class Person
    {
        /// <summary>
        /// Part arguments here are literals rather than draws from the animation manager, so every
        /// call builds the same look.
        /// </summary>
        public void InitiateParanoidParker()
        {
            // Builds the animation from the current bodysize and shadow, so both must already hold
            // their final values when this runs.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, 170, Color.White, 0, 4, Color.White, 0, 4, Color.White, 0, 0, Color.DarkBlue, shadow, this);

            overridebossmultiplier = true;

            dropfruitbeforedeathchance = 3;

            lifebaryextraoffset = 2;

            collisionsize = 1;

            // This block of animation numbers, from idle through getbackuptocounteranimation, is
            // repeated unchanged in the Leaker, Bobjuzz, Chet Doable, HipHop and Vampire setups,
            // so a change meant for all of them must be made in each.
            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;

            // Pointing and talking both use 40, so the two share one animation.
            pointanimation = 40;

            tauntanimation1 = 41;
            tauntanimation2 = 42;

            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;

            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;


            // Running is two and a half times walking speed here: 100 against 40.
            RunSpeed = 100f;
            WalkSpeed = 40f;
            dashattackspeed = 100f;

            maxsenseTime = 0.5f;
            maxsenseTime2 = 2.0f;
            maxescapeholdTime = .25f;

            maxhealth = 120;

            givesexperience = 50;

            kodamagelimit = 30;
            name = "Paranoid Parker";

            PreferredAttackRange = 10;

            strengthrequiredtograb = 5f;
            standingjumpchance = 20f; //chance of jumping from standing position

            // Stomp defense at 50 is this foe's highest defense value, against 10 for strikes and
            // 0 for bees.
            JumpKickDefense = 30;
            DashDefense = 30;

            BeeDefense = 0;

            StrikeDefense = 10;

            StompDefense = 50;

            ProjectileDefense = 20;
            ProjectileKnockBack = 20;

            knockbackopponent = 20;

            ChargeRange = 4;

            ChargeStrength = 25;


            CounterAttack = 30;
            wigglestoescape = 20; //easy
            Strength = 25;
            ChanceOfCombo = 80;


            throwscocktails = false;
            spinkicks = true;
            // Jump kick at 60 is the only value in this group above zero; spin dash, flash kick
            // and suicide bombing sit at -100.
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;

            // Every summoning, grab and stomp option in this group is set to 0, -100 or false.
            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;

            // Weight 5 matches the grab strength of 5 set above.
            weight = 5;
            snipetendancy = 0;

            Escapability = 20;
        }

        /// <summary>
        /// Draws new parts on each call, so two Leakers can look different; only the Colors passed
        /// alongside the parts are fixed.
        /// </summary>
        public void InitiateLeaker()
        {
            // The random sheet and block pairs are Vector2, and the (int) casts below truncate any
            // fractional part.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Type must be set before this line, since head, flesh, body and legs are all drawn
            // for it.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), new Color(0, 128, 128), shadow, this);

            lifebaryextraoffset = 2;

            overridebossmultiplier = true;

            collisionsize = 1;

            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;

            pointanimation = 40;

            tauntanimation1 = 41;
            tauntanimation2 = 42;

            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;

            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;


            RunSpeed = 100f;
            WalkSpeed = 40f;
            dashattackspeed = 100f;

            maxsenseTime = 0.5f;
            maxsenseTime2 = 2.0f;
            maxescapeholdTime = .25f;

            // Health 100 and KO limit 30 make this the lightest of the full setups for health,
            // tied with HipHop and Vampire.
            maxhealth = 100;

            givesexperience = 50;

            kodamagelimit = 30;
            name = "Leaker";

            PreferredAttackRange = 10;

            // Needs grab strength 20, four times the 5 that Parker needs.
            strengthrequiredtograb = 20f;
            standingjumpchance = 60f; //chance of jumping from standing position

            JumpKickDefense = 10;
            DashDefense = 10;

            BeeDefense = 0;

            // Strike defense 50 is five times the 10 given to Parker, while jump kick and dash
            // defense drop to 10.
            StrikeDefense = 50;

            StompDefense = 20;

            ProjectileDefense = 5;
            ProjectileKnockBack = 10;

            knockbackopponent = 20;

            ChargeRange = 4;

            ChargeStrength = 25;


            CounterAttack = 5;
            wigglestoescape = 20; //easy
            Strength = 20;
            ChanceOfCombo = 50;

            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;

            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;

            weight = 20;
            snipetendancy = 0;

            dropfruitbeforedeathchance = 3;

            // Set after fightAnimation is rebuilt above; assigned before it, the offset would land
            // on the earlier animation object and be lost. The Y offset is -1, half the -2 used by
            // Chet Doable, HipHop and Vampire.
            fightAnimation.HeadDrawOffset = new Vector2(0, -1 * 1f);
        }

        public void InitiateBobjuzz()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Same random drawing as the Leaker setup; only the hot pink and turquoise Colors
            // differ.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.HotPink, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Turquoise, shadow, this);

            collisionsize = 1;

            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;

            pointanimation = 40;

            tauntanimation1 = 41;
            tauntanimation2 = 42;

            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;

            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;

            RunSpeed = 100f;
            WalkSpeed = 40f;
            dashattackspeed = 100f;

            maxsenseTime = 0.5f;
            maxsenseTime2 = 2.0f;
            maxescapeholdTime = .25f;

            // Health 250 with a KO limit of 95 is the highest pair among the setups that spell out
            // every field.
            maxhealth = 250;

            givesexperience = 80;

            kodamagelimit = 95;
            name = "The Bobjuzz";

            PreferredAttackRange = 10;

            strengthrequiredtograb = 15f;
            standingjumpchance = 20f; //chance of jumping from standing position

            JumpKickDefense = 40;
            // Dash and stomp defense both 80, against 40 for jump kicks.
            DashDefense = 80;

            BeeDefense = 0;

            StrikeDefense = 50;

            StompDefense = 80;

            ProjectileDefense = 20;
            ProjectileKnockBack = 20;

            // Knockback dealt is 50, more than double the 20 used by the other full setups.
            knockbackopponent = 50;

            // Charge range 8 doubles the 4 used by the other full setups.
            ChargeRange = 8;

            ChargeStrength = 25;


            CounterAttack = 20;
            wigglestoescape = 20; //easy
            Strength = 50;
            ChanceOfCombo = 80;

            throwscocktails = false;
            // Among the setups that list every field, this is the one with spinkicks false.
            spinkicks = false;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;

            callingmotorcycles = 0;
            likesguns = 0;
            // Forklift calls at 50 and ground-shaking stomps at 80 below are the nonzero entries
            // in a group that the other full setups leave at 0.
            callingforklifts = 50;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 80;

            weight = 20;
            snipetendancy = 0;
            overridebossmultiplier = true;

            dropfruitbeforedeathchance = 3;

        }

        /// <summary>
        /// Sets a handful of stats over earlier defaults, then spawns two cat projectiles next to
        /// the foe, so position, level and fightscene must be set first.
        /// </summary>
        public void InitiateJill()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Random parts for Type with yellow and blue Colors on the body and legs.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Yellow, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Blue, shadow, this);

            loottype = 4;

            CounterAttack = 5;
            StrikeDefense = 62;

            kodamagelimit = 42; //a little tougher than regular enemies
            JumpKickDefense = 40;
            maxhealth = 120; //a little tougher than regular enemies

            isWoman = true;
            // Both taunt slots hold 72, so either choice gives the same animation.
            tauntanimation1 = 72;
            tauntanimation2 = 72;

            maxsenseTime = 0.45f;

            // Grab strength and weight both 100, far above the 5 to 35 range used by the full
            // setups.
            strengthrequiredtograb = 100;
            weight = 100;
            Strength = 20;

            attack_jumpkick = 10;

            ////cats :3
            Projectile proj = new Projectile(level, fightscene, position - new Vector2(30, 0 - 10), new Vector2(0, 0), 7f, ProjectileType.cat, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            projectiles.Add(proj);
            // Each cat is registered both in this foe's projectiles list and in the scene's list.
            fightscene.Projectiles.Add(proj);

            // position - (30, 0 + 10) equals position + (-30, -10): for the same foe at (200, 100)
            // this cat starts at (170, 90), twenty units from the first on Y.
            proj = new Projectile(level, fightscene, position - new Vector2(30, 0 + 10), new Vector2(0, 0), 7f, ProjectileType.cat, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            // This flag is set on the second cat and not the first.
            proj.catprotectwranglerabove = true;
            projectiles.Add(proj);
            fightscene.Projectiles.Add(proj);

            // Raised after both cats are registered.
            controlscats = true;

            name = "IHugzEveryCat1337";

            givesexperience = 100;

            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }

        public void InitiateChetDoable()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Random parts for Type, with white and teal Colors on body and legs.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Teal, shadow, this);

            lifebaryextraoffset = 2;

            collisionsize = 1;

            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;

            pointanimation = 40;

            tauntanimation1 = 41;
            tauntanimation2 = 42;

            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;

            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;

            // The fastest of the full setups: run 120, walk 60 and dash 140, against 100, 40 and
            // 100 for Parker.
            RunSpeed = 120f;
            WalkSpeed = 60f;
            dashattackspeed = 140f;

            maxsenseTime = 0.5f;
            maxsenseTime2 = 2.0f;
            maxescapeholdTime = .25f;

            maxhealth = 150;

            givesexperience = 50;

            kodamagelimit = 45;
            name = "Chet Doable";

            // Preferred attack range 20 doubles the 10 used by the other full setups.
            PreferredAttackRange = 20;

            strengthrequiredtograb = 15f;
            standingjumpchance = 40f; //chance of jumping from standing position

            // Jump kick and dash defense both 70, the highest for those two among the full setups.
            JumpKickDefense = 70;
            DashDefense = 70;

            BeeDefense = 0;

            StrikeDefense = 40;

            StompDefense = 50;

            ProjectileDefense = 30;
            ProjectileKnockBack = 15;

            knockbackopponent = 20;

            ChargeRange = 4;

            ChargeStrength = 25;


            CounterAttack = 20;
            wigglestoescape = 20; //easy
            Strength = 35;
            ChanceOfCombo = 80;

            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            // Spin dash at 80 is the one value above zero for that field across all setups here;
            // the rest use -100 or leave it unset.
            attack_spindash = 80;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;

            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;

            // Weight 12 sits between Parker's 5 and the 20 of Leaker and Bobjuzz.
            weight = 12;
            snipetendancy = 0;

            fightAnimation.HeadDrawOffset = new Vector2(0, -2 * 1f);

            overridebossmultiplier = true;

            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Shares most numbers with Parker's setup but draws a random look, walks at 60 instead of
        /// 40, dashes at 140 instead of 100 and needs grab strength 35 instead of 5.
        /// </summary>
        public void InitiateHipHop()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Teal, shadow, this);

            lifebaryextraoffset = 2;

            collisionsize = 1;

            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;

            pointanimation = 40;

            tauntanimation1 = 41;
            tauntanimation2 = 42;

            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;

            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;

            RunSpeed = 100f;
            WalkSpeed = 60f;
            dashattackspeed = 140f;

            // Sense time 0.45 is slightly below the 0.5 used by the other full setups.
            maxsenseTime = 0.45f;
            maxsenseTime2 = 2.0f;
            maxescapeholdTime = .25f;

            maxhealth = 100;

            givesexperience = 50;

            // KO limit 50 with health 100, against 30 and 120 for Parker.
            kodamagelimit = 50;
            name = "HipHop";

            PreferredAttackRange = 10;

            strengthrequiredtograb = 35f;
            standingjumpchance = 20f; //chance of jumping from standing position

            JumpKickDefense = 30;
            DashDefense = 30;

            BeeDefense = 0;

            StrikeDefense = 10;

            StompDefense = 50;

            ProjectileDefense = 20;
            ProjectileKnockBack = 20;

            knockbackopponent = 20;

            ChargeRange = 4;

            ChargeStrength = 25;


            CounterAttack = 20;
            wigglestoescape = 20; //easy
            Strength = 25;
            ChanceOfCombo = 80;

            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;

            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;

            weight = 5;
            snipetendancy = 0;

            Escapability = 20;

            // Same -2 head offset as Chet Doable, applied after the animation is rebuilt for the
            // same reason.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2 * 1f);

            overridebossmultiplier = true;

            dropfruitbeforedeathchance = 3;
        }


        /// <summary>
        /// Sets only a few fields over earlier defaults, and draws the foe entirely in black.
        /// </summary>
        public void InitiateDarkAssaultRifleShooter()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // All four Colors passed here are black, so the random parts differ only in shape.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Black, (int)randomflesh.X, (int)randomflesh.Y, Color.Black, (int)randombody.X, (int)randombody.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Black, shadow, this);

            loottype = 4;

            CounterAttack = 2;

            // likesguns 100 is the highest value for that field in any setup here.
            likesguns = 100;

            // Places a new object at the foe's current position with this foe as the last
            // argument, then raises isHoldingObject; position must be valid before this call.
            fightscene.AddObject(position, 42, null, this);
            isHoldingObject = true;

            // Idle and jump share 57, while walk and run share 58.
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;

            kodamagelimit = 15;
            kodamagelimit = 995;
            maxhealth = 100;

            // Sense time 2 is raised to 3.5 here.
            maxsenseTime2 = 3.5f;

            ChargeRange = 10;


        }

        /// <summary>
        /// Sets bodysize and bodysizedrawoffset first because bodysize is passed into the
        /// PersonAnimation constructor below.
        /// </summary>
        public void InitiateHugeDarkGiant()
        {
            name = "Big Psycho";
            bodysizedrawoffset = 4;
            // Moving this after the animation is built would construct it with the earlier
            // bodysize instead of 3.
            bodysize = 3;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Passes 2 and 1 where the normal-size setups pass 0, alongside bodysize 3, with all
            // four Colors black.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.Black, (int)randomflesh.X, (int)randomflesh.Y, Color.Black, (int)randombody.X, (int)randombody.Y, Color.Black, 1, Global.AnimationManager.GetRandomLegs(Type), Color.Black, shadow, this);

            loottype = 3;

            // Health 400 with strength 56 and counterattack 55, far above the regular setups, but
            // strike defense stays at 24.
            maxhealth = 400;
            Strength = 56;
            CounterAttack = 55;
            ChanceOfCombo = 50;
            StrikeDefense = 24; //not too good
            kodamagelimit = 26;
            JumpKickDefense = 40;

            // 00f is simply 0.
            standingjumpchance = 00f;

            strengthrequiredtograb = 50f;
            weight = 50;
            // The knockout, death, down, stomped, get-up and dead animation numbers match the
            // MilkBot setup exactly, so both large foes share them.
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;


            stompedAnimation = 93;
            getbackuptocounteranimation = 101;
            getbackupanimation = 97;
            deadAnimation = 82;

            // Collision size 2, against 1 for normal-size foes; MilkBot uses 2 as well.
            collisionsize = 2;

            ProjectileKnockBack = 25; //easy to knock back

            // C# is case-sensitive, so KnockBackOpponent is a different identifier from the
            // lowercase knockbackopponent assigned in other setups.
            KnockBackOpponent = 101;


            tauntanimation1 = 86;
            tauntanimation2 = 86;
            ChargeRange = 8;
            // Preferred attack range 75 is the largest in any setup here.
            PreferredAttackRange = 75;

            maxsenseTime = 1.0f;

            grabAnimation = 92;

            //puncher haxxor
            attack_hugegrab1 = 100;
            // Grab 50, charge 10 and grab-jump-kicker 20 are percent-style values next to
            // attack_hugegrab1 at 100.
            grab_probabilty = 50;
            charge_probability = 10;
            grabjumpkicker_probability = 20;
            //puncher haxxor

            givesexperience = 100;
        }

        /// <summary>
        /// Shares the display name with the Milkman setup but with much lower numbers: 120 health
        /// against 800 and strike defense 20 against 70.
        /// </summary>
        public void InitiateMilkmanDouble()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;

            CounterAttack = 30;
            StrikeDefense = 20; //easy

            // GetRandom is added to 50, so a roll of 37 gives a KO limit of 87; each call can roll
            // a different limit, unlike the fixed 152 of the Milkman setup.
            kodamagelimit = 50 + fightscene.GetRandom();
            maxhealth = 120;

            JumpKickDefense = 30;
            attack_jumpkick = 30;

            ProjectileDefense = 25;

            // likesguns 80, the same as the Milkman setup.
            likesguns = 80;

            name = "Milkman";
        }

        public void InitiateMilkman()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;

            CounterAttack = 80;
            StrikeDefense = 70;

            // 99 + 20 + 20 + 13 evaluates to 152, and 600 + 200 below to 800.
            kodamagelimit = 99 + 20 + 20 + 13;
            maxhealth = 600 + 200;

            // Jump kick defense and attack both 90, with projectile defense 95 below.
            JumpKickDefense = 90;
            attack_jumpkick = 90;

            ProjectileDefense = 95;

            likesguns = 80;

            knockbackopponent = 75;

            // Flash kick at 90 is the one setup here with that field above zero.
            attack_flashkick = 90;


            name = "Milkman";

            // Escapability 50, against 20 for Parker and HipHop and 5 for MilkBot.
            Escapability = 50;

            strengthrequiredtograb = 25f;

            // The one setup here that assigns NeverShowLifeBar.
            NeverShowLifeBar = true;
        }

        public void InitiateHugeMilkBot()
        {
            Color bodycolor = new Color(255, 233, 127);
            Color legcolor = new Color(28, 28, 28);

            name = "MilkBot";
            // bodysize and its draw offset come before the animation is built, as in the Big
            // Psycho setup, because the constructor receives bodysize.
            bodysize = 3;
            bodysizedrawoffset = 4;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Same 2 and 1 arguments as Big Psycho, with all four Colors white.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            // Health 600, strength 80 and strike defense 84 make this the heaviest stat block in
            // the group.
            maxhealth = 600;

            // MaxPain is assigned in this setup and no other here.
            MaxPain = 30;
            Strength = 80;
            CounterAttack = 85;
            ChanceOfCombo = 70;
            StrikeDefense = 84;
            kodamagelimit = 99999;
            JumpKickDefense = 25;

            standingjumpchance = 00f;

            // Grab strength and weight both 150, the largest values for those fields here.
            strengthrequiredtograb = 150f;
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


            tauntanimation1 = 0;
            tauntanimation2 = 0;

            ChargeRange = 70;
            PreferredAttackRange = 55;

            maxsenseTime = 0.25f;

            grabAnimation = 92;

            //puncher haxxor
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 10;
            // Wiggles to escape at 90, against 20 in the full setups.
            wigglestoescape = 90;
            grabjumpkicker_probability = 50;
            //puncher haxxor

            givesexperience = 150;

            Escapability = 5;

            // Copies the number chargeAnimation holds right now; this method never sets
            // chargeAnimation, and a later change to it will not update runanimation.
            runanimation = chargeAnimation;

            // Dash speed 200 is the fastest in any setup here.
            dashattackspeed = 200f;

            bloodtype = 1;

            // Default and current idle both set to 117 so the foe starts in that pose.
            defaultidleanimation = 117;
            idleanimation = 117;

            // Ground-shaking stomp at 90 and fruit chance 5, against 80 and 3 for Bobjuzz.
            groundshakingstomp_probability = 90;
            dropfruitbeforedeathchance = 5;
        }

        /// <summary>
        /// Rolls random leg, body and loot choices from the scene's random source, then slows and
        /// weakens the foe.
        /// </summary>
        public void InitiateZombie()
        {
            fightscene.GetRandom();
            Color hairColor = new Color(150, 150, 150);
            // Subtracting 10 until below 10 gives r mod 10 for a nonnegative roll: 37 becomes 7,
            // so legColors needs at least 10 entries.
            int r = fightscene.GetRandom();
            while (r >= 10) { r -= 10; }
            Color legcolor = legColors[r];
            // Same reduction with 20: a roll of 37 becomes 17, so bodyColors needs at least 20
            // entries.
            r = fightscene.GetRandom();
            while (r >= 20) { r -= 20; }
            Color bodycolor = bodyColors[r];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Hair takes the gray hairColor, body and legs the rolled colors.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, hairColor, (int)randombody.X, (int)randombody.Y, bodycolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);

            // Subtracts 5 while above 5: 37 steps down to 2 and 10 to 5, while rolls from 0 to 5
            // are kept, so a nonnegative roll ends in 0 to 5.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }

            // Integer division: a roll of 37 adds 37 / 8 = 4, giving a walk speed of 29.
            WalkSpeed = 25 + (fightscene.GetRandom() / 8);
            charge_probability = 0; //XD
            // Walk animation 105 is assigned in this setup and no other here.
            walkanimation = 105;

            // Strength 9 is the lowest in any setup here.
            Strength = 9;

            tauntdialog1 = "BRAINS!";

            downdialog1 = "ARGG!";
            downdialog2 = "GARGH!";

            // follows is assigned in this setup and no other here.
            follows = 100;

        }

        public void InitiateVampire()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            // Gray and near-black Colors are built inline rather than taken from the shared color
            // tables.
            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, new Color(150, 150, 150), (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), new Color(32, 32, 32), shadow, this);

            collisionsize = 1;

            idleanimation = 0;
            defaultidleanimation = 0;
            holdidleanimation = 0;

            pointanimation = 40;

            tauntanimation1 = 41;
            tauntanimation2 = 42;

            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            hurtanimationcurrent = 20;
            talkanimation = 40;

            knockoutAnimation = 8;
            knockouttodeathAnimation = 34;
            deadAnimation = 7;
            chargeAnimation = 87;
            grabAnimation = 26;
            stompedAnimation = 46;
            getbackupanimation = 10;
            downanimation = 9;
            getbackuptocounteranimation = 68;

            RunSpeed = 100f;
            WalkSpeed = 40f;
            dashattackspeed = 100f;

            maxsenseTime = 0.5f;
            maxsenseTime2 = 2.0f;
            maxescapeholdTime = .25f;

            maxhealth = 100;

            givesexperience = 50;
            
            kodamagelimit = 35;
            name = "Vampire";

            PreferredAttackRange = 10;

            // Grab strength 7 and weight 5 make this foe easy to grab.
            strengthrequiredtograb = 7f;
            standingjumpchance = 60f; //chance of jumping from standing position

            JumpKickDefense = 10;
            DashDefense = 10;

            BeeDefense = 0;

            StrikeDefense = 10;

            StompDefense = 20;

            // Projectile defense 0 is the lowest among the full setups.
            ProjectileDefense = 0;
            ProjectileKnockBack = 10;

            knockbackopponent = 20;

            ChargeRange = 4;

            ChargeStrength = 25;


            CounterAttack = 5;
            wigglestoescape = 20; //easy
            // Strength 10 and combo chance 30 are the lowest among the full setups.
            Strength = 10;
            ChanceOfCombo = 30;

            throwscocktails = false;
            spinkicks = true;
            attack_jumpkick = 60;
            attack_spindash = -100;
            attack_flashkick = -100;
            suicidebombing = -100;
            suicidebombingtriggersensitivity = 50;
            explodesfar = false;
            explodesclose = false;

            callingmotorcycles = 0;
            likesguns = 0;
            callingforklifts = 0;
            controlsbirds = false;
            controlsskunks = false;
            attack_hugegrab1 = -100;
            attack_hugegrab2 = -100;
            attack_hugegrab3 = -100;
            grab_probabilty = 0;
            charge_probability = 0;
            grabjumpkicker_probability = 0;
            grabandstab = false;
            bellybumps = false;
            groundshakingstomp_probability = 0;

            weight = 5;
            snipetendancy = 0;

            // Set after the animation is rebuilt, like the other head offsets, so it lands on the
            // new object.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2 * 1f);


            // Both taunt lines hold the same text, so either choice gives the same line.
            tauntdialog1 = "BLOOD!";
            tauntdialog2 = "BLOOD!";

            downdialog1 = "";
            downdialog2 = "";

        }

        /// <summary>
        /// A short setup over earlier defaults: white Colors, loot type 5, and jump kicks and spin
        /// kicks turned up.
        /// </summary>
        public void InitiateGreenSkull()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            fightAnimation = new ValtaRa.PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;

            CounterAttack = 30;
            spinkicks = true;

            JumpKickDefense = 50;
            // Jump kick attack 80 with jump kick defense 50, while strength stays at 20.
            attack_jumpkick = 80;

            Strength = 20;

            downdialog1 = "";
            downdialog2 = "";
        }
    }
}

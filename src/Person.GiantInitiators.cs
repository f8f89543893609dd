/*
 * Sets up a Person as one specific enemy kind, with one Initiate method per kind, each called on
 * an already-constructed Person. Each method relies on fields set beforehand, such as fightscene,
 * position, Type, shadow and bodysize. Most methods build a PersonAnimation from head, flesh, body
 * and leg picks that Global.AnimationManager returns for this.Type, then overwrite combat stats,
 * AI probabilities, animation indices and loot fields. The larger kinds set bodysize to 1 or 3
 * before building the animation, because the PersonAnimation constructor takes bodysize as its
 * first argument. Some kinds also add companions to the shared fight scene: a held object, skunk
 * projectiles, drones or a pooled wave object.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    partial class Person
    {
        /// <summary>
        /// Builds a boss with fixed animation parts rather than random ones. bodysize is set to 1
        /// first because the constructor calls below read it. The German flag changes only the head
        /// index (45 instead of 10), the third part pair (1,30 instead of 0,20) and the display
        /// name. Every stat assigned after the branch is the same in both cases.
        /// </summary>
        public void InitiateNaziBoss()
        {
            bodysize = 1;

            if (Global.GERMANVERSION)
            {
                fightAnimation = new PersonAnimation(bodysize, 1,
                    45, Color.White,
                    0, 23, Color.White,
                    1, 30, Color.White,
                    0, 19, Color.DarkKhaki, shadow, this);
                this.name = "Obese Racist";
            }
            else
            {
                fightAnimation = new PersonAnimation(bodysize, 1,
                    10, Color.White,
                    0, 23, Color.White,
                    0, 20, Color.White,
                    0, 19, Color.DarkKhaki, shadow, this);
                this.name = "Obese Nazi";
            }

            this.loottype = 4;
            maxhealth = 200;
            kodamagelimit = 100;

            strengthrequiredtograb = 50;
            this.weight = 50;
            Strength = 40;
            // BodyColor2 lives on the fightAnimation object, so it has to be set after the
            // constructor call. A new PersonAnimation replaces whatever object the field held
            // before.
            fightAnimation.BodyColor2 = Color.Black;
            groundshakingstomp_probability = 50;
            grab_probabilty = 70;


            // Senses
            senseTime = 1.0f;
            // Two separate sense timers, each stored as a starting value and a maximum: 1.0 of 2.0
            // and 2.0 of 4.0.
            maxsenseTime = 2.0f;
            senseTime2 = 2.0f;
            maxsenseTime2 = 4.0f;

            // Speed
            RunSpeed = 150f;
            WalkSpeed = 50f;
            // Animations
            defaultwalkanimation = 114;
            // The walk animation and its default are both set to 114, so restoring the default
            // walk does not switch back to a generic one.
            walkanimation = 114;
            // Counters
            StrikeDefense = 50;
            CounterAttack = 50;
            ProjectileDefense = 55;
            ProjectileKnockBack = 50;

            givesexperience = 80;

            // Boss-only flags that ButcherBoss and SkunkMaster also set, with the same fruit-drop
            // value of 3.
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;

            this.ChargeRange = 12;

            this.throwsgrenades = true;

        }
        /// <summary>
        /// Leaves bodysize as it already is and draws several GetRandom values in turn. For
        /// non-bosses these are a weapon chance and a weapon choice. Every skinhead then draws a
        /// leg colour, a loot type and a jump-kick chance. The stats set at the top apply to every
        /// skinhead, armed or not.
        /// </summary>
        public void InitiateSkinhead()
        {
            JumpKickDefense = 10;
            // Speed
            WalkSpeed = 30f;
            StrikeDefense = 60;
            snipetendancy = 100;

            // Bosses skip the whole weapon branch, so a boss skinhead never receives a held object
            // or the reduced health from this method.
            if (!isBoss)
            {
                // A roll under 25 arms the skinhead. A second, separate roll then splits at 33 and
                // 66 into object types 9, 10 and 11; for example, a second roll of 50 gives type
                // 10. Each object is created at this person's position with this person passed as
                // its holder.
                if (fightscene.GetRandom() < 25) // weapon possibilities
                {
                    // depending on whatever comes out
                    int weaponroll = fightscene.GetRandom();
                    if (weaponroll < 33)
                    {
                        fightscene.AddObject(position, 9, null, this);
                    }
                    else if (weaponroll < 66)
                    {
                        fightscene.AddObject(position, 10, null, this);
                    }
                    else
                    {
                        fightscene.AddObject(position, 11, null, this);
                    }
                    // An armed skinhead uses the holding animations 22 and 23 and a shorter
                    // maxsenseTime of 0.75. Its kodamagelimit of 11 and maxhealth of 33 replace
                    // whatever values the person had before.
                    this.isHoldingObject = true;
                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;
                    maxsenseTime = 0.75f;
                    kodamagelimit = 11;
                    maxhealth = 33;
                }
            }

            // Repeated subtraction brings a non-negative roll below SkinheadLegColors.Length,
            // which has the same effect as a modulo. With four colours, for example, a roll of 10
            // becomes 6 and then 2.
            int rand = fightscene.GetRandom();
            while (rand >= SkinheadLegColors.Length)
            {
                rand -= SkinheadLegColors.Length;
            }
            Color leg = SkinheadLegColors[rand];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Only the legs take the rolled colour; head, flesh and body stay white. The second
            // argument, 0, is the same variant that the normal-sized kinds in this file use.
            fightAnimation = new PersonAnimation(bodysize, 0,
                 Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                 (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                 (int)randombody.X, (int)randombody.Y, Color.White,
                 0, Global.AnimationManager.GetRandomLegs(this.Type), leg, shadow, this);
            // The loop stops once the value is 5 or less, so a non-negative roll ends between 0
            // and 5. For example, 47 steps down to 2, 10 becomes 5, and 5 stays 5.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }

            // Only a roll above 75 sets attack_jumpkick to 10; any other roll leaves the value the
            // person already had.
            int ranum = fightscene.GetRandom();
            if (ranum > 75)
            {
                attack_jumpkick = 10;
            }

        }

        /// <summary>
        /// Gives a normal-sized person a random appearance with all four parts untinted, a fixed
        /// loot type of 5, spin kicks, and a strong jump kick for both attack (80) and defence
        /// (50). bodysize is left unchanged.
        /// </summary>
        public void InitiateKKKMember()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                 Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                 (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                 (int)randombody.X, (int)randombody.Y, Color.White,
                 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 5;
            CounterAttack = 30;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 80;
            Strength = 20;
            
        } // KKK agent

        /// <summary>
        /// Uses the same random appearance as the other suit kinds, then creates object type 91 at
        /// this person's position and marks it as held. The idle, walk, run and jump animations
        /// switch to 78, 79, 81 and 78 to match holding. likesguns and snipetendancy are both set
        /// to 100.
        /// </summary>
        public void InitiateKidnapperInSuit()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.White,
                 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            likesguns = 100;
            fightscene.AddObject(position, 91, null, this);
            isHoldingObject = true;
            idleanimation = 78;
            walkanimation = 79;
            runanimation = 81;
            jumpanimation = 78;
            kodamagelimit = 175;
            snipetendancy = 100;
            DashDefense = 0;
            JumpKickDefense = 0; // bad in order to make this better for the player
        }

        /// <summary>
        /// Uses the same appearance setup as the kidnapper but gives no held object. Strength 1,
        /// weight 1 and kodamagelimit 5 make this the lightest and weakest kind in this file.
        /// </summary>
        public void InitiateMaskedManInSuit()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.White,
                 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            likesguns = 100;
            name = "Tresspasser";
            Strength = 1;
            kodamagelimit = 5;
            weight = 1;
        }

        /// <summary>
        /// random.Next(18) returns 0 to 17, so bigheadPaths needs at least 18 rows and a second
        /// column for the lookup below. bodysize is set to 1 before the animation is built, and the
        /// animation uses variant 1.
        /// </summary>
        public void InitiateGiantMaskedManInSuit()
        {
            Random random = new Random();
            int number = random.Next(18);
            this.bodysize = 1;
            this.name = bigheadPaths[number, 1];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.White,
                 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 35;
            Strength = 5;
            // The person keeps this fixed name, because it is assigned after the name read from
            // bigheadPaths.
            name = "Pronk";
            maxhealth = 25;
            KnockBackOpponent = 50;
            attack_jumpkick = 10;
            strengthrequiredtograb = 10;
            this.weight = 10;
            kodamagelimit = 10;
        }

        /// <summary>
        /// Normal-sized kind with the flesh tinted RoyalBlue. Black secondary body and leg colours
        /// are applied to the new animation object afterwards. It combines a jump-kick attack, a
        /// spin-dash attack of 60 and a maxhealth of 77.
        /// </summary>
        public void InitiateIndustrialButcher()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                 (int)randomflesh.X, (int)randomflesh.Y, Color.RoyalBlue,
                (int)randombody.X, (int)randombody.Y, Color.White,
                 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 5;
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;
            attack_jumpkick = 50;
            StrikeDefense = 12;
            kodamagelimit = 12;
            JumpKickDefense = 55;
            maxhealth = 77;
            attack_spindash = 60;
        }

        /// <summary>
        /// A butcher at bodysize 1 with animation variant 1 and the flesh tinted Gold. Stomp chance
        /// is 50, and the name is set through the Name member rather than the name field used
        /// elsewhere.
        /// </summary>
        public void InitiateGiantButcher()
        {
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.Gold,
                (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 3;
            Strength = 28;
            CounterAttack = 15;
            
            JumpKickDefense = 70;
            attack_jumpkick = 50;
            StrikeDefense = 12;
            kodamagelimit = 22;
            JumpKickDefense = 55;
            maxhealth = 77;
            groundshakingstomp_probability = 50;
            Name = "Boof";
        }

        /// <summary>
        /// Same appearance setup as InitiateGiantButcher, with boss values layered on: Strength 47
        /// instead of 28, maxhealth 250 instead of 77 and strengthrequiredtograb 150. It also sets
        /// the same boss flags as InitiateNaziBoss.
        /// </summary>
        public void InitiateButcherBoss()
        {
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 1,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.Gold,
                (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 3;
            Strength = 47;
            CounterAttack = 15;
            JumpKickDefense = 70;
            attack_jumpkick = 50;
            StrikeDefense = 12;
            kodamagelimit = 22;
            JumpKickDefense = 55;
            maxhealth = 250;
            groundshakingstomp_probability = 50;
            strengthrequiredtograb = 150;
            Name = "Boof";
            givesexperience = 80;

            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;

        }

        /// <summary>
        /// A normal-sized boss with a yellow body, light green legs and black secondary colours. It
        /// gets very high jump-kick and dash defence (99), sets controlsskunks, and places six
        /// skunk projectiles around its starting position.
        /// </summary>
        public void InitiateSkunkMaster()
        {
            // Same repeated-subtraction pattern as the skinhead leg colour: a non-negative roll
            // ends between 0 and 14, so SkinheadHeadPaths needs at least 15 entries. For example,
            // 37 becomes 22 and then 7.
            int head = fightscene.GetRandom();
            while (head >= 15)
            {
                head -= 15;
            }
            string fileName = SkinheadHeadPaths[head];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.Yellow,
                0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightGreen, shadow, this);
            loottype = 5;
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;
            attack_jumpkick = 90;
            maxhealth = 200;

            CounterAttack = 25;
           
            JumpKickDefense = 99;
            DashDefense = 99;
            attack_spindash = 80;
            kodamagelimit = 75;
            dashattackspeed = 160;
            Strength = 30;
            givesexperience = 80;
            strengthrequiredtograb = 50;
            controlsskunks = true;

            // Each skunk is a zero-velocity Projectile of type skunk with a 16x16 source
            // rectangle. Its position is found by subtracting an offset from this person's
            // position, so (30,-10) puts it 30 lower in x and 10 higher in y. Every projectile
            // goes into this.projectiles and also into the scene's Projectiles list, so both this
            // person and the scene hold a reference to it.
            Projectile p = new Projectile(level, fightscene, position - new Vector2(30, -10), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            this.projectiles.Add(p);
            this.fightscene.Projectiles.Add(p);

            p = new Projectile(level, fightscene, position - new Vector2(30, 0), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            this.projectiles.Add(p);
            this.fightscene.Projectiles.Add(p);

            // The offset (60,-10) gives position + (-60, 10), the skunk farthest out on the
            // lower-x side.
            p = new Projectile(level, fightscene, position  - new Vector2(60, -10), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            this.projectiles.Add(p);
            this.fightscene.Projectiles.Add(p);

            p = new Projectile(level, fightscene, position - new Vector2(50, 5), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            this.projectiles.Add(p);
            this.fightscene.Projectiles.Add(p);

            // Negative x offsets put these last two skunks on the other side: subtracting (-40,-5)
            // gives position + (40, 5), and subtracting (-10,0) gives position + (10, 0).
            p = new Projectile(level, fightscene, position - new Vector2(-40, -5), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            this.projectiles.Add(p);
            this.fightscene.Projectiles.Add(p);

            p = new Projectile(level, fightscene, position - new Vector2(-10, 0), new Vector2(0, 0), 7, ProjectileType.skunk, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            this.projectiles.Add(p);
            this.fightscene.Projectiles.Add(p);

            this.name = "Stink Master";

            // Same boss flag pair as the Nazi and butcher bosses.
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Despite the method name, this leaves bodysize unchanged and uses animation variant 0. It
        /// only sets loot type 3 and a few modest combat values.
        /// </summary>
        public void InitiateTallGiant()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 3;
            Strength = 8;
            CounterAttack = 4;
            JumpKickDefense = 30;
        }
        /// <summary>
        /// Largest size class: bodysize 3 with a draw offset of 4, animation variant 2, 1 as the
        /// first leg argument, and collisionsize 2. The other Huge methods below repeat the same
        /// size settings and the same block of animation indices from 82 to 101.
        /// </summary>
        public void InitiateHugeGiant()
        {
            this.bodysize = 3;
            this.bodysizedrawoffset = 4;
            name = "Big Psycho";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y,
                Color.Olive, 1, Global.AnimationManager.GetRandomLegs(this.Type), Color.Olive, shadow, this);
            loottype = 3;
            maxhealth = 140;
            // MaxPain is set only on the huge kinds in this file. Here it is 17, against 25 for
            // the construction boss and 15 for the yacht boss.
            MaxPain = 17;
            Strength = 20;
            CounterAttack = 55;
            ChanceOfCombo = 50;
            StrikeDefense = 24;
            kodamagelimit = 46;
            JumpKickDefense = 40;
            this.standingjumpchance = 0;
            strengthrequiredtograb = 50;
            this.weight = 50;

            // Every huge kind here assigns this same index set. Changing one value in a single
            // method makes that kind's knockout, get-up or death sequence differ from the others.
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackuptocounteranimation = 101;
            getbackupanimation = 97;
            deadAnimation = 82;
            this.collisionsize = 2;
            ProjectileKnockBack = 25;

            // Every huge kind uses a KnockBackOpponent of 101, while the only other value set in
            // this file is 50, for the Pronk kind.
            KnockBackOpponent = 101;

            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 8;

            // PreferredAttackRange of 75 is shared by the huge kinds, except the yacht boss, which
            // uses 25.
            PreferredAttackRange = 75;

            maxsenseTime = 1f;

            grabAnimation = 92;

            // Every huge kind sets attack_hugegrab1 to 100 and grabAnimation to 92, and
            // grab_probabilty decides how often grabbing is tried. This one uses 50 and turns off
            // grabbing jump-kickers entirely.
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 10;
            grabjumpkicker_probability = 0;

            givesexperience = 100;
        }

        /// <summary>
        /// Huge boss with the same size and animation block as InitiateHugeGiant, plus more health
        /// (300), a kodamagelimit of 130, a stomp chance of 75 and a charge chance of 50. Unless
        /// the fight scene's Type is 93, it also spawns five drones registered to it.
        /// </summary>
        public void InitiateHugeConstructionSiteBoss()
        {
            this.bodysize = 3;
            this.bodysizedrawoffset = 4;
            name = "Angry Roger";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y,
                Color.White, 1, Global.AnimationManager.GetRandomLegs(this.Type), Color.DarkRed, shadow, this);
            loottype = 3;
            maxhealth = 300;
            Strength = 56;
            CounterAttack = 35;
            MaxPain = 25;

            ChanceOfCombo = 50;
            StrikeDefense = 24;
            kodamagelimit = 130;
            JumpKickDefense = 25;
            this.standingjumpchance = 0;
            strengthrequiredtograb = 50;
            this.weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            downanimation = 84;
            deadAnimation = 82;
            this.collisionsize = 2;
            ProjectileKnockBack = 50;
            groundshakingstomp_probability = 75;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;
            ChargeRange = 8;
            charge_probability = 50;

            PreferredAttackRange = 75;
            maxsenseTime = 0.35f;
            grabAnimation = 92;
            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            // wigglestoescape is set on the construction, green, yacht and swami kinds, each to
            // 30.
            wigglestoescape = 30;

            givesexperience = 100;

            RunSpeed = 100f;
            Escapability = 30;
            // runanimation takes whatever chargeAnimation holds at this moment. The yacht and
            // biker bosses and the swami assign it the same way.
            runanimation = chargeAnimation;
            dashattackspeed = 220f;
            attack_spindash = 60;

            // On a scene of Type 93 the boss appears without any drones; every other scene type
            // gets all five.
            if (this.FightScene.Type != 93)
            {

                // create a few defending drones

                Drone drone = new Drone(level, fightscene, Position - new Vector2(50, 0), new Vector2(0, 0), 7, DroneType.constructiondrone);
                // Each drone is added to the scene's Drones list, told which person created it,
                // and stored in this person's own drones list, in that order.
                fightscene.Drones.Add(drone);
                drone.CreatedByPerson(this);
                drones.Add(drone);

                // The construction drones spawn 50 and 150 units lower in x than the boss. The
                // defence drones follow at 250, 350 and 450.
                drone = new Drone(level, fightscene, Position - new Vector2(150, 0), new Vector2(0, 0), 7, DroneType.constructiondrone);
                fightscene.Drones.Add(drone);
                drone.CreatedByPerson(this);
                drones.Add(drone);

                // the ones that protect him

                drone = new Drone(level, fightscene, Position - new Vector2(250, 0), new Vector2(0, 0), 7, DroneType.defensedrone);
                fightscene.Drones.Add(drone);
                drone.CreatedByPerson(this);
                drones.Add(drone);
                // DefenseOffset is set after the drone is registered. The three defence drones get
                // 50, -50 and -100 on x, so each one has a different offset.
                drone.DefenseOffset = new Vector2(50, 0);

                drone = new Drone(level, fightscene, Position - new Vector2(350, 0), new Vector2(0, 0), 7, DroneType.defensedrone);
                fightscene.Drones.Add(drone);
                drone.CreatedByPerson(this);
                drones.Add(drone);
                drone.DefenseOffset = new Vector2(-50, 0);

                drone = new Drone(level, fightscene, Position - new Vector2(450, 0), new Vector2(0, 0), 7, DroneType.defensedrone);
                fightscene.Drones.Add(drone);
                drone.CreatedByPerson(this);
                drones.Add(drone);
                drone.DefenseOffset = new Vector2(-100, 0);
            }

        }

        /// <summary>
        /// Huge kind with all four parts tinted Green. Compared with InitiateHugeGiant, it has
        /// higher health (300), Strength (50), combo chance (70) and StrikeDefense (54), and a
        /// charge range of 12.
        /// </summary>
        public void InitiateHugeGiantGreen()
        {
            this.bodysize = 3;
            this.bodysizedrawoffset = 4;
            name = "Mr. Green";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(this.Type), Color.Green,
                (int)randomflesh.X, (int)randomflesh.Y, Color.Green,
                (int)randombody.X, (int)randombody.Y,
                Color.Green, 1, Global.AnimationManager.GetRandomLegs(this.Type), Color.Green, shadow, this);
            loottype = 3;
            maxhealth = 300;
            MaxPain = 24;
            Strength = 50;
            CounterAttack = 55;
            ChanceOfCombo = 70;
            StrikeDefense = 54;
            kodamagelimit = 53;
            JumpKickDefense = 55;
            this.standingjumpchance = 0;
            strengthrequiredtograb = 50;
            this.weight = 50;

            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            deadAnimation = 82;
            this.collisionsize = 2;
            ProjectileKnockBack = 35;

            KnockBackOpponent = 101;

            tauntanimation1 = 86;
            tauntanimation2 = 86;

            stompedAnimation = 93;
            downanimation = 84;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;

            ChargeRange = 12;

            PreferredAttackRange = 75;

            maxsenseTime = 0.35f;

            grabAnimation = 92;

            attack_hugegrab1 = 100;
            grab_probabilty = 50;
            charge_probability = 30;
            wigglestoescape = 30;

            givesexperience = 90;
            name = "Mr. Green";
        }

        /// <summary>
        /// Huge boss whose legs use a near-black custom colour. It is built to jump and stomp
        /// rather than charge: JumpKickDefense 0, standingjumpchance 77 (every other huge kind uses
        /// 0), charge_probability 0, stomp chance 100 and follows 100.
        /// </summary>
        public void InitiateHugeYachtBoss()
        {
            this.bodysize = 3;
            this.bodysizedrawoffset = 4;
            name = "Grizzly Yves";
            Color legColor = new Color(19,19,19);
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y,
                Color.White, 1, Global.AnimationManager.GetRandomLegs(this.Type), legColor, shadow, this);
            loottype = 3;
            MaxPain = 15;

            maxhealth = 250;

            // kodamagelimit of 600 is far above the maxhealth of 250. The swami's 553 is the only
            // other value in that range.
            kodamagelimit = 600;

            Strength = 30;
            givesexperience = 100;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 54;

            JumpKickDefense = 0;
            standingjumpchance = 77;

            strengthrequiredtograb = 50;

            this.weight = 50;

            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            this.collisionsize = 2;
            ProjectileKnockBack = 35;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 8;

            PreferredAttackRange = 25;

            maxsenseTime = 0.75f;

            grabAnimation = 92;

            attack_hugegrab1 = 100;

            grab_probabilty = 20;
            charge_probability = 0;
            wigglestoescape = 30;

            grabjumpkicker_probability = 30;

            // Escapability of 0 is the lowest among the huge kinds that set it. The others use 30,
            // 5 and 15.
            Escapability = 0;
            runanimation = chargeAnimation;
            dashattackspeed = 180f;
            RunSpeed = 140f;

            groundshakingstomp_probability = 100;

            // Walk animation 1 is assigned only here in this file.
            walkanimation = 1;

            follows = 100;

            // The wave object (type 118, at the origin) is created once, marked as pooled and
            // deactivated before it is added to the scene's Objects. The greenwave1 field keeps
            // the reference to this instance.
            greenwave1 = new Object(level, fightscene, new Vector2(0, 0), 118,
                null, null, 0, 0, false);
            greenwave1.IsPooled = true;
            greenwave1.Deactivate();
            this.fightscene.Objects.Add(greenwave1);


        }

        /// <summary>
        /// Huge kind with a yellow body, the highest maxhealth here (400), a kodamagelimit of 553,
        /// and weight and grab strength of 100. It sets grab_probabilty to 0 but can still grab
        /// jump-kickers (30), and it uses spin kicks.
        /// </summary>
        public void InitiateHugeSwami()
        {
            this.bodysize = 3;
            this.bodysizedrawoffset = 4;
            name = "Swami";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.Yellow,
                1, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow, this);
            loottype = 3;
            maxhealth = 400;
            Strength = 28;
            CounterAttack = 75;
            MaxPain = 25;

            ChanceOfCombo = 70;
            StrikeDefense = 54;
            kodamagelimit = 553;
            JumpKickDefense = 75;
            this.standingjumpchance = 0;
            strengthrequiredtograb = 100;
            this.weight = 100;

            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackupanimation = 97;
            getbackuptocounteranimation = 101;
            deadAnimation = 82;
            this.collisionsize = 2;
            ProjectileKnockBack = 50;
            KnockBackOpponent = 101;
            tauntanimation1 = 86;
            tauntanimation2 = 86;

            ChargeRange = 8;

            PreferredAttackRange = 75;

            maxsenseTime = 0.75f;

            grabAnimation = 92;

            attack_hugegrab1 = 100;

            grab_probabilty = 0;
            charge_probability = 10;
            wigglestoescape = 30;

            grabjumpkicker_probability = 30;

            givesexperience = 90;
            Escapability = 5;
            runanimation = chargeAnimation;
            dashattackspeed = 180f;
            RunSpeed = 140f;

            groundshakingstomp_probability = 50;

            // The chained assignment sets both the default and the current idle animation to 112,
            // so a reset to the default idle leaves the animation unchanged.
            defaultidleanimation = idleanimation = 112;

            spinkicks = true;
        }

        /// <summary>
        /// Huge boss with dark grey legs and taunt animations 41 and 40 instead of the 86 that the
        /// other huge kinds use. Its health (140) and kodamagelimit (60) are lower, and it shares
        /// idle animation 112 with the swami.
        /// </summary>
        public void InitiateHugeBikerBoss()
        {
            name = "Stabby Rascal";
            this.bodysize = 3;
            this.bodysizedrawoffset = 4;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2,
                Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White,
                (int)randombody.X, (int)randombody.Y, Color.White,
                1, Global.AnimationManager.GetRandomLegs(this.Type), new Color(25, 25, 25), shadow, this);
            loottype = 3;
            maxhealth = 140;
            MaxPain = 15;
            Strength = 18;
            CounterAttack = 35;
            ChanceOfCombo = 30;
            StrikeDefense = 34;
            kodamagelimit = 60;
            JumpKickDefense = 20;
            this.standingjumpchance = 0;
            strengthrequiredtograb = 50;
            this.weight = 50;
            knockoutAnimation = 83;
            knockouttodeathAnimation = 85;
            downanimation = 84;
            stompedAnimation = 93;
            getbackuptocounteranimation = 101;
            getbackupanimation = 97;

           
            deadAnimation = 82;
            this.collisionsize = 2;
            ProjectileKnockBack = 25;
            KnockBackOpponent = 101;

            tauntanimation1 = 41;
            tauntanimation2 = 40;

            ChargeRange = 8;

            PreferredAttackRange = 75;

            maxsenseTime = 0.8f;

            grabAnimation = 92;

            attack_hugegrab1 = 100;

            grab_probabilty = 50;
            charge_probability = 5;
            grabjumpkicker_probability = 20;

            givesexperience = 100;

            Escapability = 15;
            runanimation = chargeAnimation;
            dashattackspeed = 150f;

            defaultidleanimation = idleanimation = 112;

        }

    }
}

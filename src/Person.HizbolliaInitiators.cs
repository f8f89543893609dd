/*
 * Sets up each kind of enemy in one faction. Each Initiate method runs on an existing Person and
 * reads fields such as Type, bodysize and shadow. It builds a new PersonAnimation from random or
 * fixed part indices and tints, then writes combat stats, animation indices and behaviour values
 * onto the same object. Some variants also create a held object or a mount through fightscene and
 * pass this person along with it. The two Adjust methods rescale the numbers afterwards for
 * survival mode or for two to four players, so they only make sense once an Initiate method has
 * filled the stats.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    partial class Person
    {
        public void InitiateHizbolliaSkeletonHizbollian()
        {
            // Each Vector2 holds two part indices. The constructor gets them as separate ints, X
            // first and then Y.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color1 = new Color(135, 35, 9);
            // Arguments come in groups: head index and tint, flesh index pair and tint, body index
            // pair and tint, then a 0, the legs index and its tint, and finally shadow and the
            // owning person. In this file, every call that sets bodysize to 1 passes 1 as the
            // second argument, and every call that sets it to 3 or 4 passes 2.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, shadow,
                this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 28;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;
            // AddObject receives this.position as it is when this runs, so the person should
            // already be placed. Passing this as the last argument links object 274 to this
            // person, and isHoldingObject is set right after so the person starts out holding it.
            fightscene.AddObject(this.position, 274, null, this);
            isHoldingObject = true;

            // Idle, walk and run use 22, 23 and 23, so running reuses the walk animation. The
            // Raider below uses the same three values with the same held object.
            idleanimation = 22;
            walkanimation = 23;
            runanimation = 23;

        }

        /// <summary>
        /// A plain low-stat foe. Body parts are fixed at 3 and 6 and legs at 30, so only head and
        /// flesh vary, and nothing is spawned or held.
        /// </summary>
        public void InitiateHizbolliaWanderer()
        {

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color1 = new Color(135, 35, 9);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, 3, 6, Color.White, 0, 30, Color.White, shadow,
                this);
            loottype = 5;
            CounterAttack = 10;
            StrikeDefense = 10;
            kodamagelimit = 6;
            maxhealth = 15;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;


        }
        /// <summary>
        /// Same stats as the wanderer above, but every part is fixed and every tint is Color.White
        /// * 0.4f. XNA's Color multiplication scales all four channels, so with premultiplied-alpha
        /// drawing each part appears at 40 percent opacity.
        /// </summary>
        public void InitiateHizbolliaGhostWanderer()
        {

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color1 = new Color(135, 35, 9);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White * 0.4f,
                3, 8, Color.White * 0.4f, 3, 8, Color.White * 0.4f, 0, 30, Color.White * 0.4f, shadow,
                this);
            loottype = 5;
            CounterAttack = 10;
            StrikeDefense = 10;
            kodamagelimit = 6;
            maxhealth = 15;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;
        }
        /// <summary>
        /// Same look as InitiateHizbolliaWanderer but less tough: a knockout limit of 5 and 8
        /// maximum health, instead of 6 and 15.
        /// </summary>
        public void InitiateHizbolliaWandererDead()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color1 = new Color(135, 35, 9);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, 3, 6, Color.White, 0, 30, Color.White, shadow,
                this);
            loottype = 5;
            CounterAttack = 10;
            StrikeDefense = 10;
            kodamagelimit = 5;
            maxhealth = 8;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;

        }
        public void InitiateHizbolliaBigWanderer()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color1 = new Color(135, 35, 9);
            // bodysize is written before the constructor because the constructor takes it as its
            // first argument. The second argument moves to 1 to match.
            this.bodysize = 1;
            fightAnimation = new PersonAnimation(this.bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, 3, 6, Color.White, 0, 30, Color.White, shadow,
                this);
            // Unlike the smaller wanderers, this one sets Strength, grab resistance, weight and
            // knockback. It leaves StrikeDefense, ProjectileDefense and attack_jumpkick at
            // whatever the person already held, because none of them is assigned here.
            loottype = 3;
            Strength = 8;
            CounterAttack = 4;
            JumpKickDefense = 30;
            strengthrequiredtograb = 20;
            weight = 15;

            knockbackopponent = 25; kodamagelimit = 25; maxhealth = 35;

        }
        /// <summary>
        /// Two separate fightscene.GetRandom() draws pick the tints. The body tint becomes Olive
        /// only if the first draw is above 35, and the legs tint only if the second is above 50.
        /// For example, draws of 40 and 20 give an Olive body over SandyBrown legs.
        /// </summary>
        public void InitiateHizbolliaRaider()
        {
            Color color1 = Color.SandyBrown;
            if (fightscene.GetRandom() > 35)
                color1 = Color.Olive;

            Color color2 = Color.SandyBrown;
            if (fightscene.GetRandom() > 50)
                color2 = Color.Olive;

            // In every Raider variant, color3 tints the flesh layer, since it is the tint passed
            // after the flesh index pair.
            Color color3 = new Color(190, 127, 63);

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                            (int)randomflesh.X, (int)randomflesh.Y, color3, (int)randombody.X, (int)randombody.Y, color1, 0, Global.AnimationManager.GetRandomLegs(this.Type), color2, shadow,
                            this);
            loottype = 5;
            CounterAttack = 20;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 20;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;
            // maxsenseTime2 = 2 appears in all three Raider variants, but likesguns = 100 only in
            // the two smaller ones.
            likesguns = 100;
            maxsenseTime2 = 2;
            fightscene.AddObject(this.position, 274, null, this);
            isHoldingObject = true;
            idleanimation = 22;
            walkanimation = 23;
            runanimation = 23;

        }

        /// <summary>
        /// Differs from the Raider by holding object 41 instead of 274 and by using animation
        /// indices 57 and 58, with jump also set to 57. It has a lower knockout limit (8) but more
        /// health (30).
        /// </summary>
        public void InitiateHizbolliaRaiderWithGun()
        {

            Color color1 = Color.SandyBrown;
            if (fightscene.GetRandom() > 35)
                color1 = Color.Olive;

            Color color2 = Color.SandyBrown;
            if (fightscene.GetRandom() > 50)
                color2 = Color.Olive;

            Color color3 = new Color(190, 127, 63);
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
            (int)randomflesh.X, (int)randomflesh.Y, color3, (int)randombody.X, (int)randombody.Y, color1, 0, Global.AnimationManager.GetRandomLegs(this.Type), color2, shadow,
            this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 8;
            maxhealth = 30;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;
            likesguns = 100;
            // Same rule as the plain Raider: the object is created at the current position and
            // linked to this person before isHoldingObject is set.
            fightscene.AddObject(this.position, 41, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            maxsenseTime2 = 2;

        }


        /// <summary>
        /// The largest Raider. It sets bodysize 1 before building the animation, passes 1 as the
        /// second constructor argument, and raises knockback and grab values. It creates no held
        /// object.
        /// </summary>
        public void InitiateHizbolliaGiantRaider()
        {

            Color color1 = Color.SandyBrown;
            if (fightscene.GetRandom() > 35)
                color1 = Color.Olive;

            Color color2 = Color.SandyBrown;
            if (fightscene.GetRandom() > 50)
                color2 = Color.Olive;

            Color color3 = new Color(190, 127, 63);
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            bodysize = 1;
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, color3, (int)randombody.X, (int)randombody.Y, color1, 0, Global.AnimationManager.GetRandomLegs(this.Type), color2, shadow,
                this);
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 40;
            JumpKickDefense = 30;
            attack_jumpkick = 10;
            ProjectileDefense = 25;

            JumpKickDefense = 30;
            strengthrequiredtograb = 10;
            weight = 10;
            knockbackopponent = 25; kodamagelimit = 35;

            maxsenseTime2 = 2;



        }

        /// <summary>
        /// The rider variants set callingmotorcycles to 0 and create their mount with
        /// fightscene.AddMotorcycle, keeping the returned object in motorcycle.
        /// </summary>
        public void InitiateHizbolliaCamelRider()
        {

            Color color1 = Color.White;


            Color color2 = Color.White;


            Color color3 = Color.White;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // color3 is White here, so head and flesh are untinted. Body parts are fixed at 3 and
            // 6 and legs at 30.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), color3,
                (int)randomflesh.X, (int)randomflesh.Y, color3, 3, 6, Color.White, 0, 30, Color.White, shadow,
                this);
            loottype = 2;
            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            // Only the two rider variants in this file set kodamage.
            kodamage = 3;
            callingmotorcycles = 0;
            maxhealth = 15;

            // The call takes the current position, the vector (-15, 0), a 0, ProjectileType.camel,
            // an empty string and a 68 by 48 rectangle. The zombie rider below makes the same call
            // with ProjectileType.motorcycle instead.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.camel, "",
                new Rectangle(0, 0, 68, 48));




        }

        /// <summary>
        /// Same stats and mount call as the camel rider. Only the tints differ: flesh is (150, 150,
        /// 150), body is Gray and legs are near black.
        /// </summary>
        public void InitiateHizbolliaZombieMotorcycleRider()
        {

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color1 = new Color(7, 7, 9);
            Color color2 = new Color(150, 150, 150);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                              (int)randomflesh.X, (int)randomflesh.Y, color2, (int)randombody.X, (int)randombody.Y, Color.Gray, 0, Global.AnimationManager.GetRandomLegs(this.Type), color1, shadow,
                              this);
            loottype = 2;
            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            kodamage = 3;
            callingmotorcycles = 0;
            maxhealth = 15;

            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.motorcycle, "",
                new Rectangle(0, 0, 68, 48));




        }


        /// <summary>
        /// Sets suicidebombing to 100, then one fightscene.GetRandom() draw picks the trigger mode.
        /// Below 45 sets only explodesclose, 45 to 89 sets only explodesfar, and 90 or above sets
        /// both. A draw of 60, for example, sets explodesfar alone.
        /// </summary>
        public void InitiateHizbolliaSuicideBomber()
        {
            Color color1 = new Color(7, 7, 9);
            Color color3 = new Color(190, 127, 63);
            suicidebombing = 100;
            int randchoice = fightscene.GetRandom();
            if (randchoice < 45)
                explodesclose = true;
            else if (randchoice < 90)
                explodesfar = true;
            else
            {
                explodesclose = true;
                explodesfar = true;
            }
            // A second, independent draw is doubled to give the trigger sensitivity, so a draw of
            // 30 stores 60.
            suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Body parts are fixed at 3 and 7. The flesh takes the tan color3 and the legs take
            // the near-black color1.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                              (int)randomflesh.X, (int)randomflesh.Y, color3, 3, 7, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), color1, shadow,
                              this);
            loottype = 4;
            // The only combat stats written here are snipetendancy and StrikeDefense. Health,
            // knockout limit and the rest stay as the person already had them.
            snipetendancy = 100;
            StrikeDefense = 40;


        }

        /// <summary>
        /// Identical to the suicide bomber above, including both random draws, except that the
        /// flesh tint is grey (150, 150, 150).
        /// </summary>
        public void InitiateHizbolliaZombieSuicideBomber()
        {
            Color color1 = new Color(7, 7, 9);
            Color color3 = new Color(150, 150, 150);
            suicidebombing = 100;
            int randchoice = fightscene.GetRandom();
            if (randchoice < 45)
                explodesclose = true;
            else if (randchoice < 90)
                explodesfar = true;
            else
            {
                explodesclose = true;
                explodesfar = true;
            }
            suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                              (int)randomflesh.X, (int)randomflesh.Y, color3, 3, 7, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), color1, shadow,
                              this);
            loottype = 4;
            snipetendancy = 100;
            StrikeDefense = 40;


        }

        public void InitiateHizbolliaGreenSheik()
        {
            // bodysize is set to 1, and the constructor below gets a literal 1 rather than the
            // field. If you change one, change the other too.
            bodysize = 1;
            name = "Green Sheik";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(1, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, shadow,
                this);
            loottype = 4;
            maxhealth = 95;
            kodamagelimit = 10;
            // Of the three sheik variants, only this one has a nonzero ground-shaking stomp
            // probability (10). All three share weight 50 and a grab threshold of 130.
            groundshakingstomp_probability = 10;

            attack_jumpkick = 30;
            weight = 50;
            strengthrequiredtograb = 130;

        }


        /// <summary>
        /// Differs from the green variant in health (50), stomp probability (0) and jump-kick value
        /// (40).
        /// </summary>
        public void InitiateHizbolliaWhiteSheik()
        {
            bodysize = 1;
            name = "White Sheik";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(1, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, shadow,
                this);
            loottype = 4;
            maxhealth = 50;
            kodamagelimit = 10;
            groundshakingstomp_probability = 0;

            attack_jumpkick = 40;
            weight = 50;
            strengthrequiredtograb = 130;

        }

        /// <summary>
        /// Same as the white variant except for 70 maximum health.
        /// </summary>
        public void InitiateHizbolliaZombieSheik()
        {
            bodysize = 1;
            name = "Zombie Sheik";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(1, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, shadow,
                this);
            loottype = 4;
            maxhealth = 70;
            kodamagelimit = 10;
            groundshakingstomp_probability = 0;

            attack_jumpkick = 40;
            weight = 50;
            strengthrequiredtograb = 130;

        }

        public void InitiateHizbolliaDoomHam()
        {
            name = "Doom Ham";
            bodysize = 4;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);


            bodysize = 4;
            // The head index is fixed at 17 and body parts are fixed rather than random. bodysize
            // 4 is paired with 2 as the second argument.
            fightAnimation = new PersonAnimation(bodysize, 2, 17, Color.White,
                3, 2, Color.White, 3, 90, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.DarkKhaki, shadow,
                this);
            loottype = 4;
            maxhealth = 100;
            kodamagelimit = 100;
            strengthrequiredtograb = 50;
            weight = 50;
            Strength = 20;
            picksupobjects = 0;
            // BodyColor2 and HeadDrawOffset are set on fightAnimation after it is built, so they
            // have to come after the constructor call. Assigning a new PersonAnimation later would
            // replace the object these values were set on.
            fightAnimation.BodyColor2 = Color.Black;

            groundshakingstomp_probability = 50;

            grab_probabilty = 90;
            senseTime = MaxHurtTime;
            RunSpeed = 80;
            WalkSpeed = 35;
            CounterAttack = 10;
            // givesexperience 80, overridebossmultiplier true and dropfruitbeforedeathchance 3
            // appear together in this setup and the next two.
            givesexperience = 80;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            fightAnimation.HeadDrawOffset = new Vector2(0, -5);


        }

        /// <summary>
        /// A high-defense fighter. Parts are fixed, legs index is 29 and the body is tinted Tan.
        /// Jump kick and flash kick are both 70, with spinkicks enabled.
        /// </summary>
        public void InitiateHizbolliaTrannyAli()
        {

            Color color2 = new Color(19, 17, 14);
            Color color3 = new Color(119, 57, 16);
            Color color4 = new Color(163, 113, 44);
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(1, 1, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                3, 1, Color.White, 3, 90, Color.Tan, 0, 29, Color.White, shadow,
                this);
            Strength = 30;
            CounterAttack = 34;

            StrikeDefense = 32;
            kodamagelimit = 19;
            JumpKickDefense = 30;
            maxhealth = 150;
            name = "Tranny Ali";
            attack_jumpkick = 70;
            attack_flashkick = 70;

            spinkicks = true;

            StompDefense = 90;
            ProjectileDefense = 80;
            KnockBackOpponent = 50;
            ChanceOfCombo = 50;
            ProjectileKnockBack = 33;
            weight = 26;
            givesexperience = 80;
            Escapability = 15;
            // picksupobjects is negative here and in the next setup, while Doom Ham sets it to 0.
            picksupobjects = -10;
            strengthrequiredtograb = 150;

            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;



        }

        /// <summary>
        /// Shares most stats with the previous setup. The differences: bodysize 4 with second
        /// argument 2, head 16, near-black legs, StrikeDefense 52, a knockout limit of 99 and
        /// callingscorpions 50. It sets no flash kick or spin kicks.
        /// </summary>
        public void InitiateHizbolliaHasanNasrallah()
        {

            Color color2 = new Color(8, 8, 8);

            Color color3 = new Color(119, 57, 16);
            Color color4 = new Color(163, 113, 44);
            bodysize = 4;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2, 16, Color.White,
                3, 2, Color.White, 3, 4, Color.White, 0, 18, color2, shadow,
                this);
            Strength = 40;
            CounterAttack = 24;

            StrikeDefense = 52;
            kodamagelimit = 99;
            JumpKickDefense = 30;
            maxhealth = 160;
            name = "Hassan";
            attack_jumpkick = 70;

            StompDefense = 90;
            ProjectileDefense = 80;
            KnockBackOpponent = 50;
            ChanceOfCombo = 50;
            ProjectileKnockBack = 33;
            weight = 26;
            givesexperience = 80;
            Escapability = 15;
            picksupobjects = -10;
            strengthrequiredtograb = 150;

            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            callingscorpions = 50;

        }
        public void InitiateHizbolliaGrandHizbollian()
        {
            // bodysizedrawoffset 4 goes with bodysize 3. This setup and the next replace the
            // knockout, down, stomped, get-up, dead and grab animations with the same set of
            // indices between 82 and 101.
            bodysize = 3;
            bodysizedrawoffset = 4;

            name = "Grand Hizbollian";

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // The body is tinted Yellow, and the argument before the legs index is 1 here rather
            // than 0.
            fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(this.Type), Color.White,
                (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Yellow, 1, Global.AnimationManager.GetRandomLegs(this.Type),
                Color.White, shadow,
                this);
            loottype = 3;
            maxhealth = 250;
            Strength = 28;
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
            ChargeRange = 8;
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

            // runanimation gets the value chargeAnimation holds at this moment. It is a copy, so
            // changing chargeAnimation later does not change the run animation.
            runanimation = chargeAnimation;

            dashattackspeed = 180;
            // If survival scaling runs after this setup, it multiplies this RunSpeed of 140.
            RunSpeed = 140;

            groundshakingstomp_probability = 20;

        }

        /// <summary>
        /// Mirrors the grand setup above, with head 18, fixed parts (2, 9), green legs, taunts 40
        /// and 41, an extra lifebaryextraoffset of 2 and a raised head draw offset.
        /// </summary>
        public void InitiateHizbolliaMullahDoom()
        {
            bodysizedrawoffset = 4;
            bodysize = 3;

            name = "Mullah Doom";

            Vector2 randombody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            fightAnimation = new PersonAnimation(bodysize, 2, 18, Color.White,
                2, 9, Color.White, 2, 9, Color.White, 1, Global.AnimationManager.GetRandomLegs(this.Type),
                Color.Green, shadow,
                this);
            loottype = 3;
            maxhealth = 300;

            loottype = 3;
            lifebaryextraoffset = 2;
            maxhealth = 200;
            Strength = 28;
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
            tauntanimation1 = 40;
            tauntanimation2 = 41;
            ChargeRange = 8;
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
            fightAnimation.HeadDrawOffset = new Vector2(0, -5);



        }


        /// <summary>
        /// Meant to run after an Initiate method. It sets experience to zero and multiplies both
        /// speeds, maximum health, knockout limit and Strength by multiplier, cutting each result
        /// down to a whole number. With multiplier 1.5, maxhealth 35 becomes 52 (52.5 truncated).
        /// Defenses, CounterAttack and JumpKickDefense are not scaled.
        /// </summary>
        public void AdjustToughnessForSurvivalMode(float multiplier)
        {
            givesexperience = 0;
            RunSpeed = (int)(RunSpeed * multiplier);
            WalkSpeed = (int)(WalkSpeed * multiplier);
            maxhealth = (int)(maxhealth * multiplier);
            // health is reset to the new maximum, so the person starts full whatever damage came
            // before. This line must come after the maxhealth line, or health would be reset to
            // the unscaled value.
            health = maxhealth;
            kodamagelimit = (int)(kodamagelimit * multiplier);
            Strength = (int)(Strength * multiplier);

        }

        /// <summary>
        /// With 2, 3 or 4 players, maximum and current health rise by 20, 40 or 60 percent.
        /// Knockout limit and JumpKickDefense rise by 25, 50 or 75 percent, and Strength and
        /// CounterAttack by 10, 20 or 30 percent. A count of 1 returns at once, and any other
        /// count, including 0 or 5, leaves every stat unchanged.
        /// </summary>
        public void AdjustToughnessForMultiPlayer(int numberofplayers)
        {
            if (numberofplayers == 1)
                return;

            if (numberofplayers == 2)
            {
                maxhealth = (int)(maxhealth * 1.2);
                // health is scaled on its own rather than set to maxhealth, so a person who is
                // already hurt stays hurt by the same proportion. Each product is truncated: with
                // two players, maxhealth 28 becomes 33 (33.6) and CounterAttack 30 becomes 33.
                health = (int)(health * 1.2);

                    // With two players, kodamagelimit 12 becomes 15. Strength 8 stays 8 because
                    // 8.8 truncates down.
                    kodamagelimit = (int)(kodamagelimit * 1.25);
                    Strength = (int)(Strength * 1.1);
                    JumpKickDefense = (int)(JumpKickDefense * 1.25);
                    CounterAttack = (int)(CounterAttack * 1.1);

            }
            else if (numberofplayers == 3)
            {
                // With three players, maxhealth 28 becomes 39 (39.2 truncated) and kodamagelimit
                // 12 becomes 18.
                maxhealth = (int)(maxhealth * 1.4);
                health = (int)(health * 1.4);

                    kodamagelimit = (int)(kodamagelimit * 1.5);
                    Strength = (int)(Strength * 1.2);
                    JumpKickDefense = (int)(JumpKickDefense * 1.5);
                    CounterAttack = (int)(CounterAttack * 1.2);
            }
            else if (numberofplayers == 4)
            {
                // With four players, maxhealth 28 becomes 44 (44.8 truncated) and kodamagelimit 12
                // becomes 21.
                maxhealth = (int)(maxhealth * 1.6);
                health = (int)(health * 1.6);

                    kodamagelimit = (int)(kodamagelimit * 1.75);
                    Strength = (int)(Strength * 1.3);
                    JumpKickDefense = (int)(JumpKickDefense * 1.75);
                    CounterAttack = (int)(CounterAttack * 1.3);
            }
        }
    }
}

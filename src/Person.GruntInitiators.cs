/*
 * Sets up a Person as one specific enemy or bystander type, with one method per type, and reads
 * Type, bodysize, shadow, position and fightscene from the instance. Every method builds
 * fightAnimation from the random head, body, flesh and legs that Global.AnimationManager returns
 * for the current Type. It then overwrites a type-specific set of stats, loot, names and animation
 * numbers, and any field a method does not assign keeps the value it already had. Some types also
 * spawn an object through fightscene.AddObject and set isHoldingObject. Several draw numbers from
 * fightscene.GetRandom and fold them into a smaller range to pick colours, variants or loot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace ValtaRa
{
    partial class Person
    {
        /// <summary>
        /// Sets up the gun-carrying rat: a held object, slower walking, the holding animation
        /// numbers and fixed combat stats.
        /// </summary>
        public void InitiateRatWithGun()
        {
                // GetRandomBody and GetRandomFlesh return Vector2 pairs, and their X and Y are
                // truncated to int and passed as separate constructor arguments, while the head
                // and legs picks are fetched inline in the call.
                Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
                Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
                // bodysize is read by this constructor, so any method that changes bodysize must
                // do so before this line, as the large types further down do.
                fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Gray, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

                loottype = 3;

                WalkSpeed = 40f;
                JumpKickDefense = 20;
                maxhealth = 90;

                kodamagelimit = 35;
                maxknockdowns = 5;

                maxsenseTime = 0.75f;
                StrikeDefense = 5;
                CounterAttack = 5;
                attack_jumpkick = 10;
                likesguns = 100;

                // The object is spawned at the person's current position with this person as the
                // last argument, and isHoldingObject and the idle, walk, run and jump numbers
                // below are set alongside it.
                fightscene.AddObject(position, 42, null, this);
                isHoldingObject = true;

                idleanimation = 57;
                walkanimation = 58;
                runanimation = 58;
                jumpanimation = 57;

                maxsenseTime2 = 2;
        }

        /// <summary>
        /// Same steps and values as InitiateRatWithGun; the only difference is the object number
        /// passed to AddObject, 41 here against 42 there.
        /// </summary>
        public void InitiateSharkWithGun()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Gray, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 3;

            WalkSpeed = 40f;
            JumpKickDefense = 20;
            maxhealth = 90;

            kodamagelimit = 35;
            maxknockdowns = 5;

            maxsenseTime = 0.75f;
            StrikeDefense = 5;
            CounterAttack = 5;
            attack_jumpkick = 10;
            likesguns = 100;

            fightscene.AddObject(position, 41, null, this);
            isHoldingObject = true;

            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;

            maxsenseTime2 = 2;
        }

        /// <summary>
        /// Leaves loottype, WalkSpeed and the movement animations as they were, and sets only the
        /// talk animation, a few attack values and spin kicks.
        /// </summary>
        public void InitiatePigMan()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Gray, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            talkanimation = 64;


            attack_jumpkick = 10;
            maxhealth = 40;
            attack_flashkick = 50;
            spinkicks = true;
            CounterAttack = 20;

            // HeadDrawOffset belongs to the animation object, so it must come after fightAnimation
            // is built, and the -2 on Y moves the head upward in screen coordinates.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }



        /// <summary>
        /// Passes White in the colour slot after the flesh pair, where the gun types pass Gray, and
        /// sets a display name and loot type 5.
        /// </summary>
        public void InitiateBrownCultist()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            name = "Cultist";
            loottype = 5;
            // BodyColor2 and LegColor2 are set on the animation object after construction, so they
            // would be lost if fightAnimation were rebuilt later in this method.
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;


            attack_jumpkick = 10;
            maxhealth = 35;
            StompDefense = 0;
            kodamagelimit = 16;


            // Gives this type a dropfruitbeforedeathchance of 10, while the boss-like types below
            // use 3.
            dropfruitbeforedeathchance = 10;

            tauntdialog1 = "";
            tauntdialog2 = "";

        }

        /// <summary>
        /// Passes Green for the two colour slots after the body pair and after the legs pick. Every
        /// other value matches InitiateHornedCultist exactly.
        /// </summary>
        public void InitiateGreenCultist()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Green, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Green, shadow, this);
            loottype = 4;
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;


            attack_jumpkick = 20;
            maxhealth = 50;
            kodamagelimit = 17;


            CounterAttack = 25;


        }
        /// <summary>
        /// Same loot, secondary black colours and stats as InitiateGreenCultist; only the
        /// constructor colours differ, and all of them are White here.
        /// </summary>
        public void InitiateHornedCultist()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;


            attack_jumpkick = 20;
            maxhealth = 50;
            kodamagelimit = 17;


            CounterAttack = 25;


        }
        /// <summary>
        /// Sets health and both sense timers orders of magnitude above any other type in this file,
        /// and sets givesexperience to 1000, the highest value here.
        /// </summary>
        public void InitiateBrownCultElder()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 5;
            fightAnimation.BodyColor2 = Color.Black;
            fightAnimation.LegColor2 = Color.Black;

            attack_jumpkick = 10;
            maxhealth = 1000000;
            maxsenseTime = 100000;
            maxsenseTime2 = 100000;
            name = "Cult Elder";

            CounterAttack = 90;
            DashDefense = 55;
            JumpKickDefense = 75;

            givesexperience = 1000;
        }

        /// <summary>
        /// A large type with high strength, a high knockout limit, grab and spin-dash attacks and a
        /// named boss entry.
        /// </summary>
        public void InitiateCultHighPriest()
        {
            // bodysize is set to 1 before the animation is built because the constructor reads it,
            // and the large types pass 1 as the second constructor argument where the normal-sized
            // ones pass 0.
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 3;

            Strength = 30;
            CounterAttack = 25;
            JumpKickDefense = 50;
            strengthrequiredtograb = 25;
            weight = 20;
            knockbackopponent = 35;
            kodamagelimit = 105;

            maxhealth = 200;
            grab_probabilty = 75;

            name = "High Priest";
            attack_spindash = 75;
            DashDefense = 85;

            givesexperience = 60;

            // overridebossmultiplier is set together with a dropfruitbeforedeathchance of 3 here
            // and in InitiateGiantAnarchist and InitiateBillBoss.
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;

        }

        /// <summary>
        /// Riot cop: spawns a held object and sets its animation numbers, a low knockout limit, the
        /// isRiotCop flag and two taunt lines.
        /// </summary>
        public void InitiateRiotCop()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            idleanimation = 22;


            loottype = 3;

            WalkSpeed = 40;

            // The object is spawned with this person as the last argument, and the holding flag
            // and the idle 22, walk 23, run 19 and jump 22 numbers set with it match the pattern
            // the gun types use.
            fightscene.AddObject(position, 27, null, this);
            isHoldingObject = true;

            idleanimation = 22;
            walkanimation = 23;
            runanimation = 19;
            jumpanimation = 22;

            JumpKickDefense = 50;


            maxhealth = 40;
            kodamagelimit = 9;
            maxknockdowns = 5;

            maxsenseTime = 0.75f;
            StrikeDefense = 10;
            CounterAttack = 5;
            isRiotCop = true;
            attack_jumpkick = 10;

            // These assignments come after the earlier idleanimation ones, so 120 is the idle
            // value the person ends up with, and the default idle and guard animations are set to
            // the same number.
            idleanimation = 120;
            defaultidleanimation = 120;
            guardanimation = 120;

            tauntdialog1 = "HIPPIE!";
            tauntdialog2 = "PINKO!";
        }

        /// <summary>
        /// Picks a random colour scheme and body sprite pair, then builds a large body with fixed
        /// strength and grab stats.
        /// </summary>
        public void InitiateGiant()
        {
            Color topcolor;
            Color bottomcolor;

            // Both rolls come from fightscene.GetRandom before anything is drawn. colortype
            // chooses one of three colour pairs and bodytype chooses one of three sprite pairs,
            // each split at 33 and 66.
            int bodytype = fightscene.GetRandom();

            int colortype = fightscene.GetRandom();

            // For example, colortype 50 fails the first test and passes the second, giving Gray on
            // top and Tan below.
            if (colortype < 33)
            {
                topcolor = Color.White;
                bottomcolor = Color.White;
            }
            else if (colortype < 66)
            {
                topcolor = Color.Gray;
                bottomcolor = Color.Tan;
            }
            else
            {
                topcolor = Color.White;
                bottomcolor = Color.SaddleBrown;
            }

            // The branches store sprite paths in the bod and bod2 fields. The first and last
            // branches also copy bottomcolor into topcolor and set altbodyblack; the middle branch
            // leaves both alone. For example, bodytype 70 takes the last branch, which uses
            // flesh401 for both paths.
            if (bodytype < 33)
            {
                bod = "Graphics/FourPanel/Bodies/shoulderpads2";
                bod2 = "Graphics/FourPanel/Bodies/shoulderpads";
                topcolor = bottomcolor;
                altbodyblack = true;
            }
            else if (bodytype < 66)
            {
                bod = "Graphics/FourPanel/Bodies/body40.wifebeater2";
                bod2 = "Graphics/FourPanel/Bodies/flesh401";
            }
            else
            {
                bod = "Graphics/FourPanel/Bodies/flesh401";
                bod2 = "Graphics/FourPanel/Bodies/flesh401";
                topcolor = bottomcolor;
                altbodyblack = true;
            }

            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The three colour slots before the legs pick all take bottomcolor, and the legs take
            // White.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), bottomcolor, (int)randomflesh.X, (int)randomflesh.Y, bottomcolor, (int)randombody.X, (int)randombody.Y, bottomcolor, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 3;

            Strength = 8;
            CounterAttack = 4;
            JumpKickDefense = 30;
            strengthrequiredtograb = 10;
            weight = 10;
            knockbackopponent = 25;
            kodamagelimit = 35;

            maxhealth = 35;
            grab_probabilty = 50;
        }

        /// <summary>
        /// Large named type with fixed White colours and a strengthrequiredtograb of 150, far above
        /// the 10 to 30 the other large types here use.
        /// </summary>
        public void InitiateGiantAnarchist()
        {
            Color topcolor = Color.White;
            Color bottomcolor = Color.White;
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), bottomcolor, (int)randomflesh.X, (int)randomflesh.Y, bottomcolor, (int)randombody.X, (int)randombody.Y, topcolor, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 3;

            Strength = 16;
            CounterAttack = 4;
            JumpKickDefense = 30;
            strengthrequiredtograb = 150;
            weight = 10;
            knockbackopponent = 25;
            kodamagelimit = 70;

            maxhealth = 100;
            CounterAttack = 30;
            grab_probabilty = 80;
            name = "The Scourge";

            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Large named boss with fixed White colours, a weight of 80 and a kodamagelimit of 333,
        /// the highest values for either field in this file.
        /// </summary>
        public void InitiateBillBoss()
        {
            Color topcolor = Color.White;
            Color bottomcolor = Color.White;
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), bottomcolor, (int)randomflesh.X, (int)randomflesh.Y, bottomcolor, (int)randombody.X, (int)randombody.Y, topcolor, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 3;

            Strength = 30;
            CounterAttack = 35;
            JumpKickDefense = 60;
            strengthrequiredtograb = 30;
            weight = 80;
            knockbackopponent = 25;
            kodamagelimit = 333;

            maxhealth = 170;

            givesexperience = 50;


            name = "Bill";

            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            attack_jumpkick = 50;
        }

        /// <summary>
        /// Normal-sized executioner with spin kicks, high jump-kick defence and loot type 5.
        /// </summary>
        public void InitiateExecutioner()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;

            CounterAttack = 10;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 10;
        }

        /// <summary>
        /// Suit: loot type 4 and a likesguns of 10, against 100 for the two gun-carrying types.
        /// </summary>
        public void InitiateSuit()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 5;
            likesguns = 10;

        }

        /// <summary>
        /// Non-enemy type: isEnemy is false, picksupobjects is set to -100, and a talk animation is
        /// set. No loottype is assigned, so it keeps whatever value it had before the call.
        /// </summary>
        public void InitiateSuingLawyer()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            talkanimation = 64;

            isEnemy = false;
            name = "Lawyer";
            picksupobjects = -100;

        }

        /// <summary>
        /// Light blue in the slots after the body pair and after the legs pick, and a weight of 1,
        /// the lowest in this file.
        /// </summary>
        public void InitiateBlueJacket()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.LightBlue, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);


            loottype = 4;

            weight = 1;
        }

        public void InitiateBigExecutioner()
        {
            Random r = new Random();
            int pickanimation = r.Next(18);

            // Set to 1 before the constructor reads it, and paired with the 1 passed as the second
            // constructor argument.
            bodysize = 1;

            name = "Executioner";
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 3;

            CounterAttack = 10;
            spinkicks = true;
            JumpKickDefense = 40;


            MaxHealth = 85;

            altbodyblack = true;
            attack_jumpkick = 10;
            attack_flashkick = 10;
            kodamagelimit = 20;
        }

        /// <summary>
        /// Large suit whose display name is taken from a random row of bigheadPaths.
        /// </summary>
        public void InitiateBigSuit()
        {
            Random r = new Random();
            // Random.Next(18) returns 0 to 17, which is used as the row index into bigheadPaths.
            // Column 1 of that row becomes the name.
            int pickanimation = r.Next(18);

            bodysize = 1;

            name = bigheadPaths[pickanimation, 1];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            CounterAttack = 5;
            Strength = 8;
            JumpKickDefense = 40;
        }

        /// <summary>
        /// Cocktail thrower: sets throwscocktails, spawns an object and switches it off, and sets a
        /// snipe tendency, strike defence and charge range.
        /// </summary>
        public void InitiateCocktailThrower()
        {
            throwscocktails = true;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 4;

            // The next line dereferences HeldObject, so this AddObject call, which passes this
            // person as the last argument, must leave HeldObject non-null, or that line throws
            // NullReferenceException.
            fightscene.AddObject(position, 29, null, this);
            HeldObject.IsActive = false;

            snipetendancy = 100;
            StrikeDefense = 40;
            ChargeRange = 12;
        }

        /// <summary>
        /// Light blue suit with a Dark Gray slot after the flesh pair, high strike defence and a
        /// random name from bigheadPaths.
        /// </summary>
        public void InitiateBlueRadiationSuite()
        {
            Random r = new Random();
            // Next(14) returns 0 to 13, so only the first 14 rows of bigheadPaths can supply names
            // here, against 18 rows in InitiateBigSuit.
            int pickanimation = r.Next(14);

            name = bigheadPaths[pickanimation, 1];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.LightBlue, (int)randomflesh.X, (int)randomflesh.Y, Color.DarkGray, (int)randombody.X, (int)randombody.Y, Color.LightBlue, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);

            loottype = 3;

            CounterAttack = 30;
            StrikeDefense = 60;
            kodamagelimit = 40;
            maxhealth = 99;
            Strength = 7;
            attack_jumpkick = 10;


        }
        /// <summary>
        /// Yellow suit with a Black slot after the flesh pair. It is the only type in this file
        /// that sets ProjectileDefense and ninjalike.
        /// </summary>
        public void InitiateYellowRadiationSuit()
        {
            Random r = new Random();
            int pickanimation = r.Next(14);

            name = bigheadPaths[pickanimation, 1];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Yellow, (int)randomflesh.X, (int)randomflesh.Y, Color.Black, (int)randombody.X, (int)randombody.Y, Color.Yellow, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Yellow, shadow, this);

            loottype = 3;

            spinkicks = true;

            attack_spindash = 30;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 44;
            maxhealth = 140;
            JumpKickDefense = 40;
            attack_jumpkick = 10;
            ProjectileDefense = 55;
            ninjalike = 100;
        }

        /// <summary>
        /// Large type whose name and top colour come from wrapped GetRandom rolls.
        /// </summary>
        public void InitiateFatWifeBeater()
        {
            Color bodycolor;

            // Any roll above 18 is reduced by 18 until it is at most 18. For example, 40 becomes
            // 22 and then 4, and the result selects the bigheadPaths row whose column 1 becomes
            // the name.
            int headtype = fightscene.GetRandom();
            while (headtype > 18)
            {
                headtype -= 18;
            }

            // Any roll above 19 is reduced by 20 until it is at most 19. For example, 57 becomes
            // 37 and then 17, and the result indexes bodyColors.
            int bodytype = fightscene.GetRandom();

            while (bodytype > 19)
            {
                bodytype -= 20;
            }

            bodycolor = bodyColors[bodytype];





            bodysize = 1;

            name = bigheadPaths[headtype, 1];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // bodycolor fills the slot after the body pair, and the legs take Gray.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, bodycolor, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);

            loottype = 4;

            Strength = 8;
            CounterAttack = 5;
            JumpKickDefense = 30;
            strengthrequiredtograb = 10;
            weight = 15;
            knockbackopponent = 25;
            kodamagelimit = 35;

            maxhealth = 55;
        }

        /// <summary>
        /// Dark Red in all four colour slots, with spin kicks and a low counter-attack value.
        /// </summary>
        public void InitiateSunsetSuit()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.DarkRed, (int)randomflesh.X, (int)randomflesh.Y, Color.DarkRed, (int)randombody.X, (int)randombody.Y, Color.DarkRed, 0, Global.AnimationManager.GetRandomLegs(Type), Color.DarkRed, shadow, this);

            loottype = 4;

            CounterAttack = 3;
            spinkicks = true;
            attack_jumpkick = 10;
        }

        /// <summary>
        /// Wrestler: rolls one of five stat variants, a skin tone, a leg colour and a loot type,
        /// all from fightscene.GetRandom.
        /// </summary>
        public void InitiateWrestler()
        {
            Color skintone;
            Color legs;


            // Any roll above 5 is reduced by 5 until it is at most 5. For example, 17 becomes 12,
            // then 7, then 2. A result below 1 matches no case, so no variant stats are set.
            int pickanimation = fightscene.GetRandom();
            while (pickanimation > 5)
            {
                pickanimation -= 5;
            }
            int oldanim = pickanimation;
            switch (oldanim)
            {
                case 1:
                    JumpKickDefense = 10;
                    break;
                case 2:
                    WalkSpeed = 40;
                    StrikeDefense = 60;
                    break;
                case 3:
                    // Case 3 is the armed variant. A second roll split at 33 and 66 spawns object
                    // 9, 10 or 11, and the case then slows walking, sets the holding flag and uses
                    // the idle 22 and walk 23 numbers also used by the riot cop.
                    int w = fightscene.GetRandom();
                    if (w < 33)
                    {
                        fightscene.AddObject(position, 9, null, this);
                    }
                    else if (w < 66)
                    {
                        fightscene.AddObject(position, 10, null, this);
                    }
                    else
                    {
                        fightscene.AddObject(position, 11, null, this);
                    }

                    WalkSpeed = 30;
                    isHoldingObject = true;

                    idleanimation = 22;
                    walkanimation = 23;
                    runanimation = 23;
                    jumpanimation = 22;

                    maxsenseTime = 0.75f;


                    kodamagelimit = 11;


                    maxhealth = 33;
                    break;
                case 4:
                    JumpKickDefense = 60;
                    break;
                case 5:
                    WalkSpeed = 50;
                    kodamagelimit = 12;
                    maxhealth = 38;
                    break;
            }

            altbodyblack = true;

            // Any roll above 9 is reduced by 10 until it is at most 9. For example, 34 becomes 24,
            // then 14, then 4, and the result indexes fleshColors. That skin tone then fills all
            // three colour slots before the legs pick.
            int selskintone = fightscene.GetRandom();
            while (selskintone > 9)
            {
                selskintone -= 10;
            }
            skintone = fleshColors[selskintone];

            // Reduced by 18 while above 18 and used to index luchadorlegcolors, which supplies the
            // leg colour passed to the constructor.
            int selectcolor = fightscene.GetRandom();
            while (selectcolor > 18)
            {
                selectcolor -= 18;
            }

            legs = luchadorlegcolors[selectcolor];


            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), skintone, (int)randomflesh.X, (int)randomflesh.Y, skintone, (int)randombody.X, (int)randombody.Y, skintone, 0, Global.AnimationManager.GetRandomLegs(Type), legs, shadow, this);

            // The loot type itself is rolled and reduced by 5 while above 5. For example, 23
            // becomes 18, 13, 8 and then 3.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }

            // A jump-kick value of 90 is the highest in this file, just above the luchador's 80.
            attack_jumpkick = 90;
            maxhealth = 50;
            CounterAttack = 30;
        }

        /// <summary>
        /// Luchador: White head slot, Tan in the next two slots, and a leg colour from
        /// luchadorlegcolors chosen by the same reduce-by-18 rule as the wrestler.
        /// </summary>
        public void InitiateLuchador()
        {
            Color legs;



            int selectcolor = fightscene.GetRandom();
            while (selectcolor > 18)
            {
                selectcolor -= 18;
            }

            legs = luchadorlegcolors[selectcolor];


            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.Tan, (int)randombody.X, (int)randombody.Y, Color.Tan, 0, Global.AnimationManager.GetRandomLegs(Type), legs, shadow, this);

            loottype = 4;

            CounterAttack = 5;
            spinkicks = true;
            maxhealth = 45;
            altbodyblack = true;
            attack_jumpkick = 80;
        }

        /// <summary>
        /// Drug zombie: random body path, leg colour, lower-body colour and loot type, with the
        /// head and flesh fixed to Turquoise.
        /// </summary>
        public void InitiateDrugZombie()
        {
            string bodY;
            Color skintone;
            Color legs;
            Color pants;

            // Starting at 100 forces at least one draw. The loop redraws until a roll is 86 or
            // less, so this index is sampled again instead of reduced, unlike the other loops in
            // this file.
            int oldHeadSelect = 100;

            while (oldHeadSelect > 86)
            {
                oldHeadSelect = fightscene.GetRandom();
            }
            string headSelect = headPaths[oldHeadSelect];

            // For non-negative rolls this reduces the value into 0 to 9, which indexes bodyPaths,
            // and picks 0 and 5 also set altbodyblack.
            int oldbodypicker = fightscene.GetRandom();
            while (oldbodypicker > 9)
            {
                oldbodypicker -= 10;
            }


            bodY = bodyPaths[oldbodypicker];

            if (oldbodypicker == 0 || oldbodypicker == 5)
            {
                altbodyblack = true;
            }

            int oldskinpicker = fightscene.GetRandom();
            while (oldskinpicker > 9)
            {
                oldskinpicker -= 10;
            }
            skintone = Color.Turquoise;


            // Reduced into 0 to 9 for non-negative rolls and used to index legColors, the colour
            // given to the legs slot.
            int surfaceselect = fightscene.GetRandom();
            while (surfaceselect > 9)
            {
                surfaceselect -= 10;
            }


            legs = legColors[surfaceselect];



            // Reduced by 20 into 0 to 19 for non-negative rolls. It indexes bodyColors, and the
            // result fills the slot after the body pair.
            int oldpantspicker = fightscene.GetRandom();
            while (oldpantspicker > 19)
            {
                oldpantspicker -= 20;
            }
            pants = bodyColors[oldpantspicker];

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Turquoise, (int)randomflesh.X, (int)randomflesh.Y, Color.Turquoise, (int)randombody.X, (int)randombody.Y, pants, 0, Global.AnimationManager.GetRandomLegs(Type), legs, shadow, this);

            // Loot type is rolled and reduced by 5 while above 5, the same way as in
            // InitiateWrestler.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }
        }



    }
}

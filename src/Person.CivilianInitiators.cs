/*
 * Sets up the many kinds of Person in the game, with one initializer method per kind, each writing
 * that kind's look, stats, flags and lines onto the current instance. Most methods build
 * fightAnimation from random head, flesh, body and leg parts that Global.AnimationManager picks
 * for the person's Type, then assign combat and display fields. The van alone builds its animation
 * from the screen manager's pixel sheet. Some methods draw from fightscene.GetRandom to vary
 * colours, loot, health or held objects, and some give the person an object through
 * fightscene.AddObject with this as the last argument. Type, bodysize and shadow must be set
 * before any of these methods runs, and fightscene and position must also be set for the methods
 * that read them. Each method assigns only the fields it names, so every other field keeps
 * whatever value it already had.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    //These are the people in the game that you fight
    partial class Person
    {
        #region Initialization methods

        /// <summary>
        /// Builds the Laura Kate civilian: a randomly assembled figure with a pink body colour and
        /// black legs, 50 health, loot type 4, not an enemy, and a life bar that is never shown.
        /// </summary>
        public void InitiateLauraKate()
        {
            // GetRandomBody and GetRandomFlesh each return a Vector2 whose X and Y are cast to int
            // and passed to PersonAnimation as a pair of integers. Head and legs are passed
            // exactly as the manager returns them. All four picks are keyed on this person's Type.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The colour after the body index pair and the colour after the legs pick are the two
            // that vary between these civilians, here RGB 255, 105, 180 and black. Both other
            // colour arguments stay Color.White.
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, new Color(255, 105, 180),
                0, Global.AnimationManager.GetRandomLegs(Type),
                Color.Black, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Laura Kate";
            isEnemy = false;
            // NeverShowLifeBar is set here and for Bean, the pageant entrants and the door man,
            // but not for the other civilians in this file, which leave the field as it was.
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Builds Orderly Karate, a civilian with teal body and legs, 50 health and loot type 4.
        /// </summary>
        public void InitiateOrderlyKarate()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.Teal,
                0, Global.AnimationManager.GetRandomLegs(Type),
                Color.Teal, shadow, this);
            loottype = 4;
            maxhealth = 50;
            isEnemy = false;
            // HeadDrawOffset is set on the animation just created, so it must follow the
            // assignment of fightAnimation. If placed earlier, it would change the previous
            // animation, or fail if there was none. Here it moves the head's draw position by -2
            // on Y.
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
            name = "Orderly Karate";
        }
        /// <summary>
        /// Benjamin Spanklin has a khaki body and dark red legs, with the same health, loot and
        /// head offset as Orderly Karate.
        /// </summary>
        public void InitiateBenjaminSpanklin()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.Khaki,
                0, Global.AnimationManager.GetRandomLegs(Type),
                Color.DarkRed, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Benjamin Spanklin";
            isEnemy = false;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        /// <summary>
        /// Glass Puncher has a gray body and blue legs, and otherwise the same stats and head
        /// offset as the civilians above.
        /// </summary>
        public void InitiateGlassPuncher()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.Gray,
                0, Global.AnimationManager.GetRandomLegs(Type),
                Color.Blue, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Glass Puncher";
            isEnemy = false;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        /// <summary>
        /// Car Thrower and the Dog Thrower below differ only in body colour, olive versus dark
        /// khaki, and in name. Both use light blue legs.
        /// </summary>
        public void InitiateCarThrower()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                 Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.Olive,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue,
                shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Car Thrower";
            isEnemy = false;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        public void InitiateDogThrower()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.DarkKhaki,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue,
                shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Dog Thrower";
            isEnemy = false;
            fightAnimation.HeadDrawOffset = new Vector2(0, -2);
        }
        /// <summary>
        /// Bean has a black body, turquoise legs and a hidden life bar, and a head offset of -3
        /// rather than the -2 used by the other civilians.
        /// </summary>
        public void InitiateBean()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                  Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                  Color.White, (int)randombody.X, (int)randombody.Y, Color.Black,
                  0, Global.AnimationManager.GetRandomLegs(Type),
                  Color.Turquoise, shadow, this);
            loottype = 4;
            maxhealth = 50;
            name = "Bean";
            isEnemy = false;
            NeverShowLifeBar = true;
            fightAnimation.HeadDrawOffset = new Vector2(0, -3);
        }
        /// <summary>
        /// Sets up the stats shared by all the pageant entrants: zero counter attack and strike
        /// defense, knockout limit 3, jump kick defense 20, 40 health, woman, must survive, both
        /// taunt animations 72, not an enemy, and no life bar. It sets no name or dialogue. Each
        /// Miss initializer below repeats these assignments in full and then adds its own name and
        /// lines, so a change to the shared stats has to be made in every one of them.
        /// </summary>
        public void InitiatePageantContestant()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y, Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
        }

        /// <summary>
        /// Miss China gives sayswhat and both taunt lines the same greeting.
        /// </summary>
        public void InitiateMissChina()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Xiexie!";
            name = "Miss China";
            tauntdialog1 = "Xiexie!";
            tauntdialog2 = "Xiexie!";
        }
        /// <summary>
        /// In Miss Canada the two taunt lines differ from each other, and the first differs in
        /// spacing from sayswhat.
        /// </summary>
        public void InitiateMissCanada()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Thanks, eh!";
            name = "Miss Canada";
            tauntdialog1 = "Thanks,eh!";
            tauntdialog2 = "Thanks!";
        }
        public void InitiateMissFrance()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Merci!";
            name = "Miss France";
            tauntdialog1 = "Merci!";
            tauntdialog2 = "Merci!";
        }
        public void InitiateMissRussia()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Spasibo!";
            name = "Miss Russia";
            tauntdialog1 = "Spasibo!";
            tauntdialog2 = "Spasibo!";
        }
        public void InitiateMissJapan()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Arigato!";
            name = "Miss Japan";
            tauntdialog1 = "Arigato!";
            tauntdialog2 = "Arigato!";
        }
        /// <summary>
        /// Miss UK stores the name "Miss England". Its sayswhat matches the second taunt line,
        /// while the first taunt is "Thank you!".
        /// </summary>
        public void InitiateMissUK()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Jolly good!";
            name = "Miss England";
            tauntdialog1 = "Thank you!";
            tauntdialog2 = "Jolly good!";
        }
        /// <summary>
        /// Miss USA sets name and both taunt lines but no sayswhat, so that field keeps its prior
        /// value.
        /// </summary>
        public void InitiateMissUSA()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            name = "Miss USA";
            tauntdialog1 = "Thank you!";
            tauntdialog2 = "Thank you!";
        }
        public void InitiateMissBrazil()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Obrigado!";
            name = "Miss Brazil";
            tauntdialog1 = "Obrigado!";
            tauntdialog2 = "Obrigado!";
        }
        /// <summary>
        /// Miss Mexico uses a long and a short form of thanks for the two taunts.
        /// </summary>
        public void InitiateMissMexico()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White,
                shadow, this);
            loottype = 4;
            CounterAttack = 0;
            StrikeDefense = 0;
            kodamagelimit = 3;
            JumpKickDefense = 20;
            maxhealth = 40;
            isWoman = true;
            mustSurvive = true;
            tauntanimation1 = 72;
            tauntanimation2 = 72;
            isEnemy = false;
            NeverShowLifeBar = true;
            sayswhat = "Muchas gracias!";
            name = "Miss Mexico";
            tauntdialog1 = "Muchas gracias!";
            tauntdialog2 = "Gracias!";
        }

        // Riot Cops
        public void InitiateDoorMan()
        {
            // The door man is one of the riot cops: red body and legs, isRiotCop true, not an
            // enemy, and a hidden life bar. Unlike the civilians it sets walk speed 40, projectile
            // defense 25, jump kick defense 50, knockout limit 15, up to 5 knockdowns, sense time
            // 0.75 and counter attack 7, along with loot type 3 and idle animation 22.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.Red, 0, Global.AnimationManager.GetRandomLegs(Type),
                Color.Red, shadow, this);
            idleanimation = 22;
            loottype = 3;
            ProjectileDefense = 25;
            WalkSpeed = 40;
            JumpKickDefense = 50;
            maxhealth = 40;
            kodamagelimit = 15;
            maxknockdowns = 5;
            maxsenseTime = 0.75f;
            StrikeDefense = 10;
            CounterAttack = 7;
            isRiotCop = true;
            isEnemy = false;
            NeverShowLifeBar = true;
        }
        /// <summary>
        /// Builds a protester whose colours, loot, held object and health are all rolled from
        /// fightscene.GetRandom, so two protesters made with the same Type can still differ.
        /// </summary>
        public void InitiateProtester()
        {
            name = "Protester";
            Int32 randometer = 100;

            //body
            Int32 rando = fightscene.GetRandom();
            while (rando > 9) rando -= 10;
            // The loop above subtracts 10 until the roll is at most 9, so any non-negative roll
            // becomes its last digit. A roll of 47 goes 37, 27, 17, 7 and picks fleshColors[7].
            Color flesh = fleshColors[rando];

            // A separate roll picks the leg colour the same way from legColors, so flesh and legs
            // vary independently.
            rando = fightscene.GetRandom();
            while (rando > 9) rando -= 10;
            Color leg = legColors[rando];

            rando = fightscene.GetRandom();
            while (rando > 19) rando -= 20;
            // This roll is reduced by 20 at a time instead of 10. So 47 becomes 27 and then 7,
            // while 19 stays 19, and protesterbodyColors is indexed 0 to 19 for non-negative
            // rolls.
            Color body = protesterbodyColors[rando];

            // The rolled flesh colour fills both slots that other initializers give Color.White.
            // The rolled body and leg colours fill the two slots that vary.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                flesh, (int)randomflesh.X, (int)randomflesh.Y, flesh, (int)randombody.X, (int)randombody.Y, body, 0, Global.AnimationManager.GetRandomLegs(Type), leg, shadow, this);

            // The loop below subtracts 5 while loottype is above 5, so a positive roll lands in 1
            // to 5. For example, 23 goes 18, 13, 8, 3, and 10 becomes 5. A roll of 0 stays 0.
            loottype = fightscene.GetRandom();

            while (loottype > 5) loottype -= 5;

            talkanimation = 64;
            isEnemy = false;

            // A fresh roll picks the held object in bands of 20. Below 20, or from 40 to 59, gives
            // object 170; 20 to 39 gives 171; 60 to 79 gives 175; 80 or more gives 174. A roll of
            // 55 therefore gives object 170.
            rando = fightscene.GetRandom();
            if (rando < 20)
                fightscene.AddObject(position, 170, null, this);
            else if (rando < 40)
                fightscene.AddObject(position, 171, null, this);
            else if (rando < 60)
                fightscene.AddObject(position, 170, null, this);
            else if (rando < 80)
                fightscene.AddObject(position, 175, null, this);
            else
                fightscene.AddObject(position, 174, null, this);
            // isHoldingObject is set only after AddObject has been called with this person as the
            // last argument.
            isHoldingObject = true;

            // These animation indexes are assigned after the object is added. The zombie with a
            // gun and the wraith set the same kind of idle, walk and run overrides when they get
            // an object.
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;
            maxsenseTime2 = 3f;
            kodamagelimit = 50;

            // A roll above 50 gives 100 health, so 51 yields 100 and 50 yields 50.
            if (fightscene.GetRandom() > 50)
                maxhealth = 100;
            else
                maxhealth = 50;

            // Strength 1, isDocile true and isSolid false are assigned last, after the held object
            // and animations are set.
            Strength = 1;
            isDocile = true;
            isEnemy = true;
            isSolid = false;
        }

        // Enemy sprite
        public void InitiateVan()
        {
            // The van uses a different PersonAnimation overload: four textures, all the screen
            // manager's PixelSheet, each with its own colour, plus a float of 0.01, instead of
            // random body parts.
            fightAnimation = new PersonAnimation(
                bodysize, Global.ScreenManager.PixelSheet, Color.White,
                Global.ScreenManager.PixelSheet, Color.Red,
                Global.ScreenManager.PixelSheet, Color.Red,
                Global.ScreenManager.PixelSheet, Color.White, 0.01f, shadow, this);
            loottype = 4;
            // The van gets 200 health, charge probability 80 within range 29, walk speed 80 and
            // run speed 120, jump kick attack 80, no projectile knockback, and sense time 4.
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 200;
            charge_probability = 80;
            ChargeRange = 29;
            ProjectileKnockBack = 0;
            maxsenseTime2 = 4f;
            WalkSpeed = 80;
            RunSpeed = 120;
            attack_jumpkick = 80;
            ninjalike = 1;
            strategy = Strategy.ninja;

            // Every pose animation index here is 0, so idle, default idle, guard, both taunts and
            // duck all use the same animation.
            idleanimation = 0;
            defaultidleanimation = 0;
            guardanimation = 0;
            tauntanimation1 = 0;
            tauntanimation2 = 0;
            duckanimation = 0;
            WaitForWhatRange = 50;
            name = "Old Van";
        }//an enemy

        // Hizbollia Youth
        public void InitiateHizbolliaYouth()
        {
            // The Hizbollia youth's head colour, RGB 190, 127, 63, goes in the slot where
            // civilians pass their second Color.White. A near-black t-shirt colour fills both the
            // body and leg slots.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color tshirt = new Color(7, 7, 9);
            Color head = new Color(190, 127, 63);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                head, (int)randombody.X, (int)randombody.Y, tshirt, 0, Global.AnimationManager.GetRandomLegs(Type), tshirt, shadow, this);
            // Loot type 5, counter attack 30, strike defense 10 and knockout limit 12 recur in
            // each Hizbollia initializer. The youth has only 15 health and no jump kick defense,
            // jump kick attack or projectile defense.
            loottype = 5;//shared by all Hizbollia men;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 15;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;
        }

        /// <summary>
        /// The zombie youth matches the youth except for a gray head colour, 35 health, projectile
        /// defense 20 and a spin dash attack of 70.
        /// </summary>
        public void InitiateHizbolliaZombieYouth()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color tshirt = new Color(7, 7, 9);
            Color head = new Color(150, 150, 150);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                head, (int)randombody.X, (int)randombody.Y, tshirt, 0, Global.AnimationManager.GetRandomLegs(Type), tshirt, shadow, this);
            loottype = 5;//shared by all Hizbollia men;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 35;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 20;
            attack_spindash = 70;
        }

        public void InitiateHizbolliaZombieWithGun()
        {
            // Two independent rolls choose the shoe and pant colours. A roll above 35 makes the
            // shoes olive and one above 50 makes the pants olive; otherwise both stay sandy brown.
            // Rolls of 40 and 30 give olive shoes with sandy brown pants.
            Color shoe = Color.SandyBrown;
            if (fightscene.GetRandom() > 35)
                shoe = Color.Olive;

            Color pant = Color.SandyBrown;

            if (fightscene.GetRandom() > 50)
                pant = Color.Olive;

            Color head = new Color(150, 150, 150);

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            // The shoe colour goes in the slot the other Hizbollia men fill with their t-shirt
            // colour, and pant goes in the leg slot.
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                head, (int)randombody.X, (int)randombody.Y, shoe, 0, Global.AnimationManager.GetRandomLegs(Type), pant, shadow, this);
            loottype = 5;//shared by all Hizbollia men;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 40;
            JumpKickDefense = 30;
            attack_jumpkick = 40;
            ProjectileDefense = 25;
            attack_spindash = 50;
            likesguns = 100;
            // Object 42 is added for this person, with likesguns set to 100 just before.
            // isHoldingObject and the held-object animations follow, as with the protester.
            fightscene.AddObject(position, 42, null, this);

            isHoldingObject = true;

            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            maxsenseTime2 = 2f;

        }

        public void InitiateHizbolliaZombieCocktailThrower()
        {
            // The zombie cocktail thrower differs from the living one below only in its gray head
            // colour.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color tshirt = new Color(7, 7, 9);
            Color head = new Color(150, 150, 150);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                head, (int)randombody.X, (int)randombody.Y, tshirt, 0, Global.AnimationManager.GetRandomLegs(Type), tshirt, shadow, this);
            // Object 29 is added with this person as the last argument, and HeldObject is switched
            // off straight after. Keep these two lines in this order, since the second reads
            // HeldObject once the call has returned.
            fightscene.AddObject(position, 29, null, this);
            HeldObject.IsActive = false;
            snipetendancy = 100;
            StrikeDefense = 45;
            loottype = 5;//shared by all Hizbollia men;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 15;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;
            // throwscocktails true and snipetendancy 100 set these two throwers apart from the
            // plain youth, whose other stats they repeat.
            throwscocktails = true;
        }

        public void InitiateHizbolliaCocktailThrower()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color tshirt = new Color(7, 7, 9);
            Color head = new Color(190, 127, 63);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                head, (int)randombody.X, (int)randombody.Y, tshirt, 0, Global.AnimationManager.GetRandomLegs(Type), tshirt, shadow, this);
            fightscene.AddObject(position, 29, null, this);
            HeldObject.IsActive = false;
            snipetendancy = 100;
            StrikeDefense = 45;
            loottype = 5;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 15;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;
            throwscocktails = true;
        }//an enemy

        /// <summary>
        /// The beret has the youth's look but 25 health, jump kick defense 20, projectile defense
        /// 40 and a flash kick attack of 90.
        /// </summary>
        public void InitiateHizbolliaBeret() //the beret
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color tshirt = new Color(7, 7, 9);
            Color head = new Color(190, 127, 63);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                head, (int)randombody.X, (int)randombody.Y, tshirt, 0, Global.AnimationManager.GetRandomLegs(Type), tshirt, shadow, this);
            loottype = 5;//shared by all Hizbollia men;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 25;
            JumpKickDefense = 20;
            attack_jumpkick = 0;
            ProjectileDefense = 40;
            attack_flashkick = 90;
        }

        // Hizbollia wraiths
        public void InitiateHizbolliaWraith() // The Wraith
        {
            // The wraith passes Color.White for every colour, so its look comes only from the
            // random parts chosen for its Type.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
            Color ghost_flesh = new Color(135, 35, 9);
            fightAnimation = new PersonAnimation(
                bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                Color.White, (int)randomflesh.X, (int)randomflesh.Y,
                Color.White, (int)randombody.X, (int)randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            // Besides the shared Hizbollia stats, the wraith has 18 health, callingscorpions 50
            // and spin dash 80.
            loottype = 5;//shared by all Hizbollia men;
            CounterAttack = 30;
            StrikeDefense = 10;
            kodamagelimit = 12;
            maxhealth = 18;
            JumpKickDefense = 0;
            attack_jumpkick = 0;
            ProjectileDefense = 0;
            callingscorpions = 50;
            attack_spindash = 80;
            // A roll above 50 adds object 274 for the wraith and switches its idle, walk and run
            // animations to 22, 23 and 23. Otherwise no object is added and those fields are left
            // as they were.
            if (fightscene.GetRandom() > 50)
            {
                fightscene.AddObject(position, 274, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
            }
            

        }
        #endregion
    }
}

/*
 * Sets up the fighter variants of Person. Each Initiate method builds fightAnimation from a random
 * head, flesh, body and legs that Global.AnimationManager picks for the person's Type, tints them
 * with fixed or randomly drawn colors, and then assigns that variant's combat, health, loot and
 * name fields. Random choices come from fightscene.GetRandom: they are either compared against
 * thresholds or reduced into an array's range by repeated subtraction. Some variants also ask
 * fightscene to spawn a held object or a vehicle at the person's position and switch to matching
 * animation ids. Every method reads fightscene, Type, bodysize and shadow, and several read
 * position, so these must hold usable values before the method is called.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    internal partial class Person
    {
        /// <summary>
        /// Builds an untinted fighter with light-blue legs and sets its name, loot, health and
        /// knockout values. Among these initiators, only this one sets
        /// groundshakingstomp_probability.
        /// </summary>
        public void InitiateSuperFatBusiness()
        {
            name = "Pronk";
            // Each Vector2 from the animation manager carries a pair of integers. X and Y are cast
            // to int and passed to PersonAnimation as two separate arguments.
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

         
            // Colors are passed by position, each after the part it goes with: the head, the flesh
            // pair, the body pair and the legs. Here only the legs get a color other than white.
            // The new animation receives this person as its last argument.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue,
                shadow, this);

            // The stat fields are plain assignments made after the animation exists. Any field a
            // method does not assign keeps whatever value it held before the call.
            loottype = 4;
            maxhealth = 50;
            kodamagelimit = 10;
            groundshakingstomp_probability = 20;
        }

        /// <summary>
        /// Builds a luchador-style fighter whose body and legs share one color drawn from
        /// luchadorlegcolors, with tan flesh. It then sets attack, defense and health fields.
        /// </summary>
        public void InitiateLuchadorSuit()
        {
            // Reduces the draw into the palette by subtracting the array length until it fits.
            // With 4 colors, a draw of 73 loses 4 eighteen times and ends at 1. The array must
            // hold at least one color, or subtracting zero never ends the loop.
            int randComp = fightscene.GetRandom();
            while (randComp >= luchadorlegcolors.Length)
            {
                randComp -= luchadorlegcolors.Length;
            }

            // The same color is passed for both the body pair and the legs, so the outfit matches
            // top and bottom.
            Color randomColor3 = luchadorlegcolors[randComp];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
         
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.Tan, (int) randombody.X, (int) randombody.Y,
                randomColor3, 0, Global.AnimationManager.GetRandomLegs( Type), randomColor3,
                shadow, this);

            loottype = 4;
            // CounterAttack is set again to 15 below. Only that later value is left after the
            // method returns.
            CounterAttack = 5;
            likesguns = 10;
            Strength = 15;
            // Sets spinkicks and altbodyblack to true and gives jump kicks a value of 50.
            // FashionableThug repeats these same settings with higher strength and health.
            spinkicks = true;
            maxhealth = 65;
            altbodyblack = true;
            attack_jumpkick = 50;

            // ProjectileKnockBack is set to 25 and then CounterAttack becomes 15, overriding the 5
            // assigned above.
            ProjectileKnockBack = 25;
            CounterAttack = 15;
            name = "Fashionable Thug";
        }

        /// <summary>
        /// Builds a stronger thug with tan flesh and red body and legs. It has 130 health and 35
        /// strength, gives 60 experience and has a chance of dropping fruit.
        /// </summary>
        public void InitiateFashionableThug()
        {
            int randComp = fightscene.GetRandom();
            while (randComp >= luchadorlegcolors.Length)
            {
                randComp -= luchadorlegcolors.Length;
            }

            Color randomColor3 = luchadorlegcolors[randComp];
            if (fightscene.GetRandom() > 50)
            {
                randomColor3 = Color.White;
            }

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
          
            // Body and legs are fixed to Color.Red, and the flesh is tan.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.Tan, (int) randombody.X, (int) randombody.Y, Color.Red, 0,
                Global.AnimationManager.GetRandomLegs( Type), Color.Red, shadow, this);

            loottype = 4;
            // CounterAttack is set to 40 here and then to 15 further down. The method ends with it
            // at 15.
            CounterAttack = 40;
            likesguns = 10;
            Strength = 35;
            spinkicks = true;
            maxhealth = 130;
            altbodyblack = true;
            attack_jumpkick = 50;

            ProjectileKnockBack = 25;
            CounterAttack = 15;
            name = "Fashionable Thug";
            // Like the Kony and Goggles variants, this one sets overridebossmultiplier and a
            // dropfruitbeforedeathchance of 3.
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
            givesexperience = 60;
        }




        /// <summary>
        /// Builds a weak rider with 15 health. It asks fightscene to spawn a motorcycle at the
        /// rider's position and keeps a reference to it in motorcycle.
        /// </summary>
        public void InitiateLuchadorOnMotorcycle()
        {
            // The draw is reduced into luchadorlegcolors the same way as in the luchador suit. The
            // array must not be empty for the loop to finish.
            int randComp = fightscene.GetRandom();
            while (randComp >= luchadorlegcolors.Length)
            {
                randComp -= luchadorlegcolors.Length;
            }

            Color randomColor3 = luchadorlegcolors[randComp];
            // Draws above 50 replace the palette color with white for both body and legs. This is
            // a separate draw from the one that chose the palette entry.
            if (fightscene.GetRandom() > 50)
            {
                randomColor3 = Color.White;
            }
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
           
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.Tan, (int) randombody.X, 
                (int) randombody.Y, randomColor3, 0, Global.AnimationManager.GetRandomLegs(Type),
                randomColor3, shadow, this);
            loottype = 2;
            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            // callingmotorcycles is cleared because the vehicle is spawned directly a few lines
            // below.
            callingmotorcycles = 0;
            maxhealth = 15;

            // Spawns the vehicle with a velocity of -15 on x and none on y, pointing toward
            // negative x. It uses projectile type motorcycle, an empty string and a 68 by 48
            // rectangle starting at the origin.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15f, 0), 0, ProjectileType.motorcycle,
                "", new Rectangle(0, 0, 68, 48));
            // This line needs the object returned by AddMotorcycle, so it has to come after the
            // assignment above. The flag is set on the vehicle, not on the rider.
            motorcycle.MotorcycleTracksPlayer = true;
            name = "Octavio";
        }

        /// <summary>
        /// Matches the motorcycle rider in look, stats and name. The only difference is that the
        /// spawned vehicle uses ProjectileType.forklift.
        /// </summary>
        public void InitiateForkLifter()
        {
            int randComp = fightscene.GetRandom();
            while (randComp >= luchadorlegcolors.Length)
            {
                randComp -= luchadorlegcolors.Length;
            }

            Color randomColor3 = luchadorlegcolors[randComp];
            // As in the rider, draws above 50 turn both body and legs white. Otherwise they keep
            // the palette color.
            if (fightscene.GetRandom() > 50)
            {
                randomColor3 = Color.White;
            }
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh =Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.Tan, (int) randombody.X, (int) randombody.Y,
                randomColor3, 0, Global.AnimationManager.GetRandomLegs(Type),randomColor3, shadow, this);
            loottype = 2;
            CounterAttack = 10;
            StrikeDefense = 5;
            kodamagelimit = 4;
            callingmotorcycles = 0;
            maxhealth = 15;

            // Uses the same start velocity and 68 by 48 rectangle as the motorcycle. The returned
            // object is kept in the same motorcycle field, and the next line sets it to track the
            // player.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15f, 0), 0, ProjectileType.forklift, "",
                new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;
            name = "Octavio";
        }


        /// <summary>
        /// Builds a blue-clad fighter with white flesh and sets its kick, defense and health
        /// fields. It also sets the blurryhead flag and the highest snipetendancy value.
        /// </summary>
        public void InitiateBlurryMaster()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody( Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type );

           

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y, Color.Blue, 0,
                Global.AnimationManager.GetRandomLegs(Type), Color.Blue, shadow, this);

            loottype = 5;
            CounterAttack = 10;
            spinkicks = true;
            JumpKickDefense = 50;
            // attack_jumpkick gets 10 here and again below. Both assignments give the same result.
            attack_jumpkick = 10;

            maxhealth = 75;
            altbodyblack = true;
            attack_jumpkick = 10;
            // blurryhead is set only in this initiator. snipetendancy 100 is the same value the
            // nudist's case 2 uses.
            blurryhead = true;
            snipetendancy = 100;
        }

        /// <summary>
        /// Builds an all-white fighter with high stomp defense, a 70 combo chance and spindash and
        /// flashkick both at 100. It spawns a held object and switches to holding animations.
        /// </summary>
        public void InitiateMasterChef1()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

            
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;
            CounterAttack = 10;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 40;
            maxhealth = 65;
            altbodyblack = true;

            StrikeDefense = 20;
            StompDefense = 90;
            ProjectileDefense = 20;
            Strength = 11;
            ChanceOfCombo = 70;
            spinkicks = true;
            kodamagelimit = 10;
            attack_spindash = 100;
            attack_flashkick = 100;

            // Spawns object id 53 at the fighter's position with this person as the last argument.
            // The lines after it set isHoldingObject and replace the idle, walk, run and jump
            // animations with ids 22 and 23. The nudist and the other chef use the same ids when
            // they hold an object.
            fightscene.AddObject(position, 53, null, this);
            // WalkSpeed 30 is lower than the 40 given to MasterChef3, which holds nothing.
            WalkSpeed = 30;
            isHoldingObject = true;
            idleanimation = 22;
            walkanimation = 23;
            runanimation = 23;
            jumpanimation = 22;
        }

        /// <summary>
        /// Matches MasterChef1, including the held object 53 and its animations. The only
        /// difference is 55 health instead of 65.
        /// </summary>
        public void InitiateMasterChef2()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
        

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;
            CounterAttack = 10;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 40;

            maxhealth = 55;
            altbodyblack = true;
            StrikeDefense = 20;
            StompDefense = 90;
            ProjectileDefense = 20;
            Strength = 11;
            ChanceOfCombo = 70;
            spinkicks = true;
            kodamagelimit = 10;
            attack_spindash = 100;
            attack_flashkick = 100;
            // The object is spawned after the stats, but the holding flag and animation ids still
            // follow it, in the same order as in MasterChef1.
            fightscene.AddObject(position, 53, null, this);
            WalkSpeed = 30;
            isHoldingObject = true;
            idleanimation = 22;
            walkanimation = 23;
            runanimation = 23;
            jumpanimation = 22;
        }

        /// <summary>
        /// Has the same look and combat fields as the other chefs but 75 health. It spawns no
        /// object, keeps its usual animations and walks at 40.
        /// </summary>
        public void InitiateMasterChef3()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);


            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);

            loottype = 5;
            CounterAttack = 10;
            spinkicks = true;
            JumpKickDefense = 50;
            attack_jumpkick = 40;

            maxhealth = 75;
            altbodyblack = true;
            StrikeDefense = 20;
            StompDefense = 90;
            ProjectileDefense = 20;

            Strength = 11;
            ChanceOfCombo = 70;
            spinkicks = true;
            kodamagelimit = 10;
            attack_spindash = 100;
            attack_flashkick = 100;

            WalkSpeed = 40;
        }

        /// <summary>
        /// Builds a soldier whose body and legs are each, independently, either sandy brown or
        /// olive. It likes guns at 100 and sets a short sense time and two knockdown lines.
        /// </summary>
        public void InitiateMilitary()
        {
            Color bodycolor = Color.SandyBrown;
            // Only draws above 35 switch the body to olive. The legs use a separate threshold of
            // 50, so the four body and leg pairings are not equally likely.
            if (fightscene.GetRandom() > 35)
            {
                bodycolor = Color.Olive;
            }

            Color legcolor = Color.SandyBrown;
            if (fightscene.GetRandom() > 50)
            {
                legcolor = Color.Olive;
            }

            int randComp = fightscene.GetRandom();
            while (randComp >= militaryheadPaths.Length)
            {
                randComp -= militaryheadPaths.Length;
            }

            string headtexture = militaryheadPaths[randComp];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

           
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y,
                bodycolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);
            // maxknockdowns 5 and maxsenseTime 0.75 are shared with the rifle variant. The rifle
            // variant has more health and a much higher kodamagelimit.
            loottype = 3;
            WalkSpeed = 40;
            JumpKickDefense = 20;
            maxhealth = 50;
            kodamagelimit = 5;
            maxknockdowns = 5;
            maxsenseTime = 0.75f;
            StrikeDefense = 5;

            CounterAttack = 5;
            attack_jumpkick = 10;
            likesguns = 100;
            // downdialog1 and downdialog2 hold the two short strings used for this variant. The
            // rifle variant swaps the first one for "OUCH.".
            downdialog1 = "PAIN.";
            downdialog2 = "EVAC.";
        }

        /// <summary>
        /// Builds the soldier with the same color rules but 90 health and a kodamagelimit of 35. It
        /// also spawns a held object and switches to the 57 and 58 holding animations.
        /// </summary>
        public void InitiateMilitaryWithAssaultRifle()
        {
            Color bodycolor = Color.SandyBrown;
            if (fightscene.GetRandom() > 35)
            {
                bodycolor = Color.Olive;
            }

            Color legcolor = Color.SandyBrown;
            if (fightscene.GetRandom() > 50)
            {
                legcolor = Color.Olive;
            }

            int randComp = fightscene.GetRandom();
            while (randComp >= militaryheadPaths.Length)
            {
                randComp -= militaryheadPaths.Length;
            }

            string headtexture = militaryheadPaths[randComp];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
         

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, Color.White, (int) randombody.X, (int) randombody.Y,
                bodycolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);
            loottype = 3;
            WalkSpeed = 40;
            JumpKickDefense = 20;
            maxhealth = 90;
            kodamagelimit = 35;
            maxknockdowns = 5;
            maxsenseTime = 0.75f;
            StrikeDefense = 5;

            CounterAttack = 5;
            attack_jumpkick = 10;
            likesguns = 100;

            // Spawns object id 42 owned by this person. After it come isHoldingObject and
            // animation ids 57 and 58 for idle and jump versus walk and run, the same ids used by
            // the flamethrower and Kony.
            fightscene.AddObject(position, 42, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            // maxsenseTime2 is set only by variants that hold an object. Here it is 2, while the
            // flamethrower copies MaxStateTime.
            maxsenseTime2 = 2f;

            downdialog1 = "OUCH.";
            downdialog2 = "EVAC.";
        }

        /// <summary>
        /// Builds a fighter with fixed olive and dark-gray colors and no random tint. It holds
        /// object id 88, can spin-dash and has a charge range of 8.
        /// </summary>
        public void InitiateFlameThrower()
        {
            Vector2 randombody = Global.AnimationManager.GetRandomBody(  Type);
            Vector2 randomflesh =Global.AnimationManager.GetRandomFlesh(Type);
        

            // Unlike most variants, the head color here is olive rather than white, and the flesh
            // is dark gray.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Olive,
                (int) randomflesh.X, (int) randomflesh.Y, Color.DarkGray, (int) randombody.X, (int) randombody.Y,
                Color.Olive, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Olive, shadow, this);
            loottype = 3;
            CounterAttack = 10;
            spinkicks = true;
            attack_jumpkick = 10;
            attack_spindash = 20;

            kodamagelimit = 30;
            maxhealth = 60;
            likesguns = 100;
            fightscene.AddObject(position, 88, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            // Takes its value from MaxStateTime instead of a literal, so it follows whatever that
            // member holds when this method runs.
            maxsenseTime2 = MaxStateTime;
            ChargeRange = 8;
            name = "Flamer";
        }

        /// <summary>
        /// Builds a boss fighter with a custom skin color, 500 health, high strike and projectile
        /// defense and a very large kodamagelimit. It also holds object id 44.
        /// </summary>
        public void InitiateKony()
        {
            // The skin color is passed in the flesh slot of the constructor. Head, body and legs
            // stay white.
            Color m_skin = new Color(78, 32, 16);
            name = "Kony";
        
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh =Global.AnimationManager.GetRandomFlesh(Type);
          

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, m_skin, (int) randombody.X, (int) randombody.Y, Color.White,
                0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 3;
            WalkSpeed = 40;
            JumpKickDefense = 40;
            maxhealth = 500;
            // A kodamagelimit of 99999 is far above any damage value this code assigns elsewhere.
            kodamagelimit = 99999;
            maxknockdowns = 5;
            maxsenseTime = 0.45f;
            StrikeDefense = 95;
            CounterAttack = 40;
            ProjectileDefense = 55;
            attack_jumpkick = 10;
            likesguns = 100;

            fightscene.AddObject(position, 44, null, this);
            isHoldingObject = true;
            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            maxsenseTime2 = 2f;
            // talkanimation is set only in this initiator.
            talkanimation = 61;
            // givesexperience is assigned 90 here and 100 further down. The method ends with 100.
            givesexperience = 90;
            ChargeRange = 12;
            KnockBackOpponent = 71;
            maxescapeholdTime = 0.2f;
            
            Strength = 20;  
            givesexperience = 100;
            dropfruitbeforedeathchance = 3;
            // strengthrequiredtograb 99 is far above Kony's own Strength of 20. weight is also set
            // to 99.
            strengthrequiredtograb = 99f;
            weight = 99;
            overridebossmultiplier = true;
        }


        /// <summary>
        /// Builds a larger-body fighter named "Giggles" with 120 health and a 75 grab probability.
        /// It uses one hair color for head, flesh and body, and dark legs.
        /// </summary>
        public void InitiateGoggles()
        {
            Color m_skin = new Color(186, 128, 91);
            Color bodyColor = Color.White;
            Color legColor = new Color(19, 17, 14);
            Color f_hair = new Color(163, 113, 44);

            // bodysize must be set before the constructor call because it is passed as the first
            // argument. The Goggles-family variants and the giant nudist also pass 1 as the second
            // argument where most others pass 0.
            bodysize = 1;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
          

            // f_hair is used for the head, flesh and body slots. legColor is used only for the
            // legs.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), f_hair,
                (int) randomflesh.X, (int) randomflesh.Y, f_hair,
                (int) randombody.X, (int) randombody.Y, f_hair, 0, Global.AnimationManager.GetRandomLegs(Type), legColor, shadow, this);

            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;

            Strength = 12;
            CounterAttack = 25;
            StrikeDefense = 30;
            kodamagelimit = 29;
            JumpKickDefense = 30;
            maxhealth = 120;
            name = "Giggles";
            attack_jumpkick = 10;
            StompDefense = 20;
            ProjectileDefense = 0;
            // grab_probabilty is set only here. ProjectileDefense and ProjectileKnockBack are both
            // 0.
            grab_probabilty = 75;
            ProjectileKnockBack = 0;
            ChanceOfCombo = 5;
            weight = 25;
            strengthrequiredtograb = 25;
            givesexperience = 50;
            // Every Goggles-family variant except the invincible one sets picksupobjects to -10.
            picksupobjects = -10;
            maxsenseTime = 0.5f;
        }

        /// <summary>
        /// Builds the stronger "Gaggles" with 200 health, 40 strength and high stomp and projectile
        /// defense. Its body is brown and its legs are near-black.
        /// </summary>
        public void InitiateGoggles2()
        {
            Color bodyColor = new Color(19, 17, 14);
            Color legColor = new Color(119, 57, 16);
            Color f_hair = new Color(163, 113, 44);

            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh =Global.AnimationManager.GetRandomFlesh(Type);
          

            // The variable named legColor is passed in the body slot and bodyColor in the legs
            // slot, so the body gets the brown value and the legs the dark one.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, f_hair,
                (int) randombody.X, (int) randombody.Y, legColor, 0, Global.AnimationManager.GetRandomLegs(Type), bodyColor, shadow, this);

            Strength = 40;
            CounterAttack = 24;
            StrikeDefense = 52;
            kodamagelimit = 99;
            JumpKickDefense = 30;
            maxhealth = 200;
            name = "Gaggles";
            attack_jumpkick = 70;
            StompDefense = 90;
            ProjectileDefense = 80;
            KnockBackOpponent = 50;
            ChanceOfCombo = 50;
            ProjectileKnockBack = 33;
            weight = 26;
            givesexperience = 80;
            // Escapability is set only in this variant, Goggles3 and the Centurion, with values of
            // 15 or 20.
            Escapability = 15;
            picksupobjects = -10;
            strengthrequiredtograb = 150;
            overridebossmultiplier = true;
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Builds "Goggles" with 250 health, jump-kick and stomp defense of 90, and FallDefense
        /// 150. It uses white for the head, with brown flesh, darker brown body and near-black
        /// legs.
        /// </summary>
        public void InitiateGoggles3()
        {
            Color bodyColor = new Color(163, 113, 44);
            Color legColor = new Color(119, 57, 16);
            Color f_hair = Color.White;
            Color hairColor = new Color(19, 17, 14);

            bodysize = 1;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
          

            // hairColor is passed in the legs slot and f_hair in the head slot.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), f_hair,
                (int) randomflesh.X, (int) randomflesh.Y,bodyColor ,
                (int) randombody.X, (int) randombody.Y, legColor, 0, Global.AnimationManager.GetRandomLegs(Type), hairColor, shadow, this);

            loottype = 3;

            Strength = 40;
            CounterAttack = 54;
            StrikeDefense = 22;
            kodamagelimit = 99;
            JumpKickDefense = 90;
            maxhealth = 250;
            name = "Goggles";
            attack_jumpkick = 70;
            StompDefense = 90;
            ProjectileDefense = 70;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 71;
            ChanceOfCombo = 70;
            weight = 28;
            givesexperience = 80;
            Escapability = 20;
            strengthrequiredtograb = 150;

            // FallDefense is assigned only here and in the Centurion.
            FallDefense = 150;
            picksupobjects = -10;
        }

        /// <summary>
        /// Copies Goggles3's look and most of its stats under the same name. It differs in Strength
        /// 30, 199 health, 60 experience and strengthrequiredtograb 50.
        /// </summary>
        public void InitiateCenturion()
        {
            Color hairColor = new Color(19, 17, 14);
            Color legColor = new Color(119, 57, 16);
            Color bodyColor = new Color(163, 113, 44);

            bodysize = 1;

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);

           
            // Uses white for the head, as Goggles3 does.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y,bodyColor ,
                (int) randombody.X, (int) randombody.Y, legColor, 0, Global.AnimationManager.GetRandomLegs(Type), hairColor, shadow, this);

            loottype = 3;

            Strength = 30;
            CounterAttack = 54;
            StrikeDefense = 22;
            kodamagelimit = 99;
            JumpKickDefense = 90;
            maxhealth = 199;
            name = "Goggles";
            attack_jumpkick = 70;
            StompDefense = 90;
            ProjectileDefense = 70;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 71;
            ChanceOfCombo = 70;
            weight = 28;
            givesexperience = 60;
            Escapability = 20;
            // Grab strength 50 is a third of Goggles3's 150, so weaker attackers can grab this
            // variant.
            strengthrequiredtograb = 50;
            FallDefense = 150;
            picksupobjects = -10;
        }

        /// <summary>
        /// Uses Goggles3's look with Strength 120, 999999 health, StrikeDefense 80 and
        /// ProjectileDefense 99. It does not set Escapability, FallDefense or picksupobjects.
        /// </summary>
        public void InitiateGogglesInvincible()
        {
            Color bodyColor =new Color(163, 113, 44);
            Color legColor   = new Color(119, 57, 16);
           Color f_hair = Color.White;
            Color hairColor   = new Color(19, 17, 14);

            bodysize = 1;


            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
          

            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), f_hair,
                (int) randomflesh.X, (int) randomflesh.Y, bodyColor,
                (int) randombody.X, (int) randombody.Y, legColor, 0, Global.AnimationManager.GetRandomLegs(Type), hairColor, shadow, this);

            loottype = 3;

            Strength = 120;
            CounterAttack = 54;
            StrikeDefense = 80;
            kodamagelimit = 99;
            JumpKickDefense = 90;
            // Health of 999999 is six digits where the other variants use at most three.
            maxhealth = 999999;
            name = "Goggles";
            attack_jumpkick = 70;
            StompDefense = 90;
            ProjectileDefense = 99;
            ProjectileKnockBack = 55;
            KnockBackOpponent = 71;
            ChanceOfCombo = 70;
            weight = 28;
            givesexperience = 60;

          
            strengthrequiredtograb = 150;
            dropfruitbeforedeathchance = 2;
            overridebossmultiplier = true;
        }


        /// <summary>
        /// Builds a non-enemy named "Greggy" with a custom skin color and hides its life bar.
        /// </summary>
        public void InitiateGregMiller()
        {
            name = "Greggy";
            Color m_skin = new Color(209, 166, 134);

            Vector2 randombody = Global.AnimationManager.GetRandomBody( Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type );
         

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                (int) randomflesh.X, (int) randomflesh.Y, m_skin, (int) randombody.X, (int) randombody.Y, Color.White, 0,
                Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 39;
            likesguns = 10;
            // This assigns health rather than maxhealth, so maxhealth keeps whatever value it
            // already had.
            health = 999;
            attack_jumpkick = 70;
            // isEnemy false together with NeverShowLifeBar true is set only in this initiator.
            isEnemy = false;
            NeverShowLifeBar = true;
        }

        /// <summary>
        /// Builds a naked fighter whose stats depend on one of six cases chosen from a draw. It
        /// tints every part with one flesh color, hides the flesh layer and picks a random loot
        /// type.
        /// </summary>
        public void InitiateNudist()
        {
            int rangedrandom = fightscene.GetRandom();
            // Values above 5 lose 5 until they are at most 5. For example, 12 becomes 7 and then
            // 2, and 10 becomes 5. A draw of exactly 0 is the only way to reach case 0.
            while (rangedrandom > 5)
            {
                rangedrandom -= 5;
            }
            int decisiveRandom = rangedrandom;
            switch (decisiveRandom)
            {
                case 0:
                    break;
                case 1:
                    JumpKickDefense = 10;
                    break;
             
                case 2:
                    WalkSpeed = 40;
                    StrikeDefense = 60;
                    snipetendancy = 100;
                    break;

                case 3:


                    // Only outside survival levels, draws below 30 spawn one of three objects:
                    // below 10 gives id 9, 10 to 19 gives id 10, and 20 to 29 gives id 11. The
                    // holding flag and the 22/23 animations are set only when an object is
                    // spawned.
                    if (!fightscene.IsSurvivalLevel())
                    {
                        int randomnumer = fightscene.GetRandom();
                        if (randomnumer < 30)
                        {
                            if (randomnumer < 10)
                            {
                                fightscene.AddObject(position, 9, null, this);
                            }
                            else if (randomnumer < 20)
                            {
                                fightscene.AddObject(position, 10, null, this);
                            }
                            else
                            {
                                fightscene.AddObject(position, 11, null, this);
                            }

                            isHoldingObject = true;
                            idleanimation = 22;
                            walkanimation = 23;
                            runanimation = 23;
                            jumpanimation = 22;
                        }
                    }

                    // These case 3 stats apply whether or not an object was spawned. They give
                    // this case the lowest health among the cases, at 33.
                    WalkSpeed = 30;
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


            // Set for every case after the switch, so no case can leave it false.
            altbodyblack = true;


            // Subtracts the palette length until the index is at most 9 and at most the length.
            // With 10 colors, a draw of 47 steps through 37, 27 and 17 to 7.
            int randComp = fightscene.GetRandom();
            while (randComp > fleshColors.Length || randComp > 9)
            {
                randComp -= fleshColors.Length;
            }

            Color randomColor3 = fleshColors[randComp];
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
          

            // The chosen flesh color is passed for head, flesh, body and legs alike, so the whole
            // figure is one skin tone.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type),
                randomColor3, (int) randomflesh.X, (int) randomflesh.Y,randomColor3, (int) randombody.X, (int) randombody.Y,
                randomColor3, 0, Global.AnimationManager.GetRandomLegs(Type), randomColor3, shadow, this);

            // DrawFlesh is switched off right after the animation is built, and it has to come
            // after the constructor because it is set on the new object.
            fightAnimation.DrawFlesh = false;

            // Loot is reduced the same way as the case number: positive draws end between 1 and 5,
            // for example 23 becomes 3.
            loottype = fightscene.GetRandom();
            while (loottype > 5)
            {
                loottype -= 5;
            }
            attack_jumpkick = 10;

            name = "Crazy Naked Dude";
            spinkicks = true;
        }




        /// <summary>
        /// Builds a larger-body naked thug that picks one of three tints from a single draw. It
        /// sets only loot, strength, counterattack and jump-kick defense.
        /// </summary>
        public void InitiateGiantNudist()
        {
            name = "Giant Naked Thug";           
            int randComp = fightscene.GetRandom();
            Color bodycolor, legcolor;

            // Draws below 33 give white, draws from 33 to 65 give tan, and higher draws give
            // saddle brown for the tint that is passed on.
            if (randComp < 33)
            {
                bodycolor = Color.White;
                legcolor = Color.White;
            }
            else if (randComp < 66)
            {
                bodycolor = Color.Gray;
                legcolor = Color.Tan;
            }
            else
            {
                bodycolor = Color.White;
                legcolor = Color.SaddleBrown;
            }
            altbodyblack = true;
            bodysize = 1;
            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);
         



            // legcolor is passed for all four color slots, so the whole figure takes that one
            // tint.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), legcolor,
                (int) randomflesh.X, (int) randomflesh.Y, legcolor,
                (int) randombody.X, (int) randombody.Y, legcolor, 0, Global.AnimationManager.GetRandomLegs(Type), legcolor, shadow, this);

            loottype = 3;
            Strength = 8;
            CounterAttack = 4;
            JumpKickDefense = 30;
        }

        /// <summary>
        /// Builds an obese fighter whose body art and name depend on Global.GERMANVERSION. Both
        /// branches use gray legs and the same walk animation.
        /// </summary>
        public void InitiateSuperFatNazi()
        {

            Vector2 randombody = Global.AnimationManager.GetRandomBody(Type);
            Vector2 randomflesh = Global.AnimationManager.GetRandomFlesh(Type);



            // When the flag is set, the body pair is fixed at 1 and 30 instead of the random body
            // drawn above, and a different name is used. Otherwise the random body is kept.
            if (Global.GERMANVERSION)
            {
                fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                    (int) randomflesh.X, (int) randomflesh.Y,Color.White, 1, 30, Color.White, 0,
                    Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
                name = "Obese Racist";
            }
            else
            {
                fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White,
                    (int) randomflesh.X, (int) randomflesh.Y,Color.White, (int) randombody.X, (int) randombody.Y, Color.White, 0,
                    Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
                name = "Obese Nazi";
            }
            loottype = 4;
            maxhealth = 50;
            kodamagelimit = 10;
            // Setting defaultwalkanimation as well as walkanimation gives both fields the same id,
            // 113.
            walkanimation = 113;
            defaultwalkanimation = 113;
        }
    }
}

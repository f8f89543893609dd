/*
 * Configures a Person as one specific enemy kind, one method per kind. Each Initiate method first
 * builds fightAnimation from the head, body, flesh and leg parts that Global.AnimationManager
 * picks for Type, passing bodysize, shadow and the person itself. It then assigns combat, AI, loot
 * and reward fields. Several methods also push things into fightscene: a held object through
 * AddObject, a vehicle through AddMotorcycle, or crow projectiles that go into both this person's
 * list and the scene's. Within a method a later assignment to the same field replaces an earlier
 * one, so the last value written is the one that stays.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
namespace ValtaRa
{
    partial class Person
    {
        /// <summary>
        /// Sets up a grabbing prisoner enemy. One GetRandom roll drives both its jump-kick defence
        /// and whether it starts with a weapon, and the weapon is only handed out when wasSpawned
        /// is false.
        /// </summary>
        public void InitiatePrisoner()
        {
            // GetRandomBody and GetRandomFlesh each return a Vector2 pair. The X and Y of each
            // pair are truncated to int and passed as two separate constructor arguments, which is
            // the same pattern every method here follows.
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            
          
                loottype = 3;
                WalkSpeed = 50;
                StrikeDefense = 40;
                CounterAttack = 15;
                // This roll feeds both the JumpKickDefense line below and the weapon choice, so
                // the two are linked. A roll of 20 gives 30 + 20 / 2 = 40 and a club, 30 gives 45
                // and a bat, and 60 gives 60 with no weapon. With integer division an armed
                // prisoner tops out at 30 + 34 / 2 = 47.
                int weapon_prob = fightscene.GetRandom();
                
                JumpKickDefense = 30+weapon_prob / 2;
                MaxDownTime = 3;
                maxknockdowns = 4;
                
                // Writes the second body and leg colours on the animation right after it is
                // constructed, replacing whatever the constructor set for BodyColor2 and
                // LegColor2.
                fightAnimation.BodyColor2 = Color.Black;
                fightAnimation.LegColor2 = Color.Black;
                attack_jumpkick = 30;
                
                kodamage = 20;
                Strength = 8;

                maxhealth = 50;

                // Takes half of a second, independent GetRandom value, so a roll of 70 gives a
                // preferred range of 35.
                PreferredAttackRange = fightscene.GetRandom()/2;
                grab_probabilty = 90;
                grabandstab = true;
                wigglestoescape = 100;
                // This later assignment is the WalkSpeed that remains, replacing the 50 set above.
                WalkSpeed = 40;
                // A person with wasSpawned set keeps the animation fields it already had and gets
                // no object or kodamagelimit from this block.
                if (!wasSpawned)
                {
                    if (weapon_prob < 25)
                    {
                        // The person is passed as the owner argument of AddObject and
                        // isHoldingObject is set alongside it. Animations 22 and 23 are the same
                        // pair used for the plank below. kodamagelimit depends on the weapon: 15
                        // for object 9 and 20 for object 10.
                        fightscene.AddObject(position, 9, null, this); //ADD CLUB
                        isHoldingObject = true;
                        idleanimation = 22;
                        walkanimation = 23;
                        runanimation = 23;
                        jumpanimation = 22;
                        kodamagelimit = 15;
                    }
                    else if (weapon_prob < 35)
                    {
                        fightscene.AddObject(position, 10, null, this); //ADD BAT
                        isHoldingObject = true;
                        idleanimation = 22;
                        walkanimation = 23;
                        runanimation = 23;
                        jumpanimation = 22;
                        kodamagelimit = 20;
                    }
                }

           
        }

        /// <summary>
        /// Sets up a basic ninja that spin-kicks and throws ninja stars, uses animation 108 for
        /// idle, guard and taunt, and may carry a plank unless the scene type is 56.
        /// </summary>
        public void InitiateNinja()
        {
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
                maxhealth = 40;

                spinkicks = true;
                throwsninjastars = true;
                // idleanimation is assigned before the weapon roll. A plank-holding ninja
                // therefore has idle replaced by 22, while defaultidleanimation and guardanimation
                // stay at 108.
                idleanimation = 108;
                defaultidleanimation = 108;
                guardanimation = 108;
                duckanimation = 18;
                //taunt animation for ninjas.
                tauntanimation1 = 108;
                ProjectileKnockBack = 25;
                WalkSpeed = 75;
                int weapon_prob = fightscene.GetRandom();
                // Scene type 56 is the value the sumo setup checks for its feet-cuff fight. In
                // that scene ninjas never get a plank, whatever the roll.
                if (fightscene.Type != 56)
                {
                    // Both branches add object 221 and set the same animations, so any roll below
                    // 35 yields the same plank-holding ninja, and rolls of 35 or more leave it
                    // unarmed.
                    if (weapon_prob < 25)
                    {
                        fightscene.AddObject(position, 221, null, this); //ADD PLANK
                        isHoldingObject = true;
                        idleanimation = 22;
                        walkanimation = 23;
                        runanimation = 23;
                        jumpanimation = 22;
                    }
                    else if (weapon_prob < 35)
                    {
                        fightscene.AddObject(position, 221, null, this); //ADD PLANK
                        isHoldingObject = true;
                        idleanimation = 22;
                        walkanimation = 23;
                        runanimation = 23;
                        jumpanimation = 22;
                    }
                }

                // These values are set whether or not a plank was added. Jump kick, flash kick and
                // spin dash all start at 10 here; InitiateNinja2 and the red ninja setups use the
                // same starting values and raise some of them.
                maxsenseTime2 = 4;
                attack_jumpkick = 10;
                attack_flashkick = 10;
                attack_spindash = 10;
                WaitForWhatRange = 50;
            

        }

        /// <summary>
        /// Same ninja profile as InitiateNinja but with no plank roll and with higher StrikeDefense
        /// and CounterAttack. In scene type 160 it is built with type 175 and a blue tint, and it
        /// favours the flash kick.
        /// </summary>
        public void InitiateNinja2()
        {
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);

            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);

            // Outside scene type 160 this stays White, so the two tint arguments that receive it
            // match the plain ninja.
            Color blueNinja = Color.White;



            if (fightscene.Type == 160) //courtyard
            {
                // type is changed before the body and flesh pairs are fetched again. The
                // GetRandomHead and GetRandomLegs calls inside the constructor call below also run
                // after this change.
                type = 175; //use NinjaBoss palette


                // These repeat the two lookups made above so the pairs are drawn after type has
                // been changed; the earlier results are discarded.
                alterColors = Global.AnimationManager.GetRandomBody(Type);

                alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);

                blueNinja = new Color(37, 87, 196);
            }

            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);

            // type is reset to 27 only after fightAnimation has been built, so parts already
            // chosen for the animation are kept, while anything reading type afterwards sees 27.
            type = 27; //ninja


            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;

            spinkicks = true;
            throwsninjastars = true;
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            duckanimation = 18;
            //taunt animation for ninjas.
            tauntanimation1 = 108;
            ProjectileKnockBack = 25;
            WalkSpeed = 75;
            StrikeDefense = 44;
            // Replaces the CounterAttack of 5 set above, so this ninja counters at 35.
            CounterAttack = 35;
            maxsenseTime2 = 4;
            attack_jumpkick = 10;
            attack_flashkick = 10;
            attack_spindash = 10;
            WaitForWhatRange = 50;

            //added to make it more likely for courtyard ninjas to use the flashKick.
            if (fightscene.Type == 160)
            {
                // This replaces the common value of 10 set above, so a scene-160 ninja ends with
                // flash kick 50 and every other scene keeps 10.
                attack_flashkick = 50;
            }
        }

        /// <summary>
        /// Ninja riding a golf cart. It gets a vehicle from AddMotorcycle stored in motorcycle, but
        /// it throws no ninja stars and sets none of the attack_ probability fields.
        /// </summary>
        public void InitiateNinjaOnGolfCart()
        {
            Color blueNinja = new Color(37, 87, 196);
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;

            spinkicks = true;
            // The vehicle starts at the person's position with velocity (-15, 0) and a 68 by 48
            // source rectangle. The returned object is stored so that MotorcycleTracksPlayer can
            // be switched on right away.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.golfcart, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;



            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;

            duckanimation = 18;

            WalkSpeed = 75;
        }

        //forklift ninja code 
        public void InitiateForkLifter2()
        {
            // blueNinja is replaced by White on the next line, so the forklift rider gets white in
            // the two tint arguments that other ninja setups colour.
            Color blueNinja = new Color(37, 87, 196);
            blueNinja = Color.White;
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 66;
            maxhealth = 40;

            spinkicks = true;
            // Same vehicle call as the golf cart, but with ProjectileType.forklift.
            // motorcycledrawoffset is then set to (10, 0), a field the golf cart setup leaves
            // alone.
            motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15, 0), 0, ProjectileType.forklift, "", new Rectangle(0, 0, 68, 48));
            motorcycle.MotorcycleTracksPlayer = true;

            motorcycledrawoffset = new Vector2(10,0);
        }

        /// <summary>
        /// Red ninja boss with 100 health, strength 25, jump-kick defence 99, ninja stars and spin
        /// kicks. It uses the ninja strategy, has a display name and carries the boss reward
        /// settings.
        /// </summary>
        public void InitiateRedNinjaBoss()
        {
            Color blueNinja = Color.Red;

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 99;
            maxhealth = 100;

            spinkicks = true;
            throwsninjastars = true;
            // charge_probability 0 with ChargeRange 9. The red generic ninja uses the same pair.
            charge_probability = 0;
            ChargeRange = 9;
            ProjectileKnockBack = 50;

            Strength = 25;

            int lootProb = fightscene.GetRandom();
            if (lootProb < -25)
            {
                fightscene.AddObject(position, 45, null, this);
                isHoldingObject = true;
                idleanimation = 0;
                walkanimation = 109;
                runanimation = 1;
                jumpanimation = 1;
            }
            else if (lootProb < -26)
            {
                fightscene.AddObject(position, 46, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
            }
            else if (lootProb < -27)
            {
                fightscene.AddObject(position, 46, null, this);
                isHoldingObject = true;
                idleanimation = 22;
                walkanimation = 23;
                runanimation = 23;
                jumpanimation = 22;
            }
            
            // 2 here, against 4 for the plain and courtyard ninjas.
            maxsenseTime2 = 2;
            attack_jumpkick = 10;
            attack_flashkick = 70;
            attack_spindash = 80; //setting spindash probability to 80 to make him attack more

            WalkSpeed = 60;
            RunSpeed = 80;



            // Replaces the 10 assigned a few lines above, so the final mix is jump kick 80, flash
            // kick 70 and spin dash 80.
            attack_jumpkick = 80; //ninja boss uses jumpkick a lot!
            ninjalike = 100; //this means red ninjas will be more ninja like
            
            //changing settings to utilize the new ninja behavior,
            //where the AIs will hide, jump, ambush, and retreat

            strategy = Strategy.ninja;

            // Idle, default idle, guard and both taunt slots all use index 108, the same index the
            // plain ninjas use for idle.
            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;
            
            tauntanimation1 = 108;
            tauntanimation2 = 108;
            duckanimation = 18;
            WaitForWhatRange = 50;


            name = "Sand Trap Assassin";

            // A knock-down damage threshold of 35. The red generic ninja copies this value
            // exactly.
            kodamagelimit = 35;

            // givesexperience, dropfruitbeforedeathchance and overridebossmultiplier together make
            // up the reward block that the named bosses in this file set.
            givesexperience = 80;
            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }

        //simple redNinja palette swap.
        public void InitiateRedNinjaGeneric()
        {
            // typeAdd shifts the random head index by 285 in scene type 161 only, together with a
            // near-black tint; elsewhere the head stays as chosen and the tint stays red. For
            // example, a head index of 3 becomes 288.
            int typeAdd = 0;
            Color blueNinja = Color.Red;

            Color hairColor = Color.White;

            if (fightscene.Type == 161)
            {
                typeAdd = 285;
                blueNinja = new Color(0, 14, 25);
                hairColor = Color.White;
            }

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            // hairColor is White on both paths, so only the head index and the two tint arguments
            // differ by scene.
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type) + typeAdd, hairColor, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            JumpKickDefense = 99;
            maxhealth = 100;

            spinkicks = true;
            throwsninjastars = true;
            charge_probability = 0;
            ChargeRange = 9;
            ProjectileKnockBack = 50;

            // Apart from Strength 20 instead of 25, ninjalike 50 instead of 100 and having no
            // held-object branch, the values below match InitiateRedNinjaBoss, including the name.
            Strength = 20;
            int lootProb = fightscene.GetRandom();

            maxsenseTime2 = 2;
            attack_jumpkick = 10;
            attack_flashkick = 70;
            attack_spindash = 80; //setting spindash probability to 80 to make him attack more

            WalkSpeed = 60;
            RunSpeed = 80;



            attack_jumpkick = 80; //ninja boss uses jumpkick a lot!
            ninjalike = 50; //this means red ninjas will be more ninja like

            //changing settings to utilize the new ninja behavior,
            //where the AIs will hide, jump, ambush, and retreat

            strategy = Strategy.ninja;

            idleanimation = 108;
            defaultidleanimation = 108;
            guardanimation = 108;

            tauntanimation1 = 108;
            tauntanimation2 = 108;
            duckanimation = 18;
            WaitForWhatRange = 50;


            name = "Sand Trap Assassin";

            kodamagelimit = 35;

            givesexperience = 80;
            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }

        /// <summary>
        /// One-hit enemy in a dark red tint. Only the animation, loot type, counter-attack and
        /// maxhealth 1 are set here.
        /// </summary>
        public void InitiatePushover()
        {

            Color blueNinja = Color.DarkRed;

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);
            loottype = 4;
            CounterAttack = 2;


            maxhealth = 1;

        }

        /// <summary>
        /// Bird boss that spawns a flock of 13 crow projectiles around itself and sets
        /// controlsbirds. Every crow is added both to this person's projectiles list and to
        /// fightscene.Projectiles.
        /// </summary>
        public void InitiateBirdBoss()
        {
            Color blueNinja = Color.White;

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, blueNinja, 0, Global.AnimationManager.GetRandomLegs(Type), blueNinja, shadow, this);

            StrikeDefense = 60;
            ChanceOfCombo = 25;
            attack_jumpkick = 10;
            MaxPain = 15;


            loottype = 3;
            CounterAttack = 35;
            maxhealth = 200;

            givesexperience = 50;
            Strength = 20;

            kodamagelimit = 250;

            name = "Peck Master";

            // The first crow is placed at offset (50, -80) from the boss. Each later crow
            // subtracts a vector, so subtracting (135, 85) puts the flock leader at offset (-135,
            // -85). All crows start with zero velocity and a 16 by 16 source rectangle.
            Projectile bird = new Projectile(level, fightscene, position + new Vector2(50, -80), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            // flockoffset is set on only some of the crows; the others keep whatever value a new
            // Projectile starts with.
            bird.flockoffset = new Vector2(-10, -10);
            projectiles.Add(bird); 
            fightscene.Projectiles.Add(bird);


            bird = new Projectile(level, fightscene, position - new Vector2(21, +90), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);


            bird = new Projectile(level, fightscene, position - new Vector2(31, +79), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            bird.flockoffset = new Vector2(0, -20);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);



            bird = new Projectile(level, fightscene, position - new Vector2(115, +88), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);




            bird = new Projectile(level, fightscene, position - new Vector2(60, +88), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            bird.flockoffset = new Vector2(10, -10);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);

            bird = new Projectile(level, fightscene, position - new Vector2(75, +85), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);


            bird = new Projectile(level, fightscene, position - new Vector2(135, +85), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            // This is the only crow marked isFlockLeader.
            bird.isFlockLeader = true;
            projectiles.Add(bird);
           
            fightscene.Projectiles.Add(bird);

            bird = new Projectile(level, fightscene, position - new Vector2(200, +85), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            bird.flockoffset = new Vector2(-10, 10);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);


            bird = new Projectile(level, fightscene, position - new Vector2(170, +80), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);
            bird.flockoffset = new Vector2(0, 20);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);
            // This second flockoffset assignment comes after the crow has been added to both
            // lists, and it replaces the (0, 20) set before.
            bird.flockoffset = new Vector2(10, 10);


            bird = new Projectile(level, fightscene, position - new Vector2(260, +88), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);




            bird = new Projectile(level, fightscene, position - new Vector2(215, +80), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);

            bird = new Projectile(level, fightscene, position - new Vector2(245, +88), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);


            bird = new Projectile(level, fightscene, position - new Vector2(275, +85), new Vector2(0f, 0f), 7,
                ProjectileType.crow, "Graphics/Projectiles/crowup", new Rectangle(0, 0, 16, 16), StrikeMethod.none);

            projectiles.Add(bird);
            fightscene.Projectiles.Add(bird);


            //boss bird controls the crows
            controlsbirds = true;

            // The sumo and prisoner bosses set this same pair of flags.
            altbodyblack = true;
            altlegsblack = true;
           
            // Replaces the 50 assigned near the top, so this boss gives 75 experience.
            givesexperience = 75;
            dropfruitbeforedeathchance = 4;
            overridebossmultiplier = true;


            tauntdialog1 = "PECK!";
            tauntdialog2 = "";


            // Because these are set last, they override the earlier jump-kick value of 10: flash
            // kick ends at 100 and jump kick at 0.
            attack_flashkick = 100;
            attack_jumpkick = 0;
        }



        /// <summary>
        /// Big-bodied boss with a random name from bigheadPaths and a random body tint from
        /// bodyColors. Both indices come from GetRandom reduced by repeated subtraction.
        /// </summary>
        public void InitiateFatBoss()
        {
           
            int number = fightscene.GetRandom();
            // Subtracts 18 until the value is at most 18. For example, 40 becomes 22 and then 4,
            // and 36 becomes 18; zero and negative values pass through unchanged, so positive
            // rolls end between 1 and 18.
            while (number > 18)
            {
                number -= 18;
            }
            int number2 = fightscene.GetRandom();
            // This loop tests against 19 but subtracts 20. For example, 45 becomes 25 and then 5,
            // and 20 becomes 0, so non-negative rolls end between 0 and 19 before indexing
            // bodyColors.
            while (number2 > 19)
            {
                number2 -= 20;
            }

            Color body = bodyColors[number2];

            // bodysize has to be set before the constructor runs because its value is passed as
            // the first argument. Every setup here that sets bodysize to 1 also passes 1 as the
            // second argument, where the others pass 0.
            bodysize = 1;
            name = bigheadPaths[number,1];

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, body, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Gray, shadow, this);
            loottype = 4;
            CounterAttack = 5;
            maxhealth = 40;

            // 0 here, against 20 for the sumo boss.
            groundshakingstomp_probability = 0;
        }

        /// <summary>
        /// Big-bodied sumo with a tan or beige skin tint in every tint argument, except the legs in
        /// the feet-cuff scene.
        /// </summary>
        public void InitiateSumoBoss()
        {
            bodysize = 1;
            Color skincolor = Color.Tan;
            // A roll below 25 switches the tint to Beige; otherwise it stays Tan.
            if (fightscene.GetRandom() < 25)
            {
                skincolor = Color.Beige;
            }
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);

            //if this is a boss fight that involves the use of feetCuffs, we want the sumos to wear black camo
            //this is a hack, since bodypart changes on the fly are not supported. 
            if (fightscene.Type == 56 ) //boss fight that involves feet cuffs
            {
                // Here the leg index is fixed at 6 and tinted Gray, instead of a random leg in the
                // skin tint.
                fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), skincolor, (int)alterFleshColors.X, (int)alterFleshColors.Y, skincolor, (int)alterColors.X, (int)alterColors.Y, skincolor, 0, 6, Color.Gray, shadow, this);
            }
            else //use regular legs. 
            {
                fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), skincolor, (int)alterFleshColors.X, (int)alterFleshColors.Y, skincolor, (int)alterColors.X, (int)alterColors.Y, skincolor, 0, Global.AnimationManager.GetRandomLegs(Type), skincolor, shadow, this);
            }
            loottype = 4;
            maxhealth = 120;

            kodamagelimit = 50;
            CounterAttack = 40;
            // Of all the setups here, only the sumo sets weight.
            weight = 20;

            groundshakingstomp_probability = 20;


            altbodyblack = true;
            altlegsblack = true;
        }

        /// <summary>
        /// Big-bodied prisoner boss with a random name and a random flesh tint from fleshColors,
        /// and a grab_probabilty of 100.
        /// </summary>
        public void InitiatePrisonerBoss()
        {
            // The name index comes from a new System.Random, not from fightscene.GetRandom.
            // Next(18) returns 0 to 17, and a fresh Random is constructed on every call.
            Random ts = new Random();
            int number = ts.Next(18);
            bodysize = 1;
            name = bigheadPaths[number,1];

            int number2 = fightscene.GetRandom();
            // Subtracts 10 while the value is above 9. For example, 27 gives 17 and then 7, so
            // non-negative rolls land between 0 and 9 for fleshColors.
            while (number2 > 9)
            {
                number2 -= 10;
            }

            Color fleshColor = fleshColors[number2];


            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            // fleshColor fills the first two tint arguments, while the later body and leg tints
            // stay White.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), fleshColor, (int)alterFleshColors.X, (int)alterFleshColors.Y, fleshColor, (int)alterColors.X, (int)alterColors.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 3;
            CounterAttack = 17;
            maxhealth = 100;



            altbodyblack = true;
            altlegsblack = true;


            grab_probabilty = 100;

            kodamagelimit = 55;
            JumpKickDefense = 25;
            Strength = 20;
        }

        /// <summary>
        /// Named boss holding object 41. It uses the gun-carrier animations 57 and 58 plus talk
        /// animation 61, has a kodamagelimit of 99999, and carries the boss reward block.
        /// </summary>
        public void InitiateGorp()
        {

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 30;
            ProjectileDefense = 55;


            // Adding the object and setting isHoldingObject go together here. They are followed by
            // animations 57 and 58, which every gun carrier in this file uses.
            fightscene.AddObject(position, 41, null, this);
            isHoldingObject = true;


            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;
            talkanimation = 61;

            maxsenseTime2 = 3;

            kodamagelimit = 99999;

            maxhealth = 150;
            Strength = 20;

            likesguns = 100;
            // Replaces the 3 set above, so the final maxsenseTime2 is 0.5.
            maxsenseTime2 = .5f;
            ChargeRange = 10; //gorp has long range sense
            name = "Gorp"; //gorp's mission has no difficulty indicator, so we just gave him a name.

            givesexperience = 75;
            //the following allows us to make the fight more balanced 
            overridebossmultiplier = true; 
            dropfruitbeforedeathchance = 3;
        }

        /// <summary>
        /// Gun enemy holding object 41, the same object Gorp carries, with kodamagelimit 15 and
        /// ChargeRange 8. It does not set maxhealth.
        /// </summary>
        public void InitiateShooter()
        {
            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 2;


            likesguns = 100;
            fightscene.AddObject(position, 41, null, this);
            isHoldingObject = true;


            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;


            kodamagelimit = 15;
            ChargeRange = 8; //this guy now visible longer range
        }

        /// <summary>
        /// Gun enemy holding object 42, with 100 health, ChargeRange 10 and maxsenseTime2 3.5.
        /// </summary>
        public void InitiateAssaultRifleShooter()
        {

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 4;
            CounterAttack = 2;


            likesguns = 100;
            fightscene.AddObject(position, 42, null, this);
            isHoldingObject = true;


            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;


            kodamagelimit = 15;

            // Replaces the 15 set on the line before, so 995 is the value that remains.
            kodamagelimit = 995;
            maxhealth = 100;

            maxsenseTime2 = 3.5f;
            ChargeRange = 10; //this one has max sense

        }

        /// <summary>
        /// Gun enemy holding object 44, with 200 health and green in the two tint arguments that
        /// the ninja setups colour.
        /// </summary>
        public void InitiateMiniGunShooter()
        {

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.White, (int)alterColors.X, (int)alterColors.Y, Color.Green, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Green, shadow, this);
            loottype = 4;
            CounterAttack = 12;
            likesguns = 100;
            fightscene.AddObject(position, 44, null, this);
            isHoldingObject = true;


            idleanimation = 57;
            walkanimation = 58;
            runanimation = 58;
            jumpanimation = 57;




            kodamagelimit = 995;
            maxhealth = 200;

            maxsenseTime2 = 3;
            ChargeRange = 10; //minigunners can see perfectly. 

        }

        /// <summary>
        /// Big-bodied zombie with a random name from bigheadPaths, strength 12 and 99 health.
        /// </summary>
        public void InitiateGiantZombie()
        {
            int number = fightscene.GetRandom();

            int number3 = fightscene.GetRandom();

            Color body;
            Color limbs;

            if (number3 < 33)
            {
                body = Color.White;
                limbs = Color.Turquoise;
            }
            else if (number3 < 66)
            {
                body = Color.Gray;
                limbs = Color.Turquoise;
            }
            else
            {
                body = Color.White;
                limbs = Color.Turquoise;
            }

           

            bodysize = 1;

            int number2 = fightscene.GetRandom();
            // Same reduction as in InitiateFatBoss; for example, 50 gives 32 and then 14.
            while (number2 > 18)
            {
                number2 -= 18;
            }
            name = bigheadPaths[number2, 1];

            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            // limbs fills three tint arguments and is Turquoise on every branch above, while the
            // legs tint is White.
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), limbs, (int)alterFleshColors.X, (int)alterFleshColors.Y, limbs, (int)alterColors.X, (int)alterColors.Y, limbs, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
            loottype = 3;
            Strength = 12;

            maxhealth = 99;
        }


        /// <summary>
        /// Big-bodied turquoise boss with 150 health, strength 20 and the boss reward block.
        /// </summary>
        public void InitiateCemeteryBoss()
        {
            bodysize = 1;


            Vector2 alterColors = Global.AnimationManager.GetRandomBody(Type);
            Vector2 alterFleshColors = Global.AnimationManager.GetRandomFlesh(Type);
            fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.Turquoise, (int)alterFleshColors.X, (int)alterFleshColors.Y, Color.Turquoise, (int)alterColors.X, (int)alterColors.Y, Color.Turquoise, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Turquoise, shadow, this);
            loottype = 3;
            Strength = 20;

            // Of all the setups here, only this one sets strengthrequiredtograb.
            strengthrequiredtograb = 50;
            CounterAttack = 25;
            maxhealth = 150;
            kodamagelimit = 90;
            name = "The Vague";

            givesexperience = 75;
            //the following allows us to make the fight more balanced 

            dropfruitbeforedeathchance = 3;
            overridebossmultiplier = true;
        }
    }
}

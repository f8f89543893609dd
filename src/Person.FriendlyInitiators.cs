/*
 * Sets up the stats, looks and behaviour of many non-player characters, with one method for each
 * kind of character. Each method builds a PersonAnimation from head, flesh, body and leg pieces
 * that Global.AnimationManager picks at random for this.Type. The tints passed in are fixed
 * colours, white, or entries rolled from the colour tables. Each method then writes fields on this
 * instance such as health, defences, attack chances, animation ids, loot type and name. Several
 * methods roll this.fightscene.GetRandom(), fold the result into a table range by repeated
 * subtraction, and may spawn a held object or a motorcycle through the fight scene. The methods
 * read fightscene, bodysize, shadow, position and Type without checking them, so those must
 * already be set before any of these is called.
 */
namespace ValtaRa
{
    using Microsoft.Xna.Framework;
    using System;
    using System.Runtime.CompilerServices;

    internal partial class Person
    {
        /// <summary>
        /// Passes white for all four tints, so the look comes only from the randomly picked sprite
        /// pieces. Defences, walk speed and snipe tendency are fixed, while the loot type and jump
        /// kick come from rolls.
        /// </summary>
        public void InitiateStripper1()
        {
            this.JumpKickDefense = 10;
            this.WalkSpeed = 30f;
            this.StrikeDefense = 60;
            this.snipetendancy = 100;
            int legindex = this.fightscene.GetRandom();
            while (legindex > 8)
            {
                legindex -= 8;
            }
            Color legcolor = this.SkinheadLegColors[legindex];
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            // Folds the roll into 0..5 by subtracting 5 while it is above 5. For example, 17
            // becomes 12, then 7, then 2. A roll of 10 stops at 5 because 5 is not above 5, so a
            // result of 0 only comes from a roll of exactly 0.
            this.loottype = this.fightscene.GetRandom();
            while (this.loottype > 5)
            {
                this.loottype -= 5;
            }
            // The jump kick is switched on only when this roll is above 75. Otherwise
            // attack_jumpkick keeps the value it already had.
            if (this.fightscene.GetRandom() > 75)
            {
                this.attack_jumpkick = 10;
            }
            // Idle, default idle and guard all use animation 108, so standing and guarding
            // look the same.
            this.idleanimation = 108;
            this.defaultidleanimation = 108;
            this.guardanimation = 108;
            this.name = "Sexy Dude";
        }

        /// <summary>
        /// Unlike the other setups in this file, this one also creates a second scene object, a
        /// motorcycle, and keeps a reference to it on this person.
        /// </summary>
        public void InitiateStripperOnMotorcycle()
        {
            int legindex = this.fightscene.GetRandom();
            while (legindex > 18)
            {
                legindex -= 18;
            }
            Color legcolor = this.luchadorlegcolors[legindex];
            if (this.fightscene.GetRandom() > 50)
            {
                legcolor = Color.White;
            }
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // The body tint is black and every other tint is white.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            // The loot type is fixed at 2 here and is not rolled.
            this.loottype = 2;
            this.CounterAttack = 10;
            this.StrikeDefense = 5;
            this.kodamagelimit = 4;
            this.callingmotorcycles = 0;
            // Health is 15 and the knockout damage limit is 4. Both are far below most
            // fighters set up in this file.
            this.maxhealth = 15;
            // Spawns the motorcycle at this person's position with velocity (-15, 0), so it moves
            // left along X. Its box is 68 by 48 at the origin. The returned object
            // is stored in this.motorcycle.
            this.motorcycle = this.fightscene.AddMotorcycle(this.position, new Vector2(-15f, 0f), 0f, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
            // The flag is set on the object AddMotorcycle returned, straight after the call, so
            // that call has to hand back an object or this line fails.
            this.motorcycle.MotorcycleTracksPlayer = true;
            this.name = "Octavio";
            // Uses the same single animation id for idle, default idle and guard as
            // InitiateStripper1 does.
            this.idleanimation = 108;
            this.defaultidleanimation = 108;
            this.guardanimation = 108;
        }

        /// <summary>
        /// Uses the same defences, walk speed, loot folding and jump-kick roll as
        /// InitiateStripper1. The only additions are the held-object chance and its stat changes.
        /// </summary>
        public void InitiateLeatherDaddy()
        {
            this.JumpKickDefense = 10;
            this.WalkSpeed = 30f;
            this.StrikeDefense = 60;
            this.snipetendancy = 100;
            // Bosses skip the held-object roll, so they never get an object here and never consume
            // those two rolls. Only the held-object path writes maxhealth, kodamagelimit and the
            // animations, so without an object these keep whatever values they already had.
            if (!this.isBoss)
            {
                int objectroll = this.fightscene.GetRandom();
                // A first roll under 25 gives a held object. A second roll picks which one:
                // under 33 gives 9, under 66 gives 10, and anything else gives 11.
                if (objectroll < 25)
                {
                    int objectpick = this.fightscene.GetRandom();
                    if (objectpick < 33)
                    {
                        this.fightscene.AddObject(this.position, 9, null, this);
                    }
                    else if (objectpick < 66)
                    {
                        this.fightscene.AddObject(this.position, 10, null, this);
                    }
                    else
                    {
                        this.fightscene.AddObject(this.position, 11, null, this);
                    }
                    // The held-object flag and the animations below go together. Idle and jump
                    // become 22, walk and run become 23. Health rises to 33
                    // and the knockout damage limit to 11.
                    this.isHoldingObject = true;
                    this.idleanimation = 22;
                    this.walkanimation = 23;
                    this.runanimation = 23;
                    this.jumpanimation = 22;
                    this.maxsenseTime = 0.75f;
                    this.kodamagelimit = 11;
                    this.maxhealth = 33;
                }
            }
            int legindex = this.fightscene.GetRandom();
            while (legindex > 8)
            {
                legindex -= 8;
            }
            Color legcolor = this.SkinheadLegColors[legindex];
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            // Same fold into 0..5 as above. For example, a roll of 23 becomes 18, then 13, 8 and
            // finally 3.
            this.loottype = this.fightscene.GetRandom();
            while (this.loottype > 5)
            {
                this.loottype -= 5;
            }
            // Uses the same threshold of 75 as InitiateStripper1. A roll of exactly 75 does not
            // switch the jump kick on.
            if (this.fightscene.GetRandom() > 75)
            {
                this.attack_jumpkick = 10;
            }
        }

        /// <summary>
        /// This method is private, unlike the other setups here, so only code inside Person can
        /// call it.
        /// </summary>
        private void InitiateConstructionWorker()
        {
            // White tints the head and flesh pieces. Body and legs get colours rolled from the
            // tables below.
            Color white = Color.White;
            int legindex = this.fightscene.GetRandom();
            // Subtracts 10 while the value is above 9. For example, 47 goes to 37, 27, 17 and then
            // 7. Any non-negative roll lands in 0..9, matching the ten legColors entries that the
            // legindex can reach.
            while (legindex > 9)
            {
                legindex -= 10;
            }
            Color legcolor = this.legColors[legindex];
            // Folds the roll by 20 while it is above 19. For example, 45 becomes 25 and then 5, so
            // a non-negative roll lands in 0..19 to index bodyColors.
            int bodyindex = this.fightscene.GetRandom();
            while (bodyindex > 19)
            {
                bodyindex -= 20;
            }
            Color bodycolor = this.bodyColors[bodyindex];
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // The rolled body and leg colours go into the tint slots after the body and leg
            // pieces, and the head and flesh tints stay white.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), white, (int) randomFlesh.X, (int) randomFlesh.Y, white, (int) randomBody.X, (int) randomBody.Y, bodycolor, 0, Global.AnimationManager.GetRandomLegs(this.Type), legcolor, this.shadow, this);
            this.loottype = this.fightscene.GetRandom();
            while (this.loottype > 5)
            {
                this.loottype -= 5;
            }
            // Strength is 30 and the grab threshold is 17, both fixed for every construction
            // worker.
            this.Strength = 30;
            this.strengthrequiredtograb = 17f;
            // Base health must be set before the held-object roll below, because that roll
            // overwrites it with 53 when an object is given.
            this.maxhealth = 45;
            int objectroll = this.fightscene.GetRandom();
            // Unlike InitiateLeatherDaddy, there is no boss check here, so any construction worker
            // can get an object. A roll of 24 gives one, while 25 and above keep the base health
            // of 45.
            if (objectroll < 25)
            {
                // Picks the object in three bands. For example, 20 gives 9, 50 gives 10, and 80
                // gives 11. A roll of exactly 33 or 66 falls into the next band up.
                int objectpick = this.fightscene.GetRandom();
                if (objectpick < 33)
                {
                    this.fightscene.AddObject(this.position, 9, null, this);
                }
                else if (objectpick < 66)
                {
                    this.fightscene.AddObject(this.position, 10, null, this);
                }
                else
                {
                    this.fightscene.AddObject(this.position, 11, null, this);
                }
                // These are the same held-object flag and animation ids as in
                // InitiateLeatherDaddy, but here the health rises to 53 instead of 33.
                this.isHoldingObject = true;
                this.idleanimation = 22;
                this.walkanimation = 23;
                this.runanimation = 23;
                this.jumpanimation = 22;
                this.maxsenseTime = 0.75f;
                this.kodamagelimit = 11;
                this.maxhealth = 53;
            }
        }

        /// <summary>
        /// Makes no rolls apart from the sprite pieces. The tint passed right after the flesh piece
        /// is green, and the other three tints are white.
        /// </summary>
        public void InitiateLabTech()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.Green, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.name = "Technician";
            // The loot type is fixed at 3, the same as the riot cop setups.
            this.loottype = 3;
            this.CounterAttack = 10;
            this.spinkicks = true;
            this.attack_jumpkick = 10;
            this.attack_spindash = 20;
            // Marked as not an enemy with its life bar hidden, yet it still gets counter-attack,
            // spin kicks, a jump kick of 10 and a spin dash of 20.
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        /// <summary>
        /// Writes nearly every combat and animation field outright instead of relying on earlier
        /// values. This gives a complete stat block with 300 health, 100 experience and a knockout
        /// damage limit of 100.
        /// </summary>
        public void InitiateEvilPageantContestant()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.isWoman = true;
            // Idle, default idle and held idle all use animation 0. Point and talk share 40, and
            // both taunts use 72.
            this.idleanimation = 0;
            this.defaultidleanimation = 0;
            this.holdidleanimation = 0;
            this.pointanimation = 40;
            this.tauntanimation1 = 72;
            this.tauntanimation2 = 72;
            this.walkanimation = 1;
            this.runanimation = 19;
            this.jumpanimation = 14;
            this.hurtanimationcurrent = 20;
            this.talkanimation = 40;
            this.knockoutAnimation = 8;
            this.knockouttodeathAnimation = 34;
            this.deadAnimation = 7;
            this.chargeAnimation = 87;
            this.grabAnimation = 26;
            this.stompedAnimation = 46;
            this.getbackupanimation = 10;
            this.downanimation = 9;
            this.getbackuptocounteranimation = 68;
            // Run speed and dash attack speed are both 150, almost three times the walk speed of
            // 55.
            this.RunSpeed = 150f;
            this.WalkSpeed = 55f;
            this.dashattackspeed = 150f;
            this.maxsenseTime = 1f;
            this.maxsenseTime2 = 5f;
            this.maxescapeholdTime = 0.25f;
            this.maxhealth = 300;
            this.givesexperience = 100;
            this.kodamagelimit = 100;
            this.name = "Miss Chaos";
            this.PreferredAttackRange = 10;
            this.strengthrequiredtograb = 5f;
            this.standingjumpchance = 40f;
            // The defences are mostly 50, but bee defence is 70 and stomp defence is 90.
            // Projectile knockback is 0, while knockback dealt to opponents is 80.
            this.JumpKickDefense = 50;
            this.DashDefense = 50;
            this.BeeDefense = 70;
            this.StrikeDefense = 50;
            this.StompDefense = 90;
            this.ProjectileDefense = 50;
            this.ProjectileKnockBack = 0;
            this.knockbackopponent = 80;
            this.ChargeRange = 0;
            this.ChargeStrength = 0;
            this.CounterAttack = 15;
            this.wigglestoescape = 20;
            this.Strength = 25;
            this.ChanceOfCombo = 50;
            this.throwscocktails = false;
            this.spinkicks = true;
            // Jump kick, spin dash and flash kick are each set to 80, far above the 10 used by the
            // friendly fighters in this file.
            this.attack_jumpkick = 80;
            this.attack_spindash = 80;
            this.attack_flashkick = 80;
            // Suicide bombing and the three huge grabs are set to -100, while the other special
            // behaviours below are turned off with 0 or false.
            this.suicidebombing = -100;
            this.suicidebombingtriggersensitivity = 50;
            this.explodesfar = false;
            this.explodesclose = false;
            this.callingmotorcycles = 0;
            this.likesguns = 0;
            this.callingforklifts = 0;
            this.controlsbirds = false;
            this.controlsskunks = false;
            this.attack_hugegrab1 = -100;
            this.attack_hugegrab2 = -100;
            this.attack_hugegrab3 = -100;
            // The grab, charge, grab-jump-kicker and ground-shaking stomp probabilities are all
            // set to 0.
            this.grab_probabilty = 0;
            this.charge_probability = 0;
            this.grabjumpkicker_probability = 0;
            this.grabandstab = false;
            this.bellybumps = false;
            this.groundshakingstomp_probability = 0;
            // Weight is 5, and snipe tendency is 0 where InitiateStripper1 uses 100.
            this.weight = 5;
            this.snipetendancy = 0;
        }

        /// <summary>
        /// Makes no rolls. One fixed RGB colour built below tints both the body and legs, and head
        /// and flesh stay white.
        /// </summary>
        public void InitiateDojoMaster()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            Color color = new Color(224, 89, 0);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, color, 0, Global.AnimationManager.GetRandomLegs(this.Type), color, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 2;
            this.StrikeDefense = 2;
            // The knockout damage limit is 50 and weight is 10, both higher than the two trainer
            // setups, which have no weight set here.
            this.kodamagelimit = 50;
            this.weight = 10;
            this.JumpKickDefense = 20;
            this.Strength = 5;
            // 9999 is the same health given to both trainer setups.
            this.maxhealth = 9999;
            this.name = "Dojo Master";
            this.attack_jumpkick = 10;
            // The fruit-drop chance is set only here among the trainer-style setups.
            this.dropfruitbeforedeathchance = 10;
            this.tauntdialog1 = "";
            this.tauntdialog2 = "";
        }

        /// <summary>
        /// Matches InitiateTrainer2 except for the dark red leg tint, the name, and using a jump
        /// kick of 10 where that one uses a flash kick.
        /// </summary>
        public void InitiateTrainer1()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Only the leg tint is coloured. Head, flesh and body stay white.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.DarkRed, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 2;
            this.StrikeDefense = 2;
            // The knockout damage limit is 6, much lower than the 50 of InitiateDojoMaster.
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 9999;
            this.name = "Badger";
            this.attack_jumpkick = 10;
        }

        public void InitiateTrainer2()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Yellow is the only non-white tint and applies to the legs.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Yellow, this.shadow, this);
            this.loottype = 5;
            this.CounterAttack = 2;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            this.maxhealth = 9999;
            this.name = "Shark";
            // The flash kick is set instead of the jump kick used in InitiateTrainer1, and every
            // other stat matches.
            this.attack_flashkick = 10;
        }

        /// <summary>
        /// Friendly riot cop that holds object 27 from the start. It uses the held-object
        /// idle, walk and jump animations with a running animation of 19.
        /// </summary>
        public void InitiateFriendlyRiotCop()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.idleanimation = 22;
            this.loottype = 3;
            this.maxsenseTime = 0.5f;
            this.WalkSpeed = 50f;
            // Adds object 27 at this person's position and passes this person as the last
            // argument. The held flag and the held-object animations are set with it.
            this.fightscene.AddObject(this.position, 27, null, this);
            this.isHoldingObject = true;
            this.idleanimation = 22;
            this.walkanimation = 23;
            this.runanimation = 19;
            this.jumpanimation = 22;
            // Jump kick defence is 90, far above the 10 to 20 used by most setups here.
            this.JumpKickDefense = 90;
            // Health 40 and strike defence 10. InitiateWhiteHelmetRiotCop uses 15 and 3
            // with the same held object.
            this.maxhealth = 40;
            this.kodamagelimit = 9;
            // The knockdown cap of 5 is the same in InitiateWhiteHelmetRiotCop.
            this.maxknockdowns = 5;
            this.maxsenseTime = 0.75f;
            this.StrikeDefense = 10;
            this.CounterAttack = 5;
            // Marked as a riot cop but not an enemy.
            this.isRiotCop = true;
            this.isEnemy = false;
        }

        /// <summary>
        /// Rolls three colour indices in the order flesh, legs, body. The flesh colour tints both
        /// the head piece and the flesh piece.
        /// </summary>
        public void InitiateCivilian()
        {
            this.name = "Bystander";
            int fleshindex = this.fightscene.GetRandom();
            // Folds the roll by 10 while it is above 9. For example, 36 becomes 26, 16 and then 6,
            // so a non-negative roll indexes fleshColors within 0..9.
            while (fleshindex > 9)
            {
                fleshindex -= 10;
            }
            Color fleshcolor = this.fleshColors[fleshindex];
            int legindex = this.fightscene.GetRandom();
            while (legindex > 9)
            {
                legindex -= 10;
            }
            Color legcolor = this.legColors[legindex];
            int bodyindex = this.fightscene.GetRandom();
            while (bodyindex > 19)
            {
                bodyindex -= 20;
            }
            Color bodycolor = this.bodyColors[bodyindex];
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), fleshcolor, (int) randomFlesh.X, (int) randomFlesh.Y, fleshcolor, (int) randomBody.X, (int) randomBody.Y, bodycolor, 0, Global.AnimationManager.GetRandomLegs(this.Type), legcolor, this.shadow, this);
            // Same 0..5 loot fold as the other rolled setups.
            this.loottype = this.fightscene.GetRandom();
            while (this.loottype > 5)
            {
                this.loottype -= 5;
            }
            // Talk animation 64 is shared by InitiateCivilian, InitiateDoctor and
            // InitiateMutant.
            this.talkanimation = 64;
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        /// <summary>
        /// Makes no rolls. Body and legs are both tinted teal, and head and flesh stay white.
        /// </summary>
        public void InitiateDoctor()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.Teal, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Teal, this.shadow, this);
            // Talk animation 64 matches the civilian and worker setups. There is no loot type or
            // health set here.
            this.talkanimation = 64;
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
            this.name = "Doctor";
        }

        /// <summary>
        /// Matches InitiateCivilian except that a fixed turquoise replaces the rolled flesh colour.
        /// It therefore makes one fewer GetRandom call, and the name differs.
        /// </summary>
        public void InitiateMutant()
        {
            this.name = "Worker";
            Color turquoise = Color.Turquoise;
            int legindex = this.fightscene.GetRandom();
            while (legindex > 9)
            {
                legindex -= 10;
            }
            Color legcolor = this.legColors[legindex];
            int bodyindex = this.fightscene.GetRandom();
            while (bodyindex > 19)
            {
                bodyindex -= 20;
            }
            Color bodycolor = this.bodyColors[bodyindex];
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Turquoise goes in both the head and flesh tint slots, in the same places where
            // InitiateCivilian passes its rolled flesh colour.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), turquoise, (int) randomFlesh.X, (int) randomFlesh.Y, turquoise, (int) randomBody.X, (int) randomBody.Y, bodycolor, 0, Global.AnimationManager.GetRandomLegs(this.Type), legcolor, this.shadow, this);
            this.loottype = this.fightscene.GetRandom();
            while (this.loottype > 5)
            {
                this.loottype -= 5;
            }
            this.talkanimation = 64;
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        /// <summary>
        /// Follows the same steps as InitiateFriendlyRiotCop with the same object 27. It also sets
        /// talk to the held idle animation 22, a knockout damage limit of 8 instead of 9, and a
        /// name.
        /// </summary>
        public void InitiateWhiteHelmetRiotCop()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.idleanimation = 22;
            this.loottype = 3;
            this.maxsenseTime = 0.5f;
            this.WalkSpeed = 50f;
            // Object 27 is created at this person's position and linked to this person before the
            // held flag is raised.
            this.fightscene.AddObject(this.position, 27, null, this);
            this.isHoldingObject = true;
            this.idleanimation = 22;
            this.talkanimation = 22;
            this.walkanimation = 23;
            this.runanimation = 19;
            this.jumpanimation = 22;
            this.JumpKickDefense = 90;
            this.maxhealth = 15;
            this.kodamagelimit = 8;
            this.maxknockdowns = 5;
            this.maxsenseTime = 0.75f;
            this.StrikeDefense = 3;
            this.CounterAttack = 5;
            this.isRiotCop = true;
            this.isEnemy = false;
            this.name = "Riot Cop";
        }

        /// <summary>
        /// Makes no rolls. White tints everywhere, with the alternate black body and legs flags
        /// turned on instead of coloured tints.
        /// </summary>
        public void InitiateFriendlyCultist()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.loottype = 5;
            this.altbodyblack = true;
            this.altlegsblack = true;
            this.name = "Cultist";
            // Talk uses animation 0 instead of the 64 used by the civilian-style setups.
            this.talkanimation = 0;
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        /// <summary>
        /// The three sign-carrying variants are identical apart from the object id passed to
        /// AddObject: 169, 172 and 173.
        /// </summary>
        public void InitiateSignCarryingCultist1()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.loottype = 5;
            this.altbodyblack = true;
            this.altlegsblack = true;
            // Held from the start. Idle and jump use 57, walk and run use 58, and
            // talking uses 61.
            this.fightscene.AddObject(this.position, 169, null, this);
            this.isHoldingObject = true;
            this.idleanimation = 57;
            this.walkanimation = 58;
            this.runanimation = 58;
            this.jumpanimation = 57;
            this.talkanimation = 61;
            // The second sense time is 3 and the knockout damage limit is 20.
            this.maxsenseTime2 = 3f;
            this.kodamagelimit = 20;
            // Health is 500 but strength is 1, so these are very hard to knock out while having
            // almost no strength.
            this.maxhealth = 500;
            this.Strength = 1;
            // Unlike InitiateFriendlyCultist, these are marked as enemies, but they are also
            // docile and not solid.
            this.isDocile = true;
            this.isEnemy = true;
            this.isSolid = false;
        }

        public void InitiateSignCarryingCultist2()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.loottype = 5;
            this.altbodyblack = true;
            this.altlegsblack = true;
            // Object 172 is the only difference from InitiateSignCarryingCultist1.
            this.fightscene.AddObject(this.position, 172, null, this);
            this.isHoldingObject = true;
            this.idleanimation = 57;
            this.walkanimation = 58;
            this.runanimation = 58;
            this.jumpanimation = 57;
            this.talkanimation = 61;
            this.maxsenseTime2 = 3f;
            this.kodamagelimit = 20;
            this.maxhealth = 500;
            this.Strength = 1;
            this.isDocile = true;
            this.isEnemy = true;
            this.isSolid = false;
        }

        public void InitiateSignCarryingCultist3()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.loottype = 5;
            this.altbodyblack = true;
            this.altlegsblack = true;
            // Object 173 is the only difference from InitiateSignCarryingCultist1.
            this.fightscene.AddObject(this.position, 173, null, this);
            this.isHoldingObject = true;
            this.idleanimation = 57;
            this.walkanimation = 58;
            this.runanimation = 58;
            this.jumpanimation = 57;
            this.talkanimation = 61;
            this.maxsenseTime2 = 3f;
            this.kodamagelimit = 20;
            this.maxhealth = 500;
            this.Strength = 1;
            this.isDocile = true;
            this.isEnemy = true;
            this.isSolid = false;
        }

        /// <summary>
        /// Deep pink tints both body and legs, and head and flesh stay white.
        /// </summary>
        public void InitiateFriendlyNurseKungFu()
        {
            Color deepPink = Color.DeepPink;
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, deepPink, 0, Global.AnimationManager.GetRandomLegs(this.Type), deepPink, this.shadow, this);
            this.loottype = 4;
            this.CounterAttack = 5;
            this.StrikeDefense = 2;
            this.kodamagelimit = 6;
            this.JumpKickDefense = 20;
            // Health is 290, close to the 300 of InitiateEvilPageantContestant, but the knockout
            // damage limit is only 6.
            this.maxhealth = 290;
            this.isWoman = true;
            // Both the jump kick and the flash kick are 10, even though this is not an enemy and
            // shows no life bar.
            this.attack_jumpkick = 10;
            this.attack_flashkick = 10;
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        /// <summary>
        /// One rolled flesh colour tints all four slots, so the head, flesh, body and legs share a
        /// single colour. No loot type or health is set here.
        /// </summary>
        public void InitiateNakedCivilian()
        {
            int fleshindex = this.fightscene.GetRandom();
            // Same fold by 10 into 0..9 as InitiateCivilian uses for fleshColors.
            while (fleshindex > 9)
            {
                fleshindex -= 10;
            }
            Color fleshcolor = this.fleshColors[fleshindex];
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), fleshcolor, (int) randomFlesh.X, (int) randomFlesh.Y, fleshcolor, (int) randomBody.X, (int) randomBody.Y, fleshcolor, 0, Global.AnimationManager.GetRandomLegs(this.Type), fleshcolor, this.shadow, this);
            this.name = "Some Naked Guy";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        /// <summary>
        /// A fixed non-enemy with no rolls, loot type 4 and 50 health. The four setups that follow
        /// share this pattern and differ mainly in tints, name and head offset.
        /// </summary>
        public void InitiateBillGildan()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.White, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 50;
            this.name = "Rex Mallory";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
            // Set after the animation is built, so it changes the new fightAnimation. It moves the
            // head draw position by -2 on Y.
            this.fightAnimation.HeadDrawOffset = new Vector2(0f, -2f);
        }

        public void InitiateTareanJones()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // A fixed dark grey RGB colour that tints only the legs.
            Color legs = new Color(32, 32, 32);
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), legs, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 50;
            this.name = "Dorian Vale";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
            // Same pattern as above, but the head offset is -3 on Y instead of -2.
            this.fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
        }

        public void InitiateWinterKewl()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Royal blue tints the body and dark blue tints the legs, and head and flesh stay
            // white.
            Color royalBlue = Color.RoyalBlue;
            Color darkBlue = Color.DarkBlue;
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, royalBlue, 0, Global.AnimationManager.GetRandomLegs(this.Type), darkBlue, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 50;
            this.name = "Frostbyte";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
            // Uses the same -3 head offset as the setup above with the grey legs.
            this.fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
        }

        public void InitiateStenBaples()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Gray tints only the legs.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Gray, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 50;
            this.name = "Gus Pendleton";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
            // Uses the -2 head offset again.
            this.fightAnimation.HeadDrawOffset = new Vector2(0f, -2f);
        }

        /// <summary>
        /// Unlike the neighbouring fixed characters, this one gets 60 health and strength 1 and
        /// sets no head offset.
        /// </summary>
        public void InitiateCathy()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Hot pink tints the body and black tints the legs.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.HotPink, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.Black, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 60;
            this.Strength = 1;
            this.name = "Old Spinster";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
        }

        public void InitiatePhil()
        {
            Vector2 randomBody = Global.AnimationManager.GetRandomBody(this.Type);
            Vector2 randomFlesh = Global.AnimationManager.GetRandomFlesh(this.Type);
            // Light green tints the body and light blue tints the legs, and head and flesh stay
            // white.
            this.fightAnimation = new PersonAnimation(this.bodysize, 0, Global.AnimationManager.GetRandomHead(this.Type), Color.White, (int) randomFlesh.X, (int) randomFlesh.Y, Color.White, (int) randomBody.X, (int) randomBody.Y, Color.LightGreen, 0, Global.AnimationManager.GetRandomLegs(this.Type), Color.LightBlue, this.shadow, this);
            this.loottype = 4;
            this.maxhealth = 50;
            this.name = "Professor Phil";
            this.isEnemy = false;
            this.NeverShowLifeBar = true;
            // Uses the -2 head offset, the same as the other fixed characters above that use -2.
            this.fightAnimation.HeadDrawOffset = new Vector2(0f, -2f);
        }
    }
}

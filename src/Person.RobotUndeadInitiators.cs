/*
 * Sets up many enemy kinds on a Person. Each Initiate method draws a head, body, flesh and legs
 * from Global.AnimationManager for the current Type and builds fightAnimation from them with its
 * own tints. It then assigns the stat, animation and dialog fields that set how that enemy fights.
 * Some methods also give the enemy an object through fightscene.AddObject or a motorcycle through
 * fightscene.AddMotorcycle, and some draw values from fightscene.GetRandom so that two enemies of
 * one kind can differ. The methods read Type, bodysize, shadow and position from the instance, so
 * those need to hold their intended values before a method runs.
 */
using Microsoft.Xna.Framework;

namespace ValtaRa
{
	internal partial class Person
	{
		/// <summary>
		/// Builds a zombie soldier with a gray body tint and a skin and pants tint that may each be
		/// sandy brown or olive. It is given object 42 to hold and uses the held-object pose ids 57
		/// and 58.
		/// </summary>
		public void InitiateZombieSoldier()
		{
			var color = new Color(150, 150, 150);
			var random = fightscene.GetRandom();
			var skinColor = Color.SandyBrown;
			// Each GetRandom call is a separate draw, so the skin and pants choices are
			// independent. A roll of 20 keeps sandy brown skin, and a roll of 60 gives olive skin.
			if (fightscene.GetRandom() > 35)
			{
				skinColor = Color.Olive;
			}
			var pantsColor = Color.SandyBrown;
			// Pants turn olive only above 50, a higher bar than the skin's 35. A soldier can
			// therefore have olive skin with sandy brown pants, but the reverse needs a roll that
			// passes 50 and not 35 on separate draws.
			if (fightscene.GetRandom() > 50)
			{
				pantsColor = Color.Olive;
			}
			// The random body and flesh picks hold X and Y parts that are cast to int when passed
			// to the PersonAnimation constructor.
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// The constructor receives bodysize as it stands on entry, because this method never
			// changes bodysize.
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, color, (int)randomBody.X, (int)randomBody.Y, skinColor, 0, Global.AnimationManager.GetRandomLegs(Type), pantsColor, shadow, this);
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
			// The object is created at the person's current position with this person passed as
			// the last argument. isHoldingObject is set straight after, so the flag matches the
			// new object. Every initiator here that adds an object uses this 57/58 pose set,
			// except the tan skull, which uses 22/23.
			fightscene.AddObject(position, 42, null, this);
			isHoldingObject = true;
			idleanimation = 57;
			walkanimation = 58;
			runanimation = 58;
			jumpanimation = 57;
			maxsenseTime2 = 2f;
			tauntdialog1 = "BRAINS!";
			downdialog1 = "";
			downdialog2 = "ARR!";
		}

		/// <summary>
		/// Builds a female zombie with fixed tints, a random loot type and a random walk speed. It
		/// has a high grab chance and no charge chance.
		/// </summary>
		public void InitiateZombieFemale()
		{
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.Yellow, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Blue, shadow, this);
			// This value is replaced by the random draw a few lines below, so the loot type that
			// stays is the reduced roll.
			loottype = 4;
			CounterAttack = 5;
			StrikeDefense = 2;
			kodamagelimit = 22;
			JumpKickDefense = 20;
			maxhealth = 59;
			isWoman = true;
			tauntanimation1 = 72;
			tauntanimation2 = 72;
			loottype = fightscene.GetRandom();
			// Subtracts 5 until the value is 5 or less. A roll of 13 goes 13 → 8 → 3, a roll of 10
			// becomes 5, and a roll already at 5 or below passes through unchanged.
			while (loottype > 5)
			{
				loottype -= 5;
			}
			// The division is done in integers before the sum is converted for WalkSpeed. A roll
			// of 70 gives 70 / 8 = 8, so the walk speed is 33.
			WalkSpeed = 25 + fightscene.GetRandom() / 8;
			grab_probabilty = 80;
			charge_probability = 0;
			walkanimation = 105;
			follows = 100;
			tauntdialog1 = "BRAINS!";
			downdialog1 = "ARGG!";
			downdialog2 = "";
		}

		/// <summary>
		/// Builds the large werewolf boss with body size 3, heavy stats, its own knockout, down,
		/// stomp and get-up animation ids, a huge grab, charging and a ground-shaking stomp.
		/// </summary>
		public void InitiateHugeWereWolf()
		{
			name = "Wolfman";
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// bodysize is set before fightAnimation is built, so the animation is created at size
			// 3 instead of the size the instance had on entry.
			bodysize = 3;
			bodysizedrawoffset = 4;
			fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type), Color.Tan, shadow, this);
			loottype = 3;
			lifebaryextraoffset = 6;
			maxhealth = 200;
			Strength = 28;
			CounterAttack = 65;
			ChanceOfCombo = 70;
			StrikeDefense = 54;
			kodamagelimit = 53;
			JumpKickDefense = 75;
			standingjumpchance = 0f;
			strengthrequiredtograb = 50f;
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
			// Copies chargeAnimation's value as it is at this point, so running plays the charge
			// animation. Changing chargeAnimation later does not update runanimation.
			runanimation = chargeAnimation;
			dashattackspeed = 180f;
			RunSpeed = 140f;
			groundshakingstomp_probability = 20;
		}

		/// <summary>
		/// Assigns the same stats and animation ids as the werewolf initiator. The differences are
		/// the name, a life-bar extra offset of 2 instead of 6, and a dark sea green leg tint
		/// instead of tan.
		/// </summary>
		public void InitiateHugeDeadBoss()
		{
			bodysizedrawoffset = 4;
			// As in the werewolf setup, bodysize and its draw offset are assigned before the
			// animation is constructed, so the constructor sees size 3.
			bodysize = 3;
			name = "Giant Corpse";
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 2, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 1, Global.AnimationManager.GetRandomLegs(Type), Color.DarkSeaGreen, shadow, this);
			loottype = 3;
			lifebaryextraoffset = 2;
			maxhealth = 200;
			Strength = 28;
			CounterAttack = 65;
			ChanceOfCombo = 70;
			StrikeDefense = 54;
			kodamagelimit = 53;
			JumpKickDefense = 75;
			standingjumpchance = 0f;
			strengthrequiredtograb = 50f;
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
			dashattackspeed = 180f;
			RunSpeed = 140f;
			groundshakingstomp_probability = 20;
		}

		/// <summary>
		/// Builds a small crimson-tinted fighter with spin kicks and a high jump-kick chance. It
		/// holds object 54 and uses the 22/23 pose set instead of 57/58.
		/// </summary>
		public void InitiateTanSkull()
		{
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.Crimson, (int)randomBody.X, (int)randomBody.Y, Color.Crimson, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Crimson, shadow, this);
			loottype = 5;
			CounterAttack = 30;
			spinkicks = true;
			JumpKickDefense = 50;
			attack_jumpkick = 80;
			Strength = 20;
			// The object goes to the current position with this person passed as the last
			// argument, and isHoldingObject is set just after it.
			fightscene.AddObject(position, 54, null, this);
			WalkSpeed = 30f;
			isHoldingObject = true;
			idleanimation = 22;
			walkanimation = 23;
			runanimation = 23;
			jumpanimation = 22;
			maxsenseTime = 0.75f;
			kodamagelimit = 11;
			maxhealth = 33;
			downdialog1 = "";
			downdialog2 = "";
		}

		/// <summary>
		/// Builds an all-black ninja-star thrower with jump and flash kicks at 100, fairly high
		/// health (149) and a low knockout limit (15).
		/// </summary>
		public void InitiateShadow()
		{
			name = "Shadow";
			throwsninjastars = true;
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Black, (int)randomFlesh.X, (int)randomFlesh.Y, Color.Black, (int)randomBody.X, (int)randomBody.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Black, shadow, this);
			loottype = 4;
			CounterAttack = 25;
			StrikeDefense = 12;
			kodamagelimit = 15;
			JumpKickDefense = 20;
			maxhealth = 149;
			isWoman = true;
			attack_jumpkick = 100;
			attack_flashkick = 100;
			tauntanimation1 = 72;
			tauntanimation2 = 72;
			KnockBackOpponent = 50;
			givesexperience = 90;
			maxsenseTime2 = 3f;
			Escapability = 30;
			strengthrequiredtograb = 28f;
			ProjectileKnockBack = 45;
			dashattackspeed = 200f;
			// HeadDrawOffset is a member of the animation object, so it can only be set after
			// fightAnimation has been constructed. Here it shifts the head by +1 on Y, while the
			// robot initiators use -3.
			fightAnimation.HeadDrawOffset = new Vector2(0f, 1f);
			downdialog1 = "";
			downdialog2 = "";
		}

		/// <summary>
		/// Builds the first robot model: white tints, no jump kicks, projectile defense 55,
		/// bloodtype 1 and decapitation chance 100. All of its dialog lines are empty.
		/// </summary>
		public void InitiateRobot1()
		{
			name = "5XL";
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 3;
			CounterAttack = 30;
			StrikeDefense = 10;
			kodamagelimit = 44;
			maxhealth = 64;
			JumpKickDefense = 40;
			attack_jumpkick = 0;
			ProjectileDefense = 55;
			// This robot is the only one of the three numbered robot models with a decapitation
			// chance of 100; the other two set 0.
			chanceofdecapitation = 100;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
			bloodtype = 1;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds the second robot model. The first block repeats the first model's values, and
		/// later lines overwrite some of them. The values that stay are CounterAttack 2 instead of
		/// 30, kodamagelimit 25 instead of 44, and maxhealth 20 instead of 84.
		/// </summary>
		public void InitiateRobot2()
		{
			name = "6XL";
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 3;
			CounterAttack = 30;
			StrikeDefense = 10;
			kodamagelimit = 44;
			maxhealth = 84;
			JumpKickDefense = 40;
			attack_jumpkick = 0;
			ProjectileDefense = 55;
			chanceofdecapitation = 0;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
			bloodtype = 1;
			CounterAttack = 2;
			likesguns = 100;
			// Gives this robot object 43, the same object the third robot model gets, and switches
			// it to the 57/58 held-object poses.
			fightscene.AddObject(position, 43, null, this);
			isHoldingObject = true;
			idleanimation = 57;
			walkanimation = 58;
			runanimation = 58;
			jumpanimation = 57;
			kodamagelimit = 25;
			maxhealth = 20;
			maxsenseTime2 = 3.5f;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds the third robot model. It holds object 43, counters at 100, needs a grab strength
		/// of 150 and has 175 health.
		/// </summary>
		public void InitiateRobot3()
		{
			name = "7XL";
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 3;
			StrikeDefense = 10;
			// At 9999, this knockout limit is far above every other one in this file; the next
			// highest is 100.
			kodamagelimit = 9999;
			JumpKickDefense = 40;
			attack_jumpkick = 0;
			ProjectileDefense = 55;
			chanceofdecapitation = 0;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
			bloodtype = 1;
			CounterAttack = 100;
			likesguns = 100;
			fightscene.AddObject(position, 43, null, this);
			isHoldingObject = true;
			idleanimation = 57;
			walkanimation = 58;
			runanimation = 58;
			jumpanimation = 57;
			maxsenseTime2 = 2.5f;
			strengthrequiredtograb = 150f;
			maxhealth = 175;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds a suicide-bomber robot. Random draws choose how it explodes and set its trigger
		/// sensitivity.
		/// </summary>
		public void InitiateSuicideRobot()
		{
			suicidebombing = 100;
			var random = fightscene.GetRandom();
			// A roll below 45 sets only explodesclose, a roll from 45 to 89 sets only explodesfar,
			// and a roll of 90 or more sets both. For example, 30 gives close, 60 gives far and 95
			// gives both.
			if (random < 45)
			{
				explodesclose = true;
			}
			else if (random < 90)
			{
				explodesfar = true;
			}
			else
			{
				explodesclose = true;
				explodesfar = true;
			}
			// The sensitivity is a fresh roll doubled, so a roll of 20 gives 40. It is drawn
			// independently of the explosion-mode roll.
			suicidebombingtriggersensitivity = fightscene.GetRandom() * 2;
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// The animation is built after the explosion flags are set. None of the flag logic
			// depends on it, so the order is free here.
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 4;
			snipetendancy = 100;
			StrikeDefense = 40;
		}

		/// <summary>
		/// Builds a robot that rides a motorcycle, with dark brown body tints and olive legs. It
		/// has very low knockout (4) and health (15) values.
		/// </summary>
		public void InitiateRobotOnMotorcycle()
		{
			var color = Color.Olive;
			var color2 = new Color(45, 17, 0);
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, color2, (int)randomBody.X, (int)randomBody.Y, color2, 0, Global.AnimationManager.GetRandomLegs(Type), color, shadow, this);
			loottype = 2;
			CounterAttack = 10;
			StrikeDefense = 5;
			kodamagelimit = 4;
			callingmotorcycles = 0;
			maxhealth = 15;
			// AddMotorcycle is called with the person's position and returns a motorcycle, which
			// is stored in the motorcycle field. MotorcycleTracksPlayer is then set on that
			// returned object.
			motorcycle = fightscene.AddMotorcycle(position, new Vector2(-15f, 0f), 0f, ProjectileType.motorcycle, "", new Rectangle(0, 0, 68, 48));
			motorcycle.MotorcycleTracksPlayer = true;
			name = "Octo9";
			chanceofdecapitation = 100;
			bloodtype = 1;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds a gold and olive robot holding object 44 with the 57/58 poses, 200 health, a
		/// knockout limit of 95 and a charge range of 10.
		/// </summary>
		public void InitiateRobotWithMiniGun()
		{
			var color = Color.Olive;
			var color2 = Color.Gold;
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, color2, (int)randomBody.X, (int)randomBody.Y, color2, 0, Global.AnimationManager.GetRandomLegs(Type), color, shadow, this);
			loottype = 4;
			CounterAttack = 12;
			likesguns = 100;
			fightscene.AddObject(position, 44, null, this);
			isHoldingObject = true;
			idleanimation = 57;
			walkanimation = 58;
			runanimation = 58;
			jumpanimation = 57;
			kodamagelimit = 95;
			maxhealth = 200;
			maxsenseTime2 = 3f;
			ChargeRange = 10;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
			bloodtype = 1;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds a size-1 boss with 250 health, strength 40 and a grab chance of 100. Its settings
		/// include overridebossmultiplier and a drop-fruit chance of 3, which the large robot
		/// initiator also sets.
		/// </summary>
		public void InitiateCyborgGator()
		{
			// bodysize is set before the animation is built, so the constructor receives size 1.
			// The second constructor argument is 1 here, while the smaller enemies use 0.
			bodysize = 1;
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.SeaGreen, 0, Global.AnimationManager.GetRandomLegs(Type), Color.SeaGreen, shadow, this);
			loottype = 3;
			Strength = 40;
			maxhealth = 250;
			CounterAttack = 55;
			strengthrequiredtograb = 50f;
			grab_probabilty = 100;
			kodamagelimit = 90;
			name = "Cyborg Gator";
			givesexperience = 75;
			talkanimation = 64;
			attack_jumpkick = 30;
			attack_flashkick = 70;
			overridebossmultiplier = true;
			dropfruitbeforedeathchance = 3;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
		}

		/// <summary>
		/// Builds a size-1 dark fighter with an electrocute attack at 100, a grab chance of 100,
		/// dash defense 50 and its own idle animation 112.
		/// </summary>
		public void InitiateCyborgSharkMan()
		{
			bodysize = 1;
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			var color = new Color(9, 9, 9);
			var color2 = new Color(19, 19, 19);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, color, (int)randomBody.X, (int)randomBody.Y, color, 0, Global.AnimationManager.GetRandomLegs(Type), color2, shadow, this);
			talkanimation = 64;
			attack_jumpkick = 40;
			maxhealth = 100;
			kodamagelimit = 100;
			attack_flashkick = 10;
			spinkicks = false;
			CounterAttack = 20;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -5f);
			bloodtype = 1;
			// Sets the default idle id and the current idle id to the same 112, so both agree from
			// the start.
			defaultidleanimation = 112;
			idleanimation = 112;
			attack_electrocute = 100;
			grab_probabilty = 100;
			DashDefense = 50;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds a dark, normal-size fighter with counter 80, spin kicks, snipe tendency 80, walk
		/// animation 109 and 40 health. It assigns no loot type or dialog.
		/// </summary>
		public void InitiateCyborgRat()
		{
			var color = new Color(9, 9, 9);
			var color2 = new Color(19, 19, 19);
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, color, (int)randomBody.X, (int)randomBody.Y, color, 0, Global.AnimationManager.GetRandomLegs(Type), color2, shadow, this);
			talkanimation = 64;
			attack_jumpkick = 60;
			maxhealth = 40;
			attack_flashkick = 50;
			spinkicks = true;
			CounterAttack = 80;
			snipetendancy = 80;
			walkanimation = 109;
			fightAnimation.HeadDrawOffset = new Vector2(0f, -3f);
		}

		/// <summary>
		/// Builds a size-1 white robot boss named by the name field, with jump-kick defense 99 and
		/// no jump kicks. It shares the overridebossmultiplier and drop-fruit settings of the
		/// size-1 gator boss.
		/// </summary>
		public void InitiateBigRobot()
		{
			bodysize = 1;
			name = "Mod";
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 1, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 3;
			givesexperience = 90;
			CounterAttack = 30;
			StrikeDefense = 20;
			kodamagelimit = 80;
			maxhealth = 90;
			JumpKickDefense = 99;
			attack_jumpkick = 0;
			ProjectileDefense = 55;
			chanceofdecapitation = 0;
			bloodtype = 1;
			overridebossmultiplier = true;
			dropfruitbeforedeathchance = 3;
			Strength = 30;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds an olive and gray robot holding object 88 with the 57/58 poses. It uses spin
		/// kicks, a spin dash chance of 20, a charge range of 8 and a sense time of 1.5.
		/// </summary>
		public void InitiateRobotFlameThrower()
		{
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.Olive, (int)randomFlesh.X, (int)randomFlesh.Y, Color.DarkGray, (int)randomBody.X, (int)randomBody.Y, Color.Olive, 0, Global.AnimationManager.GetRandomLegs(Type), Color.Olive, shadow, this);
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
			maxsenseTime2 = 1.5f;
			ChargeRange = 8;
			name = "Flamer";
			bloodtype = 1;
			downdialog1 = "";
			downdialog2 = "";
			tauntdialog1 = "";
			tauntdialog2 = "";
		}

		/// <summary>
		/// Builds a named brawler with high health (325) but a low knockout limit (17). It calls
		/// dogs (callingdogs 50), jump-kicks at 50, and has its own taunt and knocked-down lines.
		/// </summary>
		public void InitiateJesseCox()
		{
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.Black, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightBlue, shadow, this);
			loottype = 5;
			CounterAttack = 25;
			StrikeDefense = 35;
			kodamagelimit = 17;
			maxhealth = 325;
			JumpKickDefense = 20;
			name = "Jesse Cox";
			WalkSpeed = 35f;
			callingdogs = 50;
			attack_jumpkick = 50;
			downdialog1 = "MY FACE.";
			downdialog2 = "POOR ME.";
			tauntdialog1 = "BLARG!";
			tauntdialog2 = "HATER!";
		}

		/// <summary>
		/// Builds a female brawler that also calls dogs at 50. It walks at 50, has 229 health, a
		/// knockout limit of 16, and its own taunt and knocked-down lines.
		/// </summary>
		public void InitiateDodger()
		{
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.LightSteelBlue, shadow, this);
			loottype = 4;
			CounterAttack = 5;
			StrikeDefense = 22;
			kodamagelimit = 16;
			JumpKickDefense = 20;
			maxhealth = 229;
			isWoman = true;
			tauntanimation1 = 72;
			tauntanimation2 = 72;
			WalkSpeed = 50f;
			callingdogs = 50;
			attack_jumpkick = 50;
			downdialog1 = "MY HAIR.";
			downdialog2 = "WHY?";
			tauntdialog1 = "OY!";
			tauntdialog2 = "COME ON!";
		}

		/// <summary>
		/// Builds a non-solid female fighter with a stripper strategy and a neutral attitude. It
		/// has very high counter, strike defense and knockout values and short sense times of 0.25
		/// and 0.35.
		/// </summary>
		public void InitiateStripperNun()
		{
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, Color.White, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 4;
			CounterAttack = 95;
			StrikeDefense = 92;
			kodamagelimit = 86;
			JumpKickDefense = 80;
			attack_jumpkick = 100;
			IsSolidToPerson = false;
			maxhealth = 159;
			isWoman = true;
			attack_spindash = 10;
			tauntanimation1 = 72;
			tauntanimation2 = 72;
			stripperlike = 100;
			strategy = Strategy.stripper;
			attitude = Attitude.neutral;
			WalkSpeed = 60f;
			// This overwrites the 10 assigned a few lines earlier, so the spin dash chance that
			// stays is 220.
			attack_spindash = 220;
			maxsenseTime2 = 0.35f;
			maxsenseTime = 0.25f;
			picksupobjects = -10;
			name = "Sister Bubbles";
		}

		/// <summary>
		/// Builds a non-solid female fighter whose body tint is taken from luchadorlegcolors using
		/// a random index. Its legs stay white.
		/// </summary>
		public void InitiateStripperWoman()
		{
			var random = fightscene.GetRandom();
			// Subtracts 18 until the value is 18 or less. A roll of 40 goes 40 → 22 → 4 and reads
			// entry 4, while a roll already at or below 18 is used as it is.
			while (random > 18)
			{
				random -= 18;
			}
			var color = luchadorlegcolors[random];
			var randomBody = Global.AnimationManager.GetRandomBody(Type);
			var randomFlesh = Global.AnimationManager.GetRandomFlesh(Type);
			// The array color goes into the body-sprite tint position, the same position that
			// holds the skin tint in the zombie soldier setup. The flesh and leg tints are white.
			fightAnimation = new PersonAnimation(bodysize, 0, Global.AnimationManager.GetRandomHead(Type), Color.White, (int)randomFlesh.X, (int)randomFlesh.Y, Color.White, (int)randomBody.X, (int)randomBody.Y, color, 0, Global.AnimationManager.GetRandomLegs(Type), Color.White, shadow, this);
			loottype = 4;
			CounterAttack = 35;
			StrikeDefense = 22;
			kodamagelimit = 46;
			JumpKickDefense = 20;
			attack_jumpkick = 40;
			IsSolidToPerson = false;
			maxhealth = 79;
			isWoman = true;
			attack_spindash = 10;
			tauntanimation1 = 72;
			tauntanimation2 = 72;
			WalkSpeed = 50f;
			// Replaces the 10 assigned earlier in this method, so the spin dash chance that stays
			// is 120.
			attack_spindash = 120;
			maxsenseTime2 = 0.45f;
			maxsenseTime = 0.35f;
			picksupobjects = -10;
		}
	}
}

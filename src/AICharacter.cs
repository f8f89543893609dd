/*
 * Drives the computer-controlled fighters, which reuse the Player body and feed it simulated
 * button presses and movement instead of pad input. Each frame GetInput counts modeTime down and
 * picks a routine by character type: the lastboss runs a mode machine, the milkman cycles modes,
 * and every other type runs the generic loop. These routines count down the sense, state and mode
 * timers; when one reaches zero they test proximity, pick a new state or mode, and turn
 * currentmovementx/y into movement and facing. WakeUp or DropIntoRing must arm a character before
 * it fights. The combat overrides (DodgeHit, Death, projectile releases) write back into the same
 * timers, modes and targets.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace ValtaRa
{
	/// <summary>
	/// Computer-controlled fighter that inherits movement, animation and attack handling from
	/// Player and supplies its own decisions each frame through GetInput and the AI routines below.
	/// </summary>
	class AICharacter:Player
	{
		/// <summary>
		/// Shortest overload: not a double and subType 0, so the non-ghost stat table is used.
		/// </summary>
		public AICharacter (Level level, FightScene f, Vector2 position, ValtaRaMember t, LogicalGamerIndex playerindex) : this (level, f, position, t, playerindex, false, 0)
		{
		}
		/// <summary>
		/// Read by DefineAICharacteristics and ChooseNewState to give the milkman a weaker,
		/// randomised copy with its own state choices.
		/// </summary>
		public bool isDouble = false;
        /// <summary>
        /// Set only when the constructor receives subType 1; it selects the second stat table and a
        /// translucent tint.
        /// </summary>
        public bool isGhost = false;

		public AICharacter (Level level, FightScene f, Vector2 position, ValtaRaMember t, LogicalGamerIndex playerindex, bool IsDouble) : this (level, f, position, t, playerindex, IsDouble, 0)
		{
		}

		/// <summary>
		/// Field initializers have already run when this body starts, so the default sense times,
		/// ranges and dodge chance are in place for DefineAICharacteristics to override per type.
		/// </summary>
		public AICharacter (Level level, FightScene f, Vector2 position, ValtaRaMember t, LogicalGamerIndex playerindex, bool IsDouble, int subType) : base (level, f, position, t, playerindex)
		{
            // isDouble and isGhost must be set before DefineAICharacteristics, because that method
            // branches on both of them.
            isDouble = IsDouble;
            if(subType == 1)
            {
                isGhost = true;
            }

			// FightScene is assigned before DefineAICharacteristics, which reads FightScene.Type
			// for the lastboss and calls FightScene.GetRandom for the milkman double.
			this.FightScene = f;
			Position = position;
			IsEnemy = true;
			LoadContent ();
			DefineAICharacteristics (t);
			currentplayertarget = 0;
			ShowPlayerIconTimer = 0f;
			// A new character starts idle in waitforrange; UpdateWaitForRange or WakeUp moves it
			// into attack.
			currentstate = PersonState.waitforrange;
			IsAICharacter = true;
		}
        /// <summary>
        /// Stored as an int and compared by casting to chopchopmode, so the values follow the
        /// enum's declaration order (wait is 0, insane is 1).
        /// </summary>
        int currentmode = (int)chopchopmode.wait;


        int currentsubmode1 = 0;
        /// <summary>
        /// Waypoint script for UpdateFlamingAI: eight legs walked in order by currentsubmode1, with
        /// left appearing twice, then the cycle resets.
        /// </summary>
        int[] submode1 = new int[]{
           (int)flamemode.left,
           (int)flamemode.down,
           (int)flamemode.right,
           (int)flamemode.up,
           (int)flamemode.left,
           (int)flamemode.downright,
           (int)flamemode.up,
           (int)flamemode.downleft
       };
        
		/// <summary>
		/// Written by UpdateMilkManAI at each mode change; the transitions there are gated on
		/// modeTime, not on this value.
		/// </summary>
		float modetimer = 0f;

		/// <summary>
		/// Set by StartEvade and read by both evade routines; it stays null until a first evade
		/// starts.
		/// </summary>
		Player playertoevade;
		int currentplayertarget;
		Person currentpersontarget;
		string name = "Pizza";
		/// <summary>
		/// Chooses whether CurrentTargetPosition reads from the Players array (by
		/// currentplayertarget) or from currentpersontarget.
		/// </summary>
		bool currenttargetisplayer = true;

		/// <summary>
		/// Applies per-type stats on top of the field defaults, using one switch for normal
		/// characters and another for ghosts; types with no case keep the defaults.
		/// </summary>
		void DefineAICharacteristics (ValtaRaMember t)
		{
			// All five attribute values are cleared for every AI character, whatever its type,
			// before the type-specific values are applied.
			strengthattributevalue = 0;
			speedattributevalue = 0;
			defenseattributevalue = 0;
			specialattributevalue = 0;
			uniqueattributevalue = 0;
            if (!isGhost)
            {
                switch (t)
                {
                    case ValtaRaMember.ogrady:
                        maxsenseTime2 = 2f;
                        maxsenseTime1 = 0.1f;
                        MaxHealth = 200;
                        Health = 200;
                        MaxSpecial = 200;
                        Special = 200;
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = -2;
                        randomoffsetx = 0;
                        KODamageLimit = 30;
                        isBoss = true;
                        JumpKickDefense = 30;
                        name = "O'Grady";
                        dodgehitchance = 6;
                        holdingspecial = true;
                        break;
                    case ValtaRaMember.kid:
                        PreferredAttackRangeX = 100;
                        PreferredAttackRangeY = 5;
                        name = "Kid Justice";
                        // A threshold of 101 means DodgeHit treats any GetRandom result of 100 or
                        // less as a dodge.
                        dodgehitchance = 101;
                        LootDropChance = 30;
                        holdingspecial = true;
                        break;
                    case ValtaRaMember.decapitan:
                        maxsenseTime2 = 2f;
                        maxsenseTime1 = 0.1f;
                        MaxHealth = 300;
                        Health = 300;
                        MaxSpecial = 200;
                        Special = 200;
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = -2;
                        randomoffsetx = 0;
                        KODamageLimit = 50;
                        isBoss = true;
                        JumpKickDefense = 60;
                        name = "De Capitan";
                        dodgehitchance = 15;
                        PreferredAttackRangeX = 20;
                        LootDropChance = 10;
                        break;
                    case ValtaRaMember.wolfman:
                        PreferredAttackRangeX = 20;
                        PreferredAttackRangeY = 5;
                        // A negative range turns UpdateWaitForRange's test into "a player is to
                        // the right of Position.X + 1". Together with the 1111-second sense times,
                        // this is the same passive bundle that MakeFriendly applies.
                        waitforwhatrange = -1;
                        name = "Quentin";
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        break;
                    case ValtaRaMember.steve:
                        PreferredAttackRangeX = 20;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        name = "Steve";
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        break;

                    case ValtaRaMember.ash:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Ash";
                        LootDropChance = 100;
                        break;

                    case ValtaRaMember.zotmeister:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Zotmeister";
                        // Clearing IsEnemy here overrides the constructor, which set it true just
                        // before. FindClosest, SetMovement and the proximity tests then look at
                        // enemy Persons instead of Players.
                        IsEnemy = false;
                        break;

                    case ValtaRaMember.kodoshin:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Kodoshin";
                        IsEnemy = false;
                        break;

                    case ValtaRaMember.preston:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Preston";
                        IsEnemy = false;
                        break;

                    case ValtaRaMember.lastboss:
                        // For these scene types the lastboss is a passive, invincible
                        // non-combatant with its own idle, talk and run animation indices. In
                        // every other scene it gets the full boss stat block.
                        if (this.FightScene.Type == 4 || this.FightScene.Type == 117 || this.FightScene.Type == 49 || this.FightScene.Type == 78 || this.FightScene.Type == 18 || this.FightScene.Type == 51 || this.FightScene.Type == 98)
                        {
                            isInvincible = true;
                            PreferredAttackRangeX = 10;
                            PreferredAttackRangeY = 5;
                            waitforwhatrange = -1;
                            dodgehitchance = 101;
                            maxsenseTime1 = 1111f;
                            maxsenseTime2 = 1111f;
                            maxsenseTime3 = 1111f;
                            maxsenseTime4 = 1111f;
                            name = "Lady in Red";
                            IsEnemy = false;
                            isBoss = false;
                            IdleAnimation = 188;
                            defaultidleanimation = 188;
                            talkanimation = 189;
                            runanimation = 190;
                            storedidleanimation = 188;
                            PlayIdle();
                        }
                        else
                        {
                            // The non-ghost boss can heal three times (maxheals), which
                            // UpdateChopChopAI spends during the normal-to-impervious transition.
                            AIStrength = 5;
                            Strength = 30;
                            maxsenseTime2 = 1f;
                            maxsenseTime1 = 0.1f;
                            MaxHealth = 600;
                            Health = 600;
                            MaxSpecial = 1000;
                            Special = 1000;
                            maxheals = 3;
                            PreferredAttackRangeX = 30;
                            PreferredAttackRangeY = 0;
                            randomoffsetx = 0;
                            KODamageLimit = 400;
                            isBoss = true;
                            JumpKickDefense = 100;
                            DashDefense = 100;
                            name = "Lady Chop Chop";
                            dodgehitchance = 35;
                            LootDropChance = 10;
                            PlayerSpeed = 125f;
                            RunSpeed = 150f;
                            IsSolidToObject = false;
                        }
                        break;

                    case ValtaRaMember.milkman:
                        // The single non-double milkman uses boss stats. With JumpKickDefense and
                        // DashDefense at 800, WarnJump's roll never exceeds the threshold unless
                        // GetRandom can return more than 800.
                        if (!isDouble)
                        {
                            maxsenseTime2 = 1f;
                            maxsenseTime1 = 0.1f;
                            MaxHealth = 500;
                            Health = 500;
                            MaxSpecial = 800;
                            Special = 800;
                            PreferredAttackRangeX = 30;
                            PreferredAttackRangeY = 0;
                            randomoffsetx = 0;
                            KODamageLimit = 75;
                            isBoss = true;
                            JumpKickDefense = 800;
                            DashDefense = 800;
                            name = "The Milkman";
                            dodgehitchance = 30;
                            LootDropChance = 4;
                            PlayerSpeed = 95f;
                            RunSpeed = 110f;
                            balance = true;
                        }
                        else
                        {
                            maxsenseTime2 = 3f;
                            maxsenseTime1 = 0.5f;
                            MaxHealth = 100;
                            Health = 100;
                            MaxSpecial = 50;
                            Special = 50;
                            // Each double rolls its own spacing so several copies do not stack.
                            // GetRandom returns an integer, so the divisions truncate: a roll of
                            // 59 gives range X 19, range Y 11 and offset 5.
                            PreferredAttackRangeX = this.FightScene.GetRandom() / 3;
                            PreferredAttackRangeY = this.FightScene.GetRandom() / 5;
                            randomoffsetx = this.FightScene.GetRandom() / 10;
                            KODamageLimit = 20;
                            isBoss = false;
                            JumpKickDefense = 20;
                            DashDefense = 20;
                            name = "The Milkman";
                            dodgehitchance = 5;
                            LootDropChance = 6;
                            waitforwhatrange = 100f;
                            PlayerSpeed = 75f;
                            RunSpeed = 100f;
                        }
                        break;

                }
            }
            else
            {
                // Ghosts (subType 1) are drawn with alpha 25 of 255, so they appear faint. The
                // table below mostly mirrors the normal one with different health, dodge and
                // defence numbers.
                PlayerTint = new Color(255,255,255,25);
                switch (t)
                {
                    case ValtaRaMember.ogrady:
                        maxsenseTime2 = 2f;
                        maxsenseTime1 = 0.1f;
                        MaxHealth = 200;
                        Health = 200;
                        MaxSpecial = 200;
                        Special = 200;
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = -2;
                        randomoffsetx = 0;
                        KODamageLimit = 20;
                        isBoss = true;
                        JumpKickDefense = 30;
                        name = "O'Grady";
                        dodgehitchance = 10;
                        holdingspecial = true;
                        break;
                    case ValtaRaMember.kid:
                        PreferredAttackRangeX = 100;
                        PreferredAttackRangeY = 5;
                        name = "Kid Justice";
                        dodgehitchance = 101;
                        LootDropChance = 30;
                        holdingspecial = true;
                        break;
                    case ValtaRaMember.decapitan:
                        maxsenseTime2 = 2f;
                        maxsenseTime1 = 0.1f;
                        MaxHealth = 300;
                        Health = 300;
                        MaxSpecial = 200;
                        Special = 200;
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = -2;
                        randomoffsetx = 0;
                        KODamageLimit = 50;
                        isBoss = true;
                        JumpKickDefense = 60;
                        name = "De Capitan";
                        dodgehitchance = 25;
                        PreferredAttackRangeX = 20;
                        LootDropChance = 10;
                        break;

                    case ValtaRaMember.steve:
                        PreferredAttackRangeX = 20;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        name = "Steve";
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        break;

                    case ValtaRaMember.ash:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Ash";
                        LootDropChance = 100;
                        break;

                    case ValtaRaMember.zotmeister:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Zotmeister";
                        IsEnemy = false;
                        break;

                    case ValtaRaMember.kodoshin:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Kodoshin";
                        IsEnemy = false;
                        break;

                    case ValtaRaMember.preston:
                        PreferredAttackRangeX = 10;
                        PreferredAttackRangeY = 5;
                        waitforwhatrange = -1;
                        dodgehitchance = 101;
                        maxsenseTime1 = 1111f;
                        maxsenseTime2 = 1111f;
                        maxsenseTime3 = 1111f;
                        maxsenseTime4 = 1111f;
                        name = "Preston";
                        IsEnemy = false;
                        break;

                    case ValtaRaMember.lastboss:
                        if (this.FightScene.Type == 4 || this.FightScene.Type == 117 || this.FightScene.Type == 49 || this.FightScene.Type == 78 || this.FightScene.Type == 18 || this.FightScene.Type == 98)
                        {
                            PreferredAttackRangeX = 10;
                            PreferredAttackRangeY = 5;
                            waitforwhatrange = -1;
                            dodgehitchance = 101;
                            maxsenseTime1 = 1111f;
                            maxsenseTime2 = 1111f;
                            maxsenseTime3 = 1111f;
                            maxsenseTime4 = 1111f;
                            name = "Lady in Red";
                            IsEnemy = false;
                            isBoss = false;
                            IdleAnimation = 188;
                            talkanimation = 189;
                            runanimation = 190;
                            PlayIdle();
                        }
                        else
                        {
                            maxsenseTime2 = 1f;
                            maxsenseTime1 = 0.1f;
                            MaxHealth = 1000;
                            Health = 1000;
                            MaxSpecial = 1000;
                            Special = 1000;
                            PreferredAttackRangeX = 30;
                            PreferredAttackRangeY = 0;
                            randomoffsetx = 0;
                            KODamageLimit = 400;
                            isBoss = true;
                            JumpKickDefense = 100;
                            DashDefense = 100;
                            name = "Lady Chop Chop";
                            dodgehitchance = 35;
                            LootDropChance = 3;
                            PlayerSpeed = 125f;
                            // modeTime is written twice here, so the later value of 1000 is the
                            // one kept; currentmode starts as insane and the character starts
                            // facing left with turning left to code.
                            modeTime = 10f;
                            currentmode = (int)chopchopmode.insane;
                            modeTime = 1000f;
                            RunSpeed = 150f;
                            turnmanually = true;
                            FacingLeft = true;
                            FaceLeft();
                            Strength = 30;
                            AIStrength = 5;
                        }
                        break;

                    case ValtaRaMember.milkman:
                        if (!isDouble)
                        {
                            maxsenseTime2 = 1f;
                            maxsenseTime1 = 0.1f;
                            MaxHealth = 800;
                            Health = 800;
                            MaxSpecial = 800;
                            Special = 800;
                            PreferredAttackRangeX = 30;
                            PreferredAttackRangeY = 0;
                            randomoffsetx = 0;
                            KODamageLimit = 75;
                            isBoss = true;
                            JumpKickDefense = 80;
                            DashDefense = 80;
                            name = "The Milkman";
                            dodgehitchance = 10;
                            LootDropChance = 4;
                            PlayerSpeed = 95f;
                            RunSpeed = 110f;
                        }
                        else
                        {
                            maxsenseTime2 = 3f;
                            maxsenseTime1 = 0.5f;
                            MaxHealth = 100;
                            Health = 100;
                            MaxSpecial = 50;
                            Special = 50;
                            PreferredAttackRangeX = this.FightScene.GetRandom() / 3;
                            PreferredAttackRangeY = this.FightScene.GetRandom() / 5;
                            randomoffsetx = this.FightScene.GetRandom() / 10;
                            KODamageLimit = 20;
                            isBoss = false;
                            JumpKickDefense = 20;
                            DashDefense = 20;
                            name = "The Milkman";
                            dodgehitchance = 5;
                            LootDropChance = 6;
                            waitforwhatrange = 100f;
                            PlayerSpeed = 75f;
                            RunSpeed = 100f;
                        }
                        break;

                }
            }

        }
		/// <summary>
		/// Exposes the horizontal trigger distance that UpdateWaitForRange compares against player
		/// X.
		/// </summary>
		public float WaitForWhatRange
		{
			get {
				return waitforwhatrange;
			}
			set {
				waitforwhatrange = value;
			}
		}

		public bool TurnManually
		{
			get {
				return turnmanually;
			}
			set {
				turnmanually = value;
			}
		}

		public string Name
		{
			get {
				return name;
			}
		}

		public bool CurrentTargetIsPlayer
		{
			get {
				return currenttargetisplayer;
			}
			set {
				currenttargetisplayer = value;
			}
		}

		public int CurrentPlayerTarget
		{
			get {
				return currentplayertarget;
			}
			set {
				currentplayertarget = value;
			}
		}

		public Person CurrentPersonTarget
		{
			get {
				return currentpersontarget;
			}
			set {
				currentpersontarget = value;
			}
		}

		/// <summary>
		/// With CurrentTargetIsPlayer true, currentplayertarget must be a valid index into Players;
		/// otherwise CurrentPersonTarget must be non-null.
		/// </summary>
		public Vector2 CurrentTargetPosition
		{
			get {
				if (CurrentTargetIsPlayer) {
					return this.FightScene.Players [currentplayertarget].Position;
				}
				return CurrentPersonTarget.Position;
			}
		}

		/// <summary>
		/// A 215-pixel-wide, 2-pixel-tall strip 26 pixels above Position. With Flip at None it
		/// spans from 217 to 2 pixels left of Position; when flipped it spans from 2 to 217 pixels
		/// right. Example: at Position (400, 150) unflipped it is Rectangle(183, 124, 215, 2).
		/// TestRangeProximity uses it for ranged specials.
		/// </summary>
		public Rectangle RangeRectangle
		{
			get {
				if (Flip == SpriteEffects.None) {
					return new Rectangle ((int)Math.Round (Position.X - 217f), (int)Math.Round (Position.Y - 26f), 215, 2);
				}
				return new Rectangle ((int)Math.Round (Position.X + 2f), (int)Math.Round (Position.Y - 26f), 215, 2);
			}
		}

        float waitforwhatrange = 100f;
        /// <summary>
        /// Chance threshold for DodgeHit's loot roll; 0 means a roll must come out below zero
        /// before loot drops.
        /// </summary>
        int LootDropChance = 0;


		/// <summary>
		/// Puts the character into the same passive setup that the friendly types get in
		/// DefineAICharacteristics: it never triggers on range, dodges on any roll up to 100, and
		/// senses only after 1111 seconds.
		/// </summary>
		public void MakeFriendly ()
		{
            waitforwhatrange = -1;
            dodgehitchance = 101;
            maxsenseTime1 = 1111f;
            maxsenseTime2 = 1111f;
            maxsenseTime3 = 1111f;
            maxsenseTime4 = 1111f;
            IsEnemy = false;
            isBoss = false;
		}

		/// <summary>
		/// Countdown timers in seconds, each clamped at zero. stateTime ends the current state,
		/// senseTime1 paces melee checks, senseTime2 paces ranged checks, senseTime3 paces
		/// repositioning in UpdateAttack, and senseTime4 paces side switching. Each refills from
		/// the matching maxsenseTime value.
		/// </summary>
		float stateTime = 0f;
		float senseTime1 = 0f;
		float senseTime2 = 0f;
		float senseTime3 = 0f;
		float senseTime4 = 0f;
		/// <summary>
		/// Counted down in GetInput for every AI type; when it reaches zero, the mode machines and
		/// ChooseNewMode take their next step.
		/// </summary>
		float modeTime = 10f;
		float maxsenseTime1 = 0.25f;
		float maxsenseTime2 = 1f;
		float maxsenseTime3 = 0.1f;
		float maxsenseTime4 = 5f;
        /// <summary>
        /// Counts hits landed in quick succession. Each landed hit adds 2 to the dodge threshold in
        /// DodgeHit, and Update resets the count after one second with no new hit.
        /// </summary>
        float hitstringTime = 0f;
        int hitstring = 0;
		PersonState currentstate = PersonState.waitforrange;


		/// <summary>
		/// Set by TestUnwalkableAreas on a boundary collision and cleared when the chop chop
		/// flaming mode starts.
		/// </summary>
		bool hitboundary = false;
		public bool isBoss = false;
		bool isDocile = false;

        /// <summary>
        /// Compared with maxheals in the chop chop normal-to-impervious transition; once equal, no
        /// further heals are granted.
        /// </summary>
        int healsused = 0;
        int maxheals = 1;
        bool useheal = false;
        float currentmovementx = 0f;
        float currentmovementy = 0f;
        /// <summary>
        /// Added to the preferred attack point in UpdateAttack and widens the dead zone in
        /// SetMovement; randomoffsety keeps its 0 default in the code shown.
        /// </summary>
        int randomoffsetx = 0;
        int randomoffsety = 0;
        int PreferredAttackRangeX = 0;
        int PreferredAttackRangeY = 0;
        int JumpKickDefense = 0;
        int DashDefense = 0;
        /// <summary>
        /// Base chance that DodgeHit compares against a GetRandom roll; per type it ranges from 0
        /// (milkman in scene 77) to 101.
        /// </summary>
        int dodgehitchance = 25;

        /// <summary>
        /// While true, Update cycles the boss HUD colour every frame; the chop chop insane and
        /// flaming modes switch it on and the huffing transition switches it off.
        /// </summary>
        bool IsBossHudFlashing = false;
        int BossHudFlashType = 1;
        float BossHudFlashTime;
        bool turnmanually = false;



        /// <summary>
        /// Runs the Player update first and then clears the punch, kick and grab flags and all held
        /// buttons. An AI hold or press therefore lasts only until the next Update unless it is set
        /// again.
        /// </summary>
        public override void Update (Microsoft.Xna.Framework.GameTime gameTime)
		{
			base.Update (gameTime);

			punching = false;
			kicking = false;
			grabbing = false;

			isholdingbinteractionbutton = false;
            isholdinggrabbutton = false;
			isholdingpunchbutton = false;
			isholdingkickbutton = false;
			isholdingjumpbutton = false;
			// Decays the hit-string window. When it reaches exactly zero the combo count resets,
			// so DodgeHit's bonus only builds within one second of the previous landed hit.
			if (hitstringTime > 0f) {
				hitstringTime = Math.Max (0f, hitstringTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (hitstringTime == 0f) {
					hitstring = 0;
				}
			}

            if (IsBossHudFlashing)
            {
                // Picks a column of flashColors row 7 from total game time: about 15 steps per
                // second, wrapping over four colours. Example: at 2.0 s with BossHudFlashTime 0,
                // timer is 30 and the column is 30 % 4 = 2.
                float timer = ((float)gameTime.TotalGameTime.TotalSeconds + BossHudFlashTime / 6) * 15;
                int s = (int)timer % 4;
                this.FightScene.BossHudColor = flashColors[7, s];

            }



		}

        /// <summary>
        /// Milkman pistol state: shooting mode holds special, and FirePistol counts shots against
        /// the clip size to decide when ChooseNewMode ends the burst.
        /// </summary>
        bool holdingspecial = false;
        bool milkmanshootingmode = false;
        int milkmanshotsinclip = 12;
        int milkmanshotnumber = 0;



        /// <summary>
        /// Entry point for AI decisions each frame: lastboss enemies use the chop chop mode
        /// machine, friendly lastbosses and all other non-milkman types use the generic loop, and
        /// the milkman uses its own mode cycle.
        /// </summary>
        public override void GetInput (Microsoft.Xna.Framework.GameTime gameTime)
		{
            // modeTime counts down here for every type, before any routine reads it, so a routine
            // that refills it only sees the new value from the next frame on.
            modeTime = Math.Max(0f, modeTime - (float)gameTime.ElapsedGameTime.TotalSeconds);

            switch (Type)
            {


                case ValtaRaMember.lastboss:
                    if (IsEnemy)
                    {
                        UpdateChopChopAI(gameTime);
                    }
                    else
                    {
                        UpdateGenericAI(gameTime);
                    }
                    break;


                case ValtaRaMember.milkman:
                    UpdateMilkManAI(gameTime);
                    break;

                default:
                    UpdateGenericAI(gameTime);
                    break;
            }

		}

		/// <summary>
		/// Core AI loop: count the timers down, run whichever sense tests or choices have come due,
		/// update movement for the current state, then copy the movement into the Player fields and
		/// set facing.
		/// </summary>
		public void UpdateGenericAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			stateTime = Math.Max (0f, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime1 = Math.Max (0f, senseTime1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime2 = Math.Max (0f, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);


            // After the scene is permanently completed, the lastboss in scene type 51 only
            // meditates and skips all other AI.
            if(this.FightScene.PermanentlyCompleted && Type == ValtaRaMember.lastboss && this.FightScene.Type == 51)
            {
                StartMeditating();
                return;
            }


			// The timer is refilled before TestProximity runs, so the 3-second hold that
			// TestProximity writes when the character is inactive stays in place.
			if (senseTime1 == 0f) {
				senseTime1 = maxsenseTime1;
				TestProximity ();
			}
			// Here the refill comes after TestRangeProximity, so any 3-second value it writes is
			// replaced by maxsenseTime2.
			if (senseTime2 == 0f) {
				TestRangeProximity ();
				senseTime2 = maxsenseTime2;
			}
			if (stateTime == 0f) {
				ChooseNewState ();
			}
			if (modeTime == 0f) {
				ChooseNewMode ();
			}

			// Each state handler only writes currentmovementx/y or starts an action; states
			// without a handler (wait, kidnapping and others) leave the last movement values
			// unchanged.
			switch (currentstate) {
			case PersonState.attack:
				UpdateAttack (gameTime);
				break;
			case PersonState.waitforrange:
				UpdateWaitForRange ();
				break;
			case PersonState.flank:
				UpdateFlank ();
				break;
			case PersonState.evade:
				UpdateEvade ();
				break;
			case PersonState.flee:
				UpdateFlee ();
				break;
			default:
				break;
			}

			movement = currentmovementx;
			movementy = currentmovementy;

			// When the character moves horizontally, it faces the way it moves. When it stands
			// still, Turn faces the current target. Characters that are down or dead, or that have
			// turnmanually set, keep their facing.
			if (!IsDown && IsAlive && !turnmanually) {
				if (movement > 0f) {
					FacingLeft = false;
				} else if (movement < 0f) {
					FacingLeft = true;
				} else {
					Turn ();
				}
			}

            // The per-type holdingspecial flag is pushed to the Player property every frame, so
            // ChooseNewMode's changes to it take effect on the next update.
            HoldingSpecial = holdingspecial;


		}

		/// <summary>
		/// Milkman mode used in scene type 77: no horizontal movement, constant strafing up and
		/// down while facing left, and a melee/shooting check every 0.25 s.
		/// </summary>
		public void UpdateSlaughteringAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			senseTime1 = Math.Max (0f, senseTime1 - (float)gameTime.ElapsedGameTime.TotalSeconds);

			if (senseTime1 == 0f) {
				senseTime1 = 0.25f;
				TestProximity ();
			}

			movement = 0;
			movementy = (float)milkmanstrafedirection;
			// Reverses direction at 10 pixels below the top boundary line or 3 pixels above the
			// visible screen height. The direction sign is checked too, so the character does not
			// flip again while it is still past the edge.
			if (Position.Y < FightScene.Boundaries [0].y + 10 && milkmanstrafedirection < 0) {
				milkmanstrafedirection *= -1;

			} else if (Position.Y > FightScene.VisibleScreen.Height - 3 && milkmanstrafedirection > 0)
				milkmanstrafedirection *= -1;
			FacingLeft = true;
            HoldingSpecial = holdingspecial;
		}

		/// <summary>
		/// Same structure as UpdateGenericAI, with two differences: the ranged check also fires a
		/// spin kick and repeats on a fixed 4-second period, and the evade state moves toward the
		/// player instead of away.
		/// </summary>
		public void UpdateInsaneAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			stateTime = Math.Max (0f, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime1 = Math.Max (0f, senseTime1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime2 = Math.Max (0f, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);

			if (senseTime1 == 0f) {
				senseTime1 = maxsenseTime1;
				TestProximity ();
			}
			if (senseTime2 == 0f) {
				TestRangeProximity ();
				SpinKick (false);
				senseTime2 = 4f;
			}
			if (stateTime == 0f) {
				ChooseNewState ();
			}
			if (modeTime == 0f) {
				ChooseNewMode ();
			}

			switch (currentstate) {
			case PersonState.attack:
				UpdateAttack (gameTime);
				break;
			case PersonState.waitforrange:
				UpdateWaitForRange ();
				break;
			case PersonState.flank:
				UpdateFlank ();
				break;
			case PersonState.evade:
				UpdateChopChopEvade ();
				break;
			case PersonState.flee:
				UpdateFlee ();
				break;
			default:
				break;
			}

			movement = currentmovementx;
			movementy = currentmovementy;

			if (!IsDown && IsAlive && !turnmanually) {
				if (movement > 0f) {
					FacingLeft = false;
				} else if (movement < 0f) {
					FacingLeft = true;
				} else {
					Turn ();
				}
			}

            HoldingSpecial = holdingspecial;
		}

		/// <summary>
		/// Jumps continuously and walks toward the horizontal middle of the visible screen,
		/// stopping inside a 5-pixel band either side. Example: screen X 500, width 400 gives a
		/// centre of 700, so the character walks right while below 695.
		/// </summary>
		public void UpdateEjectingAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			Jumping = true;
			Single centerx = (FightScene.VisibleScreen.X * 2 + FightScene.VisibleScreen.Width) / 2;
			if (Position.X < centerx - 5) {
				movement = 1;
			} else if (Position.X > centerx + 5) {
				movement = -1;
			}
		}


		/// <summary>
		/// Lastboss enemy behaviour as a cycle of modes: insane or flaming, then huffing (2 s),
		/// normal (10 s, or 5 s below a quarter of health), impervious (10.1 s), and back to insane
		/// or flaming. Each transition rewrites stats, timers and boss name.
		/// </summary>
		public void UpdateChopChopAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
            // A fleeing lastboss ignores modes completely: it keeps modeTime at 1 so no transition
            // fires, runs right and faces right.
            if (currentstate == PersonState.flee)
            {
                modeTime = 1f;
                UpdateFlee();
                movement = currentmovementx;
                FacingLeft = false;
                return;
            }
            IsSolidToObject = false;

			if (!IsAlive) {
				return;
			}
			if (modeTime == 0f) {
				switch ((chopchopmode)currentmode) {
				// The end of an insane or flaming phase stops the HUD flash and resets its colour.
				// StartWait freezes the state timers, so the character stands for the 2-second
				// huff with weakened strength.
				case chopchopmode.insane:
				case chopchopmode.flaming:
                    IsBossHudFlashing = false;
                    this.FightScene.BossHudColor = Color.White;

                    modeTime = 2f;
					currentmode = (int)chopchopmode.huffing;
					var pos = Position + new Vector2 (0, -40);
					this.FightScene.AddOverheadMessage (pos, "Huff! Huff!", Color.White);
					name = "Lady Chop Chop";
					this.FightScene.BossName = "Lady Chop Chop";
					StartWait ();
					LootDropChance = 3;
					isholdingkickbutton = false;
					HoldingSpecial = false;
					Jumping = false;
					IsSolidToPlayer = false;
					IsSolidToObject = false;
					Strength = 15;
					AIStrength = 1;
					break;
				// Leaving huffing refills every sense and state timer to 1 s so the generic loop
				// does not act on the first frame, and sets the ordinary fighting stats.
				case chopchopmode.huffing:
					stateTime = 1f;
					senseTime1 = 1f;
					senseTime2 = 1f;
					senseTime3 = 1f;
					senseTime4 = 1f;
					currentmode = (int)chopchopmode.normal;
					maxsenseTime2 = 2f;
					maxsenseTime1 = 0.25f;
					PreferredAttackRangeX = 30;
					PreferredAttackRangeY = 0;
					JumpKickDefense = 50;
					DashDefense = 50;
					dodgehitchance = 15;
					LootDropChance = 3;
					PlayerSpeed = 95f;
					RunSpeed = 110f;
					modeTime = 10f;
					IsSolidToPlayer = false;
					IsSolidToObject = false;
					Strength = 15;
					AIStrength = 1;
					if (Health < (MaxHealth / 4)) {
						modeTime = 5f;
					}
					break;
				// Going into impervious, the kick interval depends on health. Example with
				// MaxHealth 600: at 250 (below half) kicks come every 3 s; at 120 (below a
				// quarter) a heal is queued if healsused is under maxheals, with kicks every 2 s;
				// at 90 (below a sixth) the first kick comes after 1.5 s and later ones every 1 s.
				case chopchopmode.normal:
					currentmode = (int)chopchopmode.impervious;
					maxsenseTime2 = 7f;
					senseTime2 = 5;
					if (Health < (MaxHealth / 4)) {//heal
						if (healsused < maxheals) {
							healsused++;
							useheal = true;
						}
						maxsenseTime2 = 2f;
						senseTime2 = 2;
						if (Health < (MaxHealth / 6)) {
							senseTime2 = 1.5f;
							maxsenseTime2 = 1f;
						}
					} else if (Health < (MaxHealth / 2)) {
						maxsenseTime2 = 3f;
						senseTime2 = 3f;
					}
					modeTime = 10.1f;
					break;
				case chopchopmode.impervious:
					// Chooses between the insane phase and the flaming phase by this health
					// threshold. Both branches refill Special when it is below 50, press kick and
					// set the boosted stats.
					if (Health > 200000f) {
						if (Special < 50) {
							Special = 500;
						}
						useheal = false;
						HoldingSpecial = false;
						Jumping = false;
						isholdingkickbutton = true;
						PressKickButton ();
						currentmode = (int)chopchopmode.insane;
                        IsBossHudFlashing = true;
						maxsenseTime2 = 1f;
						maxsenseTime1 = 0.1f;
						PreferredAttackRangeX = 30;
						PreferredAttackRangeY = 0;
						Strength = 30;
						AIStrength = 3;
						JumpKickDefense = 100;
						DashDefense = 100;
						if (Global.DebugMode) {
							name = "Lady Chop Chop (Angry)";
							this.FightScene.BossName = "Lady Chop Chop (Angry)";
						} else {
							name = "Lady Chop Chop";
							this.FightScene.BossName = "Lady Chop Chop";
						}
						dodgehitchance = 65;
						LootDropChance = 2;
						PlayerSpeed = 125f;
						RunSpeed = 150f;
						modeTime = 10f;
						
						senseTime2 = 1f;
					} else {
						if (Special < 50) {
							Special = 500;
						}
						useheal = false;
						HoldingSpecial = false;
						Jumping = false;
						isholdingkickbutton = true;
						PressKickButton ();
						currentmode = (int)chopchopmode.flaming;

						MakeHiyaSound = true;

                        maxsenseTime2 = 0.01f;
                        maxsenseTime1 = 0.01f;
                        PreferredAttackRangeX = 30;
                        PreferredAttackRangeY = 0;
                        Strength = 30;
                        AIStrength = 3;
                        JumpKickDefense = 100;
                        DashDefense = 100;
                        name = "Lady Chop Chop (Upset)";
                        this.FightScene.BossName = "Lady Chop Chop (Upset)";


                        IsBossHudFlashing = true;
						dodgehitchance = 65;
						LootDropChance = 2;
						PlayerSpeed = 125f;
						RunSpeed = 150f;
						modeTime = 10f;

						senseTime1 = 0.01f;
						senseTime2 = 0.01f;
						stateTime = 10f;
						hitboundary = false;
						IsSolidToPlayer = false;
						IsSolidToObject = false;

                        
					}
					break;
				// The chopping mode is not entered anywhere in the code shown; if set, it runs the
				// generic loop and then moves to huffing after 10 s.
				case chopchopmode.chopping:
					currentmode = (int)chopchopmode.huffing;
					modeTime = 10f;

					break;
				// Any other mode, including the initial wait, re-checks after 1 s without moving
				// on.
				default:
					modeTime = 1f;
					break;
				}
			}
			// The mode picked above is run in the same frame. Wait and huffing run nothing, so the
			// character only continues whatever StartWait or the Player base class leaves in
			// place.
			switch (currentmode) {
			case (int)chopchopmode.wait:
				break;
			case (int)chopchopmode.insane:
				UpdateInsaneAI (gameTime);
				break;
			case (int)chopchopmode.huffing:
				break;
			case (int)chopchopmode.normal:
				UpdateGenericAI (gameTime);
				break;
			case (int)chopchopmode.impervious:
				UpdateLevitateAI (gameTime);
				break;
			case (int)chopchopmode.chopping:
				UpdateGenericAI (gameTime);
				break;
			case (int)chopchopmode.flaming:
				UpdateFlamingAI (gameTime);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Two-phase impervious mode. While modeTime is above 9 the character moves toward the
		/// screen centre and rises; after that it hovers with special held, heals if queued and
		/// kicks on the senseTime2 period.
		/// </summary>
		public void UpdateLevitateAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			if (modeTime > 9f) {
				bool iscentered = false;
				float centerX = FightScene.VisibleScreen.X + FightScene.VisibleScreen.Width / 2;
				if (Position.X < centerX - 50) {
					currentmovementx = 1f;
				} else if (Position.X > centerX + 50) {
					currentmovementx = -1f;
				} else {
					iscentered = true;
				}
				// While the character is still below Y 115, modeTime is pinned at 10, so the
				// approach phase lasts as long as the climb takes. Once high enough and within 50
				// pixels of the centre, modeTime drops to 8.9 and the hover phase starts next
				// frame with Special full.
				if (Position.Y > 115f) {
					currentmovementy = -1;
					modeTime = 10f;
				} else if (iscentered) {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.chopchophiyaweak, .5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);

					modeTime = 8.9f;
					Special = MaxSpecial;
				}


				movement = currentmovementx;
				movementy = currentmovementy;


				IsSolidToPlayer = false;
				IsSolidToObject = false;
				if (!IsDown && IsAlive && !turnmanually) {
					if (movement > 0f) {
						FacingLeft = false;
					} else if (movement < 0f) {
						FacingLeft = true;
					} else {
						Turn ();
					}
				}
			} else {
				currentmovementy = 0;
				currentmovementx = 0;
				IsSolidToPlayer = false;
				HoldingSpecial = true;

				Jumping = true;
				float startspecial = Special;
				// SmallFirstAid(10) is called every hover frame while useheal is set; the next
				// mode change clears useheal.
				if (useheal) {
					SmallFirstAid (10);
				}
				// Only this phase counts senseTime2 down, so the kick interval set during the
				// normal-to-impervious transition governs how often it presses kick.
				senseTime2 = Math.Max (0f, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);
				if (senseTime2 == 0f) {
					senseTime2 = maxsenseTime2;
					PressKickButton ();
				}
			}
		}

		/// <summary>
		/// Cycles the milkman through insane, huffing, normal and impervious modes, all driven by
		/// the generic loop, plus ejecting and slaughtering. Slaughtering has no exit transition,
		/// so it lasts for the rest of the fight.
		/// </summary>
		public void UpdateMilkManAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			// Transitions wait for modeTime to reach zero. In the generic modes, UpdateGenericAI's
			// own ChooseNewMode call refills modeTime in the same frame; in ejecting mode,
			// modeTime stays at zero, so the next frame moves straight on to insane.
			if (modeTime == 0f) {
				switch ((chopchopmode)currentmode) {

				case chopchopmode.insane:
					modetimer = 2f;
					currentmode = (int)chopchopmode.huffing;
					break;
				case chopchopmode.huffing:
					currentmode = (int)chopchopmode.normal;
					modetimer = 10f;
					break;
				case chopchopmode.normal:
					currentmode = (int)chopchopmode.impervious;
					modetimer = 10f;
					break;
				case chopchopmode.impervious:
					currentmode = (int)chopchopmode.insane;
					modetimer = 10f;
					break;
				case chopchopmode.chopping:
					currentmode = (int)chopchopmode.huffing;
					modetimer = 10f;
					break;
			
				case chopchopmode.ejecting:
					modetimer = 10f;
					currentmode = (int)chopchopmode.insane;
					break;
				}
			}
			switch ((chopchopmode)currentmode) {
			case chopchopmode.insane:
				UpdateGenericAI (gameTime);
				break;
			case chopchopmode.huffing:
				UpdateGenericAI (gameTime);
				break;
			case chopchopmode.normal:
				UpdateGenericAI (gameTime);
				break;
			case chopchopmode.impervious:
				UpdateGenericAI (gameTime);
				break;
			case chopchopmode.chopping:
				UpdateGenericAI (gameTime);
				break;
			case chopchopmode.ejecting:
				UpdateEjectingAI (gameTime);
				break;
			case chopchopmode.slaughtering:
				UpdateSlaughteringAI (gameTime);
				break;
			default:
				break;
			}
		}
            

		/// <summary>
		/// Variant of the generic loop that refills the sense timers without running any proximity
		/// test, so the character moves by state only and never attacks on its own.
		/// </summary>
		public void UpdateFlamingAI2 (Microsoft.Xna.Framework.GameTime gameTime)
		{
			stateTime = Math.Max (0f, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime1 = Math.Max (0f, senseTime1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime2 = Math.Max (0f, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);

			if (senseTime1 == 0f) {
				senseTime1 = maxsenseTime1;
			}
			if (senseTime2 == 0f) {
				senseTime2 = maxsenseTime2;
			}
			if (stateTime == 0f) {
				ChooseNewState ();
			}
			if (modeTime == 0f) {
				ChooseNewMode ();
			}

			switch (currentstate) {
			case PersonState.attack:
				UpdateAttack (gameTime);
				break;
			case PersonState.waitforrange:
				UpdateWaitForRange ();
				break;
			case PersonState.flank:
				UpdateFlank ();
				break;
			case PersonState.evade:
				UpdateEvade ();
				break;
			case PersonState.flee:
				UpdateFlee ();
				break;
			default:
				break;
			}
			movement = currentmovementx;
			movementy = currentmovementy;

			if (!IsDown && IsAlive && !turnmanually) {
				if (movement > 0f) {
					FacingLeft = false;
				} else if (movement < 0f) {
					FacingLeft = true;
				} else {
					Turn ();
				}
			}

            HoldingSpecial = holdingspecial;
		}

		/// <summary>
		/// Time-scripted flame run: each second while stateTime is above 5 picks a fast leg
		/// (left-down, right-down, left-up, right-up, left). At 5 or below it sets currentmode to
		/// 1, which is insane by enum order.
		/// </summary>
		public void UpdateFlamingAI3 (Microsoft.Xna.Framework.GameTime gameTime)
		{
			stateTime = Math.Max (0f, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime1 = Math.Max (0f, senseTime1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime2 = Math.Max (0f, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);

			if (senseTime1 == 0f) {
				senseTime1 = maxsenseTime1;
				PressKickSpecial ();
			}
			if (senseTime2 == 0f) {
				senseTime2 = maxsenseTime2;
				PressKickSpecial ();
			}
			if (stateTime > 9f) {
				currentmovementx = -10;
				currentmovementy = 1;
			} else if (stateTime > 8f) {
				currentmovementx = 10;
				currentmovementy = 1;
			} else if (stateTime > 7f) {
				currentmovementx = -10;
				currentmovementy = -1;
			} else if (stateTime > 6f) {
				currentmovementx = 10;
				currentmovementy = -1;
			} else if (stateTime > 5f) {
				currentmovementx = -10;
				currentmovementy = 0;
			} else {
				currentmode = 1;
			}
			movement = currentmovementx;
			movementy = currentmovementy;

			if (!IsDown && IsAlive && !turnmanually) {
				if (movement > 0f) {
					FacingLeft = false;
				} else if (movement < 0f) {
					FacingLeft = true;
				} else {
					Turn ();
				}
			}
			IsSolidToPlayer = false;
			AddSkill (50);

		}

		/// <summary>
		/// Flame run used by the chop chop flaming mode: kick special fires on both sense timers,
		/// which that mode sets to 0.01 s. The character walks the submode1 waypoints at ten times
		/// the unit step used elsewhere, inside X 570 to 875 and Y 110 to 180.
		/// </summary>
		public void UpdateFlamingAI (Microsoft.Xna.Framework.GameTime gameTime)
		{
			stateTime = Math.Max (0f, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime1 = Math.Max (0f, senseTime1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime2 = Math.Max (0f, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);

			if (senseTime1 == 0f) {
				senseTime1 = maxsenseTime1;
				PressKickSpecial ();
			}
			if (senseTime2 == 0f) {
				senseTime2 = maxsenseTime2;
				PressKickSpecial ();
			}
			// Each leg advances currentsubmode1 once its boundary is crossed. Example: starting at
			// X 700 on the first leg (left), the character moves left until X drops below 570,
			// then moves down until Y passes 175.
			switch (submode1 [currentsubmode1]) {
			case (int)flamemode.left:
				currentmovementx = -10;
				currentmovementy = 0;
				if (Position.X < 570) {
					currentsubmode1++;
				}
				break;
			case (int)flamemode.right:
				currentmovementx = 10;
				currentmovementy = 0;
				if (Position.X > 875) {
					currentsubmode1++;
				}
				break;
			case (int)flamemode.up:
				currentmovementx = 0;
				currentmovementy = -10;
				if (Position.Y < 110) {
					currentsubmode1++;
				}
				break;
			case (int)flamemode.down:
				currentmovementx = 0;
				currentmovementy = 10;
				if (Position.Y > 175) {
					currentsubmode1++;
				}
				break;
			// The diagonal legs move horizontally at speed 5 and drift down (or up) at 2 only
			// until Y reaches 180 (or 110), so they end as a flat run along that edge.
			case (int)flamemode.downleft:
				currentmovementx = -5;
				currentmovementy = 0;
				if (Position.Y < 180) {
					currentmovementy = 2;
				}
				if (Position.X < 570) {
					currentsubmode1++;
				}
				break;
			case (int)flamemode.downright:
				currentmovementx = 5;
				currentmovementy = 0;
				if (Position.Y < 180) {
					currentmovementy = 2;
				}
				if (Position.X > 875) {
					currentsubmode1++;
				}
				break;
			case (int)flamemode.upleft:
				currentmovementx = -5;
				currentmovementy = 0;
				if (Position.Y > 110) {
					currentmovementy = -2;
				}
				if (Position.X < 570) {
					currentsubmode1++;
				}
				break;
			case (int)flamemode.upright:
				currentmovementx = 5;
				currentmovementy = 0;
				if (Position.Y > 110) {
					currentmovementy = -2;
				}
				if (Position.X > 875) {
					currentsubmode1++;
				}
				break;
			}

			// After the eighth leg the script restarts from the first leg, and the mode changes to
			// 1 (insane), which UpdateChopChopAI runs from the next frame.
			if (currentsubmode1 > 7) {
				currentsubmode1 = 0;
				currentmode = 1;
			}
			movement = currentmovementx;
			movementy = currentmovementy;

			if (!IsDown && IsAlive && !turnmanually) {
				if (movement > 0f) {
					FacingLeft = false;
				} else if (movement < 0f) {
					FacingLeft = true;
				} else {
					Turn ();
				}
			}
			IsSolidToPlayer = false;
			AddSkill (50);
            
		}

		/// <summary>
		/// Fires one star per call along the throwangles2 pair at currentthrowangle, plus a second
		/// below half health and a third below a quarter, each with its components scaled. Example
		/// with MaxHealth 600: at 250 health two stars fly, at 100 three.
		/// </summary>
		public override void ReleaseNinjaStar ()
		{
			var type = ProjectileType.ninjastar2;
			StrikeMethod method = StrikeMethod.ninjastar;

            Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, .5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);

			FightScene.reuseProjectileFromPool (ProjectileType.ninjastar2, position + new Vector2 (0, PositionZ - 15), new Vector2 (throwangles2 [currentthrowangle], throwangles2 [currentthrowangle + 1]), false, null, 35f, 0f, 0);
                                                
			if (Health < (MaxHealth / 2)) {
				FightScene.reuseProjectileFromPool (ProjectileType.ninjastar2, position + new Vector2 (0, PositionZ - 15), new Vector2 (throwangles2 [currentthrowangle] * 0.75f, throwangles2 [currentthrowangle + 1] * 1.25f), false, null, 35f, 0f, 0);
			}
			if (Health < (MaxHealth / 4)) {
				FightScene.reuseProjectileFromPool (ProjectileType.ninjastar2, position + new Vector2 (0, PositionZ - 15), new Vector2 (throwangles2 [currentthrowangle] * 1.25f, throwangles2 [currentthrowangle + 1] * 0.75f), false, null, 35f, 0f, 0);

			}

			// Angles are stored as x,y pairs, so the index steps by 2. After the pair at 14 (the
			// eighth throw), levitation ends, the jump animation plays and the sequence restarts.
			currentthrowangle += 2;
			if (currentthrowangle > 14) {
				IsLevitating = false;
				Sprite.PlayAnimation (Level, ThisFightAnimation, jumpanimation);
				currentthrowangle = 0;
			}

		}

		/// <summary>
		/// Toggled before each fire drop; starting true means the first call drops one trap and the
		/// second drops two.
		/// </summary>
		bool releasetwo = true;

		/// <summary>
		/// Drops a fire trap at the character's position, and on every other call a second one 20
		/// pixels to the left.
		/// </summary>
		public override void ReleaseFire ()
		{
			releasetwo = !releasetwo;
			this.FightScene.reuseTrapFromPool (position, TrapType.fire);
			if (releasetwo) {
				this.FightScene.reuseTrapFromPool (position - new Vector2 (20, 0), TrapType.fire);
			}

		}

        /// <summary>
        /// For the lastboss, only while sprite animation 182 is playing: shows an overhead taunt,
        /// presses grab, then enters the insane phase (health above 200) or the flaming phase with
        /// the same stat changes as the impervious transition.
        /// </summary>
        public override void Interupt()
        {
			

            if (Type == ValtaRaMember.lastboss)
            {
                if (Sprite.Playing == 182)
                {
                    var pos = Position + new Vector2(0, -40 + PositionZ);
                    this.FightScene.AddOverheadMessage(pos, "Fool.", Color.White);
                    PressGrabButton();
					HoldingSpecial = false;
                    Jumping = false;
					if (Health > 200)
					{
						
							if (Special < 50)
							{
								Special = 500;
							}
							useheal = false;
                        HoldingSpecial = false;
							Jumping = false;
							isholdingkickbutton = true;
							PressKickButton();
							currentmode = (int)chopchopmode.insane;
                        IsBossHudFlashing = true;
							maxsenseTime2 = 1f;
							maxsenseTime1 = 0.1f;
							PreferredAttackRangeX = 30;
							PreferredAttackRangeY = 0;
							Strength = 30;
							AIStrength = 3;
							JumpKickDefense = 100;
							DashDefense = 100;
							if (Global.DebugMode)
							{
							
							name = "Lady Chop Chop (Angry)";
							this.FightScene.BossName = "Lady Chop Chop (Angry)";
								
						}
						else
						{
								name = "Lady Chop Chop";
							this.FightScene.BossName = "Lady Chop Chop";
								
						}
						dodgehitchance = 65;
							LootDropChance = 2;
							PlayerSpeed = 125f;
							RunSpeed = 150f;
							modeTime = 10f;

				
							senseTime2 = 1f;
					}
						else{
						
							if (Special < 50)
							{
								Special = 500;
							}
							useheal = false;
							HoldingSpecial = false;
							Jumping = false;
							isholdingkickbutton = true;
							PressKickButton();
							currentmode = (int)chopchopmode.flaming;
						
							MakeHiyaSound = true;
                        maxsenseTime2 = 0.01f;
							maxsenseTime1 = 0.01f;
							PreferredAttackRangeX = 30;
							PreferredAttackRangeY = 0;
							Strength = 30;
							AIStrength = 3;
							JumpKickDefense = 100;
							DashDefense = 100;
							name = "Lady Chop Chop (Upset)";
							this.FightScene.BossName = "Lady Chop Chop (Upset)";

						IsBossHudFlashing = true;
						dodgehitchance = 65;
							LootDropChance = 2;
							PlayerSpeed = 125f;
							RunSpeed = 150f;
							modeTime = 10f;

							senseTime1 = 0.01f;
							senseTime2 = 0.01f;
							stateTime = 10f;
							hitboundary = false;
							IsSolidToPlayer = false;
							IsSolidToObject = false;
						
					}




                }
            }
					
             
        }
		/// <summary>
		/// Vertical strafing direction for UpdateSlaughteringAI, flipped at the top and bottom
		/// edges; starts upward.
		/// </summary>
		int milkmanstrafedirection = -1;

		/// <summary>
		/// Picks the next state when stateTime runs out. The milkman double rolls between waiting
		/// and attacking; every other character keeps waitforrange or otherwise switches to attack
		/// for 5 s.
		/// </summary>
		public void ChooseNewState ()
		{
            if(Type == ValtaRaMember.milkman && isDouble)
            {
                if(this.FightScene.GetRandom() < 50)
                {
                    currentstate = PersonState.waitforrange;
                    // Example: a roll of 45 makes the double hold back until a player comes within
                    // 15 pixels (45 / 3, integer division).
                    waitforwhatrange = this.FightScene.GetRandom() / 3;
                }
                else
                {
                    currentstate = PersonState.attack;
                }
                // Integer division: a roll of 59 gives 2 seconds, and any roll below 20 gives 0,
                // so a new state is chosen on the next frame.
                stateTime = this.FightScene.GetRandom() / 20;
            }
            else
            {
                // Only waitforrange survives; evade, flank, wait and any other state become
                // attack, so short reactions end by returning to the fight.
                if (currentstate == PersonState.waitforrange)
                {
                    currentstate = PersonState.waitforrange;
                }
                else
                {
                    currentstate = PersonState.attack;
                }
                stateTime = 5f;
            }			
		}

		/// <summary>
		/// Only the milkman has modes here; calls for any other type change nothing, and modeTime
		/// stays at zero, so they are called again every frame.
		/// </summary>
		public void ChooseNewMode ()
		{
			switch (Type) {
			
			case ValtaRaMember.milkman:
				// Leaving shooting mode: the next shooting phase comes sooner as health falls.
				// With MaxHealth 500: below 125 it waits 5 s, below 250 it waits 8 s, otherwise 10
				// s.
				if (milkmanshootingmode) {
					
						milkmanshootingmode = false;
					if (Health < (MaxHealth / 4)) {
						modeTime = 5f;
					} else if (Health < (MaxHealth / 2)) {
						modeTime = 8f;
					} else {
						modeTime = 10f;
					}
					dodgehitchance = 10;
					holdingspecial = false;
					CallSaw ();
				} else {
					var pos = Position + new Vector2 (0, -40);
					this.FightScene.AddOverheadMessage (pos, "DIE!", Color.White);
					milkmanshootingmode = true;
					holdingspecial = true;
					milkmanshotnumber = 0;
					// A modeTime of 999 keeps the shooting phase from timing out; it ends when
					// FirePistol counts milkmanshotsinclip shots and calls back here.
					modeTime = 999;
					if (this.FightScene.GetRandom () < 10) {
						milkmanshotsinclip = 24;
					} else {
						milkmanshotsinclip = 12;
					}
					dodgehitchance = 30;
				}
				break;
			}
		}





		/// <summary>
		/// Called when the milkman leaves shooting mode; its body does nothing.
		/// </summary>
		public void CallSaw ()
		{
		}

		/// <summary>
		/// Repositions toward a point offset from the target by the preferred attack range and
		/// random offset, with a 5-pixel dead zone. Example: target X 300, own X 250, range 30: 300
		/// &gt; 285, so the character moves right.
		/// </summary>
		public void UpdateAttack (Microsoft.Xna.Framework.GameTime gameTime)
		{
			senseTime3 = Math.Max (0f, senseTime3 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			senseTime4 = Math.Max (0f, senseTime4 - (float)gameTime.ElapsedGameTime.TotalSeconds);
			if (senseTime3 == 0f) {
				if (CurrentTargetPosition.X > Position.X + PreferredAttackRangeX + randomoffsetx + 5) {
					currentmovementx = 1f;
				} else if (CurrentTargetPosition.X < Position.X + PreferredAttackRangeX + randomoffsetx - 5) {
					currentmovementx = -1f;
				} else {
					currentmovementx = 0f;
					IsRunning = false;
				}
				if (CurrentTargetPosition.Y > Position.Y + PreferredAttackRangeY + randomoffsety + 5) {
					currentmovementy = 1f;
				} else if (CurrentTargetPosition.Y < Position.Y + PreferredAttackRangeY + randomoffsety - 5) {
					currentmovementy = -1f;
				} else {
					currentmovementy = 0f;
				}
				senseTime3 = maxsenseTime3;
				// In scene type 51 the lastboss fights other persons, and picks a new target once
				// the current one dies; currentpersontarget must be non-null here.
				if (Type == ValtaRaMember.lastboss && FightScene.Type == 51 && !currentpersontarget.IsAlive)
				{
					TargetPerson();
				}
			}
			// Every maxsenseTime4 seconds the preferred side flips, which makes the character
			// circle around the target.
			if (senseTime4 == 0f) {
				SwitchAttackSide ();
				senseTime4 = maxsenseTime4;
			}
		}

		/// <summary>
		/// Steps diagonally away from playertoevade at 1.2 on each axis; StartEvade gives this 0.25
		/// s before ChooseNewState returns the character to attack.
		/// </summary>
		public void UpdateEvade ()
		{
			if (IsDown) {
				return;
			}
			if (playertoevade.Position.X > Position.X) {
				currentmovementx = -1.2f;
			} else {
				currentmovementx = 1.2f;
			}
			if (playertoevade.Position.Y > Position.Y) {
				currentmovementy = -1.2f;
			} else {
				currentmovementy = 1.2f;
			}
		}

        /// <summary>
        /// Mirror of UpdateEvade with both signs flipped, so the insane chop chop charges toward
        /// the jumping player instead of backing off.
        /// </summary>
        public void UpdateChopChopEvade()
        {
            if (IsDown)
            {
                return;
            }
            if (playertoevade.Position.X > Position.X)
            {
                currentmovementx = 1.2f;
            }
            else
            {
                currentmovementx = -1.2f;
            }
            if (playertoevade.Position.Y > Position.Y)
            {
                currentmovementy = 1.2f;
            }
            else
            {
                currentmovementy = -1.2f;
            }
        }

        /// <summary>
        /// Set by StartFlank for the two parts of the flank movement; the vertical value keeps its
        /// previous value when the target is already within the vertical band.
        /// </summary>
        float flankdirectionx = 0;
        float flankdirectiony = 0;

        /// <summary>
        /// The flank first moves vertically while more than 0.5 s of state time remain, then runs
        /// horizontally for the last half second.
        /// </summary>
        public void UpdateFlank ()
		{
			if (stateTime > 0.5) {
				currentmovementy = flankdirectiony;
				currentmovementx = 0;
			} else {
				currentmovementx = flankdirectionx;
				currentmovementy = 0;
				IsRunning = true;
			}
		}

		/// <summary>
		/// Runs right and ignores collisions; TestUnwalkableAreas also returns false while fleeing,
		/// so nothing stops the run.
		/// </summary>
		public void UpdateFlee ()
		{
			currentmovementx = 1;
			IsRunning = true;
			IgnoreCollisions = true;
		}

		/// <summary>
		/// Any player whose X is past Position.X minus the wait range starts the attack for 10 s.
		/// Example: at X 800 with range 100, a player beyond X 700 triggers it. A boss also marks
		/// the scene's boss as active.
		/// </summary>
		public void UpdateWaitForRange ()
		{
			foreach (Player p in this.FightScene.Players) {
				if (p.Position.X > Position.X - WaitForWhatRange) {
					currentstate = PersonState.attack;
					stateTime = 10f;
					turnmanually = false;
					if (isBoss) {
						this.FightScene.IsBossActive = true;
					}

				}
			}
		}

		public void UpdateTalk ()
		{
		}

		/// <summary>
		/// Freezes all decision-making by pushing every timer to 100 s and stopping movement; dead
		/// characters are left untouched.
		/// </summary>
		public void StartWait ()
		{
			if (!IsAlive) {
				return;
			}
			currentstate = PersonState.wait;
			stateTime = 100f;
			senseTime1 = 100f;
			senseTime2 = 100f;
			senseTime3 = 100f;
			senseTime4 = 100f;
			currentmovementx = 0f;
			currentmovementy = 0f;
		}

		/// <summary>
		/// Rolls the flank length and directions. Example: a roll of 50 gives 0.75 + 0.25 = 1.0 s,
		/// so the first 0.5 s are vertical and the last 0.5 s horizontal toward the target.
		/// </summary>
		public void StartFlank ()
		{

			currentstate = PersonState.flank;
			int r = this.FightScene.GetRandom ();
			float rr = (float)r / 200f;
			stateTime = 0.75f + rr;
			if (CurrentTargetPosition.X > Position.X) {
				flankdirectionx = 1f;
			} else {
				flankdirectionx = -1f;
			}
			int r2 = this.FightScene.GetRandom ();
			// Below 75 the vertical step follows the target's height (down if more than 2 pixels
			// below, up if more than 1 above, unchanged if in between); below 88 it goes down,
			// otherwise up.
			if (r2 < 75) {
				if (CurrentTargetPosition.Y > Position.Y + randomoffsety + 2) {
					flankdirectiony = 1.25f;
				} else if (CurrentTargetPosition.Y < Position.Y + randomoffsety - 1) {
					flankdirectiony = -1.25f;
				}
			} else if (r2 < 88) {
				flankdirectiony = 1.25f;
			} else {
				flankdirectiony = -1.25f;
			}

		}

		/// <summary>
		/// Ignored while the character is down or hurt, so a jump warning cannot interrupt a
		/// knockdown.
		/// </summary>
		public void StartEvade (Player player)
		{
			if (IsDown || IsHurt) {
				return;
			}
			playertoevade = player;
			currentstate = PersonState.evade;
			stateTime = 0.25f;
		}

		/// <summary>
		/// A kidnapping character cannot be made to flee. Otherwise the mode is reset to normal and
		/// milkman shooting stops so the flee runs without shooting.
		/// </summary>
		public void StartFlee ()
		{
			if(currentstate == PersonState.kidnapping)
            {
                return;
            }
			currentstate = PersonState.flee;
			currentmode = (int)chopchopmode.normal;
			milkmanshootingmode = false;
		}

		/// <summary>
		/// Arms a character for combat with a given state and duration, refills all sense timers
		/// and registers a boss with the scene. The lastboss and the milkman also get
		/// scene-specific setups.
		/// </summary>
		public void WakeUp (PersonState newstate, int time)
		{
			currentstate = newstate;
			stateTime = time;
			senseTime1 = maxsenseTime1;
			senseTime2 = maxsenseTime2;
			senseTime3 = maxsenseTime3;
			senseTime4 = maxsenseTime4;
            if(this.isBoss)
            {
                this.FightScene.WhoIsBossAICharacter = this;
            }

			if (isBoss) {
				this.FightScene.IsBossActive = true;
			}
			// For the lastboss, these scene types make it a passive, non-boss character that flees
			// at once; scene type 51 makes it fight other persons with the kill counter on; any
			// other scene starts the insane chop chop phase.
			if (Type == ValtaRaMember.lastboss) {



				if(this.FightScene.Type == 4 || this.FightScene.Type == 117 || this.FightScene.Type == 49 || this.FightScene.Type == 78 || this.FightScene.Type == 18){
					PreferredAttackRangeX = 10;
                    PreferredAttackRangeY = 5;
					waitforwhatrange = -1;
					dodgehitchance = 101;
					maxsenseTime1 = 1111f;
					maxsenseTime2 = 1111f;
					maxsenseTime3 = 1111f;
					maxsenseTime4 = 1111f;
					name = "Red Dress";
					IsEnemy = false;
					isBoss = false;
					StartFlee ();
				}else if (this.FightScene.Type == 51)
				{
					// The standard sense periods are restored and the timers refilled here,
					// because the passive setup from DefineAICharacteristics left them at 1111 s.
					this.FightScene.KillCounterOn = true;
					maxsenseTime1 = 0.1f;
					maxsenseTime2 = 2f;
					maxsenseTime3 = 0.1f;
					maxsenseTime4 = 5f;
					senseTime1 = maxsenseTime1;
					senseTime2 = maxsenseTime2;
					senseTime3 = maxsenseTime3;
					senseTime4 = maxsenseTime4;
					IdleAnimation = 155;
					defaultidleanimation = 155;
					storedidleanimation = 0;
					walkanimation = 1;
					runanimation = 19;
					TargetPerson();
				}
				else {
					// Locks the camera and narrows the horizontal arena to X 555 to 890, the range
					// the flaming waypoints use.
					modeTime = 10f;
					currentmode = (int)chopchopmode.insane;
					this.FightScene.Boundaries [2].x = 555;
					this.FightScene.Boundaries [3].x = 890;
					this.FightScene.CameraLocked = true;
					TurnManually = false;
					useheal = false;
					HoldingSpecial = false;
					Jumping = false;
					isholdingkickbutton = true;
					PressKickButton ();
					currentmode = (int)chopchopmode.insane;
                    IsBossHudFlashing = true;
					maxsenseTime2 = 0.75f;
					maxsenseTime1 = 0.1f;
					PreferredAttackRangeX = 30;
					PreferredAttackRangeY = 0;
					Strength = 30;
					AIStrength = 5;
					JumpKickDefense = 100;
					DashDefense = 100;
					if (Global.DebugMode) {
						name = "Lady Chop Chop (Angry)";
						this.FightScene.BossName = "Lady Chop Chop (Angry)";
					} else {
						name = "Lady Chop Chop";
						this.FightScene.BossName = "Lady Chop Chop";
					}
					dodgehitchance = 75;
					LootDropChance = 2;
					PlayerSpeed = 125f;
					RunSpeed = 150f;
					modeTime = 10f;

					
					senseTime2 = 1f;
				}
			}
			// In scene type 77 the milkman enters slaughtering mode with a 9999-shot clip and no
			// dodging, so it keeps shooting until killed.
			if (Type == ValtaRaMember.milkman) {
				if (FightScene.Type == 77) {
					currentmode = (int)chopchopmode.slaughtering;
					var pos = Position + new Vector2 (0, -40);
					this.FightScene.AddOverheadMessage (pos, "DIE!", Color.White);
					milkmanshootingmode = true;
					holdingspecial = true;
					milkmanshotnumber = 0;
					modeTime = 999;
					milkmanshotsinclip = 9999;
					dodgehitchance = 0;
				}
			}
            // Cleared for every type, including the lastboss whose ghost setup turned it on, so
            // the AI controls facing again.
            turnmanually = false;
		}

		/// <summary>
		/// Alternative to WakeUp: places the character 1000 pixels left, 200 units up and airborne,
		/// starts attacking for 10 s and registers a boss.
		/// </summary>
		public void DropIntoRing ()
		{
            position.X -= 1000;
			PositionZ = -200;
			IsOnGround = false;
			currentstate = PersonState.attack;
			stateTime = 10f;
			senseTime1 = maxsenseTime1;
			senseTime2 = maxsenseTime2;
			senseTime3 = maxsenseTime3;
			senseTime4 = maxsenseTime4;
            if (this.isBoss)
            {
                this.FightScene.WhoIsBossAICharacter = this;
            }

            if(isBoss)
            {
                    this.FightScene.IsBossActive = true;
            }
            turnmanually = false;
			// The milkman instead appears at the first person's position, slightly raised, ejects
			// toward the screen centre for 1 s, and is set up as the boss that completes the
			// level.
			if(Type == ValtaRaMember.milkman){
				currentmode = (int)chopchopmode.ejecting;
				modeTime = 1f;

				position.X = FightScene.Persons [0].Position.X;
				position.Y = FightScene.Persons [0].Position.Y;
				PositionZ = -60;
				jumpTime = 0.01f;
                this.FightScene.WhoIsBossAICharacter = this;

                this.FightScene.BossCompletesLevel = true;
                this.FightScene.BossName = "Milk Man";
                this.FightScene.IsBossPerson = false;

			}
		}

		public override void HandlePowerAura ()
		{
		}

		/// <summary>
		/// Unit-step chase with a 20-pixel horizontal and 30-pixel vertical dead zone, widened by
		/// the random offsets. Enemies chase their player target; others chase CurrentPersonTarget,
		/// which must be non-null.
		/// </summary>
		private void SetMovement ()
		{
			if (IsEnemy) {
				if (FightScene.Players [currentplayertarget].Position.X - randomoffsetx > Position.X + 20) {
					currentmovementx = 1f;
				} else if (FightScene.Players [currentplayertarget].Position.X + randomoffsetx < Position.X - 20) {
					currentmovementx = -1f;
				} else {
					currentmovementx = 0f;
				}
				if (FightScene.Players [currentplayertarget].Position.Y - randomoffsety > Position.Y + 30) {
					currentmovementy = 0.5f;
				} else if (FightScene.Players [currentplayertarget].Position.Y + randomoffsety < Position.Y - 30) {
					currentmovementy = -0.5f;
				} else {
					currentmovementy = 0f;
				}
			} else {
				if (CurrentPersonTarget.Position.X - randomoffsetx > Position.X + 20) {
					currentmovementx = 1f;
				} else if (CurrentPersonTarget.Position.X + randomoffsetx < Position.X - 20) {
					currentmovementx = -1f;
				} else {
					currentmovementx = 0f;
				}
				if (CurrentPersonTarget.Position.Y - randomoffsety > Position.Y + 30) {
					currentmovementy = 0.5f;
				} else if (CurrentPersonTarget.Position.Y + randomoffsety < Position.Y - 30) {
					currentmovementy = -0.5f;
				} else {
					currentmovementy = 0f;
				}
			}
		}

		/// <summary>
		/// Faces the current target and leaves facing unchanged when both have the same X.
		/// </summary>
		private void Turn ()
		{
			Vector2 closest = FindClosest ();
			if (Position.X < CurrentTargetPosition.X) {
				FacingLeft = false;
				Flip = SpriteEffects.None;
			} else if (Position.X > CurrentTargetPosition.X) {
				FacingLeft = true;
				Flip = SpriteEffects.FlipHorizontally;
			}
		}

		public void FaceRight ()
		{
			FacingLeft = false;
			Flip = SpriteEffects.None;
			StopTalk ();
		}

		public void FaceLeft ()
		{
			FacingLeft = true;
			Flip = SpriteEffects.FlipHorizontally;
			StopTalk ();
		}

		/// <summary>
		/// Enemies look among Players and friendly characters among Persons; both searches return
		/// (0,0) when their list is empty.
		/// </summary>
		public Vector2 FindClosest ()
		{
			if (IsEnemy) {
				return FindClosestPlayer ();
			}
			return FindClosestPerson ();
		}

		/// <summary>
		/// Linear scan for the smallest distance; living and dead players are both counted.
		/// </summary>
		public Vector2 FindClosestPlayer ()
		{
			float closestdistance = 1000000000f;
			Vector2 closest = new Vector2 (0f, 0f);
			foreach (Player p in this.FightScene.Players) {
				float distance = Vector2.Distance (Position, p.Position);
				if (distance < closestdistance) {
					closestdistance = distance;
					closest = p.Position;
				}
			}
			return closest;
		}

		public Vector2 FindClosestPerson ()
		{
			float closestdistance = 1000000000f;
			Vector2 closest = new Vector2 (0f, 0f);
			foreach (Person p in this.FightScene.Persons) {
				float distance = Vector2.Distance (Position, p.Position);
				if (distance < closestdistance) {
					closestdistance = distance;
					closest = p.Position;
				}
			}
			return closest;
		}

		/// <summary>
		/// Targets the first living player, counting up from index 0 and wrapping at PlayersCount.
		/// After six steps it gives up and leaves CurrentPlayerTarget unchanged. Example with two
		/// dead players: j goes 1, 0, 1, 0, 1, then k reaches 6 and the method returns.
		/// </summary>
		public void TargetPlayer ()
		{
			CurrentTargetIsPlayer = true;
			int players = this.FightScene.PlayersCount;
			int j = 0;
			int k = 0;
			while (!this.FightScene.Players [j].IsAlive) {
				j++;
				k++;
				if (k > 5) {
					return;
				}
				if (j >= players) {
					j = 0;
				}
			}
			CurrentPlayerTarget = j;
		}

		/// <summary>
		/// Uses the player's logical gamer index as its Players index, so it relies on the two
		/// orders matching.
		/// </summary>
		private void TargetPlayer (Player whichplayer)
		{
			CurrentPlayerTarget = (int)whichplayer.logicalGamerIndex;
		}

		/// <summary>
		/// Picks the nearest living, alert enemy person within 1000 pixels. If none qualifies,
		/// Persons[0] is checked the same way, and a failed check makes the character wait 1 s;
		/// Persons must not be empty.
		/// </summary>
		public void TargetPerson ()
		{
			CurrentTargetIsPlayer = false;
			float distance = 1000f;
			float bestdistance = distance;
			Person bestperson = this.FightScene.Persons [0];
			foreach (Person p in this.FightScene.Persons) {
				distance = Vector2.Distance (Position, p.Position);
				if (distance < bestdistance && p.IsAlive && p.IsAlert && p.IsEnemy) {
					bestperson = p;
					bestdistance = distance;
				}
			}
			currentpersontarget = bestperson;
			if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive || !currentpersontarget.IsEnemy) {
				StartWait ();
				stateTime = 1f;
			}
		}

		/// <summary>
		/// Melee check, paced by senseTime1. An inactive or still-waiting character instead delays
		/// all three timers by 3 s. In milkman shooting mode it presses punch every check.
		/// </summary>
		public bool TestProximity ()
		{
			if (!IsAlive || IsDown || isDocile || currentstate == PersonState.waitforrange) {
				senseTime1 = 3f;
				senseTime2 = 3f;
				stateTime = 3f;
				return false;
			}
			if (milkmanshootingmode) {
				PressPunchButton ();
				return true;
			}
			bool hit = false;
			if (IsEnemy) {
				foreach (Player p in this.FightScene.Players) {
					// A player is considered only while their current animation is flagged as
					// hittable, and skipped while a person holds them.
					if (p.Sprite.Animation.AnimationPlayerCanBeHit [p.Sprite.Playing]) {
						if (p.BoundingRectangle.Intersects (PunchRectangle) && !p.IsHeldByPerson) {
							ChooseMeleeAttack ();
							return true;
						} else if (p.BoundingRectangle.Intersects (ElbowRectangle) && !p.IsHeldByPerson) {
							if (this.FightScene.GetRandom () > 50) {
								Elbow ();
							} else {
								Turn ();
								ChooseMeleeAttack ();
							}
							return true;

						}
					}
				}


				// Enemies also punch friendly persons in reach, but only after no player was hit
				// this check.
				foreach (Person p in this.FightScene.Persons) {
					if (!p.IsEnemy) {

						if (Global.AnimationManager.AnimationPersonCanBeHit [p.Sprite.Playing] && p.IsAlive) {
							if (p.BoundingRectangle.Intersects (PunchRectangle) && !p.IsHoisted) {
								PressPunchButton ();
								return true;
							}
						}
					}
				}
			} else {
				// Friendly characters only punch living, hittable enemy persons.
				foreach (Person p in this.FightScene.Persons) {
					if (Global.AnimationManager.AnimationPersonCanBeHit [p.Sprite.Playing] && p.IsEnemy && p.IsAlive) {
						if (p.BoundingRectangle.Intersects (PunchRectangle) && !p.IsHoisted) {
							PressPunchButton ();
							return true;
						}
					}
				}
			}
			return hit;
		}

		/// <summary>
		/// The milkman picks punch or kick by a roll; every other type punches.
		/// </summary>
		public void ChooseMeleeAttack ()
		{
			if(Type == ValtaRaMember.milkman){
				if(this.FightScene.GetRandom() > 50)
				{
					PressPunchButton ();
				}else{
					PressKickButton ();
				}
			}else{
				PressPunchButton ();
			}
		}

		/// <summary>
		/// Ranged check, paced by senseTime2, with the same inactive guard as TestProximity.
		/// Players in the RangeRectangle strip trigger a type-specific special; persons are still
		/// tested with the punch rectangle.
		/// </summary>
		public bool TestRangeProximity ()
		{
			if (!IsAlive || IsDown || isDocile || currentstate == PersonState.waitforrange) {
				senseTime1 = 3f;
				senseTime2 = 3f;
				stateTime = 3f;
				return false;
			}
			if (IsEnemy) {
				foreach (Player p in this.FightScene.Players) {
					if (p.Sprite.Animation.AnimationPlayerCanBeHit [p.Sprite.Playing] && p.BoundingRectangle.Intersects (RangeRectangle) && !p.IsHeldByPerson) {
						switch (Type) {
						case ValtaRaMember.kid:
						case ValtaRaMember.decapitan:
						case ValtaRaMember.wolfman:	
						case ValtaRaMember.lastboss:
							PressPunchSpecial ();
							break;
						case ValtaRaMember.milkman:
							// Each condition draws a fresh roll: below a quarter of health the
							// milkman has two chances (under 33, then under 16), and then one more
							// (under 8) at any health. Whatever the result, it stops moving
							// vertically and waits 0.25 s before repositioning.
							if (Health < (MaxHealth / 4) && this.FightScene.GetRandom () < 33) {
								PressKickSpecial ();
							} else if (Health < (MaxHealth / 4) && this.FightScene.GetRandom () < 16) {
								PressKickSpecial ();
							} else if (this.FightScene.GetRandom () < 8) {
								PressKickSpecial ();
							}
							currentmovementy = 0;
							senseTime3 = 0.25f;
						break;

						default:
							PressKickSpecial ();
							break;
						}
						return true;
					}
				}
				foreach (Person p in this.FightScene.Persons) {
					if (!p.IsEnemy) {
						if (Global.AnimationManager.AnimationPersonCanBeHit [p.Sprite.Playing] && p.IsAlive) {
							if (p.BoundingRectangle.Intersects (PunchRectangle) && !p.IsHoisted) {
								if (Type == ValtaRaMember.lastboss) {
									PressPunchSpecial ();
								} else {
									PressPunchButton ();
								}
								return true;
							}
						}
					}
				}
			} else {
				foreach (Person p in this.FightScene.Persons) {
					if (Global.AnimationManager.AnimationPersonCanBeHit [p.Sprite.Playing] && p.IsEnemy && p.IsAlive && p.BoundingRectangle.Intersects (PunchRectangle) && !p.IsHoisted) {
						PressPunchButton ();
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Flips the side of the target to attack from and runs vertically toward the middle of the
		/// walkable band for 0.5 s. Example: boundary Y 100 and 200, midpoint 150; at Y 170 the
		/// character moves up.
		/// </summary>
		private void SwitchAttackSide ()
		{
			PreferredAttackRangeX *= -1;
			IsRunning = true;
			senseTime3 = 0.5f;
			if (Position.Y > (FightScene.Boundaries [0].y + FightScene.Boundaries [1].y) / 2) {
				currentmovementy = -1f;
			} else {
				currentmovementy = 1f;
			}
			currentmovementx = 0f;
		}

		/// <summary>
		/// Returns true for positions the character may not enter. Fleeing skips all checks, and
		/// anything past the player progress line is blocked.
		/// </summary>
		public override bool TestUnwalkableAreas ()
		{
			if (currentstate == PersonState.flee) {
				return false;
			}
			if (Position.X > this.FightScene.PlayerProgressLine) {
				return true;
			}
			// Touching any scene boundary also makes the character switch attack side, so it turns
			// away from walls instead of pressing into them.
			foreach (Boundary b in FightScene.Boundaries) {
				if (b.Intersects (CollisionRectangle)) {
					SwitchAttackSide ();
					hitboundary = true;
					return true;
				}
			}
			// Pits only block a character standing on the ground and not being knocked back, so
			// knockbacks and jumps can still carry it over or into them.
			if (IsOnGround && !IsKnockedBack) {
				foreach (Trap t in FightScene.Pits) {
					if (CollisionRectangle.Intersects (t.CollisionRectangle)) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Only the kid reacts to bumping a player, by starting a flank.
		/// </summary>
		public override void CollideWithPlayer ()
		{
			if (Type == ValtaRaMember.kid) {
				StartFlank ();
			}
		}

		/// <summary>
		/// Stomp damage cannot kill: a hit that would leave less than 1 health is refunded and
		/// shown as 0. Example: health 10, power 15 gives -5, so health goes back to 10 and the
		/// display shows 0.
		/// </summary>
		public void HitByStomp (Player stompedby, int power, int typeofstrike)
		{
			if (isInvincible) {
				return;
			}
			Health -= (float)power;
			if (Health < 1f) {
				Health += (float)power;
				power = 0;
			}
			FightScene.AddDamagePoints (Position + new Vector2 (0f, -40f), power);
			PlayHitSound ();
		}

		/// <summary>
		/// The first death of a lastboss calls UsePhoenix and returns before IsAlive is cleared or
		/// the kill is counted; only once UsedPhoenix reads true does death proceed.
		/// </summary>
		public override void Death ()
		{
			if (Type == ValtaRaMember.lastboss && !UsedPhoenix) {
				UsePhoenix ();
				return;
			}
			IsAlive = false;
			this.FightScene.Kills++;
			if (isBoss) {
				FightScene.IsBossActive = false;
                // A boss death in scene type 51 fades out to level 96 at entry point 1; elsewhere
                // it completes the level and freezes every AI character with StartWait.
                if (FightScene.Type == 51) {
                    FightScene.NextLevel = 96;
                    FightScene.EntryPoint = 1;
                    FightScene.StartFightSceneFadeOut  (FadeOutCases.NextLevel);
                } else {
                    FightScene.LevelComplete (6);

                foreach(AICharacter a in this.FightScene.AICharacters)
                {
                    a.StartWait();
                }
                }

			}
            // In scene type 111 each enemy death also asks the scene to re-check progress.
            if(IsEnemy && this.FightScene.Type == 111)
            {
                FightScene.TestProgress();
            }

		}

		/// <summary>
		/// Returns true when the hit is dodged. The loot roll runs first and independently of the
		/// dodge. On a dodge, a hit sound plays if loot dropped and a miss message otherwise; the
		/// character then steps away from the attacker.
		/// </summary>
		public override bool DodgeHit (int power, Player hitbyplayer)
		{
			bool loot = false;
			if (FightScene.GetRandom () < LootDropChance) {
				if (FightScene.GetRandom () < 50) {
					FightScene.AddLoot (position, -1, -1f, 240);
				} else {
					FightScene.AddLoot (position, -1, 1f, 240);
				}
				loot = true;
			}
			// The attacker becomes the player target before the dodge roll, so even a dodged hit
			// redirects the AI.
			if (hitbyplayer != null) {
				TargetPlayer (hitbyplayer);
			}
			// Consecutive landed hits raise the dodge threshold by 2 each. Example: dodgehitchance
			// 15 after three hits within the window gives 21.
			if (FightScene.GetRandom () < (dodgehitchance + hitstring * 2)) {
				if (loot) {
					PlayHitSound ();
				} else {
					FightScene.AddMissMessage (position - new Vector2 (0, 40));
				}
				// The escape goes away from the attacker; with no attacker it picks a side by a
				// roll.
				if (hitbyplayer != null) {
					Vector2 hitbypos = hitbyplayer.Position;
					if (hitbypos.X < Position.X) {
						EscapeLeft ();
					} else {
						EscapeRight ();
					}
				} else {
					if (FightScene.GetRandom () > 50) {
						EscapeRight ();
					} else {
						EscapeLeft ();
					}
				}
				return true;
			}
			// A landed hit extends the combo window to one second, shows the damage and gives the
			// attacker experience scaled by the scene multiplier.
			hitstring++;
			hitstringTime = 1f;
			FightScene.AddDamagePoints (Position + new Vector2 (0, -40), power);
			if (hitbyplayer != null) {
				hitbyplayer.AddExperience ((int)((float)power * FightScene.ExperienceMultiplier));
			}
			return false;
		}

		/// <summary>
		/// Called when a player jumps. Only an active enemy that is not invincible or waiting
		/// reacts, and only if the roll is at or under JumpKickDefense and the jumper is within 80
		/// pixels; it then evades.
		/// </summary>
		public void WarnJump (Player player)
		{
			if (!IsAlive || isInvincible || IsDown || currentstate == PersonState.waitforrange || !IsEnemy) {
				return;
			}
			if (FightScene.GetRandom () > JumpKickDefense) {
				return;
			}
			float distance = Vector2.Distance (player.Position, Position);
			if (distance < 80f) {
				StartEvade (player);
			}
		}

		/// <summary>
		/// The stone starts 20 pixels above Position and flies horizontally at speed 5 in the
		/// facing direction.
		/// </summary>
		public override void FireSlingShot ()
		{
			if (FacingLeft) {
				FightScene.reuseProjectileFromPool (ProjectileType.enemyslingshotstone, Position - new Vector2 (0f, 20f), new Vector2 (-5f, 0f), false, null, 0f, 0f, 0);
			} else {
				FightScene.reuseProjectileFromPool (ProjectileType.enemyslingshotstone, Position - new Vector2 (0f, 20f), new Vector2 (5f, 0f), false, null, 0f, 0f, 0);
			}
		}

		/// <summary>
		/// Scene type 77 fires friendkillerbullet projectiles instead of ordinary bullets. Each
		/// shot leaves from 15 pixels to the facing side and 28 above Position.
		/// </summary>
		public override void FirePistol ()
		{
			var type = ProjectileType.bullet;
			if (FightScene.Type == 77) {
				type = ProjectileType.friendkillerbullet;
			}
            Global.ScreenManager.PlaySound(Global.ScreenManager.pistolsound, .5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            if (FacingLeft) {
				FightScene.reuseProjectileFromPool (type, Position - new Vector2 (15, 28), new Vector2 (-5f, 0f), false, null, 35f, 0f, 0);
			} else {
				FightScene.reuseProjectileFromPool (type, Position - new Vector2 (-15, 28), new Vector2 (5f, 0f), false, null, 35f, 0f, 0);
			}
			// Exactly reaching the clip size ends the burst through ChooseNewMode, which resets
			// the counter when the next burst starts.
			milkmanshotnumber++;
			if (milkmanshotnumber == milkmanshotsinclip) {
				ChooseNewMode ();
			}

		}



		/// <summary>
		/// The lastboss fires stars through ReleaseStars instead. Other types fire five rounds of
		/// two projectiles each, with vertical velocities of opposite sign, paying 1 Special per
		/// round and stopping once Special drops below the cost.
		/// </summary>
		public override void ReleaseBee (int direction)
		{
			if (Type == ValtaRaMember.lastboss) {
				this.ReleaseStars (direction);
				return;
			}
			var type = ProjectileType.heart;
			var mod = 1f;
			if (Type == ValtaRaMember.beekeeper) {
				type = ProjectileType.bee;
			}
			if (Type == ValtaRaMember.lastboss) {
				type = ProjectileType.ninjastar2;
				mod = 4f;
			}
			if (Type == ValtaRaMember.kodoshin) {
				type = ProjectileType.ninjastar2;
				mod = 4f;
			}
			var cost = 1;

			int numb = 5;
			if (Type == ValtaRaMember.beekeeper) {
				numb = 5;
			}
			for (int i = 0; i < numb; i++) {
				if (Special < cost) {
					return;
				}
				Special -= cost;
				// Integer division of the roll sets the vertical spread: a roll of 47 gives 2, so
				// the pair flies with vertical speeds 2 and -2.
				var f = this.FightScene.GetRandom () / 20;
				if (this.FacingLeft) {
					this.FightScene.AddProjectile (this.position - new Vector2 (0, 17), new Vector2 (-5 * direction * mod, f), 7f, type, "Graphics/Projectiles/heart fly", new Rectangle (0, 0, 10, 10), this, 0);
				} else {
					this.FightScene.AddProjectile (this.position - new Vector2 (0, 17), new Vector2 (5 * direction * mod, f), 7f, type, "Graphics/Projectiles/heart fly", new Rectangle (0, 0, 10, 10), this, 0);
				}
				f *= -1;
				if (this.FacingLeft) {
					this.FightScene.AddProjectile (this.position - new Vector2 (0, 17), new Vector2 (-5 * direction * mod, f), 7f, type, "Graphics/Projectiles/heart fly", new Rectangle (0, 0, 10, 10), this, 0);
				} else {
					this.FightScene.AddProjectile (this.position - new Vector2 (0, 17), new Vector2 (5 * direction * mod, f), 7f, type, "Graphics/Projectiles/heart fly", new Rectangle (0, 0, 10, 10), this, 0);
				}
			}
		}

		/// <summary>
		/// Fires one ninja star per call (five for the beekeeper) at four times the base horizontal
		/// speed for the lastboss. The roll moves only its spawn height, 14 plus the roll divided
		/// by 20 above Position.
		/// </summary>
		public void ReleaseStars (int direction)
		{
			var type = ProjectileType.heart;
			var mod = 1f;
			if (Type == ValtaRaMember.beekeeper) {
				type = ProjectileType.bee;
			}
			if (Type == ValtaRaMember.lastboss) {
				type = ProjectileType.ninjastar2;
				mod = 4f;
			}
			var cost = 1;

			int numb = 1;
			if (Type == ValtaRaMember.beekeeper) {
				numb = 5;
			}
			for (int i = 0; i < numb; i++) {
				if (Special < cost) {
					return;
				}
				Special -= cost;
				var f = this.FightScene.GetRandom () / 20;
				if (this.FacingLeft) {
					this.FightScene.reuseProjectileFromPool (ProjectileType.ninjastar2, this.position - new Vector2 (0, (14 + f)), new Vector2 (-5 * direction * mod, 0), false, null, 7f, 35f, 0);
				} else {
					this.FightScene.reuseProjectileFromPool (ProjectileType.ninjastar2, this.position - new Vector2 (0, (14 + f)), new Vector2 (5 * direction * mod, 0), false, null, 7f, 35f, 0);
				}
			}
		}



		/// <summary>
		/// Mode values stored as ints in currentmode; the order matters because code such as
		/// currentmode = 1 refers to insane by position.
		/// </summary>
		private enum chopchopmode
		{
			wait,
			insane,
			huffing,
			normal,
			impervious,
			chopping,
			flaming,
			ejecting,
			slaughtering}

		;

		/// <summary>
		/// Leg directions for the flaming waypoint script; submode1 lists them by value, and upleft
		/// and upright are handled but not listed there.
		/// </summary>
		private enum flamemode
		{
			left,
			right,
			down,
			up,
			downleft,
			downright,
			upleft,
			upright}

		;
	}
}

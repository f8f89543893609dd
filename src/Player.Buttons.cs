/*
 * Turns button presses and releases into Player actions, and also holds the helpers for dropping
 * or confiscating what the player carries. Most handlers first reject input based on the current
 * sprite animation number, a per-button hold latch and what the player carries. They then branch
 * on a held person, the object kind and the specialengaged flag. PressSpecialButton sets that flag
 * and ReleaseSpecialButton clears it, so while it is set the punch, kick and grab handlers hand
 * off to PressPunchSpecial, PressKickSpecial and PressGrabSpecial, which pick a move by character
 * type and charge skill at a cost discounted by specialattributevalue. The idle, walk and jump
 * animation fields are overwritten with aiming or carrying poses and later restored, and cutscenes
 * save and restore the idle animation around a change of PlayerControl. The lastboss type has its
 * own punch and grab paths.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
	partial class Player
	{
		/// <summary>
		/// Clears both carrying flags, tells the held person to let go, and resets locomotion to
		/// fixed animation numbers (walk 1, run 19, jump 14, talk 79) with idle back to the
		/// character's default, so movement after a release uses these base animations.
		/// </summary>
		public void LetGoPerson()
        {
            this.isHoldingPerson = false;
            this.isHoldingPersonOverhead = false;
            this.holdingthisperson.LetGo();
            this.idleanimation = this.defaultidleanimation;
            this.walkanimation = 1;
            this.runanimation = 19;
            this.jumpanimation = 14;
            this.talkanimation = 79;
            
        }
        
        /// <summary>
        /// Only starts animation 32; the held-person flags stay set here and are cleared by
        /// EndDropPersonAnimation.
        /// </summary>
        public void DropPerson()
        {
            this.sprite.PlayAnimation(this.level, this.fightAnimation, 32);
        }
        
        /// <summary>
        /// Starts animation 57 only; isHoldingObject is not changed in this method.
        /// </summary>
        public void DropObject()
        {
            this.sprite.PlayAnimation(this.level, this.fightAnimation, 57);
        }
        
        /// <summary>
        /// The carrying flags are cleared before ReleasePerson, then Solidify and Dropped are
        /// called on holdingthisperson, which must therefore still reference the dropped person at
        /// this point.
        /// </summary>
        public void EndDropPersonAnimation()
        {
            this.isHoldingPerson = false;
            this.isHoldingPersonOverhead = false;
            ReleasePerson();
            this.holdingthisperson.Solidify();
            this.holdingthisperson.Dropped();   
            
        }
        
        public void ConfiscateObject()
        {
        	// GetRandom picks one of three collect sounds: below 33 gives the first, below 66 the
        	// second, anything else the third. Each plays at a third of the effects volume, scaled
        	// by the multiplayer suppression factor and panned to this player.
        	int randomValue = fightscene.GetRandom();

            if (randomValue < 33)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[0], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan());
            }
            else if (randomValue < 66)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[1], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan());
            }
            else
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.oncollectsounds[2], 0.33f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan());
            }
            // The object is marked confiscated and the hands are emptied before the skill reward,
            // so later input no longer treats the player as holding it.
            this.liftedobject.Confiscated();
            this.isHoldingObject = false;
            // After AddSkill(20), skill is clamped to this player's CharacterMaxSpecial for the
            // current character; for example, a result of 110 against a cap of 100 is set back to
            // 100.
            AddSkill(20);
            if (skill > Global.playerglobals[(int)this.logicalgamerindex].CharacterMaxSpecial[(int)this.type])
                skill = Global.playerglobals[(int)this.logicalgamerindex].CharacterMaxSpecial[(int)this.type];
            
            // ConfiscateGun on this player's globals reports whether a card was gained; the NEW
            // CARD! banner is shown only in that case.
            bool cardFound = false;
            cardFound = Global.playerglobals[(int)logicalgamerindex].ConfiscateGun();
            if (cardFound)
            {
    			// Living players are counted so the banner can drop the player tag for a lone
    			// survivor: player three with two players alive sees "P3 NEW CARD!", while a
    			// single living player sees just "NEW CARD!".
    			int playerCount = 0;
    			foreach (Player player in fightscene.Players)
    			{
    				if (player.IsAlive) playerCount++;
    			}
            	// Centred across the title-safe width and placed 525 below the title-safe Y
            	// offset.
            	Vector2 pos = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, Global.ForcedTitleSafeAreaY + 525);
            	// Index One, and any index not matched below, keeps the "P1 " tag.
            	string header = "P1 ";
            	if (this.logicalgamerindex == LogicalGamerIndex.Two) header = "P2 ";
            	if (this.logicalgamerindex == LogicalGamerIndex.Three) header = "P3 ";
            	if (this.logicalgamerindex == LogicalGamerIndex.Four) header = "P4 ";
                if (playerCount == 1) header = "";
            	this.level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, pos, header + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0.25f, 0f);
            }
        }
       
#region Controls
                
        /// <summary>
        /// Reached from PressPunchButton while specialengaged is set. It does nothing in the air
        /// and otherwise dispatches on character type.
        /// </summary>
        public void PressPunchSpecial()
        {
        	if (!this.isOnGround) return;
        
            switch (this.type)
            {
                case ValtaRaMember.kid:
                    // The slingshot fires only while animation 61 is playing. The pose switches to
                    // 63 and is locked into idle, walk and jump before the cost check, so the pose
                    // changes even when the shot is then refused.
                    if (this.sprite.Playing == 61)
                    {
                        this.sprite.PlayAnimation(this.level, this.fightAnimation, 63);
                        this.idleanimation = 63;
                        this.walkanimation = 63;
                        this.jumpanimation = 63;

                        // The cost shrinks with specialattributevalue in integer arithmetic:
                        // 5*(v*2) is divided by 100 and truncated, so v = 10 gives 5 - 1 = 4 and v
                        // = 25 gives 5 - 2 = 3.
                        int spcost3 = 5 - 5*(specialattributevalue*2)/100;
                        if (this.skill >= spcost3)
                            this.skill -= spcost3;
                        else
                        {
                            // This break leaves the whole switch, so a refused shot also skips the
                            // keyboard-only fallback below.
                            NotEnoughSpecial();
                            break;
                        }

                        FireSlingShot();
                    }
                    // Keyboard-only play never enters the aiming pose because PressSpecialButton
                    // skips it, so a single combined firing animation is used instead, unless
                    // animation 184 is already running.
                    if (Global.KEYBOARDONLY && this.sprite.Playing != 184)
                        FireSlingShotOneAnimation();

                    break;

                case ValtaRaMember.preston:
                case ValtaRaMember.steve:
                case ValtaRaMember.milkman:
                    // Gun characters fire only while animation 171 plays. Unlike the slingshot,
                    // the cost is checked first, and the 173 pose is set only after payment.
                    if (this.sprite.Playing == 171)
                    {
                        int spcost4 = 5 - 5 * (specialattributevalue * 2) / 100;
                        if (this.skill >= spcost4)
                            this.skill -= spcost4;
                        else
                        {
                            NotEnoughSpecial();
                            break;
                        }
                        this.sprite.PlayAnimation(this.level, this.fightAnimation, 173);
                        this.idleanimation = 173;
                        this.walkanimation = 173;
                        this.jumpanimation = 173;

                        FirePistol();
                    }
                    if (Global.KEYBOARDONLY && this.sprite.Playing != 186)
                        FireGunOneAnimation();

                    break;

                case ValtaRaMember.ogrady:
                    // The stun gun needs the player to be not running, empty-handed and not in the
                    // hit animation. It is also refused during the blunt swings, 30, 50 to 54, 66,
                    // 68 and the jabs 2 and 3, so it cannot cut into those.
                    if (!this.isRunning && !this.isHoldingObject && this.sprite.Playing != this.hitanimationnumber)
                    {
                        if (this.sprite.Playing == 30 || this.sprite.Playing == this.swingbluntanimation
                        || this.sprite.Playing == this.swingandthrowbluntanimation)
                            break;
                        if (this.sprite.Playing > 49 && this.sprite.Playing < 55)
                            break;
                        if (this.sprite.Playing == 66 || this.sprite.Playing == 2 || this.sprite.Playing == 3 || this.sprite.Playing == 68)
                            break;

                        // Three times the base cost of the projectile specials: v = 10 gives 15 -
                        // 15*20/100 = 12.
                        int spcost2 = 15 - 15*(specialattributevalue*2)/100;
                        if (this.skill >= spcost2)
                            this.skill -= spcost2;
                        else
                        {
                            NotEnoughSpecial();
                            break;
                        }

                        UseStunGun();
                    }
                    break;

                // These cases start their moves without any cost check in this method.
                case ValtaRaMember.beekeeper:
                case ValtaRaMember.robotunicorn:

                    ThrowBee();
                    break;

                case ValtaRaMember.goldmohamed:
                    ThrowFireball();
                    break;

                case ValtaRaMember.decapitan:
                case ValtaRaMember.redmohamed:
                    CockSuperManPunch();
                    break;

                case ValtaRaMember.hella:
                    HeartSpinKick();
                    break;

                case ValtaRaMember.steroid:
                    CockSuperManPunch();
                    break;


                case ValtaRaMember.drkarate:
                	// The drkarate fireball needs perk slot 23 of this character to be non-zero,
                	// unless debug mode is on.
                	if (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 23] == 0 && !Global.DebugMode)  break;

                    ThrowFireball();
                    break;

                case ValtaRaMember.zotmeister:
                case ValtaRaMember.greenmohamed:
                case ValtaRaMember.alhazardous:
                    ThrowFireball();
                    break;


                case ValtaRaMember.ash:
                    StartPsychicPush();
                    break;

                case ValtaRaMember.kodoshin:
                    KodoshinSpinKick();
                    break;

                case ValtaRaMember.lastboss:
                    SwordDash();
                    break;

                default:

                    // Fallback for types without a punch special: a plain jab, chosen as animation
                    // 2 or 3 with equal odds (6 of the 12 values each), unless a jab is already
                    // running.
                    if (this.sprite.Playing != 2 && this.sprite.Playing != 3)
                    {
                        Random rand1 = new Random();

                        int randomScore = rand1.Next(12) + 1; // randomly generates a score from 1-12
                        if (randomScore > 6)
                        {                            
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, 2);
                        }
                        else
                        {
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, 3);
                        }
                    }
                    break;
            }
    }
        
		/// <summary>
		/// Works only on the ground and is blocked while carrying a person. The kid slide, wolfman
		/// roll, flash kick group and robotunicorn dash also require PositionZ above -5, so they
		/// ignore the input mid-jump.
		/// </summary>
		public void PressKickSpecial()
		{
			if (!this.isOnGround) return;        
			if (this.isHoldingPersonOverhead || this.IsHoldingPerson) return;
			// Types with no case here, such as default fighters, do nothing.
			switch (this.type)
			{
			case ValtaRaMember.kid:

				if (this.PositionZ > -5f) CockKidSlide();

				break;

			case ValtaRaMember.wolfman:

				if (this.PositionZ > -5f) CockWolfRoll();

				break;

			case ValtaRaMember.ogrady:

				CockRiotKick();

				break;

			case ValtaRaMember.hella:
          case ValtaRaMember.zotmeister:

              StartSweepDash();

              break;

          case ValtaRaMember.beekeeper:

              BeeKeeperSpinningFlashKick();

              break;

          case ValtaRaMember.preston:

              SpinningFlashKick();

              break;

          case ValtaRaMember.decapitan:

              LegSweep();

              break;

          case ValtaRaMember.drkarate:
          case ValtaRaMember.kodoshin:
          case ValtaRaMember.milkman:
          case ValtaRaMember.lastboss:
          case ValtaRaMember.greenmohamed:

              if (this.PositionZ > -5f)
                  FlashKick();

              break;

          case ValtaRaMember.robotunicorn:

              if (this.PositionZ > -5f)
                  RobotUnicornDash();

              break;

          case ValtaRaMember.steroid:

              StartGroundStomp();

              break;

          case ValtaRaMember.redmohamed:
          case ValtaRaMember.goldmohamed:
              StartGroundStomp();

              break;


          case ValtaRaMember.ash:
          case ValtaRaMember.alhazardous:
              SpinningFlashKick();
              break;

          case ValtaRaMember.steve:
              FlashKick();
              break;
      }
  }
        
		/// <summary>
		/// Works only on the ground with empty hands and while not held. Each case computes its own
		/// cost using the same integer discount as the punch specials.
		/// </summary>
		public void PressGrabSpecial()
		{

			if (!this.isOnGround || this.isHoldingObjectOverhead || this.IsHoldingObject || this.isHoldingPersonOverhead || this.isHeldByPerson) return;

			int spcost = 0;

			switch (this.type)
			{
			case ValtaRaMember.drkarate:
				// drkarate pays 5, scaled by the attribute, before the backfist. A shortfall
				// reports NotEnoughSpecial and leaves skill unchanged.
				spcost = 5 - 5*(specialattributevalue*2)/100;
				if (this.skill >= spcost)
					this.skill -= spcost;
				else 
				{
					NotEnoughSpecial();
					break;
				}

				FreeSpinningBackFist();

				break;

			case ValtaRaMember.decapitan:
				// The bomb costs 75 scaled (v = 10 gives 60), but the cost is only checked here,
				// not subtracted.
				spcost = 75 - 75*(specialattributevalue*2)/100;
				if (this.skill < spcost)
				{
					NotEnoughSpecial();
					break;
				}
				StartPlantBomb();
				break;

			case ValtaRaMember.beekeeper:
          case ValtaRaMember.robotunicorn:


              // The same check-only pattern at 20 scaled for the bee spin kick.
              spcost = 20 - 20 * (specialattributevalue * 2) / 100;
              if (this.skill < spcost)
              {
                  NotEnoughSpecial();
                  break;
              }
              BeeSpinKick();
              break;

          case ValtaRaMember.kid:
              // The grenade needs animation 61 and perk slot 22 (or debug mode). The pose switches
              // to 63 before the 50-point scaled cost is checked.
              if (this.sprite.Playing == 61)
              {
                  if (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 22] == 1 || Global.DebugMode)
                  {
                      this.sprite.PlayAnimation(this.level, this.fightAnimation, 63);
                      this.idleanimation = 63;
                      this.walkanimation = 63;
                      this.jumpanimation = 63;

                      spcost = 50 - 50 * (specialattributevalue * 2) / 100;
                      if (this.skill >= spcost)
                          this.skill -= spcost;
                      else
                      {
                          NotEnoughSpecial();
                          break;
                      }
                      FireSlingShotGrenade();
                  }
              }
              // As with the slingshot, keyboard-only play uses the one-animation grenade shot
              // unless animation 184 is playing.
              if (Global.KEYBOARDONLY && this.sprite.Playing != 184)
                  FireSlingShotGrenadeOneAnimation();
              break;
        	}
       	}

        /// <summary>
        /// Enemies and auto-scrolling scenes cannot use this heal; otherwise it calls SmallFirstAid
        /// with 20.
        /// </summary>
        public void PullLeftTriggerSpecial()
        {
            if(this.isEnemy == true)
                return;

            if (this.fightscene.IsAutoScroll)
                return;

            SmallFirstAid(20);
        }
        
        /// <summary>
        /// Trigger abilities are gated by perk slots: 20 for beekeeper projectiles following and 22
        /// for hella's followers. Debug mode bypasses both, and other types do nothing.
        /// </summary>
        public void PullLeftTrigger()
        {
            switch (this.type)
            {
                case ValtaRaMember.beekeeper:
                	if (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 20] == 1 || Global.DebugMode)
                    	MakeProjectilesFollow();
                    break;

                case ValtaRaMember.hella:
                	if (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 22] == 1 || Global.DebugMode)
                    	MakePeopleFollow();
                    break;
            }
        }

        /// <summary>
        /// Dispatch order matters: animation locks, then the running roll, then the hold latch and
        /// escape mashing. After that comes a priority chain: held person, blunt object, knife,
        /// other object, overhead person, special, and finally a plain attack.
        /// </summary>
        public void PressPunchButton() // When pressing the X button, controls punch, body slam, swing, 
        {
            if (this.Type == ValtaRaMember.lastboss)
            {
                PressPunchButtonLastBoss();
                return;
            }

            // These animations block punching entirely, before the roll or the latch are even
            // considered.
            if (this.sprite.Playing == 122 || this.sprite.Playing == 113 || this.sprite.Playing == 138 || this.sprite.Playing == 31
            || this.sprite.Playing == 198 || this.sprite.Playing == 193 || this.sprite.Playing == 194) 
                  return;

            // A punch while running with nothing carried becomes roll animation 69 and returns
            // before the latch is taken.
            if (this.isRunning == true && this.isHoldingObjectOverhead == false && this.IsHoldingObject == false && this.isHoldingPersonOverhead == false)
            {
                this.sprite.PlayAnimation(this.level, this.fightAnimation, 69);
                this.isRolling = true;
                return;
            }

            // While the latch is set, presses are ignored; this method sets it but never clears
            // it.
            if (isholdingpunchbutton)
                return;
            else
                isholdingpunchbutton = true;

            // While held, each new press counts toward escape, and the holder releases the player
            // when the count reaches exactly 13.
            if (this.IsHeldByPerson == true)
            {
            this.pressestoescape += 1;

                if(this.pressestoescape == 13)
                    this.heldby.ReleasePlayer();

                return;
            }

            if(this.isRunning == true) // This is not exactly right.  Not all animations stop running.
                this.isRunning = false;

            // Even after the latch is taken, the swing animations, 137 and the chain animations 50
            // to 54 still swallow the press.
            if (this.sprite.Playing == 30 || this.sprite.Playing == this.swingbluntanimation
                || this.sprite.Playing == this.swingandthrowbluntanimation  || this.sprite.Playing == 137) 
                    return;

            if (this.sprite.Playing > 49 && this.sprite.Playing < 55) 
                    return;

            // Carrying a person on the ground turns the punch into a character-specific hold
            // attack, with HeadButt for any type not listed.
            if (this.IsHoldingPerson == true && this.isOnGround == true)
            {
                if (this.type == ValtaRaMember.kid)
                    Pounce();

                else if (this.type == ValtaRaMember.ogrady)
                    CraneKick();
                else if(this.type == ValtaRaMember.hella)
                    Kiss();
                else if(this.type == ValtaRaMember.decapitan)
                    ThrowAndKick();
                else if(this.type == ValtaRaMember.zotmeister)
                    ThrowAndKick();
                else if(this.type == ValtaRaMember.steroid)
                    Pummel();
                else if(this.type == ValtaRaMember.ash)
                    KissToPunch();
                else
                    HeadButt(); 
            }

            else if (this.isHoldingObject == true && this.liftedobject.IsBlunt == true)
            {
                Swing();
            }

            else if (this.isHoldingObject == true && this.liftedobject.IsKnife == true)
            {
                ThrowKnife();
            }

            else if (this.isHoldingObject == true)
            {
                ThrowObject();
            }

            else if (this.isHoldingPersonOverhead == true)
            {
                ThrowPerson();
            }

            else if (this.specialengaged == true)
            {
                PressPunchSpecial();
            }
            
            else
            {
                // When the holstered pose is current (see ReleaseSpecialButton), SpecialHolstered
                // runs first and the attack logic below still proceeds.
                if (this.idleanimation == 172) // holstered animation for preston
                {
                    SpecialHolstered();
                }

                // Early in animation 5 or 123 (frame below 4), a punch with perk slot 0 unlocked
                // cancels into SpinKick(true).
                if ((this.sprite.Playing == 5 || sprite.Playing == 123) && this.sprite.FrameIndex < 4
                    && (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 0] == 1 || Global.DebugMode))
                {
                    SpinKick(true);
                }

                else if (PositionZ < -20)
                {
                     // Below -20 on Z, the punch becomes a jump splash instead of a ground attack.
                     this.JumpSplash();
                }

                else
                {
                    // No swoosh plays while the jump animation is current.
                    if (this.sprite.Playing != this.jumpanimation)
                    	PlaySwooshSound();
                    if (this.sprite.Playing != 2 && this.sprite.Playing != 3)
                    {
                    	// With a chain of more than 3 hits and GetRandom above 50, some types play
                    	// a finisher and return. steroid, kid, beekeeper and unlisted types fall
                    	// through to the normal jab.
                    	if (hitchain > 3 && fightscene.GetRandom() > 50)
                    	{
                    		switch (type)
                    		{
                    		case ValtaRaMember.decapitan: // powerslam
                    			this.sprite.PlayAnimation(this.level, this.fightAnimation, 137); return;
                    		case ValtaRaMember.steroid:
                    			break;
                    		case ValtaRaMember.drkarate: // spinning back fist
								FreeSpinningBackFist();
                    			return;
                    		case ValtaRaMember.hella: // stylish heartkick
                    		case ValtaRaMember.ash: // Stylish punch
                    			this.sprite.PlayAnimation(this.level, this.fightAnimation, 138); return;
                    		case ValtaRaMember.kid:
                    			break;
                    		case ValtaRaMember.ogrady: // finishing power punch
                    			sprite.PlayAnimation(this.level, this.fightAnimation, 142); return;
                    		case ValtaRaMember.preston: // finishing power punch
                    			sprite.PlayAnimation(this.level, this.fightAnimation, 142); return;
                    		case ValtaRaMember.beekeeper:
                    			break;
                    		}
                    	}

                        // Jab choice: values 7 to 12 give animation 2, values 1 to 6 give 3.
                        Random rand1 = new Random();

                        int randomScore = rand1.Next(12) + 1; // randomly generates a score from 1-12
                        if (randomScore > 6)
                        {                            
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, 2);
                        }
                        else
                        {
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, 3);
                        }
                    }
                    else if (this.sprite.Playing == 2)
                    {
                        // Pressing again during jab 2 before frame 4 chains to 49, and during jab
                        // 3 before frame 9 chains to 50. Later frames ignore the press.
                        if(this.sprite.FrameIndex < 4)
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, 49, true);
                    }
                    else
                    {
                        if (this.sprite.FrameIndex < 9)
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, 50, true);
                    }
                }
            }
        }

        /// <summary>
        /// Sword variant for lastboss, entered before any of PressPunchButton's checks. It has no
        /// carried-object branches, and the jump splash takes priority over the special here.
        /// </summary>
        public void PressPunchButtonLastBoss() // When pressing the X button for Kaito Morinaga, controls punch, body slam, swing, 
        {
            // Its own attack animations 156, 157 and 163, and levitation, block the press.
            if (this.sprite.Playing == 156 || this.sprite.Playing == 157 || this.sprite.Playing == 163 || this.IsLevitating == true)
                return;

            if (this.isRunning == true && this.isHoldingObjectOverhead == false && this.IsHoldingObject == false && this.isHoldingPersonOverhead == false && this.isHoldingPersonOverhead == false)
            {
                this.sprite.PlayAnimation(this.level, this.fightAnimation, 69);
                this.isRolling = true;
                return;
            }

            if (isholdingpunchbutton)
                return;
            else
                isholdingpunchbutton = true;

            if (this.IsHeldByPerson == true)
            {
                this.pressestoescape += 1;

                if (this.pressestoescape == 13)
                    this.heldby.ReleasePlayer();

                return;
            }

            if (this.isRunning == true) // This is not exactly right.  Not all animations stop running.
                this.isRunning = false;

            if (PositionZ < -20)
            {
                this.JumpSplash();
            }

            else if (this.specialengaged == true)
            {
                PressPunchSpecial();
            }

            else 
            {
                if (this.sprite.Playing != this.jumpanimation)
                    PlaySwordSwooshSound();
                // A chain above 4 hits with GetRandom below 50 plays finisher 163 in place of a
                // normal slash.
                if (this.hitchain > 4 && fightscene.GetRandom() < 50)
                {
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 163);
                    return;
                }

                // Early in animation 159 (frame below 4), perk slot 0 or debug mode cancels into
                // SpinKick(true) and returns.
                if (this.sprite.Playing == 159 && this.sprite.FrameIndex < 4)
                {
                    if (Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 0] == 1 || Global.DebugMode)
                    {
                        SpinKick(true);
                        return;
                    }
                }

                // Equal-odds pick between slashes 156 and 157.
                Random rand1 = new Random();

                int randomScore = rand1.Next(12) + 1; // randomly generates a score from 1-12
                if (randomScore > 6)
                {
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 156);
                }
                else
                {
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 157);
                }
            }
        }
        
        /// <summary>
        /// Blocked by the swing animations, 183, 193, 194 and 31, by being held, and by any
        /// animation whose AnimationIsDash entry exceeds 1.
        /// </summary>
        public void PressKickButton() // When pressing the A button, controls kick, gun-shoot, throw weapon, etc.
        {
            if (this.sprite.Playing == this.swingbluntanimation
            || this.sprite.Playing == this.swingandthrowbluntanimation || this.sprite.Playing == 183
            || this.sprite.Playing == 193 || this.sprite.Playing == 194 || this.isHeldByPerson || this.sprite.Playing == 31
            || this.fightAnimation.AnimationIsDash[this.sprite.Playing] > 1)
            return;
            // Kicking during 182 moves to 183 and nothing else happens.
            if (this.sprite.Playing == 182)
            {
            	this.sprite.PlayAnimation(this.level, this.fightAnimation, 183);
                     return;
            }

            // For these types an engaged special should reach PressKickSpecial, so their running
            // roll is suppressed while it is engaged.
            bool isExceptionChar = false;
            if(this.type == ValtaRaMember.kid || this.type == ValtaRaMember.beekeeper || 
                this.type == ValtaRaMember.preston || this.type == ValtaRaMember.robotunicorn || 
                this.type == ValtaRaMember.ash || this.type == ValtaRaMember.steve || 
                this.type == ValtaRaMember.milkman || this.type == ValtaRaMember.kodoshin)
            {
                if(this.specialengaged == true)
                    isExceptionChar = true;
            }
            
            // Because && binds tighter than ||, lastboss rolls whenever it is running, regardless
            // of what it carries. Other types roll only when not an exception and empty-handed.
            if (this.isRunning == true && (isExceptionChar == false && this.isHoldingObjectOverhead == false && this.IsHoldingObject == false && this.isHoldingPersonOverhead == false
            || this.type == ValtaRaMember.lastboss))
            {
                this.sprite.PlayAnimation(this.level, this.fightAnimation, 69);
                this.isRolling = true;
                return;
            }

            if (isholdingkickbutton)
                return;
            else
                isholdingkickbutton = true;

            // A held knife is thrown, a blunt object goes to ThrowWeapon, and anything else to
            // ThrowObject; lastboss skips this branch.
            if (this.isHoldingObject == true && this.type != ValtaRaMember.lastboss)
            {
                if (this.liftedobject.IsKnife == true)
                {
                    ThrowKnife();
                }
                else if (this.liftedobject.IsBlunt == true)
                {
                    ThrowWeapon();
                }
                else
                {
                    ThrowObject();
                }
            }
            
            else if (this.IsHoldingPerson == true && this.isOnGround == true)
            {
                // On the ground with a held person, kid flip kicks and every other type hoists.
                if (this.type == ValtaRaMember.kid)
                    FlipKick();
                else
                    Hoist();
            }
            else if (this.isHoldingPersonOverhead == true && this.isOnGround == false)
            {
                    // Overhead and airborne gives a jump slam. Overhead on the ground falls
                    // through to the later branches, where the plain kick itself is refused.
                    JumpSlam();
            }
            
            else if (this.specialengaged == true)
            {
                PressKickSpecial();
            }

            else
            {
                if (this.idleanimation == 172)
                {
                    SpecialHolstered();
                }

                // A non-zero stomp target takes priority over every other plain kick; zero means
                // nothing to stomp.
                int stompTarget = this.TestStompCollision();
                if (stompTarget != 0)
                {
                	Stomp(stompTarget);
                }
                else if (this.sprite.Playing == 2 && this.sprite.FrameIndex < 4)
                {
                    // Early in jab 2 or 3, the kick chains into 49 or 50 just as a second punch
                    // would.
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 49, true);
                }
                else if (this.sprite.Playing == 3 && this.sprite.FrameIndex < 9)
                {
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 50, true);
                }
                else if (PositionZ < -20)
                {
                   // Below -20 on Z, a low jump kick replaces the ground kick.
                   this.LowJumpKick();
                }
                else
                {
                    // Ground kicks scale with hitchain: above 30 gives a jumping spin kick flagged
                    // as combo-started, above 15 gives SpinKick(false), otherwise Kick. For
                    // example, a chain of 20 gives SpinKick(false). No kick restarts while the
                    // kick animation or 123 is playing.
                    if(this.sprite.Playing != this.kickanimation && this.sprite.Playing != 123 && this.isHoldingPersonOverhead == false)
                    {
                        PlaySwooshSound();
                        if(this.hitchain > 30)
                        {
                            JumpingSpinKick();
                            this.SpinningKickInitiatedFromCombo = true;
                        }
                        else if(this.hitchain > 15)
                            SpinKick(false);
                        else
                            Kick();
                    }
                }
            }
        }
        
        public void PressBButtonInteractButton()
        {
            // The latch is taken before the checks, so a press rejected for being airborne, held,
            // running or in animation 158 still counts as held.
            if(isholdingbinteractionbutton) return; else this.isholdingbinteractionbutton = true;

            if (this.isHeldByPerson == true || this.PositionZ > 0 || this.isOnGround == false)
                return;
            if (this.sprite.Playing == 158) return;
            if (this.isRunning == true) return;

            // lastboss uses its own lift test. On success, both paths stop movement and disengage
            // the special.
            if (this.type == ValtaRaMember.lastboss) // Kaito Morinaga
            {
                if (this.TestLiftCollisionLastBoss())
                {
                    this.movement = 0f;
                    this.specialengaged = false;
                }
            }
            else
            {
                if (this.TestLiftCollision())
                {
                    this.movement = 0f;
                    this.specialengaged = false;
                }
            }
        }

        public void PressGrabButton()
        {
            // lastboss is diverted before the latch and animation checks.
            if (this.type == ValtaRaMember.lastboss) // Kaito Morinaga
            {
                PressGrabButtonLastBoss();
                return;
            }

            if (this.isholdinggrabbutton == true || this.sprite.Playing == 31 || this.sprite.Playing == 193
            || this.sprite.Playing == 194)
                return;

            // A grab while running with empty hands rolls without taking the latch. Running while
            // carrying reaches the return further down.
            if (this.isRunning == true)
            {
                if (this.isHoldingObjectOverhead == false && this.IsHoldingObject == false && this.isHoldingPersonOverhead == false || this.type == ValtaRaMember.lastboss)
                {
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 69);
                    this.isRolling = true;
                    return;
                }
            }

            // The latch is set after the roll, so every later return still leaves it taken.
            this.isholdinggrabbutton = true;
            if (this.idleanimation == 172) // holstered animation for preston
            {
                SpecialHolstered();
            }

            if (this.specialengaged == true)
            {
                PressGrabSpecial();
                return;
            }
            else if (this.isHeldByPerson == true || this.PositionZ > 0 || this.isOnGround == false)
            {
                // While held or airborne, a helicopter collision is checked only in fight scene
                // type 38.
                if (this.fightscene.Type == 38)
                    this.TestHelicopterCollision();
                return;
            }            
            if (this.isRunning == true)
                return;


            else if (this.isHoldingObject == false && this.isHoldingPersonOverhead == false && this.isHoldingPerson == false) // nothing in hands
            {
                // With empty hands, lifting a nearby object wins over grabbing a person.
                if (this.TestLiftCollision())
                {
                    this.movement = 0f;
                    this.specialengaged = false;
                }
                else
                {
                    GrabForPerson(); // for regular thugs
                }
            }

            else if (this.isHoldingObject == true)
            {
                // The set-down animation depends on the object kind; 36 serves any object that is
                // neither blunt nor a knife.
                if (this.liftedobject.IsBlunt == true)
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, this.setdownbluntanimation); //blunt setdown
                else if (this.liftedobject.IsKnife == true)
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, this.setdownknifeanimation); //knife setdown
                else
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 36); // object setdown
            }
            else if (this.IsHoldingPerson == true && this.isOnGround == true)
            {
                if (this.type == ValtaRaMember.robotunicorn)
                    FlipKick();
                else
                    Knee();
            }
            else if (this.IsHoldingPersonOverhead == true && this.isOnGround == true)
            {
                // steroid, perk slot 10 or debug mode turns the overhead grab into a back breaker;
                // other types start DropPerson.
                if (this.type == ValtaRaMember.steroid || Global.playerglobals[(int)this.logicalgamerindex].PerksUnlocked[(int)this.type, 10] == 1 || Global.DebugMode)
                    BackBreaker();
                else
                    DropPerson();
            }
        }

        public void PressGrabButtonLastBoss()
        {
            // Grabbing during 182 returns to the jump animation and ends levitation. This runs
            // ahead of the latch, so it works even while the button is still held.
            if (this.sprite.Playing == 182)
            {
                this.sprite.PlayAnimation(this.level, this.fightAnimation, this.jumpanimation);
                this.IsLevitating = false;
                return;
            }

            if (this.isholdinggrabbutton == true)
                return;

            this.isholdinggrabbutton = true;
           
            if (this.isHeldByPerson == true || this.PositionZ > 0 || this.isOnGround == false)
            {
                if (this.fightscene.Type == 38)
                    this.TestHelicopterCollision();
                return;
            }
            if (this.sprite.Playing == 158) return;
            if (this.isRunning == true)
                return;

            if (this.TestLiftCollisionLastBoss()) // This is the sword decapitos
            {
                this.movement = 0f;
                this.specialengaged = false;
            
            }
            else
            {
                // Failing to lift anything, the grab becomes sword animation 158 with its swoosh
                // sound.
                PlaySwordSwooshSound();
                this.sprite.PlayAnimation(this.level, this.fightAnimation, 158);
            }
        }
        
        public void PressJumpButton()
        {
            if (this.sprite.Playing == 193) return;
            
            // Acts only with the special engaged: preston below -10 on Z flash kicks, and lastboss
            // with at least 50 skill sets startedLevitate.
            if(this.specialengaged == true)
            {
                if(this.PositionZ < -10 && this.type == ValtaRaMember.preston)
                {
                    FlashKick();
                    return;
                }

                if (this.type == ValtaRaMember.lastboss && this.skill >= 50f)
                {
                    this.startedLevitate = true;
                }
            }
        }
        
        public void PressVisionButton()
        {
            // Toggles the scene's vision flag together with the matching view call. UnlockDoors is
            // called on every press that passes the latch, whichever way the vision switched.
            if(this.isholdingvisionbutton == true) return;

            this.isholdingvisionbutton = true;
            if (fightscene.TheyLiveVisionOn == true)
            {
                fightscene.TheyLiveVisionOn = false;
                fightscene.TheyLiveViewOff();
            }
            else
            {
                fightscene.TheyLiveVisionOn = true;
                fightscene.TheyLiveViewOn();
            }
            
            fightscene.UnlockDoors();
        }
        public void PressSpecialButton()
        {
            // Downed players ignore the press. Every other press first runs HandlePowerAura, then
            // usually sets specialengaged, which reroutes punch, kick and grab to their special
            // handlers.
            if (this.IsDown == true)
                return;

            this.HandlePowerAura();
            switch (this.type)
            {
                case ValtaRaMember.kid:
                    // The kid engages only when not already engaged, not running, empty-handed and
                    // not being hit. Keyboard-only play skips the 60 pose but still engages, which
                    // makes PressPunchSpecial use the one-animation shot.
                    if (this.specialengaged == false && this.isRunning == false && this.isHoldingObject == false && this.sprite.Playing != this.hitanimationnumber)
                    {
                    	if (!Global.KEYBOARDONLY)
                    	{
                        this.sprite.PlayAnimation(this.level, this.fightAnimation, 60); // shoot slingshot
                        this.idleanimation = 60;
                        this.walkanimation = 60;
                        this.jumpanimation = 60;
                    	}
                        this.specialengaged = true;
                    }
                    break;

                case ValtaRaMember.preston:
                case ValtaRaMember.steve:
                case ValtaRaMember.milkman:
                    // Gun users also require no carried person. The draw pose 170 is locked into
                    // idle, walk and jump.
                    if (this.specialengaged == false && this.isHoldingPerson == false && this.isHoldingPersonOverhead == false 
                        && this.isRunning == false && this.isHoldingObject == false && this.sprite.Playing != this.hitanimationnumber)
                    {
                    	if (!Global.KEYBOARDONLY)
						{
                        this.sprite.PlayAnimation(this.level, this.fightAnimation, 170);
                        this.idleanimation = 170;
                        this.walkanimation = 170;
                        this.jumpanimation = 170;
						}
                        this.specialengaged = true;
                    }
                    break;

				// These cases engage unconditionally and with no pose, the same as default.
				case ValtaRaMember.ogrady:
                    this.specialengaged = true;
                    break;

                case ValtaRaMember.beekeeper:

                    this.specialengaged = true;
                    break;

                case ValtaRaMember.hella:
                    this.specialengaged = true;
                    break;

                default:
                    this.specialengaged = true;
                    break;
            }
        }
        public virtual void HandlePowerAura() // people get out of the way during special    
        {
            // SpecialStartedFromKeyboard suppresses the aura for exactly one call and is cleared
            // on every path. While felltodeath is set, the aura is never activated.
            if(this.felltodeath || this.SpecialStartedFromKeyboard)
            {
                this.SpecialStartedFromKeyboard = false;
                return;
            }
            
            this.SpecialStartedFromKeyboard = false;
            if (poweraura.IsActive == false)
                poweraura.Activate();
        }
        
        public void ReleaseSpecialButton()
        {
            // Every path clears specialengaged. The kid returns the slingshot with 62, and gun
            // users get the holstered 172 pose, which punch, kick and grab later detect in order
            // to call SpecialHolstered. Keyboard-only play skips both poses.
            switch (this.type)
            {
                case ValtaRaMember.kid:
                	if (!Global.KEYBOARDONLY)
                	{
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 62); // return slingshot
                    this.idleanimation = 62;
                    this.walkanimation = 62;
                    this.jumpanimation = 62;
                	}
                    this.specialengaged = false;
                    break;

                case ValtaRaMember.preston:
                case ValtaRaMember.steve:
                case ValtaRaMember.milkman:
                	if (!Global.KEYBOARDONLY)
                	{
                    this.sprite.PlayAnimation(this.level, this.fightAnimation, 172); // holster gun
                    this.idleanimation = 172;
                    this.walkanimation = 172;
                    this.jumpanimation = 172;
                	}
					this.specialengaged = false;
                    break;

                case ValtaRaMember.ogrady:
                    this.specialengaged = false;
                    break;

                // These named cases behave exactly like default.
                case ValtaRaMember.decapitan:
                case ValtaRaMember.ash:
                case ValtaRaMember.kodoshin:
                case ValtaRaMember.wolfman:
                default:
                    this.specialengaged = false;
                    break;
            }
        }
        
        /// <summary>
        /// Saves the idle animation before replacing it with the talk animation; StopTalk restores
        /// from that saved value.
        /// </summary>
        public void Talk()
        {
            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.talkanimation);
            this.storedidleanimation = this.idleanimation;
            this.idleanimation = this.talkanimation;
        }
        
        public void StopTalk()
        {
            // Animation 191 blocks the restore, leaving idle set to the talk animation.
            if (this.sprite.Playing == 191)
                return;

            this.idleanimation = this.storedidleanimation;
            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.storedidleanimation);
            this.idleanimation = this.storedidleanimation;
        }
        
        /// <summary>
        /// Plays the saved idle animation rather than the current one, and zeros both movement
        /// inputs and velocity so the player stands still.
        /// </summary>
        public void PlayIdleAnimation()
        {
            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.storedidleanimation);
            this.movement = 0.0f;
			this.movementy = 0.0f;
            this.velocity.X = 0;
            this.velocity.Y = 0;
        }
        
        /// <summary>
        /// Same as PlayIdleAnimation, but also turns off leg replacement and resets its timer.
        /// </summary>
        public void PlayElevatorIdleAnimation()
        {
            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.storedidleanimation);
            this.movement = 0.0f;
			this.movementy = 0.0f;
            this.velocity.X = 0;
            this.velocity.Y = 0;
            this.replacelegs = false;
            this.StartReplaceLegTimer = 0f;
        }
        
        public void StartCutscene()
        {
            // Saves idle, cancels dash, run and levitation, and hands control to the cutscene. A
            // holstered 172 idle becomes the default idle instead.
            this.storedidleanimation = this.idleanimation;
            this.isDashing = false;
            this.StopDashing();
            this.isRunning = false; 
            this.IsLevitating = false;
            this.PlayerControl = PlayerControlState.cutscene;
            
            if (this.idleanimation == 172)
            {
                this.idleanimation = this.defaultidleanimation;
            }
        }

        
        /// <summary>
        /// Like StartCutscene, except levitation is left unchanged.
        /// </summary>
        public void StartTutorial()
        {
            this.storedidleanimation = this.idleanimation;
            this.isDashing = false;
            this.StopDashing();
            this.isRunning = false; 
            this.PlayerControl = PlayerControlState.tutorial;
            
            if (this.idleanimation == 172)
            {
                this.idleanimation = this.defaultidleanimation;
            }
        }
        
        /// <summary>
        /// Returns control and plays the current idleanimation rather than the saved one; after
        /// StartCutscene this is the default idle if it had been 172.
        /// </summary>
        public void EndCutScene()
        {
            this.PlayerControl = PlayerControlState.player;
            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.idleanimation);
        }
#endregion
    }
}

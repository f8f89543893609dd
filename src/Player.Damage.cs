/*
 * Handles how a player character takes damage, goes down, dies or is revived and levels up, plus
 * the sound cues and projectile launches tied to its attacks. Incoming blows go through Hit or
 * HitByExplosion, which run a chain of early exits (invincibility, being held, carried people or
 * objects, parry, duck, dodge) before subtracting defense-reduced damage and, past a threshold,
 * knocking the player down. Death uses a phoenix revive while one is allowed; otherwise it marks
 * the player dead and fails the level once every player is dead. Special attacks are split into a
 * start step that pays skill and plays an animation, and separate Release and Fire methods that
 * spawn pooled projectiles. The aim methods overwrite the idle, walk and jump animation fields,
 * which SpecialHolstered and a knockdown set back to the defaults.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
	partial class Player
	{
		
		
		/// <summary>
		/// Raises this character's level in the shared per-gamer globals, where attribute column 0
		/// holds the level and column 2 gains two points each level, then grants rewards and shows
		/// a banner.
		/// </summary>
		public void LevelUp()
		{
			Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type,0] ++;
			int playerlevel = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type,0];
			// The threshold is computed for the new level plus one, so it always points at the
			// level after the one just reached.
			experience_nextlevel = experienceNeededForLevel(playerlevel+1);
			// Odd levels up to 35 each give one perk point: 1, 3, ..., 35 is eighteen points in
			// total, and no level above 35 gives one.
			if(playerlevel%2 == 1 && playerlevel <= 35)
			{
				Global.playerglobals[(int)logicalgamerindex].PerkPoints[(int)type]++;
			}
			
			Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type,2] += 2;
			
			if(!ragemodeon)
			{
				flashTime = 3.0f;
				flashType = 1;
			}
			// Levelling fully restores health and tops up skill by the full maximum.
			health = maxhealth;
			AddSkill(maxskill);
			
			string perktext = "";
			
			// Only the listed levels get the second banner line; every other level passes an empty
			// string.
			if(playerlevel == 1 || playerlevel == 3 || playerlevel == 5 || playerlevel == 7 || playerlevel == 9 || playerlevel == 11 || playerlevel == 13 || playerlevel == 15 || playerlevel == 17 || playerlevel == 19 || playerlevel == 21 || playerlevel == 25 || playerlevel == 27)
			{
				perktext = "PERK UNLOCKED";
			}
			
			// Living players are counted so the player prefix can be dropped when only one is
			// alive: with three alive P2 sees "P2 LEVELUP!", with one alive the banner reads just
			// "LEVELUP!".
			int rn = 0;
			foreach(Player pl in fightscene.Players)
			{
				if(pl.IsAlive == true)
				{
					rn ++;	
				}
				
			}
			
			string plname = "P1 ";
			if(logicalgamerindex == LogicalGamerIndex.Two)
			{
				plname = "P2 ";
			}
			else if(logicalgamerindex == LogicalGamerIndex.Three)
			{
				plname = "P3 ";
			}
			else if(logicalgamerindex == LogicalGamerIndex.Four)
			{
				plname = "P4 ";
			}
			
			if(rn == 1)
			{
				plname = "";
			}
			
			// The banner is centred horizontally in the title-safe area, 450 units below its
			// forced top edge, and plays the level-up sound at half the effects volume.
			level.GamePlayScreen.AddDynamicTextObject(1, new Vector2((Global.ForcedTitleSafeAreaX+fightscene.TitleSafeArea.Width/2), Global.ForcedTitleSafeAreaY+450), plname + "LEVELUP!", perktext, Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, 0, 0);
			
		}
		
		/// <summary>
		/// The base version never dodges; an override returning true makes Hit return after the
		/// parry and duck checks but before any damage, sound or combo is applied.
		/// </summary>
		public virtual bool DodgeHit(int power, Player hitbyplayer)
		{
			return false;
		}
		
		public void PlayIdle()
		{
			sprite.PlayAnimation(level, fightAnimation,idleanimation);	
		}
		
		/// <summary>
		/// Applies one blow. The guard clauses run in a fixed order and each early return means no
		/// damage: invincible, held by someone, airborne, carrying a person overhead (dropped
		/// instead), carrying a fragile object, parrying an attacker in front, ducking, an
		/// animation flagged as unhittable or, for explosions, already being down.
		/// </summary>
		public void Hit(int power, bool explosion, Person hitby, Player hitbyplayer, int knockback, bool playsound, bool causesblood = false, bool forceknockdown = false)
		{
			if(isInvincible == true) return;
			
			
			if(isHeldByPerson)
			{
				return;
			}
			if(!isOnGround)
			{
				return;	
			}
			
			if(isHoldingPersonOverhead)
			{
				DropPerson();
				return;
			}
			
			// A held object that is neither blunt nor a knife absorbs the hit: it is dropped with
			// a hit sound and no health is lost.
			if(isHoldingObject && liftedobject.IsBlunt == false && liftedobject.IsKnife == false)
			{
				Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[2], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, true, false);
				DropObject();	
				return;
			}
			
			// A parry blocks only non-explosive hits from a known attacker standing in front:
			// facing left with the attacker at a smaller X, or facing right with a larger X. Hits
			// from behind fall through to normal damage.
			if(sprite.Playing == 15) // parrying
			{
				if(hitby != null || hitbyplayer != null)
				{
					if(!explosion)
					{
						if(hitby != null)
						{
							
							if((facingLeft == true && hitby.Position.X < position.X) || (facingLeft == false && hitby.Position.X > position.X))
							{
								Block();
								return;	
							}
						}
						else if(hitbyplayer != null)
						{
							if((facingLeft == true && hitbyplayer.Position.X < position.X) || (facingLeft == false && hitbyplayer.Position.X > position.X))
							{
								Block();
								return;	
							}
						}
					}
				}
			}
			
			// Explosions skip the duck and per-animation hit checks, are ignored while already
			// down, and cancel a dash.
			if(explosion == false)
			{
				if(sprite.Playing == 18) // ducking
				{
					Duck();
					return;
				}
				if(sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing] == false) return;
			}
			else
			{
				if(IsDown) return;
				if(IsDashing)
				{
					StopDashing();	
				}
			}
			
			if(DodgeHit(power, hitbyplayer) == true)
			{
				return;	
			}

			// From here the hit counts: the blow is tallied and any held person is let go before
			// the reaction plays.
			fightscene.CountEnemyBlow();
			
				if(isHoldingPerson)
				{
					ReleasePerson();
				}

				Random rand = new Random();
				// r is 1 to 50, so values 1 to 9 (nine chances in fifty) pick reaction 20 and the
				// rest pick the normal reaction.
				int r = rand.Next(50)+1;
			
				if(r < 10)
				{
					hitanimationnumber = 20;
				}
				else
				{
					hitanimationnumber = 6; // hit reaction
				}

			
				// Carried-item reactions override the random choice for every character type
				// except the last boss.
				if(type != ValtaRaMember.lastboss)
				{
					if(isHoldingObject && liftedobject.IsKnife == false)
					{
						hitanimationnumber = 58; // hit while holding a glass bottle
					}
					if(isHoldingObject && liftedobject.IsKnife == true)
					{
						hitanimationnumber = hurtknifeanimation; // hit while holding a knife
					}
				}

			
			hurtTime = 0.05f;
			
			// During auto-scroll the player crashes instead, and the method returns before damage,
			// combo or knockdown are applied.
			if(fightscene.IsAutoScroll == false)
			{
				sprite.PlayAnimation(level, fightAnimation, hitanimationnumber);
				if(playsound == true)
				{
					PlayHitSound();
					
				}
			}
			else
			{
				Crash();
				return;
			}
			
			// Only hits on an enemy extend the attacker's combo chain.
			if(hitbyplayer != null && IsEnemy == true)
				hitbyplayer.AddToComboChain();
			
			// Each defense point removes 2% of the power: power 20 with defense 10 removes 20 -
			// 20*10*2/100 = 16 health. The knockdown meter below takes the full, unreduced power.
			health -= power - power*defense*2/100;
			kodamage += power;
			
			specialengaged = false;

			// A last-boss attacker always sprays blood on the side away from itself; the
			// causesblood flag is only consulted otherwise, and the spurt is not restarted while
			// it is still active.
			if(hitbyplayer != null && hitbyplayer.Type == ValtaRaMember.lastboss)
			{
				if(hitbyplayer.Position.X < Position.X)
				{
					fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, Position - new Vector2(-40,2), false, null);
				}
				else
				{
					fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, Position - new Vector2(40,2), false, null);
				}
			}
			
			
			else if(causesblood == true)
			{
				if(bloodspurt.IsActive == false)
					bloodspurt.ActivateWithPosition(Position - new Vector2(0,7));
			}
			
			// Knockdown happens when health drops strictly below zero, when accumulated raw power
			// reaches the KO limit scaled by the rage multiplier, or when forced.
			if(health < 0 || kodamage >= kodamagelimit*ragekodamagelimitmultipier || forceknockdown == true)
			{
				jumping = false;
				if(isHoldingObject == true && type != ValtaRaMember.lastboss)
					DropKO();

				sprite.PlayAnimation(level, fightAnimation, 8);
				
				knockdownTime = 1.0f;
				
				// Knockback needs a Person attacker and a random roll below the knockback value;
				// the player is pushed away from the attacker's X, and an attacker knockbackdown
				// of 100 also sets the vertical knockback direction.
				if(hitby != null)
				{
					if(knockback > fightscene.GetRandom())
					{
					knockbackTime = 0.4f;
						if(hitby.Position.X > Position.X)
							knockbackdirection = -1;
						else
							knockbackdirection = 1;
						
						if(hitby.knockbackdown == 100)
						{
							knockbackdirectiony = 1;
						}
						else 
							knockbackdirectiony = 0;
					isRunning = false;
					}
				}
				
				downTime = MaxDownTime;
				isDown = true;
				// A survivor gets a two-second get-up timer; otherwise animation 59 replaces the
				// knockdown animation and no get-up timer is set.
				if(health > 0)
				{
					getupTime = 2.0f;
				}
				else
				{
					sprite.PlayAnimation(level, fightAnimation, 59);
				}
				// Going down resets the KO meter, turns off the power aura and restores the
				// default movement animations, undoing any aiming pose set by the slingshot or gun
				// methods.
				kodamage = 0;
				poweraura.Deactivate();
				
				idleanimation = defaultidleanimation;
				walkanimation = 1; // defaultwalkanimation
				runanimation = 19; // defaultrunanimation
				jumpanimation = 14; // defaultjumpanimation
				
			}
			
		}
		
		/// <summary>
		/// A trap's hit, with no attacker; bothfall knocks the player down as well.
		/// </summary>
		public void Hit(int power, bool bothfall)
		{
			// With no attacker of either kind, the parry and knockback branches never run;
			// bothfall becomes forceknockdown.
			Hit(power, false, null, null, 0, true, false, bothfall);
		}
		
		/// <summary>
		/// Unlike Hit, an explosion does not require the player to be on the ground and, once past
		/// the guards, always knocks down with no KO threshold; it is ignored while invincible or
		/// below a PositionZ of -60.
		/// </summary>
		public void HitByExplosion(int power)
		{
			if(isInvincible == true || PositionZ < -60) return;
			
			// Dash and run are cancelled before the guards, so they stop even when a later guard
			// ignores the blast.
			StopDashing();
			isRunning = false;
			if(isHeldByPerson)
			{
				return;
			}
			if(isHoldingPersonOverhead)
			{
				DropPerson();
				return;
			}
			if(isHoldingObject && liftedobject.IsBlunt == false && liftedobject.IsKnife == false)
			{
				DropObject();	
				return;
			}
			
			if(IsDown) return;

			fightscene.CountEnemyBlow();
			if(isHoldingPerson)
			{
				ReleasePerson();
			}
			
			health -= power - power*defense*2/100;
			specialengaged = false;
			
			if(isHoldingObject == true && type != ValtaRaMember.lastboss)
				DropKO();
			
			sprite.PlayAnimation(level, fightAnimation, 8);
			knockdownTime = 1.0f;
			
			downTime = MaxDownTime;
			isDown = true;
			if(health > 0)
			{
				getupTime = 2.0f;
			}
			else if(PositionZ < 0)
			{
				health = 0;
				getupTime = 2.0f;
			}
			else
			{
				sprite.PlayAnimation(level, fightAnimation, 59);
			}
			kodamage = 0;
		}
		
		/// <summary>
		/// Only zeroes health; no animation or Death call happens here.
		/// </summary>
		public void SignOutKill()
		{
			health = 0;
		}
		
		/// <summary>
		/// On difficulties other than Baby, Normal and DebugEasy, a living player with non-negative
		/// health is cut to a tenth of max health (100 max leaves 10) and skill is set to zero.
		/// </summary>
		public void ReduceLifeAtAirfield()
		{
			if(Global.Difficulty == (int)GameLevel.Baby || Global.Difficulty == (int)GameLevel.Normal || Global.Difficulty == (int)GameLevel.DebugEasy) return;
			if(isAlive == false || health < 0) return;
			health = maxhealth * 0.1f;
			skill = (int)((float)maxskill * 0);
		}
		
		public virtual void Interupt()
		{
		}
		
		/// <summary>
		/// Removes one health point per call, only while Health is above zero, and shows a -1 popup
		/// 40 units above the player even when nothing was removed; a held player is left
		/// untouched.
		/// </summary>
		public void DrainLife(int howmuch)
		{
			if(isHeldByPerson) return;
			if(Health > 0)
			{
				health--;
			}
			this.FightScene.AddHealthDrainPoints(Position + new Vector2(0,-40), -1);
		}
		
		/// <summary>
		/// Same drain as DrainLife plus one skill point, but it still applies while the player is
		/// held.
		/// </summary>
		public void DrainSpeed(int howmuch)
		{
			if(Health > 0)
			{
				health--;
			}
			
			if(skill > 0)
			{skill--;}
			this.FightScene.AddHealthDrainPoints(Position + new Vector2(0,-40), -1);
		}
		
		/// <summary>
		/// Removes the player from the stage for good: usedPhoenix is set so Death cannot revive,
		/// and health is forced far below zero.
		/// </summary>
		public void FallIntoPit()
		{
			// Above the scene's fall-depth line, the player and anything carried overhead or in
			// hand get a huge negative fall-depth offset.
			if(Position.Y < fightscene.falldepthline)
			{
		   		falldepthoffset = -9999999;
				if(isHoldingPersonOverhead == true)
				{
					holdingthisperson.falldepthoffset = -9999999;
				}
				if(isHoldingObject == true || isHoldingObjectOverhead == true)
				{
					LiftedObject.falldepthoffset = -9999999;
				}
			}
			position.Y += 200;
			PositionZ = -200;
			IsOnGround = false;
			Health = -999;
			usedPhoenix = true;
			felltodeath = true;
				
			poweraura.Deactivate();
			
			velocityZ = -15;
		
		}
		
		public void PlayHitSound()
		{
			// Wraps the random value into 0 to 11 by repeated subtraction, e.g. 30 becomes 18 then
			// 6, choosing one of twelve hit sounds.
			int r = fightscene.GetRandom();
			while(r > 11)
			{
				r -= 12;	
			}
			
			Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[r], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, true, false);
		}
		
		public void PlayJumpSound()
		{
			int r = 0;
			float pitchvar = 0;
			
			// Scene types 5 and 116 play a bike swoosh at a random pitch: a roll above 66 gives
			// 0.5, above 33 gives RollTime, otherwise 0.
			if(fightscene.Type == 5 || fightscene.Type == 116)
			{
				pitchvar = fightscene.GetRandom();
				
				if(pitchvar > 66)
				{
					pitchvar = 0.5f;
				}
				else if(pitchvar > 33)
				{
					pitchvar = RollTime;
				}
				else
				{
					pitchvar = 0;
				}
				
				
				Global.ScreenManager.PlaySound(Global.ScreenManager.bikeswooshsounds[0], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), pitchvar, PlayerSoundPan());
				
			}
			else
			{
				r = fightscene.GetRandom();
				// Subtracting 5 while above 5 leaves 0 to 5 for non-negative input, e.g. 17
				// becomes 12, 7, then 2.
				while(r > 5)
				{
					r -= 5;	
				}
				
				Global.ScreenManager.PlaySound(Global.ScreenManager.jumpsounds[r], 0.1f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), jumppitchbend, PlayerSoundPan(), false, false, false, true);
				
			}
		}
		
		public void PlaySwooshSound()
		{
			int r = 0;
			int dummy = 0;
			r = fightscene.GetRandom();
			
			// Buckets of 14 map the roll onto seven swoosh sounds: 50 falls in 42 to 55 and picks
			// index 3, and every roll of 84 or more picks 6.
			if(r < 14)
			{
				r = 0;	
			}
			else if(r < 28)
			{
				r = 1;	
			}	
			else if(r < 42)
			{
				r = 2;	
			}	
			else if(r < 56)
			{
				r = 3;	
			}	
			else if(r < 70)
			{
				r = 4;	
			}	
			else if(r < 84)
			{
				r = 5;	
			}	
			else
			{
				r = 6;	
			}	
			
			dummy = 0;
			Global.ScreenManager.PlaySound(Global.ScreenManager.swooshsounds[r], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), dummy, PlayerSoundPan(), false, false, false, true);
		}
		
		public void PlaySwordSwooshSound()
		{
			int r = 0;
			int dummy =0;
			r = fightscene.GetRandom();
			
			// Buckets of 20 map the roll onto five sword swooshes; 65 picks index 3 and 80 or more
			// picks 4.
			if(r < 20)
			{
				r = 0;	
			}
			else if(r < 40)
			{
				r = 1;	
			}	
			else if(r < 60)
			{
				r = 2;	
			}	
			else if(r < 80)
			{
				r = 3;	
			}	
			else
			{
				r = 4;	
			}	
			dummy = 0;
			Global.ScreenManager.PlaySound(Global.ScreenManager.swordswooshsounds[r], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), dummy, PlayerSoundPan(), false, false, false, true);
		}
		
		public void PlayFlashSwooshSound()
		{
			// The robotunicorn type uses its own dash sound; every other type uses the first flash
			// swoosh.
			if(type == ValtaRaMember.robotunicorn)
			{
				Global.ScreenManager.PlaySound(Global.ScreenManager.RUAdash, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, true);
			}
			else
			{
				Global.ScreenManager.PlaySound(Global.ScreenManager.flashswooshsounds[0], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan(), false, false, false, true);
			}
		}
		
		public void PlayKissSound()
		{
			Global.ScreenManager.PlaySound(Global.ScreenManager.kisssounds[0], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
		}
		
		public void PlayBombTimerSound()
		{
			Global.ScreenManager.PlaySound(Global.ScreenManager.bombtimersound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
		}
		
		public void PlayPhoenixSound()
		{
			Global.ScreenManager.PlaySound(Global.ScreenManager.phoenixsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
		}
		
		public void PlayBeeSwarmSound()
		{

			float pitchvar = 0;
			pitchvar = fightscene.GetRandom();
			
			// Three pitch steps: a roll above 66 lowers the pitch by 0.5, above 33 by 0.25,
			// otherwise not at all.
			if(pitchvar > 66)
			{
				pitchvar = -0.5f;
			}
			else if(pitchvar > 33)
			{
				pitchvar = -0.25f;
			}
			else
			{
				pitchvar = 0;
			}
			
			Global.ScreenManager.PlaySound(Global.ScreenManager.beeswarmsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), pitchvar, PlayerSoundPan());
		}
		
		public void PlayPixieKickSound()
		{
			float pitchvar = 0;
			Global.ScreenManager.PlaySound(Global.ScreenManager.RUApixiespinkick, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), pitchvar, PlayerSoundPan());
		}
		
		public void PlayPixieThrowSound()
		{
			float pitchvar = 0;
			Global.ScreenManager.PlaySound(Global.ScreenManager.RUApixie, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), pitchvar, PlayerSoundPan());
		}
		
		public void PlayBeeThrowSound()
		{
			int d = 0;
			float pitchvar = 0;
			d = fightscene.GetRandom();
			
			// Quarters of the roll pick one of four bee sounds, highest roll first: 80 picks 0 and
			// 10 picks 3.
			if(d > 75)
			{
				d = 0;
			}
			else if(d > 50)
			{
				d = 1;
			}
			else if(d > 25)
			{
				d = 2;
			}
			else
			{
				d = 3;
			}
			
			Global.ScreenManager.PlaySound(Global.ScreenManager.beesounds[d], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), pitchvar, PlayerSoundPan(), true, false, false, false);
			
		}
		
		public void PlayBaseballSound()
		{
			int r = 0;
			float pitchvar = 0;
			
			// Pitch and sound index come from two separate rolls, so any pitch can pair with any
			// of the three sounds.
			pitchvar = fightscene.GetRandom();
			
			if(pitchvar > 66)
			{
				pitchvar = -0.5f;
			}
			else if(pitchvar > 33)
			{
				pitchvar = -0.25f;
			}
			else
			{
				pitchvar = 0;
			}
			
			r = fightscene.GetRandom();
			
			if(r > 66)
			{
				r = 0;
			}
			else if(r > 33)
			{
				r = 1;
			}
			else
			{
				r = 2;
			}
			
			Global.ScreenManager.PlaySound(Global.ScreenManager.baseballsounds[r], 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), pitchvar, PlayerSoundPan());
		}
		
		public void BlockPhoenix()
	    {
	         usedPhoenix = true;
	    }
		
		/// <summary>
		/// Each use counts toward maxphoenix; once the limit is reached, or on the first use for an
		/// enemy, usedPhoenix blocks further revives. Health comes back at half the maximum, e.g.
		/// 100 gives 50.
		/// </summary>
		public virtual void UsePhoenix()
		{
			phoenixnumused++;
			if(phoenixnumused >= maxphoenix || isEnemy)
				usedPhoenix = true;
			
			PlayPhoenixSound();
			sprite.PlayAnimation(level, fightAnimation, 9);
			health = (int)(maxhealth*0.5f);
			if(phoenix.IsActive == false) 
			{
				phoenix.ActivateWithPosition(position);
			}
		}
		
		public virtual void Death()
		{
			
			// Dying on top of an unwalkable person plays animation 9 with a 0.9 second down time
			// and returns, so the player is not marked dead on this call.
			foreach(PersonChild1 unwalkable in fightscene.UnwalkablePersons)
			{
				if(unwalkable.UnwalkableCollisionRectangle.Intersects(CollisionRectangle)==true)
				{
					sprite.PlayAnimation(level, fightAnimation, 9);
					downTime = 0.9f;
					return;
				}
			}
			
			
			// A revive is used only outside survival levels, while the player is allowed at least
			// one and has not been blocked.
			if(usedPhoenix == false && fightscene.IsSurvivalLevel() == false && maxphoenix > 0)
			{
				UsePhoenix();
			}
			else
			{
				// Final death: rage and flash end, the level is recorded and, outside
				// HIZBOLLIAMODE, the revive timers are armed and CanBeRevived is set.
				EndRageMode();
				flashTime = 0;
				levelkilledon = (FightSceneType)fightscene.Type;
				isAlive = false;
				if(Global.HIZBOLLIAMODE == true)
				{
				waittocontinueTime = 0.0f;
				}
				else
				{
					waittocontinueTime = 0.0f;
					ReviveButtonProgess = 0;
					CanBeRevived = true;
					ReviveButtonTimer = 2.0f;
					DefuseButtonTimer = DefuseButtonTimerMax;
				}
				Global.playerglobals[(int)logicalgamerindex].CharacterDied(type);

				
				// isAlive was cleared above, so this player already counts as dead in the scan.
				bool allplayersdead = true;
				foreach(Player p in fightscene.Players)
				{
					if(p.IsAlive == true)
					{
						allplayersdead = false;
					}	
				}
				
				usedonlylife = true;
				if(Global.HIZBOLLIAMODE == true)
				{
					usedonlylife = false;
				}
				
				// The level fails only when nobody is left alive and it has not been permanently
				// completed; otherwise enemies re-pick targets and the live player list is
				// rebuilt.
				if(allplayersdead == true)
				{
					if(fightscene.PermanentlyCompleted == false)
					{
					if(Global.HIZBOLLIAMODE == false)
						fightscene.TotalLevelTimerOn = false;
					fightscene.LevelFailed(usedonlylife, fightscene.StandardLevelFailedTime);
					}
				}
				else
				{
					fightscene.ChooseEnemyTargets();
					fightscene.UpdateLivePlayerList();
				}
				
			}
				
		}
		
		public virtual void Crash()
		{
			
		}
		
		
		
		public void GetUp()
		{
			isDown = false;
		}
		
		/// <summary>
		/// Carrying someone overhead breaks the grab: they are dropped and the player is never
		/// marked as held. Otherwise any held person and, except for the last boss, any held object
		/// are let go first.
		/// </summary>
		public void GrabbedByPerson(Person heldby, int power, int heldx, int heldy)
		{
			if(isHoldingPersonOverhead)
			{
				DropPerson();
				return;
			}
			
			if(isHoldingPerson)
			{
				ReleasePerson();
			}
			if(isHoldingObject && type != ValtaRaMember.lastboss)
			{
				ReleaseObject(2);
			}
			
			// The pre-grab position is saved so ReleasedByPerson can put the player back; movement
			// states are cleared, the player is placed on the ground and escape presses restart at
			// zero.
			positionbeforeheld = position;
			isHeldByPerson = true;
			heldoffsety = heldy;
			heldoffsetx = heldx;
			this.heldby = heldby;
			pressestoescape = 0;
			isRunning = false;
			isRolling = false;
			isDashing = false;
			jumpTime = 0;
			positionz = 0;
			isOnGround = true;
			sprite.PlayAnimation(level, fightAnimation, 0);
		}
		
		public void ReleasedByPerson()
		{
			isHeldByPerson = false;
			position = positionbeforeheld;
			PositionZ = 0;
			sprite.PlayAnimation(level, fightAnimation, idleanimation);
		}
		
		public void DropKO()
		{
			ReleaseObject(2);	
		}
		
		/// <summary>
		/// Fires one star per call, using the next (x, y) pair of throwangles2 as its velocity; the
		/// index steps by 2, so a cycle from 0 reads indices 0 to 15 and fires eight stars before
		/// levitation ends and the index returns to 0.
		/// </summary>
		public virtual void ReleaseNinjaStar()
    	{
			ProjectileType pt = ProjectileType.playerninjastar;
			StrikeMethod sm = StrikeMethod.ninjastar;
			Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
			reuseProjectileFromPool(position+new Vector2(0,PositionZ-15f), new Vector2(throwangles2[currentthrowangle], throwangles2[currentthrowangle+1]));
			
			currentthrowangle += 2;
			if(currentthrowangle > 14)
			{
				IsLevitating = false;
				sprite.PlayAnimation(level, fightAnimation, jumpanimation);
				currentthrowangle = 0;
			}
		}

		public void ThrowFireball()
		{
			// A second press while the fireball animation is already playing is ignored and costs
			// nothing.
			if(sprite.Playing == 174) // power aura
				return;
			
			
			// The skill cost shrinks with the special attribute: a value of 10 gives 5 -
			// 5*10*2/100 = 4. Without enough skill NotEnoughSpecial runs and nothing else changes.
			int r = 5-(5*specialattributevalue*2/100);
			if(skill >= r)
			{
				skill-=r;
			}
			else
			{
				NotEnoughSpecial();
				return;
			}

			
			PlaySwooshSound();
			sprite.PlayAnimation(level, fightAnimation, 174);
			movement = 0;
			movementy = 0;
			velocity.X = 0;
			velocity.Y = 0;
		}
		

		/// <summary>
		/// Chooses the projectile by character type; only the four handled types play a sound and
		/// vibrate. The spawn point is 10 units ahead of and 15 above position, with velocity 5 in
		/// the facing direction; the laserhand type is shifted 5 units back toward the body and 12
		/// units higher.
		/// </summary>
		public virtual void ReleaseFireball()
    	{
			ProjectileType pt = ProjectileType.playerfireball;
			StrikeMethod sm = StrikeMethod.playerfireball;
			float itempositionmodifierx = 0;
			float itempositionmodifiery = 0;
			float itempositionmodifierz = 35;

			if((int)type == 0)
			{
				StartVibration(333, 1, 0);
				pt = ProjectileType.playerfireball;
				sm = StrikeMethod.playerfireball;
				Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
			}
			else if(type == ValtaRaMember.alhazardous)
			{
				StartVibration(333, 1, 0);
				pt = ProjectileType.iceball;
				sm = StrikeMethod.iceball;
				Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
			}
			else if(type == ValtaRaMember.goldmohamed)
			{
				StartVibration(333, 1, 0);
				pt = ProjectileType.laserhand;
				sm = StrikeMethod.laserhand;
				itempositionmodifiery = 12;
				if(facingLeft == true)
				{
					itempositionmodifierx = -5;
				}
				else
				{
					itempositionmodifierx = +5;
				}
				itempositionmodifierz = 45;
				Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
			}
			else if(type == ValtaRaMember.zotmeister)
			{
				
				StartVibration(333, 1, 0);
				pt = ProjectileType.playerballlightning;
				sm = StrikeMethod.playerballlightning;
				Global.ScreenManager.PlaySound(Global.ScreenManager.fireballsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
			}
			
			if(facingLeft == true)
			{
				reuseProjectileFromPool(position-new Vector2(10+itempositionmodifierx,15+itempositionmodifiery), new Vector2(-5,0));
			}
			else
			{
				reuseProjectileFromPool(position-new Vector2(-10+itempositionmodifierx,15+itempositionmodifiery), new Vector2(5,0));	
			}

		}
		
		public virtual void FireSlingShot()
		{
			ProjectileType pt = ProjectileType.slingshotstone;
			StrikeMethod sm = StrikeMethod.slingshot;
			// Perk slot 21 for this type, or debug mode, swaps the stone for a fireball.
			if(Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21]==1 || Global.DebugMode ==true)
			{
				pt = ProjectileType.slingshotfireball;
				sm = StrikeMethod.slingshotfireball;	
			}
			
			PlaySwooshSound();
			if(facingLeft == true)
			{
				reuseProjectileFromPool(position-new Vector2(0,20), new Vector2(-5,0));
			}
			else
			{
				reuseProjectileFromPool(position-new Vector2(0,20), new Vector2(5,0));
			}
		}
		
		public virtual void FireSlingShotOneAnimation()
		{
			// Same cost rule as ThrowFireball; animation 184 starts only once the cost is paid.
			int r = 5-(5*specialattributevalue*2/100);
			
			if(skill >= r)
			{
				skill-=r;
			}
			else
			{
				NotEnoughSpecial();
				return;
			}
				
			sprite.PlayAnimation(level, fightAnimation, 184);
		}
		
		public virtual void FireSlingShotGrenadeOneAnimation()
		{
			// Ten times the base cost: a special attribute of 10 gives 50 - 50*10*2/100 = 40
			// skill.
			int r = 50-(50*specialattributevalue*2/100);
			if(skill >= r)
			{
				skill-=r;
			}
			else
			{
				NotEnoughSpecial();
				return;
			}
			sprite.PlayAnimation(level, fightAnimation, 185);
		}
		
		public virtual void FireGunOneAnimation()
		{
			int r = 5-(5*specialattributevalue*2/100);
			if(skill >= r)
			{
				skill-=r;
			}
			else
			{
				NotEnoughSpecial();
				return;
			}
			sprite.PlayAnimation(level, fightAnimation, 186);
		}
		
		/// <summary>
		/// Each of the three pistol types has its own sound, vibration and muzzle offset (15 ahead
		/// and 28 up, or 25 up for steve); any other type fires nothing.
		/// </summary>
		public virtual void FirePistol()
		{
			ProjectileType pt = ProjectileType.playerbullet;
			StrikeMethod sm = StrikeMethod.bullet;
			
			if(type == ValtaRaMember.preston)
			{
				pt = ProjectileType.playerbullet;
				sm = StrikeMethod.bullet;
				StartVibration(250, 0.33f, 0.66f);
				Global.ScreenManager.PlaySound(Global.ScreenManager.silencedgunsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
				if(facingLeft == true)
				{
					reuseProjectileFromPool(position-new Vector2(15,28), new Vector2(-5,0));
				}
				else
				{
					reuseProjectileFromPool(position-new Vector2(-15,28), new Vector2(5,0));
				}
				
			}
			else if(type == ValtaRaMember.milkman)
			{
				pt = ProjectileType.playerbullet;
				sm = StrikeMethod.bullet;
				StartVibration(250, 0.5f, 0.5f);
				Global.ScreenManager.PlaySound(Global.ScreenManager.pistolsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
				if(facingLeft == true)
				{
					reuseProjectileFromPool(position-new Vector2(15,28), new Vector2(-5,0));
				}
				else
				{
					reuseProjectileFromPool(position-new Vector2(-15,28), new Vector2(5,0));
				}
			}
			else if(type == ValtaRaMember.steve)
			{
				pt = ProjectileType.lucitebullet;
				sm = StrikeMethod.lucitebullet;
				StartVibration(250, RollTime, 0.75f);
				Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
				if(facingLeft == true)
				{
					reuseProjectileFromPool(position-new Vector2(15,25), new Vector2(-5,0));
				}
				else
				{
					reuseProjectileFromPool(position-new Vector2(-15,25), new Vector2(5,0));
				}
			}


		}
		
		public virtual void FireSlingShotGrenade()
		{

			PlaySwooshSound();
			if(facingLeft == true)
			{
				reuseGrenadeProjectileFromPool(position-new Vector2(0,20), new Vector2(-5,0));
			}
			else
			{
				reuseGrenadeProjectileFromPool(position-new Vector2(0,20), new Vector2(5,0));
			}
		}
		
		

		/// <summary>
		/// Aiming replaces the idle, walk and jump animations with the ready pose, so moving keeps
		/// the player aimed until SpecialHolstered or a knockdown restores the defaults; the run
		/// animation is left as is, and keyboard-only play skips this.
		/// </summary>
		public void TestAimSlingShot()
		{
			if(Global.KEYBOARDONLY) return;
			
			if(specialengaged == true)
			{
				sprite.PlayAnimation(level, fightAnimation, 61); //ready to throw
				idleanimation = 61;
				walkanimation = 61;
				jumpanimation = 61;
			}
			else
			{
				sprite.PlayAnimation(level, fightAnimation, 62); //ready to throw
				idleanimation = 62;
				walkanimation = 62;
				jumpanimation = 62;
			}
		}
		
		public void SpecialHolstered()
		{
			idleanimation = defaultidleanimation;
			walkanimation = 1; // defaultwalkanimation
			runanimation = 19; // defaultrunanimation
			jumpanimation = 14; // defaultjumpanimation
		}

		/// <summary>
		/// After a shot the pose switches to 64 or 65 by the same specialengaged test used when
		/// aiming.
		/// </summary>
		public void EndSlingShotFire()
		{
			if(specialengaged == true)
			{
				sprite.PlayAnimation(level, fightAnimation, 64);
				idleanimation = 64;
				walkanimation = 64;
				jumpanimation = 64;
			}
			else
			{
				sprite.PlayAnimation(level, fightAnimation, 65);
				idleanimation = 65;
				walkanimation = 65;
				jumpanimation = 65;
			}
		}
		
		/// <summary>
		/// Returns to pose 61 whatever the value of specialengaged.
		/// </summary>
		public void SlingShotReloaded()
		{
			sprite.PlayAnimation(level, fightAnimation, 61); //ready to throw
			idleanimation = 61;
			walkanimation = 61;
			jumpanimation = 61;
		}
		
		public void TestAimGun()
		{
			if(Global.KEYBOARDONLY) return;
			
			if(specialengaged == true)
			{
				sprite.PlayAnimation(level, fightAnimation, 171);
				idleanimation = 171;
				walkanimation = 171;
				jumpanimation = 171;
			}
			else
			{
				sprite.PlayAnimation(level, fightAnimation, 172);
				idleanimation = 172;
				walkanimation = 172;
				jumpanimation = 172;
			}
		}
		
		/// <summary>
		/// Puts back the gun aiming pose after a shot, matching TestAimGun.
		/// </summary>
		public void EndGunFire()
		{
			if(Global.KEYBOARDONLY) return;
		
			if(specialengaged == true)
			{
				sprite.PlayAnimation(level, fightAnimation, 171);
				idleanimation = 171;
				walkanimation = 171;
				jumpanimation = 171;
			}
			else
			{
				sprite.PlayAnimation(level, fightAnimation, 172);
				idleanimation = 172;
				walkanimation = 172;
				jumpanimation = 172;
			}
		}
		
		public void StunGunHit(Person p)
		{
			
			//treat like a low level electric kick
			int ffm = 0;
			// ffm is -1 when the sprite is not flipped and 1 otherwise; it sets the side of both
			// the grab offset and the spark position 18 units out.
			if(flip == SpriteEffects.None)
			{
				ffm = -1;
			}
			else
			{
				ffm = 1;
			}
			
			p.GrabbedByPlayer(this, 1, ffm, -5);
			
			// The player stops being solid to objects and gets a one-second timer for becoming
			// solid again.
			issolidtoobject = false;
			attemptsolidifyTime = 1.0f;

			p.IsElectrified = true;
			
			// These two fields link the victim to the player until EndStunGunHit, which reads
			// holdingthisperson.
			holdingthisperson = p;
			isHoldingPerson = true;
			
			
			
			if(electricity.IsActive == false)
			{
				electricity.ActivateWithPosition(Position+new Vector2(18*ffm,-1));
			}
		
			
			sprite.PlayAnimation(level, fightAnimation, 67);
			Global.ScreenManager.PlaySound(Global.ScreenManager.tasehitsound, 0.5f * Global.SoundEffectsVolume*MultiPlayerSoundSuppressionFactor(), 0, PlayerSoundPan());
			
			p.TestChainStun(this, GetCharacterStrikeDamage(StrikeMethod.stungun, 0));
			StartVibration(750, 0.0f, 0.75f);
		}
		
		public void EndStunGunHit()
		{
			// Bosses take 10 plus half the unique attribute instead, e.g. 20 gives 20. The victim
			// is released before the hit lands and loses the electrified flag only after it.
			int dmg = GetCharacterStrikeDamage(StrikeMethod.stungun, 0);
			if(holdingthisperson.IsBoss == true)
			{
				dmg = 10+(int)(uniqueattributevalue*0.5f);
			}
			isHoldingPerson = false;
			isHoldingPersonOverhead = false;
			
			holdingthisperson.ReleasedByPlayer();
			holdingthisperson.Hit(this, null, null, dmg, 0.1f, 1, true, (int)StrikeMethod.stungun);
			holdingthisperson.IsElectrified = false;
		}
		
		
		
	}
}

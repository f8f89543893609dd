/*
 * Implements the player's special attacks, dashes, area strikes and projectile throws. Most start
 * methods share one pattern: return early if the move's animation is already playing, compute a
 * meter cost reduced by specialattributevalue, then either take it from skill or call
 * NotEnoughSpecial and stop, and finally play the animation. For dashes they also re-arm the
 * enemies' per-player strike flags and set isDashing, dashspeed, dashDirection and Velocity from
 * the sprite flip. Area moves build a rectangle centred on Position and apply Hit to qualifying
 * Persons and AICharacters whose collision rectangle lies fully inside it. Projectile moves take
 * projectiles from a pool and charge the meter only when the first one launches. Methods prefixed
 * Cock split a dash into a charged wind-up that signals the dash, and a separate strike method
 * that starts the motion without cost.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// Our fearless adventurer!
    /// </summary>
    partial class Player
    {

        /// <summary>
        /// Plays unique sound 0 with volume scaled by RollTime, the effects volume and the
        /// multiplayer suppression factor, panned to this player, then starts animation 66; no
        /// damage, cost or stun is applied here.
        /// </summary>
        public void UseStunGun()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.playeruniquesounds[0], RollTime * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            sprite.PlayAnimation(level, fightAnimation, 66);
        }
        /// <summary>
        /// Plays the taser hit sound at half effects volume, with the same suppression and pan as
        /// this player's other sounds; it changes no player state.
        /// </summary>
        public void StunGunHitsPlayer(Player p)
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.tasehitsound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            
        }

        /// <summary>
        /// Puts this player into the stunned state and reports whether that happened. If the
        /// current animation is flagged as not hittable in AnimationPlayerCanBeHit it returns false
        /// with no side effects; otherwise it starts the electricity effect, plays animation 154,
        /// drops a held defend, vibrates, and returns true.
        /// </summary>
        public bool GotStunnedByPlayer()
        {
            if (!sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing])
            {
                return false;
            }
            // Checking IsActive means a second stun while the effect still runs does not restart
            // it at a new position.
            if (!electricity.IsActive)
            {
                electricity.ActivateWithPosition(Position + new Vector2(0, -1.0f));
            }
            sprite.PlayAnimation(level, fightAnimation, 154);
            // Clearing holdingDefend means a player who was blocking does not stay in the blocking
            // state while stunned.
            holdingDefend = false;
            StartVibration(750, 0.0f, 0.75f);
            return true;
        }


        
        /// <summary>
        /// common method that ends the state of being stunned
        /// </summary>
        public void EndGotStunnedByPlayer()
        {
            // A stun always deals a flat 20 to health, reduced by 2 percent per point of defense:
            // with defense 10 the reduction is 20*10*2/100 = 4, so health drops by 16. The full 20
            // is added to kodamage with no reduction.
            int damage = 20;
            health -= (damage - damage * defense * 2 / 100);
            kodamage += damage;
            // specialengaged is cleared whether or not the checks below knock the player down.
            specialengaged = false;

            // Knockdown happens when health falls below zero or kodamage reaches the limit scaled
            // by the rage multiplier. For example, with a limit of 100 and a multiplier of 1.5,
            // the player falls on the stun that brings kodamage to 150 or more.
            if (health < 0.0f || kodamage >= kodamagelimit * ragekodamagelimitmultipier)// dead - comes from state where this isn't knockout damage, but regular damage
            {
                jumping = false;
                // die
                if (isHoldingObject == true && type != ValtaRaMember.lastboss)
                {                    
                    // A player holding an object drops it on knockdown, except the lastboss type,
                    // which keeps it.
                    DropKO();
                }
                // Animation 8 starts the fall; knockdownTime, downTime set to MaxDownTime, and
                // isDown keep the player on the ground.
                sprite.PlayAnimation(level, fightAnimation, 8);
                knockdownTime = 1.0f;
                downTime = MaxDownTime;
                isDown = true;
                // Health still above zero means the knockdown came from kodamage, so a getup timer
                // of 2 is set. At zero or below, animation 59 replaces 8 and no getup timer is
                // set.
                if (health > 0.0f)
                {
                    getupTime = 2.0f;
                }
                else
                {
                    sprite.PlayAnimation(level, fightAnimation, 59);
                }
                // kodamage restarts from zero only after a knockdown; a stun that does not knock
                // the player down leaves the accumulated damage in place.
                kodamage = 0;
                poweraura.Deactivate();
                // After a knockdown the player returns to defaultidleanimation and the fixed walk
                // 1, run 19 and jump 14 animations, with the power aura switched off.
                idleanimation = defaultidleanimation;
                walkanimation = 1;
                runanimation = 19;
                jumpanimation = 14;

            }

        }


        /// <summary>
        /// Only plays the swoosh and animation 70; no projectile is launched and no skill is spent
        /// here.
        /// </summary>
        public void ThrowBee()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 70);
        }
        /// <summary>
        /// Animations 71 through 78 count as a spin kick in progress, since the check excludes both
        /// 70 and 79. Pressing again mid-kick therefore neither restarts animation 71 nor replays
        /// the swoosh.
        /// </summary>
        public void JumpingSpinKick()
        {
            // repeated attack cannot happen
            if (sprite.Playing > 70 && sprite.Playing < 79)
            {
                return;
            }
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 71);
        }
        /// <summary>
        /// Same spin kick and guard as JumpingSpinKick, plus type-specific extras: the beekeeper
        /// adds a 1000 vibration and the swarm sound, and the robot unicorn adds the pixie kick
        /// sound.
        /// </summary>
        public void BeeSpinKick()
        {
            if (sprite.Playing > 70 && sprite.Playing < 79)
            {
                return;
            }
            PlaySwooshSound();

            if (type == ValtaRaMember.beekeeper)
            {
                StartVibration(1000, 0.0f, 1.0f);
                PlayBeeSwarmSound();

            }
            else if (type == ValtaRaMember.robotunicorn)
            {
                PlayPixieKickSound();
            }
            sprite.PlayAnimation(level, fightAnimation, 71);
            // SpinningKickInitiatedFromCombo is cleared only when a kick actually starts; the
            // early return above leaves it unchanged.
            SpinningKickInitiatedFromCombo = false;
        }
        public void HeartSpinKick()
        {
            if (sprite.Playing > 70 && sprite.Playing < 79)
            {
                return;
            }
            // heartreleaseallowed is set from skill at the moment the kick starts: 50 or more
            // allows a heart release, 49 or less forbids it. No skill is spent here.
            if (skill < 50)
            {
                heartreleaseallowed = false;
            }
            else
            {
                heartreleaseallowed = true;
            }
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 71);
        }
        public void KodoshinSpinKick()
        {
            // Same 50-point skill threshold as HeartSpinKick, applied to kodoshinreleaseallowed,
            // again without spending skill.
            if (skill < 50)
            {
                kodoshinreleaseallowed = false;
            }
            else
            {
                kodoshinreleaseallowed = true;
            }
            PlaySwooshSound();
            if (sprite.Playing > 70 && sprite.Playing < 79)
            {
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 71);
        }
        public void SonicWeapon()
        {
            // Returning while animation 110 plays stops a repeated press from charging the meter a
            // second time.
            if (sprite.Playing == 110)
            {
                return;
            }
            // The cost is 20 minus 2 percent of 20 per point of specialattributevalue, using
            // integer math. At 10 it is 20 - 400/100 = 16, at 25 it is 20 - 10 = 10, and at 50 it
            // drops to 0.
            int specialmeter = 20 - 20 * specialattributevalue * 2 / 100;
            // skill is deducted only when it covers the whole cost; otherwise NotEnoughSpecial
            // runs and nothing else happens, so no partial charge is ever taken.
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 110);
            fightscene.Shake(5);
            // Spawns scene object 119 thirty units lower on screen than Position, after shaking
            // the scene with strength 5.
            fightscene.AddObject(new Vector2(Position.X, Position.Y + 30), 119);

        }
        public void StartGroundStomp()
        {
            // The guard on animation 125 and the cost use the same rule as SonicWeapon. This
            // method only charges and animates; the area effect is in StrikeGroundStomp.
            if (sprite.Playing == 125)
            {
                return;
            }
            int specialmeter = 20 - 20 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 125);
        }
        public void StrikeGroundStomp()
        {

            Global.ScreenManager.PlaySound(Global.ScreenManager.playeruniquesounds[1], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);

            StartVibration(333, 1.0f, 0.0f);
            fightscene.Shake(5);
            fightscene.StartSwinging(70, 1.0f);

            // Damage is computed once and reused for every person hit in the loop below.
            int dmg = GetCharacterStrikeDamage(StrikeMethod.superstomp,0);
            // The default box is 130 by 60, centred on Position. It stays in force for any type
            // other than steroid, redmohamed and goldmohamed, and for those other types no stomp
            // effect is spawned.
            Rectangle r = new Rectangle((int)Position.X -65, (int)Position.Y -30, 130, 60);

            // Perk 22 takes priority over perk 21. With perk 22 the box is 130x60, with only perk
            // 21 it is 100x40, and otherwise 70x30, all centred on Position. In every case a stomp
            // effect is spawned 30 below Position.
            if (type == ValtaRaMember.steroid)
            {
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode == true) 
                {
                    reuseStompFromPool(new Vector2 (Position.X, Position.Y+30));
                    r = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
                }
                else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode == true)
                {
                    reuseStompFromPool(new Vector2(Position.X, Position.Y + 30));
                    r = new Rectangle((int)Position.X - 50, (int)Position.Y - 20, 100, 40);
                }
                else
                {
                    reuseStompFromPool(new Vector2(Position.X, Position.Y + 30));
                    r = new Rectangle((int)Position.X - 35, (int)Position.Y - 15, 70, 30);
                }
            }
            else if (type == ValtaRaMember.redmohamed || type == ValtaRaMember.goldmohamed)
            {
                // For these two types HIZBOLLIAMODE also grants the largest box, in addition to
                // perk 22 or debug mode.
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode == true || Global.HIZBOLLIAMODE)
                {
                    reuseStompFromPool(new Vector2(Position.X, Position.Y + 30));
                    r = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
                }
                else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode == true)
                {
                    reuseStompFromPool(new Vector2(Position.X, Position.Y + 30));
                    r = new Rectangle((int)Position.X - 50, (int)Position.Y - 20, 100, 40);
                }
                else
                {
                    reuseStompFromPool(new Vector2(Position.X, Position.Y + 30));
                    r = new Rectangle((int)Position.X - 35, (int)Position.Y - 15, 70, 30);
                }
            }


            foreach (Person g in fightscene.Persons)
            {
                // Only alert, standing enemies are affected, and only when their whole collision
                // rectangle lies inside r; Rectangle.Contains with a rectangle argument does not
                // count a partial overlap.
                if (g.IsEnemy && g.IsAlert &&
                    !g.IsDown && r.Contains(g.CollisionRectangle))
                {
                    // object to release ?
                    if (g.IsHoldingObject == true)
                    {
                        // A target holding an object is hit through
                        // HitByGroundStompWhileHoldingObject instead of being confused.
                        g.HitByGroundStompWhileHoldingObject(this);
                    }
                    else
                    {
                        g.StartConfused(2);
                    }
                    int randval = fightscene.GetRandom();
                    // Launch follows the same perk order as the box: 0.15 at base, 0.2 with perk
                    // 21, and MaxJumpTime with perk 22 or debug mode.
                    float launch = 0.15f;
                    if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode == true)
                    {
                        launch = MaxJumpTime;
                    }
                    else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1)
                    {
                        launch = 0.2f;
                    }
                    // Damage is dealt only when the scene's random value exceeds 10; otherwise the
                    // target is still confused or disarmed but takes no hit.
                    if (randval > 10)
                    {
                        g.Hit(this, null, null, dmg, launch, 1, false, (int)StrikeMethod.superstomp);
                    }
                }
            }
            // look for objects to break
            foreach (AICharacter g in fightscene.AICharacters)
            {
                // AI characters use the same box but only need to be non-invincible and standing;
                // the alert and enemy checks used for persons do not apply.
                if (!g.isInvincible &&
                    !g.IsDown && r.Contains(g.CollisionRectangle))
                {
                    dmg /= 2;// ai character is larger and heavily resistant to stomp damage compared to persons
                    g.Hit(dmg, false, null, null, 0, true, false, false);
                }
            }
        }
        public void StartPsychicPush()
        {
            // Same charge pattern as StartGroundStomp, using animation 175.
            if (sprite.Playing == 175)
            {
                return;
            }
            int specialmeter = 20 - 20 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 175);
        }
        public void StrikePsychicPush()
        {

            // Uses unique sound 3, with the same vibration, shake and swing as the ground stomp.
            Global.ScreenManager.PlaySound(Global.ScreenManager.playeruniquesounds[3], 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);

            StartVibration(333, 1.0f, 0.0f);
            fightscene.Shake(5);
            fightscene.StartSwinging(70, 1.0f);

            int dmg = GetCharacterStrikeDamage(StrikeMethod.psychicpush,0);
            // A single fixed 130x60 box centred on Position; unlike the stomp, no perk or type
            // changes its size.
            Rectangle r = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);


            foreach (Person g in fightscene.Persons)
            {
                // Besides the stomp's checks, this also skips persons in the waitforrange state.
                if (g.IsEnemy && g.IsAlert &&
                    !g.IsDown && g.CurrentState != PersonState.waitforrange & r.Contains(g.CollisionRectangle))
                {
                    // object to release ?
                    if (g.IsHoldingObject == true)
                    {
                        g.HitByGroundStompWhileHoldingObject(this);
                    }
                    else
                    {
                        g.StartConfused(2);
                    }
                    int randval = fightscene.GetRandom();
                    // Every qualifying target inside the box is hit with the full MaxJumpTime
                    // launch; there is no random gate as in the stomp.
                    float launch = MaxJumpTime;
                    g.Hit(this, null, null, dmg, launch, 1, false, (int)StrikeMethod.psychicpush);
                }
            }
            // look for objects to break
            foreach (AICharacter g in fightscene.AICharacters)
            {
                if (!g.isInvincible &&
                    !g.IsDown && r.Contains(g.CollisionRectangle))
                {
                    dmg /= 2;// ai character is larger and heavily resistant to stomp damage compared to persons
                    g.Hit(dmg, false, null, null, 0, true, false, false);
                }
            }
        }
        public void TestSonicWeapon()
        {
            // Uses a 130x60 box but checks neither IsEnemy nor IsDown, so any alert person inside
            // is affected, including non-enemies.
            Rectangle r = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);

            foreach (Person g in fightscene.Persons)
            {
                if (r.Contains(g.CollisionRectangle)&& g.IsAlert)
                {
                    if (g.IsHoldingObject == true) 
                    {
                        // A holder calls ReleaseObject directly and is still confused afterwards,
                        // whereas the stomp replaces the confusion with a release hit.
                        g.ReleaseObject();
                    }
                    g.StartConfused(2);
                    int randval = fightscene.GetRandom();
                    // When the random value is above 50, the person takes 1 damage with launch 0.1
                    // and strike method 20.
                    if (randval > 50)
                    {
                        g.Hit(this, null, null, 1, 0.1f, 1, false, 20);
                    }
                }
            }
            // look for objects to break

            foreach (AICharacter g in fightscene.AICharacters)
            {
                if (!g.isInvincible &&
                    !g.IsDown && r.Contains(g.CollisionRectangle))
                {
                    // AI characters take a fixed 3 damage regardless of the player's stats.
                    g.Hit(3, false, null, null, 0, true, false, false);
                }
            }

        }

        public void TestSplashAttack()
        {
            // Spawns four grey smoke puffs: two placed 10 units either side of the player drifting
            // outward and up, and two placed 3 units lower drifting slightly apart and up. The
            // lower pair is a little more opaque, at 0.7 against 0.6.
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position - new Vector2(-10, 0),
                    new Vector2(1, -5),
                    3,
                    Color.Gray * 0.6f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position - new Vector2(10, 0),
                    new Vector2(-1, -5 ),
                    3,
                    Color.Gray * 0.6f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position + new Vector2(0, 3),
                    new Vector2(0.5f, -5),
                    3,
                    Color.Gray * 0.7f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position + new Vector2(0, 3),
                    new Vector2(-0.5f, -5),
                    3,
                    Color.Gray * 0.7f, 0.5f, 0.5f);
            

            // The splash box is 50x40 centred on Position, far smaller than the 130x60 of the
            // stomp.
            Rectangle r = new Rectangle((int)Position.X - 25, (int)Position.Y - 20, 50, 40);

            foreach (Person g in fightscene.Persons)
            {
                // Targets must lie fully inside the box and be alert, an enemy, alive, and not in
                // the waitforrange state.
                if (r.Contains(g.CollisionRectangle) && g.IsAlert && g.IsEnemy && g.IsAlive && g.CurrentState != PersonState.waitforrange)
                {
                    int dmgsplash = 1;
                    dmgsplash = GetCharacterStrikeDamage(StrikeMethod.splash,0);
                    // Damage comes from the splash strike method, with a fixed launch of 0.2.
                    g.Hit(this, null, null, dmgsplash, 0.2f, 1, false, (int)StrikeMethod.splash);
                }
            }
            // look for objects to break

            foreach (AICharacter g in fightscene.AICharacters)
            {
                if (!g.isInvincible &&
                    !g.IsDown && r.Contains(g.CollisionRectangle))
                {
                    g.Hit(3, false, null, null, 0, true, false, false);
                }
            }

        }

        public void AddToProjectileList(Projectile thisprojectile)
        {
            // Appends the projectile to controlledprojectiles.
            controlledprojectiles.Add(thisprojectile);
        }

        public void MakeProjectilesFollow()
        {            
            // Calls CalledByPlayer on each entry of projectiles in list order. This loop reads
            // projectiles, not the controlledprojectiles list that AddToProjectileList fills.
            for (int i = 0; i < projectiles.Count; i++)
            {
                projectiles[i].CalledByPlayer();
            }
        }
        
        public void UpdateBoyFriendMaxPos()
        {
            foreach (Person p in controlledpeople)
            {
                // Raises each controlled person's MaximumX to at least 50 past the player and
                // never lowers it. With the player at X 300, a limit of 320 becomes 350, while a
                // limit of 400 stays at 400.
                p.MaximumX = Math.Max(position.X+50, p.MaximumX);

            }

        }
        // uses peoples controlledpeople variable to get people to run to you
        public void MakePeopleFollow()
        {
            foreach (Person p in controlledpeople)
            {
                p.CalledByPlayer(this);
            }            
        }

        public void ReleaseSingleBee()
        {
            ProjectileType thisprojectiletype = ProjectileType.heart;

            if (type == ValtaRaMember.beekeeper)
            {
                thisprojectiletype = ProjectileType.bee;
            }

            // The cost is 3 reduced by 2 percent per point of specialattributevalue, using integer
            // division. At 10 it is 3 - 60/100 = 3, at 17 it is 3 - 102/100 = 2, and at 50 it is
            // 0.
            int specialmeter = 3 - 3 * specialattributevalue * 2 / 100;
            // The meter is checked here but spent only after the first projectile is actually
            // taken from the pool.
            if (skill < specialmeter)
            {
                NotEnoughSpecial();
                return;
            }

            int numproj = 1;
            // Perk 22 or debug mode gives three projectiles, perk 21 gives two, and otherwise one
            // is thrown.
            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1|| Global.DebugMode == true)
            {
                numproj = 3;
            }
            else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode == true)
            {
                numproj = 2;
            }

            // random y
            Random yr = new Random();
            // Next(2) returns 0 or 1, so randomy is 1 or 0, and every projectile in the volley
            // shares that same small vertical drift.
            int randomy = 1-yr.Next(2);
            bool firstbee = false;
            if (FacingLeft == true)
            {
                // reuseProjectileFromPool returns whether a projectile was launched. The extra
                // projectiles spawn 2 units above and below the first (offsets 20 and 24 against
                // 22) and use the same velocity.
                firstbee = reuseProjectileFromPool(position - new Vector2(10, 22), new Vector2(-20, randomy));
                if (numproj > 1)
                {
                    reuseProjectileFromPool(position - new Vector2(10, 20), new Vector2(-20, randomy));
                }
                if (numproj > 2)
                {
                    reuseProjectileFromPool(position - new Vector2(10, 24), new Vector2(-20, randomy));
                }
                // skill drops only when the first launch succeeds, so an exhausted pool costs
                // nothing.
                if (firstbee == true)
                {
                    skill -= specialmeter;
                }
            }
            else
            {
                // Facing right mirrors the setup: the X offset becomes +10 and the velocity +20.
                firstbee = reuseProjectileFromPool(position - new Vector2(-10, 22), new Vector2(20, randomy));
                if (numproj > 1)
                {
                    reuseProjectileFromPool(position - new Vector2(-10, 20), new Vector2(20, randomy));
                }
                if (numproj > 2)
                {
                    reuseProjectileFromPool(position - new Vector2(-10, 24), new Vector2(20, randomy));
                }
                if (firstbee == true)
                {
                    skill -= specialmeter;
                }
            }
            // The vibration and the throw sound also depend only on the first projectile
            // launching.
            if (firstbee == true)
            {
                StartVibration(100, 0.0f, 1.0f);

                PlayBeeThrowSound();
            }
        }
        public void ReleaseSinglePixie()
        {
            ProjectileType thisprojectiletype = ProjectileType.pixie;

            // Uses the same 3-point cost rule and first-launch charging as ReleaseSingleBee.
            int specialmeter = 3 - 3 * specialattributevalue * 2 / 100;
            if (skill < specialmeter)
            {
                NotEnoughSpecial();
                return;
            }

            int numproj = 1;
           
            // random y
            Random yr = new Random();
            int randomy = 1 - yr.Next(2);
            bool firstbee = false;
            if (FacingLeft == true)
            {
                // The pixie spawns 17 above Position, 5 lower than the first bee, and 10 ahead in
                // the facing direction.
                firstbee = reuseProjectileFromPool(position - new Vector2(10, 17), new Vector2(-20, randomy));
                if (numproj > 1)
                {
                    reuseProjectileFromPool(position - new Vector2(10, 17), new Vector2(-20, randomy));
                }
                if (numproj > 2)
                {
                    reuseProjectileFromPool(position - new Vector2(10, 19), new Vector2(-20, randomy));
                }
                if (firstbee == true)
                {
                    skill -= specialmeter;
                }
            }
            else
            {
                firstbee = reuseProjectileFromPool(position - new Vector2(-10, 17), new Vector2(20, randomy));
                if (numproj > 1)
                {
                    reuseProjectileFromPool(position - new Vector2(-10, 15), new Vector2(20, randomy));
                }
                if (numproj > 2)
                {
                    reuseProjectileFromPool(position - new Vector2(-10, 19), new Vector2(20, randomy));
                }
                if (firstbee == true)
                {
                    skill -= specialmeter;
                }
            }
            // Only the throw sound depends on the launch; pixies trigger no vibration.
            if (firstbee == true)
            {
                PlayPixieThrowSound();

            }


        }
        public void Kick()
        {
            // Type 0, the first ValtaRaMember value, and the kid each choose between two kick
            // animations using the scene random value. Above 50 plays animation 5; otherwise type
            // 0 plays 123 and the kid plays 140. Every other type uses its kickanimation field.
            if ((int)type == 0)
            {
                int r = fightscene.GetRandom();
                if (r > 50)
                {
                    sprite.PlayAnimation(level, fightAnimation, 5);
                }
                else
                {
                    sprite.PlayAnimation(level, fightAnimation, 123);
                }

            }
            else if (type == ValtaRaMember.kid)
            {
                int r = fightscene.GetRandom();
                if (r > 50)
                {
                    sprite.PlayAnimation(level, fightAnimation, 5);
                }
                else
                {
                    sprite.PlayAnimation(level, fightAnimation, 140);
                }
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, kickanimation);
            }
        }

        public void GrabForPerson()
        {
            if (Type == ValtaRaMember.lastboss)
            {
                sprite.PlayAnimation(level, fightAnimation, 158);
            }
            sprite.PlayAnimation(level, fightAnimation, 26);
        }
        public void Shove()
        {
            // The default push is 50 units away from the player, based on which side the held
            // person is on. For example, a person held at X 120 with the player at X 100 gives
            // +50.
            float vel = 0;
            if (holdingthisperson.Position.X > Position.X)
            {
                vel = 50;
            }
            else
            {
                vel = -50;
            }
            // Movement input overrides this with a stronger 60 in the pressed direction and turns
            // the player to face that way; with no input, facing is unchanged.
            if (movement > 0) {
                vel = 60;
                facingLeft = false;
            }
            if (movement < 0)
            {
                vel = -60;
                facingLeft = true;
            }
            isHoldingPerson = false;
            holdingthisperson.ReleasedByPlayer();
            holdingthisperson.Solidify();
            holdingthisperson.Throw(this, vel, 200, 0.1f); // hits the ground fast to restore control

            // shoveTime is set to 0.4 only after the person has been released and thrown.
            shoveTime = 0.4f;
        }
        public void RunningKick()
        {
            // Plays animation 113 and signals a dash, but sets no dash speed, direction or
            // velocity and spends no skill, unlike FlashKick, which uses the same animation.
            sprite.PlayAnimation(level, fightAnimation, 113);
            SignalDash();
        }

        public void ResetEnemyDashStrikeAllowedState()
        {
            // Sets DashStrikeAllowed to true in this player's slot on every person in the scene,
            // non-enemies included; the slots of other logicalgamerindex values are untouched.
            foreach (Person p in fightscene.Persons)
            {
                p.DashStrikeAllowed[(int)logicalgamerindex] = true;
            }
        }
        public void ResetEnemyJumpKickStrikeAllowedState()
        {
            // Does the same per-player re-arming as ResetEnemyDashStrikeAllowedState, but for the
            // JumpKickStrikeAllowed flags.
            foreach (Person p in fightscene.Persons)
            {
                p.JumpKickStrikeAllowed[(int)logicalgamerindex] = true;
            }
        }
        public void ResetEnemyThrownPersonStrikeAllowedState()
        {
            // Does the same per-player re-arming, but for the ThrownPersonStrikeAllowed flags.
            foreach (Person p in fightscene.Persons)
            {
                p.ThrownPersonStrikeAllowed[(int)logicalgamerindex] = true;
            }
        }
        public void FlashKick()
        {

            // Returning while animation 113 plays blocks a second charge. RunningKick and
            // JumpingFlashKick also use 113, so this guard blocks FlashKick during either of them
            // too.
            if (sprite.Playing == 113)
            {
                return;
            }

            // The dash cost is 15 minus 2 percent of 15 per point of specialattributevalue. At 10
            // it is 15 - 300/100 = 12, and at 20 it is 15 - 6 = 9.
            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }
            if (type == ValtaRaMember.lastboss)
            {                
                // The lastboss yells only when it is an enemy and MakeHiyaSound is set; clearing
                // the flag afterwards means later dashes stay silent until the flag is set again.
                // This sound is centred and is not scaled by the multiplayer factor.
                if (isEnemy && MakeHiyaSound == true)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.chopchophiyastrong, 0.5f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
                   
                    MakeHiyaSound = false;
                }
                PlaySwordSwooshSound();
            }
            PlayFlashSwooshSound();
            

            // The strike flags are re-armed before the animation and dash state start.
            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 113);

            isDashing = true;
            dashspeed = 5.0f;
            // SpriteEffects.None maps to a leftward dash (-1) and a flipped sprite to a rightward
            // one (+1). Velocity is a unit vector in that direction, while dashspeed carries the
            // speed.
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }

        public void RobotUnicornDash()
        {

            // Same dash pattern as FlashKick, using animation 198 and speed 5, without the
            // lastboss sound branch.
            if (sprite.Playing == 198)
            {
                return;
            }

            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }           
            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 198);

            isDashing = true;
            dashspeed = 5.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }

        public void MotorcycleDash()
        {

            // Same dash pattern as FlashKick, using animation 192.
            if (sprite.Playing == 192)
            {
                return;
            }

            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }
            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 192);

            isDashing = true;
            // Speed 15 is three times FlashKick's 5 and the fastest dash in these methods.
            dashspeed = 15.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }



        public void SwordDash()
        {

            // Same dash pattern as FlashKick, using animation 161.
            if (sprite.Playing == 161)
            {
                return;
            }

            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }
            PlayFlashSwooshSound();
            // Adds the sword swoosh to the flash swoosh, and uses the slowest dashspeed here, 2.
            PlaySwordSwooshSound();

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 161);

            isDashing = true;
            dashspeed = 2.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }
        public void SpinningFlashKick()
        {

            // This body matches BeeKeeperSpinningFlashKick exactly: animation 134 at speed 2, with
            // both methods sharing the same guard on 134.
            if (sprite.Playing == 134)
            {
                return;
            }

            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();


            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 134);

            isDashing = true;
            dashspeed = 2.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }
        public void BeeKeeperSpinningFlashKick()
        {

            // Same as SpinningFlashKick; an input to either one is ignored while animation 134
            // plays.
            if (sprite.Playing == 134)
            {
                return;
            }

            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            PlayFlashSwooshSound();


            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 134);

            isDashing = true;
            dashspeed = 2.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }


        public void JumpingFlashKick()
        {

            // Same as FlashKick without the lastboss sound branch, including the guard on 113 that
            // it shares with FlashKick and RunningKick.
            if (sprite.Playing == 113)
            {
                return;
            }

            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }


            PlayFlashSwooshSound();

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 113);

            isDashing = true;
            dashspeed = 5.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }

            SignalDash();

        }
        public void ThrowAndKick()
        {
            // Plays the swoosh and animation 126, with no cost, no guard and no dash state.
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 126);
        }

        public void CockRiotKick()
        {
            // staging a special move repeatedly
            if (sprite.Playing == 135 || sprite.Playing == 136)
            {
                return;
            }
            // A cost of 10 follows the usual scaling: 10 - 10*10*2/100 = 8 at
            // specialattributevalue 10.
            int specialmeter = 10 - 10 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();

            // Only the wind-up animation plays and a dash is signalled; no dash speed, direction
            // or velocity is set here.
            sprite.PlayAnimation(level, fightAnimation, 135);
            SignalDash();
        }
        public void RiotKick()
        {
            // The strike half plays 136 and sets dash state at speed 3; the cost, guard and flag
            // reset are done only in CockRiotKick.
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 136);
            isDashing = true;
            dashspeed = 3.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }
        }

       

        public void CockKidSlide()
        {
            // staging a special move repeatedly
            if (sprite.Playing == 132 || sprite.Playing == 133)
            {
                return;
            }
            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 132);
            SignalDash();
        }
        public void KidSlide()
        {
            // The slide strike plays 133 at dash speed 3, with no cost or flag reset of its own.
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 133);
            isDashing = true;
            dashspeed = 3.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }
        }

        public void CockWolfRoll()
        {
            // staging a special move repeatedly
            if (sprite.Playing == 177|| sprite.Playing == 178)
            {
                return;
            }
            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 177);
            SignalDash();
        }
        public void WolfRoll()
        {
            // The roll strike plays 178 at dash speed 4, which is faster than the riot kick and
            // slide at 3.
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 178);
            isDashing = true;
            dashspeed = 4.0f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1, 0);
            }
        }
        public void CockSuperManPunch()
        {
            // staging a special move repeatedly
            if (sprite.Playing == 121 || sprite.Playing == 122)
            {
                return;
            }
            int specialmeter = 15 - 15 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 121);
            SignalDash();
        }
        public void SuperManPunch()
        {
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 122);
            isDashing = true;
            dashspeed = 3.0f;
            // Velocity has magnitude 10 here rather than 1 as in the earlier dashes, while
            // dashspeed stays at 3.
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-10, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(10, 0);
            }
        }

        public void StartSweepDash()
        {
            // staging a special move repeatedly
            if (sprite.Playing == 127 || sprite.Playing == 128)
            {
                return;
            }
            int specialmeter = 10 - 10 * specialattributevalue * 2 / 100;
            if (skill >= specialmeter)
            {
                skill -= specialmeter;
            }
            else
            {
                NotEnoughSpecial();
                return;
            }

            ResetEnemyDashStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 127);
            SignalDash();
        }
        public void StrikeSweepDash()
        {
            PlayFlashSwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 128);
            isDashing = true;
            dashspeed = 3.0f;// cap dashspeed
            // Like SuperManPunch, this sets Velocity to 10 in the dash direction.
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-10, 0);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(10, 0);
            }
        }
    }
}

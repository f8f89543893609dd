/*
 * Drives enemy and boss special moves: each method either starts a move by choosing an animation
 * and setting the shared timers currentstate, stateTime, senseTime and senseTime2, or releases its
 * effect by spawning pooled projectiles, particles and objects in fightscene. Several moves are
 * split across calls, such as ThreatenSuicide then TestExplode then Explode, GroundShakingStomp
 * then LandShakeStomp, and StartFireMilkBotLaser then ReleaseMilkbotLaser. Choices come from fresh
 * fightscene.GetRandom rolls, often compared with the current health as a percentage, so lower
 * health makes the stronger branches more likely. ReleaseProjectile and ReleaseBullet pick the
 * missile type from body size, flags, person type and the held object.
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
    partial class Person
    {
        #region Person AI

        /// <summary>
        /// Removes the held cocktail without throwing it; heldobject must be set, because it is
        /// dereferenced unconditionally.
        /// </summary>
        public void DestroyHeldCocktail()
        {
            isHoldingObject = false;
            heldobject.IsActive = false;
        }

        public void DropCocktail()
        {
            // Turns off the frame reset, so the animation keeps its frame as the held object is
            // swapped for a real projectile.
            sprite.FrameIndexReset = false;
            isHoldingObject = false;
            heldobject.IsActive = false;
            if (FacingLeft)
            {
                // Launches at +175 X when FacingLeft and -175 otherwise, the reverse of the rock
                // sign used in ReleaseProjectile, with a downward Y component of 120.
                fightscene.reuseProjectileFromPool(ProjectileType.cocktail,
                    position - new Vector2(0, 20), new Vector2(175, 120), false, null, 0.76f, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.cocktail,
                   position - new Vector2(0, 20), new Vector2(-175, 120), false, null, 0.76f, 0, 0);
            }
            // Dropping the cocktail always ends with a one-unit confusion on this person.
            StartConfused(1);
        }

        public void CallDogs()
        {
            // Pauses the caller for one time unit while the summoned animals run in; the point
            // animation is used only when no object is held.
            currentstate = PersonState.wait;
            stateTime = 1;
            if (!isHoldingObject)
            {
                idleanimation = 40;
            }
            // The first dog always spawns 400 px to the right, moving left at -15, whatever way
            // this person faces.
            this.FightScene.reuseProjectileFromPool(ProjectileType.doberman,
                new Vector2(Position.X + 400, Position.Y), new Vector2(-15, 0), false, null, 0, 0, 0);
            
            // An independent roll adds a second dog 50 px farther out, so the two rolls in this
            // method decide the extra dog and the shout separately.
            if (fightscene.GetRandom() > 50)
            {
                Vector2 v = this.Position;
                // Compares Y with the midpoint of the two boundary rows: above the midpoint the
                // second dog sits 14 px lower, otherwise 17 px higher, so it stays toward the
                // middle of the lane. Example: boundaries 300 and 500 give midpoint 400, and Y 350
                // puts the dog at 364.
                if (v.Y < (fightscene.Boundaries[0].y + fightscene.Boundaries[1].y) / 2)
                {
                    this.FightScene.reuseProjectileFromPool(ProjectileType.doberman,
                    new Vector2(Position.X + 450, Position.Y +14), new Vector2(-15, 0), false, null, 0, 0, 0);
                }
                else
                {
                    this.FightScene.reuseProjectileFromPool(ProjectileType.doberman,
                    new Vector2(Position.X + 450, Position.Y - 17), new Vector2(-15, 0), false, null, 0, 0, 0);
                }
            }
            // A fresh roll picks the shout text; it does not depend on whether the second dog
            // appeared.
            if (fightscene.GetRandom() < 50)
            {
                AddDialog("PETS!");
            }
            else
            {
                AddDialog("DOGS!");
            }
        }

        /// <summary>
        /// Same summon pattern as CallDogs, but it creates scorpions directly through AddProjectile
        /// with an 80 by 56 source rectangle, and it adds no dialog line.
        /// </summary>
        public void CallScorpions()
        {
            currentstate = PersonState.wait;
            stateTime = 1;
            if (!isHoldingObject)
            {
                idleanimation = 40;
            }
            fightscene.AddProjectile(new Vector2(Position.X + 400, Position.Y), new Vector2(-15, 0), 10, ProjectileType.scorpion,
                "", new Rectangle(0, 0, 80, 56), 0);
            // The second scorpion uses the same midpoint test and the same 14 / -17 px offsets as
            // the second dog.
            if (fightscene.GetRandom() > 50)
            {
                Vector2 v = this.Position;
                if (v.Y < (fightscene.Boundaries[0].y + fightscene.Boundaries[1].y) / 2)
                {
                    fightscene.AddProjectile(new Vector2(Position.X + 450, Position.Y + 14), new Vector2(-15, 0), 10, ProjectileType.scorpion,
                "", new Rectangle(0, 0, 80, 56), 0);
                }
                else
                {
                    fightscene.AddProjectile(new Vector2(Position.X + 450, Position.Y - 17), new Vector2(-15, 0), 10, ProjectileType.scorpion,
                "", new Rectangle(0, 0, 80, 56), 0);
                }
            }
        }

        /// <summary>
        /// When mustthreaten is false the threat happens only if suicidebombingtriggersensitivity
        /// is at least half a fresh roll. Example: sensitivity 20 with roll 60 gives 30, so it
        /// returns; roll 30 gives 15, so it proceeds.
        /// </summary>
        public void ThreatenSuicide(bool mustthreaten)
        {
            if (!mustthreaten)
            {
                int i = fightscene.GetRandom();
                if (suicidebombingtriggersensitivity < i / 2)
                {
                    return;
                }
            }
            
            
            // Animation 74 marks the threat; TestExplode checks for exactly this animation to
            // decide whether to blow up.
            sprite.PlayAnimation(level, fightAnimation, 74);
            currentstate = PersonState.threatensuicide;
            // All three timers are set to 25 so the armed state lasts that long before the person
            // decides anything else.
            stateTime = 25;
            senseTime = 25;
            senseTime2 = 25;
            // Any exception from setting the volume or playing the arming sound is swallowed, so a
            // sound failure never stops the threat.
            try
            {
                Global.ScreenManager.ArmingBomb.Volume = 0.25f * Global.SoundEffectsVolume;
                Global.ScreenManager.ArmingBomb.Play();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Works as a two-step trigger: if the threat animation 74 is still playing, the person
        /// explodes; otherwise the threat is forced to start, skipping the sensitivity roll.
        /// </summary>
        public void TestExplode()
        {
            if (sprite.Playing == 74)
            {
                Explode();
            }
            else
            {
                ThreatenSuicide(true);
            }
        }
        /// <summary>
        /// Performs the actual blast; TestExplosionDamage runs last, after the effects and timers
        /// are set.
        /// </summary>
        public void Explode()
        {
            // A person who is being held does not explode; it only drops back to waiting.
            if (isHeld)
            {
                currentstate = PersonState.wait;
                return;
            }
            // The explosion object is placed 40 px below the person's position.
            fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, 40), false, null);
            sprite.PlayAnimation(level, fightAnimation, 73);
            currentstate = PersonState.wait;
            stateTime = 22;
            Global.ScreenManager.PlaySound(Global.ScreenManager.explosionsounds[0], 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            try
            {
                // Stops the looping arming sound if it exists, and swallows any error so the rest
                // of the blast still runs.
                if (Global.ScreenManager.ArmingBomb != null)
                {
                    Global.ScreenManager.ArmingBomb.Stop();
                }
            }
            catch (Exception)
            {
            }
            // Shakes every controller for 1000 units and the camera at strength 5 before damage is
            // tested.
            fightscene.StartVibrationAllPlayers(1000, 1, 0);
            fightscene.Shake(5);
            TestExplosionDamage();
        }

        /// <summary>
        /// Same visual blast as Explode, but it skips stopping the arming sound, the vibration, the
        /// shake and the damage test, and instead removes the person at once with Vaporize.
        /// </summary>
        public void HorrorExplode()
        {
            if (isHeld)
            {
                currentstate = PersonState.wait;
                return;
            }
            fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, 40), false, null);
            sprite.PlayAnimation(level, fightAnimation, 73);
            currentstate = PersonState.wait;
            stateTime = 22;
            Global.ScreenManager.PlaySound(Global.ScreenManager.explosionsounds[0], 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            Vaporize();
        }

        /// <summary>
        /// Marks the person dead and vaporized and clears alert, then asks the scene to re-check
        /// progress so that removing it can advance the fight.
        /// </summary>
        public void Vaporize()
        {
            isAlive = false;
            isVaporized = true;
            isAlert = false;
            // Scene type 114 gets no blood splatter; every other scene spawns one at the person's
            // position.
            if (fightscene.Type != 114)
            {
                fightscene.reuseObjectFromPool(ObjectType.bloodsplatter, Position, false, null);
            }
            fightscene.TestProgress();
        }

        /// <summary>
        /// Held objects flagged IsWoman are never thrown; the method returns before releasing them.
        /// </summary>
        public void ThrowObject()
        {
            if (heldobject.IsWoman)
            {
                return;
            }
            // ReleaseObject runs first, and heldobject is still used afterward to launch it in the
            // direction of flip.
            ReleaseObject();
            sprite.PlayAnimation(level, fightAnimation, 21);
            heldobject.ThrownByPerson(flip);
        }

        public void ReleaseThrownObjectOrPerson()
        {
            ReleaseObject();
            // Launches the released object with a null player, the person's flip and a final
            // argument of 0.
            heldobject.ThrownByPlayer(null, flip, 0);
        }

        /// <summary>
        /// The float cast keeps the health ratio fractional. Example: health 30 of 100 gives 30, so
        /// any roll above 30 stomps, and the lower the health, the more often the stomp wins.
        /// </summary>
        public void BrotherAntlersAttacks(Player p)
        {
            float percent = ((float)health / maxhealth) * 100;
            if (fightscene.GetRandom() > percent)
            {
                GroundShakingStomp();
                return;
            }
            // If there is no stomp, a second roll gives a 70 / 30 split between a fast attack,
            // told whether the player is held, and a kick.
            int i = fightscene.GetRandom();
            if (i < 70)
            {
                FastAttack(p.IsHeldByPerson);
            }
            else
            {
                Kick();
            }
        }

        /// <summary>
        /// Same logic as BrotherAntlersAttacks: a health-based stomp chance first, then a 70 / 30
        /// split between fast attack and kick.
        /// </summary>
        public void FrenchieAttacks(Player p)
        {
            float percent = ((float)health / maxhealth) * 100;
            if (fightscene.GetRandom() > percent)
            {
                GroundShakingStomp();
                return;
            }
            int i = fightscene.GetRandom();
            if (i < 70)
            {
                FastAttack(p.IsHeldByPerson);
            }
            else
            {
                Kick();
            }
        }

        public void FrenchieRangeAttacks(Player p)
        {
            GroundShakingStomp();
        }

        public void StabbyRangeAttacks(Player p)
        {
            ThrowHuge();
        }

        /// <summary>
        /// Throws only when a roll beats healthpercent; otherwise the call does nothing, so at full
        /// health the throw is rare.
        /// </summary>
        public void BrotherAntlersRangeAttacks(Player p)
        {            
            if (fightscene.GetRandom() > healthpercent)
            {
                ThrowHuge();
            }
        }

        public void PrisonBossAttacks()
        {
            // All three conditions must hold: a roll under 30, fewer than 50 persons in the scene,
            // and fewer than 4 earlier calls, which caps the rain at four uses in total.
            if (fightscene.GetRandom() < 30 && 
                fightscene.Persons.Count < 50 && 
                    MinionRainTimesCalled < 4)
            {
                // Calls four prisoners at the fixed point (300, 300), then points, taunts and
                // waits one unit before sensing again.
                fightscene.CallMinionRain(new Vector2(300, 300), PersonType.Prisoner, 4);
                idleanimation = this.pointanimation;
                TauntDialog();
                currentstate = PersonState.wait;
                senseTime = 1;
                senseTime2 = 1;
                MinionRainTimesCalled++;
            }
        }

        /// <summary>
        /// Checks the options in order, each with its own fresh roll: stomp, spin kick, tell (50%),
        /// vanish, and finally a block pose. At 25% health, each health check passes for rolls
        /// above 25.
        /// </summary>
        public void SwamiDefends()
        {
            if (fightscene.GetRandom() > ((float)health / maxhealth) * 100)
            {
                GroundShakingStomp();
                return;
            }
            if (fightscene.GetRandom() > ((float)health / maxhealth) * 100)
            {
                SuperSpinKick();
                return;
            }
            if (fightscene.GetRandom() < 50)
            {
                SwamiTell();
                return;
            }
            if (fightscene.GetRandom() > ((float)health / maxhealth) * 100)
            {
                SwamiDisappears();
                return;
            }
            // In the fallback block, animation 48 plays and all movement, velocity and knockback
            // are zeroed, so the Swami holds still for one unit.
            sprite.PlayAnimation(level, fightAnimation, 48);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;
            stateTime = 1;
        }

        /// <summary>
        /// Offensive counterpart of SwamiDefends: a health-based spin kick, then a 50% tell,
        /// otherwise animation 48. Unlike the defend path, the fallback here does not change the
        /// state or zero the movement.
        /// </summary>
        public void SwamiAttacks()
        {                        
            if (fightscene.GetRandom() > ((float)health / maxhealth) * 100)
            {
                SuperSpinKick();
                return;
            }
            if (fightscene.GetRandom() < 50)
            {
                SwamiTell();
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 48);
        }

        /// <summary>
        /// Plays animation 123 with two white bursts 2 px apart at the feet; it sets no state or
        /// timer of its own.
        /// </summary>
        void SuperSpinKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 123);
            fightscene.reuseParticleFromPool(ParticleType.collectburst1,
                position - new Vector2(0, 2), new Vector2(0, 1), 1, Color.White, 0.55f, 1);
            fightscene.reuseParticleFromPool(ParticleType.collectburst1,
                position - new Vector2(0, 0), new Vector2(0, 1), 1, Color.White, 0.55f, 1);
        }

        

        /// <summary>
        /// Sets playSoundAndVibrateWhenLand so the landing gives feedback, then plays the warp
        /// sound.
        /// </summary>
        void SwamiDisappears()
        {
            playSoundAndVibrateWhenLand = true;
            Global.ScreenManager.PlaySound(Global.ScreenManager.swamiwarp, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            // Twenty steps of four smoke puffs each make 80 particles. Each step rises 10 px and
            // drifts sideways by val, forming a spreading yellow column.
            for (int val = 0; val < 20; val++)
            {
                fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position - new Vector2(-10 + val, val * 10), new Vector2(1, -5), 3, Color.Yellow * 0.9f, 0.4f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position - new Vector2(10 - val, val * 10), new Vector2(-1, -5), 3, Color.Yellow * 0.9f, 0.4f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position + new Vector2(val, 3 - val * 10), new Vector2(0.5f, -5), 3, Color.Yellow * 0.7f, 0.4f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke,
                    position + new Vector2(-val, 3 - val * 10), new Vector2(-0.5f, -5), 3, Color.Yellow * 0.7f, 0.4f, 0.4f);
            }
            // Lifts the person 500 units up and moves it over the targeted player's X, then marks
            // it as dropping and jumping in attack state; currentplayertarget must be a valid
            // index into Players.
            PositionZ = -500;
            position.X = fightscene.Players[currentplayertarget].Position.X;
            isDropping = true;
            jumping = true;
            currentstate = PersonState.attack;
        }

        /// <summary>
        /// Starts a fall from above the targeted player: the start height is -400 minus a roll, so
        /// a roll of 60 starts the fall at -460.
        /// </summary>
        public void RainDown()
        {
            WakeUp(PersonState.attack, 1);
            TargetPlayer();
            PositionZ = -400 - fightscene.GetRandom();
            isDropping = true;
            jumping = true;
            currentstate = PersonState.attack;
        }

        /// <summary>
        /// Plays the warning animation 129, freezes all movement and knockback, and sets all three
        /// timers to 2, giving the player a readable pause before the next move.
        /// </summary>
        void SwamiTell()
        {
            sprite.PlayAnimation(level, fightAnimation, 129);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;
            stateTime = 2;
            senseTime = 2;
            senseTime2 = 2;
        }

        /// <summary>
        /// Only starts the stomp: animation 56 plays and the person freezes for one unit. The
        /// ground effects and damage are in LandShakeStomp.
        /// </summary>
        public void GroundShakingStomp()
        {
            sprite.PlayAnimation(level, fightAnimation, 56);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;
            stateTime = 1;
        }

        /// <summary>
        /// Four gray smoke puffs around the feet, then sound, vibration on every controller for 750
        /// units, screen shake 7 and a swing effect.
        /// </summary>
        public void LandShakeStomp()
        {
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                position - new Vector2(-10, 0), new Vector2(1, -5), 3, Color.Gray * 0.3f, 0.4f, 0.4f);
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                position - new Vector2(10, 0), new Vector2(-1, -5), 3, Color.Gray * 0.3f, 0.4f, 0.4f);
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                position + new Vector2(0, 3), new Vector2(0.5f, -5), 3, Color.Gray * 0.4f, 0.4f, 0.4f);
            fightscene.reuseParticleFromPool(ParticleType.smoke,
                position + new Vector2(0, 3), new Vector2(-0.5f, -5), 3, Color.Gray * 0.4f, 0.4f, 0.4f);
            Global.ScreenManager.PlaySound(Global.ScreenManager.enemystomp, 0.5f * Global.SoundEffectsVolume, -0.5f, 0, false, false, false, false);
            fightscene.StartVibrationAllPlayers(750, 1, 0);

            fightscene.Shake(7);
            fightscene.StartSwinging(70, 1);
            // The hit box is 130 by 60, centered on the position. A player is hurt only when
            // alive, on the ground, and with its whole collision rectangle inside this box.
            Rectangle collisionRectangle = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);
            foreach (Player p in fightscene.Players)
            {
                if (p.IsAlive)
                {
                    if (p.IsOnGround)
                    {
                        if (collisionRectangle.Contains(p.CollisionRectangle))
                        {
                            // Damage is 60% of Strength, truncated to an int. Example: Strength 25
                            // gives 15.
                            p.Hit((int)(Strength * 0.6f), false, this, null, KnockBackOpponent, true, false, false);
                        }
                    }
                }
            }
            // The type and scene checks below run whether or not any player was hit. Type 198 adds
            // a ring of fire in scene 29 and then always vanishes and drops through
            // SwamiDisappears.
            if (type == 198)
            {
                if (fightscene.Type == 29)
                {
                    fightscene.CallRingOfFire(position);
                }
                SwamiDisappears();
            }
            if (type == 96)
            {
                fightscene.CallRingOfFire(position);
            }
            // Type 91 starts its green wave 30 px below its position, but only if the wave is not
            // already active.
            if (type == 91)
            {
                if (!greenwave1.IsActive)
                {
                    greenwave1.ActivateWithPosition(new Vector2(Position.X, Position.Y + 30));
                }
            }
            // In scene 48, any stomper also sends a wave toward the targeted player.
            if (fightscene.Type == 48)
            {
                fightscene.CallWave(fightscene.Players[currentplayertarget].Position, 30);
            }
        }

        /// <summary>
        /// Sets the animation and a dash direction of +1 when the sprite is flipped and -1
        /// otherwise, but does not enter the dashattacking state or set a speed.
        /// </summary>
        public void CockJumpingDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 65);
            if (flip == SpriteEffects.FlipHorizontally)
            {
                dashattackdirection = 1;
            }
            else
            {
                dashattackdirection = -1;
            }
            stateTime = 1;
        }

        public void JumpingDashKick()
        {
            PlaySwooshSound();
            // With flash kicks enabled, a roll above 50 switches to the faster FlashingDashKick.
            if (fightscene.GetRandom() > 50 &&
                attack_flashkick > 0)
            {
                FlashingDashKick();
                return;
            }
            // Only a negative attack_jumpkick blocks the kick; a value of 0 still lets it run.
            if (attack_jumpkick < 0)
            {
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 66);
            if (flip == SpriteEffects.FlipHorizontally)
            {
                dashattackdirection = 1;
            }
            else
            {
                dashattackdirection = -1;
            }
            // Dash at speed 100 for 2 units while jumping and not solid to other persons, so the
            // person can pass through them during the dash.
            currentstate = PersonState.dashattacking;
            dashattackspeed = 100;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            jumping = true;
            isSolidToPerson = false;
        }

        /// <summary>
        /// Same as JumpingDashKick, but with no swoosh sound, the direction always -1 and double
        /// the speed (200).
        /// </summary>
        public void JumpOntoYachtKick()
        {
            if (fightscene.GetRandom() > 50 &&
                attack_flashkick > 0)
            {
                FlashingDashKick();
                return;
            }
            if (attack_jumpkick < 0)
            {
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, 66);
            dashattackdirection = -1;
            currentstate = PersonState.dashattacking;
            dashattackspeed = 200;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            jumping = true;
            isSolidToPerson = false;
        }

        /// <summary>
        /// Short, fast dash: speed 200 for only 0.5 units, without setting jumping.
        /// </summary>
        public void FlashingDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 71);
            if (flip == SpriteEffects.FlipHorizontally)
            {
                dashattackdirection = 1;
            }
            else
            {
                dashattackdirection = -1;
            }
            currentstate = PersonState.dashattacking;
            dashattackspeed = 200;
            stateTime = 0.5f;
            sprite.FrameIndexReset = true;
            isSolidToPerson = false;
        }

        /// <summary>
        /// Does nothing while the person is in waitforrange. Otherwise it dashes using this
        /// person's own chargeAnimation and ChargeSpeed.
        /// </summary>
        public void StartHugeCharge()
        {
            if (currentstate == PersonState.waitforrange)
            {
                return;
            }
            sprite.PlayAnimation(level, fightAnimation, chargeAnimation);
            if (flip == SpriteEffects.FlipHorizontally)
            {
                dashattackdirection = 1;
            }
            else
            {
                dashattackdirection = -1;
            }
            currentstate = PersonState.dashattacking;
            dashattackspeed = ChargeSpeed;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            isSolidToPerson = false;
        }

        /// <summary>
        /// Like CockJumpingDashKick, it sets only the animation and direction, but it also switches
        /// to wait for one unit instead of dashing.
        /// </summary>
        public void CockSpinningDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 67);
            if (flip == SpriteEffects.FlipHorizontally)
            {
                dashattackdirection = 1;
            }
            else
            {
                dashattackdirection = -1;
            }
            currentstate = PersonState.wait;
            stateTime = 1;
        }

        /// <summary>
        /// Ground spin dash at speed 150 for 2 units, not solid to other persons.
        /// </summary>
        public void SpinningDashKick()
        {
            sprite.PlayAnimation(level, fightAnimation, 49);
            if (flip == SpriteEffects.FlipHorizontally)
            {
                dashattackdirection = 1;
            }
            else
            {
                dashattackdirection = -1;
            }
            currentstate = PersonState.dashattacking;
            stateTime = 2;
            sprite.FrameIndexReset = true;
            dashattackspeed = 150;
            isSolidToPerson = false;
        }

        /// <summary>
        /// Ends any dash by waiting MaxJumpTime. Only the X movement is cleared; the Y movement is
        /// left unchanged.
        /// </summary>
        public void EndDashAttack(bool playidleanimation)
        {
            currentstate = PersonState.wait;
            stateTime = MaxJumpTime;
            movementx = 0;
            if (playidleanimation)
            {
                sprite.PlayAnimation(level, fightAnimation, idleanimation);
            }
        }

        public void WakeUpBirds()
        {
            // Calls CrowFlock on every projectile in this person's list, with no type filter;
            // DirectBirds below does exactly the same.
            foreach (Projectile p in projectiles)
            {
                p.CrowFlock();
            }
        }
        public void WakeUpDrones()
        {
            foreach (Drone p in drones)
            {
                p.WakeUp();
            }
        }


        public void DirectBirds()
        {
            foreach (Projectile p in projectiles)
            {
                p.CrowFlock();
            }
        }

        public void WakeUpCats()
        {
            // Only projectiles of type 20 are woken, so other entries in the list are skipped.
            foreach (Projectile p in projectiles)
            {
                if (p.Type == 20)
                {
                    p.WakeCat();
                }
            }
        }

        public void WakeUpSkunks()
        {
            // Each projectile gets its own roll: under 75 it attacks, otherwise it only wakes.
            foreach (Projectile p in projectiles)
            {
                int i = fightscene.GetRandom();
                if (i < 75)
                {
                    p.SkunkAttack();
                }
                else
                {
                    p.WakeSkunk();
                }
            }
        }

        public void EscapeCrows()
        {
            foreach (Projectile p in projectiles)
            {
                p.CrowEscape();
            }
        }

        public void EscapeCats()
        {
            foreach (Projectile p in projectiles)
            {
                // As in WakeUpCats, only type 20 projectiles are told to escape.
                if (p.Type == 20)
                {
                    p.CatEscape();
                }
            }
        }

        public void EscapeSkunks()
        {
            foreach (Projectile p in projectiles)
            {
                p.SkunkEscape();
            }
        }

        /// <summary>
        /// Chooses the missile in priority order: body size 3 throws the huge projectile, then
        /// ninja stars, then grenades, and rocks only when none of these apply.
        /// </summary>
        public void ReleaseProjectile()
        {
            if (bodysize == 3)
            {
                ReleaseHugeProjectile();
                return;
            }
            if (throwsninjastars == true)
            {
                ReleaseNinjaStar();
                return;
            }
            if (throwsgrenades == true)
            {
                ReleaseGrenade();
                return;
            }
            sprite.FrameIndexReset = false;
            // The rock starts 35 px above the position and flies at -175 X when FacingLeft, +175
            // otherwise.
            if (FacingLeft)
            {
                fightscene.reuseProjectileFromPool(ProjectileType.rock,
                    position - new Vector2(0, 35), new Vector2(-175, 0), false, null, 0, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.rock,
                    position - new Vector2(0, 35), new Vector2(175, 0), false, null, 0, 0, 0);
            }
        }

        public void ReleaseGrenade()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.enemythrowgrenade, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            sprite.FrameIndexReset = false;
            // Three grenades leave from 5 px up and 5 px to the facing side. Their X speeds of
            // 0.75, 1.25 and 1.75, with Y rising from 0.25 to 0.75, spread them into a fan.
            if (FacingLeft)
            {
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade,
                    position - new Vector2(5, 5), new Vector2(-0.75f, 0.25f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade,
                    position - new Vector2(5, 5), new Vector2(-1.25f, 0.5f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade,
                    position - new Vector2(5, 5), new Vector2(-1.75f, 0.75f), false, null, 0, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade,
                    position - new Vector2(-5, 5), new Vector2(0.75f, 0.25f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade,
                    position - new Vector2(-5, 5), new Vector2(1.25f, 0.5f), false, null, 0, 0, 0);
                fightscene.reuseProjectileFromPool(ProjectileType.enemygrenade,
                    position - new Vector2(-5, 5), new Vector2(1.75f, 0.75f), false, null, 0, 0, 0);
            }
        }

        public void ReleaseNinjaStar()
        {
            // Type 52 releases its star 28 px above the position instead of 35; speed and
            // direction are the same in both branches.
            if (type == 52)
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.ninjastar,
                        position - new Vector2(0, 28), new Vector2(-175, 0), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.ninjastar,
                        position - new Vector2(0, 28), new Vector2(175, 0), false, null, 0, 0, 0);
                }
            }
            else
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.ninjastar,
                        position - new Vector2(0, 35), new Vector2(-175, 0), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.ninjastar,
                        position - new Vector2(0, 35), new Vector2(175, 0), false, null, 0, 0, 0);
                }
            }
        }

        public void ReleaseHugeProjectile()
        {
            PlaySwooshSound();

            // Type 96 throws an axe at 175 from 20 px ahead and 8 px up, and calls out; every
            // other huge thrower throws a faster knife at 235 from 15 px up.
            if (type == 96)
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.enemyaxe,
                        position - new Vector2(20, 8), new Vector2(-175, 0), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.enemyaxe,
                       position - new Vector2(-20, 8), new Vector2(175, 0), false, null, 0, 0, 0);
                }
                AddDialog(" AXE!");
            }
            else
            {
                sprite.FrameIndexReset = false;
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.enemyknife,
                        position - new Vector2(20, 15), new Vector2(-235, 0), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.enemyknife,
                       position - new Vector2(-20, 15), new Vector2(235, 0), false, null, 0, 0, 0);
                }
                // A knife thrower may quickly throw again: the roll must beat healthpercent + 20.
                // Example: healthpercent 50 needs a roll above 70, and senseTime2 0.5 then brings
                // the next decision sooner.
                if (fightscene.GetRandom() > healthpercent + 20)
                {
                    // Fire again!
                    senseTime2 = 0.5f;
                }
            }
        }

        public void ReleaseBullet()
        {
            // Flamethrowers take their own path and skip the bullet, vibration and burst counting
            // below.
            if (heldobject.IsFlameThrower)
            {
                ReleaseFlame(); return;
            }
            sprite.FrameIndexReset = false;
            // Ordinary guns fire their own ShootsThisBullet type from 22 px up at speed 275. Type
            // 44 fires plain bullets owned by this person, at a height that changes shot by shot.
            if (heldobject.Type != 44)
            {
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(heldobject.ShootsThisBullet,
                        position - new Vector2(5, 22), new Vector2(-275, 0), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(heldobject.ShootsThisBullet,
                       position - new Vector2(-5, 22), new Vector2(275, 0), false, null, 0, 0, 0);
                }
            }
            else
            {
                if (FacingLeft)
                {
                    // The spawn Y is position.Y - 18 + currentshotheight, so the heights cycle
                    // through -18, -16 and -14 as the counter steps 0, 2, 4 and wraps when it
                    // reaches 6.
                    fightscene.reuseProjectileFromPool(ProjectileType.bullet,
                        position - new Vector2(18, 18 - currentshotheight), new Vector2(-275, 0), false, this, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.bullet,
                       position - new Vector2(-18, 18 - currentshotheight), new Vector2(275, 0), false, this, 0, 0, 0);
                }
                currentshotheight += 2;
                if (currentshotheight == 6)
                {
                    currentshotheight = 0;
                }
            }
            // Every shot that gets this far vibrates all controllers, and gun type 43 plays its
            // own sound instead of the default shot sound.
            fightscene.StartVibrationAllPlayers(250, 0.5f, 0.5f);
            if (heldobject.Type == 43)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            }
            else
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.shootsounds[0], 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            }
            // Counts this shot against the burst. With gunBurstSize 3 and the counter at 0, the
            // calls that make it 1, 2 and 3 continue the burst, and the call that makes it 4
            // pauses for 2 units.
            currentshotnumber++;
            if (currentshotnumber > gunBurstSize)
            {
                senseTime2 = 2;
            }
            else
            {
                ContinueShootGun();
            }
        }

        public void StartFireMilkBotLaser()
        {
            // If the current animation is locked, the laser start is skipped entirely.
            if (Global.AnimationManager.AnimationLock[sprite.Playing])
            {
                return;
            }
            // First barrage: below a quarter of MaxHealth with none fired yet, and only while the
            // person's X is strictly inside the viewport's horizontal range. It allows 5 rockets.
            if (health < MaxHealth / 4 && MilkBotBarragesFired < 1)
            {
                if (position.X > fightscene.ViewportBounds.X)
                {
                    if (position.X < fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                    {
                        StartFireSkyRockets();
                        MilkBotBarragesFired += 1;
                        MilkBotMaxBarrageCount = 5;
                        return;
                    }
                }
            }
            else if (health < MaxHealth / 10 && MilkBotBarragesFired < 2)
            {
                if (position.X > fightscene.ViewportBounds.X)
                {
                    if (position.X < fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                    {
                        StartFireSkyRockets();
                        MilkBotBarragesFired += 1;
                        MilkBotMaxBarrageCount = 10;
                        return;
                    }
                }
            }
            // Below a quarter health, plain rockets fire when a roll beats twice the health
            // percentage. Example: 20% health needs a roll above 40.
            if (health < MaxHealth / 4 && fightscene.GetRandom() > ((float)health / maxhealth) * 200)
            {
                StartFireRockets();
                return;
            }
            // Default move: plays the laser animation 118 and waits one unit; ReleaseMilkbotLaser
            // emits the shots.
            sprite.PlayAnimation(level, fightAnimation, 118);
            currentstate = PersonState.wait;
            stateTime = 1;
            senseTime = 1;
            senseTime2 = 1;
        }

        /// <summary>
        /// Lasers start 82 px above and 10 px ahead, with a downward speed of 200 and a forward
        /// speed of 275, so they travel diagonally toward the ground.
        /// </summary>
        public void ReleaseMilkbotLaser()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.milkbotlaser, 0.5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            if (FacingLeft)
            {
                fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled,
                    position - new Vector2(10, 82), new Vector2(-275, 200), false, null, 0, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled,
                    position - new Vector2(-10, 82), new Vector2(275, 200), false, null, 0, 0, 0);
            }
            // Half the time two extra lasers at forward speeds 235 and 315 join the first one,
            // making a three-beam fan.
            if (fightscene.GetRandom() > 50)
            {
                if (FacingLeft)
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled,
                        position - new Vector2(10, 82), new Vector2(-235, 200), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled,
                        position - new Vector2(10, 82), new Vector2(-315, 200), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled,
                       position - new Vector2(-10, 82), new Vector2(235, 200), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.laserblastangled,
                        position - new Vector2(-10, 82), new Vector2(315, 200), false, null, 0, 0, 0);
                }
            }
            // Half-unit timers keep the follow-up decision quick after the shot.
            stateTime = 0.5f;
            senseTime2 = 0.5f;
            currentstate = PersonState.wait;
        }

        #endregion
    }
}

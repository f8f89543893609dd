/*
 * Carries out the player's fighting moves: each public method either starts a move by checking
 * guards, setting flags and playing an animation, or finishes one by releasing a hold, rolling
 * chances and dealing damage, spending skill, or spawning projectiles, traps and effects through
 * the fight scene. Many moves come in pairs, where a start method plays an animation and a later
 * End or Release method applies the effect. Grabs set holdingthisperson and isHoldingPerson, Hoist
 * and EndHoistAnimation switch to isHoldingPersonOverhead, and throws or releases clear those
 * flags and restore the default animation set. Skill, the holding flags, the animation fields and
 * the held person are shared by all these methods.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

namespace ValtaRa
{
    partial class Player
    {

        /// <summary>
        /// Only plays animation 109; the release and the damage happen later in EndBackBreaker,
        /// which needs holdingthisperson to still point at the victim.
        /// </summary>
        public void BackBreaker()
        {
            sprite.PlayAnimation(level, fightAnimation, 109);
        }

        //this method is called because there's no OnRelease input trigger for backbreaker yet.
        public void EndBackBreaker()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            // ReleasePerson lets the victim go and restores the default animation set, but it does
            // not clear holdingthisperson, so the stomp below still reaches the released victim.
            ReleasePerson();
            // Damage is looked up for the backbreaker strike method with 0 as the extra argument
            // and delivered as a stomp.
            int damage = GetCharacterStrikeDamage(StrikeMethod.backbreaker, 0);
            holdingthisperson.HitByStomp(this, damage, (int)StrikeMethod.backbreaker);
        }

        /// <summary>
        /// Adds a screen shake of 3 and a swing, then finishes exactly like a backbreaker: release
        /// plus backbreaker stomp damage.
        /// </summary>
        public void EndJumpSlam()
        {
            fightscene.Shake(3);
            fightscene.StartSwinging(30f, 1f);
            EndBackBreaker();
        }

        /// <summary>
        /// Landing only stops running and shakes the screen; the release and the damage come from
        /// EndJumpSlam.
        /// </summary>
        public void LandJumpSlam()
        {
            isRunning = false;
            fightscene.Shake(3);
            fightscene.StartSwinging(30f, 1f);

            //put a small blood spray pool under the victim
            if (holdingthisperson.bloodtype == 1) return;
            // Subtracting (-40, -12) places the right spray 40 pixels right of and 12 below the
            // player; the next line places the left spray 40 left and 12 below.
            fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, position - new Vector2(-40f, -12f), false, null);
            fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, position - new Vector2(40f, -12f), false, null);
        }

        public void ButterFlyPunch()
        {
            sprite.PlayAnimation(level, fightAnimation, 49, false, 0.75f);
        }

        /// <summary>
        /// Clears only isHoldingPerson and keeps the current animation set, unlike ReleasePerson;
        /// Solidify runs on the released victim before the attack animation 30 starts.
        /// </summary>
        public void HeadButt()
        {
            isHoldingPerson = false;
            holdingthisperson.ReleasedByPlayer();
            holdingthisperson.Solidify();
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 30);
        }

        /// <summary>
        /// Same release sequence as HeadButt; animation 40 is also played by FreeSpinningBackFist,
        /// which needs no held victim.
        /// </summary>
        public void HeldSpinningBackFist()
        {
            isHoldingPerson = false;
            holdingthisperson.ReleasedByPlayer();
            holdingthisperson.Solidify();
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 40);
        }

        public void FreeSpinningBackFist()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 40);
        }

        public void CraneKick()
        {
            // Besides the plain release, the victim is confused for 3, and ReleasePerson then
            // calls ReleasedByPlayer a second time and resets the animation set before animation
            // 143 starts.
            isHoldingPerson = false;
            holdingthisperson.ReleasedByPlayer();
            holdingthisperson.Solidify();
            holdingthisperson.StartConfused(3);
            ReleasePerson();
            sprite.PlayAnimation(level, fightAnimation, 143); //crane kick
        }

        public void Pummel()
        {
            sprite.PlayAnimation(level, fightAnimation, 144);
        }

        public void FlipKick()
        {
            isHoldingPerson = false;
            holdingthisperson.ReleasedByPlayer();
            holdingthisperson.Solidify();
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 39);
        }

        /// <summary>
        /// Pounce, Pummel, Knee and ButterFlyPunch only start their animations; any hit they deal
        /// is resolved outside these methods.
        /// </summary>
        public void Pounce()
        {
            sprite.PlayAnimation(level, fightAnimation, 145);
        }

        public void LegSweep()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 120);
        }

        public void Knee()
        {
            sprite.PlayAnimation(level, fightAnimation, 38);
        }

        /// <summary>
        /// Kiss and ConvincingKiss share animation 56; only Kiss plays the kiss sound.
        /// </summary>
        public void Kiss()
        {
            PlayKissSound();
            sprite.PlayAnimation(level, fightAnimation, 56);
        }

        public void ConvincingKiss()
        {
            sprite.PlayAnimation(level, fightAnimation, 56);
        }

        public void KissToPunch()
        {
            ReleasePerson(); //if there's any animation with 'isHoldingPerson' true nothing will play, so release the person instead
            if (fightscene.GetRandom() > 80) //20% chance
            {
                // The confusion goes to holdingthisperson, which ReleasePerson leaves pointing at
                // the released victim.
                holdingthisperson.StartConfused(3);
            }
            sprite.PlayAnimation(level, fightAnimation, 146);
        }

        public void EndKiss()
        {
            // Conversion works through two routes. A free pass applies while the number of living
            // converts is below the card-based allowance. Otherwise the roll must beat randommax.
            // Either route still needs a non-boss target and fightscene.CanConvert.
            ReleasePerson();
            int random = fightscene.GetRandom();

            int randommax = 90; //the higher the lower conversion rate.
            bool FreePass = true; //can't convert if not enough converts (cards)
            int convertcount = 1; //0 = no conversions at all, 1 = only one conversion, 20+ = up to maximum obtainable which depends on number of characters in the story maxconversions)
            // Integer division: uniqueattributevalue 7 gives 1 + 1 = 2 allowed converts, 20 gives
            // 5, and the result is then capped at MaxConversions.
            convertcount = 1 + uniqueattributevalue / 5; //attribute from card, if 20+, max conversions
            if (convertcount > fightscene.MaxConversions) convertcount = fightscene.MaxConversions;
            int currentconvertcount = 0;
            // Only living members of controlledpeople count against the allowance, so dead
            // converts free their slot.
            foreach (Person person in controlledpeople)
            {
                if (person.IsAlive) currentconvertcount++;
            }
            // Example: allowance 2 with one living convert keeps FreePass true, so conversion is
            // certain for a non-boss target.
            if (currentconvertcount >= convertcount) FreePass = false;
            // For hella, 20 * uniqueattributevalue / 20d equals the attribute itself, so randommax
            // becomes 90 minus the rounded attribute, e.g. 10 gives 80 and a roll of 81 or more
            // converts.
            if (type == ValtaRaMember.hella)
            {
                //20 attribute max = 10% extra chance to convert
                randommax = 90 - (int)(20 * uniqueattributevalue / 20d + 0.5);
            }
            // At the cap, FreePass is already false because the allowance never exceeds
            // MaxConversions, so with randommax at 999 the roll route fails too.
            if (currentconvertcount >= fightscene.MaxConversions) randommax = 999; //unconvertable enemy if max conversions hit.

            // Either a roll above randommax or a free pass reaches the boss and CanConvert check;
            // failing both plays the swoosh and animation 146, the same as a refused conversion.
            if (random > randommax || FreePass)
            {
                if (!holdingthisperson.IsBoss && fightscene.CanConvert)
                {
                    holdingthisperson.SwitchSides();
                    // Experience scales with the scene multiplier; (int) truncates, so a
                    // multiplier of 1.5 gives 37.
                    AddExperience((int)(25f * fightscene.ExperienceMultiplier)); //5 kills per level up
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                    controlledpeople.Add(holdingthisperson);

                    // MaximumX becomes at least 50 pixels right of the player, and it is never
                    // moved left of where the convert already stands.
                    holdingthisperson.MaximumX = Math.Max(Position.X + 50f, holdingthisperson.Position.X); //so he won't run too far right away and get the other enemies angry
                    {
                        bool newcard = false;
                        //level up/ new card, but only if the person is not already part of the story and so the card is new.
                        newcard = Global.playerglobals[(int)logicalgamerindex].ConvertEnemy(); //true if the card is new
                        // The banner is shown only when ConvertEnemy reports a new card; an
                        // already known card converts silently.
                        if (newcard)
                        {
                            // Counts living players only to decide whether the P1 to P4 prefix is
                            // shown.
                            int playercount = 0;
                            foreach (Player player in fightscene.Players)
                            {
                                if (player.IsAlive) playercount++;
                            }
                            // Centered horizontally in the title-safe area and 525 pixels below
                            // its top.
                            Vector2 textposition = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, //player and new person convert bubble
                                Global.ForcedTitleSafeAreaY + 525);
                            string playertext = "P1 ";
                            if (logicalgamerindex == LogicalGamerIndex.Two) playertext = "P2 ";
                            else if (logicalgamerindex == LogicalGamerIndex.Three) playertext = "P3 ";
                            else if (logicalgamerindex == LogicalGamerIndex.Four) playertext = "P4 ";
                            if (playercount == 1) playertext = ""; //single player message has no player arrow picture
                            level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, textposition, playertext + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                        }
                    }
                } else
                {
                    PlaySwooshSound();
                    sprite.PlayAnimation(level, fightAnimation, 146);
                }
            } else
            {
                //fail condition
                PlaySwooshSound();
                sprite.PlayAnimation(level, fightAnimation, 146);
            }
            // Runs on every outcome, so even a freshly converted person starts confused for 3.
            holdingthisperson.StartConfused(3);
        }

        //old method (for backup, if don't like it)
        public void EndKissOld()
        {
            // A roll above 75 converts the target and empties skill. Otherwise, with
            // HoldingSpecial and more than 20 skill, 20 skill is spent and a roll above 50
            // converts. The same roll is used for both checks.
            int random = fightscene.GetRandom();
            ReleasePerson();
            if (random > 75)
            {
                holdingthisperson.SwitchSides();
                skill = 0;
            } else if (HoldingSpecial && skill > 20) 
            { 
                skill -= 20;
                if (random > 50) holdingthisperson.SwitchSides();
            }

            holdingthisperson.StartConfused(3);
            sprite.PlayAnimation(level, fightAnimation, idleanimation); //return to control
        }


        /// <summary>
        /// Releases the held person, confuses them for 1 and then runs the player's strike
        /// collision test.
        /// </summary>
        private void EndExplosivePunch()
        {
            ReleasePerson();
            holdingthisperson.StartConfused(1);
            TestStrikeCollision();
        }

        public void StartPlantBomb()
        {
            sprite.PlayAnimation(level, fightAnimation, 150);
        }

        /// <summary>
        /// Pays the skill cost before spawning anything; if skill falls short, NotEnoughSpecial
        /// runs and no bomb or timer sound is created.
        /// </summary>
        public void PlantBomb()
        {

            // Integer cost: specialattributevalue 10 gives 75 - 1500/100 = 60, and 20 gives 45.
            int skillbombcost = 75 - (75 * specialattributevalue * 2 / 100);
            if (skill >= skillbombcost) { skill -= skillbombcost; } else {
                NotEnoughSpecial();
                return;
            }

            // The bomb is pooled one pixel below the player's position.
            reuseObjectBombFromPool(position + new Vector2(0f, 1f));
            PlayBombTimerSound();
        }

        /// <summary>
        /// Vibrates all controllers, plays the explosion scaled by RollTime, volume and the
        /// multiplayer suppression factor, shakes the screen, swings the scene and spawns the
        /// explosion 40 pixels below the bomb before applying damage.
        /// </summary>
        public void ExplodeBomb(Vector2 bombposition)
        {
            fightscene.StartVibrationAllPlayers(1000, 1f, 0f);
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, RollTime * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan());
            fightscene.Shake(5);
            fightscene.StartSwinging(70f, 1f);
            fightscene.reuseObjectFromPool(ObjectType.explosion, bombposition + new Vector2(0f, 40f), false, null);

            // sm changes only the strike id passed to Hit and HitByStomp; the damage lookup below
            // uses StrikeMethod.bomb for every character type.
            StrikeMethod sm = StrikeMethod.bomb;
            if (type == ValtaRaMember.kid) sm = StrikeMethod.slingshotgrenade;

            // A 130 by 60 box centered on the bomb position, e.g. a bomb at (300, 400) covers x
            // 235 to 365 and y 370 to 430.
            Rectangle bombrectangle = new Rectangle((int)bombposition.X - 65, (int)bombposition.Y - 30, 130, 60);
            int damage = GetCharacterStrikeDamage(StrikeMethod.bomb, 0);

            foreach (Person person in fightscene.Persons)
            {
                // Only alert, living enemies whose whole collision rectangle fits inside the box
                // are hit, excluding those waiting for range and those with PositionZ at or above
                // 30 units up.
                if (person.IsEnemy && person.IsAlert && person.IsAlive && person.CurrentState != PersonState.waitforrange &&bombrectangle.Contains(person.CollisionRectangle) && person.PositionZ > -30f) //this should exclude persons behind desks, or currently jumpkicking!
                {
                    // Standing targets are either knocked out of their held object or confused for
                    // 2, then take a regular Hit with 0.2 as its fifth argument.
                    if (!person.IsDown) //if down can't be stunned again
                    {
                        if (person.IsHoldingObject) //knock down people with objects
                        {
                            person.HitByGroundStompWhileHoldingObject(this);
                        } else
                        {
                            person.StartConfused(2);
                        }
                        person.Hit(this, null, null, damage, 0.2f, 1, false, (int)sm);
                    }
                    else
                            if (person.Health > 0) person.HitByStomp(this, damage, (int)sm);  //Bomb only damages enemies close enough; don't call HitByStomp on persons that are already dead
                        else 
                            person.StartConfused(2);
                }
            }

            //also hit mad max!
            foreach (AICharacter aichar in fightscene.AICharacters)
            {
                // Invincible or downed AI characters are skipped. Damage is halved from its
                // current value for each one hit, so with 40 the first takes 20 and the next 10.
                if (!aichar.isInvincible && !aichar.IsDown && bombrectangle.Contains(aichar.CollisionRectangle))
                {
                    damage /= 2;
                    aichar.Hit(damage, false, null, null, 0, true, false, false);
                }
            }
        }

        public void Elbow()
        {
            // The latch stops a held button from restarting the elbow; the code that clears
            // isholdingpunchbutton is outside this file.
            if (isholdingpunchbutton) return;
            isholdingpunchbutton = true;
            if (type == ValtaRaMember.lastboss)
            {
                // lastboss gets the sword swoosh; all other types get the plain swoosh before the
                // back strike animation.
                PlaySwordSwooshSound();
            } else PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, backstrikeanimation);
            // Caps any remaining defend time at 1 so the elbow cannot extend a longer defense.
            if (defendTime > 1f) defendTime = 1f;
        }

        public void JumpSpin()
        {
            // Refused while carrying an object or an overhead person, or while animation 129 or
            // 130 is already playing.
            if (isHoldingObject || isHoldingPersonOverhead || sprite.Playing == 129 || sprite.Playing == 130) return;
            sprite.PlayAnimation(level, fightAnimation, 129);
        }

        public void JumpKick()
        {
            // Any levitation is cancelled even when the guard below refuses the kick.
            startedLevitate = false; IsLevitating = false;
            // lastboss may kick while holding an object; any held person and animations 130, 193
            // and 194 block it.
            if (isHoldingPersonOverhead || (isHoldingObject && type != ValtaRaMember.lastboss) || isHoldingPerson || sprite.Playing == 130 || sprite.Playing == 193 || sprite.Playing == 194) return;
            // Two smoke puffs 5 pixels either side of the feet drift outward and upward, with
            // RollTime used for both timing arguments.
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(-5f, positionZ), new Vector2(-1f, -1f), 3f, Color.White * 0.4f, RollTime, RollTime);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(5f, positionZ), new Vector2(1f, -1f), 3f, Color.White * 0.4f, RollTime, RollTime);
            
            isJumpKicking = true;
            PlaySwooshSound();
            // Resets which enemies may be struck by this jump kick before the dash begins.
            ResetEnemyJumpKickStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 130);			
            isDashing = true;
            dashspeed = 10f;
            runningkickloopcounter = 0;
            // An unflipped sprite faces left, so the dash goes in direction -1 with velocity (-1,
            // 0); a flipped sprite dashes right.
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1f, 0f);
            }
            jumpTime = 0f;
            // Every person and AI character is warned so they can react to the jump.
            foreach (Person person in fightscene.Persons)
            {
                person.WarnJump(this);
            }
            foreach (AICharacter aichar in fightscene.AICharacters)
            {
                aichar.WarnJump(this);
            }

            // Drones are tested once at launch.
            TestDroneCollisions();
        }

        public void LowJumpKick()
        {
            // Stricter than JumpKick: any held object blocks it, even for lastboss, and only
            // animation 130 is checked.
            if (isHoldingObject || isHoldingPersonOverhead || isHoldingPerson || sprite.Playing == 130) return;
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(-5f, positionZ), new Vector2(-1f, -1f), 3f, Color.White * 0.4f, RollTime, RollTime);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(5f, positionZ), new Vector2(1f, -1f), 3f, Color.White * 0.4f, RollTime, RollTime);
            isJumpKicking = true;
            PlaySwooshSound();
            ResetEnemyJumpKickStrikeAllowedState();
            // Above the desk height of -27 the player is lowered halfway toward it, e.g. -45
            // becomes (-45 - 27) / 2 = -36.
            if (positionZ < -27f)
            {     //if on the desk, get off
                positionZ = (positionZ + -27) / 2f;
            }
            sprite.PlayAnimation(level, fightAnimation, 130);
            isDashing = true;
            dashspeed = 10f;
            if (flip == SpriteEffects.None)
            {
                dashDirection = -1;
                Velocity = new Vector2(-1f, 0f);
            }
            else
            {
                dashDirection = 1;
                Velocity = new Vector2(1f, 0f);
            }
            jumpTime = 0f;
            // Only persons are warned here; AI characters get no jump warning from the low kick.
            foreach (Person person in fightscene.Persons)
            {
                person.WarnJump(this);
            }
        }

        /// <summary>
        /// Downward dash: dashdownspeed 3, velocity straight down and velocityZ -500, with
        /// animation 187.
        /// </summary>
        public void JumpSplash()
        {
            startedLevitate = false;IsLevitating = false;
            // Refused while any of animations 129, 130, 187 or 193 plays, or while holding a
            // person or, except for lastboss, an object.
            if (isHoldingPersonOverhead || (isHoldingObject && type != ValtaRaMember.lastboss) || isHoldingPerson || sprite.Playing == 130 || sprite.Playing == 187 || sprite.Playing == 193 || sprite.Playing == 129) return;
            dashdownspeed = 3f;
            TestDroneCollisions();
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(-5f, positionZ - 30f), new Vector2(-1f, -1f), 3f, Color.White * 0.6f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(5f, positionZ - 30f), new Vector2(1f, -1f), 3f, Color.White * 0.6f, 0.5f, 0.5f);
            PlaySwooshSound();
            ResetEnemyJumpKickStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 187);
            isDashingDown = true;
            dashspeed = 10f;

            Velocity = new Vector2(0f, 1f);
            velocityZ = -500f;
            jumpTime = 0f;
            foreach (Person person in fightscene.Persons)
            {
                person.WarnJump(this);
            }
            foreach (AICharacter aichar in fightscene.AICharacters)
            {
                aichar.WarnJump(this);
            }
        }

            /// <summary>
            /// Same downward dash as JumpSplash, but with dashdownspeed set to MaxDownTime and
            /// animation 193, and carrying the held person.
            /// </summary>
            public void JumpSlam()
        {
            startedLevitate = false; IsLevitating = false;
            // Switches the overhead hold to a normal hold; EndJumpSlam later clears it through
            // EndBackBreaker.
            isHoldingPersonOverhead = false;
            isHoldingPerson = true;
            if ((isHoldingObject && type != ValtaRaMember.lastboss) || sprite.Playing == 130 || sprite.Playing == 187 || sprite.Playing == 129 || sprite.Playing == 193) return;
            dashdownspeed = MaxDownTime;
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(-5f, positionZ - 30f), new Vector2(-1f, -1f), 3f, Color.White * 0.6f, 0.5f, 0.5f);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position + new Vector2(5f, positionZ - 30f), new Vector2(1f, -1f), 3f, Color.White * 0.6f, 0.5f, 0.5f);
            PlaySwooshSound();
            ResetEnemyJumpKickStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, 193);
            isDashingDown = true;
            dashspeed = 10f;
            Velocity = new Vector2(0f, 1f);
            velocityZ = -500f;
            jumpTime = 0f;
            foreach (Person person in fightscene.Persons)
            {
                person.WarnJump(this);
            }
            foreach (AICharacter aichar in fightscene.AICharacters)
            {
                aichar.WarnJump(this);
            }
        }

        /// <summary>
        /// Plays whatever animation number the caller passes, with no guard.
        /// </summary>
        public void Stomp(int animation)
        {
            sprite.PlayAnimation(level, fightAnimation, animation);
        }

        public void JumpingStomp()
        {
            sprite.PlayAnimation(level, fightAnimation, 106);
        }

        /// <summary>
        /// Refused while holding an object unless the type is lastboss; combo is passed through to
        /// PlayAnimation.
        /// </summary>
        public void SpinKick(bool combo)
        {
            if (isHoldingObject && Type != ValtaRaMember.lastboss) return;
            sprite.PlayAnimation(level, fightAnimation, 41, combo);
        }

        /// <summary>
        /// Greater strength always lifts; equal strength lifts only on a roll above 50, so strength
        /// 5 against weight 5 with a roll of 40 fails with animation 124 and the too-heavy message.
        /// </summary>
        public void Hoist()
        {
            int random = fightscene.GetRandom();
            if (Strength > holdingthisperson.Weight || (Strength == holdingthisperson.Weight && random > 50))
            {
                // Switches the idle, walk, run and jump animations to the carrying set until
                // ReleasePerson restores the defaults.
                idleanimation = 12;
                walkanimation = 13;
                runanimation = 13;
                jumpanimation = 12;
                sprite.PlayAnimation(level, fightAnimation, 31);
                holdingthisperson.Hoisted();
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 124); //fail: reset to program
                holdingthisperson.ShowTooHeavyMessage();
            }
        }

        /// <summary>
        /// Called on the final frame of the hoist; from then on throws treat the person as held
        /// overhead.
        /// </summary>
        public void EndHoistAnimation() //last frame of the animation
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = true;
        }

        private void AttemptGrab(Person p)
        {
            // Fixed grab damage passed to GrabbedByPlayer.
            int damage = 10;
            // People waiting behind a door are skipped before any roll.
            if (p.StartsBehindDoor && p.CurrentState == PersonState.waitforrange) { return; } //check waiting before starting check to reduce checks SO much
            int facingleftright;
            int random = fightscene.GetRandom();
            // Block chance grows with grabchain, 12 per link: at grabchain 2 a roll under 24
            // blocks, and under 16 of those becomes a counter kick. At grabchain 0 no block
            // happens, and confused targets never block.
            if (random < grabchain * 12 && p.CurrentState != PersonState.confused)
            {
                p.ShowBlockedMessage();
                if (random < grabchain * 8)
                {
                    p.CounterKick();
                }
                else
                {
                    p.StartDefend();
                }
                return;  //risk: 12% per grabchain. low odds to get blocked, but possibility increases if you just grab and throw over and over again!
            }
            // The chain grows and its timer restarts before the strength check, so a grab refused
            // for strength still raises the next block chance.
            grabchain++;
            grabchaintimer = maxgrabchaintimer;
            if (flip == SpriteEffects.None)
            {
                facingleftright = -1;
            }
            else
            {
                facingleftright = 1;
            }
            // Up to 10 short of StrengthRequiredToGrab gives an even split between counter kick
            // and defend; more than 10 short always counter kicks.
            if (Strength < p.StrengthRequiredToGrab)
            {
                p.ShowBlockedMessage();
                if (Strength < p.StrengthRequiredToGrab - 10) //player will only get double hit if enemy is much stronger and gets a chance to double team.
                {
                    /* Strength is weaker than grab target: Counterkick against enemy if grab is rejected */
                    p.CounterKick();
                }
                else
                {
                    /* try to reject grab, but if blocked, counterkick the player if the grab can be blocked. */
                    if (fightscene.GetRandom() < 50)
                    {
                        p.CounterKick();
                    }
                    else
                    {
                        p.StartDefend(); //otherwise just parry the grab and hope for the best!
                    }
                }
                return;
            }

            // A target holding an object or a player takes a 5-damage hit instead of being
            // grabbed.
            if (p.IsHoldingObject || p.IsHoldingPlayer)
            {
                p.Hit(this, null, null, 5, 0.03f, 1, true, 1); //like in classic boss #3
                return;
            }

            // -5 is passed as the final argument of GrabbedByPlayer, next to the facing direction.
            p.GrabbedByPlayer(this, damage, facingleftright, -5); //sprite alignment issue
            holdingthisperson = p;
            isHoldingPerson = true;
            // A fresh grab starts its combo chain at zero.
            holdingPersonComboChain = 0;
            if (type == ValtaRaMember.hella)
            {
                // hella with more than 20 hits chained follows the grab straight into animation
                // 147 and extends the combo chain.
                if (hitchain > 20)
                {
                    sprite.PlayAnimation(level, fightAnimation, 147); //flip kick right after grab
                    AddToComboChain();
                }
            }
        }

        /// <summary>
        /// Each loop pays skillperheartshot and fires four projectiles: left and right at
        /// horizontal speed 5 * direction, once with a random vertical speed and once with its
        /// negation. It stops when skill runs short, so 7 skill at cost 3 gives two rounds, eight
        /// hearts and 1 left.
        /// </summary>
        public virtual void ReleaseHeart(int direction)
        {
            ProjectileType ptype = ProjectileType.heart;
            float yvelocity = 1f;
            int skillperheartshot = 1;
            int projectilecount = 5;
            int randomdivider = 50;
            int maxup = 10;
            // Perk 21 is checked first and also lowers randomdivider to 20, which allows larger
            // vertical spread; perk 20 only raises the cost to 3.
            if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode) //Potion: Hell Angel
            {
                projectilecount = 5;
                skillperheartshot = 3;
                randomdivider = 20;
                maxup = 16;
            }
            else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 20] == 1 || Global.DebugMode) //Potion: Like an Angel
            {
                projectilecount = 5;
                skillperheartshot = 3;
            }
            for (int i = 0; i < projectilecount; i++)
            {
                if (skill >= skillperheartshot) skill -= skillperheartshot; else return;
                int randomyvelocity = fightscene.GetRandom() / randomdivider;
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-5 * direction * yvelocity, randomyvelocity));
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(5 * direction * yvelocity, randomyvelocity));
                randomyvelocity *= -1;
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-5 * direction * yvelocity, randomyvelocity));
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(5 * direction * yvelocity, randomyvelocity));
            }
        }

        public virtual void ReleaseKodoshinProjectile(int direction)
        {
            ProjectileType ptype = ProjectileType.kodoshinprojectile;
            float yvelocity = 3f;
            if (type == ValtaRaMember.beekeeper) ptype = ProjectileType.bee;
            if (type == ValtaRaMember.lastboss) { ptype = ProjectileType.playerfireball; yvelocity = 4f; }
            // Integer cost: specialattributevalue 10 gives 6 - 120/100 = 5, and 25 gives 3.
            int skillperbullet = 6 - (6 *  specialattributevalue * 2 / 100);
            int projectilecount = 2;
            // Two rounds by default and five for beekeeper; hella's perks set five rounds at cost
            // 1 or one round at cost 1.
            if (type == ValtaRaMember.beekeeper) projectilecount = 5;
            else if (type == ValtaRaMember.hella) //hella
            {
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode) //Potion: Hell Angel
                {
                    projectilecount = 5;
                    skillperbullet = 1;
                }
                else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 20] == 1 || Global.DebugMode) //Potion: Like an Angel
                {
                    projectilecount = 1;
                    skillperbullet = 1;
                }
            }
            for (int i = 0; i < projectilecount; i++)
            {
                // Each round pays first and then fires two shots at speed 15 toward the facing
                // side, mirrored vertically; a round that cannot be paid ends the volley.
                if (skill >= skillperbullet) skill -= skillperbullet; else return;
                int randomyvelocity = fightscene.GetRandom() / 20;
                if (FacingLeft)
                    reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-15 * direction, randomyvelocity));
                else
                    reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(15 * direction, randomyvelocity));
                randomyvelocity *= -1;
                if (FacingLeft)
                    reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-15 * direction, randomyvelocity));
                else
                    reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(15 * direction, randomyvelocity));
            }
        }

        //old, if wanted to revert
        public virtual void ReleaseKodoshinProjectileOld(int direction)
        {
            // The inner block always applies, so this always fires five rounds of four projectiles
            // at cost 3 each, with vertical spread from GetRandom divided by 20.
            ProjectileType ptype = ProjectileType.kodoshinprojectile;
            float yvelocity = 1f;
            int skillperheartshot = 1;
            int projectilecount = 5;
            int randomdivider = 50;
            int maxup = 10;
            {
                projectilecount = 5;
                skillperheartshot = 3;
                randomdivider = 20;
                maxup = 16;
            }
            for (int i = 0; i < projectilecount; i++)
            {
                if (skill >= skillperheartshot) skill -= skillperheartshot; else return;
                int randomyvelocity = fightscene.GetRandom() / randomdivider;

                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-5 * direction * yvelocity, randomyvelocity));
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(5 * direction * yvelocity, randomyvelocity));

                randomyvelocity *= -1;

                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-5 * direction * yvelocity, randomyvelocity));
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(5 * direction * yvelocity, randomyvelocity));

            }
        }

        public virtual void ReleaseBee(int direction)
        {
            int duoheight = 0;
            ProjectileType ptype = ProjectileType.heart;
            float yvelocity = 1f;
            if (type == ValtaRaMember.beekeeper) ptype = ProjectileType.bee;
            if (type == ValtaRaMember.robotunicorn) ptype = ProjectileType.pixie;
            if (type == ValtaRaMember.lastboss) { ptype = ProjectileType.playerfireball; yvelocity = 4f; }
            // Same integer cost as the kodoshin shot; robotunicorn fires eight rounds, others
            // five, with hella's perks applying as in ReleaseKodoshinProjectile.
            int skillperbullet = 6 - (6 *  specialattributevalue * 2 / 100);
            int projectilecount = 5;
            if (type == ValtaRaMember.beekeeper) projectilecount = 5;
            if (type == ValtaRaMember.robotunicorn) projectilecount = 8;
            else if (type == ValtaRaMember.hella) //hella
            {
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode) //Potion: Hell Angel
                {
                    projectilecount = 5;
                    skillperbullet = 1;
                }
                else if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 20] == 1 || Global.DebugMode) //Potion: Like an Angel
                {
                    projectilecount = 1;
                    skillperbullet = 1;
                }
            }
            for (int i = 0; i < projectilecount; i++)
            {
                // Two shots per paid round at horizontal speed 5 toward the facing side, mirrored
                // vertically, spawned 17 + duoheight pixels above the player.
                if (skill >= skillperbullet) skill -= skillperbullet; else return;
                int randomyvelocity = fightscene.GetRandom() / 20;
                if (FacingLeft)
                    reuseProjectileFromPool(position - new Vector2(0, 17 + duoheight), new Vector2(-5 * direction, randomyvelocity));
                else
                    reuseProjectileFromPool(position - new Vector2(0, 17 + duoheight), new Vector2(5 * direction, randomyvelocity));
                randomyvelocity *= -1;
                if (FacingLeft)
                    reuseProjectileFromPool(position - new Vector2(0, 17 + duoheight), new Vector2(-5 * direction, randomyvelocity));
                else
                    reuseProjectileFromPool(position - new Vector2(0, 17 + duoheight), new Vector2(5 * direction, randomyvelocity));
            }
        }

        public void ReleaseButterFly(int direction)
        {
            ProjectileType ptype = ProjectileType.heart;
            // Integer cost: specialattributevalue 17 gives 3 - 102/100 = 2; if skill is short,
            // NotEnoughSpecial runs and nothing is fired.
            int skillperbutterfly = 3 - (3 * specialattributevalue * 2 / 100);

            if (skill >= skillperbutterfly) skill -= skillperbutterfly; else { NotEnoughSpecial();  return; }
            Random random = new Random();
            // Next(10) yields 0 to 9, so the vertical speed ranges from -4 to 5 and the second
            // butterfly mirrors it.
            int randomyvelocity = 5 - random.Next(10);
            if (FacingLeft)
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-5 * direction, randomyvelocity));
            else
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(5 * direction, randomyvelocity));
            randomyvelocity *= -1;
            if (FacingLeft)
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(-5 * direction, randomyvelocity));
            else
                reuseProjectileFromPool(position - new Vector2(0, 17), new Vector2(5 * direction, randomyvelocity));
        }

        /// <summary>
        /// Places two friendly-fire traps, one at the player and one 20 pixels to the left.
        /// </summary>
        public virtual void ReleaseFire() { 

            fightscene.reuseTrapFromPool(position, TrapType.friendlyfire);
            fightscene.reuseTrapFromPool(position - new Vector2(20, 0), TrapType.friendlyfire);

        }

        public void ThrowPerson()
        {
            // Clears which enemies the thrown person may strike before the throw animation starts.
            ResetEnemyThrownPersonStrikeAllowedState();
            sprite.PlayAnimation(level, fightAnimation, throwfromoverheadanimation);
        }

        public void ThrowObject()
        {
            sprite.PlayAnimation(level, fightAnimation, throwfromoverheadanimation);
        }

        public void ReleaseThrownObjectOrPerson()
        {
            // A held object takes priority; a person is thrown only when no object is held and the
            // hold is overhead, and otherwise nothing happens.
            if (isHoldingObject) //Object Thrown Via Overhead
            {
                PlaySwooshSound();
                ReleaseObject(2); //2: thrown by player
                liftedobject.ThrownByPlayer(this, flip, 0f); //pop object
            }
            else if (isHoldingPersonOverhead) //Person Thrown Via Overhead
            {
                PlaySwooshSound();
                // Thrown runs before ReleasePerson, while the person still counts as held, with
                // 3.5 as its last argument.
                holdingthisperson.Thrown(this, flip, 3.5f); //pop person
                ReleasePerson();

            }
        }

        public void ReleaseThrownWeapon()
        {
            PlaySwooshSound();
            ReleaseObject(2); //2: thrown by player
            liftedobject.ThrownByPlayer(this, flip, 0f); //pop weapon
            // Clears the flag that ThrowWeapon sets.
            throwweapon = false;
        }

        public void ThrowKnife()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, throwknifeanimation);
        }

        public void ReleaseKnife()
        {
            // Release code 0 is followed by a throw at speed 20 in the facing direction.
            ReleaseObject(0); //0 = thrown by player @ 20 velocity
            liftedobject.ThrownByPlayer(this, flip, 20f);
        }

        public void ThrowWeapon()
        {
            sprite.PlayAnimation(level, fightAnimation, swingandthrowbluntanimation);
            throwweapon = true;
        }

        public void Swing()
        {
            // The swing count lives on the lifted object; its fifth swing becomes a throw instead
            // of a swing.
            LiftedObject.timesswung++;
            if (LiftedObject.timesswung > 4)
            {
                ThrowWeapon();
                return;
            }
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, swingbluntanimation);
        }

        public void Shoot()
        {
            // Fires when canShoot is set, or when the 250 ms cooldown has run out and the burst is
            // not full. This only sets timers and flags, and no bullet is spawned here.
            if (canShoot || (lastbulletfiredtimer <= 0 && ShotInBurst < MaxShotInBurst)) //before it got shot in as little as 50ms apart.
            {
                lastbulletfiredtimer = 250; //ms before shoot can occur: controls firing rate
                aimingtimer = 400; //ms before aiming drops
                ShotInBurst++;
                canShoot = false;
                gunCharge = 0f;
                isAiming = true;
            }
            else
            {
                // A call that cannot fire re-arms canShoot and resets the burst, so the next call
                // fires.
                canShoot = true;
                ShotInBurst = 0;
            }
        }

        /// <summary>
        /// Lets every person and AI character react to a dash through their WarnDash.
        /// </summary>
        private void SignalDash()
        {
            foreach (Person person in fightscene.Persons)
            {
                person.WarnDash(this);
            }
            foreach (AICharacter aichar in fightscene.AICharacters)
            {
                aichar.WarnDash(this);
            } 
        }

        public void EscapeRight()
        {
            // Blocked while holding a person or, except for lastboss, an object, or while
            // animation 131 already plays; idle animation 172 triggers SpecialHolstered first.
            if (isHoldingPerson || (isHoldingObject && type != ValtaRaMember.lastboss) || isHoldingPersonOverhead || sprite.Playing == 131) return;
            if (idleanimation == 172) SpecialHolstered();
            PlayJumpSound();
            sprite.PlayAnimation(level, fightAnimation, 131);
            isDashing = true;
            dashspeed = 3f;
            // A slow dash at speed 3 that also forces the facing direction to the right.
            dashDirection = 1;
            facingLeft = false;
            Velocity = new Vector2(1f, 0f);
        }

        public void EscapeLeft()
        {
            // Mirror of EscapeRight: same guards and speed, moving and facing left.
            if (isHoldingPerson || (isHoldingObject && type != ValtaRaMember.lastboss) || isHoldingPersonOverhead || sprite.Playing == 131) return;
            if (idleanimation == 172) SpecialHolstered();
            PlayJumpSound();
            sprite.PlayAnimation(level, fightAnimation, 131);
            isDashing = true;
            dashspeed = 3f;
            dashDirection = -1;
            facingLeft = true;
            Velocity = new Vector2(-1f, 0f);
        }

        /// <summary>
        /// Empty for players; subclasses may override it to dodge.
        /// </summary>
        public virtual void WarnDash(Player player) { } //contains dodging ability

        public void ReleaseObject(int dropped)
        {
            // lastboss keeps its object and animations, so the release is skipped entirely.
            if (type == ValtaRaMember.lastboss) return;
            isHoldingObject = false;
            // Restores the default animation set used when not carrying anything.
            idleanimation = defaultidleanimation;
            talkanimation = 79;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            liftedobject.Release(dropped);
            specialengaged = false;

        }

        /// <summary>
        /// Safe to call without a held person because of the null check; holdingthisperson itself
        /// is kept, which later code in EndBackBreaker and EndKiss relies on.
        /// </summary>
        public void ReleasePerson()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            if (holdingthisperson != null)
            {
                holdingthisperson.ReleasedByPlayer();
            }
            talkanimation = 79;
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
        }

        public void ReleaseAndStrikePerson()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            if (holdingthisperson != null)
            {
                holdingthisperson.ReleasedByPlayer();
            }
            talkanimation = 79;
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            // Releases exactly like ReleasePerson, then hits the person with thrownandkick damage
            // and strike id 23.
            int damage = GetCharacterStrikeDamage(StrikeMethod.thrownandkick, 0);
            if (holdingthisperson != null)
            {       
                // The knockdown factor comes from the current animation's per-animation table,
                // indexed by the animation now playing.
                holdingthisperson.Hit(this, null, null, damage, 0.2f, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], true, 23);
            }
        }

        /// <summary>
        /// Unlike ReleasePerson there is no null check, and the player is put back into the idle
        /// animation.
        /// </summary>
        public void PersonEscapes()
        {
            isHoldingPerson = false;
            isHoldingPersonOverhead = false;
            holdingthisperson.ReleasedByPlayer();
            talkanimation = 79;
            idleanimation = defaultidleanimation;
            walkanimation = 1;
            runanimation = 19;
            jumpanimation = 14;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }

    }

}

/*
 * Resolves the player's attacks and grabs. The strike test runs while a strike is active. It picks
 * damage and force from the animation number that is playing, spawns dash trails, particles and
 * projectiles for some moves, and then tests one hit rectangle against, in order: huge persons
 * (jump kick only), downed targets (stomps), persons, AI characters, projectiles and other
 * players. Dash moves end after a set number of calls, counted in runningkickloopcounter, which
 * persists between calls and is shared by all of them. Each person keeps per-player
 * DashStrikeAllowed and JumpKickStrikeAllowed flags; hits clear them, so later dash or jump-kick
 * strikes skip that person until the flag is set again. Every damage figure comes from
 * GetCharacterStrikeDamage, which adds half of a character attribute to a base value.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace ValtaRa
{
    partial class Player
    {


        // BY THIS POINT CAN ASSUME PLAYER IS STRIKING, CHECK STRIKE COLLISION LIST
        public bool TestStrikeCollision()
        {


            // FIRST TEST IF Playing IS A DASH OR JUMP KICK
            // FOR PERSONS COLLISION


            bool dashstrike = false;
            // These two flags gate hits on persons: a dash or jump-kick strike only lands on a
            // person whose matching per-player Allowed flag is still set, and the hit then clears
            // that flag.
            bool jumpkickstrike = false;
            // Passed to every person hit; it is set true again for the jump kick and is never set
            // false in this method.
            bool canbecountered = true;

            // A player held by a person cannot strike; returning false means nothing was hit.
            if (isHeldByPerson) return false;

            // Base damage is the punch formula: 2 plus half the strength attribute. For example,
            // strength 6 gives 5.
            int strikedamage = GetCharacterStrikeDamage(StrikeMethod.punch);


            // Combo bonus by hitchain: 3 to 6 adds 1, 7 to 10 adds 2, 11 or more adds 3. So
            // hitchain 7 on a base of 5 gives 7. Any later branch that reassigns strikedamage
            // drops this bonus.
            if (hitchain > 10) strikedamage += 3;
            else if (hitchain > 6) strikedamage += 2;
            else if (hitchain > 2) strikedamage += 1;



            // Default knockback force; the moves below raise it to 0.1 or 0.2, or to 0 for the leg
            // sweep.
            float strikeforce = 0.05f;

            // For this and most dash moves below, a PositionZ under -27 ends the test for this
            // call with no hit at all.
            if (sprite.Playing == 187 || sprite.Playing == 193)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.splash);
                dashstrike = true;
                strikeforce = 0.2f;
            }

            // The heavy dash uses a fixed damage of 100 instead of the formula. It lays six trail
            // sprites at x offsets from -60 to -74 behind the player on every call, whichever way
            // the player faces.
            if (sprite.Playing == 192) // HEAVY DASH
            {
                if (PositionZ < -27) return false;
                strikedamage = 100;
                dashstrike = true;
                strikeforce = 0.1f;

                // These trail sprites always use the unflipped version, unlike the other dash
                // moves, which check flip.
                reuseObjectDashTrailFromPool(position + new Vector2(-70, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-72, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-74, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-60, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-62, PositionZ));
                reuseObjectDashTrailFromPool(position + new Vector2(-64, PositionZ));


                // Each strike test while this animation plays counts once. On the 8th call the
                // counter passes 7, the dash stops and the idle animation is played.
                runningkickloopcounter++;
                if (runningkickloopcounter > 7)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
                
            }

            // The dash trail uses the flipped sprite when the player faces FlipHorizontally, so
            // the trail matches the direction of travel.
            if (sprite.Playing == 113)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickclosedstance);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.FlipHorizontally)
                    reuseObjectDashTrailFlipFromPool(position + new Vector2(0, PositionZ));
                else 
                    reuseObjectDashTrailFromPool(position + new Vector2(0, PositionZ));

                // Ends the dash on the 6th call.
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }

            // Each call emits twelve confetti particles in three columns at x, x-6 and x+6, each
            // column at heights 35, 30, 25 and 20 above position, in red, yellow, lime and blue.
            if (sprite.Playing == 198)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickclosedstance);
                dashstrike = true;
                strikeforce = 0.1f;

                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 35), new Vector2(1, 5), 3, Color.Red, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 30), new Vector2(-1, 5), 3, Color.Yellow, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 25), new Vector2(0.5f, 5), 3, Color.Lime, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(0, 20), new Vector2(-0.5f, 5), 3, Color.Blue, 0.2f, 0.4f);

                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 35), new Vector2(1, 5), 3, Color.Red, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 30), new Vector2(-1, 5), 3, Color.Yellow, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 25), new Vector2(0.5f, 5), 3, Color.Lime, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(6, 20), new Vector2(-0.5f, 5), 3, Color.Blue, 0.2f, 0.4f);

                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 35), new Vector2(1, 5), 3, Color.Red, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 30), new Vector2(-1, 5), 3, Color.Yellow, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 25), new Vector2(0.5f, 5), 3, Color.Lime, 0.2f, 0.4f);
                fightscene.reuseParticleFromPool(ParticleType.confetti, position - new Vector2(-6, 20), new Vector2(-0.5f, 5), 3, Color.Blue, 0.2f, 0.4f);

                // Ends on the 6th call, like animation 113.
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }

            // Same damage as the flash kick but no trail. It ends on the 2nd call, since the
            // counter only has to pass 1.
            if (sprite.Playing == 161)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickclosedstance);
                dashstrike = true;
                strikeforce = 0.1f;

                runningkickloopcounter++;
                if (runningkickloopcounter > 1)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }


            // Two trail sprites are laid, 7 pixels apart, on each call.
            if (sprite.Playing == 134)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashspinkick);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    reuseObjectDashTrailFlipFromPool(position + new Vector2(0, PositionZ));
                    reuseObjectDashTrailFlipFromPool(position + new Vector2(7, PositionZ));
                }
                else
                {
                    reuseObjectDashTrailFromPool(position + new Vector2(0, PositionZ));
                    reuseObjectDashTrailFromPool(position + new Vector2(7, PositionZ));
                }

                // The 3rd call ends the move. On the 1st and 2nd calls animation 134 is requested
                // again, which keeps the move going instead of letting it finish on its own.
                runningkickloopcounter++;
                if (runningkickloopcounter > 2)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);

                }
                else 
                {
                    sprite.PlayAnimation(level, fightAnimation, 134); // QUANTUM MOVE
                    
                }

            }

            // Same pattern as 134, but with open-stance damage and a single trail. Animation 136
            // is requested again until the 4th call ends it.
            if (sprite.Playing == 136)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashkickopenstance);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.None)
                    reuseObjectDashTrailFromPool(Position + new Vector2(0, PositionZ));
                else
                    reuseObjectDashTrailFlipFromPool(Position + new Vector2(0, PositionZ));

                runningkickloopcounter++;
                if (runningkickloopcounter > 3)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
                else
                {
                    sprite.PlayAnimation(level, fightAnimation, 136); // QUANTUM MOVE
                }
                
            }

            // Flash dive: one trail per call, and it ends on the 6th call.
            if (sprite.Playing == 133)
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashdive);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.None)
                    reuseObjectDashTrailFromPool(Position + new Vector2(0, PositionZ));
                else
                    reuseObjectDashTrailFlipFromPool(Position + new Vector2(0, PositionZ));

                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }

            // Same single-trail pattern, using flashwolfball damage; it ends on the 6th call.
            if (sprite.Playing == 178) // FLASHWOLFBALL
            {
                if (PositionZ < -27) return false;
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashwolfball);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.None)
                    reuseObjectDashTrailFromPool(Position + new Vector2(0, PositionZ));
                else
                    reuseObjectDashTrailFlipFromPool(Position + new Vector2(0, PositionZ));

                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }

            // Unlike the ground dashes there is no height cut-off. The three trails sit at
            // Position, 9 and 18 pixels back, with no PositionZ offset.
            if (sprite.Playing == 122) // FLASH JUMP PUNCH
            {
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.supermanpunch);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.None)
                {
                    reuseObjectDashTrailFromPool(Position);
                    reuseObjectDashTrailFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFromPool(Position - new Vector2(18, 0));
                }
                else
                {
                    reuseObjectDashTrailFlipFromPool(Position);
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(18, 0));
                }

                runningkickloopcounter++;
                if (runningkickloopcounter > 3)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }

            // Same three-trail pattern as 122, using sweep-kick damage; it ends on the 4th call.
            if (sprite.Playing == 128) // FLASH SWEEP KICK
            {
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.flashsweepkick);
                dashstrike = true;
                strikeforce = 0.1f;

                // SHOW DASH TRAIL
                if (flip == SpriteEffects.None)
                {
                    reuseObjectDashTrailFromPool(Position);
                    reuseObjectDashTrailFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFromPool(Position - new Vector2(18, 0));
                }
                else
                {
                    reuseObjectDashTrailFlipFromPool(Position);
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(9, 0));
                    reuseObjectDashTrailFlipFromPool(Position - new Vector2(18, 0));
                }

                runningkickloopcounter++;
                if (runningkickloopcounter > 3)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }




            // JUMP KICK
            if (sprite.Playing == 130)
            {
                // The jump kick sets jumpkickstrike, so its hits on persons are limited by
                // JumpKickStrikeAllowed.
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpkick);
                canbecountered = true;
                jumpkickstrike = true;

                // Huge persons are tested before the height cut-off, so an airborne kick can still
                // reach them.
                foreach (Person p in fightscene.HugePersons)
                {
                    if (p.IsAlive && p.IsEnemy && !p.IsDown)
                    {
                        // The depth band is ±15 on Y. For example, a player at Y 100 reaches a
                        // person at Y 110, because 100 lies between 95 and 125. If the huge person
                        // grabs the kicker, the strike ends with no hit.
                        if (JumpKickRectangle.Intersects(p.HugeJumpKickDefendRectangle) && Position.Y > p.Position.Y - 15 && Position.Y < p.Position.Y + 15)
                        {
                            if (p.GrabJumpKicker(this))
                            {
                                return false;
                            }
                        }
                        // The head hit needs this player's JumpKickStrikeAllowed slot. The slot is
                        // cleared after the hit, so later calls of the same kick skip this huge
                        // person. The first head hit returns true right away.
                        if (JumpKickRectangle.Intersects(p.HugeHeadTargetRectangle) && Position.Y > p.Position.Y - 15 && Position.Y < p.Position.Y + 15 && p.JumpKickStrikeAllowed[(int)logicalgamerindex])
                        {

                            p.Hit(this, null, null, strikedamage, strikeforce, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], canbecountered, (int)sprite.Animation.StrikeMethods[sprite.Playing]);
                            p.JumpKickStrikeAllowed[(int)logicalgamerindex] = false;
                            isRunning = false;

                            return true;
                        }
                    }
                }
               
                // Only after huge persons have been checked does a PositionZ under -27 stop the
                // jump kick.
                if (PositionZ < -27) return false;
                strikeforce = 0.1f;


                // Ends the jump kick on the 6th call.
                runningkickloopcounter++;
                if (runningkickloopcounter > 5)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }

            }

            // This animation has its own height cut-off of -20 and increments testcount.
            if (sprite.Playing == 108) // TEMP BOSS 2 KICK
            {
                if (PositionZ < -20) return false;

                testcount++;
            }

            // Animation 70 releases a single bee or pixie, depending on the character type; other
            // types release nothing here.
            if (sprite.Playing == 70)
            {
                if (type == ValtaRaMember.beekeeper) ReleaseSingleBee();
                if (type == ValtaRaMember.robotunicorn) ReleaseSinglePixie();
            }

            // Integer arithmetic: 20 minus 0.4 times the special attribute, rounded down in the
            // division. For example, a value of 5 gives 20 - 200/100 = 18, and 50 gives 0. Skill
            // must exceed this step to release.
            int specialreleasestep = 20 - (20 * specialattributevalue * 2) / 100;

            // STANDARD RELEASE
            if ((skill > specialreleasestep) && !SpinningKickInitiatedFromCombo)
            {
                // Even animations 72–78 release toward -1 and odd animations 71–77 toward 1. A
                // release is skipped when the spinning kick came from a combo.
                if (type == ValtaRaMember.beekeeper || type == ValtaRaMember.robotunicorn)
                {
                    if (sprite.Playing == 72 || sprite.Playing == 74 || sprite.Playing == 76 || sprite.Playing == 78)
                        ReleaseBee(-1);
                    if (sprite.Playing == 71 || sprite.Playing == 73 || sprite.Playing == 75 || sprite.Playing == 77)
                        ReleaseBee(1);
                }

            }


            // Hearts need perk slot 20 or 21 unlocked for this character in this player's globals,
            // or debug mode.
            bool heartcondition = Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 20] == 1 || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1
                  || Global.DebugMode;

            if (heartreleaseallowed && type == ValtaRaMember.hella)
            {
                if (heartcondition)
                {
                    if (sprite.Playing == 72 || sprite.Playing == 74 || sprite.Playing == 76 || sprite.Playing == 78)
                        ReleaseHeart(-1);
                    if (sprite.Playing == 71 || sprite.Playing == 73 || sprite.Playing == 75 || sprite.Playing == 77)
                        ReleaseHeart(1);
                }
            }

            // Always true, so Kodoshin's release depends only on kodoshinreleaseallowed, the type
            // and the animation.
            bool kodbulletcondition = true;

            if (kodoshinreleaseallowed && type == ValtaRaMember.kodoshin)
            {
                if (kodbulletcondition)
                {
                    if (sprite.Playing == 72 || sprite.Playing == 74 || sprite.Playing == 76 || sprite.Playing == 78)
                        ReleaseKodoshinProjectile(-1);
                    if (sprite.Playing == 71 || sprite.Playing == 73 || sprite.Playing == 75 || sprite.Playing == 77)
                        ReleaseKodoshinProjectile(1);
                }
            }


            // STANDARD RELEASE
            specialreleasestep = 20 - (20 * specialattributevalue * 2) / 100;

            // The last boss releases bees on the spinning-kick animations 41–48 rather than 71–78,
            // using the same skill threshold.
            if ((skill > specialreleasestep) && type == ValtaRaMember.lastboss)
            {
                if (sprite.Playing == 42 || sprite.Playing == 44 || sprite.Playing == 46 || sprite.Playing == 48)
                    ReleaseBee(-1);
                if (sprite.Playing == 41 || sprite.Playing == 43 || sprite.Playing == 45 || sprite.Playing == 47)
                    ReleaseBee(1);
            }

            // Animation 113 makes the last boss fire, but only when it is an enemy.
            if (sprite.Playing == 113 && type == ValtaRaMember.lastboss && isEnemy)
            {
                ReleaseFire();
            }



            // SINGLE STOMP
            if (sprite.Animation.AnimationStrikeBox[sprite.Playing] == 8 || sprite.Animation.AnimationStrikeBox[sprite.Playing] == 106)
            {
                // Strike box 8 or 106 marks a stomp. Stomp damage is a base of 3 plus half
                // strength, and 7 is passed to HitByStomp.
                int stompdamage = GetCharacterStrikeDamage(StrikeMethod.curbstomp);

                // Only persons that are down, alert, alive and enemies can be stomped.
                foreach (Person p in fightscene.Persons)
                {
                    if (p.IsDown && p.IsAlert && p.IsAlive && p.IsEnemy)
                    {
                        if (StompRectangle.Intersects(p.CollisionRectangle))
                        {

                            p.HitByStomp(this, stompdamage, 7);

                        }


                    }
                }

                // AI characters are stomped whenever they are down; no other state is checked.
                foreach (AICharacter c in fightscene.AICharacters)
                {
                    if (c.IsDown)
                        if (StompRectangle.Intersects(c.CollisionRectangle))
                            c.HitByStomp(this, stompdamage, 7);

                }


                // A stomp always returns false, even when something was stomped, and it skips all
                // the rectangle tests below.
                return false;
            }

            Rectangle testrect;

            // The strike box chooses the hit rectangle. Boxes 6 and 7 both use the flipped kick
            // rectangle. Any box not listed falls back to the kick rectangle.
            switch (sprite.Animation.AnimationStrikeBox[sprite.Playing])
            {
                case 1:
                    testrect = PunchRectangle;
                    break;
                case 2:
                    testrect = ElbowRectangle;
                    break;
                case 3:
                    testrect = KickRectangle;
                    break;
                case 4:
                    testrect = JumpKickRectangle;
                    break;
                case 5:
                    testrect = SwingBluntRectangle;
                    break;
                case 6:
                    testrect = KickRectangleFlip;
                    break;
                case 7:
                    testrect = KickRectangleFlip;
                    break;
                case 9:
                    testrect = SwingSwordRectangle;
                    break;
                case 10:
                    testrect = BackSwordRectangle;
                    break;
                default:
                    testrect = KickRectangle;
                    break;

            }

            // INCREASE DAMAGE FOR CERTAIN CONDITIONS

            switch (sprite.Playing)
            {
                // This switch overrides damage and force by animation after the dash branches, so
                // any hitchain bonus is lost for the animations listed here.
                case 30:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.headbutt);
                    strikeforce = 0.1f;
                    break;
                case 38:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.knee);
                    strikeforce = 0.1f;
                    break;
                case 39:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.bicyclekick);
                    strikeforce = 0.1f;
                    break;
                case 40:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.spinningbackfist);
                    strikeforce = 0.1f;
                    break;
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                case 48:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.spinningkick);
                    strikeforce = 0.2f;
                    break;
                case 143:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.cranekick);
                    strikeforce = 0.1f;
                    break;
                case 144:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.liftandpummel);
                    strikeforce = 0.1f;
                    break;
                case 145:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.pounceandpunch);
                    strikeforce = 0.1f;
                    break;
                case 147:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.throwandpunch);
                    strikeforce = 0.1f;
                    break;
                case 142:
                    // Punch plus 2. For example, strength 6 gives 2 + 3 + 2 = 7.
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.punch) + 2;
                    strikeforce = 0.1f;
                    break;
                case 24:
                case 153:
                case 195: // OBJECT SWING
                    // Object swings use blunt-object damage and leave force at its earlier value.
                    // The held weapon is thrown when throwweapon is set.
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.bluntobject);
                    if (throwweapon) ReleaseThrownWeapon();
                    break;
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 76:
                case 77:
                case 78:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpingspinkick);
                    strikeforce = 0.1f;
                    break;
                case 120:
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.legsweep);
                    // The leg sweep applies no knockback force.
                    strikeforce = 0;
                    break;
                case 123: // BOSS 2  test fire flare RIGHT
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.kick);
                    break;
                case 196: // BOSS 2 LAST ATTACK
                        strikedamage = GetCharacterStrikeDamage(StrikeMethod.bluntobject);
                        if (throwweapon) ReleaseThrownWeapon();
                        break;
                case 108: // TEMP BOSS 2 KICK TEST
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpkick);
                    // This also marks animation 108 as a jump kick, so JumpKickStrikeAllowed
                    // limits it against persons.
                    jumpkickstrike = true;
                    break;
                case 130: // JUMP KICK
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.jumpkick);
                    jumpkickstrike = true;
                    break;
                case 138: // UPPERCUT TO ELBOW TO EXIT
                    strikedamage = GetCharacterStrikeDamage(StrikeMethod.uppercut);
                    strikeforce = 0.1f;
                    break;
                default:
                    break;


            }


            // Animation 5 uses kick damage: 3 plus half strength.
            if (sprite.Playing == 5)
            {
                strikedamage = GetCharacterStrikeDamage(StrikeMethod.kick);
            }

            // Persons waiting for range, downed persons and dead persons are never struck here.
            foreach (Person p in fightscene.Persons)
            {
                if (p.IsAlive && p.IsEnemy && !p.IsDown && p.CurrentState != PersonState.waitforrange)
                {
                    // The depth test uses the target's StrikeZ as a half-width. For example,
                    // PositionZ -10 with StrikeZ 8 reaches a target at -5, because -2 > -5 and -18
                    // < -5.
                    if (testrect.Intersects(p.TargetRectangle) && PositionZ + (p.StrikeZ) > p.PositionZ && PositionZ - (p.StrikeZ) < p.PositionZ)
                    {

                        // The stun gun hits the first person it reaches who is neither held nor
                        // riding a motorcycle, and the test ends there.
                        if (sprite.Playing == 66 && !p.IsHeld && p.CurrentState != PersonState.ridingmotorcycle)
                        {
                            StunGunHit(p);
                            return true;
                        }

                        if (sprite.Playing == 130)
                        {
                            // A jump kick lets the target try to duck. If it fails, the screen
                            // shakes with strength 3, and the hit below still goes through.
                            bool ducked = p.AttemptDuck();
                            if (!ducked) fightscene.Shake(3);
                        }

                        // SPECIAL CASE HERE FOR WASTEMAN TO HAVE CHANCE OF GRABBING AND THROWING AND KICKING IN KICK COMBO
                        if (type == ValtaRaMember.steroid && hitchain > 5 && fightscene.GetRandom() > 50)
                        {
                            // With hitchain over 5 and a random roll over 50, this character turns
                            // animations 2, 49, 51 or 53 into a grab and throw-and-kick. It
                            // returns before any damage is dealt.
                            if (sprite.Playing == 2 || sprite.Playing == 49 || sprite.Playing == 51 || sprite.Playing == 53)
                            {

                                if (p.IsEnemy && !p.IsDown && p.IsAlive && !p.IsHeld)
                                {

                                    PersonAnimationPlayer personsprite = p.Sprite;
                                    if (personsprite.Playing != 55 && p.IsOnGround)
                                    {
                                        AttemptGrab(p);
                                        ThrowAndKick();
                                        return true;
                                    }


                                }
                            }
                        }

                      
                        // Same roll for this character, but the grab leads into a pounce.
                        if (type == ValtaRaMember.kid && hitchain > 5 && fightscene.GetRandom() > 50)
                        {
                            if (sprite.Playing == 2 || sprite.Playing == 49 || sprite.Playing == 51 || sprite.Playing == 53)
                            {

                                if (p.IsEnemy && !p.IsDown && p.IsAlive && !p.IsHeld)
                                {

                                    PersonAnimationPlayer personsprite = p.Sprite;
                                    if (personsprite.Playing != 55 && p.IsOnGround)
                                    {
                                        AttemptGrab(p);
                                        Pounce();
                                        return true;
                                    }


                                }
                            }
                        }

                        // A person who is not alert is woken into attack mode instead of being
                        // damaged.
                        if (!p.IsAlert)
                        {
                            p.WakeUp(PersonState.attack, 3);
                        }
                        else if (((p.DashStrikeAllowed[(int)logicalgamerindex] || !dashstrike) && (p.JumpKickStrikeAllowed[(int)logicalgamerindex] || !jumpkickstrike)))
                        {

                            // Skill rises by one per hit, up to CharacterMaxSpecial for this
                            // character. The Allowed flags are then cleared, so the same dash or
                            // jump kick won't hit this person again.
                            p.Hit(this, null, null, strikedamage, strikeforce, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], canbecountered, (int)sprite.Animation.StrikeMethods[sprite.Playing]);

                            if (skill < Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type])
                                skill++;
                        
                            if (jumpkickstrike) p.JumpKickStrikeAllowed[(int)logicalgamerindex] = false;
                            if (dashstrike) p.DashStrikeAllowed[(int)logicalgamerindex] = false;
                        }

       

                        // Any intersecting person stops running, even one only woken or blocked by
                        // its flags. The loop goes on, so several persons can be struck in one
                        // call, and none of them makes the method return true.
                        isRunning = false;
                    }
                }

            }


            // TEST FOR STUN GUN
            if (sprite.Playing == 66)
            {
                // A stun-gun swing that stunned nobody rewinds the animation and moves its strike
                // frame to 5.
                sprite.FrameIndexReset = true;
                sprite.StrikeFrame = false;
                sprite.StrikeFrameNumber = 5;
            }

            // Only non-enemy players test AI characters. The first AI character hit returns true.
            if (!IsEnemy)
            {
                foreach (AICharacter c in fightscene.AICharacters)
                {
                    if (c != this && c.IsAlive && !c.isInvincible)
                    {
                        if (testrect.Intersects(c.TargetRectangle))
                        {

                            // The stun gun only counts against an AI character when
                            // GotStunnedByPlayer succeeds; otherwise the code falls through to a
                            // normal hit.
                            if (sprite.Playing == 66 && c.GotStunnedByPlayer())
                            {

                                StunGunHitsPlayer(c);
                                return true;

                            }

                            if (skill < Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type])
                                skill++;

                            // AI characters get the current strikedamage and the animation's
                            // knockdown factor.
                            c.Hit(strikedamage, false, null, this, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], true);
                            isRunning = false;
                            return true;
                        }

                    }
                }
            }


            // PROJECTILES COLLISION        

            foreach (Projectile p in fightscene.Projectiles)
            { 
                if (p.IsAlive)
                {
                    // Only projectile types 0, 1, 9 and 32 (or lower than 2) that are alive and
                    // not yet hit can be struck back. Projectile hits never end the method.
                    if(p.Type < 2 || p.Type ==32 || p.Type == 9)
                    if (!p.WasHit)
                    {
                        if (p.BoundingCircle.Intersects(testrect))
                        {

                            p.Hit((int)sprite.Animation.StrikeMethods[sprite.Playing], this);


                        }
                    }
                }
            }

           

            // Counts the living players before any friendly hit. It is used to drop the "Px"
            // prefix when only one player is alive.
            int alive = 0;

            foreach (Player c in fightscene.Players)
            {
                if(c.IsAlive)
                alive++;
            }

            // TEST FOR FRIENDLY FIRE
            if ((Global.friendlyfireon && !IsAICharacter) || IsEnemy)
            {
                // Other players are struck when friendly fire is on for a non-AI player, or always
                // when this player is an enemy.
                foreach (Player c in fightscene.Players)
                {
                    if (c != this && c.IsAlive)
                    {
                        if (testrect.Intersects(c.TargetRectangle))
                        {

                            if (sprite.Playing == 66 && c.GotStunnedByPlayer())
                            {

                                StunGunHitsPlayer(c);
                                return true;

                            }

                            if (skill < Global.playerglobals[(int)logicalgamerindex].CharacterMaxSpecial[(int)type])
                                skill++;

                            

                            // Player-on-player damage is scaled by AIStrength and passes a
                            // knockdown factor of 0.
                            c.Hit(strikedamage * AIStrength, false, null, this, 0, true);
                            isRunning = false;

                            // NEW! IF SOMEONE DIES, AWARD A PLAYER BATTLE CARD
                            bool test = false;
                            // A teammate card is only possible when neither side is an enemy and
                            // the target's health has dropped below zero. DefeatTeammate decides
                            // whether a card was awarded.
                            if (!IsEnemy && !c.IsEnemy)
                            if (c.Health < 0)
                                test = Global.playerglobals[(int)logicalgamerindex].DefeatTeammate();

                            if (test)
                            {

                                // The message is centred horizontally in the title-safe area, 525
                                // pixels below its forced top.
                                Vector2 textposition = new Vector2(Global.ForcedTitleSafeAreaX + fightscene.TitleSafeArea.Width / 2, Global.ForcedTitleSafeAreaY + 525);

                            // The prefix names the striking player by logical gamer index, from P1
                            // to P4.
                            string text = "P1 ";
                            if (logicalgamerindex == LogicalGamerIndex.Two)
                                 text = "P2 ";
                            if (logicalgamerindex == LogicalGamerIndex.Three)
                                 text = "P3 ";
                            if (logicalgamerindex == LogicalGamerIndex.Four)
                                text = "P4 ";

                            if (alive == 1) text = "";

                            level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, textposition, text + "NEW CARD!",
                                    "", Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume, RollTime, 0f);
                            }
                            // The first player struck ends the test with true, whether or not a
                            // card was shown.
                            return true;


                        }

                    }
                }
            }

                    
            // Reached when no early return fired. This includes ordinary hits on persons, so a
            // false result does not mean nothing was struck.
            return false;

        }

        /// <summary>
        /// Bees are released for animations 40–48 with no type or skill check: even numbers toward
        /// -1, odd toward 1. Animation 161 releases fire for every type but Kodoshin.
        /// </summary>
        public void TestSpecial()
        {
            // STANDARD RELEASE
            if (sprite.Playing == 40 || sprite.Playing == 42 || sprite.Playing == 44
                || sprite.Playing == 46 || sprite.Playing == 48)
                ReleaseBee(-1);
            if (sprite.Playing == 41 || sprite.Playing == 43 || sprite.Playing == 45
                || sprite.Playing == 47)
                ReleaseBee(1);

            if (sprite.Playing == 161 && type != ValtaRaMember.kodoshin) // FIRE FLARE
            {
                ReleaseFire();

            }


        }

        /// <summary>
        /// Grabs the first alert, standing, unheld enemy person under the punch rectangle.
        /// Otherwise it hits the first AI character touched, or, when the level allows it, another
        /// player. Persons are always tried first.
        /// </summary>
        public bool TestGrabCollision()
        {
            foreach (Person p in fightscene.Persons)
            {
                if (PunchRectangle.Intersects(p.TargetRectangle) && p.IsEnemy && !p.IsDown && p.IsAlive && p.IsAlert && !p.IsHeld)
                {
                    // This local sprite is the target person's animation player; it hides the
                    // player's own sprite field inside this block.
                    PersonAnimationPlayer sprite = p.Sprite;
                    // Persons playing animation 55, airborne, riding a motorcycle or fleeing can't
                    // be grabbed. The loop then moves on to the next person.
                    if (sprite.Playing != 55 && p.IsOnGround && p.CurrentState != PersonState.ridingmotorcycle && p.CurrentState != PersonState.flee)
                    {
                        AttemptGrab(p);
                        return true;
                    }
                }
            }
            foreach (AICharacter c in fightscene.AICharacters)
            {
                if (c != this && c.IsAlive && !c.isInvincible)
                {
                    if (PunchRectangle.Intersects(c.TargetRectangle))
                    {

                        // A failed grab on an AI character deals a flat 3 damage with no attacker
                        // passed.
                        c.Hit(3, false, null, null, 0, true);
                        isRunning = false;
                        return true;
                    }

                }
            }


            // Grab attempts only reach other players when the level sets CanHurtOtherPlayers, not
            // the global friendly-fire setting.
            if (level.CanHurtOtherPlayers)
            {

                foreach (Player c in fightscene.Players)
                {
                    if (c != this && c.IsAlive)
                    {
                        if (PunchRectangle.Intersects(c.TargetRectangle))
                        {

                            c.Hit(3, false, null, null, 0, true);
                            isRunning = false;
                            return true;
                        }

                    }
                }
            }

            return false;
        }

        public void TestHelicopterCollision()
        {
            if (!fightscene.grabhelicopters)
                return;

            // The loop doesn't stop after a grab. If two helicopters overlap, each calls
            // GrabHelicopter, and the last one in the list is left in holdingthisobject.
            foreach (Object p in fightscene.Objects)
            {

                if (p.Type == 176) // PLAYER HELICOPTER
                {
                    if (HelicopterCollisionRectangle.Intersects(p.HelicopterGrabRectangle))
                    {
                        GrabHelicopter(p);
                    }
                }

            }
        }

               
        // PLAYER GRABS HELICOPTER
        private void GrabHelicopter(Object helicopter)    
        {
            // Switches to hang control and stores the helicopter. For example, a player at X 300
            // under a helicopter at X 280 keeps an offset of 20.
            fightscene.PlayerGrabsHelicopter();
            playerControl = PlayerControlState.hang;
            holdingthisobject = helicopter;
            helicopterxoffset = Position.X - helicopter.Position.X;
            sprite.SetHelicopterShadowPosition();
        }

        /// <summary>
        /// Damage of one strike: 2 for a light strike, 4 for a heavy one, 3 for the rest; plus half
        /// the character's special attribute for special moves and missiles, or half its
        /// strength for the others; plus the weight of a thrown object.
        /// </summary>
        public int GetCharacterStrikeDamage(StrikeMethod method, int objectweight = 0)
        {
            int strikebase = 3;
            CharacterAttribute attribute = CharacterAttribute.caStrength;
            switch (method)
            {
                case StrikeMethod.punch:
                    strikebase = 2;
                    break;
                // Methods not listed, such as kick, knee or headbutt, keep base 3 on strength.
                case StrikeMethod.jumpkick: case StrikeMethod.backbreaker: case StrikeMethod.liftandthrow: case StrikeMethod.cranekick:
                case StrikeMethod.throwandpunch: case StrikeMethod.jumpingspinkick: case StrikeMethod.charge:
                    strikebase = 4;
                    break;
                case StrikeMethod.slingshot: case StrikeMethod.bees: case StrikeMethod.hearts: case StrikeMethod.ninjastar:
                case StrikeMethod.pixie: case StrikeMethod.bullet:
                    strikebase = 2;
                    attribute = CharacterAttribute.caSpecial;
                    break;
                case StrikeMethod.superstomp: case StrikeMethod.flashkickclosedstance: case StrikeMethod.supermanpunch:
                case StrikeMethod.flashkickopenstance: case StrikeMethod.flashspinkick: case StrikeMethod.flashsweepkick:
                case StrikeMethod.flashdive: case StrikeMethod.flashwolfball: case StrikeMethod.bomb: case StrikeMethod.splash:
                    strikebase = 4;
                    attribute = CharacterAttribute.caSpecial;
                    break;
                case StrikeMethod.stungun: case StrikeMethod.slingshotfireball: case StrikeMethod.slingshotgrenade:
                case StrikeMethod.kodoshinprojectile: case StrikeMethod.lucitebullet: case StrikeMethod.playerfireball:
                case StrikeMethod.playerballlightning: case StrikeMethod.psychicpush: case StrikeMethod.laserhand: case StrikeMethod.iceball:
                    attribute = CharacterAttribute.caSpecial;
                    break;
            }
            // Integer half of the attribute. For example, a jump kick with strength 7 gives 4 + 3
            // = 7, and a stun gun with special 5 gives 3 + 2 = 5. A thrown object's weight is
            // added on top.
            return strikebase + Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)attribute] / 2 + objectweight;
        }

    }
}

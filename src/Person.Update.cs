/*
 * Runs one Person's behaviour for each game tick and handles the hits that interrupt it. Update
 * first sends special situations (helicopter, captured, motorcycle, kidnapping, thrown, fleeing,
 * held) to their own handlers and returns. Otherwise it counts down shared timers, runs close and
 * ranged sensing when senseTime and senseTime2 expire, and dispatches currentstate to an UpdateXxx
 * handler that mostly just sets movementx/movementy or an animation. It then lets MakeAIChoice
 * pick a new state when stateTime reaches zero, applies physics, chooses walk, run, idle or air
 * animations, and fires attack effects on the playing animation's strike frame. The chain stun
 * spans calls: StartChainStun starts animation 104, and Update calls EndChainStun when that
 * animation's strike frame comes round.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// This file contains the essential Person Update functionality.
    /// The actual TYPES of persons are further described in separate files.
    /// </summary>
    internal partial class Person
    {
        /// <summary>
        /// Hit from a Ground Stomp. Generally worse then a Hit by a normal punch...
        /// </summary>
        public void HitByGroundStompWhileHoldingObject(Player hitby)
        {
            // A person flagged mustBeUnharmed fails the level when stomped. This check comes
            // before the alive/state checks below, so the level fails even if the stomp itself is
            // then ignored.
            if (mustBeUnharmed)
            {
                // Once the scene is permanently completed, the stomp no longer shows the message
                // or fails anything.
                if (!fightscene.PermanentlyCompleted)
                {
                    this.FightScene.AddOverheadMessage(this.Position + new Vector2(0, -40), "I'LL SUE!", Color.White);
                    // LevelFailed is only called while the scene is not yet permanently failed, so
                    // repeated stomps do not fail the level again.
                    if (!fightscene.PermanentlyFailed)
                        fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
                }
            }

            // Persons who are dead, down, fleeing, held, kidnapping, walking out, waiting for
            // range, or escaping a corner past MaxStateTime ignore the stomp completely: nothing
            // is released and no damage is done.
            if (!IsAlive || IsDown || isFleeing || isHeld || currentstate == PersonState.kidnapping || (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange)
            {
                return;
            }

            // Blunt and knife holders lose their object and are confused via StartConfused(2)
            // instead of taking damage.
            if (heldobject.IsBlunt || heldobject.IsKnife)
            {
                this.ReleaseObject();
                StartConfused(2);
                return;
            }
            // Molotov, gun and baton holders are left untouched by the stomp.
            if (heldobject.IsMolotov || heldobject.IsGun || heldobject.IsBaton)
            {
                // do nothing
                return;
            }
            // Holders of any other object take a Hit with the values 10, .2f and 1 and the
            // superstomp strike method.
            Hit(hitby, null, null, 10, .2f, 1, false, (int)StrikeMethod.superstomp);
        }


        /// <summary>
        /// ReleaseObject was something that could happen automatically.  Occurs under certain circumstances...
        /// </summary>
        public void DropObject()
        {
            // Only animation 70 starts here. The object is actually let go later, when Update
            // reaches animation 70's strike frame and calls ReleaseObject.
            sprite.PlayAnimation(level, fightAnimation, 70);
        }



        /// <summary>
        /// Chain Electric Stun - electrifies a person in a chain explosion.
        /// </summary>
        public void StartChainStun(Player stunnedby, int power)
        {
            // Running stops, and the cocktail drop and dash-attack end below also happen, before
            // the immunity check. So even a person who cannot be stunned loses these.
            this.isRunning = false;
            // Animation 55 is the one whose strike frame releases a cocktail in Update, so
            // interrupting it drops the cocktail. Animation 87 ends the dash attack with
            // EndDashAttack(false).
            if (sprite.Playing == 55) DropCocktail();
            if (sprite.Playing == 87) EndDashAttack(false);
            // A person who is dead, down, fleeing, kidnapping, held, escaping a corner, walking
            // out or waiting for range cannot be stunned. Neither can one whose current animation
            // AnimationPersonCanBeHit marks false.
            if (!this.IsAlive || this.IsDown || Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] == false || isFleeing || currentstate == PersonState.kidnapping || isHeld || currentstate == PersonState.escapecorner
                || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange)
            {
                return;
            }
            // Persons with suicidebombing above zero get TestExplode instead of a stun. Otherwise
            // bosses ignore the stun.
            if (suicidebombing > 0) TestExplode();
            else
            {
                if (isBoss == true) return;
                // Damage is not dealt now. Animation 104's strike frame later makes Update call
                // EndChainStun, which applies the stored half power using integer division; for
                // example, power 25 stores 12.
                sprite.PlayAnimation(level, fightAnimation, 104);
                this.chaintaserdamage = power / 2;
                this.chaintaserplayer = stunnedby;
                this.IsElectrified = true;
            }
        }
        /// <summary>
        /// During a Taser Chain, the person drops held items.
        /// </summary>
        public void TestChainStun(Player stunnedby, int power)
        {
            // Any held object except a baton, molotov or woman is dropped, placed 5 pixels lower
            // on Y than the person before release.
            if (this.isHoldingObject && this.heldobject.IsBaton == false && this.heldobject.IsMolotov == false && this.heldobject.IsWoman == false)
            {
                this.heldobject.Position = this.position + new Vector2(0, 5);
                this.ReleaseObject();
            }

            // A held molotov is not released but is deactivated in place.
            if (this.isHoldingObject && this.heldobject.IsMolotov == true)
            {
                this.heldobject.IsActive = false;
            }
        }


        /// <summary>
        /// Ends the Taser Chain
        /// </summary>
        public void EndChainStun()
        {
            // Deals the damage and attacker stored by StartChainStun using the stungun strike
            // method, then clears the electrified flag.
            Hit(chaintaserplayer, null, null, this.chaintaserdamage, Person.MaxJumpTime, 1, false, (int)StrikeMethod.stungun);
            this.IsElectrified = false;
        }

        /// <summary>
        /// MAIN FUNCTION: Update the Person.
        /// Contains logic for currently playing animation, determining if being held, going through main person movement states.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            // These special states skip all timers, sensing and AI below. Helicopter, captured and
            // motorcycle also skip physics, because their handlers set Position directly.
            if (this.currentstate == PersonState.ridinghelicopter)
            {
                UpdateRidingHelicopter();
                return;
            }
            if (this.currentstate == PersonState.captured)
            {
                UpdateCaptured();
                return;
            }
            if (this.currentstate == PersonState.ridingmotorcycle)
            {
                UpdateRidingMotorcycle(gameTime);
                return;
            }
            // Kidnapping still applies physics so the movementx set by UpdateKidnapping moves the
            // person. stateTime and senseTime are not counted down in this state.
            if (this.currentstate == PersonState.kidnapping)
            {
                UpdateKidnapping();
                ApplyPhysics(gameTime);
                return;
            }
            // freezeframe is cleared every tick and only UpdateHeld sets it again, so it holds a
            // frame index only while the person is held.
            freezeframe = -1;
            // A person who is not alert does nothing more. UpdateFlee clears isAlert once the
            // person passes X -50, which parks fled persons here.
            if (!this.IsAlert)
            {
                return;
            }

            // During auto-scroll, corpses drift 5 pixels left and 0.75 down per tick, since
            // subtracting -.75 on Y adds it.
            if (!IsAlive && fightscene.IsAutoScroll)
            {
                this.Position -= new Vector2(5f, -.75f);
            }
            // The dead animation is forced and the tick ends, except during the knockout-to-death
            // animation or after falling to death, where the rest of Update keeps running.
            if (!IsAlive && sprite.Playing != knockouttodeathAnimation && !felltodeath)
            {
                sprite.PlayAnimation(level, fightAnimation, deadAnimation);
                return;
            }

            // A thrown person's flight and landing are driven entirely by UpdateThrown, without
            // ApplyPhysics.
            if (isThrown)
            {
                UpdateThrown();
                return;
            }
            // Fleeing bypasses sensing and AI. UpdateFlee and physics alone run until the person
            // leaves the screen.
            if (isFleeing)
            {
                UpdateFlee();
                ApplyPhysics(gameTime);
                return;
            }

            // Holding a player forces the holdingplayer state every tick, so the state dispatch
            // below runs UpdateHoldingPlayer.
            if (this.isHoldingPlayer)
            {
                this.currentstate = PersonState.holdingplayer;
            }
            // SHADOW
            sprite.heldShadowOffset = 0;

            // heldShadowOffset was just cleared, so only UpdateHeld gives a nonzero shadow offset,
            // and only while held.
            if (this.isHeld)
            {
                // heldobject is updated in held
                UpdateHeld(gameTime);
                return;
            }
            // Every countdown is clamped at 0 with Math.Max so a long tick never leaves a negative
            // value and the == 0 checks fire. For example, 0.01 left minus a 0.016 tick gives
            // exactly 0.
            if (this.cooldowntime > 0)
            {
                this.cooldowntime = Math.Max(0, this.cooldowntime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (this.beebreaktimer > 0)
            {
                this.beebreaktimer = Math.Max(0, this.beebreaktimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                // When the bee break runs out, the sting count starts over.
                if (beebreaktimer == 0) StingCount = 0;
            }
            // knockbackTime only counts down while IsKnockedBack holds.
            if (IsKnockedBack)
            {
                this.knockbackTime = Math.Max(0, this.knockbackTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (this.attemptsolidifyTime > 0)
            {
                this.attemptsolidifyTime = Math.Max(0, this.attemptsolidifyTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                // Solidify is called once, on the tick this timer reaches zero.
                if (this.attemptsolidifyTime == 0) this.Solidify();
            }
            if (this.hitstringTime > 0)
            {
                this.hitstringTime = Math.Max(0, this.hitstringTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                // The hit string count resets once no hit has extended hitstringTime before it ran
                // out.
                if (this.hitstringTime == 0) this.hitstring = 0;
            }
            if (sprite.Playing == 9 || sprite.Playing == 84 || sprite.Playing == knockoutAnimation
                || sprite.Playing == 46)
            {
                // downTime and hurtTime are rebuilt every tick as 1 or 0 flags, so they only
                // mirror whether one of these animation numbers is playing.
                downTime = 1;
            }
            else
            {
                downTime = 0;
            }
            if (sprite.Playing == 6 || sprite.Playing == 46 || sprite.Playing == 20)
            {
                hurtTime = 1;
            }
            else
            {
                hurtTime = 0;
            }
            // A nonzero autoescape restarts escape-corner with that value on every tick it stays
            // set.
            if (autoescape != 0) this.StartEscapeCorner(this.autoescape);
            // this ends the electric chain stun
            if (sprite.StrikeFrame && sprite.FrameIndexReset && sprite.Playing == 104)
            {
                // This sits before the control check below, so the stun ends on animation 104's
                // strike frame whatever AnimationPlayerControl says for that animation.
                this.EndChainStun();
            }

            // Update timers first.
            if (!Global.AnimationManager.AnimationPlayerControl[sprite.Playing] && !IsKnockedBack && !felltodeath && !deathdeferred)
            {
                // While the current animation gives no control and the person is not knocked back,
                // fallen to death or deferring death, the tick ends here. Sensing, state handlers,
                // physics and animation choice are all skipped.
                return;
            }

            if (Global.AnimationManager.AnimationPlayerControl[sprite.Playing])
            {
                // senseTime paces close-range decisions and senseTime2 paces ranged ones. Each
                // reloads from its max when it reaches zero.
                senseTime = Math.Max(0, senseTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                senseTime2 = Math.Max(0, senseTime2 - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (senseTime == 0)
                {
                    senseTime = maxsenseTime;
                    // can't do anything while attacking
                    if (!Global.AnimationManager.AnimationLock[sprite.Playing])
                    {
                        // When a counterattack is pending, a stomp is tried if
                        // groundshakingstomp_probability beats GetRandom, or a Grab if
                        // attack_electrocute is exactly 100. Then, independently, type 198 runs
                        // SwamiDefends and every other type runs CounterKick.
                        if (counterattacknext)
                        {
                            if (groundshakingstomp_probability > fightscene.GetRandom()) GroundShakingStomp();
                            else if (attack_electrocute == 100)
                            {
                                Grab();
                            }
                            if (type == 198) SwamiDefends();
                            else CounterKick();
                        }
                        else if (!TestProximity())
                        {
                            // When nobody is in close proximity, a lift collision is tested
                            // whenever GetRandom returns below 50.
                            int pickchance = fightscene.GetRandom();
                            if (pickchance < 50)
                            {
                                TestLiftCollision();
                            }
                        }

                    }
                    // The flag is cleared on every senseTime expiry, even during an AnimationLock
                    // animation. A counterattack flagged during a locked animation is therefore
                    // dropped at that sense tick.
                    counterattacknext = false; // don't reset every time
                }
                if (senseTime2 == 0)
                {
                    // Allows AI to Throw Grenades, when gun runs out... but not when talking or taunting with threaten suicide...
                    if (!fightscene.CutSceneOn) TestRangeProximity(); //do not shoot at player during cutscenes

                    senseTime2 = maxsenseTime2;
                    // The reload above has already used the old interval, so a shorter
                    // maxsenseTime2 takes effect from the next expiry. With maxhealth 100, health
                    // 24 gives 1f and health 40 gives 3f. Nothing here raises it back.
                    if (throwsgrenades && health < (int)(.25f * maxhealth))
                    {
                        maxsenseTime2 = 1f; // if only have 25 percent health... Throw grenades WILDLY!
                    }
                    else if (throwsgrenades && health < (int)(.50f * maxhealth))
                    {
                        maxsenseTime2 = 3f; // if only have 50 percent health... Throw grenades regularly.
                    }
                }

            }

            // State handlers run only while not knocked back and while the animation gives
            // control. They mostly set movementx/movementy, which ApplyPhysics uses further down.
            if (!IsKnockedBack && Global.AnimationManager.AnimationPlayerControl[sprite.Playing])
            {
                switch (currentstate)
                {
                    case PersonState.wait:
                        UpdateWait();
                        break;
                    case PersonState.defend:
                        UpdateDefend();
                        break;
                    case PersonState.holdingplayer:
                        UpdateHoldingPlayer();
                        break;
                    case PersonState.attack:
                        UpdateAttack();
                        break;
                    case PersonState.charge:
                        UpdateCharge();
                        break;
                    case PersonState.evade:
                        UpdateEvade();
                        break;
                    case PersonState.flank:
                        UpdateFlank();
                        break;
                    case PersonState.snipe:
                        UpdateSnipe();
                        break;
                    case PersonState.waitforrange:
                        UpdateWaitForRange();
                        break;
                    case PersonState.flee:
                        UpdateFlee();
                        break;
                    case PersonState.escapecorner:
                        UpdateEscapeCorner();
                        break;
                    case PersonState.talk:
                        UpdateTalk();
                        break;
                    case PersonState.walkingout:
                        UpdateWalkingOut();
                        break;
                    case PersonState.confused:
                        UpdateConfused();
                        break;
                    case PersonState.dashattacking:
                        UpdateDashAttacking();
                        break;
                    case PersonState.walkleft:
                        UpdateWalkLeft();
                        break;
                    case PersonState.threatensuicide:
                        UpdateThreatenSuicide();
                        break;
                    case PersonState.followplayer:
                        UpdateFollowPlayer();
                        break;
                    case PersonState.ridinghelicopter:
                        UpdateRidingHelicopter();
                        break;
                    case PersonState.kidnapping:
                        UpdateKidnapping();
                        break;
                    case PersonState.movetospot:
                        UpdateMoveToSpot();
                        break;
                    case PersonState.waitinline:
                        UpdateWaitInLine();
                        break;
                    case PersonState.tornadoattacking:
                        UpdateTornadoAttacking();
                        break;

                }
            }
            // dottime always counts down, talktime only when positive, and lemonlinetime only
            // while waiting in line.
            dottime = Math.Max(0, dottime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (talktime > 0) talktime = Math.Max(0, talktime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (currentstate == PersonState.waitinline && lemonlinetime > 0) lemonlinetime = Math.Max(0, lemonlinetime - (float)gameTime.ElapsedGameTime.TotalSeconds);

            stateTime = Math.Max(0, stateTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // When stateTime runs out for a living person whose death is not deferred,
            // MakeAIChoice picks the next state. Handlers that rewrite stateTime every tick, such
            // as UpdateWaitInLine and UpdateThreatenSuicide, keep it from ever reaching zero here.
            if (stateTime == 0 && isAlive && !this.deathdeferred)
            {
                MakeAIChoice();
            }

            ApplyPhysics(gameTime); // done AFTER AI is set
            // The animation choice below reads the Velocity that ApplyPhysics just produced.
            if (IsOnGround)
            {
                // Speed above .02 on either axis counts as moving. Walk or run is picked by
                // isRunning, except when knocked back, thrown, dash attacking or playing the
                // dropping-object animation.
                if (Math.Abs(Velocity.X) > .02f || Math.Abs(Velocity.Y) > .02f)
                {
                    if (isAlive && !IsKnockedBack && !isThrown && currentstate != PersonState.dashattacking && sprite.Playing != droppingobjectanimation)
                    {
                        if (isRunning)
                        {
                            sprite.PlayAnimation(level, fightAnimation, runanimation);
                        }

                        else sprite.PlayAnimation(level, fightAnimation, walkanimation);
                    }
                }
                else
                {
                    // Standing still only swaps walk or run back to idle, so attack and hurt
                    // animations keep playing.
                    if (sprite.Playing == walkanimation || sprite.Playing == runanimation)
                    {
                        sprite.PlayAnimation(level, fightAnimation, idleanimation);
                    }
                }
            }
            else
            {
                // In the air, animation 77 plays while dropping, fallanimation after falling to
                // death, and 14 otherwise.
                if (isDropping)
                {
                    sprite.PlayAnimation(level, fightAnimation, 77); // while dropping...you hit...
                }

                else if (felltodeath)
                {
                    sprite.PlayAnimation(level, fightAnimation, fallanimation);
                }
                else sprite.PlayAnimation(level, fightAnimation, 14);  // while in the air
            }
            // Strike effects fire only for animations with a strike box above zero. Both flags are
            // cleared first, so each strike frame triggers once. Animations 116 and 119 both
            // release sky rockets, and any animation not listed gets TestStrikeCollision.
            if (Global.AnimationManager.AnimationStrikeBox[sprite.Playing] > 0 && sprite.StrikeFrame
                 && sprite.FrameIndexReset)
            {
                sprite.FrameIndexReset = false;
                sprite.StrikeFrame = false;

                if (sprite.Playing == grabAnimation)
                {
                    TestGrabCollisions();
                }
                else if (sprite.Playing == 47 || sprite.Playing == 89 || sprite.Playing == 95 || sprite.Playing == 110)
                {
                    LiftingPunchReleasePlayer();
                }

                else if (sprite.Playing == 56)
                {
                    LandShakeStomp();
                }
                else if (sprite.Playing == 59 || sprite.Playing == 103)
                {
                    ReleaseBullet();
                }
                else if (sprite.Playing == 65)
                {
                    JumpingDashKick();
                }
                else if (sprite.Playing == 67)
                {
                    SpinningDashKick();
                }
                else if (sprite.Playing == 70)
                {
                    ReleaseObject();
                }
                else if (sprite.Playing == 73)
                {
                    Vaporize();
                }
                else if (sprite.Playing == 74)
                {
                    Explode();
                }
                else if (sprite.Playing == 115)
                {
                    ReleaseMilkbotRockets();
                }
                else if (sprite.Playing == 116)
                {
                    ReleaseMilkbotSkyRockets();
                }
                else if (sprite.Playing == 118)
                {
                    ReleaseMilkbotLaser();
                }
                else if (sprite.Playing == 119)
                {
                    ReleaseMilkbotSkyRockets();
                }
                else if (sprite.Playing == 129)
                {
                    SwamiDisappears();
                }
                else TestStrikeCollision();
            }
            // The block above clears both flags, so this block is reached only for animations
            // whose strike box is not above zero. Projectile and cocktail animations must be set
            // up that way to fire here.
            if (sprite.StrikeFrame
                && sprite.FrameIndexReset)
            {
                // this can't go into the previous strikebox scenario because a projectile could still be present
                if (sprite.Playing == 17 || sprite.Playing == 122 || sprite.Playing == 130 || sprite.Playing == 131)
                {
                    ReleaseProjectile();
                }
                else if (sprite.Playing == 54)
                {
                    this.AddCocktail();
                }
                else if (sprite.Playing == 55)
                {
                    this.ReleaseCocktail();
                }
            }

            // FlipHorizontally pairs with facing right and SpriteEffects.None with facing left
            // throughout this class.
            if (!IsKnockedBack)
            {
                if (isRunning)
                {
                    // this is highly necessary, else you never show any animations during an attack state
                    if (this.movementx > 0)
                    {
                        this.facingLeft = false;
                        this.flip = SpriteEffects.FlipHorizontally;
                    }
                    else if (this.movementx < 0)
                    {
                        this.facingLeft = true;
                        this.flip = SpriteEffects.None;
                    }
                }
                // should reset here and not above
                this.movementx = 0; // if we don't reset, the person slides around a bit.
                // When not running, holding a player, docile or in animation 14 or 87, the person
                // turns toward CurrentTargetPosition. FindClosest is called before that position
                // is read, and an equal X leaves the facing unchanged.
                if (!isRunning & !isHoldingPlayer & sprite.Playing != 14 && !this.isDocile && sprite.Playing != 87)//stop annoying turns during the jabs... 
                {
                    Vector2 target = this.FindClosest();
                    if (this.position.X < this.CurrentTargetPosition.X)
                    {
                        this.facingLeft = false;
                        this.flip = SpriteEffects.FlipHorizontally;
                    }
                    else if (this.position.X > this.CurrentTargetPosition.X)
                    {
                        this.facingLeft = true;
                        this.flip = SpriteEffects.None;
                    }
                }
            }
            // Unlike movementx, movementy is cleared even during knockback.
            this.movementy = 0; // if we don't reset, the person slides around a bit.
        }

        /// <summary>
        /// Update Held.  The person is being held.
        /// </summary>
        public void UpdateHeld(GameTime gameTime)
        {
            // The held person follows the holder using per-animation, per-frame offset tables.
            // heldoffsetx multiplies the X offset, so its sign can mirror the offset, and the
            // holder's PositionZ is added on Y.
            position.X = heldby.Position.X + heldoffsetx * heldby.Sprite.Animation.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            position.Y = heldby.Position.Y + heldby.Sprite.Animation.ObjectYOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex] + heldby.PositionZ;
            // the person that is holding us, in a given frame, has a certain PositionZ in its FrameArray. We must also follow this.
            int orgpositionz;
            orgpositionz = heldby.Sprite.Animation.ObjectYOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            // The shadow takes the Y frame offset only when that offset is zero or negative and
            // the person is not hoisted. For example, -12 gives a shadow offset of -12, while 4
            // gives 0.
            if (orgpositionz > 0 || this.IsHoisted) orgpositionz = 0;
            sprite.heldShadowOffset = orgpositionz;

            // Freeze Frame
            freezeframe = heldby.Sprite.Animation.PersonFrameToFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            // unless the holder is attacking us, try to escape after a while
            if (!this.isHoisted && heldby.Sprite.Playing != 38 && heldby.Sprite.Playing != 144 && heldby.Sprite.Playing != 145 && heldby.Sprite.Playing != 147)
            {
                // The escape timer only runs when the person is not hoisted and the holder is not
                // playing 38, 144, 145 or 147.
                escapeholdTime = Math.Max(0, escapeholdTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (escapeholdTime == 0)
                {
                    // On expiry, a GetRandom above 50 frees the person unless the holder plays
                    // 126. A failed try reloads maxescapeholdTime, so the next try waits a full
                    // interval.
                    int chancetoescape = fightscene.GetRandom();
                    if (chancetoescape > 50)
                    {
                        if (heldby.Sprite.Playing != 126)
                        {
                            // After escaping, the person is no longer electrified and is put into
                            // the attack state for 1 second. senseTime is set to MaxJumpTime,
                            // which delays the next close-range decision.
                            heldby.PersonEscapes();
                            IsElectrified = false;
                            senseTime = Person.MaxJumpTime;
                            currentstate = PersonState.attack;
                            stateTime = 1f;
                        }
                        else escapeholdTime = maxescapeholdTime;
                    }
                    else escapeholdTime = maxescapeholdTime;
                }
            }
        }



        /// <summary>
        /// Thrown an enemy.  Set initial position and power.  Both of those things are then used for flight.
        /// Once he lands, determines if a GROUND ATTACK or a PIT was landed on.  If PIT, person actually FALLS DOWN.
        /// </summary>
        public void UpdateThrown()
        {
            // The starting position is kept so a collision below can undo this tick's horizontal
            // step.
            Vector2 orgpos = this.Position;
            // Each call moves a fixed amount that is not scaled by elapsed time; for example,
            // power 6 and direction -1 moves 6 pixels left.
            this.position.X += this.thrownpower * this.throwndirection;
            // thrownmetbreak latches once X passes thrownxbreak in the direction of travel. Before
            // that the person rises 0.5 per call, and after it descends 4 per call until reaching
            // thrownystart.
            if (this.throwndirection == 1 && this.position.X > this.thrownxbreak)
            { // we are now moving away from the thrower
                this.thrownmetbreak = true;
            }
            else if (this.throwndirection == -1 && this.position.X < this.thrownxbreak)
            {
                this.thrownmetbreak = true;
            }
            if (this.thrownmetbreak)
            {
                this.position.Y += 4f; // uses small gravity to descend
                if (this.position.Y >= this.thrownystart)
                {
                    // Landing clamps Y to the start height and ends the throw.
                    orgpos.Y = this.thrownystart;
                    this.position.Y = this.thrownystart;

                    // Landing on a pit does no damage and only sets a 1-second knockback.
                    if (this.TestPitThrowCollisions(thrownby))
                    {
                        // But wait, there is a pit here and we have been thrown into it... instead lets just plop down... Don't HitByStomp or he'll flip OUT!
                        sprite.PlayAnimation(level, fightAnimation, 9);
                        this.Solidify();
                        this.thrownystart = 0;
                        this.isThrown = false;
                        this.knockbackTime = 1f;

                    }
                    else
                    {// we are done being thrown
                        sprite.PlayAnimation(level, fightAnimation, 9);
                        this.Solidify();
                        this.thrownystart = 0;
                        this.isThrown = false;
                        // A normal landing deals the thrower's lift-and-throw strike damage
                        // through HitByStomp with 34.
                        int damage = thrownby.GetCharacterStrikeDamage(StrikeMethod.liftandthrow, 0);
                        this.HitByStomp(thrownby, damage, 34);
                    }
                }
            }
            else
            {
                this.position.Y -= .5f;// gentlly goes up, looks good
            }
            // Animation 9 is requested on every call, including the landing call.
            sprite.PlayAnimation(level, fightAnimation, 9);
            // from now on, if we hit something, stop throwing...
            if (this.TestFlyingCollisions())
            {
                // On a collision, horizontal motion is cancelled and the descent is forced, so the
                // person drops 4 per call straight down to thrownystart.
                this.position.X = orgpos.X;
                this.throwndirection = 0;
                this.thrownpower = 0;
                this.thrownmetbreak = true;
            }
        }


        /// <summary>
        /// Update for evasion
        /// </summary>
        public void UpdateEvade()
        {
            // can not operate while hurt
            if (sprite.Playing == 6 || sprite.Playing == 20 || IsDown) return;

            // Move RIGHT from the OPPONENT, in the direction you are HEADING
            if (this.playertoevade.Position.X > this.Position.X)
            {
                // Each axis moves away from playertoevade at evadespeed. When the positions are
                // equal on an axis, the person moves in the positive direction. No movement is set
                // while playing 6 or 20 or while down.
                movementx = -1 * evadespeed;
            }
            else
            {
                movementx = evadespeed;
            }

            if (this.playertoevade.Position.Y > this.Position.Y)
            {
                movementy = -1 * evadespeed;
            }
            else
            {
                movementy = evadespeed;
            }
        }


        /// <summary>
        /// Update For Charge.  Originally supposed to mean the person will charge into range of the player and then stop, setting stateTIme to 3.
        /// In practice, creates awkward situations where sometimes enemies just seem to stop. so it just sets that elsewhere...
        /// </summary>
        public void UpdateCharge()
        {
            if (!isHoldingObject)
            {
                // The person runs only when not carrying an object.
                this.isRunning = true;
            }
            // The stop window is asymmetric, from 1 pixel left to 5 pixels right of the randomised
            // target X. For example, at X 100 a target of 103 stops the charge and waits 2
            // seconds, while 106 keeps moving right.
            if (this.CurrentTargetPosition.X + this.randomoffsetx > this.Position.X + 5f)
            {
                this.movementx = 1;
                this.facingLeft = false;
                this.flip = SpriteEffects.FlipHorizontally;
            }
            else if (this.CurrentTargetPosition.X + this.randomoffsetx < this.Position.X - 1f)
            {
                this.movementx = -1;
                this.facingLeft = true;
                this.flip = SpriteEffects.None;
            }
            else
            {
                this.senseTime = .5f;
                StartWait();
                this.stateTime = 2;
                this.isRunning = false;
            }
            // Charging never moves vertically.
            this.movementy = 0;
        }


        /// <summary>
        /// During a WAIT, the correct animation is selected.  Also, the person TAUNTS.
        /// </summary>
        public void UpdateWait()
        {
            this.movementx = 0; // if we don't reset, the person slides around a bit.
            this.movementy = 0;
            // The taunt plays once, on the tick the person switches from walk, run or 64 to idle,
            // because the next tick already finds idle playing.
            if (sprite.Playing == walkanimation || sprite.Playing == runanimation || sprite.Playing == 64)
            {
                this.sprite.PlayAnimation(level, fightAnimation, idleanimation);
                this.TauntDialog();
            }
        }

        /// <summary>
        /// Wait in line, such as lemonade stand
        /// </summary>
        public void UpdateWaitInLine()
        {
            this.movementx = 0; // if we don't reset, the person slides around a bit.
            this.movementy = 0;
            if (sprite.Playing == walkanimation || sprite.Playing == runanimation)
            {
                this.sprite.PlayAnimation(level, fightAnimation, idleanimation);
            }
            // All three timers are pinned to 1 every tick, so neither sensing nor MakeAIChoice
            // fires while the person stands in line.
            senseTime = 1;
            senseTime2 = 1;
            stateTime = 1;

            if (lemonlinetime <= 0)
            {
                // The wait before the next chance to speak spreads persons apart by PersonNumber.
                // For example, 17 gives 2 + 2 + 7 * .25 = 5.75.
                lemonlinetime = 2 + sprite.PersonNumber % 3 + (sprite.PersonNumber % 10 * .25f);
                // A GetRandom below 40 lets the person speak. A second roll then picks the line.
                if (this.FightScene.GetRandom() < 40)
                {
                    int num = fightscene.GetRandom();
                    if (num < 10) AddDialog("LEMON PHONE!");
                    else if (num < 20) AddDialog("NEED LEMON!");
                    else if (num < 30) AddDialog("WAITING SUCKS!");
                    else if (num < 40) AddDialog("LEMON!");
                    else if (num < 50) AddDialog("NEW PHONE!");
                    else if (num < 60) AddDialog("NO SKIPPING!");
                    else if (num < 70) AddDialog("LINES SUCK!");
                    else if (num < 80) AddDialog("SO EXCITED!");
                    else if (num < 90) AddDialog("LEMON PHONE!");
                    else AddDialog("IS THE LINE MOVING?");
                }
            }
        }



        /// <summary>
        /// Update Defend.  Sprite keeps themselves guarded, but nothing more changes.
        /// </summary>
        public void UpdateDefend()
        {
        }



        /// <summary>
        /// During an attack, move it towards the player
        /// </summary>
        public void UpdateAttack()
        {
            // Movement is not changed while animation 62 plays.
            if (sprite.Playing == 62) return;
            // The person closes in to PreferredAttackRange on X and into a small band around the
            // target on Y. There is no else branch, so inside the band the axis stays at the zero
            // that Update leaves.
            if (this.CurrentTargetPosition.X > this.Position.X + this.PreferredAttackRange + this.randomoffsety)
            {
                this.movementx = 1;
            }
            else if (this.CurrentTargetPosition.X < this.Position.X - this.PreferredAttackRange + this.randomoffsety)
            {
                this.movementx = -1;
            }
            if (this.CurrentTargetPosition.Y > this.Position.Y + this.randomoffsety + 2)
            {
                this.movementy = 1;
            }
            else if (this.CurrentTargetPosition.Y < this.Position.Y + this.randomoffsety - 1)
            {
                this.movementy = -1;
            }
        }

        /// <summary>
        /// Move it to a certain spot.
        /// </summary>
        public void UpdateMoveToSpot()
        {
            bool xdone = false;
            bool ydone = false;
            if (sprite.Playing == 62) return;
            // Arrival tolerances are 5 pixels on X and 3 on Y; for example, 4 pixels off on X
            // counts as done on that axis.
            if (this.MoveToSpotPosition.X > this.Position.X + 5)
            {
                this.movementx = 1;
            }
            else if (this.MoveToSpotPosition.X < this.Position.X - 5)
            {
                this.movementx = -1;
            }
            else
            {
                xdone = true; this.movementx = 0;
            }
            if (this.MoveToSpotPosition.Y > this.Position.Y + 3)
            {
                this.movementy = 1;
            }
            else if (this.MoveToSpotPosition.Y < this.Position.Y - 3)
            {
                this.movementy = -1;
            }
            else
            {
                ydone = true; movementy = 0;
            }
            // Reaching the spot on both axes switches the person to waiting in line.
            if (ydone)
            {
                if (xdone)
                {
                    this.StartWaitInLine(); // we are already at that spot.
                }
            }
        }


        /// <summary>
        /// Walk to the left until the state changes.
        /// </summary>
        public void UpdateWalkLeft()
        {
            // The person keeps walking left until stateTime expiry lets MakeAIChoice pick another
            // state.
            this.movementx = -1;

        }

        /// <summary>
        /// Update during Hold
        /// </summary>
        public void UpdateHoldingPlayer()
        {
            // A downed holder lets the player go, but the rest of this method still runs on this
            // tick.
            if (IsDown)
            {
                ReleasePlayer();
            }
            // Sense timers are pinned at 2 so no sensing happens while holding.
            senseTime = 2;
            senseTime2 = 2;
            // Animations 47, 89, 95 and 110 are the ones whose strike frame makes Update call
            // LiftingPunchReleasePlayer. Animation 27 is shown while stateTime is above 8.
            if (bodysize == 3)
            {
                if (type == 103) sprite.PlayAnimation(level, fightAnimation, 110);
                else sprite.PlayAnimation(level, fightAnimation, 89);

                movementx = 0;
                movementy = 0;
            }
            else if (this.grabandstab)
            {
                this.sprite.PlayAnimation(level, fightAnimation, 95);
                movementx = 0;
                movementy = 0;
            }
            else if (attack_electrocute > 0)
            {
                // Electrocuting holders skip the hold animations and go straight to
                // ElectrocuteReleasePlayer.
                ElectrocuteReleasePlayer();
            }
            else
            {
                if (stateTime > 8)
                {
                    sprite.PlayAnimation(level, fightAnimation, 27);
                }
                else
                {
                    sprite.PlayAnimation(level, fightAnimation, 47);
                }
                movementx = 0;
                movementy = 0;
            }
        }

        /// <summary>
        /// Update Flank.  Attempt to Jump AROUND...
        /// </summary>
        public void UpdateFlank()
        {
            // Flanking has two phases driven by the falling stateTime. Above 2.25 the person moves
            // only vertically; below it the person moves horizontally and becomes solid to
            // persons. For example, a start at 3 gives 0.75 seconds of vertical movement.
            if (stateTime > 2.25)
            {
                this.movementy = this.flankdirectiony;
            }
            else
            {
                this.movementx = this.flankdirectionx;
                this.isSolidToPerson = true;
            }
        }

        /// <summary>
        /// Snipes at a particular range...
        /// </summary>
        public void UpdateSnipe()
        {
            // This uses the same horizontal window as UpdateCharge, but reaching the target does
            // not end the state.
            if (this.CurrentTargetPosition.X + this.randomoffsetx > this.Position.X + 5f)
            {
                this.movementx = 1;
            }
            else if (this.CurrentTargetPosition.X + this.randomoffsetx < this.Position.X - 1f)
            {
                this.movementx = -1;
            }
            if (this.CurrentTargetPosition.Y > this.Position.Y + this.randomoffsety + 2)
            {
                this.movementy = 1;
            }
            else if (this.CurrentTargetPosition.Y < this.Position.Y + this.randomoffsety - 1)
            {
                this.movementy = -1;
            }
        }


        /// <summary>
        /// waitforrange
        /// </summary>
        public void UpdateWaitForRange()
        {
            // Once a behind-door person's door reports open, the person walks out.
            if (StartsBehindDoor && this.WhichDoor.ThisDoorState == DoorState.open)
            {
                this.StartWalkOut();
            }
            sprite.PlayAnimation(level, fightAnimation, idleanimation);// stand here and threaten to shoot
            foreach (Player p in (fightscene.Players))
            {
                // Any player past Position.X minus WaitForWhatRange triggers the person. For
                // example, at X 500 with range 200, a player at X 301 triggers.
                if (p.Position.X > this.Position.X - WaitForWhatRange)
                {
                    if (!StartsBehindDoor) // some snipers don't start behind doors.
                    {
                        // Persons not behind a door attack with a 10-second state, and bosses
                        // register themselves as the scene's active boss.
                        this.currentstate = PersonState.attack;
                        this.stateTime = 10; // attack from now on...
                        if (this.IsBoss)
                        {
                            fightscene.WhoIsBoss = this;
                            fightscene.IsBossActive = true;
                        }
                    }
                    else
                    {
                        // Persons behind a door start it opening instead, and the open check above
                        // walks them out later.
                        this.WhichDoor.ThisDoorState = DoorState.opening;

                    }
                }
            }
        }

        /// <summary>
        /// Update for Flee
        /// </summary>
        public void UpdateFlee()
        {
            // Like attack, but move AWAY from target.
            this.movementx = -1;
            // Fleeing always runs left with the run animation.
            this.isRunning = true;
            this.sprite.PlayAnimation(level, fightAnimation, runanimation);
            if (this.Position.X < -50)
            {

                // Past X -50 the person stops being alert, and Update then ends early on every
                // later tick.
                this.isAlert = false;//fleed screen
            }
        }


        /// <summary>
        /// Update Escape Corner.  As if we were to the backmost corner of the screen, flee to the middle...
        /// </summary>
        public void UpdateEscapeCorner()
        {
            // Like attack, but move AWAY from target.
            this.movementx = escapeDirection;
            // Escaping a corner runs horizontally only, toward escapeDirection.
            this.movementy = 0;
            this.isRunning = true;
            this.sprite.PlayAnimation(level, fightAnimation, runanimation);
        }


        /// <summary>
        /// Update talk procedure
        /// </summary>
        public void UpdateTalk()
        {
            sprite.PlayAnimation(level, fightAnimation, talkanimation); // while talking, look interested
        }

        /// <summary>
        /// Update Walking Out
        /// </summary>
        public void UpdateWalkingOut()
        {
            // The person walks downward until within 5 pixels of Boundaries[1].y or of the
            // viewport bottom, then attacks.
            this.movementy = 1;
            if (this.Position.Y > fightscene.Boundaries[1].y - 5)
            {
                this.StartAttack();
            }
            if (Position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height - 5)
            {
                this.StartAttack();
            }
        }

        /// <summary>
        /// Update Confused.
        /// </summary>
        public void UpdateConfused()
        {
            // Animation 43 is held until stateTime expiry changes state.
            sprite.PlayAnimation(level, fightAnimation, 43);
        }


        /// <summary>
        /// Update Dash Attack.  Walk directly toward player.
        /// </summary>
        public void UpdateDashAttacking()
        {
            // Dash movement is horizontal only. Update does not swap in walk or run animations
            // while in this state.
            movementx = this.dashattackdirection;
        }

        /// <summary>
        /// Threaten Suicide.
        /// </summary>
        public void UpdateThreatenSuicide()
        {
            // Animation 74's strike frame makes Update call Explode. The timers are rewritten to
            // 25 on every tick, so sensing and MakeAIChoice never interrupt while this handler
            // runs.
            sprite.PlayAnimation(level, fightAnimation, 74);
            currentstate = PersonState.threatensuicide;
            this.stateTime = 25f;
            this.senseTime = 25f;
            this.senseTime2 = 25f;
        }


        /// <summary>
        /// uses Followthisplayer to follow the player from a little bit away (stateTime, etc.)
        /// </summary>
        public void UpdateFollowPlayer()
        {
            // Following uses a 10-pixel horizontal dead band and the same randomised vertical band
            // as attacking.
            if (this.followingthisplayer.Position.X > this.Position.X + 10)
            {
                this.movementx = 1;
            }
            else if (this.followingthisplayer.Position.X < this.Position.X - 10)
            {
                this.movementx = -1;
            }
            if (this.followingthisplayer.Position.Y > this.Position.Y + this.randomoffsety + 2)
            {
                this.movementy = 1;
            }
            else if (this.followingthisplayer.Position.Y < this.Position.Y + this.randomoffsety - 1)
            {
                this.movementy = -1;
            }
        }


        /// <summary>
        /// Update Riding Helicopter
        /// </summary>
        public void UpdateRidingHelicopter()
        {
            // Position is glued to the vehicle plus its offset, with no physics. DropFromAbove is
            // called for each living player that is to the right of the person.
            this.Position = this.vehicle.Position + this.vehicledrawoffset;
            foreach (Player p in fightscene.Players)
            {
                if (p.IsAlive)
                {
                    // if we are in front of the enemy, then jump out..
                    if (this.Position.X < p.Position.X)
                    {
                        this.DropFromAbove(p);
                    }
                }
            }

        }

        /// <summary>
        /// Update Kidnappper.  Run to the right until you get there, then disappear.  The 15 seconds makes it play through once, maybe.
        /// </summary>
        public void UpdateKidnapping()
        {
            // Update returns right after this handler and physics, so the 15-second values set
            // here are not counted down while kidnapping.
            movementx = 1;
            stateTime = 15;
            senseTime = 15;
            currentstate = PersonState.kidnapping;
            this.isRunning = true;
            flip = SpriteEffects.FlipHorizontally;
            sprite.PlayAnimation(level, fightAnimation, runanimation);
        }

        /// <summary>
        /// Update Riding Motorcycle
        /// </summary>
        public void UpdateRidingMotorcycle(GameTime gameTime)
        {
            // Only hurtTime counts down here, and only while IsHurt holds.
            sprite.PlayAnimation(level, fightAnimation, 88);
            if (IsHurt)
            {
                hurtTime = Math.Max(0, hurtTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            // update exact person
            if (this.motorcycle.Direction.X > 0)
            {
                this.facingLeft = false;
                this.flip = SpriteEffects.FlipHorizontally;
                // The draw offset is subtracted when the motorcycle heads right and added when it
                // heads left. Motorcycle types 13 and 14 set fixed heights, and other types leave
                // positionz as it was.
                this.Position = this.motorcycle.Position - this.motorcycledrawoffset;
            }
            else
            {
                this.facingLeft = true;
                this.flip = SpriteEffects.None;
                this.Position = this.motorcycle.Position + this.motorcycledrawoffset;
            }
            if (motorcycle.Type == 13)
            {
                this.positionz = -5;
            }
            if (motorcycle.Type == 14)
            {
                this.positionz = -18;
            }


        }

        /// <summary>
        /// Update Captured - person stays down, captured.
        /// </summary>
        public void UpdateCaptured()
        {
            // The captured state and animation are re-asserted every tick, with no physics or AI.
            currentstate = PersonState.captured;
            sprite.PlayAnimation(level, fightAnimation, capturedanimation);
        }


        /// <summary>
        /// Update For Tornado Attacking.
        /// </summary>
        public void UpdateTornadoAttacking()
        {
            if (sprite.Playing == 62) return;
            // This uses the same approach rules as UpdateAttack, including leaving movement
            // unchanged while animation 62 plays.
            if (this.CurrentTargetPosition.X > this.Position.X + this.PreferredAttackRange + this.randomoffsety)
            {
                this.movementx = 1;
            }
            else if (this.CurrentTargetPosition.X < this.Position.X - this.PreferredAttackRange + this.randomoffsety)
            {
                this.movementx = -1;
            }
            if (this.CurrentTargetPosition.Y > this.Position.Y + this.randomoffsety + 2)
            {
                this.movementy = 1;
            }
            else if (this.CurrentTargetPosition.Y < this.Position.Y + this.randomoffsety - 1)
            {
                this.movementy = -1;
            }
        }

        /// <summary>
        /// Hijacks places the person at a certain position
        /// </summary>
        public void HijackUpdate(Vector2 newposition, float newzposition)
        {
            // The person is forced into wait at the given position and height. Timers are reset to
            // 1 so sensing and a new AI choice follow about a second later.
            this.currentstate = PersonState.wait;
            this.Position = newposition;
            this.PositionZ = newzposition;
            senseTime = 1;
            senseTime2 = 1;
            stateTime = 1;
            sprite.PlayAnimation(level, fightAnimation, 0);
        }
    }



}

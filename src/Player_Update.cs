/*
 * Runs one player's per-frame update. Update is the entry point and branches on whether the player
 * is alive. When the player is knocked out, it reads input, holds animation 7, and handles
 * reviving and the continue and character-switch choice. When alive, it ticks cooldowns and
 * bomb-defuse progress, routes control by PlayerControlState to input, cutscene, tutorial or hang
 * logic, and turns the button flags into actions. It then picks a movement animation, sets
 * RunSpeed and drag, and fires a callback on each animation's strike frame. GetInput,
 * UpdateCutSceneControl and UpdateTutorialControl fill the movement and button fields, and Update
 * consumes them and zeroes the movement fields at the end of the alive branch.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    partial class Player
    {
        #region Update Methods

        /// <summary>
        /// Order matters here: the input read early in the call is consumed further down in the
        /// same call. The hang case and the held-by-person case return early, so they skip
        /// TestTrapCollisions and the end-of-frame zeroing of movement, movementy,
        /// rightstickmovement and isRolling.
        /// </summary>
        public virtual void Update(GameTime gameTime)
        {
            UpdateDebugging(gameTime);
            // The local isActive follows the global per-player flag only downward; nothing here
            // sets it back to true.
            if (!Global.playerisactive[logicalGamerIndex])
            {
                if (isActive)
                    isActive = false;
            }
            // The vibration countdown uses ElapsedGameTime.Milliseconds, the whole-millisecond
            // part of the frame time, so a 16.7 ms frame subtracts 16.
            if (VibrationOn)
            {
                VibrationTimeInMilliseconds -= gameTime.ElapsedGameTime.Milliseconds;
                if (VibrationTimeInMilliseconds <= 0)
                {
                    StopVibration();
                }
            }
            //anim over >dead
            if (sprite.Playing == 7)
            {
                // Animation 7 reaching this point while IsAlive still reports true is what
                // triggers Death.
                if (IsAlive)
                {
                    Death();
                }
            }
            if (!isAlive)//ko
            {
                // Input is still read while knocked out so that the jump and shoulder buttons
                // below can be seen.
                GetInput(gameTime);

                sprite.PlayAnimation(level, fightAnimation, 7);
                if (CanBeRevived)
                {
                    UpdateRevive(gameTime);
                }
                // Continuing is offered in co-op campaign, or when the HIZBOLLIAMODE flag is set
                // and usedonlylife is false.
                bool continueMode = Global.HIZBOLLIAMODE;
                if ((Global.CurrentGameMode == GameMode.campaign && Global.playerglobals[(int)logicalgamerindex].CampaignMode == CampaignMode.CoOp) || (!usedonlylife && continueMode))
                {
                    // Jump only continues once more than 3 seconds have accumulated since this
                    // timer started. For example, a press at 2.9 s does nothing, and one at 3.1 s
                    // calls Continue(-1).
                    waittocontinueTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    if (jumping && waittocontinueTime > 3)
                        Continue(-1);
                    // While the player waits, holding a shoulder button steps CharacterAdvance or
                    // CharacterBack every frame it is held.
                    if (holdingRightShoulder)
                        CharacterAdvance(gameTime);
                    if (holdingLeftShoulder)
                        CharacterBack(gameTime);
                }
            }
            else//alive
            {
                UpdateDefuse(gameTime);
                UpdateTimers(gameTime);
                // These four timers count down in milliseconds and are clamped at 0. They are only
                // touched while positive, so a timer at 0 stays at 0 until something reloads it.
                if (lastbuttontimer > 0)
                    lastbuttontimer = Math.Max(lastbuttontimer - gameTime.ElapsedGameTime.Milliseconds, 0);
                if (lastdirectiontimer > 0)
                    lastdirectiontimer = Math.Max(lastdirectiontimer - gameTime.ElapsedGameTime.Milliseconds, 0);
                if (aimingtimer > 0)
                    aimingtimer = Math.Max(aimingtimer - gameTime.ElapsedGameTime.Milliseconds, 0);
                if (lastbulletfiredtimer > 0)
                    lastbulletfiredtimer = Math.Max(lastbulletfiredtimer - gameTime.ElapsedGameTime.Milliseconds, 0);
                // freezeframe is reset to -1 every alive frame and is only set again by UpdateHeld
                // further down. It therefore carries a frame only on frames where this player is
                // held.
                freezeframe = -1;
                switch (playerControl)
                {
                    case PlayerControlState.player:
                        // GetInput is skipped entirely when the current animation's
                        // AnimationPlayerControl entry is false, so those animations cannot be
                        // interrupted by new input.
                        if (fightAnimation.AnimationPlayerControl[sprite.Playing])
                            GetInput(gameTime);//has ko'ed animations player can't break
                        // Vertical input is halved while running. For example, movementy 1.0
                        // becomes 0.5.
                        if (isRunning)//hold running player moves slower
                            movementy *= .5f;
                        break;
                    case PlayerControlState.cutscene:
                        UpdateCutSceneControl(gameTime);
                        break;
                    case PlayerControlState.tutorial:
                        UpdateTutorialControl(gameTime);
                        break;
                    // Hang state: UpdateHang clears all input, and X is locked to the held object
                    // plus helicopterxoffset. While the player is above the attach height, physics
                    // moves them with animation 14. Once they reach it, Y is pinned so that
                    // position.Y + positionz equals the object's Y + helicopteryoffset + 1. The
                    // return skips everything else in this call.
                    case PlayerControlState.hang:
                        UpdateHang(gameTime);
                        position.X = holdingthisobject.Position.X + helicopterxoffset;
                        if (position.Y + positionz < holdingthisobject.Position.Y + helicopteryoffset)
                        {
                            ApplyPhysics(gameTime);
                            sprite.PlayAnimation(level, fightAnimation, 14);
                        }
                        else
                        {
                            falldepthoffset = helicopterdepthoffset;
                            position.Y = holdingthisobject.Position.Y + helicopteryoffset + 1 - positionz;
                            sprite.PlayAnimation(level, fightAnimation, catchhelicopterAnimation);
                        }
                        return;
                }
                // An animation whose AnimationPlayerMovement entry is false cancels input movement
                // for this frame.
                if (!fightAnimation.AnimationPlayerMovement[sprite.Playing])
                {
                    movement = 0;
                    movementy = 0;
                }
                // Facing right draws the sprite flipped horizontally and facing left draws it
                // unflipped. The flip is left untouched while holding or held by a person, or
                // during animation 130.
                if (!IsHoldingPerson & !IsHeldByPerson & sprite.Playing != 130)//hack
                {
                    if (!FacingLeft)
                        flip = SpriteEffects.FlipHorizontally;
                    else
                        flip = SpriteEffects.None;
                }
                if (sprite.Playing == 5)
                {
                    movement = 0f;
                    movementy = 0;
                }
                // Dash and knockback overwrite movement after the zeroing above, so they still
                // move the player during animations that block input movement. Knockback is
                // applied last and wins over dash, with its vertical part halved.
                if (isDashing)
                {
                    movement = dashDirection;
                    isRunning = true;
                }
                if (IsKnockedBack)
                {
                    movement = knockbackdirection;
                    movementy = knockbackdirectiony * .5f;
                }
                // ApplyPhysics runs with the RunSpeed and GroundDragFactorPlus left from the
                // previous call, because those two fields are recomputed further down in this one.
                if (!IsHeldByPerson)
                    ApplyPhysics(gameTime);
                else//can't defend when in person's arms ie locked into two hit animation?
                    holdingDefend = false;
                if (type == ValtaRaMember.hella)
                    UpdateBoyFriendMaxPos();
                // Actions, escapes, running and animation choice only happen while the player is
                // alive and not down. A player who is down only gets the knockback speed in the
                // else branch.
                if (IsAlive && !IsDown)
                {
                    // When not defending and not in the backstrike animation, the held button
                    // flags are turned into actions. Defending takes the else branch near the
                    // bottom instead.
                    if (!holdingDefend && sprite.Playing != backstrikeanimation)
                    {
                        if (holdingSpecial)
                        {
                            PressSpecialButton();
                        }
                        else
                            if (specialengaged)
                                ReleaseSpecialButton();
                        if (punching)//gets turned off in actions
                            PressPunchButton();
                        // holdingspecialkickdirection only stays set on frames where kick is held.
                        if (kicking)
                            PressKickButton();
                        else
                            holdingspecialkickdirection = false;
                        if (grabbing)
                            PressGrabButton();
                        if (bbuttoninteracting)
                            PressBButtonInteractButton();
                        // Double-tap jump: each jump frame reloads lastbuttontimer with
                        // MaxFallSpeed (counted down in milliseconds above) and clears
                        // releaselastbutton. JumpKick fires only if jump was released and pressed
                        // again before that timer ran out, while PositionZ is below -20. Holding
                        // jump continuously never retriggers it.
                        if (jumping)
                        {
                            if (lastbutton == Buttons.A && lastbuttontimer > 0 && releaselastbutton && PositionZ < -20)
                            {
                                JumpKick();
                            }
                            lastbuttontimer = MaxFallSpeed;
                            lastbutton = Buttons.A;
                            releaselastbutton = false;
                        }
                        else
                        {
                            releaselastbutton = true;
                            isholdingjumpbutton = false;
                        }
                        if (!holdingSpecial)
                        {
                            poweraura.Deactivate();
                        }
                        // A held player takes their position from the holder through UpdateHeld.
                        // The call then returns, so escapes, running, animation choice and the
                        // end-of-frame reset are all skipped.
                        if (isHeldByPerson)
                        {
                            UpdateHeld();
                            return;
                        }
                        // The right stick calls EscapeRight or EscapeLeft on any nonzero value,
                        // before the left-stick running logic runs.
                        if (rightstickmovement > 0)
                        {
                            EscapeRight();
                        }
                        else if (rightstickmovement < 0)
                        {
                            EscapeLeft();
                        }
                        // Double-tap to run: while a direction is held, each frame reloads
                        // lastdirectiontimer and clears releaselastdirection. Tapping right,
                        // releasing, and pressing right again before the timer expires sets
                        // isRunning. This does not happen while holding an object (except for
                        // lastboss), a person, or the special button.
                        if (movement > 0)
                        {
                            if (lastdirection == Buttons.DPadRight && lastdirectiontimer > 0 && releaselastdirection)
                            {
                                if (!isHoldingObject || type == ValtaRaMember.lastboss)
                                {
                                    if (!isHoldingPerson && !holdingSpecial)
                                    {
                                        isRunning = true;
                                    }
                                }
                            }
                            lastdirection = Buttons.DPadRight;
                            lastdirectiontimer = MaxFallSpeed;
                            releaselastdirection = false;
                        }
                        else if (movement < 0)
                        {
                            if (lastdirection == Buttons.DPadLeft && lastdirectiontimer > 0 && releaselastdirection)
                            {
                                if (!isHoldingObject || type == ValtaRaMember.lastboss)
                                {
                                    if (!isHoldingPerson && !holdingSpecial)
                                    {
                                        isRunning = true;
                                    }
                                }
                            }
                            lastdirection = Buttons.DPadLeft;
                            lastdirectiontimer = MaxFallSpeed;
                            releaselastdirection = false;
                        }
                        else
                        {
                            // With no horizontal input, the release is recorded for the next
                            // double-tap and running stops.
                            releaselastdirection = true;
                            isRunning = false;
                        }
                        // gunCharge only builds while defending; any non-defending frame drops it
                        // back to 0.
                        gunCharge = 0;
                        if (!isAiming)
                        {
                            // Moving means either velocity component exceeds .02 and the
                            // animation's AnimationPlayerMovement2 entry allows the switch.
                            // Animations 108, 187, 193, 16 and 106, as well as dash animations,
                            // are replayed so they keep running. Levitation uses 182 unless 183 is
                            // playing. After those, the priority is airborne jump, roll (69), run,
                            // then walk, with walk suppressed during animation 84.
                            if ((Math.Abs(Velocity.X) > .02f || Math.Abs(Velocity.Y) > .02f) && fightAnimation.AnimationPlayerMovement2[sprite.Playing])
                            {
                                if (sprite.Playing == 108)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 108);
                                }
                                else if( sprite.Playing == 187)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 187);
                                } 
                                else if ( sprite.Playing == 193)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 193);
                                }
                                else if (sprite.Playing == 16)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 16);
                                }
                                else if( IsLevitating)
                                {
                                    if (sprite.Playing != 183)
                                        sprite.PlayAnimation(level, fightAnimation, 182);
                                }
                                else if (sprite.Playing == 106)
                                    sprite.PlayAnimation(level, fightAnimation, 106);
                                else if (fightAnimation.AnimationIsDash[sprite.Playing] > 0)
                                    sprite.PlayAnimation(level, fightAnimation, sprite.Playing);
                                else
                                    if (!isOnGround)
                                        sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                                    else
                                        if (isRolling)
                                            sprite.PlayAnimation(level, fightAnimation, 69);
                                        else
                                            if (isRunning)
                                                sprite.PlayAnimation(level, fightAnimation, runanimation);
                                               else
                                                  if (sprite.Playing != 84)//hack
                                                    sprite.PlayAnimation(level, fightAnimation, walkanimation);
                            }
                            else//not moving
                            {
                                // When standing still, the checks run in priority order: overhead
                                // hold, keeping 113 or 198, the person-holding stance 27 unless
                                // one of the listed holding moves is playing, idle while rolling,
                                // levitation, then the jump animation when airborne outside the
                                // listed aerial moves.
                                if(IsHoldingPersonOverhead && sprite.Playing != throwfromoverheadanimation && sprite.Playing != 24 && sprite.Playing != 32 && sprite.Playing != 109)
                                    sprite.PlayAnimation(level, fightAnimation, holdingobjectanimation);
                                else
                                if (sprite.Playing == 113)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 113);
                                }
                                else
                                if (sprite.Playing == 198)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 198);
                                }
                                else
                                if (IsHoldingPerson && sprite.Playing != 126 && sprite.Playing != 124 && sprite.Playing != 31 && sprite.Playing != 56 && sprite.Playing != 38 && sprite.Playing != 144 && sprite.Playing != 147 && sprite.Playing != 145 && sprite.Playing != 194 && sprite.Playing != 193 && sprite.Playing != 147 && sprite.Playing != 145 && sprite.Playing != 67)
                                    sprite.PlayAnimation(level, fightAnimation, 27);
                                else
                                    if (isRolling)
                                        sprite.PlayAnimation(level, fightAnimation, idleanimation);
                                    else
                                        if (IsLevitating)
                                        {
                                            if (sprite.Playing != 183)
                                                sprite.PlayAnimation(level, fightAnimation, 182);
                                        }
                                        else
                                            if (!isOnGround && sprite.Playing != 106 && sprite.Playing != 108 && sprite.Playing != 187 && sprite.Playing != 193 && sprite.Playing != 16 && sprite.Playing != 129 && sprite.Playing != 19 && sprite.Playing != throwfromoverheadanimation)
                                                sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                                // These checks run after the chain above, so a run, walk or
                                // related animation left over on a stationary frame ends in idle.
                                // Dashing stops once velocity is near zero.
                                if (sprite.Playing == runanimation || sprite.Playing == 113 || sprite.Playing == 133 || sprite.Playing == 178)
                                {
                                    isRunning = false;
                                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                                }
                                if (sprite.Playing == walkanimation || sprite.Playing == 18 || sprite.Playing == 15)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                                }
                                if (isDashing)
                                    StopDashing();
                            }
                        }
                        else
                        {//aiming
                            // While aiming, the animation is left alone. Aiming ends only when
                            // aimingtimer, counted down above, reaches 0.
                            if (aimingtimer <= 0)
                                isAiming = false;
                        }
                        // Running forces the run animation on the ground unless the player is
                        // rolling or a dash animation (AnimationIsDash > 0) is already playing.
                        if (isRunning)
                        {
                            if (!isRolling && isOnGround)//force run anim when dashing
                                if (fightAnimation.AnimationIsDash[sprite.Playing] == 0)
                                    sprite.PlayAnimation(level, fightAnimation, runanimation);
                            // Base running values: a small drag bonus on top of powerUpRunPower,
                            // and PlayerSpeed as the starting speed before the bonuses below.
                            GroundDragFactorPlus = .1f + powerUpRunPower;
                            RunSpeed = PlayerSpeed;
                            // Dash animations multiply speed by dashspeed plus 1 for each of the
                            // Upper8 and Middle8 perks, and rage counts as both. Animation 131
                            // instead adds a flat bonus and uses plain dashspeed. The result is
                            // capped at 400 and drag rises to .9. Examples: PlayerSpeed 100 and
                            // dashspeed 2 with rage gives 100 * 4 = 400. Animation 131 with rage
                            // gives (100 + 60) * 2 = 320.
                            if( fightAnimation.AnimationIsDash[sprite.Playing] > 0)
                            {
                                float mod = dashspeed;
                                if (sprite.Playing == 131)
                                {
                                    if (ragemodeon)
                                    {
                                        RunSpeed += 60;
                                    }
                                    else
                                    {
                                        RunSpeed += speedattributevalue * 3;
                                    }
                                }
                                else
                                {

                                if (ragemodeon || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)UnlockableTypes.Upper8] == 1)
                                        mod+=1;
                                    if (ragemodeon || Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)UnlockableTypes.Middle8] == 1)
                                        mod += 1;
                                }
                                RunSpeed *= mod;
                                if (RunSpeed > 400f)
                                    RunSpeed = 400f;
                                GroundDragFactorPlus = .9f + powerUpRunPower; 
                            }
                            else
                            {
                                // Ordinary running adds 30 in rage mode, or otherwise three times
                                // speedattributevalue. For example, an attribute of 5 adds 15.
                                if (ragemodeon)
                                {
                                    RunSpeed += 30;
                                }
                                else
                                {
                                    RunSpeed += speedattributevalue * 3;
                                }
                            }
                        }
                        else
                            if (IsKnockedBack)
                            {
                                RunSpeed = PlayerSpeed;
                                RunSpeed *= dashspeed / 2f;
                                GroundDragFactorPlus = (float)knockbackTime + powerUpRunPower; 
                            }
                            else
                            {
                                // When neither running nor knocked back, there is no extra drag
                                // and RunSpeed is 0, or 20 in rage mode.
                                GroundDragFactorPlus = 0f;
                                if (ragemodeon)
                                    RunSpeed = 20;
                                else
                                    RunSpeed = 0;
                            }
                    }
                    else
                    {//defending
                        // Defending charges the gun by 1 per call up to 100, so a full charge
                        // takes about 100 frames of holding.
                        gunCharge++;
                        if (gunCharge > 100)
                            gunCharge = 100;
                        if (holdingSpecial)
                        {
                            PullLeftTriggerSpecial();//aiming guns and slingshot etc
                        }
                        // The defend pose is taken only with free hands, or always for lastboss.
                        // Horizontal velocity and dashing are cancelled. Then positive movementy
                        // plays 18, a fresh punch press (not a held one) calls Elbow, and
                        // otherwise 15 plays unless backstrike is running.
                        if (!IsHoldingObject && !IsHoldingPerson && !IsHoldingPersonOverhead || type == ValtaRaMember.lastboss)//hack
                        {
                            isDashing = false;
                            velocity.X = 0;
                            //attack
                            if (movementy > 0)
                            {
                                sprite.PlayAnimation(level, fightAnimation, 18);
                            }
                            else if (punching && !isholdingpunchbutton)
                                Elbow();
                            else if (sprite.Playing != backstrikeanimation)
                                sprite.PlayAnimation(level, fightAnimation, 15);
                        }
                    }
                }
                else if (IsKnockedBack)
                {
                    // A player who is down gets the same knockback speed and drag as in the
                    // running branch, so a knockback still slides them.
                    RunSpeed = PlayerSpeed;
                    RunSpeed *= dashspeed / 2f;
                    GroundDragFactorPlus = (float)knockbackTime + powerUpRunPower;
                }
                if (isShooting)
                {
                    Shoot();
                }
                // When the sprite reports its strike frame together with FrameIndexReset, both
                // flags are cleared first so the callback runs once until the sprite raises them
                // again. The playing animation index then chooses the callback, and any animation
                // not listed falls through to TestStrikeCollision.
                if (sprite.StrikeFrame && sprite.FrameIndexReset)
                {
                    sprite.FrameIndexReset = false;
                    sprite.StrikeFrame = false;
                    if (sprite.Playing == 26)
                        TestGrabCollision();
                    else if (sprite.Playing == 31)
                        EndHoistAnimation();
                    else if (sprite.Playing == 32)
                        EndDropPersonAnimation();
                    else if (sprite.Playing == throwknifeanimation)
                        ReleaseKnife();
                    else if (sprite.Playing == throwfromoverheadanimation)
                        ReleaseThrownObjectOrPerson();
                    else if (sprite.Playing == 36 || sprite.Playing == setdownbluntanimation || sprite.Playing == setdownknifeanimation || sprite.Playing == 57)
                        ReleaseObject(0);
                    else if (sprite.Playing == 38 || sprite.Playing == 144 || sprite.Playing == 145)
                    {
                        // Animations 38, 144 and 145 release the held person, confuse them for 1,
                        // and also run a normal strike collision test.
                        ReleasePerson();
                        holdingthisperson.StartConfused(1);
                        TestStrikeCollision();
                    }
                    else if (sprite.Playing == 147)
                        EndExplosivePunch();
                    else if (sprite.Playing == 56)
                        EndKiss();
                    else if (sprite.Playing == 60)
                        TestAimSlingShot();
                    else if (sprite.Playing == 62)
                        SpecialHolstered();
                    else if (sprite.Playing == 63)
                        EndSlingShotFire();
                    else if (sprite.Playing == 64)
                        SlingShotReloaded();
                    else if (sprite.Playing == 65)
                        SpecialHolstered();
                    else if (sprite.Playing == 67)
                        EndStunGunHit();
                    else if (sprite.Playing == 107)
                        ConfiscateObject();
                    else if (sprite.Playing == 109 || sprite.Playing == 194)
                        EndBackBreaker();
                    else if (sprite.Playing == 110)
                        TestSonicWeapon();
                    else if (sprite.Playing == 121)
                        SuperManPunch();
                    else if (sprite.Playing == 125)
                        StrikeGroundStomp();
                    else if (sprite.Playing == 126)
                        ReleaseAndStrikePerson();
                    else if (sprite.Playing == 127)
                        StrikeSweepDash();
                    else if (sprite.Playing == 129)
                        JumpKick();
                    else if (sprite.Playing == 132)
                        KidSlide();
                    else if (sprite.Playing == 135)
                        RiotKick();
                    else if (sprite.Playing == 150)
                        PlantBomb();
                    else if (sprite.Playing == 10)
                        GetUp();
                    else if (sprite.Playing == 154)
                        EndGotStunnedByPlayer();
                    else if (sprite.Playing == 170)
                        TestAimGun();
                    else if (sprite.Playing == 172)
                        SpecialHolstered();
                    else if (sprite.Playing == 173)
                        EndGunFire();
                    else if (sprite.Playing == 174)
                        ReleaseFireball();
                    else if (sprite.Playing == 175)
                        StrikePsychicPush();
                    else if (sprite.Playing == 177)
                        WolfRoll();
                    else if (sprite.Playing == 183)
                        ReleaseNinjaStar();
                    else if (sprite.Playing == 184)
                        FireSlingShot();
                    else if (sprite.Playing == 185)
                        FireSlingShotGrenade();
                    else if (sprite.Playing == 186)
                        FirePistol();
                    else if (sprite.Playing == 193)
                        EndJumpSlam();//193 is jumpslam
                     else
                        TestStrikeCollision();
                }
                // Traps are tested on every alive frame that reaches this point. The movement
                // fields are then cleared so the next call starts from fresh input or fresh
                // cutscene steering.
                TestTrapCollisions();
                movement = 0;
                movementy = 0;
                rightstickmovement = 0;
                isRolling = false;
            }
        }
        /// <summary>
        /// Revivable is recomputed from TestReviveCollisions on every call. ReviveButtonTimer
        /// counts down in seconds and is clamped at 0, which makes the exact comparison with 0
        /// reachable. At 0, the prompt button changes and progress is reset.
        /// </summary>
        public void UpdateRevive(GameTime gameTime)
        {
            if (TestReviveCollisions())
                Revivable = true;
            else
                Revivable = false;
            ReviveButtonTimer = Math.Max(0, ReviveButtonTimer - (float)(gameTime.ElapsedGameTime.TotalSeconds));
            if (ReviveButtonTimer == 0f)
            {
                ChangeReviveButton();
                ReviveButtonProgess = 0;
            }
        }

        /// <summary>
        /// More players give a longer defuse hold: 2 players need 6 s, 3 need 7 s, and 4 need 8 s.
        /// Any other count leaves DefuseButtonTimerMax unchanged.
        /// </summary>
        public void AdjustDefuseForMultiPlayer( int numberofplayers )
        {
            if( numberofplayers == 2 )
            DefuseButtonTimerMax = 6f / 1f;
            if (numberofplayers == 3)
                DefuseButtonTimerMax = 7f / 1f;
            if (numberofplayers == 4)
                DefuseButtonTimerMax = 8f / 1f;
        }

        /// <summary>
        /// The defuse countdown advances only while the B-interact or grab button is held,
        /// animation 148 is playing and DownDefusing is set. Failing any of these resets the timer
        /// to DefuseButtonTimerMax and clears DownDefusing.
        /// </summary>
        public void UpdateDefuse( GameTime gameTime )
        {
            if (isholdingbinteractionbutton || isholdinggrabbutton )
                if (sprite.Playing == 148)
                    if (DownDefusing)
                    {
                        DefuseButtonTimer = Math.Max(0, DefuseButtonTimer - (float)(gameTime.ElapsedGameTime.TotalSeconds));
                        if (DefuseButtonTimer == 0f)
                        {
                            // The first pass counts every bomb in the scene, not only the ones the
                            // player is touching.
                            int countofbombsinarea = 0;
                            foreach (Object o in fightscene.Objects)
                            {
                                if (o.Type == 284)//time bomb
                                { countofbombsinarea++; }
                            }
                            // Each bomb whose LiftRectangle touches the player is defused, with
                            // onlybomb true when it is the last one left. Example: with 2 bombs,
                            // touching one calls DefuseBomb(false) and leaves the countdown
                            // running. Touching both calls false then true, the count reaches 0
                            // and the countdown stops. After a defuse, DownDefusing is false, so
                            // another defuse needs it set again.
                            foreach (Object o in fightscene.Objects)
                            {
                                if (o.Type == 284)
                                {
                                    if (CollisionRectangle.Intersects(o.LiftRectangle))
                                    {
                                        bool onlybomb = false;
                                        if (countofbombsinarea == 1)
                                            onlybomb = true;
                                        o.DefuseBomb( onlybomb );
                                        DefuseButtonTimer = DefuseButtonTimerMax;
                                        DownDefusing = false;
                                        countofbombsinarea--;
                                    }
                                }
                            }
                            if (countofbombsinarea < 1)
                                fightscene.StopCountdownTimer();
                        }
                    }
                    else
                    { DefuseButtonTimer = DefuseButtonTimerMax; DownDefusing = false; }
                     else
                    { DefuseButtonTimer = DefuseButtonTimerMax; DownDefusing = false; }
            else
                 { DefuseButtonTimer = DefuseButtonTimerMax; DownDefusing = false; }
        }

        /// <summary>
        /// A held player's pose is driven by the holder's current animation frame. X is the
        /// holder's X plus heldoffsetx scaled by the per-frame X offset table. Y matches the
        /// holder, Z comes from the Y offset table, and freezeframe is the frame the table maps for
        /// this player.
        /// </summary>
        public void UpdateHeld()
        {
            position.X = heldby.Position.X + heldoffsetx * Global.AnimationManager.ObjectXOffsetFrameArray[ heldby.Sprite.Playing ][ heldby.Sprite.FrameIndex ];
            position.Y = heldby.Position.Y;
            PositionZ = Global.AnimationManager.ObjectYOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            freezeframe = Global.AnimationManager.PersonFrameToFrameArray[ heldby.Sprite.Playing ][ heldby.Sprite.FrameIndex ];
        }

        /// <summary>
        /// timer1 accumulates seconds and is consumed in 0.5 s ticks. A 1.2 s frame applies two
        /// ticks and leaves 0.2 for later.
        /// </summary>
        public void UpdateTimers(GameTime gameTime)
        {//cooldowns
            timer1 += (float)gameTime.ElapsedGameTime.TotalSeconds;
            while (timer1 > .5)
            {
                timer1 -= .5f;
                // Regeneration is paused in cutscene and tutorial control. Health regenerates only
                // with the Bottom8 perk or in debug mode, for non-AI characters, and outside
                // survival levels.
                if(PlayerControl != PlayerControlState.cutscene && PlayerControl != PlayerControlState.tutorial)
                {
                if (skill < maxskill)
                {
                        skill += skillrecoveryrate;
                }
                if (health < maxhealth)
                {
                    if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, (int)UnlockableTypes.Bottom8] == 1 || Global.DebugMode)
                    {
                        if (!IsAICharacter && !fightscene.IsSurvivalLevel())
                        {
                            health += healthrecoveryrate;
                        }
                    }
                }
                }
                // During animation 148, a strength attribute below 2 earns 1 experience per
                // half-second tick.
                if (sprite.Playing == 148)
                {
                    int strength = Global.playerglobals[(int)logicalgamerindex].CharacterAttributes[(int)type, (int)caStrength];
                    if (strength < 2)
                        AddExperience(1);
                }
            }
            // The combo ends when chaintimer runs out. hitchain is then scored through ComboOver
            // and reset, so a combo is scored only once.
            if (IsInComboChain)
            {//combo over?
                chaintimer = Math.Max(0, chaintimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (chaintimer == 0)
                {//how you score
                    Global.playerglobals[(int)logicalgamerindex].ComboOver(hitchain, type);
                    hitchain = 0;
                }
            }
            // grabchain is cleared when its timer expires.
            if (grabchaintimer > 0)
            {
                grabchaintimer = Math.Max(0, grabchaintimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (grabchaintimer == 0)
                    grabchain = 0;
            }
            // The countdowns below clamp at 0 and each runs only while its matching state property
            // is true.
            if (StartReplaceLegTimer > 0f)
            {
                StartReplaceLegTimer = Math.Max(0, StartReplaceLegTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (IsHurt)
            {
                hurtTime = Math.Max(0, hurtTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (CantInteract)
            {
                cantinteractTime = Math.Max(0, cantinteractTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (IsHurtByTrap)
            {
                hurtbytrapTime = Math.Max(0, hurtbytrapTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (CantHeal)
            {
                canthealTime = Math.Max(0, canthealTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (IsKnockedDown)
            {
                knockdownTime = Math.Max(0, knockdownTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            if (IsKnockedBack)
            {
                knockbackTime = Math.Max(0, knockbackTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            // When the down time expires, zero or negative health calls Death and returns, so the
            // remaining timers skip this frame. Otherwise, lying on a fallen person's unwalkable
            // rectangle plays animation 9 and keeps the player down another 0.9 s.
            if (IsDown)
            {
                downTime = Math.Max(0, downTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (downTime == 0)
                {
                    //death
                    if (health <= 0)
                    {
                        Death();
                        return;
                    }
                    //check if just walked onto a fallen civilian
                    foreach (PersonChild1 p in fightscene.UnwalkablePersons)
                    {
                        if (p.UnwalkableCollisionRectangle.Intersects(CollisionRectangle))
                        {
                            sprite.PlayAnimation(level, fightAnimation, 9);
                            downTime = 0.9f;
                        }
                    }
                }
            }
            if (IsGettingUp)
            {
                getupTime = Math.Max(0, getupTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }
            // RageIconFlash steps down every 0.1 s through 3, 2, 1, 0 and then wraps back to 3.
            // Rage mode ends when flashTime reaches 0.
            if (IsFlashing)
            {
                RageIconFlashTimer = Math.Max(0f, RageIconFlashTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (RageIconFlashTimer == 0f)
                {
                    RageIconFlashTimer = 0.1f;
                    RageIconFlash--;
                    if (RageIconFlash == -1)
                        RageIconFlash = 3;
                }
                flashTime = Math.Max(0, flashTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (flashTime == 0 && ragemodeon)
                {
                    EndRageMode();
                }
            }
            if (CanDefend)
                defendTime = Math.Max(0, defendTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (JustBlocked)
                blockTime = Math.Max(0, blockTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
            // Solidify is called once, on the frame this timer reaches 0. The > 0 guard keeps it
            // from repeating.
            if (attemptsolidifyTime > 0)
            {
                attemptsolidifyTime = Math.Max(0, attemptsolidifyTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (attemptsolidifyTime == 0)
                {
                    Solidify();
                }
            }
            if (ShowPlayerIconTimer > 0f)
            {
                ShowPlayerIconTimer = Math.Max(0f, ShowPlayerIconTimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            }

        }

        public void UpdateDebugging(GameTime gameTime)
        {
            if (!Global.DebugMode)
                return;
            if (logicalgamerindex != LogicalGamerIndex.One)
                return;
        }

        /// <summary>
        /// Input is read only to catch jump, and the isholdingcutscenecancel flag lets each press
        /// skip dialog once. Every action flag is then cleared, so the rest of Update sees no
        /// button actions, only the steering set below.
        /// </summary>
        public void UpdateCutSceneControl(GameTime gameTime)
        {
            GetInput(gameTime);
            if (jumping)
            {
                if (!isholdingcutscenecancel)
                  fightscene.SkipDialog();
              isholdingcutscenecancel = true;
            }
            else
                isholdingcutscenecancel = false;
            punching = false;
            kicking = false;
            grabbing = false;
            bbuttoninteracting = false;
            isDashing = false;
            isholdingbinteractionbutton = false;
            isholdinggrabbutton = false;
            isholdingpunchbutton = false;
            isholdingkickbutton = false;
            jumping = false;
            holdingDefend = false;
            holdingSpecial = false;
            rightstickmovement = 0;
            movement = 0;
            movementy = 0f;
            // These member-specific follow calls still run during cutscenes.
            if (type == ValtaRaMember.beekeeper)
                MakeProjectilesFollow();
            if (type == ValtaRaMember.hella)
                MakePeopleFollow();
            switch (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].Type)
            {
                case CutSceneEventType.movetoposition:
                    if (reachedcutsceneposition)
                    {
                        PlayIdleAnimation();
                        return;
                    }
                    // Steering toward the active event's target for this player uses a 1-unit dead
                    // zone on each axis. With a target X of 100, X = 98.5 moves right, while X =
                    // 99.5 counts as arrived.
                    if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].X - 1 > Position.X)
                        movement = 1f;
                    else if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].X + 1 < Position.X)
                        movement = -1f;
                    else movement = 0;
                    if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].Y - 1 > Position.Y)
                        movementy = 1;
                    else if (fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].PlayerMoveTo[(int)logicalgamerindex].Y + 1 < Position.Y)
                        movementy = -1;
                    else movementy = 0;
                    isRunning = fightscene.CutSceneEvents[fightscene.ActiveCutSceneEvent].Running;
                    // Arrival is recorded once: reachedcutsceneposition stops further steering and
                    // idles the player, and TestCutSceneProgress lets the scene advance. Nothing
                    // here clears that flag.
                    if (movement == 0 && movementy == 0)
                    {
                        reachedcutsceneposition = true;
                        PlayIdleAnimation();
                        fightscene.TestCutSceneProgress();
                    }
                    // Facing follows the horizontal steering direction and is left as-is when only
                    // moving vertically.
                    if (movement > 0)
                        facingLeft = false;
                    if (movement < 0)
                        facingLeft = true;
                    break;
                // An endcutscene event ends the cutscene as soon as this player's update sees it.
                case CutSceneEventType.endcutscene:
                    fightscene.EndCutScene();
                    break;
            }
        }

        /// <summary>
        /// Jump, punch, kick or grab advances every tutorial overlay one phase, once per press
        /// because of isholdingcutscenecancel. All action input is then cleared, and animation 131
        /// is replaced by idle.
        /// </summary>
        public void UpdateTutorialControl(GameTime gameTime)
        {
            GetInput(gameTime);
            if (jumping || punching || kicking || grabbing)
            {
                if (!isholdingcutscenecancel)
                foreach (TutorialOverlayObject tut in level.GamePlayScreen.TutorialObjects)
                {          
                    tut.UserMovesToNextPhase();
                }
                isholdingcutscenecancel = true;
            }
            else
                isholdingcutscenecancel = false;
            punching = false;
            kicking = false;
            grabbing = false;
            bbuttoninteracting = false;
            isDashing = false;
            isholdingbinteractionbutton = false;
            isholdinggrabbutton = false;
            isholdingpunchbutton = false;
            isholdingkickbutton = false;
            jumping = false;
            holdingDefend = false;
            holdingSpecial = false;
            rightstickmovement = 0;
            movement = 0;
            movementy = 0f;
            if (type == ValtaRaMember.beekeeper)
                MakeProjectilesFollow();
            if (type == ValtaRaMember.hella)
                MakePeopleFollow();
            if (Sprite.Playing == 131)
            {
                PlayIdleAnimation();
            }
        }

        /// <summary>
        /// Clears every input and action flag so that nothing read earlier acts while hanging.
        /// Update applies the hang position itself.
        /// </summary>
        public void UpdateHang(GameTime gameTime)
        {
            punching = false;
            kicking = false;
            grabbing = false;
            bbuttoninteracting = false;
            isDashing = false;
            isholdingbinteractionbutton = false;
            isholdinggrabbutton = false;
            isholdingpunchbutton = false;
            isholdingkickbutton = false;
            jumping = false;
            holdingDefend = false;
            holdingSpecial = false;
            rightstickmovement = 0;
            movement = 0;
            movementy = 0f;
        }

        #endregion
    }
}

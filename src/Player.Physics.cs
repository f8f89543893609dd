/*
 * Reads one player's gamepad, plus the keyboard for player one only, into movement values and
 * action flags each frame, then turns those flags into motion, jumps, landings and collision
 * responses in the fight scene. GetInput fills movement, movementy, rightstickmovement and the
 * button flags. The special and heal handlers turn a keyboard press into a punch, kick or grab
 * flag, and each is guarded by an isholding latch that GetInput clears when the key is released.
 * ApplyPhysics reads the same flags, calls DoJump, moves the player and calls Land once PositionZ
 * passes zero. When TestCollisions or TestUnwalkableAreas reports a blocked spot, ApplyPhysics
 * restores the saved position. Height is stored as a negative PositionZ: gravity pushes it toward
 * positive values, and a value above zero counts as reaching the ground.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    partial class Player
    {
        /// <summary>
        /// Samples the devices once and overwrites the per-frame input fields. Keyboard terms are
        /// always combined with a check for LogicalGamerIndex.One, so only the first player can use
        /// the keyboard. Most flags are rebuilt from scratch on each call. The isholding latches
        /// are different: this method only clears them, and the handlers set them.
        /// </summary>
        public virtual void GetInput(GameTime gameTime)
        {
            // Reads the gamepad for the physical index mapped to this player's logical gamer
            // index.
            GamePadState gamestate = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalgamerindex));
            KeyboardState keystate = Keyboard.GetState();

            // Player one can play from the keyboard, so a missing pad marks only the other players
            // as unplugged.
            if (!gamestate.IsConnected && logicalgamerindex != LogicalGamerIndex.One)
            {
                unplugged = true;
            }
            else
            {
                unplugged = false;
            }




            // Starts as the right trigger state. The keyboard special handlers below can still
            // force it to true for this frame.
            holdingSpecial = gamestate.IsButtonDown(Buttons.RightTrigger);


            movement = gamestate.ThumbSticks.Left.X * 1.0f;
            // Negated so the value can be added straight to velocity.Y in ApplyPhysics, where a
            // larger Y is lower on screen.
            movementy = -(gamestate.ThumbSticks.Left.Y * 1.0f);
            rightstickmovement = gamestate.ThumbSticks.Right.X * 1.0f;

            // Dead zone: a magnitude under 0.5 is zeroed, and anything larger keeps its analog
            // value. For example, a stick at 0.3 gives 0, while 0.7 stays 0.7.
            if (Math.Abs(movement) < 0.5f)
            {
                movement = 0.0f;
            }

            if (Math.Abs(movementy) < 0.5f)
            {
                movementy = 0.0f;
            }

            if (Math.Abs(rightstickmovement) < 0.5f)
            {
                rightstickmovement = 0.0f;
            }

            // && binds tighter than ||, so the D-pad works for every player and the key only for
            // player one. Either one overrides the stick with a full ±1. If both directions are
            // held, left wins over right.
            if (gamestate.IsButtonDown(Buttons.DPadLeft) || (keystate.IsKeyDown(P1Left)) && logicalgamerindex == LogicalGamerIndex.One)
            {
                movement = -1.0f;
            }
            else if (gamestate.IsButtonDown(Buttons.DPadRight) || (keystate.IsKeyDown(P1Right)) && logicalgamerindex == LogicalGamerIndex.One)
            {
                movement = 1.0f;
            }

            // Same pattern as the horizontal axis. Down is tested first, so it wins when both are
            // held.
            if (gamestate.IsButtonDown(Buttons.DPadDown) || (keystate.IsKeyDown(P1Down)) && logicalgamerindex == LogicalGamerIndex.One)
            {
                movementy = 1.0f;
            }
            else if (gamestate.IsButtonDown(Buttons.DPadUp) || (keystate.IsKeyDown(P1Up)) && logicalgamerindex == LogicalGamerIndex.One)
            {
                movementy = -1.0f;
            }

            // The roll key fakes a full right-stick flick in the facing direction, so it passes
            // through the same edge latch as a real flick.
            if (keystate.IsKeyDown(P1Roll) && logicalgamerindex == LogicalGamerIndex.One)
            {
                if (facingLeft)
                {
                    rightstickmovement = -1.0f;

                }
                else
                {
                    rightstickmovement = 1.0f;
                }
            }


            bbuttoninteracting = keystate.IsKeyDown(Keys.B) && logicalgamerindex == LogicalGamerIndex.One;

            /// do not include A button as an acceptable nteraction buttobn
            if (rightstickmovement != 0.0f)
            {
                // Edge detection: only the first frame the stick leaves the dead zone keeps the
                // value and calls TestRightStickWiggle. After that the value is zeroed until the
                // stick returns to centre and clears holdingrightstick.
                if (holdingrightstick)
                {
                    rightstickmovement = 0.0f;
                }
                else
                {
                    holdingrightstick = true;
                    TestRightStickWiggle();
                }
            }
            else
            {
                holdingrightstick = false;
            }




            // Facing follows the sign of movement, and zero movement keeps the last facing.
            // holdingright and holdingleft are only set in keyboard-only mode, but they are
            // cleared in every mode.
            if (movement > 0.0f)
            {
                facingLeft = false;

                if (Global.KEYBOARDONLY)
                {
                    holdingright = true;
                }
            }
            else
            {
                holdingright = false;
            }

            if (movement < 0.0f)
            {
                facingLeft = true;
                if (Global.KEYBOARDONLY)
                {
                    holdingleft = true;
                }
            }
            else
            {
                holdingleft = false;
            }
            // Same precedence as the movement checks. Pad buttons count for any player, while keys
            // count only for player one. The pad B button grabs directly, and the grab key is
            // handled separately below.
            punching = gamestate.IsButtonDown(Buttons.X) || (keystate.IsKeyDown(P1Punch)) && logicalgamerindex == LogicalGamerIndex.One;
            kicking = gamestate.IsButtonDown(Buttons.Y) || (keystate.IsKeyDown(P1Kick)) && logicalgamerindex == LogicalGamerIndex.One;
            grabbing = gamestate.IsButtonDown(Buttons.B);
            pressingSimpleSpecial1 = (keystate.IsKeyDown(P1SpecialAttack1)) && logicalgamerindex == LogicalGamerIndex.One;
            pressingSimpleSpecial2 = (keystate.IsKeyDown(P1SpecialAttack2)) && logicalgamerindex == LogicalGamerIndex.One;
            pressingSimpleSpecial3 = (keystate.IsKeyDown(P1SpecialAttack3)) && logicalgamerindex == LogicalGamerIndex.One;
            pressingHeal = (keystate.IsKeyDown(Heal)) && logicalgamerindex == LogicalGamerIndex.One;

            // The grab key first tries a stomp. A nonzero result stomps and returns at once, so
            // every flag below keeps its previous frame's value for this frame.
            if (keystate.IsKeyDown(P1Grab) && logicalgamerindex == LogicalGamerIndex.One)
            {
                int pos = TestStompCollision();
                if (pos != 0)
                {
                    Stomp(pos);
                    grabbing = false;
                    return;
                }
                else
                {
                    grabbing = true;
                }

            }

            // The handlers only ever set punching, kicking or grabbing to true, so a keyboard
            // special is added on top of the pad state read above.
            if (pressingSimpleSpecial1)
            {
                PressSimpleSpecial1Button();
            }

            if (pressingSimpleSpecial2)
            {
                PressSimpleSpecial2Button();
            }

            if (pressingSimpleSpecial3)
            {
                PressSimpleSpecial3Button();
            }

            if (pressingHeal)
            {
                PressHealButton();
            }

            presstoggleplayericon = gamestate.IsButtonDown(Buttons.LeftStick) || (keystate.IsKeyDown(TogglePlayerIconKey)) && logicalgamerindex == LogicalGamerIndex.One;
            // Latch release: each isholding flag is cleared once its button is up, which lets the
            // next press trigger its handler again.
            if (!bbuttoninteracting)
            {
                isholdingbinteractionbutton = false;
            }

            if (!grabbing)
            {
                isholdinggrabbutton = false;
            }
            if (!punching)
            {
                isholdingpunchbutton = false;
            }
            if (!kicking)
            {
                isholdingkickbutton = false;
            }
            if (!pressingSimpleSpecial1)
            {
                isholdingSimpleSpecial1 = false;

            }

            if (!pressingSimpleSpecial2)
            {
                isholdingSimpleSpecial2 = false;

            }

            if (!pressingSimpleSpecial3)
            {
                isholdingSimpleSpecial3 = false;

            }

            if (!pressingHeal)
            {
                isholdinghealbutton = false;
            }

            // Fires TogglePlayerIndicatorIcon only on the frame the button goes down. Holding the
            // button keeps the latch set.
            if (presstoggleplayericon)
            {
                if (!isholdingtoggleplayericonbutton)
                {
                    TogglePlayerIndicatorIcon();
                }
                isholdingtoggleplayericonbutton = true;
            }
            else
            {
                isholdingtoggleplayericonbutton = false;
            }



            jumping = gamestate.IsButtonDown(Buttons.A) || (keystate.IsKeyDown(P1Jump)) && logicalgamerindex == LogicalGamerIndex.One;

            // The skip key works only in debug mode and only for player one.
            isSkipping = (Global.DebugMode && (keystate.IsKeyDown(Keys.N) && logicalgamerindex == LogicalGamerIndex.One));

            holdingDefend = gamestate.IsButtonDown(Buttons.LeftTrigger) || (keystate.IsKeyDown(P1Defend)) && logicalgamerindex == LogicalGamerIndex.One;
            // While defend is up, defendTime is reset to 2.0. While it is held, PullLeftTrigger
            // runs every frame, and this happens before the CanDefend check below.
            if (!holdingDefend)
            {
                defendTime = 2.0f;
            }
            else
            {
                PullLeftTrigger();
            }
            // Shares the pad's right shoulder with holdingRightShoulder. The keyboard binding
            // exists only in debug mode.
            holdingVision = gamestate.IsButtonDown(Buttons.RightShoulder) || (Global.DebugMode && (keystate.IsKeyDown(Keys.V) && logicalgamerindex == LogicalGamerIndex.One));
            if (!holdingVision)
            {
                isholdingvisionbutton = false;
            }
            // Clears only the flag. ApplyPhysics then lets stick acceleration through even though
            // the defend button is held.
            if (!CanDefend)
            {
                holdingDefend = false;
            }


            // The shoulder flags can also be driven by the move-right and move-left key bindings.
            holdingRightShoulder = gamestate.IsButtonDown(Buttons.RightShoulder) || (keystate.IsKeyDown(Global.KeyBindings.MoveRight) && logicalgamerindex == LogicalGamerIndex.One);
            holdingLeftShoulder = gamestate.IsButtonDown(Buttons.LeftShoulder) || (keystate.IsKeyDown(Global.KeyBindings.MoveLeft) && logicalgamerindex == LogicalGamerIndex.One);
            // Zoom exists only in debug mode and shares the D-pad with movementy. In debug, D-pad
            // up both moves the player up and zooms in.
            holdingZoomIn = (gamestate.IsButtonDown(Buttons.DPadUp) || (keystate.IsKeyDown(Keys.U) && logicalgamerindex == LogicalGamerIndex.One)) && Global.DebugMode;
            holdingZoomOut = (gamestate.IsButtonDown(Buttons.DPadDown) || (keystate.IsKeyDown(Keys.Y) && logicalgamerindex == LogicalGamerIndex.One)) && Global.DebugMode;
            holdingStart = gamestate.IsButtonDown(Buttons.Start) || (keystate.IsKeyDown(Keys.P) && logicalgamerindex == LogicalGamerIndex.One);

            // movementy is negated from the stick, so a positive value means down; holdingUp is
            // set when the value is negative.
            holdingUp = movementy < 0;
        }

        /// <summary>
        /// Turns the first keyboard special key into the action flag for this character type and
        /// raises holdingSpecial, the same flag the right trigger gives on a pad. Returns early if
        /// the key is still latched from an earlier frame.
        /// </summary>
        public void PressSimpleSpecial1Button()
        {
            if (isholdingSimpleSpecial1)
            {
                return;
            }

            // This returns before the latch is set. A key held through auto-scroll therefore fires
            // on the first frame after auto-scroll ends.
            if (fightscene.IsAutoScroll)
            {
                return;
            }

            isholdingSimpleSpecial1 = true;
            // The latch is set before the type switch, so a type with no case still consumes the
            // press.
            SpecialStartedFromKeyboard = true;

            // While holding an object or a person, every type except lastboss just kicks. This
            // path returns before holdingSpecial is set.
            if (isHoldingObject || isHoldingPerson)
            {
                if (type != ValtaRaMember.lastboss)
                {
                    kicking = true;
                    return;
                }
            }

            // Each type maps to one action. For example, decapitan grabs, beekeeper punches and
            // hella kicks. A type not listed leaves the action flags as they were.
            switch (type)
            {
                case ValtaRaMember.drkarate:
                    kicking = true;
                    break;
                case ValtaRaMember.steroid:
                    kicking = true;
                    break;
                case ValtaRaMember.hella:
                    kicking = true;
                    break;
                case ValtaRaMember.beekeeper:
                    punching = true;
                    break;
                case ValtaRaMember.ogrady:
                    punching = true;
                    break;
                case ValtaRaMember.kid:
                    punching = true;
                    break;
                case ValtaRaMember.preston:
                    punching = true;
                    break;
                case ValtaRaMember.decapitan:
                    grabbing = true;
                    break;
                case ValtaRaMember.steve:
                    punching = true;
                    break;
                case ValtaRaMember.ash:
                    punching = true;
                    break;
                case ValtaRaMember.zotmeister:
                    kicking = true;
                    break;
                case ValtaRaMember.kodoshin:
                    kicking = true;
                    break;
                case ValtaRaMember.milkman:
                    punching = true;
                    break;
                case ValtaRaMember.wolfman:
                    kicking = true;
                    break;
                case ValtaRaMember.lastboss:
                    punching = true;
                    break;
                case ValtaRaMember.robotunicorn:
                    kicking = true;
                    break;

                case ValtaRaMember.redmohamed:
                    kicking = true;
                    break;

                case ValtaRaMember.greenmohamed:
                    kicking = true;
                    break;

                case ValtaRaMember.goldmohamed:
                    punching = true;
                    break;

                case ValtaRaMember.alhazardous:
                    punching = true;
                    break;
            }
            holdingSpecial = true;
        }

        /// <summary>
        /// Same guards and latch pattern as the first special, with a different action per type and
        /// no held-object override. For example, drkarate grabs here, where the first special
        /// kicks.
        /// </summary>
        public void PressSimpleSpecial2Button()
        {
            if (isholdingSimpleSpecial2)
            {
                return;
            }

            if (fightscene.IsAutoScroll)
            {
                return;
            }

            isholdingSimpleSpecial2 = true;
            SpecialStartedFromKeyboard = true;
            switch (type)
            {
                case ValtaRaMember.drkarate:
                    grabbing = true;
                    break;
                case ValtaRaMember.steroid:
                    punching = true;
                    break;
                case ValtaRaMember.hella:
                    punching = true;
                    break;
                case ValtaRaMember.beekeeper:
                    kicking = true;
                    break;
                case ValtaRaMember.ogrady:
                    kicking = true;
                    break;
                case ValtaRaMember.kid:
                    kicking = true;
                    break;
                case ValtaRaMember.preston:
                    kicking = true;
                    break;
                case ValtaRaMember.decapitan:
                    punching = true;
                    break;
                case ValtaRaMember.steve:
                    kicking = true;
                    break;
                case ValtaRaMember.ash:
                    kicking = true;
                    break;
                case ValtaRaMember.zotmeister:
                    punching = true;
                    break;
                case ValtaRaMember.kodoshin:
                    punching = true;
                    break;
                case ValtaRaMember.milkman:
                    kicking = true;
                    break;
                case ValtaRaMember.wolfman:
                    kicking = true;
                    break;
                case ValtaRaMember.lastboss:
                    kicking = true;
                    break;
                case ValtaRaMember.robotunicorn:
                    punching = true;
                    break;

                case ValtaRaMember.redmohamed:
                    punching = true;
                    break;

                case ValtaRaMember.greenmohamed:
                    punching = true;
                    break;

                case ValtaRaMember.goldmohamed:
                    kicking = true;
                    break;

                case ValtaRaMember.alhazardous:
                    kicking = true;
                    break;
            }
            holdingSpecial = true;
        }

        /// <summary>
        /// Third keyboard special with its own latch. Here beekeeper, kid and robotunicorn grab,
        /// and the other listed types punch or kick.
        /// </summary>
        public void PressSimpleSpecial3Button()
        {
            if (isholdingSimpleSpecial3)
            {
                return;
            }

            if (fightscene.IsAutoScroll)
            {
                return;
            }

            isholdingSimpleSpecial3 = true;
            SpecialStartedFromKeyboard = true;
            switch (type)
            {
                case ValtaRaMember.drkarate:
                    punching = true;
                    break;
                case ValtaRaMember.steroid:
                    kicking = true;
                    break;
                case ValtaRaMember.hella:
                    kicking = true;
                    break;
                case ValtaRaMember.beekeeper:
                    grabbing = true;
                    break;
                case ValtaRaMember.ogrady:
                    punching = true;
                    break;
                case ValtaRaMember.kid:
                    grabbing = true;
                    break;
                case ValtaRaMember.preston:
                    punching = true;
                    break;
                case ValtaRaMember.decapitan:
                    kicking = true;
                    break;
                case ValtaRaMember.steve:
                    punching = true;
                    break;
                case ValtaRaMember.ash:
                    punching = true;
                    break;
                case ValtaRaMember.zotmeister:
                    kicking = true;
                    break;
                case ValtaRaMember.kodoshin:
                    kicking = true;
                    break;
                case ValtaRaMember.milkman:
                    punching = true;
                    break;
                case ValtaRaMember.wolfman:
                    kicking = true;
                    break;
                case ValtaRaMember.lastboss:
                    punching = true;
                    break;
                case ValtaRaMember.robotunicorn:
                    grabbing = true;
                    break;
                case ValtaRaMember.redmohamed:
                    kicking = true;
                    break;

                case ValtaRaMember.greenmohamed:
                    kicking = true;
                    break;

                case ValtaRaMember.goldmohamed:
                    punching = true;
                    break;

                case ValtaRaMember.alhazardous:
                    punching = true;
                    break;
            }
            holdingSpecial = true;
        }

        /// <summary>
        /// Calls SmallFirstAid with 20 once per press. It is ignored while the latch is set or
        /// while the scene auto-scrolls.
        /// </summary>
        public void PressHealButton()
        {
            if (isholdinghealbutton)
            {
                return;
            }

            if (fightscene.IsAutoScroll)
            {
                return;
            }

            isholdinghealbutton = true;
            SmallFirstAid(20);
        }


        /// <summary>
        /// Runs only on a right-stick flick edge. While another person holds this player, each
        /// counted flick raises pressestoescape and plays a wiggle sound.
        /// </summary>
        public void TestRightStickWiggle()
        {
            // lastrightstickmovement is updated only when a flick does not count. If it stored 1,
            // flicks to the left count every time, and a flick to the right only stores 1 again.
            if (lastrightstickmovement != rightstickmovement && IsHeldByPerson)
            {
                pressestoescape++;

                // The release fires only when the count becomes exactly 20. Later flicks raise the
                // counter past 20 without calling ReleasePlayer again.
                if (pressestoescape == 20)
                {
                    heldby.ReleasePlayer();
                }

                // Volume is scaled by the global effects volume and the multiplayer suppression
                // factor, and the pan follows the player's screen position.
                Global.ScreenManager.PlaySound(Global.ScreenManager.wiggle, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0.0f, PlayerSoundPan(), false, false, false, false);
            }
            else
            {
                lastrightstickmovement = rightstickmovement;
            }
        }

        /// <summary>
        /// Picks the vehicle animation in priority order: crashed first, then stopped, then
        /// airborne, then moving on the ground. It also sets the vehicle's Rotate value.
        /// </summary>
        public void SetRidingAnimation()
        {
            if (Crashed)
            {
                sprite.PlayAnimation(level, fightAnimation, 168); // crashed vehicle animation
            }
            else if (stopped)
            {
                sprite.PlayAnimation(level, fightAnimation, 169); // stopped vehicle animation
            }
            else
            {
                if (!IsOnGround)
                {
                    sprite.PlayAnimation(level, fightAnimation, ridingjumpanimation); // jumping animation
                    vehicle.Rotate = 24;
                }
                else
                {
                    // If the skid animation is already playing, it is left to run and Rotate is
                    // not reset.
                    if (sprite.Playing != 192) //192 is the vehicle skid slower animation
                    {
                        sprite.PlayAnimation(level, fightAnimation, ridinganimation); // moving animation
                        vehicle.Rotate = 0;
                    }
                    // Checked after the reset to 0, so a RunSpeed above 30 on the ground ends with
                    // Rotate at 25 whatever animation is playing.
                    if (RunSpeed > 30)
                    {
                        vehicle.Rotate = 25;
                    }
                }

            }
        }

        /// <summary>
        /// Integrates one frame. The steps run in this order: stick acceleration, gravity, the jump
        /// boost, drag, speed clamp, the move, landing, reverting a blocked move, and finally the
        /// scene triggers. The three listed animations freeze all of this.
        /// </summary>
        public void ApplyPhysics(GameTime gameTime)
        {
            if (sprite.Playing == 129 || sprite.Playing == 182 || sprite.Playing == 183) //vacuuming, ready to be punched, flimsy object sitting
            {
                return;
            }
            float elapsed;
            elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Saved so that a move ending in a collision or an unwalkable area can be undone
            // below.
            Vector2 previousPosition = Position;
            if (!holdingDefend)
            {
                // For example, with movement 1 and a 1/60 s frame, velocity.X grows by
                // MoveAcceleration/60 before drag.
                velocity.X += movement * MoveAcceleration * elapsed;
                velocity.Y += movementy * MoveAcceleration * elapsed;
            }

            float acceleration;


            // A downward dash scales both the gravity step and the fall-speed cap by
            // dashdownspeed.
            float fallspeedfactor = 1.0f;
            if (isDashingDown)
            {
                fallspeedfactor = dashdownspeed;
            }

            if (sprite.Playing == 108 || sprite.Playing == 130 || sprite.Playing == 187)
            {
                // PositionZ is negative in the air, so the extra term pulls down harder the higher
                // the player is. At PositionZ -50 it adds 400 to JumpKickGravityAcceleration.
                acceleration = JumpKickGravityAcceleration + -1.0f * PositionZ * 8;
            }
            else
            {
                acceleration = GravityAcceleration;

            }

            // Vertical speed is limited to -500 going up and to MaxFallSpeed times the dash factor
            // going down.
            velocityZ = MathHelper.Clamp(velocityZ + acceleration * fallspeedfactor * elapsed, -500, MaxFallSpeed * fallspeedfactor);




            // Runs after gravity, so while the jump boost is active its launch curve replaces the
            // gravity result.
            velocityZ = DoJump(velocityZ, gameTime);

            if (IsOnGround)
            {
                // Drag is multiplied in once per call and is not scaled by elapsed. Ground drag
                // adds GroundDragFactorPlus to the base factor.
                velocity.X *= GroundDragFactor + GroundDragFactorPlus;
            }
            else
            {
                velocity.X *= AirDragFactor;
            }
            if (IsOnGround)
            {
                velocity.Y *= GroundDragFactor + GroundDragFactorPlus;
            }
            else
            {
                velocity.Y *= AirDragFactor;
            }

            // Each axis is clamped separately to MaxMoveSpeed plus RunSpeed.
            velocity.X = MathHelper.Clamp(velocity.X, -(MaxMoveSpeed + RunSpeed), MaxMoveSpeed + RunSpeed);
            velocity.Y = MathHelper.Clamp(velocity.Y, -(MaxMoveSpeed + RunSpeed), MaxMoveSpeed + RunSpeed);

            Position += (velocity * elapsed);
            // Height changes only when airborne. DoJump clears isOnGround on the first jump frame,
            // so the launch takes effect in that same call.
            if (!IsOnGround)
            {
                PositionZ += (velocityZ * elapsed);
            }
            // Position is snapped to whole pixels, so any per-frame step under half a pixel is
            // lost. For example, 20 units per second over 1/60 s moves 0.33 and rounds back to the
            // same pixel.
            Position = new Vector2((float)Math.Round(Position.X), (float)Math.Round(Position.Y));

            // A positive height means the ground was passed, so Land runs. During the jump-kick
            // animation the player is instead held at -5, just above the ground.
            if (PositionZ > 0.0f)
            {
                if (sprite.Playing != 130) //in animation for JumpKick Animation
                {
                    Land(elapsed);
                }
                else
                {
                    PositionZ = -5.0f;
                }
            }

            // The unwalkable test also runs in the air, while solid bodies block only on the
            // ground. For the listed animations the strike test runs at the blocked spot before
            // the position is restored.
            if ((IsOnGround && (TestCollisions(IsSolidToPlayer))) || TestUnwalkableAreas())
            {
                if (sprite.Playing == 113 || sprite.Playing == 133 || sprite.Playing == 178 || sprite.Playing == 122 || sprite.Playing == 128 || sprite.Playing == 130 || sprite.Playing == 198)
                {
                    TestStrikeCollision();
                }
                Position = previousPosition;
                velocity.X = 0;
                velocity.Y = 0;
                // A landing into a blocked spot drops object solidity and sets attemptsolidifyTime
                // to 1.0, the same value Solidify sets when it fails.
                if (justlanded)
                {
                    issolidtoobject = false;
                    attemptsolidifyTime = 1.0f;
                }
            }
            // Cleared on every call, so justlanded is true only for the call in which Land ran.
            justlanded = false;

            // Only non-AI players trigger these checks. Crossing the X threshold at the scene's
            // current trigger index starts the cutscene, and the tutorial check below works the
            // same way.
            if (fightscene.CutSceneTriggerList != null && !IsAICharacter)
            {
                Vector2 pos = Position;

                if (pos.X > fightscene.CutSceneTriggerList[fightscene.CutSceneTriggerNumber])
                {
                    fightscene.StartCutScene();
                }

            }

            if (fightscene.TutorialTriggerXPosList != null && !IsAICharacter)
            {
                Vector2 pos = Position;

                if (pos.X > fightscene.TutorialTriggerXPosList[fightscene.TutorialTriggerNumber])
                {
                    fightscene.StartTutorial();
                }

            }

            // Only a non-enemy, non-AI player can do this, and it happens once per scene because
            // CrossedSaveLine stays set.
            if (Position.X >= fightscene.SaveLine && !fightscene.CrossedSaveLine && !IsEnemy && !IsAICharacter)
            {
                fightscene.CrossedSaveLine = true;
                Global.ContinueEntryPoint = -1;
            }



        }

        /// <summary>
        /// Returns the vertical velocity to use this frame. While the jump button stays down, the
        /// boost lasts up to MaxJumpTime.
        /// </summary>
        private float DoJump(float velocityZ, GameTime gameTime)
        {
            // The jump-kick animation keeps its velocity untouched.
            if (sprite.Playing == 130) //jumpkick anim
            {
                return velocityZ;
            }

            if (jumping && !isHoldingPerson)
            {
                // A jump starts from the ground only when releaselastbutton is set. Once jumpTime
                // is positive, it keeps adding time while the button stays held.
                if ((releaselastbutton && IsOnGround) || jumpTime > 0.0f)
                {
                    // A lastboss with skill above 50 and the special held marks a levitation
                    // start. Land clears it.
                    if (Type == ValtaRaMember.lastboss && skill > 50f && holdingSpecial)
                    {
                        startedLevitate = true;
                    }
                    isOnGround = false;
                    // jumpTime is zero only on the first frame of a jump, so the sound plays once
                    // per jump.
                    if (jumpTime == 0.0f)
                    {
                        PlayJumpSound();
                    }
                    jumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;

                }

                if (0.0f < jumpTime && jumpTime <= MaxJumpTime)
                {
                    // The launch factor is 1 - (t/MaxJumpTime)^0.05, which falls steeply. At t/Max
                    // 0.01 it is about 0.21, at 0.5 about 0.03, and at 1 it is 0.
                    velocityZ = (JumpLaunchVelocity + powerUpJumpPower) * (1.0f - (float)Math.Pow(jumpTime / MaxJumpTime, .05));
                }
                else
                {
                    // Levitation begins only if the boost ends with the boss higher than 50, which
                    // means PositionZ is below -50.
                    if (startedLevitate && PositionZ < -50)
                    {
                        IsLevitating = true;
                        sprite.PlayAnimation(level, fightAnimation, 182);
                    }
                    // Once the boost time runs out, the counter resets. In the air, holding the
                    // button cannot restart it, because a restart needs IsOnGround.
                    jumpTime = 0;
                }
            }
            else
            {
                // Reset the jump time counter, if in the air or holding down A button.
                jumpTime = 0.0f;
            }

            return velocityZ;
        }

        /// <summary>
        /// If TestSolidifyCollisions finds the space clear, both solidity flags are turned on.
        /// Otherwise a retry is scheduled through attemptsolidifyTime and the player-solidity
        /// backing field is cleared.
        /// </summary>
        public void Solidify()
        {
            if (!TestSolidifyCollisions()) //space must be big enough for this character to solidify
            {
                IsSolidToPlayer = true;
                IsSolidToObject = true;
            }
            else
            {
                attemptsolidifyTime = 1.0f;
                issolidtoplayer = false;
            }
        }

        /// <summary>
        /// Success is the same as Solidify. A failure also turns off solidity to objects.
        /// </summary>
        public void SolidifyToObjects()
        {
            if (!TestSolidifyCollisions()) //space must be big enough for this character to solidify
            {
                IsSolidToPlayer = true;
                IsSolidToObject = true;
            }
            else
            {
                attemptsolidifyTime = 1.0f;
                issolidtoplayer = false;
                IsSolidToObject = false;
            }

        }

        /// <summary>
        /// Called from ApplyPhysics when the height passes zero. It spawns landing particles and
        /// sets the player on the ground, pushing out of overlaps if needed. It then picks an idle
        /// animation and checks for a pending death.
        /// </summary>
        private void Land(float elapsed)
        {
            startedLevitate = false;
            justlanded = true;
            // Default idle animation, which a slam landing replaces with 194.
            int idleanim = 84; //idle2 anim


            // A jump-kick landing throws four rising smoke puffs and ends the jump kick. A normal
            // landing throws four dust puffs instead.
            if (isJumpKicking)
            {
                fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(-10, 0), new Vector2(1, -5), 3f, Color.Gray * MaxJumpTime, .4f, .4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, this.position - new Vector2(10, 0), new Vector2(-1, -5), 3f, Color.Gray * MaxJumpTime, .4f, .4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, this.position + new Vector2(0, 3), new Vector2(.5f, -5), 3f, Color.Gray * .4f, .4f, .4f);
                fightscene.reuseParticleFromPool(ParticleType.smoke, this.position + new Vector2(0, 3), new Vector2(-.5f, -5), 3f, Color.Gray * .4f, .4f, .4f);
                isJumpKicking = false;
            }
            else
            {
                fightscene.reuseParticleFromPool(ParticleType.dust3, this.position - new Vector2(-10, 0), new Vector2(1, 2), 3f, Color.Gray * .2f, .4f, .1f);
                fightscene.reuseParticleFromPool(ParticleType.dust3, this.position - new Vector2(10, 0), new Vector2(-1, 2), 3f, Color.Gray * .2f, .4f, .1f);
                fightscene.reuseParticleFromPool(ParticleType.dust3, this.position + new Vector2(0, 3), new Vector2(.5f, 2), 3f, Color.Gray * MaxJumpTime, .4f, .1f);
                fightscene.reuseParticleFromPool(ParticleType.dust3, this.position + new Vector2(0, 3), new Vector2(-.5f, 2), 3f, Color.Gray * MaxJumpTime, .4f, .1f);
            }


            // Clean landing. Whether other players count as blocking follows the current
            // solid-to-player flag.
            if (!TestCollisions(IsSolidToPlayer))
            {
                positionz = 0.0f;
                isOnGround = true;

                // A crash landing shakes the scene, starts swinging and tests the splash attack.
                if (sprite.Playing == 187) //crashlanding anim
                {
                    fightscene.Shake(3);
                    fightscene.StartSwinging(30.0f, 1.0f);
                    TestSplashAttack();


                }

                if (sprite.Playing == 193) //slam anim
                {
                    idleanim = 194; //idle2 anim
                    LandJumpSlam();
                }
                // Every clean landing ends any dash.
                StopDashing();

                if (!IsDown)
                {
                    // The default idle plays after a slam, or when the character has no idle
                    // animation of its own and is not moving. Otherwise the character's own idle
                    // animation plays.
                    if ((idleanimation == 0 && movement == 0) || idleanim == 194)
                    {
                        sprite.PlayAnimation(level, fightAnimation, idleanim); //idle 2 anim
                    }
                    else
                    {
                        sprite.PlayAnimation(level, fightAnimation, idleanimation);
                    }
                }
            }

            //uh oh, we just landed it when we had attempted collisions, need to set back to previous position so that set on collision(not ground)
            else
            {
                // Blocked landing: this repeats until TestCollisions reports clear. Each pass
                // desolidifies overlaps or nudges the player, and it reruns the test with the
                // current IsSolidToPlayer.
                while (TestCollisions(IsSolidToPlayer))
                {
                    foreach (Person person in fightscene.Persons)
                    {
                        Rectangle box = CollisionRectangle;
                        if (box.Intersects(person.CollisionRectangle) && person.IsAlive)
                        {
                            // Overlapping live persons are made non-solid and then asked to
                            // solidify again.
                            person.IsSolid = false;
                            person.Solidify();
                        }
                    }

                    foreach (Player player in fightscene.Players)
                    {
                        if (player != this)
                        {
                            Rectangle box = CollisionRectangle;
                            if (box.Intersects(player.CollisionRectangle))
                            {
                                // If Solidify finds no room, IsSolidToPlayer stays false. The loop
                                // condition rereads it, so other players and AI characters then
                                // stop counting as blocking.
                                IsSolidToPlayer = false;
                                Solidify();
                            }
                        }

                    }

                    foreach (AICharacter person in fightscene.AICharacters)
                    {
                        if (person != this)
                        {
                            Rectangle box = CollisionRectangle;
                            if (box.Intersects(person.CollisionRectangle))
                            {
                                IsSolidToPlayer = false;
                                Solidify();
                            }
                        }

                    }

                    foreach (Object obj in fightscene.Objects)
                    {
                        Rectangle box = CollisionRectangle;
                        if (box.Intersects(obj.CollisionRectangle) && obj.Solid)
                        {
                            // Each pass moves the player one pixel per overlapping solid object:
                            // up (Y-1) off a jumpable object, and down (Y+1) for any other.
                            if (obj.IsJumpable)
                            {
                                Position -= new Vector2(0, 1);
                            }
                            else
                            {
                                Position += new Vector2(0, 1);
                            }

                            IsSolidToObject = false;
                            Solidify();
                        }
                    }
                }
                positionz = 0.0f;
                isOnGround = true;

                // Starts as the character's idle animation. A crash landing uses the default idle
                // instead.
                int tempidleanim = idleanimation;
                if (sprite.Playing == 187) //crashlanding anim, human landing on boss
                {
                    tempidleanim = idleanim;
                    fightscene.Shake(3);
                    fightscene.StartSwinging(30.0f, 1.0f);
                    TestSplashAttack();
                }
                else if (sprite.Playing == 193) //slam anim, human landing on boss
                {
                    // Unlike the clean landing path, this slam branch shakes and swings the scene
                    // without calling LandJumpSlam.
                    idleanim = 194; //idle2 anim
                    tempidleanim = 194;
                    fightscene.Shake(3);
                    fightscene.StartSwinging(30.0f, 1.0f);

                }
                sprite.PlayAnimation(level, fightAnimation, tempidleanim);
            }
            // Runs after both landing paths, so a death from a fall takes effect on touchdown.
            TestDeferredDeath();
        }

        /// <summary>
        /// Resolves what landing means for the player's state. A fatal fall kills the player.
        /// Otherwise a downed player is put into knockdown, and the scene-specific demo case ends
        /// the player.
        /// </summary>
        void TestDeferredDeath()
        {
            if (felltodeath)
            {
                isAlive = false;
                Death();
            }
            else
            {
                if (fightscene.Type == 55 && fightscene.CantContinue)
                {
                    sprite.PlayAnimation(level, fightAnimation, 59); //splat anim for demo
                    isAlive = false;
                }

                // A downed player drops any held object, except the lastboss. Unless one of the
                // listed down animations is already playing, the fall animation starts.
                if (IsDown)
                {
                    if (isHoldingObject && type != ValtaRaMember.lastboss)
                    {
                        DropKO();
                    }
                    if (sprite.Playing != 7 && sprite.Playing != 8 && sprite.Playing != 9 && sprite.Playing != 59)
                    {
                        sprite.PlayAnimation(level, fightAnimation, 8);  //fall animation
                    }

                    // Restarts the knockdown and down timers. A player with health left also gets
                    // a two-second get-up timer.
                    knockdownTime = 1.0f;
                    downTime = MaxDownTime;

                    if (health > 0)
                    {
                        getupTime = 2.0f;
                    }
                    else
                    {
                        if (sprite.Playing != 7 && sprite.Playing != 8 && sprite.Playing != 9 && sprite.Playing != 59)
                        {
                            sprite.PlayAnimation(level, fightAnimation, 59);  //splat animation
                        }
                    }
                    kodamage = 0;
                    isRunning = false;
                }
            }
        }

        /// <summary>
        /// Empty virtual hook that TestCollisions calls when this player overlaps another live
        /// player. Subclasses can override it.
        /// </summary>
        public virtual void CollideWithPlayer()
        {

        }

        /// <summary>
        /// Returns true as soon as any rule blocks the current position. ApplyPhysics treats a true
        /// result like a solid collision and undoes the move.
        /// </summary>
        public virtual bool TestUnwalkableAreas()
        {

            // Players cannot move past the scene's progress line.
            if (position.X > fightscene.PlayerProgressLine)
            {
                return true;
            }


            foreach (Boundary b in fightscene.Boundaries)
            {
                if (b.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }

            foreach (PersonChild1 p in fightscene.UnwalkablePersons)
            {
                Rectangle personrectangle = p.UnwalkableCollisionRectangle;

                if (personrectangle.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }

            // Blocks positions left of the viewport, right of it, or below its bottom edge. There
            // is no check against the top edge.
            if (position.X < fightscene.ViewportBounds.X)
            {
                return true;
            }

            if (position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
            {
                return true;
            }

            if (position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height)
            {
                return true;
            }

            // Pits block only with balance on, and only for a grounded player who is not being
            // knocked back.
            if (balance)
            {
                if (IsOnGround && !IsKnockedBack)
                {
                    foreach (Trap pit in fightscene.Pits)
                    {
                        if (CollisionRectangle.Intersects(pit.CollisionRectangle))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;

        }

        /// <summary>
        /// Same test as the unwalkable-person part of TestUnwalkableAreas, without the other rules.
        /// </summary>
        public bool TestVanCollisions()
        {
            foreach (PersonChild1 p in fightscene.UnwalkablePersons)
            {
                Rectangle personrectangle = p.UnwalkableCollisionRectangle;

                if (personrectangle.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true when the current rectangle is blocked. The checks run in order: other
        /// players and AI characters, then persons, then solid objects. Some contacts hit, free or
        /// damage the other party as a side effect. Cutscene, tutorial and IgnoreCollisions skip
        /// all of it.
        /// </summary>
        public bool TestCollisions(bool testotherplayers)
        {
            if (playerControl == PlayerControlState.cutscene || playerControl == PlayerControlState.tutorial || IgnoreCollisions)
            {
                return false;
            }

            if (sprite.Playing != 131)  //131 is runningkick. Special cause animation needs an ok fail and has gaps between frames where no collision strike is mandated. So createa  non existent indicator for time when the animation is still happening but no collision strike is found
            {
                // Other players and AI characters block only when testotherplayers is set and the
                // current animation is not a dash (dash value 0).
                if (testotherplayers && fightAnimation.AnimationIsDash[sprite.Playing] == 0)
                {
                    foreach (Player player in fightscene.Players)
                    {
                        if (player != this && player.IsAlive)
                        {
                            Rectangle box = CollisionRectangle;
                            if (box.Intersects(player.CollisionRectangle))
                            {
                                CollideWithPlayer();
                                return true;
                            }
                        }
                    }


                    if (!IsEnemy)
                    {
                        foreach (AICharacter person in fightscene.AICharacters)
                        {
                            if (person != this && person.IsAlive && person.IsSolidToPlayer)
                            {
                                Rectangle box = CollisionRectangle;
                                if (box.Intersects(person.CollisionRectangle))
                                {
                                    // During the jump forward punch, robotunicorn and ogrady also
                                    // damage the AI character they run into. It still blocks.
                                    if (sprite.Playing == 19) // jump forward punch animation
                                    {
                                        if (type == ValtaRaMember.robotunicorn || type == ValtaRaMember.ogrady)
                                        {
                                            person.Hit(this.GetCharacterStrikeDamage(StrikeMethod.charge, 0), false, null, this, 3, false, true, false);
                                        }
                                    }
                                    return true;
                                }
                            }

                        }

                    }
                }




                // Persons are checked whatever testotherplayers says. Only alert, alive persons
                // standing at height zero matter.
                foreach (Person person in fightscene.Persons)
                {
                   
                    Rectangle box = CollisionRectangle;
                    if (box.Intersects(person.CollisionRectangle))
                    {
                        if (person.IsAlert && person.IsAlive && person.PositionZ == 0)
                        {
                            // A dash animation passes through the person without blocking. Each
                            // enemy can be struck once per dash flag for this player's gamer
                            // index, and that flag is then cleared.
                            if (fightAnimation.AnimationIsDash[sprite.Playing] > 1 ) //BORROWED COLLISION FOR DASH MOVES
                            {
                                if (!person.IsDown && person.IsEnemy && person.DashStrikeAllowed[(int)logicalgamerindex])
                                {
                                    int punchdam = GetCharacterStrikeDamage(sprite.Animation.StrikeMethods[sprite.Playing], 0);


                                    person.Hit(this, null, null, punchdam, .1f, sprite.Animation.AnimationKnockDownFactor[sprite.Playing], false, (int)sprite.Animation.StrikeMethods[sprite.Playing]);
                                    person.DashStrikeAllowed[(int)logicalgamerindex] = false;
                                }
                            }
                            else if (person.IsSolid && !person.IsDown  && !IsEnemy || person.CurrentState == PersonState.captured)
                            {
                                // && binds before ||, so touching a captured person always blocks
                                // and frees them, whatever their solidity. Otherwise only a solid
                                // person who is not down blocks, and only for a non-enemy player.
                                if (person.CurrentState == PersonState.captured) //free captured human
                                {
                                    person.Free();
                                }
                                else if (person.IsEnemy && sprite.Playing == 19) // jump forward punch animation
                                {
                                    if (type == ValtaRaMember.robotunicorn || type == ValtaRaMember.ogrady) //do damage
                                    {
                                        person.Hit(this, null, null, GetCharacterStrikeDamage(StrikeMethod.charge,0), .2f, 3, true, 69);
                                    }
                                }
                                return true;
                            }
                        }


                    }
                }
            }
            else
            {
                // While the running kick plays, every person and player check is skipped. On the
                // sixteenth such call the run and dash end and the idle animation starts.
                runningkickloopcounter++;
                if (runningkickloopcounter > 15)
                {
                    runningkickloopcounter = 0;
                    isRunning = false;
                    StopDashing();
                    sprite.PlayAnimation(level, fightAnimation, idleanimation);
                }
            }

            // Solid objects are checked even during the running kick, but only while this player
            // is solid to objects.
            if (issolidtoobject)
            {
                foreach (Object obj in fightscene.Objects)
                {
                    Rectangle testbox = CollisionRectangle;
                    if (testbox.Intersects(obj.CollisionRectangle) && obj.Solid)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}

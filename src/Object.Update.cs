/*
 * Advances and draws one game object per frame. Update does nothing while the object is inactive.
 * Otherwise it counts down two timers and fires their events, then either snaps a following object
 * to its holder and returns early, or runs the door state machine. It then applies movement and
 * sound rules for specific type codes and finally sets draw depth from Y. Draw runs separately:
 * for held non-door objects it recomputes position, frame and depth from the holder's per-frame
 * offset tables, then culls against the viewport and draws through the sprite. The activation,
 * respawn, door and interaction methods only change fields that the next Update or Draw reads.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    partial class Object
    {
        /// <summary>
        /// Empty loads this value into timer1, which Update counts down in seconds, so an emptied
        /// object's timer1 reaches zero after 15 seconds of elapsed game time.
        /// </summary>
        const float EMPTY_TIMER_VALUE = 15.0f;

        public void Update( GameTime gameTime)
        {
            if (!IsActive)
            {
                return;
            }

            // Reset every frame, and only the closed and open door states set it again, so a door
            // holds a fixed frame only while at rest and animates freely while opening or closing.
            holdframe = -1;

            // A positive hang marks a hanging object; UpdateHanging keeps hang oscillating around
            // 200.
            if (hang > 0.0f)
            {
                UpdateHanging(gameTime);
            }

            // Elapsed seconds for this frame, for example about 0.0167 at 60 frames per second.
            float pers = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Math.Max clamps at zero so the timer never goes negative. The Reached check then
            // runs on every frame, so whether the event repeats depends on that property and on
            // the event resetting the timer.
            timer1 = Math.Max(0f,timer1 - pers);
            if (ReachedTimer1)
                Timer1Event();

            timer2 = Math.Max(0f, timer2 - pers);
            if (ReachedTimer2)
                Timer2Event();

            // Followers tick their timers above, then copy the holder's position and return,
            // skipping the door logic, the type rules and the final depth assignment.
            if (followsperson)
            {
                position = heldbyperson.Position + drawfollowingpersonat;
                depth = heldbyperson.Position.Y;
                return;
            }
            else if (followsplayer)
            {
                // Depth sits 0.0001 below the player's Y, and the player's height (PositionZ) is
                // added to Y so the object rises with a jumping player.
                depth = heldbyplayer.Position.Y - 0.0001f;
                position = heldbyplayer.Position + drawfollowingplayerat + new Vector2(0.0f, heldbyplayer.PositionZ);
                // After this deactivation, Update returns at its start on later frames, so
                // bringing the object back needs a call such as Activate.
                if (!heldbyplayer.IsAlive || heldbyplayer.IsDown)
                {
                    IsActive = false;
                }
                else
                {
                    isActive = true;
                }
                return;
            }
            else if (isDoor)
            {
                // The cycle is closed, then opening (set by UnlockDoor or OpenDoorToEnter), then
                // open once the sprite reaches dooropenframe, then closing after 2 seconds unless
                // doorstaysopen, then closed once the sprite reaches doorclosedframe. Each sound
                // flag is cleared in the opposite rest state, so each opening or closing plays its
                // sound once.
                switch (thisdoorstate)
                {
                    case DoorState.closed:
                        holdframe = doorclosedframe;
                        doorclosesoundplayed = false;
                        break;
                    case DoorState.opening:
                        if (dooropensoundplayed == false)
                        {
                            // Type 101 uses the electric door sound and every other door uses the
                            // regular one, both at a quarter of the effects volume.
                            if (this.type == 101)
                            {
                                Global.ScreenManager.PlaySound(Global.ScreenManager.electricdooropeningsound, 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                            }
                            else
                            {
                                Global.ScreenManager.PlaySound(Global.ScreenManager.dooropeningsound, 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                            }
                            dooropensoundplayed = true;
                        }

                        // The opening state sets no holdframe, so the sprite animates until it
                        // reaches the open frame.
                        if (sprite.FrameIndex == dooropenframe)
                        {
                            thisdoorstate = DoorState.open;
                            openTime = 2f;
                        }
                        break;
                    case DoorState.open:
                        holdframe = dooropenframe;
                        dooropensoundplayed = false;
                        // Counts down in real seconds; at 60 frames per second the 2-second timer
                        // hits 0 after about 120 frames.
                        openTime = Math.Max(0, openTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
                        if (openTime == 0)
                        {
                            if (!doorstaysopen)
                            {
                                thisdoorstate = DoorState.closing;
                            }
                            else
                            {
                                // Re-arming the timer keeps a door that stays open in the open
                                // state indefinitely.
                                openTime = 2f;
                            }
                        }
                        break;
                    case DoorState.closing:
                        // Only type 101 plays a sound on closing; other types just set the flag.
                        if (doorclosesoundplayed == false)
                        {
                            if (this.type == 101)
                            {
                                Global.ScreenManager.PlaySound(Global.ScreenManager.electricdooropeningsound, 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                            }
                            doorclosesoundplayed = true;
                        }

                        if (sprite.FrameIndex == doorclosedframe)
                        {
                            thisdoorstate = DoorState.closed;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Movement here is a fixed number of pixels per frame, not scaled by elapsed time, so
            // speed depends on frame rate.
            if (type == 176)
            {
                // the helicopter
                if (!HelicopterStopped)
                {
                    position.X -= 2.5f;
                }
                else
                {
                    position.Y -= 0.2f;
                    position.X -= 1.5f;
                }

                // On each wrap from -1000 back to 3000 the living persons are counted. Three
                // riders are added only if fewer than 75 are alive, so 74 alive becomes 77 after
                // the wrap, and the crowd stops growing once it reaches 75.
                if (position.X < -1000)
                {
                    position.X = 3000;

                    int livingpersons = 0;
                    foreach (Person p in fightscene.Persons)
                    {
                        if (p.IsAlive)
                        {
                            livingpersons += 1;
                        }
                    }

                    if (livingpersons < 75)
                    {
                        fightscene.AddHelicopterRider(this, 67, new Vector2(-55.0f, -15.0f));
                        fightscene.AddHelicopterRider(this, 67, new Vector2(-35.0f, -15.0f));
                        fightscene.AddHelicopterRider(this, 67, new Vector2(-15.0f, -15.0f));
                    }

                }

                // This is integer division, so any roll below 100 gives a vertical jitter of 0.
                int ran = fightscene.GetRandom() / 100;
                drawoffset = new Vector2(0, ran);
            }

            // Both types move left by their speed each frame, again not scaled by time, and wrap
            // to 3000 once past -100.
            if (this.type == 177 || this.type == 178)
            {
                // the tracking sniper helicopter, or the ghost captain
                position.X -= this.speed;

                if (position.X < -100)
                {
                    position.X = 3000;
                }

                int ran = fightscene.GetRandom() / 100;
                drawoffset = new Vector2(0, ran);
            }

            if(this.type == 196)
            {
                this.UpdateKidnapperMotorcycle(gameTime);
            }

            if (this.type == 199)
            {
                this.UpdateScrollingCrimsonShiv(gameTime);
            }

            // A sound can only fire while the current frame equals soundtriggerframe. After it
            // fires, the trigger frame is rerolled to 0, 1 or 2 and the wait to 2000–4000 ms; for
            // example a wait roll of 7 gives 7 % 3 = 1, which is 3000 ms.
            if (this.type == 197 || this.type == 198)
            {
                // cowheads and pigheads

                if (this.sprite.FrameIndex == soundtriggerframe)
                {
                    // This uses the integer Milliseconds part of the elapsed time, and time spent
                    // on any other frame is not counted.
                    timeUntilNextSound -= gameTime.ElapsedGameTime.Milliseconds;

                    if(timeUntilNextSound <= 0)
                    {
                        timeUntilNextSound = 2000f;

                        PlayCowSound();
                        
                        int frameroll = fightscene.GetRandom();
                        soundtriggerframe = frameroll % 3;

                        int waitroll = fightscene.GetRandom();
                        waitroll %= 3;
                        timeUntilNextSound = 2000 + (waitroll * 1000);
                    }
                }
            }

            // Depth follows Y, so objects lower on the screen sort as nearer. Followers have
            // already returned and keep the depth they set.
            depth = Position.Y;
        }

        /// <summary>
        /// Alpha rises by 0.005 per call, so it takes about 200 calls to reach 1 regardless of
        /// elapsed time. The color is green scaled by that alpha.
        /// </summary>
        public void UpdateFinaleSky(GameTime gameTime)
        {
            if (skyalpha < 1.0f)
            {
                this.skyalpha += 0.005f;
            }
            
            color = Color.Green * this.skyalpha;
        }

        /// <summary>
        /// The object's X is pinned to layer 7's DrawX so it scrolls with that layer, and the
        /// object it controls is kept 110 right and 20 down from it.
        /// </summary>
        public void UpdateScrollingCrimsonShiv(GameTime gameTime)
        {
            position.X = fightscene.Layers[7].DrawX;
            this.controlsthisobject.Position = Position + new Vector2(110.0f, 20.0f);

            // screen position 141 at position 130

            if (fightscene.PermanentlyCompleted)
            {
                // After the scene is permanently completed, once X falls strictly between 130 and
                // 141, scrolling stops on the auto-scroll animations and on every layer. The
                // stoppedscroll flag makes this happen only once.
                if (position.X > 130.0f && position.X < 141.0f)
                {
                    if (stoppedscroll == false)
                    {
                        stoppedscroll = true;

                        fightscene.StopAutoScrollAnimations();

                        foreach(Layer l2 in fightscene.Layers)
                        {
                            l2.StopScrolling();
                        }
                    }
                    
                }
            }

        }

        /// <summary>
        /// Motion is time-scaled: with speed 100 and direction (1, 0), half a second moves the
        /// object 50 right.
        /// </summary>
        public void UpdateKidnapperMotorcycle(GameTime gameTime)
        {
            float pers = (float)gameTime.ElapsedGameTime.TotalSeconds;

            position.X += this.speed * direction.X * pers;
            position.Y += this.speed * direction.Y * pers;

            if (speed != 0)
            {
                // Leaving the box stops the object for good, since speed 0 skips this check from
                // then on. maxx only applies while moving right.
                if (position.X < minx || (direction.X > 0 && position.X > maxx) || position.Y < miny || position.Y > maxy)
                {
                    speed = 0;
                    direction = new Vector2(0, 0);
                }
            }   
        }

        /// <summary>
        /// Hang moves between 200 − swingamount and 200 + swingamount at swingamount/15 per call,
        /// with a floor of 0.5. Each time a bound is passed, swingamount drops by 7 and the
        /// direction flips. For example, amount 30 gives speed 2; past 230 the amount becomes 23
        /// and the speed about 1.53. Any direction other than exactly 1 or −1 leaves hang
        /// unchanged.
        /// </summary>
        public void UpdateHanging(GameTime gameTime)
        {
            // this function helps the object look like its hanging

            // as it gets farther from 0, the swing speed decreases to zero

            this.swingspeed = (this.swingamount / 15.0f);

            // min of 0.5f
            if (swingspeed < 0.5f)
            {
                swingspeed = 0.5f;
            }

            if (swingdirection == 1.0f)
            {
                hang += swingspeed;

                if (hang > (200.0f + swingamount))
                {
                    this.swingamount -= 7.0f;

                    swingdirection = -1.0f;

                    if(swingspeed < 0.0f)
                    {
                        swingdirection = 0.0f;
                        hang = 200f;
                    }
                }
            }
            else if (swingdirection == -1.0f)
            {
                hang -= swingspeed;

                if (hang < (200.0f - swingamount))
                {
                    this.swingamount -= 7.0f;

                    swingdirection = 1.0f;

                    if (swingspeed < 0.0f)
                    {
                        swingdirection = 0.0f;
                        hang = 200f;
                    }
                }
            }
        }

        /// <summary>
        /// Only objects that are already hanging start swinging. The speed of 5 set here is
        /// recomputed from the amount on the next UpdateHanging call.
        /// </summary>
        public void StartSwinging(float amount, float direction)
        {
            if (hang > 0.0f)
            {
                swingdirection = direction;
                swingspeed = 5.0f;
                this.swingamount = amount;
            }
        }

        /// <summary>
        /// Unlike the ActivateWithPosition variants, this leaves the timers and sprite.time as they
        /// were.
        /// </summary>
        public void Activate()
        {
            sprite.FrameIndex = 0;
            isActive = true;
        }

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

       

        /// <summary>
        /// Restoring both timers to their start values makes the timer events count from scratch on
        /// every reuse.
        /// </summary>
        public void ActivateWithPosition(Vector2 position)
        {
            this.position = position;
            sprite.FrameIndex = 0;
            sprite.time = 0f;
            isActive = true;

            this.timer1 = timer1startval;
            this.timer2 = timer2startval;
        }

        /// <summary>
        /// This sets heldbyperson but not followsperson, so whether Update snaps the object to that
        /// person depends on that flag being set elsewhere.
        /// </summary>
        public void ActivateWithPositionAndPerson(Vector2 position, Person controlledbyperson)
        {
            heldbyperson = controlledbyperson;
            this.position = position;
            sprite.FrameIndex = 0;
            sprite.time = 0f;
            isActive = true;

            this.timer1 = timer1startval;
            this.timer2 = timer2startval;
        }

        /// <summary>
        /// Each call counts as a respawn. The first five set timer1 to 15 seconds; from the sixth
        /// call on, timer1 becomes 9999 seconds (about 2.8 hours), which in practice postpones
        /// Timer1Event.
        /// </summary>
        public void Empty()
        {
            this.isEmpty = true;
            this.timer1 = EMPTY_TIMER_VALUE;

            respawncount += 1;

            if (respawncount > 5)
            {
                timer1 = 9999f;
            }
        }

        /// <summary>
        /// Adds three type-115 riders at x offsets −55, −35 and −15 and marks the object no longer
        /// empty.
        /// </summary>
        public void RespawnRiders()
        {
            fightscene.AddRider(this, 115, new Vector2(-55.0f, -15.0f));
            fightscene.AddRider(this, 115, new Vector2(-35.0f, -15.0f));
            fightscene.AddRider(this, 115, new Vector2(-15.0f, -15.0f));

            isEmpty = false;
        }

        /// <summary>
        /// The iteration is incremented first, so the checks below see the new value. Iterations
        /// 1–5 add 3 fighters, 6–10 add 4, and 11 onward add 5, all 25 below the first boundary's
        /// y.
        /// </summary>
        public void RespawnSurvivalFighters()
        {
            fightscene.CurrentSurvivalIteration += 1;

            fightscene.AddSurvivalFighter(new Vector2(250.0f, fightscene.Boundaries[0].y + 25));
            fightscene.AddSurvivalFighter(new Vector2(230.0f, fightscene.Boundaries[0].y + 25));
            fightscene.AddSurvivalFighter(new Vector2(260.0f, fightscene.Boundaries[0].y + 25));

            if (fightscene.CurrentSurvivalIteration > 5)
            {
                fightscene.AddSurvivalFighter(new Vector2(270.0f, fightscene.Boundaries[0].y + 25));
            }

            if (fightscene.CurrentSurvivalIteration > 10)
            {
                fightscene.AddSurvivalFighter(new Vector2(210.0f, fightscene.Boundaries[0].y + 25));
            }

            isEmpty = false;
        }

        /// <summary>
        /// While inactive, both Update and Draw do nothing.
        /// </summary>
        public void Deactivate()
        {
            isActive = false;
        }

        /// <summary>
        /// Nothing changes unless PlayerCanEnterDoor. The door only starts opening straight away if
        /// openwhenunlocked is set.
        /// </summary>
        public void UnlockDoor()
        {
            if (PlayerCanEnterDoor)
            {
                this.DoorIsLocked = false;
                AllowPlayerToEnterDoor();
                if (openwhenunlocked)
                {
                    thisdoorstate = DoorState.opening;
                }
            }
        }

        public void OpenDoorToEnter()
        {
            // Doors that stay open are not pushed into the opening state by this call.
            if (!doorstaysopen)
            {
                thisdoorstate = DoorState.opening;
            }
        }

        /// <summary>
        /// Most cases stop vibration, start a cutscene for the interacting player, turn off further
        /// interaction and flag controlsthisobject for destruction. Type 202 also completes the
        /// level. For type 34 on any other scene type nothing happens and the object stays
        /// interactable.
        /// </summary>
        public void InteractWithObject(PlayerIndex playerindex)
        {
            // for doors and certain special objects
            switch (this.type)
            {
                case 201: // the huge creation
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 6, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 275:
                    fightscene.StopVibrationAllPlayers();
                    // new cutscene here, crack in wall, then next level
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 31, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 276:
                    fightscene.StopVibrationAllPlayers();
                    // new cutscene here, senor stupors truth
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 32, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 277:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 33, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 202: // the alien pod
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 7, false);
                    fightscene.LevelComplete(4);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 203:
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 8, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 204: // the final radio in Planet of the Pigheads
                    fightscene.StopVibrationAllPlayers();
                    Global.ScreenManager.StartCutSceneAnimation(playerindex, 9, false);
                    playerCanInteractWith = false;
                    controlsthisobject.Destroy = true;
                    break;
                case 34: 
                    if (fightscene.Type == 32)
                    {
                        // Every type-33 object in the scene plays its held animation.
                        foreach (Object o in fightscene.Objects)
                        {
                            if (o.Type == 33)
                            {
                                o.PlayHeldAnimation();
                            }
                        }

                        fightscene.backgroundSoundInstance2FadeInProgress = true;
                        fightscene.StopCountdownTimer();
                        fightscene.AdvanceProgressLine();
                        playerCanInteractWith = false;
                        controlsthisobject.Destroy = true;
                    }
                    else if (fightscene.Type == 138)
                    {
                        foreach (Trap t in fightscene.Traps)
                        {
                            t.TurnOff();
                        }

                        playerCanInteractWith = false;
                        controlsthisobject.Destroy = true;
                    }
                    else if (fightscene.Type == 49)
                    {
                        fightscene.ShakeSpeedupOn = false;
                        fightscene.ShakeAmount = 3;
                        fightscene.StopCountdownTimer();
                        fightscene.AdvanceProgressLine();
                        playerCanInteractWith = false;
                        controlsthisobject.Destroy = true;
                    }
                    break;
                default:
                    break;
            }

            
        }

        public void PlayHeldAnimation()
        {
            // specific one of these
            this.sprite.PlayAnimation(level, heldAnimation, 0);
        }

        /// <summary>
        /// Source width 128 over a frame width of 64 gives two frames at 0.25 s each, looping.
        /// </summary>
        public void LowBattery()
        {
            // for the battery
            this.heldAnimation = new ObjectAnimation(2, new Rectangle(1659, 1721, 128, 64), new Rectangle(0, 0, 64, 64), 0.25f, true);
            this.sprite.PlayAnimation(level, heldAnimation, 0, drawscale);
        }

        /// <summary>
        /// Source width 64 over frame width 64 gives a single frame.
        /// </summary>
        public void FullyCharged()
        {
            // for the battery
            this.heldAnimation = new ObjectAnimation(2, new Rectangle(1787, 1721, 64, 64), new Rectangle(0, 0, 64, 64), 1f, true);
            this.sprite.PlayAnimation(level, heldAnimation, 0, drawscale);
        }

        public void NormalCharge()
        {
            int whichline = 0;
            int ran = fightscene.GetRandom();

            if (ran < 25)
            {
                whichline = 1;
            }
            else if (ran < 50)
            {
                whichline = 2;
            }
            else if (ran < 75)
            {
                whichline = 3;
            }

            // for the battery
            this.sprite.PlayAnimation(level, objectAnimation, whichline, drawscale);
        }

        

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (IsActive && !isDoor)
            {
                // Reset again here, so a door's held frame from Update survives only because doors
                // skip this block.
                holdframe = -1;

                if (!followsperson && !followsplayer)
                {
                    if (isHeldByPlayer)
                    {
                        // The sign flips the per-frame X offset so the object stays on the hand
                        // side when the holder faces the other way.
                        if (heldbyplayer.Flip == SpriteEffects.None)
                        {
                            heldoffsetx = -1;
                        }
                        else
                        {
                            heldoffsetx = 1;
                        }

                        // The offsets are looked up by the holder's current animation and frame,
                        // so the object tracks the hand as it animates. The holder's height and
                        // liftoffset are added to Y.
                        position.X = heldbyplayer.Position.X + (heldoffsetx * heldbyplayer.Sprite.Animation.ObjectXOffsetFrameArray[heldbyplayer.Sprite.Playing][heldbyplayer.Sprite.FrameIndex]);
                        position.Y = heldbyplayer.Position.Y + heldbyplayer.Sprite.Animation.ObjectYOffsetFrameArray[heldbyplayer.Sprite.Playing][heldbyplayer.Sprite.FrameIndex] + heldbyplayer.PositionZ + liftoffset;

                        if (isBlunt || isBaton || isKnife || isGun)
                        {
                            this.sprite.PlayAnimation(level, heldAnimation);  
                        }

                        if (!animatewhenheld)
                        {
                            // Unless animatewhenheld, the object's frame is mapped from the
                            // holder's frame through the same table.
                            holdframe = heldbyplayer.Sprite.Animation.ObjectFrameToFrameArray[heldbyplayer.Sprite.Playing][heldbyplayer.Sprite.FrameIndex];
                        }

                        if (!cantflip)
                        {
                            flip = heldbyplayer.Flip;
                        }

                        // This is 0.0001 above the player's Y, while a player-following object
                        // sits 0.0001 below.
                        depth = heldbyplayer.Position.Y + 0.0001f;
                    }

                    if (isHeldByPerson)
                    {
                        // animatewhenheld is for the wheelchair, makes it draw differently, as the person zooms around

                        if (heldbyperson.Flip == SpriteEffects.None)
                        {
                            heldoffsetx = -1;
                        }
                        else
                        {
                            heldoffsetx = 1;
                        }

                        // Persons read the offset tables from Global.AnimationManager rather than
                        // from their own sprite animation.
                        position.X = heldbyperson.Position.X + (heldoffsetx * Global.AnimationManager.ObjectXOffsetFrameArray[heldbyperson.Sprite.Playing][heldbyperson.Sprite.FrameIndex]);
                        position.Y = heldbyperson.Position.Y + Global.AnimationManager.ObjectYOffsetFrameArray[heldbyperson.Sprite.Playing][heldbyperson.Sprite.FrameIndex] + heldbyperson.PositionZ + liftoffset + heldbyperson.HeldObjectDrawOffset + 1.0f;

                        if (isBlunt || isBaton || isKnife || isGun || isMolotov || isSign)
                        {
                            // Signs play their held animation; molotovs are listed but skip it.
                            if(!isMolotov) this.sprite.PlayAnimation(level, heldAnimation);
                        }

                        // Each person gets a 0.001 depth band and the object sits near its top.
                        // For example, Y 300 and PersonNumber 2 give 300.00299.
                        depth = heldbyperson.Position.Y + (heldbyperson.Sprite.PersonNumber) * 0.001f + 0.00099f;

                        if (!animatewhenheld)
                        {
                            holdframe = Global.AnimationManager.ObjectFrameToFrameArray[heldbyperson.Sprite.Playing][heldbyperson.Sprite.FrameIndex];
                        }

                        if (isBaton) // if i put another certain thing for this, the animation would work too
                        {
                            PersonAnimationPlayer spriteplay = heldbyperson.Sprite;
                            // While the person plays animation 8 or 34, the baton drops the
                            // per-frame offset, sits at the person's X and holds frame 0.
                            if (spriteplay.Playing == 8 || heldbyperson.Sprite.Playing == 34)
                            {
                                position.X = heldbyperson.Position.X;
                                position.Y = heldbyperson.Position.Y + heldbyperson.PositionZ + liftoffset + heldbyperson.HeldObjectDrawOffset + 1.0f;
                                holdframe = 0;
                            }
                        }

                        if (!cantflip)
                        {
                            flip = heldbyperson.Flip;
                        }
                    }
                }

            }

            if (IsActive)
            {
                // Type 180 is never drawn here.
                if (type == 180)
                {
                    // electricattackanim is diff
                    // this is just the animation used to check its timing
                }
                else 
                {
                    

                    // only draw if this object is in the viewport and active

                    if (Position.X + objectAnimation.FrameWidth >= (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
                    {
                        // probably draw it

                        if (Position.X - objectAnimation.FrameWidth <= (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
                        {

                            // they live vision on offscreen grenades
                            if (!fightscene.TheyLiveVisionOn || type == 150 || type == 131 || type == 132 || type == 124 || type == 125 || type == 120 || type == 121 || type == 122 || type == 123 || type == 279 || type == 118 || type == 193 || type == 194 || type == 119 || type == 287 || type == 288 || type == 289 || type == 277 || type == 274 || type == 283)
                            {
                                // The object is kept only if its right edge, Position.X plus the
                                // frame width, is past the viewport's left edge and its left edge
                                // is before the right edge, both in world units. For example,
                                // camera 400, zoom 2, viewport X 0 and width 1280 give a range of
                                // 200 to 840, widened by the frame width. Draw is used when
                                // TheyLive vision is off or the type is in the list; all other
                                // types use Draw2.
                                sprite.Draw(gameTime, spriteBatch, position + drawoffset, flip, color, rotate, depth + depthoffset + falldepthoffset, holdframe, hang);
                            }
                            else
                            {

                                sprite.Draw2(gameTime, spriteBatch, position + drawoffset, flip, color, rotate, depth + depthoffset + falldepthoffset, holdframe, hang);
                            }


                            // The shadow is drawn only when the object is not held. The origin
                            // (17, 4) centres the 37×9 shadow rectangle, and depth minus 50 puts
                            // it well apart from the object.
                            if (drawshadow && !isHeldByPerson && !isHeldByPlayer)
                            {
                                // weird workaround to get the shadow to not be halfway offscreen
                                spriteBatch.Draw(Global.ScreenManager.Shadow, new Vector2(position.X, heldbyy + drawshadowy), new Rectangle(0, 0, 37, 9), Color.White, 0f, new Vector2(17, 4), drawshadowscale, SpriteEffects.None, depth + depthoffset - 50);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This skips the held positioning and viewport culling that Draw does, and draws only
        /// finite, active objects.
        /// </summary>
        public void Draw2(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (isFinite && IsActive)
            {
                sprite.Draw2(gameTime, spriteBatch, position + drawoffset, flip, color, rotate, depth + depthoffset + falldepthoffset, holdframe, hang);
            }
        }

        public void StoreObjectNumber(int num)
        {
            // The number is stored on the sprite, not on the object.
            sprite.ObjectNumber = num;
        }
    }
}

/*
 * Moves a Person each frame, chooses its next AI action, and handles being grabbed, thrown or
 * blocked. ApplyPhysics turns movementx/movementy into a per-frame displacement. DoJump shapes the
 * vertical velocity, and Land and Solidify settle the person when they reach ground level.
 * MakeAIChoice resets the state timers, then dispatches by docility, side, follows and Strategy to
 * choice methods that draw from fightscene.GetRandom and call the Start* methods. The grab and
 * throw methods share heldby, heldoffsetx/heldoffsety, isHeld and isHoisted, which GrabbedByPlayer
 * sets and the release and throw methods later read. The boss and move methods overwrite stat
 * fields, animations and the stateTime/senseTime timers.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace ValtaRa
{
    /// <summary>
    /// Selects which AIChoice method MakeAIChoice runs for an enemy with no follows; any value
    /// outside the three named ones falls back to the thug choice.
    /// </summary>
    enum Strategy { thug, ninja, stripper };
    /// <summary>
    /// Only AIChoiceStripper reads this; an enraged person goes back to neutral on a high roll.
    /// </summary>
    enum Attitude { neutral, enraged };

    partial class Person
    {
        #region phy

        /// <summary>
        /// Runs once per update. Horizontal displacement is rebuilt from scratch each call, so
        /// there is no horizontal momentum between frames. Vertical (Z) velocity does carry over
        /// and is integrated only while airborne. A blocked move is undone as a whole rather than
        /// slid along the obstacle.
        /// </summary>
        public void ApplyPhysics(GameTime gameTime)
        {
            // Every speed below is multiplied by this, which makes movement depend on time rather
            // than frame count.
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Base velocity is a combination of horizontal movement control and
            // acceleration downward due to gravity.
            velocity = new Vector2(0, 0);
            // Gravity adds to velocityZ, and positive Z points toward the ground, since PositionZ
            // > 0 triggers Land. For example, at 60 frames per second elapsed is about 0.0167, so
            // velocityZ grows by GravityAcceleration * 0.0167 per frame until MaxFallSpeed caps
            // it. -500 bounds the upward speed.
            velocityZ = MathHelper.Clamp(velocityZ + GravityAcceleration * elapsed, -500f, MaxFallSpeed);

            // DoJump can replace the gravity result with a launch velocity while a jump is in
            // progress.
            velocityZ = DoJump(velocityZ, gameTime);

            // Once the person is more than 40 units up (negative Z), a falldepthoffset still
            // holding -1000 is set to 0.
            if (falldepthoffset == -1000 && PositionZ < -40)
                falldepthoffset = 0;

            // Saved so that a collision later in this call can undo the whole move.
            Vector2 oldPosition = this.Position;

            // A dash attack moves only along X and ignores movementy.
            if (this.currentstate == PersonState.dashattacking)
                velocity.X += movementx * dashattackspeed * elapsed;
            else if (isRunning == false)
            {
                // The value is already a displacement, not a speed. With movementx 1, WalkSpeed 50
                // and elapsed 0.0167, X moves about 0.83 units this frame.
                velocity.X += movementx * this.WalkSpeed * elapsed;
                velocity.Y += movementy * this.WalkSpeed * elapsed;
            }
            else
            {
                velocity.X += movementx * this.RunSpeed * elapsed;
                velocity.Y += movementy * this.RunSpeed * elapsed;
            }
            #region knockback
            // Knockback triples this frame's displacement, so the 0.83 example becomes about 2.5
            // units.
            if (this.IsKnockedBack)
            {
                velocity *= 3f;
            }
            #endregion

            Position += velocity;
            
            // On the ground velocityZ is still computed, but it does not change PositionZ.
            if (this.IsOnGround == false)
                this.PositionZ += velocityZ * elapsed;
            
            // A PositionZ below ground level (> 0) is snapped back to 0 by Land.
            if (this.PositionZ > 0)
                this.Land();
            
            // Both tests run at the new position. On a hit, X and Y are both reverted, so a
            // diagonal move that is blocked on one axis is lost on both.
            if (TestCollisions() || TestUnwalkableAreas())
            {
                // A person escaping a corner keeps running through collisions.
                if (currentstate != PersonState.escapecorner)
                    isRunning = false;
                this.Position = oldPosition; // Revert the player to their position before the update.

                this.velocity.X = 0;
                if (this.currentstate == PersonState.dashattacking)
                    EndDashAttack(true);

                // This second collision test runs at the restored position. If the person still
                // overlaps while solid, they turn non-solid and get attemptsolidifyTime 1, the
                // same pair that Desolidify sets.
                if (this.isSolid && TestCollisions())
                {
                    isSolid = false;
                    attemptsolidifyTime = 1f;
                }

                this.velocity.Y = 0;
            }
            // While escaping a corner, Y is pinned to its old value even when nothing collided, so
            // only horizontal motion survives.
            if (this.currentstate == PersonState.escapecorner)
                this.position.Y = oldPosition.Y;

            // In endless-loop scenes, someone who drifts more than 50 units left of
            // Boundaries[2].x reappears at Boundaries[3].x on one of three rows. For example, a
            // roll of 70 gives row +15, 50 gives +25 and 10 gives +35 below Boundaries[0].y.
            if (endlessloop)
            {
                if (this.position.X < fightscene.Boundaries[2].x - 50)
                {
                    this.position.X = fightscene.Boundaries[3].x;
                    int randomy = fightscene.GetRandom();
                    if (randomy > 66)
                        position.Y = fightscene.Boundaries[0].y + 15;
                    else if (randomy > 33)
                        position.Y = fightscene.Boundaries[0].y + 25;
                    else
                        position.Y = fightscene.Boundaries[0].y + 35;
                }
            }

            if (position.Y < fightscene.Boundaries[0].y)
                position.X = position.X;
        }


        #region jump
        /// <summary>
        /// While animation 130 (the non-96 ThrowHuge animation) plays, jump handling is skipped
        /// entirely and gravity's value passes through. A jump starts when jumping is set and the
        /// person is on the ground. jumpTime then accumulates, but jumping is cleared as the jump
        /// begins, so on a later call the launch continues only if jumping has been set again;
        /// otherwise jumpTime returns to 0.
        /// </summary>
        private float DoJump(float velocityZ, GameTime gameTime)
        {
            if (sprite.Playing == 130)
            {
                return velocityZ;
            }

            if (jumping)
            {
                if (IsOnGround || jumpTime > 0.0f) // Begin or continue a jump
                {
                    isOnGround = false;
                    jumping = false;

                    jumpTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    sprite.PlayAnimation(level, fightAnimation, 15);
                }

                // The launch velocity applies only inside (0, MaxJumpTime]. Past that, jumpTime
                // resets and gravity alone acts.
                if (0f < jumpTime && jumpTime <= MaxJumpTime)
                {
                    // The small exponent makes lift fall off very fast. At jumpTime/MaxJumpTime =
                    // 0.01, mult is about 1 - 0.794 = 0.206; at 0.5 it is about 1 - 0.966 = 0.034;
                    // at 1 it is 0.
                    float mult = 1 - (float)Math.Pow(jumpTime / MaxJumpTime, 0.05f);
                    velocityZ = JumpLaunchVelocity * mult;
                }
                else
                    jumpTime = 0.0f;
            }
            else
                jumpTime = 0.0f;

            return velocityZ;
        }
        #endregion
        /// <summary>
        /// Grounds the person, plays the stomp feedback once for a drop, ends any dash, then
        /// resolves in priority order: deferred death, then a fatal fall, then the normal landing
        /// animation with a solidify attempt.
        /// </summary>
        public void Land()
        {
            PositionZ = 0;
            isOnGround = true;
            isJumpingOntoYacht = false;
            isRidingInVan = false;

            // The effect needs both flags. Clearing playSoundAndVibrateWhenLand means the
            // vibration and stomp sound happen at most once until it is set again; type 198 plays
            // the sound at double volume (0.5 instead of 0.25).
            if (isDropping && playSoundAndVibrateWhenLand)
            {
                fightscene.StartVibrationAllPlayers(500, 0.75f, 0f);
                float num = 0.25f;
                if (this.type == 198)
                    num = 0.5f;
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemystomp, num * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                playSoundAndVibrateWhenLand = false;
            }
            isDropping = false;

            // Passes false here, while the collision paths in this class pass true.
            EndDashAttack(false);

            if (deathdeferred)
                Killed();
            else if (felltodeath)
            {
                // The current health is passed as the stomp amount, and felltodeath is cleared so
                // the next landing does not repeat the hit.
                HitByStomp(KilledBy, health, 63);
                felltodeath = false;
            }
            else if (sprite.Playing != 8 && sprite.Playing != 9)
            {
                sprite.PlayAnimation(level, fightAnimation, 66);
                stateTime = 0.13f;
                
                Solidify();
            }
        }
        /// <summary>
        /// Decides whether the person blocks others. Docile people are never solid. Overlap, an
        /// unwalkable spot, fleeing or kidnapping leave the person non-solid with
        /// attemptsolidifyTime 1; otherwise they become solid.
        /// </summary>
        public void Solidify()
        {
            if (this.isDocile)
            {
                isSolid = false;
            }
            else if (TestSolidifyCollisions() || this.TestUnwalkableAreas() || isFleeing || currentstate == PersonState.kidnapping)
            {
                this.attemptsolidifyTime = 1;
                isSolid = false;
            }
            else
                isSolid = true;
        }
        /// <summary>
        /// Sets the same pair as a failed Solidify, without running its checks.
        /// </summary>
        public void Desolidify()
        {
            attemptsolidifyTime = 1;
            isSolid = false;
        }
        #endregion

        #region collide
        /// <summary>
        /// The guard clauses let scripted states, fleeing or kidnapping people, and anyone playing
        /// animation 55 (the cocktail-holding animation from AddCocktail) pass through others
        /// unchanged. A charge in progress is stopped before the reaction is chosen.
        /// </summary>
        public void CollideWithPerson(Person collidingwith)
        {
            if (sprite.Playing == 55)
                return;

            if (currentstate == PersonState.movetospot || currentstate == PersonState.waitinline)
                return;

            if (currentstate == PersonState.waitforrange)
                return;

            if (isFleeing || currentstate == PersonState.kidnapping)
                return;

            if (sprite.Playing == chargeAnimation)
                EndDashAttack(true);

            // If either side is not an enemy, the person waits instead of flanking.
            if (isEnemy == false || collidingwith.IsEnemy == false)
            {
                this.stateTime = 1;
                this.StartWait();
            }
            else
            {
                // A person who is already flanking has the remaining stateTime capped at 2.25
                // before StartFlank is called again.
                if (currentstate == PersonState.flank)
                {
                    if (stateTime > 2.25)
                        stateTime = 2.25f;
                }

                this.StartFlank();
            }
        }

        /// <summary>
        /// People who start behind a door ignore objects while waiting for range or walking out.
        /// Otherwise each collision stops the dash and feeds a stuck counter.
        /// </summary>
        public void CollideWithObject()
        {
            if (startsbehinddoor)
            {
                if (currentstate == PersonState.waitforrange || currentstate == PersonState.walkingout)
                    return;
            }

            EndDashAttack(true);

            // Hitting an object twice at exactly the same position counts as stuck: the person
            // goes non-solid with a 0.25 retry and attacks straight away.
            if (Position == stuckonobjectposition)
            {
                this.attemptsolidifyTime = 0.25f;
                isSolid = false;
                StartAttack();
                return;
            }
            else
            {
                // A new collision spot is remembered and the person waits. Counts 1 to 5 only
                // wait, and the 6th recorded spot also triggers the non-solid attack below.
                stuckonobjectposition = Position;
                currentstate = PersonState.wait;
                stuckonobjectcount++;
            }
            if (stuckonobjectcount > 5)
            {
                this.attemptsolidifyTime = 0.25f;
                isSolid = false;
                StartAttack();
            }
        }
        #endregion

        #region state
        private void ChangeState(PersonState newstate)
        {
            currentstate = newstate;
        }
        /// <summary>
        /// Runs when the current state needs a new decision. Early exits cover talking (which moves
        /// to waitforrange) and being down (which waits). Allies that are targeting a player switch
        /// to the nearest enemy first. For holding, waitforrange, fleeing and kidnapping, the state
        /// and timers are left untouched.
        /// </summary>
        public void MakeAIChoice()
        {
            if (currentstate == PersonState.talk)
            {
                ChangeState(PersonState.waitforrange);
                return;
            }

            if (isEnemy == false)
            {
                if (currenttargetisplayer == true)
                    TargetEnemy();
            }

            if (IsDown)
            {
                ChangeState(PersonState.wait);
                return;
            }
            else
            {
                this.isRunning = false;
            }

            if (currentstate != PersonState.holdingplayer && currentstate != PersonState.waitforrange && isFleeing == false && currentstate != PersonState.kidnapping)
            {
                int random = fightscene.GetRandom();
                knockbackTime = 0;
                // This is integer division, so rolls 0 to 49 give 2 seconds and 50 to 99 give 3;
                // senseTime is a third of that, e.g. 1 second for 3.
                stateTime = 2 + random / 50;

                this.senseTime = stateTime / 3f;

                if (isDocile)
                {
                    if (this.isTalker)
                    {
                        this.currentstate = PersonState.talk;
                    }
                    else if (isRunner)
                    {
                        this.currentstate = PersonState.flee;
                    }
                    else
                    {
                        // A docile person who neither talks nor runs walks left when the roll is
                        // under 75, and otherwise takes a quarter-length wait.
                        if (fightscene.GetRandom() < 75)
                        {
                            this.currentstate = PersonState.walkleft;
                        }
                        else
                        {
                            this.StartWait();
                            this.stateTime /= 4;
                        }
                    }
                }
                else if (isEnemy == false)
                {
                    this.StartAttack();
                }
                else if (this.follows > 0)
                {
                    if (type == 118)
                        this.StartZombieAttack();
                    else
                        this.StartAttack();
                }
                else
                {
                    switch (strategy)
                    {
                        case Strategy.ninja:
                            this.AIChoiceNinja();
                            break;
                        case Strategy.stripper:
                            this.AIChoiceStripper();
                            break;
                        case Strategy.thug:
                            this.AIChoiceThug();
                            break;
                        default:
                            this.AIChoiceThug();
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// One roll drives everything. Under 80 is offensive: snipe if snipetendancy is positive;
        /// for type &gt; 3, a charge only when the same roll is under 10, otherwise an attack. 80
        /// to 89 gives a quarter-length wait, and 90 and up defends.
        /// </summary>
        private void AIChoiceThug()
        {
            int random = fightscene.GetRandom();
            if (random < 80)
            {
                if (this.snipetendancy > 0)
                {
                    this.StartSnipe();
                }
                else if (this.type > 3)
                {
                    if (random < 10)
                        this.StartCharge();
                    else
                        this.StartAttack();
                }
                else
                {
                    this.StartAttack();
                }
            }
            else if (random < 90)
            {
                this.StartWait();
                this.stateTime /= 4;
            }
            else
            {
                this.StartDefend();
            }
        }
        /// <summary>
        /// Matches AIChoiceThug except that the wait branch triples stateTime instead of quartering
        /// it. A 3-second stateTime left by StartWait becomes 9 here versus 0.75 for a thug.
        /// </summary>
        private void AIChoiceNinja()
        {
            int random = fightscene.GetRandom();
            if (random < 80)
            {
                if (this.snipetendancy > 0)
                {
                    this.StartSnipe();
                }
                else if (this.type > 3)
                {
                    if (random < 10)
                        this.StartCharge();
                    else
                        this.StartAttack();
                }
                else
                {
                    this.StartAttack();
                }
            }
            else if (random < 90)
            {
                this.StartWait();
                this.stateTime *= 3;
            }
            else
            {
                this.StartDefend();
            }
        }
        /// <summary>
        /// Neutral behaves like the thug choice, but it has no defend branch, so rolls of 80 and up
        /// wait. Enraged attacks below 80 and waits from 80 to 89. Rolls of 90 and up calm the
        /// person: the stats are rewritten and no action is started this turn.
        /// </summary>
        private void AIChoiceStripper()
        {
            int random = fightscene.GetRandom();
            switch (this.attitude)
            {
                case Attitude.neutral:
                    if (random < 80)
                    {
                        if (this.snipetendancy > 0)
                        {
                            this.StartSnipe();
                        }
                        else if (this.type > 3)
                        {
                            if (random < 10)
                                this.StartCharge();
                            else
                                this.StartAttack();
                        }
                        else
                        {
                            this.StartAttack();
                        }
                    }
                    else
                    {
                        this.StartWait();
                        this.stateTime /= 4;
                    }
                    break;
                case Attitude.enraged:
                    if (random < 40)
                        this.StartAttack();
                    else if (random < 80)
                        this.StartAttack();
                    else if (random < 90)
                    {
                        this.StartWait();
                        this.stateTime /= 4;
                    }
                    else
                    {
                        // Once the attitude is neutral, later calls use the neutral branch until
                        // something else sets it to enraged.
                        this.attitude = Attitude.neutral;
                        this.WalkSpeed = 50;
                        this.attack_spindash = 20;
                        this.senseTime2 = 2;
                        this.CounterAttack = 15;
                        this.StrikeDefense = 12;
                        this.JumpKickDefense = 40;
                        this.maxsenseTime2 = 0.75f;
                        this.maxsenseTime = 0.35f;

                    }
                    break;
            }
        }
        /// <summary>
        /// Switches this person to the ranged profile before sniping. NinjaStartAttack sets the
        /// mirrored melee profile, so alternating between the two flips all four fields.
        /// </summary>
        public void NinjaStartSnipe()
        {
            this.snipetendancy = 100;
            this.throwsninjastars = true;
            this.attack_flashkick = 0;
            this.CounterAttack = 30;
            this.StartSnipe();
        }

        public void NinjaStartAttack()
        {
            this.snipetendancy = 0;
            this.throwsninjastars = false;
            this.attack_flashkick = 100;
            this.CounterAttack = 10;
            this.StartAttack();
            // The jumping dash kick is prepared only when the hands are free.
            if (this.isHoldingObject == false)
                this.CockJumpingDashKick();
        }
        #endregion
        #region progress
        /// <summary>
        /// Anyone behind the new progress line becomes alert; a motorcycle rider also starts moving
        /// at speed 22 under autoscroll, or 10 otherwise. progressline itself is not changed here.
        /// </summary>
        public void TestProgress(float newline)
        {
            if (progressline < newline)
            {
                isAlert = true;
                if (currentstate == PersonState.ridingmotorcycle)
                {
                    if (fightscene.IsAutoScroll)
                        StartMotorcycle(new Vector2(-15, 0), 22);
                    else
                        StartMotorcycle(new Vector2(-15, 0), 10);
                }
            }
        }
        #endregion
        #region targets
        /// <summary>
        /// Returns the position of the nearest entry in fightscene.Players without checking
        /// IsAlive. With no players it returns (0, 0); on a distance tie the earlier player wins
        /// because the test is strictly less-than.
        /// </summary>
        public Vector2 FindClosest()
        {
            float shortestDistance = 1000000000;
            Vector2 whichplayerisclosest = new Vector2(0, 0);
            
            foreach (Player player in fightscene.Players)
            {
                float distance = Vector2.Distance(this.position, player.Position);
                if (distance < shortestDistance)
                {
                    shortestDistance = distance;
                    whichplayerisclosest = player.Position;
                }
            }
            return whichplayerisclosest;
        }
        /// <summary>
        /// Type 111 keeps its current target.
        /// </summary>
        public void TargetFriend(Person newtarget)
        {
            if (this.Type == 111)
                return;

            this.CurrentTargetIsPlayer = false;
            this.CurrentPersonTarget = newtarget;
        }
        /// <summary>
        /// CurrentTargetIsPlayer is set before the search. The search starts at index 0 and takes
        /// the first living player, wrapping at PlayersCount; after six steps it gives up and
        /// leaves CurrentPlayerTarget unchanged. For example, with player 0 dead and player 1
        /// alive, the target becomes 1.
        /// </summary>
        public void TargetPlayer()
        {
            this.CurrentTargetIsPlayer = true;
            int playeramount = fightscene.PlayersCount;

            int newtarget = 0;
            int whilecounter = 0;
            while (fightscene.Players[newtarget].IsAlive == false)
            {
                newtarget++;
                whilecounter++;
                if (whilecounter > 5)
                    return;

                // The wrap happens after the increment and before the next index, so the index
                // stays below PlayersCount.
                if (newtarget >= playeramount)
                    newtarget = 0;
            }

            this.CurrentPlayerTarget = newtarget;
        }
        /// <summary>
        /// This overload sets only the index, from the player's logicalGamerIndex, and leaves
        /// CurrentTargetIsPlayer as it is.
        /// </summary>
        private void TargetPlayer(Player whichplayer)
        {
            this.CurrentPlayerTarget = whichplayer.logicalGamerIndex;
        }
        /// <summary>
        /// Only allies search. The nearest person within 1000 units who is alive, alert and an
        /// enemy becomes the target. If none qualifies, target stays Persons[0]; the check below
        /// then makes the person wait 1 second unless Persons[0] itself qualifies.
        /// </summary>
        private void TargetEnemy()
        {
            this.currenttargetisplayer = false;
            if (this.isEnemy == false)
            {
                float distance = 1000;
                float shortestdistance = distance;
                Person target = fightscene.Persons[0];

                foreach (Person person in fightscene.Persons)
                {
                    distance = Vector2.Distance(this.Position, person.Position);
                    if (distance < shortestdistance)
                        if (person.IsAlive && person.IsAlert && person.IsEnemy)
                        {
                            target = person;
                            shortestdistance = distance;
                        }
                }

                this.currentpersontarget = target;

                if (currentpersontarget == null || currentpersontarget.IsAlert == false || currentpersontarget.IsAlive == false || currentpersontarget.IsEnemy == false)
                {
                    this.StartWait();
                    this.stateTime = 1;
                }
            }
        }

        /// <summary>
        /// Turns an enemy into an ally: no cocktails, no grabs, 15 more walking speed, attack with
        /// stateTime 5, one more conversion for the scene, and a heart icon 40 units above.
        /// fightscene.TestProgress runs last, after the side change.
        /// </summary>
        public void SwitchSides()
        {
            isEnemy = false;
            this.CurrentTargetIsPlayer = false;
            if (throwscocktails == true)
                throwscocktails = false;

            grab_probabilty = 0;
            WalkSpeed += 15;

            stateTime = 5f;
            StartAttack();

            fightscene.Conversions += 1;
            if (hearticon.IsActive == false)
                hearticon.ActivateWithPosition(new Vector2(position.X, position.Y - 40));

            fightscene.TestProgress();
        }

        /// <summary>
        /// Each offset comes from its own roll. Rolls under 33, under 66, and 66 or more give Y
        /// offsets -5/0/5 and X offsets -7/0/7; for example, rolls 20 then 70 give Y -5 and X 7.
        /// The target is always Persons[17].
        /// </summary>
        public void SickWorkerSwitchSides()
        {
            isEnemy = false;
            CurrentTargetIsPlayer = false;
            currentstate = PersonState.attack;
            isRunning = false;
            if (sprite.Playing == chargeAnimation)
                EndDashAttack(true);

            int rand = fightscene.GetRandom();
            if (rand < 33)
                randomoffsety = -5;
            else if (rand < 66)
                randomoffsety = 0;
            else
                randomoffsety = 5;

            rand = fightscene.GetRandom();
            if (rand < 33)
                randomoffsetx = -7;
            else if (rand < 66)
                randomoffsetx = 0;
            else
                randomoffsetx = 7;

            stateTime = 5f;
            CurrentPersonTarget = fightscene.Persons[17];
            fightscene.TestProgress();
        }
        #endregion
        #region awake

        /// <summary>
        /// A flee request returns early through StartFlee, which skips every wake-up effect below.
        /// The exception is type 138 while GameConditions[1] is 0, which attacks instead. The rest
        /// runs in order: state and timers, boss registration, controlled animals and drones,
        /// motorcycle start, ally targeting, then per-type scene effects.
        /// </summary>
        public virtual void WakeUp(PersonState newstate, int time)
        {
            if (newstate == PersonState.flee)
            {
                if (Type == 138 && Global.GameConditions[1] == 0)
                {
                    newstate = PersonState.attack;
                }
                else
                {
                    StartFlee(false);
                    return;
                }
            }

            currentstate = newstate;
            stateTime = time;
            senseTime = 1;
            isAlert = true;

            if (this.IsBoss)
            {
                fightscene.WhoIsBoss = this;
                fightscene.IsBossActive = true;
            }

            if (controlsbirds)
                WakeUpBirds();

            WakeUpDrones();

            if (currentstate == PersonState.ridingmotorcycle)
            {
                // The motorcycle speed scales with the scroll speed, e.g. autoscrollspeed 115
                // gives 22 * 0.5 = 11.
                float vel = 22f * (fightscene.autoscrollspeed / 230f);
                if (fightscene.IsAutoScroll)
                    StartMotorcycle(new Vector2(-15, 0), vel);
                else
                    StartMotorcycle(new Vector2(-15, 0), 10);
            }

            if (controlsskunks)
                WakeUpSkunks();

            if (controlscats)
                WakeUpCats();

            if (!isEnemy && newstate == PersonState.attack)
                TargetEnemy();

            #region falldeferred
            if (type == 198)
            {
                fightscene.StartVibrationAllPlayers(750, 1f, 0);
                fightscene.Shake(7);
                fightscene.StartSwinging(70f, 1f);
                // The zone is 130 by 60, centred on the person, from X-65 to X+65 and Y-30 to
                // Y+30. Rectangle.Contains(Rectangle) needs the player's whole collision rectangle
                // inside it, and only grounded living players are hit, for 60% of Strength (100
                // gives 60).
                Rectangle stompzone = new Rectangle((int)Position.X - 65, (int)Position.Y - 30, 130, 60);

                foreach (Player player in fightscene.Players)
                    if (player.IsAlive && player.IsOnGround && stompzone.Contains(player.CollisionRectangle))
                        player.Hit((int)(Strength * 0.6f), false, this, null, KnockBackOpponent, true, false, false);

                GroundShakingStomp();
            }
            #endregion

            if (type == 95 || type == 238)
            {
                fightscene.PurgeDead();
            }

            if (type == 91 && fightscene.Type == 29)
                foreach (Player player in fightscene.Players)
                    player.ReduceLifeAtAirfield();

            // Type 99 also locks every door against the player and marks type 126 objects for
            // destruction.
            if (type == 99)
            {
                fightscene.PurgeDead();

                foreach (Object obj in fightscene.Objects)
                {
                    if (obj.IsDoor)
                        obj.PlayerCanEnterDoor = false;
                    if (obj.Type == 126)
                        obj.Destroy = true;
                }
            }
        }
        #region getgrabbed
        /// <summary>
        /// Records where the person was before the hold, so that ReleasedByPlayer can restore it.
        /// Also stores the hold offsets and holder, and refills escapeholdTime.
        /// </summary>
        public void GrabbedByPlayer(Player heldby, int power, int heldx, int heldy)
        {
            preHeldPosition = position;
            isHeld = true;
            heldoffsety = heldy;
            heldoffsetx = heldx;
            this.heldby = heldby;
            escapeholdTime = maxescapeholdTime;

            //holding weapon
            if (isHoldingObject && heldobject.IsBaton == false && heldobject.IsMolotov == false && heldobject.IsWoman == false && heldobject.IsBlunt == false)
                heldobject.Position = new Vector2(heldobject.Position.X, position.Y - 3);

            // Blunt objects skip the repositioning above but are still released here. Batons,
            // molotovs and women are kept.
            if (isHoldingObject)
                if (heldobject.IsBaton == false && heldobject.IsMolotov == false && heldobject.IsWoman == false)
                    ReleaseObject();

            if (isHoldingPlayer)
                ReleasePlayer();
        }
        /// <summary>
        /// X is placed from the holder's X, heldoffsetx, MaxStateTime and the holder's per-frame X
        /// offset for the current animation frame. Y snaps to the holder's row except for an
        /// overhead throw; landing in an unwalkable area instead restores preHeldPosition and
        /// triggers an auto escape.
        /// </summary>
        public void ReleasedByPlayer()
        {
            isHeld = false;
            isHoisted = false;
            // Animation 7 is the hoisted pose set by Hoisted; it is swapped for the knockout
            // animation on release.
            if (sprite.Playing == 7)
                sprite.PlayAnimation(level, fightAnimation, knockoutAnimation);

            position.X = heldby.Position.X + heldoffsetx * MaxStateTime * heldby.Sprite.Animation.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            
            if (heldby.Sprite.Playing != heldby.ThrowFromOverHeadAnimation)
            {
                this.position.Y = heldby.Position.Y;

                if (TestHeldReleaseUnwalkableAreas())
                {
                    position = preHeldPosition;
                    TriggerAutoEscape();
                }
            }
        }
        /// <summary>
        /// Uses the same formula as ReleasedByPlayer but with a fixed 1.25 factor. Y always snaps
        /// to the holder and there is no unwalkable check.
        /// </summary>
        public void LetGo()
        {
            isHeld = false;
            
            position.X = heldby.Position.X + heldoffsetx * 1.25f * heldby.Sprite.Animation.ObjectXOffsetFrameArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex];
            this.position.Y = heldby.Position.Y;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
        }
        public void Dropped()
        {
            isHeld = false;
            this.Solidify();
            sprite.PlayAnimation(level, fightAnimation, 9);
        }
        public void Hoisted()
        {
            isSolid = false;
            isHoisted = true;
            sprite.PlayAnimation(level, fightAnimation, 7);
        }
        /// <summary>
        /// A throw can knock down but never kill. If power takes health to 0 or below, health is
        /// reset to 30, knockback lasts five times longer, and the knockdown counter rises. For
        /// example, health 20 and power 25 give -5, then 30 with knockback * 5.
        /// </summary>
        public void Throw(Player thrownby, float xvector, int power, float knockbacktime)
        {
            if (IsAlive == false)
                return;

            this.knockbackTime = knockbacktime;
            this.movementx = xvector;
            this.movementy = 0;
            position.Y += 0.01f;
            health -= power;
            if (health <= 0)
            {
                knockbackTime *= 5;
                sprite.PlayAnimation(level, fightAnimation, 8);
                hurtTime = 0;
                downTime = MaxDownTime;
                health = 30;
                timesknockeddown++;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 6);
                hurtTime = MaxHurtTime;
            }

        }
        /// <summary>
        /// Unflipped means direction -1 and FlipHorizontally means +1. thrownxbreak is 50 units
        /// ahead, e.g. X 400 flipped gives 450. The start Y comes from heldby, so GrabbedByPlayer
        /// must have set it.
        /// </summary>
        public void Thrown(Player thrownby, SpriteEffects flip, float speed)
        {
            this.thrownby = thrownby;
            this.isThrown = true;
            sprite.PlayAnimation(level, fightAnimation, 9);
            isHeld = false;
            isHoisted = false;
            isSolid = false;

            if (flip == SpriteEffects.None)
                throwndirection = -1;
            else
                throwndirection = 1;

            thrownpower = speed;
            this.thrownystart = heldby.Position.Y;
            thrownxbreak = position.X + (50 * throwndirection);
            thrownmetbreak = false;
        }
        #endregion

        /// <summary>
        /// holdingthisplayer must be set. The animations go back to their defaults with run 19 and
        /// jump 14, followed by an almost immediate decision after a 0.05-second wait.
        /// </summary>
        public void ReleasePlayer()
        {
            isHoldingPlayer = false;
            holdingthisplayer.ReleasedByPerson();
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            currentstate = PersonState.wait;
            stateTime = 0.05f;
        }
        public void ElectrocuteReleasePlayer()
        {
            bool washoldingplayer = isHoldingPlayer;
            if (isHoldingPlayer)
            {
                isHoldingPlayer = false;
                holdingthisplayer.ReleasedByPerson();
            }

            // idleanimation is set to the default and then overwritten with 41 below, so 41 is
            // what stays.
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            currentstate = PersonState.wait;
            idleanimation = 41;
            stateTime = 1f;

            // Only a player who was held when this was called gets stunned.
            if (washoldingplayer)
                holdingthisplayer.GotStunnedByPlayer();
        }

        /// <summary>
        /// Hits the released player for Strength. With animation 95 playing, Strength 85 becomes
        /// 255. The animation and state resets run whether or not a player was held.
        /// </summary>
        public void LiftingPunchReleasePlayer()
        {
            if (isHoldingPlayer)
            {
                int damage = Strength;

                isHoldingPlayer = false;
                holdingthisplayer.ReleasedByPerson();

                bool playsound = true;
                bool forceknockdown = false;
                bool causesblood = false;

                // Animation 95 turns the release punch into a triple-damage hit without its sound,
                // drawing blood and forcing a knockdown.
                if (sprite.Playing == 95)
                {
                    playsound = false;
                    damage *= 3;
                    forceknockdown = true;
                    causesblood = true;
                }
                holdingthisplayer.Hit(damage, false, this, null, KnockBackOpponent, playsound, causesblood, forceknockdown);
            }

            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            currentstate = PersonState.wait;
            idleanimation = 41;
            stateTime = 1f;
        }
        #endregion
        #region bosses
        /// <summary>
        /// A roll over 55 passes power through unchanged. Otherwise, below a fifth of maxhealth
        /// (integer division), damage is cut to 75%; for example, power 40 becomes 30. At higher
        /// health, a power of zero or less becomes 1.
        /// </summary>
        public int BossFortitude(int power)
        {
            if (fightscene.GetRandom() > 55)
                return power;
            else if (this.health < (this.maxhealth / 5))
                return (int)(power * 0.75f);
            else if (power > 0)
                return power;
            else
                return 1;
        }
        /// <summary>
        /// Scales strength by health band: below a tenth of maxhealth by MaxStateTime, below a
        /// quarter by 1.25. For example, maxhealth 1000 and health 200 gives 1.25 times.
        /// </summary>
        public float BossRage(float strength)
        {
            if (this.health < (this.maxhealth / 10))
                return strength * MaxStateTime;
            else if (this.health < (this.maxhealth / 4))
                return strength * 1.25f;
            else
                return strength;
        }
        /// <summary>
        /// The three MilkBot profiles overwrite the same stat set. MilkBotNormalCharge does not set
        /// dropfruitbeforedeathchance, so it keeps the value left by whichever profile ran before
        /// it.
        /// </summary>
        public void MilkBotFullyCharged()
        {
            Defense = 90;
            BeeDefense = 100;
            DashDefense = 100;
            Strength = 185;
            CounterAttack = 185;
            ChanceOfCombo = 70;
            StrikeDefense = 184;
            JumpKickDefense = 25;
            ProjectileKnockBack = 95;
            KnockBackOpponent = 101;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = 0.25f;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 30;
            wigglestoescape = 90;
            grabjumpkicker_probability = 90;
            Escapability = 5;
            dashattackspeed = 300;
            groundshakingstomp_probability = 90;
            firesrockets = 70;
            firesskyrockets = 70;
            dropfruitbeforedeathchance = 4;
        }
        public void MilkBotNormalCharge()
        {
            Defense = 50;
            BeeDefense = 60;
            DashDefense = 20;
            Strength = 85;
            CounterAttack = 85;
            ChanceOfCombo = 70;
            StrikeDefense = 84;
            JumpKickDefense = 25;
            ProjectileKnockBack = 45;
            KnockBackOpponent = 101;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = 0.25f;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 10;
            wigglestoescape = 90;
            grabjumpkicker_probability = 50;
            Escapability = 5;
            dashattackspeed = 200;
            groundshakingstomp_probability = 90;
            firesrockets = 20;
            firesskyrockets = 0;
        }
        public void MilkBotLowBattery()
        {
            Defense = 0;
            BeeDefense = 10;
            DashDefense = 10;
            Strength = 50;
            CounterAttack = 65;
            ChanceOfCombo = 70;
            StrikeDefense = 64;
            JumpKickDefense = 25;
            ProjectileKnockBack = 35;
            KnockBackOpponent = 101;
            ChargeRange = 70;
            PreferredAttackRange = 55;
            maxsenseTime = 0.25f;
            attack_hugegrab1 = 100;
            grab_probabilty = 90;
            charge_probability = 5;
            wigglestoescape = 90;
            grabjumpkicker_probability = 50;
            Escapability = 5;
            dashattackspeed = 150;
            groundshakingstomp_probability = 90;
            firesrockets = 0;
            firesskyrockets = 0;
            dropfruitbeforedeathchance = 10;
        }
        #endregion
        #region moves
        /// <summary>
        /// Starts a 2-second dash attack at speed 200 with person collisions off.
        /// dashattackdirection is +1 when the sprite is flipped and -1 otherwise.
        /// </summary>
        public void TornadoAttack()
        {
            ChargeStrength = 50;
            this.isSolidToPerson = false;
            sprite.PlayAnimation(level, fightAnimation, 49);
            if (flip == SpriteEffects.FlipHorizontally)
                dashattackdirection = 1.0f;
            else
                dashattackdirection = -1.0f;
            currentstate = PersonState.dashattacking;
            stateTime = 2f;
            sprite.FrameIndexReset = true;

            dashattackspeed = 200;

            isSolidToPerson = false;
        }
        /// <summary>
        /// Enemies roll for a grab first. If the roll succeeds but the target is already held,
        /// nothing is played at all. Non-grab attacks use two further rolls: spinkicks takes
        /// priority, then the combo chance, then a 50/50 pick between animations 3 and 2.
        /// </summary>
        public void FastAttack(bool targetisheld)
        {
            int grabrandom = fightscene.GetRandom();
            if (isEnemy && grabrandom < grab_probabilty)
            {
                if (targetisheld == false)
                    Grab();
            }
            else
            {
                int whichattack = fightscene.GetRandom();
                int comborandom = fightscene.GetRandom();

                if (spinkicks)
                {
                    sprite.PlayAnimation(level, fightAnimation, 48);
                }
                else if (comborandom < ChanceOfCombo)
                {
                    sprite.PlayAnimation(level, fightAnimation, 38);
                }
                else
                {
                    if (whichattack < 50)
                        sprite.PlayAnimation(level, fightAnimation, 3);
                    else
                        sprite.PlayAnimation(level, fightAnimation, 2);
                }
            }
        }

        /// <summary>
        /// The grab roll works as in FastAttack but ignores whether the target is held. The
        /// jump-kick chance uses a fresh System.Random, not fightscene.GetRandom. Next(100) gives 0
        /// to 99, so standingjumpchance 30 means a 30% jump kick.
        /// </summary>
        public void Kick()
        {
            if (!this.isHoldingObject)
            {
                int grabrandom = fightscene.GetRandom();
                if (this.isEnemy && grabrandom < grab_probabilty)
                {
                    this.Grab();
                }
                else
                {
                    System.Random rand = new Random();
                    int number = rand.Next(100);
                    if (number < this.standingjumpchance)
                    {
                        PlaySwooshSound();
                        sprite.PlayAnimation(level, fightAnimation, 16);
                    }
                    else
                    {
                        sprite.PlayAnimation(level, fightAnimation, 5);
                    }
                }
            }
            else if (HeldObject.IsGun)
                sprite.PlayAnimation(level, fightAnimation, 60);
            else
                sprite.PlayAnimation(level, fightAnimation, 5);
        }

        /// <summary>
        /// Gun holders play 63 and bellybumpers play 99. Knockback and movement are cleared so the
        /// counter plays in place.
        /// </summary>
        public void CounterKick()
        {
            if (isHoldingObject && heldobject.IsGun)
            {
                sprite.PlayAnimation(level, fightAnimation, 63);
            }
            else
            {
                if (this.bellybumps)
                    sprite.PlayAnimation(level, fightAnimation, 99);
                else
                    sprite.PlayAnimation(level, fightAnimation, 62);
            }
            knockbackTime = 0;
            movementx = 0;
            movementy = 0;
        }

        /// <summary>
        /// Unlike the parameterless overload, this one has no bellybump case and leaves knockback
        /// and movement as they are.
        /// </summary>
        public void CounterKick(bool isprojectile)
        {
            if (isHoldingObject && heldobject.IsGun)
            {
                sprite.PlayAnimation(level, fightAnimation, 63);
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 62);
            }
        }

        public void JumpKick()
        {
            PlaySwooshSound();
            sprite.PlayAnimation(level, fightAnimation, 16);
        }

        public void Grab()
        {
            this.senseTime = maxsenseTime;
            sprite.PlayAnimation(level, fightAnimation, grabAnimation);
        }
        public void SwingBlunt()
        {
            sprite.PlayAnimation(level, fightAnimation, 24);
            if (this.heldobject.Type == 54)
                AddDialog("CHOP!");
        }
        public void SwingBaton()
        {
            sprite.PlayAnimation(level, fightAnimation, 45);
        }

        /// <summary>
        /// Only throws with empty hands, then freezes in place and waits 3 seconds before the next
        /// decision.
        /// </summary>
        public void ThrowRock() //projectile
        {
            if (isHoldingObject)
                return;

            sprite.PlayAnimation(level, fightAnimation, 17);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;

            stateTime = 3f;
            senseTime = 3f;
        }

        public void ThrowGrenade() //projectile
        {
            if (isHoldingObject)
                return;

            sprite.PlayAnimation(level, fightAnimation, 122);
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;
            
            stateTime = 3f;
            senseTime = MaxStateTime;
        }

        /// <summary>
        /// Type 96 uses its own animation and dialog. For others, animation 130 also makes DoJump
        /// leave vertical velocity alone while it plays.
        /// </summary>
        public void ThrowHuge()
        {
            if (isHoldingObject)
                return;

            if (type == 96)
            {
                sprite.PlayAnimation(level, fightAnimation, 131);
                AddDialog("DREAM");
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, 130);
            }
            movementx = 0;
            movementy = 0;
            velocity.X = 0;
            velocity.Y = 0;
            knockbackTime = 0;
            currentstate = PersonState.wait;

            stateTime = 3f;
            senseTime = MaxStateTime;
            senseTime2 = MaxStateTime;
        }
        /// <summary>
        /// The cooldown check comes first. The burst size and shot counter are reset before the
        /// on-screen check, so an off-screen call resets them without starting the animation.
        /// </summary>
        public void StartShootGun()
        {
            if (cooldowntime > 0)
                return;

            gunBurstSize = HeldObject.GunBurstSize;
            currentshotnumber = 0;

            // Counts as on screen when X lies within [ViewportBounds.X, ViewportBounds.X + Width];
            // the same test guards the rocket methods below.
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;

            sprite.PlayAnimation(level, fightAnimation, 59);
            currentstate = PersonState.wait;
            stateTime = 1;
        }

        public void StartFireRockets()
        {
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;

            sprite.PlayAnimation(level, fightAnimation, 115);
            currentstate = PersonState.wait;
            stateTime = 1;
            senseTime = 2;
            senseTime2 = 2;
        }
        public void StartFireSkyRockets()
        {
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;

            sprite.PlayAnimation(level, fightAnimation, 116);
            currentstate = PersonState.wait;
            stateTime = 3;
            senseTime = 3;
            senseTime2 = 3;
        }

        public void ContinueFireSkyRockets()
        {
            if (position.X < fightscene.ViewportBounds.X || position.X > fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)
                return;

            sprite.PlayAnimation(level, fightAnimation, 0);
            sprite.PlayAnimation(level, fightAnimation, 119);
            currentstate = PersonState.wait;
            stateTime = 3;
            senseTime = 3;
            senseTime2 = 3;
        }

        public void ContinueShootGun()
        {
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
            sprite.PlayAnimation(level, fightAnimation, 103);
        }

        /// <summary>
        /// Does nothing while waiting for range. Otherwise hides the held object during a 5-second
        /// wait; AddCocktail later shows it again with animation 55.
        /// </summary>
        public void LightCocktail()
        {
            if (currentstate == PersonState.waitforrange)
                return;

            sprite.PlayAnimation(level, fightAnimation, 54);
            currentstate = PersonState.wait;
            stateTime = 5;
            HeldObject.IsActive = false;
        }
        /// <summary>
        /// Blocks flames near scene-specific edges. For example, in scene type 26, facing right at
        /// X 1250 is refused, and in type 33, facing left below X 350 is refused.
        /// </summary>
        public bool FlameAllowed()
        {
            bool flameallowed = true;
            if (fightscene.Type == 26 && !this.facingLeft && this.position.X > 1200)
            {
                flameallowed = false;
            }
            if (fightscene.Type == 29 && !this.facingLeft && this.position.X > 1170)
            {
                flameallowed = false;
            }
            if (fightscene.Type == 33 && this.facingLeft && this.position.X < 350)
            {
                flameallowed = false;
            }
            return flameallowed;
        }
        public void AddCocktail()
        {
            sprite.FrameIndexReset = false;
            sprite.PlayAnimation(level, fightAnimation, 55);
            isHoldingObject = true;
            HeldObject.IsActive = true;

            AddDialog("BURN!");
        }
        /// <summary>
        /// When a flame is allowed, a cocktail is launched from 35 units above the feet with
        /// velocity (±175, 60) toward the facing side; otherwise the held cocktail is destroyed.
        /// </summary>
        public void ReleaseCocktail()
        {
            if (FlameAllowed())
            {
                sprite.FrameIndexReset = false;
                isHoldingObject = false;
                HeldObject.IsActive = false;

                if (FacingLeft)
                    fightscene.reuseProjectileFromPool(ProjectileType.cocktail, position - new Vector2(0, 35), new Vector2(-175, 60), false, null, 1, 0, 0);
                else
                    fightscene.reuseProjectileFromPool(ProjectileType.cocktail, position - new Vector2(0, 35), new Vector2(175, 60), false, null, 1, 0, 0);
            }
            else
                DestroyHeldCocktail();
        }
        #endregion
    }
}

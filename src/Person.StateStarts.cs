/*
 * Starts and switches a fighting person's AI states and special actions. Each Start method sets
 * currentstate along with stateTime, and often senseTime or senseTime2, on the shared Person
 * fields. The Warn methods and GrabJumpKicker are called with the attacking Player. They reject
 * states where the person cannot react, roll fightscene.GetRandom() against a defense stat, and
 * then hand off to StartEvade, StartDefend or a grab. The Release methods draw rockets and
 * fireballs from the fight scene's projectile pool. The two unwalkable-area tests check the screen
 * edges, the progress line, blocking persons, boundaries and pits before movement.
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
        #region Projectile/Weapon Methods

        /// <summary>
        /// Fires one rocket 45 above Position, mirrored by FacingLeft: an x offset of ±10 and a
        /// velocity of ±225 across with -50 vertical. When the roll is above 0, two more rockets
        /// follow at different angles. The person then waits, with stateTime and senseTime2 both
        /// set to 0.5.
        /// </summary>
        public void ReleaseMilkbotRockets()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.milkbotrockets, .5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            // Subtracted from Position, so the rockets start above the person because screen Y
            // grows downward.
            int offsety = 45;
            if (FacingLeft)
            {
                fightscene.reuseProjectileFromPool(ProjectileType.rocket, Position - new Vector2(10, offsety), new Vector2(-225, -50), false, null, 0, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.rocket, Position - new Vector2(-10, offsety), new Vector2(225, -50), false, null, 0, 0, 0);
            }

            // Only a roll of exactly 0 or below leaves a single rocket.
            if (fightscene.GetRandom() > 0)
            {
                if (FacingLeft)
                {
                    // Positive Y velocities send these two rockets downward, at two different
                    // slopes.
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, Position - new Vector2(10, offsety), new Vector2(-185, 100), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, Position - new Vector2(10, offsety), new Vector2(-265, 80), false, null, 0, 0, 0);

                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, Position - new Vector2(-10, offsety), new Vector2(185, 100), false, null, 0, 0, 0);
                    fightscene.reuseProjectileFromPool(ProjectileType.rocket, Position - new Vector2(-10, offsety), new Vector2(265, 80), false, null, 0, 0, 0);

                }
            }

            // Giving both timers the same 0.5 makes the wait and the second sense timer run out
            // together.
            stateTime = .5f;
            senseTime2 = .5f;
            currentstate = PersonState.wait;
        }

        /// <summary>
        /// Launches a pair of skyrockets 75 above Position, one 7 to each side, each moving
        /// slightly toward the other side (x ±5) while rising at -50. It then waits for
        /// MaxStateTime and decides whether another pair follows, either as part of a counted
        /// barrage or through a roll based on health.
        /// </summary>
        public void ReleaseMilkbotSkyRockets()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.milkbotskyrockets, .5f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            
            int offsety = 75;

            // The final argument is 1 for this rocket and 0 for its partner; it is the only
            // parameter that differs between the two besides position and direction.
            fightscene.reuseProjectileFromPool(ProjectileType.skyrocket, Position - new Vector2(7, offsety), new Vector2(5, -50), false, null, 0, 0, 1);
            fightscene.reuseProjectileFromPool(ProjectileType.skyrocket, Position - new Vector2(-7, offsety), new Vector2(-5, -50), false, null, 0, 0, 0);
            stateTime = MaxStateTime;
            senseTime2 = MaxStateTime;

            stateTime = MaxStateTime;
            currentstate = PersonState.wait;

            // Check for repeated fire.
            if (MilkBotMaxBarrageCount > 1)
            {
                // Counts this pair. With MilkBotMaxBarrageCount 3 and MilkBotCurrentRocket
                // starting at 0, the first and second calls reach 1 and 2 and continue. The third
                // call reaches 3, which fails the test, so the counters reset after three pairs.
                MilkBotCurrentRocket++;
                if (MilkBotCurrentRocket < MilkBotMaxBarrageCount)
                {
                    ContinueFireSkyRockets();
                }
                else
                {
                    // Resetting to 1 sends later calls down the single-shot path below until
                    // something raises the barrage count again.
                    MilkBotMaxBarrageCount = 1;
                    MilkBotCurrentRocket = 0;
                }
            }
            else
            {
                // Without a barrage, another pair follows only below half of MaxHealth and only
                // when the roll beats health / maxhealth + 25.
                if (health < MaxHealth / 2 && fightscene.GetRandom() > health / maxhealth + 25 )
                {
                    ContinueFireSkyRockets();
                }
            }
        }

        /// <summary>
        /// Spits one enemy fireball 22 above and 20 ahead of Position, angled forward and down (x
        /// ±175, y +190), unless FlameAllowed vetoes it. It then sets senseTime2 to 3 and plays a
        /// shoot sound at 0.15 of the effects volume.
        /// </summary>
        public void ReleaseFlame()
        {
            if (!FlameAllowed())
            {
                return;
            }

            sprite.FrameIndexReset = false;
            if (FacingLeft)
            {
                fightscene.reuseProjectileFromPool(ProjectileType.enemyfireball, Position - new Vector2(20,  22), new Vector2(-175, 190), false, null, 0, 0, 0);
            }
            else
            {
                fightscene.reuseProjectileFromPool(ProjectileType.enemyfireball, Position - new Vector2(-20,  22), new Vector2(175, 190), false, null, 0, 0, 0);
            }
            senseTime2 = 3f;
            Global.ScreenManager.PlaySound(Global.ScreenManager.shootsounds[1], .15f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
        }


        /// <summary>
        /// Puts the idle and walk animations back to their defaults, sets fixed run and jump
        /// animations (19 and 14), and then calls Release on heldobject. Only isHoldingObject is
        /// cleared; heldobject still refers to the released object.
        /// </summary>
        public void ReleaseObject()
        {
            isHoldingObject = false;  // Don't hold weapons like knives or bottles too long
            idleanimation = defaultidleanimation;
            walkanimation = defaultwalkanimation;
            runanimation = 19;
            jumpanimation = 14;
            heldobject.Release(1);
        }
        /// <summary>
        /// Forwards to the motorcycle object; the person's own state and timers are not touched
        /// here.
        /// </summary>
        public void StartMotorcycle(Vector2 direction, float speed)
        {
            motorcycle.StartMotorcycle(direction, speed);
        }

        /// <summary>
        /// Returns whether the person ducked. It refuses while the person holds an object, is
        /// docile, plays animation 55, or is walking out, kidnapping, riding or captured. Otherwise
        /// the roll must not exceed half of JumpKickDefense; for example, JumpKickDefense 60 needs
        /// a roll of 30 or less. On success the person defends with animation 18 and stateTime 1.
        /// </summary>
        public bool AttemptDuck()
        {
            if (isHoldingObject || isDocile || currentstate == PersonState.walkingout || currentstate == PersonState.kidnapping || sprite.Playing == 55 || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.ridingmotorcycle || currentstate == PersonState.captured)
            {
                return false;
            }

            if (fightscene.GetRandom() > JumpKickDefense / 2 )
            {
                return false;
            }

            currentstate = PersonState.defend;
            sprite.PlayAnimation(level, fightAnimation, 18);
            stateTime = 1;
            return true;
        }

        /// <summary>
        /// Only records the jumper in playertoevade and does not change state or timers, unlike
        /// StartEvade. Persons with JumpKickDefense below 50 ignore the jump, as do those who are
        /// down, docile, fleeing, locked in their current animation, or in one of the listed
        /// states.
        /// </summary>
        public void EvadeJump(Player jumper)
        {
            if (JumpKickDefense < 50 || IsDown || isDocile || isFleeing || currentstate == PersonState.kidnapping || 
                Global.AnimationManager.AnimationLock[sprite.Playing] || currentstate == PersonState.walkingout||
                currentstate == PersonState.waitforrange || currentstate == PersonState.confused || currentstate == PersonState.ridingmotorcycle)
            {
                return;
            }
            playertoevade = jumper;
        }

        /// <summary>
        /// Gives an alert enemy a chance to dodge a jump. The !isEnemy test means allies never
        /// react. After the eligibility checks, the roll must not exceed JumpKickDefense, and the
        /// player must be within 80 units of straight-line distance.
        /// </summary>
        public void WarnJump(Player player)
        {
            if (!IsAlive || IsDown ||
                currentstate == PersonState.confused ||
                currentstate == PersonState.walkingout ||
                currentstate == PersonState.waitforrange ||
                Global.AnimationManager.AnimationLock[sprite.Playing] ||
                !isEnemy ||
                currentstate == PersonState.kidnapping ||
                currentstate == PersonState.ridingmotorcycle ||
                currentstate == PersonState.ridinghelicopter ||
                currentstate == PersonState.captured||
                isDocile)
            {
                return;
            }

            if (fightscene.GetRandom() > JumpKickDefense )
            {
                return;
            }
            float distance = Vector2.Distance(player.Position, Position);
            if (distance < 80)
            {
                StartEvade(player);
            }
        }

        /// <summary>
        /// Uses the same eligibility filter as WarnJump but rolls against DashDefense. Once the
        /// roll passes, evasion starts if the player is within 80 units. It also starts if the
        /// player is moving toward this person across the screen: from the left with an X velocity
        /// above 1, or from the right with any negative X velocity.
        /// </summary>
        public void WarnDash(Player player)
        {
            if (!IsAlive || IsDown ||
                currentstate == PersonState.confused ||
                currentstate == PersonState.walkingout ||
                currentstate == PersonState.waitforrange ||
                Global.AnimationManager.AnimationLock[sprite.Playing] ||
                !isEnemy ||
                currentstate == PersonState.kidnapping ||
                        currentstate == PersonState.ridingmotorcycle ||
                currentstate == PersonState.ridinghelicopter ||
                currentstate == PersonState.captured ||
                isDocile)
            {
                return;
            }

            if (fightscene.GetRandom() > DashDefense)
            {
                return;
            }
            float distance = Vector2.Distance(player.Position, Position);
            if (distance < 80)
            {
                StartEvade(player);
            }

            // Move out of the players way
            if (player.Position.X < Position.X && player.Velocity.X > 1)
            {
                StartEvade(player);
            }
            else if (player.Position.X > Position.X && player.Velocity.X < 0)
            {
                StartEvade(player);
            }
        }


        /// <summary>
        /// Reacts to an incoming strike. Unlike WarnJump and WarnDash, there is no isEnemy test, so
        /// allies can react as well.
        /// </summary>
        public void WarnStrike(Player player)
        {
            // Drawn before the checks, so a random value is used up even when an earlier condition
            // rejects the strike.
            int a = fightscene.GetRandom();
            if (!IsAlive || IsDown || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange ||
                Global.AnimationManager.AnimationLock[sprite.Playing] ||
                a > StrikeDefense || currentstate == PersonState.confused|| isDocile)
            {
                return;
            }

            // A second, independent roll picks the response: below 40 defends, 40 to 49 evades,
            // and 50 or more does nothing.
            int r = fightscene.GetRandom();
            if (r < 40)
            {
                StartDefend();
            }
            else if (r < 50)
            {
                StartEvade(player);
            }
        }

        // If grabjumpkicker_probability and conditions are met
        // then perform the maneuver, return 'true' if kung fu jump 
        // kick is performed.
        public bool GrabJumpKicker(Player kicker)
        {
            // The person must be on the ground, not running and not already holding someone, in an
            // animation that allows control and can be hit but does not absorb damage.
            if (IsDown || 
                !Global.AnimationManager.AnimationPlayerControl[sprite.Playing] ||
                isHoldingPlayer ||
                !isOnGround ||
                isRunning ||
                !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] ||
                Global.AnimationManager.AbsorbDamage[sprite.Playing])
            {
                return false;
            }

            // Determine whether or not chance to perform counter grab
            int r = fightscene.GetRandom();
            // The roll must not exceed grabjumpkicker_probability, so a probability of 0 still
            // lets a roll of exactly 0 through.
            if (r > grabjumpkicker_probability )
            {
                return false;
            }

            // Direction of jump kicker -- face player perpendicular
            if (kicker.Position.X > Position.X)
            {
                // heldoffsetx records which side the kicker is on and is also passed to
                // GrabbedByPerson. flip is chosen from the same side test.
                heldoffsetx = 1;
                flip = SpriteEffects.FlipHorizontally;
            }
            else
            {
                heldoffsetx = -1;
                flip = SpriteEffects.None;
            }

            // The player cannot escape this counter on his own, because the person time is
            // much longer than the player kick animation.  The player needs help to escape this kind of throw counter.
            kicker.GrabbedByPerson(this, 100, heldoffsetx, -5);
            // holdingthisplayer, isHoldingPlayer and the holdingplayer state are set together;
            // StartFlank checks this state and leaves a holding person where it is.
            holdingthisplayer = kicker;

            // Set this persons state to holding player
            // And start the timer.
            isHoldingPlayer = true;
            currentstate = PersonState.holdingplayer;
            stateTime = 10;

            return true;
        }


        /// <summary>
        /// Points autoescape toward the middle of the visible screen: -1 when the person stands
        /// right of the midpoint, 1 otherwise. For example, with a visible screen at X 400 and
        /// width 800, the midpoint is 800, so a person at X 900 gets -1. StartEscapeCorner sets
        /// autoescape back to 0.
        /// </summary>
        public void TriggerAutoEscape()
        {
            float screenmidx;
            Rectangle r = fightscene.VisibleScreen;
            // The screen's horizontal midpoint in world coordinates, including r.X.
            screenmidx = r.X + fightscene.VisibleScreen.Width / 2;
            if (position.X > screenmidx)
            {
                autoescape = -1;
            }
            else
            {
                autoescape = 1;
            }
        }
       
     
       
        #endregion

        #region AI related methods

        /// <summary>
        /// Heals 50 and raises most combat stats by one, with flash kick, spin dash and bee defense
        /// up by two and the KO damage limit up by five. It also trims both max sense times, then
        /// counts the improvement in DojoMasterTimesImproved. That counter is shared with
        /// DojoMasterImproves, so calls to either method advance the same milestones.
        /// </summary>
        private void GagglesImproves()
        {
            Heal(50);
            Strength++;
            CounterAttack++;
            Defense++;
            JumpKickDefense++;
            DashDefense++;
            StompDefense++;
            attack_flashkick += 2;
            attack_jumpkick ++;
            attack_spindash += 2;
            RunSpeed ++;
            WalkSpeed ++;
            dashattackspeed ++;
            // Each call takes 0.01 off; this method sets no lower bound.
            maxsenseTime -= .01f;
            maxsenseTime2 -= .01f;
            kodamagelimit += 5;
            standingjumpchance ++;
            strengthrequiredtograb ++;
            BeeDefense += 2;
            StrikeDefense ++;
            Escapability ++;
            ProjectileDefense ++;
            ProjectileKnockBack ++;
            knockbackopponent ++;
            ChanceOfCombo ++;
            DojoMasterTimesImproved ++;
            // Cases match the count exactly, so counts that are not listed get only the stat
            // increases above.
            switch (DojoMasterTimesImproved)
            {
                case 1:
                    spinkicks = true;
                    break;
                case 2:
                    spinkicks = true;
                    break;
                case 3:
                    // Assigns rather than adds, so whatever the +2 steps built up is replaced with
                    // 10.
                    attack_spindash = 10;
                    break;
                case 5:
                    attack_flashkick = 10;
                    break;
                case 10:
                    attack_flashkick = 10;
                    break;
                case 20:
                    // Zero stops StartWait from stomping, since GroundShakingStomp runs there only
                    // when this probability exceeds the roll.
                    groundshakingstomp_probability = 0;
                    break;
            }
        }

        /// <summary>
        /// Applies the same stat increases as GagglesImproves and advances the same shared counter.
        /// The milestones differ at counts 2 and 10, which set dropfruitbeforedeathchance to 12 and
        /// then 15.
        /// </summary>
        private void DojoMasterImproves()
        {
            Heal(50);
            Strength ++;
            CounterAttack ++;
            Defense ++;
            JumpKickDefense ++;
            DashDefense ++;
            StompDefense ++;
            attack_flashkick += 2;
            attack_jumpkick ++;
            attack_spindash += 2;
            RunSpeed ++;
            WalkSpeed ++;
            dashattackspeed ++;
            maxsenseTime -= .01f;
            maxsenseTime2 -= .01f;
            kodamagelimit += 5;
            standingjumpchance ++;
            strengthrequiredtograb ++;
            BeeDefense += 2;
            StrikeDefense ++;
            Escapability ++;
            ProjectileDefense ++;
            ProjectileKnockBack ++;
            knockbackopponent ++;
            ChanceOfCombo ++;

            DojoMasterTimesImproved ++;


            switch (DojoMasterTimesImproved)
            {
                case 1:
                    spinkicks = true;
                    break;
                case 2:
                    dropfruitbeforedeathchance = 12;
                    break;
                case 3:
                    attack_spindash = 10;
                    break;
                case 5:
                    attack_flashkick = 10;
                    break;
                case 10:
                    dropfruitbeforedeathchance = 15;
                    break;
                case 20:
                    groundshakingstomp_probability = 0;
                    break;

                   
            }
        }

        #endregion

        #region Cutscene actions
        /// <summary>
        /// Holds the person for a scripted pause: the wait state, stateTime and both sense timers
        /// all get the same duration, and isAlert is cleared.
        /// </summary>
        public void CutSceneWait(int time)
        {
            currentstate = PersonState.wait;
            stateTime = time;
            senseTime = time;
            senseTime2 = time;
            isAlert = false;
        }
        #endregion



        #region AI Methods
        /// <summary>
        /// Enters the wait state and chooses an idle animation; a person waiting for range is left
        /// as it is.
        /// </summary>
        public void StartWait()
        {
            if (currentstate == PersonState.waitforrange)
            {
                return;
            }

            currentstate = PersonState.wait;
            // currentstate is already wait when these early returns happen, so only the animation
            // choice is skipped. A person holding anything other than a knife, gun or molotov
            // keeps the current idle animation.
            if (isHoldingObject && !heldobject.IsKnife && !heldobject.IsGun && !heldobject.IsMolotov)
            {
                return; 
            }
            
            if (isHoldingObject)
            {
                if (heldobject.IsBaton || heldobject.IsBlunt )
                {
                    return;
                }
            }

            // A gun picks one of two gun idle animations and sets stateTime to 2, skipping taunts
            // and the stomp.
            if (isHoldingObject && heldobject.IsGun)
            {
                int _r = fightscene.GetRandom();
                if (_r < 50)
                {
                    idleanimation = 61;// Gun fighter idle animation
                }
                else
                {
                    idleanimation = 57;
                }
                stateTime = 2;
                return;
            }

            // Type 9 keeps its current idle animation. This check comes after the held-object
            // branches, so a type 9 person with a gun still gets a gun idle.
            if (type == 9)
            {
                return;
            }
            // One roll drives everything below. Above 80 plays the point animation and taunts;
            // 61–80 and 41–60 play taunt animations, held for holdidleanimation when that is
            // positive; 21–40 plays animation 42; anything lower plays the default idle.
            int r = fightscene.GetRandom();
            if (r > 80)
            {
                idleanimation = pointanimation;
                TauntDialog();

            }
            else if (r > 60)
            {
                idleanimation = tauntanimation1;
                if (holdidleanimation > 0)
                {
                    stateTime = holdidleanimation;
                    senseTime = holdidleanimation;
                    senseTime2 = holdidleanimation;
                }
            }
            else if (r > 40)
            {
                idleanimation = tauntanimation2;
                if (holdidleanimation > 0)
                {
                    stateTime = holdidleanimation;
                    senseTime = holdidleanimation;
                    senseTime2 = holdidleanimation;
                }               
            }
            else if (r > 20)
            {
                idleanimation = 42;
            }
            else
            {
                idleanimation = defaultidleanimation;
            }


            // Uses the same roll, so for a bird controller with r above 60, animation 40 replaces
            // the taunt animation. The dialog from the r > 80 branch still appears.
            if (controlsbirds && r > 60)
            {
                idleanimation = 40;
                DirectBirds();
            }

            // Also uses the same roll. For example, groundshakingstomp_probability 30 stomps only
            // for r of 29 or less, so a stomp always follows the animation 42 or default idle
            // choice.
            if (groundshakingstomp_probability > r)
            {
                GroundShakingStomp();
                return;
            }

         }

        public void TauntDialog()
        {
            if (talktime <= 0)
            {
                talktime = 1;
                int _r = fightscene.GetRandom();
                if (_r < 50)
                {
                    FightScene.AddOverheadMessage( Position + new Vector2 (0, -40 ), tauntdialog1, Color.White);
                }
                else
                {
                    FightScene.AddOverheadMessage(Position + new Vector2(0, -40), tauntdialog2, Color.White);
                }
            }

        }

        public void AddDialog(string line)
        {
            if (talktime <= 0)
            {
                talktime = 1;
                FightScene.AddOverheadMessage(Position - new Vector2(0, 40 + lifebaryextraoffset), line, Color.White);
            }
        }

        /// <summary>
        /// Ignores talktime, so it always posts, at a third of the normal height. With
        /// lifebaryextraoffset 20, that is (40 + 20) / 3 = 20 above Position.
        /// </summary>
        public void AddDownDialog(string line)
        { 
                FightScene.AddOverheadMessage(Position - new Vector2(0, (40 + lifebaryextraoffset) / 3 ), line, Color.White);
        }

        /// <summary>
        /// Works like StartWait for the waitinline state, with the same held-object exits and gun
        /// idles. It ends with the default idle and a stateTime of 1000 instead of taunting.
        /// </summary>
        public void StartWaitInLine()
        {
            if (currentstate == PersonState.waitforrange)
            {
                return;
            }
            currentstate = PersonState.waitinline;
            if (isHoldingObject && !heldobject.IsKnife && !heldobject.IsGun && !heldobject.IsMolotov )
            {
                return;
            }

            if (isHoldingObject)
            {
                if (heldobject.IsBaton || heldobject.IsBlunt)
                {
                    return;
                }
            }
            if (isHoldingObject && heldobject.IsGun)
            {
                int _r = fightscene.GetRandom();
                if (_r < 50)
                {
                    idleanimation = 61;// Gun fighter idle animation
                }
                else
                {
                    idleanimation = 57;
                }
                stateTime = 2;
                return;
            }


            idleanimation = defaultidleanimation;
            stateTime = 1000;
        }

        /// <summary>
        /// Walks the person back to StartPosition through the movetospot state. StartFlank and
        /// StartEscapeCorner both leave that state alone.
        /// </summary>
        public void StartReturnToLine()
        {
            currentstate = PersonState.movetospot;
            stateTime = 20;
            MoveToSpotPosition = StartPosition;
        }

        /// <summary>
        /// Tells every bee, dog and horse projectile in this person's own projectiles list to form
        /// up, then starts defending. Other projectile types are skipped.
        /// </summary>
        public void StartAnimalAttack()
        {
            foreach(Projectile proj in projectiles )
            {
                if( proj.Type == (int) ProjectileType.bee ||
                    proj.Type == (int) ProjectileType.dog ||
                    proj.Type == (int) ProjectileType.horse)
                {
                    proj.AnimalStartFormation();
                }
            }            
            StartDefend();
        }


        /// <summary>
        /// Refused while the person holds an object, is walking out, plays animation 55, rides a
        /// helicopter or is captured. Otherwise one roll chooses between guarding and ducking.
        /// </summary>
        public void StartDefend()
        {
            if (isHoldingObject || currentstate == PersonState.walkingout || sprite.Playing == 55 || currentstate == PersonState.ridinghelicopter || currentstate == PersonState.captured)
            {
                return;
            }
            currentstate = PersonState.defend;
            int r = fightscene.GetRandom();
            // Above 50 guards, otherwise ducks, each for MaxJumpTime plus a small roll-based
            // extra. For example, r 80 guards for MaxJumpTime + 0.2 and r 30 ducks for MaxJumpTime
            // + 0.1.
            if (r > 50)
            {
                sprite.PlayAnimation(level, fightAnimation, guardanimation);
                stateTime = MaxJumpTime + r / 400f;
            }
            else
            {
                sprite.PlayAnimation(level, fightAnimation, duckanimation);
                stateTime = MaxJumpTime + r / 300f;
            }

        }

        /// <summary>
        /// Sets playertoevade and enters evade for a quarter of a unit of stateTime. Persons who
        /// are down, hurt, walking out, riding a helicopter, waiting for range or captured ignore
        /// it. WarnJump, WarnDash and WarnStrike all end up here.
        /// </summary>
        public void StartEvade(Player player)
        {
            if (IsDown || IsHurt || currentstate == PersonState.walkingout || currentstate == PersonState.ridinghelicopter ||
                currentstate == PersonState.waitforrange || currentstate == PersonState.captured )
            {
                return;
            }
            playertoevade = player;
            currentstate = PersonState.evade;
            stateTime = .25f;
        }

        /// <summary>
        /// Sets only the state and a stateTime of 2; no target or animation is chosen here.
        /// </summary>
        public void StartCharge()
        {
            currentstate = PersonState.charge;
            stateTime = 2;
        }

        /// <summary>
        /// Enters snipe and picks a standing offset: Y of -10, 0 or 10 by thirds of rnd.Next(100),
        /// and X of -100 or 100 by halves. It draws from its own System.Random here instead of
        /// fightscene.GetRandom and sets no stateTime.
        /// </summary>
        public void StartSnipe()
        {
            currentstate = PersonState.snipe;
            

            Random rnd = new Random();
            int r1 = rnd.Next(100);
            int r2 = rnd.Next(100);
            if (r1 < 33)
            {
                randomoffsety = -10;
            }
            else if (r1 < 66)
            {
                randomoffsety = 0;
            }
            else
            {
                randomoffsety = 10;
            }

            if (r2 < 50)
            {
                randomoffsetx = -100;
            }
            else
            {
                randomoffsetx = 100;
            }

        }

        /// <summary>
        /// Moves the person around its target. A person escaping a corner, moving to a spot,
        /// waiting in line or holding a player keeps its current state. A follower (follows above
        /// 0) attacks instead, and that check comes before the line and hold checks, so a follower
        /// in line still starts an attack.
        /// </summary>
        public void StartFlank()
        {
            if (currentstate == PersonState.escapecorner)
            {
                return;
            }

            if (follows > 0)
            {
                StartAttack();
                return;
            }

            if(currentstate == PersonState.movetospot || currentstate == PersonState.waitinline)
            {
                return;
            }

            if (currentstate == PersonState.holdingplayer)
            {
                return;
            }

            currentstate = PersonState.flank;

            int r = fightscene.GetRandom();
            // For example, r 50 gives 0.25, so the flank lasts 3.0.
            float decimalr = (float)r / 200;
            stateTime = 2.75f + decimalr;
            // Turned off so a flanking person is not solid to other persons while it moves around
            // them.
            isSolidToPerson = false;

            // A docile person always gets -1. Everyone else moves toward the target's X, with ties
            // counted as -1.
            if (isDocile)
            {
                flankdirectionx = -1;
            }
            else if (CurrentTargetPosition.X > Position.X)
            {
                flankdirectionx = 1;
            }
            else
            {
                flankdirectionx = -1;
            }


            // A roll below 75 tracks the target's Y, shifted by randomoffsety, with a dead band
            // from 1 above to 2 below; inside the band flankdirectiony keeps its previous value. A
            // roll of 75 to 87 picks +1.25, and 88 or more picks -1.25.
            int r2 = fightscene.GetRandom();
            if (r2 < 75)
            {
                if (CurrentTargetPosition.Y > Position.Y + randomoffsety + 2)
                {
                    flankdirectiony = 1.25f;
                }
                else if (CurrentTargetPosition.Y < Position.Y + randomoffsety - 1)
                {
                    flankdirectiony = -1.25f;
                }
            }
            else if (r2 < 88)
            {
                flankdirectiony = 1.25f;
            }
            else
            {
                flankdirectiony = -1.25f;
            }
        }

        public void StartZombieAttack()
        { 
            // AddDialog can still drop the shout while talktime is above zero.
            if (fightscene.GetRandom() < 50)
            {
                AddDialog("BRAINS!");
            }
            StartAttack();
        }

        /// <summary>
        /// Enters attack for a stateTime of 5, first ending any dash attack whose charge animation
        /// is playing. Two separate rolls pick a small approach offset of -5, 0 or 5 in Y and -7, 0
        /// or 7 in X.
        /// </summary>
        public void StartAttack()
        {
            currentstate = PersonState.attack;
            isRunning = false;

            if (sprite.Playing == chargeAnimation)
            {
                EndDashAttack(true);
            }

            int r = fightscene.GetRandom();
            if (r < 33)
            {
                randomoffsety = -5;
            }
            else if (r < 66)
            {
                randomoffsety = 0;
            }
            else
            {
                randomoffsety = 5;
            }

            r = fightscene.GetRandom();
            if (r < 33)
            {
                randomoffsetx = -7;
            }
            else if (r < 66)
            {
                randomoffsetx = 0;
            }
            else
            {
                randomoffsetx = 7;
            }



            stateTime = 5;

            // An ally whose target is gone or inactive searches for the nearest alert, living
            // enemy. An enemy not aimed at a player retargets the player when its person target is
            // gone or inactive.
            if (!isEnemy)
            {
                if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive)
                {
                    // Only persons closer than 1000 can win. Persons[0] stays the target when none
                    // qualifies, and the check below sends the ally to wait unless that person is
                    // an alert, living enemy.
                    float distance = 1000;
                    float leastdistance = distance;
                    Person closestenemy = fightscene.Persons[0];
                    foreach (Person p in fightscene.Persons)
                    {
                        distance = Vector2.Distance(Position, p.Position);
                        if (distance < leastdistance && p.IsAlive && p.IsAlert && p.IsEnemy)
                        {
                            closestenemy = p;
                            leastdistance = distance;
                        }
                    }
                    currentpersontarget = closestenemy;
                }
                // IsEnemy is tested only here, so a kept target that is no longer an enemy is also
                // rejected.
                if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive || !currentpersontarget.IsEnemy)
                {
                    StartWait();
                    stateTime = 1;
                }
            }
            else if (!CurrentTargetIsPlayer)
            {
                if (currentpersontarget == null || !currentpersontarget.IsAlert || !currentpersontarget.IsAlive)
                {
                    TargetPlayer();
                }
            }
        }

        /// <summary>
        /// Turns the person into a runner in the flee state, with isFleeing set and stateTime and
        /// senseTime both 15. With onlyenemiesflee set, allies stay put. Helicopter riders and
        /// captives never flee, and motorcycle riders fall off first.
        /// </summary>
        public void StartFlee(bool onlyenemiesflee)
        {
            if (onlyenemiesflee && !isEnemy)
            {
                return;
            }

            if (currentstate == PersonState.ridinghelicopter || currentstate == PersonState.captured)
            {
                return;
            }
            if (currentstate == PersonState.ridingmotorcycle)
            {
                FallOffBike();
            }

            // Drops any held object except a baton, a molotov or a woman.
            if (isHoldingObject &&
                !heldobject.IsBaton &&
                !heldobject.IsMolotov &&
                !heldobject.IsWoman )
            {
                ReleaseObject();
            }


            knockbackTime = 0;
            // Fixed values: movementx -1, movementy 0 and an unflipped sprite, whatever side the
            // threat is on.
            movementx = -1;
            movementy = 0;
                isRunning = true;
                flip = SpriteEffects.None;
            

            currentstate = PersonState.flee;
            isFleeing = true;
            stateTime = 15;
            senseTime = 15;
        }

        /// <summary>
        /// Records the direction and enters escapecorner for a stateTime of 2. It turns solidity
        /// off with an attemptsolidifyTime of 2 and clears the autoescape value set by
        /// TriggerAutoEscape. It does nothing for docile or talking persons, persons waiting for
        /// range, in line or moving to a spot, and animation 55. TestUnwalkableAreas checks the
        /// state after calling to tell whether the escape started.
        /// </summary>
        public void StartEscapeCorner(int direction)
        {
            if (isDocile || currentstate == PersonState.waitforrange || currentstate == PersonState.talk ||
                sprite.Playing == 55|| currentstate == PersonState.waitinline|| currentstate == PersonState.movetospot)
            {
                return;
            }

            escapeDirection = direction;

            attemptsolidifyTime = 2;
            isSolid = false;


            currentstate = PersonState.escapecorner;
            stateTime = 2;

            autoescape = 0;
        }

        /// <summary>
        /// Gives stateTime and senseTime the same 3.1 as StopTalk.
        /// </summary>
        public void StartTalk()
        {
            stateTime = 3.1f;
            senseTime = 3.1f;
            currentstate = PersonState.talk;
        }

        /// <summary>
        /// Leaves talk for wait with fresh 3.1 timers and plays the default idle immediately, not
        /// the idle chosen by StartWait.
        /// </summary>
        public void StopTalk()
        {
            stateTime = 3.1f;
            senseTime = 3.1f;
            currentstate = PersonState.wait;
            sprite.PlayAnimation(level, fightAnimation, defaultidleanimation);
            
        }

        /// <summary>
        /// Enters walkingout with solidity off for half a unit, matching stateTime. AttemptDuck,
        /// the Warn methods, StartDefend, StartEvade and TestUnwalkableAreas all skip or allow
        /// persons in this state.
        /// </summary>
        public void StartWalkOut()
        {
            attemptsolidifyTime = .5f;
            isSolid = false;
            currentstate = PersonState.walkingout;
            stateTime = .5f;
        }

        /// <summary>
        /// Stuns the person with animation 43. The confused state lasts for time, senseTime half a
        /// unit longer and senseTime2 one unit longer. Persons who are dead, down, unhittable,
        /// absorbing damage, fleeing, kidnapping, held, walking out, waiting for range or riding a
        /// motorcycle are excluded. So are persons escaping a corner with stateTime above
        /// MaxStateTime.
        /// </summary>
        public void StartConfused(int time)
        {
            if (!IsAlive || IsDown || 
                !Global.AnimationManager.AnimationPersonCanBeHit[sprite.Playing] ||
                Global.AnimationManager.AbsorbDamage[sprite.Playing]||
                isFleeing||
                currentstate == PersonState.kidnapping || 
                isHeld ||
                (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) ||
                currentstate == PersonState.walkingout||
                currentstate == PersonState.waitforrange||
               currentstate==PersonState.ridingmotorcycle
                )
            {
                return;
            }

            if (currentstate == PersonState.ridingmotorcycle)
            {
                return;
            }
            
            // Bosses resist. A roll above 50 always fails, and above half health a roll of 21 to
            // 50 fails too, so a healthy boss is confused only on 20 or less.
            int r = fightscene.GetRandom();
            if (IsBoss)
            {
                if (r > 50)
                {
                    return;
                }
                else
                {
                    if (health > maxhealth / 2 && r > 20)
                    {
                        return;
                    }
                }
            }
            stateTime = time;
            senseTime = time + .5f;
            senseTime2 = time+1;
            currentstate = PersonState.confused;
            sprite.PlayAnimation(level,fightAnimation, 43);
        }

        /// <summary>
        /// Drops this person from a helicopter onto the player's row; nothing happens once the
        /// fight scene is complete. Y moves to the player's row and the height difference goes into
        /// positionz. For example, a person at Y 100 above a player at Y 300 gets positionz -200
        /// and Y 300.
        /// </summary>
        public void DropFromAbove(Player p)
        {
            if (fightscene.IsComplete)
            {
                return;
            }
            playSoundAndVibrateWhenLand = true;

            // Fall animation
            int r = fightscene.GetRandom();
            // A roll of 50 or less also starts the jump timer at MaxJumpTime and plays animation
            // 77.
            if (r > 50)
            {
                positionz = Position.Y - p.Position.Y;
                position.Y = p.Position.Y;
                jumping = true;
                currentstate = PersonState.attack;
            }
            else
            {
                positionz = Position.Y - p.Position.Y;
                position.Y = p.Position.Y;
                jumping = true;
                jumpTime = MaxJumpTime;
                currentstate = PersonState.attack;
                sprite.PlayAnimation(level, fightAnimation, 77);
            }
            isDropping = true;

            // Also drop any nearby guys in the cargo with the player
            // Only grab enemies that are near the doors...
            foreach (Person p2 in fightscene.Persons)
            {
                if (p2.CurrentState == PersonState.ridinghelicopter)
                {
                    // Only riders strictly to the right and less than 50 beyond are dropped. Each
                    // one already has its state set to attack before it checks its own neighbours,
                    // so it is not picked again.
                    if (p2.Position.X  > Position.X && p2.Position.X < Position.X + 50 )
                    {
                        p2.DropFromAbove(p);
                    }
                }
            }

            vehicle.Empty();
        }

        /// <summary>
        /// Moves the person 1000 to the left and 200 up in positionz, alerts it and starts the
        /// attacking fall. Half the rolls add the timed jump and animation 77. A boss also
        /// registers itself as FightScene's active boss.
        /// </summary>
        public void DropIntoRing()
        {
            playSoundAndVibrateWhenLand = true;
            position.X -= 1000;


            // Fall animation
            int r = fightscene.GetRandom();
            if (r > 50)
            {
                positionz = -200;
                jumping = true;
                currentstate = PersonState.attack;
                IsAlert = true;

            }
            else
            {
                positionz = -200;
                jumping = true;
                jumpTime = MaxJumpTime;
                currentstate = PersonState.attack;
                sprite.PlayAnimation(level, fightAnimation, 77);
                IsAlert = true;
            }
            isDropping = true;

            if (IsBoss)
            {
                FightScene.WhoIsBoss = this;
                FightScene.IsBossActive = true;
                
            }
        }

        /// <summary>
        /// Shifts the person 1000 to the left, alerts it and sets it to attack. While
        /// isJumpingOntoYacht is set, TestUnwalkableAreas allows every position.
        /// </summary>
        public void JumpOntoYacht()
        {
            position.X -= 1000;
            currentstate = PersonState.attack;
            IsAlert = true;

            // Something will trigger him to jump onto the yacht
            isJumpingOntoYacht = true;
            JumpOntoYachtKick();

        }

        /// <summary>
        /// Same flags as JumpOntoPlatform; this version shifts X by -1000 instead of placing the
        /// person at a given start.
        /// </summary>
        public void JumpOntoTruck()
        {
            isDropping = true;
            IsAlert = true;
            jumping = true;
            position.X -= 1000;
            currentstate = PersonState.attack;
            falldepthoffset = -1000;
            
        }

        public void JumpOntoPlatform(Vector2 start)
        {
            isDropping = true;
            IsAlert = true;
            jumping = true;
            position = start;
            currentstate = PersonState.attack;
            falldepthoffset = -1000;
        }

        /// <summary>
        /// Both branches walk out for 2 with solidity off for 2 and set isDropping; only a roll of
        /// 50 or less also starts the timed jump and animation 77. Unlike the other drops, it
        /// changes neither positionz nor alertness.
        /// </summary>
        public void JumpFromVan()
        {
            // Fall animation
            int r = fightscene.GetRandom();
            if (r > 50)
            {
                jumping = true;
                attemptsolidifyTime = 2;
                isSolid = false;
                currentstate = PersonState.walkingout;
                stateTime = 2;
            }
            else
            {
                jumping = true;
                jumpTime = MaxJumpTime;
                attemptsolidifyTime = 2;
                isSolid = false;
                currentstate = PersonState.walkingout;
                stateTime = 2;
                sprite.PlayAnimation(level, fightAnimation, 77);
            }
            isDropping = true;
        }

        /// <summary>
        /// Switches to following the given player.
        /// </summary>
        public void CalledByPlayer(Player player)
        {
            CurrentTargetIsPlayer = true;
            followingthisplayer = player;
            stateTime = MaxJumpTime;
            // The lovedots object is spawned only while dottime is 0; setting it to 1 stops
            // another one while it stays nonzero.
            if (dottime == 0)
            {
                fightscene.reuseObjectFromPool(ObjectType.lovedots, position, false, this);
                dottime = 1;
            }
            currentstate = PersonState.followplayer;
        }

        /// <summary>
        /// Always uses the timed-jump variant with animation 77 from positionz -200, without the X
        /// shift or the alerting that DropIntoRing does.
        /// </summary>
        public void DropIntoSurvival()
        {
            playSoundAndVibrateWhenLand = true;


            // Survival mode dropping from heaven...
            positionz = -200;
            jumping = true;
            jumpTime = MaxJumpTime;
            currentstate = PersonState.attack;
            sprite.PlayAnimation(level, fightAnimation, 77);
            isDropping = true;

        }


        /// <summary>
        /// StartWait chooses an idle animation, which is played at once, and then the level is
        /// completed with 5. When talktime allows, sayswhat appears one frame height above the
        /// person and talktime 2 blocks other dialog.
        /// </summary>
        public void Free()
        {
            StartWait();
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
            fightscene.LevelComplete(5);
            if (talktime <= 0)
            {
                talktime = 2;
                fightscene.AddOverheadMessage(position - new Vector2(0, sprite.Animation.FrameHeight), sayswhat, Color.White);
            }
        }

        // Check for hits
        public void TestExplosionDamage()
        {
            // A 120 by 100 box centred on Position. Only living players whose whole collision
            // rectangle fits inside it (Contains, not Intersects) take 25 damage.
            Rectangle r = new Rectangle((int)Position.X - 60, (int)Position.Y - 50, 120, 100);
            foreach (Player p in fightscene.Players)
            {
                if (r.Contains(p.CollisionRectangle) && p.IsAlive)
                {

                    int damage = 25;

                    p.HitByExplosion(damage);
                }
            }
        }
        /// <summary>
        /// Returns true when the current position is off-limits. Fleeing, walking out, kidnapping
        /// and yacht jumps pass everything. Allies beyond the right edge of the camera view are
        /// blocked, and so is anyone past MaximumX.
        /// </summary>
        public bool TestUnwalkableAreas()
        {
            if (isFleeing || currentstate == PersonState.walkingout || currentstate == PersonState.kidnapping || isJumpingOntoYacht)
            {

                // Allow
                return false;
            }

            if ((!isEnemy && position.X > fightscene.CameraPosition + fightscene.ViewportBounds.Width) ||
               position.X > MaximumX)
            {
                return true;
            }
            // StartEscapeCorner can refuse, for example for docile or in-line persons, so the
            // state is checked afterwards. When it refuses, the later tests still run instead of
            // blocking at once.
            if ( position.X > fightscene.PlayerProgressLine)
            {
                StartEscapeCorner(-1); 
                if (currentstate == PersonState.escapecorner)
                {
                    return false;
                }        
            }

            if (position.X < fightscene.ViewportBounds.X)
            {
                StartEscapeCorner(1);
                if (currentstate == PersonState.escapecorner)
                {
                    return false;
                }
            }

            Rectangle r;
            foreach (PersonChild1 p in fightscene.UnwalkablePersons)
            {
                r = p.UnwalkableCollisionRectangle;

                if (r.Intersects(CollisionRectangle))
                {
                    return true;
                }       
            }
           
            foreach (Boundary b in fightscene.Boundaries)
            {
                // Width-1 boundaries do not block docile persons.
                if (isDocile && b.width == 1)
                {
                    continue;
                }

                if (b.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }

            // Anything below the bottom of the viewport is blocked before the pit test runs.
            if (position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height)
            {
                return true;
            }

            if (TestPitCollisions())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Variant of TestUnwalkableAreas that never calls StartEscapeCorner. The progress line and
        /// the left viewport edge block outright, and there is no MaximumX limit or yacht
        /// exception. The remaining checks are the same, in the same order.
        /// </summary>
        public bool TestHeldReleaseUnwalkableAreas()
        {
            if (isFleeing || currentstate == PersonState.walkingout || currentstate == PersonState.kidnapping)
            {

                // Allow
                return false;
            }

            if ((!isEnemy && position.X > fightscene.CameraPosition + fightscene.ViewportBounds.Width))
                 
            {
                return true;
            }
            if (position.X > fightscene.PlayerProgressLine)
            {
                
                return true;
            }

            if (position.X < fightscene.ViewportBounds.X)
            {
                return true;
            }

            Rectangle r;
            foreach (PersonChild1 p in fightscene.UnwalkablePersons)
            {
                r = p.UnwalkableCollisionRectangle;

                if (r.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }

            foreach (Boundary b in fightscene.Boundaries)
            {
                if (isDocile && b.width == 1)
                {
                    continue;
                }

                if (b.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }

            if (position.Y > fightscene.ViewportBounds.Y + fightscene.ViewportBounds.Height)
            {
                return true;
            }

            if (TestPitCollisions())
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}

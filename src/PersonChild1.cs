/*
 * Drives a vehicle enemy back and forth across the scene as a four-phase state machine run from
 * Update: drive, target, slowdown and release. Each active frame ticks Timer1 and a smoke timer,
 * runs the current phase, then rams any live player or non-enemy person touching
 * CollisionRectangle. A turn can switch to target, which waits for a live player within 40 units.
 * Slowdown then bleeds drivespeed to zero, and release spawns three riders who ride the sliding
 * door and jump out before the van drives on. A non-boss van whose timer expires while heading
 * right is moved to a fixed boss spot to wait for WakeUp.
 */
namespace ValtaRa
{
    #region Using Statements
    using System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using EasyStorage;
    #endregion

    internal class PersonChild1 : Person
    {
        /// <summary>
        /// Phases of the drive cycle; Update runs exactly one per frame, and release is the only
        /// phase in which TestCollisionsVan does not ram.
        /// </summary>
        private enum vanstate { drive, target, slowdown, release };
        private vanstate currentVanState = vanstate.drive;
        /// <summary>
        /// Vertical shift applied to UnwalkableCollisionRectangle: 1000 lifts the box far above the
        /// road, and 0 puts it on the van while it is parked for release or after Killed.
        /// </summary>
        private int collisionoffset = 1000;
        /// <summary>
        /// When true, the next UpdateSlowDown aborts straight back to drive at full speed and
        /// clears the flag.
        /// </summary>
        private bool dontslowdown = false;
        /// <summary>
        /// Threshold compared with FightScene.GetRandom() in TurnAround, where a lower roll
        /// switches to target; MoveVanToBossPosition raises it to 75.
        /// </summary>
        private int dropoffenemychance = 50;
        /// <summary>
        /// How far past the visible screen edge a van must travel before TestTurnAround allows a
        /// turn; TurnAround lowers it to 300 below half health and to 200 below a quarter.
        /// </summary>
        private int distancebeforeturnaround = 400;
        /// <summary>
        /// Units per second along movementx; slowdown subtracts 3 each frame, so from 200 it drops
        /// below zero on the 67th frame (200 - 3 * 67 = -1).
        /// </summary>
        private float drivespeed = 200.0f;

        private ObjectAnimation Animation1;
        private ObjectAnimation Animation2;
        private ObjectAnimationPlayer sprite1;
        private ObjectAnimationPlayer sprite2;

        private float movementy;
        /// <summary>
        /// Horizontal direction, -1 for left or +1 for right; TurnAround negates it and sets Flip
        /// to match, and WakeUp resets it to -1.
        /// </summary>
        private float movementx = -1;
        /// <summary>
        /// Shared countdown in seconds reused by every phase: time until the next turn check while
        /// moving, the length of the release stop, and a 99999 park value at the boss spot.
        /// </summary>
        private float Timer1 = 5;

        private Person rider1, rider2, rider3;

        /// <summary>
        /// Seconds until the next pair of exhaust particles; after the first burst it reloads at
        /// 0.1.
        /// </summary>
        private float smoketimer = 0.25f;
        /// <summary>
        /// Frame index passed to both sprite draws: -1 while moving, 0 while waiting, releasing or
        /// killed.
        /// </summary>
        private int holdframe = -1;
        /// <summary>
        /// spawned makes Spawn run once per release phase and released makes the riders jump once;
        /// UpdateRelease resets both when the stop ends.
        /// </summary>
        private bool spawned = false;
        private bool released = false;

        /// <summary>
        /// Horizontal offset of the door sprite in pixels. It grows by one per frame up to 50
        /// during release and shrinks by one per frame while driving. TurnAround snaps it back to
        /// 0.
        /// </summary>
        private float doorslideamount = 0;
        private int doorslidedirection = 1;

        public PersonChild1(Level level, FightScene f, Vector2 position, int type,
            float progressline, bool isboss, PersonState startstate, Object vehicle)
            : base(level, f, position, type, progressline, isboss)
        {
            // Drive animation
            Animation1 = new ObjectAnimation(2, new Rectangle(1508, 1584, 540, 80), new Rectangle(0, 0, 180, 80), 0.25f, true);
            Animation2 = new ObjectAnimation(2, new Rectangle(1508, 1502, 540, 80), new Rectangle(0, 0, 180, 80), 0.25f, true);
            // Body and door are separate animations so Draw can shift the door layer by
            // doorslideamount without moving the body.
            sprite1.PlayAnimation(level, Animation1, 0, 1f);
            sprite2.PlayAnimation(level, Animation2, 0, 1f);

            Name = "Creepy Old Van";
            FightScene.UnwalkablePersons.Add(this);
            knockbackdown = 100; //so he can't keep knocking players down
        }

        #region Rectangles
        /// <summary>
        /// Box for projectile hits: 180 wide and centred on Position.X, running from 70 above
        /// Position.Y down to 10 above it.
        /// </summary>
        public override Rectangle ProjectileTargetRectangle
        {
            get
            {
                int rectx;
                int recty;

                rectx = (int)Math.Round(Position.X - 90);
                recty = (int)Math.Round(Position.Y - 70);

                return new Rectangle(rectx, recty, 180, 60);
            }
        }
        /// <summary>
        /// Ram box used by TestCollisionsVan, with the same left and top as the projectile box but
        /// only 40 tall. At Position (500, 300) it covers x 410 to 590 and y 230 to 270.
        /// </summary>
        public override Rectangle CollisionRectangle
        {
            get
            {
                int rectx;
                int recty;

                rectx = (int)Math.Round(Position.X - 90);
                recty = (int)Math.Round(Position.Y - 70);

                return new Rectangle(rectx, recty, 180, 40);
            }
        }
        /// <summary>
        /// Box persons cannot walk through: 67 tall, starting 70 above Position.Y, and shifted up
        /// by collisionoffset. With the default 1000 it starts 1070 above the van.
        /// </summary>
        public Rectangle UnwalkableCollisionRectangle
        {
            get
            {
                int rectx;
                int recty;

                rectx = (int)Math.Round(Position.X - 90);
                recty = (int)Math.Round(Position.Y - 70);

                return new Rectangle(rectx, recty - collisionoffset, 180, 67);

            }
        }
        #endregion

        #region Update
        /// <summary>
        /// A waiting or talking van only checks its trigger range and holds frame 0. Otherwise it
        /// forces the charge state, makes itself non-solid to persons and clears downTime. If it is
        /// also alert and alive, it ticks its timers, runs the current phase and then the ram test.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            if (CurrentState == PersonState.waitforrange || CurrentState == PersonState.talk)
            {
                UpdateWaitForRange();
                holdframe = 0;
                return;
            }
            
            
            // Reset to charge on every active frame, so any other state set elsewhere lasts only
            // until the next Update; the van's movement is chosen by currentVanState instead.
            CurrentState = PersonState.charge;


            IsSolidToPerson = false;
            downTime = 0;

            if (!IsAlert)
                return;

            if (IsAlive)
            {
                if (IsKnockedBack)
                {
                    knockbackTime = Math.Max(0.0f, knockbackTime -
                        (float)gameTime.ElapsedGameTime.TotalSeconds);
                }

                Timer1 = Math.Max(0, Timer1 - (float)gameTime.ElapsedGameTime.TotalSeconds);
                smoketimer = Math.Max(0, smoketimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

                // The exact zero test works because Math.Max clamps the countdown at 0; after the
                // first burst, smoke is emitted every 0.1 s.
                if (smoketimer == 0)
                {
                    smoketimer = 0.1f;
                    ReleaseSmoke();
                }

                switch (currentVanState)
                {
                    case vanstate.drive:
                        UpdateDrive(gameTime);
                        break;
                    case vanstate.target:
                        UpdateTarget(gameTime);
                        break;
                    case vanstate.slowdown:
                        UpdateSlowDown(gameTime);
                        break;
                    case vanstate.release:
                        UpdateRelease(gameTime);
                        break;
                
                }
                // Runs after the phase update, so the ram test uses this frame's new position.
                TestCollisionsVan();

                //Update hurt timer
                if (IsHurt)
                {
                    hurtTime = Math.Max(0.0f, hurtTime -
                        (float)gameTime.ElapsedGameTime.TotalSeconds);
                }
            }
        }
        /// <summary>
        /// Moves the van at drivespeed along movementx and closes the door one pixel per frame.
        /// When Timer1 runs out it either turns around or, for a non-boss van heading right,
        /// relocates to the boss spot without moving this frame.
        /// </summary>
        public void UpdateDrive(GameTime gameTime)
        {
            holdframe = -1;

            if (doorslideamount > 0)
                doorslideamount--;
            

            if (Timer1 == 0)
            {
                // A non-boss van turns on a fixed 10 s timer; the first expiry while it heads
                // right makes it the boss, so later expiries take the boss path below.
                if (movementx > 0 && IsBoss == false)
                {
                    MoveVanToBossPosition();
                    return;
                }

                if (IsBoss == false)
                    TurnAround();
                else
                {
                    // A boss only turns once it is past the screen edge; TestTurnAround also sets
                    // Timer1 to 1, so the check repeats every second until it passes.
                    if (TestTurnAround())
                        TurnAround();
                }
            }

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Velocity is cleared and Position moved directly; at 200 units/s and a 1/60 s frame
            // the van moves about 3.3 units.
            Velocity = new Vector2(0, 0);

            Position += new Vector2((movementx * drivespeed * elapsed), (movementy * drivespeed * elapsed));

        }
        /// <summary>
        /// Reverses direction, reloads Timer1 (10 s non-boss, 5 s boss) and mirrors the sprite. It
        /// may start a drop-off run, snaps the door shut, and shortens the off-screen distance as
        /// health falls.
        /// </summary>
        public void TurnAround()
        {
            movementx *= -1;

            if (IsBoss == false)
                Timer1 = 10;
            else
                Timer1 = 5;

            if (movementx < 0)
            {
                Flip = SpriteEffects.None;
            }
            else
            {
                Flip = SpriteEffects.FlipHorizontally;
            }

            // A drop-off needs both a roll below dropoffenemychance and fewer than 8 live enemies
            // in FightScene.Persons.
            if (FightScene.GetRandom() < dropoffenemychance &&
                CountLiveEnemies() < 8)
            {
                currentVanState = vanstate.target;
            }

            doorslideamount = 0;

            // Checked in this order so the quarter-health value wins: at Health 20 of MaxHealth
            // 100 both tests pass and the distance ends at 200. Neither test raises it again.
            if (Health < MaxHealth / 2)
                distancebeforeturnaround = 300;
            if (Health < MaxHealth / 4)
                distancebeforeturnaround = 200;

        }
        /// <summary>
        /// Reports whether the van is distancebeforeturnaround past the screen edge it is heading
        /// toward, and always rearms Timer1 to 1. Example: with VisibleScreen X 0 and Width 1280, a
        /// right-moving van needs X above 1680 at the default 400.
        /// </summary>
        public bool TestTurnAround()
        {
            Timer1 = 1;
            if(movementx > 0)
            {
                if (Position.X > FightScene.VisibleScreen.X + FightScene.VisibleScreen.Width + distancebeforeturnaround)
                    return true;
            }
            else if(movementx < 0)
            {
                if(Position.X < FightScene.VisibleScreen.X - distancebeforeturnaround)
                    return true;
            }
            return false;
        }
        public void Reverse()
        {
        }
        /// <summary>
        /// Counts live enemies in FightScene.Persons, including riders added by Spawn.
        /// </summary>
        public int CountLiveEnemies()
        {
            int count = 0;
            foreach (Person p in FightScene.Persons)
            {
                if (p.IsAlive && p.IsEnemy)
                    count++;
            }

            return count;
        }
        /// <summary>
        /// Keeps moving and turning like drive while watching for a live player within 40 units
        /// either side of the van's X. On a match it switches to slowdown and sets the door to
        /// slide opposite to the travel direction.
        /// </summary>
        public void UpdateTarget(GameTime gameTime)
        {
            // Unlike drive, boss and non-boss vans alike turn here only once they are past the
            // screen edge.
            if (Timer1 == 0 && TestTurnAround())
                TurnAround();

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            Velocity = new Vector2(0, 0);

            Position += new Vector2((movementx * drivespeed * elapsed), (movementy * drivespeed * elapsed));

            foreach (Player p in FightScene.Players)
            {
                if (p.IsAlive)
                {
                    if (Position.X - 40 < p.Position.X && Position.X + 40 > p.Position.X)
                    {
                        currentVanState = vanstate.slowdown;
                        if (movementx < 0)
                        {
                            doorslidedirection = 1;
                        }
                        else
                        {
                            doorslidedirection = -1;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Coasts while dropping drivespeed by 3 per frame. Once speed goes below zero it parks
        /// with a 3 s release timer, drops the unwalkable box onto the van and purges dead persons.
        /// </summary>
        public void UpdateSlowDown(GameTime gameTime)
        {
            if (dontslowdown)
            {
                Timer1 = 5;
                drivespeed = 200;
                currentVanState = vanstate.drive;
                holdframe = -1;
                dontslowdown = false;
                return;
            }
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            Velocity = new Vector2(0, 0);

            Position += new Vector2((movementx * drivespeed * elapsed), (movementy * drivespeed * elapsed));

            drivespeed -= 3;

            if (drivespeed < 0)
            {
                drivespeed = 0;
                Timer1 = 3;
                currentVanState = vanstate.release;
                collisionoffset = 0;
                FightScene.PurgeDead();
            }
        }
        /// <summary>
        /// Holds the van still for the Timer1 window. It spawns riders once, then slides the door
        /// open one pixel per frame up to 50 while pinning each rider in place through
        /// HijackUpdate, then makes them jump. When Timer1 ends it restores full-speed driving and
        /// clears the per-drop flags.
        /// </summary>
        public void UpdateRelease(GameTime gameTime)
        {
            holdframe = 0;

            if (spawned == false)
                Spawn();

            // If Spawn hit a wall it zeroed Timer1 and set released, so this branch and the jump
            // are skipped and the phase ends this same frame.
            if (doorslideamount < 50 && Timer1 != 0)
            {
                doorslideamount++;
                // Same X offsets as in Spawn, so each rider keeps its seat while the door opens.
                rider1.HijackUpdate(Position + new Vector2(-15, falldepthoffset - 1), -20);
                rider2.HijackUpdate(Position + new Vector2(15, falldepthoffset - 1), -20);
                rider3.HijackUpdate(Position + new Vector2(0, falldepthoffset - 1), -20);
            }
            else
            {
                if (released == false)
                {
                    rider1.JumpFromVan();
                    rider2.JumpFromVan();
                    rider3.JumpFromVan();
                    released = true;
                }
            }

            // Ending release restores the drive defaults and lifts the unwalkable box back out of
            // the way with collisionoffset 1000.
            if (Timer1 == 0)
            {
                Timer1 = 5;
                drivespeed = 200;
                currentVanState = vanstate.drive;
                spawned = false;
                released = false;
                holdframe = -1;
                collisionoffset = 1000;
            }
        }
        public void Update1(GameTime gameTime)
        {
            CurrentState = PersonState.charge;

            int direction = Sprite.Playing;

            IsSolidToPerson = false;
        }
        /// <summary>
        /// Emits two smoke particles at the rear of the van. When flipped (moving right) they
        /// appear 80 to 90 units to the left; otherwise they appear the same distance to the right.
        /// </summary>
        public void ReleaseSmoke()
        {
            if (Flip == SpriteEffects.FlipHorizontally)
            {
                FightScene.AddParticle(ParticleType.smoke, Position - new Vector2(90, 0), new Vector2(-10, 0.1f), 3, Color.White * 0.4f, 0.5f, 1);
                FightScene.AddParticle(ParticleType.smoke, Position - new Vector2(80, 0), new Vector2(-12, -0.1f), 3, Color.White * 0.4f, 1, 1);
            }
            else
            {
                FightScene.AddParticle(ParticleType.smoke, Position + new Vector2(90, 0), new Vector2(-10, 0.1f), 3, Color.White * 0.4f, 0.5f, 1);
                FightScene.AddParticle(ParticleType.smoke, Position + new Vector2(80, 0), new Vector2(-12, -0.1f), 3, Color.White * 0.4f, 1, 1);

            
            }
        }
        /// <summary>
        /// Creates three type-5 riders in the wait state just above the van, flags them
        /// isRidingInVan and adds them to FightScene.Persons. If the van is within 25 units of the
        /// side boundaries, it skips the drop and zeroes Timer1 so UpdateRelease ends at once.
        /// </summary>
        public void Spawn()
        {
            //If wall, drop this sequence
            if (Position.X - 25 < FightScene.Boundaries[2].x ||
                Position.X + 25 > FightScene.Boundaries[3].x)
            {
                Timer1 = 0;
                spawned = true;
                released = true;
                return;
            }

            rider1 = new Person(Level, FightScene, Position + new Vector2(-15, -10), 5,
                1, false, PersonState.wait);
            rider1.isRidingInVan = true;
            FightScene.Persons.Add(rider1);

            rider2 = new Person(Level, FightScene, Position + new Vector2(15, -10), 5,
                1, false, PersonState.wait);
            rider2.isRidingInVan = true;
            FightScene.Persons.Add(rider2);

            rider3 = new Person(Level, FightScene, Position + new Vector2(0, -10), 5,
                1, false, PersonState.wait);
            rider3.isRidingInVan = true;
            FightScene.Persons.Add(rider3);

            


            spawned = true;
        }
        /// <summary>
        /// Parks the van at X 1370, 35 below Boundaries[0].y, and makes it the boss facing left
        /// with a wait range of 50. Timer1 becomes 99999 so it cannot expire before WakeUp reloads
        /// it.
        /// </summary>
        public void MoveVanToBossPosition()
        {

            Position = new Vector2(1370, FightScene.Boundaries[0].y + 35);
            ProgressLine = 1449;
            // Not alert and in waitforrange, so Update only runs UpdateWaitForRange and Draw skips
            // the van until it is woken.
            IsAlert = false;
            IsBoss = true;
            Flip = SpriteEffects.None;
            WaitForWhatRange = 50;
            FightScene.BossName = "Creepy Old Van";
            CurrentState = PersonState.waitforrange;

            dropoffenemychance = 75;

            Timer1 = 99999;
        }
        #endregion

        #region Gameplay Events
        /// <summary>
        /// Caps power at 10 and plays a random hit sound, quieter for strike type 16, where power
        /// is also zeroed if the projectile's controlling player is dead. It then scales boss
        /// damage through BossFortitude, grants experience, shows damage points, knocks the van
        /// down at zero health and sometimes drops loot.
        /// </summary>
        public override void Hit(Player hitby, Person personhitby, Projectile hitbyprojectile, int power,
            float knockbacktime, int knockdownfactor, bool canbecountered, int typeofstrike)
        {
            // The cap applies before BossFortitude, so a boss never loses more than BossFortitude
            // returns for 10.
            if (power > 10)
                power = 10;

            if (IsAlive == false)
                return;

            float soundpan = 0;
            float audiosuppression = 1;

            if (typeofstrike == 16)
            {
                if (hitbyprojectile.ControllingPlayer != null && !hitbyprojectile.ControllingPlayer.IsAlive)
                    power = 0;

                PlayHitByBeeSound();
                // Reduces a non-negative roll into 0..11 to index hitsounds; for example, 37
                // becomes 37 - 12 - 12 - 12 = 1.
                int sound = FightScene.GetRandom();
                while (sound > 11)
                    sound -= 12;

                if (hitby != null)
                {
                    audiosuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    soundpan = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[sound],
                    0.25f * Global.SoundEffectsVolume * audiosuppression, 0, soundpan,
                    false, true, false, false);

            }
            else
            {
                int sound = FightScene.GetRandom();
                while (sound > 11)
                    sound -= 12;

                if (hitby != null)
                {
                    audiosuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    soundpan = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[sound],
                    0.5f * Global.SoundEffectsVolume * audiosuppression, 0, soundpan,
                    false, true, false, false);
            }

            //Take damage

            KilledBy = hitby;
            KilledByStrike = typeofstrike; //just in case the hitter dies
            knockbackTime = knockbacktime;
            hurtTime = MaxHurtTime;

            if (IsBoss == true)
                power = BossFortitude(power);

            Health -= power;

            if (hitby != null)
            {
                hitby.AddExperience((int)((float)power * FightScene.ExperienceMultiplier));
            }

            FightScene.AddDamagePoints(Position - new Vector2(0, Sprite.Animation.FrameHeight), power);


            if (Health <= 0)
            {
                KnockDown();
            }


            // Two rolls: one below 10 to drop loot at all, then one below 50 to pick the -1 or +1
            // argument of AddLoot. This runs on the killing hit too.
            if (FightScene.GetRandom() < 10)
            {
                if (FightScene.GetRandom() < 50)
                {
                    FightScene.AddLoot(Position, -1, -1.0f, 240);
                }
                else
                {
                    FightScene.AddLoot(Position, -1, 1.0f, 240);
                }
            }

        }

        /// <summary>
        /// Plays an extra hit sound and forwards to Hit with knockdown factor 1, not counterable,
        /// using the projectile's strike method as the strike type. It returns false only when the
        /// van is already dead.
        /// </summary>
        public override bool HitByProjectile(Player hitby, Projectile thisprojectile, int power, float knockbacktime)
        {
            if (IsAlive == false)
                return false;

            Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[0],
                0.5f * Global.SoundEffectsVolume * 1f, 0, 0,
                false, true, false, false);

            Hit(hitby, null, thisprojectile, power, knockbacktime, 1, false, (int)thisprojectile.ThisStrikeMethod);

            return true;
        }

        /// <summary>
        /// Rams at most one target per frame: the first live player touching CollisionRectangle,
        /// otherwise the first live non-enemy person. Nothing is rammed during release, and the
        /// result reports whether anything was hit.
        /// </summary>
        private bool TestCollisionsVan()
        {
            if (currentVanState != vanstate.release)
            {
                foreach (Player p in FightScene.Players)
                {
                    if (p.IsAlive == true)
                    {
                        if (p.TargetRectangle.Intersects(CollisionRectangle))
                        {
                            p.Hit(50, true, this, null, 140, true, false, false);
                            return true;
                        }
                    }
                }

                foreach (Person p in FightScene.Persons)
                {
                    if (!p.IsEnemy && p.IsAlive)
                    {
                        if (p.TargetRectangle.Intersects(CollisionRectangle))
                        {
                            p.Hit(null, this, null, 50, 0.45f, 1, true, 51);
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Three explosions spread along the body, plus a sound, vibration for every player and a
        /// screen shake. collisionoffset 0 leaves the unwalkable box on the wreck, and holdframe 0
        /// freezes its frame.
        /// </summary>
        public override void Killed()
        {
            collisionoffset = 0;
            FightScene.reuseObjectFromPool(ObjectType.explosion, Position - new Vector2(80, 25), false, null);
            FightScene.reuseObjectFromPool(ObjectType.explosion, Position - new Vector2(-80, 25), false, null);
            FightScene.reuseObjectFromPool(ObjectType.explosion, Position - new Vector2(0, 0), false, null);
            Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound,
                0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
            FightScene.StartVibrationAllPlayers(1000, 1, 0);
            FightScene.Shake(5);
            holdframe = 0;
            base.Killed();
        }
        /// <summary>
        /// A flee request goes to StartFlee instead. Otherwise the van adopts the new state,
        /// becomes alert, registers as the active boss if IsBoss, and restarts driving left on a 5
        /// s timer.
        /// </summary>
        public override void WakeUp(PersonState newstate, int time)
        {
            if (newstate == PersonState.flee)
            {
                StartFlee(false);
                return;
            }

            CurrentState = newstate;
            StateTime = time;
            IsAlert = true;
            if (IsBoss == true)
            {
                FightScene.WhoIsBoss = this;
                FightScene.IsBossActive = true;
            }

            movementx = -1;

            Timer1 = 5;
        }
        #endregion

        #region Drawing
        /// <summary>
        /// Draws the body, then the door layer shifted by doorslidedirection times doorslideamount;
        /// the body is passed a depth value 2.0 lower than the door.
        /// </summary>
        public override void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if ((IsAlert == false) || (IsVaporized == true))
                return;

            Color iTint;
            //If is hurt or electrified, we flash their color
            if (IsHurt || IsElectrified)
            {
                // The flash index cycles 0..3, each step lasting 0.3 s: amt grows by 20/6 per
                // second, so at 1.5 s amt is 5 and the index is 1.
                float amt = ((float)gameTime.TotalGameTime.TotalSeconds / 6) * 20;

                int lastone = (int)amt % 4;

                int n;
                if (IsHurt)
                    n = 0;
                else
                    n = 1;

                iTint = flashColors[n, lastone];
            }
            else
                iTint = tint;

            sprite1.Draw(gameTime, spriteBatch, Position + new Vector2(0, PositionZ),
            Flip, iTint, 0, Position.Y + falldepthoffset - 2.0f, holdframe, 0);

            sprite2.Draw(gameTime, spriteBatch, Position + new Vector2(0, PositionZ) +
                new Vector2(doorslidedirection * doorslideamount, 0),
                Flip, iTint, 0, Position.Y + falldepthoffset, holdframe, 0);
        }
        /// <summary>
        /// Uses the same tint, offsets and depths as Draw, through the sprites' Draw2 path.
        /// </summary>
        public override void Draw2(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if ((IsAlert == false) || (IsVaporized == true))
                return;

            Color iTint;
            //If is hurt or electrified, we flash their color
            if (IsHurt || IsElectrified)
            {
                float amt = ((float)gameTime.TotalGameTime.TotalSeconds / 6) * 20;

                int lastone = (int)amt % 4;

                int n;
                if (IsHurt)
                    n = 0;
                else
                    n = 1;

                iTint = flashColors[n, lastone];
            }
            else
                iTint = tint;

            sprite1.Draw2(gameTime, spriteBatch, Position + new Vector2(0, PositionZ),
            Flip, iTint, 0, Position.Y + falldepthoffset - 2.0f, holdframe, 0);

            sprite2.Draw2(gameTime, spriteBatch, Position + new Vector2(0, PositionZ) +
                new Vector2(doorslidedirection * doorslideamount, 0),
                Flip, iTint, 0, Position.Y + falldepthoffset, holdframe, 0);
        }
        #endregion
    }
}

/*
 * Holds the public properties and per-object behaviour of a game object: position, flags, timers,
 * hit rectangles, holding and releasing, and throwing. Timer1Event and Timer2Event switch on the
 * numeric type, so one class covers many behaviours: blinking colour cycles, bobbing markers,
 * periodic projectiles, gas and smoke emitters, and pooled or one-shot effects. Many branches
 * re-arm timer1 or timer2; ReachedTimer1 and ReachedTimer2 report when a timer is exactly zero.
 * Holding links the object to a Player or Person, and Release undoes that. Throwing removes the
 * object and hands its graphic, bounds and weight to a new projectile in the FightScene.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    partial class Object
    {
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public float Rotate
        {
            get { return rotate; }
            set { rotate = value; }
        }

        /// <summary>
        /// Write-only. DefuseBomb and Timer2Event type 147 read the backing field directly, so it
        /// must be set before either runs for those types.
        /// </summary>
        public Object ControlsThisObject
        {
            set { controlsthisobject = value; }
        }

        public ProjectileType ShootsThisBullet
        {
            get { return shootsthisbullet; }
            set { shootsthisbullet = value; }
        }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public bool Destroy
        {
            get { return destroy; }
            set { destroy = value; }
        }

        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }

        public bool IsLiftable
        {
            get { return isLiftable; }
            set { isLiftable = value; }
        }

        public bool IsDoor
        {
            get { return isDoor; }
            set { isDoor = value; }
        }

        public bool PlayerCanInteractWith
        {
            get { return playerCanInteractWith; }
            set { playerCanInteractWith = value; }
        }

        public bool PlayerCanEnterDoor
        {
            get { return playerCanEnterDoor; }
            set { playerCanEnterDoor = value; }
        }

        public bool DoorIsLocked
        {
            get { return doorislocked; }
            set { doorislocked = value; }
        }

        public int PointsToLevel
        {
            get { return pointsToLevel; }
            set { pointsToLevel = value; }
        }

        public int PointsToLevelEntryPoint
        {
            get { return pointsToLevelEntryPoint; }
            set { pointsToLevelEntryPoint = value; }
        }

        public bool IsJumpable
        {
            get { return isJumpable; }
            set { isJumpable = value; }
        }

        public DoorState ThisDoorState
        {
            get { return thisdoorstate; }
            set { thisdoorstate = value; }
        }

        /// <summary>
        /// True only when timer1 equals exactly zero. Timer1Event branches that assign timer1
        /// re-arm it. Branches that leave it alone, such as the default case, do not change it.
        /// </summary>
        public bool ReachedTimer1
        {
            get { return timer1 == 0; }
        }

        public bool ReachedTimer2
        {
            get { return timer2 == 0; }
        }

        public bool IsBlunt
        {
            get { return isBlunt; }
        }

        public bool IsSign
        {
            get { return isSign; }
        }

        public bool IsBaton
        {
            get { return isBaton; }
        }

        public bool IsKnife
        {
            get { return isKnife; }
        }

        public bool IsMolotov
        {
            get { return isMolotov; }
        }

        public bool IsGun
        {
            get { return isGun; }
        }

        public int GunBurstSize
        {
            get { return gunBurstSize; }
        }

        public float GunFireRate
        {
            get { return gunFireRate; }
        }
        
        public bool IsWoman
        {
            get { return isWoman;}
        }

        public bool IsFlameThrower
        {
            get { return isFlameThrower; }
        }

        public bool IsHeldByPlayer
        {
            get { return isHeldByPlayer; }
        }
        
        public bool IsHeldByPerson
        {
            get { return isHeldByPerson; }
        }
        
        /// <summary>
        /// Y coordinate of whoever holds the object, or the object's own Y when nobody does. If
        /// both hold flags are set, the player's position wins.
        /// </summary>
        float heldbyy
        {
            get
            {
                if (isHeldByPerson || isHeldByPlayer)
                {
                    if (isHeldByPlayer)
                        return heldbyplayer.Position.Y;
                    else
                        return heldbyperson.Position.Y;
                }
                else
                    return position.Y;
            }
        }
        
        public bool Solid
        {
            get { return solid; }
            set { solid = value; }
        }
        
        public int Type
        {
            get { return type; }
            set { type = value; }
        }

        public Level Level
        {
            get { return level; }
        }

        public FightScene FightScene
        {
            get { return fightscene; }
        }

        /// <summary>
        /// Covers only the top quarter of the frame height, with integer division, placed directly
        /// above the origin-adjusted position. Example: Position (100,200), Origin (16,32), frame
        /// 32x64 gives left 84, top round(168) - 16 = 152, width 32, height 16.
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) - objectAnimation.FrameHeight / 4;

                return new Rectangle(left, top, objectAnimation.FrameWidth, objectAnimation.FrameHeight / 4);
            }
        }

        /// <summary>
        /// Unlike BoundingRectangle, top is not shifted by Origin.Y but pushed down by
        /// setdownoffsety. The height shrinks by setdownoffsety + 5. Example: Position.Y 200, frame
        /// height 64, setdownoffsety 2 gives top 186, height 16 - 7 = 9. A setdownoffsety above
        /// FrameHeight/4 - 5 makes the height negative.
        /// </summary>
        public Rectangle CollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - objectAnimation.FrameHeight / 4 + setdownoffsety);

                return new Rectangle(left, top, objectAnimation.FrameWidth, objectAnimation.FrameHeight / 4 - (setdownoffsety + 5));
            }
        }

        /// <summary>
        /// A widened collision area: one pixel extra each side, starting 10 above the
        /// quarter-height line, and 20 taller. Example: Position (100,200), Origin.X 16, frame
        /// 32x64 gives left 83, top 174, width 34, height 36.
        /// </summary>
        public Rectangle LiftRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - objectAnimation.FrameHeight / 4 - 10);
                return new Rectangle(left - 1, top, objectAnimation.FrameWidth + 2, objectAnimation.FrameHeight / 4 + 20);
            }
        }

        /// <summary>
        /// Fixed 100x50 box that ignores the sprite. It spans from Position.X - 81 to Position.X +
        /// 19 horizontally and from Position.Y - 50 to Position.Y vertically.
        /// </summary>
        public Rectangle HelicopterGrabRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - 80);
                int top = (int)Math.Round(Position.Y - 50);
                return new Rectangle(left - 1, top, 100, 50);
            }
        }


        /// <summary>
        /// Held weapon types draw in front (depth offset 1) when a person holds them and behind
        /// (-5) otherwise. The base animation always restarts at frame 0 at drawscale.
        /// </summary>
        public void LoadContent()
        {
            if ((isBlunt) || (isBaton) || (isKnife) || (isGun))
            {
                if (isHeldByPerson)
                {
                    depthoffset = 1;
                }
                else
                    depthoffset = -5;
                
            }
            sprite.PlayAnimation(level, objectAnimation, 0, drawscale);    
        }

        /// <summary>
        /// color is the base colour. color1 to color3 are the three steps that the Timer1Event
        /// colour cycles (type 150 and the 241 group) step through. Any member not listed falls
        /// into the default palette.
        /// </summary>
        public void SetPowerAuraColor(ValtaRaMember playertype)
        {
            switch (playertype)
            {
                case ValtaRaMember.drkarate:
                    {
                        color = Color.Orange;
                        color1 = Color.Blue;
                        color2 = Color.Orange;
                        color3 = Color.Blue;
                    } break;
                case ValtaRaMember.kid:
                    {
                        color = Color.Orange;
                        color1 = Color.Yellow;
                        color2 = Color.Green;
                        color3 = Color.Orange;
                    } break;
                case ValtaRaMember.steroid:
                    {
                        color = Color.Red;
                        color1 = Color.Black;
                        color2 = Color.IndianRed;
                        color3 = Color.DarkRed;
                    } break;
                case ValtaRaMember.hella:
                    {
                        color = Color.Pink;
                        color1 = Color.HotPink;
                        color2 = Color.DeepPink;
                        color3 = Color.Pink;
                    } break;
                case ValtaRaMember.ogrady:
                    {
                        color = Color.Yellow;
                        color1 = Color.Lime;
                        color2 = Color.Green;
                        color3 = Color.DarkGreen;
                    } break;
                case ValtaRaMember.beekeeper:
                    {
                        color = Color.Orange;
                        color1 = Color.Yellow;
                        color2 = Color.Black;
                        color3 = Color.Orange;
                    } break;
                case ValtaRaMember.preston:
                    {
                        color = Color.Blue;
                        color1 = Color.Turquoise;
                        color2 = Color.DodgerBlue;
                        color3 = Color.Turquoise;
                    } break;
                case ValtaRaMember.decapitan:
                    {
                        color = Color.Yellow;
                        color1 = Color.OrangeRed;
                        color2 = Color.Orange;
                        color3 = Color.Yellow;
                    } break;
                case ValtaRaMember.lastboss:
                    {
                        color = Color.Red;
                        color1 = Color.OrangeRed;
                        color2 = Color.Maroon;
                        color3 = Color.Red;
                    } break;
                case ValtaRaMember.milkman:
                    {
                        color = Color.Red;
                        color1 = Color.OrangeRed;
                        color2 = Color.Maroon;
                        color3 = Color.Red;
                    } break;
                case ValtaRaMember.zotmeister:
                    {
                        color = Color.Blue;
                        color1 = Color.Turquoise;
                        color2 = Color.DodgerBlue;
                        color3 = Color.Turquoise;
                    } break;
                default:
                    {
                        color = Color.Pink;
                        color1 = Color.Red;
                        color2 = Color.DarkRed;
                        color3 = Color.HotPink;
                    } break;
            }
        }

        /// <summary>
        /// Spawns a type 126 marker above the object at dooricony. No reference is kept, so this
        /// object cannot remove it later.
        /// </summary>
        public void AllowPlayerToEnterDoor()
        {
            fightscene.AddObject(position + new Vector2(0, dooricony), 126);
        }

        /// <summary>
        /// Same placement as the enter marker but spawns type 223. Timer1Event animates 223 with
        /// the same bobbing as 126.
        /// </summary>
        public void ShowPlayerLockedDoor()
        {
            fightscene.AddObject(position + new Vector2(0, dooricony), 223);
        }

        /// <summary>
        /// Unlike AllowPlayerToEnterDoor, the type 126 marker is stored in controlsthisobject. This
        /// lets DefuseBomb destroy it together with this object.
        /// </summary>
        public void AllowPlayerToInteractWithObject()
        {
            controlsthisobject = new Object(level, fightscene, position + new Vector2(0, dooricony), 126, null, null);
            fightscene.Objects.Add(controlsthisobject);
        }

        /// <summary>
        /// Acts only on type 284. controlsthisobject must already be set, normally by
        /// AllowPlayerToInteractWithObject, or the second destroy fails. Every defusal adds 6 to
        /// the scene countdown. lastone only chooses the overhead message text.
        /// </summary>
        public void DefuseBomb(bool lastone)
        {
            if (type == 284)
            {
                destroy = true;
                controlsthisobject.Destroy = true;
                fightscene.CountdownTimer += 6;
                if (lastone)
                {
                    this.FightScene.AddOverheadMessage(Position + new Vector2(0, -40), "ALL BOMBS DEFUSED!", Color.Yellow);
                }
                else
                {
                    this.FightScene.AddOverheadMessage(Position + new Vector2(0, -40), "DEFUSED! TIME ADDED!", Color.Yellow);
                }
                Global.ScreenManager.PlaySound(Global.ScreenManager.levelup, 0.5f * Global.SoundEffectsVolume);
            }
        }

        /// <summary>
        /// Neither hold method clears the other hold flag. heldbyy then prefers the player if both
        /// are set. Solid is dropped so the holder does not collide with the object it carries.
        /// </summary>
        public void PlayerHold(Player heldby, int heldx, int heldy)
        {
            isHeldByPlayer = true;
            solid = false;
            heldoffsety = heldy;
            heldoffsetx = heldx;
            heldbyplayer = heldby;
            depthoffset = 1;
        }
        
        public void PersonHold(Person heldby, int heldx, int heldy)
        {
            isHeldByPerson = true;
            solid = false;
            heldoffsety = heldy;
            heldoffsetx = heldx;
            heldbyperson = heldby;
            depthoffset = 1;
        }
        
        /// <summary>
        /// droppedbyperson selects where a knife lands: 1 uses the holding person's position, 2 the
        /// holding player's. Any other value leaves the position unchanged. The holder references
        /// are not cleared here, so those lookups still work after the flags are reset.
        /// </summary>
        public void Release(int droppedbyperson)
        {
            isHeldByPlayer = false;
            isHeldByPerson = false;
            // Objects flagged neversolid stay non-solid after release.
            if (!neversolid)
            {
                solid = true;
            }
            if ((isBlunt) || (isBaton) || (isKnife) || (isGun) || (isSign))
            {
                sprite.PlayAnimation(level, objectAnimation);
                depthoffset = -5;
                holdframe = -1;
                
            }

            // Signs pass through the weapon block above first. This block then overrides its depth
            // of -5 with -50 and shifts the sign 10 pixels down.
            if (isSign)
            {
                depthoffset = -50;
                position.Y += 10;
            }

            if (isKnife && droppedbyperson == 1)
            {
                position = heldbyperson.Position;
            }

            if (isKnife && droppedbyperson == 2)
            {
                position = heldbyplayer.Position;
            }

            // Runs after solid may have changed, on every player in the scene.
            foreach (Player p in fightscene.Players)
            {
                p.SolidifyToObjects();
            }
        }

        public void Confiscated()
        {
            IsActive = false;
            Destroy = true;
        }

        /// <summary>
        /// Dispatches on the object's numeric type. Most cases re-arm timer1 with their own
        /// interval, so the event repeats at that period.
        /// </summary>
        public void Timer1Event()
        {

            switch (type)
            {
                // Plays the sound on every firing. A projectile is spawned only when the sprite is
                // on frame 0 (15 left, moving left-down) or frame 2 (15 right, moving right-down).
                // Other frames fire nothing.
                case 206:
                    {
                        timer1 = 5;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.cannonsound, 0.25f * Global.SoundEffectsVolume, 0.5f);
                        if (sprite.FrameIndex == 0)
                        {
                            fightscene.AddProjectile((position + new Vector2(-15, 0)), new Vector2(-5, 5), 30, ProjectileType.enemycannonball, "Graphics/Projectiles/bee2", new Rectangle(0, 0, 5, 5), 0);
                        }
                        else if (sprite.FrameIndex == 2)
                        {
                            fightscene.AddProjectile((position + new Vector2(15, 0)), new Vector2(5, 5), 30, ProjectileType.enemycannonball, "Graphics/Projectiles/bee2", new Rectangle(0, 0, 5, 5), 0);
                        }
                    } break;
                case 207:
                    {
                        if (isEmpty)
                        {
                            RespawnRiders();
                        }
                        timer1 = 15;
                    } break;
                case 208:
                    {
                        timer1 = 1;
                        fightscene.UpdateSurvivalEnemies();
                    }break;

                // Four-step cycle, 0.1 apart. Step 1 saves the current colour before switching to
                // color1. Step 4 restores it and resets the counter, so the object returns to its
                // original tint after each cycle.
                case 150:
                    {
                        timer1counter++;
                        switch (timer1counter)
                        {
                            case 1:
                                {
                                    storedcolor = color;
                                    color = color1;
                                } break;
                            case 2:
                                {
                                    color = color2;
                                } break;
                            case 3:
                                {
                                    color = color3;
                                } break;
                            case 4:
                                {
                                    color = storedcolor;
                                    timer1counter = 0;
                                } break;
                        }
                        timer1 = 0.1f;
                    } break;

                // Bobs drawoffset one pixel per 0.05. Flipping only after the bound is passed
                // makes Y overshoot by one. Example: moving up from 0 it reaches -9, turns down,
                // climbs to 1, then turns up again.
                case 126:
                    {
                        drawoffset += direction;
                        timer1 = 0.05f;
                        if (drawoffset.Y > 0)
                        {
                            direction = new Vector2(0, -1);
                        }

                        if (drawoffset.Y < -8)
                        {
                            direction = new Vector2(0, 1);
                        }
                    } break;

                // Checks once per interval whether the holding person is still alive, and destroys
                // the object when not. heldbyperson must be set for this type.
                case 117:
                    {
                        timer1 = 1;
                        if (!heldbyperson.IsAlive)
                        {
                            destroy = true;
                        }
                    } break;

                case 223:
                    {
                        drawoffset += direction;
                        timer1 = 0.05f;
                        if (drawoffset.Y > 0)
                        {
                            direction = new Vector2(0, -1);
                        }

                        if (drawoffset.Y < -8)
                        {
                            direction = new Vector2(0, 1);
                        }

                    } break;

                // All these types share the 241 fade sequence below. The goto statements route
                // them there.
                case 120:
                case 121:
                case 122:
                case 123:
                case 124:
                case 125:
                case 127:
                case 128:
                case 129:
                case 130:
                case 131:
                case 132:
                case 133:
                case 134:
                case 135:
                case 136:
                case 137:
                case 138:
                case 141:
                case 142:
                case 143:
                case 144:
                case 214:
                case 215:
                case 278:
                case 279:
                case 280:
                case 281:
                case 282:
                case 283:
                    goto case 241;
                case 225:
                    goto case 241;
                case 226:
                    goto case 241;
                case 227:
                    goto case 241;
                // Steps color1, color2, color3 at 0.07 intervals. On the fourth step a pooled
                // object resets its colour and counter for reuse and only deactivates. A
                // non-pooled one is destroyed.
                case 241:
                    {
                        timer1counter++;
                        switch (timer1counter)
                        {
                            case 1:
                                {
                                    color = color1;
                                } break;
                            case 2:
                                {
                                    color = color2;
                                } break;
                            case 3:
                                {
                                    color = color3;
                                } break;
                            case 4:
                                {
                                    if (isPooled)
                                    {
                                        color = color1;
                                        timer1counter = 0;
                                        isActive = false;
                                    }
                                    else
                                    {
                                        isActive = false;
                                        Destroy = true;
                                    }
                                } break;
                        }
                        timer1 = 0.07f;
                    } break;

                // ReleaseGas re-arms timer1 itself, and only for scene types 138, 55 and 164. In
                // any other scene timer1 stays at zero.
                case 242:
                    {
                        ReleaseGas();
                    } break;

                // Every 2 units, a pooled baseball is taken from the scene, launched left from 10
                // left and 20 above the object.
                case 98:
                    {
                        timer1 = 2;
                        fightscene.reuseProjectileFromPool(ProjectileType.baseball, position - new Vector2(10,20), new Vector2(-5, 0), false, null, 0, 0, 0);
                    } break;

                // The explosion is raised through the holding player, so heldbyplayer must be set
                // for this type.
                case 192:
                    {
                        heldbyplayer.ExplodeBomb(position);

                        isActive = destroy;
                        if (isPooled)
                        {
                            isActive = false;
                        }
                        else
                        {
                            Destroy = true;
                        }
                    } break;

                // Alternates between the base and held animations, restarting each at frame 0. The
                // held animation stays 1.05 and the base animation 3.15 before switching back.
                case 196:
                    {
                        if (sprite.Animation == objectAnimation)
                        {
                            sprite.PlayAnimation(level, heldAnimation, 0);
                            timer1 = 1.05f;
                        }
                        else
                        {
                            sprite.PlayAnimation(level, objectAnimation, 0);
                            timer1 = 3.15f;
                        }
                    } break;

                // Types without a case only expire if isFinite: deactivated when pooled, destroyed
                // otherwise. timer1 is not re-armed here.
                default:
                    {
                        if (isPooled)
                        {
                            if (isFinite)
                            {
                                isActive = false;
                            }
                        }
                        else
                        {
                            if (isFinite)
                            {
                                destroy = true;
                            }
                        }
                    } break;
            }
        }

        /// <summary>
        /// Second independent timer. Cases that set timer2 repeat every 0.25. Type 147 fires once
        /// unless timer2 is re-armed elsewhere.
        /// </summary>
        public void Timer2Event()
        {
            switch (type)
            {
                case 196:
                    {
                        ReleaseSmoke();
                        timer2 = 0.25f;

                        // Finds the largest X among living players. It stays 0 when none are
                        // alive.
                        float xpos = 0;
                        foreach(Player p in fightscene.Players)
                        {
                            if (p.IsAlive)
                            {
                                if (p.Position.X > xpos)
                                {
                                    xpos = p.Position.X;
                                }
                            }
                        }

                        // Between minx - 100 and minx - 80 neither branch applies, so the current
                        // movement continues. Example, minx 500: a player at 450 (above 420)
                        // starts rightward motion if the object is at or left of 500. A player at
                        // 390 (below 400) starts leftward motion once the object is at or past
                        // maxx.
                        if (xpos > minx - 80)
                        {
                            if (Position.X <= minx)
                            {
                                speed = 2;
                                direction = new Vector2(5, 0);
                            }
                        }
                        else if (xpos < minx - 100)
                        {
                            if (Position.X >= maxx)
                            {
                                speed = 2;
                                direction = new Vector2(-5, 0);
                            }
                        }

                    } break;

                // Smoke is emitted only while the holding player is on the ground. The timer is
                // re-armed either way, so the check repeats every 0.25.
                case 195:
                    {
                        if (heldbyplayer.IsOnGround)
                        {
                            ReleaseSmoke();
                        }
                        timer2 = 0.25f;
                    } break;

                // Activates the linked object. It must have been assigned through
                // ControlsThisObject.
                case 147:
                    {
                        controlsthisobject.IsActive = true;
                    } break;
            }
        }

        /// <summary>
        /// Gas colour and spread depend on the scene type. Each branch always emits four particles
        /// and re-arms timer1 with its own interval. It adds a fifth and sixth only when GetRandom
        /// returns 50 or less. Scene types other than 138, 55 and 164 emit nothing.
        /// </summary>
        public void ReleaseGas()
        {
            if (fightscene.Type == 138)
            {
                fightscene.reuseParticleGreenSmokeFromPool(position, new Vector2(1, 5));
                fightscene.reuseParticleGreenSmokeFromPool(position, new Vector2(-1, 5));
                fightscene.reuseParticleGreenSmokeFromPool(position, new Vector2(2, 5));
                fightscene.reuseParticleGreenSmokeFromPool(position, new Vector2(-2, 5));

                timer1 = 0.5f;

                if (fightscene.GetRandom() > 50)
                {
                    return;
                }

                fightscene.reuseParticleGreenSmokeFromPool(position, new Vector2(3, 5));
                fightscene.reuseParticleGreenSmokeFromPool(position, new Vector2(-3, 5));
            }
            else if (fightscene.Type == 55)
            {
                // Vertical velocity is -5 here, the opposite sign to the green and tan branches.
                fightscene.reuseParticlePurpleSmokeFromPool(position, new Vector2(1, -5));
                fightscene.reuseParticlePurpleSmokeFromPool(position, new Vector2(-1, -5));
                fightscene.reuseParticlePurpleSmokeFromPool(position, new Vector2(2, -5));
                fightscene.reuseParticlePurpleSmokeFromPool(position, new Vector2(-2, -5));

                timer1 = 0.75f;

                if (fightscene.GetRandom() > 50)
                {
                    return;
                }

                fightscene.reuseParticlePurpleSmokeFromPool(position, new Vector2(3, -5));
                fightscene.reuseParticlePurpleSmokeFromPool(position, new Vector2(-3, -5));
            }
            else if (fightscene.Type == 164)
            {
                // Horizontal velocities of 10 to 30 spread this gas much wider than the other two
                // branches.
                fightscene.reuseParticleTanSmokeFromPool(position, new Vector2(10, 5));
                fightscene.reuseParticleTanSmokeFromPool(position, new Vector2(-10, 5));
                fightscene.reuseParticleTanSmokeFromPool(position, new Vector2(20, 5));
                fightscene.reuseParticleTanSmokeFromPool(position, new Vector2(-20, 5));

                timer1 = 0.25f;

                if (fightscene.GetRandom() > 50)
                {
                    return;
                }

                fightscene.reuseParticleTanSmokeFromPool(position, new Vector2(30, 5));
                fightscene.reuseParticleTanSmokeFromPool(position, new Vector2(-30, 5));

            }
        }

        /// <summary>
        /// Two smoke puffs 30 to 35 pixels left of the object drift left. A third, 40 pixels left,
        /// is added when GetRandom returns 50 or less. Callers handle the timing.
        /// </summary>
        public void ReleaseSmoke()
        {
            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(35, 0), new Vector2(-10, 0.1f), 3, Color.White * 0.4f, 1f, 1);
            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(30, 0), new Vector2(-12, -0.1f), 3, Color.White * 0.4f, 1f, 1f);

            if (fightscene.GetRandom() > 50)
            {
                return;
            }

            fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(40, 0), new Vector2(-11, 0), 3, Color.White * 0.4f, 1f, 1f);
        }

        /// <summary>
        /// Setting maxx to 9999 stops the Position.X &gt;= maxx test in Timer2Event type 196 from
        /// triggering for any ordinary X, so that branch no longer sends the object left.
        /// </summary>
        public void Driveoff()
        {
            speed = 5;
            direction = new Vector2(5, 0);
            maxx = 9999;
        }

        /// <summary>
        /// Plays nothing when the first roll is 25 or less. Otherwise it makes two more rolls.
        /// Pitch: above 66 gives -0.5, above 33 gives -0.25, else 0. Sound: above 50 picks
        /// cowsounds[0], else cowsounds[1].
        /// </summary>
        public void PlayCowSound()
        {
            if (fightscene.GetRandom() > 25)
            {
                int whichsound = 0;

                float pitch = 0;
                pitch = fightscene.GetRandom();
                //lower
                if (pitch > 66)
                {
                    pitch = -0.5f;
                }
                else if (pitch > 33)
                {
                    pitch = -0.25f;
                }
                else
                {
                    pitch = 0;
                }

                whichsound = fightscene.GetRandom();
                if (whichsound > 50)
                {
                    whichsound = 0;
                }
                else
                {
                    whichsound = 1;
                }
                
                Global.ScreenManager.PlaySound(Global.ScreenManager.cowsounds[whichsound], 0.25f * Global.SoundEffectsVolume, pitch);
            }
        }

        /// <summary>
        /// The object itself is removed (inactive, destroyed, non-solid) and replaced by a
        /// thrownobject projectile carrying its graphic, bounds, weight, strike method and thrower.
        /// SpriteEffects.None throws toward negative X; any flip throws toward positive X.
        /// </summary>
        public void ThrownByPlayer(Player whichplayer, SpriteEffects flip, float xstartoffset)
        {
            isActive = false;
            Destroy = true;
            solid = false;

            // With TheyLiveVisionOn the next sheet number is used. Type 209 skips this, since its
            // overload passes luciteblockimage instead of a sheet.
            int sheetnum = objectAnimation.ObjectSheetNumber;

            // Blunt objects ignore xstartoffset. They start 20 to the side and 18 up and fly
            // faster (200 against 175). Example: at Position (300,400) unflipped, the projectile
            // starts at (280,382) with velocity (-200,0).
            if (isBlunt)
            {
                if (fightscene.TheyLiveVisionOn)
                {
                    sheetnum += 1;
                }

                if (flip == SpriteEffects.None)
                {
                    fightscene.AddProjectile(position - new Vector2(20, 18), new Vector2(-200, 0), 1, ProjectileType.thrownobject, graphic, bounds, objectAnimation.Source, sheetnum, thisstrikemethod, whichplayer, weight);
                }
                else
                {
                    fightscene.AddProjectile(position + new Vector2(20, -18), new Vector2(200, 0), 1, ProjectileType.thrownobject, graphic, bounds, objectAnimation.Source, sheetnum, thisstrikemethod, whichplayer, weight);
                }
            }
            else
            {
                if (type != 209)
                {
                    if (fightscene.TheyLiveVisionOn)
                    {
                        sheetnum += 1;
                    }

                    if (flip == SpriteEffects.None)
                    {
                        fightscene.AddProjectile(position - new Vector2(xstartoffset, 0), new Vector2(-175, 0), 1, ProjectileType.thrownobject, graphic, bounds, objectAnimation.Source, sheetnum, thisstrikemethod, whichplayer, weight);
                    }
                    else
                    {
                        fightscene.AddProjectile(position + new Vector2(xstartoffset, 0), new Vector2(175, 0), 1, ProjectileType.thrownobject, graphic, bounds, objectAnimation.Source, sheetnum, thisstrikemethod, whichplayer, weight);
                    }
                }
                else
                {
                    if (flip == SpriteEffects.None)
                    {
                        fightscene.AddProjectile(position - new Vector2(xstartoffset, 0), new Vector2(-175, 0), 1, ProjectileType.thrownobject, graphic, bounds, thisstrikemethod, whichplayer, weight, luciteblockimage);
                    }
                    else
                    {
                        fightscene.AddProjectile(position + new Vector2(xstartoffset, 0), new Vector2(175, 0), 1, ProjectileType.thrownobject, graphic, bounds, thisstrikemethod, whichplayer, weight, luciteblockimage);
                    }
                }
            }
        }

        /// <summary>
        /// Enemy version of the throw: a thrownenemyobject projectile starting exactly at the
        /// object's position, with no thrower or strike method passed. The object is removed the
        /// same way as in ThrownByPlayer. Type 209 again uses luciteblockimage in place of the
        /// sheet number.
        /// </summary>
        public void ThrownByPerson(SpriteEffects flip)
        {
            isActive = false;
            Destroy = true;
            solid = false;
            if (type != 209)
            {                
                int sheetnum = objectAnimation.ObjectSheetNumber;

                if (fightscene.TheyLiveVisionOn)
                {
                    sheetnum += 1;
                }

                if (flip == SpriteEffects.None)
                {
                    fightscene.AddProjectile(position - new Vector2(0, 0), new Vector2(-175, 0), 1, ProjectileType.thrownenemyobject, graphic, bounds, objectAnimation.Source, sheetnum, weight);
                }
                else
                {
                    fightscene.AddProjectile(position - new Vector2(0, 0), new Vector2(175, 0), 1, ProjectileType.thrownenemyobject, graphic, bounds, objectAnimation.Source, sheetnum, weight);
                }
            }
            else
            {
                if (flip == SpriteEffects.None)
                {
                    fightscene.AddProjectile(position - new Vector2(0, 0), new Vector2(-175, 0), 1, ProjectileType.thrownenemyobject, graphic, bounds, weight, luciteblockimage);
                }
                else
                {
                    fightscene.AddProjectile(position - new Vector2(0, 0), new Vector2(175, 0), 1, ProjectileType.thrownenemyobject, graphic, bounds, weight, luciteblockimage);
                }
            }
        }
    }
}

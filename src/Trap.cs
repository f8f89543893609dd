/*
 * Models one hazard in a fight scene: fires, spike and steam traps, barrels, pits, mines and floor
 * tiles. LoadContent configures each TrapType with its animations, collision insets, damage and
 * timers. The constructor stores the level and the scene before it calls LoadContent, and
 * LoadContent records the starting timer values that ActivateWithPosition restores when a pooled
 * trap is reused. Update, run each frame, counts the timers down, swaps to the second animation,
 * emits smoke through the FightScene particle pool, scrolls with the scene and raises the public
 * Destroy flag. IsActive reports whether the trap can hurt right now, using either the isActive
 * flag or, for spikes and steam vents, the current animation frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa {
    class Trap {
        #region Fields
        Vector2 position;
        bool isActive;
        /// <summary>
        /// Collision insets: xcollision trims each side of the frame width, and ycollision lifts
        /// the top edge above Position.Y.
        /// </summary>
        int ycollision;
        int xcollision;
        /// <summary>
        /// Pixels per second that the trap slides left while the scene autoscrolls; SetAutoScroll
        /// sets it and SpeedUp raises it.
        /// </summary>
        public float autoscrollspeed;
        /// <summary>
        /// Raised when the trap should be removed: on expiry when not pooled, after passing x =
        /// -100 during autoscroll, or by Explode. Nothing in this class clears it.
        /// </summary>
        public bool Destroy;
        int damage;
        bool hurtsplayer;
        ObjectAnimation trapAnimation;
        ObjectAnimation trapAnimation2;
        ObjectAnimationPlayer sprite;
        /// <summary>
        /// Can change after construction: LoadContent turns a growingfire into a fire.
        /// </summary>
        TrapType type;
        Level level;
        FightScene fightscene;
        bool isPooled = false;
        /// <summary>
        /// Set by TurnOff, and acted on in Update only when the sprite is back on frame 0.
        /// </summary>
        bool turnoff = false;
        bool stoppedgrowing = false;
        SpriteEffects flip = SpriteEffects.None;
        bool soundenabled = false;
        bool soundhasplayed = false;
        /// <summary>
        /// When soundenabled, the sound plays on this frame or the next one, so a skipped frame
        /// still triggers it.
        /// </summary>
        int soundtriggerframe = 0;
        float soundvol = 0.25f;
        /// <summary>
        /// -999 never equals a frame index, so only the steam vent, which sets this to 1, releases
        /// green smoke.
        /// </summary>
        int smoketriggerframe = -999;
        bool smokereleased = false;
        /// <summary>
        /// Running timers in seconds, next to their starting values, which are copied at the end of
        /// LoadContent. lifeTime counts down only for fire and friendlyfire; the -1 used by other
        /// types is never decremented, so those types do not expire.
        /// </summary>
        float lifeTime = 5f;
        float traptimer1 = 4.2f;
        float traptimer2 = 99f;
        float lifeTimestartval = 5f;
        float traptimer1startval = 4.2f;
        float traptimer2startval = 99f;
        float maxsmoketimer = 1f;
        /// <summary>
        /// Seconds until the next pair of gray smoke puffs from burning types; it is reset to
        /// maxsmoketimer after each release.
        /// </summary>
        float smoketimer = 0f;
        /// <summary>
        /// Added to Position.Y to form the layer depth passed to the sprite draw.
        /// </summary>
        int layeroffset = 0;
        /// <summary>
        /// Height of CollisionRectangle. Only the barrel, mine and septile set it, to 3; every
        /// other type keeps 0.
        /// </summary>
        int collisionheight = 0;
        Color color = Color.White;
        #endregion

        #region Initialization

        public Trap(Level level, FightScene fightscene, Vector2 position, TrapType type)
            : this(level, fightscene, position, type, false) {
        }

        public Trap(Level level, FightScene fightscene, Vector2 position, TrapType type, bool hassound) {
            // soundenabled is set before LoadContent because the spike and steam branches read it.
            // Level and fightscene must also be assigned first, because LoadContent calls
            // GetRandom and PlayAnimation.
            soundenabled = hassound;

            this.type = type;
            this.position = position;
            this.level = level;
            this.fightscene = fightscene;

            isActive = true;

            LoadContent();
        }
        #endregion Initialization

        /// <summary>
        /// Gets of sets the current position.
        /// </summary>
        public Vector2 Position {
            get { return position; }
            set { position = value; }
        }

        public int Damage {
            get { return damage; }
            set { damage = value; }
        }

        public bool HurtsPlayer {
            get { return hurtsplayer; }
            set { hurtsplayer = value; }
        }

        public TrapType Type {
            get { return type; }
        }

        public Level Level {
            get { return level; }
        }
        public FightScene FightScene {
            get { return fightscene; }
        }

        public bool IsPooled {
            get { return isPooled; }
            set { isPooled = value; }
        }

        // new methods for object pool

        public void ActivateWithPosition(Vector2 position) {
            // Reuses a pooled trap at a new spot. The frame and the animation clock rewind, the
            // timers return to the values LoadContent recorded, and the growth and turn-off states
            // are cleared.
            this.position = position;
            sprite.FrameIndex = 0;
            sprite.time = 0;
            isActive = true;

           
            lifeTime=lifeTimestartval;
            traptimer1 = traptimer1startval;
            traptimer2 = traptimer2startval;
            stoppedgrowing = false;
            turnoff = false;
            // Fire types get a fresh animation built here; every other type replays the
            // trapAnimation it already has.
            if (type == TrapType.fire) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
            } else if (type == TrapType.growingfire) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 176, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
            }
            // The random value is bucketed into one of four start frames: below 25 gives 0, below
            // 50 gives 1, below 75 gives 2, and anything else gives 3. This spreads the flicker of
            // neighbouring fires, and each fire branch in LoadContent repeats the same mapping.
            int startframe = fightscene.GetRandom();
            if (startframe < 25) {
                startframe = 0;
            } else if (startframe < 50) {
                startframe = 1;
            } else if (startframe < 75) {
                startframe = 2;
            } else {
                startframe = 3;
            }
            sprite.PlayAnimation(level, trapAnimation, startframe);
            // This is float division: start frame 1 gives a first puff after 1 second, 2 after 0.5
            // seconds and 3 after about 0.33 seconds. Start frame 0 gives positive infinity, so
            // that trap's smoke timer never reaches 0.
            smoketimer = maxsmoketimer / (startframe);
        }

        public void Deactivate() {
            isActive = false;
        }


        /// <summary>
        /// Gets a rectangle which bounds this trap in world space.
        /// </summary>
        public virtual Rectangle CollisionRectangle {
            get {
                // Example: Position (100, 50) with an Origin.X of 8, xcollision 3, FrameWidth 16
                // and collisionheight 3 gives left = 100 - (8 - 3) = 95, top = 45, width = 10 and
                // height = 3.
                int left = (int)Math.Round(Position.X - (sprite.Origin.X - xcollision));
                int top = (int)Math.Round(Position.Y) - ycollision;

                return new Rectangle(left, top, trapAnimation.FrameWidth - xcollision * 2, collisionheight);
            }
        }

        public virtual Rectangle CollisionRectangleExpanded {
            get {
                // A fixed 6 by 6 box centred on Position that ignores the animation: Position
                // (100, 50) gives (97, 47, 6, 6).
                int left = (int)Math.Round(Position.X - 3);
                int top = (int)Math.Round(Position.Y - 3);

                return new Rectangle(left, top, 6, 6);
            }
        }

        /// <summary>
        /// Loads this trap's animations and settings.
        /// </summary>
        public void LoadContent() {
            // Every type starts out hurting the player; only friendlyfire switches this off below.
            hurtsplayer = true;

            if (type == TrapType.fire) {
                // The fire strip rectangle is 64 wide and its frame rectangle 16 wide, which fits
                // the four start frames chosen below.
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                // The second animation takes over once traptimer1 runs out. With lifeTime 5 and
                // traptimer1 4.2, that phase lasts 0.8 seconds before the trap deactivates.
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, false);
                int startframe = fightscene.GetRandom();
                if (startframe < 25) {
                    startframe = 0;
                } else if (startframe < 50) {
                    startframe = 1;
                } else if (startframe < 75) {
                    startframe = 2;
                } else {
                    startframe = 3;
                }
                smoketimer = maxsmoketimer / (startframe);

                lifeTime = 5f;
                traptimer1 = 4.2f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 20;
                sprite.PlayAnimation(level, trapAnimation, startframe);
            } else if(type==TrapType.fireline) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                int startframe = fightscene.GetRandom();
                if (startframe < 25) {
                    startframe = 0;
                } else if (startframe < 50) {
                    startframe = 1;
                } else if (startframe < 75) {
                    startframe = 2;
                } else {
                    startframe = 3;
                }
                smoketimer = maxsmoketimer / (startframe);

                // Fireline uses lifeTime -1 like permafire, but it hits harder (50 damage) and
                // gets no periodic smoke from Update.
                lifeTime = -1f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 50;
                sprite.PlayAnimation(level, trapAnimation, startframe);
            } else if (type == TrapType.growingfire) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 176, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, false);
                int startframe = fightscene.GetRandom();
                if (startframe < 25) {
                    startframe = 0;
                } else if (startframe < 50) {
                    startframe = 1;
                } else if (startframe < 75) {
                    startframe = 2;
                } else {
                    startframe = 3;
                }
                smoketimer = maxsmoketimer / (startframe);

                lifeTime = 5f;
                traptimer1 = 4.2f;
                // After 0.8 seconds, Update swaps the row-176 growing animation for the ordinary
                // row-99 fire animation, once.
                traptimer2 = 0.8f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 20;
                sprite.PlayAnimation(level, trapAnimation);
                // From here on, Update, IsActive and the Type property treat the trap as an
                // ordinary fire.
                type = TrapType.fire;
            } else if (type == TrapType.permafire) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                int startframe = fightscene.GetRandom();
                if (startframe < 25) {
                    startframe = 0;
                } else if (startframe < 50) {
                    startframe = 1;
                } else if (startframe < 75) {
                    startframe = 2;
                } else {
                    startframe = 3;
                }
                smoketimer = maxsmoketimer / (startframe);

                lifeTime = -1f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 20;
                sprite.PlayAnimation(level, trapAnimation,startframe);
            } else if (type == TrapType.spikes) {
                // The strip is eight 64-pixel frames wide, and IsActive treats frames 2 to 5 as
                // dangerous.
                trapAnimation = new ObjectAnimation(2, new Rectangle(1308, 45, 8 * 64, 32), new Rectangle(0, 0, 64, 32), 0.3f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(1308, 45, 8 * 64, 32), new Rectangle(0, 0, 64, 32), 2f, true);

                lifeTime = -1f;
                layeroffset = -8;
                ycollision = 9;
                xcollision = 12;
                damage = 25;
                if (soundenabled) {
                    // With sound enabled, the spike sound plays as the animation reaches frame 1
                    // or 2.
                    soundtriggerframe = 1;
                }
                sprite.PlayAnimation(level, trapAnimation, 0);
            }
            // The tests switch from else-if to separate ifs, but at most one branch still runs,
            // because the only type change above sets the type to fire.
            if (type == TrapType.steamvent) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(200, 40, 9 * 64, 32), new Rectangle(0, 0, 64, 32), 0.3f, true);
                // A single frame with a 2000-second frame time; EndTurnOff plays it to hold the
                // vent on one image.
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(200, 40, 1 * 64, 32), new Rectangle(0, 0, 64, 32), 2f * 1000, true);
                lifeTime = -1f;
                layeroffset = -8;
                ycollision = 9;
                xcollision = 12;
                damage = 30;
                if (soundenabled) {
                    soundtriggerframe = 0;
                }
                // The vent releases its green smoke when its animation reaches frame 1.
                smoketriggerframe = 1;
                sprite.PlayAnimation(level, trapAnimation, 0);
            }
            if (type == TrapType.barrel) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 143, 96, 32), new Rectangle(0, 0, 24, 32), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 143, 96, 32), new Rectangle(0, 0, 24, 32), 0.2f, true);
                lifeTime = -1f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 0;
                damage = 20;
                sprite.PlayAnimation(level, trapAnimation);
                collisionheight = 3;
            }
            if (type == TrapType.friendlyfire) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(2, 120, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                int startframe = fightscene.GetRandom();
                if (startframe < 25) {
                    startframe = 0;
                } else if (startframe < 50) {
                    startframe = 1;
                } else if (startframe < 75) {
                    startframe = 2;
                } else {
                    startframe = 3;
                }
                // Expires after 3 seconds and switches animation at 2.2 seconds. Unlike the other
                // fires it leaves smoketimer at its field value, so a fresh one puffs gray smoke
                // on its first update.
                lifeTime = 3f;
                traptimer1 = 2.2f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 5;
                // The only type created with hurtsplayer false; its low damage and yellow tint
                // mark it apart from the enemy fires.
                hurtsplayer = false;
                color = Color.Yellow;
                sprite.PlayAnimation(level, trapAnimation, startframe);
            }
            if (type == TrapType.pit) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 0.3f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(0, 0, 1, 1), new Rectangle(0, 0, 1, 1), 2f, true);
                ycollision = 9;
                xcollision = 12;
                damage = 0;
                lifeTime = -1f;
                layeroffset = 0;
                // These later assignments win, so the pit ends with ycollision 5 and xcollision 0.
                // Its sprite is 1 by 1 and drawn transparent.
                ycollision = 5;
                xcollision = 0;
                sprite.PlayAnimation(level, trapAnimation, 0);
                color = Color.Transparent;
            }
            if (type == TrapType.mine) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(68, 99, 9, 6), new Rectangle(0, 0, 9, 6), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(68, 99, 9, 6), new Rectangle(0, 0, 9, 6), 0.2f, true);
                lifeTime = -1f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 20;
                collisionheight = 3;
                sprite.PlayAnimation(level, trapAnimation);
            }
            if (type == TrapType.septile) {
                trapAnimation = new ObjectAnimation(2, new Rectangle(799, 1822, 16, 9), new Rectangle(0, 0, 16, 9), 0.2f, true);
                trapAnimation2 = new ObjectAnimation(2, new Rectangle(799, 1833, 16, 9), new Rectangle(0, 0, 16, 9), 0.2f, true);
                lifeTime = -1f;
                layeroffset = 0;
                ycollision = 5;
                xcollision = 3;
                damage = 0;
                collisionheight = 3;
                sprite.PlayAnimation(level, trapAnimation);
                // Overrides the 0 set a few lines above, so the tile's layer depth is far below
                // that of the other traps, and its quarter-alpha white tint keeps it faint.
                layeroffset = -9999;
                color = Color.White*0.25f;
            }
            // Copied after every branch so that ActivateWithPosition restores exactly these
            // values. A type that never sets a timer keeps the field initialiser.
            lifeTimestartval = lifeTime;
            traptimer1startval = traptimer1;
            traptimer2startval = traptimer2;
        }

        public void TurnOff() {
            // Only flags the request; Update completes it once the sprite is back on frame 0.
            turnoff = true;
        }

        public void EndTurnOff() {
            // Only steam vents change animation here; for every other type the call just clears
            // the flag.
            if (type == TrapType.steamvent) {
                sprite.PlayAnimation(level, trapAnimation2, 0);
            }
            turnoff = false;
        }

        public void StaggerTiming(float howmuch) {
            // Shifts the animation clock by howmuch seconds, which offsets this trap's cycle from
            // that of traps that were not staggered.
            sprite.time -= howmuch;
        }

        public bool IsActive() {
            // For these types, danger is simply the isActive flag.
            if (type == TrapType.fire || type == TrapType.permafire || type == TrapType.fireline || type == TrapType.barrel || type==TrapType.pit || type==TrapType.mine || type==TrapType.growingfire || type==TrapType.friendlyfire) {
                return isActive;
            }
            if (type == TrapType.steamvent || type == TrapType.spikes) {
                // Spikes and vents are dangerous only on frames 2 to 5, whatever isActive holds;
                // the non-short-circuit & gives the same result here as &&. Any other type, such
                // as septile, reports false.
                if (sprite.FrameIndex > 1 & sprite.FrameIndex < 6) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Advances timers, movement, sounds and smoke, and animates the trap sprite.
        /// </summary>
        public void Update(GameTime gameTime) {
            if (!isActive) 
                return;
            // Finishes a pending TurnOff, but only at frame 0, so the trap stops at the start of
            // its cycle.
            if (turnoff && sprite.FrameIndex==0) {
                EndTurnOff();
            }
            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (type == TrapType.fire || type == TrapType.friendlyfire) {
                // Clamping at 0 makes the == 0 test reliable. Expiry always clears isActive, but
                // Destroy is raised only for unpooled traps, so a pooled one stays in place for
                // ActivateWithPosition.
                lifeTime = Math.Max(0, lifeTime - elapsed);
                if (lifeTime == 0) {
                    if (isPooled) {
                        isActive = false;
                    } else {
                        // we aren't using an actual pool, so safe to delete
                        isActive = false;
                        Destroy = true;
                    }
                }
                traptimer1 = Math.Max(0, traptimer1 - elapsed);
                // After traptimer1 reaches 0, the second animation is requested on every later
                // update, and the 9999 smoke timer prevents any further puffs before expiry.
                if (traptimer1 == 0) {
                    sprite.PlayAnimation(level, trapAnimation2);
                    smoketimer = 9999f;
                }
                traptimer2 = Math.Max(0, traptimer2 - elapsed);
                // Only a trap that began as growingfire reaches 0 here, after 0.8 seconds; other
                // fires start at 99, past their lifetime. stoppedgrowing limits the swap to once
                // per activation.
                if (traptimer2 == 0 && !stoppedgrowing) {
                    trapAnimation = new ObjectAnimation(2, new Rectangle(2, 99, 64, 20), new Rectangle(0, 0, 16, 20), 0.2f, true);
                    int startframe = fightscene.GetRandom();
                    if (startframe < 25) {
                        startframe = 0;
                    } else if (startframe < 50) {
                        startframe = 1;
                    } else if (startframe < 75) {
                        startframe = 2;
                    } else {
                        startframe = 3;
                    }
                    sprite.PlayAnimation(level, trapAnimation, startframe);
                    stoppedgrowing = true;
                }
                smoketimer = Math.Max(0, smoketimer - elapsed);
                // Every second (maxsmoketimer), two gray puffs rise from 10 pixels above Position,
                // one 3 pixels to the right and one 3 pixels to the left.
                if (smoketimer == 0) {
                    smoketimer = maxsmoketimer;
                    fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-3, 10), new Vector2(1, -5), 3f, Color.Gray, 2f, 1);
                    fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(+3, 10), new Vector2(0.5f, -3), 3f, Color.Gray, 2f, 1);
                }
            }

            if (type == TrapType.permafire) {
                smoketimer = Math.Max(0, smoketimer - elapsed);
                if (smoketimer == 0) {
                    smoketimer = maxsmoketimer;
                    fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(-3, 10), new Vector2(1, -5), 3f, Color.Gray, 2f, 1);
                    fightscene.reuseParticleFromPool(ParticleType.smoke, position - new Vector2(+3, 10), new Vector2(0.5f, -3), 3f, Color.Gray, 2f, 1);
                }
            }

            if (fightscene.IsAutoScroll) {
                // Example: a speed of 60 with 1/60 of a second elapsed moves the trap 1 pixel left
                // per update; the trap is removed once it is more than 100 pixels past the left
                // edge.
                position.X -= autoscrollspeed * elapsed;
                if (position.X < -100) {
                    Destroy = true;
                }
            }

            if (soundenabled) {
                // soundhasplayed limits the sound to once per cycle; the check below re-arms it.
                if (sprite.FrameIndex == soundtriggerframe || sprite.FrameIndex == soundtriggerframe+1) {
                    if (!soundhasplayed) {
                        soundhasplayed = true;
                        if (type == TrapType.spikes) {
                            Global.ScreenManager.PlaySound(Global.ScreenManager.spiketrapsound, 0.3f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                        } else if (type == TrapType.steamvent) {
                            Global.ScreenManager.PlaySound(Global.ScreenManager.steamtrapsound, 0.05f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                        }
                    }
                }
            }

            // Both the sound and the smoke re-arm on the last two frames of trapAnimation, so each
            // cycle releases each of them at most once.
            if (sprite.FrameIndex == trapAnimation.FrameCount-2 || sprite.FrameIndex == trapAnimation.FrameCount - 1) {
                if (soundhasplayed) {
                    soundhasplayed = false;
                }
                if (smokereleased) {
                    smokereleased = false;
                }
            }
            if (sprite.FrameIndex == smoketriggerframe && !smokereleased) {
                ReleaseSmoke();
                smokereleased = true;
            }
        }

        public void SpeedUp(float howmuch) {
            autoscrollspeed += howmuch;
        }

        public void SetAutoScroll(float whatspeed) {
            autoscrollspeed = whatspeed;
        }

        public void Explode() {
            // Only marks the trap for removal; isActive is left unchanged, so the trap keeps
            // updating and drawing until it is removed.
            Destroy = true;
        }

        private void ReleaseSmoke() {
            // Four faint green puffs, 5 and 20 pixels to either side of Position, each drifting
            // upward at a slightly different angle.
            FightScene.reuseParticleFromPool(ParticleType.smoke, Position + new Vector2(5, 0), new Vector2(1, -6), 3f, Color.Lime * 0.4f, 2f, 1);
            FightScene.reuseParticleFromPool(ParticleType.smoke, Position + new Vector2(-5, 0), new Vector2(0, -7), 3f, Color.Lime * 0.4f, 2f, 1);
            FightScene.reuseParticleFromPool(ParticleType.smoke, Position + new Vector2(-20, 0), new Vector2(-1, -7), 3f, Color.Lime * 0.4f, 2f, 1);
            FightScene.reuseParticleFromPool(ParticleType.smoke, Position + new Vector2(20, 0), new Vector2(0, -6), 3f, Color.Lime * 0.4f, 2f, 1);
        }
        /// <summary>
        /// Draws the animated trap sprite.
        /// </summary>
        public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch) {
            if (!isActive)
                return;
            // With TheyLiveVisionOn the sprite uses its alternate Draw2. Both paths use Position.Y
            // plus layeroffset as the layer depth.
            if (!fightscene.TheyLiveVisionOn) {
                sprite.Draw(gameTime, spriteBatch, position, flip, color, 0f, position.Y + layeroffset, -1, 0.0f);
            } else {
                sprite.Draw2(gameTime, spriteBatch, position, flip, color, 0f, position.Y + layeroffset, -1, 0.0f);
            }
        }
    }
}

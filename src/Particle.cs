/*
 * Simulates one short-lived sprite effect in a fight scene for the ParticleType values smoke,
 * splash, dust1 to dust3, hitburst1, hitburstsmall, confetti and a default case. The constructor
 * stores the launch values and lets LoadContent pick a per-type animation, scale, depth offset and
 * first drift interval from the scene's random source. It then snapshots the timers so the
 * particle can be restarted later. Each frame, Update counts down two timers, nudges the
 * horizontal direction whenever the drift timer runs out, and either moves the particle or pins it
 * to a followed player. When its life ends, a pooled particle only goes inactive until an Activate
 * call, while an unpooled one raises Destroy.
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
    class Particle
    {
        Vector2 position;
        Vector2 direction = new Vector2(0f, 0f);
        ObjectAnimation objectAnimation;
        ObjectAnimationPlayer sprite;
        float depthoffset = 0f;
        Color color = Color.White;
        float lifespan = 1f;
        float lifespanTimer = 1f;
        /// <summary>
        /// Snapshot of lifespanTimer taken after construction; ActivateWithPositionAndDirection
        /// restores it, and Activate does not touch it.
        /// </summary>
        float lifespanTimerstartval = 1f;
        /// <summary>
        /// Only its sign matters: any value above zero makes Draw fade the tint with the remaining
        /// life.
        /// </summary>
        float fadeout;
        bool isActive;
        /// <summary>
        /// Decides what happens when lifespanTimer reaches zero: pooled particles go inactive for
        /// reuse, and the others set Destroy.
        /// </summary>
        bool isPooled;
        /// <summary>
        /// Counts down to the next horizontal drift; its first value comes from LoadContent, and
        /// later ones from Timer1Event.
        /// </summary>
        float timer1 = 0f;
        float timer1startval = 0f;
        /// <summary>
        /// Speed as passed in, before LoadContent doubles the speed field for most types;
        /// ActivateWithPositionAndDirection scales new directions by this value.
        /// </summary>
        float speedstartval = 0f;
        SpriteEffects flip = SpriteEffects.None;
        ParticleType type;
        float speed = 1f;
        float rotate = 0f;
        /// <summary>
        /// When set, Update copies this player's position each frame instead of moving by
        /// direction.
        /// </summary>
        Player FollowsPlayer;
        Level level;
        FightScene fightscene;

        public Particle(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, ParticleType type, Color color, float lifespan, float fadeout)
        {
            this.level = level;
            this.lifespan = lifespan;
            lifespanTimer = lifespan;
            this.color = color;
            this.fadeout = fadeout;
            this.type = type;
            this.position = position;
            // The initial velocity uses the speed as passed, so the doubling inside LoadContent
            // does not affect this first launch.
            this.direction = startdirection * speed;
            this.fightscene = fightscene;
            this.speed = speed;
            speedstartval = speed;
            isActive = true;
            // LoadContent must run before the snapshots below, since it sets timer1 per particle
            // type. The snapshots let a pooled particle restart with the same first drift interval
            // and the same life.
            LoadContent();
            timer1startval = timer1;
            lifespanTimerstartval = lifespanTimer;
        }

        /// <summary>
        /// Set only for unpooled particles whose life ran out, and never cleared here.
        /// </summary>
        public bool Destroy { get; private set; }

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public bool IsPooled
        {
            get { return isPooled; }
            set { isPooled = value; }
        }

        public void Deactivate()
        {
            isActive = false;
        }

        /// <summary>
        /// Reuse path that keeps the existing color, speed, lifespan and fade settings. The
        /// direction is scaled by speedstartval, and both timers return to their post-construction
        /// values. Unlike Activate, it leaves the animation clock untouched.
        /// </summary>
        public void ActivateWithPositionAndDirection(Vector2 position, Vector2 direction)
        {
            this.position = position;
            this.direction = direction * speedstartval;
            sprite.FrameIndex = 0;
            isActive = true;
            timer1 = timer1startval;
            lifespanTimer = lifespanTimerstartval;
        }

        /// <summary>
        /// Fuller reuse path that replaces color, speed, life and fade settings and rewinds the
        /// animation clock. It leaves lifespanTimerstartval as it was, so a later
        /// ActivateWithPositionAndDirection restores the constructor's lifespan rather than this
        /// one.
        /// </summary>
        public void Activate(Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout)
        {
            this.lifespan = lifespan;
            lifespanTimer = lifespan;
            this.color = color;
            this.fadeout = fadeout;
            this.position = position;
            this.direction = direction * speed;
            this.speed = speed;
            speedstartval = speed;
            sprite.FrameIndex = 0;
            sprite.time = 0f;
            isActive = true;
            timer1 = timer1startval;
        }

        /// <summary>
        /// Sets up the animation for the particle's type. randint is one random draw taken up
        /// front. The branches that bucket it map values below 25, 50 and 75 to 0, 1 and 2, and the
        /// rest to 3, so a draw of 60 gives 2, which is passed to PlayAnimation. Each case also
        /// fixes rotation and the first drift interval, and most cases double speed and some add a
        /// depth offset of 500.
        /// </summary>
        void LoadContent()
        {
            float randoffset;
            int randint = fightscene.GetRandom();
            switch (type)
            {
                case ParticleType.smoke:
                    randoffset = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1629, 40, 9), new Rectangle(0, 0, 10, 9),
                        0.1f + randoffset, true);
                    rotate = 0.1f;
                    timer1 = 0.1f;
                    if (randint < 25)
                    {
                        randint = 0;
                    }
                    else if (randint < 50)
                    {
                        randint = 1;
                    }
                    else if (randint < 75)
                    {
                        randint = 2;
                    }
                    else
                    {
                        randint = 3;
                    }
                    sprite.PlayAnimation(level, objectAnimation, randint, 2f);

                    // For these two scene types, smoke's depth value is raised by 500.
                    if (fightscene.Type == 55 || fightscene.Type == 138)
                    {
                        depthoffset = 500f;
                    }

                    speed *= 2f;
                    break;
                case ParticleType.splash:
                    randoffset = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(592, 1962, 64, 16), new Rectangle(0, 0, 16, 16),
                        0.1f + randoffset, true);
                    rotate = 0f;
                    timer1 = 0.1f;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1f);
                    break;
                case ParticleType.dust1:
                    randoffset = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(592, 1978, 64, 16), new Rectangle(0, 0, 16, 16),
                        0.2f + randoffset, true);
                    rotate = 0f;
                    timer1 = 0.2f;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1.5f);

                    speed *= 2f;
                    break;
                case ParticleType.dust2:
                    randoffset = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(164, 1629, 40, 9), new Rectangle(0, 0, 10, 9),
                        0.1f + randoffset, true);
                    rotate = 0.1f;
                    timer1 = 0.1f;
                    if (randint < 25)
                    {
                        randint = 0;
                    }
                    else if (randint < 50)
                    {
                        randint = 1;
                    }
                    else if (randint < 75)
                    {
                        randint = 2;
                    }
                    else
                    {
                        randint = 3;
                    }
                    sprite.PlayAnimation(level, objectAnimation, randint, 1f);

                    speed *= 2f;
                    break;
                case ParticleType.dust3:
                    randoffset = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(1807, 1786, 20, 5), new Rectangle(0, 0, 5, 5),
                        0.1f + randoffset, true);
                    rotate = 0.1f;
                    timer1 = 0.1f;
                    if (randint < 25)
                    {
                        randint = 0;
                    }
                    else if (randint < 50)
                    {
                        randint = 1;
                    }
                    else if (randint < 75)
                    {
                        randint = 2;
                    }
                    else
                    {
                        randint = 3;
                    }
                    sprite.PlayAnimation(level, objectAnimation, randint, 2f);

                    speed *= 2f;
                    break;
                // Uses two independent draws. A first draw below 50 picks the first animation, and
                // then a second draw below 50 sets scale 2. Otherwise the second animation is
                // used, and a second draw below 50 sets scale 1.5. If the second draw is 50 or
                // more, scale stays 1.
                case ParticleType.hitburst1:
                    randoffset = fightscene.GetRandom() / 2000;
                    float randscale = 1f;
                    if (fightscene.GetRandom() < 50)
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1680, 1673, 275, 25), new Rectangle(0, 0, 25, 25),
                            0.03f, true);
                        if (fightscene.GetRandom() < 50)
                        {
                            randscale = 2f;
                        }
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1179, 1822, 100, 25), new Rectangle(0, 0, 25, 25),
                            0.09f, true);
                        if (fightscene.GetRandom() < 50)
                        {
                            randscale = 1.5f;
                        }
                    }
                    rotate = 0f;
                    timer1 = 0.4f;
                    sprite.PlayAnimation(level, objectAnimation, 0, randscale);

                    depthoffset = 500f;
                    speed *= 2f;
                    break;
                case ParticleType.hitburstsmall:
                    randoffset = fightscene.GetRandom() / 2000;
                    if (fightscene.GetRandom() < 111)
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1680, 1673, 275, 25), new Rectangle(0, 0, 25, 25),
                            0.03f, true);
                        if (fightscene.GetRandom() < 50)
                        {
                            randscale = 1f;
                        }
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1179, 1822, 100, 25), new Rectangle(0, 0, 25, 25),
                            0.09f, true);
                        if (fightscene.GetRandom() < 50)
                        {
                            randscale = 1.5f;
                        }
                    }
                    rotate = 0f;
                    timer1 = 0.4f;
                    sprite.PlayAnimation(level, objectAnimation, 0, 1f);

                    depthoffset = 500f;
                    speed *= 2f;
                    break;
                case ParticleType.confetti:
                    randoffset = fightscene.GetRandom() / 200;
                    objectAnimation = new ObjectAnimation(2, new Rectangle(682, 2045, 3, 3), new Rectangle(0, 0, 3, 3),
                        0.1f + randoffset, true);
                    rotate = 0f;
                    timer1 = 0.1f;
                    if (randint < 25)
                    {
                        randint = 0;
                    }
                    else if (randint < 50)
                    {
                        randint = 1;
                    }
                    else if (randint < 75)
                    {
                        randint = 2;
                    }
                    else
                    {
                        randint = 3;
                    }
                    sprite.PlayAnimation(level, objectAnimation, 0, 1f);

                    speed *= 2f;
                    break;
                // Covers every type not listed above, using a threshold of 111 on a random draw to
                // choose between two animations.
                default:
                    randoffset = fightscene.GetRandom() / 2000;
                    float randscale2 = 1f;
                    if (fightscene.GetRandom() < 111)
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1074, 1848, 200, 40), new Rectangle(0, 0, 40, 40),
                            0.09f, true);
                        if (fightscene.GetRandom() < 50)
                        {
                            randscale2 = 1f;
                        }
                    }
                    else
                    {
                        objectAnimation = new ObjectAnimation(2, new Rectangle(1298, 1821, 104, 13), new Rectangle(0, 0, 13, 13),
                            0.09f, true);
                    }
                    rotate = 0f;
                    timer1 = 0.5f;
                    sprite.PlayAnimation(level, objectAnimation, 0, randscale2);

                    depthoffset = 500f;
                    speed *= 2f;
                    break;
            }
        }

        public void FollowPlayer(Player FollowThisPlayer)
        {
            FollowsPlayer = FollowThisPlayer;
        }

        /// <summary>
        /// Inactive particles do not tick, so their timers and position freeze until reactivated.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (!isActive)
            {
                return;
            }

            float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;

            // Both timers are clamped at zero, so a long frame cannot push them negative and the
            // equality checks below still fire.
            timer1 = Math.Max(0f, timer1 - elapsed);
            if (timer1 == 0f)
            {
                Timer1Event();
            }
            lifespanTimer = Math.Max(0f, lifespanTimer - elapsed);
            // This frame's movement still runs after the life ends; only the active or Destroy
            // flags change here.
            if (lifespanTimer == 0f)
            {
                if (isPooled)
                {
                    isActive = false;
                }
                else
                {
                    Destroy = true;
                }
            }

            // A followed player overrides movement entirely. Direction and drift keep changing but
            // have no visible effect until FollowPlayer is given null.
            if (FollowsPlayer != null)
            {
                position = FollowsPlayer.position;
            }
            else
            {
                position += direction * elapsed;
            }
        }

        /// <summary>
        /// Adds 1 minus a scaled random draw to direction.X and restarts the drift timer at 0.25
        /// seconds. After the first per-type interval, the particle therefore drifts sideways four
        /// times a second.
        /// </summary>
        void Timer1Event()
        {
            float randoffset = 1f - fightscene.GetRandom() / 50;
            direction.X += randoffset;
            timer1 = 0.25f;
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive)
            {
                return;
            }
            // Culls against the camera in world units. With Viewport.X 0, CameraPosition 400 and
            // FreeZoom 2, the left edge is 200, so a particle at X 185 is skipped because 185 + 10
            // < 200. The 10-unit margin keeps sprites that are partly on screen drawn.
            if ((position.X + 10f) < (spriteBatch.GraphicsDevice.Viewport.X + fightscene.CameraPosition) / fightscene.FreeZoom)
            {
                return;
            }
            if ((position.X - 10f) > (spriteBatch.GraphicsDevice.Viewport.Width + fightscene.CameraPosition) / fightscene.FreeZoom)
            {
                return;
            }

            Color drawcolor = color;

            // Scales the whole color, alpha included, by the remaining life: a lifespan of 2 with
            // 0.5 seconds left draws at a quarter strength.
            if (fadeout > 0f)
            {
                drawcolor *= (float)lifespanTimer / (float)lifespan;
            }

            // Depth is the particle's Y plus its per-type offset, so particles lower on screen get
            // a larger depth value.
            sprite.Draw(gameTime, spriteBatch, position, flip, drawcolor, rotate, position.Y + depthoffset);
        }
    }
}

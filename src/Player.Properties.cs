/*
 * Part of the Player class that exposes its state as properties, computes its hit and collision
 * rectangles, and manages fixed-size pools of projectiles and effect objects. Many flags are not
 * stored: they read true while a countdown field is above zero. Every rectangle is built from
 * Position, some also from sprite origin, localBounds, PositionZ or the flip field, and so changes
 * the moment those values change. Each pool has two methods. Its Add method fills a list once per
 * fight scene with deactivated items that are also registered in the scene's Projectiles or
 * Objects list. Its reuse method then reactivates the items in turn through a cursor field. The
 * Add method must run before its reuse method, because on an empty pool the reuse method does
 * nothing.
 */
namespace ValtaRa
{
    #region Using Statements
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using System;
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// Holds all the information for the Player
    /// </summary>
    partial class Player
    {
        #region Properties


        public bool IsHoldingPersonOverhead
        {
            get { return isHoldingPersonOverhead; }
            set { isHoldingPersonOverhead = value; }
        }

        public bool IsHoldingPerson
        {
            get { return isHoldingPerson; }
            set { isHoldingPerson = value; }
        }


        public bool IsHoldingObject
        {
            get { return isHoldingObject; }
            set { isHoldingObject = value; }
        }


        public bool IsHeldByPerson
        {
            get { return isHeldByPerson; }
            set { isHeldByPerson = value; }
        }


        public int HitChain
        {
            get { return hitchain; }
            set { hitchain = value; }
        }


        /// <summary>
        /// Has no setter and no stored value: it is true while chaintimer is above zero, so it
        /// turns false once that timer reaches zero or goes below. The other timer-based flags
        /// below follow the same rule with their own fields.
        /// </summary>
        public bool IsInComboChain
        {
            get { return chaintimer > 0; }
        }


        public bool IsHurt
        {
            get { return hurtTime > 0; }
        }

        /// <summary>
        /// True while cantinteractTime is positive. It is read-only, so a caller blocks interaction
        /// by changing that timer, not this property.
        /// </summary>
        public bool CantInteract
        {
            get { return cantinteractTime > 0; }
        }


        public bool IsHurtByTrap
        {
            get { return hurtbytrapTime > 0; }
        }


        public bool CantHeal
        {
            get { return canthealTime > 0; }
        }
        

        public bool IsDashing
        {
            get { return isDashing; }
            set { isDashing = value; }
        }


        public bool IsKnockedDown
        {
            get { return knockdownTime > 0; }
        }


        public bool IsKnockedBack
        {
            get { return knockbackTime > 0; }
        }


        public bool IsGettingUp
        {
            get { return getupTime > 0; }
        }

        public bool Shoving
        {
            get { return shoveTime > 0; }
        }

        public bool Rolling
        {
            get { return rollTime > 0; }
        }

        /// <summary>
        /// Read-only view of isDown, a stored field and not a timer, unlike IsKnockedDown and
        /// IsGettingUp above.
        /// </summary>
        public bool IsDown
        {
            get { return isDown; }
        }


        public float WaitToContinueTime
        {
            get { return waittocontinueTime; }
            set { waittocontinueTime = value; }
        }


        public bool Jumping
        {
            get { return jumping; }
            set { jumping = value; }
        }


        public bool SpecialEngaged
        {
            get { return specialengaged; }
        }


        public bool HoldingDefend
        {
            get { return holdingDefend; }
            set { holdingDefend = value; }
        }


        public bool HoldingZoomIn
        {
            get { return holdingZoomIn; }
        }


        public bool HoldingZoomOut
        {
            get { return holdingZoomOut; }
        }


        public float GunCharge
        {
            get { return gunCharge; }
        }


        public float DoorCharge
        {
            get { return doorCharge; }
        }


        public bool Pausing
        {
            get { return pausing; }
        }


        public bool IsSkipping
        {
            get { return isSkipping; }
        }


        public bool FacingLeft
        {
            get { return facingLeft; }
            set { facingLeft = value; }
        }


        public int GunType
        {
            get { return gunType; }
            set { gunType = value; }
        }


        public bool RageModeOn
        {
            get { return ragemodeon; }
            set { ragemodeon = value; }
        }


        public bool IsFlashing
        {
            get { return flashTime > 0; }
        }


        /// <summary>
        /// True while blockTime is above zero. That is a separate timer from the held-button state
        /// in HoldingDefend.
        /// </summary>
        public bool JustBlocked
        {
            get { return blockTime > 0; }
        }


        /// <summary>
        /// Depends only on defendTime being positive. It does not check HoldingDefend.
        /// </summary>
        public bool CanDefend
        {
            get { return defendTime > 0; }
        }


        public bool HoldingSpecial
        {
            get { return holdingSpecial; }
            set { holdingSpecial = value; }
        }


        public bool HoldingRightShoulder
        {
            get { return holdingRightShoulder; }
        }


        public bool HoldingLeftShoulder
        {
            get { return holdingLeftShoulder; }
        }


        public Object Vehicle
        {
            get { return vehicle; }
            set { vehicle = value; }
        }


        /// <summary>
        /// Write-only. ResetCharacterAnimation calls a method on this field, so it must be assigned
        /// before that method runs or the call throws a NullReferenceException.
        /// </summary>
        public Object PowerAura
        {
            set { poweraura = value; }
        }


        /// <summary>
        /// Returns the list object itself, not a copy, so changes a caller makes to it change the
        /// player's own list.
        /// </summary>
        public List<Projectile> ControlledProjectiles
        {
            get { return controlledprojectiles; }
        }


        public Object LiftedObject
        {
            get { return liftedobject; }
        }


        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }


        public float PositionZ
        {
            get { return positionz; }
            set { positionz = value; }
        }
        /// <summary>
        /// A private lower-case alias over the same positionz field as PositionZ, so reads and
        /// writes through either name touch one value.
        /// </summary>
        float positionZ { get { return positionz; } set { positionz = value; } }


        public Vector2 Velocity
        {
            get { return velocity; }
            set { velocity = value; }
        }


        public float VelocityZ
        {
            get { return velocityZ; }
            set { velocityZ = value; }
        }


        public bool IsOnGround
        {
            get { return isOnGround; }
            set { isOnGround = value; }
        }

        public bool IsRunning
        {
            get { return isRunning; }
            set { isRunning = value; }
        }


        /// <summary>
        /// Gets a rectangle which bounds this player in world space.
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                // Converts the sprite-relative localBounds into world space: Position minus the
                // sprite origin, rounded, plus the local offset. For example, Position (100.4,
                // 200), origin (16, 32) and localBounds (4, 2, 24, 30) give left round(84.4)+4 =
                // 88 and top 168+2 = 170, so the result is (88, 170, 24, 30). Math.Round rounds
                // midpoints to even, so 84.5 becomes 84.
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;

                return new Rectangle(left, top, localBounds.Width, localBounds.Height);
            }
        }

        /// <summary>
        /// Collision rectangle for obstacles.
        /// </summary>
        public Rectangle CollisionRectangle
        {
            get
            {
                // Same left edge and width as BoundingRectangle, but only a strip a quarter of the
                // height tall whose bottom sits at Position.Y. With a height of 30, integer
                // division gives 7, so the strip runs from round(Y - 7) down 7 pixels. PositionZ
                // is not used, so the strip stays put during a jump.
                int x = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int yy = (int)Math.Round(Position.Y - ((localBounds.Height) / 4));
                return new Rectangle(x, yy, localBounds.Width, localBounds.Height / 4);
            }
        }

        /// <summary>
        /// Collision rectangle for other aspects of the game like helicopters.
        /// </summary>
        public Rectangle HelicopterCollisionRectangle
        {
            get
            {
                // A fixed 40-pixel-tall band ending at Position.Y. The (int) cast truncates
                // positionz toward zero before the band is shifted by it, so unlike
                // CollisionRectangle this band follows the vertical offset.
                int x = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int yy = (int)Math.Round(Position.Y - 40) ;
                return new Rectangle(x, yy + (int)positionz, localBounds.Width, 40);
            }
        }


        public Rectangle StompRectangle
        {
            get
            {
                // CollisionRectangle grown by 3 pixels on each side and 5 pixels above and below.
                // With x = 88, width 24, top 193 and height 7, it becomes (85, 188, 30, 17).
                int x = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X - 3;
                int yy = (int)Math.Round(Position.Y - ((localBounds.Height) / 4));

                return new Rectangle(x, yy - 5, localBounds.Width + 6, localBounds.Height / 4 + 10);
            }
        }

        public Rectangle StrikeRectangle
        {
            get
            {
                // Built from the sprite origin alone: it starts at Position minus Origin and is
                // twice Origin.X wide and Origin.Y tall, so its bottom edge lands near Position.Y.
                // It ignores localBounds and facing.
                int x = (int)Math.Round(Position.X - sprite.Origin.X) ;
                int yy = (int)Math.Round(Position.Y - sprite.Origin.Y);
                return new Rectangle(x, yy, (int)sprite.Origin.X * 2, (int)sprite.Origin.Y);
            }
        }
        public Rectangle TargetRectangle
        {
            get
            {
                int x;
                int yy;

                // An 8x19 box near Position whose left edge is 3 pixels left of Position.X when
                // unflipped and 4 pixels left when flipped. Its top is 35 above Position.Y,
                // shifted by positionz.
                if(flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 3);
                    yy = (int)Math.Round(Position.Y - 35 + positionz);

                    return new Rectangle(x, yy, 8, 19);
                }


                x = (int)Math.Round(Position.X - 4);
                yy = (int)Math.Round(Position.Y - 35 + positionz);
                return new Rectangle(x, yy, 8, 19);
            }
        }


        public Rectangle StrikeWarnRectangleFlip
        {
            get
            {
                // A 50x40 box whose left edge is at Position.X, so it reaches right. Its top is
                // Origin.Y scaled by sprite.Zoom above Position.Y. The flip field is not read; the
                // caller picks this one or StrikeWarnRectangle.
                int x = (int)Math.Round(Position.X);
                int yy = (int)Math.Round(Position.Y - sprite.Origin.Y * sprite.Zoom);
                return new Rectangle(x, yy, 50, 40);
            }
        }


        public Rectangle StrikeWarnRectangle
        {
            get
            {
                // The mirror of StrikeWarnRectangleFlip: the same 50x40 size and top, but ending
                // at Position.X so that it reaches left.
                int x = (int)Math.Round(Position.X - 50);
                int yy = (int)Math.Round(Position.Y - sprite.Origin.Y * sprite.Zoom);
                return new Rectangle(x, yy, 50, 40);
            }
        }

        public Rectangle PunchRectangle
        {
            get
            {
                int x, yy;

                // A 20x5 box 26 pixels above Position.Y. Unflipped it spans X-17 to X+3, and
                // flipped it spans X-3 to X+17, a mirror image about Position.X.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 17);
                    yy = (int)Math.Round(Position.Y - 26);

                    return new Rectangle(x, yy, 20, 5);
                }

                x = (int)Math.Round(Position.X - 3);
                yy = (int)Math.Round(Position.Y - 26);

                return new Rectangle(x, yy, 20, 5);
            }
        }

        public Rectangle ElbowRectangle
        {
            get
            {
                int x, yy;

                // A 20x7 box 28 pixels above Position.Y. Unlike PunchRectangle, the unflipped box
                // spans X-1 to X+19, on the right side, and the flipped box spans X-17 to X+3.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 1);
                    yy = (int)Math.Round(Position.Y - 28);

                    return new Rectangle(x, yy, 20, 7);
                }

                x = (int)Math.Round(Position.X - 17);
                yy = (int)Math.Round(Position.Y - 28);
                return new Rectangle(x, yy, 20, 7);
            }
        }

        public Rectangle KickRectangle
        {
            get
            {
                int x, yy;

                // A 22x6 box whose top follows PositionZ. Unflipped it spans X-19 to X+3, and
                // flipped it spans X-3 to X+19.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 19);
                    yy = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(x, yy, 22, 6);
                }

                x = (int)Math.Round(Position.X - 3);
                yy = (int)Math.Round(Position.Y - 27 + PositionZ);
                return new Rectangle(x, yy, 22, 6);
            }
        }

        
        public Rectangle KickRectangleFlip
        {
            get
            {
                int x, yy;

                // Same boxes as KickRectangle, but the test is on FlipHorizontally. For any given
                // flip value it therefore returns the box on the opposite side from KickRectangle.
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    x = (int)Math.Round(Position.X - 19);
                    yy = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(x, yy, 22, 6);
                }

                x = (int)Math.Round(Position.X - 3);
                yy = (int)Math.Round(Position.Y - 27 + PositionZ);
                return new Rectangle(x, yy, 22, 6);
            }
        }


        public Rectangle SwingBluntRectangle
        {
            get
            {
                int x, yy;

                // A 35x6 box 25 pixels above Position.Y. Unflipped it spans X-30 to X+5, and
                // flipped it spans X-5 to X+30.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 30);
                    yy = (int)Math.Round(Position.Y - 25);

                    return new Rectangle(x, yy, 35, 6);
                }

                x = (int)Math.Round(Position.X - 5);
                yy = (int)Math.Round(Position.Y - 25);

                return new Rectangle(x, yy, 35, 6);
            }
        }


        public Rectangle SwingSwordRectangle
        {
            get
            {
                int x, yy;

                // A longer 45x8 box than the blunt swing. Unflipped it spans X-40 to X+5, and
                // flipped it spans X-5 to X+40.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 40);
                    yy = (int)Math.Round(Position.Y - 25);

                    return new Rectangle(x, yy, 45, 8);
                }

                x = (int)Math.Round(Position.X - 5);
                yy = (int)Math.Round(Position.Y - 25);

                return new Rectangle(x, yy, 45, 8);
            }
        }


        public Rectangle BackSwordRectangle
        {
            get
            {
                int x, yy;

                // Lies on the side opposite SwingSwordRectangle. Unflipped it spans X+4 to X+34,
                // and flipped it spans X-34 to X-4. It is 30x8 with the same top, 25 pixels above
                // Position.Y.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X + 4);
                    yy = (int)Math.Round(Position.Y - 25);

                    return new Rectangle(x, yy, 30, 8);
                }

                x = (int)Math.Round(Position.X - 34);
                yy = (int)Math.Round(Position.Y - 25);

                return new Rectangle(x, yy, 30, 8);
            }
        }


        public Rectangle JumpKickRectangle
        {
            get
            {
                int x, yy;

                // A 27x20 box whose top follows PositionZ. Unflipped it spans X-19 to X+8, and
                // flipped it spans X-7 to X+20, so the two sides differ by one pixel rather than
                // forming an exact mirror.
                if (flip == SpriteEffects.None)
                {
                    x = (int)Math.Round(Position.X - 19);
                    yy = (int)Math.Round(Position.Y - 27 + PositionZ);

                    return new Rectangle(x, yy, 27, 20);
                }

                x = (int)Math.Round(Position.X - 7);
                yy = (int)Math.Round(Position.Y - 27 + PositionZ);
                return new Rectangle(x, yy, 27, 20);
            }
        }
        #endregion


        #region Methods
        #region PoolObject
        /// <summary>
        /// Create a pool of object.
        /// </summary>
        public void AddGrenadePoolObjects(FightScene fightscene, Level level)
        {
            // Only the kid character outside auto-scroll scenes gets a grenade pool. For every
            // other case the list stays empty, and reuseGrenadeProjectileFromPool then returns
            // without firing.
            if (fightscene.IsAutoScroll || this.type != ValtaRaMember.kid)
                return;

            Projectile projectile;
            StrikeMethod strikemethod;
            int n = 4;
            ProjectileType type = ProjectileType.slingshotgrenade;
            float speed = 25;
            Rectangle hitbox = new Rectangle(0, 0, 5, 5);
            strikemethod = StrikeMethod.slingshotgrenade;
            // Each call appends four more projectiles and nothing clears the list first, so
            // calling it twice for one scene doubles the pool. Every projectile also goes into
            // fightscene.Projectiles, so the scene owns updating it while this list only indexes
            // it for reuse.
            for (int i = 0; i < n; i++)
            {
                projectile = new Projectile(this, level, fightscene, new Vector2(0, 0),
                    new Vector2(0, 0), speed, type, "Graphics/Projectiles/bee2", hitbox, strikemethod, 0);

                // The projectiles are marked pooled and deactivated right away, so they sit in the
                // scene unseen until a reuse call activates one.
                projectile.IsPooled = true;
                projectile.Deactivate();
                grenadeprojectiles.Add(projectile);
                fightscene.Projectiles.Add(projectile);
            }

            currentgrenadeinpool = 0;
        }

        public void reuseGrenadeProjectileFromPool(Vector2 position, Vector2 direction)
        {
            int n = grenadeprojectiles.Count;

            // The guard covers both an empty pool and a cursor left past the end, for example
            // after the list changed. In either case it resets the cursor and fires nothing.
            if (n <= 0 || n <= currentgrenadeinpool)
            {
                currentgrenadeinpool = 0;
                return;
            }

            // Activates the slot at the cursor whether or not it is still flying, so the oldest
            // grenade is pulled back and relaunched. With 4 grenades and the cursor at 3, slot 3
            // fires and the cursor wraps to 0.
            grenadeprojectiles[currentgrenadeinpool].ActivateWithPositionAndDirection(position, direction,0);
            currentgrenadeinpool++;

            if (currentgrenadeinpool == n)
                currentgrenadeinpool = 0;
        }
        /// <summary>
        /// Create a pool of object.
        /// </summary>
        public void AddProjectilePoolObjects(FightScene fightscene, Level level)
        {
            if (fightscene.IsAutoScroll)
                return;

            Projectile projectile;
            StrikeMethod strikemethod;
            int n;

            // These are defaults. Each branch below overrides what differs for its character. n is
            // set only inside the branches, and the final else returns, so every path that reaches
            // the loop has a count.
            ProjectileType type = ProjectileType.bullet;
            float speed = 35;
            Rectangle hitbox = new Rectangle(0, 0, 5, 5);
            strikemethod = StrikeMethod.bullet;

            // Compares the raw value 0 so that the first member of the enum shares the fireball
            // setup with greenmohamed.
            if ((int)this.type == 0 || this.type == ValtaRaMember.greenmohamed)
            {
                type = ProjectileType.playerfireball;
                strikemethod = StrikeMethod.playerfireball;
                n = 3;
            }
            else if (this.type == ValtaRaMember.preston || this.type == ValtaRaMember.milkman)
            {
                type = ProjectileType.playerbullet;
                strikemethod = StrikeMethod.bullet;
                n = 20;
            }
            else if (this.type == ValtaRaMember.beekeeper)
            {
                type = ProjectileType.bee;
                strikemethod = StrikeMethod.bees;
                n = 20;
                speed = 7;
                hitbox = new Rectangle(0, 0, 10, 10);
            }
            else if (this.type == ValtaRaMember.hella)
            {
                type = ProjectileType.heart;
                strikemethod = StrikeMethod.hearts;
                n = 80;
                speed = 10;
                hitbox = new Rectangle(0, 0, 10, 10);

                // Slot 21 of this player's PerksUnlocked row for the character, or debug mode,
                // raises the heart speed from 10 to 16.
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, 21] == 1 || Global.DebugMode)
                    speed = 16;
            }
            else if (this.type == ValtaRaMember.kid)
            {
                type = ProjectileType.slingshotstone;
                strikemethod = StrikeMethod.slingshot;

                // The same slot-21 perk check swaps the stone for the fireball projectile and its
                // strike method. The speed and the count of 20 do not change.
                if (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)this.type, 21] == 1 || Global.DebugMode)
                {
                    type = ProjectileType.slingshotfireball;
                    strikemethod = StrikeMethod.slingshotfireball;
                }

                speed = 25;
                n = 20;
            }
            else if (this.type == ValtaRaMember.steve)
            {
                type = ProjectileType.lucitebullet;
                strikemethod = StrikeMethod.lucitebullet;
                n = 20;
            }
            else if (this.type == ValtaRaMember.zotmeister)
            {
                type = ProjectileType.playerballlightning;
                strikemethod = StrikeMethod.playerballlightning;
                n = 3;
            }
            else if (this.type == ValtaRaMember.kodoshin)
            {
                type = ProjectileType.kodoshinprojectile;
                strikemethod = StrikeMethod.kodoshinprojectile;
                n = 50;
                speed = 7;
            }
            else if (this.type == ValtaRaMember.robotunicorn)
            {
                type = ProjectileType.pixie;
                strikemethod = StrikeMethod.pixie;
                n = 24;
                speed = 7;
                hitbox = new Rectangle(0, 0, 10, 10);
            }
            else if (this.type == ValtaRaMember.goldmohamed)
            {
                type = ProjectileType.laserhand;
                strikemethod = StrikeMethod.laserhand;
                speed = 45;
                n = 3;
            }
            else if (this.type == ValtaRaMember.alhazardous)
            {
                type = ProjectileType.iceball;
                strikemethod = StrikeMethod.iceball;
                n = 3;
            }
            else if (this.type == ValtaRaMember.lastboss)
            {
                type = ProjectileType.playerninjastar;
                strikemethod = StrikeMethod.ninjastar;
                n = 20;
            }
            else return;

            // The loop count is the per-character n, for example 80 for hella or 3 for zotmeister.
            // Each projectile is deactivated and registered in both this player's list and the
            // scene's list.
            for (int i = 0; i < n; i++)
            {
                projectile = new Projectile(this, level, fightscene, new Vector2(0, 0),
                    new Vector2(0, 0), speed, type, "Graphics/Projectiles/bee2", hitbox, strikemethod, 0);

                projectile.IsPooled = true;
                projectile.Deactivate();
                projectiles.Add(projectile);
                fightscene.Projectiles.Add(projectile);
            }

            currentprojectileinpool = 0;
        }

        /// <summary>
        /// Returns whether a projectile was fired. A false result means the cursor did not move.
        /// </summary>
        public bool reuseProjectileFromPool(Vector2 position, Vector2 direction)
        {
            int n = projectiles.Count;
            int count = 0;

            if (n <= 0 || n <= currentprojectileinpool)
            {
                currentprojectileinpool = 0;
                return false;
            }

            // Beekeeper shots are capped by how many bees are alive, not by the cursor. With 20
            // alive, which is the whole pool, no new bee is launched.
            if (type == ValtaRaMember.beekeeper)
            {
                for (int i = 0; i < projectiles.Count; i++)
                {
                    if (projectiles[i].IsAlive)
                        count++;
                }

                if (count >= 20)
                    return false;
            }

            // The pixie cap grows with uniqueattributevalue. A value of 2 gives a maximum of 6, so
            // once 6 pixies are alive the call returns false even though the pool holds 24. count
            // starts at zero here because the two character checks cannot both match.
            if (type == ValtaRaMember.robotunicorn)
            {
                for (int i = 0; i < projectiles.Count; i++)
                {
                    if (projectiles[i].IsAlive)
                        count++;
                }

                int max = 4 + uniqueattributevalue;

                if (count >= max)
                    return false;
            }

            // For all other characters a slot that is still alive is simply relaunched, as in the
            // grenade pool.
            projectiles[currentprojectileinpool].ActivateWithPositionAndDirection(position, direction, 0);
            currentprojectileinpool++;

            if (currentprojectileinpool == n)
                currentprojectileinpool = 0;

            return true;
        }
        /// <summary>
        /// Create a pool of object.
        /// </summary>
        public void AddStompPoolObjects(FightScene fightscene, Level level)
        {
            if (fightscene.IsAutoScroll)
                return;

            // Only steroid, redmohamed and goldmohamed get stomp objects. For the others the list
            // stays empty.
            if (type != ValtaRaMember.steroid && type != ValtaRaMember.redmohamed && type != ValtaRaMember.goldmohamed)
                return;

            Object obj;
            
            int index = 118;
            // Checks the perks in priority order. Slot 22 wins over slot 21, which wins over the
            // base index. Global.HIZBOLLIAMODE also selects the slot-22 index, but only for
            // redmohamed and goldmohamed, not for steroid.
            if (type == ValtaRaMember.steroid
                && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode))
            {
                index = 118;
            }
            else if ((type == ValtaRaMember.redmohamed || type == ValtaRaMember.goldmohamed)
                && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 22] == 1 || Global.DebugMode || Global.HIZBOLLIAMODE))
            {
                index = 287;
            }
            else if (type == ValtaRaMember.steroid
                && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode))
            {
                index = 193;
            }
            else if ((type == ValtaRaMember.redmohamed || type == ValtaRaMember.goldmohamed)
                && (Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 21] == 1 || Global.DebugMode))
            {
                index = 288;
            }
            else if (type == ValtaRaMember.steroid)
            {
                index = 194;
            }
            else if (type == ValtaRaMember.redmohamed || type == ValtaRaMember.goldmohamed)
            {
                index = 289;
            }

            // Always five stomp objects. They are built with null in the fifth constructor
            // argument, whereas the bomb pool passes this player there.
            for (int i = 0; i < 5; i++)
            {
                obj = new Object(level, fightscene, new Vector2(0, 0), index, null, null, 0, 0, false);
                obj.IsPooled = true;
                obj.Deactivate();
                stompobjects.Add(obj);
                fightscene.Objects.Add(obj);
            }

            currentstompinpool = 0;
        }

        public void reuseStompFromPool(Vector2 position)
        {
            int n = stompobjects.Count;

            if (n <= 0 || n <= currentstompinpool)
            {
                currentstompinpool = 0;
                return;
            }

            // Unlike the projectile pools, a slot that is still active is not restarted, yet the
            // cursor advances anyway. When all five stomps are active a call spawns nothing, and
            // the next call moves on to the following slot.
            if (!stompobjects[currentstompinpool].IsActive)
                stompobjects[currentstompinpool].ActivateWithPosition(position);

            currentstompinpool++;

            if (currentstompinpool == n)
                currentstompinpool = 0;
        }

        
        /// <summary>
        /// Create a pool of object.
        /// </summary>
        public void AddBombPoolObjects(FightScene fightscene, Level level)
        {
            // Only decapitan gets bombs, and never in auto-scroll scenes.
            if (type != ValtaRaMember.decapitan || fightscene.IsAutoScroll)
                return;

            Object obj;

            // bomb
            for (int i = 0; i < 3; i++)
            {
                int index = 192;
                // Index 192 for all three bombs, with this player passed as the fifth argument, so
                // the object is tied to this player.
                obj = new Object(level, fightscene, new Vector2(0, 0), index, this, null, 0, 0, false);
                obj.IsPooled = true;
                obj.Deactivate();
                bombobjects.Add(obj);
                fightscene.Objects.Add(obj);
            }
            currentbombinpool = 0;
        }

        public void reuseObjectBombFromPool(Vector2 position)
        {
            int n = bombobjects.Count;

            if (n <= 0 || n <= currentbombinpool)
            {
                currentbombinpool = 0;
                return;
            }

            // Same skip-if-active rule as the stomp pool: a bomb still in play is left alone, and
            // the cursor still moves to the next slot.
            if (!bombobjects[currentbombinpool].IsActive)
                bombobjects[currentbombinpool].ActivateWithPosition(position);

            currentbombinpool++;

            if (currentbombinpool == n)
                currentbombinpool = 0;

        }
        /// <summary>
        /// Create a pool of object.
        /// </summary>
        public void AddDashTrailPoolObjects(FightScene fightscene, Level level)
        {
            Object obj;
            // Dash trails are created for every character and scene. In auto-scroll scenes the
            // pool is 20 objects, all with index 283, and the character's type value is passed as
            // the seventh constructor argument. Otherwise there are 10 objects and that argument
            // is 0.
            int n = 10, type = 0;

            if (fightscene.IsAutoScroll)
            {
                type = (int)this.type;
                n = 20;
            }

            for (int i = 0; i < n; i++)
            {
                int index = 283;
                // Outside auto-scroll the index is chosen per character, and characters not listed
                // keep 283. The choice does not depend on i, so every object in one pool gets the
                // same index.
                if (!fightscene.IsAutoScroll)
                {
                    if ((int)this.type == 0)
                        index = 278;
                    else if (this.type == ValtaRaMember.milkman || this.type == ValtaRaMember.steve || this.type == ValtaRaMember.kodoshin || this.type == ValtaRaMember.lastboss || this.type == ValtaRaMember.greenmohamed)
                        index = 279;
                    else if (this.type == ValtaRaMember.beekeeper)
                        index = 280;
                    else if (this.type == ValtaRaMember.wolfman)
                        index = 214;
                    else if (this.type == ValtaRaMember.kid)
                        index = 133;
                    else if (this.type == ValtaRaMember.ogrady)
                        index = 143;
                    else if (this.type == ValtaRaMember.preston || this.type == ValtaRaMember.ash || this.type == ValtaRaMember.alhazardous)
                        index = 281;
                    else if (this.type == ValtaRaMember.hella)
                        index = 127;
                    else if (this.type == ValtaRaMember.zotmeister)
                        index = 129;
                    else if (this.type == ValtaRaMember.steroid)
                        index = 131;
                    else if (this.type == ValtaRaMember.decapitan || this.type == ValtaRaMember.redmohamed)
                        index = 124;
                }

                // The type used here is the local int declared above, which hides the type field,
                // not the character field itself.
                obj = new Object(level, fightscene, new Vector2(0, 0), index, null, null, type, 0, false);
                obj.IsPooled = true;
                obj.Deactivate();
                dashtrailobjects.Add(obj);
                fightscene.Objects.Add(obj);
            }

            currentdashtrailinpool = 0;
        }

        public void reuseObjectDashTrailFromPool(Vector2 position)
        {
            int n = dashtrailobjects.Count;

            // Same cursor guard as the other pools. An empty pool or an out-of-range cursor resets
            // the cursor and spawns nothing.
            if (n <= 0 || n <= currentdashtrailinpool)
            {
                currentdashtrailinpool = 0;
                return;
            }

            // A trail object still showing is left as it is, so trails spawned faster than they
            // expire leave gaps instead of restarting old ones.
            if (!dashtrailobjects[currentdashtrailinpool].IsActive)
                dashtrailobjects[currentdashtrailinpool].ActivateWithPosition(position);

            currentdashtrailinpool++;

            if (currentdashtrailinpool == n)
                currentdashtrailinpool = 0;

        }
        /// <summary>
        /// Create a pool of object.
        /// </summary>
        public void AddDashTrailFlipPoolObjects(FightScene fightscene, Level level)
        {
            Object obj;
            // This method and AddDashTrailPoolObjects carry the same count rule and index chain.
            // Changing one without the other makes the two trail directions look different.
            int n = 10, type = 0;

            if (fightscene.IsAutoScroll)
            {
                type = (int)this.type;
                n = 20;
            }

            for (int i = 0; i < n; i++)
            {
                int index = 283;
                if (!fightscene.IsAutoScroll)
                {
                    if ((int)this.type == 0)
                        index = 278;
                    else if (this.type == ValtaRaMember.milkman || this.type == ValtaRaMember.steve || this.type == ValtaRaMember.kodoshin || this.type == ValtaRaMember.lastboss || this.type == ValtaRaMember.greenmohamed)
                        index = 279;
                    else if (this.type == ValtaRaMember.beekeeper)
                        index = 280;
                    else if (this.type == ValtaRaMember.wolfman)
                        index = 214;
                    else if (this.type == ValtaRaMember.kid)
                        index = 133;
                    else if (this.type == ValtaRaMember.ogrady)
                        index = 143;
                    else if (this.type == ValtaRaMember.preston || this.type == ValtaRaMember.ash || this.type == ValtaRaMember.alhazardous)
                        index = 281;
                    else if (this.type == ValtaRaMember.hella)
                        index = 127;
                    else if (this.type == ValtaRaMember.zotmeister)
                        index = 129;
                    else if (this.type == ValtaRaMember.steroid)
                        index = 131;
                    else if (this.type == ValtaRaMember.decapitan || this.type == ValtaRaMember.redmohamed)
                        index = 124;
                }

                obj = new Object(level, fightscene, new Vector2(0, 0), index, null, null, type, 0, false);
                // The flip is set before Deactivate, so each pooled object keeps its mirrored
                // orientation when it is later activated by position only.
                obj.flip = SpriteEffects.FlipHorizontally;
                obj.IsPooled = true;
                obj.Deactivate();
                dashtrailflipobjects.Add(obj);
                fightscene.Objects.Add(obj);
            }

            currentdashtrailflipinpool = 0;
        }

        public void reuseObjectDashTrailFlipFromPool(Vector2 position)
        {
            int n = dashtrailflipobjects.Count;

            // Uses its own list and cursor, so firing left and right trails does not disturb the
            // other direction's rotation.
            if (n <= 0 || n <= currentdashtrailflipinpool)
            {
                currentdashtrailflipinpool = 0;
                return;
            }

            // Same skip-if-active rule as the unflipped trail: the cursor advances even when
            // nothing is spawned.
            if (!dashtrailflipobjects[currentdashtrailflipinpool].IsActive)
                dashtrailflipobjects[currentdashtrailflipinpool].ActivateWithPosition(position);

            currentdashtrailflipinpool++;

            if (currentdashtrailflipinpool == n)
                currentdashtrailflipinpool = 0;

        }
        #endregion

        /// <summary>
        /// Reset the character animatioin
        /// </summary>
        public virtual void ResetCharacterAnimation()
        {
            // Replaces the animation with a new one built from the sprite sheet chosen by the
            // character's type value and the shared shadow. Any progress through the old animation
            // is lost.
            fightAnimation = new FightAnimation(this, Global.ScreenManager.CharacterSpriteSheets[(int)type], 0.1f, Global.ScreenManager.Shadow);
            // Depends on poweraura having been set through PowerAura. With a null field this call
            // throws a NullReferenceException.
            poweraura.SetPowerAuraColor(type);
        }

        #endregion
    }
}

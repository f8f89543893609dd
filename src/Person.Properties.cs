/*
 * Exposes a Person's combat, AI, animation and physics state to the rest of the game, mostly as
 * plain accessors over private fields, and derives screen-space rectangles for drawing and hit
 * tests. Every derived rectangle starts from position, and most also use sprite.Origin,
 * localBounds, collisionsize, strikeheight or PositionZ, so changing any of these moves every box
 * that uses it. Many attack and target boxes branch on flip and mirror themselves around
 * Position.X. The getters that read sprite.Origin or sprite.Playing dereference sprite, so they
 * throw until sprite has been assigned.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    partial class Person
    {
        public int Type
        {
            get { return type; }
        }
        public bool IsRiotCop
        {
            get { return isRiotCop; }
        }
        public bool IsEnemy
        {
            get { return isEnemy; }
            set { isEnemy = value; }
        }
        public bool IsBoss
        {
            get { return isBoss; }
            set { isBoss = value; }
        }
        public bool WasSpawned
        {
            get { return wasSpawned; }
            set { wasSpawned = value; }
        }
        public int BodySize
        {
            get { return bodysize; }
        }
        public int HeldObjectDrawOffset
        {
            get { return heldobjectdrawoffset; }
            set { heldobjectdrawoffset = value; }
        }
        public bool MustSurvive
        {
            get { return mustSurvive; }
            set { mustSurvive = value; }
        }
        public bool MustBeUnharmed
        {
            get { return mustBeUnharmed; }
            set { mustBeUnharmed = value; }
        }
        public bool IsWoman
        {
            get { return isWoman; }
            set { isWoman = value; }
        }
        public bool StartsBehindDoor
        {
            get { return startsbehinddoor; }
            set { startsbehinddoor = value; }
        }
        public Object WhichDoor
        {
            get { return whichdoor; }
            set { whichdoor = value; }
        }
        public SpriteEffects Flip
        {
            get { return flip; }
            set { flip = value; }
        }
        /// <summary>
        /// Read-only reference: callers cannot swap the animation player, but they can still drive
        /// the instance returned.
        /// </summary>
        public PersonAnimationPlayer Sprite
        {
            get { return sprite; }
        }
        public float CoolDownTime
        {
            get { return cooldowntime; }
            set { cooldowntime = value; }
        }
        public int IdleAnimation
        {
            get { return idleanimation; }
        }
        public int PointAnimation
        {
            get { return pointanimation; }
            set { pointanimation = value; }
        }
        public int TauntAnimation1
        {
            get { return tauntanimation1; }
            set { tauntanimation1 = value; }
        }
        public int TauntAnimation2
        {
            get { return tauntanimation2; }
            set { tauntanimation2 = value; }
        }
        public bool BlurryHead
        {
            get { return blurryhead; }
        }
        public PersonState CurrentState
        {
            get { return currentstate; }
            set { currentstate = value; }
        }
        public bool CurrentTargetIsPlayer
        {
            get { return currenttargetisplayer; }
            set { currenttargetisplayer = value; }
        }
        public int CurrentPlayerTarget
        {
            get { return currentplayertarget; }
            set { currentplayertarget = value; }
        }
        public Person CurrentPersonTarget
        {
            get { return currentpersontarget; }
            set { currentpersontarget = value; }
        }
        /// <summary>
        /// Picks its source by CurrentTargetIsPlayer: a player target is looked up by index in
        /// fightscene.Players, so currentplayertarget must be a valid index; otherwise
        /// CurrentPersonTarget is dereferenced and must not be null.
        /// </summary>
        public Vector2 CurrentTargetPosition
        {
            get
            {
                if (CurrentTargetIsPlayer)
                    return fightscene.Players[currentplayertarget].Position;
                else
                    return CurrentPersonTarget.Position;
            }
        }
        public bool IsDocile
        {
            get { return isDocile; }
            set { isDocile = value; }
        }
        public bool IsTalker
        {
            get { return isTalker; }
            set { isTalker = value; }
        }
        public bool IsRunner
        {
            get { return isRunner; }
            set { isRunner = value; }
        }
        public bool EndlessLoop
        {
            get { return endlessloop; }
            set { endlessloop = value; }
        }
        /// <summary>
        /// Write-only, as are Motorcycle and MotorcycleDrawOffset below: outside code can assign
        /// these values but cannot read them back through the property.
        /// </summary>
        public Vector2 VehicleDrawOffset
        {
            set { vehicledrawoffset = value; }
        }
        public Projectile Motorcycle
        {
            set { motorcycle = value; }
        }
        public Vector2 MotorcycleDrawOffset
        {
            set { motorcycledrawoffset = value; }
        }
        /// <summary>
        /// Auto-property with its own hidden backing field, unlike the field-backed accessors
        /// around it.
        /// </summary>
        public int WaitForWhatRange { get; set; }
        public bool IsAlert
        {
            get { return isAlert; }
            set { isAlert = value; }
        }
        public float ProgressLine
        {
            get { return progressline; }
            set { progressline = value; }
        }
        public bool IsAlive
        {
            get { return isAlive; }
        }
        public bool IsVaporized
        {
            get { return isVaporized; }
        }
        public bool IsHeld
        {
            get { return isHeld; }
        }
        public bool IsHoisted
        {
            get { return isHoisted; }
        }
        public bool IsHoldingPlayer
        {
            get { return isHoldingPlayer; }
            set { isHoldingPlayer = value; }
        }
        public int Health
        {
            get { return health; }
            set { health = value; }
        }
        /// <summary>
        /// Casts both operands to float, so 30 of 120 gives 0.25 instead of integer 0; with
        /// maxhealth 0 it yields infinity or NaN rather than throwing.
        /// </summary>
        private float healthpercent
        {
            get { return (float)health / (float)maxhealth; }
        }
        public int KODamage
        {
            get { return kodamage; }
            set { kodamage = value; }
        }
        /// <summary>
        /// Derived from a timer, so there is no setter; IsDown and IsHurt work the same way,
        /// turning false once their timer is no longer above zero.
        /// </summary>
        public bool IsKnockedBack
        {
            get { return knockbackTime > 0; }
        }
        public bool FacingLeft
        {
            get { return facingLeft; }
        }
        public bool IsDown
        {
            get { return downTime > 0; }
        }
        public bool IsHurt
        {
            get { return hurtTime > 0; }
        }
        public bool IsElectrified
        {
            get { return iselectrified; }
            set { iselectrified = value; }
        }
        public float StateTime
        {
            get { return stateTime; }
            set { stateTime = value; }
        }
        public bool IsHoldingObject
        {
            get { return isHoldingObject; }
            set { isHoldingObject = value; }
        }
        public Object HeldObject
        {
            get { return heldobject; }
            set { heldobject = value; }
        }
        public bool IsEvading
        {
            get { return isEvading; }
            set { isEvading = value; }
        }
        public int MaxHealth
        {
            get { return maxhealth; }
            set { maxhealth = value; }
        }
        public int GivesExperience
        {
            get { return givesexperience; }
            set { givesexperience = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public float StrengthRequiredToGrab
        {
            get { return strengthrequiredtograb; }
        }
        public int KnockBackOpponent
        {
            get { return knockbackopponent; }
            set { knockbackopponent = value; }
        }
        public int WigglesToEscape
        {
            get { return wigglestoescape; }
        }
        public bool ControlsSkunks
        {
            get { return controlsskunks; }
            set { controlsskunks = value; }
        }
        public bool ControlsCats
        {
            get { return controlscats; }
            set { controlscats = value; }
        }
        public int Weight
        {
            get { return weight; }
            set { weight = value; }
        }
        /// <summary>
        /// Vector2 is a struct returned by value, so callers must assign a whole new vector;
        /// changing Position.X in place does not compile.
        /// </summary>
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
        public Vector2 PreHeldPosition
        {
            get { return preHeldPosition; }
            set { preHeldPosition = value; }
        }
        public bool IsOnGround
        {
            get { return isOnGround; }
        }
        public bool IsSolid
        {
            get { return isSolid; }
            set { isSolid = value; }
        }
        public bool IsSolidToPerson
        {
            get { return isSolidToPerson; }
            set { isSolidToPerson = value; }
        }
        public bool IsThrown
        {
            get { return isThrown; }
            set { isThrown = value; }
        }
        /// <summary>
        /// Write-only; the stored value sets the top and height of TargetRectangle and
        /// ProjectileTargetRectangle.
        /// </summary>
        public int StrikeHeight
        {
            set { strikeheight = value; }
        }
        public int StrikeZ
        {
            get { return strikez; }
            set { strikez = value; }
        }
        /// <summary>
        /// Rounds the sprite's top-left corner first, then adds the integer localBounds offset.
        /// Example: Position (100.4, 200), Origin (16, 32), localBounds (4, 2, 24, 30) gives left
        /// 84 + 4 = 88, top 168 + 2 = 170, size 24 by 30.
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;
                return new Rectangle(left, top, localBounds.Width, localBounds.Height);
            }
        }
        /// <summary>
        /// A fixed 10 by 2 backdrop centred on Position.X; LifeBarRectangle below repeats the same
        /// vertical placement so the filled bar lies exactly over it.
        /// </summary>
        public Rectangle MaxLifeBarRectangle
        {
            get
            {

                int left = (int)Math.Round(Position.X - 5);
                // ylevel is how far above the feet the bar sits, before lifebary and PositionZ are
                // applied.
                float ylevel = sprite.Origin.Y + lifebaryextraoffset;
                // When down (unless the run animation is playing) or stomped, the bar drops to a
                // third of its height; being hoisted or thrown halves it again, so both together
                // give a sixth. Example: Origin.Y 32 and extra offset 4 gives 36, then 12 when
                // down.
                if ((IsDown && sprite.Playing != runanimation) || sprite.Playing == stompedAnimation)
                    ylevel = ylevel / 3;
                if (isHoisted || IsThrown)
                    ylevel = ylevel / 2;
                // PositionZ is added to the screen Y, so the bar follows the same vertical offset
                // as the kick boxes.
                int top = (int)Math.Round(Position.Y - ylevel + lifebary + PositionZ);
                return new Rectangle(left, top, 10, 2);
            }
        }
        public Rectangle LifeBarRectangle
        {   
            get
            {
                int left = (int)Math.Round(Position.X - 5);
                float ylevel = sprite.Origin.Y + lifebaryextraoffset;
                if ((IsDown && sprite.Playing != runanimation) || sprite.Playing == stompedAnimation)
                    ylevel = ylevel / 3;
                if (isHoisted || IsThrown)
                    ylevel = ylevel / 2;
                int top = (int)Math.Round(Position.Y - ylevel + lifebary + PositionZ);
                // Integer steps scale health to 0..10 pixels: health 45 of 120 gives 4500 / 120 =
                // 37, then 37 / 10 = 3. Full health gives 10, matching the backdrop. A maxhealth
                // of 0 throws DivideByZeroException here.
                int width = (int)(health * 100 / maxhealth / 10);
                return new Rectangle(left, top, width, 2);
            }
        }
        /// <summary>
        /// Same base height as the life bar, but without the down, stomped, hoisted or thrown
        /// reductions.
        /// </summary>
        public float DialogHeight
        {
            get { return sprite.Origin.Y + lifebaryextraoffset; }
        }

        /// <summary>
        /// A footprint strip: the bottom quarter of localBounds height, ending at Position.Y, with
        /// the same left edge and width as BoundingRectangle. Height / 4 is integer division, so 30
        /// gives 7. Virtual, so derived types can replace it.
        /// </summary>
        public virtual Rectangle CollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - localBounds.Height / 4);
                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }
        /// <summary>
        /// Same footprint as CollisionRectangle, shifted vertically by PositionZ.
        /// </summary>
        public Rectangle FlyingCollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(Position.Y - localBounds.Height / 4 + PositionZ);
                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }
        /// <summary>
        /// Same footprint, but anchored to thrownystart instead of the current Position.Y.
        /// </summary>
        public Rectangle FlyingBoundaryCollisionRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X) + localBounds.X;
                int top = (int)Math.Round(thrownystart - localBounds.Height / 4);
                return new Rectangle(left, top, localBounds.Width, localBounds.Height / 4);
            }
        }
        /// <summary>
        /// Spans two origin widths centred on Position.X. It runs down from the sprite's top for
        /// half the origin height, plus 10 pixels for each collisionsize step above 1. Example:
        /// Origin (16, 32) with collisionsize 2 gives 32 wide and 16 + 10 = 26 tall. Origin.X is
        /// cast to int before doubling.
        /// </summary>
        public Rectangle StrikeRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y-sprite.Origin.Y);
                return new Rectangle(left, top, (int)sprite.Origin.X * 2, (int)(sprite.Origin.Y / 2) + ((collisionsize - 1) * 10));
            }
        }
        /// <summary>
        /// Like StrikeRectangle, but it starts 5 pixels lower and uses a quarter of the origin
        /// height instead of half.
        /// </summary>
        public Rectangle GrabRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X);
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y + 5);
                return new Rectangle(left, top, (int)sprite.Origin.X * 2, (int)(sprite.Origin.Y / 4) + ((collisionsize - 1) * 10));
            }
        }
        /// <summary>
        /// An 8-pixel column with top at Y - strikeheight and height strikeheight - 16, so its
        /// bottom always sits at Y - 16. Example: strikeheight 35 gives Y-35 to Y-16. Only the left
        /// edge changes with flip, by one pixel.
        /// </summary>
        public Rectangle TargetRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 3);
                    top = (int)Math.Round(Position.Y - strikeheight);
                    return new Rectangle(left, top, 8, 19 + (strikeheight - 35));
                }
                else
                {
                    left = (int)Math.Round(Position.X - 4);
                    top = (int)Math.Round(Position.Y - strikeheight);
                    return new Rectangle(left, top, 8, 19 + (strikeheight - 35));
                }
            }
        }
        /// <summary>
        /// Fixed band from Y-75 to Y-50 that ignores strikeheight, with the same one-pixel flip
        /// shift as TargetRectangle.
        /// </summary>
        public Rectangle HugeHeadTargetRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 3);
                    top = (int)Math.Round(Position.Y - 75);
                    return new Rectangle(left, top, 8, 25);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 4);
                    top = (int)Math.Round(Position.Y - 75);
                    return new Rectangle(left, top, 8, 25);
                }
            }
        }
        /// <summary>
        /// Both branches give the same box: 60 wide centred on Position.X, from Y-75 to Y-50.
        /// </summary>
        public Rectangle HugeJumpKickDefendRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 30);
                    top = (int)Math.Round(Position.Y - 75);
                    return new Rectangle(left, top, 60, 25);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 30);
                    top = (int)Math.Round(Position.Y - 75);
                    return new Rectangle(left, top, 60, 25);
                }
            }
        }
        /// <summary>
        /// Bottom is fixed at Y - 14 (21 + strikeheight - 35 below a top of Y - strikeheight). Each
        /// collisionsize step above 1 raises the top by 40 and adds 40 to the height. Example:
        /// strikeheight 35 with collisionsize 2 gives Y-75 to Y-14. Virtual for derived types.
        /// </summary>
        public virtual Rectangle ProjectileTargetRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 3);
                    top = (int)Math.Round(Position.Y - strikeheight - ((collisionsize - 1) * 40));
                    return new Rectangle(left, top, 8, 21 + (strikeheight - 35) + ((collisionsize - 1) * 40));
                }
                else
                {
                    left = (int)Math.Round(Position.X - 4);
                    top = (int)Math.Round(Position.Y - strikeheight - ((collisionsize - 1) * 40));
                    return new Rectangle(left, top, 8, 21 + (strikeheight - 35) + ((collisionsize - 1) * 40));
                }
            }
        }
        /// <summary>
        /// A 2-pixel-high strip at Y-26, 18 pixels long per collisionsize. Unflipped, it reaches
        /// left from Position.X; flipped, it reaches right. It ignores PositionZ, so it stays at
        /// ground level.
        /// </summary>
        public Rectangle PunchRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 18 * collisionsize);
                    top = (int)Math.Round(Position.Y - 26);
                    return new Rectangle(left, top, 18 * collisionsize, 2);
                }
                else
                {
                    left = (int)Math.Round(Position.X);
                    top = (int)Math.Round(Position.Y - 26);
                    return new Rectangle(left, top, 18 * collisionsize, 2);
                }
            }
        }
        /// <summary>
        /// Lies on the side opposite the punch: unflipped it spans X+4 to X+19, flipped X-17 to
        /// X-2. Fixed size, so collisionsize has no effect.
        /// </summary>
        public Rectangle ElbowRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X + 4);
                    top = (int)Math.Round(Position.Y - 28);
                    return new Rectangle(left, top, 15, 5);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 17);
                    top = (int)Math.Round(Position.Y - 28);
                    return new Rectangle(left, top, 15, 5);
                }
            }
        }
        /// <summary>
        /// Mirrors around Position.X. Unflipped it spans X-19c to X+2c, flipped X-2c to X+19c,
        /// where c is collisionsize. Example: c = 1 gives X-19..X+2. Adding PositionZ makes it
        /// follow the vertical offset.
        /// </summary>
        public Rectangle KickRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 19 * collisionsize);
                    top = (int)Math.Round(Position.Y - 27 + PositionZ);
                    return new Rectangle(left, top, 21 * collisionsize, 5);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 2 * collisionsize);
                    top = (int)Math.Round(Position.Y - 27 + PositionZ);
                    return new Rectangle(left, top, 21 * collisionsize, 5);
                }
            }
        }
        /// <summary>
        /// Tests FlipHorizontally where KickRectangle tests None. It is 17 wide and ignores
        /// collisionsize: when flipped it spans X-19..X-2, otherwise X+2..X+19.
        /// </summary>
        public Rectangle KickRectangleFlip
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    left = (int)Math.Round(Position.X - 19);
                    top = (int)Math.Round(Position.Y - 27 + PositionZ);
                    return new Rectangle(left, top, 17, 5);
                }
                else
                {
                    left = (int)Math.Round(Position.X + 2);
                    top = (int)Math.Round(Position.Y - 27 + PositionZ);
                    return new Rectangle(left, top, 17, 5);
                }
            }
        }
        /// <summary>
        /// A 27 by 20 box starting at Y-27 + PositionZ. It spans X-19..X+8 unflipped and X-7..X+20
        /// flipped.
        /// </summary>
        public Rectangle JumpKickRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 19);
                    top = (int)Math.Round(Position.Y - 27 + PositionZ);
                    return new Rectangle(left, top, 27, 20);
                }
                else
                {
                    left = (int)Math.Round(Position.X - 7);
                    top = (int)Math.Round(Position.Y - 27 + PositionZ);
                    return new Rectangle(left, top, 27, 20);
                }
            }
        }
        /// <summary>
        /// Zero height, so it is a 30-pixel horizontal line at Y-25: left of Position.X when
        /// unflipped, right of it when flipped.
        /// </summary>
        public Rectangle SwingBluntRectangle
        {
            get
            {
                int left;
                int top;
                if (flip == SpriteEffects.None)
                {
                    left = (int)Math.Round(Position.X - 30);
                    top = (int)Math.Round(Position.Y - 25);
                    return new Rectangle(left, top, 30, 0);
                }
                else
                {
                    left = (int)Math.Round(Position.X);
                    top = (int)Math.Round(Position.Y - 25);
                    return new Rectangle(left, top, 30, 0);
                }
            }
        }
        public Rectangle ProximityRectangle
        {
            get
            {
                // Starts two origin widths left of X and is three origin widths wide. Each
                // collisionsize step above 1 moves the left edge 5 further out and adds 10 to the
                // width, so both sides grow by 5. Example: Origin.X 16, localBounds.X 4,
                // collisionsize 1 gives X-28 to X+20.
                int left = (int)Math.Round(Position.X - sprite.Origin.X * 2) + localBounds.X - ((collisionsize - 1) * 5);
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;
                return new Rectangle(left, top, (int)(sprite.Origin.X * 3) + ((collisionsize - 1) * 10), localBounds.Height);
            }
        }
        /// <summary>
        /// Reaches ChargeRange origin widths to each side of X, shifted by localBounds.X. Example:
        /// Origin.X 16 with ChargeRange 3 gives left X-48 + localBounds.X and width 96. Its height
        /// matches BoundingRectangle.
        /// </summary>
        public Rectangle BigProximityRectangle
        {
            get
            {
                int left = (int)Math.Round(Position.X - sprite.Origin.X * ChargeRange) + localBounds.X;
                int top = (int)Math.Round(Position.Y - sprite.Origin.Y) + localBounds.Y;
                return new Rectangle(left, top, (int)sprite.Origin.X * (ChargeRange * 2), localBounds.Height);
            }
        }

    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace ValtaRa
{
  internal partial class Person
  {
    private const float MaxPowerUpTime = 6f;
    public const float MaxHurtTime = 0.3f;
    private const float MaxStateTime = 1.5f;
    private const float MaxJumpTime = 0.1f;
    /// <summary>
    /// The launch velocity is negative while gravity is positive, so a jump starts against the
    /// direction gravity pulls.
    /// </summary>
    private const float JumpLaunchVelocity = -3000f;
    private const float GravityAcceleration = 800f;
    private const float MaxFallSpeed = 500f;
    private Level level;
    private FightScene fightscene;
    private int type;
    private bool isBoss;
    private int bodysize;
    private string bod;
    private string bod2;
    private bool startsbehinddoor;
    private Object whichdoor;
    public Player KilledBy;
    public int KilledByStrike;
    public PersonAnimation fightAnimation;
    public Texture2D luciteblock;
    private PersonAnimationPlayer sprite;
    private Texture2D shadow;
    private Object electricity;
    private Object greenwave1;
    private Object luciteblockobj;
    private Object hearticon;
    private int currentplayertarget;
    private Person currentpersontarget;
    private Player followingthisplayer;
    private int randomoffsety;
    private int randomoffsetx;
    private float flankdirectionx;
    private float flankdirectiony;
    private Object vehicle;
    private Vector2 vehicledrawoffset;
    private Projectile motorcycle;
    private Vector2 motorcycledrawoffset;
    private float progressline;
    private bool isAlive;
    private bool isRunning;
    private Player heldby;
    private Player holdingthisplayer;
    private float senseTime;
    private float senseTime2;
    private float escapeholdTime;
    private int health;
    private int hitstring;
    private int kodamage;
    private Player chaintaserplayer;
    public float knockbackTime;
    private bool facingLeft;
    public float downTime;
    private Color currentPersonColor;
    public float hurtTime;
    public float beebreaktimer;
    private Object heldobject;
    private Player playertoevade;
    private int maxhealth;
    private int kodamagelimit;
    private string name;
    private int maxknockdowns;
    private int loottype;
    private Vector2 position;
    private float positionz;
    private Vector2 velocity;
    private float velocityZ;
    private bool jumping;
    private float jumpTime;
    private Vector2 preHeldPosition;
    private Player thrownby;
    private float movementx;
    private float movementy;
    private Rectangle localBounds;

    /// <summary>
    /// Read-only, so the level reference can only change inside the class.
    /// </summary>
    public Level Level
    {
      get
      {
        return this.level;
      }
    }

    public FightScene FightScene
    {
      get
      {
        return this.fightscene;
      }
    }

    /// <summary>
    /// Passes only the type code; spawned stays false.
    /// </summary>
    public Person(Level level, FightScene f, Vector2 position, int t)
      : this(level, f, position, t, 399f, false, PersonState.wait, (Object) null, false)
    {
    }

    /// <summary>
    /// Same defaults as the shortest overload, except that the caller chooses the spawned flag.
    /// </summary>
    public Person(Level level, FightScene f, Vector2 position, int t, bool spawned)
      : this(level, f, position, t, 399f, false, PersonState.wait, (Object) null, spawned)
    {
    }

    /// <summary>
    /// The caller sets the progress line and boss flag; the character still starts waiting, with no
    /// vehicle, not spawned.
    /// </summary>
    public Person(Level level, FightScene f, Vector2 position, int t, float progressline, bool isboss)
      : this(level, f, position, t, progressline, isboss, PersonState.wait, (Object) null, false)
    {
    }

    /// <summary>
    /// Like the previous overload, but the starting state replaces the wait default.
    /// </summary>
    public Person(Level level, FightScene f, Vector2 position, int t, float progressline, bool isboss, PersonState startstate)
      : this(level, f, position, t, progressline, isboss, startstate, (Object) null, false)
    {
    }

    /// <summary>
    /// Adds a vehicle while spawned stays false, so no overload sets both a vehicle and the spawned
    /// flag.
    /// </summary>
    public Person(Level level, FightScene f, Vector2 position, int t, float progressline, bool isboss, PersonState startstate, Object vehicle)
      : this(level, f, position, t, progressline, isboss, startstate, vehicle, false)
    {
    }
  }
}

using System;
using System.Linq;
#if ANDROID
#endif // ANDROID
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;

namespace ValtaRa
{
	class Drone
	{

		public Vector2 DefenseOffset = new Vector2(0, 0);

		public readonly Color[] flashColors = new[] { Color.Red, Color.Pink, Color.Orange, Color.OrangeRed};

		enum collisiontype { collidewithplayers, collidewithenemies, collidewithallies, collidewithnothing}

		enum projectilestate { wait, perch, enterformation, attackfromformation, attack, retreat, spray, escape , protect}

		enum dronestate { sleep, wait, fire, follow, snipe, evade, flee, intense}

		private projectilestate thisprojectilestate = projectilestate.attack;

		private dronestate thisdronestate = dronestate.sleep;

		private collisiontype thiscollisiontype = collisiontype.collidewithplayers;

		private StrikeMethod thisstrikemethod = StrikeMethod.projectileany;

		int maxhealth = 5;
		int health = 5;

		float hurtTime;

		private float flyspeed;

		/// <summary>
		/// Gets a value indicating whether this instance is hurt.
		/// </summary>
		/// <value><c>true</c> if this instance is hurt; otherwise, <c>false</c>.</value>
		public bool IsHurt
		{
			get { return hurtTime > 0; }
		}

		public StrikeMethod ThisStrikeMethod
		{
			get { return thisstrikemethod; }
		}

		/// <summary>
		/// The player that is in control of this drone, usually null.
		/// </summary>
		private Player controllingplayer;

		public Player ControllingPlayer
		{
			get { return controllingplayer; }
		}

		/// <summary>
		/// Drone will target this player.
		/// Set when FindClosestPlayer is called.
		/// </summary>
		private Player targetedplayer;

		/// <summary>
		/// Drones that are defending a person (not a player for now).
		/// Will be null if not defending someone.
		/// </summary>
		private Person controllingperson;

		public Person ControllingPerson
		{
			get { return controllingperson; }
			set { controllingperson = value; }
		}

		/// <summary>
		/// Position is the 2D position.
		/// </summary>
		private Vector2 position;

		public Vector2 Position
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>
		/// Height of a drone.
		/// </summary>
		private float positionZ = 0;

		/// <summary>
		/// Height of the drone, to draw its shadow on the ground.
		/// </summary>
		private float yground = 0;

		float ydepthoffset = 70;

		public float YDrawOffset
		{
			set { ydepthoffset = value;}
		}

		private ObjectAnimation objectAnimation;

		private ObjectAnimation objectAnimation2;

		ObjectAnimationPlayer sprite;

		private float timer1 = 0.25f;

		public bool ReachedTimer1
		{
			get { return timer1 == 0f; }
		}

		private float timer2 = 3;

		public bool ReachedTimer2
		{
			get { return timer2 == 0f; }
		}

		/// <summary>
		/// The current Direction this drone is going to be moved.
		/// </summary>
		private Vector2 direction = new Vector2(0, 0);

		public Vector2 Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		private int power = 6;
		/// <summary>
		/// Drone Power.
		/// </summary>
		public int Power
		{
			get { return power; }
			set { power = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance is alive.
		/// </summary>
		/// <value><c>true</c> if this instance is alive; otherwise, <c>false</c>.</value>
		public bool IsAlive
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets a value indicating whether this instance is active.
		/// </summary>
		/// <value><c>true</c> if this instance is active; otherwise, <c>false</c>.</value>
		public bool IsActive
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="ValtaRa.Drone"/> should be destroyed.
		/// </summary>
		/// <value><c>true</c> if destroy; otherwise, <c>false</c>.</value>
		public bool Destroy { get; set; }

		/// <summary>
		/// How long this drone can fly for in seconds.
		/// </summary>
		private float flyTime = 0.5f;

		public float FlyTime
		{
			set { flyTime = value; }
		}

		public bool ReachedRange
		{
			get { return flyTime == 0f; }
		}

		private float MaxFlyTime = 2f;

		private SpriteEffects flip = SpriteEffects.None;

		private float speed = 1f;

		private float rotate = 0f;

		private float drawshadow = 0f;

		private Rectangle shadowsource = new Rectangle(1040, 656, 37, 9);

		private bool trackingshadow = false;

		private DroneType type;

		private Level level;

		private FightScene fightscene;

		public int Type
		{
			get { return (int)type; }
		}

		public Level Level
		{
			get { return level; }
		}

		public FightScene FightScene
		{
			get { return fightscene; }
		}

		private float collisioncircleradius;

		private float collisioncircleyoffset = 0f;

		public Circle BoundingCircle
		{
			get
			{
				return new Circle(Position + new Vector2(0, collisioncircleyoffset), collisioncircleradius);
			}
		}

		private Rectangle bounds;

		public Rectangle CollisionRectangle
		{
			get
			{
				return new Rectangle((int)(Position.X - 10), (int)(Position.Y - 5), 20, 10);
			}
		}
		public Drone(Level level, FightScene fightscene, Vector2 position, Vector2 startdirection, float speed, DroneType type)
		{
			this.level = level;

			this.type = type;

			this.position = position;

			this.yground = position.Y + 35;

			if (speed == 0.76f)
			{
				this.yground = position.Y + 25;
			}

			this.direction = startdirection * speed;

			this.fightscene = fightscene;

			this.speed = speed;

			if ((bounds.Width) / 4 > 3)
			{
				this.collisioncircleradius = (bounds.Width) / 4;
			}
			else
			{
				this.collisioncircleradius = 3;
			}

			IsAlive = true;

			IsActive = true;

			flyTime = MaxFlyTime;

			timer1 = 0.25f;

			LoadContent();

			FindClosestPlayer();
		}

		public void LoadContent()
		{

			switch (type)
			{
				case DroneType.drone1:

					objectAnimation = new ObjectAnimation(2, new Rectangle(664, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.25f, true);

					objectAnimation2 = new ObjectAnimation(2, new Rectangle(584, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.5f, true);

					thiscollisiontype = collisiontype.collidewithnothing;

					rotate = 0f;

					timer1 = 0.5f;

					sprite.PlayAnimation(level, objectAnimation, 0, 1f);

					flyTime = 10f;

					speed *= 0.5f;

					positionZ = -50f;

					drawshadow = 1f;

					trackingshadow = true;

					shadowsource = new Rectangle(1041, 671, 14, 5);

					thisdronestate = dronestate.follow;

					//Give power like a bee, based off player damage.
					if (controllingplayer != null)
					{
						power = controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0) * Global.debughitmultiplier;

					}
					else
					{
						power = 1;
					}

					break;

				case DroneType.constructiondrone:

					objectAnimation = new ObjectAnimation(2, new Rectangle(664, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.25f, true);

					objectAnimation2 = new ObjectAnimation(2, new Rectangle(584, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.5f, true);

					thiscollisiontype = collisiontype.collidewithnothing;

					rotate = 0f;

					timer1 = 0.5f;

					sprite.PlayAnimation(level, objectAnimation, 0, 1f);

					flyTime = 10f;

					speed *= 0.5f;

					positionZ = -60f;

					drawshadow = 1f;

					trackingshadow = true;

					shadowsource = new Rectangle(1041, 671, 14, 5);

					//Give power like a bee, based off player damage.
					if (controllingplayer != null)
					{
						power = controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0) * Global.debughitmultiplier;

					}
					else
					{
						power = 1;
					}

					break;

				case DroneType.defensedrone:
					objectAnimation = new ObjectAnimation(2, new Rectangle(664, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.25f, true);

					objectAnimation2 = new ObjectAnimation(2, new Rectangle(584, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.5f, true);

					thiscollisiontype = collisiontype.collidewithnothing;

					rotate = 0f;

					timer1 = 0.5f;

					sprite.PlayAnimation(level, objectAnimation, 0, 1f);

					flyTime = 10f;

					speed *= 0.5f;

					positionZ = -60f;

					drawshadow = 1f;

					trackingshadow = true;

					shadowsource = new Rectangle(1041, 671, 14, 5);

					//Give power like a bee, based off player damage.
					if (controllingplayer != null)
					{
						power = controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0) * Global.debughitmultiplier;

					}
					else
					{
						power = 1;
					}

					break;

				case DroneType.airfielddrone:

					objectAnimation = new ObjectAnimation(2, new Rectangle(664, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.25f, true);

					objectAnimation2 = new ObjectAnimation(2, new Rectangle(584, 1868, 80, 20), new Rectangle(0, 0, 20, 20), 0.5f, true);

					thiscollisiontype = collisiontype.collidewithnothing;

					rotate = 0f;

					timer1 = 0.5f;

					sprite.PlayAnimation(level, objectAnimation, 0, 1f);

					flyTime = 10f;

					speed *= 0.5f;

					positionZ = -60f;

					drawshadow = 1f;

					trackingshadow = true;

					shadowsource = new Rectangle(1041, 671, 14, 5);

					//Give power like a bee, based off player damage.
					if (controllingplayer != null)
					{
						power = controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0) * Global.debughitmultiplier;

					}
					else
					{
						power = 1;
					}

					break;
			}
		}


		public void Timer1Event()
		{
			switch (type)
			{
				case DroneType.drone1:

				case DroneType.constructiondrone:

				case DroneType.airfielddrone:

					switch (thisdronestate)
					{
						case dronestate.evade:

							timer1 = 1;

							thisdronestate = dronestate.follow;

							direction /= 5;

							break;

						case dronestate.sleep:

							timer1 = 100;

							break;

						case dronestate.wait:

							//No projectiles like this one, just drones...

							timer1 = 2;

							sprite.PlayAnimation(level, objectAnimation2);

							if (type == DroneType.airfielddrone)
							{
								thisdronestate = dronestate.intense;
							}
							else
							{
								thisdronestate = dronestate.fire;
							}

							direction = new Vector2(0, 0);

							break;

						case dronestate.fire:

							timer1 = 1;

							sprite.PlayAnimation(level, objectAnimation);

							if (fightscene.GetRandom() < 50)
							{
								thisdronestate = dronestate.follow;
							}
							else
							{
								thisdronestate = dronestate.follow;

								if (fightscene.GetRandom() < 50)
								{
									//Go in 
									dronesnipeoffest = -130;
								}
								else
								{
									dronesnipeoffest = 130;
								}
							}

							timer2 = 8;

							FireLaser();

							break;

						case dronestate.intense:

							sprite.PlayAnimation(level, objectAnimation);

							DroneMoveTowardsClosestPlayer();

							timer1 = 0.25f + fightscene.GetRandom() / 50;

							FireLaser();

							break;

						case dronestate.follow:

							sprite.PlayAnimation(level, objectAnimation);

							DroneMoveTowardsClosestPlayer();

							timer1 = 0.25f + fightscene.GetRandom() / 50;

							break;

						case dronestate.snipe:

							sprite.PlayAnimation(level, objectAnimation);

							DroneMoveAwayFromClosestPlayer();

							timer1 = 0.25f + fightscene.GetRandom() / 50;

							break;
					}

					if (thisprojectilestate != projectilestate.escape)
					{
						flyTime = 15;
					}

					break;

				case DroneType.defensedrone:

					switch (thisdronestate)
					{
						case dronestate.evade:

							timer1 = 1;

							thisdronestate = dronestate.follow;

							direction /= 5;

							break;

						case dronestate.sleep:

							timer1 = 100;

							break;

						case dronestate.wait:

							//No projectiles like this one, just drones...

							timer1 = 2;

							sprite.PlayAnimation(level, objectAnimation2);

							thisdronestate = dronestate.fire;

							direction = new Vector2(0, 0);

							if (type == DroneType.airfielddrone)
							{
								thisdronestate = dronestate.intense;

								direction = new Vector2(-10, 0);

								if (targetedplayer != null)
								{
									if (targetedplayer.Position.X > position.X)
									{
										direction = new Vector2(10, 0);
									}
								}

								timer2 = 3;
							}

							break;

						case dronestate.fire:

							timer1 = 1;

							sprite.PlayAnimation(level, objectAnimation);

							if (fightscene.GetRandom() < 50)
							{
								thisdronestate = dronestate.follow;
							}
							else
							{
								thisdronestate = dronestate.follow;

								if (fightscene.GetRandom() < 50)
								{
									//Go in 
									dronesnipeoffest = -130;
								}
								else
								{
									dronesnipeoffest = 130;
								}
							}

							timer2 = 8;

							FireLaser();

							break;

						case dronestate.intense:

							timer1 = 0.25f + fightscene.GetRandom() / 50;

							sprite.PlayAnimation(level, objectAnimation);

							FireLaser();

							break;

						case dronestate.follow:

							sprite.PlayAnimation(level, objectAnimation);

							DroneDefendControllingPerson();

							timer1 = 0.25f + fightscene.GetRandom() / 50;

							break;

						case dronestate.snipe:

							sprite.PlayAnimation(level, objectAnimation);

							DroneMoveAwayFromClosestPlayer();

							timer1 = 0.25f + fightscene.GetRandom() / 50;

							break;
					}

					break;
			}
		}


		public void Timer2Event()
		{
			switch (type)
			{
				case DroneType.drone1:

				case DroneType.constructiondrone:

				case DroneType.defensedrone:

				case DroneType.airfielddrone:

					DroneSwitchState();

					break;

				case DroneType.harmlessdrone1:
				default:

					timer2 = 10;

					break;
			}
		}

		public void WakeUp()
		{
			thisdronestate = dronestate.follow;

			timer2 = 5;

			timer1 = 1f;

			if (type == DroneType.airfielddrone)
			{
				thisdronestate = dronestate.intense;
			}
		}

		public void CreatedByPlayer(Player creator)
		{
			controllingplayer = creator;

			//Give power like a bee, based off player damage.
			if (controllingplayer != null && (type == DroneType.drone1 || type == DroneType.constructiondrone || type == DroneType.defensedrone || type == DroneType.airfielddrone))
			{
				power = controllingplayer.GetCharacterStrikeDamage(StrikeMethod.bees, 0) * Global.debughitmultiplier;
			}
		}

		public void CreatedByPerson(Person creator)
		{
			controllingperson = creator;
		}

		/// <summary>
		/// Called when Drone is ambiguous about what it should do.
		/// </summary>
		public void DroneSwitchState()
		{
			//Keep escaping.
			if (thisprojectilestate == projectilestate.escape)
			{
				return;
			}

			flyTime = 15;

			switch (thisdronestate)
			{
				case dronestate.follow:
				case dronestate.evade:

					timer1 = 1;

					thisdronestate = dronestate.wait;

					break;

				case dronestate.intense:

					thisdronestate = dronestate.follow;

					timer2 = 5;

					break;

				default:

					timer2 = 5;

					break;
			}
		}

		/// <summary>
		/// Drone in DefenseMode (protecting a controlling person)
		/// Move to specific positions relative to the controlling person.
		/// </summary>
		public void DroneDefendControllingPerson()
		{
			//Just go at some random point above the player until fired upon.

			timer1 = 0.25f;

			float offsety = 2 - fightscene.GetRandom() / 25;

			float offsetx = 50 - fightscene.GetRandom();

			Vector2 playerposition = DefenseOffset + controllingperson.Position + new Vector2(offsetx, offsety) - Position;

			Vector2 directiontoplayer = Vector2.Normalize(playerposition);

			direction = directiontoplayer * speed * 8;

			direction.Y /= 3;
		}
		
		/// <summary>
		/// Drone is aggressive and trying to hit a player.
		/// Move to specific positions relative to the closest player.
		/// </summary>
		public void DroneMoveTowardsClosestPlayer()
		{
			if (fightscene.Players.Count() > 0)
			{
				float closest = Vector2.Distance(Position, fightscene.Players[0].Position);

				float closestfarthest = fightscene.Players[0].IsAlive ? closest : float.MaxValue;

				Vector2 closestpos = fightscene.Players[0].Position;

				targetedplayer = fightscene.Players[0];

				foreach (Player thisplayer in fightscene.Players)
				{
					closest = Vector2.Distance(Position, thisplayer.Position - new Vector2(0, 45));

					if (closest < closestfarthest && thisplayer.IsAlive)
					{
						closestpos = thisplayer.Position - new Vector2(0, 0);

						closestfarthest = closest;

						targetedplayer = thisplayer;
					}
				}

				timer1 = 0.25f;

				float offsety = 2 - fightscene.GetRandom() / 25;

				float offsetx = 50 - fightscene.GetRandom();

				Vector2 playerposition = closestpos + new Vector2(offsetx, offsety) - Position;

				Vector2 directiontoplayer = Vector2.Normalize(playerposition);

				direction = directiontoplayer * speed * 12;

				direction.Y /= 3;
			}
		}

		/// <summary>
		/// Keep away from closest player
		/// </summary>
		public void DroneMoveAwayFromClosestPlayer()
		{
			if (fightscene.Players.Count() > 0)
			{
				float closest = Vector2.Distance(Position, fightscene.Players[0].Position);

				float closestfarthest = fightscene.Players[0].IsAlive ? closest : float.MaxValue;

				Vector2 closestpos = fightscene.Players[0].Position;

				targetedplayer = fightscene.Players[0];

				foreach (Player thisplayer in fightscene.Players)
				{
					closest = Vector2.Distance(Position, thisplayer.Position - new Vector2(0, 45));

					if (closest < closestfarthest && thisplayer.IsAlive)
					{
						closestpos = thisplayer.Position - new Vector2(0, 0);

						closestfarthest = closest;

						targetedplayer = thisplayer;
					}
				}

				timer1 = 0.25f;

				float offsety = 2 - fightscene.GetRandom() / 25;

				float offsetx = 50 - fightscene.GetRandom() + dronesnipeoffest;

				Vector2 playerposition = closestpos + new Vector2(offsetx, offsety) - Position;

				Vector2 directiontoplayer = Vector2.Normalize(playerposition);

				direction = directiontoplayer * speed * 8;

				direction.Y /= 3;
			}
		}

		int dronesnipeoffest = 100;

		/// <summary>
		/// Drone will set targetedplayer to the closest living player.
		/// </summary>
		private void FindClosestPlayer()
		{
			if (fightscene.Players.Count() > 0)
			{
				float closest = Vector2.Distance(Position, fightscene.Players[0].Position);

				float closestfarthest = fightscene.Players[0].IsAlive ? closest : float.MaxValue;

				Vector2 closestpos = fightscene.Players[0].Position;

				foreach (Player thisplayer in fightscene.Players)
				{
					closest = Vector2.Distance(Position, thisplayer.Position - new Vector2(0, 45));

					if (closest < closestfarthest && thisplayer.IsAlive)
					{
						closestpos = thisplayer.Position - new Vector2(0, 0);

						closestfarthest = closest;

						targetedplayer = thisplayer;
					}
				}
			}
		}

		public void FireLaser()
		{
			int speed = 10;

			if (type == DroneType.airfielddrone)
			{
				speed = 20;
			}

			Global.ScreenManager.PlaySound(Global.ScreenManager.lucitesound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);

			if (flip == SpriteEffects.FlipHorizontally)
			{
				fightscene.reuseProjectileFromPool(ProjectileType.laser45, position + new Vector2(0, positionZ), new Vector2(-5, 5), false, null, 0, Position.Y);
			}
			else
			{
				fightscene.reuseProjectileFromPool(ProjectileType.laser45, position + new Vector2(0, positionZ), new Vector2(5, 5), false, null, 0, Position.Y);
			}
		}

		public void Hit(Vector2 avoidthisposition)
		{
			//If a drone is ready to disappear...
			if (this.thisdronestate == dronestate.sleep)
			{
				return;
			}

			//Move away
			this.StartEvade(avoidthisposition);

			this.hurtTime = 2f;

			health -= 1;

			int randomsoundeffect = fightscene.GetRandom();

			while (randomsoundeffect > 11)
			{
				randomsoundeffect -= 12;
			}

			Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[randomsoundeffect], 0.5f * Global.SoundEffectsVolume * 0.75f, 0, 0, false, false, false, false);

			fightscene.reuseParticleHitBurstFromPool(position + new Vector2(0, 10 + positionZ) - new Vector2(-4, 10), new Vector2(0, 1));

			if (health == 0)
			{
				DestroyDrone();
			}
		}

		/// <summary>
		/// Move left ot right, as quick as possible.
		/// Use when just hit or when need to evade to a certain position.
		///  Avoid this position is provided.
		///  Keep y same, move as fast as possible.
		/// </summary>
		public void StartEvade(Vector2 avoidthisposition)
		{
			if (this.thisdronestate == dronestate.sleep)
			{
				return;
			}

			Vector2 playerposition = new Vector2(avoidthisposition.X, Position.Y) - Position;

			Vector2 directiontoplayer = Vector2.Normalize(playerposition);

			direction = directiontoplayer * speed * -8;

			direction.Y /= 3;

			timer1 = 0.5f;

			thisdronestate = dronestate.evade;

			direction *= 5;
		}

		/// <summary>
		/// Runs away.
		/// </summary>
		public void StartFlee()
		{
			//Use our best direction.

			direction = new Vector2(-5, 0) * speed * 8;

			direction.Y /= 3;

			//Reset times
			timer1 = 15;

			timer2 = 15;

			thisdronestate = dronestate.flee;
		}


		public void DestroyDrone()
		{
			Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
			Destroy = true;
			fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, 40 + positionZ), false, null);
			fightscene.reuseParticleHitBurstFromPool(position + new Vector2(0, 10 + positionZ) - new Vector2(-4, 10), new Vector2(0, 1));
			fightscene.StartVibrationAllPlayers(1000, 1f, 0f);
			fightscene.Shake(5);
		}

		public void Update(GameTime gameTime)
		{
			float elapsed = (float)(gameTime.ElapsedGameTime).TotalSeconds;

			timer1 = Math.Max(0, timer1 - elapsed);

			if (ReachedTimer1)
			{
				Timer1Event();
			}

			timer2 = Math.Max(0, timer2 - elapsed);

			if (ReachedTimer2)
			{
				Timer2Event();
			}

			if (IsHurt)
			{
				hurtTime = Math.Max(0f, hurtTime - (float)gameTime.ElapsedGameTime.TotalSeconds);
			}

			if (trackingshadow)
			{
				yground = Position.Y;
			}

			if (!IsAlive)
				return;

			position += direction * elapsed;

			if (targetedplayer != null)
			{
				if (position.X < targetedplayer.Position.X)
				{
					flip = SpriteEffects.None;
				}
				else
				{
					flip = SpriteEffects.FlipHorizontally;
				}
			}
		}

		public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
		{
			if (!IsAlive)
				return;

			Color thiscolor = color;

			if (IsHurt)
			{
				float value = (float)gameTime.TotalGameTime.TotalSeconds / 1f * 20;
				int thisColorIndex = ((int)value) % 4;

				thiscolor = flashColors[thisColorIndex];
			}

			sprite.Draw(gameTime, spriteBatch, position + new Vector2(0, positionZ - hurtTime * 10), flip, thiscolor, rotate, position.Y + ydepthoffset);

			if (drawshadow > 0)
			{
				spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(position.X, yground), shadowsource, Color.White, 0, new Vector2(shadowsource.Width / 2, shadowsource.Height / 2), drawshadow, SpriteEffects.None, yground);
			}
		}

		private Color color = Color.White;
	}
}

/*
 * Creates and recycles the fight scene's runtime entities: projectiles, loot, effect objects,
 * doors, traps, rain and floating text. Projectiles, doors, outlines and traps are built fresh and
 * appended to the scene's lists. Floating text, loot, particles and several effect objects instead
 * come from pools. The AddPool methods fill those pools with deactivated entries, and the reuse
 * methods hand them out. The pools must be filled before any reuse call, because reuse only scans
 * existing entries and drops the request when none is free. Several pool sizes, and whether loot
 * appears at all, depend on the scene's integer type field.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace ValtaRa
{
	partial class FightScene : IDisposable
	{
		/// <summary>
		/// Builds a projectile with an explicit strike method and weight and appends it to the
		/// scene list. It always returns true, unlike the player-controlled overload below, which
		/// can refuse.
		/// </summary>
		public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, String image, Rectangle bounds, StrikeMethod thisstrikemethod, Player createdbyplayer, int weight)
		{
			Projectile newProjectile = new Projectile(createdbyplayer, level, this, position, direction,
				speed, type, image, bounds, thisstrikemethod, weight);

			projectiles.Add(newProjectile);
			return true;
		}
		/// <summary>
		/// Same as the previous overload, but it also passes an already loaded texture to the
		/// constructor.
		/// </summary>
		public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, String image, Rectangle bounds, StrikeMethod thisstrikemethod, Player createdbyplayer, int weight, Texture2D imagetexture)
		{
			Projectile newProjectile = new Projectile(createdbyplayer, level, this, position, direction,
				speed, type, image, bounds, thisstrikemethod, weight, imagetexture);

			projectiles.Add(newProjectile);
			return true;
		}
		/// <summary>
		/// Overload for projectiles a player controls; it takes no strike method and always uses
		/// projectileany. It returns false when the player's cap for that kind is reached.
		/// Otherwise the projectile goes into both the scene list and the player's controlled list.
		/// </summary>
		public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, String image, Rectangle bounds, Player createdbyplayer, int weight)
		{

			int i;
			Projectile specificprojectile;
			// Destroyed entries are removed first, so the caps below count only live projectiles.
			// Decrementing i after RemoveAt keeps the loop on the element that slid into the
			// removed slot.
			for (i = 0; i < createdbyplayer.ControlledProjectiles.Count; i++)
			{
				specificprojectile = createdbyplayer.ControlledProjectiles[i];
				if (specificprojectile.Destroy)
				{
					createdbyplayer.ControlledProjectiles.RemoveAt(i--);
				}
			}

			// The count here is the player's whole controlled list, not only bees, so bees are
			// refused once more than 20 projectiles of any kind are controlled.
			if (type == ProjectileType.bee && createdbyplayer.ControlledProjectiles.Count > 20)
			{
				return false;
			}
			int projectilteMaxForHeldType;
			// The pixie cap grows with the player's uniqueattributevalue. With a value of 2 the
			// cap is 6, so a request made while 6 projectiles are controlled returns false. As
			// with bees, every controlled projectile counts toward the cap.
			if (type == ProjectileType.pixie)
			{
				projectilteMaxForHeldType = 4 + createdbyplayer.uniqueattributevalue;
				if (createdbyplayer.ControlledProjectiles.Count >= projectilteMaxForHeldType)
				{
					return false;
				}
			}
			Projectile newProjectile = new Projectile(createdbyplayer, level, this, position, direction,
				speed, type, image, bounds, StrikeMethod.projectileany);

			projectiles.Add(newProjectile);
			createdbyplayer.AddToProjectileList(newProjectile);//track the projectile, put it in the list for the player it's controlled by
			return true;
		}
		/// <summary>
		/// Adds a projectile the caller already built, without putting it in any player's
		/// controlled list.
		/// </summary>
		public bool AddProjectile(Projectile thisprojectile)
		{
			projectiles.Add(thisprojectile);
			return true;
		}
		/// <summary>
		/// Sprite sheet overload: the source rectangle and sheet index go straight through to the
		/// constructor along with the strike method and owner.
		/// </summary>
		public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, String image, Rectangle bounds, Rectangle source, int spritesheet, StrikeMethod thisstrikemethod, Player createdbyplayer, int weight)
		{
			Projectile newProjectile = new Projectile(createdbyplayer, level, this, position, direction,
				speed, type, image, bounds, source, spritesheet, thisstrikemethod, weight);

			projectiles.Add(newProjectile);
			return true;
		}
		/// <summary>
		/// Sheet-based projectile with no owning player. It uses the constructor without a Player
		/// argument and always strikes with projectileany.
		/// </summary>
		public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, String image, Rectangle bounds, Rectangle source, int spritesheet, int weight)
		{
			Projectile newProjectile = new Projectile(level, this, position, direction,
				speed, type, image, bounds, source, spritesheet, StrikeMethod.projectileany, weight);

			projectiles.Add(newProjectile);
			return true;
		}
		public Projectile AddMotorcycle(Vector2 position, Vector2 direction, float speed, ProjectileType type, String image, Rectangle bounds)
		{
			//needed to return the motorcycle because it will be used to target the driver for later actions
			Projectile newProjectile = new Projectile(level, this, position, direction,
				speed, type, image, bounds, StrikeMethod.projectileany);

			projectiles.Add(newProjectile);
			return newProjectile;
		}
		/// <summary>
		/// Loot requested without a subtype gets subtype 8. The type tested here is the scene's own
		/// field, since this method has no parameter of that name.
		/// </summary>
		public void AddLoot(Vector2 position, int loottype, float direction, int persontype)
		{
			if (type == 5 || type == 116)
			{//disable loot on Candyland: Gingerbread Fort (5) and Roided up special guest stage 3 (116)
				return;
			}
			reuseLootFromPool(position, loottype, direction, persontype, 8);
		}
		/// <summary>
		/// Same early exit as above, then the caller's subtype is passed through to the pool.
		/// </summary>
		public void AddLoot(Vector2 position, int loottype, float direction, int persontype, int subType)
		{
			if (type == 5 || type == 116)
			{//disable loot on Candyland: Gingerbread Fort (5) and Roided up special guest stage 3 (116)
				return;
			}
			reuseLootFromPool(position, loottype, direction, persontype, subType);
		}
		/// <summary>
		/// Here type is the parameter and selects the object kind; it hides the scene's type field.
		/// The fixed 27, 0 and false fill the constructor slots that AddDoorToNewLevel uses for
		/// level number, entry point and locked state.
		/// </summary>
		public void AddObject(Vector2 position, int type, Player heldbyplayer, Person heldbyperson)
		{
			Object thisObject = new Object(level, this, position, type, heldbyplayer, heldbyperson, 27, 0, false);
			objects.Add(thisObject);
		}
		public void AddObject(Vector2 position, int type)
		{
			// Shorthand for an object held by no player and no person.
			AddObject(position, type, null, null);
		}
		public void AddDoorToNewLevel(Vector2 position, int type, int newlevelnumber, int pointstolevelentrypoint, bool startsLocked)
		{
			Object thisObject = new Object(level, this, position, type, null, null, newlevelnumber, pointstolevelentrypoint, startsLocked);
			objects.Add(thisObject);
		}
		/// <summary>
		/// Uses the door slots for a level number only, with entry point 0 and the object unlocked.
		/// </summary>
		public void AddOutline(Vector2 position, int type, int newlevelnumber)
		{
			Object thisObject = new Object(level, this, position, type, null, null, newlevelnumber, 0, false);
			objects.Add(thisObject);
		}
		/// <summary>
		/// playsound is forwarded to the Trap constructor; the two-argument overload calls the
		/// constructor form without it.
		/// </summary>
		public void AddTrap(Vector2 position, TrapType type, bool playsound)
		{
			Trap thisTrap = new Trap(level, this, position, type, playsound);
			traps.Add(thisTrap);
		}
		public void AddTrap(Vector2 position, TrapType type)
		{
			Trap thisTrap = new Trap(level, this, position, type);
			traps.Add(thisTrap);
		}

		/// <summary>
		/// Tiles rain in 32-pixel columns from x = -16 while x is below rainsheetwidth + 32, then
		/// records the right edge in rainright. Each column gets pairs of foreground splashes from
		/// y = -16 downward. It also gets background rain starting 36 below the first boundary's y.
		/// Both run while y stays below the viewport height divided by FreeZoom, plus 32.
		/// </summary>
		public void AddRain(int rainsheetwidth)
		{
			ForegroundObject rainsplash;
			BackgroundObject rain;
			float maskxi = -16;
			float maskyi = -16;
			float maskfoundtop = Boundaries[0].y + 36;
			for (; maskxi < rainsheetwidth + 32; maskxi += 32)
			{
				// Each splash row also nudges maskxi by 1, so a column drifts right one pixel per
				// row, and the outer step of 32 is added on top of that drift. For example, with a
				// visible height of 64 the rows sit at y -16, 16, 48 and 80. A column starting at
				// x = -16 therefore ends at -12 and the next one starts at 20.
				while (maskyi < viewport.Height / level.FreeZoom + 32)
				{
					rainsplash = new ForegroundObject(level, this, new Vector2(maskxi, maskyi), 1);
					foregroundobjects.Add(rainsplash);
					// The second splash sits half a tile down and right, raised by GetRandom()/5,
					// so the pairs do not form a rigid grid.
					rainsplash = new ForegroundObject(level, this, new Vector2(maskxi + 16, maskyi + 16 - GetRandom() / 5), 1);
					foregroundobjects.Add(rainsplash);
					maskyi += 32;
					maskxi++;
				}
				// Background rain uses the column's x after the drift from the splash rows above.
				for (; maskfoundtop < viewport.Height / level.FreeZoom + 32; maskfoundtop += 32)
				{
					rain = new BackgroundObject(level, this, new Vector2(maskxi, maskfoundtop), 1);
					backgroundobjects.Add(rain);
					rain = new BackgroundObject(level, this, new Vector2(maskxi + 16, maskfoundtop + 16 - GetRandom() / 5), 1);
				}
				// Both vertical cursors go back to the top for the next column. Without this
				// reset, every loop after the first column would start already past the bottom and
				// place nothing.
				maskfoundtop = Boundaries[0].y + 36;
				maskyi = -16;
			}
			// maskxi has overshot the last column when the outer loop ends, so subtracting half a
			// tile gives the recorded right edge.
			rainright = maskxi - 16;
		}
		/// <summary>
		/// Plain yellow number. AddHealthPoints uses the same pool with a + prefix in lime, and
		/// AddHealthDrainPoints uses red.
		/// </summary>
		public void AddDamagePoints(Vector2 position, int points)
		{
			reuseDamagePointsFromPool(position, points, "", Color.Yellow);
		}
		public void AddHealthPoints(Vector2 position, int points)
		{
			reuseDamagePointsFromPool(position, points, "+", Color.Lime);
		}
		public void AddHealthDrainPoints(Vector2 position, int points)
		{
			reuseDamagePointsFromPool(position, points, "", Color.Red);
		}
		/// <summary>
		/// Every text-only message passes -999999 as points together with its text; the pool's
		/// placeholder entries are built with the same value.
		/// </summary>
		public void AddMissMessage(Vector2 position)
		{
			reuseDamagePointsFromPool(position, -999999, "MISS!", Color.Yellow);

		}
		public void AddBlockedMessage(Vector2 position)
		{
			reuseDamagePointsFromPool(position, -999999, "BLOCKED!", Color.Yellow);
		}
		public void AddPlayerBlockedMessage(Vector2 position)
		{
			reuseDamagePointsFromPool(position, -999999, "BLOCKED!", Color.Red);
		}

		public void AddPlayerDuckedMessage(Vector2 position)
		{
			reuseDamagePointsFromPool(position, -999999, "DUCKED!", Color.Red);
		}
		public void AddTooHeavyMessage(Vector2 position)
		{
			reuseDamagePointsFromPool(position, -999999, "TOO HEAVY!", Color.Yellow);
		}
		/// <summary>
		/// While theylivevisionon is set, white text is shown in lime; any other colour is kept as
		/// given.
		/// </summary>
		public void AddOverheadMessage(Vector2 position, String texttodisplay, Color textcolor)
		{
			if (theylivevisionon)
			{
				if (textcolor == Color.White)
				{
					textcolor = Color.Lime;
				}
			}
			reuseDamagePointsFromPool(position, -999999, texttodisplay, textcolor);
		}

		/// <summary>
		/// Fills the floating text pool with 20 inactive entries. Because the reuse method never
		/// grows the list, at most 20 texts show at once.
		/// </summary>
		public void AddPoolDamagePoints()
		{
			int spawncount = 20;
			DamagePoints damagepoint;
			for (int i = 0; i < spawncount; i++)
			{
				damagepoint = new DamagePoints(level, this, new Vector2(0, 0), -999999, "", Color.Red);
				damagepoint.IsPooled = true;
				damagepoint.Deactivate();
				damagepoints.Add(damagepoint);
			}
		}
		/// <summary>
		/// Activates the first inactive entry in list order and stops. If all entries are active,
		/// the text is simply not shown.
		/// </summary>
		public void reuseDamagePointsFromPool(Vector2 position, int points, String message, Color textcolor)
		{
			for (int i = 0; i < damagepoints.Count; i++)
			{
				if (damagepoints[i].IsActive == false)
				{
					damagepoints[i].Activate(position, points, message, textcolor);
					break;
				}
			}
		}
		/// <summary>
		/// Fills the loot pool with 30 inactive entries built from fixed arguments.
		/// reuseLootFromPool later gives each one its real position, loot type, direction, person
		/// type and subtype through Activate.
		/// </summary>
		public void AddPoolLoot()
		{
			int spawncount = 30;
			Loot lootitem;
			for (int i = 0; i < spawncount; i++)
			{
				lootitem = new Loot(level, this, new Vector2(0, 0), 0, 89, 1, 8f);
				lootitem.IsPooled = true;
				lootitem.Deactivate();
				loot.Add(lootitem);
			}
		}
		/// <summary>
		/// Loot slots are found through IsAlive, not IsActive, and the first one not alive is used.
		/// With all 30 alive, the drop is lost.
		/// </summary>
		public void reuseLootFromPool(Vector2 position, int loottype, float direction, int persontype, int subType)
		{
			for (int i = 0; i < loot.Count; i++)
			{
				if (loot[i].IsAlive == false)
				{
					loot[i].Activate(position, loottype, direction, persontype, subType);
					break;
				}
			}
		}


		/// <summary>
		/// Builds one pool per particle kind. Each particle goes both into its kind's list, which
		/// reuseParticleFromPool scans, and into the shared particles list. The matching
		/// current...inpool field is reset to 0 after each kind.
		/// </summary>
		public void AddPoolParticles()
		{
			//splash
			Particle thisparticle;
			int spawncount;
			spawncount = 10;
			// On the listed scene types the splash pool holds 100 particles; every other scene
			// gets none, so splash requests there do nothing.
			if (type == 9 || type == 10 || type == 16 || type == 48 || type == 114 || type == 77 || type == 116)//Lake, pool
			{
				spawncount = 100;
			}
			else
				spawncount = 0;

			for (int i = 0; i < spawncount; i++)
			{
				thisparticle = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1, ParticleType.splash, Color.White * 0.5f, 0.4f, 0.2f);
				thisparticle.IsPooled = true;
				thisparticle.Deactivate();
				particlessplash.Add(thisparticle);
				particles.Add(thisparticle);
			}
			currentsplashparticleinpool = 0;
			//confetti
			if (Global.playerglobals[0].CharactersUnlocked[15] == 1 || Global.DebugMode)//Nurse Unlocked: Make bird party!!
			{
				spawncount = 300;
			}
			else
				spawncount = 0;

			for (int i = 0; i < spawncount; i++)
			{
				thisparticle = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1, ParticleType.confetti, Color.White, 1, 1);
				thisparticle.IsPooled = true;
				thisparticle.Deactivate();
				particlesconfetti.Add(thisparticle);
				particles.Add(thisparticle);
			}
			currentconfettiparticleinpool = 0;

			//collectburst1
			spawncount = 10;
			for (int i = 0; i < spawncount; i++)
			{
				thisparticle = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1, ParticleType.collectburst1, Color.White, 1, 1);
				thisparticle.IsPooled = true;
				thisparticle.Deactivate();
				particlescollectburst1.Add(thisparticle);
				particles.Add(thisparticle);
			}
			currentcollectburst1particleinpool = 0;
			//dust1
			spawncount = 10;
			for (int i = 0; i < spawncount; i++)
			{
				thisparticle = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1, ParticleType.dust1, Color.White, 1, 1);
				thisparticle.IsPooled = true;
				thisparticle.Deactivate();
				particlesdust1.Add(thisparticle);
				particles.Add(thisparticle);
			}
			currentdust1particleinpool = 0;
			//dust3
			spawncount = 20;
			for (int i = 0; i < spawncount; i++)
			{
				thisparticle = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1, ParticleType.dust3, Color.White, 1, 1);
				thisparticle.IsPooled = true;
				thisparticle.Deactivate();
				particlesdust3.Add(thisparticle);
				particles.Add(thisparticle);
			}
			currentdust3particleinpool = 0;
			//smoke
			spawncount = 100;
			if (type == 77 || type == 29)
			{
				spawncount += 80;
			}
			if (type == 29 || type == 171)
			{
				spawncount += 100;
			}
			if (type == 26)
			{
				spawncount += 200;
			}
			if (type == (int)FightSceneType.FinalBattle)
			{
				spawncount += 100;
			}
			if (type == 58 || type == 16 || type == 2 || type == 20 || type == 26 || type == 167 || type == 168 || type == 51 || type == 33 || type == 29 || type == 39 || type == 38)
			{
				spawncount += 100;
			}
			for (int i = 0; i < spawncount; i++)
			{
				thisparticle = new Particle(level, this, new Vector2(0, 0), new Vector2(0, 0), 1, ParticleType.smoke, Color.White, 1, 1);
				thisparticle.IsPooled = true;
				thisparticle.Deactivate();
				particlessmoke.Add(thisparticle);
				particles.Add(thisparticle);
			}
			currentsmokeparticleinpool = 0;
		}
		/// <summary>
		/// Activates the first inactive particle of the requested kind. A request is ignored when
		/// its kind has no case here, or when that kind's pool is empty or fully active.
		/// </summary>
		public void reuseParticleFromPool(ParticleType ptype, Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout)
		{
			switch (ptype)
			{
				case ParticleType.splash:
					for (int i = 0; i < particlessplash.Count; i++)
					{
						if (particlessplash[i].IsActive == false)
						{
							particlessplash[i].Activate(position, direction, speed, color, lifespan, fadeout);
							break;
						}
					}
					break;
				case ParticleType.confetti:
					for (int i = 0; i < particlesconfetti.Count; i++)
					{
						if (particlesconfetti[i].IsActive == false)
						{
							particlesconfetti[i].Activate(position, direction, speed, color, lifespan, fadeout);
							break;
						}
					}
					break;
				case ParticleType.collectburst1:
					for (int i = 0; i < particlescollectburst1.Count; i++)
					{
						if (particlescollectburst1[i].IsActive == false)
						{
							particlescollectburst1[i].Activate(position, direction, speed, color, lifespan, fadeout);
							break;
						}
					}
					break;
				case ParticleType.dust1:
					for (int i = 0; i < particlesdust1.Count; i++)
					{
						if (particlesdust1[i].IsActive == false)
						{
							particlesdust1[i].Activate(position, direction, speed, color, lifespan, fadeout);
							break;
						}
					}
					break;
				case ParticleType.dust3:
					for (int i = 0; i < particlesdust3.Count; i++)
					{
						if (particlesdust3[i].IsActive == false)
						{
							particlesdust3[i].Activate(position, direction, speed, color, lifespan, fadeout);
							break;
						}
					}
					break;
				case ParticleType.smoke:
					for (int i = 0; i < particlessmoke.Count; i++)
					{
						if (particlessmoke[i].IsActive == false)
						{
							particlessmoke[i].Activate(position, direction, speed, color, lifespan, fadeout);
							break;
						}
					}
					break;
			}
		}
		/// <summary>
		/// Builds pools of effect objects. Each entry is deactivated and added both to its kind's
		/// list and to the shared objects list. Every pass of the first loop adds one object of
		/// each of six kinds, so 10 passes give 10 per kind and 60 objects.
		/// </summary>
		public void AddPoolObjects()
		{
			Object thisObject;
			int spawncount;

			//colored kick outline
			spawncount = 10;
			for (int i = 0; i < spawncount; i++)
			{
				//121 kick outline red flip
				thisObject = new Object(level, this, new Vector2(0, 0), 121, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemykickoutlineredflip.Add(thisObject);
				objects.Add(thisObject);
				//120 kick outline red
				thisObject = new Object(level, this, new Vector2(0, 0), 120, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemykickoutlinered.Add(thisObject);
				objects.Add(thisObject);
				//141 start trail yellow
				thisObject = new Object(level, this, new Vector2(0, 0), 141, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemystartrailyellow.Add(thisObject);
				objects.Add(thisObject);
				//142 start trail yellow flip
				thisObject = new Object(level, this, new Vector2(0, 0), 142, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemystartrailyellowflip.Add(thisObject);
				objects.Add(thisObject);
				//149 love dots
				thisObject = new Object(level, this, new Vector2(0, 0), 149, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemylovedots.Add(thisObject);
				objects.Add(thisObject);
				//87 blood burst
				thisObject = new Object(level, this, new Vector2(0, 0), 87, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsbloodsplatter.Add(thisObject);
				objects.Add(thisObject);

			}

			//enemy catoutline
			if (type == 9)
			{
				spawncount = 4;
			}
			else
				spawncount = 0;

			for (int i = 0; i < spawncount; i++)
			{
				//225 cat norm
				thisObject = new Object(level, this, new Vector2(0, 0), 225, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemycatoutline.Add(thisObject);
				objects.Add(thisObject);
				//226 cat flip
				thisObject = new Object(level, this, new Vector2(0, 0), 226, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemycatoutlineflip.Add(thisObject);
				objects.Add(thisObject);

			}


			//blood
			spawncount = 4;// 4 spurts * x predicted max
			// Blood spray objects get depthoffset 80 when they are created; the reuse path only
			// calls ActivateWithPosition and sets no depth of its own.
			for (int i = 0; i < spawncount; i++)
			{
				//153 blood left
				thisObject = new Object(level, this, new Vector2(0, 0), 153, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.depthoffset = 80;
				thisObject.Deactivate();
				objectsbloodleft.Add(thisObject);
				objects.Add(thisObject);
				//152 blood right
				thisObject = new Object(level, this, new Vector2(0, 0), 152, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.depthoffset = 80;
				thisObject.Deactivate();
				objectsbloodright.Add(thisObject);
				objects.Add(thisObject);
			}
			//explosion
			spawncount = 10;
			for (int i = 0; i < spawncount; i++)
			{
				//146 explosion
				thisObject = new Object(level, this, new Vector2(0, 0), 146, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsexplosion.Add(thisObject);
				objects.Add(thisObject);
			}

			//enemy laser trail
			if (type == 148 || type == 149)
			{
				spawncount = 200;
			}
			else
				spawncount = 0;

			for (int i = 0; i < spawncount; i++)
			{
				//227 laser trail
				thisObject = new Object(level, this, new Vector2(0, 0), 227, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemylasertrail.Add(thisObject);
				objects.Add(thisObject);

				//241 smoke trail
				thisObject = new Object(level, this, new Vector2(0, 0), 241, null, null, 0, 0, false);
				thisObject.IsPooled = true;
				thisObject.Deactivate();
				objectsenemysmoketrail.Add(thisObject);
				objects.Add(thisObject);
			}

			// Every cursor field is reset to 0, whether or not its pool was filled above.
			currentenemycatoutlineobjectinpool = 0;
			currentenemycatoutlineflipobjectinpool = 0;
			currentenemylasertrailobjectinpool = 0;
			currentenemysmoketrailobjectinpool = 0;
			currentenemykickoutlineredflipobjectinpool = 0;
			currentenemykickoutlineredobjectinpool = 0;
			currentenemystartrailyellowobjectinpool = 0;
			currentenemystartrailyellowflipobjectinpool = 0;
			currentenemylovedotsobjectinpool = 0;
			currentbloodobjectleftinpool = 0;
			currentbloodobjectrightinpool = 0;
			currentexplosionobjectinpool = 0;
		}

		/// <summary>
		/// Activates the first inactive object of the requested kind at the given position. flip is
		/// applied only to laser trails, smoke trails, blood splatters and explosions, where true
		/// means horizontal flipping. The kick outline and star trail kinds use separate flipped
		/// kinds instead. optionalperson is passed on only for love dots.
		/// </summary>
		public void reuseObjectFromPool(ObjectType otype, Vector2 position, bool flip, Person optionalperson = null)
		{
			switch (otype)
			{
				case ObjectType.startrailyellow:
					for (int i = 0; i < objectsenemystartrailyellow.Count; i++)
					{
						if (objectsenemystartrailyellow[i].IsActive == false)
						{
							objectsenemystartrailyellow[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				case ObjectType.startrailyellowflip:
					for (int i = 0; i < objectsenemystartrailyellowflip.Count; i++)
					{
						if (objectsenemystartrailyellowflip[i].IsActive == false)
						{
							objectsenemystartrailyellowflip[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				case ObjectType.kickoutlineredflip:
					for (int i = 0; i < objectsenemykickoutlineredflip.Count; i++)
					{
						if (objectsenemykickoutlineredflip[i].IsActive == false)
						{
							objectsenemykickoutlineredflip[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				case ObjectType.kickoutlinered:
					for (int i = 0; i < objectsenemykickoutlinered.Count; i++)
					{
						if (objectsenemykickoutlinered[i].IsActive == false)
						{
							objectsenemykickoutlinered[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				case ObjectType.lovedots:
					for (int i = 0; i < objectsenemylovedots.Count; i++)
					{
						if (objectsenemylovedots[i].IsActive == false)
						{
							// Love dots are the only kind activated together with a person, so
							// they get ActivateWithPositionAndPerson rather than
							// ActivateWithPosition.
							objectsenemylovedots[i].ActivateWithPositionAndPerson(position, optionalperson);
							break;
						}
					}
					break;
				case ObjectType.catoutline:
					for (int i = 0; i < objectsenemycatoutline.Count; i++)
					{
						if (objectsenemycatoutline[i].IsActive == false)
						{
							objectsenemycatoutline[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				case ObjectType.catoutlineflip:
					for (int i = 0; i < objectsenemycatoutlineflip.Count; i++)
					{
						if (objectsenemycatoutlineflip[i].IsActive == false)
						{
							objectsenemycatoutlineflip[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				case ObjectType.lasertrail:
					for (int i = 0; i < objectsenemylasertrail.Count; i++)
					{
						if (objectsenemylasertrail[i].IsActive == false)
						{
							objectsenemylasertrail[i].ActivateWithPosition(position);
							// The flip is assigned after activation in both directions, so the
							// orientation always matches this call's argument.
							if (flip)
							{
								objectsenemylasertrail[i].flip = SpriteEffects.FlipHorizontally;
							}
							else
							{
								objectsenemylasertrail[i].flip = SpriteEffects.None;
							}
							break;
						}
					}
					break;
				case ObjectType.smoketrail:
					for (int i = 0; i < objectsenemysmoketrail.Count; i++)
					{
						if (objectsenemysmoketrail[i].IsActive == false)
						{
							objectsenemysmoketrail[i].ActivateWithPosition(position);
							if (flip)
							{
								objectsenemysmoketrail[i].flip = SpriteEffects.FlipHorizontally;
							}
							else
							{
								objectsenemysmoketrail[i].flip = SpriteEffects.None;
							}
							break;
						}
					}
					break;
				
				case ObjectType.bloodsprayleft1:
					for (int i = 0; i < objectsbloodleft.Count; i++)
					{
						if (objectsbloodleft[i].IsActive == false)
						{
							objectsbloodleft[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				
				case ObjectType.bloodsprayright1:
					for (int i = 0; i < objectsbloodright.Count; i++)
					{
						if (objectsbloodright[i].IsActive == false)
						{
							objectsbloodright[i].ActivateWithPosition(position);
							break;
						}
					}
					break;
				
				case ObjectType.bloodsplatter:
					for (int i = 0; i < objectsbloodsplatter.Count; i++)
					{
						objectsbloodsplatter[i].ActivateWithPosition(position);
						if (flip)
						{
							objectsbloodsplatter[i].flip = SpriteEffects.FlipHorizontally;
						}
						else
						{
							objectsbloodsplatter[i].flip = SpriteEffects.None;
						}
						break;
					}
					break;
				
				case ObjectType.explosion:
					for (int i = 0; i < objectsexplosion.Count; i++)
					{
						if (objectsexplosion[i].IsActive == false)
						{
							objectsexplosion[i].ActivateWithPosition(position);
							if (flip)
							{
								objectsexplosion[i].flip = SpriteEffects.FlipHorizontally;
							}
							else
							{
								objectsexplosion[i].flip = SpriteEffects.None;
							}
							break;
						}
					}
					break;
				// Other ObjectType values have no pool here and are ignored.
				default:
					break;
			}
		}
	}
}

/*
 * Builds pre-allocated pools of projectiles, traps and particles for a fight scene, hands their
 * entries out again at run time, removes dead persons and numbers persons and objects. At setup
 * the Add methods read the scene's type value to choose how many of each kind to build. Each entry
 * is marked pooled, deactivated, and placed both in a per-kind list and in the shared projectiles,
 * traps or particles list. Later the reuse methods activate an idle entry at a given position and
 * direction instead of allocating a new one; if no entry is idle, the request is dropped without
 * notice. Projectile, trap and smoke reuse take the first idle entry, while the two hit-burst
 * pools step a cursor round-robin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using EasyStorage;
using System;

namespace ValtaRa
{
    partial class FightScene : IDisposable
    {
        /// <summary>
        /// Builds every per-kind projectile pool for the current scene type in one pass. Each block
        /// picks a count from type checks, sets the kind's speed, size and strike method, then
        /// builds that many projectiles. A kind whose count is 0 gets an empty list, so reuse calls
        /// for it do nothing. Calling this twice appends a second set to every list instead of
        /// replacing the first.
        /// </summary>
        public void AddPoolProjectiles()
        {
            Projectile item;

            int count = 0;
            ProjectileType ptype = ProjectileType.laser45;
            float speed = 25f;
            Rectangle size = new Rectangle(0, 0, 5, 5);
            StrikeMethod strike = StrikeMethod.projectileany;
            // strikestrength is set only here and for scene type 29 just below, and never reset.
            // Every pool built later in this method therefore inherits it: all projectiles get 20
            // in scene 29 and 10 in any other scene.
            int strikestrength = 10;

            // Only scene types 29 and 56 get laser45 projectiles; every other type leaves the
            // laser45 list empty.
            if (type == 29 || type == 56)
                count = 20;
            else
                count = 0;

            if(type == 29)
                strikestrength = 20;

            currentlaser45inpool = 0;
            ptype = ProjectileType.laser45;
            strike = StrikeMethod.projectileany;
            
            for (int i = 0; i < count; i++)
            {
                // The same object is added to laser45projectiles and to the shared projectiles
                // list, so activating it through the per-kind list changes the entry the shared
                // list holds. The zero position and direction are overwritten when
                // reuseProjectileFromPool activates it.
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                // Deactivated at once so it waits in the pool until a reuse call finds it idle and
                // activates it.
                item.Deactivate();
                laser45projectiles.Add(item);
                projectiles.Add(item);
            }

            // Bullets are the one pool built for every scene type: the count is 20 without any
            // type check.
            count = 20;

            currentbulletinpool = 0;
            ptype = ProjectileType.bullet;
            strike = StrikeMethod.bullet;
            speed = 1f;
            size = new Rectangle(0, 0, 2, 2);
            // Scene types 148 and 149 get larger, faster bullets: size goes from 2x2 to 5x5 and
            // speed from 1 to 35. The loop below also lets each of these bullets hit 15 times.
            if (type == 149 || type == 148) {
                size = new Rectangle(0, 0, 5, 5);
                speed = 35;
            }

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                if (type == 149 || type == 148) {
                    // Only scene types 148 and 149 call SetHitsAllowed. Bullets in other scenes
                    // keep whatever hit limit the Projectile constructor gives them.
                    item.SetHitsAllowed(15);
                }
                bulletprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Friend-killer bullets exist only in scene type 77: 20 of them at speed 35 and size
            // 5x5, using the bullet strike method.
            if (type == 77)
                count = 20;
            else
                count = 0;

            currentfriendkillerbulletprojectilesinpool = 0;
            ptype = ProjectileType.friendkillerbullet;
            strike = StrikeMethod.bullet;
            speed = 35f;
            size = new Rectangle(0, 0, 5, 5);            

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level, this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                friendkillerbulletprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Eleven scene types get 20 ninja stars. Scene types 56 and 26 also get other pools,
            // laser45 and cocktails respectively.
            if (type == 160 || type == 56 || type == 161 || type == 159 || type == 146 || type == 117 || type == 147 || type == 119 || type == 114 || type == 13 || type == 26)
                count = 20;
            else
                count = 0;

            currentninjastarinpool = 0;
            ptype = ProjectileType.ninjastar;
            strike = StrikeMethod.ninjastar;
            speed = 1f;
            size = new Rectangle(0, 0, 16, 16);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                ninjastarprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Only the FinalBattle scene gets ninjastar2 projectiles. The speed of 35 given here
            // is replaced on every reuse, because reuseProjectileFromPool assigns adjustedspeed
            // before activating.
            if (type == (int)FightSceneType.FinalBattle)
            {
                count = 20;
            }
            else
                count = 0;

            currentninjastar2inpool = 0;
            ptype = ProjectileType.ninjastar2;
            strike = StrikeMethod.ninjastar;
            speed = 35f;
            size = new Rectangle(0, 0, 2, 2);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                ninjastar2projectiles.Add(item);
                projectiles.Add(item);
            }

            // Only scene type 45 gets saw blades: 10 of them, with the largest collision size in
            // this method, 67x34, and speed 10.
            if (type == 45)
                count = 10;
            else
                count = 0;

            currentsawbladeinpool = 0;
            ptype = ProjectileType.sawblade;
            strike = StrikeMethod.projectileany;
            speed = 10f;
            size = new Rectangle(0, 0, 67, 34);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                sawbladeprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Only scene type 11 gets slingshot stones, and just 5, so at most five can be in
            // flight at once.
            if (type == 11)
                count = 5;
            else
                count = 0;

            currentslingshotstoneinpool = 0;
            ptype = ProjectileType.enemyslingshotstone;
            strike = StrikeMethod.projectileany;
            speed = 25f;
            size = new Rectangle(0, 0, 5, 5);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                slingshotstoneprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Robot heads and laser blasts (next block) share the same condition: scene types 32,
            // 46 and 29 get 20 of each.
            if (type == 32 || type == 46 || type == 29)
                count = 20;
            else
                count = 0;

            currentrobotheadinpool = 0;
            ptype = ProjectileType.robothead;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 21, 21);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                robotheadprojectiles.Add(item);
                projectiles.Add(item);
            }

            if (type == 32 || type == 46 || type == 29)
                count = 20;
            else
                count = 0;

            currentlaserblastinpool = 0;
            ptype = ProjectileType.laserblast;
            // Laser blasts use the bullet strike method like regular bullets. Reuse also records
            // their controlling person, the same way it does for bullets.
            strike = StrikeMethod.bullet;
            speed = 1f;
            size = new Rectangle(0, 0, 2, 2);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                laserblastprojectiles.Add(item);
                projectiles.Add(item);
            }

            // These eight scene types get 10 cocktails. The speed of 1 here is replaced by
            // adjustedspeed each time a cocktail is reused.
            if (type == 58 || type == 16 || type == 2 || type == 20 || type == 26 || type == 167 || type == 168 || type == 51)
                count = 10;
            else
                count = 0;

            currentcocktailinpool = 0;
            ptype = ProjectileType.cocktail;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 15, 15);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                cocktailprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Only scene type 115 gets dobermans: 10 of them with an 80x56 collision size and
            // speed 10.
            if (type == 115)
                count = 10;
            else
                count = 0;

            currentdobermaninpool = 0;
            ptype = ProjectileType.doberman;
            strike = StrikeMethod.projectileany;
            speed = 10f;
            size = new Rectangle(0, 0, 80, 56);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                dobermanprojectiles.Add(item);
                projectiles.Add(item);
            }
           
            // Only scene type 42 gets grenades, limited to 6 active at a time.
            if (type == 42)
                count = 6;
            else
                count = 0;

            currentgrenadeinpool = 0;
            ptype = ProjectileType.enemygrenade;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 5, 5);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                grenadeprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Scene types 9, 19, 49 and 51 get 5 rocks each. Scene 51 also receives cocktails from
            // the earlier block.
            if (type == 9 || type == 19 || type == 49 || type == 51)
                count = 5;
            else
                count = 0;

            currentrockinpool = 0;
            ptype = ProjectileType.rock;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 16, 16);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                rockprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Only scene type 70 gets axes: 10 at 16x16.
            if (type == 70)
                count = 10;
            else
                count = 0;

            currentaxeinpool = 0;
            ptype = ProjectileType.enemyaxe;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 16, 16);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                axeprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Scene types 57 and 29 get 10 knives. In scene 29 they carry strike strength 20,
            // inherited from the laser45 block.
            if (type == 57 || type == 29)
                count = 10;
            else
                count = 0;

            currentknifeinpool = 0;
            ptype = ProjectileType.enemyknife;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 16, 16);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                knifeprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Scene types 148 and 149 get three extra pools: 5 angled laser blasts here, 15
            // rockets and 20 sky rockets. These come on top of their enlarged bullets.
            if (type == 149 || type == 148)
                count = 5;
            else
                count = 0;

            currentlaserblastangledinpool = 0;
            ptype = ProjectileType.laserblastangled;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 2, 2);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                laserblastangledprojectiles.Add(item);
                projectiles.Add(item);
            }

            if (type == 149 || type == 148)
                count = 15;
            else
                count = 0;

            currentrocketinpool = 0;
            ptype = ProjectileType.rocket;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 2, 2);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                rocketprojectiles.Add(item);
                projectiles.Add(item);
            }

            if (type == 149 || type == 148)
                count = 20;
            else
                count = 0;

            currentskyrocketinpool = 0;
            ptype = ProjectileType.skyrocket;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 2, 2);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                skyrocketprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Scene types 33, 29, 39 and 38 get 10 fireballs. The same four types also receive 100
            // fire traps in AddPoolTraps.
            if (type == 33 || type == 29 || type == 39 || type == 38)
                count = 10;
            else
                count = 0;

            currentfireballinpool = 0;
            ptype = ProjectileType.enemyfireball;
            strike = StrikeMethod.projectileany;
            speed = 1f;
            size = new Rectangle(0, 0, 16, 16);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                fireballprojectiles.Add(item);
                projectiles.Add(item);
            }

            // Only scene type 59 gets baseballs: 4 of them at speed 30 and size 5x5.
            if (type == 59)
                count = 4;
            else
                count = 0;

            currentbaseballinpool = 0;
            ptype = ProjectileType.baseball;
            strike = StrikeMethod.projectileany;
            speed = 30f;
            size = new Rectangle(0, 0, 5, 5);

            for (int i = 0; i < count; i++)
            {
                item = new Projectile(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), speed, ptype, null, size, strike, strikestrength);
                item.IsPooled = true;
                item.Deactivate();
                baseballprojectiles.Add(item);
                projectiles.Add(item);
            }
        }
        /// <summary>
        /// Scans the per-kind list chosen by ptype from index 0 and activates the first projectile
        /// whose IsAlive is false. The break inside each loop means one call spawns at most one
        /// projectile. If all entries are alive, or the list is empty, nothing happens and the
        /// caller gets no signal. adjustedspeed, optionalyground and optionalweight are read only
        /// by the kinds noted below. A ProjectileType missing from the switch is ignored, since
        /// there is no default case.
        /// </summary>
        public void reuseProjectileFromPool(ProjectileType ptype,Vector2 position,Vector2 direction,bool flip,Person controllingperson,float adjustedspeed,float optionalyground = 0.0f,int optionalweight = 0)
        {
			switch(ptype)
            {
                case ProjectileType.laser45:
                    {
                        for (int i = 0; i < laser45projectiles.Count; i++)
                        {
                            if (laser45projectiles[i].IsAlive == false)
                            {
                                // yground is written after activation, so it replaces whatever
                                // activation left there. For laser45 it is always written, even
                                // with the default 0.
                                laser45projectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                laser45projectiles[i].yground = optionalyground;
                                break;
                            }
                        }

                        break;
                    }

                case ProjectileType.bullet:
                    {
                        for (int i = 0; i < bulletprojectiles.Count; i++)
                        {
                            if (bulletprojectiles[i].IsAlive == false)
                            {
                                // bullet and laserblast are the only kinds for which this method
                                // sets ControllingPerson.
                                bulletprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                bulletprojectiles[i].ControllingPerson = controllingperson;//required when a projectile hits another person we want to know which person controls it
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.friendkillerbullet:
                    {
                        for (int i = 0; i < friendkillerbulletprojectiles.Count; i++)
                        {
                            if (friendkillerbulletprojectiles[i].IsAlive == false)
                            {
                                friendkillerbulletprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.laserblast:
                    {
                        for (int i = 0; i < laserblastprojectiles.Count; i++)
                        {
                            if (laserblastprojectiles[i].IsAlive == false)
                            {
                                laserblastprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                laserblastprojectiles[i].ControllingPerson = controllingperson;//required when a projectile hits another person we want to know which person controls it
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.ninjastar:
                    {
                        for (int i = 0; i < ninjastarprojectiles.Count; i++)
                        {
                            if (ninjastarprojectiles[i].IsAlive == false)
                            {
                                ninjastarprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0); 
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.ninjastar2:
                    {
                        for (int i = 0; i < ninjastar2projectiles.Count; i++)
                        {
                            if (ninjastar2projectiles[i].IsAlive == false)
                            {
                                // Speed is set before ActivateWithPositionAndDirection runs, so
                                // the caller's value is already in place during that call. For
                                // example, a caller passing 20 gets a star at 20 rather than the
                                // 35 from pool construction.
                                ninjastar2projectiles[i].Speed = adjustedspeed;

                                ninjastar2projectiles[i].ActivateWithPositionAndDirection(position, direction, 0);

                                // Unlike laser45, a ninjastar2 takes optionalyground only when it
                                // is positive. With the default 0, the star keeps whatever yground
                                // it already held.
                                if (optionalyground > 0.0f)
                                    ninjastar2projectiles[i].yground = optionalyground;

                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.sawblade:
                    {
                        for (int i = 0; i < sawbladeprojectiles.Count; i++)
                        {
                            if (sawbladeprojectiles[i].IsAlive == false)
                            {
                                sawbladeprojectiles[i].ActivateWithPositionAndDirection(position,direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.enemyslingshotstone:
                    {
                        for (int i = 0; i < slingshotstoneprojectiles.Count; i++)
                        {
                            if (slingshotstoneprojectiles[i].IsAlive == false)
                            {
                                slingshotstoneprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.robothead:
                    {
                        for (int i = 0; i < robotheadprojectiles.Count; i++)
                        {
                            if (robotheadprojectiles[i].IsAlive == false)
                            {
                                robotheadprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.cocktail:
                    {
                        for (int i = 0; i < cocktailprojectiles.Count; i++)
                        {
                            if (cocktailprojectiles[i].IsAlive == false)
                            {
                                // As with ninjastar2, cocktail speed comes from the caller on
                                // every reuse rather than from the pool's construction speed of 1.
                                cocktailprojectiles[i].Speed = adjustedspeed;
                                cocktailprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);

                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.doberman:
                    {
                        for (int i = 0; i < dobermanprojectiles.Count; i++)
                        {
                            if (dobermanprojectiles[i].IsAlive == false)
                            {
                                dobermanprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.enemygrenade:
                    {
                        for (int i = 0; i < grenadeprojectiles.Count; i++)
                        {
                            if (grenadeprojectiles[i].IsAlive == false)
                            {
                                grenadeprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.rock:
                    {
                        for (int i = 0; i < rockprojectiles.Count; i++)
                        {
                            if (rockprojectiles[i].IsAlive == false)
                            {
                                rockprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.enemyaxe:
                    {
                        for (int i = 0; i < axeprojectiles.Count; i++)
                        {
                            if (axeprojectiles[i].IsAlive == false)
                            {
                                axeprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.enemyknife:
                    {
                        for (int i = 0; i < knifeprojectiles.Count; i++)
                        {
                            if (knifeprojectiles[i].IsAlive == false)
                            {
                                knifeprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.laserblastangled:
                    {
                        for (int i = 0; i < laserblastangledprojectiles.Count; i++)
                        {
                            if (laserblastangledprojectiles[i].IsAlive == false)
                            {
                                laserblastangledprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.rocket:
                    {
                        for (int i = 0; i < rocketprojectiles.Count; i++)
                        {
                            if (rocketprojectiles[i].IsAlive == false)
                            {
                                rocketprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.skyrocket:
                    {
                        for (int i = 0; i < skyrocketprojectiles.Count; i++)
                        {
                            if (skyrocketprojectiles[i].IsAlive == false)
                            {
                                // Sky rockets are the only kind that pass optionalweight as the
                                // third activation argument; every other case passes 0.
                                skyrocketprojectiles[i].ActivateWithPositionAndDirection(position, direction, optionalweight);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.enemyfireball:
                    {
                        for (int i = 0; i < fireballprojectiles.Count; i++)
                        {
                            if (fireballprojectiles[i].IsAlive == false)
                            {
                                fireballprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.rain:
                    {
                        // Rain uses the same first-idle scan over rainprojectiles.
                        // AddPoolProjectiles builds no entries for this list.
                        for (int i = 0; i < rainprojectiles.Count; i++)
                        {
                            if (rainprojectiles[i].IsAlive == false)
                            {
                                rainprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                case ProjectileType.baseball:
                    {
                        for (int i = 0; i < baseballprojectiles.Count; i++)
                        {
                            if (baseballprojectiles[i].IsAlive == false)
                            {
                                baseballprojectiles[i].ActivateWithPositionAndDirection(position, direction, 0);
                                break;
                            }
                        }

                        break;
                    }
                
            }

		}
        /// <summary>
        /// Builds the fire and growing-fire trap pools for the current scene type. Each trap goes
        /// into its per-kind list and into the shared traps list, deactivated, until
        /// reuseTrapFromPool places it.
        /// </summary>
        public void AddPoolTraps()
        {
            Trap item;

            int count = 0;
            TrapType ptype = TrapType.fire;
            // Thirteen scene types get 100 fire traps. They include the eight cocktail scene
            // types, the four fireball scene types, and 82.
            if (type == 58 || type == 16 || type == 2 || type == 20 || type == 26 || type == 167 || type == 168 || type == 51 || type == 33 || type == 29 || type == 39 || type == 38 || type == 82)
                count = 100;
            else
                count = 0;
            
	        for (int i = 0; i < count; i++)
            {
                // Every trap starts at the origin; the real position is supplied later through
                // ActivateWithPosition.
                item = new Trap(level,this,new Vector2(0f,0f), ptype);
                item.IsPooled = true;
                item.Deactivate();
                firetraps.Add(item);
                traps.Add(item);
            }

            ptype = TrapType.growingfire;
            // Scene types 70 and 29 get 56 growing-fire traps. Scene 29 also has 100 fire traps,
            // so it ends with 156 entries in traps.
            if (type == 70 || type == 29)
                count = 56;
            else
                count = 0;
            
	        for (int i = 0; i < count; i++)
            {
                item = new Trap(level,this,new Vector2(0f,0f), ptype);
                item.IsPooled = true;
                item.Deactivate();
                growingfiretraps.Add(item);
                traps.Add(item);
            }

	    }
        /// <summary>
        /// Activates the first trap of the requested type whose IsActive() returns false, at most
        /// one per call. Traps test activity with IsActive(), while projectiles test IsAlive. If
        /// every trap of that type is active, or the type has no case here, the call does nothing.
        /// </summary>
        public void reuseTrapFromPool(Vector2 position, TrapType ttype)
        {
            switch(ttype)
            {
                case TrapType.fire:
                    {
                        for (int i = 0; i < firetraps.Count; i++)
                        {
                            if (firetraps[i].IsActive() == false)
                            {
                                firetraps[i].ActivateWithPosition(position);
                                break;
                            }
                        }

                        break;
                    }
                    
                    case TrapType.growingfire:
                    {
                        for (int i = 0; i < growingfiretraps.Count; i++)
                        {
                            if (growingfiretraps[i].IsActive() == false)
                            {
                                growingfiretraps[i].ActivateWithPosition(position);
                                break;
                            }
                        }

                        break;
                    }
            }

        }
        /// <summary>
        /// Builds 10 hit-burst particles for every scene type, with no type check. The cursor is
        /// reset so round-robin reuse starts at index 0.
        /// </summary>
        public void AddHitBurstPoolParticles()
        {
            //hitburst
            Particle item;
	        for (int i = 0; i < 10; i++)
            {
	            item = new Particle(level,this,new Vector2(0f,0f), new Vector2(0f,1f),1f,ParticleType.hitburst1, Color.White,0.3f,0.25f);
                item.IsPooled = true;
                item.Deactivate();
                particleshitburst.Add(item);
                particles.Add(item);
            }

            currenthitburstparticleinpool = 0;
        }
        /// <summary>
        /// Uses a round-robin cursor instead of a first-idle scan. Each call looks only at the slot
        /// under the cursor and then advances the cursor. If that slot is still active, this call
        /// spawns nothing, so a burst already playing is never restarted.
        /// </summary>
        public void reuseParticleHitBurstFromPool(Vector2 position, Vector2 direction)
        {
		    int count = particleshitburst.Count;
            // An empty list, or a cursor at or past the end, resets the cursor to 0 without
            // spawning anything. This keeps the index valid if the list changed size after the
            // cursor moved.
            if (count > 0 && count > currenthitburstparticleinpool)
            {
                // If the slot is busy, the cursor still moves on below, so repeated calls do not
                // stall on the same busy slot.
                if (particleshitburst[currenthitburstparticleinpool].IsActive == false)
                {
                    particleshitburst[currenthitburstparticleinpool].ActivateWithPositionAndDirection(position, direction);
                }

                currenthitburstparticleinpool++;
                // Wraps the cursor at the end of the list. With 10 particles, a call at index 9
                // uses slot 9, moves the cursor to 10, which equals count, and resets it to 0.
                if (currenthitburstparticleinpool == count)
                {
                    currenthitburstparticleinpool = 0;
                }
            }
            else
            {
                currenthitburstparticleinpool = 0;
            }

        }
        /// <summary>
        /// Builds 10 small hit-burst particles for every scene type, using the same settings as the
        /// regular hit bursts except for the particle type.
        /// </summary>
        public void AddHitBurstSmallPoolParticles()
        {
            //hitburstsmall
            Particle item;
            for (int i = 0; i < 10; i++)
            {
                item = new Particle(level,this, new Vector2(0f, 0f), new Vector2(0f, 1f), 1f, ParticleType.hitburstsmall, Color.White, 0.3f, 0.25f);
                item.IsPooled = true;
                item.Deactivate();
                particleshitburstsmall.Add(item);
                particles.Add(item);
            }

            currenthitburstsmallparticleinpool = 0;
        }
        /// <summary>
        /// Uses the same round-robin cursor scheme as reuseParticleHitBurstFromPool, over
        /// particleshitburstsmall with its own cursor.
        /// </summary>
        public void reuseParticleHitBurstSmallFromPool(Vector2 position, Vector2 direction)
        {
            int count = particleshitburstsmall.Count;
            // An empty list or a cursor out of range resets the cursor to 0 without spawning
            // anything.
            if (count > 0 && count > currenthitburstsmallparticleinpool)
            {
                if (particleshitburstsmall[currenthitburstsmallparticleinpool].IsActive == false)
                {
                    particleshitburstsmall[currenthitburstsmallparticleinpool].ActivateWithPositionAndDirection(position, direction);
                }

                // The cursor advances whether or not the slot was free, then wraps to 0 when it
                // reaches count.
                currenthitburstsmallparticleinpool++;
                if (currenthitburstsmallparticleinpool == count)
                {
                    currenthitburstsmallparticleinpool = 0;
                }
            }
            else
            {
                currenthitburstsmallparticleinpool = 0;
            }

        }
        /// <summary>
        /// Builds at most one smoke pool, chosen by scene type; the branches are exclusive, so any
        /// other type builds none. Scene 138 gets 200 green particles, scene 55 gets 1000 purple
        /// ones, and scene 164 gets 1000 tan-tinted ones.
        /// </summary>
        public void AddSmokePoolParticles()
        {
            Particle item;
            if (type == 138)
            {
                for (int i = 0; i < 200; i++)
                {
                    // The tint is Color.Green scaled by 0.4, which lowers every channel, alpha
                    // included, to 40 percent.
                    item = new Particle(level,this, new Vector2(0f, 0f), new Vector2(1f, 5f), 1f, ParticleType.smoke, Color.Green * 0.4f, 10f, 0f);
                    item.IsPooled = true;
                    item.Deactivate();
                    particlesgreensmoke.Add(item);
                    particles.Add(item);
                }

                currentgreensmokeparticleinpool = 0;
            }
            else if (type == 55)
            {
                // Scene 55 builds 1000 purple particles, five times the green pool. Their second
                // vector is zero and their first float argument is 3 instead of 1.
                for (int i = 0; i < 1000; i++)
                {
                    item = new Particle(level,this, new Vector2(0f, 0f), new Vector2(0f, 0f), 3f, ParticleType.smoke, Color.Purple * 0.3f, 12f, 0f);
                    item.IsPooled = true;
                    item.Deactivate();
                    particlespurplesmoke.Add(item);
                    particles.Add(item);
                }

                currentpurplesmokeparticleinpool = 0;
            }
            else if (type == 164)
            {
                // The tan-tinted particles go into particlespurplesmoke, so in scene 164 they are
                // handed out by reuseParticlePurpleSmokeFromPool. The cursor reset below is also
                // the purple one.
                for (int i = 0; i < 1000; i++)
                {
                    item = new Particle(level,this, new Vector2(0f, 0f), new Vector2(1f, 5f), 1f, ParticleType.smoke, Color.Tan * 0.3f, 12f, 0f);
                    item.IsPooled = true;
                    item.Deactivate();
                    particlespurplesmoke.Add(item);
                    particles.Add(item);
                }

                currentpurplesmokeparticleinpool = 0;
            }
        }

        /// <summary>
        /// Activates the first inactive green smoke particle, at most one per call; if all are
        /// active or the list is empty, nothing spawns.
        /// </summary>
        public void reuseParticleGreenSmokeFromPool(Vector2 position, Vector2 direction)
        {
            for (int i = 0; i < particlesgreensmoke.Count; i++)
            {
                if (particlesgreensmoke[i].IsActive == false)
                {
                    particlesgreensmoke[i].ActivateWithPositionAndDirection(position, direction);
                    break;
                }
            }

        }
        /// <summary>
        /// Activates the first inactive entry in particlespurplesmoke. This list holds purple smoke
        /// in scene 55 and tan-tinted smoke in scene 164.
        /// </summary>
        public void reuseParticlePurpleSmokeFromPool(Vector2 position, Vector2 direction)
        {
            for (int i = 0; i < particlespurplesmoke.Count; i++)
            {
                if (particlespurplesmoke[i].IsActive == false)
                {
                    particlespurplesmoke[i].ActivateWithPositionAndDirection(position, direction);
                    break;
                }
            }
        }
        /// <summary>
        /// Scans particlestansmoke for the first inactive entry, in the same way as the other smoke
        /// pools. AddSmokePoolParticles adds nothing to this list.
        /// </summary>
        public void reuseParticleTanSmokeFromPool(Vector2 position, Vector2 direction)
        {
            for (int i = 0; i < particlestansmoke.Count; i++)
            {
                if (particlestansmoke[i].IsActive == false)
                {
                    particlestansmoke[i].ActivateWithPositionAndDirection(position, direction);
                    break;
                }
            }

        }
        /// <summary>
        /// Removes dead persons whose X is more than 100 pixels to the left of visiblescreen.X or
        /// to the right of its right edge. Dead persons within that band stay in the list.
        /// </summary>
        public void PurgeDead()
        {
            // Only persons whose IsAlive is false are checked; living persons stay no matter where
            // they are.
            for (int i = 0; i < persons.Count; i++)
            {
                if (persons[i].IsAlive == false)
                {
                    //remove dead persons outside the visible screen, so when for example an enemy comes to the camera his body appears blasted, not blasting to life
                    Vector2 position = persons[i].Position;
                    // Example: with visiblescreen.X at 500 and Width at 800, a dead person is
                    // removed when X is below 400 or above 1400. A dead person at X 1350 stays.
                    if (position.X < visiblescreen.X - 100 ||
                        persons[i].Position.X > visiblescreen.X + visiblescreen.Width + 100)
                    {
                        // The post-decrement steps i back by one, so the loop's i++ lands on the
                        // element that moved into the removed slot. Without it, that element would
                        // be skipped.
                        persons.RemoveAt(i--);
                    }
                }
            }
        }
        /// <summary>
        /// Gives each person its index in Persons enumeration order, starting at 0. Numbers depend
        /// on list order, so removing persons, for example through PurgeDead, before this call
        /// changes the numbers later persons receive.
        /// </summary>
        public void StorePersonNumberForEachPersonInFightScene()
        {
            int personcounter = 0;
            foreach (Person person in Persons)
            {
                // Post-increment passes the current value before adding one: the first person gets
                // 0, the second 1, and so on.
                person.StorePersonNumber(personcounter++);
            }
        }
        /// <summary>
        /// Numbers objects the same way persons are numbered: sequentially from 0 in Objects
        /// enumeration order, with a counter that starts again for this list.
        /// </summary>
        public void StoreObjectNumberForEachObjectInFightScene()
        {
            int personcounter = 0;
            foreach (Object Object in Objects)
            {
                // The first object gets 0, and each later object gets one more than the one before
                // it.
                Object.StoreObjectNumber(personcounter++);
            }
        }
    }
}

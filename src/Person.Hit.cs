/*
 * Works out what happens to a Person who is struck. Hit runs the main path for strikes and for
 * projectiles that land: defense, the difficulty cap, counter and escape rolls, sound, knockback,
 * damage, experience, knockdown and blood, then drops and boss changes tied to the person's type.
 * HitByStomp is a shorter path for stomps. HitByProjectile either drops the projectile, deflects
 * it, ducks it, or passes it on to Hit. Lethal damage goes through KnockDown, KilledInLucite or
 * DecapitationKill into Killed, which gives out loot and experience, counts kills and can complete
 * or fail the level, or sets deathdeferred while the person is airborne. State such as health,
 * kodamage, hitstring, KilledBy and KilledByStrike carries across these calls, and Killed credits
 * whoever KilledBy holds when it runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    partial class Person
    {


        #region Hits

        // When a projectile hits or a player hits with a personal strike
        public virtual void Hit(Player hitby, Person personhitby, Projectile hitbyprojectile, int power, float knockbacktime, int knockdownfactor, bool canbecountered, int typeofstrike)
        {



            // A hit on a person flagged mustBeUnharmed shows an overhead message and fails the
            // level, unless the scene is already permanently completed. PermanentlyFailed stops
            // LevelFailed from being called twice. Processing of the hit carries on after this
            // block.
            if ((mustBeUnharmed) && (!fightscene.PermanentlyCompleted))
            {
                FightScene.AddOverheadMessage(Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                if (!fightscene.PermanentlyFailed)
                {
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
                }
            }

            // Absorb the damage if the person is defending, if they are walking out, blowing kiss or are a mime and unkicked
            if ((Global.AnimationManager.AbsorbDamage[this.sprite.Playing]) || (currentstate == PersonState.walkingout) || (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) || ((type == 99) && (hitbyprojectile == null) && (typeofstrike != 35)))
            {

                // A person waiting for range is still woken into attack, even though this hit is
                // absorbed.
                if (this.currentstate == PersonState.waitforrange)
                {
                    this.WakeUp(PersonState.attack, 5);
                }

                // Type 99 does not return here. Its power becomes 0 and the rest of Hit runs, so
                // it still gets counter and escape rolls, a sound, a hurt animation and a zero
                // damage number. Every other absorber shows a zero and a sound through
                // AbsorbDamage and stops.
                if (this.type == 99)
                {
                    power = 0;
                }
                else
                {

                    this.AbsorbDamage(hitby);

                    return;
                }
            }

            // Apply defense rating
            float powerloss = (int)(power * (this.Defense / 100.0F));
            // The cast truncates the loss. For example, power 20 with Defense 25 loses 5 and
            // leaves 15; power 3 with Defense 25 loses 0.75, truncated to 0, and stays 3.
            power -= (int)powerloss;

            //No one can suffer more than max pain.  It turns out making tough guys tougher is bad

            if (power > this.MaxPain)
            {
                // The MaxPain cap applies only on Normal, Hardcore and TimeLord difficulty. On
                // other settings a hit can go above MaxPain.
                if (((Global.Difficulty == (int)GameLevel.Normal) || (Global.Difficulty == (int)GameLevel.Hardcore) || (Global.Difficulty == (int)GameLevel.TimeLord)))
                {
                    power = this.MaxPain;
                }
            }


            // c holds the attacker's position, which sets the knockback direction and the side of
            // the blood spray. It stays at the origin when neither a person nor a player is given.
            Vector2 c = new Vector2(0, 0);

            // Any hit that reaches this point cancels running, including hits that later turn out
            // unhittable.
            this.isRunning = false;

            if (sprite.Playing == 55)
            {
                // Drop the cocktail
                DropCocktail();
            }

            // Being hit during animation 87 ends the dash attack with false.
            if (sprite.Playing == 87)
            {
                EndDashAttack(false);
            }




            // The miss message is only a display. A person in the defend state whose current
            // animation can be hit is not stopped by this block and goes on to the checks below.
            if (isAlive)
            {
                // Miss messages
                if (currentstate == PersonState.defend || (currentstate == PersonState.escapecorner && stateTime > MaxStateTime) || !Global.AnimationManager.AnimationPersonCanBeHit[this.sprite.Playing])
                {
                    fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
                }


            }

            // Person can't be hit
            if (!IsAlive || IsDown || !Global.AnimationManager.AnimationPersonCanBeHit[this.sprite.Playing] || isFleeing || isDropping
                || isRidingInVan || isJumpingOntoYacht || currentstate == PersonState.waitforrange || currentstate == PersonState.kidnapping ||
                currentstate == PersonState.ridinghelicopter || isHeld)
            {
                // Leaving here, before CountPlayerBlow, means an unhittable person adds no blow
                // and no hitstring.
                return;
            }



            //suicide bomb code

            // Take the hit
            fightscene.CountPlayerBlow();

            // A suicide bomber explodes on any hit that lands and takes no damage, sound or
            // knockback from it.
            if (suicidebombing > 0)
            {
                TestExplode();
                return;
            }




            // Each landed hit raises hitstring and resets hitstringTime to 1.0. The counter and
            // escape chances below grow with hitstring, so a long string of hits makes a reaction
            // more likely.
            hitstring++;
            hitstringTime = 1.0F;



            // See if the hit can be countered
            int countertest = fightscene.GetRandom();
            if (canbecountered)
            {
        

                // For example, with hitstring 3 and CounterAttack 5, a roll below 15 counters.
                // Confused or docile people never counter.
                if (countertest < (hitstring * CounterAttack) && (currentstate != PersonState.confused) && !isDocile)
                {
                    SetCounterAttack();
                    // The counter does not cancel the hit, it weakens it. Power 20 becomes 11 and
                    // power 1 stays 1. kodamage and knockdownfactor are reset so this hit is
                    // unlikely to knock the person down.
                    power = power / 2 + 1; // Having to lower this, it was making the game too easy - it was cutting the hits in half
                        kodamage = 0;
                        knockdownfactor = 1;
                    }


                }

            // A fresh roll is used so escaping does not depend on the counter roll. For example,
            // hitstring 4 and Escapability 10 give a threshold of 10.
            countertest = fightscene.GetRandom();
            // Escape on hit
                if (countertest < (hitstring * (Escapability * 0.25f)) && currentstate != PersonState.confused && !isDocile)
                {
                    // Escaping does not end Hit, so the damage below still applies. A non-boss
                    // below a quarter of maxhealth also gets a 20-in-roll chance of the mercy
                    // dialog instead of the miss message.
                    TriggerAutoEscape();
                if (!isBoss && health < (maxhealth / 4) && fightscene.GetRandom() < 20) 
                {
                    MercyDialog();
                }
                else
               { 
                fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
                }
            }


            // Escape on hit for ninjas
            if (ninjalike > 50 && sprite.Playing == 108)
            {
                // While playing animation 108, a person with ninjalike over 50 escapes every hit.
                // Hit returns before any sound or damage, but the blow and hitstring have already
                // been counted.
                TriggerAutoEscape();
                fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
                return;
            }

            // Play a hit sound
            float panning = 0.0F;
            float soundsuppression = 1.0F;

            // Strike 16 plays the bee sound and also a random hit sound at half the usual 0.5
            // volume.
            if (typeofstrike == 16)
            {
                // Raspy sound for bee stings
                PlayHitByBeeSound();

                int hittest2 = fightscene.GetRandom();
                // The loop brings the roll into the 0 to 11 range of hitsounds. For example, 47
                // steps to 35, 23 and then 11, while 9 is used as it is.
                for (; hittest2 > 11; hittest2 -= 12) { }

                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    panning = hitby.PlayerSoundPan();
                }
                // Volume and pan follow the hitting player's multiplayer suppression and screen
                // side. Without a player they stay at full suppression and centre pan.
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[hittest2], 0.25F * Global.SoundEffectsVolume * soundsuppression, 0, panning, false, true, false, false);

            }
            else
            {


                int hittest = fightscene.GetRandom();
                // Same reduction into 0 to 11 as for the bee sound. For example, a roll of 30
                // picks hitsounds[6].
                for (; hittest > 11; hittest -= 12) { }

                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    panning = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[hittest], 0.5F * Global.SoundEffectsVolume * soundsuppression, 0, panning, false, true, false, false);

            }

            // Set who they were killed by
            KilledBy = hitby;
            // KilledBy and KilledByStrike are set before damage, so a Killed reached from this hit
            // through KnockDown credits this player and strike. A null hitby clears any earlier
            // credit.
            KilledByStrike = typeofstrike;

            // Drop a heavy object if applicable 
            if (isHoldingObject && !heldobject.IsBlunt && !heldobject.IsKnife && !heldobject.IsBaton && !heldobject.IsGun && !heldobject.IsSign)
            {
                // Holding a heavy object, meaning none of the listed weapon kinds, makes the hit
                // only knock the object loose. Hit returns with no damage, knockback or
                // experience.
                DropObject();
                return;

            }
            else if (isHoldingPlayer)
            {
                //Release the player and unfreeze them
                ReleasePlayer();
                // A person holding a player only lets go on this hit and takes no damage from it.
                return;

            }
            else
            {
                // Reset the evade state
                if (currentstate == PersonState.evade)
                {
                    currentstate = PersonState.wait;
                }

                // Target hit source
                if (personhitby != null)
                {
                    // Hits from another person retarget onto that person. A player hit instead
                    // adds to that player's combo chain and retargets onto the player.
                    TargetFriend(personhitby);
                    c = personhitby.Position;
                }
                else if (hitby != null)
                {
                    hitby.AddToComboChain();
                    c = hitby.Position;

                    if (hitby != null)
                    {
                        TargetPlayer(hitby);
                    }



                }

                // Wake up
                if (this.currentstate == PersonState.waitinline)
                {
                    // A person waiting in line starts attacking when hit.
                    this.StartAttack();
                }

                // Instantiate a knockback
                this.knockbackTime = knockbacktime;

                // Start a hit animation
                if (currentstate != PersonState.ridingmotorcycle)
                {
                    // Animation 6 is the common hit reaction. Riders on a motorcycle keep their
                    // riding animation and get hurtTime set instead.
                    this.sprite.PlayAnimation(level, this.fightAnimation, 6);
                }
                else
                {
                    hurtTime = MaxHurtTime;
                }

                // Move the person backwards slightly
                if (c.X < this.Position.X)
                {
                    // The push is away from the attacker. An attacker to the left sets movementx
                    // to 1 (right), and an attacker above sets movementy to -1; otherwise vertical
                    // movement is 0.
                    this.movementx = 1;
                }
                else
                {
                    this.movementx = -1;
                }

                if (c.Y < this.Position.Y)
                {
                    this.movementy = -1;
                }
                else
                {
                    this.movementy = 0;
                }

                // Diod bosses experience diminishing effectiveness of pain
                if (isBoss) { power = BossFortitude(power); }



                // By now power has passed through defense, the difficulty cap, any counter halving
                // and boss fortitude. For example, 20 with Defense 25 leaves 15, and a MaxPain of
                // 12 on Normal cuts that to 12 before it is taken from health.
                health -= power;

                if (hitby != null)
                {
                    int extraexperiencepower;
                    extraexperiencepower = power;
                    if (typeofstrike == 68)  //debilitating shock strikes do reduced experience
                        {
                        // Strike 68 gives one fifth of the damage as experience, so 50 damage
                        // gives 10, before the scene's ExperienceMultiplier is applied and the
                        // result truncated.
                        extraexperiencepower = power / 5;
                        }


                    hitby.AddExperience((int)(extraexperiencepower * fightscene.ExperienceMultiplier));
                }

                // Instantiate damage messages
                fightscene.AddDamagePoints(position - new Vector2(0, sprite.Animation.FrameHeight), power);

                // Deal with E wire hits
                if (typeofstrike == 5 || typeofstrike == 69)
                {
                    // Strikes 5 and 69 set power to 999 only after health has been reduced and the
                    // damage number shown. The 999 feeds the knockdown sum below and SetMaxPain,
                    // not health.
                    power = 999;
                    SetMaxPain();
                }


                // If the hit is powerful enough, knock them down
                kodamage += (power * knockdownfactor);
                // kodamage builds up over hits as power times knockdownfactor. Reaching
                // kodamagelimit or having health at or below 0 knocks the person down.
                if (health <= 0 || kodamage >= this.kodamagelimit)
                {
                    this.downTime = MaxDownTime;
                    // Knockback on a knockdown is five times longer, capped at 0.75. For example,
                    // 0.1 becomes 0.5, and 0.2 would be 1.0 so it is held at 0.75.
                    knockbackTime *= 5;
                    if (knockbackTime > 0.75f)
                    {
                        knockbackTime = 0.75f;
                    }



                    // Batons and molotovs stay in hand through a knockdown, while other held
                    // objects are released.
                    if (isHoldingObject && !heldobject.IsBaton && !heldobject.IsMolotov)
                    {
                        // Release any objects that are light
                        ReleaseObject();
                    }

                    //logic to trigger lucite killing
                    if (health <= 0 && ((typeofstrike == 57) || (typeofstrike == 71)) && this.isOnGround && !cantBeFrozenInLucite) // gotta apply to both types of freezing
                    {
                        // Only a lethal hit from strike 57 or 71, on a grounded person not marked
                        // cantBeFrozenInLucite, seals them in lucite. Otherwise a lethal hit may
                        // roll for decapitation.
                        this.KilledInLucite();
                    }
                    else if (health <= 0 && (fightscene.GetRandom() < chanceofdecapitation)) 
                    {
                        DecapitationKill();
                    }
                    else  // knock the bastard down
                    { 
                    // KnockDown decides between a survivable knockout and death from the current
                    // health.
                    this.KnockDown();
                    }

                }
                else if (isHoldingObject)
                {
                    // hurt with an object
                    if (heldobject.IsBlunt || heldobject.IsBaton || heldobject.IsSign)
                    {
                        // These hurt animations play only when the hit did not knock the person
                        // down. Blunt, baton and sign weapons use 6, guns use 75, and knives,
                        // molotovs and any other object use 20.
                        this.sprite.PlayAnimation(level, this.fightAnimation, 6);
                    }
                    else if (heldobject.IsGun)
                    {
                        this.sprite.PlayAnimation(level, this.fightAnimation, 75);
                    }
                    else if (heldobject.IsKnife || heldobject.IsMolotov)
                    {
                        this.sprite.PlayAnimation(level, this.fightAnimation, 20);
                    }
                    else
                    {
                        this.sprite.PlayAnimation(level, this.fightAnimation, 20);
                    }
                }
                else if (currentstate != PersonState.ridingmotorcycle)
                {
                    // Unarmed hit
                    if (hitbyprojectile == null || hitbyprojectile.Type != 31 || !(isBoss || bodysize == 3) || fightscene.GetRandom() <= 10)
                    {
                        // Projectile type 31 against a boss or a person of bodysize 3 plays the
                        // hurt animation only on rolls of 10 or less. Every other unarmed hit
                        // picks one of the two hurt animations with even odds.
                        System.Random rnd = new System.Random();
                        int rndhur = rnd.Next(100);
                        if (rndhur < 50) { hurtanimationcurrent = hurtanimation1; }
                        else hurtanimationcurrent = hurtanimation2;

                        sprite.PlayAnimation(level, this.fightAnimation, hurtanimationcurrent);
                        hurtTime = MaxHurtTime;
                    }
                }


                // Make camera wiggle while getting hit
                fightscene.Shake(2);
                // The shake, swing and optional hit-burst particle run for every damaging hit,
                // whatever branch chose the animation above.
                fightscene.StartSwinging(10, 1f);
                if (Global.DISPLAY_HITBURST == true)
                {
                    fightscene.reuseParticleHitBurstFromPool(this.Position - new Vector2(-4.0F, 10.0F), new Vector2(0, 1));
                }


                // Add blood
                bool specialstrikebloodeffect = false;
                // Projectile 43 and strikes 5 and 69 force the special effect. Projectiles 38 and
                // 53 force the spray branch that uses electricity rather than the directional
                // blood.
                bool projectilebloodspray = false;
                if (hitbyprojectile != null)
                {
                    if (hitbyprojectile.Type == 43)
                    {
                        specialstrikebloodeffect = true;
                    }

                    if (hitbyprojectile.Type == 38) //special arrow damage check
                    {
                        projectilebloodspray = true;
                    }
                    
                     if (hitbyprojectile.Type == 53) //Shotgun blast pattern
                    {
                        projectilebloodspray = true;
                }
                    
                }

                if (typeofstrike == 5)
                {
                    specialstrikebloodeffect = true;
                }
                if (typeofstrike == 69)
                {
                    specialstrikebloodeffect = true;
                }

                // Forced effects and type 186 always show. Other hits show an effect only on a
                // roll above 50.
                if (fightscene.GetRandom() > 50 || type == 186 || specialstrikebloodeffect || projectilebloodspray)
                {
                    // Bloodtype 0 sprays toward the side away from the attacker, mirroring the
                    // knockback direction.
                    if (bloodtype == 0 && !projectilebloodspray)
                    {
                        if (c.X < Position.X)
                        {
                            fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, Position - new Vector2(-40, 2), false, null);
                        }
                        else
                        {
                            fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, Position - new Vector2(40, 2), false, null);
                        }
                    }
                    else if (bloodtype == 1 || projectilebloodspray)
                    {
                        // This electricity branch also runs for bloodtype 0 when a projectile
                        // forced the spray. The effect starts only on a further roll above 50 and
                        // only if it is not already active.
                        if (fightscene.GetRandom() > 50 && electricity.IsActive == false)
                        {
                            electricity.ActivateWithPosition(Position + new Vector2(18 * heldoffsetx, -1));
                        }
                    }
                }

            }


            // Drop XP enemies
            if (type == 204)
            {
                // Type 204 releases a projectile on every hit that reaches here, including a type
                // 99 hit reduced to zero power. The projectile is given this person as its
                // ControllingPerson.
                Projectile doomfly = new Projectile(level, fightscene, position - new Vector2(0, 50), new Vector2(0, -10), 3, ProjectileType.mullahdoomfly, "", new Rectangle(0, 0, 10, 10), StrikeMethod.projectileany, 1);
                fightscene.Projectiles.Add(doomfly);
                doomfly.ControllingPerson = this;
            }

            // Drop fruit

            if (this.FightScene.GetRandom() < dropfruitbeforedeathchance)
            {
                // Item 240 is dropped with a random direction of -1 or 1.
                if (this.FightScene.GetRandom() < 50)
                {
                    this.FightScene.AddLoot(position, -1, -1, 240);
                }
                else
                {
                    this.FightScene.AddLoot(position, -1, 1, 240);
                }
            }


            if (Type == 40) // only for the chemical boss.  aw man, this is gonna be chokes!
            {
                // The computer drops first, once health is below 200. The mask is checked only on
                // later hits, so one hit taking health from 250 to 50 drops just the computer, and
                // the mask waits for the next hit.
                if (!ChemicalBossDroppedComputer)
                {
                    if (health < 200)
                    {
                        DropChemicalComputer();
                    }
                }
                else
                    if (!ChemicalBossDroppedMask)
                    {
                        if (health < 100)
                        {
                            DropGasMask();
                        }
                    }

            }


            if ((Type == 91) || (Type == 103)) // Dagger Ladies
            {
                //Drop a different fruit if at half health

                if ((health < (maxhealth / 2)) && (dropfruitbeforedeathchance < 10))
                {
                    // At half health this raises the drop chance to 10 only when it is currently
                    // lower, so a higher value is never reduced.
                    dropfruitbeforedeathchance = 10; //max possible
                    
                }

            }



            // This runs on every qualifying hit once health is more than 50 below MaxHealth, not
            // only the first.
            if ((Type == 133) && (health < (MaxHealth - 50))) //we can't do less than 50 damage with Doom and Gloom
            {
                DojoMasterImproves();
            }
                
                // For type 72 the same threshold applies, but only while the scene's countdown
                // timer is on.
                if ((Type == 72) && (fightscene.CountdownTimerOn) && (health < (MaxHealth - 50))) //we can't do less than 50 damage with Zoe
                {
                GagglesImproves();
                }
            
        }




        // When a player does a stomp strike
        public void HitByStomp(Player hitby, int power, int typeofstrike)
        {
            // Unlike Hit, a stomp on a dead person returns even before the mustBeUnharmed check.
            if (!IsAlive) { return; }

            if ((mustBeUnharmed) && (!fightscene.PermanentlyCompleted))
            {
                FightScene.AddOverheadMessage(Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                if (!fightscene.PermanentlyFailed)
                {
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
                }
            }

            // Person can't be hit
            if (!IsAlive || isFleeing || isHeld || currentstate == PersonState.waitforrange || currentstate == PersonState.kidnapping ||
                currentstate == PersonState.ridinghelicopter || isRidingInVan || isJumpingOntoYacht || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange)
            {
                return;
            }

            // Stomps skip the absorb, defense, MaxPain, counter and escape steps used in Hit, so
            // power reaches health as passed in, except for the golf swipe below.
            fightscene.CountEnemyBlow();


            // Play a hit sound
            if (typeofstrike != 19)
            {

                // Strike 19 is silent. Other stomps pick a sound by reducing the roll into 0 to
                // 11, as in Hit.
                int hittest = fightscene.GetRandom();
                for (; hittest > 11; hittest -= 12) { }

                float panning = 0.0F;
                float soundsuppression = 1.0F;

                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    panning = hitby.PlayerSoundPan();
                }

                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[hittest], 0.5F * Global.SoundEffectsVolume * soundsuppression, 0, panning, false, false, false, false);

            }
            // Set who they were killed by
            KilledBy = hitby;
            // Credit is set before damage so a lethal stomp's Killed credits this player and
            // strike.
            KilledByStrike = typeofstrike;


            // Add to player combo chain
            if (hitby != null)
            {
                hitby.AddToComboChain();
            }


            // Make camera wiggle while getting hit
            fightscene.Shake(3);
            // A boss whose kodamage is already above 2 replaces the stomped animation at once with
            // getting back up.
            sprite.PlayAnimation(level, this.fightAnimation, stompedAnimation);

            if (Global.DISPLAY_HITBURST == true)
            {
                fightscene.reuseParticleHitBurstFromPool(this.Position - new Vector2(0.0F, 0.0F), new Vector2(0, 1));
            }
            if (isBoss)
            {
                if (kodamage > 2) { sprite.PlayAnimation(level, this.fightAnimation, getbackupanimation); }
            }


            // Do damage
            if (typeofstrike == 63) //golf swipe
            {
                // The golf swipe sets power to the current health, so health lands exactly on 0
                // and the displayed damage is the health that remained.
                power = health;
            }

            health -= power;

            if (hitby != null)
            {
                hitby.AddExperience((int)(power * fightscene.ExperienceMultiplier));
            }

            // Instantiate damage messages
            fightscene.AddDamagePoints(position - new Vector2(0, sprite.Animation.FrameHeight), power);
            // Stomps add raw power to kodamage with no knockdown factor.
            kodamage += power;

            // hurtTime is fixed at 1 here, not MaxHurtTime as in Hit.
            hurtTime = 1;


            // Check for death
            if (health <= 0)
            {
                // A grounded person dies at once. An airborne one gets deathdeferred, and Killed
                // is left to run elsewhere.
                if (isOnGround)
                {
                    Killed();
                }
                else
                {
                    deathdeferred = true;
                }
                return;
            }
            else
            {
                if (typeofstrike == 19)
                {
                    // Strike 19 leaves the person lying down and clears kodamage, so the get-up
                    // check below cannot pass on this stomp.
                    sprite.PlayAnimation(level, this.fightAnimation, this.downanimation);
                    kodamage = 0;
                }
                // Unarmed hit
                if (kodamage > 5)
                {
                    // Above 5 kodamage the person gets up. A roll above StompDefense, or any roll
                    // for Type 10, gives the plain get-up; otherwise they get up into a counter.
                    if (fightscene.GetRandom() > StompDefense || Type == 10)
                    {
                        sprite.PlayAnimation(level, this.fightAnimation, getbackupanimation);
                    }
                    else
                    {
                        sprite.PlayAnimation(level, this.fightAnimation, getbackuptocounteranimation);
                    }
                }
            }
        }



        // When a player does a long ranged stragety
        public virtual bool HitByProjectile(Player hitby, Projectile thisprojectile, int power, float knockbacktime)
        {

            // Projectiles have no effect on people at or past the player progress line or at or
            // left of the first boundary. Returning false tells the caller the projectile did not
            // land.
            if(position.X >= fightscene.PlayerProgressLine){return false;}
            if (position.X <= fightscene.Boundaries[0].x) { return false; }

            // Person can't be hit

            if ((mustBeUnharmed) && (!fightscene.PermanentlyCompleted))
            {
                FightScene.AddOverheadMessage(Position + new Vector2(0, -40), "I'LL SUE!", Color.White);

                if (!fightscene.PermanentlyFailed)
                {
                    fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);
                }
            }


            // A person already hurt cannot be hit by a projectile again until the hurt ends, so
            // one volley does not land repeatedly.
            if (this.sprite.Playing == this.hurtanimationcurrent || this.IsHurt)
            {
                return false;
            }
            if (!this.IsAlive || this.IsDown || !Global.AnimationManager.AnimationPersonCanBeHit[this.sprite.Playing] || this.isFleeing || this.isHeld || currentstate == PersonState.kidnapping ||
                this.isRidingInVan || this.isJumpingOntoYacht || currentstate == PersonState.escapecorner && stateTime > MaxStateTime)
            {
                return false;
            }


            // Absorb the damage if the person is defending or blowing a kiss
            if (Global.AnimationManager.AbsorbDamage[this.sprite.Playing] || currentstate == PersonState.walkingout || currentstate == PersonState.waitforrange || (currentstate == PersonState.escapecorner && stateTime > MaxStateTime))
            {
                // Absorbing states pass the projectile to Hit, which runs its own absorb and
                // can't-be-hit checks. True is still returned, so the projectile counts as landed.
                Hit(hitby, null, thisprojectile, power, knockbacktime, 1, false, (int)thisprojectile.ThisStrikeMethod);
                return true;
            }


            // Can person defend themselves?
            int defensetest = fightscene.GetRandom();

            // Deflection comes from a roll below ProjectileKnockBack for non-docile people, from
            // ninjalike above 75 during animation 108, or from building up more than BeeBreakPoint
            // stings.
            if ((ProjectileKnockBack > defensetest && !isDocile) || (ninjalike > 75 && sprite.Playing == 108) || StingCount > BeeBreakPoint)
            {

                // The knockback control doubles as the escape rating, as the only characters to escape knockback tend to be bosses

                if (StingCount > BeeBreakPoint)
                {
                    // Breaking out of stings heals five times the power, capped at 25. For
                    // example, power 3 heals 15 and power 8 would heal 40 but heals 25. StingCount
                    // resets and beebreaktimer starts at 5.
                    float healamount = power * 5; //bee hits are super powerful
                    if (healamount > 25f) { healamount = 25f; }
                    StingCount = 0;
                    Heal((int)healamount);
                    beebreaktimer = 5f;
                }


                // Deflect the damage
                CounterKick(true);

                float panning = 0.0F;
                float soundsuppression = 1.0F;

                if (hitby != null)
                {
                    soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                    panning = hitby.PlayerSoundPan();
                }

                // Deflection always uses hitsounds[0] rather than a random hit sound.
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[0], 0.5F * Global.SoundEffectsVolume * soundsuppression, 0, panning, false, true, false, false);

                // Short 0.5 timers and the wait state make the person react again soon after
                // deflecting.
                stateTime = 0.5f;
                senseTime = 0.5f;
                senseTime2 = 0.5f;
                currentstate = PersonState.wait;

                thisprojectile.KnockBack();

                // Negate all other projectiles that target the person
                foreach (Projectile tp in fightscene.Projectiles)
                {
                    // Every other projectile overlapping this person is knocked back as well, so a
                    // volley is cleared in one deflection.
                    if (BoundingRectangle.Intersects(tp.CollisionRectangle) && tp != thisprojectile)
                    {
                        tp.KnockBack();
                    }
                }

                return false;
            }

            // The perk is checked only when a player is behind the projectile. The duck roll
            // is scaled by MaxStateTime: a roll of 60 with MaxStateTime 0.5 becomes 30.
            if ((hitby != null && Global.playerglobals[hitby.logicalGamerIndex].PerksUnlocked[(int)hitby.Type, 20] == 1) || Global.DebugMode)
            {
                defensetest = (int)(defensetest * MaxStateTime);        //If player has purchased extra perk of always ducking, we skew results to always duck
            }



            // Ducking needs the defense roll below ProjectileDefense, empty hands, a bodysize
            // other than 3, no motorcycle and a non-docile person.
            if (defensetest < ProjectileDefense && !isHoldingObject && bodysize != 3 && currentstate != PersonState.ridingmotorcycle && !isDocile)
            {

                currentstate = PersonState.defend;
                movementx = 0;
                movementy = 0;
                knockbacktime = 0;

                // Most projectiles are ducked. Projectile 31 instead sends the person toward an
                // escape corner.
                if (thisprojectile.Type != 31)
                {
                    this.sprite.PlayAnimation(level, this.fightAnimation, duckanimation);
                }
                else
                {
                    float screendivide;
                    // The divide is half the visible screen's right edge. With X 100 and Width 800
                    // it is 450, and a person right of it escapes with -1, otherwise with 1.
                    screendivide = (fightscene.VisibleScreen.X + fightscene.VisibleScreen.Width) / 2;
                    if (position.X > screendivide)
                    {
                        StartEscapeCorner(-1);
                    }
                    else
                    {
                        StartEscapeCorner(1);
                    }
                }




                // Play defend animations
                stateTime = MaxHurtTime;

                // A duck shows a miss and returns false, so the projectile is not treated as
                // landed.
                fightscene.AddMissMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
                return false;
            }
            else
            {

                // Damage the player
                Hit(hitby, null, thisprojectile, power, knockbacktime, 1, false, (int)thisprojectile.ThisStrikeMethod);
                // Every landed projectile adds a sting. Once the count passes BeeBreakPoint, the
                // next projectile is deflected with a heal.
                StingCount++;
                return true;
            }

        }


        // The chemical boss drops his computer and gets a new body
        private void DropChemicalComputer()
        {
            // Items 241 and 240 drop in opposite directions, and a roll decides which goes left.
            if (this.FightScene.GetRandom() < 50)
            {
                this.FightScene.AddLoot(position, -1, -1, 241);
                this.FightScene.AddLoot(position, -1, 1, 240);
            }
            else
            {
                this.FightScene.AddLoot(position, -1, 1, 241);
                this.FightScene.AddLoot(position, -1, -1, 240);
            }

            // Switching the body and refreshing the frames makes the change visible at once.
            fightAnimation.BodyNumber = 33;
            fightAnimation.BodySheetNumber = 0;
            fightAnimation.UpdateFrames();

            ChemicalBossDroppedComputer = true;
            // The flag stops the computer dropping again. It also raises deflection to 40 and the
            // fruit drop chance to 15.
            ProjectileKnockBack = 40;
            dropfruitbeforedeathchance = 15;
        }


        // The chemical boss drops his gas mask and gets angrier
        private void DropGasMask()
        {
            // Same split as the computer drop, with item 242 in place of 241.
            if (this.FightScene.GetRandom() < 50)
            {
                this.FightScene.AddLoot(position, -1, -1, 242);
                this.FightScene.AddLoot(position, -1, 1, 240);
            }
            else
            {
                this.FightScene.AddLoot(position, -1, 1, 242);
                this.FightScene.AddLoot(position, -1, -1, 240);
            }

            ChemicalBossDroppedMask = true;
            fightAnimation.HeadNumber = 209;
            fightAnimation.UpdateFrames();

            Defense = 10;
            Strength += 10;
            WalkSpeed += 15f;
            // Doubling follows the computer drop, which has already set this to 40, so it normally
            // becomes 80. Defense is set to 10 while Strength and WalkSpeed grow.
            ProjectileKnockBack *= 2;
        }


        // Freeze the person in a lucite block
        public void KilledInLucite()
        {
            // Bikers just fall off
            if (currentstate == PersonState.ridingmotorcycle)
            {
                // Motorcycle riders are not frozen. They survive at 5 health, fall off and play
                // the knockout animation.
                health = 5;
                kodamage = 0;
                senseTime = 2f;
                senseTime2 = 2f;
                stateTime = 2f;
                FallOffBike();
                this.sprite.PlayAnimation(level, this.fightAnimation, this.knockoutAnimation);
                return;
            }

            // The lucite block is activated only if it is not already active, and it becomes the
            // held object.
            if (!luciteblockobj.IsActive)
            {
                luciteblockobj.ActivateWithPosition(position);
                heldobject = luciteblockobj;
            }

            // Living players solidify against objects, presumably against the new block.
            foreach (Player player1 in fightscene.Players)
            {
                if (player1.IsAlive)
                {
                    player1.SolidifyToObjects();
                }
            }

            // isVaporized is set after Killed, so Killed runs as a normal death first.
            Killed();
            isVaporized = true;
        }


        // Knock the head clean off
        public void DecapitationKill()
        {
            // A rider survives decapitation at 5 health and falls off, as in KilledInLucite.
            if (currentstate == PersonState.ridingmotorcycle)
            {
                health = 5;
                kodamage = 0;
                senseTime = 2f;
                senseTime2 = 2f;
                stateTime = 2f;
                FallOffBike();
                this.sprite.PlayAnimation(level, this.fightAnimation, this.knockoutAnimation);
            }
            else
            {
                // The weight decrement matches the non-rider death path in KnockDown. The death
                // animations are replaced with 106 and 107 for this kill.
                weight--;
                knockouttodeathAnimation = 106;
                deadAnimation = 107;
                this.sprite.PlayAnimation(level, this.fightAnimation, this.knockouttodeathAnimation);

                // Only a grounded person is killed now. An airborne one has the death deferred.
                if (this.isOnGround)
                {
                    this.Killed();
                }
                else
                {
                    deathdeferred = true;
                }

                // Send the head flying
                if (FacingLeft)
                {
                    // The head projectile travels opposite to the facing, to the right when facing
                    // left.
                    fightscene.reuseProjectileFromPool(ProjectileType.robothead, position - new Vector2(0, -2), new Vector2(1, 0), false, null, 0, 0, 0);
                }
                else
                {
                    fightscene.reuseProjectileFromPool(ProjectileType.robothead, position - new Vector2(0, -2), new Vector2(-1, 0), false, null, 0, 0, 0);
                }
            }
        }


        /// <summary>
        /// Kills the person with no attacker credit: KilledBy is cleared, so Killed gives no
        /// experience or loot perk, and zero health sends KnockDown into its death branch.
        /// </summary>
        public void FallDownAndDie()
        {
            KilledBy = null;
            health = 0;
            KnockDown();
        }


        // When a person is knocked into a pit
        public void FallIntoPit(Player knockinby)
        {
            // A person above falldepthline at the moment of falling gets falldepthoffset -999.
            if (Position.Y < fightscene.falldepthline)
            {
                falldepthoffset = -999;
            }

            // The person is moved 200 down and 200 below ground and marked airborne and
            // fell-to-death, with a downward Z velocity of -15.
            position.Y += 200;
            PositionZ = -200;
            isOnGround = false;
            felltodeath = true;
            velocityZ = -15;
            knockbackTime = 1;

            fallanimation = sprite.Playing;
            // The current animation becomes the fall animation, except that 8 is swapped for 77.
            if (fallanimation == 8)
            {
                fallanimation = 77;
            }

            // The player who knocked them in gets the credit, and the person is tinted red.
            KilledBy = knockinby;
            tint = Color.Red;
        }


        // When a person is thrown into a pit
        public void ThrownIntoPit(Player knockinby)
        {
            if (Position.Y < fightscene.falldepthline)
            {
                falldepthoffset = -999;
            }

            position.Y += 200;
            PositionZ = -200;
            isOnGround = false;
            felltodeath = true;
            KilledBy = knockinby;
            knockbackTime = 1;
            // Unlike FallIntoPit, a thrown person gets no Z velocity or red tint and always uses
            // fall animation 9.
            fallanimation = 9;
        }

        /// <summary>
        /// Plays the block sound at half the sound-effect volume and shows a blocked message above
        /// the person's head.
        /// </summary>
        public void ShowBlockedMessage()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.blockblow, 0.5F * Global.SoundEffectsVolume, 0, 0, false, true, false, false);
            fightscene.AddBlockedMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
        }
        /// <summary>
        /// Shows a too-heavy message above the person's head.
        /// </summary>
        public void ShowTooHeavyMessage()
        {
            fightscene.AddTooHeavyMessage(position - new Vector2(0, sprite.Animation.FrameHeight));
        }


        // Make a person absorb damage
        public void AbsorbDamage(Player hitby)
        {

            // An absorbed hit shows a 0 damage number and a random hit sound, but health, kodamage
            // and state are left as they are.
            fightscene.AddDamagePoints(position - new Vector2(0, sprite.Animation.FrameHeight), 0);

            float panning = 0.0F;
            float soundsuppression = 1.0F;

            int hittest2 = fightscene.GetRandom();
            // Reduces the roll into 0 to 11 to index hitsounds, as in Hit.
            for (; hittest2 > 11; hittest2 -= 12) { }

            if (hitby != null)
            {
                soundsuppression = hitby.MultiPlayerSoundSuppressionFactor();
                panning = hitby.PlayerSoundPan();
            }
            Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[hittest2], 0.5F * Global.SoundEffectsVolume * soundsuppression, 0, panning, false, true, false, false);


        }


        /// <summary>
        /// Plays the bee sting sound at 0.4 of the effect volume, with a random first setting
        /// chosen from three values.
        /// </summary>
        public void PlayHitByBeeSound()
        {
            float pan = 0.0f;
            pan = fightscene.GetRandom();

            // Rolls above 66 give -0.5, above 33 give -0.25, and the rest 0.
            if (pan > 66)
            {
                pan = -0.5f;
            }
            else if (pan > 33)
            {
                pan = -0.25f;
            }
            else
            {
                pan = 0.0f;
            }

            Global.ScreenManager.PlaySound(Global.ScreenManager.beesting, 0.4F * Global.SoundEffectsVolume, pan, 0, true, false, false, false);
        }





        // Knock the person down
        public void KnockDown()
        {

            // Make the person kick out when KO on the ground

            if (health <= 0 || currentstate == PersonState.ridingmotorcycle)
            {
                // Knockdowns with no health left, or of anyone on a motorcycle, go through this
                // branch. Otherwise only the knockout animation plays.
                if (currentstate == PersonState.ridingmotorcycle) // is on a bike
                {
                    // Outside auto-scroll a rider survives at 5 health and falls off. In
                    // auto-scroll the rider falls off and dies.
                    if (!fightscene.IsAutoScroll)
                    {
                        health = 5;
                        kodamage = 0;
                        senseTime = 2f;
                        senseTime2 = 2f;
                        stateTime = 2f;
                        FallOffBike();
                        this.sprite.PlayAnimation(level, this.fightAnimation, this.knockoutAnimation);
                    }
                    else
                    {
                        health = 0;
                        kodamage = 0;
                        senseTime = 2f;
                        senseTime2 = 2f;
                        stateTime = 2f;
                        FallOffBike();
                        this.sprite.PlayAnimation(level, this.fightAnimation, this.knockouttodeathAnimation);

                        // Death happens now only if grounded. Otherwise it is deferred.
                        if (this.isOnGround)
                        {
                            this.Killed();
                        }
                        else
                        {
                            deathdeferred = true;
                        }
                    }


                }
                else
                {
                    // Non-rider deaths return here and skip the shared reset below.
                    weight--;  // he's dying in some other way - we don't wanna give people ice cream because they hit someone else into a pit
                    this.sprite.PlayAnimation(level, this.fightAnimation, this.knockouttodeathAnimation);
                    if (this.isOnGround)
                    {
                        this.Killed();
                    }
                    else
                    {
                        deathdeferred = true;
                        
                    }

                    return;

                }

            }
            else
            {
                // A survivable knockdown only plays the knockout animation and then gets the
                // shared reset.
                this.sprite.PlayAnimation(level, this.fightAnimation, this.knockoutAnimation);
            }

            // Riders fall through to here as well. Their kodamage and timers are reset again, and
            // 2-second timers keep the person down before acting.
            kodamage = 0;
            senseTime = 2f;
            senseTime2 = 2f;
            stateTime = 2f;

            // Make people who are on bikes fall off
            if (currentstate == PersonState.ridingmotorcycle)
            {
                // FallOffBike has already set the state to wait for riders, so this call runs only
                // if the state is still ridingmotorcycle.
                FallOffBike();
            }

            // Trigger hit and run van
            if (isDocile)
            {
                // A docile person who is knocked down starts fleeing with true.
                StartFlee(true);
            }

        }

        // Make a person fall off their bike
        public void FallOffBike()
        {
            // The rider leaves the bike: waiting, airborne, and the motorcycle marked riderless.
            currentstate = PersonState.wait;
            isOnGround = false;
            motorcycle.HasRider = false;

            // explode the bike
            if (fightscene.GetRandom() > 50)
            {
                // On a roll above 50 the bike explodes with sound, vibration, shake and an
                // explosion object, and is marked for destruction. Otherwise it is marked
                // cantkill.
                Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25F * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                fightscene.StartVibrationAllPlayers(1000, 1, 0);
                fightscene.Shake(5);

                // Destroy bike
                motorcycle.Destroy = true;
                fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, 40), false, null);
            }
            else
            {
                motorcycle.cantkill = true;
            }
        }


        // When a person is knocked out, they die
        public virtual void Killed()
        {
            // Bang!  we're all gonna die!

            if (fightscene.Type == 114)
            {
                // In scene type 114 every death explodes, even one stopped by the pit check below.
                HorrorExplode();
            }

            // When the pit test succeeds the person stays alive at 1 health, and the rest of
            // Killed, including loot and credit, is skipped.
            if (TestPitFallCollisions())
            {
                this.health = 1;
                return;
            }


            //test for fail through death statement

            if (mustSurvive)
            {
                // A person flagged mustSurvive fails the level on death, but the rest of the death
                // handling still runs.
                fightscene.LevelFailed(true, fightscene.StandardLevelFailedTime);

            }


            //fail conditions for Free Range stage
                if (controlsskunks)
                {
                    EscapeSkunks();
                }

            if (controlscats)
            {
                EscapeCats();
            }

            if (controlsbirds)
            {
                EscapeCrows();
            }

            //general kills for PvE cooperative XP modes - all primary enemy character types, not skirmishers
            if (isEnemy)
            {
                // Only enemies add to Kills, which drives level completion and the tutorial
                // trigger below.
                fightscene.Kills++;
            }


            // Drop some loot
            int lootratio = 33;

            //Check for lucky boost - raises the chance of enemy drops
            if (KilledBy != null)
            {
                if (KilledBy.IsAICharacter)
                {
                    fightscene.AIKills++;
                }

                // The perk in slot 6 of the killer's player type, or debug mode, raises the loot
                // chance from 33 to 50. For example, a roll of 40 drops nothing at 33 but drops at
                // 50.
                if (Global.playerglobals[KilledBy.logicalGamerIndex].PerksUnlocked[(int)KilledBy.Type, 6] == 1 || Global.DebugMode) //if he has the "will drop stuff" bonus or is in debug mode
                {
                    lootratio = 50;
                }
            }

            // One roll decides the drop, compared against whichever ratio applies below.
            int lootroll = fightscene.GetRandom();

            //bosses probably all drop something
            if (type == 108 || type == 110 || type == 131 || type == 126 || type == 105 || type == 117 || type == 31 || type == 90 || type == 129 || type == 111 || type == 112 || type == 181 || type == 108) //anority bosses, orange juice boss and Gagglezoes
            {
                // The listed types always drop unless a later branch overrides them.
                lootratio = 100;
            }

            // Survival levels override every ratio with 25 and drop item 240, even for the listed
            // types.
            if (this.FightScene.IsSurvivalLevel())
            {
                lootratio = 25; //less loot in survival modes
                if (lootroll < lootratio)
                {
                    fightscene.AddLoot(position, -1, movementx, 240);
                }
            }
            else if (type == 108 && fightscene.Type == 62) // shry'ot avatar dragon boss
            {

                // These type-and-scene pairs drop a fixed item with no roll.
                fightscene.AddLoot(position, 23, movementx, type);

            }
            else if (type == 111 && fightscene.Type == 53) // unique boss drop
        {
                fightscene.AddLoot(position, 101, movementx, type);
            }
            else if (type == 112 && fightscene.Type == 54) // TV's unique drop
            {
                    fightscene.AddLoot(position, 106, movementx, type);
            }
            else if (type == 117 && fightscene.Type == 117) // Porkula specific drop
            {
                fightscene.AddLoot(position, 100, movementx, type);
            }
            else
            {
                // The general case drops loot keyed to this person's type in the knockback
                // direction when the roll is below the ratio.
                if (lootroll < lootratio)
                {
                    fightscene.AddLoot(position, -1, movementx, type);
                }
            }

            //death stuff
            this.isAlive = false;


            //drop that object we might have been holding when meet our doom.  Cuff links unselected
            if (isHoldingObject && heldobject.Type != 27 && heldobject.Type != 29)
            {
                // Held objects of type 27 and 29 stay with the body. Others are released with 1.
                heldobject.Release(1);
            }

            // A grey head marks the body, and the hurt, throw and freeze-frame state is cleared.
            fightAnimation.HeadColor = Color.Gray;
            hurtTime = 0;
            thrownystart = 0;
            freezeframe = -1;


            //initialize tutorial
            if (fightscene.Type == 38 && fightscene.Kills == 100) //catseye peanut rage starts tutorials after 100 recruits
            {
                // The tutorial starts only at exactly 100 kills in scene type 38.
                fightscene.StartTutorial();

            }


            // Level complete if enough people are killed, or a boss is killed
            if (fightscene.Kills + fightscene.Conversions > fightscene.KillsToComplete || (IsBoss && fightscene.BossCompletesLevel))
            {

                // Completion needs kills plus conversions strictly above KillsToComplete, so 10
                // needed means 11, or a boss death in a scene whose boss completes the level.
                fightscene.LevelComplete(6);
                fightscene.IsBossActive = false;
            }
            else if (IsBoss)
            {

                if (type == 180) //special passive resolution boss
                {
                    // Type 180 ends with three explosions and drops the first AI character into
                    // the ring instead of unlocking doors. IsBossActive is not cleared on this
                    // path.
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(0, -10), false, null);
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(15, -15), false, null);
                    fightscene.reuseObjectFromPool(ObjectType.explosion, position + new Vector2(-20, -12), false, null);
                    FightScene.AICharacters[0].DropIntoRing();

                    Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25F * Global.SoundEffectsVolume, 0, 0, false, false, false, false);
                    fightscene.StartVibrationAllPlayers(1000, 1, 0);
                    fightscene.Shake(5);
                }
                else
                {
                    // Other bosses unlock the doors and clear the active-boss flag.
                    this.fightscene.UnlockDoors();
                    fightscene.IsBossActive = false;
                }

            }
            else if (isEnemy)
            {
                // Ordinary enemies ask the scene to check its progress instead.
                fightscene.TestProgress();
            }



            // Show level up messages for killing player - notifies players when they get new cards

            if (KilledBy != null)
            {
                // The killer gets the person's experience, scaled and truncated, along with the
                // strike and type.
                KilledBy.AddExperience((int)(this.givesexperience * fightscene.ExperienceMultiplier), KilledByStrike, type);


                // Test if the player got a new card

                bool earnedcard = false;

                if (KilledByStrike == 5 && fightscene.Type == 10)
                {
                    // A card can only be earned for strike 5 in scene type 10.
                    earnedcard = Global.playerglobals[KilledBy.logicalGamerIndex].DefeatEnemyInGraveyardWithShovel();
                }


                if (earnedcard == true)
                {
                    // Living players are counted so the player label can be dropped when only one
                    // is playing.
                    int currentplayers = 0;
                    foreach (Player player1 in fightscene.Players)
                    {
                        if (player1.IsAlive)
                        {
                            currentplayers++;
                        }
                    }

                    Vector2 titlesafepos = new Vector2(Global.ForcedTitleSafeAreaX + (fightscene.TitleSafeArea.Width / 2), Global.ForcedTitleSafeAreaX + 525);
                    // Gamer index 0 stays P1, indexes 1 to 3 become P2 to P4, and a single living
                    // player shows no label.
                    string playerlabel = "P1 ";
                    if (KilledBy.logicalGamerIndex == 1) { playerlabel = "P2 "; }
                    else if (KilledBy.logicalGamerIndex == 2) { playerlabel = "P3 "; }
                    else if (KilledBy.logicalGamerIndex == 3) { playerlabel = "P4 "; }
                  
                    if (currentplayers == 1) { playerlabel = ""; }

                    level.GamePlayScreen.AddDynamicTextObject(TextObjectType.DYNAMIC_COLLECT_TEXT, titlesafepos, playerlabel + "NEW CARD!", "", Global.ScreenManager.levelup, 0.5F * Global.SoundEffectsVolume, 0.25F, 0.0F);
                }
            }



            //Leave Nekketsu Karaoke Set if this character is killed

            if (type == 71 && fightscene.Type == 4 && Global.CurrentGameMode == GameMode.Missions)
            {
                // Killing type 71 in scene 4 during missions leaves object 202, offset by the
                // facing: 15 left when flipped, otherwise 11 right and 1 down.
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    fightscene.AddObject(position - new Vector2(15, 0), 202);
                }
                else
                {
                    fightscene.AddObject(position + new Vector2(11,1), 202);
                }
            }

        }

        #endregion



    }
}

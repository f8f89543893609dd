/*
 * Handles collision tests, nearby-target attack choice, animation sound and effect cues, healing
 * and drawing for a Person in the current fight scene. Each Test method scans one or more scene
 * lists (Players, Persons, Objects, Pits, Boundaries) against one of this person's rectangles and
 * stops at the first match, often starting a reaction such as a hit, a grab, a pickup or a pit
 * fall before returning true. The methods share state through currentstate, sprite.Playing,
 * heldobject with isHoldingObject, and the senseTime, senseTime2 and stateTime timers, which the
 * proximity tests reset to 3 whenever the person cannot act. Draw and Draw2 compute the same depth
 * layer and life bars. They differ only in the sprite call and in whether the hurt or electrified
 * flash colour is applied.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    internal partial class Person
    {
        /// <summary>
        /// Returns true when this person is blocked by a player, another person or a solid object,
        /// checked in that order, so only the first blocker found gets a reaction. Non-solid
        /// persons and those waiting for range, fleeing, kidnapping, walking out or talking never
        /// collide.
        /// </summary>
        public bool TestCollisions()
        {
            if (!IsSolid)
            {
                return false;
            }
            if (currentstate == PersonState.waitforrange || isFleeing || currentstate == PersonState.kidnapping || currentstate == PersonState.walkingout || currentstate == PersonState.talk)
            {
                return false;
            }
            // Players are tested only while PositionZ is above -10. The draw position adds
            // PositionZ to Y, so more negative values sit higher, and a person lifted 10 or more
            // units passes over players.
            if (PositionZ > -10f)
            {
                foreach (Player player in fightscene.Players)
                {
                    if (player.IsAlive && !player.IsHeldByPerson && player.CollisionRectangle.Intersects(CollisionRectangle))
                    {
                        // Touching a player during the charge animation lands the charge hit with
                        // ChargeStrength and ends the dash. Touching any player also drops the
                        // state back to wait, whether or not a charge was playing.
                        if (sprite.Playing == chargeAnimation)
                        {
                            player.Hit(ChargeStrength, false, this, null, KnockBackOpponent, true, false, false);
                            EndDashAttack(true);
                        }
                        currentstate = PersonState.wait;
                        return true;
                    }
                }
            }
            if (isSolidToPerson)
            {
                foreach (Person person in fightscene.Persons)
                {
                    // Only a different person who is alive and alert counts, so dormant or dead
                    // persons never block movement.
                    if (person.CollisionRectangle.Intersects(CollisionRectangle) && person != this && person.IsAlive && person.isAlert)
                    {
                        // Two non-enemies simply block each other and get no CollideWithPerson
                        // reaction. Any pairing that involves an enemy goes through
                        // CollideWithPerson.
                        if (!isEnemy && !person.IsEnemy)
                        {
                            return true;
                        }
                        CollideWithPerson(person);
                        return true;
                    }
                }
            }
            foreach (Object @object in fightscene.Objects)
            {
                if (@object.Solid && @object.CollisionRectangle.Intersects(CollisionRectangle))
                {
                    CollideWithObject();
                    return true;
                }
            }
            // The stuck counter is cleared only when nothing at all was touched. Every earlier
            // true return leaves it as it was.
            stuckonobjectcount = 0;
            return false;
        }

        /// <summary>
        /// Returns true when the person is near a pit (touching its expanded rectangle) but has not
        /// fallen in. A real fall found by TestPitFallCollisions makes this return false after the
        /// fall has already been started.
        /// </summary>
        public bool TestPitCollisions()
        {
            if (TestPitFallCollisions())
            {
                return false;
            }
            // Health is converted to a percentage with float division. For example, health 30 with
            // maxhealth 60 gives 50. A maxhealth of zero gives infinity or NaN instead of
            // throwing, and NaN fails the comparison below.
            float num = ((float)health / (float)maxhealth) * 100f;
            // This reduces to "not knocked back, or percentage above 100 minus FallDefense". With
            // FallDefense 60 the threshold is 40, so a knocked-back person at 50 percent is still
            // checked and one at 30 percent is not.
            if (!IsKnockedBack || (IsKnockedBack && num > 100f - FallDefense))
            {
                foreach (Trap pit in fightscene.Pits)
                {
                    if (CollisionRectangle.Intersects(pit.CollisionRectangleExpanded))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts a pit fall on the first pit whose exact rectangle overlaps this person and
        /// credits KilledBy for it. Persons already dropping are skipped so the fall is not started
        /// twice.
        /// </summary>
        public bool TestPitFallCollisions()
        {
            if (isDropping)
            {
                return false;
            }
            foreach (Trap pit in fightscene.Pits)
            {
                if (CollisionRectangle.Intersects(pit.CollisionRectangle))
                {
                    FallIntoPit(KilledBy);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same overlap test as TestPitFallCollisions but with no isDropping guard, and the fall is
        /// credited to the given thrower through ThrownIntoPit.
        /// </summary>
        public bool TestPitThrowCollisions(Player thrownby)
        {
            foreach (Trap pit in fightscene.Pits)
            {
                if (CollisionRectangle.Intersects(pit.CollisionRectangle))
                {
                    ThrownIntoPit(thrownby);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A looser blocking test than TestCollisions. It ignores IsSolid, player liveness and the
        /// other person's alertness, and does not distinguish enemies. It still skips fleeing and
        /// kidnapping persons. Only a person contact triggers CollideWithPerson; player and object
        /// contacts just return true.
        /// </summary>
        public bool TestSolidifyCollisions()
        {
            if (isFleeing || currentstate == PersonState.kidnapping)
            {
                return false;
            }
            foreach (Player player in fightscene.Players)
            {
                if (player.CollisionRectangle.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }
            foreach (Person person in fightscene.Persons)
            {
                if (person.CollisionRectangle.Intersects(CollisionRectangle) && person != this && person.IsAlive)
                {
                    CollideWithPerson(person);
                    return true;
                }
            }
            foreach (Object @object in fightscene.Objects)
            {
                if (@object.Solid && @object.CollisionRectangle.Intersects(CollisionRectangle))
                {
                    return true;
                }
            }
            return false;
        }

        public bool TestFlyingCollisions()
        {
            // Crossing the scene's PlayerProgressLine ends the flight at once, before any person
            // is struck on this call.
            if (position.X > fightscene.PlayerProgressLine)
            {
                return true;
            }
            foreach (Person person in fightscene.Persons)
            {
                // The person being hit is tested by its TargetRectangle against this flying
                // person's FlyingCollisionRectangle. It must be alert, alive, not this person, and
                // still allow a strike from this thrower's logicalGamerIndex.
                if (FlyingCollisionRectangle.Intersects(person.TargetRectangle) && person.IsAlert && person.IsAlive && person != this && person.ThrownPersonStrikeAllowed[thrownby.logicalGamerIndex])
                {
                    // The thrower's logicalGamerIndex is also used to index fightscene.Players, so
                    // it must be a valid index into that list.
                    person.Hit(fightscene.Players[thrownby.logicalGamerIndex], null, null, 10, 0.1f, 1, false, 35);
                    // Clearing the flag means each person is struck at most once by throws from
                    // this player until the flag is set true again.
                    person.ThrownPersonStrikeAllowed[thrownby.logicalGamerIndex] = false;
                }
                foreach (Boundary boundary in fightscene.Boundaries)
                {
                    // Returning true on a boundary stops the person scan, so persons later in the
                    // list are not struck on this call.
                    if (boundary.FlyingIntersects(FlyingBoundaryCollisionRectangle))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Works out the damage and strike box for the current animation frame, spawns dash-attack
        /// trail effects, and hits the first valid target found. It returns true only when a hit
        /// landed.
        /// </summary>
        public bool TestStrikeCollision()
        {
            sprite.FrameIndexReset = false;
            int num = Strength;
            if (currentstate == PersonState.dashattacking)
            {
                // A dash attack multiplies damage by 5, so Strength 4 becomes 20 before the
                // strike-box adjustments below.
                num *= 5;
                // Frames 49 through 53 of the dash each spawn a yellow star trail on every call.
                // The unflipped trail is offset by PositionZ, while the flipped one uses Position
                // alone. Reaching 53 ends the dash.
                if (sprite.Playing > 48 && sprite.Playing < 54)
                {
                    if (flip == SpriteEffects.None)
                    {
                        fightscene.reuseObjectFromPool(ObjectType.startrailyellow, Position + new Vector2(0f, PositionZ), false, null);
                    }
                    else
                    {
                        fightscene.reuseObjectFromPool(ObjectType.startrailyellowflip, Position, false, null);
                    }
                    if (sprite.Playing == 53)
                    {
                        EndDashAttack(true);
                    }
                }
                if (sprite.Playing == 71)
                {
                    if (flip == SpriteEffects.None)
                    {
                        fightscene.reuseObjectFromPool(ObjectType.kickoutlinered, Position + new Vector2(0f, PositionZ), false, null);
                    }
                    else
                    {
                        fightscene.reuseObjectFromPool(ObjectType.kickoutlineredflip, Position, false, null);
                    }
                }
            }
            // Animation 66 ends the dash whether or not the state is dashattacking.
            if (sprite.Playing == 66)
            {
                EndDashAttack(true);
            }
            // Effects above have already run, but a person more than 25 units up never lands a
            // strike.
            if (PositionZ < -25f)
            {
                return false;
            }
            Rectangle rectangle;
            // The animation manager's per-animation table picks the strike box. Codes 3 and 4
            // share KickRectangle, 6 and 7 share KickRectangleFlip, and any unlisted code falls
            // back to KickRectangle.
            int num2 = Global.AnimationManager.AnimationStrikeBox[sprite.Playing];
            switch (num2)
            {
                case 1:
                    rectangle = PunchRectangle;
                    break;
                case 2:
                    rectangle = ElbowRectangle;
                    break;
                case 3:
                    rectangle = KickRectangle;
                    break;
                case 4:
                    rectangle = KickRectangle;
                    break;
                case 5:
                    rectangle = SwingBluntRectangle;
                    // The blunt swing adds 3 on top of any dash multiplier. For example, Strength
                    // 4 while dashing gives 4 × 5 + 3 = 23.
                    num += 3;
                    break;
                case 6:
                    rectangle = KickRectangleFlip;
                    break;
                case 7:
                    rectangle = KickRectangleFlip;
                    break;
                case 8:
                    rectangle = JumpKickRectangle;
                    // The jump kick replaces the damage outright, so a dash multiplier is
                    // discarded: Strength 4 gives 8.
                    num = Strength * 2;
                    break;
                default:
                    rectangle = KickRectangle;
                    break;
            }
            if (isBoss)
            {
                // Bosses replace every adjustment above with BossRage applied to the base
                // Strength.
                num = (int)BossRage((float)Strength);
            }
            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    // A player is hit only if this person's Y is less than 12 below the player's
                    // Y. Animation 77 cannot hit while velocityZ is negative.
                    if (player.TargetRectangle.Intersects(rectangle) && (Position.Y < player.Position.Y + 12f) && (sprite.Playing != 77 || !(velocityZ < 0f)))
                    {
                        player.Hit(num, false, this, null, KnockBackOpponent, true, false, false);
                        // A kick-outline dash (animation 71) ends as soon as it connects.
                        if (sprite.Playing == 71)
                        {
                            EndDashAttack(true);
                        }
                        return true;
                    }
                }
                // Enemies strike non-enemy persons only after no player was hit. The first
                // overlapping one takes the hit.
                foreach (Person person in fightscene.Persons)
                {
                    if (person.IsEnemy || !person.TargetRectangle.Intersects(rectangle))
                    {
                        continue;
                    }
                    person.Hit(null, this, null, num, 0.05f, 1, true, 51);
                    if (sprite.Playing == 71)
                    {
                        EndDashAttack(true);
                    }
                    return true;
                }
            }
            else
            {
                // Non-enemies strike only enemy persons, again stopping at the first hit.
                foreach (Person person2 in fightscene.Persons)
                {
                    if (person2.IsEnemy && person2.TargetRectangle.Intersects(rectangle))
                    {
                        person2.Hit(null, this, null, num, 0.05f, 1, true, 50);
                        if (sprite.Playing == 71)
                        {
                            EndDashAttack(true);
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Lets an enemy grab the first grabbable player in front of it. It returns true whenever a
        /// player was found, even if that player was hit instead of grabbed.
        /// </summary>
        public bool TestGrabCollisions()
        {
            sprite.FrameIndexReset = false;
            int num;
            Rectangle punchRectangle;
            // Both facings use PunchRectangle. Only the grab direction changes: -1 when unflipped
            // and 1 when flipped, passed to GrabbedByPerson.
            if (flip == SpriteEffects.None)
            {
                punchRectangle = PunchRectangle;
                num = -1;
            }
            else
            {
                punchRectangle = PunchRectangle;
                num = 1;
            }
            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    // The player must be alive, not already held, not down and hittable, or the
                    // grab is not attempted.
                    if (player.IsAlive && !player.IsHeldByPerson && !player.IsDown && player.CanBeHit && player.TargetRectangle.Intersects(punchRectangle))
                    {
                        // A player holding a non-blunt object, or holding a person overhead, takes
                        // a 10-damage hit instead of being grabbed.
                        if (player.IsHoldingObject && !player.LiftedObject.IsBlunt)
                        {
                            player.Hit(10, false, this, null, KnockBackOpponent, true, false, false);
                        }
                        else if (player.IsHoldingPersonOverhead)
                        {
                            player.Hit(10, false, this, null, KnockBackOpponent, true, false, false);
                        }
                        else
                        {
                            // A successful grab links both sides. The player records this person,
                            // and this person stores the player, switches to holdingplayer and
                            // sets stateTime to 10.
                            player.GrabbedByPerson(this, 100, num, -5);
                            holdingthisplayer = player;
                            isHoldingPlayer = true;
                            currentstate = PersonState.holdingplayer;
                            stateTime = 10f;
                        }
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Makes an enemy on the ground pick up a nearby liftable object, switching its idle, walk,
        /// run and jump animations to the set for that object kind.
        /// </summary>
        public bool TestLiftCollision()
        {
            // Non-enemies, persons already holding something, cocktail throwers, bodysize 3,
            // grab-and-stab types, suicide bombers, followers and persons off the ground never
            // pick up.
            if (!IsEnemy || isHoldingObject || throwscocktails || bodysize == 3 || grabandstab || suicidebombing > 0 || !isOnGround || follows > 0)
            {
                return false;
            }
            // The pickup goes ahead only when the scene's roll is at most picksupobjects, so a
            // higher value makes pickups more frequent.
            if (fightscene.GetRandom() > picksupobjects)
            {
                return false;
            }
            foreach (Object @object in fightscene.Objects)
            {
                // Knives and objects held by anyone or inactive are skipped. Only the first object
                // whose LiftRectangle overlaps is considered.
                if (!@object.IsHeldByPerson && !@object.IsHeldByPlayer && @object.IsActive && @object.IsLiftable && !@object.IsKnife && CollisionRectangle.Intersects(@object.LiftRectangle))
                {
                    if (@object.IsBlunt)
                    {
                        // A bodysize-1 person refuses blunt objects. The return ends the scan, so
                        // no other overlapping object is tried on this call.
                        if (bodysize == 1)
                        {
                            return false;
                        }
                        sprite.PlayAnimation(level, fightAnimation, 35);
                        idleanimation = 22;
                        walkanimation = 23;
                        runanimation = 23;
                        jumpanimation = 22;
                        @object.PersonHold(this, 0, -5);
                        heldobject = @object;
                        isHoldingObject = true;
                        return true;
                    }
                    else
                    {
                        if (@object.IsGun)
                        {
                            // Guns are refused by bodysize 1 or when likesguns is below 1, which
                            // also ends the scan.
                            if (bodysize == 1 || likesguns < 1)
                            {
                                return false;
                            }
                            sprite.PlayAnimation(level, fightAnimation, 76);
                            idleanimation = 57;
                            walkanimation = 58;
                            runanimation = 58;
                            jumpanimation = 57;
                            @object.PersonHold(this, 0, -5);
                            heldobject = @object;
                            isHoldingObject = true;
                            return true;
                        }
                        // Any other liftable, non-knife object uses the generic carry animations.
                        sprite.PlayAnimation(level, fightAnimation, 11);
                        idleanimation = 12;
                        walkanimation = 13;
                        runanimation = 13;
                        jumpanimation = 12;
                        @object.PersonHold(this, 0, -5);
                        heldobject = @object;
                        isHoldingObject = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses and starts an attack when a target is within close range (ProximityRectangle)
        /// or, for enemies vs players only, the wider BigProximityRectangle. Inactive, down,
        /// docile, waiting or talking persons reset all three timers to 3 and do nothing.
        /// </summary>
        public bool TestProximity()
        {
            if (!IsAlive || IsDown || isDocile || currentstate == PersonState.waitforrange || currentstate == PersonState.talk)
            {
                senseTime = 3f;
                senseTime2 = 3f;
                stateTime = 3f;
                return false;
            }
            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    // A player is considered only while its current animation is marked hittable
                    // in its own animation table.
                    if (player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                    {
                        if (player.BoundingRectangle.Intersects(ProximityRectangle) && !player.IsHeldByPerson)
                        {
                            // Close contact cancels a running charge, and a close-range bomber
                            // threatens before the attack choice.
                            if (sprite.Playing == chargeAnimation)
                            {
                                EndDashAttack(true);
                            }
                            if (explodesclose && suicidebombing > 0)
                            {
                                ThreatenSuicide(false);
                            }
                            // Attack priority: a blunt swing first, then the type-specific attacks
                            // for types 198, 91 and 96, then baton, then gun. A held knife skips
                            // the throw branch and falls to the fast attack or kick below.
                            if (isHoldingObject && heldobject.IsBlunt)
                            {
                                SwingBlunt();
                            }
                            else if (type == 198)
                            {
                                SwamiAttacks();
                            }
                            else if (type == 91)
                            {
                                FrenchieAttacks(player);
                            }
                            else if (type == 96)
                            {
                                BrotherAntlersAttacks(player);
                            }
                            else if (isHoldingObject && heldobject.IsBaton)
                            {
                                SwingBaton();
                            }
                            else if (isHoldingObject && heldobject.IsGun)
                            {
                                int random = fightscene.GetRandom();
                                // A roll under 50 fires the gun; anything else kicks.
                                if (random < 50)
                                {
                                    StartShootGun();
                                }
                                else
                                {
                                    Kick();
                                }
                            }
                            else if (isHoldingObject && !heldobject.IsKnife)
                            {
                                ThrowObject();
                            }
                            else
                            {
                                int random2 = fightscene.GetRandom();
                                // A roll under 70 gives a fast attack; otherwise a kick.
                                if (random2 < 70)
                                {
                                    FastAttack(player.IsHeldByPerson);
                                }
                                else
                                {
                                    Kick();
                                }
                            }
                            return true;
                        }
                    }
                    // The wider range is checked even for a player already handled by the close
                    // test, but that case has returned by now.
                    if (player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing] && player.BoundingRectangle.Intersects(BigProximityRectangle) && !player.IsHeldByPerson)
                    {
                        if (explodesfar && suicidebombing > 0)
                        {
                            ThreatenSuicide(false);
                        }
                        // Holding a throwable object throws it. Holding anything does not return
                        // here, so the scan continues to later players and to persons.
                        if (isHoldingObject)
                        {
                            if (!heldobject.IsBlunt && !heldobject.IsKnife && !heldobject.IsBaton && !heldobject.IsGun && !heldobject.IsMolotov)
                            {
                                ThrowObject();
                            }
                        }
                        else
                        {
                            // Jump or flash kick takes precedence over the spin dash, which is
                            // skipped while already dash-attacking. A charge is rolled only when
                            // neither applies. Calling dogs and scorpions happens in addition to
                            // these.
                            if (attack_jumpkick > 0 || attack_flashkick > 0)
                            {
                                CockJumpingDashKick();
                            }
                            else if (attack_spindash > 0 && currentstate != PersonState.dashattacking)
                            {
                                CockSpinningDashKick();
                            }
                            else if (charge_probability > fightscene.GetRandom())
                            {
                                StartHugeCharge();
                            }
                            if (callingdogs > 0)
                            {
                                CallDogs();
                            }
                            if (callingscorpions > 0)
                            {
                                CallScorpions();
                            }
                            return true;
                        }
                    }
                }
                foreach (Person person in fightscene.Persons)
                {
                    // Enemies attack alive, non-hoisted, non-enemy persons in close range whose
                    // animation the global table marks hittable.
                    if (!person.IsEnemy && Global.AnimationManager.AnimationPersonCanBeHit[person.Sprite.Playing] && person.IsAlive && person.BoundingRectangle.Intersects(ProximityRectangle) && !person.IsHoisted)
                    {
                        if (isHoldingObject && heldobject.IsBlunt)
                        {
                            SwingBlunt();
                        }
                        else if (isHoldingObject && heldobject.IsBaton)
                        {
                            SwingBaton();
                        }
                        else if (isHoldingObject && heldobject.IsGun)
                        {
                            int random3 = fightscene.GetRandom();
                            if (random3 < 50)
                            {
                                StartShootGun();
                            }
                            else
                            {
                                Kick();
                            }
                        }
                        else
                        {
                            // Random.Next(10) yields 0 to 9, so values 0 to 6 (70 percent) give a
                            // fast attack and 7 to 9 a kick.
                            Random random4 = new Random();
                            int num = random4.Next(10);
                            if (num < 7)
                            {
                                FastAttack(person.IsHoisted);
                            }
                            else
                            {
                                Kick();
                            }
                        }
                        return true;
                    }
                }
            }
            // Enemies stop here. Only non-enemies go on to look for enemy persons.
            if (isEnemy)
            {
                return false;
            }
            foreach (Person person2 in fightscene.Persons)
            {
                // Mirrors the enemy-versus-person choice, with targets restricted to enemy
                // persons.
                if (Global.AnimationManager.AnimationPersonCanBeHit[person2.Sprite.Playing] && person2.IsEnemy && person2.IsAlive && person2.BoundingRectangle.Intersects(ProximityRectangle) && !person2.IsHoisted)
                {
                    if (isHoldingObject && heldobject.IsBlunt)
                    {
                        SwingBlunt();
                    }
                    else if (isHoldingObject && heldobject.IsBaton)
                    {
                        SwingBaton();
                    }
                    else if (isHoldingObject && heldobject.IsGun)
                    {
                        int random5 = fightscene.GetRandom();
                        if (random5 < 50)
                        {
                            StartShootGun();
                        }
                        else
                        {
                            Kick();
                        }
                    }
                    else
                    {
                        Random random6 = new Random();
                        int num2 = random6.Next(10);
                        if (num2 < 7)
                        {
                            FastAttack(person2.IsHoisted);
                        }
                        else
                        {
                            Kick();
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Starts a ranged attack on a player in BigProximityRectangle. Unlike TestProximity it
        /// does not exclude the talk state.
        /// </summary>
        public bool TestRangeProximity()
        {
            if (!IsAlive || IsDown || isDocile || currentstate == PersonState.waitforrange)
            {
                senseTime = 3f;
                senseTime2 = 3f;
                stateTime = 3f;
                return false;
            }
            // Type 95 runs its boss attacks and then continues with the generic checks below.
            if (type == 95)
            {
                PrisonBossAttacks();
            }
            if (type == 92)
            {
                // Types 92 and 96 attack the player at CurrentPlayerTarget and return without
                // scanning players.
                StabbyRangeAttacks(fightscene.Players[CurrentPlayerTarget]);
                return true;
            }
            if (type == 96)
            {
                BrotherAntlersRangeAttacks(fightscene.Players[CurrentPlayerTarget]);
                return true;
            }
            if (isEnemy)
            {
                foreach (Player player in fightscene.Players)
                {
                    if (player.Sprite.Animation.AnimationPlayerCanBeHit[player.Sprite.Playing])
                    {
                        if (player.BoundingRectangle.Intersects(BigProximityRectangle) && !player.IsHeldByPerson)
                        {
                            if (explodesfar && suicidebombing > 0)
                            {
                                ThreatenSuicide(false);
                            }
                            // A throwable held object is thrown, and a held gun fires with
                            // senseTime2 refilled to its maximum. This held branch never returns,
                            // so a later player may trigger another action on the same call.
                            if (isHoldingObject)
                            {
                                if (!heldobject.IsBlunt && !heldobject.IsKnife && !heldobject.IsBaton && !heldobject.IsGun && !heldobject.IsMolotov)
                                {
                                    ThrowObject();
                                }
                                else if (IsHoldingObject && heldobject.IsGun)
                                {
                                    StartShootGun();
                                    senseTime2 = maxsenseTime2;
                                }
                            }
                            else
                            {
                                // Dash kicks take precedence. Otherwise sky rockets and then
                                // rockets are each rolled separately, and either one returns
                                // immediately.
                                if (attack_jumpkick > 0 || attack_flashkick > 0)
                                {
                                    CockJumpingDashKick();
                                }
                                else if (attack_spindash > 0)
                                {
                                    CockSpinningDashKick();
                                }
                                else
                                {
                                    if (fightscene.GetRandom() < firesskyrockets)
                                    {
                                        StartFireSkyRockets();
                                        return true;
                                    }
                                    if (fightscene.GetRandom() < firesrockets)
                                    {
                                        StartFireRockets();
                                        return true;
                                    }
                                }
                                // After the dash or rocket choice, a charge or a type-specific
                                // ranged attack may also start on the same call.
                                if (charge_probability > fightscene.GetRandom())
                                {
                                    StartHugeCharge();
                                }
                                else if (type == 91)
                                {
                                    FrenchieRangeAttacks(player);
                                }
                                else if (type == 92)
                                {
                                    StabbyRangeAttacks(player);
                                }
                                // A projectile may then be thrown as well. Type 2 throws a rock
                                // and sets senseTime2 to half its maximum. A cocktail is lit only
                                // when FlameAllowed permits.
                                if (type == 2)
                                {
                                    ThrowRock();
                                    senseTime2 = maxsenseTime2 / 2f;
                                }
                                else if (throwsninjastars && !isHoldingObject)
                                {
                                    ThrowRock();
                                }
                                else if (throwscocktails)
                                {
                                    if (FlameAllowed())
                                    {
                                        LightCocktail();
                                        senseTime2 = maxsenseTime2;
                                    }
                                }
                                else if (throwsgrenades)
                                {
                                    ThrowGrenade();
                                }
                                // Reaching here returns true even when no projectile or charge was
                                // started.
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Cuts senseTime to 0.01 and raises counterattacknext; both are read by code outside these
        /// methods.
        /// </summary>
        public void SetCounterAttack()
        {
            senseTime = 0.01f;
            counterattacknext = true;
        }

        /// <summary>
        /// Maps one scene roll to one of seven swoosh sounds in bands of 14. For example, a roll of
        /// 30 gives index 2, and 84 or more gives index 6. Pan is always centred and volume is half
        /// the effects volume.
        /// </summary>
        public void PlaySwooshSound()
        {
            int num = 0;
            int pan = 0;
            num = fightscene.GetRandom();
            if (num < 14)
            {
                num = 0;
            }
            else if (num < 28)
            {
                num = 1;
            }
            else if (num < 42)
            {
                num = 2;
            }
            else if (num < 56)
            {
                num = 3;
            }
            else if (num < 70)
            {
                num = 4;
            }
            else if (num < 84)
            {
                num = 5;
            }
            else
            {
                num = 6;
            }
            pan = 0;
            Global.ScreenManager.PlaySound(Global.ScreenManager.swooshsounds[num], 0.5f * Global.SoundEffectsVolume, pan, 0f, false, false, false, true);
        }

        /// <summary>
        /// Plays the cue for an event number. Numbers 1 to 13 each have an effect, and any other
        /// number does nothing. All cues are muted while the pause menu shows, except during the
        /// dojo pause.
        /// </summary>
        public void PlayAnimationSound(int number)
        {
            if (Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                return;
            }
            if (number == 1)
            {
                int random = fightscene.GetRandom();
                // Repeated subtraction reduces the roll into 0 to 11 for the twelve hit sounds.
                // For example, 27 becomes 15 and then 3.
                while (random > 11)
                {
                    random -= 12;
                }
                Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[random], 0.5f * Global.SoundEffectsVolume * 1f, 0f, 0f, false, true, false, false);
            }
            if (number == 2)
            {
                fightscene.StartVibrationAllPlayers(250, 0.5f, 0f);
                fightscene.Shake(5);
            }
            if (number == 3)
            {
                fightscene.Shake(5);
                Global.ScreenManager.PlaySound(Global.ScreenManager.footstepsounds[0], 0.1f * Global.SoundEffectsVolume, -0.5f, 0f, false, false, false, false);
                fightscene.reuseParticleFromPool(ParticleType.dust1, position, new Vector2(0f, 0f), 0f, Color.White * 0.5f, 0.4f, 0.2f);
            }
            if (number == 4)
            {
                fightscene.Shake(5);
                Global.ScreenManager.PlaySound(Global.ScreenManager.footstepsounds[1], 0.1f * Global.SoundEffectsVolume, -0.5f, 0f, false, false, false, false);
                fightscene.reuseParticleFromPool(ParticleType.dust1, position, new Vector2(0f, 0f), 0f, Color.White * 0.5f, 0.4f, 0.2f);
            }
            if (number == 5)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemydash, 0.5f * Global.SoundEffectsVolume, -0.5f, 0f, false, false, false, false);
            }
            if (number == 6)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemystab, 0.5f * Global.SoundEffectsVolume, -0.5f, 0f, false, false, false, false);
            }
            if (number == 7)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemystomp, 0.5f * Global.SoundEffectsVolume, -0.5f, 0f, false, false, false, false);
            }
            // Blood sprays to the left when not facing left, and to the right otherwise, 30 units
            // above the feet.
            if (number == 8)
            {
                if (!FacingLeft)
                {
                    fightscene.reuseObjectFromPool(ObjectType.bloodsprayleft1, position - new Vector2(0f, 30f), false, null);
                }
                else
                {
                    fightscene.reuseObjectFromPool(ObjectType.bloodsprayright1, position - new Vector2(0f, 30f), false, null);
                }
            }
            if (number == 9)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.drillsound, 0.25f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
            }
            if (number == 10)
            {
                Global.ScreenManager.PlaySound(Global.ScreenManager.enemybigfootstep, 0.5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                fightscene.StartVibrationAllPlayers(250, 0.5f, 0f);
                fightscene.Shake(5);
                float num2 = 1f;
                // The dust drift direction follows the facing: +1 unflipped and -1 when flipped
                // horizontally.
                if (flip == SpriteEffects.FlipHorizontally)
                {
                    num2 = -1f;
                }
                fightscene.reuseParticleFromPool(ParticleType.dust1, position, new Vector2(num2, 0f), 0f, Color.White, 0.8f, 0.8f);
                fightscene.reuseParticleFromPool(ParticleType.dust1, position + new Vector2(num2 * 5f, -5f), new Vector2(num2, 0f), 0f, Color.White, 0.8f, 0.5f);
                fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(0f, 3f), new Vector2(1f, -1f), 3f, Color.White * 0.5f, 0.4f, 0.4f);
            }
            if (number == 11)
            {
                HurtDialog();
            }
            if (number == 13)
            {
                fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(0f, 3f), new Vector2(1f, -1f), 3f, Color.White * 0.5f, 0.4f, 0.4f);
            }
            else if (number == 12)
            {
                PlaySwooshSound();
            }
        }
        /// <summary>
        /// Only a roll under 10 says anything. A second roll then picks downdialog1 below 50 and
        /// downdialog2 otherwise.
        /// </summary>
        private void HurtDialog()
        {
            if (fightscene.GetRandom() < 10)
            {
                if (fightscene.GetRandom() < 50)
                {
                    AddDownDialog(downdialog1);
                    return;
                }
                AddDownDialog(downdialog2);
            }
        }

        private void MercyDialog()
        {
        }

        /// <summary>
        /// Health is capped at maxhealth, but the floating text shows the full quantity. For
        /// example, health 90, max 100 and quantity 25 give health 100 and a "25" shown 40 units
        /// above.
        /// </summary>
        public void FirstAid(int quantity)
        {
            health = System.Math.Min(health + quantity, maxhealth);
            FightScene.AddHealthPoints(Position + new Vector2(0f, -40f), quantity);
        }

        /// <summary>
        /// Same capping and display as FirstAid.
        /// </summary>
        public void Heal(int quantity)
        {
            health = System.Math.Min(health + quantity, maxhealth);
            FightScene.AddHealthPoints(Position + new Vector2(0f, -40f), quantity);
        }

        /// <summary>
        /// Draws the person with a flashing colour while hurt or electrified, then draws the life
        /// bar when enabled. Persons that are not alert or are vaporized are not drawn.
        /// </summary>
        public virtual void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!IsAlert || IsVaporized)
            {
                return;
            }
            // The colour is updated only when no pause menu shows, so the flash freezes on its
            // last colour during a pause.
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                if (IsHurt || IsElectrified)
                {
                    // The flash steps through 4 columns about 3.33 times a second. At 1.5 seconds
                    // the step is 5.0, giving column 1. Hurt uses row 0 and takes precedence over
                    // electrified, which uses row 1.
                    float flashstep = (float)gameTime.TotalGameTime.TotalSeconds / 6f * 20f;
                    int flashcolumn = (int)flashstep % 4;
                    int flashrow;
                    if (IsHurt)
                    {
                        flashrow = 0;
                    }
                    else
                    {
                        flashrow = 1;
                    }
                    currentPersonColor = flashColors[flashrow, flashcolumn];
                }
                else
                {
                    currentPersonColor = tint;
                }
            }
            float layer;
            // The depth layer leaves out PositionZ, so jumping or being lifted moves the sprite on
            // screen without changing its draw order against others.
            layer = Position.Y + bodysizedrawoffset + falldepthoffset;
            Vector2 drawposition = new Vector2(Position.X, Position.Y + PositionZ + bodysizedrawoffset);
            if (thrownystart > 0f)
            {
                // While thrown, a positive thrownystart replaces the layer and keeps the depth
                // from the start of the throw.
                layer = thrownystart;
            }
            if (freezeframe > -1)
            {
                // While frozen on a frame, the layer follows the holder's Y plus that holder's
                // per-frame object layer offset, so heldby must be set whenever freezeframe is 0
                // or more.
                layer = heldby.Position.Y + heldby.Sprite.Animation.ObjectLayerOffsetArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex] + falldepthoffset;
            }
            sprite.Draw(gameTime, spriteBatch, drawposition, flip, currentPersonColor, 0f, layer, freezeframe);
            // Life bars are hidden for bosses, dead persons, NeverShowLifeBar, the waitforrange
            // and talk states, and auto-scroll. The red bar gets a slightly higher layer than the
            // orange backing.
            if ((AlwaysShowLifeBar || Global.ShowEnemyLifeBars) && IsAlive && !isBoss && !NeverShowLifeBar && currentstate != PersonState.waitforrange && currentstate != PersonState.talk && !fightscene.IsAutoScroll)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, MaxLifeBarRectangle, new Rectangle(0, 0, 1, 1), Color.DarkOrange, 0f, new Vector2(0f, 0f), SpriteEffects.None, layer + 1f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, LifeBarRectangle, new Rectangle(0, 0, 1, 1), Color.Red, 0f, new Vector2(0f, 0f), SpriteEffects.None, layer + 1.0001f);
            }
        }

        /// <summary>
        /// Repeats Draw's layer rules and life bars but draws through sprite.Draw2 in plain white,
        /// with no flash colour update.
        /// </summary>
        public virtual void Draw2(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!IsAlert || IsVaporized)
            {
                return;
            }
            float layer;
            layer = Position.Y + bodysizedrawoffset + falldepthoffset;
            Vector2 drawposition = new Vector2(Position.X, Position.Y + PositionZ + bodysizedrawoffset);
            if (thrownystart > 0f)
            {
                layer = thrownystart;
            }
            if (freezeframe > -1)
            {
                layer = heldby.Position.Y + heldby.Sprite.Animation.ObjectLayerOffsetArray[heldby.Sprite.Playing][heldby.Sprite.FrameIndex] + falldepthoffset;
            }
            sprite.Draw2(gameTime, spriteBatch, drawposition, flip, Color.White, 0f, layer, freezeframe);
            if ((AlwaysShowLifeBar || Global.ShowEnemyLifeBars) && IsAlive && !isBoss && !NeverShowLifeBar && currentstate != PersonState.waitforrange && currentstate != PersonState.talk && !fightscene.IsAutoScroll)
            {
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, MaxLifeBarRectangle, new Rectangle(0, 0, 1, 1), Color.DarkOrange, 0f, new Vector2(0f, 0f), SpriteEffects.None, layer + 1f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, LifeBarRectangle, new Rectangle(0, 0, 1, 1), Color.Red, 0f, new Vector2(0f, 0f), SpriteEffects.None, layer + 1.0001f);
            }
        }

        /// <summary>
        /// Passes the number on to the sprite's PersonNumber.
        /// </summary>
        public void StorePersonNumber(int num)
        {
            sprite.PersonNumber = num;
        }
    }
}

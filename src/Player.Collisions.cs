/*
 * Runs this player's collision checks against the fight scene's other players, traps, pits, drones
 * and persons, and returns whether something was hit. TestReviveCollisions matches another
 * overlapping player's action against CurrentReviveButton, and keeps three hold flags between
 * calls so a held button counts only on the call it is first pressed. TestTrapCollisions handles
 * only the first active harmful trap it overlaps, and falls back to TestPitCollisions when the
 * current animation cannot be hit. TestDroneCollisions hits drones, and TestStrikeWarn warns
 * persons inside the strike-warning rectangle for the way the player faces.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace ValtaRa
{
    partial class Player
    {
        /// <summary>
        /// Only the first player that passes every check is handled, because the method returns
        /// true inside the loop. That player must be alive, on the ground and not held.
        /// </summary>
        public bool TestReviveCollisions()
        {
            foreach (Player player in fightscene.Players)
            {
                if (player != this)
                {
                    if (player.IsAlive)
                    {
                        if (player.IsOnGround)
                        {
                            if (!player.isHeldByPerson)
                            {
                                // The other player passes only if their Y is less than this Y + 1.
                                // For example, with this Y at 100, 100.5 passes and 101 fails.
                                if (Position.Y + 1f > player.Position.Y)
                                {
                                    if (CollisionRectangle.Intersects(player.CollisionRectangle))
                                    {
                                        // The other player's action is compared with the prompted
                                        // button. The right action advances progress and starts
                                        // that player meditating. In cases b, x and y, a new press
                                        // of a wrong button picks a new button and sets progress
                                        // back to 0.
                                        switch (CurrentReviveButton)
                                        {
                                            // Case a needs only jumping. It does not check
                                            // ReviveButtonTimer and never changes the button.
                                            case revivebuttons.a:
                                                if (player.jumping)
                                                {
                                                    AdvanceReviveProgress(player);
                                                    player.StartMeditating();
                                                    break;
                                                }
                                                break;
                                            case revivebuttons.b:
                                                // Progress counts only while ReviveButtonTimer is
                                                // below MaxDownTime and grabbing is the only one of
                                                // the three actions held.
                                                if (player.grabbing)
                                                {
                                                    if (ReviveButtonTimer < MaxDownTime)
                                                    {
                                                        if (!player.kicking && !player.punching)
                                                        {
                                                            AdvanceReviveProgress(player);
                                                            player.StartMeditating();
                                                        }
                                                    }
                                                }
                                                if (ReviveButtonTimer < MaxDownTime)
                                                {
                                                    // A wrong button counts only if it was not already
                                                    // held on the last call. If kicking is still held
                                                    // from before, it does not change the button again.
                                                    // Grabbing together with a new kick gives no
                                                    // progress and changes the button.
                                                    if ((player.kicking && !holdyrevive) || (player.punching && !holdxrevive))
                                                    {
                                                        ChangeReviveButton();
                                                        ReviveButtonProgess = 0;
                                                    }
                                                }
                                                break;
                                            case revivebuttons.x:
                                                if (player.punching)
                                                {
                                                    if (ReviveButtonTimer < MaxDownTime)
                                                    {
                                                        if (!player.kicking && !player.grabbing)
                                                        {
                                                            AdvanceReviveProgress(player);
                                                            player.StartMeditating();
                                                        }
                                                    }
                                                }
                                                if (ReviveButtonTimer < MaxDownTime)
                                                {
                                                    if ((player.kicking && !holdyrevive) || (player.grabbing && !holdbrevive))
                                                    {
                                                        ChangeReviveButton();
                                                        ReviveButtonProgess = 0;
                                                    }
                                                }
                                                break;
                                            case revivebuttons.y:
                                                if (player.kicking)
                                                {
                                                    if (ReviveButtonTimer < MaxDownTime)
                                                    {
                                                        if (!player.punching && !player.grabbing)
                                                        {
                                                            AdvanceReviveProgress(player);
                                                            player.StartMeditating();
                                                        }
                                                    }
                                                }
                                                if (ReviveButtonTimer < MaxDownTime)
                                                {
                                                    if ((player.grabbing && !holdbrevive) || (player.punching && !holdxrevive))
                                                    {
                                                        ChangeReviveButton();
                                                        ReviveButtonProgess = 0;
                                                    }
                                                }
                                                break;

                                        }
                                        // The hold flags remember the buttons held now, so on
                                        // the next call a button still held is not a new press.
                                        holdbrevive = player.grabbing;
                                        holdxrevive = player.punching;
                                        holdyrevive = player.kicking;
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // No teammate is reviving, so no button is held over to the next call.
            holdbrevive = false;
            holdxrevive = false;
            holdyrevive = false;
            return false;
        }

        public bool TestTrapCollisions()
        {
            // Returns false without testing anything when the player is already hurt by a trap,
            // off the ground, or an enemy.
            if (IsHurtByTrap) { return false; }
            if (!IsOnGround) { return false; }
            if (IsEnemy) { return false; }
            // If the current animation cannot be hit, only pits are tested and false is returned.
            // The exception is heavyhit, which still goes on to the trap loop.
            if (!sprite.Animation.AnimationPlayerCanBeHit[sprite.Playing])
            {
                if (sprite.Playing != (int)FightModels.heavyhit)
                {
                    TestPitCollisions();
                    return false;
                }
            }
            // The loop returns on the first active harmful trap that overlaps, so at most one trap
            // acts per call.
            foreach (Trap trap in fightscene.Traps)
            {
                if (trap.IsActive())
                {
                    if (trap.HurtsPlayer)
                    {
                        Rectangle BB = CollisionRectangle;
                        if (BB.Intersects(trap.CollisionRectangle))
                        {
                            // The perk is in column 14 of this player type's PerksUnlocked row and
                            // counts as on when that entry is 1. Debug mode turns it on as well.
                            bool MartialArts = Global.playerglobals[(int)logicalgamerindex].PerksUnlocked[(int)type, 14] == 1 || Global.DebugMode;
                            // A pit trap drops the player without calling Hit and without setting
                            // hurtbytrapTime.
                            if (trap.Type == TrapType.pit)
                            {
                                FallIntoPit();
                                return true;
                            }
                            // Damage starts at the trap's own value. With the perk, fire and
                            // permafire set it to 5 and fireline sets it to 13, replacing the trap
                            // value instead of taking part of it away.
                            int hurt = trap.Damage;
                            if (trap.Type == TrapType.fire || trap.Type == TrapType.permafire)
                            {
                                if (MartialArts)
                                {
                                    hurt = 5;
                                }
                            }
                            if (trap.Type == TrapType.fireline)
                            {
                                if (MartialArts)
                                {
                                    hurt = 13;
                                }
                            }
                            Hit(hurt, bothfall: true);
                            if(trap.Type == TrapType.spikes)
                            {
                                // Blood starts only when the effect is not already playing, 7
                                // units toward smaller Y from the player's position.
                                if (!bloodspurt.IsActive)
                                {
                                    bloodspurt.ActivateWithPosition(Position - new Vector2(0, 7));
                                }
                                StartVibration(250, 0f, 0.75f);
                            }
                            if (trap.Type == TrapType.steamvent)
                            {
                                StartVibration(250, 0.5f, 0f);
                            }
                            if (trap.Type == TrapType.mine)
                            {
                                // The explosion comes from the scene's object pool, placed 30
                                // units toward larger Y from the player's position.
                                fightscene.reuseObjectFromPool(ObjectType.explosion, new Vector2(Position.X, Position.Y + 30), false, null);
                                StartVibration(250, 0.5f, 0f);
                                FightScene.Shake(5);
                                //show explosion
                                trap.Explode();
                                // Volume is 0.25 times the sound effects volume times the
                                // multiplayer suppression factor, and panned by the player's
                                // position.
                                Global.ScreenManager.PlaySound(Global.ScreenManager.bombexplodesound, 0.25f * (float)Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan(), false, false, false, false);
                            }
                            // The trap timer is 2, or 2.5 for spikes.
                            hurtbytrapTime = 2f;
                            if (trap.Type == TrapType.spikes)
                            {
                                hurtbytrapTime += 0.5f;
                            }
                        return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool TestPitCollisions()
        {
            if (!IsOnGround) { return false; }
            // Once the scene is permanently completed, pits have no effect.
            if (fightscene.PermanentlyCompleted) { return false; }
            // Pits come from their own list, fightscene.Pits, not from Traps. This is the path
            // used when the trap test skips traps because the animation cannot be hit.
            foreach (Trap pit in fightscene.Pits)
            {

                if (CollisionRectangle.Intersects(pit.CollisionRectangle))
                {
                    FallIntoPit();
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Hits every drone the player overlaps, passing the player's position, yet always returns
        /// false.
        /// </summary>
        public bool TestDroneCollisions()
        {
            foreach (Drone drone in fightscene.Drones)
            {
                if (CollisionRectangle.Intersects(drone.CollisionRectangle))
                {
                    drone.Hit(Position);
                    
                }
            }
            return false;
        }


        

        public void TestStrikeWarn()
        {

            Rectangle BB;
            // Facing chooses the rectangle: no flip uses StrikeWarnRectangle, any other value uses
            // the flipped one.
            if (flip == SpriteEffects.None)
            {
                BB = StrikeWarnRectangle;
            }
            else
            {
                BB = StrikeWarnRectangleFlip;
            }
            // Every overlapping person is warned, not only the first, and is passed this player as
            // the source.
            foreach (Person person in fightscene.Persons)
            {
                if (person.CollisionRectangle.Intersects(BB))
                {
                    person.WarnStrike(this);
                }
            }
        }
    }
}

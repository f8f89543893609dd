/*
 * Handles a player's actions in a fight beyond basic movement. These include coming back after
 * being downed, either directly or through revive button presses, cycling the selected character
 * and HUD on the select screen, and lifting, entering or using world objects. They also cover
 * spotting stomp and body overlaps, rumble, per-player sound volume and pan, and drawing the
 * player with its overlays. Most methods read the fight scene's Objects, Persons, AICharacters and
 * Players lists and the per-gamer Global arrays indexed by logicalgamerindex. Revival runs through
 * ChangeReviveButton and AdvanceReviveProgress, which calls Continue once enough presses are
 * counted. Draw then shows the state the other methods set, such as ReviveButtonTimer,
 * CurrentReviveButton and DownDefusing.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Audio;

namespace ValtaRa
{
    partial class Player
    {
        /// <summary>
        /// Declaration order matters because Draw uses (int)CurrentReviveButton * 20 as the x
        /// offset into ButtonSheet. That gives a=0, b=20, x=40 and y=60, and ChangeReviveButton
        /// only ever picks x or y.
        /// </summary>
        enum revivebuttons { a, b, x, y };

        /// <summary>
        /// Brings a downed player back into the fight. When the scene says CantContinue, nothing
        /// changes. Otherwise the down state is cleared and the gamer is marked active even when
        /// the player is already alive or under cutscene or tutorial control, and in those cases
        /// the method stops right there. A starthealth of -1 leaves health and skill untouched by
        /// this method. Any other value is capped at MaxHealth and also resets skill to 0; for
        /// example, 250 with a MaxHealth of 200 gives health 200.
        /// </summary>
        public void Continue(int starthealth)
        {
            if (this.fightscene.CantContinue)
            {
                return;
            }
            downTime = 0f;
            isDown = false;
            Global.playerisactive[(int)logicalgamerindex] = true;
            if (isAlive || playerControl == PlayerControlState.cutscene || playerControl == PlayerControlState.tutorial)
            {
                return;
            }
            CanBeRevived = false;
            // A held object of Type 47 is flagged for destruction and let go before the
            // character's traits and animations are redefined.
            if (this.isHoldingObject && this.holdingthisobject.Type == 47) {
                this.holdingthisobject.Destroy = true;
                this.isHoldingObject = false;
            }
            DefineCharacteristics(type);
            ResetCharacterAnimation();
            isActive = true;
            // If the player is left or right of the visible viewport, or this is the first start
            // of the level, it respawns 100 px into the viewport, halfway between the Y values of
            // the first two boundary entries. It is drawn 150 px higher, because Draw adds
            // positionz to Y, and starts the jump animation with velocityZ 500. Otherwise it
            // revives in place with animation 10.
            if (position.X < fightscene.ViewportBounds.X || (position.X > (fightscene.ViewportBounds.X + fightscene.ViewportBounds.Width)) || firststartoflevel)
            {
                position.X = fightscene.ViewportBounds.X + 100;
                position.Y = (fightscene.Boundaries[0].y + fightscene.Boundaries[1].y) / 2;
                positionz = -150;
                sprite.PlayAnimation(level, fightAnimation, jumpanimation);
                velocityZ = 500;
            }
            else {
                sprite.PlayAnimation(level, fightAnimation, 10);
                jumping = false;
            }
            // The live-player list is refreshed here and enemy targets are chosen again at the
            // very end, both after this player is active again.
            fightscene.UpdateLivePlayerList();
            // Cleared so that later continues revive in place unless the player is off screen;
            // Deactivate sets it again.
            firststartoflevel = false;
            if (starthealth != -1)
            {
                if (starthealth < MaxHealth)
                {
                    health = starthealth;
                }
                else
                {
                    health = MaxHealth;
                }
                skill = 0;
            }
            // Continuing a player while the scene is failed also continues the scene itself.
            if (fightscene.IsFailed)
            {
                fightscene.Continue();
            }
            fightscene.ChooseEnemyTargets();
        }

        /// <summary>
        /// Moves the selection forward at most once per 300 ms of held input. While the delay timer
        /// is positive, each call only subtracts the frame's elapsed milliseconds. At zero or
        /// below, one step happens and the timer restarts at 300.
        /// </summary>
        public void CharacterAdvance(GameTime gameTime)
        {
            if (characterselectdelaytimer > 0)
            {
                characterselectdelaytimer -= gameTime.ElapsedGameTime.Milliseconds;
                return;
            }
            characterselectdelaytimer = 300;
            if (!Global.HIZBOLLIAMODE)
            {
                // In normal mode the order wraps from alhazardous to drkarate, and locked
                // characters (CharactersUnlocked entry 0) are skipped. The loop ends only on an
                // unlocked entry, so at least one must be unlocked for this player.
                if (type == ValtaRaMember.alhazardous)
                {
                    type = ValtaRaMember.drkarate;
                }
                else
                {
                    type = (ValtaRaMember)(type + 1);
                }
                while (Global.playerglobals[(int)logicalgamerindex].CharactersUnlocked[(int)type] == 0)
                {
                    if (type == ValtaRaMember.alhazardous)
                    {
                        type = ValtaRaMember.drkarate;
                    }
                    else
                    {
                        type = (ValtaRaMember)(type + 1);
                    }
                }
            }
            else
            {
                // In the other mode the order wraps from alhazardous to greenmohamed and unlock
                // state is not checked.
                if (type == ValtaRaMember.alhazardous)
                {
                    type = ValtaRaMember.greenmohamed;
                }
                else
                {
                    type = (ValtaRaMember)(type + 1);
                }
            }
            // The choice is stored as the enum's integer value.
            Global.playercharacter[(int)logicalgamerindex] = (int)type;
            // LastCharacterPlayed mirrors the chosen character.
            Global.playerglobals[this.logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
        }

        /// <summary>
        /// Moves the selection backward, with the same 300 ms gate as CharacterAdvance. In normal
        /// mode, value 0 wraps to wolfman and locked entries are skipped going down. For example,
        /// if type is 0 and wolfman is locked, the loop keeps stepping down from wolfman until it
        /// finds an unlocked one.
        /// </summary>
        public void CharacterBack(GameTime gameTime)
        {
            if (characterselectdelaytimer > 0)
            {
                characterselectdelaytimer -= gameTime.ElapsedGameTime.Milliseconds;
                return;
            }
            characterselectdelaytimer = 300;
            if (!Global.HIZBOLLIAMODE)
            {
                if (type == 0)
                {
                    type = ValtaRaMember.wolfman;
                }
                else
                {
                    type = (ValtaRaMember)(type - 1);
                }
                while (Global.playerglobals[(int)logicalgamerindex].CharactersUnlocked[(int)type] == 0)
                {
                    if (type == 0)
                    {
                        type = ValtaRaMember.wolfman;
                    }
                    else
                    {
                        type = (ValtaRaMember)(type - 1);
                    }
                }
            }
            else
            {
                // In the other mode greenmohamed wraps back to alhazardous, with no unlock check.
                if (type == ValtaRaMember.greenmohamed)
                {
                    type = ValtaRaMember.alhazardous;
                }
                else
                {
                    type = (ValtaRaMember)(type - 1);
                }
            }
            Global.playercharacter[(int)logicalgamerindex] = (int)type;
            Global.playerglobals[this.logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
        }

        /// <summary>
        /// Cycles the HUD layout with the same 300 ms repeat gate, so HudNumber goes 0, 1, 0, 1 as
        /// input is held.
        /// </summary>
        public void SwitchHUD(GameTime gameTime)
        {
            if (hudselectdelaytimer > 0)
            {
                hudselectdelaytimer -= gameTime.ElapsedGameTime.Milliseconds;
                return;
            }
            hudselectdelaytimer = 300;
            Global.playerglobals[(int)logicalgamerindex].HudNumber++;
            if (Global.playerglobals[(int)logicalgamerindex].HudNumber > 1)
            {
                Global.playerglobals[(int)logicalgamerindex].HudNumber = 0;
            }
        }

        /// <summary>
        /// Acts on the first free, active object in scene order that is liftable, a door or
        /// interactable, and whose LiftRectangle overlaps the player's CollisionRectangle. The
        /// branch order is: blunt, knife, gun, enterable door, interactable, then a plain lift. An
        /// overlapping object that fits no branch is passed over and the scan goes on. The method
        /// returns true once a branch acts, and false when none does.
        /// </summary>
        public bool TestLiftCollision()
        {
            foreach (Object worldobject in fightscene.Objects)
            {
                if (!worldobject.IsHeldByPerson && !worldobject.IsHeldByPlayer)
                {
                    if (worldobject.IsActive)
                    {
                        if (worldobject.IsLiftable || worldobject.IsDoor || worldobject.PlayerCanInteractWith)
                        {
                            if (CollisionRectangle.Intersects(worldobject.LiftRectangle))
                            {
                                // Blunt objects set every movement animation to 22 and talk to
                                // 116, so the player moves in the carrying pose. The object is
                                // held at offset (0, -5).
                                if (worldobject.IsBlunt)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, liftbluntanimation);
                                    idleanimation = 22;
                                    walkanimation = 22;
                                    runanimation = 22;
                                    jumpanimation = 22;
                                    talkanimation = 116;
                                    worldobject.PlayerHold(this, 0, -5);
                                    liftedobject = worldobject;
                                    isHoldingObject = true;
                                    return true;
                                }
                                else if (worldobject.IsKnife)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, liftknifeanimation);
                                    idleanimation = holdknifeanimation;
                                    walkanimation = holdknifeanimation;
                                    runanimation = holdknifeanimation;
                                    jumpanimation = holdknifeanimation;
                                    talkanimation = talkknifeanimation;
                                    worldobject.PlayerHold(this, 0, -5);
                                    liftedobject = worldobject;
                                    isHoldingObject = true;
                                    return true;
                                }
                                else if (worldobject.IsGun)
                                {
                                    // Unlike the other lift branches, picking up a gun leaves the
                                    // movement animations as they are.
                                    sprite.PlayAnimation(level, fightAnimation, 107);
                                    worldobject.PlayerHold(this, 0, -5);
                                    liftedobject = worldobject;
                                    isHoldingObject = true;
                                    return true;
                                }
                                else if (worldobject.PlayerCanEnterDoor && !worldobject.DoorIsLocked && !fightscene.IsFading && idleanimation != 148)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 114);
                                    worldobject.OpenDoorToEnter();
                                    // PointsToLevel -2 fades to the next arcade level. -1 fades to
                                    // level complete, and in scene Type 162 it also calls
                                    // LevelComplete(4). Any other value becomes NextLevel together
                                    // with the door's entry point.
                                    if (worldobject.PointsToLevel == -2)
                                    {
                                        fightscene.StartFightSceneFadeOut(FadeOutCases.NextArcadeLevel);
                                    }
                                    else if (worldobject.PointsToLevel == -1)
                                    {
                                        fightscene.StartFightSceneFadeOut(FadeOutCases.LevelComplete);
                                        if (fightscene.Type == 162)
                                        {
                                            fightscene.LevelComplete(4);
                                        }
                                    }
                                    else
                                    {
                                        fightscene.NextLevel = worldobject.PointsToLevel;
                                        fightscene.EntryPoint = worldobject.PointsToLevelEntryPoint;
                                        fightscene.StartFightSceneFadeOut(FadeOutCases.NextLevel);
                                    }
                                    return true;
                                }
                                else if (worldobject.PlayerCanInteractWith)
                                {
                                    // While CantInteract holds, nothing happens, but true is still
                                    // returned, so the scan stops at this object.
                                    if (!CantInteract)
                                    {
                                        // Objects of Type 284 start defusing only if no player in
                                        // the scene is already DownDefusing, and the player then
                                        // goes into the meditation pose. Other objects are used
                                        // through InteractWithObject, with a one-second
                                        // cantinteractTime.
                                        if (worldobject.Type == 284)
                                        {
                                            bool OkToDefuse = true;
                                            foreach (Player p in fightscene.Players)
                                            {
                                                if (p.DownDefusing)
                                                {
                                                    OkToDefuse = false;
                                                }
                                            }
                                            if (OkToDefuse)
                                            {
                                                this.DownDefusing = true;
                                                this.StartMeditating();
                                            }
                                        }
                                        else
                                        {
                                            worldobject.InteractWithObject(playerindex);
                                            cantinteractTime = 1f;
                                            sprite.PlayAnimation(level, fightAnimation, 114);
                                        }
                                    }
                                    return true;
                                }
                                else if (type != ValtaRaMember.kid && !worldobject.IsDoor)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 11);
                                    idleanimation = 12;
                                    talkanimation = 115;
                                    walkanimation = 13;
                                    runanimation = 13;
                                    jumpanimation = 12;
                                    worldobject.PlayerHold(this, 0, -5);
                                    liftedobject = worldobject;
                                    isHoldingObject = true;
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Variant of TestLiftCollision with only the door and interaction branches, so nothing can
        /// be picked up. The door branch skips the idle-148 check, and scene Type 162 passes 5 to
        /// LevelComplete instead of 4.
        /// </summary>
        public bool TestLiftCollisionLastBoss()
        {
            foreach (Object worldobject in fightscene.Objects)
            {
                if (!worldobject.IsHeldByPerson && !worldobject.IsHeldByPlayer)
                {
                    if (worldobject.IsActive)
                    {
                        if (worldobject.IsLiftable || worldobject.IsDoor || worldobject.PlayerCanInteractWith)
                        {
                            if (CollisionRectangle.Intersects(worldobject.LiftRectangle))
                            {
                                if (worldobject.PlayerCanEnterDoor && !worldobject.DoorIsLocked && !fightscene.IsFading)
                                {
                                    sprite.PlayAnimation(level, fightAnimation, 114);
                                    worldobject.OpenDoorToEnter();
                                    if (worldobject.PointsToLevel == -2)
                                    {
                                        fightscene.StartFightSceneFadeOut(FadeOutCases.NextArcadeLevel);
                                    }
                                    else if (worldobject.PointsToLevel == -1)
                                    {
                                        fightscene.StartFightSceneFadeOut(FadeOutCases.LevelComplete);
                                        if (fightscene.Type == 162)
                                        {
                                            fightscene.LevelComplete(5);
                                        }
                                    }
                                    else
                                    {
                                        fightscene.NextLevel = worldobject.PointsToLevel;
                                        fightscene.EntryPoint = worldobject.PointsToLevelEntryPoint;
                                        fightscene.StartFightSceneFadeOut(FadeOutCases.NextLevel);
                                    }
                                    return true;
                                }
                                else if (worldobject.PlayerCanInteractWith)
                                {
                                    if (!CantInteract)
                                    {
                                        if (worldobject.Type == 284)
                                        {
                                            bool OkToDefuse = true;
                                            foreach (Player p in fightscene.Players)
                                            {
                                                if (p.DownDefusing)
                                                {
                                                    OkToDefuse = false;
                                                }
                                            }
                                            if (OkToDefuse)
                                            {
                                                this.DownDefusing = true;
                                                this.StartMeditating();
                                            }
                                        }
                                        else
                                        {
                                            worldobject.InteractWithObject(playerindex);
                                            cantinteractTime = 1f;
                                            sprite.PlayAnimation(level, fightAnimation, 114);
                                        }
                                    }
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the stomp animation it started, or 0 if no downed enemy is under StompRectangle.
        /// Persons are checked first: they must be enemy, down, alive, alert and not in
        /// waitforrange. AICharacters come next and must be enemy, down, alive and not invincible.
        /// </summary>
        public int TestStompCollision()
        {
            foreach (Person person in fightscene.Persons)
            {
                if (person.IsEnemy && person.IsDown && person.IsAlive && person.IsAlert && person.CurrentState != PersonState.waitforrange)
                {
                    Microsoft.Xna.Framework.Rectangle rectangle = this.StompRectangle;
                    if (rectangle.Intersects(person.CollisionRectangle))
                    {
                        // If the player's Y is greater than the target's, stomp-up plays; an equal
                        // or smaller Y gives stomp-down.
                        if (this.Position.Y > person.Position.Y)
                        {
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.stompupanimation);
                            return this.stompupanimation;
                        }
                        this.sprite.PlayAnimation(this.level, this.fightAnimation, this.stompdownanimation);
                        return this.stompdownanimation;
                    }
                }
            }
            foreach (AICharacter aICharacter in fightscene.AICharacters)
            {
                if (aICharacter.IsEnemy && aICharacter.IsDown && aICharacter.IsAlive && !aICharacter.isInvincible)
                {
                    if (this.StompRectangle.Intersects(aICharacter.CollisionRectangle))
                    {
                        if (this.Position.Y > aICharacter.Position.Y)
                        {
                            this.sprite.PlayAnimation(this.level, this.fightAnimation, this.stompupanimation);
                            return this.stompupanimation;
                        }
                        this.sprite.PlayAnimation(this.level, this.fightAnimation, this.stompdownanimation);
                        return this.stompdownanimation;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns true if this player's CollisionRectangle overlaps any other player, or any other
        /// living AI character when this player is not an enemy, or any solid object. Objects are
        /// tested whether or not they are active.
        /// </summary>
        public bool TestSolidifyCollisions()
        {
            foreach (Player player in fightscene.Players)
            {
                if (player != this)
                {
                    Microsoft.Xna.Framework.Rectangle rectangle = this.CollisionRectangle;
                    if (rectangle.Intersects(player.CollisionRectangle))
                    {
                        return true;
                    }
                }
            }
            if (!this.IsEnemy)
            {
                foreach (AICharacter aICharacter in fightscene.AICharacters)
                {
                    // The object cast compares by reference, since an AICharacter and this Player
                    // are different types.
                    if ((object)aICharacter != this && aICharacter.IsAlive)
                    {
                        Rectangle rectangle = this.CollisionRectangle;
                        if (rectangle.Intersects(aICharacter.CollisionRectangle))
                        {
                            return true;
                        }
                    }
                }
            }
            foreach (Object worldobject in fightscene.Objects)
            {
                if (this.CollisionRectangle.Intersects(worldobject.CollisionRectangle) && worldobject.Solid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only sets balance; nothing else about the level changes here.
        /// </summary>
        public void LevelComplete()
        {
            balance = true;
        }

        /// <summary>
        /// Setting firststartoflevel means the next Continue respawns the player at the viewport's
        /// left edge instead of in place.
        /// </summary>
        public void Deactivate()
        {
            isAlive = false;
            isActive = false;
            firststartoflevel = true;
            drawHud = false;
        }

        public void UnplugController()
        {
        }

        /// <summary>
        /// Also zeroes both rumble motors on this gamer's pad right away.
        /// </summary>
        public void StopVibration()
        {
            VibrationOn = false;
            VibrationTimeInMilliseconds = 0;
            GamePad.SetVibration(LogicalGamer.GetPlayerIndex(logicalgamerindex), 0f, 0f);
        }

        /// <summary>
        /// Rumble starts only when vibration is enabled globally, neither pause menu is showing and
        /// no scene fade is running. Otherwise the call is ignored, and any running rumble and its
        /// time are left as they are.
        /// </summary>
        public void StartVibration(int vibrationtime, float leftmotor, float rightmotor)
        {
            if (Global.VibrationOn && !Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing && !fightscene.IsFading)
            {
                VibrationOn = true;
                VibrationTimeInMilliseconds = vibrationtime;
                GamePad.SetVibration(LogicalGamer.GetPlayerIndex(logicalgamerindex), leftmotor, rightmotor);
            }
        }

        /// <summary>
        /// Lowers volume as more players are alive: by 0.1 each beyond the first in scene types 5,
        /// 116 and 139, and by 0.2 elsewhere. Three alive players give 0.8 in those types and 0.6
        /// elsewhere. With no player alive the result is 1.2.
        /// </summary>
        public float MultiPlayerSoundSuppressionFactor()
        {
            float SoundMultiplier = 1.0f;
            int playercount = 0;
            foreach (Player p in this.FightScene.Players)
            {
                if (p.IsAlive)
                {
                    playercount = playercount + 1;
                }
            }
            if (this.FightScene.Type == 5 || this.FightScene.Type == 116 || this.FightScene.Type == 139)
            {
                SoundMultiplier = 1.0f - (float)(playercount - 1) * .1f;
            }
            else
            {
                SoundMultiplier = 1.0f - (float)(playercount - 1) * .2f;
            }
            return SoundMultiplier;
        }

        /// <summary>
        /// Counts 1 plus the living players listed before this one in Players. Slot 1 pans -0.5,
        /// slot 2 pans 0.5, slot 3 pans -1, and 4 or more pan 1. A player that is not alive is
        /// skipped too, so it gets the slot after all living players.
        /// </summary>
        public float PlayerSoundPan()
        {
            float f = 0f;
            int num = 1;
            foreach (Player item in this.FightScene.Players)
            {
                if (!item.IsAlive)
                {
                    continue;
                }
                if (this == item)
                {
                    break;
                }
                num++;
            }
            if (num == 1)
            {
                f = -0.5f;
            }
            else if (num != 2)
            {
                f = (num != 3 ? 1f : -1f);
            }
            else
            {
                f = 0.5f;
            }
            return f;
        }

        /// <summary>
        /// Maps an animation's sound cue number to its effect. Numbers outside 1 to 5 do nothing.
        /// Cue 1 also adds to the combo chain.
        /// </summary>
        public void PlayAnimationSound(int number)
        {
            switch(number){
                case 1:
                    PlayHitSound();
                    AddToComboChain();
                    break;
                case 2:
                    // Volume scales with the effects setting and the multiplayer suppression, and
                    // pan follows this player's slot. The cue also shakes the screen by 5 and
                    // rumbles the left motor for 333 ms.
                    Global.ScreenManager.PlaySound(Global.ScreenManager.backbreakersound, 0.5f * Global.SoundEffectsVolume * MultiPlayerSoundSuppressionFactor(), 0f, PlayerSoundPan(), false, false, false, false);
                    fightscene.Shake(5);
                    StartVibration(333, 1f, 0f);
                    break;
                case 3:
                    PlayBaseballSound();
                    break;
                case 4:
                    PlaySwooshSound();
                    break;
                case 5:
                    // Half-transparent white dust rises from 3 px above the player's position.
                    fightscene.reuseParticleFromPool(ParticleType.dust3, position - new Vector2(0, 3), new Vector2(1, -1), 3, Color.White * 0.5f, 0.4f, 0.4f);
                    break;
            }
        }

        /// <summary>
        /// Flips the player icon, and sets the global enemy life bar flag to the same new value.
        /// With several players, whoever toggled last decides the global flag.
        /// </summary>
        private void TogglePlayerIndicatorIcon()
        {
            if (this.showplayericon)
            {
                this.showplayericon = false;
                Global.ShowEnemyLifeBars = false;
            }
            else
            {
                this.showplayericon = true;
                Global.ShowEnemyLifeBars = true;
            }
        }

        /// <summary>
        /// Idle animation 148 also marks meditation for TestLiftCollision, which refuses door entry
        /// while it is set. Planar velocity is stopped.
        /// </summary>
        public void StartMeditating()
        {
            idleanimation = 148;
            sprite.PlayAnimation(level, fightAnimation, idleanimation);
            velocity.X = 0;
            velocity.Y = 0;
        }

        public void Bow()
        {
            sprite.PlayAnimation(level, fightAnimation, 191);
        }

        /// <summary>
        /// Any living, solid person still overlapping when the dash ends is made non-solid before
        /// the player becomes solid again.
        /// </summary>
        void StopDashing()
        {
            isDashingDown = false;
            isDashing = false;
            velocity.X = 0;
            foreach (Person person in fightscene.Persons)
            {
                if (CollisionRectangle.Intersects(person.CollisionRectangle) && person.IsAlive && person.IsSolid)
                {
                    person.Desolidify();
                }
            }
            Solidify();
        }

        /// <summary>
        /// Only the first alert, living person whose ProximityRectangle overlaps the player is told
        /// to evade-jump; then true is returned.
        /// </summary>
        public bool WarnProximity()
        {
            foreach (Person person in fightscene.Persons)
            {
                if (CollisionRectangle.Intersects(person.ProximityRectangle) && person.IsAlive && person.IsAlert)
                {
                    person.EvadeJump(this);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Restarts the two-second prompt timer that Draw uses for the prompt's rise and fade. A
        /// GetRandom value below 50 picks x, and anything else picks y.
        /// </summary>
        public void ChangeReviveButton()
        {
            ReviveButtonTimer = 2f;
            int r = fightscene.GetRandom();
            if (r < 50)
            {
                CurrentReviveButton = revivebuttons.x;
            }
            else
            {
                CurrentReviveButton = revivebuttons.y;
            }
        }

        /// <summary>
        /// Called on the downed player with the reviver as argument. Each press adds one, and once
        /// progress is strictly greater than the reviver's RevivePushesNeeded, the reviver's skill
        /// becomes the start health, at least 10, and the reviver's skill drops to 0. For example,
        /// reviver skill 7 gives health 10 and skill 42 gives 42, which Continue then caps at
        /// MaxHealth. A new button is chosen after every press, including the one that revives.
        /// </summary>
        public void AdvanceReviveProgress(Player RevivingPlayer)
        {
            ReviveButtonProgess = ReviveButtonProgess + 1;
            if (ReviveButtonProgess > RevivingPlayer.RevivePushesNeeded)
            {
                int startscore = (int)RevivingPlayer.skill;
                RevivingPlayer.skill = 0;
                if (startscore < 10)
                {
                    startscore = 10;
                }
                Continue(startscore);
            }
            ChangeReviveButton();
        }

        /// <summary>
        /// Does nothing while JustBlocked is true. Otherwise it shows the blocked message, awards 3
        /// skill and sets blockTime to 0.5.
        /// </summary>
        public void Block()
        {
            if (JustBlocked)
            {
                return;
            }
            ShowBlockedMessage();
            AddSkill(3);
            blockTime = 0.5f;
        }

        /// <summary>
        /// Same as Block but with the ducked message.
        /// </summary>
        public void Duck()
        {
            if (JustBlocked)
            {
                return;
            }
            ShowDuckedMessage();
            AddSkill(3);
            blockTime = 0.5f;
        }

        public void ShowBlockedMessage()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.blockblow, 0.5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
            // The message appears one animation frame height above the player's position.
            fightscene.AddPlayerBlockedMessage(position - new Vector2(0f, (float)sprite.Animation.FrameHeight));
        }

        public void ShowDuckedMessage()
        {
            Global.ScreenManager.PlaySound(Global.ScreenManager.blockblow, 0.5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
            fightscene.AddPlayerDuckedMessage(position - new Vector2(0f, (float)sprite.Animation.FrameHeight));
        }

        /// <summary>
        /// Draws nothing while inactive. The tint is only updated when no pause menu is showing, so
        /// it stays fixed during a pause.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (!isActive)
            {
                return;
            }
            if (!Global.ScreenManager.PauseMenuShowing && !Global.ScreenManager.DojoPauseShowing)
            {
                if(sprite.Playing == hitanimationnumber || IsHurtByTrap)
                {
                    // The phase index is ((total seconds + flashTime/6) * 20) mod 4, which is
                    // always 0 to 3. At 1.1 s with flashTime 0, that is 22 mod 4 = 2, which picks
                    // flashColors[0, 2]. Hit or trap flashing steps 20 times a second on row 0;
                    // other flashing steps 15 times a second on row flashType.
                    int index = (int)(((gameTime.TotalGameTime.TotalSeconds + (double)(flashTime / 6f)) * 20.0) % 4.0);
                    currentPlayerColor = flashColors[0, index];
                }
                else if (IsFlashing)
                {
                    int index1 = (int)(((gameTime.TotalGameTime.TotalSeconds + (double)(flashTime / 6f)) * 15.0) % 4.0);
                    currentPlayerColor = flashColors[this.flashType, index1];
                }
                else
                {
                    currentPlayerColor = PlayerTint;
                }
            }
            // Height is drawn by adding PositionZ to Y, so negative Z draws the sprite higher.
            Vector2 drawposition = new Vector2(this.Position.X, this.Position.Y + this.PositionZ);
            float layerdepth = 0f;
            // Legs are replaced when the player moves faster than 0.02 on either axis in an
            // animation flagged AnimationReplaceLegs, or while held by a person. Both cases set
            // StartReplaceLegTimer to 0.04. Replacement then continues until that timer is at or
            // below zero, and this method only ever sets the timer.
            if ((Math.Abs(this.Velocity.X) > 0.02f || Math.Abs(this.Velocity.Y) > 0.02f) && this.fightAnimation.AnimationReplaceLegs[this.sprite.Playing])
            {
                this.replacelegs = true;
                this.StartReplaceLegTimer = 0.04f;
            }
            else if (this.IsHeldByPerson)
            {
                this.replacelegs = true;
                this.StartReplaceLegTimer = 0.04f;
            }
            else if (this.StartReplaceLegTimer <= 0)
            {
                this.replacelegs = false;
            }
            else
            {
                this.replacelegs = true;
            }
            // When freezeframe is above -1, heldby must be set. Depth then follows the holder's Y
            // plus the per-frame object offset for the holder's current animation and frame;
            // otherwise it is the player's own Y plus falldepthoffset.
            if (this.freezeframe > -1)
            {
                layerdepth = this.heldby.Position.Y + Global.AnimationManager.ObjectLayerOffsetArray[this.heldby.Sprite.Playing][this.heldby.Sprite.FrameIndex];
            }
            else
            {
                layerdepth = this.Position.Y + this.falldepthoffset;
            }
            this.sprite.Draw(gameTime, spriteBatch, drawposition, this.flip, this.currentPlayerColor, this.fightAnimation.AnimationQualities[1][this.sprite.Playing], layerdepth, this.freezeframe, this.replacelegs, this.leglevel);
            if (this.ShowPlayerIconTimer > 0f || this.showplayericon)
            {
                // A 7x7 icon in this gamer's color sits 50 px above the sprite. Its depth is
                // layerdepth + 9999, so it sorts above the player.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], drawposition - new Vector2(0f, 50f), new Rectangle(404, 896, 7, 7), this.PlayerIconColors[(int)this.logicalgamerindex], 0f, new Vector2(3f, 7f), 1f, SpriteEffects.None, layerdepth + 9999f);
            }
            if (this.Revivable)
            {
                // Rise and opacity both use (2 - ReviveButtonTimer) / 2. At timer 2 the prompt is
                // invisible at the sprite; at timer 1 it is half opaque and 22.5 px up; at 0 it is
                // fully opaque and 45 px up.
                spriteBatch.Draw(Global.ScreenManager.ButtonSheet, drawposition - new Vector2(0f, (float)(45f * ((2f - this.ReviveButtonTimer) / 2f))), new Rectangle((int)this.CurrentReviveButton * 20, 0, 20, 20), Color.White * ((2f - this.ReviveButtonTimer) / 2f), 0f, new Vector2(10f, 20f), 1f, SpriteEffects.None, 9999f);
            }
            if (this.DownDefusing)
            {
                // The defuse bar uses the ground position and ignores height. It is a yellow 50x8
                // frame, a gray 48x6 track and a red fill, stacked at depths 9997 to 9999. The
                // fill width is 48 * (1 - DefuseButtonTimer / DefuseButtonTimerMax), so a timer of
                // 3 out of 4 fills 12 px.
                Vector2 barposition = new Vector2(this.position.X - 24f, this.position.Y - 70f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)barposition.X - 1, (int)barposition.Y - 1, 50, 8), new Rectangle(1, 0, 1, 1), Color.Yellow, 0f, new Vector2(0f, 0f), SpriteEffects.None, 9997f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)barposition.X, (int)barposition.Y, 48, 6), new Rectangle(1, 0, 1, 1), Color.LightSlateGray, 0f, new Vector2(0f, 0f), SpriteEffects.None, 9998f);
                float defusefraction = 1f - this.DefuseButtonTimer / this.DefuseButtonTimerMax;
                int fillwidth = (int)(48f * defusefraction);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)barposition.X, (int)barposition.Y, fillwidth, 6), new Rectangle(1, 0, 1, 1), Color.Red, 0f, new Vector2(0f, 0f), SpriteEffects.None, 9999f);
            }
        }
    }
}

/*
 * Runs scripted cutscenes one event at a time, applies the stat and progress rewards that some
 * events grant, and manages survival-mode waves, along with helpers that add particles,
 * projectiles and mounted enemies. NextCutSceneEvent advances activecutsceneevent through
 * cutsceneevents and dispatches on the event type. Instant events call it again straight away, so
 * several events can run in one call. Move and conversation events instead return and wait until
 * TestCutSceneProgress, NextDialogLine or SkipDialog calls it again. Survival play keeps a running
 * death threshold: UpdateSurvivalEnemies compares deaths against it and wakes the next batch of
 * already placed persons by list index, while AddSurvivalFighter adds new fighters whose toughness
 * grows with each iteration.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Linq;

namespace ValtaRa
{
	partial class FightScene : IDisposable
	{
        /// <summary>
        /// Advances to the next cutscene event and carries it out. Events that finish at once
        /// (wakeup, bow, turns, rewards and so on) end by calling this method again, so one call
        /// can run a whole chain of events before stopping. It stops at a movetoposition or
        /// conversation event, at an elevator event, or when EndCutScene is reached. Rewards and
        /// progress are written into Global.playerglobals, which are indexed by the same slot
        /// numbers as players.
        /// </summary>
        public void NextCutSceneEvent()
        {
            // Scratch value used by the reward cases to clamp a stat after it has been raised.
            int count = 0;

            // One entry per player slot, built before any reward is given. It is passed to
            // LevelBeaten so that each player's record names the other three slots.
            ValtaRaMember[] membersAlreadyTargeted = new ValtaRaMember[4] { players[0].Type, players[1].Type, players[2].Type, players[3].Type };
            // An entry keeps the player's type only when that slot is active and not alive.
            // Inactive slots and living players become none. With all four slots active and only
            // slot 2 dead, the result is none, none, type of slot 2, none.
            if (!players[0].IsActive || players[0].IsAlive)
            {
                membersAlreadyTargeted[0] = ValtaRaMember.none;
            }
            if (!players[1].IsActive || players[1].IsAlive)
            {
                membersAlreadyTargeted[1] = ValtaRaMember.none;
            }
            if (!players[2].IsActive || players[2].IsAlive)
            {
                membersAlreadyTargeted[2] = ValtaRaMember.none;
            }
            if (!players[3].IsActive || players[3].IsAlive)
            {
                membersAlreadyTargeted[3] = ValtaRaMember.none;
            }

            
            // Screen point for the reward banners: horizontally centred in the title-safe area,
            // and 350 pixels below its forced top edge.
            Vector2 titlecenter = new Vector2(Global.ForcedTitleSafeAreaX+titlesafearea.Width/2, Global.ForcedTitleSafeAreaY+350);


            // Cleared for every event. Only the conversation case sets it again, to 3 seconds.
            dialogTime = 0;
            // The index advances only while a later event exists. On the last event it stays put,
            // so that event is dispatched again.
            if (cutsceneevents.Count > activecutsceneevent + 1)
            {
                activecutsceneevent++;
            }

            // The events list must be non-empty here, because it is indexed without a bounds
            // check.
            CutSceneEventType eventtype = cutsceneevents[activecutsceneevent].Type;
            switch (eventtype)
            {
                // Starts a move phase. Every player's flag is cleared so that TestCutSceneProgress
                // has to see each living player arrive again before the cutscene moves on.
                case CutSceneEventType.movetoposition:
                    foreach (Player player in players)
                    {
                        player.ReachedCutScenePosition = false;
                    }
                    // Living non-enemy persons are put into a wait for the duration of the move
                    // phase.
                    foreach (Person person in persons)
                    {
                        if (person.IsAlive && !person.IsEnemy)
                        {
                            person.StartWait();
                        }
                    }
                    dialogTime = 0;
                    
                    break;

                // Shows the next line and allows 3 seconds of dialog time. When the event has no
                // line left, SayNextLine returns false and the cutscene moves straight on to the
                // following event.
                case CutSceneEventType.conversation:
                    dialogTime = 3f;
                    // Later lines of the same event are advanced by NextDialogLine.
                    if (!cutsceneevents[activecutsceneevent].SayNextLine())
                    {
                        NextCutSceneEvent();
                    }
                    break;

                // Changes the state of a sleeping character. The jumpingdown state is handled as a
                // drop into the ring. Any other state goes through WakeUp, with NewStateTime
                // passed along.
                case CutSceneEventType.wakeup:
                    // The jumpingdown branch reads OtherPerson without a null check, so this
                    // branch needs OtherPerson to be set.
                    if (cutsceneevents[activecutsceneevent].NewState == PersonState.jumpingdown)
                    {
                        cutsceneevents[activecutsceneevent].OtherPerson.DropIntoRing();
                    }
                    else
                    {
                        // The event targets either a Person or, when OtherPerson is null, an
                        // AICharacter.
                        if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                        {
                            cutsceneevents[activecutsceneevent].OtherPerson.WakeUp(cutsceneevents[activecutsceneevent].NewState, cutsceneevents[activecutsceneevent].NewStateTime);
                        }
                        else
                        {
                            cutsceneevents[activecutsceneevent].OtherAICharacter.WakeUp(cutsceneevents[activecutsceneevent].NewState, cutsceneevents[activecutsceneevent].NewStateTime);
                        }
                    }
                    // Wakeup does not wait for anything, so the chain continues at once.
                    NextCutSceneEvent();
                    break;

                // PlayerMoveTo[0] is used as the landing point of the jump. Without OtherPerson,
                // nothing happens and the cutscene simply continues.
                case CutSceneEventType.jumpup:
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                    {
                        cutsceneevents[activecutsceneevent].OtherPerson.JumpOntoPlatform(cutsceneevents[activecutsceneevent].PlayerMoveTo[0]);
                    }
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.endcutscene:
                    EndCutScene();
                    break;

                // Puts every player into the elevator idle animation and starts the elevator
                // moving up. The per-frame elevator code, which lives outside this method, reads
                // elevatoron and totalelevatordistance. This case does not call NextCutSceneEvent,
                // so that code has to advance the cutscene.
                case CutSceneEventType.elevatorup:
                    foreach (Player player in players)
                    {
                        player.PlayElevatorIdleAnimation();
                    }
                    // The sign of elevatoron gives the direction: 1 here, -1 for elevatordown.
                    // Travelled distance is reset for each run.
                    elevatoron = 1;
                    totalelevatordistance = 0;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.elevatorsound, .5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                    break;

                // Mirror of elevatorup. Players return to their normal idle animation, and the
                // direction is -1.
                case CutSceneEventType.elevatordown:
                    foreach (Player player in players)
                    {
                        player.PlayIdleAnimation();
                    }
                    elevatoron = -1;
                    totalelevatordistance = 0;
                    Global.ScreenManager.PlaySound(Global.ScreenManager.elevatorsound, .5f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                    break;

                // The countdown length is stored in the X coordinate of PlayerMoveTo[0] and
                // truncated to an int, so an X of 30.7 starts the timer with 30.
                case CutSceneEventType.startcountdown:
                    StartCountdownTimer((int)cutsceneevents[activecutsceneevent].PlayerMoveTo[0].X);
                    NextCutSceneEvent();
                    break;

                // Finishes the level and then ends the cutscene. No further event runs.
                case CutSceneEventType.levelcomplete:
                    LevelComplete(6);
                    EndCutScene();
                    break;

                // Bow, turnleft and turnright read OtherAICharacter without a null check, so these
                // events need it set.
                case CutSceneEventType.bow:
                    cutsceneevents[activecutsceneevent].OtherAICharacter.Bow();
                    NextCutSceneEvent();
                    break;

                // Holds OtherPerson in a cutscene wait for NewStateTime. The cutscene itself does
                // not pause; it continues to the next event at once.
                case CutSceneEventType.wait:
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                    {
                        cutsceneevents[activecutsceneevent].OtherPerson.CutSceneWait(cutsceneevents[activecutsceneevent].NewStateTime);
                    }
                    NextCutSceneEvent();
                    break;

                // Sets OtherPerson's MaximumX to 999999. The value is far beyond any coordinate
                // this file uses, so it effectively lifts that person's horizontal limit.
                case CutSceneEventType.NPCupdatemax:
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                    {
                        cutsceneevents[activecutsceneevent].OtherPerson.MaximumX = 999999;
                    }
                    NextCutSceneEvent();
                    break;

                // Stops OtherPerson talking when one is set, then continues at once.
                case CutSceneEventType.stoptalk:
                    if (cutsceneevents[activecutsceneevent].OtherPerson != null)
                    {
                        cutsceneevents[activecutsceneevent].OtherPerson.StopTalk();
                    }
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.turnleft:
                    cutsceneevents[activecutsceneevent].OtherAICharacter.FaceLeft();
                    NextCutSceneEvent();
                    break;

                case CutSceneEventType.turnright:
                    cutsceneevents[activecutsceneevent].OtherAICharacter.FaceRight();
                    NextCutSceneEvent();
                    break;

                // Calls TargetPlayer on OtherPerson without a null check, so this event needs
                // OtherPerson set.
                case CutSceneEventType.targetplayer:
                    cutsceneevents[activecutsceneevent].OtherPerson.TargetPlayer();
                    NextCutSceneEvent();
                    break;

                // Reward for freeing this crypt hostage: +2 Speed for each living player's current
                // character, capped at 20. The level is then recorded as beaten for every active
                // player, the banner is shown, progress is saved, and the cemetery check runs.
                case CutSceneEventType.crypthostage3free:
                    if (players[0].IsAlive)
                    {
                        // Add first, then clamp. A Speed of 19 becomes 21 and is cut back to 20.
                        // There is no lower bound.
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpeed] += 2;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpeed] = count;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpeed] += 2;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpeed] = count;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpeed] += 2;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpeed] = count;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpeed] += 2;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpeed] = count;
                    }
                    // Slot 0 is always recorded, whether or not it is active, and is always passed
                    // true as its final argument. The other slots are recorded only when active
                    // and pass their real alive state. Each call gets the three other slots'
                    // entries, with the player's own position filled by slot 0's entry; slot 2,
                    // for example, passes 1, 0 and 3.
                    Global.playerglobals[0].LevelBeaten((int)type, players[0].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[3], true);
                    // Inactive slots 1 to 3 get no level record.
                    if (players[1].IsActive)
                    {
                        Global.playerglobals[1].LevelBeaten((int)type, players[1].Type, membersAlreadyTargeted[0], membersAlreadyTargeted[2], membersAlreadyTargeted[3], players[1].IsAlive);
                    }
                    if (players[2].IsActive)
                    {
                        Global.playerglobals[2].LevelBeaten((int)type, players[2].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[0], membersAlreadyTargeted[3], players[2].IsAlive);
                    }
                    if (players[3].IsActive)
                    {
                        Global.playerglobals[3].LevelBeaten((int)type, players[3].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[0], players[3].IsAlive);
                    }

                    // Banner at titlecenter, with the level-up sound played at half the
                    // sound-effects volume.
                    level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "SPEED ADDED!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);
                    // Completion is stored only in slot 0's LevelsBeaten. CheckIfCemeteryIsBeaten
                    // also reads slot 0 alone.
                    Global.playerglobals[0].LevelsBeaten[(int)type] = 1;
                    // Saved before the cemetery check. The check may mark another level and save
                    // again.
                    SaveLevelCompletionTime();
                    // Runs after this level is marked, so freeing the last of the four required
                    // hostages completes the set in this same call.
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                // Same flow as crypthostage3free, but gives +3 Defense capped at 20. A Defense of
                // 18 becomes 21 and is clamped to 20.
                case CutSceneEventType.crypthostage1free:
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caDefense] += 3;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caDefense] += 3;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caDefense] += 3;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caDefense] += 3;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    Global.playerglobals[0].LevelBeaten((int)type, players[0].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[3], true);
                    if (players[1].IsActive)
                    {
                        Global.playerglobals[1].LevelBeaten((int)type, players[1].Type, membersAlreadyTargeted[0], membersAlreadyTargeted[2], membersAlreadyTargeted[3], players[1].IsAlive);
                    }
                    if (players[2].IsActive)
                    {
                        Global.playerglobals[2].LevelBeaten((int)type, players[2].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[0], membersAlreadyTargeted[3], players[2].IsAlive);
                    }
                    if (players[3].IsActive)
                    {
                        Global.playerglobals[3].LevelBeaten((int)type, players[3].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[0], players[3].IsAlive);
                    }

                    level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "DEFENSE ADDED!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);

                    Global.playerglobals[0].LevelsBeaten[(int)type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                // Same flow, giving +3 Special capped at 20.
                case CutSceneEventType.crypthostage2free:
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpecial] += 3;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpecial] = count;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpecial] += 3;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpecial] = count;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpecial] += 3;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpecial] = count;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpecial] += 3;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpecial] = count;
                    }
                    Global.playerglobals[0].LevelBeaten((int)type, players[0].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[3], true);
                    if (players[1].IsActive)
                    {
                        Global.playerglobals[1].LevelBeaten((int)type, players[1].Type, membersAlreadyTargeted[0], membersAlreadyTargeted[2], membersAlreadyTargeted[3], players[1].IsAlive);
                    }
                    if (players[2].IsActive)
                    {
                        Global.playerglobals[2].LevelBeaten((int)type, players[2].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[0], membersAlreadyTargeted[3], players[2].IsAlive);
                    }
                    if (players[3].IsActive)
                    {
                        Global.playerglobals[3].LevelBeaten((int)type, players[3].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[0], players[3].IsAlive);
                    }

                    level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "SPECIAL ADDED!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);

                    Global.playerglobals[0].LevelsBeaten[(int)type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                // Same flow, giving +3 to the Unique attribute capped at 20.
                case CutSceneEventType.crypthostage4free:
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caUnique] += 3;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caUnique] = count;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caUnique] += 3;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caUnique] = count;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caUnique] += 3;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caUnique] = count;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caUnique] += 3;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caUnique] = count;
                    }
                    Global.playerglobals[0].LevelBeaten((int)type, players[0].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[3], true);
                    if (players[1].IsActive)
                    {
                        Global.playerglobals[1].LevelBeaten((int)type, players[1].Type, membersAlreadyTargeted[0], membersAlreadyTargeted[2], membersAlreadyTargeted[3], players[1].IsAlive);
                    }
                    if (players[2].IsActive)
                    {
                        Global.playerglobals[2].LevelBeaten((int)type, players[2].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[0], membersAlreadyTargeted[3], players[2].IsAlive);
                    }
                    if (players[3].IsActive)
                    {
                        Global.playerglobals[3].LevelBeaten((int)type, players[3].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[0], players[3].IsAlive);
                    }

                    level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "POINTS ADDED!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);

                    Global.playerglobals[0].LevelsBeaten[(int)type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                // Same flow, but each living player gets +1 to Special, Unique, Speed and Defense,
                // each clamped on its own to 20. A character at 20, 19, 5 and 20 ends at 20, 20, 6
                // and 20.
                case CutSceneEventType.crypthostage5free:
                    if (players[0].IsAlive)
                    {
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpecial] += 1;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpecial] = count;

                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caUnique] += 1;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caUnique] = count;

                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpeed] += 1;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caSpeed] = count;

                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caDefense] += 1;
                        count = Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[0].CharacterAttributes[(int)players[0].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    if (players[1].IsAlive)
                    {
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpecial] += 1;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpecial] = count;

                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caUnique] += 1;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caUnique] = count;

                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpeed] += 1;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caSpeed] = count;

                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caDefense] += 1;
                        count = Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[1].CharacterAttributes[(int)players[1].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    if (players[2].IsAlive)
                    {
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpecial] += 1;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpecial] = count;

                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caUnique] += 1;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caUnique] = count;

                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpeed] += 1;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caSpeed] = count;

                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caDefense] += 1;
                        count = Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[2].CharacterAttributes[(int)players[2].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    if (players[3].IsAlive)
                    {
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpecial] += 1;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpecial];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpecial] = count;

                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caUnique] += 1;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caUnique];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caUnique] = count;

                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpeed] += 1;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpeed];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caSpeed] = count;

                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caDefense] += 1;
                        count = Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caDefense];
                        if (count > 20) { count = 20; }
                        Global.playerglobals[3].CharacterAttributes[(int)players[3].Type, (int)CharacterAttribute.caDefense] = count;
                    }
                    Global.playerglobals[0].LevelBeaten((int)type, players[0].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[3], true);
                    if (players[1].IsActive)
                    {
                        Global.playerglobals[1].LevelBeaten((int)type, players[1].Type, membersAlreadyTargeted[0], membersAlreadyTargeted[2], membersAlreadyTargeted[3], players[1].IsAlive);
                    }
                    if (players[2].IsActive)
                    {
                        Global.playerglobals[2].LevelBeaten((int)type, players[2].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[0], membersAlreadyTargeted[3], players[2].IsAlive);
                    }
                    if (players[3].IsActive)
                    {
                        Global.playerglobals[3].LevelBeaten((int)type, players[3].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[0], players[3].IsAlive);
                    }

                    level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "POINTS ADDED!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);

                    Global.playerglobals[0].LevelsBeaten[(int)type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                // Records the level and shows the banner like the other hostage cases, but changes
                // no attributes.
                case CutSceneEventType.crypthostage6free:

                    Global.playerglobals[0].LevelBeaten((int)type, players[0].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[3], true);
                    if (players[1].IsActive)
                    {
                        Global.playerglobals[1].LevelBeaten((int)type, players[1].Type, membersAlreadyTargeted[0], membersAlreadyTargeted[2], membersAlreadyTargeted[3], players[1].IsAlive);
                    }
                    if (players[2].IsActive)
                    {
                        Global.playerglobals[2].LevelBeaten((int)type, players[2].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[0], membersAlreadyTargeted[3], players[2].IsAlive);
                    }
                    if (players[3].IsActive)
                    {
                        Global.playerglobals[3].LevelBeaten((int)type, players[3].Type, membersAlreadyTargeted[1], membersAlreadyTargeted[2], membersAlreadyTargeted[0], players[3].IsAlive);
                    }

                    level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "NEW CHARACTER!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);
                    Global.playerglobals[0].LevelsBeaten[(int)type] = 1;
                    SaveLevelCompletionTime();
                    CheckIfCemeteryIsBeaten();
                    NextCutSceneEvent();
                    break;

                // The banner text is plural for crimecapital3 and crimecapital1, and singular for
                // every other level.
                case CutSceneEventType.characterunlocked:
                    if (type == (int)FightSceneType.crimecapital3 || type == (int)FightSceneType.crimecapital1)
                    {
                        level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "NEW CHARACTERS!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);
                    }
                    else
                    {
                        level.GamePlayScreen.AddDynamicTextObject(0, titlecenter, "NEW CHARACTER!", "", Global.ScreenManager.levelup, .5f * Global.SoundEffectsVolume, .25f, 0f);
                    }
                    // The unlock is applied to all four slots' globals, whether or not that slot
                    // is active or alive.
                    Global.playerglobals[0].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    Global.playerglobals[1].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    Global.playerglobals[2].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    Global.playerglobals[3].UnlockCharacterAfterLevelDefeated((FightSceneType)type);
                    NextCutSceneEvent();
                    break;

                // Plays the gong at full sound-effects volume, starts fading the music out at a
                // rate of 0.02, and continues without waiting for the fade to finish.
                case CutSceneEventType.fadeoutmusic:
                    Global.ScreenManager.PlaySound(Global.ScreenManager.gong, 1f * Global.SoundEffectsVolume, 0f, 0f, false, false, false, false);
                    float musicfadeoutrate = .02f;
                    Global.ScreenManager.StartMusicFadeOutOnly(musicfadeoutrate);
                    NextCutSceneEvent();
                    break;

                // Passes true and the current level type to the music player. On the elevator
                // level the doors are locked as well.
                case CutSceneEventType.startbossmusic:
                    Global.ScreenManager.PlayFightSceneMusic(true, type);
                    if (type == (int)FightSceneType.elevator)
                    {
                        LockDoors();
                    }
                    NextCutSceneEvent();
                    break;
                // Level-specific scripted actions, chosen by the value of NewStateTime rather than
                // by the event type. Any value other than 0 or 1 does nothing, and the cutscene
                // does not advance.
                case CutSceneEventType.special:
                    switch (cutsceneevents[activecutsceneevent].NewStateTime)
                    {
                        // Sets the spawn cap that AddHelicopterRider checks to 100, purges dead
                        // objects and locks the camera, then continues.
                        case 0:
                            totaltospawn = 100;
                            PurgeDead();
                            cameralocked = true;
                            NextCutSceneEvent();
                            break;
                        // Crash sequence: a screen shake of 100, the Crashing flag, and a fade-out
                        // whose target is the first underground level at entry point 0. Six
                        // explosions are taken from the object pool at fixed positions. The
                        // cutscene is not advanced here; the fade-out carries the scene on.
                        case 1:
                            Shake(100);
                            Crashing = true;
                            // NextLevel and EntryPoint must be set before StartFightSceneFadeOut
                            // so the NextLevel fade case has a destination.
                            NextLevel = (int)FightSceneType.underground1;
                            EntryPoint = 0;
                            StartFightSceneFadeOut(FadeOutCases.NextLevel);

                            // The positions are fixed coordinates, and (350, 150) appears twice,
                            // so two explosions play at the same spot.
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(250, 150), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(350, 150), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(150, 200), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(320, 140), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(350, 150), false, null);
                            reuseObjectFromPool(ObjectType.explosion, new Vector2(380, 180), false, null);

                            break;
                    }

                    break;

                // Any event type without its own case ends the cutscene.
                default:
                    EndCutScene();
                    break;
            }


        }

        /// <summary>
        /// Counts a batted ball for player slot p, but only while BattingTimer is above zero. Hits
        /// after the timer runs out are ignored. p must be a valid index into BattedBalls.
        /// </summary>
        public void AddToBattedBallScore(int p)
        {
            if (BattingTimer > 0)
            {
                BattedBalls[p]++;
            }
        }

        /// <summary>
        /// Marks cemetery2 as beaten once the other four cemetery levels are all beaten in slot 0's
        /// record, then refreshes the map markers and saves. Cemetery2 is never checked as a
        /// requirement itself; it is only set.
        /// </summary>
        private void CheckIfCemeteryIsBeaten()
        {
            // All four flags must be exactly 1.
            if (Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.cemetery1] == 1 && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.cemetery3] == 1
                && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.cemetery4] == 1 && Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.cemetery5] == 1)
            {
                // Setting the flag alone would leave the map showing stale colours, which is why
                // every map point is recoloured.
                Global.playerglobals[0].LevelsBeaten[(int)FightSceneType.cemetery2] = 1;
                foreach (MapPoint mappoint in level.MapPoints)
                {
                    mappoint.UpdateColor();
                }
                // The caller has already saved once. This second save stores the cemetery2 flag
                // set just above.
                SaveLevelCompletionTime();
            }
        }

        /// <summary>
        /// Creates a particle bound to this scene and level and adds it to the particle list for
        /// updating and drawing. It always returns true.
        /// </summary>
        public bool AddParticle(ParticleType type, Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout)
        {
            Particle particle = new Particle(level, this, position, direction, speed, type, color, lifespan, fadeout);

            particles.Add(particle);

            return true;
        }

        /// <summary>
        /// Like AddParticle, but the particle is attached to a player before it is added, so it
        /// moves with that player. It always returns true.
        /// </summary>
        public bool AddTrackingParticle(ParticleType type, Vector2 position, Vector2 direction, float speed, Color color, float lifespan, float fadeout, Player followingplayer)
        {
            Particle particle = new Particle(level, this, position, direction, speed, type, color, lifespan, fadeout);

            // Attached before the particle joins the list, so its first update already follows the
            // player.
            particle.FollowPlayer(followingplayer);

            particles.Add(particle);

            return true;
        }

        /// <summary>
        /// Adds a projectile whose strike method is always projectileany, with the image given by
        /// name. It always returns true.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, int weight)
        {
            Projectile projectile = new Projectile(level, this, position, direction, speed, type, image, bounds, StrikeMethod.projectileany, weight);

            projectiles.Add(projectile);

            return true;
        }

        /// <summary>
        /// Overload that also passes a texture already loaded, alongside the image name. It always
        /// returns true.
        /// </summary>
        public bool AddProjectile(Vector2 position, Vector2 direction, float speed, ProjectileType type, string image, Rectangle bounds, int weight, Texture2D imagetexture)
        {
            Projectile projectile = new Projectile(level, this, position, direction, speed, type, image, bounds, StrikeMethod.projectileany, weight, imagetexture);

            projectiles.Add(projectile);

            return true;
        }

        /// <summary>
        /// Called while a movetoposition event is active. It moves the cutscene on only when every
        /// living player has reached its cutscene position. Dead players are ignored, so with no
        /// living player the test passes at once.
        /// </summary>
        public void TestCutSceneProgress()
        {
            bool testpassed = true;
            foreach (Player player in players)
            {
                // Any single living player still on the way blocks the advance for this call.
                if (player.IsAlive && !player.ReachedCutScenePosition)
                {
                    testpassed = false;
                }
            }
            // After an advance, movetoposition cleared the flags, so a following move event starts
            // the wait over.
            if (testpassed)
            {
                NextCutSceneEvent();
            }
        }

        /// <summary>
        /// Advances the current conversation by one line. It does nothing unless the active event
        /// is a conversation. When the event runs out of lines, the cutscene moves on to the next
        /// event.
        /// </summary>
        public void NextDialogLine()
        {
            if (cutsceneevents[activecutsceneevent].Type != CutSceneEventType.conversation)
            {
                return;
            }

            // Each new line gets a fresh 3 seconds, the same amount NextCutSceneEvent gives the
            // first line.
            dialogTime = 3f;
            if (!cutsceneevents[activecutsceneevent].SayNextLine())
            {
                NextCutSceneEvent();
            }
        }

        /// <summary>
        /// Performs the same type check as NextDialogLine and then calls it, so skipping moves
        /// forward one line, not the whole conversation.
        /// </summary>
        public void SkipDialog()
        {
            if (cutsceneevents[activecutsceneevent].Type != CutSceneEventType.conversation)
            {
                return;
            }

            NextDialogLine();
        }

        /// <summary>
        /// Spreads enemies over living players in round-robin order, then lets each AI character
        /// choose its own target. For example, with four slots where only 0 and 2 are alive, three
        /// enemies get 0, 2 and 0. At least one player must be alive for the skip loop to end.
        /// </summary>
        public void ChooseEnemyTargets()
        {
            // Count() via LINQ gives the number of player slots, living or not, and is used to
            // wrap the index.
            int total = players.Count();
            int currenttarget = 0;

            foreach (Person person in this.persons)
            {
                if (person.IsEnemy)
                {
                    // Skips dead slots, wrapping from the last slot back to 0.
                    while (!players[currenttarget].IsAlive)
                    {
                        currenttarget++;
                        if (currenttarget >= total)
                        {
                            currenttarget = 0;
                        }
                    }
                    person.CurrentPlayerTarget = currenttarget;
                    // Moves past the slot just used, so the next enemy starts from the following
                    // player.
                    currenttarget++;
                    if (currenttarget >= total)
                    {
                        currenttarget = 0;
                    }
                }
            }

            // AI characters are not part of the round-robin. Each one picks through its own
            // TargetPlayer.
            foreach (AICharacter aicharacter in aicharacters)
            {
                aicharacter.TargetPlayer();
            }
        }

        /// <summary>
        /// Creates a person of the given type in the riding-motorcycle state at the projectile's
        /// position. The person is linked to that projectile and given a draw offset relative to
        /// it.
        /// </summary>
        public void AddMotorcycleRider(Projectile originatingobject, int type, Vector2 drawoffset)
        {
            Person person = new Person(level, this, originatingobject.Position, type, 0f, false, PersonState.ridingmotorcycle);
            persons.Add(person);
            person.MotorcycleDrawOffset = drawoffset;
            person.Motorcycle = originatingobject;
        }

        /// <summary>
        /// Spawns a rider in the riding-helicopter state attached to the given object, limited by
        /// totaltospawn. The special case 0 event sets that limit to 100.
        /// </summary>
        public void AddHelicopterRider(Object originatingobject, int type, Vector2 drawoffset)
        {
            // The comparison is strict, so a rider still spawns when enemiesspawned equals
            // totaltospawn. Starting from 0 with a limit of 100, this allows 101 riders.
            if (enemiesspawned > totaltospawn)
            {
                return;
            }
            enemiesspawned++;

            Person person = new Person(level, this, originatingobject.Position, type, 0f, false, PersonState.ridinghelicopter, originatingobject);
            persons.Add(person);
            person.VehicleDrawOffset = drawoffset;
        }

        /// <summary>
        /// Like AddHelicopterRider but without the spawn limit or the counter. The origin's X is
        /// also passed as the fourth constructor argument, where the helicopter version passes 0.
        /// </summary>
        public void AddRider(Object originatingobject, int type, Vector2 drawoffset)
        {
            Person person = new Person(level, this, originatingobject.Position, type, originatingobject.Position.X, false, PersonState.ridinghelicopter, originatingobject);
            persons.Add(person);
            person.VehicleDrawOffset = drawoffset;
        }

        /// <summary>
        /// Drives survival waves from the death count. When deaths reach the current threshold,
        /// either the next batch of placed persons is woken, or, on the last iteration, the ending
        /// cutscene starts once.
        /// </summary>
        public void UpdateSurvivalEnemies()
        {
            // Counts every dead person in the list, enemy or not.
            int deaths = 0;
            foreach (Person person in persons)
            {
                if (!person.IsAlive)
                {
                    deaths++;
                }
            }

            // Worked example: with EnemiesAtSurvivalIteration = 5, 8, 10 and a threshold of 5, the
            // fifth death moves to iteration 1. That wakes Persons[5] to Persons[12] and raises
            // the threshold to 13.
            if (deaths >= enemiesuntilnextsurvivaliteration)
            {
                // On the last iteration no further batch exists, so the remaining deaths lead to
                // the closing cutscene.
                if (currentsurvivaliteration == survivaliterations-1)
                {
                    // The flag keeps the cutscene from restarting on every later call, since the
                    // death count stays at or above the threshold.
                    if (!survivaldialogstarted)
                    {
                        survivaldialogstarted = true;
                        CameraLocked = false;
                        StartCutScene();
                    }
                }
                else
                {
                    // The iteration must be advanced before the lookups, so both the release and
                    // the threshold use the new iteration's batch size.
                    currentsurvivaliteration++;
                    ReleaseSurvivalFighters(enemiesuntilnextsurvivaliteration, EnemiesAtSurvivalIteration[currentsurvivaliteration]);
                    enemiesuntilnextsurvivaliteration += EnemiesAtSurvivalIteration[currentsurvivaliteration];
                }
            }
        }

        /// <summary>
        /// Wakes numtorelease persons straight into attack, passing 10, starting at list index
        /// startingpoint. This depends on the survival fighters being stored in Persons in batch
        /// order, so the range must exist in the list.
        /// </summary>
        public void ReleaseSurvivalFighters(int startingpoint, int numtorelease)
        {
            int count = 0;
            for (count = 0; count < numtorelease; count++)
            {
                // With startingpoint 5 and numtorelease 8, indexes 5 to 12 are woken.
                Persons[startingpoint + count].WakeUp(PersonState.attack, 10);
            }
        }

        /// <summary>
        /// Adds one survival fighter at the given position, unless 50 or more persons are alive.
        /// The type depends on the survival level. Toughness is scaled by the current iteration
        /// before the fighter drops in.
        /// </summary>
        public void AddSurvivalFighter(Vector2 originatingposition)
        {
            int type = 0;
            int total = 0;
            foreach (Person person in persons)
            {
                if (person.IsAlive)
                {
                    total++;
                }
            }
            // The cap counts every living person, enemy or not.
            if (total >= 50)
            {
                return;
            }
            // The local type is the new fighter's type; this.type is the scene's level type. On
            // survivalnormal, a random roll below 75 gives type 76 and any other roll gives type
            // 77.
            if (this.type == (int)FightSceneType.survivalnormal)
            {
                int randomization = GetRandom();
                if (randomization < 75)
                {
                    type = 76;
                }
                else
                {
                    type = 77;
                }
            }
            else if (this.type == (int)FightSceneType.survivalshannon)
            {
                type = 6;
            }

            // Type stays 0 on any other level, including survivalmilitary, and then no fighter is
            // added.
            if (type == 0)
            {
                return;
            }

            Person fighter = new Person(level, this, originatingposition, type);

            Persons.Add(fighter);

            // The multiplier grows by 0.1 per iteration and is capped at 2.5. Iteration 3 gives
            // 1.3, and iteration 20 would give 3.0 but is cut to 2.5.
            float multiplier = 1.00f + currentsurvivaliteration*.10f;
            double max = Math.Min(2.5, multiplier);

            fighter.AdjustToughnessForSurvivalMode((float)max);

            fighter.DropIntoSurvival();
        }

        /// <summary>
        /// True only for the three survival level types. This is a membership test on the scene's
        /// type.
        /// </summary>
        public bool IsSurvivalLevel()
        {
            if (type == (int)FightSceneType.survivalnormal || type == (int)FightSceneType.survivalshannon || type == (int)FightSceneType.survivalmilitary)
            {
                return true;
            }

            return false;
        }
    }
}

/*
 * Builds a hospital corridor stage by filling the shared fightscene and level objects with scene
 * flags, a background layer, tiled floor and corridor images, doors, a save point, props and four
 * boundary lines. Hospital then branches on fightscene.EntryPoint to place people, progress
 * markers, tutorial prompts, cutscene steps and, for entry points 1 and 2, the players' start
 * positions. The two item checks are computed once, before the branch, and reused both for the
 * save point's door and for deciding whether tutorial data is set. Boundaries must be added before
 * any person, because every person's height is computed from Boundaries[0].y. HospitalOld builds a
 * layout with three doors, a boss fight and a lower bottom boundary, and has no item check.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    partial class Level_Populate
    {
        /// <summary>
        /// Populates the current fightscene for the hospital level; it only appends to fightscene's
        /// lists, so it expects a scene whose Layers, BackgroundImages, Objects, Boundaries,
        /// Persons and CutSceneEvents collections are already created and not yet filled for this
        /// stage.
        /// </summary>
        public void Hospital()
        {
            // Scene-wide settings come first; they are plain assignments and do not depend on
            // anything built later in this method.
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5.0f;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            // A single parallax layer sits behind the tiled images; it is added before the
            // BackgroundImages below but is kept in a separate list.
            Layer layer = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", .6f, .96f, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(layer);


            BackgroundImage image;
            // x and y are declared outside the loops because the loops below share and continue
            // from their values instead of restarting.
            float x = 0;
            float y = 70.5f;

            //Create the lines on the floor
            while (x < 2300)
            {
                // The inner loop has no initializer and relies on y being reset after each column:
                // y takes 70.5, 100.5, ... 280.5, so each column gets 8 tiles, and x runs 0, 60,
                // ... 2280, giving 39 columns and 312 tile images in all.
                for(; y < 300; y += 30)
                {
                    image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0),
                         new Rectangle(0, 0, 80, 40), Color.CornflowerBlue, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(image);
                }
                // Resetting y is required; without it the for loop would start at 300 on every
                // later column and only the first column would be drawn.
                x += 60;
                y = 70.5f;
            }
            
            //The Hallway sprite
            for (x = 0; x < 400; x += 165)
            {
                // x steps by 165 and the loop stops at 400, so this first corridor image is placed
                // at x = 0, 165 and 330, leaving x at 495 when the loop ends.
                image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0),
                     new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(image);
            }

            // No initializer here on purpose: the second image continues from x = 495 in steps of
            // 165, placing 11 copies up to x = 2145, so the two images join without a gap or
            // overlap.
            for (; x < 2300; x += 165)
            {
                image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(0, 0, 0, 0),
                     new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(image);
            }

            //Add the two doors
            fightscene.AddDoorToNewLevel(new Vector2(608.75f, 71.25f), 105, 15, 0, false);
            // The doors and the save point below are spaced 165 apart (608.75, 773.75, 938.75),
            // the same step used for the corridor images.
            fightscene.AddDoorToNewLevel(new Vector2(938.75f, 71.25f), 105, 14, 0, false);

            // Add the save point
            Object savepoint = new Object(level, fightscene, new Vector2(773.75f, 71.25f), 105, null, null,26, 0, true);
            // The save point object is kept in a local because its door state is set after the
            // item check below.
            fightscene.Objects.Add(savepoint);

            // See if a player has the health upgrade 2 and mission component 2
            bool hasgotitem1 = Global.playerglobals[0].Items[104] > 0 || (Global.playerisactive[1] && Global.playerglobals[1].Items[104] > 0)
                                  || (Global.playerisactive[2] && Global.playerglobals[2].Items[104] > 0) || (Global.playerisactive[3] && Global.playerglobals[3].Items[104] > 0);
            // Player 0 is checked unconditionally, while players 1 to 3 are only checked when
            // active; the && short-circuits so an inactive player's Items array is never read. The
            // result is true if any one counted player holds the item, so the two items may come
            // from different players.
            bool hasgotitem2 = Global.playerglobals[0].Items[105] > 0 || (Global.playerisactive[1] && Global.playerglobals[1].Items[105] > 0)
                                 || (Global.playerisactive[2] && Global.playerglobals[2].Items[105] > 0) || (Global.playerisactive[3] && Global.playerglobals[3].Items[105] > 0);
            //if they have both items, then open the door
            if ((hasgotitem1 && hasgotitem2) || Global.DebugMode)
            {
                // DebugMode opens the door even when neither item is held.
                savepoint.UnlockDoor();
            }
            else
            {
                // Otherwise the save point shows its locked state instead of opening.
                savepoint.ShowPlayerLockedDoor();
            }
            //Add Some boxes
            fightscene.AddObject(new Vector2(608.75f, 23.75f), 75);
            // The three objects at y = 23.75 sit directly above the two doors and the save point,
            // using their same x positions.
            fightscene.AddObject(new Vector2(773.75f, 23.75f), 76);
            fightscene.AddObject(new Vector2(938.75f, 23.75f), 74);
            fightscene.AddObject(new Vector2(196.5f, 40), 73);
            // Four objects of the same kind continue the 165 spacing past the last door: 1103.75,
            // 1268.75, 1433.75, 1598.75.
            fightscene.AddObject(new Vector2(1103.75f, 71.25f), 102);
            fightscene.AddObject(new Vector2(1268.75f, 71.25f), 102);
            fightscene.AddObject(new Vector2(1433.75f, 71.25f), 102);
            fightscene.AddObject(new Vector2(1598.75f, 71.25f), 102);
            //Add Wheel Chairs
            fightscene.AddObject(new Vector2(150.0f, 80.0f), 230);
            // Each of these props is placed at a fixed position; the numbers are not scaled by
            // Backgroundzoom, unlike the boundaries below.
            fightscene.AddObject(new Vector2(380.0f, 140.0f), 231);
            fightscene.AddObject(new Vector2(680.0f, 130.0f), 232);
            fightscene.AddObject(new Vector2(440.0f, 80.0f), 233);
            fightscene.AddObject(new Vector2(210.0f, 90.0f), 236);
            fightscene.AddObject(new Vector2(280.0f, 140.0f), 234);
            fightscene.AddObject(new Vector2(550.0f, 140.0f), 240);
            fightscene.AddObject(new Vector2(740.0f, 80.0f), 238);
            fightscene.AddObject(new Vector2(850.0f, 90.0f), 235);
            fightscene.AddObject(new Vector2(640.0f, 150.0f), 237);
            fightscene.AddObject(new Vector2(990.0f, 110.0f), 239);
            fightscene.AddObject(new Vector2(480.0f, 80.0f), 234);

            // Create all the Boundaries for the level.
            Boundary boundary = new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            // This horizontal line is added first, so it is the one every later Person and
            // cutscene position reads as Boundaries[0]; adding another boundary before it would
            // shift everyone. The (int) cast truncates, so with a zoom of 1.5 the line sits at
            // 142, not 142.5.
            fightscene.Boundaries.Add(boundary);

            // Second horizontal line at 195 scaled by zoom, 100 units below the first, bounding
            // the walkable floor from below.
            Boundary boundary3 = new Boundary(0, (int)(195 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary3);

            // Thin vertical edge at the left end, 1 wide and 265 scaled units tall, starting at 40
            // scaled units.
            Boundary boundary2 = new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary2);

            // Matching vertical edge at 2800 scaled units, the same length as both horizontal
            // lines, closing off the right end.
            Boundary boundary4 = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary4);

            // Each entry point builds its own set of people, lists and starting spots; an
            // EntryPoint other than 0, 1 or 2 adds no people, progress markers or cutscene data at
            // all.
            if (fightscene.EntryPoint == 0)
            {
               //Add the standing people
                Person person = new Person(level, fightscene, new Vector2(300, (int)fightscene.Boundaries[0].y + 55), 49, 399, false);
                // Every y is an offset from Boundaries[0].y, so the groups move with the top
                // boundary if the zoom changes.
                Person person2 = new Person(level, fightscene, new Vector2(350, (int)fightscene.Boundaries[0].y + 10), 49, 399, false);
                Person person3 = new Person(level, fightscene, new Vector2(350, (int)fightscene.Boundaries[0].y + 45), 49, 399, false);
                Person person4 = new Person(level, fightscene, new Vector2(340, (int)fightscene.Boundaries[0].y + 25), 44, 399, false);
                fightscene.Persons.Add(person4);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                // The doctor is kept in a local because the cutscene events below refer to it
                // directly, and it is given a display name after being added to the list.
                Person Doctor = new Person(level, fightscene, new Vector2(560, (int)fightscene.Boundaries[0].y + 25), 137, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(Doctor);
                Doctor.Name = "Scared Doctor";
                person = new Person(level, fightscene, new Vector2(690, (int)fightscene.Boundaries[0].y + 55), 49, 699, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(650, (int)fightscene.Boundaries[0].y + 10), 44, 699, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(650, (int)fightscene.Boundaries[0].y + 45), 49, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(800, (int)fightscene.Boundaries[0].y + 55), 44, 699, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(850, (int)fightscene.Boundaries[0].y + 30), 49, 699, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(850, (int)fightscene.Boundaries[0].y + 45), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person3 = new Person(level, fightscene, new Vector2(9225, (int)fightscene.Boundaries[0].y + 15), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person3);
                // ProgressList and CutSceneTriggerList end in 9999, a value past every position
                // used in this level; the cutscene trigger at 410 lies just after the 400 progress
                // marker.
                fightscene.ProgressList = new int[] { 400, 1050, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 410, 9999};
                // The tutorial prompt is only configured when the same items that open the save
                // point's door are not both held.
                if(!(hasgotitem1 && hasgotitem2))
                {
                    // The prompt is placed 20 below the value returned by BottomOfHUDYPos(), so it
                    // appears under the HUD whatever its height.
                    int height = BottomOfHUDYPos();
                    fightscene.TutorialTriggerList = new int[] { 20, 0 };
                    // All six tutorial arrays have two entries and are read in parallel; the new
                    // bool[2] starts with both entries false, and the second entry uses zeros and
                    // a trigger x of 9999.
                    fightscene.TutorialIsLocked = new bool[2];
                    fightscene.TutorialXPosList = new int[] {400, 0 };
                    fightscene.TutorialYPosList = new int[] {height + 20, 0 };
                    fightscene.TutorialTriggerXPosList = new int[] {600, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[] { 5, 5};
                }
                // The cutscene steps are added in order: moving to (455, top + 25) puts the player
                // at the same height as the doctor standing at x = 560, before the conversation
                // and the doctor's switch to fleeing.
                CutSceneEvent cut = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(455, (int)fightscene.Boundaries[0].y + 25), false);
                fightscene.CutSceneEvents.Add(cut);
                // Conversation 92 is tied to the Doctor object kept above, so that object must be
                // added before the event is built.
                cut = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 92, Doctor);
                fightscene.CutSceneEvents.Add(cut);
                // The wakeup step changes the doctor's state to flee, with 20 as its last
                // argument.
                cut = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Doctor, PersonState.flee, 20);
                fightscene.CutSceneEvents.Add(cut);
                // The cutscene ends with two identical endcutscene events, both at (1000, 105).
                cut = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cut);
                cut = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cut);
            }
            else if (fightscene.EntryPoint == 1)
            {
                // Entering from a door keeps the players' life across the level change, unlike
                // entry point 0, which leaves CarryOverLife unchanged.
                fightscene.CarryOverLife = true;
                //Add the standing people
                Person person = new Person(level, fightscene, new Vector2(550, (int)fightscene.Boundaries[0].y + 55), 49, 699, false, PersonState.waitforrange);
                Person person2 = new Person(level, fightscene, new Vector2(500, (int)fightscene.Boundaries[0].y + 10), 44, 699, false, PersonState.waitforrange);
                Person person3 = new Person(level, fightscene, new Vector2(500, (int)fightscene.Boundaries[0].y + 45), 49, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(800, (int)fightscene.Boundaries[0].y + 55), 44, 699, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(850, (int)fightscene.Boundaries[0].y + 30), 49, 699, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(850, (int)fightscene.Boundaries[0].y + 45), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person3 = new Person(level, fightscene, new Vector2(9225, (int)fightscene.Boundaries[0].y + 15), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person3);
                // With no doctor scene on this entry, only the 1050 progress marker remains and
                // the single cutscene trigger is 9999.
                fightscene.ProgressList = new int[] { 1050, 9999 };
                fightscene.CutSceneTriggerList = new int[] { 9999 };

                if (!(hasgotitem1 && hasgotitem2))
                {
                    int height = BottomOfHUDYPos();
                    fightscene.TutorialTriggerList = new int[] { 20, 0 };
                    fightscene.TutorialIsLocked = new bool[2];
                    fightscene.TutorialXPosList = new int[] {400, 0 };
                    fightscene.TutorialYPosList = new int[] {height + 20, 0 };
                    fightscene.TutorialTriggerXPosList = new int[] {600, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[] { 5, 5};
                }


                // Players start at x = 620, just right of the door at 608.75, at 10 below the top
                // boundary.
                fightscene.Player1Start = new Vector2(620, (int)fightscene.Boundaries[0].y + 10);
                // The four start points form a 2 by 2 block: players 1 and 2 share X 20 apart
                // vertically, and players 3 and 4 repeat that 20 to the left; with player 1 at
                // (620, 105), player 4 is at (600, 125).
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
            else if(fightscene.EntryPoint == 2)
            {
                // Entry point 2 uses the same people as entry point 1 minus the group at x = 500
                // to 550, and the same progress, trigger and tutorial data.
                fightscene.CarryOverLife = true;
                Person person = new Person(level, fightscene, new Vector2(690, (int)fightscene.Boundaries[0].y + 55), 49, 699, false, PersonState.waitforrange);
                Person person2 = new Person(level, fightscene, new Vector2(650, (int)fightscene.Boundaries[0].y + 10), 44, 699, false, PersonState.waitforrange);
                Person person3 = new Person(level, fightscene, new Vector2(650, (int)fightscene.Boundaries[0].y + 45), 49, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person = new Person(level, fightscene, new Vector2(800, (int)fightscene.Boundaries[0].y + 55), 44, 699, false, PersonState.waitforrange);
                person2 = new Person(level, fightscene, new Vector2(850, (int)fightscene.Boundaries[0].y + 30), 49, 699, false, PersonState.waitforrange);
                person3 = new Person(level, fightscene, new Vector2(850, (int)fightscene.Boundaries[0].y + 45), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person);
                fightscene.Persons.Add(person2);
                fightscene.Persons.Add(person3);
                person3 = new Person(level, fightscene, new Vector2(9225, (int)fightscene.Boundaries[0].y + 15), 44, 699, false, PersonState.waitforrange);
                fightscene.Persons.Add(person3);
                fightscene.ProgressList = new int[] {1050, 9999 };
                fightscene.CutSceneTriggerList = new int[] {9999 };

                if (!(hasgotitem1 && hasgotitem2))
                {
                    int height = BottomOfHUDYPos();
                    fightscene.TutorialTriggerList = new int[] { 20, 0 };
                    fightscene.TutorialIsLocked = new bool[2];
                    fightscene.TutorialXPosList = new int[] {400, 0 };
                    fightscene.TutorialYPosList = new int[] {height + 20, 0 };
                    fightscene.TutorialTriggerXPosList = new int[] {600, 9999 };
                    fightscene.TutorialDisplayTimeList = new float[] { 5, 5};
                }


                // Here the players start at x = 950, just right of the door at 938.75, in the same
                // 2 by 2 block as entry point 1.
                fightscene.Player1Start = new Vector2(950, (int)fightscene.Boundaries[0].y + 10);
                fightscene.Player2Start = new Vector2(fightscene.Player1Start.X, fightscene.Player1Start.Y + 20);
                fightscene.Player3Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y);
                fightscene.Player4Start = new Vector2(fightscene.Player1Start.X - 20, fightscene.Player1Start.Y + 20);
            }
        }

        /// <summary>
        /// Builds a hospital layout with three doors and a boss fight instead of a save point; it
        /// uses no EntryPoint branching and no item check, so every call produces the same scene.
        /// </summary>
        public void HospitalOld()
        {
            fightscene.CarryOverTime = true;
            fightscene.BossCompletesLevel = false;
            level.FreeZoom = 5.0f;
            fightscene.Background_Name = "none";
            fightscene.ExperienceMultiplier = 2.25f;
            Layer layer = new Layer(content, "Graphics/Backgrounds/Chemical Plant/cleanroom2", .6f, .96f, Color.LightBlue, 0, 18, false);
            fightscene.Layers.Add(layer);


            BackgroundImage image;
            float x = 0;
            float y = 70.5f;

            //Create the lines on the floor
            while (x < 2300)
            {
                for (; y < 300; y += 30)
                {
                    image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Laundromat/tiles", new Vector2(x, y), new Rectangle(0, 0, 0, 0),
                         new Rectangle(0, 0, 80, 40), Color.CornflowerBlue, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.1f);
                    fightscene.BackgroundImages.Add(image);
                }
                x += 60;
                y = 70.5f;
            }

            //The Hallway sprite
            for (x = 0; x < 400; x += 165)
            {
                image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor1", new Vector2(x, 0), new Rectangle(0, 0, 0, 0),
                     new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(image);
            }

            for (; x < 2300; x += 165)
            {
                image = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/hospitalcorridor2", new Vector2(x, 0), new Rectangle(0, 0, 0, 0),
                     new Rectangle(0, 0, 220, 110), Color.White, 0, new Vector2(0, 0), .75f, SpriteEffects.None, 9999.11f);
                fightscene.BackgroundImages.Add(image);
            }

            //Add the three doors
            fightscene.AddDoorToNewLevel(new Vector2(608.75f, 71.25f), 105, 14, 0, false);
            fightscene.AddDoorToNewLevel(new Vector2(773.75f, 71.25f), 105, 15, 0, false);
            fightscene.AddDoorToNewLevel(new Vector2(938.75f, 71.25f), 105, 26, 0, false);

            //Add Key
            fightscene.AddObject(new Vector2(608.75f, 23.75f), 74);

            //Add Some boxes
            fightscene.AddObject(new Vector2(773.75f, 23.75f), 75);
            fightscene.AddObject(new Vector2(938.75f, 23.75f), 76);
            fightscene.AddObject(new Vector2(196.5f, 40), 78);
            fightscene.AddObject(new Vector2(1103.75f, 71.25f), 102);
            fightscene.AddObject(new Vector2(1268.75f, 71.25f), 102);
            fightscene.AddObject(new Vector2(1433.75f, 71.25f), 102);
            fightscene.AddObject(new Vector2(1598.75f, 71.25f), 102);
            //Add Wheel Chairs
            fightscene.AddObject(new Vector2(150.0f, 80.0f), 230);
            fightscene.AddObject(new Vector2(380.0f, 140.0f), 231);
            fightscene.AddObject(new Vector2(650.0f, 140.0f), 232);
            fightscene.AddObject(new Vector2(440.0f, 80.0f), 233);
            fightscene.AddObject(new Vector2(210.0f, 90.0f), 236);
            fightscene.AddObject(new Vector2(280.0f, 140.0f), 234);
            fightscene.AddObject(new Vector2(550.0f, 140.0f), 240);
            fightscene.AddObject(new Vector2(740.0f, 80.0f), 238);
            fightscene.AddObject(new Vector2(850.0f, 90.0f), 235);
            fightscene.AddObject(new Vector2(620.0f, 100.0f), 237);
            fightscene.AddObject(new Vector2(950.0f, 110.0f), 239);
            fightscene.AddObject(new Vector2(480.0f, 80.0f), 234);

            // Create all the Boundaries for the level.
            Boundary boundary = new Boundary(0, (int)(95 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary);

            // The bottom boundary here is at 275 scaled units, 180 below the top line, giving a
            // deeper floor than the 195 used in Hospital.
            Boundary boundary3 = new Boundary(0, (int)(275 * fightscene.Backgroundzoom), (int)(2800 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary3);

            
            Boundary boundary2 = new Boundary(0, (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary2);

            Boundary boundary4 = new Boundary((int)(2800 * fightscene.Backgroundzoom), (int)(40 * fightscene.Backgroundzoom), 1, (int)(265 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary4);

            //Add the standing people
            Person person = new Person(level, fightscene, new Vector2(300, (int)fightscene.Boundaries[0].y + 55), 49, 379, false);
            // People are placed in groups along the corridor, with y offsets taken from
            // Boundaries[0].y as in Hospital.
            Person person2 = new Person(level, fightscene, new Vector2(350, (int)fightscene.Boundaries[0].y + 10), 49, 379, false);
            Person person3 = new Person(level, fightscene, new Vector2(350, (int)fightscene.Boundaries[0].y + 45), 49, 379, false);
            Person person4 = new Person(level, fightscene, new Vector2(340, (int)fightscene.Boundaries[0].y + 25), 44, 379, false);
            fightscene.Persons.Add(person4);
            fightscene.Persons.Add(person);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);

            person = new Person(level, fightscene, new Vector2(500, (int)fightscene.Boundaries[0].y + 55), 49, 549, false);
            person2 = new Person(level, fightscene, new Vector2(530, (int)fightscene.Boundaries[0].y + 10), 44, 549, false, PersonState.waitforrange);
            person3 = new Person(level, fightscene, new Vector2(530, (int)fightscene.Boundaries[0].y + 45), 49, 549, false);
            fightscene.Persons.Add(person);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);
            person = new Person(level, fightscene, new Vector2(900, (int)fightscene.Boundaries[0].y + 55), 44, 999, false);
            person2 = new Person(level, fightscene, new Vector2(950, (int)fightscene.Boundaries[0].y + 30), 49, 999, false, PersonState.waitforrange);
            person3 = new Person(level, fightscene, new Vector2(950, (int)fightscene.Boundaries[0].y + 45), 44, 999, false, PersonState.waitforrange);
            fightscene.Persons.Add(person);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);

            person = new Person(level, fightscene, new Vector2(1200, (int)fightscene.Boundaries[0].y + 55), 44, 1299, false);
            person2 = new Person(level, fightscene, new Vector2(1250, (int)fightscene.Boundaries[0].y + 30), 49, 1299, false);
            person3 = new Person(level, fightscene, new Vector2(1225, (int)fightscene.Boundaries[0].y + 15), 44, 1299, false);
            fightscene.Persons.Add(person);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);
            person3 = new Person(level, fightscene, new Vector2(9225, (int)fightscene.Boundaries[0].y + 15), 44, 1499, false);
            fightscene.Persons.Add(person3);
            // The boss is placed at the fixed point (1450, 115) instead of an offset from
            // Boundaries[0].y.
            Person Doctor = new Person(level, fightscene, new Vector2(1450, 115), 51, 1499, true);
            fightscene.Persons.Add(Doctor);
            // BossName is read from the doctor after it is constructed, so it picks up whatever
            // name the Person constructor gave it.
            fightscene.BossName = Doctor.Name;

            // person, person2 and person3 are reassigned here to these three people near the boss;
            // the wakeup events below capture these objects, not the earlier groups that reused
            // the same variable names.
            person = new Person(level, fightscene, new Vector2(1485, (int)fightscene.Boundaries[0].y + 55), 10, 1499, false, PersonState.waitforrange);
            person2 = new Person(level, fightscene, new Vector2(1480, (int)fightscene.Boundaries[0].y + 30), 10, 1499, false, PersonState.waitforrange);
            person3 = new Person(level, fightscene, new Vector2(1485, (int)fightscene.Boundaries[0].y + 15), 10, 1499, false, PersonState.waitforrange);
            fightscene.Persons.Add(person);
            fightscene.Persons.Add(person2);
            fightscene.Persons.Add(person3);
            // Seven progress markers run through the level; the cutscene trigger at 1310 falls
            // between the 1300 and 1500 markers, just before the boss at 1450.
            fightscene.ProgressList = new int[] {380, 550, 1050, 1300, 1500, 2400, 3000 };
            fightscene.CutSceneTriggerList = new int[] {1310, 9999};
            // The cutscene first moves the player to (1345, 115), level with the boss's y of 115,
            // then plays conversation 91 with the doctor.
            CutSceneEvent cut = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(1345, 115), false);
            fightscene.CutSceneEvents.Add(cut);
            cut = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 91, Doctor);
            fightscene.CutSceneEvents.Add(cut);
            // The doctor and then the three people placed beside it are each switched to attack,
            // each with 10 as its last argument.
            cut = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, Doctor, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cut);
            cut = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cut);
            cut = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person2, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cut);
            cut = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, person3, PersonState.attack, 10);
            fightscene.CutSceneEvents.Add(cut);
            cut = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cut);
            cut = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
            fightscene.CutSceneEvents.Add(cut);
        }
    }
}

/*
 * Builds the final boss fight by filling fightscene's lists in a fixed order. Scene settings and
 * level timers come first, then scenery images, a prison door, scattered fight objects, a sky
 * layer and four boundaries, and last the characters and a cutscene script. Boundaries[0] is the
 * top edge, and every later placement reads its y, so the boundaries must be added before any
 * object or person. fightscene.EntryPoint picks the cast: 0 gives nine police and a long scripted
 * walk-up, while any other value skips the police and runs a short script with players starting
 * 400 units further right.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    partial class Level_Populate
    {
        #region Final Battle

        /// <summary>
        /// Reads only fightscene.EntryPoint and fightscene.Backgroundzoom and otherwise appends to
        /// the scene's lists. It therefore expects a fresh fightscene whose Boundaries list is
        /// empty; otherwise Boundaries[0] would not be the top edge added below, and every image,
        /// object and person would be doubled.
        /// </summary>
        public void FinalBattle()
        {
    
            // Both timers are zeroed together, so this fight's timing starts from nothing rather
            // than carrying over from an earlier scene.
            Global.TotalLevelTime = 0;
            Global.LastWholeSecondLevelTime = 0;

            // Background sound index 4 is used for this fight. The named background is the literal
            // "none", and the visible scenery is the BackgroundImages and Layer added below.
            fightscene.backgroundsoundindex1 = 4;
            fightscene.Background_Name = "none";

            fightscene.ExperienceMultiplier = 3;

            level.FreeZoom = 4.0f;

            BackgroundImage backgroundimage17;
            // Every BackgroundImage takes the fightscene, a texture path, a position, a rectangle
            // that is empty except on shadows, a source rectangle cut from the texture, a tint, a
            // rotation in radians, an origin, a scale and a final ordering value. The sky uses
            // 9998 and everything else lies between 9999 and 9999.3, so overlap edits must keep
            // those values in step.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/night sky", new Vector2(0, 0), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 1000, 50), Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, 9998);
            // backgroundimage17 is reused for every image, and each instance is added straight
            // after construction, so the variable only ever holds the latest one.
            fightscene.BackgroundImages.Add(backgroundimage17);

            // Six rooftop copies come in pairs, one at y 98 and one at y 160 shifted 200 left. The
            // source skips the texture's top 11 rows. At scale 0.75 the 900-wide source spans 675,
            // so copies placed 600 apart overlap by 75 and leave no gaps.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(0f, 98), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(-200, 160), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(backgroundimage17);

            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(600, 98), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(400, 160), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(backgroundimage17);

            // This last pair ends the upper rooftop row at 1875 (1200 + 675) and the lower row at
            // 1675 (1000 + 675).
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(1200, 98), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Hospital/HospitalRooftop", new Vector2(1000, 160), new Rectangle(0, 0, 0, 0), new Rectangle(0, 11, 900, 87), Color.Gray, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999);
            fightscene.BackgroundImages.Add(backgroundimage17);

            // background tiles far back: 231 wide and 121 high
            for (float rooftopplayerx = 0; rooftopplayerx < 3000; rooftopplayerx += 173)
            {
                // The loop runs 18 times, for x = 0, 173, ..., 2941, because the next step, 3114,
                // fails the 3000 limit. The 231-wide top part drawn at 0.75 covers 173.25, so a
                // 173 step butts each tile against the next with a quarter-unit overlap.
                backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(rooftopplayerx, 22), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 231, 105), Color.Tan, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.05f);
                fightscene.BackgroundImages.Add(backgroundimage17);

                // The 16-row strip under the top part (source rows 105 to 120) is a separate image
                // at y 54 with its own value 9999.15, so it can be layered apart from the 9999.05
                // top part.
                backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airport2", new Vector2(rooftopplayerx, 54), new Rectangle(0, 0, 0, 0), new Rectangle(0, 105, 231, 16), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.15f);
                fightscene.BackgroundImages.Add(backgroundimage17);
            }

            #region planes

            // Each plane is a pair: a shadow at the plane's x and 10 below it, at 9999.1, then the
            // plane at 9999.2. The shadow's first rectangle is offset from its position by (-5,
            // +11): position (100,70) gives (95,81,100,10). Keep that offset when moving a plane.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Overlays/Shadow", new Vector2(100, 70), new Rectangle(95, 81, 100, 10), new Rectangle(0, 0, 37, 9), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane", new Vector2(100, 60), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 120, 60), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);

            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Overlays/Shadow", new Vector2(450, 70), new Rectangle(445, 81, 100, 10), new Rectangle(0, 0, 37, 9), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            // Only the middle plane is tinted Yellow; the other two use White.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane", new Vector2(450, 60), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 120, 60), Color.Yellow, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);

            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Overlays/Shadow", new Vector2(950, 70), new Rectangle(945, 81, 100, 10), new Rectangle(0, 0, 37, 9), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane", new Vector2(950, 60), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 120, 60), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);

            #endregion

            #region control tower and water tower

            // Four barrels share the 19x27 source, the Yellow tint and the 9999.2 value. The first
            // three stand at y 67 at x 230, 245 and 280.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel", new Vector2(230, 67), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 19, 27), Color.Yellow, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel", new Vector2(245, 67), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 19, 27), Color.Yellow, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel", new Vector2(280, 67), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 19, 27), Color.Yellow, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            // A rotation of 1.57 radians is about a quarter turn, which lays the fourth barrel on
            // its side, 10 lower than the others.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Objects/smallbluebarrel", new Vector2(305, 77), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 19, 27), Color.Yellow, 1.57f, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.2f);
            fightscene.BackgroundImages.Add(backgroundimage17);

            // tower1 is cut into regions by source rectangle: x 0 to 121 drawn gray at 0.5, x 123
            // to 189 at 0.75, a 21-wide strip from x 190 at full scale, and two small pieces from
            // the x 211 column.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(580, 18), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 122, 92), Color.Gray, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(780, -3), new Rectangle(0, 0, 0, 0), new Rectangle(123, 2, 67, 88), Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(1430, 1), new Rectangle(0, 0, 0, 0), new Rectangle(190, 2, 21, 88), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);

            // The two x 211 pieces are a 97x24 cut from row 65 at (280,35) and a 50x20 cut from
            // row 44 at (1280,41).
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(280, 35), new Rectangle(0, 0, 0, 0), new Rectangle(211, 65, 97, 24), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/tower1", new Vector2(1280, 41), new Rectangle(0, 0, 0, 0), new Rectangle(211, 44, 50, 20), Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 9999.1f);
            fightscene.BackgroundImages.Add(backgroundimage17);
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Airport/airplane", new Vector2(280, 55), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 120, 60), Color.Gray, 0, Vector2.Zero, 0.5f, SpriteEffects.None, 9999.1f);

            #endregion

            #region prison

            // The prison has the highest ordering value in the scenery, 9999.3. At 0.75 its
            // 125-wide source spans x 1420 to about 1514, so the door added next at x 1450 lies
            // over the building.
            backgroundimage17 = new BackgroundImage(fightscene, "Graphics/Backgrounds/Prison/beige building", new Vector2(1420, 46), new Rectangle(0, 0, 0, 0), new Rectangle(0, 0, 125, 174), Color.DarkSeaGreen, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 9999.3f);
            fightscene.BackgroundImages.Add(backgroundimage17);

            //door on top of prison
            fightscene.AddDoorToNewLevel(new Vector2(1450, 144), 108, 94, 0, true);

            #endregion

            //extra fight objects
            Random random = new Random();
            // extrax takes 27 values, 25 to 1975 in steps of 75. extray starts at 246, and its
            // next value, 396, already fails the 350 limit, so each column gets exactly one
            // object. With rand fixed at 1, every object lands at y 247.1.
            for (float extrax = 25; extrax < 2000; extrax += 75)
            {
                for (float extray = 246; extray < 350; extray += 150)
                {
                    int rand = 1;
                    fightscene.AddObject(new Vector2((extrax), extray + rand + 0.1f), 24);
                }
            }

            //background
            Layer layer17;
            // The sky gradient is loaded through content and goes in fightscene.Layers, a separate
            // list from BackgroundImages.
            layer17 = new Layer(content, "Graphics/Backgrounds/Overpass/brownskygradient", 0.20f, 0.95f, Color.White, 0, 40, true);
            fightscene.Layers.Add(layer17);

            //boundary
            Boundary boundary17;
            // Read as x, y, width and height, the first two boundaries are 1-high lines at y 130
            // and 240 spanning 2348, and the last two are 1-wide walls at x 0 and 2348 from y 125
            // down 115 to 240. All values are multiplied by Backgroundzoom and truncated to int,
            // so at zoom 1.5 the top edge would be 195 and the right wall 3522.
            boundary17 = new Boundary(0, (int)(130 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1);
            // This must stay the first boundary added, because Boundaries[0].y is the baseline for
            // objects, persons, the boss and player starts below.
            fightscene.Boundaries.Add(boundary17);

            boundary17 = new Boundary(0, (int)(240 * fightscene.Backgroundzoom), (int)(2348 * fightscene.Backgroundzoom), 1);
            fightscene.Boundaries.Add(boundary17);

            boundary17 = new Boundary(0, (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary17);

            // The walls begin at 125, 5 above the top line at 130, so they cover the corners where
            // they meet it.
            boundary17 = new Boundary((int)(2348 * fightscene.Backgroundzoom), (int)(125 * fightscene.Backgroundzoom), 1, (int)(115 * fightscene.Backgroundzoom));
            fightscene.Boundaries.Add(boundary17);

            // Adds 40 objects of type 25, at x 500 to 1475 in steps of 25, each 10 below the top
            // boundary's y, so they shift with that boundary or with Backgroundzoom.
            for (float x = 500; x < 1500; x += 25)
            {
                fightscene.AddObject(new Vector2(x, fightscene.Boundaries[0].y + 10), 25);
            }

            // Only 0 selects the full opening; every other EntryPoint value takes the else branch.
            if (fightscene.EntryPoint == 0)
            {
                //police (1 is easiest to beat)
                Person policeman1 = new Person(level, fightscene, new Vector2(240, (fightscene.Boundaries[0].y) + 20), 168); // back mike
                // Variable numbers don't follow position: policeman4 is placed second and
                // policeman3 third. The MaximumX values below are set by variable, so match edits
                // by name, not by order.
                Person policeman4 = new Person(level, fightscene, new Vector2(260, (fightscene.Boundaries[0].y) + 40), 161); //lola
                Person policeman3 = new Person(level, fightscene, new Vector2(250, (fightscene.Boundaries[0].y) + 55), 163); //bernie
                fightscene.Persons.Add(policeman1);
                fightscene.Persons.Add(policeman4);
                fightscene.Persons.Add(policeman3);

                // The nine police form three columns of three, at x 240 to 260, 270 to 290 and 300
                // to 320, each with a back, middle and front depth below the top boundary.
                Person policeman6 = new Person(level, fightscene, new Vector2(270, (fightscene.Boundaries[0].y) + 15), 162); // super bertie (front mike)
                Person policeman2 = new Person(level, fightscene, new Vector2(280, (fightscene.Boundaries[0].y) + 45), 166); // maggie
                Person policeman5 = new Person(level, fightscene, new Vector2(290, (fightscene.Boundaries[0].y) + 60), 169); // willy (front right)
                fightscene.Persons.Add(policeman6);
                fightscene.Persons.Add(policeman2);
                fightscene.Persons.Add(policeman5);

                Person policeman5b = new Person(level, fightscene, new Vector2(300, (fightscene.Boundaries[0].y) + 20), 165); // kevin (back right)
                Person policeman4b = new Person(level, fightscene, new Vector2(310, (fightscene.Boundaries[0].y) + 40), 167); // patsy
                Person policeman3b = new Person(level, fightscene, new Vector2(320, (fightscene.Boundaries[0].y) + 55), 164); // dan (back right)
                fightscene.Persons.Add(policeman5b);
                fightscene.Persons.Add(policeman4b);
                fightscene.Persons.Add(policeman3b);

                // Each cap lies 300 to 360 above that person's starting x. For example, policeman1
                // starts at 240 and gets 590, and policeman2 starts at 280 and gets 580.
                policeman1.MaximumX = 590;
                policeman2.MaximumX = 580;
                policeman3.MaximumX = 590;
                policeman4.MaximumX = 620;
                policeman5.MaximumX = 610;
                policeman6.MaximumX = 620;
                policeman3b.MaximumX = 650;
                policeman4b.MaximumX = 640;
                policeman5b.MaximumX = 650;


                // These three use the longer constructor with 900, false and
                // PersonState.waitforrange, and are woken into attack near the end of the script.
                Person policeman7 = new Person(level, fightscene, new Vector2(880, (fightscene.Boundaries[0].y) + 20), 71, 900, false, PersonState.waitforrange); //annie
                Person policeman8 = new Person(level, fightscene, new Vector2(870, (fightscene.Boundaries[0].y) + 40), 72, 900, false, PersonState.waitforrange); //fred
                Person policeman9 = new Person(level, fightscene, new Vector2(880, (fightscene.Boundaries[0].y) + 60), 73, 900, false, PersonState.waitforrange); //angie
                fightscene.Persons.Add(policeman7);
                fightscene.Persons.Add(policeman8);
                fightscene.Persons.Add(policeman9);

                //door dude
                Person doordude = new Person(level, fightscene, new Vector2(9920, (fightscene.Boundaries[0].y) + 55), 117, 900, false, PersonState.waitforrange);
                // Placed at x 9920, far right of everything else in the scene; no cutscene event
                // refers to it.
                fightscene.Persons.Add(doordude);

                //boss
                AICharacter chopchopgirl = new AICharacter(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 35), ValtaRaMember.lastboss, LogicalGamerIndex.One);
                // The boss is an AICharacter rather than a Person, so it goes in AICharacters and
                // IsBossPerson is false. IsBossActive starts false, and nothing in this method
                // sets it true.
                fightscene.AICharacters.Add(chopchopgirl);
                fightscene.WhoIsBossAICharacter = chopchopgirl;
                fightscene.IsBossPerson = false;
                fightscene.IsBossActive = false;

                // TurnManually is set before FaceLeft. The boss at x 800 faces the player starts,
                // which lie to her left at x 100 to 175.
                chopchopgirl.TurnManually = true;
                chopchopgirl.FaceLeft();

                fightscene.BossName = "Lady Chop Chop";

                // These two arrays are identical in both branches; change them together.
                fightscene.ProgressList = new int[] { 1000, 1200, 1500, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 0, 9600, 9999 };

                // Events are appended in script order, so reordering the Add calls reorders the
                // scene. The first event moves to (200,135).
                CutSceneEvent cutsceneevent;

                //sit down
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(200, 135), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //talk to the partygirl, too close to fight
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 520, policeman4);
                // Conversations 520, 521 and 522 are spoken by policeman4, policeman2 and
                // policeman4b, with a move to (300,135) between the second and third.
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 521, policeman2);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(300, 135), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 522, policeman4b);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //move towards chopchopgirl as she flees
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(695, 135), false);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                // After the move to (695,135), each of the nine police gets a targetplayer event
                // with PersonState.flee and 10, in the same order they were added to Persons.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman1, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman4, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman3, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman6, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman2, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman5, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman5b, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman4b, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.targetplayer, policeman3b, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //conversation between Kevin and Lady ChopChop
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.fadeoutmusic, chopchopgirl, PersonState.attack, 10);
                // fadeoutmusic takes the same boss, attack and 10 arguments as a wakeup. It
                // precedes conversation 523 (the boss) and 524 (policeman4b).
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 523, chopchopgirl);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 524, policeman4b);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                // Wake-ups run in this order: the boss to attack, all nine police to flee in add
                // order, then the three waitforrange people to attack.
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, chopchopgirl, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman1, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman4, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman3, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman6, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman2, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman5, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman5b, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman4b, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman3b, PersonState.flee, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman7, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman8, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, policeman9, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.startbossmusic, chopchopgirl, PersonState.attack, 10);
                // startbossmusic follows every wakeup. Two endcutscene events with the same
                // (1000,105) target then close the script, and the else branch ends with the same
                // pair.
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //start points/moveto
                fightscene.Player1Start = new Vector2(125, (fightscene.Boundaries[0].y) + 35);
                // Player starts lie left of the police group, between x 100 and 175, at 25 to 55
                // below the top boundary's y.
                fightscene.Player2Start = new Vector2(175, (fightscene.Boundaries[0].y) + 25);
                fightscene.Player3Start = new Vector2(100, (fightscene.Boundaries[0].y) + 55);
                fightscene.Player4Start = new Vector2(150, (fightscene.Boundaries[0].y) + 50);

                //move to is relative to player1
                fightscene.Player2MoveToOffset = new Vector2(-10, -10);
                // Applied to the (695,135) move target, these offsets would give player 2
                // (685,125), player 3 (667,135) and player 4 (657,125).
                fightscene.Player3MoveToOffset = new Vector2(-28, 0);
                fightscene.Player4MoveToOffset = new Vector2(-38, -10);
            }
            else
            {
                //door dude
                Person doordude = new Person(level, fightscene, new Vector2(880, (fightscene.Boundaries[0].y) + 20), 71, 900, false, PersonState.waitforrange);
                // This branch has no police. The three waitforrange people reuse types 71 to 73
                // and the spots at x 870 to 880 from the entry-0 branch, under doordude names.
                Person doordude2 = new Person(level, fightscene, new Vector2(870, (fightscene.Boundaries[0].y) + 40), 72, 900, false, PersonState.waitforrange);
                Person doordude3 = new Person(level, fightscene, new Vector2(880, (fightscene.Boundaries[0].y) + 60), 73, 900, false, PersonState.waitforrange);
                fightscene.Persons.Add(doordude);
                fightscene.Persons.Add(doordude2);
                fightscene.Persons.Add(doordude3);

                // The same far-off person at x 9920 as in the entry-0 branch.
                Person doordude4 = new Person(level, fightscene, new Vector2(9920, (fightscene.Boundaries[0].y) + 55), 117, 900, false, PersonState.waitforrange);
                fightscene.Persons.Add(doordude4);

                //boss
                AICharacter chopchopgirl = new AICharacter(level, fightscene, new Vector2(800, fightscene.Boundaries[0].y + 35), ValtaRaMember.lastboss, LogicalGamerIndex.One);
                // The boss setup matches the entry-0 branch line for line, including the facing
                // and the progress and trigger arrays.
                fightscene.AICharacters.Add(chopchopgirl);
                fightscene.WhoIsBossAICharacter = chopchopgirl;
                fightscene.IsBossPerson = false;
                fightscene.IsBossActive = false;

                chopchopgirl.TurnManually = true;
                chopchopgirl.FaceLeft();

                fightscene.BossName = "Lady Chop Chop";

                fightscene.ProgressList = new int[] { 1000, 1200, 1500, 2400, 3000 };
                fightscene.CutSceneTriggerList = new int[] { 0, 9600, 9999 };

                CutSceneEvent cutsceneevent;

                //move towards chopchopgirl as she flees
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.movetoposition, new Vector2(695, 135), false);
                // The short script is one move to (695,135), boss conversation 523, wake-ups for
                // the boss and the three doordudes, then the same endcutscene pair. No music
                // events are added here.
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //conversation between Kevin and Lady ChopChop
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.conversation, 523, chopchopgirl);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, chopchopgirl, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, doordude, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, doordude2, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);
                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.wakeup, doordude3, PersonState.attack, 10);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                cutsceneevent = new CutSceneEvent(fightscene, CutSceneEventType.endcutscene, new Vector2(1000, 105), true);
                fightscene.CutSceneEvents.Add(cutsceneevent);

                //start points/moveto
                fightscene.Player1Start = new Vector2(525, (fightscene.Boundaries[0].y) + 35);
                // Starts are the entry-0 positions shifted 400 right (x 500 to 575) with the same
                // y offsets, which puts players nearer the boss at 800.
                fightscene.Player2Start = new Vector2(575, (fightscene.Boundaries[0].y) + 25);
                fightscene.Player3Start = new Vector2(500, (fightscene.Boundaries[0].y) + 55);
                fightscene.Player4Start = new Vector2(550, (fightscene.Boundaries[0].y) + 50);

                //move to is relative to player1
                fightscene.Player2MoveToOffset = new Vector2(-10, -10);
                // The move-to offsets are the same as in the entry-0 branch.
                fightscene.Player3MoveToOffset = new Vector2(-28, 0);
                fightscene.Player4MoveToOffset = new Vector2(-38, -10);
            }

            // map save point
            fightscene.SaveLine = 0;

            // for continuing
            Global.ContinueFightIndex = fightscene.Type;
        }

        #endregion

    }
}

/*
 * Shows a loading screen between screens and then either swaps in a list of new screens or starts
 * a fight on an existing gameplay screen. The static Load and LoadFight methods build an instance
 * through the private constructors and add it to the screen manager; Load also tells every current
 * screen to exit and picks a hint. Each Draw call advances the letter animation and sets
 * otherScreensAreGone once this screen is Active and alone; for slow loads it also paints either a
 * progress layout or a chapter layout. In the screen-list case Update waits for that flag, removes
 * this screen, adds the targets and blocks until a minimum display time has passed; in the fight
 * case it calls LoadBrawl on its first call. An optional background thread redraws the animation
 * while Update works and is stopped with a wait handle before Update returns.
 */
using System;
using System.Threading;
using System.Diagnostics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// The loading screen coordinates transitions between the menu system
    /// and the game itself.
    /// </summary>
    class LoadingScreen : GameScreen
    {
        /// <summary>
        /// When false, both draw methods paint nothing, so the screen only acts as an invisible
        /// step in the transition.
        /// </summary>
        bool loadingIsSlow;
        /// <summary>
        /// Set by the draw methods, not by Update, once this screen is Active and is the only
        /// screen left; the screen-list branch of Update does nothing until it is true.
        /// </summary>
        bool otherScreensAreGone;

        /// <summary>
        /// Created only when loadingIsSlow and threadingon are both true and null otherwise; Update
        /// checks for null before starting or joining it.
        /// </summary>
        Thread backgroundThread;
        /// <summary>
        /// ManualResetEvent that Update sets after loading; BackgroundWorkerThread polls it every
        /// 33 ms and leaves its loop once it is set.
        /// </summary>
        EventWaitHandle backgroundThreadExit;

        /// <summary>
        /// Game time captured just before the thread starts; GetGameTime adds elapsed wall-clock
        /// time to its TotalGameTime.
        /// </summary>
        GameTime loadStartTime;
        TimeSpan loadAnimationTimer;

        /// <summary>
        /// Set only by the screen-list constructor and left null for fight loads.
        /// </summary>
        GameScreen[] screensToLoad;
        /// <summary>
        /// Passed to gameplayScreen.LoadBrawl together with EntryPoint in the fight branch of
        /// Update.
        /// </summary>
        int SelectedFightIndexBuffer;
        GameplayScreen gameplayScreen;
        int EntryPoint;
        /// <summary>
        /// Becomes true in the constructors when no controller is connected; it decides how hint
        /// text is rendered.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// True for instances made by Load and false for those made by LoadFight; it selects which
        /// branch Update runs.
        /// </summary>
        bool LoadingScreensNotFights = true;
        /// <summary>
        /// Must be true, along with loadingIsSlow, for the constructors to create the background
        /// thread.
        /// </summary>
        bool threadingon = false;

        /// <summary>
        /// Index of the glowing letter in the seven-letter row, 0 to 6; at -1 no letter matches, so
        /// every letter uses the plain alphabet sheet.
        /// </summary>
        int loadtextstate = -1;
        /// <summary>
        /// Milliseconds left before loadtextstate advances; it is reset to 50 after each step.
        /// </summary>
        int loadtexttimer = 50;
        int totaltime = 0;
        /// <summary>
        /// Gates the letter animation; while false, loadtexttimer and loadtextstate stay unchanged.
        /// </summary>
        bool animatedloadtexton = false;

        /// <summary>
        /// hidden cons here
        /// </summary>
        /// <param name="screenManager"></param>
        /// <param name="loadingIsSlow"></param>
        /// <param name="screensToLoad"></param>
        LoadingScreen(ScreenManager screenManager, bool loadingIsSlow,
                                          GameScreen[] screensToLoad)
        {
            // Reads the pads of the four logical gamers; if none is connected, hints are later
            // rendered with keyboard values instead of controller ones.
            GamePadState pad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState pad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState pad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState pad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!pad1.IsConnected &&
            !pad2.IsConnected &&
            !pad3.IsConnected &&
            !pad4.IsConnected )
            {
                KeyBoardOnly = true;
            }

            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);

            // The worker thread and its exit handle are created together so Update can Set and
            // Join them as a pair.
            if (loadingIsSlow && threadingon)
            {
                backgroundThread = new Thread(BackgroundWorkerThread);
                backgroundThreadExit = new ManualResetEvent(false);
            }
        }
        /// <summary>
        /// hidden cons here
        /// </summary>
        /// <param name="screenManager"></param>
        /// <param name="loadingIsSlow"></param>
        /// <param name="selectedfightindexbuffer"></param>
        /// <param name="gameplayscreen"></param>
        /// <param name="entrypoint"></param>
        LoadingScreen(ScreenManager screenManager, bool loadingIsSlow,
                                          Int32 selectedfightindexbuffer, GameplayScreen gameplayscreen, int entrypoint)
        {
            // Same controller check as the screen-list constructor.
            GamePadState pad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState pad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState pad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState pad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!pad1.IsConnected &&
            !pad2.IsConnected &&
            !pad3.IsConnected &&
            !pad4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            this.loadingIsSlow = loadingIsSlow;
            this.SelectedFightIndexBuffer = selectedfightindexbuffer;
            this.gameplayScreen = gameplayscreen;
            this.EntryPoint = entrypoint;

            // Switches Update to the fight branch, which calls LoadBrawl instead of adding
            // screens; screensToLoad stays null here.
            LoadingScreensNotFights = false;

            TransitionOnTime = TimeSpan.FromSeconds(0.5);

            if (loadingIsSlow && threadingon)
            {
                backgroundThread = new Thread(BackgroundWorkerThread);
                backgroundThreadExit = new ManualResetEvent(false);
            }
        }

        /// <summary>
        /// Activates the loading screen.  This builds a list of the GameScreens to be included, then
        /// activates the loading thread (or just runs them all directly for loading speed within the game).
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
                                                PlayerIndex? controllingPlayer,
                                                params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen();

            // Create and activate the loading screen.
            LoadingScreen loadingScreen = new LoadingScreen(screenManager,
                                                            loadingIsSlow,
                                                            screensToLoad);

            // The loading screen is added after the exit calls, so once the exiting screens are
            // gone it becomes the only screen, which is the condition the draw methods test.
            screenManager.AddScreen(loadingScreen, controllingPlayer);

            // Stores a random hint index in the shared Global.ShowHintNumber, which both draw
            // methods use to index Global.hinttext.
            Random rnd = new Random();
            int hintsize = Global.hinttext.Length;
            Global.ShowHintNumber = rnd.Next(hintsize-1);
        }
        /// <summary>
        /// Unlike Load, this neither asks the current screens to exit nor picks a new hint, so the
        /// previous Global.ShowHintNumber is shown again.
        /// </summary>
        public static void LoadFight(ScreenManager screenManager, bool loadingIsSlow,
                                                PlayerIndex? controllingPlayer,
                                                Int32 selectedfightindexbuffer,
                                                GameplayScreen gameplayscreen,
                                                int entrypoint)
        {
            LoadingScreen loadingScreen = new LoadingScreen(screenManager,
                                                            loadingIsSlow,
                                                            selectedfightindexbuffer,
                                                            gameplayscreen,
                                                            entrypoint);
            screenManager.AddScreen(loadingScreen, controllingPlayer);

        }

        /// <summary>
        /// Updates the loading screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Lets the base class advance the transition state that the draw methods check for
            // Active.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (LoadingScreensNotFights)
            {
                // Waits for the flag set in Draw, so the target screens are added only after the
                // old ones are gone and this screen has been drawn at least once.
                if (otherScreensAreGone)
                {
                    // Times the removal and the screen additions so the total can be padded to a
                    // minimum display time below.
                    Stopwatch st = new Stopwatch();
                    st.Start();

                    // Started before the work so the animation keeps drawing while the screens are
                    // added on this thread.
                    if (backgroundThread != null)
                    {
                        loadStartTime = gameTime;
                        backgroundThread.Start();
                    }

                    // Removed before the new screens are added; the rest of this call still runs
                    // and uses ScreenManager.
                    ScreenManager.RemoveScreen(this);

                    // Screens are added in array order with the player that controlled the loading
                    // screen; null entries are skipped.
                    foreach (GameScreen screen in screensToLoad)
                    {
                        if (screen != null)
                        {
                            ScreenManager.AddScreen(screen, ControllingPlayer);
                        }
                    }

                    // Set and then Join, so the worker has left its loop and stopped drawing
                    // before the timing and the sleep.
                    if (backgroundThread != null)
                    {
                        backgroundThreadExit.Set();
                        backgroundThread.Join();
                    }

                    st.Stop();

                    TimeSpan ts = st.Elapsed;
                    double ticks = ts.TotalMilliseconds;
                    // Minimum time in milliseconds for the load step: 4000 normally, 7000 when
                    // Global.HIZBOLLIAMODE is set.
                    double req = 4000;
                    if (Global.HIZBOLLIAMODE)
                        req = 7000;

                    // Blocks the game thread for the rest of the minimum; for example, if the work
                    // took 1500 ms in normal mode it sleeps 2500 ms, and if it took 5000 ms there
                    // is no sleep.
                    if (ticks < req)
                    {
                        Thread.Sleep((int)(req - ticks));
                    }

                    // Clears the elapsed time so the game loop does not treat the blocking load
                    // and sleep as time to catch up on.
                    ScreenManager.Game.ResetElapsedTime();
                }
            }
            else
            { 
                // The fight branch runs on the first Update call, without waiting for
                // otherScreensAreGone and without padding to a minimum time.
                if (backgroundThread != null)
                {
                    loadStartTime = gameTime;
                    backgroundThread.Start();
                }

                ScreenManager.RemoveScreen(this);

                // Loads the selected fight into the existing gameplay screen; the middle argument
                // is passed as -1.
                gameplayScreen.LoadBrawl(SelectedFightIndexBuffer,-1,EntryPoint);
               
                if (backgroundThread != null)
                {
                    backgroundThreadExit.Set();
                    backgroundThread.Join();
                }

                ScreenManager.Game.ResetElapsedTime();
            }

        }

        /// <summary>
        /// Chooses the layout by the global Global.HIZBOLLIAMODE flag; either layout also updates
        /// the timers and the readiness flag.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (Global.HIZBOLLIAMODE)
                DrawHizbollia(gameTime);
            else
                DrawFP(gameTime);
        }

        /// <summary>
        /// Default layout: a loading image at the upper left, the animated letter row to its right,
        /// player one's progress counts below the row, a cutscene-sheet image at a fixed spot and
        /// the hint near the bottom.
        /// </summary>
        public void DrawFP (GameTime gameTime)
        {

            if (totaltime > 0)
            {
                // Reduced by this frame's elapsed milliseconds only while positive, so it can end
                // slightly below zero but then stops changing.
                totaltime -= gameTime.ElapsedGameTime.Milliseconds;
            }
            if (animatedloadtexton)
            {
                loadtexttimer -= gameTime.ElapsedGameTime.Milliseconds;
                // Steps the glow through letters 0 to 6 and wraps, one step per expiry; a frame
                // longer than 50 ms still advances only one step.
                if (loadtexttimer <= 0)
                {
                    loadtextstate++;
                    if (loadtextstate > 6)
                    {
                        loadtextstate = 0;
                    }
                    loadtexttimer = 50;
                }
            }

            // Drawing is where the screen-list Update learns it may go on; this check runs even
            // when loadingIsSlow is false and nothing is painted.
            if ((ScreenState == ValtaRa.ScreenState.Active) &&
            (ScreenManager.GetScreens().Length == 1))
            {
                otherScreensAreGone = true;
            }

            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;
                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

                String displayedstring;
                // Takes the hint chosen by Load and substitutes keyboard or controller values
                // depending on KeyBoardOnly.
                displayedstring = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(
                    Global.hinttext[Global.ShowHintNumber],KeyBoardOnly);

                Vector2 textSize = font.MeasureString(displayedstring);
                // Centres the hint horizontally and places it 300 pixels below the vertical
                // middle; on a 1280x720 viewport a 400-pixel-wide hint lands at (440, 660).
                Vector2 textPosition = new Vector2((viewportSize.X - textSize.X) / 2,
                                                    viewportSize.Y / 2 + 300);
                Color color = Color.White * TransitionAlpha;

                // A scale with z set to 0 and a zero translation leave x and y unchanged, so
                // sprites are placed in viewport pixels.
                Matrix global_transformation =
                    Matrix.CreateScale(new Vector3(1, 1, 0))
                    * Matrix.CreateTranslation(0, 0, 0);
                spriteBatch.Begin(SpriteSortMode.FrontToBack,
                    BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, global_transformation);

                //First Draw background
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                    new Rectangle(1, 1, 1, 1), Color.White);

                // Draws a 576x550 region of LoadingImage1 at 10% of the viewport's width and
                // height.
                spriteBatch.Draw(ScreenManager.LoadingImage1,
                        new Vector2(viewport.Width * .1f, viewport.Height * .1f), new Rectangle(0, 0, 576, 550), Color.White,
                        0, new Vector2(0, 0), 1f, SpriteEffects.None, 0f);

                // The letter row starts 50 pixels right of that image: on a 1280-wide viewport,
                // 128 + 576 + 50 = 754.
                int Posx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .1) + 576 + 50;
                int Posy = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .1);
                int xspacing = 0;

                // Each of the seven letters takes a 22x20 source cell and draws it at 44x40,
                // doubling its size; the glow sheet is used only for the letter whose index equals
                // loadtextstate.
                if (loadtextstate == 0)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(242, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(242, 0, 22, 20), Color.White);
                }
                // Advances one 44-pixel slot per letter, so the row spans 7 x 44 = 308 pixels.
                xspacing += 44;

                if (loadtextstate == 1)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(308, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(308, 0, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 2)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(0, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(0, 0, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 3)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(66, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(66, 0, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 4)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(176, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(176, 0, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 5)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(286, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(286, 0, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 6)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(132, 0, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(132, 0, 22, 20), Color.White);
                }
                // Progress is read from the first player's globals only.
                int PlayerNum = 0;

                //player progress in think tank
                Vector2 progressPosition = new Vector2(Posx, Posy + 100);
                // The stats lines start 100 pixels below the letter row and are spaced 25 pixels
                // apart.
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, "PLAYER " + (PlayerNum + 1).ToString() + " PROGRESS",
                    progressPosition, Color.Yellow);

                //total score from all chapters
                int totalscore = Global.ComputeTotalScore();
                progressPosition.Y = progressPosition.Y + 25;
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, "TOTAL SCORE: " + totalscore.ToString(),
                    progressPosition, Color.Yellow);


                //characters unlocked
                int unlockedcharactercounter = 0;
                int i;
                // Counts entries of CharactersUnlocked at indices 0 to 19 whose value is above
                // zero.
                for (i = 0; i < 20; i++)
                {
                    if (Global.playerglobals[PlayerNum].CharactersUnlocked[i] > 0)
                        unlockedcharactercounter++;
                }
                progressPosition.Y = progressPosition.Y + 25;
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, "FIGHTERS: " + unlockedcharactercounter.ToString() + " OF 19",
                    progressPosition, Color.Yellow);

               //cards unlocked
                int unlockedcardcounter = 0;
                i = 0;
                // Counts positive CardsUnlocked entries at indices 0 to 99.
                for (i = 0; i < 100; i++)
                {
                    if (Global.playerglobals[PlayerNum].CardsUnlocked[i] > 0)
                        unlockedcardcounter++;
                }
                progressPosition.Y = progressPosition.Y + 25;
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, "CARDS: " + unlockedcardcounter.ToString() + " OF 99",
                    progressPosition, Color.Yellow);

                //items unlocked
                int unlockedItemCounter = 0;
                int itemIndex = 0;
                // Walks Items indices 0 to 109 as 11 rows of 10; j + i*10 is the flat index, so i
                // = 3 and j = 1 give 31, one of the excluded indices.
                for (i = 0; i < 11; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        itemIndex = (j + (i * 10));
                        if (Global.playerglobals[PlayerNum].Items[(j + (i * 10))] > 0 &&
                            itemIndex != 30 && //these items are player indexes for the LA, which we don't count in the total since they're not unlockable
                            itemIndex != 31 &&
                            itemIndex != 27 &&
                            itemIndex != 88)
                            unlockedItemCounter++;
                    }
                }
                progressPosition.Y = progressPosition.Y + 25;
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, "ITEMS: " + unlockedItemCounter.ToString() + " OF 107",
                    progressPosition, Color.Yellow);

                // Copies a 124x104 region of the cutscene sheet into a 256x208 box at a fixed
                // position, roughly doubling it.
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,
                    new Rectangle(780, 400, 256, 208),
                    new Rectangle(1923, 1099, 124, 104),
                    Color.White);

                // Draw the text itself
                spriteBatch.DrawString(font, displayedstring, textPosition, Color.Yellow);

                // Because the batch uses FrontToBack mode, sprites are sorted and sent to the
                // device at End rather than as each Draw is called.
                spriteBatch.End();
            }
        }

        /// <summary>
        /// Alternate layout used when Global.HIZBOLLIAMODE is set: the same timers, readiness flag
        /// and background as DrawFP, but a centred letter row, a centred enlarged image and fixed
        /// chapter text instead of the progress counts.
        /// </summary>
        public void DrawHizbollia(GameTime gameTime)
        {

            if (totaltime > 0)
            {
                totaltime -= gameTime.ElapsedGameTime.Milliseconds;
            }
            if (animatedloadtexton)
            {
                loadtexttimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (loadtexttimer <= 0)
                {
                    loadtextstate++;
                    if (loadtextstate > 6)
                    {
                        loadtextstate = 0;
                    }
                    loadtexttimer = 50;
                }
            }

            // Same readiness check as in DrawFP; whichever layout runs, it is what lets the
            // screen-list Update continue.
            if ((ScreenState == ValtaRa.ScreenState.Active) &&
            (ScreenManager.GetScreens().Length == 1))
            {
                otherScreensAreGone = true;
            }

            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = ScreenManager.Font;
                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
                Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);

                String displayedstring;
                displayedstring = Global.ReplaceStringComponentsWithKeyboardOrControllerValues(
                    Global.hinttext[Global.ShowHintNumber], KeyBoardOnly);

                Vector2 textSize = font.MeasureString(displayedstring);
                Vector2 textPosition = new Vector2((viewportSize.X - textSize.X) / 2,
                                                    viewportSize.Y / 2 + 300);
                Color color = Color.White * TransitionAlpha;

                Matrix global_transformation =
                    Matrix.CreateScale(new Vector3(1, 1, 0))
                    * Matrix.CreateTranslation(0, 0, 0);
                spriteBatch.Begin(SpriteSortMode.FrontToBack,
                    BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, global_transformation);

                //First Draw background
                spriteBatch.Draw(Global.ScreenManager.PixelSheet,
                    new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height),
                    new Rectangle(1, 1, 1, 1), Color.White);

                // Subtracting 154, half of the 308-pixel row, centres the seven letters: on a
                // 1280-wide viewport the row runs from 486 to 794.
                int Posx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5) - 154;
                int Posy = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .1);
                int xspacing = 0;

                // Source cells here sit at y = 42 on the alphabet sheets, a different row from
                // DrawFP's y = 0, with the same x positions.
                if (loadtextstate == 0)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(242, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(242, 42, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 1)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(308, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(308, 42, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 2)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(0, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(0, 42, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 3)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(66, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(66, 42, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 4)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(176, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(176, 42, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 5)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(286, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(286, 42, 22, 20), Color.White);
                }
                xspacing += 44;

                if (loadtextstate == 6)
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextGlowAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(132, 42, 22, 20), Color.White);
                }
                else
                {
                    spriteBatch.Draw(ScreenManager.DynamicTextAlphabet,
                        new Rectangle(Posx + xspacing, Posy, 44, 40),
                        new Rectangle(132, 42, 22, 20), Color.White);
                }

                Posx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
                Posy += 80;
                Vector2 posinit = new Vector2(Posx, Posy);
                // Origin (60, 0) is the horizontal middle of the 120-wide source, so at scale 4
                // the 480x360 image is centred on the viewport's middle column with its top at
                // Posy.
                Vector2 origin = new Vector2(60, 0);

                spriteBatch.Draw(
                       Global.ScreenManager.CutSceneSheet, posinit,
                       new Rectangle(854, 184, 120, 90), Color.White, 0, origin, 4.0f, SpriteEffects.None,
                       0.98f);

                Posx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
                // Adding 380 leaves 20 pixels between the bottom of the 360-high image and the
                // chapter title.
                Posy += 380;

                string chapterName = "CHAPTER 1: WATER";

                Color intString1color = new Color(0, 148, 255);
                // Each line is centred by subtracting half of its measured width from the middle
                // column.
                spriteBatch.DrawString(Global.ScreenManager.Font, chapterName,
         new Vector2(Posx - ScreenManager.Font.MeasureString(chapterName).X /2, Posy), intString1color);

                Posx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
                Posy += 50;
                string intString1 = "Must find water soon, or our mission to save ";
                string intString2 = "Arabia from Hizbollia will be a failure.  ";
                string intString3 = "Cannot let our homeland down. @RedMohamed";

                // The three text lines sit 25 pixels apart, starting 50 pixels below the title, in
                // the same colour as the title.
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, intString1,
                    new Vector2(Posx - ScreenManager.SmallFont.MeasureString(intString1).X / 2, Posy), intString1color);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, intString2,
         new Vector2(Posx - ScreenManager.SmallFont.MeasureString(intString2).X /2,Posy+25), intString1color);
                spriteBatch.DrawString(Global.ScreenManager.SmallFont, intString3,
         new Vector2(Posx - ScreenManager.SmallFont.MeasureString(intString3).X / 2,Posy+50), intString1color);

                spriteBatch.End();
            }
        }
        /// <summary>
        /// Draws three black copies offset by (1,1), (1,2) and (2,1), then the text in the given
        /// colour at the original position, giving a shadow down and to the right.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
                                         string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1f, 1f), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(1f, 2f), Color.Black);
            spriteBatch.DrawString(font, value, position + new Vector2(2f, 1f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

        /// <summary>
        /// Redraws the loading screen animations until the background thread exits.
        /// </summary>
        void BackgroundWorkerThread()
        {
            // Starting timestamp for the first delta; GetGameTime moves it forward on each call.
            long lastTime = Stopwatch.GetTimestamp();

            // WaitOne(33) returns false after a 33 ms timeout, so the loop redraws about 30 times
            // a second and ends on the first check after Update calls Set.
            while (!backgroundThreadExit.WaitOne(33))
            {
                // Builds a GameTime from the Stopwatch because this thread runs outside the game
                // loop.
                GameTime gameTime = GetGameTime(ref lastTime);

                // Calls the same Draw as the main loop, so the animation and readiness fields are
                // also written from this thread.
                DrawLoadAnimation(gameTime);
            }
        }
        /// <summary>
        /// Converts the Stopwatch delta to TimeSpan ticks: with a Frequency of 10,000,000, a delta
        /// of 330,000 becomes 330,000 ticks, or 33 ms. The total is loadStartTime's TotalGameTime
        /// plus only this last delta, not the sum of all deltas since the start.
        /// </summary>
        GameTime GetGameTime(ref long lastTime)
        {
            long now = Stopwatch.GetTimestamp();
            long diff = now - lastTime;
            lastTime = now;

            TimeSpan span = TimeSpan.FromTicks(diff * TimeSpan.TicksPerSecond /
                                                      Stopwatch.Frequency);
            return new GameTime(loadStartTime.TotalGameTime + span, span);
        }

        /// <summary>
        /// Swallows every exception from Draw so a failed frame does not end the worker thread; the
        /// loop tries again on its next 33 ms pass.
        /// </summary>
        void DrawLoadAnimation(GameTime gameTime)
        {
            try
            {
                Draw(gameTime);
            }
            catch
            {
                // If the game is paused while the loader animation is drawing,
                // a collection will change exception will abort the render.
            }
        }
    }
}

/*
 * Plays a timed cutscene as a state machine. Update moves `state` from 0 to 13 using the
 * `introtimer` and `titletimer` countdowns, and changes the fade, scroll, zoom, beam and position
 * fields along the way. Draw reads those same fields every frame to place and tint sprites from
 * the shared sprite sheets. The constructor decides whether to show a gamepad or keyboard skip
 * prompt, sets a game condition, and adds the skip entry only when the scene is skippable. Draw
 * uses `animationCHOPCHOP`, which only LoadContent creates, so LoadContent has to run first. State
 * 12 exits the screen and starts cut scene 29.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    #region CutSceneChopChopDefeated

    class CutSceneChopChopDefeated : MenuScreen
    {
        /// <summary>
        /// Created on first LoadContent and reused after that; UnloadContent releases everything it
        /// loaded.
        /// </summary>
        ContentManager content;
        CharacterAnimation animationCHOPCHOP;

        CutSceneAnimation chopchop;
        Vector2 chopchopPosition;
        bool LoadMainMenuScreen;
        bool StopMusic;
        /// <summary>
        /// Latch that keeps the alien transform sound to a single play, even though state 6 runs
        /// its branch on many updates.
        /// </summary>
        bool playtransformsound;
        bool playshiparrivesound;

        /// <summary>
        /// Multiplier for the dialogue text. It is 1 when state 4 starts and loses 0.0005 per
        /// millisecond, so it reaches 0 after 2000 ms, the same length as state 4.
        /// </summary>
        private float FadeAlpha;
        /// <summary>
        /// Strength of the dark overlay and the shaking sprite drawn over MissFistPuncher. It rises
        /// by 0.007 per update in state 6 until it reaches 0.75.
        /// </summary>
        private float TheyLiveAlpha;
        /// <summary>
        /// From state 5 on, this moves by MotherShipAlphaDirection every update. The direction
        /// flips only after the value has passed 1 or dropped below 0, so it can overshoot by up to
        /// one 0.05 step.
        /// </summary>
        private float MotherShipAlpha;
        private float MotherShipAlphaDirection;
        /// <summary>
        /// Horizontal shift shared by the background and the characters. It rises 20 per update in
        /// state 5 until it equals the viewport width.
        /// </summary>
        private int xscrolloffset;
        /// <summary>
        /// Scale for the beam. The 104-texel-wide beam source is drawn 104 × 12 = 1248 pixels wide.
        /// </summary>
        private int tractorbeamzoom;
        /// <summary>
        /// Number of beam texture rows shown, from 0 to 46. The on-screen height is this value
        /// times 12, so 46 rows give 552 pixels.
        /// </summary>
        private int tractorbeamheight;

        /// <summary>
        /// Cycles 0, 1, 2 every 500 ms and picks source x 864, 964 or 1064 on the sheet.
        /// </summary>
        private int MissFistPuncherFrameIndex;
        private float MissFistPuncherAnimationSpeed;
        private float MissFistPuncherAnimationTimer;
        /// <summary>
        /// Vertical offset added to poserx.Y for the MissFistPuncher sprite. It starts at -250 and
        /// moves up 4 per update in state 9.
        /// </summary>
        private int MissFistPuncherY;
        private float MissFistPuncherShadowAlpha;

        float chopchopZoom;

        float bouncetimer;
        int bouncestate;
        /// <summary>
        /// Stage of the cutscene. No branch handles 13, so after the exit request Update changes
        /// nothing further.
        /// </summary>
        int state;
        bool skippable;
        
        /// <summary>
        /// True only when none of the four logical gamers has a connected pad. It selects the
        /// keyboard skip text and hides the A-button icon.
        /// </summary>
        bool KeyBoardOnly;

        /// <summary>
        /// One countdown in milliseconds, shared by most states. Each transition reloads it for the
        /// next stage.
        /// </summary>
        float introtimer;
        float titletimer;
        /// <summary>
        /// Scales the ship and creature rectangles in Draw. At 0 they have zero size, and at 2 the
        /// ship is 1.5 viewport widths wide.
        /// </summary>
        float titlezoom;

        /// <summary>
        /// Takes the caller's skippable flag. Debug mode forces it to true, and the flag is later
        /// passed on to cut scene 29.
        /// </summary>
        public CutSceneChopChopDefeated(bool skippable)
            : base("")
        {
            LoadMainMenuScreen = false;
            StopMusic = false;
            playtransformsound = false;
            playshiparrivesound = false;
            FadeAlpha = 1.0f;
            TheyLiveAlpha = 0.0f;
            MotherShipAlpha = 0.0f;
            MotherShipAlphaDirection = 0.05f;
            xscrolloffset = 0;
            tractorbeamzoom = 12;
            tractorbeamheight = 0;
            MissFistPuncherFrameIndex = 0;
            MissFistPuncherAnimationSpeed = 500.0f;
            MissFistPuncherAnimationTimer = 0.0f;
            MissFistPuncherY = -250;
            MissFistPuncherShadowAlpha = 1.0f;

            chopchopZoom = 8;

            bouncetimer = 300;
            bouncestate = 0;
            state = 0;
            this.skippable = true;
            
            KeyBoardOnly = false;


            introtimer = 1000;
            titletimer = 0.1f;
            titlezoom = 0;
            
            // Polls all four logical gamers. A single connected pad keeps the gamepad prompt.
            GamePadState gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamepadstate.IsConnected && !gamepadstate2.IsConnected && !gamepadstate3.IsConnected && !gamepadstate4.IsConnected) KeyBoardOnly = true;
            
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
            
            // This assigns the parameter, not the field, so the assignment below and the
            // menu-entry check both see the forced value.
            if (Global.DebugMode) skippable = true;
            
            this.skippable = skippable;
            string str = "SKIP";
            // Keyboard users get the bound key spelled out, because the A-button icon in Draw is
            // hidden for them.
            if (KeyBoardOnly) str = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";
            MenuEntry menuEntry1 = new MenuEntry(str);
            // The skip entry is wired to OnCancel, but it is only added to the menu when skippable
            // is true.
            menuEntry1.Selected += OnCancel;
            if (skippable) MenuEntries.Add(menuEntry1);
            // Sets condition 30 for the first player as soon as the screen is built, so it holds
            // even if the scene is skipped.
            Global.playerglobals[0].GameConditions[30] = 1;
            Global.FillRandom();
            // Bases the title start on the title-safe height plus the forced Y adjustment, then
            // raises it 50 pixels. Draw uses TitleStartY to place the A-button icon.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;
        }
        public override void LoadContent()
        {
            // Keeps an existing ContentManager if LoadContent runs again.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            animationCHOPCHOP = new CharacterAnimation(content, 6.0f, 14, true, 17);
            chopchop = new ValtaRa.CutSceneAnimation(0, 2, 1.0f);
            chopchopPosition = new Vector2(450, 280);
            
            chopchop.PlayAnimation(6);
        }
        public override void UnloadContent()
        {
            content.Unload();
        }
        /// <summary>
        /// Ignores cancel input unless the scene is skippable, so back buttons cannot leave a
        /// forced scene either.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            if (skippable) base.OnCancel(playerIndex);
        }
        /// <summary>
        /// Menu selection is blocked in the same way when the scene is not skippable.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (skippable) base.OnSelectEntry(entryIndex, playerindex);
        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update runs first, which keeps the transition values current before the
            // scene logic uses them.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            bouncetimer -= gameTime.ElapsedGameTime.Milliseconds;
            
            if (bouncetimer <= 0)
            {
                if (bouncestate == 0) bouncestate = 1;
                else bouncestate = 0;
                bouncetimer = 300;
            }

            if (state<5) chopchopZoom += 0.01f;
          
            // From state 5 on, the ship pulse and the MissFistPuncher frame cycle run every
            // update, whatever the later sub-state is.
            if (state >= 5)
            {
                MotherShipAlpha += MotherShipAlphaDirection;
                if (MotherShipAlphaDirection < 0)
                {
                    if (MotherShipAlpha < 0)
                    {
                        MotherShipAlphaDirection *= -1;
                    }
                }
                else
                {
                    if (MotherShipAlpha > 1.0f)
                    {
                        MotherShipAlphaDirection *= -1;
                    }
                }

                // The timer resets to 0 instead of subtracting the period, so any time past 500 ms
                // is dropped. Frames therefore change slightly slower than every 500 ms.
                MissFistPuncherAnimationTimer += gameTime.ElapsedGameTime.Milliseconds;
                if (MissFistPuncherAnimationTimer > MissFistPuncherAnimationSpeed)
                {
                    MissFistPuncherAnimationTimer = 0;
                    MissFistPuncherFrameIndex++;
                    if (MissFistPuncherFrameIndex > 2)
                        MissFistPuncherFrameIndex = 0;
                }
            }

            // States 0 to 3 are waits of 1000, 300, 300 and 700 ms. Draw shows "You fool!" from
            // state 1 and the second line from state 2. For example, the second line appears 1300
            // ms in, and the fade starts at 2300 ms.
            if (state == 0)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 1;
                    introtimer = 300;
                }
            }
            else if (state == 1)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 2;
                    introtimer = 300;
                }
            }
            else if (state == 2)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 3;
                    introtimer = 700;
                }
            }
            else if (state == 3)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    state = 4;
                    introtimer = 2000;
                    FadeAlpha = 1.0f;
                }
            }
            else if (state == 4)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                // Clamped to 0 so the text colour multiplier never goes negative.
                if (FadeAlpha > 0) FadeAlpha = FadeAlpha -= gameTime.ElapsedGameTime.Milliseconds * 0.0005f;
                if (FadeAlpha < 0) FadeAlpha = 0;

                if (introtimer <= 0)
                {
                    state = 5;
                    introtimer = 2000;
                    FadeAlpha = 1;
                }
            }
            else if (state == 5)
            {
                if (FadeAlpha > 0) FadeAlpha = FadeAlpha -= gameTime.ElapsedGameTime.Milliseconds * 0.0005f;
                if (FadeAlpha < 0) FadeAlpha = 0;

                Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                
                // introtimer is at most 2000 here, so this branch runs on every update. The scroll
                // therefore advances 20 pixels per update, not per millisecond; a 1280-wide
                // viewport needs 64 updates. Math.Min makes the offset land exactly on the width,
                // which allows the equality test below.
                if (introtimer <= 100000)
                {
                                        
                    xscrolloffset = (int)Math.Min(xscrolloffset + 20, viewport.Width);
                    if (xscrolloffset == viewport.Width)
                    {
                        state = 6;
                        introtimer = 2000;
                    }
                    else
                    {
                        introtimer = 10;
                    }
                }
            }
            else if (state == 6)
            {
                // State 6 waits 2000 ms. After that introtimer stays at or below 0, so the alpha
                // climbs 0.007 per update and needs about 108 updates to reach 0.75. The
                // ship-arrives sound then plays once and state 7 starts.
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    if (playtransformsound == false)
                    {
                        playtransformsound = true;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.alientransform, 0.5f * Global.SoundEffectsVolume * 1f, 0, 0, false, false, false, false);
                    }

                    if (TheyLiveAlpha < 0.75f)
                    {
                        TheyLiveAlpha += 0.007f;
                    }
                    else
                    {
                        state = 7;
                        introtimer = 10;

                        Global.ScreenManager.PlaySound(Global.ScreenManager.shiparrives, 0.5f * Global.SoundEffectsVolume * 1f, 0, 0, false, false, false, false);
                    }
                }
            }
            else if (state == 7)
            {
                if (TheyLiveAlpha < 0.75f)
                {
                    TheyLiveAlpha += 0.01f;
                }

                // titletimer starts at 0.1, so the first zoom step happens almost at once. Each 20
                // ms step adds 0.03, so reaching 2 takes about 67 steps, roughly 1.3 s. The beam
                // sound then plays and state 8 starts with the 10 ms left in introtimer.
                titletimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (titletimer <= 0)
                {
                    titlezoom += 0.03f;
                    if (titlezoom < 2)
                    {
                        titletimer = 20;
                    }
                    else
                    {
                        Global.ScreenManager.PlaySound(Global.ScreenManager.tractorbeamon, 0.25f * Global.SoundEffectsVolume * 1f, 0, 0, false, false, false, false);
                        state = 8;
                    }

                }

            }
            else if (state == 8)
            {
                // The beam grows 2 rows every 100 ms. Growth stops at 46 rows after 24 steps,
                // about 2.4 s, and a 500 ms pause follows before state 9.
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    introtimer = 100;
                    tractorbeamheight += 2;
                    if (tractorbeamheight > 46)
                    {
                        tractorbeamheight = 46;
                        introtimer = 500;
                        state = 9;
                        Global.ScreenManager.PlaySound(Global.ScreenManager.tractorbeam, 0.5f * Global.SoundEffectsVolume * 1f, 0, 0, false, false, false, false);
                    }
                }
            }
            else if (state == 9)
            {
                // introtimer is not reset in this state, so after the 500 ms pause the sprite
                // rises 4 pixels per update. Going from -250 to below -1000 takes 188 updates and
                // ends at -1002. The shadow loses 0.01 per update over the same period.
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    MissFistPuncherY -= 4;
                    if (MissFistPuncherY < -1000)
                    {
                        state = 10;
                        introtimer = 100;
                    }
                    if (MissFistPuncherShadowAlpha > 0) MissFistPuncherShadowAlpha -= 0.01f;
                }
            }
            else if (state == 10)
            {
                // Shrinks by 2 rows per 100 ms from 46. Because 46 is even, the height hits
                // exactly 0, which the equality test relies on.
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    introtimer = 100;
                    tractorbeamheight -= 2;
                    if (tractorbeamheight == 0)
                    {
                        introtimer = 500;
                        state = 11;

                        Global.ScreenManager.PlaySound(Global.ScreenManager.shipdeparts, 0.5f * Global.SoundEffectsVolume * 1f, 0, 0, false, false, false, false);
                    }
                }
            }
            else if (state == 11)
            {
                // titletimer is still at or below 0 from state 7, so the first shrink step is
                // immediate. The zoom then falls 0.03 every 20 ms until it is no longer positive.
                titletimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (titletimer <= 0)
                {
                    titlezoom -= 0.03f;
                    if (titlezoom > 0)
                    {
                        titletimer = 20;
                    }
                    else
                    {
                        state = 12;
                    }

                }

            }
            else if (state == 12)
            {
                // Requests the exit, then starts cut scene 29 with the same skip setting. Moving
                // to state 13 keeps this from repeating during the exit transition.
                ExitScreen();

                Global.ScreenManager.StartCutSceneAnimation(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), 29, skippable);
                state = 13;
            }


        }
        public override void Draw(GameTime gameTime)
        {
            float X;
            float Y;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            X = viewport.Width / 2;
            Y = 250;
            Vector2 textPosition = new Vector2(X, Y);

            // Squaring makes the prompt slide slowly at first. It is offset up to 200 pixels left
            // when TransitionPosition is 1.
            float floaty = ((float)Math.Pow(TransitionPosition, 2));

            textPosition.X -= floaty * 200;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            Rectangle bordebringerRectangle = new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height);
            Rectangle fp = new Rectangle(50, 100, ScreenManager.GraphicsDevice.Viewport.Width-100, ScreenManager.GraphicsDevice.Viewport.Height - 200);
            
            // The ship box is 0.75 × width by 0.5 × height, times titlezoom, and the creature box
            // is 0.65 × width by 0.4 × height. At titlezoom 2 the ship's top is 94 − 420 = −326,
            // and the creature's top is 94 + 200 = 294.
            int w = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.75f * titlezoom);
            int h = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.50f * titlezoom);

            int w2 = (int)(ScreenManager.GraphicsDevice.Viewport.Width * 0.65f * titlezoom);
            int h2 = (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.40f * titlezoom);

            Rectangle chopchopshipRectangle= new
            Rectangle((int)((ScreenManager.GraphicsDevice.Viewport.Width * 0.5f) - ((w) * 0.5f)), 94 - (int)(210 * titlezoom), w, h);

            Rectangle chopchopRectangle = new
           Rectangle((int)((ScreenManager.GraphicsDevice.Viewport.Width * 0.5f) - ((w2) * 0.5f)), 94 - (int)((100) * titlezoom) + (int)(200 * titlezoom), w2, h2);

            // Centred horizontally with its top at y 140.
            Rectangle tractorBeamRect = new
            Rectangle((int)((ScreenManager.GraphicsDevice.Viewport.Width * 0.5f) - ((104*tractorbeamzoom) * 0.5f)), 140, 104 * tractorbeamzoom, tractorbeamheight * tractorbeamzoom);

            Matrix screenMatrix = Matrix.CreateScale(new Vector3(1, 1, 1)) * Matrix.CreateTranslation(0, 0, 0);

            // BackToFront sorts by layer depth, so draws with no depth argument (depth 0) appear
            // in front of the depth-1 sprites whatever order they are listed in. PointClamp keeps
            // the pixel art sharp at 4× and 6× scale.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp,
                              null, null, null, screenMatrix);

            // Stretches a single texel over the whole viewport and tints it black as a backdrop.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0,
                        ScreenManager.GraphicsDevice.Viewport.Width, ScreenManager.GraphicsDevice.Viewport.Height), new Rectangle(1952, 0, 1, 1),
                      new Color(0, 0, 0), 0, new Vector2(0, 0), SpriteEffects.None, -1009);


            // The 462×180 background strip is stretched 4× to 1848 wide. A second copy sits
            // directly to its left, so as xscrolloffset grows the left copy slides into view with
            // no gap.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(xscrolloffset, 0, 1848, ScreenManager.GraphicsDevice.Viewport.Height), new Rectangle(401, 988, 462, 180),
                      new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(-1848+xscrolloffset, 0, 1848, ScreenManager.GraphicsDevice.Viewport.Height), new Rectangle(401, 988, 462, 180),
                      new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

            // poserx is posery moved one viewport width to the left. Anything placed from it
            // enters from off screen and arrives where posery started once xscrolloffset reaches
            // the width.
            Vector2 poserx = new Vector2(((int)((viewport.Width * 0.1) + 120 / 2 + 50))
                                                    - ScreenManager.GraphicsDevice.Viewport.Width + xscrolloffset, ((int)((ScreenManager.GraphicsDevice.Viewport.Height * 0.5) + 120 + 100)));

            Vector2 posery = new Vector2(((int)((viewport.Width * 0.1) + 120 / 2 + 50))  + xscrolloffset,
                    ((int)((ScreenManager.GraphicsDevice.Viewport.Height * 0.5) + 120 + 80)));

           
            // Three copies of the same 19×27 sprite at 4× scale, 80 pixels apart. The origin (9,
            // 27) anchors each one at its bottom.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], posery - new Vector2(40, 50+20), new Rectangle(473, 1388, 19, 27),
               Color.White, 0, new Vector2(19 / 2, 27), 4, SpriteEffects.None, 1);

                  spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], posery - new Vector2(120, 50+20), new Rectangle(473, 1388, 19, 27),
               Color.White, 0, new Vector2(19 / 2, 27), 4, SpriteEffects.None, 1);

            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],posery - new Vector2(200, 50+20), new Rectangle(473, 1388, 19, 27),
               Color.White, 0, new Vector2(19 / 2, 27), 4, SpriteEffects.None, 1);

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, posery + new Vector2(450 + 200, -50-300), new Rectangle(1171, 983, 96, 23), Color.White,
             0, new Vector2(48, 23), 4, SpriteEffects.None, 1);


            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)posery.X + 480,
                  (int)posery.Y + 100-80, 37*4, 9*4), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha*0.5f);

            animationCHOPCHOP.Draw(gameTime, spriteBatch, posery +new Vector2(200 +280, 60));

            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, chopchopRectangle, new Rectangle(612, 750,
                     231, 45), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));



            //MissFistPuncher
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)(poserx.X + 125) - 50, (int)(poserx.Y + 130) - 380,
                    100 * 6, 55 * 6), new Rectangle(965, 1040, 100, 55), Color.White * MissFistPuncherShadowAlpha);

            
            // The source x moves in 100-texel steps with MissFistPuncherFrameIndex, and the
            // destination is 6× scale (600×330). The shadow above stays at a fixed y while this
            // sprite follows MissFistPuncherY.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)(poserx.X + 125) - 50, (int)(poserx.Y + MissFistPuncherY),
                                   100 * 6, 55 * 6), new Rectangle(864 + (100 * MissFistPuncherFrameIndex), 983, 100, 55), Color.White * TransitionAlpha);

            // The same frame drawn again in black at double TheyLiveAlpha, so it darkens faster
            // than the overlay below fades in.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)(poserx.X + 125) - 50, (int)(poserx.Y + MissFistPuncherY),
                                   100 * 6, 55 * 6), new Rectangle(864 + (100 * MissFistPuncherFrameIndex), 983, 100, 55), Color.Black * TheyLiveAlpha*2);

            // The position moves each frame by (50 − GetRandom()) / 25 on each axis, which makes
            // the sprite shake. For example, a value of 0 gives +2 pixels and 100 gives −2.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet,  new Vector2((int)(poserx.X + 125) - 50, (int)(poserx.Y + MissFistPuncherY))
                + new Vector2( ((50 - Global.GetRandom()) / 25.0f), ((50 - Global.GetRandom()) / 25.0f)), 
                new Rectangle(864, 1040, 100, 55), Color.White * TheyLiveAlpha, 0, new Vector2(0, 0), 6, SpriteEffects.None, 1);

            // The source height equals tractorbeamheight, so the beam is revealed from its top row
            // downward. MotherShipAlpha × 0.5 makes it pulse with the ship.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, tractorBeamRect, new Rectangle(1066, 1040,
                   104, tractorbeamheight), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha)*MotherShipAlpha*0.5f);
            
           
            // The ship is drawn twice. A second frame is laid over this one at MotherShipAlpha,
            // which makes the pulsing glow.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, chopchopshipRectangle, new Rectangle(864, 1096,
                 283, 131), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));
            
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, chopchopshipRectangle, new Rectangle(1146, 1096,
              283, 131), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha)*MotherShipAlpha);

            // Dialogue appears only before state 5. It fades out through FadeAlpha during state 4.
            if (state < 5)
            { 
            if (state >= 1)
            spriteBatch.DrawString(Global.ScreenManager.Font, "You fool!",
                   new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2 - 250, ScreenManager.GraphicsDevice.Viewport.Height / 2 - 50), Color.White * FadeAlpha);
            if (state >= 2)
            spriteBatch.DrawString(Global.ScreenManager.Font, "THEY'll escape!",
                new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2 - 175, ScreenManager.GraphicsDevice.Viewport.Height / 2), Color.White * FadeAlpha);
            }

            // The A-button icon is shown only for pad users on a skippable scene.
            if (!KeyBoardOnly && skippable)
                spriteBatch.Draw(ScreenManager.AButtonImage, textPosition + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20),
                Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 0);
            
            spriteBatch.End();

            base.Draw(gameTime);
        }

    }

    #endregion
}

/*
 * Plays a short scripted cutscene as a menu screen with one skip entry. The constructor records a
 * game condition, picks the skip prompt based on whether any gamepad is connected, and queues two
 * subtitles. Update counts each subtitle down, swaps the character frame, and exits after the last
 * subtitle. Draw renders a zoomed scene with scrolling strips and the character, then draws
 * letterbox bars, the subtitle and a button icon at screen scale. Finally it lets the base menu
 * draw the skip entry on top. Choosing the entry or cancelling ends the scene early through
 * OnCancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace ValtaRa
{
    class CutSceneMilkmanDies : MenuScreen
    {
        ContentManager content;

        private CutSceneAnimation ogrady;
        private Vector2 ogradyPosition;

        private CutSceneAnimation kid;
        private Vector2 kidPosition;

        private Vector2 podiumPosition;

        private SpriteFont font;

        /// <summary>
        /// The constructor sets this to true when none of the four logical gamers has a connected
        /// pad. Draw then hides the A button icon, and the skip entry spells out the bound key
        /// instead.
        /// </summary>
        private bool KeyBoardOnly = false;

        private List<string> subtitles;
        private int subtitlenumber;
        /// <summary>
        /// Seconds left for the current subtitle. Update clamps it at zero and treats reaching zero
        /// as the trigger to advance.
        /// </summary>
        private float subtitletimer;
        /// <summary>
        /// Seconds that every subtitle after the first stays on screen; the first subtitle uses the
        /// initial timer value of 5.
        /// </summary>
        private float readspeed;

        private float crawlx;

        private float panrightspeed;
        private float pandownspeed;

        private float screenzoom;
        private Vector2 cameraPosition;

        /// <summary>
        /// X of the character's source rectangle on the cutscene character sheet. Update moves it
        /// from 125 to 83 at the first subtitle change, which switches the frame being drawn.
        /// </summary>
        private int mmxpos;

        private int bitstreamspeed;
        /// <summary>
        /// Horizontal scroll offset, grown by bitstreamspeed per second. Draw subtracts it, and
        /// five times it, from the two strip positions.
        /// </summary>
        private float bitstreamposition;

        public CutSceneMilkmanDies()
            : base("")
        {
            GamePadState gpstate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gpstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gpstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gpstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard-only mode applies only when no pad is connected at all; one connected pad
            // in any of the four slots keeps the button prompt.
            if (!gpstate1.IsConnected && !gpstate2.IsConnected && !gpstate3.IsConnected && !gpstate4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // This is recorded before the scene plays, so skipping straight away still leaves
            // condition 35 set in the first player's globals.
            Global.playerglobals[0].GameConditions[35] = 1; // Milkman is dead now.(kindaof)

            string str = "SKIP";
            // Keyboard players see the bound key name in the entry text, because the A button
            // image is not drawn for them.
            if (KeyBoardOnly) { str = "PRESS " + Global.KeyBindings.AString() + " TO SKIP"; }

            // Create our menu entries.
            MenuEntry skipMenuEntry = new MenuEntry(str);

            // Skip uses the cancel path, so choosing it leaves the screen exactly as the back
            // input does.
            skipMenuEntry.Selected += OnCancel;
            // Add entries to the menu.
            MenuEntries.Add(skipMenuEntry);

            // Places the menu entry near the bottom of the title-safe area, then raises it by 50
            // pixels.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            subtitles = new List<string>();
            subtitlenumber = 0;
            subtitletimer = 5;
            readspeed = 5.1f;
            crawlx = -100;

            panrightspeed = 0.3f;
            pandownspeed = 0.0f;

            screenzoom = 1.5f;
            cameraPosition = new Vector2(0, 0);

            mmxpos = 125;

            bitstreamspeed = 10;
            bitstreamposition = 0;

            subtitles.Add("'My city...'");
            subtitles.Add("'You can't...'");


            // ANIMATIONS
            subtitlenumber = 0;

            ogrady = new CutSceneAnimation(0, 2, 1);
            ogradyPosition = new Vector2(450, 280);

            podiumPosition = new Vector2(350, 575);

            kid = new CutSceneAnimation(0, 3, 1);
            kidPosition = new Vector2(200, 220);

            font = Global.ScreenManager.Font;
        }

        public override void LoadContent()
        {
            // The manager is created only once, so repeated LoadContent calls reuse it.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            if (IsActive)
            {
                // Math.Max keeps the timer from going negative on a long frame, so the equality
                // test below is reached exactly when time runs out.
                subtitletimer = Math.Max(0, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

                if (subtitletimer == 0)
                {
                    subtitletimer = readspeed;
                    subtitlenumber++;
                    mmxpos = 83;
                    // Trace with two subtitles: index 0 shows for 5 s and index 1 for 5.1 s. The
                    // index then becomes 2, is stepped back to 1, and the screen exits, so Draw
                    // never indexes past the list while the exit transition plays.
                    if (subtitlenumber > subtitles.Count - 1)
                    {
                        subtitlenumber--;
                        ExitScreen();
                    }
                }
                // Moves by a fixed amount per update call rather than per elapsed second.
                crawlx -= 0.75f;

                float elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                
                // At speed 10, each second of game time adds 10 to the offset.
                bitstreamposition += bitstreamspeed * elapsed;
            }
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Exit cutscene
            base.OnCancel(playerIndex);
        }

        public override void Draw(GameTime gameTime)
        {
            Viewport viewport = this.ScreenManager.GraphicsDevice.Viewport;
            float cx = viewport.Width / 2;
            float cy = 250;
            // Anchor for the subtitle and button icon. The subtitle is shifted left by half its
            // measured width so it stays centred, and shifted down by TitleStartY minus 300.
            Vector2 textcenter = new Vector2(cx, cy);
            // Squaring the transition position eases the slide. At 0.5 the text moves 0.25 × 200 =
            // 50 pixels left, at 0 it is centred, and at 1 it is 200 pixels left.
            float shiftX = (float)Math.Pow(this.TransitionPosition, 2);
            textcenter.X -= shiftX * 200;

            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Everything in this first batch is scaled by 1.5 about the origin and offset by the
            // camera, which stays at zero here.
            Matrix m = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0f)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            // Deferred mode draws sprites in call order and ignores the layer depth arguments, so
            // the order of the Draw calls below decides what appears on top.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, m);

            int tsy = Global.ForcedTitleSafeAreaY * 2;
            // When no forced title-safe offset is set, 144 is used as the bar size.
            if (tsy == 0) { tsy = 144; }
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, // texture
                            new Rectangle(0, 0, device.Viewport.Width, device.Viewport.Height), // destination rectangle ***
                            new Rectangle(1, 1, 1, 1), // source rectangle
                            Color.White * TransitionAlpha); // color
            #region perspective
            // This far strip scrolls at the base speed. The near strip below scrolls five times as
            // fast at twice the scale, giving a parallax effect.
            spriteBatch.Draw(ScreenManager.CutSceneSheet,
                new Vector2(-bitstreamposition, -150),
                new Rectangle(0, 872, 2000, 110),
                Color.White * 0.5f,
                0,
                new Vector2(0, 0),
                10,
                SpriteEffects.None,
                1f);
            spriteBatch.Draw(ScreenManager.CutSceneSheet,
                new Vector2(-bitstreamposition * 5, 100),
                new Rectangle(0, 796, 2000, 54),
                Color.Gray,
                0,
                new Vector2(0, 0),
                20,
                SpriteEffects.None,
                1f);
            #endregion
            // Draw brick background
            spriteBatch.Draw(Global.ScreenManager.CutSceneCharacterSheet,
                new Rectangle(0, 0, device.Viewport.Width, device.Viewport.Height),
                new Rectangle(0, 211, 91, 44),
                Color.White,
                0,
                new Vector2(0, 0),
                SpriteEffects.None,
                2);

            // Draw podium
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2],
                new Rectangle(240, 80, 400, 200),
                new Rectangle(1360, 1390, 40, 22),
                Color.White,
                0,
                new Vector2(0, 0),
                SpriteEffects.None,
                3);
            

            // MEGA MILKMAN
            spriteBatch.Draw(Global.ScreenManager.CutSceneCharacterSheet,
                new Rectangle(200, 50, 400, 400),
                new Rectangle(mmxpos, 164, 44, 46),
                Color.White,
                0,
                new Vector2(0, 0),
                SpriteEffects.None,
                4);

            // Ends the zoomed batch so the bars and text that follow are drawn at screen scale
            // over the scene.
            spriteBatch.End();

            // Identity transform: scale 1 and no translation.
            m = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, m);

            #region

            // Top letterbox bar, tsy minus 50 pixels tall; with tsy at 144 that is 94 pixels.
            spriteBatch.Draw(ScreenManager.PixelSheet, // texture
                            new Rectangle(0, 0, 
                                device.Viewport.Width, 
                                tsy - 50), // destination rectangle ***
                            new Rectangle(1, 1, 1, 1), // source rectangle
                            Color.Black,
                            0,
                            new Vector2(0, 0), // origin
                            SpriteEffects.None,
                            1009f); // depth

            // Bottom bar starts tsy pixels above the bottom edge and is 200 pixels tall. On a
            // 720-high viewport with tsy at 144 it covers from 576 down.
            spriteBatch.Draw(ScreenManager.PixelSheet, // texture
                            new Rectangle(0, device.Viewport.Height - tsy,
                                device.Viewport.Width, 
                                200), // destination rectangle ***
                            new Rectangle(1, 1, 1, 1), // source rectangle
                            Color.Black,
                            0,
                            new Vector2(0, 0), // origin
                            SpriteEffects.None,
                            1009f); // depth
            #endregion 

            // Draw the current subtitle
            spriteBatch.DrawString(font, subtitles[subtitlenumber],
                textcenter + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300),
                Color.White * TransitionAlpha,
                0,
                new Vector2(0, 0),
                1f,
                SpriteEffects.None,
                1999.97f);

            // Draw 'skip' prompt
            if (!KeyBoardOnly)
            {
                // Origin (10, 20) is the bottom centre of the 20×20 icon, which is then drawn at
                // twice its size.
                spriteBatch.Draw(ScreenManager.AButtonImage,
                    textcenter + new Vector2(-70, TitleStartY - 230),
                    new Rectangle(0, 0, 20, 20),
                    Color.White * TransitionAlpha, 0, new Vector2(20 / 2, 20),
                    2,
                    SpriteEffects.None,
                    1999.97f);
            }

            spriteBatch.End();

            // The base menu draws the skip entry after the scene, so the entry appears over it.
            base.Draw(gameTime);
        }
    }
}

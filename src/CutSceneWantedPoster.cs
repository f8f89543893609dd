/*
 * Plays a timed, letterboxed cut scene as a menu screen: a newspaper sprite drawn scaled and
 * rotated around screen center, black bars top and bottom, and one subtitle line at a time. Update
 * runs two independent timers. One advances subtitlenumber every readspeed seconds and calls
 * ExitScreen once the list is exhausted. The other counts DelayTime down, then gives the single
 * menu entry its exit text and sets menuAdded, which enables selection and the button icon. Input
 * is accepted only from the player index passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    /// <summary>
    /// the characters news sequence
    /// </summary>
    class CutSceneWantedPoster : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Set only in the constructor, when none of the four logical gamepads is connected; it
        /// switches the exit prompt to key-binding text and suppresses the A button image in Draw.
        /// </summary>
        private bool KeyBoardOnly = false;
        PlayerIndex playerIndex;
        /// <summary>
        /// Seconds left before the exit prompt appears; Update decrements it only while menuAdded
        /// is false.
        /// </summary>
        private float DelayTime = 0f;
        /// <summary>
        /// Selection is ignored until this is true, and Draw shows the button image only when it is
        /// true.
        /// </summary>
        private bool menuAdded = false;

        /// <summary>
        /// The only menu entry; its Selected event is wired to OnCancel, so choosing it cancels the
        /// screen rather than selecting an item.
        /// </summary>
        MenuEntry back;

        ContentManager content;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        SpriteFont storyFont;
        Texture2D sun;

        Rectangle textBox1;
        Rectangle textBox2;
        Rectangle textBox3;

        List<string> subtitles = new List<string>();
        /// <summary>
        /// Index into subtitles read by Draw; Update keeps it between 0 and Count - 1.
        /// </summary>
        int subtitlenumber = 0;
        /// <summary>
        /// The first subtitle stays for 5 seconds; each later one stays for readspeed, 5.1 seconds.
        /// </summary>
        float subtitletimer = 5f;
        float readspeed = 5.1f;
        float panrightspeed = 0.3f;
        float pandownspeed = 0f;
        float screenzoom = 1f;

        Vector2 cameraPosition = new Vector2(0f, 0f);
        int lastspin;
        float scalenewspaper = 2f;
        float rotatenewspaper=0f;
        float spintimer = 0.01f;
        #endregion

        #region Initialization


        /// <summary>
        /// Constructor of the story screen
        /// </summary>
        public CutSceneWantedPoster(PlayerIndex playerindex, float delaytime)
            : base("")
        {
            // Logical gamer slots are mapped to physical pads before their connection state is
            // read.
            GamePadState gamePadState1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamePadState2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamePadState3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamePadState4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Checked once at construction, so a pad connected later does not change the prompt.
            if (!gamePadState1.IsConnected && !gamePadState2.IsConnected && !gamePadState3.IsConnected && !gamePadState4.IsConnected) KeyBoardOnly = true;

            // Written when the screen is built, not when the scene finishes.
            Global.playerglobals[0].GameConditions[8] = 1; //played news

            playerIndex = playerindex;
            DelayTime = delaytime;

            // Create our menu entries.
            back = new MenuEntry("");
            back.Selected += OnCancel;
            MenuEntries.Add(back);

            // Draw positions the subtitle and button relative to TitleStartY, so these two
            // adjustments move both.
            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;

        }


        /// <summary>
        /// Creates the content manager for this screen.
        /// </summary>
        public override void LoadContent()
        {
            // The manager is created only once, so a repeated LoadContent reuses it.
            if (content == null) content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        /// <summary>
        /// parses text that is about to be drawn to fit in a given area
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string allText = string.Empty;
            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // A word is appended to the current line unless the scaled width would exceed the
                // box, in which case the line is flushed with a newline first. For example, with a
                // box 100 wide, a line "the cat " at 80 plus "jumped" measuring 120 starts a new
                // line. A word wider than the box is never split, and each word keeps a trailing
                // space.
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    allText = allText + line + '\n';
                    line = string.Empty;
                }
                line = line + word + ' ';
            }
            string returnString = allText + line;
            return allText + line;
        }

        /// <summary>
        /// Allows the screen to perform actions tied to the passage of time.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Both timers freeze while another screen has focus.
            if (!IsActive) return; //no need to do anything if not active

            //script timers controller.
            subtitletimer = Math.Max(0, (subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds));
            // The Math.Max clamp makes this exact comparison reliable: a timer of 0.01 minus a
            // 0.016 second frame becomes 0.
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                //if subtitlenumber is at last scene then play last scene then end screen
                if (subtitlenumber > subtitles.Count - 1)
                {
                    // Stepping back keeps the index valid for Draw while the screen transitions
                    // out.
                    subtitlenumber--;
                    ExitScreen();
                }
            }
            if (!menuAdded)
            {
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                // The keyboard prompt embeds the current key binding text.
                if (DelayTime <= 0f)
                {
                    menuAdded = true;
                    string text = "EXIT";
                    if (KeyBoardOnly) text = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = text;
                }
            }
        }

        #endregion


        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Cancels from any other player index are ignored.
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);

        }

        /// <summary>
        /// Event handler for when the a menu entry is selected.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Before the prompt appears, every selection is dropped.
            if (!menuAdded) return;

            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }

        #region Draw


        /// <summary>
        /// Draws the cut scene.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Source region of the newspaper on the cut scene sheet; the origin below is its
            // center, so rotation and scale pivot around center2.
            Rectangle story1 = new Rectangle(0, 460, 300, 335);

            float halfScreenWidth = ScreenManager.GraphicsDevice.Viewport.Width/2;
            float halfScreenHeight = 250f;

            Vector2 center = new Vector2(halfScreenWidth, halfScreenHeight);

            // Squaring the transition position eases the subtitle anchor left, reaching 200 pixels
            // when the transition position is 1.
            float b = (float)Math.Pow(TransitionPosition, 2);
            center.X += -b * 200f;

            GraphicsDevice graphicsDevice = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            // Scales by screenzoom, then translates by minus cameraPosition; at zoom 1 and camera
            // (0,0) this is the identity.
            Matrix matrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
            
            int blackbarheight = Global.ForcedTitleSafeAreaY * 2;
            // Bars are twice the forced safe-area offset, falling back to 144 when that offset is
            // zero.
            if (blackbarheight == 0) blackbarheight = 144;

            Vector2 center2 = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);
            Vector2 origin = new Vector2(story1.Width / 2, story1.Height / 2);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, center2, story1, Color.White * TransitionAlpha, rotatenewspaper, origin, scalenewspaper, SpriteEffects.None, 9999.5f);

            spriteBatch.End();


            matrix = Matrix.CreateScale(new Vector3(1f, 1f, 0)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);

            // A single texel is stretched and tinted black; the bottom bar starts blackbarheight
            // above the bottom edge, and its fixed height of 200 runs past the screen when
            // blackbarheight is smaller.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, blackbarheight), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009f);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height - blackbarheight, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009f);

            // Horizontally centered by subtracting half the measured width; vertically placed at
            // TitleStartY - 300 from the anchor's y of 250.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], center + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2f, TitleStartY -300f), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000f);
            if (!KeyBoardOnly && menuAdded)
                spriteBatch.Draw(ScreenManager.AButtonImage, center + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000f);

            spriteBatch.End();

            // The base draw renders the menu entry after the scene batches have ended.
            base.Draw(gameTime);

        }

        #endregion
    }
}

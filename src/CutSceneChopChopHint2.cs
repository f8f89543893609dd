/*
 * Shows a timed hint cut-scene: a square sprite from the object sheet drawn large at screen
 * center, with letterbox bars, a subtitle line and a delayed exit entry. The constructor flags a
 * game condition, detects connected gamepads and fills five subtitle slots. While the screen is
 * active, Update advances the subtitles until the last one and then exits the screen. Separately,
 * once the given delay has passed, Update labels the exit entry. Only the player passed to the
 * constructor can cancel or select.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
 
namespace ValtaRa
{
    class CutSceneChopChopHint2 : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Set when none of the four logical gamers' pads is connected. It replaces the "EXIT"
        /// label with a key-binding prompt and suppresses the button icon.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Cancel and select requests from any other player index are dropped.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// The only menu entry. It stays blank until the delay runs out.
        /// </summary>
        MenuEntry back;

        /// <summary>
        /// Countdown in seconds before the exit entry is labelled; zero or less labels it on the
        /// first active Update.
        /// </summary>
        float DelayTime = 0;
        /// <summary>
        /// Set once, after which selection is accepted and the label is not rewritten.
        /// </summary>
        bool menuAdded = false;

        // Resources
        ContentManager content;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        SpriteFont storyFont;
        Texture2D sun;
        Rectangle textBox1, textBox2, textBox3;
        int lastspin;

        List<string> subtitles = new List<string>();
        /// <summary>
        /// Draw reads subtitles at this index on every frame, so it must stay within range.
        /// </summary>
        int subtitlenumber = 0;
        /// <summary>
        /// The first slot gets 5 seconds and the rest get readspeed each. Five slots give 5 + 4 ×
        /// 5.1 = 25.4 active seconds before the screen exits.
        /// </summary>
        float subtitletimer=5;
        const float readspeed=5.1f;

        const float panrightspeed = .3f;
        const float pandownspeed = .0f;

        float screenzoom = 1;
        /// <summary>
        /// The 200×200 source region is drawn at three times its size, covering 600×600 pixels.
        /// </summary>
        const float scalenewspaper = 3;
        Vector2 cameraPosition = new Vector2(0, 0);

        float rotatenewspaper = 0;
        const float spintimer = .01f;
        #endregion

        public CutSceneChopChopHint2(PlayerIndex playerindex, float delaytime)
            : base("")
        {
                // Check Number of Players
            GamePadState testPad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState testPad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState testPad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState testPad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard-only mode needs all four pads disconnected.
            if (!testPad1.IsConnected && !testPad2.IsConnected && !testPad3.IsConnected && !testPad4.IsConnected)
                KeyBoardOnly = true;


           // Series of conditions that activate special areas being purchased on the map
            Global.playerglobals[0].GameConditions[8] = 1;

            playerIndex = playerindex;
            DelayTime = delaytime;

            back = new MenuEntry("");

            // The entry's Selected event runs OnCancel, so activating it is filtered by the owning
            // player.
            back.Selected += OnCancel;
            MenuEntries.Add(back);

            TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            TitleStartY -= 50;

            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;            

        }

        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }
        
        /// <summary>
        /// Breaks text into lines no wider than textBox.Width, measuring each candidate line with
        /// font and multiplying by scale. A line is flushed with '\n' before the word that would
        /// overflow it, and every word keeps a trailing space. An oversized first word produces a
        /// leading empty line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string line = string.Empty;
            string returnString = string.Empty;
            string[] wordArray = text.Split(' ');

            foreach (string word in wordArray)
            {
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    returnString = returnString + line + '\n';
                    line = string.Empty;
                }

                line = line + word + ' ';
            }

            return returnString + line;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            // While the screen is inactive, neither countdown advances.
            if (!this.IsActive)
                return;


           // Update Subtitles
            subtitletimer = Math.Max(0, subtitletimer - ((float)gameTime.ElapsedGameTime.TotalSeconds));
            // The clamp to zero above makes this equality test reachable.
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // Past the final slot, the index is restored to the last valid one before
                // ExitScreen, keeping Draw in range.
                if (subtitlenumber > subtitles.Count - 1)
                {
                    subtitlenumber--;
                    ExitScreen();
                }
            }




           // Update the Exit Menu    
            if (!menuAdded)
            {
                DelayTime -= (float)gameTime.ElapsedGameTime.TotalSeconds;
                if (DelayTime <= 0)
                {
                    menuAdded = true;
                    string t = "EXIT";
                    // With pads connected, the plain label is shown alongside the button image
                    // that Draw adds.
                    if (KeyBoardOnly)
                        t = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = t;
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Because there is no menuAdded gate here, cancel works before the label appears.
            if (playerIndex == playerindex)
                base.OnCancel(playerIndex);            
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            if (!menuAdded)
                return;

            if (playerIndex == playerindex)
                base.OnSelectEntry(entryIndex, playerIndex);
        }
      
        public override void Draw(GameTime gameTime)
        {
            Rectangle source = new Rectangle(0, 273, 200, 200);
            float xoffset = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float yoffset = 250;
            Vector2 textpos = new Vector2(xoffset, yoffset);

            // The squared transition position moves the text left by 0.25 × 200 = 50 pixels at 0.5
            // and by 200 at 1.
            float trans = (float)Math.Pow(TransitionPosition, 2);
            textpos.X = textpos.X - trans * 200;

            GraphicsDevice graphics = this.ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;



            // Camera
            Matrix cameraTransform = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
                                    Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            // This first batch draws only the centered sprite under the camera transform. With
            // zoom 1 and a zero camera position, the transform leaves positions unchanged.
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                              BlendState.AlphaBlend,
                              SamplerState.PointClamp, null, null, null,
                              cameraTransform);

            // Bar height is double the forced title-safe margin, or 144 pixels if that margin is
            // zero.
            int barwidth = Global.ForcedTitleSafeAreaY * 2;
            if (barwidth == 0)
                barwidth = 144;



            // The square is placed 10 pixels above the viewport middle and rotated and scaled
            // around its midpoint (100, 100).
            Vector2 origin = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, spriteBatch.GraphicsDevice.Viewport.Height / 2 - 10);
            Vector2 center = new Vector2(source.Width / 2, source.Height / 2);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[4], origin, source, Color.White * TransitionAlpha, rotatenewspaper, center, scalenewspaper, SpriteEffects.None, 9999.5f);

            spriteBatch.End();




            cameraTransform = Matrix.CreateScale(new Vector3(1, 1, 0)) *
                                    Matrix.CreateTranslation(0, 0, 0);

            spriteBatch.Begin(SpriteSortMode.BackToFront,
                              BlendState.AlphaBlend,
                              SamplerState.PointClamp, null, null, null,
                              cameraTransform);

            // A single 1×1 pixel of the cut-scene sheet, tinted black, is stretched into each
            // full-width bar.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0,
            spriteBatch.GraphicsDevice.Viewport.Width, barwidth), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            // The bottom bar begins barwidth above the bottom edge but is always 200 tall. For
            // example, with barwidth 144 on a 720-pixel viewport it covers 576 to 776.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height -
                barwidth, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            
            // The subtitle is centered horizontally on textpos.X by offsetting half its measured
            // width. Its Y is 250 + TitleStartY − 300.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], textpos + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

            // Drawn only with a pad present and the exit label revealed. The 20×20 icon is doubled
            // and anchored at its bottom center.
            if (!KeyBoardOnly && menuAdded)
                spriteBatch.Draw(ScreenManager.AButtonImage, textpos + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);

            
            spriteBatch.End();
            base.Draw(gameTime);
        }  
    }
}

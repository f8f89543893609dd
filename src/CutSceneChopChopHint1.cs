/*
 * Runs a timed hint cut-scene: one large sprite from the object sheet at screen center, black
 * letterbox bars, a subtitle line, and an exit entry that appears after a delay. The constructor
 * sets a game-condition flag, checks whether any gamepad is connected, and fills five subtitle
 * slots. Update runs two separate countdowns while the screen is active. One steps through the
 * subtitles and exits after the last one. The other labels the exit entry once the given delay has
 * passed. Input from any player other than the one who opened the screen is ignored.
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
    class CutSceneChopChopHint1 : MenuScreen
    {
        #region Fields

        /// <summary>
        /// Set only when none of the four logical gamers' pads is connected. It switches the exit
        /// text to a key-binding prompt and hides the button icon.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// The owning player; cancel and select are forwarded only for this index.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// The only menu entry. Its text is empty until Update labels it, so nothing readable shows
        /// before the delay ends.
        /// </summary>
        MenuEntry back;

        /// <summary>
        /// Seconds left before the exit label appears; a value of zero or less labels it on the
        /// first active Update.
        /// </summary>
        float DelayTime = 0;
        /// <summary>
        /// Latches once, so the label is set a single time and OnSelectEntry stops swallowing
        /// selections.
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
        /// Draw indexes subtitles with this on every frame, so it must stay within 0..Count-1.
        /// </summary>
        int subtitlenumber = 0;
        /// <summary>
        /// The first subtitle lasts 5 seconds and each later one lasts readspeed. With five entries
        /// the screen exits after 5 + 4 × 5.1 = 25.4 active seconds.
        /// </summary>
        float subtitletimer=5;
        const float readspeed=5.1f;

        const float panrightspeed = .3f;
        const float pandownspeed = .0f;

        float screenzoom = 1;
        /// <summary>
        /// The 202×100 source region is drawn at this scale, covering 808×400 pixels.
        /// </summary>
        const float scalenewspaper = 4;
        Vector2 cameraPosition = new Vector2(0, 0);

        float rotatenewspaper = 0;
        const float spintimer = .01f;
        #endregion

        public CutSceneChopChopHint1(PlayerIndex playerindex, float delaytime)
            : base("")
        {
                // Check Number of Players
            GamePadState testPad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState testPad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState testPad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState testPad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // A single connected pad is enough to keep the button-icon prompt.
            if (!testPad1.IsConnected && !testPad2.IsConnected && !testPad3.IsConnected && !testPad4.IsConnected)
                KeyBoardOnly = true;


           // Series of conditions that activate special areas being purchased on the map
            Global.playerglobals[0].GameConditions[8] = 1;

            playerIndex = playerindex;
            DelayTime = delaytime;

            back = new MenuEntry("");

            // Activating the entry goes through OnCancel, so it gets the same owning-player check
            // as a cancel.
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
        /// Word-wraps text to textBox.Width. Each word is appended with a trailing space. When the
        /// current line plus the next word, measured and multiplied by scale, is too wide, the line
        /// is flushed with '\n' first. If the first word alone is too wide, the result starts with
        /// an empty line.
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
            // This early return pauses both countdowns whenever the screen is not active.
            if (!this.IsActive)
                return;


           // Update Subtitles
            subtitletimer = Math.Max(0, subtitletimer - ((float)gameTime.ElapsedGameTime.TotalSeconds));
            // Math.Max clamps the timer at zero, so this exact comparison is reached.
            if (subtitletimer == 0)
            {
                subtitletimer = readspeed;
                subtitlenumber++;
                // After the last slot the index is stepped back, so Draw still has a valid string
                // while the screen exits.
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
                    // Without pads the prompt names the key from Global.KeyBindings. With a pad,
                    // the plain "EXIT" text is paired with the button image drawn in Draw.
                    if (KeyBoardOnly)
                        t = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
                    back.Text = t;
                }
            }
        }

        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Unlike OnSelectEntry, this is not gated on menuAdded, so the owning player's cancel
            // is forwarded before the label appears.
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
            Rectangle source = new Rectangle(202, 273, 202, 100);
            float xoffset = this.ScreenManager.GraphicsDevice.Viewport.Width / 2;
            float yoffset = 250;
            Vector2 textpos = new Vector2(xoffset, yoffset);

            // Squaring eases the slide-out: at 0.5 the text moves 0.25 × 200 = 50 pixels left, and
            // at 1 it moves the full 200.
            float trans = (float)Math.Pow(TransitionPosition, 2);
            textpos.X = textpos.X - trans * 200;

            GraphicsDevice graphics = this.ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = this.ScreenManager.SpriteBatch;
            SpriteFont font = this.ScreenManager.Font;



            // Camera
            Matrix cameraTransform = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
                                    Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            // This batch holds only the sprite under the camera transform. With screenzoom 1 and a
            // (0,0) camera, the transform leaves positions unchanged.
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                              BlendState.AlphaBlend,
                              SamplerState.PointClamp, null, null, null,
                              cameraTransform);

            // The bars are twice the forced title-safe margin tall, falling back to 144 pixels
            // when that margin is zero.
            int barwidth = Global.ForcedTitleSafeAreaY * 2;
            if (barwidth == 0)
                barwidth = 144;



            // The sprite sits 10 pixels above the viewport middle and is rotated and scaled about
            // its own midpoint (101, 50).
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

            // Each bar stretches one 1×1 pixel of the cut-scene sheet, tinted black, across the
            // viewport width.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0,
            spriteBatch.GraphicsDevice.Viewport.Width, barwidth), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            // The bottom bar starts barwidth above the bottom edge but is 200 tall. On a 720-pixel
            // viewport with the 144 fallback, it spans 576 to 776.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, spriteBatch.GraphicsDevice.Viewport.Height -
                barwidth, spriteBatch.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0, new Vector2(0, 0), SpriteEffects.None, 1009);
            
            // Subtracting half the measured width centers the subtitle on textpos.X, at a Y of 250
            // + TitleStartY − 300.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], textpos + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X / 2, TitleStartY - 300), Color.White * TransitionAlpha, 0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

            // The icon's 20×20 source is drawn at twice its size, anchored at its bottom center
            // (10, 20).
            if (!KeyBoardOnly && menuAdded)
                spriteBatch.Draw(ScreenManager.AButtonImage, textpos + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);

            
            spriteBatch.End();
            base.Draw(gameTime);
        }  
    }
}

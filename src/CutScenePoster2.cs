/*
 * Plays a timed cut scene: a poster sprite drawn large in the middle of the screen, black
 * letterbox bars, one centered subtitle line and a single exit entry. The constructor checks for
 * connected gamepads, sets a game condition, builds the exit entry and fills the subtitle list.
 * Update counts down, steps through the subtitles and exits after the last one. Draw reads the
 * current subtitle index in two sprite batches: first under a zoom and camera matrix for the
 * poster, then in plain screen space for the bars, the text and the button icon.
 */
#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// A cut scene screen that shows a poster with timed subtitles,
    /// giving the player the option to exit.
    /// </summary>
    class CutScenePoster2 : MenuScreen
    {
        /// <summary>
        /// Set when none of the four logical gamers has a connected pad; it turns the exit label
        /// into a key prompt and hides the button icon in Draw.
        /// </summary>
        bool KeyBoardOnly = false;
        List<string> subtitles = new List<string>();
        int subtitlenumber = 0;
        /// <summary>
        /// Seconds until the next subtitle; it starts at 5, so the first line stays up slightly
        /// less time than later ones, which each get readspeed.
        /// </summary>
        float subtitletimer = 5;
        /// <summary>
        /// Update reloads the countdown with this value after each subtitle advance.
        /// </summary>
        float readspeed = 5.1f;
        float panrightspeed = .3f;
        float pandownspeed = 0f;
        float screenzoom = 1f;
        /// <summary>
        /// With screenzoom this builds the first batch's matrix; zoom 1 and camera (0,0) leave the
        /// poster in screen coordinates.
        /// </summary>
        Vector2 cameraPosition = new Vector2(0,0);

        PlayerIndex playerIndex;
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

        /// <summary>
        /// Used when drawing the poster about its center; at scale 2 the 300x335 source area covers
        /// 600x670 pixels.
        /// </summary>
        float scalenewspaper = 2;
        int lastspin = 0;
        float rotatenewspaper = 0;
        float spintimer = .01f;
        /// <summary>
        /// Constructor.
        /// </summary>
        public CutScenePoster2(PlayerIndex playerindex) 
            : base("")
        {
            #region determine if this is a keyboard only
            GamePadState gamestate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamestate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamestate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamestate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamestate1.IsConnected && !gamestate2.IsConnected && !gamestate3.IsConnected && !gamestate4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            #endregion

            #region init all conditions
            // Condition 8 of the first player is set as soon as the screen is constructed, before
            // any subtitle plays.
            Global.playerglobals[0].GameConditions[8] = 1;
            #endregion

            
            playerIndex = playerindex;

            string exitstring = "EXIT";
            if (KeyBoardOnly)
            {
                // Without a pad, the label names the bound key instead of relying on the button
                // icon.
                exitstring = "PRESS " + Global.KeyBindings.AString() + " TO EXIT";
            }
            MenuEntry exitGameMenuEntry = new MenuEntry(exitstring);
            // The only entry routes to OnCancel, so choosing it leaves the scene exactly like a
            // cancel.
            exitGameMenuEntry.Selected += OnCancel;
            MenuEntries.Add(exitGameMenuEntry);

            // Draw positions the subtitle and the icon relative to TitleStartY, which is set here
            // and then raised 50 pixels.
            this.TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height+Global.ForcedTitleSafeAreaY - 10);
            this.TitleStartY-=50;

            // The count sets the scene length, and Draw indexes this list directly, so it must not
            // be empty.
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitlenumber = 0;
        }
        
        
        /// <summary>
        /// Load graphics content for the game.
        /// </summary>
        public override void LoadContent()
        {
            // Created only once, rooted at the Content folder.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }
        /// <summary>
        /// Greedy word wrap: splits on single spaces and adds words to the current line until the
        /// next word would overflow, then ends the line with a newline. Every word keeps a trailing
        /// space, and a first word that overflows by itself leaves an empty leading line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string ret = string.Empty;
            string working = string.Empty;

            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // Measures the line plus the candidate word without its trailing space; the Length
                // of the size vector, times scale, is compared with the width.
                if (font.MeasureString(working + word).Length() * scale > textBox.Width)
                {
                    ret = ret + working + '\n';
                    working = string.Empty;
                }
                working = working + word + ' ';
            }
            ret = ret + working;
            return ret;
        }
        /// <summary>
        /// Advances the subtitles and exits the screen after the last one.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The countdown runs only while this screen is active, so it pauses when another
            // screen covers it or takes focus.
            if (!IsActive)
            {
                return;
            }


            

            // Clamping to zero makes the equality test exact even when a frame overshoots.
            subtitletimer = Math.Max(0, subtitletimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
            if (subtitletimer == 0)
            {
                // Trace: index 1 at 5 s, then 2, 3 and 4 at 10.1, 15.2 and 20.3 s; at 25.4 s it
                // would reach 5, so it is set back to 4 and the screen exits.
                subtitletimer = readspeed;
                subtitlenumber++;
                if (subtitlenumber > subtitles.Count - 1)
                {
                    // Stepping back keeps subtitles[subtitlenumber] in range for Draw while the
                    // screen transitions off.
                    subtitlenumber -= 1;
                    this.ExitScreen();
                }
            }

        }

        
        protected override void OnCancel(PlayerIndex playerindex)
        {
            // Input from any other controller is ignored, so only the player who opened the scene
            // can close it.
            if (playerIndex == playerindex)
            {
                base.OnCancel(playerIndex);
            }
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            // Selection goes through the same player check.
            if (playerIndex == playerindex)
            {
                base.OnSelectEntry(entryIndex, playerIndex);
            }

        }


        /// <summary>
        /// Draws the newspaper
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            Rectangle rectnewspaper = new Rectangle(0, 460, 300, 335);

            

            float stringoffset = 0;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            

            //Figure out the center of the viewport, and the offset for the menu
            stringoffset = viewport.Width / 2;


            float topoffset = 250;
            // Start at center Start Position 'Center'
            var placename = new Vector2(stringoffset, topoffset);

            // Transition left on start
            float tt = (float)Math.Pow(TransitionPosition, 2);
            // The squared position eases the slide: at 0.5 the text moves 50 pixels left, at 1 it
            // moves 200.
            placename.X -= tt * 200;




            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            Matrix matrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0))
              * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            spriteBatch.Begin(SpriteSortMode.FrontToBack,
                    BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);



            // Bar height is twice the forced title-safe offset, or 144 pixels when that offset is
            // zero.
            int xoffset = Global.ForcedTitleSafeAreaY * 2;
            if (xoffset == 0)
            {
                xoffset = 144;
            }
            Vector2 newspaperpos = new Vector2(ScreenManager.GraphicsDevice.Viewport.Width / 2, (ScreenManager.GraphicsDevice.Viewport.Height / 2) - 10);

        // The origin is at the middle of the source area, so rotation and scale act about the
        // poster's center, which sits at newspaperpos.
        Vector2 orid = new Vector2(rectnewspaper.Width / 2, rectnewspaper.Height / 2);
        spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, newspaperpos,
            rectnewspaper, Color.White * TransitionAlpha, rotatenewspaper, orid, scalenewspaper, SpriteEffects.None, 9999.5f);



      
        spriteBatch.End();


        // An unscaled, untranslated matrix keeps the bars and text in screen coordinates whatever
        // the camera does.
        matrix = Matrix.CreateScale(new Vector3(1, 1, 0))
      * Matrix.CreateTranslation(0, 0, 0);

        spriteBatch.Begin(SpriteSortMode.FrontToBack,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);
        
        //curtains
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, this.ScreenManager.GraphicsDevice.Viewport.Width ,xoffset), new Rectangle(788, 602, 1, 1), Color.Black, 0,
                    new Vector2(0, 0), SpriteEffects.None, 1009f);
            // A 1x1 texel stretched and tinted black; the top bar covers 0 to xoffset, and the
            // bottom bar starts xoffset above the bottom edge and is 200 pixels tall.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, this.ScreenManager.GraphicsDevice.Viewport.Height - xoffset, this.ScreenManager.GraphicsDevice.Viewport.Width, 200), new Rectangle(788, 602, 1, 1), Color.Black, 0,
                new Vector2(0, 0), SpriteEffects.None, 1009f);


            // Half the measured width is subtracted to center the line on placename.X; its top
            // sits at 250 + TitleStartY - 300.
            spriteBatch.DrawString(font, subtitles[subtitlenumber], placename + new Vector2(-font.MeasureString(subtitles[subtitlenumber]).X/2,TitleStartY-300), Color.White * TransitionAlpha,
                    0, new Vector2(0, 0), 1, SpriteEffects.None, 2000);

            if (!KeyBoardOnly)
            {
                // Origin (10,20) is the bottom center of the 20x20 source, drawn at scale 2 and 70
                // pixels left of center.
                spriteBatch.Draw(this.ScreenManager.AButtonImage, placename + new Vector2(-70, TitleStartY-230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha,
                    0, new Vector2(10, 20), 2, SpriteEffects.None, 2000);
            }
            spriteBatch.End();
            // Runs after this batch has ended, so the base drawing is not inside either batch.
            base.Draw(gameTime);

        

        }
    }
}

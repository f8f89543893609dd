/*
 * Plays a full-screen intro video as a menu screen, adds letterbox bars, and then either exits by
 * itself or lets the player skip it. The constructor checks whether any gamepad is connected to
 * pick the skip prompt, and it adds a single skip entry only when the screen is skippable.
 * LoadContent loads the video and creates the player. Update starts playback once and counts down
 * a fixed timer, exiting when the timer reaches zero. Cancelling or selecting the entry stops the
 * player and starts the fight-scene music early. Draw renders the latest video frame, the black
 * bars and a button hint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace ValtaRa
{
    class CutSceneIntro : MenuScreen
    {
        ContentManager content;
        SpriteFont titleFont;
        SpriteFont newspapertextFont;
        SpriteFont newspaperheadlineFont;
        SpriteFont newspapersubheadFont;
        SpriteFont newspaper10headFont;
        SpriteFont storyFont;
        Texture2D sun;     
        /// <summary>
        /// Set to true when none of the four logical gamers has a connected pad. It changes the
        /// skip text and hides the button icon in Draw.
        /// </summary>
        bool KeyBoardOnly = false;
        bool skippable = true;
        bool PlayMusic = true;
         Rectangle textBox1;
         Rectangle textBox2;
         Rectangle textBox3;
        
         List<string> subtitles;
         int subtitlenumber;
         float subtitletimer;
         float readspeed;
         /// <summary>
         /// Seconds left before the screen exits by itself. It starts at 26 and is counted down in
         /// Update, separately from the video's own length.
         /// </summary>
         float videotimer;
         bool paused;
         int lastspin;

         float panrightspeed;
         float pandownspeed;
         float screenzoom;
         Vector2 cameraPosition;

         float rotatenewspaper;
         float scalenewspaper;
         float spintimer;
       
        
      
        Video video; 
        VideoPlayer player;
        /// <summary>
        /// Keeps Play from being called a second time. Once the video finishes, its state returns
        /// to Stopped, and only this flag prevents a restart.
        /// </summary>
        bool videostarted = false;
        /// <summary>
        /// Holds the last frame that was fetched, so Draw keeps showing it after the player stops.
        /// </summary>
        Texture2D videoTexture;

        public CutSceneIntro(bool playmusic, bool skippable)
            : base("")
        {
            GamePadState G1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState G2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState G3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState G4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (G1.IsConnected == false && G2.IsConnected == false && G3.IsConnected == false && G4.IsConnected == false)
            {
                KeyBoardOnly = true;
            }
            

            if (Global.DebugMode)
            {
                skippable = true;
            }


            this.skippable = skippable;

            PlayMusic = playmusic;
            
            Global.playerglobals[0].GameConditions[5] = 1;
            string textentry = "SKIP";
            if (KeyBoardOnly)
            {
                // With no pad connected, the prompt names the bound key instead of showing the
                // plain label.
                textentry = "PRESS " + Global.KeyBindings.AString() + " TO SKIP";
            }
            MenuEntry entry = new MenuEntry(textentry);

            // The handler is wired up either way, but the entry only becomes selectable when it is
            // added below.
            entry.Selected += OnCancel;
            if (skippable)
            {
                MenuEntries.Add(entry);
            }

            // Sets the title position from the title-safe height plus the forced Y offset, minus
            // 10, and then raises it another 50 pixels.
            this.TitleStartYAdjust(Global.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea.Height + Global.ForcedTitleSafeAreaY - 10);
            this.TitleStartY -= 50;

                      


            subtitles = new List<string>();
            subtitles.Add("There's a note in his hand");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");
            subtitles.Add("");

            subtitlenumber = 0;
            subtitletimer = 5;
            readspeed = 5.1f;
            
            videotimer = 26f;            
            paused = false;

            panrightspeed = 0.3f;
            pandownspeed = 0.0f; screenzoom = 1.0f; cameraPosition = new Vector2(0, 0);

            scalenewspaper = 2;
            spintimer = 0.01f;
            videostarted = false;

            Global.StopVideo = false;
        }

        public override void LoadContent()
        {
            if (content == null)
            {
                // The content manager is created only once, so calling LoadContent again reuses
                // it.
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            // Stops any media-player music before the video's own audio starts.
            Global.ScreenManager.StopMediaPlayerMusic();

            video = content.Load<Video>("Sequence 01_2");
            
            player = new VideoPlayer();

            // Sets the video volume to half the sound-effects volume, so a setting of 0.8 gives
            // 0.4.
            player.Volume = (0.5f) * Global.SoundEffectsVolume;       
        }

        /// <summary>
        /// Wraps words greedily into the box. A word goes on the current line unless the measured
        /// width of line plus word, times scale, is wider than the box; in that case the line is
        /// closed with a newline first. For example, with a box width of 100 and scale 2, a
        /// candidate line measuring 55 becomes 110, which is too wide, so the word starts a new
        /// line. A word that is wider than the box on its own still gets a line of its own. If the
        /// first word is too wide, an empty line is emitted before it. Each line keeps a trailing
        /// space.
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

            if (IsActive)
            {
                // Playback starts on the first active update only. After that, videostarted stops
                // any later restart.
                if (player.State == MediaState.Stopped && !videostarted)
                {                    
                    player.IsLooped = false;
                    player.Play(video);
                    videostarted = true;
                }



                // Clamps the timer at zero so it never goes negative. The zero check then fires on
                // the frame when the 26 seconds run out, starting the music if it was requested.
                videotimer = Math.Max(0, videotimer - (float)gameTime.ElapsedGameTime.TotalSeconds);
                if (videotimer == 0)
                {
                    if (PlayMusic)
                        Global.ScreenManager.PlayFightSceneMediaPlayerMusic(0);
                    ExitScreen();
                }
            }
        }

        public override void ExitScreen()
        {
            // Stops the player before the base exit, so no audio keeps playing while the screen
            // transitions out.
            player.Stop();
            base.ExitScreen();
        }

        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // When the screen is not skippable, cancel input is ignored completely and the base
            // cancel never runs.
            if (skippable)
            {
                player.Stop();
                if (PlayMusic)
                Global.ScreenManager.PlayFightSceneMediaPlayerMusic(0);
                base.OnCancel(playerIndex);
            }
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {  
            // Selecting the skip entry goes through the same stop, music and base path as
            // cancelling.
            if (skippable)
            {
                player.Stop();
                if (PlayMusic)
                Global.ScreenManager.PlayFightSceneMediaPlayerMusic(0);
                base.OnSelectEntry(entryIndex, playerindex);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            // Center the message text in the viewport.
            float centerX;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            centerX = viewport.Width / 2;
            float y = 250;
            Vector2 viewportSize = new Vector2(centerX, y);

            // Squaring the transition position slides the hint to the left. At position 0.5 the
            // shift is 0.25 times 200, which is 50 pixels.
            float transitionOffset = (float)Math.Pow(TransitionPosition, 2);
            viewportSize.X = viewportSize.X - transitionOffset * 200;

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // The constructor sets zoom to 1 and the camera to the origin, and no code here
            // changes them, so this transform leaves positions unchanged.
            var transform = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) *
                                            Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

                            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp,
                                null, null, null, transform);
            // The bar height is twice the forced title-safe offset, and it falls back to 144
            // pixels when that offset is zero.
            int blackAreaY = (Global.ForcedTitleSafeAreaY * 2);
            if (blackAreaY == 0)
            {
                blackAreaY = 144;
            }
            // Frames are fetched only while the player is playing or paused. Once it stops, the
            // last fetched frame stays in videoTexture.
            if (player.State != MediaState.Stopped )
            {
                videoTexture = player.GetTexture();
            }

            Rectangle screen = new Rectangle(graphics.Viewport.X, graphics.Viewport.Y, graphics.Viewport.Width, graphics.Viewport.Height);

            if (videoTexture != null)
            {                
                spriteBatch.Draw(videoTexture, screen, Color.White);
            }
            
            spriteBatch.End();

            

           transform = Matrix.CreateScale(new Vector3(1f, 1f, 0)) *
                                            Matrix.CreateTranslation(0, 0, 0);




            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.PointClamp,
                null, null, null, transform);
            


            // Stretches a one-pixel region of the cut-scene sheet, tinted black, across the top.
            // Its high layer depth under front-to-back sorting draws it over lower-depth sprites.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, 0, ScreenManager.GraphicsDevice.Viewport.Width, blackAreaY),
                                    new Rectangle(788, 602, 1, 1),
                                    Color.Black, 0.0f, new Vector2(0, 0), SpriteEffects.None, 1009);
           
            // The bottom bar starts blackAreaY above the bottom edge and is 200 pixels tall. With
            // a 144-pixel bar, the extra 56 pixels fall below the viewport.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(0, ScreenManager.GraphicsDevice.Viewport.Height - blackAreaY, ScreenManager.GraphicsDevice.Viewport.Width, 200),
                                    new Rectangle(788, 602, 1, 1),
                                    Color.Black, 0.0f, new Vector2(0, 0), SpriteEffects.None, 1009);

            // Shows the pad button only when a pad is connected and skipping is allowed. The
            // origin (10,20) anchors the 20-by-20 icon at its bottom centre, and it is drawn at
            // double size.
            if (!KeyBoardOnly && skippable)
            {
                spriteBatch.Draw(ScreenManager.AButtonImage, viewportSize + new Vector2(-70, TitleStartY - 230), new Rectangle(0, 0, 20, 20), Color.White * TransitionAlpha, 0, new Vector2(10, 20), 2.0f, SpriteEffects.None, 2000f);
            }
            spriteBatch.End();
            
            base.Draw(gameTime);
        }
    }
}

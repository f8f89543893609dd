/*
 * Shows a five-second splash logo on black, then adds the educational software splash screen and
 * exits. One countdown in Update drives everything: the cheer plays once after half a second, a
 * black overlay thickens over the last 1.5 seconds, and at zero the next screen is added. Input
 * does nothing, because HandleInput, OnCancel and OnSelectEntry are all empty and the single menu
 * entry has empty text.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Audio;

namespace ValtaRa
{
    class LanriVikScreen : MenuScreen
    {
        ContentManager content;

        Texture2D aslogo;

        public SoundEffect lanrivikcheer;

        //The amount of time (in seconds) to wait before exiting this screen and starting the fade transition
        float screentimer = 5f;

        /// <summary>
        /// Keeps the next screen from being added again on later frames, because the timer stays at
        /// 0 while this screen transitions off.
        /// </summary>
        bool nextscreenadded = false;

        bool startaudio = false;

        /// <summary>
        /// Opacity multiplier for the closing black overlay. It starts at 0, so the overlay is
        /// invisible at first.
        /// </summary>
        float fadeoutamount = 0.0f;

        /// <summary>
        /// With zoom 1 and the camera at the origin, the Draw matrix leaves positions unchanged.
        /// </summary>
        float screenzoom = 1;

        Vector2 cameraPosition = new Vector2(0,0);

        bool KeyBoardOnly = false;

        //All content is loaded from the local content manager
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

            // A failed load leaves lanrivikcheer null; playing it later is also wrapped in a try
            // so the splash still runs.
            try
            {
                lanrivikcheer = content.Load<SoundEffect>("Audio2/Misc/Children_cheer");
            }
            catch (Exception)
            {
                //this is only for debugging use
            }

            aslogo = content.Load<Texture2D>("Graphics/Titles/lanriviklogo");
        }

        public LanriVikScreen()
            : base("")
        {
            GamePadState driectionPad1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState driectionPad2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState driectionPad3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState driectionPad4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            //if none of the GamePads are connected then we must be using the keyboard.
            if (!driectionPad1.IsConnected && !driectionPad2.IsConnected && !driectionPad3.IsConnected && !driectionPad4.IsConnected)
                KeyBoardOnly = true;

            string kbOnlyText = "";

            if (KeyBoardOnly)
                kbOnlyText = "";

            MenuEntry dummyMenuEntry = new MenuEntry(kbOnlyText);
            // Selecting the entry calls OnCancel, which is empty, and the empty HandleInput
            // override keeps menu input from running at all.
            dummyMenuEntry.Selected += OnCancel;
            MenuEntries.Add(dummyMenuEntry);

            TitleStartY -= 50;
        }

        /// <summary>
        /// Word-wraps text to the box width. Each word is added with a trailing space. Before a
        /// word is added, the length of the measured size vector of the line plus that word, times
        /// scale, is compared with textBox.Width, and if it is wider the line is flushed with a
        /// newline. Example: if "one two three" is too wide, "one two " and a newline are emitted
        /// and "three " starts the next line. A first word that is too wide on its own produces a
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

        //Fades the logo in and out
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Clamped at 0 so that the equality test below can fire.
            screentimer = Math.Max(0f, screentimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            // Grows by the elapsed seconds once 1.5 seconds remain. The overlay becomes fully
            // opaque after 1 second of fading, with 0.5 seconds left, and reaches about 1.5 at
            // exit.
            if (screentimer < 1.5)
            {
                fadeoutamount = Math.Min(100, fadeoutamount + (float)gameTime.ElapsedGameTime.TotalSeconds);
            }

            // Plays the cheer once, half a second after the screen starts, at half the
            // sound-effects volume setting.
            if (screentimer < 4.5f && !startaudio)
            {
                startaudio = true;
                try
                {
                    lanrivikcheer.Play(0.5f*Global.SoundEffectsVolume,0f,0f);
                }
                catch (Exception)
                {
                    //this is for debugging use only
                }
                
            }

            if (screentimer == 0f && nextscreenadded == false)
            {
                nextscreenadded = true;
                ScreenManager.AddScreen(new EducationalSotfwareSplashScreen(), null);

                ExitScreen();
            }
        }

        public override void HandleInput(InputState input)
        {

        }


        protected override void OnCancel(PlayerIndex playerIndex)
        {
        }

        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerIndex)
        {}

        //Draws the logo
        public override void Draw(GameTime gameTime)
        {
            // Source rectangle of the logo. Its half size, (360, 150), becomes the draw origin,
            // which centres the logo on TSALocation.
            Rectangle aslogoAnchor = new Rectangle(0, 0, 720, 300);

            float posX;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;

            posX = viewport.Width / 2;

            float posY = 250f;

            Vector2 logoLocation = new Vector2(posX, posY);

            float powBy2Transitions = (float)(Math.Pow(TransitionPosition, 2));

            logoLocation.X -= powBy2Transitions * 200;

            // Begin the sprite batch
            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;

            // Grab the font from the screen manager
            SpriteFont font = ScreenManager.Font;

            //create the scale matrix -- used to "zoom" in or out while drawing. negative values "zoom" out for all elements.
            Matrix scaleMatrix = Matrix.CreateScale(new Vector3(screenzoom, screenzoom, 0)) * Matrix.CreateTranslation(-cameraPosition.X, -cameraPosition.Y, 0);

            // FrontToBack sorting with the depths used below, -99, 9999 and 9999.5, draws the
            // black background first, then the logo, and then the fade overlay on top.
            spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, null, null, null, null, scaleMatrix);


            int titleSafeY = Global.ForcedTitleSafeAreaY * 2;
            // With no forced title-safe Y, this falls back to 4% of 3600, which is 144.
            if (titleSafeY == 0)
                titleSafeY = (int)(((4.0f / 100.0f)) * 3600);


            Vector2 TSALocation;

            TSALocation = new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2, (int)((spriteBatch.GraphicsDevice.Viewport.Height / 2) - 10));

            Vector2 imageoffset = new Vector2(aslogoAnchor.Width / 2, aslogoAnchor.Height / 2);
            // Draw the title logo
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black, 0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, -99f);
            // The logo's alpha follows TransitionAlpha, so the logo fades in and out with the
            // screen transition.
            spriteBatch.Draw(aslogo, TSALocation, aslogoAnchor, Color.White * TransitionAlpha, 0f, imageoffset, 1f, SpriteEffects.None, 9999f);
            spriteBatch.Draw(ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(0, 0, 1, 1), Color.Black * fadeoutamount, 0f, new Vector2(0.0f, 0.0f), SpriteEffects.None, 9999.5f);

            spriteBatch.End();

            // If the game is transitioning on or off, fade it out to black.
            base.Draw(gameTime);
        }
    }
}

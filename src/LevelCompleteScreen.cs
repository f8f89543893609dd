/*
 * Shows the results screen after a fight and decides what happens once the player continues. The
 * constructor takes the fight type and kill count, formats Global.TotalLevelTime as minutes,
 * seconds and hundredths, then clears the level timers. Update polls player one's gamepad and the
 * keyboard every frame and steps an eight-frame background animation, and Draw lays out a glyph
 * title, an animated band, the message lines, the time, the kill count and a continue prompt.
 * Choosing the single menu entry runs HandleScreenExit, which either pushes
 * LevelCompleteGameOverScreen or sets a Global flag before removing this screen. The first press
 * of B makes Draw fade with TransitionAlpha, and cancel does nothing.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Linq;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// The level complete screen comes up over the top of the game,
    /// showing the completion time and the enemies defeated.
    /// </summary>
    class LevelCompleteScreen : MenuScreen
    {
        /// <summary>
        /// Set to true only when none of the four logical players has a connected gamepad; Draw
        /// uses it to pick the keyboard or the gamepad prompt.
        /// </summary>
        bool KeyBoardOnly = false;


        /// <summary>
        /// Stick values run from -1 to 1 with up positive. The negative Y scale flips that so
        /// positive movement.Y points down the screen.
        /// </summary>
        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;

        #region Fields

        ContentManager content;

        string timestring = "Completion Time:";


        PlayerIndex playerindex;

        /// <summary>
        /// Compared with 168 in HandleScreenExit and Draw to pick the exit path and the message
        /// text.
        /// </summary>
        int FightSceneNum = 0;

        int ydrawoffsetforPC = 0;

        /// <summary>
        /// Turned on by the first B press; from then on Draw multiplies every color by
        /// TransitionAlpha instead of 1.
        /// </summary>
        bool ShowTransition = false;

        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true and can be preset through HoldingA, but GetInput overwrites it on every
        /// update.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        bool P1holdingx = false;
        bool P2holdingx = false;
        bool P3holdingx = false;
        bool P4holdingx = false;
        bool P1holdingy = false;
        bool P2holdingy = false;
        bool P3holdingy = false;
        bool P4holdingy = false;
        bool holdingb = false;


        Vector2 movement = new Vector2(0.0f, 0.0f);

        float fighttime = 0;
        int fightkills = 0;

        /// <summary>
        /// Index of the background animation frame, kept from 0 to 7. animationtimer counts down in
        /// seconds and is refilled from animationspeed.
        /// </summary>
        int frame = 0;
        float animationspeed = 0.25f;
        float animationtimer = 0.25f;


        #endregion

        #region Initialization

        /// <summary>
        /// Write-only setters that let other screens preset the held-button flags. GetInput
        /// reassigns A and B on each update, while X is never read back in this class.
        /// </summary>
        public bool HoldingA
        {
            set { holdinga = value; }
        }
        public bool HoldingB
        {
            set { holdingb = value; }
        }
        public bool HoldingX
        {
            set { holdingx = value; }
        }


        /// <summary>
        /// Constructor.
        /// </summary>
        public LevelCompleteScreen(PlayerIndex playerindex, FightScene fight)
            : base("")
        {

            GamePadState state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!state.IsConnected && !state2.IsConnected && !state3.IsConnected && !state4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            Global.ScreenManager.SetMasterSoundVolume(1.0f);
            TransitionOnTime = TimeSpan.FromSeconds(0.25f);

            // Only the fight's type and kill count are kept; the FightScene itself is not stored.
            FightSceneNum = fight.Type;

            fightkills = fight.Kills;

            // TotalLevelTime is in milliseconds. For example, 125430 gives 2 minutes, then 5430
            // left gives 5 seconds, and the remaining 430 divided by 10 gives 43 hundredths.
            int minutes = (int)(Global.TotalLevelTime / 60000.0f);

            int seconds = (int)((Global.TotalLevelTime - (minutes * 60000.0f)) / 1000.0f);

            int ms = (int)((Global.TotalLevelTime - (minutes * 60000.0f) - (seconds * 1000.0f)) / 10.0f);

            if (minutes > 0) { timestring += minutes.ToString() + "m " + seconds.ToString() + "s"; }
            else { timestring += seconds.ToString() + "s"; }
          
            // The displayed string is built from this point: minutes, a colon, two-digit seconds,
            // a dot, then two-digit hundredths. With the example above it reads "Completion Time
            // 2:05.43".
            timestring = "Completion Time " + minutes.ToString() + ":";

            // Values below 10 get a leading zero, so 5 seconds shows as "05" and 7 hundredths as
            // "07".
            if (seconds < 10) { timestring += "0" + seconds.ToString() + "."; }
            else { timestring += seconds.ToString() + "."; }

            if (ms < 10) { timestring += "0" + ms.ToString(); }
            else { timestring += ms.ToString(); }
            

            
            // The timers are cleared only after the time string is built, since the formatting
            // above reads TotalLevelTime.
            Global.TotalLevelTime = 0;
            Global.LastWholeSecondLevelTime = 0;
     

            // A single entry with no text, so any selection of this screen's menu ends in
            // HandleScreenExit.
            MenuEntry exit = new MenuEntry("");

            exit.Selected += HandleScreenExit;

            MenuEntries.Add(exit);

            // Moves the base screen's title start 250 pixels further down.
            TitleStartY += 250;


            this.playerindex = playerindex;

            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Left empty because Draw takes every texture and the font from ScreenManager and Global.
        /// </summary>
        public override void LoadContent()
        {
           
        }


        /// <summary>
        /// Reads the input and advances the background animation.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // Input is read after the base update, so IsActive reflects this frame's focus state.
            GetInput(gameTime);

            // Counts down by the elapsed seconds, clamped at zero. At 0.25 seconds per frame and
            // eight frames, the band loops every 2 seconds.
            animationtimer = (float) Math.Max(0, animationtimer - gameTime.ElapsedGameTime.TotalSeconds);
            if (animationtimer == 0) 
            {
                animationtimer = animationspeed; 
                frame++; 
                if (frame == 8) { frame = 0; }
            }
           
        }

        /// <summary>
        /// Event handler for when the continue entry is selected.
        /// </summary>
        void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {

            // Fight type 168 pushes the game-over screen for logical player one. Any other type
            // sets the arcade finished flag, and in both cases this screen removes itself.
            ScreenManager.PlayBlip1();
            if (FightSceneNum == 168) 
            {
                Global.ScreenManager.AddScreen(new LevelCompleteGameOverScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One)), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            }
            else
            {
                Global.ArcadeLevelCompleteScreenFinished = true;
            }
          
            ScreenManager.RemoveScreen(this);

        }

        
        /// <summary>
        /// Left empty so back or cancel input cannot close the screen; only the continue entry can.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerindex)
        {
            // ignored, can't back out of this screen
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Responds to user input.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {

            // Despite its name, this is player one's gamepad. The keyboard state is read
            // separately and checked against the Global.KeyBindings keys.
            GamePadState Keyboardstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4state = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            KeyboardState KeyboardState = Microsoft.Xna.Framework.Input.Keyboard.GetState();

            // Each trigger and bumper flag follows the player one pad or its bound key, and is
            // recomputed every update.
            if (Keyboardstate.IsButtonDown(Buttons.LeftTrigger) || KeyboardState.IsKeyDown(Global.KeyBindings.LT))
            {
                holdinglefttrigger = true;
            }
            else
            {
                holdinglefttrigger = false;
            }

            if (Keyboardstate.IsButtonDown(Buttons.RightTrigger) || KeyboardState.IsKeyDown(Global.KeyBindings.RT))
            {
                holdingrighttrigger = true;
            }
            else
            {
                holdingrighttrigger = false;
            }

            if (Keyboardstate.IsButtonDown(Buttons.LeftShoulder) || KeyboardState.IsKeyDown(Global.KeyBindings.LB))
            {
                holdingleftbumper = true;
            }
            else
            {
                holdingleftbumper = false;
            }

            if (Keyboardstate.IsButtonDown(Buttons.RightShoulder) || KeyboardState.IsKeyDown(Global.KeyBindings.RB))
            {
                holdingrightbumper = true;
            }
            else
            {
                holdingrightbumper = false;
            }
            
            // B counts only while the screen is active. ShowTransition is set only on the frame B
            // goes from released to pressed, and it is never cleared afterward.
            if ((Keyboardstate.IsButtonDown(Buttons.B) || KeyboardState.IsKeyDown(Global.KeyBindings.B)) && IsActive)
            {
                if (holdingb == false) { ShowTransition = true; }
                holdingb = true;
            }
            else
            {
                holdingb = false;
            }

            if ((Keyboardstate.IsButtonDown(Buttons.A) || KeyboardState.IsKeyDown(Global.KeyBindings.A)) && IsActive)
            {
                holdinga = true;
            }
            else
            {
                holdinga = false;
            }

            // The stick sets movement first. For example, left stick X 0.5 gives movement.X 1.0,
            // and Y 0.5 gives movement.Y -1.0.
            movement.X = Keyboardstate.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = Keyboardstate.ThumbSticks.Left.Y * MoveStickScaleY;

            // A held D-pad direction or bound key replaces the stick value with exactly -1 or 1.
            // Left takes priority over right.
            if (Keyboardstate.IsButtonDown(Buttons.DPadLeft) || KeyboardState.IsKeyDown(Global.KeyBindings.MoveLeft))
            {
                movement.X = -1;
            }
            else if (Keyboardstate.IsButtonDown(Buttons.DPadRight) || KeyboardState.IsKeyDown(Global.KeyBindings.MoveRight))
            {
                movement.X = 1;
            }


            // Vertical overrides, unlike horizontal ones, apply only while the screen is active;
            // up gives -1 and takes priority over down.
            if ((Keyboardstate.IsButtonDown(Buttons.DPadUp) || KeyboardState.IsKeyDown(Global.KeyBindings.MoveUp)) && IsActive)
            {
                movement.Y = -1;
            }
            else if ((Keyboardstate.IsButtonDown(Buttons.DPadDown) || KeyboardState.IsKeyDown(Global.KeyBindings.MoveDown)) && IsActive)
            {
                movement.Y = 1;
            }


            // These flags only mirror the sign of movement on each axis, and they clear whenever
            // that axis is zero.
            if (movement.X > 0) { holdingright = true; } else { holdingright = false; }
            if (movement.X < 0) { holdingleft = true; } else { holdingleft = false; }

            if (movement.Y > 0) { if (holdingup == false) { holdingup = true; } } else { holdingup = false; }
            if (movement.Y < 0) { if (holdingdown == false) { holdingdown = true; } } else { holdingdown = false; }


        }


        /// <summary>
        /// Helper method to wrap text in a given rectangle
        /// </summary>
        /// <param name="text">Text to wrap.</param>
        /// <param name="textBox">The rectangle to fit the text within.</param>
        /// <param name="font">The font being used for the text.</param>
        /// <param name="scale">The scale factor of the font.</param>
        /// <returns>A string that with inline line feeds that will fit in the given textBox.</returns>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string workingString = string.Empty;
            string wrappedText = string.Empty;
            // Split the string into individual words.
            string[] wordArray = text.Split(new char[] { ' ' });
            // Loop through the words
            foreach (string word in wordArray)
            {
                // If the new working string plus a words does not fit
                if ((font.MeasureString(workingString + word).Length() * scale) > textBox.Width)
                {
                    // Add a line feed and reset the string
                    wrappedText += workingString + '\n';
                    workingString = string.Empty;
                }
                // Append the word and a space to the working string.
                workingString += word + ' ';
            }
            // Return the wrapped string with the remaining characters.
            string finalText = wrappedText + workingString;
            return wrappedText + workingString;
        }
        #endregion

        #region Draw

        /// <summary>
        /// Draws the menu.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {


            float alpha = 1;

            

            // Until B has been pressed everything draws fully opaque; afterward the screen's
            // transition alpha applies.
            if (ShowTransition) { alpha = TransitionAlpha; } 

            
            
            GraphicsDevice graphics = ScreenManager.GraphicsDevice; SpriteBatch spritebatch = ScreenManager.SpriteBatch; SpriteFont font = ScreenManager.Font;


        
            // Scaling by one and translating by zero leaves x and y unchanged and flattens z.
            Matrix xnaViewMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);


            // Point clamp sampling keeps the small source rectangles sharp when stretched to
            // larger sizes on screen.
            spritebatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, xnaViewMatrix);

            int startx = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5f);
            int starty = (int)(spritebatch.GraphicsDevice.Viewport.Height * 0.05f);

            starty += 40;


            // Each 22x20 glyph is drawn at 44x40, twice its size. The starting offset is -(40 * 13
            // + 20) / 2 = -270, so the first glyph begins 270 pixels left of center.
            int xincrement = 44;
            int imagewidth = 44;
            int imageheight = 40;
            int offset = -(imageheight * 13 + 20) / 2;

            // Thirteen glyphs from DynamicTextAlphabet, each placed 44 pixels after the previous
            // one.
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(242, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(88, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(462, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(88, 42, 22, 20), Color.White * alpha); offset += xincrement;
            // An extra 20 pixels after the fifth glyph leaves a gap between the two words.
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(242, 42, 22, 20), Color.White * alpha); offset += xincrement + 20;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(44, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(308, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(264, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(330, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(242, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(88, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(418, 42, 22, 20), Color.White * alpha); offset += xincrement;
            spritebatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(startx + offset, starty, imagewidth, imageheight), new Rectangle(88, 42, 22, 20), Color.White * alpha);

            starty += 100;

            startx = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5f);
            
            starty += 20;

            // A blue band 1280 wide and 200 tall, stretched from a single pixel of PixelSheet,
            // sits behind the animated image.
            spritebatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, starty - 60, 1280, 200), new Rectangle(1, 0, 1, 1), Color.Blue * alpha);
            // Picks row frame * 12 of a vertical strip of 36x12 frames and stretches it to
            // 600x200, centered on startx.
            spritebatch.Draw(Global.ScreenManager.HizbolliaLevelCompleteBackGround, new Rectangle(startx - 300, starty - 60, 600, 200), new Rectangle(0, frame * 12, 36, 12), Color.White * alpha);

            Color completecolor = new Color(0, 148, 255);

            starty += 150; 

            string message = "Congratulations!";

            // Each line is centered by subtracting half its measured width; for example, a 300
            // pixel line at center 640 starts at x 490.
            Vector2 textsize = ScreenManager.Font.MeasureString(message);

            int firstlinexposition = (int)(textsize.X / 2);

            spritebatch.DrawString(ScreenManager.Font, message, new Vector2(startx - firstlinexposition, starty), completecolor * alpha);

            starty += 35;     

            // Fight type 168 gets its own two lines of text; every other fight shows the two lines
            // asking whether the player can still win.
            if (FightSceneNum == 168) { message = "You have defeated Mullah Doom"; } else { message = "You have completed the level, but can you"; }

            textsize = ScreenManager.Font.MeasureString(message);

            firstlinexposition = (int)(textsize.X / 2);

            spritebatch.DrawString(ScreenManager.Font, message, new Vector2(startx - firstlinexposition, starty), completecolor * alpha);

            starty += 35;     

            if (FightSceneNum == 168) { message = "and saved Arabia from destruction!"; } else { message = "stop Mullah Doom and save Arabia in time?"; }

            textsize = ScreenManager.Font.MeasureString(message);

             firstlinexposition = (int)(textsize.X / 2);

            spritebatch.DrawString(ScreenManager.Font, message, new Vector2(startx - firstlinexposition, starty), completecolor * alpha);

            starty += 60;

            message = timestring;

            textsize = ScreenManager.Font.MeasureString(message);

             firstlinexposition = (int)(textsize.X / 2);

            spritebatch.DrawString(ScreenManager.Font, message, new Vector2(startx - firstlinexposition, starty), completecolor * alpha);

            starty += 35;

            message = "Enemies Defeated: " + fightkills.ToString();

            textsize = ScreenManager.Font.MeasureString(message);

            firstlinexposition = (int)(textsize.X / 2);

            spritebatch.DrawString(ScreenManager.Font, message, new Vector2(startx - firstlinexposition, starty), completecolor * alpha);

            starty += 35;

            startx = (int)(spritebatch.GraphicsDevice.Viewport.Width * 0.5f);
            // Places the prompt 10% of the viewport height plus 50 pixels above the bottom edge;
            // on a 720 pixel viewport that is y 598.
            starty = spritebatch.GraphicsDevice.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * .1f) - 50;
            
            if (KeyBoardOnly == true)
            {
                // Measures the SPACE key graphic, a 5 pixel gap and the word CONTINUE together, so
                // the whole group is centered on startx.
                int widthofallkeys = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5 + (int)ScreenManager.Font.MeasureString("CONTINUE").X;
                Vector2 vec = new Vector2(0, 0);
                vec.X = startx - widthofallkeys / 2;
                vec.Y = starty + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spritebatch, vec, alpha);
                vec.X = vec.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                spritebatch.DrawString(ScreenManager.Font, "CONTINUE", new Vector2(vec.X, starty + 20), Color.Yellow * alpha);
            }
            else
            {
                // With origin (0, 20) and scale 2, the 20x20 button is drawn 40x40, spanning x
                // from startx - 20 to startx + 20, with its bottom edge at starty + 10.
                spritebatch.Draw(ScreenManager.AButtonImage, new Vector2(startx -20, starty+10), new Rectangle(0,0,20,20), Color.White * alpha, 0, new Vector2(0, 20), 2f, SpriteEffects.None, 2000);

                // The CONTINUE label is centered on its own, directly under the button image.
                spritebatch.DrawString(ScreenManager.Font, "CONTINUE", new Vector2(startx - ScreenManager.Font.MeasureString("CONTINUE").X / 2, starty + 20), Color.Yellow * alpha);
            }

            // This screen's sprite batch is ended before base.Draw runs.
            spritebatch.End();

            


            base.Draw(gameTime);
        }


        #endregion
    }
}

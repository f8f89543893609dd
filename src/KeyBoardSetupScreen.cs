/*
 * Runs a setup screen where player one picks between two keyboard control schemes, and loads and
 * saves the shared options file. The constructor reads saved options into static and instance
 * fields, pushes the volumes to the screen manager and builds two rows of fire effects. Each
 * frame, Update advances the effects and the scrolling background, then GetInput turns pad and
 * keyboard state into menu moves and sub-screen launches. Update then copies the highlighted
 * scheme into Global.SIMPLEKEYBOARD. Choosing the single menu entry queues an options save in
 * OnSelectEntry, and HandleScreenExit removes the screen and reports the choice through Global
 * flags.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using EasyStorage;
using System.Xml.Serialization;



namespace ValtaRa
{
    internal class KeyBoardSetupScreen : MenuScreen
    {

        /// <summary>
        /// Stored in the options file as its int value, so Off, Quiet and Normal are 0, 1 and 2 on
        /// disk and in the casts that read them back.
        /// </summary>
        enum SoundLevel
        {
            Off,
            Quiet,
            Normal
        }

        enum Difficulty
        {
            Easy,
            Medium,
            Hard
        }

        #region Fields



        /// <summary>
        /// Static, so volume choices outlive this screen and carry into the next instance even when
        /// no options file is loaded.
        /// </summary>
        static SoundLevel currentMusicVolume = SoundLevel.Normal;
        static SoundLevel currentSoundEffectsVolume = SoundLevel.Normal;

        /// <summary>
        /// Highlighted scheme: 0 selects arcade (simple) keyboard control and 1 selects full
        /// control. It also picks a block of three lines in texts, and which fire row and label box
        /// Draw shows.
        /// </summary>
        private int levelfailedoption;
        
        ContentManager content;
		PlayerIndex playerindex;
        /// <summary>
        /// Static, so a loaded language index is kept across instances; it is only read and written
        /// back, never changed here.
        /// </summary>
        static string[] languages = { "English", "Canadian English", "Regular English" };
        static int currentLanguage = 0;

        /// <summary>
        /// Static like the volumes, and copied into Global.friendlyfireon by the constructor.
        /// </summary>
        static bool friendlyfire = false;

        /// <summary>
        /// Instance fields, so each new screen starts with these defaults unless the options file
        /// overrides them.
        /// </summary>
        public bool debugmode = false;
        public bool vibrationon = true;

        /// <summary>
        /// Stick values lie in -1..1, so after scaling, movement ranges over -2..2. The negative Y
        /// scale makes pushing the stick up give a negative value, which matches the -1 that D-pad
        /// up produces.
        /// </summary>
        const float MoveStickScale = 2.0f;
		const float MoveStickScaleY = -2.0f;

        Vector2 movement = new Vector2(0f, 0f);

        /// <summary>
        /// Set only in the constructor, when none of the four logical players has a connected pad.
        /// It chooses between keyboard key prompts and pad button images at the bottom of the
        /// screen.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// Always true here; when false, GetInput returns before changing the highlight and Draw
        /// omits the full-control label.
        /// </summary>
        bool ReturnToMapAllowed = true;

        /// <summary>
        /// Two blocks of three lines, indexed as levelfailedoption * 3 + row. Option 0 shows
        /// entries 0..2 and option 1 shows entries 3..5.
        /// </summary>
        string[] texts = {"ARCADE KEYBOARD CONTROL IS STREAMLINED FOR", "EASY PLAY WITHOUT A GAMEPAD. MOST MOVES ARE ", "AVAILABLE BUT FEWER BUTTONS ARE NEEDED.", "FULL KEYBOARD CONTROL PRECISELY MAPS YOUR", "KEYBOARD TO A GAMEPAD. IT'S MORE COMPLEX, BUT", "LETS YOU PERFORM ALL MOVES. FOR THE TECHNICIAN."};
		int ydrawoffsetforPC = 0;

        /// <summary>
        /// Stays false until B is first pressed, so the screen draws at full opacity until then,
        /// then follows the base TransitionAlpha.
        /// </summary>
        bool ShowTransition = false;

        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
		public KeyBoardSetupScreen(PlayerIndex playerindex) : base("")
        {

            // Samples all four logical players once to decide keyboard-only mode. A pad plugged in
            // later does not change KeyBoardOnly for this instance.
            GamePadState P1GamePadState = GamePad.GetState( LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!P1GamePadState.IsConnected && !P2GamePadState.IsConnected && !P3GamePadState.IsConnected && !P4GamePadState.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // Master volume is reset to full before the per-category music and effect levels are
            // applied below.
            Global.ScreenManager.SetMasterSoundVolume(1.0f);

            //Load previous options if we have been here before, otherwise set to default values.
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.FileExists(Global.containerName, Global.fileName_options))
            {

                // The options file is read line by line, and its order must match the writer in
                // OnSelectEntry. A missing or malformed line makes int.Parse or bool.Parse throw,
                // because ReadLine returns null at end of stream.
                Global.SaveDevice.Load(Global.containerName, Global.fileName_options,
                    (stream) =>
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            currentLanguage = int.Parse(reader.ReadLine());



                            friendlyfire = bool.Parse(reader.ReadLine());
                            // The saved debug flag is honoured only when Global.DEBUGALLOWED is
                            // set; otherwise it is forced off right after reading.
                            debugmode = bool.Parse(reader.ReadLine());
                            if (!Global.DEBUGALLOWED)
                            {
                                debugmode = false;
                            }
                            // The int is cast straight to SoundLevel without a range check. A
                            // stored value outside 0..2 matches no case in the switches below, and
                            // that volume is left unchanged.
                            currentMusicVolume = (SoundLevel)int.Parse(reader.ReadLine());
                            currentSoundEffectsVolume = (SoundLevel)int.Parse(reader.ReadLine());
                            // Files that end after the sound-effects line turn vibration off
                            // instead of keeping the default of true. Only six values are read,
                            // although the writer stores eight.
                            if (reader.EndOfStream)
                            {
                                vibrationon = false;
                            }
                            else
                            {
                                vibrationon = bool.Parse(reader.ReadLine());
                            }
                        }
                    
                    }
                );

            }

            // The globals are set whether or not a file was loaded, so they always mirror this
            // screen's current fields.
            Global.DebugMode = debugmode;
            Global.friendlyfireon = friendlyfire;
            // Maps the enum to a linear volume: Off is 0.0, Quiet is 0.5 and Normal is 1.0.
            switch (currentMusicVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalMusicVolume(0.0f);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalMusicVolume(0.5f);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalMusicVolume(1.0f);
                    break;
            }

            switch (currentSoundEffectsVolume)
            {
                case SoundLevel.Off:
                    Global.ScreenManager.SetGlobalSoundVolume(0.0f);
                    break;
                case SoundLevel.Quiet:
                    Global.ScreenManager.SetGlobalSoundVolume(0.5f);
                    break;
                case SoundLevel.Normal:
                    Global.ScreenManager.SetGlobalSoundVolume(1.0f);
                    break;
            }







            TransitionOnTime = TimeSpan.FromSeconds(0.25);

            // Create our menu entries.
            MenuEntry entryBack = new MenuEntry("");

            // The only menu entry has empty text, so base menu selection always lands on index 0.
            // Its Selected event drives the exit logic.
            entryBack.Selected += HandleScreenExit;

            MenuEntries.Add(entryBack);

            int heightoffsetforlongwords = 0;

            // First fire row: 17 fires spaced 36 px apart, from x = 350 to x = 350 + 16 * 36 =
            // 926, at y = 442. Draw shows it only while option 0 is highlighted.
            for (int j = 0; j < 17; j++)
            {
                Fire fire = new Fire(new Vector2(350 + j * 36, 442 + heightoffsetforlongwords), 4);
                fires.Add(fire);
            }

            // Second fire row: 14 fires from x = 396 to 396 + 13 * 36 = 864, at y = 522, 80 px
            // below the first to match the lower label box. Shown only for option 1.
            for (int j = 0; j < 14; j++)
            {
                Fire fire = new Fire(new Vector2(396 + j * 36, 522 + heightoffsetforlongwords), 4);
                fires2.Add(fire);
            }

            // Starts the highlight on the scheme already in use. Simple keyboard maps to 0 and
            // full keyboard maps to 1.
            if (Global.SIMPLEKEYBOARD)
            {
                levelfailedoption = 0;
            }
            else
            {
                levelfailedoption = 1;
            }
           









            // Pushes the base menu title 250 px down, below the glyph title and description text
            // drawn here.
            TitleStartY += 250;



            this.playerindex = playerindex;

            ydrawoffsetforPC = 50;


        }


        /// <summary>
        /// Write-only hooks that let another screen preset the held-button state this screen keeps.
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
        /// Edge-detection flags that remember whether a button or direction was down last frame. A
        /// press acts only on the frame it starts.
        /// </summary>
        bool holdingup = false;
        bool holdingdown = false;
        /// <summary>
        /// Starts true, so an A press already held when the screen opens is treated as a hold.
        /// </summary>
        bool holdinga = true;
        bool holdingx = false;
        /// <summary>
        /// Per-pad X and Y flags. Each launch branch checks all four, so only the first new press
        /// across the pads opens a screen.
        /// </summary>
        bool P1holdingx = false;
        bool P2holdingx = false;
        bool P3holdingx = false;
        bool P4holdingx = false;
        bool P1holdingy = false;
        bool P2holdingy = false;
        bool P3holdingy = false;
        bool P4holdingy = false;
        bool holdingb = false;


        /// <summary>
        /// Scroll speed of the background strips in pixels per second; bitstreamposition grows
        /// without bound as time passes.
        /// </summary>
        int bitstreamspeed = 10;
        float bitstreamposition = 0;

        List<Fire> fires = new List<Fire>();
        List<Fire> fires2 = new List<Fire>();

        #endregion




        #region Handle Input

        public override void LoadContent()
        {
            // Creates the content manager only once, rooted at the Content folder, so a repeated
            // LoadContent call reuses it.
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }

        }


        /// <summary>
        /// Responds to user input, updating cursor position and accepting selections.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {

            // Base update runs first, so transition state and IsActive are current before input is
            // read.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            foreach (var fire in fires)
            {
                fire.Update(gameTime);
            }
            foreach (var fire in fires2)
            {
                fire.Update(gameTime);
            }




            // Frame-rate independent scroll: at 10 px/s, a 1/60 s frame adds about 0.167 px.
            float gameTime2 = (float)gameTime.ElapsedGameTime.TotalSeconds;
            bitstreamposition += bitstreamspeed * gameTime2;



            // Input can change levelfailedoption. The global below is written afterwards, so a
            // sub-screen opened by X in this same frame still sees last frame's scheme.
            GetInput(gameTime);



            // Writing the global every frame keeps the key-binding screen chosen by X in step with
            // the highlighted option, even before the player confirms.
            if (levelfailedoption == 0)
            {
                    Global.SIMPLEKEYBOARD = true;
            }
            else
            {
                    Global.SIMPLEKEYBOARD = false;
            }

        }



        /// <summary>
        /// Runs when the menu entry is selected. It commits the highlighted scheme, plays a blip
        /// and removes this screen, then publishes the choice through the continue-screen globals
        /// for whatever waits on them.
        /// </summary>
        void HandleScreenExit(object sender, PlayerIndexEventArgs e)
        {

            if (levelfailedoption == 0)
            {
                Global.SIMPLEKEYBOARD = true;
            }
            else
            {
                Global.SIMPLEKEYBOARD = false;
            }
            ScreenManager.PlayBlip1();
            ScreenManager.RemoveScreen(this);

            // Option 0 or 1 is passed on as-is, and ContinueScreenFinished signals that the choice
            // is ready.
            Global.ContinueScreenSelection = levelfailedoption;
            Global.ContinueScreenFinished = true;
            // Choosing full keyboard control also clears StartFightScene.
            if (levelfailedoption == 1)
            {
                Global.StartFightScene = false;
            }

        }

        /// <summary>
        /// Adds nothing to the base cancel behaviour.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {


            base.OnCancel(playerIndex);
        }

        /// <summary>
        /// Queues an asynchronous options save before the base selection handling runs. Nothing is
        /// saved when no storage device is selected or the device is not ready.
        /// </summary>
        protected override void OnSelectEntry(int entryIndex, PlayerIndex playerindex)
        {
            //save settings: language, friendlyfireon, debugmode, and volume settings
            if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
            {
                Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_options, (stream) =>
                {
                    // Writes eight lines in a fixed order. The first six match the constructor's
                    // reader; full-screen and simple-keyboard flags follow. Volumes are stored as
                    // ints so they parse back into SoundLevel.
                    using (StreamWriter writer = new StreamWriter(stream))
                    {
                        writer.WriteLine(currentLanguage);
                        writer.WriteLine(friendlyfire);
                        writer.WriteLine(debugmode);
                        writer.WriteLine((int)currentMusicVolume);
                        writer.WriteLine((int)currentSoundEffectsVolume);
                        writer.WriteLine(vibrationon);
                        writer.WriteLine(Global.FullScreenOn);
                        writer.WriteLine(Global.SIMPLEKEYBOARD);
                        
                    }
                });
            }

            base.OnSelectEntry(entryIndex, playerindex);
        }

        /// <summary>
        /// Reads four pads and the keyboard once per frame. It handles X and Y launches for all
        /// players, B and A flags for player one, and up or down moves of the highlighted option.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState P1GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4GamePadState = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            KeyboardState keyboardstate = Keyboard.GetState();








            
            // Player one's X, or the bound keyboard key, opens the key-binding screen for the
            // active scheme. It opens the simple version when Global.SIMPLEKEYBOARD is set and the
            // full version otherwise.
            if ((P1GamePadState.IsButtonDown(Buttons.X) || keyboardstate.IsKeyDown(Global.KeyBindings.X)) && IsActive)
            {
                // Launches only when no pad held X last frame. Because P1holdingx is set before
                // the other pads are checked, P1 and P2 pressing in the same frame opens only P1's
                // screen.
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    if (Global.SIMPLEKEYBOARD)
                    {
                        ScreenManager.AddScreen(new KeyboardBindingsScreenSimple(PlayerIndex.One), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                    }
                    else
                    {
                        ScreenManager.AddScreen(new KeyboardBindingsScreen(PlayerIndex.One), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                    }
                }


                P1holdingx = true;
            }
            else P1holdingx = false;

            // Pads two to four open a character select screen, which is always added for logical
            // player one.
            if (P2GamePadState.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P2holdingx = true;
              
            }
            else P2holdingx = false;
            


            if (P3GamePadState.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {
                    ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P3holdingx = true;
            }

            else P3holdingx = false;
            

            if (P4GamePadState.IsButtonDown(Buttons.X) && IsActive)
            {
                if (!P1holdingx && !P2holdingx && !P3holdingx && !P4holdingx)
                {

                    ScreenManager.AddScreen(new CharacterSelectScreen(), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }

                P4holdingx = true;
            }

            else P4holdingx = false;


            // Y opens a level-up screen for the pressing player, with the same all-pads edge
            // check. Keyboard Y counts as player one.
            if ((P1GamePadState.IsButtonDown(Buttons.Y) || keyboardstate.IsKeyDown(Global.KeyBindings.Y)) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
                }
                P1holdingy = true;
            } else P1holdingy = false;

            if (P2GamePadState.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
                }

                
                P2holdingy = true;
            }
            else P2holdingy = false;

            if (P3GamePadState.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
                }

                P3holdingy = true;
            }
            else P3holdingy = false;

            if (P4GamePadState.IsButtonDown(Buttons.Y) && IsActive)
            {
                if (!P1holdingy && !P2holdingy && !P3holdingy && !P4holdingy)
                {
                    ScreenManager.AddScreen(new LevelUpScreen(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four), true, false), LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
                }

                P4holdingy = true;
            }
            else P4holdingy = false;


            

            // Handle gamepad and keyboard input.
            if ((P1GamePadState.IsButtonDown(Buttons.B) || keyboardstate.IsKeyDown(Global.KeyBindings.B)) && IsActive)
            {
                // Only a fresh B press turns on the transition fade, and it stays on after
                // release.
                if (!holdingb)
                {
                    ShowTransition = true;
                }
                holdingb = true;
            }
            else holdingb = false;

            // The A flag is tracked each frame, but confirming the entry goes through the base
            // menu, not this flag.
            if ((P1GamePadState.IsButtonDown(Buttons.A) || keyboardstate.IsKeyDown(Global.KeyBindings.A)) && IsActive)
            {
                holdinga = true;
            }
            else holdinga = false;






            // The stick value is taken first, and a held D-pad direction or movement key then
            // overrides that axis with a unit value. For example, stick Y of 0.3 gives movement.Y
            // = -0.6, and holding the move-up key replaces it with -1.
            movement.X = P1GamePadState.ThumbSticks.Left.X * MoveStickScale;
            movement.Y = P1GamePadState.ThumbSticks.Left.Y * MoveStickScaleY;

            // Left takes priority over right when both are held; vertical works the same way, with
            // up over down.
            if (P1GamePadState.IsButtonDown(Buttons.DPadLeft) || keyboardstate.IsKeyDown( Global.KeyBindings.MoveLeft))
                movement.X = -1;
            else if (P1GamePadState.IsButtonDown(Buttons.DPadRight) || keyboardstate.IsKeyDown(Global.KeyBindings.MoveRight))
                movement.X = 1;

            // D-pad and key overrides on the vertical axis apply only while the screen is active.
            // The stick value applies always, but the highlight change below still needs IsActive.
            if (P1GamePadState.IsButtonDown(Buttons.DPadUp) || keyboardstate.IsKeyDown(Global.KeyBindings.MoveUp))
            {
                if (IsActive)
                {
                    movement.Y = -1;
                }
                
            }
            
            else if (P1GamePadState.IsButtonDown(Buttons.DPadDown) || keyboardstate.IsKeyDown(Global.KeyBindings.MoveDown))
            {
                if (IsActive)
                {
                    movement.Y = 1;
                }
                
            }

            // Records whether the vertical axis was positive or negative this frame. The highlight
            // logic below does not read these flags.
            if (movement.Y > 0)
            {
                if (!holdingup)
                {

                    holdingup = true;
                }
            
        }
            else
            {
                holdingup = false;
            }

            


            if (movement.Y < 0)
            {
                if (!holdingdown)
                {

                    holdingdown = true;
                }

            }
            else
            {
                holdingdown = false;
            }

            // When ReturnToMapAllowed is false, the highlight is locked and only the launch and
            // flag handling above still runs.
            if (!ReturnToMapAllowed)
            {
                return;
            }

            // Any non-zero vertical value moves the highlight, with no dead zone. Up selects
            // option 0 and down selects option 1. The blip plays only when the option actually
            // changes, so holding the direction does not repeat it.
            if (movement.Y < 0 && IsActive)
            {
                
                if (levelfailedoption == 1)
                {
                    levelfailedoption = 0;
                    ScreenManager.PlayBlip1();
                }
                
            }
            else if (movement.Y > 0 && IsActive)
            {
                
                if (levelfailedoption == 0)
                {
                    levelfailedoption = 1;
                    ScreenManager.PlayBlip1();
                }
                
            }
        }
        #endregion

        #region Update and Draw



        /// <summary>
        /// Word-wraps text to a box width. Each word is tried on the current line, and the line is
        /// flushed with a newline when the scaled measured size would exceed the box width. Words
        /// keep a trailing space. A first word wider than the box still triggers the flush, which
        /// gives a leading empty line.
        /// </summary>
        private string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {

            String parsedText = string.Empty;
            String line = string.Empty;

            //split the words in the text to get each word.
            string[] parsedTextArr = text.Split(' ');

            foreach (string word in parsedTextArr)
            {
                //If the width of the current line including the proposed new word is too wide, insert a new line before appending the word
                if (font.MeasureString(line + word).Length() * scale > textBox.Width)
                {
                    parsedText += line + '\n';
                    line = string.Empty;
                }

                // Regular append.
                line += word + ' ';
            }

            // The last, unflushed line is appended without a newline.
            return (parsedText + line);


        }

        private void ChooseDMtext()
        {
        }

        /// <summary>
        /// Draws in this order: the background and scrolling strips, the glyph title, the icon and
        /// three description lines for the highlighted option, the box and fires for that option,
        /// the glyph labels for both options, then the button prompts. The base menu is drawn after
        /// this batch ends.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // Full opacity until B starts the transition; after that, elements multiplied by
            // transitionalpha fade with the base transition.
            float transitionalpha = 1f;
            if (ShowTransition)
            {
                transitionalpha = TransitionAlpha;
            }

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            // A unit scale with zero translation, so sprites are drawn in plain screen
            // coordinates.
            Matrix scalingmatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0f, 0f, 0f);

            // Immediate sort mode draws sprites in call order, so later calls paint over the
            // background and strips. PointClamp keeps the enlarged glyph sprites sharp.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scalingmatrix);

            // Glyph column indices into the DynamicTextAlphabet sheet. Each index times 22 gives
            // the left edge of a 22-pixel-wide glyph cell.
            int row0col1 = 0;
            int row0col2 = 1;
            int row0col3 = 2;
            int row0col4 = 3;
            int row0col5 = 4;
            int row0col6 = 5;
            int row0coli6 = 6;
            int row0col7 = 7;
            int row0col8 = 8;
            int row0col9 = 9;
            int row0col10 = 10;
            int row0col11 = 11;
            int row0col12 = 12;
            int row0col13 = 13;
            int row0col14 = 14;
            int row0coli7 = 15;
            int row0col15 = 16;
            int row0col16 = 17;
            int row0col17 = 18;
            int row0coli15 = 19;
            int row0col18 = 20;
            int row0col19 = 21;
            int row0col20 = 22;
            int row0coli19 = 23;
            int row0col21 = 24;
            int row0col22 = 25;

            ///////////////////// COPY OF SCREEN MANAGER MENU BACKGROUND
            int startx = 0;
            int starty = 0;

            // Stretches a single texel of the pixel sheet over the whole viewport as the backdrop.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, graphics.Viewport.Width, graphics.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * transitionalpha);

            // Two strips scroll left at different rates. The first moves at bitstreamposition and
            // is scaled 10x; the second moves at half that and is scaled 5x, which gives a
            // parallax effect.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition, -150), new Rectangle(1500, 834, 548, 76), Color.Red * 0.25f, 0, new Vector2(0, 0), 10, SpriteEffects.None, 2);
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Vector2(-bitstreamposition * 0.5f, 100), new Rectangle(1500, 910, 548, 76), Color.HotPink * 0.1f, 0, new Vector2(0, 0), 5, SpriteEffects.None, 1);


            int x = 0;
            int y1 = 0;
            // Title anchor: horizontal centre of the viewport and 10% down from the top.
            x = (int)(graphics.Viewport.Width * 0.5);
            y1 = (int)(graphics.Viewport.Height * 0.1);


            int titlerow = 20;
            int bar = 0;

            //KEYBOARD
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col10, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col5, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col21, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col2, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col14, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col1, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col16, titlerow, 22, 21), Color.White);
            bar += 88;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 372 + bar, y1, 88, 80), new Rectangle(22 * row0col4, titlerow, 22, 21), Color.White);
            // Later content moves 120 px below the title and uses a fixed left anchor of 80.
            y1 += 120;
            x = 80;

            int panelwidth = 540;

            int maxlength;
            int longest;
            // Finds half the width of the widest of the three description lines for the
            // highlighted option, so the icon can sit just left of the block.
            Vector2 longtext = ScreenManager.SmallFont.MeasureString(texts[levelfailedoption * 3]);
            maxlength = (int)longtext.X / 2;



            Vector2 longtext2 = ScreenManager.SmallFont.MeasureString(texts[1 + levelfailedoption * 3]);


            if ((longtext2.X) / 2 > maxlength)
            {
                longest = (int)ScreenManager.SmallFont.MeasureString(texts[1 + levelfailedoption * 3]).X;
                maxlength = longest / 2;
            }
            Vector2 longtext3 = ScreenManager.SmallFont.MeasureString(texts[2 + levelfailedoption * 3]);

            if (longtext3.X / 2 > maxlength)
            {
                longest = (int)ScreenManager.SmallFont.MeasureString(texts[2 + levelfailedoption * 3]).X;
                maxlength = longest / 2;
            }
            
                // With x = 80 and panelwidth = 540, the text centre is 80 + 340 + 200 = 620 px.
                int textcenterx = x + 340 + (panelwidth - 140) / 2;
            
            // The icon's right edge sits 12 px left of the widest line's left edge. For example, a
            // widest line of 400 px gives maxlength 200 and puts the 138 px icon at x = 620 - 200
            // - 150 = 270.
            spriteBatch.Draw(Global.ScreenManager.HUDHeadIcons, new Rectangle(textcenterx - maxlength - 150, y1 + 65 - 50, 138, 132), new Rectangle(84, 146, 46, 44), Color.White);
            // Each description line is centred on textcenterx, with rows 35 px apart starting 40
            // px below the anchor.
            spriteBatch.DrawString(Global.ScreenManager.SmallFont, texts[levelfailedoption * 3], new Vector2(textcenterx - ScreenManager.SmallFont.MeasureString(texts[levelfailedoption * 3]).X / 2, y1 + 40), Color.Yellow);

            spriteBatch.DrawString(Global.ScreenManager.SmallFont, texts[1 + levelfailedoption * 3], new Vector2(textcenterx - ScreenManager.SmallFont.MeasureString(texts[1 + levelfailedoption * 3]).X / 2, y1 + 75), Color.Yellow);

            spriteBatch.DrawString(Global.ScreenManager.SmallFont, texts[2 + levelfailedoption * 3], new Vector2(textcenterx - ScreenManager.SmallFont.MeasureString(texts[2 + levelfailedoption * 3]).X / 2, y1 + 110), Color.Yellow);



            x = (int)(graphics.Viewport.Width * 0.5);
            y1 += 190;

            // Falls back to 144 when the forced title-safe Y is zero; the value is not used
            // further in this method.
            int holodisconst = Global.ForcedTitleSafeAreaY * 2;
            if (holodisconst == 0)
            {
                holodisconst = 144;
            }


            Color holodispcolor = new Color(255, 204, 0);

            // Multiplying by zero makes the box colour fully transparent, so the box edges below
            // draw invisibly.
            holodispcolor = holodispcolor * 0.0f;

            // The box and fire row follow the highlight. Option 0 uses the upper box and the first
            // fire row; option 1 uses a box 80 px lower and the second fire row.
            if (levelfailedoption == 0)
            {
                int z = y1;
                int bx = x - 300;
                int width = 600;
                int height = 75;
                
                // Each outline is four 5 px strips: top, bottom, left and right. The bottom strip
                // starts at z + height, so it sits just below the 75 px frame.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, width, 5), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z + height, width, 5), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, 5, height), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx + width - 5, z, 5, height), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);

                foreach (var fire in fires)
                {
                    fire.Draw(gameTime, spriteBatch);
                }
            }
            else
            {
                int z = y1 + 80;
                int bx = x - 300;
                int width = 600;
                int height = 75;
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, width, 5), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z + height, width, 5), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, 5, height), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx + width - 5, z, 5, height), 
                    new Rectangle(1, 0, 1, 1), holodispcolor * transitionalpha);
                foreach (var fire in fires2)
                {
                    fire.Draw(gameTime, spriteBatch);
                }
            }


            // Option labels are drawn as 44x40 glyphs from row 0. A step of 66 instead of 44
            // leaves an extra 22 px gap between words.
            y1 += 20;
            bar = -120;
            //ARCADE CONTROL
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col1, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col16, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col3, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col1, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col4, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col5, 0, 22, 20), Color.White);
            bar += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col3, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col14, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col13, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0coli15, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col16, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col14, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col11, 0, 22, 20), Color.White);
            // The second label sits 80 px lower, matching the offset of the option 1 box, and is
            // drawn only when returning to the map is allowed.
            y1 += 80;
            bar = -40;
            if (ReturnToMapAllowed)
            {
                //FULL CONTROL
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col6, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col18, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col11, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col11, 0, 22, 20), Color.White);
                bar += 66;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col3, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col14, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col13, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0coli15, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col16, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col14, 0, 22, 20), Color.White);
                bar += 44;
                spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col11, 0, 22, 20), Color.White);
            }


            x = (int)(graphics.Viewport.Width * 0.5);
            // The prompt row sits 10% of the viewport height plus 5 px above the bottom edge.
            y1 = graphics.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1) - 5;







                // Keyboard-only mode shows bound key names in place of pad button images. The row
                // width is built from the X, Y and A key widths, the three label texts and fixed
                // gaps, and half of it shifts x left to centre the row.
                if (KeyBoardOnly)
                {
                    int fullwidth = Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString())
                        + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.YString())
                        + Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString());


                    int keyboardstart = fullwidth + 5;
                    int textbywidth = (int)ScreenManager.Font.MeasureString("EDIT KEY BINDINGS").X;

                    int textwithbuffer = keyboardstart + textbywidth + 15 + 5;
                    int selecttext = (int)ScreenManager.Font.MeasureString("SELECT").X;
                    int selecttextwithbuffer = textwithbuffer + selecttext + 15 + 5;
                    int statstext = (int)ScreenManager.Font.MeasureString("STATS").X;

                    fullwidth = selecttextwithbuffer + statstext;

                    x = x - fullwidth / 2;


                    Vector2 startposition;
                    startposition = new Vector2(x, y1 + 10);

                    // Keys are drawn 10 px higher than their labels, and Y is restored before each
                    // label is drawn.
                    startposition.Y = startposition.Y - 10;

                    Global.KeyBindings.DisplayAsKeyboardKey( Global.KeyBindings.XString(), spriteBatch, startposition, transitionalpha);

                    startposition.Y = startposition.Y + 10;

                    startposition.X = startposition.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.XString()) + 5);
                    spriteBatch.DrawString(ScreenManager.Font, "EDIT KEY BINDINGS", startposition, Color.Yellow * transitionalpha);

                    startposition.X = startposition.X + (int)ScreenManager.Font.MeasureString("EDIT KEY BINDINGS").X + 15;
                    // A fixed 160 px gap follows the first label before the A key prompt.
                    startposition.X = startposition.X + 160;

                    startposition.Y = startposition.Y - 10;


                    Global.KeyBindings.DisplayAsKeyboardKey( Global.KeyBindings.AString(), spriteBatch, startposition, transitionalpha);

                    startposition.Y = startposition.Y + 10;

                    startposition.X = startposition.X + (Global.KeyBindings.KeyboardKeyDisplayedLength(Global.KeyBindings.AString()) + 5);
                    spriteBatch.DrawString(ScreenManager.Font, "SELECT", startposition, Color.Yellow * transitionalpha);
                }
                else
                {
                // Pad prompts are set 160 px apart: X with a two-line label on the left, Y in the
                // centre, and A with its label on the right. Button images are 20 px sprites
                // scaled 2x, with a bottom-left origin.
                x -= 160;
                spriteBatch.Draw(Global.ScreenManager.XButtonImage, new Vector2(x - 20, y1 + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);

                spriteBatch.DrawString(ScreenManager.Font, "EDIT KEY" , new Vector2(x - ScreenManager.Font.MeasureString("EDIT KEY").X / 2, y1 + 20), Color.Yellow * transitionalpha);
                spriteBatch.DrawString(ScreenManager.Font, "BINDINGS", new Vector2(x - ScreenManager.Font.MeasureString("BINDINGS").X / 2, y1 + 40), Color.Yellow * transitionalpha);
                x += 160;
                spriteBatch.Draw(Global.ScreenManager.YButtonImage, new Vector2(x - 20, y1 + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);


                x += 160;
                    spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(x - 20, y1 + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                    spriteBatch.DrawString(ScreenManager.Font, "SELECT", new Vector2(x - ScreenManager.Font.MeasureString("SELECT").X / 2, y1 + 20), Color.Yellow * transitionalpha);
                }

                // The batch ends before base.Draw, which starts its own drawing of the menu
                // entries.
                spriteBatch.End();

                base.Draw(gameTime);
        }



        /// <summary>
        /// Draws the menu.
        /// </summary>
        public void Draw2(GameTime gameTime)
        {
            // A second layout with lime outlines and glyph headings, drawn with the same fade rule
            // and batch setup as Draw.
            float transitionalpha = 1f;
            if (ShowTransition)
            {
                transitionalpha = TransitionAlpha;
            }

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            Matrix scalingmatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0f, 0f, 0f);

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scalingmatrix);


            // Same fallback as in Draw: a zero title-safe Y becomes 144.
            int holodisconst = Global.ForcedTitleSafeAreaY * 2;
            if (holodisconst == 0)
            {
                holodisconst = 144;
            }
            ///////////////////// COPY OF SCREEN MANAGER MENU BACKGROUND
            int startx = 0;
            int starty = 0;

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(startx, starty, graphics.Viewport.Width, graphics.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * transitionalpha);


            int x = 0;
            int y1 = 0;
            x = (int)(graphics.Viewport.Width * 0.5);
            y1 = (int)(graphics.Viewport.Height * 0.1) + 50;

            // Outline boxes here are 700x150. Option 0 uses the upper box and option 1 uses one
            // 190 px lower, around the second heading.
            if (levelfailedoption == 0)
            {
                int z = y1;
                int bx = x - 350;
                int width = 700;
                int height = 150;

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z + height, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx + width - 5, z, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
            }
            else
            {
                int z = y1 + 190;
                int bx = x - 350;
                int width = 700;
                int height = 150;

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z + height, width, 5), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx, z, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(bx + width - 5, z, 5, height), new Rectangle(1, 0, 1, 1), Color.Lime * transitionalpha);
            }
            

            y1 += 40;


            // In this layout the glyph indices start at 0, so each value times 22 is a column of
            // glyph row 0.
            int row0col0 = 0;
            int row0col1 = 1;
            int row0col2 = 2;
            int row0col3 = 3;
            int row0col4 = 4;
            int row0col5 = 5;
            int row0col6 = 6;
            int row0col7 = 7;
            int row0col8 = 8;
            int row0col9 = 9;
            int row0col10 = 10;
            int row0col11 = 11;
            int row0col12 = 12;
            int row0col13 = 13;
            int row0col14 = 14;
            int row0col15 = 15;
            int row0col16 = 16;
            int row0col17 = 17;
            int row0col18 = 18;
            int row0col19 = 19;
            int row0col20 = 20;
            int row0col21 = 21;
            int row0col22 = 22;
            int row0col23 = 23;
            int row0col24 = 24;
            int row0col25 = 25;


            int bar = 0;

            //TRY AGAIN
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col19, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col17, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col24, 0, 22, 20), Color.White);
            bar += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col0, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col6, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col0, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col8, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 186 + bar, y1, 44, 40), new Rectangle(22 * row0col13, 0, 22, 20), Color.White);
            string text2 = "THATTA BOY! GIVE IT ANOTHER GO.";
            text2.ToUpper();
            y1 += 40;
            // The caption is centred with the regular font's width but pushed down by the small
            // font's line height.
            spriteBatch.DrawString(Global.ScreenManager.Font, text2, new Vector2(x - (Global.ScreenManager.Font.MeasureString(text2).X / 2), y1 + (Global.ScreenManager.SmallFont.MeasureString(text2).Y)), Color.White * transitionalpha);
            // The second heading sits 150 px below the first caption, giving the 190 px spacing
            // the lower box is placed for.
            y1 += 150;
            bar = 0;

            //BACK TO MAP
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col1, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col0, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col2, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col10, 0, 22, 20), Color.White);
            bar += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col19, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col14, 0, 22, 20), Color.White);
            bar += 66;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col12, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col0, 0, 22, 20), Color.White);
            bar += 44;
            spriteBatch.Draw(Global.ScreenManager.DynamicTextAlphabet, new Rectangle(x - 218 + bar, y1, 44, 40), new Rectangle(22 * row0col15, 0, 22, 20), Color.White);
            string text3 = "YOU'RE A QUITTER, BUT WE LOVE YOU.";
            text3.ToUpper();
            y1 += 40;
            spriteBatch.DrawString(Global.ScreenManager.Font, text3, new Vector2(x - (Global.ScreenManager.Font.MeasureString(text3).X / 2), y1 + (Global.ScreenManager.SmallFont.MeasureString(text3).Y)), Color.White * transitionalpha);




            x = (int)(graphics.Viewport.Width * 0.5);
            // Prompts sit 50 px higher than in Draw, at the bottom 10% band minus 50.
            y1 = graphics.Viewport.Height - (int)(ScreenManager.GraphicsDevice.Viewport.Height * 0.1) - 50;


            // Keyboard-only mode shows the bound A key name joined with the selection text.
            // Otherwise it shows the A button image with a centred label.
            if (KeyBoardOnly)
            {
                string aword = Global.KeyBindings.AString() + " TO SELECT";
                spriteBatch.DrawString(Global.ScreenManager.Font, aword, new Vector2(x - Global.ScreenManager.Font.MeasureString(aword).X / 2, y1 + 20), Color.Yellow * transitionalpha);
            }
            else
            {
                spriteBatch.Draw(Global.ScreenManager.AButtonImage, new Vector2(x - 20, y1 + 10), new Rectangle(0, 0, 20, 20), Color.White * transitionalpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                spriteBatch.DrawString(Global.ScreenManager.Font, "SELECT", new Vector2(x - Global.ScreenManager.Font.MeasureString("SELECT").X / 2, y1 + 20), Color.Yellow * transitionalpha);
            }


            spriteBatch.End();

            base.Draw(gameTime);
        }






        #endregion
    }
}

/*
 * Runs a keyboard rebinding screen for the simple control scheme. Each update toggles a flash
 * colour and calls GetInput, which polls the keyboard directly. GetInput moves the highlighted
 * action with Enter, restores defaults with Delete, and assigns a newly pressed key to the
 * highlighted action once KeyBindingAllowed accepts it. All bindings live in the shared
 * Global.KeyBindings object, so each change is written straight into it. selectedItem, numbered 1
 * to 15, links GetInput, KeyBindingAllowed, SetKeyBinding and Draw, and all four must keep the
 * same number-to-action order. On the cancel input, HandleInput writes every binding to a storage
 * file when a device is ready and then closes the screen.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using EasyStorage;


namespace ValtaRa
{
    /// <summary>
    /// Derives from MenuScreen but adds only one blank entry; the visible list and its highlight
    /// come from Draw and selectedItem, not from the menu entries.
    /// </summary>
    class KeyboardBindingsScreenSimple : MenuScreen
    {
        Texture2D controllerdiagram;
        bool ShowTransition = false;
        /// <summary>
        /// Key picked from the current frame's pressed keys; GetInput sets it before it calls
        /// KeyBindingAllowed and SetKeyBinding, and both of those read it instead of taking a
        /// parameter.
        /// </summary>
        Keys currentKey;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// Highlighted action, 1 to 15 in the order punch, special, grab, jump, up, down, left,
        /// right, roll, special 2, special 3, kick, defend, heal, icon; GetInput wraps it, so the
        /// value 16 never survives a frame.
        /// </summary>
        int selectedItem = 1;
        /// <summary>
        /// Each holding flag records whether its key was down on the previous poll, so a press acts
        /// once, on its first frame, rather than on every frame it is held.
        /// </summary>
        bool holdingdelete = false;
        bool holdingenter = false;
        bool holdinglefttrigger = false;
        bool holdingrighttrigger = false;
        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        bool holdingup = false;
        bool holdingdown = false;
        bool holdinga = true;
        bool holdingx = false;
        bool holdingy = false;
        bool holdingb = false;
        const float MoveStickScale = 2f;
        const float MoveStickScaleY = -2f;

        Vector2 movement = new Vector2(0, 0);
        /// <summary>
        /// Seconds collected toward the next highlight toggle; Update keeps it at or below half a
        /// second.
        /// </summary>
        float selectionFade;
        float flashtimer = 0;
        /// <summary>
        /// Colour of the highlighted row in Draw, swapped between yellow and black by Update.
        /// </summary>
        Color flashcolor = Color.Yellow;
        ContentManager content;
        PlayerIndex playerindex;
        static FileAction db;
        /// <summary>
        /// The player index chooses the gamepad that GetInput polls; the keyboard state is read
        /// without a player index.
        /// </summary>
        public KeyboardBindingsScreenSimple(PlayerIndex playerindex)
            : base("")
        {
            // The empty entry and the shifted title start give the base MenuScreen something to
            // work with, while this screen's own text is placed by Draw.
            TransitionOnTime = TimeSpan.FromSeconds(.25);
            MenuEntry keyboardbindingsMenu = new MenuEntry("");
            MenuEntries.Add(keyboardbindingsMenu);

            TitleStartY += 250;

            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

        /// <summary>
        /// Write-only properties: callers can preset these held flags but cannot read them back.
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
        public bool HoldingY
        {
            set { holdingy = value; }
        }


        /// <summary>
        /// The manager is created only on the first load, so later LoadContent calls reuse the same
        /// one, rooted at the Content folder.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update runs first so that ScreenState is current before GetInput checks it.
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            flashtimer += (float)(gameTime.ElapsedGameTime.TotalSeconds);
            // A while loop rather than an if keeps the blink steady after a long frame; for
            // example, 1.2 accumulated seconds toggles the colour twice and leaves 0.2.
            while (flashtimer > .5f)
            {
                flashtimer -= .5f;
                if (flashcolor == Color.Yellow)
                    flashcolor = Color.Black;
                else
                    flashcolor = Color.Yellow;
            }
            // Rebinding input is polled here on every update, apart from HandleInput, which only
            // reacts to select and cancel.
            GetInput(gameTime);

        }

     

        /// <summary>
        /// Select does nothing here; cancel saves the bindings when storage allows and then leaves
        /// the screen either way.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex player;
            // The out player value is required by the InputState calls but is not used afterwards.
            if (input.IsMenuSelect(ControllingPlayer, out player))
            {

            }else if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                // player wants to quit
                // save settings
                if (!Global.NoStorageDeviceSelected)
                {
                    if (Global.SaveDevice.IsReady)
                    {
                        // Each binding is written as its Keys enum value in decimal, one per line,
                        // so a line's position in the file is the only thing that says which
                        // binding it holds; reordering, adding or removing a line changes the file
                        // layout.
                        Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_keybindings,
                                     stream =>
                                     {
                                         // Disposing the writer at the end of the block flushes
                                         // the buffered lines and closes the stream that
                                         // EasyStorage supplied.
                                         using (StreamWriter writer = new StreamWriter(stream))
                                         {
                                             // Write data to the file.....
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLEPUNCH);
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL);
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLEGRAB);
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLEJUMP);
                                             writer.WriteLine((int)Global.KeyBindings.MoveUp);
                                             writer.WriteLine((int)Global.KeyBindings.MoveUp);
                                             writer.WriteLine((int)Global.KeyBindings.MoveDown);
                                             writer.WriteLine((int)Global.KeyBindings.MoveLeft);
                                             writer.WriteLine((int)Global.KeyBindings.MoveRight);
                                             writer.WriteLine((int)Global.KeyBindings.ROLL);
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL2);
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL3);
                                             writer.WriteLine((int)Global.KeyBindings.HEAL);
                                             writer.WriteLine((int)Global.KeyBindings.DEFEND);
                                             writer.WriteLine((int)Global.KeyBindings.IconButton);
                                             writer.WriteLine((int)Global.KeyBindings.SIMPLEKICK);

                                             // Four per-player groups for the full scheme follow,
                                             // fifteen values each in the same order: four
                                             // directions, punch, kick, jump, grab, two rolls, RT,
                                             // LT, LB, RB and the stick button; this screen never
                                             // changes them, so they are written back exactly as
                                             // they are held.
                                             writer.WriteLine((int)Global.KeyBindings.MoveUpP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveDownP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveLeftP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveRightP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.PunchP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.KickP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.JumpP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.GrabP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLLP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLRP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RTP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LTP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LBP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RBP1FULL);
                                             writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP1FULL);

                                             writer.WriteLine((int)Global.KeyBindings.MoveUpP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveDownP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveLeftP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveRightP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.PunchP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.KickP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.JumpP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.GrabP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLLP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLRP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RTP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LTP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LBP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RBP2FULL);
                                             writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP2FULL);

                                             writer.WriteLine((int)Global.KeyBindings.MoveUpP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveDownP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveLeftP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveRightP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.PunchP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.KickP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.JumpP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.GrabP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLLP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLRP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RTP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LTP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LBP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RBP3FULL);
                                             writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP3FULL);

                                             writer.WriteLine((int)Global.KeyBindings.MoveUpP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveDownP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveLeftP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.MoveRightP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.PunchP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.KickP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.JumpP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.GrabP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLLP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.ROLLRP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RTP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LTP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.LBP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.RBP4FULL);
                                             writer.WriteLine((int)Global.KeyBindings.STICKBUTTONP4FULL);
                                         }
                                     });
                    }
                  
                }
                // The exit sound and the removal of the screen run on every cancel, right after
                // the save has only been started.
                ScreenManager.PlayExit(1);
                this.ExitScreen();
            }
        }
       



        /// <summary>
        /// Polls raw device state once per update; Enter and Delete are handled by edge detection,
        /// then at most one other key is bound to the highlighted action.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState gamepadstate = GamePad.GetState(playerindex);
            KeyboardState keyboard = Keyboard.GetState();

            // Enter advances the highlight once per press; from item 15 a press gives 16, which
            // wraps back to 1.
            if (keyboard.IsKeyDown(Keys.Enter))
            {
                if (!holdingenter)
                {
                    selectedItem++;
                    if (selectedItem == 16)
                        selectedItem = 1;
                }
                // The flag is set on the press frame too, so the binding block below is skipped
                // while Enter is down and Enter itself is never assigned to the action just
                // reached.
                holdingenter = true;
            }
            else
            {
                holdingenter = false;
            }

            if (keyboard.IsKeyDown(Keys.Delete))
            {
                if (!holdingdelete)
                {
                    // Reset runs once per Delete press; Delete can never become a binding because
                    // KeyBindingAllowed refuses it.
                    ResetKeyBindings();
                }
                holdingdelete = true;
            }
            else
            {
                holdingdelete = false;
            }

            // Binding happens only while Enter is up and the screen is in the Active state, so
            // keys pressed while it opens or closes are ignored.
            if(!holdingenter)
            if ((ScreenState == ScreenState.Active))
            {
                Keys[] pressedKeys = keyboard.GetPressedKeys();
                if (pressedKeys.Length > 0)
                {
                    bool allowkey = true;
                    // Only one key is taken per frame: the first one reported, or the second when
                    // the first has value zero; a zero-valued key pressed alone is skipped.
                    currentKey = pressedKeys[0];
                    if ((int)currentKey == 0)
                    {
                        if (pressedKeys.Length > 1)
                        {
                            currentKey = pressedKeys[1];
                        }else
                            allowkey = false;
                    }    

                    if(allowkey)
                    if (KeyBindingAllowed())
                    {
                        SetKeyBinding();
                    }
                }
            }
        }
        /// <summary>
        /// Restores the defaults for the fifteen simple-scheme actions, plus the escape, trigger
        /// and bumper keys that this screen does not show; the full-scheme per-player bindings are
        /// left alone, and nothing is stored until the screen exits through cancel.
        /// </summary>
        private void ResetKeyBindings()
        {
            Global.KeyBindings.MoveUp = Keys.Up;
            Global.KeyBindings.MoveDown = Keys.Down;
            Global.KeyBindings.MoveLeft = Keys.Left;
            Global.KeyBindings.MoveRight = Keys.Right;

            Global.KeyBindings.EscapeLeft = Keys.O;
            Global.KeyBindings.EscapeRight = Keys.P;
            Global.KeyBindings.SIMPLEPUNCH = Keys.A;
            Global.KeyBindings.SIMPLEKICK = Keys.F;
            Global.KeyBindings.SIMPLESPECIAL = Keys.S;
            Global.KeyBindings.SIMPLESPECIAL2 = Keys.E;
            Global.KeyBindings.SIMPLESPECIAL3 = Keys.R;
            Global.KeyBindings.ROLL = Keys.W;
            Global.KeyBindings.DEFEND = Keys.G;
            Global.KeyBindings.SIMPLEJUMP = Keys.Space;
            Global.KeyBindings.SIMPLEGRAB = Keys.D;
            Global.KeyBindings.HEAL = Keys.H;


            Global.KeyBindings.LT = Keys.RightShift;
            Global.KeyBindings.RT = Keys.RightControl;
            Global.KeyBindings.LB = Keys.Z;
            Global.KeyBindings.RB = Keys.X;

            Global.KeyBindings.IconButton = Keys.I;
        }

        /// <summary>
        /// Refuses reserved keys, and any key already bound to the selected action or to an action
        /// before it in the cycle; for example, with selectedItem 3 a key already on punch, special
        /// or grab is refused, while one on jump (item 4) passes and both actions then share it.
        /// </summary>
        bool KeyBindingAllowed()
        {
            // Escape and Delete are claimed by save-and-exit and by reset, so they are kept out of
            // every binding.
            if (currentKey == Keys.Escape || currentKey == Keys.Delete || (int)currentKey == 0)
                return false;

            if (selectedItem >= 1 && Global.KeyBindings.SIMPLEPUNCH == currentKey)
            {
                return false;
            }
            if (selectedItem >= 2 && Global.KeyBindings.SIMPLESPECIAL == currentKey)
            {
                return false;
            }
            if (selectedItem >= 3 && Global.KeyBindings.SIMPLEGRAB == currentKey)
            {
                return false;
            }
            if (selectedItem >= 4 && Global.KeyBindings.SIMPLEJUMP == currentKey)
            {
                return false;
            }
            if (selectedItem >= 5 && Global.KeyBindings.MoveUp == currentKey)
            {
                return false;
            }
            if (selectedItem >= 6 && Global.KeyBindings.MoveDown == currentKey)
            {
                return false;
            }
            if (selectedItem >= 7 && Global.KeyBindings.MoveLeft == currentKey)
            {
                return false;
            }
            if (selectedItem >= 8 && Global.KeyBindings.MoveRight == currentKey)
            {
                return false;
            }
            if (selectedItem >= 9 && Global.KeyBindings.ROLL == currentKey)
            {
                return false;
            }
            if (selectedItem >= 10 && Global.KeyBindings.SIMPLESPECIAL2 == currentKey)
            {
                return false;
            }
            if (selectedItem >= 11 && Global.KeyBindings.SIMPLESPECIAL3 == currentKey)
            {
                return false;
            }
            if (selectedItem >= 12 && Global.KeyBindings.SIMPLEKICK == currentKey)
            {
                return false;
            }
            if (selectedItem >= 13 && Global.KeyBindings.DEFEND == currentKey)
            {
                return false;
            }
            if (selectedItem >= 14 && Global.KeyBindings.HEAL == currentKey)
            {
                return false;
            }
            if (selectedItem >= 15 && Global.KeyBindings.IconButton == currentKey)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Stores currentKey in the Global field of the highlighted action, using the same
        /// numbering as KeyBindingAllowed and Draw, then plays the confirmation blip.
        /// </summary>
        void SetKeyBinding()
        {
            if (selectedItem == 1)
            {
                Global.KeyBindings.SIMPLEPUNCH = currentKey;
            }
            else if (selectedItem == 2)
            {
                Global.KeyBindings.SIMPLESPECIAL = currentKey;
            }
            else if (selectedItem == 3)
            {
                Global.KeyBindings.SIMPLEGRAB = currentKey;
            }
            else if (selectedItem == 4)
            {
                Global.KeyBindings.SIMPLEJUMP = currentKey;
            }
            else if (selectedItem == 5)
            {
                Global.KeyBindings.MoveUp = currentKey;
            }
            else if (selectedItem == 6)
            {
                Global.KeyBindings.MoveDown = currentKey;
            }
            else if (selectedItem == 7)
            {
                Global.KeyBindings.MoveLeft = currentKey;
            }
            else if (selectedItem == 8)
            {
                Global.KeyBindings.MoveRight = currentKey;
            }
            else if (selectedItem == 9)
            {
                Global.KeyBindings.ROLL = currentKey;
            }
            else if (selectedItem == 10)
            {
                Global.KeyBindings.SIMPLESPECIAL2 = currentKey;
            }
            else if (selectedItem == 11)
            {
                Global.KeyBindings.SIMPLESPECIAL3 = currentKey;
            }
            else if (selectedItem == 12)
            {
                Global.KeyBindings.SIMPLEKICK = currentKey;
            }
            else if (selectedItem == 13)
            {
                Global.KeyBindings.DEFEND = currentKey;
            }
            else if (selectedItem == 14)
            {
                Global.KeyBindings.HEAL = currentKey;
            }
            else if (selectedItem == 15)
            {
                Global.KeyBindings.IconButton = currentKey;
            }

            ScreenManager.PlayBlip1();
        }

        /// <summary>
        /// Wraps text to a box width by adding words one at a time and starting a new line whenever
        /// the measured size of the current line plus the next word, times scale, is wider than the
        /// box.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font,int scale)
        {
            string Paragraph = string.Empty;
            string ParsedText = string.Empty;
            string[] Words = text.Split(' ');

            foreach (string Word in Words)
            {
                // If the very first word is already too wide, an empty line followed by a newline
                // is emitted before it, and a word wider than the box still goes on a line of its
                // own without being split.
                if ((font.MeasureString(Paragraph + Word).Length()*scale) > textBox.Width)
                {
                    ParsedText = ParsedText + Paragraph + '\n';
                    Paragraph = string.Empty;
                }
                // Each word keeps a trailing space, so every line, including the last, ends with a
                // space before its newline.
                Paragraph = Paragraph + Word + ' ';
            }
            // The last line is appended without a newline.
            ParsedText = ParsedText + Paragraph;
            return ParsedText;
        }

        /// <summary>
        /// Draws a faded backdrop, labelled key icons arranged as a diagram, two large side
        /// sprites, the instructions, the fifteen-row binding list with the selected row flashing,
        /// and a centred footer explaining Delete and Escape, all scaled by the transition alpha.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float alpha2 = 1f;
            if (ShowTransition == true)
            {
                alpha2 = TransitionAlpha;
            }
            alpha2 = TransitionAlpha;

            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            Matrix globalTransformation = Matrix.CreateScale(1f, 1f, 0)
            * Matrix.CreateTranslation(0, 0, 0);
            // Deferred sorting draws items in call order, so the backdrop drawn first stays under
            // everything else, and point clamp keeps the icons and sprites unfiltered.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);

            // Stretches a single pixel of PixelSheet over the whole viewport as a backdrop that
            // fades with the transition.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha2);

            int viewportwidth = spriteBatch.GraphicsDevice.Viewport.Width;
            int viewportheight = spriteBatch.GraphicsDevice.Viewport.Height;

            Vector2 location = new Vector2(0, 0);

            // The diagram icons sit at fixed pixel positions that ignore the viewport size; each
            // label is drawn 20 pixels above its icon and shifted sideways to sit roughly over it.
            Vector2 drawbase = new Vector2(670, 420) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X += 5;
            spriteBatch.DrawString(ScreenManager.Font, "JUMP", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(650, 280) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X -= 70;
            spriteBatch.DrawString(ScreenManager.Font, "GRAB/STOMP", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(520, 220) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X -= 25;
            spriteBatch.DrawString(ScreenManager.Font, "SPECIAL", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(400, 280) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X -= 5;
            spriteBatch.DrawString(ScreenManager.Font, "PUNCH", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(900, 280) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X += 5;
            spriteBatch.DrawString(ScreenManager.Font, "LEFT", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(1020, 280) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X += 5;
            spriteBatch.DrawString(ScreenManager.Font, "DOWN", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(1140, 280) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X += 5;
            spriteBatch.DrawString(ScreenManager.Font, "RIGHT", drawbase, Color.Yellow * alpha2);

            drawbase = new Vector2(1020, 220) + location; //current prompt
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), spriteBatch, drawbase, alpha2);
            drawbase.Y -= 20;
            drawbase.X += 5;
            spriteBatch.DrawString(ScreenManager.Font, "UP", drawbase, Color.Yellow * alpha2);

            // Two copies of the same 64 by 76 sprite region, scaled 6 times and drawn at half
            // opacity, sit a third of the way down the screen; the second copy is mirrored.
            Vector2 p = new Vector2(viewportwidth/2-300,viewportheight/3);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], p + location, new Rectangle(64 * 31, 1972, 64, 76), Color.White * .5f * alpha2, 0, new Vector2(0, 0), 6f, SpriteEffects.None, 1f);

            p = new Vector2(viewportwidth-400, viewportheight/3);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], p + location, new Rectangle(64 * 31, 1972, 64, 76), Color.White * .5f * alpha2, 0, new Vector2(0, 0), 6f, SpriteEffects.FlipHorizontally, 1f);

            // The list is indented 5 percent of the viewport width and the instructions start 10
            // percent down; on 1280 by 720 that gives x 64 and y 72, the second instruction at y
            // 102, and the first list row at y 162.
            int widthofText = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .05);
            int heightofText = (int)(spriteBatch.GraphicsDevice.Viewport.Height * .1);

            string text = "PRESS THE KEY YOU WANT TO ASSIGN TO FLASHING ACTION.";
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(viewportwidth / 2 - ScreenManager.SmallFont.MeasureString(text).X / 2, heightofText), Color.Red * alpha2);
            heightofText += 30;
            text = "PRESS ENTER TO MOVE TO NEXT ACTION.";
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(viewportwidth / 2 - ScreenManager.SmallFont.MeasureString(text).X / 2, heightofText), Color.Red * alpha2);


            int drawbasex = widthofText;
            int drawbasey = heightofText;


            Color itemcolor;

            // Rows are 30 pixels apart, with 60-pixel gaps before punch and before roll escape
            // that split the list into two blocks.
            if (selectedItem == 1)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "PUNCH: " + Global.KeyBindings.SIMPLEPUNCHString();
            drawbasey += 60;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 2)
                itemcolor = flashcolor;
            
            else
                itemcolor = Color.White;
            text = "SPECIAL ATTACK: " + Global.KeyBindings.SIMPLESPECIALString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 3)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "GRAB/STOMP: " + Global.KeyBindings.SIMPLEGRABString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 4)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "JUMP: " + Global.KeyBindings.SIMPLEJUMPString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 5)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "MOVE UP: " + Global.KeyBindings.MoveUpString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            
            if (selectedItem == 6)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);
            
            if (selectedItem == 7)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 8)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 9)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            // The 60-pixel step here opens the gap between the first eight actions and the other
            // seven.
            text = "ROLL ESCAPE: " + Global.KeyBindings.ROLLString();
            drawbasey += 60;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 10)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "SPECIAL ATTACK 2: " + Global.KeyBindings.SIMPLESPECIAL2String();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 11)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "SPECIAL ATTACK 3: " + Global.KeyBindings.SIMPLESPECIAL3String();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 12)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "KICK: " + Global.KeyBindings.SIMPLEKICKString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 13)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "DEFEND: " + Global.KeyBindings.DEFENDString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);
            
            if (selectedItem == 14)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "HEAL: " + Global.KeyBindings.HEALString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            if (selectedItem == 15)
                itemcolor = flashcolor;
            else
                itemcolor = Color.White;
            text = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
            drawbasey += 30;
            spriteBatch.DrawString(ScreenManager.SmallFont, text, new Vector2(drawbasex, drawbasey), itemcolor * alpha2);

            // The footer is centred on the middle of the viewport, one row below the last list
            // entry.
            drawbasex = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .5);
            drawbasey = drawbasey + 30;

            // Total footer width is two key icons, two labels and the 5 and 15 pixel gaps; half of
            // it is subtracted from the centre so the whole footer is centred.
            int textlength = Global.KeyBindings.KeyboardKeyDisplayedLength("DEL") + 5 + (int)ScreenManager.Font.MeasureString("TO RESET").X + 15 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 + (int)ScreenManager.Font.MeasureString("TO SAVE AND EXIT").X;
            Vector2 textdrawbase = new Vector2(0, 0);
            textdrawbase.X = drawbasex - textlength / 2;
            textdrawbase.Y = drawbasey+10;

            Global.KeyBindings.DisplayAsKeyboardKey("DEL", spriteBatch, textdrawbase, alpha2);
            textdrawbase.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("DELETE");

            // Labels are drawn 10 pixels lower than the top of the key icons so that they line up
            // with the icon text.
            spriteBatch.DrawString(ScreenManager.Font, "TO RESET", new Vector2(textdrawbase.X, drawbasey + 20), Color.Yellow * alpha2);
            textdrawbase.X += (int)ScreenManager.Font.MeasureString("TO RESET").X + 15;

            

            // The Escape icon follows the reset label after a 15-pixel gap.
            Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, textdrawbase, alpha2);
            textdrawbase.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
            spriteBatch.DrawString(ScreenManager.Font, "TO SAVE AND EXIT", new Vector2(textdrawbase.X, drawbasey + 20), Color.Yellow * alpha2);

            spriteBatch.End();

            // The base draw runs after this screen's batch has ended, so anything it draws appears
            // on top of this content.
            base.Draw(gameTime);

        }
    }
}

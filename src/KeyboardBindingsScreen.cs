/*
 * Lets the player rebind fifteen keyboard actions and saves the binding set when leaving. Each
 * frame, Update runs the base update and then GetInput. GetInput moves a selected slot with Enter
 * and restores defaults with Delete. It passes the first pressed key through KeyBindingAllowed,
 * and then SetKeyBinding writes it into the shared Global.KeyBindings object. Draw reads the same
 * bindings and selected slot to list the actions, with the current one in yellow. HandleInput
 * watches for menu cancel, writes the bindings as integer lines to the storage device when one is
 * ready, and then closes the screen.
 */
using System;

using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Content;

using Microsoft.Xna.Framework.Input;

using EasyStorage;

namespace ValtaRa
{
    class KeyboardBindingsScreen : MenuScreen
    {
        #region Fields
        /// <summary>
        /// Created once in LoadContent and null until then.
        /// </summary>
        ContentManager content;
        Texture2D controllerdiagram;        
        /// <summary>
        /// Key taken from this frame's pressed keys. GetInput sets it before KeyBindingAllowed and
        /// SetKeyBinding read it, so both calls must follow that assignment.
        /// </summary>
        Keys currentKey;
        float selectionFade;
        int ydrawoffsetforPC = 0;
        /// <summary>
        /// When true, Draw fades everything with the base TransitionAlpha; when false, Draw uses
        /// full opacity.
        /// </summary>
        bool ShowTransition = false;

        /// <summary>
        /// Valid values run from 1 to 15. GetInput, KeyBindingAllowed, SetKeyBinding and Draw all
        /// share this numbering: 1 to 4 are the moves, 5 and 6 the escapes, 7 to 14 the action
        /// buttons, and 15 the icon toggle.
        /// </summary>
        int selectedItem = 1; //start selected item with 1 and loopback to 1 when reaches max

        /// <summary>
        /// Last-frame state of Delete and Enter, so a held key acts only on the frame it goes down.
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
        bool holdinga = true, holdingx = false, holdingy = false, holdingb = false;


        const float MoveStickScale = 2.0f;
        const float MoveStickScaleY = -2.0f;
        Vector2 movement = new Vector2(0.0f, 0.0f);

        /// <summary>
        /// Gamepad index whose state GetInput reads each frame, taken from the constructor
        /// argument.
        /// </summary>
        PlayerIndex playerindex;
        #endregion

        /// <summary>
        /// Builds the screen with an empty title and one blank menu entry. It sets a quarter-second
        /// transition in, pushes the title start 250 units lower, and keeps a 50-unit vertical
        /// offset in ydrawoffsetforPC.
        /// </summary>
        public KeyboardBindingsScreen(PlayerIndex playerindex)
            : base("")
        {
            this.TransitionOnTime = TimeSpan.FromSeconds(0.25);
            MenuEntry ok = new MenuEntry("");            
            this.MenuEntries.Add(ok);
            this.TitleStartY = this.TitleStartY + 250;
            this.playerindex = playerindex;
            ydrawoffsetforPC = 50;
        }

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
        /// The null check keeps a second call from replacing an existing ContentManager, which is
        /// rooted at the Content folder and built on the game's services.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
        }

        /// <summary>
        /// GetInput runs every frame after the base update, so it sees the ScreenState that update
        /// leaves. Key assignment in GetInput only happens while that state is Active.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            this.GetInput(gameTime);
        }

       /// <summary>
       /// A menu-select input matches the first, empty branch. So on a frame where select and
       /// cancel both register, no save or exit happens.
       /// </summary>
       public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
            }
            // Pressing escape saves the bindings and leaves the screen.
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Saving requires a chosen storage device that reports ready. Otherwise the screen
                // still exits below without writing anything here.
                if (!Global.NoStorageDeviceSelected && Global.SaveDevice.IsReady)
                {
                    // The delegate receives the stream and writes one binding per line as the
                    // integer value of its Keys enum, with no header or count. The file is
                    // therefore purely positional: whatever reads it must expect the same lines in
                    // the same order, and adding, removing or reordering a line shifts every value
                    // after it.
                    FileAction saveAction = delegate(System.IO.Stream stream)
                    {
                        // Disposing the writer at the end of the using block flushes the buffered
                        // lines to the stream.
                        using (System.IO.StreamWriter output = (new System.IO.StreamWriter(stream)))
                        {
                            output.WriteLine((int)Global.KeyBindings.SIMPLEPUNCH);
                            output.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL);
                            output.WriteLine((int)Global.KeyBindings.SIMPLEGRAB);
                            output.WriteLine((int)Global.KeyBindings.SIMPLEJUMP);
                            output.WriteLine((int)Global.KeyBindings.MoveUp);
                            output.WriteLine((int)Global.KeyBindings.MoveUp);
                            output.WriteLine((int)Global.KeyBindings.MoveDown);
                            output.WriteLine((int)Global.KeyBindings.MoveLeft);
                            output.WriteLine((int)Global.KeyBindings.MoveRight);
                            output.WriteLine((int)Global.KeyBindings.ROLL);
                            output.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL2);
                            output.WriteLine((int)Global.KeyBindings.SIMPLESPECIAL3);
                            output.WriteLine((int)Global.KeyBindings.HEAL);
                            output.WriteLine((int)Global.KeyBindings.DEFEND);
                            output.WriteLine((int)Global.KeyBindings.IconButton);
                            output.WriteLine((int)Global.KeyBindings.SIMPLEKICK);
                            // From here the per-player FULL bindings follow in four blocks of
                            // fifteen lines, players one to four, each block in the same field
                            // order.
                            output.WriteLine((int)Global.KeyBindings.MoveUpP1FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveDownP1FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveLeftP1FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveRightP1FULL);
                            output.WriteLine((int)Global.KeyBindings.PunchP1FULL);
                            output.WriteLine((int)Global.KeyBindings.KickP1FULL);
                            output.WriteLine((int)Global.KeyBindings.JumpP1FULL);
                            output.WriteLine((int)Global.KeyBindings.GrabP1FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLLP1FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLRP1FULL);
                            output.WriteLine((int)Global.KeyBindings.RTP1FULL);
                            output.WriteLine((int)Global.KeyBindings.LTP1FULL);
                            output.WriteLine((int)Global.KeyBindings.LBP1FULL);
                            output.WriteLine((int)Global.KeyBindings.RBP1FULL);
                            output.WriteLine((int)Global.KeyBindings.STICKBUTTONP1FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveUpP2FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveDownP2FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveLeftP2FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveRightP2FULL);
                            output.WriteLine((int)Global.KeyBindings.PunchP2FULL);
                            output.WriteLine((int)Global.KeyBindings.KickP2FULL);
                            output.WriteLine((int)Global.KeyBindings.JumpP2FULL);
                            output.WriteLine((int)Global.KeyBindings.GrabP2FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLLP2FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLRP2FULL);
                            output.WriteLine((int)Global.KeyBindings.RTP2FULL);
                            output.WriteLine((int)Global.KeyBindings.LTP2FULL);
                            output.WriteLine((int)Global.KeyBindings.LBP2FULL);
                            output.WriteLine((int)Global.KeyBindings.RBP2FULL);
                            output.WriteLine((int)Global.KeyBindings.STICKBUTTONP2FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveUpP3FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveDownP3FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveLeftP3FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveRightP3FULL);
                            output.WriteLine((int)Global.KeyBindings.PunchP3FULL);
                            output.WriteLine((int)Global.KeyBindings.KickP3FULL);
                            output.WriteLine((int)Global.KeyBindings.JumpP3FULL);
                            output.WriteLine((int)Global.KeyBindings.GrabP3FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLLP3FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLRP3FULL);
                            output.WriteLine((int)Global.KeyBindings.RTP3FULL);
                            output.WriteLine((int)Global.KeyBindings.LTP3FULL);
                            output.WriteLine((int)Global.KeyBindings.LBP3FULL);
                            output.WriteLine((int)Global.KeyBindings.RBP3FULL);
                            output.WriteLine((int)Global.KeyBindings.STICKBUTTONP3FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveUpP4FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveDownP4FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveLeftP4FULL);
                            output.WriteLine((int)Global.KeyBindings.MoveRightP4FULL);
                            output.WriteLine((int)Global.KeyBindings.PunchP4FULL);
                            output.WriteLine((int)Global.KeyBindings.KickP4FULL);
                            output.WriteLine((int)Global.KeyBindings.JumpP4FULL);
                            output.WriteLine((int)Global.KeyBindings.GrabP4FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLLP4FULL);
                            output.WriteLine((int)Global.KeyBindings.ROLLRP4FULL);
                            output.WriteLine((int)Global.KeyBindings.RTP4FULL);
                            output.WriteLine((int)Global.KeyBindings.LTP4FULL);
                            output.WriteLine((int)Global.KeyBindings.LBP4FULL);
                            output.WriteLine((int)Global.KeyBindings.RBP4FULL);
                            output.WriteLine((int)Global.KeyBindings.STICKBUTTONP4FULL);
                        }
                    };
                    // The save targets Global.fileName_keybindings inside Global.containerName,
                    // and this method does not wait for it before exiting below.
                    Global.SaveDevice.SaveAsync(Global.containerName, Global.fileName_keybindings, saveAction);
                }
                // The exit sound and screen removal happen whether or not a save was started.
                this.ScreenManager.PlayExit(1);
                ExitScreen();
            }
        }

        /// <summary>
        /// Reads the keyboard state directly rather than through InputState, in three steps whose
        /// order matters. First Enter advances the slot, then Delete restores defaults, and then a
        /// pressed key is bound, but only if Enter is up and the screen is Active.
        /// </summary>
        public void GetInput(GameTime gameTime)
        {
            GamePadState padState = GamePad.GetState(playerindex);
            KeyboardState keyState = Keyboard.GetState();

            if (keyState.IsKeyDown(Keys.Enter)) //go to next spot
            {
                // Only the first frame of a press moves the selection. For example, at slot 15 one
                // Enter press gives 16, which wraps to 1, so the slot stays within 1 to 15.
                if (!holdingenter)
                {                    
                    selectedItem++;
                    if (selectedItem == 16)
                    {
                        selectedItem = 1; //loop back to first item
                    }
                }
                holdingenter = true;
            }
            else
            {
                holdingenter = false;
            }

            if (keyState.IsKeyDown(Keys.Delete)) //delete key to reset bindings
            {
                // With the held flag, holding Delete resets once rather than every frame.
                if (!holdingdelete)
                {
                    ResetKeyBindings();
                }
                holdingdelete = true;
            }
            else
            {
                holdingdelete = false;
            }

            // Because holdingenter stays true while Enter is down, Enter itself is never offered
            // for binding. For the same reason, no key is bound on the frame the slot changes.
            if (!holdingenter)
            {
                if (ScreenState == ValtaRa.ScreenState.Active)
                {
                    // Only the first entry of the pressed keys is used, so with several keys down
                    // the rest are ignored this frame.
                    Keys [] whatkeysarepressed = keyState.GetPressedKeys();
                    if (whatkeysarepressed.Length > 0)
                    {                        
                        // There is no press-edge check here, so a key that stays down is retried
                        // every frame. After the first assignment it equals the selected slot's
                        // binding, KeyBindingAllowed rejects it, and SetKeyBinding and its sound
                        // run only once.
                        currentKey = whatkeysarepressed[0];
                        if (KeyBindingAllowed())
                        {
                            SetKeyBinding();
                        }
                    }                    
                }
            }

        }

        #region Keybinding Code
        /// <summary>
        /// Restores the fifteen bindings this screen lists to fixed defaults and leaves the
        /// per-player FULL bindings as they are. Nothing is saved until the cancel path in
        /// HandleInput runs.
        /// </summary>
        void ResetKeyBindings()
        {                       
            Global.KeyBindings.MoveUp = Keys.Up;
            Global.KeyBindings.MoveDown = Keys.Down;
            Global.KeyBindings.MoveLeft = Keys.Left;
            Global.KeyBindings.MoveRight = Keys.Right;

            Global.KeyBindings.EscapeLeft = Keys.O;
            Global.KeyBindings.EscapeRight = Keys.P;

            Global.KeyBindings.X = Keys.A;
            Global.KeyBindings.Y = Keys.W;
            Global.KeyBindings.A = Keys.Space;
            Global.KeyBindings.B = Keys.D;

            Global.KeyBindings.LT = Keys.RightControl;
            Global.KeyBindings.RT = Keys.RightShift;
            Global.KeyBindings.LB = Keys.Z;
            Global.KeyBindings.RB = Keys.X;

            Global.KeyBindings.IconButton = Keys.I;
        }       

        /// <summary>
        /// Rejects Escape and Delete, which drive saving and resetting. It also rejects any key
        /// already bound to a slot numbered at or below the selected one, the selected slot
        /// included. Example: with slot 3 selected, a key bound to MoveDown (slot 2) is refused,
        /// while a key bound to EscapeLeft (slot 5) is accepted.
        /// </summary>
        bool KeyBindingAllowed()
        {
            if (currentKey == Keys.Escape || currentKey == Keys.Delete)
                return false;

            if (selectedItem >= 1 && Global.KeyBindings.MoveUp == currentKey)
                return false;

            if (selectedItem >= 2 && Global.KeyBindings.MoveDown == currentKey)
                return false;

            if (selectedItem >= 3 && Global.KeyBindings.MoveLeft == currentKey)
                return false;

            if (selectedItem >= 4 && Global.KeyBindings.MoveRight == currentKey)
                return false;

            if (selectedItem >= 5 && Global.KeyBindings.EscapeLeft == currentKey)
                return false;

            if (selectedItem >= 6 && Global.KeyBindings.EscapeRight == currentKey)
                return false;

            if (selectedItem >= 7 && Global.KeyBindings.X == currentKey)
                return false;

            if (selectedItem >= 8 && Global.KeyBindings.Y == currentKey)
                return false;

            if (selectedItem >= 9 && Global.KeyBindings.A == currentKey)
                return false;

            if (selectedItem >= 10 && Global.KeyBindings.B == currentKey)
                return false;

            if (selectedItem >= 11 && Global.KeyBindings.LT == currentKey)
                return false;

            if (selectedItem >= 12 && Global.KeyBindings.RT == currentKey)
                return false;

            if (selectedItem >= 13 && Global.KeyBindings.LB == currentKey)
                return false;

            if (selectedItem >= 14 && Global.KeyBindings.RB == currentKey)
                return false;

            if (selectedItem >= 15 && Global.KeyBindings.IconButton == currentKey)
                return false;

            return true;
        }

        /// <summary>
        /// Writes currentKey into the field for the selected slot, using the same numbering as
        /// Draw's labels; for example, slot 7 is X, shown as PUNCH, and slot 11 is LT, shown as
        /// DEFEND.
        /// </summary>
        void SetKeyBinding()
        {
            if (selectedItem == 1)
                Global.KeyBindings.MoveUp = currentKey;

            else if (selectedItem == 2)
                Global.KeyBindings.MoveDown = currentKey;

            else if (selectedItem == 3)
                Global.KeyBindings.MoveLeft = currentKey;

            else if (selectedItem == 4)
                Global.KeyBindings.MoveRight = currentKey;

            else if (selectedItem == 5)
                Global.KeyBindings.EscapeLeft = currentKey;

            else if (selectedItem == 6)
                Global.KeyBindings.EscapeRight = currentKey;

            else if (selectedItem == 7)
                Global.KeyBindings.X = currentKey;

            else if (selectedItem == 8)
                Global.KeyBindings.Y = currentKey;

            else if (selectedItem == 9)
                Global.KeyBindings.A = currentKey;

            else if (selectedItem == 10)
                Global.KeyBindings.B = currentKey;

            else if (selectedItem == 11)
                Global.KeyBindings.LT = currentKey;

            else if (selectedItem == 12)
                Global.KeyBindings.RT = currentKey;

            else if (selectedItem == 13)
                Global.KeyBindings.LB = currentKey;

            else if (selectedItem == 14)
                Global.KeyBindings.RB = currentKey;

            else if (selectedItem == 15)
                Global.KeyBindings.IconButton = currentKey;

            // The blip plays after whichever branch ran; since selectedItem stays within 1 to 15,
            // one field has just been set.
            ScreenManager.PlayBlip1();
        }
#endregion
        /// <summary>
        /// Word-wraps text to fit textBox.Width by greedy fill: each word is measured appended to
        /// the current line and scaled, and if that is too wide the current line is flushed with a
        /// newline first. Example: with a box 100 wide and scale 1, if "A B C" measures 110, the
        /// output begins with "A B " and a newline, and C starts the next line.
        /// </summary>
        string ParseText(string text, Rectangle textBox, SpriteFont font, int scale)
        {
            string currentLine = string.Empty;
            string displayText = string.Empty;

            string[] words = text.Split(' ');

            foreach (string word in words)
            {
                // Length() is the magnitude of the measured size vector, so the text height adds
                // to this test along with the width.
                if (font.MeasureString(currentLine + word).Length() * scale > textBox.Width)
                {
                    displayText += currentLine + '\n';
                    currentLine = string.Empty;
                }

                // Each word keeps a trailing space, so every line, including the last, ends with a
                // space.
                currentLine += word + ' ';
            }

            // The last partial line is appended without a newline.
            return displayText + currentLine;
        }

        /// <summary>
        /// Draws in one immediate-mode batch, in this order: a full-viewport background, a large
        /// sprite on the right, two centred instruction lines, fifteen binding rows down the left,
        /// and a centred footer of key hints.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            float transitionAlpha = 1f; //for deciding screen transitions to fade when exiting and entering
            if (ShowTransition)
                transitionAlpha = this.TransitionAlpha;


            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Scale (1,1,0) with zero translation leaves x and y unchanged, so the batch draws in
            // plain viewport pixels.
            Matrix globalTransformation = Matrix.CreateScale (1.0f, 1.0f, 0.0f) * Matrix.CreateTranslation(0.0f, 0.0f, 0.0f);

            // PointClamp samples the nearest texel without blending neighbours, which keeps the
            // sheet sprites sharp when scaled.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, globalTransformation);

            int startX = 0;
            int startY = 0;

            //Whole screen background colour
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle (0,0,spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), 
                new Rectangle (1,1,1,1),
                Color.White * transitionAlpha);

            // The 416 by 222 source region, with its origin at its centre (208,111) and scale 2,
            // becomes an 832 by 444 image centred at (width - 450, height / 2). On a 1280 by 720
            // viewport it spans x 414 to 1246 and y 138 to 582. Its colour is not multiplied by
            // transitionAlpha.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[(int)ObjectSheetID.Weapon], new Vector2(spriteBatch.GraphicsDevice.Viewport.Width - 450, 
                                spriteBatch.GraphicsDevice.Viewport.Height / 2  ), new Rectangle(2, 1823, 416, 222), Color.White, 
                                0, new Vector2(208, 111), 2.0f, SpriteEffects.None, 1.0f);

            // The list starts 5% in from the left and the header 10% down, which is x 64 and y 72
            // on a 1280 by 720 viewport.
            startX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.05);
            startY = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1);

            string text = "PRESS THE KEY YOU WANT TO ASSIGN TO SELECTED ACTION";
            // Centred by subtracting half the measured text width from the viewport's midpoint.
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2 - this.ScreenManager.SmallFont.MeasureString(text).X / 2, startY), Color.White * transitionAlpha);
            startY += 30;
            text = "PRESS ENTER TO MOVE TO NEXT ACTION";
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(spriteBatch.GraphicsDevice.Viewport.Width / 2 - this.ScreenManager.SmallFont.MeasureString(text).X / 2, startY), Color.White * transitionAlpha);

            Color colorOfText = Color.White;

            // Every row follows the same pattern: yellow if selectedItem matches its slot number,
            // white otherwise, then the label and the binding's display string. The first row sits
            // 40 below the second header line and each later row 30 below the one before, so with
            // startY at 72 the rows run from y 142 to 562.
            if (selectedItem == 1)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "MOVE UP: " + Global.KeyBindings.MoveUpString();
            startY += 40;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 2)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 3)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 4)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 5)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "ESCAPE LEFT: " + Global.KeyBindings.EscapeLeftString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 6)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "ESCAPE RIGHT: " + Global.KeyBindings.EscapeRightString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 7)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            // The labels name the action while the fields keep pad button names: PUNCH is X, KICK
            // is Y, JUMP is A and GRAB is B.
            text = "PUNCH: " + Global.KeyBindings.XString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 8)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "KICK: " + Global.KeyBindings.YString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 9)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "JUMP: " + Global.KeyBindings.AString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 10)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "GRAB: " + Global.KeyBindings.BString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 11)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            // DEFEND is LT, USE SPECIAL is RT, and the two SELECT rows are LB and RB.
            text = "DEFEND: " + Global.KeyBindings.LTString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 12)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "USE SPECIAL: " + Global.KeyBindings.RTString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 13)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "SELECT LEFT: " + Global.KeyBindings.LBString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 14)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "SELECT RIGHT: " + Global.KeyBindings.RBString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            if (selectedItem == 15)
            {
                colorOfText = Color.Yellow;
            }
            else
            {
                colorOfText = Color.White;
            }
            text = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
            startY += 30;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(startX, startY), colorOfText * transitionAlpha);

            // The footer is centred on the viewport's midline, 60 below the last row. Its key
            // graphics sit 10 lower still and its labels 20 lower.
            startX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            startY = startY + 60;

            // totalwidth is the footer's full width: the DEL key, a 5 gap, the TO RESET label, a
            // 15 gap, the ESC key, a 5 gap, and the last label. Subtracting half of it from startX
            // centres the row.
            int totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("DEL") + 5;
            totalwidth += (int)ScreenManager.Font.MeasureString("TO RESET").X + 15;
            totalwidth += Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
            totalwidth += (int)ScreenManager.Font.MeasureString("TO SAVE AND EXIT").X;

            Vector2 drawwhere = new Vector2(0, 0);
            drawwhere.X = startX - totalwidth / 2;
            drawwhere.Y = startY + 10;

            Global.KeyBindings.DisplayAsKeyboardKey("DEL", spriteBatch, drawwhere, transitionAlpha);
            // Each step moves drawwhere.X past the previous key graphic or label plus its gap, in
            // the same order the width was summed.
            drawwhere.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("DELETE");
            spriteBatch.DrawString(ScreenManager.Font, "TO RESET", new Vector2(drawwhere.X, startY + 20), Color.Yellow * transitionAlpha);
            drawwhere.X += (int)ScreenManager.Font.MeasureString("TO RESET").X + 15;
            Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, drawwhere, transitionAlpha);
            drawwhere.X += 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
            spriteBatch.DrawString(ScreenManager.Font, "TO SAVE AND EXIT", new Vector2(drawwhere.X, startY + 20), Color.Yellow * transitionAlpha);

            // This batch is closed before base.Draw runs.
            spriteBatch.End();
            
            base.Draw(gameTime);
        }
    }
}

/*
 * Shows a help panel for the simple control scheme: it slides in from the right, shows each key
 * binding beside its action, then slides back out and closes itself. The constructor decides once
 * whether any gamepad is connected, and it wires both menu entries to the same handler that clears
 * ViewMoveOn. OnCancel clears that flag too. Each Update calls UpdateSlide, which moves
 * overlayxcoordinate toward the title-safe width while the flag is set and back toward -250 once
 * it is cleared, then calls ExitScreen. Draw begins the sprite batch and calls DrawHands, which
 * places most elements relative to that coordinate so they move with the panel. Until LoadContent
 * fills the cached rectangles, they are empty and the slide stops at zero width.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace ValtaRa
{
    /// <summary>
    /// A menu screen with an empty title whose menu entries only trigger the slide-out; the visible
    /// content is drawn by hand.
    /// </summary>
    class HowToPlaySimpleScreen : MenuScreen
    {
        /// <summary>
        /// Created lazily in LoadContent, so a repeated LoadContent call reuses the same manager.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Cached in LoadContent; its Width is the end point of the slide-in and the base of every
        /// sliding x position.
        /// </summary>
        Rectangle titlesafearea;
        /// <summary>
        /// Cached viewport bounds, used to size the full-screen backdrop rectangles.
        /// </summary>
        Rectangle viewport;
        /// <summary>
        /// Decided once in the constructor, so a pad connected later does not switch the layout
        /// that DrawController picks.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// Slide offset, and elements are drawn at titlesafearea.Width minus this value. With a
        /// safe width of 1152, the start value -250 puts the panel edge at x 1402, off the right
        /// side. A value of 1152 puts it at x 0.
        /// </summary>
        int overlayxcoordinate = -250;
        /// <summary>
        /// True slides the panel in; false slides it out and ends the screen. Nothing sets it back
        /// to true.
        /// </summary>
        bool ViewMoveOn = true;
        public HowToPlaySimpleScreen()
            : base("")
        {
            // Reads the pads of all four logical players; only the IsConnected flag of each is
            // used.
            GamePadState one = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState two = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState three = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState four = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard-only mode is chosen only when none of the four pads reports a connection.
            if (one.IsConnected == false && two.IsConnected == false && three.IsConnected == false && four.IsConnected == false)
            {
                KeyBoardOnly = true;
            }

            // Both entries are wired to the same handler below, so picking either one starts the
            // slide-out.
            MenuEntry ViewHandAnimationsMenuEntry = new MenuEntry("View Moves");
            MenuEntry ReturnMenuEntry = new MenuEntry("Return To Pause");
            ViewHandAnimationsMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(ReturnToPauseGameMenuEntrySelected);
            ReturnMenuEntry.Selected += new EventHandler<PlayerIndexEventArgs>(ReturnToPauseGameMenuEntrySelected);
            MenuEntries.Add(ViewHandAnimationsMenuEntry);
            MenuEntries.Add(ReturnMenuEntry);
        }


        /// <summary>
        /// Sets up the content manager and layout rectangles, builds one move icon per logical
        /// player, and picks a random hint.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
            {
                content = new ContentManager(ScreenManager.Game.Services, "Content");
            }
            // The title-safe area is read once here; a later change to the viewport is not picked
            // up by this screen.
            titlesafearea = ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            viewport = ScreenManager.GraphicsDevice.Viewport.Bounds;
            
            // Slot i of the global gamertag and character arrays is paired with logical gamer i+1.
            // The stored character is cast to ValtaRaMember. Each call to this method appends four
            // more icons to the list.
            playermoveicons.Add(new PlayerMoveIcon(content, new Vector2(0,0),Global.playergamertag[0], (ValtaRaMember)(Global.playercharacter[0]), LogicalGamerIndex.One));                        
            playermoveicons.Add(new PlayerMoveIcon(content, new Vector2(0,0),Global.playergamertag[1], (ValtaRaMember)(Global.playercharacter[1]), LogicalGamerIndex.Two));            
            playermoveicons.Add(new PlayerMoveIcon(content, new Vector2(0,0),Global.playergamertag[2], (ValtaRaMember)(Global.playercharacter[2]), LogicalGamerIndex.Three));                        
            playermoveicons.Add(new PlayerMoveIcon(content, new Vector2(0,0),Global.playergamertag[3], (ValtaRaMember)(Global.playercharacter[3]), LogicalGamerIndex.Four));
            Random rand = new Random();
            int maxshow = Global.hinttext.Length;
            // Random.Next(n) returns 0 to n-1, so this pick ranges from 0 to Length-2. For
            // example, 5 hints give 0 to 3. One hint gives Next(0), which returns 0. An empty
            // array gives Next(-1), which throws ArgumentOutOfRangeException.
            Global.ShowHintNumber = rand.Next(maxshow-1);            
        }



        /// <summary>
        /// Does not exit directly; it only flips the flag, and UpdateSlide closes the screen once
        /// the panel has slid away.
        /// </summary>
        void ReturnToPauseGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            ViewMoveOn = false;
        }

       
        /// <summary>
        /// Overrides the base cancel so that back or escape plays the same slide-out as the menu
        /// entries instead of closing at once.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            ViewMoveOn = false;
        }

      
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen, so the base update treats this screen as
            // uncovered whatever the caller reports.
            base.Update(gameTime, otherScreenHasFocus, false);
            // The slide advances one step per Update call, so its speed follows the update rate
            // rather than elapsed game time.
            UpdateSlide(gameTime);
            foreach (PlayerMoveIcon playermoveicon in playermoveicons)
            {
                playermoveicon.Update();                
            }
            
        }
        /// <summary>
        /// Filled by LoadContent; the list is updated every frame in Update but is not drawn by
        /// this screen's Draw.
        /// </summary>
        List<PlayerMoveIcon> playermoveicons = new List<PlayerMoveIcon>();

        /// <summary>
        /// Updates the slide animation of the overlay.
        /// </summary>
        /// <param name="gameTime"></param>
        public void UpdateSlide(GameTime gameTime)
        {
            // Slide-in moves 20 units per update. With a safe width of 1152 it starts from -250
            // and needs 71 steps: it reaches 1170, which is clamped to 1152.
            if (ViewMoveOn && overlayxcoordinate < titlesafearea.Width)
            {

                overlayxcoordinate += 20;

                // The clamp keeps the panel exactly at x 0 instead of overshooting past the left
                // edge.
                if (overlayxcoordinate > titlesafearea.Width)
                {
                    overlayxcoordinate = titlesafearea.Width;

                }
            }
            // Slide-out reverses the motion. From 1152 it takes 71 steps to reach -268.
            if (ViewMoveOn == false && overlayxcoordinate > -250)
            {
                overlayxcoordinate -= 20;
                if (overlayxcoordinate <= -250)
                {

                    // ExitScreen runs only on the step that crosses -250; afterwards the value
                    // stays below -250, so this block is not entered again.
                    ExitScreen();
                }
            }
        }
        

        /// <summary>
        /// Draws only the simple-controls layout; DrawController needs a begun batch like the one
        /// opened here.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Scaling z by 0 with a zero translation leaves x and y untouched, so screen
            // coordinates go through as they are.
            Matrix transformMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // Immediate mode draws in call order, so later calls paint over earlier ones and the
            // layerDepth arguments do not change stacking.
            spriteBatch.Begin(SpriteSortMode.Immediate,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, transformMatrix);
            DrawHands(gameTime, spriteBatch);            

            spriteBatch.End();
            
            
        }
        /// <summary>
        /// Draws a gamepad picture or, in keyboard-only mode, a list of key bindings, plus an exit
        /// prompt. It needs a batch already begun by the caller. Each x position subtracts
        /// overlayxcoordinate so everything slides with the panel.
        /// </summary>
        public void DrawController(GameTime gameTime, SpriteBatch spriteBatch)
        {
          
            // A 1x1 texel of the pixel sheet is stretched over a full-viewport rectangle that
            // starts at the panel's sliding left edge.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height), new Rectangle(1, 2, 1, 1), Color.White);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height), new Rectangle(1, 2, 1, 1), Color.White);

           
            int middlex = 0;
            int middley = 0;
            // The SpriteBatch is cast to GraphicsResource to reach the graphics device and read
            // its current viewport size.
            int viewportwidth = ((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Width;
            int viewportheight = ((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height;
            if (KeyBoardOnly)
            {
                // The origin (208,111) is the centre of the 416x222 source, and scale 2 makes it
                // 832x444. When fully shown it is centred 450 px left of the right edge, for
                // example at x 830 on a 1280-wide screen.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(titlesafearea.Width + viewportwidth - 450 - overlayxcoordinate, viewportheight / 2 - 15), new Rectangle(2, 1823, 416, 222), Color.White, 0, new Vector2(208, 111), 2, SpriteEffects.None, 1);//controller pic
                
                // Binding rows start at 5% of the viewport width once fully shown, for example x
                // 64 on a 1280-wide screen.
                middlex = titlesafearea.Width + (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Width * .05) - overlayxcoordinate;
                // Rows start at 10% of the height plus 15, for example 87 on a 720-high screen.
                // The first row then sits 40 lower and the rest follow every 30 px.
                middley = (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height * .1);
                middley += 15;
                Color textcolor = Color.White;
               
                string message = "WE RECOMMEND USING ONE OF THESE HANDSOME CONTROLLERS";
                // The header is centred by subtracting half its measured width from the viewport
                // centre.
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(titlesafearea.Width + viewportwidth / 2 - ScreenManager.SmallFont.MeasureString(message).X / 2 - overlayxcoordinate, middley), Color.Yellow);
                    
                message = "MOVE UP: " + Global.KeyBindings.MoveUpString();
                middley += 40;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "MOVE DOWN: " + Global.KeyBindings.MoveDownString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "MOVE LEFT: " + Global.KeyBindings.MoveLeftString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "MOVE RIGHT: " + Global.KeyBindings.MoveRightString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "ESCAPE LEFT: "+Global.KeyBindings.EscapeLeftString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "ESCAPE RIGHT: " + Global.KeyBindings.EscapeRightString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                    
                // The action labels are paired with bindings whose accessors are named after
                // gamepad buttons and triggers.
                message = "PUNCH: "+Global.KeyBindings.XString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "KICK: " + Global.KeyBindings.YString();
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                
                message = "JUMP: "+Global.KeyBindings.AString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                
                message = "GRAB: " + Global.KeyBindings.BString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                
                message = "DEFEND: " + Global.KeyBindings.LTString();                
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);

                message = "USE SPECIAL: " + Global.KeyBindings.RTString();
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                message = "SHOW/HIDE ICON: " + Global.KeyBindings.IconButtonString();
                middley += 30;
                spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), textcolor);
                
            }
            else
            {
                // With a pad present, only the controller picture is drawn, centred on the
                // viewport.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(titlesafearea.Width + viewportwidth / 2 - overlayxcoordinate, viewportheight / 2), new Rectangle(2, 1823, 416, 222), Color.White, 0, new Vector2(208, 111), 2, SpriteEffects.None, 1);//controller pic
            }


            // The exit prompt is centred horizontally and sits 10% of the height plus 50 above the
            // bottom, for example at y 598 on a 720-high screen.
            int middlex2 = (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Width * 0.50);
            int middley2 = ((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height - (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height * 0.10) - 50;
            // Keyboard mode draws an ESC key followed by the word EXIT. The gamepad branch draws a
            // 20x20 button at double size with origin (0,20), so its bottom edge lands at
            // middley2+10 and it spans the centre ±20.
            if (KeyBoardOnly)
            {
                //draw exit key
                int exitlength = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                // Total width is the ESC key, a 5 px gap and the EXIT text; half of it is
                // subtracted so the whole pair is centred.
                int exittotallength = exitlength + (int)ScreenManager.Font.MeasureString("EXIT").X;

                Vector2 bvector = new Vector2(0, 0);
                bvector.X = titlesafearea.Width + middlex2 - exittotallength / 2 - overlayxcoordinate;
                bvector.Y = middley2 + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, bvector, 100f);
                // EXIT starts right after the drawn key plus the same 5 px gap used in the width
                // sum.
                bvector.X = bvector.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(bvector.X, middley2 + 20), Color.Yellow);
            }
            else
            {
                //draw exit button
                spriteBatch.Draw(ScreenManager.BButtonImage, new Vector2(titlesafearea.Width + middlex2 - 20 - overlayxcoordinate, middley2 + 10), new Rectangle(0, 0, 20, 20), Color.White, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000);
                // The gamepad EXIT text is centred on its own measured width, independent of the
                // button drawn just before it.
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(titlesafearea.Width + middlex2 - ScreenManager.Font.MeasureString("EXIT").X / 2 - overlayxcoordinate, middley2 + 20), Color.Yellow);
            }



        }
        /// <summary>
        /// Draws the simple-controls panel: a tinted backdrop, a title built from alphabet glyphs,
        /// the key icons placed around a hand diagram, and red combo hints. Key icons and labels
        /// slide with overlayxcoordinate; the title does not.
        /// </summary>
        private void DrawHands(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Fade stays at 1, so multiplying colours by it leaves them fully opaque unless the
            // code sets another value.
            float fade = 1;
            // This anchor uses a fixed 1100 instead of the safe-area width. With
            // overlayxcoordinate at 1152 it sits at x -52.
            Vector2 position = new Vector2(1100 - overlayxcoordinate, 200);

            int middlex = 0;
            int middley = 0;
            int viewportwidth = ((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Width;
            int viewportheight = ((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height;

            // Two 85% translucent full-panel fills are stacked; the dark red is drawn over the
            // black.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height), new Rectangle(1, 0, 1, 1), Color.Black * 0.85f);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height), new Rectangle(1, 2, 1, 1), Color.DarkRed * 0.85f);
            // A 234x70 region of the cut-scene sheet is stretched to viewport width plus 400 by
            // 1000 px, starting 380 px down.
            spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)position.X, 380, viewportwidth + 400, 1000), new Rectangle(1814, 1318, 234, 70), Color.White, 0, new Vector2(0, 0), SpriteEffects.None, 1);
           //draw titles

            middlex = (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Width * .5);
            // The title row is 5% of the height plus 40 down and centred on the viewport. It has
            // no overlay offset, so it stays still while the panel slides.
            middley = (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height * .05);

            
            middley += 40;
            // Eight 22x20 glyph cells are drawn at double size, 44x40, and each advances 44 px.
            // The first starts 156 px left of centre.
            int horizontaldisplacement = -156;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(44, 0, 22, 20), Color.White * fade);//h
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * fade);//o
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(286, 0, 22, 20), Color.White * fade);//w
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * fade);//t
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * fade);//p
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(308, 0, 22, 20), Color.White * fade);//o
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(242, 0, 22, 20), Color.White * fade);//l
            horizontaldisplacement += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(middlex + horizontaldisplacement, middley, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * fade);//y
            
            // Each key icon sits at a fixed offset from the sliding anchor. Its label is placed 20
            // px higher with a small x nudge so it fits over the key.
            Vector2 vectoradjust = new Vector2(670,420)+position;
            

            

            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEJUMPString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X + 5;
            spriteBatch.DrawString(ScreenManager.Font, "JUMP", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(650, 280) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, vectoradjust, fade);
            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X - 70;
            spriteBatch.DrawString(ScreenManager.Font, "GRAB/STOMP", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(520, 220) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, vectoradjust, fade);
            
            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X - 25;
            spriteBatch.DrawString(ScreenManager.Font, "SPECIAL", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(400, 280) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X - 5;
            spriteBatch.DrawString(ScreenManager.Font, "PUNCH", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(870, 270) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveLeftString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X + 5;
            spriteBatch.DrawString(ScreenManager.Font, "LEFT", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(980, 270) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveDownString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X + 5;
            spriteBatch.DrawString(ScreenManager.Font, "DOWN", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(1100, 270) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveRightString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X + 5;
            spriteBatch.DrawString(ScreenManager.Font, "RIGHT", vectoradjust, Color.Yellow * fade);

            vectoradjust = new Vector2(980, 210) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.MoveUpString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X + 5;
            spriteBatch.DrawString(ScreenManager.Font, "UP", vectoradjust, Color.Yellow * fade);

            // The long heal label is shifted 150 px left so the text ends near its key instead of
            // running past it.
            vectoradjust = new Vector2(1250, 400) + position;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.HEALString(), spriteBatch, vectoradjust, fade);

            vectoradjust.Y = vectoradjust.Y - 20;
            vectoradjust.X = vectoradjust.X - 150;
            spriteBatch.DrawString(ScreenManager.Font, "HEAL(IF UNLOCKED)", vectoradjust, Color.Yellow * fade);

            // The same 64x76 sprite is drawn at scale 6, which makes it 384x456, at half opacity.
            // The second copy is flipped horizontally to form a mirrored pair.
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth / 2 - 300, viewportheight / 3) + position, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * fade, 0, new Vector2(0, 0), 6, SpriteEffects.None, 1);
            spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Vector2(viewportwidth - 400, viewportheight / 3) + position, new Rectangle(1984, 1972, 64, 76), Color.White * 0.5f * fade, 0, new Vector2(0, 0), 6, SpriteEffects.FlipHorizontally, 1);

            middlex = (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Width * .05) +(1280-overlayxcoordinate);
            middley = (int)(((GraphicsResource)spriteBatch).GraphicsDevice.Viewport.Height * .05);
            
            middley += 50;
            middley += 40;
            // The hint column is rebased on 1280 minus the offset so the hints slide. Here middley
            // is 5% of the height plus 140, for example 176 on a 720-high screen.
            middlex = 360 + (1280 - overlayxcoordinate);
            middley += 50;
            // The message leaves blank spaces so key icons can be painted into the gaps: the first
            // at middlex, the second 70 px to its right.
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, new Vector2(middlex, middley - 5), fade);
            string message = "   +    = SPECIAL1";
            // A black copy offset by (2,2) is drawn first so it shows as a shadow behind the red
            // text.
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
                
            middlex += 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, new Vector2(middlex, middley - 5), fade);
            // The second combo starts 300 px right of the first combo's second key.
            middlex += 300;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, new Vector2(middlex, middley - 5), fade);
            message = "   +    = SPECIAL2";
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
            middlex += 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(middlex, middley - 5), fade);

            middlex = 100 + (1280 - overlayxcoordinate);
            middley += 50;
            message = "PRESS ";
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
            // Advances by the measured width of "PRESS " plus 2 so the key icon follows the word,
            // then 50 more before the rest of the sentence.
            middlex += (int)ScreenManager.SmallFont.MeasureString(message).X + 2;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(middlex, middley - 5), fade);
            middlex += 50;
            message = "TO GRAB ENEMIES, PICKUP WEAPONS, OR INTERACT WITH OBJECTS.";
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
            // The white string redraws chosen words over the red ones from the same origin. Runs
            // of spaces pad it so those words line up over their red copies.
            spriteBatch.DrawString(ScreenManager.SmallFont, "   GRAB ENEMIES  PICKUP WEAPONS     INTERACT WITH OBJECTS.", new Vector2(middlex, middley), Color.White * fade);

            middlex = 300 + (1280 - overlayxcoordinate);
            middley += 50;
            // Keys on this row are raised 15 px instead of the 5 used on the combo rows above.
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(middlex, middley - 15), fade);
            message = "   ,    = LIFT ENEMY OVERHEAD";
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
            middlex += 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLESPECIALString(), spriteBatch, new Vector2(middlex, middley - 15), fade);
            // A 450 px jump separates the two comma combos on this row.
            middlex += 450;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEGRABString(), spriteBatch, new Vector2(middlex, middley - 15), fade);
            message = "   ,    = GRAB ATTACK";
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
            middlex += 70;
            Global.KeyBindings.DisplayAsKeyboardKey(Global.KeyBindings.SIMPLEPUNCHString(), spriteBatch, new Vector2(middlex, middley - 15), fade);

            middlex = 300 + (1280 - overlayxcoordinate);
            middley += 50;
            message = "TRY OTHER BUTTON COMBOS FOR MORE MOVES.";
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex + 2, middley + 2), Color.Black * fade);
            spriteBatch.DrawString(ScreenManager.SmallFont, message, new Vector2(middlex, middley), Color.Red * fade);
            // As above, the padded white string repaints only the closing words of the red
            // sentence.
            spriteBatch.DrawString(ScreenManager.SmallFont, "                            MORE MOVES", new Vector2(middlex, middley), Color.White * fade);
        }

        /// <summary>
        /// Draws the text once in black offset by (1,1), then in the given colour on top, giving a
        /// one-pixel shadow.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
                                string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}

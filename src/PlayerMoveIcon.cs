/*
 * Shows one player's panel on a character and move-list screen: a label, the chosen character's
 * animation and two-line name, and two consecutive visible entries from that character's move
 * list, with their inputs shown either as button pictures or as key text. Each Update reads the
 * pad and the bound keys. Up and down presses page the two shown moves once per press, and for
 * players other than One the same read toggles whether the panel is active. CharacterAdvance and
 * CharacterBack cycle the character, write the choice into the shared Global tables, and reset the
 * move window through resetmoves. The constructor calls LoadContent, which fetches the shared
 * fonts and button pictures and builds the animation Draw uses.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ValtaRa;

namespace ValtaRa
{
    class PlayerMoveIcon
    {
        /// <summary>
        /// Set once in the constructor when none of the four pads reports connected. Draw then
        /// spells inputs as key names instead of button pictures, and a pad plugged in later does
        /// not change it.
        /// </summary>
        bool KeyBoardOnly = false;
        /// <summary>
        /// The stick X is doubled before the 0.5 dead-zone test, so stick deflections under 0.25
        /// count as no movement.
        /// </summary>
        const float MoveStickScale = 2.0f;
        /// <summary>
        /// Negative because the stick reports up as positive Y while the D-pad and keys use -1 for
        /// up, so pushing the stick up acts like D-pad up.
        /// </summary>
        const float MoveStickScaleY = -2.0f;

        ContentManager content;
        Vector2 movement = new Vector2(0,0);

        Vector2 position;
        ValtaRaMember type = ValtaRaMember.decapitan;
        int frame = 0;

        CharacterAnimation animation;

        public bool isActive;
        
        private LogicalGamerIndex logicalGamerIndex;

        int showmoveset = 0;

        /// <summary>
        /// Indices into the character's move list of the upper and lower moves shown. resetmoves,
        /// MoveAdvance and MoveBack keep both on entries whose movesvisible value is nonzero.
        /// </summary>
        int showmoveset1 = 0;
        int showmoveset2 = 0;

        bool holdingleftbumper = false;
        bool holdingrightbumper = false;
        bool holdingleft = false;
        bool holdingright = false;
        /// <summary>
        /// Remember whether the vertical input was already held last frame, so a held direction
        /// pages the list once rather than on every Update.
        /// </summary>
        bool holdingup = false;
        bool holdingdown = false;

        private Texture2D iconimage;
        private Texture2D a_button, b_button, x_button, y_button, lt_button, rt_button, plus, comma;

        private SpriteFont hudFont;
        private SpriteFont smallhudFont;

        string labelString = "";

        Level level;
        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }
        public ValtaRaMember Type
        {
            get { return type; }
            set { type = value; }
        }
        public Level Level
        {
            get { return level; }
        }

        private Color color;
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Order matters here: type and frame are set before LoadContent, which builds the
        /// animation from frame and calls resetmoves. That must happen before any CharacterAdvance,
        /// CharacterBack or Draw, since they use the animation and the fonts.
        /// </summary>
        public PlayerMoveIcon(ContentManager content, Vector2 position, string labelstring, ValtaRaMember type, LogicalGamerIndex logicalGamerIndex)
        {
            GamePadState gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamepadstate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamepadstate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamepadstate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if ((!gamepadstate.IsConnected) && (!gamepadstate2.IsConnected) && (!gamepadstate3.IsConnected) && (!gamepadstate4.IsConnected))
            {
                KeyBoardOnly = true;
            }
            this.logicalGamerIndex = logicalGamerIndex;
            this.position = position;
            this.content = content;
            labelString = labelstring;
            this.type = type;
            // Player One's panel always starts active. Other panels start active only if
            // Global.playerisactive is set for the PlayerIndex this logical gamer maps to;
            // otherwise isActive keeps its default of false.
            if (logicalGamerIndex == LogicalGamerIndex.One)
            {
                isActive = true;
            }
            else if (Global.playerisactive[(int)LogicalGamer.GetPlayerIndex(logicalGamerIndex)])
            {
                isActive = true;
            }
            frame = (int)type;
            color = Color.White;
            LoadContent();
        }
        /// <summary>
        /// Steps to the next character, wrapping from alhazardous back to greenmohamed when
        /// HIZBOLLIAMODE is on, or to drkarate otherwise. It therefore relies on the enum holding
        /// the selectable characters in a contiguous run ending at alhazardous.
        /// </summary>
        public void CharacterAdvance()
        {
            if (Global.HIZBOLLIAMODE) { if (type == ValtaRaMember.alhazardous) { type = ValtaRaMember.greenmohamed; } else { type = (type + 1); } }
            else { if (type == ValtaRaMember.alhazardous) { type = ValtaRaMember.drkarate; } else { type = (type + 1); } }

            frame = (int)type;
            // The animation, frame and both globals must change together. resetmoves then runs
            // because the set of visible moves depends on the character.
            animation.CharacterNumber = (int)type;
            // The choice is written both to playercharacter and to LastCharacterPlayed of this
            // player's globals, keeping the two in step.
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
            resetmoves();
        }
        /// <summary>
        /// Mirror of CharacterAdvance. Under HIZBOLLIAMODE any value at or below greenmohamed wraps
        /// to alhazardous; otherwise only drkarate does.
        /// </summary>
        public void CharacterBack()
        {
            if (Global.HIZBOLLIAMODE) { if (type <= ValtaRaMember.greenmohamed) { type = ValtaRaMember.alhazardous; } else { type = type - 1; } }
            else { if (type == ValtaRaMember.drkarate) { type = ValtaRaMember.alhazardous; } else { type = type - 1; } }

            frame = (int)type;
            animation.CharacterNumber = (int)type;
            Global.playercharacter[(int)logicalGamerIndex] = (int)type;
            Global.playerglobals[(int)logicalGamerIndex].GameConditions[(int)PersistentGameConditionName.LastCharacterPlayed] = (int)type;
            resetmoves();
        }

        /// <summary>
        /// Scans forward from index 0 to the first visible move for showmoveset1, then on from
        /// there to the next visible one for showmoveset2, wrapping past 14 to 0. Example: with
        /// visible entries 0 and 3, the pair becomes 0 and 3. With only entry 5 visible, both
        /// become 5, because the second scan wraps round to it.
        /// </summary>
        public void resetmoves()
        {
            showmoveset1 = -1;
            do
            {
                showmoveset1++;
                if (showmoveset1 > 14) { showmoveset1 = 0; }
            } while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset1] == 0);

            showmoveset2 = showmoveset1;
            do
            {
                showmoveset2++;
                if (showmoveset2 > 14) { showmoveset2 = 0; }
            } while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset2] == 0);
        }

        /// <summary>
        /// Slides the two-move window down by one: the lower move becomes the upper, and the lower
        /// scans forward for the next visible entry, wrapping at Global.numberofmovesinmovelist.
        /// Example: pair 0 and 3, with 7 as the next visible entry, becomes 3 and 7.
        /// </summary>
        public void MoveAdvance()
        {
            showmoveset1 = showmoveset2;

            do
            {
                showmoveset2++;
                if (showmoveset2 >= Global.numberofmovesinmovelist) { showmoveset2 = 0; }
            } while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset2] == 0);
        }
        /// <summary>
        /// Slides the window up by one: the upper move becomes the lower, and the upper scans
        /// backward for the previous visible entry, wrapping from below 0 to the last index.
        /// </summary>
        public void MoveBack()
        {
            showmoveset2 = showmoveset1;

            do
            {
                showmoveset1--;
                if (showmoveset1 < 0) { showmoveset1 = Global.numberofmovesinmovelist - 1; }
            } while (Global.playerglobals[(int)logicalGamerIndex].movesvisible[(int)type, showmoveset1] == 0);
        }

        public void GetInput()
        {
            // Get the current gamepad state.
            GamePadState gamepadstate = GamePad.GetState(LogicalGamer.GetPlayerIndex(logicalGamerIndex));
            // The keyboard is shared rather than per player, so the bound keys drive every panel
            // that calls GetInput in the same frame.
            KeyboardState keyboardstate = Keyboard.GetState();

            // Determine the direction of movement.
            movement.X = gamepadstate.ThumbSticks.Left.X * MoveStickScale;

            // Ignore small movements.
            if (Math.Abs(movement.X) < 0.5f)
                movement.X = 0.0f;

            movement.Y = gamepadstate.ThumbSticks.Left.Y * MoveStickScaleY;

            // Ignore small movements.
            if (Math.Abs(movement.Y) < 0.5f)
                movement.Y = 0.0f;

            // The D-pad and bound keys are checked after the stick and overwrite its value with a
            // full step. When both left and right are held, left wins; likewise up wins over down.
            if ((gamepadstate.IsButtonDown(Buttons.DPadLeft)) || (keyboardstate.IsKeyDown(Global.KeyBindings.MoveLeft))) { movement.X = -1; }
            else if ((gamepadstate.IsButtonDown(Buttons.DPadRight)) || (keyboardstate.IsKeyDown(Global.KeyBindings.MoveRight))) { movement.X = 1; }

            if ((gamepadstate.IsButtonDown(Buttons.DPadUp)) || (keyboardstate.IsKeyDown(Global.KeyBindings.MoveUp))) { movement.Y = -1; }
            else if ((gamepadstate.IsButtonDown(Buttons.DPadDown)) || (keyboardstate.IsKeyDown(Global.KeyBindings.MoveDown))) { movement.Y = 1; }
            
            // Positive Y (D-pad down, the down key, or the stick pulled down after the sign flip)
            // pages to the next moves. It fires only on the frame the direction is first held.
            if (movement.Y > 0)
            {
                if (!holdingup) { MoveAdvance(); } holdingup = true;
            }
            else { holdingup = false; }

            if (movement.Y < 0)
            {
                if (!holdingdown) { MoveBack(); } holdingdown = true;
            }
            else { holdingdown = false; }

            // Only non-One panels change activity here. Start activates and B deactivates; B is
            // checked after Start, so pressing both leaves the panel inactive. A disconnected pad
            // deactivates it regardless.
            if (logicalGamerIndex != LogicalGamerIndex.One)
            {
                if (gamepadstate.IsButtonDown(Buttons.Start)) { isActive = true; }
                if (gamepadstate.IsButtonDown(Buttons.B)) { isActive = false; }
                if (!gamepadstate.IsConnected) { isActive = false; }
            }
        }

        /// <summary>
        /// Textures and fonts come from the shared ScreenManager rather than from the content
        /// manager; only the animation is built here, from content and the current frame.
        /// </summary>
        public void LoadContent()
        {
            a_button = Global.ScreenManager.AButtonImage;
            b_button = Global.ScreenManager.BButtonImage;
            x_button = Global.ScreenManager.XButtonImage;
            y_button = Global.ScreenManager.YButtonImage;
            lt_button = Global.ScreenManager.LTButtonImage;
            rt_button = Global.ScreenManager.RTButtonImage;
            plus = Global.ScreenManager.PlusImage;
            comma = Global.ScreenManager.CommaImage;
            hudFont = Global.ScreenManager.Font;
            smallhudFont = Global.ScreenManager.SmallFont;
            animation = new CharacterAnimation(content, 4, frame, true, 0);
            resetmoves();
        }
        public void Update()
        {
            GetInput();
        }
        
        /// <summary>
        /// The black copy, one pixel down and right, is drawn first so the coloured pass covers it
        /// when sprites render in call order.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

        /// <summary>
        /// Centres each text line on iconstart (drawposition shifted right by half of iconspacing,
        /// using integer division) by subtracting half the line's measured width. Rows for the
        /// upper move sit at offsets 250 to 355 and for the lower move at 400 to 505. Each move
        /// shows columns 0 and 1 as its two name lines, columns 2 to 4 as its input, and columns 5
        /// and 6 in gray.
        /// </summary>
        public void Draw(GameTime gameTime, SpriteBatch spriteBatch, Vector2 drawposition, int iconspacing)
        {
            Vector2 iconstart = drawposition + new Vector2(iconspacing/2, 0);
            
            DrawShadowedString(spriteBatch, smallhudFont, labelString, drawposition + new Vector2(10,0), Color);
            Vector2 animationpos = new Vector2(drawposition.X + iconspacing/2, drawposition.Y + 150 + 25);
            
            if (isActive)
            {
                float xcenter, ycenter;
                xcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 0]).X/2;
                ycenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 1]).X/2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 0], iconstart + new Vector2(-xcenter, 250), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 1], iconstart + new Vector2(-ycenter, 270), Color);

                string move;

                // Joins the key texts for columns 2, 3 and 4 behind "PRESS ". A middle text of ","
                // gets no space before it; anything else gets one. If the result is longer than 16
                // characters, the copy without "PRESS " is drawn instead, so with the
                // six-character prefix this happens once the key text passes 10 characters.
                if (KeyBoardOnly)
                {
                    move = "PRESS ";
                    string movelong = "";
                    string movie = "";
                    
                    movie = GetMoveText(Global.movelist[(int)type, showmoveset1, 2]); if (movie != "") { move += movie; movelong += movie; };
                    movie = GetMoveText(Global.movelist[(int)type, showmoveset1, 3]);
                    if (movie != "") { if (movie != ",") { move += " "; movelong += " "; } move += (movie + " "); movelong += (movie + " "); }
                    movie = GetMoveText(Global.movelist[(int)type, showmoveset1, 4]); if (movie != "") { move += movie; movelong += movie; };
                    
                    if (move.Length > 16)
                    {
                        move = movelong;
                    }
                    spriteBatch.DrawString(hudFont, move, new Vector2(iconstart.X - hudFont.MeasureString(move).X/2, 310), Color.Yellow);
                }
                else
                {
                    // Three input columns 50 pixels apart. Each icon is 40 pixels wide after
                    // scaling, leaving 10-pixel gaps.
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset1, 2], iconstart + new Vector2(-50, 330));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset1, 3], iconstart + new Vector2(0, 330));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset1, 4], iconstart + new Vector2(50, 330));
                }

                xcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 5]).X / 2;
                ycenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset1, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 5], iconstart + new Vector2(-xcenter, 335), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset1, 6], iconstart + new Vector2(-ycenter, 355), Color.Gray);

                xcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 0]).X / 2;
                ycenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 1]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 0], iconstart + new Vector2(-xcenter, 400), Color);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 1], iconstart + new Vector2(-ycenter, 420), Color);

                if (KeyBoardOnly)
                {
                    move = "PRESS ";
                    string movelong = "";
                    string movie = "";

                    movie = GetMoveText(Global.movelist[(int)type, showmoveset2, 2]); if (movie != "") { move += movie; movelong += movie; };
                    movie = GetMoveText(Global.movelist[(int)type, showmoveset2, 3]);
                    if (movie != "") { if (movie != ",") { move += " "; movelong += " "; } move += (movie + " "); movelong += (movie + " "); }
                    movie = GetMoveText(Global.movelist[(int)type, showmoveset2, 4]); if (movie != "") { move += movie; movelong += movie; };
                    
                    if (move.Length > 16)
                    {
                        move = movelong;
                    }
                    spriteBatch.DrawString(hudFont, move, new Vector2(iconstart.X - hudFont.MeasureString(move).X / 2, 460), Color.Yellow);
                }
                else
                {
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset2, 2], iconstart + new Vector2(-50, 480));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset2, 3], iconstart + new Vector2(0, 480));
                    DrawMoveIcons(spriteBatch, Global.movelist[(int)type, showmoveset2, 4], iconstart + new Vector2(50, 480));
                }

                xcenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 5]).X / 2;
                ycenter = hudFont.MeasureString(Global.movelist[(int)type, showmoveset2, 6]).X / 2;
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 5], iconstart + new Vector2(-xcenter, 485), Color.Gray);
                DrawShadowedString(spriteBatch, hudFont, Global.movelist[(int)type, showmoveset2, 6], iconstart + new Vector2(-ycenter, 505), Color.Gray);

                // Name lines come from Global.characternames, which holds two entries per
                // character, at indices type*2 and type*2+1.
                animation.Draw(gameTime, spriteBatch, animationpos);

                string line1 = Global.characternames[((int)type) * 2].ToUpper();
                string line2 = Global.characternames[((int)type) * 2 + 1].ToUpper();
                
                xcenter = hudFont.MeasureString(line1).X / 2;
                ycenter = hudFont.MeasureString(line2).X / 2;
                DrawShadowedString(spriteBatch, hudFont, line1, iconstart + new Vector2(-xcenter, 196), Color.Yellow);
                DrawShadowedString(spriteBatch, hudFont, line2, iconstart + new Vector2(-ycenter, 216), Color.Yellow);
            }
            else
            {
                // Inactive panels show only the prompt, 100 pixels below iconstart. This local
                // shadows the labelString field.
                string labelString = "Press Start";
                labelString = labelString.ToUpper();
                float labelwidth = hudFont.MeasureString(labelString).X / 2;
                DrawShadowedString(spriteBatch, hudFont, labelString, new Vector2(iconstart.X - labelwidth, iconstart.Y + 100), Color.Yellow);
            }
            
        }

        /// <summary>
        /// Maps a move-list input token to the text of its current key binding. "B" and "GRAB" both
        /// give the grab binding, "+" and "," pass through unchanged, and any other token,
        /// including "RT" and "LT", yields an empty string that the caller skips.
        /// </summary>
        public string GetMoveText(string icon)
        {
            string tosend = "";
            if (icon == "A")
            {
                tosend = Global.KeyBindings.SIMPLEJUMPString();
            }
            else if (icon == "B")
            {
                tosend = Global.KeyBindings.SIMPLEGRABString();
            }
            else if (icon == "X")
            {
                tosend = Global.KeyBindings.SIMPLEPUNCHString();
            }
            else if (icon == "Y")
            {
                tosend = Global.KeyBindings.SIMPLEKICKString();
            }
            else if (icon == "SSP1")
            {
                tosend = Global.KeyBindings.SIMPLESPECIALString();
            }
            else if (icon == "SSP2")
            {
                tosend = Global.KeyBindings.SIMPLESPECIAL2String();
            }
            else if (icon == "SSP3")
            {
                tosend = Global.KeyBindings.SIMPLESPECIAL3String();
            }
            else if (icon == "HEAL")
            {
                tosend = Global.KeyBindings.HEALString();
            }
            else if (icon == "GRAB")
            {
                tosend = Global.KeyBindings.SIMPLEGRABString();
            }
            else if (icon == "+")
            {
                tosend = "+";
            }
            else if (icon == ",")
            {
                tosend = ",";
            }
            return tosend;
        }

        /// <summary>
        /// Unlisted tokens such as "SSP1" or "HEAL" draw nothing. The 20 by 20 source is scaled by
        /// 2 around origin (10, 20), so the 40 by 40 picture is centred horizontally on position
        /// with its bottom edge there.
        /// </summary>
        public void DrawMoveIcons(SpriteBatch spriteBatch, string icon, Vector2 position)
        {
            Texture2D whatimage;
            
            if (icon == "A")
            {
                whatimage = a_button;
            }
            else if (icon == "B")
            {
                whatimage = b_button;
            }
            else if (icon == "X")
            {
                whatimage = x_button;
            }
            else if (icon == "Y")
            {
                whatimage = y_button;
            }
            else if (icon == "RT")
            {
                whatimage = rt_button;
            }
            else if (icon == "LT")
            {
                whatimage = lt_button;
            }
            else if (icon == "+")
            {
                whatimage = plus;
            }
            else if (icon == ",")
            {
                whatimage = comma;
            }
            else
            {
                whatimage = null;
            }
            if (whatimage != null)
            {
                spriteBatch.Draw(whatimage, position, new Rectangle(0, 0, 20, 20), Color.White,
                            0.0f, new Vector2(10, 20), 2, SpriteEffects.None, 1.0f);
                
            }
        }
    }
    
    
}

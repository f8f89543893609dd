/*
 * Draws a static help page about multiplayer: a translucent backdrop, a large title built from
 * alphabet sprite cells, two blocks of centred yellow text lines, and a bottom prompt for leaving
 * the screen. The constructor polls four logical gamer pads once to decide whether that prompt
 * shows a keyboard key or a gamepad button, and Draw reads the resulting flag every frame. All
 * positions are recomputed each frame from the current viewport, with a running vertical cursor
 * moving down the page, so the layout follows the resolution. Everything is drawn inside one
 * sprite batch that is ended before the base screen draws.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class HowToPlayMultiPlayer : MenuScreen
    {
        /// <summary>
        /// True when no pad was connected at construction, and only read by Draw to choose the exit
        /// prompt. It is never updated afterwards, so connecting a pad while the screen is open
        /// keeps the keyboard prompt.
        /// </summary>
        bool KeyBoardOnly = false;
        public HowToPlayMultiPlayer(PlayerIndex playerindex)
            : base("")
        {
            // Each state is read through LogicalGamer's mapping rather than a fixed PlayerIndex,
            // so the check follows whichever physical pads are assigned to logical players one to
            // four.
            GamePadState gps = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gps2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gps3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gps4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // Keyboard-only requires all four to be disconnected; a single connected pad keeps the
            // gamepad prompt.
            if (!gps.IsConnected && !gps2.IsConnected && !gps3.IsConnected && !gps4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // Registers one entry with an empty label, so the base menu holds exactly one entry
            // while this screen shows no menu text of its own.
            MenuEntry someEntry = new MenuEntry("");
            MenuEntries.Add(someEntry);
        }
        public override void Draw(GameTime gameTime)
        {
            // TransitionAlpha multiplies every colour below, so the whole page fades together as
            // the screen transitions.
            float alpha = 1.0f;
            alpha = TransitionAlpha;
            GraphicsDevice GraphicsDevice = ScreenManager.GraphicsDevice;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Scaling z by zero with a zero translation leaves x and y untouched, so the sprite
            // coordinates below are plain viewport pixels.
            Matrix m = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) * Matrix.CreateTranslation(0, 0, 0);
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, m);

            int scaling;
            float bottom;

            // Stretches one 1x1 source texel of the pixel sheet across the whole viewport at 85%
            // of the transition alpha, giving a translucent backdrop behind the text.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha * .85f);

            // Despite its name, scaling is the horizontal centre of the viewport, e.g. 640 for a
            // 1280-wide view.
            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // Top of the title row is 5% of viewport height plus 40, e.g. 36 + 40 = 76 on a
            // 720-high view.
            bottom = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05);
            bottom += 40;
            // Each letter is a 22x20 cell drawn at double size, 44x40, and offset advances 44 per
            // letter. Eleven letters span 11 x 44 = 484 pixels, so starting at -242 (half of that)
            // centres the word on scaling.
            int offset = -242;    //MULTIPLAYER
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(264, 0, 22, 20), Color.White * alpha);  //M
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(440, 0, 22, 20), Color.White * alpha);  //U
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(242, 0, 22, 20), Color.White * alpha);  //L
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(418, 0, 22, 20), Color.White * alpha);  //T
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(176, 0, 22, 20), Color.White * alpha);  //I
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(330, 0, 22, 20), Color.White * alpha);  //P
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(242, 0, 22, 20), Color.White * alpha);  //L
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(0, 0, 22, 20), Color.White * alpha);  //A
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(528, 0, 22, 20), Color.White * alpha);  //Y
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(88, 0, 22, 20), Color.White * alpha);  //E
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(374, 0, 22, 20), Color.White * alpha);  //R


            // Moving 100 below the title's top clears the 40-high letters before the first text
            // block.
            bottom += 100;
            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            string message = "Fist Puncher supports single player (SP) or 2-4 player multiplayer (MP)";
            var messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            int posx = (int)(messageSize.X / 2);
            // Each line is centred by subtracting half its measured SmallFont width from the
            // centre, e.g. a 600-wide line at centre 640 starts at x = 340; bottom then moves down
            // 35 per line.
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "You can progress through the game using either single player or multiplayer";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "In either case, your progress will be recorded and saved";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;
            message = "This way you can switch between SP and MP games without having to start over";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;
            
            // The extra 40 on top of the usual 35 separates the save-progress paragraph from the
            // per-player paragraph.
            bottom += 40;
            message = "In MP mode each player has their own set of fighters, cards, items, and stats";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "This allows players to develop fighters differently and compare cards and stats";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;
            
            // Another 40-pixel gap comes before the revive paragraph.
            bottom += 40;
            message = "..........";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            posx = (int)(messageSize.X / 2);
            message = "When playing in multiplayer, dead players can be revived";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "Stand over a dead player and enter the onscreen button combo to revive";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);

            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The footer position is absolute rather than following the text cursor: height minus
            // 10% minus 50, e.g. 720 - 72 - 50 = 598.
            bottom = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            if (KeyBoardOnly)
            {
                // The key graphic, a 5-pixel gap and the word EXIT are measured as one group so
                // they centre together. totalwidth / 2 is integer division, e.g. 40 + 5 + 60 = 105
                // gives 52, so the group starts at 640 - 52 = 588.
                int totalwidth = 0;
                totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                Vector2 messageSize2 = this.ScreenManager.Font.MeasureString("EXIT");
                totalwidth += (int)messageSize2.X;
                Vector2 pos = new Vector2(0, 0);

                pos.X = (float)(scaling - totalwidth / 2);
                pos.Y = bottom + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, pos, alpha);

                // EXIT starts after the key graphic plus the same 5-pixel gap used in the width
                // sum, which keeps the group centred.
                pos.X = pos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(pos.X, bottom + 20), Color.Yellow * alpha);
            }
            else
            {
                bottom += 30;
                // The 20x20 button image is scaled by 2 with its origin at the bottom-left corner.
                // The 40x40 button therefore spans scaling - 20 to scaling + 20 and ends
                // vertically at bottom + 10, while EXIT is centred on the same x.
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2(scaling - 20, bottom + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000); //B
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(scaling - (this.ScreenManager.Font.MeasureString("EXIT").X / 2), bottom + 20), Color.Yellow * alpha);
            }

            // The batch is ended before base.Draw, so this screen's sprites are submitted before
            // the base screen draws.
            spriteBatch.End();
            base.Draw(gameTime);
        }
        /// <summary>
        /// Draws the value twice: first a black copy offset one pixel right and down, then the
        /// coloured text at position, producing a drop shadow.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);

        }

    }
}

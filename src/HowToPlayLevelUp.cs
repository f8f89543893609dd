/*
 * Shows a static help page about levelling up, perk points and attributes, drawn over whatever
 * lies beneath it. The constructor checks the four logical gamers' gamepads once and records
 * whether none is connected. Draw reads that flag every frame to choose between a keyboard ESC
 * prompt and a controller B-button prompt. Draw builds the whole page in one sprite batch, in this
 * order: a translucent full-screen overlay, a header assembled from glyph cells of an alphabet
 * sheet, centred lines of help text, one character sprite and the exit prompt. It then hands over
 * to the base menu screen's drawing.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace ValtaRa
{
    class HowToPlayLevelUp : MenuScreen
    {
        /// <summary>
        /// True only when no gamepad was connected at construction; it is never re-checked, so a
        /// pad plugged in while this screen is open still gets the keyboard prompt.
        /// </summary>
        bool KeyBoardOnly = false;

        #region Initialization


        public HowToPlayLevelUp(PlayerIndex playerindex)
            : base("")
        {
            // Pad state is read for the PlayerIndex that LogicalGamer.GetPlayerIndex returns for
            // each of the four logical slots.
            GamePadState player1_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState player2_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState player3_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState player4_controller = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));


            // A single connected pad in any slot is enough to keep the controller prompt.
            if (player1_controller.IsConnected == false && player2_controller.IsConnected == false && player3_controller.IsConnected == false && player4_controller.IsConnected == false)
            {
                KeyBoardOnly = true;
            }

            // The page has one menu entry with empty text and no Selected handler attached here,
            // so any response to input is left to MenuScreen.
            MenuEntry ContinueMenuEntry = new MenuEntry("");
            MenuEntries.Add(ContinueMenuEntry);

        }
        


        #endregion

        #region Draw

        /// <summary>
        /// Every colour is multiplied by fade, so the whole page fades with the screen transition.
        /// Positions are derived from the viewport on each call, so a size change shows on the next
        /// frame.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {

            float fade = 1f;

            fade = TransitionAlpha;

            GraphicsDevice graphics_device = ScreenManager.GraphicsDevice;
            SpriteBatch sprite_batch = ScreenManager.SpriteBatch;

            // Scale (1,1,0) with a zero translation leaves x and y unchanged and only flattens z,
            // so sprite coordinates are plain viewport pixels.
            Matrix screen_scale = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // FrontToBack sorting orders sprites by layer depth rather than by call order; every
            // draw here except the B button uses the default depth.
            sprite_batch.Begin(SpriteSortMode.FrontToBack,
                BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, screen_scale);


            int x = 0;
            float y = 0;

            // Stretches the 1x1 texel at (1,1) of the pixel sheet over the whole viewport at 85%
            // of the fade's opacity, dimming what is behind the page.
            sprite_batch.Draw(Global.ScreenManager.PixelSheet,
                new Rectangle(0, 0, sprite_batch.GraphicsDevice.Viewport.Width, sprite_batch.GraphicsDevice.Viewport.Height),
                new Rectangle(1, 1, 1, 1),
                Color.White * fade * 0.85f);
            


            // Horizontal centre and a top margin of 5% of the height plus 40; for a 1280x720
            // viewport that gives x = 640 and y = 36 + 40 = 76.
            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            y = (int)((sprite_batch.GraphicsDevice.Viewport.Height) * 0.05);

            y = y + 40;

            // The header is drawn letter by letter from 22x20 cells of the alphabet sheet, each
            // scaled to 44x40 and advanced 44 pixels. Seven letters, a gap, three letters, a gap
            // and five letters run from x - 350 to x + 350, so the header is centred.
            int letteroffset = -350;

            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(242, 0, 22, 20), Color.White * fade); 
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(462, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(242, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(440, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(330, 0, 22, 20), Color.White * fade);
            // A 64-pixel advance is the 44-pixel letter plus a 20-pixel space between words.
            letteroffset = letteroffset + 64; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(0, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(286, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(66, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 64; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(330, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(374, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(220, 0, 22, 20), Color.White * fade);
            letteroffset = letteroffset + 44; 
            sprite_batch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(x + letteroffset, (int)y, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * fade);

            // Leaves 100 pixels below the header before the first text line.
            y = y + 100;



            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            string line = "If a fighter obtains enough experience, they levelup";
            Vector2 titleSize = this.ScreenManager.SmallFont.MeasureString(line);
            // Half the measured width is subtracted from the centre so the line is centred; the
            // same measure-halve-draw steps repeat for every text line below.
            letteroffset = ((int)titleSize.X) / 2;
            sprite_batch.DrawString(this.ScreenManager.SmallFont, line, new Vector2(x - letteroffset, y), Color.Yellow * fade);

            y = y + 35;



            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            line = "At each level, a fighter gets 2 level points and (sometimes) 1 perk point";
            titleSize = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)titleSize.X) / 2;
            sprite_batch.DrawString(this.ScreenManager.SmallFont, line, new Vector2(x - letteroffset, y), Color.Yellow * fade);

            // Lines within a pair are 35 pixels apart, and two 40-pixel steps put an 80-pixel gap
            // before the next pair.
            y = y + 40;
            line = "..........";
            Vector2 filler = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)filler.X) / 2;
            y = y + 40;

            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            line = "Use level points to sculpt attributes like speed and strength";
            titleSize = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)titleSize.X) / 2;
            sprite_batch.DrawString(this.ScreenManager.SmallFont, line, new Vector2(x - letteroffset, y), Color.Yellow * fade);

            y = y + 35;

            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            line = "Each fighter has 5 unique attributes that you can configure";
            titleSize = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)titleSize.X) / 2;
            sprite_batch.DrawString(this.ScreenManager.SmallFont, line, new Vector2(x - letteroffset, y), Color.Yellow * fade);

            y = y + 40;
            line = "..........";
            filler = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)filler.X) / 2;
            y = y + 40;


            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            line = "Use perk points to purchase new moves and abilities";
            titleSize = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)titleSize.X) / 2;
            sprite_batch.DrawString(this.ScreenManager.SmallFont, line, new Vector2(x - letteroffset, y), Color.Yellow * fade);

            y = y + 35;

            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            line = "Each perk point can purchase 1 perk and can only be used once";
            titleSize = this.ScreenManager.SmallFont.MeasureString(line);
            letteroffset = ((int)titleSize.X) / 2;
            sprite_batch.DrawString(this.ScreenManager.SmallFont, line, new Vector2(x - letteroffset, y), Color.Yellow * fade);



            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);

            // The sprite starts 20 pixels below the last text line.
            y = y + 20;

            // Copies the 40x40 cell at (360, 240) of the first character sheet, triples it to
            // 120x120 and shifts it left by half that width to centre it.
            sprite_batch.Draw(ScreenManager.CharacterSpriteSheets[0], new Rectangle(x - (120 / 2), (int)y, 120, 120), new Rectangle(8 * 45, 24 * 10, 40, 40), Color.White * fade);



            //--------------------------------------------------------
            // Buttons   


            //Keyboard Version
            x = (int)((sprite_batch.GraphicsDevice.Viewport.Width) * 0.5);
            // The prompt sits 10% of the height plus 50 pixels above the bottom; at 720 high that
            // is y = 720 - 72 - 50 = 598.
            y = (sprite_batch.GraphicsDevice.Viewport.Height) - (int)(sprite_batch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly == true)
            {
                // The ESC key graphic, a 5-pixel gap and the EXIT label are measured together so
                // the pair can be centred as one block on x.
                int TokenWidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                int Length;
                Length = TokenWidth + (int)this.ScreenManager.Font.MeasureString("EXIT").X;

                Vector2 cursor = new Vector2(0, 0);
                cursor.X = x - Length / 2;
                cursor.Y = y + 10;

                Global.KeyBindings.DisplayAsKeyboardKey("ESC", sprite_batch, cursor, fade);
                // Advances by the same key width plus 5 used in the measurement, so the label
                // starts where the centring assumed.
                cursor.X = cursor.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                sprite_batch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(cursor.X, y + 20), Color.Yellow * fade);
            }


            else
            {
                //Controller Version
                y = y + 30;
                // Origin (0,20) anchors the 20x20 button by its bottom-left corner. At scale 2 it
                // covers x - 20 to x + 20 and ends at y + 10, just above the centred EXIT label
                // drawn at y + 20.
                sprite_batch.Draw(ScreenManager.BButtonImage, new Vector2(x - (20), y + 10), new Rectangle(0 * 20, 0 * 20, 20, 20), Color.White * fade, 0f, new Vector2(0, 20), 2.0f, SpriteEffects.None, 2000f);

                sprite_batch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(x - this.ScreenManager.Font.MeasureString("EXIT").X / 2, y + 20), Color.Yellow * fade);



            }


            sprite_batch.End();


            // The batch is ended first, so whatever base.Draw renders is not part of this batch's
            // FrontToBack sort.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws the text twice, first in black offset one pixel right and down, then in the
        /// requested colour at the given position, giving a drop shadow. It relies on the caller's
        /// batch already being begun.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font,
                            string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }


        #endregion
    }
}

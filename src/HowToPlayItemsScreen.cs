/*
 * Fills the viewport with a dimmed backdrop, a five-cell heading made of glyph tiles, centered
 * yellow lines of text with item icons to their right, and an exit prompt at the bottom. The
 * constructor polls four logical gamepads once and stores whether none were connected. Draw reads
 * that flag every frame to choose between a keyboard-key prompt and a button prompt. All drawing
 * happens inside one SpriteBatch Begin/End pair, and every colour is scaled by TransitionAlpha so
 * the page fades with the screen transition.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class HowToPlayItemsScreen: MenuScreen
    {

        /// <summary>
        /// Set only in the constructor, so the prompt style is fixed when the screen is created;
        /// connecting or removing a pad while it is open does not change it.
        /// </summary>
        bool KeyBoardOnly = false;
        public HowToPlayItemsScreen(PlayerIndex playerindex)
            : base("")
        {
            // Each logical gamer slot is mapped to its physical PlayerIndex before polling, so the
            // check covers whichever controllers are assigned to the four slots.
            GamePadState state1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState state2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState state3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState state4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            // Keyboard mode requires all four states to report disconnected; one connected pad
            // keeps the button prompt.
            if(!state1.IsConnected && !state2.IsConnected && !state3.IsConnected && !state4.IsConnected)
            {
                KeyBoardOnly = true;
            }
            // The only menu entry, and it has empty text; all visible help content comes from Draw
            // rather than from entries.
            MenuEntry continueGameMenuEntry = new MenuEntry("");
            
            MenuEntries.Add(continueGameMenuEntry);

        }

        public override void Draw(GameTime gameTime)
        {
            float alph = 1;
            // alph takes the transition value at once, so the initial 1 never reaches any draw
            // call.
            alph = TransitionAlpha;

            GraphicsDevice device = ScreenManager.GraphicsDevice;
            SpriteBatch sprBatch = ScreenManager.SpriteBatch;

            // Scaling x and y by 1 with zero translation leaves positions unchanged, so every
            // coordinate below is in viewport pixels; only z is flattened.
            Matrix scaleMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            // PointClamp sampling keeps the small sprite cells sharp when they are enlarged below,
            // for example 22x20 glyphs drawn at 44x40.
            sprBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, scaleMatrix);


            int hX = 0;
            float hY = 0.0f;

            // Source rectangle (1,1,1,1) takes a single texel of PixelSheet and stretches it over
            // the whole viewport, tinted at 85% of alph, which darkens whatever lies behind this
            // screen.
            sprBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, sprBatch.GraphicsDevice.Viewport.Width, sprBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alph * 0.85f);

            hX = (int)(sprBatch.GraphicsDevice.Viewport.Width * 0.5f);
            // hY starts at 5% of the viewport height and is truncated to an integer; on a
            // 720-pixel viewport that is 36, and 76 after the next step.
            hY = (int)(sprBatch.GraphicsDevice.Viewport.Height * 0.05f);

            hY += 40;
            // The heading is five cells, each 44 wide, so it spans 220 pixels; starting at -110
            // centres it on hX, covering hX-110 to hX+110.
            int hWidth = -110;
            sprBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(hX + hWidth, (int)hY, 44, 40), new Rectangle(176, 0, 22, 20), Color.White * alph);
            hWidth += 44;
            sprBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(hX + hWidth, (int)hY, 44, 40), new Rectangle(418, 0, 22, 20), Color.White * alph);
            hWidth += 44;
            sprBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(hX + hWidth, (int)hY, 44, 40), new Rectangle(88, 0, 22, 20), Color.White * alph);
            hWidth += 44;
            sprBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(hX + hWidth, (int)hY, 44, 40), new Rectangle(264, 0, 22, 20), Color.White * alph);
            hWidth += 44;
            sprBatch.Draw(this.ScreenManager.DynamicTextAlphabet, new Rectangle(hX + hWidth, (int)hY, 44, 40), new Rectangle(396, 0, 22, 20), Color.White * alph);

            // The first text line sits 100 pixels below the heading's top edge.
            hY += 100;
            hX = (int)(sprBatch.GraphicsDevice.Viewport.Width * 0.5f);
            string str = "Fist Puncher contains over 100 unique items";

            Vector2 measureString = ScreenManager.SmallFont.MeasureString(str);
            // hWidth is reused as half the measured string width, so drawing at hX - hWidth
            // centres the line; for example, a 400-pixel string on a 1280-wide viewport starts at
            // x = 640 - 200 = 440.
            hWidth = (int)measureString.X / 2;

            sprBatch.DrawString(ScreenManager.SmallFont,
                        str, new Vector2(hX - hWidth, hY), Color.Yellow * alph);

            hY += 35;
            str = "Items are dropped by enemies or found hidden on levels";

            Vector2 measureString2 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString2.X / 2;
            sprBatch.DrawString(ScreenManager.SmallFont,
                        str, new Vector2(hX - hWidth, hY), Color.Yellow * alph);
            // hY advances 40 here and 40 again before the next text line, so consecutive text rows
            // are 80 pixels apart.
            hY += 40;
            str = "..........";

            Vector2 measureString6 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString6.X / 2;

            hY += 40;
            str = "Some items restore health or special energy";

            Vector2 measureString7 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString7.X / 2;
            sprBatch.DrawString(ScreenManager.SmallFont,
                        str, new Vector2(hX - hWidth, hY), Color.Yellow * alph);
            // Icons start 20 pixels past the line's right edge (hX + hWidth). Each 14x14 loot cell
            // is scaled to 48x48 and raised by 24 so it spans hY-24 to hY+24. These two are placed
            // 60 apart.
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 20, (int)hY - 24, 48, 48), new Rectangle(28, 0, 14, 14), Color.White * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 80, (int)hY - 24, 48, 48), new Rectangle(0, 14, 14, 14), Color.White * alph);

            hY += 40;
            str = "..........";

            Vector2 measureString10 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString10.X / 2;

            hY += 40;
            str = "Spell RAGE to enter a powerful attack mode";

            Vector2 measureString8 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString8.X / 2;
            sprBatch.DrawString(ScreenManager.SmallFont,
                        str, new Vector2(hX - hWidth, hY), Color.Yellow * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 20, (int)hY - 24, 48, 48), new Rectangle(0, 42, 14, 14), Color.White * alph);
            // Icons on this row are 40 apart but 48 wide, so neighbours overlap by 8 pixels.
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 60, (int)hY - 24, 48, 48), new Rectangle(14, 42, 14, 14), Color.White * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 100, (int)hY - 24, 48, 48), new Rectangle(98, 28, 14, 14), Color.White * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 140, (int)hY - 24, 48, 48), new Rectangle(112, 112, 14, 14), Color.White * alph);

            hY += 40;
            str = "..........";

            Vector2 measureString3 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString3.X / 2;

            hY += 40;
            str = "Keys and tickets open locked doors";

            Vector2 measureString11 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString11.X / 2;
            sprBatch.DrawString(ScreenManager.SmallFont,
                        str, new Vector2(hX - hWidth, hY), Color.Yellow * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 20, (int)hY - 24, 48, 48), new Rectangle(70, 42, 14, 14), Color.White * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 80, (int)hY - 24, 48, 48), new Rectangle(126, 140, 14, 14), Color.White * alph);

            hY += 40;
            str = "..........";

            Vector2 measureString4 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString4.X / 2;

            hY += 40;
            str = "Items may unlock Achievement Cards";

            Vector2 measureString9 = ScreenManager.SmallFont.MeasureString(str);
            hWidth = (int)measureString9.X / 2;
            sprBatch.DrawString(ScreenManager.SmallFont,
                        str, new Vector2(hX - hWidth, hY), Color.Yellow * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 20, (int)hY - 24, 48, 48), new Rectangle(0, 84, 14, 14), Color.White * alph);
            sprBatch.Draw(ScreenManager.LootSheet, new Rectangle(hX + hWidth + 80, (int)hY - 24, 48, 48), new Rectangle(112, 98, 14, 14), Color.White * alph);

            hX = sprBatch.GraphicsDevice.Viewport.Width / 2;
            // The prompt sits 10% of the height plus 50 pixels above the bottom edge; on a
            // 720-pixel viewport that is 720 - 72 - 50 = 598.
            hY = sprBatch.GraphicsDevice.Viewport.Height - (int)(sprBatch.GraphicsDevice.Viewport.Height * 0.1f) - 50;
            if (KeyBoardOnly)
            {
                // The pair width is the key graphic, a 5-pixel gap, and the width of EXIT;
                // subtracting half of it from hX centres key and word together, with integer
                // division dropping any odd pixel.
                int keyStringLength = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;

                int combination = (int)ScreenManager.Font.MeasureString("EXIT").X + keyStringLength;

                Vector2 position = new Vector2(0, 0);
                position.X = hX - combination /2;
                position.Y = hY + 10;

                Global.KeyBindings.DisplayAsKeyboardKey("ESC", sprBatch, position, alph);

                // The word starts after the key graphic plus the same 5-pixel gap counted in
                // keyStringLength, so the centring above stays exact.
                position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");

                sprBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(position.X, hY + 20), Color.Yellow * alph);
            }
            else
            {
                // The button prompt sits 30 pixels lower than the keyboard prompt.
                hY += 30;
                // With origin (0,20) and scale 2, the 20x20 button cell is drawn 40x40 with its
                // bottom-left corner at (hX-20, hY+10).
                sprBatch.Draw(ScreenManager.BButtonImage,
                                                new Vector2(hX - 20, hY + 10), new Rectangle(0, 0, 20, 20), Color.White * alph, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000f);

                // The word is centred on hX on its own, independently of the button graphic.
                sprBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(hX - ScreenManager.Font.MeasureString("EXIT").X / 2, hY + 20), Color.Yellow * alph);
            }
            sprBatch.End();
            // base.Draw runs only after End, so anything the base class draws is outside this
            // method's batch and its scale matrix.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws the text twice: a black copy offset one pixel right and down, then the coloured
        /// text at the given position, giving a one-pixel drop shadow.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

    }
}

/*
 * A full-screen, read-only help page about Achievement Cards, built on MenuScreen with a single
 * empty entry and no input handling of its own. Like the message box, the constructor records
 * whether any of the four logical gamepads is connected. Draw lays out everything from the
 * viewport size, scaled by TransitionAlpha: a translucent overlay and a heading made of glyphs cut
 * from an alphabet sheet. Below these come five centered lines of text, a row of four card images
 * and an exit prompt. The exit prompt is an ESC key when no pad was found, or a B button
 * otherwise. base.Draw runs only after this page's batch ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SDL2;

namespace ValtaRa
{
    class HowToPlayCards : MenuScreen
    {
        bool KeyBoardOnly = false;

        /// <summary>
        /// The base title is empty, so the heading drawn in Draw is the page's only title.
        /// </summary>
        public HowToPlayCards(PlayerIndex playerindex)

            : base("")
        {
            GamePadState P1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!P1.IsConnected && !P2.IsConnected && !P3.IsConnected && !P4.IsConnected)
            {
                KeyBoardOnly = true;
            }
            // One entry with empty text gives the menu a single item while showing no label of its
            // own.
            MenuEntry menuEntry = new MenuEntry("");
            MenuEntries.Add(menuEntry);

            
        }

        public override void Draw(GameTime gameTime)
        {
            float fadeamount = 1;
            // fadeamount follows TransitionAlpha, so the overlay, heading, text and prompt fade in
            // and out together.
            fadeamount = TransitionAlpha;

            GraphicsDevice graphics = ScreenManager.GraphicsDevice;
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Scaling Z by 0 and translating by zero leaves X and Y unchanged, so screen
            // coordinates map directly to pixels.
            Matrix _curMatrix = Matrix.CreateScale(new Vector3(1, 1, 0)) *
               Matrix.CreateTranslation(new Vector3(0, 0, 0));
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, _curMatrix);
         
            int textX = 0;
            float textY = 0f;

            // A single source pixel is stretched over the whole viewport at 85% of the fade,
            // tinted white.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * fadeamount * 0.85f);

            textX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The heading starts 5% down the viewport plus 40 px; on a 720 px viewport that is 36
            // + 40 = 76.
            textY = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05);
            textY += 40.0f;

            // Each glyph is a 22x20 cell of the alphabet sheet, drawn at double size (44x40) and
            // stepped 44 px. Five glyphs starting 88 px left of center span from -88 to +132.
            int letterX = -88;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textX + letterX, (int)textY, 44, 40), new Rectangle(44, 0, 22, 20), Color.White*fadeamount);
            letterX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textX + letterX, (int)textY, 44, 40), new Rectangle(0, 0, 22, 20), Color.White*fadeamount);
            letterX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textX + letterX, (int)textY, 44, 40), new Rectangle(374, 0, 22, 20), Color.White*fadeamount);
            letterX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textX + letterX, (int)textY, 44, 40), new Rectangle(66, 0, 22, 20), Color.White*fadeamount);
            letterX += 44;
            spriteBatch.Draw(ScreenManager.DynamicTextAlphabet, new Rectangle(textX + letterX, (int)textY, 44, 40), new Rectangle(396, 0, 22, 20), Color.White*fadeamount);

            textY = textY+100.0f;

            textX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);

            // Each line is centered by subtracting half its SmallFont width from the viewport
            // center; rows are 35 px apart.
            string text = "As you progress through the game, you will unlock Achievement Cards";
            Vector2 textsize = this.ScreenManager.SmallFont.MeasureString(text);
            int tempOffset = (int)textsize.X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(textX - tempOffset, textY), Color.Yellow * fadeamount);
            textY += 35;

            text = "Use the Achievement Card Album to view unlocked Achievement Cards";
            textsize = this.ScreenManager.SmallFont.MeasureString(text);
            tempOffset = (int)textsize.X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(textX - tempOffset, textY), Color.Yellow * fadeamount);
            textY += 35;

            text = "The Achievement Card Album also details how to obtain new Achievement Cards";
            textsize = this.ScreenManager.SmallFont.MeasureString(text);
            tempOffset = (int)textsize.X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(textX - tempOffset, textY), Color.Yellow * fadeamount);
            textY += 35;

            text = "Each player unlocks their own, unique set of Achievement Cards";
            textsize = this.ScreenManager.SmallFont.MeasureString(text);
            tempOffset = (int)textsize.X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(textX - tempOffset, textY), Color.Yellow * fadeamount);
            textY += 35;

            text = "Player 1's Achievement Cards are also unlocked as achievements on Steam";
            textsize = this.ScreenManager.SmallFont.MeasureString(text);
            tempOffset = (int)textsize.X / 2;
            spriteBatch.DrawString(this.ScreenManager.SmallFont, text, new Vector2(textX - tempOffset, textY), Color.Yellow * fadeamount);

            textY += 40;
            text = "..........";
            textsize = this.ScreenManager.SmallFont.MeasureString(text);
            tempOffset = (int)textsize.X / 2;

            
            // The two 40 px steps leave an 80 px gap between the last text line and the card row.
            textY += 40;
            // Each card is drawn twice at the same spot. The first pass scales an 80x112 cell,
            // chosen by column*80 and row*112, by 1.5 to 120x168. The second pass overlays a fixed
            // 120x168 region of the same sheet.
            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX - 270, (int)textY, 120, 168), new Rectangle(0 * 80, 0 * 112, 80, 112), Color.White * TransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX - 270, (int)textY, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);

            // Cards step 140 px (120 wide plus a 20 px gap), so the row from -270 to +270 is
            // symmetric about the center.
            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX - 130, (int)textY, 120, 168), new Rectangle(0 * 80, 1 * 112, 80, 112), Color.White * TransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX - 130, (int)textY, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);

            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX + 10, (int)textY, 120, 168), new Rectangle(3 * 80, 0 * 112, 80, 112), Color.White * TransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX + 10, (int)textY, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);

            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX + 150, (int)textY, 120, 168), new Rectangle(6 * 80, 0 * 112, 80, 112), Color.White * TransitionAlpha);
            spriteBatch.Draw(Global.ScreenManager.CardSheet, new Rectangle(textX + 150, (int)textY, 120, 168), new Rectangle(721, 337, 120, 168), Color.White * TransitionAlpha);

            textX = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The prompt sits 10% of the height plus 50 px above the bottom edge; at 720 px that
            // is 720 - 72 - 50 = 598.
            textY = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;

            if (KeyBoardOnly)
            {

                int keysize = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                Vector2 exittextsize = this.ScreenManager.Font.MeasureString("EXIT");
                // The key graphic, a 5 px gap and the EXIT label are summed so the pair can be
                // centered as one unit.
                int totalsize = keysize + (int)exittextsize.X;
                Vector2 position = new Vector2(0, 0);
                position.X = textX - totalsize / 2;
                position.Y = textY + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, position, fadeamount);
                position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(ScreenManager.Font, "EXIT", new Vector2(position.X, textY + 20), Color.Yellow * fadeamount);

            }
            else
            {
                textY = textY + 30;
               
                // The origin (0,20) is the source's bottom-left corner and the scale is 2. The
                // 40x40 button therefore spans textX-20 to textX+20, with its bottom edge at
                // textY+10, centered above the EXIT label drawn at textY+20.
                spriteBatch.Draw(this.ScreenManager.BButtonImage,
                                    new Vector2(textX - 20, textY + 10),
                                    new Rectangle(0, 0, 20, 20),
                                    Color.White * fadeamount,
                                    0.0f,
                                    new Vector2(0, 20),
                                    2,
                                    SpriteEffects.None,
                                    layerDepth: 2000f);
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(textX - this.ScreenManager.Font.MeasureString("EXIT").X / 2, textY + 20), Color.Yellow * fadeamount);
            }
            // Closing this batch before base.Draw means nothing the base draws shares it, and this
            // page's content lies beneath whatever the base draws afterwards.
            spriteBatch.End();
            base.Draw(gameTime);
        }

        /// <summary>
        /// Helper draws text with a dark drop shadow for readability.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy is offset 1 px down and right and drawn first, so the colored text
            // sits on top of its shadow.
            spriteBatch.DrawString(font, value, position + new Vector2(1, 1), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }
    }
}

/*
 * Draws a static help page about level times and total score: a translucent backdrop, a six-letter
 * title from alphabet sprite cells, two blocks of centred yellow text, one enlarged character
 * sprite below them, and an exit prompt at the bottom. The constructor polls the four logical
 * gamer pads once and stores whether none were connected, and Draw uses that flag to pick a
 * keyboard key or a gamepad button for the prompt. The layout is rebuilt every frame from the
 * viewport size, tracking a vertical cursor down the page.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class HowToPlayScores : MenuScreen
    {
        /// <summary>
        /// Set only in the constructor, so it stays true for the screen's lifetime even if a pad is
        /// connected later.
        /// </summary>
        bool KeyBoardOnly = false;
        public HowToPlayScores(PlayerIndex playerindex)
            : base("")
        {
            GamePadState gps = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gps2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gps3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gps4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            // The screen switches to the keyboard prompt only when all four logical players lack a
            // connected pad.
            if (!gps.IsConnected && !gps2.IsConnected && !gps3.IsConnected && !gps4.IsConnected)
            {
                KeyBoardOnly = true;
            }

            // One empty-label entry is registered with the base menu, and this class draws nothing
            // for it.
            MenuEntry someEntry = new MenuEntry("");
            MenuEntries.Add(someEntry);
        }
        public override void Draw(GameTime gameTime)
        {
            float alpha = 1.0f;
            alpha = TransitionAlpha;
            GraphicsDevice GraphicsDevice = ScreenManager.GraphicsDevice;

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Matrix m = Matrix.CreateScale(new Vector3(1f, 1f, 0f)) * Matrix.CreateTranslation(0, 0, 0);
            // AlphaBlend lets the translucent backdrop blend over what lies behind this screen,
            // and the matrix leaves x and y unchanged.
            spriteBatch.Begin(SpriteSortMode.BackToFront, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, m);

            int scaling;
            float bottom;

            // One texel of the pixel sheet is stretched over the whole viewport at 0.85 times the
            // fading alpha.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.White * alpha * .85f);

            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            bottom = (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.05);
            bottom += 40;
            // Six 44-wide letters span 264 pixels, so starting 132 left of centre centres the
            // title. S appears twice with the same source cell.
            int offset = -132; //SCORES
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(396, 0, 22, 20), Color.White * alpha);  //S
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(44, 0, 22, 20), Color.White * alpha);  //C
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(308, 0, 22, 20), Color.White * alpha);  //O
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(374, 0, 22, 20), Color.White * alpha);  //R
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(88, 0, 22, 20), Color.White * alpha);  //E
            offset += 44;
            spriteBatch.Draw(this.ScreenManager.DynamicTextAlphabet,
                new Rectangle(scaling + offset, (int)(bottom), 44, 40),
                new Rectangle(396, 0, 22, 20), Color.White * alpha);  //S

            // Body text starts 100 below the title top, e.g. 76 + 100 = 176 on a 720-high view.
            bottom += 100;
            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            string message = "Best single player (SP) and multiplayer (MP) times for each level are stored";
            var messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            int posx = (int)(messageSize.X / 2);
            // Centring uses x = centre minus half the measured width, and each line then advances
            // 35.
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "However, level times are NOT stored in BABY mode (it's just too easy)";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;
            message = "You can replay levels to improve level times";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "Level time leaderboards can be seen on the Steam website";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            // Only 20 is added here, and with the 40 added below, the gap to the next paragraph is
            // 60.
            bottom += 20;


            message = "..........";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);
            posx = (int)(messageSize.X / 2);
            bottom += 40;
            message = "A total score is calculated based on Achievement Cards and best level times";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "More points are obtained for beating a level in single player mode";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "Unlock cards, beat new levels, or improve level times to increase total score";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            bottom += 35;

            message = "The total score leaderboard can be seen on the Steam website";
            messageSize = this.ScreenManager.SmallFont.MeasureString(message);

            //  draw message
            posx = (int)(messageSize.X / 2);
            spriteBatch.DrawString(this.ScreenManager.SmallFont, message, new Vector2(scaling - posx, (int)bottom), Color.Yellow * alpha);
            // bottom now marks the top of the sprite drawn next, 20 below the last text line.
            bottom += 20;


            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // A 40x40 cell is drawn at 120x120, three times its size, with its left edge at centre
            // minus 60 so it is centred horizontally.
            spriteBatch.Draw(this.ScreenManager.CharacterSpriteSheets[2],
                new Rectangle(scaling - 60, (int)bottom, 120, 120),
                new Rectangle(360, 240, 40, 40), Color.White * alpha);


            scaling = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
            // The footer y ignores the text cursor: viewport height minus 10% minus 50, e.g. 598
            // on a 720-high view.
            bottom = spriteBatch.GraphicsDevice.Viewport.Height - (int)(spriteBatch.GraphicsDevice.Viewport.Height * 0.1) - 50;
            if (KeyBoardOnly)
            {
                // The key graphic, the 5-pixel gap and EXIT form one group whose total width is
                // halved with integer division to centre it, e.g. 40 + 5 + 60 = 105 starts the
                // group 52 left of centre.
                int totalwidth = 0;
                totalwidth = Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                Vector2 messageSize2 = this.ScreenManager.Font.MeasureString("EXIT");
                totalwidth += (int)messageSize2.X;
                Vector2 pos = new Vector2(0, 0);

                pos.X = (float)(scaling - totalwidth / 2);
                pos.Y = bottom + 10;
                Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, pos, alpha);

                // Advancing by the key's displayed length plus 5 matches the width used for
                // centring.
                pos.X = pos.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(pos.X, bottom + 20), Color.Yellow * alpha);
            }
            else
            {
                bottom += 30;
                // The 20x20 button source with its origin at the bottom-left and scale 2 gives a
                // 40x40 image spanning centre - 20 to centre + 20, with its bottom edge at bottom
                // + 10.
                spriteBatch.Draw(this.ScreenManager.BButtonImage, new Vector2(scaling - 20, bottom + 10), new Rectangle(0, 0, 20, 20), Color.White * alpha, 0, new Vector2(0, 20), 2, SpriteEffects.None, 2000); //B
                spriteBatch.DrawString(this.ScreenManager.Font, "EXIT", new Vector2(scaling - (this.ScreenManager.Font.MeasureString("EXIT").X / 2), bottom + 20), Color.Yellow * alpha);
            }

            // This batch is ended before drawing is handed to the base screen.
            spriteBatch.End();
            base.Draw(gameTime);
        }
        /// <summary>
        /// The shadow is drawn first as black text offset by (1,1), then the coloured text goes on
        /// top at position.
        /// </summary>
        void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);

        }

    }
}

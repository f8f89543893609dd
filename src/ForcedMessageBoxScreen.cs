/*
 * A modal, centered message box drawn over the screens beneath it. The constructor checks whether
 * any of the four logical gamepads is connected, upper-cases the message and clamps the button
 * count to 0, 1 or 2. HandleInput watches only for a menu-select press from the controlling
 * player; it raises Accepted with the pressing player's index and then exits the screen. Draw
 * darkens the backbuffer and sizes a panel from the measured message. It then draws keyboard-key
 * prompts when no pad was found, or A/B button images otherwise, and draws the message text last.
 */
using System; 
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace ValtaRa
{
    class ForcedMessageBoxScreen : GameScreen
    {
        string message;
        /// <summary>
        /// Set only in the constructor, so a pad plugged in or removed after the box opens does not
        /// change which prompts are drawn.
        /// </summary>
        bool KeyBoardOnly = false;

        /// <summary>
        /// These defaults are replaced only through the four-argument constructor, which
        /// upper-cases the caller's text.
        /// </summary>
        string Button1Text = "ACCEPT";
        string Button2Text = "CANCEL";

        /// <summary>
        /// After construction this is always 0, 1 or 2. Draw has branches only for 1 and 2, so 0
        /// shows the message with no prompt.
        /// </summary>
        int NumButtonsToShow = 2;

        public ForcedMessageBoxScreen(string message)
            :this(message, 2)
        {
          
        }
        /// <summary>
        /// Chaining runs the two-argument constructor first, so the pad check and button clamp are
        /// done before the labels are set; a null label throws on ToUpper.
        /// </summary>
        public ForcedMessageBoxScreen(string message, int numbuttonstoshow, string button1text, string button2text)
            : this(message, numbuttonstoshow)
        {
            Button1Text = button1text.ToUpper();
            Button2Text = button2text.ToUpper();
        }
        
        public ForcedMessageBoxScreen(string message, int numbuttonstoshow)
        {
            GamePadState P1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState P2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState P3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState P4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if (!P1.IsConnected && !P2.IsConnected && !P3.IsConnected && !P4.IsConnected)
            {
                KeyBoardOnly = true;
            }
            // A null message throws here, because ToUpper is called on it.
            this.message = message.ToUpper();

            // Clamps any count into range: 5 becomes 2, -3 becomes 0, and only exactly 1 stays 1.
            if (numbuttonstoshow >= 2)
            {
                NumButtonsToShow = 2;
            }
            else if (numbuttonstoshow <= 0)
            {
                NumButtonsToShow = 0;
            }
            else
            {
                NumButtonsToShow = 1;
            }
          

            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        #region Events
        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Load/Unload
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;

        }
        #endregion

        #region Handle Input
        /// <summary>
        /// Accepted is raised before ExitScreen, so handlers run while this screen is still
        /// present; playerIndex reports which pad actually pressed.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // Pressing A or Start accepts the dialog.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }

        }
        #endregion

        #region Draw
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // The two-thirds factor caps the darkening: a TransitionAlpha of 0.9 fades the
            // backbuffer by 0.6.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Center and draw the message box
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);

            int spacer = 15;

            // The height adds the 15 px spacer and room for the prompt row to the text height;
            // text 30 px tall gives 30 + 15 + 100 + 40 = 185.
            int height = (int)textSize.Y + spacer + 100 + 40;
            // A 50 px margin on each side matches the 50 px offset of textPosition; text 200 px
            // wide gives a 300 px panel.
            int width = (int)textSize.X + 100;


            // Centering on a 1280x720 viewport with a 300x185 panel gives (490, 267), because 535
            // / 2 is truncated.
            Vector2 boxPos = new Vector2((int)((viewportSize.X - width) / 2), (int)((viewportSize.Y - height) / 2));
            int boxX = (int)boxPos.X;
            int boxY = (int)boxPos.Y;

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            float t2 = 0.75f;
            // The gray shadow is offset 5 px up and left and drawn first, so the black panel
            // covers all but its top and left edges. Neither rectangle is scaled by
            // TransitionAlpha.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxX - 5, boxY - 5, width, height), new Rectangle(1, 0, 1, 1), Color.Gray * 0.4f);
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(boxX, boxY, width, height), new Rectangle(1, 0, 1, 1), Color.Black * (1.0f * 0.6f));

            

            Vector2 textPosition = new Vector2(boxPos.X + 50, boxPos.Y + 50);
            Rectangle TextRectangle = new Rectangle((int)boxPos.X, (int)boxPos.Y, width, height);
            // Both button rows sit just under the message: the panel top, plus the 50 px text
            // margin, the 15 px spacer and the text height. Their X comes from the viewport center
            // rather than the panel, with button 1 200 px left of center and button 2 at center.
            Rectangle button1Rect = new Rectangle(viewport.Width / 2 - 200, (int)(boxPos.Y + 50 + 15 + textSize.Y), 40, 40);
            Rectangle button2Rect = new Rectangle(viewport.Width / 2, (int)(boxPos.Y + 50 + 15 + textSize.Y), 40, 40);

            Color color = Color.White * TransitionAlpha;
            Color yellow = Color.Yellow * TransitionAlpha;
            
            if (KeyBoardOnly)
            {
                if (NumButtonsToShow == 2)
                {
                    int middle;
                    middle = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);
                                        
                    int keysize1 = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5;
                    int keysize2;
                    // The whole prompt row is measured so that it can be centered on the viewport
                    // by subtracting half its width from the middle.
                    keysize2 = keysize1 + (int)ScreenManager.Font.MeasureString("TO " + Button1Text + "TO EXIT").X + 10 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5;
                    Vector2 position = new Vector2(0, 0);
                    position.X = middle - keysize2 / 2;
                    position.Y = button1Rect.Top;
                    Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, position, 1);
                    // Each advance steps past the key graphic plus a 5 px gap; the labels sit 10
                    // px below the key's top edge.
                    position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                    spriteBatch.DrawString(ScreenManager.Font, "TO " + Button1Text, new Vector2(position.X, position.Y + 10), yellow);
                    position.X = position.X + (int)ScreenManager.Font.MeasureString("TO " + Button1Text).X + 10;
                    Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, position, 1);
                    position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");
                    spriteBatch.DrawString(ScreenManager.Font, "TO EXIT", new Vector2(position.X, position.Y + 10), yellow);
                }
                else if (NumButtonsToShow == 1)
                {
                    int middle;
                    middle = (int)(spriteBatch.GraphicsDevice.Viewport.Width * 0.5);

                    int keysize1 = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5;
                    int keysize2;
                    // The single-key layout always says "TO ACCEPT", whatever Button1Text holds.
                    keysize2 = keysize1 + (int)ScreenManager.Font.MeasureString("TO ACCEPT").X;
                    Vector2 position = new Vector2(0, 0);
                    position.X = middle - keysize2 / 2;
                    position.Y = button1Rect.Top;
                    Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, position, 1);
                    position.X = position.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");
                    spriteBatch.DrawString(ScreenManager.Font, "TO ACCEPT", new Vector2(position.X, position.Y + 10), yellow);
                }
            }
            else if (NumButtonsToShow == 2)
            {               
                spriteBatch.Draw(ScreenManager.AButtonImage, button1Rect, color);
                spriteBatch.Draw(ScreenManager.BButtonImage, button2Rect, color);
                spriteBatch.DrawString(font, Button1Text, new Vector2(button1Rect.Left + 50, button1Rect.Top + 10), yellow);
                spriteBatch.DrawString(font, Button2Text, new Vector2(button2Rect.Left + 50, button2Rect.Top + 10), yellow);
            }
            else if (NumButtonsToShow == 1)
            {                
                // Moving button 1 right by 100 places it 100 px left of the viewport center, with
                // the fixed "OK" label drawn to its right.
                button1Rect.X = button1Rect.X + 100;
                spriteBatch.Draw(ScreenManager.AButtonImage, button1Rect, color);
                spriteBatch.DrawString(font, "OK", new Vector2(button1Rect.Left + 50, button1Rect.Top + 10), yellow);
            }

            // Drawn after the panel and prompts so that, with Immediate sorting, the message
            // appears on top.
            spriteBatch.DrawString(font, message, textPosition, yellow);
            //end sprite batch
            spriteBatch.End();

        }
        #endregion
    }
}

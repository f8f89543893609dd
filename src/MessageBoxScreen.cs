using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class MessageBoxScreen : GameScreen
    {
        private string message;
        private bool KeyBoardOnly = false;
        private string Button1Text = "ACCEPT";
        private string Button2Text = "CANCEL";
        private int NumButtonsToShow = 2;
        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;


        #endregion

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public MessageBoxScreen(string message): this(message, 2)
        {
        }

        public MessageBoxScreen(string message, MessageBoxButtons buttons): this(message, (int)buttons)
        {
        }

        public MessageBoxScreen(string message, int numbuttonstoshow, string button1text, string button2text):this(message, numbuttonstoshow)
        {
            // Runs after the chained constructor, so these replace the defaults. Button2Text is
            // drawn only in the two-button gamepad layout; the keyboard layout always says "TO
            // EXIT".
            Button1Text = button1text.ToUpper();
            Button2Text = button2text.ToUpper();
        }

        /// <summary>
        /// Gamepad presence is sampled once here, through the logical player mapping. A pad plugged
        /// in while the box is open does not switch the prompts from keyboard keys to button
        /// images.
        /// </summary>
        public MessageBoxScreen(string message, int numbuttonstoshow)
        {
            GamePadState dummystate1, dummystate2, dummystate3, dummystate4;

            dummystate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            dummystate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            dummystate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            dummystate4 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));

            if ((!dummystate1.IsConnected) && (!dummystate2.IsConnected)
                && (!dummystate3.IsConnected) && (!dummystate4.IsConnected))
            {
                KeyBoardOnly = true;
            }

            // A null message throws here.
            this.message = message.ToUpper();

            // Clamps the request to 0, 1 or 2 prompts, so 5 shows two and -1 shows none. With
            // none, select and cancel still close the box.
            if (numbuttonstoshow >= 2)
                NumButtonsToShow = 2;
            else if (numbuttonstoshow <= 0)
                NumButtonsToShow = 0;
            else
                NumButtonsToShow = 1;

            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        /// <summary>
        /// Loads graphics content for this screen. This uses the shared ContentManager
        /// provided by the Game class, so the content will remain loaded forever.
        /// Whenever a subsequent MessageBoxScreen tries to load this same content,
        /// it will just get back another reference to the already loaded data.
        /// </summary>
        public override void LoadContent()
        {
            ContentManager content = ScreenManager.Game.Content;
        }

        #endregion

        #region Handle Input

        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            // Select is tested before cancel, so a frame with both raises only Accepted. Each
            // event is raised before ExitScreen, so handlers run while this box is still active.
            PlayerIndex playerIndex;

            // We pass in our ControllingPlayer, which may either be null (to
            // accept input from any player) or a specific index. If we pass a null
            // controlling player, the InputState helper returns to us which player
            // actually provided the input. We pass that through to our Accepted and
            // Cancelled events, so they can tell which player triggered them.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));

                ExitScreen();
            }
        }


        #endregion

        #region Draw

        /// <summary>
        /// Draws the message box.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;
            // Dims what lies behind the popup to two thirds of the transition alpha, about 0.67
            // when fully on.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            int padding = 15;
            int abuttonheight = 100;

            // Height is text height + 15 padding + 100 + 40, so a 30-pixel-tall message gives a
            // 185-pixel box.
            int messageBoxHeight = (int)textSize.Y + padding * 1 + abuttonheight + 40; //we need to fit in the height of the that a button image
            // Width adds 100 to the text width, so 400-pixel text gives a 500-pixel box.
            int messageBoxWidth = (int)textSize.X + abuttonheight; //and the width of that picture, in theory
            // Centered and truncated to whole pixels, so a 500-wide box on a 1280-wide viewport
            // sits at x = 390. A box larger than the viewport gets a negative position.
            Vector2 messageBoxPosition = new Vector2((int)((viewportSize.X - messageBoxWidth) / 2),
                                                     (int)((viewportSize.Y - messageBoxHeight) / 2));
            int MessageBoxLeft =  (int)messageBoxPosition.X;
            int MessageBoxTop = (int)messageBoxPosition.Y;

            //draw message box
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);
            
            float OutlineDepth = 0.75f;
            // Same-size rectangle offset up and left by 5 and drawn first. The black box then
            // covers it except for a 5-pixel gray edge on the top and left. The source is one
            // pixel of PixelSheet stretched to the rectangle.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(MessageBoxLeft - 5, MessageBoxTop - 5,
                messageBoxWidth, messageBoxHeight), new Rectangle(1, 0, 1, 1), Color.Gray * 0.4f);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(MessageBoxLeft, MessageBoxTop,
            messageBoxWidth, messageBoxHeight), new Rectangle(1, 0, 1, 1), Color.Black * 0.6f);

            // Draw the message box text.
            Vector2 vectorStringTextOrigin = new Vector2(messageBoxPosition.X + 50, messageBoxPosition.Y + 50);
            Rectangle MessageBoxArea = new Rectangle((int)messageBoxPosition.X, (int)messageBoxPosition.Y, messageBoxWidth, messageBoxHeight);

            // The button row sits just under the message text, which starts 50 below the box top.
            // A and B are placed from the viewport center, not the box: A at center - 200, B at
            // center.
            Rectangle ABoxRectangle = new Rectangle(viewport.Width/2 - 200, (int)(messageBoxPosition.Y + 50 + padding + textSize.Y), 40, 40);
            Rectangle BBoxRectangle = new Rectangle(viewport.Width / 2, (int)(messageBoxPosition.Y + 50 + padding + textSize.Y), 40, 40);

            // Tinting by TransitionAlpha fades prompts and text with the screen transition.
            Color buttoncolor = (Color.White * TransitionAlpha);
            Color messagetextercolor = (Color.Yellow * TransitionAlpha);

            if (KeyBoardOnly)
            {
                if (NumButtonsToShow == 2)
                {
                    int centerscreenx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .50f);

                    // Total width of the keyboard prompt row, used to center it: key, 5 gap, both
                    // phrases measured as one string, 10 gap, key, 5 gap. The cursor steps below
                    // add the same gaps; change both together or the row drifts off center.
                    int TotalTextLength = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5; //spacebar must be pressed to accept
                    TotalTextLength += (int)ScreenManager.Font.MeasureString("TO " + Button1Text + "TO EXIT").X; //note that Button1Text is uppercase already by the constructor where it is populated
                    TotalTextLength += (10 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC") + 5 ); //esc to exit

                    Vector2 textcursor = new Vector2(0f, 0f);
                    // The row starts half its width left of screen center, so a 600-pixel row on a
                    // 1280-wide viewport starts at x = 340.
                    textcursor.X = centerscreenx - TotalTextLength / 2;
                    textcursor.Y = ABoxRectangle.Top;

                    // 100 * 0.01f is a scale of 1.0.
                    Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, textcursor, 100*0.01f);
                    textcursor.X = textcursor.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");

                    spriteBatch.DrawString(ScreenManager.Font, "TO " + Button1Text, new Vector2(textcursor.X, textcursor.Y + 10), messagetextercolor);
                    textcursor.X = textcursor.X + (int)ScreenManager.Font.MeasureString("TO " + Button1Text).X + 10;

                    Global.KeyBindings.DisplayAsKeyboardKey("ESC", spriteBatch, textcursor, 100 * 0.01f);
                    textcursor.X = textcursor.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("ESC");


                    spriteBatch.DrawString(ScreenManager.Font, "TO EXIT", new Vector2(textcursor.X, textcursor.Y + 10), messagetextercolor);
                }
                else if (NumButtonsToShow == 1) { 
                    
                    // This one-key layout always reads "TO ACCEPT", whatever Button1Text holds.
                    int centerscreenx = (int)(spriteBatch.GraphicsDevice.Viewport.Width * .50f);

                    int TotalTextLength = Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE") + 5; //spacebar must be pressed to accept
                    TotalTextLength += (int)ScreenManager.Font.MeasureString("TO ACCEPT").X;
                    
                    Vector2 textcursor = new Vector2(0f, 0f);
                    textcursor.X = centerscreenx - TotalTextLength / 2;
                    textcursor.Y = ABoxRectangle.Top;

                    Global.KeyBindings.DisplayAsKeyboardKey("SPACE", spriteBatch, textcursor, 100 * 0.01f);
                    textcursor.X = textcursor.X + 5 + Global.KeyBindings.KeyboardKeyDisplayedLength("SPACE");

                    spriteBatch.DrawString(ScreenManager.Font, "TO ACCEPT", new Vector2(textcursor.X, textcursor.Y + 10), messagetextercolor);
                }
            }
            else if (NumButtonsToShow == 2)
            {
                spriteBatch.Draw(this.ScreenManager.AButtonImage, ABoxRectangle, buttoncolor);
                spriteBatch.Draw(ScreenManager.BButtonImage, BBoxRectangle, buttoncolor);
                spriteBatch.DrawString(font, Button1Text, new Vector2(ABoxRectangle.Left + 50, ABoxRectangle.Top + 10), messagetextercolor);
                spriteBatch.DrawString(font, Button2Text, new Vector2(BBoxRectangle.Left + 50, BBoxRectangle.Top + 10), messagetextercolor);
            }
            else if (NumButtonsToShow == 1)
            {
                // Moves the lone A prompt from center - 200 to center - 100.
                ABoxRectangle.X = ABoxRectangle.X + 100; //center
                spriteBatch.Draw(ScreenManager.AButtonImage, ABoxRectangle, buttoncolor);
                // The lone gamepad prompt always reads "OK", whatever Button1Text holds.
                spriteBatch.DrawString(font, "OK", new Vector2(ABoxRectangle.Left + 50, ABoxRectangle.Top + 10), messagetextercolor);
            }

            spriteBatch.DrawString(font, message, vectorStringTextOrigin, messagetextercolor);
            
            spriteBatch.End();
        }


        #endregion
    }
}

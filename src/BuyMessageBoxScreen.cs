using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// A popup message box screen, used to display "are you sure?"
    /// confirmation messages.
    /// </summary>
    class BuyMessageBoxScreen : GameScreen
    {
        string message;

        

        Texture2D gradientTexture;

        /// <summary>
        /// Event raised when the user selects ok.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Accepted;


        /// <summary>
        /// Event raised when the user cancels the message box.
        /// </summary>
        public event EventHandler<PlayerIndexEventArgs> Cancelled;


        /// <summary>
        /// Constructor automatically includes the standard "A=ok, B=cancel"
        /// usage text prompt.
        /// </summary>
        public BuyMessageBoxScreen(string message)
            : this(message, true)
        { }


        /// <summary>
        /// Constructor lets the caller specify whether to include the standard
        /// "A=ok, B=cancel" usage text prompt.
        /// </summary>
        public BuyMessageBoxScreen(string message, bool includeUsageText)
        {
            // The usage text is two blank lines that leave room beneath the message for the button
            // row.
            if (includeUsageText)
            {
                this.message = message + "\n\n";
            }
            else
            {
                this.message = message;
            }

            // As a popup, the screens beneath stay visible and are dimmed by the fade in Draw.
            IsPopup = true;

            TransitionOnTime = TimeSpan.FromSeconds(0.2);
            TransitionOffTime = TimeSpan.FromSeconds(0.2);
        }

        public override void LoadContent()
        {


            ContentManager content = ScreenManager.Game.Content;
            gradientTexture = content.Load<Texture2D>("Sprites/Titles/speech bubble");
        }


        public override void HandleInput(InputState input)
        {
            PlayerIndex player;

            // Accept raises Accepted and closes only this popup.
            if (input.IsMenuSelect(ControllingPlayer, out player))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(player));

                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(player));

                // Cancel closes every screen and rebuilds the start flow with a background and the
                // press-start screen, whatever screen opened the popup.
                ExitScreen();

                //Needed to make sure this works from two places (see scrolling menu)
                //Make sure no other screens exist
                ScreenManager.ExitScreens();

                ScreenManager.AddScreen(new BackgroundScreen(true), null);
                ScreenManager.AddScreen(new RePressStartScreen(), null);
            }


         }


        public override void Draw(GameTime gameTime)
        {
            //Text is black.
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            // Dims what is behind to at most two thirds black, following the transition.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2f / 3f);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            // Centres the message; the box below pads it by 32 pixels each side and 16 above and
            // below.
            Vector2 textPosition = (viewportSize - textSize) / 2;

            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32, (int)textPosition.Y - 16, (int)textSize.X + 64, (int)textSize.Y + 32);

            //Repositioned and made buttons/text larger.
            Rectangle aButtonRectangle = new Rectangle((int)textPosition.X - 32 + 120, (int)textPosition.Y - 16 + 60, 40, 40);
            // The B button is placed from the screen centre rather than the text, so a long
            // message can put it next to the A button.
            Rectangle bButtonRectangle = new Rectangle(viewport.Width / 2 - 45, (int)textPosition.Y - 16 + 60, 40, 40);

            Color color = Color.White * TransitionAlpha;
            Color textcolor = Color.Black * TransitionAlpha;

            spriteBatch.Begin();

            // Draw the background rectangle.
            spriteBatch.Draw(gradientTexture, backgroundRectangle, color);

            spriteBatch.Draw(ScreenManager.AButtonImage, aButtonRectangle, color);

            spriteBatch.Draw(ScreenManager.BButtonImage, bButtonRectangle, color);

            //Draw A and B Button Text
            spriteBatch.DrawString(font, "Yes please.", new Vector2(aButtonRectangle.Left + 50, aButtonRectangle.Top + 10), textcolor);
            spriteBatch.DrawString(font, "Nope, not buying.", new Vector2(bButtonRectangle.Left + 55, bButtonRectangle.Top + 10), textcolor);
            // Draw the message box text.
            spriteBatch.DrawString(font, message, textPosition, textcolor);

            spriteBatch.End();


        }
    }
}

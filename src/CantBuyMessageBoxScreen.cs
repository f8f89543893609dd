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
    class CantBuyMessageBoxScreen : GameScreen
    {
        string message;

        /// <summary>
        /// When true, accepting also returns to the press-start flow as cancelling does.
        /// </summary>
        bool ExitToPressStart = true;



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
        public CantBuyMessageBoxScreen(string message)
            : this(message, true, true)
        { }


        /// <summary>
        /// Constructor lets the caller specify whether to include the standard
        /// "A=ok, B=cancel" usage text prompt.
        /// </summary>
        public CantBuyMessageBoxScreen(string message, bool includeUsageText, bool exitToPressStart)
        {
            if (includeUsageText)
            {
                this.message = message + "\n\n";
            }
            else
            {
                this.message = message;
            }

            IsPopup = true;

            // The single-argument constructor passes true, so by default both choices leave to the
            // start screen.
            ExitToPressStart = exitToPressStart;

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

            // Raises Accepted before tearing down screens, so handlers run while the old screens
            // still exist.
            if (input.IsMenuSelect(ControllingPlayer, out player))
            {
                // Raise the accepted event, then exit the message box.
                if (Accepted != null)
                    Accepted(this, new PlayerIndexEventArgs(player));

                ExitScreen();
                // When false, accepting closes only this popup and leaves the screens beneath it
                // in place.
                if (ExitToPressStart)
                {
                    ScreenManager.ExitScreens();

                    ScreenManager.AddScreen(new BackgroundScreen(true), null);
                    ScreenManager.AddScreen(new RePressStartScreen(), null);
                }

            }
            else if (input.IsMenuCancel(ControllingPlayer, out player))
            {
                // Raise the cancelled event, then exit the message box.
                if (Cancelled != null)
                    Cancelled(this, new PlayerIndexEventArgs(player));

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

            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            SpriteFont font = ScreenManager.Font;

            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2f / 3f);

            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            Vector2 textPosition = (viewportSize - textSize) / 2;

            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - 32, (int)textPosition.Y - 16, (int)textSize.X + 64, (int)textSize.Y + 32);

            //Positioned and made buttons/text larger.
            Rectangle aButtonRectangle = new Rectangle((int)textPosition.X - 32 + 260, (int)textPosition.Y - 16 + 60, 40, 40);
            Rectangle bButtonRectangle = new Rectangle(viewport.Width / 2 - 45, (int)textPosition.Y - 16 + 60, 40, 40);


            Color color = Color.White * TransitionAlpha;
            Color textcolor = Color.Black * TransitionAlpha;

            spriteBatch.Begin();

            // Draw the background rectangle.
            spriteBatch.Draw(gradientTexture, backgroundRectangle, color);

            // Draw the A Button
            spriteBatch.Draw(ScreenManager.AButtonImage, aButtonRectangle, color);

            //Draw A Button Text
            spriteBatch.DrawString(font, "Back to Main Menu.", new Vector2(aButtonRectangle.Left + 50, aButtonRectangle.Top + 10), textcolor);
           
            // Draw the message box text.
            spriteBatch.DrawString(font, message, textPosition, textcolor);

            spriteBatch.End();

        }

    }
}

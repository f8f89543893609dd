using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// Popup that offers to unlock a locked mode; A accepts and B declines, and either choice
    /// raises its event and closes the box.
    /// </summary>
    class ModeLockedMessageBoxScreen : GameScreen
    {
        #region Fields

        string message;
        Texture2D gradientTexture;

        #endregion

        #region Events

        public event EventHandler<PlayerIndexEventArgs> Accepted;
        public event EventHandler<PlayerIndexEventArgs> Cancelled;

        #endregion

        #region Initialization


        /// <summary>
        /// Constructor automatically includes the standard "A=ok, B=cancel"
        /// usage text prompt.
        /// </summary>
        public ModeLockedMessageBoxScreen(string message)
            : this(message, true)
        { }


        /// <summary>
        /// Constructor lets the caller specify whether to include the standard
        /// "A=ok, B=cancel" usage text prompt.
        /// </summary>
        public ModeLockedMessageBoxScreen(string message, bool includeUsageText)
        {

            if (includeUsageText)
            {
                // The two trailing line breaks make MeasureString reserve room below the message,
                // where the A and B prompts are drawn.
                this.message = message + "\n\n";
            }
            else
            {
                this.message = message;
            }

            // As a popup, the screens beneath keep drawing, so Draw dims them rather than clearing
            // them.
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
            // Loading through Game.Content keeps the texture cached for the whole game, so
            // reopening the box does not load it again.
            ContentManager content = ScreenManager.Game.Content;

            gradientTexture = content.Load<Texture2D>("Sprites/Titles/speech bubble");
        }


        #endregion

        #region Handle Input


        /// <summary>
        /// Responds to user input, accepting or cancelling the message box.
        /// </summary>
        public override void HandleInput(InputState input)
        {
            PlayerIndex playerIndex;

            // Select is checked before cancel, so if both are reported in the same frame, only
            // Accepted fires.
            if (input.IsMenuSelect(ControllingPlayer, out playerIndex))
            {

                // Subscribers are optional; with none attached the box still closes.
                if (Accepted != null)
                {
                    Accepted(this, new PlayerIndexEventArgs(playerIndex));
                }

                // The box closes after the handler runs, so a handler that adds a screen gets it
                // stacked above this one while it fades out.
                ExitScreen();
            }
            else if (input.IsMenuCancel(ControllingPlayer, out playerIndex))
            {
                if (Cancelled != null)
                {
                    Cancelled(this, new PlayerIndexEventArgs(playerIndex));
                }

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


            // Darken down any other screens that were drawn beneath the popup.
            ScreenManager.FadeBackBufferToBlack(TransitionAlpha * 2 / 3);

            // Center the message text in the viewport.
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Vector2 viewportSize = new Vector2(viewport.Width, viewport.Height);
            Vector2 textSize = font.MeasureString(message);
            // Centering example: an 800x480 viewport with 300x60 text puts the text at (250, 210).
            Vector2 textPosition = (viewportSize - textSize) / 2;

            // The background includes a border somewhat larger than the text itself.
            int hPad = 32;
            int vPad = 16;

            // The bubble extends the text box by 32 px on each side and 16 px above and below, so
            // 300x60 text gets a 364x92 background.
            Rectangle backgroundRectangle = new Rectangle((int)textPosition.X - hPad,
                                                          (int)textPosition.Y - vPad,
                                                          (int)textSize.X + hPad * 2,
                                                          (int)textSize.Y + vPad * 2);

            // The A icon sits 120 px right of the bubble's left edge and 60 px below its top,
            // inside the space left by the added line breaks.
            Rectangle backgroundRectangleA = new Rectangle((int)textPosition.X - hPad + 120,
                                                          (int)textPosition.Y - vPad + 60,
                                                          40,
                                                          40);

            // The B icon is placed from the viewport centre, not from the text, so long messages
            // can move the A icon toward or past it.
            Rectangle backgroundRectangleB = new Rectangle(viewport.Width / 2 - 45,
                                                          (int)textPosition.Y - vPad + 60,
                                                          40,
                                                          40);

            // Fade the popup alpha during transitions.
            Color color = Color.White * TransitionAlpha;
            // Black text is faded with the same alpha, so it fades in and out along with the
            // bubble.
            Color colorb = Color.Black * TransitionAlpha;


            spriteBatch.Begin();

            // Draw the background rectangle.
            spriteBatch.Draw(gradientTexture, backgroundRectangle, color);
            spriteBatch.Draw(ScreenManager.AButtonImage, backgroundRectangleA, color);
            spriteBatch.Draw(ScreenManager.BButtonImage, backgroundRectangleB, color);

            // Labels are offset about 50 px right of their icons, just past the 40 px icon width.
            spriteBatch.DrawString(font, "Yes please.", new Vector2(backgroundRectangleA.Left + 50, backgroundRectangleA.Top + 10), colorb);
            spriteBatch.DrawString(font, "Nope, not buying.", new Vector2(backgroundRectangleB.Left + 55, backgroundRectangleB.Top + 10), colorb);

            spriteBatch.DrawString(font, message, textPosition, colorb);
           
            spriteBatch.End();


        }


        #endregion
    }
}

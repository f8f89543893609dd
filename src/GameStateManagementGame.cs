using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class GameStateManagementGame : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;

        ScreenManager screenManager;

        /// <summary>
        /// The game starts windowed at 1280x720. Content paths are resolved relative to the
        /// "Content" directory.
        /// </summary>
        public GameStateManagementGame()
        {
            Content.RootDirectory = "Content";

            // Create the graphics device manager.
            graphics = new GraphicsDeviceManager(this);

            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = false;

            // Create the screen manager component.
            screenManager = new ScreenManager(this);

            // The screen manager must be added as a component before screens are added, so it gets
            // updated and drawn by the game loop.
            Components.Add(screenManager);

            // Load the user's options and key bindings.
            screenManager.LoadUserOptionsAndKeyBindings();

            // Activate the first screens.
            if (Global.SKIPSPLASHSCREENS)
            {
                if (Global.HIZBOLLIAMODE)
                {
                    screenManager.AddScreen(new HizbolliaBackgroundScreen(false), null);
                }
                else
                {
                    screenManager.AddScreen(new BackgroundScreen(false), null);
                }
            }
            else
            {
                screenManager.AddScreen(new ControllerRecommendedScreen(), null);
            }

        }

        protected override void LoadContent() { }


        /// <summary>
        /// Rumble is stopped on all four pads when the window loses focus, so controllers do not
        /// keep vibrating in the background.
        /// </summary>
        protected override void OnDeactivated(object sender, EventArgs args)
        {
            GamePad.SetVibration(PlayerIndex.One, 0, 0);
            GamePad.SetVibration(PlayerIndex.Two, 0, 0);
            GamePad.SetVibration(PlayerIndex.Three, 0, 0);
            GamePad.SetVibration(PlayerIndex.Four, 0, 0);
        }


        /// <summary>
        /// This is called when the game should exit.
        /// </summary>
        protected override void OnExiting(object sender, EventArgs args)
        {

        }


        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The full-screen toggle is deferred to Draw through a flag that is cleared first, so
            // it runs once per request.
            if (Global.UpdateFullScreenRequired == true)
            {
                Global.UpdateFullScreenRequired = false;
                graphics.ToggleFullScreen();
                int restoreW = 1280;
                int restoreH = 720;
                // After toggling, a 1280x720 viewport is centred in the back buffer, which
                // letterboxes the game when full screen is larger. For example, a 1920x1080 buffer
                // gives X = 320 and Y = 180.
                screenManager.GraphicsDevice.Viewport = new Microsoft.Xna.Framework.Graphics.Viewport()
                {
                    X = (screenManager.GraphicsDevice.PresentationParameters.BackBufferWidth / 2) - (restoreW /2),
                    Y = (screenManager.GraphicsDevice.PresentationParameters.BackBufferHeight / 2) - (restoreH / 2),
                    Width = restoreW,
                    Height = restoreH,
                    MinDepth = 0,
                    MaxDepth = 1
                };
            }

            graphics.GraphicsDevice.Clear(Color.Black);

            // The real drawing happens inside the screen manager component.
            base.Draw(gameTime);
        }
    }
}

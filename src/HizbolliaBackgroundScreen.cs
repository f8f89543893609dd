/*
 * Fades the Hizbollia backdrop in over one second, then opens either the main menu or the
 * press-start screen on top of it and starts the music. The backdrop stays underneath as the
 * menus' background.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// The title's background in Hizbollia mode: the mode's backdrop fades in and the press-start
    /// screen, or the main menu, opens over it. It stays behind the menus.
    /// </summary>
    class HizbolliaBackgroundScreen : GameScreen
    {
        bool showmainmenu;
        bool nextscreenadded = false;

        public HizbolliaBackgroundScreen(bool showmainmenu)
        {
            this.showmainmenu = showmainmenu;
            TransitionOnTime = TimeSpan.FromSeconds(1);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update is told the screen is never covered, so it stays active behind the
            // menus it opens instead of transitioning off.
            base.Update(gameTime, otherScreenHasFocus, false);

            if (ScreenState == ScreenState.Active && !nextscreenadded)
            {
                // The flag makes sure the next screen and the music are started once, on the first
                // frame the fade-in is done.
                nextscreenadded = true;
                if (showmainmenu)
                    ScreenManager.AddScreen(new MainMenuScreen(), null);
                else
                    ScreenManager.AddScreen(new PressStartScreen(), null);
                ScreenManager.PlayFightSceneMediaPlayerMusic(1);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            ScreenManager.SpriteBatch.Begin();
            // Stretched over the whole viewport and faded by TransitionAlpha, so it follows the
            // one-second fade-in and the half-second fade-out.
            ScreenManager.SpriteBatch.Draw(ScreenManager.HizbolliaLevelCompleteBackGround, new Rectangle(0, 0, viewport.Width, viewport.Height), Color.White * TransitionAlpha);
            ScreenManager.SpriteBatch.End();
        }
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValtaRa
{
    /// <summary>
    /// Fighter choice laid over the screens below it: one CharacterSelectIcon per logical player,
    /// each reading its own pad. It closes when every joined player is ready or when player One
    /// backs out; a campaign queued behind a loading screen then goes on with the chosen fighters.
    /// </summary>
    class CharacterSelectScreen : GameScreen
    {
        List<CharacterSelectIcon> charactericons = new List<CharacterSelectIcon>();

        /// <summary>
        /// True while the panels come in or rest; false once the screen is leaving, so no player
        /// readies on the way out.
        /// </summary>
        bool viewmoveon = true;

        public CharacterSelectScreen()
        {
            IsPopup = true;
            TransitionOnTime = TimeSpan.FromSeconds(0.25);
            TransitionOffTime = TimeSpan.FromSeconds(0.25);
        }

        /// <summary>
        /// The icons take input only once the panels have fully come in and this screen has the
        /// focus, so a press that opened it is not read as a choice.
        /// </summary>
        public bool AcceptInput
        {
            get { return viewmoveon && IsActive && ScreenState == ScreenState.Active; }
        }

        public bool ViewMoveOn
        {
            get { return viewmoveon; }
        }

        public override void LoadContent()
        {
            LogicalGamerIndex[] gamers = { LogicalGamerIndex.One, LogicalGamerIndex.Two, LogicalGamerIndex.Three, LogicalGamerIndex.Four };
            foreach (LogicalGamerIndex gamer in gamers)
            {
                int i = (int)gamer;
                charactericons.Add(new CharacterSelectIcon(this, Vector2.Zero, Global.playergamertag[i], (ValtaRaMember)Global.playercharacter[i], gamer));
            }
        }

        /// <summary>
        /// Closes the screen once at least one player has joined and every joined player is
        /// ready; the icons then stop taking input.
        /// </summary>
        public void TestIfPlayersAreReady()
        {
            bool anyactive = false;
            foreach (CharacterSelectIcon icon in charactericons)
            {
                if (!icon.isActive)
                    continue;
                anyactive = true;
                if (!icon.IsReady)
                    return;
            }
            if (!anyactive)
                return;

            foreach (CharacterSelectIcon icon in charactericons)
            {
                icon.AllReady = true;
            }
            Quit();
        }

        /// <summary>
        /// Leaves the screen, keeping the fighters chosen so far.
        /// </summary>
        public void Quit()
        {
            if (!viewmoveon)
                return;
            viewmoveon = false;
            ExitScreen();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            foreach (CharacterSelectIcon icon in charactericons)
            {
                icon.Update();
            }
        }

        /// <summary>
        /// Four panels across the title-safe area, sliding in from the right with the transition.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            Viewport viewport = ScreenManager.GraphicsDevice.Viewport;
            Rectangle titlesafearea = viewport.TitleSafeArea;
            int slide = (int)(TransitionPosition * viewport.Width);
            int panelwidth = titlesafearea.Width / 4;
            int panelheight = Math.Min(600, titlesafearea.Height);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, viewport.Width, viewport.Height), new Rectangle(1, 0, 1, 1), Color.Black * 0.6f * TransitionAlpha);

            for (int i = 0; i < charactericons.Count; i++)
            {
                Vector2 position = new Vector2(titlesafearea.X + panelwidth * i + slide, Global.ForcedTitleSafeAreaY + 20);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)position.X + 5, (int)position.Y, panelwidth - 10, panelheight), new Rectangle(1, 0, 1, 1), Color.Black * 0.8f);
                charactericons[i].Color = Color.Yellow;
                charactericons[i].Draw(gameTime, spriteBatch, position, panelwidth);
            }

            spriteBatch.End();
        }
    }
}

/*
 * Pause-menu overlay that shows each player's move icons in four boxed columns and slides in from
 * the right edge and back out. Update advances the slide offset and updates every icon, and Draw
 * renders the backdrop, the columns, the icons and a control-prompt bar, all shifted by that
 * offset. Choosing either menu entry or cancelling clears ViewMoveOn, which reverses the slide,
 * and the screen exits itself once the overlay is back off screen. LoadContent must run before
 * Update, since the slide target and all layout widths come from the title-safe area it captures.
 */
#region Using Statements
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace ValtaRa
{
    /// <summary>
    /// An overlay that slides in over the pause menu,
    /// showing the moves of each player.
    /// </summary>
    class ViewMoveScreen : MenuScreen
    {
        #region Initialization
        /// <summary>
        /// Created on the first LoadContent call and reused afterwards; the icons load their assets
        /// through it.
        /// </summary>
        ContentManager content;
        /// <summary>
        /// Captured once in LoadContent, so later viewport changes do not alter the slide target or
        /// the layout.
        /// </summary>
        Rectangle titlesafearea, viewport;
        
        /// <summary>
        /// Set in the constructor when none of the four logical gamers has a connected gamepad;
        /// DrawHUD then shows the ESC keyboard prompt instead of the gamepad button prompt.
        /// </summary>
        bool KeyBoardOnly=false;
        /// <summary>
        /// Slide progress. Content is drawn at x = titlesafearea.Width - overlayxcoordinate, so
        /// -250 places it past the right edge and titlesafearea.Width places it at x = 0.
        /// </summary>
        int overlayxcoordinate = -250;
        List<PlayerMoveIcon> playermoveicons = new List<PlayerMoveIcon>();
        /// <summary>
        /// True while the overlay slides in or stays open; once false, UpdateSlide moves it out and
        /// exits the screen.
        /// </summary>
        bool ViewMoveOn = true;
        /// <summary>
        /// Constructor.
        /// </summary>

        public ViewMoveScreen()
            : base("")
        {
            // Reads the gamepad state of all four logical gamers once, at construction, to choose
            // between keyboard and gamepad prompts.
            GamePadState gamestate0 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.One));
            GamePadState gamestate1 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Two));
            GamePadState gamestate2 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Three));
            GamePadState gamestate3 = GamePad.GetState(LogicalGamer.GetPlayerIndex(LogicalGamerIndex.Four));
            if (!gamestate0.IsConnected && !gamestate1.IsConnected && !gamestate2.IsConnected && !gamestate3.IsConnected)
            {
                KeyBoardOnly = true;
            }

            MenuEntry viewMoveEntry = new MenuEntry("View Moves");
            MenuEntry ReturnToPauseGameMenuEntry = new MenuEntry("Return To Pause");
            // Both entries use the same handler, so selecting either one starts the slide-out.
            viewMoveEntry.Selected += ReturnToPauseGameMenuEntrySelected;
            ReturnToPauseGameMenuEntry.Selected += ReturnToPauseGameMenuEntrySelected;

            // Add entries to the menu.
            MenuEntries.Add(viewMoveEntry);
            // The base title is empty, and these two entries are the menu's only items.
            MenuEntries.Add(ReturnToPauseGameMenuEntry);
        }

        /// <summary>
        /// Loads graphics content for this screen and creates a move icon for each player.
        /// </summary>
        public override void LoadContent()
        {
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");

            // Read here rather than in the constructor because ScreenManager is available only
            // once the screen has been added.
            titlesafearea = this.ScreenManager.GraphicsDevice.Viewport.TitleSafeArea;
            viewport = ScreenManager.GraphicsDevice.Viewport.Bounds;

            {
                // Creates one icon per slot for indices 0 to 3 of Global.playergamertag and
                // Global.playercharacter, so both arrays need at least four entries. The position
                // given here is (0, 0) because DrawHUD passes the real position on every draw.
                PlayerMoveIcon playermoveicon0 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[0], (ValtaRaMember)Global.playercharacter[0], LogicalGamerIndex.One);
                playermoveicons.Add(playermoveicon0);
                
                {
                    PlayerMoveIcon playermoveicon1 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[1], (ValtaRaMember)Global.playercharacter[1], LogicalGamerIndex.Two);
                    playermoveicons.Add(playermoveicon1);

                    {
                        PlayerMoveIcon playermoveicon2 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[2], (ValtaRaMember)Global.playercharacter[2], LogicalGamerIndex.Three);
                        playermoveicons.Add(playermoveicon2);

                        {
                            PlayerMoveIcon playermoveicon3 = new PlayerMoveIcon(content, new Vector2(0, 0), Global.playergamertag[3], (ValtaRaMember)Global.playercharacter[3], LogicalGamerIndex.Four);
                            playermoveicons.Add(playermoveicon3);
                        }
                    }
                }
            }
        }

        void ReturnToPauseGameMenuEntrySelected(object sender, PlayerIndexEventArgs e)
        {
            // Only flags the slide-out; the screen is removed later by UpdateSlide.
            ViewMoveOn = false;
            
        }

        #endregion

        /// <summary>
        /// Slides the overlay out when the player cancels.
        /// </summary>
        protected override void OnCancel(PlayerIndex playerIndex)
        {
            // Cancelling starts the same slide-out as the menu entries.
            ViewMoveOn = false;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            // The base update always gets false for coveredByOtherScreen, whatever value the
            // caller passes.
            base.Update(gameTime, otherScreenHasFocus, false);
            
            UpdateSlide(gameTime);
            foreach (PlayerMoveIcon p in playermoveicons)
            {
                p.Update();
                
            }
        }

        /// <summary>
        /// Moves the overlay 20 pixels per call. Sliding in, it is clamped at titlesafearea.Width:
        /// with a width of 1200 it goes from -250 to 1210 after 73 calls, which is clamped to 1200.
        /// Sliding out, it calls ExitScreen once the value is at or below -250, which is 73 calls
        /// from 1200. ExitScreen may be called on every later call until the screen is removed.
        /// </summary>
        public void UpdateSlide(GameTime gameTime)
        {
            if (ViewMoveOn)
                if (overlayxcoordinate < titlesafearea.Width)
                {
                    overlayxcoordinate+=20;
                    if (overlayxcoordinate > titlesafearea.Width)
                        overlayxcoordinate = titlesafearea.Width;
                }

            if (!ViewMoveOn)
                if (overlayxcoordinate > (-250))
                {
                    overlayxcoordinate-=20;
                    if (overlayxcoordinate <= -250)
                        ExitScreen();
                }
        }
        
        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
            // Scaling by 1 in x and y with zero translation leaves 2D positions unchanged.
            // Immediate mode draws sprites in call order, so later draws cover earlier ones, and
            // PointClamp keeps the stretched 1x1 texels sharp.
            Matrix scale2 = Matrix.CreateScale(new Vector3(1.0f, 1.0f, 0));
            Matrix translate2 = Matrix.CreateTranslation(0, 0, 0);

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null,scale2 * translate2);

            DrawHUD(gameTime, spriteBatch);
            spriteBatch.End();
        }

        /// <summary>
        /// Draws the hud.
        /// </summary>
        public void DrawHUD(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // Starts as the horizontal inset of the columns; the icon loop reuses it to hold each
            // column's x offset.
            int grey_scale = Global.ForcedTitleSafeAreaX - 10;
            Color linecolor = Color.Yellow;

            // One quarter of the title-safe width plus 5, so the four columns span slightly more
            // than that width. For a width of 1200 this is 305, giving 1220 in total.
            int fifthsizetitlesafe = titlesafearea.Width / 4 + 5;

            // Backdrop: one PixelSheet texel stretched to the viewport size, starting at the
            // sliding left edge.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate, 0, viewport.Width, viewport.Height), new Rectangle(1, 2, 1, 1), Color.White);

            int totalwidthforfivebox = fifthsizetitlesafe * 4;

            int whitesquareheight = 148;

            int blacksquareheight = 180 - whitesquareheight;

            // Black panel behind all four columns.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + grey_scale, 0, fifthsizetitlesafe * 4, viewport.Height), new Rectangle(1, 0, 1, 1), Color.Black);

            // Four equal columns after taking 80 pixels from the total width. For 1220 this gives
            // (1220 - 80) / 4 = 285.
            int boxwidth = (fifthsizetitlesafe * 4 - 80) / 4;
            int boxheight = 600;
            // The box height is capped at 600, or at the title-safe height when that is smaller.
            if (titlesafearea.Height < 600)
                boxheight = titlesafearea.Height;
            int boxheightoffset = 10;
            int count;
            for (count = 1; count < 5; count++)
            {
                // Left edge of column count within the panel: 16-pixel gaps plus the widths of
                // earlier columns. With boxwidth 285 this gives 16, 317, 618 and 919.
                int tempx = 16 * count + boxwidth * (count - 1);
                // Three nested rectangles: a translucent grey frame 5 pixels outside the box, a
                // 60% black fill, and an opaque black fill inset by 5.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(tempx - 5 + titlesafearea.Width - overlayxcoordinate + grey_scale, Global.ForcedTitleSafeAreaY + boxheightoffset - 5, boxwidth + 10, boxheight + 10), new Rectangle(1, 0, 1, 1), Color.Gray*0.4f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(tempx + titlesafearea.Width - overlayxcoordinate + grey_scale, Global.ForcedTitleSafeAreaY + boxheightoffset, boxwidth, boxheight), new Rectangle(1, 0, 1, 1), Color.Black*0.6f);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(tempx + titlesafearea.Width - overlayxcoordinate + 5 + grey_scale, Global.ForcedTitleSafeAreaY + boxheightoffset + 5, boxwidth - 10, boxheight - 10), new Rectangle(1, 0, 1, 1), Color.Black*1.0f);

                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + tempx + 10 + grey_scale, Global.ForcedTitleSafeAreaY + boxheightoffset + 5, boxwidth - 20, whitesquareheight), new Rectangle(1, 0, 1, 1), Color.Blue);
                // Source regions are half the destination width and height (74 to 148, 22 to 44),
                // so these header images are scaled up by two.
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(titlesafearea.Width - overlayxcoordinate + tempx + 10 + grey_scale, Global.ForcedTitleSafeAreaY + boxheightoffset + 5, boxwidth - 20, whitesquareheight), new Rectangle(404, 917, (boxwidth - 20) / 2, 74), Color.White);
                spriteBatch.Draw(Global.ScreenManager.ObjectSheet[2], new Rectangle(titlesafearea.Width - overlayxcoordinate + tempx + 10 + grey_scale, Global.ForcedTitleSafeAreaY + boxheightoffset + 5 + whitesquareheight, boxwidth - 20, 44), new Rectangle(404, 993, (boxwidth - 20) / 2, 22), Color.White);

                // A 60-pixel band at ForcedTitleSafeAreaY + 200, with yellow 4-pixel lines along
                // its top and bottom edges.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + tempx + 10 + grey_scale, Global.ForcedTitleSafeAreaY + 170 + 30, boxwidth - 20, 60), new Rectangle(3, 0, 1, 6), Color.White);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + tempx + 10 + grey_scale, Global.ForcedTitleSafeAreaY + 170 + 30, boxwidth - 20, 4), new Rectangle(1, 0, 1, 1), linecolor);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + tempx + 10 + grey_scale, Global.ForcedTitleSafeAreaY + 170 + 60 + 30, boxwidth - 20, 4), new Rectangle(1, 0, 1, 1), linecolor);

            }

            count = 1;
            foreach (PlayerMoveIcon playermoveicon in playermoveicons)
            {
                // Recomputes the same x as the column's box, so each icon lines up with its box.
                // Icons beyond the fourth would be placed to the right of the fourth box.
                grey_scale = 16 * count + boxwidth * (count - 1) + Global.ForcedTitleSafeAreaX - 10;
                playermoveicon.Color = Color.Yellow;
                // fifthsizetitlesafe is passed as the width argument.
                playermoveicon.Draw(gameTime, spriteBatch, new Vector2(titlesafearea.Width - overlayxcoordinate+grey_scale, Global.ForcedTitleSafeAreaY + 20), fifthsizetitlesafe);
                count++;
            }
            {
                float controls_total_height = 50;
                // Control-prompt bar, 40 pixels tall, sitting 94 pixels above the viewport bottom,
                // with yellow lines drawn just above and just below it.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (Int32)(viewport.Height - 44 - controls_total_height), fifthsizetitlesafe * 4 - 4, 40), new Rectangle(3, 0, 1, 4), Color.White);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (Int32)(viewport.Height - 44 - controls_total_height) - 4, fifthsizetitlesafe * 4 - 4, 4), new Rectangle(1, 0, 1, 1), linecolor);
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(titlesafearea.Width - overlayxcoordinate + Global.ForcedTitleSafeAreaX - 6, (Int32)(viewport.Height - 44 - controls_total_height) + 40, fifthsizetitlesafe * 4 - 4, 4), new Rectangle(1, 0, 1, 1), linecolor);

                //measure the width of the Exit and the View Moves

                //if PC
                if (KeyBoardOnly)
                {
                    Vector2 esctoexitsize;
                    // Measures both labels joined as one string and adds 240 pixels for the button
                    // glyph and spacing; the whole prompt is then centred in the title-safe width.
                    esctoexitsize = Global.ScreenManager.Font.MeasureString("ESC TO EXITVIEW MOVES");

                    float esctoexitwidth = esctoexitsize.X + 240;
                    float xposition = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - esctoexitwidth) / 2;

                    DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "ESC TO EXIT", new Vector2(titlesafearea.Width + xposition - overlayxcoordinate + 25, Global.ForcedTitleSafeAreaY + titlesafearea.Height - 30 - controls_total_height), Color.Yellow);
                    // The button sprite uses origin (10, 20), the bottom centre of its 20x20
                    // source, at scale 2, so it is 40x40 and its bottom sits on the given point.
                    // It is placed 180 pixels past the first label, and the second label starts 25
                    // pixels to its right.
                    spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + xposition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("ESC TO EXIT").X + 180, Global.ForcedTitleSafeAreaY + titlesafearea.Height - 5 - controls_total_height), new Rectangle(80, 20, 20, 20), Color.White, 0.0f, new Vector2(10, 20), 2, SpriteEffects.None, 1.0f);
                    DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + xposition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("ESC TO EXIT").X + 180 + 25, Global.ForcedTitleSafeAreaY + titlesafearea.Height - 30 - controls_total_height), Color.Yellow);

                }
                else
                {
                    Vector2 exittomenuesize;
                    // The gamepad prompt is centred the same way, but it starts with a button
                    // glyph and puts its text relative to viewport.Height instead of the
                    // title-safe area.
                    exittomenuesize = Global.ScreenManager.Font.MeasureString("EXITVIEW MOVES");

                    float esctoexitwidth = exittomenuesize.X + 240;
                    float xposition = Global.ForcedTitleSafeAreaX + (titlesafearea.Width - esctoexitwidth) / 2;

                    spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + xposition - overlayxcoordinate, viewport.Height - 5 - controls_total_height), new Rectangle(20, 0, 20, 20), Color.White, 0.0f, new Vector2(10, 20), 2, SpriteEffects.None, 1.0f);
                    DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "EXIT", new Vector2(titlesafearea.Width + xposition - overlayxcoordinate + 25, viewport.Height - 30 - controls_total_height), Color.Yellow);
                    spriteBatch.Draw(Global.ScreenManager.ButtonSheet, new Vector2(titlesafearea.Width + xposition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("EXIT").X + 180, viewport.Height - 5 - controls_total_height), new Rectangle(80, 20, 20, 20), Color.White, 0.0f, new Vector2(10, 20), 2, SpriteEffects.None, 1.0f);
                    DrawShadowedString(spriteBatch, Global.ScreenManager.Font, "VIEW MOVES", new Vector2(titlesafearea.Width + xposition - overlayxcoordinate + Global.ScreenManager.Font.MeasureString("EXIT").X + 180 + 25, viewport.Height - 30 - controls_total_height), Color.Yellow);

                }
            }
        }

        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy is drawn first, 1 pixel down and right, so the coloured text drawn
            // next covers all of it except the shadow edge.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
            
        }
    }
}

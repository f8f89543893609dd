/*
 * Draws a fight scene in passes and moves its camera. RenderBackground flattens the background
 * texture and the BackgroundImages into one 2048 by 400 texture, backgroundimage1, which
 * DrawRenderedBackground crops to the camera each frame, so RenderBackground has to run before the
 * first Draw. Draw calls ScrollCamera first, which updates cameraPosition and visiblescreen from
 * the live players' positions, then builds one zoom-and-translate matrix for its sprite batches:
 * background and scoreboard with the scene effect, then characters, objects, effects, foreground
 * and fade without it. DrawHud draws in screen space with its own untransformed batch.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace ValtaRa
{
    internal partial class FightScene : IDisposable
    {
        public void RenderBackground()
        {
            // A null effect makes Begin fall back to the default sprite shader for the flattening
            // pass.
            Effect t = null;
            // The 2048 by 400 target bounds the flattened background; anything drawn outside it is
            // lost, and the 400 height matches the source height cropped by DrawBackground and
            // DrawRenderedBackground.
            RenderTarget2D target = new RenderTarget2D(screenmanager.GraphicsDevice, 2048, 400);
            screenmanager.GraphicsDevice.SetRenderTarget(target);
            // Clearing to transparent leaves uncovered pixels see-through, so Layers drawn before
            // the cropped texture in DrawRenderedBackground still show in those areas.
            screenmanager.GraphicsDevice.Clear(Color.Transparent);


            // A z scale of 0 and a zero translation leave x and y unchanged, so each sprite lands
            // at its own coordinates on the target.
            Matrix matrix = Matrix.CreateScale(new Vector3(1, 1, 0)) * Matrix.CreateTranslation(0, 0, 0);
            screenmanager.SpriteBatchRenderer.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, t, matrix);

            // The name "none" means there is no single background texture and only the
            // BackgroundImages are flattened.
            if (background_name != "none")
            {
                // ContentManager.Load returns the cached asset for a name after its first load, so
                // repeated calls do not reload the file.
                background = Global.ScreenManager.FightSceneContentManager.Load<Texture2D>(background_name);
                screenmanager.SpriteBatchRenderer.Draw(background, new Vector2(0, 0), BackgroundColor);

            }

            foreach (BackgroundImage k in BackgroundImages)
            {
                // Passes false, where the per-frame DrawBackground passes true for the same
                // images.
                k.Draw(screenmanager.SpriteBatchRenderer, false);
            }

            screenmanager.SpriteBatchRenderer.End();
            // Unbinding the target sends later drawing back to the back buffer and ends rendering
            // into the target before its pixels are read.
            screenmanager.GraphicsDevice.SetRenderTarget(null);

            // Copying into a plain Texture2D keeps the picture after the render target is disposed
            // below.
            backgroundimage1 = new Texture2D(screenmanager.GraphicsDevice, target.Width, target.Height);
            Color[] backgroundimage2 = new Color[target.Height * target.Width];
            Color[] data = new Color[target.Height * target.Width];
            target.GetData<Color>(data);
            // Each pixel is copied to the same index i + j * Width, so backgroundimage2 ends up
            // equal to data.
            for (int j = 0; j < target.Height; j++)
            {
                for (int i = 0; i < target.Width; i++)
                {
                    backgroundimage2[i + j * target.Width] = data[i + j * target.Width];
                }
            }

            backgroundimage1.SetData<Color>(backgroundimage2);
            target.Dispose();
        }

        /// <summary>
        /// Draws the background live, loading the background texture and drawing each
        /// BackgroundImage every call, instead of reading the flattened backgroundimage1.
        /// </summary>
        void DrawBackground(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (Layer layer in Layers)
            {
                layer.Draw(gameTime, spriteBatch, level, cameraPosition, Color.White, backgroundzoom, 0);
            }

            // The camera offset is turned into texture pixels by dividing out both zooms:
            // cameraPosition 600, backgroundzoom 1.5 and FreeZoom 2 start the crop at x 200.
            int startX = (int)(cameraPosition / backgroundzoom / level.FreeZoom);
            int startY = 0;

            // The crop width is the viewport width in texture pixels; a 1280-wide viewport with
            // the same zooms gives 1280 / 2 / 1.5, truncated to 426.
            Rectangle source = new Rectangle(startX, startY, (int)(spriteBatch.GraphicsDevice.Viewport.Width / level.FreeZoom / backgroundzoom), 400);

            Vector2 origin = new Vector2(0, 0);

            // Draw's matrix maps x to x * FreeZoom - cameraPosition, so placing the crop at
            // cameraPosition / FreeZoom puts it at the screen's left edge: with 600 and 2, 300 * 2
            // - 600 = 0.
            Vector2 location = new Vector2(cameraPosition / level.FreeZoom, 0);


            if (background_name != "none")
            {
                background = Global.ScreenManager.FightSceneContentManager.Load<Texture2D>(background_name);
                // Under an Immediate batch the .98 depth has no effect, so call order decides what
                // covers what.
                spriteBatch.Draw(background, location, source, backgroundcolor, 0f, origin, backgroundzoom, SpriteEffects.None, .98F);
            }

            foreach (BackgroundImage bg in BackgroundImages)
            {
                bg.Draw(spriteBatch, true);
            }

            foreach (BackgroundObject bg in backgroundobjects)
            {
                bg.Draw(gameTime, spriteBatch);
            }
        }

        /// <summary>
        /// Same crop as DrawBackground, taken from backgroundimage1, so RenderBackground must have
        /// filled that texture first; background objects still draw live on top of it.
        /// </summary>
        void DrawRenderedBackground(GameTime gameTime, SpriteBatch spriteBatch)
        {
            foreach (Layer layer in Layers)
            {
                layer.Draw(gameTime, spriteBatch, level, cameraPosition, Color.White, backgroundzoom, 0);
            }

            Rectangle source = new Rectangle((int)(cameraPosition / backgroundzoom / level.FreeZoom), 0, (int)(spriteBatch.GraphicsDevice.Viewport.Width / level.FreeZoom / backgroundzoom), 400);

            Vector2 origin = new Vector2(0, 0);

            Vector2 location = new Vector2(cameraPosition / level.FreeZoom, 0);

            // Color.White keeps the flattened colours unchanged, since BackgroundColor was already
            // applied when RenderBackground drew the background.
            spriteBatch.Draw(backgroundimage1, location, source, Color.White, 0f, origin, backgroundzoom, SpriteEffects.None, .98F);

            foreach (BackgroundObject bg in backgroundobjects)
            {
                bg.Draw(gameTime, spriteBatch);
            }
        }

        /// <summary>
        /// The hand is turned off only once showhandtime has run out and the hand is no longer
        /// visible; while either still holds, it keeps counting down and drawing.
        /// </summary>
        void DrawForeground(GameTime gameTime, SpriteBatch spriteBatch)
        {
            if (hand.IsActive)
            {
                if (showhandtime <= 0 && hand.IsVisible == false)
                {
                    hand.IsActive = false;
                }
                else
                {
                    // showhandtime can go below zero here; the check above only needs it at or
                    // below zero.
                    showhandtime -= (float)(gameTime.ElapsedGameTime.TotalSeconds);

                    hand.Draw(gameTime, spriteBatch);
                }
            }

            foreach (ForegroundObject fo in foregroundobjects)
            {
                fo.Draw(gameTime, spriteBatch);
            }
        }

        /// <summary>
        /// Draws in world space inside Draw's first batch, so the box at (90, 35) stays fixed to
        /// the level rather than the screen. It reads BattedBalls[0] through [3], so that array
        /// needs at least four entries.
        /// </summary>
        void DrawScoreboard(SpriteBatch spriteBatch)
        {
            Color fontColor = Color.White;
            Vector2 location = new Vector2(90, 35);
            string text = "P1:" + BattedBalls[0].ToString();
            string text2 = "P2:" + BattedBalls[1].ToString();
            string text3 = "P3:" + BattedBalls[2].ToString();
            string text4 = "P4:" + BattedBalls[3].ToString();
            string text5 = "TIME:" + BattingTimer.ToString();

            // A 1 by 1 source from PixelSheet stretched to 80 by 30 makes a black box, starting 5
            // pixels up and left of the text.
            spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)location.X - 5, (int)location.Y - 5, 80, 30), new Rectangle(1, 1, 1, 1), Color.Black, 0f, new Vector2(0, 0), SpriteEffects.None, 9998f);

            // An origin of one measured line height lifts each string by a full line before the
            // 0.25 scale, so each location marks the text's bottom; rows sit 8 pixels apart, P3
            // and P4 50 pixels right, the time at y + 24.
            spriteBatch.DrawString(Global.ScreenManager.Font, "SCOREBOARD", location + new Vector2(10, 0), fontColor, 0f, new Vector2(0f, Global.ScreenManager.Font.MeasureString(text).Y), 0.25f, SpriteEffects.None, 9999f);
            spriteBatch.DrawString(Global.ScreenManager.Font, text, location + new Vector2(0, 8), fontColor, 0f, new Vector2(0f, Global.ScreenManager.Font.MeasureString(text).Y), 0.25f, SpriteEffects.None, 9999f);
            spriteBatch.DrawString(Global.ScreenManager.Font, text2, location + new Vector2(0, 16), fontColor, 0f, new Vector2(0f, Global.ScreenManager.Font.MeasureString(text2).Y), 0.25f, SpriteEffects.None, 9999f);
            spriteBatch.DrawString(Global.ScreenManager.Font, text3, location + new Vector2(50, 8), fontColor, 0f, new Vector2(0f, Global.ScreenManager.Font.MeasureString(text3).Y), 0.25f, SpriteEffects.None, 9999f);
            spriteBatch.DrawString(Global.ScreenManager.Font, text4, location + new Vector2(50, 16), fontColor, 0f, new Vector2(0f, Global.ScreenManager.Font.MeasureString(text4).Y), 0.25f, SpriteEffects.None, 9999f);
            spriteBatch.DrawString(Global.ScreenManager.Font, text5, location + new Vector2(10, 24), fontColor, 0f, new Vector2(0f, Global.ScreenManager.Font.MeasureString(text5).Y), 0.25f, SpriteEffects.None, 9999f);
        }

        public void Draw(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // ScrollCamera runs first so the matrix below and anything reading visiblescreen use
            // this frame's camera.
            ScrollCamera(spriteBatch.GraphicsDevice.Viewport);

            // Scale then translate: a world point x ends up at x * FreeZoom - cameraPosition, so
            // cameraPosition is measured in zoomed screen pixels.
            Matrix matrix = Matrix.CreateScale(new Vector3(level.FreeZoom, level.FreeZoom, 0)) * Matrix.CreateTranslation(-cameraPosition, -cameraPositionY, 0);
            // Only this first batch carries the scene effect; it covers the background and the
            // scoreboard.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, effect, matrix);

            DrawRenderedBackground(gameTime, spriteBatch);

            // A scene of type 59 also shows the batting scoreboard.
            if (type == 59)
            {
                DrawScoreboard(spriteBatch);
            }


            spriteBatch.End();

            // The second batch reuses the matrix without the effect. Immediate mode draws in call
            // order, so each later list covers the earlier ones, ending with the foreground and
            // the fade.
            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);

            foreach (Player p in players)
            {
                p.Draw(gameTime, spriteBatch);
            }

            foreach (AICharacter p in aicharacters)
            {
                p.Draw(gameTime, spriteBatch);
            }

            // With TheyLiveVisionOn, persons of type 180, 179 or 115 draw through Draw and every
            // other person through Draw2.
            if (TheyLiveVisionOn)
            {
                foreach (Person p in persons)
                {
                    if (p.Type == 180 || p.Type == 179 || p.Type == 115)
                    {
                        p.Draw(gameTime, spriteBatch);
                        continue;
                    }
                    else
                    {
                        p.Draw2(gameTime, spriteBatch);
                        continue;
                    }
                }
            }
            else
            {
                foreach (Person p in persons)
                {
                    p.Draw(gameTime, spriteBatch);
                }
            }

            foreach (Object o in objects)
            {
                o.Draw(gameTime, spriteBatch);
            }

            foreach (Drone d in drones)
            {
                d.Draw(gameTime, spriteBatch);
            }

            foreach (Trap t in traps)
            {
                t.Draw(gameTime, spriteBatch);
            }

            foreach (Projectile p in projectiles)
            {
                p.Draw(gameTime, spriteBatch);
            }

            foreach (Particle p in particles)
            {
                p.Draw(gameTime, spriteBatch);
            }

            foreach (Loot l in loot)
            {
                l.Draw(gameTime, spriteBatch);
            }

            foreach (DamagePoints dp in damagepoints)
            {
                dp.Draw(gameTime, spriteBatch);
            }

            DrawForeground(gameTime, spriteBatch);

            // numOfFrames is raised once per Draw call.
            numOfFrames += 1;

            if (isfading)
            {
                // The fade rectangle starts at the camera's world position, is ViewportBounds in
                // size with 10 extra pixels of height, and uses myAlpha for all four colour
                // channels.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle((int)(this.cameraPosition / level.FreeZoom), (int)(this.cameraPositionY / level.FreeZoom), this.ViewportBounds.Width, this.ViewportBounds.Height + 10), new Rectangle(1, 1, 1, 1), new Color(myAlpha, myAlpha, myAlpha, myAlpha), 0f, new Vector2(0f, 0f), SpriteEffects.None, 9999f);
            }

            spriteBatch.End();

            spriteBatch.Begin(SpriteSortMode.Immediate, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, matrix);

            spriteBatch.End();
        }

        /// <summary>
        /// Font and bar textures used by DrawHud; lifebarred is drawn through source rectangles as
        /// a plain filled bar.
        /// </summary>
        private SpriteFont hudFont;
        private Texture2D lifebaroutline;
        private Texture2D lifebaroutlineboss; //boss outline
        private Texture2D lifebarred; // just a rectangle
        private Texture2D lifebarblue;
        /// <summary>
        /// DrawHud indexes these labels by player position, so they cover at most four players.
        /// </summary>
        private string[] Hudlabels = { "Player 1:", "Player 2:", "Player 3:", "Player 4:" };      //player labels for score
        private string[] Messages = { "LEVEL COMPLETE!", "LEVEL FAILED" };

        /// <summary>
        /// DrawHud reads row 0 and cycles its four columns while a special is engaged.
        /// </summary>
        private readonly Color[,] flashColors = 
        {   {Color.Yellow, Color.White, Color.Green, Color.White},  // P1 Color
            {Color.Blue, Color.Yellow, Color.Teal, Color.White},     // P2 Color
        };

        //creates a player hud  with name and score
        public void DrawHud(GameTime gameTime, SpriteBatch spriteBatch)
        {
            // A default Begin has no matrix and uses deferred sorting, so the HUD is in screen
            // pixels and drawn in call order when End runs.
            spriteBatch.Begin();
            Rectangle titleSafeArea = viewport.TitleSafeArea;
            Vector2 hudLocation = new Vector2(titleSafeArea.X, titleSafeArea.Y);
            Vector2 center = new Vector2(titleSafeArea.X + titleSafeArea.Width / 2.0f, titleSafeArea.Y + titleSafeArea.Height / 2.0f);
            string labelText = "Player 1: ";
            string Totalscore = labelText + level.Score;
            //set the HUD color
            Color hudColor = Color.White;
            
            // HUD content appears only in the fight state; in any other state the batch begins and
            // ends empty.
            if (level.CurrentState == GameState.fight)
            {
                // The bars stay while LetterBoxDepth is above zero even after LetterBoxOn goes
                // off. Each bar is that fraction of the viewport height: at 720 pixels and depth
                // 0.1, 72-pixel bars at the top and at y 648.
                if (LetterBoxOn || LetterBoxDepth > 0)
                {
                    spriteBatch.Draw(lifebarred, new Vector2(0, 0), new Rectangle(0, 0, viewport.Width, (int)((float)viewport.Height * LetterBoxDepth)), Color.Black, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f);
                    spriteBatch.Draw(lifebarred, new Vector2(0, viewport.Height - (((float)viewport.Height) * LetterBoxDepth)),
                                     new Rectangle(0, 0, viewport.Width, (int)((float)viewport.Height * LetterBoxDepth)), Color.Black, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f);

                    if (DialogOn)
                    {
                        float size = hudFont.MeasureString(DialogToDisplay).X;
                        float textheight = hudFont.MeasureString(DialogToDisplay).Y;
                        // The dialog line is centred horizontally and sits one text height below
                        // the top edge of the bottom bar.
                        DrawShadowedString(spriteBatch, hudFont, DialogToDisplay, new Vector2(viewport.Width / 2 - size / 2.0f, viewport.Height - (viewport.Height) * LetterBoxDepth + textheight), hudColor);
                    }
                }
                // Player i's column starts i quarters across the title-safe width; with a
                // 1200-wide safe area, i = 1 starts 300 pixels in.
                for (int i = 0; i < Players.Count; i++)
                {
                    // A player who is not playing is deactivated, which turns his HUD off.
                    if (!Players[i].DrawHud)
                        continue;
                    DrawShadowedString(spriteBatch, hudFont, Hudlabels[i], hudLocation + new Vector2(((titleSafeArea.Width / 4) * i), 0), hudColor);
                    // The bars sit 1.2 line heights below the label; the red health bar is Health
                    // pixels wide and 10 tall, inset 2 pixels into the outline.
                    float textheight = hudFont.MeasureString(Totalscore).Y;

                    //lifeback outline

                    spriteBatch.Draw(lifebaroutline, hudLocation + new Vector2(((titleSafeArea.Width / 4) * i), textheight * 1.2f), Color.White);

                    // lifeback red
                    spriteBatch.Draw(lifebarred, hudLocation + new Vector2(((titleSafeArea.Width / 4) * i) + 2, 2 + (textheight * 1.2f)), new Rectangle(0, 0, (int)Players[i].Health, 10), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.98f);
                    //playerhealth top

                    Color dispColor = Color.White;
                    // While engaged, the special bar steps through flashColors row 0 twenty times
                    // a second: at 2.1 seconds total, (2.1 + 1) * 20 = 62, and 62 % 4 = 2 selects
                    // Green.
                    if (Players[i].SpecialEngaged == true)
                    {
                        float tmp = (float)gameTime.TotalGameTime.TotalSeconds + 1;
                        tmp *= 20;
                        int flashCount = ((int)tmp) % 4;
                        dispColor = flashColors[0, flashCount];
                    }
                    // The special bar is Special pixels wide and sits 12 pixels below the health
                    // bar.
                    spriteBatch.Draw(lifebarblue, hudLocation + new Vector2(((titleSafeArea.Width / 4) * i) + 2, 14 + (textheight * 1.2f)), new Rectangle(0, 0, (int)Players[i].Special, 10), dispColor, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.98f);
                    //player special bottom


                }

                // Both messages are centred at 30% of the safe area's height, and IsComplete and
                // IsFailed are checked independently of each other.
                if (IsComplete)
                {
                    DrawShadowedString(spriteBatch, hudFont, Messages[0], hudLocation + new Vector2(titleSafeArea.Width / 2 - hudFont.MeasureString(Messages[0]).X / 2, titleSafeArea.Height * .3f), Color.Lime);
                }

                if (IsFailed)
                {
                    DrawShadowedString(spriteBatch, hudFont, Messages[1], hudLocation + new Vector2(titleSafeArea.Width / 2 - hudFont.MeasureString(Messages[1]).X / 2, titleSafeArea.Height * .3f), Color.Lime);
                }
                
                if (IsBossActive)
                {
                    // Scales boss health to a bar of 0 to 100 pixels. For example, 30 out of 120
                    // health gives 25 pixels.
                    // An AICharacter boss is WhoIsBossAICharacter, with IsBossPerson off.
                    float boss = IsBossPerson ? WhoIsBoss.Health * 100 / WhoIsBoss.MaxHealth : WhoIsBossAICharacter.Health * 100 / WhoIsBossAICharacter.MaxHealth;
                    // The boss bar starts at the safe area's horizontal centre, 50 pixels above
                    // its bottom, and the fill is tinted BossHudColor.
                    spriteBatch.Draw(lifebaroutlineboss, hudLocation + new Vector2(titleSafeArea.Width / 2, titleSafeArea.Height - 50), Color.White);
                    spriteBatch.Draw(lifebarred, hudLocation + new Vector2((titleSafeArea.Width / 2) + 2, 2 + (titleSafeArea.Height - 50)), new Rectangle(0, 0, (int)boss, 10), BossHudColor, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.98f);
                    DrawShadowedString(spriteBatch, hudFont, "Boss", hudLocation + new Vector2((titleSafeArea.Width / 2) + 15, 4 +(titleSafeArea.Height - 25)), hudColor);

                }
                if (CountdownTimerOn)
                {
                    // hudLocation already holds titleSafeArea.Y, so this y adds it a second time
                    // before the 29-pixel offset.
                    DrawShadowedString(spriteBatch, hudFont, ":" + CountdownTimer.ToString(), hudLocation + new Vector2((titleSafeArea.Width / 2) + 15, 4 + (titleSafeArea.Y + 25)), hudColor);

                }
            }
            spriteBatch.End();
        }


        //draw font function
        private void DrawShadowedString(SpriteBatch spriteBatch, SpriteFont font, string value, Vector2 position, Color color)
        {
            // The black copy, one pixel down and right, is drawn first so the coloured copy drawn
            // second lands on top.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

        /// <summary>
        /// Moves the camera sideways toward the average x of the live players, keeping them inside
        /// a dead zone in the title-safe area, then sets the vertical position and records
        /// visiblescreen. It needs at least one entry in liveplayers, since it divides by the count
        /// and reads liveplayers[0].
        /// </summary>
        private void ScrollCamera(Viewport viewport)
        {
            // The view size in world units; at FreeZoom 2 a 1280 by 720 viewport covers 640 by
            // 360.
            float viewWidth = viewport.Width / level.FreeZoom;
            float viewHeight = viewport.Height / level.FreeZoom;

            // The title-safe area shifted by the camera and converted to world units; this local
            // hides the field of the same name, whose size it takes.
            Rectangle titlesafearea = new Rectangle(
                (int)((Global.ForcedTitleSafeAreaX + this.cameraPosition) / level.FreeZoom),
                (int)((Global.ForcedTitleSafeAreaY + this.cameraPositionY) / level.FreeZoom),
                (int)(this.titlesafearea.Width / level.FreeZoom),
                (int)(this.titlesafearea.Height / level.FreeZoom));

            float tempY = viewHeight * 0.35f;

            // The dead zone spans the middle half of the safe area, narrowed from the right by
            // twice letterboxdepth: a 640-wide area at x 0 with depth 0 gives margins 160 and 480.
            float cameraLeftMarginx = titlesafearea.X + titlesafearea.Width * 0.25f;
            float cameraRightMarginx = titlesafearea.X + titlesafearea.Width - titlesafearea.Width * (0.25f + this.letterboxdepth * 2);

            // Vertical margins sit 35% of the view height in from the top and from the bottom.
            float cameraLeftMarginy = this.cameraPositionY + tempY;
            float cameraRightMarginy = this.cameraPositionY + viewHeight - tempY;

            float cameraMovementx = 0.0f;

            // A locked camera keeps both positions and only refreshes visiblescreen.
            if (cameralocked == true)
            {
                visiblescreen = new Rectangle((int)(cameraPosition / level.FreeZoom), (int)(cameraPositionY / level.FreeZoom), (int)(viewport.Width / level.FreeZoom), (int)(viewport.Height / level.FreeZoom));

                return;
            }

            float averagex = 0;
            for (int i = 0; i < liveplayers.Count; i++)
            {
                averagex += players[liveplayers[i]].Position.X;
            }
            averagex = averagex / liveplayers.Count;

            float avgx = averagex;
            // Left of the zone with several players, the camera holds still if the rightmost
            // player is past the safe area's right edge; otherwise the larger of two negative
            // gaps, the one nearer zero, is taken so that player stays in view.
            if (avgx < cameraLeftMarginx)
            {
                if (liveplayers.Count > 1)
                {
                    float maxx;

                    maxx = players[liveplayers[0]].Position.X;

                    foreach (int p in liveplayers)
                    {
                        if (players[p].Position.X > maxx)
                        {
                            maxx = players[p].Position.X;
                        }
                    }

                    if (titlesafearea.X + titlesafearea.Width < maxx)
                    {
                        cameraMovementx = 0;
                    }
                    else
                    {
                        cameraMovementx = MathHelper.Max(avgx - cameraLeftMarginx, maxx - (titlesafearea.X + titlesafearea.Width));
                    }

                }
                else
                {
                    // A single player moves the camera by his full distance past the margin.
                    cameraMovementx = players[liveplayers[0]].Position.X - cameraLeftMarginx;
                }
            }
            else if (avgx > cameraRightMarginx)
            {
                if (liveplayers.Count > 1)
                {
                    float minx;

                    minx = players[liveplayers[0]].Position.X;

                    foreach (int p in liveplayers)
                    {
                        if (players[p].Position.X < minx)
                        {
                            minx = players[p].Position.X;
                        }
                    }

                    if (titlesafearea.X > minx)
                    {
                        cameraMovementx = 0;
                    }
                    else
                    {
                        // Mirrors the left case: the smaller gap keeps the leftmost player inside
                        // the safe area, and a negative result is set to zero.
                        cameraMovementx = MathHelper.Min(avgx - cameraRightMarginx, minx - titlesafearea.X);
                        if (cameraMovementx < 0)
                        {
                            cameraMovementx = 0;
                        }
                    }

                }
                else
                {
                    cameraMovementx = players[liveplayers[0]].Position.X - cameraRightMarginx;
                }
            }

            float cameraMovementy = 0.0f;
            // Vertical tracking follows only the first live player.
            if (players[liveplayers[0]].Position.Y * level.FreeZoom < cameraLeftMarginy)
            {
                cameraMovementy = players[liveplayers[0]].Position.Y - cameraLeftMarginy;
            }
            else if (players[liveplayers[0]].Position.Y * level.FreeZoom > cameraRightMarginy)
            {
                cameraMovementy = players[liveplayers[0]].Position.Y - cameraRightMarginy;
            }

            // Outside a fade, movement is capped at 4 world units per frame with several players
            // and at 6 with one; during a fade the full distance is taken at once.
            if (isfading == false)
            {
                if (liveplayers.Count > 1)
                {
                    if (cameraMovementx > 4.0f)
                        cameraMovementx = 4.0f;
                    if (cameraMovementx < -4.0f)
                        cameraMovementx = -4.0f;
                }
                else
                {
                    if (cameraMovementx > 6.0f)
                        cameraMovementx = 6.0f;
                    if (cameraMovementx < -6.0f)
                        cameraMovementx = -6.0f;
                }
            }

            float cameraMax = (float)((this.PlayerProgressLine - viewWidth) * level.FreeZoom);
            float cameraMin = 0f;
            if (CameraBoundMovesRight)
            {
                // When CameraBoundMovesRight, the left bound follows boundaries[2].x, so the
                // camera cannot scroll back past it.
                cameraMin = (float)(boundaries[2].x * level.FreeZoom);
            }
            // Movement is in world units and is scaled to zoomed pixels before clamping.
            cameraPosition = MathHelper.Clamp(this.cameraPosition + cameraMovementx * level.FreeZoom, cameraMin, cameraMax);
            
            // The vertical position is set outright from CameraOffsetY plus shake.
            this.cameraPositionY = this.CameraOffsetY + shake;
            this.visiblescreen = new Rectangle((int)(cameraPosition / level.FreeZoom), (int)(cameraPositionY / level.FreeZoom), (int)(viewport.Width / level.FreeZoom), (int)(viewport.Height / level.FreeZoom));
        }


    }
}

/*
 * Runs a timed intro sequence and then hands off to the next screen. Update steps an integer state
 * from 0 to 9 on millisecond countdowns: three hit sounds with matching text, a scream, a text
 * fade-out, a fade-in from black, a two-copy background scroll, a title zoom, a one-time spawn of
 * the main menu or press-start screen with music, and an audio fade once this screen starts
 * transitioning off. Draw reads only the fields that Update writes, plus the base TransitionAlpha,
 * and never changes state. LoadContent must run before Draw because the five animations are
 * created there.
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
    class BackgroundScreen : GameScreen
    {
        /// <summary>
        /// Created once in LoadContent and released in UnloadContent.
        /// </summary>
        ContentManager content;

        Texture2D bee1;
        Texture2D bee2;
        Texture2D bee3;
        Texture2D bee4;
        Texture2D bee5;


        CharacterAnimation animationDK;
        CharacterAnimation animationBEE;
        CharacterAnimation animationSTRD;
        CharacterAnimation animationHELLA;
        CharacterAnimation animationMILK;

        /// <summary>
        /// Chooses which screen state 8 adds: true adds MainMenuScreen and false adds
        /// PressStartScreen.
        /// </summary>
        bool LoadMainMenuScreen = false;

        bool StopMusic = false;

        /// <summary>
        /// Shared by two fades: it dims the hit texts in state 4, and it sets the opacity of the
        /// full-screen black overlay from state 5 onward.
        /// </summary>
        float FadeAlpha = 1.0f;

        bool startmusicfade = false;

        /// <summary>
        /// Ranges from 0 to the viewport width and moves both background copies and both character
        /// groups during state 6.
        /// </summary>
        int xscrolloffset = 0;

        /// <summary>
        /// Toggles bouncestate between 0 and 1 every 300 ms, which picks one of two source frames
        /// for the large sprite drawn near pos2.
        /// </summary>
        float bouncetimer = 300;
        int bouncestate = 0;

        /// <summary>
        /// Intro step from 0 to 9; each branch in Update advances it at most once per call.
        /// </summary>
        int state = 0;
        int titleframe = 0;
        /// <summary>
        /// Measured in seconds, unlike the millisecond timers. The initial 5 holds titletransition
        /// at 1 for the first five seconds.
        /// </summary>
        float titleframetimer = 5;
        float titletimerspeed = .03f;
        float titletransition = 1f;
        /// <summary>
        /// Direction of titletransition, either -1 or +1, flipped each time it hits 0 or 1.
        /// </summary>
        int titlefadein = -1;
        int titleysource = 0;

        /// <summary>
        /// Millisecond countdown reused by states 0 to 6, and reloaded with a different length at
        /// each step.
        /// </summary>
        float introtimer = 1000;
        float titletimer = .1f;
        /// <summary>
        /// Scales the title from 0, where it has zero size and is invisible, up to about 1 in state
        /// 7.
        /// </summary>
        float titlezoom = 0;
        /// <summary>
        /// Both transition times are half a second; the base screen derives TransitionAlpha from
        /// them, and Draw and state 9 read that value.
        /// </summary>
        public BackgroundScreen(bool showmainmenu)
        {
            LoadMainMenuScreen = showmainmenu;

            TransitionOnTime = TimeSpan.FromSeconds(.5);
            TransitionOffTime = TimeSpan.FromSeconds(.5);
        }

        public override void LoadContent()
        {
            // The null check keeps a repeated LoadContent from creating a second manager.
            if (content == null)
                content = new ContentManager(ScreenManager.Game.Services, "Content");




            animationDK = new CharacterAnimation(content, 6,0,true,0);
            animationBEE = new CharacterAnimation(content,6,2,true,15);
            animationSTRD = new CharacterAnimation(content,6,1,true,13);
            animationHELLA = new CharacterAnimation(content, 6, 3, true, 14);
            animationMILK = new CharacterAnimation(content, 6, 13, true, 16);
        }

        public override void UnloadContent()
        {
            content.Unload();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for coveredByOtherScreen, so the base update always treats this screen
            // as uncovered, even after state 8 places another screen on top of it.
            base.Update(gameTime, otherScreenHasFocus, false);

            // ElapsedGameTime.Milliseconds is the whole-millisecond part only, so each millisecond
            // countdown here drops sub-millisecond time every frame.
            bouncetimer -= gameTime.ElapsedGameTime.Milliseconds;

            if (bouncetimer <= 0)
            {
                if (bouncestate == 0)
                    bouncestate = 1;
                else
                    bouncestate = 0;
                bouncetimer = 300;
            }


            // Clamping at 0 makes the equality test below reliable even when a frame overshoots
            // the remaining time.
            titleframetimer = Math.Max(0, titleframetimer - (float)gameTime.ElapsedGameTime.TotalSeconds);

            if (titleframetimer == 0)
            {
                titleframetimer = titletimerspeed;
                // Uses titletransition from before this step, so the strip source lags the strip
                // position by one step. The range is 0 to 105; for example, 0.5 gives 52.
                titleysource = (int)(105 * titletransition);

                // One step every 0.03 s. Going from 1 to below 0 takes 34 steps of 0.03, about a
                // second, and the value is then clamped to 0.
                titletransition += (titlefadein * .03f);

                // At the bottom the value is clamped, the direction reverses, and the sweep pauses
                // 3 s. At the top it pauses 5 s instead.
                if (titletransition < 0)
                {
                    titletransition = 0;
                    titlefadein *= -1;
                    titleframetimer = 3;
                }
                if (titletransition > 1)
                {
                    titletransition = 1;
                    titlefadein *= -1;
                    titleframetimer = 5;
                }
            }


            // Timeline: state 0 waits 1000 ms, then states 1, 2 and 3 each last 300 ms and each
            // plays a sound as it ends; the three hit texts appear one per state in Draw.
            if (state == 0)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[1], .5f * Global.SoundEffectsVolume * 1.0f, 0.0f, 0.0f, false, false, false, false);
                    state = 1;
                    introtimer = 300;
                }
            }
            else if (state == 1)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[3], .5f * Global.SoundEffectsVolume * 1.0f, 0.0f, 0.0f, false, false, false, false);
                    state = 2;
                    introtimer = 300;
                }
            }
            else if (state == 2)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[4], .5f * Global.SoundEffectsVolume * 1.0f, 0.0f, 0.0f, false, false, false, false);
                    state = 3;
                    introtimer = 300;
                }
            }
            else if (state == 3)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (introtimer <= 0)
                {
                    // The scream leads into state 4 and resets FadeAlpha to full for the text
                    // fade.
                    Global.ScreenManager.PlaySound(Global.ScreenManager.screamsound, .5f * Global.SoundEffectsVolume, 0.0f, 0.0f, false, false, false, false);
                    state = 4;
                    introtimer = 2000;
                    FadeAlpha = 1.0f;
                }
            }
            else if (state == 4)
            {
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;
                if (FadeAlpha > 0.0f)
                    FadeAlpha = FadeAlpha = FadeAlpha - (gameTime.ElapsedGameTime.Milliseconds * .0005f);
                if (FadeAlpha < 0.0f)
                    FadeAlpha = 0.0f;
                if (introtimer <= 0)
                {
                    state = 5;
                    introtimer = 2000;
                    // FadeAlpha is reset to 1 here so state 5 starts under a fully black overlay,
                    // which then fades out to reveal the scene.
                    FadeAlpha = 1.0f;
                }
            }
            else if (state == 5)
            {

                introtimer -= gameTime.ElapsedGameTime.Milliseconds;

                if (FadeAlpha > 0.0f)
                    FadeAlpha = FadeAlpha = FadeAlpha - (gameTime.ElapsedGameTime.Milliseconds * .0005f);

                if (FadeAlpha < 0.0f)
                    FadeAlpha = 0.0f;

                if (introtimer <= 0)
                {
                    state = 6;
                    introtimer = 10;
                }

            }
            else if (state == 6)
            {
                // The viewport is read on every call, so the scroll target follows the current
                // width.
                Viewport viewmodel = ScreenManager.GraphicsDevice.Viewport;
                introtimer -= gameTime.ElapsedGameTime.Milliseconds;

                if (introtimer <= 0)
                {
                    // Adds 100 px every 10 ms, and Min keeps the equality test exact. For a width
                    // of 1280, the 13th step would give 1300, is clamped to 1280, and moves to
                    // state 7.
                    xscrolloffset = Math.Min(xscrolloffset + 100, viewmodel.Width);

                    if (xscrolloffset == viewmodel.Width)
                    {
                        state = 7;
                    }
                    else
                    {
                        introtimer = 10;
                    }



                }

            }
            else if (state == 7)
            {

                // titletimer starts at 0.1 ms, so the first zoom step happens on the first state-7
                // frame.
                titletimer -= gameTime.ElapsedGameTime.Milliseconds;

                if (titletimer <= 0)
                {
                    // Each step adds 0.1 every 10 ms, so the zoom reaches about 1 after roughly
                    // ten steps, or 100 ms.
                    titlezoom += .1f;
                    if (titlezoom < 1f)
                        titletimer = 10;
                    else
                    {
                        Global.ScreenManager.PlaySound(Global.ScreenManager.hitsounds[1], .5f * Global.SoundEffectsVolume * 1.0f, 0.0f, 0.0f, false, false, false, false);
                        state = 8;
                    }
                }

 
            }
            else if (state == 8)
            {

                // The state is set to 9 before the screens are added, so the add and the music
                // start happen only once.
                state = 9;
                if (LoadMainMenuScreen)
                {
                    ScreenManager.AddScreen(new MainMenuScreen(), null);
                }
                else
                {
                    ScreenManager.AddScreen(new PressStartScreen(), null);
                }
                Global.ScreenManager.PlayFightSceneMediaPlayerMusic(1);

            }
            else if (state == 9 && TransitionAlpha < 1f && !StopMusic)
            {

                // State 9 only acts after TransitionAlpha drops below 1, which happens once this
                // screen transitions off. The first such frame starts one fade-out at rate 0.02.
                // Below 0.1, every fade is stopped and StopMusic ends this branch for good.
                if (TransitionAlpha < .1f)
                {
                    Global.ScreenManager.StopAllAudioFades();
                    StopMusic = true;
                }
                else if (!startmusicfade)
                {
                    startmusicfade = true;
                    Global.ScreenManager.StartAudioFadeOut(.02f);
                }

            }

        }

        public override void Draw(GameTime gameTime)
        {
            SpriteBatch spriteBatch = ScreenManager.SpriteBatch;


            Viewport viewport = this.ScreenManager.GraphicsDevice.Viewport;

            var rect = new Rectangle(0, 0, viewport.Width, viewport.Height);
            var rect2 = new Rectangle(50, 100, viewport.Width - 100, viewport.Height - 200);

            int titlewidth = (int)(viewport.Width * .75f * titlezoom);
            int titleheight = (int)(viewport.Height * .4f * titlezoom);

            // These sizes are used as the on-screen title size, scaled by zoom: 384x312 at zoom 1,
            // or 192x156 at zoom 0.5.
            int titlesourcewidth = (int)(384 * titlezoom);
            int titlesourceheight = (int)(312 * titlezoom);

            var titleRectSource = new Rectangle((int)(viewport.Width * .5f - titlewidth * .5f), 50, titlewidth, titleheight);


            // Centers the title horizontally, 50 px from the top. For a width of 1280 at zoom 1, x
            // = 640 - 192 = 448.
            var titleRectSource2 = new Rectangle((int)(viewport.Width * .5f - titlesourcewidth * .5f), 50, titlesourcewidth, titlesourceheight);


            Matrix transform = Matrix.CreateScale(new Vector3(1f,1f,1f)) * Matrix.CreateTranslation(0f, 0f, 0.0f);

            // PointClamp keeps scaled-up sprite pixels hard-edged instead of blurred.
            spriteBatch.Begin(SpriteSortMode.BackToFront,
                              BlendState.AlphaBlend,
                              SamplerState.PointClamp,
                              null,
                              null,
                              null,
                              transform);



            // Before state 5 only the hit texts are drawn. Each text appears once its state is
            // reached and dims with FadeAlpha during state 4.
            if (state < 5)
            {
                if (state >= 1)
                    spriteBatch.DrawString(Global.ScreenManager.Font, "POW!", new Vector2(viewport.Width / 2 - 50, viewport.Height / 2 - 50), Color.Yellow * FadeAlpha);
                if (state >= 2)
                    spriteBatch.DrawString(Global.ScreenManager.Font, "BAM!", new Vector2(viewport.Width / 2 + 25, viewport.Height / 2), Color.Yellow * FadeAlpha);
                if (state >= 3)
                    spriteBatch.DrawString(Global.ScreenManager.Font, "BOOM!", new Vector2(viewport.Width / 2, viewport.Height / 2 + 50), Color.Yellow * FadeAlpha);
            }
            else
            {

                // Two full-screen copies of the same source, one viewport width apart. At offset 0
                // the first fills the screen; as the offset grows to the width, the first slides
                // out right and the second slides in from the left.
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(xscrolloffset, 0, viewport.Width, viewport.Height), new Rectangle(1614, 712, 120 * 2, 120), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(-viewport.Width + xscrolloffset, 0, viewport.Width, viewport.Height), new Rectangle(1614, 712, 120 * 2, 120), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));




                // The frame is drawn only from state 7 on. It is 140 px wider on each side, 30 px
                // higher and 25 px lower than the title.
                if (state > 6)
                    spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(titleRectSource2.X - 140, titleRectSource2.Y - 30, titleRectSource2.Width + 280, titleRectSource2.Height + 55), new Rectangle(1814, 1280, 234, 105), Color.White * TransitionAlpha);

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, titleRectSource2, new Rectangle(1632, 1099, 128, 104), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));

                // A 22 px strip the width of the title. Its y runs from the top of the title at
                // titletransition 0 to the bottom at 1, and its opacity and source row follow the
                // same value.
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle(titleRectSource2.X, titleRectSource2.Y + (int)(titleRectSource2.Height * titletransition), titleRectSource2.Width, 22), new Rectangle(1503, 1099 + titleysource, 128, 12), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha) * titletransition);





                int size = 120;

                // This group starts one width to the left and arrives with the second background
                // copy. For a 1280x720 view, the end position is (128 + 60 + 50, 360 + 220) =
                // (238, 580).
                var pos = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * .1) + size / 2 + 50 - viewport.Width + xscrolloffset, (int)(spriteBatch.GraphicsDevice.Viewport.Height * .5) + size + 100);

                animationSTRD.transparency = TransitionAlpha;

                // Before each character, a 37x9 source is drawn at 4x (148x36) and half opacity,
                // offset by -50 and -30 from that character's position.
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos.X - 50, (int)pos.Y - 30, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);
                animationSTRD.Draw(gameTime, spriteBatch, pos, Color.White, SpriteEffects.FlipHorizontally, 0f, 6f);

                animationDK.transparency = TransitionAlpha;

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos.X + 130 - 50, (int)pos.Y + 60 - 30, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);

                animationDK.Draw(gameTime, spriteBatch, pos + new Vector2(130, 60), Color.White, SpriteEffects.FlipHorizontally, 0f, 6f);


                animationHELLA.transparency = TransitionAlpha;

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos.X - 100 - 50, (int)pos.Y + 80 - 30, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);

                animationHELLA.Draw(gameTime, spriteBatch, pos + new Vector2(-100, 80));

                animationBEE.transparency = TransitionAlpha;

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos.X + 25 - 50, (int)pos.Y + 130 - 30, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);

                animationBEE.Draw(gameTime, spriteBatch, pos + new Vector2(25, 130), Color.White, SpriteEffects.FlipHorizontally, 0f, 6f);


                // This group starts on screen and scrolls off to the right. With a width of 1280,
                // pos2.X goes from 238 to 1518.
                var pos2 = new Vector2((int)(spriteBatch.GraphicsDevice.Viewport.Width * .1) + size / 2 + 50 + xscrolloffset, (int)(spriteBatch.GraphicsDevice.Viewport.Height * .5) + size + 80);

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos2.X + 465, (int)pos2.Y + 60, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos2.X + 600, (int)pos2.Y + 35, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);
                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos2.X + 685, (int)pos2.Y + 65, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);
                // The 70x48 source rows at 649 and 699 alternate every 300 ms and are drawn at 6x,
                // as 420x288.
                if (bouncestate == 0)
                {
                    spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos2.X + 400, (int)pos2.Y - 188, 420, 288), new Rectangle(684, 649, 70, 48), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));
                }
                else
                {
                    spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos2.X + 400, (int)pos2.Y - 188, 420, 288), new Rectangle(684, 699, 70, 48), new Color(TransitionAlpha, TransitionAlpha, TransitionAlpha));
                }


                animationMILK.transparency = TransitionAlpha;

                spriteBatch.Draw(Global.ScreenManager.CutSceneSheet, new Rectangle((int)pos2.X + 330 - 50, (int)pos2.Y + 120 - 30, 148, 36), new Rectangle(1040, 656, 37, 9), Color.White * TransitionAlpha * .5f);
                animationMILK.Draw(gameTime, spriteBatch, pos2 + new Vector2(330, 120));

                // A full-screen black overlay stretched from a 1x1 source. It is opaque when state
                // 5 begins and stays invisible once FadeAlpha reaches 0.
                spriteBatch.Draw(Global.ScreenManager.PixelSheet, new Rectangle(0, 0, spriteBatch.GraphicsDevice.Viewport.Width, spriteBatch.GraphicsDevice.Viewport.Height), new Rectangle(1, 1, 1, 1), Color.Black * FadeAlpha);

            }



            spriteBatch.End();



        }
    }
}

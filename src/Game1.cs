using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace ValtaRa
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        private const int TargetFrameRate = 60;
        private const int numberOfLevels = 2;  //change this to alter number of levels
        public GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        public RenderTarget2D renderTarget;
        public RenderTarget2D backgroundrenderTarget;
        private SpriteFont hudFont;
        private Texture2D lifebaroutline;
        private Texture2D lifebaroutlineboss; //boss outline
        private Texture2D lifebarred; // just a rectangle
        private Texture2D lifebarblue;
        private int lasttenth;
        private int levelIndex = -1;
        public int levelSpeedCurve = 1000;
        private Level level;
        private string[] Hudlabels = { "Player 1:", "Player 2:", "Player 3:", "Player 4:" };      //player labels for score

        private FightScene fight;
        private int fightIndex = 4;
        private int totalScore = 0;
        private string[] Messages = { "LEVEL COMPLETE!", "LEVEL FAILED" };
        private int difficulty = 0;

        private AudioEngine engine;
        private WaveBank waveBank;
        private SoundBank soundBank;

        private readonly Color[,] flashColors = 
        {   {Color.Yellow, Color.White, Color.Green, Color.White},  // P1 Color
            {Color.Blue, Color.Yellow, Color.Teal, Color.White},     // P2 Color
        };


        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = true;
            // 166666 ticks of 100 ns is about 16.67 ms per frame, which matches the 60 frames per
            // second in TargetFrameRate.
            this.TargetElapsedTime = TimeSpan.FromTicks((long)166666);
        }

        protected override void Initialize()
        {
            engine = new AudioEngine("Content\\StreamSound.xgs");
            soundBank = new SoundBank(engine, "Content\\Sound Bank.xsb");
            waveBank = new WaveBank(engine, "Content\\Wave Bank.xwb", 0, 4);
            // The engine is updated once before the first cue, so the streaming wave bank can
            // prepare before the music starts.
            engine.Update();
            soundBank.PlayCue("loop2");

            renderTarget = new RenderTarget2D(GraphicsDevice, 500, 335);
            backgroundrenderTarget = new RenderTarget2D(GraphicsDevice, 2048, 400);

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            hudFont = Content.Load<SpriteFont>("Fonts/SpriteFont1");
            lifebaroutline = Content.Load<Texture2D>("Graphics/HUD/lifebaroutline2");
            lifebaroutlineboss = Content.Load<Texture2D>("Graphics/HUD/lifebaroutline1");
            lifebarred = Content.Load<Texture2D>("Graphics/HUD/lifebarred");
            lifebarblue = Content.Load<Texture2D>("Graphics/HUD/lifebargreen");

            LoadNextLevel();

        }

        protected override void UnloadContent()
        {

        }

        protected override void Update(GameTime gameTime)
        {
            // The Back button on the first gamepad quits the game.
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            {
                this.Exit();
            }

            // The audio engine has to be updated every frame for cues to keep playing.
            engine.Update();
            
            // Only one of the two scenes is updated per frame: the fight while the level is in the
            // fight state, otherwise the level.
            if (level.CurrentState == GameState.fight)
            {        
                fight.Update(gameTime);
            } else
            {
                level.Update(gameTime);
            }

            base.Update(gameTime);
        }
        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            if (level.CurrentState == GameState.fight)
            {
                fight.Draw(gameTime, spriteBatch);
            }
            else
            {
                level.Draw(gameTime, spriteBatch);
            }

            base.Draw(gameTime);
            // The HUD is drawn after the scene and base.Draw, so it always appears on top of them.
            DrawHud(gameTime);
           
        }

        //creates a player hud  with name and score
        private void DrawHud(GameTime gameTime)
        {
            spriteBatch.Begin();
            Rectangle titleSafeArea = GraphicsDevice.Viewport.TitleSafeArea;
            Vector2 hudLocation = new Vector2(titleSafeArea.X, titleSafeArea.Y);
            Vector2 center = new Vector2(titleSafeArea.X + titleSafeArea.Width / 2.0f, titleSafeArea.Y + titleSafeArea.Height / 2.0f);
            string labelText = "Player 1: ";
            string Totalscore = labelText + level.Score;
            //set the HUD color
            Color hudColor = Color.White;
            
            if (level.CurrentState == GameState.fight)
            {
                int milliseconds = Environment.TickCount;
                if (fight.LetterBoxOn || fight.LetterBoxDepth > 0)
                {
                    // The letterbox steps by wall-clock time from Environment.TickCount, not by
                    // gameTime. It moves one 0.005 step per 30 ms or more. Opening from 0 to the
                    // 0.167 cap takes 34 steps, so at least about one second.
                    if (milliseconds > lasttenth + 30)
                    {                           //ms difference before next deincrement
                        if (! fight.LetterBoxOn  && fight.LetterBoxDepth > 0)
                        {
                            fight.LetterBoxDepth -= 0.005f;
                        }
                       
                        else if (fight.LetterBoxOn && fight.LetterBoxDepth < .167)
                        {
                            fight.LetterBoxDepth += 0.005f;
                        }
                        lasttenth = milliseconds;
                    }

                    // The bars are the black-tinted red texture, each as tall as LetterBoxDepth
                    // times the viewport height. This one covers the top edge and the next covers
                    // the bottom edge.
                    spriteBatch.Draw(lifebarred, new Vector2(0, 0), new Rectangle(0, 0, GraphicsDevice.Viewport.Width, (int)((float)GraphicsDevice.Viewport.Height * fight.LetterBoxDepth)), Color.Black, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f);
                    spriteBatch.Draw(lifebarred, new Vector2(0, GraphicsDevice.Viewport.Height - (((float)GraphicsDevice.Viewport.Height) * fight.LetterBoxDepth)),
                                     new Rectangle(0, 0, GraphicsDevice.Viewport.Width, (int)((float)GraphicsDevice.Viewport.Height * fight.LetterBoxDepth)), Color.Black, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.97f);

                    if (fight.DialogOn)
                    {
                        float size = hudFont.MeasureString(fight.DialogToDisplay).X;
                        float textheight = hudFont.MeasureString(fight.DialogToDisplay).Y;
                        // The text is centred horizontally and placed one text height below the
                        // top edge of the bottom letterbox bar.
                        DrawShadowedString(hudFont, fight.DialogToDisplay, new Vector2(GraphicsDevice.Viewport.Width / 2 - size / 2.0f, GraphicsDevice.Viewport.Height - (GraphicsDevice.Viewport.Height) * fight.LetterBoxDepth + textheight), hudColor);
                    }
                }
                // Hudlabels holds four labels, so no more than four players can be shown. Each
                // player gets a quarter of the title-safe width.
                for (int i = 0; i < fight.Players.Count; i++)
                {
                    DrawShadowedString(hudFont, Hudlabels[i], hudLocation + new Vector2(((titleSafeArea.Width / 4) * i), 0), hudColor);
                    float textheight = hudFont.MeasureString(Totalscore).Y;

                    //lifeback outline

                    spriteBatch.Draw(lifebaroutline, hudLocation + new Vector2(((titleSafeArea.Width / 4) * i), textheight * 1.2f), Color.White);

                    // lifeback red
                    spriteBatch.Draw(lifebarred, hudLocation + new Vector2(((titleSafeArea.Width / 4) * i) + 2, 2 + (textheight * 1.2f)), new Rectangle(0, 0, (int)fight.Players[i].Health, 10), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.98f);
                    //playerhealth top

                    Color dispColor = Color.White;
                    if (fight.Players[i].SpecialEngaged == true)
                    {
                        float tmp = (float)gameTime.TotalGameTime.TotalSeconds + 1;
                        tmp *= 20;
                        // Twenty steps per second, cycled over four colours, so each colour shows
                        // for 50 ms. For example, at 0.1 s the value is (0.1 + 1) * 20 = 22, and
                        // 22 % 4 = 2, which picks the third colour.
                        int flashCount = ((int)tmp) % 4;
                        dispColor = flashColors[0, flashCount];
                    }
                    // The special bar sits 12 pixels below the health bar, inside the same
                    // outline, and its width equals Special in pixels.
                    spriteBatch.Draw(lifebarblue, hudLocation + new Vector2(((titleSafeArea.Width / 4) * i) + 2, 14 + (textheight * 1.2f)), new Rectangle(0, 0, (int)fight.Players[i].Special, 10), dispColor, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.98f);
                    //player special bottom


                }

                if (fight.IsComplete)
                {
                    // The complete and failed messages are both centred horizontally at 30% of the
                    // title-safe height.
                    DrawShadowedString(hudFont, Messages[0], hudLocation + new Vector2(titleSafeArea.Width / 2 - hudFont.MeasureString(Messages[0]).X / 2, titleSafeArea.Height * .3f), Color.Lime);
                }

                if (fight.IsFailed)
                {
                    DrawShadowedString(hudFont, Messages[1], hudLocation + new Vector2(titleSafeArea.Width / 2 - hudFont.MeasureString(Messages[1]).X / 2, titleSafeArea.Height * .3f), Color.Lime);
                }
                
                if (fight.IsBossActive)
                {
                    // Scales boss health to a bar of 0 to 100 pixels. For example, 30 out of 120
                    // health gives 25 pixels.
                    float boss = fight.WhoIsBoss.Health * 100 / fight.WhoIsBoss.MaxHealth;
                    spriteBatch.Draw(lifebaroutlineboss, hudLocation + new Vector2(titleSafeArea.Width / 2, titleSafeArea.Height - 50), Color.White);
                    spriteBatch.Draw(lifebarred, hudLocation + new Vector2((titleSafeArea.Width / 2) + 2, 2 + (titleSafeArea.Height - 50)), new Rectangle(0, 0, (int)boss, 10), Color.White, 0, new Vector2(0, 0), 1f, SpriteEffects.None, 0.98f);
                    DrawShadowedString(hudFont, "Boss", hudLocation + new Vector2((titleSafeArea.Width / 2) + 15, 4 +(titleSafeArea.Height - 25)), hudColor);

                }
                if (fight.CountdownTimerOn)
                {
                    float boss = fight.WhoIsBoss.Health * 100 / fight.WhoIsBoss.MaxHealth;
                    DrawShadowedString(hudFont, ":" + fight.CountdownTimer.ToString(), hudLocation + new Vector2((titleSafeArea.Width / 2) + 15, 4 + (titleSafeArea.Y + 25)), hudColor);

                }
            }
            spriteBatch.End();
        }


        //draw font function
        private void DrawShadowedString(SpriteFont font, string value, Vector2 position, Color color)
        {
            // The shadow is drawn first, one pixel down and to the right, so the coloured text
            // drawn next covers it.
            spriteBatch.DrawString(font, value, position + new Vector2(1.0f, 1.0f), Color.Black);
            spriteBatch.DrawString(font, value, position, color);
        }

        //This will load the next level
        private void LoadNextLevelold()
        {

            Rectangle titleSafeArea = GraphicsDevice.Viewport.Bounds;
            Rectangle viewportTitleSafeArea = GraphicsDevice.Viewport.TitleSafeArea;
            string levelPath;

                do
                {
                    // Move to the next level
                    levelIndex = (levelIndex + 1);
                    levelPath = string.Format("Levels/{0}.txt", levelIndex);

                    if (File.Exists(levelPath)) break;

                    // No more levels, so loop back around.
                    levelIndex = -1;
                    // Each time the search wraps past the last level file, difficulty goes up by
                    // one.
                    difficulty = difficulty + 1;
                }
                while (true);
            // unloads the Content for the current level before loading the next one.
            if (level != null)
                level.Dispose();

            level.Score = totalScore;
        }
        //This will load the next level
        private void LoadNextLevel()
        {
            Rectangle titleSafeArea = GraphicsDevice.Viewport.TitleSafeArea;
            Rectangle viewportSize = GraphicsDevice.Viewport.Bounds;
            // Starting from -1, the first call loads level 0. After the last level it wraps back
            // to 0.
            levelIndex = (levelIndex + 1) % numberOfLevels;
            // unloads the content for the current level before loading the next one.
            if (level != null)
                level.Dispose();

            String filename = String.Format("Content/Levels/{0}.txt", levelIndex);
        }

        private void LoadNextBrawl()
        {
            Rectangle titleSafeArea = GraphicsDevice.Viewport.Bounds;
            Rectangle viewportTitleSafeArea = GraphicsDevice.Viewport.TitleSafeArea;

            // unloads the content for the current level before loading the next one.
            if (fight != null)
                fight.Dispose();
            fightIndex = fightIndex + 1;
            // Fight indices run from 0 to 27 and then wrap. Starting from 4, the first call gives
            // 5.
            if (fightIndex > 27)
            {
                fightIndex = 0;
            }
        }
        public void LoadBrawl(int a)
        {
            Rectangle titleSafeArea = GraphicsDevice.Viewport.Bounds;
            Rectangle viewportTitleSafeArea = GraphicsDevice.Viewport.TitleSafeArea;

            // unloads the content for the current level before loading the next one.
            if (fight != null)
                fight.Dispose();
            fightIndex = a;
            // Values above 27 reset to 0. Values below 0 are kept unchanged.
            if (fightIndex > 27)
            {
                fightIndex = 0;
            }
        }
    }
}

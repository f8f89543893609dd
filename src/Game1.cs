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
        private int levelIndex = -1;
        public int levelSpeedCurve = 1000;
        private Level level;

        private FightScene fight;
        private int fightIndex = 4;
        private int totalScore = 0;
        private int difficulty = 0;

        private AudioEngine engine;
        private WaveBank waveBank;
        private SoundBank soundBank;


        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = true;
            // 166666 ticks of 100 ns is about 16.67 ms per frame, which matches the 60 frames per
            // second in TargetFrameRate.
            this.TargetElapsedTime = TimeSpan.FromTicks(166666);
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
            fight.DrawHud(gameTime, spriteBatch);
           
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

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using EasyStorage;
using Xunit;

namespace ValtaRa.Tests
{
    /// <summary>
    /// Runs the game in this process, once for all the tests (MonoGame's sound does not open a
    /// second time in one process), and steps its screens with a fixed clock. Keys are pressed on
    /// MonoGame's keyboard, so the game reads them as it reads a player's. Each test starts the
    /// game over with saves of its own.
    /// </summary>
    public sealed class GameDriver : IDisposable
    {
        static readonly MethodInfo SetKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.Static | BindingFlags.NonPublic);

        internal readonly GameStateManagementGame Game;
        string savePath;
        TimeSpan total = TimeSpan.Zero;

        public GameDriver()
        {
            UseNewSaves();
            Game = new GameStateManagementGame();
            Game.RunOneFrame();
        }

        /// <summary>
        /// Points the save device at a new, empty folder, and returns it.
        /// </summary>
        public string UseNewSaves()
        {
            DeleteSaves();
            savePath = Path.Combine(Path.GetTempPath(), "valtara-test-" + Guid.NewGuid());
            Global.SaveDevice = new SaveDevice(savePath);
            return savePath;
        }

        void DeleteSaves()
        {
            if (savePath != null && Directory.Exists(savePath))
                Directory.Delete(savePath, true);
        }

        /// <summary>
        /// Starts the game over as its constructor does: the options and key bindings are loaded
        /// from the saves, and the first screen opens on an empty stack.
        /// </summary>
        internal void Restart()
        {
            foreach (GameScreen screen in Screens.GetScreens())
                Screens.RemoveScreen(screen);
            Screens.LoadUserOptionsAndKeyBindings();
            Screens.AddScreen(new ControllerRecommendedScreen(), null);
        }

        internal ScreenManager Screens { get { return Global.ScreenManager; } }

        internal GameScreen Top { get { return Screens.GetScreens().Last(); } }

        /// <summary>
        /// Updates and draws the screens for the given seconds of game time.
        /// </summary>
        public void Run(double seconds)
        {
            TimeSpan step = TimeSpan.FromMilliseconds(50);
            for (double t = 0; t < seconds; t += step.TotalSeconds)
            {
                total += step;
                GameTime time = new GameTime(total, step);
                // As the game's own update does, so finished sounds give their voices back.
                FrameworkDispatcher.Update();
                Screens.Update(time);
                // As the game's own draw does, so each frame starts from black.
                Screens.GraphicsDevice.Clear(Color.Black);
                Screens.Draw(time);
            }
        }

        /// <summary>
        /// Runs until a screen of the type is on top, for at most the given seconds.
        /// </summary>
        internal T RunUntil<T>(double seconds) where T : GameScreen
        {
            for (double t = 0; t < seconds && !(Top is T); t += 0.05)
                Run(0.05);
            return Assert.IsType<T>(Top);
        }

        /// <summary>
        /// The fight that the gameplay screen's level runs, or null.
        /// </summary>
        internal FightScene Fight
        {
            get
            {
                GameplayScreen gameplay = Screens.GetScreens().OfType<GameplayScreen>().FirstOrDefault();
                if (gameplay == null)
                    return null;
                object level = typeof(GameplayScreen).GetField("level", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(gameplay);
                return (FightScene)typeof(Level).GetField("fightscene", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(level);
            }
        }

        /// <summary>
        /// The pixels of the frame last drawn, row by row.
        /// </summary>
        Color[] Frame()
        {
            Microsoft.Xna.Framework.Graphics.GraphicsDevice device = Screens.GraphicsDevice;
            Color[] pixels = new Color[device.PresentationParameters.BackBufferWidth * device.PresentationParameters.BackBufferHeight];
            device.GetBackBufferData(pixels);
            return pixels;
        }

        /// <summary>
        /// The mean brightness, 0 for black to 1 for white, of the frame last drawn.
        /// </summary>
        internal double Brightness()
        {
            return Frame().Average(p => (p.R + p.G + p.B) / 765.0);
        }

        /// <summary>
        /// How many pixels in the area of the frame last drawn match.
        /// </summary>
        internal int CountPixels(Rectangle area, Func<Color, bool> match)
        {
            Color[] pixels = Frame();
            int width = Screens.GraphicsDevice.PresentationParameters.BackBufferWidth;
            int count = 0;
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (match(pixels[y * width + x]))
                        count++;
            return count;
        }

        /// <summary>
        /// Holds a key down for a frame, lets it go, and lets the screens settle.
        /// </summary>
        public void Press(Keys key)
        {
            Hold(key);
            Run(0.05);
            Release();
            Run(0.6);
        }

        /// <summary>
        /// Holds a key down until Release.
        /// </summary>
        internal void Hold(Keys key)
        {
            SetKeys.Invoke(null, new object[] { new List<Keys> { key } });
        }

        internal void Release()
        {
            SetKeys.Invoke(null, new object[] { new List<Keys>() });
        }

        /// <summary>
        /// Goes through the splash screens and the title to the main menu.
        /// </summary>
        internal MainMenuScreen StartToMainMenu()
        {
            Restart();
            RunUntil<PressStartScreen>(30);
            Press(Keys.Enter);
            return RunUntil<MainMenuScreen>(1);
        }

        /// <summary>
        /// Saves player one's progress with the given fights beaten, as an earlier game leaves it.
        /// </summary>
        internal void SaveBeaten(params FightSceneType[] fights)
        {
            Global.playerglobals[0] = new PlayerGlobals();
            foreach (FightSceneType fight in fights)
                Global.playerglobals[0].LevelsBeaten[(int)fight] = 1;
            Global.SaveProgress();
        }

        /// <summary>
        /// Starts a campaign from the main menu: campaign select, character select (the first
        /// press of A is taken as the one that opened it), the intro's cut scene and its fight,
        /// which has no one to fight and is won, and its level complete screen, to the map.
        /// </summary>
        internal void StartCampaignToMap()
        {
            StartToMainMenu();
            Press(Keys.Enter);
            RunUntil<CampaignSelectScreen>(1);
            Press(Keys.Enter);
            RunUntil<CharacterSelectScreen>(2);
            Run(1);
            Press(Keys.Space);
            Press(Keys.Space);
            // The intro's video (a stand-in) plays for its length on the clock.
            System.Threading.Thread.Sleep(2100);
            RunUntil<GameplayScreen>(40);
            Run(2);
            RunUntil<LevelCompleteScreen>(20);
            Press(Keys.Space);
            RunUntil<GameplayScreen>(2);
        }

        /// <summary>
        /// On the map, moves the cursor the given number of points to the right, starts that
        /// point's fight with Space, and returns it once it has faded in.
        /// </summary>
        internal FightScene StartFightOnMap(int pointsright)
        {
            for (int i = 0; i < pointsright; i++)
                Press(Keys.Right);
            Press(Keys.Space);
            Run(3);
            return Fight;
        }

        public void Dispose()
        {
            DeleteSaves();
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameDriver>
    {
    }
}

using System;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using EasyStorage;
using Xunit;

namespace ValtaRa.Tests
{
    /// <summary>
    /// Runs the game in this process, its save device in a folder of its own, and steps its
    /// screens with a fixed clock; keys go to the top screen as the screen manager hands input on.
    /// </summary>
    sealed class GameDriver : IDisposable
    {
        public readonly GameStateManagementGame Game;
        public readonly string SavePath = Path.Combine(Path.GetTempPath(), "valtara-test-" + Guid.NewGuid());
        TimeSpan total = TimeSpan.Zero;

        public GameDriver()
        {
            Global.SaveDevice = new SaveDevice(SavePath);
            Game = new GameStateManagementGame();
            Game.RunOneFrame();
        }

        public ScreenManager Screens { get { return Global.ScreenManager; } }

        public GameScreen Top { get { return Screens.GetScreens().Last(); } }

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
                Screens.Update(time);
                Screens.Draw(time);
            }
        }

        /// <summary>
        /// Runs until a screen of the type is on top, for at most the given seconds.
        /// </summary>
        public T RunUntil<T>(double seconds) where T : GameScreen
        {
            for (double t = 0; t < seconds && !(Top is T); t += 0.05)
                Run(0.05);
            return Assert.IsType<T>(Top);
        }

        /// <summary>
        /// Presses a key for one frame: the top screen gets it as its input.
        /// </summary>
        public void Press(Keys key)
        {
            InputState input = new InputState();
            input.CurrentKeyboardState = new KeyboardState(key);
            Top.HandleInput(input);
            Run(0.05);
        }

        public void Dispose()
        {
            Game.Dispose();
            if (Directory.Exists(SavePath))
                Directory.Delete(SavePath, true);
        }
    }
}

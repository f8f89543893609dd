/*
 * Runs GameStateManagementGame until it exits and disposes of it afterwards. Any exception thrown
 * reaches the catch, which shows its full text in an SDL error message box before Main returns.
 */
using System;

namespace ValtaRa
{
    static class Program
    {
        static void Main(string[] args)
        {
            try
            {
                using (GameStateManagementGame game = new GameStateManagementGame())
                {
                    game.Run();
                }
            }
            catch (Exception ex)
            {
                SDL2.SDL.SDL_ShowSimpleMessageBox(
                    SDL2.SDL.SDL_MessageBoxFlags.SDL_MESSAGEBOX_ERROR,
                    "SAVE THIS MESSAGE!",
                    ex.ToString(),
                    IntPtr.Zero);
            }
        }
    }
}

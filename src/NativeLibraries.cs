using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ValtaRa
{
    /// <summary>
    /// SDL2's binding asks for the library by the name SDL2, which Linux knows as
    /// libSDL2-2.0.so.0; this points the binding there before Program.Main runs.
    /// </summary>
    static class NativeLibraries
    {
        [ModuleInitializer]
        internal static void Resolve()
        {
            NativeLibrary.SetDllImportResolver(typeof(SDL2.SDL).Assembly, (name, assembly, path) =>
                name == "SDL2" && OperatingSystem.IsLinux() ? NativeLibrary.Load("libSDL2-2.0.so.0", assembly, path) : IntPtr.Zero);
        }
    }
}

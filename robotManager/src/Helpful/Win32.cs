using System;
using System.Runtime.InteropServices;

namespace robotManager.Helpful
{
    /// <summary>
    /// The Windows console of this process; elsewhere (Mono) the process keeps the terminal it has.
    /// </summary>
    public static class Win32
    {
        public static class Native
        {
            public static bool AllocConsole()
            {
                return Environment.OSVersion.Platform != PlatformID.Win32NT || Kernel32AllocConsole();
            }

            public static bool FreeConsole()
            {
                return Environment.OSVersion.Platform != PlatformID.Win32NT || Kernel32FreeConsole();
            }

            [DllImport("kernel32.dll", EntryPoint = "AllocConsole")]
            private static extern bool Kernel32AllocConsole();

            [DllImport("kernel32.dll", EntryPoint = "FreeConsole")]
            private static extern bool Kernel32FreeConsole();
        }
    }
}

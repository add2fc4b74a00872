using System;
using System.Diagnostics;

namespace KtimaStatement.Classes
{
    /// <summary>
    /// Opens a saved document with the desktop's default program, as Process.Start(path) does on Windows. Mono's
    /// shell execute gives up on Linux even when xdg-open is installed, so there xdg-open is started directly; when
    /// it is missing this throws as Process.Start(path) would, and the caller's error handling applies.
    /// </summary>
    public static class DesktopFile
    {
        public static Process Open(string path) => Environment.OSVersion.Platform == PlatformID.Unix
            ? Process.Start(new ProcessStartInfo("xdg-open", "\"" + path + "\"") { UseShellExecute = false })
            : Process.Start(path);
    }
}

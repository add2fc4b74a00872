using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Tests.Helpers
{
    /// <summary>
    /// The desktop's default program while it lives: a stand-in xdg-open first on PATH that notes the files it is
    /// asked to open instead of starting a program.
    /// </summary>
    public sealed class DesktopOpener : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ktima-xdg-" + Guid.NewGuid().ToString("N"));
        private readonly string _path = Environment.GetEnvironmentVariable("PATH");

        public DesktopOpener()
        {
            Directory.CreateDirectory(_dir);
            var script = Path.Combine(_dir, "xdg-open");
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" >> \"" + _dir + "/opened\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", _dir + ":" + _path);
        }

        /// <summary>The files opened so far, once there are <paramref name="count"/> (or after 5 s).</summary>
        public string[] Opened(int count)
        {
            var file = Path.Combine(_dir, "opened");
            SpinWait.SpinUntil(() => File.Exists(file) && File.ReadAllLines(file).Length >= count, 5000);
            return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", _path);
            Directory.Delete(_dir, true);
        }
    }
}

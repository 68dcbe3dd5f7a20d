using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace k_config.Tests
{
    // A socat pseudo-terminal on its own /dev/ttyUSBnn link with the motor driver stand-in behind it,
    // or, without a serial number, with only an unopened pty behind it (nothing answers).
    sealed class StandIn : IDisposable
    {
        static int next = 40;

        public readonly string Port = "/dev/ttyUSB" + next++;
        readonly Process socat;

        public StandIn(ushort? serialNo)
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "../../../../stubs/motor-driver/bin/Debug/net48/motor-driver.exe"));
            string behind = serialNo.HasValue ? "EXEC:\"mono " + exe + " " + serialNo + "\"" : "pty,raw,echo=0";
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " " + behind) { UseShellExecute = false });
            Assert.True(FormHarness.Pump(() => File.Exists(Port), 10), "socat made no " + Port);
        }

        public void Dispose()
        {
            // SIGTERM lets socat remove its link and end the stand-in.
            Process.Start("kill", socat.Id.ToString()).WaitForExit();
            socat.WaitForExit(5000);
        }
    }
}

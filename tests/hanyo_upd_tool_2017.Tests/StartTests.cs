/*
 * Starts the built executable under mono. It checks that the program writes a start line with its
 * version to today's log and is still running afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace hanyo_upd_tool_2017.Tests
{
public class StartTests
{
    [Fact]
    public void StartLogsVersionAndKeepsMainWindowOpen()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string exe = Path.Combine(dir, "hanyo_upd_tool_2017.exe");
        string log = Path.Combine(dir, "Log", DateTime.Now.ToString("yyyyMMdd") + ".log");
        string expected = "hanyo_upd_tool_2017起動処理開始しました。\tバージョン=" + AssemblyName.GetAssemblyName(exe).Version;
        // Counting the existing lines lets the test find the first line this run adds.
        int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;

        using(Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\""){UseShellExecute = false})){
            try{
                // Polls up to 100 times, 200 ms apart (about 20 seconds), for a new line.
                for(int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllLines(log).Length > before); i++){
                    Thread.Sleep(200);
                }
                // Waits two more seconds, so an exit right after the log line would be seen.
                Thread.Sleep(2000);
                Assert.EndsWith(expected, File.ReadAllLines(log)[before]);
                Assert.False(process.HasExited);
            }finally{
                // Kill runs even when an assertion fails, so no process is left running.
                process.Kill();
            }
        }
    }
}

}

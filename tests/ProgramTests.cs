/*
 * Starts the built SwitchTCPIP.exe under mono through timeout and inspects X windows with xdotool.
 * A first copy must keep running with no visible manage window and no 程序已运行 message. A second copy
 * must show that message and end once its OK button is clicked, while the first keeps running.
 * StartProgram gives each copy three seconds to start, and every test stops what it started in
 * finally.
 */
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace SwitchTCPIP.Tests
{
    /// <summary>
    /// 像用户一样用 mono 启动程序（需要 X 显示和 xdotool）；经 timeout 启动，
    /// 它像 sudo 一样作为父进程等着，命令行里也有程序的路径，但不是已运行的实例
    /// </summary>
    public class ProgramTests : TestBase
    {
        private Process StartProgram()
        {
            // timeout 60 ends a copy after a minute even if a test fails before stopping it.
            ProcessStartInfo psi = new ProcessStartInfo("timeout", "60 mono \"" + Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SwitchTCPIP.exe") + "\"");
            psi.UseShellExecute = false;
            psi.WorkingDirectory = this.WorkDirectory;
            Process program = Process.Start(psi);
            Thread.Sleep(3000);
            return program;
        }

        /// <summary>
        /// timeout 把 TERM 转给程序
        /// </summary>
        private static void Stop(Process program)
        {
            // Waiting on kill first, then on the program, means the process has ended before the
            // next test starts.
            Process.Start("kill", program.Id.ToString()).WaitForExit();
            program.WaitForExit();
        }

        private static string Xdotool(string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo("xdotool", arguments);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process xdotool = Process.Start(psi))
            {
                string output = xdotool.StandardOutput.ReadToEnd();
                xdotool.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void StartKeepsRunningWithNoWindow()
        {
            // Writes the empty list to the settings file so the first copy starts with one
            // present.
            new SolutionConfiger().Serialize();
            Process program = this.StartProgram();
            try
            {
                Assert.False(program.HasExited);
                Assert.Equal(string.Empty, Xdotool("search --onlyvisible --name 方案管理"));
                Assert.DoesNotContain("程序已运行", Xdotool("search --name . getwindowname %@"));
            }
            finally
            {
                Stop(program);
            }
        }

        [Fact]
        public void SecondCopyShowsMessageAndEnds()
        {
            Process first = this.StartProgram();
            Process second = this.StartProgram();
            try
            {
                Assert.Contains("程序已运行", Xdotool("search --name . getwindowname %@"));
                // %1 is the first window found named exactly OK; the click lands 5 pixels inside
                // it.
                Xdotool("search --name ^OK$ mousemove --window %1 5 5 click 1");
                Assert.True(second.WaitForExit(10000));
                Assert.False(first.HasExited);
            }
            finally
            {
                if (!second.HasExited) Stop(second);
                Stop(first);
            }
        }
    }
}

/*
 * Entry point of a Windows Forms program that allows only one running copy. Main first looks for
 * another copy by process name, and under Mono also by the command lines in /proc. If it finds
 * one, it shows a notice and returns. Otherwise it fills the static adapter list and loads the
 * saved solutions into SolutionConfiger.WHOLE_CONFIG. It then runs the message loop with a context
 * that ends the program when the main form closes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace SwitchTCPIP
{
    static class Program
    {
       
        #region 调用API，用于显示已运行程序实例的窗口
        /// <summary>
        /// 设定真实窗口的显示状态
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        /// <summary>
        /// 设定真实窗口的显示状态
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int nCmdShow);
        [DllImport("User32.dll")]
        private static extern Boolean SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Win32 show command that restores and activates a window.
        /// </summary>
        private const int SW_SHOWNORMAL = 1;
        #endregion
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The instance check runs before any adapter or config work, so a second copy exits
            // without touching either.
            Process runningInstance = RunningInstance();
            if (runningInstance != null)
            {
                MessageBox.Show("当前已经运行一个程序实例。\n\n请在任务栏图标处进行操作。", "程序已运行", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            //先找到所有的网卡
            mNetworkAdapter.GetDealNetworkAdapter();
            //再反序列方案
            SolutionConfiger smng = new SolutionConfiger();
            // A missing file leaves WHOLE_CONFIG empty. A read failure also keeps its earlier,
            // empty contents, and the program still starts.
            smng.Deserialize();
            bool isstartup = Array.IndexOf<string>(args, "/startup") >= 0;
            FrmMain stsform = new FrmMain();
            Application.Run(new HideOnStartupApplicationContext(stsform));
        }

        /// <summary>
        /// 判断是否有其它进程正在运行
        /// </summary>
        /// <returns></returns>
        private static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // On Windows another copy has the same process name, so this first loop finds it. The
            // current process is excluded by comparing Id.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            //遍历与当前进程名称相同的进程列表 
            foreach (Process process in processes)
            {
                //如果实例已经存在则忽略当前进程 
                if (process.Id != current.Id && process.ProcessName == current.ProcessName) return process;
            }
            // Mono 下其他实例的进程名是运行时的名字（如 mono-sgen），只能从 /proc 中的命令行认出本程序
            processes = Process.GetProcesses();
            // The second pass checks every process because a Mono-hosted copy carries the
            // runtime's name. For a process named X, the file searched for is X.exe.
            for (int i = 0; i < processes.Length; i++)
            {
                if (processes[i].Id != current.Id && IsRunningProgram(processes[i], current.ProcessName + ".exe")) return processes[i];
            }
            return null;
        }

        /// <summary>
        /// 判断进程是否是命令行参数中有本程序文件的 mono（Windows 上没有 /proc，总是 false）；
        /// sudo、timeout 等启动器的命令行里也有本程序，但它们不是 mono
        /// </summary>
        private static bool IsRunningProgram(Process process, string programFile)
        {
            string[] args;
            try
            {
                // 取得进程列表之后才退出的进程，读进程名时抛出异常
                if (!process.ProcessName.StartsWith("mono")) return false;
                args = File.ReadAllText("/proc/" + process.Id + "/cmdline").Split('\0');
            }
            catch
            {
                return false;
            }
            // Index 0 is the runtime itself, so the search starts at 1. Only the file name is
            // compared, case-sensitively, so any directory prefix is ignored. The cmdline text
            // ends in a NUL, which leaves a trailing empty entry that never matches.
            for (int i = 1; i < args.Length; i++)
            {
                if (Path.GetFileName(args[i]) == programFile) return true;
            }
            return false;
        }

        /// <summary>
        /// 显示发现的已运行的实例
        /// </summary>
        /// <param name="instance"></param>
        private static void ShowRunningInstance(Process instance)
        {
            // Works on the other process's MainWindowHandle, which is zero when that process has
            // no main window.
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
            ShowWindow(instance.MainWindowHandle.ToInt32(), SW_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }


        /// <summary>
        /// This context never assigns MainForm, so Application.Run does not show the form by
        /// itself. The loop ends only when the form's Closed event calls Application.Exit.
        /// </summary>
        internal class HideOnStartupApplicationContext : ApplicationContext
        {

            Form mainFormInternal;

            public HideOnStartupApplicationContext(Form mainForm)
            {
                mainFormInternal = mainForm;
                mainFormInternal.Closed += new EventHandler(mainFormInternal_Closed);
            }

            void mainFormInternal_Closed(object sender, EventArgs e)
            {
                Application.Exit();
            }

        }

    }
}

/*
 * Base for the test classes. xUnit creates a new instance for each test, so the constructor resets
 * shared state before every test and Dispose undoes it after. Helpers build filled-in or automatic
 * setups, reread the settings file, read private fields by reflection, and answer the next modal
 * window from a timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// 测试共用静态的方案列表和当前工作目录，不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SwitchTCPIP.Tests
{
    /// <summary>
    /// 每个测试在程序目录以外的新临时工作目录中运行，方案列表和程序目录中的 SwitchTCPIP.xml 从空开始
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        private readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// A new GUID per instance keeps each test's folder apart; format N gives 32 hex digits
        /// with no dashes.
        /// </summary>
        protected readonly string WorkDirectory = Path.Combine(Path.GetTempPath(), "SwitchTCPIP-" + Guid.NewGuid().ToString("N"));
        protected static readonly string SettingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SwitchTCPIP.xml");

        protected TestBase()
        {
            Directory.CreateDirectory(this.WorkDirectory);
            Environment.CurrentDirectory = this.WorkDirectory;
            File.Delete(SettingsFile);
            SolutionConfiger.WHOLE_CONFIG = new List<SolutionInfo>();
            SolutionConfiger.CurrentSolution = null;
            // The card list is reread before each test; FirstCardID and Auto read it.
            mNetworkAdapter.GetDealNetworkAdapter();
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = this.oldDirectory;
            Directory.Delete(this.WorkDirectory, true);
            File.Delete(SettingsFile);
        }

        protected static string FirstCardID
        {
            get { return mNetworkAdapter.NetworkAdapters[0].SettingID; }
        }

        protected static SolutionInfo Fixed(string name, string settingID)
        {
            SolutionInfo si = new SolutionInfo();
            si.SolutionName = name;
            si.SettingID = settingID;
            si.IPVersion = "IPv4";
            si.AutoIP = false;
            si.IPAddress = "192.168.5.20";
            si.SubnetMask = "255.255.255.0";
            si.IPGateway = "192.168.5.1";
            si.AutoDNS = false;
            si.DNS1st = "192.168.5.2";
            si.DNS2nd = "192.168.5.3";
            return si;
        }

        /// <summary>
        /// Only name and card are set; tests rely on SolutionInfo's defaults to make this an
        /// automatic setup.
        /// </summary>
        protected static SolutionInfo Auto(string name)
        {
            SolutionInfo si = new SolutionInfo();
            si.SolutionName = name;
            si.SettingID = FirstCardID;
            return si;
        }

        /// <summary>
        /// 像下次启动时那样从 SwitchTCPIP.xml 重新读入方案列表
        /// </summary>
        protected static List<SolutionInfo> Reload()
        {
            // A fresh list is set first, so what is returned comes from this read, and the assert
            // fails the test if reading fails.
            SolutionConfiger.WHOLE_CONFIG = new List<SolutionInfo>();
            Assert.True(new SolutionConfiger().Deserialize());
            return SolutionConfiger.WHOLE_CONFIG;
        }

        /// <summary>
        /// 窗体的私有控件或字段
        /// </summary>
        protected static T Get<T>(object owner, string name)
        {
            // GetField returns null for a wrong name, so the GetValue call then throws
            // NullReferenceException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// 下一个模态窗体（消息框或对话框）出现时交给 handle 处理，handle 负责关闭它
        /// </summary>
        protected static void OnModal(Action<Form> handle)
        {
            // The Windows Forms timer ticks on the UI thread inside any running message loop,
            // including a modal one, so it reaches a window opened by a blocking call.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                for (int i = 0; i < Application.OpenForms.Count; i++)
                {
                    if (Application.OpenForms[i].Modal)
                    {
                        // Disposing stops the timer, so only the first modal form found is
                        // handled.
                        timer.Dispose();
                        handle(Application.OpenForms[i]);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// 用 answer 回答下一个消息框，返回记下其标题的列表
        /// </summary>
        protected static List<string> Answer(DialogResult answer)
        {
            List<string> captions = new List<string>();
            OnModal(delegate(Form box)
            {
                captions.Add(box.Text);
                box.DialogResult = answer;
            });
            return captions;
        }
    }
}

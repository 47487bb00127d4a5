/*
 * Tests FrmMain's tray menu without a real tray click. OpenMenu shows the menu at the screen
 * origin, which raises Opening and rebuilds the items, and Click opens it again and clicks the
 * first item with the given text. Tests cover item order and check mark, applying a setup to the
 * first card, opening the manage dialog, and exit ending a real message loop with the icon hidden.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using Xunit;

namespace SwitchTCPIP.Tests
{
    public class TrayTests : TestBase
    {
        /// <summary>
        /// 像右键点击托盘图标那样打开菜单（引发 Opening），返回菜单项
        /// </summary>
        private static ToolStripItemCollection OpenMenu(FrmMain main)
        {
            ContextMenuStrip menu = Get<ContextMenuStrip>(main, "cmsTray");
            // Each opening rebuilds the setup items, which is why Click opens the menu itself
            // before looking up an item.
            menu.Show(Point.Empty);
            return menu.Items;
        }

        private static void Click(FrmMain main, string text)
        {
            ToolStripItemCollection items = OpenMenu(main);
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Text == text)
                {
                    items[i].PerformClick();
                    return;
                }
            }
            Assert.Fail("菜单中没有 " + text);
        }

        [Fact]
        public void MenuListsSetupsWithCurrentChecked()
        {
            SolutionConfiger.WHOLE_CONFIG.Add(Auto("家里"));
            SolutionConfiger.WHOLE_CONFIG.Add(Auto("公司"));
            SolutionConfiger.CurrentSolution = SolutionConfiger.WHOLE_CONFIG[1];
            using (FrmMain main = new FrmMain())
            {
                ToolStripItemCollection items = OpenMenu(main);
                List<string> texts = new List<string>();
                for (int i = 0; i < items.Count; i++)
                {
                    texts.Add(items[i].Text);
                }
                // The empty text is the separator, between the setups and the two fixed items.
                Assert.Equal(new string[] { "家里", "公司", "", "方案管理", "退出" }, texts);
                Assert.False(((ToolStripMenuItem)items[0]).Checked);
                Assert.True(((ToolStripMenuItem)items[1]).Checked);
            }
        }

        [Fact]
        public void ApplyingSetupSetsCardOrReportsMissingCard()
        {
            SolutionInfo office = Fixed("公司", FirstCardID);
            SolutionConfiger.WHOLE_CONFIG.Add(office);
            SolutionConfiger.WHOLE_CONFIG.Add(Fixed("旧网卡", "no-such-card"));
            using (FrmMain main = new FrmMain())
            {
                NotifyIcon niTray = Get<NotifyIcon>(main, "niTray");
                Click(main, "公司");
                ManagementObject mo = mNetworkAdapter.NetworkAdapters[0].ManagementObject;
                Assert.Equal(new string[] { "192.168.5.20" }, mo["IPAddress"]);
                Assert.Same(office, SolutionConfiger.CurrentSolution);
                Assert.Contains("公司", niTray.BalloonTipText);

                // This setup names a card that does not exist, so the constructor's message shows
                // in the balloon and the office setup stays current.
                Click(main, "旧网卡");
                Assert.Same(office, SolutionConfiger.CurrentSolution);
                Assert.StartsWith("当前系统查找不到选定方案中对应的网卡", niTray.BalloonTipText);
            }
        }

        [Fact]
        public void SolutionManageOpensWithCardsAndSetups()
        {
            SolutionConfiger.WHOLE_CONFIG.Add(Auto("家里"));
            int cards = -1;
            int setups = -1;
            using (FrmMain main = new FrmMain())
            {
                // The dialog is modal, so its handler is armed before the click that opens it;
                // closing the dialog lets Click return.
                OnModal(delegate(Form dialog)
                {
                    cards = Get<ComboBox>(dialog, "cbxNetwork").Items.Count;
                    setups = Get<ListBox>(dialog, "lbSolution").Items.Count;
                    dialog.Close();
                });
                Click(main, "方案管理");
            }
            Assert.Equal(mNetworkAdapter.NetworkAdapters.Count, cards);
            Assert.Equal(1, setups);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ExitRemovesIconAndEndsMessageLoop(bool whileSolutionManageOpen)
        {
            FrmMain main = new FrmMain();
            NotifyIcon niTray = Get<NotifyIcon>(main, "niTray");
            // ended turns false only when the 10-second stop timer had to end the loop, meaning
            // exit never did.
            bool ended = true;
            Timer exit = new Timer();
            // The first Tick, after the default 100 ms, comes only once Application.Run is
            // looping, so exit is clicked inside a running loop as a user would.
            exit.Tick += delegate
            {
                exit.Dispose();
                if (whileSolutionManageOpen)
                {
                    // Here exit is clicked from inside the manage dialog's modal loop, the case
                    // FrmMain checks after ShowDialog returns.
                    OnModal(delegate { Click(main, "退出"); });
                    Click(main, "方案管理");
                }
                else
                {
                    Click(main, "退出");
                }
            };
            exit.Start();
            Timer stop = new Timer();
            stop.Interval = 10000;
            stop.Tick += delegate { stop.Dispose(); ended = false; Application.ExitThread(); };
            stop.Start();
            // Run returns when Application.Exit or the stop timer's ExitThread ends the loop.
            Application.Run(new Program.HideOnStartupApplicationContext(main));
            stop.Dispose();
            main.Dispose();
            Assert.True(ended);
            // The icon was fetched before exit disposed it, so its Visible is still read here.
            Assert.False(niTray.Visible);
        }
    }
}

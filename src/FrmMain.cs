/*
 * Drives the tray icon's menu. Opening lists every setup from SolutionConfiger.WHOLE_CONFIG, then
 * a separator, the manage item and the exit item. Clicking a setup builds a BsTCPIPControl for it
 * and calls SetTCPIP, and only when that returns true records it as
 * SolutionConfiger.CurrentSolution. The manage item shows FrmSolutionManage modally. Exit hides
 * and disposes the icon, and the hidden icon is also the sign the manage handler checks once its
 * dialog returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SwitchTCPIP
{
    /// <summary>
    /// 托盘图标所在的窗体，本身从不显示，所有操作都在托盘图标的菜单中进行
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 每次打开菜单时重新生成，方案管理中的修改才能反映出来
        /// </summary>
        private void cmsTray_Opening(object sender, CancelEventArgs e)
        {
            // Clearing also removes the designer's manage and exit items, which is why they are
            // added back after the setup list, keeping them at the end.
            this.cmsTray.Items.Clear();
            for (int i = 0; i < SolutionConfiger.WHOLE_CONFIG.Count; i++)
            {
                ToolStripMenuItem tsmiSolution = new ToolStripMenuItem(SolutionConfiger.WHOLE_CONFIG[i].SolutionName);
                // The Tag carries the SolutionInfo itself, which tsmiSolution_Click casts back to
                // apply.
                tsmiSolution.Tag = SolutionConfiger.WHOLE_CONFIG[i];
                // 当前使用的方案打勾
                tsmiSolution.Checked = SolutionConfiger.WHOLE_CONFIG[i] == SolutionConfiger.CurrentSolution;
                tsmiSolution.Click += new EventHandler(this.tsmiSolution_Click);
                this.cmsTray.Items.Add(tsmiSolution);
            }
            this.cmsTray.Items.Add(new ToolStripSeparator());
            this.cmsTray.Items.Add(this.tsmiSolutionManage);
            this.cmsTray.Items.Add(this.tsmiExit);
        }

        /// <summary>
        /// 应用选中的方案，结果用托盘气泡提示告诉用户
        /// </summary>
        private void tsmiSolution_Click(object sender, EventArgs e)
        {
            SolutionInfo solution = (SolutionInfo)((ToolStripMenuItem)sender).Tag;
            try
            {
                // 找不到方案对应的网卡时，构造函数抛出写给用户看的提示
                BsTCPIPControl tcpipControl = new BsTCPIPControl(solution);
                // On false the current setup stays as before, so the next menu keeps its check
                // mark on the previously applied setup.
                if (tcpipControl.SetTCPIP())
                {
                    SolutionConfiger.CurrentSolution = solution;
                    this.ShowTip("切换成功", "已应用方案: " + solution.SolutionName, ToolTipIcon.Info);
                }
                else
                {
                    this.ShowTip("切换失败", "应用方案 " + solution.SolutionName + " 时设置网卡出错。", ToolTipIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Whatever is thrown, including the missing-card message, becomes the balloon
                // text, and CurrentSolution is left unchanged.
                this.ShowTip("切换失败", ex.Message, ToolTipIcon.Error);
            }
        }

        private void ShowTip(string title, string text, ToolTipIcon icon)
        {
            this.niTray.BalloonTipTitle = title;
            this.niTray.BalloonTipText = text;
            this.niTray.BalloonTipIcon = icon;
            this.niTray.ShowBalloonTip(3000);
        }

        private void tsmiSolutionManage_Click(object sender, EventArgs e)
        {
            using (FrmSolutionManage frmSolutionManage = new FrmSolutionManage())
            {
                frmSolutionManage.ShowDialog();
            }
            // 对话框打开时选了退出：Mono 下 Application.Exit 只结束了对话框的消息循环
            if (!this.niTray.Visible) Application.Exit();
        }

        /// <summary>
        /// 本窗体从未显示，Close 不会引发 Closed，所以先去掉托盘图标，再直接结束消息循环
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            this.niTray.Visible = false;
            this.niTray.Dispose();
            Application.Exit();
        }
    }
}

/*
 * A Windows Forms dialog that edits the network setting schemes kept in the shared static list
 * SolutionConfiger.WHOLE_CONFIG. The list box holds the same SolutionInfo objects as that list, in
 * the same order, so list box index and WHOLE_CONFIG index refer to the same scheme. Selecting a
 * single scheme loads it into the right-hand panel. Saving validates the form first, then writes
 * the fields back into that same object. Adding, deleting and saving each serialize the whole list
 * at once. The radio-button handlers enable or disable the input groups, and choosing a manual IP
 * forces manual DNS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

namespace SwitchTCPIP
{
    public partial class FrmSolutionManage : Form
    {
        /// <summary>
        /// Shared by ChangeGroup_IP and ChangeGroup_DNS to choose between the automatic state (text
        /// boxes disabled) and the manual-entry state (text boxes enabled).
        /// </summary>
        private enum GroupChoose
        {
            自动获取,
            手动输入
        }

        public FrmSolutionManage()
        {
            InitializeComponent();

            // Setting these radios fires their CheckedChanged handlers, which are wired in
            // InitializeComponent, so the IP and DNS text boxes start out disabled.
            rbIPUseAuto.Checked = true;
            rbDNSUseAuto.Checked = true;

            // 初始化网卡选择
            mNetworkAdapter.GetDealNetworkAdapter();
            // The combo box holds mNetworkAdapter objects rather than strings, which lets
            // SaveSolution cast SelectedItem back to read SettingID.
            for (int i = 0; i < mNetworkAdapter.NetworkAdapters.Count; i++)
            {
                this.cbxNetwork.Items.Add(mNetworkAdapter.NetworkAdapters[i]);
            }

            // 初始化方案管理页面
            this.lbSolution.Items.Clear();
            for (int i = 0; i < SolutionConfiger.WHOLE_CONFIG.Count; i++)
            {
                this.lbSolution.Items.Add(SolutionConfiger.WHOLE_CONFIG[i]);
            }
        }

        /// <summary>
        /// 增加一个方案
        /// </summary>
        private void AddSolution()
        {
            // Picks the first free default name by counting up from 1. For example, if "新方案 1" and
            // "新方案 2" already exist, the loop checks 1, then 2, and stops at 3.
            string sName = string.Empty;
            int nIndex = 1;

            while (true)
            {
                sName = "新方案 " + nIndex.ToString();

                if (!IsExistName(sName))
                {
                    break;
                }

                nIndex++;
            }

            SolutionInfo newSolution = new SolutionInfo();
            newSolution.SolutionName = sName;
            // The same object goes into both WHOLE_CONFIG and the list box, so both stay
            // index-aligned at the end.
            SolutionConfiger.WHOLE_CONFIG.Add(newSolution);

            int nNewIndex = this.lbSolution.Items.Add(newSolution);

            SolutionConfiger myConfiger = new SolutionConfiger();
            myConfiger.Serialize();

            // The list box is MultiExtended, so clearing first leaves only the new scheme
            // selected. That single selection lets lbSolution_SelectedIndexChanged load it into
            // the editor.
            this.lbSolution.ClearSelected();
            this.lbSolution.SelectedIndex = nNewIndex;
        }

        /// <summary>
        /// Compares trimmed names with case-sensitive equality. "新方案 1 " matches "新方案 1", but names
        /// differing only in case would not match.
        /// </summary>
        private bool IsExistName(string name)
        {
            for (int i = 0; i < SolutionConfiger.WHOLE_CONFIG.Count; i++)
            {
                if (SolutionConfiger.WHOLE_CONFIG[i].SolutionName.Trim() == name.Trim())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 删除方案
        /// </summary>
        private void DeleteSolution()
        {
            ListBox.SelectedIndexCollection selIndexes = this.lbSolution.SelectedIndices;
            if (selIndexes.Count <= 0)
            {
                return;
            }

            DialogResult rsltConfirm = MessageBox.Show("您确定要删除选中的方案?", "请确认",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (rsltConfirm == DialogResult.No)
            {
                return;
            }

            // Walks the live selection from the highest index down. Each RemoveAt then leaves the
            // remaining lower selected indices unchanged. The scheme is removed from WHOLE_CONFIG
            // by reference before its list box slot is removed.
            for (int i = selIndexes.Count - 1; i >= 0; i--)
            {
                SolutionConfiger.WHOLE_CONFIG.Remove((SolutionInfo)this.lbSolution.Items[selIndexes[i]]);
                this.lbSolution.Items.RemoveAt(selIndexes[i]);
            }

            SolutionConfiger myConfiger = new SolutionConfiger();
            myConfiger.Serialize();

            // Selects the last remaining scheme. When the list is now empty this becomes -1.
            this.lbSolution.SelectedIndex = this.lbSolution.Items.Count - 1;
        }

        /// <summary>
        /// Returns one "* [...]" line per problem found, or an empty string when the form is
        /// acceptable. btnSaveChange_Click treats any non-empty result as a failure.
        /// </summary>
        private string CheckDataErrorMsg()
        {
            StringBuilder sReturn = new StringBuilder();

            // 方案名
            if (string.IsNullOrEmpty(txtSolutionName.Text.Trim()))
            {
                sReturn.AppendLine("* [方案名] 未填写");
            }
            else
            {
                // 方案名可否与其他方案的方案名重复
                for (int i = 0; i < this.lbSolution.Items.Count; i++)
                {
                    // Skips the scheme being edited, so keeping its own name unchanged is not
                    // reported as a duplicate. In multi-selection, SelectedIndex is the first
                    // selected item.
                    if (this.lbSolution.SelectedIndex != i
                        && ((SolutionInfo)this.lbSolution.Items[i]).SolutionName.Trim() == this.txtSolutionName.Text.Trim())
                    {
                        sReturn.AppendLine("* [方案名] 与其他方案名重复");
                        break;
                    }
                }
            }

            // 网卡
            if (string.IsNullOrEmpty(this.cbxNetwork.Text.Trim()))
            {
                sReturn.AppendLine("* [网卡] 未选择");
            }

            // IP地址
            if (rbIPUseCustom.Checked)
            {
                if (string.IsNullOrEmpty(this.txtIPAddress.Text.Trim()))
                {
                    sReturn.AppendLine("* [IP地址] 未填写");
                }
                else if (this.rbIPv4.Checked && !new BsRegex().IsIPv4Address(txtIPAddress.Text.Trim()))
                {
                    sReturn.AppendLine("* [IP地址] 不是合法的IPv4格式");
                }

                // 子网掩码
                if (string.IsNullOrEmpty(this.txtIPMask.Text.Trim()))
                {
                    sReturn.AppendLine("* [子网掩码] 未填写");
                }
                else if (this.rbIPv4.Checked && !new BsRegex().IsIPv4Address(this.txtIPMask.Text.Trim()))
                {
                    sReturn.AppendLine("* [子网掩码] 不是合法的IPv4格式");
                }

                // 默认网关
                if (string.IsNullOrEmpty(this.txtIPGateway.Text.Trim()))
                {
                    sReturn.AppendLine("* [默认网关] 未填写");
                }
                else if (this.rbIPv4.Checked && !new BsRegex().IsIPv4Address(this.txtIPGateway.Text.Trim()))
                {
                    sReturn.AppendLine("* [默认网关] 不是合法的IPv4格式");
                }
            }

            // DNS
            if (rbDNSUseCustom.Checked)
            {
                if (rbIPv4.Checked)
                {
                    // 首选DNS服务器
                    if (!string.IsNullOrEmpty(txtDNS1.Text.Trim())
                        && !new BsRegex().IsIPv4Address(txtDNS1.Text.Trim()))
                    {
                        sReturn.AppendLine("* [首选DNS服务器] 不是合法的IPv4格式");
                    }
                    // 备用DNS服务器
                    if (!string.IsNullOrEmpty(txtDNS2.Text.Trim())
                        && !new BsRegex().IsIPv4Address(txtDNS2.Text.Trim()))
                    {
                        sReturn.AppendLine("* [备用DNS服务器] 不是合法的IPv4格式");
                    }
                }
            }

            return sReturn.ToString();
        }

        /// <summary>
        /// 保存方案
        /// </summary>
        private void SaveSolution()
        {
            // Edits the selected SolutionInfo in place. Because the list box and WHOLE_CONFIG
            // share that object, they see the change even before the explicit reassignments below.
            SolutionInfo nowShowSolution = (SolutionInfo)this.lbSolution.SelectedItem;
            if (nowShowSolution == null)
            {
                return;
            }

            //查找当前方案的序号
            int nFindIndex = SolutionConfiger.WHOLE_CONFIG.IndexOf(nowShowSolution);
            // Both indices are found before the name is changed. nCurIndex is -1 when
            // CurrentSolution is not in the list, and then the check at the end never matches.
            int nCurIndex = SolutionConfiger.WHOLE_CONFIG.IndexOf(SolutionConfiger.CurrentSolution);

            nowShowSolution.SolutionName = this.txtSolutionName.Text.Trim();

            nowShowSolution.SettingID = ((mNetworkAdapter)this.cbxNetwork.SelectedItem).SettingID;

            // If neither version radio is checked, the scheme keeps its previous IPVersion.
            if (this.rbIPv4.Checked)
            {
                nowShowSolution.IPVersion = "IPv4";
            }

            if (this.rbIPv6.Checked)
            {
                nowShowSolution.IPVersion = "IPv6";
            }

            nowShowSolution.AutoIP = this.rbIPUseAuto.Checked;
            // The address fields are stored even when AutoIP is true. The loading handler clears
            // them on display in that case.
            nowShowSolution.IPAddress = this.txtIPAddress.Text.Trim();
            nowShowSolution.SubnetMask = this.txtIPMask.Text.Trim();
            nowShowSolution.IPGateway = this.txtIPGateway.Text.Trim();

            nowShowSolution.AutoDNS = this.rbDNSUseAuto.Checked;
            nowShowSolution.DNS1st = this.txtDNS1.Text.Trim();
            nowShowSolution.DNS2nd = this.txtDNS2.Text.Trim();

            // 覆盖原有的方案
            SolutionConfiger.WHOLE_CONFIG[nFindIndex] = nowShowSolution;

            // 保存设置
            new SolutionConfiger().Serialize();

            // 更新页面显示
            this.lbSolution.Items[nFindIndex] = nowShowSolution;

            // 如果是当前使用的方案，则更新使用的方案
            if (nFindIndex == nCurIndex)
            {
                SolutionConfiger.CurrentSolution = nowShowSolution;
            }

            MessageBox.Show("方案保存成功。", "成功", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 改变IP地址分组状态
        /// </summary>
        private void ChangeGroup_IP(GroupChoose gc)
        {
            // In the manual case, checking rbDNSUseCustom unchecks rbDNSUseAuto because both sit
            // in panel2. That fires rbDNSUseAuto_CheckedChanged, which enables the DNS boxes.
            // Disabling the auto radio then keeps DNS manual while the IP is manual.
            switch (gc)
            {
                case GroupChoose.自动获取:
                    this.txtIPAddress.Enabled = false;
                    this.txtIPMask.Enabled = false;
                    this.txtIPGateway.Enabled = false;

                    // Only re-enables the automatic DNS option; it does not switch DNS back to
                    // automatic.
                    this.rbDNSUseAuto.Enabled = true;
                    
                    break;
                case GroupChoose.手动输入:
                    this.txtIPAddress.Enabled = true;
                    this.txtIPMask.Enabled = true;
                    this.txtIPGateway.Enabled = true;

                    this.rbDNSUseCustom.Checked = true;
                    this.rbDNSUseAuto.Enabled = false;
                    
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 改变DNS分组状态
        /// </summary>
        private void ChangeGroup_DNS(GroupChoose gc)
        {
            switch (gc)
            {
                case GroupChoose.自动获取:
                    this.txtDNS1.Enabled = false;
                    this.txtDNS2.Enabled = false;

                    break;
                case GroupChoose.手动输入:
                    this.txtDNS1.Enabled = true;
                    this.txtDNS2.Enabled = true;
                    break;
                default:
                    break;
            }
        }

        #region 窗体事件

        private void FrmSolutionManage_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Clears any selection so the editor starts with no scheme loaded.
        /// </summary>
        private void FrmSolutionManage_Shown(object sender, EventArgs e)
        {
            // 恢复CheckBox等控件的初始状态
            this.lbSolution.SelectedIndex = -1;
        }

        private void rbIPUseAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbIPUseAuto.Checked)
            {
                ChangeGroup_IP(GroupChoose.自动获取);
            }
            else
            {
                ChangeGroup_IP(GroupChoose.手动输入);
            }
        }

        private void rbDNSUseAuto_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDNSUseAuto.Checked)
            {
                ChangeGroup_DNS(GroupChoose.自动获取);
            }
            else
            {
                ChangeGroup_DNS(GroupChoose.手动输入);
            }
        }

        private void btnSaveChange_Click(object sender, EventArgs e)
        {
            string sErrorMsg = CheckDataErrorMsg();
            if (sErrorMsg.Length > 0)
            {
                MessageBox.Show("以下内容需要修改:\n\n" + sErrorMsg, "请检查", 
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            SaveSolution();
        }

        /// <summary>
        /// Puts the full adapter text in the tooltip so it can be read on hover even where the
        /// combo box is too narrow to show it.
        /// </summary>
        private void cbxNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(cbxNetwork, cbxNetwork.Text);
        }

        private void btnAddSolution_Click(object sender, EventArgs e)
        {
            AddSolution();
        }

        private void btnModifySolution_Click(object sender, EventArgs e)
        {
           
        }

        private void btnDelSolution_Click(object sender, EventArgs e)
        {
            DeleteSolution();
        }

        /// <summary>
        /// Loads the single selected scheme into the editor. With several schemes selected it
        /// returns at once, and the panel keeps whatever it showed before.
        /// </summary>
        private void lbSolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbSolution.SelectedItems.Count > 1)
            {
                return;
            }

            // 当存在至少一个方案的时候，右侧的Panel才可以设置
            if (lbSolution.Items.Count > 0)
            {
                canPanel.Panel2.Enabled = true;
            }
            else
            {
                canPanel.Panel2.Enabled = false;
            }

            // 更新显示
            SolutionInfo nowShowSolution = (SolutionInfo)lbSolution.SelectedItem;
            if (nowShowSolution == null)
            {
                return;
            }
            txtSolutionName.Text = nowShowSolution.SolutionName;

            // Any value other than "ipv6", in any letter case, is shown as IPv4.
            switch (nowShowSolution.IPVersion.ToLower())
            {
                case "ipv6":
                    this.rbIPv6.Checked = true;
                    break;
                default:
                    this.rbIPv4.Checked = true;
                    break;
            }

            //IP 地址
            if (nowShowSolution.AutoIP)
            {
                this.rbIPUseAuto.Checked = true;
                
                this.txtIPAddress.Text = "";
                this.txtIPMask.Text = "";
                this.txtIPGateway.Text = "";
            }
            else
            {
                this.rbIPUseCustom.Checked = true;

                this.txtIPAddress.Text = nowShowSolution.IPAddress;
                this.txtIPMask.Text = nowShowSolution.SubnetMask;
                this.txtIPGateway.Text = nowShowSolution.IPGateway;
            }

            if (nowShowSolution.AutoDNS)
            {
                this.rbDNSUseAuto.Checked = true;

                this.txtDNS1.Text = "";
                this.txtDNS2.Text = "";
            }
            else
            {
                this.rbDNSUseCustom.Checked = true;

                this.txtDNS1.Text = nowShowSolution.DNS1st;
                this.txtDNS2.Text = nowShowSolution.DNS2nd;
            }

            // Finds the adapter object by the stored SettingID and selects it in the combo box.
            mNetworkAdapter na =
                mNetworkAdapter.GetObject_BySettingID(nowShowSolution.SettingID);
            this.cbxNetwork.SelectedItem = na;
        }

        private void btnCancelChange_Click(object sender, EventArgs e)
        {
            // Reloads the selected scheme from its stored object, discarding unsaved edits. The
            // handler ignores its sender and event arguments, so nulls are passed.
            lbSolution_SelectedIndexChanged(null, null);
        }

        private void lnkMyWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starts a process with the FileName value and shows its window maximized.
            System.Diagnostics.Process p = new System.Diagnostics.Process();

            p.StartInfo.FileName = "http://freeware-home.example";
            p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;

            p.Start();
        }

        #endregion

    }
    
}

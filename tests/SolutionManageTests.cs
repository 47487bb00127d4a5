/*
 * Drives FrmSolutionManage as a user would, through its private controls read by reflection: tests
 * fill the static setup list, show the form, select entries, type, switch radio buttons and click
 * buttons. Message boxes are answered by Answer. Results are checked in the controls, in the text
 * from the private CheckDataErrorMsg, in the shared SolutionInfo objects and, via Reload, in the
 * saved file.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SwitchTCPIP.Tests
{
    public class SolutionManageTests : TestBase
    {
        private static FrmSolutionManage Open(params SolutionInfo[] solutions)
        {
            SolutionConfiger.WHOLE_CONFIG.AddRange(solutions);
            FrmSolutionManage form = new FrmSolutionManage();
            form.Show();
            // DoEvents handles pending messages so the form's load work is done before the test
            // acts.
            Application.DoEvents();
            return form;
        }

        private static void Select(FrmSolutionManage form, params int[] indexes)
        {
            ListBox lbSolution = Get<ListBox>(form, "lbSolution");
            lbSolution.ClearSelected();
            for (int i = 0; i < indexes.Length; i++)
            {
                // Select(form, 0, 2) relies on the list box allowing several selected entries;
                // ClearSelected above makes the given indexes the whole selection.
                lbSolution.SetSelected(indexes[i], true);
            }
        }

        private static void SetText(FrmSolutionManage form, string name, string text)
        {
            Get<TextBox>(form, name).Text = text;
        }

        private static string[] CheckErrors(FrmSolutionManage form)
        {
            string msg = (string)typeof(FrmSolutionManage).GetMethod("CheckDataErrorMsg", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            // The check returns all faults in one string; splitting on new lines and dropping
            // empty pieces gives one entry per fault, or none.
            return msg.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void AddTakesLowestFreeNumberSelectedAloneAndSaved()
        {
            // 新方案 1 and 新方案 3 exist, so the lowest free number is 2, and the new entry is appended
            // at index 2 rather than placed between them.
            using (FrmSolutionManage form = Open(Auto("新方案 1"), Auto("新方案 3")))
            {
                Select(form, 0);
                Get<Button>(form, "btnAddSolution").PerformClick();
                ListBox lbSolution = Get<ListBox>(form, "lbSolution");
                Assert.Equal("新方案 2", lbSolution.Items[2].ToString());
                Assert.Equal(2, Assert.Single(lbSolution.SelectedIndices));
                Assert.Equal("新方案 2", Get<TextBox>(form, "txtSolutionName").Text);
            }
            // Reading after the form closes shows the add was saved without pressing Save.
            Assert.Equal("新方案 2", Reload()[2].SolutionName);
        }

        [Fact]
        public void SelectingShowsSetupAndSwitchesEnableFields()
        {
            using (FrmSolutionManage form = Open(Fixed("公司", FirstCardID), Auto("家里")))
            {
                Select(form, 0);
                Assert.Equal("公司", Get<TextBox>(form, "txtSolutionName").Text);
                // The combo box items are mNetworkAdapter objects, so the chosen card is compared
                // by SettingID.
                Assert.Equal(FirstCardID, ((mNetworkAdapter)Get<ComboBox>(form, "cbxNetwork").SelectedItem).SettingID);
                Assert.True(Get<RadioButton>(form, "rbIPUseCustom").Checked);
                Assert.Equal("192.168.5.20", Get<TextBox>(form, "txtIPAddress").Text);
                Assert.Equal("192.168.5.3", Get<TextBox>(form, "txtDNS2").Text);

                // 选中多个方案时，右侧内容不变
                Select(form, 0, 1);
                Assert.Equal("公司", Get<TextBox>(form, "txtSolutionName").Text);

                // The second setup is automatic, so choosing it shows automatic IP and disables
                // the address and DNS boxes.
                Select(form, 1);
                Assert.True(Get<RadioButton>(form, "rbIPUseAuto").Checked);
                Assert.False(Get<TextBox>(form, "txtIPAddress").Enabled);
                Assert.False(Get<TextBox>(form, "txtDNS1").Enabled);

                // Choosing custom IP is expected to force custom DNS too, with automatic DNS
                // disabled, so both DNS boxes become editable.
                Get<RadioButton>(form, "rbIPUseCustom").Checked = true;
                Assert.True(Get<TextBox>(form, "txtIPAddress").Enabled);
                Assert.True(Get<RadioButton>(form, "rbDNSUseCustom").Checked);
                Assert.False(Get<RadioButton>(form, "rbDNSUseAuto").Enabled);
                Assert.True(Get<TextBox>(form, "txtDNS1").Enabled);
            }
        }

        [Fact]
        public void CheckReportsEachFaultOnItsOwnLine()
        {
            using (FrmSolutionManage form = Open(Fixed("公司", FirstCardID), Auto("家里")))
            {
                Select(form, 0);
                // A setup built by Fixed passes every check.
                Assert.Empty(CheckErrors(form));

                // Each faulty field gets its own line, in field order; a name used by another
                // setup counts as a duplicate.
                SetText(form, "txtSolutionName", "家里");
                SetText(form, "txtIPAddress", "192.168.1.300");
                SetText(form, "txtIPMask", "255.255.255");
                SetText(form, "txtIPGateway", "a.b.c.d");
                SetText(form, "txtDNS1", "1.2.3.4.5");
                SetText(form, "txtDNS2", "192.168.1.10x");
                Assert.Equal(new string[] {
                    "* [方案名] 与其他方案名重复",
                    "* [IP地址] 不是合法的IPv4格式",
                    "* [子网掩码] 不是合法的IPv4格式",
                    "* [默认网关] 不是合法的IPv4格式",
                    "* [首选DNS服务器] 不是合法的IPv4格式",
                    "* [备用DNS服务器] 不是合法的IPv4格式" }, CheckErrors(form));

                // A name of only a space counts as unfilled; with no card chosen, empty address,
                // mask and gateway are faults but empty DNS boxes are not.
                SetText(form, "txtSolutionName", " ");
                Get<ComboBox>(form, "cbxNetwork").SelectedIndex = -1;
                SetText(form, "txtIPAddress", "");
                SetText(form, "txtIPMask", "");
                SetText(form, "txtIPGateway", "");
                SetText(form, "txtDNS1", "");
                SetText(form, "txtDNS2", "");
                Assert.Equal(new string[] {
                    "* [方案名] 未填写",
                    "* [网卡] 未选择",
                    "* [IP地址] 未填写",
                    "* [子网掩码] 未填写",
                    "* [默认网关] 未填写" }, CheckErrors(form));
            }
        }

        [Fact]
        public void SaveRejectsFaultThenStoresEditsAndKeepsCurrent()
        {
            SolutionInfo office = Fixed("公司", FirstCardID);
            // The current setup is the same object as entry 1, so the later Same checks hold only
            // if saving edits it in place.
            SolutionConfiger.CurrentSolution = office;
            using (FrmSolutionManage form = Open(Auto("家里"), office))
            {
                Select(form, 1);
                SetText(form, "txtSolutionName", "办公室");
                SetText(form, "txtIPGateway", "192.168.1.300");
                // Answer is armed before each click because PerformClick does not return until the
                // message box closes; the captions show which box appeared.
                List<string> captions = Answer(DialogResult.OK);
                Get<Button>(form, "btnSaveChange").PerformClick();
                Assert.Equal(new string[] { "请检查" }, captions);
                // A rejected save leaves the SolutionInfo untouched, even the valid new name.
                Assert.Equal("公司", office.SolutionName);

                SetText(form, "txtIPGateway", "192.168.1.1");
                captions = Answer(DialogResult.OK);
                Get<Button>(form, "btnSaveChange").PerformClick();
                Assert.Equal(new string[] { "成功" }, captions);
                Assert.Equal("办公室", Get<ListBox>(form, "lbSolution").Items[1].ToString());
            }
            Assert.Same(office, SolutionConfiger.WHOLE_CONFIG[1]);
            Assert.Same(office, SolutionConfiger.CurrentSolution);
            Assert.Equal("192.168.1.1", office.IPGateway);
            Assert.Equal("192.168.1.1", Reload()[1].IPGateway);
            Assert.Equal("办公室", SolutionConfiger.WHOLE_CONFIG[1].SolutionName);
        }

        [Fact]
        public void UndoReloadsSavedValues()
        {
            using (FrmSolutionManage form = Open(Fixed("公司", FirstCardID)))
            {
                Select(form, 0);
                SetText(form, "txtIPAddress", "10.0.0.9");
                // Undo must restore both the typed text and the radio choice from the stored
                // setup.
                Get<RadioButton>(form, "rbIPUseAuto").Checked = true;
                Get<Button>(form, "btnCancelChange").PerformClick();
                Assert.Equal("192.168.5.20", Get<TextBox>(form, "txtIPAddress").Text);
                Assert.True(Get<RadioButton>(form, "rbIPUseCustom").Checked);
            }
        }

        [Fact]
        public void DeleteRemovesSelectedSavesAndSelectsLast()
        {
            using (FrmSolutionManage form = Open(Auto("甲"), Auto("乙"), Auto("丙")))
            {
                // Removing the first and last of three leaves 乙 alone, at index 0, which is now
                // the last entry and gets selected.
                Select(form, 0, 2);
                List<string> captions = Answer(DialogResult.Yes);
                Get<Button>(form, "btnDelSolution").PerformClick();
                Assert.Equal(new string[] { "请确认" }, captions);
                ListBox lbSolution = Get<ListBox>(form, "lbSolution");
                Assert.Equal("乙", Assert.Single(lbSolution.Items).ToString());
                Assert.Equal(0, lbSolution.SelectedIndex);
            }
            Assert.Equal("乙", Assert.Single(SolutionConfiger.WHOLE_CONFIG).SolutionName);
            Assert.Equal("乙", Assert.Single(Reload()).SolutionName);
        }

        [Fact]
        public void ChoosingCardPutsItsTextInTooltip()
        {
            // No setups are needed; choosing card 0 should set the combo box tooltip to that
            // card's ToString text.
            using (FrmSolutionManage form = Open())
            {
                ComboBox cbxNetwork = Get<ComboBox>(form, "cbxNetwork");
                cbxNetwork.SelectedIndex = 0;
                Assert.Equal(mNetworkAdapter.NetworkAdapters[0].ToString(), Get<ToolTip>(form, "toolTip1").GetToolTip(cbxNetwork));
            }
        }
    }
}

namespace SwitchTCPIP
{
    partial class FrmSolutionManage
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSolutionManage));
            this.canPanel = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lbSolution = new System.Windows.Forms.ListBox();
            this.btnDelSolution = new System.Windows.Forms.Button();
            this.btnAddSolution = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbIPv6 = new System.Windows.Forms.RadioButton();
            this.cbxNetwork = new System.Windows.Forms.ComboBox();
            this.rbIPv4 = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbDNSUseCustom = new System.Windows.Forms.RadioButton();
            this.rbDNSUseAuto = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDNS2 = new System.Windows.Forms.TextBox();
            this.txtDNS1 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbIPUseAuto = new System.Windows.Forms.RadioButton();
            this.rbIPUseCustom = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtIPGateway = new System.Windows.Forms.TextBox();
            this.txtIPMask = new System.Windows.Forms.TextBox();
            this.txtIPAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSolutionName = new System.Windows.Forms.TextBox();
            this.btnSaveChange = new System.Windows.Forms.Button();
            this.btnCancelChange = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.lnkMyWebsite = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.canPanel.Panel1.SuspendLayout();
            this.canPanel.Panel2.SuspendLayout();
            this.canPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // canPanel
            // 
            this.canPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.canPanel.IsSplitterFixed = true;
            this.canPanel.Location = new System.Drawing.Point(12, 12);
            this.canPanel.Name = "canPanel";
            // 
            // canPanel.Panel1
            // 
            this.canPanel.Panel1.Controls.Add(this.groupBox4);
            // 
            // canPanel.Panel2
            // 
            this.canPanel.Panel2.Controls.Add(this.groupBox1);
            this.canPanel.Panel2.Enabled = false;
            this.canPanel.Size = new System.Drawing.Size(503, 451);
            this.canPanel.SplitterDistance = 167;
            this.canPanel.SplitterWidth = 10;
            this.canPanel.TabIndex = 0;
            this.canPanel.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lbSolution);
            this.groupBox4.Controls.Add(this.btnDelSolution);
            this.groupBox4.Controls.Add(this.btnAddSolution);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.groupBox4.Size = new System.Drawing.Size(167, 451);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "方案列表";
            // 
            // lbSolution
            // 
            this.lbSolution.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbSolution.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSolution.FormattingEnabled = true;
            this.lbSolution.Location = new System.Drawing.Point(8, 17);
            this.lbSolution.Name = "lbSolution";
            this.lbSolution.ScrollAlwaysVisible = true;
            this.lbSolution.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSolution.Size = new System.Drawing.Size(151, 394);
            this.lbSolution.TabIndex = 9;
            this.lbSolution.TabStop = false;
            this.lbSolution.SelectedIndexChanged += new System.EventHandler(this.lbSolution_SelectedIndexChanged);
            // 
            // btnDelSolution
            // 
            this.btnDelSolution.Location = new System.Drawing.Point(119, 422);
            this.btnDelSolution.Name = "btnDelSolution";
            this.btnDelSolution.Size = new System.Drawing.Size(37, 23);
            this.btnDelSolution.TabIndex = 8;
            this.btnDelSolution.TabStop = false;
            this.btnDelSolution.Text = "删除";
            this.btnDelSolution.UseVisualStyleBackColor = true;
            this.btnDelSolution.Click += new System.EventHandler(this.btnDelSolution_Click);
            // 
            // btnAddSolution
            // 
            this.btnAddSolution.Location = new System.Drawing.Point(9, 422);
            this.btnAddSolution.Name = "btnAddSolution";
            this.btnAddSolution.Size = new System.Drawing.Size(37, 23);
            this.btnAddSolution.TabIndex = 8;
            this.btnAddSolution.TabStop = false;
            this.btnAddSolution.Text = "增加";
            this.btnAddSolution.UseVisualStyleBackColor = true;
            this.btnAddSolution.Click += new System.EventHandler(this.btnAddSolution_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbIPv6);
            this.groupBox1.Controls.Add(this.cbxNetwork);
            this.groupBox1.Controls.Add(this.rbIPv4);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.txtSolutionName);
            this.groupBox1.Controls.Add(this.btnSaveChange);
            this.groupBox1.Controls.Add(this.btnCancelChange);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(326, 451);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "方案设置内容";
            // 
            // rbIPv6
            // 
            this.rbIPv6.AutoSize = true;
            this.rbIPv6.Enabled = false;
            this.rbIPv6.Location = new System.Drawing.Point(210, 84);
            this.rbIPv6.Name = "rbIPv6";
            this.rbIPv6.Size = new System.Drawing.Size(47, 16);
            this.rbIPv6.TabIndex = 3;
            this.rbIPv6.Text = "IPv6";
            this.rbIPv6.UseVisualStyleBackColor = true;
            // 
            // cbxNetwork
            // 
            this.cbxNetwork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNetwork.FormattingEnabled = true;
            this.cbxNetwork.Location = new System.Drawing.Point(90, 52);
            this.cbxNetwork.Name = "cbxNetwork";
            this.cbxNetwork.Size = new System.Drawing.Size(213, 20);
            this.cbxNetwork.TabIndex = 1;
            this.cbxNetwork.SelectedIndexChanged += new System.EventHandler(this.cbxNetwork_SelectedIndexChanged);
            // 
            // rbIPv4
            // 
            this.rbIPv4.AutoSize = true;
            this.rbIPv4.Checked = true;
            this.rbIPv4.Location = new System.Drawing.Point(117, 84);
            this.rbIPv4.Name = "rbIPv4";
            this.rbIPv4.Size = new System.Drawing.Size(47, 16);
            this.rbIPv4.TabIndex = 2;
            this.rbIPv4.TabStop = true;
            this.rbIPv4.Text = "IPv4";
            this.rbIPv4.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 86);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(71, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "IP地址类型:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(25, 55);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 12);
            this.label8.TabIndex = 18;
            this.label8.Text = "网卡选择:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbDNSUseCustom);
            this.panel2.Controls.Add(this.rbDNSUseAuto);
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Location = new System.Drawing.Point(3, 277);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(314, 125);
            this.panel2.TabIndex = 6;
            // 
            // rbDNSUseCustom
            // 
            this.rbDNSUseCustom.AutoSize = true;
            this.rbDNSUseCustom.Location = new System.Drawing.Point(19, 25);
            this.rbDNSUseCustom.Name = "rbDNSUseCustom";
            this.rbDNSUseCustom.Size = new System.Drawing.Size(167, 16);
            this.rbDNSUseCustom.TabIndex = 1;
            this.rbDNSUseCustom.Text = "使用以下 DNS 服务器地址:";
            this.rbDNSUseCustom.UseVisualStyleBackColor = true;
            // 
            // rbDNSUseAuto
            // 
            this.rbDNSUseAuto.AutoSize = true;
            this.rbDNSUseAuto.Location = new System.Drawing.Point(19, 5);
            this.rbDNSUseAuto.Name = "rbDNSUseAuto";
            this.rbDNSUseAuto.Size = new System.Drawing.Size(161, 16);
            this.rbDNSUseAuto.TabIndex = 0;
            this.rbDNSUseAuto.Text = "自动获取 DNS 服务器地址";
            this.rbDNSUseAuto.UseVisualStyleBackColor = true;
            this.rbDNSUseAuto.CheckedChanged += new System.EventHandler(this.rbDNSUseAuto_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtDNS2);
            this.groupBox2.Controls.Add(this.txtDNS1);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(8, 26);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(297, 89);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(119, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "备用 DNS 服务器(&A):";
            // 
            // txtDNS2
            // 
            this.txtDNS2.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtDNS2.Location = new System.Drawing.Point(135, 56);
            this.txtDNS2.Name = "txtDNS2";
            this.txtDNS2.Size = new System.Drawing.Size(152, 21);
            this.txtDNS2.TabIndex = 3;
            // 
            // txtDNS1
            // 
            this.txtDNS1.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtDNS1.Location = new System.Drawing.Point(135, 25);
            this.txtDNS1.Name = "txtDNS1";
            this.txtDNS1.Size = new System.Drawing.Size(152, 21);
            this.txtDNS1.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "首选 DNS 服务器(&P):";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbIPUseAuto);
            this.panel1.Controls.Add(this.rbIPUseCustom);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Location = new System.Drawing.Point(3, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(314, 151);
            this.panel1.TabIndex = 5;
            // 
            // rbIPUseAuto
            // 
            this.rbIPUseAuto.AutoSize = true;
            this.rbIPUseAuto.Location = new System.Drawing.Point(19, 5);
            this.rbIPUseAuto.Name = "rbIPUseAuto";
            this.rbIPUseAuto.Size = new System.Drawing.Size(119, 16);
            this.rbIPUseAuto.TabIndex = 0;
            this.rbIPUseAuto.Text = "自动获取 IP 地址";
            this.rbIPUseAuto.UseVisualStyleBackColor = true;
            this.rbIPUseAuto.CheckedChanged += new System.EventHandler(this.rbIPUseAuto_CheckedChanged);
            // 
            // rbIPUseCustom
            // 
            this.rbIPUseCustom.AutoSize = true;
            this.rbIPUseCustom.Location = new System.Drawing.Point(19, 26);
            this.rbIPUseCustom.Name = "rbIPUseCustom";
            this.rbIPUseCustom.Size = new System.Drawing.Size(125, 16);
            this.rbIPUseCustom.TabIndex = 1;
            this.rbIPUseCustom.Text = "使用以下 IP 地址:";
            this.rbIPUseCustom.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtIPGateway);
            this.groupBox5.Controls.Add(this.txtIPMask);
            this.groupBox5.Controls.Add(this.txtIPAddress);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.label3);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(8, 27);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(297, 116);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            // 
            // txtIPGateway
            // 
            this.txtIPGateway.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtIPGateway.Location = new System.Drawing.Point(135, 84);
            this.txtIPGateway.Name = "txtIPGateway";
            this.txtIPGateway.Size = new System.Drawing.Size(152, 21);
            this.txtIPGateway.TabIndex = 4;
            // 
            // txtIPMask
            // 
            this.txtIPMask.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtIPMask.Location = new System.Drawing.Point(135, 52);
            this.txtIPMask.Name = "txtIPMask";
            this.txtIPMask.Size = new System.Drawing.Size(152, 21);
            this.txtIPMask.TabIndex = 3;
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.ImeMode = System.Windows.Forms.ImeMode.Close;
            this.txtIPAddress.Location = new System.Drawing.Point(135, 20);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.Size = new System.Drawing.Size(152, 21);
            this.txtIPAddress.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "默认网关(&D):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "子网掩码(&U):";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "IP  地址(&I):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "label1";
            // 
            // txtSolutionName
            // 
            this.txtSolutionName.Location = new System.Drawing.Point(90, 21);
            this.txtSolutionName.Name = "txtSolutionName";
            this.txtSolutionName.Size = new System.Drawing.Size(213, 21);
            this.txtSolutionName.TabIndex = 0;
            // 
            // btnSaveChange
            // 
            this.btnSaveChange.Location = new System.Drawing.Point(151, 419);
            this.btnSaveChange.Name = "btnSaveChange";
            this.btnSaveChange.Size = new System.Drawing.Size(75, 23);
            this.btnSaveChange.TabIndex = 7;
            this.btnSaveChange.Text = "保存修改";
            this.btnSaveChange.UseVisualStyleBackColor = true;
            this.btnSaveChange.Click += new System.EventHandler(this.btnSaveChange_Click);
            // 
            // btnCancelChange
            // 
            this.btnCancelChange.Location = new System.Drawing.Point(232, 419);
            this.btnCancelChange.Name = "btnCancelChange";
            this.btnCancelChange.Size = new System.Drawing.Size(75, 23);
            this.btnCancelChange.TabIndex = 8;
            this.btnCancelChange.Text = "撤消修改";
            this.btnCancelChange.UseVisualStyleBackColor = true;
            this.btnCancelChange.Click += new System.EventHandler(this.btnCancelChange_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(25, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(59, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "方案名称:";
            // 
            // lnkMyWebsite
            // 
            this.lnkMyWebsite.AutoSize = true;
            this.lnkMyWebsite.Location = new System.Drawing.Point(10, 483);
            this.lnkMyWebsite.Name = "lnkMyWebsite";
            this.lnkMyWebsite.Size = new System.Drawing.Size(185, 12);
            this.lnkMyWebsite.TabIndex = 2;
            this.lnkMyWebsite.TabStop = true;
            this.lnkMyWebsite.Text = "欢迎访问官方网站《Prinenix》";
            this.toolTip1.SetToolTip(this.lnkMyWebsite, "o(∩_∩)o 欢迎您来做客，带回更多的免费实用软件回家。");
            this.lnkMyWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkMyWebsite_LinkClicked);
            // 
            // FrmSolutionManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(530, 504);
            this.Controls.Add(this.lnkMyWebsite);
            this.Controls.Add(this.canPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmSolutionManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "方案管理";
            this.Load += new System.EventHandler(this.FrmSolutionManage_Load);
            this.Shown += new System.EventHandler(this.FrmSolutionManage_Shown);
            this.canPanel.Panel1.ResumeLayout(false);
            this.canPanel.Panel2.ResumeLayout(false);
            this.canPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer canPanel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbDNSUseAuto;
        private System.Windows.Forms.RadioButton rbIPUseAuto;
        private System.Windows.Forms.Button btnSaveChange;
        private System.Windows.Forms.Button btnCancelChange;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbDNSUseCustom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDNS2;
        private System.Windows.Forms.TextBox txtDNS1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbIPv6;
        private System.Windows.Forms.RadioButton rbIPv4;
        private System.Windows.Forms.RadioButton rbIPUseCustom;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TextBox txtIPGateway;
        private System.Windows.Forms.TextBox txtIPMask;
        private System.Windows.Forms.TextBox txtIPAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDelSolution;
        private System.Windows.Forms.Button btnAddSolution;
        private System.Windows.Forms.TextBox txtSolutionName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox lbSolution;
        private System.Windows.Forms.LinkLabel lnkMyWebsite;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbxNetwork;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolTip toolTip1;
        
    }
}

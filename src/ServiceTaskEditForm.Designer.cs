namespace LorviRo
{
    partial class ServiceTaskEditForm
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceTaskEditForm));
            this.grpTaskDetails = new DevExpress.XtraEditors.GroupControl();
            this.cbbSeverIp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpProcessList = new DevExpress.XtraEditors.GroupControl();
            this.treeServices = new DevExpress.XtraTreeList.TreeList();
            this.treeColProcess = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkImageList = new System.Windows.Forms.ImageList(this.components);
            this.radioDisplayMode = new DevExpress.XtraEditors.RadioGroup();
            this.comUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comMoniteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTaskName = new DevExpress.XtraEditors.TextEdit();
            this.lblMoniteType = new DevExpress.XtraEditors.LabelControl();
            this.lblMonitePeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblTaskName = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDetails)).BeginInit();
            this.grpTaskDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProcessList)).BeginInit();
            this.grpProcessList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeServices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDisplayMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMoniteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTaskDetails
            // 
            this.grpTaskDetails.Controls.Add(this.cbbSeverIp);
            this.grpTaskDetails.Controls.Add(this.labelControl1);
            this.grpTaskDetails.Controls.Add(this.comMoniteType);
            this.grpTaskDetails.Controls.Add(this.grpProcessList);
            this.grpTaskDetails.Controls.Add(this.lblMoniteType);
            this.grpTaskDetails.Controls.Add(this.comUnit);
            this.grpTaskDetails.Controls.Add(this.comPeriod);
            this.grpTaskDetails.Controls.Add(this.txtTaskName);
            this.grpTaskDetails.Controls.Add(this.lblMonitePeriod);
            this.grpTaskDetails.Controls.Add(this.lblTaskName);
            this.grpTaskDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTaskDetails.Location = new System.Drawing.Point(0, 0);
            this.grpTaskDetails.Name = "grpTaskDetails";
            this.grpTaskDetails.Size = new System.Drawing.Size(437, 401);
            this.grpTaskDetails.TabIndex = 0;
            this.grpTaskDetails.Text = "详细信息";
            // 
            // cbbSeverIp
            // 
            this.cbbSeverIp.Location = new System.Drawing.Point(292, 27);
            this.cbbSeverIp.Name = "cbbSeverIp";
            this.cbbSeverIp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbSeverIp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbSeverIp.Size = new System.Drawing.Size(135, 21);
            this.cbbSeverIp.TabIndex = 18;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(212, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "采集服务器IP:";
            // 
            // grpProcessList
            // 
            this.grpProcessList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grpProcessList.Controls.Add(this.treeServices);
            this.grpProcessList.Controls.Add(this.radioDisplayMode);
            this.grpProcessList.Location = new System.Drawing.Point(8, 82);
            this.grpProcessList.Name = "grpProcessList";
            this.grpProcessList.Size = new System.Drawing.Size(420, 312);
            this.grpProcessList.TabIndex = 9;
            this.grpProcessList.Text = "服务列表";
            // 
            // treeServices
            // 
            this.treeServices.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColProcess});
            this.treeServices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeServices.Location = new System.Drawing.Point(2, 47);
            this.treeServices.Name = "treeServices";
            this.treeServices.OptionsBehavior.Editable = false;
            this.treeServices.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeServices.OptionsView.ShowColumns = false;
            this.treeServices.OptionsView.ShowIndicator = false;
            this.treeServices.SelectImageList = this.chkImageList;
            this.treeServices.Size = new System.Drawing.Size(416, 263);
            this.treeServices.StateImageList = this.chkImageList;
            this.treeServices.TabIndex = 1;
            this.treeServices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeProcess_MouseDown);
            this.treeServices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeProcess_KeyDown);
            // 
            // treeColProcess
            // 
            this.treeColProcess.Caption = "进程";
            this.treeColProcess.FieldName = "Process";
            this.treeColProcess.MinWidth = 43;
            this.treeColProcess.Name = "treeColProcess";
            this.treeColProcess.OptionsColumn.AllowEdit = false;
            this.treeColProcess.OptionsColumn.AllowMove = false;
            this.treeColProcess.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeColProcess.OptionsColumn.AllowSort = false;
            this.treeColProcess.OptionsColumn.ShowInCustomizationForm = false;
            this.treeColProcess.Visible = true;
            this.treeColProcess.VisibleIndex = 0;
            // 
            // chkImageList
            // 
            this.chkImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("chkImageList.ImageStream")));
            this.chkImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.chkImageList.Images.SetKeyName(0, "");
            this.chkImageList.Images.SetKeyName(1, "");
            this.chkImageList.Images.SetKeyName(2, "");
            // 
            // radioDisplayMode
            // 
            this.radioDisplayMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDisplayMode.EditValue = 0;
            this.radioDisplayMode.Location = new System.Drawing.Point(2, 21);
            this.radioDisplayMode.Name = "radioDisplayMode";
            this.radioDisplayMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioDisplayMode.Properties.Appearance.Options.UseBackColor = true;
            this.radioDisplayMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "按应用显示"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "按设备显示")});
            this.radioDisplayMode.Size = new System.Drawing.Size(416, 26);
            this.radioDisplayMode.TabIndex = 0;
            this.radioDisplayMode.SelectedIndexChanged += new System.EventHandler(this.radioDisplayMode_SelectedIndexChanged);
            // 
            // comUnit
            // 
            this.comUnit.EditValue = "";
            this.comUnit.Location = new System.Drawing.Point(138, 56);
            this.comUnit.Name = "comUnit";
            this.comUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comUnit.Properties.Items.AddRange(new object[] {
            "分钟",
            "小时",
            "天"});
            this.comUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comUnit.Size = new System.Drawing.Size(68, 21);
            this.comUnit.TabIndex = 8;
            this.comUnit.SelectedIndexChanged += new System.EventHandler(this.comUnit_SelectedIndexChanged);
            // 
            // comPeriod
            // 
            this.comPeriod.EditValue = "";
            this.comPeriod.Location = new System.Drawing.Point(71, 56);
            this.comPeriod.Name = "comPeriod";
            this.comPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comPeriod.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "20",
            "30",
            "60"});
            this.comPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comPeriod.Size = new System.Drawing.Size(60, 21);
            this.comPeriod.TabIndex = 7;
            // 
            // comMoniteType
            // 
            this.comMoniteType.EditValue = "";
            this.comMoniteType.Location = new System.Drawing.Point(287, 59);
            this.comMoniteType.Name = "comMoniteType";
            this.comMoniteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comMoniteType.Properties.Items.AddRange(new object[] {
            "SNMP",
            "Agent",
            "Telnet",
            "JMX",
            "SQL",
            "Http"});
            this.comMoniteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comMoniteType.Size = new System.Drawing.Size(135, 21);
            this.comMoniteType.TabIndex = 6;
            this.comMoniteType.Visible = false;
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(71, 27);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(135, 21);
            this.txtTaskName.TabIndex = 5;
            // 
            // lblMoniteType
            // 
            this.lblMoniteType.Location = new System.Drawing.Point(227, 62);
            this.lblMoniteType.Name = "lblMoniteType";
            this.lblMoniteType.Size = new System.Drawing.Size(60, 14);
            this.lblMoniteType.TabIndex = 4;
            this.lblMoniteType.Text = "监测方式：";
            this.lblMoniteType.Visible = false;
            // 
            // lblMonitePeriod
            // 
            this.lblMonitePeriod.Location = new System.Drawing.Point(10, 59);
            this.lblMonitePeriod.Name = "lblMonitePeriod";
            this.lblMonitePeriod.Size = new System.Drawing.Size(60, 14);
            this.lblMonitePeriod.TabIndex = 3;
            this.lblMonitePeriod.Text = "监测周期：";
            // 
            // lblTaskName
            // 
            this.lblTaskName.Location = new System.Drawing.Point(10, 30);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(60, 14);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "任务名称：";
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContainer.Controls.Add(this.btnCancel);
            this.pnlContainer.Controls.Add(this.btnOK);
            this.pnlContainer.Controls.Add(this.grpTaskDetails);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(437, 437);
            this.pnlContainer.TabIndex = 1;
            this.pnlContainer.Text = "panelControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(269, 406);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ServiceTaskEditForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(437, 437);
            this.Controls.Add(this.pnlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceTaskEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ServiceTaskEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDetails)).EndInit();
            this.grpTaskDetails.ResumeLayout(false);
            this.grpTaskDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProcessList)).EndInit();
            this.grpProcessList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeServices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDisplayMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMoniteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.GroupControl grpTaskDetails;
        private DevExpress.XtraEditors.LabelControl lblTaskName;
        private DevExpress.XtraEditors.ComboBoxEdit comUnit;
        private DevExpress.XtraEditors.ComboBoxEdit comPeriod;
        private DevExpress.XtraEditors.ComboBoxEdit comMoniteType;
        private DevExpress.XtraEditors.TextEdit txtTaskName;
        private DevExpress.XtraEditors.LabelControl lblMoniteType;
        private DevExpress.XtraEditors.LabelControl lblMonitePeriod;
        private DevExpress.XtraEditors.PanelControl pnlContainer;
        private DevExpress.XtraEditors.GroupControl grpProcessList;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.RadioGroup radioDisplayMode;
        private DevExpress.XtraTreeList.TreeList treeServices;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColProcess;
        private System.Windows.Forms.ImageList chkImageList;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cbbSeverIp;
    }
}

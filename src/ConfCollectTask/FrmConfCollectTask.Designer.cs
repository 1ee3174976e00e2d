namespace LorviRo.ConfCollectTask
{
    partial class FrmConfCollectTask
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            g.Dispose();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfCollectTask));
            this.bmCollectTask = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnModify = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnDel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnAvailable = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imLstToolBar = new System.Windows.Forms.ImageList(this.components);
            this.grpTaskList = new DevExpress.XtraEditors.GroupControl();
            this.lstTask = new DevExpress.XtraEditors.ImageListBoxControl();
            this.grpTaskInfo = new DevExpress.XtraEditors.GroupControl();
            this.tbServerIp = new DevExpress.XtraEditors.TextEdit();
            this.lblServerIp = new DevExpress.XtraEditors.LabelControl();
            this.tbPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lbPeriod = new DevExpress.XtraEditors.LabelControl();
            this.tvwDevice = new System.Windows.Forms.TreeView();
            this.lbDevice = new DevExpress.XtraEditors.LabelControl();
            this.tbTemplate = new DevExpress.XtraEditors.TextEdit();
            this.lbTemplate = new DevExpress.XtraEditors.LabelControl();
            this.tbCollectMode = new DevExpress.XtraEditors.TextEdit();
            this.lbCollectMode = new DevExpress.XtraEditors.LabelControl();
            this.tbAvailable = new DevExpress.XtraEditors.TextEdit();
            this.lbAvailable = new DevExpress.XtraEditors.LabelControl();
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmCollectTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).BeginInit();
            this.grpTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).BeginInit();
            this.grpTaskInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCollectMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvailable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bmCollectTask
            // 
            this.bmCollectTask.AllowCustomization = false;
            this.bmCollectTask.AllowQuickCustomization = false;
            this.bmCollectTask.AllowShowToolbarsPopup = false;
            this.bmCollectTask.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmCollectTask.DockControls.Add(this.barDockControlTop);
            this.bmCollectTask.DockControls.Add(this.barDockControlBottom);
            this.bmCollectTask.DockControls.Add(this.barDockControlLeft);
            this.bmCollectTask.DockControls.Add(this.barDockControlRight);
            this.bmCollectTask.Form = this;
            this.bmCollectTask.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAdd,
            this.barBtnModify,
            this.barBtnDel,
            this.barBtnRefresh,
            this.barBtnExit,
            this.barBtnAvailable});
            this.bmCollectTask.LargeImages = this.imLstToolBar;
            this.bmCollectTask.MaxItemId = 8;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAvailable, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "添加";
            this.barBtnAdd.Id = 0;
            this.barBtnAdd.LargeImageIndex = 0;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
            // 
            // barBtnModify
            // 
            this.barBtnModify.Caption = "修改";
            this.barBtnModify.Id = 1;
            this.barBtnModify.LargeImageIndex = 1;
            this.barBtnModify.Name = "barBtnModify";
            this.barBtnModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnModify_ItemClick);
            // 
            // barBtnDel
            // 
            this.barBtnDel.Caption = "删除";
            this.barBtnDel.Id = 2;
            this.barBtnDel.LargeImageIndex = 2;
            this.barBtnDel.Name = "barBtnDel";
            this.barBtnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDel_ItemClick);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "刷新";
            this.barBtnRefresh.Id = 3;
            this.barBtnRefresh.LargeImageIndex = 3;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barBtnAvailable
            // 
            this.barBtnAvailable.Caption = "启用";
            this.barBtnAvailable.Id = 6;
            this.barBtnAvailable.LargeImageIndex = 6;
            this.barBtnAvailable.Name = "barBtnAvailable";
            this.barBtnAvailable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAvailable_ItemClick);
            // 
            // barBtnExit
            // 
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 4;
            this.barBtnExit.LargeImageIndex = 4;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            // 
            // barDockControls
            // 
            this.toolTipController.SetSuperTip(this.barDockControlTop, null);
            this.toolTipController.SetSuperTip(this.barDockControlBottom, null);
            this.toolTipController.SetSuperTip(this.barDockControlLeft, null);
            this.toolTipController.SetSuperTip(this.barDockControlRight, null);
            // 
            // imLstToolBar
            // 
            this.imLstToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLstToolBar.ImageStream")));
            this.imLstToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imLstToolBar.Images.SetKeyName(0, "添加.png");
            this.imLstToolBar.Images.SetKeyName(1, "修改.png");
            this.imLstToolBar.Images.SetKeyName(2, "删除.png");
            this.imLstToolBar.Images.SetKeyName(3, "刷新.png");
            this.imLstToolBar.Images.SetKeyName(4, "退出.png");
            this.imLstToolBar.Images.SetKeyName(5, "禁用.png");
            this.imLstToolBar.Images.SetKeyName(6, "启用.png");
            this.imLstToolBar.Images.SetKeyName(7, "active.gif");
            this.imLstToolBar.Images.SetKeyName(8, "noactive.gif");
            // 
            // grpTaskList
            // 
            this.grpTaskList.Controls.Add(this.lstTask);
            this.grpTaskList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpTaskList.Location = new System.Drawing.Point(0, 41);
            this.grpTaskList.Name = "grpTaskList";
            this.grpTaskList.Size = new System.Drawing.Size(200, 390);
            this.toolTipController.SetSuperTip(this.grpTaskList, null);
            this.grpTaskList.TabIndex = 4;
            this.grpTaskList.Text = "资源信息同步任务列表";
            // 
            // lstTask
            // 
            this.lstTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTask.ImageList = this.imLstToolBar;
            this.lstTask.Location = new System.Drawing.Point(2, 21);
            this.lstTask.Name = "lstTask";
            this.lstTask.Size = new System.Drawing.Size(196, 367);
            this.lstTask.TabIndex = 0;
            this.lstTask.Leave += new System.EventHandler(this.lstTask_Leave);
            this.lstTask.Paint += new System.Windows.Forms.PaintEventHandler(this.lstTask_Paint);
            this.lstTask.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTask_MouseUp);
            this.lstTask.SelectedIndexChanged += new System.EventHandler(this.lstTask_SelectedIndexChanged);
            // 
            // grpTaskInfo
            // 
            this.grpTaskInfo.Controls.Add(this.tbServerIp);
            this.grpTaskInfo.Controls.Add(this.lblServerIp);
            this.grpTaskInfo.Controls.Add(this.tbPeriod);
            this.grpTaskInfo.Controls.Add(this.lbPeriod);
            this.grpTaskInfo.Controls.Add(this.tvwDevice);
            this.grpTaskInfo.Controls.Add(this.lbDevice);
            this.grpTaskInfo.Controls.Add(this.tbTemplate);
            this.grpTaskInfo.Controls.Add(this.lbTemplate);
            this.grpTaskInfo.Controls.Add(this.tbCollectMode);
            this.grpTaskInfo.Controls.Add(this.lbCollectMode);
            this.grpTaskInfo.Controls.Add(this.tbAvailable);
            this.grpTaskInfo.Controls.Add(this.lbAvailable);
            this.grpTaskInfo.Controls.Add(this.tbName);
            this.grpTaskInfo.Controls.Add(this.lbName);
            this.grpTaskInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTaskInfo.Location = new System.Drawing.Point(200, 41);
            this.grpTaskInfo.Name = "grpTaskInfo";
            this.grpTaskInfo.Size = new System.Drawing.Size(438, 390);
            this.toolTipController.SetSuperTip(this.grpTaskInfo, null);
            this.grpTaskInfo.TabIndex = 5;
            this.grpTaskInfo.Text = "详细信息";
            // 
            // tbServerIp
            // 
            this.tbServerIp.Location = new System.Drawing.Point(312, 31);
            this.tbServerIp.Name = "tbServerIp";
            this.tbServerIp.Properties.ReadOnly = true;
            this.tbServerIp.Size = new System.Drawing.Size(114, 21);
            this.tbServerIp.TabIndex = 14;
            // 
            // lblServerIp
            // 
            this.lblServerIp.Location = new System.Drawing.Point(225, 34);
            this.lblServerIp.Name = "lblServerIp";
            this.lblServerIp.Size = new System.Drawing.Size(75, 14);
            this.lblServerIp.TabIndex = 13;
            this.lblServerIp.Text = "采集服务器IP:";
            // 
            // tbPeriod
            // 
            this.tbPeriod.Location = new System.Drawing.Point(312, 64);
            this.tbPeriod.Name = "tbPeriod";
            this.tbPeriod.Properties.ReadOnly = true;
            this.tbPeriod.Size = new System.Drawing.Size(114, 21);
            this.tbPeriod.TabIndex = 12;
            // 
            // lbPeriod
            // 
            this.lbPeriod.Location = new System.Drawing.Point(225, 67);
            this.lbPeriod.Name = "lbPeriod";
            this.lbPeriod.Size = new System.Drawing.Size(52, 14);
            this.lbPeriod.TabIndex = 11;
            this.lbPeriod.Text = "采集周期:";
            // 
            // tvwDevice
            // 
            this.tvwDevice.Location = new System.Drawing.Point(86, 138);
            this.tvwDevice.Name = "tvwDevice";
            this.tvwDevice.Size = new System.Drawing.Size(340, 240);
            this.toolTipController.SetSuperTip(this.tvwDevice, null);
            this.tvwDevice.TabIndex = 10;
            this.tvwDevice.Leave += new System.EventHandler(this.tvwDevice_Leave);
            // 
            // lbDevice
            // 
            this.lbDevice.Location = new System.Drawing.Point(18, 138);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(52, 14);
            this.lbDevice.TabIndex = 9;
            this.lbDevice.Text = "关联设备:";
            // 
            // tbTemplate
            // 
            this.tbTemplate.Location = new System.Drawing.Point(86, 98);
            this.tbTemplate.Name = "tbTemplate";
            this.tbTemplate.Properties.ReadOnly = true;
            this.tbTemplate.Size = new System.Drawing.Size(116, 21);
            this.tbTemplate.TabIndex = 7;
            // 
            // lbTemplate
            // 
            this.lbTemplate.Location = new System.Drawing.Point(18, 101);
            this.lbTemplate.Name = "lbTemplate";
            this.lbTemplate.Size = new System.Drawing.Size(52, 14);
            this.lbTemplate.TabIndex = 6;
            this.lbTemplate.Text = "采集类型:";
            // 
            // tbCollectMode
            // 
            this.tbCollectMode.Location = new System.Drawing.Point(86, 64);
            this.tbCollectMode.Name = "tbCollectMode";
            this.tbCollectMode.Properties.ReadOnly = true;
            this.tbCollectMode.Size = new System.Drawing.Size(116, 21);
            this.tbCollectMode.TabIndex = 5;
            // 
            // lbCollectMode
            // 
            this.lbCollectMode.Location = new System.Drawing.Point(18, 67);
            this.lbCollectMode.Name = "lbCollectMode";
            this.lbCollectMode.Size = new System.Drawing.Size(52, 14);
            this.lbCollectMode.TabIndex = 4;
            this.lbCollectMode.Text = "采集方式:";
            // 
            // tbAvailable
            // 
            this.tbAvailable.Location = new System.Drawing.Point(312, 98);
            this.tbAvailable.Name = "tbAvailable";
            this.tbAvailable.Properties.ReadOnly = true;
            this.tbAvailable.Size = new System.Drawing.Size(114, 21);
            this.tbAvailable.TabIndex = 3;
            // 
            // lbAvailable
            // 
            this.lbAvailable.Location = new System.Drawing.Point(225, 101);
            this.lbAvailable.Name = "lbAvailable";
            this.lbAvailable.Size = new System.Drawing.Size(52, 14);
            this.lbAvailable.TabIndex = 2;
            this.lbAvailable.Text = "任务状态:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(86, 31);
            this.tbName.Name = "tbName";
            this.tbName.Properties.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(116, 21);
            this.tbName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(18, 34);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 14);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "任务名称:";
            // 
            // FrmConfCollectTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 431);
            this.Controls.Add(this.grpTaskInfo);
            this.Controls.Add(this.grpTaskList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmConfCollectTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolTipController.SetSuperTip(this, null);
            this.Text = "资源信息同步任务管理";
            this.Load += new System.EventHandler(this.FrmConfCollectTask_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmCollectTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).EndInit();
            this.grpTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).EndInit();
            this.grpTaskInfo.ResumeLayout(false);
            this.grpTaskInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbServerIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCollectMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvailable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.BarManager bmCollectTask;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnModify;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnDel;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
        private DevExpress.XtraEditors.GroupControl grpTaskList;
        private System.Windows.Forms.ImageList imLstToolBar;
        private DevExpress.XtraEditors.ImageListBoxControl lstTask;
        private DevExpress.XtraEditors.GroupControl grpTaskInfo;
        private DevExpress.XtraEditors.TextEdit tbCollectMode;
        private DevExpress.XtraEditors.LabelControl lbCollectMode;
        private DevExpress.XtraEditors.TextEdit tbAvailable;
        private DevExpress.XtraEditors.LabelControl lbAvailable;
        private DevExpress.XtraEditors.TextEdit tbName;
        private DevExpress.XtraEditors.LabelControl lbName;
        private DevExpress.XtraEditors.TextEdit tbTemplate;
        private DevExpress.XtraEditors.LabelControl lbTemplate;
        private DevExpress.XtraEditors.LabelControl lbDevice;
        private System.Windows.Forms.TreeView tvwDevice;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnAvailable;
        private DevExpress.XtraEditors.LabelControl lbPeriod;
        private DevExpress.XtraEditors.TextEdit tbPeriod;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraEditors.TextEdit tbServerIp;
        private DevExpress.XtraEditors.LabelControl lblServerIp;
        private System.Drawing.Graphics g;
    }
}

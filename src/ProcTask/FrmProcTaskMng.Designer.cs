namespace LorviRo.ProcTask
{
    partial class FrmProcTaskMng
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcTaskMng));
            this.gridColTaskStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imLstToolBar = new System.Windows.Forms.ImageList(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barToolBar = new DevExpress.XtraBars.Bar();
            this.barBtnSetting = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnStartStop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.radioTemplate = new DevExpress.XtraEditors.RadioGroup();
            this.gridControlProc = new DevExpress.XtraGrid.GridControl();
            this.gridViewProc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColServerId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColAppId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColAppName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColServerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColUserLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColMonitorIno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColCollectMode = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProc)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColTaskStatus
            // 
            this.gridColTaskStatus.Caption = "监测状态";
            this.gridColTaskStatus.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gridColTaskStatus.FieldName = "TASK_STATUS";
            this.gridColTaskStatus.Name = "gridColTaskStatus";
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("禁用", "0", 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("启用", "1", 7)});
            this.repositoryItemImageComboBox1.LargeImages = this.imLstToolBar;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.imLstToolBar;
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
            this.imLstToolBar.Images.SetKeyName(7, "绿2.png");
            this.imLstToolBar.Images.SetKeyName(8, "灰2.png");
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barToolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnSetting,
            this.barBtnStartStop,
            this.barBtnRefresh,
            this.barBtnExit});
            this.barManager.LargeImages = this.imLstToolBar;
            this.barManager.MainMenu = this.barToolBar;
            this.barManager.MaxItemId = 4;
            // 
            // barToolBar
            // 
            this.barToolBar.BarName = "Custom 3";
            this.barToolBar.DockCol = 0;
            this.barToolBar.DockRow = 0;
            this.barToolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barToolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSetting),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnStartStop),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit)});
            this.barToolBar.OptionsBar.AllowQuickCustomization = false;
            this.barToolBar.OptionsBar.DrawDragBorder = false;
            this.barToolBar.OptionsBar.UseWholeRow = true;
            this.barToolBar.Text = "Custom 3";
            // 
            // barBtnSetting
            // 
            this.barBtnSetting.Caption = "监视设置";
            this.barBtnSetting.Id = 0;
            this.barBtnSetting.LargeImageIndex = 1;
            this.barBtnSetting.LargeImageIndexDisabled = 1;
            this.barBtnSetting.LargeImageIndexHot = 1;
            this.barBtnSetting.Name = "barBtnSetting";
            this.barBtnSetting.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSetting_ItemClick);
            // 
            // barBtnStartStop
            // 
            this.barBtnStartStop.Caption = "启用";
            this.barBtnStartStop.Id = 1;
            this.barBtnStartStop.LargeImageIndex = 6;
            this.barBtnStartStop.LargeImageIndexDisabled = 6;
            this.barBtnStartStop.LargeImageIndexHot = 6;
            this.barBtnStartStop.Name = "barBtnStartStop";
            this.barBtnStartStop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartStop_ItemClick);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "刷新";
            this.barBtnRefresh.Id = 2;
            this.barBtnRefresh.LargeImageIndex = 3;
            this.barBtnRefresh.LargeImageIndexDisabled = 3;
            this.barBtnRefresh.LargeImageIndexHot = 3;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barBtnExit
            // 
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 3;
            this.barBtnExit.LargeImageIndex = 4;
            this.barBtnExit.LargeImageIndexDisabled = 4;
            this.barBtnExit.LargeImageIndexHot = 4;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            // 
            // radioTemplate
            // 
            this.radioTemplate.Location = new System.Drawing.Point(8, 45);
            this.radioTemplate.Name = "radioTemplate";
            this.radioTemplate.Properties.Columns = 2;
            this.radioTemplate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0m, "按应用显示"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1m, "按设备显示")});
            this.radioTemplate.Size = new System.Drawing.Size(623, 23);
            this.radioTemplate.TabIndex = 10;
            this.radioTemplate.SelectedIndexChanged += new System.EventHandler(this.radioTemplate_SelectedIndexChanged);
            // 
            // gridControlProc
            // 
            this.gridControlProc.EmbeddedNavigator.Name = "";
            this.gridControlProc.Location = new System.Drawing.Point(7, 71);
            this.gridControlProc.MainView = this.gridViewProc;
            this.gridControlProc.Name = "gridControlProc";
            this.gridControlProc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox1});
            this.gridControlProc.Size = new System.Drawing.Size(624, 352);
            this.gridControlProc.TabIndex = 11;
            this.gridControlProc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProc});
            // 
            // gridViewProc
            // 
            this.gridViewProc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColId,
            this.gridColServerId,
            this.gridColAppId,
            this.gridColAppName,
            this.gridColServerName,
            this.gridColUserLabel,
            this.gridColMonitorIno,
            this.gridColTaskStatus,
            this.gridColCollectMode});
            this.gridViewProc.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gridViewProc.GridControl = this.gridControlProc;
            this.gridViewProc.Images = this.imLstToolBar;
            this.gridViewProc.Name = "gridViewProc";
            this.gridViewProc.OptionsBehavior.Editable = false;
            this.gridViewProc.OptionsCustomization.AllowFilter = false;
            this.gridViewProc.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewProc.OptionsMenu.EnableColumnMenu = false;
            this.gridViewProc.OptionsMenu.EnableFooterMenu = false;
            this.gridViewProc.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewProc.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewProc.OptionsView.ShowGroupPanel = false;
            this.gridViewProc.OptionsView.ShowIndicator = false;
            this.gridViewProc.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColAppName, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewProc.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewProc_FocusedRowChanged);
            this.gridViewProc.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridViewProc_CustomDrawGroupRow);
            this.gridViewProc.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewProc_CustomDrawCell);
            // 
            // gridColId
            // 
            this.gridColId.Caption = "ID";
            this.gridColId.FieldName = "ID";
            this.gridColId.Name = "gridColId";
            // 
            // gridColServerId
            // 
            this.gridColServerId.Caption = "serverId";
            this.gridColServerId.FieldName = "SERVER_ID";
            this.gridColServerId.Name = "gridColServerId";
            // 
            // gridColAppId
            // 
            this.gridColAppId.Caption = "app_id";
            this.gridColAppId.FieldName = "APP_ID";
            this.gridColAppId.Name = "gridColAppId";
            // 
            // gridColAppName
            // 
            this.gridColAppName.Caption = "应用";
            this.gridColAppName.FieldName = "APP_NAME";
            this.gridColAppName.Name = "gridColAppName";
            this.gridColAppName.OptionsFilter.AllowFilter = false;
            this.gridColAppName.Visible = true;
            this.gridColAppName.VisibleIndex = 0;
            // 
            // gridColServerName
            // 
            this.gridColServerName.Caption = "服务器";
            this.gridColServerName.FieldName = "SERVER_NAME";
            this.gridColServerName.Name = "gridColServerName";
            this.gridColServerName.OptionsFilter.AllowFilter = false;
            this.gridColServerName.Visible = true;
            this.gridColServerName.VisibleIndex = 2;
            // 
            // gridColUserLabel
            // 
            this.gridColUserLabel.Caption = "备注名称";
            this.gridColUserLabel.FieldName = "USER_LABEL";
            this.gridColUserLabel.Name = "gridColUserLabel";
            this.gridColUserLabel.OptionsFilter.AllowFilter = false;
            this.gridColUserLabel.Visible = true;
            this.gridColUserLabel.VisibleIndex = 1;
            // 
            // gridColMonitorIno
            // 
            this.gridColMonitorIno.Caption = "监测周期";
            this.gridColMonitorIno.FieldName = "MONITOR_INFO";
            this.gridColMonitorIno.Name = "gridColMonitorIno";
            this.gridColMonitorIno.OptionsFilter.AllowFilter = false;
            this.gridColMonitorIno.Visible = true;
            this.gridColMonitorIno.VisibleIndex = 3;
            // 
            // gridColCollectMode
            // 
            this.gridColCollectMode.Caption = "监测方式";
            this.gridColCollectMode.FieldName = "COLLECT_MODE";
            this.gridColCollectMode.Name = "gridColCollectMode";
            this.gridColCollectMode.OptionsFilter.AllowFilter = false;
            this.gridColCollectMode.Visible = true;
            this.gridColCollectMode.VisibleIndex = 4;
            // 
            // FrmProcTaskMng
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 434);
            this.Controls.Add(this.gridControlProc);
            this.Controls.Add(this.radioTemplate);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmProcTaskMng";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进程状态监测任务管理";
            this.Load += new System.EventHandler(this.FrmProcTaskMng_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar barToolBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imLstToolBar;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnSetting;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnStartStop;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
        private DevExpress.XtraEditors.RadioGroup radioTemplate;
        private DevExpress.XtraGrid.GridControl gridControlProc;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProc;
        private DevExpress.XtraGrid.Columns.GridColumn gridColUserLabel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColServerId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColServerName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColMonitorIno;
        private DevExpress.XtraGrid.Columns.GridColumn gridColAppId;
        private DevExpress.XtraGrid.Columns.GridColumn gridColAppName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColTaskStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gridColCollectMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
    }
}

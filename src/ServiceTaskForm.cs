/*
 * Provides a DevExpress window for managing service status monitoring tasks: tasks are listed on
 * the left and the selected task's details and monitored services are shown on the right. Every
 * path that changes the shown task goes through RefreshTaskDetails. These paths are loading the
 * form, changing the selection, refreshing, adding, editing and toggling. RefreshTaskDetails fills
 * the read-only fields, rebuilds taskObjTable for the grid, and sets the toolbar buttons and the
 * list icon to match the task. Add and edit open ServiceTaskEditForm as a dialog; delete and
 * enable/disable change the task's State and call Commit. The list's Paint handler also sets the
 * buttons' enabled state on every repaint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;

namespace LorviRo
{
    public class ServiceTaskForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Module name passed to ClsShowSuggestMessage, so the confirmation and result messages for
        /// delete and enable/disable name this module.
        /// </summary>
        private string strModelName = "服务状态监测任务";

        //服务状态监测任务菜单有效图标编号
        private const int ENABLE_MENU_IMAGE = 4;
        //服务状态监测任务列表有效图标编号
        private const int ENABLE_TREE_IAMGE = 7;

        //服务状态监测任务菜单无效图标编号
        private const int DISABLE_MENU_IMAGE = 5;
        //服务状态监测任务列表无效图标编号
        private const int DISABLE_TREE_IMAGE = 8;

        //默认的服务监测任务
        public static string defalutTask = "$SUBNET=-1 $SERVER=-1" +
                                          "$TASK=服务监测默认任务";
        /// <summary>
        /// Update and delete check TaskName against this exact string and refuse to change the task
        /// that matches it.
        /// </summary>
        public static string defalutTaskName = "服务监测默认任务";

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolbar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList imageList;
        private DevExpress.XtraBars.BarLargeButtonItem btnAdd;
        private DevExpress.XtraBars.BarLargeButtonItem btnUpdate;
        private DevExpress.XtraBars.BarLargeButtonItem btnDelete;
        private DevExpress.XtraBars.BarLargeButtonItem btnRefresh;
        private DevExpress.XtraBars.BarLargeButtonItem btnEnableDisable;
        private DevExpress.XtraBars.BarLargeButtonItem btnExit;
        private DevExpress.XtraEditors.GroupControl grpTaskList;
        private DevExpress.XtraEditors.ImageListBoxControl lstTaskList;
        private DevExpress.XtraEditors.GroupControl grpTaskDetails;
        private DevExpress.XtraEditors.TextEdit txtTaskName;
        private DevExpress.XtraEditors.LabelControl lblMoniteType;
        private DevExpress.XtraEditors.LabelControl lblMonitePeriod;
        private DevExpress.XtraEditors.LabelControl lblTaskName;
        private DevExpress.XtraEditors.LabelControl lblMoniteProcList;
        private DevExpress.XtraEditors.TextEdit txtMoniteType;
        private DevExpress.XtraEditors.TextEdit txtMonitePeriod;
        private DevExpress.XtraGrid.GridControl gridTaskObjs;
        private DevExpress.XtraGrid.Views.Grid.GridView gridDetailsView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColUserLabel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColServerIP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColProcessPort;
        private DevExpress.XtraGrid.Columns.GridColumn gridColRunPath;
        private DevExpress.XtraGrid.Columns.GridColumn gridColRunParam;
        private DevExpress.XtraGrid.Columns.GridColumn gridColIsKey;
        private DevExpress.XtraEditors.TextEdit txtTaskState;
        private DevExpress.XtraEditors.LabelControl lblTaskState;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtSeverIP;
        /// <summary>
        /// Backing table for gridTaskObjs, rebuilt whenever another task is shown.
        /// </summary>
        private System.Data.DataTable taskObjTable;

        /// <summary>
        /// The table is built after InitializeComponent so that gridTaskObjs already exists when
        /// DataSource is set. Its column names match the grid columns' FieldName values: UserLabel,
        /// ServerIP, ServicePort, RunPath, RunParam and IsKey.
        /// </summary>
        public ServiceTaskForm()
        {
            InitializeComponent();
            ObvarelCommonSupport.ClsCommonFun.InitIcon(this);

            //监测目标列表
            taskObjTable = new DataTable();
            // Column 0 holds the whole ServiceTaskObj rather than a label, so the grid shows the
            // object's text under 服务名. btnUpdate also reads the objects back from row[0].
            // RefreshTaskDetails writes rows by index, so this column order must not change.
            taskObjTable.Columns.Add("UserLabel", typeof(ServiceTaskObj));
            taskObjTable.Columns.Add("ServerIP", typeof(string));
            taskObjTable.Columns.Add("ServicePort", typeof(string));
            taskObjTable.Columns.Add("RunPath", typeof(string));
            taskObjTable.Columns.Add("RunParam", typeof(string));
            taskObjTable.Columns.Add("IsKey", typeof(bool));

            // Binding once here is enough, because later refreshes only clear and refill the same
            // table.
            gridTaskObjs.DataSource = taskObjTable;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each button's LargeImageIndex points into imageList by position (0 to 6). lstTaskList
        /// shares the same imageList and uses slots 7 and 8 for its task icons, which is why the
        /// image constants are 4/5 and 7/8. The enable/disable button starts on slot 4, and
        /// RefreshTaskDetails swaps it between 4 and 5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceTaskForm));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolbar = new DevExpress.XtraBars.Bar();
            this.btnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnUpdate = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnEnableDisable = new DevExpress.XtraBars.BarLargeButtonItem();
            this.btnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.grpTaskList = new DevExpress.XtraEditors.GroupControl();
            this.lstTaskList = new DevExpress.XtraEditors.ImageListBoxControl();
            this.grpTaskDetails = new DevExpress.XtraEditors.GroupControl();
            this.txtSeverIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTaskState = new DevExpress.XtraEditors.TextEdit();
            this.lblTaskState = new DevExpress.XtraEditors.LabelControl();
            this.gridTaskObjs = new DevExpress.XtraGrid.GridControl();
            this.gridDetailsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColUserLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColServerIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColProcessPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColRunPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColIsKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColRunParam = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblMoniteProcList = new DevExpress.XtraEditors.LabelControl();
            this.txtMoniteType = new DevExpress.XtraEditors.TextEdit();
            this.txtMonitePeriod = new DevExpress.XtraEditors.TextEdit();
            this.txtTaskName = new DevExpress.XtraEditors.TextEdit();
            this.lblMoniteType = new DevExpress.XtraEditors.LabelControl();
            this.lblMonitePeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblTaskName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).BeginInit();
            this.grpTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTaskList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDetails)).BeginInit();
            this.grpTaskDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeverIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaskObjs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetailsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoniteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonitePeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolbar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAdd,
            this.btnUpdate,
            this.btnDelete,
            this.btnRefresh,
            this.btnEnableDisable,
            this.btnExit});
            this.barManager.LargeImages = this.imageList;
            this.barManager.MaxItemId = 7;
            // 
            // toolbar
            // 
            this.toolbar.BarName = "toolbar";
            this.toolbar.DockCol = 0;
            this.toolbar.DockRow = 0;
            this.toolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnEnableDisable, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExit, true)});
            this.toolbar.OptionsBar.AllowQuickCustomization = false;
            this.toolbar.OptionsBar.DisableClose = true;
            this.toolbar.OptionsBar.DrawDragBorder = false;
            this.toolbar.OptionsBar.UseWholeRow = true;
            this.toolbar.Text = "toolbar";
            // 
            // btnAdd
            // 
            this.btnAdd.Caption = "添加";
            this.btnAdd.Id = 0;
            this.btnAdd.LargeImageIndex = 0;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAdd_ItemClick);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Caption = "修改";
            this.btnUpdate.Id = 1;
            this.btnUpdate.LargeImageIndex = 1;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnUpdate_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "删除";
            this.btnDelete.Id = 2;
            this.btnDelete.LargeImageIndex = 2;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnDelete_ItemClick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Caption = "刷新";
            this.btnRefresh.Id = 3;
            this.btnRefresh.LargeImageIndex = 3;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRefresh_ItemClick);
            // 
            // btnEnableDisable
            // 
            this.btnEnableDisable.Caption = "启用";
            this.btnEnableDisable.Id = 4;
            this.btnEnableDisable.LargeImageIndex = 4;
            this.btnEnableDisable.Name = "btnEnableDisable";
            this.btnEnableDisable.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnableDisable_ItemClick);
            // 
            // btnExit
            // 
            this.btnExit.Caption = "退出";
            this.btnExit.Id = 6;
            this.btnExit.LargeImageIndex = 6;
            this.btnExit.Name = "btnExit";
            this.btnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnExit_ItemClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "添加.png");
            this.imageList.Images.SetKeyName(1, "修改.png");
            this.imageList.Images.SetKeyName(2, "删除.png");
            this.imageList.Images.SetKeyName(3, "刷新.png");
            this.imageList.Images.SetKeyName(4, "启用.png");
            this.imageList.Images.SetKeyName(5, "禁用.png");
            this.imageList.Images.SetKeyName(6, "退出.png");
            this.imageList.Images.SetKeyName(7, "active.gif");
            this.imageList.Images.SetKeyName(8, "noactive.gif");
            // 
            // grpTaskList
            // 
            this.grpTaskList.Controls.Add(this.lstTaskList);
            this.grpTaskList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpTaskList.Location = new System.Drawing.Point(0, 41);
            this.grpTaskList.Name = "grpTaskList";
            this.grpTaskList.Size = new System.Drawing.Size(183, 384);
            this.grpTaskList.TabIndex = 4;
            this.grpTaskList.Text = "服务状态监测任务列表";
            // 
            // lstTaskList
            // 
            this.lstTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTaskList.ImageList = this.imageList;
            this.lstTaskList.Location = new System.Drawing.Point(2, 21);
            this.lstTaskList.Name = "lstTaskList";
            this.lstTaskList.Size = new System.Drawing.Size(179, 361);
            this.lstTaskList.TabIndex = 0;
            this.lstTaskList.Paint += new System.Windows.Forms.PaintEventHandler(this.lstTaskList_Paint);
            this.lstTaskList.SelectedIndexChanged += new System.EventHandler(this.lstTaskList_SelectedIndexChanged);
            // 
            // grpTaskDetails
            // 
            this.grpTaskDetails.Controls.Add(this.txtSeverIP);
            this.grpTaskDetails.Controls.Add(this.labelControl1);
            this.grpTaskDetails.Controls.Add(this.txtTaskState);
            this.grpTaskDetails.Controls.Add(this.lblTaskState);
            this.grpTaskDetails.Controls.Add(this.gridTaskObjs);
            this.grpTaskDetails.Controls.Add(this.lblMoniteProcList);
            this.grpTaskDetails.Controls.Add(this.txtMoniteType);
            this.grpTaskDetails.Controls.Add(this.txtMonitePeriod);
            this.grpTaskDetails.Controls.Add(this.txtTaskName);
            this.grpTaskDetails.Controls.Add(this.lblMoniteType);
            this.grpTaskDetails.Controls.Add(this.lblMonitePeriod);
            this.grpTaskDetails.Controls.Add(this.lblTaskName);
            this.grpTaskDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTaskDetails.Location = new System.Drawing.Point(183, 41);
            this.grpTaskDetails.Name = "grpTaskDetails";
            this.grpTaskDetails.Size = new System.Drawing.Size(499, 384);
            this.grpTaskDetails.TabIndex = 5;
            this.grpTaskDetails.Text = "详细信息";
            // 
            // txtSeverIP
            // 
            this.txtSeverIP.Location = new System.Drawing.Point(91, 65);
            this.txtSeverIP.Name = "txtSeverIP";
            this.txtSeverIP.Properties.ReadOnly = true;
            this.txtSeverIP.Size = new System.Drawing.Size(166, 21);
            this.txtSeverIP.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 68);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "采集服务器IP:";
            // 
            // txtTaskState
            // 
            this.txtTaskState.Location = new System.Drawing.Point(340, 25);
            this.txtTaskState.Name = "txtTaskState";
            this.txtTaskState.Properties.ReadOnly = true;
            this.txtTaskState.Size = new System.Drawing.Size(151, 21);
            this.txtTaskState.TabIndex = 3;
            // 
            // lblTaskState
            // 
            this.lblTaskState.Location = new System.Drawing.Point(271, 29);
            this.lblTaskState.Name = "lblTaskState";
            this.lblTaskState.Size = new System.Drawing.Size(60, 14);
            this.lblTaskState.TabIndex = 2;
            this.lblTaskState.Text = "任务状态：";
            // 
            // gridTaskObjs
            // 
            this.gridTaskObjs.EmbeddedNavigator.Name = "";
            this.gridTaskObjs.Location = new System.Drawing.Point(7, 124);
            this.gridTaskObjs.MainView = this.gridDetailsView;
            this.gridTaskObjs.Name = "gridTaskObjs";
            this.gridTaskObjs.Size = new System.Drawing.Size(484, 258);
            this.gridTaskObjs.TabIndex = 11;
            this.gridTaskObjs.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridDetailsView});
            // 
            // gridDetailsView
            // 
            this.gridDetailsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColUserLabel,
            this.gridColServerIP,
            this.gridColProcessPort,
            this.gridColRunPath,
            this.gridColIsKey,
            this.gridColRunParam});
            this.gridDetailsView.GridControl = this.gridTaskObjs;
            this.gridDetailsView.Name = "gridDetailsView";
            this.gridDetailsView.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridDetailsView.OptionsBehavior.Editable = false;
            this.gridDetailsView.OptionsCustomization.AllowColumnMoving = false;
            this.gridDetailsView.OptionsCustomization.AllowFilter = false;
            this.gridDetailsView.OptionsCustomization.AllowSort = false;
            this.gridDetailsView.OptionsFilter.AllowFilterEditor = false;
            this.gridDetailsView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridDetailsView.OptionsView.ColumnAutoWidth = false;
            this.gridDetailsView.OptionsView.ShowDetailButtons = false;
            this.gridDetailsView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridDetailsView.OptionsView.ShowGroupPanel = false;
            this.gridDetailsView.OptionsView.ShowIndicator = false;
            // 
            // gridColUserLabel
            // 
            this.gridColUserLabel.Caption = "服务名";
            this.gridColUserLabel.FieldName = "UserLabel";
            this.gridColUserLabel.Name = "gridColUserLabel";
            this.gridColUserLabel.Visible = true;
            this.gridColUserLabel.VisibleIndex = 0;
            this.gridColUserLabel.Width = 91;
            // 
            // gridColServerIP
            // 
            this.gridColServerIP.Caption = "服务器";
            this.gridColServerIP.FieldName = "ServerIP";
            this.gridColServerIP.Name = "gridColServerIP";
            this.gridColServerIP.Visible = true;
            this.gridColServerIP.VisibleIndex = 1;
            this.gridColServerIP.Width = 88;
            // 
            // gridColProcessPort
            // 
            this.gridColProcessPort.Caption = "端口";
            this.gridColProcessPort.FieldName = "ServicePort";
            this.gridColProcessPort.Name = "gridColProcessPort";
            this.gridColProcessPort.Visible = true;
            this.gridColProcessPort.VisibleIndex = 2;
            this.gridColProcessPort.Width = 53;
            // 
            // gridColRunPath
            // 
            this.gridColRunPath.Caption = "运行路径";
            this.gridColRunPath.FieldName = "RunPath";
            this.gridColRunPath.Name = "gridColRunPath";
            this.gridColRunPath.Visible = true;
            this.gridColRunPath.VisibleIndex = 3;
            this.gridColRunPath.Width = 119;
            // 
            // gridColIsKey
            // 
            this.gridColIsKey.Caption = "关键服务";
            this.gridColIsKey.FieldName = "IsKey";
            this.gridColIsKey.Name = "gridColIsKey";
            this.gridColIsKey.Visible = true;
            this.gridColIsKey.VisibleIndex = 5;
            this.gridColIsKey.Width = 58;
            // 
            // gridColRunParam
            // 
            this.gridColRunParam.Caption = "运行参数";
            this.gridColRunParam.FieldName = "RunParam";
            this.gridColRunParam.Name = "gridColRunParam";
            this.gridColRunParam.Visible = true;
            this.gridColRunParam.VisibleIndex = 4;
            this.gridColRunParam.Width = 67;
            // 
            // lblMoniteProcList
            // 
            this.lblMoniteProcList.Location = new System.Drawing.Point(10, 103);
            this.lblMoniteProcList.Name = "lblMoniteProcList";
            this.lblMoniteProcList.Size = new System.Drawing.Size(60, 14);
            this.lblMoniteProcList.TabIndex = 10;
            this.lblMoniteProcList.Text = "监测服务：";
            // 
            // txtMoniteType
            // 
            this.txtMoniteType.Location = new System.Drawing.Point(271, 100);
            this.txtMoniteType.Name = "txtMoniteType";
            this.txtMoniteType.Properties.ReadOnly = true;
            this.txtMoniteType.Size = new System.Drawing.Size(166, 21);
            this.txtMoniteType.TabIndex = 5;
            this.txtMoniteType.Visible = false;
            // 
            // txtMonitePeriod
            // 
            this.txtMonitePeriod.Location = new System.Drawing.Point(340, 65);
            this.txtMonitePeriod.Name = "txtMonitePeriod";
            this.txtMonitePeriod.Properties.ReadOnly = true;
            this.txtMonitePeriod.Size = new System.Drawing.Size(151, 21);
            this.txtMonitePeriod.TabIndex = 7;
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(89, 25);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Properties.ReadOnly = true;
            this.txtTaskName.Size = new System.Drawing.Size(166, 21);
            this.txtTaskName.TabIndex = 1;
            // 
            // lblMoniteType
            // 
            this.lblMoniteType.Location = new System.Drawing.Point(107, 103);
            this.lblMoniteType.Name = "lblMoniteType";
            this.lblMoniteType.Size = new System.Drawing.Size(60, 14);
            this.lblMoniteType.TabIndex = 4;
            this.lblMoniteType.Text = "监测方式：";
            this.lblMoniteType.Visible = false;
            // 
            // lblMonitePeriod
            // 
            this.lblMonitePeriod.Location = new System.Drawing.Point(271, 68);
            this.lblMonitePeriod.Name = "lblMonitePeriod";
            this.lblMonitePeriod.Size = new System.Drawing.Size(60, 14);
            this.lblMonitePeriod.TabIndex = 6;
            this.lblMonitePeriod.Text = "监测周期：";
            // 
            // lblTaskName
            // 
            this.lblTaskName.Location = new System.Drawing.Point(8, 28);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(60, 14);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "任务名称：";
            // 
            // ServiceTaskForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(682, 425);
            this.Controls.Add(this.grpTaskDetails);
            this.Controls.Add(this.grpTaskList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ServiceTaskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服务状态监控任务管理";
            this.Load += new System.EventHandler(this.ServiceTaskForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).EndInit();
            this.grpTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTaskList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDetails)).EndInit();
            this.grpTaskDetails.ResumeLayout(false);
            this.grpTaskDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeverIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridTaskObjs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDetailsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoniteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonitePeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// If any tasks exist, the first one is selected and shown; with none, the panel is cleared
        /// and the buttons are disabled.
        /// </summary>
        private void ServiceTaskForm_Load(object sender, EventArgs e)
        {
            //装载任务列表
            LoadTaskList();
            if (lstTaskList.Items.Count > 0)
            {
                lstTaskList.SelectedIndex = 0;
                RefreshTaskDetails((ServiceTask)lstTaskList.SelectedValue);
            }
            else
            {
                RefreshTaskDetails(null);
            }
        }
        //加载服务监测任务列表
        private void LoadTaskList()
        {
            // The list is sorted by task_name only at load time. Items are appended, never
            // replaced, so the list must be empty before this runs; btnRefresh clears it first.
            List<ServiceTask> taskList = ServiceTask.FindAll("order by task_name");

            foreach (ServiceTask item in taskList)
            {
                lstTaskList.Items.Add(item, item.Enabled ? ENABLE_TREE_IAMGE : DISABLE_TREE_IMAGE);
            }
        }

        //加载任务
        private void RefreshTaskDetails(ServiceTask task)
        {
            // A null task clears every field and the grid and disables update, delete and
            // enable/disable. The toggle button is reset to its 启用 caption and image.
            if (task == null)
            {
                txtTaskName.Text = string.Empty;
                txtTaskState.Text = string.Empty;
                txtMoniteType.Text = string.Empty;
                txtMonitePeriod.Text = string.Empty;
                txtSeverIP.Text = string.Empty;

                // AcceptChanges after clearing leaves the table with no pending row changes.
                taskObjTable.Rows.Clear();
                taskObjTable.AcceptChanges();

                btnUpdate.Enabled = false;
                btnDelete.Enabled = false;
                btnEnableDisable.Enabled = false;
                btnEnableDisable.Caption = "启用";
                btnEnableDisable.LargeImageIndex = ENABLE_MENU_IMAGE;
            }
            else
            {
                txtTaskName.Text = task.TaskName;
                txtTaskState.Text = task.Enabled ? "已启用" : "未启用";
                txtMoniteType.Text = MonitorType.Display(task.CollectMode);
                txtMonitePeriod.Text = MonitorPeriod.Display(task.MonitorPeriod, task.MonitorUnit);
                txtSeverIP.Text = task.ServerIp;

                //监测目标列表
                taskObjTable.Rows.Clear();

                // This fetches only the targets belonging to the shown task, matched by its ID.
                List<ServiceTaskObj> list = ServiceTaskObj.FindAll("task_id='" + (task.ID) + "'");
                foreach (ServiceTaskObj item in list)
                {
                    DataRow row = taskObjTable.NewRow();

                    // Row indices follow the constructor's column order. For example, index 2 is
                    // ServicePort, stored as text via ToString.
                    row[0] = item;
                    row[1] = item.ServerIP;
                    row[2] = item.ServicePort.ToString();
                    row[3] = item.RunPath;
                    row[4] = item.RunParam;
                    row[5] = item.IsKeyService;

                    taskObjTable.Rows.Add(row);
                }

                taskObjTable.AcceptChanges();

                // These are turned back on because the null branch may have disabled them earlier.
                if (!btnUpdate.Enabled) btnUpdate.Enabled = true;
                if (!btnDelete.Enabled) btnDelete.Enabled = true;
                if (!btnEnableDisable.Enabled) btnEnableDisable.Enabled = true;
                //启用禁用按钮
                if (task.Enabled)
                {
                    btnEnableDisable.Caption = "禁用";
                    btnEnableDisable.LargeImageIndex = DISABLE_MENU_IMAGE;
                   
                    // This indexes the list by SelectedIndex. Each caller in this form sets or
                    // keeps a selection before passing a non-null task, so the icon changes on the
                    // item being shown.
                    lstTaskList.Items[lstTaskList.SelectedIndex].ImageIndex = ENABLE_TREE_IAMGE; 
                }
                else
                {
                    btnEnableDisable.Caption = "启用";
                    btnEnableDisable.LargeImageIndex = ENABLE_MENU_IMAGE;
                    lstTaskList.Items[lstTaskList.SelectedIndex].ImageIndex = DISABLE_TREE_IMAGE; 
                }
            }
        }

        /// <summary>
        /// A null SelectedValue, for example after the list is cleared, is passed on so the panel
        /// is cleared.
        /// </summary>
        private void lstTaskList_SelectedIndexChanged(object sender, EventArgs e)
        { 
            ServiceTask task = null;
            if (lstTaskList.SelectedValue != null)
            {
                task = (ServiceTask)lstTaskList.SelectedValue;
            }
            RefreshTaskDetails(task);
        }

        //添加任务
        private void btnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Any exception from the dialog or from adding the item is caught and shown in an
            // error box.
            try
            {
                ServiceTaskEditForm taskEditFrm = new ServiceTaskEditForm();
                taskEditFrm.Text = "添加服务状态监测任务";
                if (taskEditFrm.ShowDialog() == DialogResult.OK)
                {
                    // The new task is appended at the end, not at its sorted position; Items.Add
                    // returns the index that is then selected.
                    int index = lstTaskList.Items.Add(taskEditFrm.Task, taskEditFrm.Task.Enabled ? ENABLE_TREE_IAMGE : DISABLE_TREE_IMAGE);
                    lstTaskList.SelectedIndex = index;
                    RefreshTaskDetails(taskEditFrm.Task);
                }
            }
            catch (Exception ex)
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //更新任务
        private void btnUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ServiceTask task = (ServiceTask)lstTaskList.SelectedValue;

                // The built-in task is matched by name only, so a user task given the same name is
                // also blocked.
                if (task.TaskName == defalutTaskName)
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show("此服务状态监测任务为系统任务，不允许修改！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The edit form receives the targets as they were last loaded into the grid for
                // this task.
                List<ServiceTaskObj> taskObjs = new List<ServiceTaskObj>();
                foreach (DataRow row in taskObjTable.Rows)
                    taskObjs.Add((ServiceTaskObj)row[0]);

                ServiceTaskEditForm taskEditFrm = new ServiceTaskEditForm(task, taskObjs);
                taskEditFrm.Text = "修改服务状态监测任务";
                if (taskEditFrm.ShowDialog() == DialogResult.OK)
                {
                    // The details are refreshed first, then the list item's Value is replaced so
                    // that later selections return the edited object.
                    RefreshTaskDetails(taskEditFrm.Task);
                    ((ListBoxItem)(lstTaskList.Items[lstTaskList.SelectedIndex])).Value = taskEditFrm.Task;

                    task.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //删除任务
        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Delete checks the selection up front, unlike update and enable/disable.
            if (lstTaskList.SelectedItem == null)
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show("请先选择要删除的进程状态监测任务！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ServiceTask task = (ServiceTask)lstTaskList.SelectedValue;

                if (task.TaskName == defalutTaskName)
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show("此服务状态监测任务为系统任务，不允许删除！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // If the user declines the confirmation, nothing is changed.
                if (!ClsShowSuggestMessage.ShowIsDeleteMessage(strModelName, lstTaskList.SelectedItem.ToString()))
                {
                    return;
                }

                // The name is captured now because btnRefresh below rebuilds the list and moves
                // the selection to the first item.
                string strDelName = lstTaskList.SelectedItem.ToString();
                // The task is marked Deleted, its target list is saved as empty for its ID, and
                // then the task is committed.
                task.State = State.Deleted;
                ServiceTaskObj.Save(task.ID, new List<string>());
                task.Commit();

                // Calling the refresh handler directly reloads the list from storage, so the
                // deleted task disappears.
                btnRefresh_ItemClick(null, null);

                ClsShowSuggestMessage.ShowDeleteMessage(strModelName, strDelName, true);
                
            }
            catch (Exception)
            {
                // Any failure in the steps above is reported as a failed delete for the item that
                // is currently selected.
                ClsShowSuggestMessage.ShowDeleteMessage(strModelName, lstTaskList.SelectedItem.ToString(), false);
                
            }
        }

        //刷新
        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The list is cleared first because LoadTaskList only appends.
            lstTaskList.Items.Clear();
            LoadTaskList();
            if (lstTaskList.Items.Count > 0)
            {
                lstTaskList.SelectedIndex = 0;
                RefreshTaskDetails((ServiceTask)lstTaskList.SelectedValue);
            }
            else
            {
                RefreshTaskDetails(null);
            }
        }

        //启用/禁用 任务
        private void btnEnableDisable_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The flag is flipped in memory before Commit, so a failed commit must flip it back.
            ServiceTask task = (ServiceTask)lstTaskList.SelectedValue;

            task.Enabled = !task.Enabled;
            try
            {
                task.State = State.Updated;
                task.Commit();
            }
            catch (Exception)
            {
                // After the revert, !task.Enabled is the state that was attempted. For example, a
                // task that was enabled (true) is toggled to false, the commit fails, it is
                // restored to true, and false is reported as the failed target. On success,
                // task.Enabled is passed, which is likewise the new state.
                task.Enabled = !task.Enabled;
                ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, lstTaskList.SelectedItem.ToString(), false, !task.Enabled);
                return;
            }

            // Refreshing updates the state text, the button caption and image, and the list icon
            // to the committed value.
            RefreshTaskDetails(task);

            ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, lstTaskList.SelectedItem.ToString(), true, task.Enabled);
        }

        //退出
        private void btnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

       
        /// <summary>
        /// On every repaint, the three buttons follow only the item count. With items present they
        /// are enabled even when nothing is selected, which overrides what RefreshTaskDetails set
        /// for a null task.
        /// </summary>
        private void lstTaskList_Paint(object sender, PaintEventArgs e)
        {
            
            if (this.lstTaskList.ItemCount > 0)
            {
                btnUpdate.Enabled = true;
                btnDelete.Enabled = true;
                btnEnableDisable.Enabled = true;
            }
            else
            {
                btnUpdate.Enabled = false;
                btnDelete.Enabled = false;
                btnEnableDisable.Enabled = false;
            }
        }
    }
}

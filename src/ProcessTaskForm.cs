/*
 * Lists process-monitoring tasks on the left and shows the selected task's fields and its
 * monitored process objects in a read-only grid on the right. Tasks come from ProcessTask.FindAll
 * and are stored as the list items' values, so every handler reads the current task back through
 * lstTaskList.SelectedValue. RefreshTaskDetails is the one place that fills the detail fields,
 * reloads the grid table from ProcessTaskObj.FindAll and sets the toolbar buttons and the item's
 * icon from the task's Enabled flag. Add and update go through ProcessTaskEditForm dialogs, while
 * delete and enable/disable commit the task directly and report the outcome through
 * ClsShowSuggestMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ObvarelCommonSupport;

namespace LorviRo
{
    /// <summary>
    /// 进程状态监测任务管理窗体
    /// </summary>
    public class ProcessTaskForm : XtraForm
    {
        #region DataField;

        /// <summary>
        /// task_PreText followed by defalutTaskName gives exactly this string.
        /// </summary>
        public static string defalutTask = "$SUBNET=-1 $SERVER=-1$TASK=进程监测默认任务";
        /// <summary>
        /// A task whose TaskName equals this value is refused by both the update and the delete
        /// handlers.
        /// </summary>
        public static string defalutTaskName = "进程监测默认任务";
        public static string task_PreText = "$SUBNET=-1 $SERVER=-1$TASK=";
        /// <summary>
        /// These four constants are indexes into imageList: 4 and 5 are the enable and disable
        /// toolbar pictures, and 7 and 8 are the active and inactive pictures shown beside each
        /// list item.
        /// </summary>
        private const int ENABLE_MENU_IMAGE = 4;
        private const int ENABLE_TREE_IAMGE = 7;
        private const int DISABLE_MENU_IMAGE = 5;
        private const int DISABLE_TREE_IMAGE = 8;
        private BarManager barManager;
        private Bar toolbar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private System.ComponentModel.IContainer components = null;
        private ImageList imageList;
        private BarLargeButtonItem btnAdd;
        private BarLargeButtonItem btnUpdate;
        private BarLargeButtonItem btnDelete;
        private BarLargeButtonItem btnRefresh;
        private BarLargeButtonItem btnEnableDisable;
        private BarLargeButtonItem btnExit;
        private GroupControl grpTaskList;
        private ImageListBoxControl lstTaskList;
        private GroupControl grpTaskDetails;
        private TextEdit txtTaskName;
        private LabelControl lblMoniteType;
        private LabelControl lblMonitePeriod;
        private LabelControl lblTaskName;
        private LabelControl lblMoniteProcList;
        private TextEdit txtMoniteType;
        private TextEdit txtMonitePeriod;
        private DevExpress.XtraGrid.GridControl gridTaskObjs;
        private GridView gridDetailsView;
        /// <summary>
        /// Backing table for gridTaskObjs; column 0 holds the ProcessTaskObj itself so the update
        /// handler can hand the objects back to the edit dialog.
        /// </summary>
        private DataTable taskObjTable;
        private GridColumn gridColUserLabel;
        private GridColumn gridColServerIP;
        private GridColumn gridColProcessPort;
        private GridColumn gridColRunPath;
        private GridColumn gridColRunParam;
        private GridColumn gridColIsKey;
        private TextEdit txtTaskState;
        private LabelControl lblTaskState;
        private LabelControl labelControl1;
        private TextEdit txtSeverIP;
        /// <summary>
        /// Module name passed to every ClsShowSuggestMessage call in this form.
        /// </summary>
        private string strModelName = "进程状态监测任务";
        #endregion DataField;

        #region 构造方法

        public ProcessTaskForm()
        {
            InitializeComponent();

            ClsCommonFun.InitIcon(this);

            // Column names match each grid column's FieldName, and their order matches the
            // row[0]..row[5] indexes used in RefreshTaskDetails, so adding or reordering a column
            // means changing both places.
            taskObjTable = new System.Data.DataTable();
            taskObjTable.Columns.Add("UserLabel", typeof(ProcessTaskObj));
            taskObjTable.Columns.Add("ServerIP", typeof(string));
            taskObjTable.Columns.Add("ProcessPort", typeof(string));
            taskObjTable.Columns.Add("RunPath", typeof(string));
            taskObjTable.Columns.Add("RunParam", typeof(string));
            taskObjTable.Columns.Add("IsKey", typeof(bool));
            gridTaskObjs.DataSource = taskObjTable;
        }

        #endregion 构造方法

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar buttons' LargeImageIndex values and the list icons all point into imageList,
        /// whose key order must stay in line with the image constants; the grid view is read-only,
        /// with sorting, filtering and column moving turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessTaskForm));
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
            this.grpTaskList.Text = "进程状态监测任务列表";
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
            this.txtSeverIP.Location = new System.Drawing.Point(91, 64);
            this.txtSeverIP.Name = "txtSeverIP";
            this.txtSeverIP.Properties.ReadOnly = true;
            this.txtSeverIP.Size = new System.Drawing.Size(166, 21);
            this.txtSeverIP.TabIndex = 9;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 67);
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
            this.lblTaskState.Location = new System.Drawing.Point(271, 28);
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
            this.gridColUserLabel.Caption = "进程名";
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
            this.gridColProcessPort.FieldName = "ProcessPort";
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
            this.gridColIsKey.Caption = "关键进程";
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
            this.lblMoniteProcList.Location = new System.Drawing.Point(10, 106);
            this.lblMoniteProcList.Name = "lblMoniteProcList";
            this.lblMoniteProcList.Size = new System.Drawing.Size(60, 14);
            this.lblMoniteProcList.TabIndex = 10;
            this.lblMoniteProcList.Text = "监测进程：";
            // 
            // txtMoniteType
            // 
            this.txtMoniteType.Location = new System.Drawing.Point(314, 103);
            this.txtMoniteType.Name = "txtMoniteType";
            this.txtMoniteType.Properties.ReadOnly = true;
            this.txtMoniteType.Size = new System.Drawing.Size(166, 21);
            this.txtMoniteType.TabIndex = 5;
            this.txtMoniteType.Visible = false;
            // 
            // txtMonitePeriod
            // 
            this.txtMonitePeriod.Location = new System.Drawing.Point(340, 64);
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
            this.lblMoniteType.Location = new System.Drawing.Point(233, 106);
            this.lblMoniteType.Name = "lblMoniteType";
            this.lblMoniteType.Size = new System.Drawing.Size(60, 14);
            this.lblMoniteType.TabIndex = 4;
            this.lblMoniteType.Text = "监测方式：";
            this.lblMoniteType.Visible = false;
            // 
            // lblMonitePeriod
            // 
            this.lblMonitePeriod.Location = new System.Drawing.Point(271, 67);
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
            // ProcessTaskForm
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
            this.Name = "ProcessTaskForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进程状态监测任务管理";
            this.Load += new System.EventHandler(this.ProcessTaskForm_Load);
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

        #endregion

        #region 后台方法

        /// <summary>
        /// Fills the list and selects the first task; with no tasks the details are cleared and
        /// update, delete and enable/disable are turned off.
        /// </summary>
        private void ProcessTaskForm_Load(object sender, EventArgs e)
        {
            LoadTaskList();
            if (lstTaskList.Items.Count > 0)
            {
                // Setting the index raises SelectedIndexChanged, which already refreshes the
                // details; the explicit call below keeps them in step even when no change event
                // fires.
                lstTaskList.SelectedIndex = 0;
                RefreshTaskDetails((ProcessTask)this.lstTaskList.SelectedValue);
            }
            else
                RefreshTaskDetails(null);
        }

        /// <summary>
        /// Appends to the list rather than replacing it, so a caller that reloads must clear it
        /// first, as the refresh handler does. Items come ordered by task_name and carry the
        /// ProcessTask as their value, with an icon chosen from Enabled.
        /// </summary>
        private void LoadTaskList()
        {
            List<ProcessTask> taskList = ProcessTask.FindAll("order by task_name");
            foreach (ProcessTask task in taskList)
            {
                lstTaskList.Items.Add(task, task.Enabled ? ENABLE_TREE_IAMGE : DISABLE_TREE_IMAGE);
            }
        }

        /// <summary>
        /// Null clears every field and the grid and disables three buttons; a task fills the
        /// fields, rebuilds the grid from its stored objects and sets the toolbar and list icon
        /// from Enabled. With a task, a list item must be selected, because the icon is set through
        /// lstTaskList.SelectedIndex.
        /// </summary>
        private void RefreshTaskDetails(ProcessTask task)
        {
            if (task == null)
            {
                this.txtTaskName.Text = string.Empty;
                this.txtTaskState.Text = string.Empty;
                this.txtMoniteType.Text = string.Empty;
                this.txtMonitePeriod.Text = string.Empty;
                this.txtSeverIP.Text = string.Empty;
                taskObjTable.Rows.Clear();
                // AcceptChanges leaves the table with no pending row states after the reload.
                taskObjTable.AcceptChanges();

                btnUpdate.Enabled = false;
                btnDelete.Enabled = false;
                btnEnableDisable.Enabled = false;
                btnEnableDisable.Caption = "启用";
                btnEnableDisable.LargeImageIndex = ENABLE_MENU_IMAGE;
            }
            else
            {
                this.txtTaskName.Text = task.TaskName;
                this.txtTaskState.Text = task.Enabled ? "已启用" : "未启用";
                this.txtMoniteType.Text = MonitorType.Display(task.CollectMode);
                this.txtMonitePeriod.Text = MonitorPeriod.Display(task.MonitorPeriod, task.MonitorUnit);
                this.txtSeverIP.Text = task.ServerIp;

                taskObjTable.Rows.Clear();
                // Single quotes in the ID text are doubled before it goes inside the quoted
                // filter; for example, an ID of 12 gives task_id='12'.
                List<ProcessTaskObj> objList = ProcessTaskObj.FindAll("task_id='" + Convert.ToString(task.ID).Replace("'", "''") + "'");
                System.Data.DataRow row;
                foreach (ProcessTaskObj obj in objList)
                {
                    row = taskObjTable.NewRow();
                    row[0] = obj;
                    row[1] = obj.ServerIP;
                    row[2] = obj.ProcessPort.ToString();
                    row[3] = obj.RunPath;
                    row[4] = obj.RunParam;
                    row[5] = obj.IsKeyProcess;
                    taskObjTable.Rows.Add(row);
                }
                taskObjTable.AcceptChanges();

                if (!btnUpdate.Enabled) btnUpdate.Enabled = true;
                if (!btnDelete.Enabled) btnDelete.Enabled = true;
                if (!btnEnableDisable.Enabled) btnEnableDisable.Enabled = true;
                // An enabled task shows the Disable caption and picture, and a disabled one shows
                // Enable, so the button offers the opposite of the current state.
                if (task.Enabled)
                {
                    btnEnableDisable.Caption = "禁用";
                    btnEnableDisable.LargeImageIndex = DISABLE_MENU_IMAGE;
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
        /// Passes null when nothing is selected, which clears the details.
        /// </summary>
        private void lstTaskList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProcessTask task = null;
            if (lstTaskList.SelectedValue != null)
            {
                task = (ProcessTask)this.lstTaskList.SelectedValue;
            }
            RefreshTaskDetails(task);
        }

        /// <summary>
        /// The task returned by the dialog is added where Items.Add places it and then selected; it
        /// is not sorted by name until the next refresh.
        /// </summary>
        private void btnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ProcessTaskEditForm form = new ProcessTaskEditForm();

                form.Text = "添加进程状态监测任务";
                if (form.ShowDialog() == DialogResult.OK)
                {
                    int index = lstTaskList.Items.Add(form.Task, form.Task.Enabled ? ENABLE_TREE_IAMGE : DISABLE_TREE_IMAGE);
                    lstTaskList.SelectedIndex = index;
                    RefreshTaskDetails(form.Task);
                }
            }
            catch (Exception ex)
            {
                // Failures from the dialog or from adding the list item are shown as an error
                // message instead of propagating.
                ObvarelMessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Expects a selected task. The current grid rows supply the task's objects to the edit
        /// dialog, and after OK the list item's value is replaced by form.Task so later handlers
        /// read the edited task.
        /// </summary>
        private void btnUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                ProcessTask task = (ProcessTask)this.lstTaskList.SelectedValue;
                if (task.TaskName == ProcessTaskForm.defalutTaskName)
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show("此进程状态监测任务为系统任务，不允许修改！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                List<ProcessTaskObj> taskObjList = new List<ProcessTaskObj>();
                foreach (System.Data.DataRow row in this.taskObjTable.Rows) taskObjList.Add((ProcessTaskObj)row[0]);
                ProcessTaskEditForm form = new ProcessTaskEditForm(task, taskObjList);
                form.Text = "修改进程状态监测任务";
                if (form.ShowDialog() == DialogResult.OK)
                {
                    RefreshTaskDetails(form.Task);
                    lstTaskList.Items[lstTaskList.SelectedIndex].Value = form.Task;
                    task.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ObvarelMessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The check below runs before the try block, so the no-selection warning is shown on its
        /// own and is not reported as a failed delete.
        /// </summary>
        private void btnDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.lstTaskList.SelectedItem == null)
            {
                ObvarelMessageBox.Show("请先选择要删除的进程状态监测任务！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ProcessTask task = (ProcessTask)this.lstTaskList.SelectedValue;
                if (task.TaskName == ProcessTaskForm.defalutTaskName)
                {
                    ObvarelMessageBox.Show("此进程状态监测任务为系统任务，不允许删除！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                //如果不允许删除,返回
                if (!ClsShowSuggestMessage.ShowIsDeleteMessage(strModelName, this.lstTaskList.SelectedItem.ToString()))
                {
                    return;
                }

                string name = this.lstTaskList.SelectedItem.ToString();
                // The task's objects are saved as an empty list before the task itself is
                // committed as deleted; the refresh then reloads the list from storage and selects
                // the first task.
                task.State = State.Deleted;
                ProcessTaskObj.Save(task.ID, new List<string>());
                task.Commit();
                btnRefresh_ItemClick(null, null);
                ClsShowSuggestMessage.ShowDeleteMessage(strModelName, name, true);
            }
            catch (Exception)
            {
                // Any exception from the save, commit or refresh is reported as a failed delete
                // for the selected item.
                ClsShowSuggestMessage.ShowDeleteMessage(strModelName, this.lstTaskList.SelectedItem.ToString(), false);
            }
        }

        private void btnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            lstTaskList.Items.Clear();
            LoadTaskList();
            if (lstTaskList.Items.Count > 0)
            {
                lstTaskList.SelectedIndex = 0;
                RefreshTaskDetails((ProcessTask)this.lstTaskList.SelectedValue);
            }
            else
                RefreshTaskDetails(null);
        }

        /// <summary>
        /// Flips Enabled before committing. If Commit throws, the flag is flipped back and the
        /// failure message receives !task.Enabled, the state that was requested. Example: an
        /// enabled task becomes false, the commit fails, it returns to true, and the message
        /// receives false.
        /// </summary>
        private void btnEnableDisable_ItemClick(object sender, ItemClickEventArgs e)
        {
            ProcessTask task = (ProcessTask)this.lstTaskList.SelectedValue;
            task.Enabled = !task.Enabled;
            try
            {
                task.State = State.Updated;
                task.Commit();
            }
            catch (Exception)
            {
                task.Enabled = !task.Enabled;
                ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTaskList.SelectedItem.ToString(), false, !task.Enabled);
                return;
            }
            // On success the details, button caption and list icon are redrawn from the new flag.
            RefreshTaskDetails(task);
            ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTaskList.SelectedItem.ToString(), true, task.Enabled);
        }

        private void btnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each repaint sets update, delete and enable/disable from whether the list has any items,
        /// regardless of which item is selected.
        /// </summary>
        private void lstTaskList_Paint(object sender, PaintEventArgs e)
        {
            if (lstTaskList.ItemCount > 0)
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
        #endregion 后台方法
    }
}

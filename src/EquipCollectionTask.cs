/*
 * Shows a window for managing equipment status monitoring tasks, with a list of tasks on the left,
 * a read-only detail panel and a toolbar to add, edit, delete, refresh, enable or disable and
 * exit. Init loads every task through EquipCollectTask.GetAllTaskList and stores each
 * EquipCollectTaskEntry in the Tag of a ComboBoxItem, so every handler gets the entry back from
 * the selected list item. Selecting a task clears and refills the detail controls, and
 * SetAvailableStatus keeps the enable button's caption in step with the task. StartStop then reads
 * that caption to decide whether to enable or disable. Add and edit open the EquipTaskMaintain
 * dialog and, on OK, reload the list and reselect the task by its ID.
 */
#region 菜单及工具条类
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Diagnostics;
using ObvarelCommonSupport;

#endregion 单及工具条类

namespace LorviRo
{
    /// <summary>
    /// 设备状态监测任务界面
    /// </summary>
    public class EquipCollectionTask : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 采集周期
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbPeriod;
        /// <summary>
        /// 采集周期label
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbPeriod;
        /// <summary>
        /// 监测设备
        /// </summary>
        private System.Windows.Forms.TreeView tvwDevice;
        /// <summary>
        /// 监测设备label
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbDevice;
        /// <summary>
        /// 采集任务列表
        /// </summary>
        private DevExpress.XtraEditors.ImageListBoxControl lstTask;
        /// <summary>
        /// 启用状态
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbAvailable;
        /// <summary>
        /// 启用状态label
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbAvailable;
        /// <summary>
        /// 任务名称
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbName;
        /// <summary>
        /// 任务名称label
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbName;
        /// <summary>
        /// 图标库
        /// </summary>
        private System.Windows.Forms.ImageList imLstToolBar;
        /// <summary>
        /// 任务详细信息
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpTaskInfo;
        /// <summary>
        /// 任务列表
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpTaskList;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        /// <summary>
        /// 设备状态监测任务菜单和工具条管理
        /// </summary>
        private DevExpress.XtraBars.BarManager bmCollectTask;
        /// <summary>
        /// 工具条
        /// </summary>
        private DevExpress.XtraBars.Bar bar1;
        /// <summary>
        /// 按钮
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        /// <summary>
        /// 按钮
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        /// <summary>
        /// 按钮
        /// </summary>
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        /// <summary>
        /// 按钮
        /// </summary> 
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// 添加任务按钮
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barBtnAdd;
        /// <summary>
        /// 修改任务按钮
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barBtnUpdate;
        /// <summary>
        /// 删除任务按钮
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barBtnDel;
        /// <summary>
        /// 退出按钮
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barBtnExit; 
        /// <summary>
        /// 刷新按钮
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
        /// <summary>
        /// 启用按钮
        /// </summary>
        private DevExpress.XtraBars.BarLargeButtonItem barBtnStartUsing;
        /// <summary>
        /// 采集方式
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbTemplate;
        /// <summary>
        /// 采集方式label
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbCollectMode;
        /// <summary>
        /// 作图区域
        /// </summary>
        private Graphics g;

        /// <summary>
        /// Read-only box that DisplayTaskInfo fills with the task's SeverIP and ClearDetailInfo
        /// empties.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSeverIP;
        /// <summary>
        /// Caption label placed beside txtSeverIP in the detail group.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Shows the hint for the list item under the mouse on MouseUp, and is hidden again when
        /// the list or the device tree loses focus.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController;

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the Graphics created in the constructor with CreateGraphics; this runs on
            // every Dispose call, whatever the disposing flag is.
            g.Dispose();
            if (disposing && (components != null))
            {
                // The container owns the image list, the bar manager and the tooltip controller,
                // because each was constructed with this.components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 合并计算机生成的代码
        /// <summary>
        /// 设计器支持必需的方法 。
        /// 不能用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EquipCollectionTask));
            this.tbPeriod = new DevExpress.XtraEditors.TextEdit();
            this.lbPeriod = new DevExpress.XtraEditors.LabelControl();
            this.tvwDevice = new System.Windows.Forms.TreeView();
            this.lbDevice = new DevExpress.XtraEditors.LabelControl();
            this.lstTask = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imLstToolBar = new System.Windows.Forms.ImageList(this.components);
            this.tbAvailable = new DevExpress.XtraEditors.TextEdit();
            this.lbAvailable = new DevExpress.XtraEditors.LabelControl();
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            this.grpTaskInfo = new DevExpress.XtraEditors.GroupControl();
            this.txtSeverIP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbTemplate = new DevExpress.XtraEditors.TextEdit();
            this.lbCollectMode = new DevExpress.XtraEditors.LabelControl();
            this.grpTaskList = new DevExpress.XtraEditors.GroupControl();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bmCollectTask = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnUpdate = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnDel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnStartUsing = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvailable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).BeginInit();
            this.grpTaskInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeverIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).BeginInit();
            this.grpTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bmCollectTask)).BeginInit();
            this.SuspendLayout();
            // 
            // tbPeriod
            // 
            this.tbPeriod.Location = new System.Drawing.Point(99, 96);
            this.tbPeriod.Name = "tbPeriod";
            this.tbPeriod.Properties.ReadOnly = true;
            this.tbPeriod.Size = new System.Drawing.Size(135, 21);
            this.tbPeriod.TabIndex = 12;
            // 
            // lbPeriod
            // 
            this.lbPeriod.Location = new System.Drawing.Point(18, 99);
            this.lbPeriod.Name = "lbPeriod";
            this.lbPeriod.Size = new System.Drawing.Size(52, 14);
            this.lbPeriod.TabIndex = 11;
            this.lbPeriod.Text = "采集周期:";
            // 
            // tvwDevice
            // 
            this.tvwDevice.Location = new System.Drawing.Point(99, 131);
            this.tvwDevice.Name = "tvwDevice";
            this.tvwDevice.Size = new System.Drawing.Size(365, 247);
            this.toolTipController.SetSuperTip(this.tvwDevice, null);
            this.tvwDevice.TabIndex = 10;
            this.tvwDevice.Leave += new System.EventHandler(this.tvwDevice_Leave);
            // 
            // lbDevice
            // 
            this.lbDevice.Location = new System.Drawing.Point(18, 131);
            this.lbDevice.Name = "lbDevice";
            this.lbDevice.Size = new System.Drawing.Size(52, 14);
            this.lbDevice.TabIndex = 9;
            this.lbDevice.Text = "关联设备:";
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
            // tbAvailable
            // 
            this.tbAvailable.Location = new System.Drawing.Point(329, 65);
            this.tbAvailable.Name = "tbAvailable";
            this.tbAvailable.Properties.ReadOnly = true;
            this.tbAvailable.Size = new System.Drawing.Size(135, 21);
            this.tbAvailable.TabIndex = 3;
            // 
            // lbAvailable
            // 
            this.lbAvailable.Location = new System.Drawing.Point(244, 68);
            this.lbAvailable.Name = "lbAvailable";
            this.lbAvailable.Size = new System.Drawing.Size(52, 14);
            this.lbAvailable.TabIndex = 2;
            this.lbAvailable.Text = "任务状态:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(99, 33);
            this.tbName.Name = "tbName";
            this.tbName.Properties.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(135, 21);
            this.tbName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(18, 36);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 14);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "任务名称:";
            // 
            // grpTaskInfo
            // 
            this.grpTaskInfo.Controls.Add(this.txtSeverIP);
            this.grpTaskInfo.Controls.Add(this.labelControl1);
            this.grpTaskInfo.Controls.Add(this.tbPeriod);
            this.grpTaskInfo.Controls.Add(this.lbPeriod);
            this.grpTaskInfo.Controls.Add(this.tvwDevice);
            this.grpTaskInfo.Controls.Add(this.lbDevice);
            this.grpTaskInfo.Controls.Add(this.tbTemplate);
            this.grpTaskInfo.Controls.Add(this.lbCollectMode);
            this.grpTaskInfo.Controls.Add(this.tbAvailable);
            this.grpTaskInfo.Controls.Add(this.lbAvailable);
            this.grpTaskInfo.Controls.Add(this.tbName);
            this.grpTaskInfo.Controls.Add(this.lbName);
            this.grpTaskInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTaskInfo.Location = new System.Drawing.Point(200, 41);
            this.grpTaskInfo.Name = "grpTaskInfo";
            this.grpTaskInfo.Size = new System.Drawing.Size(481, 390);
            this.toolTipController.SetSuperTip(this.grpTaskInfo, null);
            this.grpTaskInfo.TabIndex = 11;
            this.grpTaskInfo.Text = "详细信息";
            // 
            // txtSeverIP
            // 
            this.txtSeverIP.Location = new System.Drawing.Point(329, 33);
            this.txtSeverIP.Name = "txtSeverIP";
            this.txtSeverIP.Properties.ReadOnly = true;
            this.txtSeverIP.Size = new System.Drawing.Size(135, 21);
            this.txtSeverIP.TabIndex = 16;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(244, 36);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 15;
            this.labelControl1.Text = "采集服务器IP:";
            // 
            // tbTemplate
            // 
            this.tbTemplate.Location = new System.Drawing.Point(99, 65);
            this.tbTemplate.Name = "tbTemplate";
            this.tbTemplate.Properties.ReadOnly = true;
            this.tbTemplate.Size = new System.Drawing.Size(135, 21);
            this.tbTemplate.TabIndex = 5;
            // 
            // lbCollectMode
            // 
            this.lbCollectMode.Location = new System.Drawing.Point(18, 68);
            this.lbCollectMode.Name = "lbCollectMode";
            this.lbCollectMode.Size = new System.Drawing.Size(52, 14);
            this.lbCollectMode.TabIndex = 4;
            this.lbCollectMode.Text = "采集方式:";
            // 
            // grpTaskList
            // 
            this.grpTaskList.Controls.Add(this.lstTask);
            this.grpTaskList.Dock = System.Windows.Forms.DockStyle.Left;
            this.grpTaskList.Location = new System.Drawing.Point(0, 41);
            this.grpTaskList.Name = "grpTaskList";
            this.grpTaskList.Size = new System.Drawing.Size(200, 390);
            this.toolTipController.SetSuperTip(this.grpTaskList, null);
            this.grpTaskList.TabIndex = 10;
            this.grpTaskList.Text = "设备状态监测任务列表";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "添加";
            this.barLargeButtonItem1.Id = 0;
            this.barLargeButtonItem1.LargeImageIndex = 0;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // bmCollectTask
            // 
            this.bmCollectTask.AllowCustomization = false;
            this.bmCollectTask.AllowMoveBarOnToolbar = false;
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
            this.barBtnUpdate,
            this.barBtnDel,
            this.barBtnRefresh,
            this.barBtnStartUsing,
            this.barBtnExit});
            this.bmCollectTask.LargeImages = this.imLstToolBar;
            this.bmCollectTask.MaxItemId = 13;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnStartUsing, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "添加";
            this.barBtnAdd.Id = 6;
            this.barBtnAdd.LargeImageIndex = 0;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
            // 
            // barBtnUpdate
            // 
            this.barBtnUpdate.Caption = "修改";
            this.barBtnUpdate.Id = 7;
            this.barBtnUpdate.LargeImageIndex = 1;
            this.barBtnUpdate.Name = "barBtnUpdate";
            this.barBtnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUpdate_ItemClick);
            // 
            // barBtnDel
            // 
            this.barBtnDel.Caption = "删除";
            this.barBtnDel.Id = 8;
            this.barBtnDel.LargeImageIndex = 2;
            this.barBtnDel.Name = "barBtnDel";
            this.barBtnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDel_ItemClick);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "刷新";
            this.barBtnRefresh.Id = 9;
            this.barBtnRefresh.LargeImageIndex = 3;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barBtnStartUsing
            // 
            this.barBtnStartUsing.Caption = "启用";
            this.barBtnStartUsing.Id = 10;
            this.barBtnStartUsing.LargeImageIndex = 6;
            this.barBtnStartUsing.Name = "barBtnStartUsing";
            this.barBtnStartUsing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartUsing_ItemClick);
            // 
            // barBtnExit
            // 
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 12;
            this.barBtnExit.LargeImageIndex = 4;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            // 
            // barDockControlTop
            // 
            this.toolTipController.SetSuperTip(this.barDockControlTop, null);
            // 
            // barDockControlBottom
            // 
            this.toolTipController.SetSuperTip(this.barDockControlBottom, null);
            // 
            // barDockControlLeft
            // 
            this.toolTipController.SetSuperTip(this.barDockControlLeft, null);
            // 
            // barDockControlRight
            // 
            this.toolTipController.SetSuperTip(this.barDockControlRight, null);
            // 
            // EquipCollectionTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 431);
            this.Controls.Add(this.grpTaskInfo);
            this.Controls.Add(this.grpTaskList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "EquipCollectionTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolTipController.SetSuperTip(this, null);
            this.Text = "设备状态监测任务";
            this.Load += new System.EventHandler(this.EquipCollectionTask_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvailable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).EndInit();
            this.grpTaskInfo.ResumeLayout(false);
            this.grpTaskInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSeverIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).EndInit();
            this.grpTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bmCollectTask)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 模块名称
        /// </summary>
        private string strModelName = "设备状态监测任务";
        /// <summary>
        /// 是否为观测院版本
        /// </summary>
        public string versionMode = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public EquipCollectionTask()
        {
            // Every control field is null until this call, so the context menu and Graphics setup
            // below must come after it.
            InitializeComponent();
            //禁用部分textbox的右键菜单
            tbAvailable.ContextMenu = new System.Windows.Forms.ContextMenu();
            // An empty ContextMenu has no items, so right-clicking these read-only boxes shows
            // nothing.
            tbName.ContextMenu = new System.Windows.Forms.ContextMenu();
            tbPeriod.ContextMenu = new System.Windows.Forms.ContextMenu();
            tbTemplate.ContextMenu = new System.Windows.Forms.ContextMenu();
            txtSeverIP.ContextMenu = new System.Windows.Forms.ContextMenu();
            //初始化作图区域
            g = this.CreateGraphics();

            // Fills the task list before the form is first shown, so the list has items when it
            // first paints.
            Init();
        }
        /// <summary>
        /// 加载窗体图标
        /// </summary>
        private void EquipCollectionTask_Load(object sender, System.EventArgs e)
        {
            // Icon setup runs on Load, after the constructor has built and filled the controls.
            ClsCommonFun.InitIcon(this);
        }
        /// <summary>
        /// 退出按钮触发事件
        /// </summary>
        private void barBtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Init()
        {
            // Failures while loading are caught and ignored, so the list keeps whatever items were
            // added before the failure.
            try
            {
                // The list is emptied first, so refreshing replaces the items instead of adding to
                // them.
                this.lstTask.Items.Clear();
                // The detail panel and the enable button are reset as well, because after
                // reloading no task is selected.
                ClearDetailInfo();
                EquipCollectTask equipCollectTask = new EquipCollectTask();
                Hashtable htbTask = new Hashtable();
                // GetAllTaskList fills the hashtable passed by ref; when it returns false the list
                // simply stays empty.
                if (equipCollectTask.GetAllTaskList(ref htbTask))
                {
                    // Hashtable enumeration order is not defined, so the list order is not sorted
                    // by name or ID.
                    foreach (DictionaryEntry dictionaryEntry in htbTask)
                    {
                        // Each value is expected to be an EquipCollectTaskEntry; the list item
                        // keeps it in Tag for the later handlers.
                        EquipCollectTaskEntry taskEntry = (EquipCollectTaskEntry)dictionaryEntry.Value;
                        ComboBoxItem cboItem = new ComboBoxItem();
                        cboItem.Text = taskEntry.GetTaskName();
                        cboItem.Tag = taskEntry;
                        // Only the exact text 未启用 gets the inactive icon; any other value,
                        // including an empty one, gets the active icon.
                        if (taskEntry.IsAvailable == "未启用")
                        {
                            // Image 8 is the noactive.gif entry of imLstToolBar.
                            this.lstTask.Items.Add(cboItem, 8);
                        }
                        else
                        {
                            // Image 7 is the active.gif entry of imLstToolBar.
                            this.lstTask.Items.Add(cboItem, 7);
                        }
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// 清空任务详细信息
        /// </summary>
        private void ClearDetailInfo()
        {
            this.tbName.Text = "";
            this.tbAvailable.Text = "";
            this.tbTemplate.Text = "";
            this.tbPeriod.Text = "";
            // Resets the toggle to its enable state, so StartStop will try to enable until a
            // task's details set it otherwise.
            this.barBtnStartUsing.Caption = "启用";
            this.barBtnStartUsing.LargeImageIndex = 6;
            // Removes the device nodes, because AddTreeNode only appends and would otherwise pile
            // up nodes from earlier selections.
            this.tvwDevice.Nodes.Clear();
            this.txtSeverIP.Text = "";
        }
        /// <summary>
        /// 显示任务详细信息
        /// </summary>
        /// <param name="equipCollectTaskEntry">任务entry</param>
        private void DisplayTaskInfo(EquipCollectTaskEntry equipCollectTaskEntry)
        {
            this.tbName.Text = equipCollectTaskEntry.GetTaskName();
            this.tbAvailable.Text = equipCollectTaskEntry.IsAvailable;
            this.tbTemplate.Text = equipCollectTaskEntry.IsTemplate;
            this.tbAvailable.Text = equipCollectTaskEntry.IsAvailable;
            // The number and unit are joined with no separator, so a period of 5 with unit 分钟
            // shows as 5分钟.
            this.tbPeriod.Text = equipCollectTaskEntry.Period + equipCollectTaskEntry.PeriodUnit;
            this.txtSeverIP.Text = equipCollectTaskEntry.SeverIP;

            // Passes the raw stored value; SetAvailableStatus then overwrites tbAvailable with
            // display text and sets the toggle caption.
            SetAvailableStatus(this.tbAvailable.Text);
            AddTreeNode(equipCollectTaskEntry);

            // Expands every group node so the objects under each resource show without clicking.
            this.tvwDevice.ExpandAll();
        }
        /// <summary>
        /// 选择变更时显示信息
        /// </summary>
        private void lstTask_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Multiple or empty selection leaves the current details in place and does nothing.
            if (this.lstTask.SelectedIndices.Count != 1)
                return;
            // The details are cleared before filling, so the device tree holds only this task's
            // nodes.
            ClearDetailInfo();

            // SelectedItem is the list's own item wrapper; its Value is the ComboBoxItem that Init
            // added.
            ComboBoxItem cboItem = (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem; ;
            EquipCollectTaskEntry equipCollectTaskEntry = (EquipCollectTaskEntry)cboItem.Tag;
            DisplayTaskInfo(equipCollectTaskEntry);
        }
        /// <summary>
        /// 设定启用按钮状态
        /// </summary>
        /// <param name="strAvailable">按钮状态</param>
        private void SetAvailableStatus(string strAvailable)
        {
            // The stored value 启用 sets the button to 禁用 (image 5) and shows 已启用; any other value,
            // for example 未启用 or an empty string, sets the button to 启用 (image 6) and shows 未启用.
            if (strAvailable == "启用")
            {
                this.barBtnStartUsing.Caption = "禁用";
                this.barBtnStartUsing.LargeImageIndex = 5;
                this.tbAvailable.Text = "已启用";
            }
            else
            {
                this.barBtnStartUsing.Caption = "启用";
                this.barBtnStartUsing.LargeImageIndex = 6;
                this.tbAvailable.Text = "未启用";
            }
        }
        /// <summary>
        /// 增加树节点
        /// </summary>
        private void AddTreeNode(EquipCollectTaskEntry equipCollectTaskEntry)
        {
            try
            {
                // For object-based monitoring, Objects is read as a hashtable keyed by resource ID
                // whose values are hashtables of EquipCollectObjEntry, giving one root per
                // resource with one child per object.
                if (equipCollectTaskEntry.IsTemplate == "按对象监测")
                {
                    foreach (DictionaryEntry dictionaryEntry in equipCollectTaskEntry.Objects)
                    {
                        System.Windows.Forms.TreeNode rootNode = new System.Windows.Forms.TreeNode();
                        // The root node shows the name that GetNameByResID returns for the key,
                        // converted to a string.
                        string strGroupName = equipCollectTaskEntry.GetNameByResID(Convert.ToString(dictionaryEntry.Key));
                        rootNode.Text = strGroupName;
                        Hashtable htbInfo = (Hashtable)dictionaryEntry.Value;
                        foreach (DictionaryEntry dict in htbInfo)
                        {
                            EquipCollectObjEntry objEntry = (EquipCollectObjEntry)dict.Value;
                            // Each child node shows only the object's UserLabel.
                            rootNode.Nodes.Add(objEntry.UserLabel);
                        }
                        this.tvwDevice.Nodes.Add(rootNode);
                    }
                }
                else
                {
                    // Any other monitoring mode shows a single flat node holding the task's
                    // ResName.
                    this.tvwDevice.Nodes.Add(equipCollectTaskEntry.ResName);
                }
            }
            catch (Exception ex)
            {
                // The error goes only to debug output, and nodes added before the failure stay in
                // the tree.
                Debug.Write(ex.ToString());
            }
        }
        /// <summary>
        /// 显示错误信息
        /// </summary>
        private void ShowErrorMsg(string strMsg)
        {
            // Warning box with a single OK button, used when no single task is selected.
            ObvarelMessageBox.Show(strMsg, "提示信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// 显示提示信息
        /// </summary>
        private void ShowInfoMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// 显示确认信息
        /// </summary>
        private System.Windows.Forms.DialogResult ShowQuesTionMsg(string strMsg)
        {
            // Returns the user's Yes or No choice.
            return ObvarelMessageBox.Show(strMsg, "提示信息", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
        }
        /// <summary>
        /// 添加任务
        /// </summary>
        private void barBtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Passes versionMode through so the dialog can follow the same version setting as this
            // form.
            EquipTaskMaintain dlg = new EquipTaskMaintain(versionMode);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The list is rebuilt from storage, so the new task appears with its saved state.
                Init();
                // Selecting by the dialog's TaskSerial raises SelectedIndexChanged, which shows
                // the new task's details.
                SelectTask(dlg.TaskSerial);
            }
        }
        /// <summary>
        /// 修改任务
        /// </summary>
        private void barBtnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Edit, delete and enable or disable all need exactly one selected task.
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cboItem = (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem; ;
            EquipCollectTaskEntry equipCollectTaskEntry = (EquipCollectTaskEntry)cboItem.Tag;
            EquipTaskMaintain dlg = new EquipTaskMaintain(equipCollectTaskEntry, versionMode);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // After the reload the old list items are gone, so the task is found again by its
                // TaskID rather than by index.
                Init();
                SelectTask(equipCollectTaskEntry.TaskID);
            }

        }
        /// <summary>
        /// 删除任务
        /// </summary>
        private void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }

            ComboBoxItem cboItem = (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem; ;
            EquipCollectTaskEntry equipCollectTaskEntry = (EquipCollectTaskEntry)cboItem.Tag;
            string taskName = cboItem.Text;
            // The user can cancel in the confirmation prompt, and then nothing is deleted.
            if (ClsShowSuggestMessage.ShowIsDeleteMessage(strModelName, taskName) == false)
            {
                return;
            }
            // The item is removed from the list only after DelTask reports success, so a failed
            // delete leaves the list as it was.
            if (equipCollectTaskEntry.DelTask() == false)
            {
                ClsShowSuggestMessage.ShowDeleteMessage(strModelName, taskName, false);
                return;
            }
            // Only the selected item is removed; the list is not reloaded from storage.
            this.lstTask.Items.RemoveAt(this.lstTask.SelectedIndex);
            // The details are cleared only when no tasks remain.
            if (this.lstTask.Items.Count == 0)
            {
                ClearDetailInfo();
            }
            ClsShowSuggestMessage.ShowDeleteMessage(strModelName, taskName, true);
        }
        /// <summary>
        /// 刷新任务
        /// </summary>
        private void barBtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reloads the whole list and clears the details, so the current selection is lost.
            Init();
        }
        /// <summary>
        /// 启用任务
        /// </summary>
        private void barBtnStartUsing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Both enabling and disabling go through StartStop; the button caption picks which
            // one.
            StartStop();

        }
        /// <summary>
        /// 启用或禁用
        /// </summary>
        private void StartStop()
        {
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cboItem = (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem; ;
            EquipCollectTaskEntry equipCollectTaskEntry = (EquipCollectTaskEntry)cboItem.Tag; ;
            // The task's ID is passed as the ID argument of SetAvilable.
            string ResID = equipCollectTaskEntry.TaskID;

            // The caption was set by SetAvailableStatus or ClearDetailInfo, so 启用 means the
            // selected task is currently not enabled.
            if (this.barBtnStartUsing.Caption == "启用")
            {
                string strTaskList;
                // CheckAvilable returning 0 means another task already monitors the same objects
                // and strTaskList names it; -1 stops without a message; any other value lets
                // enabling go ahead.
                switch (equipCollectTaskEntry.CheckAvilable(out strTaskList))
                {
                    case 0:
                        ShowErrorMsg("当前任务监测对象与任务 " + strTaskList + " 重复！ \n 如果要启用该任务请先停用 " + strTaskList + " 。");
                        return;
                    case -1:
                        return;
                }
                // On success the button flips to 禁用 and the list icon becomes active.gif (index
                // 7).
                if (equipCollectTaskEntry.SetAvilable(ResID, true))
                {
                    ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName,
                        this.lstTask.SelectedItem.ToString(), true, true);
                    SetAvailableStatus("启用");
                    (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ImageListBoxItem).ImageIndex = 7;
                }
            }
            else
            {
                // Disabling skips the duplicate check; on success the button flips back to 启用 and
                // the icon becomes noactive.gif (index 8).
                if (equipCollectTaskEntry.SetAvilable(ResID, false))
                {
                    SetAvailableStatus("禁用");
                    (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ImageListBoxItem).ImageIndex = 8;
                    ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName,
                        this.lstTask.SelectedItem.ToString(), true, false);
                }
                else
                {
                    // Reports that disabling failed; the button and icon are left unchanged.
                    ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName,
                        this.lstTask.SelectedItem.ToString(), false, false);
                }
            }

        }
        /// <summary>
        /// 根据任务ID选择任务
        /// </summary>
        /// <param name="taskID">任务ID</param>
        private void SelectTask(string taskID)
        {
            // Linear scan that stops at the first item whose entry's TaskID matches; if none
            // matches, the selection is left unchanged.
            for (int index = 0; index < this.lstTask.Items.Count; index++)
            {
                if ((((this.lstTask.Items[index] as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ObvarelCommonSupport.ComboBoxItem).Tag
                    as EquipCollectTaskEntry).TaskID == taskID)
                {
                    // Changing SelectedItem raises SelectedIndexChanged, which fills the detail
                    // panel.
                    this.lstTask.SelectedItem = this.lstTask.Items[index];
                    break;
                }
            }
        }
        /// <summary>
        /// 显示任务列表项的提示
        /// </summary>
        private void lstTask_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes the shared Graphics from the constructor to the tooltip helper along with the
            // list and the controller.
            ClsCommonFun.ShowToolTip(this.lstTask, this.toolTipController, 0, g);
        }
        /// <summary>
        /// 列表框失去焦点
        /// </summary>
        private void lstTask_Leave(object sender, System.EventArgs e)
        {
            // Hides any hint still showing from a list item once focus moves elsewhere.
            this.toolTipController.HideHint();
        }
        /// <summary>
        /// 树形框失去焦点
        /// </summary>
        private void tvwDevice_Leave(object sender, System.EventArgs e)
        {
            this.toolTipController.HideHint();
        }
        /// <summary>
        /// 当任务列表项没有项目的时候，图标是灰色的
        /// </summary>
        private void lstTask_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Runs on every repaint of the list, so edit, delete and enable or disable are enabled
            // exactly when the list has items, for example after the last one is deleted.
            if (this.lstTask.ItemCount > 0)
            {
                this.barBtnUpdate.Enabled = true;
                this.barBtnDel.Enabled = true;
                this.barBtnStartUsing.Enabled = true;
            }
            else
            {
                this.barBtnUpdate.Enabled = false;
                this.barBtnDel.Enabled = false;
                this.barBtnStartUsing.Enabled = false;
            }
        }
    }
}

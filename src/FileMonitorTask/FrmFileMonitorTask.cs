/*
 * A DevExpress window that lists file monitoring tasks and shows the details of the selected one
 * in read-only fields. Init loads every task from FileMonitorTask.GetAllTaskList into lstTask;
 * each list item wraps a ComboBoxItem whose Tag is the FileMonitorTaskEntry that the toolbar
 * buttons act on. Add and update open FrmFileMonitorSetting modally, then on OK rebuild the list
 * and reselect the task by ID. Delete and enable/disable act on the selected entry and patch the
 * list in place. The caption of barBtnUsing doubles as state: StartStop reads it to choose between
 * enabling and disabling, while SetAvailableStatus and ClearDetailInfo write it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using ObvarelCommonSupport;
using ObvarelTopoMng;


namespace LorviRo.FileMonitorTask
{
	public class FrmFileMonitorTask : DevExpress.XtraEditors.XtraForm
	{

		#region 控件声明
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarManager bmMonitorTask;
		private DevExpress.XtraBars.Bar bar3;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.GroupControl grpTaskList;
		private DevExpress.XtraEditors.ImageListBoxControl lstTask;
		private DevExpress.XtraEditors.GroupControl grpTaskInfo;
		private DevExpress.XtraEditors.TextEdit tbServerIp;
		private DevExpress.XtraEditors.LabelControl lbServerIp;
		private DevExpress.XtraEditors.TextEdit tbPort;
		private DevExpress.XtraEditors.LabelControl lbPort;
		private DevExpress.XtraEditors.TextEdit tbUserName;
		private DevExpress.XtraEditors.LabelControl lbUserName;
		private DevExpress.XtraEditors.TextEdit tbFileServerIP;
		private DevExpress.XtraEditors.LabelControl lbFileServerIP;
		private DevExpress.XtraEditors.TextEdit tbPassWord;
		private DevExpress.XtraEditors.LabelControl lbPassWord;
		private DevExpress.XtraEditors.TextEdit tbName;
		private DevExpress.XtraEditors.LabelControl lbName;
		private DevExpress.XtraEditors.LabelControl lbPeriodUnit;
		private DevExpress.XtraEditors.LabelControl lbPeriod;
		private DevExpress.XtraEditors.LabelControl lbFilePath;
		private DevExpress.XtraEditors.LabelControl lbFileName;
		private DevExpress.XtraEditors.TextEdit tbPeriodUnit;
		private DevExpress.XtraEditors.TextEdit tbPeriod;
		private DevExpress.XtraEditors.TextEdit tbFilePath;
		private DevExpress.XtraEditors.TextEdit tbFileName;
		private DevExpress.XtraEditors.TextEdit tbRepeatCount;
		private DevExpress.XtraEditors.TextEdit tbRepeatPeriod;
		private DevExpress.XtraEditors.LabelControl lbRepeatCount;
		private DevExpress.XtraEditors.LabelControl lbRepeatPeriod;
		private DevExpress.XtraEditors.LabelControl lbAlarmLevel;
		private DevExpress.XtraEditors.TextEdit tbAlarmDesc;
		private DevExpress.XtraEditors.TextEdit tbAlarmLevel;
		private DevExpress.XtraEditors.LabelControl lbAlarmDesc;
		private DevExpress.XtraEditors.LabelControl lbFileDate;
		private DevExpress.XtraEditors.RadioGroup radioFileDate;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnAdd;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnUpdate;
		/// <summary>
		/// Shared by the toolbar and lstTask. Indices 5 and 6 are the disable and enable button
		/// images, and 7 and 8 are the enabled and disabled status icons on list items.
		/// </summary>
		private System.Windows.Forms.ImageList imLstToolBar;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnDel;

		private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnUsing;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Passed as the module name to every ClsShowSuggestMessage call, in the delete and
		/// start/stop messages.
		/// </summary>
		private string strModelName = " 文件监视任务";
		public FrmFileMonitorTask()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			tbAlarmDesc.ContextMenu = new ContextMenu();
			tbAlarmLevel.ContextMenu = new ContextMenu();
			tbFileName.ContextMenu = new ContextMenu();
			tbFilePath.ContextMenu = new ContextMenu();
			tbFileServerIP.ContextMenu = new ContextMenu();
			tbName.ContextMenu = new ContextMenu();
			tbPassWord.ContextMenu = new ContextMenu();
			tbPeriod.ContextMenu = new ContextMenu();
			tbPeriodUnit.ContextMenu = new ContextMenu();
			tbPort.ContextMenu = new ContextMenu();
			tbRepeatCount.ContextMenu = new ContextMenu();
			tbRepeatPeriod.ContextMenu = new ContextMenu();
			tbServerIp.ContextMenu = new ContextMenu();
			tbUserName.ContextMenu = new ContextMenu();

			// Must run after InitializeComponent, because Init touches lstTask and the text boxes
			// that it creates.
			Init();
		}

		/// <summary>
		/// Rebuilds the list from scratch: it empties the items and detail fields, then disables
		/// update and delete until the user makes a selection. Any exception is swallowed, so the
		/// list can be left partly filled or empty without notice.
		/// </summary>
		private void Init()
		{
			try			
			{
				lstTask.Items.Clear();
				ClearDetailInfo();
				FileMonitorTask fileMonitorTaskSub = new FileMonitorTask();
				Hashtable fileMonitorTaskListHash = new Hashtable();
				barBtnUpdate.Enabled = false;
				barBtnDel.Enabled = false;
				// When GetAllTaskList returns false, the list stays empty. Items appear in
				// Hashtable enumeration order, not in any sorted or stored order.
				if (fileMonitorTaskSub.GetAllTaskList(ref fileMonitorTaskListHash))
				{
					foreach (DictionaryEntry fileMonitorTaskListDic in fileMonitorTaskListHash)
					{
						FileMonitorTaskEntry fileMonitorTaskEntry = fileMonitorTaskListDic.Value as FileMonitorTaskEntry;
						ComboBoxItem item = new ComboBoxItem();
						item.Text = fileMonitorTaskEntry.GetTaskName();
						item.Tag = fileMonitorTaskEntry;
						// This is a plain string test: only the exact value "未启用" gets the grey
						// icon 8, and every other value gets the green icon 7.
						if (fileMonitorTaskEntry.IsAvailable == "未启用")
						{
							lstTask.Items.Add(item, 8);
						}
						else
						{
							lstTask.Items.Add(item, 7);
						}
					}
				}
				
			}
			catch
			{
			}
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns bmMonitorTask and imLstToolBar.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFileMonitorTask));
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.bmMonitorTask = new DevExpress.XtraBars.BarManager(this.components);
			this.bar3 = new DevExpress.XtraBars.Bar();
			this.barBtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnUpdate = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnDel = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnUsing = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.imLstToolBar = new System.Windows.Forms.ImageList(this.components);
			this.grpTaskList = new DevExpress.XtraEditors.GroupControl();
			this.lstTask = new DevExpress.XtraEditors.ImageListBoxControl();
			this.grpTaskInfo = new DevExpress.XtraEditors.GroupControl();
			this.radioFileDate = new DevExpress.XtraEditors.RadioGroup();
			this.lbFileDate = new DevExpress.XtraEditors.LabelControl();
			this.tbAlarmDesc = new DevExpress.XtraEditors.TextEdit();
			this.tbAlarmLevel = new DevExpress.XtraEditors.TextEdit();
			this.lbAlarmDesc = new DevExpress.XtraEditors.LabelControl();
			this.lbAlarmLevel = new DevExpress.XtraEditors.LabelControl();
			this.tbRepeatCount = new DevExpress.XtraEditors.TextEdit();
			this.tbRepeatPeriod = new DevExpress.XtraEditors.TextEdit();
			this.lbRepeatCount = new DevExpress.XtraEditors.LabelControl();
			this.lbRepeatPeriod = new DevExpress.XtraEditors.LabelControl();
			this.lbPeriodUnit = new DevExpress.XtraEditors.LabelControl();
			this.lbPeriod = new DevExpress.XtraEditors.LabelControl();
			this.lbFilePath = new DevExpress.XtraEditors.LabelControl();
			this.lbFileName = new DevExpress.XtraEditors.LabelControl();
			this.tbPeriodUnit = new DevExpress.XtraEditors.TextEdit();
			this.tbPeriod = new DevExpress.XtraEditors.TextEdit();
			this.tbFilePath = new DevExpress.XtraEditors.TextEdit();
			this.tbFileName = new DevExpress.XtraEditors.TextEdit();
			this.tbServerIp = new DevExpress.XtraEditors.TextEdit();
			this.lbServerIp = new DevExpress.XtraEditors.LabelControl();
			this.tbPort = new DevExpress.XtraEditors.TextEdit();
			this.lbPort = new DevExpress.XtraEditors.LabelControl();
			this.tbUserName = new DevExpress.XtraEditors.TextEdit();
			this.lbUserName = new DevExpress.XtraEditors.LabelControl();
			this.tbFileServerIP = new DevExpress.XtraEditors.TextEdit();
			this.lbFileServerIP = new DevExpress.XtraEditors.LabelControl();
			this.tbPassWord = new DevExpress.XtraEditors.TextEdit();
			this.lbPassWord = new DevExpress.XtraEditors.LabelControl();
			this.tbName = new DevExpress.XtraEditors.TextEdit();
			this.lbName = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.bmMonitorTask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).BeginInit();
			this.grpTaskList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstTask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).BeginInit();
			this.grpTaskInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioFileDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlarmDesc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlarmLevel.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRepeatCount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRepeatPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriodUnit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFilePath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbServerIp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUserName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFileServerIP.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPassWord.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// bar2
			// 
			this.bar2.BarName = "Custom 3";
			this.bar2.DockCol = 0;
			this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar2.OptionsBar.MultiLine = true;
			this.bar2.OptionsBar.UseWholeRow = true;
			this.bar2.Text = "Custom 3";
			// 
			// bmMonitorTask
			// 
			this.bmMonitorTask.AllowCustomization = false;
			this.bmMonitorTask.AllowMoveBarOnToolbar = false;
			this.bmMonitorTask.AllowQuickCustomization = false;
			this.bmMonitorTask.AllowShowToolbarsPopup = false;
			this.bmMonitorTask.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																			   this.bar3});
			this.bmMonitorTask.DockControls.Add(this.barDockControlTop);
			this.bmMonitorTask.DockControls.Add(this.barDockControlBottom);
			this.bmMonitorTask.DockControls.Add(this.barDockControlLeft);
			this.bmMonitorTask.DockControls.Add(this.barDockControlRight);
			this.bmMonitorTask.Form = this;
			this.bmMonitorTask.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																					this.barBtnAdd,
																					this.barBtnUpdate,
																					this.barBtnDel,
																					this.barBtnRefresh,
																					this.barBtnUsing,
																					this.barBtnExit});
			this.bmMonitorTask.LargeImages = this.imLstToolBar;
			this.bmMonitorTask.MainMenu = this.bar3;
			this.bmMonitorTask.MaxItemId = 10;
			this.bmMonitorTask.MdiMenuMergeStyle = DevExpress.XtraBars.BarMdiMenuMergeStyle.Always;
			this.bmMonitorTask.ShowScreenTipsInToolbars = false;
			this.bmMonitorTask.ShowShortcutInScreenTips = false;
			// 
			// bar3
			// 
			this.bar3.BarName = "Custom 3";
			this.bar3.DockCol = 0;
			this.bar3.DockRow = 0;
			this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUpdate),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDel),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUsing, true),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit, true)});
			this.bar3.OptionsBar.AllowQuickCustomization = false;
			this.bar3.OptionsBar.DisableClose = true;
			this.bar3.OptionsBar.DrawDragBorder = false;
			this.bar3.OptionsBar.UseWholeRow = true;
			this.bar3.Text = "Custom 3";
			// 
			// barBtnAdd
			// 
			this.barBtnAdd.Caption = "添加";
			this.barBtnAdd.Id = 4;
			this.barBtnAdd.LargeImageIndex = 0;
			this.barBtnAdd.Name = "barBtnAdd";
			this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
			// 
			// barBtnUpdate
			// 
			this.barBtnUpdate.Caption = "修改";
			this.barBtnUpdate.Id = 5;
			this.barBtnUpdate.LargeImageIndex = 1;
			this.barBtnUpdate.Name = "barBtnUpdate";
			this.barBtnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUpdate_ItemClick);
			// 
			// barBtnDel
			// 
			this.barBtnDel.Caption = "删除";
			this.barBtnDel.Id = 6;
			this.barBtnDel.LargeImageIndex = 2;
			this.barBtnDel.Name = "barBtnDel";
			this.barBtnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDel_ItemClick);
			// 
			// barBtnRefresh
			// 
			this.barBtnRefresh.Caption = "刷新";
			this.barBtnRefresh.Id = 7;
			this.barBtnRefresh.LargeImageIndex = 3;
			this.barBtnRefresh.Name = "barBtnRefresh";
			this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
			// 
			// barBtnUsing
			// 
			this.barBtnUsing.Caption = "启用";
			this.barBtnUsing.Id = 8;
			this.barBtnUsing.LargeImageIndex = 6;
			this.barBtnUsing.Name = "barBtnUsing";
			this.barBtnUsing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUsing_ItemClick);
			// 
			// barBtnExit
			// 
			this.barBtnExit.Caption = "退出";
			this.barBtnExit.Id = 9;
			this.barBtnExit.LargeImageIndex = 4;
			this.barBtnExit.Name = "barBtnExit";
			this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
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
			// grpTaskList
			// 
			this.grpTaskList.Controls.Add(this.lstTask);
			this.grpTaskList.Dock = System.Windows.Forms.DockStyle.Left;
			this.grpTaskList.Location = new System.Drawing.Point(0, 41);
			this.grpTaskList.Name = "grpTaskList";
			this.grpTaskList.Size = new System.Drawing.Size(200, 388);
			this.grpTaskList.TabIndex = 5;
			this.grpTaskList.Text = "文件监控任务列表";
			// 
			// lstTask
			// 
			this.lstTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstTask.ImageList = this.imLstToolBar;
			this.lstTask.Location = new System.Drawing.Point(2, 21);
			this.lstTask.Name = "lstTask";
			this.lstTask.Size = new System.Drawing.Size(196, 365);
			this.lstTask.TabIndex = 0;
			this.lstTask.SelectedIndexChanged += new System.EventHandler(this.lstTask_SelectedIndexChanged);
			// 
			// grpTaskInfo
			// 
			this.grpTaskInfo.Controls.Add(this.radioFileDate);
			this.grpTaskInfo.Controls.Add(this.lbFileDate);
			this.grpTaskInfo.Controls.Add(this.tbAlarmDesc);
			this.grpTaskInfo.Controls.Add(this.tbAlarmLevel);
			this.grpTaskInfo.Controls.Add(this.lbAlarmDesc);
			this.grpTaskInfo.Controls.Add(this.lbAlarmLevel);
			this.grpTaskInfo.Controls.Add(this.tbRepeatCount);
			this.grpTaskInfo.Controls.Add(this.tbRepeatPeriod);
			this.grpTaskInfo.Controls.Add(this.lbRepeatCount);
			this.grpTaskInfo.Controls.Add(this.lbRepeatPeriod);
			this.grpTaskInfo.Controls.Add(this.lbPeriodUnit);
			this.grpTaskInfo.Controls.Add(this.lbPeriod);
			this.grpTaskInfo.Controls.Add(this.lbFilePath);
			this.grpTaskInfo.Controls.Add(this.lbFileName);
			this.grpTaskInfo.Controls.Add(this.tbPeriodUnit);
			this.grpTaskInfo.Controls.Add(this.tbPeriod);
			this.grpTaskInfo.Controls.Add(this.tbFilePath);
			this.grpTaskInfo.Controls.Add(this.tbFileName);
			this.grpTaskInfo.Controls.Add(this.tbServerIp);
			this.grpTaskInfo.Controls.Add(this.lbServerIp);
			this.grpTaskInfo.Controls.Add(this.tbPort);
			this.grpTaskInfo.Controls.Add(this.lbPort);
			this.grpTaskInfo.Controls.Add(this.tbUserName);
			this.grpTaskInfo.Controls.Add(this.lbUserName);
			this.grpTaskInfo.Controls.Add(this.tbFileServerIP);
			this.grpTaskInfo.Controls.Add(this.lbFileServerIP);
			this.grpTaskInfo.Controls.Add(this.tbPassWord);
			this.grpTaskInfo.Controls.Add(this.lbPassWord);
			this.grpTaskInfo.Controls.Add(this.tbName);
			this.grpTaskInfo.Controls.Add(this.lbName);
			this.grpTaskInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpTaskInfo.Location = new System.Drawing.Point(200, 41);
			this.grpTaskInfo.Name = "grpTaskInfo";
			this.grpTaskInfo.Size = new System.Drawing.Size(495, 388);
			this.grpTaskInfo.TabIndex = 6;
			this.grpTaskInfo.Text = "详细信息";
			// 
			// radioFileDate
			// 
			this.radioFileDate.Location = new System.Drawing.Point(101, 269);
			this.radioFileDate.Name = "radioFileDate";
			this.radioFileDate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.radioFileDate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																												   new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "上一周期"),
																												   new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "本周期"),
																												   new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "下一周期")});
			this.radioFileDate.Size = new System.Drawing.Size(246, 23);
			this.radioFileDate.TabIndex = 36;
			// 
			// lbFileDate
			// 
			this.lbFileDate.Location = new System.Drawing.Point(13, 269);
			this.lbFileDate.Name = "lbFileDate";
			this.lbFileDate.Size = new System.Drawing.Size(76, 14);
			this.lbFileDate.TabIndex = 35;
			this.lbFileDate.Text = "监测文件时间:";
			// 
			// tbAlarmDesc
			// 
			this.tbAlarmDesc.Location = new System.Drawing.Point(98, 344);
			this.tbAlarmDesc.Name = "tbAlarmDesc";
			this.tbAlarmDesc.Properties.ReadOnly = true;
			this.tbAlarmDesc.Size = new System.Drawing.Size(349, 21);
			this.tbAlarmDesc.TabIndex = 34;
			// 
			// tbAlarmLevel
			// 
			this.tbAlarmLevel.Location = new System.Drawing.Point(98, 306);
			this.tbAlarmLevel.Name = "tbAlarmLevel";
			this.tbAlarmLevel.Properties.ReadOnly = true;
			this.tbAlarmLevel.Size = new System.Drawing.Size(116, 21);
			this.tbAlarmLevel.TabIndex = 33;
			// 
			// lbAlarmDesc
			// 
			this.lbAlarmDesc.Location = new System.Drawing.Point(13, 347);
			this.lbAlarmDesc.Name = "lbAlarmDesc";
			this.lbAlarmDesc.Size = new System.Drawing.Size(52, 14);
			this.lbAlarmDesc.TabIndex = 32;
			this.lbAlarmDesc.Text = "告警描述:";
			// 
			// lbAlarmLevel
			// 
			this.lbAlarmLevel.Location = new System.Drawing.Point(13, 309);
			this.lbAlarmLevel.Name = "lbAlarmLevel";
			this.lbAlarmLevel.Size = new System.Drawing.Size(52, 14);
			this.lbAlarmLevel.TabIndex = 31;
			this.lbAlarmLevel.Text = "告警级别:";
			// 
			// tbRepeatCount
			// 
			this.tbRepeatCount.Location = new System.Drawing.Point(346, 228);
			this.tbRepeatCount.Name = "tbRepeatCount";
			this.tbRepeatCount.Properties.ReadOnly = true;
			this.tbRepeatCount.Size = new System.Drawing.Size(141, 21);
			this.tbRepeatCount.TabIndex = 30;
			// 
			// tbRepeatPeriod
			// 
			this.tbRepeatPeriod.Location = new System.Drawing.Point(101, 228);
			this.tbRepeatPeriod.Name = "tbRepeatPeriod";
			this.tbRepeatPeriod.Properties.ReadOnly = true;
			this.tbRepeatPeriod.Size = new System.Drawing.Size(143, 21);
			this.tbRepeatPeriod.TabIndex = 29;
			// 
			// lbRepeatCount
			// 
			this.lbRepeatCount.Location = new System.Drawing.Point(262, 231);
			this.lbRepeatCount.Name = "lbRepeatCount";
			this.lbRepeatCount.Size = new System.Drawing.Size(76, 14);
			this.lbRepeatCount.TabIndex = 28;
			this.lbRepeatCount.Text = "重复监测次数:";
			// 
			// lbRepeatPeriod
			// 
			this.lbRepeatPeriod.Location = new System.Drawing.Point(14, 235);
			this.lbRepeatPeriod.Name = "lbRepeatPeriod";
			this.lbRepeatPeriod.Size = new System.Drawing.Size(76, 14);
			this.lbRepeatPeriod.TabIndex = 27;
			this.lbRepeatPeriod.Text = "重复监测周期:";
			// 
			// lbPeriodUnit
			// 
			this.lbPeriodUnit.Location = new System.Drawing.Point(262, 189);
			this.lbPeriodUnit.Name = "lbPeriodUnit";
			this.lbPeriodUnit.Size = new System.Drawing.Size(52, 14);
			this.lbPeriodUnit.TabIndex = 26;
			this.lbPeriodUnit.Text = "监测时间:";
			// 
			// lbPeriod
			// 
			this.lbPeriod.Location = new System.Drawing.Point(13, 185);
			this.lbPeriod.Name = "lbPeriod";
			this.lbPeriod.Size = new System.Drawing.Size(52, 14);
			this.lbPeriod.TabIndex = 25;
			this.lbPeriod.Text = "监测周期:";
			// 
			// lbFilePath
			// 
			this.lbFilePath.Location = new System.Drawing.Point(262, 139);
			this.lbFilePath.Name = "lbFilePath";
			this.lbFilePath.Size = new System.Drawing.Size(52, 14);
			this.lbFilePath.TabIndex = 24;
			this.lbFilePath.Text = "文件路径:";
			// 
			// lbFileName
			// 
			this.lbFileName.Location = new System.Drawing.Point(13, 139);
			this.lbFileName.Name = "lbFileName";
			this.lbFileName.Size = new System.Drawing.Size(40, 14);
			this.lbFileName.TabIndex = 23;
			this.lbFileName.Text = "文件名:";
			// 
			// tbPeriodUnit
			// 
			this.tbPeriodUnit.Location = new System.Drawing.Point(345, 182);
			this.tbPeriodUnit.Name = "tbPeriodUnit";
			this.tbPeriodUnit.Properties.ReadOnly = true;
			this.tbPeriodUnit.Size = new System.Drawing.Size(141, 21);
			this.tbPeriodUnit.TabIndex = 21;
			// 
			// tbPeriod
			// 
			this.tbPeriod.Location = new System.Drawing.Point(101, 182);
			this.tbPeriod.Name = "tbPeriod";
			this.tbPeriod.Properties.ReadOnly = true;
			this.tbPeriod.Size = new System.Drawing.Size(143, 21);
			this.tbPeriod.TabIndex = 20;
			// 
			// tbFilePath
			// 
			this.tbFilePath.Location = new System.Drawing.Point(344, 140);
			this.tbFilePath.Name = "tbFilePath";
			this.tbFilePath.Properties.ReadOnly = true;
			this.tbFilePath.Size = new System.Drawing.Size(141, 21);
			this.tbFilePath.TabIndex = 19;
			// 
			// tbFileName
			// 
			this.tbFileName.Location = new System.Drawing.Point(101, 136);
			this.tbFileName.Name = "tbFileName";
			this.tbFileName.Properties.ReadOnly = true;
			this.tbFileName.Size = new System.Drawing.Size(143, 21);
			this.tbFileName.TabIndex = 18;
			// 
			// tbServerIp
			// 
			this.tbServerIp.Location = new System.Drawing.Point(344, 32);
			this.tbServerIp.Name = "tbServerIp";
			this.tbServerIp.Properties.ReadOnly = true;
			this.tbServerIp.Size = new System.Drawing.Size(141, 21);
			this.tbServerIp.TabIndex = 14;
			// 
			// lbServerIp
			// 
			this.lbServerIp.Location = new System.Drawing.Point(262, 34);
			this.lbServerIp.Name = "lbServerIp";
			this.lbServerIp.Size = new System.Drawing.Size(75, 14);
			this.lbServerIp.TabIndex = 13;
			this.lbServerIp.Text = "采集服务器IP:";
			// 
			// tbPort
			// 
			this.tbPort.Location = new System.Drawing.Point(345, 66);
			this.tbPort.Name = "tbPort";
			this.tbPort.Properties.ReadOnly = true;
			this.tbPort.Size = new System.Drawing.Size(141, 21);
			this.tbPort.TabIndex = 12;
			// 
			// lbPort
			// 
			this.lbPort.Location = new System.Drawing.Point(262, 67);
			this.lbPort.Name = "lbPort";
			this.lbPort.Size = new System.Drawing.Size(64, 14);
			this.lbPort.TabIndex = 11;
			this.lbPort.Text = "服务器端口:";
			// 
			// tbUserName
			// 
			this.tbUserName.Location = new System.Drawing.Point(101, 98);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.Properties.ReadOnly = true;
			this.tbUserName.Size = new System.Drawing.Size(143, 21);
			this.tbUserName.TabIndex = 7;
			// 
			// lbUserName
			// 
			this.lbUserName.Location = new System.Drawing.Point(13, 101);
			this.lbUserName.Name = "lbUserName";
			this.lbUserName.Size = new System.Drawing.Size(40, 14);
			this.lbUserName.TabIndex = 6;
			this.lbUserName.Text = "用户名:";
			// 
			// tbFileServerIP
			// 
			this.tbFileServerIP.Location = new System.Drawing.Point(101, 64);
			this.tbFileServerIP.Name = "tbFileServerIP";
			this.tbFileServerIP.Properties.ReadOnly = true;
			this.tbFileServerIP.Size = new System.Drawing.Size(143, 21);
			this.tbFileServerIP.TabIndex = 5;
			// 
			// lbFileServerIP
			// 
			this.lbFileServerIP.Location = new System.Drawing.Point(14, 67);
			this.lbFileServerIP.Name = "lbFileServerIP";
			this.lbFileServerIP.Size = new System.Drawing.Size(51, 14);
			this.lbFileServerIP.TabIndex = 4;
			this.lbFileServerIP.Text = "服务器IP:";
			// 
			// tbPassWord
			// 
			this.tbPassWord.Location = new System.Drawing.Point(346, 102);
			this.tbPassWord.Name = "tbPassWord";
			this.tbPassWord.Properties.PasswordChar = '*';
			this.tbPassWord.Properties.ReadOnly = true;
			this.tbPassWord.Size = new System.Drawing.Size(141, 21);
			this.tbPassWord.TabIndex = 3;
			// 
			// lbPassWord
			// 
			this.lbPassWord.Location = new System.Drawing.Point(262, 101);
			this.lbPassWord.Name = "lbPassWord";
			this.lbPassWord.Size = new System.Drawing.Size(28, 14);
			this.lbPassWord.TabIndex = 2;
			this.lbPassWord.Text = "密码:";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(101, 31);
			this.tbName.Name = "tbName";
			this.tbName.Properties.ReadOnly = true;
			this.tbName.Size = new System.Drawing.Size(143, 21);
			this.tbName.TabIndex = 1;
			// 
			// lbName
			// 
			this.lbName.Location = new System.Drawing.Point(13, 34);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(52, 14);
			this.lbName.TabIndex = 0;
			this.lbName.Text = "任务名称:";
			// 
			// FrmFileMonitorTask
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(695, 429);
			this.Controls.Add(this.grpTaskInfo);
			this.Controls.Add(this.grpTaskList);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "FrmFileMonitorTask";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "文件监视任务管理";
			this.Load += new System.EventHandler(this.FrmFileMonitorTask_Load);
			((System.ComponentModel.ISupportInitialize)(this.bmMonitorTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).EndInit();
			this.grpTaskList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).EndInit();
			this.grpTaskInfo.ResumeLayout(false);
			this.grpTaskInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.radioFileDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlarmDesc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAlarmLevel.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRepeatCount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRepeatPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriodUnit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFilePath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbServerIp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbUserName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFileServerIP.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPassWord.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		private void FrmFileMonitorTask_Load(object sender, System.EventArgs e)
		{
			// Applies the shared application icon to this form.
			ClsCommonFun.InitIcon(this);
		}

		/// <summary>
		/// Resets the text fields and puts barBtnUsing back into its enable state (caption "启用",
		/// image 6). radioFileDate keeps its last selection.
		/// </summary>
		private void ClearDetailInfo()
		{
			tbAlarmDesc.Text = "";
			tbAlarmLevel.Text = "";
			tbFileName.Text = "";
			tbFilePath.Text = "";
			tbFileServerIP.Text = "";
			tbName.Text = "";
			tbPassWord.Text = "";
			tbPeriod.Text = "";
			tbPeriodUnit.Text = "";
			tbPort.Text = "";
			tbRepeatCount.Text = "";
			tbRepeatPeriod.Text = "";
			tbServerIp.Text = "";
			tbUserName.Text = "";
			barBtnUsing.Caption = "启用";
			barBtnUsing.LargeImageIndex = 6;
		}

		private void barBtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			FrmFileMonitorSetting fileMonitorSetting = new FrmFileMonitorSetting();
			// The list is reloaded only on OK. A cancelled dialog leaves the list and the
			// selection untouched.
			if (fileMonitorSetting.ShowDialog() == DialogResult.OK)
			{
				Init();
				// The new task is found by the TaskSerial that the dialog exposes. If no item
				// matches, nothing is selected and update and delete stay disabled.
				SelectTask(fileMonitorSetting.TaskSerial);
			}
		}

		private void barBtnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Exactly one selected item is required. This guards the casts below, which assume
			// SelectedItem is non-null.
			if (lstTask.SelectedIndices.Count != 1)
			{
				ShowExclamationMsg("请先选中一个任务！");
				return;
			}

			// SelectedItem is a DevExpress ListBoxItem whose Value is the ComboBoxItem added in
			// Init. The entry itself is kept in that item's Tag.
			ComboBoxItem item = ((DevExpress.XtraEditors.Controls.ListBoxItem)this.lstTask.SelectedItem).Value as ComboBoxItem;
			FileMonitorTaskEntry fileMonitorTaskEntry = item.Tag as FileMonitorTaskEntry;
			FrmFileMonitorSetting fileMonitorSetting = new FrmFileMonitorSetting(fileMonitorTaskEntry);
			if (fileMonitorSetting.ShowDialog() == DialogResult.OK)
			{
				Init();
				// Init replaces every item, so the edited task is located again by its TaskID
				// rather than by the old index.
				SelectTask(fileMonitorTaskEntry.TaskID);
			}
		}

		private void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if (lstTask.SelectedIndices.Count != 1)
			{
				ShowExclamationMsg("请先选中一个任务！");
				return;
			}

			ComboBoxItem item = ((DevExpress.XtraEditors.Controls.ListBoxItem)this.lstTask.SelectedItem).Value as ComboBoxItem;
			FileMonitorTaskEntry fileMonitorTaskEntry = item.Tag as FileMonitorTaskEntry;
			string curTitle = item.Text;

			// Nothing is deleted unless the user confirms in the shared delete prompt.
			if (!ClsShowSuggestMessage.ShowIsDeleteMessage(strModelName, curTitle))
			{
				return;
			}

			// A failed DelTask shows the failure message and returns, leaving the item in the
			// list.
			if (!fileMonitorTaskEntry.DelTask())
			{
				ClsShowSuggestMessage.ShowDeleteMessage(strModelName, curTitle, false);
				return;
			}  
			// The item is removed locally instead of calling Init, so the other items keep their
			// positions and icons.
			lstTask.Items.RemoveAt(lstTask.SelectedIndex);
			if (lstTask.Items.Count == 0)
			{
				// Once the last task is gone no selection change will fire, so the detail fields
				// are cleared here.
				ClearDetailInfo();
			}
			ClsShowSuggestMessage.ShowDeleteMessage(strModelName, curTitle, true);
		}

		private void barBtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Init();
		}

		private void barBtnUsing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StartStop();
		}

		private void barBtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Scans the list in a straight line and selects the first item whose TaskID matches.
		/// Changing SelectedItem raises lstTask_SelectedIndexChanged, which fills the details.
		/// </summary>
		private void SelectTask(string taskID)
		{
			for (int i=0; i<lstTask.Items.Count; i++)
			{
				if (((((DevExpress.XtraEditors.Controls.ListBoxItem)lstTask.Items[i]).Value as ComboBoxItem).Tag as FileMonitorTaskEntry).TaskID == taskID)
				{
					lstTask.SelectedItem = lstTask.Items[i];
					return;
				}
			}
		}

		/// <summary>
		/// 显示警告信息
		/// </summary>
		/// <param name="strMsg">警告信息。</param>
		private void ShowExclamationMsg(string strMsg) 
		{
			// All four helpers show ObvarelMessageBox with the same title and differ only in
			// buttons and icon.
			ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);  
		} 
		/// <summary>
		/// 显示错误信息
		/// </summary>
		/// <param name="strMsg">错误信息。</param>
		private void ShowErrorMsg(string strMsg)  
		{
			ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		/// <summary>
		/// 显示一般提示信息.
		/// </summary>
		/// <param name="strMsg">一般提示。</param>
		private void ShowInfoMsg(string strMsg)
		{
			ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		/// <summary>
		/// 显示一般提问信息
		/// </summary>
		/// <param name="strMsg">提问信息。</param>
		/// <returns>返回确认对话框的返回值。</returns>
		private DialogResult ShowQuesTionMsg(string strMsg)
		{
			// Uses Yes/No buttons and returns the user's choice, unlike the OK-only helpers above.
			return ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		/// <summary>
		/// 启用或禁用任务
		/// </summary>
		private void StartStop()
		{
			// Same single-selection guard as update and delete, since the casts below need a
			// selected item.
			if (lstTask.SelectedIndices.Count != 1)
			{
				ShowExclamationMsg("请先选中一个任务！");
				return;
			}

			ComboBoxItem item = ((DevExpress.XtraEditors.Controls.ListBoxItem)this.lstTask.SelectedItem).Value as ComboBoxItem;
			FileMonitorTaskEntry fileMonitorTaskEntry = item.Tag as FileMonitorTaskEntry;
			string id = fileMonitorTaskEntry.TaskID;
			// The action comes from the button caption, not from the entry. When the caption reads
			// "启用", the selected task is currently disabled, so the task is enabled.
			if (barBtnUsing.Caption == "启用")
			{
				if (fileMonitorTaskEntry.SetAvilable(id, true))
				{
					// SelectedItem.ToString() supplies the task name shown in the start/stop
					// message.
					ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTask.SelectedItem.ToString(), true, true);
					// Passing "启用" flips the button to "禁用", so the next click on it disables the
					// task.
					SetAvailableStatus("启用");
					((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.lstTask.SelectedItem).ImageIndex = 7;
				}
				
			}
			else 
			{
				// The disable branch reports both outcomes. On success it switches the button back
				// to enable and sets the item icon to grey (8).
				if (fileMonitorTaskEntry.SetAvilable(id, false))
				{
					SetAvailableStatus("禁用");
					((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.lstTask.SelectedItem).ImageIndex = 8;
					ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTask.SelectedItem.ToString(), true, false);
				}
				else
				{
					ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTask.SelectedItem.ToString(), false, false);
				}
			}
		}

		/// <summary>
		/// 设置启用禁用按钮状态
		/// </summary>
		/// <param name="strAvailable">启用状态。</param>
		private void SetAvailableStatus(string strAvailable)
		{
			// Maps a status onto the button's next action. For example, "启用" shows "禁用" with image
			// 5, while "未启用" or any other value shows "启用" with image 6.
			if (strAvailable == "启用")
			{
				barBtnUsing.Caption = "禁用";
				barBtnUsing.LargeImageIndex = 5;
			}
			else 
			{
				barBtnUsing.Caption = "启用";
				barBtnUsing.LargeImageIndex = 6;
			}
		}

		private void lstTask_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Update and delete are switched off first, so they remain off whenever the selection
			// is not exactly one item.
			barBtnUpdate.Enabled = false;
			barBtnDel.Enabled = false;
			if (lstTask.SelectedIndices.Count != 1)
			{
				return;
			}

			// Clearing first means any field the entry does not overwrite, such as an unmatched
			// alarm level, shows blank instead of the previous task's value.
			ClearDetailInfo();
			

			ComboBoxItem item = ((DevExpress.XtraEditors.Controls.ListBoxItem)this.lstTask.SelectedItem).Value as ComboBoxItem;
			FileMonitorTaskEntry fileMonitorTaskEntry = item.Tag as FileMonitorTaskEntry;
			DisplayTaskInfo(fileMonitorTaskEntry);
			barBtnUpdate.Enabled = true;
			barBtnDel.Enabled = true;
		}

        /// <summary>
        /// Copies each entry property into its read-only field and sets barBtnUsing from
        /// IsAvailable.
        /// </summary>
        private void DisplayTaskInfo(FileMonitorTaskEntry fileMonitorTaskEntry)
        {
			tbAlarmDesc.Text = fileMonitorTaskEntry.StrAlarmDesc;
			tbFileName.Text = fileMonitorTaskEntry.StrFileName;
			tbFilePath.Text = fileMonitorTaskEntry.StrFilePath;
			tbFileServerIP.Text = fileMonitorTaskEntry.FileServerIp;
			tbName.Text = fileMonitorTaskEntry.GetTaskName();
			tbPassWord.Text = fileMonitorTaskEntry.StrPassword;
			tbPeriod.Text = fileMonitorTaskEntry.StrPeriod;
			tbPeriodUnit.Text = fileMonitorTaskEntry.StrPeriodUnit;
			tbPort.Text = fileMonitorTaskEntry.CollectPort;
			tbRepeatCount.Text = fileMonitorTaskEntry.StrRepeatCount;
			tbRepeatPeriod.Text = fileMonitorTaskEntry.StrRepeatPeriod;
			tbServerIp.Text = fileMonitorTaskEntry.ServerIP;
			tbUserName.Text = fileMonitorTaskEntry.StrUserName;
			// StrFilePeriod is used directly as the radio index: 0 is the previous cycle, 1 is
			// this cycle and 2 is the next cycle.
			radioFileDate.SelectedIndex = fileMonitorTaskEntry.StrFilePeriod;
			SetAvailableStatus(fileMonitorTaskEntry.IsAvailable);
			// Alarm levels 1 to 5 map to display text. Any other value leaves tbAlarmLevel as
			// ClearDetailInfo left it.
			switch (fileMonitorTaskEntry.StrAlarmLevel)
			{
				case 1:
					tbAlarmLevel.Text = "严重告警";
					break;
				case 2:
					tbAlarmLevel.Text = "主要告警";
					break;
				case 3:
					tbAlarmLevel.Text = "次要告警";
					break;
				case 4:
					tbAlarmLevel.Text = "提示告警";
					break;
				case 5:
					tbAlarmLevel.Text = "不确定告警";
					break;
				default:
					break;
			}
        }

		


	}
}

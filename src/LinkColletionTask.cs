/*
 * Lists the link status monitoring tasks, shows the details of the selected task, and lets the
 * user add, edit, delete, reload, enable or disable tasks. Each list entry holds a ComboBoxItem
 * whose Tag is the task's LinkCollectTaskEntry, and every handler gets the task back through that
 * chain. Init rebuilds the list, and after a dialog edit SelectTask re-selects the task by id.
 * Whether the selected task counts as enabled is read from the caption of barBtnStartUsing, which
 * ClearDetailInfo and SetAvailableStatus keep in step with the displayed task.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;

using System.Collections;

using DevExpress.Utils;
using DevExpress.Data;

using ObvarelCommonSupport;
using ObvarelTopoMng;

namespace LorviRo
{
	/// <summary>
	/// 链路任务列表
	/// </summary>
	public class LinkColletionTask : DevExpress.XtraEditors.XtraForm
	{		
		/// <summary>
		/// Module name passed to ClsShowSuggestMessage so that delete and start/stop messages name
		/// this module.
		/// </summary>
		private string strModelName="链路状态监测任务";

		/// <summary>
		/// Graphics created once in the constructor, passed to the tooltip helper on every mouse-up
		/// in the list, and disposed in Dispose.
		/// </summary>
		Graphics g;

		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar1;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnAdd;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnUpdate;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnDel;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnStartUsing;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private System.Windows.Forms.ImageList imLstToolBar;
		private DevExpress.XtraEditors.GroupControl grpTaskList;
		private DevExpress.XtraEditors.ImageListBoxControl lstTask;
		private DevExpress.XtraEditors.GroupControl grpTaskInfo;
		private DevExpress.XtraEditors.TextEdit txtSeverIp;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit tbPeriod;
		private DevExpress.XtraEditors.LabelControl lbPeriod;
		private System.Windows.Forms.TreeView tvwDevice;
		private DevExpress.XtraEditors.LabelControl lbDevice;
		private DevExpress.XtraEditors.TextEdit tbAvailable;
		private DevExpress.XtraEditors.LabelControl lbAvailable;
		private DevExpress.XtraEditors.TextEdit tbName;
		private DevExpress.XtraEditors.LabelControl lbName;
		private DevExpress.Utils.ToolTipController toolTipController;
		private System.ComponentModel.IContainer components = null;

		public LinkColletionTask()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			//
			//去掉这些输入框内的右键菜单
			//
			txtSeverIp.ContextMenu=new ContextMenu();
			tbAvailable.ContextMenu=new ContextMenu();
			tbName.ContextMenu=new ContextMenu();
			tbPeriod.ContextMenu=new ContextMenu();
			// Created after InitializeComponent so the form handle exists, and before any MouseUp
			// handler can use it.
			g=this.CreateGraphics();
			// The list is filled in the constructor, so it already holds the tasks when the form
			// first appears.
			Init();
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposed on both the disposing and finalizer paths, before the base form is torn
			// down.
			g.Dispose();
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// 窗体载入时
		/// </summary>
		private void LinkColletionTask_Load(object sender, System.EventArgs e)
		{
			ClsCommonFun.InitIcon(this);
		}
		/// <summary>
		/// 退出
		/// </summary>
		private void barBtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// 初始化
		/// </summary>
		private void Init()
		{
			// Any exception during loading is swallowed, so the list can stay empty or partly
			// filled with no message shown.
			try
			{
				lstTask.Items.Clear();
				ClearDetailInfo();

				LinkCollectTask linkCollectTask=new LinkCollectTask();
				Hashtable hashTbTask=new Hashtable();
				// Entries are added only when GetAllTaskList reports success; they appear in
				// Hashtable enumeration order, not in any sorted order.
				if (linkCollectTask.GetAllTaskList(ref hashTbTask))
				{
					
					foreach (DictionaryEntry de in hashTbTask)
					{
						LinkCollectTaskEntry linkCollectTaskEntry=de.Value as LinkCollectTaskEntry;
						ComboBoxItem cbItem=new ComboBoxItem();
						cbItem.Text=linkCollectTaskEntry.GetTaskName();
						cbItem.Tag=linkCollectTaskEntry;
						// Only the exact text "未启用" gets image 8 (灰2.png); any other value,
						// including null, gets image 7 (绿2.png).
						if (linkCollectTaskEntry.IsAvailable=="未启用")
						{
							lstTask.Items.Add(cbItem,8);
						}
						else
						{
							lstTask.Items.Add(cbItem,7);
						}
					}
				}
			}
			catch
			{
			}
		}
		/// <summary>
		/// Puts the start/stop button back to "启用" with image 6. StartStop reads that caption, so a
		/// cleared panel counts as a disabled task.
		/// </summary>
		private void ClearDetailInfo()
		{
			tbName.Text="";
			tbAvailable.Text="";
			tbPeriod.Text="";

			barBtnStartUsing.Caption="启用";
			barBtnStartUsing.LargeImageIndex=6;

			tvwDevice.Nodes.Clear();
			txtSeverIp.Text="";
		}
		private void DisplayTaskInfo(LinkCollectTaskEntry linkCollectTaskEntry)
		{
			tbName.Text=linkCollectTaskEntry.GetTaskName();
			tbAvailable.Text=linkCollectTaskEntry.IsAvailable;
			// Period and unit are joined with no separator; for example, Period "5" and unit "min"
			// show "5min".
			tbPeriod.Text=linkCollectTaskEntry.Period+linkCollectTaskEntry.PeriodUnit;

			// Replaces the state text just set: exactly "启用" shows "已启用", and every other value
			// shows "未启用".
			SetAvailableStatus(tbAvailable.Text);
			
			this.AddTreeNode(linkCollectTaskEntry);
			txtSeverIp.Text=linkCollectTaskEntry.SeverIP;

			tvwDevice.ExpandAll();
		}
		private void lstTask_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With zero or several selected items the handler returns, and the panel keeps
			// whatever it showed before.
			if(lstTask.SelectedIndices.Count!=1)
			{
				return;
			}
			else
			{
				ClearDetailInfo();
				ComboBoxItem cbItem=((lstTask.SelectedItem) as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem ;
				LinkCollectTaskEntry linkCollectTaskEntry=cbItem.Tag as LinkCollectTaskEntry;
				this.DisplayTaskInfo(linkCollectTaskEntry);
			}
		}
		/// <summary>
		/// The button caption is set to the opposite action, "禁用" for an enabled task and "启用" for
		/// a disabled one, and StartStop uses that caption to choose its branch.
		/// </summary>
		private void SetAvailableStatus(string strAvailable)
		{
			if(strAvailable=="启用")
			{
				barBtnStartUsing.Caption="禁用";
				barBtnStartUsing.LargeImageIndex=5;
				tbAvailable.Text="已启用";
			}
			else
			{
				barBtnStartUsing.Caption="启用";
				barBtnStartUsing.LargeImageIndex=6;
				tbAvailable.Text="未启用";
			}
		}
		/// <summary>
		/// 添加树结点
		/// </summary>
		private void AddTreeNode(LinkCollectTaskEntry linkCollectTaskEntry)
		{
			try
			{
				// Each value in Objects must be a Hashtable of LinkCollectObjEntry. Each value
				// becomes one "链路" node with one child per UserLabel. An exception is only written
				// to debug output, so the tree can be left partly built.
				foreach(DictionaryEntry de in linkCollectTaskEntry.Objects)
				{
					TreeNode tnNew=new TreeNode();
					tnNew.Text="链路";

					Hashtable linkCollectObjEntrys=de.Value as Hashtable;
					foreach(DictionaryEntry deType in linkCollectObjEntrys)
					{
						LinkCollectObjEntry linkCollectObjEntry=deType.Value as LinkCollectObjEntry;
						tnNew.Nodes.Add(linkCollectObjEntry.UserLabel);
					}
					this.tvwDevice.Nodes.Add(tnNew);
				}
			}
			catch(Exception ex)
			{
				Debug.Write(ex.ToString());
			}
		}
		private void ShowErrorMsg(string strMsg)
		{
			ObvarelMessageBox.Show(strMsg,"提示信息",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation);
		}
		private void ShowInfoMsg(string strMsg)
		{
			ObvarelMessageBox.Show(strMsg,"提示信息",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);	
		}
		private DialogResult ShowQuesTionMsg(string strMsg)
		{
			// Returns Yes or No so callers can branch on the user's answer.
			DialogResult dlg=ObvarelMessageBox.Show(strMsg,"提示信息",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			return dlg;
		}
		private void barBtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			LinkTaskMaintain linkTaskMaintain=new LinkTaskMaintain();
			// Only an OK result reloads the list and selects the new task by the TaskSerial the
			// dialog exposes.
			if (linkTaskMaintain.ShowDialog()== DialogResult.OK)
			{
				this.Init();
				this.SelectTask(linkTaskMaintain.TaskSerial);
			}
		}
		/// <summary>
		/// 修改
		/// </summary>
		private void barBtnUpdate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(lstTask.SelectedIndices.Count!=1)
			{
				this.ShowErrorMsg("请先选中一个任务！");
				return;
			}
			ComboBoxItem cbItem=((lstTask.SelectedItem) as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem ;
			LinkCollectTaskEntry linkCollectTaskEntry=cbItem.Tag as LinkCollectTaskEntry;
			LinkTaskMaintain linkTaskMaintain=new LinkTaskMaintain(linkCollectTaskEntry);
			if (linkTaskMaintain.ShowDialog()== DialogResult.OK)
			{
				this.Init();
		
				// Init cleared the selection, so the edited task is found again by its id to show
				// its updated details.
				this.SelectTask(linkTaskMaintain.TaskSerial);
			}
		}
		/// <summary>
		/// 删除
		/// </summary>
		private void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(lstTask.SelectedIndices.Count!=1)
			{
				this.ShowErrorMsg("请先选中一个任务！");
				return;
			}

			ComboBoxItem cbItem=((lstTask.SelectedItem) as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem ;
			LinkCollectTaskEntry linkCollectTaskEntry=cbItem.Tag as LinkCollectTaskEntry;

			
			String strTaskName=cbItem.Text;
			// If the user declines the confirmation, nothing is deleted or changed.
			if (!ClsShowSuggestMessage.ShowIsDeleteMessage(strModelName,strTaskName)) return ;

			// When DelTask fails, a failure message is shown and both the list and the panel stay
			// as they were.
			if(!linkCollectTaskEntry.DelTask())
			{
				ClsShowSuggestMessage.ShowDeleteMessage(strModelName,strTaskName,false);
				return;
			}
			//刷新任务列表
			ClearDetailInfo();
			// Removes only this entry instead of calling Init, so no reload happens and the other
			// entries keep their order.
			lstTask.Items.RemoveAt(lstTask.SelectedIndex);
			ClsShowSuggestMessage.ShowDeleteMessage(strModelName,strTaskName,true);
		}
		private void barBtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			Init();
		}
		private void barBtnStartUsing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			StartStop();
		}
		private void StartStop()
		{
			if(lstTask.SelectedIndices.Count!=1)
			{
				this.ShowErrorMsg("请先选中一个任务！");
				return;
			}

			ComboBoxItem cbItem=((lstTask.SelectedItem) as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem ;
			LinkCollectTaskEntry linkCollectTaskEntry=cbItem.Tag as LinkCollectTaskEntry;
			string taskID=linkCollectTaskEntry.TaskID;
			

			//启用
			if (barBtnStartUsing.Caption=="启用")
			{
				string repeatTaskName;
				//1 表示无重复 0 表示重复 -1 表示查询重复任务时出异常
				int repeatFlag=linkCollectTaskEntry.CheckAvilable(out repeatTaskName);
				// A duplicate stops the enable step and names the conflicting task so the user can
				// disable it first.
				if(repeatFlag==0)
				{
					this.ShowErrorMsg("当前任务监测对象与任务 "+repeatTaskName+" 重复！ \n 如果要启用该任务请先停用 "+repeatTaskName+" 。");
					return;
				}
				else if (repeatFlag==-1)
				{
					// An error during the duplicate check returns without any message.
					return;
				}
				// If enabling fails, nothing changes and no message is shown.
				if(linkCollectTaskEntry.SetAvilable(taskID,true))
				{
					// Passing "启用" flips the button to "禁用", and image 7 marks the entry as
					// enabled without reloading the list.
					this.SetAvailableStatus("启用");
					((lstTask.SelectedItem) as DevExpress.XtraEditors.Controls.ImageListBoxItem).ImageIndex=7;
					ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName,lstTask.SelectedItem.ToString(),true,true);
				}
			}
			else
			{
				//禁用
				if(linkCollectTaskEntry.SetAvilable(taskID,false))//禁用成功
				{
					// Any string other than "启用" takes the disabled branch of SetAvailableStatus,
					// so passing "禁用" resets the button to "启用".
					this.SetAvailableStatus("禁用");
					((lstTask.SelectedItem) as DevExpress.XtraEditors.Controls.ImageListBoxItem).ImageIndex=8;
					ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName,lstTask.SelectedItem.ToString(),true,false);
				}
				else
				{
					ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName,lstTask.SelectedItem.ToString(),false,false);
				}
			}
		}

		/// <summary>
		/// 刷新任务列表后　选中指定对象
		/// </summary>
		/// <param name="taskID"></param>
		private void SelectTask(string taskID)
		{
			// Linear search that compares each entry's TaskID with the given id; if nothing
			// matches, the selection stays empty.
			for (int i=0;i<this.lstTask.Items.Count;i++)
			{
				ComboBoxItem cbItem=((this.lstTask.Items[i]) as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem ;
				LinkCollectTaskEntry linkCollectTaskEntry=cbItem.Tag as LinkCollectTaskEntry;
				if (linkCollectTaskEntry.TaskID==taskID)
				{
					// Setting SelectedItem raises SelectedIndexChanged, which fills the detail
					// panel for the found task.
					this.lstTask.SelectedItem=this.lstTask.Items[i];
					return;
				}
			}
		}
		/// <summary>
		///鼠标放置处理 
		/// </summary>
		private void lstTask_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Passes the shared Graphics from the constructor to the helper that shows the
			// tooltip.
			ClsCommonFun.ShowToolTip(lstTask,toolTipController,0,g);
		}
		private void lstTask_Leave(object sender, System.EventArgs e)
		{
			// Hides any tooltip left from a mouse-up once the list loses focus.
			toolTipController.HideHint();
		}



		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkColletionTask));
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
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
			this.imLstToolBar = new System.Windows.Forms.ImageList(this.components);
			this.grpTaskList = new DevExpress.XtraEditors.GroupControl();
			this.lstTask = new DevExpress.XtraEditors.ImageListBoxControl();
			this.grpTaskInfo = new DevExpress.XtraEditors.GroupControl();
			this.txtSeverIp = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tbPeriod = new DevExpress.XtraEditors.TextEdit();
			this.lbPeriod = new DevExpress.XtraEditors.LabelControl();
			this.tvwDevice = new System.Windows.Forms.TreeView();
			this.lbDevice = new DevExpress.XtraEditors.LabelControl();
			this.tbAvailable = new DevExpress.XtraEditors.TextEdit();
			this.lbAvailable = new DevExpress.XtraEditors.LabelControl();
			this.tbName = new DevExpress.XtraEditors.TextEdit();
			this.lbName = new DevExpress.XtraEditors.LabelControl();
			this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).BeginInit();
			this.grpTaskList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstTask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).BeginInit();
			this.grpTaskInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSeverIp.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAvailable.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager1
			// 
			this.barManager1.AllowCustomization = false;
			this.barManager1.AllowMoveBarOnToolbar = false;
			this.barManager1.AllowQuickCustomization = false;
			this.barManager1.AllowShowToolbarsPopup = false;
			this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																			 this.bar1});
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																				  this.barBtnAdd,
																				  this.barBtnUpdate,
																				  this.barBtnDel,
																				  this.barBtnRefresh,
																				  this.barBtnStartUsing,
																				  this.barBtnExit});
			this.barManager1.LargeImages = this.imLstToolBar;
			this.barManager1.MaxItemId = 6;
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
			// barBtnUpdate
			// 
			this.barBtnUpdate.Caption = "修改";
			this.barBtnUpdate.Id = 1;
			this.barBtnUpdate.LargeImageIndex = 1;
			this.barBtnUpdate.Name = "barBtnUpdate";
			this.barBtnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUpdate_ItemClick);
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
			// barBtnStartUsing
			// 
			this.barBtnStartUsing.Caption = "启用";
			this.barBtnStartUsing.Id = 4;
			this.barBtnStartUsing.LargeImageIndex = 6;
			this.barBtnStartUsing.Name = "barBtnStartUsing";
			this.barBtnStartUsing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartUsing_ItemClick);
			// 
			// barBtnExit
			// 
			this.barBtnExit.Caption = "退出";
			this.barBtnExit.Id = 5;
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
			this.grpTaskList.Location = new System.Drawing.Point(0, 42);
			this.grpTaskList.Name = "grpTaskList";
			this.grpTaskList.Size = new System.Drawing.Size(200, 373);
			this.toolTipController.SetSuperTip(this.grpTaskList, null);
			this.grpTaskList.TabIndex = 11;
			this.grpTaskList.Text = "链路状态监测任务列表";
			// 
			// lstTask
			// 
			this.lstTask.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstTask.ImageList = this.imLstToolBar;
			this.lstTask.Location = new System.Drawing.Point(2, 21);
			this.lstTask.Name = "lstTask";
			this.lstTask.Size = new System.Drawing.Size(196, 350);
			this.lstTask.TabIndex = 0;
			this.lstTask.Leave += new System.EventHandler(this.lstTask_Leave);
			this.lstTask.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTask_MouseUp);
			this.lstTask.SelectedIndexChanged += new System.EventHandler(this.lstTask_SelectedIndexChanged);
			// 
			// grpTaskInfo
			// 
			this.grpTaskInfo.Controls.Add(this.txtSeverIp);
			this.grpTaskInfo.Controls.Add(this.labelControl1);
			this.grpTaskInfo.Controls.Add(this.tbPeriod);
			this.grpTaskInfo.Controls.Add(this.lbPeriod);
			this.grpTaskInfo.Controls.Add(this.tvwDevice);
			this.grpTaskInfo.Controls.Add(this.lbDevice);
			this.grpTaskInfo.Controls.Add(this.tbAvailable);
			this.grpTaskInfo.Controls.Add(this.lbAvailable);
			this.grpTaskInfo.Controls.Add(this.tbName);
			this.grpTaskInfo.Controls.Add(this.lbName);
			this.grpTaskInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpTaskInfo.Location = new System.Drawing.Point(200, 42);
			this.grpTaskInfo.Name = "grpTaskInfo";
			this.grpTaskInfo.Size = new System.Drawing.Size(480, 373);
			this.toolTipController.SetSuperTip(this.grpTaskInfo, null);
			this.grpTaskInfo.TabIndex = 12;
			this.grpTaskInfo.Text = "详细信息";
			// 
			// txtSeverIp
			// 
			this.txtSeverIp.Location = new System.Drawing.Point(87, 84);
			this.txtSeverIp.Name = "txtSeverIp";
			this.txtSeverIp.Properties.ReadOnly = true;
			this.txtSeverIp.Size = new System.Drawing.Size(130, 21);
			this.txtSeverIp.TabIndex = 14;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(11, 87);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(75, 14);
			this.labelControl1.TabIndex = 13;
			this.labelControl1.Text = "采集服务器IP:";
			// 
			// tbPeriod
			// 
			this.tbPeriod.Location = new System.Drawing.Point(323, 42);
			this.tbPeriod.Name = "tbPeriod";
			this.tbPeriod.Properties.ReadOnly = true;
			this.tbPeriod.Size = new System.Drawing.Size(145, 21);
			this.tbPeriod.TabIndex = 12;
			// 
			// lbPeriod
			// 
			this.lbPeriod.Location = new System.Drawing.Point(242, 44);
			this.lbPeriod.Name = "lbPeriod";
			this.lbPeriod.Size = new System.Drawing.Size(52, 14);
			this.lbPeriod.TabIndex = 11;
			this.lbPeriod.Text = "采集周期:";
			// 
			// tvwDevice
			// 
			this.tvwDevice.Location = new System.Drawing.Point(87, 133);
			this.tvwDevice.Name = "tvwDevice";
			this.tvwDevice.Size = new System.Drawing.Size(381, 229);
			this.toolTipController.SetSuperTip(this.tvwDevice, null);
			this.tvwDevice.TabIndex = 10;
			// 
			// lbDevice
			// 
			this.lbDevice.Location = new System.Drawing.Point(11, 133);
			this.lbDevice.Name = "lbDevice";
			this.lbDevice.Size = new System.Drawing.Size(52, 14);
			this.lbDevice.TabIndex = 9;
			this.lbDevice.Text = "关联链路:";
			// 
			// tbAvailable
			// 
			this.tbAvailable.Location = new System.Drawing.Point(323, 84);
			this.tbAvailable.Name = "tbAvailable";
			this.tbAvailable.Properties.ReadOnly = true;
			this.tbAvailable.Size = new System.Drawing.Size(145, 21);
			this.tbAvailable.TabIndex = 3;
			// 
			// lbAvailable
			// 
			this.lbAvailable.Location = new System.Drawing.Point(242, 87);
			this.lbAvailable.Name = "lbAvailable";
			this.lbAvailable.Size = new System.Drawing.Size(52, 14);
			this.lbAvailable.TabIndex = 2;
			this.lbAvailable.Text = "任务状态:";
			// 
			// tbName
			// 
			this.tbName.Location = new System.Drawing.Point(87, 41);
			this.tbName.Name = "tbName";
			this.tbName.Properties.ReadOnly = true;
			this.tbName.Size = new System.Drawing.Size(130, 21);
			this.tbName.TabIndex = 1;
			// 
			// lbName
			// 
			this.lbName.Location = new System.Drawing.Point(11, 44);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(52, 14);
			this.lbName.TabIndex = 0;
			this.lbName.Text = "任务名称:";
			// 
			// LinkColletionTask
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(680, 415);
			this.Controls.Add(this.grpTaskInfo);
			this.Controls.Add(this.grpTaskList);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "LinkColletionTask";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.toolTipController.SetSuperTip(this, null);
			this.Text = "链路状态监测任务";
			this.Load += new System.EventHandler(this.LinkColletionTask_Load);
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).EndInit();
			this.grpTaskList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lstTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).EndInit();
			this.grpTaskInfo.ResumeLayout(false);
			this.grpTaskInfo.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSeverIp.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPeriod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbAvailable.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}

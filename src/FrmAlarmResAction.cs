/*
 * Shows the alarm response actions set up for each server and lets the user add, modify and delete
 * them. Init builds the server tree from AlarmResAction.GetServer. Clicking a leaf node loads that
 * server's rows through GetDetailsInfo. Selecting a row fills the read-only boxes from the
 * StResponseAction in the item's Tag. Add and Modify open FrmResponseModify with the node's Tag as
 * the server id and reload the list on OK. Delete calls DeleteRecord and reloads the list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Drawing.Drawing2D;
using LorviRo.AlarmResponseAction;
using ObvarelCommonSupport;
using ObvarelGeneralResMng;
using ObvarelSnmp;

namespace LorviRo
{
	/// <summary>
	/// FrmAlarmResAction 的摘要说明。
	/// </summary>
	public class FrmAlarmResAction : DevExpress.XtraEditors.XtraForm
	{
		private System.Windows.Forms.ImageList imLst;
		private DevExpress.XtraEditors.GroupControl grpServer;
		private DevExpress.XtraEditors.GroupControl grpResponse;
		private System.Windows.Forms.TreeView tvwServer;
		private System.Windows.Forms.ListView lstResponse;
		private DevExpress.XtraEditors.GroupControl grpAlarmEvent;
		private DevExpress.XtraEditors.LabelControl lbAlarmCause;
		private DevExpress.XtraEditors.LabelControl lbAlarmEntity;
		private DevExpress.XtraEditors.LabelControl lbAlarmType;
		private DevExpress.XtraEditors.TextEdit tbAlarmType;
		private DevExpress.XtraEditors.TextEdit tbAlarmEntity;
		private DevExpress.XtraEditors.TextEdit tbAlarmCause;
		private DevExpress.XtraEditors.GroupControl groupBoxEx1;
		private DevExpress.XtraEditors.LabelControl lbActType;
		private DevExpress.XtraEditors.LabelControl lbProPram;
		private DevExpress.XtraEditors.LabelControl lbPath;
		private DevExpress.XtraEditors.LabelControl lbRemarks;
		private DevExpress.XtraEditors.TextEdit tbActType;
		private DevExpress.XtraEditors.TextEdit tbPath;
		private DevExpress.XtraEditors.TextEdit tbProPram;
		private DevExpress.XtraEditors.MemoEdit tbRemarks;
		/// <summary>
		/// Created in Init; every server, list and delete query goes through this one instance, so
		/// Init must run before any handler.
		/// </summary>
		private AlarmResAction alarmResAction;
		private System.Windows.Forms.ColumnHeader chObjID;
		private System.Windows.Forms.ColumnHeader chAlarmCause;
		private System.Windows.Forms.ColumnHeader chActionType;
		private System.Windows.Forms.ColumnHeader chRemarks;
		private System.Windows.Forms.ColumnHeader chResID;
		private DevExpress.XtraBars.BarManager bmManager;
		private DevExpress.XtraBars.Bar bar2;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnAdd;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private BarLargeButtonItem barBtnModify;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnDelete;
		private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FrmAlarmResAction()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// Each detail box gets its own empty ContextMenu; this has to follow
			// InitializeComponent, which creates the boxes.
			tbActType.ContextMenu = new ContextMenu();
			tbAlarmCause.ContextMenu = new ContextMenu();
			tbAlarmEntity.ContextMenu = new ContextMenu();
			tbAlarmType.ContextMenu = new ContextMenu();
			tbPath.ContextMenu = new ContextMenu();
			tbProPram.ContextMenu = new ContextMenu();
			tbRemarks.ContextMenu = new ContextMenu();

			// Init fills tvwServer and sets lstResponse's image list, so it also needs the
			// controls built first.
			Init();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAlarmResAction));
			this.imLst = new System.Windows.Forms.ImageList(this.components);
			this.grpServer = new DevExpress.XtraEditors.GroupControl();
			this.tvwServer = new System.Windows.Forms.TreeView();
			this.grpResponse = new DevExpress.XtraEditors.GroupControl();
			this.lstResponse = new System.Windows.Forms.ListView();
			this.chObjID = new System.Windows.Forms.ColumnHeader();
			this.chResID = new System.Windows.Forms.ColumnHeader();
			this.chAlarmCause = new System.Windows.Forms.ColumnHeader();
			this.chActionType = new System.Windows.Forms.ColumnHeader();
			this.chRemarks = new System.Windows.Forms.ColumnHeader();
			this.grpAlarmEvent = new DevExpress.XtraEditors.GroupControl();
			this.tbAlarmCause = new DevExpress.XtraEditors.TextEdit();
			this.tbAlarmEntity = new DevExpress.XtraEditors.TextEdit();
			this.tbAlarmType = new DevExpress.XtraEditors.TextEdit();
			this.lbAlarmCause = new DevExpress.XtraEditors.LabelControl();
			this.lbAlarmEntity = new DevExpress.XtraEditors.LabelControl();
			this.lbAlarmType = new DevExpress.XtraEditors.LabelControl();
			this.groupBoxEx1 = new DevExpress.XtraEditors.GroupControl();
			this.tbRemarks = new DevExpress.XtraEditors.MemoEdit();
			this.tbProPram = new DevExpress.XtraEditors.TextEdit();
			this.tbPath = new DevExpress.XtraEditors.TextEdit();
			this.tbActType = new DevExpress.XtraEditors.TextEdit();
			this.lbActType = new DevExpress.XtraEditors.LabelControl();
			this.lbProPram = new DevExpress.XtraEditors.LabelControl();
			this.lbPath = new DevExpress.XtraEditors.LabelControl();
			this.lbRemarks = new DevExpress.XtraEditors.LabelControl();
			this.bmManager = new DevExpress.XtraBars.BarManager(this.components);
			this.bar2 = new DevExpress.XtraBars.Bar();
			this.barBtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnModify = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnDelete = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			((System.ComponentModel.ISupportInitialize)(this.grpServer)).BeginInit();
			this.grpServer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpResponse)).BeginInit();
			this.grpResponse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpAlarmEvent)).BeginInit();
			this.grpAlarmEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlarmCause.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlarmEntity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlarmType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxEx1)).BeginInit();
			this.groupBoxEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProPram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bmManager)).BeginInit();
			this.SuspendLayout();
			this.imLst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLst.ImageStream")));
			this.imLst.TransparentColor = System.Drawing.Color.Transparent;
			this.imLst.Images.SetKeyName(0, "");
			this.imLst.Images.SetKeyName(1, "");
			this.imLst.Images.SetKeyName(2, "");
			this.imLst.Images.SetKeyName(3, "");
			this.grpServer.Controls.Add(this.tvwServer);
			this.grpServer.Location = new System.Drawing.Point(8, 48);
			this.grpServer.Name = "grpServer";
			this.grpServer.Size = new System.Drawing.Size(216, 552);
			this.grpServer.TabIndex = 11;
			this.grpServer.Text = "服务器";
			this.tvwServer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvwServer.HideSelection = false;
			this.tvwServer.Location = new System.Drawing.Point(2, 21);
			this.tvwServer.Name = "tvwServer";
			this.tvwServer.Size = new System.Drawing.Size(212, 529);
			this.tvwServer.TabIndex = 0;
			this.tvwServer.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwServer_AfterSelect);
			this.grpResponse.Controls.Add(this.lstResponse);
			this.grpResponse.Location = new System.Drawing.Point(240, 48);
			this.grpResponse.Name = "grpResponse";
			this.grpResponse.Size = new System.Drawing.Size(560, 221);
			this.grpResponse.TabIndex = 12;
			this.grpResponse.Text = "告警响应列表";
			this.lstResponse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.chObjID,
																						   this.chResID,
																						   this.chAlarmCause,
																						   this.chActionType,
																						   this.chRemarks});
			this.lstResponse.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstResponse.FullRowSelect = true;
			this.lstResponse.GridLines = true;
			this.lstResponse.HideSelection = false;
			this.lstResponse.Location = new System.Drawing.Point(2, 21);
			this.lstResponse.MultiSelect = false;
			this.lstResponse.Name = "lstResponse";
			this.lstResponse.Size = new System.Drawing.Size(556, 198);
			this.lstResponse.TabIndex = 0;
			this.lstResponse.UseCompatibleStateImageBehavior = false;
			this.lstResponse.View = System.Windows.Forms.View.Details;
			this.lstResponse.SelectedIndexChanged += new System.EventHandler(this.lstResponse_SelectedIndexChanged_1);
			this.chObjID.Text = "对象名称";
			this.chObjID.Width = 113;
			this.chResID.Text = "对象类型";
			this.chResID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chResID.Width = 92;
			this.chAlarmCause.Text = "告警原因";
			this.chAlarmCause.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chAlarmCause.Width = 125;
			this.chActionType.Text = "响应类型";
			this.chActionType.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chActionType.Width = 96;
			this.chRemarks.Text = "备注";
			this.chRemarks.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chRemarks.Width = 153;
			this.grpAlarmEvent.Controls.Add(this.tbAlarmCause);
			this.grpAlarmEvent.Controls.Add(this.tbAlarmEntity);
			this.grpAlarmEvent.Controls.Add(this.tbAlarmType);
			this.grpAlarmEvent.Controls.Add(this.lbAlarmCause);
			this.grpAlarmEvent.Controls.Add(this.lbAlarmEntity);
			this.grpAlarmEvent.Controls.Add(this.lbAlarmType);
			this.grpAlarmEvent.Location = new System.Drawing.Point(239, 281);
			this.grpAlarmEvent.Name = "grpAlarmEvent";
			this.grpAlarmEvent.Size = new System.Drawing.Size(560, 120);
			this.grpAlarmEvent.TabIndex = 31;
			this.grpAlarmEvent.Text = "特定告警事件";
			this.tbAlarmCause.Location = new System.Drawing.Point(120, 88);
			this.tbAlarmCause.Name = "tbAlarmCause";
            this.tbAlarmCause.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbAlarmCause.Properties.Appearance.Options.UseBackColor = true;
            this.tbAlarmCause.Properties.ReadOnly = true;
			this.tbAlarmCause.Size = new System.Drawing.Size(419, 21);
			this.tbAlarmCause.TabIndex = 33;
			this.tbAlarmEntity.Location = new System.Drawing.Point(120, 56);
			this.tbAlarmEntity.Name = "tbAlarmEntity";
            this.tbAlarmEntity.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbAlarmEntity.Properties.Appearance.Options.UseBackColor = true;
            this.tbAlarmEntity.Properties.ReadOnly = true;
			this.tbAlarmEntity.Size = new System.Drawing.Size(419, 21);
			this.tbAlarmEntity.TabIndex = 32;
			this.tbAlarmType.Location = new System.Drawing.Point(120, 27);
			this.tbAlarmType.Name = "tbAlarmType";
            this.tbAlarmType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbAlarmType.Properties.Appearance.Options.UseBackColor = true;
            this.tbAlarmType.Properties.ReadOnly = true;
			this.tbAlarmType.Size = new System.Drawing.Size(419, 21);
			this.tbAlarmType.TabIndex = 31;
			this.lbAlarmCause.Location = new System.Drawing.Point(24, 89);
			this.lbAlarmCause.Name = "lbAlarmCause";
			this.lbAlarmCause.Size = new System.Drawing.Size(52, 14);
			this.lbAlarmCause.TabIndex = 30;
			this.lbAlarmCause.Text = "告警原因:";
			this.lbAlarmEntity.Location = new System.Drawing.Point(24, 58);
			this.lbAlarmEntity.Name = "lbAlarmEntity";
			this.lbAlarmEntity.Size = new System.Drawing.Size(52, 14);
			this.lbAlarmEntity.TabIndex = 28;
			this.lbAlarmEntity.Text = "告警实体:";
			this.lbAlarmType.Location = new System.Drawing.Point(24, 29);
			this.lbAlarmType.Name = "lbAlarmType";
			this.lbAlarmType.Size = new System.Drawing.Size(76, 14);
			this.lbAlarmType.TabIndex = 0;
			this.lbAlarmType.Text = "告警实体类型:";
			this.groupBoxEx1.Controls.Add(this.tbRemarks);
			this.groupBoxEx1.Controls.Add(this.tbProPram);
			this.groupBoxEx1.Controls.Add(this.tbPath);
			this.groupBoxEx1.Controls.Add(this.tbActType);
			this.groupBoxEx1.Controls.Add(this.lbActType);
			this.groupBoxEx1.Controls.Add(this.lbProPram);
			this.groupBoxEx1.Controls.Add(this.lbPath);
			this.groupBoxEx1.Controls.Add(this.lbRemarks);
			this.groupBoxEx1.Location = new System.Drawing.Point(239, 416);
			this.groupBoxEx1.Name = "groupBoxEx1";
			this.groupBoxEx1.Size = new System.Drawing.Size(560, 184);
			this.groupBoxEx1.TabIndex = 32;
			this.groupBoxEx1.Text = "告警响应动作";
			this.tbRemarks.Location = new System.Drawing.Point(119, 119);
			this.tbRemarks.Name = "tbRemarks";
            this.tbRemarks.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbRemarks.Properties.Appearance.Options.UseBackColor = true;
            this.tbRemarks.Properties.ReadOnly = true;
			this.tbRemarks.Size = new System.Drawing.Size(420, 53);
			this.tbRemarks.TabIndex = 37;
			this.tbProPram.Location = new System.Drawing.Point(119, 88);
			this.tbProPram.Name = "tbProPram";
            this.tbProPram.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbProPram.Properties.Appearance.Options.UseBackColor = true;
            this.tbProPram.Properties.ReadOnly = true;
			this.tbProPram.Size = new System.Drawing.Size(420, 21);
			this.tbProPram.TabIndex = 36;
			this.tbPath.Location = new System.Drawing.Point(119, 57);
			this.tbPath.Name = "tbPath";
            this.tbPath.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbPath.Properties.Appearance.Options.UseBackColor = true;
            this.tbPath.Properties.ReadOnly = true;
			this.tbPath.Size = new System.Drawing.Size(420, 21);
			this.tbPath.TabIndex = 35;
			this.tbActType.Location = new System.Drawing.Point(119, 28);
			this.tbActType.Name = "tbActType";
            this.tbActType.Properties.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.tbActType.Properties.Appearance.Options.UseBackColor = true;
            this.tbActType.Properties.ReadOnly = true;
			this.tbActType.Size = new System.Drawing.Size(420, 21);
			this.tbActType.TabIndex = 34;
			this.lbActType.Location = new System.Drawing.Point(22, 31);
			this.lbActType.Name = "lbActType";
			this.lbActType.Size = new System.Drawing.Size(76, 14);
			this.lbActType.TabIndex = 28;
			this.lbActType.Text = "响应动作类型:";
			this.lbProPram.Location = new System.Drawing.Point(22, 91);
			this.lbProPram.Name = "lbProPram";
			this.lbProPram.Size = new System.Drawing.Size(52, 14);
			this.lbProPram.TabIndex = 25;
			this.lbProPram.Text = "执行参数:";
			this.lbPath.Location = new System.Drawing.Point(22, 60);
			this.lbPath.Name = "lbPath";
			this.lbPath.Size = new System.Drawing.Size(52, 14);
			this.lbPath.TabIndex = 19;
			this.lbPath.Text = "绝对路径:";
			this.lbRemarks.Location = new System.Drawing.Point(22, 119);
			this.lbRemarks.Name = "lbRemarks";
			this.lbRemarks.Size = new System.Drawing.Size(28, 14);
			this.lbRemarks.TabIndex = 23;
			this.lbRemarks.Text = "备注:";
			this.bmManager.AllowCustomization = false;
			this.bmManager.AllowQuickCustomization = false;
			this.bmManager.AllowShowToolbarsPopup = false;
			this.bmManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
																		   this.bar2});
			this.bmManager.DockControls.Add(this.barDockControlTop);
			this.bmManager.DockControls.Add(this.barDockControlBottom);
			this.bmManager.DockControls.Add(this.barDockControlLeft);
			this.bmManager.DockControls.Add(this.barDockControlRight);
			this.bmManager.Form = this;
			this.bmManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																				this.barBtnAdd,
																				this.barBtnModify,
																				this.barBtnDelete,
																				this.barBtnExit});
			this.bmManager.LargeImages = this.imLst;
			this.bmManager.MainMenu = this.bar2;
			this.bmManager.MaxItemId = 4;
            this.bar2.BarName = "Custom 3";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnModify),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelete),
																							  new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit, true)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Custom 3";
            this.barBtnAdd.Caption = "添加";
            this.barBtnAdd.Id = 0;
            this.barBtnAdd.LargeImageIndex = 0;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
            this.barBtnModify.Caption = "修改";
            this.barBtnModify.Id = 1;
            this.barBtnModify.LargeImageIndex = 1;
            this.barBtnModify.Name = "barBtnModify";
            this.barBtnModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnModify_ItemClick);
            this.barBtnDelete.Caption = "删除";
            this.barBtnDelete.Id = 2;
            this.barBtnDelete.LargeImageIndex = 2;
            this.barBtnDelete.Name = "barBtnDelete";
            this.barBtnDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelete_ItemClick);
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 3;
            this.barBtnExit.LargeImageIndex = 3;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(810, 612);
			this.Controls.Add(this.groupBoxEx1);
			this.Controls.Add(this.grpAlarmEvent);
			this.Controls.Add(this.grpResponse);
			this.Controls.Add(this.grpServer);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmAlarmResAction";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "主机告警响应动作管理";
			this.Load += new System.EventHandler(this.FrmAlarmResAction_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpServer)).EndInit();
			this.grpServer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpResponse)).EndInit();
			this.grpResponse.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpAlarmEvent)).EndInit();
			this.grpAlarmEvent.ResumeLayout(false);
			this.grpAlarmEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlarmCause.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlarmEntity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlarmType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxEx1)).EndInit();
			this.groupBoxEx1.ResumeLayout(false);
			this.groupBoxEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProPram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbActType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bmManager)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void Init()
		{
			alarmResAction = new AlarmResAction();

			TreeNode node = new TreeNode();
			// GetServer fills a temporary root node whose children become the tree's top level; on
			// false the tree stays empty.
			if(alarmResAction.GetServer(ref node))
			{
				foreach(TreeNode tn in node.Nodes)
				{
					tvwServer.Nodes.Add(tn);
				}
			}

			// No images are added; the 15-pixel height only sets the row height of lstResponse in
			// Details view.
			ImageList imgLritemImag = new ImageList();
			imgLritemImag.ImageSize = new Size(1,15);
			lstResponse.SmallImageList = imgLritemImag;
		}
		#region Event
		private void tvwServer_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Selections made by keyboard or code are undone and the list is cleared, so only a
			// mouse click loads a server.
			if(e.Action != TreeViewAction.ByMouse)
			{
				tvwServer.SelectedNode = null;
				ClearInfo(true);
				return;
			}

			ClearInfo(true);

			TreeNode node = e.Node;
			// A node with children is a group: it is toggled open or shut and deselected, so a
			// selected node is always a leaf whose Tag holds a server id.
			if(node.Nodes.Count != 0)
			{
				tvwServer.SelectedNode = null;
				node.Toggle();
				return;
			}

			LoadInfo(node.Tag as string);

		}
        
		private void lstResponse_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
			// Selection changes that leave zero rows selected, such as the deselect step when
			// moving between rows, are ignored.
			if(lstResponse.SelectedItems.Count != 1)
				return;

			ClearInfo(false);

			ListViewItem item = lstResponse.SelectedItems[0];
			DisplayDetails(item);
		}
		private void FrmAlarmResAction_Load(object sender, System.EventArgs e)
		{
			ClsCommonFun.InitIcon(this);
		}

		private void barBtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Uses the same leaf rule as tvwServer_AfterSelect, since only leaves carry a server
			// id.
			if(tvwServer.SelectedNode == null || tvwServer.SelectedNode.Nodes.Count != 0)
			{
				ObvarelMessageBox.Show("请先选中一个服务器!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			//Add
			FrmResponseModify frmAdd = new FrmResponseModify(tvwServer.SelectedNode.Tag as string);
			// On OK the list is reloaded from the server instead of the new row being inserted
			// locally.
			if(frmAdd.ShowDialog() == DialogResult.OK)
			{
				ClearInfo(true);

				TreeNode node = tvwServer.SelectedNode;
				LoadInfo(node.Tag as string);
			}

		}

		#endregion

		#region Function

		/// <summary>
		/// With bServer true the response list is emptied too; with false only the detail boxes are
		/// cleared.
		/// </summary>
		private void ClearInfo(bool bServer)
		{
			if(bServer)
				lstResponse.Items.Clear();

			tbAlarmType.Text = "";
			tbAlarmEntity.Text = "";
			tbAlarmCause.Text = "";
			tbActType.Text = "";
			tbPath.Text = "";
			tbProPram.Text = "";
			tbRemarks.Text = "";

		}

		private void LoadInfo(string serverId)
		{
			lstResponse.Items.Clear();

			// The one-element array is passed by ref; the list shows whatever array GetDetailsInfo
			// leaves in it when it returns true.
			ListViewItem[] items = new ListViewItem[1];
			if(alarmResAction.GetDetailsInfo(serverId,ref items))
			{
				foreach(ListViewItem item in items)
				{
					lstResponse.Items.Add(item);
				}
			}
		}

		private void DisplayDetails(ListViewItem item)
		{
			StResponseAction info = item.Tag as StResponseAction;

			tbAlarmType.Text = info.resid;
			// server_id must hold at least two '=' characters; for "a=b=c" the parts are a, b, c
			// and the box shows obj_id(c).
			string[] strParts = info.server_id.Split("=".ToCharArray());
			tbAlarmEntity.Text = info.obj_id + "(" + strParts[2] + ")";
			tbAlarmCause.Text = info.alarm_cause;
			tbActType.Text = info.action_type;
			// Directory and file name are joined with a backslash.
			tbPath.Text = info.file_path + "\\" + info.file_name;
			tbProPram.Text = info.start_para;
			tbRemarks.Text = info.remark;
		}

		#endregion

		private void barBtnModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(lstResponse.SelectedItems.Count != 1)
			{
				ObvarelMessageBox.Show("请先选中一行!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			// The position is saved before the reload so the row at that index can be selected
			// again afterwards.
			int index = lstResponse.SelectedIndices[0];
			ListViewItem item = lstResponse.SelectedItems[0];
			StResponseAction info = item.Tag as StResponseAction;

			// A selected row means a leaf server was clicked, so SelectedNode is set here.
			FrmResponseModify frmModify = new FrmResponseModify(tvwServer.SelectedNode.Tag as string);
			frmModify.SetOriValue(info);
			if(frmModify.ShowDialog() == DialogResult.OK)
			{
				ClearInfo(true);

				TreeNode node = tvwServer.SelectedNode;
				LoadInfo(node.Tag as string);
				// Selecting the row raises lstResponse_SelectedIndexChanged_1, which refills the
				// detail boxes.
				lstResponse.Items[index].Selected = true;
			}
		}

		private void barBtnDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if(lstResponse.SelectedItems.Count != 1)
			{
				ObvarelMessageBox.Show("请先选中一行!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			// Anything but OK cancels the delete.
			if(ObvarelMessageBox.Show("是否进行删除？","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question) != DialogResult.OK)
				return;

			ListViewItem item = lstResponse.SelectedItems[0];

			StResponseAction info = item.Tag as StResponseAction;

			// On success the list is reloaded; on failure a message is shown and the list is left
			// as it was.
			if(alarmResAction.DeleteRecord(info.id))
			{
				ClearInfo(true);
				
				TreeNode node = tvwServer.SelectedNode;
				LoadInfo(node.Tag as string);
			}
			else
			{
				ObvarelMessageBox.Show("删除失败!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		private void barBtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Closing the form is the only thing the Exit button does.
			Close();
		}
	}
}

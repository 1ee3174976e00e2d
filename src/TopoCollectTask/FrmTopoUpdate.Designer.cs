namespace LorviRo.TopoCollectTask
{
	partial class FrmTopoUpdate
	{
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.GroupControl gcBase;
		private DevExpress.XtraEditors.LabelControl lbName;
		private DevExpress.XtraEditors.TextEdit txtTaskName;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.GroupControl gcRunType;
		private DevExpress.XtraEditors.MemoEdit meRemark;
		private DevExpress.XtraEditors.LabelControl lbRemark;
		private DevExpress.XtraEditors.SimpleButton btnHighOptions;
		private DevExpress.XtraEditors.PanelControl pnHighOptions;
		private DevExpress.XtraEditors.CheckEdit chkAutoAdd;
		private DevExpress.XtraEditors.CheckEdit chkIsPing;
		private DevExpress.XtraEditors.CheckEdit chkAutoUpdate;
		private DevExpress.XtraEditors.CheckEdit chkAutoDelete;
		private DevExpress.XtraEditors.TimeEdit timeSomeTime;
		private DevExpress.XtraEditors.LabelControl lbTime;
		private DevExpress.XtraEditors.ComboBoxEdit cmbDate;
		private DevExpress.XtraEditors.LabelControl lbDate;
		private DevExpress.XtraEditors.ComboBoxEdit cmbRunType;
		private DevExpress.XtraEditors.LabelControl lbRunType;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		public DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.SimpleButton btnAdd;
		private DevExpress.XtraEditors.SimpleButton btnDel;
		private DevExpress.XtraEditors.SimpleButton btnModify;
		public DevExpress.XtraGrid.GridControl grdCtrIP;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private ObvarelCommonSupport.Controls.IPAddressBox txtRootIP;
		private DevExpress.XtraEditors.MemoEdit communityString;
		private DevExpress.XtraEditors.LabelControl lbCommunityString;
		private DevExpress.XtraEditors.LabelControl lbRootIP;
		private DevExpress.XtraEditors.ComboBoxEdit cmbDiscoveryType;
		private DevExpress.XtraEditors.ComboBoxEdit cmbDiscoveryWay;
		private DevExpress.XtraEditors.LabelControl lbCollectWay;
		private DevExpress.XtraEditors.LabelControl lbCollectionType;
		private DevExpress.XtraEditors.ComboBoxEdit cmbServerList;
		private DevExpress.XtraEditors.LabelControl lbServerID;
		private DevExpress.XtraGrid.Columns.GridColumn startIP;
		private DevExpress.XtraGrid.Columns.GridColumn endIP;
		private DevExpress.XtraEditors.PopupContainerEdit popupdicType;
		private DevExpress.XtraEditors.PopupContainerControl popoContorl;
		private DevExpress.XtraTreeList.TreeList treeListType;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraEditors.SimpleButton popBtnOk;
		private DevExpress.XtraEditors.SimpleButton popBtnCanel;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colStyle;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colCheck;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraEditors.ComboBoxEdit cmbDept;
		private DevExpress.XtraEditors.CheckEdit chkProperty;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTopoUpdate));
			this.gcBase = new DevExpress.XtraEditors.GroupControl();
			this.meRemark = new DevExpress.XtraEditors.MemoEdit();
			this.lbRemark = new DevExpress.XtraEditors.LabelControl();
			this.lbName = new DevExpress.XtraEditors.LabelControl();
			this.txtTaskName = new DevExpress.XtraEditors.TextEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.btnHighOptions = new DevExpress.XtraEditors.SimpleButton();
			this.pnHighOptions = new DevExpress.XtraEditors.PanelControl();
			this.chkProperty = new DevExpress.XtraEditors.CheckEdit();
			this.cmbDept = new DevExpress.XtraEditors.ComboBoxEdit();
			this.chkAutoAdd = new DevExpress.XtraEditors.CheckEdit();
			this.chkIsPing = new DevExpress.XtraEditors.CheckEdit();
			this.chkAutoUpdate = new DevExpress.XtraEditors.CheckEdit();
			this.chkAutoDelete = new DevExpress.XtraEditors.CheckEdit();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.gcRunType = new DevExpress.XtraEditors.GroupControl();
			this.timeSomeTime = new DevExpress.XtraEditors.TimeEdit();
			this.lbTime = new DevExpress.XtraEditors.LabelControl();
			this.cmbDate = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbDate = new DevExpress.XtraEditors.LabelControl();
			this.cmbRunType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbRunType = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.popupdicType = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popoContorl = new DevExpress.XtraEditors.PopupContainerControl();
			this.popBtnOk = new DevExpress.XtraEditors.SimpleButton();
			this.popBtnCanel = new DevExpress.XtraEditors.SimpleButton();
			this.treeListType = new DevExpress.XtraTreeList.TreeList();
			this.colStyle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.colCheck = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.btnDel = new DevExpress.XtraEditors.SimpleButton();
			this.btnModify = new DevExpress.XtraEditors.SimpleButton();
			this.grdCtrIP = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.startIP = new DevExpress.XtraGrid.Columns.GridColumn();
			this.endIP = new DevExpress.XtraGrid.Columns.GridColumn();
			this.txtRootIP = new ObvarelCommonSupport.Controls.IPAddressBox();
			this.communityString = new DevExpress.XtraEditors.MemoEdit();
			this.lbCommunityString = new DevExpress.XtraEditors.LabelControl();
			this.lbRootIP = new DevExpress.XtraEditors.LabelControl();
			this.cmbDiscoveryType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cmbDiscoveryWay = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbCollectWay = new DevExpress.XtraEditors.LabelControl();
			this.lbCollectionType = new DevExpress.XtraEditors.LabelControl();
			this.cmbServerList = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbServerID = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.gcBase)).BeginInit();
			this.gcBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.meRemark.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pnHighOptions)).BeginInit();
			this.pnHighOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkProperty.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDept.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoAdd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsPing.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoUpdate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoDelete.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gcRunType)).BeginInit();
			this.gcRunType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeSomeTime.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRunType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupdicType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popoContorl)).BeginInit();
			this.popoContorl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeListType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCtrIP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.communityString.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDiscoveryType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDiscoveryWay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbServerList.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// gcBase
			// 
			this.gcBase.Controls.Add(this.meRemark);
			this.gcBase.Controls.Add(this.lbRemark);
			this.gcBase.Controls.Add(this.lbName);
			this.gcBase.Controls.Add(this.txtTaskName);
			this.gcBase.Location = new System.Drawing.Point(6, 6);
			this.gcBase.Name = "gcBase";
			this.gcBase.Size = new System.Drawing.Size(443, 50);
			this.gcBase.TabIndex = 19;
			this.gcBase.Text = "基本信息";
			// 
			// meRemark
			// 
			this.meRemark.Location = new System.Drawing.Point(300, 24);
			this.meRemark.Name = "meRemark";
			this.meRemark.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.meRemark.Size = new System.Drawing.Size(138, 21);
			this.meRemark.TabIndex = 1;
			// 
			// lbRemark
			// 
			this.lbRemark.Location = new System.Drawing.Point(240, 27);
			this.lbRemark.Name = "lbRemark";
			this.lbRemark.Size = new System.Drawing.Size(52, 14);
			this.lbRemark.TabIndex = 9;
			this.lbRemark.Text = "描述信息:";
			// 
			// lbName
			// 
			this.lbName.Location = new System.Drawing.Point(12, 26);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(52, 14);
			this.lbName.TabIndex = 1;
			this.lbName.Text = "任务名称:";
			// 
			// txtTaskName
			// 
			this.txtTaskName.Location = new System.Drawing.Point(88, 24);
			this.txtTaskName.Name = "txtTaskName";
			this.txtTaskName.Properties.MaxLength = 32;
			this.txtTaskName.Size = new System.Drawing.Size(138, 21);
			this.txtTaskName.TabIndex = 0;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.btnHighOptions);
			this.panelControl1.Controls.Add(this.pnHighOptions);
			this.panelControl1.Controls.Add(this.btnCancel);
			this.panelControl1.Controls.Add(this.btnOK);
			this.panelControl1.Controls.Add(this.gcRunType);
			this.panelControl1.Controls.Add(this.groupControl1);
			this.panelControl1.Controls.Add(this.gcBase);
			this.panelControl1.Location = new System.Drawing.Point(0, -1);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(456, 574);
			this.panelControl1.TabIndex = 20;
			this.panelControl1.Text = "panelControl1";
			// 
			// btnHighOptions
			// 
			this.btnHighOptions.Location = new System.Drawing.Point(6, 420);
			this.btnHighOptions.Name = "btnHighOptions";
			this.btnHighOptions.Size = new System.Drawing.Size(66, 21);
			this.btnHighOptions.TabIndex = 27;
			this.btnHighOptions.Text = "高级选项";
			this.btnHighOptions.Click += new System.EventHandler(this.btnHighOptions_Click);
			// 
			// pnHighOptions
			// 
			this.pnHighOptions.Controls.Add(this.chkProperty);
			this.pnHighOptions.Controls.Add(this.cmbDept);
			this.pnHighOptions.Controls.Add(this.chkAutoAdd);
			this.pnHighOptions.Controls.Add(this.chkIsPing);
			this.pnHighOptions.Controls.Add(this.chkAutoUpdate);
			this.pnHighOptions.Controls.Add(this.chkAutoDelete);
			this.pnHighOptions.Location = new System.Drawing.Point(6, 443);
			this.pnHighOptions.Name = "pnHighOptions";
			this.pnHighOptions.Size = new System.Drawing.Size(443, 100);
			this.pnHighOptions.TabIndex = 26;
			this.pnHighOptions.Text = "panelControl2";
			// 
			// chkProperty
			// 
			this.chkProperty.Location = new System.Drawing.Point(275, 29);
			this.chkProperty.Name = "chkProperty";
			this.chkProperty.Properties.Caption = "资源归属:";
			this.chkProperty.Size = new System.Drawing.Size(72, 19);
			this.chkProperty.TabIndex = 20;
			this.chkProperty.CheckedChanged += new System.EventHandler(this.chkProperty_CheckedChanged);
			// 
			// cmbDept
			// 
			this.cmbDept.Location = new System.Drawing.Point(353, 29);
			this.cmbDept.Name = "cmbDept";
			this.cmbDept.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbDept.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbDept.Size = new System.Drawing.Size(85, 21);
			this.cmbDept.TabIndex = 19;
			this.cmbDept.SelectedIndexChanged += new System.EventHandler(this.cmbDept_SelectedIndexChanged);
			// 
			// chkAutoAdd
			// 
			this.chkAutoAdd.Location = new System.Drawing.Point(8, 29);
			this.chkAutoAdd.Name = "chkAutoAdd";
			this.chkAutoAdd.Properties.Caption = "发现过程中自动添加本次新发现的设备到系统";
			this.chkAutoAdd.Size = new System.Drawing.Size(260, 19);
			this.chkAutoAdd.TabIndex = 16;
			this.chkAutoAdd.CheckedChanged += new System.EventHandler(this.chkAutoAdd_CheckedChanged);
			// 
			// chkIsPing
			// 
			this.chkIsPing.Location = new System.Drawing.Point(8, 6);
			this.chkIsPing.Name = "chkIsPing";
			this.chkIsPing.Properties.Caption = "发现过程中跳过不在线的设备";
			this.chkIsPing.Size = new System.Drawing.Size(193, 19);
			this.chkIsPing.TabIndex = 15;
			// 
			// chkAutoUpdate
			// 
			this.chkAutoUpdate.Location = new System.Drawing.Point(8, 52);
			this.chkAutoUpdate.Name = "chkAutoUpdate";
			this.chkAutoUpdate.Properties.Caption = "发现过程中自动同步设备变更信息到系统";
			this.chkAutoUpdate.Size = new System.Drawing.Size(260, 19);
			this.chkAutoUpdate.TabIndex = 17;
			// 
			// chkAutoDelete
			// 
			this.chkAutoDelete.Location = new System.Drawing.Point(8, 74);
			this.chkAutoDelete.Name = "chkAutoDelete";
			this.chkAutoDelete.Properties.Caption = "发现完毕后自动删除已在管理范围内但本次未活动的设备";
			this.chkAutoDelete.Size = new System.Drawing.Size(330, 19);
			this.chkAutoDelete.TabIndex = 18;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(378, 547);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(66, 21);
			this.btnCancel.TabIndex = 24;
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(276, 547);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(66, 21);
			this.btnOK.TabIndex = 23;
			this.btnOK.Text = "确定";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gcRunType
			// 
			this.gcRunType.Controls.Add(this.timeSomeTime);
			this.gcRunType.Controls.Add(this.lbTime);
			this.gcRunType.Controls.Add(this.cmbDate);
			this.gcRunType.Controls.Add(this.lbDate);
			this.gcRunType.Controls.Add(this.cmbRunType);
			this.gcRunType.Controls.Add(this.lbRunType);
			this.gcRunType.Location = new System.Drawing.Point(6, 333);
			this.gcRunType.Name = "gcRunType";
			this.gcRunType.Size = new System.Drawing.Size(443, 84);
			this.gcRunType.TabIndex = 21;
			this.gcRunType.Text = "执行策略";
			// 
			// timeSomeTime
			// 
			this.timeSomeTime.EditValue = new System.DateTime(2008, 8, 2, 0, 0, 0, 0);
			this.timeSomeTime.Location = new System.Drawing.Point(300, 54);
			this.timeSomeTime.Name = "timeSomeTime";
			this.timeSomeTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeSomeTime.Size = new System.Drawing.Size(138, 21);
			this.timeSomeTime.TabIndex = 14;
			// 
			// lbTime
			// 
			this.lbTime.Location = new System.Drawing.Point(244, 57);
			this.lbTime.Name = "lbTime";
			this.lbTime.Size = new System.Drawing.Size(28, 14);
			this.lbTime.TabIndex = 4;
			this.lbTime.Text = "时间:";
			// 
			// cmbDate
			// 
			this.cmbDate.Location = new System.Drawing.Point(88, 55);
			this.cmbDate.Name = "cmbDate";
			this.cmbDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbDate.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbDate.Size = new System.Drawing.Size(138, 21);
			this.cmbDate.TabIndex = 13;
			// 
			// lbDate
			// 
			this.lbDate.Location = new System.Drawing.Point(12, 57);
			this.lbDate.Name = "lbDate";
			this.lbDate.Size = new System.Drawing.Size(28, 14);
			this.lbDate.TabIndex = 2;
			this.lbDate.Text = "日期:";
			// 
			// cmbRunType
			// 
			this.cmbRunType.Location = new System.Drawing.Point(88, 25);
			this.cmbRunType.Name = "cmbRunType";
			this.cmbRunType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbRunType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbRunType.Size = new System.Drawing.Size(138, 21);
			this.cmbRunType.TabIndex = 12;
			this.cmbRunType.SelectedIndexChanged += new System.EventHandler(this.cmbRunType_Properties_SelectedIndexChanged);
			// 
			// lbRunType
			// 
			this.lbRunType.Location = new System.Drawing.Point(12, 28);
			this.lbRunType.Name = "lbRunType";
			this.lbRunType.Size = new System.Drawing.Size(52, 14);
			this.lbRunType.TabIndex = 0;
			this.lbRunType.Text = "发现频率:";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.popupdicType);
			this.groupControl1.Controls.Add(this.groupControl2);
			this.groupControl1.Controls.Add(this.txtRootIP);
			this.groupControl1.Controls.Add(this.communityString);
			this.groupControl1.Controls.Add(this.lbCommunityString);
			this.groupControl1.Controls.Add(this.lbRootIP);
			this.groupControl1.Controls.Add(this.cmbDiscoveryType);
			this.groupControl1.Controls.Add(this.cmbDiscoveryWay);
			this.groupControl1.Controls.Add(this.lbCollectWay);
			this.groupControl1.Controls.Add(this.lbCollectionType);
			this.groupControl1.Controls.Add(this.cmbServerList);
			this.groupControl1.Controls.Add(this.lbServerID);
			this.groupControl1.Location = new System.Drawing.Point(6, 56);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(443, 277);
			this.groupControl1.TabIndex = 20;
			this.groupControl1.Text = "详细信息";
			// 
			// popupdicType
			// 
			this.popupdicType.Location = new System.Drawing.Point(88, 56);
			this.popupdicType.Name = "popupdicType";
			this.popupdicType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.popupdicType.Properties.PopupControl = this.popoContorl;
			this.popupdicType.Properties.PopupSizeable = false;
			this.popupdicType.Properties.ShowPopupCloseButton = false;
			this.popupdicType.Size = new System.Drawing.Size(138, 21);
			this.popupdicType.TabIndex = 61;
			// 
			// popoContorl
			// 
			this.popoContorl.Appearance.ForeColor = System.Drawing.Color.Black;
			this.popoContorl.Appearance.Options.UseForeColor = true;
			this.popoContorl.Controls.Add(this.popBtnOk);
			this.popoContorl.Controls.Add(this.popBtnCanel);
			this.popoContorl.Controls.Add(this.treeListType);
			this.popoContorl.Cursor = System.Windows.Forms.Cursors.Default;
			this.popoContorl.Location = new System.Drawing.Point(81, 0);
			this.popoContorl.Name = "popoContorl";
			this.popoContorl.Size = new System.Drawing.Size(204, 138);
			this.popoContorl.TabIndex = 63;
			this.popoContorl.Text = "popupContainerControl1";
			// 
			// popBtnOk
			// 
			this.popBtnOk.Location = new System.Drawing.Point(78, 113);
			this.popBtnOk.Name = "popBtnOk";
			this.popBtnOk.Size = new System.Drawing.Size(50, 21);
			this.popBtnOk.TabIndex = 3;
			this.popBtnOk.Text = "确定";
			this.popBtnOk.Click += new System.EventHandler(this.popBtnOk_Click);
			// 
			// popBtnCanel
			// 
			this.popBtnCanel.Location = new System.Drawing.Point(145, 113);
			this.popBtnCanel.Name = "popBtnCanel";
			this.popBtnCanel.Size = new System.Drawing.Size(50, 21);
			this.popBtnCanel.TabIndex = 2;
			this.popBtnCanel.Text = "取消";
			this.popBtnCanel.Click += new System.EventHandler(this.popBtnCanel_Click);
			// 
			// treeListType
			// 
			this.treeListType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.colStyle,
			this.colCheck});
			this.treeListType.Dock = System.Windows.Forms.DockStyle.Top;
			this.treeListType.FixedLineWidth = 6;
			this.treeListType.Location = new System.Drawing.Point(0, 0);
			this.treeListType.Name = "treeListType";
			this.treeListType.OptionsView.ShowColumns = false;
			this.treeListType.OptionsView.ShowIndicator = false;
			this.treeListType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemCheckEdit1});
			this.treeListType.RowHeight = 25;
			this.treeListType.Size = new System.Drawing.Size(204, 108);
			this.treeListType.StateImageList = this.imageList1;
			this.treeListType.TabIndex = 0;
			this.treeListType.TreeLevelWidth = 30;
			this.treeListType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeListType_MouseDown);
			// 
			// colStyle
			// 
			this.colStyle.Caption = "发现方式";
			this.colStyle.FieldName = "发现方式";
			this.colStyle.MinWidth = 27;
			this.colStyle.Name = "colStyle";
			this.colStyle.Visible = true;
			this.colStyle.VisibleIndex = 0;
			// 
			// colCheck
			// 
			this.colCheck.Caption = "treeListColumn1";
			this.colCheck.FieldName = "treeListColumn1";
			this.colCheck.Name = "colCheck";
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "unChecked.jpg");
			this.imageList1.Images.SetKeyName(1, "checked.jpg");
			this.imageList1.Images.SetKeyName(2, "ratioUncheck.jpg");
			this.imageList1.Images.SetKeyName(3, "radioCheck.jpg");
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.popoContorl);
			this.groupControl2.Controls.Add(this.btnAdd);
			this.groupControl2.Controls.Add(this.btnDel);
			this.groupControl2.Controls.Add(this.btnModify);
			this.groupControl2.Controls.Add(this.grdCtrIP);
			this.groupControl2.Location = new System.Drawing.Point(7, 85);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(431, 138);
			this.groupControl2.TabIndex = 60;
			this.groupControl2.Text = "IP段设置";
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(170, 113);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(66, 21);
			this.btnAdd.TabIndex = 60;
			this.btnAdd.Text = "添加 ";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(355, 114);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(66, 21);
			this.btnDel.TabIndex = 61;
			this.btnDel.Text = "删除";
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// btnModify
			// 
			this.btnModify.Location = new System.Drawing.Point(263, 114);
			this.btnModify.Name = "btnModify";
			this.btnModify.Size = new System.Drawing.Size(66, 21);
			this.btnModify.TabIndex = 62;
			this.btnModify.Text = "修改";
			this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
			// 
			// grdCtrIP
			// 
			this.grdCtrIP.EmbeddedNavigator.Name = "";
			this.grdCtrIP.Location = new System.Drawing.Point(2, 24);
			this.grdCtrIP.MainView = this.gridView1;
			this.grdCtrIP.Name = "grdCtrIP";
			this.grdCtrIP.Size = new System.Drawing.Size(429, 88);
			this.grdCtrIP.TabIndex = 10;
			this.grdCtrIP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.gridView1});
			// 
			// gridView1
			// 
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.startIP,
			this.endIP});
			this.gridView1.GridControl = this.grdCtrIP;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.OptionsView.ShowIndicator = false;
			this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
			// 
			// startIP
			// 
			this.startIP.Caption = "开始IP";
			this.startIP.FieldName = "startIP";
			this.startIP.Name = "startIP";
			this.startIP.OptionsColumn.AllowEdit = false;
			this.startIP.OptionsColumn.AllowSize = false;
			this.startIP.OptionsColumn.FixedWidth = true;
			this.startIP.OptionsColumn.ReadOnly = true;
			this.startIP.OptionsFilter.AllowAutoFilter = false;
			this.startIP.OptionsFilter.AllowFilter = false;
			this.startIP.Visible = true;
			this.startIP.VisibleIndex = 0;
			// 
			// endIP
			// 
			this.endIP.Caption = "结束IP";
			this.endIP.FieldName = "endIP";
			this.endIP.Name = "endIP";
			this.endIP.OptionsColumn.AllowEdit = false;
			this.endIP.OptionsColumn.AllowSize = false;
			this.endIP.OptionsColumn.FixedWidth = true;
			this.endIP.OptionsColumn.ReadOnly = true;
			this.endIP.OptionsFilter.AllowAutoFilter = false;
			this.endIP.OptionsFilter.AllowFilter = false;
			this.endIP.Visible = true;
			this.endIP.VisibleIndex = 1;
			// 
			// txtRootIP
			// 
			this.txtRootIP.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.txtRootIP.Appearance.Options.UseBackColor = true;
			this.txtRootIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtRootIP.Location = new System.Drawing.Point(300, 56);
			this.txtRootIP.Name = "txtRootIP";
			this.txtRootIP.Size = new System.Drawing.Size(138, 21);
			this.txtRootIP.TabIndex = 5;
			// 
			// communityString
			// 
			this.communityString.EditValue = "public";
			this.communityString.Location = new System.Drawing.Point(88, 233);
			this.communityString.Name = "communityString";
			this.communityString.Properties.MaxLength = 255;
			this.communityString.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.communityString.Size = new System.Drawing.Size(350, 37);
			this.communityString.TabIndex = 11;
			// 
			// lbCommunityString
			// 
			this.lbCommunityString.Location = new System.Drawing.Point(9, 235);
			this.lbCommunityString.Name = "lbCommunityString";
			this.lbCommunityString.Size = new System.Drawing.Size(65, 14);
			this.lbCommunityString.TabIndex = 29;
			this.lbCommunityString.Text = "Community:";
			// 
			// lbRootIP
			// 
			this.lbRootIP.Location = new System.Drawing.Point(240, 59);
			this.lbRootIP.Name = "lbRootIP";
			this.lbRootIP.Size = new System.Drawing.Size(39, 14);
			this.lbRootIP.TabIndex = 24;
			this.lbRootIP.Text = "种子IP:";
			// 
			// cmbDiscoveryType
			// 
			this.cmbDiscoveryType.Location = new System.Drawing.Point(88, 56);
			this.cmbDiscoveryType.Name = "cmbDiscoveryType";
			this.cmbDiscoveryType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbDiscoveryType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbDiscoveryType.Size = new System.Drawing.Size(138, 21);
			this.cmbDiscoveryType.TabIndex = 4;
			// 
			// cmbDiscoveryWay
			// 
			this.cmbDiscoveryWay.Location = new System.Drawing.Point(300, 25);
			this.cmbDiscoveryWay.Name = "cmbDiscoveryWay";
			this.cmbDiscoveryWay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbDiscoveryWay.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cmbDiscoveryWay.Size = new System.Drawing.Size(138, 21);
			this.cmbDiscoveryWay.TabIndex = 3;
			// 
			// lbCollectWay
			// 
			this.lbCollectWay.Location = new System.Drawing.Point(240, 29);
			this.lbCollectWay.Name = "lbCollectWay";
			this.lbCollectWay.Size = new System.Drawing.Size(52, 14);
			this.lbCollectWay.TabIndex = 19;
			this.lbCollectWay.Text = "发现方式:";
			// 
			// lbCollectionType
			// 
			this.lbCollectionType.Location = new System.Drawing.Point(12, 59);
			this.lbCollectionType.Name = "lbCollectionType";
			this.lbCollectionType.Size = new System.Drawing.Size(52, 14);
			this.lbCollectionType.TabIndex = 20;
			this.lbCollectionType.Text = "发现范围:";
			// 
			// cmbServerList
			// 
			this.cmbServerList.Location = new System.Drawing.Point(88, 25);
			this.cmbServerList.Name = "cmbServerList";
			this.cmbServerList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbServerList.Size = new System.Drawing.Size(138, 21);
			this.cmbServerList.TabIndex = 2;
			// 
			// lbServerID
			// 
			this.lbServerID.Location = new System.Drawing.Point(12, 29);
			this.lbServerID.Name = "lbServerID";
			this.lbServerID.Size = new System.Drawing.Size(75, 14);
			this.lbServerID.TabIndex = 17;
			this.lbServerID.Text = "发现服务器IP:";
			// 
			// FrmTopoUpdate
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(457, 571);
			this.Controls.Add(this.panelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmTopoUpdate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加资源发现任务";
			this.Load += new System.EventHandler(this.FrmTopoUpdate_Load);
			((System.ComponentModel.ISupportInitialize)(this.gcBase)).EndInit();
			this.gcBase.ResumeLayout(false);
			this.gcBase.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.meRemark.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pnHighOptions)).EndInit();
			this.pnHighOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkProperty.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDept.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoAdd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkIsPing.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoUpdate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoDelete.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gcRunType)).EndInit();
			this.gcRunType.ResumeLayout(false);
			this.gcRunType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timeSomeTime.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbRunType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupdicType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popoContorl)).EndInit();
			this.popoContorl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeListType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdCtrIP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.communityString.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDiscoveryType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbDiscoveryWay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbServerList.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}

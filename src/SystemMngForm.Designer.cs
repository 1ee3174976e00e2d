namespace LorviRo
{
    partial class SystemMngForm
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.PanelControl plServerTree;
        private DevExpress.XtraEditors.GroupControl groupBoxEx1;
        private DevExpress.XtraEditors.PanelControl plMain;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TreeView treeView1;
        private DevExpress.XtraEditors.GroupControl groupBoxEx2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ImageList imageList2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnBack;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnAdd;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnDel;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnPerf;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnAlarm;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnConf;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem6;
        private DevExpress.XtraBars.BarButtonItem barBtnref;
        private DevExpress.XtraBars.PopupMenu pmLeft;
        private DevExpress.XtraBars.PopupMenu pmRight;
        private DevExpress.XtraBars.BarSubItem barSubLook;
        private DevExpress.XtraBars.BarButtonItem barBtnFlat;
        private DevExpress.XtraBars.BarButtonItem barBtnIcon;
        private DevExpress.XtraBars.BarButtonItem barBtnInfo;
        private DevExpress.XtraBars.BarButtonItem barBtnRightRef;
        private DevExpress.XtraBars.BarButtonItem barBtnRightDel;
        private DevExpress.XtraBars.BarButtonItem barBtnRightConf;
        private DevExpress.XtraBars.BarButtonItem barBtnLeftDel;
        private DevExpress.XtraBars.BarButtonItem barBtnLeftConf;
        private DevExpress.XtraBars.Docking.DockManager dcMSystemMng;
        private DevExpress.XtraBars.Docking.DockPanel dcPnlPrope;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraBars.Docking.DockPanel dcPnlAlarm;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
        private DevExpress.XtraBars.Docking.DockPanel dcPnlPerf;
        private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemMngForm));
            this.plServerTree = new DevExpress.XtraEditors.PanelControl();
            this.groupBoxEx1 = new DevExpress.XtraEditors.GroupControl();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.plMain = new DevExpress.XtraEditors.PanelControl();
            this.groupBoxEx2 = new DevExpress.XtraEditors.GroupControl();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.pmLeft = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barBtnref = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLeftDel = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnLeftConf = new DevExpress.XtraBars.BarButtonItem();
            this.pmRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barSubLook = new DevExpress.XtraBars.BarSubItem();
            this.barBtnFlat = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnIcon = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRightRef = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRightDel = new DevExpress.XtraBars.BarButtonItem();
            this.barBtnRightConf = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barBtnBack = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnDel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnPerf = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnAlarm = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnConf = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.dcMSystemMng = new DevExpress.XtraBars.Docking.DockManager();
            this.dcPnlPerf = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dcPnlAlarm = new DevExpress.XtraBars.Docking.DockPanel();
            this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
            this.dcPnlPrope = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.barLargeButtonItem6 = new DevExpress.XtraBars.BarLargeButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.plServerTree)).BeginInit();
            this.plServerTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEx1)).BeginInit();
            this.groupBoxEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.plMain)).BeginInit();
            this.plMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEx2)).BeginInit();
            this.groupBoxEx2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dcMSystemMng)).BeginInit();
            this.dcPnlPerf.SuspendLayout();
            this.dcPnlAlarm.SuspendLayout();
            this.dcPnlPrope.SuspendLayout();
            this.SuspendLayout();
            // 
            // plServerTree
            // 
            this.plServerTree.Controls.Add(this.groupBoxEx1);
            this.plServerTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.plServerTree.Location = new System.Drawing.Point(0, 41);
            this.plServerTree.Name = "plServerTree";
            this.plServerTree.Size = new System.Drawing.Size(168, 412);
            this.plServerTree.TabIndex = 0;
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.Controls.Add(this.treeView1);
            this.groupBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEx1.Location = new System.Drawing.Point(2, 2);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(164, 408);
            this.groupBoxEx1.TabIndex = 1;
            this.groupBoxEx1.Text = "服务器";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList2;
            this.treeView1.Location = new System.Drawing.Point(2, 21);
            this.treeView1.Name = "treeView1";
            this.barManager1.SetPopupContextMenu(this.treeView1, this.pmLeft);
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(160, 385);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterExpand);
            this.treeView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView1_MouseDown);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "");
            this.imageList2.Images.SetKeyName(10, "");
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.groupBoxEx2);
            this.plMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plMain.Location = new System.Drawing.Point(168, 41);
            this.plMain.Name = "plMain";
            this.plMain.Size = new System.Drawing.Size(472, 412);
            this.plMain.TabIndex = 1;
            // 
            // groupBoxEx2
            // 
            this.groupBoxEx2.Controls.Add(this.listView1);
            this.groupBoxEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxEx2.Location = new System.Drawing.Point(2, 2);
            this.groupBoxEx2.Name = "groupBoxEx2";
            this.groupBoxEx2.Size = new System.Drawing.Size(468, 408);
            this.groupBoxEx2.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.LargeImageList = this.imageList2;
            this.listView1.Location = new System.Drawing.Point(2, 21);
            this.listView1.Name = "listView1";
            this.barManager1.SetPopupContextMenu(this.listView1, this.pmRight);
            this.listView1.Size = new System.Drawing.Size(464, 385);
            this.listView1.SmallImageList = this.imageList2;
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "添加.png");
            this.imageList1.Images.SetKeyName(1, "修改.png");
            this.imageList1.Images.SetKeyName(2, "删除.png");
            this.imageList1.Images.SetKeyName(3, "刷新.png");
            this.imageList1.Images.SetKeyName(4, "保存.png");
            this.imageList1.Images.SetKeyName(5, "打印.png");
            this.imageList1.Images.SetKeyName(6, "退出.png");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "TB_Config.png");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "性能面板.png");
            this.imageList1.Images.SetKeyName(11, "查询.ico");
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.DockManager = this.dcMSystemMng;
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnBack,
            this.barBtnAdd,
            this.barBtnDel,
            this.barBtnRefresh,
            this.barBtnPerf,
            this.barBtnAlarm,
            this.barBtnConf,
            this.barBtnExit,
            this.barLargeButtonItem6,
            this.barBtnref,
            this.barSubLook,
            this.barBtnFlat,
            this.barBtnIcon,
            this.barBtnInfo,
            this.barBtnRightRef,
            this.barBtnRightDel,
            this.barBtnRightConf,
            this.barBtnLeftDel,
            this.barBtnLeftConf});
            this.barManager1.LargeImages = this.imageList1;
            this.barManager1.MaxItemId = 20;
            // 
            // pmLeft
            // 
            this.pmLeft.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnref),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnLeftDel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnLeftConf, true)});
            this.pmLeft.Manager = this.barManager1;
            this.pmLeft.Name = "pmLeft";
            // 
            // barBtnref
            // 
            this.barBtnref.Caption = "刷新";
            this.barBtnref.Id = 10;
            this.barBtnref.Name = "barBtnref";
            this.barBtnref.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnref_ItemClick);
            // 
            // barBtnLeftDel
            // 
            this.barBtnLeftDel.Caption = "删除";
            this.barBtnLeftDel.Id = 18;
            this.barBtnLeftDel.Name = "barBtnLeftDel";
            this.barBtnLeftDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtndele_ItemClick);
            // 
            // barBtnLeftConf
            // 
            this.barBtnLeftConf.Caption = "属性";
            this.barBtnLeftConf.Id = 19;
            this.barBtnLeftConf.Name = "barBtnLeftConf";
            this.barBtnLeftConf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnConfi_ItemClick);
            // 
            // pmRight
            // 
            this.pmRight.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubLook),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRightRef, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRightDel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRightConf, true)});
            this.pmRight.Manager = this.barManager1;
            this.pmRight.Name = "pmRight";
            // 
            // barSubLook
            // 
            this.barSubLook.Caption = "查看";
            this.barSubLook.Id = 11;
            this.barSubLook.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnFlat),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnIcon, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnInfo, true)});
            this.barSubLook.Name = "barSubLook";
            // 
            // barBtnFlat
            // 
            this.barBtnFlat.Caption = "平铺";
            this.barBtnFlat.Id = 12;
            this.barBtnFlat.Name = "barBtnFlat";
            this.barBtnFlat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFlat_ItemClick);
            // 
            // barBtnIcon
            // 
            this.barBtnIcon.Caption = "图标";
            this.barBtnIcon.Id = 13;
            this.barBtnIcon.Name = "barBtnIcon";
            this.barBtnIcon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnIcon_ItemClick);
            // 
            // barBtnInfo
            // 
            this.barBtnInfo.Caption = "详细信息";
            this.barBtnInfo.Id = 14;
            this.barBtnInfo.Name = "barBtnInfo";
            this.barBtnInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnInfo_ItemClick);
            // 
            // barBtnRightRef
            // 
            this.barBtnRightRef.Caption = "刷新";
            this.barBtnRightRef.Id = 15;
            this.barBtnRightRef.Name = "barBtnRightRef";
            this.barBtnRightRef.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRightRef_ItemClick);
            // 
            // barBtnRightDel
            // 
            this.barBtnRightDel.Caption = "删除";
            this.barBtnRightDel.Id = 16;
            this.barBtnRightDel.Name = "barBtnRightDel";
            this.barBtnRightDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRightDel_ItemClick);
            // 
            // barBtnRightConf
            // 
            this.barBtnRightConf.Caption = "属性";
            this.barBtnRightConf.Id = 17;
            this.barBtnRightConf.Name = "barBtnRightConf";
            this.barBtnRightConf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRightConf_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Custom 3";
            this.bar2.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnBack),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem6),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPerf, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAlarm),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnConf),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit, true)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DisableClose = true;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.RotateWhenVertical = false;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Custom 3";
            // 
            // barBtnBack
            // 
            this.barBtnBack.Caption = "回退";
            this.barBtnBack.Id = 0;
            this.barBtnBack.LargeImageIndex = 7;
            this.barBtnBack.Name = "barBtnBack";
            this.barBtnBack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnBack_ItemClick);
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "增加";
            this.barBtnAdd.Id = 1;
            this.barBtnAdd.LargeImageIndex = 0;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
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
            // barBtnPerf
            // 
            this.barBtnPerf.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnPerf.Caption = "性能";
            this.barBtnPerf.Id = 5;
            this.barBtnPerf.LargeImageIndex = 10;
            this.barBtnPerf.Name = "barBtnPerf";
            this.barBtnPerf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPerf_ItemClick);
            // 
            // barBtnAlarm
            // 
            this.barBtnAlarm.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnAlarm.Caption = "告警";
            this.barBtnAlarm.Id = 6;
            this.barBtnAlarm.LargeImageIndex = 9;
            this.barBtnAlarm.Name = "barBtnAlarm";
            this.barBtnAlarm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAlarm_ItemClick);
            // 
            // barBtnConf
            // 
            this.barBtnConf.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barBtnConf.Caption = "配置";
            this.barBtnConf.Id = 7;
            this.barBtnConf.LargeImageIndex = 8;
            this.barBtnConf.Name = "barBtnConf";
            this.barBtnConf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnConf_ItemClick);
            // 
            // barBtnExit
            // 
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 8;
            this.barBtnExit.LargeImageIndex = 6;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            // 
            // dcMSystemMng
            // 
            this.dcMSystemMng.Form = this;
            this.dcMSystemMng.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dcPnlPerf,
            this.dcPnlAlarm,
            this.dcPnlPrope});
            this.dcMSystemMng.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dcPnlPerf
            // 
            this.dcPnlPerf.Controls.Add(this.controlContainer2);
            this.dcPnlPerf.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dcPnlPerf.FloatVertical = true;
            this.dcPnlPerf.ID = new System.Guid("dda98efc-f251-4e7e-9f85-77d10eb773ed");
            this.dcPnlPerf.Location = new System.Drawing.Point(3, 25);
            this.dcPnlPerf.Name = "dcPnlPerf";
            this.dcPnlPerf.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
            this.dcPnlPerf.SavedIndex = 0;
            this.dcPnlPerf.SavedParent = this.dcPnlAlarm;
            this.dcPnlPerf.SavedTabbed = true;
            this.dcPnlPerf.Size = new System.Drawing.Size(634, 181);
            this.dcPnlPerf.Text = "性能数据";
            this.dcPnlPerf.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dcPnlPerf.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dcPnlPerf_ClosedPanel);
            // 
            // controlContainer2
            // 
            this.controlContainer2.Location = new System.Drawing.Point(0, 0);
            this.controlContainer2.Name = "controlContainer2";
            this.controlContainer2.Size = new System.Drawing.Size(634, 181);
            this.controlContainer2.TabIndex = 0;
            // 
            // dcPnlAlarm
            // 
            this.dcPnlAlarm.Controls.Add(this.controlContainer1);
            this.dcPnlAlarm.Dock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dcPnlAlarm.FloatVertical = true;
            this.dcPnlAlarm.ID = new System.Guid("37cb817d-2e74-45ef-9330-4617fa7c693b");
            this.dcPnlAlarm.Location = new System.Drawing.Point(0, 221);
            this.dcPnlAlarm.Name = "dcPnlAlarm";
            this.dcPnlAlarm.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Bottom;
            this.dcPnlAlarm.SavedIndex = 0;
            this.dcPnlAlarm.Size = new System.Drawing.Size(640, 232);
            this.dcPnlAlarm.Text = "实时告警列表";
            this.dcPnlAlarm.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dcPnlAlarm.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dcPnlAlarm_ClosedPanel);
            // 
            // controlContainer1
            // 
            this.controlContainer1.Location = new System.Drawing.Point(3, 25);
            this.controlContainer1.Name = "controlContainer1";
            this.controlContainer1.Size = new System.Drawing.Size(634, 204);
            this.controlContainer1.TabIndex = 0;
            // 
            // dcPnlPrope
            // 
            this.dcPnlPrope.Controls.Add(this.dockPanel1_Container);
            this.dcPnlPrope.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dcPnlPrope.ID = new System.Guid("07a78488-480e-4f92-97ac-e8a0669dd691");
            this.dcPnlPrope.Location = new System.Drawing.Point(409, 41);
            this.dcPnlPrope.Name = "dcPnlPrope";
            this.dcPnlPrope.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dcPnlPrope.SavedIndex = 0;
            this.dcPnlPrope.Size = new System.Drawing.Size(231, 412);
            this.dcPnlPrope.Text = "配置信息面板";
            this.dcPnlPrope.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            this.dcPnlPrope.ClosedPanel += new DevExpress.XtraBars.Docking.DockPanelEventHandler(this.dcPnlPrope_ClosedPanel);
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(225, 384);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // barLargeButtonItem6
            // 
            this.barLargeButtonItem6.Caption = "查询";
            this.barLargeButtonItem6.Id = 9;
            this.barLargeButtonItem6.LargeImageIndex = 11;
            this.barLargeButtonItem6.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnFind_ItemClick);
            this.barLargeButtonItem6.Name = "barLargeButtonItem6";
            // 
            // SystemMngForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(640, 453);
            this.Controls.Add(this.plMain);
            this.Controls.Add(this.plServerTree);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SystemMngForm";
            this.Text = "系统管理";
            this.Activated += new System.EventHandler(this.SystemMngForm_Activated);
            this.Load += new System.EventHandler(this.SystemMngForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.plServerTree)).EndInit();
            this.plServerTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEx1)).EndInit();
            this.groupBoxEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.plMain)).EndInit();
            this.plMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEx2)).EndInit();
            this.groupBoxEx2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dcMSystemMng)).EndInit();
            this.dcPnlPerf.ResumeLayout(false);
            this.dcPnlAlarm.ResumeLayout(false);
            this.dcPnlPrope.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

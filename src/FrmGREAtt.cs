/*
 * Shows and edits the properties of one resource object, identified by a resource-type id (_resid)
 * and an object id (_obj_id). On load it reads the resource dictionary, builds label and editor
 * pairs for each field into the ctrls panel, counts child resources and fills the
 * performance-threshold list. Threshold rows can be edited in four value boxes, checked for
 * ordering and written back, added through FrmGREAttPerfAdd, or deleted from a popup menu.
 * Process, service and software tabs are filled when the selected tab changes, either by SNMP
 * table reads cached in DataTable fields or by MsgTransceiver requests. Replies to those requests
 * arrive through events attached in the constructor and detached in Dispose, and are marshalled
 * onto the list's thread with Invoke; replyinvokeid pairs a reply with the latest request.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using ObvarelCommonSupport;
using System.Configuration;

namespace LorviRo
{
	/// <summary>
	/// FrmGREAtt 的摘要说明。
	/// </summary>
	public class FrmGREAtt : DevExpress.XtraEditors.XtraForm
	{
		#region 主机状态设备类型

		const int None = 0;		//默认类型，无图片 
		const int Port = 1;
		const int Router = 2;
		const int Switch = 3;
		const int Host = 4;
		const int Server = 5;
		#endregion

		#region 变量定义

		private DevExpress.XtraTab.XtraTabPage tabNormal;
		private DevExpress.XtraTab.XtraTabPage tabPerfTh;
		private DevExpress.XtraTab.XtraTabControl tabControl;
		private ListViewDoubleBuffer listView1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private DevExpress.XtraEditors.GroupControl groupBox1;
		private DevExpress.XtraEditors.GroupControl groupBox2;
		private DevExpress.XtraEditors.GroupControl groupBox3;
		private DevExpress.XtraEditors.SimpleButton buttonModPerf;
		private DevExpress.XtraEditors.TextEdit tbTrend;
		private DevExpress.XtraEditors.MemoEdit tbParamName;
		private DevExpress.XtraEditors.TextEdit tbObj;
		private DevExpress.XtraEditors.TextEdit tbSort;
		private DevExpress.XtraEditors.LabelControl label12;
		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.LabelControl label4;
		private DevExpress.XtraEditors.LabelControl label7;
		private DevExpress.XtraEditors.SimpleButton buttonAddPerf;
		private System.Windows.Forms.ContextMenu contextMenuPerf;
		private System.Windows.Forms.MenuItem menuItem1;

		/// <summary>
		/// _resid selects the resource type in every dictionary query, and _obj_id is the object's
		/// ID in every WHERE clause. _dbAgent comes from the caller and serves the threshold, task
		/// and server queries. The lazily created z_aOraAgent serves the dictionary and property
		/// queries.
		/// </summary>
		private string _resid = null;
		private string _obj_id = null;
		private IDBAgent _dbAgent = null;

		//性能指标中的 网管参数名English，并未采用获取完整指标名称
		private string para_name=null;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// ResRel is reused during load: first it holds the one-column query that fills lblSysID,
		/// then the child-relation rows. Its final row count decides whether the process and
		/// service tabs are removed.
		/// </summary>
		System.Data.DataTable ResRel;
		/// <summary>
		/// refDt2, refDtServ2 and refProgm cache the SNMP tables for the process, service and
		/// software lists. A null cache makes the matching show method query the device, and a
		/// "refresh" request sets it back to null first.
		/// </summary>
		System.Data.DataTable refDt2;
		System.Data.DataTable refDtServ2;
		System.Data.DataTable refSer;
		System.Data.DataTable refPro;
		System.Data.DataTable refProgm;
		private System.Windows.Forms.ImageList imageListPort;
		private System.Windows.Forms.ImageList ilconditiontype;
		private DevExpress.XtraTab.XtraTabPage tabProcess;
		private DevExpress.XtraTab.XtraTabPage tabService;
		private ListViewDoubleBuffer listViewEx1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private DevExpress.XtraEditors.SimpleButton buttonEx1;
		internal ListViewDoubleBuffer listViewEx2;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ColumnHeader columnHeader10;
		private System.Windows.Forms.ColumnHeader columnHeader11;
		private System.Windows.Forms.ColumnHeader columnHeader12;
		private DevExpress.XtraEditors.PictureEdit pictureBox1;
		private DevExpress.XtraEditors.LabelControl label13;
		private DevExpress.XtraEditors.LabelControl lblSysID;
		private DevExpress.XtraEditors.SimpleButton buttonEx2;
		private DevExpress.XtraEditors.CheckEdit checkBoxAll;
		private System.Windows.Forms.ContextMenu contextMenuCourse;
		private System.Windows.Forms.MenuItem menuItemAddCourse;
		private DevExpress.XtraEditors.LabelControl lblRes;
		private DevExpress.XtraEditors.LabelControl lblResList;
		private DevExpress.XtraEditors.GroupControl groupBoxCon;
		private DevExpress.XtraEditors.PanelControl panelCon;
		private DevExpress.XtraEditors.SimpleButton btnEdit;
		private IDBAgent _z_aOraAgent = null;
		/// <summary>
		/// Creates the agent on first access through ClsDBAccess.CreateDBAgent and then returns
		/// that same instance for the life of the form.
		/// </summary>
		private IDBAgent z_aOraAgent
		{
			get
			{
				if (_z_aOraAgent == null)
					_z_aOraAgent = ClsDBAccess.CreateDBAgent();
				return _z_aOraAgent;
			}
		}
		private DevExpress.XtraEditors.SimpleButton btnServiceRef;
		/// <summary>
		/// These delegates are kept in fields because Dispose detaches them from
		/// MsgTransceiver.Instance with -=. Without Dispose the singleton would keep calling into
		/// this form after it closes.
		/// </summary>
		private SystemMngProcessMsgEventHandler processRef;
		private SystemMngProcessMsgEventHandler processClose;
		private SystemMngProcessMsgEventHandler processStart;
		private SystemMngProgrameMsgEventHandler programeRef;
		private SystemMngProgrameMsgEventHandler programeClose;
		private SystemMngProgrameMsgEventHandler programeStart;
		private SystemMngServiceMsgEventHandler serviceRef;
		private SystemMngServiceMsgEventHandler serviceStart;
		private SystemMngServiceMsgEventHandler serviceClose;
		private System.Windows.Forms.MenuItem menuItemCloseProcess;
		private System.Windows.Forms.MenuItem menuItemStartProcess;
		private System.Windows.Forms.ContextMenu contextMenuService;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		/// <summary>
		/// Holds the id returned by the most recent MsgTransceiver request. ReFresh and the start
		/// and close reply handlers act only on replies whose Reply_Id equals it, so a newer
		/// request makes replies to older ones be ignored.
		/// </summary>
		private int replyinvokeid = 0;

		/// <summary>
		/// Used as the argument to Control.Invoke so that ReFresh and ProReFresh run on the thread
		/// that owns the list views.
		/// </summary>
		ReciveRefreshEventhander reciveRefresh;
		ReciveRefreshProEventHander reciveProRefresh;
		/// <summary>
		/// snmpPro, snmpServ and snmpPrograme pass these delegates to Invoke, which runs the
		/// matching show method on the list view's owning thread.
		/// </summary>
		ProressSnmp aProressSnmp;
		ServicesSnmp aServicesSnmp;
		ProgrameSnmp aProgrameSnmp;
		private DevExpress.XtraBars.BarManager bmManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.PopupMenu pmCourse;
		private DevExpress.XtraBars.PopupMenu pmPerf;
		private DevExpress.XtraBars.PopupMenu pmService;
		private DevExpress.XtraBars.BarButtonItem barBtnAppendToWatchProcess;
		private DevExpress.XtraBars.BarButtonItem barBtnCloseProcess;
		private DevExpress.XtraBars.BarButtonItem barBtnStartProcess;
		private DevExpress.XtraBars.BarButtonItem barBtnDelSelLabel;
		private DevExpress.XtraBars.BarButtonItem barBtnStartServerProcess;
		private DevExpress.XtraBars.BarButtonItem barBtnCloseServerProcess;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.LabelControl label9;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl label14;
		private DevExpress.XtraEditors.LabelControl label16;
		private DevExpress.XtraEditors.LabelControl label17;
		private DevExpress.XtraEditors.TextEdit tbValue4;
		private DevExpress.XtraEditors.TextEdit tbValue3;
		private DevExpress.XtraEditors.TextEdit tbValue2;
		private DevExpress.XtraEditors.TextEdit tbValue1;
		private DevExpress.XtraEditors.LabelControl label18;
		private DevExpress.XtraEditors.XtraScrollableControl ctrls;
		private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		private ListViewDoubleBuffer ListViewEx3;
		private DevExpress.XtraEditors.SimpleButton btnRefresh;
		private DevExpress.XtraEditors.SimpleButton btnServRefresh;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private DevExpress.XtraEditors.SimpleButton btnProgRefresh;
		private System.Windows.Forms.ImageList imgProcess;
		private System.Windows.Forms.ImageList imgServer;
		private System.Windows.Forms.ImageList imgSoftware;
		/// <summary>
		/// Built by barBtnCloseProcess_ItemClick and sent to CloseProcessInfo. Because it is a
		/// field, its text carries over from one click to the next.
		/// </summary>
		private string pidList = "";

		/// <summary>
		/// Parameterless constructor. It attaches the same six process and service handlers, but it
		/// leaves _resid, _obj_id and _dbAgent null and creates no program handlers. The load
		/// handler then runs its dictionary query with an empty resource id.
		/// </summary>
		public FrmGREAtt()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			//在默认进程中，调用Sql.cs中WriteToStatusBar方法时会抛异常。
			Control.CheckForIllegalCrossThreadCalls = false;
			// InitializeComponent must run before any line below, because tabControl, the text
			// editors and the other control fields stay null until it creates them.
			InitializeComponent();
			this.processRef = new SystemMngProcessMsgEventHandler(this.RefProcess);
			this.processClose = new SystemMngProcessMsgEventHandler(this.CloseProcess);
			this.processStart = new SystemMngProcessMsgEventHandler(this.StartProcess);
			this.serviceRef = new SystemMngServiceMsgEventHandler(this.RefService);
			this.serviceStart = new SystemMngServiceMsgEventHandler(this.StartService);
			this.serviceClose = new SystemMngServiceMsgEventHandler(this.CloseService);
			MsgTransceiver.Instance.ProcessInfoNew += this.processRef;
			MsgTransceiver.Instance.ProcessCloseNew += this.processClose;
			MsgTransceiver.Instance.ProcessStartNew += this.processStart;
			MsgTransceiver.Instance.ServiceInfoNew+=this.serviceRef;
			MsgTransceiver.Instance.ServiceStartNew+=this.serviceStart;
			MsgTransceiver.Instance.ServiceCloseNew += this.serviceClose;
			aProressSnmp=new ProressSnmp(this.snmpProgressShow);
			aServicesSnmp=new ServicesSnmp(this.snmpServicesShow);
			aProgrameSnmp = new ProgrameSnmp(this.snmpProgrameShow);
			pidList = "";
			reciveRefresh = new ReciveRefreshEventhander(ReFresh);
			reciveProRefresh = new ReciveRefreshProEventHander(ProReFresh);
			tabControl.SelectedTabPage = tabNormal;
			// Gives the four read-only threshold fields and the four value editors each an empty
			// ContextMenu. The three-argument constructor does not do this.
			tbObj.ContextMenu = new ContextMenu();
			tbParamName.ContextMenu = new ContextMenu();
			tbSort.ContextMenu = new ContextMenu();
			tbTrend.ContextMenu = new ContextMenu();
			tbValue1.ContextMenu = new ContextMenu();
			tbValue2.ContextMenu = new ContextMenu();
			tbValue3.ContextMenu = new ContextMenu();
			tbValue4.ContextMenu = new ContextMenu();
		}


		/// <summary>
		/// Main constructor. It stores the ids and the agent before the load event reads them, and
		/// it sets refDt2 to null so that the first process view queries the device. The three
		/// program handlers are created here, but only the six process and service handlers are
		/// attached to MsgTransceiver.
		/// </summary>
		public FrmGREAtt(string resid,string obj_id,IDBAgent dbAgent)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			//在默认进程中，调用Sql.cs中WriteToStatusBar方法时会抛异常。
			Control.CheckForIllegalCrossThreadCalls = false;
			InitializeComponent();
			_obj_id = obj_id;
			_resid = resid;
			_dbAgent = dbAgent;
			this.processRef = new SystemMngProcessMsgEventHandler(this.RefProcess);
			this.processClose = new SystemMngProcessMsgEventHandler(this.CloseProcess);
			this.processStart = new SystemMngProcessMsgEventHandler(this.StartProcess);
			this.serviceRef = new SystemMngServiceMsgEventHandler(this.RefService);
			this.serviceStart = new SystemMngServiceMsgEventHandler(this.StartService);
			this.serviceClose = new SystemMngServiceMsgEventHandler(this.CloseService);
			this.programeRef = new SystemMngProgrameMsgEventHandler(this.RefPrograme);
			this.programeClose = new SystemMngProgrameMsgEventHandler(this.ClosePrograme);
			this.programeStart = new SystemMngProgrameMsgEventHandler(this.StartPrograme);
			MsgTransceiver.Instance.ProcessInfoNew += this.processRef;
			MsgTransceiver.Instance.ProcessCloseNew += this.processClose;
			MsgTransceiver.Instance.ProcessStartNew += this.processStart;
			MsgTransceiver.Instance.ServiceInfoNew+=this.serviceRef;
			MsgTransceiver.Instance.ServiceStartNew+=this.serviceStart;
			MsgTransceiver.Instance.ServiceCloseNew += this.serviceClose;
			aProressSnmp=new ProressSnmp(this.snmpProgressShow);
			aServicesSnmp=new ServicesSnmp(this.snmpServicesShow);
			aProgrameSnmp = new ProgrameSnmp(this.snmpProgrameShow);
			pidList = "";
			// Selects the basic-information page before the form is shown; FrmGREAtt_Load selects
			// the first remaining page again later.
			tabControl.SelectedTabPage = tabNormal;
			reciveRefresh = new ReciveRefreshEventhander(ReFresh);
			reciveProRefresh = new ReciveRefreshProEventHander(ProReFresh);
			refDt2 = null;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The handlers are detached outside the disposing check, so this happens on both
			// dispose paths. The try block means a failure here is only written to the console,
			// and component disposal and base.Dispose still run.
			try
			{		
				MsgTransceiver.Instance.ProcessInfoNew-=this.processRef;
				MsgTransceiver.Instance.ProcessCloseNew -= this.processClose;
				MsgTransceiver.Instance.ProcessStartNew -= this.processStart;
				MsgTransceiver.Instance.ServiceInfoNew-=this.serviceRef;
				MsgTransceiver.Instance.ServiceStartNew-=this.serviceStart;
				MsgTransceiver.Instance.ServiceCloseNew -= this.serviceClose;
			}
			catch (System.Exception e)
			{
				Console.WriteLine(e.Message);
			}
			
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer layout: five tab pages are added in the order tabNormal, tabPerfTh, tabProcess,
		/// tabService, xtraTabPage1, which is the order ListViewShow's index switch relies on.
		/// Through bmManager, pmPerf becomes listView1's right-click menu. The bar buttons'
		/// ItemClick events go to the handlers near the end of the class.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGREAtt));
			this.tabControl = new DevExpress.XtraTab.XtraTabControl();
			this.tabNormal = new DevExpress.XtraTab.XtraTabPage();
			this.lblRes = new DevExpress.XtraEditors.LabelControl();
			this.label13 = new DevExpress.XtraEditors.LabelControl();
			this.lblSysID = new DevExpress.XtraEditors.LabelControl();
			this.groupBoxCon = new DevExpress.XtraEditors.GroupControl();
			this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
			this.panelCon = new DevExpress.XtraEditors.PanelControl();
			this.ctrls = new DevExpress.XtraEditors.XtraScrollableControl();
			this.lblResList = new DevExpress.XtraEditors.LabelControl();
			this.pictureBox1 = new DevExpress.XtraEditors.PictureEdit();
			this.tabPerfTh = new DevExpress.XtraTab.XtraTabPage();
			this.listView1 = new LorviRo.ListViewDoubleBuffer();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
			this.groupBox3 = new DevExpress.XtraEditors.GroupControl();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label8 = new DevExpress.XtraEditors.LabelControl();
			this.label9 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.label14 = new DevExpress.XtraEditors.LabelControl();
			this.label16 = new DevExpress.XtraEditors.LabelControl();
			this.label17 = new DevExpress.XtraEditors.LabelControl();
			this.tbValue4 = new DevExpress.XtraEditors.TextEdit();
			this.tbValue3 = new DevExpress.XtraEditors.TextEdit();
			this.tbValue2 = new DevExpress.XtraEditors.TextEdit();
			this.tbValue1 = new DevExpress.XtraEditors.TextEdit();
			this.label18 = new DevExpress.XtraEditors.LabelControl();
			this.buttonModPerf = new DevExpress.XtraEditors.SimpleButton();
			this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
			this.buttonAddPerf = new DevExpress.XtraEditors.SimpleButton();
			this.tbTrend = new DevExpress.XtraEditors.TextEdit();
			this.tbParamName = new DevExpress.XtraEditors.MemoEdit();
			this.tbObj = new DevExpress.XtraEditors.TextEdit();
			this.tbSort = new DevExpress.XtraEditors.TextEdit();
			this.label12 = new DevExpress.XtraEditors.LabelControl();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.label4 = new DevExpress.XtraEditors.LabelControl();
			this.label7 = new DevExpress.XtraEditors.LabelControl();
			this.tabProcess = new DevExpress.XtraTab.XtraTabPage();
			this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.checkBoxAll = new DevExpress.XtraEditors.CheckEdit();
			this.buttonEx1 = new DevExpress.XtraEditors.SimpleButton();
			this.listViewEx1 = new LorviRo.ListViewDoubleBuffer();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.imgProcess = new System.Windows.Forms.ImageList(this.components);
			this.buttonEx2 = new DevExpress.XtraEditors.SimpleButton();
			this.tabService = new DevExpress.XtraTab.XtraTabPage();
			this.btnServRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.btnServiceRef = new DevExpress.XtraEditors.SimpleButton();
			this.listViewEx2 = new LorviRo.ListViewDoubleBuffer();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
			this.imgServer = new System.Windows.Forms.ImageList(this.components);
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.btnProgRefresh = new DevExpress.XtraEditors.SimpleButton();
			this.ListViewEx3 = new LorviRo.ListViewDoubleBuffer();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.imgSoftware = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuPerf = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.contextMenuService = new System.Windows.Forms.ContextMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.contextMenuCourse = new System.Windows.Forms.ContextMenu();
			this.menuItemAddCourse = new System.Windows.Forms.MenuItem();
			this.menuItemCloseProcess = new System.Windows.Forms.MenuItem();
			this.menuItemStartProcess = new System.Windows.Forms.MenuItem();
			this.imageListPort = new System.Windows.Forms.ImageList(this.components);
			this.ilconditiontype = new System.Windows.Forms.ImageList(this.components);
			this.bmManager = new DevExpress.XtraBars.BarManager(this.components);
			this.pmPerf = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barBtnDelSelLabel = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barBtnAppendToWatchProcess = new DevExpress.XtraBars.BarButtonItem();
			this.barBtnCloseProcess = new DevExpress.XtraBars.BarButtonItem();
			this.barBtnStartProcess = new DevExpress.XtraBars.BarButtonItem();
			this.barBtnStartServerProcess = new DevExpress.XtraBars.BarButtonItem();
			this.barBtnCloseServerProcess = new DevExpress.XtraBars.BarButtonItem();
			this.pmCourse = new DevExpress.XtraBars.PopupMenu(this.components);
			this.pmService = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabNormal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxCon)).BeginInit();
			this.groupBoxCon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelCon)).BeginInit();
			this.panelCon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).BeginInit();
			this.tabPerfTh.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBox3)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbValue4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValue3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValue2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValue1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbTrend.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbParamName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbObj.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSort.Properties)).BeginInit();
			this.tabProcess.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAll.Properties)).BeginInit();
			this.tabService.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bmManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmPerf)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmCourse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pmService)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedTabPage = this.tabNormal;
			this.tabControl.Size = new System.Drawing.Size(599, 454);
			this.tabControl.TabIndex = 0;
			this.tabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.tabNormal,
			this.tabPerfTh,
			this.tabProcess,
			this.tabService,
			this.xtraTabPage1});
			this.tabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabControl_SelectedPageChanged);
			// 
			// tabNormal
			// 
			this.tabNormal.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(250)), ((System.Byte)(255)));
			this.tabNormal.Appearance.PageClient.Options.UseBackColor = true;
			this.tabNormal.Controls.Add(this.lblRes);
			this.tabNormal.Controls.Add(this.label13);
			this.tabNormal.Controls.Add(this.lblSysID);
			this.tabNormal.Controls.Add(this.groupBoxCon);
			this.tabNormal.Controls.Add(this.lblResList);
			this.tabNormal.Controls.Add(this.pictureBox1);
			this.tabNormal.Name = "tabNormal";
			this.tabNormal.Size = new System.Drawing.Size(590, 422);
			this.tabNormal.Text = "基本信息";
			// 
			// lblRes
			// 
			this.lblRes.Location = new System.Drawing.Point(16, 251);
			this.lblRes.Name = "lblRes";
			this.lblRes.Size = new System.Drawing.Size(124, 14);
			this.lblRes.TabIndex = 13;
			this.lblRes.Text = "该设备包含以下子资源:";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(16, 126);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(28, 14);
			this.label13.TabIndex = 11;
			this.label13.Text = "名称:";
			// 
			// lblSysID
			// 
			this.lblSysID.Appearance.Options.UseTextOptions = true;
			this.lblSysID.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.lblSysID.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			this.lblSysID.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblSysID.Location = new System.Drawing.Point(16, 146);
			this.lblSysID.Name = "lblSysID";
			this.lblSysID.Size = new System.Drawing.Size(139, 14);
			this.lblSysID.TabIndex = 12;
			this.lblSysID.Text = "...";
			// 
			// groupBoxCon
			// 
			this.groupBoxCon.Controls.Add(this.btnEdit);
			this.groupBoxCon.Controls.Add(this.panelCon);
			this.groupBoxCon.Location = new System.Drawing.Point(161, 9);
			this.groupBoxCon.Name = "groupBoxCon";
			this.groupBoxCon.Size = new System.Drawing.Size(400, 405);
			this.groupBoxCon.TabIndex = 15;
			this.groupBoxCon.Text = "配置信息";
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(296, 370);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(96, 26);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "修改(&E)";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// panelCon
			// 
			this.panelCon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelCon.Controls.Add(this.ctrls);
			this.panelCon.Location = new System.Drawing.Point(8, 25);
			this.panelCon.Name = "panelCon";
			this.panelCon.Size = new System.Drawing.Size(384, 340);
			this.panelCon.TabIndex = 0;
			// 
			// ctrls
			// 
			this.ctrls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrls.Location = new System.Drawing.Point(0, 0);
			this.ctrls.Name = "ctrls";
			this.ctrls.Size = new System.Drawing.Size(384, 340);
			this.ctrls.TabIndex = 4;
			// 
			// lblResList
			// 
			this.lblResList.Location = new System.Drawing.Point(32, 271);
			this.lblResList.Name = "lblResList";
			this.lblResList.Size = new System.Drawing.Size(12, 14);
			this.lblResList.TabIndex = 14;
			this.lblResList.Text = "...";
			// 
			// pictureBox1
			// 
			this.pictureBox1.EditValue = ((object)(resources.GetObject("pictureBox1.EditValue")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 9);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Properties.ShowMenu = false;
			this.pictureBox1.Size = new System.Drawing.Size(120, 111);
			this.pictureBox1.TabIndex = 3;
			// 
			// tabPerfTh
			// 
			this.tabPerfTh.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(250)), ((System.Byte)(255)));
			this.tabPerfTh.Appearance.PageClient.Options.UseBackColor = true;
			this.tabPerfTh.Controls.Add(this.listView1);
			this.tabPerfTh.Controls.Add(this.groupBox1);
			this.tabPerfTh.Name = "tabPerfTh";
			this.tabPerfTh.Size = new System.Drawing.Size(590, 422);
			this.tabPerfTh.Text = "性能门限";
			// 
			// listView1
			// 
			this.listView1.BackColor = System.Drawing.SystemColors.Info;
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader2,
			this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.bmManager.SetPopupContextMenu(this.listView1, this.pmPerf);
			this.listView1.Size = new System.Drawing.Size(590, 174);
			this.listView1.TabIndex = 1;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "性能指标名";
			this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader2.Width = 310;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "告警趋势";
			this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader3.Width = 270;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(0, 174);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(590, 248);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.Text = "门限信息";
			// 
			// groupBox3
			// 
			this.groupBox3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBox3.Controls.Add(this.groupBox9);
			this.groupBox3.Controls.Add(this.groupBox8);
			this.groupBox3.Controls.Add(this.groupBox7);
			this.groupBox3.Controls.Add(this.groupBox6);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.labelControl1);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.label17);
			this.groupBox3.Controls.Add(this.tbValue4);
			this.groupBox3.Controls.Add(this.tbValue3);
			this.groupBox3.Controls.Add(this.tbValue2);
			this.groupBox3.Controls.Add(this.tbValue1);
			this.groupBox3.Controls.Add(this.label18);
			this.groupBox3.Controls.Add(this.buttonModPerf);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(279, 21);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(309, 225);
			this.groupBox3.TabIndex = 1;
			// 
			// groupBox9
			// 
			this.groupBox9.Location = new System.Drawing.Point(17, 190);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(136, 5);
			this.groupBox9.TabIndex = 226;
			this.groupBox9.TabStop = false;
			// 
			// groupBox8
			// 
			this.groupBox8.Location = new System.Drawing.Point(17, 155);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(136, 5);
			this.groupBox8.TabIndex = 225;
			this.groupBox8.TabStop = false;
			// 
			// groupBox7
			// 
			this.groupBox7.Location = new System.Drawing.Point(17, 121);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(136, 5);
			this.groupBox7.TabIndex = 224;
			this.groupBox7.TabStop = false;
			// 
			// groupBox6
			// 
			this.groupBox6.Location = new System.Drawing.Point(17, 89);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(136, 5);
			this.groupBox6.TabIndex = 223;
			this.groupBox6.TabStop = false;
			// 
			// groupBox5
			// 
			this.groupBox5.Location = new System.Drawing.Point(17, 25);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(136, 5);
			this.groupBox5.TabIndex = 222;
			this.groupBox5.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Location = new System.Drawing.Point(17, 57);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(136, 5);
			this.groupBox4.TabIndex = 221;
			this.groupBox4.TabStop = false;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(62, 9);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(48, 14);
			this.label8.TabIndex = 220;
			this.label8.Text = "告警级别";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(197, 9);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 14);
			this.label9.TabIndex = 219;
			this.label9.Text = "门限取值";
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.labelControl1.Appearance.Options.UseBackColor = true;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl1.Location = new System.Drawing.Point(17, 165);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(93, 22);
			this.labelControl1.TabIndex = 218;
			this.labelControl1.Text = "     正常区域";
			// 
			// label14
			// 
			this.label14.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.label14.Appearance.Options.UseBackColor = true;
			this.label14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label14.Location = new System.Drawing.Point(17, 34);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(93, 22);
			this.label14.TabIndex = 210;
			this.label14.Text = "   严重告警区域";
			// 
			// label16
			// 
			this.label16.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(165)), ((System.Byte)(0)));
			this.label16.Appearance.Options.UseBackColor = true;
			this.label16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label16.Location = new System.Drawing.Point(17, 66);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(93, 22);
			this.label16.TabIndex = 217;
			this.label16.Text = "   主要告警区域";
			// 
			// label17
			// 
			this.label17.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(220)), ((System.Byte)(220)));
			this.label17.Appearance.Options.UseBackColor = true;
			this.label17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label17.Location = new System.Drawing.Point(17, 130);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(93, 22);
			this.label17.TabIndex = 214;
			this.label17.Text = "   提示告警区域";
			// 
			// tbValue4
			// 
			this.tbValue4.Location = new System.Drawing.Point(153, 149);
			this.tbValue4.Name = "tbValue4";
			this.tbValue4.Size = new System.Drawing.Size(134, 21);
			this.tbValue4.TabIndex = 215;
			// 
			// tbValue3
			// 
			this.tbValue3.Location = new System.Drawing.Point(153, 114);
			this.tbValue3.Name = "tbValue3";
			this.tbValue3.Size = new System.Drawing.Size(134, 21);
			this.tbValue3.TabIndex = 216;
			// 
			// tbValue2
			// 
			this.tbValue2.Location = new System.Drawing.Point(153, 82);
			this.tbValue2.Name = "tbValue2";
			this.tbValue2.Size = new System.Drawing.Size(134, 21);
			this.tbValue2.TabIndex = 212;
			// 
			// tbValue1
			// 
			this.tbValue1.Location = new System.Drawing.Point(153, 51);
			this.tbValue1.Name = "tbValue1";
			this.tbValue1.Size = new System.Drawing.Size(134, 21);
			this.tbValue1.TabIndex = 211;
			// 
			// label18
			// 
			this.label18.Appearance.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.label18.Appearance.Options.UseBackColor = true;
			this.label18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.label18.Location = new System.Drawing.Point(17, 96);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(93, 22);
			this.label18.TabIndex = 213;
			this.label18.Text = "   次要告警区域";
			// 
			// buttonModPerf
			// 
			this.buttonModPerf.Location = new System.Drawing.Point(212, 190);
			this.buttonModPerf.Name = "buttonModPerf";
			this.buttonModPerf.Size = new System.Drawing.Size(75, 24);
			this.buttonModPerf.TabIndex = 126;
			this.buttonModPerf.Text = "修改门限";
			this.buttonModPerf.Click += new System.EventHandler(this.buttonModPerf_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.groupBox2.Controls.Add(this.buttonAddPerf);
			this.groupBox2.Controls.Add(this.tbTrend);
			this.groupBox2.Controls.Add(this.tbParamName);
			this.groupBox2.Controls.Add(this.tbObj);
			this.groupBox2.Controls.Add(this.tbSort);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox2.Location = new System.Drawing.Point(2, 21);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(277, 225);
			this.groupBox2.TabIndex = 0;
			// 
			// buttonAddPerf
			// 
			this.buttonAddPerf.Location = new System.Drawing.Point(176, 189);
			this.buttonAddPerf.Name = "buttonAddPerf";
			this.buttonAddPerf.Size = new System.Drawing.Size(75, 24);
			this.buttonAddPerf.TabIndex = 121;
			this.buttonAddPerf.Text = "添加门限";
			this.buttonAddPerf.Click += new System.EventHandler(this.buttonAddPerf_Click);
			// 
			// tbTrend
			// 
			this.tbTrend.Location = new System.Drawing.Point(112, 145);
			this.tbTrend.Name = "tbTrend";
			this.tbTrend.Properties.ReadOnly = true;
			this.tbTrend.Size = new System.Drawing.Size(144, 21);
			this.tbTrend.TabIndex = 120;
			// 
			// tbParamName
			// 
			this.tbParamName.Location = new System.Drawing.Point(112, 85);
			this.tbParamName.Name = "tbParamName";
			this.tbParamName.Properties.ReadOnly = true;
			this.tbParamName.Size = new System.Drawing.Size(144, 47);
			this.tbParamName.TabIndex = 119;
			// 
			// tbObj
			// 
			this.tbObj.Location = new System.Drawing.Point(112, 51);
			this.tbObj.Name = "tbObj";
			this.tbObj.Properties.ReadOnly = true;
			this.tbObj.Size = new System.Drawing.Size(144, 21);
			this.tbObj.TabIndex = 118;
			// 
			// tbSort
			// 
			this.tbSort.Location = new System.Drawing.Point(112, 17);
			this.tbSort.Name = "tbSort";
			this.tbSort.Properties.ReadOnly = true;
			this.tbSort.Size = new System.Drawing.Size(144, 21);
			this.tbSort.TabIndex = 117;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(14, 54);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 14);
			this.label12.TabIndex = 116;
			this.label12.Text = "采集对象：";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(84, 14);
			this.label3.TabIndex = 113;
			this.label3.Text = "采集对象类型：";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(14, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 14);
			this.label4.TabIndex = 114;
			this.label4.Text = "性能指标名称：";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(14, 148);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 14);
			this.label7.TabIndex = 115;
			this.label7.Text = "告警趋势：";
			// 
			// tabProcess
			// 
			this.tabProcess.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(250)), ((System.Byte)(255)));
			this.tabProcess.Appearance.PageClient.Options.UseBackColor = true;
			this.tabProcess.Controls.Add(this.btnRefresh);
			this.tabProcess.Controls.Add(this.checkBoxAll);
			this.tabProcess.Controls.Add(this.buttonEx1);
			this.tabProcess.Controls.Add(this.listViewEx1);
			this.tabProcess.Controls.Add(this.buttonEx2);
			this.tabProcess.Name = "tabProcess";
			this.tabProcess.Size = new System.Drawing.Size(590, 422);
			this.tabProcess.Text = "进程信息";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Location = new System.Drawing.Point(479, 395);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(75, 24);
			this.btnRefresh.TabIndex = 127;
			this.btnRefresh.Text = "刷 新";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// checkBoxAll
			// 
			this.checkBoxAll.EditValue = true;
			this.checkBoxAll.Location = new System.Drawing.Point(32, 431);
			this.checkBoxAll.Name = "checkBoxAll";
			this.checkBoxAll.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxAll.Properties.Appearance.Options.UseBackColor = true;
			this.checkBoxAll.Properties.Caption = "显示所有进程";
			this.checkBoxAll.Size = new System.Drawing.Size(144, 19);
			this.checkBoxAll.TabIndex = 2;
			this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
			// 
			// buttonEx1
			// 
			this.buttonEx1.Location = new System.Drawing.Point(496, 433);
			this.buttonEx1.Name = "buttonEx1";
			this.buttonEx1.Size = new System.Drawing.Size(75, 24);
			this.buttonEx1.TabIndex = 1;
			this.buttonEx1.Text = "结束进程";
			this.buttonEx1.Click += new System.EventHandler(this.buttonEx1_Click);
			// 
			// listViewEx1
			// 
			this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1,
			this.columnHeader8,
			this.columnHeader4});
			this.listViewEx1.Dock = System.Windows.Forms.DockStyle.Top;
			this.listViewEx1.FullRowSelect = true;
			this.listViewEx1.GridLines = true;
			this.listViewEx1.LargeImageList = this.imgProcess;
			this.listViewEx1.Location = new System.Drawing.Point(0, 0);
			this.listViewEx1.Name = "listViewEx1";
			this.listViewEx1.Size = new System.Drawing.Size(590, 390);
			this.listViewEx1.SmallImageList = this.imgProcess;
			this.listViewEx1.TabIndex = 0;
			this.listViewEx1.UseCompatibleStateImageBehavior = false;
			this.listViewEx1.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "进程名称";
			this.columnHeader1.Width = 180;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "进程ID";
			this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader8.Width = 90;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "启动路径";
			this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader4.Width = 110;
			// 
			// imgProcess
			// 
			this.imgProcess.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imgProcess.ImageSize = new System.Drawing.Size(16, 16);
			this.imgProcess.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// buttonEx2
			// 
			this.buttonEx2.Location = new System.Drawing.Point(416, 433);
			this.buttonEx2.Name = "buttonEx2";
			this.buttonEx2.Size = new System.Drawing.Size(75, 24);
			this.buttonEx2.TabIndex = 1;
			this.buttonEx2.Text = "刷新";
			this.buttonEx2.Click += new System.EventHandler(this.buttonEx2_Click);
			// 
			// tabService
			// 
			this.tabService.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(250)), ((System.Byte)(255)));
			this.tabService.Appearance.PageClient.Options.UseBackColor = true;
			this.tabService.Controls.Add(this.btnServRefresh);
			this.tabService.Controls.Add(this.btnServiceRef);
			this.tabService.Controls.Add(this.listViewEx2);
			this.tabService.Name = "tabService";
			this.tabService.Size = new System.Drawing.Size(590, 422);
			this.tabService.Text = "服务信息";
			// 
			// btnServRefresh
			// 
			this.btnServRefresh.Location = new System.Drawing.Point(479, 395);
			this.btnServRefresh.Name = "btnServRefresh";
			this.btnServRefresh.Size = new System.Drawing.Size(75, 24);
			this.btnServRefresh.TabIndex = 128;
			this.btnServRefresh.Text = "刷 新";
			this.btnServRefresh.Click += new System.EventHandler(this.btnServRefresh_Click);
			// 
			// btnServiceRef
			// 
			this.btnServiceRef.Location = new System.Drawing.Point(496, 431);
			this.btnServiceRef.Name = "btnServiceRef";
			this.btnServiceRef.Size = new System.Drawing.Size(75, 24);
			this.btnServiceRef.TabIndex = 2;
			this.btnServiceRef.Text = "刷新";
			this.btnServiceRef.Click += new System.EventHandler(this.btnServiceRef_Click);
			// 
			// listViewEx2
			// 
			this.listViewEx2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader9,
			this.columnHeader10,
			this.columnHeader11,
			this.columnHeader12});
			this.listViewEx2.Dock = System.Windows.Forms.DockStyle.Top;
			this.listViewEx2.FullRowSelect = true;
			this.listViewEx2.GridLines = true;
			this.listViewEx2.LargeImageList = this.imgServer;
			this.listViewEx2.Location = new System.Drawing.Point(0, 0);
			this.listViewEx2.Margin = new System.Windows.Forms.Padding(4);
			this.listViewEx2.Name = "listViewEx2";
			this.listViewEx2.Size = new System.Drawing.Size(590, 390);
			this.listViewEx2.SmallImageList = this.imgServer;
			this.listViewEx2.TabIndex = 0;
			this.listViewEx2.UseCompatibleStateImageBehavior = false;
			this.listViewEx2.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "名称";
			this.columnHeader9.Width = 120;
			// 
			// columnHeader10
			// 
			this.columnHeader10.Text = "描述";
			this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader10.Width = 110;
			// 
			// columnHeader11
			// 
			this.columnHeader11.Text = "状态";
			this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader11.Width = 100;
			// 
			// columnHeader12
			// 
			this.columnHeader12.Text = "启动类型";
			this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader12.Width = 250;
			// 
			// imgServer
			// 
			this.imgServer.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imgServer.ImageSize = new System.Drawing.Size(16, 16);
			this.imgServer.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.btnProgRefresh);
			this.xtraTabPage1.Controls.Add(this.ListViewEx3);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(590, 422);
			this.xtraTabPage1.Text = "软件信息";
			// 
			// btnProgRefresh
			// 
			this.btnProgRefresh.Location = new System.Drawing.Point(479, 395);
			this.btnProgRefresh.Name = "btnProgRefresh";
			this.btnProgRefresh.Size = new System.Drawing.Size(75, 24);
			this.btnProgRefresh.TabIndex = 129;
			this.btnProgRefresh.Text = "刷 新";
			this.btnProgRefresh.Click += new System.EventHandler(this.btnProgRefresh_Click);
			// 
			// ListViewEx3
			// 
			this.ListViewEx3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader5,
			this.columnHeader6,
			this.columnHeader7});
			this.ListViewEx3.GridLines = true;
			this.ListViewEx3.LargeImageList = this.imgSoftware;
			this.ListViewEx3.Location = new System.Drawing.Point(-3, 0);
			this.ListViewEx3.Name = "ListViewEx3";
			this.ListViewEx3.Size = new System.Drawing.Size(590, 390);
			this.ListViewEx3.SmallImageList = this.imgSoftware;
			this.ListViewEx3.TabIndex = 0;
			this.ListViewEx3.UseCompatibleStateImageBehavior = false;
			this.ListViewEx3.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "名称";
			this.columnHeader5.Width = 164;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "安装路径";
			this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader6.Width = 254;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "修改日期";
			this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.columnHeader7.Width = 165;
			// 
			// imgSoftware
			// 
			this.imgSoftware.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imgSoftware.ImageSize = new System.Drawing.Size(16, 16);
			this.imgSoftware.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// contextMenuPerf
			// 
			this.contextMenuPerf.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem1});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "删除所选门限指标";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// contextMenuService
			// 
			this.contextMenuService.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItem2,
			this.menuItem3});
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 0;
			this.menuItem2.Text = "启动服务";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.Text = "关闭服务";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// contextMenuCourse
			// 
			this.contextMenuCourse.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.menuItemAddCourse,
			this.menuItemCloseProcess,
			this.menuItemStartProcess});
			// 
			// menuItemAddCourse
			// 
			this.menuItemAddCourse.Index = 0;
			this.menuItemAddCourse.Text = "将该进程添加到关注进程";
			this.menuItemAddCourse.Click += new System.EventHandler(this.menuItemAddCourse_Click);
			// 
			// menuItemCloseProcess
			// 
			this.menuItemCloseProcess.Index = 1;
			this.menuItemCloseProcess.Text = "关闭进程";
			this.menuItemCloseProcess.Click += new System.EventHandler(this.menuItemCloseProcess_Click);
			// 
			// menuItemStartProcess
			// 
			this.menuItemStartProcess.Index = 2;
			this.menuItemStartProcess.Text = "启动进程";
			this.menuItemStartProcess.Visible = false;
			this.menuItemStartProcess.Click += new System.EventHandler(this.menuItemStartProcess_Click);
			// 
			// imageListPort
			// 
			this.imageListPort.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPort.ImageStream")));
			this.imageListPort.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListPort.Images.SetKeyName(0, "");
			this.imageListPort.Images.SetKeyName(1, "");
			this.imageListPort.Images.SetKeyName(2, "");
			this.imageListPort.Images.SetKeyName(3, "");
			this.imageListPort.Images.SetKeyName(4, "");
			this.imageListPort.Images.SetKeyName(5, "");
			// 
			// ilconditiontype
			// 
			this.ilconditiontype.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilconditiontype.ImageStream")));
			this.ilconditiontype.TransparentColor = System.Drawing.Color.Transparent;
			this.ilconditiontype.Images.SetKeyName(0, "");
			this.ilconditiontype.Images.SetKeyName(1, "");
			this.ilconditiontype.Images.SetKeyName(2, "");
			this.ilconditiontype.Images.SetKeyName(3, "");
			// 
			// bmManager
			// 
			this.bmManager.AllowCustomization = false;
			this.bmManager.AllowQuickCustomization = false;
			this.bmManager.AllowShowToolbarsPopup = false;
			this.bmManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
			new DevExpress.XtraBars.BarManagerCategory("pmCourse", new System.Guid("30a02dc8-2c78-4021-9dd6-0edb4be3c06d")),
			new DevExpress.XtraBars.BarManagerCategory("pmPerf", new System.Guid("83d2d34d-48b5-48a2-a9b2-41a1548e9481")),
			new DevExpress.XtraBars.BarManagerCategory("pmService", new System.Guid("acb02110-6ede-4f82-9153-eb3c58a98898"))});
			this.bmManager.DockControls.Add(this.barDockControlTop);
			this.bmManager.DockControls.Add(this.barDockControlBottom);
			this.bmManager.DockControls.Add(this.barDockControlLeft);
			this.bmManager.DockControls.Add(this.barDockControlRight);
			this.bmManager.Form = this;
			this.bmManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.barBtnAppendToWatchProcess,
			this.barBtnCloseProcess,
			this.barBtnStartProcess,
			this.barBtnDelSelLabel,
			this.barBtnStartServerProcess,
			this.barBtnCloseServerProcess});
			this.bmManager.MaxItemId = 6;
			this.pmPerf.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDelSelLabel)});
			this.pmPerf.Manager = this.bmManager;
			this.pmPerf.Name = "pmPerf";
			// 
			// barBtnDelSelLabel
			// 
			this.barBtnDelSelLabel.Caption = "删除所选门限指标";
			this.barBtnDelSelLabel.CategoryGuid = new System.Guid("83d2d34d-48b5-48a2-a9b2-41a1548e9481");
			this.barBtnDelSelLabel.Id = 3;
			this.barBtnDelSelLabel.Name = "barBtnDelSelLabel";
			this.barBtnDelSelLabel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDelSelLabel_ItemClick);
			// 
			// barBtnAppendToWatchProcess
			// 
			this.barBtnAppendToWatchProcess.Caption = "将该进程添加到关注进程";
			this.barBtnAppendToWatchProcess.CategoryGuid = new System.Guid("30a02dc8-2c78-4021-9dd6-0edb4be3c06d");
			this.barBtnAppendToWatchProcess.Id = 0;
			this.barBtnAppendToWatchProcess.Name = "barBtnAppendToWatchProcess";
			this.barBtnAppendToWatchProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAppendToWatchProcess_ItemClick);
			// 
			// barBtnCloseProcess
			// 
			this.barBtnCloseProcess.Caption = "关闭进程";
			this.barBtnCloseProcess.CategoryGuid = new System.Guid("30a02dc8-2c78-4021-9dd6-0edb4be3c06d");
			this.barBtnCloseProcess.Id = 1;
			this.barBtnCloseProcess.Name = "barBtnCloseProcess";
			this.barBtnCloseProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCloseProcess_ItemClick);
			// 
			// barBtnStartProcess
			// 
			this.barBtnStartProcess.Caption = "启动进程";
			this.barBtnStartProcess.CategoryGuid = new System.Guid("30a02dc8-2c78-4021-9dd6-0edb4be3c06d");
			this.barBtnStartProcess.Id = 2;
			this.barBtnStartProcess.Name = "barBtnStartProcess";
			this.barBtnStartProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartProcess_ItemClick);
			// 
			// barBtnStartServerProcess
			// 
			this.barBtnStartServerProcess.Caption = "启动服务";
			this.barBtnStartServerProcess.CategoryGuid = new System.Guid("acb02110-6ede-4f82-9153-eb3c58a98898");
			this.barBtnStartServerProcess.Id = 4;
			this.barBtnStartServerProcess.Name = "barBtnStartServerProcess";
			this.barBtnStartServerProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartServerProcess_ItemClick);
			// 
			// barBtnCloseServerProcess
			// 
			this.barBtnCloseServerProcess.Caption = "关闭服务";
			this.barBtnCloseServerProcess.CategoryGuid = new System.Guid("acb02110-6ede-4f82-9153-eb3c58a98898");
			this.barBtnCloseServerProcess.Id = 5;
			this.barBtnCloseServerProcess.Name = "barBtnCloseServerProcess";
			this.barBtnCloseServerProcess.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnCloseServerProcess_ItemClick);
			// 
			// pmCourse
			// 
			this.pmCourse.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAppendToWatchProcess),
			new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCloseProcess),
			new DevExpress.XtraBars.LinkPersistInfo(this.barBtnStartProcess)});
			this.pmCourse.Manager = this.bmManager;
			this.pmCourse.Name = "pmCourse";
			// 
			// pmService
			// 
			this.pmService.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.barBtnStartServerProcess),
			new DevExpress.XtraBars.LinkPersistInfo(this.barBtnCloseServerProcess)});
			this.pmService.Manager = this.bmManager;
			this.pmService.Name = "pmService";
			// 
			// FrmGREAtt
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(599, 454);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmGREAtt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "属性";
			this.Load += new System.EventHandler(this.FrmGREAtt_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabNormal.ResumeLayout(false);
			this.tabNormal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxCon)).EndInit();
			this.groupBoxCon.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelCon)).EndInit();
			this.panelCon.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).EndInit();
			this.tabPerfTh.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupBox3)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbValue4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValue3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValue2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbValue1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbTrend.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbParamName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbObj.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbSort.Properties)).EndInit();
			this.tabProcess.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAll.Properties)).EndInit();
			this.tabService.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bmManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmPerf)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmCourse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pmService)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 初始化
		/// <summary>
		/// 窗体初始化
		/// </summary>
		public void InitialView()
		{
			// For these four resource ids the threshold tab is removed. For any other id the
			// threshold list is reloaded from the database.
			if(_resid=="0102013011" || _resid=="01020651" || _resid=="01020231" || _resid=="01020232")
			{
				if(tabControl.TabPages.Contains(tabPerfTh))
				{
					tabControl.TabPages.Remove(tabPerfTh);
				}
			}
			else
			{
				GetParentList(_resid,_obj_id);
			}
			tabControl.SelectedTabPage = tabNormal;
		}

		/// <summary>
		/// 属性显示
		/// </summary>
		private void GeneralShow(string obj_id,string resid)
		{
			// Runs three queries: the dictionary rows for the resource ordered by SERIAL (one row
			// per field), the object's own row, and the 'Modify' layout rows. Each visible field
			// becomes a label plus either a TextEdit or a ComboBoxEdit in ctrls. Each editor's Tag
			// holds its ENFIELD column name, and GeneralEdit later reads Tag to build the update
			// statement. An empty dictionary, or no row for _obj_id, makes Rows[0] throw.
			string sql = "";
			sql = "select * from dic_resdictionary where RESID='"+resid+"' order by SERIAL ASC";
			System.Data.DataTable aDictionary;
			aDictionary = z_aOraAgent.ExeQuery(sql);
			// The table name comes from the first dictionary row only, so every field of the
			// resource is read from that one table.
			sql="select * from "+aDictionary.Rows[0]["TABLENAME"].ToString()+" where ID='"+_obj_id+"'";
			System.Data.DataTable aResInfo;
			aResInfo = z_aOraAgent.ExeQuery(sql);
			sql = "select * from dic_fundesign where RESID='"+_resid + "' and FUN_TYPE='Modify'";
			System.Data.DataTable aFunDesign;
			aFunDesign = z_aOraAgent.ExeQuery(sql);
			for(int i=0;i<aDictionary.Rows.Count;i++)
			{
				// A field is hidden only when ISROGATORY is exactly "N"; any other value,
				// including empty, shows it.
				if(aDictionary.Rows[i]["ISROGATORY"].ToString()=="N") continue;
				if(aDictionary.Rows[i]["GETRULE"].ToString().Trim() == "")
				{
					String strWhere = "ENFIELD='"+aDictionary.Rows[i]["ENFIELD"].ToString()+"'";
					System.Data.DataRow FunDesignDR;
					// A field with no 'Modify' layout row is skipped entirely, so it is neither
					// shown nor later included in GeneralEdit's update.
					if(	aFunDesign.Select(strWhere).Length	>0)
					{
						FunDesignDR = aFunDesign.Select(strWhere)[0];
					}
					else continue;
					DevExpress.XtraEditors.LabelControl lab = new DevExpress.XtraEditors.LabelControl();
					lab.Text = aDictionary.Rows[i]["CHFIELD"].ToString();
					// The layout values are stored as text and parsed with Convert.ToInt32; a
					// blank or non-numeric value throws FormatException and stops building the
					// panel.
					lab.Size = new Size(Convert.ToInt32(FunDesignDR["LABEL_WIDTH"].ToString()),
						Convert.ToInt32(FunDesignDR["LABEL_HEIGHT"].ToString()));
					lab.Location = new Point(Convert.ToInt32(FunDesignDR["LABEL_LEFT"].ToString()),
						Convert.ToInt32(FunDesignDR["LABEL_TOP"].ToString()));
					//设备信息
					lab.BackColor = Color.Empty;
					DevExpress.XtraEditors.TextEdit txt = new DevExpress.XtraEditors.TextEdit();
					// The editor's text is the object's value in the column named by ENFIELD; a
					// null column gives an empty string.
					txt.Text = aResInfo.Rows[0][aDictionary.Rows[i]["ENFIELD"].ToString()].ToString();
					txt.Tag = aDictionary.Rows[i]["ENFIELD"].ToString();
					txt.Size = new Size(Convert.ToInt32(FunDesignDR["VALUE_WIDTH"].ToString()),
						Convert.ToInt32(FunDesignDR["VALUE_HEIGHT"].ToString()));			
					txt.Location = new Point(Convert.ToInt32(FunDesignDR["VALUE_LEFT"].ToString()),
						Convert.ToInt32(FunDesignDR["VALUE_TOP"].ToString()));
					// DATATYPE "num" attaches a filter that accepts digits and one decimal point,
					// and "int" attaches a filter that accepts digits only. Any other type gets no
					// filter.
					if(aDictionary.Rows[i]["DATATYPE"].ToString()=="num")
					{//0-9和“.”
						txt.KeyPress +=new	KeyPressEventHandler(this.txt_KeyPress_num); 
					}
					if(aDictionary.Rows[i]["DATATYPE"].ToString()=="int")
					{//0-9
						txt.KeyPress +=new KeyPressEventHandler(this.txt_KeyPress_int);
					}
					// A disabled editor still shows its value, but GeneralEdit leaves disabled
					// controls out of the SET list.
					if(aDictionary.Rows[i]["ISEDITABLEINTO"].ToString().Trim()=="N")
					{//不可修改
						txt.Enabled = false;
					}
					// The label is added before its editor. GeneralEdit steps through
					// ctrls.Controls in this same order and skips labels by their type name.
					ctrls.Controls.Add(lab);
					ctrls.Controls.Add(txt);

				}
				else
				{
					String strWhere = "ENFIELD='"+aDictionary.Rows[i]["ENFIELD"].ToString()+"'";
					System.Data.DataRow FunDesignDR;
					if(	aFunDesign.Select(strWhere).Length	>0)
					{
						FunDesignDR = aFunDesign.Select(strWhere)[0];
					}
					else continue;
					DevExpress.XtraEditors.LabelControl lab = new DevExpress.XtraEditors.LabelControl();
					lab.Text = aDictionary.Rows[i]["CHFIELD"].ToString();
					lab.Size = new Size(Convert.ToInt32(FunDesignDR["LABEL_WIDTH"].ToString()),
						Convert.ToInt32(FunDesignDR["LABEL_HEIGHT"].ToString()));
					lab.Location = new Point(Convert.ToInt32(FunDesignDR["LABEL_LEFT"].ToString()),
						Convert.ToInt32(FunDesignDR["LABEL_TOP"].ToString()));
					//设备信息
					lab.BackColor = Color.Empty;
					DevExpress.XtraEditors.ComboBoxEdit cb = new DevExpress.XtraEditors.ComboBoxEdit();
					cb.Size = new Size(Convert.ToInt32(FunDesignDR["VALUE_WIDTH"].ToString()),
						Convert.ToInt32(FunDesignDR["VALUE_HEIGHT"].ToString()));		
					cb.Location = new Point(Convert.ToInt32(FunDesignDR["VALUE_LEFT"].ToString()),
						Convert.ToInt32(FunDesignDR["VALUE_TOP"].ToString()));
					// Hiding the text editor means the user can only choose from the list, so the
					// saved value is always an item's Value or an empty string.
					cb.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
					sql = aDictionary.Rows[i]["GETRULE"].ToString();
					// GETRULE holds an SQL statement. {{SystemCode}} is replaced from the
					// SystemCode app setting, and {{property}} becomes 1=1 so that condition
					// matches every row. If the setting is missing, calling ToString on null
					// throws.
					sql = sql.Replace("{{SystemCode}}",ConfigurationManager.AppSettings["SystemCode"].ToString());
					sql = sql.Replace("{{property}}","1=1");
					System.Data.DataTable aCodeDoWhat;
					aCodeDoWhat = this.z_aOraAgent.ExeQuery(sql);
					// Each result row becomes one item: column 0 is the stored code and column 1
					// the display text.
					foreach(System.Data.DataRow dr in aCodeDoWhat.Rows)
					{
						ComboBoxItem cboItem = new ComboBoxItem();
						cboItem.Text = dr[1].ToString();
						cboItem.Value = dr[0].ToString();
						cb.Properties.Items.Add(cboItem);
					}

					cb.Tag = aDictionary.Rows[i]["ENFIELD"].ToString();
					if(aDictionary.Rows[i]["ISEDITABLEINTO"].ToString().Trim()=="N")
					{//不可修改
						cb.Enabled = false;
					}
					ctrls.Controls.Add(lab);
					ctrls.Controls.Add(cb);
					// A stored value of "" or "0" leaves the combo blank. Any other value is
					// selected by matching an item's Value; if nothing matches,
					// SetComboBoxSelectItem returns false and nothing is selected.
					if(aResInfo.Rows[0][aDictionary.Rows[i]["ENFIELD"].ToString()].ToString()!="" 
						&& aResInfo.Rows[0][aDictionary.Rows[i]["ENFIELD"].ToString()].ToString()!="0")
					{
						this.SetComboBoxSelectItem(cb,aResInfo.Rows[0][aDictionary.Rows[i]["ENFIELD"].ToString()].ToString());
					}
					else
					{
						cb.Text="";
					}
				}
			}
		}
		private	void txt_KeyPress_int(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{ 
			// Lets through digits and backspace (character 8) and marks every other key as
			// handled, so it never reaches the editor.
			if((e.KeyChar<'0' || e.KeyChar>'9') && e.KeyChar!=8) e.Handled=true;
		}

		private	void txt_KeyPress_num(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{ 
			// Accepts digits, backspace and '.'. The second test also rejects '.' when the text
			// already has one: with "12.5" in the box, a typed '.' is dropped, while "125" accepts
			// it.
			if((e.KeyChar<'0' || e.KeyChar>'9') && e.KeyChar!=8 && e.KeyChar!='.') e.Handled=true;
			if(((DevExpress.XtraEditors.TextEdit)sender).Text.IndexOf('.')!=-1 && e.KeyChar=='.') e.Handled=true;

		}


		public bool SetComboBoxSelectItem(DevExpress.XtraEditors.ComboBoxEdit cb,string value)
		{
			// Linear scan comparing each item's Value as a string and selecting the first match.
			// Every item must be a ComboBoxItem, because the 'as' cast gives null otherwise.
			for(int i=0;i<cb.Properties.Items.Count;i++)
			{
				if((cb.Properties.Items[i] as ComboBoxItem).Value == value)
				{
					cb.SelectedIndex = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 属性修改
		/// </summary>
		private void GeneralEdit(string obj_id,string resid)
		{
			// Re-reads the dictionary, checks the required fields, then writes every enabled
			// editor back to the object's row in one UPDATE statement.
			string sql = "";
			sql = "select * from dic_resdictionary where RESID='"+resid+"' order by SERIAL ASC";
			System.Data.DataTable aDictionary;
			aDictionary = z_aOraAgent.ExeQuery(sql);

			//先验证各框中是否为空,不为空值将值放入数据库
			for(int i = 0;i<ctrls.Controls.Count;i++)
			{
				// Labels always have text, so only empty editors reach here. Their Tag finds the
				// dictionary row, and ISNULL "N" marks the field as required; the method then
				// warns, focuses the editor and returns with nothing written.
				if(ctrls.Controls[i].Text=="")
				{
					System.Data.DataRow aDicRow = aDictionary.Select("ENFIELD = '"+ctrls.Controls[i].Tag.ToString()+"'")[0] ;
					if(aDicRow["ISNULL"].ToString().Trim()=="N") 
					{
						ObvarelMessageBox.Show(aDictionary.Select("ENFIELD = '"+ctrls.Controls[i].Tag.ToString()+"'")[0]["CHFIELD"].ToString()
							+"不允许为空!","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						ctrls.Controls[i].Focus();
						return;		
					}
				}
			}
			try
			{
				// The statement is built as "col='value'" pairs. A comma follows each enabled
				// editor unless it is the last control. When the last control is disabled, one
				// trailing character is cut off. Example: controls [label A, edit A, label B,
				// disabled edit B] give "A='x'," at the second control; nothing is added for B;
				// then the cut leaves "A='x'".
				sql = "update "+aDictionary.Rows[0]["TABLENAME"].ToString()+" set ";
				for(int i = 0;i<ctrls.Controls.Count;i++)
				{
					if(	ctrls.Controls[i].GetType().Name == "LabelEx"  
						|| ctrls.Controls[i].GetType().Name =="LabelControl" )
						continue; //SKIP THE LABEL
					if(ctrls.Controls[i].Enabled)
					{
						if(ctrls.Controls[i].GetType().Name=="TextBoxEx" || ctrls.Controls[i].GetType().Name=="TextEdit")
						{
							// Single quotes in the typed text are doubled so the value stays
							// inside its quoted literal.
							sql = sql + ctrls.Controls[i].Tag.ToString() + "='" + ctrls.Controls[i].Text.Replace("'","''")+"'";
						}
						else
						{
							DevExpress.XtraEditors.ComboBoxEdit aCo;
							aCo = (DevExpress.XtraEditors.ComboBoxEdit)ctrls.Controls[i];
							string strCodeValue = "";
							// With no item selected, an empty string is written for that column.
							if(aCo.SelectedIndex!=-1)
							{
								strCodeValue = (aCo.SelectedItem as ComboBoxItem).Value;
							}
							sql = sql + aCo.Tag.ToString() + "='" + strCodeValue.Replace("'","''")+"'";
						}
						if(i<ctrls.Controls.Count-1)
						{
							sql = sql + ",";
						}
					}
					//当前编辑框是最后一个时.如果不允许编辑
					if(i == ctrls.Controls.Count-1 )
					{
						if(	ctrls.Controls[ctrls.Controls.Count-1].Enabled==false)
						{
							sql = sql.Substring(0,sql.Length-1);
						}
					}
				}
				sql = sql + "where ID='"+obj_id+"'";
				this.z_aOraAgent.ExeNonQuery(sql);
				ObvarelMessageBox.Show("修改成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
				// On success the form closes with DialogResult.OK. On an exception only a failure
				// message is shown and the form stays open.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}			
			catch(System.Exception ex)
			{
				ObvarelMessageBox.Show("修改失败！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				Console.WriteLine(ex.Message);
			}
		}


		/// <summary>
		/// 获取所定位节点信息
		/// </summary>
		/// <param name="resid">资源ID</param>
		/// <param name="obj_id">资源对象ID</param>
		private void GetParentList(string resid, string obj_id)
		{
			// The tree id is the SystemCode setting followed by "_perf_tree". The list is cleared
			// first, then thresholds are read only when the resource has a key field (iskey='Y')
			// and a dic_resinfo row.
			string sqlString = ConfigurationManager.AppSettings["SystemCode"] + "_perf_tree";

			//母节点列表
			sqlString = string.Format("select distinct parentfield from dic_resrelation where noderesid='{0}' and treeid='{1}'", resid, sqlString);
			System.Data.DataTable dtMon = _dbAgent.ExeQuery(sqlString);
			listView1.Items.Clear();

			string sqlPhyc = string.Format("select physicalenfield from dic_resdictionary where resid='{0}' and iskey='Y'", resid);
			System.Data.DataTable dtPhyc = _dbAgent.ExeQuery(sqlPhyc);

			string getViewInfo = string.Format("select viewsource,viewfield from dic_resinfo where resid='{0}'", resid);
			System.Data.DataTable dtInfo = _dbAgent.ExeQuery(getViewInfo);

			if(dtPhyc.Rows.Count > 0 && dtInfo.Rows.Count > 0)
			{
				// The column order matters: resid(0), obj_id(1), para_name(2), value1 to value4 (3
				// to 6), tend_up(7). The sub-items below are added by these indices.
				string parentSql = string.Format("select resid,obj_id,para_name,value1,value2,value3,value4,tend_up from perf_conf_threshold where obj_id='{0}'", obj_id);
				System.Data.DataTable dtParent = _dbAgent.ExeQuery(parentSql);

				// With no threshold rows for the object, the modify button is disabled.
				if(dtParent.Rows.Count == 0) buttonModPerf.Enabled = false;
				else buttonModPerf.Enabled = true;

				for(int i=0 ; i<dtParent.Rows.Count ; i++)
				{
					//将性能指标中的网管参数名English变为完整的指标名称
					string perfdicSql = string.Format("select chfield ,perfdimension from dic_resperfindex where resid='{0}' and enfield='{1}'", resid, dtParent.Rows[i][2].ToString());
					System.Data.DataTable perfdicDt = _dbAgent.ExeQuery(perfdicSql);

					string tendSql = string.Format("select tend_up_name from perf_conf_threshold_trend where tend_up_id='{0}'", dtParent.Rows[i][7].ToString());
					System.Data.DataTable tendDt = _dbAgent.ExeQuery(tendSql);
					// A row appears only when both its index name and its trend name are found;
					// otherwise it is left out of the list without any message.
					if(perfdicDt.Rows.Count > 0 && tendDt.Rows.Count > 0)
					{
						// Only the first two columns are visible. The remaining sub-items are
						// hidden data read by index elsewhere: [2] obj_id, [3] para_name, [4]-[7]
						// the four values, [8] resid. The text reads, for example, "CPU(%)" for
						// chfield "CPU" and dimension "%".
						ListViewItem item = listView1.Items.Add(perfdicDt.Rows[0]["chfield"].ToString()+"("+perfdicDt.Rows[0]["perfdimension"].ToString()+")");
						item.SubItems.Add(tendDt.Rows[0][0].ToString());
						item.SubItems.Add(dtParent.Rows[i][1].ToString());
						item.SubItems.Add(dtParent.Rows[i][2].ToString());

						item.SubItems.Add(dtParent.Rows[i][3].ToString());
						item.SubItems.Add(dtParent.Rows[i][4].ToString());
						item.SubItems.Add(dtParent.Rows[i][5].ToString());
						item.SubItems.Add(dtParent.Rows[i][6].ToString());

						item.SubItems.Add(dtParent.Rows[i][0].ToString());
					}
				}
			}
		}

		#endregion 

		#region 属性设置

		/// <summary>
		/// 展开某个节点-->选择性能门限选中该指标，相应指标性能门限显示
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Fills the detail panel from the hidden sub-items of the selected row. It stores
			// para_name in the field that the delete handler uses.
			if(listView1.SelectedItems.Count > 0)
			{
				int select = listView1.SelectedItems[0].Index;
				string listIden = listView1.Items[select].SubItems[0].Text;
				string tend_ID = listView1.Items[select].SubItems[1].Text;

				//性能指标中的 网管参数名English，并未采用获取完整指标名称
				string para_id = listView1.Items[select].SubItems[2].Text;
				para_name = listView1.Items[select].SubItems[3].Text;
				string perfter1 = listView1.Items[select].SubItems[4].Text;
				string perfter2 = listView1.Items[select].SubItems[5].Text;
				string perfter3 = listView1.Items[select].SubItems[6].Text;
				string perfter4 = listView1.Items[select].SubItems[7].Text;
				string resid = listView1.Items[select].SubItems[8].Text;
				string sqlString = string.Format("SELECT viewinfo,viewfield,viewsource FROM dic_resinfo WHERE resid='{0}'", resid);
				System.Data.DataTable viewInfo = _dbAgent.ExeQuery(sqlString);

				string sqlphy = string.Format("SELECT enfield FROM dic_resdictionary WHERE resid='{0}' and iskey='Y'", resid);
				System.Data.DataTable dtphy = _dbAgent.ExeQuery(sqlphy);
				// When either lookup finds no row, tbSort and tbObj keep whatever text they had
				// before.
				if(viewInfo.Rows.Count > 0 && dtphy.Rows.Count > 0)
				{
					tbSort.Text = viewInfo.Rows[0]["viewinfo"].ToString();
					// Selects viewfield from viewsource where the resource's key column equals
					// sub-item [2], which is the row's obj_id, and shows the first cell in tbObj.
					string valuestr = string.Format("SELECT {0} FROM {1} WHERE {2}='{3}'", viewInfo.Rows[0]["viewfield"].ToString(), viewInfo.Rows[0]["viewsource"].ToString(), dtphy.Rows[0]["enfield"].ToString(), para_id);
					System.Data.DataTable valueInfo = _dbAgent.ExeQuery(valuestr);
					if(valueInfo.Rows.Count > 0) tbObj.Text = valueInfo.Rows[0][0].ToString();
				}
	
				tbParamName.Text = listIden;
				
				// tbTrend gets the trend name, and buttonModPerf compares this exact text to
				// choose the ordering check.
				tbTrend.Text = tend_ID;
				tbValue1.Text = perfter1;
				tbValue2.Text = perfter2;
				tbValue3.Text = perfter3;
				tbValue4.Text = perfter4;
			}
			else
			{
				// With no selection, every detail field is cleared.
				tbSort.Text = "";
				tbObj.Text = "";
				tbParamName.Text = "";
				tbTrend.Text = "";
				tbValue1.Text = "";
				tbValue2.Text = "";
				tbValue3.Text = "";
				tbValue4.Text = "";
			}
		}

		/// <summary>
		/// 数据检查
		/// </summary>
		private bool check()
		{
			// Each of the four boxes may contain only digits and '.'; an empty box passes. For
			// example "1.5" passes and "-1" fails on '-'. The text then also has to pass
			// FrmGREAttPerfAdd.HasValidDots.
			char[] ch1 = tbValue1.Text.ToCharArray();
			for(int i = 0; i < ch1.Length; i++)
			{
				char p = ch1[i];
				if((p < '0' || p > '9') && p != '.') return false;
			}
			char[] ch2 = tbValue2.Text.ToCharArray();
			for(int i = 0; i < ch2.Length; i++)
			{
				char p = ch2[i];
				if((p < '0' || p > '9') && p != '.') return false;
			}
			char[] ch3 = tbValue3.Text.ToCharArray();
			for(int i = 0; i < ch3.Length; i++)
			{
				char p = ch3[i];
				if((p < '0' || p > '9') && p != '.') return false;
			}
			char[] ch4 = tbValue4.Text.ToCharArray();
			for(int i = 0; i < ch4.Length; i++)
			{
				char p = ch4[i];
				if((p < '0' || p > '9') && p != '.') return false;
			}
			if(!FrmGREAttPerfAdd.HasValidDots(tbValue1.Text) || !FrmGREAttPerfAdd.HasValidDots(tbValue2.Text) || !FrmGREAttPerfAdd.HasValidDots(tbValue3.Text) || !FrmGREAttPerfAdd.HasValidDots(tbValue4.Text)) return false;
			return true;
		}

		/// <summary>
		/// 修改门限
		/// </summary>
		private void buttonModPerf_Click(object sender, System.EventArgs e)
		{
			// Checks run in order: a row is selected, at least one value is filled, check()
			// passes, not all four are "0", and the trend ordering holds. Only then is the update
			// sent. "0","","","" passes the zero test, while four "0" values do not.
			if(listView1.SelectedItems.Count == 0)
			{
				ObvarelMessageBox.Show("请选择需要修改的性能门限!","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else if(tbValue1.Text == "" && tbValue2.Text == "" && tbValue3.Text == "" && tbValue4.Text == "")
			{
				ObvarelMessageBox.Show("请输入性能门限值!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else if(!check())
			{
				ObvarelMessageBox.Show("门限值请输入数字!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else if(tbValue1.Text == "0" && tbValue2.Text == "0" && tbValue3.Text == "0" && tbValue4.Text == "0")
			{
				ObvarelMessageBox.Show("“0”门限值无效!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{//不同指标门限从上到下递大或者递小
				// Only these two exact trend texts trigger an ordering check; any other trend
				// saves without one.
				if(tbTrend.Text == "值越大告警越严重")
				{
					if(!Alarm_Large(tbValue1.Text,tbValue2.Text,tbValue3.Text,tbValue4.Text)) return;
				}
				if(tbTrend.Text == "值越小告警越严重")
				{
					if(!Alarm_Small(tbValue1.Text,tbValue2.Text,tbValue3.Text,tbValue4.Text)) return;
				}

				//存储的数据库
				string value1 = "null";
				string value2 = "null";
				string value3 = "null";
				string value4 = "null";

				if(tbValue1.Text != "")value1 = tbValue1.Text;
				if(tbValue2.Text != "")value2 = tbValue2.Text;
				if(tbValue3.Text != "")value3 = tbValue3.Text;
				if(tbValue4.Text != "")value4 = tbValue4.Text;

				int id = listView1.SelectedItems[0].Index;
				// The row is matched by object id and by the hidden para_name sub-item [3] of the
				// selected row.
				string sqlAccess = string.Format("update perf_conf_threshold set value1 ={0}, value2={1}, value3 = {2}, value4 = {3} where obj_id = '{4}' and para_name = '{5}'",
					value1, value2, value3, value4, _obj_id, listView1.Items[id].SubItems[3].Text);

				// The operation log records "1" on success. When no row is affected it records
				// "0", and no message is shown.
				if(_dbAgent.ExeNonQuery(sqlAccess) > 0)
				{
					ObvarelMessageBox.Show(tbObj.Text + "的性能门限修改成功！","性能门限",MessageBoxButtons.OK);
					ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser, "4","对象性能门限管理","修改"+tbObj.Text+"的性能门限值","1");
				}
				else
					ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser, "4","对象性能门限管理","修改对象的性能门限值","0");
			}
		}
		
		/// <summary>
		/// 门限值大对应严重告警、主要告警、次要告警、提示告警
		/// 下表小标分别为4、3、2、1
		/// 递大
		/// </summary>
		public bool Alarm_Large(string tbValue1,string tbValue2,string tbValue3,string tbValue4)
		{
			//234
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				// Exactly one of these mutually exclusive patterns matches each combination of two
				// or more filled boxes. The filled values must not rise from top to bottom; equal
				// values pass, because only a strict '<' fails. Example "90","80","","70": the
				// "124" pattern tests 90<80 and 80<70, both false, so it passes, while "80","90"
				// fails. Convert.ToSingle parses with the current culture.
				if(Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//34
			if(tbValue1 == "" && tbValue2 == "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//24
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//134
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//14
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//13
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//124
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//12
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//23
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//123
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//1234
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐小的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}

			// Reached when fewer than two boxes are filled, so no pattern matched, or when the
			// pattern that matched was in order.
			return true;
		}
		
		/// <summary>
		/// 门限值小对应严重告警、主要告警、次要告警、提示告警
		/// 下表小标分别为4、3、2、1
		/// 递小
		/// </summary>
		public bool Alarm_Small(string tbValue1,string tbValue2,string tbValue3,string tbValue4)
		{
			//234
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				// Mirror of Alarm_Large: the filled values must not fall from top to bottom, and
				// equal neighbours pass. Example "10","20","","30" passes the "124" pattern, while
				// "20","10" fails on 20>10.
				if(Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//34
			if(tbValue1 == "" && tbValue2 == "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//24
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//134
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//14
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//13
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//124
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//12
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//23
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//123
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}
			//1234
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return false;
				}
			}

			// Fewer than two filled boxes match no pattern and return true.
			return true;
		}

		/// <summary>
		/// 添加门限
		/// </summary>
		private void buttonAddPerf_Click(object sender, System.EventArgs e)
		{
			// If the resource type has no performance indexes configured, the user is warned and
			// modifying is disabled. Otherwise the add dialog opens modally, and the list is
			// reloaded whatever the dialog returned before the dialog is disposed.
			string sqlAccess = string.Format("select chfield, enfield from dic_resperfindex where resid = '{0}'", _resid);
			System.Data.DataTable dt = _dbAgent.ExeQuery(sqlAccess);

			if(dt == null || dt.Rows.Count == 0)
			{
				ObvarelMessageBox.Show("并未给该类型设备配置性能指标!","性能门限",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				buttonModPerf.Enabled = false;
			}
			else
			{
				FrmGREAttPerfAdd frmPerfAdd = new FrmGREAttPerfAdd(_resid, _obj_id, _dbAgent);
				frmPerfAdd.StartPosition = FormStartPosition.CenterParent;
				DialogResult dr = frmPerfAdd.ShowDialog();
				GetParentList(_resid, _obj_id);
				frmPerfAdd.Dispose();
			}
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{

		}

		#endregion

		#region 事件处理

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Dispose also runs this class's override, which detaches the MsgTransceiver handlers.
			this.Dispose();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}

		#endregion

		private void FrmGREAtt_Load(object sender, System.EventArgs e)
		{
			ClsCommonFun.InitIcon(this);
			string aLabel0Code = "";
			string sql = "";
			sql = "select * from dic_resdictionary where RESID='"+_resid+"'";
			System.Data.DataTable aDictionary;
			aDictionary = z_aOraAgent.ExeQuery(sql);
			// The CREATERULE of the dictionary row whose enfield is 'id' is split on commas.
			// Element [2] is used as the column name shown in lblSysID, so the rule needs at least
			// three parts, and the object row must exist.
			aLabel0Code = aDictionary.Select("enfield = 'id'")[0]["CREATERULE"].ToString();

			string[] strValue = aLabel0Code.Split(",".ToCharArray());

			sql=string.Format("SELECT {0} FROM {1} WHERE ID = '{2}'",strValue[2] ,aDictionary.Rows[0]["TABLENAME"].ToString(),_obj_id);
			ResRel = z_aOraAgent.ExeQuery(sql);
			lblSysID.Text = ResRel.Rows[0][0].ToString();

			//获取该资源下的子资源列表
			sql = "select NODERESID,NODELABEL,PARENTFIELD from dic_resrelation where PARENTRESID='"+_resid+"' and TREEID='01_res_tree' order by NODESERIAL ASC";
			ResRel = z_aOraAgent.ExeQuery(sql);
			lblResList.Text = "";
			for(int i=0;i<ResRel.Rows.Count;i++)
			{
				sql="select TABLENAME from dic_resdictionary where RESID='"+ResRel.Rows[i]["NODERESID"].ToString()+"'";
				aDictionary = z_aOraAgent.ExeQuery(sql);
				sql = "select count(ID) from "+aDictionary.Rows[0]["TABLENAME"].ToString()+" where "+ResRel.Rows[i]["PARENTFIELD"].ToString()+"='"+_obj_id+"'";
				aDictionary = z_aOraAgent.ExeQuery(sql);
				lblResList.Text = lblResList.Text + ResRel.Rows[i]["NODELABEL"].ToString()+"["+aDictionary.Rows[0][0].ToString()+"]\n";
			}

			// The property panel is built first, then the threshold list is loaded; for most
			// resource ids InitialView loads that list again.
			GeneralShow(_obj_id,_resid);
			//常规参数
			//初始化性能门限
			GetParentList(_resid,_obj_id);

			// Without child relations, the child labels are hidden and the process and service
			// tabs are removed. The software tab stays.
			if(ResRel.Rows.Count==0)
			{//没有子资源时不显示
				lblResList.Visible = false;
				lblRes.Visible = false;
				this.tabControl.TabPages.Remove(tabProcess);
				this.tabControl.TabPages.Remove(tabService);
			}

			// Moves to whichever page is now first.
			if(tabControl.TabPages.Count > 0)
			{
				tabControl.SelectedTabPage = tabControl.TabPages[0];
			}

		}

		#region 进程%服务%

		private void initProcessPage()
		{

		}

		private string getValue(string Cnfiledname,string filedValue)
		{
			// Maps a status code to text according to the Chinese field name. For example
			// ("告警状态","3") gives "次要告警". A code outside 1 to 6 gives "", and a field name not
			// listed returns the value unchanged.
			string PortStatusCN = "";
			switch(Cnfiledname)
			{
				case "告警状态":
					if(filedValue=="1") PortStatusCN="严重告警";
					if(filedValue=="2") PortStatusCN="主要告警";
					if(filedValue=="3") PortStatusCN="次要告警";
					if(filedValue=="4") PortStatusCN="提示告警";
					if(filedValue=="5") PortStatusCN="不确定告警";
					if(filedValue=="6") PortStatusCN="清除告警";
					break;
				case "电压状态":
				case "电源状态":
				case "风扇状态":
				case "温度状态":
					if(filedValue=="1") PortStatusCN="正常";
					if(filedValue=="2") PortStatusCN="警告";
					if(filedValue=="3") PortStatusCN="紧急";
					if(filedValue=="4") PortStatusCN="关闭";
					if(filedValue=="5") PortStatusCN="不存在";
					if(filedValue=="6") PortStatusCN="非工作状态";
					break;
				default:
					PortStatusCN = filedValue;
					break;		
			}
			return PortStatusCN;
		}

		private void checkBoxAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking keeps only items whose text is red. Checking clears the list and asks
			// MsgTransceiver for the process list again, and the replies arrive through
			// RefProcess.
			if(!checkBoxAll.Checked)
			{//只显示关注进程
				foreach(ListViewItem li in listViewEx1.Items)
					if(li.ForeColor != Color.Red) listViewEx1.Items.Remove(li);
			}
			else
			{
				listViewEx1.Items.Clear();
				replyinvokeid =MsgTransceiver.Instance.GetProcessInfo("192.168.6.122");
			}
		}

		private void FillList(string server_id)
		{
		}

			private void btnEdit_Click(object sender, System.EventArgs e)
			{
				// Writes the edited property panel back to the database.
				GeneralEdit(_obj_id,_resid);

			}

			private void buttonEx2_Click(object sender, System.EventArgs e)
			{
				// The list is cleared before the request, and the replies refill it one item at a
				// time through RefProcess and ProReFresh.
				listViewEx1.Items.Clear();
				replyinvokeid =MsgTransceiver.Instance.GetProcessInfo("192.168.6.122"); 
			}

			private void RefProcess(object sender, SystemProcessInfoEventArgs e)
			{
				// Passes the reply to ProReFresh on the list's owning thread. Invoke needs a
				// created window handle, so the disposed and Created checks skip replies the form
				// can no longer show. Any exception is only written to the console.
				try
				{
					if(!this.IsDisposed)
					{
						if (this.listViewEx1.Created)
						{
							this.listViewEx1.Invoke(this.reciveProRefresh,new object[]{e});
						}
					}
				}
				catch(Exception excp)
				{
					Console.WriteLine(excp.Message);
				}

			}

			private void btnServiceRef_Click(object sender, System.EventArgs e)
			{
					// Stores the request id first, so that ReFresh accepts only replies to this
					// request.
					replyinvokeid = MsgTransceiver.Instance.GetServiceInfo("192.168.6.122","all");
					listViewEx2.Items.Clear();
			}

			private void RefPrograme(object sender, SystemProgrameInfoEventArgs e)
			{
			}
		
			private void RefService(object sender, SystemServiceInfoEventArgs e)
			{
				// Same pattern as RefProcess, forwarding to ReFresh through Invoke.
				try
				{
					if(!this.IsDisposed)
					{
						if (this.listViewEx2.Created)
						{
							this.listViewEx2.Invoke(this.reciveRefresh,new object[]{e});
							
						}
					}
				}
				catch(Exception excp)
				{
					Console.WriteLine(excp.Message);
				}
			}

			private void ProReFresh(SystemProcessInfoEventArgs e)
			{
				// Adds one row per reply: name, pid, then parameters, with the pid also kept in
				// Tag. The new row is selected and scrolled into view. Unlike ReFresh, it does not
				// compare Reply_Id.
				ListViewItem aps;
				aps = new ListViewItem(new string[]{e.ProcessRecord.Image_Name.ToString(),e.ProcessRecord.Pid.ToString(),
					e.ProcessRecord.Process_para.ToString()});
				aps.Tag = e.ProcessRecord.Pid.ToString();
				this.listViewEx1.SelectedIndices.Clear();
				this.listViewEx1.Items.Add(aps);
				this.listViewEx1.Items[this.listViewEx1.Items.Count-1].Selected = true;  
				this.listViewEx1.SelectedItems[0].EnsureVisible();
			}

			//刷新服务
			private void ReFresh(SystemServiceInfoEventArgs e)
			{
				// Status codes 1 to 7 and start-type codes 16, 32, 272 and 288 are mapped to text.
				// A code not listed leaves that sub-item null. The row is added only when Reply_Id
				// equals replyinvokeid.
				String[] aSubItem = new String[4];
				aSubItem[0] =e.ServiceRecord.Service_Name;
				aSubItem[1] =e.ServiceRecord.Service_Desc;
				switch (e.ServiceRecord.Service_Status)
				{
					case "1":aSubItem[2] ="已停止";break;
					case "2":aSubItem[2] ="停止中";break;
					case "3":aSubItem[2] ="启动中";break;
					case "4":aSubItem[2] ="已启动";break;
					case "7":aSubItem[2] ="已暂停";break;
					case "6":aSubItem[2] ="暂停中";break;
					case "5":aSubItem[2] ="暂停恢复中";break;
				}
				switch (e.ServiceRecord.Service_StartType )
				{
					case "16":aSubItem[3] ="自动";break;
					case "32":aSubItem[3] ="禁用";break;
					case "272":aSubItem[3] ="手动";break;
					case "288":aSubItem[3] ="";break;
				}
				ListViewItem aps;

				aps = new ListViewItem(aSubItem);
				if (e.ServiceRecord.Reply_Id == replyinvokeid)
				{
					this.listViewEx2.SelectedIndices.Clear();
					this.listViewEx2.Items.Add(aps);
					this.listViewEx2.Items[this.listViewEx2.Items.Count-1].Selected = true;  
					this.listViewEx2.SelectedItems[0].EnsureVisible();
				}
			}

			private void StartService(object sender, SystemServiceInfoEventArgs e)
			{
				// On a reply to the latest request, a message reports success or failure. Any
				// exception, including one from the message box, is swallowed.
				try
				{
					if(!this.IsDisposed)
					{
						if (e.ServiceRecord.Reply_Id == replyinvokeid)
						{
							if(e.ServiceRecord.isOperationSuccessful)
								ObvarelMessageBox.Show("Started!");
							else
								ObvarelMessageBox.Show("服务启动失败","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
					}
				}
				catch
				{
				}
			}

			private void ClosePrograme(object sender, SystemProgrameInfoEventArgs e)
			{
			}
		

			private void CloseService(object sender, SystemServiceInfoEventArgs e)
			{
				// Same as StartService for the close reply.
				try
				{
					if(!this.IsDisposed)
					{
						if (e.ServiceRecord.Reply_Id == replyinvokeid)
						{
							if(e.ServiceRecord.isOperationSuccessful)
								ObvarelMessageBox.Show("Closed!");
							else
								ObvarelMessageBox.Show("进程结束失败","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
					}
				}
				catch
				{
				}
			}

			//获取优先级
			private string GetPriorityByNum(string pri)
			{
				// 32 maps to "低" and 64 to "标准"; any other number maps to "高", so "128" gives "高".
				// Text that is not a number throws FormatException.
				string aPrio = "标准";
				if (Convert.ToInt32(pri) == 32)
				{
					aPrio = "低";
				}
				else if(Convert.ToInt32(pri) == 64)
				{
					aPrio ="标准";
				}
				else
				{
					aPrio ="高";
				}
				return aPrio;
			}


			private void menuItemCloseProcess_Click(object sender, System.EventArgs e)
			{
			}

			private void CloseProcess(object sender, SystemProcessInfoEventArgs e)
			{
				// A successful close shows nothing; only a failed reply to the latest request
				// shows a warning.
				try
				{
					if(!this.IsDisposed)
					{
						if (e.ProcessRecord.Reply_Id == replyinvokeid)
						{
							if(e.ProcessRecord.isOperationSuccessful)
							{
							}
							else
								ObvarelMessageBox.Show("进程结束失败","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
								
						}
					}
				}
				catch
				{
				}
			}

			private void buttonEx1_Click(object sender, System.EventArgs e)
			{
				// Forwards the button click to the menu handler with a null EventArgs.
				menuItemCloseProcess_Click(this,null);
			}

			private void menuItemStartProcess_Click(object sender, System.EventArgs e)
			{

			}


			private void StartPrograme(object sender, SystemProgrameInfoEventArgs e)
			{
			}
		

			private void StartProcess(object sender, SystemProcessInfoEventArgs e)
			{
				// Same reply check as StartService, for the start-process reply.
				try
				{
					if(!this.IsDisposed)
					{
						if (e.ProcessRecord.Reply_Id == replyinvokeid)
						{
							if(e.ProcessRecord.isOperationSuccessful)
								ObvarelMessageBox.Show("Started!");
							else
								ObvarelMessageBox.Show("进程启动失败","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						}
					}
				}
				catch
				{
				}
			}
			
			private void menuItemAddCourse_Click(object sender, System.EventArgs e)
			{

			}

		private void menuItem2_Click(object sender, System.EventArgs e)
		{

		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{

		}

		private void barBtnStartServerProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Starts a fixed service name on a fixed host and keeps the request id so the
			// StartService reply is matched.
			replyinvokeid = MsgTransceiver.Instance.StartServiceInfo("192.168.6.122","usnsvc");
		}

		private void barBtnCloseServerProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Closes the same fixed service and keeps the id for CloseService.
			replyinvokeid = MsgTransceiver.Instance.CloseServiceInfo("192.168.6.122","usnsvc");
		}

		private void barBtnDelSelLabel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Deletes by the para_name field that listView1_SelectedIndexChanged last stored, not
			// by reading the row at the selected index. After a confirmed delete the panel is
			// cleared and the list reloaded; log code "3" is recorded with flag "1" or "0".
			if (listView1.SelectedItems.Count < 1)
			{
				ObvarelMessageBox.Show("请先选择要删除的门限任务行!","输入错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}

			DialogResult dr = ObvarelMessageBox.Show("确定要删除本条记录？","信息提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning);
			if(dr == DialogResult.Cancel) return;
			if(dr == DialogResult.OK)
			{
				int id = listView1.SelectedItems[0].Index;
				string sqlAccess = string.Format("delete from perf_conf_threshold where obj_id = '{0}' and para_name = '{1}'",_obj_id, para_name);
				if(_dbAgent.ExeNonQuery(sqlAccess) > 0)
				{
					ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser, "3","对象性能门限管理","删除对象的性能门限值","1");
					ObvarelMessageBox.Show("成功删除本条记录！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
					listView1.Items.Clear();
					tbSort.Text = "";
					tbTrend.Text = "";
					tbObj.Text = "";
					tbParamName.Text = "";
					tbValue1.Text = "";
					tbValue2.Text = "";
					tbValue3.Text = "";
					tbValue4.Text = "";
					GetParentList(_resid,_obj_id);
				}
				else
				{
					ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser, "3","对象性能门限管理","删除对象的性能门限值","0");
					ObvarelMessageBox.Show("删除本条记录失败！","信息提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		private void barBtnAppendToWatchProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			System.Data.DataTable dt;
			string sql;
			bool HasIn = false;
			// Exactly one process must be selected. The watch id is the object id plus "$APPPROC="
			// plus the image name, so "S1" with "a.exe" gives "S1$APPPROC=a.exe". Quotes are
			// doubled in the lookup, and when no matching row exists a non-modal
			// AddFocusedProcessForm opens with the list passed to it.
			if(listViewEx1.SelectedItems.Count!=1)
			{
				ObvarelMessageBox.Show("请选择一个进程！");
				return;
			}
			string _pid = _obj_id;
			string _Image_Name = listViewEx1.SelectedItems[0].SubItems[0].Text;
			_pid += "$APPPROC="+_Image_Name;
			sql=string.Format("SELECT ID,SERVER_ID FROM CONF_PROCESS_APP_PROCESS WHERE SERVER_ID = '{0}' and ID = '{1}'",_obj_id.Replace("'","''"),_pid.Replace("'","''"));
			dt = z_aOraAgent.ExeQuery(sql);
			if(dt.Rows.Count!=0) HasIn = true;
			if(!HasIn) 
			{//'插入数据库
				AddFocusedProcessForm frmAFP = new AddFocusedProcessForm(_obj_id,_pid,_dbAgent,this.listViewEx1);
				frmAFP.Show();
			}
			else
			{
				ObvarelMessageBox.Show("该进程已经在关注进程列表中！","提示！",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
		}

		private void barBtnCloseProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Each pass sets pidList to the current item's third sub-item followed by a comma, so
			// after the loop it holds only the last selected item. The trailing comma is then
			// removed before the close request.
			foreach(ListViewItem li in listViewEx1.SelectedItems)
				pidList = li.SubItems[2] +",";
			if(pidList.EndsWith(","))
				pidList = pidList.Remove(pidList.Length-1,1);
			replyinvokeid =MsgTransceiver.Instance.CloseProcessInfo("192.168.6.49",pidList);
		}

		private void barBtnStartProcess_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Sends a start request with a fixed host, path and parameter, and keeps the id for
			// StartProcess.
			replyinvokeid = MsgTransceiver.Instance.StartProcessInfo("192.168.6.122","C:/Documents and Settings/operator/桌面/ipmsg.exe","none");
		}
		private void tabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
		{

			// "show" lets the SNMP show methods reuse their cached tables; the refresh buttons
			// pass "refresh" instead.
			ListViewShow("show");

		}

		private void ListViewShow(string showType)
		{
				
			//判断任务是否分发.如果没有分发，取资源的采集方式；否则取任务的采集方式
			string worksql = "select  a.task_id from conf_task_info a where  a.resid='"+_resid+"' and a.obj_id='"+_obj_id+"'";
			// Looks for the first task of this object that has a conf_task row with isvalid '0';
			// taskdt stays null if none is found. resmess is the resource-level fallback.
			System.Data.DataTable workDt = _dbAgent.ExeQuery(worksql);
			string tasksql = null;
			string community = null;
			System.Data.DataTable taskdt = null;
			if(workDt!=null && workDt.Rows.Count > 0)
			{
				int i=0;
				while(i< workDt.Rows.Count && taskdt == null)
				{
					//判断该任务是否有效
					tasksql = "select a.istemplet,a.isvalid,a.collect_mode from conf_task a where  a.task_id='"+workDt.Rows[i]["task_id"].ToString()+"' and a.isvalid='0'";
					taskdt =_dbAgent.ExeQuery(tasksql);
					if(taskdt.Rows.Count == 0)
					{
						taskdt = null;
					}
					i++;
				}
			}
			string resMessage = "select a.istemplet,a.isvalid,a.collect_mode from conf_task a where a.resid='"+_resid+"' and a.isvalid='0'";
			System.Data.DataTable resmess = _dbAgent.ExeQuery(resMessage);

			// The host is the text starting 7 characters after "SERVER", which skips the word and
			// one separator: "XSERVER_host1" has "SERVER" at index 1, so the text from index 8 on
			// is "host1". Without "SERVER", IndexOf returns -1 and the text starts at index 6.
			string strIp = _obj_id.Substring(_obj_id.IndexOf("SERVER")+7); //ip;
			//获取共同体名
			string commsql = "select  a.community from view_conf_server a where a.id='"+_obj_id+"'";
			System.Data.DataTable comdt = _dbAgent.ExeQuery(commsql);
			// Without a community row the method returns before any tab is filled. All these
			// queries run on every tab change, including for the basic and threshold pages, which
			// no case below handles.
			if(comdt.Rows.Count == 0 )
			{
				return;
			}
			else
			{
				community = comdt.Rows[0][0].ToString();
			}
			// The cases are the pages' places in the designer's order, which InitialView's removal
			// of tabs does not change.
			switch(Array.IndexOf(new DevExpress.XtraTab.XtraTabPage[] {tabNormal, tabPerfTh, tabProcess, tabService, xtraTabPage1}, tabControl.SelectedTabPage))
			{
				// Process page. A template task with collect_mode "1" clears and redraws the list,
				// waits 100 ms and reads by SNMP; mode "2" sends an agent request. A missing or
				// non-template task, or any other mode, falls back to the first resource-level
				// row.
				case 2:
					bool normalShow = true;
					if(taskdt!=null)
					{
						if(taskdt.Rows.Count > 0  )
						{
							if(taskdt.Rows[0]["istemplet"].ToString()=="1" )
							{//采用模板-->根据模板的采集方式显示
								switch(taskdt.Rows[0]["collect_mode"].ToString() )
								{
									case "1":listViewEx1.Items.Clear();
										listViewEx1.BringToFront();
										listViewEx1.Show();
										tabProcess.Refresh();
										tabControl.Refresh();
										System.Threading.Thread.Sleep(100);
										snmpPro(strIp,community, showType);
										normalShow = false;
										break;
									case "2":
										agentPro();
										normalShow = false;
										break;
								}
							}
						}
					}
					if(normalShow)
					{
						if(resmess!=null && resmess.Rows.Count > 0)
						{
							switch(resmess.Rows[0]["collect_mode"].ToString() )
							{
								case "1":snmpPro(strIp,community, showType);
									break;
								case "2":
									agentPro();
									break;
							}
						}
					}						
					break;
				// Service page: the same decision as the process page, ending in snmpServ or
				// agentServ.
				case 3:
					bool normalShowServ = true;
					if(taskdt!=null)
					{
						if(taskdt.Rows.Count > 0  )
						{
							if(taskdt.Rows[0]["istemplet"].ToString()=="1" )
							{//采用模板-->根据模板的采集方式显示
								switch(taskdt.Rows[0]["collect_mode"].ToString() )
								{
									case "1":listViewEx2.Items.Clear();
										listViewEx2.BringToFront();
										listViewEx2.Show();
										tabProcess.Refresh();
										tabControl.Refresh();
										System.Threading.Thread.Sleep(100);
										snmpServ(strIp,community, showType);
										normalShowServ = false;
										break;
									case "2":
										agentServ();
										normalShowServ = false;
										break;
								}
							}
						}
					}
					if(normalShowServ)
					{
						if(resmess!=null && resmess.Rows.Count > 0)
						{
							switch(resmess.Rows[0]["collect_mode"].ToString() )
							{
								case "1":snmpServ(strIp,community, showType);
									break;
								case "2":
									agentServ();
									break;
							}
						}
					}						


					break;
				// Software page: only SNMP mode "1" fills the list; mode "2" does nothing, at
				// either the task or the resource level.
				case 4:
					bool normalShowSoft = true;
					if(taskdt!=null)
					{
						if(taskdt.Rows.Count > 0  )
						{
							if(taskdt.Rows[0]["istemplet"].ToString()=="1" )
							{//采用模板-->根据模板的采集方式显示
								switch(taskdt.Rows[0]["collect_mode"].ToString() )
								{
									case "1":ListViewEx3.Items.Clear();
										ListViewEx3.BringToFront();
										ListViewEx3.Show();
										tabProcess.Refresh();
										tabControl.Refresh();
										System.Threading.Thread.Sleep(100);
										snmpPrograme(strIp,community, showType);
										normalShowSoft = false;
										break;
									case "2":
										normalShowSoft = false;
										break;
								}
							}
						}
					}
					if(normalShowSoft)
					{
						if(resmess!=null && resmess.Rows.Count > 0)
						{
							switch(resmess.Rows[0]["collect_mode"].ToString() )
							{
								case "1":snmpPrograme(strIp,community, showType);
									break;
								case "2":
									break;
							}
						}
					}						


					break;
			}

		}

		//代理方式获得入程信息
		public void agentPro()
		{
			// Reads the object's IP column from view_conf_server, clears the list and sends the
			// agent request. The replies come back through RefProcess, and the returned id is
			// stored in replyinvokeid.
			string sqlAsk = "select * from view_conf_server where id='"+_obj_id+"'";
			System.Data.DataTable aDt = this._dbAgent.ExeQuery(sqlAsk);
			this.listViewEx1.Items.Clear();
			if (aDt.Rows.Count!=0)
			{
				
				this.replyinvokeid =MsgTransceiver.Instance.GetProcessInfo(aDt.Rows[0]["IP"].ToString()); 
			}
		}

		//代理方式获的服务信息
		public void agentServ()
		{
			// Same as agentPro, but asks for all services; the replies reach ReFresh through
			// RefService.
			string sqlAsk = "select * from view_conf_server where id='"+_obj_id+"'";
			System.Data.DataTable aDt = this._dbAgent.ExeQuery(sqlAsk);
			this.listViewEx2.Items.Clear();
			if (aDt.Rows.Count!=0)
			{
				
				this.replyinvokeid = MsgTransceiver.Instance.GetServiceInfo(aDt.Rows[0]["IP"].ToString(),"all");
			}
		}

		//SNMP方式获取进程信息
		public  void snmpPro(string ip,string type, string showType)
		{
			// Invoke runs snmpProgressShow synchronously on the list's owning thread. Nothing
			// happens when the form is disposed or the list has no handle yet.
			if(!this.IsDisposed)
			{
				if (this.listViewEx1.Created)
				{
					this.listViewEx1.Invoke(this.aProressSnmp,new object[]{ip,type,showType});
				}
			}
		}
		public  void snmpPrograme(string ip,string type, string showType)
		{
			// Same as snmpPro, for the software list.
			if(!this.IsDisposed)
			{
				if (this.ListViewEx3.Created)
				{
					this.ListViewEx3.Invoke(this.aProgrameSnmp,new object[]{ip,type,showType});
				}
			}
		}
		//SNMP方式获取服务信息
		public  void snmpServ(string ip,string type, string showType)
		{
			// Same as snmpPro, for the service list.
			if(!this.IsDisposed)
			{
				if (this.listViewEx2.Created)
				{
					this.listViewEx2.Invoke(this.aServicesSnmp,new object[]{ip,type, showType});
				}
			}
		}
		//委托过程
		public delegate void ProressSnmp(string ip,string type, string showType);
		/// <summary>
		/// These signatures match the show methods; the second argument carries the community name
		/// read in ListViewShow.
		/// </summary>
		public delegate void ServicesSnmp(string ip,string type, string showType);
		public delegate void ProgrameSnmp(string ip,string type, string showType);
		public delegate void ReciveRefreshEventhander(SystemServiceInfoEventArgs e);
		public delegate void ReciveRefreshProEventHander(SystemProcessInfoEventArgs e);

		//显示软件信息过程
		private void snmpProgrameShow(string ip,string type, string showType)
		{
			// Pass "refresh" to drop the cache. A cached table is redrawn from columns 1 and 4
			// with a blank middle column. Otherwise the table under aOid is read by SNMP, and it
			// is cached only when it has rows, so an empty result is queried again next time.
			// Exceptions are rethrown to the Invoke caller.
			string aOid = "1.3.6.1.2.1.25.6.3";
			DataTable aSubTree = new System.Data.DataTable();
			ListViewEx3.Items.Clear();
			if(showType == "refresh"){refProgm = null;}		//刷新
			if(refProgm != null)
			{
				aSubTree = refProgm; int ii;
				for(int i = 0;i<aSubTree.Rows.Count;i++ )
				{
					ii = i;
					ListViewEx3.Items.Add(aSubTree.Rows[i][1].ToString());
					ListViewEx3.Items[ii].SubItems.Add(" ");
					ListViewEx3.Items[ii].SubItems.Add(aSubTree.Rows[ii][4].ToString());
				}
				return;
			}
			try
			{
				ObvarelSnmp.ObvarelSnmpMng aSnmp = new ObvarelSnmp.ObvarelSnmpMng(ip, type);
				bool agetTable = aSnmp.GetTableByOID(aOid, ref aSubTree);
				if(aSubTree.Rows.Count>0)
				{
					//依次将软件信息填充到Listview中
					int ii;
					for(int i =0;i<aSubTree.Rows.Count;i++)
					{
						ii = i;
						ListViewEx3.Items.Add(aSubTree.Rows[i][1].ToString());
						ListViewEx3.Items[ii].SubItems.Add(" ");
						ListViewEx3.Items[ii].SubItems.Add(aSubTree.Rows[ii][4].ToString());
					}
					refProgm = aSubTree;
				}

			}
			catch(Exception ee)
			{
				throw ee;
			}
		}

		//显示服务信息过程
		private void snmpServicesShow(string ip,string type, string showType)
		{
					// Same flow as snmpProgrameShow. Column 0 is the name, the description is
					// blank, and column 2 status 1 to 4 maps to text. Any other status adds no
					// sub-item, so that row has one column fewer; the last column is a blank.
					string aOid = "1.3.6.1.4.1.77.1.2.3";
					DataTable aSubTree = new System.Data.DataTable();
					listViewEx2.Items.Clear();
					if(showType == "refresh"){refDtServ2 = null;}		//刷新
					if(refDtServ2 != null)
					{		
						aSubTree = refDtServ2; int ii;
						for(int i1 = 0;i1<aSubTree.Rows.Count;i1++ )
						{
							ii = i1;
							listViewEx2.Items.Add(aSubTree.Rows[i1][0].ToString());
							listViewEx2.Items[ii].SubItems.Add(" ");
							switch(aSubTree.Rows[ii][2].ToString())
							{
								case "1":listViewEx2.Items[ii].SubItems.Add("已启动");break;
								case "2":listViewEx2.Items[ii].SubItems.Add("启动中");break;
								case "3":listViewEx2.Items[ii].SubItems.Add("停止中");break;
								case "4":listViewEx2.Items[ii].SubItems.Add("已停止");break;
								default:break;
							}
							listViewEx2.Items[ii].SubItems.Add(" ");
						}
						return;
					}
					try
					{
						ObvarelSnmp.ObvarelSnmpMng aSnmp = new ObvarelSnmp.ObvarelSnmpMng(ip, type);
						bool agetTable = aSnmp.GetTableByOID(aOid, ref aSubTree);
						if(aSubTree.Rows.Count>0)
						{
							int ii;
							for(int i1 = 0;i1<aSubTree.Rows.Count;i1++ )
							{
								ii = i1;
								listViewEx2.Items.Add(aSubTree.Rows[i1][0].ToString());
								listViewEx2.Items[ii].SubItems.Add(" ");
								switch(aSubTree.Rows[ii][2].ToString())
								{
									case "1":listViewEx2.Items[ii].SubItems.Add("已启动");break;
									case "2":listViewEx2.Items[ii].SubItems.Add("启动中");break;
									case "3":listViewEx2.Items[ii].SubItems.Add("停止中");break;
									case "4":listViewEx2.Items[ii].SubItems.Add("已停止");break;
									default:break;
								}
								listViewEx2.Items[ii].SubItems.Add(" ");

							}
							refDtServ2 = aSubTree;
						}

					}
					catch(Exception ee)
					{
						throw ee;
					}
		}
		//显示进程信息过程
		private void snmpProgressShow(string ip,string type, string showType)
		{
			// Columns 1, 0 and 3 fill name, pid and path. Unlike the software and service
			// versions, the result is cached even when empty, so an empty table is reused until a
			// refresh.
			string aOid = "1.3.6.1.2.1.25.4.2";
			DataTable aSubTree = new System.Data.DataTable();
			listViewEx1.Items.Clear();
			if(showType == "refresh"){refDt2 = null;}		//刷新
			if(refDt2 != null)
			{
				aSubTree = refDt2; int ii;
				for(int i = 0;i<aSubTree.Rows.Count;i++ )
				{
					ii = i;
					listViewEx1.Items.Add(aSubTree.Rows[ii][1].ToString());			//进程名
					listViewEx1.Items[ii].SubItems.Add(aSubTree.Rows[ii][0].ToString());	//进程ID
					listViewEx1.Items[ii].SubItems.Add(aSubTree.Rows[ii][3].ToString());		//进程路径
				}
			}
			else
			{
				try
				{
					ObvarelSnmp.ObvarelSnmpMng aSnmp = new ObvarelSnmp.ObvarelSnmpMng(ip, type);
					bool agetTable = aSnmp.GetTableByOID(aOid, ref aSubTree);
			
					//依次将进程信息填充到Listview中
					int ii;
					for(int i =0;i<aSubTree.Rows.Count;i++)
					{
						ii = i;
						listViewEx1.Items.Add(aSubTree.Rows[ii][1].ToString());
						listViewEx1.Items[ii].SubItems.Add(aSubTree.Rows[ii][0].ToString());
						listViewEx1.Items[ii].SubItems.Add(aSubTree.Rows[ii][3].ToString());
					}
					refDt2 = aSubTree;

				}
				catch(Exception ee)
				{
					throw ee;
				}
			}
		}

		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// All three refresh buttons call ListViewShow with "refresh", which refills only the
			// currently selected page.
			ListViewShow("refresh");
		}

		private void btnServRefresh_Click(object sender, System.EventArgs e)
		{
			ListViewShow("refresh");
		}

		private void btnProgRefresh_Click(object sender, System.EventArgs e)
		{
			ListViewShow("refresh");
		}

		#endregion

}
}

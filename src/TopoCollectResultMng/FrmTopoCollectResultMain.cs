/*
 * Shows collection tasks and their runs, and lets the user confirm or ignore the devices each run
 * found as added, changed or removed. Tasks load into a two-level tree: a task's runs are read
 * from tcData only when that task is first expanded. Selecting a run fills the summary boxes and
 * binds three ArrayLists of EquipItem to the three grids. The per-tab bars and popups change the
 * IsChecked flags or the owning node (Dept) on those shared items. AckEvent and IgnoreEvent send
 * the checked, usable rows to tcData, build a count message from tcData.IpSuccess and IpFailure,
 * rebuild the tree, then refocus the run saved in _taskId and _excuteTime.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using ObvarelCommonSupport;
using ObvarelCommonSupport.NodeTree;
using ObvarelTopoMng.CustomTopo;
using ObvarelGeneralResMng;

namespace LorviRo.TopoCollectResultMng
{
    /// <summary>
    /// 拓扑采集执行报告管理
    /// </summary>
    public class FrmTopoCollectResultMain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Travels in a BarButtonItem.Tag for the view sub-menus that the grid MouseDown handlers
        /// build. res_id holds the view row's equip_type value, obj_id the focused device's
        /// EquipId, and serial the custom_topo_serial value. Because it is a struct, the click
        /// handlers get it back by unboxing the Tag with a direct cast.
        /// </summary>
        struct MenuItemTag
        {
            public string res_id;
            public string obj_id;
            public string serial;
        }

        #region variable

        /// <summary>
        /// Static delegate that collects every handler added through TopoCollectorResult, so it is
        /// shared by all instances of the form. GotoView invokes it with a resource id, an object
        /// id and a view serial when a "locate in view" menu item is clicked. If nothing has
        /// subscribed, it stays null and GotoView does nothing.
        /// </summary>
        private static ObvarelGeneralResMng.SearchCustomTopoHandler l;

        /// <summary>
        /// 任务编号
        /// </summary>
        private string taskId;

        private string nodeId;
        /// <summary>
        /// Created in the constructor before Init runs, and every query and write in the form goes
        /// through it. It also carries state between calls: the write methods leave results in
        /// IpSuccess and IpFailure, and GetOperMessage reads and then empties them.
        /// </summary>
        private TopoCollectData tcData;
        private ToolTip tipTree;

        /// <summary>
        /// Together with _excuteTime, this records the run focused last in
        /// treeTask_FocusedNodeChanged. Init rebuilds the tree after Confirm or Ignore and drops
        /// every node, so these two strings are what SetSelectNode uses to find the same run again.
        /// </summary>
        private string _taskId;
        /// <summary>
        /// Holds the run's StartTime text exactly as AddSub read it from execute_time.
        /// SetSelectNode compares it with string equality, so its format must stay the same as the
        /// value stored on the run entry.
        /// </summary>
        private string _excuteTime;

        /// <summary>
        /// A new instance is put here each time AddSub loads the runs of a task.
        /// </summary>
        ClsTopoCollectOper clClsTopoCollectOper;

        #endregion

        #region controls
        /// <summary>
        /// Owns the toolbar and the three popup menus. The constructor ties each grid to its popup
        /// through SetPopupContextMenu.
        /// </summary>
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnAck;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnIgnore;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.GroupControl grpTaskInfo;
        private DevExpress.XtraEditors.GroupControl grpListTask;
        private System.Windows.Forms.ImageList imageList;

        private DevExpress.XtraEditors.GroupControl grpDesc;
        private DevExpress.XtraEditors.TextEdit txtDeleteNum;
        private DevExpress.XtraEditors.TextEdit txtModifyNum;
        private DevExpress.XtraEditors.TextEdit txtCollector;
        private DevExpress.XtraEditors.TextEdit txtAddNum;
        private DevExpress.XtraEditors.TextEdit txtStopTime;
        private DevExpress.XtraEditors.TextEdit txtStartTime;
        private DevExpress.XtraEditors.LabelControl lblDeleteNum;
        private DevExpress.XtraEditors.LabelControl lblModifyNum;
        private DevExpress.XtraEditors.LabelControl lblAddNum;
        private DevExpress.XtraEditors.LabelControl lblCollector;
        private DevExpress.XtraEditors.LabelControl lblStopTime;
        private DevExpress.XtraEditors.LabelControl lblStartTime;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnRefresh;
        private DevExpress.XtraBars.BarLargeButtonItem barBtnExit;
        /// <summary>
        /// Two levels. Root nodes are tasks whose Tag is the task_id string. Child nodes are runs
        /// whose Tag is a TopoCollectResultEntry. Until a task is expanded, its only child is a
        /// placeholder whose Tag is the string "loading".
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeTask;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColName;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarButtonItem btnAckAdd;
        private DevExpress.XtraBars.BarButtonItem btnIgnoreAdd;
        /// <summary>
        /// The tools submenu in the Add popup. gridAdd_MouseDown enables it only when a row is
        /// focused.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem btnPingAdd;
        private DevExpress.XtraBars.BarButtonItem btnRouterAdd;
        private DevExpress.XtraBars.BarButtonItem btnPackageAnaAdd;
        private DevExpress.XtraBars.BarButtonItem btnAttributeAdd;
        private DevExpress.XtraBars.PopupMenu popupMenuAdd;
        private DevExpress.XtraBars.PopupMenu popupMenuModify;
        private DevExpress.XtraBars.PopupMenu popupMenuDelete;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem btnPingModify;
        private DevExpress.XtraBars.BarButtonItem btnRouterModify;
        private DevExpress.XtraBars.BarButtonItem btnPackAnaModify;
        private DevExpress.XtraBars.BarButtonItem btnAttributeModify;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarButtonItem btnPingDelete;
        private DevExpress.XtraBars.BarButtonItem btnRouterDelete;
        private DevExpress.XtraBars.BarButtonItem btnPackageDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem btnAttributeDelete;
        /// <summary>
        /// Its sub-items are cleared and rebuilt from the database on each right-click in the
        /// Modify grid. Each sub-item locates the device in one view.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem btnUpdateViewModify;
        private DevExpress.XtraBars.BarSubItem btnUpdateViewDelete;
        /// <summary>
        /// Rebuilt on right-click in the Add grid for unusable rows that have an owner. Its
        /// sub-items open a view by serial.
        /// </summary>
        private DevExpress.XtraBars.BarSubItem btnDrawView;
        private DevExpress.XtraTab.XtraTabControl TabControlAll;
        private DevExpress.XtraTab.XtraTabPage PageAdd;
        /// <summary>
        /// Its DataSource is the focused run's AddEquipArray, or a replacement list holding the
        /// same EquipItem objects. Handlers read it back with "as ArrayList", so a null DataSource
        /// reads as "no rows".
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridAdd;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAdd;
        private DevExpress.XtraGrid.Columns.GridColumn colAddChecked;
        /// <summary>
        /// The in-place editor of the IsChecked column. Its CheckedChanged event is routed to
        /// SetCheckBoxNotChange so that unusable rows cannot stay checked.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit AddCheckBox;
        private DevExpress.XtraGrid.Columns.GridColumn colAddObjectName;
        private DevExpress.XtraGrid.Columns.GridColumn colAddIp;
        private DevExpress.XtraGrid.Columns.GridColumn colAddVendor;
        private DevExpress.XtraGrid.Columns.GridColumn coAddlModel;
        private DevExpress.XtraGrid.Columns.GridColumn colAddEquipType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox AddComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn colAddTaskId;
        private DevExpress.XtraGrid.Columns.GridColumn colAddSequence;
        private DevExpress.XtraGrid.Columns.GridColumn colAddEquipId;
        /// <summary>
        /// The operation bar under the Add grid. It raises select-all, invert, reset and
        /// node-changed events, and InitDept fills its node list through AddDeptItem.
        /// </summary>
        private UCOperation ucOperAdd;
        private DevExpress.XtraTab.XtraTabPage PageModify;
        private DevExpress.XtraGrid.GridControl gridModify;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewModify;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyChecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ModifyCheckBox;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyObjectName;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyIp;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyModel;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyEquipType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox ModifyComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyTaskId;
        private DevExpress.XtraGrid.Columns.GridColumn colModifySequence;
        private DevExpress.XtraGrid.Columns.GridColumn colModifyEquipId;
        private UCOperation ucOperModify;
        private DevExpress.XtraTab.XtraTabPage PageDelete;
        private DevExpress.XtraGrid.GridControl gridDelete;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit DeleteCheckBox;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteObjectName;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteIp;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteModel;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteEquipType;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox DeletComboBox;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteTaskId;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteSequence;
        private DevExpress.XtraGrid.Columns.GridColumn colDeleteEquipId;
        /// <summary>
        /// The Delete tab's bar. The constructor hides its node selector and wires no node-changed
        /// handler, which matches CheckDeptSelect: that method checks owners only on added and
        /// changed rows.
        /// </summary>
        private UCOperation ucOperDelete;
        /// <summary>
        /// The "resource ownership" item in the Add popup. gridAdd_MouseDown enables it only when
        /// at least one Add row is checked.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barBtnPropertySet;

        #endregion


        #region FrmTopoCollectResultMain()
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmTopoCollectResultMain()
        {
            // Must run first, because every line below uses controls that it creates.
            InitializeComponent();

            // Assigning an empty ContextMenu to each read-only summary box replaces that editor's
            // default right-click menu with one that has no items.
            this.txtStartTime.ContextMenu = new ContextMenu();
            this.txtStopTime.ContextMenu = new ContextMenu();
            this.txtCollector.ContextMenu = new ContextMenu();

            this.txtAddNum.ContextMenu = new ContextMenu();
            this.txtModifyNum.ContextMenu = new ContextMenu();
            this.txtDeleteNum.ContextMenu = new ContextMenu();

            // Created before Init, which queries it straight away for the node lists and the task
            // list.
            tcData = new TopoCollectData();

            tipTree = new ToolTip();

            // Right-clicking a grid opens its own popup. The MouseDown handlers wired in
            // InitializeComponent set the enabled state and the sub-items of these menus from the
            // focused row.
            this.barManager.SetPopupContextMenu(this.gridAdd, popupMenuAdd);
            this.barManager.SetPopupContextMenu(this.gridModify, popupMenuModify);
            this.barManager.SetPopupContextMenu(this.gridDelete, popupMenuDelete);

            // The Add bar's node selector stays disabled until InitCollectInfo shows a run that
            // has added rows.
            this.ucOperAdd.BtnSelectAll_Click += new EventHandler(ucOperAdd_BtnSelectAll_Click);
            this.ucOperAdd.BtnOpposeSelect_Click += new EventHandler(ucOperAdd_BtnOpposeSelect_Click);
            this.ucOperAdd.BtnReset_Click += new EventHandler(ucOperAdd_BtnReset_Click);
            this.ucOperAdd.Dept_SelectedChange += new EventHandler(ucOperAdd_Dept_SelectedChange);
            this.ucOperAdd.SetDeptEnabled = false;

            this.ucOperModify.BtnReset_Click += new EventHandler(ucOperModify_BtnReset_Click);
            this.ucOperModify.BtnOpposeSelect_Click += new EventHandler(ucOperModify_BtnOpposeSelect_Click);
            this.ucOperModify.BtnSelectAll_Click += new EventHandler(ucOperModify_BtnSelectAll_Click);
            this.ucOperModify.Dept_SelectedChange += new EventHandler(ucOperModify_Dept_SelectedChange);
            this.ucOperModify.SetDeptEnabled = false;

            // The Delete bar gets selection events only. Its node selector is hidden and has no
            // change handler.
            this.ucOperDelete.BtnReset_Click += new EventHandler(ucOperDelete_BtnReset_Click);
            this.ucOperDelete.BtnOpposeSelect_Click += new EventHandler(ucOperDelete_BtnOpposeSelect_Click);
            this.ucOperDelete.BtnSelectAll_Click += new EventHandler(ucOperDelete_BtnSelectAll_Click);
            this.ucOperDelete.SetDeptVisiable = false;

            // Every check edit and combo change, on any of the three grids, goes through
            // SetCheckBoxNotChange for the matching view.
            this.AddCheckBox.CheckedChanged += new EventHandler(AddCheckBox_CheckedChanged);
            this.ModifyCheckBox.CheckedChanged += new EventHandler(ModifyCheckBox_CheckedChanged);
            this.DeleteCheckBox.CheckedChanged += new EventHandler(DeleteCheckBox_CheckedChanged);

            this.AddComboBox.SelectedIndexChanged += new EventHandler(AddComboBox_SelectedIndexChanged);
            this.ModifyComboBox.SelectedIndexChanged += new EventHandler(ModifyComboBox_SelectedIndexChanged);
            this.DeletComboBox.SelectedIndexChanged += new EventHandler(DeletComboBox_SelectedIndexChanged);

            // BeforeExpand is the only place where a task's runs are read and turned into child
            // nodes.
            this.treeTask.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(treeTask_BeforeExpand);

            // Fills the node lists and the task tree, then focuses the first task.
            Init();
        }
        #endregion

        #region 事件 TopoCollectorResult
        /// <summary>
        /// 事件
        /// </summary>
        public static event ObvarelGeneralResMng.SearchCustomTopoHandler TopoCollectorResult
        {
            // On a static accessor, Synchronized takes a lock on the type. Concurrent adds and
            // removes then cannot lose a handler while the delegates are being combined into the
            // shared field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                l += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                l -= value;
            }
        }
        #endregion

        #region 方法 SetSelectNode()

        /// <summary>
        /// Focuses the run whose StartTime text equals strTime, under the task whose Tag equals
        /// strTaskId. It collapses the tree first, so on empty arguments, or when nothing matches,
        /// the tree is left collapsed and the focus is wherever Init left it. Only the first
        /// matching task and run are used. For example, strTaskId "7" matches a root node whose Tag
        /// is "7", and then the first child whose entry StartTime equals strTime gets the focus.
        /// </summary>
        public void SetSelectNode(string strTaskId, string strTime)
        {
            // Child run nodes exist only after a task has been expanded, so the matching task is
            // expanded (BeforeExpand loads its runs) before they are looked through.
            treeTask.CollapseAll();

            if (string.IsNullOrEmpty(strTaskId) || string.IsNullOrEmpty(strTime))
                return;

            for (int i = 0; i < treeTask.Nodes.Count; i++)
            {
                TreeListNode ParentNode = treeTask.Nodes[i];

                // Root Tags are the task_id strings set by InitTreeTask. Child nodes never match
                // here because the loop walks only the top-level nodes.
                if (ParentNode.Tag != null && ParentNode.Tag.ToString() == strTaskId)
                {
                    string time = "";

                    int type = 0;
                    try
                    {
                        time = strTime;
                        type = 1;
                    }
                    catch (Exception ex)
                    {
                        type = -1;
                        Console.WriteLine(ex.Message);
                    }
                    if (type < 0)
                        continue;

                    ParentNode.Expanded = true;
                    for (int j = 0; j < ParentNode.Nodes.Count; j++)
                    {
                        TreeListNode node = ParentNode.Nodes[j];
                        if (node.Tag != null)
                        {
                            TopoCollectResultEntry data = node.Tag as TopoCollectResultEntry;
                            // The placeholder child has a string Tag, so the "as" cast gives null
                            // and that node is skipped. A run matches only if its StartTime text
                            // is identical, character for character, to the time that was passed
                            // in.
                            if (data != null && data.StartTime.Equals(time))
                            {
                                // Setting FocusedNode raises FocusedNodeChanged, which fills the
                                // summary boxes and grids for this run.
                                treeTask.FocusedNode = treeTask.Nodes[i].Nodes[j];
                                return;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region 方法 Init()

        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Init()
        {
            // Called by the constructor and again after each Confirm or Ignore. It reloads the
            // node lists and the task tree, then focuses the first task. Because that node is a
            // root, FocusedNodeChanged finds no run entry and clears the right-hand panel. Finally
            // it switches back to the Add tab.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            InitDept();
            InitTreeTask();

            if (this.treeTask.Nodes.Count > 0)
            {
                this.treeTask.FocusedNode = treeTask.Nodes[0];
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            TabControlAll.SelectedTabPageIndex = 0;
        }
        #endregion

        #region 方法 InitDept()

        /// <summary>
        /// 初始化下拉框
        /// </summary>
        private void InitDept()
        {
            // Rebuilds the three grid combo lists and feeds the Add and Modify bars from the same
            // query. Each row gives a ComboBoxItem whose Text is user_label and whose Tag and
            // Value are node_id. The bars' own lists are not cleared here, so what happens when
            // they receive the items again depends on AddDeptItem. An empty or null table leaves
            // all three combo lists empty.
            AddComboBox.Items.Clear();
            ModifyComboBox.Items.Clear();
            DeletComboBox.Items.Clear();

            DataTable dt = tcData.GetTopoNodeInfo();

            if (dt != null && dt.Rows.Count > 0)
            {
                ComboBoxItem item = new ComboBoxItem();

                ComboBoxItem item2 = new ComboBoxItem();

                ComboBoxItem item3 = new ComboBoxItem();

                foreach (DataRow dr in dt.Rows)
                {
                    // A separate item is made for each list, so the three combos never share one
                    // item object.
                    item = new ComboBoxItem();
                    item.Text = dr["user_label"].ToString();
                    item.Tag = dr["node_id"].ToString();
                    item.Value = dr["node_id"].ToString();
                    AddComboBox.Items.Add(item);

                    this.ucOperAdd.AddDeptItem = item;

                    item2 = new ComboBoxItem();
                    item2.Text = dr["user_label"].ToString();
                    item2.Tag = dr["node_id"].ToString();
                    item2.Value = dr["node_id"].ToString();
                    ModifyComboBox.Items.Add(item2);

                    this.ucOperModify.AddDeptItem = item2;

                    item3 = new ComboBoxItem();
                    item3.Text = dr["user_label"].ToString();
                    item3.Tag = dr["node_id"].ToString();
                    item3.Value = dr["node_id"].ToString();
                    DeletComboBox.Items.Add(item3);
                }
            }
        }

        #endregion

        #region 方法 InitTreeTask()

        /// <summary>
        /// 初始化任务列表
        /// </summary>
        private void InitTreeTask()
        {
            // Clears the tree and adds one root per task row, showing task_name with task_id in
            // Tag. Each root gets a single "loading" child. That child makes the node expandable,
            // so the first expand raises BeforeExpand, which swaps the placeholder for the real
            // runs. With no task rows, the tree is left empty.
            treeTask.Nodes.Clear();

            DataTable DtTask = tcData.GetTaskInfo();

            if (DtTask != null && DtTask.Rows.Count > 0)
            {
                TreeListNode ParentNode;
                TreeListNode node;

                foreach (DataRow dr in DtTask.Rows)
                {
                    ParentNode = treeTask.AppendNode(new object[] { dr["task_name"].ToString() }, -1);
                    ParentNode.Tag = dr["task_id"].ToString();

                    node = treeTask.AppendNode(new object[] { "loading" }, ParentNode);
                    // BeforeExpand tests for exactly this Tag string, so the two literals must
                    // match.
                    node.Tag = "loading";
                }
            }
        }

        #endregion

        #region 方法 AddSub(string strTaskId, TreeListNode parentNode)

        /// <summary>
        /// Loads the runs of one task. It reads the full collect and equipment tables, keeps the
        /// collect rows of this task sorted by execute_time, and builds one TopoCollectResultEntry
        /// per run. Each equipment row with the same task_id and execute_time becomes an EquipItem
        /// placed in the add, modify or delete list by oper_type. One child node per run is then
        /// appended, in execute_time order. Each device also costs one GetEquipDept query.
        /// </summary>
        private void AddSub(string strTaskId, TreeListNode parentNode)
        {
            DataTable dtCollect = tcData.GetCollectInfo();
            DataTable DtEquip = tcData.GetEquipInfo();

            clClsTopoCollectOper = new ClsTopoCollectOper();

            // The filter and the sort are DataTable expressions. The sort key orders the child
            // nodes, so earlier execute_time values appear first.
            DataRow[] drsCollect = dtCollect.Select("task_id='" + strTaskId + "'", "execute_time");

            TopoCollectResultEntry tcEntry;

            for (int Index = 0; Index < drsCollect.Length; ++Index)
            {
                tcEntry = new TopoCollectResultEntry();
                tcEntry.TaskId = strTaskId;
                tcEntry.StartTime = drsCollect[Index]["execute_time"].ToString();
                tcEntry.StopTime = drsCollect[Index]["finish_time"].ToString();
                tcEntry.Collector = drsCollect[Index]["operator"].ToString();
                // A DBNull count becomes 0, and anything else goes through Convert.ToInt32. These
                // summary numbers come from the run row itself and are not counted from the lists
                // built below, so a summary box can show a different number from its grid's row
                // count.
                tcEntry.AddEquipNum = Convert.ToInt32(drsCollect[Index]["add_deceive_sum"] == DBNull.Value ? 0 : drsCollect[Index]["add_deceive_sum"]);
                tcEntry.ModifyEquipNum = Convert.ToInt32(drsCollect[Index]["update_deceive_sum"] == DBNull.Value ? 0 : drsCollect[Index]["update_deceive_sum"]);
                tcEntry.DeleteEquipNum = Convert.ToInt32(drsCollect[Index]["delete_deceive_sum"] == DBNull.Value ? 0 : drsCollect[Index]["delete_deceive_sum"]);

                // Devices are tied to a run by the execute_time text as well as the task id, so
                // both must match exactly.
                DataRow[] drsEquip = DtEquip.Select("task_id='" + strTaskId + "' AND  execute_time='" + drsCollect[Index]["execute_time"].ToString() + "'", null);

                ArrayList addArray = new ArrayList();
                ArrayList modifyArray = new ArrayList();
                ArrayList deleteArray = new ArrayList();
                EquipItem equip;

                for (int i = 0; i < drsEquip.Length; i++)
                {
                    equip = new EquipItem();
                    equip.TaskId = drsEquip[i]["task_id"].ToString();
                    equip.excuteTime = drsEquip[i]["execute_time"].ToString();
                    equip.EquipId = drsEquip[i]["device_id"].ToString();
                    // Only "y" in either case marks a device as usable. Any other value, including
                    // an empty one, greys the row, keeps it unchecked and keeps it out of Confirm
                    // and Ignore.
                    equip.IsUsing = drsEquip[i]["useable_flag"].ToString().ToLower() == "y" ? true : false;
                    equip.EquipUserLabel = drsEquip[i]["elem_label"].ToString();
                    equip.Oper = drsEquip[i]["oper_type"].ToString();
                    equip.IP = drsEquip[i]["ip"].ToString();
                    equip.EquipType = drsEquip[i]["equip_type"].ToString();
                    equip.Vendor = drsEquip[i]["vendor"].ToString();
                    equip.Model = drsEquip[i]["model"].ToString();

                    // Only the first returned row sets the owner, taking its property column as
                    // the Tag and Value. If no row comes back, Dept keeps whatever EquipItem gives
                    // it by default.
                    DataTable dtEquipDept = tcData.GetEquipDept(drsEquip[i]["device_id"].ToString(), drsEquip[i]["equip_type"].ToString());

                    if (dtEquipDept != null && dtEquipDept.Rows.Count > 0)
                    {
                        ComboBoxItem item = new ComboBoxItem();
                        item.Text = dtEquipDept.Rows[0]["user_label"].ToString();
                        item.Tag = dtEquipDept.Rows[0]["property"].ToString();
                        item.Value = dtEquipDept.Rows[0]["property"].ToString();
                        equip.Dept = item;
                    }

                    // The match is exact and case-sensitive. A device whose oper_type is anything
                    // other than "add", "update" or "delete" appears in none of the three grids.
                    switch (equip.Oper)
                    {
                        case "add":
                            addArray.Add(equip);
                            break;
                        case "update":
                            modifyArray.Add(equip);
                            break;
                        case "delete":
                            deleteArray.Add(equip);
                            break;
                        default:
                            break;
                    }
                }
                // The lists are assigned even when empty, so a loaded run always hands
                // InitCollectInfo a list with a Count rather than null.
                tcEntry.AddEquipArray = addArray;
                tcEntry.ModifyEquipArray = modifyArray;
                tcEntry.DeleteEquipArray = deleteArray;

                string text = tcEntry.StartTime;
                TreeListNode node = treeTask.AppendNode(new object[] { text }, parentNode);
                // SetSelectNode and treeTask_FocusedNodeChanged both read this entry back from the
                // Tag.
                node.Tag = tcEntry;
            }
        }

        #endregion

        #region 方法 treeTask_BeforeExpand(object sender, BeforeExpandEventArgs e)

        /// <summary>
        /// 节点预展开事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeTask_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            // Loads children only for root nodes whose sole child is the "loading" placeholder. A
            // task that was already expanded is not reloaded on later expands. Only Init or
            // Refresh, which rebuild the tree, bring the placeholder back. The placeholder is
            // removed before AddSub so that it does not remain among the run nodes.
            if (e.Node.ParentNode == null && e.Node.Tag != null)
            {
                if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag != null && e.Node.Nodes[0].Tag.ToString() == "loading")
                {
                    e.Node.Nodes.Clear();
                    string strTaskId = e.Node.Tag.ToString();
                    AddSub(strTaskId, e.Node);
                }
            }
        }

        #endregion

        #region 方法 InitCollectInfo(TopoCollectResultEntry item)

        /// <summary>
        /// 初始化右边table页内容
        /// </summary>
        /// <param name="item">数据</param>
        private void InitCollectInfo(TopoCollectResultEntry item)
        {
            // Shows one run. It copies the summary fields into the text boxes and binds each grid
            // to that run's list. Setting null first makes each grid drop its old binding before
            // it takes the list. A null entry clears the whole panel instead.
            if (item != null)
            {
                txtStartTime.Text = item.StartTime;
                txtStopTime.Text = item.StopTime;
                txtCollector.Text = item.Collector;
                txtAddNum.Text = item.AddEquipNum.ToString();
                txtModifyNum.Text = item.ModifyEquipNum.ToString();
                txtDeleteNum.Text = item.DeleteEquipNum.ToString();

                gridAdd.DataSource = null;
                gridAdd.DataSource = item.AddEquipArray;

                gridModify.DataSource = null;
                gridModify.DataSource = item.ModifyEquipArray;

                gridDelete.DataSource = null;
                gridDelete.DataSource = item.DeleteEquipArray;


                // The Add bar's node selector is enabled only when there are added rows. The focus
                // goes to row 0 and then to -1, so no row starts out focused, and GetItem and the
                // right-click menus report nothing selected until a row is clicked.
                if (item.AddEquipArray != null && item.AddEquipArray.Count > 0)
                {
                    gridViewAdd.FocusedRowHandle = 0;
                    this.ucOperAdd.SetDeptEnabled = true;
                    gridViewAdd.FocusedRowHandle = -1;
                }
                else
                {
                    this.ucOperAdd.SetDeptEnabled = false;
                }

                // The same rule applies to the Modify bar. The Delete grid has no node selector to
                // enable.
                if (item.ModifyEquipArray != null && item.ModifyEquipArray.Count > 0)
                {
                    gridViewModify.FocusedRowHandle = 0;
                    this.ucOperModify.SetDeptEnabled = true;
                    gridViewModify.FocusedRowHandle = -1;
                }
                else
                {
                    this.ucOperModify.SetDeptEnabled = false;
                }
            }
            else
            {
                ClearInfo();
            }
        }

        #endregion

        #region 方法 ClearInfo()

        /// <summary>
        /// 清空  
        /// </summary>
        private void ClearInfo()
        {
            // Blanks the summary, unbinds all three grids and disables the two visible node
            // selectors. Called when no run is focused or when the focused node has no run entry.
            txtStartTime.Text = "";
            txtStopTime.Text = "";
            txtCollector.Text = "";
            txtAddNum.Text = "";
            txtModifyNum.Text = "";
            txtDeleteNum.Text = "";

            gridAdd.DataSource = null;
            gridModify.DataSource = null;
            gridDelete.DataSource = null;
            this.ucOperAdd.SetDeptEnabled = false;
            this.ucOperModify.SetDeptEnabled = false;
        }

        #endregion

        #region 方法 SetNullDept()

        /// <summary>
        /// 设置默认（请选择所属部门）
        /// </summary>
        /// <returns>对象 ComboBoxItem</returns>
        private ComboBoxItem SetNullDept()
        {
            // The empty Value is what CheckDeptSelect and the node-changed handlers treat as "no
            // node chosen".
            return new ComboBoxItem() { Text = "请选择归属结点", Tag = "", Value = "" };
        }

        #endregion

        #region 方法 SetCheckBoxNotChange(GridView gridView)

        /// <summary>
        /// 设置显示的checkbox中isUsing为false的,严格设置的checkbox不可编辑
        /// </summary>
        /// <param name="gridView">表格对象</param>
        private void SetCheckBoxNotChange(ref GridView gridView)
        {
            // Moving the focus off the row and back ends any in-place edit on it, so the checkbox
            // value reaches the EquipItem before it is read. With no focused row, the method stops
            // after that. If the row is unusable, its check is cleared again, so a greyed row
            // cannot stay ticked.
            int rowIndex = gridView.FocusedRowHandle;

            gridView.FocusedRowHandle = -1;
            gridView.FocusedRowHandle = rowIndex;

            if (rowIndex < 0)
                return;

            EquipItem temp = gridView.GetRow(rowIndex) as EquipItem;

            if (!temp.IsUsing)
            {
                temp.IsChecked = false;

                if (string.IsNullOrEmpty(temp.Dept.Value))
                {

                }
            }
        }

        #endregion

        #region 方法 GetOperMessage(ref string messageSuccess, ref string messageFailure, string oper)
        /// <summary>
        /// 获取新增、修改、删除的确认和忽略结果信息
        /// </summary>
        /// <param name="messageSuccess">确认的结果信息</param>
        /// <param name="messageFailure">忽略的结果信息</param>
        /// <param name="oper">新增、修改、删除</param>
        private void GetOperMessage(ref string messageSuccess, ref string messageFailure, string oper)
        {
            // IpSuccess and IpFailure are ";"-separated strings, and the count is the number of
            // pieces after the split. For example, "a;b" splits into 2, which appends "2个" plus
            // the category plus "设备，" to the message. Both strings are emptied afterwards, so the
            // method must be called once after each category's write loop and before the next loop
            // starts. Otherwise one category's results would be counted again under the next.
            if (!string.IsNullOrEmpty(tcData.IpSuccess))
            {
                messageSuccess += tcData.IpSuccess.Split(';').Length.ToString() + "个" + oper + "设备，";
            }

            if (!string.IsNullOrEmpty(tcData.IpFailure))
            {
                string[] templst = tcData.IpFailure.Split(';');
                messageFailure += templst.Length.ToString() + "个" + oper + "设备，";
            }

            tcData.IpSuccess = "";
            tcData.IpFailure = "";
        }
        #endregion

        #region 方法 SelectAll(ref ArrayList al)

        /// <summary>
        /// 全部选中
        /// </summary>
        /// <param name="al">对象 ArrayList</param>
        private void SelectAll(ref ArrayList al)
        {
            // Checks every usable row and unchecks every unusable one, then hands back a new list
            // holding the same EquipItem objects. The caller assigns that new list as DataSource,
            // so the grid binds a different list object and reloads its rows. The items are shared
            // with the run entry in the tree, so the checks remain on that entry as well. A null
            // or empty list is left unchanged.
            if (al != null && al.Count > 0)
            {
                EquipItem item;
                ArrayList readerArray = new ArrayList();

                for (int i = 0; i < al.Count; i++)
                {
                    item = al[i] as EquipItem;

                    if (!item.IsUsing)
                    {
                        item.IsChecked = false;
                    }
                    else
                    {
                        item.IsChecked = true;
                    }

                    readerArray.Add(item);
                }
                al = readerArray;
            }
        }
        #endregion

        #region 方法 OpposeSelect(ref ArrayList al)

        /// <summary>
        /// 反向选择
        /// </summary>
        /// <param name="al">对象 ArrayList</param>
        private void OpposeSelect(ref ArrayList al)
        {
            // Flips IsChecked on usable rows only and forces unusable rows to false. For example,
            // three usable rows that are [checked, unchecked, checked] become [unchecked, checked,
            // unchecked]. The result is returned in a new list, as in SelectAll.
            if (al != null && al.Count > 0)
            {
                EquipItem item;
                ArrayList readerArray = new ArrayList();

                for (int i = 0; i < al.Count; i++)
                {
                    item = al[i] as EquipItem;

                    if (!item.IsUsing)
                    {
                        item.IsChecked = false;
                    }
                    else
                    {
                        item.IsChecked = !item.IsChecked;
                    }

                    readerArray.Add(item);
                }
                al = readerArray;
            }
        }
        #endregion

        #region 方法 Reset(ref ArrayList al)

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="al">对象 ArrayList</param>
        private void Reset(ref ArrayList al)
        {
            // Unchecks every row, whether or not it is usable, and returns the items in a new list
            // so the grid rebinds.
            if (al != null && al.Count > 0)
            {
                EquipItem item;
                ArrayList readerArray = new ArrayList();

                for (int i = 0; i < al.Count; i++)
                {
                    item = al[i] as EquipItem;

                    item.IsChecked = false;

                    readerArray.Add(item);
                }
                al = readerArray;

            }
        }
        #endregion

        #region 方法 IgnoreEvent()

        /// <summary>
        /// 忽略按鈕事件
        /// </summary>
        private void IgnoreEvent()
        {
            // Requires at least one checked row in any grid and a confirmation from the user. It
            // then calls UpdateUsable for every row that is both checked and usable, one category
            // at a time, and after each category that has rows it collects that category's counts
            // through GetOperMessage. Without any bound lists, or without a checked row, it warns
            // and writes nothing.
            ArrayList addArray = gridAdd.DataSource as ArrayList;
            ArrayList modifyArray = gridModify.DataSource as ArrayList;
            ArrayList deleteArray = gridDelete.DataSource as ArrayList;

            bool flag = false;

            if (addArray != null || modifyArray != null || deleteArray != null)
            {
                if (!flag && addArray != null)
                {
                    for (int i = 0; i < addArray.Count; i++)
                    {
                        if (((EquipItem)addArray[i]).IsChecked)
                        {
                            flag = true;
                            break;
                        }
                    }
                }

                if (!flag && modifyArray != null)
                {
                    for (int i = 0; i < modifyArray.Count; i++)
                    {
                        if (((EquipItem)modifyArray[i]).IsChecked)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (!flag && deleteArray != null)
                {
                    for (int i = 0; i < deleteArray.Count; i++)
                    {
                        if (((EquipItem)deleteArray[i]).IsChecked)
                        {
                            flag = true;
                            break;
                        }
                    }
                }

                if (!flag)
                {
                    ClsTopoCollectOper.ShowMessage("请先选择要操作的设备！", MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                ClsTopoCollectOper.ShowMessage("请先选择要操作的设备！", MessageBoxIcon.Warning);
                return;
            }

            if (ObvarelMessageBox.Show("确定要忽略选中的设备吗？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            EquipItem item;

            string messageSuccess = "忽略成功 ";
            string messageFailure = "忽略失败 ";

            // A category with an empty or unbound list adds no text to either message.
            if (addArray != null && addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    item = addArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        tcData.UpdateUsable(item.TaskId, item.EquipId, item.Oper, item.IP);
                    }
                }
                GetOperMessage(ref messageSuccess, ref messageFailure, "新增");
            }

            if (modifyArray != null && modifyArray.Count > 0)
            {
                for (int i = 0; i < modifyArray.Count; i++)
                {
                    item = modifyArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        tcData.UpdateUsable(item.TaskId, item.EquipId, item.Oper, item.IP);
                    }
                }
                GetOperMessage(ref messageSuccess, ref messageFailure, "变更");
            }

            if (deleteArray != null && deleteArray.Count > 0)
            {
                for (int i = 0; i < deleteArray.Count; i++)
                {
                    item = deleteArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        tcData.UpdateUsable(item.TaskId, item.EquipId, item.Oper, item.IP);
                    }
                }
                GetOperMessage(ref messageSuccess, ref messageFailure, "删减");
            }


            this.Cursor = System.Windows.Forms.Cursors.Default;

            // The failure text is unchanged only if no category reported a failure. If any did,
            // only the failure message is shown and the success counts are dropped. The last
            // character of the message, the trailing "，", is swapped for the ending mark. For
            // example, "忽略成功 2个新增设备，" becomes "忽略成功 2个新增设备！". With no counts at all, the trailing
            // space is trimmed instead.
            if (messageFailure.Replace("忽略失败 ", "") == "")
            {
                ClsTopoCollectOper.ShowMessage("" + messageSuccess.Substring(0, messageSuccess.Length - 1) + "！", System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                ClsTopoCollectOper.ShowMessage("" + messageFailure.Substring(0, messageFailure.Length - 1) + "。", System.Windows.Forms.MessageBoxIcon.Information);
            }

            // Init rebuilds the tree from the database and discards all loaded runs. SetSelectNode
            // then reopens the task and focuses the run saved before the write, so the grids show
            // the reloaded state.
            Init();
            SetSelectNode(_taskId, _excuteTime);
        }

        #endregion

        #region 方法 AckEvent()

        /// <summary>
        /// 确认按鈕事件
        /// </summary>
        private void AckEvent()
        {
            // Has the same guard and the same confirmation as IgnoreEvent, then runs
            // CheckDeptSelect. Each checked, usable row gets its SQL from GetSql, keyed by task,
            // run time and device. That SQL is applied through UpdateSql with the row's owner
            // Value and an action label. Only when UpdateSql returns true is UpdateUsable called
            // for the row. Results are reported and the run is refocused as in IgnoreEvent.
            ArrayList addArray = gridAdd.DataSource as ArrayList;
            ArrayList modifyArray = gridModify.DataSource as ArrayList;
            ArrayList deleteArray = gridDelete.DataSource as ArrayList;

            bool flag = false;

            #region flag的携带 判断条件

            if (addArray != null || modifyArray != null || deleteArray != null)
            {
                if (!flag && addArray != null)
                {
                    for (int i = 0; i < addArray.Count; i++)
                    {
                        if (((EquipItem)addArray[i]).IsChecked)
                        {
                            flag = true;
                            break;
                        }
                    }
                }

                if (!flag && modifyArray != null)
                {
                    for (int i = 0; i < modifyArray.Count; i++)
                    {
                        if (((EquipItem)modifyArray[i]).IsChecked)
                        {
                            flag = true;
                            break;
                        }
                    }
                }
                if (!flag && deleteArray != null)
                {
                    for (int i = 0; i < deleteArray.Count; i++)
                    {
                        if (((EquipItem)deleteArray[i]).IsChecked)
                        {
                            flag = true;
                            break;
                        }
                    }
                }

                if (!flag)
                {
                    ClsTopoCollectOper.ShowMessage("请先选择要操作的设备！", MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                ClsTopoCollectOper.ShowMessage("请先选择要操作的设备！", MessageBoxIcon.Warning);
                return;
            }

            #endregion

            if (ObvarelMessageBox.Show("确定要确认选中的设备吗？", "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // This check runs after the confirmation prompt, so a missing owner is reported only
            // once the user has agreed. When it fails, nothing has been written yet.
            if (!CheckDeptSelect())
                return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            EquipItem item;

            string messageSuccess = "确认成功 ";
            string messageFailure = "确认失败 ";

            if (addArray != null && addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    item = addArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        string[] strSql = tcData.GetSql(item.TaskId, item.excuteTime, item.EquipId);
                        bool result = tcData.UpdateSql(strSql, item.EquipId, item.Dept.Value, "添加", item.EquipType, item.IP);
                        if (result)
                        {
                            tcData.UpdateUsable(item.TaskId, item.EquipId, item.Oper, item.IP);
                        }
                    }
                }
                GetOperMessage(ref messageSuccess, ref messageFailure, "新增");
            }

            if (modifyArray != null && modifyArray.Count > 0)
            {
                for (int i = 0; i < modifyArray.Count; i++)
                {
                    item = modifyArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        string[] strSql = tcData.GetSql(item.TaskId, item.excuteTime, item.EquipId);
                        bool result = tcData.UpdateSql(strSql, item.EquipId, item.Dept.Value, "修改", item.EquipType, item.IP);
                        if (result)
                        {
                            tcData.UpdateUsable(item.TaskId, item.EquipId, item.Oper, item.IP);
                        }
                    }
                }
                GetOperMessage(ref messageSuccess, ref messageFailure, "变更");
            }

            if (deleteArray != null && deleteArray.Count > 0)
            {
                for (int i = 0; i < deleteArray.Count; i++)
                {
                    item = deleteArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        string[] strSql = tcData.GetSql(item.TaskId, item.excuteTime, item.EquipId);
                        // Removed devices pass an empty string where the other two categories pass
                        // the device id, and they take the action label for deletion.
                        bool result = tcData.UpdateSql(strSql, "", item.Dept.Value, "删除", item.EquipType, item.IP);
                        if (result)
                        {
                            tcData.UpdateUsable(item.TaskId, item.EquipId, item.Oper, item.IP);
                        }
                    }
                }
                GetOperMessage(ref messageSuccess, ref messageFailure, "删减");
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;

            if (messageFailure.Replace("确认失败 ", "") == "")
            {
                ClsTopoCollectOper.ShowMessage("" + messageSuccess.Substring(0, messageSuccess.Length - 1) + "！", System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                ClsTopoCollectOper.ShowMessage("" + messageFailure.Substring(0, messageFailure.Length - 1) + "。", System.Windows.Forms.MessageBoxIcon.Information);
            }

            Init();
            SetSelectNode(_taskId, _excuteTime);
        }

        #endregion

        #region 方法 CheckDeptSelect()

        /// <summary>
        /// 检查是否已经选择节点
        /// </summary>
        /// <returns>是否已经选择节点</returns>
        private bool CheckDeptSelect()
        {
            // Scans the added rows and then the changed rows. The first checked, usable row whose
            // owner Value is null or empty stops the scan with a warning naming its IP, so only
            // one missing owner is reported at a time. Removed rows are not checked. An empty or
            // unbound list passes.
            ArrayList addArray = gridAdd.DataSource as ArrayList;
            ArrayList modifyArray = gridModify.DataSource as ArrayList;

            string ipStr;
            EquipItem item;
            ComboBoxItem cbbItem;

            if (addArray != null && addArray.Count > 0)
            {
                for (int i = 0; i < addArray.Count; i++)
                {
                    item = addArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        cbbItem = item.Dept;
                        if (string.IsNullOrEmpty(cbbItem.Value))
                        {
                            ipStr = "请选择IP为 " + item.IP + " 的设备的归属节点！";
                            ClsTopoCollectOper.ShowMessage(ipStr, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }

            if (modifyArray != null && modifyArray.Count > 0)
            {
                for (int i = 0; i < modifyArray.Count; i++)
                {
                    item = modifyArray[i] as EquipItem;
                    if (item.IsChecked && item.IsUsing)
                    {
                        cbbItem = item.Dept;
                        if (string.IsNullOrEmpty(cbbItem.Value))
                        {
                            ipStr = "请选择IP为 " + item.IP + " 的设备的归属节点！";
                            ClsTopoCollectOper.ShowMessage(ipStr, MessageBoxIcon.Warning);
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        #endregion

        #region 方法 PingEvent(string ip)

        /// <summary>
        /// ping按鈕事件
        /// </summary>
        /// <param name="ip">ip</param>
        private void PingEvent(string ip)
        {
            // Opens the shared ping tool for the given address. The route-trace and packet-delay
            // wrappers below follow the same pattern with their own tools.
            ClsCommonFun.ShowEPingTool(ip);
        }

        #endregion

        #region 方法 RouterDetect(string ip)

        /// <summary>
        /// 路由探测按鈕事件
        /// </summary>
        /// <param name="ip">ip</param>
        private void RouterDetect(string ip)
        {
            ClsCommonFun.ShowTraceRTTool(ip);
        }

        #endregion

        #region 方法 PackageAnalyse(string ip)

        /// <summary>
        /// 包时延分析事件
        /// </summary>
        /// <param name="ip">ip</param>
        private void PackageAnalyse(string ip)
        {
            ClsCommonFun.ShowPDRelationTool(ip);
        }

        #endregion

        #region 方法 ShowAttribute(string equipId)
        /// <summary>
        /// 属性
        /// </summary>
        /// <param name="equipId">设备编号</param>
        private void ShowAttribute(string equipId)
        {
            // Looks up the resource id of the device and does nothing if none is found. It builds
            // a request string of the form "RESID=" plus that id, "$$id:" and the device id, and
            // passes it to the general interface. The returned object is cast to a Form and shown
            // without blocking. Any exception, including a null or non-Form result, is written to
            // the console and swallowed.
            try
            {
                string residid = tcData.GetResidByObjid(equipId);

                if (string.IsNullOrEmpty(residid))
                    return;

                string m_StringObjId = equipId;
                string moStr = string.Format("RESID={0}$$id:{1}", residid, m_StringObjId);
                object outobj = null;
                string errmsg = null;
                ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[1].FunGeneralInterface("", 17, moStr, out outobj, out errmsg);
                Form subForm = (Form)outobj;
                subForm.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 绘制视图
        /// </summary>
        /// <param name="serial"></param>
        private void DrawView(string serial)
        {
            // An empty serial does nothing. Otherwise a new CustomTopoView opens the view with
            // that serial. Errors go to the console only, so the menu click fails silently.
            if (string.IsNullOrEmpty(serial))
                return;

            CustomTopoView frm = new CustomTopoView();

            try
            {
                frm.OnOpenAppCustomTopoViewBySerial(serial);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 定位到视图
        /// </summary>
        /// <param name="resId"></param>
        /// <param name="objId"></param>
        /// <param name="serial"></param>
        private void GotoView(string resId, string objId, string serial)
        {
            // All three ids must be non-empty. If any handler has been added through
            // TopoCollectorResult, it receives the ids and this form is then minimized. With no
            // subscriber, the click does nothing and the form stays as it is.
            if (string.IsNullOrEmpty(objId) || string.IsNullOrEmpty(resId) || string.IsNullOrEmpty(serial))
                return;

            try
            {
                if (l != null)
                {
                    l(resId, objId, serial);

                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        #region 方法 GetItem(GridView gridView)

        /// <summary>
        /// 根据gridview获取要操作的EquipItem
        /// </summary>
        /// <param name="gridView">gridView对象</param>
        /// <returns>EquipItem</returns>
        private EquipItem GetItem(GridView gridView)
        {
            // Returns the EquipItem of the focused row, or null after warning the user. A negative
            // handle, such as the -1 that InitCollectInfo leaves, counts as no selection.
            EquipItem item = null;
            int rowIndex = gridView.FocusedRowHandle;

            if (rowIndex >= 0)
            {
                item = gridView.GetRow(rowIndex) as EquipItem;
            }

            if (item == null)
            {
                ClsTopoCollectOper.ShowMessage("请先选择要操作的设备！", MessageBoxIcon.Warning);
            }

            return item;
        }
        #endregion

        #region 方法 SetDept(GridControl grid, GridView gridView, ComboBoxItem cbbItem)
        /// <summary>
        /// 设置部门
        /// </summary>
        /// <param name="grid">表格对象</param>
        /// <param name="gridView">表格视图对象</param>
        /// <param name="cbbItem">表格项对象</param>

        private void SetDept(ref GridControl grid, ref GridView gridView, ComboBoxItem cbbItem)
        {
            // Gives the chosen node to every row that is checked and usable, all rows sharing that
            // one ComboBoxItem object. Unchecked or unusable rows keep their owner. For example,
            // rows [checked usable, checked unusable, unchecked usable] change only the first. The
            // grid is then rebound and the focused row handle restored. A null grid, a null item
            // or an empty list changes nothing.
            if (grid != null && cbbItem != null)
            {
                ArrayList readerArray = grid.DataSource as ArrayList;

                if (readerArray == null || readerArray.Count <= 0)
                    return;

                int rowIndex = gridView.FocusedRowHandle;

                for (int i = 0; i < readerArray.Count; i++)
                {
                    if (!((EquipItem)readerArray[i]).IsChecked || !((EquipItem)readerArray[i]).IsUsing)
                        continue;

                    ((EquipItem)readerArray[i]).Dept = cbbItem;
                }

                grid.DataSource = null;
                grid.DataSource = readerArray;

                gridView.FocusedRowHandle = rowIndex;
            }
        }
        #endregion

        #region 方法 SetRowBackColor(ref GridView gridView, ref RowCellCustomDrawEventArgs e)

        /// <summary>
        /// 设置行的背景颜色
        /// </summary>
        /// <param name="gridView">表格视图</param>
        /// <param name="e">事件参数</param>
        private void SetRowBackColor(ref GridView gridView, ref DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Runs for every cell the grid paints. Cells of unusable rows get their bounds filled
            // dark gray, and their IsChecked is set back to false on each paint, which is a second
            // place that keeps greyed rows unchecked. e.Handled is left false, so the grid still
            // carries out its own cell painting. Draw errors are written to the console.
            try
            {
                EquipItem rowItem = gridView.GetRow(e.RowHandle) as EquipItem;
                if ((rowItem != null) && !rowItem.IsUsing)
                {
                    Brush aBrush = Brushes.DarkGray;

                    Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);

                    e.Graphics.FillRectangle(aBrush, rect);

                    rowItem.IsChecked = false;
                }
            }
            catch (Exception ex) { Console.WriteLine(ex.Message); }
        }

        #endregion
        #region contorls event

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void FrmTopoCollectResultMain_Load(object sender, EventArgs e)
        {
            //设置图标
            ClsCommonFun.InitIcon(this);
        }

        /// <summary>
        /// 确定按鈕click事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void barBtnAck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AckEvent();
        }

        /// <summary>
        /// 忽略按鈕click事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void barBtnIgnore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            IgnoreEvent();
        }

        /// <summary>
        /// 刷新按鈕click事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void barBtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Rebuilds only the task tree. Unlike Init, it does not reload the node lists.
            InitTreeTask();
        }

        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void barBtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //窗口关闭
            this.Dispose();
            this.Close();
        }

        /// <summary>
        /// 点击列表节点事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void treeTask_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Both node selectors are disabled first. InitCollectInfo enables them again only for
            // a run with rows.
            this.ucOperAdd.SetDeptEnabled = false;
            this.ucOperModify.SetDeptEnabled = false;

            if (e.Node == null)
            {
                ClearInfo();
                return;
            }

            TopoCollectResultEntry item = new TopoCollectResultEntry();

            // Root nodes hold task ids, not runs. The "loading" placeholder has a parent but a
            // string Tag, so the cast gives null and the panel is cleared.
            if (e.Node.ParentNode != null)
            {
                item = e.Node.Tag as TopoCollectResultEntry;
            }
            else
            {
                item = null;
            }

            if (item != null && !string.IsNullOrEmpty(item.TaskId))
            {
                taskId = item.TaskId;
                InitCollectInfo(item);

                // Saved so that Confirm and Ignore can refocus this run after Init rebuilds the
                // tree.
                _taskId = item.TaskId;
                _excuteTime = item.StartTime.ToString();
            }
            else
            {
                ClearInfo();
            }
        }

        /// <summary>
        /// 删减全选事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperDelete_BtnSelectAll_Click(object sender, System.EventArgs e)
        {
            // Reads the bound list, lets SelectAll replace it, and binds the result. If the grid
            // had no ArrayList, as after ClearInfo, the variable is null, SelectAll leaves it
            // null, and DataSource is set to null again.
            ArrayList readerArray = gridDelete.DataSource as ArrayList;
            SelectAll(ref readerArray);
            gridDelete.DataSource = readerArray;
        }

        /// <summary>
        /// 删减反选
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperDelete_BtnOpposeSelect_Click(object sender, System.EventArgs e)
        {
            // Same pattern with OpposeSelect: only usable rows flip, and the new list is bound
            // back.
            ArrayList readerArray = gridDelete.DataSource as ArrayList;
            OpposeSelect(ref readerArray);
            gridDelete.DataSource = readerArray;
        }

        /// <summary>
        /// 删减重置事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperDelete_BtnReset_Click(object sender, System.EventArgs e)
        {
            // Same pattern with Reset, which clears every check, unusable rows included.
            ArrayList readerArray = gridDelete.DataSource as ArrayList;
            Reset(ref readerArray);
            gridDelete.DataSource = readerArray;
        }

        /// <summary>
        /// 变更全选
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperModify_BtnSelectAll_Click(object sender, System.EventArgs e)
        {
            // The Modify grid uses the same read, change and rebind steps as the Delete grid
            // above.
            ArrayList readerArray = gridModify.DataSource as ArrayList;
            SelectAll(ref readerArray);
            gridModify.DataSource = readerArray;
        }

        /// <summary>
        /// 变更反选
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperModify_BtnOpposeSelect_Click(object sender, System.EventArgs e)
        {
            ArrayList readerArray = gridModify.DataSource as ArrayList;
            OpposeSelect(ref readerArray);
            gridModify.DataSource = readerArray;
        }

        /// <summary>
        /// 变更重置
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperModify_BtnReset_Click(object sender, System.EventArgs e)
        {
            ArrayList readerArray = gridModify.DataSource as ArrayList;
            Reset(ref readerArray);
            gridModify.DataSource = readerArray;
        }

        /// <summary>
        /// 新增全选
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperAdd_BtnSelectAll_Click(object sender, System.EventArgs e)
        {
            // The Add grid uses the same read, change and rebind steps.
            ArrayList readerArray = gridAdd.DataSource as ArrayList;
            SelectAll(ref readerArray);
            gridAdd.DataSource = readerArray;
        }

        /// <summary>
        /// 新增反选
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperAdd_BtnOpposeSelect_Click(object sender, System.EventArgs e)
        {
            ArrayList readerArray = gridAdd.DataSource as ArrayList;
            OpposeSelect(ref readerArray);
            gridAdd.DataSource = readerArray;
        }

        /// <summary>
        /// 新增重置
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperAdd_BtnReset_Click(object sender, System.EventArgs e)
        {
            ArrayList readerArray = gridAdd.DataSource as ArrayList;
            Reset(ref readerArray);
            gridAdd.DataSource = readerArray;
        }

        /// <summary>
        /// 新增下拉框变化
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperAdd_Dept_SelectedChange(object sender, System.EventArgs e)
        {
            // A null item, or one with an empty Value such as the "no node" entry, is ignored, so
            // choosing it does not clear owners that are already set. Otherwise the node goes to
            // the checked, usable rows through SetDept.
            ComboBoxItem temp = this.ucOperAdd.DeptItem;

            if (temp != null && !string.IsNullOrEmpty(temp.Value))
            {
                SetDept(ref gridAdd, ref gridViewAdd, temp);
            }
        }

        /// <summary>
        /// 变更下拉框变化
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ucOperModify_Dept_SelectedChange(object sender, System.EventArgs e)
        {
            // Same rule for the Modify grid.
            ComboBoxItem temp = this.ucOperModify.DeptItem;

            if (temp != null && !string.IsNullOrEmpty(temp.Value))
            {
                SetDept(ref gridModify, ref gridViewModify, temp);
            }
        }

        /// <summary>
        /// 新增checkbox选中事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void AddCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each change of a check edit re-reads the focused row and clears the check again if
            // the row is unusable.
            SetCheckBoxNotChange(ref gridViewAdd);
        }

        /// <summary>
        /// 变更checkbox选中事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ModifyCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            SetCheckBoxNotChange(ref gridViewModify);
        }

        /// <summary>
        /// 删减checkbox选中事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void DeleteCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            SetCheckBoxNotChange(ref gridViewDelete);
        }

        /// <summary>
        /// 新增 下拉框变化选中事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void AddComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A combo change re-applies the same check rule to the focused row.
            SetCheckBoxNotChange(ref gridViewAdd);
        }

        /// <summary>
        /// 变更 下拉框变化选中事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void ModifyComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetCheckBoxNotChange(ref gridViewModify);
        }

        /// <summary>
        /// 删除 下拉框变化选中事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void DeletComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetCheckBoxNotChange(ref gridViewDelete);
        }

        /// <summary>
        /// 新增ping事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnPingAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // GetItem has already warned the user when no row is focused, so a null result only
            // needs to be skipped.
            EquipItem item = GetItem(gridViewAdd);
            if (item != null)
            {
                PingEvent(item.IP);
            }
        }

        /// <summary>
        /// 新增路由探测事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnRouterAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewAdd);
            if (item != null)
            {
                RouterDetect(item.IP);
            }
        }

        /// <summary>
        /// 新增包时延分析事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnPackageAnaAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewAdd);
            if (item != null)
            {
                PackageAnalyse(item.IP);
            }
        }

        /// <summary>
        /// 新增属性事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnAttributeAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewAdd);
            if (item != null)
            {
                ShowAttribute(item.EquipId);
            }
        }

        /// <summary>
        /// 变更ping事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnPingModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewModify);
            if (item != null)
            {
                PingEvent(item.IP);
            }
        }

        /// <summary>
        /// 变更路由探测事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnRouterModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewModify);
            if (item != null)
            {
                RouterDetect(item.IP);
            }
        }

        /// <summary>
        /// 变更包时延分析事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnPackAnaModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewModify);
            if (item != null)
            {
                PackageAnalyse(item.IP);
            }
        }

        /// <summary>
        /// 变更属性事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnAttributeModify_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewModify);
            if (item != null)
            {
                ShowAttribute(item.EquipId);
            }
        }

        /// <summary>
        /// 删除ping事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnPingDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewDelete);
            if (item != null)
            {
                PingEvent(item.IP);
            }
        }

        /// <summary>
        /// 删除路由探测事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnRouterDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewDelete);
            if (item != null)
            {
                RouterDetect(item.IP);
            }
        }

        /// <summary>
        /// 删除包时延分析事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnPackageDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewDelete);
            if (item != null)
            {
                PackageAnalyse(item.IP);
            }
        }

        /// <summary>
        /// 删除属性事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnAttributeDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EquipItem item = GetItem(gridViewDelete);
            if (item != null)
            {
                ShowAttribute(item.EquipId);
            }
        }

        /// <summary>
        /// 新增表格右键单击事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gridAdd_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button does anything. It reads the focused row at this point, not the
            // row under the pointer. With a focused row, it enables the tools submenu and sets the
            // ownership item from whether any row is checked. The attribute item is enabled only
            // for unusable rows. Draw-view sub-items are built only for an unusable row that
            // already has an owner. Without a focused row, all three menu entries are disabled.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int rowIndex = gridViewAdd.FocusedRowHandle;

                if (rowIndex >= 0)
                {

                    barSubItem1.Enabled = true;

                    bool temp = false;
                    int i;
                    EquipItem eq;
                    // The loop scans every row the view shows. One checked row is enough to enable
                    // the ownership item.
                    for (i = 0; i < gridViewAdd.RowCount; i++)
                    {
                        eq = gridViewAdd.GetRow(i) as EquipItem;
                        if (eq.IsChecked)
                        {
                            temp = true;
                        }
                    }
                    if (!temp)
                    {
                        barBtnPropertySet.Enabled = false;
                    }
                    else
                    {
                        barBtnPropertySet.Enabled = true;
                    }

                    EquipItem item = gridViewAdd.GetRow(rowIndex) as EquipItem;
                    if (item != null && !item.IsUsing)
                    {
                        btnAttributeAdd.Enabled = true;
                    }
                    else
                    {
                        btnAttributeAdd.Enabled = false;
                    }

                    //绘制视图
                    if (item != null && !item.IsUsing && !string.IsNullOrEmpty(item.Dept.Value))
                    {
                        // Views are looked up with the device id. The Modify and Delete grids use
                        // GetTopoViewInfoByObjid for the same purpose.
                        DataTable dtView = tcData.GetTopoViewInfoByResid(item.EquipId);

                        if (dtView != null && dtView.Rows.Count > 0)
                        {
                            // Old sub-items are removed first, so each right-click shows only the
                            // views of the current row. A new BarButtonItem is made for each view
                            // row.
                            btnDrawView.ItemLinks.Clear();
                            btnDrawView.Enabled = true;

                            foreach (DataRow drView in dtView.Rows)
                            {
                                BarButtonItem item2 = new BarButtonItem();

                                // ViewItem_ItemClick reads only serial from this tag.
                                MenuItemTag tag = new MenuItemTag();
                                tag.res_id = drView["equip_type"].ToString();
                                tag.obj_id = item.EquipId;
                                tag.serial = drView["custom_topo_serial"].ToString();

                                item2.Caption = drView["view_name"].ToString();
                                item2.Tag = tag;

                                item2.ItemClick += new ItemClickEventHandler(ViewItem_ItemClick);

                                btnDrawView.ItemLinks.Add(item2);
                            }
                        }
                        else
                        {
                            btnDrawView.Enabled = false;
                        }
                    }
                }
                else
                {
                    barSubItem1.Enabled = false;
                    barBtnPropertySet.Enabled = false;
                    btnDrawView.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 修改表格右键单击事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gridModify_MouseDown(object sender, MouseEventArgs e)
        {
            // For a focused row, it enables the locate-in-view entry and the tools submenu. It
            // then rebuilds the locate sub-items from GetTopoViewInfoByObjid, one per view, each
            // wired to menuItem_ItemClick and carrying a MenuItemTag. With no view rows, the
            // locate entry is disabled. Without a focused row, all three entries are disabled.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int rowIndex = gridViewModify.FocusedRowHandle;

                if (rowIndex >= 0)
                {
                    //定位到视图
                    btnUpdateViewModify.Enabled = true;

                    //如果是子网、连线、未知设备 经查看结果 这三类设备不需要设置	属性 
                    btnAttributeModify.Enabled = true;
                    barSubItem2.Enabled = true;
                    btnAttributeModify.Enabled = false;

                    EquipItem item = gridViewModify.GetRow(rowIndex) as EquipItem;

                    if (item != null)
                    {
                        // The match is an exact comparison with these three stored type names.
                        if (item.EquipType == "子网" || item.EquipType == "连接" || item.EquipType == "未知设备") 
                        {
                            btnAttributeModify.Enabled = false;
                        }
                        else
                        {
                            btnAttributeModify.Enabled = true;
                        }

                        DataTable dtView = tcData.GetTopoViewInfoByObjid(item.EquipId);

                        if (dtView != null && dtView.Rows.Count > 0)
                        {
                            // Sub-items from the previous right-click are cleared before the
                            // current row's views are added.
                            btnUpdateViewModify.ItemLinks.Clear();
                            btnUpdateViewModify.Enabled = true;

                            foreach (DataRow drView in dtView.Rows)
                            {
                                BarButtonItem item2 = new BarButtonItem();

                                MenuItemTag tag = new MenuItemTag();
                                tag.res_id = drView["equip_type"].ToString();
                                tag.obj_id = item.EquipId;
                                tag.serial = drView["custom_topo_serial"].ToString();

                                item2.Caption = drView["view_name"].ToString();
                                item2.Tag = tag;

                                item2.ItemClick += new ItemClickEventHandler(menuItem_ItemClick);

                                btnUpdateViewModify.AddItem(item2);
                            }
                        }
                        else
                        {
                            btnUpdateViewModify.Enabled = false;
                        }

                    }
                }
                else
                {
                    btnUpdateViewModify.Enabled = false;
                    btnAttributeModify.Enabled = false;
                    barSubItem2.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 删除表格右键单击事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gridDelete_MouseDown(object sender, MouseEventArgs e)
        {
            // The same flow as the Modify grid, using the Delete popup's entries and the same view
            // lookup. The attribute entry's final state is set by the last statement of the
            // handler, after the type check.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                int rowIndex = gridViewDelete.FocusedRowHandle;

                if (rowIndex >= 0)
                {

                    barSubItem3.Enabled = true;
                    btnAttributeDelete.Enabled = true;
                    btnUpdateViewDelete.Enabled = true;

                    EquipItem item = gridViewDelete.GetRow(rowIndex) as EquipItem;

                    if (item != null)
                    {
                        if (item.EquipType == "子网" || item.EquipType == "连接" || item.EquipType == "未知设备") 
                        {
                            btnAttributeDelete.Enabled = false;
                        }
                        else
                        {
                            btnAttributeDelete.Enabled = true;
                        }
                        
                        DataTable dtView = tcData.GetTopoViewInfoByObjid(item.EquipId);

                        if (dtView != null && dtView.Rows.Count > 0)
                        {
                            btnUpdateViewDelete.ItemLinks.Clear();
                            btnUpdateViewDelete.Enabled = true;

                            foreach (DataRow drView in dtView.Rows)
                            {
                                BarButtonItem item2 = new BarButtonItem();

                                MenuItemTag tag = new MenuItemTag();
                                tag.res_id = drView["equip_type"].ToString();
                                tag.obj_id = item.EquipId;
                                tag.serial = drView["custom_topo_serial"].ToString();

                                item2.Caption = drView["view_name"].ToString();
                                item2.Tag = tag;

                                item2.ItemClick += new ItemClickEventHandler(menuItem_ItemClick);

                                btnUpdateViewDelete.AddItem(item2);
                            }
                        }
                        else
                        {
                            btnUpdateViewDelete.Enabled = false;
                        }

                    }
                }
                else
                {
                    barSubItem3.Enabled = false;
                    btnAttributeDelete.Enabled = false;
                    btnUpdateViewDelete.Enabled = false;
                }

                btnAttributeDelete.Enabled = false;
            }
        }

        /// <summary>
        /// 绘制视图弹出菜单事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ViewItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unboxes the struct from the clicked item's Tag and opens the view by its serial.
            MenuItemTag tag = (MenuItemTag)e.Item.Tag;
            DrawView(tag.serial);
        }

        /// <summary>
        /// 定位到视图事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes all three tag values to GotoView, which hands them to the subscribers of the
            // static event.
            MenuItemTag tag = (MenuItemTag)e.Item.Tag;
            GotoView(tag.res_id, tag.obj_id, tag.serial);
        }

        /// <summary>
        /// 设置新增行背景色
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gridViewAdd_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Each grid's cell painting is routed to the shared gray-out rule for its own view.
            SetRowBackColor(ref gridViewAdd, ref e);
        }

        /// <summary>
        /// 设置修改行背景色
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gridViewModify_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            SetRowBackColor(ref gridViewModify, ref e);
        }

        /// <summary>
        /// 设置删除行背景色
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void gridViewDelete_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            SetRowBackColor(ref gridViewDelete, ref e);
        }
        #endregion

        /// <summary>
        /// Requires at least one checked row in the Add view, otherwise it warns and stops. It
        /// opens the node picker as a modal dialog. On OK, every checked row gets its own
        /// ComboBoxItem with the picked node's name and id. Unlike SetDept, this loop does not test
        /// IsUsing. The grid is not rebound here. InitDept then reloads the node lists.
        /// </summary>
        private void barBtnPropertySet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool flag = false;
            int i;
            EquipItem eq;
            for (i = 0; i < gridViewAdd.RowCount; i++)
            {
                eq = gridViewAdd.GetRow(i) as EquipItem;
                if (eq.IsChecked)
                {
                    flag = true;
                }
            }
            if (!flag)
            {
                ObvarelMessageBox.Show("请选择需要归属的设备!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //配置资源归属对象
            FrmSearchTopoNetNode frm = new FrmSearchTopoNetNode();
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                //获取选择的归属节点
                TopoNetNodeEntry selectedNode = frm.GetSelectNodeEntry();
                string strNodeId = selectedNode.NodeId;
                string strNodeName = selectedNode.NodeName;

                for (int j = 0; j < this.gridViewAdd.RowCount; j++)
                {
                    eq = gridViewAdd.GetRow(j) as EquipItem;
                    if (eq.IsChecked)
                    {
                        ComboBoxItem NodeItem = new ComboBoxItem();
                        NodeItem.Text = strNodeName;
                        NodeItem.Tag = strNodeId;
                        NodeItem.Value = strNodeId;
                        eq.Dept = NodeItem;
                    }
                }
                InitDept();
            }
        }

        #region Dispose / InitializeComponent

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the bar manager, the image list and the three popup menus
            // created with it, so disposing it releases them before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a toolbar with four large buttons, the task tree on the left, and on
        /// the right the summary boxes above three tabs with a grid and an operation bar each. Each
        /// grid binds columns by FieldName to EquipItem properties. Only IsChecked is editable, and
        /// the TaskId, Sequence and EquipId columns are not shown. Toolbar clicks, tree focus, grid
        /// MouseDown and CustomDrawCell, menu items and Load are wired here, and the constructor
        /// wires the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTopoCollectResultMain));
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.barBtnAck = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnIgnore = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnAckAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnIgnoreAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.btnPingAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouterAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnPackageAnaAdd = new DevExpress.XtraBars.BarButtonItem();
            this.btnAttributeAdd = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.btnPingModify = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouterModify = new DevExpress.XtraBars.BarButtonItem();
            this.btnPackAnaModify = new DevExpress.XtraBars.BarButtonItem();
            this.btnAttributeModify = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.btnPingDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnRouterDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnPackageDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.btnAttributeDelete = new DevExpress.XtraBars.BarButtonItem();
            this.btnUpdateViewModify = new DevExpress.XtraBars.BarSubItem();
            this.btnUpdateViewDelete = new DevExpress.XtraBars.BarSubItem();
            this.btnDrawView = new DevExpress.XtraBars.BarSubItem();
            this.barBtnPropertySet = new DevExpress.XtraBars.BarButtonItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.popupMenuAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.grpListTask = new DevExpress.XtraEditors.GroupControl();
            this.treeTask = new DevExpress.XtraTreeList.TreeList();
            this.treeListColName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.grpTaskInfo = new DevExpress.XtraEditors.GroupControl();
            this.TabControlAll = new DevExpress.XtraTab.XtraTabControl();
            this.PageAdd = new DevExpress.XtraTab.XtraTabPage();
            this.gridAdd = new DevExpress.XtraGrid.GridControl();
            this.gridViewAdd = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAddChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AddCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colAddObjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.coAddlModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddEquipType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.AddComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colAddTaskId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAddEquipId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ucOperAdd = new UCOperation();
            this.PageModify = new DevExpress.XtraTab.XtraTabPage();
            this.gridModify = new DevExpress.XtraGrid.GridControl();
            this.gridViewModify = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colModifyChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModifyCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colModifyObjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifyIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifyVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifyModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifyEquipType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ModifyComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colModifyTaskId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifySequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModifyEquipId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ucOperModify = new UCOperation();
            this.PageDelete = new DevExpress.XtraTab.XtraTabPage();
            this.gridDelete = new DevExpress.XtraGrid.GridControl();
            this.gridViewDelete = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDeleteCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DeleteCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colDeleteObjectName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteIp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteModel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteEquipType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DeletComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colDeleteTaskId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteSequence = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDeleteEquipId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ucOperDelete = new UCOperation();
            this.grpDesc = new DevExpress.XtraEditors.GroupControl();
            this.txtDeleteNum = new DevExpress.XtraEditors.TextEdit();
            this.txtModifyNum = new DevExpress.XtraEditors.TextEdit();
            this.txtCollector = new DevExpress.XtraEditors.TextEdit();
            this.txtAddNum = new DevExpress.XtraEditors.TextEdit();
            this.txtStopTime = new DevExpress.XtraEditors.TextEdit();
            this.txtStartTime = new DevExpress.XtraEditors.TextEdit();
            this.lblDeleteNum = new DevExpress.XtraEditors.LabelControl();
            this.lblModifyNum = new DevExpress.XtraEditors.LabelControl();
            this.lblAddNum = new DevExpress.XtraEditors.LabelControl();
            this.lblCollector = new DevExpress.XtraEditors.LabelControl();
            this.lblStopTime = new DevExpress.XtraEditors.LabelControl();
            this.lblStartTime = new DevExpress.XtraEditors.LabelControl();
            this.popupMenuModify = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuDelete = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpListTask)).BeginInit();
            this.grpListTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).BeginInit();
            this.grpTaskInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControlAll)).BeginInit();
            this.TabControlAll.SuspendLayout();
            this.PageAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddComboBox)).BeginInit();
            this.PageModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModifyCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModifyComboBox)).BeginInit();
            this.PageDelete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCheckBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeletComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDesc)).BeginInit();
            this.grpDesc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeleteNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModifyNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuModify)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelete)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAck,
            this.barBtnIgnore,
            this.barBtnRefresh,
            this.barBtnExit,
            this.btnAckAdd,
            this.btnIgnoreAdd,
            this.barSubItem1,
            this.btnPingAdd,
            this.btnRouterAdd,
            this.btnPackageAnaAdd,
            this.btnAttributeAdd,
            this.barSubItem2,
            this.btnPingModify,
            this.btnRouterModify,
            this.btnPackAnaModify,
            this.btnAttributeModify,
            this.barSubItem3,
            this.barButtonItem2,
            this.btnPingDelete,
            this.btnRouterDelete,
            this.btnPackageDelete,
            this.btnAttributeDelete,
            this.btnUpdateViewModify,
            this.btnUpdateViewDelete,
            this.btnDrawView,
            this.barBtnPropertySet});
            this.barManager.LargeImages = this.imageList;
            this.barManager.MaxItemId = 37;
            // 
            // toolBar
            // 
            this.toolBar.BarName = "Custom 2";
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAck),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnIgnore),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnExit, true)});
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.DrawDragBorder = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            this.toolBar.Text = "Custom 2";
            // 
            // barBtnAck
            // 
            this.barBtnAck.Caption = "确认";
            this.barBtnAck.Id = 0;
            this.barBtnAck.LargeImageIndex = 0;
            this.barBtnAck.Name = "barBtnAck";
            this.barBtnAck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAck_ItemClick);
            // 
            // barBtnIgnore
            // 
            this.barBtnIgnore.Caption = "忽略";
            this.barBtnIgnore.Id = 1;
            this.barBtnIgnore.LargeImageIndex = 1;
            this.barBtnIgnore.Name = "barBtnIgnore";
            this.barBtnIgnore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnIgnore_ItemClick);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "刷新";
            this.barBtnRefresh.Id = 2;
            this.barBtnRefresh.LargeImageIndex = 2;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barBtnExit
            // 
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 3;
            this.barBtnExit.LargeImageIndex = 3;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            // 
            // btnAckAdd
            // 
            this.btnAckAdd.Caption = "确认";
            this.btnAckAdd.Id = 7;
            this.btnAckAdd.Name = "btnAckAdd";
            this.btnAckAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // btnIgnoreAdd
            // 
            this.btnIgnoreAdd.Caption = "忽略";
            this.btnIgnoreAdd.Id = 8;
            this.btnIgnoreAdd.Name = "btnIgnoreAdd";
            this.btnIgnoreAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "增强工具";
            this.barSubItem1.Id = 9;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPingAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRouterAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPackageAnaAdd)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // btnPingAdd
            // 
            this.btnPingAdd.Caption = "增强Ping";
            this.btnPingAdd.Id = 10;
            this.btnPingAdd.Name = "btnPingAdd";
            this.btnPingAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPingAdd_ItemClick);
            // 
            // btnRouterAdd
            // 
            this.btnRouterAdd.Caption = "路由探测";
            this.btnRouterAdd.Id = 11;
            this.btnRouterAdd.Name = "btnRouterAdd";
            this.btnRouterAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRouterAdd_ItemClick);
            // 
            // btnPackageAnaAdd
            // 
            this.btnPackageAnaAdd.Caption = "包时延分析";
            this.btnPackageAnaAdd.Id = 12;
            this.btnPackageAnaAdd.Name = "btnPackageAnaAdd";
            this.btnPackageAnaAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPackageAnaAdd_ItemClick);
            // 
            // btnAttributeAdd
            // 
            this.btnAttributeAdd.Caption = "属性";
            this.btnAttributeAdd.Enabled = false;
            this.btnAttributeAdd.Id = 13;
            this.btnAttributeAdd.Name = "btnAttributeAdd";
            this.btnAttributeAdd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "增强工具";
            this.barSubItem2.Id = 18;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPingModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRouterModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPackAnaModify)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btnPingModify
            // 
            this.btnPingModify.Caption = "增强Ping";
            this.btnPingModify.Id = 19;
            this.btnPingModify.Name = "btnPingModify";
            this.btnPingModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPingModify_ItemClick);
            // 
            // btnRouterModify
            // 
            this.btnRouterModify.Caption = "路由探测";
            this.btnRouterModify.Id = 20;
            this.btnRouterModify.Name = "btnRouterModify";
            this.btnRouterModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRouterModify_ItemClick);
            // 
            // btnPackAnaModify
            // 
            this.btnPackAnaModify.Caption = "包时延分析";
            this.btnPackAnaModify.Id = 21;
            this.btnPackAnaModify.Name = "btnPackAnaModify";
            this.btnPackAnaModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPackAnaModify_ItemClick);
            // 
            // btnAttributeModify
            // 
            this.btnAttributeModify.Caption = "属性";
            this.btnAttributeModify.Id = 22;
            this.btnAttributeModify.Name = "btnAttributeModify";
            this.btnAttributeModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAttributeModify_ItemClick);
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "增强工具";
            this.barSubItem3.Id = 24;
            this.barSubItem3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPingDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRouterDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnPackageDelete)});
            this.barSubItem3.Name = "barSubItem3";
            // 
            // btnPingDelete
            // 
            this.btnPingDelete.Caption = "增强Ping";
            this.btnPingDelete.Id = 26;
            this.btnPingDelete.Name = "btnPingDelete";
            this.btnPingDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPingDelete_ItemClick);
            // 
            // btnRouterDelete
            // 
            this.btnRouterDelete.Caption = "路由探测";
            this.btnRouterDelete.Id = 27;
            this.btnRouterDelete.Name = "btnRouterDelete";
            this.btnRouterDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnRouterDelete_ItemClick);
            // 
            // btnPackageDelete
            // 
            this.btnPackageDelete.Caption = "包时延分析";
            this.btnPackageDelete.Id = 28;
            this.btnPackageDelete.Name = "btnPackageDelete";
            this.btnPackageDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnPackageDelete_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "属性";
            this.barButtonItem2.Id = 25;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // btnAttributeDelete
            // 
            this.btnAttributeDelete.Caption = "属性";
            this.btnAttributeDelete.Id = 29;
            this.btnAttributeDelete.Name = "btnAttributeDelete";
            this.btnAttributeDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAttributeDelete_ItemClick);
            // 
            // btnUpdateViewModify
            // 
            this.btnUpdateViewModify.Caption = "定位到视图";
            this.btnUpdateViewModify.Enabled = false;
            this.btnUpdateViewModify.Id = 32;
            this.btnUpdateViewModify.Name = "btnUpdateViewModify";
            // 
            // btnUpdateViewDelete
            // 
            this.btnUpdateViewDelete.Caption = "定位到视图";
            this.btnUpdateViewDelete.Id = 34;
            this.btnUpdateViewDelete.Name = "btnUpdateViewDelete";
            // 
            // btnDrawView
            // 
            this.btnDrawView.Caption = "绘制视图";
            this.btnDrawView.Enabled = false;
            this.btnDrawView.Id = 35;
            this.btnDrawView.Name = "btnDrawView";
            this.btnDrawView.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barBtnPropertySet
            // 
            this.barBtnPropertySet.Caption = "资源归属设置";
            this.barBtnPropertySet.Id = 36;
            this.barBtnPropertySet.Name = "barBtnPropertySet";
            this.barBtnPropertySet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnPropertySet_ItemClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "ok.png");
            this.imageList.Images.SetKeyName(1, "忽略.png");
            this.imageList.Images.SetKeyName(2, "刷新.png");
            this.imageList.Images.SetKeyName(3, "退出.png");
            // 
            // popupMenuAdd
            // 
            this.popupMenuAdd.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAckAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnIgnoreAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnPropertySet),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDrawView),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAttributeAdd, true)});
            this.popupMenuAdd.Manager = this.barManager;
            this.popupMenuAdd.Name = "popupMenuAdd";
            // 
            // grpListTask
            // 
            this.grpListTask.Controls.Add(this.treeTask);
            this.grpListTask.Location = new System.Drawing.Point(5, 45);
            this.grpListTask.Name = "grpListTask";
            this.grpListTask.Size = new System.Drawing.Size(180, 525);
            this.grpListTask.TabIndex = 4;
            this.grpListTask.Text = "资源发现任务列表";
            // 
            // treeTask
            // 
            this.treeTask.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColName});
            this.treeTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTask.Location = new System.Drawing.Point(2, 21);
            this.treeTask.Name = "treeTask";
            this.treeTask.OptionsBehavior.AutoChangeParent = false;
            this.treeTask.OptionsBehavior.Editable = false;
            this.treeTask.OptionsView.ShowColumns = false;
            this.treeTask.OptionsView.ShowIndicator = false;
            this.treeTask.Size = new System.Drawing.Size(176, 502);
            this.treeTask.TabIndex = 0;
            this.treeTask.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeTask_FocusedNodeChanged);
            // 
            // treeListColName
            // 
            this.treeListColName.Name = "treeListColName";
            this.treeListColName.Visible = true;
            this.treeListColName.VisibleIndex = 0;
            // 
            // grpTaskInfo
            // 
            this.grpTaskInfo.Controls.Add(this.TabControlAll);
            this.grpTaskInfo.Controls.Add(this.grpDesc);
            this.grpTaskInfo.Location = new System.Drawing.Point(188, 45);
            this.grpTaskInfo.Name = "grpTaskInfo";
            this.grpTaskInfo.Size = new System.Drawing.Size(650, 525);
            this.grpTaskInfo.TabIndex = 5;
            this.grpTaskInfo.Text = "任务信息";
            // 
            // TabControlAll
            // 
            this.TabControlAll.Location = new System.Drawing.Point(2, 115);
            this.TabControlAll.Name = "TabControlAll";
            this.TabControlAll.SelectedTabPage = this.PageAdd;
            this.TabControlAll.Size = new System.Drawing.Size(646, 410);
            this.TabControlAll.TabIndex = 4;
            this.TabControlAll.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.PageAdd,
            this.PageModify,
            this.PageDelete});
            // 
            // PageAdd
            // 
            this.PageAdd.Controls.Add(this.gridAdd);
            this.PageAdd.Controls.Add(this.ucOperAdd);
            this.PageAdd.Name = "PageAdd";
            this.PageAdd.Size = new System.Drawing.Size(637, 378);
            this.PageAdd.Text = "新增设备";
            // 
            // gridAdd
            // 
            this.gridAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAdd.EmbeddedNavigator.Name = "";
            this.gridAdd.Location = new System.Drawing.Point(0, 0);
            this.gridAdd.MainView = this.gridViewAdd;
            this.gridAdd.Name = "gridAdd";
            this.gridAdd.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.AddCheckBox,
            this.AddComboBox});
            this.gridAdd.Size = new System.Drawing.Size(637, 353);
            this.gridAdd.TabIndex = 17;
            this.gridAdd.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAdd});
            this.gridAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridAdd_MouseDown);
            // 
            // gridViewAdd
            // 
            this.gridViewAdd.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAddChecked,
            this.colAddObjectName,
            this.colAddIp,
            this.colAddVendor,
            this.coAddlModel,
            this.colAddEquipType,
            this.colAddTaskId,
            this.colAddSequence,
            this.colAddEquipId});
            this.gridViewAdd.GridControl = this.gridAdd;
            this.gridViewAdd.Name = "gridViewAdd";
            this.gridViewAdd.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewAdd.OptionsCustomization.AllowFilter = false;
            this.gridViewAdd.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewAdd.OptionsFilter.AllowFilterEditor = false;
            this.gridViewAdd.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewAdd.OptionsMenu.EnableColumnMenu = false;
            this.gridViewAdd.OptionsMenu.EnableFooterMenu = false;
            this.gridViewAdd.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewAdd.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewAdd.OptionsView.ShowGroupPanel = false;
            this.gridViewAdd.OptionsView.ShowIndicator = false;
            this.gridViewAdd.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewAdd_CustomDrawCell);
            // 
            // colAddChecked
            // 
            this.colAddChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddChecked.Caption = "选中";
            this.colAddChecked.ColumnEdit = this.AddCheckBox;
            this.colAddChecked.FieldName = "IsChecked";
            this.colAddChecked.Name = "colAddChecked";
            this.colAddChecked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colAddChecked.Visible = true;
            this.colAddChecked.VisibleIndex = 0;
            // 
            // AddCheckBox
            // 
            this.AddCheckBox.AutoHeight = false;
            this.AddCheckBox.Name = "AddCheckBox";
            // 
            // colAddObjectName
            // 
            this.colAddObjectName.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddObjectName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddObjectName.Caption = "设备名称";
            this.colAddObjectName.FieldName = "EquipUserLabel";
            this.colAddObjectName.Name = "colAddObjectName";
            this.colAddObjectName.OptionsColumn.AllowEdit = false;
            this.colAddObjectName.OptionsColumn.ReadOnly = true;
            this.colAddObjectName.Visible = true;
            this.colAddObjectName.VisibleIndex = 1;
            // 
            // colAddIp
            // 
            this.colAddIp.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddIp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddIp.Caption = "IP";
            this.colAddIp.FieldName = "IP";
            this.colAddIp.Name = "colAddIp";
            this.colAddIp.OptionsColumn.AllowEdit = false;
            this.colAddIp.OptionsColumn.ReadOnly = true;
            this.colAddIp.Visible = true;
            this.colAddIp.VisibleIndex = 2;
            // 
            // colAddVendor
            // 
            this.colAddVendor.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddVendor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddVendor.Caption = "厂家";
            this.colAddVendor.FieldName = "Vendor";
            this.colAddVendor.Name = "colAddVendor";
            this.colAddVendor.OptionsColumn.AllowEdit = false;
            this.colAddVendor.OptionsColumn.ReadOnly = true;
            this.colAddVendor.Visible = true;
            this.colAddVendor.VisibleIndex = 3;
            // 
            // coAddlModel
            // 
            this.coAddlModel.AppearanceHeader.Options.UseTextOptions = true;
            this.coAddlModel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.coAddlModel.Caption = "型号";
            this.coAddlModel.FieldName = "Model";
            this.coAddlModel.Name = "coAddlModel";
            this.coAddlModel.OptionsColumn.AllowEdit = false;
            this.coAddlModel.OptionsColumn.ReadOnly = true;
            this.coAddlModel.Visible = true;
            this.coAddlModel.VisibleIndex = 4;
            // 
            // colAddEquipType
            // 
            this.colAddEquipType.AppearanceHeader.Options.UseTextOptions = true;
            this.colAddEquipType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAddEquipType.Caption = "设备类型";
            this.colAddEquipType.FieldName = "EquipType";
            this.colAddEquipType.Name = "colAddEquipType";
            this.colAddEquipType.OptionsColumn.AllowEdit = false;
            this.colAddEquipType.OptionsColumn.ReadOnly = true;
            this.colAddEquipType.Visible = true;
            this.colAddEquipType.VisibleIndex = 5;
            // 
            // AddComboBox
            // 
            this.AddComboBox.AccessibleDescription = "z";
            this.AddComboBox.AccessibleRole = System.Windows.Forms.AccessibleRole.IpAddress;
            this.AddComboBox.AutoHeight = false;
            this.AddComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.AddComboBox.Name = "AddComboBox";
            this.AddComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colAddTaskId
            // 
            this.colAddTaskId.Caption = "taskId";
            this.colAddTaskId.FieldName = "TaskId";
            this.colAddTaskId.Name = "colAddTaskId";
            this.colAddTaskId.OptionsColumn.AllowEdit = false;
            this.colAddTaskId.OptionsColumn.ReadOnly = true;
            // 
            // colAddSequence
            // 
            this.colAddSequence.Caption = "sequence";
            this.colAddSequence.FieldName = "Sequence";
            this.colAddSequence.Name = "colAddSequence";
            this.colAddSequence.OptionsColumn.AllowEdit = false;
            this.colAddSequence.OptionsColumn.ReadOnly = true;
            // 
            // colAddEquipId
            // 
            this.colAddEquipId.Caption = "equipId";
            this.colAddEquipId.FieldName = "EquipId";
            this.colAddEquipId.Name = "colAddEquipId";
            this.colAddEquipId.OptionsColumn.AllowEdit = false;
            this.colAddEquipId.OptionsColumn.ReadOnly = true;
            // 
            // ucOperAdd
            // 
            this.ucOperAdd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucOperAdd.Location = new System.Drawing.Point(0, 353);
            this.ucOperAdd.Name = "ucOperAdd";
            this.ucOperAdd.Size = new System.Drawing.Size(637, 25);
            this.ucOperAdd.TabIndex = 16;
            // 
            // PageModify
            // 
            this.PageModify.Controls.Add(this.gridModify);
            this.PageModify.Controls.Add(this.ucOperModify);
            this.PageModify.Name = "PageModify";
            this.PageModify.Size = new System.Drawing.Size(637, 378);
            this.PageModify.Text = "变更设备";
            // 
            // gridModify
            // 
            this.gridModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridModify.EmbeddedNavigator.Name = "";
            this.gridModify.Location = new System.Drawing.Point(0, 0);
            this.gridModify.MainView = this.gridViewModify;
            this.gridModify.Name = "gridModify";
            this.gridModify.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ModifyCheckBox,
            this.ModifyComboBox});
            this.gridModify.Size = new System.Drawing.Size(637, 353);
            this.gridModify.TabIndex = 17;
            this.gridModify.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewModify});
            this.gridModify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridModify_MouseDown);
            // 
            // gridViewModify
            // 
            this.gridViewModify.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colModifyChecked,
            this.colModifyObjectName,
            this.colModifyIp,
            this.colModifyVendor,
            this.colModifyModel,
            this.colModifyEquipType,
            this.colModifyTaskId,
            this.colModifySequence,
            this.colModifyEquipId});
            this.gridViewModify.GridControl = this.gridModify;
            this.gridViewModify.Name = "gridViewModify";
            this.gridViewModify.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewModify.OptionsCustomization.AllowFilter = false;
            this.gridViewModify.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewModify.OptionsFilter.AllowFilterEditor = false;
            this.gridViewModify.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewModify.OptionsMenu.EnableColumnMenu = false;
            this.gridViewModify.OptionsMenu.EnableFooterMenu = false;
            this.gridViewModify.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewModify.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewModify.OptionsView.ShowGroupPanel = false;
            this.gridViewModify.OptionsView.ShowIndicator = false;
            this.gridViewModify.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewModify_CustomDrawCell);
            // 
            // colModifyChecked
            // 
            this.colModifyChecked.AppearanceHeader.Options.UseTextOptions = true;
            this.colModifyChecked.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModifyChecked.Caption = "选中";
            this.colModifyChecked.ColumnEdit = this.ModifyCheckBox;
            this.colModifyChecked.FieldName = "IsChecked";
            this.colModifyChecked.Name = "colModifyChecked";
            this.colModifyChecked.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colModifyChecked.Visible = true;
            this.colModifyChecked.VisibleIndex = 0;
            // 
            // ModifyCheckBox
            // 
            this.ModifyCheckBox.AutoHeight = false;
            this.ModifyCheckBox.Name = "ModifyCheckBox";
            // 
            // colModifyObjectName
            // 
            this.colModifyObjectName.AppearanceHeader.Options.UseTextOptions = true;
            this.colModifyObjectName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModifyObjectName.Caption = "设备名称";
            this.colModifyObjectName.FieldName = "EquipUserLabel";
            this.colModifyObjectName.Name = "colModifyObjectName";
            this.colModifyObjectName.OptionsColumn.AllowEdit = false;
            this.colModifyObjectName.OptionsColumn.ReadOnly = true;
            this.colModifyObjectName.Visible = true;
            this.colModifyObjectName.VisibleIndex = 1;
            // 
            // colModifyIp
            // 
            this.colModifyIp.AppearanceHeader.Options.UseTextOptions = true;
            this.colModifyIp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModifyIp.Caption = "IP";
            this.colModifyIp.FieldName = "IP";
            this.colModifyIp.Name = "colModifyIp";
            this.colModifyIp.OptionsColumn.AllowEdit = false;
            this.colModifyIp.OptionsColumn.ReadOnly = true;
            this.colModifyIp.Visible = true;
            this.colModifyIp.VisibleIndex = 2;
            // 
            // colModifyVendor
            // 
            this.colModifyVendor.AppearanceHeader.Options.UseTextOptions = true;
            this.colModifyVendor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModifyVendor.Caption = "厂家";
            this.colModifyVendor.FieldName = "Vendor";
            this.colModifyVendor.Name = "colModifyVendor";
            this.colModifyVendor.OptionsColumn.AllowEdit = false;
            this.colModifyVendor.OptionsColumn.ReadOnly = true;
            this.colModifyVendor.Visible = true;
            this.colModifyVendor.VisibleIndex = 3;
            // 
            // colModifyModel
            // 
            this.colModifyModel.AppearanceHeader.Options.UseTextOptions = true;
            this.colModifyModel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModifyModel.Caption = "型号";
            this.colModifyModel.FieldName = "Model";
            this.colModifyModel.Name = "colModifyModel";
            this.colModifyModel.OptionsColumn.AllowEdit = false;
            this.colModifyModel.OptionsColumn.ReadOnly = true;
            this.colModifyModel.Visible = true;
            this.colModifyModel.VisibleIndex = 4;
            // 
            // colModifyEquipType
            // 
            this.colModifyEquipType.AppearanceHeader.Options.UseTextOptions = true;
            this.colModifyEquipType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colModifyEquipType.Caption = "设备类型";
            this.colModifyEquipType.FieldName = "EquipType";
            this.colModifyEquipType.Name = "colModifyEquipType";
            this.colModifyEquipType.OptionsColumn.AllowEdit = false;
            this.colModifyEquipType.OptionsColumn.ReadOnly = true;
            this.colModifyEquipType.Visible = true;
            this.colModifyEquipType.VisibleIndex = 5;
            // 
            // ModifyComboBox
            // 
            this.ModifyComboBox.AutoHeight = false;
            this.ModifyComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ModifyComboBox.Name = "ModifyComboBox";
            this.ModifyComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colModifyTaskId
            // 
            this.colModifyTaskId.Caption = "taskId";
            this.colModifyTaskId.FieldName = "TaskId";
            this.colModifyTaskId.Name = "colModifyTaskId";
            this.colModifyTaskId.OptionsColumn.AllowEdit = false;
            this.colModifyTaskId.OptionsColumn.ReadOnly = true;
            // 
            // colModifySequence
            // 
            this.colModifySequence.Caption = "sequence";
            this.colModifySequence.FieldName = "Sequence";
            this.colModifySequence.Name = "colModifySequence";
            this.colModifySequence.OptionsColumn.AllowEdit = false;
            this.colModifySequence.OptionsColumn.ReadOnly = true;
            // 
            // colModifyEquipId
            // 
            this.colModifyEquipId.Caption = "equipId";
            this.colModifyEquipId.FieldName = "EquipId";
            this.colModifyEquipId.Name = "colModifyEquipId";
            this.colModifyEquipId.OptionsColumn.AllowEdit = false;
            this.colModifyEquipId.OptionsColumn.ReadOnly = true;
            // 
            // ucOperModify
            // 
            this.ucOperModify.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucOperModify.Location = new System.Drawing.Point(0, 353);
            this.ucOperModify.Name = "ucOperModify";
            this.ucOperModify.Size = new System.Drawing.Size(637, 25);
            this.ucOperModify.TabIndex = 16;
            // 
            // PageDelete
            // 
            this.PageDelete.Controls.Add(this.gridDelete);
            this.PageDelete.Controls.Add(this.ucOperDelete);
            this.PageDelete.Name = "PageDelete";
            this.PageDelete.Size = new System.Drawing.Size(637, 378);
            this.PageDelete.Text = "删减设备";
            // 
            // gridDelete
            // 
            this.gridDelete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDelete.EmbeddedNavigator.Name = "";
            this.gridDelete.Location = new System.Drawing.Point(0, 0);
            this.gridDelete.MainView = this.gridViewDelete;
            this.gridDelete.Name = "gridDelete";
            this.gridDelete.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.DeleteCheckBox,
            this.DeletComboBox});
            this.gridDelete.Size = new System.Drawing.Size(637, 353);
            this.gridDelete.TabIndex = 19;
            this.gridDelete.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDelete});
            this.gridDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridDelete_MouseDown);
            // 
            // gridViewDelete
            // 
            this.gridViewDelete.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDeleteCheck,
            this.colDeleteObjectName,
            this.colDeleteIp,
            this.colDeleteVendor,
            this.colDeleteModel,
            this.colDeleteEquipType,
            this.colDeleteTaskId,
            this.colDeleteSequence,
            this.colDeleteEquipId});
            this.gridViewDelete.GridControl = this.gridDelete;
            this.gridViewDelete.Name = "gridViewDelete";
            this.gridViewDelete.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewDelete.OptionsCustomization.AllowFilter = false;
            this.gridViewDelete.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridViewDelete.OptionsFilter.AllowFilterEditor = false;
            this.gridViewDelete.OptionsFilter.AllowMRUFilterList = false;
            this.gridViewDelete.OptionsMenu.EnableColumnMenu = false;
            this.gridViewDelete.OptionsMenu.EnableFooterMenu = false;
            this.gridViewDelete.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewDelete.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDelete.OptionsView.ShowGroupPanel = false;
            this.gridViewDelete.OptionsView.ShowIndicator = false;
            this.gridViewDelete.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewDelete_CustomDrawCell);
            // 
            // colDeleteCheck
            // 
            this.colDeleteCheck.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeleteCheck.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeleteCheck.Caption = "选中";
            this.colDeleteCheck.ColumnEdit = this.DeleteCheckBox;
            this.colDeleteCheck.FieldName = "IsChecked";
            this.colDeleteCheck.Name = "colDeleteCheck";
            this.colDeleteCheck.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDeleteCheck.Visible = true;
            this.colDeleteCheck.VisibleIndex = 0;
            // 
            // DeleteCheckBox
            // 
            this.DeleteCheckBox.AutoHeight = false;
            this.DeleteCheckBox.Name = "DeleteCheckBox";
            // 
            // colDeleteObjectName
            // 
            this.colDeleteObjectName.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeleteObjectName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeleteObjectName.Caption = "设备名称";
            this.colDeleteObjectName.FieldName = "EquipUserLabel";
            this.colDeleteObjectName.Name = "colDeleteObjectName";
            this.colDeleteObjectName.OptionsColumn.AllowEdit = false;
            this.colDeleteObjectName.OptionsColumn.ReadOnly = true;
            this.colDeleteObjectName.Visible = true;
            this.colDeleteObjectName.VisibleIndex = 1;
            // 
            // colDeleteIp
            // 
            this.colDeleteIp.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeleteIp.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeleteIp.Caption = "IP";
            this.colDeleteIp.FieldName = "IP";
            this.colDeleteIp.Name = "colDeleteIp";
            this.colDeleteIp.OptionsColumn.AllowEdit = false;
            this.colDeleteIp.OptionsColumn.ReadOnly = true;
            this.colDeleteIp.Visible = true;
            this.colDeleteIp.VisibleIndex = 2;
            // 
            // colDeleteVendor
            // 
            this.colDeleteVendor.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeleteVendor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeleteVendor.Caption = "厂家";
            this.colDeleteVendor.FieldName = "Vendor";
            this.colDeleteVendor.Name = "colDeleteVendor";
            this.colDeleteVendor.OptionsColumn.AllowEdit = false;
            this.colDeleteVendor.OptionsColumn.ReadOnly = true;
            this.colDeleteVendor.Visible = true;
            this.colDeleteVendor.VisibleIndex = 3;
            // 
            // colDeleteModel
            // 
            this.colDeleteModel.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeleteModel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeleteModel.Caption = "型号";
            this.colDeleteModel.FieldName = "Model";
            this.colDeleteModel.Name = "colDeleteModel";
            this.colDeleteModel.OptionsColumn.AllowEdit = false;
            this.colDeleteModel.OptionsColumn.ReadOnly = true;
            this.colDeleteModel.Visible = true;
            this.colDeleteModel.VisibleIndex = 4;
            // 
            // colDeleteEquipType
            // 
            this.colDeleteEquipType.AppearanceHeader.Options.UseTextOptions = true;
            this.colDeleteEquipType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDeleteEquipType.Caption = "设备类型";
            this.colDeleteEquipType.FieldName = "EquipType";
            this.colDeleteEquipType.Name = "colDeleteEquipType";
            this.colDeleteEquipType.OptionsColumn.AllowEdit = false;
            this.colDeleteEquipType.OptionsColumn.ReadOnly = true;
            this.colDeleteEquipType.Visible = true;
            this.colDeleteEquipType.VisibleIndex = 5;
            // 
            // DeletComboBox
            // 
            this.DeletComboBox.AutoHeight = false;
            this.DeletComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DeletComboBox.Name = "DeletComboBox";
            this.DeletComboBox.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // colDeleteTaskId
            // 
            this.colDeleteTaskId.Caption = "taskId";
            this.colDeleteTaskId.FieldName = "TaskId";
            this.colDeleteTaskId.Name = "colDeleteTaskId";
            this.colDeleteTaskId.OptionsColumn.AllowEdit = false;
            this.colDeleteTaskId.OptionsColumn.ReadOnly = true;
            // 
            // colDeleteSequence
            // 
            this.colDeleteSequence.Caption = "sequence";
            this.colDeleteSequence.FieldName = "Sequence";
            this.colDeleteSequence.Name = "colDeleteSequence";
            this.colDeleteSequence.OptionsColumn.AllowEdit = false;
            this.colDeleteSequence.OptionsColumn.ReadOnly = true;
            // 
            // colDeleteEquipId
            // 
            this.colDeleteEquipId.Caption = "equipId";
            this.colDeleteEquipId.FieldName = "EquipId";
            this.colDeleteEquipId.Name = "colDeleteEquipId";
            this.colDeleteEquipId.OptionsColumn.AllowEdit = false;
            this.colDeleteEquipId.OptionsColumn.ReadOnly = true;
            // 
            // ucOperDelete
            // 
            this.ucOperDelete.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucOperDelete.Location = new System.Drawing.Point(0, 353);
            this.ucOperDelete.Name = "ucOperDelete";
            this.ucOperDelete.Size = new System.Drawing.Size(637, 25);
            this.ucOperDelete.TabIndex = 18;
            // 
            // grpDesc
            // 
            this.grpDesc.Controls.Add(this.txtDeleteNum);
            this.grpDesc.Controls.Add(this.txtModifyNum);
            this.grpDesc.Controls.Add(this.txtCollector);
            this.grpDesc.Controls.Add(this.txtAddNum);
            this.grpDesc.Controls.Add(this.txtStopTime);
            this.grpDesc.Controls.Add(this.txtStartTime);
            this.grpDesc.Controls.Add(this.lblDeleteNum);
            this.grpDesc.Controls.Add(this.lblModifyNum);
            this.grpDesc.Controls.Add(this.lblAddNum);
            this.grpDesc.Controls.Add(this.lblCollector);
            this.grpDesc.Controls.Add(this.lblStopTime);
            this.grpDesc.Controls.Add(this.lblStartTime);
            this.grpDesc.Location = new System.Drawing.Point(2, 21);
            this.grpDesc.Name = "grpDesc";
            this.grpDesc.Size = new System.Drawing.Size(646, 85);
            this.grpDesc.TabIndex = 0;
            this.grpDesc.Text = "简要描述";
            // 
            // txtDeleteNum
            // 
            this.txtDeleteNum.Location = new System.Drawing.Point(505, 57);
            this.txtDeleteNum.Name = "txtDeleteNum";
            this.txtDeleteNum.Properties.ReadOnly = true;
            this.txtDeleteNum.Size = new System.Drawing.Size(125, 21);
            this.txtDeleteNum.TabIndex = 11;
            // 
            // txtModifyNum
            // 
            this.txtModifyNum.Location = new System.Drawing.Point(295, 57);
            this.txtModifyNum.Name = "txtModifyNum";
            this.txtModifyNum.Properties.ReadOnly = true;
            this.txtModifyNum.Size = new System.Drawing.Size(125, 21);
            this.txtModifyNum.TabIndex = 10;
            // 
            // txtCollector
            // 
            this.txtCollector.Location = new System.Drawing.Point(505, 27);
            this.txtCollector.Name = "txtCollector";
            this.txtCollector.Properties.ReadOnly = true;
            this.txtCollector.Size = new System.Drawing.Size(125, 21);
            this.txtCollector.TabIndex = 8;
            // 
            // txtAddNum
            // 
            this.txtAddNum.Location = new System.Drawing.Point(85, 57);
            this.txtAddNum.Name = "txtAddNum";
            this.txtAddNum.Properties.ReadOnly = true;
            this.txtAddNum.Size = new System.Drawing.Size(125, 21);
            this.txtAddNum.TabIndex = 9;
            // 
            // txtStopTime
            // 
            this.txtStopTime.Location = new System.Drawing.Point(295, 27);
            this.txtStopTime.Name = "txtStopTime";
            this.txtStopTime.Properties.ReadOnly = true;
            this.txtStopTime.Size = new System.Drawing.Size(125, 21);
            this.txtStopTime.TabIndex = 7;
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(85, 27);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Properties.ReadOnly = true;
            this.txtStartTime.Size = new System.Drawing.Size(125, 21);
            this.txtStartTime.TabIndex = 6;
            // 
            // lblDeleteNum
            // 
            this.lblDeleteNum.Location = new System.Drawing.Point(435, 60);
            this.lblDeleteNum.Name = "lblDeleteNum";
            this.lblDeleteNum.Size = new System.Drawing.Size(72, 14);
            this.lblDeleteNum.TabIndex = 5;
            this.lblDeleteNum.Text = "删减设备数：";
            // 
            // lblModifyNum
            // 
            this.lblModifyNum.Location = new System.Drawing.Point(225, 60);
            this.lblModifyNum.Name = "lblModifyNum";
            this.lblModifyNum.Size = new System.Drawing.Size(72, 14);
            this.lblModifyNum.TabIndex = 4;
            this.lblModifyNum.Text = "变更设备数：";
            // 
            // lblAddNum
            // 
            this.lblAddNum.Location = new System.Drawing.Point(15, 60);
            this.lblAddNum.Name = "lblAddNum";
            this.lblAddNum.Size = new System.Drawing.Size(72, 14);
            this.lblAddNum.TabIndex = 3;
            this.lblAddNum.Text = "新增设备数：";
            // 
            // lblCollector
            // 
            this.lblCollector.Location = new System.Drawing.Point(435, 30);
            this.lblCollector.Name = "lblCollector";
            this.lblCollector.Size = new System.Drawing.Size(48, 14);
            this.lblCollector.TabIndex = 2;
            this.lblCollector.Text = "发现人：";
            // 
            // lblStopTime
            // 
            this.lblStopTime.Location = new System.Drawing.Point(225, 30);
            this.lblStopTime.Name = "lblStopTime";
            this.lblStopTime.Size = new System.Drawing.Size(60, 14);
            this.lblStopTime.TabIndex = 1;
            this.lblStopTime.Text = "结束时间：";
            // 
            // lblStartTime
            // 
            this.lblStartTime.Location = new System.Drawing.Point(15, 30);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(60, 14);
            this.lblStartTime.TabIndex = 0;
            this.lblStartTime.Text = "开始时间：";
            // 
            // popupMenuModify
            // 
            this.popupMenuModify.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdateViewModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAttributeModify, true)});
            this.popupMenuModify.Manager = this.barManager;
            this.popupMenuModify.Name = "popupMenuModify";
            // 
            // popupMenuDelete
            // 
            this.popupMenuDelete.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUpdateViewDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem3, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAttributeDelete, true)});
            this.popupMenuDelete.Manager = this.barManager;
            this.popupMenuDelete.Name = "popupMenuDelete";
            // 
            // FrmTopoCollectResultMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 575);
            this.Controls.Add(this.grpTaskInfo);
            this.Controls.Add(this.grpListTask);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmTopoCollectResultMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "执行报告管理";
            this.Load += new System.EventHandler(this.FrmTopoCollectResultMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpListTask)).EndInit();
            this.grpListTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).EndInit();
            this.grpTaskInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControlAll)).EndInit();
            this.TabControlAll.ResumeLayout(false);
            this.PageAdd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddComboBox)).EndInit();
            this.PageModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModifyCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ModifyComboBox)).EndInit();
            this.PageDelete.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeleteCheckBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DeletComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpDesc)).EndInit();
            this.grpDesc.ResumeLayout(false);
            this.grpDesc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDeleteNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtModifyNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStopTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuModify)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuDelete)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

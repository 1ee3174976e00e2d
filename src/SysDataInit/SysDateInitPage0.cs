/*
 * Builds the first discovery task during system data initialization, runs it, and then seeds the
 * default collection tasks in the database. On construction the editors get defaults, including
 * one x.y.z.1 to x.y.z.254 IP segment per local adapter read through WMI, or they are loaded from
 * an existing TopoUpdateEntry. The editors, the discovery-scope tree in the popup and the dtIP
 * table are turned into a TopoUpdateEntry whose IP scope, start time and Quartz cron string are
 * all derived from the controls. BeforeMoveNext checks the server IP and replaces any earlier task
 * with the default name. It then saves and starts the new task, waits on a modal progress dialog,
 * and rewrites the conf, perf, link, equip and ip_assign_dept tables. dtIP and topoUpdateEntry are
 * shared by all handlers, and the IP-segment handlers rebind the grid to dtIP after each change.
 */
using System;
using System.Collections.Generic;
using ObvarelCommonSupport;
using System.Data;
using System.Drawing;
using System.Management;
using ObvarelGeneralResMng;
using LorviRo.TopoCollectTask;
using ObvarelCommonSupport.Controls.Wizard;
using System.Net;
using System.Windows.Forms;

namespace LorviRo.SysDataInit
{
    public class SysDateInitPage0 : SimpleWizardPage
    {
        /// <summary>
        /// The task being edited. The constructors set it, OnAddTopoCollectTask replaces it with a
        /// fresh entry that carries a new serial, and TaskSerial exposes its ID.
        /// </summary>
        TopoUpdateEntry topoUpdateEntry;
        /// <summary>
        /// Recreated by each add or modify call just before it saves the entry.
        /// </summary>
        TopoUpdateTask topoUpdateTask;

        #region IDBAgent
        /// <summary>
        /// Backing field for dbAgent. The first constructor can supply it; otherwise the getter
        /// creates it on first use.
        /// </summary>
        IDBAgent _z_aOraAgent = null;
        protected IDBAgent dbAgent
        {
            get
            {
                // Lazy creation: the agent is built once and then reused by every later query on
                // this page.
                if (_z_aOraAgent == null) _z_aOraAgent = ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }
        #endregion

        UserControl uc = null;

        #region 变量的声明

        /// <summary>
        /// 模块名称
        /// </summary>
        string strModelName = "资源发现任务";
        /// <summary>
        /// Task name of the auto-created task. BeforeMoveNext looks up a task with this exact name
        /// and deletes it before adding a new one, so repeated runs do not pile up tasks under the
        /// same name.
        /// </summary>
        string strTaskDefaultName = "系统初始化";
        /// <summary>
        /// 消息提示中心
        /// </summary>
        string strError = "";
        /// <summary>
        /// Backing table for the IP-segment grid, with the string columns startIP and endIP added
        /// by OnInit. GetIPScope serializes it, BeforeMoveNext reads its rows for subnet
        /// assignment, and the add, modify and delete handlers edit it and rebind grdCtrIP to it.
        /// </summary>
        private DataTable dtIP = new DataTable();

        private ToolTip toolTip = null;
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
        private Label label2;
        private Label label1;
        public ObvarelCommonSupport.Controls.IPAddressBox txtServerIP;
        #endregion

        #region 窗体初始化数据

        /// <summary>
        /// 初始化参数传值
        /// </summary>
        /// <param name="aDbAgent"></param>
        public SysDateInitPage0(IDBAgent aDbAgent)
        {
            // A non-null agent passed here is used by every query instead of one built by the
            // dbAgent getter.
            _z_aOraAgent = aDbAgent;
            // A blank entry to start from; OnAddTopoCollectTask replaces it with an entry that has
            // a serial number before anything is saved.
            topoUpdateEntry = new TopoUpdateEntry();
            // Controls are created here, so every statement that touches an editor must come after
            // this call.
            InitializeComponent();

            this.toolTip = new ToolTip();
            // Each listed editor gets its own empty context menu in place of its default one.
            communityString.ContextMenu = new ContextMenu();
            meRemark.ContextMenu = new ContextMenu();
            this.toolTip.SetToolTip(meRemark, meRemark.Text.Trim());
            txtRootIP.ContextMenu = new ContextMenu();
            txtTaskName.ContextMenu = new ContextMenu();
            cmbDiscoveryType.ContextMenu = new ContextMenu();
            cmbDiscoveryWay.ContextMenu = new ContextMenu();
            cmbRunType.ContextMenu = new ContextMenu();
            txtServerIP.ContextMenu = new ContextMenu();
            // OnInit fills the combo boxes, the scope tree and the default IP segments, and it
            // needs the controls created above.
            OnInit();
        }
        #region 基本信息的初始化
        /// <summary>
        /// 资源发现的选项初始化
        /// </summary>
        private void OnInit()
        {
            // Columns are added by name with the default string type. The grid columns' FieldName,
            // GetIPScope and BeforeMoveNext all depend on these exact names.
            dtIP.Columns.Add("startIP");
            dtIP.Columns.Add("endIP");

            //发现方式
            cmbDiscoveryWay.Properties.Items.Clear();
            // cmbDiscoveryType is cleared and not refilled here, so the Count check below leaves
            // it without a selection; the discovery scope is chosen through popupdicType instead.
            cmbDiscoveryType.Properties.Items.Clear();
            // The tree nodes must exist before InitDefaultIpInfo, which checks Nodes[0] and
            // Nodes[1].
            InitTreeType();

            CommonItem aItem = null;
            aItem = new CommonItem();
            aItem.Text = "SNMP";
            // The Value "1" is what transS2I matches against an entry's CollectorWay and what
            // OnAddTopoCollectTask stores back.
            aItem.Value = "1";
            cmbDiscoveryWay.Properties.Items.Add(aItem);

            //执行策略
            //第一个选择“每天一次”时，“时间:”可选：默认为0:00:00
            //第二个选择“每周一次”时，可选日期改为“星期:一、二、三、四、五、六、日”；“时间:”可选：默认为0:00:00
            //第三个选择“每月一次”时，可选日期改为“日期：1日、2日、3日...31日”；“时间:”可选：默认为0:00:00

            aItem = new CommonItem();
            // InitCmbData compares the Text of these three items literally. The stored RunType is
            // the item index 0, 1 or 2, not the item's Value.
            aItem.Text = "每日一次";
            aItem.Value = "1";
            cmbRunType.Properties.Items.Add(aItem);
            aItem = new CommonItem();
            aItem.Text = "每周一次";
            aItem.Value = "2";
            cmbRunType.Properties.Items.Add(aItem);
            aItem = new CommonItem();
            aItem.Text = "每月一次";
            aItem.Value = "3";
            cmbRunType.Properties.Items.Add(aItem);

            if (cmbDiscoveryType.Properties.Items.Count > 0)
            {
                cmbDiscoveryType.SelectedIndex = 0;
            }
            if (cmbDiscoveryWay.Properties.Items.Count > 0)
            {
                cmbDiscoveryWay.SelectedIndex = 0;
            }
            if (cmbRunType.Properties.Items.Count > 0)
            {
                // Setting SelectedIndex fires cmbRunType_Properties_SelectedIndexChanged, which
                // prepares cmbDate for the chosen run type. Index 0 is the daily item, so the date
                // box ends up disabled.
                cmbRunType.SelectedIndex = 0;
            }

            //加入默认设置
            chkAutoAdd.Checked = true;
            chkAutoUpdate.Checked = true;
            chkIsPing.Checked = true;
            // Defaults that depend on the tree and the grid are applied last, after the combo
            // boxes are filled.
            InitDefaultIpInfo();
        }

        /// <summary>
        /// Applies the first-run defaults. It checks both top-level scope nodes, fixes the task
        /// name and remark as read-only, and sets the community to public. It then derives the IP
        /// segments, server IP and seed IP from the local network adapters through WMI.
        /// </summary>
        private void InitDefaultIpInfo()
        {
            try
            {
                //设置默认的发现方式和发现类型
                SetCheckedNode(treeListType.Nodes[0]);
                // Checking Nodes[0] and then Nodes[1] selects layer 2, and through
                // SetNodeAlarmStatus also the routing-table child of the layer-3 node.
                // selectDicType then composes 二层发现和三层发现(路由表), which tranStr2Db later stores as
                // L21#L31.
                SetCheckedNode(treeListType.Nodes[1]);
                selectDicType();

                txtTaskName.Text = strTaskDefaultName;
                meRemark.Text = "系统初始化过程中自动创建的发现任务";
                // Name and remark are locked because BeforeMoveNext finds the previous run's task
                // by the default name.
                txtTaskName.Properties.ReadOnly = true;
                meRemark.Properties.ReadOnly = true;
                communityString.Text = "public";

                // Win32_NetworkAdapterConfiguration returns one instance per adapter. Only
                // instances that are IP-enabled and expose a DefaultIPGateway string array are
                // used.
                ManagementClass mgmtClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection objInstances = mgmtClass.GetInstances();
                string localIP = null;
                string localMask = null;
                string localGateway = null;
                foreach (ManagementObject obj in objInstances)
                {
                    if (Convert.ToBoolean(obj["ipEnabled"]) && obj["DefaultIPGateway"] is string[])
                    {
                        // Only the first entry of each array is read. The subnet mask is fetched
                        // but only checked for null.
                        localIP = (obj["IPAddress"] as string[])[0];
                        localMask = (obj["IPSubnet"] as string[])[0];
                        localGateway = (obj["DefaultIPGateway"] as string[])[0];
                        if (localIP != null && localMask != null)
                        {
                            // The segment keeps the first three octets and spans .1 to .254, so a
                            // local address x.y.z.37 gives x.y.z.1 and x.y.z.254. Each qualifying
                            // adapter adds one row, so two adapters in the same /24 produce two
                            // identical rows.
                            string startIP = localIP.Remove(localIP.LastIndexOf('.') + 1) + "1";
                            string endIP = localIP.Remove(localIP.LastIndexOf('.') + 1) + "254";
                            dtIP.Rows.Add(new object[] { startIP, endIP });
                        }
                    }
                }
                dtIP.AcceptChanges();
                grdCtrIP.DataSource = dtIP;
                // localIP and localGateway hold the values of the last qualifying adapter, because
                // every loop pass overwrites them. With no qualifying adapter they stay null.
                this.txtServerIP.Text = localIP;
                this.txtRootIP.Text = localGateway;
            }
            catch (Exception ex)
            {
                // A WMI or parsing failure is only written to the console. Rows added before the
                // failure stay in dtIP, but the grid binding and the address fields set after the
                // loop are skipped.
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// 初始化树形列表
        /// </summary>
        private void InitTreeType()
        {
            // Builds the fixed scope tree: Nodes[0] is 二层发现, and Nodes[1] is 三层发现 with the
            // children 路由表 and OSPF. Column 0 holds the label and column 1 a CheckState.
            // StateImageIndex picks from imageList1, whose keys mark images 0 and 1 as check boxes
            // and 2 and 3 as radio buttons.
            DevExpress.XtraTreeList.Nodes.TreeListNode ratiobtn1 = treeListType.AppendNode(new object[] { "二层发现",
                                                                System.Windows.Forms.CheckState.Unchecked }, -1);
            ratiobtn1.StateImageIndex = 0;

            DevExpress.XtraTreeList.Nodes.TreeListNode ratiobtn2 = treeListType.AppendNode(new object[] { "三层发现",
                                                                System.Windows.Forms.CheckState.Unchecked }, -1);
            ratiobtn2.StateImageIndex = 0;

            DevExpress.XtraTreeList.Nodes.TreeListNode chkbox1 = treeListType.AppendNode(new object[] { "路由表",
                                                                System.Windows.Forms.CheckState.Unchecked }, ratiobtn2);
            // The two children use radio images because SetNodeAlarmStatus switches the sibling
            // off whenever one child is turned on, and on whenever one is turned off.
            chkbox1.StateImageIndex = 2;
            DevExpress.XtraTreeList.Nodes.TreeListNode chkbox2 = treeListType.AppendNode(new object[] { "OSPF",
                                                                System.Windows.Forms.CheckState.Unchecked }, ratiobtn2);
            chkbox2.StateImageIndex = 2;

            ratiobtn2.Expanded = true;
        }
        #endregion
        /// <summary>
        /// 窗体初始化传值
        /// </summary>
        /// <param name="topoUpdateEntry"></param>
        public SysDateInitPage0(TopoUpdateEntry topoUpdateEntry)
        {
            // Edit mode. OnInit first applies the defaults, and the stored entry then overwrites
            // them. Anything not overwritten below stays as OnInit left it, such as the read-only
            // state of the name and remark fields.
            this.topoUpdateEntry = topoUpdateEntry;
            InitializeComponent();

            this.toolTip = new ToolTip();
            communityString.ContextMenu = new ContextMenu();
            meRemark.ContextMenu = new ContextMenu();
            this.toolTip.SetToolTip(meRemark, meRemark.Text.Trim());
            txtRootIP.ContextMenu = new ContextMenu();
            txtTaskName.ContextMenu = new ContextMenu();
            cmbDiscoveryType.ContextMenu = new ContextMenu();
            cmbDiscoveryWay.ContextMenu = new ContextMenu();
            cmbRunType.ContextMenu = new ContextMenu();
            txtServerIP.ContextMenu = new ContextMenu();
            OnInit();

            txtTaskName.Text = topoUpdateEntry.Name;
            //IP段的绑定使用datable
            grdCtrIP.DataSource = GetDataSource(topoUpdateEntry.IPScope);
            // GetDataSource is called a second time, so the grid shows one table while dtIP holds
            // another with the same rows. The grid switches to dtIP on the first add, modify or
            // delete. A malformed scope string makes both null.
            dtIP = GetDataSource(topoUpdateEntry.IPScope);

            communityString.Text = topoUpdateEntry.Community;
            meRemark.Text = topoUpdateEntry.Remark;

            // The stored code, for example L21#L31, is turned back into the popup text. That text
            // then drives the tree state and whether the seed IP box is enabled.
            popupdicType.Text = tranDb2Str(topoUpdateEntry.CollectorType);
            ToolTip mToolTip = new ToolTip();
            mToolTip.SetToolTip(popupdicType, popupdicType.Text);
            // InitTreeList sets the tree checks to match the text. An empty text, produced by an
            // unknown code, changes nothing.
            InitTreeList(popupdicType.Text);

            // A pure layer-2 scope needs no seed IP. This matches OnCommonCheckTopoCollectTask,
            // which skips the seed check for exactly this text.
            if (popupdicType.Text == "二层发现")
            {
                txtRootIP.Text = "";
                txtRootIP.Enabled = false;
            }
            else
            {
                txtRootIP.Enabled = true;
                txtRootIP.Text = topoUpdateEntry.RootIP;
            }
            // transS2I returns -1 when no item's Value equals the stored CollectorWay, which
            // leaves the combo with no selection.
            cmbDiscoveryWay.SelectedIndex = transS2I(topoUpdateEntry.CollectorWay, cmbDiscoveryWay);
            txtServerIP.Text = topoUpdateEntry.ServerID;

            //执行频率的绑定
            cmbRunType.SelectedIndex = Convert.ToInt32(topoUpdateEntry.RunType);
            // RunType is the index saved by OnAddTopoCollectTask, so it selects the matching item
            // directly. That selection fires InitCmbData, which refills cmbDate before
            // SetCmbDateAndTime below writes the stored day into it. IsPing is stored as Y or N,
            // and tranS2B maps anything but Y to false.
            chkIsPing.Checked = tranS2B(topoUpdateEntry.IsPing);
            chkAutoAdd.Checked = topoUpdateEntry.AutoAdd;
            chkAutoUpdate.Checked = topoUpdateEntry.AutoModify;
            chkAutoDelete.Checked = topoUpdateEntry.AutoDelete;

            //开始时间的绑定
            SetCmbDateAndTime();
        }

        /// <summary>
        /// ID of the current entry. After a successful BeforeMoveNext it is the serial of the task
        /// just created.
        /// </summary>
        public string TaskSerial
        {
            get
            {
                return topoUpdateEntry.ID;
            }
        }

        /// <summary>
        /// sotp转换为IP赋给修改界面showIP
        /// </summary>
        private string transID2IP(string ID)
        {
            // Reads the ip column of topo_collector_server for the given id, doubling single
            // quotes so the id stays inside the literal; a null id is treated as an empty string.
            // If no row matches, Rows[0] throws, and the catch turns that into an empty result
            // plus an error message in strError.
            try
            {
                string strReturn;
                string strSQL;
                strSQL = "SELECT ip ";
                strSQL = strSQL + "FROM  topo_collector_server ";
                strSQL = strSQL + "WHERE id = '" + (ID ?? "").Replace("'", "''") + "' ";
                DataTable m_dtbl = dbAgent.ExeQuery(strSQL);
                strReturn = m_dtbl.Rows[0]["ip"].ToString();
                return strReturn;
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
                strError = "获取任务列表时出现错误！";
                return "";
            }
        }
        #endregion

        #region 资源发现任务处理
        #region 添加
        /// <summary>
        /// 添加时判断的函数
        /// </summary>
        /// <returns></returns>
        private bool OnCheckAddTopoCollectTask()
        {
            try
            {
                string strTaskName = txtTaskName.Text.Trim();
                // Loads every task name and compares each with the trimmed input by exact,
                // case-sensitive string equality. The first match fails with a duplicate-name
                // message; otherwise the shared field checks decide.
                string strSQL = "SELECT task_name FROM topo_collector_task";

                DataTable m_dtbl = dbAgent.ExeQuery(strSQL);
                for (int i = 0; i < m_dtbl.Rows.Count; i++)
                {
                    if (m_dtbl.Rows[i]["task_name"].ToString() == strTaskName)
                    {
                        strError = "资源发现任务名称重复，请重新输入!";
                        return false;
                    }
                }

                return OnCommonCheckTopoCollectTask();
            }
            catch (Exception ex)
            {
                // Query failures are logged to the console and reported as a failed check.
                // strError is not updated here, so the message shown is whatever it held before.
                System.Console.WriteLine(ex.Message);
                return false;
            }
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改时判断名称重复函数
        /// </summary>
        /// <returns></returns>
        private bool OnCheckModifyTopoCollectTask()
        {
            try
            {
                // Unlike the add check, the database filters by name here. The task's own task_id
                // is excluded, so keeping the current name passes. Quotes are doubled in both
                // literals.
                string strSQL = "SELECT task_name FROM topo_collector_task";
                strSQL = strSQL + " WHERE task_name = '" + txtTaskName.Text.Trim().Replace("'", "''") + "' ";
                strSQL = strSQL + " AND task_id <> '" + (topoUpdateEntry.ID ?? "").Replace("'", "''") + "'";
                DataTable m_dtbl = dbAgent.ExeQuery(strSQL);
                if (m_dtbl.Rows.Count > 0)
                {
                    strError = "资源发现任务名称重复，请重新输入！";
                    return false;
                }

                return OnCommonCheckTopoCollectTask();
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 添加和修改的一般性验证函数
        /// </summary>
        /// <returns></returns>
        private bool OnCommonCheckTopoCollectTask()
        {
            // Checks run in a fixed order, and the first failure sets strError and returns false.
            // strError is cleared first, so a passing run leaves it empty.
            strError = "";

            if (txtTaskName.Text.Trim().Equals(""))
            {
                strError = "资源发现任务名称不能为空！";
                return false;
            }
            else if (popupdicType.Text.Equals(""))
            {
                strError = "请选择发现范围！";
                return false;
            }
            else if (txtServerIP.Text.Trim().Equals(""))
            {
                strError = "请选择或输入发现服务器！";
                return false;
            }
            else if (!MetarnetRegex.IsIPv4(txtServerIP.Text))
            {
                strError = "输入的发现服务器IP地址不正确，请重新输入！";
                return false;
            }

            // A seed IP is required whenever the scope text is anything other than exactly 二层发现,
            // so mixed scopes such as 二层发现和三层发现(OSPF) need one too. Both branches require at least
            // one IP segment.
            if (!popupdicType.Text.Equals("二层发现"))
            {
                if (!MetarnetRegex.IsIPv4(txtRootIP.Text))
                {
                    strError = "输入的种子IP地址不正确，请重新输入！";
                    return false;
                }
                else if (dtIP.Rows.Count == 0)
                {
                    strError = "资源发现的IP段为空，请重新输入！";
                    return false;
                }
            }
            else if (popupdicType.Text.Equals("二层发现"))
            {
                if (dtIP.Rows.Count == 0)
                {
                    strError = "资源发现的IP段为空，请重新输入！";
                    return false;
                }
            }

            // The community string must be non-empty after trimming; it is saved untrimmed.
            if (communityString.Text.Trim().Equals(""))
            {
                strError = "Community串不能为空！";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <returns></returns>
        private bool OnAddTopoCollectTask()
        {
            // Each add builds a new entry with a fresh serial from ClsCommonFun.GetSerialNum, so
            // the entry held before is discarded.
            topoUpdateEntry = new TopoUpdateEntry(ClsCommonFun.GetSerialNum());
            topoUpdateEntry.Name = txtTaskName.Text;
            try
            {
                topoUpdateEntry.ServerID = txtServerIP.Text;
            }
            catch (Exception e1)
            {
                System.Console.WriteLine(e1.Message);
            }

            // The popup text must be one of the five texts tranStr2Db knows; any other text is
            // saved as an empty type.
            topoUpdateEntry.CollectorType = tranStr2Db(popupdicType.Text);
            topoUpdateEntry.RootIP = txtRootIP.Text;
            // GetIPScope expects at least one row in dtIP, which is the condition
            // OnCommonCheckTopoCollectTask enforces.
            topoUpdateEntry.IPScope = GetIPScope();
            // The cast assumes a selected CommonItem; OnInit selects the single SNMP item.
            topoUpdateEntry.CollectorWay = (cmbDiscoveryWay.SelectedItem as CommonItem).Value;
            // RunType must be assigned before GetStartTime and ConvertTimeToQuartz, because both
            // branch on the entry's RunType. Its value is the index 0, 1 or 2, not the item's
            // Value.
            topoUpdateEntry.RunType = cmbRunType.SelectedIndex.ToString();
            topoUpdateEntry.IsEnable = false;
            topoUpdateEntry.IsRunning = false;
            topoUpdateEntry.Remark = meRemark.Text;
            topoUpdateEntry.AutoAdd = chkAutoAdd.Checked;
            topoUpdateEntry.AutoModify = chkAutoUpdate.Checked;
            topoUpdateEntry.AutoDelete = chkAutoDelete.Checked;
            topoUpdateEntry.IsPing = tranB2S(chkIsPing.Checked);
            topoUpdateEntry.Community = communityString.Text;
            topoUpdateEntry.StartTime = GetStartTime();
            // Quartz is derived from StartTime, so this must follow the StartTime assignment. For
            // a weekly run on 三 with the time text 12:03:00, StartTime is 3:12:03:00 and Quartz
            // becomes 0 3 12 ? * 3 *.
            topoUpdateEntry.Quartz = ConvertTimeToQuartz(topoUpdateEntry);

            topoUpdateTask = new TopoUpdateTask();
            // Success is silent here and only a failure shows the add message, whereas the modify
            // path reports both outcomes.
            if (topoUpdateTask.AddTopoUpdateEntry(topoUpdateEntry))
            {
                return true;
            }
            else
            {
                ClsShowSuggestMessage.ShowAddMessage(strModelName, this.txtTaskName.Text, false);
                return false;
            }
        }

        #endregion

        #region 修改任务

        /// <summary>
        /// Writes the editors back into the loaded entry and saves it through
        /// UpdateTopoUpdateEntry. The entry keeps its ID and IsRunning, and IsEnable is set to
        /// false again.
        /// </summary>
        private bool OnModifyTopoCollectTask()
        {
            topoUpdateEntry.Name = txtTaskName.Text;
            try
            {
                topoUpdateEntry.ServerID = txtServerIP.Text;
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e.Message);
            }
            topoUpdateEntry.CollectorType = tranStr2Db(popupdicType.Text);
            topoUpdateEntry.RootIP = txtRootIP.Text;
            topoUpdateEntry.IPScope = GetIPScope();
            // dtIP is rebuilt from the scope string just produced, giving a new table with the
            // same rows. The grid stays bound to whatever table it had.
            dtIP = GetDataSource(topoUpdateEntry.IPScope);
            topoUpdateEntry.CollectorWay = (cmbDiscoveryWay.SelectedItem as CommonItem).Value;
            topoUpdateEntry.RunType = cmbRunType.SelectedIndex.ToString();
            topoUpdateEntry.IsEnable = false;
            topoUpdateEntry.Remark = meRemark.Text;
            topoUpdateEntry.AutoAdd = chkAutoAdd.Checked;
            topoUpdateEntry.AutoModify = chkAutoUpdate.Checked;
            topoUpdateEntry.AutoDelete = chkAutoDelete.Checked;
            topoUpdateEntry.IsPing = tranB2S(chkIsPing.Checked);
            topoUpdateEntry.Community = communityString.Text;
            topoUpdateEntry.StartTime = GetStartTime();
            topoUpdateEntry.Quartz = ConvertTimeToQuartz(topoUpdateEntry);

            topoUpdateTask = new TopoUpdateTask();
            if (topoUpdateTask.UpdateTopoUpdateEntry(topoUpdateEntry))
            {
                ClsShowSuggestMessage.ShowModifyMessage(strModelName, this.txtTaskName.Text, true);
                return true;
            }
            else
            {
                ClsShowSuggestMessage.ShowModifyMessage(strModelName, this.txtTaskName.Text, false);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 取枚举项函数
        /// partName参考数据库的表名，取partName，name列
        /// </summary>
        /// <param name="partname"></param>
        /// <returns></returns>
        private DataTable GetPartList(string partName)
        {
            // Maps the key to a table and to the column selected beside id. ServerID reads ip from
            // topo_collector_server; CollectorType and CollectorWay read name from their own
            // tables. An unrecognised key produces a query with no table name; its failure is
            // caught below and the method returns null.
            string strTableName = "";
            switch (partName)
            {
                case "ServerID":
                    strTableName = "topo_collector_server";
                    partName = "ip";
                    break;
                case "CollectorType":
                    strTableName = "topo_collector_type";
                    partName = "name";
                    break;
                case "CollectorWay":
                    strTableName = "topo_collector_way";
                    partName = "name";
                    break;
                default:
                    break;
            }

            try
            {
                string strSQL;
                strSQL = "SELECT id, " + partName + " ";
                strSQL = strSQL + "FROM " + strTableName + " ";
                DataTable m_dtbl = dbAgent.ExeQuery(strSQL);
                return m_dtbl;
            }
            catch (Exception e1)
            {
                System.Diagnostics.Debug.WriteLine(e1.ToString());
                strError = "获取任务列表时出现错误！";
                // Callers get null together with a message in strError, and no exception.
                return null;
            }
        }

        /// <summary>
        /// An entry whose ID is an empty string takes the add path; any other ID takes the modify
        /// path. A failed check shows strError in a warning box and saves nothing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (topoUpdateEntry.ID == "")
            {
                if (!OnCheckAddTopoCollectTask())
                {
                    ObvarelMessageBox.Show(strError,
                                "提示信息",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                }
                else
                    OnAddTopoCollectTask();
            }
            else
            {
                if (!OnCheckModifyTopoCollectTask())
                {
                    ObvarelMessageBox.Show(strError,
                                           "提示信息",
                                           MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning);
                }
                else
                    OnModifyTopoCollectTask();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Linear search for the item whose CommonItem.Value equals the string, returning its
        /// index, or -1 when none matches. The caller assigns the result straight to SelectedIndex.
        /// </summary>
        private int transS2I(string sltString, DevExpress.XtraEditors.ComboBoxEdit cmb)
        {
            for (int i = 0; i < cmb.Properties.Items.Count; i++)
            {
                if ((cmb.Properties.Items[i] as CommonItem).Value == sltString)
                {
                    return i;
                }
            }
            return -1;
        }

        #region 执行时间策略
        private void cmbRunType_Properties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A -1 index occurs when the selection is cleared. Returning early keeps InitCmbData
            // from reading a null SelectedItem.
            if (cmbRunType.SelectedIndex == -1)
                return;

            InitCmbData();
        }

        /// <summary>
        /// Rebuilds cmbDate for the selected run type, matched by the item Text set in OnInit.
        /// Weekly lists the seven day characters from 一 to 日, monthly lists 1日 to 31日, and both
        /// preselect the first entry. Daily clears and disables the date box. GetStartTime later
        /// reads cmbDate.Text in exactly these forms.
        /// </summary>
        private void InitCmbData()
        {
            cmbDate.Properties.Items.Clear();

            if ((cmbRunType.SelectedItem as CommonItem).Text == "每周一次")
            {
                cmbDate.Enabled = true;
                lbDate.Enabled = true;
                lbDate.Text = "星期:";
                string[] week = { "一", "二", "三", "四", "五", "六", "日" };
                for (int i = 0; i < 7; i++)
                {
                    cmbDate.Properties.Items.Add(week[i]);
                }
                cmbDate.SelectedIndex = 0;
            }
            if ((cmbRunType.SelectedItem as CommonItem).Text == "每月一次")
            {
                cmbDate.Enabled = true;
                lbDate.Enabled = true;
                lbDate.Text = "日期:";
                for (int i = 1; i <= 31; i++)
                {
                    cmbDate.Properties.Items.Add("" + i + "日");
                }
                cmbDate.SelectedIndex = 0;
            }
            if ((cmbRunType.SelectedItem as CommonItem).Text == "每日一次")
            {
                cmbDate.Text = "";
                cmbDate.Enabled = false;
                lbDate.Enabled = false;
            }

        }
        #endregion

        /// <summary>
        /// 发现周转换,1~7是周期，以周日为开始
        /// </summary>
        /// <param name="week"></param>
        /// <returns></returns>
        public string tranWeek2String(string week)
        {
            // Maps the day character chosen in cmbDate to the digit stored in StartTime: 一 to 六
            // give 1 to 6, and 日 gives 7. Any other text, including the empty text of a daily run,
            // gives an empty string.
            switch (week)
            {
                case "日":
                    return "7";
                case "一":
                    return "1";
                case "二":
                    return "2";
                case "三":
                    return "3";
                case "四":
                    return "4";
                case "五":
                    return "5";
                case "六":
                    return "6";
                default:
                    return "";
            }
        }

        public string tranS2Week(string n)
        {
            // Inverse of tranWeek2String. SetCmbDateAndTime uses it to put the stored digit back
            // into cmbDate; an unknown digit yields empty text.
            switch (n)
            {
                case "7":
                    return "日";
                case "1":
                    return "一";
                case "2":
                    return "二";
                case "3":
                    return "三";
                case "4":
                    return "四";
                case "5":
                    return "五";
                case "6":
                    return "六";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Builds the StartTime string from the entry's RunType and the editors. Daily keeps the
        /// time text as it is. Weekly puts the day digit and a colon in front of it, and monthly
        /// does the same with the day number after removing the 日 suffix. For 15日 and the time text
        /// 12:03:00 the monthly result is 15:12:03:00. An unrecognised RunType returns null.
        /// </summary>
        private string GetStartTime()
        {

            string startDate;
            string startTime = timeSomeTime.Text;
            string startCmb;
            // The entry's RunType selects the branch, not the combo box, so callers must assign
            // RunType first.
            if (topoUpdateEntry.RunType == "0")
            {
                startCmb = startTime;
                return startCmb;
            }

            else if (topoUpdateEntry.RunType == "1")
            {
                startDate = tranWeek2String(cmbDate.Text);
                startCmb = string.Format("{0}:{1}", startDate, startTime);
                return startCmb;
            }

            else if (topoUpdateEntry.RunType == "2")
            {
                startDate = cmbDate.Text;
                startDate = startDate.Replace("日", "");
                startCmb = string.Format("{0}:{1}", startDate, startTime);
                return startCmb;
            }

            return null;
        }

        /// <summary>
        /// Reverses GetStartTime. For weekly and monthly runs, splitting on colons puts the day in
        /// dateStr[0] and the time in dateStr[1] to dateStr[3]; a daily value is parsed whole. For
        /// a weekly 3:12:03:00, cmbDate shows 三 and the time editor 12:03:00. Fewer than four parts
        /// throws IndexOutOfRangeException, and an unparseable time throws FormatException. Both
        /// propagate to the constructor.
        /// </summary>
        private void SetCmbDateAndTime()
        {

            //取出来的数据格式如下:
            //1,7:12:3,7,12,3
            //2,31:12:3,31,12,3
            //0,12:12
            //数据库格式决定格式化的形式。
            string startDate = topoUpdateEntry.StartTime;
            string[] dateStr = startDate.Split(':');

            if (topoUpdateEntry.RunType == "0")
            {
                timeSomeTime.Time = Convert.ToDateTime(startDate);
            }
            if (topoUpdateEntry.RunType == "1")
            {
                cmbDate.Text = tranS2Week(dateStr[0]);
                timeSomeTime.Time = Convert.ToDateTime(dateStr[1] + ":" + dateStr[2] + ":" + dateStr[3]);
            }
            if (topoUpdateEntry.RunType == "2")
            {
                cmbDate.Text = "" + dateStr[0] + "日";
                timeSomeTime.Time = Convert.ToDateTime(dateStr[1] + ":" + dateStr[2] + ":" + dateStr[3]);
            }

        }

        /// <summary>
        /// 转换为sotv的bit类型
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        private string tranB2S(bool b)
        {
            // Converts a flag to the Y/N string stored on the entry by switching on
            // bool.ToString(), which yields True or False.
            switch (b.ToString())
            {
                case "False":
                    
                    return "N";
                case "True":
                   
                    return "Y";
                default:
                    return "N";
            }
        }

        private bool tranS2B(string str)
        {
            // Reverse of tranB2S: only Y is true, and null or any other text is false.
            switch (str)
            {
                case "N":
                    return false;
                case "Y":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// StartTime时间格式化为Quartz格式可用于时间任务改变
        /// </summary>
        /// <param name="topoEntry"></param>
        /// <returns></returns>
        private string ConvertTimeToQuartz(TopoUpdateEntry _topoEntry)
        {
            // Builds a seven-field Quartz cron expression: second, minute, hour, day of month,
            // month, day of week and year. Fields default to ?, with month and year set to *. They
            // are filled only when the StartTime split has the length expected for the RunType:
            // three parts for daily, four for weekly and monthly.
            string retValue = "";
            string Second = "?";
            string Minute = "?";
            string Hour = "?";
            string DayOfMonth = "?";
            string Month = "*";
            string DayOfWeek = "?";
            string Year = "*";
            try
            {
                if (_topoEntry != null)
                {
                    // A null StartTime throws inside the try and is swallowed. The defaults then
                    // remain and produce ? ? ? ? * ? *.
                    string[] timeSplit = _topoEntry.StartTime.Split(':');
                    switch (_topoEntry.RunType)
                    {
                        // Daily example: 12:03:00 splits into three parts and yields 0 3 12 * * ?
                        // * once the leading zeros are removed.
                        case "0": if (timeSplit.Length == 3)
                            {
                                Second = timeSplit[2];//Second
                                Minute = timeSplit[1];//Minute
                                Hour = timeSplit[0];//Hour
                                DayOfMonth = "*";
                                DayOfWeek = "?";
                            }
                            break;
                        // Weekly: the day of week comes from the first part, and the day of month
                        // must be ?, because Quartz does not accept values in both day fields.
                        case "1":
                            if (timeSplit.Length == 4)
                            {
                                Second = timeSplit[3];//Second
                                Minute = timeSplit[2];//Minute
                                Hour = timeSplit[1];//Hour
                                DayOfMonth = "?";
                                DayOfWeek = timeSplit[0];//DayOfWeek
                            }
                            break;
                        // Monthly example: 15:12:03:00 yields 0 3 12 15 * ? *.
                        case "2":
                            if (timeSplit.Length == 4)
                            {
                                Second = timeSplit[3];//Second
                                Minute = timeSplit[2];//Minute
                                Hour = timeSplit[1];//Hour
                                DayOfMonth = timeSplit[0];//DayOfMonth
                                DayOfWeek = "?";
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch { }

            // Leading zeros are removed from second, minute and hour only; the day fields are used
            // as they come.
            RemoveFirstZero(ref Second);
            RemoveFirstZero(ref Minute);
            RemoveFirstZero(ref Hour);

            retValue = Second + " " + Minute + " " + Hour + " " + DayOfMonth + " " + Month + " " + DayOfWeek + " " + Year;
            return retValue;
        }
        ///
        ///去除两位数值开头的0
        ///         
        private void RemoveFirstZero(ref string value)
        {
            // Strips a leading zero only from a two-character value. 05 becomes 5 and 00 becomes
            // 0, while 5, 10 and 005 stay unchanged. Null or empty values are left alone.
            if (!string.IsNullOrEmpty(value))
            {
                if (value.Length == 2 && value.StartsWith("0"))
                {
                    value = value.Substring(1);
                }
            }
        }
        #region  IP段按钮事件

        /// <summary>
        /// Opens the segment dialog with no initial range and, on OK, appends its start and end IP
        /// as a new row. AcceptChanges marks the row unchanged, and the rebind makes the grid show
        /// dtIP even if it was bound to another table.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {

            FrmIPSegmentSelect frmIPSegmentSelect = new FrmIPSegmentSelect(null, null);
            frmIPSegmentSelect.Text = "添加IP段";

            if (frmIPSegmentSelect.ShowDialog() == DialogResult.OK)
            {
                //头和尾
                dtIP.Rows.Add(new object[] { frmIPSegmentSelect.startIP, frmIPSegmentSelect.EndIP });
                dtIP.AcceptChanges();
                grdCtrIP.DataSource = dtIP;
            }
        }

        /// <summary>
        /// Edits the focused row in place. GetDataSourceRowIndex maps the grid's row handle to the
        /// index in the data source, which is then used to index dtIP, so the row found stays the
        /// same when the view is sorted.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.FocusedRowHandle < 0)
                {
                    ObvarelMessageBox.Show("IP段列表为空，请添加IP段！",
                                          "提示信息",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning);
                }
                DataRow dr = dtIP.Rows[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)];
                FrmIPSegmentSelect frmIPSegmentSelect = new FrmIPSegmentSelect(dr[0].ToString(), dr[1].ToString());
                frmIPSegmentSelect.Text = "修改IP段";

                if (frmIPSegmentSelect.ShowDialog() == DialogResult.OK)
                {
                    dr[0] = frmIPSegmentSelect.startIP;
                    dr[1] = frmIPSegmentSelect.EndIP;
                }
                dtIP.AcceptChanges();
                grdCtrIP.DataSource = dtIP;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the focused row from dtIP. After Delete, AcceptChanges removes the row from Rows
        /// at once, so later GetIPScope calls no longer see it.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.FocusedRowHandle < 0)
                {
                    ObvarelMessageBox.Show("IP段列表为空，请添加IP段！",
                                          "提示信息",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning);
                }
                DataRow dr = dtIP.Rows[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)];
                dr.Delete();
                dtIP.AcceptChanges();
                grdCtrIP.DataSource = dtIP;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        #endregion
        #region IP段IP转换
        /// <summary>
        /// 发现范围串 DataTable转为String
        /// 格式成dt:startIP-endIP$startIP-endIP$startIP-endIP
        /// </summary>
        public string GetIPScope()
        {
            // Joins each row as startIP-endIP followed by $, then cuts at the last $. Rows a.b.c.1
            // to a.b.c.254 and a.b.d.1 to a.b.d.254 give a.b.c.1-a.b.c.254$a.b.d.1-a.b.d.254. With
            // no rows the string is empty, LastIndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException, so callers need at least one row.
            string IPScope = "";
            for (int i = 0; i < dtIP.Rows.Count; i++)
            {
                string str = dtIP.Rows[i]["startIP"].ToString() + "-" + dtIP.Rows[i]["endIP"].ToString();
                IPScope = IPScope + str + "$";
            }
            //截掉末尾的$
            return IPScope.Substring(0, IPScope.LastIndexOf('$'));
        }

        /// <summary>
        /// 字符串转换为table存储
        /// 发现范围串转为DataTable
        /// 格式成：startIP-endIP$startIP-endIP$startIP-endIP转换为dt
        /// </summary>
        /// <param name="strIPScope"></param>
        /// <returns></returns>
        public DataTable GetDataSource(string strIPScope)
        {
            //IP段的类型设置
            DataTable dt = new DataTable();
            // The column names match dtIP, so the grid's startIP and endIP columns bind to either
            // table.
            dt.Columns.Add("startIP");
            dt.Columns.Add("endIP");
            //字符串转换为Table并赋给grdCtrIP的数据源
            string IPScope = strIPScope;
            string[] strtemp;
            string[] strtemp1;
            // Every $-separated part must split on - into exactly two pieces, or the whole result
            // is null. An empty string gives a single empty part and therefore null, not an empty
            // table.
            strtemp = IPScope.Split('$');
            int i = 0;
            for (; i < strtemp.Length; i++)
            {
                strtemp1 = strtemp[i].Split('-');
                if (strtemp1.Length == 2)
                {
                    dt.Rows.Add(new object[] { strtemp1[0], strtemp1[1] });
                }
                else
                {
                    return null;
                }
            }
            return dt;
        }
        #endregion
        /// <summary>
        /// 高级选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHighOptions_Click(object sender, EventArgs e)
        {
            // Toggles the advanced-options panel, resizes the page to fit it, and moves OK and
            // Cancel below whichever layout is shown. The sizes are fixed pixel values, so a
            // change to the designer layout needs matching edits here.
            if (!pnHighOptions.Visible)
            {
                this.Size = new Size(463, 598);
                pnHighOptions.Visible = true;
                btnOK.Location = new Point(282, 544);
                btnCancel.Location = new Point(374, 544);
            }
            else
            {
                this.Size = new Size(463, 473);
                pnHighOptions.Visible = false;
                btnOK.Location = new Point(282, 420);
                btnCancel.Location = new Point(374, 420);
            }
        }
        #region IP段双击事件
        /// <summary>
        /// Same editing steps as btnModify_Click, triggered by double-clicking a grid row.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (gridView1.FocusedRowHandle < 0)
                {
                    ObvarelMessageBox.Show("IP段为空，请添加IP段！",
                                          "提示信息",
                                          MessageBoxButtons.OK,
                                          MessageBoxIcon.Warning);
                }
                DataRow dr = dtIP.Rows[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)];
                FrmIPSegmentSelect frmIPSegmentSelect = new FrmIPSegmentSelect(dr[0].ToString(), dr[1].ToString());
                frmIPSegmentSelect.Text = "修改IP段";

                if (frmIPSegmentSelect.ShowDialog() == DialogResult.OK)
                {
                    dr[0] = frmIPSegmentSelect.startIP;
                    dr[1] = frmIPSegmentSelect.EndIP;
                }
                dtIP.AcceptChanges();
                grdCtrIP.DataSource = dtIP;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// 确定发现类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popBtnOk_Click(object sender, EventArgs e)
        {
            // Confirms the scope chosen in the tree and closes the popup, unless nothing is
            // checked.
            selectDicType();
        }

        /// <summary>
        /// Reads the check states in column 1 of the tree and writes the resulting scope text into
        /// popupdicType. Validation, tranStr2Db and the seed-IP rule all compare against that text.
        /// Only checked top-level nodes count: the 二层发现 node gives the layer-2 part, and a checked
        /// child of any other node gives the layer-3 part.
        /// </summary>
        private void selectDicType()
        {
            string dicType1 = "";
            string dicType2 = "";
            string dicType = "";
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in treeListType.Nodes)
            {
                if ((CheckState)node.GetValue(1) != CheckState.Checked)
                    continue;
                if (node.GetValue(0).ToString() == "二层发现")
                {
                    dicType1 = "二层发现";
                }
                else if (node.Nodes.Count > 0)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode chilNode in node.Nodes)
                    {
                        // If both children are checked, the later one, OSPF, wins because each
                        // pass overwrites dicType2. Any child other than 路由表 is reported as OSPF.
                        if ((CheckState)chilNode.GetValue(1) == CheckState.Checked)
                            dicType2 = chilNode.GetValue(0).ToString() == "路由表" ? "三层发现(路由表)" : "三层发现(OSPF)";
                    }
                }
            }

            if (dicType1.Equals("") && dicType2.Equals(""))
            {
                // With nothing checked, the popup stays open, its text is cleared and focus
                // returns to the tree.
                ObvarelMessageBox.Show("请选择发现范围！", "提示信息",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                popupdicType.Text = "";
                treeListType.Focus();
            }
            else
            {
                if (!dicType1.Equals("") && dicType2.Equals(""))
                    popupdicType.Text = dicType1;
                if (dicType1.Equals("") && !dicType2.Equals(""))
                    popupdicType.Text = dicType2;

                // Both parts are joined with 和, giving exactly the combined texts that tranStr2Db
                // maps to L21#L31 or L21#L32.
                if (!dicType1.Equals("") && !dicType2.Equals(""))
                    popupdicType.Text = dicType1 + "和" + dicType2;

                // The seed IP box is disabled only for the pure layer-2 text, and its content is
                // kept.
                if (popupdicType.Text.Equals("二层发现"))
                {
                    txtRootIP.Enabled = false;
                }
                else
                {
                    txtRootIP.Enabled = true;
                }

                // A new ToolTip is created on each confirmation so the full scope text shows when
                // it is too wide for the box.
                ToolTip mToolTip = new ToolTip();
                mToolTip.SetToolTip(popupdicType, popupdicType.Text);
                popupdicType.ClosePopup();
            }
        }
        /// <summary>
        /// 发现范围文本转换为数据库存储值
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private string tranStr2Db(string type)
        {
            // Maps the five possible scope texts to stored codes; the code for a combined scope
            // joins the single codes with #. Any other text, including an empty one, becomes an
            // empty string.
            switch (type)
            {
                case "二层发现":
                    return "L21";
                case "三层发现(路由表)":
                    return "L31";
                case "三层发现(OSPF)":
                    return "L32";
                case "二层发现和三层发现(路由表)":
                    return "L21#L31";
                case "二层发现和三层发现(OSPF)":
                    return "L21#L32";
                default:
                    return "";
            }
        }

        private string tranDb2Str(string daDate)
        {
            // Inverse of tranStr2Db. An unknown code yields an empty popup text, which
            // InitTreeList ignores and which the constructor treats as not pure layer 2, so the
            // seed IP stays enabled.
            switch (daDate)
            {
                case "L21":
                    return "二层发现";
                case "L31":
                    return "三层发现(路由表)";
                case "L32":
                    return "三层发现(OSPF)";
                case "L21#L31":
                    return "二层发现和三层发现(路由表)";
                case "L21#L32":
                    return "二层发现和三层发现(OSPF)";
                default:
                    return "";
            }
        }

        private void popBtnCanel_Click(object sender, EventArgs e)
        {
            // Closes the popup without reading the tree again, so popupdicType keeps its previous
            // text even if checks were changed.
            popupdicType.ClosePopup();
        }

        private void InitTreeList(string text)
        {
            // chkbox1 refers to the 三层发现 node and chkbox2 to the 二层发现 node; ratiobtn1 is the 路由表
            // child and ratiobtn2 the OSPF child.
            DevExpress.XtraTreeList.Nodes.TreeListNode chkbox1 = treeListType.Nodes[1];
            DevExpress.XtraTreeList.Nodes.TreeListNode chkbox2 = treeListType.Nodes[0];

            DevExpress.XtraTreeList.Nodes.TreeListNode ratiobtn1 = chkbox1.Nodes[0];
            DevExpress.XtraTreeList.Nodes.TreeListNode ratiobtn2 = chkbox1.Nodes[1];

            // Updates are batched between BeginUpdate and EndUpdate. For a layer-3 text, the
            // chosen child gets the checked radio image and value, and its parent the checked box
            // image and value. The sibling's value is set to Unchecked while its image is left as
            // it was.
            treeListType.BeginUpdate();
            switch (text)
            {
                case "二层发现":
                    // Layer 2 only: the value is set directly, SetNodeAlarmStatus supplies the
                    // checked image, and the layer-3 node is not touched.
                    chkbox2[1] = CheckState.Checked;
                    SetNodeAlarmStatus(chkbox2, CheckState.Checked);

                    break;
                case "三层发现(路由表)":
                    ratiobtn1.StateImageIndex = 3;
                    ratiobtn1[1] = CheckState.Checked;
                    ratiobtn1.ParentNode.StateImageIndex = 1;
                    ratiobtn1.ParentNode[1] = CheckState.Checked;

                    ratiobtn1.NextNode[1] = CheckState.Unchecked;
                    break;
                case "三层发现(OSPF)":
                    ratiobtn2.StateImageIndex = 3;
                    ratiobtn2[1] = CheckState.Checked;
                    ratiobtn2.ParentNode.StateImageIndex = 1;
                    ratiobtn2.ParentNode[1] = CheckState.Checked;

                    ratiobtn2.PrevNode[1] = CheckState.Unchecked;
                    break;
                case "二层发现和三层发现(路由表)":
                    SetNodeAlarmStatus(chkbox2, CheckState.Checked);
                    chkbox2[1] = CheckState.Checked;

                    ratiobtn1.StateImageIndex = 3;
                    ratiobtn1[1] = CheckState.Checked;
                    ratiobtn1.ParentNode.StateImageIndex = 1;
                    ratiobtn1.ParentNode[1] = CheckState.Checked;

                    ratiobtn1.NextNode[1] = CheckState.Unchecked;
                    break;
                case "二层发现和三层发现(OSPF)":
                    SetNodeAlarmStatus(chkbox2, CheckState.Checked);
                    chkbox2[1] = CheckState.Checked;

                    ratiobtn2.StateImageIndex = 3;
                    ratiobtn2[1] = CheckState.Checked;
                    ratiobtn2.ParentNode.StateImageIndex = 1;
                    ratiobtn2.ParentNode[1] = CheckState.Checked;

                    ratiobtn2.PrevNode[1] = CheckState.Unchecked;
                    break;
                default:break;
            }

            treeListType.EndUpdate();
        }

        private void treeListType_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click on a cell toggles a node. Clicks on expand buttons, empty space or
            // other areas produce a different HitInfoType and are ignored.
            if (e.Button == MouseButtons.Left)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hitInfo = treeListType.CalcHitInfo(new Point(e.X, e.Y));
                if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                    SetCheckedNode(hitInfo.Node);
            }
        }

        /// <summary>
        /// Toggles a node: Unchecked or Indeterminate becomes Checked, and Checked becomes
        /// Unchecked. SetNodeAlarmStatus first updates the images and the sibling or child states.
        /// The parent's value is then set to the same state, and finally the node's own value in
        /// column 1 is written between BeginUpdate and EndUpdate.
        /// </summary>
        private void SetCheckedNode(DevExpress.XtraTreeList.Nodes.TreeListNode node)
        {
            CheckState check = (CheckState)node.GetValue(1);
            if (check == CheckState.Indeterminate || check == CheckState.Unchecked)
            {
                check = CheckState.Checked;
                SetNodeAlarmStatus(node, check);
                if (node.ParentNode != null)
                {
                    // Checking a child also checks its 三层发现 parent, so selectDicType counts it.
                    node.ParentNode[1] = CheckState.Checked;
                }
            }
            else
            {
                check = CheckState.Unchecked;
                SetNodeAlarmStatus(node, check);
                if (node.ParentNode != null)
                {
                    node.ParentNode[1] = CheckState.Unchecked;
                }
            }

            treeListType.FocusedNode = node;
            treeListType.BeginUpdate();
            node[1] = check;

            treeListType.EndUpdate();
        }

        /// <summary>
        /// Applies the visual and paired-state rules for the new state, branching on the node's
        /// display text. The two children act as a radio pair, the 三层发现 node cascades to its
        /// children, and any other node only changes its own image. It does not set the node's own
        /// value; its callers do that.
        /// </summary>
        private void SetNodeAlarmStatus(DevExpress.XtraTreeList.Nodes.TreeListNode node, CheckState check)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode node1 = node;
            DevExpress.XtraTreeList.Nodes.TreeListNode node2;
            switch (check)
            {
                case CheckState.Unchecked:
                    if (node1.GetDisplayText(0) == "路由表" || node1.GetDisplayText(0) == "OSPF")
                    {
                        node1.StateImageIndex = 2;
                        node1.SelectImageIndex = 2;
                        // The sibling is whichever neighbour exists, so with two children it is
                        // always the other one; turning one child off turns the other on.
                        node2 = node1.PrevNode == null ? node1.NextNode : node1.PrevNode;
                        node2.StateImageIndex = 3;
                        node2[1] = CheckState.Checked;
                    }
                    else if (node1.GetDisplayText(0) == "三层发现")
                    {
                        // Unchecking the layer-3 node resets both children to the unchecked radio
                        // image and collapses it. The children's stored values are not changed.
                        node1.StateImageIndex = 0;
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode chilNode in node1.Nodes)
                        {
                            chilNode.StateImageIndex = 2;
                        }
                        node1.Expanded = false;
                    }
                    else 
                    {
                        node1.StateImageIndex = 0;
                    }
                    break;
                case CheckState.Checked:
                    if (node1.GetDisplayText(0) == "路由表" || node1.GetDisplayText(0) == "OSPF")
                    {
                        node1.StateImageIndex = 3;
                        node1.SelectImageIndex = 3;
                        // Turning a child on turns its sibling off and shows the parent with the
                        // checked box image.
                        node2 = node1.PrevNode == null ? node1.NextNode : node1.PrevNode;
                        node2.StateImageIndex = 2;
                        node2[1] = CheckState.Unchecked;
                        node1.ParentNode.StateImageIndex = 1;
                    }
                    else if (node1.GetDisplayText(0) == "三层发现")
                    {
                        // Checking the layer-3 node always selects 路由表 (Nodes[0]) and clears OSPF,
                        // whatever was selected before, then expands the node.
                        node1.StateImageIndex = 1;
                        node1.Nodes[1].StateImageIndex = 2;
                        node1.Nodes[1][1] = CheckState.Unchecked;
                        node1.Nodes[0].StateImageIndex = 3;
                        node1.Nodes[0][1] = CheckState.Checked;
                        node1.Expanded = true;
                    }
                    else
                    {
                        node1.StateImageIndex = 1;
                        node1.SelectImageIndex = 1;
                    }
                    break;
                default:
                    // The callers in this class pass only Checked or Unchecked; this branch shows
                    // the checked box image.
                    node1.StateImageIndex = 1;
                    node1.SelectImageIndex = 1;
                    break;
            }
        }

        #region 实现接口
        public override bool RefreshData()
        {
            // Nothing is reloaded when the wizard refreshes this page.
            return true;
        }

        public override bool CheckInput()
        {
            // Uses the same rules as the OK button. On failure the message is left in strError and
            // not shown here.
            return OnCommonCheckTopoCollectTask();
        }

        /// <summary>
        /// Runs when the wizard moves past this page. After a server IP check, it replaces the
        /// default-named task, saves and starts a new one, and waits on a modal progress dialog. It
        /// then rebuilds the default collection tasks and subnet assignments. Everything after the
        /// save runs only if the task was added. The save result is what the method returns, and
        /// database errors in the later steps are not caught here.
        /// </summary>
        public override bool BeforeMoveNext()
        {
            if (!MetarnetRegex.IsIPv4(txtServerIP.Text))
            {
                strError = "输入的发现服务器IP地址不正确，请重新输入！";
                return false;
            }

            // Only the first matching task_id is deleted, so at most one earlier task with the
            // default name is removed per call.
            string sql = "SELECT task_id FROM topo_collector_task where task_name ='" + strTaskDefaultName + "'";
            DataTable dt = dbAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                string taskid = dt.Rows[0]["task_id"].ToString();
                sql = "DELETE FROM topo_collector_task where task_id ='" + taskid + "'";
                dbAgent.ExeNonQuery(sql);
            }

            // Builds and saves the task from the editors. It relies on the rules of
            // OnCommonCheckTopoCollectTask holding, for example a non-empty dtIP for GetIPScope.
            bool ok = OnAddTopoCollectTask();

            if (ok)
            {
                string taskid = topoUpdateEntry.ID;
                string username = ClsCommonVar.GlobalCurrentUser;
                // The start message carries the new task ID and the current user and is sent
                // before the progress dialog is created.
                MsgTransceiver.Instance.SendMessageToTopoToStartTask(taskid, username, "0");

                LorviRo.TopoCollectTask.FrmTaskDiscoverProcess frm =
                       new LorviRo.TopoCollectTask.FrmTaskDiscoverProcess(false);

                frm.SetTaskInfo2(taskid, strTaskDefaultName);
                MsgTransceiver.Instance.SendMessageToTopoToStopTask(taskid, "3");
                // ShowDialog blocks here, so all the database rewriting below runs only after the
                // user closes the progress dialog.
                frm.ShowDialog();

                // An aggregate min returns one row even for an empty table, so Rows[0] exists. Its
                // value becomes the property in every deletesource table and the node and
                // department code of each subnet added below.
                sql = "select min(node_id) from topo_net_node";
                DataTable nodeidTable = dbAgent.ExeQuery(sql);
                string nodeid = nodeidTable.Rows[0][0].ToString();
                // Each returned row names a table in its deletesource column. That name is placed
                // directly into the update, which sets property on every row of the named table.
                sql = "select deletesource from dic_resinfo where resid in (select noderesid from dic_resrelation where treeid='01_res_tree' and parentresid = '0'  and noderesid <> '0102013012' )";
                DataTable tbSource = dbAgent.ExeQuery(sql);
                for (int i = 0; i < tbSource.Rows.Count; i++)
                {
                    sql = string.Format("update {0} set property = '{1}'", tbSource.Rows[i]["deletesource"].ToString(), nodeid);
                    dbAgent.ExeNonQuery(sql);
                }

                // Rows whose TASK_ID starts with 01 are removed from the four task tables and
                // their four info tables. This covers every fixed id listed in the inserts below,
                // so rerunning the wizard does not duplicate them.
                sql = "delete from conf_task where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from perf_task where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from link_task where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from equip_task where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from conf_task_info where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from perf_task_info where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from link_task_info where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from equip_task_info where TASK_ID like '01%'";
                dbAgent.ExeNonQuery(sql);

                // Every remaining task in the four tables is set to ISVALID 1, while the rows
                // inserted below use ISVALID 0.
                sql = "update conf_task set ISVALID = 1";
                dbAgent.ExeNonQuery(sql);
                sql = "update perf_task set ISVALID = 1";
                dbAgent.ExeNonQuery(sql);
                sql = "update link_task set ISVALID = 1";
                dbAgent.ExeNonQuery(sql);
                sql = "update equip_task set ISVALID = 1";
                dbAgent.ExeNonQuery(sql);

                // Hourly configuration tasks, one row per listed resource of 01_res_tree. The node
                // id is reused as TASK_ID and RESID, and the name is built with || concatenation.
                // COLLECT_TIME 0 0 0/1 * * ? fires at second 0 and minute 0 of every hour,
                // matching PERIOD 1 in hours, and the server IP comes from txtServerIP. This group
                // also sets COLLECT_PORT 161, the standard SNMP port; the later inserts leave the
                // port out.
                sql = string.Format(@"insert into conf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP, COLLECT_PORT)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 1, '0 0 0/1 * * ?', 1, '小时', noderesid, 0, 0, '{0}', 161
                                        from dic_resrelation 
                                        where treeid='01_res_tree'                  
	                                        and (noderesid = '01022031' 
	                                            or noderesid = '0102012001' 
	                                            or noderesid = '01020201' 
	                                            or noderesid = '0102013001' 
	                                            or noderesid = '01020601' 
	                                            or noderesid = '01020261')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Same hourly template with COLLECT_MODE 4, for the two listed resources.
                sql = string.Format(@"insert into conf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 4, '0 0 0/1 * * ?', 1, '小时', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_res_tree'                  
	                                        and (noderesid = '01022021' 
	                                            or noderesid = '01022022')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Same hourly template with COLLECT_MODE 5, for the five listed resources.
                sql = string.Format(@"insert into conf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 5, '0 0 0/1 * * ?', 1, '小时', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_res_tree'                  
	                                        and (noderesid = '01022011' 
	                                            or noderesid = '01022012' 
	                                            or noderesid = '01022013' 
	                                            or noderesid = '01022014' 
	                                            or noderesid = '01022015')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Same hourly template with COLLECT_MODE 6, for the two listed resources.
                sql = string.Format(@"insert into conf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 6, '0 0 0/1 * * ?', 1, '小时', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_res_tree'                  
	                                        and (noderesid = '01022032' 
	                                            or noderesid = '01022033')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Same hourly template with COLLECT_MODE 100, for the five listed resources.
                sql = string.Format(@"insert into conf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 100, '0 0 0/1 * * ?', 1, '小时', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_res_tree'                  
	                                        and (noderesid = '01022101' 
	                                            or noderesid = '01022071' 
	                                            or noderesid = '01022091' 
	                                            or noderesid = '01022061' 
	                                            or noderesid = '01022051')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Performance tasks mirror the configuration groups and modes but take their rows
                // from 01_perf_tree. They run every five minutes: COLLECT_TIME 0 0/5 * * * ? with
                // PERIOD 5 in minutes.
                sql = string.Format(@"insert into perf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 1, '0 0/5 * * * ?', 5, '分钟', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_perf_tree' 
	                                        and (noderesid = '01022031' 
	                                            or noderesid = '0102012001' 
	                                            or noderesid = '01020201' 
	                                            or noderesid = '0102013001' 
	                                            or noderesid = '01020601' 
	                                            or noderesid = '01020261')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Five-minute performance template with COLLECT_MODE 4.
                sql = string.Format(@"insert into perf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 4, '0 0/5 * * * ?', 5, '分钟', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_perf_tree' 
	                                        and (noderesid = '01022021' 
	                                            or noderesid = '01022022')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Five-minute performance template with COLLECT_MODE 5.
                sql = string.Format(@"insert into perf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 5, '0 0/5 * * * ?', 5, '分钟', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_perf_tree' 
	                                        and (noderesid = '01022011' 
	                                            or noderesid = '01022012' 
	                                            or noderesid = '01022013' 
	                                            or noderesid = '01022014' 
	                                            or noderesid = '01022015')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Five-minute performance template with COLLECT_MODE 6.
                sql = string.Format(@"insert into perf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 6, '0 0/5 * * * ?', 5, '分钟', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_perf_tree' 
	                                        and (noderesid = '01022032' 
	                                            or noderesid = '01022033')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Five-minute performance template with COLLECT_MODE 100.
                sql = string.Format(@"insert into perf_task (TASK_ID, TASK_NAME, COLLECT_MODE, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'采集任务', 100, '0 0/5 * * * ?', 5, '分钟', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_perf_tree' 
	                                        and (noderesid = '01022101' 
	                                            or noderesid = '01022071' 
	                                            or noderesid = '01022091' 
	                                            or noderesid = '01022061' 
	                                            or noderesid = '01022051')
                                            order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // A single link task row with a fixed TASK_ID, the same five-minute schedule and
                // no RESID.
                sql = string.Format(@"insert into link_task (TASK_ID, TASK_NAME, COLLECT_TIME, PERIOD, PERIOD_UNIT, ISVALID, SERVER_IP, ISTEMPLET)
                values ('0102013012', '$TASK=默认', '0 0/5 * * * ?', 5, '分钟', 0, '{0}', 0)", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // Monitoring tasks are picked by filters rather than a fixed list. They are
                // top-level nodes of 01_res_tree, minus two ids and one group name, that are
                // marked istopelement Y in dic_resinfo and have an ip field in dic_resdictionary,
                // matched case-insensitively through lower().
                sql = string.Format(@"insert into equip_task (TASK_ID, TASK_NAME, COLLECT_TIME, PERIOD, PERIOD_UNIT, RESID, ISTEMPLET, ISVALID, SERVER_IP)
                                        select  noderesid, '$TASK=默认'|| nodelabel||'监测任务', '0 0/5 * * * ?', 5, '分钟', noderesid, 0, 0, '{0}'
                                        from dic_resrelation 
                                        where treeid='01_res_tree' 
	                                        and parentresid = '0' 
	                                        and noderesid <> '0102013011' 
	                                        and noderesid <> '0102013012'
	                                        and groupname <> '应用'
	                                        and noderesid in (select resid from dic_resinfo where istopelement ='Y')
	                                        and noderesid in (select distinct resid from dic_resdictionary where lower(enfield)='ip')
	                                        order by nodeserial", txtServerIP.Text);
                dbAgent.ExeNonQuery(sql);

                // The subnet step runs only when dic_fundictionary has a row for componentindex 1
                // and funindex 45.
                sql = "select funid from dic_fundictionary where componentindex=1 and funindex=45";
                DataTable tabFun = dbAgent.ExeQuery(sql);
                bool ifrun = tabFun.Rows.Count > 0;
                if (ifrun)
                {
                    // Collects the distinct /24 prefixes, trailing dot included, of each segment's
                    // start and end IP; a.b.c.1 gives a.b.c. Only the two end prefixes are taken,
                    // so a segment from a.b.1.1 to a.b.3.254 adds a.b.1. and a.b.3. but not a.b.2.
                    System.Collections.ArrayList ipAssignList = new System.Collections.ArrayList();
                    for (int i = 0; i < dtIP.Rows.Count; i++)
                    {
                        string startip = dtIP.Rows[i]["startIP"].ToString();
                        string endip = dtIP.Rows[i]["endIP"].ToString();

                        string startSubnetip = startip.Remove(startip.LastIndexOf('.') + 1);
                        string endSubnetip = endip.Remove(endip.LastIndexOf('.') + 1);

                        if (!ipAssignList.Contains(startSubnetip))
                        {
                            ipAssignList.Add(startSubnetip);
                        }
                        if (!ipAssignList.Contains(endSubnetip))
                        {
                            ipAssignList.Add(endSubnetip);
                        }
                    }
                    for (int i = 0; i < ipAssignList.Count; i++)
                    {
                        string subnetip = ipAssignList[i].ToString();
                        string subnetValue = subnetip.Replace("'", "''");
                        string nodeValue = nodeid.Replace("'", "''");
                        // Any existing row for the subnet is deleted first, so rerunning replaces
                        // it rather than duplicating it. For the prefix a.b.c. the subnet address
                        // is a.b.c.0.
                        sql = string.Format("delete from  ip_assign_dept where SUBNET_ADDRESS='{0}'", subnetValue + "0");
                        dbAgent.ExeNonQuery(sql);

                        sql = string.Format(@"insert into ip_assign_dept (SUBNET_ID, SUBNET_NAME, SUBNET_ADDRESS, START_IP, END_IP, SUBNET_MASKING, MASKING_NUM, DEPT_CODE, NODE_ID, REMARK)
                        values (seq_ip_test_id.nextval, '{0}', '{1}', '{2}', '{3}', '255.255.255.0', '24', '{4}', '{4}', '')",
                          subnetValue + "0",
                          subnetValue + "0",
                          subnetValue + "1",
                          subnetValue + "254",
                          nodeValue);
                        dbAgent.ExeNonQuery(sql);

                        // Requests a detailed scan of the range text a.b.c.1-a.b.c.254 under the
                        // node id.
                        MsgTransceiver.Instance.IPDetailScan(nodeid, subnetip + "1" + "-" + subnetip + "254");
                    }
                }

                // The stored procedure runs last, with empty name and value arrays, after all task
                // and subnet rows are in place.
                dbAgent.ExeProcedure("InsertPerfmanceInfo", new string[] { }, new string[] { });

            }
            // The result reflects only the task save; the later steps either complete or throw.
            return ok;
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components such as imageList1, and it is disposed
            // only when disposing is true, that is, on an explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SysDateInitPage0));
            this.gcBase = new DevExpress.XtraEditors.GroupControl();
            this.meRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lbRemark = new DevExpress.XtraEditors.LabelControl();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            this.txtTaskName = new DevExpress.XtraEditors.TextEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnHighOptions = new DevExpress.XtraEditors.SimpleButton();
            this.pnHighOptions = new DevExpress.XtraEditors.PanelControl();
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
            this.txtServerIP = new ObvarelCommonSupport.Controls.IPAddressBox();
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
            this.lbServerID = new DevExpress.XtraEditors.LabelControl();

            ((System.ComponentModel.ISupportInitialize)(this.gcBase)).BeginInit();
            this.gcBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnHighOptions)).BeginInit();
            this.pnHighOptions.SuspendLayout();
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
            this.SuspendLayout();
            //
            // gcBase
            //
            this.gcBase.Controls.Add(this.meRemark);
            this.gcBase.Controls.Add(this.lbRemark);
            this.gcBase.Controls.Add(this.lbName);
            this.gcBase.Controls.Add(this.txtTaskName);
            this.gcBase.Location = new System.Drawing.Point(55, 68);
            this.gcBase.Name = "gcBase";
            this.gcBase.Size = new System.Drawing.Size(443, 68);
            this.gcBase.TabIndex = 19;
            this.gcBase.Text = "基本信息";
            //
            // meRemark
            //
            this.meRemark.Location = new System.Drawing.Point(88, 45);
            this.meRemark.Name = "meRemark";
            this.meRemark.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meRemark.Size = new System.Drawing.Size(350, 21);
            this.meRemark.TabIndex = 1;
            //
            // lbRemark
            //
            this.lbRemark.Location = new System.Drawing.Point(12, 48);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(52, 14);
            this.lbRemark.TabIndex = 9;
            this.lbRemark.Text = "描述信息:";
            //
            // lbName
            //
            this.lbName.Location = new System.Drawing.Point(12, 24);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 14);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "任务名称:";
            //
            // txtTaskName
            //
            this.txtTaskName.Location = new System.Drawing.Point(88, 22);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Properties.MaxLength = 32;
            this.txtTaskName.Size = new System.Drawing.Size(350, 21);
            this.txtTaskName.TabIndex = 0;
            //
            // panelControl1
            //
            this.panelControl1.Controls.Add(this.label2);
            this.panelControl1.Controls.Add(this.label1);
            this.panelControl1.Controls.Add(this.btnHighOptions);
            this.panelControl1.Controls.Add(this.pnHighOptions);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.gcRunType);
            this.panelControl1.Controls.Add(this.groupControl1);
            this.panelControl1.Controls.Add(this.gcBase);
            this.panelControl1.Location = new System.Drawing.Point(0, -1);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(561, 416);
            this.panelControl1.TabIndex = 20;
            this.panelControl1.Text = "panelControl1";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(391, 14);
            this.label2.TabIndex = 29;
            this.label2.Text = "   资源发现模块可以自动发现三层、二层设备以及它们之间的连接关系。";
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(36, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(487, 31);
            this.label1.TabIndex = 28;
            this.label1.Text = "   欢迎进入IT综合监控系统数据初始化向导，该向导将帮助你发现网络中的资源、建立资源配置采集任务以及性能采集任务并建立相关的监视视图。";
            //
            // btnHighOptions
            //
            this.btnHighOptions.Location = new System.Drawing.Point(6, 617);
            this.btnHighOptions.Name = "btnHighOptions";
            this.btnHighOptions.Size = new System.Drawing.Size(66, 21);
            this.btnHighOptions.TabIndex = 27;
            this.btnHighOptions.Text = "高级选项";
            this.btnHighOptions.Visible = false;
            this.btnHighOptions.Click += new System.EventHandler(this.btnHighOptions_Click);
            //
            // pnHighOptions
            //
            this.pnHighOptions.Controls.Add(this.chkAutoAdd);
            this.pnHighOptions.Controls.Add(this.chkIsPing);
            this.pnHighOptions.Controls.Add(this.chkAutoUpdate);
            this.pnHighOptions.Controls.Add(this.chkAutoDelete);
            this.pnHighOptions.Location = new System.Drawing.Point(6, 640);
            this.pnHighOptions.Name = "pnHighOptions";
            this.pnHighOptions.Size = new System.Drawing.Size(443, 98);
            this.pnHighOptions.TabIndex = 26;
            this.pnHighOptions.Text = "panelControl2";
            this.pnHighOptions.Visible = false;
            //
            // chkAutoAdd
            //
            this.chkAutoAdd.Location = new System.Drawing.Point(12, 29);
            this.chkAutoAdd.Name = "chkAutoAdd";
            this.chkAutoAdd.Properties.Caption = "发现过程中自动添加本次新发现的设备到系统";
            this.chkAutoAdd.Size = new System.Drawing.Size(267, 19);
            this.chkAutoAdd.TabIndex = 16;
            //
            // chkIsPing
            //
            this.chkIsPing.Location = new System.Drawing.Point(12, 6);
            this.chkIsPing.Name = "chkIsPing";
            this.chkIsPing.Properties.Caption = "发现过程中跳过不在线的设备";
            this.chkIsPing.Size = new System.Drawing.Size(193, 19);
            this.chkIsPing.TabIndex = 15;
            //
            // chkAutoUpdate
            //
            this.chkAutoUpdate.Location = new System.Drawing.Point(12, 52);
            this.chkAutoUpdate.Name = "chkAutoUpdate";
            this.chkAutoUpdate.Properties.Caption = "发现过程中自动同步设备变更信息到系统";
            this.chkAutoUpdate.Size = new System.Drawing.Size(260, 19);
            this.chkAutoUpdate.TabIndex = 17;
            //
            // chkAutoDelete
            //
            this.chkAutoDelete.Location = new System.Drawing.Point(12, 74);
            this.chkAutoDelete.Name = "chkAutoDelete";
            this.chkAutoDelete.Properties.Caption = "发现完毕后自动删除已在管理范围内但本次未活动的设备";
            this.chkAutoDelete.Size = new System.Drawing.Size(330, 19);
            this.chkAutoDelete.TabIndex = 18;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(374, 741);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(66, 21);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "取消";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Location = new System.Drawing.Point(282, 741);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(66, 21);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "确定";
            this.btnOK.Visible = false;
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
            this.gcRunType.Location = new System.Drawing.Point(6, 530);
            this.gcRunType.Name = "gcRunType";
            this.gcRunType.Size = new System.Drawing.Size(443, 84);
            this.gcRunType.TabIndex = 21;
            this.gcRunType.Text = "执行策略";
            this.gcRunType.Visible = false;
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
            this.groupControl1.Controls.Add(this.txtServerIP);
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
            this.groupControl1.Controls.Add(this.lbServerID);
            this.groupControl1.Location = new System.Drawing.Point(55, 136);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(443, 277);
            this.groupControl1.TabIndex = 20;
            this.groupControl1.Text = "详细信息";
            //
            // txtServerIP
            //
            this.txtServerIP.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.txtServerIP.Appearance.Options.UseBackColor = true;
            this.txtServerIP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtServerIP.Location = new System.Drawing.Point(88, 25);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Size = new System.Drawing.Size(138, 21);
            this.txtServerIP.TabIndex = 2;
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
            this.popupdicType.TabIndex = 4;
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
            this.groupControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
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
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(170, 113);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(66, 21);
            this.btnAdd.TabIndex = 6;
            this.btnAdd.Text = "添加 ";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            //
            // btnDel
            //
            this.btnDel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDel.Location = new System.Drawing.Point(355, 114);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(66, 21);
            this.btnDel.TabIndex = 8;
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            //
            // btnModify
            //
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.Location = new System.Drawing.Point(263, 114);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(66, 21);
            this.btnModify.TabIndex = 7;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            //
            // grdCtrIP
            //
            this.grdCtrIP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.communityString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.communityString.Location = new System.Drawing.Point(88, 233);
            this.communityString.Name = "communityString";
            this.communityString.Properties.MaxLength = 255;
            this.communityString.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.communityString.Size = new System.Drawing.Size(350, 37);
            this.communityString.TabIndex = 11;
            //
            // lbCommunityString
            //
            this.lbCommunityString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            // lbServerID
            //
            this.lbServerID.Location = new System.Drawing.Point(12, 29);
            this.lbServerID.Name = "lbServerID";
            this.lbServerID.Size = new System.Drawing.Size(75, 14);
            this.lbServerID.TabIndex = 17;
            this.lbServerID.Text = "发现服务器IP:";

            //
            // SysDateInitPage0
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "SysDateInitPage0";
            this.Size = new System.Drawing.Size(592, 416);
            ((System.ComponentModel.ISupportInitialize)(this.gcBase)).EndInit();
            this.gcBase.ResumeLayout(false);
            this.gcBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnHighOptions)).EndInit();
            this.pnHighOptions.ResumeLayout(false);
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}

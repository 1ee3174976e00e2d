/*
 * Edits a service-monitoring task in a dialog: the user names it, picks a period, unit and
 * collector IP, and ticks services in a tree that can be grouped by application or by server. Tick
 * state lives only in each leaf node's ImageIndex, which the code treats as 0 unticked, 1 partly
 * ticked and 2 ticked. allServicesDic maps each service ID to its current leaf, so the regrouping
 * methods and btnOK_Click can still find it after the tree is rebuilt. The parameterless
 * constructor opens the form for a new task, and the other fills the controls from an existing
 * task and ticks its services. On OK the input is checked, conflicts are queried, the task and its
 * service links are saved, and the results are exposed through Task and servicesIDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ObvarelCommonSupport;

namespace LorviRo
{
    public partial class ServiceTaskEditForm : XtraForm
    {
        /// <summary>
        /// All services, loaded once in the constructor and ordered by the clause passed to
        /// Service.FindAll; used only to build the first tree.
        /// </summary>
        private List<Service> allServices;
        /// <summary>
        /// Maps service ID to the leaf node currently showing it. Each regroup replaces it with a
        /// new dictionary, so it never mixes nodes from two trees; a duplicate service ID would
        /// make Add throw.
        /// </summary>
        private Dictionary<string, TreeListNode> allServicesDic;
        /// <summary>
        /// Null while adding a new task; otherwise the task being edited, and after a successful OK
        /// the task that was saved.
        /// </summary>
        private ServiceTask task;
        /// <summary>
        /// Service IDs saved on the last successful OK; null until then.
        /// </summary>
        private List<string> ServicesIDs;
        /// <summary>
        /// Database agent used only for the duplicate-name and conflict count queries in
        /// btnOK_Click.
        /// </summary>
        private IDBAgent accesser = ClsDBAccess.CreateDBAgent();
        /// <summary>
        /// Module name put before the task name in success and failure messages.
        /// </summary>
        string strModelName = "服务状态监测任务";
        public ServiceTaskEditForm()
        {
            InitializeComponent();
            this.comMoniteType.SelectedIndex = 0;
            // Setting comUnit's index fires comUnit_SelectedIndexChanged, which replaces
            // comPeriod's items with the minute list, so comPeriod's index has to be set after it;
            // index 0 then picks "1".
            this.comUnit.SelectedIndex = 0;
            this.comPeriod.SelectedIndex = 0;
            InitServerIP();
            ClsCommonFun.InitIcon(this);
            allServices = Service.FindAll("order by user_label");
            allServicesDic = new Dictionary<string, TreeListNode>();
            task = null;
            ServicesIDs = null;
            // Leaves start unticked and grouped by application, matching radioDisplayMode's
            // initial value 0.
            InitServicesNodeByApp(allServices);
        }

        /// <summary>
        /// Opens the dialog on an existing task and ticks the services listed in taskObjs.
        /// </summary>
        public ServiceTaskEditForm(ServiceTask task, List<ServiceTaskObj> taskObjs)
        {
            InitializeComponent();
            ClsCommonFun.InitIcon(this);
            allServices = Service.FindAll("order by user_label");
            allServicesDic = new Dictionary<string, TreeListNode>();
            this.task = task;
            ServicesIDs = null;
            this.txtTaskName.Text = task.TaskName;
            // CollectMode is used directly as an index into the six hidden mode items.
            this.comMoniteType.SelectedIndex = task.CollectMode;
            // The IP list has to be filled before the saved IP can be selected from it.
            InitServerIP();
            cbbSeverIp.SelectedItem = task.ServerIp;
            // Fires comUnit_SelectedIndexChanged, which reloads comPeriod for that unit; the saved
            // period is then looked up as text in the reloaded list, e.g. unit index 1 with period
            // 6 selects "6".
            this.comUnit.SelectedIndex = task.MonitorUnit;
            this.comPeriod.SelectedItem = task.MonitorPeriod.ToString();
            // The tree must exist before SetSelectedNode, because that method finds leaves through
            // allServicesDic.
            InitServicesNodeByApp(allServices);

            List<string> ids = new List<string>();
            foreach (ServiceTaskObj taskObj in taskObjs)
                ids.Add(taskObj.ServiceID);
            SetSelectedNode(ids);
        }

        /// <summary>
        /// Builds the tree from scratch with one root per application, keyed by AppObjID and
        /// captioned with AppName, and one unticked leaf per service under it, registering every
        /// leaf in allServicesDic.
        /// </summary>
        private void InitServicesNodeByApp(List<Service> servicesList)
        {
            // Lives only for this build; it keeps services of the same application under one root
            // even when they are not adjacent in the list.
            Dictionary<string, TreeListNode> dicApps = new Dictionary<string, TreeListNode>();
            TreeListNode appNode;
            TreeListNode childNode;
            foreach (Service s in servicesList)
            {
                appNode = null;
                if (dicApps.ContainsKey(s.AppObjID))
                {
                    appNode = dicApps[s.AppObjID];
                }
                else
                {
                    appNode = treeServices.AppendNode(s.AppName, null);
                    appNode.SetValue(0, s.AppName);
                    appNode.ImageIndex = 0;
                    appNode.SelectImageIndex = 0;
                    dicApps.Add(s.AppObjID, appNode);
                }
                childNode = treeServices.AppendNode(s, appNode);
                childNode.SetValue(0, s);
                childNode.Tag = s;
                childNode.ImageIndex = 0;
                childNode.SelectImageIndex = 0;
                allServicesDic.Add(s.ID, childNode);
            }
            // Expanded so every leaf is visible and can be ticked.
            treeServices.ExpandAll();
        }

        /// <summary>
        /// Ticks the leaves whose IDs are given, going through SetNodeImageIndex so parent states
        /// follow. Because that method toggles, it relies on the leaves starting unticked, and an
        /// ID listed twice is ticked and then unticked again; unknown IDs are skipped.
        /// </summary>
        private void SetSelectedNode(List<string> servicesIDs)
        {
            if (servicesIDs == null || servicesIDs.Count == 0)
                return;
            if (allServicesDic.Count == 0)
                return;
            TreeListNode child;
            foreach (string s in servicesIDs)
            {
                child = null;
                if (allServicesDic.TryGetValue(s, out child))
                    SetNodeImageIndex(child);
            }
        }

        /// <summary>
        /// Rebuilds the tree grouped by application while keeping each service's tick state. The
        /// old dictionary still references the removed leaves, so their Tag and ImageIndex can be
        /// copied to the new leaves while a new dictionary is filled in its place.
        /// </summary>
        private void DisplayGroupByApp()
        {
            treeServices.Nodes.Clear();
            Dictionary<string, TreeListNode> dicApps = new Dictionary<string, TreeListNode>();
            Dictionary<string, TreeListNode> serviceSource = allServicesDic;
            allServicesDic = new Dictionary<string, TreeListNode>();

            foreach (TreeListNode n in serviceSource.Values)
            {
                Service s = n.Tag as Service;
                TreeListNode appNode = null;
                if (dicApps.ContainsKey(s.AppObjID))
                {
                    appNode = dicApps[s.AppObjID];
                }
                else
                {
                    appNode = treeServices.AppendNode(s.AppName, null);
                    appNode.SetValue(0, s.AppName);
                    appNode.ImageIndex = 0;
                    appNode.SelectImageIndex = 0;
                    dicApps.Add(s.AppObjID, appNode);
                }
                TreeListNode childNode = treeServices.AppendNode(s, appNode);
                childNode.SetValue(0, s);
                childNode.Tag = s;
                childNode.ImageIndex = n.ImageIndex;
                childNode.SelectImageIndex = n.SelectImageIndex;
                allServicesDic.Add(s.ID, childNode);
                // First pass: a root with any ticked or partly ticked child is marked 1, so the
                // second pass knows to examine it.
                if (n.ImageIndex != 0 && appNode.ImageIndex == 0)
                {
                    appNode.ImageIndex = 1;
                    appNode.SelectImageIndex = 1;
                }
            }

            // Second pass: a marked root becomes 2 only if every child is 2, else 1. Example:
            // children 2 and 0 give 1; children 2 and 2 give 2; children all 0 leave the root at
            // 0.
            foreach (TreeListNode node in treeServices.Nodes)
            {
                if (node.ImageIndex == 0)
                    continue;
                node.ImageIndex = 2;
                node.SelectImageIndex = 2;
                foreach (TreeListNode childNode in node.Nodes)
                {
                    if (childNode.ImageIndex != 2)
                    {
                        node.ImageIndex = 1;
                        node.SelectImageIndex = 1;
                        break;
                    }
                }
            }
            treeServices.ExpandAll();
        }

        /// <summary>
        /// Same rebuild as DisplayGroupByApp, but roots are keyed by ServerID and captioned with
        /// ServerIP; the two-pass rule for root state is identical.
        /// </summary>
        private void DisplayGroupByServer()
        {
            treeServices.Nodes.Clear();
            Dictionary<string, TreeListNode> dicServers = new Dictionary<string, TreeListNode>();
            Dictionary<string, TreeListNode> serviceSource = allServicesDic;
            allServicesDic = new Dictionary<string, TreeListNode>();

            foreach (TreeListNode n in serviceSource.Values)
            {
                Service s = n.Tag as Service;
                TreeListNode serverNode = null;
                if (dicServers.ContainsKey(s.ServerID))
                {
                    serverNode = dicServers[s.ServerID];
                }
                else
                {
                    serverNode = treeServices.AppendNode(s.ServerIP, null);
                    serverNode.SetValue(0, s.ServerIP);
                    serverNode.ImageIndex = 0;
                    serverNode.SelectImageIndex = 0;
                    dicServers.Add(s.ServerID, serverNode);
                }
                TreeListNode childNode = treeServices.AppendNode(s, serverNode);
                childNode.SetValue(0, s);
                childNode.Tag = s;
                childNode.ImageIndex = n.ImageIndex;
                childNode.SelectImageIndex = n.SelectImageIndex;
                allServicesDic.Add(s.ID, childNode);
                if (n.ImageIndex != 0 && serverNode.ImageIndex == 0)
                {
                    serverNode.ImageIndex = 1;
                    serverNode.SelectImageIndex = 1;
                }
            }

            foreach (TreeListNode node in treeServices.Nodes)
            {
                if (node.ImageIndex == 0)
                    continue;
                node.ImageIndex = 2;
                node.SelectImageIndex = 2;
                foreach (TreeListNode childNode in node.Nodes)
                {
                    if (childNode.ImageIndex != 2)
                    {
                        node.ImageIndex = 1;
                        node.SelectImageIndex = 1;
                        break;
                    }
                }
            }
            treeServices.ExpandAll();
        }

        /// <summary>
        /// 初始化服务器IP
        /// </summary>
        private void InitServerIP()
        {
            // Clearing first keeps a repeated call from duplicating entries.
            cbbSeverIp.Properties.Items.Clear();
            LorviRo.ProcTask.ProcTaskModel _processTaskModel = new LorviRo.ProcTask.ProcTaskModel();
            DataTable dt = _processTaskModel.GetSeverIP();
            ComboBoxItem _comboboxItem;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                _comboboxItem = new ComboBoxItem();
                // Each row's IP column becomes one text item in the list.
                _comboboxItem.Text = dt.Rows[i]["IP"].ToString();
                _comboboxItem.Value = dt.Rows[i]["IP"].ToString();
                cbbSeverIp.Properties.Items.Add(_comboboxItem.Text);
            }
            // Switches from the designer's read-only style to Standard, so the user may also type
            // an IP that is not listed; btnOK_Click therefore checks the text as IPv4.
            cbbSeverIp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        }

        private void radioDisplayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 groups by application, any other index by server; ticks carry over because
            // both rebuilds copy them from allServicesDic.
            if (radioDisplayMode.SelectedIndex == 0)
                DisplayGroupByApp();
            else
                DisplayGroupByServer();
        }

        private void treeProcess_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Focus moves to whatever node the click hit; only a click on a cell, not on the
                // indent or empty space, toggles the tick.
                TreeListHitInfo hi = treeServices.CalcHitInfo(new Point(e.X, e.Y));
                treeServices.FocusedNode = hi.Node;
                if (hi.HitInfoType == HitInfoType.Cell)
                {
                    SetNodeImageIndex(treeServices.FocusedNode);
                }
            }
        }

        private void treeProcess_KeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the focused node's tick, the same as a cell click; with no focused
            // node nothing happens.
            if (treeServices.FocusedNode == null)
                return;
            if (e.KeyData == Keys.Space)
                SetNodeImageIndex(treeServices.FocusedNode);

        }

        /// <summary>
        ///设置节点选中状态
        /// </summary>
        /// <param name="node"></param>
        private void SetNodeImageIndex(TreeListNode node)
        {
            TreeListNode parentNode;
            // An unticked (0) or partly ticked (1) node becomes ticked (2) together with all its
            // descendants; a ticked node becomes unticked together with all its descendants.
            if (node.ImageIndex == 0 || node.ImageIndex == 1)
            {
                node.ImageIndex = 2;
                node.SelectImageIndex = 2;
                SetChildSelected(node, true);
                parentNode = node.ParentNode;
                // Each ancestor is reset to 2, then dropped to 1 if any child is still 0 or 1.
                // Example: ticking one of two unticked leaves gives their root 1, and ticking the
                // second gives it 2.
                while (parentNode != null)
                {
                    parentNode.ImageIndex = 2;
                    parentNode.SelectImageIndex = 2;
                    foreach (TreeListNode n in parentNode.Nodes)
                    {
                        if (n.ImageIndex == 0 || n.ImageIndex == 1)
                        {
                            parentNode.ImageIndex = 1;
                            parentNode.SelectImageIndex = 1;
                            break;
                        }
                    }
                    parentNode = parentNode.ParentNode;
                }
            }
            else
            {
                node.ImageIndex = 0;
                node.SelectImageIndex = 0;
                SetChildSelected(node, false);
                parentNode = node.ParentNode;
                // Mirror rule when unticking: each ancestor becomes 0 unless any child is 1 or 2,
                // in which case it becomes 1.
                while (parentNode != null)
                {
                    parentNode.ImageIndex = 0;
                    parentNode.SelectImageIndex = 0;
                    foreach (TreeListNode n in parentNode.Nodes)
                    {
                        if (n.ImageIndex == 1 || n.ImageIndex == 2)
                        {
                            parentNode.ImageIndex = 1;
                            parentNode.SelectImageIndex = 1;
                            break;
                        }
                    }
                    parentNode = parentNode.ParentNode;
                }
            }
        }

        /// <summary>
        /// Recursively sets every descendant to 2 or 0; leaves have no children, so the recursion
        /// stops there.
        /// </summary>
        private void SetChildSelected(TreeListNode node, bool selected)
        {
            foreach (TreeListNode childNode in node.Nodes)
            {
                childNode.ImageIndex = selected ? 2 : 0;
                childNode.SelectImageIndex = selected ? 2 : 0;
                SetChildSelected(childNode, selected);
            }
        }

        /// <summary>
        /// Doubles single quotes for the string literals in the queries below, e.g. a'b becomes
        /// a''b; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set to true before the add-path checks, so any exception they throw is reported as
            // an add failure rather than a modify failure.
            bool isAdd = false;
            // Each warning below returns without setting DialogResult, so the dialog stays open
            // for the user to correct the input.
            if (string.IsNullOrEmpty(txtTaskName.Text.Trim()))
            {
                ObvarelMessageBox.Show("任务名称不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.comMoniteType.SelectedIndex < 0)
            {
                ObvarelMessageBox.Show("请选择监测方式！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.comPeriod.SelectedIndex < 0 || this.comUnit.SelectedIndex < 0)
            {
                ObvarelMessageBox.Show("请选择监测周期！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!MetarnetRegex.IsIPv4(cbbSeverIp.Text.Trim()))
            {
                ObvarelMessageBox.Show("采集服务器IP地址不合法", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ServiceTask _task = new ServiceTask();
                // The ID is built from the trimmed name, e.g. the name Web gives $SUBNET=-1
                // $SERVER=-1$TASK=Web, so renaming a task changes its ID, which the edit path
                // handles separately.
                _task.ID = "$SUBNET=-1 $SERVER=-1" + "$TASK=" + txtTaskName.Text.Trim();
                _task.TaskName = txtTaskName.Text.Trim();
                // Both the derived expression and the raw period and unit index are stored, so the
                // edit constructor can restore the controls from the task.
                _task.RegularExpression = MonitorPeriod.PeriodValueAndUnitToCollectExpress(Convert.ToInt32(this.comPeriod.SelectedItem), this.comUnit.SelectedIndex);
                _task.MonitorPeriod = Convert.ToInt32(this.comPeriod.SelectedItem);
                _task.MonitorUnit = this.comUnit.SelectedIndex;
                _task.CollectMode = comMoniteType.SelectedIndex;
                // Every save, whether add or edit, stores the task as disabled.
                _task.Enabled = false;
                _task.ServerIp = this.cbbSeverIp.Text.Trim();

                if (this.task == null)
                {
                    isAdd = true;
                    _task.State = State.New;
                    List<string> serviceIDs = new List<string>();
                    // A service counts as selected only when its current leaf has index 2; roots
                    // are not in allServicesDic, so they never add IDs.
                    foreach (TreeListNode n in allServicesDic.Values)
                    {
                        if (n.ImageIndex == 2)
                        {
                            Service service = n.Tag as Service;
                            serviceIDs.Add(service.ID);
                        }
                    }
                    if (serviceIDs.Count == 0)
                    {
                        ObvarelMessageBox.Show("请选择监测服务！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (serviceIDs.Count != 0)
                    {
                        // Rejects a name whose derived ID already exists, then rejects the
                        // reserved default task ID.
                        string _SelectName = "SELECT count(*) FROM conf_services_task WHERE id='" + EscapeSql(_task.ID) + "'";
                        DataTable dtCheck = accesser.ExeQuery(_SelectName);
                        if (dtCheck.Rows[0][0] != DBNull.Value && Convert.ToInt32(dtCheck.Rows[0][0]) != 0)
                        {
                            throw (new Exception(" 此任务名称已经分配,请使用其它任务名称"));
                        }
                        if (_task.ID == ServiceTaskForm.defalutTask)
                        {
                            throw (new Exception(" 此任务名称为系统保留名称,请使用其它任务名称"));
                        }
                        // Counts links from the chosen services to any task other than this one
                        // and the default task; any hit means a service is already monitored
                        // elsewhere. With IDs a and b the list part reads IN('a','b').
                        string _sql = "SELECT count(*) FROM conf_services_task_obj WHERE task_id<>'" + EscapeSql(_task.ID) + "'and task_id<> '" + EscapeSql(ServiceTaskForm.defalutTask) +
                                      "' AND services_id IN('" + EscapeSql(serviceIDs[0]) + "'";
                        for (int i = 1; i < serviceIDs.Count; i++)
                            _sql += ",'" + EscapeSql(serviceIDs[i]) + "'";
                        _sql += ")";
                        DataTable _dt = accesser.ExeQuery(_sql);
                        if (_dt.Rows[0][0] != DBNull.Value && Convert.ToInt32(_dt.Rows[0][0]) != 0)
                            throw (new Exception("一个服务不能同时被多个任务监测。"));
                    }

                    // Saving happens only after all checks pass, and the task is committed before
                    // its service links.
                    _task.Commit();
                    ServiceTaskObj.Save(_task.ID, serviceIDs);
                    // Task and servicesIDs return these values to the caller once DialogResult OK
                    // closes the dialog.
                    this.task = _task;
                    ServicesIDs = serviceIDs;
                    ClsShowSuggestMessage.ShowAddMessage(strModelName, txtTaskName.Text, true);
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // Only tested for being non-empty, which happens exactly when the trimmed name
                    // differs from the stored one.
                    string preTaskName = string.Empty;
                    if (this.task.TaskName != txtTaskName.Text.Trim())
                    {
                        preTaskName = ProcessTaskForm.task_PreText + txtTaskName.Text.Trim();
                    }
                    List<string> serviceIDs = new List<string>();
                    foreach (TreeListNode n in allServicesDic.Values)
                    {
                        if (n.ImageIndex == 2)
                        {
                            Service service = n.Tag as Service;
                            serviceIDs.Add(service.ID);
                        }
                    }
                    if (serviceIDs.Count == 0)
                    {
                        ObvarelMessageBox.Show("请选择监测服务！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (serviceIDs.Count != 0)
                    {
                        // Duplicate and reserved-name checks run only on a rename, since an
                        // unchanged name keeps the task's own ID, which would otherwise count as a
                        // duplicate of itself.
                        if (!string.IsNullOrEmpty(preTaskName))
                        {
                            string _SelectName = "SELECT count(*) FROM conf_services_task WHERE id='" + EscapeSql(_task.ID) + "'";
                            DataTable dtCheck = accesser.ExeQuery(_SelectName);
                            if (dtCheck.Rows[0][0] != DBNull.Value && Convert.ToInt32(dtCheck.Rows[0][0]) != 0)
                            {
                                throw (new Exception(" 此任务名称已经分配,请使用其它任务名称"));
                            }
                            if (_task.ID == ServiceTaskForm.defalutTask)
                            {
                                throw (new Exception(" 此任务名称为系统保留名称,请使用其它任务名称"));
                            }
                        }
                        // The exclusion uses the old ID in task.ID, so this task's existing links
                        // are not counted as conflicts.
                        string _sql = "SELECT count(*) FROM conf_services_task_obj WHERE task_id<>'" + EscapeSql(task.ID) + "'and task_id<> '" + EscapeSql(ServiceTaskForm.defalutTask) +
                                      "' AND services_id IN('" + EscapeSql(serviceIDs[0]) + "'";
                        for (int i = 1; i < serviceIDs.Count; i++)
                            _sql += ",'" + EscapeSql(serviceIDs[i]) + "'";
                        _sql += ")";
                        DataTable _dt = accesser.ExeQuery(_sql);
                        if (_dt.Rows[0][0] != DBNull.Value && Convert.ToInt32(_dt.Rows[0][0]) != 0)
                            throw (new Exception("一个服务不能同时被多个任务监测。"));
                    }
                    // A rename goes through Update with the old ID; otherwise the task is marked
                    // Updated and committed under its unchanged ID.
                    if (task.TaskName != _task.TaskName)
                    {
                        _task.Update(task.ID);
                    }
                    else
                    {
                        _task.State = State.Updated;
                        _task.Commit();
                    }
                    // Passes both the old and new IDs so that the service links follow a rename.
                    ServiceTaskObj.Save(task.ID, serviceIDs, _task.ID);

                    task = _task;
                    ServicesIDs = serviceIDs;
                    ClsShowSuggestMessage.ShowModifyMessage(strModelName, txtTaskName.Text, true);
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                // Any failure from the checks or saves ends here and leaves the dialog open;
                // nothing already saved is undone in this handler.
                if (isAdd)
                    ObvarelMessageBox.Show(strModelName + " " + txtTaskName.Text + " 添加失败!\r\n" + ex.Message,
                                    "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    ObvarelMessageBox.Show(strModelName + " " + txtTaskName.Text + " 修改失败!\r\n" + ex.Message,
                            "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Hidden from the designer's property grid; in add mode it stays null until OK succeeds.
        /// </summary>
        [Browsable(false)]
        public ServiceTask Task
        {
            get
            {
                return task;
            }
        }

        /// <summary>
        /// IDs saved by the last successful OK, or null before that.
        /// </summary>
        [Browsable(false)]
        public List<string> servicesIDs
        {
            get
            {
                return ServicesIDs;
            }
        }

        private void comUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            //判断监测统计周期是否有效（小时只能为1，2，3，4，6，8，12，1天只能为1，2，3 5，10，15，30），避免时间统计有误差
            this.comPeriod.Properties.Items.Clear();
            // Each unit offers only its own periods, e.g. 20 is offered for minutes but not for
            // hours; a unit text that matches no case leaves comPeriod with no items.
            switch (this.comUnit.Text)
            {
                case "分钟":
                    this.comPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "10", "15", "20", "30" });
                    break;
                case "小时":
                    this.comPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "6", "8", "12" });
                    break;
                case "天":
                    this.comPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "30" });
                    break;
            }
        }
    }
}

/*
 * Shows the monitoring tasks for one resource and object. A tree on the left groups the tasks by
 * kind, and a key/value detail list on the right describes the selected task; buttons add, edit,
 * delete and switch tasks on or off. The argument constructor parses the resource id, object id
 * and version, creates one group node per kind and calls LoadData. The equip and conf groups are
 * always loaded, and so is the perf group; the process and service groups are loaded only for
 * certain resource ids and versions. Equip, conf, process and service tasks are fetched on
 * BackgroundWorker threads and filtered into their group on the UI thread when each worker
 * completes. The perf group, its details and its actions are handled synchronously by an external
 * component reached through ClsGeneralInterface. A task node's ImageIndex doubles as its on/off
 * flag, and the fields refreshing, mouseSelNode, preSelNode and TaskId carry selection state
 * between AfterSelect, the button handlers and the completion handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;
using System.Collections;
using System.Threading;
using DevExpress.XtraTreeList.Nodes;

namespace LorviRo
{
    public partial class ObjTaskManager : DevExpress.XtraEditors.XtraUserControl
    {

        #region 参数定义
        /// <summary>
        /// Resource id, the first of the three "$$"-separated parts of the constructor argument; it
        /// stays empty if the argument does not split into exactly three parts. It decides which
        /// non-per-object equip and conf tasks are shown, and whether LoadData creates the process
        /// and service groups at all.
        /// </summary>
        string strResId = "";
        /// <summary>
        /// Object id, the second part of the argument. Per-object equip and conf tasks are matched
        /// against it, and a process or service task is listed when the ServerIP of any of its
        /// object rows occurs inside this string.
        /// </summary>
        string strObjId = "";
        /// <summary>
        /// The node that AfterSelect last painted blue and white, kept so the next selection can
        /// reset it to Transparent/Black. btnStatus_Click also sets it, because AfterSelect is
        /// detached while that handler runs.
        /// </summary>
        TreeNode preSelNode = null;
        /// <summary>
        /// The task (level-1) node most recently picked with the mouse. AfterSelect sets it only
        /// for TreeViewAction.ByMouse, and SelectMouseNode tries to restore it after a group
        /// reloads.
        /// </summary>
        TreeNode mouseSelNode = null;
        /// <summary>
        /// Becomes true the first time any task node is selected and is never reset. From then on
        /// the completion handlers call SelectMouseNode instead of choosing a default with
        /// SetIniSelNode.
        /// </summary>
        private bool refreshing = false;

        /// <summary>
        /// Third part of the argument. LoadData adds the process and service groups only when this
        /// is not "standard" in any letter case.
        /// </summary>
        private string version = string.Empty;

        // 每类任务节点
        TreeNode equipStatusNode = null;
        /// <summary>
        /// Like equipStatusNode, each group node is created once by its Load method and inserted at
        /// a fixed root position from 0 to 4. The process and service nodes stay null unless
        /// LoadData loads them, which is why the handlers null-check only those two.
        /// </summary>
        TreeNode confCollectionNode = null;
        TreeNode perfCollectionNode = null;
        TreeNode processStatusNode = null;
        TreeNode serverStatusNode = null;

        /// <summary>
        /// 使用线程（后台模式）调入任务
        /// </summary>
        private System.ComponentModel.BackgroundWorker equipStatusBg = null;
        /// <summary>
        /// Each worker is reused for every reload of its group. The Load methods start it only when
        /// it is not busy, so a reload asked for while a fetch is running is dropped rather than
        /// queued.
        /// </summary>
        private System.ComponentModel.BackgroundWorker confCollectionBg = null;
        private System.ComponentModel.BackgroundWorker perfCollectionBg = null;
        private System.ComponentModel.BackgroundWorker processStatusBg = null;
        private System.ComponentModel.BackgroundWorker serverStatusBg = null;

        /// <summary>
        /// Managers whose GetAllTaskList supplies the equip and conf tasks. Each DoWork locks on
        /// its manager, so two fetches of the same kind never run GetAllTaskList at once through
        /// these handlers.
        /// </summary>
        private EquipCollectTask equipStatus = null;
        private ConfCollectTask.ConfCollectTask confCollect = null;

        /// <summary>
        /// Id of the equip or conf task being switched on or off. btnStatus_Click sets it and
        /// clears it at its end; the matching completion handler reselects the reloaded node with
        /// this id only if it runs while the id is still set.
        /// </summary>
        private string TaskId = "";
        #endregion

        #region 窗体构造
        /// <summary>
        /// 初始化
        /// </summary>
        public ObjTaskManager()
        {
            InitializeComponent();
            // Mono paints the selected node in the tree's own colours while the tree has no focus,
            // where .NET keeps the colours that AfterSelect gives the node; the text is drawn here.
            treeTaskRule.DrawMode = TreeViewDrawMode.OwnerDrawText;
            // DrawNode fires only because DrawMode is OwnerDrawText; the tree still draws lines,
            // icons and expand buttons itself and leaves only the text area to
            // treeTaskRule_DrawNode.
            treeTaskRule.DrawNode += treeTaskRule_DrawNode;
        }

        /// <summary>
        /// Selects the node last picked with the mouse, unless a reload dropped it: .NET ignores
        /// such a node, where Mono would select it.
        /// </summary>
        private void SelectMouseNode()
        {
            // A node removed from the tree, for example by ClearGroup when its group reloads, has
            // a null TreeView and is skipped, so the selection stays where the reload left it. A
            // null mouseSelNode passes the test too, so before any mouse pick the selection is set
            // to null.
            if (mouseSelNode == null || mouseSelNode.TreeView != null)
                treeTaskRule.SelectedNode = mouseSelNode;
        }

        /// <summary>
        /// Clears a group's tasks. .NET's tree moves its selection to the group when the selected
        /// task is removed; Mono's keeps the removed node or moves it elsewhere.
        /// </summary>
        private void ClearGroup(TreeNode group)
        {
            // Moving the selection to the group first raises AfterSelect for a level-0 node, which
            // empties the detail list and disables Edit, Delete and the status button before the
            // child nodes disappear.
            if (treeTaskRule.SelectedNode != null && treeTaskRule.SelectedNode.Parent == group)
                treeTaskRule.SelectedNode = group;
            group.Nodes.Clear();
        }

        private void treeTaskRule_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // As under .NET, the focused tree shows its selected node in the highlight colours.
            bool highlight = e.Node == treeTaskRule.SelectedNode && treeTaskRule.Focused;
            // Background order: the system highlight when the node is selected and the tree
            // focused; otherwise the node's own BackColor (the blue AfterSelect gives the selected
            // node, or Transparent after a reset); the tree's colour only when the node has no
            // colour set.
            using (SolidBrush back = new SolidBrush(highlight ? SystemColors.Highlight : e.Node.BackColor.IsEmpty ? treeTaskRule.BackColor : e.Node.BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            // The text colour follows the same selected, node, tree order. NoPrefix makes an '&'
            // in a task name print as itself instead of acting as a mnemonic marker.
            TextRenderer.DrawText(e.Graphics, e.Node.Text, treeTaskRule.Font, e.Bounds,
                highlight ? SystemColors.HighlightText : e.Node.ForeColor.IsEmpty ? treeTaskRule.ForeColor : e.Node.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="argument"></param>
        public ObjTaskManager(string argument)
            : this()
        {
            // 资源ID
            string[] strValue = argument.Split(new string[] { "$$" }, StringSplitOptions.None);
            // Example: "R1$$O1$$standard" gives strResId "R1", strObjId "O1" and version
            // "standard". Two or four parts, such as "R1$$O1", leave all three fields empty, and
            // LoadData then runs with an empty resource id and version.
            if (strValue != null && strValue.Length == 3)
            {
                strResId = strValue[0];
                strObjId = strValue[1];
                version = strValue[2];
            }

            // 任务管理类对象初始化
            equipStatus = new EquipCollectTask();
            // Both managers must exist before LoadData starts the workers, since the equip and
            // conf DoWork handlers lock on them.
            confCollect = new ConfCollectTask.ConfCollectTask();

            //初始化线程
            equipStatusBg = new System.ComponentModel.BackgroundWorker();
            // Workers are created and wired before LoadData, because the Load methods call IsBusy
            // and RunWorkerAsync on them. Because they are started from the UI thread, their
            // RunWorkerCompleted handlers run on it and may touch the tree.
            equipStatusBg.DoWork += new DoWorkEventHandler(equipStatusBg_DoWork);
            equipStatusBg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(equipStatusBg_RunWorkerCompleted);
            confCollectionBg = new System.ComponentModel.BackgroundWorker();
            confCollectionBg.DoWork += new DoWorkEventHandler(confCollectionBg_DoWork);
            confCollectionBg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(confCollectionBg_RunWorkerCompleted);

            processStatusBg = new System.ComponentModel.BackgroundWorker();
            processStatusBg.DoWork += new DoWorkEventHandler(processStatusBg_DoWork);
            processStatusBg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(processStatusBg_RunWorkerCompleted);

            serverStatusBg = new System.ComponentModel.BackgroundWorker();
            serverStatusBg.DoWork += new DoWorkEventHandler(serverStatusBg_DoWork);
            serverStatusBg.RunWorkerCompleted += new RunWorkerCompletedEventHandler(serverStatusBg_RunWorkerCompleted);

            //主机装入
            LoadData();
        }

        /// <summary>
        /// Rebuilds the service group from the fetched task list, keeping only tasks with an object
        /// row on this object's server, then sets the selection.
        /// </summary>
        private void serverStatusBg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The control may have been closed while the query ran; a disposed control is left
            // alone.
            if (!this.Disposing && !this.IsDisposed)
            {
                // DoWork's list of all service tasks, already sorted by task_name, so the nodes
                // appear in name order.
                System.Collections.Generic.List<ServiceTask> tasklist = e.Result as List<ServiceTask>;
                // The old nodes go first, so every reload rebuilds the group from scratch and the
                // earlier node objects leave the tree.
                ClearGroup(serverStatusNode);

                List<ServiceTaskObj> serversList;
                TreeNode node;

                foreach (ServiceTask task in tasklist)
                {
                    // Tasks named ServiceTaskForm.defalutTaskName are never listed.
                    if (task.TaskName != ServiceTaskForm.defalutTaskName)
                    {
                        // One object-row query per task, each run on the UI thread inside this
                        // handler.
                        serversList = ServiceTaskObj.FindAll("task_id='" + task.ID + "'");

                        foreach (ServiceTaskObj objects in serversList)
                        {
                            // A task is shown when any row's ServerIP occurs somewhere inside
                            // strObjId; the break stops after the first matching row, so a task
                            // with several matches still gets a single node.
                            if (strObjId.IndexOf(objects.ServerIP) != -1)
                            {
                                node = new TreeNode(task.TaskName);
                                node.Tag = task;
                                // Index 1 (active icon) for an enabled task, 0 for a disabled one.
                                // SetBtnStatus and btnStatus_Click read this index back as the
                                // task's state, so it has to follow Enabled.
                                node.ImageIndex = task.Enabled ? 1 : 0;
                                // Same index when selected, so the icon does not change as the
                                // node is selected.
                                node.SelectedImageIndex = node.ImageIndex;

                                serverStatusNode.Nodes.Add(node);
                                //匹配成功退出查找
                                break;
                            }
                        }
                    }
                }

                // Pending window messages are handled before the selection is set, so the new
                // nodes are laid out and painted. Other queued events, such as another worker's
                // completion, may run inside this call.
                Application.DoEvents();

                // Before any task has been selected, a default is chosen; afterwards the last
                // mouse pick is put back.
                if (refreshing)
                {
                    SelectMouseNode();
                }
                else
                {
                    SetIniSelNode();
                }
            }
        }

        private void serverStatusBg_DoWork(object sender, DoWorkEventArgs e)
        {
            // The workers wait different times before their query: 0 ms here, 50 ms for processes,
            // 100 ms for conf and 150 ms for equip. Their queries therefore start staggered, but
            // the order in which the completions arrive is still not fixed.
            Thread.Sleep(0);
            // Runs on a pool thread. Nothing touches the tree here; the list only reaches the UI
            // thread through e.Result.
            List<ServiceTask> tasklist = ServiceTask.FindAll("order by task_name");

            e.Result = tasklist;
        }

        /// <summary>
        /// Same steps as the service handler, for process tasks: drop the default task, keep tasks
        /// with a row whose ServerIP occurs in strObjId, then set the selection.
        /// </summary>
        private void processStatusBg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.Disposing && !this.IsDisposed)
            {
                // Process tasks from DoWork, sorted by task_name.
                System.Collections.Generic.List<ProcessTask> tasklist = e.Result as List<ProcessTask>;
                // Clearing first also moves a selected process task up to its group.
                ClearGroup(processStatusNode);

                List<ProcessTaskObj> serversList;
                TreeNode node;
                foreach (ProcessTask task in tasklist)
                {
                    // The default process task is left out of the tree.
                    if (task.TaskName != ProcessTaskForm.defalutTaskName)
                    {
                        serversList = ProcessTaskObj.FindAll("task_id='" + task.ID + "'");

                        foreach (ProcessTaskObj objects in serversList)
                        {
                            // A substring match of the row's ServerIP in strObjId is enough; one
                            // node per task because of the break below.
                            if (strObjId.IndexOf(objects.ServerIP) != -1)
                            {
                                node = new TreeNode(task.TaskName);
                                node.Tag = task;

                                node.ImageIndex = task.Enabled ? 1 : 0;
                                node.SelectedImageIndex = node.ImageIndex;

                                processStatusNode.Nodes.Add(node);
                                //匹配成功退出查找
                                break;
                            }
                        }
                    }
                }

                Application.DoEvents();

                if (refreshing)
                {
                    SelectMouseNode();
                }
                else
                {
                    SetIniSelNode();
                }
            }
        }

        private void processStatusBg_DoWork(object sender, DoWorkEventArgs e)
        {
            // A 50 ms wait before the query, between the service and conf workers' delays.
            Thread.Sleep(50);
            List<ProcessTask> tasklist = ProcessTask.FindAll("order by task_name");

            e.Result = tasklist;
        }

        private void confCollectionBg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.Disposing && !this.IsDisposed)
            {
                // Null when GetAllTaskList failed. The group then keeps its previous nodes, since
                // ClearGroup is only called inside this check.
                System.Collections.Hashtable allTaskList = e.Result as System.Collections.Hashtable;
                if (allTaskList != null)
                {
                    ClearGroup(confCollectionNode);
                    // Node order follows the Hashtable's enumeration order, not task names or
                    // insertion order.
                    foreach (DictionaryEntry entry in allTaskList)
                    {
                        bool addNode = false;
                        ConfCollectTask.ConfCollectTaskEntry task = entry.Value as ConfCollectTask.ConfCollectTaskEntry;
                        // Per-object tasks ("按对象采集") are listed when Contains finds this resource
                        // and object in them; any other task is listed when its ResID equals
                        // strResId.
                        if (task.IsTemplate == "按对象采集")
                        {
                            if (task.Contains(strResId, strObjId))
                                addNode = true;

                        }
                        else
                        {
                            if (task.ResID == strResId)
                                addNode = true;
                        }
                        if (addNode)
                        {
                            string n = task.GetTaskName();
                            TreeNode node = new TreeNode(n);
                            node.Tag = task;
                            // IsAvailable is a text state. Only "未启用" maps to the disabled icon 0;
                            // any other value, including an empty one, maps to 1.
                            node.ImageIndex = task.IsAvailable != "未启用" ? 1 : 0;
                            node.SelectedImageIndex = node.ImageIndex;

                            confCollectionNode.Nodes.Add(node);
                        }
                    }

                    // After a toggle, this reselects the task whose id btnStatus_Click stored in
                    // TaskId. There is no break, so if several nodes carry that id, the last one
                    // ends up selected.
                    if (confCollectionNode.Nodes != null && confCollectionNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in confCollectionNode.Nodes)
                        {
                            // Every node in this group was added above with a ConfCollectTaskEntry
                            // tag.
                            ConfCollectTask.ConfCollectTaskEntry task = node.Tag as ConfCollectTask.ConfCollectTaskEntry;
                            if (task.TaskID == TaskId)
                            {
                                treeTaskRule.SelectedNode = node;
                            }
                        }
                    }
                }

                // Pending messages run before the final selection step, as in the other completion
                // handlers.
                Application.DoEvents();

                if (refreshing)
                {
                    SelectMouseNode();
                }
                else
                {
                    SetIniSelNode();
                }
            }
        }

        private void confCollectionBg_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(100);
            // The lock covers the whole fetch. The handlers shown take it only here, so it only
            // serialises GetAllTaskList calls on confCollect.
            lock (confCollect)
            {
                System.Collections.Hashtable allTaskList = new System.Collections.Hashtable();
                // GetAllTaskList reports success through its return value and fills the table
                // passed by ref. On false the result is null, and the completion handler leaves
                // the group as it was.
                if (confCollect.GetAllTaskList(ref allTaskList))
                {
                    e.Result = allTaskList;
                }
                else
                {
                    e.Result = null;
                }
            }
        }

        /// <summary>
        /// Rebuilds the equip group from the fetched task table, if the fetch succeeded, then
        /// applies the TaskId and selection rules.
        /// </summary>
        private void equipStatusBg_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.Disposing && !this.IsDisposed)
            {
                // Null when equipStatus.GetAllTaskList failed; the group is then not cleared or
                // rebuilt.
                System.Collections.Hashtable allTaskList = e.Result as System.Collections.Hashtable;
                if (allTaskList != null)
                {
                    ClearGroup(equipStatusNode);
                    foreach (DictionaryEntry entry in allTaskList)
                    {
                        bool addNode = false;
                        EquipCollectTaskEntry task = entry.Value as EquipCollectTaskEntry;
                        // Per-object equip tasks use the label "按对象监测" (the conf handler tests
                        // "按对象采集"). They are matched through Contains with both ids; other tasks
                        // are matched by ResID alone.
                        if (task.IsTemplate == "按对象监测")
                        {
                            if (task.Contains(strResId, strObjId))
                                addNode = true;
                        }
                        else
                        {
                            if (task.ResID == strResId)
                                addNode = true;
                        }

                        if (addNode)
                        {
                            string n = task.GetTaskName();
                            TreeNode node = new TreeNode(n);
                            node.Tag = task;
                            // Only the text "未启用" counts as disabled (icon 0); every other
                            // IsAvailable value shows the active icon.
                            node.ImageIndex = task.IsAvailable != "未启用" ? 1 : 0;
                            node.SelectedImageIndex = node.ImageIndex;

                            equipStatusNode.Nodes.Add(node);
                        }
                    }

                    // Unlike the conf handler, this stops at the first node whose TaskID equals
                    // TaskId.
                    if (equipStatusNode.Nodes != null && equipStatusNode.Nodes.Count > 0)
                    {
                        foreach (TreeNode node in equipStatusNode.Nodes)
                        {
                            EquipCollectTaskEntry task = node.Tag as EquipCollectTaskEntry;
                            if (task.TaskID == TaskId)
                            {
                                treeTaskRule.SelectedNode = node;
                                break;
                            }
                        }
                    }
                }

                // Lets pending messages run before the selection rule below.
                Application.DoEvents();

                if (refreshing)
                {
                    SelectMouseNode();
                }
                else
                {
                    SetIniSelNode();
                }
            }
        }

        private void equipStatusBg_DoWork(object sender, DoWorkEventArgs e)
        {
            // The longest of the staggered waits, 150 ms, before the equip query.
            Thread.Sleep(150);
            // Held for the whole fetch, so equip fetches through these handlers never overlap.
            lock (equipStatus)
            {
                System.Collections.Hashtable allTaskList = new System.Collections.Hashtable();
                // On failure the result is null, and the completion handler keeps the existing
                // nodes.
                if (equipStatus.GetAllTaskList(ref allTaskList))
                {
                    e.Result = allTaskList;
                }
                else
                {
                    e.Result = null;
                }
            }
        }

        /// <summary>
        /// 装入主机数据
        /// </summary>
        private void LoadData()
        {
            //设备状态监测任务
            LoadEquipStatus();
            //资源信息同步任务
            LoadConfCollection();
            //采集任务管理
            LoadPerfCollectionTask();
            // An empty version also passes, because only "standard" in any case excludes the extra
            // groups. Resource id 01020201 loads both the process and service groups; 01020261
            // loads only the process group; any other id loads neither.
            if (version == string.Empty || version.ToLower() != "standard")
            {
                //备份系统采集任务
                if (strResId == "01020201" || strResId == "01020261")
                {
                    // Called before LoadServerStatus, so the process group is already at root
                    // index 3 when the service group is inserted at 4.
                    LoadProcessStatus();
                }
                if (strResId == "01020201")
                {
                    LoadServerStatus();
                }
            }

            // With the tree focused, DrawNode paints the selected node in the system highlight
            // colours.
            treeTaskRule.Focus();
        }

        /// <summary>
        /// 设置默认选中节点
        /// </summary>
        private void SetIniSelNode()
        {
            // Walks the groups in tree order and acts on the first one that has tasks: it stops if
            // a task is already selected anywhere, otherwise it selects that group's first task.
            // Example: equip empty, conf holding A and B, nothing selected → A is selected, and
            // its AfterSelect sets refreshing.
            foreach (TreeNode node in treeTaskRule.Nodes)
            {
                if (node.Nodes.Count > 0)
                {
                    if (treeTaskRule.SelectedNode != null)
                    {
                        if (treeTaskRule.SelectedNode.Level == 1)
                            break;
                    }

                    treeTaskRule.SelectedNode = node.Nodes[0];
                    break;
                }
            }
        }

        /// <summary>
        /// 设备状态监测任务
        /// </summary>
        private void LoadEquipStatus()
        {
            // The group node is created and inserted at root index 0 only on the first call; later
            // calls just fetch again.
            if (equipStatusNode == null)
            {
                equipStatusNode = new TreeNode("设备状态监测任务");
                equipStatusNode.ImageIndex = 2;
                equipStatusNode.SelectedImageIndex = 2;
                treeTaskRule.Nodes.Insert(0, equipStatusNode);
            }

            // A call made while a fetch is still running starts nothing, and the group will show
            // that running fetch's result.
            if (!equipStatusBg.IsBusy)
                equipStatusBg.RunWorkerAsync();
        }

        /// <summary>
        /// 资源信息采集任务
        /// </summary>
        private void LoadConfCollection()
        {
            if (confCollectionNode == null)
            {
                confCollectionNode = new TreeNode("资源信息同步任务");
                confCollectionNode.ImageIndex = 3;
                confCollectionNode.SelectedImageIndex = 3;
                // Inserted at index 1, after the equip group, which LoadData always creates first.
                treeTaskRule.Nodes.Insert(1, confCollectionNode);
            }

            if (!confCollectionBg.IsBusy)
                confCollectionBg.RunWorkerAsync();
        }

        /// <summary>
        /// 性能采集任务
        /// </summary>
        private void LoadPerfCollectionTask()
        {
            if (perfCollectionNode == null)
            {
                perfCollectionNode = new TreeNode("性能采集任务");
                perfCollectionNode.ImageIndex = 4;
                perfCollectionNode.SelectedImageIndex = 4;
                // Inserted at index 2, after the equip and conf groups.
                treeTaskRule.Nodes.Insert(2, perfCollectionNode);
            }

            object result;
            string message;

            // Slot 4 of the global component array is asked (KpiTreeViewTask) to fill the perf
            // group. It receives the resource id, the object id and the group node itself; its
            // result and message are not read here.
            IFunGeneralInterface i = ClsGeneralInterface.GlobalComponentArray[4];
            object[] param = new object[3] { strResId, strObjId, perfCollectionNode };

            i.FunGeneralInterface("", (int)FunGeneralInterfaceIndex.KpiTreeViewTask, param, out result, out message);
            // Blocks the UI thread for half a second after the call returns. Every LoadData, and
            // every perf add, edit or status change that reloads the group, waits this long.
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// 进程状态监测任务
        /// </summary>
        private void LoadProcessStatus()
        {
            if (processStatusNode == null)
            {
                processStatusNode = new TreeNode("进程状态监测任务");
                processStatusNode.ImageIndex = 5;
                processStatusNode.SelectedImageIndex = 5;
                // Index 3 relies on the three groups that LoadData always creates before this one.
                treeTaskRule.Nodes.Insert(3, processStatusNode);
            }

            if (!processStatusBg.IsBusy)
                processStatusBg.RunWorkerAsync();
        }

        /// <summary>
        /// 服务状态监测任务
        /// </summary>
        private void LoadServerStatus()
        {
            if (serverStatusNode == null)
            {
                serverStatusNode = new TreeNode("服务状态监测任务");
                serverStatusNode.ImageIndex = 6;
                serverStatusNode.SelectedImageIndex = 6;
                // Index 4 relies on the process group, which LoadData creates first whenever it
                // also loads this one.
                treeTaskRule.Nodes.Insert(4, serverStatusNode);
            }

            if (!serverStatusBg.IsBusy)
                serverStatusBg.RunWorkerAsync();
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 新建任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTaskAdd_Click(object sender, EventArgs e)
        {
            // SetBtnStatus enables Add only on group nodes, so the selected node is compared by
            // reference against each group. The first three groups are used without a null check
            // because the argument constructor's LoadData creates them.
            if (treeTaskRule.SelectedNode != null)
            {
                if (equipStatusNode.Equals(treeTaskRule.SelectedNode))
                {
                    EquipTaskMaintain task = new EquipTaskMaintain(String.Empty);
                    // The group reloads only when the dialog returns OK; a cancelled dialog
                    // changes nothing in the tree.
                    if (task.ShowDialog() == DialogResult.OK)
                    {
                        LoadEquipStatus();
                    }
                }

                if (confCollectionNode.Equals(treeTaskRule.SelectedNode))
                {
                    ConfCollectTask.FrmTaskSetting task = new ConfCollectTask.FrmTaskSetting(String.Empty);
                    if (task.ShowDialog() == DialogResult.OK)
                    {
                        LoadConfCollection();
                    }
                }

                if (perfCollectionNode.Equals(treeTaskRule.SelectedNode))
                {
                    object result;
                    string message;

                    IFunGeneralInterface i = ClsGeneralInterface.GlobalComponentArray[4];
                    // The external component runs its own add step. Its result is unboxed to bool,
                    // so it has to come back as a boolean.
                    i.FunGeneralInterface("", (int)FunGeneralInterfaceIndex.KpiTreeViewTaskAdd, "", out result, out message);

                    if ((bool)result)
                    {
                        LoadPerfCollectionTask();
                    }
                }

                // These two groups exist only for some resource ids and versions, hence the null
                // checks.
                if (processStatusNode != null)
                {
                    if (processStatusNode.Equals(treeTaskRule.SelectedNode))
                    {
                        ProcessTaskEditForm form = new ProcessTaskEditForm();
                        form.Text = "添加进程状态监测任务";

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            LoadProcessStatus();
                        }
                    }
                }

                if (serverStatusNode != null)
                {
                    if (serverStatusNode.Equals(treeTaskRule.SelectedNode))
                    {
                        ServiceTaskEditForm form = new ServiceTaskEditForm();
                        form.Text = "添加服务状态监测任务";

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            LoadServerStatus();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 任务编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTaskEdit_Click(object sender, EventArgs e)
        {
            // Contains checks only a group's direct children, which are its task nodes. Each
            // node's Tag holds the task object that its group's loader stored there.
            if (treeTaskRule.SelectedNode != null)
            {
                if (equipStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                {
                    // The dialog edits the task object taken from the node; the equip group
                    // reloads on OK.
                    EquipCollectTaskEntry task = treeTaskRule.SelectedNode.Tag as EquipCollectTaskEntry;
                    EquipTaskMaintain form = new EquipTaskMaintain(task, String.Empty);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        LoadEquipStatus();
                    }
                }

                if (confCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                {
                    ConfCollectTask.ConfCollectTaskEntry task = treeTaskRule.SelectedNode.Tag as ConfCollectTask.ConfCollectTaskEntry;
                    ConfCollectTask.FrmTaskSetting form = new ConfCollectTask.FrmTaskSetting(task, string.Empty);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        LoadConfCollection();
                    }
                }

                if (perfCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                {
                    object result;
                    string message;

                    IFunGeneralInterface i = ClsGeneralInterface.GlobalComponentArray[4];
                    // The perf node's Tag, set by the external component, is passed back to it
                    // unchanged. The group reloads only when the component returns true.
                    i.FunGeneralInterface("", (int)FunGeneralInterfaceIndex.KpiTreeViewTaskModify, treeTaskRule.SelectedNode.Tag, out result, out message);

                    if ((bool)result)
                    {
                        LoadPerfCollectionTask();
                    }
                }

                if (processStatusNode != null)
                {
                    if (processStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        ProcessTask task = treeTaskRule.SelectedNode.Tag as ProcessTask;

                        // The default task is refused with a warning before any query is run.
                        if (task.TaskName == ProcessTaskForm.defalutTaskName)
                        {
                            ObvarelCommonSupport.ObvarelMessageBox.Show("默认进程状态监测任务禁止修改！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // The task's object rows are fetched fresh and handed to the form along
                        // with the task.
                        List<ProcessTaskObj> servers = ProcessTaskObj.FindAll("task_id='" + task.ID + "'");
                        ProcessTaskEditForm form = new ProcessTaskEditForm(task, servers);
                        form.Text = "修改进程状态监测任务";

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            LoadProcessStatus();
                        }
                    }
                }

                if (serverStatusNode != null)
                {
                    if (serverStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        ServiceTask task = treeTaskRule.SelectedNode.Tag as ServiceTask;

                        if (task.TaskName == ServiceTaskForm.defalutTaskName)
                        {
                            ObvarelCommonSupport.ObvarelMessageBox.Show("默认服务状态监测任务禁止修改！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // As for processes: the rows are fetched fresh, and the service group
                        // reloads only on OK.
                        List<ServiceTaskObj> servers = ServiceTaskObj.FindAll("task_id='" + task.ID + "'");
                        ServiceTaskEditForm form = new ServiceTaskEditForm(task, servers);
                        form.Text = "修改服务状态监测任务";

                        if (form.ShowDialog() == DialogResult.OK)
                        {
                            LoadServerStatus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTaskDel_Click(object sender, EventArgs e)
        {
            // Delete is enabled only on task nodes. Each block checks which group holds the
            // current selection and asks the user before acting.
            if (treeTaskRule.SelectedNode != null)
            {
                if (equipStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                {
                    EquipCollectTaskEntry task = treeTaskRule.SelectedNode.Tag as EquipCollectTaskEntry;
                    string taskName = task.TaskName;
                    // Returns with nothing changed when the user declines the confirmation.
                    if (!ClsShowSuggestMessage.ShowIsDeleteMessage("设备状态监测任务", taskName))
                    {
                        return;
                    }
                    else
                    {
                        if (!task.DelTask())
                        {
                            ClsShowSuggestMessage.ShowDeleteMessage("设备状态监测任务", taskName, false);
                        }
                        // The node is removed in place instead of reloading the group, so the tree
                        // changes without a new fetch.
                        treeTaskRule.SelectedNode.Remove();
                        ClsShowSuggestMessage.ShowDeleteMessage("设备状态监测任务", taskName, true);
                    }
                }
                // This test, like the ones after it, runs on whatever node is selected after any
                // removal above, not necessarily the node first clicked.
                if (confCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                {
                    ConfCollectTask.ConfCollectTaskEntry task = treeTaskRule.SelectedNode.Tag as ConfCollectTask.ConfCollectTaskEntry;
                    string taskName = task.TaskName;
                    if (!ClsShowSuggestMessage.ShowIsDeleteMessage("资源信息同步任务", taskName))
                    {
                        return;
                    }
                    else
                    {
                        if (!task.DelTask())
                        {
                            ClsShowSuggestMessage.ShowDeleteMessage("资源信息同步任务", taskName, false);
                        }
                        treeTaskRule.SelectedNode.Remove();
                        ClsShowSuggestMessage.ShowDeleteMessage("资源信息同步任务", taskName, true);
                    }
                }

                if (perfCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                {
                    object result;
                    string message;

                    IFunGeneralInterface i = ClsGeneralInterface.GlobalComponentArray[4];
                    // The component does the delete; the node is removed from the tree only when
                    // it returns true.
                    i.FunGeneralInterface("", (int)FunGeneralInterfaceIndex.KpiTreeViewTaskDel, treeTaskRule.SelectedNode.Tag, out result, out message);

                    if ((bool)result)
                    {
                        treeTaskRule.SelectedNode.Remove();
                    }
                }

                if (processStatusNode != null)
                {
                    if (processStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        ProcessTask task = treeTaskRule.SelectedNode.Tag as ProcessTask;

                        // The default process task cannot be deleted.
                        if (task.TaskName == ProcessTaskForm.defalutTaskName)
                        {
                            ObvarelCommonSupport.ObvarelMessageBox.Show("默认进程状态监测任务禁止删除！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (!ClsShowSuggestMessage.ShowIsDeleteMessage("进程状态监测任务", task.TaskName))
                        {
                            return;
                        }
                        // The task is marked Deleted, an empty object list is saved for its id,
                        // and then the task is committed, so the rows are saved before the task
                        // itself.
                        task.State = State.Deleted;
                        ProcessTaskObj.Save(task.ID, new List<string>());
                        task.Commit();

                        treeTaskRule.SelectedNode.Remove();
                        ClsShowSuggestMessage.ShowDeleteMessage("进程状态监测任务", task.TaskName, true);
                    }
                }

                if (serverStatusNode != null)
                {
                    if (serverStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        ServiceTask task = treeTaskRule.SelectedNode.Tag as ServiceTask;

                        if (task.TaskName == ServiceTaskForm.defalutTaskName)
                        {
                            ObvarelCommonSupport.ObvarelMessageBox.Show("默认服务状态监测任务禁止删除！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (!ClsShowSuggestMessage.ShowIsDeleteMessage("服务状态监测任务", task.TaskName))
                        {
                            return;
                        }
                        // Same order as for processes: mark Deleted, save an empty row list for
                        // the id, then commit.
                        task.State = State.Deleted;
                        ServiceTaskObj.Save(task.ID, new List<string>());
                        task.Commit();

                        treeTaskRule.SelectedNode.Remove();
                        ClsShowSuggestMessage.ShowDeleteMessage("服务状态监测任务", task.TaskName, true);
                    }
                }
            }
        }

        /// <summary>
        /// 左侧树形结构选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeTaskRule_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection, group or task, starts from an empty detail list.
            treeDetail.Nodes.Clear();

            if (e.Node != null)
            {
                if (preSelNode != null)
                {
                    // The previous node's colours are reset. Transparent is not an empty colour,
                    // so DrawNode fills with a fully transparent brush and the tree background
                    // shows through.
                    preSelNode.BackColor = Color.Transparent;
                    preSelNode.ForeColor = Color.Black;
                }

                // The new node gets fixed blue with white text; DrawNode uses these colours
                // whenever the tree is not focused.
                e.Node.BackColor = Color.FromArgb(49, 106, 197);
                e.Node.ForeColor = Color.White;

                preSelNode = e.Node;

                // Buttons are updated before any detail lookup, so they are right even if building
                // the details fails.
                SetBtnStatus(e.Node);

                try
                {
                    treeDetail.Nodes.Clear();
                    // Only task nodes (level 1) have details; selecting a group leaves the list
                    // empty.
                    if (treeTaskRule.SelectedNode.Level == 1)
                    {
                        // From here on the completion handlers restore mouseSelNode rather than
                        // choose a default.
                        refreshing = true;

                        if (equipStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                        {
                            EquipCollectTaskEntry obj = treeTaskRule.SelectedNode.Tag as EquipCollectTaskEntry;
                            treeDetail.AppendNode(new object[] { "任务名称", obj.TaskName }, null);
                            treeDetail.AppendNode(new object[] { "采集服务器IP", obj.SeverIP }, null);
                            treeDetail.AppendNode(new object[] { "采集周期", obj.Period + obj.PeriodUnit }, null);
                            treeDetail.AppendNode(new object[] { "采集方式", obj.IsTemplate }, null);
                            TreeListNode deviceNode = treeDetail.AppendNode(new object[] { "关联设备", "" }, null);
                            // For a per-object task, Objects is walked as a table of tables of
                            // EquipCollectObjEntry, and only entries whose ObjID equals strObjId
                            // are listed under 关联设备. Any other task lists its single ResName.
                            if (obj.IsTemplate == "按对象监测")
                            {
                                foreach (DictionaryEntry entry in obj.Objects)
                                {
                                    Hashtable ht = entry.Value as Hashtable;
                                    foreach (DictionaryEntry item in ht)
                                    {
                                        EquipCollectObjEntry objEntry = item.Value as EquipCollectObjEntry;
                                        if (strObjId == objEntry.ObjID)
                                        {
                                            treeDetail.AppendNode(new object[] { objEntry.UserLabel, "" }, deviceNode);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                treeDetail.AppendNode(new object[] { obj.ResName, "" }, deviceNode);
                            }
                        }

                        if (confCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                        {
                            ConfCollectTask.ConfCollectTaskEntry obj = treeTaskRule.SelectedNode.Tag as ConfCollectTask.ConfCollectTaskEntry;
                            treeDetail.AppendNode(new object[] { "任务名称", obj.TaskName }, null);
                            treeDetail.AppendNode(new object[] { "采集服务器IP", obj.ServerIP }, null);
                            treeDetail.AppendNode(new object[] { "采集周期", obj.Period + obj.PeriodUnit }, null);
                            treeDetail.AppendNode(new object[] { "采集方式", obj.IsTemplate }, null);
                            TreeListNode deviceNode = treeDetail.AppendNode(new object[] { "关联设备", "" }, null);
                            // Same nesting as for equip tasks, with ConfCollectObjEntry and the
                            // per-object label "按对象采集".
                            if (obj.IsTemplate == "按对象采集")
                            {
                                foreach (DictionaryEntry entry in obj.Objects)
                                {
                                    Hashtable ht = entry.Value as Hashtable;
                                    foreach (DictionaryEntry item in ht)
                                    {
                                        ConfCollectTask.ConfCollectObjEntry objEntry = item.Value as ConfCollectTask.ConfCollectObjEntry;
                                        if (strObjId == objEntry.ObjID)
                                        {
                                            treeDetail.AppendNode(new object[] { objEntry.UserLabel, "" }, deviceNode);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                treeDetail.AppendNode(new object[] { obj.ResName, "" }, deviceNode);
                            }
                        }

                        if (perfCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                        {
                            object result;
                            string message;

                            IFunGeneralInterface i = ClsGeneralInterface.GlobalComponentArray[4];
                            // The component receives the detail TreeList, the task's Tag and the
                            // object id, and appends the rows itself.
                            object[] param = new object[3] { treeDetail, treeTaskRule.SelectedNode.Tag, strObjId };

                            i.FunGeneralInterface("", (int)FunGeneralInterfaceIndex.KpiTreeViewDetailInfo, param, out result, out message);
                        }

                        if (processStatusNode != null)
                        {
                            if (processStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                            {
                                ProcessTask task = treeTaskRule.SelectedNode.Tag as ProcessTask;
                                treeDetail.AppendNode(new object[] { "任务名称", task.TaskName }, null);
                                treeDetail.AppendNode(new object[] { "采集服务器IP", task.ServerIp }, null);
                                treeDetail.AppendNode(new object[] { "采集周期", MonitorPeriod.Display(task.MonitorPeriod, task.MonitorUnit) }, null);

                                TreeListNode processNode = treeDetail.AppendNode(new object[] { "关联进程", "" }, null);
                                // Object rows are queried on each selection, so they show the
                                // stored state at click time. Each row becomes a child with its
                                // server, port, run path and parameters underneath.
                                List<ProcessTaskObj> processes = ProcessTaskObj.FindAll("task_id='" + task.ID + "'");
                                foreach (ProcessTaskObj process in processes)
                                {
                                    TreeListNode processNode1 = treeDetail.AppendNode(new object[] { process.ProcessName, "" }, processNode);
                                    treeDetail.AppendNode(new object[] { "服务器", process.ServerIP }, processNode1);
                                    treeDetail.AppendNode(new object[] { "端口", process.ProcessPort }, processNode1);
                                    treeDetail.AppendNode(new object[] { "运行路径", process.RunPath }, processNode1);
                                    treeDetail.AppendNode(new object[] { "运行参数", process.RunParam }, processNode1);
                                }
                            }
                        }

                        if (serverStatusNode != null)
                        {
                            if (serverStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                            {
                                ServiceTask task = treeTaskRule.SelectedNode.Tag as ServiceTask;
                                treeDetail.AppendNode(new object[] { "任务名称", task.TaskName }, null);
                                treeDetail.AppendNode(new object[] { "采集服务器IP", task.ServerIp }, null);
                                treeDetail.AppendNode(new object[] { "采集周期", MonitorPeriod.Display(task.MonitorPeriod, task.MonitorUnit) }, null);

                                TreeListNode serverNode = treeDetail.AppendNode(new object[] { "关联服务", "" }, null);
                                // Same layout as for processes, with each service's name, server,
                                // port, path and parameters under 关联服务.
                                List<ServiceTaskObj> processes = ServiceTaskObj.FindAll("task_id='" + task.ID + "'");
                                foreach (ServiceTaskObj process in processes)
                                {
                                    TreeListNode processNode1 = treeDetail.AppendNode(new object[] { process.ServiceName, "" }, serverNode);
                                    treeDetail.AppendNode(new object[] { "服务器", process.ServerIP }, processNode1);
                                    treeDetail.AppendNode(new object[] { "端口", process.ServicePort }, processNode1);
                                    treeDetail.AppendNode(new object[] { "运行路径", process.RunPath }, processNode1);
                                    treeDetail.AppendNode(new object[] { "运行参数", process.RunParam }, processNode1);
                                }
                            }
                        }

                        // Only mouse picks are remembered. Selections made in code by ClearGroup,
                        // SetIniSelNode or the TaskId reselect, or made with the keyboard, do not
                        // replace mouseSelNode.
                        if (e.Action == TreeViewAction.ByMouse)
                            mouseSelNode = e.Node;

                        // Opens the nested rows, such as the processes under 关联进程, so all details
                        // are visible at once.
                        treeDetail.ExpandAll();
                    }
                }
                catch
                {
                }
            }


        }

        /// <summary>
        /// Button state follows the node level: a group (0) allows only Add, and a task (1) allows
        /// Edit, Delete and the status toggle. The toggle's text and image come from ImageIndex: 0
        /// (task off) shows 启用 with image 7; any other index shows 禁用 with image 8.
        /// </summary>
        private void SetBtnStatus(TreeNode node)
        {
            if (node == null)
                return;

            btnTaskAdd.Enabled = node.Level == 0 ? true : false;
            btnTaskEdit.Enabled = node.Level == 1 ? true : false;
            btnTaskDel.Enabled = node.Level == 1 ? true : false;

            if (node.Level != 1)
            {
                btnStatus.Enabled = false;
            }
            else
            {
                btnStatus.Enabled = true;
                btnStatus.Text = node.ImageIndex == 0 ? "启用" : "禁用";
                btnStatus.Image = node.ImageIndex == 0 ? imageList1.Images[7] : imageList1.Images[8];
            }
        }

        /// <summary>
        /// 开启/关闭任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStatus_Click(object sender, EventArgs e)
        {
            // AfterSelect is detached while the toggle runs, so selection changes raised in this
            // handler neither rebuild the details nor recolour nodes; the finally block reattaches
            // it.
            treeTaskRule.AfterSelect -= treeTaskRule_AfterSelect;
            try
            {
                if (treeTaskRule.SelectedNode != null)
                {
                    if (equipStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        EquipCollectTaskEntry obj = treeTaskRule.SelectedNode.Tag as EquipCollectTaskEntry;
                        // Stored before the reload starts, so the equip completion handler can
                        // reselect this task if it runs while TaskId is still set.
                        TaskId = obj.TaskID;
                        // ImageIndex 0 marks a task that is off, so this click switches it on.
                        if (treeTaskRule.SelectedNode.ImageIndex == 0)
                        {
                            string taskName;
                            // CheckAvilable returning 0 means another task, named in taskName,
                            // already covers the same objects, so enabling is refused with a
                            // message. -1 refuses silently; any other value goes on to enable.
                            int result = obj.CheckAvilable(out taskName);

                            if (result == 0)
                            {
                                string message = "当前任务监测对象与任务 " + taskName + " 重复！ \n 如果要启用该任务请先停用 " + taskName + " 。";
                                ObvarelCommonSupport.ObvarelMessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else if (result == -1)
                            {
                                return;
                            }

                            // The group reloads and the success message appears only when
                            // SetAvilable succeeds; a failed enable shows nothing.
                            if (obj.SetAvilable(TaskId, true))
                            {
                                LoadEquipStatus();
                                ClsShowSuggestMessage.ShowStartOrStopMessage("设备状态监测任务", obj.TaskName, true, true);
                            }
                        }
                        else
                        {
                            // Disabling skips the overlap check; success reloads the group,
                            // failure shows the failure message.
                            if (obj.SetAvilable(TaskId, false))
                            {
                                LoadEquipStatus();
                                ClsShowSuggestMessage.ShowStartOrStopMessage("设备状态监测任务", obj.TaskName, true, false);
                            }
                            else
                            {
                                ClsShowSuggestMessage.ShowStartOrStopMessage("设备状态监测任务", obj.TaskName, false, false);
                            }
                        }
                    }
                    if (confCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        ConfCollectTask.ConfCollectTaskEntry obj = treeTaskRule.SelectedNode.Tag as ConfCollectTask.ConfCollectTaskEntry;
                        TaskId = obj.TaskID;
                        if (treeTaskRule.SelectedNode.ImageIndex == 0)
                        {
                            string taskName;
                            // Same return codes as the equip check: 0 is an overlap with taskName,
                            // -1 stops silently.
                            int result = obj.CheckAvilable(out taskName);
                            if (result == 0)
                            {
                                string message = "当前任务采集对象与任务 " + taskName + " 重复！ \n 如果要启用该任务请先停用 " + taskName + " 。";
                                ObvarelCommonSupport.ObvarelMessageBox.Show(message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            else if (result == -1)
                            {
                                return;
                            }

                            if (obj.SetAvilable(TaskId, true))
                            {
                                LoadConfCollection();
                                ClsShowSuggestMessage.ShowStartOrStopMessage("配置信息采集任务", obj.TaskName, true, true);
                            }
                        }
                        else
                        {
                            if (obj.SetAvilable(TaskId, false))
                            {
                                LoadConfCollection();
                                ClsShowSuggestMessage.ShowStartOrStopMessage("配置信息采集任务", obj.TaskName, true, false);
                            }
                            else
                            {
                                ClsShowSuggestMessage.ShowStartOrStopMessage("配置信息采集任务", obj.TaskName, false, false);
                            }
                        }
                    }
                    if (perfCollectionNode.Nodes.Contains(treeTaskRule.SelectedNode))
                    {
                        object result;
                        string message;

                        IFunGeneralInterface i = ClsGeneralInterface.GlobalComponentArray[4];
                        // The external component receives the task Tag and its current ImageIndex.
                        // The group reloads whatever the component returns.
                        object[] param = new object[2] { treeTaskRule.SelectedNode.Tag, treeTaskRule.SelectedNode.ImageIndex };
                        i.FunGeneralInterface("", (int)FunGeneralInterfaceIndex.KpiTreeViewStatusModify, param, out result, out message);

                        LoadPerfCollectionTask();
                    }

                    if (processStatusNode != null)
                    {
                        if (processStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                        {
                            ProcessTask task = treeTaskRule.SelectedNode.Tag as ProcessTask;
                            // The state is flipped on the Tag object, marked Updated and
                            // committed. The message then reports the new Enabled value, and the
                            // group reload redraws the icon.
                            task.Enabled = !task.Enabled;
                            task.State = State.Updated;
                            task.Commit();

                            LoadProcessStatus();

                            ClsShowSuggestMessage.ShowStartOrStopMessage("进程状态监测任务", task.TaskName, true, task.Enabled);
                        }
                    }

                    if (serverStatusNode != null)
                    {
                        if (serverStatusNode.Nodes.Contains(treeTaskRule.SelectedNode))
                        {
                            ServiceTask task = treeTaskRule.SelectedNode.Tag as ServiceTask;
                            // The same in-memory flip, Updated mark and commit as for processes,
                            // then a reload of the service group.
                            task.Enabled = !task.Enabled;
                            task.State = State.Updated;
                            task.Commit();

                            LoadServerStatus();

                            ClsShowSuggestMessage.ShowStartOrStopMessage("服务状态监测任务", task.TaskName, true, task.Enabled);
                        }
                    }

                    // Buttons are reset from the node as it stands now; the reload runs on its
                    // worker and replaces the icons later.
                    SetBtnStatus(treeTaskRule.SelectedNode);
                    // Focus returns to the tree, so DrawNode again paints the selected node in
                    // system highlight colours.
                    treeTaskRule.Select();
                    // Cleared only after the reload has been started.
                    TaskId = string.Empty;
                    // Set by hand because AfterSelect, which normally sets it, is detached during
                    // this handler.
                    preSelNode = treeTaskRule.SelectedNode;
                }
            }
            catch
            { }
            finally
            {
                // This runs on every path out of the try, including the early returns inside it.
                // Without it the tree stops reacting to selection for the life of the control.
                treeTaskRule.AfterSelect += treeTaskRule_AfterSelect;
            }
        }


        /// <summary>
        /// 刷新当前的任务列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            //加载当前数据库数据
            LoadData();
        }
        #endregion
    }
}

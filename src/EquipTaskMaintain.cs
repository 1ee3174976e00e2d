/*
 * Implements a dialog for adding or editing an equipment monitoring task held in an
 * EquipCollectTaskEntry, which the form loads into its controls and writes back on save. The
 * constructor taking an entry fills the controls through Init for editing, while the other starts
 * from a blank entry, and the title text set in each case later picks the add or modify message in
 * Save. A task is either by type, with one resource type chosen in cbbResid, or by object, with
 * objects checked in tvwObj. The children of tvwObj are loaded lazily from GetObjByResID behind a
 * single-space placeholder node, and checking a node in the topology tree tvTopoNetNode checks the
 * matching equipment in tvwObj. Save validates through CheckInput, clears the entry, copies the
 * control values in and calls SaveTask.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using ObvarelCommonSupport;
using ObvarelCommonSupport.NodeTree;

using DevExpress.XtraEditors;
using System.Management;

namespace LorviRo
{
    /// <summary>
    /// EquipTaskMaintain 的摘要说明。
    /// </summary>
    public class EquipTaskMaintain : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 设备监测任务实体对象
        /// </summary>
        private EquipCollectTaskEntry equipCollectTaskEntry;
        /// <summary>
        /// Returns the TaskID of the entry this form edits; Save tests TaskID against the empty
        /// string to tell a new task from one already saved.
        /// </summary>
        public string TaskSerial
        {
            get
            {
                return equipCollectTaskEntry.TaskID;
            }
        }
        /// <summary>
        /// Module name passed to the add and modify message helpers in Save.
        /// </summary>
        private string strModelName = "设备状态监测任务";
        private TopoNetNode topoNetNode;
        /// <summary>
        /// Kept in a field so OnTopoTreeNodeChecked can detach and reattach the very same delegate
        /// while it changes checkboxes itself.
        /// </summary>
        private TreeViewEventHandler afterTreeNodeChecked;
        /// <summary>
        /// 管理系统客户端类型
        /// </summary>
        private string versionMode;
        #region 窗体变量定义
        private DevExpress.XtraEditors.RadioGroup radioTemplate;
        private DevExpress.XtraEditors.LabelControl lbTemplate;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPeriodUnit;
        private DevExpress.XtraEditors.ComboBoxEdit cbbResid;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl lbResID;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPeriod;
        private DevExpress.XtraEditors.LabelControl lbCollectPeriod;
        private DevExpress.XtraEditors.GroupControl grpTaskBaseInfo;
        private DevExpress.XtraEditors.TextEdit tbTaskName;
        private DevExpress.XtraEditors.LabelControl lbName;
        private DevExpress.XtraEditors.ComboBoxEdit cbbSeverIp;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.TreeView tvwObj;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Checkbox tree of topology nodes, hosted in a group the designer hides; its AfterCheck
        /// handler is attached in the constructors rather than in the designer.
        /// </summary>
        private System.Windows.Forms.TreeView tvTopoNetNode;
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Edit-mode constructor: keeps the supplied entry and calls Init, which retitles the form
        /// to modify and loads the entry's values into the controls.
        /// </summary>
        public EquipTaskMaintain(EquipCollectTaskEntry _equipTaskEntry, string versionMode)
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
            this.versionMode = versionMode;
            // Assigning an empty ContextMenu to each editor replaces its default right-click edit
            // menu with an empty one.
            tbTaskName.ContextMenu = new ContextMenu();
            cbbPeriod.ContextMenu = new ContextMenu();
            cbbPeriodUnit.ContextMenu = new ContextMenu();
            cbbResid.ContextMenu = new ContextMenu();
            cbbSeverIp.ContextMenu = new ContextMenu();

            topoNetNode = new TopoNetNode();
            afterTreeNodeChecked = new TreeViewEventHandler(OnTopoTreeNodeChecked);
            tvTopoNetNode.AfterCheck += afterTreeNodeChecked;
            // The entry must be set before Init, since Init reads every value from it.
            equipCollectTaskEntry = _equipTaskEntry;
            Init();
        }
        /// <summary>
        /// Add-mode constructor: a fresh entry, by-type mode and the server IP list; the form keeps
        /// the designer title containing 添加, so Save shows add messages.
        /// </summary>
        public EquipTaskMaintain(string versionMode)
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
            this.versionMode = versionMode;
            tbTaskName.ContextMenu = new ContextMenu();
            cbbPeriod.ContextMenu = new ContextMenu();
            cbbPeriodUnit.ContextMenu = new ContextMenu();
            cbbResid.ContextMenu = new ContextMenu();
            cbbSeverIp.ContextMenu = new ContextMenu();


            topoNetNode = new TopoNetNode();
            afterTreeNodeChecked = new TreeViewEventHandler(OnTopoTreeNodeChecked);
            tvTopoNetNode.AfterCheck += afterTreeNodeChecked;
            equipCollectTaskEntry = new EquipCollectTaskEntry();
            // When this changes the index, radioTemplate_SelectedIndexChanged runs InitResCom,
            // which fills the resource-type list and greys out both trees.
            this.radioTemplate.SelectedIndex = 0;
            BindSeverIp();
        }
        /// <summary>
        /// Sets the form icon, builds the topology tree through TopoNetNode and expands only its
        /// top-level nodes.
        /// </summary>
        private void EquipTaskMaintain_Load(object sender, System.EventArgs e)
        {
            ClsCommonFun.InitIcon(this);

            topoNetNode.CreateTopoNetNode(this.tvTopoNetNode);
            foreach (TreeNode tn in tvTopoNetNode.Nodes)
            {
                tn.Expand();
            }
        }

        /// <summary>
        /// 绑定采集服务器IP
        /// </summary>
        private void BindSeverIp()
        {
            // Clearing first keeps the list from holding duplicate addresses if it is bound again.
            this.cbbSeverIp.Properties.Items.Clear();
          

            EquipCollectTask equipTask = new EquipCollectTask();
            DataTable gridTable = equipTask.GetSeverIP();
            for (int i = 0; i < gridTable.Rows.Count; i++)
            {
                // One item per row, taken from the ip column in table order.
                this.cbbSeverIp.Properties.Items.Add((object)gridTable.Rows[i]["ip"].ToString());
            }
            // Preselects the first address; in edit mode Init then overwrites the text with the
            // saved server IP.
            this.cbbSeverIp.SelectedIndex = 0;
            // Standard style lets the user type an address not in the list, which is why
            // CheckInput still validates the text as IPv4.
            this.cbbSeverIp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Only edit mode sets this title, and the 修改 in it makes Save show modify messages.
            this.Text = "修改设备状态监测任务";
            tbTaskName.Text = equipCollectTaskEntry.GetTaskName();
            cbbPeriodUnit.Text = equipCollectTaskEntry.PeriodUnit;
            cbbPeriod.Text = equipCollectTaskEntry.Period;
            BindSeverIp();
            // Set after BindSeverIp so that the rebinding does not replace the saved address
            // shown.
            this.cbbSeverIp.Text = this.equipCollectTaskEntry.SeverIP;
            // Only this exact text selects by-object mode; any other value, empty included, falls
            // through to by-type mode.
            if (equipCollectTaskEntry.IsTemplate == "按对象监测")
            {
                this.radioTemplate.SelectedIndex = 1;
                // InitObjTree rebuilds the type nodes, each with one placeholder child, before the
                // saved objects are attached below.
                InitObjTree();
                Hashtable branchResObj;

                foreach (TreeNode treeNodeRes in this.tvwObj.Nodes)
                {
                    branchResObj = new Hashtable();
                    // Objects is looked up by the resource type held in the node Tag and is cast
                    // to a Hashtable of EquipCollectObjEntry values; when the type has no entry
                    // the cast gives null and the node is left as built.
                    branchResObj = equipCollectTaskEntry.Objects[treeNodeRes.Tag as string] as Hashtable;

                    if (branchResObj != null)
                    {
                        if (branchResObj.Count != 0)
                        {
                            // The placeholder is put back first so expanding or checking the node
                            // still triggers the lazy load, which replaces these preloaded
                            // children with the full object list; until then, these checked
                            // children are what Save collects for this type.
                            treeNodeRes.Nodes.Clear();
                            treeNodeRes.Nodes.Add(" ");
                            foreach (DictionaryEntry entryBranchRes in branchResObj)
                            {
                                TreeNode treeNodeObj = new TreeNode();
                                EquipCollectObjEntry infoObjEntry = entryBranchRes.Value as EquipCollectObjEntry;

                                treeNodeObj.Text = infoObjEntry.UserLabel;
                                treeNodeObj.Tag = infoObjEntry.ObjID;
                                treeNodeObj.Checked = true;
                                treeNodeRes.Nodes.Add(treeNodeObj);
                            }
                        }
                    }
                }
            }
            else
            {
                this.radioTemplate.SelectedIndex = 0;
                InitResCom();
                // Selects the combo item whose Value matches the saved ResID; with no match the
                // selection stays as it was.
                foreach (ComboBoxItem item in this.cbbResid.Properties.Items)
                {
                    if (item.Value == equipCollectTaskEntry.ResID)
                    {
                        this.cbbResid.SelectedItem = item;
                    }
                }
            }
        }
        /// <summary>
        /// By-type mode: empties and greys out the object tree, enables the type combo, and fills
        /// the combo from GetCurSysResID only while it is still empty, so repeated switching does
        /// not duplicate items.
        /// </summary>
        private void InitResCom()
        {
            ComboBoxItem[] equipTypeArray = equipCollectTaskEntry.GetCurSysResID();//获取最大能管理资源数

           this.tvwObj.Nodes.Clear();
            SetObjSelectEnabled(false);
            this.cbbResid.Enabled = true;
            if (cbbResid.Properties.Items.Count > 0)
            {


            }
            else
            {

                for (int i = 0; i < equipTypeArray.Length; i++)
                {
                    this.cbbResid.Properties.Items.Add(equipTypeArray[i] as ComboBoxItem);
                }
            }
        }
        /// <summary>
        /// Enables or disables both trees together, painting them grey (230, 230, 230) when
        /// disabled and the window colour when enabled, then repaints them.
        /// </summary>
        private void SetObjSelectEnabled(bool enabled)
        {
            this.tvwObj.Enabled = enabled;
            this.tvTopoNetNode.Enabled = enabled;
            if (!enabled)
            {
                this.tvwObj.BackColor = Color.FromArgb(230, 230, 230);
                this.tvTopoNetNode.BackColor = Color.FromArgb(230, 230, 230);
            }
            else
            {
                this.tvwObj.BackColor = System.Drawing.SystemColors.Window;
                this.tvTopoNetNode.BackColor = System.Drawing.SystemColors.Window;
            }
            this.tvwObj.Refresh();
            this.tvTopoNetNode.Refresh();
        }
        /// <summary>
        /// 初始化对象树
        /// </summary>
        private void InitObjTree()
        {
            // By-object mode: builds one checkbox node per resource type from GetCurSysResID,
            // using Text as the label and Value as the Tag, and disables the type combo.
            ComboBoxItem[] equipTypeArray = equipCollectTaskEntry.GetCurSysResID();//获取最大能管理资源数

            this.tvwObj.Nodes.Clear();
            this.cbbResid.Enabled = false;
            SetObjSelectEnabled(true);
            this.tvwObj.CheckBoxes = true;
            for (int i = 0; i < equipTypeArray.Length; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Text = equipTypeArray[i].Text;
                tn.Tag = equipTypeArray[i].Value;
                // The single-space child makes the node expandable; tvwObj_BeforeExpand and
                // tvwObj_BeforeCheck recognise it and swap in the real objects.
                tn.Nodes.Add(" ");
                this.tvwObj.Nodes.Add(tn);
            }
            this.tvwObj.ExpandAll();
            this.tvwObj.CollapseAll();
        }

        /// <summary>
        /// Refills the period list to match the unit and selects its first entry; choosing 小时, for
        /// example, offers 1, 2, 3, 4, 6, 8 and 12 and shows 1.
        /// </summary>
        private void cbbPeriodUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            this.cbbPeriod.Properties.Items.Clear();
            string strCbbUnit = this.cbbPeriodUnit.Text;
            switch (strCbbUnit)
            {
                case "分钟":
                    this.cbbPeriod.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "20",
            "30"});
                    break;
                case "小时":
                    this.cbbPeriod.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "6",
            "8",
            "12"});
                    break;
                case "天":
                    this.cbbPeriod.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "5",
            "10",
            "15",
            "30"});
                    break;
            }
            this.cbbPeriod.SelectedIndex = 0;
        }

        /// <summary>
        /// Index 0 is by type and index 1 by object; either way the object tree is cleared and
        /// rebuilt, so checks made before switching are lost.
        /// </summary>
        private void radioTemplate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.radioTemplate.SelectedIndex == 0)
            {
                this.InitResCom();
            }
            else
            {
                this.InitObjTree();
            }
        }

        /// <summary>
        /// Fills a type node when it opens with no children or with the placeholder first: adds one
        /// node per object from GetObjByResID, checks those the entry already Contains, and checks
        /// the type node only if at least one child was checked.
        /// </summary>
        private void tvwObj_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count == 0 || e.Node.Nodes[0].Text == " ")
            {
                int checkNumber = 0;//选取的对象数量
                // Clearing also drops objects Init preloaded, since the full list re-creates them
                // with their check state taken from the entry.
                e.Node.Nodes.Clear();
                string resID = e.Node.Tag as string;
                ComboBoxItem[] deviceArray = equipCollectTaskEntry.GetObjByResID(resID);

                for (int j = 0; j < deviceArray.Length; j++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = deviceArray[j].Text;
                    tn.Tag = deviceArray[j].Value;

                    if (equipCollectTaskEntry.Contains(resID, deviceArray[j].Value))
                    {
                        tn.Checked = true;
                        checkNumber++;
                    }

                    e.Node.Nodes.Add(tn);
                }
                if (checkNumber == 0)
                {
                    e.Node.Checked = false;
                }
                else
                {
                    e.Node.Checked = true;
                }
            }
        }

        #region 按钮控件区域事件
        /// <summary>
        /// Saves in a fixed order: validate, reject a duplicate name for a new task, clear the
        /// entry, copy the controls in, then call SaveTask; any exception is written to debug
        /// output and shown as a save failure, leaving the form open.
        /// </summary>
        private void Save()
        {
            try
            {
                if (CheckInput())
                {
                    // An empty TaskID marks a task not yet saved; only then is the name checked
                    // for repeats, and CheckRepeat returning false stops the save.
                    if (equipCollectTaskEntry.TaskID == "")
                    {
                        if (!equipCollectTaskEntry.CheckRepeat(equipCollectTaskEntry.GetTaskName(this.tbTaskName.Text.Trim())))
                        {
                            ShowErrorMsg("任务名称重复,请更改！");
                            return;
                        }
                    }
                    // The entry is cleared only after validation and the name check pass, so a
                    // rejected input leaves it as it was.
                    equipCollectTaskEntry.Clear();
                    equipCollectTaskEntry.SetTaskName(this.tbTaskName.Text.Trim());
                    equipCollectTaskEntry.Period = this.cbbPeriod.Text;
                    equipCollectTaskEntry.PeriodUnit = this.cbbPeriodUnit.Text;
                    // The mode is stored as the index text, 0 for by type and 1 for by object.
                    equipCollectTaskEntry.IsTemplate = Convert.ToString(this.radioTemplate.SelectedIndex);
                    equipCollectTaskEntry.SeverIP = this.cbbSeverIp.SelectedItem.ToString();

                    if (radioTemplate.SelectedIndex == 0)
                    {
                        // CheckInput has already required non-empty text in the type combo before
                        // this cast.
                        ComboBoxItem item = this.cbbResid.SelectedItem as ComboBoxItem;
                        equipCollectTaskEntry.ResID = item.Value;
                    }
                    else
                    {
                        EquipCollectObjEntry deviceEntry;
                        // By-object tasks carry no task-level ResID; each checked object records
                        // its own type instead.
                        equipCollectTaskEntry.ResID = "";
                        foreach (TreeNode resNode in tvwObj.Nodes)
                        {
                            foreach (TreeNode ObjNode in resNode.Nodes)
                            {
                                // The Tag test skips placeholder nodes, which have no Tag, so a
                                // type node never opened contributes only the objects Init
                                // preloaded into it.
                                if (ObjNode.Checked && ObjNode.Tag != null)
                                {
                                    deviceEntry = new EquipCollectObjEntry();
                                    deviceEntry.ObjID = ObjNode.Tag as string;
                                    deviceEntry.ResID = resNode.Tag as string;
                                    // Objects is keyed by object ID, so an ID already present is
                                    // not added a second time.
                                    if (!equipCollectTaskEntry.Objects.Contains(deviceEntry.ObjID))
                                    {
                                        equipCollectTaskEntry.Objects.Add(deviceEntry.ObjID, deviceEntry);
                                    }
                                }
                            }
                        }

                    }
                    if (equipCollectTaskEntry.SaveTask())
                    {
                        // The title tells add from modify; both checks run, but each title this
                        // form sets holds only one of the two words.
                        if (this.Text.IndexOf("添加") >= 0)
                        {
                            ClsShowSuggestMessage.ShowAddMessage(this.strModelName, this.tbTaskName.Text, true);
                        }
                        if (this.Text.IndexOf("修改") >= 0)
                        {
                            ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, this.tbTaskName.Text, true);
                        }
                        // The form closes with OK only after SaveTask succeeds; on failure it
                        // stays open with the values entered.
                        DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        if (this.Text.IndexOf("添加") >= 0)
                        {
                            ClsShowSuggestMessage.ShowAddMessage(this.strModelName, this.tbTaskName.Text, false);
                        }
                        if (this.Text.IndexOf("修改") >= 0)
                        {
                            ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, this.tbTaskName.Text, false);
                        }
                    }
                }

            }
            catch (Exception e1)
            {
                Debug.Write(e1.ToString());
                ShowErrorMsg("保存失败：" + e1.Message);
            }
        }
        /// <summary>
        /// 输入项验证,添加或修改页面的保存基本信息
        /// </summary>
        private bool CheckInput()
        {
            // Checks run in order and stop at the first failure, each with its own warning: name,
            // period, a selected server, valid IPv4 text, then the mode-specific choice and last
            // the period format.
            if (this.tbTaskName.Text.Trim() == "")
            {
                ShowErrorMsg("任务名称不能为空！");
                return false;
            }
            if (this.cbbPeriod.Text.Trim() == "")
            {
                ShowErrorMsg("上传周期不能为空！");
                return false;
            }

            // A selected item is required as well as valid text, because Save reads the server
            // from SelectedItem.
            if (this.cbbSeverIp.SelectedItem ==null)
            {
                this.ShowErrorMsg("请选择采集服务器！");
                return false;
            }
            if (!ObvarelCommonSupport.MetarnetRegex.IsIPv4(this.cbbSeverIp.Text.Trim()))
            {
                ShowErrorMsg("采集服务器IP地址不合法！");
                return false;
            }

            if (radioTemplate.SelectedIndex == -1)
            {
                ShowErrorMsg("请选择任务类型！");
            }
            if (radioTemplate.SelectedIndex == 0)
            {
                if (this.cbbResid.Text == "")
                {
                    ShowErrorMsg("设备类型不能为空！");
                    return false;
                }
            }
            else
            {
                // By-object mode needs at least one checked object node, not just a checked type
                // node.
                if (!this.TreeNodeSelected())
                {
                    ShowErrorMsg("请选择关联网元！");
                    return false;
                }
            }
            // The period text must also pass IsNotNagtive from the shared regex helpers.
            if (!MetarnetRegex.IsNotNagtive(this.cbbPeriod.Text))
            {
                ShowErrorMsg("上传周期必须为正整数！");
                return false;
            }

            return true;
        }
       

        /// <summary>
        /// Handler for the OK button, which the designer also makes the form's AcceptButton.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            this.Save();
        }
        #endregion

        /// <summary>
        /// Every validation and save error appears as a warning box with a single OK button.
        /// </summary>
        private void ShowErrorMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Looks only at second-level nodes; placeholder children are never checked, so a type node
        /// never opened counts as empty unless Init preloaded checked objects.
        /// </summary>
        private bool TreeNodeSelected()
        {
            foreach (TreeNode resNode in tvwObj.Nodes)
            {
                foreach (TreeNode objNode in resNode.Nodes)
                {
                    if (objNode.Checked)
                    {
                        return true;
                    }
                }

            }
            return false;
        }


        /// <summary>
        /// Keeps type and object checks consistent for mouse clicks only: a type node passes its
        /// state to every child, and an object click marks its parent checked when any sibling is
        /// checked. Checks set from code arrive with TreeViewAction.Unknown, so the changes made
        /// here start no further cascade.
        /// </summary>
        private void tvwObj_AfterCheck(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Level)
            {
                case 0:
                    if (e.Action == TreeViewAction.ByMouse)
                    {
                        foreach (TreeNode node in e.Node.Nodes)
                        {
                            node.Checked = e.Node.Checked;
                        }
                    }
                    break;

                //节点层数为1时
                case 1:
                    if (e.Action == TreeViewAction.ByMouse)
                    {
                        bool flag = true;
                        foreach (TreeNode node in e.Node.Parent.Nodes)
                        {
                            if (node.Checked)
                            {
                                flag = false;
                                break;
                            }
                        }
                        e.Node.Parent.Checked = !flag;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs before a checkbox changes: loads the object children behind a placeholder, checking
        /// those the entry contains, so the cascade in tvwObj_AfterCheck has real children to
        /// reach.
        /// </summary>
        private void tvwObj_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes.Count == 0 || e.Node.Nodes[0].Text == " ")
            {
                e.Node.Nodes.Clear();
                string resID = e.Node.Tag as string;
                ComboBoxItem[] deviceArray = equipCollectTaskEntry.GetObjByResID(resID);

                for (int j = 0; j < deviceArray.Length; j++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = deviceArray[j].Text;
                    tn.Tag = deviceArray[j].Value;

                    if (equipCollectTaskEntry.Contains(resID, deviceArray[j].Value))
                    {
                        tn.Checked = true;
                    }


                    e.Node.Nodes.Add(tn);
                }
            }
        }

        private void btnOk_Click()
        {

        }
        /// <summary>
        /// Detaches this handler so the recursive checking of descendants does not re-enter it,
        /// checks all descendants, then for a TopoNetTreeNode fetches its equipment and applies the
        /// same state in tvwObj. Exceptions are swallowed, and the handler is reattached afterwards
        /// in every case.
        /// </summary>
        private void OnTopoTreeNodeChecked(object sender, TreeViewEventArgs e)
        {
            tvTopoNetNode.AfterCheck -= afterTreeNodeChecked;
            try
            {
                OnSetTreeNodeCheckStatus(e.Node.Nodes, e.Node.Checked);
                TopoNetTreeNode topoNetNode = e.Node as TopoNetTreeNode;
                if (topoNetNode != null)
                {
                    DataTable dtEquips = equipCollectTaskEntry.GetEquipsByNodeId(topoNetNode.TopoNetNodeEntry.NodeId);
                    SetEquipsCheckedStatus(dtEquips, e.Node.Checked);
                }
            }
            catch
            { }
            //打开Checked事件
            tvTopoNetNode.AfterCheck += afterTreeNodeChecked;
        }

        /// <summary>
        /// Recursively gives every node below the collection the same check state, depth first.
        /// </summary>
        private void OnSetTreeNodeCheckStatus(TreeNodeCollection tnNodes, bool isChecked)
        {
            foreach (TreeNode tn in tnNodes)
            {
                tn.Checked = isChecked;
                if (tn.Nodes.Count > 0)
                {
                    OnSetTreeNodeCheckStatus(tn.Nodes, isChecked);
                }
            }
        }

        /// <summary>
        /// Applies a check state to the objects listed in the table, matching obj_class to a type
        /// node Tag and obj_id to an object node Tag; the type node is looked up again only when
        /// obj_class changes from the row before, and objects not yet loaded under a type cannot be
        /// matched.
        /// </summary>
        private void SetEquipsCheckedStatus(DataTable dtEquips, bool isChecked)
        {
            string type = "";
            string objid = "";
            TreeNode typeNode = null;
            foreach (DataRow dr in dtEquips.Rows)
            {
                //判断是否已经找到归属类型
                if (!type.Equals(dr["obj_class"].ToString()))
                {
                    type = dr["obj_class"].ToString();
                    foreach (TreeNode tn in tvwObj.Nodes)
                    {
                        if (type.Equals(tn.Tag.ToString()))
                        {
                            typeNode = tn;
                        }
                    }
                }
                //没有在监控场景匹配的设备类型
                if (typeNode == null)
                {
                    continue;
                }

                //需要查找的设备
                objid = dr["obj_id"].ToString();
                foreach (TreeNode tn in typeNode.Nodes)
                {
                    if (tn.Tag.Equals(objid))
                    {
                        tn.Checked = isChecked;
                        break;
                    }
                }
            }

            // Every type node is then re-derived: checked when at least one child is checked,
            // otherwise cleared; with child A checked and B not, the type node ends checked.
            foreach (TreeNode tn in tvwObj.Nodes)
            {
                int countHaveCheck = 0;
                foreach (TreeNode childctn in tn.Nodes)
                {
                    if (childctn.Checked) countHaveCheck++;
                }
                if (countHaveCheck == 0)
                {
                    tn.Checked = false;
                }
                else
                {
                    tn.Checked = true;
                }
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container's components only on an explicit dispose, then lets
            // the base form release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.radioTemplate = new DevExpress.XtraEditors.RadioGroup();
            this.lbTemplate = new DevExpress.XtraEditors.LabelControl();
            this.cbbPeriodUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbResid = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.lbResID = new DevExpress.XtraEditors.LabelControl();
            this.cbbPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbCollectPeriod = new DevExpress.XtraEditors.LabelControl();
            this.grpTaskBaseInfo = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.tvwObj = new System.Windows.Forms.TreeView();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.tvTopoNetNode = new System.Windows.Forms.TreeView();
            this.cbbSeverIp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tbTaskName = new DevExpress.XtraEditors.TextEdit();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.radioTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriodUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbResid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskBaseInfo)).BeginInit();
            this.grpTaskBaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTaskName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // radioTemplate
            // 
            this.radioTemplate.Location = new System.Drawing.Point(99, 88);
            this.radioTemplate.Name = "radioTemplate";
            this.radioTemplate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioTemplate.Properties.Columns = 2;
            this.radioTemplate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(new decimal(new int[] {
            0,
            0,
            0,
            0}), "按类型监测"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(new decimal(new int[] {
            1,
            0,
            0,
            0}), "按对象监测")});
            this.radioTemplate.Size = new System.Drawing.Size(181, 23);
            this.radioTemplate.TabIndex = 8;
            this.radioTemplate.SelectedIndexChanged += new System.EventHandler(this.radioTemplate_SelectedIndexChanged);
            // 
            // lbTemplate
            // 
            this.lbTemplate.Location = new System.Drawing.Point(20, 95);
            this.lbTemplate.Name = "lbTemplate";
            this.lbTemplate.Size = new System.Drawing.Size(52, 14);
            this.lbTemplate.TabIndex = 7;
            this.lbTemplate.Text = "任务类型:";
            // 
            // cbbPeriodUnit
            // 
            this.cbbPeriodUnit.EditValue = "分钟";
            this.cbbPeriodUnit.Location = new System.Drawing.Point(210, 61);
            this.cbbPeriodUnit.Name = "cbbPeriodUnit";
            this.cbbPeriodUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPeriodUnit.Properties.Items.AddRange(new object[] {
            "分钟",
            "小时",
            "天"});
            this.cbbPeriodUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbPeriodUnit.Size = new System.Drawing.Size(70, 21);
            this.cbbPeriodUnit.TabIndex = 6;
            this.cbbPeriodUnit.SelectedIndexChanged += new System.EventHandler(this.cbbPeriodUnit_SelectedIndexChanged);
            // 
            // cbbResid
            // 
            this.cbbResid.Location = new System.Drawing.Point(383, 90);
            this.cbbResid.Name = "cbbResid";
            this.cbbResid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbResid.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbResid.Size = new System.Drawing.Size(179, 21);
            this.cbbResid.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(487, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(406, 394);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbResID
            // 
            this.lbResID.Location = new System.Drawing.Point(293, 95);
            this.lbResID.Name = "lbResID";
            this.lbResID.Size = new System.Drawing.Size(52, 14);
            this.lbResID.TabIndex = 9;
            this.lbResID.Text = "设备类型:";
            // 
            // cbbPeriod
            // 
            this.cbbPeriod.EditValue = "1";
            this.cbbPeriod.Location = new System.Drawing.Point(101, 61);
            this.cbbPeriod.Name = "cbbPeriod";
            this.cbbPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbPeriod.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "20",
            "30"});
            this.cbbPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbPeriod.Size = new System.Drawing.Size(85, 21);
            this.cbbPeriod.TabIndex = 5;
            // 
            // lbCollectPeriod
            // 
            this.lbCollectPeriod.Location = new System.Drawing.Point(20, 64);
            this.lbCollectPeriod.Name = "lbCollectPeriod";
            this.lbCollectPeriod.Size = new System.Drawing.Size(52, 14);
            this.lbCollectPeriod.TabIndex = 4;
            this.lbCollectPeriod.Text = "监测周期:";
            // 
            // grpTaskBaseInfo
            // 
            this.grpTaskBaseInfo.Controls.Add(this.groupControl2);
            this.grpTaskBaseInfo.Controls.Add(this.groupControl1);
            this.grpTaskBaseInfo.Controls.Add(this.cbbSeverIp);
            this.grpTaskBaseInfo.Controls.Add(this.labelControl1);
            this.grpTaskBaseInfo.Controls.Add(this.cbbResid);
            this.grpTaskBaseInfo.Controls.Add(this.lbResID);
            this.grpTaskBaseInfo.Controls.Add(this.radioTemplate);
            this.grpTaskBaseInfo.Controls.Add(this.lbTemplate);
            this.grpTaskBaseInfo.Controls.Add(this.cbbPeriodUnit);
            this.grpTaskBaseInfo.Controls.Add(this.cbbPeriod);
            this.grpTaskBaseInfo.Controls.Add(this.lbCollectPeriod);
            this.grpTaskBaseInfo.Controls.Add(this.tbTaskName);
            this.grpTaskBaseInfo.Controls.Add(this.lbName);
            this.grpTaskBaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTaskBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.grpTaskBaseInfo.Name = "grpTaskBaseInfo";
            this.grpTaskBaseInfo.Size = new System.Drawing.Size(576, 382);
            this.grpTaskBaseInfo.TabIndex = 4;
            this.grpTaskBaseInfo.Text = "监测任务信息";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.tvwObj);
            this.groupControl2.Location = new System.Drawing.Point(17, 125);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(545, 245);
            this.groupControl2.TabIndex = 21;
            this.groupControl2.Text = "关联设备";
            // 
            // tvwObj
            // 
            this.tvwObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwObj.Location = new System.Drawing.Point(2, 21);
            this.tvwObj.Name = "tvwObj";
            this.tvwObj.Size = new System.Drawing.Size(541, 222);
            this.tvwObj.TabIndex = 18;
            this.tvwObj.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvwObj_AfterCheck);
            this.tvwObj.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwObj_BeforeCheck);
            this.tvwObj.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwObj_BeforeExpand);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tvTopoNetNode);
            this.groupControl1.Location = new System.Drawing.Point(568, 50);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(185, 102);
            this.groupControl1.TabIndex = 20;
            this.groupControl1.Text = "节点树";
            this.groupControl1.Visible = false;
            // 
            // tvTopoNetNode
            // 
            this.tvTopoNetNode.CheckBoxes = true;
            this.tvTopoNetNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvTopoNetNode.Location = new System.Drawing.Point(2, 21);
            this.tvTopoNetNode.Name = "tvTopoNetNode";
            this.tvTopoNetNode.Size = new System.Drawing.Size(181, 79);
            this.tvTopoNetNode.TabIndex = 19;
            // 
            // cbbSeverIp
            // 
            this.cbbSeverIp.Location = new System.Drawing.Point(387, 31);
            this.cbbSeverIp.Name = "cbbSeverIp";
            this.cbbSeverIp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbSeverIp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbSeverIp.Size = new System.Drawing.Size(175, 21);
            this.cbbSeverIp.TabIndex = 17;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(293, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "采集服务器IP:";
            // 
            // tbTaskName
            // 
            this.tbTaskName.Location = new System.Drawing.Point(101, 31);
            this.tbTaskName.Name = "tbTaskName";
            this.tbTaskName.Size = new System.Drawing.Size(179, 21);
            this.tbTaskName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(20, 34);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 14);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "任务名称:";
            // 
            // EquipTaskMaintain
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(576, 427);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpTaskBaseInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EquipTaskMaintain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加设备状态监测任务";
            this.Load += new System.EventHandler(this.EquipTaskMaintain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radioTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriodUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbResid.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskBaseInfo)).EndInit();
            this.grpTaskBaseInfo.ResumeLayout(false);
            this.grpTaskBaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTaskName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Provides a dialog for adding or editing a resource-information sync task held in a
 * ConfCollectTaskEntry, which every handler reads from and Save writes back to. The one-argument
 * constructor starts a blank task with port 161, and the entry-taking constructor calls Init to
 * copy the stored values into the editors and change the title. The template radio switches
 * between two modes: picking one device type in cbbResid, or checking individual objects in
 * tvwObj. The per-type children of tvwObj are loaded lazily, behind a single-space placeholder
 * node, by the BeforeExpand and BeforeCheck handlers. On OK, Save runs CheckInput, rejects a
 * duplicate name for new tasks, refills the entry from the controls and calls SaveTask, and it
 * closes with DialogResult.OK only when that succeeds.
 */
namespace LorviRo.ConfCollectTask
{
    using ObvarelCommonSupport;
    using ObvarelCommonSupport.NodeTree;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmTaskSetting : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Task model shared by all handlers; the constructors either create an empty one or adopt
        /// the one passed in, and Save clears and refills it before calling SaveTask.
        /// </summary>
        private ConfCollectTaskEntry confCollectTaskEntry;
        private string versionMode;
        private DevExpress.XtraEditors.GroupControl grpTaskBaseInfo;
        private DevExpress.XtraEditors.TextEdit tbTaskName;
        private DevExpress.XtraEditors.LabelControl lbName;
        private DevExpress.XtraEditors.LabelControl lbCollectMode;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCollectMode;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPeriodUnit;
        private DevExpress.XtraEditors.ComboBoxEdit cbbPeriod;
        private DevExpress.XtraEditors.LabelControl lbCollectPeriod;
        private DevExpress.XtraEditors.LabelControl lbTemplate;
        private DevExpress.XtraEditors.RadioGroup radioTemplate;
        private DevExpress.XtraEditors.LabelControl lbResID;
        private DevExpress.XtraEditors.ComboBoxEdit cbbResid;
        private TreeView tvwObj;
        private DevExpress.XtraEditors.GroupControl grpObj;
        private DevExpress.XtraEditors.LabelControl lbObj;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.ComboBoxEdit cboServerIP;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Label label1;
        private TreeView tvTopoNetNode;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.LabelControl lblPort;
        private TopoNetNode topoNetNode;
        /// <summary>
        /// Kept as a field so OnTopoTreeNodeChecked can detach and reattach the identical delegate
        /// around its own programmatic check changes.
        /// </summary>
        private TreeViewEventHandler afterTreeNodeChecked;
        /// <summary>
        /// Module name passed to the add and modify result messages in Save.
        /// </summary>
        private string strModelName = "资源信息同步任务";
        private IContainer components = null;

        public FrmTaskSetting(string versionMode)
        {
            this.InitializeComponent();
            this.versionMode = versionMode;
            // Each editor gets an empty ContextMenu, replacing its default right-click menu.
            this.tbTaskName.ContextMenu = new ContextMenu();
            this.cboServerIP.ContextMenu = new ContextMenu();
            this.cbbCollectMode.ContextMenu = new ContextMenu();
            this.cbbPeriod.ContextMenu = new ContextMenu();
            this.cbbPeriodUnit.ContextMenu = new ContextMenu();
            this.cbbResid.ContextMenu = new ContextMenu();
            this.txtPort.ContextMenu = new ContextMenu();
            this.topoNetNode = new TopoNetNode(0xc);
            this.afterTreeNodeChecked = new TreeViewEventHandler(this.OnTopoTreeNodeChecked);
            this.tvTopoNetNode.AfterCheck += this.afterTreeNodeChecked;
            this.confCollectTaskEntry = new ConfCollectTaskEntry();
            // Setting index 0 fires radioTemplate_SelectedIndexChanged, which runs InitResCom to
            // fill the device-type list and grey out the object trees.
            this.radioTemplate.SelectedIndex = 0;
            this.InitServerIP();
            // Matches the SNMP default that InitializeComponent gives cbbCollectMode;
            // cbbCollectMode_SelectedIndexChanged overwrites it when the mode changes.
            this.txtPort.Text = "161";
        }

        public FrmTaskSetting(ConfCollectTaskEntry _ConfCollectTaskEntry, string versionMode)
        {
            this.InitializeComponent();
            this.versionMode = versionMode;
            this.tbTaskName.ContextMenu = new ContextMenu();
            this.cboServerIP.ContextMenu = new ContextMenu();
            this.cbbCollectMode.ContextMenu = new ContextMenu();
            this.cbbPeriod.ContextMenu = new ContextMenu();
            this.cbbPeriodUnit.ContextMenu = new ContextMenu();
            this.cbbResid.ContextMenu = new ContextMenu();
            this.txtPort.ContextMenu = new ContextMenu();
            this.topoNetNode = new TopoNetNode();
            this.afterTreeNodeChecked = new TreeViewEventHandler(this.OnTopoTreeNodeChecked);
            this.tvTopoNetNode.AfterCheck += this.afterTreeNodeChecked;
            // The supplied entry is edited in place, and Save reads its TaskID to skip the
            // duplicate-name check for a task that already exists.
            this.confCollectTaskEntry = _ConfCollectTaskEntry;
            // The server list is loaded before Init so the stored IP can match one of the loaded
            // items, because CheckInput requires a selected item.
            this.InitServerIP();
            this.Init();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// Validates the editors in a fixed order and stops at the first failure, showing its
        /// message and returning false; Save proceeds only on true. The server IP must both be a
        /// selected item and pass MetarnetRegex.IsIPv4, because InitServerIP makes the box
        /// editable.
        /// </summary>
        private bool CheckInput()
        {
            if (this.tbTaskName.Text.Trim() == "")
            {
                this.ShowErrorMsg("任务名称不能为空！");
                return false;
            }
            if (this.cboServerIP.SelectedItem == null)
            {
                this.ShowErrorMsg("请选择采集服务器！");
                return false;
            }
            if (!MetarnetRegex.IsIPv4(this.cboServerIP.Text.Trim()))
            {
                this.ShowErrorMsg("采集服务器IP地址不合法！");
                return false;
            }
            // A port is required only for SNMP and Telnet, the two modes for which
            // cbbCollectMode_SelectedIndexChanged supplies a default port.
            if ((this.cbbCollectMode.SelectedItem.ToString() != null) && (((this.cbbCollectMode.SelectedItem.ToString() == "SNMP") || (this.cbbCollectMode.SelectedItem.ToString() == "Telnet")) && (this.txtPort.Text == "")))
            {
                this.ShowErrorMsg("采集端口不能为空！");
                return false;
            }
            if (this.cbbPeriod.Text.Trim() == "")
            {
                this.ShowErrorMsg("上传周期不能为空！");
                return false;
            }
            if (this.radioTemplate.SelectedIndex == -1)
            {
                this.ShowErrorMsg("请选择任务类型！");
            }
            // Index 0 (by type) needs a device type; any other index needs at least one checked
            // object in tvwObj, as reported by TreeNodeSelected.
            if (this.radioTemplate.SelectedIndex == 0)
            {
                if (this.cbbResid.Text == "")
                {
                    this.ShowErrorMsg("设备类型不能为空！");
                    return false;
                }
            }
            else if (!this.TreeNodeSelected())
            {
                this.ShowErrorMsg("请选择关联网元！");
                return false;
            }
            // Runs after the empty check above, so an empty period gets the more specific message.
            if (!MetarnetRegex.IsNotNagtive(this.cbbPeriod.Text))
            {
                this.ShowErrorMsg("上传周期必须为正整数！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the port box in step with the mode: SNMP gets 161 and Telnet gets 23. Every other
        /// mode clears and disables the box, which still passes CheckInput because only SNMP and
        /// Telnet require a port.
        /// </summary>
        private void cbbCollectMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbbCollectMode.SelectedItem != null)
            {
                this.txtPort.Enabled = true;
                if (this.cbbCollectMode.SelectedItem.ToString() == "SNMP")
                {
                    this.txtPort.Text = "161";
                }
                else if (this.cbbCollectMode.SelectedItem.ToString() == "Telnet")
                {
                    this.txtPort.Text = "23";
                }
                else
                {
                    this.txtPort.Text = "";
                    this.txtPort.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the period choices for the chosen unit and selects the first one, so switching
        /// from minutes to hours while 30 is selected resets the period to 1.
        /// </summary>
        private void cbbPeriodUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbbPeriod.Properties.Items.Clear();
            string text = this.cbbPeriodUnit.Text;
            if (text != null)
            {
                switch (text)
                {
                    case "分钟":
                        this.cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "10", "15", "20", "30" });
                        break;

                    case "小时":
                        this.cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "6", "8", "12" });
                        break;

                    case "天":
                        this.cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "30" });
                        break;
                }
            }
            this.cbbPeriod.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the topology tree through TopoNetNode.CreateTopoNetNode and expands only its
        /// top-level nodes; this runs on Load, after either constructor has finished.
        /// </summary>
        private void FrmTaskSetting_Load(object sender, EventArgs e)
        {
            ObvarelCommonSupport.ClsCommonFun.InitIcon(this);
            this.topoNetNode.CreateTopoNetNode(this.tvTopoNetNode);
            foreach (TreeNode node in this.tvTopoNetNode.Nodes)
            {
                node.Expand();
            }
        }

        /// <summary>
        /// Copies the stored task into the editors and changes the title to the modify wording,
        /// which Save later tests to choose the modify message.
        /// </summary>
        private void Init()
        {
            this.Text = "修改资源信息同步任务";
            this.tbTaskName.Text = this.confCollectTaskEntry.GetTaskName();
            this.cbbCollectMode.Text = this.confCollectTaskEntry.CollectMode;
            this.txtPort.Text = this.confCollectTaskEntry.CollectPort;
            // The unit is set before the period because a unit change can rebuild the period list
            // and select its first entry; setting the period afterwards keeps the stored value.
            this.cbbPeriodUnit.Text = this.confCollectTaskEntry.PeriodUnit;
            this.cbbPeriod.Text = this.confCollectTaskEntry.Period;
            this.cboServerIP.Text = this.confCollectTaskEntry.ServerIP;
            // Object mode builds the type nodes, then, for each type that has saved objects, puts
            // those objects under it as checked nodes.
            if (this.confCollectTaskEntry.IsTemplate == "按对象采集")
            {
                this.radioTemplate.SelectedIndex = 1;
                this.InitObjTree();
                foreach (TreeNode parentNode in this.tvwObj.Nodes)
                {
                    System.Collections.Hashtable hashtable = this.confCollectTaskEntry.Objects[parentNode.Tag as string] as System.Collections.Hashtable;
                    if ((hashtable != null) && (hashtable.Count != 0))
                    {
                        // The single-space placeholder goes first so BeforeExpand or BeforeCheck
                        // still reloads the full object list for this type and rechecks saved
                        // objects through Contains; until that happens, the saved children alone
                        // let TreeNodeSelected and Save see them.
                        parentNode.Nodes.Clear();
                        parentNode.Nodes.Add(" ");
                        foreach (System.Collections.DictionaryEntry entry in hashtable)
                        {
                            TreeNode childNode = new TreeNode();
                            ConfCollectObjEntry entry2 = entry.Value as ConfCollectObjEntry;
                            childNode.Text = entry2.UserLabel;
                            childNode.Tag = entry2.ObjID;
                            childNode.Checked = true;
                            parentNode.Nodes.Add(childNode);
                        }
                    }
                }
            }
            else
            {
                this.radioTemplate.SelectedIndex = 0;
                this.InitResCom();
                // Selects the device-type item whose Value equals the stored ResID; if none
                // matches, the box stays empty and CheckInput refuses to save.
                foreach (ComboBoxItem item in this.cbbResid.Properties.Items)
                {
                    if (item.Value == this.confCollectTaskEntry.ResID)
                    {
                        this.cbbResid.SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// Designer-generated layout. The port box, its label, the topology tree and its label are
        /// created hidden, and the template radio holds two items, by type and by object, whose
        /// index Save stores as the template flag.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTaskBaseInfo = new DevExpress.XtraEditors.GroupControl();
            this.cboServerIP = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.cbbResid = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbResID = new DevExpress.XtraEditors.LabelControl();
            this.radioTemplate = new DevExpress.XtraEditors.RadioGroup();
            this.lbTemplate = new DevExpress.XtraEditors.LabelControl();
            this.cbbPeriodUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbbPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbCollectPeriod = new DevExpress.XtraEditors.LabelControl();
            this.cbbCollectMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbCollectMode = new DevExpress.XtraEditors.LabelControl();
            this.tbTaskName = new DevExpress.XtraEditors.TextEdit();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            this.tvwObj = new TreeView();
            this.grpObj = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new Label();
            this.tvTopoNetNode = new TreeView();
            this.lbObj = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.lblPort = new DevExpress.XtraEditors.LabelControl();
            this.grpTaskBaseInfo.BeginInit();
            this.grpTaskBaseInfo.SuspendLayout();
            this.cboServerIP.Properties.BeginInit();
            this.cbbResid.Properties.BeginInit();
            this.radioTemplate.Properties.BeginInit();
            this.cbbPeriodUnit.Properties.BeginInit();
            this.cbbPeriod.Properties.BeginInit();
            this.cbbCollectMode.Properties.BeginInit();
            this.tbTaskName.Properties.BeginInit();
            this.grpObj.BeginInit();
            this.grpObj.SuspendLayout();
            this.txtPort.Properties.BeginInit();
            base.SuspendLayout();
            this.grpTaskBaseInfo.Controls.Add(this.cboServerIP);
            this.grpTaskBaseInfo.Controls.Add(this.labelControl1);
            this.grpTaskBaseInfo.Controls.Add(this.cbbResid);
            this.grpTaskBaseInfo.Controls.Add(this.lbResID);
            this.grpTaskBaseInfo.Controls.Add(this.radioTemplate);
            this.grpTaskBaseInfo.Controls.Add(this.lbTemplate);
            this.grpTaskBaseInfo.Controls.Add(this.cbbPeriodUnit);
            this.grpTaskBaseInfo.Controls.Add(this.cbbPeriod);
            this.grpTaskBaseInfo.Controls.Add(this.lbCollectPeriod);
            this.grpTaskBaseInfo.Controls.Add(this.cbbCollectMode);
            this.grpTaskBaseInfo.Controls.Add(this.lbCollectMode);
            this.grpTaskBaseInfo.Controls.Add(this.tbTaskName);
            this.grpTaskBaseInfo.Controls.Add(this.lbName);
            this.grpTaskBaseInfo.Dock = DockStyle.Top;
            this.grpTaskBaseInfo.Location = new Point(0, 0);
            this.grpTaskBaseInfo.Name = "grpTaskBaseInfo";
            this.grpTaskBaseInfo.Size = new Size(0x22a, 0x85);
            this.grpTaskBaseInfo.TabIndex = 0;
            this.grpTaskBaseInfo.Text = "资源信息同步任务详细信息";
            this.cboServerIP.Location = new Point(0x16d, 0x23);
            this.cboServerIP.Name = "cboServerIP";
            this.cboServerIP.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cboServerIP.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboServerIP.Size = new Size(0xaf, 0x15);
            this.cboServerIP.TabIndex = 13;
            this.labelControl1.Location = new Point(0x118, 0x26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0x4b, 14);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "采集服务器IP:";
            this.cbbResid.Location = new Point(0x16d, 0x6a);
            this.cbbResid.Name = "cbbResid";
            this.cbbResid.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbbResid.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbResid.Size = new Size(0xaf, 0x15);
            this.cbbResid.TabIndex = 10;
            this.lbResID.Location = new Point(0x118, 0x6c);
            this.lbResID.Name = "lbResID";
            this.lbResID.Size = new Size(0x34, 14);
            this.lbResID.TabIndex = 9;
            this.lbResID.Text = "设备类型:";
            this.radioTemplate.Location = new Point(0x4b, 0x68);
            this.radioTemplate.Name = "radioTemplate";
            this.radioTemplate.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioTemplate.Properties.Columns = 2;
            this.radioTemplate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0M, "按类型采集"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1M, "按对象采集") });
            this.radioTemplate.Size = new Size(0xaf, 0x17);
            this.radioTemplate.TabIndex = 8;
            this.radioTemplate.SelectedIndexChanged += new EventHandler(this.radioTemplate_SelectedIndexChanged);
            this.lbTemplate.Location = new Point(12, 0x6c);
            this.lbTemplate.Name = "lbTemplate";
            this.lbTemplate.Size = new Size(0x34, 14);
            this.lbTemplate.TabIndex = 7;
            this.lbTemplate.Text = "任务类型:";
            this.cbbPeriodUnit.EditValue = "分钟";
            this.cbbPeriodUnit.Location = new Point(0x1c7, 0x43);
            this.cbbPeriodUnit.Name = "cbbPeriodUnit";
            this.cbbPeriodUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbbPeriodUnit.Properties.Items.AddRange(new object[] { "分钟", "小时", "天" });
            this.cbbPeriodUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbPeriodUnit.Size = new Size(0x55, 0x15);
            this.cbbPeriodUnit.TabIndex = 6;
            this.cbbPeriodUnit.SelectedIndexChanged += new EventHandler(this.cbbPeriodUnit_SelectedIndexChanged);
            this.cbbPeriod.EditValue = "1";
            this.cbbPeriod.Location = new Point(0x16d, 0x43);
            this.cbbPeriod.Name = "cbbPeriod";
            this.cbbPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "10", "15", "20", "30" });
            this.cbbPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbPeriod.Size = new Size(0x55, 0x15);
            this.cbbPeriod.TabIndex = 5;
            this.lbCollectPeriod.Location = new Point(0x118, 70);
            this.lbCollectPeriod.Name = "lbCollectPeriod";
            this.lbCollectPeriod.Size = new Size(0x34, 14);
            this.lbCollectPeriod.TabIndex = 4;
            this.lbCollectPeriod.Text = "采集周期:";
            this.cbbCollectMode.EditValue = "SNMP";
            this.cbbCollectMode.Location = new Point(0x4b, 0x43);
            this.cbbCollectMode.Name = "cbbCollectMode";
            this.cbbCollectMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.cbbCollectMode.Properties.Items.AddRange(new object[] { "SNMP", "Agent", "Telnet", "JMX", "SQL", "Http", "Log", "Domina" });
            this.cbbCollectMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbCollectMode.Size = new Size(0xaf, 0x15);
            this.cbbCollectMode.TabIndex = 3;
            this.cbbCollectMode.SelectedIndexChanged += new EventHandler(this.cbbCollectMode_SelectedIndexChanged);
            this.lbCollectMode.Location = new Point(12, 70);
            this.lbCollectMode.Name = "lbCollectMode";
            this.lbCollectMode.Size = new Size(0x34, 14);
            this.lbCollectMode.TabIndex = 2;
            this.lbCollectMode.Text = "采集方式:";
            this.tbTaskName.Location = new Point(0x4b, 0x23);
            this.tbTaskName.Name = "tbTaskName";
            this.tbTaskName.Size = new Size(0xaf, 0x15);
            this.tbTaskName.TabIndex = 1;
            this.lbName.Location = new Point(12, 0x26);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(0x34, 14);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "任务名称:";
            this.tvwObj.Location = new Point(5, 0x18);
            this.tvwObj.Name = "tvwObj";
            this.tvwObj.Size = new Size(0x220, 210);
            this.tvwObj.TabIndex = 13;
            this.tvwObj.AfterCheck += new TreeViewEventHandler(this.tvwObj_AfterCheck);
            this.tvwObj.BeforeCheck += new TreeViewCancelEventHandler(this.tvwObj_BeforeCheck);
            this.tvwObj.BeforeExpand += new TreeViewCancelEventHandler(this.tvwObj_BeforeExpand);
            this.grpObj.Controls.Add(this.lbObj);
            this.grpObj.Controls.Add(this.tvwObj);
            this.grpObj.Dock = DockStyle.Top;
            this.grpObj.Location = new Point(0, 0x85);
            this.grpObj.Name = "grpObj";
            this.grpObj.Size = new Size(0x22a, 0xef);
            this.grpObj.TabIndex = 1;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x6a, 0x177);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x2f, 14);
            this.label1.TabIndex = 0x10;
            this.label1.Text = "节点树:";
            this.label1.Visible = false;
            this.tvTopoNetNode.CheckBoxes = true;
            this.tvTopoNetNode.Location = new Point(0x6a, 0x18b);
            this.tvTopoNetNode.Name = "tvTopoNetNode";
            this.tvTopoNetNode.Size = new Size(0xa8, 210);
            this.tvTopoNetNode.TabIndex = 15;
            this.tvTopoNetNode.Visible = false;
            this.lbObj.Location = new Point(12, 4);
            this.lbObj.Name = "lbObj";
            this.lbObj.Size = new Size(0x34, 14);
            this.lbObj.TabIndex = 14;
            this.lbObj.Text = "关联设备:";
            this.btnOk.Location = new Point(0x182, 380);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x4b, 0x17);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(0x1d3, 380);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(0x4b, 0x17);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.txtPort.Location = new Point(0x81, 0x185);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(0xaf, 0x15);
            this.txtPort.TabIndex = 15;
            this.txtPort.Visible = false;
            this.lblPort.Location = new Point(0x2c, 0x188);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(60, 14);
            this.lblPort.TabIndex = 14;
            this.lblPort.Text = "采集端口：";
            this.lblPort.Visible = false;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x22a, 0x199);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.tvTopoNetNode);
            base.Controls.Add(this.txtPort);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.lblPort);
            base.Controls.Add(this.btnOk);
            base.Controls.Add(this.grpObj);
            base.Controls.Add(this.grpTaskBaseInfo);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FrmTaskSetting";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "添加资源信息同步任务";
            base.Load += new EventHandler(this.FrmTaskSetting_Load);
            this.grpTaskBaseInfo.EndInit();
            this.grpTaskBaseInfo.ResumeLayout(false);
            this.grpTaskBaseInfo.PerformLayout();
            this.cboServerIP.Properties.EndInit();
            this.cbbResid.Properties.EndInit();
            this.radioTemplate.Properties.EndInit();
            this.cbbPeriodUnit.Properties.EndInit();
            this.cbbPeriod.Properties.EndInit();
            this.cbbCollectMode.Properties.EndInit();
            this.tbTaskName.Properties.EndInit();
            this.grpObj.EndInit();
            this.grpObj.ResumeLayout(false);
            this.grpObj.PerformLayout();
            this.txtPort.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Switches to object mode: each resource type from GetCurSysResID becomes a top-level node
        /// carrying its ComboBoxItem Text and Value. Each node gets a single-space placeholder
        /// child so it shows an expander before its objects are fetched.
        /// </summary>
        private void InitObjTree()
        {
            object[] objArray = this.confCollectTaskEntry.GetCurSysResID();
            this.tvwObj.Nodes.Clear();
            this.cbbResid.Enabled = false;
            this.SetObjSelectEnabled(true);
            this.tvwObj.CheckBoxes = true;
            for (int i = 0; i < objArray.Length; i++)
            {
                TreeNode node = new TreeNode();
                node.Text = (objArray[i] as ComboBoxItem).Text;
                node.Tag = (objArray[i] as ComboBoxItem).Value;
                node.Nodes.Add(" ");
                this.tvwObj.Nodes.Add(node);
            }
            this.tvwObj.ExpandAll();
            this.tvwObj.CollapseAll();
        }

        /// <summary>
        /// Switches to type mode: empties tvwObj, greys out the object trees and enables the
        /// device-type box. The box is filled only while it is empty, so toggling between modes
        /// does not add the types twice.
        /// </summary>
        private void InitResCom()
        {
            object[] objArray = this.confCollectTaskEntry.GetCurSysResID();
            this.tvwObj.Nodes.Clear();
            this.SetObjSelectEnabled(false);
            this.cbbResid.Enabled = true;
            if (this.cbbResid.Properties.Items.Count == 0)
            {
                for (int i = 0; i < objArray.Length; i++)
                {
                    this.cbbResid.Properties.Items.Add(objArray[i]);
                }
            }
        }

        /// <summary>
        /// Enables or disables both trees together, giving them a grey (230, 230, 230) background
        /// when disabled and the window colour when enabled.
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
                this.tvwObj.BackColor = SystemColors.Window;
                this.tvTopoNetNode.BackColor = SystemColors.Window;
            }
            this.tvwObj.Refresh();
            this.tvTopoNetNode.Refresh();
        }

        /// <summary>
        /// Loads collector server addresses from the IP column of ConfCollectTask.GetSeverIP, using
        /// the same string as each item's text and value.
        /// </summary>
        private void InitServerIP()
        {
            this.cboServerIP.Properties.Items.Clear();
            ConfCollectTask task1 = new ConfCollectTask();
            DataTable serverIp = task1.GetSeverIP();
            for (int i = 0; i < serverIp.Rows.Count; i++)
            {
                ComboBoxItem newItem = new ComboBoxItem();
                newItem.Text = serverIp.Rows[i]["IP"].ToString();
                newItem.Value = serverIp.Rows[i]["IP"].ToString();
                this.cboServerIP.Properties.Items.Add(newItem);
            }
            // Overrides the designer's DisableTextEditor so an address can be typed, which is why
            // CheckInput validates the text as IPv4.
            this.cboServerIP.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        }

        /// <summary>
        /// Recursively applies one check state to a whole subtree; the caller detaches its
        /// AfterCheck handler first so these assignments do not re-enter it.
        /// </summary>
        private void OnSetTreeNodeCheckStatus(TreeNodeCollection tnNodes, bool isChecked)
        {
            foreach (TreeNode node in tnNodes)
            {
                node.Checked = isChecked;
                if (node.Nodes.Count > 0)
                {
                    this.OnSetTreeNodeCheckStatus(node.Nodes, isChecked);
                }
            }
        }

        /// <summary>
        /// Cascades a topology node's check state to its descendants, then, for TopoNetTreeNode
        /// instances, checks or unchecks the matching equipment in tvwObj through
        /// SetEquipsCheckedStatus. The handler is removed for the duration so the nested Checked
        /// assignments cause no further calls to it, and the catch keeps the reattach line
        /// reachable if a lookup throws.
        /// </summary>
        private void OnTopoTreeNodeChecked(object sender, TreeViewEventArgs e)
        {
            this.tvTopoNetNode.AfterCheck -= this.afterTreeNodeChecked;
            try
            {
                this.OnSetTreeNodeCheckStatus(e.Node.Nodes, e.Node.Checked);
                TopoNetTreeNode node = e.Node as TopoNetTreeNode;
                if (node != null)
                {
                    DataTable equipsByNodeId = this.confCollectTaskEntry.GetEquipsByNodeId(node.TopoNetNodeEntry.NodeId);
                    this.SetEquipsCheckedStatus(equipsByNodeId, e.Node.Checked);
                }
            }
            catch
            {
            }
            this.tvTopoNetNode.AfterCheck += this.afterTreeNodeChecked;
        }

        /// <summary>
        /// Index 0 means by type and any other index means by object. InitResCom clears tvwObj, so
        /// object checks are lost when the user switches back to type mode.
        /// </summary>
        private void radioTemplate_SelectedIndexChanged(object sender, EventArgs e)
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
        /// Validates the input, then checks the name for duplicates only when TaskID is empty (a
        /// new task). After that it clears the entry and refills it from the controls before
        /// calling SaveTask. Any exception is written to debug output and the dialog stays open.
        /// </summary>
        private void Save()
        {
            try
            {
                if (this.CheckInput())
                {
                    if ((this.confCollectTaskEntry.TaskID == "") && !this.confCollectTaskEntry.CheckRepeat(this.confCollectTaskEntry.GetTaskName(this.tbTaskName.Text.Trim())))
                    {
                        this.ShowErrorMsg("任务名称重复,请更改！");
                    }
                    else
                    {
                        this.confCollectTaskEntry.Clear();
                        this.confCollectTaskEntry.SetTaskName(this.tbTaskName.Text.Trim());
                        this.confCollectTaskEntry.CollectMode = this.cbbCollectMode.Text;
                        this.confCollectTaskEntry.CollectPort = this.txtPort.Text;
                        this.confCollectTaskEntry.Period = this.cbbPeriod.Text;
                        this.confCollectTaskEntry.PeriodUnit = this.cbbPeriodUnit.Text;
                        // The template flag is stored as the text of the radio index, "0" or "1".
                        this.confCollectTaskEntry.IsTemplate = Convert.ToString(this.radioTemplate.SelectedIndex);
                        this.confCollectTaskEntry.ServerIP = this.cboServerIP.Text;
                        if (this.radioTemplate.SelectedIndex == 0)
                        {
                            ComboBoxItem selectedItem = this.cbbResid.SelectedItem as ComboBoxItem;
                            this.confCollectTaskEntry.ResID = selectedItem.Value;
                        }
                        else
                        {
                            this.confCollectTaskEntry.ResID = "";
                            // Collects every checked child of every type node. The single-space
                            // placeholder has a null Tag and is skipped, and an object ID that was
                            // already added is not added again.
                            foreach (TreeNode parentNode in this.tvwObj.Nodes)
                            {
                                foreach (TreeNode childNode in parentNode.Nodes)
                                {
                                    if (childNode.Checked && (childNode.Tag != null))
                                    {
                                        ConfCollectObjEntry entry = new ConfCollectObjEntry();
                                        entry.ObjID = childNode.Tag as string;
                                        entry.ResID = parentNode.Tag as string;
                                        if (!this.confCollectTaskEntry.Objects.Contains(entry.ObjID))
                                        {
                                            this.confCollectTaskEntry.Objects.Add(entry.ObjID, entry);
                                        }
                                    }
                                }
                            }
                        }
                        if (this.confCollectTaskEntry.SaveTask())
                        {
                            // The form title separates an add from an edit: InitializeComponent
                            // sets the add title and Init replaces it with the modify one.
                            if (this.Text.IndexOf("添加") >= 0)
                            {
                                ClsShowSuggestMessage.ShowAddMessage(this.strModelName, this.tbTaskName.Text, true);
                            }
                            if (this.Text.IndexOf("修改") >= 0)
                            {
                                ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, this.tbTaskName.Text, true);
                            }
                            // The dialog closes with OK only after SaveTask succeeds; on failure
                            // it stays open and shows the failure message.
                            base.DialogResult = DialogResult.OK;
                            base.Close();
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
            }
            catch (Exception exception)
            {
                Debug.Write(exception.ToString());
            }
        }

        /// <summary>
        /// Checks or unchecks the tvwObj equipment rows returned for a topology node, then marks
        /// each type node checked exactly when at least one of its children is checked. Rows are
        /// matched to a type node through obj_class and to a child through obj_id.
        /// </summary>
        private void SetEquipsCheckedStatus(DataTable dtEquips, bool isChecked)
        {
            string strA = "";
            string strB = "";
            TreeNode node = null;
            foreach (DataRow row in dtEquips.Rows)
            {
                // The type node is looked up again only when obj_class differs from the previous
                // row, so rows grouped by class cost one scan per group; rows (A,1), (A,2), (B,7)
                // scan the top level twice.
                if (!strA.Equals(row["obj_class"].ToString()))
                {
                    strA = row["obj_class"].ToString();
                    foreach (TreeNode node2 in this.tvwObj.Nodes)
                    {
                        if (strA.Equals(node2.Tag.ToString()))
                        {
                            node = node2;
                        }
                    }
                }
                if (node != null)
                {
                    strB = row["obj_id"].ToString();
                    // Only children already present under the type node can be matched; the first
                    // child with the row's obj_id is set and the search stops.
                    foreach (TreeNode node3 in node.Nodes)
                    {
                        if (node3.Tag.Equals(strB))
                        {
                            node3.Checked = isChecked;
                            break;
                        }
                    }
                }
            }
            foreach (TreeNode node4 in this.tvwObj.Nodes)
            {
                int num = 0;
                foreach (TreeNode node5 in node4.Nodes)
                {
                    if (node5.Checked)
                    {
                        num++;
                    }
                }
                if (num == 0)
                {
                    node4.Checked = false;
                }
                else
                {
                    node4.Checked = true;
                }
            }
        }

        /// <summary>
        /// Every validation message goes through this helper with the same caption, an OK button
        /// and a warning icon.
        /// </summary>
        private void ShowErrorMsg(string strMsg)
        {
            ObvarelCommonSupport.ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Keeps parent and child checks consistent, but only for mouse clicks. Changes made by
        /// code arrive with a different Action and are ignored, so the assignments here do not
        /// cascade back into this handler.
        /// </summary>
        private void tvwObj_AfterCheck(object sender, TreeViewEventArgs e)
        {
            switch (e.Node.Level)
            {
                case 0:
                    if (e.Action == TreeViewAction.ByMouse)
                    {
                        // Checking a type node copies its state to all its children, which
                        // BeforeCheck has already loaded.
                        foreach (TreeNode node2 in e.Node.Nodes)
                        {
                            node2.Checked = e.Node.Checked;
                        }
                    }
                    break;

                case 1:
                    if (e.Action == TreeViewAction.ByMouse)
                    {
                        // A child click marks the parent checked if any sibling, including the
                        // clicked node, is checked, and unchecked once none are.
                        bool flag = true;
                        foreach (TreeNode node3 in e.Node.Parent.Nodes)
                        {
                            if (node3.Checked)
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
        /// Loads a type node's objects before its check state changes, so the AfterCheck cascade
        /// reaches real objects rather than the placeholder. A node counts as unloaded when it has
        /// no children or its first child is the single-space placeholder, and objects already in
        /// the task come back checked.
        /// </summary>
        private void tvwObj_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if ((e.Node.Nodes.Count == 0) || (e.Node.Nodes[0].Text == " "))
            {
                e.Node.Nodes.Clear();
                string text = e.Node.Tag as string;
                ComboBoxItem[] objByResID = this.confCollectTaskEntry.GetObjByResID(text);
                for (int i = 0; i < objByResID.Length; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = objByResID[i].Text;
                    node.Tag = objByResID[i].Value;
                    if (this.confCollectTaskEntry.Contains(text, objByResID[i].Value))
                    {
                        node.Checked = true;
                    }
                    e.Node.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// Runs the same lazy load as tvwObj_BeforeCheck before a type node expands, and also marks
        /// the type node checked when at least one loaded object is in the task; for example, 5
        /// objects with 2 saved give a checked parent.
        /// </summary>
        private void tvwObj_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if ((e.Node.Nodes.Count == 0) || (e.Node.Nodes[0].Text == " "))
            {
                int num = 0;
                e.Node.Nodes.Clear();
                string text = e.Node.Tag as string;
                ComboBoxItem[] objByResID = this.confCollectTaskEntry.GetObjByResID(text);
                for (int i = 0; i < objByResID.Length; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = objByResID[i].Text;
                    node.Tag = objByResID[i].Value;
                    if (this.confCollectTaskEntry.Contains(text, objByResID[i].Value))
                    {
                        node.Checked = true;
                        num++;
                    }
                    e.Node.Nodes.Add(node);
                }
                if (num == 0)
                {
                    e.Node.Checked = false;
                }
                else
                {
                    e.Node.Checked = true;
                }
            }
        }

        /// <summary>
        /// Returns true as soon as any second-level node in tvwObj is checked; a checked type node
        /// with no checked children does not count.
        /// </summary>
        private bool TreeNodeSelected()
        {
            foreach (TreeNode parentNode in this.tvwObj.Nodes)
            {
                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    if (childNode.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Exposes the entry's TaskID to the caller; its value after a save depends on SaveTask.
        /// </summary>
        public string TaskSerial
        {
            get
            {
                return this.confCollectTaskEntry.TaskID;
            }
        }
    }
}

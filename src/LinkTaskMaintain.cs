/*
 * A dialog that adds or edits one monitoring task held in a LinkCollectTaskEntry. It collects a
 * task name, a period with its unit, a collection server IP, and checked objects under a single
 * tree root. The parameterless constructor starts a blank entry. The other constructor loads an
 * existing entry through Init, which also changes the window title. Save validates the input,
 * refills the shared entry from the controls and calls SaveTask, choosing the add or modify
 * message by searching the title text. Tree children load lazily: a root holding only a " "
 * placeholder child is filled from GetObjByResID when first expanded or checked.
 */
namespace LorviRo
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using ObvarelCommonSupport;
    using ObvarelGeneralResMng;
    using ComboBoxItem = ObvarelCommonSupport.ComboBoxItem;
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class LinkTaskMaintain : XtraForm
    {
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private IContainer components = null;
        private ComboBoxEdit cbbPeriod;
        private ComboBoxEdit cbbPeriodUnit;
        private ComboBoxEdit cbbSeverIp;
        private LabelControl labelControl1;
        private LabelControl lbCollectPeriod;
        private LabelControl lbName;
        private LabelControl lbObj;
        /// <summary>
        /// The task being edited, shared by every method; Save clears and refills it from the
        /// controls before SaveTask.
        /// </summary>
        private LinkCollectTaskEntry linkCollectTaskEntry;
        /// <summary>
        /// Label passed to the add/modify suggestion messages after a save attempt.
        /// </summary>
        private string strModelName = "链路状态监测任务";
        private GroupControl grpTaskBaseInfo;
        private TreeView tvwObj;
        private TextEdit tbTaskName;

        /// <summary>
        /// Edit path: the entry must be assigned before Init reads it. The empty ContextMenu
        /// objects replace the editors' default context menus.
        /// </summary>
        public LinkTaskMaintain(LinkCollectTaskEntry _linkTaskEntry)
        {
            this.InitializeComponent();
            this.tbTaskName.ContextMenu = new ContextMenu();
            this.cbbPeriod.ContextMenu = new ContextMenu();
            this.cbbPeriodUnit.ContextMenu = new ContextMenu();
            this.cbbSeverIp.ContextMenu = new ContextMenu();
            linkCollectTaskEntry = _linkTaskEntry;
            Init();
        }

        /// <summary>
        /// Add path: Init is not called, so the title keeps the "添加" text from InitializeComponent,
        /// and Save later uses that text to pick the add message.
        /// </summary>
        public LinkTaskMaintain()
        {
            this.InitializeComponent();
            this.tbTaskName.ContextMenu = new ContextMenu();
            this.cbbPeriod.ContextMenu = new ContextMenu();
            this.cbbPeriodUnit.ContextMenu = new ContextMenu();
            this.cbbSeverIp.ContextMenu = new ContextMenu();
            linkCollectTaskEntry = new LinkCollectTaskEntry();
            BindSeverIp();
            InitObjTree();
        }

        /// <summary>
        /// Rebuilds the period choices for the chosen unit and selects the first one, e.g. choosing
        /// "小时" offers 1–12 and shows "1". A unit text outside the three cases leaves the list
        /// empty.
        /// </summary>
        private void cbbPeriodUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbbPeriod.Properties.Items.Clear();
            string text = cbbPeriodUnit.Text;
            if (text != null)
            {
                switch (text)
                {
                    case "分钟":
                        cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "10", "15", "20", "30" });
                        break;

                    case "小时":
                        cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "6", "8", "12" });
                        break;

                    case "天":
                        cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "5", "10", "15", "30" });
                        break;
                }
            }
            cbbPeriod.SelectedIndex = 0;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a single message, so a blank name
        /// hides any later problems.
        /// </summary>
        private bool CheckInput()
        {
            if (tbTaskName.Text.Trim() == "")
            {
                ShowErrorMsg("任务名称不能为空！");
                return false;
            }
            if (cbbPeriod.Text.Trim() == "")
            {
                ShowErrorMsg("上传周期不能为空！");
                return false;
            }
            if (!TreeNodeSelected())
            {
                ShowErrorMsg("请选择关联网元！");
                return false;
            }
            // Runs last, so it only sees non-blank period text.
            if (!MetarnetRegex.IsNotNagtive(this.cbbPeriod.Text))
            {
                ShowErrorMsg("上传周期必须为正整数！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the server combo from the "ip" column of each row returned by GetSeverIP, then
        /// selects the first entry.
        /// </summary>
        private void BindSeverIp()
        {
            cbbSeverIp.Properties.Items.Clear();
            LinkCollectTask task = new LinkCollectTask();
            DataTable dt = task.GetSeverIP();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.cbbSeverIp.Properties.Items.Add(dt.Rows[i]["ip"].ToString());
            }
            this.cbbSeverIp.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Save();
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
        /// Sets the unit before the period so that a list rebuild in
        /// cbbPeriodUnit_SelectedIndexChanged does not overwrite the stored period. The server list
        /// must be bound before the stored IP is assigned to it.
        /// </summary>
        private void Init()
        {
            base.Text = "修改链路状态监测任务";
            tbTaskName.Text = linkCollectTaskEntry.GetTaskName();
            cbbPeriodUnit.Text = linkCollectTaskEntry.PeriodUnit;
            cbbPeriod.Text = linkCollectTaskEntry.Period;
            BindSeverIp();
            this.cbbSeverIp.Text = linkCollectTaskEntry.SeverIP;
            this.InitObjTree();
            // Objects is indexed by the root's Tag and holds the saved LinkCollectObjEntry items;
            // these become checked children.
            foreach (TreeNode node in this.tvwObj.Nodes)
            {
                Hashtable hashtable = new Hashtable();
                hashtable = this.linkCollectTaskEntry.Objects[node.Tag as string] as Hashtable;
                if ((hashtable != null) && (hashtable.Count != 0))
                {
                    node.Nodes.Clear();
                    // The " " placeholder stays as the first child, so BeforeExpand or BeforeCheck
                    // will still replace these prebuilt children with the full list and re-check
                    // saved ones through Contains.
                    node.Nodes.Add(" ");
                    foreach (DictionaryEntry entry in hashtable)
                    {
                        TreeNode child = new TreeNode();
                        LinkCollectObjEntry entry2 = entry.Value as LinkCollectObjEntry;
                        child.Text = entry2.UserLabel;
                        child.Tag = entry2.ObjID;
                        child.Checked = true;
                        node.Nodes.Add(child);
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.grpTaskBaseInfo = new GroupControl();
            this.lbObj = new LabelControl();
            this.tvwObj = new TreeView();
            this.cbbSeverIp = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            this.cbbPeriodUnit = new ComboBoxEdit();
            this.cbbPeriod = new ComboBoxEdit();
            this.lbCollectPeriod = new LabelControl();
            this.tbTaskName = new TextEdit();
            this.lbName = new LabelControl();
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskBaseInfo)).BeginInit();
            this.grpTaskBaseInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriodUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTaskName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTaskBaseInfo
            // 
            this.grpTaskBaseInfo.Controls.Add(this.lbObj);
            this.grpTaskBaseInfo.Controls.Add(this.tvwObj);
            this.grpTaskBaseInfo.Controls.Add(this.cbbSeverIp);
            this.grpTaskBaseInfo.Controls.Add(this.labelControl1);
            this.grpTaskBaseInfo.Controls.Add(this.cbbPeriodUnit);
            this.grpTaskBaseInfo.Controls.Add(this.cbbPeriod);
            this.grpTaskBaseInfo.Controls.Add(this.lbCollectPeriod);
            this.grpTaskBaseInfo.Controls.Add(this.tbTaskName);
            this.grpTaskBaseInfo.Controls.Add(this.lbName);
            this.grpTaskBaseInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTaskBaseInfo.Location = new System.Drawing.Point(0, 0);
            this.grpTaskBaseInfo.Name = "grpTaskBaseInfo";
            this.grpTaskBaseInfo.Size = new System.Drawing.Size(351, 347);
            this.grpTaskBaseInfo.TabIndex = 8;
            this.grpTaskBaseInfo.Text = "详细信息";
            // 
            // lbObj
            // 
            this.lbObj.Location = new System.Drawing.Point(20, 133);
            this.lbObj.Name = "lbObj";
            this.lbObj.Size = new System.Drawing.Size(52, 14);
            this.lbObj.TabIndex = 19;
            this.lbObj.Text = "关联链路:";
            // 
            // tvwObj
            // 
            this.tvwObj.Location = new System.Drawing.Point(20, 153);
            this.tvwObj.Name = "tvwObj";
            this.tvwObj.Size = new System.Drawing.Size(310, 177);
            this.tvwObj.TabIndex = 18;
            this.tvwObj.AfterCheck += new TreeViewEventHandler(this.tvwObj_AfterCheck);
            this.tvwObj.BeforeCheck += new TreeViewCancelEventHandler(this.tvwObj_BeforeCheck);
            this.tvwObj.BeforeExpand += new TreeViewCancelEventHandler(this.tvwObj_BeforeExpand);
            // 
            // cbbSeverIp
            // 
            this.cbbSeverIp.Location = new System.Drawing.Point(101, 64);
            this.cbbSeverIp.Name = "cbbSeverIp";
            this.cbbSeverIp.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbbSeverIp.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cbbSeverIp.Size = new System.Drawing.Size(229, 21);
            this.cbbSeverIp.TabIndex = 17;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 67);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 16;
            this.labelControl1.Text = "采集服务器IP:";
            // 
            // cbbPeriodUnit
            // 
            this.cbbPeriodUnit.EditValue = "分钟";
            this.cbbPeriodUnit.Location = new System.Drawing.Point(171, 97);
            this.cbbPeriodUnit.Name = "cbbPeriodUnit";
            this.cbbPeriodUnit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbbPeriodUnit.Properties.Items.AddRange(new object[] { "分钟", "小时", "天" });
            this.cbbPeriodUnit.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cbbPeriodUnit.Size = new System.Drawing.Size(57, 21);
            this.cbbPeriodUnit.TabIndex = 6;
            this.cbbPeriodUnit.SelectedIndexChanged += new EventHandler(this.cbbPeriodUnit_SelectedIndexChanged);
            // 
            // cbbPeriod
            // 
            this.cbbPeriod.EditValue = "1";
            this.cbbPeriod.Location = new System.Drawing.Point(101, 97);
            this.cbbPeriod.Name = "cbbPeriod";
            this.cbbPeriod.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "10", "15", "20", "30" });
            this.cbbPeriod.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.cbbPeriod.Size = new System.Drawing.Size(64, 21);
            this.cbbPeriod.TabIndex = 5;
            // 
            // lbCollectPeriod
            // 
            this.lbCollectPeriod.Location = new System.Drawing.Point(20, 100);
            this.lbCollectPeriod.Name = "lbCollectPeriod";
            this.lbCollectPeriod.Size = new System.Drawing.Size(52, 14);
            this.lbCollectPeriod.TabIndex = 4;
            this.lbCollectPeriod.Text = "监测周期:";
            // 
            // tbTaskName
            // 
            this.tbTaskName.Location = new System.Drawing.Point(101, 31);
            this.tbTaskName.Name = "tbTaskName";
            this.tbTaskName.Size = new System.Drawing.Size(229, 21);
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
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 353);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(174, 353);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // LinkTaskMaintain
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(351, 386);
            this.Controls.Add(this.grpTaskBaseInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkTaskMaintain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加链路状态监测任务";
            this.Load += new EventHandler(this.LinkTaskMaintain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskBaseInfo)).EndInit();
            this.grpTaskBaseInfo.ResumeLayout(false);
            this.grpTaskBaseInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriodUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTaskName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds one root whose Tag is the resource ID passed to GetObjByResID. The " " child
        /// gives the root an expand glyph and marks it as not yet loaded.
        /// </summary>
        private void InitObjTree()
        {
            this.tvwObj.Nodes.Clear();
            this.tvwObj.Enabled = true;
            this.tvwObj.CheckBoxes = true;
            TreeNode node = new TreeNode();
            node.Text = Convert.ToString("链路");
            node.Tag = Convert.ToString("0102013012");
            node.Nodes.Add(" ");
            this.tvwObj.Nodes.Add(node);
        }

        private void LinkTaskMaintain_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }

        /// <summary>
        /// Flow: validate, check the name for duplicates only when TaskID is empty (a new task),
        /// rebuild the entry, save, report, and close with OK only on success.
        /// </summary>
        private void Save()
        {
            try
            {
                if (this.CheckInput())
                {
                    // The name is rejected when CheckRepeat returns false for the name that
                    // GetTaskName builds from the trimmed text.
                    if ((this.linkCollectTaskEntry.TaskID == "") && !this.linkCollectTaskEntry.CheckRepeat(this.linkCollectTaskEntry.GetTaskName(this.tbTaskName.Text.Trim())))
                    {
                        this.ShowErrorMsg("任务名称重复,请更改！");
                    }
                    else
                    {
                        // Clearing first ensures that unchecked objects from an earlier state are
                        // not saved.
                        this.linkCollectTaskEntry.Clear();
                        this.linkCollectTaskEntry.SetTaskName(this.tbTaskName.Text.Trim());
                        this.linkCollectTaskEntry.Period = this.cbbPeriod.Text;
                        this.linkCollectTaskEntry.PeriodUnit = this.cbbPeriodUnit.Text;
                        this.linkCollectTaskEntry.SeverIP = this.cbbSeverIp.SelectedItem.ToString();
                        foreach (TreeNode node in this.tvwObj.Nodes)
                        {
                            foreach (TreeNode node2 in node.Nodes)
                            {
                                // The placeholder node added by Add(" ") has a null Tag, so an
                                // unloaded root contributes nothing here.
                                if (node2.Checked && (node2.Tag != null))
                                {
                                    LinkCollectObjEntry entry = new LinkCollectObjEntry();
                                    entry.ObjID = node2.Tag as string;
                                    entry.ResID = node.Tag as string;
                                    this.linkCollectTaskEntry.Objects.Add(entry.ObjID, entry);
                                }
                            }
                        }
                        if (this.linkCollectTaskEntry.SaveTask())
                        {
                            // The title holds "添加" in add mode and "修改" after Init, so exactly one
                            // message is shown.
                            if (this.Text.IndexOf("添加") >= 0)
                            {
                                ClsShowSuggestMessage.ShowAddMessage(this.strModelName, this.tbTaskName.Text, true);
                            }
                            if (this.Text.IndexOf("修改") >= 0)
                            {
                                ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, this.tbTaskName.Text, true);
                            }
                            // Only a successful save sets DialogResult to OK and closes the
                            // dialog; after a failure the dialog stays open for changes.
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
                // Exceptions are only written to debug output; the dialog remains open and shows
                // no message for them.
                System.Diagnostics.Debug.Write(exception.ToString());
            }
        }

        private void ShowErrorMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Returns true as soon as any child of any root is checked. The placeholder of an unloaded
        /// root is never checked, so an unloaded root counts as no selection.
        /// </summary>
        private bool TreeNodeSelected()
        {
            foreach (TreeNode node in this.tvwObj.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    if (node2.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Exposes the entry's TaskID to the caller once the dialog has closed.
        /// </summary>
        public string TaskSerial
        {
            get
            {
                return this.linkCollectTaskEntry.TaskID;
            }
        }

        /// <summary>
        /// Cascades a root's check state to its children only for mouse actions. The assignments
        /// inside the loop raise AfterCheck with a non-mouse action, so they do not recurse.
        /// </summary>
        private void tvwObj_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if ((e.Node.Parent == null) && (e.Action == TreeViewAction.ByMouse))
            {
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// Loads the children before the check state changes, so the cascade in tvwObj_AfterCheck
        /// reaches the real items rather than the placeholder. This is the same load as in
        /// tvwObj_BeforeExpand.
        /// </summary>
        private void tvwObj_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if ((e.Node.Nodes.Count == 0) || (e.Node.Nodes[0].Text == " "))
            {
                e.Node.Nodes.Clear();
                string resID = e.Node.Tag as string;
                ComboBoxItem[] itemArray = this.linkCollectTaskEntry.GetObjByResID(resID);
                for (int i = 0; i < itemArray.Length; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = itemArray[i].Text;
                    node.Tag = itemArray[i].Value;
                    // Re-checks items already stored in the entry under this resource ID, so a
                    // lazy reload keeps the saved selection.
                    if (this.linkCollectTaskEntry.Contains(resID, itemArray[i].Value))
                    {
                        node.Checked = true;
                    }
                    e.Node.Nodes.Add(node);
                }
            }
        }

        /// <summary>
        /// On the first expand, replaces the placeholder with the items for the node's resource ID.
        /// Later expands skip the reload because the first child is no longer " ".
        /// </summary>
        private void tvwObj_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if ((e.Node.Nodes.Count == 0) || (e.Node.Nodes[0].Text == " "))
            {
                e.Node.Nodes.Clear();
                string resID = e.Node.Tag as string;
                ComboBoxItem[] itemArray = this.linkCollectTaskEntry.GetObjByResID(resID);
                for (int i = 0; i < itemArray.Length; i++)
                {
                    TreeNode node = new TreeNode();
                    node.Text = itemArray[i].Text;
                    node.Tag = itemArray[i].Value;
                    if (this.linkCollectTaskEntry.Contains(resID, itemArray[i].Value))
                    {
                        node.Checked = true;
                    }
                    e.Node.Nodes.Add(node);
                }
            }
        }
    }
}

/*
 * A dialog that edits the monitoring schedule and collection mode of process monitoring records in
 * conf_app_proc. A radio group chooses how the records are listed: grouped under their
 * application, or under their server. Either way they load into a two-level tree of group nodes
 * and process nodes. The user ticks processes by clicking state images and picks a unit, a period
 * and a mode. Save turns these into a schedule expression, runs one UPDATE per ticked process and
 * rewrites that node's caption. The handlers share mModifyFlag, which decides whether Submit and
 * Apply call Save; callers can read ModifySuccess after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ObvarelCommonSupport;
using ObvarelGeneralResMng;
using ObvarelSnmp;
using ObvarelTopoMng;

using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Nodes;


namespace LorviRo
{
    public class FrmAppProcTask : XtraForm
    {
        private PanelControl panelControl1;
        private PanelControl panelControl2;
        /// <summary>
        /// Two-level tree: roots are group nodes (an application or a server), and children are
        /// conf_app_proc rows whose Tag holds the record id.
        /// </summary>
        private TreeList tlAppProc;
        private TreeListColumn Main;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private ComboBoxEdit cbDetectPeriod;
        private ComboBoxEdit cbDetectUnit;
        private LabelControl labelControl5;
        private SimpleButton btApply;
        private SimpleButton btCancel;
        private SimpleButton btSubmit;
        /// <summary>
        /// Holds each node's selection state; the state image and Save both read it.
        /// </summary>
        private TreeListColumn Check;
        private IContainer components = null;
        private ImageList imageList1;
        private ObvarelCommonSupport.IDBAgent mDBAgent = null;
        /// <summary>
        /// Checked when the row already had a monitor_unit at load time; it only affects the text
        /// colour.
        /// </summary>
        private TreeListColumn Setted;
        private ComboBoxEdit cbbCollectMode;
        private LabelControl lbCollectMode;
        private RadioGroup radioTemplate;
        private TreeListColumn Period;
        private TreeListColumn Mode;

        private bool mModifySuccess = false;
        /// <summary>
        /// True once any Save call has updated at least one record; Save never sets it back to
        /// false.
        /// </summary>
        public bool ModifySuccess
        {
            get
            {
                return this.mModifySuccess;
            }
        }

        /// <summary>
        /// Set by a unit or period change and by a checkbox click, cleared only by Apply; Submit
        /// and Apply save only while it is true.
        /// </summary>
        private bool mModifyFlag = false;

        #region 属性
        /// <summary>
        /// DBAgent
        /// </summary>
        private ObvarelCommonSupport.IDBAgent DBAgent
        {
            // Creates the agent on first use and reuses it for every later query and update.
            get
            {
                if (this.mDBAgent == null)
                {
                    this.mDBAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent(); ;
                }

                return this.mDBAgent;
            }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
		public FrmAppProcTask()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            //关闭下拉框的右击菜单
            cbbCollectMode.ContextMenu = new ContextMenu();
            cbDetectPeriod.ContextMenu = new ContextMenu();
            cbDetectUnit.ContextMenu = new ContextMenu();          

            //默认按应用设置
            radioTemplate.SelectedIndex = 0;

            //绑定下拉菜单
            this.BindComboBox();
            // Selecting index 0 in BindComboBox raises cbDetectUnit_SelectedIndexChanged, which
            // fills the period list that Save later reads.
            this.mModifySuccess = false;
		}
        #endregion

        #region 按应用加载设备
        /// <summary>
        /// Builds the tree grouped by application; it clears existing nodes first, so it can be
        /// called again to reload.
        /// </summary>
        public void InitAppTreeList()
        {

            this.tlAppProc.Nodes.Clear();
            // Each process row is joined to the applications whose associated view contains it, so
            // a process can appear once under each matching application.
            string mySql = "select p.id,p.user_label,p.server_id,p.monitor_period,p.monitor_unit,p.task_status,p.collect_mode,";
            mySql += "app.id as app_id,app.user_label as app_name ";
            mySql += " from conf_app_proc  p ,";
            //以下视图为了剔除掉在进程监测列表中，由于进程监测未选择而不在此处显示出现（显示不应用到普通device）
            mySql += " (select a.id,a.user_label ,c.equip_id";
            mySql += " from conf_app_info a,conf_custom_equip c";
            mySql += " where a.associate_view = c.custom_topo_serial ";
            mySql += " ) app ";
            // The Oracle (+) outer join keeps processes with no application; their app_id and
            // app_name come back as DBNull.
            mySql += " where p.id=app.equip_id(+)";
            // Ordering by app_name keeps the rows of one application next to each other, which the
            // grouping check in the loop depends on.
            mySql += " order by app_name,user_label";

            try
            {
                DataTable pServerResult = DBAgent.ExeQuery(mySql);
                // The appends are made in unbound mode, and EndUnboundLoad below closes that batch
                // before the tree is expanded.
                this.tlAppProc.BeginUnboundLoad();
                TreeListNode preNode = null;
                TreeListNode theNewAppNode = null;

                for (int i = 0; i < pServerResult.Rows.Count; i++)
                {
                    // A new root starts whenever app_id differs from the previous row; rows with
                    // app_ids A, A, B give roots A and B. A DBNull app_id turns into an empty
                    // string, so adjacent unassigned rows share one root.
                    if (i == 0 || pServerResult.Rows[i - 1]["app_id"].ToString() != pServerResult.Rows[i]["app_id"].ToString())
                    {
                        if(pServerResult.Rows[i]["app_id"]!=DBNull.Value)
                        {
                            preNode = this.tlAppProc.AppendNode(
                            new object[] { pServerResult.Rows[i]["app_name"].ToString(), System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Unchecked }, null);
                        }
                        else
                        {
                            preNode = this.tlAppProc.AppendNode(
                                new object[] { "不属于任何应用的进程", System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Unchecked }, null);
                        }
                        // The root's Tag is the app_id, or an empty string for unassigned
                        // processes; Save reads only child Tags.
                        preNode.Tag = pServerResult.Rows[i]["app_id"].ToString();
                    }
                    // A stored unit marks the process as configured: its caption gets the period
                    // suffix and its Setted value is Checked, so CustomDrawNodeCell paints it
                    // blue.
                    if (pServerResult.Rows[i]["monitor_unit"] != System.DBNull.Value)
                    {
                        string aPeriodString = GetPeriodString(pServerResult.Rows[i]["monitor_unit"].ToString(), pServerResult.Rows[i]["monitor_period"].ToString(), pServerResult.Rows[i]["collect_mode"].ToString());
                        theNewAppNode = this.tlAppProc.AppendNode(
                            new object[] { pServerResult.Rows[i]["user_label"].ToString() + aPeriodString, System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Checked }, preNode);
                        
                    }
                    else
                    {
                        theNewAppNode = this.tlAppProc.AppendNode(
                            new object[] { pServerResult.Rows[i]["user_label"].ToString(), System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Unchecked }, preNode);
                    }
                    // Save uses this id in its WHERE clause.
                    theNewAppNode.Tag = pServerResult.Rows[i]["id"].ToString();
                }
                this.tlAppProc.EndUnboundLoad();
                this.tlAppProc.ExpandAll();
                pServerResult.Dispose();
            }
            catch
            {
            }
        }
        #endregion

        #region 按设备加载设备
        /// <summary>
        /// Same node layout as InitAppTreeList, but grouped by server with server_id in the root
        /// Tag.
        /// </summary>
        public void InitServerTreeList()
        {

            this.tlAppProc.Nodes.Clear();
            string mySql = "select p.id,p.user_label,p.server_id,monitor_period,monitor_unit,regular_expression,task_status,collect_mode,";
            // The server caption is the label followed by the IP in brackets, joined with the ||
            // concatenation operator.
            mySql += "r.user_label||'('||r.ip||')' as server_name ";
            mySql += " from conf_app_proc p,view_conf_server r ";
            // An inner join, so processes whose server_id has no row in view_conf_server are not
            // listed.
            mySql += " where p.server_id = r.id ";
            mySql += " order by server_name,user_label";
            try
            {
                DataTable pServerResult = DBAgent.ExeQuery(mySql);
                this.tlAppProc.BeginUnboundLoad();
                TreeListNode preServerNode = null;
                TreeListNode theNewAppNode = null;

                for (int i = 0; i < pServerResult.Rows.Count; i++)
                {
                    // Grouping relies on rows of one server being adjacent, which the server_name
                    // ordering provides.
                    if (i == 0 || pServerResult.Rows[i - 1]["server_id"].ToString() != pServerResult.Rows[i]["server_id"].ToString())
                    {
                        preServerNode = tlAppProc.AppendNode(
                            new object[] { pServerResult.Rows[i]["server_name"].ToString(), System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Unchecked }, null);
                        preServerNode.Tag = pServerResult.Rows[i]["server_id"].ToString();
                    }
                    if (pServerResult.Rows[i]["monitor_unit"] != System.DBNull.Value)
                    {
                        string aPeriodString = GetPeriodString(pServerResult.Rows[i]["monitor_unit"].ToString(), pServerResult.Rows[i]["monitor_period"].ToString(), pServerResult.Rows[i]["collect_mode"].ToString());
                        theNewAppNode = this.tlAppProc.AppendNode(
                            new object[] { pServerResult.Rows[i]["user_label"].ToString() + aPeriodString, System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Checked }, preServerNode);

                    }
                    else
                    {
                        theNewAppNode = this.tlAppProc.AppendNode(
                            new object[] { pServerResult.Rows[i]["user_label"].ToString(), System.Windows.Forms.CheckState.Unchecked, System.Windows.Forms.CheckState.Unchecked }, preServerNode);
                    }
                    theNewAppNode.Tag = pServerResult.Rows[i]["id"].ToString();
                }
                this.tlAppProc.EndUnboundLoad();
                this.tlAppProc.ExpandAll();
                pServerResult.Dispose();
            }
            catch
            {
            }
        }
        #endregion

        #region
        /// <summary>
        /// Values 0, 1 and 2 are the unit codes that are stored in monitor_unit and read by
        /// GetPeriodString and Save.
        /// </summary>
        private void BindComboBox()
        {            
            //设置监测的时间单位
            ComboBoxItem item = new ComboBoxItem();
            item.Text = "分钟";
            item.Value = "0";
            cbDetectUnit.Properties.Items.Add(item);
            item = new ComboBoxItem();
            item.Text = "小时";
            item.Value = "1";
            cbDetectUnit.Properties.Items.Add(item);
            item = new ComboBoxItem();
            item.Text = "天";
            item.Value = "2";
            cbDetectUnit.Properties.Items.Add(item);
            // Selecting index 0 raises cbDetectUnit_SelectedIndexChanged, which fills the period
            // list and defaults it to 5 minutes.
            cbDetectUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Builds the caption suffix; unit "1", period "2" and mode "3" give "(周期:2小时 方式:Telnet)".
        /// Any unit other than "0" or "1" is shown as days, and an unknown mode only closes the
        /// bracket.
        /// </summary>
        private string GetPeriodString(string pUnit, string pPeriod, string mode)
        {
            string pS = "(周期:" + pPeriod;
            if (pUnit == "0")
            {
                pS += "分钟";
            }
            else if (pUnit == "1")
            {
                pS += "小时";
            }
            else
            {
                pS += "天";
            }
            switch (mode)
            {
                case "1":
                    pS += " 方式:SNMP)";
                    break;
                case "2":
                    pS += " 方式:Agent for windows)";
                    break;
                case "3":
                    pS += " 方式:Telnet)";
                    break;
                case "4":
                    pS += " 方式:Agent for unix)";
                    break;
                case "5":
                    pS += " 方式:SQL查询)";
                    break;
                default:
                    pS += ")";
                    break;
            }

            return pS;
        }

        /// <summary>
        /// Toggles a node; Indeterminate counts as unchecked, so it becomes Checked. The new state
        /// is copied to the node's children, and a parent is not updated when one of its children
        /// changes.
        /// </summary>
        private void SetCheckedNode(TreeListNode node)
        {
            CheckState state = (CheckState)node["Check"];
            if (state == CheckState.Indeterminate || state == CheckState.Unchecked)
                state = CheckState.Checked;
            else state = CheckState.Unchecked;
            // BeginUpdate and EndUpdate make the node and its children repaint once.
            this.tlAppProc.FocusedNode = node;
            this.tlAppProc.BeginUpdate();
            node["Check"] = state;
            SetCheckedChildNodes(node, state);
            this.tlAppProc.EndUpdate();
        }

        /// <summary>
        /// Covers direct children only; for a root that means all of its processes in this
        /// two-level tree.
        /// </summary>
        private void SetCheckedChildNodes(TreeListNode node, CheckState check)
        {
            for (int i = 0; i < node.Nodes.Count; i++)
            {
                node.Nodes[i]["Check"] = check;
            }
        }

        /// <summary>
        /// Maps the mode text to the codes that GetPeriodString understands; text with no match is
        /// returned unchanged.
        /// </summary>
        private string GetCollectModeValue()
        {
            switch (cbbCollectMode.Text)
            {
                case "SNMP":
                    return "1";
                case "Agent for windows":
                    return "2";
                case "Telnet":
                    return "3";
                case "Agent for unix":
                    return "4";
                case "SQL查询":
                    return "5";
            }
            return cbbCollectMode.Text;
        }

        /// <summary>
        /// Returns the message for Apply to show; an empty string means no process was selected.
        /// </summary>
        private string Save()
        {

            //////////////////////////////////////////////////////
            //更新监测任务记录
            string regularExpress = "";
            // Assumes cbDetectUnit has a selection, which BindComboBox ensures.
            string pUnit = ((ComboBoxItem)(cbDetectUnit.SelectedItem)).Value;
            string pPeriod = cbDetectPeriod.EditValue.ToString();
            string pMode = GetCollectModeValue();
            // Six fields in the order given by the comment, seconds first; 5 minutes gives "0 0/5
            // * * * ?", 2 hours "0 0 0/2 * * ?", and 3 days "0 0 0 1/3 * ?".
            if (pUnit == "0")//分钟
            {
                regularExpress = "0 0/" + pPeriod + " * * * ?"; //秒 分 时 天日 月 年（每周的第几天0为周日6为周六）
            }
            else if (pUnit == "1")//小时
            {
                regularExpress = "0 0 0/" + pPeriod + " * * ?";
            }
            else if (pUnit == "2")//天
            {
                regularExpress = "0 0 0 1/" + pPeriod + " * ?";
            }

            //修改进程监测表收集设置
            int success = 0, failed = 0;
            // Only second-level nodes are written, and both Checked and Indeterminate children
            // count as selected; roots are used just to reach their children.
            for (int i = 0; i < this.tlAppProc.Nodes.Count; i++)
            {
                for (int j = 0; j < this.tlAppProc.Nodes[i].Nodes.Count; j++)
                {
                    CheckState appState = (CheckState)this.tlAppProc.Nodes[i].Nodes[j]["Check"];
                    if (appState == CheckState.Unchecked) continue;
                    string sql = "";
                    sql += "update conf_app_proc set ";
                    sql += " monitor_period=" + pPeriod + ",";
                    sql += " monitor_unit=" + pUnit + ",";
                    sql += " regular_expression='" + regularExpress + "', ";
                    sql += " collect_mode=" + pMode;
                    // Single quotes in the id are doubled so the id stays a single quoted literal.
                    sql += " where id='" + this.tlAppProc.Nodes[i].Nodes[j].Tag.ToString().Replace("'", "''") + "'";
                    try
                    {
                        // Each update runs on its own, so one failure is counted and the loop
                        // moves on to the next node.
                        DBAgent.ExeNonQuery(sql);
                        success++;
                        //改变树节点的显示
                        string preText = (string)this.tlAppProc.Nodes[i].Nodes[j]["Main"];
                        string pureName;
                        // Drops the old suffix at the last '(' before adding the new one;
                        // "httpd(周期:5分钟 方式:SNMP)" becomes "httpd" plus the new suffix.
                        if (preText.IndexOf("(") < 0)
                        {
                            pureName = preText;
                        }
                        else
                        {
                            pureName= preText.Substring(0, preText.LastIndexOf('('));
                        }                

                        string myNewName = pureName + this.GetPeriodString(pUnit, pPeriod, pMode);
                        this.tlAppProc.Nodes[i].Nodes[j]["Main"] = myNewName;
                    }
                    catch
                    {
                        failed++;
                    }
                }

            }
            // All succeeded: "操作成功！"; some failed: the counts are reported; nothing selected: an
            // empty string.
            string retStr = "";
            if (failed == 0)
            {
                if (success != 0)
                {
                    retStr = "操作成功！";
                }
            }
            else
            {
                retStr = "操作完成，其中共" + success + "条记录更新成功，" + failed + "条记录更新失败。";
            }

            if (success > 0 && (!mModifySuccess))
            {
                mModifySuccess = true;
            }

            return retStr;
        }
        #endregion

        /// <summary>
        /// Rebuilds the period list whenever the unit changes, choosing the entries by matching the
        /// unit's display text.
        /// </summary>
        private void cbDetectUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mModifyFlag = true;
            this.cbDetectPeriod.Properties.Items.Clear();
            int j;
            switch (this.cbDetectUnit.EditValue.ToString())
            {
                case "分钟":
                    // Divisors of 60 except 6 and 12: 1, 2, 3, 4, 5, 10, 15, 20, 30, 60.
                    for (j = 1; j <= 60; j++)
                    {
                        if (60 % j == 0 && j != 6 && j != 12)
                        {
                            this.cbDetectPeriod.Properties.Items.Add(j);
                        }
                    }
                    // Index 4 selects 5 minutes.
                    this.cbDetectPeriod.SelectedIndex = 4;
                    break;
                case "小时":
                    // Divisors of 24: 1, 2, 3, 4, 6, 8, 12, 24; the default is 1.
                    for (j = 1; j <= 24; j++)
                    {
                        if (24 % j == 0)
                        {
                            this.cbDetectPeriod.Properties.Items.Add(j);
                        }
                    }
                    this.cbDetectPeriod.SelectedIndex = 0;
                    break;
                case "天":
                    // Days 1 to 27; the default is 1.
                    for (j = 1; j <= 27; j++)
                    {
                        this.cbDetectPeriod.Properties.Items.Add(j);
                    }
                    this.cbDetectPeriod.SelectedIndex = 0;
                    break;
            }
        }

        private void cbDetectPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            mModifyFlag = true;
        }

        /// <summary>
        /// Saves only if something changed, shows no result message, and always closes.
        /// </summary>
        private void btSubmit_Click(object sender, System.EventArgs e)
        {
            if (mModifyFlag)
            {
                this.Save();
            }

            Close();
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves and shows the result without closing; clearing the flag stops a second click from
        /// writing the same values again.
        /// </summary>
        private void btApply_Click(object sender, System.EventArgs e)
        {
            string retains = "";
            if(mModifyFlag)
            {
                retains = Save();
                if(retains != "")
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show(retains, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                mModifyFlag = false;
            }
        }

        /// <summary>
        /// State image index 0 is for Unchecked, 1 for Checked, and 2 for any other state
        /// (Indeterminate).
        /// </summary>
        private void tlAppProc_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            CheckState check = (CheckState)e.Node["Check"];
            if (check == CheckState.Unchecked) e.NodeImageIndex = 0;
            else
            if (check == CheckState.Checked) e.NodeImageIndex = 1;
            else e.NodeImageIndex = 2;
        }

        /// <summary>
        /// The tree is not editable, so a left click on the state image is the only way to change a
        /// node's selection.
        /// </summary>
        private void tlAppProc_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                TreeListHitInfo hit = this.tlAppProc.CalcHitInfo(new Point(e.X, e.Y));
                if (hit.HitInfoType == HitInfoType.StateImage)
                {
                    mModifyFlag = true;
                    this.SetCheckedNode(hit.Node);
                }
            }
        }

        /// <summary>
        /// Every cell of a configured process is blue and every other cell is black; roots are
        /// always black because their Setted is Unchecked.
        /// </summary>
        private void tlAppProc_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            CheckState check = (CheckState)e.Node["Setted"];
            if (check == CheckState.Unchecked)
            {
                e.Appearance.ForeColor = Color.Black;
            }
            else
            {
                e.Appearance.ForeColor = Color.Blue;
            }
        }

        /// <summary>
        /// Index 0 reloads by application and any other index reloads by server, so switching views
        /// discards the current selections.
        /// </summary>
        private void radioTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
           if (radioTemplate.SelectedIndex == 0)
            {
                InitAppTreeList();
            }
            else
            {
                InitServerTreeList();
            }
        }

        private void FrmAppProcTask_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }

        //窗体释放资源
        protected override void Dispose( bool disposing )
		{
			// The components container holds imageList1, so disposing it releases the state
			// images.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAppProcTask));
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.cbbCollectMode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbCollectMode = new DevExpress.XtraEditors.LabelControl();
            this.btApply = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btSubmit = new DevExpress.XtraEditors.SimpleButton();
            this.cbDetectPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbDetectUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.radioTemplate = new DevExpress.XtraEditors.RadioGroup();
            this.tlAppProc = new DevExpress.XtraTreeList.TreeList();
            this.Main = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Check = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Setted = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Period = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Mode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCollectMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDetectPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDetectUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioTemplate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAppProc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.cbbCollectMode);
            this.panelControl1.Controls.Add(this.lbCollectMode);
            this.panelControl1.Controls.Add(this.btApply);
            this.panelControl1.Controls.Add(this.btCancel);
            this.panelControl1.Controls.Add(this.btSubmit);
            this.panelControl1.Controls.Add(this.cbDetectPeriod);
            this.panelControl1.Controls.Add(this.cbDetectUnit);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 288);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(434, 75);
            this.panelControl1.TabIndex = 0;
            this.panelControl1.Text = "panelControl1";
            // 
            // cbbCollectMode
            // 
            this.cbbCollectMode.EditValue = "SNMP";
            this.cbbCollectMode.Location = new System.Drawing.Point(286, 6);
            this.cbbCollectMode.Name = "cbbCollectMode";
            this.cbbCollectMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbCollectMode.Properties.Items.AddRange(new object[] {
            "SNMP",
            "Agent for windows",
            "Agent for unix",
            "SQL查询",
            "Telnet"});
            this.cbbCollectMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbCollectMode.Size = new System.Drawing.Size(146, 21);
            this.cbbCollectMode.TabIndex = 42;
            // 
            // lbCollectMode
            // 
            this.lbCollectMode.Location = new System.Drawing.Point(227, 9);
            this.lbCollectMode.Name = "lbCollectMode";
            this.lbCollectMode.Size = new System.Drawing.Size(52, 14);
            this.lbCollectMode.TabIndex = 41;
            this.lbCollectMode.Text = "监测方式:";
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(368, 43);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(60, 23);
            this.btApply.TabIndex = 40;
            this.btApply.Text = "应用(&A)";
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(304, 43);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(60, 23);
            this.btCancel.TabIndex = 39;
            this.btCancel.Text = "取消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btSubmit
            // 
            this.btSubmit.Location = new System.Drawing.Point(240, 43);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(60, 23);
            this.btSubmit.TabIndex = 38;
            this.btSubmit.Text = "确定";
            this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
            // 
            // cbDetectPeriod
            // 
            this.cbDetectPeriod.Location = new System.Drawing.Point(64, 6);
            this.cbDetectPeriod.Name = "cbDetectPeriod";
            this.cbDetectPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDetectPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDetectPeriod.Size = new System.Drawing.Size(70, 21);
            this.cbDetectPeriod.TabIndex = 35;
            this.cbDetectPeriod.SelectedIndexChanged += new System.EventHandler(this.cbDetectPeriod_SelectedIndexChanged);
            // 
            // cbDetectUnit
            // 
            this.cbDetectUnit.Location = new System.Drawing.Point(140, 6);
            this.cbDetectUnit.Name = "cbDetectUnit";
            this.cbDetectUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDetectUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDetectUnit.Size = new System.Drawing.Size(70, 21);
            this.cbDetectUnit.TabIndex = 36;
            this.cbDetectUnit.SelectedIndexChanged += new System.EventHandler(this.cbDetectUnit_SelectedIndexChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 9);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 14);
            this.labelControl5.TabIndex = 37;
            this.labelControl5.Text = "监测周期:";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.radioTemplate);
            this.panelControl2.Controls.Add(this.tlAppProc);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(434, 288);
            this.panelControl2.TabIndex = 1;
            this.panelControl2.Text = "panelControl2";
            // 
            // radioTemplate
            // 
            this.radioTemplate.Location = new System.Drawing.Point(2, 3);
            this.radioTemplate.Name = "radioTemplate";
            this.radioTemplate.Properties.Columns = 2;
            this.radioTemplate.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(new decimal(0), "按应用设置"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(new decimal(1), "按设备设置")});
            this.radioTemplate.Size = new System.Drawing.Size(430, 23);
            this.radioTemplate.TabIndex = 9;
            this.radioTemplate.SelectedIndexChanged += new System.EventHandler(this.radioTemplate_SelectedIndexChanged);
            // 
            // tlAppProc
            // 
            this.tlAppProc.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Main,
            this.Check,
            this.Setted,
            this.Period,
            this.Mode});
            this.tlAppProc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlAppProc.Location = new System.Drawing.Point(2, 31);
            this.tlAppProc.Name = "tlAppProc";
            this.tlAppProc.OptionsBehavior.Editable = false;
            this.tlAppProc.OptionsView.ShowColumns = false;
            this.tlAppProc.OptionsView.ShowIndicator = false;
            this.tlAppProc.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.tlAppProc.Size = new System.Drawing.Size(430, 255);
            this.tlAppProc.StateImageList = this.imageList1;
            this.tlAppProc.TabIndex = 0;
            this.tlAppProc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlAppProc_MouseDown);
            this.tlAppProc.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlAppProc_CustomDrawNodeCell);
            this.tlAppProc.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tlAppProc_GetStateImage);
            // 
            // Main
            // 
            this.Main.Caption = "treeListColumn1";
            this.Main.FieldName = "Main";
            this.Main.MinWidth = 27;
            this.Main.Name = "Main";
            this.Main.Visible = true;
            this.Main.VisibleIndex = 0;
            this.Main.Width = 71;
            // 
            // Check
            // 
            this.Check.Caption = "treeListColumn2";
            this.Check.FieldName = "Check";
            this.Check.Name = "Check";
            // 
            // Setted
            // 
            this.Setted.Caption = "treeListColumn2";
            this.Setted.FieldName = "Setted";
            this.Setted.Name = "Setted";
            // 
            // Period
            // 
            this.Period.FieldName = "Period";
            this.Period.Name = "Period";
            // 
            // Mode
            // 
            this.Mode.FieldName = "Mode";
            this.Mode.Name = "Mode";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // FrmAppProcTask
            // 
            this.AcceptButton = this.btSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(434, 363);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAppProcTask";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "进程状态监测设置";
            this.Load += new System.EventHandler(this.FrmAppProcTask_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCollectMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDetectPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDetectUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioTemplate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlAppProc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

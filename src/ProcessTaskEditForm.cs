/*
 * Dialog that creates or edits a process monitoring task: it loads every process into a tree
 * grouped by application or by server, lets the user tick processes through three-state node
 * images, and on OK checks the inputs and the database before saving the task and its process
 * list. The parameterless constructor starts a blank new task, while the other fills the controls
 * from an existing task and ticks its processes. allProcessDic maps each process ID to its current
 * tree node and is where btnOK_Click reads the ticks from, so each regrouping rebuilds it. After a
 * successful OK, callers read the saved result through Task and ProcessIDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using ObvarelCommonSupport;

namespace LorviRo {
	public class ProcessTaskEditForm : XtraForm {
		#region Construct
		/// <summary>
		/// Database agent used by btnOK_Click for the name and process conflict queries.
		/// </summary>
		private IDBAgent accesser = ClsDBAccess.CreateDBAgent();
		/// <summary>
		/// Module name put in front of the success and failure messages.
		/// </summary>
		private string strModelName = "进程状态监测任务";
		/// <summary>
		/// 新增任务
		/// </summary>
		public ProcessTaskEditForm() {
			InitializeComponent();
			comMoniteType.SelectedIndex = 0;
			comPeriod.SelectedIndex = 0;
			comUnit.SelectedIndex = 0;
			InitServerIP();

			ClsCommonFun.InitIcon(this);

			// Processes are loaded sorted by user_label, so they are added to the tree in that
			// order within each group.
			allProcess = Process.FindAll("order by user_label");
			allProcessDic = new Dictionary<string, TreeListNode>();
			// A null task is what makes btnOK_Click take the create path instead of the update
			// path.
			task = null;
			processIDs = null;
			InitProcessNodeByApp(allProcess);
		}

		/// <summary>
		/// 修改任务信息
		/// </summary>
		/// <param name="task">任务对象</param>
		/// <param name="taskObjs">任务包含的进程</param>
		public ProcessTaskEditForm(ProcessTask task,List<ProcessTaskObj> taskObjs) {
			InitializeComponent();

			ClsCommonFun.InitIcon(this);

			allProcess = Process.FindAll("order by user_label");
			allProcessDic = new Dictionary<string, TreeListNode>();
			this.task = task;
			this.processIDs = null;

			//显示任务信息
			txtTaskName.Text = task.TaskName;
			// The unit is set before the period because comUnit_SelectedIndexChanged clears and
			// reloads the period list whenever the unit changes. A period picked first could be
			// wiped out.
			comMoniteType.SelectedIndex = task.CollectMode;
            InitServerIP();
            cbbSeverIp.SelectedItem = task.ServerIp;
			comUnit.SelectedIndex = task.MonitorUnit;
			comPeriod.SelectedItem = task.MonitorPeriod.ToString();

			InitProcessNodeByApp(allProcess);

			// This local list shadows the processIDs field, which stays null until btnOK_Click
			// succeeds. IDs with no matching tree node are skipped by SetSelectedNode.
			List<string> processIDs = new List<string>();
			foreach (ProcessTaskObj taskObj in taskObjs)
                processIDs.Add(taskObj.ProcessID);
			SetSelectedNode(processIDs);
		}

		/// <summary>
		/// Builds the initial application-grouped tree. One parent node is made per distinct
		/// AppObjID, and each process is added under it with image 0, meaning not ticked.
		/// allProcessDic.Add throws if two processes share an ID.
		/// </summary>
		private void InitProcessNodeByApp(List<Process> processList) {
			Dictionary<string, TreeListNode> appIDDic = new Dictionary<string, TreeListNode>();
			foreach (Process process in processList) {
				TreeListNode appNode = null;
				if (appIDDic.ContainsKey(process.AppObjID))
					appNode = appIDDic[process.AppObjID];
				else {
					appNode = treeProcess.AppendNode(process.AppName, null);
					// AppendNode alone does not set the display cell, so column 0 is set
					// explicitly here and for the process node below.
					appNode.SetValue(0, process.AppName);
					appNode.ImageIndex = 0;
					appNode.SelectImageIndex = 0;
					appIDDic.Add(process.AppObjID, appNode);
				}
				TreeListNode processNode = treeProcess.AppendNode(process, appNode);
				processNode.SetValue(0, process);
				// The Process is kept in Tag so that regrouping and btnOK_Click can recover it
				// from the node.
				processNode.Tag = process;
				processNode.ImageIndex = 0;
				processNode.SelectImageIndex = 0;
				allProcessDic.Add(process.ID, processNode);
			}
			treeProcess.ExpandAll();
		}

		/// <summary>
		/// Ticks the nodes of the given process IDs through SetNodeImageIndex, which also updates
		/// their parent nodes. It must run after the tree is built and only on unticked nodes,
		/// because SetNodeImageIndex toggles and would untick a node that is already ticked.
		/// </summary>
		private void SetSelectedNode(List<string> processIDs) {
			if (processIDs == null || processIDs.Count == 0) return;
			if (allProcessDic.Count == 0) return;
			foreach (string processID in processIDs) {
				TreeListNode node = null;
				if (allProcessDic.TryGetValue(processID, out node))
					SetNodeImageIndex(node);
			}
		}

		/// <summary>
		/// Rebuilds the tree grouped by application from the current nodes, carrying each process
		/// node's image over to the new node and replacing allProcessDic, since the old nodes are
		/// gone after Nodes.Clear. The parent images are then worked out in two passes.
		/// </summary>
		private void DisplayGroupByApp() {
			treeProcess.Nodes.Clear();
			Dictionary<string, TreeListNode> appIDDic = new Dictionary<string, TreeListNode>();
			Dictionary<string, TreeListNode> oldTempDic = allProcessDic;
			allProcessDic = new Dictionary<string, TreeListNode>();
			foreach (TreeListNode processNode in oldTempDic.Values) {
				Process process = (Process)processNode.Tag;
				TreeListNode appNode = null;
				if (appIDDic.ContainsKey(process.AppObjID))
					appNode = appIDDic[process.AppObjID];
				else {
					appNode = treeProcess.AppendNode(process.AppName, null);
					appNode.SetValue(0, process.AppName);
					appNode.ImageIndex = 0;
					appNode.SelectImageIndex = 0;
					appIDDic.Add(process.AppObjID, appNode);
				}
				TreeListNode newNode = treeProcess.AppendNode(process, appNode);
				newNode.SetValue(0, process);
				newNode.Tag = process;
				newNode.ImageIndex = processNode.ImageIndex;
				newNode.SelectImageIndex = processNode.SelectImageIndex;
				allProcessDic.Add(process.ID, newNode);
				// First pass: a parent with any ticked or mixed child is provisionally marked 1.
				if (processNode.ImageIndex != 0 && appNode.ImageIndex == 0) {
					appNode.ImageIndex = 1;
					appNode.SelectImageIndex = 1;
				}
			}
			// Second pass: a marked parent becomes 2 unless one of its children is not 2. Example:
			// with three processes of which two are ticked, the parent is first set to 1, then to
			// 2, and goes back to 1 when the unticked child is found.
			foreach (TreeListNode appNode in treeProcess.Nodes) {
				if (appNode.ImageIndex == 0) continue;
				appNode.ImageIndex = 2;
				appNode.SelectImageIndex = 2;
				foreach (TreeListNode processNode in appNode.Nodes) {
					if (processNode.ImageIndex == 2) continue;
					appNode.ImageIndex = 1;
					appNode.SelectImageIndex = 1;
					break;
				}
			}
			treeProcess.ExpandAll();
		}

		/// <summary>
		/// Same rebuild as DisplayGroupByApp, but processes are grouped by ServerID and the parent
		/// nodes are labelled with ServerIP, so two server IDs that share an IP give two parent
		/// nodes with the same label.
		/// </summary>
		private void DisplayGroupByServer() {
			treeProcess.Nodes.Clear();
			Dictionary<string, TreeListNode> serverIDDic = new Dictionary<string, TreeListNode>();
			Dictionary<string, TreeListNode> oldTempDic = allProcessDic;
			allProcessDic = new Dictionary<string, TreeListNode>();
			foreach (TreeListNode processNode in oldTempDic.Values) {
				Process process = (Process)processNode.Tag;
				TreeListNode serverNode = null;
				if (serverIDDic.ContainsKey(process.ServerID))
					serverNode = serverIDDic[process.ServerID];
				else {
					serverNode = treeProcess.AppendNode(process.ServerIP, null);
					serverNode.SetValue(0, process.ServerIP);
					serverNode.ImageIndex = 0;
					serverNode.SelectImageIndex = 0;
					serverIDDic.Add(process.ServerID, serverNode);
				}
				TreeListNode newNode = treeProcess.AppendNode(process, serverNode);
				newNode.SetValue(0, process);
				newNode.Tag = process;
				newNode.ImageIndex = processNode.ImageIndex;
				newNode.SelectImageIndex = processNode.SelectImageIndex;
				allProcessDic.Add(process.ID, newNode);
				if (processNode.ImageIndex != 0 && serverNode.ImageIndex == 0) {
					serverNode.ImageIndex = 1;
					serverNode.SelectImageIndex = 1;
				}
			}
			foreach (TreeListNode serverNode in treeProcess.Nodes) {
				if (serverNode.ImageIndex == 0) continue;
				serverNode.ImageIndex = 2;
				serverNode.SelectImageIndex = 2;
				foreach (TreeListNode processNode in serverNode.Nodes) {
					if (processNode.ImageIndex == 2) continue;
					serverNode.ImageIndex = 1;
					serverNode.SelectImageIndex = 1;
					break;
				}
			}
			treeProcess.ExpandAll();
		}

        /// <summary>
        /// Fills the server IP combo with one entry per row of the IP column. The text style is
        /// switched to Standard, overriding the designer's HideTextEditor, so an address can also
        /// be typed in. btnOK_Click checks it with IsIPv4.
        /// </summary>
        private void InitServerIP()
        {
            cbbSeverIp.Properties.Items.Clear();
            LorviRo.ProcTask.ProcTaskModel ptm = new LorviRo.ProcTask.ProcTaskModel();
            DataTable dt = ptm.GetSeverIP();
            ComboBoxItem item = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new ComboBoxItem();
                item.Text = dt.Rows[i]["IP"].ToString();
                item.Value = dt.Rows[i]["IP"].ToString();
                cbbSeverIp.Properties.Items.Add(item.Text);
            }
            cbbSeverIp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
        }
		#endregion;

		#region 事件处理
		/// <summary>
		/// Index 0 groups by application and any other index groups by server. The tick state
		/// carries over because both rebuild methods copy images from the old nodes.
		/// </summary>
		private void radioDisplayMode_SelectedIndexChanged(object sender, EventArgs e) {
			if (this.radioDisplayMode.SelectedIndex == 0)
				DisplayGroupByApp();
			else
				DisplayGroupByServer();
		}

		private void treeProcess_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				TreeListHitInfo hInfo = treeProcess.CalcHitInfo(new Point(e.X, e.Y));
				// Any left click moves the focus, but the tick only toggles when the click lands
				// on the state image, which uses chkImageList.
				this.treeProcess.FocusedNode = hInfo.Node;
				if (hInfo.HitInfoType == HitInfoType.StateImage) {
					SetNodeImageIndex(this.treeProcess.FocusedNode);
				}
			}
		}

		private void treeProcess_KeyDown(object sender, KeyEventArgs e) {
			if (this.treeProcess.FocusedNode == null)
				return;

			// Space toggles the focused node, the keyboard equivalent of clicking its state image.
			if (e.KeyData == Keys.Space)
				SetNodeImageIndex(this.treeProcess.FocusedNode);
		}

		/// <summary>
		/// Toggles a node's tick, where image 2 means ticked, 0 unticked and 1 a parent with mixed
		/// children. An unticked or mixed node becomes ticked, and a ticked one becomes unticked.
		/// The new state is pushed to all descendants, then each ancestor is recomputed upward.
		/// Example: in a group with A and B both unticked, ticking A leaves the group at 1 because
		/// B is 0. Ticking B then makes the group 2.
		/// </summary>
		private void SetNodeImageIndex(TreeListNode node) {
			if (node.ImageIndex == 0 || node.ImageIndex == 1) {
				node.ImageIndex = 2;
				node.SelectImageIndex = 2;
				SetChildSelected(node, true);
				TreeListNode parentNode = node.ParentNode;
				while (parentNode != null) {
					parentNode.ImageIndex = 2;
					parentNode.SelectImageIndex = 2;
					// An ancestor stays 2 only if none of its children is 0 or 1.
					foreach (TreeListNode childNode in parentNode.Nodes)
						if (childNode.ImageIndex == 0 || childNode.ImageIndex == 1) {
							parentNode.ImageIndex = 1;
							parentNode.SelectImageIndex = 1;
							break;
						}
					parentNode = parentNode.ParentNode;
				}
			} else {
				node.ImageIndex = 0;
				node.SelectImageIndex = 0;
				SetChildSelected(node, false);
				TreeListNode parentNode = node.ParentNode;
				while (parentNode != null) {
					parentNode.ImageIndex = 0;
					parentNode.SelectImageIndex = 0;
					// An ancestor stays 0 only if none of its children is 1 or 2.
					foreach (TreeListNode childNode in parentNode.Nodes)
						if (childNode.ImageIndex == 1 || childNode.ImageIndex == 2) {
							parentNode.ImageIndex = 1;
							parentNode.SelectImageIndex = 1;
							break;
						}
					parentNode = parentNode.ParentNode;
				}
			}
		}

		/// <summary>
		/// Recursively sets every descendant to 2 or 0. This leaves no mixed state below a node
		/// that was just toggled.
		/// </summary>
		private void SetChildSelected(TreeListNode node, bool selected) {
			foreach (TreeListNode childNode in node.Nodes) {
				childNode.ImageIndex = selected ? 2 : 0;
				childNode.SelectImageIndex = selected ? 2 : 0;
				SetChildSelected(childNode, selected);
			}
		}

		/// <summary>
		/// Checks the name, monitoring mode, period, unit and server IP in that order, stopping at
		/// the first failure with a warning. It then builds a ProcessTask whose ID is task_PreText
		/// plus the trimmed name. The task is saved disabled. Exceptions thrown by the database
		/// conflict checks are shown as add or modify failures, and the dialog stays open in that
		/// case.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e) {
			bool isNew = false;
			if (string.IsNullOrEmpty(this.txtTaskName.Text.Trim())) {
				ObvarelMessageBox.Show("任务名称不能为空！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.comMoniteType.SelectedIndex < 0) {
				ObvarelMessageBox.Show("请选择监测方式！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			if (this.comPeriod.SelectedIndex < 0 || this.comUnit.SelectedIndex < 0) {
				ObvarelMessageBox.Show("请选择监测周期！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
            if (!MetarnetRegex.IsIPv4(cbbSeverIp.Text.Trim()))
            {
                ObvarelMessageBox.Show("采集服务器IP地址不合法", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
			try {
				ProcessTask temp = new ProcessTask();
				temp.ID = ProcessTaskForm.task_PreText + this.txtTaskName.Text.Trim();
				temp.TaskName = this.txtTaskName.Text.Trim();
				// The collection expression is derived from the chosen period value and the unit
				// index, and both are also stored as they are.
				temp.RegularExpression = MonitorPeriod.PeriodValueAndUnitToCollectExpress(Convert.ToInt32(this.comPeriod.SelectedItem),this.comUnit.SelectedIndex);
                temp.MonitorPeriod = Convert.ToInt32(this.comPeriod.SelectedItem);
				temp.MonitorUnit = this.comUnit.SelectedIndex;
				temp.CollectMode = this.comMoniteType.SelectedIndex;
				temp.Enabled = false;
                temp.ServerIp = this.cbbSeverIp.Text.Trim();
				if (task == null) {//创建新进程状态任务
					isNew = true;
					temp.State = State.New;
					List<string> processIDs = new List<string>();
					// Only process nodes are in allProcessDic, so group nodes are never collected
					// even when they show as ticked.
					foreach (TreeListNode node in allProcessDic.Values) {
						if (node.ImageIndex != 2) continue;
						Process process = (Process)node.Tag;
						processIDs.Add(process.ID);
                    }
                    if (processIDs.Count == 0)
                    {
                        ObvarelMessageBox.Show("请选择监测进程！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                                
                    }
                    if (processIDs.Count != 0)
                    {
						// A name is refused if a task with the same ID already exists or if it
						// equals the reserved defalutTask ID. The single quotes in values are
						// doubled so they stay inside the SQL literals.
						string sql = "SELECT count(*) FROM conf_process_task WHERE id='" + temp.ID.Replace("'", "''") + "'";
						DataTable data = accesser.ExeQuery(sql);
						if (data.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(data.Rows[0][0]) != 0)
							throw new Exception(" 此任务名称已经分配,请使用其它任务名称");
						if (temp.ID == ProcessTaskForm.defalutTask) { //不能使用预定义的任务名"其他进程"                        
							throw new Exception(" 此任务名称为系统保留名称,请使用其它任务名称");
						}

						// Counts the rows that link any chosen process to a different task,
						// ignoring defalutTask. The IN list starts with processIDs[0], which is
						// safe because an empty list returned earlier. Example: IDs p1 and p2 give
						// IN('p1','p2').
						sql = "SELECT count(*) FROM conf_process_task_obj WHERE task_id<>'" + temp.ID.Replace("'", "''")
							+ "'and task_id<> '"+ProcessTaskForm.defalutTask+"' AND process_id IN('" + processIDs[0].Replace("'", "''") + "'";
						for (int i = 1; i < processIDs.Count; i++)
							sql += ",'" + processIDs[i].Replace("'", "''") + "'";
						sql += ")";

						data = accesser.ExeQuery(sql);
						if (data.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(data.Rows[0][0]) != 0)
							throw new Exception("一个进程不能同时被多个任务监测。");
					}
					// The task row is committed before its process links are saved under the new
					// ID.
					temp.Commit();
					ProcessTaskObj.Save(temp.ID, processIDs);
					this.task = temp;
					this.processIDs = processIDs;					
                    ClsShowSuggestMessage.ShowAddMessage(strModelName, txtTaskName.Text, true);     
					// Setting DialogResult closes the modal dialog, and callers then read Task and
					// ProcessIDs.
					this.DialogResult = DialogResult.OK;
				} else {//更新进程状态任务
					string strID = string.Empty;
					// strID is only set when the name changed. Only then does the new ID need the
					// uniqueness and reserved-name checks.
					if (task.TaskName != this.txtTaskName.Text.Trim()) {
						strID = ProcessTaskForm.task_PreText + this.txtTaskName.Text.Trim();
					}
					List<string> processIDs = new List<string>();
					foreach (TreeListNode node in allProcessDic.Values) {
						if (node.ImageIndex != 2) continue;
						Process process = (Process)node.Tag;
						processIDs.Add(process.ID);
					}
                    if (processIDs.Count == 0)
                    {
                        ObvarelMessageBox.Show("请选择监测进程！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (processIDs.Count != 0)
                    {
						if (!string.IsNullOrEmpty(strID))
						{
							string sql = "SELECT count(*) FROM conf_process_task WHERE id='" + strID.Replace("'", "''") + "'";
							DataTable data = accesser.ExeQuery(sql);
							if (data.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(data.Rows[0][0]) != 0)
								throw new Exception(" 此任务名称已经分配,请使用其它任务名称");
							if (strID == ProcessTaskForm.defalutTask)
							{ //不能使用预定义的任务名"其他进程"                        
								throw new Exception(" 此任务名称为系统保留名称,请使用其它任务名称");
							}
						}
						// The conflict check leaves out the task's current ID, so the processes it
						// already owns do not count as conflicts.
						string tempsql = "SELECT count(*) FROM conf_process_task_obj WHERE task_id<>'" + task.ID.Replace("'", "''")
							+ "'and task_id<> '" + ProcessTaskForm.defalutTask + "' AND process_id IN('" + processIDs[0].Replace("'", "''") + "'";
						for (int i = 1; i < processIDs.Count; i++)
							tempsql += ",'" + processIDs[i].Replace("'", "''") + "'";
						tempsql += ")";

						DataTable tempdata = accesser.ExeQuery(tempsql);
						if (tempdata.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(tempdata.Rows[0][0]) != 0)
							throw new Exception("一个进程不能同时被多个任务监测。");
					}
					// A renamed task goes through Update with the old ID. Otherwise the same ID is
					// committed with State.Updated. The process links are then saved with both the
					// old and the new ID.
					if (task.TaskName != temp.TaskName)
						temp.Update(task.ID);
					else {
						temp.State = State.Updated;
                        temp.Commit();
					}
					ProcessTaskObj.Save(task.ID, processIDs, temp.ID);
					this.task = temp;
					this.processIDs = processIDs;
					ClsShowSuggestMessage.ShowModifyMessage(strModelName, txtTaskName.Text, true);                  
					this.DialogResult = DialogResult.OK;
				}
			} catch (Exception ex) {
				// isNew is set only on the create path, so it decides which failure text is shown.
				if (isNew == true)
				{
					ObvarelMessageBox.Show(strModelName + " " + this.txtTaskName.Text + " 添加失败!\r\n" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					ObvarelMessageBox.Show(strModelName + " " + this.txtTaskName.Text + " 修改失败!\r\n" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		#endregion

		#region 重要属性
		/// <summary>
		/// 新增/修改后的任务对象
		/// </summary>
		[Browsable(false)]
		public ProcessTask Task {
			// For a new task this is null until OK succeeds. For an edit it is the original task
			// until then.
			get {
				return task;
			}
		}
		/// <summary>
		/// 新增/修改后的任务包含的进程列表
		/// </summary>
		[Browsable(false)]
		public List<string> ProcessIDs {
			// This is null until btnOK_Click succeeds, including when the form is opened to edit
			// an existing task.
			get {
				return processIDs;
			}
		}
		#endregion
		#region 变量
		private List<Process> allProcess;
		/// <summary>
		/// Keyed by process ID and pointing at the node in the current tree. It is replaced each
		/// time the tree is regrouped.
		/// </summary>
		private Dictionary<string, TreeListNode> allProcessDic;
		private ProcessTask task;
		private List<string> processIDs;

        /// <summary>
        /// Reloads the period choices for the selected unit text: minutes, hours or days, each with
        /// its own list. For example, "小时" offers 1, 2, 3, 4, 6, 8 and 12. Any other text leaves
        /// the list empty.
        /// </summary>
        private void comUnit_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.comPeriod.Properties.Items.Clear();
            string unitname = comUnit.Text;
            switch (unitname)
            {
                case "分钟":
                    this.comPeriod.Properties.Items.AddRange(new object[] {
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
                    this.comPeriod.Properties.Items.AddRange(new object[] {
										"1",
										"2",
										"3",
										"4",
										"6",
                                        "8",
                                        "12"});
                    break;
                case "天":
                    this.comPeriod.Properties.Items.AddRange(new object[] {
										"1",
										"2",
										"3",
										"5",
                                        "10",
                                        "15",
                                        "30"});
                    break;
            }
        }
		#endregion

		#region 数据展示控件
		private GroupControl grpTaskDetails;
		private LabelControl lblTaskName;
		private ComboBoxEdit comUnit;
		private ComboBoxEdit comPeriod;
		private ComboBoxEdit comMoniteType;
		private TextEdit txtTaskName;
		private LabelControl lblMoniteType;
		private LabelControl lblMonitePeriod;
		private PanelControl pnlContainer;
		private GroupControl grpProcessList;
		private SimpleButton btnCancel;
		private SimpleButton btnOK;
        private RadioGroup radioDisplayMode;
        /// <summary>
        /// Uses chkImageList as both its state and select images, so the image index of a node is
        /// its tick state.
        /// </summary>
        private TreeList treeProcess;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeColProcess;
        private ImageList chkImageList;
        private LabelControl labelControl1;
        private ComboBoxEdit cbbSeverIp;
        #endregion
        #region Dispose

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, which owns chkImageList, before the base form
        /// is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessTaskEditForm));
            this.grpTaskDetails = new DevExpress.XtraEditors.GroupControl();
            this.cbbSeverIp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.grpProcessList = new DevExpress.XtraEditors.GroupControl();
            this.treeProcess = new DevExpress.XtraTreeList.TreeList();
            this.treeColProcess = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkImageList = new System.Windows.Forms.ImageList(this.components);
            this.radioDisplayMode = new DevExpress.XtraEditors.RadioGroup();
            this.comUnit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comPeriod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comMoniteType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtTaskName = new DevExpress.XtraEditors.TextEdit();
            this.lblMoniteType = new DevExpress.XtraEditors.LabelControl();
            this.lblMonitePeriod = new DevExpress.XtraEditors.LabelControl();
            this.lblTaskName = new DevExpress.XtraEditors.LabelControl();
            this.pnlContainer = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDetails)).BeginInit();
            this.grpTaskDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProcessList)).BeginInit();
            this.grpProcessList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDisplayMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comUnit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMoniteType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).BeginInit();
            this.pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTaskDetails
            // 
            this.grpTaskDetails.Controls.Add(this.cbbSeverIp);
            this.grpTaskDetails.Controls.Add(this.labelControl1);
            this.grpTaskDetails.Controls.Add(this.lblMoniteType);
            this.grpTaskDetails.Controls.Add(this.comMoniteType);
            this.grpTaskDetails.Controls.Add(this.grpProcessList);
            this.grpTaskDetails.Controls.Add(this.comUnit);
            this.grpTaskDetails.Controls.Add(this.comPeriod);
            this.grpTaskDetails.Controls.Add(this.txtTaskName);
            this.grpTaskDetails.Controls.Add(this.lblMonitePeriod);
            this.grpTaskDetails.Controls.Add(this.lblTaskName);
            this.grpTaskDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpTaskDetails.Location = new System.Drawing.Point(0, 0);
            this.grpTaskDetails.Name = "grpTaskDetails";
            this.grpTaskDetails.Size = new System.Drawing.Size(437, 401);
            this.grpTaskDetails.TabIndex = 0;
            this.grpTaskDetails.Text = "详细信息";
            // 
            // cbbSeverIp
            // 
            this.cbbSeverIp.Location = new System.Drawing.Point(292, 27);
            this.cbbSeverIp.Name = "cbbSeverIp";
            this.cbbSeverIp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbbSeverIp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbbSeverIp.Size = new System.Drawing.Size(135, 21);
            this.cbbSeverIp.TabIndex = 18;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(212, 30);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 14);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "采集服务器IP:";
            // 
            // grpProcessList
            // 
            this.grpProcessList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpProcessList.Controls.Add(this.treeProcess);
            this.grpProcessList.Controls.Add(this.radioDisplayMode);
            this.grpProcessList.Location = new System.Drawing.Point(8, 82);
            this.grpProcessList.Name = "grpProcessList";
            this.grpProcessList.Size = new System.Drawing.Size(420, 312);
            this.grpProcessList.TabIndex = 9;
            this.grpProcessList.Text = "进程列表";
            // 
            // treeProcess
            // 
            this.treeProcess.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeColProcess});
            this.treeProcess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeProcess.Location = new System.Drawing.Point(2, 47);
            this.treeProcess.Name = "treeProcess";
            this.treeProcess.OptionsBehavior.Editable = false;
            this.treeProcess.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeProcess.OptionsView.ShowColumns = false;
            this.treeProcess.OptionsView.ShowIndicator = false;
            this.treeProcess.SelectImageList = this.chkImageList;
            this.treeProcess.Size = new System.Drawing.Size(416, 263);
            this.treeProcess.StateImageList = this.chkImageList;
            this.treeProcess.TabIndex = 1;
            this.treeProcess.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeProcess_MouseDown);
            this.treeProcess.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeProcess_KeyDown);
            // 
            // treeColProcess
            // 
            this.treeColProcess.Caption = "进程";
            this.treeColProcess.FieldName = "Process";
            this.treeColProcess.MinWidth = 43;
            this.treeColProcess.Name = "treeColProcess";
            this.treeColProcess.OptionsColumn.AllowEdit = false;
            this.treeColProcess.OptionsColumn.AllowMove = false;
            this.treeColProcess.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeColProcess.OptionsColumn.AllowSort = false;
            this.treeColProcess.OptionsColumn.ShowInCustomizationForm = false;
            this.treeColProcess.Visible = true;
            this.treeColProcess.VisibleIndex = 0;
            // 
            // chkImageList
            // 
            this.chkImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("chkImageList.ImageStream")));
            this.chkImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.chkImageList.Images.SetKeyName(0, "");
            this.chkImageList.Images.SetKeyName(1, "");
            this.chkImageList.Images.SetKeyName(2, "");
            // 
            // radioDisplayMode
            // 
            this.radioDisplayMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioDisplayMode.EditValue = 0;
            this.radioDisplayMode.Location = new System.Drawing.Point(2, 21);
            this.radioDisplayMode.Name = "radioDisplayMode";
            this.radioDisplayMode.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioDisplayMode.Properties.Appearance.Options.UseBackColor = true;
            this.radioDisplayMode.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "按应用显示"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "按设备显示")});
            this.radioDisplayMode.Size = new System.Drawing.Size(416, 26);
            this.radioDisplayMode.TabIndex = 0;
            this.radioDisplayMode.SelectedIndexChanged += new System.EventHandler(this.radioDisplayMode_SelectedIndexChanged);
            // 
            // comUnit
            // 
            this.comUnit.EditValue = "";
            this.comUnit.Location = new System.Drawing.Point(136, 56);
            this.comUnit.Name = "comUnit";
            this.comUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comUnit.Properties.Items.AddRange(new object[] {
            "分钟",
            "小时",
            "天"});
            this.comUnit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comUnit.Size = new System.Drawing.Size(68, 21);
            this.comUnit.TabIndex = 8;
            this.comUnit.SelectedIndexChanged += new System.EventHandler(this.comUnit_SelectedIndexChanged);
            // 
            // comPeriod
            // 
            this.comPeriod.EditValue = "";
            this.comPeriod.Location = new System.Drawing.Point(70, 56);
            this.comPeriod.Name = "comPeriod";
            this.comPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comPeriod.Properties.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "10",
            "15",
            "20",
            "30",
            "60"});
            this.comPeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comPeriod.Size = new System.Drawing.Size(60, 21);
            this.comPeriod.TabIndex = 7;
            // 
            // comMoniteType
            // 
            this.comMoniteType.EditValue = "";
            this.comMoniteType.Location = new System.Drawing.Point(287, 56);
            this.comMoniteType.Name = "comMoniteType";
            this.comMoniteType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comMoniteType.Properties.Items.AddRange(new object[] {
            "SNMP",
            "Agent",
            "Telnet",
            "JMX",
            "SQL",
            "Http"});
            this.comMoniteType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comMoniteType.Size = new System.Drawing.Size(135, 21);
            this.comMoniteType.TabIndex = 6;
            this.comMoniteType.Visible = false;
            // 
            // txtTaskName
            // 
            this.txtTaskName.Location = new System.Drawing.Point(70, 27);
            this.txtTaskName.Name = "txtTaskName";
            this.txtTaskName.Size = new System.Drawing.Size(135, 21);
            this.txtTaskName.TabIndex = 5;
            // 
            // lblMoniteType
            // 
            this.lblMoniteType.Location = new System.Drawing.Point(227, 59);
            this.lblMoniteType.Name = "lblMoniteType";
            this.lblMoniteType.Size = new System.Drawing.Size(60, 14);
            this.lblMoniteType.TabIndex = 4;
            this.lblMoniteType.Text = "监测方式：";
            this.lblMoniteType.Visible = false;
            // 
            // lblMonitePeriod
            // 
            this.lblMonitePeriod.Location = new System.Drawing.Point(9, 59);
            this.lblMonitePeriod.Name = "lblMonitePeriod";
            this.lblMonitePeriod.Size = new System.Drawing.Size(60, 14);
            this.lblMonitePeriod.TabIndex = 3;
            this.lblMonitePeriod.Text = "监测周期：";
            // 
            // lblTaskName
            // 
            this.lblTaskName.Location = new System.Drawing.Point(9, 30);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(60, 14);
            this.lblTaskName.TabIndex = 0;
            this.lblTaskName.Text = "任务名称：";
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlContainer.Controls.Add(this.btnCancel);
            this.pnlContainer.Controls.Add(this.btnOK);
            this.pnlContainer.Controls.Add(this.grpTaskDetails);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(437, 437);
            this.pnlContainer.TabIndex = 1;
            this.pnlContainer.Text = "panelControl1";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(350, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(269, 406);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ProcessTaskEditForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(437, 437);
            this.Controls.Add(this.pnlContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessTaskEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ProcessTaskEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDetails)).EndInit();
            this.grpTaskDetails.ResumeLayout(false);
            this.grpTaskDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSeverIp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpProcessList)).EndInit();
            this.grpProcessList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioDisplayMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comUnit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comPeriod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comMoniteType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContainer)).EndInit();
            this.pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

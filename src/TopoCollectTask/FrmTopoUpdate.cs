/*
 * Backs a dialog that creates or edits a topology discovery task and writes it through
 * TopoUpdateTask. The parameterless constructor prepares a blank form, while the entry constructor
 * also copies a stored TopoUpdateEntry into the controls, decoding packed strings such as the IP
 * scope, collector type code and start time. While the dialog is open, IP ranges live in the dtIP
 * table and the discovery scope in the treeListType popup, whose choice becomes popupdicType's
 * text. On OK the form validates, rebuilds the entry from the controls, derives its start time and
 * Quartz expression, and saves it; strError carries the first validation failure to the message
 * box.
 */
using System;
using System.Drawing;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using ObvarelCommonSupport;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LorviRo.TopoCollectTask
{
	public partial class FrmTopoUpdate : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// The entry being edited; an empty ID marks a new task in btnOK_Click, and
		/// OnAddTopoCollectTask replaces it with a freshly numbered entry.
		/// </summary>
		private TopoUpdateEntry topoUpdateEntry;
		private TopoUpdateTask topoUpdateTask;
		/// <summary>
		/// Backing field for dbAgent; the agent is created on first use and then reused for every
		/// query this form runs.
		/// </summary>
		private ObvarelCommonSupport.IDBAgent _z_aOraAgent = null;
		protected ObvarelCommonSupport.IDBAgent dbAgent
		{
			get
			{
				if (_z_aOraAgent == null)
					_z_aOraAgent = ClsDBAccess.CreateDBAgent();
				return _z_aOraAgent;
			}
		}
		private System.Windows.Forms.UserControl uc = null;
		private string strModelName = "资源发现任务";
		/// <summary>
		/// Last error text set by the validation and lookup methods; btnOK_Click shows it when a
		/// check returns false.
		/// </summary>
		private string strError = "";
		/// <summary>
		/// Working copy of the IP ranges with raw startIP/endIP columns; the grid is bound to a
		/// converted copy, so edits go to this table and the grid is rebound afterwards.
		/// </summary>
		private DataTable dtIP = new DataTable();

		public FrmTopoUpdate()
		{
			topoUpdateEntry = new TopoUpdateEntry();
			InitializeComponent();
			// An empty ContextMenu on each editor replaces the editor's default right-click menu.
			communityString.ContextMenu = new System.Windows.Forms.ContextMenu();
			meRemark.ContextMenu = new System.Windows.Forms.ContextMenu();
			txtRootIP.ContextMenu = new System.Windows.Forms.ContextMenu();
			txtTaskName.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbDiscoveryType.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbDiscoveryWay.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbRunType.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbServerList.ContextMenu = new System.Windows.Forms.ContextMenu();
			// OnInit must run before InitCmbDept and before any stored values are loaded, because
			// it adds the dtIP columns and fills the combo lists those later steps select from.
			OnInit();
			InitCmbDept();
		}

		#region 方法
		/// <summary>
		/// 初始化
		/// </summary>
		private void OnInit()
		{
			// The columns are added once here; GetDataSource builds tables with the same two names
			// so dtIP can be swapped for its result.
			dtIP.Columns.Add("startIP");
			dtIP.Columns.Add("endIP");
			// Starts collapsed: these size and button positions match the hidden-options layout in
			// btnHighOptions_Click and override the positions set in InitializeComponent.
			this.Size = new Size(463, 473);
			pnHighOptions.Visible = false;
			btnOK.Location = new Point(282, 420);
			btnCancel.Location = new Point(374, 420);

			cmbServerList.Properties.Items.Clear();
			cmbDiscoveryWay.Properties.Items.Clear();
			cmbDiscoveryType.Properties.Items.Clear();

			InitcmbServerList();
			InitTreeType();
			CommonItem item = null;
			// The run-type items carry Values 1 to 3, but the task stores the selected index (0 to
			// 2) as RunType, so the Values are not what gets saved.
			item = new CommonItem(); item.Text = "SNMP"; item.Value = "1"; cmbDiscoveryWay.Properties.Items.Add(item);
			item = new CommonItem(); item.Text = "每日一次"; item.Value = "1"; cmbRunType.Properties.Items.Add(item);
			item = new CommonItem(); item.Text = "每周一次"; item.Value = "2"; cmbRunType.Properties.Items.Add(item);
			item = new CommonItem(); item.Text = "每月一次"; item.Value = "3"; cmbRunType.Properties.Items.Add(item);
			if (cmbServerList.Properties.Items.Count > 0)
			{
				cmbServerList.SelectedIndex = 0;
			}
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
				// Selecting an index fires cmbRunType's SelectedIndexChanged, so cmbDate is set up
				// for the daily mode here.
				cmbRunType.SelectedIndex = 0;
			}
			chkAutoAdd.Checked = true;
			chkAutoUpdate.Checked = true;
			chkIsPing.Checked = true;
			// Defaults for a new task; the entry constructor overwrites them from the stored task.
			chkProperty.Checked = true;

		}
		private void InitTreeType()
		{
			TreeListNode discoveryTypeNode;
			TreeListNode discoveryTypeNode1;
			TreeListNode discoveryTypeNode21;

			TreeListNode discoveryTypeNode22;
			//添加节点
			discoveryTypeNode = treeListType.AppendNode(new object[] { "二层发现", CheckState.Unchecked }, -1);
			discoveryTypeNode.StateImageIndex = 0;
			discoveryTypeNode1 = treeListType.AppendNode(new object[] { "三层发现", CheckState.Unchecked }, -1);
			discoveryTypeNode1.StateImageIndex = 0;
			// The two layer-3 children are radios under the layer-3 node, so they start with the
			// unselected radio image.
			discoveryTypeNode21 = treeListType.AppendNode(new object[] { "路由表", CheckState.Unchecked }, discoveryTypeNode1);
			discoveryTypeNode21.StateImageIndex = 2;
			discoveryTypeNode22 = treeListType.AppendNode(new object[] { "OSPF", CheckState.Unchecked }, discoveryTypeNode1);
			discoveryTypeNode22.StateImageIndex = 2;
			discoveryTypeNode1.Expanded = true;
		}

		/// <summary>
		/// Fills the server combo from the IP column returned by GetSeverIP, using the IP as both
		/// text and value; the combo still allows typing, which validation then checks as IPv4.
		/// </summary>
		private void InitcmbServerList()
		{
			cmbServerList.Properties.Items.Clear();
			TopoUpdateTask clt = new TopoUpdateTask();
			DataTable dt = clt.GetSeverIP();
			ComboBoxItem cboItem;
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				cboItem = new ComboBoxItem();
				cboItem.Text = dt.Rows[i]["IP"].ToString();
				cboItem.Value = dt.Rows[i]["IP"].ToString();
				cmbServerList.Properties.Items.Add(cboItem);
			}
		}

		/// <summary>
		/// 初始化方法
		/// </summary>
		/// <param name="topoUpdateEntry"></param>
		public FrmTopoUpdate(TopoUpdateEntry topoUpdateEntry)
		{
			this.topoUpdateEntry = topoUpdateEntry;
			InitializeComponent();
			communityString.ContextMenu = new System.Windows.Forms.ContextMenu();
			meRemark.ContextMenu = new System.Windows.Forms.ContextMenu();
			txtRootIP.ContextMenu = new System.Windows.Forms.ContextMenu();
			txtTaskName.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbDiscoveryType.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbDiscoveryWay.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbRunType.ContextMenu = new System.Windows.Forms.ContextMenu();
			cmbServerList.ContextMenu = new System.Windows.Forms.ContextMenu();
			OnInit();
			InitCmbDept();

			this.txtTaskName.Text = topoUpdateEntry.Name;
			// The grid receives a converted table while dtIP gets its own parse of the same IP
			// scope string, so both start with the same rows.
			this.grdCtrIP.DataSource = ObvarelIPAddress.ConvertTable(GetDataSource(topoUpdateEntry.IPScope), new string[] { "startIP", "endIP" });
			dtIP = GetDataSource(topoUpdateEntry.IPScope);
			this.communityString.Text = topoUpdateEntry.Community;
			this.meRemark.Text = topoUpdateEntry.Remark;
			// The stored collector code (for example L21#L31) is turned into display text, which
			// then drives InitTreeList to tick the matching tree nodes.
			this.popupdicType.Text = tranDb2Str(topoUpdateEntry.CollectorType);
			ToolTip tool = new ToolTip();
			tool.SetToolTip(popupdicType, popupdicType.Text);
			InitTreeList(popupdicType.Text);
			// Layer-2-only discovery does not use a seed IP, so the field is cleared and disabled;
			// any other scope shows the stored seed IP.
			if (popupdicType.Text == "二层发现")
			{
				this.txtRootIP.Text = "";
				this.txtRootIP.Enabled = false;
			}
			else
			{
				txtRootIP.Enabled = true;
				this.txtRootIP.Text = topoUpdateEntry.RootIP;
			}
			this.cmbDiscoveryWay.SelectedIndex = transS2I(topoUpdateEntry.CollectorWay, this.cmbDiscoveryWay);
			this.cmbServerList.Text = topoUpdateEntry.ServerID;

			// RunType is stored as the combo index; setting it fires InitCmbData, which must fill
			// cmbDate before SetCmbDateAndTime writes the weekday or day text into it.
			this.cmbRunType.SelectedIndex = Convert.ToInt32(topoUpdateEntry.RunType);
			this.chkIsPing.Checked = tranS2B(topoUpdateEntry.IsPing);
			this.chkAutoAdd.Checked = topoUpdateEntry.AutoAdd;
			this.chkAutoUpdate.Checked = topoUpdateEntry.AutoModify;
			this.chkAutoDelete.Checked = topoUpdateEntry.AutoDelete;
			SetProperty(topoUpdateEntry.defaultProperty);
			cmbDept.ToolTip = cmbDept.Text;
			SetCmbDateAndTime();
		}

		#region 属性
		/// <summary>
		/// 资源发现任务ID
		/// </summary>
		public string TaskSerial
		{
			// Returns the current entry's ID; after a successful add this is the newly generated
			// serial.
			get
			{
				return this.topoUpdateEntry.ID;
			}
		}
		#endregion

		/// <summary>
		/// Looks up a server IP by ID in topo_collector_server and returns the first row's ip; any
		/// exception, including an empty result, yields an empty string and sets strError.
		/// </summary>
		private string transID2IP(string ID)
		{
			try
			{
				//查询条件
				string ip;
				string strSqlSelect = "SELECT ip ";
				strSqlSelect += "FROM  topo_collector_server ";
				strSqlSelect += "WHERE id = " + ID + " ";

				DataTable dtWholetask = this.dbAgent.ExeQuery(strSqlSelect);
				ip = dtWholetask.Rows[0]["ip"].ToString();
				return ip;
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				this.strError = "获取任务列表时出现错误！";
				return "";
			}
		}
		/// <summary>
		/// 添加任务时的任务验证
		/// </summary>
		/// <returns></returns>
		private bool OnCheckAddTopoCollectTask()
		{
			// The trimmed name is compared exactly against every stored task name; any match, or
			// any exception, stops the add before the shared checks run.
			try
			{
				string taskName = this.txtTaskName.Text.Trim();
				string strSql = "SELECT task_name FROM topo_collector_task";
				DataTable dt = this.dbAgent.ExeQuery(strSql);
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					if (dt.Rows[i]["task_name"].ToString() == taskName)
					{
						this.strError = "资源发现任务名称重复，请重新输入!";
						return false;
					}
				}
				return OnCommonCheckTopoCollectTask();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				return false;
			}
		}
		/// <summary>
		/// 修改任务时任务验证
		/// </summary>
		/// <returns></returns>
		private bool OnCheckModifyTopoCollectTask()
		{
			try
			{
				string strSql = "SELECT task_name FROM topo_collector_task";
				// Single quotes are doubled so names containing them stay inside the SQL literal.
				strSql += " WHERE task_name = '" + this.txtTaskName.Text.Trim().Replace("'", "''") + "' ";
				// Rows for the task being edited are excluded, so keeping the same name is not
				// reported as a duplicate.
				strSql += " AND task_id <> '" + (this.topoUpdateEntry.ID ?? "").Replace("'", "''") + "'";
				DataTable dt = this.dbAgent.ExeQuery(strSql);
				if (dt.Rows.Count > 0)
				{
					this.strError = "资源发现任务名称重复，请重新输入！";
					return false;
				}
				return OnCommonCheckTopoCollectTask();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				return false;
			}
		}
		/// <summary>
		/// 添加修改时共有验证
		/// </summary>
		/// <returns></returns>
		private bool OnCommonCheckTopoCollectTask()
		{
			// Checks run in a fixed order and the first failure wins: name, scope, server text,
			// server IPv4 format, then scope-specific fields and the community string.
			strError = "";
			if (this.txtTaskName.Text.Trim().Equals(""))
			{
				this.strError = "资源发现任务名称不能为空！";
				return false;
			}
			else if (this.popupdicType.Text.Equals(""))
			{
				this.strError = "请选择发现范围！";
				return false;
			}
			else if (this.cmbServerList.Text.Trim().Equals(""))
			{
				this.strError = "请选择或输入发现服务器！";
				return false;
			}
			else if (!MetarnetRegex.IsIPv4(this.cmbServerList.Text))
			{
				this.strError = "输入的发现服务器IP地址不正确，请重新输入！";
				return false;
			}
			else
			{
				// Any scope other than pure layer-2, including the combined ones, needs a valid
				// seed IP; every scope needs at least one IP range, which also lets GetIPScope
				// rely on a non-empty dtIP.
				if (!this.popupdicType.Text.Equals("二层发现"))
				{
					if (!MetarnetRegex.IsIPv4(txtRootIP.Text))
					{
						strError = "输入的种子IP地址不正确，请重新输入！";
						return false;
					}
					if (dtIP.Rows.Count == 0)
					{
						strError = "资源发现的IP段为空，请重新输入！";
						return false;
					}
				}
				else if (this.popupdicType.Text.Equals("二层发现"))
				{
					if (dtIP.Rows.Count == 0)
					{
						strError = "资源发现的IP段为空，请重新输入！";
						return false;
					}
				}
				if (this.communityString.Text.Trim().Equals(""))
				{
					this.strError = "Community串不能为空！";
					return false;
				}
				return true;
			}
		}
		/// <summary>
		/// 添加资源发现任务
		/// </summary>
		private void OnAddTopoCollectTask()
		{
			// A new entry with a generated serial replaces the blank one, so TaskSerial reports
			// the saved task's ID afterwards.
			this.topoUpdateEntry = new TopoUpdateEntry(ClsCommonFun.GetSerialNum());
			this.topoUpdateEntry.Name = this.txtTaskName.Text;
			try
			{
				this.topoUpdateEntry.ServerID = this.cmbServerList.Text;
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			this.topoUpdateEntry.CollectorType = tranStr2Db(this.popupdicType.Text);
			this.topoUpdateEntry.RootIP = this.txtRootIP.Text;
			this.topoUpdateEntry.IPScope = GetIPScope();
			this.topoUpdateEntry.CollectorWay = (this.cmbDiscoveryWay.SelectedItem as CommonItem).Value;
			// RunType has to be assigned before GetStartTime and ConvertTimeToQuartz, since both
			// read it from topoUpdateEntry to choose the time format.
			this.topoUpdateEntry.RunType = this.cmbRunType.SelectedIndex.ToString();
			this.topoUpdateEntry.IsEnable = false;
			this.topoUpdateEntry.IsRunning = false;
			this.topoUpdateEntry.Remark = this.meRemark.Text;
			this.topoUpdateEntry.AutoAdd = this.chkAutoAdd.Checked;
			this.topoUpdateEntry.AutoModify = this.chkAutoUpdate.Checked;
			this.topoUpdateEntry.AutoDelete = this.chkAutoDelete.Checked;
			this.topoUpdateEntry.IsPing = this.tranB2S(this.chkIsPing.Checked);
			this.topoUpdateEntry.Community = this.communityString.Text;
			this.topoUpdateEntry.StartTime = GetStartTime();
			// Computed after StartTime is set, because ConvertTimeToQuartz splits that string.
			this.topoUpdateEntry.Quartz = ConvertTimeToQuartz(topoUpdateEntry);
			this.topoUpdateEntry.defaultProperty = GetProperty();
			this.topoUpdateTask = new TopoUpdateTask();
			if (this.topoUpdateTask.AddTopoUpdateEntry(this.topoUpdateEntry))
			{
				// The dialog closes either way, returning OK on success and Cancel on failure.
				ClsShowSuggestMessage.ShowAddMessage(this.strModelName, (this.txtTaskName.Text), true);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				ClsShowSuggestMessage.ShowAddMessage(this.strModelName, (this.txtTaskName.Text), false);
				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}
		/// <summary>
		/// 修改资源发现任务
		/// </summary>
		private void OnModifyTopoCollectTask()
		{
			this.topoUpdateEntry.Name = this.txtTaskName.Text;
			try
			{
				this.topoUpdateEntry.ServerID = this.cmbServerList.Text;
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
			this.topoUpdateEntry.CollectorType = tranStr2Db(this.popupdicType.Text);
			this.topoUpdateEntry.RootIP = this.txtRootIP.Text;
			this.topoUpdateEntry.IPScope = GetIPScope();
			// dtIP is rebuilt from the scope string just packed, so it holds the same ranges in
			// parsed form.
			dtIP = GetDataSource(this.topoUpdateEntry.IPScope);
			this.topoUpdateEntry.CollectorWay = (this.cmbDiscoveryWay.SelectedItem as CommonItem).Value;
			this.topoUpdateEntry.RunType = this.cmbRunType.SelectedIndex.ToString();
			this.topoUpdateEntry.IsEnable = false;
			this.topoUpdateEntry.Remark = this.meRemark.Text;
			this.topoUpdateEntry.AutoAdd = this.chkAutoAdd.Checked;
			this.topoUpdateEntry.AutoModify = this.chkAutoUpdate.Checked;
			this.topoUpdateEntry.AutoDelete = this.chkAutoDelete.Checked;
			this.topoUpdateEntry.IsPing = this.tranB2S(this.chkIsPing.Checked);
			this.topoUpdateEntry.Community = this.communityString.Text;
			this.topoUpdateEntry.StartTime = GetStartTime();
			this.topoUpdateEntry.Quartz = ConvertTimeToQuartz(topoUpdateEntry);
			this.topoUpdateEntry.defaultProperty = GetProperty();
			this.topoUpdateTask = new TopoUpdateTask();
			// On failure the result is set to Cancel without calling Close.
			if (this.topoUpdateTask.UpdateTopoUpdateEntry(this.topoUpdateEntry))
			{
				ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, (this.txtTaskName.Text), true);
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			else
			{
				ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, (this.txtTaskName.Text), false);
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// 读取发现类型列表
		/// </summary>
		/// <returns></returns>
		private DataTable GetPartList(string partName)
		{
			// Maps a logical part name to its table and column; an unknown name leaves the table
			// name empty and the query built from it. Returns null after any query error and sets
			// strError.
			string strTable = "";
			switch (partName)
			{
				case "ServerID":
					strTable = "topo_collector_server";
					partName = "ip";
					break;
				case "CollectorType":
					strTable = "topo_collector_type";
					partName = "name";
					break;
				case "CollectorWay":
					strTable = "topo_collector_way";
					partName = "name";
					break;
				default:
					break;
			}
			try
			{
				string strSqlSelect = "SELECT id, " + partName + " ";
				strSqlSelect = strSqlSelect + "FROM " + strTable + " ";
				DataTable dt = this.dbAgent.ExeQuery(strSqlSelect);
				return dt;
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				this.strError = "获取任务列表时出现错误！";
				return null;
			}
		}
		#endregion

		#region 事件部分

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// An empty ID means the form was opened without a stored entry, so the add path with a
			// full duplicate-name scan is used; otherwise the edit path excludes the task's own
			// row.
			if (topoUpdateEntry.ID == "")
			{
				if (!this.OnCheckAddTopoCollectTask())
				{
					ObvarelMessageBox.Show(this.strError, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					this.OnAddTopoCollectTask();
				}
			}
			else
			{
				if (!this.OnCheckModifyTopoCollectTask())
				{
					ObvarelMessageBox.Show(this.strError, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					this.OnModifyTopoCollectTask();
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		/// <summary>
		/// Returns the index of the first CommonItem whose Value equals the given string, or -1
		/// when none matches, which leaves the combo without a selection.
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

		private void cmbRunType_Properties_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Guards against a cleared selection, since InitCmbData reads SelectedItem's Text.
			if (cmbRunType.SelectedIndex == -1)
			{
				return;
			}
			InitCmbData();
		}
		/// <summary>
		/// Rebuilds cmbDate for the chosen frequency: weekly lists seven weekday names, monthly
		/// lists days 1 to 31 with the day suffix, and daily clears and disables the date controls.
		/// </summary>
		private void InitCmbData()
		{
			cmbDate.Properties.Items.Clear();
			if ((this.cmbRunType.SelectedItem as CommonItem).Text == "每周一次")
			{
				this.cmbDate.Enabled = true;
				this.lbDate.Enabled = true;
				this.lbDate.Text = "星期:";
				string[] strWeek = new string[] { "一", "二", "三", "四", "五", "六", "日" };
				for (int j = 0; j < 7; j++)
				{
					this.cmbDate.Properties.Items.Add(strWeek[j]);
				}
				this.cmbDate.SelectedIndex = 0;
			}
			if ((this.cmbRunType.SelectedItem as CommonItem).Text == "每月一次")
			{
				this.cmbDate.Enabled = true;
				this.lbDate.Enabled = true;
				this.lbDate.Text = "日期:";

				for (int i = 1; i <= 31; i++)
				{
					this.cmbDate.Properties.Items.Add("" + i + "日");
				}
				this.cmbDate.SelectedIndex = 0;
			}
			if ((this.cmbRunType.SelectedItem as CommonItem).Text == "每日一次")
			{
				this.cmbDate.Text = "";
				this.cmbDate.Enabled = false;
				this.lbDate.Enabled = false;
			}
		}
		/// <summary>
		/// Maps a weekday character to 1 for Monday through 7 for Sunday; tranS2Week is its
		/// inverse, and both return an empty string for anything else.
		/// </summary>
		public string tranWeek2String(string week)
		{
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
		/// 发现时间
		/// </summary>
		/// <returns>时间</returns>
		private string GetStartTime()
		{
			// Builds the stored start time from the time text and, for weekly or monthly runs, a
			// prefix. With time 08:05:00, weekly on Wednesday gives 3:08:05:00 and monthly on the
			// 15th gives 15:08:05:00 after the day suffix is stripped; an unknown RunType gives
			// null.
			string mon;
			string time = timeSomeTime.Text;
			if (this.topoUpdateEntry.RunType == "0")
			{
				return time;
			}
			else if (this.topoUpdateEntry.RunType == "1")
			{
				mon = tranWeek2String(cmbDate.Text);
				return string.Format("{0}:{1}", mon, time);
			}
			else if (this.topoUpdateEntry.RunType == "2")
			{
				mon = cmbDate.Text;
				mon = mon.Replace("日", "");
				return string.Format("{0}:{1}", mon, time);
			}
			return null;
		}
		private void SetCmbDateAndTime()
		{
			// Reverses GetStartTime: daily strings are parsed whole, while weekly and monthly
			// strings are split on colons into prefix, hours, minutes and seconds. For 3:08:05:00
			// the weekday becomes the Wednesday character and the time 08:05:00.
			string dt = topoUpdateEntry.StartTime;
			string[] ss = dt.Split(':');
			if (topoUpdateEntry.RunType == "0")
			{
				timeSomeTime.Time = Convert.ToDateTime(dt);
			}
			if (topoUpdateEntry.RunType == "1")
			{
				cmbDate.Text = tranS2Week(ss[0]);
				timeSomeTime.Time = Convert.ToDateTime(ss[1] + ":" + ss[2] + ":" + ss[3]);
			}
			if (topoUpdateEntry.RunType == "2")
			{
				cmbDate.Text = ss[0] + "日";
				timeSomeTime.Time = Convert.ToDateTime(ss[1] + ":" + ss[2] + ":" + ss[3]);
			}
		}
		#region 表单可见性后
		private void FrmTopoUpdate_Load(object sender, EventArgs e)
		{
			// Runs on Load, after the constructor has already filled the controls.
			ClsCommonFun.InitIcon(this);
		}
		#endregion
		//布尔型转成文字
		private string tranB2S(bool b)
		{
			// Stores booleans as Y or N; tranS2B reads Y as true and every other value as false.
			switch (b)
			{
				case false:
					return "N";
				case true:
					return "Y";
				default:
					return "N";
			}
		}
		//文字型转成布尔型
		private bool tranS2B(string str)
		{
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
		/// 执行策略转成quartz格式
		/// </summary>
		/// <param name="_topoEntry"></param>
		private string ConvertTimeToQuartz(TopoUpdateEntry _topoEntry)
		{
			// Builds a Quartz-style expression in the order seconds, minutes, hours, day of month,
			// month, day of week, year, with day of month and day of week never both set.
			string cornone = "";
			string ss = "?";
			string mm = "?";
			string hh = "?";
			string dd = "?";
			string mo = "*";
			string dw = "?";
			string y = "*";
			try
			{
				if (_topoEntry != null)
				{
					string startTime = _topoEntry.StartTime;
					string[] str;
					switch (_topoEntry.RunType)
					{
						case "0"://每日一次

							str = startTime.Split(new char[] { ':' });
							// Daily times must split into exactly three parts; 08:05:00 becomes 0
							// 5 8 * * ? * after leading zeros are removed.
							if (str.Length == 3)
							{
								ss = str[2];
								mm = str[1];
								hh = str[0];
								dd = "*";
								dw = "?";
							}
							break;
						case "1"://每周一次
							str = startTime.Split(new char[] { ':' });
							// Weekly strings need four parts with the weekday first; 3:08:05:00
							// becomes 0 5 8 ? * 3 *. Monthly strings put the day of month first
							// instead, so 15:08:05:00 becomes 0 5 8 15 * ? *.
							if (str.Length == 4)
							{
								ss = str[3];
								mm = str[2];
								hh = str[1];
								dd = "?";
								dw = str[0];
							}
							break;
						case "2"://每月一次
							str = startTime.Split(new char[] { ':' });
							if (str.Length == 4)
							{
								ss = str[3];
								mm = str[2];
								hh = str[1];
								dd = str[0];
								dw = "?";
							}
							break;
						default:
							break;
					}
				}
			}
			catch
			{
			}
			RemoveFirstZero(ref ss);
			RemoveFirstZero(ref mm);
			RemoveFirstZero(ref hh);
			cornone = ss + " " + mm + " " + hh + " " + dd + " " + mo + " " + dw + " " + y;
			return cornone;
		}
		/// <summary>
		/// Drops a leading zero only from two-character values, so 05 becomes 5 and 00 becomes 0,
		/// while 5 and 12 stay as they are.
		/// </summary>
		void RemoveFirstZero(ref string value)
		{
			if (!String.IsNullOrEmpty(value))
			{
				if (value.Length == 2)
				{
					if (value.StartsWith("0"))
					{
						value = value.Substring(1);
					}
				}
			}
		}
		//添加
		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Null start and end values open the segment dialog empty for a new range.
			FrmIPSegmentSelect frmIPSegmentSelect = new FrmIPSegmentSelect(null, null);
			frmIPSegmentSelect.Text = "添加IP段";
			if (frmIPSegmentSelect.ShowDialog() == DialogResult.OK)
			{
				// The new range goes into dtIP and the grid is rebound to a fresh converted copy,
				// since the grid does not show dtIP itself.
				dtIP.Rows.Add(frmIPSegmentSelect.startIP, frmIPSegmentSelect.EndIP);
				//Table转换
				dtIP.AcceptChanges();
				grdCtrIP.DataSource = ObvarelIPAddress.ConvertTable(dtIP, new string[] { "startIP", "endIP" });
			}
		}
		//修改
		private void btnModify_Click(object sender, EventArgs e)
		{
			try
			{
				// A negative focused handle means no data row is focused, which happens when the
				// list is empty.
				if (gridView1.FocusedRowHandle < 0)
				{
					ObvarelCommonSupport.ObvarelMessageBox.Show("IP段列表为空，请添加IP段！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// The focused row's data-source index is used to reach the same row in dtIP.
				DataRow dr = dtIP.Rows[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)];
				FrmIPSegmentSelect frmIPSegmentSelect = new FrmIPSegmentSelect(dr[0].ToString(),dr[1].ToString());
				frmIPSegmentSelect.Text = "修改IP段";
				if (frmIPSegmentSelect.ShowDialog() == DialogResult.OK)
				{
					dr[0] = frmIPSegmentSelect.startIP;
					dr[1] = frmIPSegmentSelect.EndIP;
				}

				// The table is committed and the grid rebound even when the dialog was cancelled,
				// which leaves the rows unchanged.
				dtIP.AcceptChanges();
				grdCtrIP.DataSource = ObvarelIPAddress.ConvertTable(dtIP, new string[] { "startIP", "endIP" });

			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		//删除
		private void btnDel_Click(object sender, EventArgs e)
		{
			try
			{
				if (gridView1.FocusedRowHandle < 0)
				{
					ObvarelCommonSupport.ObvarelMessageBox.Show("IP段列表为空，请添加IP段！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// Delete followed by AcceptChanges removes the row from dtIP, so Rows.Count and
				// GetIPScope no longer see it.
				dtIP.Rows[gridView1.GetDataSourceRowIndex(gridView1.FocusedRowHandle)].Delete();
				dtIP.AcceptChanges();
				grdCtrIP.DataSource = ObvarelIPAddress.ConvertTable(dtIP, new string[] { "startIP", "endIP" });
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		public string GetIPScope()
		{
			string result = "";
			for (int i = 0; i < dtIP.Rows.Count; i++)
			{
				string strIP = dtIP.Rows[i]["startIP"].ToString() + "-" + dtIP.Rows[i]["endIP"].ToString();
				result += (strIP + "$");
			}
			//去掉最后一个$
			return result.Substring(0, result.LastIndexOf('$'));
		}
		/// <summary>
		/// Parses the $ and - format from GetIPScope back into rows; any piece without exactly one
		/// hyphen, including an empty string, makes the whole result null.
		/// </summary>
		public DataTable GetDataSource(string strIPScope)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("startIP");
			dt.Columns.Add("endIP");
			string str = strIPScope;
			string[] strIP = str.Split('$');
			for (int i = 0; i < strIP.Length; i++)
			{
				string[] strIP2 = strIP[i].Split('-');
				if (strIP2.Length == 2)
				{
					dt.Rows.Add(strIP2[0], strIP2[1]);
				}
				else
				{
					return null;
				}
			}
			return dt;
		}
		//高级选项
		private void btnHighOptions_Click(object sender, EventArgs e)
		{
			// Toggles between the expanded size, which shows the advanced panel with the buttons
			// moved below it, and the collapsed size used by OnInit.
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
		//双击事件
		private void gridView1_DoubleClick(object sender, EventArgs e)
		{
			// Double-clicking a row opens the same edit dialog as the modify button and updates
			// dtIP the same way.
			try
			{
				if (gridView1.FocusedRowHandle < 0)
				{
					ObvarelCommonSupport.ObvarelMessageBox.Show("IP段为空，请添加IP段！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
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
				grdCtrIP.DataSource = ObvarelIPAddress.ConvertTable(dtIP, new string[] { "startIP", "endIP" });

			}
			catch (System.Exception exception)
			{
				Console.WriteLine(exception.Message);
			}
		}
		//确定
		private void popBtnOk_Click(object sender, EventArgs e)
		{
			selectDicType();
		}
		/// <summary>
		/// Reads the tree into scope text: a checked layer-2 root contributes its label, and a
		/// checked layer-3 root contributes the label of its last checked child. Layer-2 with
		/// routing table, for example, yields the combined text that tranStr2Db maps to L21#L31.
		/// </summary>
		private void selectDicType()
		{
			string hasTwo = "";
			string hasThree = "";
			string temp = "";

			foreach (TreeListNode node in treeListType.Nodes)
			{
				if (((CheckState)node.GetValue(1)) != CheckState.Checked)
					continue;
				if (node.GetValue(0).ToString() == "二层发现")
				{
					hasTwo = "二层发现";
				}
				else if (node.Nodes.Count > 0)
				{
					foreach (TreeListNode node1 in node.Nodes)
					{
						if (((CheckState)node1.GetValue(1)) == CheckState.Checked)
							temp = node1.GetValue(0).ToString() == "路由表" ? "三层发现(路由表)" : "三层发现(OSPF)";
					}
				}
			}
			// With nothing selected the popup stays open, the text is cleared and focus returns to
			// the tree.
			if (hasTwo.Equals("") && temp.Equals(""))
			{
				ObvarelCommonSupport.ObvarelMessageBox.Show("请选择发现范围！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				popupdicType.Text = "";
				treeListType.Focus();
				return;
			}
			if (!hasTwo.Equals("") && temp.Equals(""))
				popupdicType.Text = hasTwo;
			if (hasTwo.Equals("") && !temp.Equals(""))
				popupdicType.Text = temp;
			if (!hasTwo.Equals("") && !temp.Equals(""))
				popupdicType.Text = hasTwo + "和" + temp;
			// The seed IP is only disabled for pure layer-2; combined scopes keep it enabled
			// because validation requires it for them.
			if (popupdicType.Text.Equals("二层发现"))
			{
				txtRootIP.Enabled = false;
			}
			else
			{
				txtRootIP.Enabled = true;
			}
			ToolTip tt = new ToolTip();
			tt.SetToolTip(popupdicType, popupdicType.Text);
			popupdicType.ClosePopup();
		}

		/// <summary>
		/// Maps the five scope texts built by selectDicType to stored codes, joining combined
		/// scopes with #; tranDb2Str below is the exact inverse, and both return an empty string
		/// for anything else.
		/// </summary>
		private string tranStr2Db(string type)
		{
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
		/// <summary>
		/// 数据库-客户端
		/// </summary>
		/// <param name="daDate">数据库存储</param>
		/// <returns>客户端显示</returns>
		private string tranDb2Str(string daDate)
		{
			switch (daDate)
			{
				case "L21": return "二层发现";
				case "L31": return "三层发现(路由表)";
				case "L32": return "三层发现(OSPF)";
				case "L21#L31": return "二层发现和三层发现(路由表)";
				case "L21#L32": return "二层发现和三层发现(OSPF)";
				default:
					return "";
			}
		}
		//取消
		private void popBtnCanel_Click(object sender, EventArgs e)
		{
			popupdicType.ClosePopup();
		}

		private void InitTreeList(string text)
		{
			// Root 1 is the layer-3 node and root 0 the layer-2 node, in the order InitTreeType
			// appended them; the two layer-3 children are routing table first and OSPF second.
			TreeListNode discoveryTypeNode = treeListType.Nodes[1];
			TreeListNode discoveryTypeNode1 = treeListType.Nodes[0];
			TreeListNode discoveryTypeNode21 = discoveryTypeNode.Nodes[0];
			TreeListNode discoveryTypeNode3 = discoveryTypeNode.Nodes[1];
			// Updates are batched so the node value and image changes are applied together.
			treeListType.BeginUpdate();
			switch (text)
			{
				case "二层发现":
					discoveryTypeNode1.SetValue(1, CheckState.Checked);
					SetNodeAlarmStatus(discoveryTypeNode1, CheckState.Checked);
					break;
				case "三层发现(路由表)":
					// Selects the routing-table radio, checks its layer-3 parent and clears the
					// OSPF sibling, matching what a click would leave.
					discoveryTypeNode21.StateImageIndex = 3;
					discoveryTypeNode21.SetValue(1, CheckState.Checked);
					discoveryTypeNode21.ParentNode.StateImageIndex = 1;
					discoveryTypeNode21.ParentNode.SetValue(1, CheckState.Checked);
					discoveryTypeNode21.NextNode.SetValue(1, CheckState.Unchecked);
					break;
				case "三层发现(OSPF)":
					discoveryTypeNode3.StateImageIndex = 3;
					discoveryTypeNode3.SetValue(1, CheckState.Checked);
					discoveryTypeNode3.ParentNode.StateImageIndex = 1;
					discoveryTypeNode3.ParentNode.SetValue(1, CheckState.Checked);
					discoveryTypeNode3.PrevNode.SetValue(1, CheckState.Unchecked);
					break;
				case "二层发现和三层发现(路由表)":
					SetNodeAlarmStatus(discoveryTypeNode1, CheckState.Checked);
					discoveryTypeNode1.SetValue(1, CheckState.Checked);
					discoveryTypeNode21.StateImageIndex = 3;
					discoveryTypeNode21.SetValue(1, CheckState.Checked);
					discoveryTypeNode21.ParentNode.StateImageIndex = 1;
					discoveryTypeNode21.ParentNode.SetValue(1, CheckState.Checked);
					discoveryTypeNode21.NextNode.SetValue(1, CheckState.Unchecked);
					break;
				case "二层发现和三层发现(OSPF)":
					SetNodeAlarmStatus(discoveryTypeNode1, CheckState.Checked);
					discoveryTypeNode1.SetValue(1, CheckState.Checked);
						discoveryTypeNode3.StateImageIndex = 3;
						discoveryTypeNode3.SetValue(1, CheckState.Checked);
						discoveryTypeNode3.ParentNode.StateImageIndex = 1;
						discoveryTypeNode3.ParentNode.SetValue(1, CheckState.Checked);
						discoveryTypeNode3.PrevNode.SetValue(1, CheckState.Unchecked);
					break;
			}
			treeListType.EndUpdate();
		}
		private void treeListType_MouseDown(object sender, MouseEventArgs e)
		{
			// Only left clicks on a node's state image toggle it, so clicking the label only
			// focuses the row.
			if (e.Button == MouseButtons.Left)
			{
				TreeListHitInfo hitInfo = treeListType.CalcHitInfo(new Point(e.X, e.Y));
				if (hitInfo.HitInfoType == HitInfoType.StateImage)
					SetCheckedNode(hitInfo.Node);
			}
		}
		/// <summary>
		/// Toggles a node. Clicking a layer-3 radio always leaves layer 3 itself checked, since one
		/// radio of the pair stays selected.
		/// </summary>
		private void SetCheckedNode(TreeListNode node)
		{
			// Indeterminate is treated like unchecked, so one click always checks such a node.
			CheckState check = (CheckState)node.GetValue(1);
			if (check == CheckState.Indeterminate || check == CheckState.Unchecked)
			{
				check = CheckState.Checked;
				SetNodeAlarmStatus(node, check);
				if (node.ParentNode!=null)
				{
					node.ParentNode.SetValue(1, CheckState.Checked);
				}
			}
			else
			{
				check = CheckState.Unchecked;
				SetNodeAlarmStatus(node, check);
				if (node.ParentNode != null)
				{
					node.ParentNode.SetValue(1, CheckState.Checked);
				}
			}

			treeListType.FocusedNode = node;
			treeListType.BeginUpdate();
			// The node's own value is written last, after SetNodeAlarmStatus has updated its
			// images and siblings.
			node.SetValue(1, check);
			treeListType.EndUpdate();
		}
		/// <summary>
		/// Sets images and dependent values for one node. For a radio child, checking selects it,
		/// clears its sibling and shows the parent as checked, while unchecking selects the
		/// sibling, so exactly one radio stays selected. Checking the layer-3 node expands it and
		/// selects the routing table, and unchecking it collapses it and shows both radios as
		/// unselected.
		/// </summary>
		private void SetNodeAlarmStatus(TreeListNode node, CheckState check)
		{
			TreeListNode n = node;
			TreeListNode nn;
			switch (check)
			{
				case CheckState.Unchecked:
					if (n.GetDisplayText(0) == "路由表" || n.GetDisplayText(0) == "OSPF")
					{
						n.StateImageIndex = 2;
						n.SelectImageIndex = 2;
						// The sibling is whichever neighbour exists, which works because each
						// radio has exactly one sibling.
						nn = n.PrevNode == null ? n.NextNode : n.PrevNode;
						nn.StateImageIndex = 3;
						nn.SetValue(1, CheckState.Checked);
					}
					else if (n.GetDisplayText(0) == "三层发现")
					{
						n.StateImageIndex = 0;
						foreach (TreeListNode node1 in n.Nodes)
						{
							node1.StateImageIndex = 2;
						}
						n.Expanded = false;
					}
					else
					{
						n.StateImageIndex = 0;
					}
					break;
				case CheckState.Checked:
					if (n.GetDisplayText(0) == "路由表" || n.GetDisplayText(0) == "OSPF")
					{
						n.StateImageIndex = 3;
						n.SelectImageIndex = 3;
						nn = n.PrevNode == null ? n.NextNode : n.PrevNode;
						nn.StateImageIndex = 2;
						nn.SetValue(1, CheckState.Unchecked);
						n.ParentNode.StateImageIndex = 1;
					}
					else if (n.GetDisplayText(0) == "三层发现")
					{
						n.StateImageIndex = 1;
						n.Nodes[1].StateImageIndex=2;
						n.Nodes[1].SetValue(1, CheckState.Unchecked);
						n.Nodes[0].StateImageIndex =3;
						n.Nodes[0].SetValue(1, CheckState.Checked);
						n.Expanded = true;
					}
					else
					{
						n.StateImageIndex = 1;
						n.SelectImageIndex = 1;
					}
					break;
				default:
					n.StateImageIndex = 1;
					n.SelectImageIndex = 1;
					break;
			}
		}
		/// <summary>
		/// Fills the department combo from GetTopoNodeInfo, showing user_label and keeping node_id
		/// as the value that GetProperty returns.
		/// </summary>
		private void InitCmbDept()
		{
			cmbDept.Properties.Items.Clear();
			topoUpdateTask = new TopoUpdateTask();
			DataTable dt = topoUpdateTask.GetTopoNodeInfo();
			if (dt != null && dt.Rows.Count > 0)
			{
				ComboBoxItem item;
				foreach (DataRow d in dt.Rows)
				{
					item = new ComboBoxItem();
					item.Text = d["user_label"].ToString();
					item.Tag = d["node_id"].ToString();
					item.Value = d["node_id"].ToString();
					cmbDept.Properties.Items.Add(item);
				}
			}
			this.cmbDept.SelectedIndex = 0;
		}
		/// <summary>
		/// Returns disable unless auto-add is on, the ownership box is checked and a department is
		/// selected; in that case it returns the department's node_id.
		/// </summary>
		private string GetProperty()
		{
			if (!chkAutoAdd.Checked)
			{
				return "disable";
			}
			else
			{
				if (chkProperty.Checked && cmbDept.SelectedIndex > -1)
				{
					return (cmbDept.Properties.Items[cmbDept.SelectedIndex] as ComboBoxItem).Value;
				}
				else
				{
					return "disable";
				}
			}
		}
		/// <summary>
		/// A null or empty value leaves the defaults from OnInit. A value of disable unchecks
		/// ownership, and any other value is matched against the department values to set the combo
		/// text.
		/// </summary>
		private void SetProperty(string defaultProperty)
		{
			if (string.IsNullOrEmpty(defaultProperty))
			{ }
			else
			{
				if (defaultProperty.Equals("disable"))
				{
					chkProperty.Checked = false;
					cmbDept.SelectedIndex = 0;
				}
				else
				{
					chkProperty.Checked = true;
					for (int i = 0; i < cmbDept.Properties.Items.Count; i++)
					{
						if ((cmbDept.Properties.Items[i] as ComboBoxItem).Value.Equals(defaultProperty))
						{
							cmbDept.Text = (cmbDept.Properties.Items[i] as ComboBoxItem).Text;
						}
					}
				}
			}
		}
		#endregion

		private void chkAutoAdd_CheckedChanged(object sender, EventArgs e)
		{
			// The ownership controls only make sense while auto-add is on, so they are shown or
			// hidden with it, and showing them resets the department to the first item.
			if (chkAutoAdd.Checked)
			{
				chkProperty.Visible = true;
				cmbDept.Visible = true;
				cmbDept.SelectedIndex = 0;
			}
			else
			{
				chkProperty.Visible = false;
				cmbDept.Visible = false;
			}
		}

		private void cmbDept_SelectedIndexChanged(object sender, EventArgs e)
		{
			cmbDept.ToolTip = cmbDept.Text;
		}

		private void chkProperty_CheckedChanged(object sender, EventArgs e)
		{
			// The department can only be changed while the ownership box is checked.
			if (!chkProperty.Checked)
			{
				cmbDept.Enabled = false;
			}
			else
			{
				cmbDept.Enabled = true;
			}
		}
	}
}

/*
 * Lists the resource-discovery tasks read through TopoUpdateTask, shows the selected task's
 * settings, and lets the user add, edit, delete, enable, disable, run and stop them. Init rebuilds
 * the list and resets dict, which maps each task ID to whether it is known to be executing;
 * selection handlers copy the chosen task into the taskId and taskName fields. Run and Stop send
 * requests through the shared MsgTransceiver instance, and its TopoState and TopoStart events come
 * back into Instance_TopoState and SetStausStart, which update dict and the buttons. A run request
 * arms a 30-second timer in startList, and Runafter reports failure if no start confirmation has
 * removed it first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ObvarelCommonSupport;
using System.Diagnostics;
using ComboBoxItem = ObvarelCommonSupport.ComboBoxItem;
using Timer = System.Threading.Timer;
namespace LorviRo.TopoCollectTask
{
    /// <summary>
    /// 资源发现任务窗体
    /// </summary>
    public partial class TopoCollectionTask : XtraForm
    {
        /// <summary>
        /// Signature of ReceiveEvent, which Instance_TopoMoreDetails raises with the task ID and
        /// one detail message after appending the message to alContent.
        /// </summary>
        public delegate void ReceiveDetail(string strTaskID, string strMsg);
        public event ReceiveDetail ReceiveEvent;

        /// <summary>
        /// oracle数据库连接对象
        /// </summary>
        protected IDBAgent dbAgent
        {
            // Lazily creates the agent on first access and keeps it in _z_aOraAgent, so
            // transID2IP, transID2name and SetStausStart all share one instance.
            get
            {
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ClsDBAccess.CreateDBAgent();

                return _z_aOraAgent;
            }
        }
        /// <summary>
        /// 标识当前操作是否由停止触发
        /// </summary>
        private bool isByStop = false;
        /// <summary>
        /// 标识当前操作是否由立刻执行触发
        /// </summary>
        private bool isByRun = false;
        /// <summary>
        /// 标识是否处于启动状态
        /// </summary>
        private bool isStart = false;

        /// <summary>
        /// Module name passed to the ClsShowSuggestMessage helpers for the delete and
        /// enable/disable prompts and results.
        /// </summary>
        private string strModelName = "资源发现任务";
        //输出错误信息
        private string strError = "";
        /// <summary>
        /// 释放所有资源
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 初始化
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public TopoCollectionTask()
        {
            // Must run first: every control used below, and by Init, is created here.
            InitializeComponent();

            //添加事件订阅
            dict = new Dictionary<string, bool>();
            // Each read-only detail field gets its own empty ContextMenu in place of its default
            // one.
            communityString.ContextMenu = new ContextMenu();
            txtCollectionType.ContextMenu = new ContextMenu();
            txtCollectionWay.ContextMenu = new ContextMenu();
            txtName.ContextMenu = new ContextMenu();
            meRemark.ContextMenu = new ContextMenu();
            txtRootIP.ContextMenu = new ContextMenu();
            txtServerIP.ContextMenu = new ContextMenu();
            txtStartTime.ContextMenu = new ContextMenu();
            // Collects detail messages for the current run; barBtnRun_ItemClick_1 clears it before
            // each run request.
            alContent = new System.Collections.ArrayList();
            // These handlers receive the server's run-state and start confirmations. They are
            // attached in the constructor, before Init, and removed in Dispose.
            MsgTransceiver.Instance.TopoState += new TopoStateEventHandler(Instance_TopoState);
            // Both handlers are added before Init runs, so replies can arrive as soon as the form
            // exists; Dispose removes them again.
            MsgTransceiver.Instance.TopoStart += new TopoStartEventHander(Instance_TopoStart);
            // Kept for the form's lifetime and passed to ShowToolTip on each mouse-up in the task
            // list; Dispose releases it.
            g = this.CreateGraphics();

            // Keyed by task ID; holds the timer armed by a run request until the start is
            // confirmed or the 30-second wait runs out.
            startList = new Dictionary<string, Timer>();
            // Called last because it clears and fills dict and the list control, both of which
            // must already exist.
            Init();
        }
        #endregion

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TopoCollectionTask_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);

        }

        /// <summary>
        /// exit按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // Removes all items first, so calling Init again (add, edit, refresh) rebuilds the
                // list rather than appending to it.
                this.lstTask.Items.Clear();
                //清除详细信息
                ClearDetailInfo();
                // Clearing dict forgets every execution state learned from earlier server
                // messages; after a reload every task counts as not executing until a TopoState or
                // TopoStart message says otherwise.
                dict.Clear();
                //当启动任务选择停止时
                this.barBtnStop.Visibility = BarItemVisibility.Never;
                // Reads the whole task list again on each call; a null result leaves the list
                // empty.
                TopoUpdateTask topoUpdateTask = new TopoUpdateTask();
                List<TopoUpdateEntry> list = topoUpdateTask.GetTopoUpdateList();
                if (list != null)
                {
                    //将获取得任务名称，放入游览数中
                    foreach (TopoUpdateEntry t in list)
                    {
                        // The ComboBoxItem carries the display text and, in Tag, the full
                        // TopoUpdateEntry; every handler that reads the selection casts Tag back
                        // to TopoUpdateEntry.
                        ComboBoxItem item = new ComboBoxItem();
                        item.Text = t.Name;
                        item.Tag = t;
                        //检查任务是否启用
                        if (!t.IsEnable)
                        {
                            // Image index 8 is the grey icon ("灰.gif") in imLstToolBar, used for
                            // tasks that are not enabled.
                            this.lstTask.Items.Add(item, 8);
                        }
                        else
                        {
                            // Image index 7 is the green icon ("绿.gif"), used for enabled tasks.
                            // The dict.Add that follows throws if two entries share an ID.
                            this.lstTask.Items.Add(item, 7);
                        }
                        //放入字典中

                        dict.Add(t.ID, false);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including a database error or a duplicate task ID in dict.Add, ends
                // the loop here; the tasks added so far stay in the list and the rest are missing.
                Console.WriteLine(e.Message);
            }

        }

        /// <summary>
        /// 清除详细信息
        /// </summary>
        private void ClearDetailInfo()
        {
            // The grdIPScope grid is not touched here; it keeps its rows until DisplayTaskInfo
            // binds a new table.
            txtName.Text = "";
            txtServerIP.Text = "";
            txtCollectionWay.Text = "";
            txtRootIP.Text = "";
            txtCollectionType.Text = "";
            txtStartTime.Text = "";
            meRemark.Text = "";
            communityString.Text = "";
            // Resetting the caption matters because StartStop reads barBtnStartUsing.Caption to
            // decide whether a click enables or disables the task.
            this.barBtnStartUsing.Caption = "启用";
            this.barBtnStartUsing.LargeImageIndex = 6;
        }

        /// <summary>
        /// 显示在列表中选择的配置
        /// </summary>
        /// <param name="topoUpdateEntry"></param>
        private void DisplayTaskInfo(TopoUpdateEntry topoUpdateEntry)
        {
            // Fills the detail fields from the entry; callers clear them first through
            // ClearDetailInfo.
            txtName.Text = topoUpdateEntry.Name;
            // ServerID is shown exactly as stored.
            txtServerIP.Text = topoUpdateEntry.ServerID;
            // Codes "1" to "5" become method names through trannum2way; any other code shows as an
            // empty string.
            txtCollectionWay.Text = trannum2way(topoUpdateEntry.CollectorWay);
            txtCollectionType.Text = tranDb2Str(topoUpdateEntry.CollectorType);
            // The tooltip repeats the discovery-type text shown in the box.
            this.txtCollectionType.ToolTip = this.txtCollectionType.Text;
            // For pure layer-2 discovery the root IP field is blanked; both combined layer-2 and
            // layer-3 types still show RootIP.
            if (txtCollectionType.Text.Trim() == "二层发现")
            {
                txtRootIP.Text = "";
            }
            else
            {
                txtRootIP.Text = topoUpdateEntry.RootIP;
            }

            this.grdIPScope.DataSource = ObvarelIPAddress.ConvertTable(GetDataSource(topoUpdateEntry.IPScope),
                                                                      new string[] { "startIP", "endIP" });
            // For weekly or monthly tasks StartTime must split into at least four colon-separated
            // parts, or tranS2tostring throws here.
            txtStartTime.Text = tranS2tostring(topoUpdateEntry, topoUpdateEntry.StartTime);
            meRemark.Text = topoUpdateEntry.Remark;
            communityString.Text = topoUpdateEntry.Community;
            // Also sets txtTaskStatus, so the text written by the selection handler is overwritten
            // with the same enabled/disabled result.
            SetAvailableStatus(topoUpdateEntry.IsEnable);
        }
        /// <summary>
        /// 任务列表选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only on a single selection; clearing the selection or selecting several items
            // leaves the details and buttons as they were.
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                return;
            }

            //清除详细信息

            ClearDetailInfo();
            // The list item's Value is the ComboBoxItem built in Init, and its Tag is the
            // TopoUpdateEntry.
            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            // These fields track the selected task: Instance_TopoState compares incoming IDs
            // against taskId, and the details and log dialogs are given taskName.
            taskId = topoUpdateEntry.ID;
            taskName = topoUpdateEntry.Name;
            // A task with a dict entry uses the recorded execution state: while executing, Run,
            // Update and Delete are disabled and Details and Stop are enabled; when not executing
            // it is the reverse.
            if (dict.ContainsKey(taskId))
            {
                this.barBtnRun.Enabled = !dict[taskId];
                this.barBtnUpdate.Enabled = !dict[taskId];
                this.barBtnDel.Enabled = !dict[taskId];
                this.barBtnSeeDetails.Enabled = dict[taskId];
                this.barBtnStop1.Enabled = dict[taskId];
                TopoUpdateTask ttask = new TopoUpdateTask();
                // The enable/disable button is locked only when the task is enabled and also
                // executing, so a running task cannot be disabled.
                if (ttask.CheckIsEnable(topoUpdateEntry) && dict[taskId])
                {
                    this.barBtnStartUsing.Enabled = false;
                }
                else
                {
                    this.barBtnStartUsing.Enabled = true;
                }
                if (dict[taskId])
                {
                    txtStaus.Text = "执行中";
                }
                else
                {
                    txtStaus.Text = "停止";
                }
            }
            else
            {
                // Without a dict entry the task is treated as stopped and every editing button is
                // offered.
                txtStaus.Text = "停止";
                this.barBtnDel.Enabled = true;
                this.barBtnUpdate.Enabled = true;
                this.barBtnRun.Enabled = true;
                this.barBtnSeeDetails.Enabled = false;
                this.barBtnStop1.Enabled = false;
                //判断是否启用
                this.barBtnStartUsing.Enabled = true;

            }
            //判断选择的指标采集任务的启用状态
            if (topoUpdateEntry.IsEnable)
            {
                txtTaskStatus.Text = "已启用";
            }
            else
            {
                txtTaskStatus.Text = "未启用";
            }

            // Runs after the button setup, so DisplayTaskInfo's call to SetAvailableStatus has the
            // final say on the enable caption and txtTaskStatus.
            DisplayTaskInfo(topoUpdateEntry);
            // Hides any hint left over from the previous item.
            toolTipController.HideHint();
            // Each selection sends code "2" for the newly selected task through
            // SendMessageToTopoToStopTask.
            MsgTransceiver.Instance.SendMessageToTopoToStopTask(taskId, "2");
        }
        /// <summary>
        /// 设置是否可用按钮状态
        /// </summary>
        /// <param name="strAvailable">true:可用；false:不可用</param>
        private void SetAvailableStatus(bool strAvailable)
        {
            // The caption names the action the button will perform next: an enabled task shows
            // "禁用" with image 5, a disabled one "启用" with image 6.
            if (strAvailable)
            {
                this.barBtnStartUsing.Caption = "禁用";
                this.barBtnStartUsing.LargeImageIndex = 5;
                txtTaskStatus.Text = "已启用";
            }
            else
            {
                this.barBtnStartUsing.Caption = "启用";
                this.barBtnStartUsing.LargeImageIndex = 6;
                txtTaskStatus.Text = "未启用";
            }
        }

        /// <summary>
        /// 错误提示
        /// </summary>
        /// <param name="strMsg">提示语</param>
        private void ShowErrorMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 提示类信息
        /// </summary>
        /// <param name="strMsg">提示语</param>
        private void ShowInfoMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Returns the user's Yes or No choice so the caller can branch on it.
        /// </summary>
        private DialogResult ShowQuesTionMsg(string strMsg)
        {
            return ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        #region 按钮事件


        /// <summary>
        /// 添加按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The new-task dialog is modal; on OK the list is rebuilt and the new task is found by
            // the TaskSerial it reports, while Cancel leaves the list untouched.
            FrmTopoUpdate frm1 = new FrmTopoUpdate();
            if (frm1.ShowDialog() == DialogResult.OK)
            {
                Init();
                // Selecting the item raises lstTask_SelectedIndexChanged, which fills in the new
                // task's details.
                SelectTask(frm1.TaskSerial);
            }
        }

        /// <summary>
        /// 修改按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnUpdate_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Editing needs exactly one selected task.
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;

            // The dialog is opened on the selected entry, and only its title text is changed here.
            FrmTopoUpdate frm = new FrmTopoUpdate(topoUpdateEntry);
            frm.Text = "修改资源发现任务";

            TopoUpdateTask tTask = new TopoUpdateTask();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // Init replaces every list item, so the edited task is selected again by its ID
                // rather than by its old item.
                Init();
                SelectTask(topoUpdateEntry.ID);
            }
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barBtnDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Deletion needs exactly one selected task.
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            //获取所选任务名
            string taskName = cbi.Text;
            TopoUpdateTask tTask = new TopoUpdateTask();
            // Enabled tasks cannot be deleted; the user must disable them first with the
            // enable/disable button.
            if (tTask.CheckIsEnable(topoUpdateEntry))
            {
                ShowErrorMsg("" + this.lstTask.SelectedItem + "任务已经启用，请先禁用然后再删除！");
                return;
            }
            // Returns early if the user declines the confirmation prompt.
            if (!ClsShowSuggestMessage.ShowIsDeleteMessage(strModelName, taskName))
            {
                return;
            }
            //从数据库中删除
            if (!tTask.DelUpdateTopoEntry(topoUpdateEntry))
            {
                // If the database delete fails, the list, dict and selection are left unchanged.
                ClsShowSuggestMessage.ShowDeleteMessage(strModelName, taskName, false);
                return;
            }

            //从列表框中删除
            this.lstTask.Items.RemoveAt(this.lstTask.SelectedIndex);
            // Keeps dict in step with the list, so later lookups do not see the deleted ID.
            dict.Remove(topoUpdateEntry.ID);
            if (this.lstTask.Items.Count == 0)
            {
                //清除详细信息
                ClearDetailInfo();
            }
            else
            {
                // Selecting the first remaining task raises the selection handler, which
                // repopulates the details.
                this.lstTask.SelectedIndex = 0;
            }
            // Success is reported only after the database row, the list item and the dict entry
            // are all gone.
            ClsShowSuggestMessage.ShowDeleteMessage(strModelName, taskName, true);
        }

        private void barBtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reloads the list while keeping the current selection where possible.
            this.OnRefresh();
        }

        private void barBtnStartUsing_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One button toggles both ways; StartStop decides which from its caption.
            StartStop();
        }

        private void barBtnRun_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Detail messages from any earlier run are discarded before a new run is requested.
            if (alContent != null)
            {
                alContent.Clear();

            }
            // Unlike the other handlers this checks only for an empty selection.
            if (this.lstTask.SelectedIndices.Count == 0)
            {
                ShowErrorMsg("请先选中需要立即执行的任务！");
                return;
            }

            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            // This local taskId hides the field of the same name within the method.
            string taskId = topoUpdateEntry.ID;
            //当前用户
            string uid = ClsCommonVar.GlobalCurrentUser;
            // Only one pending start per task: while a timer for the ID is still in startList,
            // further clicks do nothing.
            if (!startList.ContainsKey(taskId))
            {
                // The first tick comes after 30 000 ms and would repeat every 30 000 ms; Runafter
                // stops it at the first tick. The state handed to the callback is the field
                // taskId, the ID set by the last selection.
                System.Threading.Timer atimer = new System.Threading.Timer(Runafter, this.taskId, 30000, 30000);
                // The timer is recorded before the start request goes out, so a confirmation
                // arriving at once can find and remove it.
                startList.Add(taskId, atimer);
                //发送消息让UpdateServer执行
                MsgTransceiver.Instance.SendMessageToTopoToStartTask(taskId, uid, "0");

                // Run stays disabled until SetStausStart or Runafter enables it again.
                this.barBtnRun.Enabled = false;
            }

        }

        //30s后执行方法
        private void Runafter(object taskId)
        {
            // The timer callback runs on a thread-pool thread, so the work is marshalled to the UI
            // thread with Invoke; all access to startList and the buttons then happens there.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // Stops further ticks before anything else, so a slow lookup cannot lead to a
                    // second failure report.
                    if (startList.ContainsKey(taskId.ToString()))
                        startList[taskId.ToString()].Change(Timeout.Infinite, Timeout.Infinite);
                    string strSql = string.Empty;
                    TopoUpdateTask tTask = new TopoUpdateTask();
                    // Reloads the task list only to find the display name; strSql ends up holding
                    // the task name, or stays empty if no ID matches.
                    List<TopoUpdateEntry> list = tTask.GetTopoUpdateList();
                    if (list != null)
                    {
                        foreach (TopoUpdateEntry t in list)
                        {
                            // taskId is typed object here; string.Equals(object) compares the text
                            // when the object is a string.
                            if (t.ID.Equals(taskId))
                            {
                                strSql = t.Name;
                            }
                        }
                        // The entry is disposed and removed from startList so a later "立即执行" for
                        // the same task can create a new timer. The Run button is enabled again. A
                        // start confirmed meanwhile has removed the entry already, and then nothing
                        // is reported.
                        Timer temp = null;
                        startList.TryGetValue(taskId.ToString(), out temp);
                        if (temp == null) return;
                        startList.Remove(taskId.ToString());
                        temp.Dispose();
                        this.barBtnRun.Enabled = true;
                        // Shown only when the timer was still pending, that is, when no start
                        // confirmation arrived within the 30 seconds.
                        ObvarelMessageBox.Show("资源发现任务 " + strSql + " 启动失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }));
            }
        }

        private void barBtnStop1_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            // Stopping checks only for an empty selection.
            if (this.lstTask.SelectedIndices.Count == 0)
            {
                ShowErrorMsg("请先选中需要停止的任务！");
                return;
            }

            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            string taskId = topoUpdateEntry.ID;
            string taskName = topoUpdateEntry.Name;
            // Answering No leaves the task running and its buttons as they are.
            if (ShowQuesTionMsg("所选任务将被停止运行,是否继续？") == DialogResult.Yes)
            {
                // The stop request uses code "1"; the same method sends "2" on selection and "3"
                // before the details dialog.
                MsgTransceiver.Instance.SendMessageToTopoToStopTask(taskId, "1");

            }
            else
            {
                this.barBtnRun.Enabled = false;
                this.barBtnStop1.Enabled = true;
                return;
            }
            // Shown right after the request is sent; no reply from the server is awaited.
            ObvarelMessageBox.Show("停止资源发现任务" + topoUpdateEntry.Name);

            try
            {
                // The local state is switched to stopped at once instead of waiting for a
                // TopoState message.
                this.barBtnRun.Enabled = true;
                this.barBtnStop1.Enabled = false;
                // Remove then Add stores false whether or not the ID already had an entry, since
                // Add alone would throw on an existing key.
                dict.Remove(taskId);
                dict.Add(taskId, false);
               

            }
            catch (Exception ex)
            {
                // Errors here are only written to the console.
                Console.WriteLine(ex.Message);
            }
        }

        private void barBtnSeeDetails_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Viewing details needs exactly one selected task.
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            string taskId = topoUpdateEntry.ID;
            FrmTaskDiscoverProcess frmTaskDiscoverProcess = new FrmTaskDiscoverProcess();
            // The dialog receives the selected ID and the taskName field set by the last
            // selection.
            frmTaskDiscoverProcess.SetTaskInfo2(taskId, taskName);
            // Code "3" is sent before the modal ShowDialog, which blocks this handler until the
            // dialog closes.
            MsgTransceiver.Instance.SendMessageToTopoToStopTask(taskId, "3");
            frmTaskDiscoverProcess.ShowDialog();
        }


        private void barBtnSeeLogInfo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Viewing the log needs exactly one selected task.
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            string taskId = topoUpdateEntry.ID;
            FrmCollectorTaskLogInfo frmCollectorTaskLogInfo = new FrmCollectorTaskLogInfo();
            // The log dialog is given the same ID and name pair as the details dialog.
            frmCollectorTaskLogInfo.SetTaskInfo(taskId, taskName);
            frmCollectorTaskLogInfo.ShowDialog();
        }


        /// <summary>
        /// 启用、禁用事件
        /// </summary>
        private void StartStop()
        {
            //判断是否有选中的条目
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cbi = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
            TopoUpdateEntry topoUpdateEntry = (TopoUpdateEntry)cbi.Tag;
            string taskId = topoUpdateEntry.ID;
            // The caption set by SetAvailableStatus or ClearDetailInfo is the only state
            // consulted: "启用" means enable, anything else means disable.
            if (this.barBtnStartUsing.Caption == "启用")//需要启用该任务
            {
                TopoUpdateTask tTask = new TopoUpdateTask();
                // A false result is reported as another task already being enabled on the same
                // discovery server.
                if (tTask.StartTopoUpdateEntry(topoUpdateEntry))
                {
                    // Updates the cached entry in the item's Tag, so selecting it again shows the
                    // new state without reloading.
                    topoUpdateEntry.IsEnable = true;
                    //启用按钮的字符变为禁用
                    SetAvailableStatus(true);
                    //列表将将绿色的图标放上
                    ((ImageListBoxItem)this.lstTask.SelectedItem).ImageIndex = 7;
                    // The list item's text is passed as the task name in the result message.
                    ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTask.SelectedItem.ToString(), true, true);
                }
                else
                {
                    ShowErrorMsg("当前资源发现任务服务器上已存在启用任务。\r\n请先禁用已经启用的任务！");
                }
            }
            else
            {
                TopoUpdateTask tTask = new TopoUpdateTask();
                // Disabling mirrors enabling: the cached flag, the caption and the list icon
                // (grey, index 8) change only on success.
                if (tTask.StopTopoUpdateEntry(topoUpdateEntry))
                {
                    topoUpdateEntry.IsEnable = false;
                    SetAvailableStatus(false);
                    ((ImageListBoxItem)this.lstTask.SelectedItem).ImageIndex = 8;
                    ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTask.SelectedItem.ToString(), true, false);
                }
                else
                {
                    // On failure the entry, the caption and the icon keep their enabled state.
                    ClsShowSuggestMessage.ShowStartOrStopMessage(strModelName, this.lstTask.SelectedItem.ToString(), false, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// 选中指定任务
        /// </summary>
        /// <param name="taskID"></param>
        private void SelectTask(string taskID)
        {
            // Linear search by task ID; if no item matches, the selection is left unchanged.
            for (int i = 0; i < this.lstTask.Items.Count; i++)
            {
                if (((TopoUpdateEntry)((ComboBoxItem)((ListBoxItem)this.lstTask.Items[i]).Value).Tag).ID == taskID)
                {
                    // Setting SelectedItem raises lstTask_SelectedIndexChanged, which fills in the
                    // details for the task.
                    this.lstTask.SelectedItem = this.lstTask.Items[i];
                    return;
                }
            }
        }




        /// <summary>
        /// 以ID获取对应的IP
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        private string transID2IP(string ID)
        {
            // Looks up the server's ip column by ID; single quotes in the ID are doubled, so "a'b"
            // is sent as 'a''b'.
            try
            {
                string IP;
                string sql;
                sql = "SELECT ip ";
                sql = sql + "FROM  topo_collector_server ";
                sql = sql + "WHERE id = '" + ID.Replace("'", "''") + "' ";
                DataTable dt = dbAgent.ExeQuery(sql);
                // Only the first row is used; with no rows Rows[0] throws, and the catch returns
                // an empty string.
                IP = (dt.Rows[0])["ip"].ToString();
                return IP;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // Records a message in strError and returns an empty string instead of throwing.
                strError = "获取任务列表时出现错误！";
                return "";
            }
        }

        /// <summary>
        /// 以ID获取对应的NAME
        /// </summary>
        /// <param name="paraName"></param>
        /// <param name="ID"></param>
        /// <returns></returns>
        private string transID2name(string paraName, string ID)
        {
            // paraName picks the lookup table: "ServerID", "CollectorType" or "CollectorWay"; any
            // other value leaves tableName empty.
            string tableName = "";
            switch (paraName)
            {
                case "ServerID":
                    tableName = "topo_collector_server";
                    break;
                case "CollectorType":
                    tableName = "topo_collector_type";
                    break;
                case "CollectorWay":
                    tableName = "topo_collector_way";
                    break;
                default:
                    break;
            }
            try
            {
                string name;
                string sql;
                sql = "SELECT name ";
                sql = sql + "FROM " + tableName + " ";
                sql = sql + "WHERE id = '" + ID.Replace("'", "''") + "' ";
                DataTable dt = dbAgent.ExeQuery(sql);
                // As in transID2IP, a missing row throws at Rows[0] and the catch turns it into an
                // empty string.
                name = (dt.Rows[0])["name"].ToString();
                return name;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                strError = "获取任务列表时出现错误！";
                return "";
            }
        }

        /// <summary>
        /// 任务启动时间格式转化
        /// 从数字到中文
        /// </summary>
        /// <param name="number">123</param>
        /// <returns>星期二</returns>
        private string transS2type(string number)
        {
            // Maps the run-type codes "0", "1" and "2" to daily, weekly and monthly labels; any
            // other value gives an empty string.
            switch (number)
            {
                case "0":
                    return "按每日定时";
                case "1":
                    return "按每周定时";
                case "2":
                    return "按每月定时";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 以任务启动时间格式转化
        /// </summary>
        /// <param name="sTime">1122</param>
        /// <returns>任务在每个周 二 的 11:22:33 启动</returns>
        private string tranS2tostring(TopoUpdateEntry topoUpdateEntry, string sTime)
        {
            // The RunType code picks the layout of sTime: "0" shows it as is, while "1" and "2"
            // need at least four colon-separated parts.
            string result;
            if (topoUpdateEntry.RunType.Equals("0"))//每
            {
                result = string.Format("任务在每天 {0} 启动", sTime);
                return result;
            }
            else if (topoUpdateEntry.RunType.Equals("1"))//周
            {
                string[] s;
                // Weekly: the first part is the weekday code; for example "2:11:22:33" becomes
                // "任务在每个星期 二 的 11:22:33 启动". Fewer than four parts throws
                // IndexOutOfRangeException.
                s = sTime.Split(':');
                result = string.Format("任务在每个星期 {0} 的 {1}:{2}:{3} 启动", transS2upper(s[0]), s[1], s[2], s[3]);
                return result;
            }
            else if (topoUpdateEntry.RunType.Equals("2"))//月
            {
                string[] s;
                // Monthly: the first part is the day of the month; for example "15:08:00:00"
                // becomes "任务在每月第 15 天的 08:00:00 启动".
                s = sTime.Split(':');
                result = string.Format("任务在每月第 {0} 天的 {1}:{2}:{3} 启动", s[0], s[1], s[2], s[3]);
                return result;
            }
            else
                return null;
        }

        /// <summary>
        /// 以数字转化成相应的采集方式
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string trannum2way(string number)
        {
            // Maps collection-method codes "1" to "5" to display names; any other code gives an
            // empty string.
            switch (number)
            {
                case "1":
                    return "SNMP";
                case "2":
                    return "Agent for windows";
                case "3":
                    return "Telnet";
                case "4":
                    return "Agent for unix";
                case "5":
                    return "SQL查询";
                default:
                    return "";
            }
        }
        /// <summary>
        /// 数字转中文
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private string transS2upper(string number)
        {
            // Weekday codes: "7" maps to 日 and "1" to "6" to 一 through 六; any other value,
            // including "0", gives an empty string.
            switch (number)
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
        /// 任务类型转化
        /// 数据库中存储的是L21
        /// 向tab中 二层发现
        /// </summary>
        /// <param name="type">L21</param>
        private string tranStr2Db(string type)
        {
            // Inverse of tranDb2Str: combined discovery types are stored as two codes joined by
            // '#', for example "L21#L31".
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
        /// 任务类型转化
        /// 数据库中存储的是L21 
        /// 从数据库中读出来，显示在界面时需要转化
        /// </summary>
        /// <param name="daDate">L21</param>
        private string tranDb2Str(string daDate)
        {
            // Turns a stored type code into its display text; unknown codes, such as the parts in
            // a different order, give an empty string.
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

        private void lstTask_MouseUp_1(object sender, MouseEventArgs e)
        {
            // Uses the Graphics object created in the constructor for the list's tooltip.
            ClsCommonFun.ShowToolTip(lstTask, toolTipController, 0, g);
        }
        /// <summary>
        /// 任务列表失去焦点时，提示框消失
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstTask_Leave_1(object sender, EventArgs e)
        {
            // Leaving the list hides any tooltip still showing.
            this.toolTipController.HideHint();
        }
        /// <summary>
        /// 刷新
        /// </summary>
        private void OnRefresh()
        {
            // Remembers the selected task ID before Init clears the list and the selection.
            string id = "";
            //首先得到当前选中的项
            if (lstTask.SelectedIndices.Count == 1)
            {
                ComboBoxItem item1 = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.SelectedItem)).Value as ComboBoxItem;
                TopoUpdateEntry topoUpdateEntryId = (TopoUpdateEntry)item1.Tag;
                 id = topoUpdateEntryId.ID;

            }
            //刷新任务列表
            Init();
            //如果之前没选中，则默认选中第一个任务/
            if (lstTask.Items.Count == 0)
            {
                // If the reload gives no tasks, the cleared details stay empty.
                return;
            }
            if (id.Equals(""))
            {
                // With no previous selection the first task is chosen, which also fills the
                // details.
                lstTask.SelectedIndex = 0;
            }
            else
            {
                //遍历寻找与之前ID相等的
                for (int i = 0; i < this.lstTask.Items.Count; i++)
                {
                    // Finds the previously selected task by ID; if it no longer exists, nothing is
                    // selected and the details stay cleared.
                    ComboBoxItem item1 = ((DevExpress.XtraEditors.Controls.ListBoxItem)(this.lstTask.Items[i])).Value as ComboBoxItem;
                    TopoUpdateEntry topoUpdateEntryId = (TopoUpdateEntry)item1.Tag;
                    string idLocal = topoUpdateEntryId.ID;
                    if (idLocal == id)
                    {
                        lstTask.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public DataTable GetDataSource(string strIPScope)
        {
            DataTable dtResult = new DataTable();
            dtResult.Columns.Add("startIP");
            dtResult.Columns.Add("endIP");
            string strtemp1 = strIPScope;
            // An empty string splits into one empty segment, which has no '-' and so makes the
            // method return null. A null argument throws here.
            String[] array1 = strtemp1.Split('$');
            for (int i = 0; i < array1.Length; i++)
            {
                string s = array1[i];
                String[] array2 = s.Split('-');
                if (array2.Length == 2)
                {
                    dtResult.Rows.Add(new Object[] { array2[0], array2[1] });
                }
                else
                {
                    // All-or-nothing: one segment without exactly one '-' discards the rows
                    // already parsed and returns null.
                    return null;
                }
            }
            return dtResult;
        }

        /// <summary>
        /// 任务执行状态回调函数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="strTaskId">任务ID</param> 
        /// <param name="strState">任务状态 0执行 1停止</param>
        /// <remarks></remarks>
        private void Instance_TopoState(object sender, string strTaskId, string strState)
        {
            // Only "0" counts as executing; "1" and any other value are stored as not executing.
            bool tempStatus = (strState == "0" ? true : false);
            try
            {
                // Buttons change only when the message is for the currently selected task;
                // messages for other tasks update only dict below.
                if (strState.Equals("0") && taskId.Equals(strTaskId))
                {
                    this.barBtnRun.Enabled = false;
                    this.barBtnStop1.Enabled = true;
                    this.barBtnUpdate.Enabled = false;
                    this.barBtnDel.Enabled = false;
                    this.barBtnSeeDetails.Enabled = true;
                    if (this.InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            txtStaus.Text = "执行中";
                        }));
                    }
                }
                else if (strState.Equals("1") && taskId.Equals(strTaskId))
                {
                    this.barBtnRun.Enabled = true;
                    this.barBtnStop1.Enabled = false;
                    this.barBtnDel.Enabled = true;
                    this.barBtnUpdate.Enabled = true;
                    this.barBtnSeeDetails.Enabled = false;
                    if (this.InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate
               {
                   txtStaus.Text = "停止";
               }));
                    }

                }
                else if (taskId.Equals(strTaskId))
                {
                    this.barBtnRun.Enabled = true;
                    this.barBtnStop1.Enabled = false;
                    this.barBtnUpdate.Enabled = true;
                    this.barBtnDel.Enabled = true;
                    this.barBtnSeeDetails.Enabled = false;
                    if (this.InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            txtStaus.Text = "停止";
                        }));
                    }
                }
                #region 不考虑多线程情况
                // Remove then Add stores the state for any task ID, selected or not, without a
                // duplicate-key exception.
                dict.Remove(strTaskId);
                dict.Add(strTaskId, tempStatus);
                if (this.lstTask.SelectedItem != null)
                {
                    // Recomputes the buttons from tempStatus, giving the same result as the
                    // branches above for the selected task.
                    if (strTaskId.Equals(taskId))
                    {
                        this.barBtnRun.Enabled = !(tempStatus);
                        this.barBtnStop1.Enabled = tempStatus;
                        this.barBtnDel.Enabled = !tempStatus;
                        this.barBtnUpdate.Enabled = !tempStatus;
                        // Convert.ToInt32 turns false into 0, so Details is enabled exactly when
                        // Run is disabled.
                        this.barBtnSeeDetails.Enabled = Convert.ToInt32(this.barBtnRun.Enabled) == 0 ? true : false;

                    }
                }
                #endregion

            }
            catch (Exception ex)
            {
                // Errors are only written to the console; the finally block still runs.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Both flags are cleared after every state message, whatever the outcome.
                isByRun = false;
                isByStop = false;
            }
        }
        /// <summary>
        /// UpdateTask是否已启动回调函数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="strTaskId">任务ID</param>
        /// <param name="strStart">启动状态 0启动 1未启动</param>
        /// <remarks></remarks>
        private void Instance_TopoStart(object sender, string strTaskId, string strStart)
        {
            // "0" means the task started, any other value that it did not; the result is stored in
            // isStart and applied by SetStausStart.
            isStart = (strStart == "0" ? true : false);
            SetStausStart(isStart, strTaskId);

        }
        /// <summary>
        /// 接受到TopoUpateTask是否已经启动标识之后的处理
        /// </summary>
        /// <param name="start"></param>
        /// <param name="taskId"></param>
        private void SetStausStart(bool start, string taskId)
        {
            // Looks up the task name for the messages; single quotes are doubled and a null ID
            // becomes an empty string. This query runs before the try block, so its exceptions are
            // not caught here.
            string strSql = "Select task_name from topo_collector_task where task_id = '" + (taskId ?? string.Empty).Replace("'", "''") + "'";
            DataTable dataTable = dbAgent.ExeQuery(strSql);
            string strTaskName = "";
            // The name is used only when exactly one row matches; otherwise the messages show an
            // empty name.
            if (dataTable.Rows.Count == 1)
            {
                strTaskName = dataTable.Rows[0]["task_name"].ToString();
            }
            try
            {
                // Started: the task is recorded as executing in dict, and the buttons switch to
                // the running layout.
                if (start)
                {
                    this.barBtnStop1.Enabled = true;
                    this.barBtnUpdate.Enabled = false;
                    this.barBtnDel.Enabled = false;
                    this.barBtnSeeDetails.Enabled = true;
                    dict.Remove(taskId);
                    dict.Add(taskId, true);
                    if (this.InvokeRequired)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            txtStaus.Text = "执行中";
                            // Disposing and removing the pending timer here is what keeps Runafter
                            // from reporting failure afterwards, since it returns when the ID is
                            // no longer in startList.
                            if (this.startList.ContainsKey(taskId))
                            {
                                Timer temp = null;
                                this.startList.TryGetValue(taskId, out temp);
                                this.startList[taskId.ToString()].Dispose();
                                this.startList.Remove(taskId);
                            }
                            // Success is shown on the UI thread after the timer is cleared.
                            ObvarelMessageBox.Show("资源发现任务 " + strTaskName + " 启动成功！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        }));


                    }
                }
                else
                {
                    //启动失败，按钮设置
                    this.barBtnRun.Enabled = true;
                    // Start failed: the editing buttons are enabled again. This branch calls
                    // Invoke without first checking InvokeRequired.
                    this.barBtnUpdate.Enabled = true;
                    this.barBtnDel.Enabled = true;
                    this.barBtnSeeDetails.Enabled = false;
                    Invoke(new MethodInvoker(delegate
                           {

                               txtStaus.Text = "停止";
                               ObvarelMessageBox.Show("资源发现任务 " + strTaskName + " 启动失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           }));
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
        /// <summary>
        /// 执行详情,执行详情中需要另外打开一个采集详情页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strTaskId"></param>
        /// <param name="strMoreDetails"></param>
        private void Instance_TopoMoreDetails(object sender, string strTaskId, string strMoreDetails)
        {
            // Empty IDs or messages are ignored; otherwise the message is appended to alContent
            // and forwarded to ReceiveEvent subscribers.
            try
            {
            if (string.IsNullOrEmpty(strTaskId) || string.IsNullOrEmpty(strMoreDetails))
            {
                return;
            }

            if (alContent == null)
            {
                // Recreates the list if it is null, so appending never fails on a missing list.
                alContent = new System.Collections.ArrayList();
            }

            alContent.Add(strMoreDetails);

            if (ReceiveEvent != null)
            {
                // Subscribers run on the same thread as this handler.
                ReceiveEvent(strTaskId, strMoreDetails);
            }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Attached to FormClosed in InitializeComponent but does nothing.
        /// </summary>
        void TopoCollectionTask_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // g came from CreateGraphics in the constructor and must be released here, as must
            // the handlers the constructor attached to the shared message hub.
            g.Dispose();
            // Removing the handlers stops the shared MsgTransceiver instance from calling into a
            // disposed form.
            MsgTransceiver.Instance.TopoState -= new TopoStateEventHandler(Instance_TopoState);
            MsgTransceiver.Instance.TopoStart -= new TopoStartEventHander(Instance_TopoStart);
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 为资源发现任务窗体创建的控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopoCollectionTask));
            this.imLstToolBar = new System.Windows.Forms.ImageList(this.components);
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bmCollectTask = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.barBtnAdd = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnUpdate = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnDel = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRefresh = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnStartUsing = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnRun = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnSeeDetails = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnSeeLogInfo = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnExit = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barBtnStop1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barBtnStop = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItem2 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.grpTaskList = new DevExpress.XtraEditors.GroupControl();
            this.lstTask = new DevExpress.XtraEditors.ImageListBoxControl();
            this.grpTaskInfo = new DevExpress.XtraEditors.GroupControl();
            this.txtTaskStatus = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStaus = new DevExpress.XtraEditors.TextEdit();
            this.lbStaus = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit3 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit4 = new DevExpress.XtraEditors.TextEdit();
            this.textEdit5 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit6 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit7 = new DevExpress.XtraEditors.TextEdit();
            this.meRemark = new DevExpress.XtraEditors.MemoEdit();
            this.lbRemark = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lbName = new DevExpress.XtraEditors.LabelControl();
            this.grpTaskDtail = new DevExpress.XtraEditors.GroupControl();
            this.txtRootIP = new DevExpress.XtraEditors.TextEdit();
            this.txtServerIP = new DevExpress.XtraEditors.TextEdit();
            this.grdIPScope = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.startIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.endIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.communityString = new DevExpress.XtraEditors.MemoEdit();
            this.lbCommunityString = new DevExpress.XtraEditors.LabelControl();
            this.lbStartTime = new DevExpress.XtraEditors.LabelControl();
            this.txtStartTime = new DevExpress.XtraEditors.TextEdit();
            this.txtCollectionType = new DevExpress.XtraEditors.TextEdit();
            this.lbCollectWay = new DevExpress.XtraEditors.LabelControl();
            this.lbRootIP = new DevExpress.XtraEditors.LabelControl();
            this.lbCollectionType = new DevExpress.XtraEditors.LabelControl();
            this.lbServerID = new DevExpress.XtraEditors.LabelControl();
            this.txtCollectionWay = new DevExpress.XtraEditors.TextEdit();
            this.lbStartIP = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bmCollectTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).BeginInit();
            this.grpTaskList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).BeginInit();
            this.grpTaskInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meRemark.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDtail)).BeginInit();
            this.grpTaskDtail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRootIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIPScope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.communityString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionWay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // imLstToolBar
            // 
            this.imLstToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imLstToolBar.ImageStream")));
            this.imLstToolBar.TransparentColor = System.Drawing.Color.Transparent;
            this.imLstToolBar.Images.SetKeyName(0, "添加.png");
            this.imLstToolBar.Images.SetKeyName(1, "修改.png");
            this.imLstToolBar.Images.SetKeyName(2, "删除.png");
            this.imLstToolBar.Images.SetKeyName(3, "刷新.png");
            this.imLstToolBar.Images.SetKeyName(4, "退出.png");
            this.imLstToolBar.Images.SetKeyName(5, "禁用.png");
            this.imLstToolBar.Images.SetKeyName(6, "启用.png");
            this.imLstToolBar.Images.SetKeyName(7, "绿.gif");
            this.imLstToolBar.Images.SetKeyName(8, "灰.gif");
            this.imLstToolBar.Images.SetKeyName(9, "停止.png");
            this.imLstToolBar.Images.SetKeyName(10, "查看日志16.png");
            this.imLstToolBar.Images.SetKeyName(11, "查看详情16.png");
            this.imLstToolBar.Images.SetKeyName(12, "立即执行16.png");
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "添加";
            this.barLargeButtonItem1.Id = 0;
            this.barLargeButtonItem1.LargeImageIndex = 0;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            // 
            // bmCollectTask
            // 
            this.bmCollectTask.AllowCustomization = false;
            this.bmCollectTask.AllowMoveBarOnToolbar = false;
            this.bmCollectTask.AllowQuickCustomization = false;
            this.bmCollectTask.AllowShowToolbarsPopup = false;
            this.bmCollectTask.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmCollectTask.DockControls.Add(this.barDockControlTop);
            this.bmCollectTask.DockControls.Add(this.barDockControlBottom);
            this.bmCollectTask.DockControls.Add(this.barDockControlLeft);
            this.bmCollectTask.DockControls.Add(this.barDockControlRight);
            this.bmCollectTask.Form = this;
            this.bmCollectTask.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barBtnAdd,
            this.barBtnUpdate,
            this.barBtnDel,
            this.barBtnRefresh,
            this.barBtnStartUsing,
            this.barBtnRun,
            this.barBtnSeeDetails,
            this.barBtnStop,
            this.barLargeButtonItem2,
            this.barBtnExit,
            this.barBtnStop1,
            this.barBtnSeeLogInfo});
            this.bmCollectTask.LargeImages = this.imLstToolBar;
            this.bmCollectTask.MaxItemId = 20;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnUpdate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnDel),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnRefresh, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnStartUsing, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnRun, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSeeDetails, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barBtnSeeLogInfo, true),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barBtnExit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.None, false, this.barBtnStop1, false)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // barBtnAdd
            // 
            this.barBtnAdd.Caption = "添加";
            this.barBtnAdd.Id = 6;
            this.barBtnAdd.LargeImageIndex = 0;
            this.barBtnAdd.Name = "barBtnAdd";
            this.barBtnAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnAdd_ItemClick);
            // 
            // barBtnUpdate
            // 
            this.barBtnUpdate.Caption = "修改";
            this.barBtnUpdate.Id = 7;
            this.barBtnUpdate.LargeImageIndex = 1;
            this.barBtnUpdate.Name = "barBtnUpdate";
            this.barBtnUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnUpdate_ItemClick);
            // 
            // barBtnDel
            // 
            this.barBtnDel.Caption = "删除";
            this.barBtnDel.Id = 8;
            this.barBtnDel.LargeImageIndex = 2;
            this.barBtnDel.Name = "barBtnDel";
            this.barBtnDel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnDel_ItemClick);
            // 
            // barBtnRefresh
            // 
            this.barBtnRefresh.Caption = "刷新";
            this.barBtnRefresh.Id = 9;
            this.barBtnRefresh.LargeImageIndex = 3;
            this.barBtnRefresh.Name = "barBtnRefresh";
            this.barBtnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRefresh_ItemClick);
            // 
            // barBtnStartUsing
            // 
            this.barBtnStartUsing.Caption = "启用";
            this.barBtnStartUsing.Id = 10;
            this.barBtnStartUsing.LargeImageIndex = 6;
            this.barBtnStartUsing.Name = "barBtnStartUsing";
            this.barBtnStartUsing.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStartUsing_ItemClick);
            // 
            // barBtnRun
            // 
            this.barBtnRun.Caption = "立即执行";
            this.barBtnRun.Id = 13;
            this.barBtnRun.LargeImageIndex = 12;
            this.barBtnRun.Name = "barBtnRun";
            this.barBtnRun.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnRun_ItemClick_1);
            // 
            // barBtnSeeDetails
            // 
            this.barBtnSeeDetails.Caption = "查看详情";
            this.barBtnSeeDetails.Id = 14;
            this.barBtnSeeDetails.LargeImageIndex = 11;
            this.barBtnSeeDetails.Name = "barBtnSeeDetails";
            this.barBtnSeeDetails.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSeeDetails_ItemClick);
            // 
            // barBtnSeeLogInfo
            // 
            this.barBtnSeeLogInfo.Caption = "查看日志";
            this.barBtnSeeLogInfo.Id = 19;
            this.barBtnSeeLogInfo.LargeImageIndex = 10;
            this.barBtnSeeLogInfo.Name = "barBtnSeeLogInfo";
            this.barBtnSeeLogInfo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnSeeLogInfo_ItemClick);
            // 
            // barBtnExit
            // 
            this.barBtnExit.Caption = "退出";
            this.barBtnExit.Id = 17;
            this.barBtnExit.LargeImageIndex = 4;
            this.barBtnExit.Name = "barBtnExit";
            this.barBtnExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnExit_ItemClick);
            // 
            // barBtnStop1
            // 
            this.barBtnStop1.Caption = "停止";
            this.barBtnStop1.Id = 18;
            this.barBtnStop1.LargeImageIndex = 9;
            this.barBtnStop1.Name = "barBtnStop1";
            this.barBtnStop1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barBtnStop1_ItemClick_1);
            // 
            // barDockControlTop
            // 
            this.toolTipController1.SetSuperTip(this.barDockControlTop, null);
            this.toolTipController.SetSuperTip(this.barDockControlTop, null);
            // 
            // barDockControlBottom
            // 
            this.toolTipController1.SetSuperTip(this.barDockControlBottom, null);
            this.toolTipController.SetSuperTip(this.barDockControlBottom, null);
            // 
            // barDockControlLeft
            // 
            this.toolTipController1.SetSuperTip(this.barDockControlLeft, null);
            this.toolTipController.SetSuperTip(this.barDockControlLeft, null);
            // 
            // barDockControlRight
            // 
            this.toolTipController1.SetSuperTip(this.barDockControlRight, null);
            this.toolTipController.SetSuperTip(this.barDockControlRight, null);
            // 
            // barBtnStop
            // 
            this.barBtnStop.Caption = "停止";
            this.barBtnStop.Id = 15;
            this.barBtnStop.LargeImageIndex = 11;
            this.barBtnStop.Name = "barBtnStop";
            // 
            // barLargeButtonItem2
            // 
            this.barLargeButtonItem2.Caption = "退出";
            this.barLargeButtonItem2.Id = 16;
            this.barLargeButtonItem2.Name = "barLargeButtonItem2";
            // 
            // grpTaskList
            // 
            this.grpTaskList.Controls.Add(this.lstTask);
            this.grpTaskList.Location = new System.Drawing.Point(5, 48);
            this.grpTaskList.Name = "grpTaskList";
            this.grpTaskList.Size = new System.Drawing.Size(174, 375);
            this.toolTipController1.SetSuperTip(this.grpTaskList, null);
            this.toolTipController.SetSuperTip(this.grpTaskList, null);
    
            this.grpTaskList.TabIndex = 15;
            this.grpTaskList.Text = "资源发现任务列表";
            // 
            // lstTask
            // 
            this.lstTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstTask.ImageList = this.imLstToolBar;
            this.lstTask.Location = new System.Drawing.Point(2, 21);
            this.lstTask.Name = "lstTask";
            this.lstTask.Size = new System.Drawing.Size(170, 352);
            this.lstTask.TabIndex = 0;
            this.lstTask.Leave += new System.EventHandler(this.lstTask_Leave_1);
            this.lstTask.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstTask_MouseUp_1);
            this.lstTask.SelectedIndexChanged += new System.EventHandler(this.lstTask_SelectedIndexChanged);
            // 
            // grpTaskInfo
            // 
            this.grpTaskInfo.Controls.Add(this.txtTaskStatus);
            this.grpTaskInfo.Controls.Add(this.label1);
            this.grpTaskInfo.Controls.Add(this.txtStaus);
            this.grpTaskInfo.Controls.Add(this.lbStaus);
            this.grpTaskInfo.Controls.Add(this.groupControl1);
            this.grpTaskInfo.Controls.Add(this.meRemark);
            this.grpTaskInfo.Controls.Add(this.lbRemark);
            this.grpTaskInfo.Controls.Add(this.txtName);
            this.grpTaskInfo.Controls.Add(this.lbName);
            this.grpTaskInfo.Location = new System.Drawing.Point(179, 49);
            this.grpTaskInfo.Name = "grpTaskInfo";
            this.grpTaskInfo.Size = new System.Drawing.Size(450, 87);
            this.toolTipController1.SetSuperTip(this.grpTaskInfo, null);
            this.toolTipController.SetSuperTip(this.grpTaskInfo, null);
            this.grpTaskInfo.TabIndex = 22;
            this.grpTaskInfo.Text = "基本信息";
            // 
            // txtTaskStatus
            // 
            this.txtTaskStatus.Location = new System.Drawing.Point(298, 27);
            this.txtTaskStatus.Name = "txtTaskStatus";
            this.txtTaskStatus.Properties.ReadOnly = true;
            this.txtTaskStatus.Size = new System.Drawing.Size(42, 21);
            this.txtTaskStatus.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 14);
            this.toolTipController1.SetSuperTip(this.label1, null);
            this.toolTipController.SetSuperTip(this.label1, null);
            this.label1.TabIndex = 19;
            this.label1.Text = "任务状态:";
            // 
            // txtStaus
            // 
            this.txtStaus.Location = new System.Drawing.Point(402, 27);
            this.txtStaus.Name = "txtStaus";
            this.txtStaus.Properties.ReadOnly = true;
            this.txtStaus.Size = new System.Drawing.Size(42, 21);
            this.txtStaus.TabIndex = 18;
            // 
            // lbStaus
            // 
            this.lbStaus.AutoSize = true;
            this.lbStaus.Location = new System.Drawing.Point(344, 30);
            this.lbStaus.Name = "lbStaus";
            this.lbStaus.Size = new System.Drawing.Size(59, 14);
            this.toolTipController1.SetSuperTip(this.lbStaus, null);
            this.toolTipController.SetSuperTip(this.lbStaus, null);
            this.lbStaus.TabIndex = 17;
            this.lbStaus.Text = "执行状态:";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.memoEdit1);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.textEdit1);
            this.groupControl1.Controls.Add(this.textEdit2);
            this.groupControl1.Controls.Add(this.textEdit3);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.textEdit4);
            this.groupControl1.Controls.Add(this.textEdit5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.textEdit6);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.textEdit7);
            this.groupControl1.Location = new System.Drawing.Point(0, 123);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(450, 250);
            this.toolTipController1.SetSuperTip(this.groupControl1, null);
            this.toolTipController.SetSuperTip(this.groupControl1, null);
            this.groupControl1.TabIndex = 16;
            this.groupControl1.Text = "详细信息";
            // 
            // memoEdit1
            // 
            this.memoEdit1.EditValue = "";
            this.memoEdit1.Location = new System.Drawing.Point(93, 181);
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.memoEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.memoEdit1.Properties.ReadOnly = true;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoEdit1.Size = new System.Drawing.Size(335, 58);
            this.memoEdit1.TabIndex = 20;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 180);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(65, 14);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "Community:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 143);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(52, 14);
            this.labelControl2.TabIndex = 9;
            this.labelControl2.Text = "发现频率:";
            // 
            // textEdit1
            // 
            this.textEdit1.Location = new System.Drawing.Point(95, 142);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(333, 21);
            this.textEdit1.TabIndex = 12;
            // 
            // textEdit2
            // 
            this.textEdit2.Location = new System.Drawing.Point(300, 104);
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.ReadOnly = true;
            this.textEdit2.Size = new System.Drawing.Size(128, 21);
            this.textEdit2.TabIndex = 12;
            // 
            // textEdit3
            // 
            this.textEdit3.Location = new System.Drawing.Point(95, 104);
            this.textEdit3.Name = "textEdit3";
            this.textEdit3.Properties.ReadOnly = true;
            this.textEdit3.Size = new System.Drawing.Size(128, 21);
            this.textEdit3.TabIndex = 12;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(242, 104);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(39, 14);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "终止IP:";
            // 
            // textEdit4
            // 
            this.textEdit4.Location = new System.Drawing.Point(95, 66);
            this.textEdit4.Name = "textEdit4";
            this.textEdit4.Properties.ReadOnly = true;
            this.textEdit4.Size = new System.Drawing.Size(128, 21);
            this.textEdit4.TabIndex = 12;
            // 
            // textEdit5
            // 
            this.textEdit5.Location = new System.Drawing.Point(300, 66);
            this.textEdit5.Name = "textEdit5";
            this.textEdit5.Properties.ReadOnly = true;
            this.textEdit5.Size = new System.Drawing.Size(128, 21);
            this.textEdit5.TabIndex = 12;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(242, 31);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(52, 14);
            this.labelControl4.TabIndex = 4;
            this.labelControl4.Text = "发现方式:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(242, 68);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(39, 14);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "种子IP:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(52, 14);
            this.labelControl6.TabIndex = 11;
            this.labelControl6.Text = "发现范围:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 31);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(75, 14);
            this.labelControl7.TabIndex = 15;
            this.labelControl7.Text = "发现服务器IP:";
            // 
            // textEdit6
            // 
            this.textEdit6.Location = new System.Drawing.Point(300, 28);
            this.textEdit6.Name = "textEdit6";
            this.textEdit6.Properties.ReadOnly = true;
            this.textEdit6.Size = new System.Drawing.Size(128, 21);
            this.textEdit6.TabIndex = 5;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 104);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(39, 14);
            this.labelControl8.TabIndex = 9;
            this.labelControl8.Text = "开始IP:";
            // 
            // textEdit7
            // 
            this.textEdit7.Location = new System.Drawing.Point(95, 28);
            this.textEdit7.Name = "textEdit7";
            this.textEdit7.Properties.ReadOnly = true;
            this.textEdit7.Size = new System.Drawing.Size(128, 21);
            this.textEdit7.TabIndex = 16;
            // 
            // meRemark
            // 
            this.meRemark.Location = new System.Drawing.Point(95, 58);
            this.meRemark.Name = "meRemark";
            this.meRemark.Properties.ReadOnly = true;
            this.meRemark.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.meRemark.Size = new System.Drawing.Size(349, 21);
            this.meRemark.TabIndex = 12;
            // 
            // lbRemark
            // 
            this.lbRemark.Location = new System.Drawing.Point(15, 59);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(52, 14);
            this.lbRemark.TabIndex = 11;
            this.lbRemark.Text = "描述信息:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(95, 27);
            this.txtName.Name = "txtName";
            this.txtName.Properties.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(139, 21);
            this.txtName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(15, 30);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 14);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "任务名称:";
            // 
            // grpTaskDtail
            // 
            this.grpTaskDtail.Controls.Add(this.txtRootIP);
            this.grpTaskDtail.Controls.Add(this.txtServerIP);
            this.grpTaskDtail.Controls.Add(this.grdIPScope);
            this.grpTaskDtail.Controls.Add(this.communityString);
            this.grpTaskDtail.Controls.Add(this.lbCommunityString);
            this.grpTaskDtail.Controls.Add(this.lbStartTime);
            this.grpTaskDtail.Controls.Add(this.txtStartTime);
            this.grpTaskDtail.Controls.Add(this.txtCollectionType);
            this.grpTaskDtail.Controls.Add(this.lbCollectWay);
            this.grpTaskDtail.Controls.Add(this.lbRootIP);
            this.grpTaskDtail.Controls.Add(this.lbCollectionType);
            this.grpTaskDtail.Controls.Add(this.lbServerID);
            this.grpTaskDtail.Controls.Add(this.txtCollectionWay);
            this.grpTaskDtail.Controls.Add(this.lbStartIP);
            this.grpTaskDtail.Location = new System.Drawing.Point(179, 135);
            this.grpTaskDtail.Name = "grpTaskDtail";
            this.grpTaskDtail.Size = new System.Drawing.Size(450, 287);
            this.toolTipController1.SetSuperTip(this.grpTaskDtail, null);
            this.toolTipController.SetSuperTip(this.grpTaskDtail, null);
            this.grpTaskDtail.TabIndex = 16;
            this.grpTaskDtail.Text = "详细信息";
            // 
            // txtRootIP
            // 
            this.txtRootIP.Location = new System.Drawing.Point(305, 61);
            this.txtRootIP.Name = "txtRootIP";
            this.txtRootIP.Properties.ReadOnly = true;
            this.txtRootIP.Size = new System.Drawing.Size(139, 21);
            this.txtRootIP.TabIndex = 27;
            // 
            // txtServerIP
            // 
            this.txtServerIP.Location = new System.Drawing.Point(96, 25);
            this.txtServerIP.Name = "txtServerIP";
            this.txtServerIP.Properties.ReadOnly = true;
            this.txtServerIP.Size = new System.Drawing.Size(138, 21);
            this.txtServerIP.TabIndex = 26;
            // 
            // grdIPScope
            // 
            // 
            // grdIPScope.EmbeddedNavigator
            // 
            this.grdIPScope.EmbeddedNavigator.Name = "";
            this.grdIPScope.Location = new System.Drawing.Point(93, 100);
            this.grdIPScope.MainView = this.gridView1;
            this.grdIPScope.Name = "grdIPScope";
            this.grdIPScope.Size = new System.Drawing.Size(351, 90);
            this.grdIPScope.TabIndex = 22;
            this.grdIPScope.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.startIP,
            this.endIP});
            this.gridView1.GridControl = this.grdIPScope;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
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
            // communityString
            // 
            this.communityString.EditValue = "";
            this.communityString.Location = new System.Drawing.Point(95, 240);
            this.communityString.Name = "communityString";
            this.communityString.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(245)))), ((int)(((byte)(241)))));
            this.communityString.Properties.Appearance.Options.UseBackColor = true;
            this.communityString.Properties.ReadOnly = true;
            this.communityString.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.communityString.Size = new System.Drawing.Size(349, 40);
            this.communityString.TabIndex = 20;
            // 
            // lbCommunityString
            // 
            this.lbCommunityString.Location = new System.Drawing.Point(15, 240);
            this.lbCommunityString.Name = "lbCommunityString";
            this.lbCommunityString.Size = new System.Drawing.Size(65, 14);
            this.lbCommunityString.TabIndex = 19;
            this.lbCommunityString.Text = "Community:";
            // 
            // lbStartTime
            // 
            this.lbStartTime.Location = new System.Drawing.Point(15, 206);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(52, 14);
            this.lbStartTime.TabIndex = 9;
            this.lbStartTime.Text = "发现频率:";
            // 
            // txtStartTime
            // 
            this.txtStartTime.Location = new System.Drawing.Point(95, 205);
            this.txtStartTime.Name = "txtStartTime";
            this.txtStartTime.Properties.ReadOnly = true;
            this.txtStartTime.Size = new System.Drawing.Size(349, 21);
            this.txtStartTime.TabIndex = 12;
            // 
            // txtCollectionType
            // 
            this.txtCollectionType.Location = new System.Drawing.Point(95, 62);
            this.txtCollectionType.Name = "txtCollectionType";
            this.txtCollectionType.Properties.ReadOnly = true;
            this.txtCollectionType.Size = new System.Drawing.Size(139, 21);
            this.txtCollectionType.TabIndex = 12;
            // 
            // lbCollectWay
            // 
            this.lbCollectWay.Location = new System.Drawing.Point(247, 28);
            this.lbCollectWay.Name = "lbCollectWay";
            this.lbCollectWay.Size = new System.Drawing.Size(52, 14);
            this.lbCollectWay.TabIndex = 4;
            this.lbCollectWay.Text = "发现方式:";
            // 
            // lbRootIP
            // 
            this.lbRootIP.Location = new System.Drawing.Point(247, 65);
            this.lbRootIP.Name = "lbRootIP";
            this.lbRootIP.Size = new System.Drawing.Size(39, 14);
            this.lbRootIP.TabIndex = 9;
            this.lbRootIP.Text = "种子IP:";
            // 
            // lbCollectionType
            // 
            this.lbCollectionType.Location = new System.Drawing.Point(15, 65);
            this.lbCollectionType.Name = "lbCollectionType";
            this.lbCollectionType.Size = new System.Drawing.Size(52, 14);
            this.lbCollectionType.TabIndex = 11;
            this.lbCollectionType.Text = "发现范围:";
            // 
            // lbServerID
            // 
            this.lbServerID.Location = new System.Drawing.Point(15, 28);
            this.lbServerID.Name = "lbServerID";
            this.lbServerID.Size = new System.Drawing.Size(75, 14);
            this.lbServerID.TabIndex = 15;
            this.lbServerID.Text = "发现服务器IP:";
            // 
            // txtCollectionWay
            // 
            this.txtCollectionWay.Location = new System.Drawing.Point(305, 25);
            this.txtCollectionWay.Name = "txtCollectionWay";
            this.txtCollectionWay.Properties.ReadOnly = true;
            this.txtCollectionWay.Size = new System.Drawing.Size(139, 21);
            this.txtCollectionWay.TabIndex = 5;
            // 
            // lbStartIP
            // 
            this.lbStartIP.Location = new System.Drawing.Point(15, 105);
            this.lbStartIP.Name = "lbStartIP";
            this.lbStartIP.Size = new System.Drawing.Size(51, 14);
            this.lbStartIP.TabIndex = 9;
            this.lbStartIP.Text = "发现IP段:";
            // 
            // TopoCollectionTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 431);
            this.Controls.Add(this.grpTaskDtail);
            this.Controls.Add(this.grpTaskInfo);
            this.Controls.Add(this.grpTaskList);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TopoCollectionTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolTipController1.SetSuperTip(this, null);
            this.toolTipController.SetSuperTip(this, null);
            this.Text = "资源发现任务管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TopoCollectionTask_FormClosed);
            this.Load += new System.EventHandler(this.TopoCollectionTask_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bmCollectTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskList)).EndInit();
            this.grpTaskList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskInfo)).EndInit();
            this.grpTaskInfo.ResumeLayout(false);
            this.grpTaskInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTaskStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStaus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meRemark.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTaskDtail)).EndInit();
            this.grpTaskDtail.ResumeLayout(false);
            this.grpTaskDtail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRootIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerIP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdIPScope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.communityString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStartTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCollectionWay.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #region 变量

        /// <summary>
        /// 绘图对象
        /// </summary>
        Graphics g;
        /// <summary>
        /// 数据库实例
        /// </summary>
        IDBAgent _z_aOraAgent;
        /// <summary>
        /// 保存任务名称
        /// </summary>
        private string taskName;
        /// <summary>
        /// 用于定时器
        /// </summary>
        Dictionary<string, System.Threading.Timer> startList;

        /// <summary>
        /// //这个字典存储的是每个任务ID对应的执行状态
        /// </summary>
        public Dictionary<string, bool> dict;
        /// <summary>
        /// 任务ID
        /// </summary>
        private string taskId;
        /// <summary>
        /// 保存当前的执行详情
        /// </summary>
        System.Collections.ArrayList alContent;
        #endregion

        #region 控件

        /// <summary>
        /// Shared image list: indices 0 to 12 are toolbar icons, and 7 and 8 are also the green and
        /// grey task-list icons.
        /// </summary>
        private ImageList imLstToolBar;
        private BarLargeButtonItem barLargeButtonItem1;
        private BarManager bmCollectTask;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarLargeButtonItem barBtnAdd;
        private BarLargeButtonItem barBtnUpdate;
        private BarLargeButtonItem barBtnDel;
        private BarLargeButtonItem barBtnRefresh;
        /// <summary>
        /// Its Caption doubles as state: StartStop reads it to choose between enabling and
        /// disabling.
        /// </summary>
        private BarLargeButtonItem barBtnStartUsing;
        private DevExpress.Utils.ToolTipController toolTipController;
        private GroupControl grpTaskList;
        /// <summary>
        /// Each item's Value is a ComboBoxItem whose Tag holds the TopoUpdateEntry.
        /// </summary>
        private ImageListBoxControl lstTask;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private GroupControl grpTaskDtail;
        private TextEdit txtCollectionType;
        private LabelControl lbCollectWay;
        private LabelControl lbRootIP;
        private LabelControl lbCollectionType;
        private LabelControl lbServerID;
        private TextEdit txtCollectionWay;
        private LabelControl lbStartIP;
        private GroupControl grpTaskInfo;
        private LabelControl lbRemark;
        private TextEdit txtName;
        private LabelControl lbName;
        /// <summary>
        /// Disabled while a start request is pending or the task is executing.
        /// </summary>
        private BarLargeButtonItem barBtnRun;
        private BarLargeButtonItem barBtnSeeDetails;
        /// <summary>
        /// Hidden by Init and has no click handler; the stop command is barBtnStop1.
        /// </summary>
        private BarLargeButtonItem barBtnStop;
        private BarLargeButtonItem barLargeButtonItem2;
        private BarLargeButtonItem barBtnExit;
        /// <summary>
        /// The visible stop button, enabled only when the selected task is recorded as executing.
        /// </summary>
        private BarLargeButtonItem barBtnStop1;
        private MemoEdit meRemark;
        private GroupControl groupControl1;
        private MemoEdit memoEdit1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private TextEdit textEdit1;
        private TextEdit textEdit2;
        private TextEdit textEdit3;
        private LabelControl labelControl3;
        private TextEdit textEdit4;
        private TextEdit textEdit5;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private TextEdit textEdit6;
        private LabelControl labelControl8;
        private TextEdit textEdit7;
        private BarLargeButtonItem barBtnSeeLogInfo;
        private System.Windows.Forms.Label lbStaus;
        /// <summary>
        /// Shows the execution state ("执行中" or "停止"), set by selection and by the server messages.
        /// </summary>
        private TextEdit txtStaus;
        /// <summary>
        /// Bound to the table from GetDataSource; its column FieldNames, startIP and endIP, match
        /// that table's columns.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdIPScope;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn startIP;
        private DevExpress.XtraGrid.Columns.GridColumn endIP;
        private MemoEdit communityString;
        private LabelControl lbCommunityString;
        private LabelControl lbStartTime;
        private TextEdit txtStartTime;
        /// <summary>
        /// Shows the enabled state ("已启用" or "未启用"), which is separate from the execution state in
        /// txtStaus.
        /// </summary>
        private TextEdit txtTaskStatus;
        private System.Windows.Forms.Label label1;
        private TextEdit txtRootIP;
        private TextEdit txtServerIP;
        #endregion

    }

}

/*
 * Lists the resource-information sync tasks in a left-hand list and shows the selected task's
 * read-only details and related devices on the right. Init reloads every task from ConfCollectTask
 * into lstTask, and each list item keeps its ConfCollectTaskEntry in its Tag. The toolbar handlers
 * read that entry back from the single selected item. The caption of barBtnAvailable doubles as
 * enable state: SetAvailableStatus writes it and StartStop reads it to choose between enabling and
 * disabling. lstTask_Paint re-derives which buttons are enabled on every repaint.
 */
#region

using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;
using System.Collections;
using System.Diagnostics;

#endregion

namespace LorviRo.ConfCollectTask
{
    /// <summary>
    /// 采集任务管理
    /// </summary>
    public partial class FrmConfCollectTask : XtraForm
    {
        /// <summary>
        /// Module name passed to the ClsShowSuggestMessage prompts, so delete and start/stop
        /// messages name this kind of task.
        /// </summary>
        private string strModelName = "资源信息同步任务";
        /// <summary>
        /// Passed unchanged to every FrmTaskSetting dialog this form opens, both for adding and for
        /// modifying.
        /// </summary>
        public string versionMode = string.Empty;

        public FrmConfCollectTask()
        {
            InitializeComponent();
            // A fresh, empty ContextMenu on each read-only text box takes the place of the
            // editor's default right-click menu.
            this.tbAvailable.ContextMenu = new ContextMenu();
            this.tbCollectMode.ContextMenu = new ContextMenu();
            this.tbName.ContextMenu = new ContextMenu();
            this.tbPeriod.ContextMenu = new ContextMenu();
            this.tbServerIp.ContextMenu = new ContextMenu();
            this.tbTemplate.ContextMenu = new ContextMenu();
            // The form-level Graphics is kept for ClsCommonFun.ShowToolTip on mouse-up and is
            // released in Dispose.
            this.g = this.CreateGraphics();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Any exception ends loading silently, leaving the list with whatever items were added
            // before it.
            try
            {
                this.lstTask.Items.Clear();
                // Clearing details also resets barBtnAvailable to its enable caption and image 6,
                // so no stale state survives a reload.
                this.ClearDetailInfo();
                //获取采集任务列表
                ConfCollectTask confCollectTask = new ConfCollectTask();
                Hashtable htPerf = new Hashtable();
                this.barBtnModify.Enabled = false;
                this.barBtnDel.Enabled = false;
                // Items come from a Hashtable, so their order in the list follows the table's
                // enumeration, not any sort.
                if (confCollectTask.GetAllTaskList(ref htPerf))
                {
                    foreach (DictionaryEntry de in htPerf)
                    {
                        ConfCollectTaskEntry cctEntry = de.Value as ConfCollectTaskEntry;
                        ComboBoxItem comboBoxItem = new ComboBoxItem();
                        comboBoxItem.Text = cctEntry.GetTaskName();
                        comboBoxItem.Tag = cctEntry;
                        // Only the exact text "未启用" gets image 8 ("noactive.gif"); every other
                        // value gets image 7 ("active.gif").
                        if (cctEntry.IsAvailable == "未启用")
                        {
                            this.lstTask.Items.Add(comboBoxItem, 8);
                        }
                        else
                        {
                            this.lstTask.Items.Add(comboBoxItem, 7);
                        }
                    }
                }
            }
            catch {}
        }

        /// <summary>
        /// 清空详细信息
        /// </summary>
        private void ClearDetailInfo()
        {
            this.tbName.Text = "";
            this.tbAvailable.Text = "";
            this.tbCollectMode.Text = "";
            this.tbTemplate.Text = "";
            this.tbPeriod.Text = "";
            this.tbServerIp.Text = "";
            this.barBtnAvailable.Caption = "启用";
            this.barBtnAvailable.LargeImageIndex = 6;
            this.tvwDevice.Nodes.Clear();			
        }

        /// <summary>
        /// Fills the detail boxes from one entry and rebuilds its device tree; callers clear the
        /// previous details first because AddTreeNode only appends.
        /// </summary>
        private void DisplayTaskInfo(ConfCollectTaskEntry confCollectTaskEntry)
        {
            this.tbName.Text = confCollectTaskEntry.GetTaskName();
            this.tbAvailable.Text = confCollectTaskEntry.IsAvailable;
            this.tbCollectMode.Text = confCollectTaskEntry.CollectMode;
            this.tbTemplate.Text = confCollectTaskEntry.IsTemplate;
            // This raw value is overwritten just below: SetAvailableStatus turns "启用" into "已启用"
            // and any other value into "未启用".
            this.tbAvailable.Text = confCollectTaskEntry.IsAvailable;
            // Period and unit are joined as strings, e.g. Period "5" and PeriodUnit "分钟" display
            // as "5分钟".
            this.tbPeriod.Text = confCollectTaskEntry.Period + confCollectTaskEntry.PeriodUnit;
            this.tbServerIp.Text = confCollectTaskEntry.ServerIP;
            SetAvailableStatus(tbAvailable.Text);
            this.AddTreeNode(confCollectTaskEntry);
            tvwDevice.ExpandAll();
        }

        private void lstTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.barBtnDel.Enabled = false;
            this.barBtnModify.Enabled = false;
            // Details are shown only for exactly one selected item; with none or several, the
            // panel keeps its last contents.
            if (this.lstTask.SelectedIndices.Count != 1)
                return;
            this.ClearDetailInfo();
            // Each list entry is a ListBoxItem whose Value is the ComboBoxItem added in Init, and
            // that item's Tag holds the task entry.
            ComboBoxItem cboItem = (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem;
            ConfCollectTaskEntry confCollectTaskEntry = cboItem.Tag as ConfCollectTaskEntry;
            DisplayTaskInfo(confCollectTaskEntry);
            this.barBtnModify.Enabled = true;
            this.barBtnDel.Enabled = true;
        }

        private void FrmConfCollectTask_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }

        /// <summary>
        /// 设置启动停止按钮图片状态
        /// </summary>
        /// <param name="strAvailable"></param>
        private void SetAvailableStatus(string strAvailable)
        {
            // Sets the button to the opposite action: an enabled task gets the "禁用" caption and
            // image 5, anything else gets "启用" and image 6.
            if (strAvailable == "启用")
            {
                this.barBtnAvailable.Caption = "禁用";
                this.barBtnAvailable.LargeImageIndex = 5;
                this.tbAvailable.Text = "已启用";
            }
            else
            {
                this.barBtnAvailable.Caption = "启用";
                this.barBtnAvailable.LargeImageIndex = 6;
                this.tbAvailable.Text = "未启用";
            }
        }

        private void AddTreeNode(ConfCollectTaskEntry confCollectTaskEntry)
        {
            try
            {
                // For by-object collection, Objects maps resource IDs to Hashtables of
                // ConfCollectObjEntry. Each ID becomes a parent node named by GetNameByResID, with
                // one child per object's UserLabel.
                if (confCollectTaskEntry.IsTemplate == "按对象采集")
                {
                    TreeNode tNode;
                    string strDevice;
                    Hashtable htNode;
                    foreach (DictionaryEntry de in confCollectTaskEntry.Objects)
                    {
                        tNode = new TreeNode();
                        strDevice = confCollectTaskEntry.GetNameByResID(Convert.ToString(de.Key));
                        //设备类型
                        tNode.Text = strDevice;
                        htNode = de.Value as Hashtable;
                        foreach (DictionaryEntry deobj in htNode)
                        {
                            ConfCollectObjEntry ccoEntry = deobj.Value as ConfCollectObjEntry;
                            tNode.Nodes.Add(ccoEntry.UserLabel);
                        }
                        this.tvwDevice.Nodes.Add(tNode);
                    }
                }
                else
                {
                    // Any other collection type shows a single node with the entry's ResName.
                    this.tvwDevice.Nodes.Add(confCollectTaskEntry.ResName);
                }
            }
            catch(Exception ex)
            {
                // Exceptions go to debug output only, so the tree may stay partly built.
                Debug.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="strMsg"></param>
        private void ShowErrorMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="strMsg"></param>
        private void ShowInfoMsg(string strMsg)
        {
            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 询问信息
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        private DialogResult ShowQuesTionMsg(string strMsg)
        {
            return ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        #region 按钮点击事件
        private void barBtnAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmTaskSetting frmTaskSetting = new FrmTaskSetting(versionMode);
            // After OK, the list is rebuilt and the saved task is reselected, which raises
            // SelectedIndexChanged and shows its details.
            if (frmTaskSetting.ShowDialog() == DialogResult.OK)
            {
                Init();
                // SelectTask compares against TaskID, so TaskSerial from the dialog must hold the
                // task's ID for the selection to land.
                SelectTask(frmTaskSetting.TaskSerial);
            }
        }

        private void barBtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void barBtnModify_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                this.ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cboItem = (this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem;
            ConfCollectTaskEntry confCollectTaskEntry = cboItem.Tag as ConfCollectTaskEntry;
            // The selected entry object goes to the dialog, and the list is reloaded on OK rather
            // than patched in place.
            FrmTaskSetting frmTaskSetting = new FrmTaskSetting(confCollectTaskEntry,versionMode);
            if (frmTaskSetting.ShowDialog() == DialogResult.OK)
            {
                Init();
                SelectTask(frmTaskSetting.TaskSerial);
            }
        }

        private void barBtnDel_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                this.ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cboItem = ((this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem);
            ConfCollectTaskEntry confCollectTaskEntry = cboItem.Tag as ConfCollectTaskEntry;
            string strTaskName = cboItem.Text;
            // Stops unless the user confirms the delete prompt.
            if (!ClsShowSuggestMessage.ShowIsDeleteMessage(this.strModelName, strTaskName))
                return;
            if (!confCollectTaskEntry.DelTask())
                ClsShowSuggestMessage.ShowDeleteMessage(this.strModelName, strTaskName, false);
            else
            {
                this.ClearDetailInfo();
                // On success only the selected item is removed; the rest of the list is not
                // reloaded.
                this.lstTask.Items.RemoveAt(this.lstTask.SelectedIndex);
                ClsShowSuggestMessage.ShowDeleteMessage(this.strModelName, strTaskName, true);
            }
        }

        private void barBtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            Init();
        }

        private void barBtnAvailable_ItemClick(object sender, ItemClickEventArgs e)
        {
            StartStop();
        }

        /// <summary>
        /// 启动停止功能
        /// </summary>
        private void StartStop()
        {
            if (this.lstTask.SelectedIndices.Count != 1)
            {
                this.ShowErrorMsg("请先选中一个任务！");
                return;
            }
            ComboBoxItem cboItem = ((this.lstTask.SelectedItem as DevExpress.XtraEditors.Controls.ListBoxItem).Value as ComboBoxItem);
            ConfCollectTaskEntry confCollectTaskEntry = cboItem.Tag as ConfCollectTaskEntry;
            string strID = confCollectTaskEntry.TaskID;
            // A "启用" caption means the task is currently disabled, so this branch enables it.
            if (this.barBtnAvailable.Caption == "启用")
            {
                string strDiffTask;
                // Return codes: 1 goes on to enable; 0 reports a conflict with the task named in
                // strDiffTask and stops; -1 stops without a message. Any other value also goes on
                // to enable.
                int bReturn = confCollectTaskEntry.CheckAvilable(out strDiffTask);
                if (bReturn==1)
                {
                }
                else if (bReturn == 0)
                {
                    this.ShowErrorMsg("当前任务采集对象与任务 " + strDiffTask + " 重复！ \n 如果要启用该任务请先停用 " + strDiffTask + " 。");
                    return;
                }
                else if (bReturn == -1)
                {
                    return;
                }
                if (confCollectTaskEntry.SetAvilable(strID, true))
                {
                    this.SetAvailableStatus("启用");
                    ((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.lstTask.SelectedItem).ImageIndex = 7;
                    ClsShowSuggestMessage.ShowStartOrStopMessage(this.strModelName,this.lstTask.SelectedItem.ToString(), true, true);
                }
            }
            else
            {
                if (confCollectTaskEntry.SetAvilable(strID, false))
                {
                    // "禁用" falls into the else branch of SetAvailableStatus, giving the "启用"
                    // caption and "未启用" status.
                    this.SetAvailableStatus("禁用");
                    ((DevExpress.XtraEditors.Controls.ImageListBoxItem)this.lstTask.SelectedItem).ImageIndex = 8;
                    ClsShowSuggestMessage.ShowStartOrStopMessage(this.strModelName, this.lstTask.SelectedItem.ToString(), true, false);
                }
                else
                {
                    ClsShowSuggestMessage.ShowStartOrStopMessage(this.strModelName, this.lstTask.SelectedItem.ToString(), false, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// 根据TaskID选中控件里相应的任务
        /// </summary>
        /// <param name="taskID"></param>
        private void SelectTask(string taskID)
        {
            // Linear scan by TaskID; the first match is selected. If nothing matches, the
            // selection is left as it is, which is none right after Init.
            for (int i = 0; i < this.lstTask.Items.Count; i++)
            {
                if (((((DevExpress.XtraEditors.Controls.ListBoxItem)this.lstTask.Items[i]).Value as ComboBoxItem).Tag as ConfCollectTaskEntry).TaskID == taskID)
                {
                    this.lstTask.SelectedItem = this.lstTask.Items[i];
                    return;
                }
            }
        }

        private void lstTask_MouseUp(object sender, MouseEventArgs e)
        {
            ClsCommonFun.ShowToolTip(lstTask, toolTipController, 0, g);
        }

        private void lstTask_Leave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }

        private void tvwDevice_Leave(object sender, EventArgs e)
        {
            toolTipController.HideHint();
        }

        private void lstTask_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Because this runs on every repaint, it overrides the disabling done in Init and
            // SelectedIndexChanged whenever the list holds at least one item.
            if (this.lstTask.ItemCount > 0)
            {
                this.barBtnModify.Enabled = true;
                this.barBtnDel.Enabled = true;
                this.barBtnAvailable.Enabled = true;
            }
            else
            {
                this.barBtnModify.Enabled = false;
                this.barBtnDel.Enabled = false;
                this.barBtnAvailable.Enabled = false;
            }
        }
    }
}

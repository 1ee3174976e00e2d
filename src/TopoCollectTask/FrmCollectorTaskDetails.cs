/*
 * Shows a read-only log and a progress bar for one resource discovery task while it runs.
 * SetTaskInfo stores the task id. Instance_TopoProcess and Instance_TopoContent drop events for
 * any other task id and hand the rest to RefreshProcess and RefreshBackInfo through
 * Control.Invoke, because WinForms controls must be updated on the thread that owns them. Closing
 * the form calls MsgTransceiver's SendMessageToTopoToStopTask for the stored id.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;


namespace LorviRo.TopoCollectTask
{
    /// <summary>
    /// 详细信息窗体
    /// </summary>
    public partial class FrmCollectorTaskDetails : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 设置备忘信息的委托方法
        /// </summary>
        /// <param name="content">
        /// 设置的备忘信息
        /// </param>
        private delegate void InitBackInfo(string content);
        private delegate void InitProcess();
        /// <summary>
        /// Stays null until SetTaskInfo receives a non-empty id; while it is null, both handlers
        /// ignore every event.
        /// </summary>
        private string taskId = null;
        private IDBAgent _z_aOraAgent;
        /// <summary>
        /// Collects every message text received for this task; this code only appends to it.
        /// </summary>
        private ArrayList alContent;
        private InitBackInfo _initBackInfo = null;
        private InitProcess _initProcess = null;
        private int iRatio = 0;

        protected IDBAgent dbAgent
        {
            get
            {
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }

        public FrmCollectorTaskDetails()
        {
            InitializeComponent();

            // The progress row starts hidden with the form at height 325; the first progress event
            // shows the row and grows the form to 347.
            prgBarCtrTask.Visible = false;
            lbPrgInfo.Visible = false;
            lbProgress.Visible = false;

            this.Size = new Size(495, 325);

            alContent = new ArrayList();

            memoEditBackInfo.Text = "正在读取网络中的设备信息，请等待。。。\r\n";

            _initBackInfo = new InitBackInfo(RefreshBackInfo);
            _initProcess = new InitProcess(RefreshProcess);
        }

        // 加载窗体
        private void FrmCollectorTaskDetails_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }

        /// <summary>
        /// 设置任务信息
        /// </summary>
        public void SetTaskInfo(string strTaskId, string strTaskName)
        {
            if (!string.IsNullOrEmpty(strTaskName))
            {
                this.Text = "资源发现过程信息 - " + strTaskName;
            }
            if (!string.IsNullOrEmpty(strTaskId))
            { 
                taskId=strTaskId;
            }
        }

        /// <summary>
        /// 获取进度信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="strTaskId"></param>
        /// <param name="ratio"></param>
        private void Instance_TopoProcess(object sender, string strTaskId, int ratio)
        {
            if (string.IsNullOrEmpty(taskId) || !taskId.Equals(strTaskId))
            {
                return;
            }
            // Negative ratios are ignored, leaving the bar at its last position.
            if (ratio < 0)
            { 
                return;
            }
            iRatio = ratio;
            // The progress row is shown and position is set through Invoke on the progress bar's
            // thread. The value travels in iRatio because the delegate takes no arguments.
            prgBarCtrTask.Invoke(_initProcess);
        }

        /// <summary>
        /// 刷新进度条
        /// </summary>
        private void RefreshProcess()
        {
            //进度条可见
            lbPrgInfo.Visible = true;
            prgBarCtrTask.Visible = true;
            lbProgress.Visible = true;

            this.Size = new Size(495, 347);
            lbProgress.Text = iRatio.ToString();
            prgBarCtrTask.Position = iRatio;
        }

        /// <summary>
        /// 获取备忘信息
        /// </summary>
        private void Instance_TopoContent(object sender, string strTaskId, string strContent)
        {
            if (string.IsNullOrEmpty(taskId) || !taskId.Equals(strTaskId))
            {
                return;
            }
            alContent.Add(strContent);
            // Invoke blocks the calling thread until the text has been appended on the memo's
            // thread.
            memoEditBackInfo.Invoke(_initBackInfo, strContent);
        }

        #region 设置备忘信息
        /// <summary>
        /// 刷新备忘信息
        /// </summary>
        /// <param name="content"></param>
        private void RefreshBackInfo(string content)
        {
            // Each message goes on its own line after the initial waiting text.
            memoEditBackInfo.Text += content + "\r\n";
        }
        #endregion

        //窗体关闭时
        private void FrmCollectorTaskDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, passing taskId even when it is still null, together with the
            // fixed code "4".
            MsgTransceiver.Instance.SendMessageToTopoToStopTask(taskId, "4");
        }
    }
}

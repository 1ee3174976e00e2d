/*
 * Shows the live progress of one resource-discovery task. After SetTaskInfo2 stores the task id,
 * the three MsgTransceiver handlers wired in init drop any message for another task: device rows
 * are added to dt and the grid is rebuilt, progress ratios switch on the progress display, and a
 * ratio of exactly 100 ends the run. A 10-second timer reloads the task's detail lines from
 * topo_collector_detail into the details list. When closing is allowed, the form asks the topology
 * side to stop the task and unhooks its handlers; otherwise it cancels the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ObvarelCommonSupport;

namespace LorviRo.TopoCollectTask
{
    /// <summary>
    /// frmTaskDiscoverProcess 的摘要说明。
    /// </summary>
    public class FrmTaskDiscoverProcess : DevExpress.XtraEditors.XtraForm
    {
        #region 窗体控件
        private DevExpress.XtraEditors.LabelControl lbPrgInfo;
        private DevExpress.XtraEditors.ProgressBarControl prgBarCtrTask;
        private DevExpress.XtraEditors.LabelControl lbProgress;
        private DevExpress.XtraEditors.LabelControl lbText;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl grdTaskDiscProcess;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn equIPAdress;
        private DevExpress.XtraGrid.Columns.GridColumn equStyle;
        private DevExpress.XtraGrid.Columns.GridColumn manuFacture;
        private System.Windows.Forms.PictureBox picBox;
        private System.Windows.Forms.PictureBox picbox1;
        private DevExpress.XtraEditors.SimpleButton btnSeeDetails;
        private DevExpress.XtraEditors.GroupControl grpCtrSeeMore;
        private DevExpress.XtraEditors.ListBoxControl lstSeeMore;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Timer timerCheck;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgress;

        /// <summary>
        /// The components container owns both timers, because they were constructed with
        /// this.components, so disposing it also disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Both timers are enabled here with their default interval; init later gives them their
        /// real intervals.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTaskDiscoverProcess));
            this.lbPrgInfo = new DevExpress.XtraEditors.LabelControl();
            this.prgBarCtrTask = new DevExpress.XtraEditors.ProgressBarControl();
            this.lbProgress = new DevExpress.XtraEditors.LabelControl();
            this.lbText = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grdTaskDiscProcess = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.equIPAdress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.equStyle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.manuFacture = new DevExpress.XtraGrid.Columns.GridColumn();
            this.picBox = new System.Windows.Forms.PictureBox();
            this.picbox1 = new System.Windows.Forms.PictureBox();
            this.btnSeeDetails = new DevExpress.XtraEditors.SimpleButton();
            this.grpCtrSeeMore = new DevExpress.XtraEditors.GroupControl();
            this.lstSeeMore = new DevExpress.XtraEditors.ListBoxControl();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.timerCheck = new System.Windows.Forms.Timer(this.components);
            this.marqueeProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.prgBarCtrTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskDiscProcess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCtrSeeMore)).BeginInit();
            this.grpCtrSeeMore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstSeeMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPrgInfo
            // 
            this.lbPrgInfo.Location = new System.Drawing.Point(53, 12);
            this.lbPrgInfo.Name = "lbPrgInfo";
            this.lbPrgInfo.Size = new System.Drawing.Size(60, 14);
            this.lbPrgInfo.TabIndex = 1;
            this.lbPrgInfo.Text = "正在扫描：";
            // 
            // prgBarCtrTask
            // 
            this.prgBarCtrTask.Location = new System.Drawing.Point(87, 12);
            this.prgBarCtrTask.Name = "prgBarCtrTask";
            this.prgBarCtrTask.Size = new System.Drawing.Size(353, 14);
            this.prgBarCtrTask.TabIndex = 2;
            this.prgBarCtrTask.Visible = false;
            // 
            // lbProgress
            // 
            this.lbProgress.Location = new System.Drawing.Point(446, 12);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(16, 14);
            this.lbProgress.TabIndex = 3;
            this.lbProgress.Text = "    ";
            this.lbProgress.Visible = false;
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(53, 12);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(180, 14);
            this.lbText.TabIndex = 5;
            this.lbText.Text = "正在读取网络中的设备，请等待...";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.grdTaskDiscProcess);
            this.groupControl1.Location = new System.Drawing.Point(0, 36);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(482, 196);
            this.groupControl1.TabIndex = 6;
            this.groupControl1.Text = "设备信息";
            // 
            // grdTaskDiscProcess
            // 
            // 
            // grdTaskDiscProcess.EmbeddedNavigator
            // 
            this.grdTaskDiscProcess.EmbeddedNavigator.Name = "";
            this.grdTaskDiscProcess.Location = new System.Drawing.Point(5, 22);
            this.grdTaskDiscProcess.MainView = this.gridView1;
            this.grdTaskDiscProcess.Name = "grdTaskDiscProcess";
            this.grdTaskDiscProcess.Size = new System.Drawing.Size(472, 171);
            this.grdTaskDiscProcess.TabIndex = 1;
            this.grdTaskDiscProcess.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.equIPAdress,
            this.equStyle,
            this.manuFacture});
            this.gridView1.GridControl = this.grdTaskDiscProcess;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // equIPAdress
            // 
            this.equIPAdress.Caption = "设备IP地址";
            this.equIPAdress.FieldName = "equIPAdress";
            this.equIPAdress.Name = "equIPAdress";
            this.equIPAdress.OptionsColumn.AllowMove = false;
            this.equIPAdress.OptionsColumn.ReadOnly = true;
            this.equIPAdress.OptionsFilter.AllowAutoFilter = false;
            this.equIPAdress.OptionsFilter.AllowFilter = false;
            this.equIPAdress.Visible = true;
            this.equIPAdress.VisibleIndex = 0;
            // 
            // equStyle
            // 
            this.equStyle.Caption = "设备类型";
            this.equStyle.FieldName = "equStyle";
            this.equStyle.Name = "equStyle";
            this.equStyle.OptionsColumn.AllowMove = false;
            this.equStyle.OptionsColumn.ReadOnly = true;
            this.equStyle.OptionsFilter.AllowAutoFilter = false;
            this.equStyle.OptionsFilter.AllowFilter = false;
            this.equStyle.Visible = true;
            this.equStyle.VisibleIndex = 1;
            // 
            // manuFacture
            // 
            this.manuFacture.Caption = "设备厂商";
            this.manuFacture.FieldName = "manuFacture";
            this.manuFacture.Name = "manuFacture";
            this.manuFacture.OptionsColumn.AllowMove = false;
            this.manuFacture.OptionsColumn.ReadOnly = true;
            this.manuFacture.OptionsFilter.AllowAutoFilter = false;
            this.manuFacture.OptionsFilter.AllowFilter = false;
            this.manuFacture.Visible = true;
            this.manuFacture.VisibleIndex = 2;
            // 
            // picBox
            // 
            this.picBox.Image = ((System.Drawing.Image)(resources.GetObject("picBox.Image")));
            this.picBox.Location = new System.Drawing.Point(12, 3);
            this.picBox.Name = "picBox";
            this.picBox.Size = new System.Drawing.Size(33, 33);
            this.picBox.TabIndex = 7;
            this.picBox.TabStop = false;
            // 
            // picbox1
            // 
            this.picbox1.Image = ((System.Drawing.Image)(resources.GetObject("picbox1.Image")));
            this.picbox1.Location = new System.Drawing.Point(12, 3);
            this.picbox1.Name = "picbox1";
            this.picbox1.Size = new System.Drawing.Size(30, 30);
            this.picbox1.TabIndex = 8;
            this.picbox1.TabStop = false;
            // 
            // btnSeeDetails
            // 
            this.btnSeeDetails.Location = new System.Drawing.Point(281, 341);
            this.btnSeeDetails.Name = "btnSeeDetails";
            this.btnSeeDetails.Size = new System.Drawing.Size(95, 23);
            this.btnSeeDetails.TabIndex = 12;
            this.btnSeeDetails.Text = "详细信息...";
            this.btnSeeDetails.Click += new System.EventHandler(this.btnSeeDetails_Click);
            // 
            // grpCtrSeeMore
            // 
            this.grpCtrSeeMore.Controls.Add(this.lstSeeMore);
            this.grpCtrSeeMore.Location = new System.Drawing.Point(3, 232);
            this.grpCtrSeeMore.Name = "grpCtrSeeMore";
            this.grpCtrSeeMore.Size = new System.Drawing.Size(479, 103);
            this.grpCtrSeeMore.TabIndex = 13;
            this.grpCtrSeeMore.Text = "详细信息";
            // 
            // lstSeeMore
            // 
            this.lstSeeMore.Location = new System.Drawing.Point(0, 19);
            this.lstSeeMore.Name = "lstSeeMore";
            this.lstSeeMore.Size = new System.Drawing.Size(477, 84);
            this.lstSeeMore.TabIndex = 0;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(388, 341);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(95, 23);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // timerCheck
            // 
            this.timerCheck.Enabled = true;
            this.timerCheck.Tick += new System.EventHandler(this.timerCheck_Tick);
            // 
            // marqueeProgress
            // 
            this.marqueeProgress.EditValue = 0;
            this.marqueeProgress.Location = new System.Drawing.Point(122, 12);
            this.marqueeProgress.Name = "marqueeProgress";
            this.marqueeProgress.Size = new System.Drawing.Size(353, 14);
            this.marqueeProgress.TabIndex = 15;
            // 
            // FrmTaskDiscoverProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 373);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.marqueeProgress);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.grpCtrSeeMore);
            this.Controls.Add(this.btnSeeDetails);
            this.Controls.Add(this.picbox1);
            this.Controls.Add(this.picBox);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.prgBarCtrTask);
            this.Controls.Add(this.lbPrgInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTaskDiscoverProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "资源发现任务执行过程";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmTaskDiscoverProcess_FormClosing);
            this.Load += new System.EventHandler(this.FrmTaskDiscoverProcess_Load);
            ((System.ComponentModel.ISupportInitialize)(this.prgBarCtrTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTaskDiscProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picbox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCtrSeeMore)).EndInit();
            this.grpCtrSeeMore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstSeeMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public FrmTaskDiscoverProcess()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();            
        }

        /// <summary>
        /// Passing false disables Exit, and FormClosing cancels every close until InitLbProgress
        /// sees 100 percent and sets bCanClose back to true.
        /// </summary>
        public FrmTaskDiscoverProcess(bool canClose)
            : this()
        {
            bCanClose = canClose;
            btnExit.Enabled = bCanClose;
        }

        private ObvarelCommonSupport.IDBAgent _z_aOraAgent = null;
        /// <summary>
        /// The agent is created on first access and reused for every later query.
        /// </summary>
        protected ObvarelCommonSupport.IDBAgent dbAgent
        {
            get
            {
                if (_z_aOraAgent == null) _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }

        private string taskId;
        private string taskName;
        /// <summary>
        /// The title changes only for a non-empty name, and the id and name are stored only for a
        /// non-empty id. For example, ("", "X") renames the window, but the handlers keep filtering
        /// on the earlier task id.
        /// </summary>
        public void SetTaskInfo2(string strTaskId, string strTaskName)
        {
            if (!string.IsNullOrEmpty(strTaskName))
            {
                this.Text = "资源发现任务执行过程" + " - " + strTaskName;               
            }
            if (!string.IsNullOrEmpty(strTaskId))
            {
                this.taskId = strTaskId;
                this.taskName = strTaskName;
            }
        }
        /// <summary>
        /// Cleared when the progress reaches 100 percent; timeStart and timeCheckStart read it.
        /// </summary>
        private bool timerStart = true;
        /// <summary>
        /// bProcess, bContent and bState are set to true by the progress, content and state
        /// handlers when a message for this task arrives.
        /// </summary>
        private bool bProcess = false;
        private bool bContent = false;
        private bool bState = false;
        private int count = 0;
        /// <summary>
        /// Holds every device reported so far. init adds the columns, whose names match the grid
        /// columns' FieldName values.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// init must run before the first GetDataDetails because it creates dt's columns and the
        /// delegates. The query relies on taskId having been set before the form loads.
        /// </summary>
        private void FrmTaskDiscoverProcess_Load(object sender, System.EventArgs e)
        {
            init();
            btnExit.Enabled = bCanClose;
            ObvarelCommonSupport.ClsCommonFun.InitIcon(this);
            GetDataDetails();
            InitLsbMoreDetails();
            //定义事件
            timeStartEvent = new TimeStart(timeStart);
            timeCheckEvent = new TimeCheck(timeCheckStart);           
            this.BringToFront();
        }
        /// <summary>
        /// Removing a newly built delegate still works because delegate equality compares the
        /// target and the method. Unhooking stops the MsgTransceiver singleton from calling into a
        /// closed form.
        /// </summary>
        private void FrmTaskDiscoverProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bCanClose)
            {
                MsgTransceiver.Instance.SendMessageToTopoToStopTask(taskId, "4");
                MsgTransceiver.Instance.TopoContent -= new TopoDiscoverContent(Instance_TopoContent);
                MsgTransceiver.Instance.TopoProcess -= new TopoDiscoverProcess(Instance_TopoProcess);
                MsgTransceiver.Instance.TopoState -= new TopoStateEventHandler(Instance_TopoState);
                timerCheck.Stop();
            }
            else
                e.Cancel = true;
        }
        private bool bCanClose = true;
        /// <summary>
        /// Starts in the compact layout (493x290 with the buttons at y 235) and sets bCanSeeDetails
        /// to true, so the first Details click expands the window.
        /// </summary>
        private void init()
        {
            bCanSeeDetails = true;
            prgBarCtrTask.Visible = false;
            lbPrgInfo.Visible = false;
            lbProgress.Visible = false;
            marqueeProgress.Visible = false;
            btnSeeDetails.Visible = true;
            grpCtrSeeMore.Visible = false;
            lstSeeMore.Visible = false;
            picbox1.Visible = false;
            picBox.Visible = true;
            lbText.Visible = true;
            this.Size = new Size(493, 290);
            btnSeeDetails.Location = new Point(281, 235);
            btnExit.Location = new Point(388, 235);
            dt.Columns.Add("equIPAdress");
            dt.Columns.Add("equStyle");
            dt.Columns.Add("manuFacture");
            // 10000 ms means the details list refreshes every 10 seconds; timerCheck uses 90
            // seconds.
            timer.Interval = 10000;
            timer.Enabled = true;
            timerCheck.Interval = 90000;
            timerCheck.Enabled = true;          
            // These subscriptions are paired with the removals in FormClosing.
            MsgTransceiver.Instance.TopoContent += new TopoDiscoverContent(Instance_TopoContent);
            MsgTransceiver.Instance.TopoProcess += new TopoDiscoverProcess(Instance_TopoProcess);
            MsgTransceiver.Instance.TopoState += new TopoStateEventHandler(Instance_TopoState);
            _initTaskDiscover = new InitTaskDiscover(RefreshTakDiscover);
            _initForm = new InitForm(InitFrm);
            _initLbText = new InitLbText(InitLbProgress);
        }
        #region 处理进度显示
        /// <summary>
        /// Messages for other tasks and negative ratios are ignored. Invoke runs each delegate on
        /// the control's UI thread and waits for it to finish. iRatio is set between the two calls,
        /// so InitLbProgress reads the new value.
        /// </summary>
        private void Instance_TopoProcess(object sender,
           string strTaskId,
           int ratio)
        {
            if (string.IsNullOrEmpty(taskId)
                || !taskId.Equals(strTaskId))
                return;
            if (ratio < 0)
                return;
            bProcess = true;
            this.Invoke(_initForm);           
            iRatio = ratio;
            lbProgress.Invoke(_initLbText);              
        }
        /// <summary>
        /// Replaces the waiting text with the scanning label and the marquee bar.
        /// </summary>
        private void InitFrm()
        {
            lbPrgInfo.Visible = true;
            marqueeProgress.Visible = true;
            picBox.Visible = true;
            lbText.Visible = false;
        }
        /// <summary>
        /// Only a ratio of exactly 100 ends the run. For example, 100 swaps the icon, clears
        /// timerStart, reloads the details one last time, shows the completion message and
        /// re-enables Exit. A ratio of 99 or 101 only updates the bar and the label.
        /// </summary>
        private void InitLbProgress()
        {
            int i = iRatio;
            prgBarCtrTask.Position = i;
            lbProgress.Text = i.ToString() + "%";
            if (i == 100)
            {
                picBox.Visible = false;
                picbox1.Visible = true; 
                timerStart = false;
                GetDataDetails();
                InitLsbMoreDetails();
                lbPrgInfo.Text = "资源发现结束";
                marqueeProgress.Visible = false;
                ObvarelMessageBox.Show(taskName +" 的资源发现已完成！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                timerCheck.Stop();
                bCanClose = true;
                btnExit.Enabled = bCanClose;
            }
        }
        #endregion

        #region 处理内容信息显示
        /// <summary>
        /// Vendors reported as "unknown" or "未知" are stored as "未知厂商". Any exception is written to
        /// the console, so a bad message does not propagate back into MsgTransceiver.
        /// </summary>
        private void Instance_TopoContent(object sender,
          string strTaskId,
          string strEquIP,
          string strStyle,
          string strVendor)
        {
            try
            {
                if (string.IsNullOrEmpty(taskId)
                    || !taskId.Equals(strTaskId))
                    return;

                bContent = true;
                string taskid = strTaskId;
                string ip = strEquIP;
                string style = strStyle;
                string vendor = strVendor;
                if (vendor == "unknown" || vendor == "未知")
                {
                    vendor = "未知厂商";
                }
                dt.Rows.Add(new object[] { ip, style, vendor });
                // Marks the new row as unchanged so dt never holds pending changes.
                dt.AcceptChanges();
                grdTaskDiscProcess.Invoke(_initTaskDiscover);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Rebinds the grid to a new table that ConvertTable builds from every row in dt, with the
        /// IP column passed as the argument. The whole table is rebuilt for each reported device.
        /// </summary>
        private void RefreshTakDiscover()
        {
            grdTaskDiscProcess.DataSource = ObvarelCommonSupport.ObvarelIPAddress.ConvertTable(dt, new string[] { "equIPAdress" });
        }
        #endregion

        #region 处理状态处理

        /// <summary>
        /// Only the state "0" for this task is recorded; any other state is ignored.
        /// </summary>
        private void Instance_TopoState(object sender,
            string strTaskId,
            string strState)
        {
            if (string.IsNullOrEmpty(taskId)
                || !taskId.Equals(strTaskId))
                return;
          
            if (strState.Equals("0") && taskId.Equals(taskId))
            {
                bState = true;
            }
        }
        #endregion
        /// <summary>
        /// Each delegate below is created once, in init or Load, and then reused for every Invoke
        /// call.
        /// </summary>
        private delegate void TimeStart();
        private TimeStart timeStartEvent;

        private delegate void TimeCheck();
        private TimeCheck timeCheckEvent;

        private delegate void InitTaskDiscover();
        private InitTaskDiscover _initTaskDiscover;
                        
        private delegate void InitForm();
        private InitForm _initForm;

        private delegate void InitLbText();
        private InitLbText _initLbText;
        /// <summary>
        /// Passes the latest ratio from Instance_TopoProcess to InitLbProgress.
        /// </summary>
        private int iRatio = 0;

        private bool bCanSeeDetails = false;
        /// <summary>
        /// Toggles the details panel. Expanded means a height of 398 with the buttons at y 341;
        /// collapsed means 290 with the buttons at y 235. bCanSeeDetails records which state the
        /// next click will produce.
        /// </summary>
        private void btnSeeDetails_Click(object sender, System.EventArgs e)
        {
            if (bCanSeeDetails)
            {
                grpCtrSeeMore.Visible = true;
                lstSeeMore.Visible = true;
                this.Size = new Size(493, 398);
                btnSeeDetails.Location = new Point(281, 341);
                btnExit.Location = new Point(388, 341);
                bCanSeeDetails = false;
            }
            else
            {
                grpCtrSeeMore.Visible = false;
                lstSeeMore.Visible = false;
                this.Size = new Size(493, 290);
                btnSeeDetails.Location = new Point(281, 235);
                btnExit.Location = new Point(388, 235);
                bCanSeeDetails = true;
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void timeStart()
        {
            if (timerStart)
            {
                timer.Start();
            }
            timer.Stop();
        }
        /// <summary>
        /// GetDataDetails fills this list and InitLsbMoreDetails empties it, so the two are always
        /// called as a pair.
        /// </summary>
        private System.Collections.ArrayList alDetails;       
        /// <summary>
        /// Runs every 10 seconds once init has set the interval.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            GetDataDetails();
            InitLsbMoreDetails();
        }
        /// <summary>
        /// Doubling each single quote keeps the id inside the SQL literal; for example, ab'c
        /// becomes ab''c. Rows are ordered by insert_seq, so the lines appear in insertion order.
        /// When the query returns no rows, alDetails is left unchanged.
        /// </summary>
        private void GetDataDetails()
        {
            string safeTaskId = taskId == null ? null : taskId.Replace("'", "''");
            string strSql = "Select task_id,insert_seq,detail From topo_collector_detail where task_id ='" + safeTaskId + "' order by insert_seq";
            System.Data.DataTable dtSet = dbAgent.ExeQuery(strSql);
            if (dtSet != null && dtSet.Rows.Count > 0)
            {
                alDetails = new System.Collections.ArrayList();
                for (int i = 0; i < dtSet.Rows.Count; i++)
                {
                    string detail = dtSet.Rows[i]["detail"].ToString();
                    alDetails.Add(detail);
                }
            }
        }
        /// <summary>
        /// Rebuilds the list from alDetails and selects the last line so the newest detail is in
        /// view. When alDetails is null or empty, the list is left empty.
        /// </summary>
        private void InitLsbMoreDetails()
        {
            lstSeeMore.Items.Clear();
            if (alDetails != null && alDetails.Count > 0)
            {
                for (int i = 0; i < alDetails.Count; i++)
                {
                    lstSeeMore.Items.Add(alDetails[i]);
                }
                lstSeeMore.SelectedIndex = alDetails.Count - 1;
                alDetails.Clear();
            }
        }       
        private void timeCheckStart()
        {
            if (timerStart)
            {
                timerCheck.Start();
            }

            timerCheck.Stop();
        }
       private void timerCheck_Tick(object sender, System.EventArgs e)
        {
           
        }
    }     
}

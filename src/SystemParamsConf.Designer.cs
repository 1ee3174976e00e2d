namespace LorviRo
{
    partial class SystemParamsConf
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemParamsConf));
            this.xtcMain = new DevExpress.XtraTab.XtraTabControl();
            this.xtpAlarm = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.sbL4File = new DevExpress.XtraEditors.SimpleButton();
            this.sbL3File = new DevExpress.XtraEditors.SimpleButton();
            this.sbL2File = new DevExpress.XtraEditors.SimpleButton();
            this.sbL1File = new DevExpress.XtraEditors.SimpleButton();
            this.teL4File = new DevExpress.XtraEditors.TextEdit();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.teL3File = new DevExpress.XtraEditors.TextEdit();
            this.labelControl30 = new DevExpress.XtraEditors.LabelControl();
            this.teL2File = new DevExpress.XtraEditors.TextEdit();
            this.labelControl32 = new DevExpress.XtraEditors.LabelControl();
            this.teL1File = new DevExpress.XtraEditors.TextEdit();
            this.labelControl34 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.seHistoryAlarm = new DevExpress.XtraEditors.SpinEdit();
            this.seActiveAlarm = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl28 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tePhoneNum = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.teMailAddr = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.teMailPwd = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.ceMailAuth = new DevExpress.XtraEditors.CheckEdit();
            this.teMailPort = new DevExpress.XtraEditors.TextEdit();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.teMailServer = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.xtpData = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.seLoginLog = new DevExpress.XtraEditors.SpinEdit();
            this.seOperLog = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.seSyslog = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.labelControl38 = new DevExpress.XtraEditors.LabelControl();
            this.seNetflow = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl39 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.labelControl36 = new DevExpress.XtraEditors.LabelControl();
            this.sePerfDay = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl37 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl27 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl31 = new DevExpress.XtraEditors.LabelControl();
            this.sePerfHour = new DevExpress.XtraEditors.SpinEdit();
            this.sePerfMi = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl33 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl35 = new DevExpress.XtraEditors.LabelControl();
            this.xtpSecurity = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.seUIAutoLock = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.seAccountLock = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.seLoginFailedCount = new DevExpress.XtraEditors.SpinEdit();
            this.seLoginFailedDuration = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtpTipInfo = new DevExpress.XtraTab.XtraTabPage();
            this.grpBoxTaskSelfMng = new DevExpress.XtraEditors.GroupControl();
            this.chkBoxTaskSelfProcState = new DevExpress.XtraEditors.CheckEdit();
            this.grpBoxTaskTopoAuto = new DevExpress.XtraEditors.GroupControl();
            this.chkBoxTaskTopoFState = new DevExpress.XtraEditors.CheckEdit();
            this.chkBoxTaskTopoFStop = new DevExpress.XtraEditors.CheckEdit();
            this.chkBoxTaskTopoFStart = new DevExpress.XtraEditors.CheckEdit();
            this.grpBoxTaskAlarm = new DevExpress.XtraEditors.GroupControl();
            this.radioGroup2 = new DevExpress.XtraEditors.RadioGroup();
            this.chkListTaskAlarmSettingItems = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.xtpOthers = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lblCommentate = new DevExpress.XtraEditors.LabelControl();
            this.tlFuncList = new DevExpress.XtraTreeList.TreeList();
            this.col1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.col2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlNodeCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.sbOK = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbApply = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit1 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit5 = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit6 = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.cOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).BeginInit();
            this.xtcMain.SuspendLayout();
            this.xtpAlarm.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teL4File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teL3File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teL2File.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teL1File.Properties)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seHistoryAlarm.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seActiveAlarm.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePhoneNum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailAddr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailPwd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMailAuth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailServer.Properties)).BeginInit();
            this.xtpData.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seLoginLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seOperLog.Properties)).BeginInit();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seSyslog.Properties)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNetflow.Properties)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePerfDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePerfHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePerfMi.Properties)).BeginInit();
            this.xtpSecurity.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seUIAutoLock.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seAccountLock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLoginFailedCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLoginFailedDuration.Properties)).BeginInit();
            this.xtpTipInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxTaskSelfMng)).BeginInit();
            this.grpBoxTaskSelfMng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskSelfProcState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxTaskTopoAuto)).BeginInit();
            this.grpBoxTaskTopoAuto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskTopoFState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskTopoFStop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskTopoFStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxTaskAlarm)).BeginInit();
            this.grpBoxTaskAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListTaskAlarmSettingItems)).BeginInit();
            this.xtpOthers.SuspendLayout();
            this.groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlFuncList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlNodeCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit6.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xtcMain
            // 
            this.xtcMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtcMain.Location = new System.Drawing.Point(0, 0);
            this.xtcMain.Name = "xtcMain";
            this.xtcMain.SelectedTabPage = this.xtpAlarm;
            this.xtcMain.Size = new System.Drawing.Size(502, 388);
            this.xtcMain.TabIndex = 0;
            this.xtcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtpAlarm,
            this.xtpData,
            this.xtpSecurity,
            this.xtpTipInfo,
            this.xtpOthers});
            this.xtcMain.Text = "xtraTabControl1";
            // 
            // xtpAlarm
            // 
            this.xtpAlarm.Controls.Add(this.groupBox6);
            this.xtpAlarm.Controls.Add(this.groupBox4);
            this.xtpAlarm.Controls.Add(this.groupBox3);
            this.xtpAlarm.Name = "xtpAlarm";
            this.xtpAlarm.Size = new System.Drawing.Size(493, 356);
            this.xtpAlarm.Text = "告警参数";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.sbL4File);
            this.groupBox6.Controls.Add(this.sbL3File);
            this.groupBox6.Controls.Add(this.sbL2File);
            this.groupBox6.Controls.Add(this.sbL1File);
            this.groupBox6.Controls.Add(this.teL4File);
            this.groupBox6.Controls.Add(this.labelControl24);
            this.groupBox6.Controls.Add(this.teL3File);
            this.groupBox6.Controls.Add(this.labelControl30);
            this.groupBox6.Controls.Add(this.teL2File);
            this.groupBox6.Controls.Add(this.labelControl32);
            this.groupBox6.Controls.Add(this.teL1File);
            this.groupBox6.Controls.Add(this.labelControl34);
            this.groupBox6.Location = new System.Drawing.Point(6, 222);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(480, 126);
            this.toolTipController1.SetSuperTip(this.groupBox6, null);
            this.groupBox6.TabIndex = 18;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "告警提示音";
            // 
            // sbL4File
            // 
            this.sbL4File.Location = new System.Drawing.Point(411, 96);
            this.sbL4File.Name = "sbL4File";
            this.sbL4File.Size = new System.Drawing.Size(51, 23);
            this.sbL4File.TabIndex = 12;
            this.sbL4File.Text = ">>";
            this.sbL4File.Click += new System.EventHandler(this.sbFile_Click);
            // 
            // sbL3File
            // 
            this.sbL3File.Location = new System.Drawing.Point(411, 69);
            this.sbL3File.Name = "sbL3File";
            this.sbL3File.Size = new System.Drawing.Size(51, 23);
            this.sbL3File.TabIndex = 11;
            this.sbL3File.Text = ">>";
            this.sbL3File.Click += new System.EventHandler(this.sbFile_Click);
            // 
            // sbL2File
            // 
            this.sbL2File.Location = new System.Drawing.Point(411, 42);
            this.sbL2File.Name = "sbL2File";
            this.sbL2File.Size = new System.Drawing.Size(51, 23);
            this.sbL2File.TabIndex = 10;
            this.sbL2File.Text = ">>";
            this.sbL2File.Click += new System.EventHandler(this.sbFile_Click);
            // 
            // sbL1File
            // 
            this.sbL1File.Location = new System.Drawing.Point(411, 15);
            this.sbL1File.Name = "sbL1File";
            this.sbL1File.Size = new System.Drawing.Size(51, 23);
            this.sbL1File.TabIndex = 9;
            this.sbL1File.Text = ">>";
            this.sbL1File.Click += new System.EventHandler(this.sbFile_Click);
            // 
            // teL4File
            // 
            this.teL4File.Enabled = false;
            this.teL4File.Location = new System.Drawing.Point(78, 98);
            this.teL4File.Name = "teL4File";
            this.teL4File.Size = new System.Drawing.Size(325, 21);
            this.teL4File.TabIndex = 201;
            this.teL4File.Tag = "-4";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(16, 101);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(60, 14);
            this.labelControl24.TabIndex = 19;
            this.labelControl24.Text = "提示告警：";
            // 
            // teL3File
            // 
            this.teL3File.Enabled = false;
            this.teL3File.Location = new System.Drawing.Point(78, 71);
            this.teL3File.Name = "teL3File";
            this.teL3File.Size = new System.Drawing.Size(325, 21);
            this.teL3File.TabIndex = 170;
            this.teL3File.Tag = "-3";
            // 
            // labelControl30
            // 
            this.labelControl30.Location = new System.Drawing.Point(16, 74);
            this.labelControl30.Name = "labelControl30";
            this.labelControl30.Size = new System.Drawing.Size(60, 14);
            this.labelControl30.TabIndex = 16;
            this.labelControl30.Text = "次要告警：";
            // 
            // teL2File
            // 
            this.teL2File.Enabled = false;
            this.teL2File.Location = new System.Drawing.Point(78, 44);
            this.teL2File.Name = "teL2File";
            this.teL2File.Size = new System.Drawing.Size(325, 21);
            this.teL2File.TabIndex = 130;
            this.teL2File.Tag = "-2";
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(16, 47);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(60, 14);
            this.labelControl32.TabIndex = 12;
            this.labelControl32.Text = "主要告警：";
            // 
            // teL1File
            // 
            this.teL1File.Enabled = false;
            this.teL1File.Location = new System.Drawing.Point(78, 17);
            this.teL1File.Name = "teL1File";
            this.teL1File.Size = new System.Drawing.Size(325, 21);
            this.teL1File.TabIndex = 80;
            this.teL1File.Tag = "-1";
            // 
            // labelControl34
            // 
            this.labelControl34.Location = new System.Drawing.Point(16, 20);
            this.labelControl34.Name = "labelControl34";
            this.labelControl34.Size = new System.Drawing.Size(60, 14);
            this.labelControl34.TabIndex = 3;
            this.labelControl34.Text = "严重告警：";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelControl23);
            this.groupBox4.Controls.Add(this.labelControl22);
            this.groupBox4.Controls.Add(this.seHistoryAlarm);
            this.groupBox4.Controls.Add(this.seActiveAlarm);
            this.groupBox4.Controls.Add(this.labelControl26);
            this.groupBox4.Controls.Add(this.labelControl28);
            this.groupBox4.Location = new System.Drawing.Point(6, 144);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(480, 72);
            this.toolTipController1.SetSuperTip(this.groupBox4, null);
            this.groupBox4.TabIndex = 16;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "告警数据";
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(261, 47);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(12, 14);
            this.labelControl23.TabIndex = 17;
            this.labelControl23.Text = "天";
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(261, 20);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(24, 14);
            this.labelControl22.TabIndex = 16;
            this.labelControl22.Text = "小时";
            // 
            // seHistoryAlarm
            // 
            this.seHistoryAlarm.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seHistoryAlarm.Location = new System.Drawing.Point(125, 44);
            this.seHistoryAlarm.Name = "seHistoryAlarm";
            this.seHistoryAlarm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seHistoryAlarm.Properties.Mask.EditMask = "n0";
            this.seHistoryAlarm.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seHistoryAlarm.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seHistoryAlarm.Size = new System.Drawing.Size(130, 21);
            this.seHistoryAlarm.TabIndex = 8;
            this.seHistoryAlarm.Tag = "13";
            // 
            // seActiveAlarm
            // 
            this.seActiveAlarm.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seActiveAlarm.Location = new System.Drawing.Point(125, 17);
            this.seActiveAlarm.Name = "seActiveAlarm";
            this.seActiveAlarm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seActiveAlarm.Properties.Mask.EditMask = "n0";
            this.seActiveAlarm.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.seActiveAlarm.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seActiveAlarm.Size = new System.Drawing.Size(130, 21);
            this.seActiveAlarm.TabIndex = 7;
            this.seActiveAlarm.Tag = "15";
            // 
            // labelControl26
            // 
            this.labelControl26.Location = new System.Drawing.Point(16, 47);
            this.labelControl26.Name = "labelControl26";
            this.labelControl26.Size = new System.Drawing.Size(108, 14);
            this.labelControl26.TabIndex = 12;
            this.labelControl26.Text = "历史告警存储时长：";
            // 
            // labelControl28
            // 
            this.labelControl28.Location = new System.Drawing.Point(16, 20);
            this.labelControl28.Name = "labelControl28";
            this.labelControl28.Size = new System.Drawing.Size(108, 14);
            this.labelControl28.TabIndex = 3;
            this.labelControl28.Text = "活跃告警保留时长：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tePhoneNum);
            this.groupBox3.Controls.Add(this.labelControl21);
            this.groupBox3.Controls.Add(this.labelControl20);
            this.groupBox3.Controls.Add(this.teMailAddr);
            this.groupBox3.Controls.Add(this.labelControl19);
            this.groupBox3.Controls.Add(this.teMailPwd);
            this.groupBox3.Controls.Add(this.labelControl17);
            this.groupBox3.Controls.Add(this.ceMailAuth);
            this.groupBox3.Controls.Add(this.teMailPort);
            this.groupBox3.Controls.Add(this.labelControl15);
            this.groupBox3.Controls.Add(this.teMailServer);
            this.groupBox3.Controls.Add(this.labelControl18);
            this.groupBox3.Location = new System.Drawing.Point(6, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(480, 135);
            this.toolTipController1.SetSuperTip(this.groupBox3, null);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "告警前转";
            // 
            // tePhoneNum
            // 
            this.tePhoneNum.Location = new System.Drawing.Point(113, 105);
            this.tePhoneNum.Name = "tePhoneNum";
            this.tePhoneNum.Size = new System.Drawing.Size(130, 21);
            this.tePhoneNum.TabIndex = 6;
            this.tePhoneNum.Tag = "11";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(16, 108);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(96, 14);
            this.labelControl21.TabIndex = 19;
            this.labelControl21.Text = "发送方电话号码：";
            // 
            // labelControl20
            // 
            this.labelControl20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl20.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.labelControl20.Location = new System.Drawing.Point(6, 98);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(457, 1);
            this.labelControl20.TabIndex = 18;
            // 
            // teMailAddr
            // 
            this.teMailAddr.Location = new System.Drawing.Point(113, 44);
            this.teMailAddr.Name = "teMailAddr";
            this.teMailAddr.Size = new System.Drawing.Size(130, 21);
            this.teMailAddr.TabIndex = 3;
            this.teMailAddr.Tag = "8";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(16, 47);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(72, 14);
            this.labelControl19.TabIndex = 16;
            this.labelControl19.Text = "发送方邮箱：";
            // 
            // teMailPwd
            // 
            this.teMailPwd.Location = new System.Drawing.Point(332, 44);
            this.teMailPwd.Name = "teMailPwd";
            this.teMailPwd.Properties.PasswordChar = '*';
            this.teMailPwd.Size = new System.Drawing.Size(130, 21);
            this.teMailPwd.TabIndex = 4;
            this.teMailPwd.Tag = "10";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(266, 47);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(36, 14);
            this.labelControl17.TabIndex = 14;
            this.labelControl17.Text = "密码：";
            // 
            // ceMailAuth
            // 
            this.ceMailAuth.EditValue = true;
            this.ceMailAuth.Location = new System.Drawing.Point(111, 73);
            this.ceMailAuth.Name = "ceMailAuth";
            this.ceMailAuth.Properties.Caption = "启用安全认证";
            this.ceMailAuth.Size = new System.Drawing.Size(120, 19);
            this.ceMailAuth.TabIndex = 5;
            this.ceMailAuth.Tag = "7";
            // 
            // teMailPort
            // 
            this.teMailPort.Location = new System.Drawing.Point(332, 17);
            this.teMailPort.Name = "teMailPort";
            this.teMailPort.Size = new System.Drawing.Size(130, 21);
            this.teMailPort.TabIndex = 2;
            this.teMailPort.Tag = "6";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(266, 20);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(60, 14);
            this.labelControl15.TabIndex = 9;
            this.labelControl15.Text = "发送端口：";
            // 
            // teMailServer
            // 
            this.teMailServer.Location = new System.Drawing.Point(113, 17);
            this.teMailServer.Name = "teMailServer";
            this.teMailServer.Size = new System.Drawing.Size(130, 21);
            this.teMailServer.TabIndex = 1;
            this.teMailServer.Tag = "5";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(16, 20);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(72, 14);
            this.labelControl18.TabIndex = 3;
            this.labelControl18.Text = "邮件服务器：";
            // 
            // xtpData
            // 
            this.xtpData.Controls.Add(this.groupBox9);
            this.xtpData.Controls.Add(this.groupBox5);
            this.xtpData.Controls.Add(this.groupBox8);
            this.xtpData.Controls.Add(this.groupBox7);
            this.xtpData.Name = "xtpData";
            this.xtpData.Size = new System.Drawing.Size(493, 356);
            this.xtpData.Text = "数据存储";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.labelControl42);
            this.groupBox9.Controls.Add(this.labelControl40);
            this.groupBox9.Controls.Add(this.seLoginLog);
            this.groupBox9.Controls.Add(this.seOperLog);
            this.groupBox9.Controls.Add(this.labelControl43);
            this.groupBox9.Controls.Add(this.labelControl41);
            this.groupBox9.Location = new System.Drawing.Point(6, 215);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(480, 72);
            this.toolTipController1.SetSuperTip(this.groupBox9, null);
            this.groupBox9.TabIndex = 21;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "操作日志存储";
            // 
            // labelControl42
            // 
            this.labelControl42.Location = new System.Drawing.Point(290, 48);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(12, 14);
            this.labelControl42.TabIndex = 16;
            this.labelControl42.Text = "天";
            // 
            // labelControl40
            // 
            this.labelControl40.Location = new System.Drawing.Point(290, 20);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(12, 14);
            this.labelControl40.TabIndex = 16;
            this.labelControl40.Text = "天";
            // 
            // seLoginLog
            // 
            this.seLoginLog.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLoginLog.Location = new System.Drawing.Point(154, 45);
            this.seLoginLog.Name = "seLoginLog";
            this.seLoginLog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seLoginLog.Properties.Mask.EditMask = "n0";
            this.seLoginLog.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seLoginLog.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLoginLog.Size = new System.Drawing.Size(130, 21);
            this.seLoginLog.TabIndex = 7;
            this.seLoginLog.Tag = "19";
            // 
            // seOperLog
            // 
            this.seOperLog.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seOperLog.Location = new System.Drawing.Point(154, 17);
            this.seOperLog.Name = "seOperLog";
            this.seOperLog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seOperLog.Properties.Mask.EditMask = "n0";
            this.seOperLog.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seOperLog.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seOperLog.Size = new System.Drawing.Size(130, 21);
            this.seOperLog.TabIndex = 6;
            this.seOperLog.Tag = "21";
            // 
            // labelControl43
            // 
            this.labelControl43.Location = new System.Drawing.Point(16, 48);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(108, 14);
            this.labelControl43.TabIndex = 3;
            this.labelControl43.Text = "登录日志存储时长：";
            // 
            // labelControl41
            // 
            this.labelControl41.Location = new System.Drawing.Point(16, 20);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(108, 14);
            this.labelControl41.TabIndex = 3;
            this.labelControl41.Text = "操作日志存储时长：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labelControl25);
            this.groupBox5.Controls.Add(this.seSyslog);
            this.groupBox5.Controls.Add(this.labelControl29);
            this.groupBox5.Location = new System.Drawing.Point(7, 162);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(480, 47);
            this.toolTipController1.SetSuperTip(this.groupBox5, null);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Syslog存储";
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(290, 20);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(12, 14);
            this.labelControl25.TabIndex = 16;
            this.labelControl25.Text = "天";
            // 
            // seSyslog
            // 
            this.seSyslog.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSyslog.Location = new System.Drawing.Point(154, 17);
            this.seSyslog.Name = "seSyslog";
            this.seSyslog.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSyslog.Properties.Mask.EditMask = "n0";
            this.seSyslog.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seSyslog.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSyslog.Size = new System.Drawing.Size(130, 21);
            this.seSyslog.TabIndex = 5;
            this.seSyslog.Tag = "17";
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(16, 20);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(94, 14);
            this.labelControl29.TabIndex = 3;
            this.labelControl29.Text = "Syslog存储时长：";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.labelControl38);
            this.groupBox8.Controls.Add(this.seNetflow);
            this.groupBox8.Controls.Add(this.labelControl39);
            this.groupBox8.Location = new System.Drawing.Point(6, 109);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(480, 47);
            this.toolTipController1.SetSuperTip(this.groupBox8, null);
            this.groupBox8.TabIndex = 18;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "流量数据存储";
            // 
            // labelControl38
            // 
            this.labelControl38.Location = new System.Drawing.Point(290, 20);
            this.labelControl38.Name = "labelControl38";
            this.labelControl38.Size = new System.Drawing.Size(12, 14);
            this.labelControl38.TabIndex = 16;
            this.labelControl38.Text = "天";
            // 
            // seNetflow
            // 
            this.seNetflow.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seNetflow.Location = new System.Drawing.Point(154, 17);
            this.seNetflow.Name = "seNetflow";
            this.seNetflow.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seNetflow.Properties.Mask.EditMask = "n0";
            this.seNetflow.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seNetflow.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seNetflow.Size = new System.Drawing.Size(130, 21);
            this.seNetflow.TabIndex = 4;
            this.seNetflow.Tag = "29";
            // 
            // labelControl39
            // 
            this.labelControl39.Location = new System.Drawing.Point(16, 20);
            this.labelControl39.Name = "labelControl39";
            this.labelControl39.Size = new System.Drawing.Size(108, 14);
            this.labelControl39.TabIndex = 3;
            this.labelControl39.Text = "流量数据存储时长：";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.labelControl36);
            this.groupBox7.Controls.Add(this.sePerfDay);
            this.groupBox7.Controls.Add(this.labelControl37);
            this.groupBox7.Controls.Add(this.labelControl27);
            this.groupBox7.Controls.Add(this.labelControl31);
            this.groupBox7.Controls.Add(this.sePerfHour);
            this.groupBox7.Controls.Add(this.sePerfMi);
            this.groupBox7.Controls.Add(this.labelControl33);
            this.groupBox7.Controls.Add(this.labelControl35);
            this.groupBox7.Location = new System.Drawing.Point(6, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(480, 100);
            this.toolTipController1.SetSuperTip(this.groupBox7, null);
            this.groupBox7.TabIndex = 17;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "性能数据存储";
            // 
            // labelControl36
            // 
            this.labelControl36.Location = new System.Drawing.Point(290, 74);
            this.labelControl36.Name = "labelControl36";
            this.labelControl36.Size = new System.Drawing.Size(12, 14);
            this.labelControl36.TabIndex = 20;
            this.labelControl36.Text = "天";
            // 
            // sePerfDay
            // 
            this.sePerfDay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePerfDay.Location = new System.Drawing.Point(154, 71);
            this.sePerfDay.Name = "sePerfDay";
            this.sePerfDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sePerfDay.Properties.Mask.EditMask = "n0";
            this.sePerfDay.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.sePerfDay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePerfDay.Size = new System.Drawing.Size(130, 21);
            this.sePerfDay.TabIndex = 3;
            this.sePerfDay.Tag = "25";
            // 
            // labelControl37
            // 
            this.labelControl37.Location = new System.Drawing.Point(16, 74);
            this.labelControl37.Name = "labelControl37";
            this.labelControl37.Size = new System.Drawing.Size(120, 14);
            this.labelControl37.TabIndex = 18;
            this.labelControl37.Text = "天粒度数据存储时长：";
            // 
            // labelControl27
            // 
            this.labelControl27.Location = new System.Drawing.Point(290, 47);
            this.labelControl27.Name = "labelControl27";
            this.labelControl27.Size = new System.Drawing.Size(12, 14);
            this.labelControl27.TabIndex = 17;
            this.labelControl27.Text = "天";
            // 
            // labelControl31
            // 
            this.labelControl31.Location = new System.Drawing.Point(290, 20);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(12, 14);
            this.labelControl31.TabIndex = 16;
            this.labelControl31.Text = "天";
            // 
            // sePerfHour
            // 
            this.sePerfHour.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePerfHour.Location = new System.Drawing.Point(154, 44);
            this.sePerfHour.Name = "sePerfHour";
            this.sePerfHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sePerfHour.Properties.Mask.EditMask = "n0";
            this.sePerfHour.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.sePerfHour.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePerfHour.Size = new System.Drawing.Size(130, 21);
            this.sePerfHour.TabIndex = 2;
            this.sePerfHour.Tag = "24";
            // 
            // sePerfMi
            // 
            this.sePerfMi.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePerfMi.Location = new System.Drawing.Point(154, 17);
            this.sePerfMi.Name = "sePerfMi";
            this.sePerfMi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sePerfMi.Properties.Mask.EditMask = "n0";
            this.sePerfMi.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.sePerfMi.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.sePerfMi.Size = new System.Drawing.Size(130, 21);
            this.sePerfMi.TabIndex = 1;
            this.sePerfMi.Tag = "23";
            // 
            // labelControl33
            // 
            this.labelControl33.Location = new System.Drawing.Point(16, 47);
            this.labelControl33.Name = "labelControl33";
            this.labelControl33.Size = new System.Drawing.Size(132, 14);
            this.labelControl33.TabIndex = 12;
            this.labelControl33.Text = "小时粒度数据存储时长：";
            // 
            // labelControl35
            // 
            this.labelControl35.Location = new System.Drawing.Point(16, 20);
            this.labelControl35.Name = "labelControl35";
            this.labelControl35.Size = new System.Drawing.Size(108, 14);
            this.labelControl35.TabIndex = 3;
            this.labelControl35.Text = "原始数据存储时长：";
            // 
            // xtpSecurity
            // 
            this.xtpSecurity.Controls.Add(this.groupBox2);
            this.xtpSecurity.Controls.Add(this.groupBox1);
            this.xtpSecurity.Name = "xtpSecurity";
            this.xtpSecurity.Size = new System.Drawing.Size(493, 356);
            this.xtpSecurity.Text = "安全参数";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.seUIAutoLock);
            this.groupBox2.Controls.Add(this.labelControl6);
            this.groupBox2.Controls.Add(this.labelControl7);
            this.groupBox2.Location = new System.Drawing.Point(6, 109);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(480, 47);
            this.toolTipController1.SetSuperTip(this.groupBox2, null);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "锁定系统";
            // 
            // seUIAutoLock
            // 
            this.seUIAutoLock.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seUIAutoLock.Location = new System.Drawing.Point(80, 17);
            this.seUIAutoLock.Name = "seUIAutoLock";
            this.seUIAutoLock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seUIAutoLock.Properties.Mask.EditMask = "n0";
            this.seUIAutoLock.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seUIAutoLock.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seUIAutoLock.Size = new System.Drawing.Size(60, 21);
            this.seUIAutoLock.TabIndex = 9;
            this.seUIAutoLock.Tag = "4";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(16, 20);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(48, 14);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "若用户在";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(146, 20);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(228, 14);
            this.labelControl7.TabIndex = 10;
            this.labelControl7.Text = "分钟内未进行任何操作，则系统自动锁定。";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelControl2);
            this.groupBox1.Controls.Add(this.labelControl8);
            this.groupBox1.Controls.Add(this.labelControl5);
            this.groupBox1.Controls.Add(this.labelControl9);
            this.groupBox1.Controls.Add(this.seAccountLock);
            this.groupBox1.Controls.Add(this.labelControl4);
            this.groupBox1.Controls.Add(this.seLoginFailedCount);
            this.groupBox1.Controls.Add(this.seLoginFailedDuration);
            this.groupBox1.Controls.Add(this.labelControl3);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 100);
            this.toolTipController1.SetSuperTip(this.groupBox1, null);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "锁定账户";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(16, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "发生";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(146, 20);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 14);
            this.labelControl8.TabIndex = 5;
            this.labelControl8.Text = "分钟内";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(146, 74);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(36, 14);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "分钟。";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(16, 20);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 14);
            this.labelControl9.TabIndex = 3;
            this.labelControl9.Text = "若账户在";
            // 
            // seAccountLock
            // 
            this.seAccountLock.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seAccountLock.Location = new System.Drawing.Point(80, 71);
            this.seAccountLock.Name = "seAccountLock";
            this.seAccountLock.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seAccountLock.Properties.Mask.EditMask = "n0";
            this.seAccountLock.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seAccountLock.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seAccountLock.Size = new System.Drawing.Size(60, 21);
            this.seAccountLock.TabIndex = 6;
            this.seAccountLock.Tag = "3";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 74);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(60, 14);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "锁定时长为";
            // 
            // seLoginFailedCount
            // 
            this.seLoginFailedCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLoginFailedCount.Location = new System.Drawing.Point(80, 44);
            this.seLoginFailedCount.Name = "seLoginFailedCount";
            this.seLoginFailedCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seLoginFailedCount.Properties.Mask.EditMask = "n0";
            this.seLoginFailedCount.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seLoginFailedCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLoginFailedCount.Size = new System.Drawing.Size(60, 21);
            this.seLoginFailedCount.TabIndex = 3;
            this.seLoginFailedCount.Tag = "2";
            // 
            // seLoginFailedDuration
            // 
            this.seLoginFailedDuration.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLoginFailedDuration.Location = new System.Drawing.Point(80, 17);
            this.seLoginFailedDuration.Name = "seLoginFailedDuration";
            this.seLoginFailedDuration.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seLoginFailedDuration.Properties.Mask.EditMask = "n0";
            this.seLoginFailedDuration.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.seLoginFailedDuration.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seLoginFailedDuration.Size = new System.Drawing.Size(60, 21);
            this.seLoginFailedDuration.TabIndex = 4;
            this.seLoginFailedDuration.Tag = "1";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(146, 47);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(312, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "次非法登录尝试，系统将产生告警，同时该账户将被锁定，";
            // 
            // xtpTipInfo
            // 
            this.xtpTipInfo.Controls.Add(this.grpBoxTaskSelfMng);
            this.xtpTipInfo.Controls.Add(this.grpBoxTaskTopoAuto);
            this.xtpTipInfo.Controls.Add(this.grpBoxTaskAlarm);
            this.xtpTipInfo.Name = "xtpTipInfo";
            this.xtpTipInfo.Size = new System.Drawing.Size(493, 356);
            this.xtpTipInfo.Text = "提示信息";
            // 
            // grpBoxTaskSelfMng
            // 
            this.grpBoxTaskSelfMng.Controls.Add(this.chkBoxTaskSelfProcState);
            this.grpBoxTaskSelfMng.Location = new System.Drawing.Point(300, 161);
            this.grpBoxTaskSelfMng.Name = "grpBoxTaskSelfMng";
            this.grpBoxTaskSelfMng.Size = new System.Drawing.Size(186, 139);
            this.toolTipController1.SetSuperTip(this.grpBoxTaskSelfMng, null);
            this.grpBoxTaskSelfMng.TabIndex = 6;
            this.grpBoxTaskSelfMng.Text = "系统自身管理信息";
            // 
            // chkBoxTaskSelfProcState
            // 
            this.chkBoxTaskSelfProcState.Location = new System.Drawing.Point(23, 30);
            this.chkBoxTaskSelfProcState.Name = "chkBoxTaskSelfProcState";
            this.chkBoxTaskSelfProcState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxTaskSelfProcState.Properties.Appearance.Options.UseBackColor = true;
            this.chkBoxTaskSelfProcState.Properties.Caption = "网管进程状态变更通知";
            this.chkBoxTaskSelfProcState.Size = new System.Drawing.Size(158, 19);
            this.chkBoxTaskSelfProcState.TabIndex = 3;
            this.chkBoxTaskSelfProcState.Tag = "12";
            // 
            // grpBoxTaskTopoAuto
            // 
            this.grpBoxTaskTopoAuto.Controls.Add(this.chkBoxTaskTopoFState);
            this.grpBoxTaskTopoAuto.Controls.Add(this.chkBoxTaskTopoFStop);
            this.grpBoxTaskTopoAuto.Controls.Add(this.chkBoxTaskTopoFStart);
            this.grpBoxTaskTopoAuto.Location = new System.Drawing.Point(300, 3);
            this.grpBoxTaskTopoAuto.Name = "grpBoxTaskTopoAuto";
            this.grpBoxTaskTopoAuto.Size = new System.Drawing.Size(187, 147);
            this.toolTipController1.SetSuperTip(this.grpBoxTaskTopoAuto, null);
            this.grpBoxTaskTopoAuto.TabIndex = 5;
            this.grpBoxTaskTopoAuto.Text = "拓扑自动发现信息";
            // 
            // chkBoxTaskTopoFState
            // 
            this.chkBoxTaskTopoFState.Location = new System.Drawing.Point(23, 112);
            this.chkBoxTaskTopoFState.Name = "chkBoxTaskTopoFState";
            this.chkBoxTaskTopoFState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxTaskTopoFState.Properties.Appearance.Options.UseBackColor = true;
            this.chkBoxTaskTopoFState.Properties.Caption = "发现进度通知";
            this.chkBoxTaskTopoFState.Size = new System.Drawing.Size(159, 19);
            this.chkBoxTaskTopoFState.TabIndex = 2;
            this.chkBoxTaskTopoFState.Tag = "12";
            // 
            // chkBoxTaskTopoFStop
            // 
            this.chkBoxTaskTopoFStop.Location = new System.Drawing.Point(23, 71);
            this.chkBoxTaskTopoFStop.Name = "chkBoxTaskTopoFStop";
            this.chkBoxTaskTopoFStop.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxTaskTopoFStop.Properties.Appearance.Options.UseBackColor = true;
            this.chkBoxTaskTopoFStop.Properties.Caption = "拓扑自动发现完成通知";
            this.chkBoxTaskTopoFStop.Size = new System.Drawing.Size(159, 19);
            this.chkBoxTaskTopoFStop.TabIndex = 1;
            this.chkBoxTaskTopoFStop.Tag = "12";
            // 
            // chkBoxTaskTopoFStart
            // 
            this.chkBoxTaskTopoFStart.Location = new System.Drawing.Point(23, 32);
            this.chkBoxTaskTopoFStart.Name = "chkBoxTaskTopoFStart";
            this.chkBoxTaskTopoFStart.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chkBoxTaskTopoFStart.Properties.Appearance.Options.UseBackColor = true;
            this.chkBoxTaskTopoFStart.Properties.Caption = "拓扑自动发现启动通知";
            this.chkBoxTaskTopoFStart.Size = new System.Drawing.Size(159, 19);
            this.chkBoxTaskTopoFStart.TabIndex = 0;
            this.chkBoxTaskTopoFStart.Tag = "12";
            // 
            // grpBoxTaskAlarm
            // 
            this.grpBoxTaskAlarm.Controls.Add(this.radioGroup2);
            this.grpBoxTaskAlarm.Controls.Add(this.chkListTaskAlarmSettingItems);
            this.grpBoxTaskAlarm.Location = new System.Drawing.Point(7, 3);
            this.grpBoxTaskAlarm.Name = "grpBoxTaskAlarm";
            this.grpBoxTaskAlarm.Size = new System.Drawing.Size(284, 297);
            this.toolTipController1.SetSuperTip(this.grpBoxTaskAlarm, null);
            this.grpBoxTaskAlarm.TabIndex = 4;
            this.grpBoxTaskAlarm.Text = "告警信息";
            // 
            // radioGroup2
            // 
            this.radioGroup2.Location = new System.Drawing.Point(8, 30);
            this.radioGroup2.Name = "radioGroup2";
            this.radioGroup2.Properties.Columns = 2;
            this.radioGroup2.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rbTitleAlarmCause", "按照告警原因设置"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("rbTitleAlarmLevel", "按照告警级别设置")});
            this.radioGroup2.Size = new System.Drawing.Size(271, 24);
            this.radioGroup2.TabIndex = 4;
            this.radioGroup2.Tag = "";
            this.radioGroup2.SelectedIndexChanged += new System.EventHandler(this.radioGroup2_SelectedIndexChanged);
            // 
            // chkListTaskAlarmSettingItems
            // 
            this.chkListTaskAlarmSettingItems.CheckOnClick = true;
            this.chkListTaskAlarmSettingItems.Location = new System.Drawing.Point(7, 63);
            this.chkListTaskAlarmSettingItems.Name = "chkListTaskAlarmSettingItems";
            this.chkListTaskAlarmSettingItems.Size = new System.Drawing.Size(271, 229);
            this.chkListTaskAlarmSettingItems.TabIndex = 3;
            this.chkListTaskAlarmSettingItems.Tag = "";
            this.chkListTaskAlarmSettingItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chkListTaskAlarmSettingItems_MouseUp);
            this.chkListTaskAlarmSettingItems.SelectedIndexChanged += new System.EventHandler(this.chkListTaskAlarmSettingItems_SelectedIndexChanged);
            // 
            // xtpOthers
            // 
            this.xtpOthers.Controls.Add(this.groupBox11);
            this.xtpOthers.Name = "xtpOthers";
            this.xtpOthers.Size = new System.Drawing.Size(493, 356);
            this.xtpOthers.Text = "其它";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lblCommentate);
            this.groupBox11.Controls.Add(this.tlFuncList);
            this.groupBox11.Location = new System.Drawing.Point(6, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(480, 260);
            this.toolTipController1.SetSuperTip(this.groupBox11, null);
            this.groupBox11.TabIndex = 15;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "系统默认启动界面";
            // 
            // lblCommentate
            // 
            this.lblCommentate.Location = new System.Drawing.Point(20, 30);
            this.lblCommentate.Name = "lblCommentate";
            this.lblCommentate.Size = new System.Drawing.Size(0, 14);
            this.lblCommentate.TabIndex = 1;
            // 
            // tlFuncList
            // 
            this.tlFuncList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.col1,
            this.col2});
            this.tlFuncList.Location = new System.Drawing.Point(17, 58);
            this.tlFuncList.Name = "tlFuncList";
            this.tlFuncList.OptionsView.ShowColumns = false;
            this.tlFuncList.OptionsView.ShowHorzLines = false;
            this.tlFuncList.OptionsView.ShowIndicator = false;
            this.tlFuncList.OptionsView.ShowVertLines = false;
            this.tlFuncList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.tlNodeCheck});
            this.tlFuncList.Size = new System.Drawing.Size(446, 194);
            this.tlFuncList.StateImageList = this.imageList1;
            this.tlFuncList.TabIndex = 0;
            this.tlFuncList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tlFuncList_MouseDown);
            this.tlFuncList.GetStateImage += new DevExpress.XtraTreeList.GetStateImageEventHandler(this.tlFuncList_GetStateImage);
            // 
            // col1
            // 
            this.col1.Caption = "treeListColumn2";
            this.col1.FieldName = "treeListColumn2";
            this.col1.MinWidth = 27;
            this.col1.Name = "col1";
            this.col1.OptionsColumn.AllowEdit = false;
            this.col1.OptionsColumn.AllowFocus = false;
            this.col1.OptionsColumn.AllowMove = false;
            this.col1.OptionsColumn.AllowSize = false;
            this.col1.OptionsColumn.AllowSort = false;
            this.col1.OptionsColumn.ReadOnly = true;
            this.col1.Visible = true;
            this.col1.VisibleIndex = 0;
            // 
            // col2
            // 
            this.col2.Caption = "treeListColumn1";
            this.col2.FieldName = "treeListColumn1";
            this.col2.Name = "col2";
            this.col2.OptionsColumn.AllowEdit = false;
            this.col2.OptionsColumn.AllowFocus = false;
            this.col2.OptionsColumn.AllowMove = false;
            this.col2.OptionsColumn.AllowSize = false;
            // 
            // tlNodeCheck
            // 
            this.tlNodeCheck.AutoHeight = false;
            this.tlNodeCheck.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.tlNodeCheck.Name = "tlNodeCheck";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "unchecked1.bmp");
            this.imageList1.Images.SetKeyName(1, "checked1.bmp");
            this.imageList1.Images.SetKeyName(2, "checked1.bmp");
            // 
            // sbOK
            // 
            this.sbOK.Location = new System.Drawing.Point(252, 395);
            this.sbOK.Name = "sbOK";
            this.sbOK.Size = new System.Drawing.Size(75, 23);
            this.sbOK.TabIndex = 100;
            this.sbOK.Text = "确定";
            this.sbOK.Click += new System.EventHandler(this.sbOK_Click);
            // 
            // sbCancel
            // 
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(333, 395);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(75, 23);
            this.sbCancel.TabIndex = 200;
            this.sbCancel.Text = "取消";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbApply
            // 
            this.sbApply.Enabled = false;
            this.sbApply.Location = new System.Drawing.Point(414, 395);
            this.sbApply.Name = "sbApply";
            this.sbApply.Size = new System.Drawing.Size(75, 23);
            this.sbApply.TabIndex = 300;
            this.sbApply.Text = "应用(&A)";
            this.sbApply.Click += new System.EventHandler(this.sbApply_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 47);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(24, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "发生";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(136, 20);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(36, 14);
            this.labelControl10.TabIndex = 5;
            this.labelControl10.Text = "分钟内";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(136, 74);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(36, 14);
            this.labelControl11.TabIndex = 7;
            this.labelControl11.Text = "分钟。";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(6, 20);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(48, 14);
            this.labelControl12.TabIndex = 3;
            this.labelControl12.Text = "若账户在";
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(70, 71);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Size = new System.Drawing.Size(60, 21);
            this.spinEdit1.TabIndex = 6;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(6, 74);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(60, 14);
            this.labelControl13.TabIndex = 5;
            this.labelControl13.Text = "锁定时长为";
            // 
            // spinEdit5
            // 
            this.spinEdit5.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit5.Location = new System.Drawing.Point(70, 44);
            this.spinEdit5.Name = "spinEdit5";
            this.spinEdit5.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit5.Size = new System.Drawing.Size(60, 21);
            this.spinEdit5.TabIndex = 3;
            // 
            // spinEdit6
            // 
            this.spinEdit6.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit6.Location = new System.Drawing.Point(70, 17);
            this.spinEdit6.Name = "spinEdit6";
            this.spinEdit6.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit6.Size = new System.Drawing.Size(60, 21);
            this.spinEdit6.TabIndex = 4;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(136, 47);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(204, 14);
            this.labelControl14.TabIndex = 4;
            this.labelControl14.Text = "次非法登录尝试，则该账户将被锁定，";
            // 
            // cOpenFile
            // 
            this.cOpenFile.Filter = "WAV文件|*.wav";
            // 
            // SystemParamsConf
            // 
            this.AcceptButton = this.sbOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(502, 427);
            this.Controls.Add(this.sbApply);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.sbOK);
            this.Controls.Add(this.xtcMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "SystemParamsConf";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.toolTipController1.SetSuperTip(this, null);
            this.Text = "运行环境参数设置";
            this.Load += new System.EventHandler(this.SystemParamsConf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtcMain)).EndInit();
            this.xtcMain.ResumeLayout(false);
            this.xtpAlarm.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teL4File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teL3File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teL2File.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teL1File.Properties)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seHistoryAlarm.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seActiveAlarm.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tePhoneNum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailAddr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailPwd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceMailAuth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teMailServer.Properties)).EndInit();
            this.xtpData.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seLoginLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seOperLog.Properties)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seSyslog.Properties)).EndInit();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seNetflow.Properties)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sePerfDay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePerfHour.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sePerfMi.Properties)).EndInit();
            this.xtpSecurity.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seUIAutoLock.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seAccountLock.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLoginFailedCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seLoginFailedDuration.Properties)).EndInit();
            this.xtpTipInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxTaskSelfMng)).EndInit();
            this.grpBoxTaskSelfMng.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskSelfProcState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxTaskTopoAuto)).EndInit();
            this.grpBoxTaskTopoAuto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskTopoFState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskTopoFStop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBoxTaskTopoFStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBoxTaskAlarm)).EndInit();
            this.grpBoxTaskAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkListTaskAlarmSettingItems)).EndInit();
            this.xtpOthers.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlFuncList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlNodeCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit6.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtcMain;
        private DevExpress.XtraTab.XtraTabPage xtpSecurity;
        private DevExpress.XtraTab.XtraTabPage xtpAlarm;
        private DevExpress.XtraEditors.SimpleButton sbOK;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbApply;
        private DevExpress.XtraTab.XtraTabPage xtpData;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit seLoginFailedCount;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit seAccountLock;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SpinEdit seLoginFailedDuration;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SpinEdit seUIAutoLock;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.SpinEdit spinEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SpinEdit spinEdit5;
        private DevExpress.XtraEditors.SpinEdit spinEdit6;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit teMailServer;
        private DevExpress.XtraEditors.TextEdit teMailPort;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.CheckEdit ceMailAuth;
        private DevExpress.XtraEditors.TextEdit teMailAddr;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit teMailPwd;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit tePhoneNum;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private System.Windows.Forms.GroupBox groupBox4;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.SpinEdit seHistoryAlarm;
        private DevExpress.XtraEditors.SpinEdit seActiveAlarm;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private System.Windows.Forms.GroupBox groupBox6;
        private DevExpress.XtraEditors.TextEdit teL4File;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit teL3File;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.TextEdit teL2File;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.TextEdit teL1File;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.SimpleButton sbL4File;
        private DevExpress.XtraEditors.SimpleButton sbL3File;
        private DevExpress.XtraEditors.SimpleButton sbL2File;
        private DevExpress.XtraEditors.SimpleButton sbL1File;
        private System.Windows.Forms.GroupBox groupBox7;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.SpinEdit sePerfHour;
        private DevExpress.XtraEditors.SpinEdit sePerfMi;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.SpinEdit sePerfDay;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private System.Windows.Forms.GroupBox groupBox8;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.SpinEdit seNetflow;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private System.Windows.Forms.OpenFileDialog cOpenFile;
        private DevExpress.XtraTab.XtraTabPage xtpOthers;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox5;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.SpinEdit seSyslog;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.SpinEdit seLoginLog;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private System.Windows.Forms.GroupBox groupBox9;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.SpinEdit seOperLog;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraTreeList.TreeList tlFuncList;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit tlNodeCheck;
        private DevExpress.XtraTreeList.Columns.TreeListColumn col1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn col2;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraTab.XtraTabPage xtpTipInfo;
        private DevExpress.XtraEditors.GroupControl grpBoxTaskAlarm;
        private DevExpress.XtraEditors.RadioGroup radioGroup2;
        private DevExpress.XtraEditors.CheckedListBoxControl chkListTaskAlarmSettingItems;
        private DevExpress.XtraEditors.GroupControl grpBoxTaskTopoAuto;
        private DevExpress.XtraEditors.CheckEdit chkBoxTaskTopoFState;
        private DevExpress.XtraEditors.CheckEdit chkBoxTaskTopoFStop;
        private DevExpress.XtraEditors.CheckEdit chkBoxTaskTopoFStart;
        private DevExpress.XtraEditors.GroupControl grpBoxTaskSelfMng;
        private DevExpress.XtraEditors.CheckEdit chkBoxTaskSelfProcState;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.LabelControl lblCommentate;
    }
}

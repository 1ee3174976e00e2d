/*
 * Edits a file-monitor task in a dialog. It works either on a new entry (parameterless
 * constructor) or on an existing one passed in and loaded by Init. Server IPs and alarm levels are
 * read from FileMonitorTask tables into combos. The period-unit combos drive the repeat-period
 * choices, the picker format and the file name template through their change handlers, so the
 * order in which values are set matters. On OK, Save runs CheckInput, copies the controls into
 * fileMonitorTaskEntry, derives the schedule text and a cron-style collect time, and calls
 * SaveTask, closing with OK only on success.
 */
namespace LorviRo.FileMonitorTask
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using ObvarelCommonSupport;

    public class FrmFileMonitorSetting : XtraForm
    {
        private GroupControl grpTaskInfo;
        private TextEdit tbAlarmDesc;
        private LabelControl lbAlarmDesc;
        private LabelControl lbAlarmLevel;
        private TextEdit tbRepeatCount;
        private LabelControl lbRepeatCount;
        private LabelControl lbRepeatPeriod;
        private LabelControl lbPeriodUnit;
        private LabelControl lbPeriod;
        private LabelControl lbFilePath;
        private LabelControl lbFileName;
        private TextEdit tbFilePath;
        private TextEdit tbFileName;
        private LabelControl lbServerIp;
        private TextEdit tbPort;
        private LabelControl lbPort;
        private TextEdit tbUserName;
        private LabelControl lbUserName;
        private LabelControl lbFileServerIP;
        private TextEdit tbPassWord;
        private LabelControl lbPassWord;
        private TextEdit tbName;
        private LabelControl lbName;
        private SimpleButton btnCancel;
        private SimpleButton btnOk;
        private ComboBoxEdit cboServerIP;
        private ComboBoxEdit cbPeroidUnit;
        private RadioGroup radioFileDate;
        private LabelControl lbFileDate;
        private ComboBoxEdit cboAlarmLevel;
        private ComboBoxEdit cbbPeriodUnit;
        private ComboBoxEdit cbbPeriod;
        private DateTimePicker dtPeriod;
        private ComboBoxEdit cbWeek;
        private ObvarelCommonSupport.Controls.IPAddressBox FileServerIp;
        /// <summary>
        /// The entry the dialog reads from and writes to. The edit constructor keeps the caller's
        /// object, and Save assigns every field into it before SaveTask runs, so the caller's entry
        /// holds the new values even when saving fails.
        /// </summary>
        private FileMonitorTaskEntry fileMonitorTaskEntry;
        private Container components = null;
        /// <summary>
        /// Module name handed to the add and modify result messages in Save.
        /// </summary>
        private string strModelName = "文件监视任务";
        /// <summary>
        /// Set to "add" only by the parameterless constructor, and only at its end.
        /// cbPeroidUnit_SelectedIndexChanged fills in a file name template only in that state, so
        /// the edit constructor, which leaves this null, never overwrites the loaded file name.
        /// </summary>
        private string _formState;

        public FrmFileMonitorSetting()
        {
            this.InitializeComponent();
            this.fileMonitorTaskEntry = new FileMonitorTaskEntry();
            // An empty ContextMenu replaces each editor's default right-click menu; only the add
            // constructor does this.
            this.tbAlarmDesc.ContextMenu = new ContextMenu();
            this.cboAlarmLevel.ContextMenu = new ContextMenu();
            this.tbFileName.ContextMenu = new ContextMenu();
            this.tbFilePath.ContextMenu = new ContextMenu();
            this.tbName.ContextMenu = new ContextMenu();
            this.tbPassWord.ContextMenu = new ContextMenu();
            this.tbPort.ContextMenu = new ContextMenu();
            this.tbRepeatCount.ContextMenu = new ContextMenu();
            this.cboServerIP.ContextMenu = new ContextMenu();
            this.tbUserName.ContextMenu = new ContextMenu();
            this.FileServerIp.ContextMenu = new ContextMenu();

            // Defaults to the first file-date choice, whose index 0 is what Save stores in
            // StrFilePeriod.
            this.radioFileDate.SelectedIndex = 0;
            this.BindSeverIp();
            this.BindAlarmLevel();
            // InitCombo selects the first period unit, which fires
            // cbPeroidUnit_SelectedIndexChanged. _formState is still unset at that point, so
            // tbFileName is not prefilled until the user changes the unit.
            this.InitCombo();
            this.initDt();
            this._formState = "add";
        }

        /// <summary>
        /// Fills the collection server list from the "ip" column of FileMonitorTask.GetSeverIP, one
        /// item per row in table order, and selects the first.
        /// </summary>
        private void BindSeverIp()
        {
            this.cboServerIP.Properties.Items.Clear();
            FileMonitorTask task = new FileMonitorTask();
            DataTable dt = task.GetSeverIP();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.cboServerIP.Properties.Items.Add(dt.Rows[i]["ip"].ToString());
            }
            this.cboServerIP.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the alarm level list from the "level_name" column. Init maps a stored level to an
        /// index as level minus 1, and Save maps the name back through getAlarmLevel, so both rely
        /// on the rows arriving in level order starting at 1.
        /// </summary>
        private void BindAlarmLevel()
        {
            this.cboAlarmLevel.Properties.Items.Clear();
            FileMonitorTask task = new FileMonitorTask();
            DataTable dt = task.GetAlarmLevel();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                this.cboAlarmLevel.Properties.Items.Add(dt.Rows[i]["level_name"].ToString());
            }
            this.cboAlarmLevel.SelectedIndex = 0;
        }

        /// <summary>
        /// Edit mode loads the given entry into the controls via Init. The window title that Init
        /// sets is what Save later checks to pick the modify messages.
        /// </summary>
        public FrmFileMonitorSetting(FileMonitorTaskEntry _fileTaskEntry)
        {
            this.InitializeComponent();
            this.fileMonitorTaskEntry = _fileTaskEntry;
            Init();
        }

        /// <summary>
        /// Copies the entry into the controls. Combo texts fire change handlers that reset
        /// dependent controls, so each dependent value is written after the value that drives it.
        /// </summary>
        private void Init()
        {
            this.Text = "修改文件监视任务";
            this.tbName.Text = this.fileMonitorTaskEntry.GetTaskName();
            // When the text matches an item, this fires cbbPeriodUnit_SelectedIndexChanged, which
            // refills cbbPeriod and resets it to its first item.
            this.cbbPeriodUnit.Text = this.fileMonitorTaskEntry.StrRepeatPeriodUnit;
            string taskPeriod = this.fileMonitorTaskEntry.StrRepeatPeriod;
            // StrRepeatPeriod holds the number, a space and its unit, so "5 分钟" with unit "分钟"
            // leaves "5". cbbPeriodUnit has to be set first, because its text is what gets cut
            // off.
            taskPeriod = taskPeriod.Remove(taskPeriod.IndexOf(this.cbbPeriodUnit.Text)).Trim();
            this.cbbPeriod.Text = taskPeriod;
            this.FileServerIp.Text = this.fileMonitorTaskEntry.FileServerIp;
            this.tbPort.Text = this.fileMonitorTaskEntry.CollectPort;
            this.tbUserName.Text = this.fileMonitorTaskEntry.StrUserName;
            this.tbPassWord.Text = this.fileMonitorTaskEntry.StrPassword;
            this.tbFileName.Text = this.fileMonitorTaskEntry.StrFileName;
            this.tbFilePath.Text = this.fileMonitorTaskEntry.StrFilePath;
            this.tbAlarmDesc.Text = this.fileMonitorTaskEntry.StrAlarmDesc;
            // The stored value is the radio index 0 to 2, the same index Save writes back.
            this.radioFileDate.SelectedIndex = this.fileMonitorTaskEntry.StrFilePeriod;
            this.tbRepeatCount.Text = this.fileMonitorTaskEntry.StrRepeatCount;
           
            // InitCombo rebuilds both combos and selects the first period unit, so the stored unit
            // has to be applied after it.
            this.InitCombo();
            this.BindAlarmLevel();
            this.cbPeroidUnit.Text = this.fileMonitorTaskEntry.StrPeriod;
            // Levels numbered from 1 map to list positions from 0, e.g. stored level 3 selects the
            // third row from GetAlarmLevel.
            this.cboAlarmLevel.SelectedIndex = this.fileMonitorTaskEntry.StrAlarmLevel - 1;
            // BindSeverIp selects the first server, and the stored IP then replaces that selection
            // by text.
            this.BindSeverIp();
            this.cboServerIP.Text = this.fileMonitorTaskEntry.ServerIP;
            // Changing the index fires cbPeroidUnit_SelectedIndexChanged, which sets the picker
            // format and cbWeek visibility. The branches below then place the picker and set its
            // value for the stored unit.
            this.cbPeroidUnit.SelectedIndex=this.getPeriodUnitCbIndex(this.fileMonitorTaskEntry.StrPeriod);
            if (this.fileMonitorTaskEntry.StrPeriod == "月")
            {
                this.cbWeek.Visible = false;
                this.dtPeriod.Location = new System.Drawing.Point(348, dtPeriod.Location.Y);
                string[] sList = this.fileMonitorTaskEntry.StrPeriodUnit.Split(' ');
                string day = sList[0].ToString();
                string time = sList[2].ToString();
                // Only day and time are shown, so the date is built in January 2006; January has
                // 31 days, so any day 1 to 31 parses. The split takes the day from the first
                // space-separated part and the time from the third.
                this.dtPeriod.Value = Convert.ToDateTime("2006-01-" + day + " " + time + ":00");
            }
            else if (this.fileMonitorTaskEntry.StrPeriod == "小时")
            {
                this.cbWeek.Visible = false;
                this.dtPeriod.Location = new System.Drawing.Point(348, dtPeriod.Location.Y);
                // Keeps the text before "分钟" as the minute, e.g. "15分钟" gives "15" and sets the
                // picker to 00:15.
                string dtime = this.fileMonitorTaskEntry.StrPeriodUnit;
                dtime = dtime.Remove(dtime.IndexOf("分钟"));
                this.dtPeriod.Value = Convert.ToDateTime("2006-01-01 00:" + dtime + ":00");
            }
            else if (this.fileMonitorTaskEntry.StrPeriod == "天")
            {
                this.cbWeek.Visible = false;
                this.dtPeriod.Location = new System.Drawing.Point(348,dtPeriod.Location.Y);
                // The stored text is the time itself, e.g. "08:30" gives 08:30:00 on the fixed
                // date.
                this.dtPeriod.Value = Convert.ToDateTime("2006-01-01 " + this.fileMonitorTaskEntry.StrPeriodUnit + ":00");
            }
            else
            {
                this.cbWeek.Visible = true;
                this.dtPeriod.Location = new System.Drawing.Point(425, dtPeriod.Location.Y);
                // The first part is looked up as a weekday name by GetIndex and the second part is
                // the time.
                string[] sList = this.fileMonitorTaskEntry.StrPeriodUnit.Split(' ');
                this.cbWeek.SelectedIndex = this.GetIndex(sList[0].ToString());
                this.dtPeriod.Value= Convert.ToDateTime("2006-01-01 " + sList[1] + ":00");
            }
        }

        /// <summary>
        /// Maps a weekday name to its position in cbWeek as InitCombo fills it, with "星期日" at 0.
        /// Any text that matches none of the first six names, null included, returns 6.
        /// </summary>
        public int GetIndex(string week)
        {
            if (week == "星期日")
                return 0;
            else if (week == "星期一")
                return 1;
            else if (week == "星期二")
                return 2;
            else if (week == "星期三")
                return 3;
            else if (week == "星期四")
                return 4;
            else if (week == "星期五")
                return 5;
            else
                return 6;
        }

        /// <summary>
        /// Maps a stored period unit to a cbPeroidUnit position: "小时" 0, "月" 2, "周" 3 and any
        /// unrecognized text 1, matching the order in which InitCombo inserts them.
        /// </summary>
        public int getPeriodUnitCbIndex(string unit) {
            if (unit == "月")
                return 2;
            else if (unit == "小时")
                return 0;
            else if (unit == "分钟")
                return 4;
            else if (unit == "周")
                return 3;
            else
                return 1;

        }

        /// <summary>
        /// Disposes the designer container when called from code, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, places it in grpTaskInfo at fixed positions and sizes, seeds
        /// cbbPeriod and cbbPeriodUnit with their "分钟" defaults, and wires the change, click and
        /// load handlers. The x positions 348 and 425 used later for dtPeriod refer to this layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpTaskInfo = new GroupControl();
            this.FileServerIp = new ObvarelCommonSupport.Controls.IPAddressBox();
            this.cbWeek = new ComboBoxEdit();
            this.dtPeriod = new DateTimePicker();
            this.cbbPeriod = new ComboBoxEdit();
            this.cbbPeriodUnit = new ComboBoxEdit();
            this.cboAlarmLevel = new ComboBoxEdit();
            this.cbPeroidUnit = new ComboBoxEdit();
            this.radioFileDate = new RadioGroup();
            this.lbFileDate = new LabelControl();
            this.cboServerIP = new ComboBoxEdit();
            this.btnCancel = new SimpleButton();
            this.btnOk = new SimpleButton();
            this.tbAlarmDesc = new TextEdit();
            this.lbAlarmDesc = new LabelControl();
            this.lbAlarmLevel = new LabelControl();
            this.tbRepeatCount = new TextEdit();
            this.lbRepeatCount = new LabelControl();
            this.lbRepeatPeriod = new LabelControl();
            this.lbPeriodUnit = new LabelControl();
            this.lbPeriod = new LabelControl();
            this.lbFilePath = new LabelControl();
            this.lbFileName = new LabelControl();
            this.tbFilePath = new TextEdit();
            this.tbFileName = new TextEdit();
            this.lbServerIp = new LabelControl();
            this.tbPort = new TextEdit();
            this.lbPort = new LabelControl();
            this.tbUserName = new TextEdit();
            this.lbUserName = new LabelControl();
            this.lbFileServerIP = new LabelControl();
            this.tbPassWord = new TextEdit();
            this.lbPassWord = new LabelControl();
            this.tbName = new TextEdit();
            this.lbName = new LabelControl();
            ((ISupportInitialize)(this.grpTaskInfo)).BeginInit();
            this.grpTaskInfo.SuspendLayout();
            ((ISupportInitialize)(this.cbWeek.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbPeriod.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbPeriodUnit.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboAlarmLevel.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbPeroidUnit.Properties)).BeginInit();
            ((ISupportInitialize)(this.radioFileDate.Properties)).BeginInit();
            ((ISupportInitialize)(this.cboServerIP.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbAlarmDesc.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbRepeatCount.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbFilePath.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbPort.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbUserName.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbPassWord.Properties)).BeginInit();
            ((ISupportInitialize)(this.tbName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTaskInfo
            // 
            this.grpTaskInfo.Controls.Add(this.FileServerIp);
            this.grpTaskInfo.Controls.Add(this.cbWeek);
            this.grpTaskInfo.Controls.Add(this.dtPeriod);
            this.grpTaskInfo.Controls.Add(this.cbbPeriod);
            this.grpTaskInfo.Controls.Add(this.cbbPeriodUnit);
            this.grpTaskInfo.Controls.Add(this.cboAlarmLevel);
            this.grpTaskInfo.Controls.Add(this.cbPeroidUnit);
            this.grpTaskInfo.Controls.Add(this.radioFileDate);
            this.grpTaskInfo.Controls.Add(this.lbFileDate);
            this.grpTaskInfo.Controls.Add(this.cboServerIP);
            this.grpTaskInfo.Controls.Add(this.btnCancel);
            this.grpTaskInfo.Controls.Add(this.btnOk);
            this.grpTaskInfo.Controls.Add(this.tbAlarmDesc);
            this.grpTaskInfo.Controls.Add(this.lbAlarmDesc);
            this.grpTaskInfo.Controls.Add(this.lbAlarmLevel);
            this.grpTaskInfo.Controls.Add(this.tbRepeatCount);
            this.grpTaskInfo.Controls.Add(this.lbRepeatCount);
            this.grpTaskInfo.Controls.Add(this.lbRepeatPeriod);
            this.grpTaskInfo.Controls.Add(this.lbPeriodUnit);
            this.grpTaskInfo.Controls.Add(this.lbPeriod);
            this.grpTaskInfo.Controls.Add(this.lbFilePath);
            this.grpTaskInfo.Controls.Add(this.lbFileName);
            this.grpTaskInfo.Controls.Add(this.tbFilePath);
            this.grpTaskInfo.Controls.Add(this.tbFileName);
            this.grpTaskInfo.Controls.Add(this.lbServerIp);
            this.grpTaskInfo.Controls.Add(this.tbPort);
            this.grpTaskInfo.Controls.Add(this.lbPort);
            this.grpTaskInfo.Controls.Add(this.tbUserName);
            this.grpTaskInfo.Controls.Add(this.lbUserName);
            this.grpTaskInfo.Controls.Add(this.lbFileServerIP);
            this.grpTaskInfo.Controls.Add(this.tbPassWord);
            this.grpTaskInfo.Controls.Add(this.lbPassWord);
            this.grpTaskInfo.Controls.Add(this.tbName);
            this.grpTaskInfo.Controls.Add(this.lbName);
            this.grpTaskInfo.Dock = DockStyle.Fill;
            this.grpTaskInfo.Location = new System.Drawing.Point(0, 0);
            this.grpTaskInfo.Name = "grpTaskInfo";
            this.grpTaskInfo.Size = new System.Drawing.Size(542, 413);
            this.grpTaskInfo.TabIndex = 7;
            this.grpTaskInfo.Text = "文件监视任务信息";
            // 
            // FileServerIp
            // 
            this.FileServerIp.Appearance.BackColor = SystemColors.Window;
            this.FileServerIp.Appearance.Options.UseBackColor = true;
            this.FileServerIp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FileServerIp.Location = new System.Drawing.Point(76, 65);
            this.FileServerIp.Name = "FileServerIp";
            this.FileServerIp.Size = new System.Drawing.Size(166, 26);
            this.FileServerIp.TabIndex = 48;
            // 
            // cbWeek
            // 
            this.cbWeek.Location = new System.Drawing.Point(347, 145);
            this.cbWeek.Name = "cbWeek";
            this.cbWeek.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbWeek.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbWeek.Size = new System.Drawing.Size(69, 21);
            this.cbWeek.TabIndex = 47;
            // 
            // dtPeriod
            // 
            this.dtPeriod.CustomFormat = "HH:mm";
            this.dtPeriod.Format = DateTimePickerFormat.Custom;
            this.dtPeriod.Location = new System.Drawing.Point(425, 145);
            this.dtPeriod.Name = "dtPeriod";
            this.dtPeriod.ShowUpDown = true;
            this.dtPeriod.Size = new System.Drawing.Size(105, 21);
            this.dtPeriod.TabIndex = 46;
            // 
            // cbbPeriod
            // 
            this.cbbPeriod.EditValue = "1";
            this.cbbPeriod.Location = new System.Drawing.Point(99, 229);
            this.cbbPeriod.Name = "cbbPeriod";
            this.cbbPeriod.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbbPeriod.Properties.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "10", "15", "20", "30" });
            this.cbbPeriod.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbbPeriod.Size = new System.Drawing.Size(73, 21);
            this.cbbPeriod.TabIndex = 45;
            // 
            // cbbPeriodUnit
            // 
            this.cbbPeriodUnit.EditValue = "分钟";
            this.cbbPeriodUnit.Location = new System.Drawing.Point(178, 229);
            this.cbbPeriodUnit.Name = "cbbPeriodUnit";
            this.cbbPeriodUnit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbbPeriodUnit.Properties.Items.AddRange(new object[] { "分钟", "小时", "天" });
            this.cbbPeriodUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbbPeriodUnit.Size = new System.Drawing.Size(60, 21);
            this.cbbPeriodUnit.TabIndex = 44;
            this.cbbPeriodUnit.SelectedIndexChanged += new EventHandler(this.cbbPeriodUnit_SelectedIndexChanged);
            // 
            // cboAlarmLevel
            // 
            this.cboAlarmLevel.Location = new System.Drawing.Point(99, 312);
            this.cboAlarmLevel.Name = "cboAlarmLevel";
            this.cboAlarmLevel.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cboAlarmLevel.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboAlarmLevel.Size = new System.Drawing.Size(114, 21);
            this.cboAlarmLevel.TabIndex = 43;
            // 
            // cbPeroidUnit
            // 
            this.cbPeroidUnit.Location = new System.Drawing.Point(76, 142);
            this.cbPeroidUnit.Name = "cbPeroidUnit";
            this.cbPeroidUnit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cbPeroidUnit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbPeroidUnit.Size = new System.Drawing.Size(166, 21);
            this.cbPeroidUnit.TabIndex = 42;
            this.cbPeroidUnit.SelectedIndexChanged += new EventHandler(this.cbPeroidUnit_SelectedIndexChanged);
            // 
            // radioFileDate
            // 
            this.radioFileDate.Location = new System.Drawing.Point(99, 273);
            this.radioFileDate.Name = "radioFileDate";
            this.radioFileDate.Properties.BorderStyle = BorderStyles.NoBorder;
            this.radioFileDate.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(0, "上一周期"),
                new RadioGroupItem(1, "本周期"),
                new RadioGroupItem(2, "下一周期")});
            this.radioFileDate.Size = new System.Drawing.Size(246, 23);
            this.radioFileDate.TabIndex = 41;
            // 
            // lbFileDate
            // 
            this.lbFileDate.Location = new System.Drawing.Point(16, 278);
            this.lbFileDate.Name = "lbFileDate";
            this.lbFileDate.Size = new System.Drawing.Size(76, 14);
            this.lbFileDate.TabIndex = 40;
            this.lbFileDate.Text = "监测文件时间:";
            // 
            // cboServerIP
            // 
            this.cboServerIP.Location = new System.Drawing.Point(347, 33);
            this.cboServerIP.Name = "cboServerIP";
            this.cboServerIP.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.cboServerIP.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cboServerIP.Size = new System.Drawing.Size(186, 21);
            this.cboServerIP.TabIndex = 39;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(452, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(367, 386);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 37;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // tbAlarmDesc
            // 
            this.tbAlarmDesc.Location = new System.Drawing.Point(99, 352);
            this.tbAlarmDesc.Name = "tbAlarmDesc";
            this.tbAlarmDesc.Size = new System.Drawing.Size(426, 21);
            this.tbAlarmDesc.TabIndex = 34;
            // 
            // lbAlarmDesc
            // 
            this.lbAlarmDesc.Location = new System.Drawing.Point(17, 354);
            this.lbAlarmDesc.Name = "lbAlarmDesc";
            this.lbAlarmDesc.Size = new System.Drawing.Size(52, 14);
            this.lbAlarmDesc.TabIndex = 32;
            this.lbAlarmDesc.Text = "告警描述:";
            // 
            // lbAlarmLevel
            // 
            this.lbAlarmLevel.Location = new System.Drawing.Point(18, 314);
            this.lbAlarmLevel.Name = "lbAlarmLevel";
            this.lbAlarmLevel.Size = new System.Drawing.Size(52, 14);
            this.lbAlarmLevel.TabIndex = 31;
            this.lbAlarmLevel.Text = "告警级别:";
            // 
            // tbRepeatCount
            // 
            this.tbRepeatCount.Location = new System.Drawing.Point(348, 227);
            this.tbRepeatCount.Name = "tbRepeatCount";
            this.tbRepeatCount.Size = new System.Drawing.Size(181, 21);
            this.tbRepeatCount.TabIndex = 30;
            // 
            // lbRepeatCount
            // 
            this.lbRepeatCount.Location = new System.Drawing.Point(266, 230);
            this.lbRepeatCount.Name = "lbRepeatCount";
            this.lbRepeatCount.Size = new System.Drawing.Size(76, 14);
            this.lbRepeatCount.TabIndex = 28;
            this.lbRepeatCount.Text = "重复监测次数:";
            // 
            // lbRepeatPeriod
            // 
            this.lbRepeatPeriod.Location = new System.Drawing.Point(17, 232);
            this.lbRepeatPeriod.Name = "lbRepeatPeriod";
            this.lbRepeatPeriod.Size = new System.Drawing.Size(76, 14);
            this.lbRepeatPeriod.TabIndex = 27;
            this.lbRepeatPeriod.Text = "重复监测周期:";
            // 
            // lbPeriodUnit
            // 
            this.lbPeriodUnit.Location = new System.Drawing.Point(264, 148);
            this.lbPeriodUnit.Name = "lbPeriodUnit";
            this.lbPeriodUnit.Size = new System.Drawing.Size(52, 14);
            this.lbPeriodUnit.TabIndex = 26;
            this.lbPeriodUnit.Text = "监测时间:";
            // 
            // lbPeriod
            // 
            this.lbPeriod.Location = new System.Drawing.Point(18, 145);
            this.lbPeriod.Name = "lbPeriod";
            this.lbPeriod.Size = new System.Drawing.Size(52, 14);
            this.lbPeriod.TabIndex = 25;
            this.lbPeriod.Text = "监测周期:";
            // 
            // lbFilePath
            // 
            this.lbFilePath.Location = new System.Drawing.Point(267, 190);
            this.lbFilePath.Name = "lbFilePath";
            this.lbFilePath.Size = new System.Drawing.Size(52, 14);
            this.lbFilePath.TabIndex = 24;
            this.lbFilePath.Text = "文件路径:";
            // 
            // lbFileName
            // 
            this.lbFileName.Location = new System.Drawing.Point(18, 191);
            this.lbFileName.Name = "lbFileName";
            this.lbFileName.Size = new System.Drawing.Size(40, 14);
            this.lbFileName.TabIndex = 23;
            this.lbFileName.Text = "文件名:";
            // 
            // tbFilePath
            // 
            this.tbFilePath.Location = new System.Drawing.Point(347, 187);
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.Size = new System.Drawing.Size(183, 21);
            this.tbFilePath.TabIndex = 19;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(76, 187);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(166, 21);
            this.tbFileName.TabIndex = 18;
            // 
            // lbServerIp
            // 
            this.lbServerIp.Location = new System.Drawing.Point(264, 34);
            this.lbServerIp.Name = "lbServerIp";
            this.lbServerIp.Size = new System.Drawing.Size(75, 14);
            this.lbServerIp.TabIndex = 13;
            this.lbServerIp.Text = "采集服务器IP:";
            // 
            // tbPort
            // 
            this.tbPort.Location = new System.Drawing.Point(349, 70);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(184, 21);
            this.tbPort.TabIndex = 12;
            // 
            // lbPort
            // 
            this.lbPort.Location = new System.Drawing.Point(267, 69);
            this.lbPort.Name = "lbPort";
            this.lbPort.Size = new System.Drawing.Size(64, 14);
            this.lbPort.TabIndex = 11;
            this.lbPort.Text = "服务器端口:";
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(76, 104);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(166, 21);
            this.tbUserName.TabIndex = 7;
            // 
            // lbUserName
            // 
            this.lbUserName.Location = new System.Drawing.Point(18, 108);
            this.lbUserName.Name = "lbUserName";
            this.lbUserName.Size = new System.Drawing.Size(40, 14);
            this.lbUserName.TabIndex = 6;
            this.lbUserName.Text = "用户名:";
            // 
            // lbFileServerIP
            // 
            this.lbFileServerIP.Location = new System.Drawing.Point(18, 69);
            this.lbFileServerIP.Name = "lbFileServerIP";
            this.lbFileServerIP.Size = new System.Drawing.Size(51, 14);
            this.lbFileServerIP.TabIndex = 4;
            this.lbFileServerIP.Text = "服务器IP:";
            // 
            // tbPassWord
            // 
            this.tbPassWord.Location = new System.Drawing.Point(348, 106);
            this.tbPassWord.Name = "tbPassWord";
            this.tbPassWord.Properties.PasswordChar = '*';
            this.tbPassWord.Size = new System.Drawing.Size(184, 21);
            this.tbPassWord.TabIndex = 3;
            // 
            // lbPassWord
            // 
            this.lbPassWord.Location = new System.Drawing.Point(267, 107);
            this.lbPassWord.Name = "lbPassWord";
            this.lbPassWord.Size = new System.Drawing.Size(28, 14);
            this.lbPassWord.TabIndex = 2;
            this.lbPassWord.Text = "密码:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(76, 31);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(166, 21);
            this.tbName.TabIndex = 1;
            // 
            // lbName
            // 
            this.lbName.Location = new System.Drawing.Point(18, 34);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(52, 14);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "任务名称:";
            // 
            // FrmFileMonitorSetting
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(542, 413);
            this.Controls.Add(this.grpTaskInfo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmFileMonitorSetting";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加文件监视任务";
            this.Load += new EventHandler(this.FrmFileMonitorSetting_Load);
            ((ISupportInitialize)(this.grpTaskInfo)).EndInit();
            this.grpTaskInfo.ResumeLayout(false);
            this.grpTaskInfo.PerformLayout();
            ((ISupportInitialize)(this.cbWeek.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbPeriod.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbPeriodUnit.Properties)).EndInit();
            ((ISupportInitialize)(this.cboAlarmLevel.Properties)).EndInit();
            ((ISupportInitialize)(this.cbPeroidUnit.Properties)).EndInit();
            ((ISupportInitialize)(this.radioFileDate.Properties)).EndInit();
            ((ISupportInitialize)(this.cboServerIP.Properties)).EndInit();
            ((ISupportInitialize)(this.tbAlarmDesc.Properties)).EndInit();
            ((ISupportInitialize)(this.tbRepeatCount.Properties)).EndInit();
            ((ISupportInitialize)(this.tbFilePath.Properties)).EndInit();
            ((ISupportInitialize)(this.tbFileName.Properties)).EndInit();
            ((ISupportInitialize)(this.tbPort.Properties)).EndInit();
            ((ISupportInitialize)(this.tbUserName.Properties)).EndInit();
            ((ISupportInitialize)(this.tbPassWord.Properties)).EndInit();
            ((ISupportInitialize)(this.tbName.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the form icon through the shared helper when the form loads.
        /// </summary>
        private void FrmFileMonitorSetting_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }

        /// <summary>
        /// Every validation and save error goes through this box with a single OK button.
        /// </summary>
        private void ShowErrorMsg(string strMsg)
        {

            ObvarelMessageBox.Show(strMsg, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }


        /// <summary>
        /// Refills the repeat-period choices for the chosen unit: 1 to 30 for "分钟", 1 to 12 for
        /// "小时" and 1 to 30 for "天", each in fixed steps. An unknown unit leaves the list empty.
        /// Selecting index 0 afterwards drops any earlier pick, e.g. switching from "10" minutes to
        /// "小时" shows 1.
        /// </summary>
        private void cbbPeriodUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cbbPeriod.Properties.Items.Clear();
            string unit = this.cbbPeriodUnit.Text;
            switch (unit)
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
                default:
                    break;
            }
            this.cbbPeriod.SelectedIndex = 0;
        }


        /// <summary>
        /// Rebuilds cbWeek with the seven weekday names from "星期日", and cbPeroidUnit with "小时",
        /// "天", "月", "周" at positions 0 to 3. GetIndex and getPeriodUnitCbIndex rely on these
        /// positions. Selecting index 0 fires cbPeroidUnit_SelectedIndexChanged.
        /// </summary>
        private void InitCombo()
        {
            cbWeek.Properties.Items.Clear();
            this.cbWeek.Properties.Items.Add("星期日");
            this.cbWeek.Properties.Items.Add("星期一");
            this.cbWeek.Properties.Items.Add("星期二");
            this.cbWeek.Properties.Items.Add("星期三");
            this.cbWeek.Properties.Items.Add("星期四");
            this.cbWeek.Properties.Items.Add("星期五"); 
            this.cbWeek.Properties.Items.Add("星期六");
            this.cbPeroidUnit.Properties.Items.Clear();
            this.cbPeroidUnit.Properties.Items.Insert(0, "小时");
            this.cbPeroidUnit.Properties.Items.Insert(1, "天");
            this.cbPeroidUnit.Properties.Items.Insert(2, "月");
            this.cbPeroidUnit.Properties.Items.Insert(3, "周"); 
            
            cbPeroidUnit.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets the picker to midnight on 2006-01-01, so a new task starts at 00:00 and, for
        /// monthly periods, on day 01.
        /// </summary>
        private void initDt()
        {
            this.dtPeriod.Value = Convert.ToDateTime("2006-01-01 00:00:00");
        }

        /// <summary>
        /// Validates fields in form order and stops at the first failure: it shows that failure's
        /// message, focuses the control where one applies and returns false. Password, repeat count
        /// and alarm description are not checked here.
        /// </summary>
        private bool CheckInput()
        {
            // Matches a path of ASCII-letter segments, each after a slash, with an optional
            // trailing slash; "/usr/local/" passes but "/data1" or "usr/local" fail.
            Regex reg = new Regex("^/(([a-zA-Z])+/?)+$");
            if (this.tbName.Text.Trim() == "")
            {
                this.ShowErrorMsg("任务名称不能为空！");
                this.tbName.Focus();
                return false;
            }
            if (this.FileServerIp.Text.Trim() == "")
            {
                this.ShowErrorMsg("请输入服务器IP！");
                this.FileServerIp.Focus();
                return false;
            }

            if (this.radioFileDate.SelectedIndex == -1)
            {
                this.ShowErrorMsg("请选择监视文件时间！");
                return false;
            }
            if (this.cboServerIP.SelectedIndex < 0)
            {
                this.ShowErrorMsg("请选择服务器！");
                this.cboServerIP.Focus();
                return false;
            }
            if (this.tbPort.Text.Trim() == "")
            {
                this.ShowErrorMsg("请输入服务器端口号！");
                this.tbPort.Focus();
                return false;
            }
            try
            {
                // Only checks that the text parses as an Int32.
                Convert.ToInt32(this.tbPort.Text.Trim());
            }
            catch
            {
                this.ShowErrorMsg("服务器端口号必须为整数！");
                this.tbPort.Focus();
                return false;
            }
            if (this.tbUserName.Text.Trim() == "")
            {
                this.ShowErrorMsg("请输入用户名！");
                this.tbUserName.Focus();
                return false;
            }
            if (this.tbFileName.Text.Trim() == "")
            {
                this.ShowErrorMsg("请输入文件名！");
                this.tbFileName.Focus();
                return false;
            }
            if (this.tbFileName.Text.IndexOf("'") >= 0)
            {
                this.ShowErrorMsg("文件名中不能包含单引号！");
                this.tbFileName.Focus();
                return false;
            }
            // The file name must contain a ${DATE(...)} token. For "log${DATE(yyyyMMdd)}.txt",
            // iStartPos is 3, iEndPos is 18, and the substring from 10 of length 8 is "yyyyMMdd".
            int iStartPos = this.tbFileName.Text.IndexOf("${DATE(");
            int iEndPos = -1;
            if (iStartPos >= 0)
                iEndPos = this.tbFileName.Text.IndexOf(")}", iStartPos);
            if (iStartPos < 0 || iEndPos < 0)
            {
                this.ShowErrorMsg("文件名格式不正确！");
                this.tbFileName.Focus();
                return false;
            }
            string strDT = this.tbFileName.Text.Substring(iStartPos + 7, iEndPos - iStartPos - 7);
            try
            {
                // Formatting the current time with the extracted pattern rejects only what
                // DateTime.ToString itself refuses as a format.
                System.DateTime.Now.ToString(strDT);
            }
            catch
            {
                this.ShowErrorMsg("文件名格式不正确！");
                this.tbFileName.Focus();
                return false;
            }
            if (this.tbFilePath.Text.Trim() == "")
            {
                this.ShowErrorMsg("请输入文件路径！");
                this.tbFilePath.Focus();
                return false;
            }
            if (!reg.IsMatch(this.tbFilePath.Text.Trim())) {
                this.ShowErrorMsg("非法路径，路径请按 /usr/local/pellenex/fs_plan 的格式填写！");
                this.tbFilePath.Focus();
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Validation and saving both run in Save, which sets the dialog result only on success.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Save();
        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel, so closing here returns Cancel to a
        /// ShowDialog caller.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Validates, checks for a duplicate name on new tasks, copies every control into the
        /// entry, derives the schedule text and collect time, then calls SaveTask. The result
        /// message depends on whether the title contains "添加" or "修改", set by InitializeComponent
        /// and Init respectively.
        /// </summary>
        private void Save()
        {
            try
            {
                //1. 检查
                if (!this.CheckInput())
                    return;
                // An empty TaskID marks an entry not yet saved, and only then is the name checked;
                // CheckRepeat returning false is treated as a taken name.
                if (this.fileMonitorTaskEntry.TaskID == "")
                {
                    if (!this.fileMonitorTaskEntry.CheckRepeat(this.fileMonitorTaskEntry.GetTaskName(this.tbName.Text.Trim())))
                    {
                        this.ShowErrorMsg("任务名称重复，请更改！");
                        return;
                    }
                }
                //2. 保存
                this.fileMonitorTaskEntry.SetTaskName(this.tbName.Text.Trim());
                this.fileMonitorTaskEntry.StrRepeatPeriod = this.cbbPeriod.Text;
                this.fileMonitorTaskEntry.StrRepeatPeriodUnit = this.cbbPeriodUnit.Text;
                this.fileMonitorTaskEntry.StrFilePeriod = this.radioFileDate.SelectedIndex;
                this.fileMonitorTaskEntry.ServerIP = this.cboServerIP.SelectedItem.ToString();
                this.fileMonitorTaskEntry.StrAlarmDesc = this.tbAlarmDesc.Text.Trim();
                this.fileMonitorTaskEntry.StrFileName = this.tbFileName.Text.Trim();
                this.fileMonitorTaskEntry.StrFilePath = this.tbFilePath.Text.Trim();
                this.fileMonitorTaskEntry.FileServerIp = this.FileServerIp.Text;
                this.fileMonitorTaskEntry.StrPassword = this.tbPassWord.Text.Trim();
                this.fileMonitorTaskEntry.StrUserName = this.tbUserName.Text.Trim();
                this.fileMonitorTaskEntry.StrRepeatCount = this.tbRepeatCount.Text.Trim();
                this.fileMonitorTaskEntry.StrAlarmLevel = this.getAlarmLevel(this.cboAlarmLevel.Text);
                this.fileMonitorTaskEntry.CollectPort = this.tbPort.Text.Trim();
                this.fileMonitorTaskEntry.StrPeriod = this.cbPeroidUnit.Text;
                // The schedule text, e.g. "08:30" for "天", also feeds GetCollectTime, so its
                // layout and the parsing there must stay in step.
                string periodUnit = this.DataTimeToString(this.dtPeriod.Value, this.cbPeroidUnit.Text);
                this.fileMonitorTaskEntry.StrPeriodUnit = periodUnit;

                this.fileMonitorTaskEntry.StrCollectTime=this.GetCollectTime(periodUnit,this.cbPeroidUnit.Text);

                if (this.fileMonitorTaskEntry.SaveTask())
                {
                    if (this.Text.IndexOf("添加") >= 0)
                    {
                        ClsShowSuggestMessage.ShowAddMessage(this.strModelName, this.tbName.Text, true);
                    }
                    if (this.Text.IndexOf("修改") >= 0)
                    {
                        ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, this.tbName.Text, true);
                    }
                    // DialogResult OK is set only here, after SaveTask succeeds.
                    this.DialogResult = DialogResult.OK;
                    base.Close();
                }
                else
                {
                    if (this.Text.IndexOf("添加") >= 0)
                    {
                        ClsShowSuggestMessage.ShowAddMessage(this.strModelName, this.tbName.Text, false);
                    }
                    if (this.Text.IndexOf("修改") >= 0)
                    {
                        ClsShowSuggestMessage.ShowModifyMessage(this.strModelName, this.tbName.Text, false);
                    }

                }
            }
            catch (Exception exp)
            {
                // Any exception is shown and written to debug output. The dialog stays open.
                this.ShowErrorMsg(exp.Message);
                System.Diagnostics.Debug.Write(exp.ToString());
            }
        }


        /// <summary>
        /// Maps an alarm level name to its number 1 to 5; any other text gives 0.
        /// </summary>
        private int getAlarmLevel(string level)
        {
            switch (level)
            {
                case "严重告警":
                    return 1;
                case "主要告警":
                    return 2;
                case "次要告警":
                    return 3;
                case "提示告警":
                    return 4;
                case "不确定告警":
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Turns the schedule text into six space-separated fields in the order seconds, minutes,
        /// hours, day of month, month, day of week, with the first field always "0".
        /// </summary>
        private string GetCollectTime(string collectTime,string unit) {
            if (unit == "小时")
            {
                // Hourly: "07" parses to 7, giving "0 7 * * * ?".
                int time = int.Parse(collectTime);
                string result = "0 " + time + " * * * ?";
                return result;
            }
            else if (unit == "天") {
                // Daily: "08:30" splits at the colon into hour "08" and minute "30", giving "0 30
                // 08 * * ?".
                int pos = collectTime.IndexOf(":");
                string hour = collectTime.Remove(pos);
                string mimute = collectTime.Substring(pos + 1);
                string result = "0 " + mimute + " " + hour + " * * ?";
                return result;
            }
            else if (unit == "周")
            {
                // Weekly: "1 08:30" has its space at 1 and its colon at 4. Weekday index 1 plus 1
                // gives 2, the hour is the two characters after the space and the minute follows
                // the colon, giving "0 30 08 ? * 2". Only the first character is read as the
                // weekday, which covers indexes 0 to 6.
                int pos = collectTime.IndexOf(":");
                int pos2 = collectTime.IndexOf(" ");
                int aweek = int.Parse(collectTime.Substring(0, 1)) + 1;
                string week = aweek.ToString();
                string hour = collectTime.Substring(pos2 + 1, 2);
                string mimute = collectTime.Substring(pos + 1);
               
                string result = "0 " + mimute + " " + hour + " ? * " + week + "";
                return result;
            }
            else {
                // Any other unit is handled as monthly: "05 08:30" gives day 5 (int.Parse drops
                // the leading zero), hour "08" and minute "30", so "0 30 08 5 * ?".
                int pos = collectTime.IndexOf(":");
                int pos2 = collectTime.IndexOf(" ");
                int adate = int.Parse(collectTime.Substring(0, 2));
                string date = adate.ToString();
                string hour = collectTime.Substring(pos2 + 1, 2);
                string mimute = collectTime.Substring(pos + 1);
                
                string result = "0 " + mimute + " " + hour + " " + date + " * ?";
                return result;

            }
        }

        /// <summary>
        /// Formats dtPeriod for the chosen unit: "dd HH:mm" for month, "mm" for hour, "HH:mm" for
        /// day, and for week or minute the cbWeek index, a space and "HH:mm". For example, Monday
        /// at 08:30 gives "1 08:30".
        /// </summary>
        private string DataTimeToString(DateTime dateTime, string periodUnit)
        {
            FileWatchPeriodUnit punit = this.stringToFileWatchPeriodUnit(periodUnit);
            if (punit == FileWatchPeriodUnit.month)
                return dtPeriod.Value.ToString("dd HH:mm");
            else if (punit == FileWatchPeriodUnit.hour)
                return dtPeriod.Value.ToString("mm");
            else if (punit == FileWatchPeriodUnit.day)
                return dtPeriod.Value.ToString("HH:mm");
            else
                return cbWeek.SelectedIndex.ToString()+" "+dtPeriod.Value.ToString("HH:mm");
        }

        /// <summary>
        /// Unit categories that stringToFileWatchPeriodUnit derives from the combo texts.
        /// </summary>
        public enum FileWatchPeriodUnit
        {
            month,
            day,
            hour,
            minute,
            week
        }

        /// <summary>
        /// "月", "小时", "分钟" and "周" map to their own members, and any other text, "天" included, maps
        /// to day.
        /// </summary>
        public FileWatchPeriodUnit stringToFileWatchPeriodUnit(string punit)
        {
            if (punit.Equals("月"))
            {
                return FileWatchPeriodUnit.month;
            }
            if (punit.Equals("小时"))
            {
                return FileWatchPeriodUnit.hour;
            }
            if (punit.Equals("分钟"))
            {
                return FileWatchPeriodUnit.minute;
            }
            if (punit.Equals("周")){
                return FileWatchPeriodUnit.week;
            }

            return FileWatchPeriodUnit.day;
        }

        /// <summary>
        /// Exposes the TaskID of the entry the dialog edits.
        /// </summary>
        public string TaskSerial
        {
            get
            {
                return fileMonitorTaskEntry.TaskID;
            }
        }

        /// <summary>
        /// Adapts the picker to the chosen unit: month shows day and time, hour only minutes, day
        /// only time, and week shows cbWeek beside a narrower picker. In add mode it also fills
        /// tbFileName with a ${DATE(...)} template at the unit's granularity, replacing whatever
        /// was typed.
        /// </summary>
        private void cbPeroidUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            FileWatchPeriodUnit punit = this.stringToFileWatchPeriodUnit((string)this.cbPeroidUnit.SelectedItem);
            if (punit == FileWatchPeriodUnit.month)
            {
                this.cbWeek.Visible = false;
                dtPeriod.CustomFormat = "dd日HH:mm";
                dtPeriod.Location = new System.Drawing.Point(348, dtPeriod.Location.Y);
                dtPeriod.Width = 183;
                Console.WriteLine(dtPeriod.Value);
            }
            else if (punit == FileWatchPeriodUnit.hour)
            {
                this.cbWeek.Visible = false;
                dtPeriod.CustomFormat = "mm分钟";
                dtPeriod.Location = new System.Drawing.Point(348, dtPeriod.Location.Y);
                dtPeriod.Width = 183;
            }
            else if (punit == FileWatchPeriodUnit.day)
            {
                this.cbWeek.Visible = false;
                dtPeriod.CustomFormat = "HH:mm";
                dtPeriod.Location = new System.Drawing.Point(348, dtPeriod.Location.Y);
                dtPeriod.Width = 183;
            }
            else {
                this.cbWeek.Visible = true;
                // The week choice always restarts at index 0, "星期日".
                cbWeek.SelectedIndex = 0;
                dtPeriod.Location = new System.Drawing.Point(425, dtPeriod.Location.Y);
                dtPeriod.CustomFormat = "HH:mm";
                dtPeriod.Width = 100;
            }
            // Mono's picker takes a new CustomFormat without repainting, and its fields get their click areas when painted.
            dtPeriod.Invalidate();
            // Only the add form gets a template, and the edit form keeps the stored file name.
            if (this._formState == "add")
            {
                if (punit == FileWatchPeriodUnit.month)
                {
                    this.tbFileName.Text = "${DATE(yyyyMM)}";
                }
                else if (punit == FileWatchPeriodUnit.hour)
                {
                    this.tbFileName.Text = "${DATE(yyyyMMddHH)}";
                }
                else if (punit == FileWatchPeriodUnit.day)
                {
                    this.tbFileName.Text = "${DATE(yyyyMMdd)}";
                }
                else{
                    // Week uses the same daily template as "天".
                    this.tbFileName.Text = "${DATE(yyyyMMdd)}";
                }
              
            }
        }

        
    }
}

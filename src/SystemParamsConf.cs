/*
 * Loads run-environment settings into the dialog's tabs from four sources: the system_config
 * table, the AlarmSoundURL.xml file, the user's start-up menu row and the self_notify_setting row.
 * It then writes back what the user changed. Load fills every editor before it hooks change
 * events, so the initial fill neither enables Apply nor queues controls. After that, each edit
 * appends its control to mCtrlList and sets the dirty flags. UpdateData, called from Apply or OK,
 * validates the queued controls and sends each one, by its numeric Tag, either to a system_config
 * row or to the XML file. It then saves the start-up menu choice and the notification settings.
 * Tags tie editors to param_id values, and the negative tags -1..-4 mark the four alarm-sound
 * paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using ObvarelCommonSupport;
using System.Configuration;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils.Paint;
using ComboBoxItem = ObvarelCommonSupport.ComboBoxItem;

namespace LorviRo
{
    public partial class SystemParamsConf : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Callback shape for the idle-lock timer; UpdateData passes the integer shown in
        /// seUIAutoLock (Tag 4) after checking it is at most 1440.
        /// </summary>
        public delegate void reNewSystemLockingTimer(int interval);
        /// <summary>
        /// Static, so a handler attached elsewhere stays attached across every instance of this
        /// dialog; with no handler attached, UpdateData skips both the 1440 check and the
        /// notification for Tag 4.
        /// </summary>
        public static event reNewSystemLockingTimer reNewSystemLockingTimerIndication;

        /// <summary>
        /// param_id of the current user's DEFAULT_DISPLAY row in system_config, or -1 when none
        /// exists; UpdateData uses -1 to choose an insert over an update and resets the value after
        /// each save.
        /// </summary>
        private int mParamDefDisplayIdx = -1;
        /// <summary>
        /// Set once the user clicks a start-up menu state image; only then does UpdateData touch
        /// the DEFAULT_DISPLAY row.
        /// </summary>
        private bool mParamDefDisplayFlag = false;
        /// <summary>
        /// Set by every tracked edit, not only those on the notification tab; when true, UpdateData
        /// rewrites the self_notify_setting row.
        /// </summary>
        bool tipInfoFlag = false;
        /// <summary>
        /// Records that an Apply succeeded, so OK can still report success after Apply has disabled
        /// itself.
        /// </summary>
        bool sbApplyisClick = false;

        /// <summary>
        /// Both the shared parameters and the per-user DEFAULT_DISPLAY rows live in this one table,
        /// keyed by param_id.
        /// </summary>
        private const string TABLENAME = "system_config";
        /// <summary>
        /// 需验证的文本框列表
        /// </summary>
        private List< Control> mCtrlList;
        /// <summary>
        /// 保存系统运行参数列表
        /// </summary>
        private DataTable mSysParamsList;
        /// <summary>
        /// 临时保存当前选中的默认启动菜单节点
        /// </summary>
        private TreeListNode mTempTreeNode;
        /// <summary>
        /// Any non-empty value hides the flow and Syslog storage groups on Load; it must be set
        /// before the form loads, because Load calls Equals on it and a null value ends in the
        /// error path that closes the form.
        /// </summary>
        private string model;
        /// <summary>
        /// Created once in the constructor and handed to ClsCommonFun.ShowToolTip when the alarm
        /// item list is clicked.
        /// </summary>
        private Graphics g;

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        /// <summary>
        /// 数据库代理
        /// </summary>
        IDBAgent _dbAgent;
        /// <summary>
        /// Created lazily on first use and then reused, so the queries, updates and the
        /// notification transaction below all go through one agent instance.
        /// </summary>
        private IDBAgent DBAgent
        {
            get
            {
                if (_dbAgent == null)
                    _dbAgent = ClsDBAccess.CreateDBAgent();
                return _dbAgent;
            }

        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public SystemParamsConf()
        {
            // The Graphics object is taken only after the designer controls are built, and it is
            // kept for the form's whole lifetime.
            InitializeComponent();
            g = this.CreateGraphics();
        }        

        /// <summary>
        /// 窗口加载事件
        /// </summary>
        private void SystemParamsConf_Load(object sender, EventArgs e)
        {
            // Order matters: all four fill steps assign editor values before
            // BindControlStatusChangedEvent hooks the change events, so loading neither enables
            // Apply nor queues controls. InitNormal also creates mCtrlList, which
            // ControlStatusChanged needs. Any exception from these steps is shown in a message box
            // and the dialog closes.
            try
            {
                InitNormal();       // 初始化基本参数
                InitDefaultDisplayTree();   // 初始化默认显示界面树
                InitAlarmSound();   // 获取告警声音配置
                ShowCurrSetting();     //得到系统提示信息配置

                BindControlStatusChangedEvent(this);

                // When Model is non-empty, the operation-log group moves to (6, 109), the spot the
                // hidden flow group occupied, closing the gap.
                if (!Model.Equals(""))
                {
                    this.groupBox8.Visible = false;
                    this.groupBox5.Visible = false;
                    this.groupBox9.Location = new Point(6, 109);
                }

                ClsCommonFun.InitIcon(this);
                lblCommentate.Text = "选中或取消选中单选按钮，可以设置或取消系统默认启动界面。";
            }
            catch (Exception ex)
            {
                ObvarelMessageBox.Show(ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// 初始化基本参数
        /// </summary>
        private void InitNormal()
        {
            // DEFAULT_DISPLAY rows are per user and are read by InitDefaultDisplayTree instead; a
            // query failure is replaced by a generic message for Load to show.
            try
            {
                // 获取系统参数表及对应值列表
                string strSql = string.Format(@"select param_id,param_name,param_value from {0} 
                                                        where param_name!='{1}'"
                    , TABLENAME
                    , "DEFAULT_DISPLAY"
                    );
                mSysParamsList = this.DBAgent.ExeQuery(strSql);
            }
            catch
            {
                throw new Exception("从数据库中获取系统参数信息失败！");
            }

            // Starts an empty change queue; BindNormal then copies each matching value into its
            // control while no change handlers are attached yet.
            mCtrlList = new List<Control>();
            BindNormal(this);
                        
        }

        /// <summary>
        /// Reads the four sound-file paths from AlarmSoundURL.xml, e.g. the text of /url/minor goes
        /// to teL3File. A missing file, or a missing node for which SelectSingleNode returns null,
        /// surfaces as the generic read error; otherwise the method returns true.
        /// </summary>
        private bool InitAlarmSound()
        {
            // 根目录
            string strPath = Assembly.GetExecutingAssembly().Location;
            // Keeps the assembly path up to and including its last backslash, so C:\app\x.dll
            // becomes C:\app\AlarmSoundURL.xml.
            string strFile = strPath.Substring(0, strPath.LastIndexOf('\\') + 1) + "AlarmSoundURL.xml";
            // 加载配置文件
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
            try
            {
                xDoc.Load(strFile);
                teL1File.EditValue = xDoc.SelectSingleNode("/url/critical").InnerText.Trim();
                teL2File.EditValue = xDoc.SelectSingleNode("/url/major").InnerText.Trim();
                teL3File.EditValue = xDoc.SelectSingleNode("/url/minor").InnerText.Trim();
                teL4File.EditValue = xDoc.SelectSingleNode("/url/warning").InnerText.Trim();
            }
            catch
            {
                throw new Exception("读取告警声音配置文件失败！");
            }
            return true;
        }

        /// <summary>
        /// Loads the single notification row, or null when the table is empty, and pushes it into
        /// the notification tab's controls.
        /// </summary>
        private void ShowCurrSetting()
        {
            NotifySetting setTask;
            GetNotifySetting(out setTask); //得到任务栏和悬浮窗的配置
            ShowTaskbarNotifySetting(setTask);
        }

        /// <summary>
        /// Adds one root node per function under the current system code that allows default
        /// display; col2 holds the node's CheckState and Tag holds its funid.
        /// </summary>
        private void InitDefaultDisplayTree()
        {
            string strSql = "";
            // The left join gives a non-empty param_id only to a function whose funid equals this
            // user's DEFAULT_DISPLAY param_funid, so only that node comes back checked.
            strSql = string.Format(@"select funid,chmenuname,param_id
                                            from 
                                            (select funid,chmenuname from dic_fundictionary
                                            where funid like '{0}%' and allowdefaultdisplay=1 ) t1
                                            left join {1} t2
                                            on t1.funid=t2.param_funid and t2.param_name='{2}'  and param_user='{3}' 
                                            order by funid"
                , ClsCommonVar.SystemCode
                , TABLENAME
                , "DEFAULT_DISPLAY"
                , ClsCommonVar.GlobalCurrentUser
            );
            DataTable dt = null;
            try
            {
                dt = this.DBAgent.ExeQuery(strSql);
            }
            catch
            {
                throw new Exception("从数据库中获取系统参数信息失败！");
            }

            // Unbound loading batches the node appends; EndUnboundLoad at the end of the method
            // finishes the batch.
            tlFuncList.BeginUnboundLoad();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TreeListNode node;
                // An empty param_id means no saved choice for this function, so the node starts
                // unchecked.
                if (dt.Rows[i]["param_id"].ToString() == "")
                {
                    node = tlFuncList.AppendNode(new object[] { dt.Rows[i]["chmenuname"], CheckState.Unchecked }, null);
                }
                else
                {
                    node = tlFuncList.AppendNode(new object[] { dt.Rows[i]["chmenuname"], CheckState.Checked }, null);
                    mTempTreeNode = node;
                    // The checked node becomes mTempTreeNode, the node tlFuncList_MouseDown and
                    // UpdateData treat as the current choice; if several rows matched, both it and
                    // the id come from the last one.
                    mParamDefDisplayIdx = Convert.ToInt32(dt.Rows[i]["param_id"]);
                }
                node.Tag = dt.Rows[i]["funid"];
            }

            // 如果没有勾选菜单项，应该查找下是否已经存在默认启动界面配置--需要插入还是修改
            if (mParamDefDisplayIdx == -1)
            {
                // A DEFAULT_DISPLAY row may exist whose param_funid matches none of the listed
                // functions; its id is kept anyway, so a later save updates that row instead of
                // inserting a second one.
                strSql = string.Format("select param_id from {0} where param_name='{1}' and param_user='{2}'"
                    , TABLENAME, "DEFAULT_DISPLAY", ClsCommonVar.GlobalCurrentUser
                    );
                DataTable tempDt = null;
                try
                {
                    tempDt = this.DBAgent.ExeQuery(strSql);
                    if (tempDt != null && tempDt.Rows.Count > 0)
                    {
                        mParamDefDisplayIdx = Convert.ToInt32(tempDt.Rows[0]["param_id"]);
                    }
                }
                catch
                {
                    throw new Exception("从数据库中获取系统参数信息失败！");
                }
            }
            tlFuncList.EndUnboundLoad();
        }

        /// <summary>
        /// 注册状态改变事件
        /// </summary>
        private void BindControlStatusChangedEvent(Control pCtrl)
        {
            // Walks the control tree depth-first; editors get a handler and are not searched
            // further, while tab pages, group boxes and other containers are searched recursively.
            if (pCtrl == null)
            {
                return;
            }

            foreach (Control ctrl in pCtrl.Controls)
            {
                // Text and spin editors report through TextChanged, so each text change queues the
                // control once. The alarm item list is hooked through Click and is never queued,
                // because SaveNotifySetting saves its checks as a whole.
                if (ctrl is TextEdit || ctrl is SpinEdit)
                {
                    ctrl.TextChanged += new System.EventHandler(ControlStatusChanged);
                }
                else if (ctrl is CheckEdit)
                {
                    (ctrl as CheckEdit).CheckedChanged += new System.EventHandler(ControlStatusChanged);
                }
                else if (ctrl is CheckedListBoxControl)
                {
                    (ctrl as CheckedListBoxControl).Click += new System.EventHandler(ControlCheckOnClick);
                }
                else
                {
                    // Everything else is searched as a container, including the radio group, so
                    // switching alarm mode alone does not enable Apply. The tree list's changes
                    // are tracked by tlFuncList_MouseDown instead.
                    BindControlStatusChangedEvent(ctrl);
                }
            }
        }

        /// <summary>
        /// 绑定
        /// </summary>
        private void BindNormal(Control pCtrl)
        {
            // Copies values from mSysParamsList into controls whose Tag is a run of digits,
            // matching Tag to param_id; negative tags such as -3 fail the pattern, leaving the
            // sound paths to InitAlarmSound.
            if (pCtrl == null)
            {
                return;
            }

            int iTag = 0;
            foreach (Control ctrl in pCtrl.Controls)
            {
                // 绑定信息
                if (ctrl.Tag != null && Regex.IsMatch(ctrl.Tag.ToString(), @"^\d+$"))
                {
                    iTag = Convert.ToInt32(ctrl.Tag);
                    // A tag with zero matching rows, or with more than one, leaves the control at
                    // its designer value and falls through to the recursive call.
                    DataRow[] rows = mSysParamsList.Select("param_id=" + iTag);
                    if (rows.Length == 1)
                    {
                        // PARAM_VALUE is read in upper case although the query selects
                        // param_value; DataRow name lookup falls back to a case-insensitive match.
                        // Check boxes treat 1 as checked and anything else as unchecked.
                        if (ctrl is TextEdit || ctrl is SpinEdit)
                        {
                            (ctrl as TextEdit).EditValue = rows[0]["PARAM_VALUE"].ToString();
                            continue;
                        }
                        else if (ctrl is CheckEdit)
                        {
                            (ctrl as CheckEdit).Checked = (rows[0]["PARAM_VALUE"].ToString() == "1" ? true : false);
                            continue;
                        }
                    }
                }

                // 绑定节点
                BindNormal(ctrl);
            }
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        private bool UpdateData()
        {
            // Returns false and writes nothing if any queued control fails VerifyInput. Otherwise
            // it writes the queued controls one by one, and a failed write stops the loop with
            // earlier writes left in place, since no transaction spans them.
            int iTag = 0;
            string strSql = "";
            string strVal = "";
            string strMessage = "";
            // 1. 验证数据
            foreach (Control ctrl in mCtrlList)
            {
                // Every queued control is checked before the first write, so one bad field blocks
                // all changes, e.g. a port of 70000 also holds back a valid mail address.
                strMessage = VerifyInput(ctrl);
                if (strMessage != "")
                {
                    ObvarelMessageBox.Show(strMessage, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            

            // 2. 取数据
            bool bResult = true;
            // mCtrlList can hold the same control many times, once per change event, and is not
            // emptied after a save, so each entry writes its control's current value again.
            foreach (Control ctrl in mCtrlList)
            {
                // Each tracked editor on this form carries a Tag such as 5 or -3, so this yields
                // either a param_id or a negated sound level.
                iTag = Convert.ToInt32(ctrl.Tag);

                if (ctrl is TextEdit || ctrl is SpinEdit)
                {
                    if ((ctrl as TextEdit).EditValue != null)
                    {
                        strVal = (ctrl as TextEdit).EditValue.ToString();
                    }
                }
                else if (ctrl is CheckEdit)
                {
                    strVal = (ctrl as CheckEdit).Checked ? "1" : "0";
                }

                // Tag 4 is the idle-lock value, checked against 1440 (one day in minutes), e.g.
                // 1441 aborts the save while 1440 goes to the timer at once, before this same
                // value is written to system_config below.
                if (iTag == 4)
                {
                    if (reNewSystemLockingTimerIndication != null)
                    {
                        if (int.Parse(ctrl.Text) > 1440)
                        {
                            ObvarelMessageBox.Show("锁定系统时间应小于1天，请重新设置！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bResult = false;
                            break;
                        }
                        reNewSystemLockingTimerIndication(int.Parse(ctrl.Text));
                    }
                }

                // 3. 数据入库
                if (iTag >= -4 && iTag <= -1)
                {
                    // 告警声音保存到本地配置
                    bResult = UpdateLocalConfig(ctrl, iTag);

                    // A failed sound-file write stops the loop; WriteAlarmSoundXml has already
                    // shown its own message.
                    if (!bResult) break;
                }
                else
                {
                    // 参数保存到数据库
                    strSql = string.Format("update {0} set param_value='{1}' where param_id={2}"
                        , TABLENAME, strVal.Replace("'", "''"), iTag);
                    // Each parameter is its own statement, with single quotes doubled in the
                    // value. A database error stops the loop, yet the start-up menu and
                    // notification steps below still run, with bResult already false.
                    try
                    {
                        this.DBAgent.ExeNonQuery(strSql);
                    }
                    catch (Exception ex)
                    {
                        ObvarelMessageBox.Show("向数据库更新系统参数信息失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bResult = false;
                        break;
                    }

                    // 告警前转的邮件服务器地址
                    if (iTag == 8 && strVal.ToString() != "")
                    {
                        strSql = string.Format("update {0} set param_value='{1}' where param_id=9"
                            , TABLENAME, strVal.Substring(0, strVal.IndexOf('@')).Replace("'", "''"));
                        try
                        {
                            this.DBAgent.ExeNonQuery(strSql);
                        }
                        catch (Exception ex)
                        {
                            ObvarelMessageBox.Show("向数据库更新系统参数信息失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bResult = false;
                            break;
                        }
                    }
                }
            }
            // 默认启动界面
            if (mParamDefDisplayFlag)
            {
                // 勾选了启动界面则保存
                if ((CheckState)mTempTreeNode[col2] == CheckState.Checked)
                {
                    // 插入启动界面配置
                    if (mParamDefDisplayIdx == -1)
                    {
                        // The new row's param_id is one above the largest in the whole table,
                        // computed inside the insert, and the row stores the chosen node's funid
                        // as param_funid.
                        strSql = string.Format(@"insert into {0}(param_id,param_name,param_type,
                                                        param_unit,param_module,param_desc,param_user,param_funid) 
                                                        select max(param_id)+1,'{1}',2,7,4,'指定系统打开时默认启动的界面',
                                                        '{2}','{3}' from {4} "
                        , TABLENAME, "DEFAULT_DISPLAY", ClsCommonVar.GlobalCurrentUser, mTempTreeNode.Tag.ToString(), TABLENAME
                        );
                    }
                    else
                    {
                        // Points the user's existing row at the newly chosen function.
                        strSql = string.Format("update {0} set param_funid='{1}' where param_id={2}"
                        , TABLENAME, mTempTreeNode.Tag.ToString(), mParamDefDisplayIdx
                    );
                    }


                }
                else  // 如果取消选择
                {
                    // Unchecking leaves mTempTreeNode on the now-unchecked node, which leads here
                    // to remove the user's row by its known id.
                    strSql = string.Format("delete from {0} where param_id={1}"
                        , TABLENAME, mParamDefDisplayIdx);
                }
                // If the statement throws, the id bookkeeping below is skipped, so
                // mParamDefDisplayIdx keeps its previous value.
                try
                {
                    this.DBAgent.ExeNonQuery(strSql);
                    // The next save updates or deletes the row this one left: an inserted row has
                    // the largest param_id, and a deleted one leaves none.
                    if ((CheckState)mTempTreeNode[col2] != CheckState.Checked)
                        mParamDefDisplayIdx = -1;
                    else if (mParamDefDisplayIdx == -1)
                        mParamDefDisplayIdx = Convert.ToInt32(this.DBAgent.ExeQuery("select max(param_id) from " + TABLENAME).Rows[0][0]);
                }
                catch (Exception ex)
                {
                    ObvarelMessageBox.Show("向数据库更新系统参数信息失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bResult = false;
                }
            }

            // Any tracked change sets this flag, so the notification row is rewritten even when
            // only other tabs were edited. A failure above still makes the save fail.
            if (tipInfoFlag)
            {
                NotifySetting taskNotifySetting = ControlToTaskNotifySetting();
                // SaveNotifySetting is called before bResult is tested, so the notification row is
                // still saved after an earlier step failed.
                bResult = SaveNotifySetting(taskNotifySetting) && bResult;
            }
            // True only when every attempted step succeeded; callers disable Apply or close the
            // form only on true.
            return bResult;
        }

        /// <summary>
        /// Tags -1..-4 map to levels 1..4 by absolute value, e.g. -3 writes /url/minor; other tags
        /// return true without touching the file.
        /// </summary>
        private bool UpdateLocalConfig(Control pCtrl, int pTag)
        {
            bool bResult = true;
            if (pTag <= -1 && pTag >= -4)
            {
                bResult = WriteAlarmSoundXml(Math.Abs(pTag), (pCtrl as TextEdit).EditValue.ToString());
            }
            return bResult;
        }

        /// <summary>
        /// Rewrites one node of AlarmSoundURL.xml and the matching ClsCommonVar sound path, then
        /// saves the whole file. Any error, including a missing node, shows a message and returns
        /// false.
        /// </summary>
        private bool WriteAlarmSoundXml(int pLevel, string pVal)
        {
            XmlTextWriter xmlToWrite = null;
            try
            {
                // 根目录
                string strPath = Assembly.GetExecutingAssembly().Location;
                string strFile = strPath.Substring(0, strPath.LastIndexOf('\\') + 1) + "AlarmSoundURL.xml";
                // 加载配置文件
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;

                xDoc.Load(strFile);
                XmlNode node;
                // A level outside 1..4 changes no node, but the file is still loaded and saved
                // unchanged.
                switch (pLevel)
                {
                    case 1:
                        node = xDoc.SelectSingleNode("/url/critical");
                        node.InnerText=pVal;
                        // Each case sets the in-memory path before Save, so if saving fails the
                        // running program already has the new path while the XML keeps the old
                        // one.
                        ClsCommonVar.AlarmLevel_1_SoundFile=pVal;
                        break;
                    case 2:
                        node = xDoc.SelectSingleNode("/url/major");
                        node.InnerText=pVal;
                        ClsCommonVar.AlarmLevel_2_SoundFile=pVal;
                        break;
                    case 3:
                        node = xDoc.SelectSingleNode("/url/minor");
                        node.InnerText=pVal;
                        ClsCommonVar.AlarmLevel_3_SoundFile=pVal;
                        break;
                    case 4:
                        node = xDoc.SelectSingleNode("/url/warning");
                        node.InnerText=pVal;
                        ClsCommonVar.AlarmLevel_4_SoundFile=pVal;
                        break;
                }
                xDoc.Save(strFile);
            }
            catch (Exception ex)
            {
                ObvarelMessageBox.Show("更新告警声音配置文件失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                if (xmlToWrite != null)
                {
                    xmlToWrite.Close();
                }
            }
            return true;
        }

        /// <summary>
        /// Returns an empty string when the control passes, otherwise the warning to show. Check
        /// boxes, spin editors and empty values always pass, so clearing a text field is never
        /// rejected here.
        /// </summary>
        private string VerifyInput(Control pCtrl)
        {
            string resid = pCtrl.Tag.ToString();
            string strMessage = "";
            Regex reg;
            TextEdit te = pCtrl as TextEdit;

            if (te == null || te.EditValue == null || te.EditValue.ToString()=="")
            {
                return strMessage;
            }
            switch (resid)
            {
                // The server must start with smtp. or SMTP., followed by dotted labels and a 2-4
                // letter or 1-3 digit ending. For example, smtp.host.cn passes, while mail.host.cn
                // fails unless MetarnetRegex.IsIPv4 accepts the text.
                case "5":
                    reg = new Regex(@"^(smtp|SMTP)\.((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
                    if (!(reg.IsMatch(te.EditValue.ToString()) || MetarnetRegex.IsIPv4(te.EditValue.ToString())))
                    {
                        strMessage = "请输入合法的告警前转邮件服务器！";
                    }
                    break;
                // The port must be 1-5 digits and then lie in 1..65535, e.g. 0 and 70000 both
                // fail.
                case "6":
                    reg = new Regex("^\\d{1,5}$");
                    if (!reg.IsMatch(te.EditValue.ToString()))
                    {
                        strMessage = "请输入合法的告警前转邮件服务器端口！";
                    }
                    else
                    {
                        int port = Convert.ToInt32(te.EditValue);
                        if (port == 0 || port > 65535)
                        {
                            strMessage = "请输入合法的告警前转邮件服务器端口！";
                        }
                    }
                    break;
                case "8":
                    // Requires user@domain, with an optional bracketed numeric domain; UpdateData
                    // relies on the @ this guarantees.
                    reg = new Regex(@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
                    if (!reg.IsMatch(te.EditValue.ToString()))
                    {
                        strMessage = "请输入合法的告警前转邮件地址！";
                    }
                    break;
                case "9":
                    reg = new Regex("^\\w+$");
                    if (!reg.IsMatch(te.EditValue.ToString()))
                    {
                        strMessage = "请输入合法的告警前转邮件账户名称！";
                    }
                    break;
                // The password may contain only word characters, so one holding a symbol such as !
                // is refused.
                case "10":
                    reg = new Regex("^\\w+$");
                    if (!reg.IsMatch(te.EditValue.ToString()))
                    {
                        strMessage = "请输入合法的告警前转邮件账户密码！";
                    }
                    break;
                // The phone number must be digits only, e.g. +8612 fails because of the plus sign.
                case "11":
                    reg = new Regex("^\\d+$");
                    if (!reg.IsMatch(te.EditValue.ToString()))
                    {
                        strMessage = "请输入合法的告警前转发送方电话号码！";
                    }
                    break;
                default:
                    break;
            }
            return strMessage;
        }

        /// <summary>
        /// 监听控件状态是否发生变化
        /// </summary>
        private void ControlStatusChanged(object sender, EventArgs e)
        {
            // Runs for every text or check change after Load. It enables Apply, marks the
            // notification row for rewriting and queues the sender for validation and saving.
            sbApply.Enabled = true;
            tipInfoFlag = true;
            Control ctrl = sender as Control;
            if (ctrl != null)
            {
                mCtrlList.Add(ctrl);
            }
        }

        /// <summary>
        /// The alarm item list only needs the flags, because ControlToTaskNotifySetting reads all
        /// its checked items at save time.
        /// </summary>
        private void ControlCheckOnClick(object sender, EventArgs e)
        {
            sbApply.Enabled = true;
            tipInfoFlag = true;
        }

        /// <summary>
        /// 按钮事件应用
        /// </summary>
        private void sbApply_Click(object sender, EventArgs e)
        {            
            // On failure Apply stays enabled and the queue is kept, so the user can correct the
            // input and retry.
            bool bResult = this.UpdateData();
            if (bResult)
            {
                sbApplyisClick = true;
                this.sbApply.Enabled = false;
            }
        }

        /// <summary>
        /// An enabled Apply means unsaved changes, so OK saves and closes only on success, keeping
        /// the dialog open after a failed save. With nothing pending, it reports success only if an
        /// earlier Apply saved something.
        /// </summary>
        private void sbOK_Click(object sender, EventArgs e)
        {
            if (sbApply.Enabled)
            {
                bool bResult = this.UpdateData();
                if (bResult)
                {
                    ObvarelMessageBox.Show("系统运行参数设置成功！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
            else
            {
                if (sbApplyisClick)
                {
                    ObvarelMessageBox.Show("系统运行参数设置成功！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }                
                this.Close();
            }     
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void sbCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; anything Apply already saved stays in the database and the
            // XML file.
            this.Close();
        }

        /// <summary>
        /// Shared by the four &gt;&gt; buttons; the sender's Name picks which path box receives the
        /// chosen .wav path.
        /// </summary>
        private void sbFile_Click(object sender, EventArgs e)
        {
            string strFile = "";
            DialogResult dr = cOpenFile.ShowDialog();
            if (dr == DialogResult.OK)
            {
                strFile = cOpenFile.FileName;
                // Setting EditValue raises TextChanged, so the disabled path box is queued and
                // saved like a typed edit.
                string name = (sender as SimpleButton).Name;
                switch (name)
                {
                    case "sbL1File":
                        teL1File.EditValue = strFile;
                        break;
                    case "sbL2File":
                        teL2File.EditValue = strFile;
                        break;
                    case "sbL3File":
                        teL3File.EditValue = strFile;
                        break;
                    case "sbL4File":
                        teL4File.EditValue = strFile;
                        break;
                }
            }
        }

        /// <summary>
        /// 单选树只能有一个节被选中，节点对应的菜单资源ID，
        /// 保存到表system_config的param_name='DEFAULT_DISPLAY',param_type=2,
        /// param_value=菜单资源ID,param_user=登录用户名
        /// 【非必须选择，如果没有勾选菜单项，则默认进入系统默认界面】
        /// </summary>
        private void tlFuncList_MouseDown(object sender, MouseEventArgs e)
        {
            // The columns are not editable, so a left click on a node's state image is how the
            // user changes the start-up choice.
            if (e.Button == MouseButtons.Left)
            {
                TreeListHitInfo hit = tlFuncList.CalcHitInfo(new Point(e.X, e.Y));
                if (hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage)
                {
                    CheckState state = (CheckState)hit.Node[col2];
                    sbApply.Enabled = true;
                    mParamDefDisplayFlag = true;
                    // Indeterminate counts as unchecked, so one click on it checks the node.
                    if (state == CheckState.Indeterminate || state == CheckState.Unchecked)
                    {
                        state = CheckState.Checked;
                    }
                    else
                    {
                        state = CheckState.Unchecked;
                    }
                    tlFuncList.FocusedNode = hit.Node;
                    tlFuncList.BeginUpdate();
                    hit.Node[col2] = state;
                    // Keeps a single checked node: checking a different node unchecks the previous
                    // mTempTreeNode and replaces it. Unchecking leaves mTempTreeNode on that node,
                    // which UpdateData turns into a delete.
                    if (state == CheckState.Checked && tlFuncList.FocusedNode != mTempTreeNode)
                    {
                        if (mTempTreeNode != null)
                        {
                            mTempTreeNode[col2] = CheckState.Unchecked;
                        }
                        mTempTreeNode = tlFuncList.FocusedNode;
                    }
                    tlFuncList.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Picks each node's state image from col2: Unchecked uses image 0, Checked image 1 and
        /// anything else image 2.
        /// </summary>
        private void tlFuncList_GetStateImage(object sender, DevExpress.XtraTreeList.GetStateImageEventArgs e)
        {
            CheckState state = (CheckState)e.Node[col2];
            if (state == CheckState.Unchecked)
            {
                e.NodeImageIndex = 0;
            }
            else if (state == CheckState.Checked)
            {
                e.NodeImageIndex = 1;
            }
            else
            {
                e.NodeImageIndex = 2;
            }
        }
        //===========================================任务栏提示信息设置
        /// <summary>
        /// 切换告警设置方式
        /// </summary>
        private void radioGroup2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 lists alarm levels and any other index lists alarm causes; rebuilding the
            // list drops every current check.
            if (radioGroup2.SelectedIndex == 1)
            {
                InitCkListAlarmLevel(chkListTaskAlarmSettingItems);
            }
            else
            {
                InitCkListAlarmCause(chkListTaskAlarmSettingItems);
            }
        }

        /// <summary>
        /// Fills the list from ShareData.Instance.DtAlarmLevel, one item per row, showing the name
        /// and keeping the id as ComboBoxItem.Value for saving.
        /// </summary>
        private void InitCkListAlarmLevel(CheckedListBoxControl ckList)
        {
            try
            {
                ckList.BeginUpdate();
                ckList.Items.Clear();
                DataTable dt = ShareData.Instance.DtAlarmLevel;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Text = dt.Rows[i]["name"].ToString();
                    item.Value = dt.Rows[i]["id"].ToString();
                    ckList.Items.Add(new CheckedListBoxItem(item));
                }
                ckList.EndUpdate();
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, so a failure can leave the list partly
                // filled with no message.
                Console.Write(ex.ToString());
            }
        }

        /// <summary>
        /// Works like InitCkListAlarmLevel but reads DtAlarmCause and prefixes each name with its
        /// resid's tree label when one exists, e.g. label Port and name LinkDown give
        /// Port_LinkDown.
        /// </summary>
        private void InitCkListAlarmCause(CheckedListBoxControl ckList)
        {
            ckList.Items.Clear();
            DataTable dt = ShareData.Instance.DtAlarmCause;
            Dictionary<string, string> dic = getNamebyResid();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ComboBoxItem item = new ComboBoxItem();
                if (dic.ContainsKey(dt.Rows[i]["resid"].ToString()))
                {
                    item.Text = dic[dt.Rows[i]["resid"].ToString()] + "_" + dt.Rows[i]["name"].ToString();
                }
                else
                {
                    item.Text = dt.Rows[i]["name"].ToString();
                }
                item.Value = dt.Rows[i]["id"].ToString();
                ckList.Items.Add(new CheckedListBoxItem(item));
            }
        }

        /// <summary>
        /// Maps noderesid to nodelabel for the tree named by the SystemCode app setting plus
        /// _alarm_tree; the first label seen for a resid is kept and later duplicates are skipped.
        /// </summary>
        private Dictionary<string, string> getNamebyResid()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string systemCode = ConfigurationManager.AppSettings["SystemCode"];
            string trID = systemCode + "_alarm_tree";

            string sql = " select t1.nodelabel,t1.noderesid from dic_resrelation t1 where  t1.treeid='" + trID + "' order by noderesid ";
            // Uses a new agent rather than DBAgent; the upper-case column names below resolve
            // through DataRow's case-insensitive fallback.
            DataTable dt = ClsDBAccess.CreateDBAgent().ExeQuery(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (!dic.ContainsKey(dr["NODERESID"].ToString()))
                    {
                        dic.Add(dr["NODERESID"].ToString(), dr["NODELABEL"].ToString());
                    }
                }
                dt.Clear();
            }
            return dic;
        }

        /// <summary>
        /// 得到任务栏和悬浮窗参数配置
        /// </summary>
        public void GetNotifySetting(out NotifySetting taskSetting)
        {
            // Only the first row of self_notify_setting is used; an empty table yields null, which
            // ShowTaskbarNotifySetting turns into defaults.
            taskSetting = null;
            string sql = "select notify_setting_type,topo_autof_start,topo_autof_stop,topo_autof_state,self_proc_state,alarm_setting_type,alarm_setting_item from self_notify_setting";
            DataTable dt = DBAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                taskSetting = RowToNotifySetting(dt.Rows[0]);
            }
            else
            {
                taskSetting = null;
            }
        }
        /// <summary>
        ///显示任务栏参数配置
        /// </summary>
        /// <param name="setting"></param>
        public void ShowTaskbarNotifySetting(NotifySetting setting)
        {
            // With no stored row, the tab defaults to listing alarm levels with every box
            // unchecked.
            if (setting == null)
            {
                radioGroup2.SelectedIndex = 1;
                chkBoxTaskSelfProcState.Checked = false;
                chkBoxTaskTopoFStart.Checked = false;
                chkBoxTaskTopoFState.Checked = false;
                chkBoxTaskTopoFStop.Checked = false;
                rbTaskAlarm_CheckedChanged(null, null);
            }
            else
            {
                if (setting.AlarmSettingType == AlarmNotifySettingType.AlarmLevel)
                {
                    this.radioGroup2.SelectedIndex = 1;
                }
                else
                {
                    this.radioGroup2.SelectedIndex = 0;
                }
                // Setting SelectedIndex raises radioGroup2_SelectedIndexChanged only when the
                // index actually changes, so this explicit rebuild makes the list match the mode
                // either way.
                rbTaskAlarm_CheckedChanged(null, null);
                // An item is checked when its Value equals any stored id, e.g. stored ids 1 and 3
                // check those two items; stored ids with no matching item are ignored.
                for (int i = 0; i < chkListTaskAlarmSettingItems.Items.Count; i++)
                {
                    chkListTaskAlarmSettingItems.SetItemChecked(i, false);
                    for (int j = 0; j < setting.AlarmList.Count; j++)
                    {
                        ComboBoxItem item = (chkListTaskAlarmSettingItems.Items[i].Value) as ComboBoxItem;
                        if (setting.AlarmList[j].ToString() == item.Value)
                        {
                            chkListTaskAlarmSettingItems.SetItemChecked(i, true);
                        }
                    }
                }
                this.chkBoxTaskSelfProcState.Checked = setting.ShowSelfProcessState;
                this.chkBoxTaskTopoFStart.Checked = setting.ShowTopoAutuFindStart;
                this.chkBoxTaskTopoFState.Checked = setting.ShowTopoAutuFindState;
                this.chkBoxTaskTopoFStop.Checked = setting.ShowTopoAutuFindStop;
            }
        }
        /// <summary>
        /// 返回参数配置对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private NotifySetting RowToNotifySetting(DataRow row)
        {
            // Only the exact text Y turns a flag on; N, an empty value or anything else reads as
            // off.
            NotifySetting setting = new NotifySetting();
            #region 设置拓扑自动发现
            if (row["topo_autof_start"].ToString() == "Y")
            {
                setting.ShowTopoAutuFindStart = true;
            }
            else
            {
                setting.ShowTopoAutuFindStart = false;
            }
            if (row["topo_autof_stop"].ToString() == "Y")
            {
                setting.ShowTopoAutuFindStop = true;
            }
            else
            {
                setting.ShowTopoAutuFindStop = false;
            }
            if (row["topo_autof_state"].ToString() == "Y")
            {
                setting.ShowTopoAutuFindState = true;
            }
            else
            {
                setting.ShowTopoAutuFindState = false;
            }
            #endregion
            #region 设置系统设置模块
            if (row["self_proc_state"].ToString() == "Y")
            {
                setting.ShowSelfProcessState = true;
            }
            else
            {
                setting.ShowSelfProcessState = false;
            }
            #endregion
            #region 设置告警设置
            // Any alarm_setting_type other than AlarmLevel, including empty, means alarm causes;
            // SaveNotifySetting writes the enum name, so a saved row reads back in the same mode.
            if (row["alarm_setting_type"].ToString() == "AlarmLevel")
            {
                setting.AlarmSettingType = AlarmNotifySettingType.AlarmLevel;
            }
            else
            {
                setting.AlarmSettingType = AlarmNotifySettingType.AlarmCause;
            }
            string strItems = row["alarm_setting_item"].ToString();
            if (strItems != "")
            {
                // Splits comma-separated ids, e.g. 2,5 becomes 2 and 5; an empty field leaves the
                // list empty rather than adding one empty id.
                string[] items = strItems.Split(",".ToCharArray());
                for (int i = 0; i < items.Length; i++)
                {
                    setting.AlarmList.Add(items[i]);
                }
            }
            #endregion
            return setting;
        }

        private void chkListTaskAlarmSettingItems_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the alarm list for the current mode; ShowTaskbarNotifySetting calls it directly
        /// with null arguments.
        /// </summary>
        private void rbTaskAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (radioGroup2.SelectedIndex == 1)
            {
                InitCkListAlarmLevel(chkListTaskAlarmSettingItems);
            }
            else
            {
                InitCkListAlarmCause(chkListTaskAlarmSettingItems);
            }
        }


        /// <summary>
        /// Shows the item tooltip through ClsCommonFun.ShowToolTip with the Graphics made in the
        /// constructor.
        /// </summary>
        private void chkListTaskAlarmSettingItems_MouseUp(object sender, MouseEventArgs e)
        {
            ClsCommonFun.ShowToolTip(this.chkListTaskAlarmSettingItems, this.toolTipController1, 0, g);
        }

        /// <summary>
        /// 控件的值转化为配置对象
        /// </summary>
        /// <returns></returns>
        public NotifySetting ControlToTaskNotifySetting()
        {
            // Reverses RowToNotifySetting: index 1 means levels and any other index means causes,
            // and AlarmList receives the Value of each checked item in list order.
            NotifySetting setting = new NotifySetting();
            //告警设置			
            if (radioGroup2.SelectedIndex == 1)
            {
                setting.AlarmSettingType = AlarmNotifySettingType.AlarmLevel;
            }
            else
            {
                setting.AlarmSettingType = AlarmNotifySettingType.AlarmCause;
            }
            for (int i = 0; i < chkListTaskAlarmSettingItems.CheckedItems.Count; i++)
            {
                setting.AlarmList.Add(((ComboBoxItem)(chkListTaskAlarmSettingItems.CheckedItems[i])).Value);
            }
            //提示信息设置
            setting.ShowSelfProcessState = chkBoxTaskSelfProcState.Checked;
            setting.ShowTopoAutuFindStart = chkBoxTaskTopoFStart.Checked;
            setting.ShowTopoAutuFindState = chkBoxTaskTopoFState.Checked;
            setting.ShowTopoAutuFindStop = chkBoxTaskTopoFStop.Checked;

            return setting;
        }

        /// <summary>
        /// Replaces the whole self_notify_setting table with one Taskbar row inside a transaction,
        /// so the delete and the insert are committed or rolled back together.
        /// </summary>
        public bool SaveNotifySetting(NotifySetting taskSetting)
        {
            string operObj = "提示信息设置";
            string operName = "任务栏提示信息设置";

            // Joins the ids with commas and strips the final one, e.g. ids 1 and 3 become 1,3; an
            // empty list stays an empty string.
            string alarmItems = "";
            for (int i = 0; i < taskSetting.AlarmList.Count; i++)
            {
                alarmItems += taskSetting.AlarmList[i] + ",";
            }
            if (alarmItems.EndsWith(","))
            {
                alarmItems = alarmItems.Remove(alarmItems.LastIndexOf(","), 1);
            }
            DBAgent.BeginTransaction();
            try
            {
                string sql = "delete from self_notify_setting";
                DBAgent.ExeNonQuery(sql);
                // Flags are stored as Y or N and the mode as the enum's name, the exact forms
                // RowToNotifySetting compares against.
                sql = string.Format(@"insert into self_notify_setting(notify_setting_type,topo_autof_start,topo_autof_stop,topo_autof_state,self_proc_state,alarm_setting_type,alarm_setting_item )values('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                "Taskbar",
                taskSetting.ShowTopoAutuFindStart ? "Y" : "N",
                 taskSetting.ShowTopoAutuFindStop ? "Y" : "N",
                taskSetting.ShowTopoAutuFindState ? "Y" : "N",
                taskSetting.ShowSelfProcessState ? "Y" : "N",
                taskSetting.AlarmSettingType,
                alarmItems
                );
                DBAgent.ExeNonQuery(sql);

                DBAgent.CommitTransaction();
                // Only after the commit is the new setting handed to MsgTransceiver.Instance and a
                // success entry, last argument 1, logged.
                MsgTransceiver.Instance.TaskbarNotifySetting = taskSetting;
                ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser, "4", operObj, operName, "1");
                return true;
            }
            catch (Exception ex)
            {
                // On any error the delete is rolled back so the previous row remains, a failure
                // entry with 0 is logged, and false goes back to UpdateData.
                DBAgent.RollBackTransaction();
                Console.WriteLine(ex.Message);
                ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser, "4", operObj, operName, "0");
                return false;
            }
        }
    }
}

/*
 * Holds one configuration collection task in memory, and reads and writes it in the conf_task and
 * conf_task_info tables through a lazily created IDBAgent. The collection mode, template flag and
 * enabled flag are stored as database codes and exposed as display strings. The target objects sit
 * in htObjs as a resid-keyed table of obj_id-keyed tables, which GetAllCollectObj fills. SaveTask
 * replaces a task by deleting its rows and inserting fresh ones, and DelTask assigns a new serial
 * ID when none is set. CheckAvilable compares this task's systems or objects with every enabled
 * task to find an overlap. Further helpers look up system names, view tables, IPs and combo-box
 * lists from the shared resource dictionary and the database.
 */
using System;

using ObvarelCommonSupport;
using System.Collections;
using System.Data;
using System.Diagnostics;
namespace LorviRo.ConfCollectTask
{
    public class ConfCollectTaskEntry
    {
        /// <summary> 
        /// 数据库访问对象
        /// </summary>
        protected IDBAgent DBAgent
        {
            // Creates the agent on first use through ClsDBAccess.CreateDBAgent and then reuses it,
            // so all queries of one instance share a single IDBAgent.
            get
            {
                if(_z_aOraAgent == null)
                  _z_aOraAgent = ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
             }
        }
        private IDBAgent _z_aOraAgent =null;
        /// <summary> 
        /// 任务表
        /// </summary>
        private string TaskInfoTable = "conf_task_info";
         /// <summary> 
        /// 任务表名
        /// </summary>
         private string TaskTable = "conf_task";
        /// <summary> 
        /// 任务名
        /// </summary>
        private string strTaskName;
        public string TaskName
        {
            // Removes every "$TASK=" from the stored name, so a value written by SetTaskName, such
            // as "$TASK=Nightly", reads back as "Nightly"; GetTaskName() instead cuts at the first
            // '='.
            get { return strTaskName.Replace("$TASK=",""); }
            set { strTaskName = value; }
        }
        /// <summary> 
        /// 任务名ID
        /// </summary>
        private string strTaskId;
        public string TaskID
        {
            get { return strTaskId; }
            set { strTaskId = value; }
        }
        /// <summary> 
        /// 采集方式
        /// </summary>
        private string strCollectMode;
        public string CollectMode
        {
            get 
            {
                // Maps the stored database code to its display name; any code outside the list,
                // including the initial empty string, reads as an empty string.
                switch (strCollectMode)
                {
                    case "1":
                        return "SNMP";
                    case "2":
                        return "Agent";
                    case "3":
                        return "Telnet";
                    case "4":
                        return "JMX";
                    case "5":
                        return "SQL";
                    case "6":
                        return "Http";
                    case "100":
                        return "Log";
                    case "101":
                        return "Domina";
                    default:
                        return "";
                }
            }
            set
            {
                // Accepts either a display name, which is turned into its code, or any other text,
                // which is stored as is: setting "Telnet" or "3" both store "3" and read back as
                // "Telnet", while "Foo" is stored verbatim and reads back as an empty string.
                switch (value)
                { 
                    case "SNMP":
                        strCollectMode = "1";
                        break;
                    case "Agent":
                        strCollectMode = "2";
                        break;
                    case "Telnet":
                        strCollectMode = "3";
                        break;
                    case "JMX":
                        strCollectMode = "4";
                        break;
                    case "SQL":
                        strCollectMode = "5";
                        break;
                    case "Http":
                        strCollectMode = "6";
                        break;
                    case "Log":
                        strCollectMode = "100";
                        break;
                    case "Domina":
                        strCollectMode = "101";
                        break;                        
                    default:
                        strCollectMode = value;
                        break;
                }
            }
        }
        /// <summary> 
        /// 采集端口
        /// </summary>
        private string strCollectPort;
        public string CollectPort
        {
            get { return strCollectPort; }
            set { strCollectPort = value; }
        }
        /// <summary> 
        /// 采集时间
        /// </summary>
        private string strCollectTime;
        /// <summary> 
        /// 采集周期
        /// </summary>
        private uint iPeriod;
        public string Period
        {
            get { return iPeriod.ToString(); }
            // Convert.ToUInt32 turns null into 0 and throws for text that is not a whole number in
            // the uint range, such as "-1" or "abc".
            set { iPeriod = Convert.ToUInt32(value); }
        }
        /// <summary> 
        /// 采集周期单位
        /// </summary>
        private string strPriodUnit;
        public string PeriodUnit
        {
            get { return strPriodUnit; }
            set { strPriodUnit = value; }
        }
        /// <summary> 
        /// 系统ID
        /// </summary>
        private string strResId;
        public string ResID
        {
            get { return strResId; }
            set 
            { 
                strResId = value;
                // Setting the system ID also refreshes strResName from the shared dictionary, and
                // this is the only place that name is assigned, so ResName follows the last ID set
                // here.
                strResName = GetNameByResID( strResId );
            }
        }
        /// <summary> 
        /// 服务器IP
        /// </summary>
        private string serverIp;
        public string ServerIP
        {
            get { return serverIp; }
            set { serverIp = value; }
        }
        /// <summary> 
        /// 系统名
        /// </summary>
        private string strResName;
        public string ResName
        {
            get { return strResName; }
        }
        /// <summary> 
        /// 模板or对象
        /// </summary>
        private int iIsTemplate ;
        public string IsTemplate
        {
            // Code 0 reads as "按类型采集" (collect by type) and 1 as "按对象采集" (collect by object); any
            // other code gives an empty string. CheckAvilable uses the same codes to choose how
            // overlap is checked.
            get
            {
                string strRet = "";
                if (iIsTemplate == 0)
                {
                    strRet = "按类型采集";
                }
                else if (iIsTemplate == 1)
                {
                    strRet = "按对象采集";
                }

                return strRet;
             }
            // Expects numeric text such as "0" or "1"; null becomes 0 and non-numeric text throws.
            set { iIsTemplate = Convert.ToInt32( value ); }
        }
        /// <summary> 
        /// 是否可用
        /// </summary>
        private int iIsValid ;
        public string IsAvailable
        {
            // Code 0 means enabled ("启用") and 1 means not enabled ("未启用"), which matches isvalid =
            // '0' as the enabled test in GetCurAvailable and SetAvilable.
            get
            {
                string strRet = "";
                if (iIsValid == 0)
                {
                    strRet = "启用";
                }
                else if (iIsValid == 1)
                {
                    strRet = "未启用";
                }

                return strRet;
            }
            set { iIsValid = Convert.ToInt32(value); }
        }
        /// <summary>
        /// 采集对象
        /// </summary>
        private Hashtable htObjs;
        /// <summary>
        /// Keyed by resid; each value is an inner Hashtable keyed by obj_id whose values are
        /// ConfCollectObjEntry items, as built by GetAllCollectObj and read by Contains and
        /// CheckAvilable.
        /// </summary>
        public Hashtable Objects
        {
            get { return htObjs; }
            set { htObjs = value; }
        }
        /// <summary>
        /// 初始化任务任务
        /// </summary>
        public ConfCollectTaskEntry()
        {
            // A new task starts object-based (iIsTemplate 1) and not enabled (iIsValid 1) with no
            // objects; strCollectPort and strResId are left null, which the insert turns into
            // empty quoted text.
            strTaskName = "";
            strTaskId = "";
            strCollectMode = "";
            strCollectTime = "";
            iPeriod = 0;
            strPriodUnit = "";
            iIsTemplate = 1;
            iIsValid = 1;
            htObjs = new Hashtable();
            serverIp = "";
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string strValue)
        {
            // Doubles each single quote so a value fits inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null is passed through and concatenates as empty text.
            return strValue == null ? strValue : strValue.Replace("'", "''");
        }
        /// <summary>
        /// 根据父节点获取任务对象
        /// </summary>
        public DataTable GetEquipsByNodeId(string strNodeId)
        {
            string strSql = "";
            // Matches every object whose property starts with the given node ID, ordered by class.
            strSql = strSql + "select obj_id, obj_class from view_global_obj where property like '" + SqlEscape(strNodeId) + "%' ORDER BY obj_class ";
            DataTable dt = DBAgent.ExeQuery(strSql);
            return dt;
 
        }
        /// <summary>
        /// 根据系统ID获取系统名
        /// </summary>
        public string GetNameByResID(string strResID)
        {
            string strRet = "";
            try
            {
                DataTable dt = ShareData.Instance.DtDicResInfo;
                // Filters the shared in-memory dictionary table rather than querying the database;
                // no match or any exception leaves the result as an empty string.
                DataRow[] rows = dt.Select("resid = '" + strResID + "'");
                if (rows.Length > 0)
                {
                    strRet = rows[0]["viewinfo"].ToString();
                }
            }
            catch (System.Exception me)
            {
                Debug.Write(me.ToString());
                return strRet;
            }
            return strRet;
        }
        /// <summary>
        /// 获取任务名
        /// </summary>
        public string GetTaskName()
        {
            // Returns everything after the first '=', so "$TASK=Nightly" gives "Nightly"; with no
            // '=' IndexOf is -1, the start index becomes 0 and the whole name comes back.
            string strRet = strTaskName.Substring( strTaskName.IndexOf('=') + 1 );
            return strRet;
        }
        /// <summary>
        /// 设置任务名
        /// </summary>
        public void SetTaskName(string strName)
        {
            // Stores the name in its prefixed form, which is what InsertTask writes to task_name.
            strTaskName = "$TASK=" + strName;
        }
        public string GetTaskName(string strName)
        {
            // Builds the same prefixed form as SetTaskName without changing this task, matching
            // how task_name is stored by InsertTask after SetTaskName.
            return "$TASK=" + strName;
        }
        /// <summary>
        /// 获取所有的采集对象
        /// </summary>
        public bool GetAllCollectObj()
        {
            // Loads this task's objects, joined to the global object view for their labels, and
            // appends them to htObjs grouped by resid; it returns false when the task has no
            // objects or on any error.
            string strSql = "select a.obj_id,a.resid,b.obj_user_label from " + 
                TaskInfoTable +
                " a , view_global_obj b where a.obj_id = b.obj_id and task_id = '" + 
                SqlEscape(strTaskId) +
                "' order by b.obj_user_label" ;
            DataTable dt = new DataTable();
            try
            {
                dt = DBAgent.ExeQuery(strSql);
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                string[] columns = new string[1];
                columns[0] = "resid";
                // SelectDistinct yields one row per resid, which gives the outer keys; e.g. rows
                // (O1,R1),(O2,R2),(O3,R1) give R1 with O1 and O3, and R2 with O2.
                DataTable dtRes = SelectDistinct(dt, columns);

                foreach (DataRow dr in dtRes.Rows)
                {
                    DataRow[] rows = dt.Select(" resid ='" + dr["resid"].ToString() + "'");
                    Hashtable htTemp = new Hashtable();
                    foreach (DataRow rt in rows)
                    {
                        ConfCollectObjEntry ccob = new ConfCollectObjEntry();
                        ccob.ObjID =  rt["obj_id"].ToString() ;
                        ccob.UserLabel = rt["obj_user_label"].ToString() ;
                        ccob.ResID = rt["resid"].ToString();
                        // Hashtable.Add throws on a key already present. A repeated obj_id, or a
                        // resid already in htObjs from an earlier load without Clear, therefore
                        // ends in the catch with a false result, and the groups added so far are
                        // kept.
                        htTemp.Add(ccob.ObjID, ccob);
                    }
                    htObjs.Add( dr["resid"].ToString(), htTemp );
                }
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit path, including the early return for an empty result.
                dt.Dispose();
            }
            return true;
        }
        /// <summary>
        /// 根据resid获取相应表的名字
        /// </summary>
        public string GetTableByResid(string resid)
        {
            string strSql = "select viewsource from dic_resinfo where resid='" + SqlEscape(resid) + "'";
            DataTable dt = DBAgent.ExeQuery(strSql);
            // Reads the first row directly; with no matching resid this throws, as nothing here
            // catches it.
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 根据系统表名和对象ID获取相应的IP
        /// </summary>
        public string GetIP(string table_name, string obj_id)
        {
            string strRet = "";
            // The table name is placed into the SQL as given and only obj_id is escaped; no
            // matching row yields an empty string.
            string strSql = "select ip from " + table_name + " where id='" + SqlEscape(obj_id) + "'";
            DataTable dt = DBAgent.ExeQuery(strSql);
            if (dt.Rows.Count > 0)
            {
                strRet = dt.Rows[0][0].ToString();
            }
            return strRet;
        }
        /// <summary>
        /// 保存任务
        /// </summary>
        public bool SaveTask()
        {
            // Saving replaces the task: the old rows for the same task ID are deleted, then the
            // main row and its object rows are inserted again; only an insert failure can make
            // this return false.
            if (!DelTask())
            {
                return false;
            }
            if (!InsertTask())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 删除任务
        /// </summary>
        public bool DelTask()
        {
            // An existing task ID means the task's main row and object rows are both removed;
            // conf_task is deleted first, and an error there skips the second delete.
            if (strTaskId != "")
            {
                string strSql = "delete from " + TaskTable + " where task_id = '" + SqlEscape(strTaskId) + "'";
                try
                {
                    DBAgent.ExeNonQuery(strSql);
                    strSql = "delete from " + TaskInfoTable + " where task_id = '" + SqlEscape(strTaskId) + "'";
                    DBAgent.ExeNonQuery(strSql);
                }
                catch (System.Exception e)
                {
                    // Delete errors go only to debug output and the method still returns true, so
                    // SaveTask goes on to insert.
                    Debug.Write(e.ToString());
                }
            }
            else
            {
                // A task without an ID gets a new serial number here, which InsertTask then uses,
                // so DelTask must run before InsertTask for a new task.
                strTaskId = ClsCommonFun.GetSerialNum();
            }
            return true;
        }
        /// <summary>
        /// 插入任务
        /// </summary>
        private bool InsertTask()
        {
            string strSql = "insert into " + TaskTable + " (task_id,task_name,collect_mode,collect_port,collect_time,period,period_unit,resid,isTemplet,isvalid,server_ip)";
            // collect_time is computed from the period and unit at save time rather than taken
            // from strCollectTime; numeric fields are written as quoted text.
            strSql += " values('" + SqlEscape(strTaskId) + "','" + SqlEscape(strTaskName) + "','" + SqlEscape(strCollectMode) + "','" + SqlEscape(strCollectPort) + "','" + GetColloctTime() +
               "','" + Convert.ToString(iPeriod) + "','" + SqlEscape(strPriodUnit) + "','" + SqlEscape(strResId) + "','" + Convert.ToString( iIsTemplate ) + "','" + Convert.ToString(iIsValid) +
               "','" + SqlEscape(Convert.ToString(serverIp)) + "')";
            try
            {
                DBAgent.ExeNonQuery(strSql);

                if (htObjs.Count > 0)
                {
                    // All object inserts are wrapped in one BEGIN ... END block and sent in a
                    // single call; with no objects, only the main row is written.
                    string strTemples = "BEGIN \n";
                    foreach (DictionaryEntry dr in htObjs)
                    {
                        ConfCollectObjEntry ccoe = dr.Value as ConfCollectObjEntry;
                        string objSql = " insert into " + TaskInfoTable + " (task_id,obj_id,resid) values ";
                        objSql += "('" + SqlEscape(strTaskId) + "','" + SqlEscape(ccoe.ObjID) + "','" + SqlEscape(ccoe.ResID) + "'); ";
                        strTemples += objSql;
                    }
                    strTemples += " END ;\n";
                    DBAgent.ExeNonQuery(strTemples);
                }
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据周期单位与周期得到采集时间
        /// </summary>
        private string GetColloctTime()
        {
            string strRet = "";
            // Builds a Quartz-style cron expression (seconds, minutes, hours, day, month, weekday)
            // from the unit: 分钟 with period 5 gives "0 0/5 * * * ?", 小时 with 2 gives "0 0 0/2 * *
            // ?", 天 with 1 gives "0 0 0 1/1 * ?"; any other unit gives an empty string.
            switch (strPriodUnit)
            {
                case "分钟":
                    strRet = "0 0/" + Convert.ToString(iPeriod) + " * * * ?";
                    break;
                case "小时":
                    strRet = "0 0 0/" + Convert.ToString(iPeriod) + " * * ?";
                    break;
                case "天":
                    strRet = "0 0 0 1/" + Convert.ToString(iPeriod) + " * ?";
                    break;
                default:
                    break;
            }
            return strRet;
        }
        /// <summary>
        /// 获取当前系统下拉列表
        /// </summary>
        public ComboBoxItem[] GetCurSysResID()
        {
            try
            {
                // Lists the level-1 nodes of the resource tree for the current system code, minus
                // two fixed resids, in node order; Text is the label and Value the resid, and any
                // error gives an empty array.
                string strSql = string.Format("select noderesid,nodelabel from dic_resrelation where treeid = '{0}_res_tree' and nodelevel = 1 and noderesid<>'0102013012' and noderesid<>'0102013011' order by nodeserial", ClsCommonVar.SystemCode);
                DataTable dt = DBAgent.ExeQuery(strSql);
                ComboBoxItem[] items = new ComboBoxItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    items[i] = new ComboBoxItem();
                    items[i].Text = dt.Rows[i]["nodelabel"].ToString();
                    items[i].Value = dt.Rows[i]["noderesid"].ToString();
                }
                return items;
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
                return new ComboBoxItem[0];
            }
        }
        /// <summary>
        /// 根据系统获取System对象
        /// </summary>
        public ComboBoxItem[] GetObjByResID(string strResId)
        {
            string strSql = "";
            try
            {
                // Only the first dictionary row for the resid is used, since the loop returns on
                // its first pass; no match or an error gives an empty array.
                DataRow[] rows = ShareData.Instance.DtDicResInfo.Select("resid ='" + strResId + "'");
                foreach (DataRow dr in rows)
                {
                    DataTable dt = new DataTable();
                    bool isResource = ShareData.Instance.IsIpResource(strResId);
                    if (isResource)
                    {
                        // For IP resources the label is extended with the IP in parentheses, so
                        // each entry reads as the label followed by its address.
                        strSql = "select a.id, a.user_label||'('||a.ip||')' as user_label from " + dr["viewsource"].ToString() + " a where 1=1 ";
                    }
                    else
                    {
                        strSql = "select a.id, a.user_label from " + dr["viewsource"].ToString() + " a  where 1=1 ";
                    }

                    // An optional conditionstr from the dictionary row is appended as an extra AND
                    // filter; "where 1=1" lets it be added without checking for a first condition.
                    if( dr["conditionstr"].ToString() != "" )
                    {
                       strSql += " AND " + dr["conditionstr"].ToString();
                    }
                    strSql += " ORDER BY a.user_label";
                    dt = DBAgent.ExeQuery(strSql);
                    ComboBoxItem[] items = new ComboBoxItem[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        items[i] = new ComboBoxItem();
                        items[i].Text = dt.Rows[i]["user_label"].ToString();
                        items[i].Value = dt.Rows[i]["id"].ToString();
                    }
                    return items;
                }
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
            }
            return new ComboBoxItem[0];
        }
        /// <summary>
        /// 查看任务对象中是否已经存在对象
        /// </summary>
        public bool Contains(string strResId, string strObjId)
        {
            try
            {
                // Looks up the resid first, then the obj_id inside that group; a missing resid or
                // obj_id gives false.
                if (htObjs.ContainsKey(strResId))
                {
                    Hashtable htTemp = htObjs[strResId] as Hashtable;
                    if (htTemp.ContainsKey(strObjId))
                    {
                        return true;
                    }
                }
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
                return false;
            }
            return false;
        }
        /// <summary>
        /// 清除数据
        /// </summary>
        public void Clear()
        {
            // Resets the editable settings and empties htObjs but keeps strTaskId, strResId,
            // strResName and strCollectPort, so a later SaveTask still targets the same task ID.
            strTaskName = "";
            strCollectMode = "";
            strCollectTime = "";
            iPeriod = 0;
            strPriodUnit = "";
            iIsTemplate = 1;
            iIsValid = 1;
            ServerIP = "";
            htObjs.Clear();
        }
        /// <summary>
        /// 检查任务名是否存在
        /// </summary>
        public bool CheckRepeat(string strName)
        {
            try
            {
                // Returns true only when no task has exactly this task_name; an existing name or a
                // query error gives false.
                string strSql = "select * from " + TaskTable + " where task_name = '" + SqlEscape(strName) + "'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSql);
                if (dt.Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查采集是否有交叉
        /// 0：有交叉
        /// 1：无交叉
        /// -1：异常
        /// </summary>
        public int CheckAvilable( out string strTaskName)
        {
            DataTable dtRes = new DataTable();
            DataTable dtObj = new DataTable();
            strTaskName = "";
            try
            {
                // Loads every enabled task: type-based ones go into dtRes, and the object rows of
                // object-based ones go into dtObj. The first conflict found sets strTaskName to
                // that task's name and returns 0.
                GetCurAvailable(ref dtRes, ref dtObj);
                // A type-based task covers its whole system, so it conflicts with any enabled
                // task, of either kind, that touches the same resid.
                if (iIsTemplate == 0)
                {
                    foreach (DataRow drCheck in dtRes.Rows)
                    {
                        if (drCheck["resid"].ToString() == strResId)
                        {
                            strTaskName = GetNameByTaskID( drCheck["task_id"].ToString() );
                            return 0;
                        }
                    }
                    foreach (DataRow drObjs in dtObj.Rows)
                    {
                        if (drObjs["resid"].ToString() == strResId)
                        {
                            strTaskName = GetNameByTaskID( drObjs["task_id"].ToString() );
                            return 0;
                        }
                    }
                }
                else
                {
                    // An object-based task conflicts when an enabled type-based task covers one of
                    // its resids, or when an enabled object-based task lists the same obj_id under
                    // that resid; e.g. htObjs R1 with {O7} and an enabled row (T2, O7, R1) returns
                    // 0 with T2's name.
                    foreach (DictionaryEntry obj in htObjs)
                    {
                        //系统采集方式已经存在
                        foreach (DataRow drCheck in dtRes.Rows)
                        {
                            if (obj.Key.ToString() == drCheck["resid"].ToString())
                            {
                                strTaskName = GetNameByTaskID(drCheck["task_id"].ToString());
                                return 0;
                            }
                        }
                        //对象采集方式是否存在
                        if (dtObj.Rows.Count == 0)
                        {
                            continue;
                        }
                        // Restricts the enabled object rows to the current resid before comparing
                        // obj_id keys; the skip above also keeps Select off a dtObj that
                        // GetCurAvailable may have left with no columns.
                        DataRow[] rows = dtObj.Select("resid = '" + obj.Key.ToString() + "'");
                        Hashtable htTemp = obj.Value as Hashtable;
                        foreach (DictionaryEntry fd in htTemp)
                        {
                            foreach (DataRow drCheckObjs in rows)
                            {
                                if (drCheckObjs["obj_id"].ToString() == fd.Key.ToString())
                                {
                                    strTaskName = GetNameByTaskID(drCheckObjs["task_id"].ToString());
                                    return 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // On error the out parameter carries the exception text instead of a task name.
                strTaskName = e.ToString();
                return -1;
            }
            finally
            {
                dtRes.Dispose();
                dtObj.Dispose();
            }
            return 1;
        }
        /// <summary>
        /// 根据任务ID查任务名
        /// </summary>
        private string GetNameByTaskID(string strTaskId)
        {
            string strRet = "";
            try
            {
                string strSql = "select task_name from " + TaskTable + " where task_id='" + SqlEscape(strTaskId) + "'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSql);
                strRet = dt.Rows[0][0].ToString();
                // Drops everything up to the first '=', matching GetTaskName(); no row or any
                // error gives an empty string.
                strRet = strRet.Substring( strRet.IndexOf("=") + 1 );
            }
            catch (System.Exception e)
            {
                Debug.Write(e.ToString());
                return strRet;
            }
            return strRet;
        }
        /// <summary>
        /// 获取当前已启用任务的采集系统与采集对象
        /// </summary>
        private void GetCurAvailable(ref DataTable dtRes, ref DataTable dtObj)
        {
            try
            {
                // Enabled tasks are those with isvalid '0'; each one is split by isTemplet into
                // dtRes (type-based) or, through its conf_task_info rows, into dtObj.
                string strSql = "select task_id,isTemplet,resid from " + TaskTable + " where isvalid = '0'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSql);
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["isTemplet"].ToString() == "0")
                    {
                        // The target tables get their columns from the first source table seen,
                        // all added by name only and so typed as string; if no row of a kind
                        // exists, the table stays without columns.
                        if (dtRes.Columns.Count == 0)
                        {
                            foreach (DataColumn dc in dt.Columns)
                            {
                                dtRes.Columns.Add(dc.ColumnName);
                            }
                        }
                        dtRes.Rows.Add(dr.ItemArray);
                    }
                    else
                    {
                        string strSql1 = "select * from " + TaskInfoTable + " where task_id='" + SqlEscape(dr["task_id"].ToString()) + "'";
                        DataTable dt1 = new DataTable();
                        dt1 = DBAgent.ExeQuery(strSql1);
                        foreach (DataRow dr1 in dt1.Rows)
                        {
                            if (dtObj.Columns.Count == 0)
                            {
                                foreach (DataColumn dc in dt1.Columns)
                                {
                                    dtObj.Columns.Add(dc.ColumnName);
                                }
                            }
                            dtObj.Rows.Add(dr1.ItemArray);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Errors only reach debug output, so the caller gets whatever rows were gathered
                // before the failure.
                Debug.Write(e.ToString());
            }
        }
        /// <summary>
        /// 设置任务是否可用
        /// </summary>
        public bool SetAvilable(string strTaskId, bool bAvilable)
        {
            // true writes isvalid '0' (enabled) and false writes '1', and iIsValid is set to
            // match; the update targets the task ID passed in, not necessarily strTaskId.
            string strAvi = "1";
            iIsValid = 0;
            if (bAvilable)
            {
                strAvi = "0";
                iIsValid = 0;
            }
            else
            {
                iIsValid = 1;
            }
            string strSql = " update " + TaskTable + " set isvalid = '" + strAvi + "' where task_id = '" + SqlEscape(strTaskId) + "'";
            try 
            {
                // Succeeds only when exactly one row is updated, so an unknown task ID gives
                // false.
                if (DBAgent.ExeNonQuery(strSql) != 1)
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                Console.Write(e.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 去除重复记录
        /// </summary>
        private DataTable SelectDistinct(DataTable SourceTable, params string[] FieldNames)
        {
            // Keeps one row per distinct combination of the given fields. Rows are sorted on those
            // fields and a row is kept only when it differs from the last kept one, e.g. resid
            // R2,R1,R2 sorts to R1,R2,R2 and yields R1,R2.
            if (FieldNames == null || FieldNames.Length == 0) throw new ArgumentNullException("FieldNames");

            object[] lastValues = new object[FieldNames.Length];
            DataTable newTable = new DataTable();

            foreach (string fieldName in FieldNames)
                newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);

            DataRow[] orderedRows = SourceTable.Select("", string.Join(",", FieldNames));

            foreach (DataRow row in orderedRows)
            {
                // lastValues starts as all nulls, so the first sorted row is always kept.
                if (!fieldValuesAreEqual(lastValues, row, FieldNames))
                {
                    newTable.Rows.Add(createRowClone(row, newTable.NewRow(), FieldNames));

                    setLastValues(lastValues, row, FieldNames);
                }
            }

            return newTable;
        }
        private bool fieldValuesAreEqual(object[] lastValues, DataRow currentRow, string[] fieldNames)
        {
            bool areEqual = true;

            for (int i = 0; i < fieldNames.Length; i++)
            {
                // Equal means every field matches the last kept value; a null slot counts as
                // different.
                if (lastValues[i] == null || !lastValues[i].Equals(currentRow[fieldNames[i]]))
                {
                    areEqual = false;
                    break;
                }
            }

            return areEqual;
        }
        private DataRow createRowClone(DataRow sourceRow, DataRow newRow, string[] fieldNames)
        {
            // Copies only the named fields into the new row, which the caller then adds.
            foreach (string field in fieldNames)
                newRow[field] = sourceRow[field];

            return newRow;
        }

        private void setLastValues(object[] lastValues, DataRow sourceRow, string[] fieldNames)
        {
            for (int i = 0; i < fieldNames.Length; i++)
                lastValues[i] = sourceRow[fieldNames[i]];
        }
    }
}

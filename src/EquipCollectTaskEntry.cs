/*
 * Holds one equipment collection task in memory and reads and writes it through the equip_task and
 * equip_task_info tables, using a database agent created on first use. The task row carries the
 * name, period and unit, resource id, mode flag, valid flag and server IP. The objects the task
 * monitors sit in htObjs, which GetAllCollectObj fills as resource id → (object id →
 * EquipCollectObjEntry). SaveTask runs DelTask and then InsertTask inside one transaction on the
 * shared agent, and DelTask assigns a new serial id when the task has none. CheckAvilable compares
 * the task against the enabled tasks that GetCurAvailable gathers.
 */
using System;
using System.Data;
using System.Collections;
using ObvarelCommonSupport;

namespace LorviRo
{
	/// <summary>
	/// 资源发现配置任务的定义
	/// </summary>
	public class EquipCollectTaskEntry
	{
        private ObvarelCommonSupport.IDBAgent _z_aOraAgent;
        /// <summary>
        /// Creates the agent on first access and keeps it, so SaveTask's BeginTransaction, the
        /// DelTask and InsertTask statements and the commit or rollback all go through the same
        /// agent instance.
        /// </summary>
        protected ObvarelCommonSupport.IDBAgent DBAgent
        {
            get
            {
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }
        #region private variates
        /// <summary>
        /// Both table names are fixed in the constructor and concatenated unquoted into SQL:
        /// TaskTable holds one row per task, and TaskInfoTable holds one row per monitored object
        /// of a task.
        /// </summary>
        private string TaskInfoTable;
        private string TaskTable;
        private string strTaskId;
        private string strTaskName;
        private string strCollectTime;
        private uint iPeriod;
        private string strPriodUnit;
        private string strResId;
        private string strResName;
        /// <summary>
        /// 0 monitors by resource type and 1 by selected objects; IsTemplate and CheckAvilable
        /// branch on it, and InsertTask writes it to the isTemplet column.
        /// </summary>
        private int iIsTemplate;
        /// <summary>
        /// 0 means enabled and 1 disabled, matching the isvalid = '0' filter in GetCurAvailable and
        /// the mapping in SetAvilable.
        /// </summary>
        private int iIsValid;
        /// <summary>
        /// Keyed by resource id; GetAllCollectObj stores under each key a Hashtable of object id →
        /// EquipCollectObjEntry, which is the shape Contains and CheckAvilable read.
        /// </summary>
        private Hashtable htObjs;
        private string severIp;
        #endregion

        #region get set
        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName
        {
            // Returns the stored name with every "$TASK=" occurrence removed, e.g. "$TASK=Core" →
            // "Core"; the setter stores the value as given, without adding the prefix that
            // SetTaskName adds.
            get { return strTaskName.Replace("$TASK=",""); }
            set { strTaskName = value; }
        }
        /// <summary>
        /// id
        /// </summary>
        public string TaskID
        {
            get { return strTaskId; }
            set { strTaskId = value; }
        }

        /// <summary>
        /// 周期
        /// </summary>
        public string Period
        {
            get { return iPeriod.ToString(); }
            // Convert.ToUInt32 turns null into 0 and throws for text that is not a non-negative
            // whole number within uint range, e.g. "-1" or "5m".
            set { iPeriod = Convert.ToUInt32(value); }
        }

        /// <summary>
        /// 周期单位
        /// </summary>
        public string PeriodUnit
        {
            get { return strPriodUnit; }
            set { strPriodUnit = value; }
        }


        /// <summary>
        /// 资源id
        /// </summary>
        public string ResID
        {
            get { return strResId; }
            set 
            { 
                strResId = value;
                // Only a non-empty id triggers the name lookup; setting "" leaves ResName at its
                // previous value.
                if(strResId!="")
                {
                    strResName=GetNameByResID(strResId);
                }
            }
        }

        /// <summary>
        /// 资源名称
        /// </summary>
        public string ResName
        {
            get { return strResName; }
        }

        /// <summary>
        /// 选择类别
        /// </summary>
        public string IsTemplate
        {
            get 
            {
                string str = "";
                // Any value other than 0 or 1 yields an empty label.
                if (iIsTemplate == 0)
                {
                    str = "按类型监测";
                }
                else if (iIsTemplate == 1)
                {
                    str = "按对象监测";
                }
                return str;
            }
            set { iIsTemplate = Convert.ToInt32(value); }
        }

        /// <summary>
        /// 控制标识
        /// </summary>
        public string IsAvailable
        {
            get 
            {
                string str = "";
                // 0 shows the enabled label and 1 the disabled one; other values give "".
                if (iIsValid == 0)
                {
                    str = "启用";
                }
                else if (iIsValid == 1)
                {
                    str = "未启用";
                }
                return str;
            }
            set { iIsValid = Convert.ToInt32(value); }
        }

        /// <summary>
        /// 设备列表
        /// </summary>
        public Hashtable Objects
        {
            get { return htObjs; }
            set { htObjs = value; }
        }

        public string SeverIP
        {
            get { return severIp; }
            set { severIp = value; }
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public EquipCollectTaskEntry()
        {
            strTaskName = "";
            strTaskId = "";
            strCollectTime = "";
            iPeriod = 0;
            strPriodUnit = "";
            iIsTemplate = 1;
            iIsValid = 1;
            htObjs = new Hashtable();
            severIp = "";

            // A new entry starts in object mode (1), disabled (1) and with an empty object table;
            // strResId stays null until ResID is set.
            TaskInfoTable = "equip_task_info";
            TaskTable = "equip_task";
        }

        /// <summary>
        /// 转义字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
            // → a''b; null passes through as null, which concatenates as an empty string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 根据节点id获取设备
        /// </summary>
        /// <param name="strNodeId">节点id</param>
        /// <returns></returns>
        public DataTable GetEquipsByNodeId(string strNodeId)
        {
            string sqlstr = "";

            // Prefix match on property: a node id "N1" returns every object whose property begins
            // with "N1", sorted by obj_class.
            sqlstr = "select obj_id, obj_class " +
                     " from view_global_obj " +
                     " where property like '" + EscapeSql(strNodeId) + "%' " +
                     " ORDER BY obj_class ";

            DataTable dtEquip = DBAgent.ExeQuery(sqlstr);

            return dtEquip;
        }

        /// <summary>
        /// 通过资源ID获取资源名称
        /// </summary>
        /// <param name="strResID">资源ID</param>
        /// <returns></returns>
        public string GetNameByResID(string strResID)
        {
            string str = "";
            try
            {
                // Looks the id up in the shared resource dictionary, not the database; when no row
                // matches, drs[0] throws, the catch logs it and "" is returned.
                DataTable dt = ShareData.Instance.DtDicResInfo;
                DataRow[] drs = dt.Select("resid = '" + EscapeSql(strResID) + "'");
                str = drs[0]["viewinfo"].ToString();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return str;
            }
            return str;
        }

        /// <summary>
        /// 获取任务名称
        /// </summary>
        public string GetTaskName()
        {
            // Takes everything after the first '=', so "$TASK=Core" gives "Core"; with no '=',
            // IndexOf returns -1 and the whole name comes back.
            string s = strTaskName.Substring(strTaskName.IndexOf('=')+1);
            return s;
        }

        /// <summary>
        /// 设置任务名称
        /// </summary>
        public void SetTaskName(string strName)
        {
            // Stores the name with the "$TASK=" prefix, which TaskName, GetTaskName() and
            // GetNameByTaskID strip again when reading.
            strTaskName = "$TASK=" + strName;
        }

        /// <summary>
        /// 获取带前缀的任务名称
        /// </summary>
        public string GetTaskName(string strName)
        {
            // Builds the prefixed form, "x" → "$TASK=x", without changing strTaskName.
            string s = "$TASK=" + strName;
            return s;
        }

        /// <summary>
        /// 根据task id获取其下面包含监测对象
        /// </summary>
        /// <returns></returns>
        public bool GetAllCollectObj()
        {
            // Joins each object row of this task to view_global_obj to get its user label; objects
            // missing from the view are dropped by the inner join.
            string strSql = "select a.obj_id,a.resid,b.obj_user_label from " + TaskInfoTable + " a,view_global_obj b" +
                                " where a.obj_id = b.obj_id and task_id = '" + EscapeSql(strTaskId) + "' order by b.obj_user_label";
            DataTable dt = new DataTable();
            try
            {
                dt = DBAgent.ExeQuery(strSql);
                // No rows returns false and leaves htObjs unchanged.
                if (dt.Rows.Count == 0)
                {
                    return false;
                }
                string[] str = { "resid" };
                // The distinct resource ids become the outer keys, and each key then collects its
                // rows with Select, e.g. rows (o1,R1), (o2,R2), (o3,R1) give R1 → {o1,o3} and R2 →
                // {o2}.
                DataTable newdt = SelectDistinct(dt, str);
                foreach (DataRow dr in newdt.Rows)
                {
                    DataRow[] drs = dt.Select(" resid ='" + EscapeSql(dr["resid"].ToString()) + "'");
                    Hashtable ht = new Hashtable();
                    foreach (DataRow dr1 in drs)
                    {
                        EquipCollectObjEntry nt = new EquipCollectObjEntry();
                        nt.ObjID = dr1["obj_id"].ToString();
                        nt.UserLabel = dr1["obj_user_label"].ToString();
                        nt.ResID = dr1["resid"].ToString();
                        // Hashtable.Add throws on a repeated obj_id within one resource, which
                        // ends the load through the catch with false.
                        ht.Add(nt.ObjID, nt);
                    }
                    // htObjs must not already hold this resid, e.g. from an earlier call without
                    // Clear: Add would throw, the catch would return false, and the entries added
                    // so far would stay.
                    htObjs.Add(dr["resid"].ToString(), ht);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return false;
            }
            finally
            {
                // Dispose runs on every path, including the early false return.
                dt.Dispose();
            }
            return true;
        }

        /// <summary>
        /// 通过资源id获取资源对应数据库表名
        /// </summary>
        public string GetTableByResid(string resid)
        {
            string sqlstr = "select viewsource from dic_resinfo where resid='" + EscapeSql(resid) + "'";
            DataTable dt = DBAgent.ExeQuery(sqlstr);
            // With no dic_resinfo row for the id, Rows[0] throws, and the exception reaches the
            // caller because this method has no catch.
            return dt.Rows[0][0].ToString();
        }

        public string GetIP(string table_name,string obj_id)
        {
            string obj_ip = "";
            // table_name is inserted unquoted, so it has to be a plain table name such as
            // GetTableByResid returns; only obj_id is escaped. No matching row yields "".
            string ipsql = "select ip from " + table_name + " where id='" + EscapeSql(obj_id) + "'";
            DataTable dtIp = DBAgent.ExeQuery(ipsql);
            if (dtIp.Rows.Count > 0)
            {
                obj_ip = dtIp.Rows[0][0].ToString();
            }
            return obj_ip;
        }
        /// <summary>
        /// 保存任务
        /// </summary>
        public bool SaveTask()
        {
            // Saving replaces the task: the old rows are deleted, then the current state is
            // inserted. DelTask always reports success. Both run in one transaction, so an edit
            // whose insert fails keeps the old rows.
            DBAgent.BeginTransaction();
            if (!DelTask())
            {
                // strTaskId keeps an id that DelTask generated even after this rollback, so saving
                // again reuses that id.
                DBAgent.RollBackTransaction();
                return false;
            }
            if (!InsertTask())
            {
                DBAgent.RollBackTransaction();
                return false;
            }
            DBAgent.CommitTransaction();
            return true;
        }

        /// <summary>
        /// 删除现有的任务信息
        /// </summary>
        public bool DelTask()
        {
            // An existing id means an edit: the task row is deleted first, then its object rows,
            // and an error is only written to Debug output, so a failing first delete skips the
            // second. An empty id means a new task, which gets its id from
            // ClsCommonFun.GetSerialNum here so that InsertTask can use it.
            if (strTaskId != "")
            {
                string sqlstr = "delete from " + TaskTable + " where task_id = '" + EscapeSql(strTaskId) + "'";
                try
                {
                    DBAgent.ExeNonQuery(sqlstr);

                    sqlstr = "delete from " + TaskInfoTable + " where task_id = '" + EscapeSql(strTaskId) + "'";
                
                    DBAgent.ExeNonQuery(sqlstr);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.Write(ex.ToString());
                }
            }
            else
            {
                //任务id
                strTaskId = ClsCommonFun.GetSerialNum();
            }
            return true;
        }

        /// <summary>
        /// 插入任务
        /// </summary>
        private bool InsertTask()
        {
            string strSql = "insert into " + TaskTable + " (task_id,task_name,collect_time,period,period_unit,resid,isTemplet,isvalid,server_ip)";
            // collect_time comes from GetColloctTime, and period, isTemplet and isvalid are
            // written as quoted number strings, e.g. period 5 → '5'.
            strSql += " values('" + EscapeSql(strTaskId) + "','" + EscapeSql(strTaskName) + "','" + GetColloctTime() + "','" + Convert.ToString(iPeriod) + "','" +
                        EscapeSql(strPriodUnit) + "','" + EscapeSql(strResId) + "','" + Convert.ToString(iIsTemplate) + "','" + Convert.ToString(iIsValid) + "','" + EscapeSql(severIp) + "')";
            try
            {

                DBAgent.ExeNonQuery(strSql);

                // With no objects, only the task row is written.
                if (htObjs.Count > 0)
                {
                    // All object inserts are sent as one BEGIN … END block in a single
                    // ExeNonQuery, e.g. two objects give "BEGIN \n insert …; insert …;  END ;\n".
                    strSql = "BEGIN \n";
                    foreach (DictionaryEntry de in htObjs)
                    {
                        // Each entry's value is read as an EquipCollectObjEntry and its ObjID and
                        // ResID are written; any exception while building or running the
                        // statements makes InsertTask return false, which SaveTask turns into a
                        // rollback.
                        EquipCollectObjEntry eEntry = de.Value as EquipCollectObjEntry;
                        string sInsert = " insert into " + TaskInfoTable + " (task_id,obj_id,resid) values " +
                                        "('" + EscapeSql(strTaskId) + "','" + EscapeSql(eEntry.ObjID) + "','" + EscapeSql(eEntry.ResID) + "'); ";

                        strSql += sInsert;
                    }
                    strSql += " END ;\n";
                    DBAgent.ExeNonQuery(strSql);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取定时收集的时间定义
        /// </summary>
        private string GetColloctTime()
        {
            string strTime = "";

            // Builds a six-field schedule string from the period: "分钟" with period 5 gives "0 0/5
            // * * * ?", "小时" with 2 gives "0 0 0/2 * * ?", and "天" with 1 gives "0 0 0 1/1 * ?";
            // any other unit gives "".
            switch (strPriodUnit)
            {
                case "分钟":
                    strTime = "0 0/" + Convert.ToString(iPeriod) + " * * * ?";
                    break;
                case "小时":
                    strTime = "0 0 0/" + Convert.ToString(iPeriod) + " * * ?";
                    break;
                case "天":
                    strTime = "0 0 0 1/" + Convert.ToString(iPeriod) + " * ?";
                    break;
                default:
                    break;
            }
            return strTime;
        }

        /// <summary>
        /// 按系统码，找到系统根节点资源id
        /// </summary>
        public ComboBoxItem[] GetCurSysResID()
        {
            string sqlstr = "";
            try
            {
                // SystemCode picks the tree, e.g. code "X" reads tree "X_res_tree"; only nodes
                // whose resource is flagged istopelement 'Y' are listed, in nodeserial order, and
                // errors give an empty array.
                sqlstr = string.Format("select noderesid,nodelabel from dic_resrelation where treeid = '{0}_res_tree' and noderesid in (select resid from dic_resinfo where istopelement='Y') order by nodeserial", ClsCommonVar.SystemCode);
                DataTable dt = DBAgent.ExeQuery(sqlstr);
                ComboBoxItem[] coms = new ComboBoxItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    coms[i] = new ComboBoxItem();
                    coms[i].Text = dt.Rows[i]["nodelabel"].ToString();
                    coms[i].Value = dt.Rows[i]["noderesid"].ToString();
                }
                return coms;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return new ComboBoxItem[0];
            }
        }

        /// <summary>
        /// 根据资源id，获取其下拥有的对象
        /// </summary>
        /// <param name="strResId"></param>
        /// <returns></returns>
        public ComboBoxItem[] GetObjByResID(string strResId)
        {
            string sqlstr = "";
            try
            {
                // Only the first dictionary row for the id is used, because the loop returns
                // inside its body; no row or an error gives an empty array.
                DataRow[] drRes = ShareData.Instance.DtDicResInfo.Select("resid ='" + EscapeSql(strResId) + "'");
                foreach (DataRow dr in drRes)
                {
                    DataTable dt = new DataTable();
                    bool Isip = ShareData.Instance.IsIpResource(strResId);
                    if (Isip)
                    {
                        // IP resources show the label and IP together, e.g. label "A" with ip "B"
                        // → "A(B)".
                        sqlstr = "select a.id, a.user_label||'('||a.ip||')' as user_label from " + dr["viewsource"].ToString() + " a where 1=1 ";
                    }
                    else
                    {
                        sqlstr = "select a.id, a.user_label from " + dr["viewsource"].ToString() + " a where 1=1 ";
                    }
                    // The 1=1 base lets an optional conditionstr from the dictionary be added with
                    // a plain AND; that condition is inserted unescaped as SQL.
                    if (dr["conditionstr"].ToString() != "")
                    {
                        sqlstr += " AND " + dr["conditionstr"].ToString();
                    }
                    sqlstr += " ORDER BY a.user_label";
                    
                    dt = DBAgent.ExeQuery(sqlstr);
                    ComboBoxItem[] coms = new ComboBoxItem[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        coms[i] = new ComboBoxItem();
                        coms[i].Text = dt.Rows[i]["user_label"].ToString();
                        coms[i].Value = dt.Rows[i]["id"].ToString();
                    }
                    return coms;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
            }
            return new ComboBoxItem[0];
        }

        /// <summary>
        /// 判断设备列表中是否存在设备对象
        /// </summary>
        /// <param name="strResId">资源id</param>
        /// <param name="strObjId">对象id</param>
        public bool Contains(string strResId, string strObjId)
        {
            try
            {
                // True only when the resource key exists and its inner table holds the object id;
                // a value that is not a Hashtable makes ht null, and the resulting exception is
                // caught as false.
                if (htObjs.ContainsKey(strResId))
                {
                    Hashtable ht = htObjs[strResId] as Hashtable;
                    if (ht.ContainsKey(strObjId))
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return false;
            }
            return false;
        }

        /// <summary>
        /// 清空任务信息
        /// </summary>
        public void Clear()
        {
            // Task id, resource id, resource name and server IP are kept, so a later SaveTask
            // still deletes and rewrites the same task id.
            strTaskName = "";
            strCollectTime = "";
            iPeriod = 0;
            strPriodUnit = "";
            iIsTemplate = 1;
            iIsValid = 1;

            htObjs.Clear();
        }

        /// <summary>
        /// 判断名称是否有任务存在
        /// </summary>
        public bool CheckRepeat(string strName)
        {
            try
            {
                // Returns false when the name is taken and also when the query fails; it returns
                // true only when no row matches. The comparison is exact, so a name saved through
                // SetTaskName is found only if strName carries the same "$TASK=" prefix.
                string sqlstr = "select * from " + TaskTable + " where task_name = '" + EscapeSql(strName) + "'";

                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(sqlstr);
                if (dt.Rows.Count > 0)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// 检查任务可用性
        /// -1,异常
        /// 0,任务功能冲突
        /// 1,任付功能可用
        /// </summary>
        public int CheckAvilable(out string strTaskName)
        {
            DataTable dtT = new DataTable();            //可用任务模板
            DataTable dtO = new DataTable();            //可用任务对象
            strTaskName = "";
            try
            {
                // Collects every enabled task: type-mode tasks go into dtT with their resource id,
                // and object-mode tasks go into dtO as their object rows.
                GetCurAvailable(ref dtT, ref dtO);
                
                //如果当前任务按模板采集
                if (iIsTemplate == 0)
                {
                    // Type mode conflicts with an enabled type-mode task on the same resource, or
                    // with an enabled object task that holds any object of that resource; the
                    // first match wins and its name is returned through the out parameter.
                    foreach (DataRow dr in dtT.Rows)
                    {
                        if (dr["resid"].ToString() == strResId)
                        {
                            strTaskName = GetNameByTaskID(dr["task_id"].ToString());
                            return 0;
                        }
                    }
                    foreach (DataRow dr in dtO.Rows)
                    {
                        if (dr["resid"].ToString() == strResId)
                        {
                            strTaskName = GetNameByTaskID(dr["task_id"].ToString());
                            return 0;
                        }
                    }
                }
                //如果当前任务按对象采集
                else
                {
                    // Object mode checks each resource key of htObjs: an enabled type-mode task on
                    // that resource conflicts, and so does an enabled object task containing the
                    // same obj_id under that resource.
                    foreach (DictionaryEntry der1 in htObjs)
                    {
                        foreach (DataRow dr in dtT.Rows)
                        {
                            if (der1.Key.ToString() == dr["resid"].ToString())
                            {
                                strTaskName = GetNameByTaskID(dr["task_id"].ToString());
                                return 0;
                            }
                        }
                        // dtO gains its columns only when some object row was copied, so Select on
                        // resid would throw on an empty table; skipping avoids that.
                        if (dtO.Rows.Count == 0)  //如果没有可用任务，则跳过
                        {
                            continue;
                        }
                        DataRow[] drs = dtO.Select("resid = '" + EscapeSql(der1.Key.ToString()) + "'");
                        Hashtable ht = der1.Value as Hashtable;
                        foreach (DictionaryEntry der2 in ht)
                        {
                            foreach (DataRow dr in drs)
                            {
                                if (dr["obj_id"].ToString() == der2.Key.ToString())
                                {
                                    strTaskName = GetNameByTaskID(dr["task_id"].ToString());
                                    return 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // With -1, strTaskName carries the exception text instead of a task name.
                strTaskName = ex.ToString();
                return -1;
            }
            finally
            {
                dtT.Dispose();
                dtO.Dispose();
            }
            // 1 means no enabled task overlaps this one.
            return 1;
        }

        /// <summary>
        /// 通过任务ID获取任务名称
        /// </summary>
        private string GetNameByTaskID(string strTaskId)
        {
            string str = "";
            try
            {
                string strSql = "select task_name from " + TaskTable + " where task_id='" + EscapeSql(strTaskId) + "'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSql);
                str = dt.Rows[0][0].ToString();
                // Drops everything up to the first '=', e.g. "$TASK=Core" → "Core"; a missing row
                // throws on Rows[0], and "" is returned.
                str = str.Substring(str.IndexOf("=") + 1);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return str;
            }
            return str;
        }

        /// <summary>
        /// 获取当前系统可用任务信息
        /// </summary>
        /// <param name="dtRes">可用任务模板</param>
        /// <param name="dtObj">可用任务对象</param>
        private void GetCurAvailable(ref DataTable dtRes, ref DataTable dtObj)
        {
            try
            {
                // isvalid '0' is the enabled state, so only enabled tasks are gathered.
                string strSqlstr = "select task_id,isTemplet,resid from " + TaskTable + " where isvalid = '0'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSqlstr);
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr["isTemplet"].ToString() == "0")
                    {
                        // The target tables start without columns and copy the source's column
                        // names, as string columns, when the first row is added, so that ItemArray
                        // values line up by position.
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
                        // Each object-mode task costs one extra query for its object rows.
                        string strSql = "select * from " + TaskInfoTable + " where task_id='" + EscapeSql(dr["task_id"].ToString()) + "'";
                        DataTable dtO = new DataTable();
                        dtO = DBAgent.ExeQuery(strSql);
                        foreach (DataRow dro in dtO.Rows)
                        {
                            if (dtObj.Columns.Count == 0)
                            {
                                foreach (DataColumn dc in dtO.Columns)
                                {
                                    dtObj.Columns.Add(dc.ColumnName);
                                }
                            }
                            dtObj.Rows.Add(dro.ItemArray);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are swallowed here, so the caller sees whatever rows were gathered before
                // the failure.
                System.Diagnostics.Debug.Write(ex.ToString());
            }
        }

        /// <summary>
        /// 控制可用性，参数，是否可用，可用为true,不可用为false
        /// </summary>
        public bool SetAvilable(string strTaskId, bool bAvilable)
        {
            // bAvilable true writes '0' (enabled) and false writes '1'; iIsValid is set to match
            // before the database call, even if the update then fails.
            string avi = "1";
            iIsValid = 0;
            if (bAvilable)
            {
                avi = "0";
                iIsValid = 0;
            }
            else
            {
                iIsValid = 1;
            }
            string sqlstr = " update " + TaskTable + " set isvalid = '" + avi + "' where task_id = '" + EscapeSql(strTaskId) + "'";
            try
            {
                // Success requires exactly one updated row, so an unknown task id returns false.
                if (DBAgent.ExeNonQuery(sqlstr) != 1)
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                System.Console.Write(ex.ToString());
                return false;
            }
            return true;
        }

        //按指定字段获取不重复的行
        private DataTable SelectDistinct(DataTable SourceTable, params string[] FieldNames)
        {
            if (FieldNames == null || FieldNames.Length == 0)
                throw new ArgumentNullException("FieldNames");
            object[] lastValues = new object[FieldNames.Length];
            DataTable newTable = new DataTable();
            foreach (string fieldName in FieldNames)
                newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);

            // Sorting by the fields puts equal values next to each other, so comparing each row
            // with the last kept one removes duplicates, e.g. B, A, B sorts to A, B, B and yields
            // A, B.
            DataRow[] rows = SourceTable.Select("", string.Join(",", FieldNames));

            foreach (DataRow row in rows)
            {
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
                // lastValues starts as nulls, so the first row always counts as different and is
                // kept.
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

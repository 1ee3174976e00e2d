/*
 * Holds one link-collection task in memory and moves it to and from two database tables: a task
 * row with its schedule and enabled flag, and one row per collected object. Loaded objects are
 * grouped by resource id, giving a table of resource id to a nested table of object id to
 * LinkCollectObjEntry. Contains and CheckAvilable walk that grouping. SaveTask deletes any rows
 * stored under the current task id and then inserts the task and its objects again, or first
 * assigns a fresh id to a new task. Every query goes through one lazily created database agent,
 * and resource names and types come from shared dictionary tables.
 */
using System;
using System.Collections;
using System.Data;

namespace LorviRo
{
    public class LinkCollectTaskEntry
    {
        private ObvarelCommonSupport.IDBAgent _z_aOraAgent;
        /// <summary>
        /// Table names are fixed in the constructor and pasted into every SQL statement: this one
        /// holds one row per collected object, the other holds one row per task.
        /// </summary>
        private string TaskInfoTable;
        private string TaskTable;
        private string strTaskId;
        private string strTaskName;
        private string strCollectTime;
        /// <summary>
        /// Stored as an unsigned number, so the Period setter rejects negative or non-numeric text
        /// by throwing from Convert.
        /// </summary>
        private uint iPeriod;
        private string strPriodUnit;
        private string strResName;
        /// <summary>
        /// 0 means enabled and 1 means not enabled, both here and in the isvalid column; a new
        /// entry starts at 1.
        /// </summary>
        private int iIsValid;
        /// <summary>
        /// Maps a resource id to a nested Hashtable of object id to LinkCollectObjEntry, as
        /// GetAllCollectObj builds it and Contains and CheckAvilable read it.
        /// </summary>
        private Hashtable htObjs;
        /// <summary>
        /// Despite the field name, the SeverIP property reads and writes this value, and InsertTask
        /// stores it in the server_ip column.
        /// </summary>
        private string strSeverID;
        /// <summary>
        /// Left null by the constructor until ResID is set; strResName is derived from it by the
        /// ResID setter.
        /// </summary>
        private string strResId;

        /// <summary>
        /// The task id and collect time start empty, so DelTask treats a fresh entry as new and
        /// gives it a serial number.
        /// </summary>
        public LinkCollectTaskEntry()
        {
            strTaskName = "";
            strTaskId = "";
            strCollectTime = "";
            iPeriod = 0;
            strPriodUnit = "";
            iIsValid = 1;
            htObjs = new Hashtable();
            strSeverID ="";
            TaskInfoTable = "link_task_info";
            TaskTable = "link_task";
        }
        /// <summary>
        /// 通过sql查询数据库
        /// </summary>
        protected  ObvarelCommonSupport.IDBAgent DBAgent
        {
            get
            {
                // The agent is created on first use and reused for every later query made by this
                // instance.
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();//创建数据库访问对象
                return _z_aOraAgent;
            }
        }
        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName
        {
            set
            {
                strTaskName = value;
            }
            get
            {
                return strTaskName;
            }
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID
        {
            set
            {
                strTaskId = value;
            }
            get
            {
                return strTaskId;
            }
        }
       /// <summary>
       /// 采集周期
       /// </summary>
        public string Period
        {
            set
            {
                // Convert.ToUInt32 turns null into 0 but throws on text such as "-1" or "abc".
                iPeriod = Convert.ToUInt32(value);
            }
            get
            {
                return iPeriod.ToString();
            }
        }
       /// <summary>
       /// 周期单位
       /// </summary>
        public string PeriodUnit
        {
            set
            {
                strPriodUnit = value;
            }
            get
            {
                return strPriodUnit;
            }
        }
       /// <summary>
       /// 选择资源名称
       /// </summary>
        public string ResName
        {
            get
            {
                return strResName;//顺便求出中文名称，后台不需要入数据库
            }
        }
       /// <summary>
       /// 选择资源ID
       /// </summary>
        public string ResID
        {
            set
            {
                strResId = value;
                
                // Only a non-empty id triggers the name lookup, so setting "" keeps the name from
                // the previous id; an unknown id yields "" because GetNameByResID returns that on
                // failure.
                if ( strResId != "" )
                {
                    strResName = GetNameByResID(strResId);
                }
            }
            get
            {
                return strResId;
            }
        }
       /// <summary>
       /// 是否启用
       /// </summary>
        public string IsAvailable
        {
            set
            {
                iIsValid = Convert.ToInt32(value);
            }
            get
            {
                string strAv = "";
                // Values other than 0 or 1 produce an empty string.
                if ( iIsValid == 0 )
                {
                    strAv = "启用";
                }
                else if ( iIsValid == 1 )
                {
                    strAv = "未启用";
                }


                return strAv;
            }

        }
       /// <summary>
       /// 该资源下的对象
       /// </summary>
        public Hashtable Objects
        {
            // The setter swaps in the caller's table as it is, so it must keep the
            // resource-to-nested-table shape that Contains and CheckAvilable expect.
            get { return htObjs; }
            set { htObjs = value; }
        }
        /// <summary>
        /// 任务执行服务器IP
        /// </summary>
        public string SeverIP
        {
            // The stored value goes into the server_ip column on insert.
            set { strSeverID = value; }
            get { return strSeverID; }
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string EscapeSql(string strValue)
        {
            // Null is passed through unchanged, so string concatenation later treats it as empty.
            if (strValue == null)
            {
                return strValue;
            }
            // Doubling each quote keeps a value inside its quoted SQL literal: a'b becomes a''b.
            return strValue.Replace("'", "''");
        }
        /// <summary>
        /// 通过资源ID获取资源中文名称
        /// </summary>
        /// <param name="strResID"></param>
        /// <returns></returns>
        public string GetNameByResID(string strResID)
        {
            string strRes = "";

            try
            {
                DataTable dtRes = ObvarelCommonSupport.ShareData.Instance.DtDicResInfo;
                // Looks the id up in the shared resource dictionary table held in memory, not in
                // the database.
                DataRow[] Rows = dtRes.Select("resid = '" + EscapeSql(strResID) + "'");
                // With no matching row, Rows[0] throws, the catch logs the error, and the empty
                // default is returned.
                strRes = Rows[0]["viewinfo"].ToString();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write( ex.ToString());
                return strRes;
            }

            return strRes;
        }
        /// <summary>
        /// 获取Name
        /// </summary>
        /// <returns></returns>
        public string GetTaskName()
        {
            // Drops everything up to and including the first '=': "$TASK=A" gives "A". With no
            // '=', IndexOf returns -1, so the whole name comes back.
            string strTemp = strTaskName.Substring(strTaskName.IndexOf('=') + 1); ;
            return strTemp;
        }
        /// <summary>
        /// 设置Name
        /// </summary>
        /// <param name="strName"></param>
        public void SetTaskName(string strName)
        {
            // The prefix is stored with the name, so task_name in the table holds "$TASK=name" and
            // readers strip it again.
            strTaskName = "$TASK=" + strName; 
        }
        /// <summary>
        /// 设置Name
        /// </summary>
        /// <param name="strName"></param>
        public string GetTaskName(string strName)
        {
            // Builds the stored form without changing this entry, for comparisons such as
            // CheckRepeat that match the stored column exactly.
            return "$TASK=" + strName;
        }
        /// <summary>
        /// 加载当前任务对象
        /// </summary>
        /// <returns></returns>
        public bool GetAllCollectObj()
        {
            string strSql;

            // Joins the object rows of this task with the link view to pick up each object's
            // display label; objects with no row in the view are left out.
            strSql = "select a.obj_id,a.resid,b.user_label from " + TaskInfoTable + " a,view_conf_network_link b where a.obj_id =b.id and task_id = '" + EscapeSql(strTaskId) + "'";
            DataTable dtObj = new DataTable();
            try
            {
                dtObj = DBAgent.ExeQuery(strSql);
                // A task with no objects reports false, the same result an error gives.
                if (dtObj.Rows.Count == 0)
                {
                    return false;
                }

                string[] strResid ={"resid"};
                // The distinct resid values drive the grouping: one nested table is built for each
                // resource.
                DataTable dtResid = SelectDistinct(dtObj, strResid);
                foreach (DataRow rowRes in dtResid.Rows)
                {
                    // The resid is escaped again because it is put back into a filter expression.
                    DataRow[] ObjRows = dtObj.Select(" resid ='" + EscapeSql(rowRes["resid"].ToString()) + "'");
                    Hashtable htRes = new Hashtable();
                    foreach (DataRow rowObj in ObjRows)
                    {
                        LinkCollectObjEntry LinkObj = new LinkCollectObjEntry();
                        LinkObj.ObjID = rowObj["obj_id"].ToString();
                        LinkObj.UserLabel = rowObj["user_label"].ToString();
                        LinkObj.ResID = rowObj["resid"].ToString();
                        // Hashtable.Add throws on a repeated object id, which ends the load
                        // through the catch.
                        htRes.Add(LinkObj.ObjID, LinkObj);
                    }
                    // Entries are added to whatever is already in htObjs, so loading twice without
                    // Clear hits a duplicate resid key and returns false.
                    htObjs.Add(rowRes["resid"].ToString(), htRes);
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return false;
            }
            finally
            {
                // The query result is disposed whether the load succeeded or not; the entries
                // built from it are kept.
                dtObj.Dispose();
            }
            return true;
        }
        /// <summary>
        /// 根据链路ResId获取链路表名
        /// </summary>
        /// <param name="resid"></param>
        /// <returns></returns>
        public string GetTableByResid(string resid)
        {
            // Reads the view or table name that the resource dictionary gives for this resource
            // id.
            string sql = "select viewsource from dic_resinfo where resid='"+EscapeSql(resid)+"'";
            DataTable dt = DBAgent.ExeQuery(sql);
            // No try here: with no matching row, Rows[0] throws to the caller.
            return dt.Rows[0][0].ToString();
        }
        /// <summary>
        /// 获取IP
        /// </summary>
        /// <param name="table_name"></param>
        /// <param name="obj_id"></param>
        /// <returns></returns>
        public string GetIP(string table_name,string obj_id)
        {
            string ip = "";
            // The table name is pasted in as given, so it must be a real table or view that has id
            // and ip columns.
            string sql = "select ip from " + table_name +" where id='"+EscapeSql(obj_id)+"'";
            DataTable dt = DBAgent.ExeQuery(sql);
            // When no row matches, the empty default is returned.
            if ( dt.Rows.Count > 0 )
            {
                ip = dt.Rows[0][0].ToString();
            }
            
            return ip;
        }
        /// <summary>
        /// 保存任务(几种方式都在里面)
        /// </summary>
        /// <returns></returns>
        public bool SaveTask()
        {
            // DelTask either clears the old rows of an existing task or gives a new task its id,
            // so it must run before InsertTask writes under that id.
            if (!DelTask())//先判断基本信息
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
        /// <returns></returns>
        public bool DelTask()
        {
            // A non-empty id marks an existing task, whose task row and object rows are removed so
            // that InsertTask can write them again.
            if (strTaskId != "")//修改
            {
                string strSql = "delete from " + TaskTable + " where task_id = '" + EscapeSql(strTaskId) + "'";
                try
                {
                    DBAgent.ExeNonQuery(strSql);
                    strSql = "delete from " + TaskInfoTable + " where task_id = '" + EscapeSql(strTaskId) + "'";
                    DBAgent.ExeNonQuery(strSql);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.Write(e.ToString());
                }
            }
            else
            {
                // A new task gets its id here, which InsertTask then uses for the task row and
                // every object row.
                strTaskId = ObvarelCommonSupport.ClsCommonFun.GetSerialNum();
            }

            // Delete errors are only logged, so this always returns true and SaveTask goes on to
            // insert.
            return true;
        }



        /// <summary>
        /// 插入基本信息
        /// </summary>
        /// <returns></returns>
        private bool InsertTask()
        {
            //基本信息
            string strSql = "insert into "+TaskTable+" (task_id,task_name,collect_time,period,period_unit,isvalid,server_ip)";

            // The schedule column is built from the period and unit by GetColloctTime; period and
            // enabled flag are written as quoted text.
            strSql = strSql + " values('" + EscapeSql(strTaskId) + "','" + EscapeSql(strTaskName) + "','" + GetColloctTime() + "','" + 
                    Convert.ToString(iPeriod) + "','"  + EscapeSql(strPriodUnit) + "','" + Convert.ToString(iIsValid) + "','" + EscapeSql(strSeverID) + "')";
            try
            {
                DBAgent.ExeNonQuery(strSql);
                //资源或者对象
                if (htObjs.Count > 0)
                {
                    // All object inserts are joined into one BEGIN … END block, so they reach the
                    // database in a single call.
                    string sql = "BEGIN \n";

                    foreach (DictionaryEntry de in htObjs)
                    {
                        // Each value of htObjs is read as a LinkCollectObjEntry, whose ObjID and
                        // ResID fill one row.
                        LinkCollectObjEntry Obj = de.Value as LinkCollectObjEntry;

                        string sqlSub = " insert into "+TaskInfoTable+" (task_id,obj_id,resid) values ";

                        sqlSub = sqlSub + "('" + EscapeSql(strTaskId) + "','" + EscapeSql(Obj.ObjID) + "','" + EscapeSql(Obj.ResID) + "'); ";

                        sql = sql + sqlSub;
                    }

                    // The block is closed only after the last object; with no objects nothing
                    // beyond the task row is sent.
                    sql = sql + " END ;\n";
                    DBAgent.ExeNonQuery(sql);
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                // If the object block fails, the task row inserted just before it stays in the
                // table while SaveTask reports false.
                return false;
            }

            return true;
        }
        /// <summary>
        /// 得到数据库存储的Schedule格式的时间串
        /// </summary>
        /// <returns></returns>
        private string GetColloctTime()
        {
            string strTime = "";
            // Only the three unit strings for minutes, hours and days are matched; any other unit,
            // including an empty one, gives an empty schedule.
            switch ( strPriodUnit )
            {
                case "分钟":
                    // Period 5 in minutes gives "0 0/5 * * * ?": the second field repeats every 5
                    // starting at 0, and the later fields are wildcards.
                    strTime = "0 0/" + Convert.ToString(iPeriod) + " * * * ?";
                    break;
                case "小时":
                    // Period 2 in hours gives "0 0 0/2 * * ?": seconds and minutes fixed at 0,
                    // hours stepping by 2.
                    strTime = "0 0 0/" + Convert.ToString(iPeriod) + " * * ?";
                    break;
                case "天":
                    // Period 3 in days gives "0 0 0 1/3 * ?": midnight, with the day-of-month
                    // field stepping by 3 from day 1.
                    strTime = "0 0 0 1/" + Convert.ToString(iPeriod) + " * ?";
                    break;
                default:
                    break;
            }
            return strTime;
        }
        /// <summary>
        /// 获取当前的链路类型
        /// </summary>
        /// <returns></returns>
        public Hashtable GetCurSysResID()
        {
            // Maps resource id to display text for top-level resources only.
            Hashtable ht = new Hashtable();
            try
            {
                //顶层资源
                DataRow[] rows = ObvarelCommonSupport.ShareData.Instance.DtDicResInfo.Select(" istopelement = 'Y'");
                foreach (DataRow row in rows)
                {
                    //包括对象
                    DataRow[] brows = ObvarelCommonSupport.ShareData.Instance.DtDicSysIncRes.Select(" resid = '" + EscapeSql(row["resid"].ToString()) + "' and resid like '01%'");
                    // A top-level resource is kept only if the system resource table has a row for
                    // it and its id starts with "01".
                    if (brows.Length != 0)
                    {
                        // A repeated resid makes Add throw, and the catch returns what was
                        // gathered up to that point.
                        ht.Add(row["resid"].ToString(), row["viewinfo"].ToString());
                    }
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                return ht;
            }
            return ht;
           
        }
        /// <summary>
        /// 根据资源ID查询对象
        /// </summary>
        /// <param name="strResId"></param>
        /// <returns></returns>
        public ObvarelCommonSupport.ComboBoxItem[] GetObjByResID(string strResId)
        {
            string strSql = "";

            try
            {
                // Only the first dictionary row for the id is used, because the loop returns on
                // its first pass.
                DataRow[] rows = ObvarelCommonSupport.ShareData.Instance.DtDicResInfo.Select("resid ='" + EscapeSql(strResId) + "'");
                foreach (DataRow row in rows)
                {
                    DataTable dt = new DataTable();
                    // For IP resources, the database joins label and ip into "label(ip)" so that
                    // the address shows in the list.
                    bool ipRes = ObvarelCommonSupport.ShareData.Instance.IsIpResource(strResId);

                    if (ipRes)
                    {
                        // The source view name and any filter condition come from the dictionary
                        // row and are pasted into the query as stored.
                        strSql = "select id,user_label||'('||ip||')' as user_label from " + row["viewsource"].ToString();
                    }
                    else
                    {
                        strSql = "select id,user_label from " + row["viewsource"].ToString();
                    }

                    // An empty condition leaves the query without a WHERE clause, so every row of
                    // the view is listed.
                    if (row["conditionstr"].ToString() != "")
                    {
                        strSql = strSql + " where " + row["conditionstr"].ToString();
                    }

                    strSql += " ORDER BY user_label";
                    dt = DBAgent.ExeQuery(strSql);


                    ObvarelCommonSupport.ComboBoxItem[] cmbRes = new ObvarelCommonSupport.ComboBoxItem[dt.Rows.Count];
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        cmbRes[j] = new ObvarelCommonSupport.ComboBoxItem();
                        cmbRes[j].Text = dt.Rows[j]["user_label"].ToString();
                        cmbRes[j].Value = dt.Rows[j]["id"].ToString();
                    }


                    // Item text is the label and item value is the object id, in label order.
                    return cmbRes;
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
            }

            // An unknown resource id or any error yields an empty array rather than null.
            return new ObvarelCommonSupport.ComboBoxItem[0];
        }
        /// <summary>
        /// 添加采集对象
        /// </summary>
        /// <param name="strResId"></param>
        /// <param name="strObjId"></param>
        /// <returns></returns>
        public bool Contains(string strResId,string strObjId)
        {
            try
            {
                // Checks two levels: the resource must be present, then the object inside that
                // resource's nested table.
                if (htObjs.ContainsKey(strResId))
                {
                    
                    // If the value is not a Hashtable, htRes is null, and the resulting exception
                    // is caught and reported as false.
                    Hashtable htRes = htObjs[strResId] as Hashtable;//资源下的对象
                    if (htRes.ContainsKey(strObjId))
                    {
                        return true;
                    }
                }
            }catch(Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                return false;
            }
            return false;
        }

        /// <summary>
        /// 清除所有
        /// </summary>
        public void Clear()
        {
            // The task id and resource fields are kept, so a later SaveTask still replaces the
            // rows stored under that id.
            strTaskName = "";
            strCollectTime = "";
            iPeriod = 0;
            strPriodUnit = "";
            iIsValid = 1;
            htObjs.Clear();
            strSeverID = "";
        }
        /// <summary>
        /// 判断任务名称是否重复
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public bool CheckRepeat(string strName)
        {
            try
            {
                // The name is matched exactly against the stored column, which holds the "$TASK="
                // form that GetTaskName(string) builds.
                string strSql = "select * from " + TaskTable + " where task_name = '" + EscapeSql(strName) + "'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSql);

                // Returns true only when the name is unused; a duplicate or a query error both
                // give false.
                if ( dt.Rows.Count > 0 )
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                return false;
            }

            return true;
        }
        /// <summary>
        /// 检测是否存在其他链路采集
        /// 有直接返回值0，没有返回值1
        /// 出错返回-1
        /// </summary>
        /// <param name="strTaskName"></param>
        /// <returns></returns>
        public int CheckAvilable(out string strTaskName)
        {
            DataTable dtRes = new DataTable();
            DataTable dtObj = new DataTable();
            // On return, the out value holds the name of the conflicting task for 0, stays empty
            // for 1, and holds the exception text for -1.
            strTaskName = "";
            try
            {
                // Fills dtObj with the object rows of every enabled task so that each loaded
                // object can be checked against them.
                GetCurAvailable(ref dtRes, ref dtObj);
                foreach (DictionaryEntry dKey in htObjs)
                {
                    foreach (DataRow rowRes in dtRes.Rows)
                    {
                        if (dKey.Key.ToString() == rowRes["resid"].ToString())
                        {
                            strTaskName = GetNameByTaskID(rowRes["task_id"].ToString());
                            return 0;
                        }
                    }
                    // With no object rows in any enabled task, no conflict is possible and 1 is
                    // returned at once.
                    if (dtObj.Rows.Count == 0)
                    {
                        return 1;
                    }
                    // Narrows the enabled-task rows to the current resource before comparing
                    // object ids.
                    DataRow[] rowObj = dtObj.Select("resid = '"+EscapeSql(dKey.Key.ToString())+"'");
                    Hashtable htObj = dKey.Value as Hashtable;
                    foreach (DictionaryEntry dValue in htObj)
                    {
                        foreach (DataRow row in rowObj)
                        {
                            // The first object id found in an enabled task stops the search and
                            // reports that task's name with the prefix removed.
                            if (row["obj_id"].ToString() == dValue.Key.ToString())
                            {
                                strTaskName = GetNameByTaskID(row["task_id"].ToString());
                                return 0;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception text is handed back through the out parameter so the caller can
                // show it.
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
        /// 根据Id获取Name
        /// </summary>
        /// <param name="strTaskId"></param>
        /// <returns></returns>
        private string GetNameByTaskID(string strTaskId)
        {
            string strTaskName = "";
            try
            {
                string strSql = "select task_name from " + TaskTable + " where task_id='" + EscapeSql(strTaskId) + "'";
                DataTable dtObj = new DataTable();
                dtObj = DBAgent.ExeQuery(strSql);
                // No row for the id makes Rows[0] throw, and the catch returns the empty default.
                strTaskName = dtObj.Rows[0][0].ToString();
                // Strips the "$TASK=" prefix that SetTaskName adds: "$TASK=A" becomes "A".
                strTaskName = strTaskName.Substring(strTaskName.IndexOf("=") + 1);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                return strTaskName;
            }
            return strTaskName;
        }
        
        /// <summary>
        /// 取得当前启用的任务
        /// </summary>
        /// <param name="dtRes"></param>
        /// <param name="dtObj"></param>
        private void GetCurAvailable(ref DataTable dtRes,ref DataTable dtObj)
        {
            try
            {
                // Enabled tasks are those stored with isvalid '0', the value SetAvilable writes
                // for true.
                string strSql = "select task_id from " + TaskTable + " where isvalid = '0'";
                DataTable dtTaskId = new DataTable();
                dtTaskId = DBAgent.ExeQuery(strSql);

                foreach (DataRow row in dtTaskId.Rows)
                {
                    // Runs one query for each enabled task and appends its object rows to dtObj.
                    strSql = "select * from " + TaskInfoTable + " where task_id='" + EscapeSql(row["task_id"].ToString()) + "'";
                    DataTable dtObjNew = new DataTable();
                    dtObjNew = DBAgent.ExeQuery(strSql);
                    foreach (DataRow rowNew in dtObjNew.Rows)
                    {
                        // Columns are copied by name from the first result that has rows, and are
                        // added as string columns, so later comparisons work on text.
                        if (dtObj.Columns.Count == 0)
                        {
                            foreach (DataColumn column in dtObjNew.Columns)
                            {
                                dtObj.Columns.Add(column.ColumnName);
                            }
                        }

                        // ItemArray copies the row's values in column order into the matching
                        // string columns.
                        dtObj.Rows.Add(rowNew.ItemArray);
                    }
                }

            }
            catch (Exception e)
            {
                // Errors are only logged, so the caller gets whatever rows were gathered before
                // the failure.
                System.Diagnostics.Debug.Write(e.ToString());
            }


        }
        /// <summary>
        /// 设置可用状态
        /// </summary>
        /// <param name="strTaskId"></param>
        /// <param name="bAvilable"></param>
        /// <returns></returns>
        public bool SetAvilable(string strTaskId, bool bAvilable)
        {
            // true is written as '0' and false as '1', matching the IsAvailable getter, where 0
            // reads as enabled.
            string strValue = "1";
            iIsValid = 0;
            if (bAvilable)
            {
                strValue = "0";
                iIsValid = 0;
            }
            else
            {
                iIsValid = 1;
            }
            string sql = " update " + TaskTable + " set isvalid = '" + strValue + "' where task_id = '" + EscapeSql(strTaskId) + "'";

            try
            {
                // Succeeds only when exactly one row changes: an unknown id gives 0 and fails. The
                // in-memory flag is already set even when the update fails.
                if (1 != DBAgent.ExeNonQuery(sql))
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Console.Write(e.ToString());
                return false;
            }
            return true;
        }
        #region 选择不重复的对象
        /// <summary>
        /// 选择不重复的对象
        /// </summary>
        private DataTable SelectDistinct(DataTable SourceTable, params string[] FieldNames)
        {
            // An empty field list is refused, because there would be nothing to compare rows by.
            if (FieldNames == null || FieldNames.Length == 0) throw new ArgumentNullException("FieldNames");
            object[] lastValues = new object[FieldNames.Length];
            DataTable newTable = new DataTable();
            foreach (string fieldName in FieldNames)             
                newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);

            // Sorting on the fields brings equal values next to each other, so comparing each row
            // with the previous one removes repeats: resid B, A, B sorts to A, B, B and yields A,
            // B.
            DataRow[] rows = SourceTable.Select("", string.Join(",", FieldNames));                  
            foreach (DataRow row in rows)
            {
                // lastValues starts as nulls, so the first row always differs and is kept.
                if (!fieldValuesAreEqual(lastValues,row,FieldNames))
                {
                    newTable.Rows.Add(createRowClone(row, newTable.NewRow(),FieldNames)); 
                    setLastValues(lastValues, row, FieldNames);
                }
            }                                 
                    
            return newTable; 
        }
       
        /// <summary>
        /// Compares only the listed fields, by position, against the values of the last row kept.
        /// </summary>
        private bool fieldValuesAreEqual(object[] lastValues,DataRow currentRow, string[] fieldNames)
        { 
            bool bEqual=true; 

            for (int i = 0; i < fieldNames.Length; i++) 
            {
                // object.Equals compares boxed values by value, so two equal strings or numbers
                // read from different rows count as equal.
                if (lastValues[i] == null || !lastValues[i].Equals(currentRow[fieldNames[i]]))
                {
                    bEqual=false; 
                    break; 
                    }                 
            }                 
            return bEqual; 
        }
       
        /// <summary>
        /// Copies only the listed fields into a row of the target table; the caller adds it to the
        /// table.
        /// </summary>
        private DataRow createRowClone(DataRow sourceRow, DataRow newRow, string[] fieldNames)
        { 
            foreach (string field in fieldNames) 
                newRow[field]=sourceRow[field]; 

            return newRow; 
        }
        /// <summary>
        /// Remembers the kept row's values for comparison with the next sorted row.
        /// </summary>
        private void setLastValues(object[] lastValues,DataRow sourceRow, string[] fieldNames)
        { 
            for (int i = 0; i < fieldNames.Length; i++) 
                lastValues[i]=sourceRow[fieldNames[i]]; 
        } 

        #endregion

    }





    /// <summary>
    /// Plain holder for one collected object: its id, display label and owning resource id, stored
    /// as values of the per-resource nested tables and read by InsertTask.
    /// </summary>
    public class LinkCollectObjEntry
    {
        private string strObjId;
        private string strUserLabel;
        private string strResId;

        /// <summary>
        /// All three values start as empty strings, so an unfilled entry writes empty ids rather
        /// than nulls.
        /// </summary>
        public LinkCollectObjEntry()
        {
            strObjId = "";
            strResId = "";
            strUserLabel = "";
        }
        /// <summary>
        /// 对象ID
        /// </summary>
        public string ObjID
        {
            set
            {
                strObjId = value;
            }
            get
            {
                return strObjId;
            }
        }
        /// <summary>
        /// 对象名称
        /// </summary>
        public string UserLabel
        {
            set
            {
                strUserLabel = value;
            }
            get
            {
                return strUserLabel;
            }
        }
        /// <summary>
        /// 资源ID
        /// </summary>
        public string ResID
        {
            set
            {
                strResId = value;
            }
            get
            {
                return strResId;
            }
        }
    }
}

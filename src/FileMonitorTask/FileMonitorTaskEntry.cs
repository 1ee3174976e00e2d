/*
 * Holds one file-monitoring task's settings in memory and persists them to the file_monitor_task
 * table through a database agent that is created on first use. Callers fill the properties, can
 * set the name through SetTaskName so it carries a "$TASK=" prefix, and then call SaveTask.
 * SaveTask opens a transaction and removes any existing row with the same task id, or assigns a
 * fresh id for a new task. It then inserts a full row from the current field values. SetAvilable
 * and CheckRepeat each run a single statement outside that flow, and every statement is built by
 * string concatenation, with text values passed through EscapeSql and integer values written
 * directly.
 */
using System;
using System.Data;

namespace LorviRo.FileMonitorTask
{
    public class FileMonitorTaskEntry
    {
        /// <summary>
        /// Created on first use by DBAgent and then reused, so the transaction begun in SaveTask
        /// and the statements issued by DelTask and InsertTask all go through the same agent
        /// instance.
        /// </summary>
        private ObvarelCommonSupport.IDBAgent _z_aOraAgent;
		/// <summary>
		/// An empty id marks a task that has not been stored yet; DelTask then assigns a serial
		/// number, which InsertTask writes as task_id.
		/// </summary>
		private string strTaskId;
		private string strTaskName;
		private string serverIp;
		private string fileServerIp;
		private string strCollectPort;
		private string strUserName;
		private string strPassword;
		private string strFileName;
		private string strFilePath;
		private string strPeriod;
		private string strPeriodUnit;
		private string strRepeatPeriod;
		private string strRepeatCount;
		private int strAlarmLevel;
		private string strAlarmDesc;
		/// <summary>
		/// IsAvailable shows 0 as enabled and 1 as not enabled; InsertTask writes this number into
		/// the isvalid column as it stands.
		/// </summary>
		private int iIsValid;
        private int strFilePeriod;
        private string strRepeatPeriodUnit;
        private string strCollectTime;

        /// <summary>
        /// 文件采集表
        /// </summary>
        private string TaskTable;


        #region 属性
        public FileMonitorTaskEntry()
        {
            fileServerIp = "";
            // A new entry starts as not enabled (1) and with an empty id, which DelTask reads as a
            // task that does not exist yet.
            iIsValid = 1;
            serverIp = "";
            strAlarmDesc = "";
            strCollectPort = "";
            strFileName = "";
            strFilePath = "";
            strPassword = "";
            strPeriod = "";
            strPeriodUnit = "";
            strRepeatCount = "";
            strRepeatPeriod = "";
            strTaskId = "";
            strTaskName = "";
            strUserName = "";
            strFilePeriod = 0;
            strRepeatPeriodUnit = "";
            strCollectTime = "";
            // InsertTask writes the table name directly in its own SQL, so only the update, select
            // and delete statements follow this value.
            TaskTable = "file_monitor_task";
        }

        /// <summary>
        /// 数据库访问对象
        /// </summary>
        protected ObvarelCommonSupport.IDBAgent DBAgent
        {
            get
            {
                // The agent is built only when first needed, and later calls reuse the cached
                // instance.
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();//创建数据库访问对象
                return _z_aOraAgent;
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
        /// 主机地址
        /// </summary>
        public string ServerIP
        {
            set
            {
                serverIp = value;
            }
            get
            {
                return serverIp;
            }
        }
        /// <summary>
        /// 文件服务器地址
        /// </summary>
        public string FileServerIp
        {
            set
            {
                fileServerIp = value;
            }
            get
            {
                return fileServerIp;
            }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        public string CollectPort
        {
            set
            {
                strCollectPort = value;
            }
            get
            {
                return strCollectPort;
            }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string StrUserName
        {
            set
            {
                strUserName = value;
            }
            get
            {
                return strUserName;
            }
        }
        /// <summary>
        /// 用户口令
        /// </summary>
        public string StrPassword
        {
            set
            {
                strPassword = value;
            }
            get
            {
                return strPassword;
            }
        }
        /// <summary>
        /// 文件/目录名称
        /// </summary>
        public string StrFileName
        {
            set
            {
                strFileName = value;
            }
            get
            {
                return strFileName;
            }
        }
        /// <summary>
        /// 文件/目录路径
        /// </summary>
        public string StrFilePath
        {
            set
            {
                strFilePath = value;
            }
            get
            {
                return strFilePath;
            }
        }
        /// <summary>
        /// 采集周期
        /// </summary>
        public string StrPeriod
        {
            set
            {
                strPeriod = value;
            }
            get
            {
                return strPeriod;
            }
        }
        /// <summary>
        /// 周期单位
        /// </summary>
        public string StrPeriodUnit
        {
            set
            {
                strPeriodUnit = value;
            }
            get
            {
                return strPeriodUnit;
            }
        }
        /// <summary>
        /// 重复周期
        /// </summary>
        public string StrRepeatPeriod
        {
            set
            {
                strRepeatPeriod = value;
            }
            get
            {
                return strRepeatPeriod;
            }
        }
        /// <summary>
        /// 重复次数
        /// </summary>
        public string StrRepeatCount
        {
            set
            {
                strRepeatCount = value;
            }
            get
            {
                return strRepeatCount;
            }
        }
        /// <summary>
        /// 告警级别
        /// </summary>
        public int StrAlarmLevel
        {
            set
            {
                strAlarmLevel = value;
            }
            get
            {
                return strAlarmLevel;
            }
        }
        /// <summary>
        /// 告警描述
        /// </summary>
        public string StrAlarmDesc
        {
            set
            {
                strAlarmDesc = value;
            }
            get
            {
                return strAlarmDesc;
            }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public string IsAvailable
        {
            set
            {
                // Convert.ToInt32 throws FormatException on non-numeric text, so this takes the
                // numeric code such as "0", not a label like "启用" that the getter returns.
                iIsValid = Convert.ToInt32(value);
            }
            get
            {
                string strAv = "";
                // Any stored value other than 0 or 1 yields an empty string.
                if (iIsValid == 0)
                {
                    strAv = "启用";
                }
                else if (iIsValid == 1)
                {
                    strAv = "未启用";
                }


                return strAv;
            }

        }
        /// <summary>
        /// 入库周期
        /// </summary>
        public int StrFilePeriod
        {
            set
            {
                strFilePeriod = value;
            }
            get
            {
                return strFilePeriod;
            }
        }
        /// <summary>
        /// 重复周期单位
        /// </summary>
        public string StrRepeatPeriodUnit
        {
            set
            {
                strRepeatPeriodUnit = value;
            }
            get
            {
                return strRepeatPeriodUnit;
            }
        }
        /// <summary>
        /// 采集时间
        /// </summary>
        public string StrCollectTime
        {
            set
            {
                strCollectTime = value;
            }
            get
            {
                return strCollectTime;
            }
        }
        #endregion
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private static string EscapeSql(string strValue)
        {
            // Null is returned unchanged; when concatenated into SQL it adds nothing, leaving an
            // empty literal between the quotes.
            if (strValue == null)
            {
                return strValue;
            }
            // Doubling each single quote keeps it inside the SQL literal, e.g. O'Neil becomes
            // O''Neil.
            return strValue.Replace("'", "''");
        }
        /// <summary>
        /// 获取任务名称
        /// </summary>
        /// <returns></returns>
        public string GetTaskName()
        {
            // Returns the text after the first '=', so "$TASK=Backup" gives "Backup"; with no '='
            // IndexOf returns -1, the start index becomes 0 and the whole name comes back.
            string strTemp = strTaskName.Substring(strTaskName.IndexOf('=') + 1); ;
            return strTemp;
        }
        /// <summary>
        ///设为起用
        /// </summary>
        /// <param name="strTaskId"></param>
        /// <param name="bAvilable"></param>
        /// <returns></returns>
        public bool SetAvilable(string strTaskId, bool bAvilable)
        {
            // bAvilable true maps to "0" and false to "1"; the in-memory iIsValid is set to match
            // before the update runs and keeps that value even if the update fails.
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
            // The parameter strTaskId shadows the field, so the row changed here is the one named
            // by the caller, which need not be this object's own id.
            string sql = " update " + TaskTable + " set isvalid = '" + strValue + "' where task_id = '" + EscapeSql(strTaskId) + "'";

            try
            {
                // Success requires exactly one updated row; an unknown id (zero rows) or several
                // matching rows both give false.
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
        /// <summary>
        /// 判断任务名称是否重复
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public bool CheckRepeat(string strName)
        {
            try
            {
                // The comparison uses the exact stored text; names saved after SetTaskName carry
                // the "$TASK=" prefix, and GetTaskName(string) builds that same prefixed form.
                string strSql = "select * from " + TaskTable + " where task_name = '" + EscapeSql(strName) + "'";
                DataTable dt = new DataTable();
                dt = DBAgent.ExeQuery(strSql);

                // True means the name is free; false covers both an existing row with that name
                // and a query that threw.
                if (dt.Rows.Count > 0)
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
        /// 设置Name
        /// </summary>
        /// <param name="strName"></param>
        public void SetTaskName(string strName)
        {
            // The prefix added here is what the parameterless GetTaskName strips off again.
            strTaskName = "$TASK=" + strName;
        }
        /// <summary>
        /// 设置Name
        /// </summary>
        /// <param name="strName"></param>
        public string GetTaskName(string strName)
        {
            return "$TASK=" + strName;
        }
        #region 保存任务及相关操作
        /// <summary>
        /// 保存任务
        /// </summary>
        /// <returns></returns>
        public bool SaveTask()
        {
            // The delete and the insert run in one transaction, so an edit whose insert fails
            // keeps the old task row.
            DBAgent.BeginTransaction();
            if (!DelTask())//先判断基本信息
            {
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
        /// 删除任务
        /// </summary>
        /// <returns></returns>
        public bool DelTask()
        {
            // A non-empty id means an edit: the old row is removed so that InsertTask can write a
            // new row under the same id.
            if (strTaskId != "")//修改
            {
                string strSql = "delete from " + TaskTable + " where task_id = '" + EscapeSql(strTaskId) + "'";
                try
                {
                    // The affected-row count is ignored and any exception is only written to debug
                    // output; the method returns true on both branches.
                    DBAgent.ExeNonQuery(strSql);
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.Write(e.ToString());
                }
            }
            else
            {
                // A new task receives its serial id here, before InsertTask uses it.
                strTaskId = ObvarelCommonSupport.ClsCommonFun.GetSerialNum();
            }

            return true;
        }
        /// <summary>
        /// 插入基本信息
        /// </summary>
        /// <returns></returns>
        private bool InsertTask()
        {
            string strSql = "insert into file_monitor_task (task_id,task_name,server_ip,file_server_ip,collect_port,user_name,password,file_name,file_path,period,period_unit,repeat_period,repeat_period_unit,repeat_count,file_period,alarm_level,alarm_desc,isvalid,collect_time)";

            // Text values pass through EscapeSql; strFilePeriod, strAlarmLevel and iIsValid are
            // ints, so they are concatenated directly, still wrapped in quotes.
            strSql = strSql + " values('" + EscapeSql(strTaskId) + "','" + EscapeSql(strTaskName) + "','" + EscapeSql(serverIp) + "','" + EscapeSql(fileServerIp) + "','" + EscapeSql(strCollectPort) + "','" + EscapeSql(strUserName) + "','" + EscapeSql(strPassword) + "','" + EscapeSql(strFileName) + "','" + EscapeSql(strFilePath) + "','" + EscapeSql(strPeriodUnit) + "','" + EscapeSql(strPeriod) + "','" + EscapeSql(strRepeatPeriod)
                +"','"+EscapeSql(strRepeatPeriodUnit)+"','"+EscapeSql(strRepeatCount)+"','"+strFilePeriod +"','"+ strAlarmLevel + "','" + EscapeSql(strAlarmDesc)+"','"+ iIsValid + "','" + EscapeSql(strCollectTime) + "')";

            try
            {
                this.DBAgent.ExeNonQuery(strSql);
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.Write(e.ToString());
                // Returning false lets SaveTask roll back its transaction, which also undoes the
                // delete DelTask made.
                return false;
            }

            return true;
        }
        #endregion
    }
}

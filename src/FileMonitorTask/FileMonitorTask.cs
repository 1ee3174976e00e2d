/*
 * Reads file-monitoring settings from the database: server IPs, alarm levels and the task list.
 * GetAllTaskList turns each task row into a FileMonitorTaskEntry keyed by task id, and uses
 * GetDate and GetWeek to turn the stored schedule into display text. Every query goes through one
 * DBAgent that is created on first use and kept for the instance, so no setup call is needed
 * first.
 */
using System;
using System.Collections;
using System.Data;
using ObvarelCommonSupport;
using System.Diagnostics;

namespace LorviRo.FileMonitorTask
{
	/// <summary>
	/// 文件监控任务
	/// </summary>
	internal class FileMonitorTask
	{
         
        /// <summary>
        /// Set by the constructor and appended right after the table name in the task query, where
        /// it acts as a table alias.
        /// </summary>
        private string TaskTable;

		public FileMonitorTask()
		{
            TaskTable = "file_monitor_task";
		}

		private IDBAgent _z_aOraAgent = null;                   //数据库操作类
        protected IDBAgent DBAgent
        {
            get
            {
                // Created on first access and reused by every later query on this instance.
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }

        /// <summary>
        ///  获得被监控文件所在的服务器IP列表: ftp服务器+文件加工服务器。
        /// </summary>
        /// <returns>DataTable：服务器ip列表</returns>
        public DataTable GetSeverIP()
        {
            string strSQL = "SELECT distinct ip FROM conf_pc_server WHERE ne_belong='1' or ne_belong='2'";
            // UNION drops any IP found in both server tables, and the final ORDER BY sorts the
            // combined list.
            strSQL += " union SELECT distinct ip FROM conf_unix_server WHERE ne_belong='1' or ne_belong='2' order by ip";
            DataTable dbTable;
            dbTable = DBAgent.ExeQuery(strSQL);
            return dbTable;

        }

        /// <summary>
        /// 获得级别名称。
        /// </summary>
        /// <returns></returns>
        public DataTable GetAlarmLevel()
        {
            string strSQL = string.Format("select t.alarm_levelid,t.level_name from alarm_level t ");
            DataTable dbTable;
            dbTable = DBAgent.ExeQuery(strSQL);
            return dbTable;
        }
		/// <summary>
		/// 获得任务列表
		/// </summary>
		/// <param name="ht">HashTable：存储列表<taskid,FileMonitorTaskEntry></param>
		/// <returns>获得数据：true：成功；否则失败</returns>
		public bool GetAllTaskList(ref Hashtable ht)
		{
            string strSQL = "select task_id,task_name,server_ip,file_server_ip,collect_port,user_name,password,file_name,file_path,period,period_unit,repeat_period,repeat_period_unit,repeat_count,file_period,alarm_level,alarm_desc,isvalid from file_monitor_task  " + TaskTable +" order by task_name";
			DataTable dbTable = new DataTable();
			
			try
			{
                dbTable = DBAgent.ExeQuery(strSQL);
				// With no rows, false is returned and ht is left unchanged, the same result as a
				// failure.
				if(dbTable.Rows.Count==0)
				{
					return false;
				}
                FileMonitorTaskEntry tmp;
				foreach (DataRow dbRow in dbTable.Rows)
				{
					tmp = new FileMonitorTaskEntry();
					tmp.TaskID = dbRow["task_id"].ToString();
					tmp.TaskName = dbRow["task_name"].ToString();
					tmp.StrUserName = dbRow["user_name"].ToString();
					// Joins the value and its unit with a space, so 5 and its unit become "5 "
					// plus the unit.
					tmp.StrRepeatPeriod = dbRow["repeat_period"].ToString()+" "+dbRow["repeat_period_unit"].ToString();
					tmp.StrRepeatPeriodUnit = dbRow["repeat_period_unit"].ToString();
					tmp.StrRepeatCount = dbRow["repeat_count"].ToString();
					// StrPeriodUnit receives the formatted schedule text, while StrPeriod keeps
					// the raw unit.
					tmp.StrPeriodUnit = GetDate(dbRow["period_unit"].ToString(),dbRow["period"].ToString());
					tmp.StrPeriod = dbRow["period_unit"].ToString();
					tmp.StrPassword = dbRow["password"].ToString();
					tmp.StrFilePath = dbRow["file_path"].ToString();
					tmp.StrFileName = dbRow["file_name"].ToString();
                    // Int32.Parse throws on an empty or non-numeric value, and ht.Add throws on a
                    // repeated task_id. The catch then returns false, but any entries already
                    // added stay in ht.
                    tmp.StrAlarmLevel = Int32.Parse(dbRow["alarm_level"].ToString());
                    tmp.StrAlarmDesc = dbRow["alarm_desc"].ToString();
                    tmp.ServerIP = dbRow["server_ip"].ToString();
					tmp.IsAvailable = dbRow["isvalid"].ToString();
					tmp.FileServerIp = dbRow["file_server_ip"].ToString();
					tmp.CollectPort=dbRow["collect_port"].ToString();
                    tmp.StrFilePeriod = Int32.Parse(dbRow["file_period"].ToString());
					ht.Add(tmp.TaskID,tmp);
				}
			}
			catch(Exception e)
			{
				Debug.Write(e.ToString());
				return false;
			}
			finally
			{
				// Runs on every exit, including the early return for an empty table.
				dbTable.Dispose();
			}
			return true;
		}

        /// <summary>
        /// 获得转换的时间：转为时间
        /// </summary>
        /// <param name="unit">unit：小时，天，周，月</param>
        /// <param name="collecttime">前台的时间格式</param>
        /// <returns>转为时间格式</returns>
        private string GetDate(string unit, string collecttime)
        {
            // For hours, the minutes suffix is appended; for days, the text is returned unchanged.
            if (unit == "小时")
            {
                return (collecttime +"分钟");
            }
            else if (unit == "天")
            {
                return collecttime;
            }
            else
            {
                // Week and month values are read as a leading part, a space, then HH:mm. For week,
                // "0 08:30" gives week 1, hour "08" (after the space at index 1) and minute "30"
                // (after the colon at index 4), producing "星期日 08:30".
                int index = collecttime.IndexOf(":");
                int indexspace = collecttime.IndexOf(" ");
                if (unit == "周")
                {
                    int week = int.Parse(collecttime.Substring(0,1)) + 1;
                    string temp = GetWeek(week);
                    string hour = collecttime.Substring(indexspace + 1, 2);
                    string min = collecttime.Substring(index + 1);
                    string comptime = temp + " " + hour + ":" + min;
                    return comptime;
                }
                else
                {
                    // The first two characters are the day, so "05 14:20" becomes "05 日 14:20".
                    string day = collecttime.Substring(0, 2);
                    string hour = collecttime.Substring(indexspace + 1, 2);
                    string min = collecttime.Substring(index + 1);
                    string comptime = day + " 日 " + hour + ":" + min;
                    return comptime;
                }
            }
        }

        /// <summary>
        /// 返回星期
        /// </summary>
        /// <param name="week">前台传来的星期值</param>
        /// <returns>返回对应的星期</returns>
        private string GetWeek(int week)
        {
            // Values 1 to 7 map to Sunday through Saturday, and any other value returns an empty
            // string.
            switch (week)
            {
                case 1:
                    return "星期日";
                case 2:
                    return "星期一";
                case 3:
                    return "星期二";
                case 4:
                    return "星期三";
                case 5:
                    return "星期四";
                case 6:
                    return "星期五";
                case 7:
                    return "星期六";
            }
            return "";
        }

	}
}

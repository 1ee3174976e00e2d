/*
 * Holds one row of the conf_process table and loads such rows. FindAll builds a SELECT from a
 * fixed column list plus an optional caller condition and runs it through a newly created database
 * agent. It then copies each row into a new Process by column position. The properties are plain
 * get/set wrappers with no validation or change tracking, and nothing here writes back to the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ObvarelCommonSupport;

namespace LorviRo
{
    public class Process
    {
        private string id;
        private string userLabel;
        private string serverID;
        private string serverIP;
        private int processPort;
        private string appResID;
        private string appObjID;
        private string appName;
        private string runPath;
        private string runParam;
        private string description;
        private bool isKey;
        private int alarmStatus;
        private string property;



        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public string UserLabel
        {
            get
            {
                return userLabel;
            }
            set
            {
                userLabel = value;
            }
        }

        public string ServerID
        {
            get
            {
                return serverID;
            }
            set
            {
                serverID = value;
            }
        }

        public string ServerIP
        {
            get
            {
                return serverIP;
            }
            set
            {
                serverIP = value;
            }
        }
        

        public int ProcessPort
        {
            get
            {
                return processPort;
            }
            set
            {
                processPort = value;
            }
        }

        public string AppResID
        {
            get
            {
                return appResID;
            }
            set
            {
                appResID = value;
            }
        }

        public string AppObjID
        {
            get
            {
                return appObjID;
            }
            set
            {
                appObjID = value;
            }
        }

        public string AppName
        {
            get
            {
                return appName;
            }
            set
            {
                appName = value;
            }
        }

        public string RunPath
        {
            get
            {
                return runPath;
            }
            set
            {
                runPath = value;
            }
        }

        public string RunParam
        {
            get
            {
                return runParam;
            }
            set
            {
                runParam = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public bool IsKey
        {
            get
            {
                return isKey;
            }
            set
            {
                isKey = value;
            }
        }

        public int AlarmStatus 
        {
            get
            {
                return alarmStatus;
            }
            set
            {
                alarmStatus = value;
            }
        }

        public string Property
        {
            get
            {
                return property;
            }
            set
            {
                property = value;
            }
        }

        /// <summary>
        /// List and combo controls show objects through ToString, so a process appears by its user
        /// label; a null label gives null.
        /// </summary>
        public override string ToString()
        {
            return userLabel;
        }

        /// <summary>
        /// The condition is raw SQL. Text that starts with "order by" after trimming
        /// (case-sensitive) is appended as-is, and anything else goes after WHERE, so "is_key=1"
        /// gives "... FROM conf_process  WHERE is_key=1". A null or empty condition returns every
        /// row. The result is never null: no rows give an empty list.
        /// </summary>
        public static List<Process> FindAll(string condition)
        {
            // The trailing space lets an appended order-by clause follow the table name directly.
            // The column order here fixes the indices read below.
            const string SQL = "SELECT id, user_label, server_id, server_ip, process_port, app_resid, app_objid, app_name, run_path, run_param, description, is_key, alarm_status, property FROM conf_process ";

            string strSql = SQL;
            if (!string.IsNullOrEmpty(condition))
            {
                if (condition.Trim().StartsWith("order by"))
                {
                    strSql += condition;
                }
                else
                {
                    strSql += " WHERE " + condition;
                }
            }

            IDBAgent agent = ClsDBAccess.CreateDBAgent();
            DataTable dataTable = agent.ExeQuery(strSql);
            List<Process> list = new List<Process>();
            // The early return gives the same empty list the loop would produce, so callers can
            // iterate without a null check.
            if (dataTable.Rows.Count == 0)
                return list;
            // Text columns go through ToString, so a database NULL becomes an empty string. The
            // numeric and boolean columns use Convert, which throws on DBNull or on an
            // unconvertible value, and that aborts the whole load.
            foreach (DataRow row in dataTable.Rows)
            {
                Process process = new Process();
                process.id = row[0].ToString();
                process.userLabel = row[1].ToString();
                process.serverID = row[2].ToString();
                process.serverIP = row[3].ToString();
                process.processPort = Convert.ToInt32(row[4]);
                process.appResID = row[5].ToString();
                process.appObjID = row[6].ToString();
                process.appName = row[7].ToString();
                process.runPath = row[8].ToString();
                process.runParam = row[9].ToString();
                process.description = row[10].ToString();
                process.isKey = Convert.ToBoolean(row[11]);
                process.alarmStatus = Convert.ToInt32(row[12]);
                process.property = row[13].ToString();
                list.Add(process);
            }
            return list;
        }

    }
}

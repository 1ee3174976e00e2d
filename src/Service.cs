/*
 * Holds one monitored service's configuration as plain properties and loads such records from the
 * conf_services table. FindAll builds one SELECT and may extend it with a clause from the caller.
 * It runs the query through a database agent from ClsDBAccess and maps each returned row to a new
 * Service by column position. The objects carry no change tracking, so they reflect the table as
 * it was when queried.
 */
using System;
using System.Collections.Generic;
using ObvarelCommonSupport;
using System.Data;

namespace LorviRo
{
    /// <summary>
    /// 任务被监控的服务项的基类
    /// </summary>
    public class Service
    {
        string id;

        /// <summary>
        /// 服务ID
        /// </summary>
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        string userLabel;

        /// <summary>
        /// 服务标签
        /// </summary>
        public string UserLabel
        {
            get { return userLabel; }
            set { userLabel = value; }
        }
        string serverID;

        /// <summary>
        /// 服务器ID
        /// </summary>
        public string ServerID
        {
            get { return serverID; }
            set { serverID = value; }
        }

        string serverIP;

        /// <summary>
        /// 服务器IP
        /// </summary>
        public string ServerIP
        {
            get { return serverIP; }
            set { serverIP = value; }
        }
        /// <summary>
        /// Filled from the services_port column; FindAll converts it with Convert.ToInt32, so a
        /// NULL in that column makes loading throw.
        /// </summary>
        int servicePort;

        /// <summary>
        /// 服务端口
        /// </summary>
        public int ServicePort
        {
            get { return servicePort; }
            set { servicePort = value; }
        }

        string appResID;

        /// <summary>
        /// 服务的应用实体资源ID
        /// </summary>
        public string AppResID
        {
            get { return appResID; }
            set { appResID = value; }
        }
        string appObjID;

        /// <summary>
        /// 服务的应用实体实例ID
        /// </summary>
        public string AppObjID
        {
            get { return appObjID; }
            set { appObjID = value; }
        }

        string appName;

        /// <summary>
        /// 应用程序名称
        /// </summary>
        public string AppName
        {
            get { return appName; }
            set { appName = value; }
        }

        string runPath;

        /// <summary>
        /// 应用程序运行路径，包括程序名称
        /// </summary>
        public string RunPath
        {
            get { return runPath; }
            set { runPath = value; }
        }
        string runParam;

        /// <summary>
        /// 运行参数
        /// </summary>
        public string RunParam
        {
            get { return runParam; }
            set { runParam = value; }
        }

        /// <summary>
        /// Read from start_type, the last column of the SELECT list, so its row index is 14 even
        /// though it is declared earlier here.
        /// </summary>
        int startType;

        /// <summary>
        /// 启动类型
        /// </summary>
        public int StartType
        {
            get { return startType; }
            set { startType = value; }
        }

        string description;

        /// <summary>
        /// 描述信息
        /// </summary>
        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Read from is_key through Convert.ToBoolean, so a stored 1 or 0 becomes true or false.
        /// </summary>
        bool isKey;

        /// <summary>
        /// 是否是关键服务
        /// </summary>
        public bool IsKey
        {
            get { return isKey; }
            set { isKey = value; }
        }

        int alarmStatus;

        /// <summary>
        /// 告警状态
        /// </summary>
        public int AlarmStatus
        {
            get { return alarmStatus; }
            set { alarmStatus = value; }
        }

        string property;

        /// <summary>
        /// 扩展属性
        /// </summary>
        public string Property
        {
            get { return property; }
            set { property = value; }
        }

        /// <summary>
        /// Anything that formats a Service as text shows its user label, or an empty string when
        /// the label is null.
        /// </summary>
        public override string ToString()
        {
            return userLabel;
        }

        /// <summary>
        /// 查找服务列表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public static List<Service> FindAll(string condition)
        {
            // 执行查询
            string sql = "SELECT id, user_label, server_id, server_ip, services_port, app_resid, app_objid, app_name, run_path, run_param, description, is_key, alarm_status, property ,start_type FROM conf_services ";

            if (!string.IsNullOrEmpty(condition))
            {
                // The check runs on the trimmed text and is case-sensitive, so only the lowercase
                // form skips WHERE. For example, "order by user_label" gives "... FROM
                // conf_services order by user_label", while "server_id='S1'" gives "... FROM
                // conf_services  WHERE server_id='S1'". The condition text goes into the SQL
                // exactly as given.
                if (condition.Trim().StartsWith("order by"))
                    sql += condition;
                else
                    sql += " WHERE " + condition;
            }

            IDBAgent db = ClsDBAccess.CreateDBAgent();
            DataTable result = db.ExeQuery(sql);

            List<Service> items = new List<Service>();
            // An empty result gives an empty list, never null, so callers can iterate without a
            // check.
            if (result.Rows.Count == 0)
                return items;

            Service si;
            // Columns are read by position, so row[0] through row[14] must follow the SELECT list
            // order; adding or moving a column means changing both. A NULL in a text column
            // becomes an empty string through DBNull.ToString, while a NULL in services_port,
            // is_key, alarm_status or start_type makes Convert throw.
            foreach (DataRow row in result.Rows)
            {
                si = new Service();
                si.id = row[0].ToString();
                si.userLabel = row[1].ToString();
                si.serverID = row[2].ToString();
                si.serverIP = row[3].ToString();
                si.servicePort = Convert.ToInt32(row[4]);
                si.appResID = row[5].ToString();
                si.appObjID = row[6].ToString();
                si.appName = row[7].ToString();
                si.runPath = row[8].ToString();
                si.runParam = row[9].ToString();
                si.description = row[10].ToString();
                si.isKey = Convert.ToBoolean(row[11]);
                si.alarmStatus = Convert.ToInt32(row[12]);
                si.property = row[13].ToString();
                si.startType = Convert.ToInt32(row[14]);

                items.Add(si);
            }

            return items;
        }
    }
}

/*
 * Represents one monitoring task row of conf_services_task and saves it with SQL built from its
 * fields. FindAll loads tasks and marks each as State.Clean. Callers then set State to New,
 * Updated or Deleted and call Commit, which runs the matching INSERT, UPDATE or DELETE and resets
 * State to Clean once the statement succeeds. Update is separate: it rewrites the whole row,
 * including its id, by matching a previous id, and it neither reads nor changes State. String
 * values pass through Quote before they go into SQL literals, while numbers and the enabled flag
 * are written unquoted.
 */
using System;
using System.Collections.Generic;
using ObvarelCommonSupport;
using System.Data;

namespace LorviRo
{
    /// <summary>
    /// 任务类
    /// </summary>
    public class ServiceTask
    {
        string id;

        /// <summary>
        /// 任务ID
        /// </summary>
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        string taskName;

        /// <summary>
        /// 任务名称
        /// </summary>
        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }
        string regularExpression;

        /// <summary>
        /// 匹配路径表达式
        /// </summary>
        public string RegularExpression
        {
            get { return regularExpression; }
            set { regularExpression = value; }
        }
        /// <summary>
        /// Written to SQL unquoted through ToString, so a period of 5 becomes monitor_period=5;
        /// monitorUnit and collectMode are handled the same way.
        /// </summary>
        int monitorPeriod;

        /// <summary>
        /// 监控周期
        /// </summary>
        public int MonitorPeriod
        {
            get { return monitorPeriod; }
            set { monitorPeriod = value; }
        }

        int monitorUnit;

        /// <summary>
        /// 监控时间单位
        /// </summary>
        public int MonitorUnit
        {
            get { return monitorUnit; }
            set { monitorUnit = value; }
        }
        int collectMode;

        /// <summary>
        /// 采集类型
        /// 主要是采集进程和端口
        /// </summary>
        public int CollectMode
        {
            get { return collectMode; }
            set { collectMode = value; }
        }
        /// <summary>
        /// Stored as 1 or 0 by Commit and Update and read back through Convert.ToBoolean.
        /// </summary>
        bool enabled;

        /// <summary>
        /// 是否可用
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// Drives Commit: only New, Updated and Deleted produce a statement.
        /// </summary>
        State state;

        /// <summary>
        /// 任务状态
        /// </summary>
        public State State
        {
            get { return state; }
            set { state = value; }
        }

        string serverIp;

        public string ServerIp
        {
            get { return serverIp; }
            set { serverIp = value; }
        }

        public override string ToString()
        {
            return taskName;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Quote(string value)
        {
            // Doubling each single quote keeps the value inside its SQL literal, so it's becomes
            // it''s. Null stays null, and string.Format renders it as empty text, so the literal
            // becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 查找任务列表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public static List<ServiceTask> FindAll(string condition)
        {
            // 执行查询
            string sql = "SELECT id, task_name, regular_expression, monitor_period, monitor_unit, collect_mode, enabled,server_ip FROM conf_services_task ";

            if (!string.IsNullOrEmpty(condition))
            {
                // Follows the same condition rule as Service.FindAll: only a trimmed lowercase
                // "order by" skips WHERE.
                if (condition.Trim().StartsWith("order by"))
                    sql += condition;
                else
                    sql += " WHERE " + condition;
            }

            IDBAgent db = ClsDBAccess.CreateDBAgent();
            DataTable result = db.ExeQuery(sql);

            List<ServiceTask> items = new List<ServiceTask>();
            if (result.Rows.Count == 0)
                return items;

            ServiceTask si;
            foreach (DataRow row in result.Rows)
            {
                si = new ServiceTask();
                si.id = row[0].ToString();
                si.taskName = row[1].ToString();
                si.regularExpression = row[2].ToString();
                si.monitorPeriod = Convert.ToInt32(row[3]);
                si.monitorUnit = Convert.ToInt32(row[4]);
                si.collectMode = Convert.ToInt32(row[5]);
                si.enabled = Convert.ToBoolean(row[6]);
                // Rows loaded from the database start as Clean, so calling Commit without changing
                // the state runs no SQL.
                si.state = State.Clean;
                si.ServerIp = row[7].ToString();
                items.Add(si);
            }

            return items;
        }

        /// <summary>
        /// 提交更改
        /// </summary>
        public void Commit()
        {
            string sql = null;

            IDBAgent db = ClsDBAccess.CreateDBAgent();

            // 产生应用实体的ID，利用Guid的原理
            Guid guid = System.Guid.NewGuid();
            // A fresh uppercase GUID string is made on every call, but only the New branch uses
            // it, as the entity_id of the inserted row.
            string entityID = guid.ToString().ToUpper();

            switch (state)
            {
                case State.New:
                    sql = "INSERT INTO conf_services_task(id, task_name, regular_expression, monitor_period, monitor_unit, collect_mode, enabled,entity_id,server_ip) " +
                        "VALUES('{0}', '{1}', '{2}', {3}, {4}, {5}, {6},'{7}','{8}')";
                    // For a New task with id T1, name A'B, period 5, unit 1, mode 2 and enabled
                    // true, the VALUES list becomes 'T1', 'A''B', 5, 1, 2, 1, followed by the
                    // quoted entity ID and server IP.
                    sql = string.Format(sql, Quote(id), Quote(taskName), Quote(regularExpression), monitorPeriod.ToString(), monitorUnit.ToString(), collectMode.ToString(),
                         enabled ? "1" : "0",entityID,Quote(serverIp));
                    break;
                case State.Updated:
                    sql = "UPDATE conf_services_task SET task_name='{0}', regular_expression='{1}', monitor_period={2}, monitor_unit={3}, collect_mode={4}, enabled={5} ,server_ip= '{6}' WHERE id='{7}'";
                    sql = string.Format(sql, Quote(taskName), Quote(regularExpression), monitorPeriod.ToString(), monitorUnit.ToString(), collectMode.ToString(),
                        enabled ? "1" : "0",Quote(ServerIp),Quote(id));
                    break;
                case State.Deleted:
                    sql = "DELETE FROM conf_services_task WHERE id='" + Quote(id) + "'";
                    break;
            }

            // Clean or any other state leaves sql null, so nothing is run.
            if (sql != null)
                db.ExeNonQuery(sql);

            // This line is reached only if the statement did not throw. After a database error the
            // state stays as it was, so Commit can be called again.
            state = State.Clean;
        }

        /// <summary>
        /// Updates and renames a task in one UPDATE: the row whose id equals old_id takes every
        /// field from this object, and its id is set to the current ID. Passing the current ID as
        /// old_id makes this a plain update. The statement touches only conf_services_task;
        /// ServiceTaskObj.Save takes a new_taskid for moving service links to a changed ID.
        /// </summary>
        public  void Update(string old_id)
        {
            // 执行查询
            IDBAgent db = ClsDBAccess.CreateDBAgent();
            // 产生应用实体的ID，利用Guid的原理
            Guid guid = System.Guid.NewGuid();
            string entityID = guid.ToString().ToUpper();

            string sql = null;
             // {7} is the new id written into the row and {8} is old_id, which picks the row to
             // change.
             sql = "UPDATE conf_services_task SET task_name='{0}', regular_expression='{1}', monitor_period={2}, monitor_unit={3}, collect_mode={4}, enabled={5} ,server_ip= '{6}',id ='{7}' WHERE id='{8}'";
             sql = string.Format(sql, Quote(taskName), Quote(regularExpression), monitorPeriod.ToString(), monitorUnit.ToString(), collectMode.ToString(),
                     enabled ? "1" : "0", Quote(ServerIp), Quote(id),Quote(old_id));
     

            db.ExeNonQuery(sql);
        }

    }
}

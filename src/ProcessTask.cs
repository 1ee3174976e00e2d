/*
 * Represents one monitoring task row of conf_process_task and writes changes back. Rows loaded by
 * FindAll start in the Clean state. A caller marks an object New, Updated or Deleted and then
 * calls Commit, which issues the matching INSERT, UPDATE or DELETE and resets the state to Clean.
 * Update is a separate path that rewrites the row found by an old ID, including the ID itself.
 * Every text field goes through Quote before it is placed inside a quoted SQL literal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ObvarelCommonSupport;

namespace LorviRo
{
    public class ProcessTask
    {
        private string id;
        private string taskName;
        private string regularExpression;
        private int monitorPeriod;
        private int monitorUnit;
        private int collectMode;
        private bool enabled;
        /// <summary>
        /// Decides which statement Commit issues. FindAll, Commit and callers set it; the setters
        /// of the other properties leave it unchanged.
        /// </summary>
        private State state;
        private string serverIp;
        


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

        public string TaskName
        {
            get
            {
                return taskName;
            }
            set
            {
                taskName = value;
            }
        }

        public string RegularExpression
        {
            get
            {
                return regularExpression;
            }
            set
            {
                regularExpression = value;
            }
        }

        public int MonitorPeriod
        {
            get
            {
                return monitorPeriod;
            }
            set
            {
                monitorPeriod = value;
            }
        }

        public int MonitorUnit
        {
            get
            {
                return monitorUnit;
            }
            set
            {
                monitorUnit = value;
            }
        }

        public int CollectMode
        {
            get { return collectMode; }
            set { collectMode = value; }
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }
        public State State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }

        public string ServerIp 
        {
            set { serverIp = value; }
            get { return serverIp; }
        }

        public override string ToString()
        {
            return taskName;
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside the surrounding '...' literal, so
        /// it's becomes it''s. Null stays null, which string.Format renders as empty, so a null
        /// field is written as ''.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region 群件设计的查询方法
        /// <summary>
        /// 查询所有进程任务
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns>数组链表</returns>
        public static List<ProcessTask> FindAll(string condition)
        {
            // Uses the same condition rule as Process.FindAll: a leading "order by" is appended,
            // and anything else follows WHERE. Columns are read by position, so the select list
            // and the indices below must change together.
            const string SQL = "SELECT id, task_name, regular_expression, monitor_period, monitor_unit, collect_mode, enabled,server_ip FROM conf_process_task ";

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
            List<ProcessTask> list = new List<ProcessTask>();
            if (dataTable.Rows.Count == 0)
                return list;
            foreach (DataRow row in dataTable.Rows)
            {
                ProcessTask task = new ProcessTask();
                task.id = row[0].ToString();
                task.taskName = row[1].ToString();
                task.regularExpression = row[2].ToString();
                task.monitorPeriod = Convert.ToInt32(row[3]);
                task.monitorUnit = Convert.ToInt32(row[4]);
                task.collectMode = Convert.ToInt32(row[5]);
                task.enabled = Convert.ToBoolean(row[6]);
                // A freshly loaded object matches the database, so Commit does nothing for it
                // until a caller changes State.
                task.state = State.Clean;
                task.ServerIp  = row[7].ToString();
                list.Add(task);
            }
            return list;
        }
        #endregion
        /// <summary>
        /// Chooses the statement from state. Clean, or any other value, builds no statement and
        /// runs nothing. State returns to Clean only after the statement succeeds: if ExeNonQuery
        /// throws, the reset is not reached and a retry repeats the same statement.
        /// </summary>
        public void Commit()
        {
            string sql = null;
            IDBAgent agent = ClsDBAccess.CreateDBAgent();
            // A new upper-case GUID is made on every call, but only the INSERT writes it, as
            // entity_id.
            Guid guid = Guid.NewGuid();
            string entityId = guid.ToString().ToUpper();
            switch (state)
            {
                case State.New:
                    sql = "INSERT INTO conf_process_task(id, task_name, regular_expression, monitor_period, monitor_unit, collect_mode, enabled,entity_id,server_ip) " +
                          "VALUES('{0}', '{1}', '{2}', {3}, {4}, {5}, {6},'{7}','{8}')";
                    // enabled is stored as 1 or 0, and the numeric fields are inserted unquoted.
                    sql = string.Format(sql, new object[] { Quote(id), Quote(taskName), Quote(regularExpression), monitorPeriod.ToString(), monitorUnit.ToString(), collectMode.ToString(), enabled ? "1" : "0" ,entityId,Quote(ServerIp)});
                    break;
                case State.Updated:
                    // The WHERE clause uses the current id, so this path cannot change a task's
                    // id. Update with the old id does that.
                    sql = "UPDATE conf_process_task SET task_name='{0}', regular_expression='{1}', monitor_period={2}, monitor_unit={3}, collect_mode={4}, enabled={5} ,server_ip= '{6}' " +
                          "WHERE id='{7}'";
                    sql = string.Format(sql, new object[] { Quote(taskName), Quote(regularExpression), monitorPeriod.ToString(), monitorUnit.ToString(), collectMode.ToString(), enabled ? "1" : "0" ,Quote(ServerIp), Quote(id)});
                    break;
                case State.Deleted:
                    sql = "DELETE FROM conf_process_task WHERE id='" + Quote(id) + "'";
                    break;
            }

            if (sql != null)
                agent.ExeNonQuery(sql);
            state = State.Clean;
        }
        /// <summary>
        /// Rewrites the row whose id is old_id with every current field, including setting id to
        /// the current ID, so it renames a task. It does not read or change state, and if no row
        /// matches, nothing is updated and no error is raised.
        /// </summary>
        public void Update(string old_id)
        {
            IDBAgent agent = ClsDBAccess.CreateDBAgent();
            Guid guid = Guid.NewGuid();
            string entityId = guid.ToString().ToUpper();
            string sql = null;
           
            sql = "UPDATE conf_process_task SET task_name='{0}', regular_expression='{1}', monitor_period={2}, monitor_unit={3}, collect_mode={4}, enabled={5} ,server_ip= '{6}',id ='{7}' " +
                          "WHERE id='{8}'";
            sql = string.Format(sql, new object[] { Quote(taskName), Quote(regularExpression), monitorPeriod.ToString(), monitorUnit.ToString(), collectMode.ToString(), enabled ? "1" : "0", Quote(ServerIp), Quote(id), Quote(old_id) });

            agent.ExeNonQuery(sql);
        }
    }
}

/*
 * Reads and rewrites the links between monitoring tasks and processes in conf_process_task_obj.
 * FindAll joins each link to its conf_process row, so the result carries the process label,
 * address, port, run settings and key flag; only the two IDs are writable. Save replaces a task's
 * whole link set and then rebuilds the default task's links. UpdateDefaultTask runs that rebuild
 * alone and reports failure in a message box instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ObvarelCommonSupport;
using System.Windows.Forms;

namespace LorviRo
{
    public class ProcessTaskObj
    {
        private string taskID;
        private string processID;
        private string processName;
        private string serverIP;
        private int processPort;
        private string runPath;
        private string runParam;
        private bool isKeyProcess;

        public string TaskID
        {
            get
            {
                return taskID;
            }
            set
            {
                taskID = value;
            }
        }

        public string ProcessID
        {
            get
            {
                return processID;
            }
            set
            {
                processID = value;
            }
        }

        public string ProcessName
        {
            get
            {
                return processName;
            }
        }

        public string ServerIP
        {
            get
            {
                return serverIP;
            }
        }

        public int ProcessPort
        {
            get
            {
                return processPort;
            }
        }

        public string RunPath
        {
            get
            {
                return runPath;
            }
        }

        public string RunParam
        {
            get
            {
                return runParam;
            }
        }

        public bool IsKeyProcess
        {
            get
            {
                return isKeyProcess;
            }
        }

        public override string ToString()
        {
            return processName;
        }

        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The base query already has a WHERE clause for the join, so a caller condition is joined
        /// with AND. A condition starting with "order by" after trimming is appended as-is after
        /// the trailing space. Columns come back by position, with user_label becoming ProcessName.
        /// </summary>
        public static List<ProcessTaskObj> FindAll(string condition)
        {
            const string SQL = "SELECT o.task_id, o.process_id, p.user_label, p.server_ip, p.process_port, p.run_path, p.run_param, p.is_key " +
                                "FROM conf_process_task_obj o, conf_process p WHERE o.process_id=p.id ";

            string strSql = SQL;
            if (!string.IsNullOrEmpty(condition))
            {
                if (condition.Trim().StartsWith("order by"))
                {
                    strSql += condition;
                }
                else
                {
                    strSql += " AND " + condition;
                }
            }

            IDBAgent agent = ClsDBAccess.CreateDBAgent();
            DataTable dataTable = agent.ExeQuery(strSql);
            List<ProcessTaskObj> list = new List<ProcessTaskObj>();
            if (dataTable.Rows.Count == 0)
                return list;
            foreach (DataRow row in dataTable.Rows)
            {
                ProcessTaskObj taskObj = new ProcessTaskObj();
                taskObj.taskID = row[0].ToString();
                taskObj.processID = row[1].ToString();
                taskObj.processName = row[2].ToString();
                taskObj.serverIP = row[3].ToString();
                taskObj.processPort = Convert.ToInt32(row[4]);
                taskObj.runPath = row[5].ToString();
                taskObj.runParam = row[6].ToString();
                taskObj.isKeyProcess = Convert.ToBoolean(row[7]);
                list.Add(taskObj);
            }
            return list;
        }


        /// <summary>
        /// Keeps the links under the same task id.
        /// </summary>
        public static void Save(string taskID, List<string> processIDs)
        {
            Save(taskID, processIDs, null);
        }

        /// <summary>
        /// Nothing happens when taskID is null or empty or processIDs is null, and an empty list
        /// removes every link of the task and adds none. Old links are found by taskID, but new
        /// ones are written under new_taskid when it is given, so a task renamed with
        /// ProcessTask.Update can have its links moved in one call. All inserted rows share one
        /// entity_id. Failures are not caught here.
        /// </summary>
        public static void Save(string taskID, List<string> processIDs, string new_taskid)
        {
            if (string.IsNullOrEmpty(taskID) || processIDs == null)
                return;
           
          
            IDBAgent agent = ClsDBAccess.CreateDBAgent();
            string sql = null;

            // Deleting first makes the save a full replacement, so saving a process again does not
            // create a duplicate row.
            sql = "DELETE FROM conf_process_task_obj WHERE task_id='" + Quote(taskID) + "'";
            agent.ExeNonQuery(sql);

            Guid guid = Guid.NewGuid();
            string entityId = guid.ToString().ToUpper();

            string id = string.IsNullOrEmpty(new_taskid) ? taskID : new_taskid;
            foreach (string processID in processIDs)
            {
                sql = "INSERT INTO conf_process_task_obj(task_id, process_id,entity_id) VALUES('" + Quote(id) + "', '" + Quote(processID) + "','" + entityId + "')";
                agent.ExeNonQuery(sql);
            }

            // The default-task rebuild runs only if a conf_process_task row with that id exists.
            // count(*) returns one row, which is read at Rows[0].
            string strCmd2 = "SELECT count(*) FROM conf_process_task WHERE id='" + ProcessTaskForm.defalutTask + "'";
            DataTable table2 = agent.ExeQuery(strCmd2);
            if (table2.Rows[0][0] != DBNull.Value && Convert.ToInt32(table2.Rows[0][0]) != 0)
            {
                // The default task's links are removed before the insert so that the NOT IN
                // subquery no longer sees them. A key process linked only to the default task then
                // counts as unlinked and is added back, while one now linked to the saved task is
                // left out.
                string strCmd4 = "DELETE FROM conf_process_task_obj WHERE task_id='" + ProcessTaskForm.defalutTask + "'";
                agent.ExeNonQuery(strCmd4);
                // Adds every process with is_key=1 that no task links to, so each key process
                // stays under some task.
                string strCmd3 = " insert into conf_process_task_obj(entity_id,task_id,process_id) select '" + entityId + "', '" + ProcessTaskForm.defalutTask + "', id" +
                    " from conf_process where id not in (select process_id from conf_process_task_obj) and is_key=1";
                agent.ExeNonQuery(strCmd3);

            }
        }

        /// <summary>
        ///保存时更新默认任务中
        /// </summary>
        public static void UpdateDefaultTask()
        {
            // Any exception from the query or the statements becomes a warning box saying the
            // default task update failed, and the caller gets no error.
            try
            {
                IDBAgent agent = ClsDBAccess.CreateDBAgent();
                Guid guid = Guid.NewGuid();
                string entityId = guid.ToString().ToUpper();
                string strCmd2 = "SELECT count(*) FROM conf_process_task WHERE id='" + ProcessTaskForm.defalutTask + "'";
                DataTable table2 = agent.ExeQuery(strCmd2);
                if (table2.Rows[0][0] != DBNull.Value && Convert.ToInt32(table2.Rows[0][0]) != 0)
                {
                    string strCmd4 = "DELETE FROM conf_process_task_obj WHERE task_id='" + ProcessTaskForm.defalutTask + "'";
                    agent.ExeNonQuery(strCmd4);
                    string strCmd3 = " insert into conf_process_task_obj(entity_id,task_id,process_id) select '" + entityId + "', '" + ProcessTaskForm.defalutTask + "', id" +
                        " from conf_process where id not in (select process_id from conf_process_task_obj) and is_key=1";
                    agent.ExeNonQuery(strCmd3);

                }
            }
            catch (Exception)
            {
                ObvarelMessageBox.Show("更新默认任务失败", "提示消息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

/*
 * Models the link between a task and a service, together with that service's details, and
 * maintains the conf_services_task_obj link table. FindAll reads the links joined to conf_services
 * and fills the service-side getter-only properties from that join. Save replaces every link of
 * one task, can move those links to a new task ID, and then rebuilds the links of the default task
 * whose ID is ServiceTaskForm.defalutTask. UpdateDefaultTask runs that same rebuild on its own and
 * leaves other tasks untouched.
 */
using System;
using System.Collections.Generic;
using ObvarelCommonSupport;
using System.Data;

namespace LorviRo
{
    /// <summary>
    /// 任务对象类
    /// </summary>
    public class ServiceTaskObj
    {
        string taskID;

        /// <summary>
        /// 任务ID
        /// </summary>
        public string TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }
        string serviceID;

        /// <summary>
        /// 服务ID
        /// </summary>
        public string ServiceID
        {
            get { return serviceID; }
            set { serviceID = value; }
        }

        /// <summary>
        /// This value and the other getter-only values through isKeyService are assigned only
        /// inside FindAll, from the joined conf_services row.
        /// </summary>
        string serviceName;

        /// <summary>
        /// 服务名称
        /// </summary>
        public string ServiceName
        {
            get { return serviceName; }
        }
        string serverIP;

        /// <summary>
        /// 服务IP
        /// </summary>
        public string ServerIP
        {
            get { return serverIP; }
        }
        int servicesPort;

        /// <summary>
        /// 端口
        /// </summary>
        public int ServicePort
        {
            get { return servicesPort; }
        }
        string runPath;

        /// <summary>
        /// 运行路径
        /// </summary>
        public string RunPath
        {
            get { return runPath; }
        }
        string runParam;

        /// <summary>
        /// 运行参数
        /// </summary>
        public string RunParam
        {
            get { return runParam; }
        }

        bool isKeyService;

        /// <summary>
        /// 是否为关键服务
        /// </summary>
        public bool IsKeyService
        {
            get { return isKeyService; }
        }

        int starttype;

        /// <summary>
        /// 启动类型
        /// </summary>
        public int StartType
        {
            get { return starttype; }
        }

        /// <summary>
        /// Anything that formats the link as text shows the service's user_label.
        /// </summary>
        public override string ToString()
        {
            return serviceName;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Quote(string value)
        {
            // Doubles single quotes in the same way as ServiceTask.Quote; null passes through as
            // null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 查找任务包括的服务对象列表
        /// </summary>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public static List<ServiceTaskObj> FindAll(string condition)
        {
            // 执行查询
            string sql = "SELECT o.task_id, o.services_id, p.user_label, p.server_ip, p.services_port, p.run_path, p.run_param, p.is_key " +
                "FROM conf_services_task_obj o, conf_services p WHERE o.services_id=p.id ";

            // The base query already has a WHERE for the join, so an extra condition is joined
            // with AND and can use the aliases o and p. For example, "o.task_id='T1'" gives "...
            // WHERE o.services_id=p.id AND o.task_id='T1'". A trimmed condition that starts with
            // lowercase "order by" is appended directly instead.
            if (!string.IsNullOrEmpty(condition))
            {
                if (condition.Trim().StartsWith("order by"))
                    sql += condition;
                else
                    sql += " AND " + condition;
            }

            IDBAgent db = ClsDBAccess.CreateDBAgent();
            DataTable result = db.ExeQuery(sql);

            List<ServiceTaskObj> items = new List<ServiceTaskObj>();
            if (result.Rows.Count == 0)
                return items;

            ServiceTaskObj si;
            // The inner join drops links whose service has no row in conf_services. Columns are
            // read by position in the order of the SELECT list, and a NULL in services_port or
            // is_key makes Convert throw.
            foreach (DataRow row in result.Rows)
            {
                si = new ServiceTaskObj();
                si.taskID = row[0].ToString();
                si.serviceID = row[1].ToString();
                si.serviceName = row[2].ToString();
                si.serverIP = row[3].ToString();
                si.servicesPort = Convert.ToInt32(row[4]);
                si.runPath = row[5].ToString();
                si.runParam = row[6].ToString();
                si.isKeyService = Convert.ToBoolean(row[7]);

                items.Add(si);
            }

            return items;
        }

        /// <summary>
        /// 保存任务对象关系
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="servicesIDs"></param>
        public static void Save(string taskID, List<string> servicesIDs)
        {
            // Passes no new ID, so the links stay under taskID.
            Save(taskID, servicesIDs, null);
        }

        /// <summary>
        /// 保存任务对象关系
        /// </summary>
        /// <param name="taskID"></param>
        /// <param name="servicesIDs"></param>
        public static void Save(string taskID,List<string> servicesIDs,string new_taskid)
        {
            // Returns silently for an empty task ID or a null list. An empty list still goes on
            // and removes every link of the task.
            if (string.IsNullOrEmpty(taskID) || servicesIDs == null)
                return;

            IDBAgent db = ClsDBAccess.CreateDBAgent();

            string sql = null;
            // 先删除原有数据
            sql = "DELETE FROM conf_services_task_obj WHERE task_id='" + Quote(taskID) + "'";
            // The old links are removed under taskID before any insert, so the task ends up with
            // exactly the services in servicesIDs. Each entry, duplicates included, gets its own
            // INSERT.
            db.ExeNonQuery(sql);

            Guid guid = System.Guid.NewGuid();
            // All rows inserted by this call share one GUID as entity_id, including the
            // default-task rows below.
            string entityID = guid.ToString().ToUpper();

            // When new_taskid is given, links deleted under taskID are re-created under it. For
            // example, taskID T1, new_taskid T2 and services S1 and S2 give rows (T2,S1) and
            // (T2,S2). Links that already exist under new_taskid are not deleted.
            string insert_id=string.IsNullOrEmpty(new_taskid)?taskID:new_taskid;

            foreach (string serviceID in servicesIDs)
            {
                sql = "INSERT INTO conf_services_task_obj(task_id, services_id,entity_id) VALUES('" + Quote(insert_id) + "', '"
                    + Quote(serviceID) + "','"+entityID+"')";
                db.ExeNonQuery(sql);
            }

            //检查是否需要更改 默认任务的关连关系
            try
            {

               // 执行查询
               string sql_select = "SELECT count(*) FROM conf_services_task WHERE id='" + ServiceTaskForm.defalutTask + "'";
               // Counts task rows with the default ID to learn whether the default task exists.
               // The rebuild runs only when the count is non-null and non-zero.
               DataTable result = db.ExeQuery(sql_select);

               if (result.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(result.Rows[0][0] )!= 0)
               {
                   //存在默认任务
                   string del_s = "DELETE FROM conf_services_task_obj WHERE task_id='" + ServiceTaskForm.defalutTask + "'";
                   // The default task's own links must be removed first, so that the NOT IN
                   // subquery below excludes only services linked to other tasks. Every key
                   // service (is_key=1) that no other task covers then ends up under the default
                   // task, including any this call just unlinked.
                   db.ExeNonQuery(del_s);
                   string insert_s = " insert into conf_services_task_obj(entity_id,task_id,services_id) select '" + entityID + "', '" + ServiceTaskForm.defalutTask
                        + "', id from conf_services where id not in (select services_id from conf_services_task_obj) and is_key=1";
                   db.ExeNonQuery(insert_s);
               }
            }
            catch (Exception)
            { 
                // A failure in the default-task step is shown to the user and swallowed, so Save
                // still returns normally. Errors from the delete and inserts above reach the
                // caller.
                ObvarelCommonSupport.ObvarelMessageBox.Show("更新默认任务失败", "提示消息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 更新默认任务关系
        /// </summary>
        public static void UpdateDefaultTask()
        {

            // The whole body, including creating the database agent, is inside the try, so any
            // failure is reported through the message box and not thrown.
            try
            {
                IDBAgent db = ClsDBAccess.CreateDBAgent();
                // 产生应用实体的ID，利用Guid的原理
                Guid guid = System.Guid.NewGuid();
                string entityID = guid.ToString().ToUpper();

                // 执行查询
                string sql_select = "SELECT count(*) FROM conf_services_task WHERE id='" + ServiceTaskForm.defalutTask + "'";
                DataTable result = db.ExeQuery(sql_select);

                // Runs the same rebuild as the end of Save, with its own fresh entity_id GUID for
                // the inserted rows.
                if (result.Rows[0][0] != System.DBNull.Value && Convert.ToInt32(result.Rows[0][0]) != 0)
                {
                    //存在默认任务
                    string del_s = "DELETE FROM conf_services_task_obj WHERE task_id='" + ServiceTaskForm.defalutTask + "'";
                    db.ExeNonQuery(del_s);
                    string insert_s = " insert into conf_services_task_obj(entity_id,task_id,services_id) select '" + entityID + "', '" + ServiceTaskForm.defalutTask
                         + "', id from conf_services where id not in (select services_id from conf_services_task_obj) and is_key=1";
                    db.ExeNonQuery(insert_s);
                }
            }
            catch (Exception)
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show("更新默认任务失败", "提示消息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
    }
}

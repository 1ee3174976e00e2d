/*
 * Loads link data-collection tasks from the database into a caller-supplied hashtable. Each task
 * row becomes an entry keyed by task id, and each entry gets a nested hashtable of its linked
 * objects, read by GetTaskObj. The database agent is created lazily on first use and reused by
 * every query of the instance. GetSeverIP separately lists distinct server IPs from two server
 * tables.
 */
using System;
using System.Data;
using System.Collections;

namespace LorviRo
{
    /// <summary>
    /// 链路数据采集任务
    /// </summary>
    internal class LinkCollectTask
    {
        /// <summary>
        /// 数据库代理
        /// </summary>
        private ObvarelCommonSupport.IDBAgent _z_aOraAgent = null;
        protected ObvarelCommonSupport.IDBAgent DBAgent
        {
            get
            {
                // The agent is created on first access and reused afterwards, so every query of
                // this instance goes through one agent.
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }
		// 链路数据采集任务表名
        private string TaskTable;
        public LinkCollectTask()
        {
            TaskTable = "link_task";
        }

        public DataTable GetSeverIP()
        {
            string strsql = "SELECT distinct ip FROM conf_pc_server WHERE ne_belong='1' or ne_belong='2'";
            // UNION also drops IPs that appear in both tables, and the trailing ORDER BY sorts the
            // combined result.
            strsql += " union SELECT distinct ip FROM conf_unix_server WHERE ne_belong='1' or ne_belong='2' order by ip";
            DataTable Result = DBAgent.ExeQuery(strsql);
            return Result;
        }
        /// <summary>
        /// 获取所有任务组(timer task)
        /// </summary>
        /// <returns></returns>
        public bool GetAllTaskList(ref System.Collections.Hashtable ht)
        {
            string strsql = "select task_id,task_name,period,period_unit,server_ip,isvalid from " + TaskTable + " order by task_name";
            DataTable dtTask = new DataTable();
            try
            {
                dtTask = DBAgent.ExeQuery(strsql);
                // An empty table returns false, just as a failed query does, so callers can't tell
                // the two cases apart.
                if (dtTask.Rows.Count == 0)
                {
                    return false;
                }
                LinkCollectTaskEntry collect = null;
                foreach (DataRow row in dtTask.Rows)
                {
                    collect = new LinkCollectTaskEntry();
                    collect.TaskName = row["task_name"].ToString();
                    collect.TaskID = row["task_id"].ToString();
                    collect.Period = row["period"].ToString();
                    collect.PeriodUnit = row["period_unit"].ToString();
                    collect.IsAvailable = row["isvalid"].ToString();
                    collect.SeverIP = row["server_ip"].ToString();
                    // 取得网元
                    collect.Objects.Add("0102013012", GetTaskObj(collect.TaskID));
                    // A repeated task_id makes Add throw; the catch then returns false, but
                    // entries added before it stay in ht.
                    ht.Add(collect.TaskID, collect);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.Write(ex.ToString());
                return false;
            }
            finally
            {
                // This runs in finally, so the table is disposed even on the early false returns.
                dtTask.Dispose();
            }
            return true;
        }

        /// <summary>
        /// 获取任务(taskname)某一对象
        /// </summary>
        /// <returns></returns>
        private Hashtable GetTaskObj(string taskId)
        {
            // A null taskId becomes the quoted empty string ''. GetStringOfString doubles any
            // single quote, so the id can't end the SQL literal early.
            string strsql = "SELECT a.obj_id,a.resid,v.user_label FROM link_task_info a, view_conf_network_link v WHERE task_id=" + DBHelper.GetStringOfString(taskId ?? "") + " and a.obj_id=v.id";
            DataTable dtTask = DBAgent.ExeQuery(strsql);
            Hashtable htObjs = new Hashtable();
            LinkCollectObjEntry obj = null;
            for (int j = 0; j < dtTask.Rows.Count; j++)
            {
                obj = new LinkCollectObjEntry();
                obj.ObjID = dtTask.Rows[j]["obj_id"].ToString();
                obj.ResID = dtTask.Rows[j]["resid"].ToString();
                obj.UserLabel = dtTask.Rows[j]["user_label"].ToString();
                // Entries are keyed by obj_id, so a repeated obj_id throws here; when called from
                // GetAllTaskList, that exception lands in its catch.
                htObjs.Add(dtTask.Rows[j]["obj_id"].ToString(), obj);
            }
            return htObjs;
        }
	}
}

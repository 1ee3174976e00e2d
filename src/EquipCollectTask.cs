/*
 * Reads the equipment collection task list from the equip_task table, and reads the distinct
 * server IPs from the pc and unix server configuration tables. Both queries go through one
 * database agent, which is created on first use and then kept for this instance. GetAllTaskList
 * fills a caller-supplied Hashtable keyed by task ID with one EquipCollectTaskEntry per row. For
 * entries whose template flag is "按对象监测" it also loads their collection objects.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Collections;

namespace LorviRo
{
    /// <summary>
    /// 设备收集任务操作类，包含读、写、修改、删除等功能
    /// </summary>
    internal class EquipCollectTask
    {
        //设备收集任务存储的表
        private string TaskTable;
        /// <summary>
        /// Backing field for DBAgent; it stays null until the property is first read.
        /// </summary>
        private ObvarelCommonSupport.IDBAgent _z_aOraAgent;
        protected ObvarelCommonSupport.IDBAgent DBAgent
        {
            get
            {
                // The agent is created lazily, so every later query on this instance reuses the
                // same agent.
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }
        
        /// <summary>
        /// 设备收集任务操作类的构造函数
        /// </summary>
        public EquipCollectTask()
        {
            //设备收集任务存储的表
            TaskTable = "equip_task";
        }

        /// <summary>
        /// 获取SNMP服务器的IP地址
        /// </summary>
        /// <returns>返回服务器的IP地址</returns>
        public DataTable GetSeverIP()
        {
            string sqlSel="SELECT distinct ip FROM conf_pc_server WHERE ne_belong='1' or ne_belong='2'";//获取pc类型的服务器
            // UNION also removes IPs that appear in both tables, and the ORDER BY sorts the
            // combined result rather than only the unix part.
            sqlSel +=" union SELECT distinct ip FROM conf_unix_server WHERE ne_belong='1' or ne_belong='2' order by ip";//获取unix类型的服务器
            DataTable tab = DBAgent.ExeQuery(sqlSel);
            return tab;
            
        }
        /// <summary>
        /// 获取所有收集任务
        /// </summary>
        /// <param name="ht">以任务编号为键存放收集任务</param>
        /// <returns>如果获取成功则返回true，否则返回false</returns>
        public bool GetAllTaskList(ref Hashtable ht)
        {
            
            string sqlStr="select task_id,task_name,period,period_unit,resid,isTemplet,isvalid,server_ip from "+TaskTable+" order by task_name";
            DataTable tab = new DataTable();
            try
            {
                tab = DBAgent.ExeQuery(sqlStr);
                // An empty table returns false, just as a failure does, and leaves ht untouched.
                if (tab.Rows.Count == 0)
                {
                    return false;
                }
                foreach (DataRow dr in tab.Rows)
                {
                    EquipCollectTaskEntry taskEntry = new EquipCollectTaskEntry();

                    taskEntry.TaskName = dr["task_name"].ToString();
                    taskEntry.TaskID = dr["task_id"].ToString();
                    
                    taskEntry.Period = dr["period"].ToString();
                    taskEntry.PeriodUnit = dr["period_unit"].ToString();
                    taskEntry.ResID = dr["resid"].ToString();
                    taskEntry.IsTemplate = dr["isTemplet"].ToString();
                    taskEntry.IsAvailable = dr["isvalid"].ToString();
                    taskEntry.SeverIP = dr["server_ip"].ToString();

                    if (taskEntry.IsTemplate == "按对象监测")//当类型为按对象监测时，获取任务对象
                    {
                        taskEntry.GetAllCollectObj();
                    }
                    // Hashtable.Add throws on a duplicate task ID; the catch then returns false,
                    // but the entries already added stay in ht.
                    ht.Add(taskEntry.TaskID, taskEntry);
                }
            }
            catch (Exception ex)
            {
                Debug.Write(ex.ToString());
                return false;
            }
            finally
            {
                // This runs on every exit path, including the early returns, so the table is
                // always disposed.
                tab.Dispose();
            }

            return true;
        }
       
    }
   
}

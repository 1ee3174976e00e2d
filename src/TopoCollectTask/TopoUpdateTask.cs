using System;
using System.Collections.Generic;
using System.Data;

namespace LorviRo.TopoCollectTask
{
    /// <summary>
    /// 资源发现任务操作类，读、写、修改、删除、启用和禁用topo_collector_task中的任务
    /// </summary>
    public class TopoUpdateTask
    {
        //资源发现任务存储的表
        private string TaskTable;
        private ObvarelCommonSupport.IDBAgent _z_aOraAgent;
        protected ObvarelCommonSupport.IDBAgent DBAgent
        {
            get
            {
                if (_z_aOraAgent == null)
                    _z_aOraAgent = ObvarelCommonSupport.ClsDBAccess.CreateDBAgent();
                return _z_aOraAgent;
            }
        }

        public TopoUpdateTask()
        {
            TaskTable = "topo_collector_task";
        }

        private static string Flag(bool value)
        {
            return value ? "'1'" : "'0'";
        }

        private static string Text(string value)
        {
            return DBHelper.GetStringOfString(value ?? "");
        }

        /// <summary>
        /// 获取所有资源发现任务，失败时返回null
        /// </summary>
        public List<TopoUpdateEntry> GetTopoUpdateList()
        {
            string sqlStr = "select task_id,task_name,server_id,collector_type,collector_way,root_ip,start_time,is_ping,community,ip_scope,default_property,"
                + "run_type,quartz,remark,auto_add,auto_modify,auto_delete,is_enable,is_running from " + TaskTable + " order by task_name";
            try
            {
                List<TopoUpdateEntry> list = new List<TopoUpdateEntry>();
                foreach (DataRow dr in DBAgent.ExeQuery(sqlStr).Rows)
                {
                    TopoUpdateEntry entry = new TopoUpdateEntry(dr["task_id"].ToString(), dr["task_name"].ToString(), dr["server_id"].ToString(),
                        dr["collector_type"].ToString(), dr["collector_way"].ToString(), dr["root_ip"].ToString(), dr["start_time"].ToString(),
                        dr["is_ping"].ToString(), dr["community"].ToString(), dr["ip_scope"].ToString(), dr["default_property"].ToString());
                    entry.RunType = dr["run_type"].ToString();
                    entry.Quartz = dr["quartz"].ToString();
                    entry.Remark = dr["remark"].ToString();
                    entry.AutoAdd = dr["auto_add"].ToString() == "1";
                    entry.AutoModify = dr["auto_modify"].ToString() == "1";
                    entry.AutoDelete = dr["auto_delete"].ToString() == "1";
                    entry.IsEnable = dr["is_enable"].ToString() == "1";
                    entry.IsRunning = dr["is_running"].ToString() == "1";
                    list.Add(entry);
                }
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// 任务在数据库中是否启用
        /// </summary>
        public bool CheckIsEnable(TopoUpdateEntry topoUpdateEntry)
        {
            DataTable tab = DBAgent.ExeQuery("select is_enable from " + TaskTable + " where task_id=" + Text(topoUpdateEntry.ID));
            return tab.Rows.Count > 0 && tab.Rows[0]["is_enable"].ToString() == "1";
        }

        public bool DelUpdateTopoEntry(TopoUpdateEntry topoUpdateEntry)
        {
            return Execute("delete from " + TaskTable + " where task_id=" + Text(topoUpdateEntry.ID));
        }

        /// <summary>
        /// 启用任务；同一发现服务器上已有其它启用的任务时不启用，返回false
        /// </summary>
        public bool StartTopoUpdateEntry(TopoUpdateEntry topoUpdateEntry)
        {
            DataTable tab = DBAgent.ExeQuery("select count(*) from " + TaskTable + " where is_enable='1' and server_id="
                + Text(topoUpdateEntry.ServerID) + " and task_id<>" + Text(topoUpdateEntry.ID));
            if (Convert.ToInt32(tab.Rows[0][0]) > 0)
                return false;
            return Execute("update " + TaskTable + " set is_enable='1' where task_id=" + Text(topoUpdateEntry.ID));
        }

        public bool StopTopoUpdateEntry(TopoUpdateEntry topoUpdateEntry)
        {
            return Execute("update " + TaskTable + " set is_enable='0' where task_id=" + Text(topoUpdateEntry.ID));
        }

        public bool AddTopoUpdateEntry(TopoUpdateEntry e)
        {
            string sqlStr = "insert into " + TaskTable + "(task_id,task_name,server_id,collector_type,collector_way,root_ip,ip_scope,run_type,start_time,quartz,"
                + "is_ping,community,remark,auto_add,auto_modify,auto_delete,is_enable,is_running,default_property) values("
                + Text(e.ID) + "," + Text(e.Name) + "," + Text(e.ServerID) + "," + Text(e.CollectorType) + "," + Text(e.CollectorWay) + ","
                + Text(e.RootIP) + "," + Text(e.IPScope) + "," + Text(e.RunType) + "," + Text(e.StartTime) + "," + Text(e.Quartz) + ","
                + Text(e.IsPing) + "," + Text(e.Community) + "," + Text(e.Remark) + "," + Flag(e.AutoAdd) + "," + Flag(e.AutoModify) + ","
                + Flag(e.AutoDelete) + "," + Flag(e.IsEnable) + "," + Flag(e.IsRunning) + "," + Text(e.defaultProperty) + ")";
            return Execute(sqlStr);
        }

        public bool UpdateTopoUpdateEntry(TopoUpdateEntry e)
        {
            string sqlStr = "update " + TaskTable + " set task_name=" + Text(e.Name) + ",server_id=" + Text(e.ServerID)
                + ",collector_type=" + Text(e.CollectorType) + ",collector_way=" + Text(e.CollectorWay) + ",root_ip=" + Text(e.RootIP)
                + ",ip_scope=" + Text(e.IPScope) + ",run_type=" + Text(e.RunType) + ",start_time=" + Text(e.StartTime)
                + ",quartz=" + Text(e.Quartz) + ",is_ping=" + Text(e.IsPing) + ",community=" + Text(e.Community) + ",remark=" + Text(e.Remark)
                + ",auto_add=" + Flag(e.AutoAdd) + ",auto_modify=" + Flag(e.AutoModify) + ",auto_delete=" + Flag(e.AutoDelete)
                + ",is_enable=" + Flag(e.IsEnable) + ",default_property=" + Text(e.defaultProperty) + " where task_id=" + Text(e.ID);
            return Execute(sqlStr);
        }

        private bool Execute(string sqlStr)
        {
            try
            {
                return DBAgent.ExeNonQuery(sqlStr) == 1;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 获取资源发现服务器的IP地址，列名为IP
        /// </summary>
        public DataTable GetSeverIP()
        {
            return new EquipCollectTask().GetSeverIP();
        }

        /// <summary>
        /// 获取拓扑节点
        /// </summary>
        public DataTable GetTopoNodeInfo()
        {
            return DBAgent.ExeQuery("SELECT a.node_id,a.user_label FROM topo_net_node a ORDER BY a.node_id");
        }
    }
}

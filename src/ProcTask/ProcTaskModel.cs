/*
 * Reads and updates process monitoring configuration through one database agent created for each
 * model instance. Two queries return the same process columns, one grouped under applications and
 * one under servers, with stored codes turned into display labels inside the SQL. A third query
 * lists collection server IPs. UpdateProcTask switches a process's monitoring on or off and
 * reports the outcome in a message box. The SQL uses Oracle decode, || concatenation and (+)
 * outer-join syntax.
 */
using System;
using System.Linq;
using System.Data;
using ObvarelCommonSupport;
using System.Windows.Forms;

namespace LorviRo.ProcTask
{
    /// <summary>
    /// 进程监测指标管理逻辑处理
    /// </summary>
    class ProcTaskModel
    {
        private IDBAgent _dbAgent;

        public ProcTaskModel()
        {
            _dbAgent = ClsDBAccess.CreateDBAgent();
        }

        public DataTable GetProcGroupByApp()
        {
            string sql = "select proc.id,proc.user_label,proc.server_id,task_status,collect_mode,monitor_info,server_name ,app.id as app_id,app.user_label as app_name";
            sql += " from";
            sql += " (select p.id,p.user_label,p.server_id,";
            // For example, monitor_period 5 with monitor_unit 1 gives "5小时". An unlisted unit
            // makes decode return null, leaving just the number.
            sql += " \tp.monitor_period||decode(p.monitor_unit,0,'分钟',1,'小时',2,'天') as monitor_info,";
            // Any status other than 1, including null, becomes '0', so callers only ever see '1'
            // or '0'.
            sql += " \tdecode(p.task_status,1,'1','0') as task_status,";
            // Codes outside 1 to 5 give a null collect_mode.
            sql += " \tdecode(p.collect_mode,1,'SNMP',2,'Agent for windows',3,'Telnet',4,'Agent for unix',5,'SQL查询') as collect_mode,";
            sql += " \tr.user_label||'('||r.ip||')' as server_name ";
            sql += " from conf_app_proc p,view_conf_server r ";
            sql += " where p.server_id = r.id";
            sql += " ) proc ,";
            sql += " (select a.id,a.user_label ,c.equip_id";
            sql += " from conf_app_info a,conf_custom_equip c";
            sql += " where a.associate_view = c.custom_topo_serial ";
            sql += " ) app ";
            // The (+) makes this an outer join, so processes with no matching equipment entry
            // still appear with null app_id and app_name. In the ascending order below, Oracle
            // sorts those nulls last by default.
            sql += " where proc.id=app.equip_id(+)";
            sql += " order by app_name,user_label";

            return _dbAgent.ExeQuery(sql);
        }

        public DataTable GetProcGroupByServer()
        {
            // Returns the same derived columns as GetProcGroupByApp, without the application join,
            // sorted by server then process label.
            string sql = "select p.id,p.user_label,p.server_id,p.monitor_period||decode(p.monitor_unit,0,'分钟',1,'小时',2,'天') as monitor_info,decode(p.task_status,1,'1','0') as task_status,decode(p.collect_mode,1,'SNMP',2,'Agent for windows',3,'Telnet',4,'Agent for unix',5,'SQL查询') as collect_mode,r.user_label||'('||r.ip||')' as server_name ";
            sql += " from conf_app_proc p,view_conf_server r ";
            sql += " where p.server_id = r.id ";
            sql += " order by server_name,user_label"; ;

            return _dbAgent.ExeQuery(sql);
        }


        /// <summary>
        /// 取得服务器IP列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetSeverIP()
        {
            string sql = "SELECT distinct ip FROM conf_pc_server WHERE ne_belong='1' or ne_belong='2'";
            // UNION removes duplicates across both server tables, and the ORDER BY sorts the
            // combined result. AddDefaultTask uses the first row of that result.
            sql += " union SELECT distinct ip FROM conf_unix_server WHERE ne_belong='1' or ne_belong='2' order by ip";
            DataTable dt = _dbAgent.ExeQuery(sql);
            return dt;
        }

        public bool UpdateProcTask(string appId, string appName, bool start)
        {
            // Single quotes in appId are doubled and null becomes empty, so the ID stays inside
            // its quoted literal. start maps to task_status 1, otherwise 0.
            string sql = string.Format("update conf_app_proc set task_status={0} where id='{1}'", start?1:0, (appId ?? string.Empty).Replace("'", "''"));
            try
            {
                // Zero affected rows is taken to mean that no process has this ID.
                if (_dbAgent.ExeNonQuery(sql) == 0)
                {
                    ObvarelMessageBox.Show("进程" + appName + "不存在", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else
                {
                    ObvarelMessageBox.Show(appName + (start ? "启用监测成功！" : "禁用监测成功！"), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and reported as a failure message; the
                // method returns false instead of propagating them.
                Console.WriteLine(ex.Message);
                ObvarelMessageBox.Show(appName + (start ? "启用监测失败！" : "禁用监测失败！"), "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
        }
    }
}

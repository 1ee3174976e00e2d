/*
 * Reads topology collection tasks, logs and per-device update records from the database, and
 * replays the SQL statements stored with those records. All queries go through one lazily created
 * IDBAgent and are built by string concatenation, with quoted values passed through EscapeSql.
 * GetSql splits a record's stored text into statements. UpdateSql runs those statements in one
 * transaction, can also set a device table's property column, and appends the caller's ip to a
 * success or failure list. IpSuccess and IpFailure read those lists back, and the UpdateUsable
 * overloads mark records with useable_flag 'N'.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using ObvarelCommonSupport;

namespace LorviRo.TopoCollectResultMng
{
    class TopoCollectData
    {
        #region 成员变量

        private string ipSuccess = "";
        private String ipFailure = "";
        private IDBAgent _dbAgent;

        #endregion

        #region 属性方法

        public string IpSuccess
        {
            get
            {
                return this.ipSuccess == "" ? "" : this.ipSuccess.Substring(0, this.ipSuccess.Length - 1);
            }
            set
            {
                this.ipSuccess = value;
            }
        }

        public string IpFailure
        {
            get
            {
                return this.ipFailure == "" ? "" : this.ipFailure.Substring(0, this.ipFailure.Length - 1);
            }
            set
            {
                this.ipFailure = value;
            }
        }

        /// <summary>
        /// The agent is created on first use and then reused, so the transaction calls and
        /// statements in every method of this object go through the same agent instance.
        /// </summary>
        protected IDBAgent DbAgent
        {
            get
            {
                if (this._dbAgent == null)
                {
                    this._dbAgent = ClsDBAccess.CreateDBAgent();
                }
                return this._dbAgent;
            }
        }

        #endregion

        #region 查询主表

        /// <summary>
        /// 获取任务信息
        /// </summary>
        public DataTable GetTaskInfo()
        {
            DataTable dt = new DataTable();
            string strSql = "SELECT distinct a.task_id,a.task_name ";
            strSql += " FROM topo_collector_task a ";
            strSql += " ORDER BY a.task_id ";
            dt = this.DbAgent.ExeQuery(strSql);
            return dt;
        }

        /// <summary>
        /// 获取采集信息
        /// </summary>
        public DataTable GetCollectInfo()
        {
            DataTable dt = new DataTable();
            string strSql = "SELECT distinct a.task_id,a.operator,a.execute_time,a.finish_time,a.add_deceive_sum,a.update_deceive_sum,a.delete_deceive_sum ";
            strSql += " FROM topo_collector_log a";
            strSql += " ORDER BY a.task_id ";
            dt = this.DbAgent.ExeQuery(strSql);
            return dt;
        }
        #endregion

        #region 查询明细表

        /// <summary>
        ///  获取设备更新信息
        /// </summary>
        public DataTable GetEquipInfo()
        {
            DataTable dt = new DataTable();
            string strSql = "SELECT distinct a.task_id,a.device_id,a.execute_time,a.useable_flag,a.elem_label,a.oper_type,a.ip,a.equip_type,v.vendor_name as vendor,a.model ";
            // Only rows with a non-null elem_label are returned; the left join keeps rows whose
            // vendor id has no match, with a null vendor column.
            strSql += "FROM topo_update_info a left join sys_vendor_info v on a.vendor = v.vendor_id  where a.elem_label is not null ";
            strSql += " ORDER BY a.task_id,a.execute_time ";
            dt = this.DbAgent.ExeQuery(strSql);
            // The raw query result is passed through ObvarelIPAddress.ConvertTable for the "ip"
            // column, and the table it returns is the one handed back.
            DataTable dtnew = ObvarelIPAddress.ConvertTable(dt, new string[] { "ip" });
            return dtnew;
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        public DataTable GetEquipDept(string equipId, string equipType)
        {
            DataTable dt = new DataTable();
            // The equipment type is mapped to a physical table name. When the mapping is empty, no
            // query runs and a new DataTable with no columns is returned.
            string tabledp = ClsTopoCollectOper.GetEquipTypeEnByCh(equipType);
            if (!string.IsNullOrEmpty(tabledp))
            {
                // The mapped table name is concatenated without escaping; only equipId is escaped.
                string strSql = "SELECT a.property,b.user_label FROM " + tabledp + " a,topo_net_node b" +
                    " WHERE a.property = b.node_id and a.id = '" + EscapeSql(equipId) + "' ";
                dt = this.DbAgent.ExeQuery(strSql);
            }
            return dt;
        }

        /// <summary>
        /// 获取拓扑节点信息
        /// </summary>
        public DataTable GetTopoNodeInfo()
        {
            string strSql = "SELECT a.node_id,a.user_label FROM topo_net_node a " +
                " ORDER BY a.node_id ASC ";
            return this.DbAgent.ExeQuery(strSql);
        }

        #endregion

        #region 插入表

        /// <summary>
        /// 获取Sql语句
        /// </summary>
        public string[] GetSql(string taskId, string executeTime, string equipId)
        {
            // When nothing matches, the caller gets this one-element array holding null, not an
            // empty array. UpdateSql skips null entries.
            string[] sqls = new string[1];
            // executeTime goes into to_date as a string, so it has to be in "yyyy-MM-dd HH:mm:ss"
            // form with a 24-hour hour to match the hh24 pattern.
            string strSql = string.Format("SELECT a.sql FROM topo_update_info a WHERE a.task_id = '{0}' AND a.execute_time = to_date('{1}','yyyy-MM-dd hh24:mi:ss') AND a.device_id = '{2}'", EscapeSql(taskId), EscapeSql(executeTime), EscapeSql(equipId));
            try
            {
                DataTable dt = this.DbAgent.ExeQuery(strSql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    ArrayList list = new ArrayList();
                    foreach (DataRow item in dt.Rows)
                    {
                        // One sql column can hold several statements separated by '¤', e.g. "A¤B"
                        // becomes "A" and "B". Statements from all matching rows are collected in
                        // row order. Split returns at least one element, so an empty column adds
                        // one empty string.
                        string[] tmpsqls = item["sql"].ToString().Split('¤');
                        if (tmpsqls != null && tmpsqls.Length > 0)
                        {
                            for (int i = 0; i < tmpsqls.Length; i++)
                            {
                                list.Add(tmpsqls[i]);
                            }
                        }
                    }
                    if (list.Count > 0)
                    {
                        sqls = new string[list.Count];
                        list.CopyTo(sqls);
                    }
                }

                return sqls;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // A failed query returns null, which is different from the [null] returned for no
                // match. UpdateSql treats both as having nothing to run.
                return null;
            }
        }
        #endregion

        #region 更新应用视图表
        /// <summary>
        /// 通过OBJId获取资源ID
        /// </summary>
        public string GetResidByObjid(string objId)
        {
            // The result is obj_class from the first matching row, or "" when there is no row or
            // the query throws.
            string resid = "";
            string strsql = "SELECT obj_class FROM view_global_obj WHERE obj_id = '" + EscapeSql(objId) + "'";
            try
            {
                DataTable dt = DbAgent.ExeQuery(strsql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    resid = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return resid;
        }

        /// <summary>
        /// 通过OBJId获取设备
        /// </summary>
        public DataTable GetTopoViewInfoByObjid(string objId)
        {
            DataTable dt = new DataTable();
            // Rows are limited to the current user's entries with custom_topo_type 1. If the query
            // throws, the empty DataTable created above is returned.
            string strsql = "SELECT * FROM conf_custom_equip e,conf_custom_info i " +
                "WHERE e.equip_id = '" + EscapeSql(objId) + "' AND e.custom_topo_serial = i.custom_topo_serial " +
                "AND user_iidd = '" + EscapeSql(Convert.ToString(ClsCommonVar.GlobalCurrentUser)) + "' AND i.custom_topo_type = 1";
            try
            {
                dt = DbAgent.ExeQuery(strsql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// 通过资源ID获取设备
        /// </summary>
        public DataTable GetTopoViewInfoByResid(string resid)
        {
            DataTable dt = new DataTable();
            string strsql = "SELECT * FROM conf_custom_equip e,conf_custom_info i " +
                "WHERE e.equip_type = '" + EscapeSql(resid) + "' AND e.custom_topo_serial = i.custom_topo_serial " +
                "AND user_iidd = '" + EscapeSql(Convert.ToString(ClsCommonVar.GlobalCurrentUser)) + "' AND i.custom_topo_type = 1";
            try
            {
                dt = DbAgent.ExeQuery(strsql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return dt;
        }
        #endregion

        #region 修改采集结果

        /// <summary>
        /// 修改设备信息
        /// </summary>
        public bool UpdateSql(string[] sqls, string equipId, string deptId, string strOper, string equipType, string ip)
        {
            // A null or empty array returns true at once, without a transaction and without
            // touching either ip list.
            if (sqls != null && sqls.Length > 0)
            {
                try
                {
                    this.DbAgent.BeginTransaction();
                    for (int i = 0; i < sqls.Length; i++)
                    {
                        // Empty entries, such as the null from GetSql's no-match case, are skipped
                        // before any department handling.
                        if (string.IsNullOrEmpty(sqls[i])) continue;
                        DbAgent.ExeNonQuery(sqls[i]);

                        // For the "删除" operation, or when no equipment type is given, only the
                        // statement itself runs.
                        if (strOper == "删除" || string.IsNullOrEmpty(equipType))
                            continue;
                        string tabledp = ClsTopoCollectOper.GetEquipTypeEnByCh(equipType);
                        if (!string.IsNullOrEmpty(tabledp))
                        {
                            string sql1 = sqls[i];
                            // The id used for the department update comes from the statement text
                            // itself: it runs from the first "$SUBNET" (matched in any case) up to
                            // the next single quote. For example, "...id='$SUBNET12'" gives
                            // "$SUBNET12". Without a match, equipId1 stays "".
                            int k = sql1.ToUpper().IndexOf("$SUBNET");
                            string equipId1 = "";
                            if (k >= 0)
                            {
                                sql1 = sql1.Substring(k);
                                string[] ids = sql1.Split('\'');
                                equipId1 = ids[0];
                            }
                            
                            // This tests the equipId argument, but the row that is updated is the
                            // one with id equipId1 taken from the statement.
                            if ( !string.IsNullOrEmpty(equipId))
                            {
                                if (!UpdateEquipDept(equipId1, deptId, tabledp))
                                {
                                    // A failed department update undoes every statement run so far
                                    // in this call and records the ip as failed.
                                    this.DbAgent.RollBackTransaction();
                                    this.ipFailure += ip + ";";
                                    return false;
                                }
                                
                            }                          
                        }
                    }
                    // The commit happens only after every statement and department update
                    // succeeds, and only then is the ip added to the success list.
                    this.DbAgent.CommitTransaction();
                    this.ipSuccess += ip + ";";
                }
                catch(Exception ex)
                {
                    Console.WriteLine(ex.Message);
                    // Any exception, including one from BeginTransaction or the type mapping,
                    // rolls back and records the ip as failed.
                    this.DbAgent.RollBackTransaction();
                    this.ipFailure += ip + ";";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 根据任务ID以及设备ID修改采集结果是否有效状态
        /// </summary>
        public bool UpdateUsable(string taskId, string equipId, string strOper, string ip)
        {
            string strSql = "UPDATE topo_update_info SET useable_flag = 'N' " +
                "WHERE task_id = '" + EscapeSql(taskId) + "' AND device_id = '" + EscapeSql(equipId) + "' "
                + "AND oper_type = '" + EscapeSql(strOper) + "'";
            try
            {
                // The update runs in its own transaction. On any exception it rolls back and
                // returns false without logging.
                this.DbAgent.BeginTransaction();
                this.DbAgent.ExeNonQuery(strSql);
                this.DbAgent.CommitTransaction();
            }
            catch
            {
                this.DbAgent.RollBackTransaction();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据任务ID以及设备ID,执行时间修改采集结果是否有效状态
        /// </summary>
        public bool UpdateUsable(string taskId,DateTime executeTime,string equipId,string ip)
        {
            string strSql = "UPDATE topo_update_info SET useable_flag = 'N' " +
                "WHERE task_id = '" + EscapeSql(taskId) + "' AND execute_time = to_date('" + executeTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "','yyyy-MM-dd hh24:mi:ss') AND device_id = '" + EscapeSql(equipId) + "'";
           
            try
            {
                this.DbAgent.BeginTransaction();
                this.DbAgent.ExeNonQuery(strSql);
                this.DbAgent.CommitTransaction();
            }
            catch
            {
                this.DbAgent.RollBackTransaction();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据设备ID,部门ID,物理表名修改设备表信息
        /// </summary>
        public bool UpdateEquipDept(string equipId, string deptId, string tableName)
        {
            // An empty table name counts as success and runs no update.
            if (string.IsNullOrEmpty(tableName))
                return true;
            string strSql = "UPDATE " + tableName + " SET property = '" + EscapeSql(deptId) + "' WHERE id = '" + EscapeSql(equipId) + "'";
            try
            {
                // No transaction is opened here, so when UpdateSql calls this, the change is
                // committed or rolled back together with that call's statements. An exception
                // becomes a false result.
                this.DbAgent.ExeNonQuery(strSql);
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Each single quote is doubled, e.g. O'Neil becomes O''Neil, so the value stays inside
            // its quoted SQL literal. Null is returned unchanged, and string concatenation then
            // inserts nothing for it.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}

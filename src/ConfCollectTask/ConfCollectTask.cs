/*
 * Reads collection-task configuration from the database through an agent that is created on first
 * use and then reused. GetSeverIP returns one sorted, de-duplicated IP column drawn from two
 * server tables. GetAllTaskList turns every conf_task row into a ConfCollectTaskEntry stored in
 * the caller's Hashtable under its task id, and loads an entry's collect objects only for one
 * particular isTemplet value.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;

using ObvarelCommonSupport;

namespace LorviRo.ConfCollectTask
{
	/// <summary>
	/// 配置数据采集任务管理组件
	/// </summary>
	class ConfCollectTask
	{
		/// <summary>
		/// Builds the agent on first access, so it is only created once a query needs it.
		/// </summary>
		protected IDBAgent DBAgent
		{
			get{
				if(_z_aOraAgent==null)_z_aOraAgent=ClsDBAccess.CreateDBAgent();
				return _z_aOraAgent;
			}
		}
		#region 成员变量
		private IDBAgent _z_aOraAgent=null;
		private string TaskTable=null;//采集任务
		#endregion

		public ConfCollectTask()
		{
			//配置数据采集任务信息
			TaskTable = "conf_task";//采集任务
		}

	
		/// <summary>
		/// 获取主机IP列表
		/// </summary>
		/// <returns>主机IP列表</returns>
		public DataTable GetSeverIP()
		{
			// UNION merges the rows of both tables and drops duplicates, and the trailing order by
			// sorts the combined result.
			string strSql=	"SELECT distinct ip FROM conf_pc_server WHERE ne_belong='1' or ne_belong='2'";
			strSql +=   " union SELECT distinct ip FROM conf_unix_server WHERE ne_belong='1' or ne_belong='2' order by ip";
			DataTable datatable = DBAgent.ExeQuery(strSql);
			return datatable;
		}
		/// <summary>
		/// Returns false when there are no rows or on any exception. Hashtable.Add throws on a
		/// duplicate task id, and entries added before the failure stay in ht.
		/// </summary>
		public bool GetAllTaskList(ref Hashtable ht)
		{
			string strSql=	"select task_id,task_name,collect_mode,collect_port,period,period_unit,resid,isTemplet,isvalid,server_ip from " + TaskTable + " order by task_name";
			DataTable m_dtCollectTask = new DataTable();
			try
			{
				m_dtCollectTask = DBAgent.ExeQuery(strSql);
				if (m_dtCollectTask.Rows.Count==0) return false;
				foreach(DataRow row in m_dtCollectTask.Rows)
				{
					ConfCollectTaskEntry cTaskEntry = new ConfCollectTaskEntry();
					cTaskEntry.TaskName = row["task_name"].ToString();
					cTaskEntry.TaskID = row["task_id"].ToString();
					cTaskEntry.CollectMode = row["collect_mode"].ToString();
					cTaskEntry.CollectPort = row["collect_port"].ToString();
					cTaskEntry.Period = row["period"].ToString();
					cTaskEntry.PeriodUnit = row["period_unit"].ToString();
					cTaskEntry.ResID = row["resid"].ToString();
					cTaskEntry.IsTemplate = row["isTemplet"].ToString();
					cTaskEntry.IsAvailable = row["isvalid"].ToString();
					cTaskEntry.ServerIP = row["server_ip"].ToString();
					if (cTaskEntry.IsTemplate == "按对象采集")
						cTaskEntry.GetAllCollectObj();
					ht.Add(cTaskEntry.TaskID,cTaskEntry);
				}
			}
			catch(Exception ex)
			{
				System.Diagnostics.Debug.Write(ex.ToString());
				return false;
			}
			finally
			{
				m_dtCollectTask.Dispose();
			}
			return true;
		}
	}
}

/*
 * Builds the data behind an alarm-response configuration screen. It queries the database through
 * one IDBAgent created in the constructor and reads cached lookup tables from ShareData.Instance,
 * turning rows into TreeNodes, ListViewItems and ComboBoxItem arrays. The expected order is that
 * GetServer fills a department/server tree, and the server id chosen there then drives
 * GetDetailsInfo, GetAlarmEntity and GetAppName, while GetResType and GetAlarmCause supply the
 * resource and cause lists. Edits travel as StResponseAction objects into CheckInfo, SaveData and
 * DeleteRecord. The public query and write methods catch exceptions, write them to the console and
 * return a bool rather than throwing.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ObvarelCommonSupport;


namespace LorviRo.AlarmResponseAction
{
	public class AlarmResAction
	{
		/// <summary>
		/// Single database agent used by every query and write of this instance; it is created once
		/// in the constructor.
		/// </summary>
		private IDBAgent _IDBAgent=null;
		/// <summary>
		/// Table and view names that are spliced into the SQL text; the constructor sets them and
		/// nothing changes them afterwards.
		/// </summary>
		private string ServerTable=null;
		private string DepartmentTable=null;
		private string ResponseTable=null;
		private string AppProTable=null;

		public AlarmResAction()
		{
			_IDBAgent=ClsDBAccess.CreateDBAgent();
			ServerTable="view_conf_server";
			DepartmentTable="topo_net_node";
			ResponseTable="alarm_response_action";
			AppProTable="conf_process_app_process";
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a '...' SQL literal, e.g. it's becomes
		/// it''s. Null stays null, and C# concatenates null as an empty string.
		/// </summary>
		private static string SqlEscape(string value)
		{
			if(value==null)
				return null;
			return value.Replace("'","''");
		}

		/// <summary>
		/// Adds one child under tn for each distinct property value of the server view that matches
		/// a department node, with that department's servers beneath it. A department node's Tag
		/// holds the property value and a server node's Tag holds the server id. Returns false when
		/// the view is empty or on an exception, and in that case any nodes already added stay in
		/// tn.
		/// </summary>
		public bool GetServer(ref TreeNode tn)
		{
			try
			{
				DataTable dtTemp=new DataTable();
				DataTable dtServer;
				string str="select distinct property from "+ServerTable;
				dtTemp=_IDBAgent.ExeQuery(str);
				if(dtTemp.Rows.Count>0)
				{
					for(int i=0;i<dtTemp.Rows.Count;i++)
					{
						dtServer=null;
						// The join keeps only servers whose property equals the department
						// node_id, so a property value with no matching department gives no rows
						// and no tree node.
						string strQuery="select s.id,s.user_label,s.ip,d.user_label as node_name from "+ServerTable+" s,"+DepartmentTable+" d ";
						strQuery=strQuery+" where d.node_id = '"+SqlEscape(dtTemp.Rows[i]["property"].ToString())+"' and s.property = d.node_id";
						dtServer=_IDBAgent.ExeQuery(strQuery);
						if(dtServer.Rows.Count>0)
						{
							TreeNode tnDepartment=new TreeNode();
							// Every row of this result has the same department, so the first row's
							// node_name labels the node.
							tnDepartment.Text=dtServer.Rows[0]["node_name"].ToString();
							tnDepartment.Tag=dtTemp.Rows[i]["property"].ToString();
							for(int j=0;j<dtServer.Rows.Count;j++)
							{
								TreeNode tnServer=new TreeNode();
								tnServer.Text=dtServer.Rows[j]["user_label"].ToString()+"("+dtServer.Rows[j]["ip"].ToString()+")";
								tnServer.Tag=dtServer.Rows[j]["id"].ToString();
								tnDepartment.Nodes.Add(tnServer);
							}
							tn.Nodes.Add(tnDepartment);
						}
					}
				}
				else
					return false;
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Loads one server's response actions in id order into list items with the columns object,
		/// resource, cause, action and remark. Each item is tagged with an StResponseAction that
		/// holds both the display labels and the raw stored codes. item_ref is reset to null first
		/// and stays null when nothing is found. Returns false when there are no rows or when any
		/// row fails to convert.
		/// </summary>
		public bool GetDetailsInfo(string server_id,ref System.Windows.Forms.ListViewItem[] item_ref)
		{
			ArrayList listItem=new ArrayList();
			item_ref=null;
			string strQuery="select id,resid,obj_id,server_id,alarm_cause,action_type,file_name,file_path,start_para,remark from "+ResponseTable;
			strQuery=strQuery+" where server_id = '"+SqlEscape(server_id)+"' order by id asc";
			DataTable datatable=new DataTable();
			try
			{
				datatable=_IDBAgent.ExeQuery(strQuery);
				if(datatable.Rows.Count>0)
				{
					for(int i=0;i<datatable.Rows.Count;i++)
					{
						string strObjLabel=ShareData.Instance.GetObjNameById(datatable.Rows[i]["obj_id"].ToString());
						string strResLabel=GetResName(datatable.Rows[i]["resid"].ToString());
						// alarm_cause must hold an integer string here; a non-numeric value
						// throws, and the whole call then returns false.
						string strCauseName=ShareData.Instance.GetAlarmCauseNameById(System.Convert.ToInt32(datatable.Rows[i]["alarm_cause"].ToString()));
						string strAction=GetActionName(datatable.Rows[i]["action_type"].ToString());
						string strRemark=datatable.Rows[i]["remark"].ToString();
						// The server id is split on '=' and its third piece goes in the
						// parentheses, e.g. a=b=c with object label X gives X(c).
						string[] strRes=datatable.Rows[i]["server_id"].ToString().Split("=".ToCharArray());
						System.Windows.Forms.ListViewItem item=new System.Windows.Forms.ListViewItem(strObjLabel+"("+strRes[2]+")");
						item.SubItems.Add(strResLabel);
						item.SubItems.Add(strCauseName);
						item.SubItems.Add(strAction);
						item.SubItems.Add(strRemark);
						StResponseAction stResAction=new StResponseAction();
						stResAction.id=datatable.Rows[i]["id"].ToString();
						// resid, obj_id, alarm_cause and action_type get display labels, while the
						// matching *Value fields keep the stored codes.
						stResAction.resid=strResLabel;
						stResAction.residValue=datatable.Rows[i]["resid"].ToString();
						stResAction.obj_id=strObjLabel;
						stResAction.obj_idValue=datatable.Rows[i]["obj_id"].ToString();
						stResAction.server_id=server_id;
						stResAction.alarm_cause=strCauseName;
						stResAction.alarm_causeValue=datatable.Rows[i]["alarm_cause"].ToString();
						stResAction.action_type=strAction;
						stResAction.action_typeValue=datatable.Rows[i]["action_type"].ToString();
						stResAction.file_name=datatable.Rows[i]["file_name"].ToString();
						stResAction.file_path=datatable.Rows[i]["file_path"].ToString();
						stResAction.start_para=datatable.Rows[i]["start_para"].ToString();
						stResAction.remark=strRemark;
						item.Tag=stResAction;
						listItem.Add(item);
					}
					if(listItem.Count>0)
					{
						item_ref=new ListViewItem[listItem.Count];
						listItem.CopyTo(item_ref);
					}
				}
				else
					return false;
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds the resource type list from a fixed first entry, whose Value is strServerId,
		/// followed by every child of strServerId in the '01_res_tree' tree of the cached relation
		/// table. When there are no children it returns false and item stays null.
		/// </summary>
		public bool GetResType(ref ComboBoxItem[] item)
		{
			try
			{
				string strServerId="01020201";
				ArrayList object_list=new ArrayList();
				item=null;
				ComboBoxItem cboItemServer=new ComboBoxItem();
				cboItemServer.Text="服务器";
				cboItemServer.Value=strServerId;
				object_list.Add(cboItemServer);
				DataRow[] drs=ShareData.Instance.DtDicResRelation.Select("treeid = '01_res_tree' and parentresid = '"+strServerId+"'");
				if(drs.Length>0)
				{
					foreach(DataRow dr in drs)
					{
						ComboBoxItem cboItem=new ComboBoxItem();
						cboItem.Text=dr["nodelabel"].ToString();
						cboItem.Value=dr["noderesid"].ToString();
						object_list.Add(cboItem);
					}
					item=new ComboBoxItem[object_list.Count];
					object_list.CopyTo(item);
				}
				else
					return false;
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Looks up the table named for resid in the cached resource dictionary and lists that
		/// table's rows as id/label pairs. With bServer false it takes the rows whose server_id
		/// equals serverId; with bServer true it takes the row whose id equals serverId. Text falls
		/// back to the id when user_label is empty; otherwise it is the label followed by the third
		/// '='-separated part of serverId in parentheses.
		/// </summary>
		public bool GetAlarmEntity(string resid,string serverId,ref ComboBoxItem[] item,bool bServer)
		{
			try
			{
				DataRow[] dr=ShareData.Instance.DtDicResDictionary.Select("resid ='"+SqlEscape(resid)+"'");
				DataTable dt=new DataTable();
				item=null;
				ArrayList object_list=new ArrayList();
				if(dr.Length>0)
				{
					string strTableName=dr[0]["tablename"].ToString();
					string strQuery="";
					if(!bServer)
						strQuery="select id,user_label from "+strTableName+" where server_id = '"+SqlEscape(serverId)+"'";
					else
						strQuery="select id,user_label from "+strTableName+" where id = '"+SqlEscape(serverId)+"'";
					dt=_IDBAgent.ExeQuery(strQuery);
					if(dt.Rows.Count>0)
					{
						for(int i=0;i<dt.Rows.Count;i++)
						{
							ComboBoxItem cboEntity=new ComboBoxItem();
							cboEntity.Value=dt.Rows[i]["id"].ToString();
							cboEntity.Text=cboEntity.Value;
							if(dt.Rows[i]["user_label"].ToString()!="")
							{
								string[] strRes=serverId.Split("=".ToCharArray());
								cboEntity.Text=dt.Rows[i]["user_label"].ToString()+"("+strRes[2]+")";
							}
							object_list.Add(cboEntity);
						}
					}
					else
						return false;
				}
				else
					return false;
				item=new ComboBoxItem[object_list.Count];
				object_list.CopyTo(item);
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Lists the cached alarm causes for one resource type, with Text set to the name and Value
		/// to the id. Returns false, with item null, when the resource has none.
		/// </summary>
		public bool GetAlarmCause(string resid,ref ComboBoxItem[] item)
		{
			try
			{
				item=null;
				ArrayList object_list=new ArrayList();
				DataRow[] DrAlarmCause=ShareData.Instance.DtAlarmCause.Select("resid = '"+SqlEscape(resid)+"'");
				if(DrAlarmCause.Length>0)
				{
					foreach(DataRow dr in DrAlarmCause)
					{
						ComboBoxItem cboAlarmCause=new ComboBoxItem();
						cboAlarmCause.Text=dr["name"].ToString();
						cboAlarmCause.Value=dr["id"].ToString();
						object_list.Add(cboAlarmCause);
					}
					item=new ComboBoxItem[object_list.Count];
					object_list.CopyTo(item);
				}
				else
					return false;
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Lists a server's application processes, showing each name, or the id when the name is
		/// empty. Returns false, with item null, when the server has none.
		/// </summary>
		public bool GetAppName(string serverId,ref ComboBoxItem[] item)
		{
			try
			{
				item=null;
				ArrayList object_list=new ArrayList();
				string strQuery="select id,name from "+AppProTable+" where server_id = '"+SqlEscape(serverId)+"'";
				DataTable dtApp=new DataTable();
				dtApp=_IDBAgent.ExeQuery(strQuery);
				if(dtApp.Rows.Count>0)
				{
					for(int i=0;i<dtApp.Rows.Count;i++)
					{
						ComboBoxItem cboApp=new ComboBoxItem();
						cboApp.Value=dtApp.Rows[i]["id"].ToString();
						cboApp.Text=cboApp.Value;
						if(dtApp.Rows[i]["name"].ToString()!="")
							cboApp.Text=dtApp.Rows[i]["name"].ToString();
						object_list.Add(cboApp);
					}
				}
				else
					return false;
				item=new ComboBoxItem[object_list.Count];
				object_list.CopyTo(item);
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null or empty id means a new record, and the insert takes its id from
		/// seq_alarm_response_action.nextval; otherwise the row with that id is updated. All string
		/// fields are written exactly as given. The call succeeds only when exactly one row is
		/// affected.
		/// </summary>
		public bool SaveData(StResponseAction stResponseAction)
		{
			try
			{
				string strSQLInsert,strSQlUpdate;
				if(stResponseAction.id==null || stResponseAction.id=="")
				{
					strSQLInsert="insert into "+ResponseTable+" (id,resid,obj_id,server_id,alarm_cause,action_type,file_name,file_path,start_para,remark) values ";
					strSQLInsert=strSQLInsert+"(seq_alarm_response_action.nextval,'"+SqlEscape(stResponseAction.resid)+"','"+SqlEscape(stResponseAction.obj_id)+"','"+SqlEscape(stResponseAction.server_id)+"','";
					strSQLInsert=strSQLInsert+SqlEscape(stResponseAction.alarm_cause)+"','"+SqlEscape(stResponseAction.action_type)+"','"+SqlEscape(stResponseAction.file_name)+"','";
					strSQLInsert=strSQLInsert+SqlEscape(stResponseAction.file_path)+"','"+SqlEscape(stResponseAction.start_para)+"','"+SqlEscape(stResponseAction.remark)+"')";
					if(_IDBAgent.ExeNonQuery(strSQLInsert)!=1)
						return false;
				}
				else
				{
					strSQlUpdate="update "+ResponseTable+" set id = '"+SqlEscape(stResponseAction.id)+"', resid = '"+SqlEscape(stResponseAction.resid)+"',";
					strSQlUpdate=strSQlUpdate+"obj_id='"+SqlEscape(stResponseAction.obj_id)+"',server_id='"+SqlEscape(stResponseAction.server_id)+"',alarm_cause='";
					strSQlUpdate=strSQlUpdate+SqlEscape(stResponseAction.alarm_cause)+"',action_type='"+SqlEscape(stResponseAction.action_type)+"',file_name='"+SqlEscape(stResponseAction.file_name);
					strSQlUpdate=strSQlUpdate+"',file_path='"+SqlEscape(stResponseAction.file_path)+"',start_para='"+SqlEscape(stResponseAction.start_para)+"',remark='";
					strSQlUpdate=strSQlUpdate+SqlEscape(stResponseAction.remark)+"' where id='"+SqlEscape(stResponseAction.id)+"'";
					if(_IDBAgent.ExeNonQuery(strSQlUpdate)!=1)
						return false;
				}
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false when a row with the same obj_id and alarm_cause already exists, and true
		/// otherwise. An exception is only written to the console, and the result is then true.
		/// </summary>
		public bool CheckInfo(StResponseAction stResponseAction)
		{
			try
			{
				string strQuery="select * from "+ResponseTable+" where obj_id='"+SqlEscape(stResponseAction.obj_id)+"' and alarm_cause='";
				strQuery=strQuery+SqlEscape(stResponseAction.alarm_cause)+"'";
				DataTable dt=new DataTable();
				dt=_IDBAgent.ExeQuery(strQuery);
				if(dt.Rows.Count!=0)
					return false; 
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
			}
			return true;    
		}

		/// <summary>
		/// Deletes by id and succeeds only when exactly one row is removed, so an unknown id
		/// returns false.
		/// </summary>
		public bool DeleteRecord(string strID)
		{
			string strQuery="delete from "+ResponseTable+" where id = '"+SqlEscape(strID)+"'";
			try
			{
				if(_IDBAgent.ExeNonQuery(strQuery)!=1)
					return false;
			}
			catch(Exception ex)
			{
				System.Console.Write(ex.ToString());
				return false;
			}
			return true;
		}

		/// <summary>
		/// Maps the stored action_type codes 0, 1 and 2 to display labels; any other code gives an
		/// empty string.
		/// </summary>
		private string GetActionName(string strType)
		{
			switch(strType)
			{
				case "0":
					return "启动进程";
				case "1":
					return "关闭进程";
				case "2":
					return "执行批命令";
				default:
					return "";
			}
		}

		/// <summary>
		/// Returns the label of the first cached relation row for resid, or resid itself when no
		/// row matches.
		/// </summary>
		private string GetResName(string resid)
		{
			DataRow[] drs=ShareData.Instance.DtDicResRelation.Select("noderesid = '"+SqlEscape(resid)+"'");
			if(drs.Length>0)
				return drs[0]["nodelabel"].ToString();
			else
				return resid;
		}
	}

	/// <summary>
	/// Carries one alarm_response_action row between the list and the save calls. When
	/// GetDetailsInfo fills it, the fields ending in Value hold the stored codes and their
	/// namesakes hold the display labels.
	/// </summary>
	public class StResponseAction
	{
		public string id;
		public string resid;
		public string residValue;
		public string obj_id;
		public string obj_idValue;
		public string server_id;
		public string alarm_cause;
		public string alarm_causeValue;
		public string action_type;
		public string action_typeValue;
		public string file_name;
		public string file_path;
		public string start_para;
		public string remark;
	}

}

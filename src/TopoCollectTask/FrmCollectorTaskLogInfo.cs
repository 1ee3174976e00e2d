using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;

namespace LorviRo.TopoCollectTask
{
    /// <summary>
    /// 资源发现任务的执行日志，每次执行一行
    /// </summary>
    public class FrmCollectorTaskLogInfo : XtraForm
    {
        private ListView lvLog;

        public FrmCollectorTaskLogInfo()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lvLog = new ListView();
            lvLog.Name = "lvLog";
            lvLog.Dock = DockStyle.Fill;
            lvLog.View = View.Details;
            lvLog.FullRowSelect = true;
            lvLog.GridLines = true;
            foreach (string caption in new string[] { "序号", "任务名称", "操作人", "开始时间", "结束时间", "新增设备数", "更新设备数", "删除设备数" })
                lvLog.Columns.Add(caption, 90);
            Controls.Add(lvLog);
            ClientSize = new Size(760, 360);
            StartPosition = FormStartPosition.CenterParent;
            Text = "资源发现任务日志";
            Load += new EventHandler(FrmCollectorTaskLogInfo_Load);
        }

        private void FrmCollectorTaskLogInfo_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }

        /// <summary>
        /// 读取任务的执行记录
        /// </summary>
        public void SetTaskInfo(string taskId, string taskName)
        {
            lvLog.Items.Clear();
            foreach (TopoCollectorTaskLogInfo info in GetLogInfo(taskId, taskName))
            {
                lvLog.Items.Add(new ListViewItem(new string[] { info.Sequence, info.TaskName, info.Operator, info.StartTime,
                    info.EndTime, info.NewAcount, info.UpdataAcount, info.DelAcount }));
            }
        }

        private static List<TopoCollectorTaskLogInfo> GetLogInfo(string taskId, string taskName)
        {
            List<TopoCollectorTaskLogInfo> list = new List<TopoCollectorTaskLogInfo>();
            string sqlStr = "select operator,execute_time,finish_time,add_deceive_sum,update_deceive_sum,delete_deceive_sum from topo_collector_log where task_id="
                + DBHelper.GetStringOfString(taskId) + " order by execute_time desc";
            DataTable tab = ClsDBAccess.CreateDBAgent().ExeQuery(sqlStr);
            foreach (DataRow dr in tab.Rows)
            {
                TopoCollectorTaskLogInfo info = new TopoCollectorTaskLogInfo();
                info.Sequence = (list.Count + 1).ToString();
                info.TaskName = taskName;
                info.Operator = dr["operator"].ToString();
                info.StartTime = dr["execute_time"].ToString();
                info.EndTime = dr["finish_time"].ToString();
                info.NewAcount = dr["add_deceive_sum"].ToString();
                info.UpdataAcount = dr["update_deceive_sum"].ToString();
                info.DelAcount = dr["delete_deceive_sum"].ToString();
                list.Add(info);
            }
            return list;
        }
    }
}

/*
 * Shows a dialog that creates a default monitoring task for either processes or services, picked
 * by the option type passed to the constructor. The constructor puts the first collection server
 * IP into the combo. On OK, a non-empty selection routes to AddDefaultTaskProcess or
 * AddDefaultTaskService. Each of these fetches the IP again, commits the task record, and then
 * rebuilds the task's object rows with a delete followed by an insert. The static
 * IsHaveDefaultTask checks, without a form instance, whether the default task already has object
 * rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;
using LorviRo.ProcTask;

namespace LorviRo
{
    public partial class AddDefaultTask : DevExpress.XtraEditors.XtraForm
    {

        // optiontype="进程"||"服务"
        string optiontype = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        public AddDefaultTask(string optiontype)
        {
            InitializeComponent();
            this.optiontype = optiontype;
            this.Text = "添加" + optiontype + "监测任务";
            // 初始化icon
            ClsCommonFun.InitIcon(this);
            // 获取当前采集服务器IP
            cbbSeverIp.Properties.Items.Add(GetServerIPs());
            // Exactly one item is added, so index 0 always exists. When no server matches, that
            // item is an empty string, which btnOK_Click treats as nothing to add.
            cbbSeverIp.SelectedIndex = 0;
        }

        /// <summary>
        /// 获取当前采集服务器IP
        /// </summary>
        /// <returns></returns>
        public string GetServerIPs()
        {
            string ip = string.Empty;
            ProcTask.ProcTaskModel taskModel = new ProcTaskModel();
            // 查询服务器IP列表
            DataTable dtResult = taskModel.GetSeverIP();
            // GetSeverIP returns distinct IPs sorted by ip, so the first sorted IP is used. With
            // no rows the method returns an empty string.
            if (dtResult.Rows.Count > 0)
            {
                ip = dtResult.Rows[0]["IP"].ToString();
            }
            return ip;
        }

        /// <summary>
        /// 添加默认进程监测任务
        /// </summary>
        public void AddDefaultTaskProcess()
        {
            try
            {
                // 获取当前采集服务器IP 并赋值
                string ip = GetServerIPs();
                // Without a server IP nothing is written, so neither the task nor its object rows
                // are created.
                if (string.IsNullOrEmpty(ip)) return;

                //从数据访问缺省指定数据库的读写帐户创建Agent。
                IDBAgent dbAgent = ClsDBAccess.CreateDBAgent();
                ProcessTask task = new ProcessTask();

                task.ID = ProcessTaskForm.defalutTask;
                task.TaskName = ProcessTaskForm.defalutTaskName;
                task.MonitorPeriod = 5;
                // With MonitorPeriod 5 this builds "0 0/5 * * * ?", a seconds-first cron string
                // that fires every five minutes starting at minute 0. Changing MonitorPeriod
                // changes the step.
                task.RegularExpression = "0 0/" + task.MonitorPeriod.ToString() + " * * * ?";
                task.MonitorUnit = 0;  // 监测单位:0:分钟 1:小时 2:天
                task.CollectMode = 0;
                task.Enabled = true;   // 默认为启用状态
                task.ServerIp = ip;
                task.State = State.New;
                // The task is committed before the detail SQL runs. If either statement below
                // throws, this task stays committed and only the error message is shown.
                task.Commit();

                /* 添加监测关键进程数据到detail表*/
                // 先删除缺省进程数据
                string sql;
                Guid g;
                g = new Guid();
                string NEW_GUID = g.ToString();

                // Deleting first matters because the insert below skips any process already
                // present in conf_process_task_obj. Without the delete, rows from an earlier run
                // would stay, and processes no longer marked as key would never be removed.
                sql = "DELETE FROM conf_process_task_obj WHERE task_id='" + ProcessTaskForm.defalutTask + "'";
                dbAgent.ExeNonQuery(sql);
                // 重新添加缺省进程数据
                sql = " insert into conf_process_task_obj(entity_id,task_id,process_id) select '" + NEW_GUID + "', '" + ProcessTaskForm.defalutTask + "', id from conf_process where id not in (select process_id from conf_process_task_obj) and is_key=1";
                dbAgent.ExeNonQuery(sql);

            }
            catch (Exception ex)
            {
                // Errors from the commit or either statement are shown to the user rather than
                // rethrown, so btnOK_Click still closes the form.
                ObvarelMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 添加默认服务监测任务
        /// </summary>
        public void AddDefaultTaskService()
        {
            try
            {
                // 获取当前采集服务器IP 并赋值
                string ip = GetServerIPs();
                if (string.IsNullOrEmpty(ip)) return;

                //从数据访问缺省指定数据库的读写帐户创建Agent。
                IDBAgent dbAgent = ClsDBAccess.CreateDBAgent();
                ServiceTask task = new ServiceTask();

                // Mirrors AddDefaultTaskProcess but uses the service task ID and name and the
                // conf_services tables. The same cron string and delete-then-insert order apply.
                task.ID = ServiceTaskForm.defalutTask;
                task.TaskName = ServiceTaskForm.defalutTaskName;
                task.MonitorPeriod = 5;
                task.RegularExpression = "0 0/" + task.MonitorPeriod.ToString() + " * * * ?";
                task.MonitorUnit = 0;  // 监测单位:0:分钟 1:小时 2:天
                task.CollectMode = 0;
                task.Enabled = true;   // 默认为启用状态
                task.ServerIp = ip;
                task.State = State.New;
                task.Commit();

                /* 添加监测关键服务数据到detail表*/
                // 先删除缺省服务数据
                string sql;
                Guid g;
                g = new Guid();
                string NEW_GUID = g.ToString();

                sql = "DELETE FROM conf_services_task_obj WHERE task_id='" + ServiceTaskForm.defalutTask + "'";
                dbAgent.ExeNonQuery(sql);
                // 重新添加缺省服务数据
                sql = " insert into conf_services_task_obj(entity_id,task_id,services_id) select '" + NEW_GUID + "', '" + ServiceTaskForm.defalutTask + "', id from conf_services where id not in (select services_id from conf_services_task_obj) and is_key=1";
                dbAgent.ExeNonQuery(sql);
            }
            catch (Exception ex)
            {
                ObvarelMessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 确定事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The combo only decides whether to proceed; the add methods fetch the IP again
                // instead of using this value.
                string ip = cbbSeverIp.SelectedItem.ToString();
                if (!string.IsNullOrEmpty(ip))
                {
                    if (optiontype == "进程")
                    {
                        AddDefaultTaskProcess();
                    }
                    else if (optiontype == "服务")
                    {
                        AddDefaultTaskService();
                    }
                }
                // The form closes whether or not a task was added, including when the option type
                // matches neither branch.
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///  判断是否已经存在默认任务
        /// </summary>
        /// <param name="optiontype"></param>
        /// <returns></returns>
        public static bool IsHaveDefaultTask(string optiontype)
        {
            IDBAgent dbAgent = ClsDBAccess.CreateDBAgent();
            string sql = string.Empty;
            // Any other option type leaves sql empty, so no query runs and the method returns
            // false.
            if ( optiontype == "进程")
            {
                sql = "SELECT count(*) FROM conf_process_task_obj WHERE task_id='" + ProcessTaskForm.defalutTask + "'";
            }
            else if (optiontype == "服务")
            {
                sql = "SELECT count(*) FROM conf_services_task_obj WHERE task_id='" + ServiceTaskForm.defalutTask + "'";
            }

            if (!string.IsNullOrEmpty(sql))
            {
                DataTable resultDatatable = dbAgent.ExeQuery(sql);
                // COUNT always returns one row, so Rows[0] exists. True means at least one object
                // row carries the default task ID, whether or not the task record itself exists.
                if ( resultDatatable.Rows[0][0] != DBNull.Value && Convert.ToInt32(resultDatatable.Rows[0][0])!=0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

/*
 * Checks rules the task, threshold and system-management screens rest on. A task's State decides
 * what Commit writes, a duplicate task name is refused, and thresholds must be present, numeric
 * and ordered. A server delete that fails part-way leaves its rows in place. Each test asserts on
 * message text or table counts after the action.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>The rules the monitoring and system screens rest on.</summary>
    public class TaskRules
    {
        [Fact]
        public void ProcessAndServiceTasks_StateDecidesWhatCommitWrites()
        {
            MonitoringJobs.ProcessesAndServices();
            // A process task and a service task share ID, name, schedule and server, so each can
            // be checked in its own table.
            ProcessTask process = new ProcessTask();
            process.ID = "$SUBNET=-1 $SERVER=-1$TASK=周期";
            process.TaskName = "周期";
            process.RegularExpression = "0 0/5 * * * ?";
            process.ServerIp = "127.0.0.1";
            ServiceTask service = new ServiceTask();
            service.ID = process.ID;
            service.TaskName = process.TaskName;
            service.RegularExpression = process.RegularExpression;
            service.ServerIp = process.ServerIp;
            process.State = State.New;
            // Committing a New task inserts it and leaves it Clean.
            process.Commit();
            service.State = State.New;
            service.Commit();
            Assert.Equal(State.Clean, process.State);
            // A clean task writes nothing.
            process.Enabled = true;
            // Enabled changes only in memory; Commit on a Clean task writes nothing, so the stored
            // flag stays 0.
            process.Commit();
            service.Enabled = true;
            Assert.Equal("0", Db.Scalar("select enabled from conf_process_task"));
            // Only an Updated commit writes the changed flag, so both tables then read 1.
            process.State = State.Updated;
            process.Commit();
            service.State = State.Updated;
            service.Commit();
            Assert.Equal("1|1", Db.Scalar("select enabled from conf_process_task") + "|" + Db.Scalar("select enabled from conf_services_task"));
            process.State = State.Deleted;
            process.Commit();
            service.State = State.Deleted;
            service.Commit();
            // A Deleted commit removes the row from each table, leaving both empty.
            Assert.Equal(0, Db.Count("conf_process_task") + Db.Count("conf_services_task"));
        }

        [Fact]
        public void ATaskNameAlreadyInUse_IsRefused()
        {
            MonitoringJobs.ProcessesAndServices();
            // A task named 重名 already exists, so a new task with that name must be refused.
            Db.Exec("insert into conf_process_task(id,task_name,regular_expression,monitor_period,monitor_unit,collect_mode,enabled,server_ip) values('$SUBNET=-1 $SERVER=-1$TASK=重名','重名','0 0/5 * * * ?',5,0,0,0,'127.0.0.1')");
            ProcessTaskForm form = (ProcessTaskForm)Plugin.Open(11);
            Ui.Show(form);
            using (Dialogs d = Dialogs.Answer().On<ProcessTaskEditForm>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "txtTaskName").Text = "重名";
                Ui.Get<ComboBoxEdit>(dlg, "cbbSeverIp").SelectedItem = "127.0.0.1";
                // Ticks sshd in the process tree so the dialog has a process to save.
                MonitoringJobs.Tick(dlg, "treeProcess", "allProcessDic", "sshd");
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
                // After OK is refused, Cancel closes the dialog so the Add click can return.
                Ui.Click(Ui.Get<Control>(dlg, "btnCancel"));
            }))
            {
                Ui.Click(form, "btnAdd");
                Assert.Contains("此任务名称已经分配", d.All);
            }
            // The refused task stored no process rows.
            Assert.Equal(0, Db.Count("conf_process_task_obj"));
            form.Close();
        }

        [Fact]
        public void ThresholdsMustFollowTheTrendsOrder()
        {
            SystemManagementJob.TwoServersWithCategories();
            using (FrmGREAttPerfAdd add = new FrmGREAttPerfAdd("01020201", SystemManagementJob.Server, Db.Agent))
            {
                Ui.Show(add);
                // With index 1 in cmbTendUp, 90 in the first box and 10 in the second break the
                // required order and are refused.
                Ui.Get<ComboBoxEdit>(add, "cmbTendUp").SelectedIndex = 1;
                Ui.Get<TextEdit>(add, "tbValue1").Text = "90";
                Ui.Get<TextEdit>(add, "tbValue2").Text = "10";
                using (Dialogs d = Dialogs.Answer())
                {
                    Ui.Click(Ui.Get<Control>(add, "btAdd"));
                    Assert.Equal("请按照从上到下渐大的顺序选择门限!", d.All);
                }
                Ui.Get<TextEdit>(add, "tbValue1").Text = "1.2.3";
                using (Dialogs d = Dialogs.Answer())
                {
                    Ui.Click(Ui.Get<Control>(add, "btAdd"));
                    // "1.2.3" is not a number; StartsWith is used because the message can go on
                    // past this text.
                    Assert.StartsWith("性能门限值应为数字格式!", d.All);
                }
                Ui.Get<TextEdit>(add, "tbValue1").Text = "";
                Ui.Get<TextEdit>(add, "tbValue2").Text = "";
                using (Dialogs d = Dialogs.Answer())
                {
                    Ui.Click(Ui.Get<Control>(add, "btAdd"));
                    Assert.Equal("请输入性能门限值!", d.All);
                }
            }
            // None of the three attempts stored a threshold.
            Assert.Equal(0, Db.Count("perf_conf_threshold"));
        }

        [Fact]
        public void AServerDeleteThatFailsPartWay_RollsBackItsCategoryRows()
        {
            SystemManagementJob.TwoServersWithCategories();
            // Points the delete source of resid 01020204 at a table that does not exist, so the
            // server delete fails part-way.
            Db.Exec("update dic_resinfo set deletesource='no_such_table' where resid='01020204'");
            try
            {
                SystemMngForm form = (SystemMngForm)Plugin.Open(1);
                Ui.Show(form);
                TreeView tree = Ui.Get<TreeView>(form, "treeView1");
                // Picks the child of the first root whose text contains 127.0.0.1.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.Contains("127.0.0.1"));
                tree.Focus();
                // Yes confirms the delete; the failure box that follows gets OK.
                using (Dialogs d = Dialogs.Answer(DialogResult.Yes))
                {
                    Ui.Click(form, "barBtnDel");
                    Assert.Contains("删除失败", d.All);
                }
                // The server, its port and its three processes all remain, so rows deleted before
                // the failure were rolled back.
                Assert.Equal(1, Db.Count("conf_pc_server"));
                Assert.Equal(1, Db.Count("conf_ne_port", "server_id='" + SystemManagementJob.Server + "'"));
                Assert.Equal(3, Db.Count("conf_process", "server_id='" + SystemManagementJob.Server + "'"));
                form.Close();
            }
            finally
            {
                // Restores the delete source whether or not the test passed, so later tests delete
                // servers normally.
                Db.Exec("update dic_resinfo set deletesource='conf_services' where resid='01020204'");
            }
        }
    }
}

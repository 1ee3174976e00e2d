using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Functions 11, 37, 40, 41 and 42: process and service monitoring tasks on the database.</summary>
    public class MonitoringJobs
    {
        internal const string Server = "$SUBNET=127.0.0.0$SERVER=127.0.0.1";

        /// <summary>Key and other processes and services of the collection server.</summary>
        internal static void ProcessesAndServices()
        {
            Db.Objects();
            Db.Exec("delete from conf_process_task", "delete from conf_process_task_obj", "delete from conf_services_task", "delete from conf_services_task_obj");
            // Each pair is a name and its is_key flag: sshd and cron are key, bash is not. Every
            // pass inserts one process and one service with the same name, both with property
            // '0101'.
            foreach (string[] p in new[] { new[] { "sshd", "1" }, new[] { "cron", "1" }, new[] { "bash", "0" } })
            {
                Db.Exec("insert into conf_process(id,user_label,server_id,server_ip,is_key,property) values('" + Server + "$PROCESS=" + p[0] + "','" + p[0] + "','" + Server + "','127.0.0.1'," + p[1] + ",'0101')",
                    "insert into conf_services(id,user_label,server_id,server_ip,is_key,property) values('" + Server + "$SERVICE=" + p[0] + "','" + p[0] + "','" + Server + "','127.0.0.1'," + p[1] + ",'0101')");
            }
        }

        /// <summary>Ticks the named entries with the Space key, as the code allows.</summary>
        internal static void Tick(Form dlg, string tree, string dictionary, params string[] names)
        {
            TreeList list = Ui.Get<TreeList>(dlg, tree);
            // Picks the dictionary's nodes whose Tag text is one of the names; names with no node
            // are skipped silently, and a null Tag throws.
            foreach (TreeListNode node in Ui.Get<Dictionary<string, TreeListNode>>(dlg, dictionary).Values.Where(n => names.Contains(n.Tag.ToString())))
            {
                list.FocusedNode = node;
                // The services dialog is driven through a handler of this same name too; focusing
                // the node first matters because the Space key acts on the focused node.
                Ui.Call(dlg, "treeProcess_KeyDown", list, new KeyEventArgs(Keys.Space));
            }
        }

        private static void Fill(Form dlg, string name, string tree, string dictionary, params string[] ticked)
        {
            Ui.Get<TextEdit>(dlg, "txtTaskName").Text = name;
            ComboBoxEdit server = Ui.Get<ComboBoxEdit>(dlg, "cbbSeverIp");
            // SelectedItem is set to the plain string, not to an item taken from the list as
            // Select in the collection tests does.
            server.SelectedItem = "127.0.0.1";
            Tick(dlg, tree, dictionary, ticked);
            Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
        }

        [Fact]
        public void ProcessTasks_AddEditEnableDisableDelete()
        {
            ProcessesAndServices();
            ProcessTaskForm form = (ProcessTaskForm)Plugin.Open(11);
            Ui.Show(form);
            using (Dialogs d = Dialogs.Answer().On<ProcessTaskEditForm>(dlg => Fill(dlg, "关键进程", "treeProcess", "allProcessDic", "sshd", "cron")))
            {
                Ui.Click(form, "btnAdd");
                Assert.Contains("成功", d.All);
            }
            const string id = "$SUBNET=-1 $SERVER=-1$TASK=关键进程";
            Assert.Equal("关键进程", Db.Scalar("select task_name from conf_process_task where id='" + id + "'"));
            Assert.Equal(2, Db.Count("conf_process_task_obj", "task_id='" + id + "'"));

            // Writes unit 1, period 2 straight into the table; the refresh must load it, or the
            // dialog below would not show "2". Choosing "4" then yields "0 0 0/4 * * ?".
            Db.Exec("update conf_process_task set monitor_unit=1, monitor_period=2, regular_expression='0 0 0/2 * * ?'");
            Ui.Click(form, "btnRefresh");
            using (Dialogs.Answer().On<ProcessTaskEditForm>(dlg =>
            {
                Assert.Equal("2", Ui.Get<ComboBoxEdit>(dlg, "comPeriod").Text);
                Ui.Get<ComboBoxEdit>(dlg, "comPeriod").SelectedItem = "4";
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
                Ui.Click(form, "btnUpdate");
            Assert.Equal("0 0 0/4 * * ?", Db.Scalar("select regular_expression from conf_process_task"));

            using (Dialogs.Answer())
                Ui.Click(form, "btnEnableDisable");
            // Enabled goes to "1" on the first click and back to "0" on the second.
            Assert.Equal("1", Db.Scalar("select enabled from conf_process_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "btnEnableDisable");
            Assert.Equal("0", Db.Scalar("select enabled from conf_process_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "btnDelete");
            // The sum is zero only if the delete removes the task together with its object rows.
            Assert.Equal(0, Db.Count("conf_process_task") + Db.Count("conf_process_task_obj"));
            form.Close();
        }

        [Fact]
        public void ServiceTasks_AddEditEnableDisableDelete()
        {
            ProcessesAndServices();
            Plugin.Open(37);
            ServiceTaskForm form = Application.OpenForms.OfType<ServiceTaskForm>().Last();
            using (Dialogs d = Dialogs.Answer().On<ServiceTaskEditForm>(dlg => Fill(dlg, "关键服务", "treeServices", "allServicesDic", "sshd", "cron")))
            {
                Ui.Click(form, "btnAdd");
                Assert.Contains("成功", d.All);
            }
            Assert.Equal(2, Db.Count("conf_services_task_obj", "task_id='$SUBNET=-1 $SERVER=-1$TASK=关键服务'"));
            using (Dialogs.Answer().On<ServiceTaskEditForm>(dlg =>
            {
                // Index 2 of the unit list is stored as monitor_unit "2", and the server is typed
                // as text rather than picked.
                Ui.Get<ComboBoxEdit>(dlg, "comUnit").SelectedIndex = 2;
                Ui.Get<ComboBoxEdit>(dlg, "cbbSeverIp").Text = "127.0.0.2";
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
                Ui.Click(form, "btnUpdate");
            Assert.Equal("2", Db.Scalar("select monitor_unit from conf_services_task"));
            Assert.Equal("127.0.0.2", Db.Scalar("select server_ip from conf_services_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "btnEnableDisable");
            Assert.Equal("1", Db.Scalar("select enabled from conf_services_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "btnEnableDisable");
            Assert.Equal("0", Db.Scalar("select enabled from conf_services_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "btnDelete");
            Assert.Equal(0, Db.Count("conf_services_task") + Db.Count("conf_services_task_obj"));
            form.Close();
        }

        [Fact]
        public void DefaultTasks_InsertedOnceAndRebuiltFromTheKeyEntries()
        {
            ProcessesAndServices();
            // Opening function 40 twice for processes still yields one task: the default task is
            // inserted only once. Its two objects are the key entries sshd and cron; bash is left
            // out.
            Plugin.Open(40, "进程");
            Plugin.Open(40, "进程");
            Plugin.Open(40, "服务");
            const string processTask = "$SUBNET=-1 $SERVER=-1$TASK=进程监测默认任务";
            const string serviceTask = "$SUBNET=-1 $SERVER=-1$TASK=服务监测默认任务";
            Assert.Equal(1, Db.Count("conf_process_task", "id='" + processTask + "'"));
            Assert.Equal(2, Db.Count("conf_process_task_obj", "task_id='" + processTask + "'"));
            Assert.Equal(2, Db.Count("conf_services_task_obj", "task_id='" + serviceTask + "'"));

            // Making bash a key process and cron a non-key service changes what 41 and 42 rebuild:
            // three process objects (sshd, cron, bash) and one service object (sshd).
            Db.Exec("update conf_process set is_key=1 where user_label='bash'", "update conf_services set is_key=0 where user_label='cron'");
            Plugin.Open(41);
            Plugin.Open(42);
            Assert.Equal(3, Db.Count("conf_process_task_obj", "task_id='" + processTask + "'"));
            Assert.Equal(1, Db.Count("conf_services_task_obj", "task_id='" + serviceTask + "'"));

            // The add dialog offers the collection server, and OK adds the default task on it.
            Db.Exec("delete from conf_services_task", "delete from conf_services_task_obj");
            // With cron no longer key, the default service task added here holds only sshd, hence
            // the count of 1; OK is expected to dispose the dialog.
            AddDefaultTask dialog = new AddDefaultTask("服务");
            Ui.Show(dialog);
            Ui.Click(Ui.Get<Control>(dialog, "btnOK"));
            Assert.True(dialog.IsDisposed);
            Assert.Equal(1, Db.Count("conf_services_task_obj", "task_id='" + serviceTask + "'"));
        }
    }
}

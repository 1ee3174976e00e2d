/*
 * Drives the equipment, configuration, link and file-monitor task screens (plugin functions 9, 8,
 * 10 and 36) through their buttons and edit dialogs, then checks the rows they leave in the
 * database. Each test calls Db.Objects and empties its own task tables first, so the single-row
 * Scalar queries and the Count checks see only what that test adds. Handlers given to
 * Dialogs.Answer().On<T> fill the edit dialog a button opens, and d.All is used as the assertion
 * message. The steps in each test must stay in order: add, edit, enable or disable twice, delete,
 * because each step reads the row the step before left behind.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Functions 8, 9, 10 and 36: the collection task screens, end to end on the database.</summary>
    public class CollectionTaskJobs
    {
        /// <summary>
        /// Finds the first top-level node whose Tag equals resid, expands it and ticks its first
        /// count children; if there are fewer children, Take ticks all of them. First throws when
        /// no node matches, and the string cast throws on a Tag that is not a string.
        /// </summary>
        private static void CheckObjects(TreeView tree, string resid, int count)
        {
            TreeNode category = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == resid);
            category.Expand();
            foreach (TreeNode node in category.Nodes.Cast<TreeNode>().Take(count))
                node.Checked = true;
        }

        private static void Select(ComboBoxEdit combo, string text)
        {
            // Assigns the item instance from the combo's own Items whose ToString matches the
            // text, not the text itself; First throws if no item matches.
            combo.SelectedItem = combo.Properties.Items.Cast<object>().First(i => i.ToString() == text);
        }

        [Fact]
        public void EquipmentTasks_AddEnableDisableDelete()
        {
            Db.Objects();
            Db.Exec("delete from equip_task", "delete from equip_task_info");
            // Function 9 returns its form, so the cast works on the return value; functions 10 and
            // 36 below take theirs from Application.OpenForms instead.
            EquipCollectionTask form = (EquipCollectionTask)Plugin.Open(9);
            Ui.Show(form);

            using (Dialogs d = Dialogs.Answer().On<EquipTaskMaintain>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbTaskName").Text = "路由器状态";
                Select(Ui.Get<ComboBoxEdit>(dlg, "cbbSeverIp"), "127.0.0.1");
                Ui.Get<RadioGroup>(dlg, "radioTemplate").SelectedIndex = 1;
                // Ticks two objects of category 0102012001, which is why two equip_task_info rows
                // are expected.
                CheckObjects(Ui.Get<TreeView>(dlg, "tvwObj"), "0102012001", 2);
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Contains("成功", d.All);
            }
            // The stored task_name carries a "$TASK=" prefix in front of the name typed into the
            // dialog.
            Assert.Equal("$TASK=路由器状态", Db.Scalar("select task_name from equip_task"));
            Assert.Equal(2, Db.Count("equip_task_info"));
            Assert.Equal(1, Ui.Get<ImageListBoxControl>(form, "lstTask").ItemCount);
            // An edit whose insert fails keeps the task and its objects.
            using (Dialogs.Answer().On<EquipTaskMaintain>(dlg =>
            {
                // The trailing backslash is the input this test uses to make the save fail.
                Ui.Get<TextEdit>(dlg, "tbTaskName").Text = "路由器状态\\";
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
                // The handler closes the dialog itself, because after the failed save the test
                // does not count on OK closing it.
                dlg.Close();
            }))
                Ui.Click(form, "barBtnUpdate");
            Assert.Equal("$TASK=路由器状态", Db.Scalar("select task_name from equip_task"));
            Assert.Equal(2, Db.Count("equip_task_info"));

            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnStartUsing");
                // The button toggles: the first click expects isvalid "0" and the second "1".
                // d.All is passed as the message so the dialog texts show if the check fails.
                Assert.True("0" == Db.Scalar("select isvalid from equip_task"), d.All);
            }
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartUsing");
            Assert.Equal("1", Db.Scalar("select isvalid from equip_task"));

            // Unlike the other calls here, Answer is given DialogResult.OK for the delete.
            using (Dialogs.Answer(DialogResult.OK))
                Ui.Click(form, "barBtnDel");
            Assert.Equal(0, Db.Count("equip_task"));
            form.Close();
        }

        [Fact]
        public void ConfigurationTasks_AddEditEnableDisableDelete()
        {
            Db.Objects();
            Db.Exec("delete from conf_task", "delete from conf_task_info");
            ConfCollectTask.FrmConfCollectTask form = (ConfCollectTask.FrmConfCollectTask)Plugin.Open(8);
            Ui.Show(form);

            using (Dialogs d = Dialogs.Answer().On<ConfCollectTask.FrmTaskSetting>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbTaskName").Text = "路由器配置";
                Select(Ui.Get<ComboBoxEdit>(dlg, "cboServerIP"), "127.0.0.1");
                Ui.Get<RadioGroup>(dlg, "radioTemplate").SelectedIndex = 1;
                // Same category and count as the equipment test: two objects, so two
                // conf_task_info rows.
                CheckObjects(Ui.Get<TreeView>(dlg, "tvwObj"), "0102012001", 2);
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Contains("成功", d.All);
            }
            Assert.Equal("$TASK=路由器配置", Db.Scalar("select task_name from conf_task"));
            Assert.Equal(2, Db.Count("conf_task_info"));

            using (Dialogs.Answer().On<ConfCollectTask.FrmTaskSetting>(dlg =>
            {
                // A unit of 小时 with a period of 2 gives the Quartz-style cron "0 0 0/2 * * ?":
                // second 0, minute 0, every second hour starting at hour 0.
                Select(Ui.Get<ComboBoxEdit>(dlg, "cbbPeriodUnit"), "小时");
                Select(Ui.Get<ComboBoxEdit>(dlg, "cbbPeriod"), "2");
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
                Ui.Click(form, "barBtnModify");
            Assert.Equal("0 0 0/2 * * ?", Db.Scalar("select collect_time from conf_task"));

            using (Dialogs.Answer())
                Ui.Click(form, "barBtnAvailable");
            Assert.Equal("0", Db.Scalar("select isvalid from conf_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnAvailable");
            Assert.Equal("1", Db.Scalar("select isvalid from conf_task"));
            Ui.Click(form, "barBtnRefresh");
            // After the refresh the test selects the first entry again, so the delete has a task
            // to act on.
            Ui.Get<ImageListBoxControl>(form, "lstTask").SelectedIndex = 0;
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnDel");
            Assert.Equal(0, Db.Count("conf_task"));
            form.Close();
        }

        [Fact]
        public void LinkTasks_AddEnableDisableDelete()
        {
            Db.Objects();
            Db.Exec("delete from link_task", "delete from link_task_info");
            Plugin.Open(10);
            // Function 10 is not cast from Plugin.Open; the test takes the last LinkColletionTask
            // in Application.OpenForms.
            LinkColletionTask form = Application.OpenForms.OfType<LinkColletionTask>().Last();

            using (Dialogs d = Dialogs.Answer().On<LinkTaskMaintain>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbTaskName").Text = "骨干链路";
                CheckObjects(Ui.Get<TreeView>(dlg, "tvwObj"), "0102013012", 2);
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Contains("成功", d.All);
            }
            Assert.Equal("$TASK=骨干链路", Db.Scalar("select task_name from link_task"));
            // Counts only the rows of category 0102013012, the one whose first two objects were
            // ticked.
            Assert.Equal(2, Db.Count("link_task_info", "resid='0102013012'"));

            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartUsing");
            Assert.Equal("0", Db.Scalar("select isvalid from link_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartUsing");
            Assert.Equal("1", Db.Scalar("select isvalid from link_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnDel");
            Assert.Equal(0, Db.Count("link_task"));
            form.Close();
        }

        [Fact]
        public void FileMonitorTasks_AddEditEnableDisableDelete()
        {
            Db.Objects();
            Db.Exec("delete from file_monitor_task");
            Plugin.Open(36);
            FileMonitorTask.FrmFileMonitorTask form = Application.OpenForms.OfType<FileMonitorTask.FrmFileMonitorTask>().Last();

            using (Dialogs d = Dialogs.Answer().On<FileMonitorTask.FrmFileMonitorSetting>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbName").Text = "计划文件";
                Ui.Get<Control>(dlg, "FileServerIp").Text = "127.0.0.1";
                Select(Ui.Get<ComboBoxEdit>(dlg, "cboServerIP"), "127.0.0.1");
                Ui.Get<TextEdit>(dlg, "tbPort").Text = "21";
                Ui.Get<TextEdit>(dlg, "tbUserName").Text = "ftp";
                // The ${DATE(yyyyMMdd)} placeholder is passed through as typed; only
                // file_server_ip and file_path are checked later.
                Ui.Get<TextEdit>(dlg, "tbFileName").Text = "plan_${DATE(yyyyMMdd)}.txt";
                Ui.Get<TextEdit>(dlg, "tbFilePath").Text = "/usr/local/plan";
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                // Checks the row count rather than a success text, with d.All as the message.
                Assert.True(Db.Count("file_monitor_task") == 1, d.All);
            }
            Assert.Equal("127.0.0.1", Db.Scalar("select file_server_ip from file_monitor_task"));
            // Saved so the check after the edit can show that changing only the path leaves
            // repeat_period as it was.
            string repeat = Db.Scalar("select repeat_period from file_monitor_task");

            using (Dialogs.Answer().On<FileMonitorTask.FrmFileMonitorSetting>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbFilePath").Text = "/usr/local/other";
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
                Ui.Click(form, "barBtnUpdate");
            Assert.Equal("/usr/local/other", Db.Scalar("select file_path from file_monitor_task"));
            Assert.Equal(repeat, Db.Scalar("select repeat_period from file_monitor_task"));
            // An edit whose insert fails keeps the task as it was.
            using (Dialogs.Answer().On<FileMonitorTask.FrmFileMonitorSetting>(dlg =>
            {
                // A trailing backslash in the alarm text is the input that makes this save fail;
                // the path set by the previous edit must survive it.
                Ui.Get<TextEdit>(dlg, "tbAlarmDesc").Text = "missing\\";
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
                dlg.Close();
            }))
                Ui.Click(form, "barBtnUpdate");
            Assert.Equal("/usr/local/other", Db.Scalar("select file_path from file_monitor_task"));

            // The starting value is not fixed here, so both toggles are compared against it rather
            // than against "0" or "1".
            string before = Db.Scalar("select isvalid from file_monitor_task");
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnUsing");
            Assert.NotEqual(before, Db.Scalar("select isvalid from file_monitor_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnUsing");
            Assert.Equal(before, Db.Scalar("select isvalid from file_monitor_task"));
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnDel");
            Assert.Equal(0, Db.Count("file_monitor_task"));
            form.Close();
        }
    }
}

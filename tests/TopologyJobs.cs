/*
 * Drives the discovery-task form, the discovery-result form and the initialisation wizard through
 * the shared Ui, Dialogs and Db helpers. Range and FillTask fill the range and task dialogs from
 * inside Dialogs handlers, while those dialogs are open. The task test takes one task through add,
 * edit, enable, run, stop, details, log and delete in that order, because each step depends on
 * state left by the one before. The result test seeds one run's log and update rows and then
 * confirms or ignores them. The wizard test empties the configuration tables and checks what the
 * finished wizard wrote.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LorviRo.TopoCollectTask;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Functions 34, 35 and 43: discovery tasks, discovery results and the initialisation wizard.</summary>
    public class TopologyJobs
    {
        /// <summary>
        /// Fills the most recently opened range dialog and clicks OK. It must be called from an
        /// FrmIPSegmentSelect handler, while that dialog is open.
        /// </summary>
        private static void Range(string start, string end)
        {
            Form dlg = Application.OpenForms.OfType<FrmIPSegmentSelect>().Last();
            Ui.Get<TextEdit>(dlg, "txtStartIP").Text = start;
            Ui.Get<TextEdit>(dlg, "txtEndIP").Text = end;
            Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
        }

        /// <summary>
        /// Sets the name, the layer-3 routing-table type, the collecting server and the root IP.
        /// The IP ranges are left to the caller.
        /// </summary>
        private static void FillTask(FrmTopoUpdate dlg, string name)
        {
            Ui.Get<TextEdit>(dlg, "txtTaskName").Text = name;
            Ui.Get<PopupContainerEdit>(dlg, "popupdicType").Text = "三层发现(路由表)";
            Ui.Get<ComboBoxEdit>(dlg, "cmbServerList").Text = "127.0.0.1";
            Ui.Get<Control>(dlg, "txtRootIP").Text = "10.0.0.1";
        }

        [Fact]
        public void DiscoveryTasks_AddEditEnableRunStopDetailsLogDelete()
        {
            Db.Objects();
            // X1 is seeded as an already enabled task, so the first attempt to enable the new task
            // is refused.
            Db.Exec("delete from topo_collector_task", "delete from topo_collector_log",
                "insert into topo_collector_task(task_id,task_name,server_id,ip_scope,run_type,is_enable) values('X1','已启用','127.0.0.1','10.1.0.1-10.1.0.9','0','1')");
            TopoCollectionTask form = (TopoCollectionTask)Plugin.Open(34);
            Ui.Show(form);
            // The task dialog's handler fills the fields and adds two ranges. Each btnAdd click
            // opens its own range dialog, answered by the nested scope.
            using (Dialogs d = Dialogs.Answer().On<FrmTopoUpdate>(dlg =>
            {
                FillTask(dlg, "机房发现");
                using (Dialogs.Answer().On<FrmIPSegmentSelect>(r => Range("10.0.0.1", "10.0.0.254")))
                    Ui.Click(Ui.Get<Control>(dlg, "btnAdd"));
                using (Dialogs.Answer().On<FrmIPSegmentSelect>(r => Range("10.0.1.1", "10.0.1.254")))
                    Ui.Click(Ui.Get<Control>(dlg, "btnAdd"));
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Contains("成功", d.All);
            }
            DataRow row = Db.Query("select * from topo_collector_task where task_name='机房发现'").Rows[0];
            // The ranges are stored joined by '$' in the order they were added. The chosen type is
            // saved as collector_type L31.
            Assert.Equal("10.0.0.1-10.0.0.254$10.0.1.1-10.0.1.254", row["ip_scope"]);
            Assert.Equal("L31", row["collector_type"]);
            string id = row["task_id"].ToString();

            ImageListBoxControl list = Ui.Get<ImageListBoxControl>(form, "lstTask");
            // Finds an item's position by its text, so the test does not depend on list order.
            // First throws if the name is missing.
            Func<string, int> index = name => Enumerable.Range(0, list.ItemCount).First(i => list.Items[i].ToString() == name);
            list.SelectedIndex = index("机房发现");
            using (Dialogs.Answer().On<FrmTopoUpdate>(dlg =>
            {
                Ui.Get<MemoEdit>(dlg, "meRemark").Text = "每日";
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
                Ui.Click(form, "barBtnUpdate");
            Assert.Equal("每日", Db.Scalar("select remark from topo_collector_task where task_id='" + id + "'"));

            list.SelectedIndex = index("机房发现");
            using (Dialogs d = Dialogs.Answer())
            {
                // Enabling is refused while X1 is enabled. Once X1 is set to '0', the same click
                // enables the new task.
                Ui.Click(form, "barBtnStartUsing");
                Assert.Contains("已存在启用任务", d.All);
            }
            Db.Exec("update topo_collector_task set is_enable='0' where task_id='X1'");
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartUsing");
            Assert.Equal("1", Db.Scalar("select is_enable from topo_collector_task where task_id='" + id + "'"));

            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnRun");
                // The run confirmation is awaited before asserting, since it may not have arrived
                // when the click returns.
                Ui.WaitFor(() => d.All.Contains("成功"));
                Assert.Contains("成功", d.All);
            }
            // A state for another task leaves the running one's buttons alone, and a timeout tick
            // queued behind the start confirmation reports nothing.
            Ui.Call(form, "Instance_TopoState", null, "X1", "1");
            Assert.True(Ui.Get<DevExpress.XtraBars.BarItem>(form, "barBtnStop1").Enabled);
            Exception tick = null;
            // Runafter runs on a worker thread with the new task's id. Any exception is stored in
            // tick so it can be asserted on the test thread.
            System.Threading.Thread timer = new System.Threading.Thread(() =>
            {
                try { Ui.Call(form, "Runafter", id); }
                catch (Exception ex) { tick = ex; }
            });
            using (Dialogs d = Dialogs.Answer())
            {
                timer.Start();
                Ui.WaitFor(() => !timer.IsAlive);
                Assert.Null(tick);
                Assert.Equal("", d.All);
            }
            using (Dialogs d = Dialogs.Answer(DialogResult.Yes))
            {
                Ui.Click(form, "barBtnStop1");
                // The Yes answer confirms the stop. The message names the task being stopped.
                Assert.Contains("停止资源发现任务机房发现", d.All);
            }
            using (Dialogs.Answer().On<FrmTaskDiscoverProcess>(dlg => dlg.Close()))
                Ui.Click(form, "barBtnSeeDetails");
            // One finished log row for the task, with three added and one updated device, makes
            // the log dialog list exactly one row.
            Db.Exec("insert into topo_collector_log(task_id,operator,execute_time,finish_time,add_deceive_sum,update_deceive_sum,delete_deceive_sum) values('" + id + "','admin',to_date('2010-05-03 14:05:06','x'),to_date('2010-05-03 14:15:06','x'),3,1,0)");
            int logRows = -1;
            using (Dialogs.Answer().On<FrmCollectorTaskLogInfo>(dlg =>
            {
                logRows = Ui.Get<ListView>(dlg, "lvLog").Items.Count;
                dlg.Close();
            }))
                Ui.Click(form, "barBtnSeeLogInfo");
            Assert.Equal(1, logRows);

            // A second enable click on the enabled task turns is_enable back to '0'.
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartUsing");
            Assert.Equal("0", Db.Scalar("select is_enable from topo_collector_task where task_id='" + id + "'"));
            list.SelectedIndex = index("机房发现");
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnDel");
            Assert.Equal(0, Db.Count("topo_collector_task", "task_id='" + id + "'"));
            form.Close();
            // After Close, the form must no longer be among the TopoState handlers.
            Delegate state = Ui.Get<Delegate>(ObvarelCommonSupport.MsgTransceiver.Instance, "TopoState");
            Assert.True(state == null || state.GetInvocationList().All(h => h.Target != form));
        }

        [Fact]
        public void ATaskWithoutRangeOrARangeEndingBeforeItsStart_GivesItsMessageAndSavesNothing()
        {
            Db.Objects();
            Db.Exec("delete from topo_collector_task");
            TopoCollectionTask form = (TopoCollectionTask)Plugin.Open(34);
            Ui.Show(form);
            string rangeMessage = null;
            // The dialog is filled but gets no range. The rejected range in the nested handler
            // leaves the IP grid empty, so OK reports the empty-range message.
            using (Dialogs d = Dialogs.Answer().On<FrmTopoUpdate>(dlg =>
            {
                FillTask(dlg, "无范围");
                using (Dialogs inner = Dialogs.Answer().On<FrmIPSegmentSelect>(r =>
                {
                    // The innermost scope captures only the start-after-end complaint. The handler
                    // then closes the range dialog itself so btnAdd can return.
                    using (Dialogs check = Dialogs.Answer())
                    {
                        Range("10.0.0.9", "10.0.0.1");
                        rangeMessage = check.All;
                    }
                    r.Close();
                }))
                    Ui.Click(Ui.Get<Control>(dlg, "btnAdd"));
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
                // The task dialog is closed explicitly after its OK was refused.
                dlg.Close();
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Equal("资源发现的IP段为空，请重新输入！", d.All);
            }
            Assert.Equal("起始IP不能大于结束IP！", rangeMessage);
            Assert.Equal(0, Db.Count("topo_collector_task"));
            form.Close();
        }

        [Fact]
        public void SchedulesBecomeCron_AndTheIpScopeIsText()
        {
            using (FrmTopoUpdate dlg = new FrmTopoUpdate())
            {
                TopoUpdateEntry entry = new TopoUpdateEntry("T");
                entry.RunType = "0";
                entry.StartTime = "2:30:00";
                // Run type "0" with H:MM:SS gives a daily quartz expression: 2:30:00 becomes
                // second 0, minute 30, hour 2, every day.
                Assert.Equal("0 30 2 * * ? *", Ui.Call(dlg, "ConvertTimeToQuartz", entry));
                entry.RunType = "1";
                entry.StartTime = "3:2:30:00";
                // Run type "1" takes day:H:MM:SS. The leading 3 goes into the day-of-week field,
                // and the day-of-month field becomes '?'.
                Assert.Equal("0 30 2 ? * 3 *", Ui.Call(dlg, "ConvertTimeToQuartz", entry));
                // GetDataSource splits the '$'-joined scope into one row per range. GetIPScope
                // later joins the rows back into the same text.
                DataTable scope = (DataTable)Ui.Call(dlg, "GetDataSource", "10.0.0.1-10.0.0.9$10.0.1.1-10.0.1.9");
                Assert.Equal(2, scope.Rows.Count);
                Ui.Get<DevExpress.XtraGrid.GridControl>(dlg, "grdCtrIP").DataSource = scope;
                Ui.Get<DataTable>(dlg, "dtIP").Merge(scope);
                Assert.Equal("10.0.0.1-10.0.0.9$10.0.1.1-10.0.1.9", dlg.GetIPScope());

                // A click on the chosen layer-3 radio chooses the other one, and layer 3 stays in the scope.
                DevExpress.XtraTreeList.Nodes.TreeListNode layer3 = Ui.Get<DevExpress.XtraTreeList.TreeList>(dlg, "treeListType").Nodes[1];
                Ui.Call(dlg, "SetCheckedNode", layer3);
                Ui.Call(dlg, "SetCheckedNode", layer3.Nodes[0]);
                using (Dialogs.Answer())
                    Ui.Call(dlg, "popBtnOk_Click", null, EventArgs.Empty);
                Assert.Equal("三层发现(OSPF)", Ui.Get<PopupContainerEdit>(dlg, "popupdicType").Text);
            }
        }
    }
}

namespace LorviRo.Tests
{
    using LorviRo.TopoCollectResultMng;
    using DevExpress.XtraGrid.Views.Grid;

    public class DiscoveryResultJob
    {
        /// <summary>
        /// The run time is passed to the plugin next to the task id. It matches the execute_time
        /// written into the seeded rows.
        /// </summary>
        private static readonly DateTime Run = new DateTime(2010, 5, 3, 14, 5, 6);
        /// <summary>
        /// NewRouter is reported added by the run; OldRouter is reported deleted.
        /// </summary>
        private const string NewRouter = "$SUBNET=10.0.2.0$ROUTER=10.0.2.1";
        private const string OldRouter = "$SUBNET=10.0.0.0$ROUTER=10.0.0.2";

        [Fact]
        public void ResultsOfARun_ConfirmOneDeviceAndIgnoreAnother()
        {
            Db.Objects();
            string when = "to_date('2010-05-03 14:05:06','x')";
            // Each update row carries the SQL to apply on confirmation, with its quotes doubled
            // inside the literal. The log counts of one added and one deleted match the two rows.
            Db.Exec("delete from topo_collector_task", "delete from topo_collector_log", "delete from topo_update_info",
                "insert into topo_collector_task(task_id,task_name,server_id,ip_scope,run_type) values('T35','机房发现','127.0.0.1','10.0.2.1-10.0.2.9','0')",
                "insert into topo_collector_log(task_id,operator,execute_time,finish_time,add_deceive_sum,update_deceive_sum,delete_deceive_sum) values('T35','admin'," + when + "," + when + ",1,0,1)",
                "insert into topo_update_info(task_id,device_id,execute_time,useable_flag,elem_label,oper_type,ip,equip_type,vendor,model,\"sql\") values('T35','" + NewRouter + "'," + when + ",'Y','新路由','add','10.0.2.1','router','13','unknown','insert into conf_ne(id,user_label,ip,property) values(''" + NewRouter + "'',''新路由'',''10.0.2.1'','''')')",
                "insert into topo_update_info(task_id,device_id,execute_time,useable_flag,elem_label,oper_type,ip,equip_type,vendor,model,\"sql\") values('T35','" + OldRouter + "'," + when + ",'Y','路由器二','delete','10.0.0.2','router','01','unknown','delete from conf_ne where id=''" + OldRouter + "''')");

            // The plugin argument is the task id and the run time, joined by a comma.
            FrmTopoCollectResultMain form = (FrmTopoCollectResultMain)Plugin.Open(35, "T35," + Run);
            Ui.Show(form);
            GridView added = Ui.Get<GridView>(form, "gridViewAdd");
            GridView deleted = Ui.Get<GridView>(form, "gridViewDelete");
            Assert.Equal(1, added.RowCount);
            Assert.Equal(1, deleted.RowCount);
            EquipItem device = (EquipItem)added.GetRow(0);
            // The row's vendor column holds a code, and the grid shows the matching vendor name
            // instead.
            Assert.Equal("cisco", device.Vendor);

            // Checks the added device and picks node 0101 in the add panel. Confirming runs the
            // row's stored insert, sets the device's property to that node and flags the row 'N'.
            device.IsChecked = true;
            ComboBoxEdit node = Ui.Get<ComboBoxEdit>(Ui.Get<UCOperation>(form, "ucOperAdd"), "cmbDept");
            node.SelectedIndex = node.Properties.Items.Cast<ObvarelCommonSupport.ComboBoxItem>().ToList().FindIndex(i => i.Value == "0101");
            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnAck");
                Assert.Contains("确认成功", d.All);
            }
            Assert.Equal("0101", Db.Scalar("select property from conf_ne where id='" + NewRouter + "'"));
            Assert.Equal("N", Db.Scalar("select useable_flag from topo_update_info where device_id='" + NewRouter + "'"));

            ((EquipItem)Ui.Get<GridView>(form, "gridViewDelete").GetRow(0)).IsChecked = true;
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnIgnore");
            Assert.Equal("N", Db.Scalar("select useable_flag from topo_update_info where device_id='" + OldRouter + "'"));
            Assert.Equal(1, Db.Count("conf_ne", "id='" + OldRouter + "'"));
            Ui.Click(form, "barBtnRefresh");
            form.Close();
        }
    }
}

namespace LorviRo.Tests
{
    using LorviRo.SysDataInit;

    public class InitialisationWizardJob
    {
        [Fact]
        public void Wizard_CreatesAndRunsTheDiscoveryTaskThenWritesTheDefaults()
        {
            // The tables are emptied first, so the counts of 1 below show rows written by the
            // wizard.
            Db.Exec("delete from conf_pc_server", "delete from conf_unix_server", "delete from topo_collector_task", "delete from link_task",
                "delete from equip_task", "delete from conf_task", "delete from conf_integrated_monitor", "delete from conf_integrated_obj", "delete from topo_net_node");
            string finished = null;
            // The wizard handler fills page 0 and one range, then clicks finish. The progress
            // form's handler waits, with a limit of 20, until Exit is enabled before clicking it.
            using (Dialogs d = Dialogs.Answer().On<SysDataInitWizard>(wizard =>
            {
                SysDateInitPage0 page = Ui.Get<SysDateInitPage0>(wizard, "page0");
                page.txtServerIP.Text = "127.0.0.1";
                Ui.Get<Control>(page, "txtRootIP").Text = "127.0.0.1";
                Ui.Get<PopupContainerEdit>(page, "popupdicType").Text = "三层发现(路由表)";
                using (Dialogs.Answer().On<FrmIPSegmentSelect>(r =>
                {
                    Ui.Get<TextEdit>(r, "txtStartIP").Text = "127.0.0.1";
                    Ui.Get<TextEdit>(r, "txtEndIP").Text = "127.0.0.9";
                    Ui.Click(Ui.Get<Control>(r, "btnOK"));
                }))
                    Ui.Click(Ui.Get<Control>(page, "btnAdd"));
                using (Dialogs progress = Dialogs.Answer().On<FrmTaskDiscoverProcess>(frm =>
                {
                    Control exit = Ui.Get<Control>(frm, "btnExit");
                    Ui.WaitFor(() => exit.Enabled, 20);
                    Ui.Click(exit);
                }))
                {
                    Ui.Click(Ui.Get<Control>(wizard, "btnFinish"));
                    finished = progress.All;
                }
            }))
            {
                Plugin.Open(43);
                // The completion text may be shown in either scope, so both are searched together.
                Assert.Contains("系统初始化完成", d.All + finished);
            }
            Assert.Contains("资源发现已完成", finished);
            Assert.Equal("2", Db.Scalar("select ne_belong from conf_pc_server where ip='127.0.0.1'"));
            Assert.Equal(1, Db.Count("topo_collector_task", "task_name='系统初始化'"));
            Assert.Equal(1, Db.Count("link_task", "task_id='0102013012'"));
            Assert.True(Db.Count("conf_task", "task_id like '01%'") > 0);
            Assert.Equal(1, Db.Count("conf_integrated_monitor", "monitor_name='默认监视视图'"));
        }
    }
}

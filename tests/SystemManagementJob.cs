/*
 * Exercises the system-management plugin end to end against the test database.
 * TwoServersWithCategories seeds two servers with ports, processes, services and a subnet mapping.
 * Each test then opens the form through Plugin.Open, drives its tree, list, dock panels and
 * dialogs through the Ui helpers, and checks both the screen and the table rows through Db. A
 * Dialogs.Answer scope collects the message-box text in All and runs a handler when a given form
 * type opens, so the click that opens that form must happen inside the using block.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Function 1: servers by category, properties, thresholds, SNMP lists, find and delete.</summary>
    public class SystemManagementJob
    {
        /// <summary>
        /// Reuses the server id from MonitoringJobs so the rows seeded there and the queries here
        /// refer to the same server.
        /// </summary>
        internal const string Server = MonitoringJobs.Server;

        /// <summary>
        /// Builds on the process-and-service fixture and clears thresholds and tasks so the
        /// property counts start from zero. It gives each of the two servers one eth0 port. It maps
        /// into subnet S a port id made of Server, then "0", then the port part, so that id starts
        /// with Server's id but names a different server.
        /// </summary>
        internal static void TwoServersWithCategories()
        {
            MonitoringJobs.ProcessesAndServices();
            Db.Exec("delete from perf_conf_threshold", "delete from conf_task", "delete from conf_task_info",
                "insert into conf_ne_port(id,user_label,server_id) values('" + Server + "$PORT=eth0','eth0','" + Server + "')",
                "insert into conf_ne_port(id,user_label,server_id) values('$SUBNET=127.0.0.0$SERVER=127.0.0.2$PORT=eth0','eth0','$SUBNET=127.0.0.0$SERVER=127.0.0.2')",
                "delete from conf_network_subnet2port",
                "insert into conf_network_subnet2port(subnet_id,port_id) values('S','" + Server + "0$PORT=eth0')");
        }

        /// <summary>
        /// Finds the server by its text rather than by position, because both servers are children
        /// of the first root node. First throws if no child shows 127.0.0.1.
        /// </summary>
        private static TreeNode ServerNode(TreeView tree)
        {
            return tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.Contains("127.0.0.1"));
        }

        [Fact]
        public void ServersByCategory_Toggles_Find_Delete()
        {
            TwoServersWithCategories();
            SystemMngForm form = (SystemMngForm)Plugin.Open(1);
            Ui.Show(form);
            TreeView tree = Ui.Get<TreeView>(form, "treeView1");
            ListView list = Ui.Get<ListView>(form, "listView1");
            // The tree and the list each show the two seeded servers.
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            Assert.Equal(2, list.Items.Count);

            TreeNode server = ServerNode(tree);
            server.Expand();
            // Expanding the server loads its category nodes, each showing its child count in
            // brackets: one port, three processes and three services, matching the fixture.
            Assert.Equal(new[] { "端口[1]", "进程[3]", "服务[3]" }, server.Nodes.Cast<TreeNode>().Select(n => n.Text));
            tree.SelectedNode = server.Nodes[1];
            // Selecting the process category fills the list. The names are sorted before
            // comparing, so list order does not matter.
            Assert.Equal(new[] { "bash", "cron", "sshd" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));

            // Perf and then Conf leaves both dock panels visible. A second Perf click hides the
            // perf panel.
            Ui.Click(form, "barBtnPerf");
            Ui.Click(form, "barBtnConf");
            Assert.True(Ui.Get<DockPanel>(form, "dcPnlPerf").Visible && Ui.Get<DockPanel>(form, "dcPnlPrope").Visible);
            Ui.Click(form, "barBtnPerf");
            Assert.False(Ui.Get<DockPanel>(form, "dcPnlPerf").Visible);

            tree.SelectedNode = server.Nodes[0];
            // In the port row, the sub-items after the first column are the port label and the
            // owning server, shown as its label with its IP in brackets.
            Assert.Equal(new[] { "eth0", "采集服务器(127.0.0.1)" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(i => i.Text));
            tree.SelectedNode = server.Nodes[1];
            list.Items.Cast<ListViewItem>().First(i => i.Text == "cron").Selected = true;
            // The double-click handler is called directly. The FrmGREAtt handler runs when the
            // property dialog opens, checks that the editor tagged user_label holds the process
            // name, and closes the dialog so the call can return.
            using (Dialogs.Answer().On<FrmGREAtt>(dlg =>
            {
                Assert.Equal("cron", Ui.Get<Control>(dlg, "ctrls").Controls.OfType<TextEdit>().First(t => (string)t.Tag == "user_label").Text);
                dlg.Close();
            }))
                Ui.Call(form, "listView1_DoubleClick", list, null);

            // The find dialog lists the categories in the server's tree order, then the server type.
            Ui.Click(form, "barLargeButtonItem6");
            // Last takes the most recently opened query form.
            AssetQueryForm find = Application.OpenForms.OfType<AssetQueryForm>().Last();
            ComboBoxEdit kind = Ui.Get<ComboBoxEdit>(find, "cboKind");
            Assert.Equal(new[] { "01020202", "01020203", "01020204", "01020201" }, kind.Properties.Items.Cast<ObvarelCommonSupport.ComboBoxItem>().Select(i => i.Value));
            // Index 1 is the process category in the order asserted above. The first match
            // condition is used with the name cron.
            kind.SelectedIndex = 1;
            Ui.Get<ComboBoxEdit>(find, "cboCon").SelectedIndex = 0;
            Ui.Get<TextEdit>(find, "txtName").Text = "cron";
            using (Dialogs.Answer())
                Ui.Click(Ui.Get<Control>(find, "btnNext"));
            // Find-next moves the tree selection to the category node and selects the matching
            // list item.
            Assert.Equal("进程[3]", tree.SelectedNode.Text);
            Assert.Equal("cron", list.SelectedItems[0].Text);
            // Index 3 is the server-type entry, searched by part of the server label.
            kind.SelectedIndex = 3;
            Ui.Get<ComboBoxEdit>(find, "cboCon").SelectedIndex = 0;
            Ui.Get<TextEdit>(find, "txtName").Text = "采集";
            using (Dialogs d = Dialogs.Answer())
            {
                // A new search starts at its first match, and find-next then says it was the last one.
                Ui.Click(Ui.Get<Control>(find, "btnNext"));
                Assert.Contains("127.0.0.1", tree.SelectedNode.Text);
                Assert.Equal("", d.All);
                Ui.Click(Ui.Get<Control>(find, "btnNext"));
                Assert.Equal("已经是最后一个资源!", d.All);
            }
            find.Close();

            tree.SelectedNode = ServerNode(tree);
            tree.Focus();
            // Yes answers the delete confirmation. The server node is reselected and the tree
            // focused just before this.
            using (Dialogs d = Dialogs.Answer(DialogResult.Yes))
            {
                Ui.Click(form, "barBtnDel");
                Assert.Contains("删除成功", d.All);
            }
            // Afterwards the server row, its processes and its ports are gone. The other server's
            // eth0 port is the one conf_ne_port row left.
            Assert.Equal(0, Db.Count("conf_pc_server"));
            Assert.Equal(0, Db.Count("conf_process", "server_id='" + Server + "'") + Db.Count("conf_ne_port", "server_id='" + Server + "'"));
            Assert.Equal(1, Db.Count("conf_ne_port"));
            // The mapping of 127.0.0.10's port stays, though the deleted server's id begins its id.
            Assert.Equal(1, Db.Count("conf_network_subnet2port"));
            form.Close();
        }

        [Fact]
        public void Properties_BasicInformationThresholdsAndSnmpLists()
        {
            TwoServersWithCategories();
            Db.Exec("insert into conf_task(task_id,task_name,collect_mode,collect_port,collect_time,period,period_unit,resid,istemplet,isvalid,server_ip) values('C1','$TASK=服务器','1','161','0 0 0/1 * * ?',1,'小时','01020201',0,0,'127.0.0.1')",
                // A threshold of an index the type no longer has is not listed, and the rows after it still are.
                "insert into perf_conf_threshold(resid,obj_id,para_name,value1,value2,value3,value4,tend_up) values('01020201','" + Server + "','boot_time',4,3,2,1,0)");
            SystemMngForm form = (SystemMngForm)Plugin.Open(1);
            Ui.Show(form);
            TreeView tree = Ui.Get<TreeView>(form, "treeView1");
            tree.SelectedNode = ServerNode(tree);
            // services starts at -1 so that the later check for 0 fails if the handler never
            // reached the service tab.
            int processes = 0, software = 0, services = -1, thresholds = 0;
            // The whole property session runs inside this handler, which fires when barBtnLeftConf
            // opens the dialog below. Results are copied into locals and asserted only after the
            // dialog is gone.
            using (Dialogs d = Dialogs.Answer().On<FrmGREAtt>(dlg =>
            {
                TextEdit label = Ui.Get<Control>(dlg, "ctrls").Controls.OfType<TextEdit>().First(t => (string)t.Tag == "user_label");
                Assert.Equal("采集服务器", label.Text);
                DevExpress.XtraTab.XtraTabControl tabs = Ui.Get<DevExpress.XtraTab.XtraTabControl>(dlg, "tabControl");
                tabs.SelectedTabPageIndex = 1;
                string said;
                // The add dialog's handler picks the first index and the first trend, fills the
                // four levels 90, 80, 70 and 60, and clicks add.
                using (Dialogs inner = Dialogs.Answer().On<FrmGREAttPerfAdd>(add =>
                {
                    Ui.Get<ComboBoxEdit>(add, "cmbTendName").SelectedIndex = 0;
                    Ui.Get<ComboBoxEdit>(add, "cmbTendUp").SelectedIndex = 0;
                    Ui.Get<TextEdit>(add, "tbValue1").Text = "90";
                    Ui.Get<TextEdit>(add, "tbValue2").Text = "80";
                    Ui.Get<TextEdit>(add, "tbValue3").Text = "70";
                    Ui.Get<TextEdit>(add, "tbValue4").Text = "60";
                    Ui.Click(Ui.Get<Control>(add, "btAdd"));
                }))
                {
                    Ui.Click(Ui.Get<Control>(dlg, "buttonAddPerf"));
                    // said holds any message shown while adding. It becomes the failure text if
                    // the database does not gain exactly one row.
                    said = inner.All;
                }
                Assert.True(1 == Db.Count("perf_conf_threshold", "para_name<>'boot_time'"), said);
                ListView thresholdList = Ui.Get<ListView>(dlg, "listView1");
                // The list holds only the new threshold; the boot_time row stays hidden, giving
                // the later expected count of 1.
                thresholds = thresholdList.Items.Count;
                thresholdList.Items[0].Selected = true;
                // The selection handler is called by hand after selecting the row, before the
                // delete click. The later count of zero non-boot_time rows shows that the delete
                // reached the table.
                Ui.Call(dlg, "listView1_SelectedIndexChanged", null, null);
                using (Dialogs.Answer())
                    Ui.Click(dlg, "barBtnDelSelLabel");

                tabs.SelectedTabPageIndex = 2;
                // Tab 2 is processes, tab 4 is software and tab 3 is services. Only snmpd rows are
                // counted among the processes.
                processes = Ui.Get<ListView>(dlg, "listViewEx1").Items.Cast<ListViewItem>().Count(i => i.Text == "snmpd");
                tabs.SelectedTabPageIndex = 4;
                software = Ui.Get<ListView>(dlg, "ListViewEx3").Items.Count;
                tabs.SelectedTabPageIndex = 3;
                services = Ui.Get<ListView>(dlg, "listViewEx2").Items.Count;

                // Back on the basic tab, the label is renamed and saved. The "修改成功" text lands in
                // the outer scope's All.
                tabs.SelectedTabPageIndex = 0;
                label.Text = "采集服务器一";
                Ui.Click(Ui.Get<Control>(dlg, "btnEdit"));
            }))
            {
                Ui.Click(form, "barBtnLeftConf");
                Assert.Contains("修改成功", d.All);
            }
            Assert.Equal(1, thresholds);
            Assert.Equal(0, Db.Count("perf_conf_threshold", "para_name<>'boot_time'"));
            Assert.Equal(1, processes);
            Assert.True(software > 0);
            Assert.Equal(0, services);
            Assert.Equal("采集服务器一", Db.Scalar("select user_label from conf_pc_server where id='" + Server + "'"));

            // 属性 on a server of another type opens that server's own row.
            tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text.Contains("127.0.0.2"));
            string unixLabel = null;
            using (Dialogs.Answer().On<FrmGREAtt>(dlg =>
            {
                unixLabel = Ui.Get<Control>(dlg, "ctrls").Controls.OfType<TextEdit>().First(t => (string)t.Tag == "user_label").Text;
                dlg.Close();
            }))
                Ui.Click(form, "barBtnLeftConf");
            Assert.Equal("UNIX服务器", unixLabel);
            form.Close();

            // A type without child resources has no process or service tab; its software tab still
            // lists the software.
            Db.Exec("update conf_unix_server set id='" + Server + "'",
                "insert into conf_task(task_id,task_name,collect_mode,collect_port,collect_time,period,period_unit,resid,istemplet,isvalid,server_ip) values('C2','$TASK=UNIX','1','161','0 0 0/1 * * ?',1,'小时','01020261',0,0,'127.0.0.1')");
            // Built directly with the UNIX type id and Server after the conf_unix_server row took
            // Server's id, so that type reads this server's rows.
            FrmGREAtt unix = new FrmGREAtt("01020261", Server, Db.Agent);
            using (unix)
            {
                Ui.Show(unix);
                Ui.Get<DevExpress.XtraTab.XtraTabControl>(unix, "tabControl").SelectedTabPage = Ui.Get<DevExpress.XtraTab.XtraTabPage>(unix, "xtraTabPage1");
                Assert.True(Ui.Get<ListView>(unix, "ListViewEx3").Items.Count > 0);
                Assert.Equal(0, Ui.Get<ListView>(unix, "listViewEx1").Items.Count);
            }
            // A closed form is no longer called by the agents' replies.
            foreach (string reply in new[] { "ProcessInfoNew", "ProcessCloseNew", "ProcessStartNew", "ServiceInfoNew", "ServiceStartNew", "ServiceCloseNew" })
            {
                // Reads each reply event's delegate from the MsgTransceiver singleton by name.
                // Null means nothing is subscribed.
                System.Delegate handlers = Ui.Get<System.Delegate>(ObvarelCommonSupport.MsgTransceiver.Instance, reply);
                Assert.True(handlers == null || handlers.GetInvocationList().All(h => h.Target != unix), reply);
            }
        }
    }
}

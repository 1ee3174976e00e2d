using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Function 38: the task manager of one server, with its five task groups.</summary>
    public class ObjTaskManagerJob
    {
        /// <summary>
        /// Wraps Ui.WaitFor so that a condition which never holds fails the test here, instead of
        /// letting later asserts run on a half-loaded tree.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            Assert.True(Ui.WaitFor(done), "timed out");
        }

        private static TreeNode Group(ObjTaskManager manager, string name)
        {
            return Ui.Get<TreeNode>(manager, name);
        }

        /// <summary>
        /// Sets the selection in code only. No mouse handler runs, so the manager does not record
        /// the node the way Click makes it do.
        /// </summary>
        private static void Select(ObjTaskManager manager, TreeNode node)
        {
            Ui.Get<TreeView>(manager, "treeTaskRule").SelectedNode = node;
            Application.DoEvents();
        }

        /// <summary>Picks a node with the mouse, which the manager remembers across reloads.</summary>
        private static void Click(ObjTaskManager manager, TreeNode node)
        {
            TreeView tree = Ui.Get<TreeView>(manager, "treeTaskRule");
            // A point two pixels inside the node's bounds lands on the node itself. The down and
            // up events carry the same point.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            Ui.Call(tree, "OnMouseDown", click);
            Ui.Call(tree, "OnMouseUp", click);
            Application.DoEvents();
        }

        [Fact]
        public void GroupsLoad_EquipmentEnableDisable_ProcessAddDelete()
        {
            MonitoringJobs.ProcessesAndServices();
            // Both rows share resid and server_ip and differ only in isvalid. That pairing is what
            // makes btnStatus report a duplicate below.
            Db.Exec("delete from equip_task", "delete from equip_task_info", "delete from conf_task", "delete from conf_task_info",
                "insert into equip_task(task_id,task_name,collect_time,period,period_unit,resid,istemplet,isvalid,server_ip) values('T1','$TASK=服务器甲','0 0/5 * * * ?',5,'分钟','01020201',0,0,'127.0.0.1')",
                "insert into equip_task(task_id,task_name,collect_time,period,period_unit,resid,istemplet,isvalid,server_ip) values('T2','$TASK=服务器乙','0 0/5 * * * ?',5,'分钟','01020201',0,1,'127.0.0.1')");
            ObjTaskManager manager = (ObjTaskManager)Plugin.Open(38, "01020201$$" + MonitoringJobs.Server + "$$");
            Form frame = new Form();
            frame.Controls.Add(manager);
            Ui.Show(frame);
            TreeNode equip = Group(manager, "equipStatusNode");
            // The group fills through the message loop after Show, so the test polls until both
            // tasks are present.
            Pump(() => equip.Nodes.Count == 2);
            Assert.NotNull(Group(manager, "processStatusNode"));
            Assert.NotNull(Group(manager, "serverStatusNode"));
            // conf_task was emptied above, so this group must come up with no children.
            Assert.Equal(0, Group(manager, "perfCollectionNode").Nodes.Count);

            // Enabling 乙 is refused while 甲 covers the same type; the tree still answers afterwards.
            TreeList detail = Ui.Get<TreeList>(manager, "treeDetail");
            Select(manager, equip.Nodes.Cast<TreeNode>().First(n => n.Text.Contains("乙")));
            // Contains rather than Equal, because other message boxes may be answered in the same
            // scope.
            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(Ui.Get<Control>(manager, "btnStatus"));
                Assert.Contains("重复", d.All);
            }
            // Click rather than Select, so the manager keeps this node. The detail row then shows
            // the task name without its $TASK= prefix.
            Click(manager, equip.Nodes.Cast<TreeNode>().First(n => n.Text.Contains("甲")));
            Assert.Equal("服务器甲", detail.Nodes[0].GetValue(1));
            using (Dialogs.Answer())
                Ui.Click(Ui.Get<Control>(manager, "btnStatus"));
            // The status write is polled in the database, because it lands while the message loop
            // runs.
            Pump(() => Db.Scalar("select isvalid from equip_task where task_id='T1'") == "1");
            // The reload dropped the clicked node: it is not selected again.
            TreeView tree = Ui.Get<TreeView>(manager, "treeTaskRule");
            Pump(() => equip.Nodes.Cast<TreeNode>().Any(n => n.Text.Contains("甲") && n.ImageIndex == 0));
            // This only checks that some node of this tree is selected after the reload, not which
            // one.
            Assert.Same(tree, tree.SelectedNode.TreeView);

            TreeNode process = Group(manager, "processStatusNode");
            Select(manager, process);
            using (Dialogs.Answer().On<ProcessTaskEditForm>(dlg =>
            {
                Ui.Get<DevExpress.XtraEditors.TextEdit>(dlg, "txtTaskName").Text = "本机进程";
                Ui.Get<DevExpress.XtraEditors.ComboBoxEdit>(dlg, "cbbSeverIp").SelectedItem = "127.0.0.1";
                MonitoringJobs.Tick(dlg, "treeProcess", "allProcessDic", "sshd");
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
                Ui.Click(Ui.Get<Control>(manager, "btnTaskAdd"));
            Pump(() => process.Nodes.Count == 1);
            // One object row for the single ticked process.
            Assert.Equal(1, Db.Count("conf_process_task_obj"));
            // Enabling it reloads the group: as under .NET, the selection and the buttons move to the group.
            Select(manager, process.Nodes[0]);
            using (Dialogs.Answer())
                Ui.Click(Ui.Get<Control>(manager, "btnStatus"));
            Pump(() => process.Nodes.Count == 1 && process.Nodes[0].ImageIndex == 1);
            Assert.Same(process, tree.SelectedNode);
            // The button is off because a group, not a task, is now selected.
            Assert.False(Ui.Get<Control>(manager, "btnStatus").Enabled);
            // The reload moved the selection to the group, so the task is selected again before it
            // is deleted.
            Select(manager, process.Nodes[0]);
            using (Dialogs.Answer())
                Ui.Click(Ui.Get<Control>(manager, "btnTaskDel"));
            // Checked without polling: the delete of both the task and its object rows completes
            // inside the click.
            Assert.Equal(0, Db.Count("conf_process_task") + Db.Count("conf_process_task_obj"));
            Assert.Equal(0, process.Nodes.Count);
            frame.Close();
        }
    }
}

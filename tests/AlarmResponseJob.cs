using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Function 2: alarm response actions of a server.</summary>
    public class AlarmResponseJob
    {
        private static void Pick(ComboBoxEdit combo, string value)
        {
            combo.SelectedItem = combo.Properties.Items.Cast<ComboBoxItem>().First(i => i.Value == value);
        }

        private static FrmAlarmResAction OpenOnServer()
        {
            SystemManagementJob.TwoServersWithCategories();
            Db.Exec("delete from alarm_response_action");
            Plugin.Open(2);
            FrmAlarmResAction form = Application.OpenForms.OfType<FrmAlarmResAction>().Last();
            TreeView tree = Ui.Get<TreeView>(form, "tvwServer");
            tree.ExpandAll();
            ClickServer(tree);
            return form;
        }

        private static void ClickServer(TreeView tree)
        {
            // The form answers only a mouse selection: click the server's node.
            System.Drawing.Rectangle b = All(tree.Nodes).First(n => (n.Tag as string) == MonitoringJobs.Server).Bounds;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, b.X + 4, b.Y + b.Height / 2, 0);
            Ui.Call(tree, "OnMouseDown", click);
            Ui.Call(tree, "OnMouseUp", click);
            Application.DoEvents();
            Assert.Equal(MonitoringJobs.Server, tree.SelectedNode.Tag);
        }

        private static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void ResponseActions_AddModifyDelete()
        {
            FrmAlarmResAction form = OpenOnServer();
            using (Dialogs d = Dialogs.Answer().On<AlarmResponseAction.FrmResponseModify>(dlg =>
            {
                ResponseAction action = Ui.Get<ResponseAction>(dlg, "responseAction1");
                Pick(Ui.Get<ComboBoxEdit>(action, "cbbAlarmType"), "01020201");
                Ui.Get<ComboBoxEdit>(action, "cbbAlarmEntity").SelectedIndex = 0;
                Ui.Get<ComboBoxEdit>(action, "cbbAlarmCause").SelectedIndex = 0;
                Pick(Ui.Get<ComboBoxEdit>(action, "cbbProType"), "2");
                Ui.Get<TextEdit>(action, "tbFileName").Text = "restart.sh";
                Ui.Get<TextEdit>(action, "tbPath").Text = "/opt/bin";
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Equal("保存成功!", d.All);
            }
            Assert.Equal("01020201|" + MonitoringJobs.Server + "|2|restart.sh", string.Join("|", Db.Query("select resid,obj_id,action_type,file_name from alarm_response_action").Rows[0].ItemArray));

            ListView list = Ui.Get<ListView>(form, "lstResponse");
            list.Items[0].Selected = true;
            using (Dialogs.Answer().On<AlarmResponseAction.FrmResponseModify>(dlg =>
            {
                ResponseAction action = Ui.Get<ResponseAction>(dlg, "responseAction1");
                Assert.Equal(MonitoringJobs.Server, ((ComboBoxItem)Ui.Get<ComboBoxEdit>(action, "cbbAlarmEntity").SelectedItem).Value);
                Ui.Get<TextEdit>(action, "tbPath").Text = "/usr/local/bin";
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
            }))
                Ui.Click(form, "barBtnModify");
            Assert.Equal("/usr/local/bin", Db.Scalar("select file_path from alarm_response_action"));

            // A selection moved by keyboard leaves no server chosen, and no row to modify.
            TreeView tree = Ui.Get<TreeView>(form, "tvwServer");
            list.Items[0].Selected = true;
            tree.Focus();
            Ui.Call(tree, "OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.Null(tree.SelectedNode);
            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnModify");
                Assert.Equal("请先选中一行!", d.All);
            }

            ClickServer(tree);
            list.Items[0].Selected = true;
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnDelete");
            Assert.Equal(0, Db.Count("alarm_response_action"));
            form.Close();
        }

        [Fact]
        public void AResponseWithoutAnEntity_GivesItsMessageAndSavesNothing()
        {
            FrmAlarmResAction form = OpenOnServer();
            using (Dialogs d = Dialogs.Answer().On<AlarmResponseAction.FrmResponseModify>(dlg =>
            {
                ResponseAction action = Ui.Get<ResponseAction>(dlg, "responseAction1");
                Pick(Ui.Get<ComboBoxEdit>(action, "cbbAlarmType"), "01020201");
                Ui.Get<ComboBoxEdit>(action, "cbbAlarmEntity").SelectedIndex = -1;
                Ui.Click(Ui.Get<Control>(dlg, "btnOK"));
                Ui.Click(Ui.Get<Control>(dlg, "btnCancle"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Equal("告警实体不能为空!", d.All);
            }
            Assert.Equal(0, Db.Count("alarm_response_action"));
            form.Close();
        }
    }
}

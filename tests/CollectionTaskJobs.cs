using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Functions 8, 9, 10 and 36: the collection task screens, end to end on the database.</summary>
    public class CollectionTaskJobs
    {
        private static void CheckObjects(TreeView tree, string resid, int count)
        {
            TreeNode category = tree.Nodes.Cast<TreeNode>().First(n => (string)n.Tag == resid);
            category.Expand();
            foreach (TreeNode node in category.Nodes.Cast<TreeNode>().Take(count))
                node.Checked = true;
        }

        private static void Select(ComboBoxEdit combo, string text)
        {
            combo.SelectedItem = combo.Properties.Items.Cast<object>().First(i => i.ToString() == text);
        }

        [Fact]
        public void EquipmentTasks_AddEnableDisableDelete()
        {
            Db.Objects();
            Db.Exec("delete from equip_task", "delete from equip_task_info");
            EquipCollectionTask form = (EquipCollectionTask)Plugin.Open(9);
            Ui.Show(form);

            using (Dialogs d = Dialogs.Answer().On<EquipTaskMaintain>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbTaskName").Text = "路由器状态";
                Select(Ui.Get<ComboBoxEdit>(dlg, "cbbSeverIp"), "127.0.0.1");
                Ui.Get<RadioGroup>(dlg, "radioTemplate").SelectedIndex = 1;
                CheckObjects(Ui.Get<TreeView>(dlg, "tvwObj"), "0102012001", 2);
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
            }))
            {
                Ui.Click(form, "barBtnAdd");
                Assert.Contains("成功", d.All);
            }
            Assert.Equal("$TASK=路由器状态", Db.Scalar("select task_name from equip_task"));
            Assert.Equal(2, Db.Count("equip_task_info"));
            Assert.Equal(1, Ui.Get<ImageListBoxControl>(form, "lstTask").ItemCount);

            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnStartUsing");
                Assert.True("0" == Db.Scalar("select isvalid from equip_task"), d.All);
            }
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartUsing");
            Assert.Equal("1", Db.Scalar("select isvalid from equip_task"));

            using (Dialogs.Answer(DialogResult.OK))
                Ui.Click(form, "barBtnDel");
            Assert.Equal(0, Db.Count("equip_task"));
            form.Close();
        }
    }
}

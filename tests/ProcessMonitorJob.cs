/*
 * Drives the process-monitoring screen (function 12) against two seeded conf_app_proc rows and
 * checks what its toolbar writes back. The start/stop button flips task_status of the focused row
 * on each click. The settings dialog rewrites period, unit, collect mode and schedule only for the
 * process checked in its tree. Message boxes are answered by a Dialogs scope, and every check
 * reads the table directly rather than the grid.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Function 12: process monitoring by server and by application.</summary>
    public class ProcessMonitorJob
    {
        [Fact]
        public void ListByServer_StartStop_ChangePeriodAndMode()
        {
            MonitoringJobs.ProcessesAndServices();
            // Both rows start stopped (task_status 0), at period 5 with unit 0 and schedule "0 0/5
            // * * * ?", so a change to AP1 stands out against AP2.
            Db.Exec("delete from conf_app_proc",
                "insert into conf_app_proc(id,user_label,server_id,monitor_period,monitor_unit,task_status,collect_mode,regular_expression) values('AP1','sshd','" + MonitoringJobs.Server + "',5,0,0,1,'0 0/5 * * * ?')",
                "insert into conf_app_proc(id,user_label,server_id,monitor_period,monitor_unit,task_status,collect_mode,regular_expression) values('AP2','cron','" + MonitoringJobs.Server + "',5,0,0,1,'0 0/5 * * * ?')");
            Plugin.Open(12);
            // Last() picks the newest form if an earlier one of this type is still open.
            ProcTask.FrmProcTaskMng form = Application.OpenForms.OfType<ProcTask.FrmProcTaskMng>().Last();
            GridView view = Ui.Get<GridView>(form, "gridViewProc");
            Ui.Get<RadioGroup>(form, "radioTemplate").SelectedIndex = 1;
            Assert.Equal(2, view.RowCount);
            // The grid's row order is not fixed, so AP1's handle is found by scanning handles 0
            // and 1.
            view.FocusedRowHandle = Enumerable.Range(0, 2).First(h => view.GetDataRow(h)["id"].ToString() == "AP1");

            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnStartStop");
                Assert.Equal("sshd启用监测成功！", d.All);
            }
            Assert.Equal("1", Db.Scalar("select task_status from conf_app_proc where id='AP1'"));
            // A second click on the same row turns monitoring off again; its message box gets OK
            // and its text is not checked.
            using (Dialogs.Answer())
                Ui.Click(form, "barBtnStartStop");
            Assert.Equal("0", Db.Scalar("select task_status from conf_app_proc where id='AP1'"));

            using (Dialogs d = Dialogs.Answer().On<FrmAppProcTask>(dlg =>
            {
                Ui.Get<RadioGroup>(dlg, "radioTemplate").SelectedIndex = 1;
                TreeList tree = Ui.Get<TreeList>(dlg, "tlAppProc");
                // Only the children of the first root are searched, and each node's Tag holds the
                // row id.
                TreeListNode sshd = tree.Nodes[0].Nodes.Cast<TreeListNode>().First(n => n.Tag.ToString() == "AP1");
                Ui.Call(dlg, "SetCheckedNode", sshd);
                Ui.Get<ComboBoxEdit>(dlg, "cbDetectUnit").SelectedIndex = 1;
                Ui.Get<ComboBoxEdit>(dlg, "cbDetectPeriod").SelectedItem = "2";
                Ui.Get<ComboBoxEdit>(dlg, "cbbCollectMode").SelectedItem = "Telnet";
                Ui.Click(Ui.Get<Control>(dlg, "btSubmit"));
            }))
                Ui.Click(form, "barBtnSetting");
            DataRow row = Db.Query("select monitor_period,monitor_unit,collect_mode,regular_expression from conf_app_proc where id='AP1'").Rows[0];
            // Period "2" with unit index 1 is stored as 2 and 1, Telnet is stored as collect mode
            // 3, and the Quartz-style schedule becomes "0 0 0/2 * * ?", a step of 2 in the hours
            // field.
            Assert.Equal("2|1|3|0 0 0/2 * * ?", string.Join("|", row.ItemArray));
            // AP2 was not checked in the dialog, so it keeps its period of 5.
            Assert.Equal("5", Db.Scalar("select monitor_period from conf_app_proc where id='AP2'"));
            form.Close();
        }
    }
}

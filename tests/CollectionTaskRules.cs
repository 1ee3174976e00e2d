using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>The rules the collection task screens rest on: overlap, input checks, schedules, failed saves.</summary>
    public class CollectionTaskRules
    {
        [Fact]
        public void EnablingATaskWhoseObjectsAnotherEnabledTaskCovers_IsRefused()
        {
            Db.Objects();
            Db.Exec("delete from equip_task", "delete from equip_task_info",
                "insert into equip_task(task_id,task_name,collect_time,period,period_unit,resid,istemplet,isvalid,server_ip) values('T1','$TASK=甲','0 0/5 * * * ?',5,'分钟','',1,0,'127.0.0.1')",
                "insert into equip_task(task_id,task_name,collect_time,period,period_unit,resid,istemplet,isvalid,server_ip) values('T2','$TASK=乙','0 0/5 * * * ?',5,'分钟','',1,1,'127.0.0.1')",
                "insert into equip_task_info(task_id,obj_id,resid) values('T1','$SUBNET=10.0.0.0$ROUTER=10.0.0.1','0102012001')",
                "insert into equip_task_info(task_id,obj_id,resid) values('T2','$SUBNET=10.0.0.0$ROUTER=10.0.0.1','0102012001')",
                "insert into equip_task_info(task_id,obj_id,resid) values('T2','$SUBNET=127.0.0.0$SERVER=127.0.0.1','01020201')");
            EquipCollectionTask form = (EquipCollectionTask)Plugin.Open(9);
            Ui.Show(form);
            ImageListBoxControl list = Ui.Get<ImageListBoxControl>(form, "lstTask");
            list.SelectedIndex = Enumerable.Range(0, list.ItemCount).First(i => list.Items[i].ToString() == "乙");
            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnStartUsing");
                Assert.Contains("与任务 甲 重复", d.All);
            }
            Assert.Equal("1", Db.Scalar("select isvalid from equip_task where task_id='T2'"));

            // An enabled by-type task covers its type, whichever of 乙's types that is.
            foreach (string resid in new[] { "0102012001", "01020201" })
            {
                Db.Exec("update equip_task set istemplet=0, resid='" + resid + "' where task_id='T1'");
                using (Dialogs d = Dialogs.Answer())
                {
                    Ui.Click(form, "barBtnStartUsing");
                    Assert.Contains("与任务 甲 重复", d.All);
                }
            }
            form.Close();
        }

        [Fact]
        public void AMissingNameOrObject_GivesItsMessageAndSavesNothing()
        {
            Db.Objects();
            Db.Exec("delete from equip_task", "delete from link_task");
            EquipCollectionTask equip = (EquipCollectionTask)Plugin.Open(9);
            Ui.Show(equip);
            using (Dialogs d = Dialogs.Answer().On<EquipTaskMaintain>(dlg =>
            {
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
                Ui.Click(Ui.Get<Control>(dlg, "btnCancel"));
            }))
            {
                Ui.Click(equip, "barBtnAdd");
                Assert.Equal("任务名称不能为空！", d.All);
            }
            Plugin.Open(10);
            LinkColletionTask link = Application.OpenForms.OfType<LinkColletionTask>().Last();
            using (Dialogs d = Dialogs.Answer().On<LinkTaskMaintain>(dlg =>
            {
                Ui.Get<TextEdit>(dlg, "tbTaskName").Text = "无链路";
                Ui.Click(Ui.Get<Control>(dlg, "btnOk"));
                Ui.Click(Ui.Get<Control>(dlg, "btnCancel"));
            }))
            {
                Ui.Click(link, "barBtnAdd");
                Assert.Equal("请选择关联网元！", d.All);
            }
            Assert.Equal(0, Db.Count("equip_task") + Db.Count("link_task"));
            equip.Close();
            link.Close();
        }

        [Fact]
        public void EachFormWritesItsScheduleAsCron()
        {
            EquipCollectTaskEntry entry = new EquipCollectTaskEntry();
            entry.Period = "3";
            entry.PeriodUnit = "天";
            Assert.Equal("0 0 0 1/3 * ?", Ui.Call(entry, "GetColloctTime"));
            entry.PeriodUnit = "小时";
            Assert.Equal("0 0 0/3 * * ?", Ui.Call(entry, "GetColloctTime"));
            LinkCollectTaskEntry link = new LinkCollectTaskEntry();
            link.Period = "3";
            link.PeriodUnit = "天";
            Assert.Equal("0 0 0 1/3 * ?", Ui.Call(link, "GetColloctTime"));
            ConfCollectTask.ConfCollectTaskEntry conf = new ConfCollectTask.ConfCollectTaskEntry();
            conf.Period = "3";
            conf.PeriodUnit = "天";
            Assert.Equal("0 0 0 1/3 * ?", Ui.Call(conf, "GetColloctTime"));

            using (FileMonitorTask.FrmFileMonitorSetting dlg = new FileMonitorTask.FrmFileMonitorSetting())
            {
                Assert.Equal("0 15 * * * ?", Ui.Call(dlg, "GetCollectTime", "15", "小时"));
                Assert.Equal("0 30 14 * * ?", Ui.Call(dlg, "GetCollectTime", "14:30", "天"));
                Assert.Equal("0 30 14 ? * 4", Ui.Call(dlg, "GetCollectTime", "3 14:30", "周"));
                Assert.Equal("0 30 14 5 * ?", Ui.Call(dlg, "GetCollectTime", "05 14:30", "月"));
            }
        }

        [Fact]
        public void DisablingATaskThatIsGoneFromTheDatabase_ReportsFailure()
        {
            Db.Objects();
            Db.Exec("delete from link_task", "delete from link_task_info",
                "insert into link_task(task_id,task_name,collect_time,period,period_unit,isvalid,server_ip) values('L1','$TASK=丙','0 0/5 * * * ?',5,'分钟',0,'127.0.0.1')");
            Plugin.Open(10);
            LinkColletionTask form = Application.OpenForms.OfType<LinkColletionTask>().Last();
            Ui.Click(form, "barBtnRefresh");
            Ui.Get<ImageListBoxControl>(form, "lstTask").SelectedIndex = 0;
            Db.Exec("delete from link_task");
            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(form, "barBtnStartUsing");
                Assert.Contains("失败", d.All);
            }
            Assert.Equal(0, Db.Count("link_task"));
            form.Close();
        }
    }
}

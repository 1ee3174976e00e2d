/*
 * Tests the system parameter form (function 13): loading, applying, checking input and saving the
 * start screen, plus the path Plugin.Open follows for an unknown function and for one that returns
 * its form. The tests share the system_config table, the AlarmSoundURL.xml file, the static
 * ClsCommonVar sound path and the static locking-timer event. Each test puts back what it changes:
 * the sound entry is cleared, the renamed table gets its name back and the listener is removed in
 * finally blocks.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;
using Xunit;

namespace LorviRo.Tests
{
    /// <summary>Function 13: system parameters and alarm sounds; and the start's own path.</summary>
    public class ParametersAndAlarmsJobs
    {
        private static SystemParamsConf OpenParameters()
        {
            Plugin.Open(13);
            // Function 13 shows its own form, so the test takes the last SystemParamsConf in
            // Application.OpenForms.
            return Application.OpenForms.OfType<SystemParamsConf>().Last();
        }

        [Fact]
        public void SystemParameters_ShowApplyAndSoundFiles()
        {
            // Fixes parameter 13 at 90 and one notice row so the loaded values are known.
            Db.Exec("update system_config set param_value='90' where param_id=13", "delete from self_notify_setting",
                "insert into self_notify_setting values('Taskbar','Y','N','N','N','AlarmLevel','1')");
            SystemParamsConf form = OpenParameters();
            // The stored notices are loaded before the change handlers: nothing to apply yet.
            Assert.False(Ui.Get<Control>(form, "sbApply").Enabled);
            // The mail server value comes from stored data this test does not write.
            Assert.Equal("smtp.example.com", Ui.Get<TextEdit>(form, "teMailServer").Text);
            Assert.Equal("90", Ui.Get<SpinEdit>(form, "seHistoryAlarm").Text);

            // One apply is expected to reach three places: parameter 13 in system_config, the
            // critical entry in AlarmSoundURL.xml and the static
            // ClsCommonVar.AlarmLevel_1_SoundFile.
            Ui.Get<SpinEdit>(form, "seHistoryAlarm").EditValue = "120";
            Ui.Get<TextEdit>(form, "teL1File").EditValue = "/usr/share/sounds/critical.wav";
            using (Dialogs.Answer())
                Ui.Click(Ui.Get<Control>(form, "sbApply"));
            Assert.Equal("120", Db.Scalar("select param_value from system_config where param_id=13"));
            XmlDocument sounds = new XmlDocument();
            sounds.Load("AlarmSoundURL.xml");
            Assert.Equal("/usr/share/sounds/critical.wav", sounds.SelectSingleNode("/url/critical").InnerText);
            Assert.Equal("/usr/share/sounds/critical.wav", ClsCommonVar.AlarmLevel_1_SoundFile);

            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(Ui.Get<Control>(form, "sbOK"));
                Assert.Equal("系统运行参数设置成功！", d.All);
            }
            Assert.True(form.IsDisposed || !form.Visible);
            // Clears the critical sound entry again so later runs start with an empty value.
            sounds.SelectSingleNode("/url/critical").InnerText = "";
            sounds.Save("AlarmSoundURL.xml");
        }

        [Fact]
        public void ParameterChecks_RefuseABadMailAddressAndALockOverADay()
        {
            SystemParamsConf form = OpenParameters();
            Ui.Get<TextEdit>(form, "teMailAddr").EditValue = "not-an-address";
            using (Dialogs d = Dialogs.Answer())
            {
                Ui.Click(Ui.Get<Control>(form, "sbApply"));
                Assert.Equal("请输入合法的告警前转邮件地址！", d.All);
            }
            // Parameter 8 keeps its stored address because the bad one was refused.
            Assert.Equal("alarm@example.com", Db.Scalar("select param_value from system_config where param_id=8"));
            form.Close();

            // A parameter that cannot be written is no success, though the notices are saved.
            form = OpenParameters();
            Ui.Get<SpinEdit>(form, "seHistoryAlarm").EditValue = "150";
            // Renaming the table makes the parameter write fail; the finally block restores the
            // name even when an assertion throws.
            Db.Exec("rename table system_config to system_config_away");
            try
            {
                using (Dialogs d = Dialogs.Answer())
                {
                    Ui.Click(Ui.Get<Control>(form, "sbOK"));
                    Assert.Equal("向数据库更新系统参数信息失败！", d.All);
                }
            }
            finally
            {
                Db.Exec("rename table system_config_away to system_config");
            }
            // After a failed save the form stays open.
            Assert.True(form.Visible);
            form.Close();

            // A no-op listener is subscribed only for this part and removed in finally, so the
            // static event holds nothing afterwards.
            SystemParamsConf.reNewSystemLockingTimer listener = minutes => { };
            SystemParamsConf.reNewSystemLockingTimerIndication += listener;
            try
            {
                form = OpenParameters();
                // 2000 is past the one-day limit the message names, so parameter 4 keeps its
                // stored 30.
                Ui.Get<SpinEdit>(form, "seUIAutoLock").EditValue = "2000";
                using (Dialogs d = Dialogs.Answer())
                {
                    Ui.Click(Ui.Get<Control>(form, "sbApply"));
                    Assert.Equal("锁定系统时间应小于1天，请重新设置！", d.All);
                }
                Assert.Equal("30", Db.Scalar("select param_value from system_config where param_id=4"));
                form.Close();
            }
            finally
            {
                SystemParamsConf.reNewSystemLockingTimerIndication -= listener;
            }
        }

        /// <summary>Clicks the tick box of a start screen, as the user does.</summary>
        private static void TickStartScreen(SystemParamsConf form, int row)
        {
            DevExpress.XtraTreeList.TreeList list = Ui.Get<DevExpress.XtraTreeList.TreeList>(form, "tlFuncList");
            TreeView view = Ui.Get<TreeView>(list, "view");
            // Aims 2 pixels below the top of the row, inside the TreeView that the TreeList holds
            // as "view".
            int y = view.Top + view.Nodes[row].Bounds.Y + 2;
            // Scans x from 0 up to the node's left edge for the first point the TreeList reports
            // as its StateImage, the tick box; First throws if there is none.
            int x = Enumerable.Range(0, view.Left + view.Nodes[row].Bounds.X).First(i => list.CalcHitInfo(new System.Drawing.Point(i, y)).HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage);
            Ui.Call(form, "tlFuncList_MouseDown", list, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void StartScreen_EachSaveKeepsOneRowForTheUser()
        {
            Db.Exec("delete from system_config where param_name='DEFAULT_DISPLAY'");
            SystemParamsConf form = OpenParameters();
            Control apply = Ui.Get<Control>(form, "sbApply");
            // Ticking row 1 and applying, then ticking it again and applying, is expected to leave
            // no DEFAULT_DISPLAY row.
            TickStartScreen(form, 1);
            using (Dialogs.Answer())
                Ui.Click(apply);
            TickStartScreen(form, 1);
            using (Dialogs.Answer())
                Ui.Click(apply);
            Assert.Equal(0, Db.Count("system_config", "param_name='DEFAULT_DISPLAY'"));
            TickStartScreen(form, 2);
            using (Dialogs.Answer())
            {
                Ui.Click(apply);
                Ui.Click(Ui.Get<Control>(form, "sbOK"));
            }
            // After ticking row 2 and saving, exactly one DEFAULT_DISPLAY row is left, with
            // function id "0103".
            Assert.Equal("0103", Db.Scalar("select param_funid from system_config where param_name='DEFAULT_DISPLAY'"));
            Assert.Equal(1, Db.Count("system_config", "param_name='DEFAULT_DISPLAY'"));
        }

        [Fact]
        public void TheStartsPath_UnknownNumberGivesItsTextAndAFunctionReturnsItsForm()
        {
            string err;
            // An unknown number returns null and reports its number in err, and the plug-in's
            // component array must be the same instance as Plugin.Components.
            Assert.Null(Plugin.Open(99, null, out err));
            Assert.Equal("序号为99的方法未处理", err);
            Assert.Same(ClsGeneralInterface.GlobalComponentArray, Plugin.Components);
            Form form = (Form)Plugin.Open(9, null, out err);
            Assert.IsType<EquipCollectionTask>(form);
            Assert.Equal("", err);
            form.Close();
        }
    }
}

/*
 * Routes numbered function requests from the host through FunGeneralInterface to this module's
 * windows and task routines. A switch on FunIndex does one of four things. It creates a form and
 * hands it back in ReturnObj for the caller to display, brings a cached form forward and shows it
 * itself, opens a modal wizard, or runs a default-task maintenance routine. Cached forms come from
 * private properties that rebuild their form whenever the previous one is missing or disposed, so
 * each instance keeps at most one live window of each cached kind. The component array and the
 * current user name are static and shared by all instances.
 */
using System;
using System.Windows.Forms;
using ObvarelCommonSupport;

using LorviRo.TopoCollectResultMng;
using LorviRo.TopoCollectTask;
using LorviRo.FileMonitorTask;
using LorviRo.ProcTask;
using LorviRo.ConfCollectTask;

using LorviRo.SysDataInit;

namespace LorviRo
{
    public class ClsGeneralInterface : IFunGeneralInterface
    {
        #region IFunGeneralInterface 成员
        /// <summary>
        /// Static, so one value is shared by every instance in the process; nothing in this class
        /// reads or writes it.
        /// </summary>
        public static string CurrentUserName;
        /// <summary>
        /// 所有组件对象集合
        /// </summary>
        private static IFunGeneralInterface[] _GlobalComponentArray;

        /// <summary>
        /// Reads and writes the same static field as SetComponentArray, so whichever of the two
        /// runs last decides the stored array.
        /// </summary>
        public static IFunGeneralInterface[] GlobalComponentArray
        {
            set { _GlobalComponentArray = value; }
            get { return _GlobalComponentArray; }
        }

        #region 窗体变量
        /// <summary>
        /// 处理日志
        /// </summary>
        private FrmAlarmResAction frmAlarmResAction = null;
        /// <summary>
        /// A window opened with Show is disposed when it is closed. Rebuilding it here on null or
        /// IsDisposed makes the next request open a fresh form, while an open window is reused
        /// instead of a second copy being made.
        /// </summary>
        private FrmAlarmResAction FrmAlarmResAction
        {
            get
            {
                if (frmAlarmResAction == null || frmAlarmResAction.IsDisposed)
                {
                    frmAlarmResAction = new FrmAlarmResAction();
                }
                return frmAlarmResAction;
            }
        }

        // 配置收集任务
        private LorviRo.ConfCollectTask.FrmConfCollectTask _ConfCollectTask = null;

        private LorviRo.ConfCollectTask.FrmConfCollectTask FrmConfCollectTask
        {
            get
            {

                // A form that is still in the middle of disposing also counts as unusable, so a
                // window being torn down is never handed out again; the properties below follow
                // the same rule.
                if (_ConfCollectTask == null || _ConfCollectTask.Disposing || _ConfCollectTask.IsDisposed)
                {
                    _ConfCollectTask = new LorviRo.ConfCollectTask.FrmConfCollectTask();

                }
                return _ConfCollectTask;
            }
        }
        /// <summary>
        /// 文件监控
        /// </summary>
        private FrmFileMonitorTask frmFileMonitorTask = null;
        private FrmFileMonitorTask FrmFileMonitorTask
        {
            get
            {
                if (frmFileMonitorTask == null || frmFileMonitorTask.Disposing || frmFileMonitorTask.IsDisposed)
                {
                    frmFileMonitorTask = new LorviRo.FileMonitorTask.FrmFileMonitorTask();
                }
                return frmFileMonitorTask;
            }
        }

        /// <summary>
        /// 设备收集任务窗体
        /// </summary>
        private EquipCollectionTask _equipMonitTask = null;
        private EquipCollectionTask EquipMonitTask
        {
            get
            {
                if (_equipMonitTask == null || _equipMonitTask.Disposing || _equipMonitTask.IsDisposed)
                {
                    _equipMonitTask = new EquipCollectionTask();
                }
                return _equipMonitTask;
            }
        }

        /// <summary>
        /// 拓扑收集任务窗体
        /// </summary>
        private TopoCollectionTask _topoMonitTask = null;
        private TopoCollectionTask topoMonitTask
        {
            get
            {
                if (_topoMonitTask == null || _topoMonitTask.Disposing || _topoMonitTask.IsDisposed)
                {
                    _topoMonitTask = new TopoCollectionTask();
                }
                return _topoMonitTask;
            }
        }

        /// <summary>
        /// 链路收集任务窗体
        /// </summary>
        private LinkColletionTask _linkMonitTask = null;
        private LinkColletionTask LinkMonitTask
        {
            get
            {
                if (_linkMonitTask == null || _linkMonitTask.Disposing || _linkMonitTask.IsDisposed)
                {
                    _linkMonitTask = new LinkColletionTask();
                }
                return _linkMonitTask;
            }
        }

        /// <summary>
        /// 处理日志
        /// </summary>
        private FrmProcTaskMng _procTaskMng = null;
        private FrmProcTaskMng ProcTaskMng
        {
            get
            {
                if (_procTaskMng == null || _procTaskMng.Disposing || _procTaskMng.IsDisposed)
                {
                    _procTaskMng = new LorviRo.ProcTask.FrmProcTaskMng();
                }
                return _procTaskMng;
            }
        }

        private FrmTopoCollectResultMain topoResut = null;
        private FrmTopoCollectResultMain TopoCollectResult
        {
            get
            {
                if (topoResut == null || topoResut.IsDisposed || topoResut.Disposing)
                {
                    topoResut = new FrmTopoCollectResultMain();
                }
                return topoResut;
            }
        }

        #endregion

        /// <summary>
        /// FunIndex alone selects the action. InputArgument carries per-action text such as a
        /// version mode, a model, a node pair or a task type, and is read through ToString.
        /// ReturnObj stays null unless the action produces a form or control for the caller.
        /// Errdescription stays empty unless FunIndex matches no case.
        /// </summary>
        public void FunGeneralInterface(string FunId, int FunIndex, object InputArgument, out object ReturnObj, out string Errdescription)
        {
            string InputParam = InputArgument == null ? null : InputArgument.ToString();
            ReturnObj = null;
            Errdescription = "";         

            switch (FunIndex)
            {

                // 系统管理界面
                case 1:
                    // 保证线程有时间执行其他功能
                    Application.DoEvents();
                    // A new system management form is built on every call and returned unshown;
                    // displaying it is left to the caller.
                    SystemMngForm ui1 = new SystemMngForm();
                    ReturnObj = ui1;
                    break;
                // 报警处理日志 ---------------------
                case 2:
                    // 将窗体恢复到正常状态
                    FrmAlarmResAction.WindowState = FormWindowState.Normal;
                    FrmAlarmResAction.Focus();
                    FrmAlarmResAction.BringToFront();
                    // This case displays the cached window itself, so ReturnObj stays null.
                    FrmAlarmResAction.Show();
                    break;
                // 配置收集任务界面-----------------------
                case 8:
                    // 将窗体恢复到正常状态
                    FrmConfCollectTask.WindowState = FormWindowState.Normal;
                    FrmConfCollectTask.Focus();
                    FrmConfCollectTask.BringToFront();
                    // A null argument becomes an empty version mode. The form is returned without
                    // Show, so the caller decides how to display it.
                    FrmConfCollectTask.versionMode = InputArgument == null ? "" : InputArgument.ToString();
                    ReturnObj = FrmConfCollectTask;
                    break;

                // 设备收集任务界面-----------------------
                case 9:
                    // 将窗体恢复到正常状态
                    EquipMonitTask.WindowState = FormWindowState.Normal;
                    EquipMonitTask.Focus();
                    // 放置到最前端
                    EquipMonitTask.BringToFront();
                    // Same contract as case 8: null input gives an empty version mode and the form
                    // is returned unshown.
                    EquipMonitTask.versionMode = InputArgument == null ? "" : InputArgument.ToString();
                    ReturnObj = EquipMonitTask;
                    break;

                // 链路收集任务界面-----------------------
                case 10:
                    // 将窗体恢复到正常状态
                    LinkMonitTask.WindowState = FormWindowState.Normal;
                    LinkMonitTask.Focus();
                    // 放置到最前端
                    LinkMonitTask.BringToFront();
                    LinkMonitTask.Show();
                    break;

                // 进程任务界面-----------------------
                case 11:
                    // A new process task form is created on each call and returned unshown, with
                    // no caching.
                    ProcessTaskForm processFrm = new ProcessTaskForm();
                    ReturnObj = processFrm;
                    break;

                // 进程监控（按应用/按服务器）界面-----------------------
                case 12:
                    ProcTaskMng.WindowState = FormWindowState.Normal;
                    ProcTaskMng.Focus();
                    ProcTaskMng.BringToFront();
                    ProcTaskMng.Show();
                    break;

                // 系统参数配置界面-----------------------
                case 13:
                    SystemParamsConf paramsFrm = new SystemParamsConf();
                    // Each call opens a separate, uncached parameters window and returns nothing;
                    // a null argument gives an empty model.
                    paramsFrm.Model = InputArgument == null ? "" : InputArgument.ToString();
                    paramsFrm.Show();
                    break;

                // 拓扑任务收集界面-----------------------
                case 34:
                    // 将窗体恢复到正常状态
                    topoMonitTask.WindowState = FormWindowState.Normal;
                    topoMonitTask.Focus();
                    // 放置到最前端
                    topoMonitTask.BringToFront();
                    // Returned without Show, unlike the cached windows in cases 2, 10, 12 and 36,
                    // which display themselves.
                    ReturnObj = topoMonitTask;
                    break;
                case 35:
                    // A failure while restoring the window state is only written to the console,
                    // so focusing, node selection and the return below still run.
                    try
                    {
                        TopoCollectResult.WindowState = FormWindowState.Normal;
                    }
                    catch (Exception ee)
                    {
                        System.Console.WriteLine(ee.Message);
                    }
                    TopoCollectResult.Focus();
                    TopoCollectResult.BringToFront();

                    string[] tmpArray = new string[2];
                    // A non-empty argument must contain at least one comma. The text before and
                    // after the first comma goes to SetSelectNode, so "a,b,c" selects with "a" and
                    // "b". Text without a comma splits into one element, and reading tmpArray[1]
                    // then throws.
                    if (InputArgument != null && !string.IsNullOrEmpty(InputArgument.ToString()))
                    {
                        tmpArray = InputArgument.ToString().Split(',');
                        TopoCollectResult.SetSelectNode(tmpArray[0], tmpArray[1]);
                    }
                    ReturnObj = TopoCollectResult;
                    break;

                // 文件监控任务界面-----------------------
                case 36:
                    // 将窗体恢复到正常状态
                    FrmFileMonitorTask.WindowState = FormWindowState.Normal;
                    FrmFileMonitorTask.Focus();
                    // 放置到最前端
                    FrmFileMonitorTask.BringToFront();
                    FrmFileMonitorTask.Show();
                    break;
                // 服务任务界面-----------------------
                case 37:
                    ServiceTaskForm frm = new ServiceTaskForm();
                    frm.Show();
                    break;
                // 进程和服务 蓝色区域
                case 38:
                    // The argument is dereferenced directly, so it must not be null here. The
                    // control is set to fill its container and returned for the caller to embed.
                    ObjTaskManager objFrm = new ObjTaskManager(InputArgument.ToString());
                    objFrm.Dock = DockStyle.Fill;
                    ReturnObj = objFrm;
                    break;
                case 40:
                    //判断是否有以下默认进程或服务，如果有则不会插入新的进程或服务信息
                    string objTaskStype = InputArgument.ToString();
                    // Nothing is inserted when IsHaveDefaultTask returns true for this task type;
                    // the argument must be non-null.
                    bool flag = AddDefaultTask.IsHaveDefaultTask(objTaskStype);
                    if (!flag)
                    {
                        AddDefaultTask DefaultTask = new AddDefaultTask(objTaskStype);
                        // Only the exact strings 进程 and 服务 lead to an insert; any other text
                        // builds the helper but adds nothing.
                        if (objTaskStype == "进程")
                        {
                            DefaultTask.AddDefaultTaskProcess();
                        }
                        else if (objTaskStype == "服务")
                        {
                            DefaultTask.AddDefaultTaskService();
                        }
                    }
                    break;
                case 41:
                    //更新默认进程的任务信息
                    ProcessTaskObj.UpdateDefaultTask();
                    break;
                case 42:
                    //更新默认服务的任务信息
                    ServiceTaskObj.UpdateDefaultTask();
                    break;
                //系统初始化
                case 43:
                    {
                        SysDataInitWizard dataInit = new SysDataInitWizard();
                        // ShowDialog blocks, so this call returns only after the wizard window is
                        // closed.
                        dataInit.ShowDialog();
                    }
                    break;
                default:
                    // For example, FunIndex 5 matches no case, so the message carries 5 and
                    // ReturnObj stays null.
                    Errdescription = string.Format("序号为{0}的方法未处理", FunIndex);
                    break;
            }
        }

        public void SetComponentArray(IFunGeneralInterface[] array)
        {
            // Writes the same static field as the GlobalComponentArray setter; the array reference
            // itself is stored.
            _GlobalComponentArray = array;
        }
        #endregion
    }
}

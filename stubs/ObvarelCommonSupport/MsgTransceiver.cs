// Stand-in for the host program's message hub (ObvarelCommonSupport.MsgTransceiver) and the servers
// behind it: the topology-discovery server and the agents on managed servers. It invents no data:
// agent requests get an id and no answer; a discovery start is acknowledged, a progress request ends
// at 100 with nothing found, and a stop is reported stopped. Events are raised off the UI thread.
using System;
using System.Collections.Generic;
using System.Threading;

namespace ObvarelCommonSupport
{
    public delegate void TopoStateEventHandler(object sender, string taskId, string state);
    public delegate void TopoStartEventHander(object sender, string taskId, string start);
    public delegate void TopoDiscoverProcess(object sender, string taskId, int ratio);
    public delegate void TopoDiscoverContent(object sender, string taskId, string equIP, string style, string vendor);
    public delegate void SystemMngProcessMsgEventHandler(object sender, SystemProcessInfoEventArgs e);
    public delegate void SystemMngServiceMsgEventHandler(object sender, SystemServiceInfoEventArgs e);
    public delegate void SystemMngProgrameMsgEventHandler(object sender, SystemProgrameInfoEventArgs e);

    public class ProcessRecord
    {
        public string Image_Name { get; set; }
        public string Pid { get; set; }
        public string Process_para { get; set; }
        public int Reply_Id { get; set; }
        public bool isOperationSuccessful { get; set; }
    }

    public class ServiceRecord
    {
        public string Service_Name { get; set; }
        public string Service_Desc { get; set; }
        public string Service_Status { get; set; }
        public string Service_StartType { get; set; }
        public int Reply_Id { get; set; }
        public bool isOperationSuccessful { get; set; }
    }

    public class SystemProcessInfoEventArgs : EventArgs
    {
        public ProcessRecord ProcessRecord { get; set; }
    }

    public class SystemServiceInfoEventArgs : EventArgs
    {
        public ServiceRecord ServiceRecord { get; set; }
    }

    public class SystemProgrameInfoEventArgs : EventArgs
    {
    }

    public class MsgTransceiver
    {
        private static readonly MsgTransceiver instance = new MsgTransceiver();
        private readonly HashSet<string> running = new HashSet<string>();
        private int requestId;

        public static MsgTransceiver Instance
        {
            get { return instance; }
        }

        public event TopoStateEventHandler TopoState;
        public event TopoStartEventHander TopoStart;
        public event TopoDiscoverProcess TopoProcess;
        public event TopoDiscoverContent TopoContent;
        public event SystemMngProcessMsgEventHandler ProcessInfoNew;
        public event SystemMngProcessMsgEventHandler ProcessCloseNew;
        public event SystemMngProcessMsgEventHandler ProcessStartNew;
        public event SystemMngServiceMsgEventHandler ServiceInfoNew;
        public event SystemMngServiceMsgEventHandler ServiceStartNew;
        public event SystemMngServiceMsgEventHandler ServiceCloseNew;

        public NotifySetting TaskbarNotifySetting { get; set; }

        /// <summary>Calls each subscriber in its own try, on a worker thread.</summary>
        private static void Raise(Delegate handlers, params object[] args)
        {
            if (handlers == null)
                return;
            foreach (Delegate d in handlers.GetInvocationList())
            {
                try
                {
                    d.DynamicInvoke(args);
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        private static void Later(ThreadStart work)
        {
            Thread t = new Thread(work);
            t.IsBackground = true;
            t.Start();
        }

        private bool IsRunning(string taskId)
        {
            lock (running)
                return running.Contains(taskId);
        }

        private void SetRunning(string taskId, bool value)
        {
            lock (running)
            {
                if (value)
                    running.Add(taskId);
                else
                    running.Remove(taskId);
            }
        }

        public void SendMessageToTopoToStartTask(string taskId, string userId, string mode)
        {
            SetRunning(taskId, true);
            Later(() =>
            {
                Raise(TopoStart, this, taskId, "0");
                Raise(TopoState, this, taskId, "0");
            });
        }

        public void SendMessageToTopoToStopTask(string taskId, string code)
        {
            switch (code)
            {
                case "1":
                    SetRunning(taskId, false);
                    Later(() => Raise(TopoState, this, taskId, "1"));
                    break;
                case "2":
                    Later(() => Raise(TopoState, this, taskId, IsRunning(taskId) ? "0" : "1"));
                    break;
                case "3":
                    Later(() =>
                    {
                        // The progress dialog subscribes in its Load, after this request.
                        for (int i = 0; i < 150 && TopoProcess == null; i++)
                            Thread.Sleep(200);
                        Raise(TopoProcess, this, taskId, 100);
                        SetRunning(taskId, false);
                        Raise(TopoState, this, taskId, "1");
                    });
                    break;
            }
        }

        public void IPDetailScan(string nodeId, string range)
        {
        }

        private int NextId()
        {
            return Interlocked.Increment(ref requestId);
        }

        public int GetProcessInfo(string ip) { return NextId(); }
        public int GetServiceInfo(string ip, string filter) { return NextId(); }
        public int CloseProcessInfo(string ip, string pidList) { return NextId(); }
        public int StartProcessInfo(string ip, string exePath, string args) { return NextId(); }
        public int StartServiceInfo(string ip, string name) { return NextId(); }
        public int CloseServiceInfo(string ip, string name) { return NextId(); }
    }
}

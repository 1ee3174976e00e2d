/*
 * Carries the settings and run state of one topology update task as plain properties with no logic
 * of their own. These cover its identity, server, IP range, scope and root IP, start time and
 * Quartz schedule, default community and property, and ping option. Flags cover automatic add,
 * modify and delete, enablement and running. Three constructors fill different subsets: all main
 * settings, only the ID, or just an empty ID and RunType, leaving the rest at null or false.
 */
namespace LorviRo
{
    /// <summary>
    /// 拓扑更新实体类
    /// </summary>
    public class TopoUpdateEntry
    {
        private string strID;	//任务ID
        private string strName;		//任务名
        private string strServerID;	//服务器ID
        private string strStartIP;	//起始IP
        private string strEndIP;	//结束IP
        private string strRootIP;	//根设备IP
        private string strStartTime;	//启动时间
        private string strRemark;		//备注

        private string nCollectorType;		//采集类型
        private string nCollectorWay;		//采集方式
        private string nRunType;			//是否及时
        private bool bAutoAdd;	//是否自动增加
        private bool bAutoModify;	//是否自动修改
        private bool bAutoDelete;	//是否自动删除
        private bool bIsEnable;     //是否可用
        private bool bIsRunning; //是否正在执行中

        private string strCommunity; //默认团体名
        private string strIsPing;  //是否ping
        private string strQuartz;  //启动时间
        private string strIPScope; //IP范围
        private string strProperty; //性质属性
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool IsEnable
        {
            get { return bIsEnable; }
            set { bIsEnable = value; }
        }

        /// <summary>
        /// 是否正在执行
        /// </summary>
        public bool IsRunning
        {
            get { return bIsRunning; }
            set { bIsRunning = value; }
        }
        public bool AutoAdd
        {
            get { return bAutoAdd; }
            set { bAutoAdd = value; }
        }
        public bool AutoModify
        {
            get { return bAutoModify; }
            set { bAutoModify = value; }
        }
        public bool AutoDelete
        {
            get { return bAutoDelete; }
            set { bAutoDelete = value; }
        }
        public string CollectorType
        {
            get { return nCollectorType; }
            set { nCollectorType = value; }
        }
        public string CollectorWay
        {
            get { return nCollectorWay; }
            set { nCollectorWay = value; }
        }
        public string RunType
        {
            get { return nRunType; }
            set { nRunType = value; }
        }
        public string ID
        {
            get { return strID; }
            set { strID = value; }
        }
        public string Name
        {
            get { return strName; }
            set { strName = value; }
        }
        public string ServerID
        {
            get { return strServerID; }
            set { strServerID = value; }
        }
        public string StartIP
        {
            get { return strStartIP; }
            set { strStartIP = value; }
        }
        public string EndIP
        {
            get { return strEndIP; }
            set { strEndIP = value; }
        }
        public string RootIP
        {
            get { return strRootIP; }
            set { strRootIP = value; }
        }
        public string StartTime
        {
            get { return strStartTime; }
            set { strStartTime = value; }
        }
        public string Remark
        {
            get { return strRemark; }
            set { strRemark = value; }
        }
        public string Community
        {
            get { return strCommunity; }
            set { strCommunity = value; }
        }

        public string IsPing
        {
            get { return strIsPing; }
            set { strIsPing = value; }
        }
        /// <summary>
        /// Quartz is separate from StartTime and is only set through this property; the full
        /// constructor fills StartTime from Start_Time.
        /// </summary>
        public string Quartz
        {
            get { return strQuartz; }
            set { strQuartz = value; }
        }

        /// <summary>
        /// Reads and writes the same bIsRunning field as IsRunning, so the two properties always
        /// agree.
        /// </summary>
        public bool IsRuning
        {
            get { return bIsRunning; }
            set { bIsRunning = value; }
        }
        public string IPScope
        {
            get { return strIPScope; }
            set { strIPScope = value; }
        }

        /// <summary>
        /// Backs strProperty, which the full constructor fills from its last argument.
        /// </summary>
        public string defaultProperty
        {
            get { return strProperty; }
            set { strProperty = value; }
        }

        /// <summary>
        /// Fills the task's identity, collector settings, root IP, start time, ping flag,
        /// community, IP scope and default property; StartIP, EndIP, Remark, RunType and Quartz
        /// stay null and all five flags stay false.
        /// </summary>
        public TopoUpdateEntry(string Task_ID, string Task_Name, string Server_ID, string Collector_Type, 
            string Collector_Way, string Root_IP, string Start_Time, string IsPing, string Community, string IP_Scope, string default_property)
        {
            strID = Task_ID;
            strName = Task_Name;
            strServerID = Server_ID;
            nCollectorType = Collector_Type;
            nCollectorWay = Collector_Way;
            strRootIP = Root_IP;
            strStartTime = Start_Time;
            strIsPing = IsPing;
            strCommunity = Community;
            strIPScope = IP_Scope;
            strProperty = default_property;
        }
        /// <summary>
        /// Sets only the ID; every other string stays null and every flag false.
        /// </summary>
        public TopoUpdateEntry(string Task_ID)
        {
            strID = Task_ID;
        }
        /// <summary>
        /// Sets the ID and RunType to empty strings, leaving the other strings null and the flags
        /// false.
        /// </summary>
        public TopoUpdateEntry()
        {
            strID = "";
            RunType = "";
        }
    }
}

/*
 * Holds the results of topology collection as plain data objects. TopoCollectResultEntry describes
 * one collection run: task, sequence, start and stop times kept as strings, collector, the added,
 * modified and deleted counts, and three ArrayLists for those groups. EquipItem describes one
 * piece of equipment found by a collection. Most of its properties store and return values
 * unchanged. Two getters differ: EquipType turns an English type name into a Chinese label, and
 * Model replaces unknown or empty models with a placeholder. The EquipItem constructor gives Dept
 * a default prompt item so that it is not null.
 */
using System;
using System.Collections;
using System.Net.Sockets;

namespace LorviRo.TopoCollectResultMng
{
    /// <summary>
    /// 数据值类（实体类）
    /// </summary>
    internal class TopoCollectResultEntry
    {
        private string strTaskId;//任务编号
        private int iSequence;//收集序号 用与一次收集拓扑的那多多组数据之间的区分
        private string strStartTime;
        private string strStopTime;
        private string strCollector;//收集人
        /// <summary>
        /// The three counts are stored separately from the three lists, and nothing in this class
        /// keeps them equal to the lists' lengths.
        /// </summary>
        private int iAddEquipNum;
        private int iModifyEquipNum;
        private int iDeleteEquipNum;

        /// <summary>
        /// The three lists stay null until a caller assigns them.
        /// </summary>
        private ArrayList alAdd;
        private ArrayList alModify;
        private ArrayList alDelete;

        public string TaskId
        {
            set
            {
                strTaskId = value;
            }
            get
            {
                return strTaskId;
            }
        }
        public int Sequence
        {
            set
            {
                iSequence = value;
            }
            get
            {
                return iSequence;
            }
        }
        public string StartTime
        {
            set
            {
                strStartTime = value;
            }
            get
            {
                return strStartTime;
            }
        }
        public string StopTime
        {
            set
            {
                strStopTime = value;
            }
            get
            {
                return strStopTime;
            }
        }
        public string Collector
        {
            set
            {
                strCollector = value;
            }
            get
            {
                return strCollector;
            }
        }
        public int AddEquipNum
        {
            set
            {
                iAddEquipNum = value;
            }
            get
            {
                return iAddEquipNum;
            }
        }
        public int ModifyEquipNum
        {
            set
            {
                iModifyEquipNum = value;
            }
            get
            {
                return iModifyEquipNum;
            }
        }
        public int DeleteEquipNum
        {
            set
            {
                iDeleteEquipNum = value;
            }
            get
            {
                return iDeleteEquipNum;
            }
        }
        public ArrayList AddEquipArray
        {
            set
            {
                alAdd = value;
            }
            get
            {
                return alAdd;
            }
        }
        public ArrayList ModifyEquipArray
        {
            set
            {
                alModify = value;
            }
            get
            {
                return alModify;
            }
        }
        public ArrayList DeleteEquipArray
        {
            set
            {
                alDelete = value;
            }
            get
            {
                return alDelete;
            }
        }

    }
    public class EquipItem
    {
        private string strTaskId;//任务编号
        private int iSequence;//收集序号 用与一次收集拓扑的那多多组数据之间的区分
        private string dateexcuteTime;//执行时间
        private string strEquipId;//设备编号
        private bool bIsUsing;//是否已入库
        private string strEquipUserLabel;//设备名称
        private string strOper;//操作标志 1：新增 2：变化 3：删除
        private string strIp;//ip地址
        private string strEquipType;//设备类型
        private string strVendor;//设备厂商
        private string strModel;//设备型号
        private ObvarelCommonSupport.ComboBoxItem cbbDept;//设备所属结点
        private bool bIsChecked;//标志为此设备是否被选中

        public string TaskId
        {
            set
            {
                strTaskId = value;
            }
            get
            {
                return strTaskId;
            }
        }
        public int Sequence
        {
            set
            {
                iSequence = value;
            }
            get
            {
                return iSequence;
            }

        }
        /// <summary>
        /// The time is kept as a string, so no date format is checked here.
        /// </summary>
        public string excuteTime
        {
            set
            {
                dateexcuteTime = value;
            }
            get
            {
                return dateexcuteTime;
            }

        }

        public string EquipId
        {
            set
            {
                strEquipId = value;
            }
            get
            {
                return strEquipId;
            }
        }
        public bool IsUsing
        {
            set
            {
                bIsUsing = value;
            }
            get
            {
                return bIsUsing;
            }
        }
        public string EquipUserLabel
        {
            set
            {
                strEquipUserLabel = value;
            }
            get
            {
                return strEquipUserLabel;
            }
        }
        public string Oper
        {
            set
            {
                strOper = value;
            }
            get
            {
                return strOper;
            }
        }
        public string IP
        {
            set
            {
                strIp = value;
            }
            get
            {
                return strIp;
            }
        }
        /// <summary>
        /// The setter keeps the raw value, and only the getter translates it, so reading never
        /// returns what was written.
        /// </summary>
        public string EquipType
        {
            set
            {
                strEquipType = value;
            }
            get
            {
                // The match ignores case, so "Router" or "ROUTER" both give "路由器"; a type that was
                // never set is null, and ToLower then throws NullReferenceException.
                switch (strEquipType.ToLower())
                {
                    case "router":
                        return "路由器";
                       
                    case "switch":
                        return "交换机";
                       
                    case "firewall":
                        return "防火墙";
                       
                    case "host":
                        return "主机";
                     
                    // Any other value, for example "printer", is reported as "未知类型".
                    default:
                        return "未知类型";
                       
                        
                }
               
            }
        }
        public string Vendor
        {
            // The result query already gives the vendor's name (sys_vendor_info.vendor_name).
            set
            {
                strVendor = value;

            }
            get
            {
                return strVendor; 
            }
        }
        public string Model
        {
            set
            {
                strModel = value;
            }
            get
            {
                // These checks are case-sensitive, so "Unknown" is returned unchanged, and a null
                // model is also returned as null instead of the placeholder.
                if (strModel == "unknown" || strModel == "未知" || strModel == "")
                {
                    // For example, a model of "" or "未知" is shown as "未知设备".
                    return "未知设备";
                }
                else
                {
                    return strModel;
                }
            }
        }
        /// <summary>
        /// Dept is never null after construction unless a caller assigns null.
        /// </summary>
        public ObvarelCommonSupport.ComboBoxItem Dept
        {
            set
            {
                cbbDept = value;
            }
            get
            {
                return cbbDept;
            }
        }
        /// <summary>
        /// A selection flag kept on the item; it defaults to false.
        /// </summary>
        public bool IsChecked
        {
            set
            {
                bIsChecked = value;
            }
            get
            {
                return bIsChecked;
            }
        }
        /// <summary>
        /// The default Dept item shows a prompt text, and its Tag and Value are empty strings, so
        /// code reading them gets "" rather than null until a real node is chosen.
        /// </summary>
        public EquipItem()
        {
            cbbDept = new ObvarelCommonSupport.ComboBoxItem();
            cbbDept.Text = "请选择归属结点";
            cbbDept.Tag = "";
            cbbDept.Value = "";
        }
        
    }
}

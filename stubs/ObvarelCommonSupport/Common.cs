// Stand-in for the maker's common library (ObvarelCommonSupport): the shared variables, helpers,
// cached dictionaries, message box, list items and small data types the plug-in calls, and only those.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ObvarelCommonSupport
{
    public delegate void ObjUserLabelChangeEventHandler(string resid, object keyValue, string userLabel);

    public interface IFunGeneralInterface
    {
        void FunGeneralInterface(string FunId, int FunIndex, object InputArgument, out object ReturnObj, out string Errdescription);
        void SetComponentArray(IFunGeneralInterface[] array);
    }

    public enum FunGeneralInterfaceIndex
    {
        KpiTreeViewTask = 100,
        KpiTreeViewTaskAdd,
        KpiTreeViewTaskModify,
        KpiTreeViewTaskDel,
        KpiTreeViewDetailInfo,
        KpiTreeViewStatusModify
    }

    public enum AlarmNotifySettingType
    {
        AlarmLevel,
        AlarmCause
    }

    public class NotifySetting
    {
        private readonly List<string> alarmList = new List<string>();

        public bool ShowTopoAutuFindStart { get; set; }
        public bool ShowTopoAutuFindStop { get; set; }
        public bool ShowTopoAutuFindState { get; set; }
        public bool ShowSelfProcessState { get; set; }
        public AlarmNotifySettingType AlarmSettingType { get; set; }
        public List<string> AlarmList { get { return alarmList; } }
    }

    public static class ClsCommonVar
    {
        private static string globalCurrentUser = "admin";

        public static string GlobalCurrentUser
        {
            get { return globalCurrentUser; }
            set { globalCurrentUser = value ?? ""; }
        }

        public static string SystemCode
        {
            get { return ConfigurationManager.AppSettings["SystemCode"]; }
        }

        public static string AlarmLevel_1_SoundFile { get; set; }
        public static string AlarmLevel_2_SoundFile { get; set; }
        public static string AlarmLevel_3_SoundFile { get; set; }
        public static string AlarmLevel_4_SoundFile { get; set; }
    }

    public static class ClsCommonFun
    {
        private static readonly object serialLock = new object();
        private static long lastSerial;

        public static event ObjUserLabelChangeEventHandler ObjUserLabelChange;

        /// <summary>The product icon is not available here, so the form keeps its own.</summary>
        public static void InitIcon(Form form)
        {
        }

        public static void ClearSubControls(Control parent)
        {
            while (parent.Controls.Count > 0)
            {
                Control child = parent.Controls[0];
                parent.Controls.RemoveAt(0);
                child.Dispose();
            }
        }

        /// <summary>A new id from the clock, unique across quick calls; it never starts with "01".</summary>
        public static string GetSerialNum()
        {
            lock (serialLock)
            {
                long serial = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                lastSerial = Math.Max(serial, lastSerial + 1);
                return lastSerial.ToString();
            }
        }

        public static void AddOperationLog(string user, string operType, string module, string content, string result)
        {
            try
            {
                ClsDBAccess.Execute("insert into sys_operation_log(oper_user,oper_type,oper_module,oper_content,oper_result,oper_time) values(@p0,@p1,@p2,@p3,@p4,sysdate)",
                    user, operType, module, content, result);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>Shows the whole text of the list item under the mouse when the list is too narrow for it.</summary>
        public static void ShowToolTip(Control list, DevExpress.Utils.ToolTipController tc, int column, Graphics g)
        {
            ListBox box = list as ListBox;
            if (box == null)
                return;
            Point p = box.PointToClient(Control.MousePosition);
            int index = box.IndexFromPoint(p);
            if (index < 0 || index >= box.Items.Count)
                return;
            string text = box.Items[index].ToString();
            if (g.MeasureString(text, box.Font).Width + 24 <= box.ClientSize.Width)
                return;
            tc.HideHint();
            tc.Hint.Show(text, box, p.X + 12, p.Y + 12, 5000);
            tc.HintOwner = box;
        }

        // The host's enhanced-ping, route-trace and packet-delay tools: plain stand-ins that open nothing.
        public static void ShowEPingTool(string ip)
        {
        }

        public static void ShowTraceRTTool(string ip)
        {
        }

        public static void ShowPDRelationTool(string ip)
        {
        }
    }

    public static class ObvarelMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text ?? "", caption ?? "", buttons, icon);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text ?? "", caption ?? "", buttons);
        }

        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text ?? "");
        }
    }

    public class ComboBoxItem
    {
        private string value = "";

        public string Text { get; set; }
        public object Tag { get; set; }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class CommonItem
    {
        private string value = "";

        public string Text { get; set; }

        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public static class MetarnetRegex
    {
        private static readonly Regex IPv4 = new Regex(@"^(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)(\.(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)){3}$");

        public static bool IsIPv4(string s)
        {
            return !string.IsNullOrEmpty(s) && IPv4.IsMatch(s);
        }

        /// <summary>Digits only and at least 1, as every caller's message asks for a positive integer.</summary>
        public static bool IsNotNagtive(string s)
        {
            int value;
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, @"^\d+$") && int.TryParse(s, out value) && value >= 1;
        }
    }

    public static class ObvarelIPAddress
    {
        /// <summary>A copy whose named columns sort by numeric IP; row order, other columns and the dotted text stay.</summary>
        public static DataTable ConvertTable(DataTable dt, string[] ipColumns)
        {
            if (dt == null)
                return null;
            DataTable copy = dt.Clone();
            foreach (string name in ipColumns)
            {
                if (copy.Columns.Contains(name))
                    copy.Columns[name].DataType = typeof(IPText);
            }
            foreach (DataRow row in dt.Rows)
            {
                object[] values = row.ItemArray;
                foreach (string name in ipColumns)
                {
                    if (!copy.Columns.Contains(name))
                        continue;
                    int i = copy.Columns[name].Ordinal;
                    values[i] = values[i] == DBNull.Value ? (object)DBNull.Value : new IPText(values[i].ToString());
                }
                copy.Rows.Add(values);
            }
            return copy;
        }

        private class IPText : IComparable
        {
            private readonly string text;

            public IPText(string text)
            {
                this.text = text;
            }

            private long Number()
            {
                System.Net.IPAddress ip;
                if (!System.Net.IPAddress.TryParse(text, out ip))
                    return -1;
                byte[] b = ip.GetAddressBytes();
                long n = 0;
                foreach (byte x in b)
                    n = n * 256 + x;
                return n;
            }

            public int CompareTo(object obj)
            {
                IPText other = obj as IPText;
                return other == null ? 1 : Number().CompareTo(other.Number());
            }

            public override bool Equals(object obj)
            {
                return obj != null && obj.ToString() == text;
            }

            public override int GetHashCode()
            {
                return text.GetHashCode();
            }

            public override string ToString()
            {
                return text;
            }
        }
    }

    public static class Log
    {
        public static void Error(Exception ex)
        {
            try
            {
                Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ERROR " + ex);
            }
            catch
            {
            }
        }
    }

    /// <summary>The cached dictionaries of the product database, safe to read from several threads.</summary>
    public class ShareData
    {
        private static readonly Lazy<ShareData> instance = new Lazy<ShareData>(() => new ShareData());
        private readonly object tablesLock = new object();
        private readonly Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>();

        public static ShareData Instance
        {
            get { return instance.Value; }
        }

        private DataTable Get(string key, string sql)
        {
            lock (tablesLock)
            {
                DataTable dt;
                if (!tables.TryGetValue(key, out dt))
                {
                    dt = sql == null ? new DataTable() : ClsDBAccess.Query(sql);
                    if (sql == null)
                        dt.Columns.Add("RESID", typeof(string));
                    tables[key] = dt;
                }
                return dt.Copy();
            }
        }

        public DataTable DtDicResInfo
        {
            get { return Get("resinfo", "select * from dic_resinfo"); }
        }

        public DataTable DtDicResRelation
        {
            get { return Get("resrelation", "select * from dic_resrelation"); }
        }

        public DataTable DtDicResDictionary
        {
            get { return Get("resdictionary", "select * from dic_resdictionary"); }
        }

        public DataTable DtAlarmLevel
        {
            get { return Get("alarmlevel", "select alarm_levelid id, level_name name from alarm_level order by alarm_levelid"); }
        }

        public DataTable DtAlarmCause
        {
            get { return Get("alarmcause", "select id, name, resid from alarm_cause order by id"); }
        }

        public DataTable DtDicSysIncRes
        {
            get { return Get("sysincres", null); }
        }

        private static string Quote(string s)
        {
            return "'" + (s ?? "").Replace("'", "''") + "'";
        }

        public bool IsTopElement(string resid)
        {
            return DtDicResInfo.Select("resid=" + Quote(resid) + " and istopelement='Y'").Length > 0;
        }

        public bool IsIpResource(string resid)
        {
            foreach (DataRow row in DtDicResDictionary.Select("resid=" + Quote(resid)))
            {
                if (string.Equals(row["enfield"].ToString(), "ip", StringComparison.OrdinalIgnoreCase))
                    return true;
            }
            return false;
        }

        public string GetObjNameById(string objId)
        {
            DataTable dt = ClsDBAccess.Query("select obj_user_label from view_global_obj where obj_id=@p0", objId);
            return dt.Rows.Count == 0 ? "" : dt.Rows[0][0].ToString();
        }

        public string GetAlarmCauseNameById(int id)
        {
            DataRow[] rows = DtAlarmCause.Select("id=" + id);
            return rows.Length == 0 ? "" : rows[0]["name"].ToString();
        }
    }
}

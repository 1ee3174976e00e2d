/*
 * Fills a caller-supplied list view with a remote host's running-process table, read over SNMP.
 * snmpPro replays a cached DataTable when one exists. When there is no cache, or ShowType is
 * "refresh", it queries the host using IP and Type and keeps the result as the new cache. Each
 * list row shows columns 1, 0 and 3 of a table row, in that order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ObvarelSnmp;


namespace LorviRo
{
    public class ShowSnmpProgress
    {
        private string ip;
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        private string showType;

        public string ShowType
        {
            get { return showType; }
            set { showType = value; }
        }

        public string IP
        {
            get { return ip; }
            set { ip = value; }
        }

        /// <summary>
        /// Must be supplied through the five-argument constructor before snmpPro runs; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private ListViewDoubleBuffer ListViewEx1;
        /// <summary>
        /// Last fetched table. While it is non-null and ShowType is not "refresh", snmpPro rebuilds
        /// the list from it without contacting the host.
        /// </summary>
        private DataTable refDt;

        public ShowSnmpProgress()
        {
            ip = "";
            type = "";
            showType = "";
            ListViewEx1 = null;
            refDt = null;
        }

        public ShowSnmpProgress(string ip, string type, string showtype, ListViewDoubleBuffer listview, DataTable dt)
        {
            this.ip = ip;
            this.type = type;
            this.showType = showtype;
            this.ListViewEx1 = listview;
            this.refDt = dt;
        }

        /// <summary>
        /// 通过SNMP获得目标机器上进程信息
        /// </summary>
        public void snmpPro()
        {
            // Standard Host Resources MIB hrSWRunTable, whose rows describe software running on
            // the host.
            string oid = "1.3.6.1.2.1.25.4.2";
            DataTable dt = new DataTable();
            ListViewEx1.Items.Clear();
            // Dropping the cache here forces the SNMP branch below.
            if (ShowType == "refresh")
            {
                refDt = null;
            }
            if (refDt != null)
            {
                foreach (DataRow row in refDt.Rows)
                {
                    ListViewItem kept = new ListViewItem(row[1].ToString());
                    kept.SubItems.Add(row[0].ToString());
                    kept.SubItems.Add(row[3].ToString());
                    ListViewEx1.Items.Add(kept);
                }
            }
            else
            {
                try
                {
                    ListViewEx1.Items.Clear();
                    ObvarelSnmp.ObvarelSnmpMng snm = new ObvarelSnmpMng(this.IP, this.Type);
                    // The returned flag is only logged. The list is filled from whatever rows dt
                    // holds, so an empty table leaves the list empty.
                    bool flag = snm.GetTableByOID(oid, ref dt);
                    AddUser.AddLogInfo(string.Format("IP={0},进程TYPE={1},IPFLAG={2},dt.Rows.Count={3}", snm.IpSnmp, snm.Type, flag, dt.Rows.Count));
                    ListViewItem lv = null;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int j = i;
                        lv = new ListViewItem();
                        lv.Text = dt.Rows[j][1].ToString();
                        lv.SubItems.Add(dt.Rows[j][0].ToString());
                        lv.SubItems.Add(dt.Rows[j][3].ToString());
                        ListViewEx1.Items.Add(lv);
                    }
                    // Set only after every row has been added, so a query that throws leaves refDt
                    // null and the next call queries again.
                    refDt = dt;
                }
                catch (Exception ee)
                {
                    // Errors go back to the caller, and the list may already be cleared or partly
                    // filled by then.
                    throw ee;
                }
            }
        }
    }
}

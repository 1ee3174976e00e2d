/*
 * Static lookups that map vendor ids to vendor names and back, equipment type names to upper-case
 * type tokens, and type names to configuration table names, plus a message box helper with a fixed
 * caption. Every lookup is an exact string switch, so case and spelling must match.
 */
using ObvarelCommonSupport;
using System.Windows.Forms;

namespace LorviRo.TopoCollectResultMng
{
    class ClsTopoCollectOper
    {
        /// <summary>
        /// 根据厂商ID获取名称
        /// </summary>
        public static string GetVendorNameById(string id)
        {
            // Ids "01" to "19" map one-to-one to names that GetVendorIdByName maps back; any other
            // id, including "1" without the leading zero, gives the "其他" label.
            switch (id)
            {
                case "01":
                    return "华为";
                case "02":
                    return "康柏";
                case "03":
                    return "SUN";
                case "04":
                    return "惠普";
                case "05":
                    return "微软";
                case "06":
                    return "DEC";
                case "07":
                    return "天融信";
                case "08":
                    return "绿盟";
                case "09":
                    return "科东";
                case "10":
                    return "戴尔";
                case "11":
                    return "Sybase";
                case "12":
                    return "3Com";
                case "13":
                    return "cisco";
                case "14":
                    return "AVAYA";
                case "15":
                    return "武大方略";
                case "16":
                    return "NetScout";
                case "17":
                    return "朗讯";
                case "18":
                    return "Oracle";
                case "19":
                    return "卫士通";
                default:
                    return "其他";
            }
        }
        /// <summary>
        /// 根据厂商名称获取ID
        /// </summary>
        public static string GetVendorIdByName(string name)
        {
            // Inverse of GetVendorNameById for its 19 names; unknown names, including a name that
            // differs only in letter case and the "其他" label itself, give "99", so "99" → "其他" →
            // "99" round-trips.
            switch (name)
            {
                case "华为":
                    return "01";
                case "康柏":
                    return "02";
                case "SUN":
                    return "03";
                case "惠普":
                    return "04";
                case "微软":
                    return "05";
                case "DEC":
                    return "06";
                case "天融信":
                    return "07";
                case "绿盟":
                    return "08";
                case "科东":
                    return "09";
                case "戴尔":
                    return "10";
                case "Sybase":
                    return "11";
                case "3Com":
                    return "12";
                case "cisco":
                    return "13";
                case "AVAYA":
                    return "14";
                case "武大方略":
                    return "15";
                case "NetScout":
                    return "16";
                case "朗讯":
                    return "17";
                case "Oracle":
                    return "18";
                case "卫士通":
                    return "19";
                default:
                    return "99";
            }
        }

        /// <summary>
        /// 根据设备类型名称获取类型标识
        /// </summary>
        public static string GetEquipTypeChByEn(string enName)
        {
            // Accepts a mix of Chinese and English keys, each spelled exactly as listed; lowercase
            // "router" and "switch" are not keys here and give "", unlike in GetEquipTypeEnByCh.
            switch (enName)
            {
                case "voip设备":
                    return "VOIP";
                case "server":
                    return "SERVER";
                case "Probe":
                    return "PROBE";
                case "FireWall":
                    return "FIREWALL";
                case "Pwdevice":
                    return "PWDEVICE";
                case "路由器":
                    return "ROUTER";
                case "交换机":
                    return "SWITCH";
                default:
                    return "";
            }
        }
        /// <summary>
        /// 根据设备类型名称获取对应的配置表名
        /// </summary>
        public static string GetEquipTypeEnByCh(string chName)
        {
            // Routers and switches share the conf_ne table. EquipItem.EquipType gives the Chinese
            // label, the result table the raw type. Unknown names give "", so callers must
            // handle an empty table name.
            switch (chName)
            {
                case "voip设备":
                    return "conf_voip_vogateway";
                case "server":
                    return "conf_pc_server";
                case "unixserver":
                    return "conf_unix_server";
                case "Probe":
                    return "conf_ne_probe";
                // The English and the Chinese firewall names both lead to the same table.
                case "FireWall":
                case "防火墙":
                    return "conf_sec_firewall";
                case "Pwdevice":
                    return "conf_sec_pwdevice";
                case "router":
                case "路由器":
                    return "conf_ne";
                case "switch":
                case "交换机":
                    return "conf_ne";
                case "unknowndevice":
                    return "conf_unknown_device";
                default:
                    return "";
            }
        }

        /// <summary>
        /// 弹出提示信息
        /// </summary>
        /// <param name="message"></param>
        /// <param name="icon"></param>
        public static void ShowMessage(string message, MessageBoxIcon icon)
        {
            // Always shows a single OK button under the caption "提示信息"; only the text and the icon
            // vary.
            ObvarelMessageBox.Show(message, "提示信息", MessageBoxButtons.OK, icon);
        }
    }
}

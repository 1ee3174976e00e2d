/*
 * Fixed integer codes for the six ways a target is monitored, exposed as read-only static
 * properties, with Display turning a code back into its label.
 */
namespace LorviRo
{
    public class MonitorType
    {
        public static int Snmp
        {
            get
            {
                return 0;
            }
        }

        public static int Agent
        {
            get
            {
                return 1;
            }
        }
        public static int Telnet
        {
            get
            {
                return 2;
            }
        }
        public static int JMX
        {
            get
            {
                return 3;
            }
        }
        public static int SQL
        {
            get
            {
                return 4;
            }
        }
        public static int Http
        {
            get
            {
                return 5;
            }
        }
       

        /// <summary>
        /// The case labels repeat the property values, so changing a code means changing both
        /// places. Any unknown code shows as "SNMP".
        /// </summary>
        public static string Display(int monitorType)
        {
            switch (monitorType)
            {
                case 0:
                    return "SNMP";
                case 1:
                    return "Agent";
                case 2:
                    return "Telnet";
                case  3:
                    return "JMX";
                case  4:
                    return "SQL";
                case 5: 
                    return "Http";
                default:
                    return "SNMP";
            }
        }
    }
}

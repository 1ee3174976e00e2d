/*
 * Holds one collection target as three strings: its object ID, its display label and the system ID
 * it belongs to. GetAllCollectObj fills these from the database, and InsertTask writes ObjID and
 * ResID back to conf_task_info.
 */
namespace LorviRo.ConfCollectTask
{
    public class ConfCollectObjEntry
    {
        /// <summary>
        /// 对象ID
        /// </summary>
        private string strObjId;
        public string ObjID
        {
            get { return strObjId; }
            set { strObjId = value; }
        }
        /// <summary>
        /// 对象名
        /// </summary>
        private string strUserLabel;
        public string UserLabel
        {
            get { return strUserLabel; }
            set { strUserLabel = value; }
        }
        /// <summary>
        /// 系统ID
        /// </summary>
        private string strResId;
        public string ResID
        {
            get { return strResId; }
            set { strResId = value; }
        }
        public ConfCollectObjEntry()
        {
            // Every field starts empty, so the properties return "" rather than null until they
            // are set.
            strObjId = "";
            strResId = "";
            strUserLabel = "";
        }
    }
}

/*
 * Holds an object's ID, user label and resource ID as settable string properties.
 */
namespace LorviRo
{
    public class EquipCollectObjEntry
    {
        #region Members
        private string strObjId;
        private string strUserLabel;
        private string strResId;
        #endregion

        public string ObjID
        {
            get { return strObjId; }
            set { strObjId = value; }
        }
        public string UserLabel
        {
            get { return strUserLabel; }
            set { strUserLabel = value; }
        }
        public string ResID
        {
            get { return strResId; }
            set { strResId = value; }
        }
        /// <summary>
        /// All three fields start as empty strings rather than null.
        /// </summary>
        public EquipCollectObjEntry()
        {
            strObjId = "";
            strResId = "";
            strUserLabel = "";
        }
    }
}

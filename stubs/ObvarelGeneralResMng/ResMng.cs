// Stand-in for the host's resource-management module (ObvarelGeneralResMng): the component array,
// the department filter, the resource metadata tree, and plain forms for the host modules to return.
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ObvarelCommonSupport;

namespace ObvarelGeneralResMng
{
    public delegate void ResModifyEventHandler(object sender, ResModifyEventArgs e);
    public delegate void SearchCustomTopoHandler(string resId, string objId, string customTopoSerial);

    public class ResModifyEventArgs : EventArgs
    {
    }

    public class ClsGeneralInterface
    {
        public static IFunGeneralInterface[] ComponentArray { get; set; }

        /// <summary>The topology nodes the current user may see, as an SQL list; every node here.</summary>
        public static string GetResDeptVerify()
        {
            DataTable dt = ClsDBAccess.Query("select node_id from topo_net_node order by node_id");
            StringBuilder list = new StringBuilder();
            foreach (DataRow row in dt.Rows)
                list.Append(list.Length == 0 ? "" : ",").Append("'").Append(row[0].ToString().Replace("'", "''")).Append("'");
            return "(" + (list.Length == 0 ? "''" : list.ToString()) + ")";
        }
    }

    public class ClsMetaTreeNode
    {
        public string NodeResId { get; internal set; }
        public string NodeLabel { get; internal set; }
        public string ParentResId { get; internal set; }
        public string Remark { get; internal set; }

        public override bool Equals(object obj)
        {
            ClsMetaTreeNode other = obj as ClsMetaTreeNode;
            return other != null && other.NodeResId == NodeResId && other.ParentResId == ParentResId;
        }

        public override int GetHashCode()
        {
            return (NodeResId ?? "").GetHashCode();
        }
    }

    public class ClsMetaTree
    {
        private readonly ClsMetaTreeNode root;

        internal ClsMetaTree(ClsMetaTreeNode root)
        {
            this.root = root;
        }

        public ClsMetaTreeNode Root { get { return root; } }
    }

    public class ClsFunctionModel
    {
        public ClsFunctionModel(IDBAgent agent)
        {
        }

        /// <summary>The metadata of one resource type from dic_resrelation (01_res_tree) and dic_resinfo; never null.</summary>
        public ClsMetaTree BuildMetaTree(string resid, ref string errDescription)
        {
            ClsMetaTreeNode node = new ClsMetaTreeNode();
            node.NodeResId = resid;
            node.NodeLabel = "";
            node.ParentResId = "";
            node.Remark = "";
            try
            {
                DataTable dt = ClsDBAccess.Query("select r.nodelabel, r.parentresid, i.viewinfo from dic_resrelation r left join dic_resinfo i on i.resid=r.noderesid where r.treeid='01_res_tree' and r.noderesid=@p0", resid);
                if (dt.Rows.Count > 0)
                {
                    node.NodeLabel = dt.Rows[0][0].ToString();
                    node.ParentResId = dt.Rows[0][1].ToString();
                    node.Remark = dt.Rows[0][2].ToString();
                }
            }
            catch (Exception ex)
            {
                errDescription = ex.Message;
            }
            return new ClsMetaTree(node);
        }
    }

    /// <summary>The host's object edit form: a plain stand-in with an empty panel that saves nothing.</summary>
    public class FrmGeneralModify : Form
    {
        private readonly Panel bgPanel = new Panel();

        public Control BGPanel { get { return bgPanel; } }

        public event ResModifyEventHandler ResModifyEvent;
    }

    /// <summary>The host's real-time performance view: a plain stand-in with an empty panel.</summary>
    public class perfRealTimeWatch
    {
        public Control perfpanel = new Panel();
    }
}

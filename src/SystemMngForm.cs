/*
 * Shows servers and their resources as a lazy tree beside a detail list, with config, performance
 * and alarm panels that dock around them. initTreeView puts one root labelled "服务器" in the tree,
 * with one child per row of view_conf_server, and each server child starts with a "..."
 * placeholder. BindChildNode swaps that placeholder for category nodes read from dic_resrelation.
 * Selecting, expanding or reactivating calls RefreshList, which fills listView1 according to
 * depth: servers under the root, categories under a server, or dictionary-driven object rows under
 * a category. Clicks in the list feed ShowConfig, ShowPerf and ShowAlarm, and these fill their
 * panels only while the matching toggle button is down. ServerTable, ResRel and cMetaTree are
 * fields written by one method and read by another, so the order of calls matters.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;
using ObvarelGeneralResMng;


namespace LorviRo
{
    public partial class SystemMngForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared database agent. The constructor assigns it, and almost every query in this class
        /// calls it directly instead of going through DBAgent.
        /// </summary>
        private IDBAgent _dbAgent = null;
        /// <summary>
        /// Returns the same agent as _dbAgent and creates one only if the field is still null.
        /// Del_Server, RefreshList and FrmGM_ResModifyEvent read through this property.
        /// </summary>
        private IDBAgent DBAgent
        {
            get
            {

                if (_dbAgent == null)
                    _dbAgent = ClsDBAccess.CreateDBAgent();
                return _dbAgent;
            }
        }
        //配置接口
        private IFunGeneralInterface ClsGeneralInterface
        {
            // Component 1 of the global array in the LorviRo namespace. Add_Server writes the full
            // LorviRo.ClsGeneralInterface path because this property has the same name as that
            // class.
            get
            {
                return LorviRo.ClsGeneralInterface.GlobalComponentArray[1];
            }
        }
        //当前登录用户
        private string CurrentUserName
        {
            get
            {
                return ClsCommonVar.GlobalCurrentUser;
            }
        }
        /// <summary>
        /// Created on first use with whatever _dbAgent holds at that moment. Handlers run only
        /// after the constructor has assigned it, so they see the created agent.
        /// </summary>
        private ClsFunctionModel _CfuncModel = null;
        private ClsFunctionModel ClsFunctionModel
        {
            get
            {
                if (_CfuncModel == null)
                    _CfuncModel = new ClsFunctionModel(_dbAgent);
                return _CfuncModel;
            }
        }
        /// <summary>
        /// Receives error text from every BuildMetaTree call through a ref parameter, and each call
        /// overwrites it.
        /// </summary>
        private string errDescription;
        /// <summary>
        /// Overwritten by initTreeView, BindChildNode and RefreshList. Each caller uses only the
        /// Root of the tree it has just built, straight away.
        /// </summary>
        private ClsMetaTree cMetaTree = null;
        /// <summary>
        /// 配置管理模块外部接口
        /// </summary>
        private IFunGeneralInterface ClsGeneralInterfaceResMng
        {
            // Resource management component 1. ShowConfig calls it with function code 3 to obtain
            // an editing form.
            get { return ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[1]; }
        }

        /// <summary>
        /// 告警管理模块外部接口
        /// </summary>
        private IFunGeneralInterface ClsGeneralInterfaceAlarmMng
        {
            // Component 3, called with function code 16 and a SQL-style filter. It returns the
            // alarm list control that goes into plAlarm.
            get { return ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[3]; }
        }

        /// <summary>
        /// Rows from view_conf_server. The root branch of RefreshList pairs row i with root child
        /// i, so this table must keep the same row count and order that initTreeView used to build
        /// the tree.
        /// </summary>
        DataTable ServerTable = null;
        /// <summary>
        /// Holds the category relation rows from the last query BindChildNode ran. That query text
        /// is constant, so the rows are the same whichever server node triggered it. RefreshList's
        /// server branch reads them after BindChildNode.
        /// </summary>
        DataTable ResRel = null;
        /// <summary>
        /// Starts false and is set true on the first selection change. Nothing in this class sets
        /// it back, so from then on every click is handled.
        /// </summary>
        bool _listViewSelectionChanged = false;
        /// <summary>
        /// Used as scratch text by initTreeView. BindChildNode declares a local of the same name,
        /// which hides this field.
        /// </summary>
        string sql = "";
        /// <summary>
        /// Host panels for property, alarm and performance content. They are created here and
        /// docked into the dock panels in SystemMngForm_Load. ClsCommonFun.ClearSubControls empties
        /// them before each new content is added.
        /// </summary>
        private System.Windows.Forms.Panel plProperty = new System.Windows.Forms.Panel();
        private System.Windows.Forms.Panel plAlarm = new System.Windows.Forms.Panel();
        private System.Windows.Forms.Panel plPerf = new System.Windows.Forms.Panel();

        /// <summary>
        /// Controls exist once InitializeComponent returns. The agent is created before any Load or
        /// selection handler can run a query.
        /// </summary>
        public SystemMngForm()
        {
            InitializeComponent();
           
            _dbAgent = ClsDBAccess.CreateDBAgent();
        }

        //清理对象
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true, which is the case for the
            // Dispose(true) call in barBtnExit_ItemClick.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The new delegate has the same target and method as the one added in Load, so it
                // compares equal and removing it detaches the handler.
                ClsCommonFun.ObjUserLabelChange -= new ObjUserLabelChangeEventHandler(ClsCommonFun_ObjUserLabelChange);
            }
            // The base class releases the form's own window resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 定位对象
        /// </summary>
        /// <param name="id">对象ID</param>
        /// <param name="resid">对象资源类型ID</param>
        /// <param name="userlabel">对象名称</param>
        /// <param name="resIndex">前台选中项索引</param>
        public bool searchObject(string id, string resid,string userlabel, int resIndex)
        {
            // Locates a server node, or one of its category nodes and a list item in it. It
            // returns false when no direct root child has a matching obj_id.
            S_ObjNode node;
            bool found = false;
            string objid = "";
            // For these two server resource types the id is already a server id. Any other id must
            // contain '$', and the text before the last '$' is the server id. For example, "S1$7"
            // gives "S1". An id with no '$' makes Substring receive -1 and throw
            // ArgumentOutOfRangeException.
            if (resid == "01020201" || resid == "01020261")
            {
                objid = id;
            }
            else
            {
                objid = id.Substring(0, id.LastIndexOf('$'));
            }
            // Placeholder node; it is replaced only when a match is found, and it is read only
            // when found is true.
            TreeNode tn=new TreeNode();
            // Scans only the direct children of the root, which initTreeView always tags with
            // S_ObjNode. Deeper nodes are never compared.
            for (int i = 0; i < treeView1.Nodes[0].Nodes.Count; i++)
            {
                node = (S_ObjNode)treeView1.Nodes[0].Nodes[i].Tag;
                if (node.obj_id == objid)
                {
                    tn = treeView1.Nodes[0].Nodes[i];
                    found = true;
                    break;
                }
            }
            if (resid == "01020201" || resid == "01020261")
            {
                if (found )
                {
                    // Selecting the node raises AfterSelect, which lists the servers' categories;
                    // Expand then shows them.
                    treeView1.SelectedNode = tn;
                    treeView1.SelectedNode.Expand();
                    treeView1.Select();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (found)
                {
                    // Makes sure the category children exist before they are indexed. resIndex
                    // counts only the categories that BindChildNode kept, so an index of 2 means
                    // the third category node.
                    BindChildNode(tn);
                    // This selection raises AfterSelect, which fills listView1 with that
                    // category's object rows. The loop below searches those rows.
                    treeView1.SelectedNode = tn.Nodes[resIndex];
                    
                    // Clears every selection, then selects each item whose second column equals
                    // userlabel. The item's own Text is not compared, because the category list
                    // hides column 0.
                    for (int i = 0; i < listView1.Items.Count; i++)
                    {
                        listView1.Items[i].Selected = false;
                        if (listView1.Items[i].SubItems[1].Text == userlabel)
                        {
                            listView1.Items[i].Selected = true; 
                            // SelectedItems[0] is the earliest selected item, so when several
                            // items match, the first one is the one scrolled into view.
                            listView1.SelectedItems[0].EnsureVisible();
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 判断选中的对象是否类型相同
        /// </summary>
        private bool IfAllSameType(S_ObjNode[] nodes)
        {
            // An empty array counts as all the same type. Otherwise every NodeResId must equal the
            // first one; comparing the first element with itself is harmless.
            if (nodes.Length > 0)
            {
                string resid = nodes[0]._treeNode.NodeResId;
                if (nodes.Length > 1)
                {
                    string rs;
                    for (int i = 0; i < nodes.Length; i++)
                    {
                        rs = nodes[i]._treeNode.NodeResId;
                        if (resid != rs) return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 判断是否是数值型的字符串
        /// </summary>
        /// <param name="strInteger">输入的待判断字符串</param>
        /// <returns>是：true, 否：false</returns>
        private bool IsInt(string strInteger)
        {
            // Optional leading minus and at least one digit, with nothing else. "-12" and "7"
            // match, while "", "1.5" and " 3" do not.
            string Expression = @"^-?\d+$";

            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(Expression);
            return reg.IsMatch(strInteger);
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">待转义的值</param>
        /// <returns>转义后的值</returns>
        private static string SqlEscape(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil and stays one quoted literal.
            // Null is passed through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 初始化资源树
        /// </summary>
        private void initTreeView()
        {
            // The root's Tag is an empty string, not an S_ObjNode. RefreshAll checks for that
            // empty Tag to recognise a root built here.
            TreeNode newTn = null;
            newTn = new TreeNode("服务器");
            newTn.Tag = "";
            newTn.ImageIndex = 0;
            newTn.SelectedImageIndex = newTn.ImageIndex;
            treeView1.Nodes.Add(newTn);

            // Replaces ServerTable. The row order returned here becomes the order of the tree's
            // children, and RefreshList relies on it.
            sql = "SELECT resid,ID,USER_LABEL,IP FROM view_conf_server";
            ServerTable = _dbAgent.ExeQuery(sql);
            // Builds one meta tree per server resource type. Every server of that type shares the
            // same Root instance.
            cMetaTree = ClsFunctionModel.BuildMetaTree("01020201",ref errDescription);

            S_ObjNode obj_node_;
            ClsMetaTree temp_ = ClsFunctionModel.BuildMetaTree("01020261", ref errDescription);

            for (int i = 0; i < ServerTable.Rows.Count; i++)
            {
                string text = ServerTable.Rows[i]["USER_LABEL"].ToString() + "(" + ServerTable.Rows[i]["IP"].ToString() + ")";
                string obj_id = ServerTable.Rows[i]["ID"].ToString();
                string resid=ServerTable.Rows[i]["resid"].ToString();
                obj_node_ = new S_ObjNode();
                obj_node_.obj_id = obj_id;
                obj_node_.text = text;
                // Rows whose resid matches neither type keep a null _treeNode in their new struct.
                if (resid == "01020201")
                {
                    obj_node_._treeNode = cMetaTree.Root;
                }
                else if (resid == "01020261")
                {
                    obj_node_._treeNode = temp_.Root;
                }
                newTn = new TreeNode(text);
                newTn.Tag = obj_node_;
                newTn.ImageIndex = 0;
                newTn.SelectedImageIndex = newTn.ImageIndex;  

                // This placeholder gives the node an expand glyph before any query runs.
                // BindChildNode recognises it by both its text and its Tag string.
                TreeNode vTn = new TreeNode("...");
                vTn.Tag = "virtualNode";
                newTn.Nodes.Add(vTn);
                treeView1.Nodes[0].Nodes.Add(newTn);
            }

            
        }

        /// <summary>
        /// 动态绑定子节点
        /// </summary>
        /// <param name="tn">父节点</param>
        private void BindChildNode(TreeNode tn)
        {
            // Loads children only when the node has none or has just the placeholder. Once
            // categories are bound, later calls return without querying.
            if ((tn.Nodes.Count == 0) || (tn.Nodes.Count == 1 && tn.Nodes[0].Text == "..." && tn.Nodes[0].Tag.ToString() == "virtualNode"))
            {
                tn.Nodes.Clear();
                S_ObjNode obj_node;
                TreeNode childNode = null;
                // tn.Tag must be an S_ObjNode, so this method is meant for server nodes. Its
                // category children take the server's obj_id.
                string parentObjID = ((S_ObjNode)tn.Tag).obj_id;
                // The categories come from relations under one fixed parent resource type, ordered
                // by nodeserial. Every server therefore gets the same list of categories.
                string sql = "SELECT noderesid,nodelabel,parentfield FROM dic_resrelation where parentresid='01020201'and treeid='01_res_tree'order by nodeserial";
                ResRel = _dbAgent.ExeQuery(sql);
                for (int i = 0; i < ResRel.Rows.Count; i++)
                {
                    string text = ResRel.Rows[i]["nodelabel"].ToString();
                    string childResID = ResRel.Rows[i]["noderesid"].ToString();
                    // This resource type is never given a node. RefreshList skips the same id so
                    // that its counter stays in step with tn.Nodes.
                    if (childResID == "01020502")
                    {
                        continue;
                    }
                    // Finds the view that holds this category. The next line reads Rows[0], so
                    // dic_resinfo must have a row for the id, otherwise an
                    // IndexOutOfRangeException is thrown.
                    sql = "select viewsource from dic_resinfo where RESID='" + SqlEscape(childResID) + "'";//查找资源类型对应的表名
                    DataTable dt = _dbAgent.ExeQuery(sql);
                    // Counts the rows whose parentfield column equals the server id. For example,
                    // three matching rows turn label L into "L[3]".
                    sql = "select count(ID) from " + dt.Rows[0]["viewsource"].ToString() + " where " + ResRel.Rows[i]["parentfield"].ToString() + "='" + SqlEscape(parentObjID) + "'";//查询含有子对象的父结点的数量
                    dt = _dbAgent.ExeQuery(sql);
                    childNode = new TreeNode(text + "[" + dt.Rows[0][0].ToString() + "]");
                    // Each category node gets the Root of its own resource type's meta tree, while
                    // it keeps the server's id.
                    cMetaTree = ClsFunctionModel.BuildMetaTree(childResID, ref errDescription);
                    obj_node = new S_ObjNode();
                    obj_node.obj_id = parentObjID;
                    obj_node.text = text;
                    obj_node._treeNode = cMetaTree.Root;
                    childNode.Tag = obj_node;
                    childNode.ImageIndex = getNodeType(childResID);
                    childNode.SelectedImageIndex = childNode.ImageIndex;  

                    tn.Nodes.Add(childNode);

                }
                
                // With no relation rows the node stays childless, so the next call passes the
                // check at the top again and queries again.
                if (ResRel.Rows.Count == 0)
                {
                    tn.Nodes.Clear();
                }


            }
           
        }

        /// <summary>
        /// 递归绑定所有子节点
        /// </summary>
        /// <param name="TN">当前的节点</param>
        /// <param name="DT">载入数据表</param>
        public void BuildTree(TreeNode TN, DataTable DT)
        {
            // Tags here are strings. The first six characters of the parent's Tag are compared
            // with PARENTRESID, and a Tag shorter than six characters throws.
            string nn = TN.Tag.ToString().Substring(0,6);
            TreeNode childNode;
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                if (DT.Rows[i]["PARENTRESID"].ToString() == nn)
                {
                    string text = DT.Rows[i]["NODELABEL"].ToString();
                    string childResID = DT.Rows[i]["NODERESID"].ToString();
                    childNode = new TreeNode(text);

                    // The child's Tag is its resid, then "#", then the parent's whole Tag. For
                    // example, parent Tag "P" and child "C" give "C#P", so each Tag records its
                    // full chain of ancestors.
                    childNode.Tag = childResID + "#" + TN.Tag.ToString();
                    childNode.ImageIndex = getNodeType(childResID);
                    childNode.SelectedImageIndex = childNode.ImageIndex;
                    
                    TN.Nodes.Add(childNode);
                    // Recurses for each matching row. A chain of relation rows that loops back to
                    // an earlier parent would never end.
                    BuildTree(childNode, DT);
                }
            }
        }
        /// <summary>
        /// 查找所有对象
        /// </summary>
        /// <param name="resid">资源TypeID</param>
        private DataTable SqlFindObjs(string resid)
        {
            // Three dictionary lookups, each its own query, give the key column, the display
            // column and the table.
            string keyValueName = getKeyValueName(resid);//索引字段
            string viewFieldName = getViewFieldName(resid);//显示字段
            string tableName = getTableNameByResid(resid);//表名
            if (tableName == "")
                return null;
            // Column names come from the dictionary and are inserted unquoted. Only the table name
            // goes through the {0} placeholder.
            string sql = string.Format("select " + keyValueName + "," + viewFieldName + " from {0}", tableName);
            DataTable dt = _dbAgent.ExeQuery(sql);
            return dt;
        }

        
        /// <summary>
        /// 通过父对象ID查找子对象
        /// </summary>
        /// <param name="childResId">子对象资源类型ID</param>
        /// <param name="parentObjID">父对象ID</param>
        private DataTable SqlFindObjs(string childResId, string parentObjID)
        {
            // Each lookup that returns an empty string stops the method with null before any
            // object query runs.
            string childTableName = getTableNameByResid(childResId);//首先得到查找的表
            if (childTableName == "")
                return null;
            string parentIDName = getParentIDName(childResId);//查找表中的外键
            if (parentIDName == "")
                return null;
            string viewFieldName = getViewFieldName(childResId);//要查找的字段
            if (viewFieldName == "")
                return null;
            string keyValue = getKeyValueName(childResId);//要查询出对象的ID
            if (keyValue == "")
                return null;
            // Selects the display column first and then the key column, filtered by the parent's
            // foreign key.
            string sql = "select " + viewFieldName + "," + keyValue + " from " + childTableName + " where " + parentIDName + " ='" + SqlEscape(parentObjID) + "'";//通过父ID查找子对象
            DataTable dt = _dbAgent.ExeQuery(sql);
            return dt;
        }

        /// <summary>
        /// 通过ID查找一个对象
        /// </summary>
        /// <param name="resid">资源TypeID</param>
        /// <param name="obj_id">对象id</param>
        private DataTable SqlFindObject(string resid, string obj_id)
        {
            string keyValueName = getKeyValueName(resid);//索引字段
            string tableName = getTableNameByResid(resid);//表名
            // conditionstr is taken from dic_resinfo and appended verbatim after "and".
            string condition = getConditionByResid(resid);//条件
            if (tableName == "")
                return null;
            string sql = "";
            if (condition == "")
            {
                // Example: table T, key K and id X give "select * from T where K='X'".
                sql = string.Format("select * from {0} where {1}='{2}'", tableName, keyValueName, SqlEscape(obj_id));
            }
            else
            {
                sql = string.Format("select * from {0} where {1}='{2}' and {3}", tableName, keyValueName, SqlEscape(obj_id), condition);
            }
            DataTable dt = _dbAgent.ExeQuery(sql);
            return dt;
        }

        /// <summary>
        /// 查找所有对象
        /// </summary>  
        /// <param name="parentid">父对象ID</param>
        /// <param name="parentidName">父对象的外键</param>
        /// <param name="childResTableName">子对象资源表名</param>
        /// <param name="childResId">子对象资源类型</param>
        /// <returns>所有对象的Datatable</returns>

        private DataTable SqlFindObjsByParentid(string parentid, string parentidName, string childResTableName ,string childResId)
        {
            // Any empty table name, key name or parent id returns null without querying.
            if (parentidName == "" || childResTableName == "" || parentid == "")
                 return null;
             string sql = string.Format("select * from {0} where {1}='{2}'",childResTableName,parentidName,SqlEscape(parentid));
             DataTable dt = _dbAgent.ExeQuery(sql);
            return dt;
        }

        /// <summary>
        /// 得到子资源ID
        /// </summary>
        /// <param name="parentresid">父资源ID</param>
        private string[] getChildResid(string parentresid)
        {
            // Reads relations of the tree 'res_tree'. BindChildNode, Del_Server and RefreshList
            // read '01_res_tree' instead.
            string sql = "select noderesid from dic_resrelation where treeid = 'res_tree' and PARENTRESID = '" + SqlEscape(parentresid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            // The array has one slot per relation row, so no rows gives an empty array.
            string[] resids = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                resids[i] = dt.Rows[i]["noderesid"].ToString();
            }
            return resids;
        }

        /// <summary>
        /// 得到父资源ID
        /// </summary>
        /// <param name="childresid">资源ID</param>
        private string getParentResid(string childresid)
        {
            // Only the first matching row is used; no row gives "".
            string resid = "";
            string sql = "select parentresid from dic_resrelation where treeid = 'res_tree' and noderesid = '" + SqlEscape(childresid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow vRow = dt.Rows[0];
                resid = vRow[0].ToString();
            }
            else
                resid = "";
            return resid;
        }
        /// <summary>
        /// 查询外键
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        /// <returns>返回外键</returns>
        private string getParentIDName(string resid)
        {
            // Returns parentfield, the child table's column that holds the parent id. Only the
            // first row is used, and no row gives "".
            string parentidName = "";
            string sql = "select parentfield from dic_resrelation where treeid = 'res_tree' and noderesid = '" + SqlEscape(resid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow vRow = dt.Rows[0];
                parentidName = vRow[0].ToString();
            }
            else
                parentidName = "";

            return parentidName;
        }

        /// <summary>
        /// 通过IDResType获取TableName
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        /// <returns>表名</returns>
        private string getTableNameByResid(string resid)
        {
            // Returns viewsource, which serves as the table or view name. No row gives "", which
            // the SqlFind* helpers treat as not found.
            string sql = string.Format("select viewsource from dic_resinfo where resid = '{0}'", SqlEscape(resid));
            DataTable dt = _dbAgent.ExeQuery(sql);
            string tablename = "";
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                tablename = row[0].ToString();
            }
                
            else
                tablename = "";
            return tablename;
        }

        /// <summary>
        /// 通过IDResType获取Condition
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        private string getConditionByResid(string resid)
        {
            // No else branch is needed, because condition already starts as "".
            string condition = "";
            string sql = "select conditionstr from dic_resinfo where resid = '" + SqlEscape(resid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                condition = row[0].ToString();
            }
            return condition;
        }
        /// <summary>
        /// 通过IDResType获取ViewInfo的值
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        /// <returns>Viewinfo的值</returns>
        private string getViewInfoName(string resid)
        {
            // First viewinfo value for the resid, or "" when there is none.
            string viewInfo = "";
            string sql = "select viewinfo from dic_resinfo where resid = '" + SqlEscape(resid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow viewInfoRow = dt.Rows[0];
                viewInfo = viewInfoRow[0].ToString();
            }
            else
                viewInfo = "";
            return viewInfo;

        }
        /// <summary>
        /// 通过IDResType获取对象的Viewfield值
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        /// <returns>对象的Viewfield值</returns>
        private string getViewFieldName(string resid)
        {
            // First viewfield value, the column that is shown, or "" when there is none.
            string viewFieldName = "";
            string sql = "select viewfield from dic_resinfo where resid = '" + SqlEscape(resid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            if (dt.Rows.Count > 0)
            {
                DataRow vRow = dt.Rows[0];
                viewFieldName = vRow[0].ToString();
            }
            else
                viewFieldName = "";
            return viewFieldName;
        }
        /// <summary>
        /// 通过资源类型ID得到KeyValue
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        /// <returns>KeyValue</returns>
        private string getKeyValueName(string resid)
        {

            // The key column is read from PERFKEYFIELD in dic_resinfo.
            string sql = "select PERFKEYFIELD from dic_resinfo where resid = '" + SqlEscape(resid) + "'";
            DataTable dt = _dbAgent.ExeQuery(sql);
            string keyValueName;
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                keyValueName = row[0].ToString();
            }
            else
            {
                keyValueName = "";
            }
            return keyValueName;
        }
        /// <summary>
        /// 通过资源类型ID得到要显示的treeNode类型
        /// </summary>
        /// <param name="resid">资源类型ID</param>
        /// <returns>返回一个int型造数组序号</returns>
        private int getNodeType(string resid)
        {

            // Maps a resource type id to an index into imageList2, which holds eleven images at
            // indices 0 to 10. Any unlisted id gets 5, the same as "01020207". Index 0 is used by
            // the root and the server nodes.
            switch (resid)
            {
                case "01020203":
                    return 1;
                    
                case "01020202":
                    return 4;
                case "01020204":
                    return 3;
                case "01020205":
                    return 2;
                case "01020207":
                    return 5;
                case "01020208":
                    return 6;
                case "01020209":
                    return 7;
                case "01020210":
                    return 8;
                case "01020505":
                    return 10;
                case "01020502":
                    return 9;
                default:
                    return  5;

            }
            
        }


        private void RefreshAll()
        {
            // Rebuilds only a tree whose first node has an empty-string Tag, which is the root
            // made by initTreeView.
            this.Cursor = Cursors.WaitCursor;
            listView1.Items.Clear();
            if (treeView1.Nodes.Count > 0 && treeView1.Nodes[0].Tag.ToString() == "")
            {
                // Clearing drops every category node that was bound. They are queried again when
                // next needed.
                treeView1.Nodes.Clear();
                initTreeView();
                // Selecting the new root raises AfterSelect, and that handler's RefreshList
                // refills the list cleared above.
                treeView1.SelectedNode = treeView1.Nodes[0];//设置当前节点为root节点；
                treeView1.Nodes[0].Checked = true;
                // Empties all three panels, so none keeps details of a node from the old tree.
                ClsCommonFun.ClearSubControls(plPerf);
                ClsCommonFun.ClearSubControls(plProperty);
                ClsCommonFun.ClearSubControls(plAlarm);
            }
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// 新增服务器
        /// </summary>
        private void Add_Server()
        {
            // Calls component 1 with function code 2 and a RESID parameter. A non-empty out string
            // is shown as a message. Otherwise a returned Form is shown modally, and on OK
            // component 2 is called with function code 5. This method does not rebuild the tree.
            if (LorviRo.ClsGeneralInterface.GlobalComponentArray != null)
            {
                string f;
                object ff;
                string pars = "";
                pars = string.Format("RESID={0}", "01020201");
                LorviRo.ClsGeneralInterface.GlobalComponentArray[1].FunGeneralInterface("", 2, pars, out ff, out f);
                if (f != "")
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show(f, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (ff != null)
                {
                    if (ff as Form != null)
                    {
                        if (((Form)ff).ShowDialog() == DialogResult.OK)
                        {
                            LorviRo.ClsGeneralInterface.GlobalComponentArray[2].FunGeneralInterface("", 5, "", out ff, out f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除服务器Del_Server
        /// </summary>
        private void Del_Server(S_ObjNode obj)
        {
            try
            {
                // Escaped once here and reused in every delete statement below.
                string objId = SqlEscape(obj.obj_id);
                // Lookups read through DBAgent, while all deletes go through Pub._DBAgent inside
                // one transaction.
                IDBAgent dbObj = DBAgent;
                string strsql = "select NODERESID,PARENTFIELD from dic_resrelation where PARENTRESID='01020201' and TREEID='01_res_tree'";
                System.Data.DataTable dt = dbObj.ExeQuery(strsql);
                // From here on, any exception in a lookup or a delete reaches the catch, which
                // rolls back every delete made so far.
                Pub._DBAgent.BeginTransaction();
                foreach (System.Data.DataRow vRow in dt.Rows)
                {
                    strsql = "select deletesource from dic_resinfo where resid='" + SqlEscape(vRow["NODERESID"].ToString()) + "'";
                    DataTable Dtbn = dbObj.ExeQuery(strsql);
                    // Deletes the server's rows from each category's deletesource table, which is
                    // also assumed to have a row.
                    strsql = "delete from " + Dtbn.Rows[0][0].ToString() + " where " + vRow["PARENTFIELD"].ToString() + "='" + objId + "'";
                    Pub._DBAgent.ExeNonQuery(strsql);
                    // Port rows have more dependants. IP mappings are matched by element id, and
                    // subnet mappings and link ends by port ids that begin with the server id and '$'.
                    if (Dtbn.Rows[0][0].ToString() == "conf_ne_port")
                    {
                        strsql = "delete from conf_ne_ip2port where element_id='" + objId + "'";
                        Pub._DBAgent.ExeNonQuery(strsql);
                        strsql = "delete from conf_network_subnet2port where port_id like '" + objId + "$%'";
                        Pub._DBAgent.ExeNonQuery(strsql);
                        strsql = "delete from conf_network_link where link_a_end like '" + objId + "$%' or link_a_end='"+objId+"' or link_z_end like '"+ objId+"$%' or link_z_end='"+objId+"%'";
                        Pub._DBAgent.ExeNonQuery(strsql);
                    }
                    Dtbn.Dispose();
                }
                // Removes the id from both server tables, since the id's resource type is not
                // checked here.
                strsql = "delete from conf_pc_server where ID='" + objId + "'";
                Pub._DBAgent.ExeNonQuery(strsql);
                strsql = "delete from conf_unix_server where ID='" + objId + "'";
                Pub._DBAgent.ExeNonQuery(strsql);
                // Commits only after every category table and both server tables have been
                // processed.
                Pub._DBAgent.CommitTransaction();

                ObvarelCommonSupport.ObvarelMessageBox.Show(obj.text + "删除成功！", "信息提示", MessageBoxButtons.OK);
            }
            catch
            {
                // Rolls back and reports failure. The exception is not rethrown.
                Pub._DBAgent.RollBackTransaction();

                ObvarelCommonSupport.ObvarelMessageBox.Show(obj.text + "删除失败！", "信息提示", MessageBoxButtons.OK);
            }
            // Runs after success and after failure, so the tree and list always show the database
            // as it is after the attempt.
            RefreshAll();
            RefreshList(treeView1.Nodes[0]);
        }

        private void RefreshList(TreeNode tn)
        {
            // Picks one of three layouts from the node's position. The root with text "服务器" lists
            // servers, a child of a node with that text lists categories, and any deeper node
            // lists object rows.
            listView1.Items.Clear();
            try
            {
                if (tn != null)
                {
                    // Columns are rebuilt on every call, because each layout uses a different set.
                    listView1.Columns.Clear();
                    if (tn.Text == "服务器" && tn.Parent == null)
                    {
                        ClsCommonFun.ClearSubControls(plPerf);
                        ClsCommonFun.ClearSubControls(plProperty);
                        ClsCommonFun.ClearSubControls(plAlarm);
                        barBtnDel.Enabled = true;
                        ColumnHeader ch = new ColumnHeader();
                        ColumnHeader ch2 = new ColumnHeader();
                        ch.Text = "资源名称";
                        ch.Width = 200;
                        ch2.Text = "资源类型";
                        ch2.Width = 100;
                        listView1.Columns.Add(ch);
                        listView1.Columns.Add(ch2);
                        // The root already has server children, so this returns at once. The loop
                        // below pairs ServerTable row i with tn.Nodes[i], so both must have the
                        // same count and order.
                        BindChildNode(tn);
                        for (int i = 0; i < ServerTable.Rows.Count; i++)
                        {
                            string text = ServerTable.Rows[i]["USER_LABEL"].ToString() + "(" + ServerTable.Rows[i]["IP"].ToString() + ")";
                            string obj_id = ServerTable.Rows[i]["ID"].ToString();
                            S_ObjNode obj_node = (S_ObjNode)tn.Nodes[i].Tag;
                            ListViewItem newLvItem = new ListViewItem(text);
                            // The second column shows the resource type's label from the shared
                            // meta tree root.
                            newLvItem.SubItems.Add(obj_node._treeNode.NodeLabel);

                            newLvItem.Tag = obj_node;
                            newLvItem.ImageIndex = 0;
                            newLvItem.StateImageIndex = newLvItem.ImageIndex;

                            listView1.Items.Add(newLvItem);
                        }
                    }
                    else
                    {
                        if (tn.Parent.Text == "服务器")
                        {
                            ColumnHeader ch = new ColumnHeader();
                            ColumnHeader ch2 = new ColumnHeader();
                            ch.Text = "资源名称";
                            ch.Width = 200;
                            ch2.Text = "说明";
                            ch2.Width = 100;
                            listView1.Columns.Add(ch);
                            listView1.Columns.Add(ch2);
                            // Binds the categories if that hasn't happened yet. ResRel then holds
                            // the constant relation query's rows, whichever node filled it.
                            BindChildNode(tn);
                            // Tracks the position in tn.Nodes and advances only on rows that are
                            // not skipped.
                            int count = 0;
                            
                            for (int i = 0; i < ResRel.Rows.Count; i++)
                            {
                                string text = ResRel.Rows[i]["nodelabel"].ToString();
                                string childResID = ResRel.Rows[i]["noderesid"].ToString();
                                if (childResID == "01020502")
                                {
                                    continue;
                                }
                                // Each list item reuses the tree child's tag, so
                                // listView1_DoubleClick can match the item back to that node.
                                S_ObjNode obj_node = (S_ObjNode)tn.Nodes[count].Tag;
                                ListViewItem newLvItem = new ListViewItem(text);
                                newLvItem.SubItems.Add(obj_node._treeNode.Remark);
                                newLvItem.Tag = obj_node;
                                newLvItem.ImageIndex = getNodeType(childResID);
                                newLvItem.StateImageIndex = newLvItem.ImageIndex;
                                count++;
                                listView1.Items.Add(newLvItem);
                            }
                            // Once the categories are listed, the panels show the server itself.
                            // Each Show method clears its panel and refills it only while its
                            // toggle is down.
                            if (tn != null)
                            {
                                S_ObjNode obj_node = (S_ObjNode)tn.Tag;
                                ShowConfig(obj_node);
                                ShowPerf(obj_node);
                                ShowAlarm(obj_node);
                            }

                        }
                        else
                        {
                            ClsCommonFun.ClearSubControls(plPerf);
                            ClsCommonFun.ClearSubControls(plProperty);
                            ClsCommonFun.ClearSubControls(plAlarm);
                            // The server node's display text, label and IP. Its SERVER_ID and
                            // ELEMENT_ID columns show this text instead of the raw id.
                            string ServerName = tn.Parent.Text;
                            IDBAgent dbObj = DBAgent;
                            S_ObjNode node = (S_ObjNode)tn.Tag;
                            S_ObjNode parentnode = (S_ObjNode)tn.Parent.Tag;
                            // Field definitions for this category, ordered by SERIAL. Each row
                            // gives ENFIELD, CHFIELD, ISVISIBLE, TABLENAME and GETRULE.
                            string strsql = "select * from dic_resdictionary where RESID='" + SqlEscape(node._treeNode.NodeResId) + "' order by SERIAL ASC";
                            System.Data.DataTable dtdir = dbObj.ExeQuery(strsql);
                            // The relation row supplies PARENTFIELD, the column that links each
                            // object to its server.
                            strsql = "select * from dic_resrelation where NODERESID='" + SqlEscape(node._treeNode.NodeResId) + "' and TREEID='01_res_tree'";
                            System.Data.DataTable dtrel = dbObj.ExeQuery(strsql);
                            ColumnHeader chname = new ColumnHeader();
                            chname.Text = "名称";
                            chname.Width = 240;
                            listView1.Columns.Add(chname);
                            // Column 0 holds the item text and is hidden with width 0. The visible
                            // columns are the subitems added below.
                            listView1.Columns[0].Width = 0;
                            for (int i = 0; i < dtdir.Rows.Count; i++)
                            {
                                if (dtdir.Rows[i]["ISVISIBLE"].ToString().Trim() == "Y")
                                {
                                    // All dictionary rows share the RESID that filtered them. For
                                    // "01020505", the vendor and user_label headers are left out,
                                    // just as the data loop leaves out those values.
                                    if (!(dtdir.Rows[i]["ENFIELD"].ToString() == "vendor" && dtdir.Rows[0]["RESID"].ToString() == "01020505"))
                                    {
                                        if (!(dtdir.Rows[i]["ENFIELD"].ToString() == "user_label" && dtdir.Rows[0]["RESID"].ToString() == "01020505"))
                                        {
                                            ColumnHeader ch = new ColumnHeader();
                                            ch.Text = dtdir.Rows[i]["CHFIELD"].ToString();
                                            ch.Width = 80;
                                            ch.Width = 100;
                                            listView1.Columns.Add(ch);
                                        }
                                    }

                                }
                            }
                            // Selects the fields in dictionary order, so data column j lines up
                            // with dictionary row j. Example: fields id, user_label and ip give
                            // "select id,user_label,ip from T where F='S1'".
                            strsql = "select ";
                            for (int i = 0; i < dtdir.Rows.Count; i++)
                            {
                                strsql += dtdir.Rows[i]["ENFIELD"].ToString();
                                if (i < dtdir.Rows.Count - 1)
                                {
                                    strsql += ",";
                                }

                            }
                            // Assumes at least one dictionary row and one relation row. Otherwise
                            // Rows[0] throws, and the catch below ends the refresh.
                            strsql += " from " + dtdir.Rows[0]["TABLENAME"].ToString() + " where " + dtrel.Rows[0]["PARENTFIELD"].ToString() + "='" + SqlEscape(parentnode.obj_id) + "'";
                            System.Data.DataTable dtdata = dbObj.ExeQuery(strsql);
                            for (int i = 0; i < dtdata.Rows.Count; i++)
                            {
                                ListViewItem lvi = new ListViewItem();

                                // Item text is USER_LABEL when it is non-blank, then NAME when it
                                // is non-empty, else "".
                                if (dtdata.Columns.Contains("USER_LABEL") && (dtdata.Rows[i]["USER_LABEL"].ToString().Trim() != ""))
                                {
                                    lvi.Text = dtdata.Rows[i]["USER_LABEL"].ToString();
                                }
                                else if (dtdata.Columns.Contains("NAME") && (dtdata.Rows[i]["NAME"].ToString() != ""))
                                {
                                    lvi.Text = dtdata.Rows[i]["NAME"].ToString();
                                }
                                else {
                                    lvi.Text = "";
                                }
                                S_ObjNode cur_node = new S_ObjNode();
                                // Requires an ID column among the dictionary fields. obj_id is
                                // what later lookups and alarm filters use.
                                cur_node.obj_id = dtdata.Rows[i]["ID"].ToString();
                                cur_node.text = dtdata.Rows[i][0].ToString();
                                cMetaTree = ClsFunctionModel.BuildMetaTree(dtdir.Rows[0]["RESID"].ToString(), ref errDescription);
                                cur_node._treeNode = cMetaTree.Root;
                                lvi.Tag = cur_node;
                                lvi.ImageIndex = getNodeType(dtdir.Rows[0]["RESID"].ToString());
                                for (int j = 0; j < dtdata.Columns.Count; j++)
                                {
                                    // Visibility is checked per field, in the same order as the
                                    // header loop, so subitems line up with the headers.
                                    if (dtdir.Rows[j]["ISVISIBLE"].ToString().Trim() == "Y")
                                    {

                                        if (dtdata.Columns[j].Caption == "ALARM_STATUS")
                                        {
                                            // Only the value "1" shows as 告警. Any other value,
                                            // including empty, shows 无告警.
                                            if (dtdata.Rows[i]["ALARM_STATUS"].ToString() == "1")
                                            {
                                                lvi.SubItems.Add("告警");
                                            }
                                            else
                                            {
                                                lvi.SubItems.Add("无告警");
                                            }
                                        }
                                        else if (dtdata.Columns[j].Caption == "VENDOR")
                                        {
                                            // For "01020505" no subitem is added, matching the
                                            // vendor header left out above.
                                            if (node._treeNode.NodeResId != "01020505")
                                            {
                                                string temp = dtdata.Rows[i]["VENDOR"].ToString().Trim();
                                                // A numeric vendor with a GETRULE runs that rule's
                                                // SQL as stored and takes NAME from the row whose
                                                // code equals the vendor. No matching row makes [0]
                                                // throw, and the catch below stops the refresh.
                                                if (IsInt(temp) && dtdir.Rows[j]["GETRULE"].ToString().Trim() != "")
                                                {
                                                    strsql = dtdir.Rows[j]["GETRULE"].ToString();
                                                    System.Data.DataTable vendorDt = dbObj.ExeQuery(strsql);
                                                    lvi.SubItems.Add(vendorDt.Select("code = '" + SqlEscape(dtdata.Rows[i]["VENDOR"].ToString()) + "'")[0]["NAME"].ToString());
                                                }
                                                else
                                                {
                                                    lvi.SubItems.Add(dtdata.Rows[i]["VENDOR"].ToString().Trim());//有值,无规则
                                                }
                                            }
                                        }
                                        else if (dtdata.Columns[j].Caption == "SERVER_ID" || dtdata.Columns[j].Caption == "ELEMENT_ID")
                                        {
                                            lvi.SubItems.Add(ServerName);
                                        }
                                        else if (node._treeNode.NodeResId == "01020505" && dtdata.Columns[j].Caption == "USER_LABEL")
                                        {

                                        }
                                        else

                                            lvi.SubItems.Add(dtdata.Rows[i][j].ToString());
                                    }
                                }

                                listView1.Items.Add(lvi);
                            }
                            // Needs at least three columns. Fewer throw after the items are
                            // already added, leaving the list filled but these widths unchanged.
                            listView1.Columns[1].Width = 220;
                            listView1.Columns[2].Width = 220;
                        }
                    }
                }
            }
                
            catch (Exception err)
            {
                // Any failure only writes the message to the console, so the list may be partly
                // filled.
                System.Console.WriteLine(err.Message);
               
            }
        }

        /// <summary>
        /// 单击列表，显示选中对象的配置、性能和告警信息
        /// </summary> 
        private void listView1_Click(object sender, EventArgs e)
        {
            // Does nothing until at least one selection change has happened.
            if (_listViewSelectionChanged)
            {
              
                if (listView1.SelectedItems.Count != 0)
                {
                    this.barBtnDel.Enabled = true;
                    S_ObjNode[] obj_nodes = new S_ObjNode[listView1.SelectedItems.Count];
                    for (int j = 0; j < listView1.SelectedItems.Count; j++)
                    {
                        obj_nodes[j] = (S_ObjNode)listView1.SelectedItems[j].Tag;
                        // Stops without updating any panel when a selected item is a category row.
                        // Such a row's text equals its meta node's label, and that node's parent
                        // type is the server type.
                        if (obj_nodes[j]._treeNode.ParentResId == "01020201" && listView1.SelectedItems[j].Text == obj_nodes[j]._treeNode.NodeLabel)
                            return;

                    }
                    // Configuration shows only the first selected object, while performance and
                    // alarms take the whole selection.
                    ShowConfig(obj_nodes[0]);
                    ShowPerf(obj_nodes);
                    ShowAlarm(obj_nodes);
                }
            }
        }
        /// <summary>
        /// 显示性能数据
        /// </summary>
        /// <param name="obj_node">要显示的对象</param>
        private void ShowPerf(S_ObjNode obj_node)
        {
            ClsCommonFun.ClearSubControls(plPerf);
           
            // Clearing first means the panel stays empty while the toggle is up.
            if (barBtnPerf.Down)
            {
                ClsCommonFun.ClearSubControls(plPerf);
                object f;
                // Example: resid R and id X give "RESID=R$$obj:X".
                string pars = string.Format("RESID={0}$$obj:{1}", obj_node._treeNode.NodeResId, obj_node.obj_id);
                // Function code 16 on component 1. The out string reuses pars, so pars no longer
                // holds the parameters after this call.
                ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[1].FunGeneralInterface("", 16, pars, out f,out pars);
                perfRealTimeWatch ff=f as perfRealTimeWatch;
                // Any result other than a perfRealTimeWatch leaves the panel empty.
                if(ff==null)
                    return;

                plPerf.Controls.Add(ff.perfpanel);
               
            }
        }

        /// <summary>
        /// 显示性能数据
        /// </summary>
        /// <param name="nodes">选中的对象</param>
        private void ShowPerf(S_ObjNode[] nodes)
        {
            ClsCommonFun.ClearSubControls(plPerf);
            
            
            // Callers pass at least one node, which the trailing-comma trims below rely on.
            if (barBtnPerf.Down)
            {
                System.Collections.ArrayList ary = new System.Collections.ArrayList();

                //类型不相同的，不进行比较
                if (!IfAllSameType(nodes))
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show("类型不同的对象无法比较！ ", "资源浏览器", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.listView1.Focus();
                    return;
                }
                else
                {
                    // Five or fewer objects are all sent. More than five shows an error and sends
                    // nothing, so the list is never cut short.
                    int maxnodess = 5;
                    if (nodes.Length <= maxnodess)
                        maxnodess = nodes.Length;
                    else
                    {
                        ObvarelCommonSupport.ObvarelMessageBox.Show("请最多选择五个相同对象显示性能数据！", "资源浏览器", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.listView1.Focus();
                        return;
                    }
                    string pars = string.Format("RESID={0}$$", nodes[0]._treeNode.NodeResId);
                    string rs = "";
                    // Example: ids A and B with texts a and b give
                    // "RESID=R$$obj:A,obj:B$$a,b$$res" after the trailing commas are removed.
                    for (int i = 0; i < maxnodess; i++)
                    {
                        pars = pars + "obj:" + nodes[i].obj_id + ",";
                        rs = rs + nodes[i].text + ",";
                    }
                    pars = pars.Substring(0, pars.Length - 1);
                    rs = rs.Substring(0, rs.Length - 1);
                    pars = pars + "$$" + rs + "$$res";

                    object f;
                    // Unlike the single-object overload, this uses component 4. The result is cast
                    // straight to Panel, so any other type throws InvalidCastException.
                    ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[4].FunGeneralInterface("", 16, pars, out f, out pars);
                    Panel p = (Panel)f;
                    plPerf.Controls.Add(p);
                    
                }
            }
        }

        /// <summary>
        /// 显示配置信息
        /// </summary>
        /// <param name="obj_node">对象</param>
        private void ShowConfig(S_ObjNode obj_node)
        {
            ClsCommonFun.ClearSubControls(plProperty);
            // The panel was just cleared, so while the configuration toggle is up nothing further
            // happens.
            if (barBtnConf.Down)
            {
               

                // Example: resid R and id X give "RESID=R$$TOP=200$$LEFT=300$$id:X". Function code
                // 3 returns the editing form.
                string pars = string.Format("RESID={0}$$TOP=200$$LEFT=300$$id:{1}", obj_node._treeNode.NodeResId, obj_node.obj_id);
                object f;
                string f1;
                ClsGeneralInterfaceResMng.FunGeneralInterface("", 3, pars, out f, out f1);
                FrmGeneralModify frm = (FrmGeneralModify)f;
                // Each call subscribes this form to a new editor instance, so edits saved in the
                // panel lead to FrmGM_ResModifyEvent.
                frm.ResModifyEvent += new ResModifyEventHandler(FrmGM_ResModifyEvent);
                // Only the form's BGPanel is shown, inside plProperty. The form itself is never
                // displayed and is disposed next.
                plProperty.Controls.Add(frm.BGPanel);
                frm.Dispose();

            }
        }

        private void FrmGM_ResModifyEvent(object sender, ResModifyEventArgs e)
        {
            // Reloads ServerTable first, whichever node is selected.
            ListViewItem lvi = new ListViewItem();
            string ss = "SELECT resid,ID,USER_LABEL,IP FROM view_conf_server";
            ServerTable = _dbAgent.ExeQuery(ss);
            // Depth 2 means a category node (root 0, server 1). Only then is the first selected
            // list item refreshed in place from the database.
            if (treeView1.SelectedNode.Level == 2)
            {

                lvi = this.listView1.SelectedItems[0];
                S_ObjNode curnode = (S_ObjNode)treeView1.SelectedNode.Tag;
                S_ObjNode parentnode = (S_ObjNode)treeView1.SelectedNode.Parent.Tag;
                string strsql = "select * from dic_resdictionary where RESID='" + SqlEscape(curnode._treeNode.NodeResId) + "' order by SERIAL ASC";
                System.Data.DataTable dtdir = DBAgent.ExeQuery(strsql);
                strsql = "select * from dic_resrelation where NODERESID='" + SqlEscape(curnode._treeNode.NodeResId) + "' and TREEID='01_res_tree'";
                System.Data.DataTable dtrel = DBAgent.ExeQuery(strsql);
                strsql = "select ";
                for (int i = 0; i < dtdir.Rows.Count; i++)
                {
                    strsql += dtdir.Rows[i]["ENFIELD"].ToString();
                    if (i < dtdir.Rows.Count - 1)
                    {
                        strsql += ",";
                    }

                }
                // Same select list as RefreshList's category branch, narrowed by the edited item's
                // id. Rows[0] below requires that row to still exist.
                strsql += " from " + dtdir.Rows[0]["TABLENAME"].ToString() + " where " + dtrel.Rows[0]["PARENTFIELD"].ToString() + "='" + SqlEscape(parentnode.obj_id) + "' and id ='" + SqlEscape(((S_ObjNode)lvi.Tag).obj_id.ToString()) + "'";
                System.Data.DataTable dtdata = DBAgent.ExeQuery(strsql);

                if (dtdata.Columns.Contains("USER_LABEL") && dtdata.Rows[0]["USER_LABEL"].ToString().Trim() != "")
                {
                    lvi.Text = dtdata.Rows[0]["USER_LABEL"].ToString();
                }
                else if (dtdata.Columns.Contains("NAME") && dtdata.Rows[0]["NAME"].ToString() != "")
                {
                    lvi.Text = dtdata.Rows[0]["NAME"].ToString();
                }
                else {
                    lvi.Text = "";
                }

                // Maps data column j to SubItems[j - numdis]. It starts at -1 because SubItems[0]
                // is the item text, and each skipped column adds 1. Example: visible id, hidden
                // name and visible ip put id at SubItems[1] and ip at SubItems[2].
                int numdis = -1;

                for (int j = 0; j < dtdata.Columns.Count; j++)
                {
                    if (dtdir.Rows[j]["ISVISIBLE"].ToString().Trim() == "Y")
                    {
                        if (dtdata.Columns[j].Caption == "ALARM_STATUS")
                        {
                            if (dtdata.Rows[0]["ALARM_STATUS"].ToString() == "1")
                            {
                                lvi.SubItems[j - numdis].Text = "告警";
                            }
                            else
                            {
                                lvi.SubItems[j - numdis].Text = "无告警";
                            }

                        }
                        else if (dtdata.Columns[j].Caption == "VENDOR")
                        {
                            if (curnode._treeNode.NodeResId != "01020505")
                            {
                                string temp = dtdata.Rows[0]["VENDOR"].ToString().Trim();
                                if (IsInt(temp) && dtdir.Rows[j]["GETRULE"].ToString().Trim() != "")
                                {
                                    strsql = dtdir.Rows[j]["GETRULE"].ToString();
                                    // dtrel is reused to hold the GETRULE lookup result. The
                                    // relation row is no longer needed at this point.
                                    dtrel = DBAgent.ExeQuery(strsql);
                                    lvi.SubItems[j - numdis].Text = dtrel.Select("code = '" + SqlEscape(dtdata.Rows[0]["VENDOR"].ToString()) + "'")[0]["NAME"].ToString();
                                }
                                else
                                {
                                    lvi.SubItems[j - numdis].Text = dtdata.Rows[0]["VENDOR"].ToString().Trim();
                                }
                            }
                            else
                            {
                                // The vendor column is left out for this type, so later columns
                                // move one subitem to the left.
                                numdis++;
                            }
                        }
                        else if (dtdata.Columns[j].Caption == "SERVER_ID" ||
                                dtdata.Columns[j].Caption == "ELEMENT_ID")
                        {
                            lvi.SubItems[j - numdis].Text = treeView1.SelectedNode.Parent.Text;
                        }
                        else if (dtdata.Columns[j].Caption == "USER_LABEL" && curnode._treeNode.NodeResId == "01020505")
                        {
                            // The user_label column is skipped for this type, so numdis grows to
                            // match RefreshList's layout.
                            numdis++;
                        }
                        else
                            lvi.SubItems[j - numdis].Text = dtdata.Rows[0][j].ToString();
                    }
                    else
                    {
                        // Invisible fields never got a subitem, so they are counted off as well.
                        numdis++;
                    }
                }
            }
        }

        /// <summary>
        /// 显示告警信息
        /// </summary>
        /// <param name="obj_node">对象</param>
        private void ShowAlarm(S_ObjNode obj_node)
        {
            // Chooses one of three filters from the object's resource type. The result is handed
            // to the alarm component as text.
            ClsCommonFun.ClearSubControls(plAlarm);

            if (barBtnAlarm.Down)
            {
                string parms = "";

                if (obj_node._treeNode.NodeResId == "0102013011")//子网
                {
                    // Example: id N gives " network_id in ( 'N') and ne_id in (select ...)". The
                    // department restriction from GetResDeptVerify is inserted verbatim after
                    // "in".
                    parms = string.Format(" network_id in ( '{0}') and ne_id in  (select obj_id from view_global_obj where property in {1}   )",
                            SqlEscape(obj_node.obj_id),
                              ObvarelGeneralResMng.ClsGeneralInterface.GetResDeptVerify());
                }
                else if(ShareData.Instance.IsTopElement( obj_node._treeNode.NodeResId))//网元
                {
                    parms = string.Format("ne_id in ( '{0}')", SqlEscape(obj_node.obj_id));
                }
                else
                {
                    parms = string.Format("obj_id in ( '{0}')", SqlEscape(obj_node.obj_id));
                }

                object ff;
               string dd;
               // Function code 16 returns the alarm list control. Any other type leaves the panel
               // empty.
               ClsGeneralInterfaceAlarmMng.FunGeneralInterface("", 16, parms, out ff, out dd);
                XtraUserControl uc = ff as XtraUserControl;
                if(uc==null)
                    return;

                plAlarm.Controls.Add(uc);
                uc.Dock = DockStyle.Fill;
                   
              
            }
        }

        /// <summary>
        /// 显示告警信息
        /// </summary>
        /// <param name="nodes">对象数组</param>
        private void ShowAlarm(S_ObjNode[] nodes)
        {
            ClsCommonFun.ClearSubControls(plAlarm);

            if (barBtnAlarm.Down)
            {
                string rs = "";

                for (int j = 0; j < nodes.Length; j++)
                {
                    // Builds a quoted, escaped list. For example, ids A and B give "'A','B'," and
                    // the last comma is removed below.
                    rs = rs + "'" + SqlEscape(nodes[j].obj_id) + "',";
                }
                string parms="";
                // This overload picks the filter from the tree node's text and the first selected
                // item's type, not from each node's resid.
                if (treeView1.SelectedNode.Text == "子网")
                {
                    parms = string.Format(" network_id in ( {0}) and ne_id in  (select obj_id from view_global_obj where property in {1}  )",
                    rs.Substring(0, rs.Length - 1),
                    ObvarelGeneralResMng.ClsGeneralInterface.GetResDeptVerify());
                }
                else if (ShareData.Instance.IsTopElement(((SystemMngForm.S_ObjNode)(listView1.SelectedItems[0].Tag))._treeNode.NodeResId))            {
                    parms = string.Format("ne_id in ({0})", rs.Substring(0, rs.Length - 1));
                   
                }
                else
                {
                    parms = string.Format("obj_id in ({0})", rs.Substring(0, rs.Length - 1));
                }
               
               object f;
               string f1="";
               // One alarm query covers every selected object.
               ClsGeneralInterfaceAlarmMng.FunGeneralInterface("", 16, parms, out f, out f1);
                XtraUserControl alarmLst = f as XtraUserControl;
                if(alarmLst==null)
                    return;

                plAlarm.Controls.Add(alarmLst);
                alarmLst.Dock = DockStyle.Fill;
                
           }
        }

        /// <summary>
        /// 选择节点
        /// </summary>
        private void treeView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click selects the node under the pointer, so the left context menu acts
                // on that node.
                TreeNode newSelected = this.treeView1.GetNodeAt(e.X, e.Y);
                if (newSelected != null)
                {
                    this.treeView1.SelectedNode = newSelected;
                }
                if (this.treeView1.SelectedNode == null || this.treeView1.SelectedNode.Tag == null)
                {
                    barBtnref.Enabled = false;
                    barBtnLeftDel.Enabled = false;
                    barBtnLeftConf.Enabled = false;
                }
                else
                {
                    // Server nodes can be deleted or have their properties opened, but not
                    // refreshed from this menu.
                    barBtnref.Enabled = false;
                        barBtnLeftDel.Enabled = true;
                        barBtnLeftConf.Enabled = true;
                }
                // For the root the first test is true, so Parent, which is null there, is never
                // read. The root and nodes below server level get only the refresh item.
                if (treeView1.SelectedNode.Text == "服务器" || treeView1.SelectedNode.Parent.Text != "服务器")
                {
                    barBtnref.Enabled = true;
                    barBtnLeftDel.Enabled = false;
                    barBtnLeftConf.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 选择节点后，点下一步后选中为双击
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count != 0)
            {
                if (treeView1.SelectedNode == null)
                    return;
                // Same item as SelectedItems[0].
                S_ObjNode obj_node = (S_ObjNode)(listView1.Items[listView1.SelectedItems[0].Index].Tag);
                // A leaf tree node with a real object id opens the attribute dialog, and OK
                // reloads the list.
                if (treeView1.SelectedNode.Nodes.Count == 0 && obj_node.obj_id != "")
                {
                    FrmGREAtt frm = new FrmGREAtt(obj_node._treeNode.NodeResId, obj_node.obj_id, _dbAgent);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        if (treeView1.SelectedNode != null)
                        {
                            RefreshList(treeView1.SelectedNode);
                        }
                    }
                }
                // Then drills down: the tree child whose tag matches the item becomes the
                // selection, and AfterSelect lists its contents. List items at the root and server
                // levels carry copies of those children's tags, so a match is found there.
                for (int i = 0; i < treeView1.SelectedNode.Nodes.Count; i++)
                {
                    if (treeView1.SelectedNode.Nodes[i].Tag != null)
                    {
                        S_ObjNode nd = (S_ObjNode)treeView1.SelectedNode.Nodes[i].Tag;
                        if (nd.obj_id == obj_node.obj_id && nd._treeNode.Equals(obj_node._treeNode))
                        {
                            treeView1.SelectedNode = treeView1.SelectedNode.Nodes[i];
                            break;
                        }
                    }
                }
               
            }

        }

        /// <summary>
        /// 系统管理模块加载
        /// </summary>
        private void SystemMngForm_Load(object sender, EventArgs e)
        {
            // The host panels are docked into their dock panels before anything can fill them.
            plProperty.Dock = DockStyle.Fill;
            dcPnlPrope.Controls.Add(plProperty);
            plPerf.Dock = DockStyle.Fill;
            dcPnlPerf.Controls.Add(plPerf);
            plAlarm.Dock = DockStyle.Fill;
            dcPnlAlarm.Controls.Add(plAlarm);
            initTreeView();
            listView1.View = View.Details;
            // Selecting the root raises AfterSelect, which fills the server list for the first
            // time.
            treeView1.SelectedNode = treeView1.Nodes[0];
            // The handler is attached to an event of ClsCommonFun and is detached in Dispose.
            ClsCommonFun.ObjUserLabelChange += new ObjUserLabelChangeEventHandler(ClsCommonFun_ObjUserLabelChange);
        }

        void ClsCommonFun_ObjUserLabelChange(string resid, object keyValue, string userLabel)
        {
            // With the root selected, the first selected server item is renamed along with its
            // tree node. The node gets the bare label instead of "label(ip)".
            if (treeView1.SelectedNode.Text  == "服务器")
            {
                listView1.SelectedItems[0].Text = userLabel;
                //为了不重新定位数据，所以只修改对应显示的树节点，不需重新查找数据库
                for (int i = 0; i <= treeView1.SelectedNode.Nodes.Count - 1; i++)
                {
                    TreeNode node = treeView1.SelectedNode.Nodes[i];
                    if ((((S_ObjNode)node.Tag).obj_id) == (((S_ObjNode)listView1.SelectedItems[0].Tag).obj_id))
                        node.Text = userLabel;
                }
            }
            else if (treeView1.SelectedNode.Parent.Text == "服务器")
            {
                // With a server node selected, that node takes the new label.
                treeView1.SelectedNode.Text = userLabel;
            }
        }
        /// <summary>
        /// 选择节点
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // RefreshList has its own catch. This one writes anything that escapes it to the debug
            // output.
            try
            {
                RefreshList(treeView1.SelectedNode);
            }
            catch (Exception e1)
            {
                System.Diagnostics.Debug.WriteLine(e1.ToString());
            }
        }

        /// <summary>
        /// listView1 选中项改变事件
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Arms listView1_Click.
            _listViewSelectionChanged = true;
        }

        /// <summary>
        /// listView1 鼠标按下事件
        /// </summary>
        private void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click only sets which pmRight items are enabled; the menu itself is attached
            // in the designer.
            if (e.Button == MouseButtons.Right)
            {
                        ListViewItem newselect = this.listView1.GetItemAt(e.X, e.Y);
                        if (newselect != null)
                        {
                            barBtnRightDel.Enabled = true;
                            barBtnRightConf.Enabled = true;
                            barBtnRightRef.Enabled = false;
                            S_ObjNode newselected_node = (S_ObjNode)newselect.Tag;
                            // Delete is enabled only for rows whose resource type is "01020201"
                            // and whose object id is non-empty.
                            if (newselected_node._treeNode.NodeResId != "01020201" || newselected_node.obj_id == "")
                            {
                                barBtnRightDel.Enabled = false;
                            }
                            // These two column headers mean the list is showing a server's
                            // categories, which can't be deleted or edited.
                            if (newselect.ListView.Columns.Count == 2 && newselect.ListView.Columns[0].Text == "资源名称" && newselect.ListView.Columns[1].Text == "说明")
                            {
                                barBtnRightConf.Enabled = false;
                                barBtnRightDel.Enabled = false;
                            }
                            
                        }
                        else
                        {
                            // A right-click on empty space leaves only refresh enabled.
                            barBtnRightRef.Enabled = true;
                            barBtnRightDel.Enabled = false;
                            barBtnRightConf.Enabled = false;
                        }
            }
        }

        /// <summary>
        /// 回退
        /// </summary>
        private void barBtnBack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Parent != null)
            {
                // Moving up raises AfterSelect, which lists the parent's contents.
                treeView1.SelectedNode = treeView1.SelectedNode.Parent;
            }
        }

        /// <summary>
        /// 增加
        /// </summary>
        private void barBtnAdd_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Add_Server();
        }

        /// <summary>
        /// 删除服务器
        /// </summary>
        private void barBtndele_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                // Tied to the tree's context menu, whose delete item treeView1_MouseDown enables
                // only for server nodes. The Tag cast below needs an S_ObjNode.
                DialogResult ret = ObvarelCommonSupport.ObvarelMessageBox.Show("确认删除服务器『" + treeView1.SelectedNode.Text + "』的所有相关信息吗?", "提示信息",
              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (ret == DialogResult.Yes)
                {
                    S_ObjNode obj_node = (S_ObjNode)treeView1.SelectedNode.Tag;
                    Del_Server(obj_node);
                }
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        private void barBtnConfi_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (treeView1.SelectedNode == null)
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show("请选中一个对象！", "资源浏览器", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // The new struct is overwritten straight away by the tag's copy.
                S_ObjNode sObjNode = new S_ObjNode();
                sObjNode = (S_ObjNode)treeView1.SelectedNode.Tag;
                FrmGREAtt frm = new FrmGREAtt(sObjNode._treeNode.NodeResId, sObjNode.obj_id, _dbAgent);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        RefreshList(treeView1.SelectedNode);
                    }
                }

            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void barBtnDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            S_ObjNode obj_node = new S_ObjNode();
            DialogResult dr;
            S_ObjNode obj_n;
            // Which view has focus decides the source: the list when it has focus and a selection,
            // otherwise a focused tree node other than the root.
            if (listView1.SelectedItems.Count != 0 && listView1.Focused == true)
            {
                obj_node = (S_ObjNode)listView1.SelectedItems[0].Tag;
                // Only objects of type "01020201" are deleted here. Every other type gets the
                // warning.
                if (obj_node._treeNode.NodeResId == "01020201")
                {
                    dr = ObvarelCommonSupport.ObvarelMessageBox.Show("确认删除服务器『" + listView1.SelectedItems[0].Text + "』的所有相关信息吗?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        obj_n = (S_ObjNode)listView1.SelectedItems[0].Tag;
                        Del_Server(obj_n);
                    }
                }
                else
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show("请选择要删除的服务器或此项不是服务器,无法删除!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (treeView1.SelectedNode != null && treeView1.SelectedNode.Text.Trim() != "服务器" && treeView1.Focused == true)
            {
                obj_node = (S_ObjNode)treeView1.SelectedNode.Tag;
                if (obj_node._treeNode.NodeResId == "01020201")
                {
                    dr = ObvarelCommonSupport.ObvarelMessageBox.Show("确认删除服务器『" + treeView1.SelectedNode.Text + "』的所有相关信息吗?", "提示信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        obj_n = (S_ObjNode)treeView1.SelectedNode.Tag;
                        Del_Server(obj_n);
                    }
                }
                else
                {
                    ObvarelCommonSupport.ObvarelMessageBox.Show("请选择要删除的服务器或此项不是服务器,无法删除!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show("请选择要删除的服务器或此项不是服务器,无法删除!", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void barBtnRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Rebuilds the whole tree from the database, not just the list.
            RefreshAll();
        }

        /// <summary>
        /// 查询 
        /// </summary>
        private void barBtnFind_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Owned by this form and shown modeless, so both stay usable at once.
            AssetQueryForm frm = new AssetQueryForm();
            frm.Owner = this;
            frm.Show();
        }

        /// <summary>
        /// 性能
        /// </summary>
        private void barBtnPerf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The button uses Check style, so Down already shows the new state. Only panel
            // visibility changes; content comes with the next selection.
            if (barBtnPerf.Down)
            {
                this.dcPnlPerf.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
            else
            {
                this.dcPnlPerf.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        /// <summary>
        /// 告警
        /// </summary>
        private void barBtnAlarm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barBtnAlarm.Down)
            {
                this.dcPnlAlarm.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
            }
            else
            {
                this.dcPnlAlarm.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        /// <summary>
        /// 配置
        /// </summary>
        private void barBtnConf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barBtnConf.Down)
            {
                this.dcPnlPrope.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;

            }
            else
            {
                this.dcPnlPrope.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void barBtnExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Dispose(true) runs this class's override, which also detaches the label-change
            // handler.
            this.Visible = false;
            this.Dispose(true);
        }

        /// <summary>
        /// 右键刷新
        /// </summary>
        private void barBtnref_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RefreshAll();
        }

        /// <summary>
        /// 平铺显示
        /// </summary>
        private void barBtnFlat_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // LargeIcon and SmallIcon views take their images from imageList2, the same list the
            // tree uses.
            listView1.View = View.LargeIcon;
        }

        /// <summary>
        /// 图标显示
        /// </summary>
        private void barBtnIcon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            listView1.View = View.SmallIcon;
        }

        /// <summary>
        /// 详细信息
        /// </summary>
        private void barBtnInfo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            listView1.View = View.Details;
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void barBtnRightRef_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Reloads only the list for the current node, without rebuilding the tree.
            RefreshList(treeView1.SelectedNode);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void barBtnRightDel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // No type check is made here; listView1_MouseDown enables this item only for server
            // rows.
            if (listView1.SelectedItems.Count != 0)
            {
                DialogResult dr = ObvarelCommonSupport.ObvarelMessageBox.Show("确认删除服务器『" + listView1.SelectedItems[0].Text + "』的所有相关信息吗?", "提示信息",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    S_ObjNode obj_n = (S_ObjNode)listView1.SelectedItems[0].Tag;
                    Del_Server(obj_n);
                }
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        private void barBtnRightConf_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                ObvarelCommonSupport.ObvarelMessageBox.Show("请选中一个对象！", "资源浏览器", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                S_ObjNode sObjNode = new S_ObjNode();
                sObjNode = (S_ObjNode)listView1.SelectedItems[0].Tag;
                // Opens the attribute dialog for the first selected item. OK reloads the list for
                // the current node.
                FrmGREAtt frm = new FrmGREAtt(sObjNode._treeNode.NodeResId, sObjNode.obj_id, _dbAgent);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (treeView1.SelectedNode != null)
                    {
                        RefreshList(treeView1.SelectedNode);
                    }
                }
            }
        }

        /// <summary>
        /// 配置信息面板被关闭
        /// </summary>
        private void dcPnlPrope_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            // Closing a panel with its own close button puts its toggle back up, so the next click
            // shows the panel again. The two handlers below do the same for alarms and
            // performance.
            this.barBtnConf.Down = false;
        }

        /// <summary>
        /// 告警面板被关闭
        /// </summary>
        private void dcPnlAlarm_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            this.barBtnAlarm.Down = false;
        }

        /// <summary>
        /// 性能面板被关闭
        /// </summary>
        private void dcPnlPerf_ClosedPanel(object sender, DevExpress.XtraBars.Docking.DockPanelEventArgs e)
        {
            this.barBtnPerf.Down = false;
        }

        /// <summary>
        ///如果新添加了节点，在没有重新启动的情况下，显示Expand事件
        /// </summary>
        private void treeView1_AfterExpand(object sender, TreeViewEventArgs e)
        {
            // Expanding a server node lists it. The RefreshList server branch calls BindChildNode,
            // which replaces the "..." placeholder even when the node isn't selected.
            RefreshList(e.Node);
        }

        private void SystemMngForm_Activated(object sender, EventArgs e)
        {
            // Runs every time the form becomes active, for example when a modal dialog opened from
            // it closes, so the list is queried again.
            if (this.treeView1.SelectedNode != null)
            {
                RefreshList(this.treeView1.SelectedNode);
            }
        }


        #region 辅助类变量

        /// <summary>
        /// 对象节点
        /// </summary>
        private struct S_ObjNode
        {
            /// <summary>
            /// S_ObjNode is a struct, so casting a Tag gives a copy: changing a field of that copy
            /// leaves the Tag as it was. _treeNode is a reference, and all servers of one type
            /// share the same meta tree root.
            /// </summary>
            public string obj_id;//对象ID
            public string text;//对象显示文本
            public ClsMetaTreeNode _treeNode;//对象所在树节点
        }
       
        #endregion
    }
}

/*
 * Lets the user find resources one at a time: pick a resource kind, then a searchable text field
 * of that kind, then a value, and each "find next" click passes the next matching row to the owner
 * form. On load, the kind list comes from dic_resrelation. Each kind change reloads the condition
 * list from dic_resdictionary into dtDic. A search builds SQL from dtDic's first row and the
 * chosen field, then re-runs it on every click. The static nodeIndex tracks the next row, and
 * lastQuerySql resets it when the criteria change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ObvarelCommonSupport;
using ObvarelGeneralResMng;

namespace LorviRo
{
    /// <summary>
    /// AssetQueryForm 的摘要说明。
    /// </summary>
    public class AssetQueryForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Owner form, set in AssetQueryForm_Load; SearchObj hands each found object to its
        /// searchObject method.
        /// </summary>
        private SystemMngForm pareFrm;
        /// <summary>
        /// 专业类型数据集
        /// </summary>
        private DataTable dtRel;
        /// <summary>
        /// 数据字典数据集
        /// </summary>
        private DataTable dtDic;
        /// <summary>
        /// 资源信息数据集
        /// </summary>
        private DataTable dtRes;
        /// <summary>
        /// 资源信息数据集
        /// </summary>
        private DataTable dtResDistinct;
        /// <summary>
        /// Index of the next result row to show; being static, it is shared by every instance of
        /// this form and keeps its value after the form closes.
        /// </summary>
        private static int nodeIndex = 0;
        /// <summary>
        /// SQL of the previous search, compared with the new one to decide whether to restart at
        /// the first row.
        /// </summary>
        private string lastQuerySql;
        private ObvarelGeneralResMng.ClsFunctionModel _CfuncModel;
        private string errDescription;
        private DevExpress.XtraEditors.GroupControl groupBoxEx1;
        private DevExpress.XtraEditors.LabelControl labelEx1;
        private DevExpress.XtraEditors.LabelControl labelEx2;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.CheckEdit chbAll;
        private DevExpress.XtraEditors.ComboBoxEdit cboKind;
        private DevExpress.XtraEditors.ComboBoxEdit cboCon;
        private DevExpress.XtraEditors.LabelControl labelEx3;
        private ObvarelGeneralResMng.ClsMetaTree cMetaTree;
        private IDBAgent _dbAgent;
        #region 属性声明
        /// <summary>
        /// Creates the database agent on first use and reuses it for every later query from this
        /// form.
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

        /// <summary>
        /// 自己程序中的接口管理类
        /// </summary>
        private IFunGeneralInterface ClsGeneralInterface
        {
            get
            {
                return LorviRo.ClsGeneralInterface.GlobalComponentArray[1] as IFunGeneralInterface;
            }
        }

        private string CurrentUserName
        {
            get
            {
                return ClsCommonVar.GlobalCurrentUser;
            }
        }

        private ClsFunctionModel ClsFunctionModel
        {
            get
            {
                if (_CfuncModel == null)
                    _CfuncModel = new ObvarelGeneralResMng.ClsFunctionModel(_dbAgent);
                return _CfuncModel;
            }
        }
        //资源管理子系统中的接口管理类
        private IFunGeneralInterface ClsGeneralInterfaceResMng
        {
            get
            {
                return ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[1] as IFunGeneralInterface;
            }
        }
        //告警管理子系统中的接口
        private IFunGeneralInterface ClsGeneralInterfaceAlarmMng
        {
            get
            {
                return ObvarelGeneralResMng.ClsGeneralInterface.ComponentArray[3] as IFunGeneralInterface;
            }
        }
        #endregion

        #region 窗体初始化
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        public AssetQueryForm()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        public AssetQueryForm(object obj)
        {
            InitializeComponent();
            // Each input gets a new, empty context menu in place of its default one.
            this.cboCon.ContextMenu = new ContextMenu();
            this.cboKind.ContextMenu = new ContextMenu();
            this.txtName.ContextMenu = new ContextMenu();
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxEx1 = new DevExpress.XtraEditors.GroupControl();
            this.cboKind = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.chbAll = new DevExpress.XtraEditors.CheckEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelEx1 = new DevExpress.XtraEditors.LabelControl();
            this.labelEx2 = new DevExpress.XtraEditors.LabelControl();
            this.cboCon = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelEx3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEx1)).BeginInit();
            this.groupBoxEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboKind.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxEx1
            // 
            this.groupBoxEx1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBoxEx1.Controls.Add(this.cboKind);
            this.groupBoxEx1.Controls.Add(this.btnCancel);
            this.groupBoxEx1.Controls.Add(this.btnNext);
            this.groupBoxEx1.Controls.Add(this.chbAll);
            this.groupBoxEx1.Controls.Add(this.txtName);
            this.groupBoxEx1.Controls.Add(this.labelEx1);
            this.groupBoxEx1.Controls.Add(this.labelEx2);
            this.groupBoxEx1.Controls.Add(this.cboCon);
            this.groupBoxEx1.Controls.Add(this.labelEx3);
            this.groupBoxEx1.Location = new System.Drawing.Point(8, 11);
            this.groupBoxEx1.Name = "groupBoxEx1";
            this.groupBoxEx1.Size = new System.Drawing.Size(368, 134);
            this.groupBoxEx1.TabIndex = 0;
            // 
            // cboKind
            // 
            this.cboKind.Location = new System.Drawing.Point(76, 10);
            this.cboKind.Name = "cboKind";
            this.cboKind.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboKind.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboKind.Size = new System.Drawing.Size(184, 21);
            this.cboKind.TabIndex = 20;
            this.cboKind.SelectedIndexChanged += new System.EventHandler(this.cboKind_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(264, 99);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 25);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(266, 68);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(94, 25);
            this.btnNext.TabIndex = 17;
            this.btnNext.Text = "查找下一个(&F)";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // chbAll
            // 
            this.chbAll.Location = new System.Drawing.Point(12, 100);
            this.chbAll.Name = "chbAll";
            this.chbAll.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.chbAll.Properties.Appearance.Options.UseBackColor = true;
            this.chbAll.Properties.Caption = "全字匹配";
            this.chbAll.Size = new System.Drawing.Size(104, 19);
            this.chbAll.TabIndex = 16;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(76, 69);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(184, 21);
            this.txtName.TabIndex = 15;
            // 
            // labelEx1
            // 
            this.labelEx1.Location = new System.Drawing.Point(14, 71);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(52, 14);
            this.labelEx1.TabIndex = 13;
            this.labelEx1.Text = "查询内容:";
            // 
            // labelEx2
            // 
            this.labelEx2.Location = new System.Drawing.Point(14, 13);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(52, 14);
            this.labelEx2.TabIndex = 14;
            this.labelEx2.Text = "资源类别:";
            // 
            // cboCon
            // 
            this.cboCon.Location = new System.Drawing.Point(76, 40);
            this.cboCon.Name = "cboCon";
            this.cboCon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboCon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboCon.Size = new System.Drawing.Size(184, 21);
            this.cboCon.TabIndex = 20;
            // 
            // labelEx3
            // 
            this.labelEx3.Location = new System.Drawing.Point(14, 43);
            this.labelEx3.Name = "labelEx3";
            this.labelEx3.Size = new System.Drawing.Size(52, 14);
            this.labelEx3.TabIndex = 14;
            this.labelEx3.Text = "查询条件:";
            // 
            // AssetQueryForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(382, 160);
            this.Controls.Add(this.groupBoxEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AssetQueryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信息查找";
            this.Load += new System.EventHandler(this.AssetQueryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxEx1)).EndInit();
            this.groupBoxEx1.ResumeLayout(false);
            this.groupBoxEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboKind.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCon.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        /// <summary>
        /// 查询条件
        /// </summary>
        private void cboConInit()
        {
            // Clears the old conditions first, so switching kinds never mixes fields from two
            // kinds.
            this.cboCon.Properties.Items.Clear();
            //定义数据库连接对象
            IDBAgent agent = this.DBAgent;

            ObvarelCommonSupport.ComboBoxItem cbi2 = cboKind.SelectedItem as ObvarelCommonSupport.ComboBoxItem;
            string selectValue = cbi2.Value;
            // Only dictionary rows of the selected kind that are flagged ISROGATORY='Y' and have
            // DATATYPE 'char' become conditions, ordered by SERIAL.
            string strSql = "SELECT * FROM dic_resdictionary where RESID='" + cbi2.Value + "' and ISROGATORY='Y' and DATATYPE='char' order by SERIAL";

            //查询出专业下面的对象类别
            dtDic = agent.ExeQuery(strSql);
            foreach (DataRow dr in dtDic.Rows)
            {
                ObvarelCommonSupport.ComboBoxItem cbi = new ObvarelCommonSupport.ComboBoxItem();
                cbi.Text = dr["CHFIELD"].ToString();
                cbi.Value = dr["ENFIELD"].ToString();
                this.cboCon.Properties.Items.Add(cbi);
            }
            // Leaves no condition selected, so SearchObj's empty-text check makes the user choose
            // one.
            cboCon.SelectedIndex = -1;
        }
        /// <summary>
        /// 初始化窗体
        /// </summary>
        private void AssetQueryForm_Load(object sender, System.EventArgs e)
        {        
            ObvarelCommonSupport.ClsCommonFun.InitIcon(this);
            
            // The form must be shown with a SystemMngForm as Owner, or this cast throws.
            pareFrm = (SystemMngForm)this.Owner;
            //定义数据库连接对象
            IDBAgent agent = this.DBAgent;

            // Loads the kinds that match a fixed node/parent resource ID in one fixed tree,
            // ordered by NODESERIAL.
            string strSql = "SELECT NODERESID,NODELABEL,PARENTFIELD FROM dic_resrelation where(noderesid='01020201' or parentresid='01020201') and treeid='01_res_tree' order by NODESERIAL ";
            //查询出所有专业类型数据
            dtRel = agent.ExeQuery(strSql);
            foreach (DataRow dr in dtRel.Rows)
            {
                ObvarelCommonSupport.ComboBoxItem cbi = new ObvarelCommonSupport.ComboBoxItem();
                cbi.Text = dr["NODELABEL"].ToString();
                cbi.Value = dr["NODERESID"].ToString();
                this.cboKind.Properties.Items.Add(cbi);
            }
            this.cboKind.SelectedIndex = 0;
            // Fills the condition list for the kind just selected.
            cboConInit();
        }
        /// <summary>
        /// 查询资源
        /// </summary>
        private void SearchObj()
        {
            //定义数据库连接对象
            IDBAgent agent = this.DBAgent;

            string strSql = "";
            if (cboCon.Text.Trim() == "")
            {
                ObvarelMessageBox.Show("请输入要查询的条件!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cboCon.Focus();
                return;
            }
            else if (txtName.Text.Trim() == "")
            {
                ObvarelMessageBox.Show("请输入要查询的内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtName.Text = "";
                txtName.Focus();
                return;
            }
            else
            {

                ObvarelCommonSupport.ComboBoxItem cbi = cboCon.SelectedItem as ObvarelCommonSupport.ComboBoxItem;
                string selectValue = cbi.Value;
                // Doubles single quotes so the text stays inside the SQL literal, e.g. O'Neil
                // becomes O''Neil.
                string searchText = txtName.Text.Replace("'", "''");

                // Whole-word matching uses equality; otherwise the text is wrapped in % for a
                // substring LIKE. The table name always comes from the first dictionary row of the
                // chosen kind.
                if (this.chbAll.Checked)
                    strSql = "select * from " + dtDic.Rows[0]["TABLENAME"] + " where " + selectValue + " = '" + searchText + "' order by ID ASC";
                else
                    strSql = "select * from " + dtDic.Rows[0]["TABLENAME"] + " where " + selectValue + " like '%" + searchText + "%' order by ID ASC";

                // Any change of table, field, text or match mode gives new SQL and restarts the
                // walk at row 0.
                if (strSql != lastQuerySql)
                {
                    nodeIndex = 0;
                    lastQuerySql = strSql;
                }
                // The query is run again on each click; ORDER BY ID keeps the row order stable
                // between clicks.
                dtRes = agent.ExeQuery(strSql);
                strSql.Replace("*", "distinct(this.cboCon.SelectedValue.ToString())");
                dtResDistinct = agent.ExeQuery(strSql);

                // Over 50 matches are refused outright, and nodeIndex is left unchanged.
                if (dtRes.Rows.Count > 50)
                {
                    ObvarelMessageBox.Show("所查询的内容太过模糊,请填写更加详细的内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtName.Focus();
                    return;
                }
                else if (dtRes.Rows.Count != 0 && nodeIndex >= dtRes.Rows.Count)
                {
                    ObvarelMessageBox.Show("已经是最后一个资源!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    nodeIndex = 0;
                    return;
                }
                else
                {
                    try
                    {
                        if (dtRes.Rows.Count != 0)
                        {
                            string objId = dtRes.Rows[nodeIndex]["ID"].ToString();
                            // Looks up which column holds the display name for this resource type
                            // in the shared resource-info table; if no row matches, the [0] index
                            // throws, and the catch below handles it.
                            string strResDetail = ShareData.Instance.DtDicResInfo.Select("resid = '" + dtDic.Rows[0]["resid"].ToString() + "'")[0]["viewfield"].ToString();
                            string objName = dtRes.Rows[nodeIndex][strResDetail].ToString();

                            ObvarelCommonSupport.ComboBoxItem _cbi2 = cboKind.SelectedItem as ObvarelCommonSupport.ComboBoxItem;
                            string resId = _cbi2.Value;

                            // The kind's index is passed along with its ID so the owner can place
                            // the object.
                            bool result = pareFrm.searchObject(objId, resId, objName, cboKind.SelectedIndex);

                            // Advances before any retry, so when the owner rejects a row, the
                            // recursive call moves to the next one. This repeats until a row is
                            // accepted or the end message is shown.
                            nodeIndex++;
                            if (!result)
                            {
                                SearchObj();
                            }
                        }
                        else
                        {
                            ObvarelMessageBox.Show("没有符合条件的资源!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtName.Focus();
                            this.txtName.SelectAll();
                        }
                    }
                    catch (Exception e)
                    {
                        // Failures go only to debug output; the user sees no message.
                        System.Diagnostics.Debug.Write(e.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 查找下一个资源
        /// </summary>
        private void btnNext_Click(object sender, System.EventArgs e)
        {
                SearchObj();
        }

        private void cboKind_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A new kind invalidates the chosen condition, so the list is rebuilt and left
            // unselected.
            cboConInit();
        }

        #region 按钮单击事件
        /// <summary>
        /// 取消
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}

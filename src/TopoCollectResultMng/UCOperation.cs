using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;

namespace LorviRo.TopoCollectResultMng
{
    /// <summary>
    /// 发现结果列表下方的操作条：全选、反选、重置和资源归属节点
    /// </summary>
    public class UCOperation : XtraUserControl
    {
        private SimpleButton btnSelectAll;
        private SimpleButton btnOpposeSelect;
        private SimpleButton btnReset;
        private LabelControl lblDept;
        private ComboBoxEdit cmbDept;

        public event EventHandler BtnSelectAll_Click;
        public event EventHandler BtnOpposeSelect_Click;
        public event EventHandler BtnReset_Click;
        public event EventHandler Dept_SelectedChange;

        public UCOperation()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            btnSelectAll = new SimpleButton();
            btnOpposeSelect = new SimpleButton();
            btnReset = new SimpleButton();
            lblDept = new LabelControl();
            cmbDept = new ComboBoxEdit();
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Text = "全选";
            btnSelectAll.Bounds = new Rectangle(3, 1, 60, 23);
            btnSelectAll.Click += (s, e) => { if (BtnSelectAll_Click != null) BtnSelectAll_Click(this, e); };
            btnOpposeSelect.Name = "btnOpposeSelect";
            btnOpposeSelect.Text = "反选";
            btnOpposeSelect.Bounds = new Rectangle(68, 1, 60, 23);
            btnOpposeSelect.Click += (s, e) => { if (BtnOpposeSelect_Click != null) BtnOpposeSelect_Click(this, e); };
            btnReset.Name = "btnReset";
            btnReset.Text = "重置";
            btnReset.Bounds = new Rectangle(133, 1, 60, 23);
            btnReset.Click += (s, e) => { if (BtnReset_Click != null) BtnReset_Click(this, e); };
            lblDept.Text = "资源归属：";
            lblDept.Location = new Point(210, 5);
            cmbDept.Name = "cmbDept";
            cmbDept.Bounds = new Rectangle(280, 2, 180, 21);
            cmbDept.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbDept.SelectedIndexChanged += (s, e) => { if (Dept_SelectedChange != null) Dept_SelectedChange(this, e); };
            Controls.AddRange(new Control[] { btnSelectAll, btnOpposeSelect, btnReset, lblDept, cmbDept });
            Size = new Size(637, 25);
        }

        public bool SetDeptEnabled
        {
            set { cmbDept.Enabled = value; }
        }

        public bool SetDeptVisiable
        {
            set
            {
                cmbDept.Visible = value;
                lblDept.Visible = value;
            }
        }

        /// <summary>
        /// 增加一个节点；已有相同Value的节点时不再增加
        /// </summary>
        public ComboBoxItem AddDeptItem
        {
            set
            {
                foreach (ComboBoxItem item in cmbDept.Properties.Items)
                {
                    if (item.Value == value.Value)
                        return;
                }
                cmbDept.Properties.Items.Add(value);
            }
        }

        public ComboBoxItem DeptItem
        {
            get { return cmbDept.SelectedItem as ComboBoxItem; }
        }
    }
}

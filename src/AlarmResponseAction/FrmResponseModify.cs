/*
 * Hosts a ResponseAction editor for one server inside a fixed-size dialog with OK and Cancel
 * buttons. The same dialog adds an alarm response action, or modifies one after SetOriValue is
 * called. The constructor builds the editor, and OK asks the editor to save. The dialog closes
 * with DialogResult.OK only when that save reports success.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;


namespace LorviRo.AlarmResponseAction
{
	/// <summary>
	/// 告警响应动作添加、修改界面
	/// </summary>
    public class FrmResponseModify : XtraForm
    {
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, so it is ready for
        /// SetOriValue as soon as the form exists.
        /// </summary>
        private ResponseAction responseAction1;
        private SimpleButton btnOK;
        private SimpleButton btnCancle;
        private string server_id;

        private LabelControl lbLocation;
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmResponseModify(string strServer)
        {
            this.server_id = strServer;
            InitializeComponent();
            responseAction1 = new ResponseAction(strServer);
            // The hidden zero-width label only marks where the editor's top-left corner goes, so
            // moving the label in the designer moves the editor.
            responseAction1.Location = this.lbLocation.Location;
            this.Controls.Add(responseAction1);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmResponseModify));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancle = new DevExpress.XtraEditors.SimpleButton();
            this.lbLocation = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(340, 366);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancle.Location = new System.Drawing.Point(430, 366);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 26);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "取消";
            // 
            // lbLocation
            // 
            this.lbLocation.Location = new System.Drawing.Point(8, 17);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(0, 14);
            this.lbLocation.TabIndex = 3;
            this.lbLocation.Visible = false;
            // 
            // FrmResponseModify
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(530, 397);
            this.Controls.Add(this.lbLocation);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmResponseModify";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加告警响应动作";
            this.Load += new System.EventHandler(this.FrmResponseModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

            }
        #endregion

        #region  事件

        /// <summary>
        /// 保存告警响应动作
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // A failed save leaves the dialog open so the input can be corrected; Cancel needs no
            // handler because its DialogResult closes a modal dialog.
            if (responseAction1.SaveData() == true)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                this.Dispose();
            }
        }

        #endregion

        /// <summary>
        /// 根据StResponseAction设置原始值
        /// </summary>
        /// <param name="stResponseAction"></param>
        public void SetOriValue(StResponseAction stResponseAction)
        {
            // Only the title switches from add to modify; the editor loads the values itself.
            this.Text = "修改告警响应动作";
            responseAction1.SetOriValue(stResponseAction);
        }

        private void FrmResponseModify_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
           
        }
    }
}

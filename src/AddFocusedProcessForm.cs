using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObvarelCommonSupport;

namespace LorviRo
{
    /// <summary>
    /// 确认后将进程加入关注进程（conf_process_app_process），并在进程列表中标为红色
    /// </summary>
    public class AddFocusedProcessForm : XtraForm
    {
        private string serverObjId;
        private string appProcId;
        private IDBAgent dbAgent;
        private ListView processList;

        public AddFocusedProcessForm(string serverObjId, string appProcId, IDBAgent dbAgent, ListView processList)
        {
            this.serverObjId = serverObjId;
            this.appProcId = appProcId;
            this.dbAgent = dbAgent;
            this.processList = processList;
            InitializeComponent();
        }

        private string ImageName
        {
            get { return appProcId.Substring(appProcId.IndexOf("$APPPROC=") + "$APPPROC=".Length); }
        }

        private void InitializeComponent()
        {
            LabelControl lblInfo = new LabelControl();
            SimpleButton btnOK = new SimpleButton();
            SimpleButton btnCancel = new SimpleButton();
            lblInfo.Text = "将进程 " + ImageName + " 添加到关注进程？";
            lblInfo.Location = new Point(20, 20);
            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.Location = new Point(60, 60);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.Location = new Point(150, 60);
            btnCancel.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lblInfo, btnOK, btnCancel });
            ClientSize = new Size(300, 100);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "添加关注进程";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                dbAgent.ExeNonQuery("insert into conf_process_app_process(id,server_id,name) values(" + DBHelper.GetStringOfString(appProcId) + ","
                    + DBHelper.GetStringOfString(serverObjId) + "," + DBHelper.GetStringOfString(ImageName) + ")");
                foreach (ListViewItem item in processList.Items)
                {
                    if (item.SubItems[0].Text == ImageName)
                        item.ForeColor = Color.Red;
                }
                Close();
            }
            catch (Exception ex)
            {
                ObvarelMessageBox.Show("添加关注进程失败！\r\n" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

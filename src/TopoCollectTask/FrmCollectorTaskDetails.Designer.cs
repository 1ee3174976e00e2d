namespace LorviRo.TopoCollectTask
{
    partial class FrmCollectorTaskDetails
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.prgBarCtrTask = new DevExpress.XtraEditors.ProgressBarControl();
            this.lbPrgInfo = new DevExpress.XtraEditors.LabelControl();
            this.lbProgress = new DevExpress.XtraEditors.LabelControl();
            this.grpBackInfo = new DevExpress.XtraEditors.GroupControl();
            this.memoEditBackInfo = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.prgBarCtrTask.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackInfo)).BeginInit();
            this.grpBackInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditBackInfo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // prgBarCtrTask
            // 
            this.prgBarCtrTask.Location = new System.Drawing.Point(49, 299);
            this.prgBarCtrTask.Name = "prgBarCtrTask";
            this.prgBarCtrTask.Size = new System.Drawing.Size(166, 11);
            this.prgBarCtrTask.TabIndex = 4;
            // 
            // lbPrgInfo
            // 
            this.lbPrgInfo.Location = new System.Drawing.Point(9, 297);
            this.lbPrgInfo.Name = "lbPrgInfo";
            this.lbPrgInfo.Size = new System.Drawing.Size(28, 14);
            this.lbPrgInfo.TabIndex = 5;
            this.lbPrgInfo.Text = "进度:";
            // 
            // lbProgress
            // 
            this.lbProgress.Location = new System.Drawing.Point(228, 297);
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(52, 14);
            this.lbProgress.TabIndex = 6;
            this.lbProgress.Text = "             ";
            // 
            // grpBackInfo
            // 
            this.grpBackInfo.Controls.Add(this.memoEditBackInfo);
            this.grpBackInfo.Location = new System.Drawing.Point(4, 8);
            this.grpBackInfo.Name = "grpBackInfo";
            this.grpBackInfo.Size = new System.Drawing.Size(478, 283);
            this.grpBackInfo.TabIndex = 7;
            this.grpBackInfo.Text = "资源发现过程信息";
            // 
            // memoEditBackInfo
            // 
            this.memoEditBackInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEditBackInfo.Location = new System.Drawing.Point(2, 21);
            this.memoEditBackInfo.Name = "memoEditBackInfo";
            this.memoEditBackInfo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.memoEditBackInfo.Properties.Appearance.Options.UseBackColor = true;
            this.memoEditBackInfo.Properties.ReadOnly = true;
            this.memoEditBackInfo.Size = new System.Drawing.Size(474, 260);
            this.memoEditBackInfo.TabIndex = 2;
            // 
            // FrmCollectorTaskDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 315);
            this.Controls.Add(this.grpBackInfo);
            this.Controls.Add(this.lbProgress);
            this.Controls.Add(this.lbPrgInfo);
            this.Controls.Add(this.prgBarCtrTask);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCollectorTaskDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "详细信息";
            this.Load += new System.EventHandler(this.FrmCollectorTaskDetails_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCollectorTaskDetails_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.prgBarCtrTask.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBackInfo)).EndInit();
            this.grpBackInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditBackInfo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ProgressBarControl prgBarCtrTask;
        private DevExpress.XtraEditors.LabelControl lbPrgInfo;
        private DevExpress.XtraEditors.LabelControl lbProgress;
        private DevExpress.XtraEditors.GroupControl grpBackInfo;
        private DevExpress.XtraEditors.MemoEdit memoEditBackInfo;
    }
}

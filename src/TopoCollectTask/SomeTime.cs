/*
 * A start-time editor holding a single date-time picker, whose value is exchanged as a time-of-day
 * string through IGetStartTime.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

//add
using DevExpress.XtraEditors;   

namespace LorviRo.TopoCollectTask
{
    public class SomeTime : System.Windows.Forms.UserControl, IGetStartTime
    {
        private ObvarelCommonSupport.Controls.MetarDateTimePicker dtpSomeTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        private System.ComponentModel.IContainer components = null;

        public SomeTime()
        {
            InitializeComponent();
            dtpSomeTime.ContextMenu = new ContextMenu();
        }

        #region IGetStartTime 成员

        public string GetStartTime()
        {
            // Only the time part is kept, in the current culture's long time format.
            return dtpSomeTime.Value.ToLongTimeString();
        }

        public void SetStartTime(string strValue)
        {
            // Parsed with the current culture. A time-only string such as 08:30:00 yields today's
            // date at that time, and unparsable text throws FormatException.
            dtpSomeTime.Value = DateTime.Parse(strValue);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dtpSomeTime = new ObvarelCommonSupport.Controls.MetarDateTimePicker();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // dtpSomeTime
            // 
            this.dtpSomeTime.Location = new System.Drawing.Point(38, 12);
            this.dtpSomeTime.Name = "dtpSomeTime";
            this.dtpSomeTime.Size = new System.Drawing.Size(158, 22);
            this.dtpSomeTime.TabIndex = 0;
            this.dtpSomeTime.Value = new System.DateTime(2008, 1, 28, 8, 53, 8, 359);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 16);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(12, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "在";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(206, 15);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "启动";
            // 
            // SomeTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.dtpSomeTime);
            this.Name = "SomeTime";
            this.Size = new System.Drawing.Size(313, 44);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

/*
 * A small editor for a task's start time that lets the user pick a day of the month and a time of
 * day. It converts that choice to and from a colon-separated string through IGetStartTime. The day
 * list is filled with 1 to 30 when the control loads, and the selected index plus one becomes the
 * day number. SetStartTime reads the same layout back and places the time on today's date.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

//add 
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LorviRo.TopoCollectTask
{
    public class EveryMonth : System.Windows.Forms.UserControl, IGetStartTime
    {
        private DevExpress.XtraEditors.ComboBoxEdit cmbMonth;
        private DevExpress.XtraEditors.TimeEdit timeSomeTime;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;

        private System.ComponentModel.IContainer components = null;

        public EveryMonth()
        {
            InitializeComponent();
            // Empty ContextMenu objects replace the editors' default right-click menus.
            cmbMonth.ContextMenu = new ContextMenu();
            timeSomeTime.ContextMenu = new ContextMenu();
        }

        #region IGetStartTime 成员

        public string GetStartTime()
        {
            // Index 0 is day 1 because EveryMonth_Load adds 1 to 30 in order. For example, index
            // 14 with time text 08:30:00 gives "15:08:30:00".
            int month = this.cmbMonth.SelectedIndex + 1;
            return string.Format("{0}:{1}", month, timeSomeTime.Text);
        }

        public void SetStartTime(string strValue)
        {
            // Expects day, hour, minute and second as four colon-separated integers. For example,
            // "15:08:30:00" selects index 14 and sets 08:30:00 on today's date. Fewer parts or
            // non-numeric text throw.
            string[] valueArr = strValue.Split(':');
            cmbMonth.SelectedIndex = int.Parse(valueArr[0]) - 1;
            this.timeSomeTime.Time = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, int.Parse(valueArr[1]), int.Parse(valueArr[2]), int.Parse(valueArr[3]));
        }

        #endregion

        private void EveryMonth_Load(object sender, EventArgs e)
        {
            // Runs on Load, so the day list is empty until the control first loads.
            for (int i = 1; i <= 30; i++)
            {
                this.cmbMonth.Properties.Items.Add(i);
            }
            cmbMonth.SelectedIndex = 0;
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {

        }

        private void cmbMonth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        
        private void labelControl3_Click(object sender, EventArgs e)
        {

        }
        
        private void timeSomeTime_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void labelControl2_Click(object sender, EventArgs e)
        {

        }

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
            this.cmbMonth = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timeSomeTime = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSomeTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMonth
            // 
            this.cmbMonth.Location = new System.Drawing.Point(56, 10);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMonth.Size = new System.Drawing.Size(60, 21);
            this.cmbMonth.TabIndex = 0;
            this.cmbMonth.SelectedIndexChanged += new System.EventHandler(this.cmbMonth_SelectedIndexChanged);
            // 
            // timeSomeTime
            // 
            this.timeSomeTime.EditValue = new System.DateTime(2008, 1, 28, 0, 0, 0, 0);
            this.timeSomeTime.Location = new System.Drawing.Point(153, 9);
            this.timeSomeTime.Name = "timeSomeTime";
            this.timeSomeTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeSomeTime.Size = new System.Drawing.Size(70, 21);
            this.timeSomeTime.TabIndex = 1;
            this.timeSomeTime.EditValueChanged += new System.EventHandler(this.timeSomeTime_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(11, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "每月第";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(128, 13);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "日\u3000";
            this.labelControl2.Click += new System.EventHandler(this.labelControl2_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(234, 13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(24, 14);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "启动";
            this.labelControl3.Click += new System.EventHandler(this.labelControl3_Click);
            // 
            // EveryMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.timeSomeTime);
            this.Controls.Add(this.cmbMonth);
            this.Name = "EveryMonth";
            this.Size = new System.Drawing.Size(383, 36);
            this.Load += new System.EventHandler(this.EveryMonth_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbMonth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSomeTime.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}

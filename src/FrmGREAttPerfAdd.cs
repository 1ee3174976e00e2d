/*
 * Shows a dialog that adds one performance threshold row for a given resource type and object. The
 * three-argument constructor stores the resource id, object id and database agent, then InitInfo
 * fills the read-only type and object boxes from dictionary tables and loads both combo boxes. On
 * Add, the input is checked in a fixed order: index and trend selected, at least one value
 * entered, only digits and dots, not all four exactly "0", then value ordering for the chosen
 * trend. It then inserts into perf_conf_threshold and writes an operation log entry marked by the
 * insert result. Add and Cancel both dispose the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObvarelGeneralResMng;
using ObvarelCommonSupport;
using System.Data;
using ObvarelTopoMng;
using System.Management;
using ObvarelSnmp;
using DevExpress.XtraEditors;
using System.Collections.Generic;

namespace LorviRo
{
	/// <summary>
	/// The two id strings and the database agent are set only by the three-argument constructor and
	/// are read by every query the form builds.
	/// </summary>
	public class FrmGREAttPerfAdd : DevExpress.XtraEditors.XtraForm
	{
		private DevExpress.XtraEditors.GroupControl groupBox2;
		private DevExpress.XtraEditors.LabelControl label12;
		private DevExpress.XtraEditors.LabelControl label1;
		private DevExpress.XtraEditors.LabelControl label2;
		private DevExpress.XtraEditors.LabelControl label7;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		private DevExpress.XtraEditors.SimpleButton btAdd;
		private string _resid;
		private string _obj_id;
		private IDBAgent _dbAgent;
		private DevExpress.XtraEditors.TextEdit txtSort;
		private DevExpress.XtraEditors.ComboBoxEdit cmbTendUp;
		private DevExpress.XtraEditors.ComboBoxEdit cmbTendName;
		private DevExpress.XtraEditors.TextEdit txtObj;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox10;
		private DevExpress.XtraEditors.LabelControl label8;
		private DevExpress.XtraEditors.LabelControl label9;
		private DevExpress.XtraEditors.LabelControl label13;
		private DevExpress.XtraEditors.LabelControl label14;
		private DevExpress.XtraEditors.LabelControl label16;
		private DevExpress.XtraEditors.LabelControl label17;
		private DevExpress.XtraEditors.TextEdit tbValue4;
		private DevExpress.XtraEditors.TextEdit tbValue3;
		private DevExpress.XtraEditors.TextEdit tbValue2;
		private DevExpress.XtraEditors.TextEdit tbValue1;
		private DevExpress.XtraEditors.LabelControl label18;

		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Builds the controls without storing ids or an agent and without calling InitInfo, so
		/// both combo boxes stay empty.
		/// </summary>
		public FrmGREAttPerfAdd()
		{
			InitializeComponent();
		
			// Each editor gets an empty ContextMenu in place of its default one.
			this.txtObj.ContextMenu = new ContextMenu();
			this.txtSort.ContextMenu = new ContextMenu();
			this.cmbTendName.ContextMenu = new ContextMenu();
			this.cmbTendUp.ContextMenu = new ContextMenu();
			this.tbValue1.ContextMenu = new ContextMenu( );
            this.tbValue2.ContextMenu = new ContextMenu();
            this.tbValue3.ContextMenu = new ContextMenu();
            this.tbValue4.ContextMenu = new ContextMenu();
		}

		/// <summary>
		/// InitializeComponent must come first because the following lines use the controls; the
		/// three fields must be assigned before InitInfo, which reads all of them.
		/// </summary>
		public FrmGREAttPerfAdd(string  resid,string obj_id,IDBAgent  dbAgent)
		{
			InitializeComponent();
			this.txtObj.ContextMenu = new ContextMenu();
			this.txtSort.ContextMenu = new ContextMenu();
			this.cmbTendName.ContextMenu = new ContextMenu();
			this.cmbTendUp.ContextMenu = new ContextMenu();
			this.tbValue1.ContextMenu = new ContextMenu();
            this.tbValue2.ContextMenu = new ContextMenu();
            this.tbValue3.ContextMenu = new ContextMenu();
            this.tbValue4.ContextMenu = new ContextMenu();
			this._resid = resid;
			this._obj_id = obj_id;
			this._dbAgent = dbAgent;
			this.InitInfo();
		}
		

		// Dispose方法：清除所有正在使用的资源
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only created by the designer when needed, so it may be null here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region 自动生成代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGREAttPerfAdd));
            this.groupBox2 = new DevExpress.XtraEditors.GroupControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label8 = new DevExpress.XtraEditors.LabelControl();
            this.label9 = new DevExpress.XtraEditors.LabelControl();
            this.label13 = new DevExpress.XtraEditors.LabelControl();
            this.label14 = new DevExpress.XtraEditors.LabelControl();
            this.label16 = new DevExpress.XtraEditors.LabelControl();
            this.label17 = new DevExpress.XtraEditors.LabelControl();
            this.tbValue4 = new DevExpress.XtraEditors.TextEdit();
            this.tbValue3 = new DevExpress.XtraEditors.TextEdit();
            this.tbValue2 = new DevExpress.XtraEditors.TextEdit();
            this.tbValue1 = new DevExpress.XtraEditors.TextEdit();
            this.label18 = new DevExpress.XtraEditors.LabelControl();
            this.txtSort = new DevExpress.XtraEditors.TextEdit();
            this.cmbTendUp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbTendName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtObj = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btAdd = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTendUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTendName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObj.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupBox2.Controls.Add(this.groupBox1);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox9);
            this.groupBox2.Controls.Add(this.groupBox8);
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Controls.Add(this.groupBox5);
            this.groupBox2.Controls.Add(this.groupBox10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.tbValue4);
            this.groupBox2.Controls.Add(this.tbValue3);
            this.groupBox2.Controls.Add(this.tbValue2);
            this.groupBox2.Controls.Add(this.tbValue1);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.txtSort);
            this.groupBox2.Controls.Add(this.cmbTendUp);
            this.groupBox2.Controls.Add(this.cmbTendName);
            this.groupBox2.Controls.Add(this.txtObj);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.btCancel);
            this.groupBox2.Controls.Add(this.btAdd);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 391);
            this.groupBox2.TabIndex = 68;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(10, 143);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 5);
            this.groupBox1.TabIndex = 229;
            this.groupBox1.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(10, 346);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(280, 5);
            this.groupBox4.TabIndex = 228;
            this.groupBox4.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(13, 335);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(136, 5);
            this.groupBox9.TabIndex = 227;
            this.groupBox9.TabStop = false;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(13, 300);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(136, 5);
            this.groupBox8.TabIndex = 226;
            this.groupBox8.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(13, 266);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(136, 5);
            this.groupBox7.TabIndex = 225;
            this.groupBox7.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(13, 234);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(136, 5);
            this.groupBox6.TabIndex = 224;
            this.groupBox6.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(13, 170);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(136, 5);
            this.groupBox5.TabIndex = 223;
            this.groupBox5.TabStop = false;
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(13, 202);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(136, 5);
            this.groupBox10.TabIndex = 222;
            this.groupBox10.TabStop = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(53, 154);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 14);
            this.label8.TabIndex = 221;
            this.label8.Text = "告警级别";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(188, 154);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 14);
            this.label9.TabIndex = 220;
            this.label9.Text = "门限取值";
            // 
            // label13
            // 
            this.label13.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.label13.Appearance.Options.UseBackColor = true;
            this.label13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label13.Location = new System.Drawing.Point(13, 310);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 22);
            this.label13.TabIndex = 219;
            this.label13.Text = "     正常区域";
            // 
            // label14
            // 
            this.label14.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label14.Appearance.Options.UseBackColor = true;
            this.label14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label14.Location = new System.Drawing.Point(13, 179);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 22);
            this.label14.TabIndex = 211;
            this.label14.Text = "   严重告警区域";
            // 
            // label16
            // 
            this.label16.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(165)))), ((int)(((byte)(0)))));
            this.label16.Appearance.Options.UseBackColor = true;
            this.label16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label16.Location = new System.Drawing.Point(13, 211);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(93, 22);
            this.label16.TabIndex = 218;
            this.label16.Text = "   主要告警区域";
            // 
            // label17
            // 
            this.label17.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
            this.label17.Appearance.Options.UseBackColor = true;
            this.label17.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label17.Location = new System.Drawing.Point(13, 275);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 22);
            this.label17.TabIndex = 215;
            this.label17.Text = "   提示告警区域";
            // 
            // tbValue4
            // 
            this.tbValue4.Location = new System.Drawing.Point(149, 294);
            this.tbValue4.Name = "tbValue4";
            this.tbValue4.Size = new System.Drawing.Size(134, 21);
            this.tbValue4.TabIndex = 216;
            // 
            // tbValue3
            // 
            this.tbValue3.Location = new System.Drawing.Point(149, 259);
            this.tbValue3.Name = "tbValue3";
            this.tbValue3.Size = new System.Drawing.Size(134, 21);
            this.tbValue3.TabIndex = 217;
            // 
            // tbValue2
            // 
            this.tbValue2.Location = new System.Drawing.Point(149, 227);
            this.tbValue2.Name = "tbValue2";
            this.tbValue2.Size = new System.Drawing.Size(134, 21);
            this.tbValue2.TabIndex = 213;
            // 
            // tbValue1
            // 
            this.tbValue1.Location = new System.Drawing.Point(149, 196);
            this.tbValue1.Name = "tbValue1";
            this.tbValue1.Size = new System.Drawing.Size(134, 21);
            this.tbValue1.TabIndex = 212;
            // 
            // label18
            // 
            this.label18.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.label18.Appearance.Options.UseBackColor = true;
            this.label18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label18.Location = new System.Drawing.Point(13, 241);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 22);
            this.label18.TabIndex = 214;
            this.label18.Text = "   次要告警区域";
            // 
            // txtSort
            // 
            this.txtSort.Location = new System.Drawing.Point(104, 21);
            this.txtSort.Name = "txtSort";
            this.txtSort.Properties.ReadOnly = true;
            this.txtSort.Size = new System.Drawing.Size(176, 21);
            this.txtSort.TabIndex = 202;
            // 
            // cmbTendUp
            // 
            this.cmbTendUp.Location = new System.Drawing.Point(104, 109);
            this.cmbTendUp.Name = "cmbTendUp";
            this.cmbTendUp.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTendUp.Size = new System.Drawing.Size(176, 21);
            this.cmbTendUp.TabIndex = 94;
            // 
            // cmbTendName
            // 
            this.cmbTendName.Location = new System.Drawing.Point(104, 81);
            this.cmbTendName.Name = "cmbTendName";
            this.cmbTendName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTendName.Size = new System.Drawing.Size(176, 21);
            this.cmbTendName.TabIndex = 93;
            // 
            // txtObj
            // 
            this.txtObj.Location = new System.Drawing.Point(104, 51);
            this.txtObj.Name = "txtObj";
            this.txtObj.Properties.ReadOnly = true;
            this.txtObj.Size = new System.Drawing.Size(176, 21);
            this.txtObj.TabIndex = 91;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(15, 53);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 14);
            this.label12.TabIndex = 86;
            this.label12.Text = "采集对象：";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "采集对象类型：";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "性能指标名称：";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 14);
            this.label7.TabIndex = 57;
            this.label7.Text = "告警趋势：";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(221, 358);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(58, 26);
            this.btCancel.TabIndex = 13;
            this.btCancel.Text = "取 消";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(150, 358);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(58, 26);
            this.btAdd.TabIndex = 11;
            this.btAdd.Text = "添 加";
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // FrmGREAttPerfAdd
            // 
            this.AcceptButton = this.btAdd;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(296, 391);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGREAttPerfAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加性能门限";
            this.Load += new System.EventHandler(this.FrmGREAttPerfAdd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox2)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValue1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTendUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTendName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtObj.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
		/// a'b becomes a''b; null is returned unchanged.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Looks up the display label, display field and source table for the resource type, then
		/// its key column (iskey='Y').
		/// </summary>
		private void InitInfo()
		{
			string strInfo = string.Format("SELECT viewinfo,viewfield,viewsource FROM dic_resinfo WHERE resid='{0}'",EscapeSql(this._resid));
			DataTable dt = this._dbAgent.ExeQuery(strInfo);

			string strKey =  string.Format("SELECT enfield FROM dic_resdictionary WHERE resid='{0}' and iskey='Y'", EscapeSql(this._resid));
			DataTable dtKey = this._dbAgent.ExeQuery(strKey);

			// Both lookups must return rows; otherwise the two read-only boxes stay blank, but the
			// combo boxes are still loaded below.
			if(dt.Rows.Count > 0 && dtKey.Rows.Count >0)
			{
				this.txtSort.Text = dt.Rows[0]["viewinfo"].ToString();
				// The column, table and key names are taken as read from the dictionary rows; only
				// the object id is escaped. The first column of the first matching row becomes the
				// object name shown.
				string strObj = string.Format("SELECT {0} FROM {1} WHERE {2}='{3}'",dt.Rows[0]["viewfield"].ToString(),dt.Rows[0]["viewsource"].ToString(),dtKey.Rows[0]["enfield"].ToString(),EscapeSql(this._obj_id));
				DataTable dtObj = this._dbAgent.ExeQuery(strObj);
				if(dtObj.Rows.Count > 0)
					this.txtObj.Text = dtObj.Rows[0][0].ToString();
			}
			this.InitcmbTendName();	
			this.InitTendUp();
		}
		/// <summary>
		/// Offers only indexes of this resource type that have no threshold yet for this object. An
		/// index is skipped when its enfield equals any para_name already stored for the same resid
		/// and obj_id.
		/// </summary>
		public void InitcmbTendName()
		{
			this.cmbTendName.Properties.Items.Clear() ;
			string stsql = string.Format("select chfield,enfield ,perfdimension from dic_resperfindex where resid = '{0}'",EscapeSql(this._resid) );
			string stsql1 = string.Format("select para_name from perf_conf_threshold where resid = '{0}' and obj_id = '{1}'",EscapeSql(this._resid), EscapeSql(this._obj_id));
			DataTable dt1 = this._dbAgent.ExeQuery(stsql1);
			DataTable dt = this._dbAgent.ExeQuery(stsql );

			for(int i = 0; i<dt.Rows.Count;i++)
			{
				bool flag = true;
				for(int j = 0 ; j < dt1.Rows.Count; j++)
				{
					if(dt.Rows[i]["enfield"].ToString() == dt1.Rows[j]["para_name"].ToString())
					{
						flag = false;
						break;
					}
				}
				if(flag)
				{
					ComboBoxItem cbi = new ComboBoxItem();
					// Shown text is the index name with its unit in brackets, e.g. chfield CPU and
					// perfdimension % give "CPU(%)"; the value kept is enfield, which btAdd_Click
					// writes as para_name.
					cbi.Text = dt.Rows[i]["chfield"].ToString() + "(" + dt.Rows[i]["perfdimension"].ToString() + ")";
					cbi.Value = dt.Rows[i]["enfield"].ToString();
					cmbTendName.Properties.Items.Add(cbi);
				}
			}	
			// The first offered index is preselected; with none left, SelectedIndex stays below
			// zero and Add reports that no index is selected.
			if(cmbTendName.Properties.Items.Count>0)
				this.cmbTendName.SelectedItem = cmbTendName.Properties.Items[0];
		}

		/// <summary>
		/// 初始化趋势
		/// </summary>
		private void InitTendUp()
		{
			// Fills the trend list in the order the rows are returned. btAdd_Click saves the
			// selected position, not the text, as tend_up, so that position is what gets stored.
			this.cmbTendUp.Properties.Items.Clear();
			string strInfo = string.Format("select tend_up_name from perf_conf_threshold_trend");
			DataTable dt = this._dbAgent.ExeQuery(strInfo);
			for(int i = 0;i < dt.Rows.Count;i++)
			{
				this.cmbTendUp.Properties.Items.Add(dt.Rows[i][0].ToString());
			}
			if(cmbTendUp.Properties.Items.Count>0)
				this.cmbTendUp.SelectedItem = cmbTendUp.Properties.Items[0];
		}

		/// <summary>
		/// Every character of all four boxes must be an ASCII digit or '.'; empty boxes pass. A
		/// minus sign or full-width digit fails, so "-1" is rejected. Dot count is checked after
		/// the character pass.
		/// </summary>
		private bool check()
		{
			char theChar;
			foreach (char c in this.tbValue1.Text.ToCharArray())
			{
				theChar = c;
				if ((theChar >= '0' && theChar <= '9') || theChar == '.')
				{
				}
				else
				{
					return false;
				}
			}

			foreach (char c in this.tbValue2.Text.ToCharArray())
			{
				theChar = c;
				if ((theChar >= '0' && theChar <= '9') || theChar == '.')
				{
				}
				else
				{
					return false;
				}
			}

			foreach (char c in this.tbValue3.Text.ToCharArray())
			{
				theChar = c;
				if ((theChar >= '0' && theChar <= '9') || theChar == '.')
				{
				}
				else
				{
					return false;
				}
			}

			foreach (char c in this.tbValue4.Text.ToCharArray())
			{
				theChar = c;
				if ((theChar >= '0' && theChar <= '9') || theChar == '.')
				{
				}
				else
				{
					return false;
				}
			}

			if (!HasValidDots(this.tbValue1.Text) || !HasValidDots(this.tbValue2.Text) || !HasValidDots(this.tbValue3.Text) || !HasValidDots(this.tbValue4.Text))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// An empty text passes. Otherwise the text may hold at most one '.' and must hold at
		/// least one character that is not '.'.
		/// </summary>
		internal static bool HasValidDots(string text)
		{
			if (text == "")
				return true;
			// Counts dots by the length lost when they are removed: "1.2.3" has length 5 and 3
			// without dots, so 2 dots and false; "." has 1 dot and length 1, so it fails dots <
			// length.
			int dots = text.Length - text.Replace(".", "").Length;
			return dots <= 1 && dots < text.Length;
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
			if(this.cmbTendName.SelectedIndex <0 )
			{
				ObvarelMessageBox.Show("请选性能指标名称!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
				return ;			
			}
		
			if(this.cmbTendUp.SelectedIndex <0 )
			{
				ObvarelMessageBox.Show( "请选告警趋势!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
				return ;			
			}

			// At least one of the four values is required; any box may be left empty, and empty
			// ones are stored as NULL.
			if(this.tbValue1.Text == "" && this.tbValue2.Text == "" && this.tbValue3.Text == "" && this.tbValue4.Text == "")
			{
				ObvarelMessageBox.Show( "请输入性能门限值!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
				return ;			
			}
			// check runs before the ordering tests because Alarm_Large and Alarm_Small parse the
			// texts with Convert.ToSingle.
			if(!check())
			{
				ObvarelMessageBox.Show( "性能门限值应为数字格式!请检查输入值是否为数字，或检查选择的输入法模式是否为半角模式。", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
				return ;			
			}
			// Rejects only when all four are exactly "0"; "0.0", or zeros mixed with empty boxes,
			// pass.
			if(this.tbValue1.Text == "0" && this.tbValue2.Text == "0" && this.tbValue3.Text == "0" && this.tbValue4.Text == "0")
			{
				ObvarelMessageBox.Show( "“0”门限值无效!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
				return ;			
			}
			// The ordering check is picked by comparing the selected trend text with two fixed
			// strings; any other trend name skips ordering checks.
			if(cmbTendUp.SelectedItem.ToString() == "值越大告警越严重")
			{
				if(!Alarm_Large(this.tbValue1.Text, this.tbValue2.Text, this.tbValue3.Text, this.tbValue4.Text))
					return;
			}
			if(cmbTendUp.SelectedItem.ToString() =="值越小告警越严重")
			{
				if(!Alarm_Small(this.tbValue1.Text, this.tbValue2.Text, this.tbValue3.Text, this.tbValue4.Text))
					return;
			}
			// The literal null goes into the VALUES list unquoted, so an empty box stores NULL;
			// filled values go in unquoted as numbers, which check limited to digits and one dot.
			string v1 = "null";
			string v2 = "null";
			string v3 = "null";
			string v4 = "null";
			if(this.tbValue1.Text != "")
			 v1 = this.tbValue1.Text;
			if(this.tbValue2.Text != "")
			 v2 = this.tbValue2.Text;
			if(this.tbValue3.Text != "")
			 v3 = this.tbValue3.Text;
			if(this.tbValue4.Text != "")
			 v4 = this.tbValue4.Text;
			string resid = this._resid;
			string objid = this._obj_id;
			ComboBoxItem cbi = new ComboBoxItem();
			// The new ComboBoxItem above is replaced at once by the selected item, whose Value
			// holds the index's enfield.
			cbi = (ComboBoxItem)this.cmbTendName.SelectedItem;
			// tend_up receives the trend combo's SelectedIndex, the position filled by InitTendUp.
			string strInsert = string.Format("INSERT INTO perf_conf_threshold(resid,obj_id,para_name,value1,value2,value3,value4,tend_up) VALUES ('{0}', '{1}', '{2}',{3},{4},{5},{6},{7})",EscapeSql(this._resid),EscapeSql(this._obj_id),EscapeSql(Convert.ToString(cbi.Value)),v1,v2,v3,v4,this.cmbTendUp.SelectedIndex);
			// The log entry ends in "1" when at least one row was inserted and "0" otherwise.
			if(this._dbAgent.ExeNonQuery(strInsert) > 0)
			{
				ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser,"2","对象性能门限管理","添加" + this.txtObj.Text + "的性能门限值","1");
			}
			else
			{
				ClsCommonFun.AddOperationLog(ClsCommonVar.GlobalCurrentUser,"2","对象性能门限管理","添加" + this.txtObj.Text + "的性能门限值","0");
			}
			// The form is disposed whatever the insert result; the user sees no message about it.
			this.Dispose(true);
		}

		/// <summary>
		/// For the larger-is-worse trend, filled values must not increase from box 1 to box 4;
		/// equal values pass since only a strict rise fails. Each branch matches one pattern of
		/// filled boxes and compares neighbours among the filled ones, covering all eleven patterns
		/// with two or more filled; zero or one filled value passes. Example: 90, empty, 70, 80
		/// hits the 1-3-4 branch and fails because 70 &lt; 80.
		/// </summary>
		public bool Alarm_Large(string tbValue1, string tbValue2, string tbValue3, string tbValue4)
		{
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 == "" && tbValue2 == "" &&  tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue3) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue4) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) < Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) < Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) < Convert.ToSingle(tbValue4) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐小的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Mirror of Alarm_Large for the smaller-is-worse trend: filled values must not decrease
		/// from box 1 to box 4, equal values pass. Example: 10, 20, empty, 15 hits the 1-2-4 branch
		/// and fails because 20 &gt; 15.
		/// </summary>
		public bool Alarm_Small(string tbValue1, string tbValue2, string tbValue3, string tbValue4)
		{
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 == "" && tbValue2 == "" &&  tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4) )
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue4))
				{
					ObvarelMessageBox.Show("请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 == "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue3) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue4) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 == "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 == "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3))
				{
					ObvarelMessageBox.Show( "请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 == "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2) ||  Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			if(tbValue1 != "" && tbValue2 != "" && tbValue3 != "" && tbValue4 != "")
			{
				if(Convert.ToSingle(tbValue1) > Convert.ToSingle(tbValue2) || Convert.ToSingle(tbValue2) > Convert.ToSingle(tbValue3) || Convert.ToSingle(tbValue3) > Convert.ToSingle(tbValue4) )
				{
					ObvarelMessageBox.Show( "请按照从上到下渐大的顺序选择门限!", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);			
					return false;
				}
			}
			return true;
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			// Closes the form without writing anything to the database.
			this.Dispose(true);
		}

		private void FrmGREAttPerfAdd_Load(object sender, System.EventArgs e)
		{
            // Passes this form to the shared helper ClsCommonFun.InitIcon once the form loads.
            ClsCommonFun.InitIcon(this);	
		}
		

	}
}

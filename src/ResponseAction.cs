/*
 * Lets a user pick an alarm event (entity type, entity and cause) and the action to run in
 * response, then checks it and saves it as a StResponseAction through AlarmResAction. The
 * constructor fills the entity type, process and action type lists, and choosing an entity type
 * reloads the entity and cause lists through its change handler. SetOriValue loads an existing
 * record into the controls by matching stored values to list items. SaveData runs CheckData, then
 * SetValue copies the controls back into the record; when the record has an empty id, SetValue
 * first asks CheckInfo whether it already exists. Action type "2" makes the form ask for a file
 * name instead of a process name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObvarelCommonSupport;
using LorviRo.AlarmResponseAction;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;



namespace LorviRo
{
	/// <summary>
	/// Summary description for ResponseAction.
	/// </summary>
	public class ResponseAction : System.Windows.Forms.UserControl
	{
		private DevExpress.XtraEditors.GroupControl grpAlarmEvent;
		private DevExpress.XtraEditors.LabelControl lbAlarmType;
		private DevExpress.XtraEditors.LabelControl lbAlarmEntity;
		private DevExpress.XtraEditors.LabelControl lbAlarmCause;
		private DevExpress.XtraEditors.ComboBoxEdit cbbAlarmCause;
		private DevExpress.XtraEditors.GroupControl grpResponse;
		private DevExpress.XtraEditors.LabelControl lbActType;
		private DevExpress.XtraEditors.ComboBoxEdit cbbProType;
		private DevExpress.XtraEditors.LabelControl lbProName;
		private DevExpress.XtraEditors.ComboBoxEdit cbbProName;
		private DevExpress.XtraEditors.LabelControl lbProPram;
		private DevExpress.XtraEditors.TextEdit tbProPram;
		private DevExpress.XtraEditors.LabelControl lbPath;
		private DevExpress.XtraEditors.TextEdit tbPath;
		private DevExpress.XtraEditors.LabelControl lbRemarks;
		private DevExpress.XtraEditors.MemoEdit tbRemarks;
		private DevExpress.XtraEditors.ComboBoxEdit cbbAlarmType;
		private DevExpress.XtraEditors.LabelControl lbFileName;
		private DevExpress.XtraEditors.ComboBoxEdit cbbAlarmEntity;
		private DevExpress.XtraEditors.TextEdit tbFileName;
		private DevExpress.XtraEditors.TextEdit textBox1;

		/// <summary>
		/// Created in Init and used for every list lookup, the duplicate check and the save.
		/// </summary>
		AlarmResAction alarmResAction;
		/// <summary>
		/// Server id passed to the constructor; it filters the process and entity lists and is
		/// written into every saved record.
		/// </summary>
		string server_id;
		/// <summary>
		/// Null until SetOriValue hands in a record or SaveData creates one; a null or empty id
		/// marks a record that has not been saved yet.
		/// </summary>
		StResponseAction stResponseAction;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ResponseAction(string strServer)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			server_id = strServer;

			// Each editor gets its own empty ContextMenu in place of its default right-click menu.
			this.cbbAlarmCause.ContextMenu = new ContextMenu();
			this.cbbAlarmEntity.ContextMenu = new ContextMenu();
			this.cbbAlarmType.ContextMenu = new ContextMenu();
			this.cbbProName.ContextMenu = new ContextMenu();
			this.cbbProType.ContextMenu = new ContextMenu();
			this.tbFileName.ContextMenu = new ContextMenu();
			this.tbPath.ContextMenu = new ContextMenu();
			this.tbProPram.ContextMenu = new ContextMenu();
			this.tbRemarks.ContextMenu = new ContextMenu();
			this.textBox1.ContextMenu = new ContextMenu();

			// Must run after InitializeComponent and after server_id is set, because Init fills
			// the controls and passes server_id to GetAppName.
			Init();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpAlarmEvent = new DevExpress.XtraEditors.GroupControl();
			this.cbbAlarmType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbbAlarmEntity = new DevExpress.XtraEditors.ComboBoxEdit();
			this.cbbAlarmCause = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbAlarmCause = new DevExpress.XtraEditors.LabelControl();
			this.lbAlarmEntity = new DevExpress.XtraEditors.LabelControl();
			this.lbAlarmType = new DevExpress.XtraEditors.LabelControl();
			this.grpResponse = new DevExpress.XtraEditors.GroupControl();
			this.textBox1 = new DevExpress.XtraEditors.TextEdit();
			this.lbFileName = new DevExpress.XtraEditors.LabelControl();
			this.tbFileName = new DevExpress.XtraEditors.TextEdit();
			this.lbActType = new DevExpress.XtraEditors.LabelControl();
			this.cbbProType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbProName = new DevExpress.XtraEditors.LabelControl();
			this.cbbProName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbProPram = new DevExpress.XtraEditors.LabelControl();
			this.tbProPram = new DevExpress.XtraEditors.TextEdit();
			this.lbPath = new DevExpress.XtraEditors.LabelControl();
			this.tbPath = new DevExpress.XtraEditors.TextEdit();
			this.lbRemarks = new DevExpress.XtraEditors.LabelControl();
			this.tbRemarks = new DevExpress.XtraEditors.MemoEdit();
			((System.ComponentModel.ISupportInitialize)(this.grpAlarmEvent)).BeginInit();
			this.grpAlarmEvent.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbAlarmType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbAlarmEntity.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbAlarmCause.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResponse)).BeginInit();
			this.grpResponse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbProType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbProName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbProPram.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPath.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// grpAlarmEvent
			// 
			this.grpAlarmEvent.Controls.Add(this.cbbAlarmType);
			this.grpAlarmEvent.Controls.Add(this.cbbAlarmEntity);
			this.grpAlarmEvent.Controls.Add(this.cbbAlarmCause);
			this.grpAlarmEvent.Controls.Add(this.lbAlarmCause);
			this.grpAlarmEvent.Controls.Add(this.lbAlarmEntity);
			this.grpAlarmEvent.Controls.Add(this.lbAlarmType);
			this.grpAlarmEvent.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpAlarmEvent.Location = new System.Drawing.Point(0, 0);
			this.grpAlarmEvent.Name = "grpAlarmEvent";
			this.grpAlarmEvent.Size = new System.Drawing.Size(512, 115);
			this.grpAlarmEvent.TabIndex = 30;
			this.grpAlarmEvent.Text = "特定告警事件";
			// 
			// cbbAlarmType
			// 
			this.cbbAlarmType.Location = new System.Drawing.Point(144, 31);
			this.cbbAlarmType.Name = "cbbAlarmType";
			this.cbbAlarmType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												 new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbAlarmType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbAlarmType.Size = new System.Drawing.Size(344, 21);
			this.cbbAlarmType.TabIndex = 33;
			this.cbbAlarmType.SelectedIndexChanged += new System.EventHandler(this.cbbAlarmType_SelectedIndexChanged);
			// 
			// cbbAlarmEntity
			// 
			this.cbbAlarmEntity.Location = new System.Drawing.Point(144, 59);
			this.cbbAlarmEntity.Name = "cbbAlarmEntity";
			this.cbbAlarmEntity.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbAlarmEntity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbAlarmEntity.Size = new System.Drawing.Size(344, 21);
			this.cbbAlarmEntity.TabIndex = 32;
			this.cbbAlarmEntity.SelectedIndexChanged += new System.EventHandler(this.cbbAlarmEntity_SelectedIndexChanged);
			// 
			// cbbAlarmCause
			// 
			this.cbbAlarmCause.Location = new System.Drawing.Point(144, 86);
			this.cbbAlarmCause.Name = "cbbAlarmCause";
			this.cbbAlarmCause.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbAlarmCause.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbAlarmCause.Size = new System.Drawing.Size(344, 21);
			this.cbbAlarmCause.TabIndex = 31;
			// 
			// lbAlarmCause
			// 
			this.lbAlarmCause.Location = new System.Drawing.Point(32, 88);
			this.lbAlarmCause.Name = "lbAlarmCause";
			this.lbAlarmCause.Size = new System.Drawing.Size(52, 14);
			this.lbAlarmCause.TabIndex = 30;
			this.lbAlarmCause.Text = "告警原因:";
			// 
			// lbAlarmEntity
			// 
			this.lbAlarmEntity.Location = new System.Drawing.Point(32, 61);
			this.lbAlarmEntity.Name = "lbAlarmEntity";
			this.lbAlarmEntity.Size = new System.Drawing.Size(52, 14);
			this.lbAlarmEntity.TabIndex = 28;
			this.lbAlarmEntity.Text = "告警实体:";
			// 
			// lbAlarmType
			// 
			this.lbAlarmType.Location = new System.Drawing.Point(32, 33);
			this.lbAlarmType.Name = "lbAlarmType";
			this.lbAlarmType.Size = new System.Drawing.Size(76, 14);
			this.lbAlarmType.TabIndex = 0;
			this.lbAlarmType.Text = "告警实体类型:";
			// 
			// grpResponse
			// 
			this.grpResponse.Controls.Add(this.textBox1);
			this.grpResponse.Controls.Add(this.lbFileName);
			this.grpResponse.Controls.Add(this.tbFileName);
			this.grpResponse.Controls.Add(this.lbActType);
			this.grpResponse.Controls.Add(this.cbbProType);
			this.grpResponse.Controls.Add(this.lbProName);
			this.grpResponse.Controls.Add(this.cbbProName);
			this.grpResponse.Controls.Add(this.lbProPram);
			this.grpResponse.Controls.Add(this.tbProPram);
			this.grpResponse.Controls.Add(this.lbPath);
			this.grpResponse.Controls.Add(this.tbPath);
			this.grpResponse.Controls.Add(this.lbRemarks);
			this.grpResponse.Controls.Add(this.tbRemarks);
			this.grpResponse.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpResponse.Location = new System.Drawing.Point(0, 115);
			this.grpResponse.Name = "grpResponse";
			this.grpResponse.Size = new System.Drawing.Size(512, 223);
			this.grpResponse.TabIndex = 31;
			this.grpResponse.Text = "告警响应动作";
			// 
			// textBox1
			// 
			this.textBox1.EditValue = "textBox1";
			this.textBox1.Location = new System.Drawing.Point(320, 264);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 21);
			this.textBox1.TabIndex = 31;
			// 
			// lbFileName
			// 
			this.lbFileName.Location = new System.Drawing.Point(32, 57);
			this.lbFileName.Name = "lbFileName";
			this.lbFileName.Size = new System.Drawing.Size(40, 14);
			this.lbFileName.TabIndex = 30;
			this.lbFileName.Text = "文件名:";
			this.lbFileName.Visible = false;
			// 
			// tbFileName
			// 
			this.tbFileName.EditValue = "";
			this.tbFileName.Location = new System.Drawing.Point(144, 54);
			this.tbFileName.Name = "tbFileName";
			this.tbFileName.Size = new System.Drawing.Size(344, 21);
			this.tbFileName.TabIndex = 29;
			this.tbFileName.Visible = false;
			// 
			// lbActType
			// 
			this.lbActType.Location = new System.Drawing.Point(32, 31);
			this.lbActType.Name = "lbActType";
			this.lbActType.Size = new System.Drawing.Size(76, 14);
			this.lbActType.TabIndex = 28;
			this.lbActType.Text = "响应动作类型:";
			// 
			// cbbProType
			// 
			this.cbbProType.Location = new System.Drawing.Point(144, 28);
			this.cbbProType.Name = "cbbProType";
			this.cbbProType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbProType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbbProType.Size = new System.Drawing.Size(344, 21);
			this.cbbProType.TabIndex = 27;
			this.cbbProType.SelectedIndexChanged += new System.EventHandler(this.cbbProType_SelectedIndexChanged);
			// 
			// lbProName
			// 
			this.lbProName.Location = new System.Drawing.Point(32, 57);
			this.lbProName.Name = "lbProName";
			this.lbProName.Size = new System.Drawing.Size(52, 14);
			this.lbProName.TabIndex = 17;
			this.lbProName.Text = "进程名称:";
			// 
			// cbbProName
			// 
			this.cbbProName.Location = new System.Drawing.Point(144, 54);
			this.cbbProName.Name = "cbbProName";
			this.cbbProName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbbProName.Size = new System.Drawing.Size(344, 21);
			this.cbbProName.TabIndex = 18;
			// 
			// lbProPram
			// 
			this.lbProPram.Location = new System.Drawing.Point(32, 84);
			this.lbProPram.Name = "lbProPram";
			this.lbProPram.Size = new System.Drawing.Size(52, 14);
			this.lbProPram.TabIndex = 25;
			this.lbProPram.Text = "执行参数:";
			// 
			// tbProPram
			// 
			this.tbProPram.EditValue = "";
			this.tbProPram.Location = new System.Drawing.Point(144, 81);
			this.tbProPram.Name = "tbProPram";
			this.tbProPram.Size = new System.Drawing.Size(344, 21);
			this.tbProPram.TabIndex = 26;
			// 
			// lbPath
			// 
			this.lbPath.Location = new System.Drawing.Point(32, 111);
			this.lbPath.Name = "lbPath";
			this.lbPath.Size = new System.Drawing.Size(52, 14);
			this.lbPath.TabIndex = 19;
			this.lbPath.Text = "绝对路径:";
			// 
			// tbPath
			// 
			this.tbPath.EditValue = "";
			this.tbPath.Location = new System.Drawing.Point(144, 108);
			this.tbPath.Name = "tbPath";
			this.tbPath.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
			this.tbPath.Properties.Appearance.Options.UseBackColor = true;
			this.tbPath.Size = new System.Drawing.Size(344, 21);
			this.tbPath.TabIndex = 20;
			// 
			// lbRemarks
			// 
			this.lbRemarks.Location = new System.Drawing.Point(32, 137);
			this.lbRemarks.Name = "lbRemarks";
			this.lbRemarks.Size = new System.Drawing.Size(28, 14);
			this.lbRemarks.TabIndex = 23;
			this.lbRemarks.Text = "备注:";
			// 
			// tbRemarks
			// 
			this.tbRemarks.EditValue = "";
			this.tbRemarks.Location = new System.Drawing.Point(144, 135);
			this.tbRemarks.Name = "tbRemarks";
			this.tbRemarks.Size = new System.Drawing.Size(344, 72);
			this.tbRemarks.TabIndex = 24;
			// 
			// ResponseAction
			// 
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.grpResponse);
			this.Controls.Add(this.grpAlarmEvent);
			this.Name = "ResponseAction";
			this.Size = new System.Drawing.Size(512, 370);
			((System.ComponentModel.ISupportInitialize)(this.grpAlarmEvent)).EndInit();
			this.grpAlarmEvent.ResumeLayout(false);
			this.grpAlarmEvent.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbbAlarmType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbAlarmEntity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbAlarmCause.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpResponse)).EndInit();
			this.grpResponse.ResumeLayout(false);
			this.grpResponse.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBox1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbProType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbbProName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbProPram.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbPath.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbRemarks.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void Init()
		{
			// The lists must be filled before the SelectedIndex assignments below. Setting
			// cbbAlarmType to index 0 fires cbbAlarmType_SelectedIndexChanged, which loads the
			// entities and causes for the first type. Setting cbbProType to index 0 selects the
			// first action type and shows the process name field.
			alarmResAction = new AlarmResAction();	
			GetResType();
			GetAppName(server_id);
			GetAppType();
			cbbProType.SelectedIndex = 0;
			cbbAlarmType.SelectedIndex = 0;
		}

		/// <summary>
		/// Order matters here: the entity type is selected first so its change handler reloads the
		/// entity and cause lists before those values are matched. The action type is set before
		/// the file name so the matching field is the visible one.
		/// </summary>
		public void SetOriValue( StResponseAction _stResponseAction)
		{
			stResponseAction = _stResponseAction;
			string strResTyp = stResponseAction.residValue;
			SetComboBox(strResTyp,cbbAlarmType);

			// The entity items' Value is the plain object id, the same value that is saved.
			string strObj_id = stResponseAction.obj_idValue;
			SetComboBox(strObj_id,cbbAlarmEntity);

			string strCasue = stResponseAction.alarm_causeValue;
			SetComboBox(strCasue,cbbAlarmCause);

			string strActTyp = stResponseAction.action_typeValue;
			SetComboBox(strActTyp,cbbProType);

			this.tbPath.Text = stResponseAction.file_path;
			this.tbRemarks.Text = stResponseAction.remark;	
			this.tbProPram.Text = stResponseAction.start_para;

			// For action type "2" the file name goes into the free-text file field. Any other type
			// is matched against the process list by display text.
			if (strActTyp=="2")
			{
				this.tbFileName.Text = stResponseAction.file_name;
			}
			else
			{
				SetProName(stResponseAction.file_name);
			}
		}

		/// <summary>
		/// Selects the first item whose Value equals strValue. When nothing matches, the current
		/// selection is left as it is. Exceptions are caught and written to the console, so a
		/// failed match never reaches the caller.
		/// </summary>
		private void SetComboBox(string strValue,ComboBoxEdit cbb)
		{
			try
			{
				int iIndex = -1;				
				for (int i = 0;i<cbb.Properties.Items.Count;i++)
				{
					ComboBoxItem objItem = cbb.Properties.Items[i] as ComboBoxItem;
					if (objItem.Value == strValue)
					{
						iIndex = i;
						break;
					}
				}

				if (iIndex>=0)
				{
					cbb.SelectedIndex = iIndex;
				}
			}
			catch(Exception exc)
			{
				System.Console.Write(exc.ToString());
			}
		}

		/// <summary>
		/// Matches on the item's display Text, not its Value. A name that is not in the list is
		/// still shown as typed text, and SetValue later saves cbbProName.Text as it stands.
		/// </summary>
		private void SetProName(string strValue)
		{
			try
			{
				bool bFlag = false;
				for (int i = 0;i<cbbProName.Properties.Items.Count;i++)
				{
					ComboBoxItem objItem = cbbProName.Properties.Items[i] as ComboBoxItem;
					if (objItem.Text == strValue)
					{
						cbbProName.SelectedIndex = i;
						bFlag = true;
						break;
					}
				}

				if (!bFlag)
				{
					this.cbbProName.Text = strValue;
				}

			}
			catch(Exception exc)
			{
				System.Console.Write(exc.ToString());
			}
		}

		private void cbbProType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Compares the display text of the action type item whose Value is "2". Batch mode
			// hides the process picker, shows the file name box, and clears and locks the
			// parameters. Leaving batch mode unlocks the parameters but does not restore their
			// earlier text.
			if( this.cbbProType.Text=="执行批命令")
			{
				this.lbProName.Visible = false;
				this.cbbProName.Visible = false;
				this.lbFileName.Visible = true;
				this.tbFileName.Visible = true;
				this.tbProPram.Text="";
				this.tbProPram.Properties.ReadOnly = true;
			}
			else
			{
				this.lbProName.Visible = true;
				this.cbbProName.Visible = true;
				this.lbFileName.Visible = false;
				this.tbFileName.Visible = false;
				this.tbProPram.Properties.ReadOnly = false;
			}
		}

		private void ResponseAction_Load(object sender, System.EventArgs e)
		{
			// DesignMode is true while the control is hosted in the forms designer, so Init only
			// runs when the program is running.
			if (!this.DesignMode)
			{
				Init();
			}
		}

		private void cbbAlarmEntity_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void cbbAlarmType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboBoxItem objTyp = this.cbbAlarmType.Properties.Items[this.cbbAlarmType.SelectedIndex] as ComboBoxItem;
			
			string resid = objTyp.Value;
			// The last argument is true only when the selected item's display text is "服务器".
			GetAlarmEntity(resid,server_id,((objTyp.Text=="服务器")?true:false));
			GetAlarmCause(resid);
		}

		private void GetAppType()
		{
			// The order of these three items sets their indexes, so index 0 (Value "0") is the
			// default picked in Init. Value "2" is the batch command type that the other methods
			// test for.
			ComboBoxItem item = new ComboBoxItem();
			item.Text = "启动进程";
			item.Value = "0";

			ComboBoxItem item1 = new ComboBoxItem();
			item1.Text = "关闭进程";
			item1.Value = "1";

			ComboBoxItem item2 = new ComboBoxItem();
			item2.Text = "执行批命令";
			item2.Value = "2";

			this.cbbProType.Properties.Items.Add(item);
			this.cbbProType.Properties.Items.Add(item1);
			this.cbbProType.Properties.Items.Add(item2);
		}

		private void GetAppName(string strServerId)
		{
			this.cbbProName.Properties.Items.Clear();
			// The array is passed by ref so the call can return its own array. Items are added
			// only when the call returns true; otherwise the list stays empty after Clear.
			ComboBoxItem[] itemArray = new ComboBoxItem[1];
			if( alarmResAction.GetAppName(strServerId,ref itemArray))
			{
				foreach(ComboBoxItem item in itemArray)
				{
					this.cbbProName.Properties.Items.Add(item);
				}
			}

		}

		private void GetResType()
		{
			this.cbbAlarmType.Properties.Items.Clear();
			ComboBoxItem[] itemArray = new ComboBoxItem[1];
			if( alarmResAction.GetResType(ref itemArray))
			{
				foreach(ComboBoxItem item in itemArray)
				{
					this.cbbAlarmType.Properties.Items.Add(item);
				}
			}
		}

		private void GetAlarmEntity(string resid, string strServer, bool bServer)
		{
			// Clearing the text and selection drops any entity left over from the previous type,
			// so CheckData rejects the form until a new entity is picked.
			this.cbbAlarmEntity.Properties.Items.Clear();
			this.cbbAlarmEntity.Text = "";
			this.cbbAlarmEntity.SelectedIndex = -1;
			ComboBoxItem[] itemArray = new ComboBoxItem[1];
			if( alarmResAction.GetAlarmEntity(resid, strServer,ref itemArray ,bServer))
			{
				foreach(ComboBoxItem item in itemArray)
				{
					this.cbbAlarmEntity.Properties.Items.Add(item);
				}
			}
		}

		private void GetAlarmCause(string resid)
		{
			this.cbbAlarmCause.Properties.Items.Clear();
			this.cbbAlarmCause.SelectedIndex = -1;
			this.cbbAlarmCause.Text = "";
			ComboBoxItem[] itemArray = new ComboBoxItem[1];
			if (this.alarmResAction.GetAlarmCause(resid,ref itemArray))
			{
				foreach( ComboBoxItem item in itemArray)
				{
					this.cbbAlarmCause.Properties.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Both branches save through SetValue. A record is created here only when SetOriValue was
		/// never called; CheckData must pass first.
		/// </summary>
		public bool SaveData()
		{
			if (CheckData())
			{
				if (stResponseAction==null)
				{
					stResponseAction = new StResponseAction();
					return SetValue();
				}
				else
				{
					return SetValue();
				}
			}
			else
				return false;
		}

		private bool SetValue()
		{
			// These casts rely on CheckData having confirmed that each of the four lists has a
			// selected item.
			ComboBoxItem ResTyp = cbbAlarmType.SelectedItem as ComboBoxItem;		
			ComboBoxItem obj_id = cbbAlarmEntity.SelectedItem as ComboBoxItem;
			ComboBoxItem Cause = this.cbbAlarmCause.SelectedItem as ComboBoxItem;
			ComboBoxItem ActTyp = this.cbbProType.SelectedItem as ComboBoxItem;

			this.stResponseAction.resid = ResTyp.Value;
			this.stResponseAction.server_id = server_id;
			this.stResponseAction.obj_id = obj_id.Value;
			this.stResponseAction.alarm_cause = Cause.Value;
			this.stResponseAction.action_type = ActTyp.Value;

			if (this.stResponseAction.action_type == "2")
			{
				this.stResponseAction.file_name = this.tbFileName.Text;
			}
			else
			{
				this.stResponseAction.file_name = this.cbbProName.Text;
			}

			this.stResponseAction.start_para = this.tbProPram.Text;
			this.stResponseAction.file_path = this.tbPath.Text;
			this.stResponseAction.remark = this.tbRemarks.Text;

			//增加时判断记录是否已存在

			if( this.stResponseAction.id == null || this.stResponseAction.id == "")
			{
				if (!this.alarmResAction.CheckInfo(stResponseAction))
				{
					ShowErrorMsg("数据已存在，请先删除或对其进行修改");
					return false;
				}			
			}

			if( this.alarmResAction.SaveData(stResponseAction))
			{
				ObvarelMessageBox.Show("保存成功!","提示信息",MessageBoxButtons.OK,MessageBoxIcon.Information);
				return true;
			}
			else
			{
				ShowErrorMsg("保存失败!");
				return false;
			}
		}

		//检查录入的数据
		private bool CheckData()
		{
			// Checks run in on-screen order and stop at the first failure, so the user sees one
			// warning at a time. The parameter and remark fields are never required.
			if( this.cbbAlarmType.Properties.Items.Count == 0 || this.cbbAlarmType.SelectedIndex < 0 )
			{
				ShowErrorMsg("告警实体类型不能为空!");
				return false;
			}
			else if (this.cbbAlarmEntity.Properties.Items.Count == 0 || this.cbbAlarmEntity.SelectedIndex < 0)
			{
				ShowErrorMsg("告警实体不能为空!");
				return false;
			}
			else if (this.cbbAlarmCause.Properties.Items.Count == 0 || this.cbbAlarmCause.SelectedIndex < 0)
			{
				ShowErrorMsg("告警原因不能为空!");
				return false;
			}
			else if (this.cbbProType.Properties.Items.Count == 0 || this.cbbProType.SelectedIndex < 0)
			{
				ShowErrorMsg("响应类型不能为空!");
				return false;
			}
			else 
			{
				ComboBoxItem ActTyp = this.cbbProType.SelectedItem as ComboBoxItem;
				string act_type =ActTyp.Value ;

				// The required name field depends on the action type: type "2" needs a file name,
				// and every other type needs a process name, typed or picked.
				if( act_type == "2")
				{
					if (this.tbFileName.Text.Trim() == "")
					{
						ShowErrorMsg("文件名不能为空!");
						return false;
					}
				}
				else
				{
					if ( this.cbbProName.Text.Trim() == "")
					{
						ShowErrorMsg("进程名不能为空!");
						return false;
					}	
				}

				if ( this.tbPath.Text.Trim() == "")
				{
					ShowErrorMsg("路径不能为空!");
					return false;
				}

				return true;
			}
		}
		private void ShowErrorMsg(string strMsg)
		{
			ObvarelMessageBox.Show(strMsg,"错误信息",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

	}
}

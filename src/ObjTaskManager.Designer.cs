namespace LorviRo
{
    partial class ObjTaskManager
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjTaskManager));
            this.btnTaskAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnTaskDel = new DevExpress.XtraEditors.SimpleButton();
            this.btnTaskEdit = new DevExpress.XtraEditors.SimpleButton();
            this.treeTaskRule = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.taskGroup = new DevExpress.XtraEditors.GroupControl();
            this.treeDetail = new DevExpress.XtraTreeList.TreeList();
            this.treeListColKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnStatus = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.taskGroup)).BeginInit();
            this.taskGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeDetail)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTaskAdd
            // 
            this.btnTaskAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaskAdd.Location = new System.Drawing.Point(366, 346);
            this.btnTaskAdd.Name = "btnTaskAdd";
            this.btnTaskAdd.Size = new System.Drawing.Size(75, 23);
            this.btnTaskAdd.TabIndex = 3;
            this.btnTaskAdd.Text = "新建";
            this.btnTaskAdd.Click += new System.EventHandler(this.btnTaskAdd_Click);
            // 
            // btnTaskDel
            // 
            this.btnTaskDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaskDel.Location = new System.Drawing.Point(528, 346);
            this.btnTaskDel.Name = "btnTaskDel";
            this.btnTaskDel.Size = new System.Drawing.Size(75, 23);
            this.btnTaskDel.TabIndex = 5;
            this.btnTaskDel.Text = "删除";
            this.btnTaskDel.Click += new System.EventHandler(this.btnTaskDel_Click);
            // 
            // btnTaskEdit
            // 
            this.btnTaskEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTaskEdit.Location = new System.Drawing.Point(447, 346);
            this.btnTaskEdit.Name = "btnTaskEdit";
            this.btnTaskEdit.Size = new System.Drawing.Size(75, 23);
            this.btnTaskEdit.TabIndex = 4;
            this.btnTaskEdit.Text = "编辑";
            this.btnTaskEdit.Click += new System.EventHandler(this.btnTaskEdit_Click);
            // 
            // treeTaskRule
            // 
            this.treeTaskRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeTaskRule.ImageIndex = 0;
            this.treeTaskRule.ImageList = this.imageList1;
            this.treeTaskRule.Location = new System.Drawing.Point(2, 21);
            this.treeTaskRule.Name = "treeTaskRule";
            this.treeTaskRule.SelectedImageIndex = 0;
            this.treeTaskRule.Size = new System.Drawing.Size(295, 315);
            this.treeTaskRule.TabIndex = 0;
            this.treeTaskRule.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeTaskRule_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "noactive.gif");
            this.imageList1.Images.SetKeyName(1, "active.gif");
            this.imageList1.Images.SetKeyName(2, "设备状态监测任务.png");
            this.imageList1.Images.SetKeyName(3, "资源信息同步任务.png");
            this.imageList1.Images.SetKeyName(4, "性能采集任务.png");
            this.imageList1.Images.SetKeyName(5, "进程状态监测任务.png");
            this.imageList1.Images.SetKeyName(6, "服务状态监测任务.png");
            this.imageList1.Images.SetKeyName(7, "启用.png");
            this.imageList1.Images.SetKeyName(8, "禁用.png");
            // 
            // taskGroup
            // 
            this.taskGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.taskGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.taskGroup.AppearanceCaption.Options.UseFont = true;
            this.taskGroup.Controls.Add(this.treeTaskRule);
            this.taskGroup.Location = new System.Drawing.Point(1, 1);
            this.taskGroup.Margin = new System.Windows.Forms.Padding(1);
            this.taskGroup.Name = "taskGroup";
            this.taskGroup.Size = new System.Drawing.Size(299, 338);
            this.taskGroup.TabIndex = 14;
            this.taskGroup.Text = "监测任务列表";
            // 
            // treeDetail
            // 
            this.treeDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.treeDetail.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColKey,
            this.treeListColValue});
            this.treeDetail.Location = new System.Drawing.Point(302, 1);
            this.treeDetail.Margin = new System.Windows.Forms.Padding(1);
            this.treeDetail.Name = "treeDetail";
            this.treeDetail.OptionsBehavior.Editable = false;
            this.treeDetail.OptionsMenu.EnableColumnMenu = false;
            this.treeDetail.OptionsMenu.EnableFooterMenu = false;
            this.treeDetail.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeDetail.OptionsView.ShowIndicator = false;
            this.treeDetail.Size = new System.Drawing.Size(300, 338);
            this.treeDetail.TabIndex = 1;
            // 
            // treeListColKey
            // 
            this.treeListColKey.Caption = "项目";
            this.treeListColKey.FieldName = "key";
            this.treeListColKey.Name = "treeListColKey";
            this.treeListColKey.OptionsColumn.AllowEdit = false;
            this.treeListColKey.OptionsColumn.AllowMove = false;
            this.treeListColKey.OptionsColumn.AllowSort = false;
            this.treeListColKey.Visible = true;
            this.treeListColKey.VisibleIndex = 0;
            // 
            // treeListColValue
            // 
            this.treeListColValue.Caption = "值";
            this.treeListColValue.FieldName = "value";
            this.treeListColValue.Name = "treeListColValue";
            this.treeListColValue.OptionsColumn.AllowEdit = false;
            this.treeListColValue.OptionsColumn.AllowMove = false;
            this.treeListColValue.OptionsColumn.AllowSort = false;
            this.treeListColValue.Visible = true;
            this.treeListColValue.VisibleIndex = 1;
            // 
            // btnStatus
            // 
            this.btnStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStatus.Location = new System.Drawing.Point(3, 346);
            this.btnStatus.Name = "btnStatus";
            this.btnStatus.Size = new System.Drawing.Size(60, 23);
            this.btnStatus.TabIndex = 2;
            this.btnStatus.Text = "启用";
            this.btnStatus.Click += new System.EventHandler(this.btnStatus_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.taskGroup, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeDetail, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(603, 340);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(285, 346);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // ObjTaskManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnStatus);
            this.Controls.Add(this.btnTaskAdd);
            this.Controls.Add(this.btnTaskEdit);
            this.Controls.Add(this.btnTaskDel);
            this.Name = "ObjTaskManager";
            this.Size = new System.Drawing.Size(603, 372);
            ((System.ComponentModel.ISupportInitialize)(this.taskGroup)).EndInit();
            this.taskGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeDetail)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnTaskAdd;
        private DevExpress.XtraEditors.SimpleButton btnTaskDel;
        private DevExpress.XtraEditors.SimpleButton btnTaskEdit;
        private System.Windows.Forms.TreeView treeTaskRule;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraEditors.GroupControl taskGroup;
        private DevExpress.XtraEditors.SimpleButton btnStatus;
        private DevExpress.XtraTreeList.TreeList treeDetail;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColValue;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
    }
}

/*
 * Runs a system-initialisation wizard whose finish step rewrites the database rows behind a
 * default monitor view and the startup display setting. The constructor checks for one
 * dic_fundictionary row, and the resulting flag, bVisio, decides both whether the topology page is
 * added and which layout and funid the finish step writes. On completion, OnCompleteWizard deletes
 * the old monitor by name, reserves a new id from a sequence, inserts monitor and object rows,
 * upserts DEFAULT_DISPLAY for the current user, and registers the server IP typed on the first
 * page. The bComplate flag lets the closing handler skip its confirmation once completion has run.
 */
#region

using System;
using System.Windows.Forms;
using ObvarelCommonSupport;
using ObvarelCommonSupport.Controls.Wizard;

#endregion

namespace LorviRo.SysDataInit
{
    public class SysDataInitWizard : SimpleWizardBase
    {
        #region 成员变量

        /// <summary>
        /// Becomes true only at the end of OnCompleteWizard, whether the database work succeeded or
        /// threw; SysDataInitWizard_FormClosing reads it to decide whether to ask before closing.
        /// </summary>
        private bool bComplate;
        /// <summary>
        /// Computed once in the constructor from the funindex=30 lookup and read again in
        /// OnCompleteWizard, so the page set and the layout written always agree for one wizard
        /// instance.
        /// </summary>
        private bool bVisio;
        /// <summary>
        /// Backing field for dbAgent; it stays null until the first property access creates the
        /// agent.
        /// </summary>
        private IDBAgent aDbAgent;
        /// <summary>
        /// Kept as a field because OnCompleteWizard reads its txtServerIP text after the pages have
        /// been walked through.
        /// </summary>
        private SysDateInitPage0 page0;
        private SysDataInitPageTopo pagetopo;

        #endregion

        #region 成员属性

        /// <summary>
        /// Creates the agent lazily on first use and then returns the same instance, so the
        /// constructor, both pages and the finish step share one agent.
        /// </summary>
        protected IDBAgent dbAgent
        {
            get
            {
                if (aDbAgent == null) aDbAgent = ClsDBAccess.CreateDBAgent();
                return aDbAgent;
            }
        }

        #endregion

        /// <summary>
        /// Builds the form, decides the page set from the database, then resets the wizard; the
        /// query runs here, so constructing the wizard needs a reachable database.
        /// </summary>
        public SysDataInitWizard()
        {
            InitializeComponent();

            bComplate = false;

            #region check privilege

            // Any returned row counts as the privilege being present; the row contents are not
            // used here.
            string strSql = "select funid from dic_fundictionary where componentindex=2 and funindex=30";
            var dt = dbAgent.ExeQuery(strSql);
            bVisio = dt.Rows.Count > 0;

            #endregion

            #region create the interactive pages

            #region page1

            // The first page is always added and receives the shared agent.
            page0 = new SysDateInitPage0(dbAgent);
            AddWizardPage(page0);

            #endregion

            #region topo portal ( licence config )

            // The topology page exists only when the privilege row was found, so with bVisio false
            // the wizard has just page0.
            if (bVisio)
            {
                pagetopo = new SysDataInitPageTopo(dbAgent);
                AddWizardPage(pagetopo);
            }

            #endregion

            #endregion
            // Called only after every page has been added, so the wizard starts from the complete
            // page list.
            ResetWizard();
        }

        #region control events

        #region MoveNext

        /// <summary>
        /// Adds no checks of its own; moving between pages follows the base wizard's behaviour.
        /// </summary>
        protected override void BeforeMoveNext()
        {
            base.BeforeMoveNext();
        }

        #endregion

        #region CompleteWizard

        /// <summary>
        /// Finish step: every statement runs inside one try, so the first failing statement skips
        /// all later ones, logs, and shows the failure message; statements already executed are not
        /// undone here.
        /// </summary>
        protected override void OnCompleteWizard()
        {
            try
            {
                //默认监视视图
                string devname = "默认监视视图";
                string sql;
                // Child rows go first because both child deletes find their rows through a
                // subquery on the monitor name; deleting the conf_integrated_monitor row first
                // would leave those subqueries matching nothing and the child rows behind.
                sql = "delete from conf_integrated_topo where monitor_id in (select monitor_id from conf_integrated_monitor where monitor_name='" +
                      devname + "')";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from conf_integrated_obj where monitor_id in (select monitor_id from conf_integrated_monitor where monitor_name='" +
                      devname + "')";
                dbAgent.ExeNonQuery(sql);
                sql = "delete from conf_integrated_monitor where monitor_name='" + devname + "'";
                dbAgent.ExeNonQuery(sql);
                // The id is reserved before any insert so the monitor row and every object row
                // carry the same MONITOR_ID.
                var dt = dbAgent.ExeQuery("select seq_conf_integrated_monitor.nextval from dual");
                var monitorid = dt.Rows[0][0].ToString();
                string topoid;
                if (bVisio)
                {
                    sql = "SELECT custom_topo_serial from conf_custom_info WHERE view_name = '网络拓扑图'";
                    dt = dbAgent.ExeQuery(sql);
                    // If no '网络拓扑图' view exists, nothing is inserted, so after the deletes above
                    // no monitor by devname remains in this branch.
                    if (dt.Rows.Count > 0)
                    {
                        topoid = dt.Rows[0]["custom_topo_serial"].ToString();
                        // Creates the monitor row for the current user; the user name goes through
                        // QuoteLiteral so an apostrophe in it does not end the SQL literal.
                        sql =
                            "insert into conf_integrated_monitor (MONITOR_ID, MONITOR_NAME, USER_IIDD, LEFT_WIDTH, RIGHT_WIDTH, BOTTOM_HEIGHT, AVALIABLE)\r\n"
                            + "                                         values (" +
                            monitorid
                            +
                            ", '" + devname + "', '" + QuoteLiteral(ClsCommonVar.GlobalCurrentUser) + "', 250, 250, 250, 1)";
                        dbAgent.ExeNonQuery(sql);
                        // Links the new monitor to the custom topology serial read just above.
                        sql =
                            "insert into conf_integrated_topo (MONITOR_ID, CUSTOM_TOPO_SERIAL)\r\n"
                            + "                                            values (" +
                            monitorid +
                            ",\'" +
                            QuoteLiteral(topoid) +
                            "\')";
                        dbAgent.ExeNonQuery(sql);

                        // Insert-select: one object row per matching element in view_global_ne,
                        // each taking its own ID from seq_conf_integrated_obj while sharing
                        // monitorid.
                        sql =
                            "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                            +
                            "                                        select seq_conf_integrated_obj.nextval, obj_class, obj_id, " +
                            monitorid +
                            ", 'Left', 1, 385, 1, 'AlarmStatus'\r\n"
                            + "                                            from view_global_ne\r\n"
                            +
                            "                                            where obj_class in (select noderesid from dic_resrelation where treeid='01_alarm_tree' and parentresid = '0' and noderesid <> '0102013011' and noderesid <> '0102013012') ";
                        dbAgent.ExeNonQuery(sql);
                        // In LIKE only '%' is a wildcard here, so this matches any port id
                        // containing the text '$ROUTER='; the next statement does the same for
                        // '$SWITCH='.
                        sql =
                            "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                            +
                            "                                        select seq_conf_integrated_obj.nextval, '0102013002',id, " +
                            monitorid +
                            ",\'Bottom\', 1, 350, 1, 'PortSpeed'\r\n"
                            + "                                            from conf_ne_port\r\n"
                            + "                                            where id like '%$ROUTER=%'";
                        dbAgent.ExeNonQuery(sql);
                        sql =
                            "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                            +
                            "                                        select seq_conf_integrated_obj.nextval, '0102012002',id, " +
                            monitorid +
                            ",\'Bottom\', 1, 350, 1, 'PortSpeed'\r\n"
                            + "                                            from conf_ne_port\r\n"
                            + "                                            where id like '%$SWITCH=%'";
                        dbAgent.ExeNonQuery(sql);
                        // Same filter as the AlarmStatus insert with the extra condition that the
                        // resource is marked istopelement='Y' in dic_resinfo.
                        sql =
                            "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                            +
                            "                                        select seq_conf_integrated_obj.nextval, obj_class, obj_id, " +
                            monitorid +
                            ", 'Bottom', 3, 350, 1, 'DeviceDelay'\r\n"
                            + "                                            from view_global_ne\r\n"
                            +
                            "                                            where obj_class in (select noderesid from dic_resrelation where treeid='01_alarm_tree' and parentresid = '0' and noderesid <> '0102013011' and noderesid <> '0102013012' and noderesid in (select resid from dic_resinfo where istopelement='Y')) ";
                        dbAgent.ExeNonQuery(sql);
                        // Adds one row for every row in conf_network_link, with no filter.
                        sql =
                            "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                            +
                            "                                        select seq_conf_integrated_obj.nextval, '0102013012',id, " +
                            monitorid +
                            ",\'Right\', 1, 385, 1, 'LinkStatus'\r\n"
                            + "                                            from conf_network_link";
                        dbAgent.ExeNonQuery(sql);
                        // A single fixed row rather than an insert-select, so exactly one
                        // AlarmInfo entry is added per monitor.
                        sql =
                            "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                            + "                                        values (seq_conf_integrated_obj.nextval, '0', 'AlarmInfo', " +
                            monitorid +
                            ", 'Bottom', 5, 309, 1, 'AlarmInfo')";
                        dbAgent.ExeNonQuery(sql);
                    }
                }
                else
                {
                    // Without the privilege no topology link is written; the same object kinds are
                    // inserted with different widths, areas, indexes and sizes.
                    sql =
                    "insert into conf_integrated_monitor (MONITOR_ID, MONITOR_NAME, USER_IIDD, LEFT_WIDTH, RIGHT_WIDTH, BOTTOM_HEIGHT, AVALIABLE)\r\n"
                    + "                                         values (" + monitorid + ", '" + devname + "', '" + QuoteLiteral(ClsCommonVar.GlobalCurrentUser) + "', 272, 250, 241, 1)";
                    dbAgent.ExeNonQuery(sql);
                    sql =
                        "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                        +
                        "                                        select seq_conf_integrated_obj.nextval, obj_class, obj_id, " +
                        monitorid +
                        ", 'Left', 1, 390, 1, 'AlarmStatus'\r\n"
                        + "                                            from view_global_ne\r\n"
                        +
                        "                                            where obj_class in (select noderesid from dic_resrelation where treeid='01_alarm_tree' and parentresid = '0' and noderesid <> '0102013011' and noderesid <> '0102013012') ";
                    dbAgent.ExeNonQuery(sql);
                    sql =
                        "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                        +
                        "                                        select seq_conf_integrated_obj.nextval, '0102013002',id, " +
                        monitorid +
                        ",'Right', 1, 391, 1, 'PortSpeed'\r\n"
                        + "                                            from conf_ne_port\r\n"
                        + "                                            where id like '%$ROUTER=%'";
                    dbAgent.ExeNonQuery(sql);
                    sql =
                        "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                        +
                        "                                        select seq_conf_integrated_obj.nextval, '0102012002',id, " +
                        monitorid +
                        ",'Right', 1, 391, 1, 'PortSpeed'\r\n"
                        + "                                            from conf_ne_port\r\n"
                        + "                                            where id like '%$SWITCH=%'";
                    dbAgent.ExeNonQuery(sql);
                    sql =
                        "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                        +
                        "                                        select seq_conf_integrated_obj.nextval, obj_class, obj_id, " +
                        monitorid +
                        ", 'Bottom', 1, 420, 1, 'DeviceDelay'\r\n"
                        + "                                            from view_global_ne\r\n"
                        +
                        "                                            where obj_class in (select noderesid from dic_resrelation where treeid='01_alarm_tree' and parentresid = '0' and noderesid <> '0102013011' and noderesid <> '0102013012' and noderesid in (select resid from dic_resinfo where istopelement='Y')) ";
                    dbAgent.ExeNonQuery(sql);
                    sql =
                        "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                        +
                        "                                        select seq_conf_integrated_obj.nextval, '0102013012',id, " +
                        monitorid +
                        ",'Bottom', 5, 270, 1, 'LinkStatus'\r\n"
                        + "                                            from conf_network_link";
                    dbAgent.ExeNonQuery(sql);
                    sql =
                        "insert into conf_integrated_obj (ID, RESID, OBJ_ID, MONITOR_ID, DISPLAY_AREA, DISPLAY_INDEX, COLLAPSE_SIZE, IS_EXPAND, MONITOR_TYPE)\r\n"
                        + "                                        values (seq_conf_integrated_obj.nextval, '0', 'AlarmInfo', " +
                        monitorid +
                        ", 'Bottom', 3, 313, 1, 'AlarmInfo')";
                    dbAgent.ExeNonQuery(sql);
                }

                
                // Picks the funid matching the branch taken: funindex 30 when bVisio is true,
                // otherwise funindex 20.
                if (bVisio)
                {
                    sql = "select funid from dic_fundictionary where componentindex=2 and funindex=30";
                }
                else
                {
                    sql = "select funid from dic_fundictionary where componentindex=2 and funindex=20";
                }
                dt = dbAgent.ExeQuery(sql);
                // If the lookup finds nothing, DEFAULT_DISPLAY is left unchanged for the user.
                if (dt.Rows.Count > 0)
                {
                    sql =
                        string.Format("UPDATE system_config  SET param_funid ='{0}' where param_name = 'DEFAULT_DISPLAY' and param_user = '{1}' ",
                         QuoteLiteral(dt.Rows[0]["funid"]), QuoteLiteral(ClsCommonVar.GlobalCurrentUser));
                    // Update-then-insert: zero affected rows means the user has no DEFAULT_DISPLAY
                    // row yet, so one is created below.
                    if (dbAgent.ExeNonQuery(sql) == 0)
                    {
                        // The new param_id is max(param_id)+1 computed in the same statement from
                        // system_config itself.
                        string strTemp =
                                            @"insert into {0}(param_id,param_name,param_type,
                                                        param_unit,param_module,param_desc,param_user,param_funid) 
                                                        select max(param_id)+1,'{1}',2,7,4,'指定系统打开时默认启动的界面',
                                                        '{2}','{3}' from {0} ";
                        sql = string.Format(strTemp, "system_config",
                                            "DEFAULT_DISPLAY",
                           QuoteLiteral(ClsCommonVar.GlobalCurrentUser), QuoteLiteral(dt.Rows[0]["funid"])
                           );
                        dbAgent.ExeNonQuery(sql);


                    }
                }

                #region 更新Server的IP为服务器IP

                // Quotes are doubled here because this value is formatted straight into SQL below
                // without QuoteLiteral.
                string serverIP = page0.txtServerIP.Text.Replace("'", "''");
                sql = "update {0} set ne_belong = 2 where ip = '{1}'";
                // An existing conf_pc_server row with this IP is just marked ne_belong = 2; only
                // when none matches is a row inserted.
                if (dbAgent.ExeNonQuery(string.Format(sql, "conf_pc_server", serverIP)) == 0)
                {
                    //服务器所在的网段Pc
                    string neipFlag = serverIP.Substring(0, serverIP.LastIndexOf('.')) + ".0";

                    string label = "${0}$SERVER={1}";
                    label = string.Format(label, neipFlag, serverIP);

                    sql = "insert into conf_pc_server(ID,USER_LABEL,IP,NE_BELONG,IS_ALIVE) values('{0}','{1}','{2}',{3},{4})";
                    // The ID is the "$subnet$SERVER=ip" label and USER_LABEL the IP, NE_BELONG is 2
                    // to match the update above, and IS_ALIVE starts at -1.
                    dbAgent.ExeNonQuery(string.Format(sql, label, serverIP, serverIP, 2, -1));
                }

                #endregion

                // Reached only when every statement above completed without an exception.
                ObvarelMessageBox.Show("系统初始化完成！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                ObvarelMessageBox.Show("系统初始化失败！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Set before Close so the FormClosing handler sees completion and does not ask for
            // confirmation, including after a failure.
            bComplate = true;
            Close();
        }

        #endregion

        /// <summary>
        /// Turns any value into text for a SQL string literal by doubling single quotes, e.g.
        /// O'Neil becomes O''Neil; a null result becomes an empty string.
        /// </summary>
        private static string QuoteLiteral(object value)
        {
            return (Convert.ToString(value) ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Until completion has run, closing asks for confirmation and Cancel sets e.Cancel so the
        /// form stays open; after completion it closes without asking.
        /// </summary>
        private void SysDataInitWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bComplate)
            {
                DialogResult dlgResult = ObvarelMessageBox.Show("确定退出系统初始化？"
                                                     , "提示信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dlgResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #region InitializeComponent
        #region Dispose          

        /// <summary>
        /// Disposes the designer container when present, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        /// <summary>
        /// Sets size, centring and title, and wires FormClosing, which is how the confirmation
        /// handler is attached.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(561, 466);
            ImeMode = System.Windows.Forms.ImeMode.On;
            Name = "SysDataInitWizard";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "系统初始化向导";
            FormClosing += SysDataInitWizard_FormClosing;
            ResumeLayout(false);
        }

        #region components

        /// <summary>
        /// Designer container; nothing in this form adds to it, so Dispose checks for null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #endregion
    }
}

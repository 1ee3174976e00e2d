/*
 * Lists process monitoring tasks in a grid grouped either by application or by server, as picked
 * in a radio group, and lets the user enable or disable the focused task. Each load goes through
 * RefreshDataSource, which fetches a fresh DataTable from ProcTaskModel, regroups the grid and
 * rebinds it. The radio group, the refresh button and a settings dialog that reports a change all
 * call it. SetStartStopStatus keeps the toggle button in line with the focused row and runs after
 * each refresh, focus change and toggle. A toggle writes through the model first, then patches the
 * cached table in place.
 */
using System;
using System.Data;
using ObvarelCommonSupport;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraBars;
using DevExpress.Data;

namespace LorviRo.ProcTask
{
    public partial class FrmProcTaskMng : XtraForm
    {
        ProcTaskModel _model;
        /// <summary>
        /// Table bound to the grid; it is replaced on each refresh, patched in place by the toggle
        /// button and released in Dispose.
        /// </summary>
        DataTable _dtProc;

        public FrmProcTaskMng()
        {
            InitializeComponent();
            _model = new ProcTaskModel();
            // _model must already exist here: if this changes the selection, SelectedIndexChanged
            // runs RefreshDataSource, which queries the model.
            radioTemplate.SelectedIndex = 0;
        }

        /// <summary>
        /// 刷新数据源
        /// </summary>
        private void RefreshDataSource()
        {
            // BeginSort batches the regrouping so the view resorts once, when EndSort runs in
            // finally, even if a query throws.
            gridViewProc.BeginSort();
            try
            {
                gridControlProc.DataSource = null;
                // Clearing grouping and sort modes first undoes the other layout, for example the
                // application grouping when switching to the server view.
                gridViewProc.ClearGrouping();
                foreach (GridColumn gridCol in gridViewProc.Columns)
                {
                    gridCol.SortMode = ColumnSortMode.Default;
                }
                if (radioTemplate.SelectedIndex == 0)
                {
                    _dtProc = _model.GetProcGroupByApp();
                    gridColAppName.Visible = true;
                    gridColAppName.SortMode = ColumnSortMode.Value;
                    gridColAppName.SortOrder = ColumnSortOrder.Descending;
                    gridColAppName.GroupIndex = 0;
                    gridColUserLabel.VisibleIndex = 0;
                    gridColServerName.VisibleIndex = 1;
                }
                else if (radioTemplate.SelectedIndex == 1)
                {
                    _dtProc = _model.GetProcGroupByServer();
                    gridColAppName.Visible = false;
                    gridColServerName.GroupIndex = 0;
                    gridColServerName.SortOrder = ColumnSortOrder.Descending;
                }
                gridControlProc.DataSource = _dtProc;
                gridViewProc.ExpandAllGroups();
                SetStartStopStatus();
            }
            catch (Exception ex)
            {
                // A query the database cannot run leaves the grid empty, as in FrmAppProcTask.
                Console.WriteLine(ex.Message);
            }
            finally
            {
                gridViewProc.EndSort();
                gridViewProc.ExpandAllGroups();
            }

        }

        private void radioTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDataSource();
        }

        private void gridViewProc_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info == null) return;
            if (info.Column == gridColAppName)
            {
                // Processes without an application have a null app name and would otherwise get a
                // blank group header.
                if (info.EditValue == null || info.EditValue == DBNull.Value)
                {
                    info.GroupText = "不属于任何应用的进程";
                } 
            }
        }

        private void gridViewProc_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            SetStartStopStatus();
        }

        /// <summary>
        /// 根据当前任务状态设置启用禁用按钮状态
        /// </summary>
        private void SetStartStopStatus()
        {
            // A negative handle means no data row is focused, which includes a focused group row.
            // The toggle is then disabled and reset to its enable look.
            if (gridViewProc.FocusedRowHandle < 0)
            {
                barBtnStartStop.LargeImageIndex = 6;
                barBtnStartStop.LargeImageIndexHot = 6;
                barBtnStartStop.Caption = "启用";
                barBtnStartStop.Enabled = false;
            }
            else
            {
                DataRow dr = gridViewProc.GetDataRow(gridViewProc.FocusedRowHandle);
                int largeImageIndex = 6;
                string sCaption = "启用";
                // A status of "1" means the task is enabled, so the button offers to disable it
                // (image 5). Any other value offers to enable it (image 6).
                if (dr["task_status"].ToString() == "1")
                {
                    largeImageIndex = 5;
                    sCaption = "禁用";
                }
                barBtnStartStop.LargeImageIndex = largeImageIndex;
                barBtnStartStop.LargeImageIndexHot = largeImageIndex;
                barBtnStartStop.Caption = sCaption;
                // A row without a monitoring period cannot be toggled; a DBNull value also
                // converts to the empty string here.
                if (dr["monitor_info"].ToString() == "")
                {
                    barBtnStartStop.Enabled = false;
                }
                else
                {
                    barBtnStartStop.Enabled = true;
                }
            }
        }

        private void barBtnSetting_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmAppProcTask frm = new FrmAppProcTask();
            frm.ShowDialog();
            if (frm.ModifySuccess)
            {
                RefreshDataSource();
            }
        }

        private void barBtnStartStop_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Relies on SetStartStopStatus having disabled the button unless a data row is
            // focused.
            DataRow dr = gridViewProc.GetDataRow(gridViewProc.FocusedRowHandle);
            string strProcId  = dr["id"].ToString();
            DataRow[] drs;

            if (dr["task_status"].ToString() == "1")
            {
                // The flag passed is the new state, so false disables a task whose status is now
                // "1".
                if (_model.UpdateProcTask(strProcId, dr["user_label"].ToString(), false))
                {
                    // Select returns every row with this id, and each one is updated.
                    // AcceptChanges then marks them unchanged, since the database already holds
                    // the new state.
                    drs = _dtProc.Select("id='" + strProcId + "'");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].BeginEdit();
                        drs[i]["task_status"] = "0";
                        drs[i].EndEdit();
                    }
                    _dtProc.AcceptChanges(); 
                }
            }
            else
            {
                if (_model.UpdateProcTask(strProcId, dr["user_label"].ToString(),true))
                {
                    drs = _dtProc.Select("id='" + strProcId + "'");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        drs[i].BeginEdit();
                        drs[i]["task_status"] = "1";
                        drs[i].EndEdit();
                    }
                    _dtProc.AcceptChanges();
                }
            }
            // Re-evaluated after either outcome, so the caption flips only when the update
            // succeeded.
            SetStartStopStatus();
        }

        private void barBtnRefresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            RefreshDataSource();
        }

        private void barBtnExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        #region 设置Form图标
        private void FrmProcTaskMng_Load(object sender, EventArgs e)
        {
            ClsCommonFun.InitIcon(this);
        }
        #endregion

        #region 进程监控裸露列状态图片绘制
        private void gridViewProc_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column == gridColUserLabel)
            {
                DataRow dr = gridViewProc.GetDataRow(e.RowHandle);
                if (dr["task_status"].ToString() == "1")
                {
                    // Draws a 13×13 icon, 2 pixels below the cell top, from images 7 and 8. These
                    // are the same pair the status column shows for "1" and "0".
                    e.Graphics.DrawImage(imLstToolBar.Images[7], e.Bounds.X, e.Bounds.Y + 2, 13, 13);
                    
                }
                else
                {
                    e.Graphics.DrawImage(imLstToolBar.Images[8], e.Bounds.X, e.Bounds.Y + 2, 13, 13); 
                }
                // The three leading spaces push the label text clear of the icon drawn at the
                // cell's left edge.
                e.DisplayText = "   " + e.CellValue;
            }
        }
        #endregion

        /// <summary>
        /// 进程任务绘制源数据釋放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The cached table is released whether or not disposing is true.
            if (_dtProc != null)
            {
                _dtProc.Dispose();
                _dtProc = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

// Stand-in for DevExpress's controls (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid,
// .Views.Grid.ViewInfo): only the members the plug-in uses. A GridControl here is a DataGridView
// filled row by row from a DataTable or a list of objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public string Name { get; set; }
    }

    public class ViewCollection
    {
        private readonly List<BaseView> list = new List<BaseView>();

        public void AddRange(BaseView[] views)
        {
            list.AddRange(views);
        }
    }

    public class GridControl : Control, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly EmbeddedNavigator embeddedNavigator = new EmbeddedNavigator();
        private readonly ViewCollection viewCollection = new ViewCollection();
        private readonly DevExpress.XtraTreeList.RepositoryItemCollection repositoryItems = new DevExpress.XtraTreeList.RepositoryItemCollection();
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = SystemColors.Window;
            grid.MouseDown += (s, e) => OnMouseDown(e);
            Controls.Add(grid);
        }

        internal DataGridView Grid { get { return grid; } }

        public EmbeddedNavigator EmbeddedNavigator { get { return embeddedNavigator; } }
        public ViewCollection ViewCollection { get { return viewCollection; } }
        public DevExpress.XtraTreeList.RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                GridView view = value as GridView;
                if (view != null)
                    view.Attach(this);
            }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                IBindingList list = Bound(dataSource);
                if (list != null)
                    list.ListChanged -= SourceListChanged;
                dataSource = value;
                list = Bound(value);
                if (list != null)
                    list.ListChanged += SourceListChanged;
                GridView view = mainView as GridView;
                if (view != null)
                    view.Reload();
            }
        }

        private static IBindingList Bound(object data)
        {
            DataTable table = data as DataTable;
            return table != null ? table.DefaultView : data as IBindingList;
        }

        /// <summary>Rows added to, deleted from or cleared out of the source show at once; the focus stays.</summary>
        private void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            GridView view = mainView as GridView;
            // Changes to the values of an existing row are skipped here, so a cell keeps its old
            // text until the next reload, unlike DevExpress, which repaints the changed row.
            if (view == null || e.ListChangedType == ListChangedType.ItemChanged)
                return;
            int focused = view.FocusedRowHandle;
            view.Reload();
            if (focused >= 0 && focused < view.RowCount)
                view.FocusedRowHandle = focused;
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so every column or data source change
        /// made during initialization reloads the rows at once, whereas DevExpress holds such
        /// updates back until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; }

        public GridOptionsColumn()
        {
            AllowEdit = true;
        }
    }

    public class GridOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
    }

    public class GridColumn : Component
    {
        private readonly GridOptionsColumn optionsColumn = new GridOptionsColumn();
        private readonly GridOptionsColumnFilter optionsFilter = new GridOptionsColumnFilter();
        private readonly AppearanceObject appearanceHeader = new AppearanceObject();
        private bool visible;
        private int visibleIndex = -1;
        private int groupIndex = -1;
        internal GridView View;

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public GridOptionsColumn OptionsColumn { get { return optionsColumn; } }
        public GridOptionsColumnFilter OptionsFilter { get { return optionsFilter; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; visible = value >= 0; Changed(); }
        }

        public int GroupIndex
        {
            get { return groupIndex; }
            set { groupIndex = value; Changed(); }
        }

        private void Changed()
        {
            if (View != null)
                View.Reload();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode { Default, Never }

    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public object CellValue { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public Graphics Graphics { get; internal set; }
        public string DisplayText { get; set; }
    }

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public object Info { get; internal set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridGroupRowInfo
    {
        public GridColumn Column { get; internal set; }
        public object EditValue { get; internal set; }
        public string GroupText { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DrawFocusRectStyle { Default, RowFullFocus }

    public class GridOptionsBehavior
    {
        public GridOptionsBehavior() { Editable = true; }
        public bool Editable { get; set; }
        public bool AutoExpandAllGroups { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; }
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowMRUFilterList { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>
    /// None of these flags is read by this stub, unlike DevExpress, where they switch the group
    /// panel, row indicator, detail buttons, filter panel and automatic column widths on or off.
    /// </summary>
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; }
        public bool ShowDetailButtons { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridColumnCollection : IEnumerable
    {
        private readonly GridView view;
        private readonly List<GridColumn> list = new List<GridColumn>();

        public GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return list[index]; } }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                column.View = view;
                list.Add(column);
            }
            view.Reload();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public class GridSortInfoCollection
    {
        /// <summary>
        /// The sort infos are dropped in this stub, unlike DevExpress, which sorts the view by
        /// them; here rows are ordered only by each column's own SortOrder in Compare.
        /// </summary>
        public void AddRange(GridColumnSortInfo[] infos)
        {
        }
    }

    /// <summary>Draws the rows of its GridControl; data rows have handles 0.., group rows negative ones.</summary>
    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns;
        private readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        private readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        private readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        private readonly GridOptionsMenu optionsMenu = new GridOptionsMenu();
        private readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridSortInfoCollection sortInfo = new GridSortInfoCollection();
        private readonly List<object> source = new List<object>();
        private readonly List<int> order = new List<int>();
        private readonly List<int> rowHandles = new List<int>();
        private readonly List<GridGroupRowInfo> groups = new List<GridGroupRowInfo>();
        private readonly List<GridColumn> shown = new List<GridColumn>();
        private GridControl grid;
        private int sortCount;
        private bool loading;
        private int lastHandle = int.MinValue;

        public GridView()
        {
            columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get { return columns; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public GridOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridSortInfoCollection SortInfo { get { return sortInfo; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public ImageList Images { get; set; }

        public GridControl GridControl
        {
            get { return grid; }
            set { Attach(value); }
        }

        public event EventHandler DoubleClick;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        internal void Attach(GridControl control)
        {
            if (grid == control || control == null)
                return;
            grid = control;
            DataGridView g = grid.Grid;
            g.CellPainting += CellPainting;
            g.CellContentClick += CellContentClick;
            g.SelectionChanged += (s, e) => RaiseFocusedRowChanged();
            // DoubleClick is raised here only for a double-click on a row cell, whereas DevExpress
            // raises it for a double-click anywhere on the view.
            g.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && DoubleClick != null) DoubleClick(this, EventArgs.Empty); };
            Reload();
        }

        public int RowCount { get { return order.Count; } }

        private object CellValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
                return null;
            DataRow dr = row as DataRow;
            if (dr != null)
                return dr.Table.Columns.Contains(fieldName) ? dr[fieldName] : null;
            PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            return p == null ? null : p.GetValue(row);
        }

        private void ReadSource()
        {
            source.Clear();
            object data = grid == null ? null : grid.DataSource;
            DataTable table = data as DataTable;
            if (table != null)
            {
                foreach (DataRow dr in table.Rows)
                    if (dr.RowState != DataRowState.Deleted)
                        source.Add(dr);
            }
            else if (data is IEnumerable)
            {
                foreach (object item in (IEnumerable)data)
                    source.Add(item);
            }
        }

        /// <summary>
        /// Only the first column in the collection with a non-negative GroupIndex groups the rows,
        /// whatever that index is, while DevExpress nests one grouping level per grouped column in
        /// GroupIndex order.
        /// </summary>
        private GridColumn GroupColumn()
        {
            foreach (GridColumn column in columns)
                if (column.GroupIndex >= 0)
                    return column;
            return null;
        }

        private int Compare(int a, int b, GridColumn groupColumn)
        {
            List<GridColumn> keys = new List<GridColumn>();
            if (groupColumn != null)
                keys.Add(groupColumn);
            foreach (GridColumn column in columns)
                if (column != groupColumn && column.SortOrder != ColumnSortOrder.None)
                    keys.Add(column);
            foreach (GridColumn column in keys)
            {
                int c = Comparer.Default.Compare(Key(CellValue(source[a], column.FieldName)), Key(CellValue(source[b], column.FieldName)));
                if (column.SortOrder == ColumnSortOrder.Descending)
                    c = -c;
                if (c != 0)
                    return c;
            }
            return a.CompareTo(b);
        }

        /// <summary>
        /// Every value becomes a string before Comparer.Default compares it, so numbers sort as
        /// text: 10 comes before 9, unlike DevExpress, which compares numbers and dates by value.
        /// </summary>
        private static object Key(object value)
        {
            return value == null || value is DBNull ? "" : value is string ? value : (object)Convert.ToString(value);
        }

        /// <summary>Reads the rows of the data source again and shows them.</summary>
        internal void Reload()
        {
            if (grid == null || sortCount > 0)
                return;
            loading = true;
            DataGridView g = grid.Grid;
            g.Rows.Clear();
            g.Columns.Clear();
            shown.Clear();
            foreach (GridColumn column in columns)
                if (column.Visible && column.GroupIndex < 0)
                    shown.Add(column);
            shown.Sort((a, b) => a.VisibleIndex.CompareTo(b.VisibleIndex));
            foreach (GridColumn column in shown)
            {
                DataGridViewColumn c = column.ColumnEdit is RepositoryItemCheckEdit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                c.HeaderText = column.Caption;
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Check cells are ticked by CellContentClick, never edited in place.
                c.ReadOnly = true;
                if (column.Width > 0)
                    c.FillWeight = column.Width;
                g.Columns.Add(c);
            }
            ReadSource();
            order.Clear();
            for (int i = 0; i < source.Count; i++)
                order.Add(i);
            GridColumn groupColumn = GroupColumn();
            order.Sort((a, b) => Compare(a, b, groupColumn));
            rowHandles.Clear();
            groups.Clear();
            object lastGroup = null;
            for (int handle = 0; handle < order.Count && shown.Count > 0; handle++)
            {
                object row = source[order[handle]];
                if (groupColumn != null)
                {
                    object value = CellValue(row, groupColumn.FieldName);
                    if (groups.Count == 0 || !Equals(Key(value), Key(lastGroup)))
                    {
                        lastGroup = value;
                        GridGroupRowInfo info = new GridGroupRowInfo();
                        info.Column = groupColumn;
                        info.EditValue = value;
                        info.GroupText = groupColumn.Caption + ": " + Convert.ToString(value);
                        groups.Add(info);
                        rowHandles.Add(-groups.Count);
                        g.Rows.Add();
                        g.Rows[g.Rows.Count - 1].ReadOnly = true;
                    }
                }
                object[] cells = new object[shown.Count];
                for (int j = 0; j < shown.Count; j++)
                {
                    object value = CellValue(row, shown[j].FieldName);
                    cells[j] = shown[j].ColumnEdit is RepositoryItemCheckEdit ? (object)(value is bool && (bool)value) : value;
                }
                rowHandles.Add(handle);
                g.Rows.Add(cells);
            }
            loading = false;
            lastHandle = int.MinValue;
            FocusedRowHandle = order.Count > 0 ? 0 : -1;
            RaiseFocusedRowChanged();
        }

        private void CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rowHandles.Count || e.ColumnIndex < 0)
                return;
            int handle = rowHandles[e.RowIndex];
            if (handle < 0)
            {
                GridGroupRowInfo info = groups[-handle - 1];
                RowObjectCustomDrawEventArgs args = new RowObjectCustomDrawEventArgs();
                args.Info = info;
                if (CustomDrawGroupRow != null)
                    CustomDrawGroupRow(this, args);
                e.PaintBackground(e.CellBounds, true);
                if (e.ColumnIndex == 0)
                    TextRenderer.DrawText(e.Graphics, info.GroupText, grid.Font, e.CellBounds.Location, Color.Black);
                e.Handled = true;
                return;
            }
            if (shown[e.ColumnIndex].ColumnEdit is RepositoryItemCheckEdit || CustomDrawCell == null)
                return;
            RowCellCustomDrawEventArgs cell = new RowCellCustomDrawEventArgs();
            cell.Column = shown[e.ColumnIndex];
            cell.RowHandle = handle;
            cell.CellValue = CellValue(source[order[handle]], cell.Column.FieldName);
            cell.Bounds = e.CellBounds;
            cell.Graphics = e.Graphics;
            cell.DisplayText = Convert.ToString(cell.CellValue);
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            if (selected)
                e.Graphics.FillRectangle(SystemBrushes.Highlight, e.CellBounds);
            else
                e.PaintBackground(e.CellBounds, false);
            CustomDrawCell(this, cell);
            TextRenderer.DrawText(e.Graphics, cell.DisplayText, grid.Font, e.CellBounds, selected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            e.Handled = true;
        }

        /// <summary>A click on an editable check cell ticks it: the row's value changes once, CheckedChanged
        /// is raised once, and the cell then shows the row's value.</summary>
        private void CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (loading || e.RowIndex < 0 || e.ColumnIndex < 0 || rowHandles[e.RowIndex] < 0)
                return;
            GridColumn column = shown[e.ColumnIndex];
            RepositoryItemCheckEdit check = column.ColumnEdit as RepositoryItemCheckEdit;
            if (check == null || !optionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly)
                return;
            object row = source[order[rowHandles[e.RowIndex]]];
            DataGridViewCell cell = grid.Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            object value = !(cell.Value is bool && (bool)cell.Value);
            DataRow dr = row as DataRow;
            if (dr != null)
                dr[column.FieldName] = value;
            else
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(row).Find(column.FieldName, true);
                if (p != null)
                    p.SetValue(row, value);
            }
            check.RaiseCheckedChanged(this);
            value = CellValue(row, column.FieldName);
            if (cell.DataGridView != null)
                cell.Value = value is bool && (bool)value;
        }

        private void RaiseFocusedRowChanged()
        {
            if (loading)
                return;
            int handle = FocusedRowHandle;
            if (handle == lastHandle)
                return;
            lastHandle = handle;
            if (FocusedRowChanged != null)
                FocusedRowChanged(this, new FocusedRowChangedEventArgs());
        }

        public int FocusedRowHandle
        {
            get
            {
                if (grid == null || grid.Grid.CurrentRow == null)
                    return -1;
                int index = grid.Grid.CurrentRow.Index;
                return index < rowHandles.Count ? rowHandles[index] : -1;
            }
            set
            {
                if (grid == null)
                    return;
                DataGridView g = grid.Grid;
                g.EndEdit();
                int index = rowHandles.IndexOf(value);
                if (value < 0 && value != -1 && index < 0)
                    index = -1;
                if (index >= 0 && g.Columns.Count > 0)
                {
                    g.CurrentCell = g.Rows[index].Cells[0];
                    g.Rows[index].Selected = true;
                }
                else
                {
                    g.CurrentCell = null;
                    g.ClearSelection();
                }
                RaiseFocusedRowChanged();
            }
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < order.Count ? source[order[rowHandle]] : null;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return GetRow(rowHandle) as DataRow;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < order.Count ? order[rowHandle] : -1;
        }

        /// <summary>
        /// Does nothing in this stub because group rows here never collapse, and every data row
        /// always shows under its group row; DevExpress shows groups collapsed unless they are
        /// expanded or AutoExpandAllGroups is set.
        /// </summary>
        public void ExpandAllGroups()
        {
        }

        public void ClearGrouping()
        {
            foreach (GridColumn column in columns)
                column.GroupIndex = -1;
        }

        public void BeginSort()
        {
            sortCount++;
        }

        public void EndSort()
        {
            if (sortCount > 0)
                sortCount--;
            Reload();
        }
    }
}

// Stand-in for the DotNetBar SuperGrid (SuperGridControl, GridPanel, GridRow, GridColumn, GridCell, styles, progress-bar cell), built on a Windows Forms DataGridView.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum ColumnAutoSizeMode { NotSet, None, AllCells, DisplayedCells, Fill }
    public enum RelativeRow { None, First }
    public enum RelativeSelection { None, First }
    public enum SelectionGranularity { Cell, Row }

    public class GridElement
    {
        public object Tag { get; set; }
    }

    public class GridContainer : GridElement
    {
        readonly GridItemsCollection rows;
        internal GridContainer() { rows = new GridItemsCollection(this); }
        public GridItemsCollection Rows => rows;
        internal virtual GridPanel Panel => null;
    }

    /// <summary>The rows of a grid in order; changes are shown by the grid's view.</summary>
    public class GridItemsCollection : Collection<GridElement>
    {
        readonly GridContainer owner;
        internal GridItemsCollection(GridContainer owner) { this.owner = owner; }

        public new int Add(GridElement item) { base.Add(item); return Count - 1; }

        /// <summary>Tells the grid: a row was inserted at index (+1), removed there (-1), or all changed (0).</summary>
        void Changed(int index, int change) { GridPanel p = owner.Panel; if (p != null) p.RowsChanged(index, change); }

        GridElement Attach(GridElement item)
        {
            GridRow row = item as GridRow;
            if (row != null) { row.Container = owner; row.Cells.Pad(); }
            return item;
        }

        protected override void InsertItem(int index, GridElement item) { base.InsertItem(index, Attach(item)); Changed(index, 1); }
        protected override void SetItem(int index, GridElement item) { base.SetItem(index, Attach(item)); Changed(index, 0); }

        protected override void RemoveItem(int index)
        {
            GridRow row = this[index] as GridRow;
            if (row != null) row.Container = null;
            base.RemoveItem(index);
            Changed(index, -1);
        }

        protected override void ClearItems()
        {
            foreach (GridElement e in this) { GridRow row = e as GridRow; if (row != null) row.Container = null; }
            base.ClearItems();
            Changed(0, 0);
        }
    }

    /// <summary>The grid's top-level rows and columns.</summary>
    public class GridPanel : GridContainer
    {
        readonly GridColumnCollection columns;
        internal SuperGridControl Control;
        GridElement activeRow;
        bool allowEdit = true, showRowHeaders = true;

        internal GridPanel(SuperGridControl control) { Control = control; columns = new GridColumnCollection(this); }
        internal override GridPanel Panel => this;

        public GridColumnCollection Columns => columns;
        public GridPanelVisualStyle DefaultVisualStyles { get; } = new GridPanelVisualStyle();

        /// <summary>The row the user last made current (or set here).</summary>
        public GridElement ActiveRow
        {
            get { return activeRow; }
            set { activeRow = value; Control.ShowActiveRow(); }
        }

        internal void SetActiveFromView(GridElement row) { activeRow = row; }

        public bool AllowEdit { get => allowEdit; set { allowEdit = value; Control.ApplySettings(); } }
        public bool ShowRowHeaders { get => showRowHeaders; set { showRowHeaders = value; Control.ApplySettings(); } }
        public bool FocusCuesEnabled { get; set; }
        /// <summary>
        /// InitialActiveRow and InitialSelection are only stored in this stub, and nothing reads
        /// them, whereas SuperGrid uses them to make the first row active or selected when the grid
        /// is first shown.
        /// </summary>
        public RelativeRow InitialActiveRow { get; set; }
        public RelativeSelection InitialSelection { get; set; }
        public SelectionGranularity SelectionGranularity { get; set; }

        /// <summary>Removes the rows marked IsDeleted.</summary>
        public void PurgeDeletedRows()
        {
            for (int i = Rows.Count - 1; i >= 0; i--)
            {
                GridRow row = Rows[i] as GridRow;
                if (row != null && row.IsDeleted)
                {
                    if (activeRow == row) activeRow = null;
                    Rows.RemoveAt(i);
                }
            }
        }

        internal void RowsChanged(int index, int change)
        {
            if (activeRow != null && !Rows.Contains(activeRow)) activeRow = null;
            Control.ShowRows(index, change);
        }

        internal void ColumnsChanged()
        {
            foreach (GridElement e in Rows) { GridRow row = e as GridRow; if (row != null) row.Cells.Pad(); }
            Control.ShowColumns();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridPanel panel;
        internal GridColumnCollection(GridPanel panel) { this.panel = panel; }

        public new int Add(GridColumn column) { base.Add(column); return Count - 1; }

        /// <summary>The first column with this Name, or null.</summary>
        public GridColumn this[string name]
        {
            get { foreach (GridColumn c in this) if (c.Name == name) return c; return null; }
        }

        protected override void InsertItem(int index, GridColumn item) { item.Panel = panel; base.InsertItem(index, item); panel.ColumnsChanged(); }
        protected override void SetItem(int index, GridColumn item) { item.Panel = panel; base.SetItem(index, item); panel.ColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].Panel = null; base.RemoveItem(index); panel.ColumnsChanged(); }
        protected override void ClearItems() { foreach (GridColumn c in this) c.Panel = null; base.ClearItems(); panel.ColumnsChanged(); }
    }

    public class GridColumn : GridElement
    {
        internal GridPanel Panel;
        string name = "", headerText = "";
        bool visible = true;
        int width = 100, minimumWidth = 5, fillWeight = 100;
        ColumnAutoSizeMode autoSizeMode;
        Type editorType;

        void Changed() { if (Panel != null) Panel.Control.ShowColumn(this); }

        public string Name { get => name; set { name = value; Changed(); } }
        public string HeaderText { get => headerText; set { headerText = value; Changed(); } }
        public bool Visible { get => visible; set { visible = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinimumWidth { get => minimumWidth; set { minimumWidth = value; Changed(); } }
        public int FillWeight { get => fillWeight; set { fillWeight = value; Changed(); } }
        public ColumnAutoSizeMode AutoSizeMode { get => autoSizeMode; set { autoSizeMode = value; Changed(); } }

        /// <summary>Cell control type; a GridProgressBarXEditControl type draws the cells as progress bars.</summary>
        public Type EditorType { get => editorType; set { editorType = value; Editor = null; Changed(); } }
        public Type RenderType { get; set; }

        internal GridProgressBarXEditControl Editor;
    }

    /// <summary>A row: its cells hold the values.</summary>
    public class GridRow : GridElement
    {
        readonly GridCellCollection cells;
        bool isSelected, isDeleted;
        internal GridContainer Container;

        public GridRow(params object[] values)
        {
            cells = new GridCellCollection(this);
            if (values != null) foreach (object v in values) cells.Add(new GridCell(v));
        }

        public GridCellCollection Cells => cells;

        internal GridPanel Panel => Container == null ? null : Container.Panel;
        internal int Index => Container == null ? -1 : Container.Rows.IndexOf(this);

        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; GridPanel p = Panel; if (p != null) p.Control.ShowRowState(this); }
        }

        /// <summary>A deleted row is hidden until PurgeDeletedRows removes it.</summary>
        public bool IsDeleted
        {
            get { return isDeleted; }
            set { isDeleted = value; GridPanel p = Panel; if (p != null) p.Control.ShowRowState(this); }
        }

        internal void SetSelectedFromView(bool value) { isSelected = value; }
    }

    public class GridCellCollection : Collection<GridCell>
    {
        readonly GridRow row;
        internal GridCellCollection(GridRow row) { this.row = row; }

        protected override void InsertItem(int index, GridCell item) { item.Row = row; base.InsertItem(index, item); }
        protected override void SetItem(int index, GridCell item) { item.Row = row; base.SetItem(index, item); }

        /// <summary>Adds empty cells so that the row has one cell per column of its grid.</summary>
        internal void Pad()
        {
            GridPanel p = row.Panel;
            if (p != null) while (Count < p.Columns.Count) Add(new GridCell(null));
        }
    }

    public class GridCell : GridElement
    {
        object value;
        internal GridRow Row;

        public GridCell(object value) { this.value = value; }

        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
        internal int ColumnIndex => Row == null ? -1 : Row.Cells.IndexOf(this);

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                GridPanel p = Row == null ? null : Row.Panel;
                if (p != null) p.Control.ShowCell(this);
            }
        }
    }

    public class CellVisualStyles
    {
        public CellVisualStyle Default { get; } = new CellVisualStyle();
    }

    public class GridPanelVisualStyle
    {
        public ColumnHeaderVisualStyles ColumnHeaderStyles { get; } = new ColumnHeaderVisualStyles();
    }

    public class ColumnHeaderVisualStyles
    {
        public ColumnHeaderVisualStyle Default { get; } = new ColumnHeaderVisualStyle();
    }

    public class ColumnHeaderVisualStyle
    {
        public Font Font { get; set; }
    }

    public class FilterColorTable
    {
        public Color SysFunction { get; set; }
    }

    public class GridRowClickEventArgs : EventArgs
    {
        public GridRowClickEventArgs(GridRow row) { GridRow = row; }
        public GridRow GridRow { get; private set; }
    }

    public class GridRowDoubleClickEventArgs : EventArgs
    {
        public GridRowDoubleClickEventArgs(GridRow row) { GridRow = row; }
        public GridRow GridRow { get; private set; }
    }

    /// <summary>Progress bar used to draw a cell; InitializeContext takes the cell's value.</summary>
    public class GridProgressBarXEditControl : ProgressBar
    {
        public bool TextVisible { get; set; }
        public eProgressBarItemColor ColorTable { get; set; }

        /// <summary>Sets Value from the cell, as a whole number within Minimum..Maximum.</summary>
        public virtual void InitializeContext(GridCell cell, CellVisualStyle style)
        {
            int v = 0;
            try { v = Convert.ToInt32(cell.Value); } catch (Exception) { }
            Value = Math.Max(Minimum, Math.Min(Maximum, v));
            Text = "";
        }
    }

    public class GridTextBoxXEditControl : DevComponents.DotNetBar.Controls.TextBoxX { }

    /// <summary>
    /// A grid control. PrimaryGrid is the model; a DataGridView shows it and reports clicks and
    /// selection back to it.
    /// </summary>
    public class SuperGridControl : Control
    {
        readonly GridPanel primaryGrid;
        readonly DataGridView view = new DataGridView();
        bool syncing;

        public SuperGridControl()
        {
            primaryGrid = new GridPanel(this);
            view.Dock = DockStyle.Fill;
            view.AllowUserToAddRows = false;
            view.AllowUserToDeleteRows = false;
            view.AllowUserToResizeRows = false;
            // The view always selects one whole row at a time, whatever
            // PrimaryGrid.SelectionGranularity holds; in SuperGrid that property chooses between
            // selecting cells and selecting rows.
            view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            view.MultiSelect = false;
            view.BackgroundColor = SystemColors.Window;
            view.CellClick += (s, e) => { if (e.RowIndex >= 0) { SelectRow(e.RowIndex); if (RowClick != null) RowClick(this, new GridRowClickEventArgs(RowAt(e.RowIndex))); } };
            view.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0 && RowDoubleClick != null) RowDoubleClick(this, new GridRowDoubleClickEventArgs(RowAt(e.RowIndex))); };
            view.SelectionChanged += (s, e) => TakeSelection();
            view.CurrentCellChanged += (s, e) => { if (!syncing && view.CurrentCell != null) primaryGrid.SetActiveFromView(RowAt(view.CurrentCell.RowIndex)); };
            view.CellEndEdit += (s, e) => { GridRow row = RowAt(e.RowIndex); if (row != null && e.ColumnIndex < row.Cells.Count) row.Cells[e.ColumnIndex].Value = view.Rows[e.RowIndex].Cells[e.ColumnIndex].Value; };
            view.CellFormatting += View_CellFormatting;
            view.CellPainting += View_CellPainting;
            Controls.Add(view);
            ApplySettings();
        }

        public GridPanel PrimaryGrid => primaryGrid;
        public FilterColorTable FilterExprColors { get; } = new FilterColorTable();
        public string LicenseKey { get; set; }

        public event EventHandler<GridRowClickEventArgs> RowClick;
        public event EventHandler<GridRowDoubleClickEventArgs> RowDoubleClick;

        GridRow RowAt(int index) { return index >= 0 && index < primaryGrid.Rows.Count ? primaryGrid.Rows[index] as GridRow : null; }

        /// <summary>Makes the clicked row the selected one now; Mono's view selects it only on mouse-up.</summary>
        void SelectRow(int index)
        {
            if (!view.Rows[index].Selected) { view.ClearSelection(); view.Rows[index].Selected = true; }
            TakeSelection();
        }

        void TakeSelection()
        {
            if (syncing) return;
            for (int i = 0; i < view.Rows.Count && i < primaryGrid.Rows.Count; i++)
            {
                GridRow row = RowAt(i);
                if (row != null) row.SetSelectedFromView(view.Rows[i].Selected);
            }
        }

        internal void ApplySettings()
        {
            view.ReadOnly = !primaryGrid.AllowEdit;
            view.RowHeadersVisible = primaryGrid.ShowRowHeaders;
            Font headerFont = primaryGrid.DefaultVisualStyles.ColumnHeaderStyles.Default.Font;
            if (headerFont != null) view.ColumnHeadersDefaultCellStyle.Font = headerFont;
        }

        protected override void OnCreateControl()
        {
            ApplySettings();
            base.OnCreateControl();
        }

        /// <summary>Rebuilds the view's columns (and rows) from the model.</summary>
        internal void ShowColumns()
        {
            syncing = true;
            try
            {
                view.Rows.Clear();
                view.Columns.Clear();
                foreach (GridColumn c in primaryGrid.Columns)
                {
                    DataGridViewTextBoxColumn vc = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable };
                    ApplyColumn(c, vc);
                    view.Columns.Add(vc);
                }
            }
            finally { syncing = false; }
            ShowRows(0, 0);
        }

        internal void ShowColumn(GridColumn c)
        {
            int i = primaryGrid.Columns.IndexOf(c);
            if (i >= 0 && i < view.Columns.Count) ApplyColumn(c, view.Columns[i]);
        }

        static void ApplyColumn(GridColumn c, DataGridViewColumn vc)
        {
            vc.Name = c.Name;
            vc.HeaderText = c.HeaderText;
            vc.MinimumWidth = Math.Max(2, c.MinimumWidth);
            vc.Width = Math.Max(vc.MinimumWidth, c.Width);
            vc.FillWeight = Math.Max(1, c.FillWeight);
            vc.AutoSizeMode = c.AutoSizeMode == ColumnAutoSizeMode.Fill ? DataGridViewAutoSizeColumnMode.Fill
                : c.AutoSizeMode == ColumnAutoSizeMode.DisplayedCells ? DataGridViewAutoSizeColumnMode.DisplayedCells
                : c.AutoSizeMode == ColumnAutoSizeMode.AllCells ? DataGridViewAutoSizeColumnMode.AllCells
                : DataGridViewAutoSizeColumnMode.None;
            vc.Visible = c.Visible;
        }

        /// <summary>Shows a row inserted at index (change +1), removed there (-1), or rebuilds all rows (0).</summary>
        internal void ShowRows(int index, int change)
        {
            syncing = true;
            try
            {
                if (view.Columns.Count == 0) view.Rows.Clear();
                else if (change > 0)
                {
                    view.Rows.Insert(index, 1);
                    FillRow(index);
                }
                else if (change < 0) view.Rows.RemoveAt(index);
                else
                {
                    view.Rows.Clear();
                    if (primaryGrid.Rows.Count > 0) view.Rows.Add(primaryGrid.Rows.Count);
                    for (int i = 0; i < primaryGrid.Rows.Count; i++) FillRow(i);
                    TakeSelectionToView();
                }
            }
            finally { syncing = false; }
            ShowActiveRow();
        }

        void FillRow(int index)
        {
            GridRow row = RowAt(index);
            if (row == null) return;
            DataGridViewRow vr = view.Rows[index];
            for (int c = 0; c < view.Columns.Count && c < row.Cells.Count; c++) vr.Cells[c].Value = row.Cells[c].Value;
            ShowRowState(row, index);
        }

        internal void ShowCell(GridCell cell)
        {
            int r = cell.Row.Index, c = cell.ColumnIndex;
            if (r >= 0 && r < view.Rows.Count && c >= 0 && c < view.Columns.Count)
            {
                syncing = true;
                try { view.Rows[r].Cells[c].Value = cell.Value; } finally { syncing = false; }
            }
        }

        internal void ShowRowState(GridRow row) { ShowRowState(row, row.Index); }

        void ShowRowState(GridRow row, int r)
        {
            if (r < 0 || r >= view.Rows.Count) return;
            bool was = syncing;
            syncing = true;
            try
            {
                DataGridViewRow vr = view.Rows[r];
                if (vr.Visible == row.IsDeleted)
                {
                    if (row.IsDeleted && view.CurrentCell != null && view.CurrentCell.RowIndex == r) view.CurrentCell = null;
                    vr.Visible = !row.IsDeleted;
                }
                if (vr.Visible) vr.Selected = row.IsSelected;
            }
            finally { syncing = was; }
        }

        internal void ShowActiveRow()
        {
            GridRow row = primaryGrid.ActiveRow as GridRow;
            int r = row == null ? -1 : row.Index;
            int c = -1;
            for (int i = 0; i < view.Columns.Count && c < 0; i++) if (view.Columns[i].Visible) c = i;
            syncing = true;
            try
            {
                if (r >= 0 && r < view.Rows.Count && c >= 0 && view.Rows[r].Visible) view.CurrentCell = view.Rows[r].Cells[c];
                else if (row == null && view.CurrentCell != null) { view.CurrentCell = null; TakeSelectionToView(); }
            }
            catch (InvalidOperationException) { }
            finally { syncing = false; }
        }

        /// <summary>Makes the view's selected rows those the model marks IsSelected.</summary>
        void TakeSelectionToView()
        {
            view.ClearSelection();
            for (int i = 0; i < primaryGrid.Rows.Count; i++) { GridRow row = RowAt(i); if (row != null) ShowRowState(row, i); }
        }

        GridCell CellAt(int r, int c)
        {
            GridRow row = RowAt(r);
            return row != null && c >= 0 && c < row.Cells.Count ? row.Cells[c] : null;
        }

        void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null) return;
            CellVisualStyle style = cell.CellStyles.Default;
            if (!style.TextColor.IsEmpty) e.CellStyle.ForeColor = style.TextColor;
            if (!style.Background.Color1.IsEmpty) e.CellStyle.BackColor = style.Background.Color1;
        }

        /// <summary>Cells of a column whose EditorType is a progress-bar editor are drawn as bars.</summary>
        void View_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= primaryGrid.Columns.Count) return;
            GridColumn column = primaryGrid.Columns[e.ColumnIndex];
            GridCell cell = CellAt(e.RowIndex, e.ColumnIndex);
            if (cell == null || column.EditorType == null || !typeof(GridProgressBarXEditControl).IsAssignableFrom(column.EditorType)) return;
            if (column.Editor == null) column.Editor = (GridProgressBarXEditControl)Activator.CreateInstance(column.EditorType);
            GridProgressBarXEditControl editor = column.Editor;
            editor.InitializeContext(cell, cell.CellStyles.Default);
            e.PaintBackground(e.CellBounds, true);
            Rectangle r = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 2, e.CellBounds.Width - 5, e.CellBounds.Height - 5);
            int range = editor.Maximum - editor.Minimum;
            Color color = editor.ColorTable == eProgressBarItemColor.Error ? Color.IndianRed
                : editor.ColorTable == eProgressBarItemColor.Paused ? Color.Gold : Color.LimeGreen;
            if (range > 0)
                using (Brush b = new SolidBrush(color))
                    e.Graphics.FillRectangle(b, r.X, r.Y, r.Width * (editor.Value - editor.Minimum) / range, r.Height);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
            if (editor.TextVisible)
                TextRenderer.DrawText(e.Graphics, editor.Text, e.CellStyle.Font, r, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public class CellVisualStyle
    {
        public Background Background { get; } = new Background();
        public SymbolDef SymbolDef { get; } = new SymbolDef();
        public Color TextColor { get; set; }
    }

    public class Background
    {
        public Color Color1 { get; set; }
    }

    public class SymbolDef
    {
        public string Symbol { get; set; }
    }
}

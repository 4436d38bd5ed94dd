// Stand-in for the Infragistics Windows Forms controls (Infragistics.Win.UltraWinGrid): a grid built
// on a DataGridView. It binds a list with a column per public property, raises the grid events the
// forms handle and shows the column, cell and row settings they make; the other layout settings
// only style the real grid and have no effect here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, Disabled }
    public enum AllowAddNew { Default, No }
    public enum AllowMultiCellOperation { CopyWithHeaders }
    public enum AutoFitStyle { ResizeAllColumns }
    public enum CellClickAction { RowSelect, EditAndSelectText }
    public enum FilterClearButtonLocation { Row }
    public enum FilterOperandStyle { UseColumnEditor }
    public enum FilterUIType { FilterRow }
    public enum HeaderClickAction { SortSingle }
    public enum RowSizing { Fixed }
    public enum ScrollBounds { ScrollToFill }
    public enum ScrollStyle { Immediate }
    public enum SelectType { None, Extended }
    public enum TabNavigation { NextCell, NextControl }
    public enum UltraGridAction { EnterEditMode, ExitEditMode, NextRow }
    public enum ViewStyle { SingleBand, MultiBand }
    public enum ViewStyleBand { OutlookGroupBy }

    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly GridView _view;
        private readonly UltraGridLayout _layout = new UltraGridLayout();
        private readonly List<UltraGridRow> _rows = new List<UltraGridRow>();
        private object _dataSource;

        public UltraGrid()
        {
            _view = new GridView(this) { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            _view.CellValueChanged += View_CellValueChanged;
            _view.KeyDown += (sender, e) => OnKeyDown(e);
            Controls.Add(_view);
        }

        public event EventHandler<InitializeLayoutEventArgs> InitializeLayout;
        public event EventHandler<InitializeRowEventArgs> InitializeRow;
        public event EventHandler<CellEventArgs> AfterCellUpdate;
        public event EventHandler<CancelableCellEventArgs> BeforeCellActivate;

        public UltraGridLayout DisplayLayout { get { return _layout; } }

        public List<UltraGridRow> Rows { get { return _rows; } }

        /// <summary>
        /// Setting a list builds a column per public property of its items, raises InitializeLayout,
        /// then adds the rows, raising InitializeRow for each.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            // Rows are read from the list only here, so a later change to the list shows only once
            // DataSource is set again, whereas the real grid follows a bound list that raises
            // change events. A single band is built even for nested lists, unlike the real grid's
            // child bands. Null throws at the item loop, while the real grid takes null and
            // empties itself.
            set
            {
                _dataSource = value;
                _view.Rows.Clear();
                _view.Columns.Clear();
                _rows.Clear();
                UltraGridBand band = new UltraGridBand();
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(value))
                    band.Columns.Add(new UltraGridColumn(property));
                _layout.Bands.Clear();
                _layout.Bands.Add(band);
                if (InitializeLayout != null)
                    InitializeLayout(this, new InitializeLayoutEventArgs(_layout));
                foreach (UltraGridColumn column in band.Columns)
                    _view.Columns.Add(column.CreateViewColumn(_layout.Override.AllowUpdate != DefaultableBoolean.False));
                _view.EditMode = _layout.Override.CellClickAction == CellClickAction.EditAndSelectText ? DataGridViewEditMode.EditOnEnter : DataGridViewEditMode.EditOnKeystrokeOrF2;
                foreach (object item in (IEnumerable)value)
                {
                    DataGridViewRow viewRow = new DataGridViewRow();
                    viewRow.CreateCells(_view);
                    UltraGridRow row = new UltraGridRow(item, viewRow, band);
                    _rows.Add(row);
                    _view.Rows.Add(viewRow);
                    OnInitializeRow(row);
                }
            }
        }

        public UltraGridRow ActiveRow
        {
            get { return _view.CurrentRow == null ? null : (UltraGridRow)_view.CurrentRow.Tag; }
        }

        public UltraGridCell ActiveCell
        {
            get { return _view.CurrentCell == null ? null : ActiveRow.Cells[_view.CurrentCell.OwningColumn.Name]; }
            set { _view.CurrentCell = value == null ? null : value.ViewCell; }
        }

        public void PerformAction(UltraGridAction action)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    _view.BeginEdit(true);
                    break;
                case UltraGridAction.ExitEditMode:
                    _view.EndEdit();
                    break;
                case UltraGridAction.NextRow:
                    DataGridViewCell current = _view.CurrentCell;
                    int next = current == null ? -1 : _view.Rows.GetNextRow(current.RowIndex, DataGridViewElementStates.Visible);
                    if (next >= 0)
                        _view.CurrentCell = _view[current.ColumnIndex, next];
                    break;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// A cell's Appearance reaches the screen only here, after InitializeRow, and only its
        /// BackColor does. The real grid shows a changed appearance at once and uses its other
        /// settings too.
        /// </summary>
        private void OnInitializeRow(UltraGridRow row)
        {
            if (InitializeRow != null)
                InitializeRow(this, new InitializeRowEventArgs(row));
            foreach (UltraGridCell cell in row.Cells)
                cell.ViewCell.Style.BackColor = cell.Appearance.BackColor;
        }

        /// <summary>
        /// Writes an edit back to the bound object.
        /// </summary>
        private void View_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            UltraGridRow row = (UltraGridRow)_view.Rows[e.RowIndex].Tag;
            UltraGridCell cell = row.Cells[_view.Columns[e.ColumnIndex].Name];
            object value = cell.ViewCell.Value;
            cell.Column.Property.SetValue(row.ListObject, Convert.IsDBNull(value) ? null : value);
            if (AfterCellUpdate != null)
                AfterCellUpdate(this, new CellEventArgs(cell));
            OnInitializeRow(row);
        }

        /// <summary>
        /// Raises BeforeCellActivate before a cell becomes current, and forwards Enter, which the
        /// DataGridView would take for itself, to the grid's KeyDown.
        /// </summary>
        private class GridView : DataGridView
        {
            private readonly UltraGrid _grid;

            public GridView(UltraGrid grid) { _grid = grid; }

            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
            {
                if (columnIndex >= 0 && rowIndex >= 0 && _grid.BeforeCellActivate != null)
                {
                    UltraGridRow row = (UltraGridRow)Rows[rowIndex].Tag;
                    CancelableCellEventArgs e = new CancelableCellEventArgs(row.Cells[Columns[columnIndex].Name]);
                    _grid.BeforeCellActivate(_grid, e);
                    if (e.Cancel)
                        return false;
                }
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }

            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                if (keyData != Keys.Enter)
                    return base.ProcessCmdKey(ref msg, keyData);
                _grid.OnKeyDown(new KeyEventArgs(keyData));
                return true;
            }
        }
    }

    public class GroupByBox
    {
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridLayout
    {
        private readonly List<UltraGridBand> _bands = new List<UltraGridBand>();
        private readonly UltraGridOverride _override = new UltraGridOverride();
        private readonly GroupByBox _groupByBox = new GroupByBox();

        public List<UltraGridBand> Bands { get { return _bands; } }
        public UltraGridOverride Override { get { return _override; } }
        public GroupByBox GroupByBox { get { return _groupByBox; } }
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public bool UseFixedHeaders { get; set; }
        public ViewStyle ViewStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
        public AutoFitStyle AutoFitStyle { get; set; }
    }

    /// <summary>
    /// AllowUpdate False keeps every cell read-only and CellClickAction EditAndSelectText edits a
    /// cell once it is clicked; the other settings have no effect here.
    /// </summary>
    public class UltraGridOverride
    {
        private readonly Appearance _addRowAppearance = new Appearance();

        public Appearance AddRowAppearance { get { return _addRowAppearance; } }
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public AllowAddNew AllowAddNew { get; set; }
        public DefaultableBoolean AllowDelete { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public DefaultableBoolean AllowUpdate { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public FilterClearButtonLocation FilterClearButtonLocation { get; set; }
        public FilterOperandStyle FilterOperandStyle { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
    }

    public class UltraGridBand
    {
        private readonly KeyedItems<UltraGridColumn> _columns = new KeyedItems<UltraGridColumn>(column => column.Key);

        public KeyedItems<UltraGridColumn> Columns { get { return _columns; } }
    }

    public class ColumnHeader
    {
        public string Caption { get; set; }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader _header = new ColumnHeader();
        private readonly Appearance _cellAppearance = new Appearance();
        private bool _autoResize;

        internal UltraGridColumn(PropertyDescriptor property)
        {
            Property = property;
            _header.Caption = property.DisplayName;
        }

        internal PropertyDescriptor Property { get; private set; }

        public string Key { get { return Property.Name; } }
        public ColumnHeader Header { get { return _header; } }
        public Appearance CellAppearance { get { return _cellAppearance; } }
        public Activation CellActivation { get; set; }
        public bool Hidden { get; set; }
        public object Tag { get; set; }

        /// <summary>
        /// Only marks the column for sizing to all its cells when its view column is built, so here
        /// it works only inside InitializeLayout; the real method resizes the column when called.
        /// </summary>
        public void PerformAutoResize() { _autoResize = true; }

        /// <summary>
        /// Hidden, CellActivation and the cell appearance are read only here, when DataSource
        /// builds the view columns after InitializeLayout. Changed later, they have no effect in
        /// this stub, while the real grid applies them at once.
        /// </summary>
        internal DataGridViewColumn CreateViewColumn(bool allowUpdate)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn { Name = Key, HeaderText = _header.Caption, Visible = !Hidden };
            column.ReadOnly = !allowUpdate || CellActivation != Activation.AllowEdit || Property.IsReadOnly;
            column.DefaultCellStyle.BackColor = _cellAppearance.BackColor;
            if (_autoResize)
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            return column;
        }
    }

    public class UltraGridRow
    {
        private readonly KeyedItems<UltraGridCell> _cells = new KeyedItems<UltraGridCell>(cell => cell.Column.Key);
        private readonly DataGridViewRow _viewRow;

        internal UltraGridRow(object listObject, DataGridViewRow viewRow, UltraGridBand band)
        {
            ListObject = listObject;
            _viewRow = viewRow;
            viewRow.Tag = this;
            for (int i = 0; i < band.Columns.Count; i++)
            {
                UltraGridColumn column = band.Columns[i];
                viewRow.Cells[i].Value = column.Property.GetValue(listObject);
                _cells.Add(new UltraGridCell(column, viewRow.Cells[i]));
            }
        }

        public object ListObject { get; private set; }
        public KeyedItems<UltraGridCell> Cells { get { return _cells; } }
        public bool Hidden { get { return !_viewRow.Visible; } set { _viewRow.Visible = !value; } }
    }

    public class UltraGridCell
    {
        private readonly Appearance _appearance = new Appearance();

        internal UltraGridCell(UltraGridColumn column, DataGridViewCell viewCell)
        {
            Column = column;
            ViewCell = viewCell;
        }

        internal DataGridViewCell ViewCell { get; private set; }

        public UltraGridColumn Column { get; private set; }
        public Appearance Appearance { get { return _appearance; } }
        /// <summary>
        /// Text is the value passed through Convert.ToString with no column format applied, unlike
        /// the real cell's display text.
        /// </summary>
        public string Text { get { return Convert.ToString(ViewCell.Value); } }
    }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }

        public UltraGridLayout Layout { get; private set; }
    }

    public class InitializeRowEventArgs : EventArgs
    {
        public InitializeRowEventArgs(UltraGridRow row) { Row = row; }

        public UltraGridRow Row { get; private set; }
    }

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }

    public class CancelableCellEventArgs : CancelEventArgs
    {
        public CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; }

        public UltraGridCell Cell { get; private set; }
    }
}

// Stand-in for the DevExpress WinForms grid (DevExpress.XtraGrid), built on a Windows Forms
// DataGridView; it holds only the members that src/Basic.cs uses.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows the rows of its DataSource in the visible columns of its MainView, ordered by
    /// VisibleIndex, under their captions.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grid = new DataGridView();
        private object dataSource;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.MultiSelect = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Grid.CellMouseClick += Grid_CellMouseClick;
            Controls.Add(Grid);
        }

        public BaseView MainView { get; set; }
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                GridView view = (GridView)MainView;
                dataSource = value;
                Grid.DataSource = null;
                Grid.Columns.Clear();
                foreach (GridColumn column in view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    Grid.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = column.Name,
                        HeaderText = column.Caption,
                        DataPropertyName = column.FieldName,
                    });
                }
                Grid.ReadOnly = view.OptionsBehavior.ReadOnly;
                Grid.DataSource = value;
                view.FocusedRowHandle = view.RowCount > 0 ? 0 : InvalidRowHandle;
            }
        }

        internal IList Rows
        {
            // A DataTable source is not an IList, so here RowCount is 0 and GetRowCellValue gives
            // null for it, while DevExpress reads the rows of any bindable source.
            get { return dataSource as IList; }
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            GridView view = (GridView)MainView;
            view.FocusedRowHandle = e.RowIndex;
            view.RaiseRowClick(new RowClickEventArgs(e));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; } = -1;
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowClickEventArgs : MouseEventArgs
    {
        /// <summary>
        /// Only the mouse data is copied, unlike DevExpress, whose RowClickEventArgs also carries
        /// the clicked RowHandle; handlers here must read FocusedRowHandle, which is set just
        /// before the event.
        /// </summary>
        public RowClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class GridOptionsBehavior
    {
        public bool ReadOnly { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }
    }

    /// <summary>
    /// Row handles are indexes into the bound list. The focused row is the first one after a
    /// non-empty list is bound, GridControl.InvalidRowHandle when there are no rows, and the row
    /// last clicked.
    /// </summary>
    public class GridView : BaseView
    {
        private int focusedRowHandle = GridControl.InvalidRowHandle;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowClickEventHandler RowClick;

        public int RowCount
        {
            get { return GridControl.Rows == null ? 0 : GridControl.Rows.Count; }
        }

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                // Unlike DevExpress's GridView, no FocusedRowChanged event is raised; the handle
                // is stored and the grid's current cell is moved.
                focusedRowHandle = value;
                if (IsShown(value)) GridControl.Grid.CurrentCell = GridControl.Grid.Rows[value].Cells[0];
            }
        }

        /// <summary>
        /// Reads the field of the bound row by name, whether or not a visible column shows it.
        /// </summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            if (rowHandle < 0 || rowHandle >= RowCount) return null;
            object row = GridControl.Rows[rowHandle];
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[fieldName];
            return property == null ? null : property.GetValue(row);
        }

        public void SelectRow(int rowHandle)
        {
            if (IsShown(rowHandle)) GridControl.Grid.Rows[rowHandle].Selected = true;
        }

        public bool Focus()
        {
            return GridControl.Grid.Focus();
        }

        internal void RaiseRowClick(RowClickEventArgs e)
        {
            if (RowClick != null) RowClick(this, e);
        }

        private bool IsShown(int rowHandle)
        {
            DataGridView grid = GridControl.Grid;
            return rowHandle >= 0 && rowHandle < grid.Rows.Count && grid.Columns.Count > 0;
        }
    }
}

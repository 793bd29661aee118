// Stand-in for DevExpress.Utils.Layout.TablePanel, built on a Windows Forms Panel; it holds only
// the members that src/Basic.cs uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative }

    public abstract class TablePanelEntity
    {
        internal TablePanelEntityStyle Style;
        internal float Size;
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Size = width; }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Size = height; }
    }

    /// <summary>
    /// Lays each child out in the cell given by SetColumn and SetRow, inside the child's margin.
    /// Absolute columns and rows keep their size, relative ones share what is left by their
    /// weights, and the last column and row reach to the panel's edge.
    /// </summary>
    public class TablePanel : Panel, ISupportInitialize
    {
        private readonly Dictionary<Control, Point> cells = new Dictionary<Control, Point>();

        public List<TablePanelColumn> Columns { get; } = new List<TablePanelColumn>();
        public List<TablePanelRow> Rows { get; } = new List<TablePanelRow>();

        public void SetColumn(Control control, int column)
        {
            Point cell;
            cells.TryGetValue(control, out cell);
            cells[control] = new Point(column, cell.Y);
        }

        public void SetRow(Control control, int row)
        {
            Point cell;
            cells.TryGetValue(control, out cell);
            cells[control] = new Point(cell.X, row);
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            Rectangle area = DisplayRectangle;
            int[] left = Edges(Columns, area.Left, area.Width);
            int[] top = Edges(Rows, area.Top, area.Height);
            foreach (Control control in Controls)
            {
                Point cell;
                cells.TryGetValue(control, out cell);
                int column = Math.Min(cell.X, left.Length - 2), row = Math.Min(cell.Y, top.Length - 2);
                Padding m = control.Margin;
                control.SetBounds(left[column] + m.Left, top[row] + m.Top,
                    left[column + 1] - left[column] - m.Horizontal, top[row + 1] - top[row] - m.Vertical);
            }
        }

        private static int[] Edges<T>(List<T> entities, int start, int length) where T : TablePanelEntity
        {
            float fixedSize = 0, weights = 0;
            foreach (T entity in entities)
            {
                if (entity.Style == TablePanelEntityStyle.Absolute) fixedSize += entity.Size;
                else weights += entity.Size;
            }
            int[] edges = new int[Math.Max(entities.Count, 1) + 1];
            float position = start;
            for (int i = 0; i < entities.Count; i++)
            {
                T entity = entities[i];
                position += entity.Style == TablePanelEntityStyle.Absolute ? entity.Size
                    : Math.Max(0, length - fixedSize) * entity.Size / weights;
                edges[i + 1] = (int)Math.Round(position);
            }
            edges[0] = start;
            edges[edges.Length - 1] = start + length;
            return edges;
        }
    }
}

// Stand-in for the third-party grid control library (the form and the grid), which no registry
// here serves. It holds only the members that src/ calls; settings that it has no feature for are
// stored values and no more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RootRadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }

    public class RadForm : Form, ISupportInitialize
    {
        public RootRadElement RootElement { get; } = new RootRadElement();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public enum GridViewAutoSizeColumnsMode { Fill }

    public enum ScrollState { AlwaysHide }

    public class TableViewDefinition
    {
        public bool ShowHeaderCellButtons { get; set; }
    }

    public class GridViewDataColumn
    {
        /// <summary>The bound property.</summary>
        public string FieldName { get; set; }
        public string HeaderText { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Width is stored but never read in this stub: OnPaint gives every column an equal share
        /// of the client width. The real grid sizes each column by its Width, and in Fill mode it
        /// shares out the space in proportion to those widths.
        /// </summary>
        public int Width { get; set; }
    }

    public class GridViewDecimalColumn : GridViewDataColumn { }

    public class GridViewTextBoxColumn : GridViewDataColumn { }

    public class GridViewCheckBoxColumn : GridViewDataColumn { }

    public class GridViewTemplate : ISupportInitialize
    {
        public bool AllowAddNewRow { get; set; }
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AllowColumnHeaderContextMenu { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowDeleteRow { get; set; }
        public bool AllowDragToGroup { get; set; }
        public bool AllowEditRow { get; set; }
        public bool AllowRowReorder { get; set; }
        public bool AllowRowResize { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public GridViewAutoSizeColumnsMode AutoSizeColumnsMode { get; set; }
        public List<GridViewDataColumn> Columns { get; } = new List<GridViewDataColumn>();
        public bool EnableGrouping { get; set; }
        public bool EnableSorting { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowRowHeaderColumn { get; set; }
        public ScrollState VerticalScrollState { get; set; }
        public TableViewDefinition ViewDefinition { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A cell reads and writes its column's property of the row's item.</summary>
    public class GridViewCellInfo
    {
        private readonly GridViewRowInfo row;
        private readonly PropertyDescriptor property;

        internal GridViewCellInfo(GridViewRowInfo row, PropertyDescriptor property)
        {
            this.row = row;
            this.property = property;
        }

        public object Value
        {
            get => property.GetValue(row.Item);
            set
            {
                property.SetValue(row.Item, value);
                row.Grid.Invalidate();
            }
        }
    }

    public class GridViewRowInfo
    {
        internal GridViewRowInfo(RadGridView grid, object item)
        {
            Grid = grid;
            Item = item;
            foreach (GridViewDataColumn column in grid.MasterTemplate.Columns)
            {
                Cells[column.Name] = new GridViewCellInfo(this, TypeDescriptor.GetProperties(item)[column.FieldName]);
            }
        }

        internal RadGridView Grid { get; }
        internal object Item { get; }
        internal bool IsSelected { get; set; }
        public Dictionary<string, GridViewCellInfo> Cells { get; } = new Dictionary<string, GridViewCellInfo>();
        public object Tag { get; set; }
    }

    public class GridRowElement : LightVisualElement
    {
        public GridViewRowInfo RowInfo { get; internal set; }
        public bool IsSelected => RowInfo.IsSelected;
    }

    public class GridDataCellElement : VisualElement
    {
        internal GridDataCellElement(GridViewRowInfo rowInfo, int rowIndex)
        {
            RowInfo = rowInfo;
            RowIndex = rowIndex;
        }

        public GridViewRowInfo RowInfo { get; }
        public int RowIndex { get; }
    }

    public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);

    public class RowFormattingEventArgs : EventArgs
    {
        internal RowFormattingEventArgs(GridRowElement rowElement)
        {
            RowElement = rowElement;
        }

        public GridRowElement RowElement { get; }
    }

    public class GridElementTree
    {
        private readonly RadGridView grid;

        internal GridElementTree(RadGridView grid)
        {
            this.grid = grid;
        }

        /// <summary>The data cell under a point of the grid; null over the header and below the last row.</summary>
        public VisualElement GetElementAtPoint(Point point)
        {
            // Null is returned in this stub over the header and below the last row. In the real
            // grid the element tree covers the whole control, so some element, such as a header
            // cell or the table element, comes back there instead.
            int rowIndex = point.Y / RadGridView.LineHeight - 1;
            return grid.ClientRectangle.Contains(point) && 0 <= rowIndex && rowIndex < grid.Rows.Count ?
                new GridDataCellElement(grid.Rows[rowIndex], rowIndex) : null;
        }
    }

    /// <summary>
    /// Paints a header line and a line per row in columns of equal width, and raises RowFormatting
    /// before it paints each row.
    /// </summary>
    public class RadGridView : Control, ISupportInitialize
    {
        internal const int LineHeight = 24;
        private static readonly Color NormalRowColor = Color.White;

        private readonly List<GridRowElement> rowElements = new List<GridRowElement>();
        private object dataSource;
        private GridViewRowInfo currentRow;

        public RadGridView()
        {
            ElementTree = new GridElementTree(this);
            ResizeRedraw = true;
        }

        public event RowFormattingEventHandler RowFormatting;

        public GridViewTemplate MasterTemplate { get; } = new GridViewTemplate();
        public GridElementTree ElementTree { get; }
        public List<GridViewRowInfo> Rows { get; } = new List<GridViewRowInfo>();
        public bool ShowGroupPanel { get; set; }
        public bool ShowNoDataText { get; set; }
        public bool UseCompatibleTextRendering { get; set; }

        public bool AllowRowReorder
        {
            get => MasterTemplate.AllowRowReorder;
            set => MasterTemplate.AllowRowReorder = value;
        }

        /// <summary>A list whose items become the rows.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                Rows.Clear();
                // Rows are built once for each assignment. This stub does not follow later changes
                // to the list, and a null value throws here. The real grid accepts null, which
                // clears the rows, and it tracks lists that raise change notifications.
                foreach (object item in (IEnumerable)value)
                {
                    Rows.Add(new GridViewRowInfo(this, item));
                }
                Invalidate();
            }
        }

        public GridViewRowInfo CurrentRow
        {
            get => currentRow;
            set
            {
                currentRow = value;
                Invalidate();
            }
        }

        public void ClearSelection()
        {
            foreach (GridViewRowInfo row in Rows)
            {
                row.IsSelected = false;
            }
            Invalidate();
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>A left press on a data row selects it and makes it current before MouseDown is raised.</summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && ElementTree.GetElementAtPoint(e.Location) is GridDataCellElement cell)
            {
                ClearSelection();
                cell.RowInfo.IsSelected = true;
                CurrentRow = cell.RowInfo;
            }
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            List<GridViewDataColumn> columns = MasterTemplate.Columns;
            int columnWidth = ClientSize.Width / Math.Max(1, columns.Count);
            e.Graphics.FillRectangle(SystemBrushes.Control, 0, 0, ClientSize.Width, LineHeight);
            for (int column = 0; column < columns.Count; column++)
            {
                DrawText(e.Graphics, columns[column].HeaderText, column * columnWidth, 0, columnWidth);
            }

            for (int rowIndex = 0; rowIndex < Rows.Count; rowIndex++)
            {
                if (rowElements.Count <= rowIndex)
                {
                    rowElements.Add(new GridRowElement());
                }
                GridRowElement element = rowElements[rowIndex];
                element.RowInfo = Rows[rowIndex];
                RowFormatting?.Invoke(this, new RowFormattingEventArgs(element));

                int top = (rowIndex + 1) * LineHeight;
                Color fill = element.IsSelected ? SystemColors.Highlight : NormalRowColor;
                if (element.DrawFill && element.GradientStyle == GradientStyles.Solid && element.BackColor != Color.Empty)
                {
                    fill = Blend(element.BackColor, NormalRowColor);
                }
                using (Brush brush = new SolidBrush(fill))
                {
                    e.Graphics.FillRectangle(brush, 0, top, ClientSize.Width, LineHeight);
                }
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, top + LineHeight - 1, ClientSize.Width, top + LineHeight - 1);

                for (int column = 0; column < columns.Count; column++)
                {
                    object value = Rows[rowIndex].Cells[columns[column].Name].Value;
                    if (columns[column] is GridViewCheckBoxColumn)
                    {
                        ControlPaint.DrawCheckBox(e.Graphics, column * columnWidth + (columnWidth - 13) / 2, top + 5, 13, 13,
                            Convert.ToBoolean(value) ? ButtonState.Checked : ButtonState.Normal);
                    }
                    else
                    {
                        DrawText(e.Graphics, Convert.ToString(value), column * columnWidth, top, columnWidth);
                    }
                }
            }
            base.OnPaint(e);
        }

        /// <summary>Lays a colour over another by its alpha.</summary>
        private static Color Blend(Color colour, Color under)
        {
            Func<int, int, int> mix = (top, bottom) => (top * colour.A + bottom * (255 - colour.A)) / 255;
            return Color.FromArgb(mix(colour.R, under.R), mix(colour.G, under.G), mix(colour.B, under.B));
        }

        private void DrawText(Graphics graphics, string text, int left, int top, int width)
        {
            TextRenderer.DrawText(graphics, text, Font, new Rectangle(left + 4, top, width - 8, LineHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}

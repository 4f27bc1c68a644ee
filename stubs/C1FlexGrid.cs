// Stand-in for ComponentOne's C1.Win.C1FlexGrid grid control (C1FlexGrid), which no registry here serves.
// Written from what Controls/BaseGrid.cs and Controls/SystemConfigGrid.cs call, and nothing more: a Windows
// Forms control that draws its cells (fixed header rows merged where equal captions meet, frozen columns,
// styles for rows, columns and cells), keeps the cell data (converted to each column's DataType), selects
// cells and ranges with the keyboard and mouse, resizes columns by dragging their border, edits a cell in a
// TextBox (raising SetupEditor, KeyDownEdit, KeyPressEdit and ValidateEdit from that editing), raises
// OwnerDrawCell when DrawMode is OwnerDraw, and copies, cuts, pastes and deletes ranges through the
// clipboard when AutoClipboard is on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum AllowMergingEnum { None, Free, Custom }

    public enum AllowDraggingEnum { None }

    [Flags]
    public enum ScrollFlags { None = 0, AlwaysVisible = 1 }

    public enum DrawModeEnum { Normal, OwnerDraw }

    public enum SelectionModeEnum { Default }

    public enum ShowThemedHeadersEnum { None, Columns }

    public enum TextAlignEnum { LeftCenter, RightCenter }

    public delegate void RowColEventHandler(object sender, RowColEventArgs e);
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col) : base(row, col) { }
        public bool Cancel { get; set; }
    }

    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, Keys keyData) : base(keyData) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, char keyChar) : base(keyChar) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }

    public class OwnerDrawCellEventArgs : EventArgs
    {
        public OwnerDrawCellEventArgs(int row, int col, string text) { Row = row; Col = col; Text = text; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        /// <summary>The text drawn in the cell; a handler may change it (the cell data stays).</summary>
        public string Text { get; set; }
    }

    /// <summary>Look of a cell. An element left unset (empty colour, null) comes from the style under it.</summary>
    public class CellStyle
    {
        private readonly C1FlexGrid m_Grid;
        private Color m_BackColor = Color.Empty;

        internal CellStyle(C1FlexGrid grid, string name) { m_Grid = grid; Name = name; }

        internal string Name { get; private set; }
        internal TextAlignEnum? TextAlign;

        public Color BackColor
        {
            get { return m_BackColor; }
            set { m_BackColor = value; if (m_Grid != null) m_Grid.Invalidate(); }
        }

        public Control Editor { get; set; }
        public IDictionary DataMap { get; set; }
        public Type DataType { get; set; }

        /// <summary>Copies the elements this style sets over <paramref name="target"/>.</summary>
        internal void ApplyTo(CellStyle target)
        {
            if (!m_BackColor.IsEmpty) target.m_BackColor = m_BackColor;
            if (TextAlign.HasValue) target.TextAlign = TextAlign;
            if (Editor != null) target.Editor = Editor;
            if (DataMap != null) target.DataMap = DataMap;
            if (DataType != null) target.DataType = DataType;
        }
    }

    public class CellStyleCollection
    {
        private readonly C1FlexGrid m_Grid;
        private readonly List<CellStyle> m_Styles = new List<CellStyle>();

        internal CellStyleCollection(C1FlexGrid grid)
        {
            m_Grid = grid;
            Normal = Add("Normal");
            Normal.BackColor = SystemColors.Window;
            Normal.TextAlign = TextAlignEnum.LeftCenter;
            Fixed = Add("Fixed");
            Fixed.BackColor = SystemColors.Control;
            Highlight = Add("Highlight");
            Highlight.BackColor = Color.FromArgb(204, 224, 255);
            Focus = Add("Focus");
            Focus.BackColor = Color.FromArgb(255, 255, 224);
            EmptyArea = Add("EmptyArea");
            EmptyArea.BackColor = SystemColors.AppWorkspace;
        }

        internal CellStyle Normal { get; private set; }
        internal CellStyle Fixed { get; private set; }
        internal CellStyle Highlight { get; private set; }
        public CellStyle Focus { get; private set; }
        public CellStyle EmptyArea { get; private set; }

        /// <summary>Adds a new style with the given name (each call makes its own style).</summary>
        public CellStyle Add(string name)
        {
            CellStyle style = new CellStyle(m_Grid, name);
            m_Styles.Add(style);
            return style;
        }
    }

    /// <summary>What rows and columns share: visibility, merging flag and a style of their own.</summary>
    public abstract class RowCol
    {
        internal readonly C1FlexGrid m_Grid;
        private bool m_Visible = true;
        private CellStyle m_Style;

        internal RowCol(C1FlexGrid grid) { m_Grid = grid; }

        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; m_Grid.LayoutChanged(); }
        }

        public bool AllowMerging { get; set; }

        /// <summary>The custom style of this row or column (null when it has none).</summary>
        public CellStyle Style
        {
            get { return m_Style; }
            set { m_Style = value; m_Grid.Invalidate(); }
        }

        /// <summary>The custom style, made when there is none yet.</summary>
        public CellStyle StyleNew
        {
            get
            {
                if (m_Style == null) m_Style = m_Grid.Styles.Add(null);
                return m_Style;
            }
        }

        public TextAlignEnum TextAlign
        {
            get { return StyleDisplay.TextAlign ?? TextAlignEnum.LeftCenter; }
            set { StyleNew.TextAlign = value; m_Grid.Invalidate(); }
        }

        /// <summary>The style this row or column is shown with: its own over the grid's stock style.</summary>
        public CellStyle StyleDisplay
        {
            get
            {
                CellStyle display = new CellStyle(null, null);
                m_Grid.Styles.Normal.ApplyTo(display);
                if (m_Style != null) m_Style.ApplyTo(display);
                return display;
            }
        }
    }

    public class Row : RowCol
    {
        internal readonly Dictionary<Column, object> m_Data = new Dictionary<Column, object>();
        internal readonly Dictionary<Column, CellStyle> m_CellStyles = new Dictionary<Column, CellStyle>();

        internal Row(C1FlexGrid grid) : base(grid) { }
    }

    public class Column : RowCol
    {
        private int m_Width = -1;

        internal Column(C1FlexGrid grid) : base(grid) { }

        public string Name { get; set; }

        public int Index { get { return m_Grid.Cols.IndexOf(this); } }

        /// <summary>Width in pixels (the collection's DefaultSize until set).</summary>
        public int Width
        {
            get { return m_Width < 0 ? m_Grid.Cols.DefaultSize : m_Width; }
            set { m_Width = value; m_Grid.LayoutChanged(); }
        }

        /// <summary>Type the cell values of this column are converted to (null keeps them as given).</summary>
        public Type DataType
        {
            get { return Style == null ? null : Style.DataType; }
            set { StyleNew.DataType = value; }
        }

        /// <summary>Maps stored values to the text shown.</summary>
        public IDictionary DataMap
        {
            get { return Style == null ? null : Style.DataMap; }
            set { StyleNew.DataMap = value; m_Grid.Invalidate(); }
        }

        public Control Editor
        {
            get { return Style == null ? null : Style.Editor; }
            set { StyleNew.Editor = value; }
        }
    }

    /// <summary>Rows or columns of the grid; the first <see cref="Fixed"/> ones are headers.</summary>
    public abstract class RowColCollection<T> where T : RowCol
    {
        internal readonly C1FlexGrid m_Grid;
        internal readonly List<T> m_Items = new List<T>();
        private int m_Fixed = 1;
        private int m_DefaultSize;

        internal RowColCollection(C1FlexGrid grid, int defaultSize) { m_Grid = grid; m_DefaultSize = defaultSize; }

        internal abstract T NewItem();

        public int Count
        {
            get { return m_Items.Count; }
            set
            {
                while (m_Items.Count < value) m_Items.Add(NewItem());
                if (m_Items.Count > value) m_Items.RemoveRange(value, m_Items.Count - value);
                m_Grid.LayoutChanged();
            }
        }

        public int Fixed
        {
            get { return m_Fixed; }
            set { m_Fixed = value; m_Grid.LayoutChanged(); }
        }

        public int DefaultSize
        {
            get { return m_DefaultSize; }
            set { m_DefaultSize = value; m_Grid.LayoutChanged(); }
        }

        public T this[int index] { get { return m_Items[index]; } }

        internal int IndexOf(T item) { return m_Items.IndexOf(item); }
    }

    public class RowCollection : RowColCollection<Row>
    {
        internal RowCollection(C1FlexGrid grid) : base(grid, 20) { }
        internal override Row NewItem() { return new Row(m_Grid); }
    }

    public class ColumnCollection : RowColCollection<Column>
    {
        private int m_Frozen;

        internal ColumnCollection(C1FlexGrid grid) : base(grid, 75) { }
        internal override Column NewItem() { return new Column(m_Grid); }

        /// <summary>Columns after the fixed ones that stay in view when scrolling sideways.</summary>
        public int Frozen
        {
            get { return m_Frozen; }
            set { m_Frozen = value; m_Grid.LayoutChanged(); }
        }

        /// <summary>The column with this name (case-insensitive), or null.</summary>
        public Column this[string name]
        {
            get
            {
                int index = IndexOf(name);
                return index < 0 ? null : m_Items[index];
            }
        }

        internal int IndexOf(string name)
        {
            for (int i = 0; i < m_Items.Count; i++)
            {
                if (string.Equals(m_Items[i].Name, name, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }

    /// <summary>A block of cells from (r1, c1) to (r2, c2).</summary>
    public struct CellRange
    {
        private readonly C1FlexGrid m_Grid;
        public int r1;
        public int c1;
        public int r2;
        public int c2;

        internal CellRange(C1FlexGrid grid, int row1, int col1, int row2, int col2)
        {
            m_Grid = grid;
            r1 = Math.Min(row1, row2);
            r2 = Math.Max(row1, row2);
            c1 = Math.Min(col1, col2);
            c2 = Math.Max(col1, col2);
        }

        /// <summary>Text shown in the first cell.</summary>
        public string DataDisplay { get { return m_Grid.GetDataDisplay(r1, c1); } }

        /// <summary>Style the first cell is shown with.</summary>
        public CellStyle StyleDisplay { get { return m_Grid.GetStyleDisplay(r1, c1); } }

        /// <summary>The custom style of the first cell (made when missing), given to every cell of the range.</summary>
        public CellStyle StyleNew
        {
            get
            {
                CellStyle style;
                Column first = m_Grid.Cols[c1];
                if (!m_Grid.Rows[r1].m_CellStyles.TryGetValue(first, out style)) style = m_Grid.Styles.Add(null);
                for (int r = r1; r <= r2; r++)
                {
                    for (int c = c1; c <= c2; c++) m_Grid.Rows[r].m_CellStyles[m_Grid.Cols[c]] = style;
                }
                m_Grid.Invalidate();
                return style;
            }
        }

        internal bool Contains(int row, int col) { return row >= r1 && row <= r2 && col >= c1 && col <= c2; }
    }

    public class C1FlexGrid : Control
    {
        private readonly TextBox m_TextBox = new TextBox();
        private readonly VScrollBar m_VScroll = new VScrollBar();
        private readonly HScrollBar m_HScroll = new HScrollBar();
        private Control m_Editor;
        private int m_EditRow = -1, m_EditCol = -1;
        private bool m_Finishing;
        private int m_Row = -1, m_Col = -1, m_RowSel = -1, m_ColSel = -1;
        // Scroll position: rows and columns scrolled past, counted from the first scrollable one.
        private int m_RowScroll, m_ColScroll;
        private int m_ResizeCol = -1, m_ResizeStartX, m_ResizeStartWidth;
        private bool m_Selecting;
        private ScrollBars m_ScrollBars = ScrollBars.Both;

        public C1FlexGrid()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            Styles = new CellStyleCollection(this);
            Rows = new RowCollection(this);
            Cols = new ColumnCollection(this);
            Rows.Count = 50;
            Cols.Count = 10;

            m_TextBox.BorderStyle = BorderStyle.None;
            m_TextBox.Visible = false;
            m_TextBox.KeyDown += EditorKeyDown;
            m_TextBox.KeyPress += EditorKeyPress;
            m_TextBox.Leave += delegate { FinishEditing(false); };
            m_VScroll.Dock = DockStyle.Right;
            m_VScroll.Scroll += delegate { m_RowScroll = m_VScroll.Value; MoveEditor(); Invalidate(); };
            m_HScroll.Dock = DockStyle.Bottom;
            m_HScroll.Scroll += delegate { m_ColScroll = m_HScroll.Value; MoveEditor(); Invalidate(); };
            Controls.Add(m_TextBox);
            Controls.Add(m_VScroll);
            Controls.Add(m_HScroll);
            LayoutChanged();
        }

        #region Properties

        public RowCollection Rows { get; private set; }
        public ColumnCollection Cols { get; private set; }
        public CellStyleCollection Styles { get; private set; }

        /// <summary>The grid handles copy, cut, paste and delete keys itself.</summary>
        public bool AutoClipboard { get; set; }

        /// <summary>Merging of the scrollable cells (Custom: only ranges the program names, none here).</summary>
        public AllowMergingEnum AllowMerging { get; set; }

        /// <summary>Merging of the fixed cells: Free joins neighbours with equal text where the row or column allows it.</summary>
        public AllowMergingEnum AllowMergingFixed { get; set; }

        /// <summary>Whether rows or columns may be dragged to a new place (None, the only value the grids use: never).</summary>
        public AllowDraggingEnum AllowDragging { get; set; }

        /// <summary>AlwaysVisible scrolls the cursor cell into view whenever it moves.</summary>
        public ScrollFlags ScrollOptions { get; set; }

        public ScrollBars ScrollBars
        {
            get { return m_ScrollBars; }
            set { m_ScrollBars = value; LayoutChanged(); }
        }

        /// <summary>OwnerDraw raises OwnerDrawCell for each cell drawn.</summary>
        public DrawModeEnum DrawMode { get; set; }

        /// <summary>
        /// The value is stored but never read in this stub; C1FlexGrid changes what clicks and keys
        /// select (cells, ranges, whole rows or columns) according to it.
        /// </summary>
        public SelectionModeEnum SelectionMode { get; set; }

        /// <summary>Columns draws the column headers raised.</summary>
        public ShowThemedHeadersEnum ShowThemedHeaders { get; set; }

        /// <summary>The editor while a cell is being edited, else null.</summary>
        public Control Editor { get { return m_Editor; } }

        /// <summary>Row of the cursor cell.</summary>
        public int Row { get { return m_Row; } }

        /// <summary>Column of the cursor cell.</summary>
        public int Col { get { return m_Col; } }

        public int RowSel { get { return m_RowSel; } }

        public int ColSel { get { return m_ColSel; } }

        /// <summary>The selected range, from the cursor cell to RowSel/ColSel.</summary>
        public CellRange Selection { get { return new CellRange(this, m_Row, m_Col, m_RowSel, m_ColSel); } }

        public object this[int row, int col]
        {
            get { return GetData(row, col); }
            set { SetData(row, col, value); }
        }

        protected override Size DefaultSize { get { return new Size(240, 150); } }

        private int ScrollColStart { get { return Math.Min(Cols.Count, Cols.Fixed + Cols.Frozen); } }

        private int TopRow { get { return Rows.Fixed + m_RowScroll; } }

        private int LeftCol { get { return ScrollColStart + m_ColScroll; } }

        #endregion

        #region Events

        public event KeyEditEventHandler KeyDownEdit;
        public event KeyPressEditEventHandler KeyPressEdit;
        public event ValidateEditEventHandler ValidateEdit;
        public event RowColEventHandler SetupEditor;
        public event RowColEventHandler AfterResizeColumn;
        public event OwnerDrawCellEventHandler OwnerDrawCell;

        #endregion

        #region Data and styles

        public object GetData(int row, int col)
        {
            object value;
            Rows[row].m_Data.TryGetValue(Cols[col], out value);
            return value;
        }

        /// <summary>Stores a value, converted to the column's DataType; false (nothing stored) when it does not convert.</summary>
        public bool SetData(int row, int col, object value)
        {
            Type type = Cols[col].DataType;
            if (value != null && type != null && !type.IsInstanceOfType(value))
            {
                string text = value as string;
                if (text != null && text.Length == 0)
                {
                    value = null;
                }
                else
                {
                    try
                    {
                        value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            Rows[row].m_Data[Cols[col]] = value;
            Invalidate();
            return true;
        }

        public bool SetData(int row, string colName, object value)
        {
            int col = Cols.IndexOf(colName);
            if (col < 0) throw new ArgumentOutOfRangeException("colName", "No column named " + colName);
            return SetData(row, col, value);
        }

        public CellRange GetCellRange(int row, int col)
        {
            return new CellRange(this, row, col, row, col);
        }

        /// <summary>The text a cell shows: its value through the DataMap, if any.</summary>
        internal string GetDataDisplay(int row, int col)
        {
            object value = GetData(row, col);
            if (value == null) return string.Empty;
            IDictionary map = GetStyleDisplay(row, col).DataMap;
            if (map != null && map.Contains(value)) value = map[value];
            return Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
        }

        /// <summary>Style a cell is shown with: the stock style under the column's, the row's and the cell's own.</summary>
        internal CellStyle GetStyleDisplay(int row, int col)
        {
            CellStyle display = new CellStyle(null, null);
            Styles.Normal.ApplyTo(display);
            if (row < Rows.Fixed || col < Cols.Fixed) Styles.Fixed.ApplyTo(display);
            if (Cols[col].Style != null) Cols[col].Style.ApplyTo(display);
            if (Rows[row].Style != null) Rows[row].Style.ApplyTo(display);
            CellStyle cell;
            if (Rows[row].m_CellStyles.TryGetValue(Cols[col], out cell)) cell.ApplyTo(display);
            return display;
        }

        #endregion

        #region Selection

        public void Select(int row, int col, bool show)
        {
            Select(row, col, row, col, show);
        }

        /// <summary>Puts the cursor on (row, col) and stretches the selection to (rowSel, colSel).</summary>
        public void Select(int row, int col, int rowSel, int colSel, bool show)
        {
            if (m_Editor != null && !FinishEditing(false)) return;
            m_Row = row;
            m_Col = col;
            m_RowSel = rowSel;
            m_ColSel = colSel;
            if (show || (ScrollOptions & ScrollFlags.AlwaysVisible) != 0) ShowCell(rowSel, colSel);
            Invalidate();
        }

        /// <summary>Scrolls so that a cell is in view.</summary>
        private void ShowCell(int row, int col)
        {
            if (row >= Rows.Fixed && row < Rows.Count)
            {
                if (row < TopRow) m_RowScroll = row - Rows.Fixed;
                while (TopRow < row && RowTop(row) + Rows.DefaultSize > DataArea.Height) m_RowScroll++;
            }
            if (col >= ScrollColStart && col < Cols.Count)
            {
                if (col < LeftCol) m_ColScroll = col - ScrollColStart;
                while (LeftCol < col && ColLeft(col) + Cols[col].Width > DataArea.Width) m_ColScroll++;
            }
            LayoutChanged();
        }

        /// <summary>Keeps cursor, scroll position and scroll bars in step with the rows and columns.</summary>
        internal void LayoutChanged()
        {
            if (Rows == null || Cols == null) return;
            m_Row = ClampIndex(m_Row, Rows.Fixed, Rows.Count);
            m_RowSel = ClampIndex(m_RowSel, Rows.Fixed, Rows.Count);
            m_Col = ClampIndex(m_Col, Cols.Fixed, Cols.Count);
            m_ColSel = ClampIndex(m_ColSel, Cols.Fixed, Cols.Count);
            m_RowScroll = Math.Max(0, Math.Min(m_RowScroll, Rows.Count - Rows.Fixed - 1));
            m_ColScroll = Math.Max(0, Math.Min(m_ColScroll, Cols.Count - ScrollColStart - 1));

            int fixedHeight = 0;
            for (int r = 0; r < Math.Min(Rows.Fixed, Rows.Count); r++) if (Rows[r].Visible) fixedHeight += Rows.DefaultSize;
            int scrollRows = Math.Max(0, Rows.Count - Rows.Fixed);
            int pageRows = Math.Max(1, (ClientSize.Height - fixedHeight) / Math.Max(1, Rows.DefaultSize));
            bool vertical = (m_ScrollBars & ScrollBars.Vertical) != 0 && scrollRows > pageRows;
            m_VScroll.Visible = vertical;
            if (vertical)
            {
                m_VScroll.Maximum = scrollRows - 1;
                m_VScroll.LargeChange = pageRows;
                m_VScroll.Value = Math.Min(m_RowScroll, Math.Max(0, scrollRows - pageRows));
            }
            int totalWidth = 0;
            for (int c = 0; c < Cols.Count; c++) if (Cols[c].Visible) totalWidth += Cols[c].Width;
            int scrollCols = Math.Max(0, Cols.Count - ScrollColStart);
            bool horizontal = (m_ScrollBars & ScrollBars.Horizontal) != 0 && totalWidth > ClientSize.Width - (vertical ? m_VScroll.Width : 0) && scrollCols > 0;
            m_HScroll.Visible = horizontal;
            if (horizontal)
            {
                m_HScroll.Maximum = scrollCols - 1;
                m_HScroll.LargeChange = 1;
                m_HScroll.Value = Math.Min(m_ColScroll, scrollCols - 1);
            }
            MoveEditor();
            Invalidate();
        }

        private static int ClampIndex(int index, int first, int count)
        {
            if (count <= first) return count > 0 ? Math.Min(Math.Max(index, 0), count - 1) : -1;
            return Math.Max(first, Math.Min(index, count - 1));
        }

        #endregion

        #region Geometry

        private Rectangle DataArea
        {
            get
            {
                Rectangle area = ClientRectangle;
                if (m_VScroll.Visible) area.Width -= m_VScroll.Width;
                if (m_HScroll.Visible) area.Height -= m_HScroll.Height;
                return area;
            }
        }

        /// <summary>Rows in the order they are drawn: the fixed ones, then from the scroll position.</summary>
        private IEnumerable<int> DisplayRows()
        {
            for (int r = 0; r < Rows.Count; r++)
            {
                if (r >= Rows.Fixed && r < TopRow) continue;
                if (Rows[r].Visible) yield return r;
            }
        }

        /// <summary>Columns in the order they are drawn: fixed and frozen ones, then from the scroll position.</summary>
        private IEnumerable<int> DisplayCols()
        {
            for (int c = 0; c < Cols.Count; c++)
            {
                if (c >= ScrollColStart && c < LeftCol) continue;
                if (Cols[c].Visible) yield return c;
            }
        }

        /// <summary>Top of a drawn row, or -1 when it is scrolled away or hidden.</summary>
        private int RowTop(int row)
        {
            int y = 0;
            foreach (int r in DisplayRows())
            {
                if (r == row) return y;
                y += Rows.DefaultSize;
            }
            return -1;
        }

        private int ColLeft(int col)
        {
            int x = 0;
            foreach (int c in DisplayCols())
            {
                if (c == col) return x;
                x += Cols[c].Width;
            }
            return -1;
        }

        private Rectangle CellBounds(int row, int col)
        {
            int x = ColLeft(col), y = RowTop(row);
            if (x < 0 || y < 0) return Rectangle.Empty;
            return new Rectangle(x, y, Cols[col].Width, Rows.DefaultSize);
        }

        private bool HitTest(Point pt, out int row, out int col)
        {
            row = col = -1;
            int y = 0;
            foreach (int r in DisplayRows())
            {
                if (pt.Y >= y && pt.Y < y + Rows.DefaultSize) { row = r; break; }
                y += Rows.DefaultSize;
            }
            int x = 0;
            foreach (int c in DisplayCols())
            {
                if (pt.X >= x && pt.X < x + Cols[c].Width) { col = c; break; }
                x += Cols[c].Width;
            }
            return row >= 0 && col >= 0;
        }

        /// <summary>The column whose right border is under the point (within 3 pixels) in the header rows, else -1.</summary>
        private int HitColumnBorder(Point pt)
        {
            int fixedHeight = 0;
            for (int r = 0; r < Math.Min(Rows.Fixed, Rows.Count); r++) if (Rows[r].Visible) fixedHeight += Rows.DefaultSize;
            if (pt.Y >= fixedHeight) return -1;
            int x = 0;
            foreach (int c in DisplayCols())
            {
                x += Cols[c].Width;
                if (Math.Abs(pt.X - x) <= 3) return c;
            }
            return -1;
        }

        /// <summary>Cells joined with (row, col): in the fixed rows under Free merging, neighbours with the same text.</summary>
        private CellRange GetMergedRange(int row, int col)
        {
            CellRange range = GetCellRange(row, col);
            // Scrollable cells always come back as a single cell, and the grid's AllowMerging
            // property is never consulted in this stub. C1FlexGrid set to Free also merges
            // scrollable cells with equal text where the row or column allows merging.
            if (row >= Rows.Fixed || AllowMergingFixed != AllowMergingEnum.Free) return range;
            string text = GetDataDisplay(row, col);
            if (text.Length == 0) return range;
            HorizontalSpan(row, col, text, out range.c1, out range.c2);
            if (range.c1 == range.c2 && Cols[col].AllowMerging)
            {
                int c1, c2;
                while (range.r1 > 0 && GetDataDisplay(range.r1 - 1, col) == text && HorizontalSpan(range.r1 - 1, col, text, out c1, out c2) == 1) range.r1--;
                while (range.r2 < Rows.Fixed - 1 && GetDataDisplay(range.r2 + 1, col) == text && HorizontalSpan(range.r2 + 1, col, text, out c1, out c2) == 1) range.r2++;
            }
            return range;
        }

        private int HorizontalSpan(int row, int col, string text, out int c1, out int c2)
        {
            c1 = c2 = col;
            if (Rows[row].AllowMerging)
            {
                while (c1 > 0 && GetDataDisplay(row, c1 - 1) == text) c1--;
                while (c2 < Cols.Count - 1 && GetDataDisplay(row, c2 + 1) == text) c2++;
            }
            return c2 - c1 + 1;
        }

        #endregion

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = DataArea;
            using (SolidBrush empty = new SolidBrush(Styles.EmptyArea.BackColor)) g.FillRectangle(empty, ClientRectangle);
            g.SetClip(area);

            HashSet<long> drawn = new HashSet<long>();
            int y = 0;
            foreach (int r in DisplayRows())
            {
                if (y > area.Bottom) break;
                int x = 0;
                foreach (int c in DisplayCols())
                {
                    if (x > area.Right) break;
                    CellRange merged = GetMergedRange(r, c);
                    if (drawn.Add(((long)merged.r1 << 32) | (uint)merged.c1))
                    {
                        Rectangle bounds = new Rectangle(x, y, Cols[c].Width, Rows.DefaultSize);
                        if (merged.r1 != merged.r2 || merged.c1 != merged.c2) bounds = MergedBounds(merged, bounds);
                        DrawCell(g, merged.r1, merged.c1, bounds);
                    }
                    x += Cols[c].Width;
                }
                y += Rows.DefaultSize;
            }
            g.ResetClip();
        }

        /// <summary>Union of the drawn cells of a merged range (those scrolled away are left out).</summary>
        private Rectangle MergedBounds(CellRange merged, Rectangle first)
        {
            Rectangle bounds = first;
            for (int r = merged.r1; r <= merged.r2; r++)
            {
                for (int c = merged.c1; c <= merged.c2; c++)
                {
                    Rectangle cell = CellBounds(r, c);
                    if (!cell.IsEmpty) bounds = Rectangle.Union(bounds, cell);
                }
            }
            return bounds;
        }

        private void DrawCell(Graphics g, int row, int col, Rectangle bounds)
        {
            CellStyle style = GetStyleDisplay(row, col);
            bool isFixed = row < Rows.Fixed || col < Cols.Fixed;
            Color back = style.BackColor;
            if (!isFixed && row == m_Row && col == m_Col) back = Styles.Focus.BackColor;
            else if (!isFixed && Selection.Contains(row, col)) back = Styles.Highlight.BackColor;

            using (SolidBrush brush = new SolidBrush(back)) g.FillRectangle(brush, bounds);

            // Every cell is drawn as text, a Boolean DataType included; C1FlexGrid draws Boolean
            // cells as check boxes.
            string text = GetDataDisplay(row, col);
            // The handler can change only the text here; in C1FlexGrid the event arguments also
            // carry the Graphics, bounds and style, and a handler may draw the cell itself.
            if (DrawMode == DrawModeEnum.OwnerDraw)
            {
                OwnerDrawCellEventArgs e = new OwnerDrawCellEventArgs(row, col, text);
                if (OwnerDrawCell != null) OwnerDrawCell(this, e);
                text = e.Text ?? string.Empty;
            }

            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
            if (style.TextAlign == TextAlignEnum.RightCenter) flags |= TextFormatFlags.Right;
            if (isFixed && row < Rows.Fixed && bounds.Width > Cols[col].Width) flags |= TextFormatFlags.HorizontalCenter;
            Rectangle textBounds = Rectangle.Inflate(bounds, -2, 0);
            TextRenderer.DrawText(g, text, Font, textBounds, ForeColor, flags);

            if (isFixed && ShowThemedHeaders == ShowThemedHeadersEnum.Columns && row < Rows.Fixed)
            {
                ControlPaint.DrawBorder3D(g, bounds, Border3DStyle.RaisedInner);
            }
            else
            {
                g.DrawRectangle(SystemPens.ControlDark, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        #endregion

        #region Editing

        /// <summary>Opens the TextBox editor on a cell; <paramref name="firstChar"/> replaces the text when typing starts the edit.</summary>
        private bool StartEditing(int row, int col, char? firstChar)
        {
            if (row < Rows.Fixed || col < Cols.Fixed || row >= Rows.Count || col >= Cols.Count) return false;
            if (!Rows[row].Visible || !Cols[col].Visible) return false;
            Select(row, col, true);
            if (m_Editor != null) return false;

            m_EditRow = row;
            m_EditCol = col;
            // The TextBox is used for every cell: this stub ignores a column's Editor and DataMap
            // when editing, whereas C1FlexGrid edits with the column's Editor control and offers a
            // drop-down list for a column with a DataMap.
            m_Editor = m_TextBox;
            m_TextBox.Text = firstChar.HasValue ? firstChar.Value.ToString() : GetDataDisplay(row, col);
            if (SetupEditor != null) SetupEditor(this, new RowColEventArgs(row, col));
            MoveEditor();
            m_TextBox.Visible = true;
            m_TextBox.Focus();
            if (firstChar.HasValue) m_TextBox.Select(m_TextBox.TextLength, 0);
            else m_TextBox.SelectAll();
            return true;
        }

        /// <summary>Closes the editor: the edit is validated (ValidateEdit may cancel it) and stored, or dropped.</summary>
        public bool FinishEditing(bool cancel)
        {
            if (m_Editor == null || m_Finishing) return true;
            m_Finishing = true;
            try
            {
                if (!cancel)
                {
                    ValidateEditEventArgs e = new ValidateEditEventArgs(m_EditRow, m_EditCol);
                    if (ValidateEdit != null) ValidateEdit(this, e);
                    if (e.Cancel) return false;

                    // Text that does not convert to the column's DataType keeps the editor open.
                    if (!SetData(m_EditRow, m_EditCol, m_Editor.Text)) return false;
                }
                m_Editor.Visible = false;
                m_Editor = null;
                Focus();
                Invalidate();
                return true;
            }
            finally
            {
                m_Finishing = false;
            }
        }

        private void MoveEditor()
        {
            if (m_Editor == null) return;
            Rectangle bounds = CellBounds(m_EditRow, m_EditCol);
            m_Editor.Bounds = new Rectangle(bounds.X + 1, bounds.Y + 2, Math.Max(1, bounds.Width - 2), Math.Max(1, bounds.Height - 3));
        }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            KeyEditEventArgs edit = new KeyEditEventArgs(m_EditRow, m_EditCol, e.KeyData);
            if (KeyDownEdit != null) KeyDownEdit(this, edit);
            if (edit.Handled)
            {
                e.Handled = true;
                e.SuppressKeyPress = edit.SuppressKeyPress;
                return;
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                FinishEditing(e.KeyCode == Keys.Escape);
            }
        }

        private void EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPressEditEventArgs edit = new KeyPressEditEventArgs(m_EditRow, m_EditCol, e.KeyChar);
            if (KeyPressEdit != null) KeyPressEdit(this, edit);
            e.Handled = edit.Handled;
        }

        #endregion

        #region Clipboard

        /// <summary>Selected cells as text: a tab between cells, a line per row (hidden ones left out).</summary>
        private void CopySelection()
        {
            CellRange sel = Selection;
            StringBuilder text = new StringBuilder();
            for (int r = sel.r1; r <= sel.r2; r++)
            {
                if (!Rows[r].Visible) continue;
                bool first = true;
                for (int c = sel.c1; c <= sel.c2; c++)
                {
                    if (!Cols[c].Visible) continue;
                    if (!first) text.Append('\t');
                    text.Append(GetDataDisplay(r, c));
                    first = false;
                }
                text.Append("\r\n");
            }
            Clipboard.SetDataObject(text.ToString(), true);
        }

        /// <summary>Clipboard text into the cells from the cursor on, one line per row and a tab between cells.</summary>
        private void PasteClipboard()
        {
            string text = Clipboard.GetText();
            if (string.IsNullOrEmpty(text)) return;
            string[] lines = text.TrimEnd('\r', '\n').Split('\n');
            int row = Math.Min(m_Row, m_RowSel), startCol = Math.Min(m_Col, m_ColSel);
            foreach (string line in lines)
            {
                while (row < Rows.Count && !Rows[row].Visible) row++;
                if (row >= Rows.Count) break;
                int col = startCol;
                foreach (string value in line.TrimEnd('\r').Split('\t'))
                {
                    while (col < Cols.Count && !Cols[col].Visible) col++;
                    if (col >= Cols.Count) break;
                    SetData(row, col, value);
                    col++;
                }
                row++;
            }
        }

        private void ClearSelection()
        {
            CellRange sel = Selection;
            for (int r = Math.Max(sel.r1, Rows.Fixed); r <= sel.r2; r++)
            {
                for (int c = Math.Max(sel.c1, Cols.Fixed); c <= sel.c2; c++) SetData(r, c, null);
            }
        }

        #endregion

        #region Keyboard and mouse

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Return:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || m_Row < 0 || m_Col < 0) return;

            if (AutoClipboard)
            {
                e.Handled = true;
                if (e.KeyData == (Keys.Control | Keys.C) || e.KeyData == (Keys.Control | Keys.Insert)) { CopySelection(); return; }
                if (e.KeyData == (Keys.Control | Keys.X) || e.KeyData == (Keys.Shift | Keys.Delete)) { CopySelection(); ClearSelection(); return; }
                if (e.KeyData == (Keys.Control | Keys.V) || e.KeyData == (Keys.Shift | Keys.Insert)) { PasteClipboard(); return; }
                if (e.KeyData == Keys.Delete) { ClearSelection(); return; }
                e.Handled = false;
            }

            bool extend = e.Shift;
            int row = extend ? m_RowSel : m_Row, col = extend ? m_ColSel : m_Col;
            switch (e.KeyCode)
            {
                case Keys.Up: row = NextVisible(Rows.m_Items, row, -1, Rows.Fixed); break;
                case Keys.Down:
                case Keys.Return: row = NextVisible(Rows.m_Items, row, 1, Rows.Fixed); break;
                case Keys.Left: col = NextVisible(Cols.m_Items, col, -1, Cols.Fixed); break;
                case Keys.Right: col = NextVisible(Cols.m_Items, col, 1, Cols.Fixed); break;
                case Keys.F2: StartEditing(m_Row, m_Col, null); e.Handled = true; return;
                // Page Up, Page Down, Home and End do nothing in this stub, while C1FlexGrid moves
                // the cursor with them.
                default: return;
            }
            e.Handled = true;
            if (extend) Select(m_Row, m_Col, row, col, true);
            else Select(row, col, true);
        }

        private static int NextVisible<T>(List<T> items, int index, int step, int first) where T : RowCol
        {
            for (int i = index + step; i >= first && i < items.Count; i += step)
            {
                if (items[i].Visible) return i;
            }
            return index;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || char.IsControl(e.KeyChar)) return;
            e.Handled = StartEditing(m_Row, m_Col, e.KeyChar);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (m_Editor != null && !FinishEditing(false)) return;
            Focus();
            if (e.Button != MouseButtons.Left) return;

            int border = HitColumnBorder(e.Location);
            if (border >= 0)
            {
                m_ResizeCol = border;
                m_ResizeStartX = e.X;
                m_ResizeStartWidth = Cols[border].Width;
                return;
            }
            int row, col;
            if (HitTest(e.Location, out row, out col) && row >= Rows.Fixed && col >= Cols.Fixed)
            {
                if ((ModifierKeys & Keys.Shift) != 0) Select(m_Row, m_Col, row, col, false);
                else Select(row, col, false);
                m_Selecting = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_ResizeCol >= 0)
            {
                Cols[m_ResizeCol].Width = Math.Max(1, m_ResizeStartWidth + e.X - m_ResizeStartX);
                return;
            }
            Cursor = HitColumnBorder(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
            int row, col;
            if (m_Selecting && HitTest(e.Location, out row, out col) && row >= Rows.Fixed && col >= Cols.Fixed)
            {
                Select(m_Row, m_Col, row, col, false);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Selecting = false;
            if (m_ResizeCol < 0) return;
            int col = m_ResizeCol;
            m_ResizeCol = -1;
            if (Cols[col].Width != m_ResizeStartWidth && AfterResizeColumn != null) AfterResizeColumn(this, new RowColEventArgs(-1, col));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int row, col;
            if (HitTest(e.Location, out row, out col)) StartEditing(row, col, null);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            m_RowScroll -= Math.Sign(e.Delta) * 3;
            LayoutChanged();
        }

        #endregion
    }
}

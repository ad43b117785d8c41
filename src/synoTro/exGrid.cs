/*
 * A DataGridView subclass that adds typed input checks per column, clipboard copy and paste,
 * multi-step undo, a find dialog, fill-down and number increment, tab-separated export, and
 * right-click menus for freezing, styling and sorting columns. Per-column rules live in the
 * ExColPros list held by the nested gridEdit object and are looked up by grid column index.
 * ConverCellValue turns text into a typed value and is shared by cell validation and paste. Bulk
 * edits push one entry onto the gridUndo stack before changing cells, Ctrl+Z pops it, and removing
 * rows empties the stack. Sorting only records state and raises exGridSort, so subscribers do the
 * reordering.
 */
namespace synoTro
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Most methods index ExColPros[col] directly with a grid column index, so the list needs one
    /// exColPropertyClass entry per column, in column order, before users edit, paste or delete.
    /// </summary>
    public class exGrid : DataGridView
    {
        /// <summary>
        /// Kept in step with ExDataView by its setter, but it can also be set on its own through
        /// HaveDataViewYn.
        /// </summary>
        private bool _HaveDataViewYn;
        private DataView _exDataView;
        /// <summary>
        /// When true, OnCellValidating runs each non-empty typed text through ConverCellValue and
        /// rejects text that fails.
        /// </summary>
        private bool _exCheckDataYn;
        /// <summary>
        /// The first combo editing control seen; DataGridView reuses its editing controls, so the
        /// Enter and KeyPress handlers are attached to it only once.
        /// </summary>
        private ComboBox gridCombox;
        /// <summary>
        /// Cleared on every cell enter so the combo drops its list open automatically once per
        /// cell, not on every focus change inside the cell.
        /// </summary>
        private bool ComboxDropDownYn;
        /// <summary>
        /// The shared text editing control; TxtCells_KeyPress is attached once, while MaxLength is
        /// reset each time it is shown because different columns reuse it.
        /// </summary>
        private DataGridViewTextBoxEditingControl gridTextbox;
        /// <summary>
        /// Holds the column rules, the undo stack, the remembered cell value and the validation
        /// error flag.
        /// </summary>
        private gridEdit edit = new gridEdit();
        private bool _PasteYn = true;
        private bool _PasteCheckYn = true;
        /// <summary>
        /// Created on the first exFind call and reused on later calls.
        /// </summary>
        private GridFindForm FindWindow;
        private string _exFindDefColName = "";
        private Dictionary<string, string> _exFindColValues;
        /// <summary>
        /// Column and row of the last mouse-up; header menu handlers such as freeze and sort act on
        /// this column.
        /// </summary>
        protected int MouseAtCol;
        protected int MouseAtRow;
        /// <summary>
        /// Pixel position of the last mouse-up, used as the point where each context menu opens.
        /// </summary>
        private Point MouseLocation = new Point(0, 0);
        private ContextMenuStrip GridHeaderMenu;
        private ContextMenuStrip GridAllSetMenu;
        private ToolStripMenuItem FrozenColToolStripMenuItem;
        private ToolStripMenuItem AutoResizeColumnsToolStripMenuItem;
        private ToolStripMenuItem AllFormatSetToolStripMenuItem;
        private ToolStripMenuItem ColSetToolStripMenuItem;
        private ToolStripMenuItem DeleteColStyleToolStripMenuItem;
        private ToolStripMenuItem CopyHeaderRowStripMenuItem;
        private string ExportTableName = "导出数据";
        public string ExcelTempalteName = "";
        private ToolStripMenuItem SortToolStripMenuItem;
        private ToolStripMenuItem Sort_AscToolStripMenuItem;
        private ToolStripMenuItem Sort_DescToolStripMenuItem;
        private ToolStripMenuItem CancelSortToolStripMenuItem;
        private ContextMenuStrip GridDataMenu;
        private ToolStripMenuItem CopyToolStripMenuItem;
        private ToolStripMenuItem PasteToolStripMenuItem;
        private ToolStripMenuItem ExportDataToolStripMenuItem;
        /// <summary>
        /// Controls whether the sort submenu in the header menu is visible.
        /// </summary>
        private bool _ExCanSortYn = false;
        /// <summary>
        /// Column and direction of the last sort request: 1 ascending, 2 descending, 0 none.
        /// </summary>
        private int _exSortColIndex;
        private int _exSortDirection;
        private bool _exCanSelectColumnYn = true;
        /// <summary>
        /// -1 means the grid's own selection mode has not been captured yet; OnCellMouseDown stores
        /// it once and restores it later.
        /// </summary>
        private int currcentSelectMode = -1;
        private ToolStripMenuItem CellsIncreaseToolStripMenuItem;

        /// <summary>
        /// Raised with the column index and direction (1, 2 or 0) from the sort menu; the grid
        /// itself does not reorder rows.
        /// </summary>
        public event exGridSortDelegate exGridSort;

        /// <summary>
        /// Raised once per target cell before a pasted value is written; a handler can set CancelYn
        /// to skip that cell.
        /// </summary>
        public event exGridCellChangeValueDele exGridPasting;

        /// <summary>
        /// Raised once per eligible cell before Delete clears it; a handler can set CancelYn to
        /// keep the value.
        /// </summary>
        public event exGridCellChangeValueDele exGridDelete;

        /// <summary>
        /// Sets colours, double buffering, header text and the context menus; the menus must exist
        /// before any mouse-up handler runs.
        /// </summary>
        public exGrid()
        {
            this.DefaultCellStyle.SelectionBackColor = Color.FromArgb(0xa9, 0xb2, 0xca);
            this.RowHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(0xa9, 0xb2, 0xca);
            // Double buffering reduces flicker from the custom row-header painting in
            // OnCellPainting.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.UpdateStyles();
            this.InitMenu();
            this.TopLeftHeaderCell.Value = "行号";
            this.TopLeftHeaderCell.ToolTipText = "左键点我全选,右键点我设置表格样式";
            // Copies include header text, as decided by DataGridView according to the selection.
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
            this.EnableHeadersVisualStyles = false;
            this.VirtualMode = true;
        }

        ~exGrid()
        {
            if (this.FindWindow != null)
            {
                this.FindWindow.Dispose();
                this.FindWindow = null;
            }
            this.gridCombox = null;
            this.gridTextbox = null;
            this.edit = null;
        }

        /// <summary>
        /// Pushes a single-cell undo entry holding the given value at that column and row.
        /// </summary>
        public void exAddUndo(int col, int row, object originalValue)
        {
            this.edit.Undo.AddUndo(col, row, originalValue);
        }

        /// <summary>
        /// Pushes one undo entry holding the current values of every selected cell, so a single
        /// exUndo call restores all of them.
        /// </summary>
        public void exAddUndo(DataGridViewSelectedCellCollection cells)
        {
            this.edit.Undo.AddUndo(cells);
        }

        public void exAddUndo(List<DataGridViewCell> cells)
        {
            this.edit.Undo.AddUndo(cells);
        }

        /// <summary>
        /// Restores the cells of the newest undo entry and removes it; nothing happens when the
        /// stack is empty.
        /// </summary>
        public void exUndo()
        {
            this.edit.Undo.Undo(this);
        }

        public void clearUndoList()
        {
            this.edit.Undo.Clear();
        }

        private void AllFormatSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetAllCellsStyle();
        }

        /// <summary>
        /// Converts text to the typed value for the column's ColumnInputType and returns false when
        /// the text does not fit. Empty text always succeeds and yields DBNull.Value. When the
        /// result is false, outValue is left as passed in, except for yyyymmColumn, which also sets
        /// it on a failed parse of six characters.
        /// </summary>
        private bool ConverCellValue(int col, string inValue, ref object outValue)
        {
            bool okYn = true;
            if (inValue != string.Empty)
            {
                switch (this.ExColPros[col].ColumnInputType)
                {
                    case GridColumnInputType.intCol:
                    {
                        int intValue = 0;
                        okYn = int.TryParse(inValue, out intValue);
                        if (okYn)
                        {
                            outValue = intValue;
                        }
                        break;
                    }
                    case GridColumnInputType.Single:
                    {
                        float singleValue = 0f;
                        okYn = float.TryParse(inValue, out singleValue);
                        if (okYn)
                        {
                            outValue = singleValue;
                        }
                        break;
                    }
                    case GridColumnInputType.Double:
                    {
                        double doubleValue = 0.0;
                        okYn = double.TryParse(inValue, out doubleValue);
                        if (okYn)
                        {
                            outValue = doubleValue;
                        }
                        break;
                    }
                    case GridColumnInputType.Decimal:
                    {
                        decimal decimalValue = 0m;
                        okYn = decimal.TryParse(inValue, out decimalValue);
                        if (okYn)
                        {
                            outValue = decimalValue;
                        }
                        break;
                    }
                    case GridColumnInputType.TextColumm:
                        // Text columns only check length against ColMaxLength, which defaults to
                        // 10; for example eleven characters fail in a default column.
                        okYn = inValue.Length <= this.ExColPros[col].ColMaxLength;
                        if (okYn)
                        {
                            outValue = inValue;
                        }
                        break;

                    case GridColumnInputType.DateColumn:
                    {
                        DateTime dateValue;
                        okYn = DateTime.TryParse(inValue, out dateValue);
                        if (okYn)
                        {
                            outValue = dateValue;
                        }
                        break;
                    }
                    case GridColumnInputType.PercentCol:
                    {
                        decimal percentValue = 0m;
                        // A trailing percent sign divides by 100, so "12.5%" becomes 0.125, while
                        // "0.125" without the sign is taken as is.
                        if (inValue.EndsWith("%"))
                        {
                            inValue = inValue.Replace("%", "");
                            okYn = decimal.TryParse(inValue, out percentValue);
                            percentValue /= 100m;
                        }
                        else
                        {
                            okYn = decimal.TryParse(inValue, out percentValue);
                        }
                        if (okYn)
                        {
                            outValue = percentValue;
                        }
                        break;
                    }
                    case GridColumnInputType.comboCol:
                    {
                        // DisplayValues maps a short code to display text; the first code whose
                        // text equals the input is returned as an int, and text matching no entry
                        // fails.
                        IEnumerable<short> codes = from x in this.ExColPros[col].DisplayValues
                            where x.Value == inValue
                            select x.Key;
                        okYn = false;
                        foreach (short code in codes)
                        {
                            outValue = (int)code;
                            okYn = true;
                            break;
                        }
                        break;
                    }
                    case GridColumnInputType.BoolCol:
                    {
                        // Any text is accepted; only "true" in any letter case gives true,
                        // everything else gives false.
                        outValue = inValue.ToUpper() == "TRUE";
                        break;
                    }
                    case GridColumnInputType.yyyymmColumn:
                    {
                        DateTime date;
                        inValue = inValue.Trim();
                        // The trimmed text must be exactly six characters: four for the year and
                        // two for the month.
                        if (inValue.Length != 6)
                        {
                            okYn = false;
                            break;
                        }
                        // The year and month are joined with day 1 only to test that they form a
                        // real date; the stored value stays the trimmed six-character string.
                        string dateText = inValue.Substring(0, 4) + "-" + inValue.Substring(4, 2) + "-1";
                        okYn = DateTime.TryParse(dateText, out date);
                        outValue = inValue;
                        break;
                    }
                    // Column types not listed above store the text unchanged.
                    default:
                        outValue = inValue;
                        break;
                }
            }
            else
            {
                outValue = DBNull.Value;
            }
            return okYn;
        }

        /// <summary>
        /// Parses the value's text as decimal; null or text that does not parse gives 0.
        /// </summary>
        public decimal GetDecimalValue(object value)
        {
            decimal result = 0m;
            if (value != null)
            {
                decimal.TryParse(value.ToString(), out result);
            }
            return result;
        }

        /// <summary>
        /// Same as GetDecimalValue but for int, so "3.5" or null give 0.
        /// </summary>
        public static int GetIntValue(object value)
        {
            int result = 0;
            if (value != null)
            {
                int.TryParse(value.ToString(), out result);
            }
            return result;
        }

        /// <summary>
        /// With a left click on a column header the grid switches to ColumnHeaderSelect so the
        /// whole column is selected; any other left click goes back to the selection mode captured
        /// on the first click. Right clicks are left alone so the current selection survives for
        /// the context menu.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (this.ExCanSelectColumnYn && (e.Button != MouseButtons.Right))
            {
                if (this.currcentSelectMode == -1)
                {
                    this.currcentSelectMode = (int) base.SelectionMode;
                }
                if ((e.RowIndex < 0) && (e.ColumnIndex > -1))
                {
                    base.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
                }
                else
                {
                    base.SelectionMode = (DataGridViewSelectionMode) this.currcentSelectMode;
                }
            }
            base.OnCellMouseDown(e);
        }

        /// <summary>
        /// Right-click on a column header opens the header menu, on the top-left corner the
        /// whole-grid menu, and on a data cell the data menu. MouseLocation has already been stored
        /// by OnMouseUp, which runs before the base class dispatches this cell event.
        /// </summary>
        protected override void OnCellMouseUp(DataGridViewCellMouseEventArgs e)
        {
            this.MouseAtCol = e.ColumnIndex;
            this.MouseAtRow = e.RowIndex;
            if ((e.RowIndex == -1) && (e.Button == MouseButtons.Right))
            {
                if (e.ColumnIndex >= 0)
                {
                    // The menu text follows the clicked column's Frozen state, so the same item
                    // freezes or unfreezes.
                    this.FrozenColToolStripMenuItem.Text = base.Columns[this.MouseAtCol].Frozen ? "取消冻结此列及之后列" : "冻结此列及之前列";
                    // Column style items need selected columns; SetColStyle reads the first
                    // selected column's style and would have nothing to read otherwise.
                    this.ColSetToolStripMenuItem.Enabled = base.SelectedColumns.Count > 0;
                    this.DeleteColStyleToolStripMenuItem.Enabled = this.ColSetToolStripMenuItem.Enabled;
                    this.SetSortMenu(e.ColumnIndex);
                    this.GridHeaderMenu.Show(this, this.MouseLocation);
                }
                else if (e.ColumnIndex == -1)
                {
                    this.GridAllSetMenu.Show(this, this.MouseLocation);
                }
            }
            else if (((e.RowIndex > -1) && (e.ColumnIndex >= 0)) && (e.Button == MouseButtons.Right))
            {
                // With at most one cell selected, the right-clicked cell becomes current so menu
                // actions target it; a larger selection is kept so copy applies to all of it.
                if (base.SelectedCells.Count < 2)
                {
                    base.CurrentCell = base[e.ColumnIndex, e.RowIndex];
                }
                this.GridDataMenu.Show(this, this.MouseLocation);
            }
            base.OnCellMouseUp(e);
        }

        /// <summary>
        /// Row headers are painted by hand to show a 1-based row number: row index 0 shows "1",
        /// index 4 shows "5". The current row's number is red and the rest are black. Handled is
        /// set so the default row header painting is skipped.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if ((e.ColumnIndex == -1) && (rowIndex > -1))
            {
                rowIndex = e.RowIndex + 1;
                e.PaintBackground(e.CellBounds, base.Rows[rowIndex - 1].Selected);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                StringFormat format = new StringFormat {
                    Alignment = StringAlignment.Center,
                    LineAlignment = StringAlignment.Center
                };
                if (this.CurrentRow != null)
                {
                    if (rowIndex == (this.CurrentRow.Index + 1))
                    {
                        e.Graphics.DrawString(rowIndex.ToString(), e.CellStyle.Font, Brushes.Red, e.CellBounds, format);
                    }
                    else
                    {
                        e.Graphics.DrawString(rowIndex.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds, format);
                    }
                }
                else
                {
                    e.Graphics.DrawString(rowIndex.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds, format);
                }
                // The error icon is drawn only when the row has ErrorText, which OnCellValidating
                // sets on bad input.
                if (base.Rows[e.RowIndex].ErrorText != "")
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ErrorIcon);
                }
                format.Dispose();
                e.Handled = true;
            }
            base.OnCellPainting(e);
        }

        /// <summary>
        /// A cell that passes validation resets the error flag, so the next bad entry again gets
        /// one rejection before the edit is cancelled.
        /// </summary>
        protected override void OnCellValidated(DataGridViewCellEventArgs e)
        {
            this.edit.ErrYn = false;
            base.Rows[e.RowIndex].ErrorText = "";
            base.OnCellValidated(e);
        }

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            this.ComboxDropDownYn = false;
            base.OnCellEnter(e);
        }

        /// <summary>
        /// Bad input is handled in two steps using edit.ErrYn. The first failure shows an error on
        /// the row and cancels, keeping the user in the cell. A second failure in a row clears the
        /// error and cancels the edit, which puts back the value the cell had before. Validation is
        /// skipped when exCheckDataYn is false or the text is empty.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            if (this._exCheckDataYn && (e.FormattedValue.ToString() != ""))
            {
                object cellValue = null;
                string errorText = "";
                if (!this.ConverCellValue(e.ColumnIndex, e.FormattedValue.ToString(), ref cellValue))
                {
                    errorText = "输入的数值不正确!";
                }
                if (errorText != "")
                {
                    if (!this.edit.ErrYn)
                    {
                        base.Rows[e.RowIndex].ErrorText = errorText;
                        e.Cancel = true;
                        this.edit.ErrYn = true;
                    }
                    else
                    {
                        this.edit.ErrYn = false;
                        base.Rows[e.RowIndex].ErrorText = "";
                        this.CancelEdit();
                    }
                }
                else
                {
                    base.Rows[e.RowIndex].ErrorText = "";
                }
            }
            // Runs only when the change was accepted. cell.Value still holds the value from before
            // the edit is committed, and it is pushed for undo only when it differs from the value
            // remembered at the previous validation; the remembered value is then updated to it.
            if (!e.Cancel)
            {
                DataGridViewCell cell = base[e.ColumnIndex, e.RowIndex];
                if (((e.ColumnIndex > -1) && (e.RowIndex > -1)) && ((cell.Value != null) && !cell.Value.Equals(this.edit.originalCellValue)))
                {
                    this.exAddUndo(e.ColumnIndex, e.RowIndex, cell.Value);
                }
                this.edit.originalCellValue = cell.Value;
            }
            base.OnCellValidating(e);
        }

        private void AutoResizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.AutoResizeColumns();
        }

        /// <summary>
        /// The chosen column and direction are only stored when a handler is subscribed, but the
        /// check marks change in every case.
        /// </summary>
        private void Sort_AscToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.exGridSort != null)
            {
                this._exSortColIndex = this.MouseAtCol;
                this._exSortDirection = 1;
                this.exGridSort(this.MouseAtCol, 1);
            }
            this.Sort_AscToolStripMenuItem.Checked = true;
            this.Sort_DescToolStripMenuItem.Checked = false;
            this.CancelSortToolStripMenuItem.Checked = false;
        }

        private void Sort_DescToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.exGridSort != null)
            {
                this._exSortColIndex = this.MouseAtCol;
                this._exSortDirection = 2;
                this.exGridSort(this.MouseAtCol, 2);
            }
            this.Sort_AscToolStripMenuItem.Checked = false;
            this.Sort_DescToolStripMenuItem.Checked = true;
            this.CancelSortToolStripMenuItem.Checked = false;
        }

        private void CancelSortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.exGridSort != null)
            {
                this._exSortColIndex = this.MouseAtCol;
                this._exSortDirection = 0;
                this.exGridSort(this.MouseAtCol, 0);
            }
            this.Sort_AscToolStripMenuItem.Checked = false;
            this.Sort_DescToolStripMenuItem.Checked = false;
            this.CancelSortToolStripMenuItem.Checked = true;
        }

        /// <summary>
        /// Check marks show the stored state only for the last sorted column; for any other column
        /// "none" is checked. For example, after sorting column 2 descending, right-clicking column
        /// 2 checks descending and column 5 checks none.
        /// </summary>
        private void SetSortMenu(int colIndex)
        {
            this.Sort_AscToolStripMenuItem.Checked = false;
            this.Sort_DescToolStripMenuItem.Checked = false;
            this.CancelSortToolStripMenuItem.Checked = false;
            if (colIndex != this.ExSortColIndex)
            {
                this.CancelSortToolStripMenuItem.Checked = true;
                return;
            }
            if (this.ExSortDirection == 1)
            {
                this.Sort_AscToolStripMenuItem.Checked = true;
                return;
            }
            if (this.ExSortDirection == 2)
            {
                this.Sort_DescToolStripMenuItem.Checked = true;
                return;
            }
            this.CancelSortToolStripMenuItem.Checked = true;
        }

        private void CellsIncreaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.CellsIncrease(1);
        }

        /// <summary>
        /// Fills each selected numeric cell with the value of the cell above plus AddNum. Cells are
        /// handled top to bottom, so a filled cell feeds the one below it. Example: row 0 holds 5
        /// and rows 0 to 3 are selected in that column; row 0 is skipped because it has no row
        /// above, then rows 1, 2 and 3 become 6, 7 and 8. The whole selection is pushed as one undo
        /// entry first.
        /// </summary>
        public void CellsIncrease(int AddNum)
        {
            if (base.SelectedCells.Count > 0)
            {
                this.exAddUndo(base.SelectedCells);
                List<Point> list = new List<Point>();
                foreach (DataGridViewCell cell in base.SelectedCells)
                {
                    // Points are built as (row, column) so the comparer orders by row first and
                    // then by column.
                    list.Add(new Point(cell.RowIndex, cell.ColumnIndex));
                }
                list.Sort(new Comparison<Point>(this.CompareRowCol));
                for (int i = 0; i < list.Count; i++)
                {
                    int row = list[i].X;
                    if (row > 0)
                    {
                        int prevRow = row - 1;
                        int col = list[i].Y;
                        GridColumnInputType columnInputType = this.ExColPros[col].ColumnInputType;
                        // The range test relies on the enum order running from intCol through
                        // Single and Double to Decimal, so only those numeric types are filled;
                        // read-only cells are skipped.
                        if (((columnInputType >= GridColumnInputType.intCol) && (columnInputType <= GridColumnInputType.Decimal)) && !base[col, row].ReadOnly)
                        {
                            try
                            {
                                if (columnInputType == GridColumnInputType.intCol)
                                {
                                    // int columns use integer parsing, so a non-integer value
                                    // above counts as 0; the other numeric types go through
                                    // decimal.
                                    base[col, row].Value = GetIntValue(base[col, prevRow].Value) + AddNum;
                                }
                                else
                                {
                                    base[col, row].Value = GetDecimalValue(base[col, prevRow].Value) + AddNum;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Orders points by X, which here is the row, and breaks ties on Y, the column.
        /// </summary>
        private int CompareRowCol(Point cellA, Point cellB)
        {
            int result = this.CompareXy(cellA.X, cellB.X);
            if (result == 0)
            {
                result = this.CompareXy(cellA.Y, cellB.Y);
            }
            return result;
        }

        /// <summary>
        /// Returns 1, 0 or -1 by numeric comparison, the form List.Sort expects from a Comparison.
        /// </summary>
        private int CompareXy(int x, int y)
        {
            if (x > y)
            {
                return 1;
            }
            if (x == y)
            {
                return 0;
            }
            return -1;
        }

        private void ExportDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ExportToExcel();
        }

        /// <summary>
        /// Asks for a target file, deletes any existing file with that name, writes the grid
        /// through FillDataToExcel and reports success or the exception message in a message box.
        /// </summary>
        public void ExportToExcel()
        {
            SaveFileDialog dialog = new SaveFileDialog
            {
                DefaultExt = "xls",
                Filter = "Excel文件|*.xls"
            };
            string path = null;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                path = dialog.FileName;
                try
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    using (StreamWriter writer = File.CreateText(path))
                    {
                        this.FillDataToExcel(writer);
                    }
                    MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("出现错误，错误原因：" + exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Writes tab-separated text: one line of header texts for visible columns, then one line
        /// per grid row. Columns follow their index in the Columns collection, not their display
        /// order. Tabs inside values are removed so each value stays in its own column, and null
        /// cells become empty fields.
        /// </summary>
        private void FillDataToExcel(StreamWriter sw)
        {
            List<string> colNames = new List<string>();
            string header = "";
            foreach (DataGridViewColumn column in base.Columns)
            {
                if (column.Visible)
                {
                    colNames.Add(column.Name);
                    if (header != "")
                    {
                        header = header + "\t" + column.HeaderText;
                    }
                    else
                    {
                        header = column.HeaderText;
                    }
                }
            }
            sw.WriteLine(header);
            foreach (DataGridViewRow row in base.Rows)
            {
                string line = "";
                foreach (string colName in colNames)
                {
                    string value = "";
                    if (row.Cells[colName].Value != null)
                    {
                        value = row.Cells[colName].Value.ToString();
                    }
                    value = value.Replace("\t", "");
                    if (line != "")
                    {
                        line = line + "\t" + value;
                    }
                    else
                    {
                        line = value;
                    }
                }
                sw.WriteLine(line);
            }
        }

        /// <summary>
        /// Copies the value from the row above into each selected cell, top to bottom, and returns
        /// how many cells were written. Because later rows read already-filled rows, selecting rows
        /// 1 to 3 under a value in row 0 copies that value down all three. comboCol cells are
        /// written even when read-only. One undo entry covers the whole selection.
        /// </summary>
        public int CopyPreviousCell()
        {
            int count = 0;
            if (base.SelectedCells.Count > 0)
            {
                this.exAddUndo(base.SelectedCells);
                List<Point> list = new List<Point>();
                foreach (DataGridViewCell cell in base.SelectedCells)
                {
                    list.Add(new Point(cell.RowIndex, cell.ColumnIndex));
                }
                list.Sort(new Comparison<Point>(this.CompareRowCol));
                for (int i = 0; i < list.Count; i++)
                {
                    int row = list[i].X;
                    if (row > 0)
                    {
                        int prevRow = row - 1;
                        int col = list[i].Y;
                        if ((this.ExColPros[col].ColumnInputType == GridColumnInputType.comboCol) || !base[col, row].ReadOnly)
                        {
                            try
                            {
                                base[col, row].Value = base[col, prevRow].Value;
                                count++;
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Raises exGridDelete for each eligible selected cell and sets it to DBNull.Value unless a
        /// handler cancels it. A read-only comboCol cell still raises the event but is not cleared.
        /// The returned count includes every selected cell that did not throw, whether or not it
        /// was cleared. A read-only grid does nothing and returns 0.
        /// </summary>
        public int exDeleteCellsValue()
        {
            int count = 0;
            if (!base.ReadOnly)
            {
                this.exAddUndo(base.SelectedCells);
                foreach (DataGridViewCell cell in base.SelectedCells)
                {
                    try
                    {
                        if ((this.ExColPros[cell.ColumnIndex].ColumnInputType == GridColumnInputType.comboCol) || !cell.ReadOnly)
                        {
                            bool cancelYn = false;
                            if (this.exGridDelete != null)
                            {
                                this.exGridDelete(this, cell.ColumnIndex, cell.RowIndex, Convert.ToString(cell.Value), ref cancelYn);
                            }
                            if (!cancelYn && !cell.ReadOnly)
                            {
                                cell.Value = DBNull.Value;
                            }
                        }
                        count++;
                    }
                    catch (Exception)
                    {
                    }
                }
                if (base.CurrentCell != null)
                {
                    // Resets the remembered value to the current cell's new value, so the next
                    // validation compares against the cleared value.
                    this.edit.originalCellValue = base.CurrentCell.Value;
                }
            }
            return count;
        }

        /// <summary>
        /// Opens the list the first time the combo gets focus in a cell; ComboxDropDownYn stops it
        /// reopening until another cell is entered.
        /// </summary>
        private void gridCombox_Enter(object sender, EventArgs e)
        {
            if (!this.ComboxDropDownYn)
            {
                this.ComboxDropDownYn = true;
                this.gridCombox.DroppedDown = true;
            }
        }

        /// <summary>
        /// Any key other than Escape, Enter and one other control character opens the list. Digits
        /// 1 to 9 pick an item by position: pressing 3 selects index 2 when the list holds at least
        /// three items, and a digit past the end changes nothing.
        /// </summary>
        private void gridCombox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar != '\x0011') && (e.KeyChar != '\x001b')) && (e.KeyChar != '\r'))
            {
                this.gridCombox.DroppedDown = true;
                if ((e.KeyChar >= '1') && (e.KeyChar <= '9'))
                {
                    int index = e.KeyChar - '1';
                    if (this.gridCombox.Items.Count > index)
                    {
                        this.gridCombox.SelectedIndex = index;
                    }
                }
            }
        }

        private void ColSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SetColStyle();
        }

        private void DeleteColStyleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteColStyle();
        }

        /// <summary>
        /// Clears font, alignment and colours on each selected column so its cells fall back to the
        /// grid's default style.
        /// </summary>
        private void DeleteColStyle()
        {
            foreach (DataGridViewColumn column in base.SelectedColumns)
            {
                column.DefaultCellStyle.Font = null;
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.NotSet;
                column.DefaultCellStyle.ForeColor = Color.Empty;
                column.DefaultCellStyle.BackColor = Color.Empty;
            }
        }

        /// <summary>
        /// Edits the grid-wide default style in the format dialog. Changes are copied back only
        /// when OK was pressed. A changed row height is applied to the row template and to every
        /// existing row, since the template only affects rows added later.
        /// </summary>
        private void SetAllCellsStyle()
        {
            CellStyleClass style = new CellStyleClass();
            style.前景色 = this.DefaultCellStyle.ForeColor;
            style.背景色 = this.DefaultCellStyle.BackColor;
            style.字体 = this.DefaultCellStyle.Font;
            style.对齐方式 = this.DefaultCellStyle.Alignment;
            style.默认行高 = this.RowTemplate.Height;
            CellFormatForm form = new CellFormatForm();
            form.CellStyle = style;
            form.ShowDialog();
            if (form.OkYn)
            {
                this.DefaultCellStyle.ForeColor = style.前景色;
                this.DefaultCellStyle.BackColor = style.背景色;
                this.DefaultCellStyle.Font = style.字体;
                this.DefaultCellStyle.Alignment = style.对齐方式;
                if (style.默认行高 != this.RowTemplate.Height)
                {
                    this.RowTemplate.Height = style.默认行高;
                    foreach (DataGridViewRow row in base.Rows)
                    {
                        row.Height = style.默认行高;
                    }
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// Builds one style for the dialog from all selected columns: each property is kept only
        /// when every column has the same value, otherwise it is blanked. After OK, only non-blank
        /// properties are applied. Example: two columns with the same font but different back
        /// colours show the font and an empty back colour; leaving the back colour empty keeps each
        /// column's own colour.
        /// </summary>
        private void SetColStyle()
        {
            List<CellStyleClass> styles = new List<CellStyleClass>();
            foreach (DataGridViewColumn column in base.SelectedColumns)
            {
                CellStyleClass colStyle = new CellStyleClass();
                colStyle.字体 = column.DefaultCellStyle.Font;
                colStyle.对齐方式 = column.DefaultCellStyle.Alignment;
                colStyle.前景色 = column.DefaultCellStyle.ForeColor;
                colStyle.背景色 = column.DefaultCellStyle.BackColor;
                styles.Add(colStyle);
            }
            // The first column's style object doubles as the merged result and is changed in place
            // by the loop.
            CellStyleClass style = styles[0];
            for (int i = 1; i < styles.Count; i++)
            {
                style.字体 = (styles[i].字体 == style.字体) ? style.字体 : null;
                style.对齐方式 = (styles[i].对齐方式 == style.对齐方式) ? style.对齐方式 : DataGridViewContentAlignment.NotSet;
                style.前景色 = (styles[i].前景色 == style.前景色) ? style.前景色 : Color.Empty;
                style.背景色 = (styles[i].背景色 == style.背景色) ? style.背景色 : Color.Empty;
            }
            CellFormatForm form = new CellFormatForm();
            form.CellStyle = style;
            form.ShowDialog();
            // CellFormatForm sets CellStyle to null when closed without OK, so this test means OK
            // was pressed; the PropertyGrid edits the same style object, so style holds the user's
            // changes.
            if (form.CellStyle != null)
            {
                foreach (DataGridViewColumn column in base.SelectedColumns)
                {
                    if (style.字体 != null)
                    {
                        column.DefaultCellStyle.Font = style.字体;
                    }
                    if (style.前景色 != Color.Empty)
                    {
                        column.DefaultCellStyle.ForeColor = style.前景色;
                    }
                    if (style.背景色 != Color.Empty)
                    {
                        column.DefaultCellStyle.BackColor = style.背景色;
                    }
                    if (style.对齐方式 != DataGridViewContentAlignment.NotSet)
                    {
                        column.DefaultCellStyle.Alignment = style.对齐方式;
                    }
                }
            }
            form.Dispose();
        }

        /// <summary>
        /// Toggles Frozen on the right-clicked column; DataGridView also freezes the columns to its
        /// left when one is frozen.
        /// </summary>
        private void FrozenColToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.Columns[this.MouseAtCol].Frozen = !base.Columns[this.MouseAtCol].Frozen;
        }

        /// <summary>
        /// Puts the header texts of all columns, including hidden ones, on the clipboard separated
        /// by tabs; the clipboard is updated after each column, so the last update holds the full
        /// line.
        /// </summary>
        private void CopyHeaderRowStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = "";
            for (int i = 0; i < base.ColumnCount; i++)
            {
                DataGridViewColumn column = base.Columns[i];
                text = text + column.HeaderText;
                if (i < (base.ColumnCount - 1))
                {
                    text = text + '\t';
                }
                Clipboard.SetText(text);
            }
        }

        private void CopyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.exGridCopy();
        }

        /// <summary>
        /// Puts only the Unicode text form of the selection on the clipboard, using the grid's
        /// ClipboardCopyMode to decide about header text.
        /// </summary>
        public void exGridCopy()
        {
            DataObject content = base.GetClipboardContent();
            if (content != null)
            {
                Clipboard.SetText(content.GetData(DataFormats.UnicodeText, true).ToString());
            }
        }

        private void PasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.PasteYn)
            {
                this.exGridPaste();
            }
        }

        /// <summary>
        /// The column map defaults to every column's name mapped to its header text when none is
        /// set. The dialog is built once with the map and default column current at that moment, so
        /// later changes to ExFindColValues or ExFindDefColName do not reach it. The owner is the
        /// top-level control, which has to be a Form.
        /// </summary>
        public void exFind()
        {
            if (this.FindWindow == null)
            {
                if (this.ExFindColValues == null)
                {
                    this._exFindColValues = new Dictionary<string, string>();
                    foreach (DataGridViewColumn column in base.Columns)
                    {
                        this._exFindColValues.Add(column.Name, column.HeaderText);
                    }
                }
                this.FindWindow = new GridFindForm(this, this.ExFindColValues, this.ExFindDefColName);
                this.FindWindow.Owner = (Form) this.TopLevelControl;
            }
            this.FindWindow.ShowDialog();
        }

        /// <summary>
        /// Builds three context menus: the column header menu (freeze, column style, clear style,
        /// copy header row, sort submenu), the corner menu (grid style, auto-size columns) and the
        /// data menu (copy, paste, export, increment). Each Click handler is removed before it is
        /// added, so it stays attached only once.
        /// </summary>
        private void InitMenu()
        {
            this.GridHeaderMenu = new ContextMenuStrip();
            this.GridHeaderMenu.Name = "RightMenu";
            this.GridHeaderMenu.Size = new Size(153, 70);
            this.FrozenColToolStripMenuItem = new ToolStripMenuItem();
            this.DeleteColStyleToolStripMenuItem = new ToolStripMenuItem();
            this.ColSetToolStripMenuItem = new ToolStripMenuItem();
            this.CopyHeaderRowStripMenuItem = new ToolStripMenuItem();
            this.GridHeaderMenu.Items.AddRange(new ToolStripItem[] { this.FrozenColToolStripMenuItem, this.ColSetToolStripMenuItem, this.DeleteColStyleToolStripMenuItem, this.CopyHeaderRowStripMenuItem });
            this.FrozenColToolStripMenuItem.Name = "FrozenColToolStripMenuItem";
            this.FrozenColToolStripMenuItem.Size = new Size(152, 22);
            this.FrozenColToolStripMenuItem.Text = "冻结选中列";
            this.FrozenColToolStripMenuItem.Click -= new EventHandler(this.FrozenColToolStripMenuItem_Click);
            this.FrozenColToolStripMenuItem.Click += new EventHandler(this.FrozenColToolStripMenuItem_Click);
            this.ColSetToolStripMenuItem.Name = "ColSetToolStripMenuItem";
            this.ColSetToolStripMenuItem.Size = new Size(152, 22);
            this.ColSetToolStripMenuItem.Text = "(&S)列样式设置";
            this.ColSetToolStripMenuItem.Click -= new EventHandler(this.ColSetToolStripMenuItem_Click);
            this.ColSetToolStripMenuItem.Click += new EventHandler(this.ColSetToolStripMenuItem_Click);
            this.DeleteColStyleToolStripMenuItem.Name = "DeleteColStyleToolStripMenuItem";
            this.DeleteColStyleToolStripMenuItem.Size = new Size(152, 22);
            this.DeleteColStyleToolStripMenuItem.Text = "(&S)删除列样式";
            this.DeleteColStyleToolStripMenuItem.Click -= new EventHandler(this.DeleteColStyleToolStripMenuItem_Click);
            this.DeleteColStyleToolStripMenuItem.Click += new EventHandler(this.DeleteColStyleToolStripMenuItem_Click);
            this.CopyHeaderRowStripMenuItem.Name = "CopyHeaderRowStripMenuItem";
            this.CopyHeaderRowStripMenuItem.Size = new Size(152, 22);
            this.CopyHeaderRowStripMenuItem.Text = "复制标题行";
            this.CopyHeaderRowStripMenuItem.Click -= new EventHandler(this.CopyHeaderRowStripMenuItem_Click);
            this.CopyHeaderRowStripMenuItem.Click += new EventHandler(this.CopyHeaderRowStripMenuItem_Click);
            this.CancelSortToolStripMenuItem = new ToolStripMenuItem();
            this.Sort_AscToolStripMenuItem = new ToolStripMenuItem();
            this.Sort_DescToolStripMenuItem = new ToolStripMenuItem();
            this.SortToolStripMenuItem = new ToolStripMenuItem();
            this.SortToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.Sort_AscToolStripMenuItem, this.Sort_DescToolStripMenuItem, this.CancelSortToolStripMenuItem });
            this.SortToolStripMenuItem.Name = "SortToolStripMenuItem";
            this.SortToolStripMenuItem.Size = new Size(152, 22);
            this.SortToolStripMenuItem.Text = "排序";
            // The sort submenu stays hidden until ExCanSortYn is set to true.
            this.SortToolStripMenuItem.Visible = false;
            this.Sort_AscToolStripMenuItem.Name = "Sort_AscToolStripMenuItem";
            this.Sort_AscToolStripMenuItem.Size = new Size(152, 22);
            this.Sort_AscToolStripMenuItem.Text = "升序";
            this.Sort_AscToolStripMenuItem.CheckOnClick = true;
            this.Sort_AscToolStripMenuItem.Click -= new EventHandler(this.Sort_AscToolStripMenuItem_Click);
            this.Sort_AscToolStripMenuItem.Click += new EventHandler(this.Sort_AscToolStripMenuItem_Click);
            this.Sort_DescToolStripMenuItem.Name = "Sort_DescToolStripMenuItem";
            this.Sort_DescToolStripMenuItem.Size = new Size(152, 22);
            this.Sort_DescToolStripMenuItem.Text = "降序";
            this.Sort_DescToolStripMenuItem.CheckOnClick = true;
            this.Sort_DescToolStripMenuItem.Click -= new EventHandler(this.Sort_DescToolStripMenuItem_Click);
            this.Sort_DescToolStripMenuItem.Click += new EventHandler(this.Sort_DescToolStripMenuItem_Click);
            this.CancelSortToolStripMenuItem.Name = "CancelSortToolStripMenuItem";
            this.CancelSortToolStripMenuItem.Size = new Size(152, 22);
            this.CancelSortToolStripMenuItem.Text = "不排序";
            this.CancelSortToolStripMenuItem.CheckOnClick = true;
            // "None" starts checked, matching the initial sort direction of 0.
            this.CancelSortToolStripMenuItem.Checked = true;
            this.CancelSortToolStripMenuItem.Click -= new EventHandler(this.CancelSortToolStripMenuItem_Click);
            this.CancelSortToolStripMenuItem.Click += new EventHandler(this.CancelSortToolStripMenuItem_Click);
            this.GridHeaderMenu.Items.Add(this.SortToolStripMenuItem);
            this.AllFormatSetToolStripMenuItem = new ToolStripMenuItem();
            this.AllFormatSetToolStripMenuItem.Name = "AllFormatSetToolStripMenuItem";
            this.AllFormatSetToolStripMenuItem.Size = new Size(152, 22);
            this.AllFormatSetToolStripMenuItem.Text = "表格样式";
            this.AllFormatSetToolStripMenuItem.Click -= new EventHandler(this.AllFormatSetToolStripMenuItem_Click);
            this.AllFormatSetToolStripMenuItem.Click += new EventHandler(this.AllFormatSetToolStripMenuItem_Click);
            this.AutoResizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.AutoResizeColumnsToolStripMenuItem.Name = "AutoResizeColumnsToolStripMenuItem";
            this.AutoResizeColumnsToolStripMenuItem.Size = new Size(152, 22);
            this.AutoResizeColumnsToolStripMenuItem.Text = "自动调整所有列宽";
            this.AutoResizeColumnsToolStripMenuItem.Click -= new EventHandler(this.AutoResizeColumnsToolStripMenuItem_Click);
            this.AutoResizeColumnsToolStripMenuItem.Click += new EventHandler(this.AutoResizeColumnsToolStripMenuItem_Click);
            this.GridAllSetMenu = new ContextMenuStrip();
            this.GridAllSetMenu.Name = "GridAllSetMenu";
            this.GridAllSetMenu.Size = new Size(153, 70);
            this.GridAllSetMenu.Items.AddRange(new ToolStripItem[] { this.AllFormatSetToolStripMenuItem, this.AutoResizeColumnsToolStripMenuItem });
            this.GridDataMenu = new ContextMenuStrip();
            this.GridDataMenu.Name = "DataMenu";
            this.GridDataMenu.Size = new Size(153, 70);
            this.ExportDataToolStripMenuItem = new ToolStripMenuItem();
            this.ExportDataToolStripMenuItem.Name = "ExportDataToolStripMenuItem";
            this.ExportDataToolStripMenuItem.Size = new Size(152, 22);
            this.ExportDataToolStripMenuItem.Text = "&导出数据为Excel文件(&X)";
            this.ExportDataToolStripMenuItem.Click -= new EventHandler(this.ExportDataToolStripMenuItem_Click);
            this.ExportDataToolStripMenuItem.Click += new EventHandler(this.ExportDataToolStripMenuItem_Click);
            this.CopyToolStripMenuItem = new ToolStripMenuItem();
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new Size(152, 22);
            this.CopyToolStripMenuItem.Text = "复制(&C)";
            this.CopyToolStripMenuItem.Click -= new EventHandler(this.CopyToolStripMenuItem_Click);
            this.CopyToolStripMenuItem.Click += new EventHandler(this.CopyToolStripMenuItem_Click);
            this.PasteToolStripMenuItem = new ToolStripMenuItem();
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new Size(152, 22);
            this.PasteToolStripMenuItem.Text = "粘贴(&V)";
            this.PasteToolStripMenuItem.Click -= new EventHandler(this.PasteToolStripMenuItem_Click);
            this.PasteToolStripMenuItem.Click += new EventHandler(this.PasteToolStripMenuItem_Click);
            this.CellsIncreaseToolStripMenuItem = new ToolStripMenuItem();
            this.CellsIncreaseToolStripMenuItem.Name = "CellsIncrease";
            this.CellsIncreaseToolStripMenuItem.Text = "数字递增";
            this.CellsIncreaseToolStripMenuItem.Click -= new EventHandler(this.CellsIncreaseToolStripMenuItem_Click);
            this.CellsIncreaseToolStripMenuItem.Click += new EventHandler(this.CellsIncreaseToolStripMenuItem_Click);
            this.CellsIncreaseToolStripMenuItem.Enabled = true;
            this.GridDataMenu.Items.AddRange(new ToolStripItem[] { this.CopyToolStripMenuItem, this.PasteToolStripMenuItem, this.ExportDataToolStripMenuItem, this.CellsIncreaseToolStripMenuItem });
        }

        /// <summary>
        /// Editing controls are captured on first use and then reused. Combo, date and bool columns
        /// skip the text box setup. Every other column type shares the one text box, whose
        /// MaxLength is reset to the current column's ColMaxLength each time it is shown, and which
        /// gets the keystroke filter TxtCells_KeyPress.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            int columnIndex = base.CurrentCell.ColumnIndex;
            GridColumnInputType columnInputType = this.ExColPros[columnIndex].ColumnInputType;
            if ((columnInputType == GridColumnInputType.comboCol) && (this.gridCombox == null))
            {
                this.gridCombox = e.Control as ComboBox;
                if (this.gridCombox != null)
                {
                    this.gridCombox.Enter += new EventHandler(this.gridCombox_Enter);
                    this.gridCombox.KeyPress += new KeyPressEventHandler(this.gridCombox_KeyPress);
                }
            }
            switch (columnInputType)
            {
                case GridColumnInputType.comboCol:
                case GridColumnInputType.DateColumn:
                case GridColumnInputType.BoolCol:
                    break;

                default:
                    if (this.gridTextbox == null)
                    {
                        this.gridTextbox = e.Control as DataGridViewTextBoxEditingControl;
                        if (this.gridTextbox != null)
                        {
                            this.gridTextbox.MaxLength = this.ExColPros[columnIndex].ColMaxLength;
                            this.gridTextbox.KeyPress -= new KeyPressEventHandler(this.TxtCells_KeyPress);
                            this.gridTextbox.KeyPress += new KeyPressEventHandler(this.TxtCells_KeyPress);
                        }
                    }
                    else
                    {
                        this.gridTextbox.MaxLength = this.ExColPros[columnIndex].ColMaxLength;
                    }
                    break;
            }
            base.OnEditingControlShowing(e);
        }

        /// <summary>
        /// Ctrl+F opens find, Ctrl+V pastes when PasteYn allows it, Ctrl+D copies the cell above,
        /// Ctrl+Z undoes. Shift+End extends the selection to the last row, Delete clears the
        /// selection, and End alone jumps to the last row of the current column.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F:
                        this.exFind();
                        break;

                    case Keys.V:
                        if (this.PasteYn)
                        {
                            this.exGridPaste();
                        }
                        break;

                    case Keys.D:
                        this.CopyPreviousCell();
                        break;

                    case Keys.Z:
                        this.exUndo();
                        break;
                }
            }
            else if (e.Shift)
            {
                if (e.KeyCode == Keys.End)
                {
                    e.Handled = true;
                    this.SelectCellsToEnd();
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                this.exDeleteCellsValue();
            }
            else if ((e.KeyCode == Keys.End) && ((base.CurrentCell != null) && (base.RowCount > 0)))
            {
                base.CurrentCell = base[base.CurrentCell.ColumnIndex, base.RowCount - 1];
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// Finds the unbroken run of selected visible columns around the current cell in its row,
        /// then selects that column range from the current row down to the last row. Hidden columns
        /// are skipped without breaking the run. Example: current cell at column 2, row 4, with
        /// columns 1 to 3 selected and column 4 not; the result selects columns 1 to 3 in rows 4 to
        /// the end.
        /// </summary>
        private void SelectCellsToEnd()
        {
            if (base.CurrentCell != null)
            {
                int columnIndex = base.CurrentCell.ColumnIndex;
                int rowIndex = base.CurrentCell.RowIndex;
                int maxCol = columnIndex;
                for (int i = columnIndex + 1; i < base.ColumnCount; i++)
                {
                    if (base[i, rowIndex].Visible)
                    {
                        if (!base[i, rowIndex].Selected)
                        {
                            break;
                        }
                        maxCol = i;
                    }
                }
                int minCol = columnIndex;
                for (int j = columnIndex - 1; j >= 0; j--)
                {
                    if (base[j, rowIndex].Visible)
                    {
                        if (!base[j, rowIndex].Selected)
                        {
                            break;
                        }
                        minCol = j;
                    }
                }
                Console.WriteLine("max:{0},min:{1}", maxCol, minCol);
                base.CurrentCell = null;
                for (int row = rowIndex; row < base.RowCount; row++)
                {
                    for (int col = minCol; col <= maxCol; col++)
                    {
                        if (base[col, row].Visible)
                        {
                            base[col, row].Selected = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores the point before the base call, so the cell mouse-up handling that opens context
        /// menus uses this point.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.MouseLocation.X = e.X;
            this.MouseLocation.Y = e.Y;
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Undo entries store row indices, so after rows are removed they would point at other
        /// rows; the stack is emptied instead.
        /// </summary>
        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            this.clearUndoList();
            base.OnRowsRemoved(e);
        }

        protected override void OnUserDeletedRow(DataGridViewRowEventArgs e)
        {
            this.clearUndoList();
            base.OnUserDeletedRow(e);
        }

        /// <summary>
        /// Pastes clipboard text starting at the current cell. Lines are split on CRLF and fields
        /// on tabs; a trailing CRLF leaves an empty last piece that is skipped. Data beyond the
        /// last row or column is dropped. All target cells are pushed as one undo entry before any
        /// is written. Example: "1\t2\r\n3\t4\r\n" at row 5, column 1 fills rows 5 and 6, columns 1
        /// and 2. Returns true whenever there is text and a current cell, even if no cell was
        /// changed.
        /// </summary>
        public bool exGridPaste()
        {
            if (base.ReadOnly)
            {
                return false;
            }
            string text = Clipboard.GetText();
            if (!(string.IsNullOrEmpty(text) || (base.CurrentCell == null)))
            {
                int rowIndex = base.CurrentCell.RowIndex;
                int columnIndex = base.CurrentCell.ColumnIndex;
                bool endYn = text.EndsWith("\r\n");
                string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                List<DataGridViewCell> list = new List<DataGridViewCell>();
                List<string> cellValues = new List<string>();
                for (int i = 0; i < lines.Length; i++)
                {
                    if ((rowIndex + i) < base.RowCount)
                    {
                        if ((!endYn) || (i != (lines.Length - 1)))
                        {
                            // One leading tab is removed, so a line starting with an empty field
                            // still lines up with the current column.
                            if (lines[i].StartsWith("\t"))
                            {
                                lines[i] = lines[i].Substring(1, lines[i].Length - 1);
                            }
                            string[] values = lines[i].Split(new char[] { '\t' });

                            DataGridViewRow row = base.Rows[rowIndex + i];

                            for (int col = 0; col < values.Length; col++)
                            {
                                if ((columnIndex + col) < base.ColumnCount)
                                {
                                    list.Add(row.Cells[columnIndex + col]);
                                    cellValues.Add(values[col]);
                                }
                            }
                        }
                    }
                }
                if (list.Count > 0)
                {
                    this.edit.Undo.AddUndo(list);
                }
                for (int j = 0; j < list.Count; j++)
                {
                    this.WriteCellValue(list[j], cellValues[j]);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes one pasted value. Hidden columns and read-only cells are skipped, and
        /// exGridPasting may cancel the write. With PasteCheckYn on, the text goes through
        /// ConverCellValue and text that does not convert is left out without a message; with it
        /// off, the raw text is stored.
        /// </summary>
        private void WriteCellValue(DataGridViewCell cell, string value)
        {
            int columnIndex = cell.ColumnIndex;
            int rowIndex = cell.RowIndex;
            if (base.Columns[columnIndex].Visible && !cell.ReadOnly)
            {
                object cellValue = null;
                bool cancelYn = false;
                if (this.exGridPasting != null)
                {
                    this.exGridPasting(this, columnIndex, rowIndex, value, ref cancelYn);
                }
                if (!cancelYn && this.PasteCheckYn)
                {
                    if (this.ConverCellValue(columnIndex, value, ref cellValue))
                    {
                        cell.Value = cellValue;
                        return;
                    }
                }
                else if (!cancelYn)
                {
                    cell.Value = value;
                }
            }
        }

        /// <summary>
        /// Filters keys for numeric columns while typing. Backspace and digits always pass. A minus
        /// sign passes only when the text has none and the caret is at the start. For Single,
        /// Double and Decimal a point passes only when the text has none, is not empty and the
        /// caret is not at the start, so ".5" must be typed as "0.5". Every other key is blocked.
        /// </summary>
        private void TxtCells_KeyPress(object sender, KeyPressEventArgs e)
        {
            int columnIndex = base.CurrentCell.ColumnIndex;
            GridColumnInputType columnInputType = this.ExColPros[columnIndex].ColumnInputType;
            if (columnInputType == GridColumnInputType.intCol)
            {
                if (e.KeyChar == '\b')
                {
                    return;
                }
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    if (e.KeyChar != '-')
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        DataGridViewTextBoxEditingControl textBox = sender as DataGridViewTextBoxEditingControl;
                        if (textBox.Text.Contains("-") || (textBox.SelectionStart != 0))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            else if ((columnInputType == GridColumnInputType.Single) || (columnInputType == GridColumnInputType.Double) || (columnInputType == GridColumnInputType.Decimal))
            {
                if (e.KeyChar == '\b')
                {
                    return;
                }
                if ((e.KeyChar < '0') || (e.KeyChar > '9'))
                {
                    DataGridViewTextBoxEditingControl textBox = sender as DataGridViewTextBoxEditingControl;
                    if ((e.KeyChar == '.') && !textBox.Text.Contains(".") && (textBox.Text.Length > 0) && (textBox.SelectionStart != 0))
                    {
                        e.Handled = false;
                        return;
                    }
                    if (e.KeyChar == '-')
                    {
                        if (textBox.Text.Contains("-") || (textBox.SelectionStart != 0))
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Setting a view also sets HaveDataViewYn to whether it is non-null.
        /// </summary>
        public DataView ExDataView
        {
            get { return this._exDataView; }
            set
            {
                this._exDataView = value;
                this._HaveDataViewYn = this._exDataView != null;
            }
        }

        /// <summary>
        /// The live list held by the edit object; callers fill it with one entry per column.
        /// </summary>
        public List<exColPropertyClass> ExColPros
        {
            get { return this.edit.ExColPros; }
        }

        public bool exCheckDataYn
        {
            get { return this._exCheckDataYn; }
            set { this._exCheckDataYn = value; }
        }

        public bool ExCanSelectColumnYn
        {
            get { return this._exCanSelectColumnYn; }
            set { this._exCanSelectColumnYn = value; }
        }

        /// <summary>
        /// Also shows or hides the sort submenu in the header menu.
        /// </summary>
        public bool ExCanSortYn
        {
            get { return this._ExCanSortYn; }
            set
            {
                this._ExCanSortYn = value;
                this.SortToolStripMenuItem.Visible = value;
            }
        }

        [Description("默认查找的列名"), Category("Data")]
        public string ExFindDefColName
        {
            get { return this._exFindDefColName; }
            set { this._exFindDefColName = value; }
        }

        public Dictionary<string, string> ExFindColValues
        {
            get { return this._exFindColValues; }
            set { this._exFindColValues = value; }
        }

        /// <summary>
        /// Read-only; only the sort menu handlers change these values.
        /// </summary>
        public int ExSortColIndex
        {
            get { return this._exSortColIndex; }
        }

        public int ExSortDirection
        {
            get { return this._exSortDirection; }
        }

        public bool HaveDataViewYn
        {
            get { return this._HaveDataViewYn; }
            set { this._HaveDataViewYn = value; }
        }

        public bool PasteCheckYn
        {
            get { return this._PasteCheckYn; }
            set { this._PasteCheckYn = value; }
        }

        public bool PasteYn
        {
            get { return this._PasteYn; }
            set { this._PasteYn = value; }
        }

        /// <summary>
        /// Handlers receive the cell's column, row and text and set CancelYn to true to stop the
        /// grid from changing that cell.
        /// </summary>
        public delegate void exGridCellChangeValueDele(object sender, int Col, int Row, string value, ref bool CancelYn);

        public delegate void exGridSortDelegate(int colIndex, int sort);

        /// <summary>
        /// Input rules for one column: its input type, maximum text length and the code-to-text map
        /// that comboCol conversion uses.
        /// </summary>
        public class exColPropertyClass
        {
            private int _ColMaxLength;
            public GridColumnInputType ColumnInputType;
            private Dictionary<short, string> _DisplayValues;

            /// <summary>
            /// New columns default to text with a maximum length of 10.
            /// </summary>
            public exColPropertyClass()
            {
                this.ColMaxLength = 10;
                this.ColumnInputType = GridColumnInputType.TextColumm;
            }

            public int ColMaxLength
            {
                get { return this._ColMaxLength; }
                // Negative lengths are stored as 0.
                set { this._ColMaxLength = (value < 0) ? 0 : value; }
            }

            public Dictionary<short, string> DisplayValues
            {
                get { return this._DisplayValues; }
                set { this._DisplayValues = value; }
            }
        }

        /// <summary>
        /// Pairs an int code with its display text.
        /// </summary>
        public class CodesValues
        {
            private int _code;
            private string _value;

            public CodesValues(int theCode, string theValue)
            {
                this._code = theCode;
                this._value = theValue;
            }

            public int Code
            {
                get { return this._code; }
                set { this._code = value; }
            }

            public string Value
            {
                get { return this._value; }
                set { this._value = value; }
            }
        }

        /// <summary>
        /// Editing state shared by the grid's validation, undo and column lookups.
        /// </summary>
        public class gridEdit
        {
            /// <summary>
            /// The cell value seen at the last accepted validation; OnCellValidating compares
            /// against it to decide whether to push an undo entry.
            /// </summary>
            public object originalCellValue;
            private gridUndo _Undo = new gridUndo();
            private List<exColPropertyClass> _exColPros = new List<exColPropertyClass>();
            /// <summary>
            /// Set after the first failed validation so a second failure cancels the edit instead
            /// of rejecting again.
            /// </summary>
            private bool _ErrYn;

            ~gridEdit()
            {
                this._exColPros = null;
            }

            public List<exColPropertyClass> ExColPros
            {
                get { return this._exColPros; }
            }

            public bool ErrYn
            {
                get { return this._ErrYn; }
                set { this._ErrYn = value; }
            }

            public gridUndo Undo
            {
                get { return this._Undo; }
            }

            /// <summary>
            /// Replaces the list with an empty one; references taken earlier through ExColPros
            /// still point at the old list.
            /// </summary>
            public void initColPros()
            {
                this._exColPros = new List<exColPropertyClass>();
            }
        }

        /// <summary>
        /// Bounded undo stack of cell snapshots; each entry can cover many cells and is restored as
        /// one step.
        /// </summary>
        public class gridUndo
        {
            /// <summary>
            /// Once 1000 entries are stored, adding another drops the oldest.
            /// </summary>
            private const int undoMax = 1000;
            private List<undoClass> undoList = new List<undoClass>();

            public void AddUndo(int col, int row, object originalValue)
            {
                this.BeforeAdd();
                this.undoList.Add(new undoClass(col, row, originalValue));
            }

            public void AddUndo(DataGridViewSelectedCellCollection cells)
            {
                this.BeforeAdd();
                this.undoList.Add(new undoClass(cells));
            }

            public void AddUndo(List<DataGridViewCell> cells)
            {
                this.BeforeAdd();
                this.undoList.Add(new undoClass(cells));
            }

            /// <summary>
            /// Checked before every push, so the count never passes undoMax.
            /// </summary>
            private void BeforeAdd()
            {
                if (this.undoList.Count == undoMax)
                {
                    this.undoList.RemoveAt(0);
                }
            }

            public void Clear()
            {
                this.undoList.Clear();
            }

            /// <summary>
            /// Writes back each stored value of the newest entry, then removes that entry. comboCol
            /// cells are restored even when read-only. A cell whose write throws, for example an
            /// index that no longer exists, is skipped and the rest are still restored.
            /// </summary>
            public void Undo(exGrid grid1)
            {
                if (this.count > 0)
                {
                    undoClass lastUndo = this.undoList[this.count - 1];
                    foreach (undoStruct item in lastUndo.UndoList)
                    {
                        try
                        {
                            DataGridViewCell cell = grid1[item.ColIndex, item.RowIndex];
                            if ((grid1.ExColPros[item.ColIndex].ColumnInputType == GridColumnInputType.comboCol) || !cell.ReadOnly)
                            {
                                cell.Value = item.CellValue;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                    this.undoList.RemoveAt(this.count - 1);
                }
            }

            public int count
            {
                get { return this.undoList.Count; }
            }
            /// <summary>
            /// One stored cell: its column and row index and the value to restore.
            /// </summary>
            public struct undoStruct
            {
                private int _colIndex;
                private int _rowIndex;
                private object _cellValue;

                public undoStruct(int col, int row, object value)
                {
                    this._colIndex = col;
                    this._rowIndex = row;
                    this._cellValue = value;
                }

                public int ColIndex
                {
                    get { return this._colIndex; }
                    set { this._colIndex = value; }
                }

                public int RowIndex
                {
                    get { return this._rowIndex; }
                    set { this._rowIndex = value; }
                }

                public object CellValue
                {
                    get { return this._cellValue; }
                    set { this._cellValue = value; }
                }
            }

            /// <summary>
            /// One undo step; the constructors copy each cell's index and current value at the
            /// moment of the push.
            /// </summary>
            private class undoClass
            {
                private DataGridViewRow row;
                private List<undoStruct> undoLst = new List<undoStruct>();

                public undoClass(List<DataGridViewCell> cells)
                {
                    foreach (DataGridViewCell cell in cells)
                    {
                        this.undoLst.Add(new undoStruct(cell.ColumnIndex, cell.RowIndex, cell.Value));
                    }
                }

                public undoClass(DataGridViewSelectedCellCollection cells)
                {
                    foreach (DataGridViewCell cell in cells)
                    {
                        this.undoLst.Add(new undoStruct(cell.ColumnIndex, cell.RowIndex, cell.Value));
                    }
                }

                public undoClass(int col, int row, object originalValue)
                {
                    this.undoLst.Add(new undoStruct(col, row, originalValue));
                }

                public List<undoStruct> UndoList
                {
                    get { return this.undoLst; }
                }
            }
        }

        /// <summary>
        /// Modal find dialog: the user picks a column from the map of names to header texts and
        /// types text to search for; each search starts below the current cell and wraps to the
        /// top.
        /// </summary>
        private class GridFindForm : Form
        {
            private BindingSource bs = new BindingSource();
            private CheckBox checkBox_Exact;
            private ComboBox comboBox_Find;
            private ComboBox comboBox_SelectCol;
            private Button EscButton;
            private Dictionary<string, string> _exFindColValues;
            private Button FindButton;
            private GroupBox groupBox1;
            private Label label1;
            private Label label2;
            private exGrid grid1;

            public GridFindForm(exGrid theGrid, Dictionary<string, string> FindColValues, string DefColName)
            {
                this.InitializeComponent();
                this.grid1 = theGrid;
                this._exFindColValues = FindColValues;
                this.FillColName(DefColName);
            }

            ~GridFindForm()
            {
                this.grid1 = null;
            }

            private void comboBox_Find_KeyPress(object sender, KeyPressEventArgs e)
            {
                if (e.KeyChar == '\r')
                {
                    this.StartFind();
                }
            }

            private void EscButton_Click(object sender, EventArgs e)
            {
                base.Close();
            }

            /// <summary>
            /// The column combo shows header texts and returns column names. The default column is
            /// found by its position among the map's keys; a name not in the map gives -1, which
            /// leaves nothing selected.
            /// </summary>
            private void FillColName(string DefCol)
            {
                this.bs.DataSource = this._exFindColValues;
                this.comboBox_SelectCol.Items.Clear();
                this.comboBox_SelectCol.DataSource = this.bs;
                this.comboBox_SelectCol.DisplayMember = "Value";
                this.comboBox_SelectCol.ValueMember = "Key";
                if (DefCol != "")
                {
                    BindingSource source = new BindingSource {
                        DataSource = this._exFindColValues.Keys
                    };
                    this.comboBox_SelectCol.SelectedIndex = source.IndexOf(DefCol);
                }
            }

            private void FindButton_Click(object sender, EventArgs e)
            {
                this.StartFind();
            }

            /// <summary>
            /// On load the column of the grid's current cell is selected when it is in the map,
            /// overriding the default column.
            /// </summary>
            private void FindForm_Load(object sender, EventArgs e)
            {
                this.StartSet();
            }

            private void FindForm_Shown(object sender, EventArgs e)
            {
                this.comboBox_Find.Focus();
            }

            private void InitializeComponent()
            {
                this.groupBox1 = new GroupBox();
                this.checkBox_Exact = new CheckBox();
                this.label2 = new Label();
                this.label1 = new Label();
                this.FindButton = new Button();
                this.EscButton = new Button();
                this.comboBox_Find = new ComboBox();
                this.comboBox_SelectCol = new ComboBox();
                this.groupBox1.SuspendLayout();
                base.CancelButton = this.EscButton;
                base.SuspendLayout();
                this.groupBox1.Controls.Add(this.comboBox_SelectCol);
                this.groupBox1.Controls.Add(this.comboBox_Find);
                this.groupBox1.Controls.Add(this.checkBox_Exact);
                this.groupBox1.Controls.Add(this.label2);
                this.groupBox1.Controls.Add(this.label1);
                this.groupBox1.Location = new Point(8, 12);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new Size(0x125, 0x68);
                this.groupBox1.TabIndex = 0;
                this.groupBox1.TabStop = false;
                this.checkBox_Exact.AutoSize = true;
                this.checkBox_Exact.Location = new Point(0xd7, 0x3f);
                this.checkBox_Exact.Name = "checkBox_Exact";
                this.checkBox_Exact.Size = new Size(0x48, 0x10);
                this.checkBox_Exact.TabIndex = 3;
                this.checkBox_Exact.Text = "精确查找";
                this.checkBox_Exact.UseVisualStyleBackColor = true;
                this.label2.AutoSize = true;
                this.label2.Location = new Point(9, 0x40);
                this.label2.Name = "label2";
                this.label2.Size = new Size(0x35, 12);
                this.label2.TabIndex = 6;
                this.label2.Text = "查找范围";
                this.label1.AutoSize = true;
                this.label1.Location = new Point(9, 0x19);
                this.label1.Name = "label1";
                this.label1.Size = new Size(0x35, 12);
                this.label1.TabIndex = 7;
                this.label1.Text = "查找内容";
                this.FindButton.Location = new Point(0x39, 0x7e);
                this.FindButton.Name = "FindButton";
                this.FindButton.Size = new Size(0x43, 20);
                this.FindButton.TabIndex = 4;
                this.FindButton.Text = "查找(&F)";
                this.FindButton.UseVisualStyleBackColor = true;
                this.FindButton.Click += new EventHandler(this.FindButton_Click);
                this.EscButton.Location = new Point(0xc4, 0x7e);
                this.EscButton.Name = "EscButton";
                this.EscButton.Size = new Size(0x43, 20);
                this.EscButton.TabIndex = 5;
                this.EscButton.Text = "取消(&C)";
                this.EscButton.UseVisualStyleBackColor = true;
                this.EscButton.Click += new EventHandler(this.EscButton_Click);
                this.comboBox_Find.FormattingEnabled = true;
                this.comboBox_Find.Location = new Point(0x45, 0x16);
                this.comboBox_Find.Name = "comboBox_Find";
                this.comboBox_Find.Size = new Size(0xda, 20);
                this.comboBox_Find.KeyPress += new KeyPressEventHandler(this.comboBox_Find_KeyPress);
                this.comboBox_Find.TabIndex = 1;
                this.comboBox_SelectCol.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBox_SelectCol.FormattingEnabled = true;
                this.comboBox_SelectCol.Location = new Point(0x45, 0x3b);
                this.comboBox_SelectCol.Name = "comboBox_SelectCol";
                this.comboBox_SelectCol.Size = new Size(0x81, 20);
                this.comboBox_SelectCol.TabIndex = 2;
                base.AutoScaleDimensions = new SizeF(6f, 12f);
                base.AutoScaleMode = AutoScaleMode.Font;
                base.ClientSize = new Size(0x139, 0x9e);
                base.Controls.Add(this.EscButton);
                base.Controls.Add(this.FindButton);
                base.Controls.Add(this.groupBox1);
                base.FormBorderStyle = FormBorderStyle.FixedDialog;
                base.MaximizeBox = false;
                base.MinimizeBox = false;
                base.ShowInTaskbar = false;
                base.Name = "FindForm";
                base.StartPosition = FormStartPosition.CenterParent;
                this.Text = "查找";
                base.Load += new EventHandler(this.FindForm_Load);
                base.Shown += new EventHandler(this.FindForm_Shown);
                this.groupBox1.ResumeLayout(false);
                this.groupBox1.PerformLayout();
                base.ResumeLayout(false);
            }

            /// <summary>
            /// Keeps up to ten distinct search texts, newest first: with ten already stored, the
            /// tenth is removed before the new one goes to the top.
            /// </summary>
            private void SaveFindHistory()
            {
                string text = this.comboBox_Find.Text;
                if ((text != "") && !this.comboBox_Find.Items.Contains(text))
                {
                    if (this.comboBox_Find.Items.Count > 9)
                    {
                        this.comboBox_Find.Items.RemoveAt(9);
                    }
                    this.comboBox_Find.Items.Insert(0, text);
                }
            }

            /// <summary>
            /// Uses the first column when none is selected and starts on the row after the current
            /// cell. With no current cell the address is -1, so the search starts at row 0.
            /// </summary>
            private void StartFind()
            {
                if (this.comboBox_SelectCol.Items.Count != 0)
                {
                    if (this.comboBox_SelectCol.SelectedIndex == -1)
                    {
                        this.comboBox_SelectCol.SelectedIndex = 0;
                    }
                    int rowIndex = this.grid1.CurrentCellAddress.Y + 1;
                    string colName = this.comboBox_SelectCol.SelectedValue.ToString();
                    string findStr = this.comboBox_Find.Text;
                    this.Find(rowIndex, this.grid1.RowCount, colName, findStr);
                    this.SaveFindHistory();
                }
            }

            private void StartSet()
            {
                if (this.grid1.CurrentCell != null)
                {
                    int index = new List<string>(this._exFindColValues.Keys).IndexOf(this.grid1.Columns[this.grid1.CurrentCell.ColumnIndex].Name);
                    if (index > -1)
                    {
                        this.comboBox_SelectCol.SelectedIndex = index;
                    }
                }
            }

            /// <summary>
            /// Scans rows rowIndex to maxRowIndex - 1 of the chosen column, comparing formatted
            /// text either exactly or as a case-sensitive substring, and makes the first match
            /// current. On a miss it searches rows 0 to rowIndex - 1, and that second pass shows
            /// the not-found message. Example: 10 rows with row 7 current searches rows 8 and 9,
            /// then 0 to 7.
            /// </summary>
            private void Find(int rowIndex, int maxRowIndex, string ColName, string findStr)
            {
                if (findStr != "")
                {
                    bool foundYn = false;
                    bool isChecked = this.checkBox_Exact.Checked;
                    for (int i = rowIndex; i < maxRowIndex; i++)
                    {
                        DataGridViewCell cell = this.grid1[ColName, i];
                        string cellText = cell.FormattedValue.ToString();
                        if (isChecked)
                        {
                            if (cellText == findStr)
                            {
                                this.grid1.CurrentCell = cell;
                                foundYn = true;
                                break;
                            }
                        }
                        else if (cellText.IndexOf(findStr) > -1)
                        {
                            this.grid1.CurrentCell = cell;
                            foundYn = true;
                            break;
                        }
                    }
                    if (!foundYn)
                    {
                        if (rowIndex > 0)
                        {
                            this.Find(0, rowIndex, ColName, findStr);
                            rowIndex = 0;
                        }
                        else
                        {
                            MessageBox.Show("未找到!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pairs a string code with its display text.
        /// </summary>
        public class ListCombo
        {
            private string _code;
            private string _value;

            public ListCombo(string theCode, string theValue)
            {
                this._code = theCode;
                this._value = theValue;
            }

            public string Code
            {
                get { return this._code; }
                set { this._code = value; }
            }

            public string Value
            {
                get { return this._value; }
                set { this._value = value; }
            }
        }

        /// <summary>
        /// Dialog that edits a CellStyleClass in a PropertyGrid; the caller reads the result from
        /// the same object it passed in.
        /// </summary>
        private class CellFormatForm : Form
        {
            public bool OkYn;
            private Button Ok_button;
            private Button Cancel_button;
            private PropertyGrid propertyGrid1;

            public CellFormatForm()
            {
                this.InitializeComponent();
            }

            private void Cancel_button_Click(object sender, EventArgs e)
            {
                base.Close();
            }

            /// <summary>
            /// Closing without OK sets CellStyle to null, which SetColStyle uses to detect a
            /// cancel; SetAllCellsStyle checks OkYn instead.
            /// </summary>
            private void CellFormatForm_FormClosed(object sender, FormClosedEventArgs e)
            {
                if (!this.OkYn)
                {
                    this.CellStyle = null;
                }
            }

            private void CellFormatForm_Load(object sender, EventArgs e)
            {
                this.propertyGrid1.SelectedObject = this.CellStyle;
            }

            private void InitializeComponent()
            {
                this.propertyGrid1 = new PropertyGrid();
                this.Ok_button = new Button();
                this.Cancel_button = new Button();
                base.SuspendLayout();
                this.propertyGrid1.Location = new Point(-1, 2);
                this.propertyGrid1.Name = "propertyGrid1";
                this.propertyGrid1.Size = new Size(0x143, 0xfc);
                this.propertyGrid1.Font = new Font("宋体", 12F);
                this.propertyGrid1.TabIndex = 7;
                this.Ok_button.Location = new Point(0x21, 260);
                this.Ok_button.Name = "Ok_button";
                this.Ok_button.Size = new Size(0x4b, 0x17);
                this.Ok_button.TabIndex = 8;
                this.Ok_button.Text = "确定(&O)";
                this.Ok_button.UseVisualStyleBackColor = true;
                this.Ok_button.Click += new EventHandler(this.Ok_button_Click);
                this.Cancel_button.DialogResult = DialogResult.Cancel;
                this.Cancel_button.Location = new Point(0xac, 260);
                this.Cancel_button.Name = "Cancel_button";
                this.Cancel_button.Size = new Size(0x4b, 0x17);
                this.Cancel_button.TabIndex = 9;
                this.Cancel_button.Text = "取消(&C)";
                this.Cancel_button.UseVisualStyleBackColor = true;
                this.Cancel_button.Click += new EventHandler(this.Cancel_button_Click);
                base.AutoScaleDimensions = new SizeF(6f, 12f);
                base.AutoScaleMode = AutoScaleMode.Font;
                this.MaximizeBox = false;
                base.CancelButton = this.Cancel_button;
                base.ClientSize = new Size(0x145, 0x127);
                base.Controls.Add(this.Cancel_button);
                base.Controls.Add(this.Ok_button);
                base.Controls.Add(this.propertyGrid1);
                base.Name = "CellFormatForm";
                this.Text = "格式设置";
                base.StartPosition = FormStartPosition.CenterParent;
                base.Load += new EventHandler(this.CellFormatForm_Load);
                base.FormClosed += new FormClosedEventHandler(this.CellFormatForm_FormClosed);
                base.ResumeLayout(false);
            }

            private void Ok_button_Click(object sender, EventArgs e)
            {
                this.OkYn = true;
                base.Close();
            }

            public exGrid.CellStyleClass CellStyle { get; set; }
        }

        /// <summary>
        /// Style values shown in the format dialog; the Description and Category attributes set how
        /// the PropertyGrid labels and groups them.
        /// </summary>
        public class CellStyleClass
        {
            private int rowHeight;

            [Description("单元格字体"), Category("字体.颜色")]
            public Font 字体 { get; set; }

            [Description("单元格前景色"), Category("字体.颜色")]
            public Color 前景色 { get; set; }

            [Description("单元格背景色"), Category("字体.颜色")]
            public Color 背景色 { get; set; }

            [Description("单元格对齐方式"), Category("布局")]
            public DataGridViewContentAlignment 对齐方式 { get; set; }

            /// <summary>
            /// Only heights from 6 to 299 are stored; anything else keeps the previous value, and a
            /// new object starts at 0.
            /// </summary>
            public int 默认行高
            {
                get { return this.rowHeight; }
                set
                {
                    if (value > 5 && value < 300)
                    {
                        rowHeight = value;
                    }
                }
            }
        }
    }
}

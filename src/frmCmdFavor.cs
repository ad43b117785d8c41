/*
 * Shows the command favorites in a virtual-mode grid that holds no data of its own: each grid row
 * i reads and writes cmdList[i] through CellValueNeeded and CellValuePushed. The list is loaded
 * from dataClass.MainXml on Load and sorted by xh. The toolbar adds, deletes and saves entries,
 * and the grid's sort event reorders the list. DataChangeYn records unsaved edits so that closing
 * the form can offer to save them.
 */
namespace synoTro
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Linq;
    using static synoTro.xmlData;


    public partial class frmCmdFavor : Form
    {
        /// <summary>
        /// The grid's only data source; exGrid1.RowCount must be set to its Count after every add
        /// or removal.
        /// </summary>
        List<CommandInfo> cmdList;
        /// <summary>
        /// Set by deletions and cell edits, cleared by SaveData, and checked in FormClosing.
        /// </summary>
        bool DataChangeYn;

        public frmCmdFavor()
        {
            InitializeComponent();
        }

        private void frmCmdFavor_Load(object sender, EventArgs e)
        {
            init();
        }

        private void init()
        {
            Icon = synoTro.Properties.Resources._205;

            InitGrid();
            cmdList = dataClass.MainXml.cmdFavor_GetInfos();
            cmdList.Sort(CompareXh);

            // In virtual mode, setting RowCount makes the grid request cell values for the loaded
            // rows.
            exGrid1.RowCount = cmdList.Count;
        }

        ///<summary>
        ///初始化表格
        ///</summary> 
        private void InitGrid()
        {
            exGrid.exColPropertyClass ecpc;

            // Adds one exColPropertyClass per column, in column order: Col_xh takes integers up to
            // 10 characters, and the other columns take text limited to their MaxInputLength.
            foreach (DataGridViewTextBoxColumn c in exGrid1.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;

                ecpc = new exGrid.exColPropertyClass();
                if (c.Name != "Col_xh")
                {
                    c.ValueType = typeof(string);
                    ecpc.ColumnInputType = GridColumnInputType.TextColumm;
                    ecpc.ColMaxLength = c.MaxInputLength;
                }
                else
                {
                    c.ValueType = typeof(int);
                    ecpc.ColumnInputType = GridColumnInputType.intCol;
                    ecpc.ColMaxLength = 10;
                }
                exGrid1.ExColPros.Add(ecpc);
            }

        }

        private void Add()
        {
            // The new entry gets the next xh, so with 3 entries it gets 4 and stays last when
            // sorted by xh.
            CommandInfo callInfo = new CommandInfo("", "", "", cmdList.Count + 1);
            cmdList.Add(callInfo);

            exGrid1.RowCount = cmdList.Count;
        }

        private void Delete()
        {
            // Walks backwards so that RemoveAt(i) only shifts rows already visited; with rows 1
            // and 3 selected, removing 3 first leaves row 1 at index 1.
            for (int i = exGrid1.RowCount - 1; i >= 0; i--)
            {
                DataGridViewRow row = exGrid1.Rows[i];
                if (row.Selected)
                {
                    row.Selected = false;
                    exGrid1.Rows.Remove(row);
                    cmdList.RemoveAt(i);
                    DataChangeYn = true;
                }
            }
            exGrid1.RowCount = cmdList.Count;

        }

        private void SaveData()
        {
            // Sorting before saving makes both the stored order and the grid's row order follow
            // xh; Refresh then redraws the rows in the new order.
            cmdList.Sort(CompareXh);

            dataClass.MainXml.SaveCmdFavor(cmdList);
            DataChangeYn = false;
            exGrid1.Refresh();
        }

        /// <summary>
        /// 按xh进行升序排序
        /// </summary>
        private int CompareXh(CommandInfo cmd1, CommandInfo cmd2)
        {
            // List.Sort is not stable, so entries with equal xh may swap places.
            return cmd1.xh.CompareTo(cmd2.xh);
        }

        #region grid事件--------------------------------

        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Header cells arrive with index -1 and have no entry in cmdList.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            e.Value = GetColValue(cmdList[e.RowIndex], exGrid1.Columns[e.ColumnIndex].Name);
        }

        private object GetColValue(CommandInfo info, string colName)
        {
            if (colName == "Col_Title")
            {
                return info.Title;
            }
            else if (colName == "Col_Command")
            {
                return info.Command;
            }
            else if (colName == "Col_xh")
            {
                return info.xh;
            }
            // A column name that matches none of the three gives null.
            return null;
        }

        /// <summary>
        /// 按列排序: 1升序,2降序,0不排序(按xh)
        /// </summary>
        private void exGrid1_exGridSort(int colIndex, int sort)
        {
            string colName = exGrid1.Columns[colIndex].Name;
            // Restoring xh order first means sort 0 shows xh order, and because OrderBy is stable,
            // equal keys keep their xh order; ToList replaces cmdList with a new list.
            cmdList.Sort(CompareXh);
            if (sort == 1)
                cmdList = cmdList.OrderBy(info => GetColValue(info, colName)).ToList();
            else if (sort == 2)
                cmdList = cmdList.OrderByDescending(info => GetColValue(info, colName)).ToList();
            exGrid1.Refresh();
        }

        private void exGrid1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            string colName = exGrid1.Columns[e.ColumnIndex].Name;
            if (colName == "Col_Title")
            {
                cmdList[e.RowIndex].Title = e.Value.ToString();
            }
            else if (colName == "Col_Command")
            {
                cmdList[e.RowIndex].Command = e.Value.ToString();
            }
            else if (colName == "Col_xh")
            {
                // Converts the entered value to an int through exGrid.GetIntValue before storing
                // it as xh.
                cmdList[e.RowIndex].xh= exGrid.GetIntValue(e.Value);
            }
            DataChangeYn = true;
        }

        #endregion 

        private void Add_ToolStripButton_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void Del_ToolStripButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        private void Save_toolStripButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        private void Exit_ToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void frmCmdFavor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DataChangeYn)
            {
                // Yes saves before the form closes; No closes the form and discards the edits, and
                // the close is never cancelled.
                if (MessageBox.Show("数据发生了变化，是否保存数据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    SaveData();
            }
        }
    }
}

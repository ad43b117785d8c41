/*
 * Lets the user view, edit, add, delete, sort, save and run a list of command entries in a
 * virtual-mode grid. The grid stores no values itself: it asks for each cell through
 * CellValueNeeded, and edits come back through CellValuePushed, so cmdList holds the only copy of
 * the data. Loading sorts entries by their xh number. Saving checks for duplicate Command text,
 * re-sorts by xh and writes the list through dataClass.MainXml. DataChangeYn tracks unsaved
 * changes so that closing the form can offer to save, and a failed check keeps the form open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using synoTro.Properties;
using static synoTro.xmlData;

namespace synoTro
{
	public class frmCommand : Form
	{
		/// <summary>
		/// Grid row i shows cmdList[i], so the grid's RowCount must be reset whenever the list
		/// length changes.
		/// </summary>
		private List<CommandInfo> cmdList;

		/// <summary>
		/// Set by Delete and CellValuePushed and cleared only by a successful SaveData; FormClosing
		/// reads it to decide whether to prompt.
		/// </summary>
		private bool DataChangeYn;
		private System.ComponentModel.IContainer components;
		private exGrid exGrid1;
		internal System.Windows.Forms.ToolStrip ToolStrip1;
		internal System.Windows.Forms.ToolStripButton Add_ToolStripButton;
		internal System.Windows.Forms.ToolStripButton Del_ToolStripButton;
		internal System.Windows.Forms.ToolStripButton Save_toolStripButton;
		internal System.Windows.Forms.ToolStripButton Run_toolStripButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_xh;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_Title;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_Command;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col_Memo;
		private System.Windows.Forms.ToolStripButton Exit_toolStripButton;


		public frmCommand()
		{
			// This call is required by the designer.
			InitializeComponent();
		}

		private void frmCommand_Load(object sender, EventArgs e)
		{
			init();
		}

		private void init()
		{
			this.Icon = Resources._205;

			this.InitGrid();

			cmdList = dataClass.MainXml.Command_GetInfos();
			cmdList.Sort(CompareXh);

			// Setting RowCount makes the virtual grid pull each visible cell through
			// exGrid1_CellValueNeeded.
			this.exGrid1.RowCount = cmdList.Count;
		}

		private void InitGrid()
		{
			exGrid.exColPropertyClass ecpc;

			foreach (DataGridViewTextBoxColumn c in this.exGrid1.Columns)
			{
				c.SortMode = DataGridViewColumnSortMode.NotSortable;
				ecpc = new exGrid.exColPropertyClass();
				// Col_xh becomes an int column limited to 10 characters; the other columns are
				// text limited to their own MaxInputLength (100, 255 and 500 for title, command
				// and memo). ExColPros gets one entry per column, in column order.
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
				this.exGrid1.ExColPros.Add(ecpc);
			}
		}

		#region "新增,删除,保存"
		private void Add()
		{
			// The new entry's xh is the list length plus one, e.g. 4 when three entries exist; the
			// code does not check whether that number is already taken.
			CommandInfo newItem = new CommandInfo("", "", "", cmdList.Count + 1);
			cmdList.Add(newItem);
			exGrid1.RowCount = cmdList.Count;
		}


		//==========================================================
		//反向删除,防止漏删
		//==========================================================
		private void Delete()
		{
			int i;
			DataGridViewRow r;

			// Walking from the last row to the first keeps the lower indexes valid after each
			// RemoveAt. With four rows and rows 1 and 2 selected, index 2 is removed first and
			// then index 1.
			for (i = exGrid1.RowCount - 1; i >= 0; i--)
			{
				r = exGrid1.Rows[i];
				if (r.Selected == true)
				{
					r.Selected = false;
					exGrid1.Rows.Remove(r);
					cmdList.RemoveAt(i);
					this.DataChangeYn = true;
				}
			}

			exGrid1.RowCount = cmdList.Count;
		}


		//==========================================================
		//保存数据
		//==========================================================
		private bool SaveData()
		{
			bool yn = this.CheckData();
			if (yn)
			{
				// Saving sorts by xh first, so the stored order follows the numbers rather than
				// any column sort the user applied.
				cmdList.Sort(CompareXh);
				dataClass.MainXml.SaveCommandXml(cmdList);
				this.DataChangeYn = false;
				exGrid1.Refresh();
			}
			return yn;
		}

		private bool CheckData()
		{
			Dictionary<string, string> errDic = new Dictionary<string, string>();
			List<string> errList = new List<string>();
			for (int i = 0; i <= cmdList.Count - 1; i++)
			{
				CommandInfo cmdInfo = cmdList[i];
				int indexInt = i + 1;
				// The first row with a given Command is remembered with its row number, and later
				// rows with the same text are reported against it. If rows 2 and 5 both hold
				// "calc", one message names row 5 and row 2. Blank commands are compared too, so
				// two empty rows count as duplicates.
				if (errDic.ContainsKey(cmdInfo.Command) == false)
				{
					errDic.Add(cmdInfo.Command, "第 " + indexInt.ToString() + " 行,命令:" + cmdInfo.Command);
					continue;
				}
				errList.Add("命令重复:(第 " + indexInt.ToString() + " 行,命令:" + cmdInfo.Command + " 与 " + errDic[cmdInfo.Command] + ")");
			}
			// The error form is called even when the list is empty; the result depends only on the
			// count.
			dataClass.ShowErrForm(errList);
			return errList.Count == 0;
		}
		#endregion

		#region "运行"
		private void RunCommand()
		{
			if (exGrid1.CurrentRow != null)
			{
				// Process.Start receives the cell text as given, and any exception it throws is
				// shown in a dialog instead of being passed on.
				string cmd = exGrid1["Col_Command", exGrid1.CurrentRow.Index].Value.ToString();
				if (cmd != "")
				{
					try
					{
						System.Diagnostics.Process.Start(cmd);
					}
					catch (Exception ex)
					{
						dataClass.ShowErrDialog(ex);
					}
				}
				else
				{
					MessageBox.Show("没有命令文本，无法执行！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		#endregion

		#region "数据变换"
		// 排序
		private int CompareXh(CommandInfo cmd1, CommandInfo cmd2)
		{
			return cmd1.xh.CompareTo(cmd2.xh);
		}
		// 返回值
		private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Header cells arrive with negative indexes and have no entry behind them.
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}


			e.Value = GetColValue(cmdList[e.RowIndex], exGrid1.Columns[e.ColumnIndex].Name);
		}

		private object GetColValue(CommandInfo cmdInfo, string colName)
		{
			if (colName == "Col_Title")
			{
				return cmdInfo.Title;
			}
			else if (colName == "Col_Command")
			{
				return cmdInfo.Command;
			}
			else if (colName == "Col_Memo")
			{
				return cmdInfo.Memo;
			}
			else if (colName == "Col_xh")
			{
				return cmdInfo.xh;
			}
			// A column name not listed here shows an empty cell.
			return null;
		}

		// 按列排序: 1升序,2降序,0不排序(按序号)
		private void exGrid1_exGridSort(int colIndex, int sort)
		{
			string colName = exGrid1.Columns[colIndex].Name;
			// Sorting by xh first means sort 0 restores number order, and because OrderBy is
			// stable, rows with equal keys keep their xh order.
			cmdList.Sort(CompareXh);
			if (sort == 1)
			{
				// The list is replaced by a newly ordered copy; the row count stays the same, so a
				// refresh is enough.
				cmdList = cmdList.OrderBy(cmdInfo => GetColValue(cmdInfo, colName)).ToList();
			}
			else if (sort == 2)
			{
				cmdList = cmdList.OrderByDescending(cmdInfo => GetColValue(cmdInfo, colName)).ToList();
			}
			exGrid1.Refresh();
		}
		// 更改值
		private void exGrid1_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}

			string colName = exGrid1.Columns[e.ColumnIndex].Name;
			if (colName == "Col_Title")
			{
				cmdList[e.RowIndex].Title = e.Value.ToString();
			}
			else if (colName == "Col_Command")
			{
				cmdList[e.RowIndex].Command = e.Value.ToString();
			}
			else if (colName == "Col_Memo")
			{
				cmdList[e.RowIndex].Memo = e.Value.ToString();
			}
			else if (colName == "Col_xh")
			{
				cmdList[e.RowIndex].xh = exGrid.GetIntValue(e.Value);
			}
			// Any pushed value marks the data as changed, even when it equals the old one.
			this.DataChangeYn = true;
		}
		#endregion

		#region "窗体事件"


		private void Add_ToolStripButton_Click(object sender, EventArgs e)
		{
			Add();
		}

		private void Save_toolStripButton_Click(object sender, EventArgs e)
		{
			SaveData();
		}

		private void Exit_ToolStripButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void Del_ToolStripButton_Click(object sender, EventArgs e)
		{
			Delete();
		}

		private void Run_toolStripButton_Click(object sender, EventArgs e)
		{
			RunCommand();
		}

		private void exGrid1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
			{
				RunCommand();
			}
		}

		private void frmCommand_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Answering No closes the form without saving. Answering Yes saves, and if the
			// duplicate check fails the close is cancelled so the user can correct the rows.
			if (this.DataChangeYn && MessageBox.Show("数据发生了变化，是否保存数据?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
			{
				e.Cancel = !this.SaveData();
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The form only shows cmdList because the grid is in VirtualMode with the CellValueNeeded
		/// and CellValuePushed handlers attached here. The exGridSort event routes column sorting
		/// to exGrid1_exGridSort.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
			this.ToolStrip1 = new ToolStrip();
			this.Run_toolStripButton = new ToolStripButton();
			this.Add_ToolStripButton = new ToolStripButton();
			this.Del_ToolStripButton = new ToolStripButton();
			this.Save_toolStripButton = new ToolStripButton();
			this.Exit_toolStripButton = new ToolStripButton();
			this.exGrid1 = new exGrid();
			this.Col_xh = new DataGridViewTextBoxColumn();
			this.Col_Title = new DataGridViewTextBoxColumn();
			this.Col_Command = new DataGridViewTextBoxColumn();
			this.Col_Memo = new DataGridViewTextBoxColumn();
			this.ToolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.exGrid1).BeginInit();
			this.SuspendLayout();
			//
			// ToolStrip1
			//
			this.ToolStrip1.AutoSize = false;
			this.ToolStrip1.Items.AddRange(new ToolStripItem[] { this.Run_toolStripButton, this.Add_ToolStripButton, this.Del_ToolStripButton, this.Save_toolStripButton, this.Exit_toolStripButton });
			this.ToolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
			this.ToolStrip1.Location = new Point(0, 0);
			this.ToolStrip1.Name = "ToolStrip1";
			this.ToolStrip1.Size = new Size(755, 28);
			this.ToolStrip1.TabIndex = 19;
			this.ToolStrip1.Text = "ToolStrip1";
			//
			// Run_toolStripButton
			//
			this.Run_toolStripButton.AutoSize = false;
			this.Run_toolStripButton.Font = new Font("Microsoft YaHei UI", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Run_toolStripButton.ForeColor = Color.SeaGreen;
			this.Run_toolStripButton.ImageTransparentColor = Color.Magenta;
			this.Run_toolStripButton.Name = "Run_toolStripButton";
			this.Run_toolStripButton.Size = new Size(30, 25);
			this.Run_toolStripButton.Text = "▶\uFE0F";
			this.Run_toolStripButton.ToolTipText = "按F5键运行当前行命令";
			this.Run_toolStripButton.Click += new EventHandler(this.Run_toolStripButton_Click);
			//
			// Add_ToolStripButton
			//
			this.Add_ToolStripButton.AutoSize = false;
			this.Add_ToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.Add_ToolStripButton.Font = new Font("Wingdings", 12f, FontStyle.Regular, GraphicsUnit.Point, 2);
			this.Add_ToolStripButton.ForeColor = Color.RoyalBlue;
			this.Add_ToolStripButton.ImageTransparentColor = Color.Magenta;
			this.Add_ToolStripButton.Name = "Add_ToolStripButton";
			this.Add_ToolStripButton.Size = new Size(30, 25);
			this.Add_ToolStripButton.Text = "2";
			this.Add_ToolStripButton.ToolTipText = "新增";
			this.Add_ToolStripButton.Click += new EventHandler(this.Add_ToolStripButton_Click);
			//
			// Del_ToolStripButton
			//
			this.Del_ToolStripButton.AutoSize = false;
			this.Del_ToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.Del_ToolStripButton.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.Del_ToolStripButton.ForeColor = Color.Red;
			this.Del_ToolStripButton.ImageTransparentColor = Color.Magenta;
			this.Del_ToolStripButton.Name = "Del_ToolStripButton";
			this.Del_ToolStripButton.Size = new Size(30, 25);
			this.Del_ToolStripButton.Text = "✖";
			this.Del_ToolStripButton.ToolTipText = "删除所选的行";
			this.Del_ToolStripButton.Click += new EventHandler(this.Del_ToolStripButton_Click);
			//
			// Save_toolStripButton
			//
			this.Save_toolStripButton.AutoSize = false;
			this.Save_toolStripButton.Font = new Font("Wingdings", 12f, FontStyle.Regular, GraphicsUnit.Point, 2);
			this.Save_toolStripButton.ForeColor = Color.Sienna;
			this.Save_toolStripButton.ImageTransparentColor = Color.Magenta;
			this.Save_toolStripButton.Name = "Save_toolStripButton";
			this.Save_toolStripButton.Size = new Size(30, 25);
			this.Save_toolStripButton.Text = "<";
			this.Save_toolStripButton.ToolTipText = "保存数据";
			this.Save_toolStripButton.Click += new EventHandler(this.Save_toolStripButton_Click);
			//
			// Exit_toolStripButton
			//
			this.Exit_toolStripButton.AutoSize = false;
			this.Exit_toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
			this.Exit_toolStripButton.Font = new Font("Wingdings 3", 12f, FontStyle.Regular, GraphicsUnit.Point, 2);
			this.Exit_toolStripButton.ForeColor = Color.Fuchsia;
			this.Exit_toolStripButton.ImageTransparentColor = Color.Magenta;
			this.Exit_toolStripButton.Name = "Exit_toolStripButton";
			this.Exit_toolStripButton.Size = new Size(30, 25);
			this.Exit_toolStripButton.Text = "R";
			this.Exit_toolStripButton.ToolTipText = "退出";
			this.Exit_toolStripButton.Click += new EventHandler(this.Exit_ToolStripButton_Click);
			//
			// exGrid1
			//
			this.exGrid1.AllowUserToAddRows = false;
			this.exGrid1.AllowUserToDeleteRows = false;
			this.exGrid1.AllowUserToOrderColumns = true;
			this.exGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = SystemColors.Control;
			headerStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.exGrid1.ColumnHeadersDefaultCellStyle = headerStyle;
			this.exGrid1.ColumnHeadersHeight = 30;
			this.exGrid1.Columns.AddRange(new DataGridViewColumn[] { this.Col_xh, this.Col_Title, this.Col_Command, this.Col_Memo });
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = SystemColors.Window;
			cellStyle.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = Color.FromArgb(169, 178, 202);
			cellStyle.SelectionForeColor = SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.exGrid1.DefaultCellStyle = cellStyle;
			this.exGrid1.EnableHeadersVisualStyles = false;
			this.exGrid1.ExCanSelectColumnYn = true;
			this.exGrid1.ExCanSortYn = true;
			this.exGrid1.exCheckDataYn = false;
			this.exGrid1.ExDataView = null;
			this.exGrid1.ExFindColValues = null;
			this.exGrid1.ExFindDefColName = "";
			this.exGrid1.HaveDataViewYn = false;
			this.exGrid1.Location = new Point(0, 31);
			this.exGrid1.Name = "exGrid1";
			this.exGrid1.PasteCheckYn = true;
			this.exGrid1.PasteYn = true;
			rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			rowHeaderStyle.BackColor = SystemColors.Control;
			rowHeaderStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			rowHeaderStyle.ForeColor = SystemColors.WindowText;
			rowHeaderStyle.SelectionBackColor = Color.FromArgb(169, 178, 202);
			rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
			rowHeaderStyle.WrapMode = DataGridViewTriState.True;
			this.exGrid1.RowHeadersDefaultCellStyle = rowHeaderStyle;
			this.exGrid1.RowTemplate.Height = 23;
			this.exGrid1.Size = new Size(755, 462);
			this.exGrid1.TabIndex = 18;
			this.exGrid1.VirtualMode = true;
			this.exGrid1.CellValueNeeded += new DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
			this.exGrid1.CellValuePushed += new DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
			this.exGrid1.KeyDown += new KeyEventHandler(this.exGrid1_KeyDown);
			this.exGrid1.exGridSort += new exGrid.exGridSortDelegate(this.exGrid1_exGridSort);
			//
			// Col_xh
			//
			this.Col_xh.HeaderText = "序号";
			this.Col_xh.Name = "Col_xh";
			this.Col_xh.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Col_xh.Width = 50;
			//
			// Col_Title
			//
			this.Col_Title.HeaderText = "标题";
			this.Col_Title.MaxInputLength = 100;
			this.Col_Title.Name = "Col_Title";
			this.Col_Title.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Col_Title.Width = 180;
			//
			// Col_Command
			//
			this.Col_Command.DataPropertyName = "Ext";
			this.Col_Command.HeaderText = "命令";
			this.Col_Command.MaxInputLength = 255;
			this.Col_Command.Name = "Col_Command";
			this.Col_Command.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Col_Command.Width = 180;
			//
			// Col_Memo
			//
			this.Col_Memo.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Col_Memo.HeaderText = "说明";
			this.Col_Memo.MaxInputLength = 500;
			this.Col_Memo.Name = "Col_Memo";
			this.Col_Memo.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// frmCommand
			//
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(755, 495);
			this.Controls.Add(this.ToolStrip1);
			this.Controls.Add(this.exGrid1);
			this.Name = "frmCommand";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = " 系统自带功能";
			this.FormClosing += new FormClosingEventHandler(this.frmCommand_FormClosing);
			this.Load += new EventHandler(this.frmCommand_Load);
			this.ToolStrip1.ResumeLayout(false);
			this.ToolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.exGrid1).EndInit();
			this.ResumeLayout(false);
		}
	}
}

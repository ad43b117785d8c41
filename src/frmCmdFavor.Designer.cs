namespace synoTro
{
    partial class frmCmdFavor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.exGrid1 = new exGrid();
            this.Col_xh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Command = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSeparator();
            this.Add_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Del_ToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.AllowUserToOrderColumns = true;
            this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.exGrid1.ColumnHeadersHeight = 30;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_xh,
            this.Col_Title,
            this.Col_Command});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid1.DefaultCellStyle = cellStyle;
            this.exGrid1.EnableHeadersVisualStyles = false;
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.ExCanSortYn = true;
            this.exGrid1.exCheckDataYn = false;
            this.exGrid1.ExDataView = null;
            this.exGrid1.ExFindColValues = null;
            this.exGrid1.ExFindDefColName = "";
            this.exGrid1.HaveDataViewYn = false;
            this.exGrid1.Location = new System.Drawing.Point(0, 36);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.PasteCheckYn = true;
            this.exGrid1.PasteYn = true;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid1.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(523, 418);
            this.exGrid1.TabIndex = 19;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            this.exGrid1.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValuePushed);
            this.exGrid1.exGridSort += new exGrid.exGridSortDelegate(this.exGrid1_exGridSort);
            // 
            // Col_xh
            // 
            this.Col_xh.HeaderText = "序号";
            this.Col_xh.MaxInputLength = 10;
            this.Col_xh.Name = "Col_xh";
            this.Col_xh.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_xh.Width = 50;
            // 
            // Col_Title
            // 
            this.Col_Title.HeaderText = "名称";
            this.Col_Title.MaxInputLength = 100;
            this.Col_Title.Name = "Col_Title";
            this.Col_Title.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Title.Width = 180;
            // 
            // Col_Command
            // 
            this.Col_Command.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Command.DataPropertyName = "Ext";
            this.Col_Command.HeaderText = "命令";
            this.Col_Command.MaxInputLength = 500;
            this.Col_Command.Name = "Col_Command";
            this.Col_Command.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButton1,
            this.Add_ToolStripButton,
            this.Del_ToolStripButton,
            this.Save_toolStripButton,
            this.Exit_toolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(523, 25);
            this.ToolStrip1.TabIndex = 20;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // toolStripSplitButton1
            // 
            this.toolStripSplitButton1.Name = "toolStripSplitButton1";
            this.toolStripSplitButton1.Size = new System.Drawing.Size(6, 23);
            // 
            // Add_ToolStripButton
            // 
            this.Add_ToolStripButton.AutoSize = false;
            this.Add_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Add_ToolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Add_ToolStripButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Add_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Add_ToolStripButton.Name = "Add_ToolStripButton";
            this.Add_ToolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Add_ToolStripButton.Text = "2";
            this.Add_ToolStripButton.ToolTipText = "新增";
            this.Add_ToolStripButton.Click += new System.EventHandler(this.Add_ToolStripButton_Click);
            // 
            // Del_ToolStripButton
            // 
            this.Del_ToolStripButton.AutoSize = false;
            this.Del_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Del_ToolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Del_ToolStripButton.ForeColor = System.Drawing.Color.Red;
            this.Del_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Del_ToolStripButton.Name = "Del_ToolStripButton";
            this.Del_ToolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Del_ToolStripButton.Text = "✖";
            this.Del_ToolStripButton.ToolTipText = "删除所选的行";
            this.Del_ToolStripButton.Click += new System.EventHandler(this.Del_ToolStripButton_Click);
            // 
            // Save_toolStripButton
            // 
            this.Save_toolStripButton.AutoSize = false;
            this.Save_toolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Save_toolStripButton.ForeColor = System.Drawing.Color.Sienna;
            this.Save_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save_toolStripButton.Name = "Save_toolStripButton";
            this.Save_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Save_toolStripButton.Text = "<";
            this.Save_toolStripButton.ToolTipText = "保存数据";
            this.Save_toolStripButton.Click += new System.EventHandler(this.Save_toolStripButton_Click);
            // 
            // Exit_toolStripButton
            // 
            this.Exit_toolStripButton.AutoSize = false;
            this.Exit_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Exit_toolStripButton.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Exit_toolStripButton.ForeColor = System.Drawing.Color.Fuchsia;
            this.Exit_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_toolStripButton.Name = "Exit_toolStripButton";
            this.Exit_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Exit_toolStripButton.Text = "R";
            this.Exit_toolStripButton.ToolTipText = "退出";
            this.Exit_toolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
            // 
            // frmCmdFavor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 455);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.exGrid1);
            this.Name = "frmCmdFavor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "命令收藏夹";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCmdFavor_FormClosing);
            this.Load += new System.EventHandler(this.frmCmdFavor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private exGrid exGrid1;
        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSplitButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_xh;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Title;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Command;
        internal System.Windows.Forms.ToolStripButton Add_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Del_ToolStripButton;
        internal System.Windows.Forms.ToolStripButton Save_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_toolStripButton;
    }
}

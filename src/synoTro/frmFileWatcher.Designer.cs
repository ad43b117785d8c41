namespace synoTro
{
    partial class frmFileWatcher
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Set_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Clear_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exGrid1 = new exGrid();
            this.Col_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_File = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Set_toolStripButton,
            this.Clear_toolStripButton,
            this.Exit_toolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(600, 28);
            this.ToolStrip1.TabIndex = 20;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // Set_toolStripButton
            // 
            this.Set_toolStripButton.AutoSize = false;
            this.Set_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Set_toolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Set_toolStripButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.Set_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Set_toolStripButton.Name = "Set_toolStripButton";
            this.Set_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Set_toolStripButton.Text = "⚙";
            this.Set_toolStripButton.ToolTipText = "设置";
            this.Set_toolStripButton.Click += new System.EventHandler(this.Set_toolStripButton_Click);
            // 
            // Clear_toolStripButton
            // 
            this.Clear_toolStripButton.AutoSize = false;
            this.Clear_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Clear_toolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Clear_toolStripButton.ForeColor = System.Drawing.Color.Red;
            this.Clear_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Clear_toolStripButton.Name = "Clear_toolStripButton";
            this.Clear_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Clear_toolStripButton.Text = "✖";
            this.Clear_toolStripButton.ToolTipText = "清空";
            this.Clear_toolStripButton.Click += new System.EventHandler(this.Clear_toolStripButton_Click);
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
            this.Exit_toolStripButton.Click += new System.EventHandler(this.Exit_toolStripButton_Click);
            // 
            // exGrid1
            // 
            this.exGrid1.AllowUserToAddRows = false;
            this.exGrid1.AllowUserToDeleteRows = false;
            this.exGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exGrid1.ColumnHeadersHeight = 30;
            this.exGrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Time,
            this.Col_Type,
            this.Col_File});
            this.exGrid1.ExCanSelectColumnYn = true;
            this.exGrid1.ExCanSortYn = false;
            this.exGrid1.Location = new System.Drawing.Point(0, 31);
            this.exGrid1.Name = "exGrid1";
            this.exGrid1.ReadOnly = true;
            this.exGrid1.RowTemplate.Height = 23;
            this.exGrid1.Size = new System.Drawing.Size(600, 400);
            this.exGrid1.TabIndex = 19;
            this.exGrid1.VirtualMode = true;
            this.exGrid1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid1_CellValueNeeded);
            // 
            // Col_Time
            // 
            this.Col_Time.HeaderText = "时间";
            this.Col_Time.Name = "Col_Time";
            this.Col_Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Time.Width = 80;
            // 
            // Col_Type
            // 
            this.Col_Type.HeaderText = "类型";
            this.Col_Type.Name = "Col_Type";
            this.Col_Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Type.Width = 70;
            // 
            // Col_File
            // 
            this.Col_File.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_File.HeaderText = "文件";
            this.Col_File.Name = "Col_File";
            this.Col_File.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // frmFileWatcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 431);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.exGrid1);
            this.Name = "frmFileWatcher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文件监控";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFileWatcher_FormClosing);
            this.Load += new System.EventHandler(this.frmFileWatcher_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripButton Set_toolStripButton;
        private System.Windows.Forms.ToolStripButton Clear_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_toolStripButton;
        private exGrid exGrid1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_File;
    }
}

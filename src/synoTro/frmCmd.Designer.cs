namespace synoTro
{
    partial class frmCmd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.output_textBox = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ShowFileList_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.OpenFile_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Favor = new System.Windows.Forms.ToolStripDropDownButton();
            this.AddFavorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditFavorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton_EditCmd = new System.Windows.Forms.ToolStripButton();
            this.Other_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolSoft_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FileWatcher_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AutoTipYn_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.About_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cmdFavor_toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.exGrid_Tip = new synoTro.exGrid();
            this.Col_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_ModiDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Help = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exCombox1 = new synoTro.exCombox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Tip)).BeginInit();
            this.SuspendLayout();
            // 
            // output_textBox
            // 
            this.output_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.output_textBox.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.output_textBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.output_textBox.ForeColor = System.Drawing.SystemColors.Info;
            this.output_textBox.Location = new System.Drawing.Point(3, 51);
            this.output_textBox.Multiline = true;
            this.output_textBox.Name = "output_textBox";
            this.output_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.output_textBox.Size = new System.Drawing.Size(742, 505);
            this.output_textBox.TabIndex = 24;
            this.output_textBox.Enter += new System.EventHandler(this.output_textBox_Enter);
            this.output_textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.output_textBox_KeyDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ShowFileList_toolStripButton,
            this.OpenFile_toolStripButton,
            this.toolStripButton_Favor,
            this.cmdFavor_toolStripComboBox,
            this.toolStripButton_EditCmd,
            this.Other_toolStripDropDownButton,
            this.AutoTipYn_toolStripButton,
            this.About_toolStripButton,
            this.Exit_toolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(749, 25);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ShowFileList_toolStripButton
            // 
            this.ShowFileList_toolStripButton.AutoSize = false;
            this.ShowFileList_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ShowFileList_toolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.ShowFileList_toolStripButton.ForeColor = System.Drawing.Color.DarkOrange;
            this.ShowFileList_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ShowFileList_toolStripButton.Name = "ShowFileList_toolStripButton";
            this.ShowFileList_toolStripButton.Size = new System.Drawing.Size(30, 22);
            this.ShowFileList_toolStripButton.Text = "4";
            this.ShowFileList_toolStripButton.ToolTipText = "显示当前目录的文件列表(Ctrl+J)";
            this.ShowFileList_toolStripButton.Click += new System.EventHandler(this.ShowFileList_toolStripButton_Click);
            // 
            // OpenFile_toolStripButton
            // 
            this.OpenFile_toolStripButton.AutoSize = false;
            this.OpenFile_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.OpenFile_toolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.OpenFile_toolStripButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.OpenFile_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenFile_toolStripButton.Name = "OpenFile_toolStripButton";
            this.OpenFile_toolStripButton.Size = new System.Drawing.Size(30, 22);
            this.OpenFile_toolStripButton.Text = "3";
            this.OpenFile_toolStripButton.ToolTipText = "插入文件路径(Ctrl+P)";
            this.OpenFile_toolStripButton.Click += new System.EventHandler(this.OpenFile_toolStripButton_Click);
            // 
            // toolStripButton_Favor
            // 
            this.toolStripButton_Favor.AutoSize = false;
            this.toolStripButton_Favor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddFavorToolStripMenuItem,
            this.EditFavorToolStripMenuItem});
            this.toolStripButton_Favor.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.toolStripButton_Favor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.toolStripButton_Favor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Favor.Name = "toolStripButton_Favor";
            this.toolStripButton_Favor.Size = new System.Drawing.Size(40, 22);
            this.toolStripButton_Favor.Text = ",";
            this.toolStripButton_Favor.ToolTipText = "收藏当前命令";
            // 
            // AddFavorToolStripMenuItem
            // 
            this.AddFavorToolStripMenuItem.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddFavorToolStripMenuItem.Name = "AddFavorToolStripMenuItem";
            this.AddFavorToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.AddFavorToolStripMenuItem.Text = "添加收藏";
            this.AddFavorToolStripMenuItem.ToolTipText = "添加收藏";
            this.AddFavorToolStripMenuItem.Click += new System.EventHandler(this.AddFavorToolStripMenuItem_Click);
            // 
            // EditFavorToolStripMenuItem
            // 
            this.EditFavorToolStripMenuItem.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.EditFavorToolStripMenuItem.Name = "EditFavorToolStripMenuItem";
            this.EditFavorToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.EditFavorToolStripMenuItem.Text = "整理收藏";
            this.EditFavorToolStripMenuItem.Click += new System.EventHandler(this.EditFavorToolStripMenuItem_Click);
            // 
            // toolStripButton_EditCmd
            // 
            this.toolStripButton_EditCmd.AutoSize = false;
            this.toolStripButton_EditCmd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_EditCmd.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.toolStripButton_EditCmd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_EditCmd.Name = "toolStripButton_EditCmd";
            this.toolStripButton_EditCmd.Size = new System.Drawing.Size(30, 22);
            this.toolStripButton_EditCmd.Text = "?";
            this.toolStripButton_EditCmd.ToolTipText = "编辑命令";
            this.toolStripButton_EditCmd.Click += new System.EventHandler(this.toolStripButton_EditCmd_Click);
            // 
            // Other_toolStripDropDownButton
            // 
            this.Other_toolStripDropDownButton.AutoSize = false;
            this.Other_toolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolSoft_ToolStripMenuItem,
            this.FileWatcher_ToolStripMenuItem});
            this.Other_toolStripDropDownButton.Font = new System.Drawing.Font("Webdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Other_toolStripDropDownButton.ForeColor = System.Drawing.Color.DimGray;
            this.Other_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Other_toolStripDropDownButton.Name = "Other_toolStripDropDownButton";
            this.Other_toolStripDropDownButton.Size = new System.Drawing.Size(36, 22);
            this.Other_toolStripDropDownButton.Text = "@";
            this.Other_toolStripDropDownButton.ToolTipText = "小工具";
            // 
            // ToolSoft_ToolStripMenuItem
            // 
            this.ToolSoft_ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ToolSoft_ToolStripMenuItem.Name = "ToolSoft_ToolStripMenuItem";
            this.ToolSoft_ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.ToolSoft_ToolStripMenuItem.Text = "系统常用功能";
            this.ToolSoft_ToolStripMenuItem.Click += new System.EventHandler(this.ToolSoft_ToolStripMenuItem_Click);
            // 
            // FileWatcher_ToolStripMenuItem
            // 
            this.FileWatcher_ToolStripMenuItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FileWatcher_ToolStripMenuItem.Name = "FileWatcher_ToolStripMenuItem";
            this.FileWatcher_ToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.FileWatcher_ToolStripMenuItem.Text = "文件监控";
            this.FileWatcher_ToolStripMenuItem.Click += new System.EventHandler(this.FileWatcher_ToolStripMenuItem_Click);
            // 
            // AutoTipYn_toolStripButton
            // 
            this.AutoTipYn_toolStripButton.AutoSize = false;
            this.AutoTipYn_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AutoTipYn_toolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AutoTipYn_toolStripButton.ForeColor = System.Drawing.Color.CadetBlue;
            this.AutoTipYn_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AutoTipYn_toolStripButton.Name = "AutoTipYn_toolStripButton";
            this.AutoTipYn_toolStripButton.Size = new System.Drawing.Size(30, 22);
            this.AutoTipYn_toolStripButton.Text = "☑";
            this.AutoTipYn_toolStripButton.ToolTipText = "点击关闭自动提示";
            this.AutoTipYn_toolStripButton.Click += new System.EventHandler(this.AutoTipYn_toolStripButton_Click);
            // 
            // Exit_toolStripButton
            // 
            this.Exit_toolStripButton.AutoSize = false;
            this.Exit_toolStripButton.Font = new System.Drawing.Font("Wingdings 3", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.Exit_toolStripButton.ForeColor = System.Drawing.Color.Fuchsia;
            this.Exit_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Exit_toolStripButton.Name = "Exit_toolStripButton";
            this.Exit_toolStripButton.Size = new System.Drawing.Size(34, 22);
            this.Exit_toolStripButton.Text = "R";
            this.Exit_toolStripButton.ToolTipText = "退出";
            this.Exit_toolStripButton.Click += new System.EventHandler(this.Exit_toolStripButton_Click);
            // 
            // About_toolStripButton
            // 
            this.About_toolStripButton.AutoSize = false;
            this.About_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.About_toolStripButton.ForeColor = System.Drawing.Color.Red;
            this.About_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.About_toolStripButton.Name = "About_toolStripButton";
            this.About_toolStripButton.Size = new System.Drawing.Size(30, 22);
            this.About_toolStripButton.Text = "♥";
            this.About_toolStripButton.ToolTipText = "关于";
            this.About_toolStripButton.Click += new System.EventHandler(this.About_toolStripButton_Click);
            // 
            // cmdFavor_toolStripComboBox
            // 
            this.cmdFavor_toolStripComboBox.AutoSize = false;
            this.cmdFavor_toolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdFavor_toolStripComboBox.DropDownWidth = 130;
            this.cmdFavor_toolStripComboBox.Name = "cmdFavor_toolStripComboBox";
            this.cmdFavor_toolStripComboBox.Size = new System.Drawing.Size(80, 25);
            this.cmdFavor_toolStripComboBox.ToolTipText = "命令收藏夹";
            this.cmdFavor_toolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.cmdFavor_toolStripComboBox_SelectedIndexChanged);
            // 
            // exGrid_Tip
            // 
            this.exGrid_Tip.AllowUserToAddRows = false;
            this.exGrid_Tip.AllowUserToDeleteRows = false;
            this.exGrid_Tip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exGrid_Tip.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid_Tip.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.exGrid_Tip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.exGrid_Tip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Name,
            this.Col_ModiDate,
            this.Col_FileSize,
            this.Col_Help});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.exGrid_Tip.DefaultCellStyle = dataGridViewCellStyle2;
            this.exGrid_Tip.EnableHeadersVisualStyles = false;
            this.exGrid_Tip.ExCanSelectColumnYn = true;
            this.exGrid_Tip.ExCanSortYn = false;
            this.exGrid_Tip.exCheckDataYn = false;
            this.exGrid_Tip.ExDataView = null;
            this.exGrid_Tip.ExFindColValues = null;
            this.exGrid_Tip.ExFindDefColName = "";
            this.exGrid_Tip.HaveDataViewYn = false;
            this.exGrid_Tip.Location = new System.Drawing.Point(0, 51);
            this.exGrid_Tip.MultiSelect = false;
            this.exGrid_Tip.Name = "exGrid_Tip";
            this.exGrid_Tip.PasteCheckYn = true;
            this.exGrid_Tip.PasteYn = true;
            this.exGrid_Tip.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(178)))), ((int)(((byte)(202)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.exGrid_Tip.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.exGrid_Tip.RowTemplate.Height = 23;
            this.exGrid_Tip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.exGrid_Tip.Size = new System.Drawing.Size(745, 279);
            this.exGrid_Tip.TabIndex = 29;
            this.exGrid_Tip.VirtualMode = true;
            this.exGrid_Tip.Visible = false;
            this.exGrid_Tip.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.exGrid_Tip_CellValueNeeded);
            this.exGrid_Tip.DoubleClick += new System.EventHandler(this.exGrid_Tip_DoubleClick);
            this.exGrid_Tip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.exGrid_Tip_KeyDown);
            // 
            // Col_Name
            // 
            this.Col_Name.HeaderText = "名称";
            this.Col_Name.Name = "Col_Name";
            this.Col_Name.ReadOnly = true;
            this.Col_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_Name.Width = 150;
            // 
            // Col_ModiDate
            // 
            this.Col_ModiDate.HeaderText = "修改日期";
            this.Col_ModiDate.Name = "Col_ModiDate";
            this.Col_ModiDate.ReadOnly = true;
            this.Col_ModiDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_ModiDate.Visible = false;
            this.Col_ModiDate.Width = 150;
            // 
            // Col_FileSize
            // 
            this.Col_FileSize.HeaderText = "大小(K)";
            this.Col_FileSize.Name = "Col_FileSize";
            this.Col_FileSize.ReadOnly = true;
            this.Col_FileSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Col_FileSize.Visible = false;
            // 
            // Col_Help
            // 
            this.Col_Help.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_Help.HeaderText = "说明";
            this.Col_Help.Name = "Col_Help";
            this.Col_Help.ReadOnly = true;
            this.Col_Help.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // exCombox1
            // 
            this.exCombox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.exCombox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.exCombox1.FormattingEnabled = true;
            this.exCombox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.exCombox1.Location = new System.Drawing.Point(0, 28);
            this.exCombox1.Name = "exCombox1";
            this.exCombox1.Size = new System.Drawing.Size(745, 22);
            this.exCombox1.TabIndex = 0;
            this.exCombox1.SelectedIndexChanged += new System.EventHandler(this.exCombox1_SelectedIndexChanged);
            this.exCombox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.exCombox1_KeyDown);
            this.exCombox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.exCombox1_KeyPress);
            this.exCombox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.exCombox1_KeyUp);
            // 
            // frmCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 560);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.exGrid_Tip);
            this.Controls.Add(this.exCombox1);
            this.Controls.Add(this.output_textBox);
            this.Name = "frmCmd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "奇阳命令行工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCmd_FormClosing);
            this.Load += new System.EventHandler(this.frmCmd_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exGrid_Tip)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private exCombox exCombox1;
        private System.Windows.Forms.TextBox output_textBox;
        private exGrid exGrid_Tip;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_ModiDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FileSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Help;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripButton_Favor;
        private System.Windows.Forms.ToolStripMenuItem AddFavorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditFavorToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_EditCmd;
        private System.Windows.Forms.ToolStripButton Exit_toolStripButton;
        private System.Windows.Forms.ToolStripDropDownButton Other_toolStripDropDownButton;
        private System.Windows.Forms.ToolStripMenuItem ToolSoft_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton ShowFileList_toolStripButton;
        private System.Windows.Forms.ToolStripButton OpenFile_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem FileWatcher_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton AutoTipYn_toolStripButton;
        private System.Windows.Forms.ToolStripButton About_toolStripButton;
        private System.Windows.Forms.ToolStripComboBox cmdFavor_toolStripComboBox;
    }
}

namespace synoTro
{
    partial class frmCmdEdit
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
            this.AddCmd_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AddChild_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.AddParam_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Del_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Save_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Exit_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.cmd_treeView = new System.Windows.Forms.TreeView();
            this.Name_label = new System.Windows.Forms.Label();
            this.Name_textBox = new System.Windows.Forms.TextBox();
            this.Title_label = new System.Windows.Forms.Label();
            this.Title_textBox = new System.Windows.Forms.TextBox();
            this.XData_label = new System.Windows.Forms.Label();
            this.XData_textBox = new System.Windows.Forms.TextBox();
            this.ToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStrip1
            // 
            this.ToolStrip1.AutoSize = false;
            this.ToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddCmd_toolStripButton,
            this.AddChild_toolStripButton,
            this.AddParam_toolStripButton,
            this.Del_toolStripButton,
            this.Save_toolStripButton,
            this.Exit_toolStripButton});
            this.ToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.ToolStrip1.Name = "ToolStrip1";
            this.ToolStrip1.Size = new System.Drawing.Size(600, 28);
            this.ToolStrip1.TabIndex = 20;
            this.ToolStrip1.Text = "ToolStrip1";
            // 
            // AddCmd_toolStripButton
            // 
            this.AddCmd_toolStripButton.AutoSize = false;
            this.AddCmd_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddCmd_toolStripButton.Font = new System.Drawing.Font("Wingdings", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.AddCmd_toolStripButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.AddCmd_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddCmd_toolStripButton.Name = "AddCmd_toolStripButton";
            this.AddCmd_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.AddCmd_toolStripButton.Text = "2";
            this.AddCmd_toolStripButton.ToolTipText = "新增命令";
            this.AddCmd_toolStripButton.Click += new System.EventHandler(this.AddCmd_toolStripButton_Click);
            // 
            // AddChild_toolStripButton
            // 
            this.AddChild_toolStripButton.AutoSize = false;
            this.AddChild_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddChild_toolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddChild_toolStripButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.AddChild_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddChild_toolStripButton.Name = "AddChild_toolStripButton";
            this.AddChild_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.AddChild_toolStripButton.Text = "子";
            this.AddChild_toolStripButton.ToolTipText = "新增子命令";
            this.AddChild_toolStripButton.Click += new System.EventHandler(this.AddChild_toolStripButton_Click);
            // 
            // AddParam_toolStripButton
            // 
            this.AddParam_toolStripButton.AutoSize = false;
            this.AddParam_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddParam_toolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AddParam_toolStripButton.ForeColor = System.Drawing.Color.RoyalBlue;
            this.AddParam_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddParam_toolStripButton.Name = "AddParam_toolStripButton";
            this.AddParam_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.AddParam_toolStripButton.Text = "/";
            this.AddParam_toolStripButton.ToolTipText = "新增参数";
            this.AddParam_toolStripButton.Click += new System.EventHandler(this.AddParam_toolStripButton_Click);
            // 
            // Del_toolStripButton
            // 
            this.Del_toolStripButton.AutoSize = false;
            this.Del_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Del_toolStripButton.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Del_toolStripButton.ForeColor = System.Drawing.Color.Red;
            this.Del_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Del_toolStripButton.Name = "Del_toolStripButton";
            this.Del_toolStripButton.Size = new System.Drawing.Size(30, 25);
            this.Del_toolStripButton.Text = "✖";
            this.Del_toolStripButton.ToolTipText = "删除所选的命令、子命令或参数";
            this.Del_toolStripButton.Click += new System.EventHandler(this.Del_toolStripButton_Click);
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
            this.Save_toolStripButton.ToolTipText = "保存数据(下次启动时生效)";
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
            this.Exit_toolStripButton.Click += new System.EventHandler(this.Exit_toolStripButton_Click);
            // 
            // cmd_treeView
            // 
            this.cmd_treeView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cmd_treeView.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cmd_treeView.HideSelection = false;
            this.cmd_treeView.Location = new System.Drawing.Point(0, 31);
            this.cmd_treeView.Name = "cmd_treeView";
            this.cmd_treeView.Size = new System.Drawing.Size(200, 380);
            this.cmd_treeView.TabIndex = 0;
            this.cmd_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.cmd_treeView_AfterSelect);
            // 
            // Name_label
            // 
            this.Name_label.AutoSize = true;
            this.Name_label.Location = new System.Drawing.Point(210, 40);
            this.Name_label.Name = "Name_label";
            this.Name_label.Size = new System.Drawing.Size(29, 12);
            this.Name_label.Text = "名称";
            // 
            // Name_textBox
            // 
            this.Name_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Name_textBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
            this.Name_textBox.Location = new System.Drawing.Point(260, 36);
            this.Name_textBox.MaxLength = 50;
            this.Name_textBox.Name = "Name_textBox";
            this.Name_textBox.Size = new System.Drawing.Size(330, 21);
            this.Name_textBox.TabIndex = 1;
            this.Name_textBox.TextChanged += new System.EventHandler(this.Edit_textBox_TextChanged);
            // 
            // Title_label
            // 
            this.Title_label.AutoSize = true;
            this.Title_label.Location = new System.Drawing.Point(210, 70);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new System.Drawing.Size(29, 12);
            this.Title_label.Text = "说明";
            // 
            // Title_textBox
            // 
            this.Title_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Title_textBox.Location = new System.Drawing.Point(260, 66);
            this.Title_textBox.MaxLength = 200;
            this.Title_textBox.Name = "Title_textBox";
            this.Title_textBox.Size = new System.Drawing.Size(330, 21);
            this.Title_textBox.TabIndex = 2;
            this.Title_textBox.TextChanged += new System.EventHandler(this.Edit_textBox_TextChanged);
            // 
            // XData_label
            // 
            this.XData_label.AutoSize = true;
            this.XData_label.Location = new System.Drawing.Point(210, 100);
            this.XData_label.Name = "XData_label";
            this.XData_label.Size = new System.Drawing.Size(41, 12);
            this.XData_label.Text = "值列表";
            // 
            // XData_textBox
            // 
            this.XData_textBox.AcceptsReturn = true;
            this.XData_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.XData_textBox.Location = new System.Drawing.Point(260, 96);
            this.XData_textBox.Multiline = true;
            this.XData_textBox.Name = "XData_textBox";
            this.XData_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.XData_textBox.Size = new System.Drawing.Size(330, 305);
            this.XData_textBox.TabIndex = 3;
            this.XData_textBox.TextChanged += new System.EventHandler(this.Edit_textBox_TextChanged);
            // 
            // frmCmdEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 411);
            this.Controls.Add(this.ToolStrip1);
            this.Controls.Add(this.cmd_treeView);
            this.Controls.Add(this.Name_label);
            this.Controls.Add(this.Name_textBox);
            this.Controls.Add(this.Title_label);
            this.Controls.Add(this.Title_textBox);
            this.Controls.Add(this.XData_label);
            this.Controls.Add(this.XData_textBox);
            this.Name = "frmCmdEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "编辑命令";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCmdEdit_FormClosing);
            this.Load += new System.EventHandler(this.frmCmdEdit_Load);
            this.ToolStrip1.ResumeLayout(false);
            this.ToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ToolStrip ToolStrip1;
        private System.Windows.Forms.ToolStripButton AddCmd_toolStripButton;
        private System.Windows.Forms.ToolStripButton AddChild_toolStripButton;
        private System.Windows.Forms.ToolStripButton AddParam_toolStripButton;
        private System.Windows.Forms.ToolStripButton Del_toolStripButton;
        private System.Windows.Forms.ToolStripButton Save_toolStripButton;
        private System.Windows.Forms.ToolStripButton Exit_toolStripButton;
        private System.Windows.Forms.TreeView cmd_treeView;
        private System.Windows.Forms.Label Name_label;
        private System.Windows.Forms.TextBox Name_textBox;
        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.TextBox Title_textBox;
        private System.Windows.Forms.Label XData_label;
        private System.Windows.Forms.TextBox XData_textBox;
    }
}

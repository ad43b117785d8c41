namespace synoTro
{
    partial class frmTip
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
            this.Title_label = new System.Windows.Forms.Label();
            this.Help_textBox = new System.Windows.Forms.TextBox();
            this.Close_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Title_label
            // 
            this.Title_label.AutoSize = true;
            this.Title_label.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Title_label.ForeColor = System.Drawing.Color.CadetBlue;
            this.Title_label.Location = new System.Drawing.Point(12, 12);
            this.Title_label.Name = "Title_label";
            this.Title_label.Size = new System.Drawing.Size(149, 19);
            this.Title_label.Text = "奇阳命令行工具";
            // 
            // Help_textBox
            // 
            this.Help_textBox.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Help_textBox.Location = new System.Drawing.Point(12, 42);
            this.Help_textBox.Multiline = true;
            this.Help_textBox.Name = "Help_textBox";
            this.Help_textBox.ReadOnly = true;
            this.Help_textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Help_textBox.Size = new System.Drawing.Size(470, 290);
            this.Help_textBox.TabStop = false;
            this.Help_textBox.Text = "在命令框中输入命令，按回车键运行，结果显示在下面的输出框中。\r\n\r\n" +
                "自动提示(工具栏☑按钮打开或关闭):\r\n" +
                "  输入第一个字母时列出所有命令，继续输入定位到相符的命令；\r\n" +
                "  命令后输入空格列出子命令，子命令后输入空格列出它的值；\r\n" +
                "  输入 / 列出参数，参数后输入 : 列出参数的值；\r\n" +
                "  按 Tab、回车或双击选取提示，↑ ↓ PgUp PgDn 移动，Esc 关闭提示(再按 Esc 清空命令框)。\r\n\r\n" +
                "Ctrl+J: 列出当前目录的文件\r\n" +
                "Ctrl+P: 在光标处插入文件路径\r\n" +
                "Ctrl+C: 停止正在运行的命令\r\n" +
                "cls: 清空输出框\r\n" +
                "exit 退出命令行后，输入 /restart 重新启动\r\n\r\n" +
                "小工具 ▸ 系统常用功能: 按 F5 或 ▶ 运行当前行的命令。";
            // 
            // Close_button
            // 
            this.Close_button.Location = new System.Drawing.Point(210, 342);
            this.Close_button.Name = "Close_button";
            this.Close_button.Size = new System.Drawing.Size(75, 23);
            this.Close_button.TabIndex = 0;
            this.Close_button.Text = "关闭(&C)";
            this.Close_button.UseVisualStyleBackColor = true;
            this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
            // 
            // frmTip
            // 
            this.AcceptButton = this.Close_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Close_button;
            this.ClientSize = new System.Drawing.Size(494, 376);
            this.Controls.Add(this.Title_label);
            this.Controls.Add(this.Help_textBox);
            this.Controls.Add(this.Close_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTip";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.Load += new System.EventHandler(this.frmTip_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Title_label;
        private System.Windows.Forms.TextBox Help_textBox;
        private System.Windows.Forms.Button Close_button;
    }
}

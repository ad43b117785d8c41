namespace synoTro
{
    partial class frmWatchSet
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
            this.Path_label = new System.Windows.Forms.Label();
            this.Path_textBox = new System.Windows.Forms.TextBox();
            this.Browse_button = new System.Windows.Forms.Button();
            this.Filter_label = new System.Windows.Forms.Label();
            this.Filter_textBox = new System.Windows.Forms.TextBox();
            this.SubDir_checkBox = new System.Windows.Forms.CheckBox();
            this.Ok_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Path_label
            // 
            this.Path_label.AutoSize = true;
            this.Path_label.Location = new System.Drawing.Point(12, 18);
            this.Path_label.Name = "Path_label";
            this.Path_label.Size = new System.Drawing.Size(53, 12);
            this.Path_label.Text = "监控目录";
            // 
            // Path_textBox
            // 
            this.Path_textBox.Location = new System.Drawing.Point(74, 14);
            this.Path_textBox.Name = "Path_textBox";
            this.Path_textBox.Size = new System.Drawing.Size(300, 21);
            this.Path_textBox.TabIndex = 0;
            // 
            // Browse_button
            // 
            this.Browse_button.Location = new System.Drawing.Point(380, 13);
            this.Browse_button.Name = "Browse_button";
            this.Browse_button.Size = new System.Drawing.Size(30, 23);
            this.Browse_button.TabIndex = 1;
            this.Browse_button.Text = "...";
            this.Browse_button.UseVisualStyleBackColor = true;
            this.Browse_button.Click += new System.EventHandler(this.Browse_button_Click);
            // 
            // Filter_label
            // 
            this.Filter_label.AutoSize = true;
            this.Filter_label.Location = new System.Drawing.Point(12, 50);
            this.Filter_label.Name = "Filter_label";
            this.Filter_label.Size = new System.Drawing.Size(53, 12);
            this.Filter_label.Text = "文件过滤";
            // 
            // Filter_textBox
            // 
            this.Filter_textBox.Location = new System.Drawing.Point(74, 46);
            this.Filter_textBox.Name = "Filter_textBox";
            this.Filter_textBox.Size = new System.Drawing.Size(120, 21);
            this.Filter_textBox.TabIndex = 2;
            // 
            // SubDir_checkBox
            // 
            this.SubDir_checkBox.AutoSize = true;
            this.SubDir_checkBox.Location = new System.Drawing.Point(214, 48);
            this.SubDir_checkBox.Name = "SubDir_checkBox";
            this.SubDir_checkBox.Size = new System.Drawing.Size(84, 16);
            this.SubDir_checkBox.TabIndex = 3;
            this.SubDir_checkBox.Text = "包含子目录";
            this.SubDir_checkBox.UseVisualStyleBackColor = true;
            // 
            // Ok_button
            // 
            this.Ok_button.Location = new System.Drawing.Point(110, 82);
            this.Ok_button.Name = "Ok_button";
            this.Ok_button.Size = new System.Drawing.Size(75, 23);
            this.Ok_button.TabIndex = 4;
            this.Ok_button.Text = "确定(&O)";
            this.Ok_button.UseVisualStyleBackColor = true;
            this.Ok_button.Click += new System.EventHandler(this.Ok_button_Click);
            // 
            // Cancel_button
            // 
            this.Cancel_button.Location = new System.Drawing.Point(230, 82);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_button.TabIndex = 5;
            this.Cancel_button.Text = "取消(&C)";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
            // 
            // frmWatchSet
            // 
            this.AcceptButton = this.Ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new System.Drawing.Size(424, 118);
            this.Controls.Add(this.Path_label);
            this.Controls.Add(this.Path_textBox);
            this.Controls.Add(this.Browse_button);
            this.Controls.Add(this.Filter_label);
            this.Controls.Add(this.Filter_textBox);
            this.Controls.Add(this.SubDir_checkBox);
            this.Controls.Add(this.Ok_button);
            this.Controls.Add(this.Cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWatchSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "监控设置";
            this.Load += new System.EventHandler(this.frmWatchSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Path_label;
        private System.Windows.Forms.TextBox Path_textBox;
        private System.Windows.Forms.Button Browse_button;
        private System.Windows.Forms.Label Filter_label;
        private System.Windows.Forms.TextBox Filter_textBox;
        private System.Windows.Forms.CheckBox SubDir_checkBox;
        private System.Windows.Forms.Button Ok_button;
        private System.Windows.Forms.Button Cancel_button;
    }
}

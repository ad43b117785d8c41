namespace synoTro
{
    partial class frmAddFavorites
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
            this.Name_label = new System.Windows.Forms.Label();
            this.Name_textBox = new System.Windows.Forms.TextBox();
            this.Command_label = new System.Windows.Forms.Label();
            this.Command_textBox = new System.Windows.Forms.TextBox();
            this.Ok_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Name_label
            // 
            this.Name_label.AutoSize = true;
            this.Name_label.Location = new System.Drawing.Point(12, 18);
            this.Name_label.Name = "Name_label";
            this.Name_label.Size = new System.Drawing.Size(29, 12);
            this.Name_label.Text = "名称";
            // 
            // Name_textBox
            // 
            this.Name_textBox.Location = new System.Drawing.Point(50, 14);
            this.Name_textBox.MaxLength = 100;
            this.Name_textBox.Name = "Name_textBox";
            this.Name_textBox.Size = new System.Drawing.Size(330, 21);
            this.Name_textBox.TabIndex = 0;
            // 
            // Command_label
            // 
            this.Command_label.AutoSize = true;
            this.Command_label.Location = new System.Drawing.Point(12, 50);
            this.Command_label.Name = "Command_label";
            this.Command_label.Size = new System.Drawing.Size(29, 12);
            this.Command_label.Text = "命令";
            // 
            // Command_textBox
            // 
            this.Command_textBox.Location = new System.Drawing.Point(50, 46);
            this.Command_textBox.MaxLength = 500;
            this.Command_textBox.Name = "Command_textBox";
            this.Command_textBox.Size = new System.Drawing.Size(330, 21);
            this.Command_textBox.TabIndex = 1;
            // 
            // Ok_button
            // 
            this.Ok_button.Location = new System.Drawing.Point(100, 82);
            this.Ok_button.Name = "Ok_button";
            this.Ok_button.Size = new System.Drawing.Size(75, 23);
            this.Ok_button.TabIndex = 2;
            this.Ok_button.Text = "确定(&O)";
            this.Ok_button.UseVisualStyleBackColor = true;
            this.Ok_button.Click += new System.EventHandler(this.Ok_button_Click);
            // 
            // Cancel_button
            // 
            this.Cancel_button.Location = new System.Drawing.Point(220, 82);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(75, 23);
            this.Cancel_button.TabIndex = 3;
            this.Cancel_button.Text = "取消(&C)";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Cancel_button_Click);
            // 
            // frmAddFavorites
            // 
            this.AcceptButton = this.Ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new System.Drawing.Size(394, 118);
            this.Controls.Add(this.Name_label);
            this.Controls.Add(this.Name_textBox);
            this.Controls.Add(this.Command_label);
            this.Controls.Add(this.Command_textBox);
            this.Controls.Add(this.Ok_button);
            this.Controls.Add(this.Cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddFavorites";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加收藏";
            this.Load += new System.EventHandler(this.frmAddFavorites_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label Name_label;
        private System.Windows.Forms.TextBox Name_textBox;
        private System.Windows.Forms.Label Command_label;
        private System.Windows.Forms.TextBox Command_textBox;
        private System.Windows.Forms.Button Ok_button;
        private System.Windows.Forms.Button Cancel_button;
    }
}

/*
 * Help dialog whose code only sets the window icon on load and closes when the button is pressed.
 */
using System;
using System.Windows.Forms;

namespace synoTro
{
    // 关于: 显示帮助
    public partial class frmTip : Form
    {
        public frmTip()
        {
            InitializeComponent();
        }

        private void frmTip_Load(object sender, EventArgs e)
        {
            Icon = synoTro.Properties.Resources._205;
        }

        private void Close_button_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

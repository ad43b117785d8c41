/*
 * Dialog for entering a favorite's name and command. The caller may preset FavoritesName and
 * FavoritesValue before showing it, and Load copies them into the text boxes. After the form
 * closes, the caller checks AddYn to learn whether the edited values were accepted.
 */
using System;
using System.Windows.Forms;

namespace synoTro
{
    // 添加收藏
    public partial class frmAddFavorites : Form
    {
        public string FavoritesName { get; set; }   // 名称
        public string FavoritesValue { get; set; }  // 命令
        public bool AddYn { get; private set; }     // 按确定添加

        public frmAddFavorites()
        {
            InitializeComponent();
        }

        private void frmAddFavorites_Load(object sender, EventArgs e)
        {
            Icon = synoTro.Properties.Resources._205;
            Name_textBox.Text = FavoritesName;
            Command_textBox.Text = FavoritesValue;
        }

        private void Ok_button_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input keeps the dialog open, but accepted values are stored
            // exactly as typed, without trimming.
            if (Name_textBox.Text.Trim().Length == 0 || Command_textBox.Text.Trim().Length == 0) {
                MessageBox.Show("名称和命令都不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FavoritesName = Name_textBox.Text;
            FavoritesValue = Command_textBox.Text;
            AddYn = true;
            Close();
        }

        private void Cancel_button_Click(object sender, EventArgs e)
        {
            // Cancel leaves AddYn false and the properties unchanged.
            Close();
        }
    }
}

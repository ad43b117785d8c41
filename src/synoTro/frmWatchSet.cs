/*
 * Dialog for choosing a folder to watch, a file filter and whether to include subfolders. The
 * caller may override the defaults through the properties before showing it, and Load copies them
 * into the controls. After closing, the caller reads the properties back when OkYn is true.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace synoTro
{
    // 监控设置
    public partial class frmWatchSet : Form
    {
        public string WatchPath { get; set; }    // 监控的目录
        public string WatchFilter { get; set; }  // 文件过滤
        public bool SubDirYn { get; set; }       // 包含子目录
        public bool OkYn { get; private set; }   // 按确定

        public frmWatchSet()
        {
            InitializeComponent();
            // Defaults used unless the caller sets the properties before Load runs.
            WatchPath = Environment.CurrentDirectory;
            WatchFilter = "*.*";
        }

        private void frmWatchSet_Load(object sender, EventArgs e)
        {
            Icon = synoTro.Properties.Resources._205;
            Path_textBox.Text = WatchPath;
            Filter_textBox.Text = WatchFilter;
            SubDir_checkBox.Checked = SubDirYn;
        }

        private void Browse_button_Click(object sender, EventArgs e)
        {
            // The browser opens at the path currently typed and is disposed once the choice is
            // copied back.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = Path_textBox.Text;
            if (dlg.ShowDialog() == DialogResult.OK) {
                Path_textBox.Text = dlg.SelectedPath;
            }
            dlg.Dispose();
        }

        private void Ok_button_Click(object sender, EventArgs e)
        {
            // The dialog stays open until the typed folder exists.
            if (!Directory.Exists(Path_textBox.Text)) {
                MessageBox.Show("监控的目录不存在！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            WatchPath = Path_textBox.Text;
            // A blank filter falls back to "*.*", and any other filter is trimmed; for example "
            // *.log " becomes "*.log". The path itself is kept untrimmed.
            WatchFilter = Filter_textBox.Text.Trim().Length > 0 ? Filter_textBox.Text.Trim() : "*.*";
            SubDirYn = SubDir_checkBox.Checked;
            OkYn = true;
            Close();
        }

        private void Cancel_button_Click(object sender, EventArgs e)
        {
            // Cancel leaves OkYn false and the properties as they were.
            Close();
        }
    }
}

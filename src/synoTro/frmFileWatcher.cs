using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace synoTro
{
    // 文件监控: 列出目录中文件的变化
    public partial class frmFileWatcher : Form
    {
        private FileSystemWatcher fsw;
        private List<string[]> changeList = new List<string[]>();  // 时间,类型,文件

        private static readonly Dictionary<WatcherChangeTypes, string> changeNames = new Dictionary<WatcherChangeTypes, string> {
            { WatcherChangeTypes.Created, "新建" },
            { WatcherChangeTypes.Changed, "修改" },
            { WatcherChangeTypes.Deleted, "删除" },
            { WatcherChangeTypes.Renamed, "重命名" }
        };

        public frmFileWatcher()
        {
            InitializeComponent();
        }

        private void frmFileWatcher_Load(object sender, EventArgs e)
        {
            Icon = synoTro.Properties.Resources._205;
            foreach (DataGridViewColumn c in exGrid1.Columns) {
                exGrid1.ExColPros.Add(new exGrid.exColPropertyClass());
            }
            StartWatch(Environment.CurrentDirectory, "*.*", false);
        }

        // 开始监控
        private void StartWatch(string path, string filter, bool subDirYn)
        {
            // Events still queued from the old watcher are dropped by the sender check in
            // AddChange.
            if (fsw != null)
                fsw.Dispose();
            fsw = new FileSystemWatcher(path, filter);
            fsw.IncludeSubdirectories = subDirYn;
            fsw.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite;
            fsw.Changed += new FileSystemEventHandler(fsw_Changed);
            fsw.Created += new FileSystemEventHandler(fsw_Changed);
            fsw.Deleted += new FileSystemEventHandler(fsw_Changed);
            fsw.Renamed += new RenamedEventHandler(fsw_Renamed);
            fsw.EnableRaisingEvents = true;
            Text = "文件监控 - " + path;
        }

        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
            AddChange(sender, e.ChangeType, e.Name);
        }

        private void fsw_Renamed(object sender, RenamedEventArgs e)
        {
            AddChange(sender, e.ChangeType, e.OldName + " → " + e.Name);
        }

        // 监视线程中发生,交给界面线程添加到列表最后
        private void AddChange(object sender, WatcherChangeTypes changeType, string fileName)
        {
            // The time is taken here on the watcher thread, so it records when the event arrived,
            // not when the UI got to it.
            string[] change = new string[] { DateTime.Now.ToString("HH:mm:ss"), changeNames[changeType], fileName };
            Action act = delegate() {
                if (sender != fsw)  // 已经换了监控目录
                    return;
                changeList.Add(change);
                exGrid1.RowCount = changeList.Count;
                // The count is at least 1 here because a row was just added, so this scrolls to
                // the newest change.
                exGrid1.FirstDisplayedScrollingRowIndex = changeList.Count - 1;
            };
            try {
                // Invoke blocks the watcher thread until the UI thread has added the row, so
                // changeList is only touched on the UI thread and needs no lock.
                Invoke(act);
            }
            catch (InvalidOperationException) {
                // 窗体已经关闭
            }
        }

        private void exGrid1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            // In VirtualMode the grid stores no values. Each array's index order (time, type,
            // file) must match the column order.
            e.Value = changeList[e.RowIndex][e.ColumnIndex];
        }

        private void Set_toolStripButton_Click(object sender, EventArgs e)
        {
            frmWatchSet frm = new frmWatchSet();
            frm.WatchPath = fsw.Path;
            frm.WatchFilter = fsw.Filter;
            frm.SubDirYn = fsw.IncludeSubdirectories;
            frm.ShowDialog();
            if (frm.OkYn) {
                StartWatch(frm.WatchPath, frm.WatchFilter, frm.SubDirYn);
            }
            frm.Dispose();
        }

        private void Clear_toolStripButton_Click(object sender, EventArgs e)
        {
            changeList.Clear();
            // RowCount is reset together with the list so CellValueNeeded never asks for a row
            // past the list's end.
            exGrid1.RowCount = 0;
        }

        private void Exit_toolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmFileWatcher_FormClosing(object sender, FormClosingEventArgs e)
        {
            fsw.Dispose();
        }
    }
}

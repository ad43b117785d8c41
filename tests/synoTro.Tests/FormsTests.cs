using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static synoTro.xmlData;

namespace synoTro.Tests
{
    // frmCmd 打开的窗体, 用 frmCmd.init 设置的同一个 dataClass.MainXml
    public class FormsTests : IDisposable
    {
        /// <summary>
        /// xmlData reads and writes in this directory, so these tests change the real data files
        /// there.
        /// </summary>
        static readonly string dataFolder = AppDomain.CurrentDomain.BaseDirectory;
        readonly string folder = Path.Combine(Path.GetTempPath(), "synoTro_" + Guid.NewGuid().ToString("N"));
        readonly string oldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Keeps the shipped cmd.xml text so Dispose can undo the edits made through frmCmdEdit.
        /// </summary>
        readonly string cmdXml = File.ReadAllText(Path.Combine(dataFolder, "cmd.xml"));

        public FormsTests()
        {
            Directory.CreateDirectory(folder);
            // frmFileWatcher starts on the current directory. WatchSet checks that its dialog
            // shows this folder.
            Environment.CurrentDirectory = folder;
            // With no file, LoadXml returns an empty list, so each test starts without favourites
            // or common commands.
            File.Delete(Path.Combine(dataFolder, "cmdFavor.xml"));
            File.Delete(Path.Combine(dataFolder, "Command.xml"));
            // Forms use dataClass.MainXml, so each test gets a freshly loaded instance.
            dataClass.MainXml = new xmlData();
            dataClass.MainXml.Init();
        }

        public void Dispose()
        {
            // Disposes pending timers before the forms, so no handler fires on a form being
            // disposed.
            Ui.StopWaiting();
            // Copies OpenForms, because disposing a form changes the collection while it is being
            // enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Dispose();
            File.WriteAllText(Path.Combine(dataFolder, "cmd.xml"), cmdXml);
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(folder, true);
        }

        static List<CommandInfo> Commands(params string[] titleCommandXh)
        {
            // Each string is "title|command|xh". For example, "b|echo b|2" gives Title b, Command
            // "echo b", xh 2, Memo "".
            return titleCommandXh.Select(s => s.Split('|')).Select(p => new CommandInfo(p[0], p[1], "", int.Parse(p[2]))).ToList();
        }

        static string[] Column(DataGridView grid, string colName)
        {
            // Convert.ToString turns an empty cell's null into "".
            return Enumerable.Range(0, grid.RowCount).Select(i => Convert.ToString(grid[colName, i].Value)).ToArray();
        }

        static void Click(object form, string button)
        {
            Ui.Get<ToolStripButton>(form, button).PerformClick();
        }

        [Fact]
        public void AddFavorites_RefusesAnEmptyName_AndStaysOpen()
        {
            frmAddFavorites frm = new frmAddFavorites();
            frm.FavoritesName = "宽列表";
            frm.FavoritesValue = "dir /w";
            List<string> messages = null;
            bool stillOpen = false;
            // Armed before ShowDialog, which blocks until the form closes. The timer then runs
            // inside the dialog's own message loop.
            Ui.WhenShown<frmAddFavorites>(f => {
                // A name of only a space counts as empty.
                Ui.Get<TextBox>(f, "Name_textBox").Text = " ";
                messages = Ui.WhenMessageBox();
                Ui.Get<Button>(f, "Ok_button").PerformClick();
                // Read before Cancel closes the form.
                stillOpen = f.Visible;
                Ui.Get<Button>(f, "Cancel_button").PerformClick();
            });
            frm.ShowDialog();
            Assert.Equal(new[] { "名称和命令都不能为空！" }, messages);
            Assert.True(stillOpen);
            Assert.False(frm.AddYn);
        }

        [Fact]
        public void CmdFavor_AddEditDeleteSave_SortedByXh_AsksOnClosingUnsaved()
        {
            // Saved in the order xh 2, then 1. The grid shows them by xh, so a comes first.
            dataClass.MainXml.SaveCmdFavor(Commands("b|echo b|2", "a|echo a|1"));
            frmCmdFavor frm = new frmCmdFavor();
            frm.Show();
            exGrid grid = Ui.Get<exGrid>(frm, "exGrid1");
            Assert.Equal(new[] { "a", "b" }, Column(grid, "Col_Title"));

            Click(frm, "Add_ToolStripButton");
            grid["Col_Title", 2].Value = "c";
            grid["Col_Command", 2].Value = "echo c";
            // xh 0 puts the new row first in the saved file.
            grid["Col_xh", 2].Value = "0";
            grid.ClearSelection();
            // Row 1 is b after sorting by xh, so b is the row deleted.
            grid.Rows[1].Selected = true;
            Click(frm, "Del_ToolStripButton");
            Click(frm, "Save_toolStripButton");
            Assert.Equal(new[] { "c|echo c|0", "a|echo a|1" }, dataClass.MainXml.cmdFavor_GetInfos().Select(c => c.Title + "|" + c.Command + "|" + c.xh));

            grid["Col_Title", 0].Value = "changed";
            // Answering No closes without saving, so the file still has the first save.
            List<string> question = Ui.WhenMessageBox(DialogResult.No);
            frm.Close();
            Assert.Equal(new[] { "数据发生了变化，是否保存数据?" }, question);
            Assert.Equal("c", dataClass.MainXml.cmdFavor_GetInfos()[0].Title);
        }

        [Fact]
        public void Command_RefusesRepeatedCommands_RunsTheCurrentRow_ClosesWithoutAQuestionAfterASave()
        {
            string marker = Path.Combine(folder, "ran");
            string script = Path.Combine(folder, "run.sh");
            // The script touches the marker, so the test can see that the row really ran.
            File.WriteAllText(script, "#!/bin/sh\ntouch " + marker + "\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            dataClass.MainXml.SaveCommandXml(Commands("x|" + script + "|1"));
            frmCommand frm = new frmCommand();
            frm.Show();
            exGrid grid = Ui.Get<exGrid>(frm, "exGrid1");

            // Calls the click handler directly to add an empty row.
            Ui.Call(frm, "Add_ToolStripButton_Click", null, EventArgs.Empty);
            grid["Col_Command", 1].Value = script;
            List<string> errors = Ui.WhenMessageBox();
            Click(frm, "Save_toolStripButton");
            Assert.Equal(new[] { "命令重复:(第 2 行,命令:" + script + " 与 第 1 行,命令:" + script + ")" }, errors);
            // The refused save leaves the file with its one row.
            Assert.Single(new xmlData().Command_GetInfos());

            // Yes to the save question, then the duplicate error is closed. The failed save keeps
            // the form open.
            List<string> messages = Ui.WhenMessageBox(DialogResult.Yes, DialogResult.None);
            frm.Close();
            Assert.Equal("数据发生了变化，是否保存数据?", messages[0]);
            Assert.StartsWith("命令重复", messages[1]);
            Assert.True(frm.Visible);

            grid.CurrentCell = grid["Col_Command", 0];
            // F5 runs the command of the current row.
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.F5));
            Assert.True(Ui.WaitFor(() => File.Exists(marker)));
            grid["Col_Command", 1].Value = "";
            grid.CurrentCell = grid["Col_Command", 1];
            messages = Ui.WhenMessageBox();
            Click(frm, "Run_toolStripButton");
            Assert.Equal(new[] { "没有命令文本，无法执行！" }, messages);
            grid["Col_Command", 1].Value = Path.Combine(folder, "missing");
            messages = Ui.WhenMessageBox();
            Click(frm, "Run_toolStripButton");
            Assert.StartsWith("出现错误", messages.Single());

            messages = Ui.WhenMessageBox();
            Click(frm, "Save_toolStripButton");
            // Once the duplicate is gone, both rows are saved, and closing asks nothing.
            Assert.Equal(2, new xmlData().Command_GetInfos().Count);
            frm.Close();
            Assert.Empty(messages);
            Assert.False(frm.Visible);
        }

        [Theory]
        [InlineData(typeof(frmCmdFavor))]
        [InlineData(typeof(frmCommand))]
        public void GridSortMenu_SortsByTheClickedColumn_NoSortGoesBackToXh(Type formType)
        {
            // With xh 1..3 on titles b, c, a, the no-sort order (by xh) differs from both title
            // orders.
            List<CommandInfo> rows = Commands("b|1|1", "c|2|2", "a|3|3");
            dataClass.MainXml.SaveCmdFavor(rows);
            dataClass.MainXml.SaveCommandXml(rows);
            Form frm = (Form)Activator.CreateInstance(formType);
            frm.Show();
            exGrid grid = Ui.Get<exGrid>(frm, "exGrid1");
            // Mono 不把列标题上的鼠标事件交给 OnCellMouseUp: 像它一样记下打开菜单的列
            typeof(exGrid).GetField("MouseAtCol", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, grid.Columns["Col_Title"].Index);

            Ui.Get<ToolStripMenuItem>(grid, "Sort_DescToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "c", "b", "a" }, Column(grid, "Col_Title"));
            Ui.Get<ToolStripMenuItem>(grid, "Sort_AscToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "a", "b", "c" }, Column(grid, "Col_Title"));
            Ui.Get<ToolStripMenuItem>(grid, "CancelSortToolStripMenuItem").PerformClick();
            Assert.Equal(new[] { "b", "c", "a" }, Column(grid, "Col_Title"));
        }

        [Fact]
        public void Grid_IncreaseNumbers_CopyCellAbove_Undo_Paste_Export()
        {
            dataClass.MainXml.SaveCommandXml(Commands("a|x|5", "b|y|9", "c|z|9"));
            frmCommand frm = new frmCommand();
            frm.Show();
            exGrid grid = Ui.Get<exGrid>(frm, "exGrid1");

            grid.ClearSelection();
            for (int i = 0; i < 3; i++)
                grid["Col_xh", i].Selected = true;
            // The first selected cell keeps its 5 and each following one adds 1, so 9 and 9 become
            // 6 and 7.
            grid.CellsIncrease(1);
            Assert.Equal(new[] { "5", "6", "7" }, Column(grid, "Col_xh"));

            grid.ClearSelection();
            grid["Col_Title", 1].Selected = true;
            // Ctrl+D copies the cell above, so row 1's title becomes a. Ctrl+Z then restores b.
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.D));
            Assert.Equal(new[] { "a", "a", "c" }, Column(grid, "Col_Title"));
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));
            Assert.Equal(new[] { "a", "b", "c" }, Column(grid, "Col_Title"));

            // 粘贴时处理程序取消的单元格不变
            grid.exGridPasting += (object sender, int col, int row, string value, ref bool cancelYn) => cancelYn = col == grid.Columns["Col_Command"].Index;
            // Tab-separated values fill cells from the current one rightwards: p into Title, q
            // into Command (cancelled, stays z), r into Memo.
            Clipboard.SetText("p\tq\tr");
            grid.CurrentCell = grid["Col_Title", 2];
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
            Assert.Equal(new[] { "7", "p", "z", "r" }, grid.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)));
            // Undoing the paste leaves c in row 2 for the export.
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Z));

            string file = Path.Combine(folder, "out.xls");
            using (StreamWriter writer = File.CreateText(file))
                Ui.Call(grid, "FillDataToExcel", writer);
            // A header line, then one tab-separated line per row. An empty memo leaves a trailing
            // tab.
            Assert.Equal(new[] { "序号\t标题\t命令\t说明", "5\ta\tx\t", "6\tb\ty\t", "7\tc\tz\t" }, File.ReadAllLines(file));
        }

        [Fact]
        public void GridFind_StartsOnTheCurrentColumnAmongTheSearchableOnes_FindsTheNextMatch()
        {
            dataClass.MainXml.SaveCommandXml(Commands("a|x|1", "b|y|2"));
            frmCommand frm = new frmCommand();
            frm.Show();
            exGrid grid = Ui.Get<exGrid>(frm, "exGrid1");
            // Only Title and Command are searchable, and the find dialog should start on the
            // current column.
            grid.ExFindColValues = new Dictionary<string, string> { { "Col_Title", "标题" }, { "Col_Command", "命令" } };
            grid.CurrentCell = grid["Col_Title", 0];
            object column = null;
            Ui.WhenShown(f => f.GetType().Name == "GridFindForm", f => {
                column = Ui.Get<ComboBox>(f, "comboBox_SelectCol").SelectedValue;
                Ui.Get<ComboBox>(f, "comboBox_Find").Text = "b";
                Ui.WhenMessageBox();  // 未找到
                Ui.Get<Button>(f, "FindButton").PerformClick();
                f.Close();
            });
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.F));
            Assert.Equal("Col_Title", column);
            Assert.Equal(grid["Col_Title", 1], grid.CurrentCell);
        }

        [Fact]
        public void CmdEdit_AddedCommandWithParameterIsSaved_DeletedSubCommandIsNot()
        {
            frmCmdEdit frm = new frmCmdEdit();
            frm.Show();
            TextBox name = Ui.Get<TextBox>(frm, "Name_textBox");
            Click(frm, "AddCmd_toolStripButton");
            name.Text = "ping";
            Ui.Get<TextBox>(frm, "Title_textBox").Text = "测试网络连接";
            Click(frm, "AddChild_toolStripButton");
            name.Text = "gone";
            Click(frm, "Del_toolStripButton");
            // Selects the new top-level command, so the parameter is added to it and not to
            // another node.
            Ui.Get<TreeView>(frm, "cmd_treeView").SelectedNode = Ui.Get<TreeView>(frm, "cmd_treeView").Nodes.Cast<TreeNode>().Last();
            Click(frm, "AddParam_toolStripButton");
            name.Text = "/n";
            // One value per line, as name\description, separated by CRLF. Reading back trims the
            // \r.
            Ui.Get<TextBox>(frm, "XData_textBox").Text = "4\\四次\r\n8\\八次";
            Click(frm, "Save_toolStripButton");
            frm.Close();

            xmlData data = new xmlData();
            data.Init();
            cmdInfo ping = data.cmd_GetInfos().Single(c => c.cmdName == "ping");
            Assert.Equal("测试网络连接", ping.cmdTitle);
            Assert.Empty(ping.childCmdLst);
            Assert.Equal("/n", ping.paramLst.Single().cmdName);
            Assert.Equal(new[] { "4\\四次", "8\\八次" }, ping.paramLst.Single().xData.Split('\n').Select(s => s.TrimEnd('\r')));
        }

        static void Mv(string from, string to)
        {
            Process.Start("mv", from + " " + to).WaitForExit();
        }

        static string[] Changes(frmFileWatcher frm)
        {
            exGrid grid = Ui.Get<exGrid>(frm, "exGrid1");
            // Each change reads "type file", for example "新建 a.txt".
            return Enumerable.Range(0, grid.RowCount).Select(i => grid["Col_Type", i].Value + " " + grid["Col_File", i].Value).ToArray();
        }

        [Fact]
        public void FileWatcher_ListsCreatedRenamedAndDeletedFiles_ClearEmptiesIt()
        {
            frmFileWatcher frm = new frmFileWatcher();
            frm.Show();
            // Lets the watcher start before the first change, so the creation is not missed.
            Ui.Pump(300);
            File.WriteAllText(Path.Combine(folder, "a.txt"), "");
            Mv(Path.Combine(folder, "a.txt"), Path.Combine(folder, "b.txt"));
            File.Delete(Path.Combine(folder, "b.txt"));
            Assert.True(Ui.WaitFor(() => Changes(frm).Contains("删除 b.txt")), string.Join(",", Changes(frm)));
            // Changes are listed in the order they happened, so the creation is first.
            Assert.Equal("新建 a.txt", Changes(frm)[0]);
            Assert.Contains("重命名 a.txt → b.txt", Changes(frm));

            Click(frm, "Clear_toolStripButton");
            Assert.Empty(Changes(frm));
        }

        [Fact]
        public void WatchSet_NewFolderIsWatched_AMissingOneIsRefused()
        {
            string other = Path.Combine(folder, "other");
            Directory.CreateDirectory(other);
            frmFileWatcher frm = new frmFileWatcher();
            frm.Show();
            List<string> messages = null;
            Ui.WhenShown<frmWatchSet>(f => {
                TextBox path = Ui.Get<TextBox>(f, "Path_textBox");
                // The dialog opens on the folder being watched now.
                Assert.Equal(folder, path.Text);
                path.Text = Path.Combine(folder, "missing");
                // A missing folder is refused and the dialog stays open, so the same dialog then
                // takes the second path.
                messages = Ui.WhenMessageBox();
                Ui.Get<Button>(f, "Ok_button").PerformClick();
                path.Text = other;
                Ui.Get<TextBox>(f, "Filter_textBox").Text = "*.log";
                Ui.Get<Button>(f, "Ok_button").PerformClick();
            });
            Click(frm, "Set_toolStripButton");
            Assert.Equal(new[] { "监控的目录不存在！" }, messages);

            Ui.Pump(300);
            File.WriteAllText(Path.Combine(folder, "first.log"), "");
            // skip.txt fails the *.log filter, and first.log is in the folder no longer watched.
            File.WriteAllText(Path.Combine(other, "skip.txt"), "");
            File.WriteAllText(Path.Combine(other, "second.log"), "");
            Assert.True(Ui.WaitFor(() => Changes(frm).Contains("新建 second.log")));
            // Waits again so any late event from first.log or skip.txt would show up before the
            // check.
            Ui.Pump(300);
            Assert.All(Changes(frm), change => Assert.EndsWith("second.log", change));
        }
    }
}

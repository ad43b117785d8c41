using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace synoTro.Tests
{
    // 主窗口 frmCmd: 像 Program.Main 一样创建并显示, 按键交给它自己的事件处理
    public class frmCmdTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "synoTro_" + Guid.NewGuid().ToString("N"));
        readonly string oldDirectory = Environment.CurrentDirectory;
        readonly frmCmd form;
        readonly exCombox box;
        readonly exGrid grid;
        readonly TextBox output;

        public frmCmdTests()
        {
            // "a b.txt" has a space to check quoting. z.txt's 2000 bytes show as size 2.
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a b.txt"), "hello");
            File.WriteAllText(Path.Combine(folder, "z.txt"), new string('z', 2000));
            Environment.CurrentDirectory = folder;
            // The favourites test then sees only the favourite it adds.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmdFavor.xml"));

            form = new frmCmd();
            form.Show();
            box = Ui.Get<exCombox>(form, "exCombox1");
            grid = Ui.Get<exGrid>(form, "exGrid_Tip");
            output = Ui.Get<TextBox>(form, "output_textBox");
            // Waits for the file-loading thread, so file tips hold the whole folder.
            Assert.True(Ui.WaitFor(() => !Ui.Get<Thread>(form, "fillFilesThread").IsAlive));
        }

        public void Dispose()
        {
            Ui.StopWaiting();
            // Exit_ClosesTheWindow has already disposed the form.
            if (!form.IsDisposed)
                form.Close();
            Environment.CurrentDirectory = oldDirectory;
            Directory.Delete(folder, true);
        }

        void Type(string text)
        {
            foreach (char ch in text) {
                // KeyPress, then the inserted text, then KeyUp, in the order of a real keystroke.
                // Keys.A stands for any ordinary key.
                Ui.Call(form, "exCombox1_KeyPress", box, new KeyPressEventArgs(ch));
                box.SelectedText = ch.ToString();
                Ui.Call(form, "exCombox1_KeyUp", box, new KeyEventArgs(Keys.A));
            }
        }

        void Key(Keys key)
        {
            Ui.Call(form, "exCombox1_KeyDown", box, new KeyEventArgs(key));
        }

        void Run(string command)
        {
            box.Text = command;
            Key(Keys.Return);
        }

        string[] Tips()
        {
            if (!grid.Visible)
                return new string[0];
            return Enumerable.Range(0, grid.RowCount).Select(i => (string)grid[0, i].Value).ToArray();
        }

        string CurrentTip()
        {
            return grid.CurrentCell == null ? null : (string)grid[0, grid.CurrentCell.RowIndex].Value;
        }

        Process Interpreter()
        {
            return Ui.Get<Process>(Ui.Get<object>(form, "command"), "MainCmd");
        }

        static bool Exited(int id)
        {
            try {
                // The state after ")" in /proc/<id>/stat is Z once the process has ended but is
                // not yet reaped.
                return File.ReadAllText("/proc/" + id + "/stat").Contains(") Z ");
            }
            catch (IOException) {  // 进程已经没有了(读的时候也可能刚好结束)
                return true;
            }
        }

        [Fact]
        public void RunCommand_ShowsOutput_KeepsHistory_ClsClears_CdMovesFileTips()
        {
            Run("echo 你好");
            Assert.True(Ui.WaitFor(() => output.Text.Contains("你好\r\n")), output.Text);
            Assert.Equal("", box.Text);
            Assert.Contains("echo 你好", box.Items.Cast<string>());

            Run("cls");
            Assert.Equal("", output.Text);

            Run("cd sub");
            Assert.True(Ui.WaitFor(() => output.Text.EndsWith(Path.Combine(folder, "sub") + ">")), output.Text);
            File.WriteAllText(Path.Combine(folder, "sub", "inner.txt"), "");
            Ui.Pump(500);
            // Ctrl+J is retried because the watcher updates the list asynchronously.
            Assert.True(Ui.WaitFor(() => { Key(Keys.Control | Keys.J); return Tips().SequenceEqual(new[] { "inner.txt" }); }), string.Join(",", Tips()));
        }

        [Fact]
        public void CommandTips_FirstCharShowsAll_TypingNarrows_TabTakes_EscHidesThenClears()
        {
            int commandCount = dataClass.MainXml.cmd_GetInfos().Count;
            Type("d");
            // The first character shows every command, not only those starting with it.
            Assert.Equal(commandCount, Tips().Length);
            Assert.Equal("del", CurrentTip());
            Type("i");
            Assert.Equal("dir", CurrentTip());
            // True means the box took Tab, so focus does not move away.
            Assert.True((bool)Ui.Call(box, "ProcessDialogKey", Keys.Tab));
            Assert.Equal("dir", box.Text);
            Assert.False(grid.Visible);

            box.Text = "";
            Type("e");
            Key(Keys.Down);
            Assert.Equal("exit", CurrentTip());
            Key(Keys.Up);
            Assert.Equal("echo", CurrentTip());
            // The first Escape hides the list and the second clears the box.
            Key(Keys.Escape);
            Assert.False(grid.Visible);
            Key(Keys.Escape);
            Assert.Equal("", box.Text);

            Ui.Get<ToolStripButton>(form, "AutoTipYn_toolStripButton").PerformClick();
            Type("d");
            Assert.False(grid.Visible);
        }

        [Fact]
        public void SpaceAfterCommand_ListsSubCommands_ThenTheSubCommandsValues()
        {
            Type("net ");
            Assert.Equal(new[] { "start", "stop", "use", "user" }, Tips());
            Type("start");
            // No list once the sub-command is complete. A space opens its values.
            Assert.False(grid.Visible);
            Type(" ");
            Assert.Equal(new[] { "spooler", "w32time", "wuauserv" }, Tips());
        }

        [Fact]
        public void Slash_ListsParameters_OfTheCommandOrItsSubCommand()
        {
            Type("dir /");
            Assert.Equal(new[] { "/a:", "/b", "/o:", "/p", "/s", "/w" }, Tips());
            Assert.Equal("/a:", CurrentTip());

            box.Text = "";
            Type("net use /");
            Assert.Equal(new[] { "/delete", "/persistent:" }, Tips());
        }

        // 按键像控件自己那样从框的KeyDown进来(Mono的ComboBox也在那里用↑↓翻历史),框里已有一行历史
        [Fact]
        public void Colon_ListsTheParametersValues_DownAndEnterTakeOne_NotAHistoryLine()
        {
            Run("echo hi there");
            box.SelectedIndex = -1;  // 在框里打字后没有选中的历史行
            Type("dir /a:");
            Assert.Equal(new[] { ":a", ":d", ":h", ":r", ":s" }, Tips());
            Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Down));
            Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Assert.Equal("dir /a:d", box.Text);
            box.SelectedIndex = -1;  // 没有提示列表时↑仍翻历史
            Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Up));
            Assert.Equal("echo hi there", box.Text);

            box.Text = "";
            Type("net user /active:");
            Assert.Equal(new[] { ":no", ":yes" }, Tips());
        }

        [Fact]
        public void FileTips_ListTheFolder_FilterByCommand_QuoteSpaces_FollowTheWatcher()
        {
            Key(Keys.Control | Keys.J);
            Assert.Equal(new[] { "a b.txt", "sub", "z.txt" }, Tips());
            // Folders show 目录 in column 3. Column 2 is the size in kilobytes rounded up: 2000
            // bytes give 2.
            Assert.Equal("目录", (string)grid[3, 1].Value);
            Assert.Equal("2", (string)grid[2, 2].Value);
            Key(Keys.Return);
            // Quoted because the name has a space.
            Assert.Equal("\"a b.txt\"", box.Text);

            box.Text = "";
            Type("cd ");
            // cd lists only folders and del only files.
            Assert.Equal(new[] { "sub" }, Tips());
            box.Text = "";
            Type("del ");
            Assert.Equal(new[] { "a b.txt", "z.txt" }, Tips());

            File.WriteAllText(Path.Combine(folder, "new.txt"), "");
            File.Delete(Path.Combine(folder, "z.txt"));
            Ui.Pump(500);
            Assert.True(Ui.WaitFor(() => { Key(Keys.Control | Keys.J); return Tips().SequenceEqual(new[] { "sub", "a b.txt", "new.txt" }); }), string.Join(",", Tips()));

            // 装载线程和文件监视还在往列表里加文件时显示列表
            for (int i = 0; i < 2000; i++)
                File.WriteAllText(Path.Combine(folder, i + ".txt"), "");
            // Restarts loading while the watcher also adds files. Showing the list meanwhile must
            // not throw.
            Ui.Call(form, "FillFiles");
            while (Ui.Get<Thread>(form, "fillFilesThread").IsAlive)
                Key(Keys.Control | Keys.J);
        }

        [Fact]
        public void CtrlP_InsertsThePickedFile_QuotedWhenItHasASpace()
        {
            string file = Path.Combine(folder, "a b.txt");
            box.Text = "type ";
            box.SelectionStart = 5;
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));  // Mono 的文件对话框从这里开始
            Ui.WhenShown(f => f.GetType().Name == "DialogForm", f => {
                FileDialog dialog = Ui.Get<FileDialog>(f, "owner");
                Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = file;
                Ui.Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
            });
            Key(Keys.Control | Keys.P);
            Assert.Equal("type \"" + file + "\"", box.Text);
        }

        [Fact]
        public void CtrlC_StopsTheRunningCommand_AndTheInterpreterGoesOn()
        {
            Run("sleep 30");
            Assert.True(Ui.WaitFor(() => output.Text.EndsWith("sleep 30\r\n")));
            // Gives sleep time to start before Ctrl+C.
            Ui.Pump(500);
            Key(Keys.Control | Keys.C);
            // The prompt coming back shows the interpreter survived the stop.
            Assert.True(Ui.WaitFor(() => output.Text.EndsWith(folder + ">"), 5000), output.Text);
            Run("echo still here");
            Assert.True(Ui.WaitFor(() => output.Text.Contains("still here\r\n")));
        }

        [Fact]
        public void Exit_StopsTheInterpreter_RestartStartsANewOne()
        {
            int firstId = Interpreter().Id;
            Func<bool> running = () => Ui.Get<bool>(Ui.Get<object>(form, "command"), "_Run");
            Run("exit");
            // The old process has ended, and either the form has noticed or the Process reports
            // the exit.
            Assert.True(Ui.WaitFor(() => Exited(firstId) && (!running() || Interpreter().HasExited)));
            Run("/restart");
            if (!running())  // 输出还没读到结束时,第一次/restart只停止旧的解释程序
                Run("/restart");
            Assert.NotEqual(firstId, Interpreter().Id);
            Run("echo again");
            Assert.True(Ui.WaitFor(() => output.Text.Contains("again\r\n")));
        }

        [Fact]
        public void Favourites_AddedOnesAreListed_ChoosingOneFillsTheBox()
        {
            Run("dir /w");
            box.Text = "dir /w";
            Ui.WhenShown<frmAddFavorites>(f => {
                Ui.Get<TextBox>(f, "Name_textBox").Text = "宽列表";
                Ui.Get<Button>(f, "Ok_button").PerformClick();
            });
            Ui.Get<ToolStripMenuItem>(form, "AddFavorToolStripMenuItem").PerformClick();

            ToolStripComboBox favourites = Ui.Get<ToolStripComboBox>(form, "cmdFavor_toolStripComboBox");
            Assert.Equal(new[] { "宽列表" }, favourites.Items.Cast<xmlData.CommandInfo>().Select(c => c.Title));
            box.Text = "";
            favourites.SelectedIndex = 0;
            Assert.Equal("dir /w", box.Text);
            xmlData.CommandInfo saved = new xmlData().cmdFavor_GetInfos().Single();
            Assert.Equal("宽列表", saved.Title);
            Assert.Equal("dir /w", saved.Command);
        }

        [Fact]
        public void About_ShowsTheHelp()
        {
            string help = null;
            Ui.WhenShown<frmTip>(f => {
                help = Ui.Get<TextBox>(f, "Help_textBox").Text;
                Ui.Get<Button>(f, "Close_button").PerformClick();
            });
            Ui.Get<ToolStripButton>(form, "About_toolStripButton").PerformClick();
            Assert.Contains("Ctrl+J", help);
            Assert.Contains("/restart", help);
        }

        [Fact]
        public void Exit_ClosesTheWindow_StopsTheInterpreter()
        {
            int id = Interpreter().Id;
            Ui.Get<ToolStripButton>(form, "Exit_toolStripButton").PerformClick();
            Assert.True(form.IsDisposed);
            // Closing releases the watcher that keeps file tips current.
            Assert.Null(Ui.Get<FileSystemWatcher>(Ui.Get<object>(form, "tip"), "fsw"));
            // 像 Windows 的 Process.Close 一样,输入管道在程序结束(这里是回收)时关闭,解释程序随之退出
            Assert.True(Ui.WaitFor(() => { GC.Collect(); GC.WaitForPendingFinalizers(); return Exited(id); }));
        }
    }
}

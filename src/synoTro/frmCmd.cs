/*
 * Runs a hidden cmd.exe: lines typed in the input combo box are written to its standard input, and
 * its output and error streams are read asynchronously and appended to the output box through
 * Invoke on the UI thread. While the user types, the key handlers build a suggestion list in
 * tip.DataLst from commands, subcommands, parameters, XData values or the files of the current
 * directory, and a virtual-mode grid shows it. Tab, Enter or a double-click writes the chosen name
 * over the input text that starts at tip.startIndex. A background thread loads the current
 * directory's files, a FileSystemWatcher keeps that list updated, and one lock guards the list for
 * both of them and for the UI. After a cd-like command, prompt lines in the output move the
 * directory and reload the files. Favorites from the shared XML data fill a toolbar combo that
 * copies a stored command into the input.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Threading;


namespace synoTro
{
    public partial class frmCmd : Form
    {
        #region 全局变量

        //装载当前选择语句重要信息的结构
        private struct InputTipStruc
        {
            /// <summary>
            /// Master switch for suggestions: AutoInputTip returns at once when it is false, and
            /// the toolbar toggle flips it together with its button glyph.
            /// </summary>
            public bool AutoTipYn;
            public string currentPath;
            /// <summary>
            /// Set by GetCurrentPathFromCmd before each command is sent, and read by GetMsg for
            /// every later chunk of output until the next command resets it.
            /// </summary>
            public bool GetCurrentPathYn;   //是否从命令行输出中获取当前路径
            
            /// <summary>
            /// Filled once from the XML data. Its indexes are the ones stored in cmdDict and used
            /// to reach child commands and parameters.
            /// </summary>
            public List<xmlData.cmdInfo> baseLst;//原始命令行列表
           
            /// <summary>
            /// Built in the same order as baseLst, so index i here and in baseLst is the same
            /// command. doSpacePress relies on this when it finds a name here and then reads
            /// baseLst[ind].
            /// </summary>
            public List<CmdTipInfoStruct> cmdlst; //界面命令列表

            /// <summary>
            /// What the grid currently shows. CellValueNeeded reads it by row index, so each
            /// replacement must be followed by SetDataGrid to reset RowCount.
            /// </summary>
            public List<CmdTipInfoStruct> DataLst; // 界面显示的数据列表

            /// <summary>
            /// Maps a command name to its first index in baseLst, and later duplicates are skipped.
            /// GetCmdIndex looks keys up in lower case, and the dictionary uses the default
            /// case-sensitive comparer.
            /// </summary>
            public Dictionary<string, int> cmdDict;//命令字典,顺序跟原始命令行列表的顺序一致


            /// <summary>
            /// Start of the span of input text that doOtherPressWork filters the grid's names
            /// against and that GetSelectValue replaces with the chosen name.
            /// </summary>
            public int startIndex;		//要插入的位置,为-1表示当前光标位置
            /// <summary>
            /// True only while the grid shows the full command list (cmdlst). AutoInputTip uses it
            /// to avoid reloading that list on a one-character input that already shows it.
            /// </summary>
            public bool IsBaseLstYn;    // List<CmdTipInfoStruct> 列表数据是命令行列表
            /// <summary>
            /// Set by KeyPress and consumed by KeyUp, which then resets it to '`'. Keys that raise
            /// no KeyPress therefore do not replay the last character as a space, '/' or ':'.
            /// </summary>
            public char KeyChar;// 当前按下的键
            /// <summary>
            /// Caret position copied at KeyUp. GetSelectValue compares it with startIndex to know
            /// how much typed text to replace.
            /// </summary>
            public int SelectionStart;  // 当前光标位置

            /// <summary>
            /// Decides whether the grid shows the date and size columns, and whether GetSelectValue
            /// quotes names that contain spaces.
            /// </summary>
            public bool ShowFileInfoYn;  // 显示文件的相关信息
            /// <summary>
            /// Shared by the loader thread, the watcher callbacks and the UI; every access to it
            /// here goes through fileInfoLstLock.
            /// </summary>
            public List<MyFileInfoClass> FileInfoLst;  // 当前目录下的所有文件信息列表

            /// <summary>
            /// Watches currentPath. GetMsg moves it when a prompt shows another existing directory.
            /// </summary>
            public System.IO.FileSystemWatcher fsw;  // 文件监视实例
            /// <summary>
            /// Set when the watcher adds or renames an entry. FillFileDatalst sorts once and clears
            /// it, so the list is sorted only when needed.
            /// </summary>
            public bool FileSortYn;  // 文件是否要求排序
        }

        /// <summary>
        /// A mutable struct held in a field. Its members are changed in place through this field,
        /// so copying it to a local would leave the changes on the copy.
        /// </summary>
        private InputTipStruc tip;

        /// <summary>
        /// Bound to the toolbar combo: each item's Title is shown, and its Command becomes the
        /// input text when the item is picked.
        /// </summary>
        private List<xmlData.CommandInfo> cmdFavorList;

        #endregion

        #region 命令栏

        // 状态栏输出类
        private class Command
        {
            /// <summary>
            /// Size of each asynchronous read. A read that returns fewer bytes than this is taken
            /// as the end of a batch of output.
            /// </summary>
            const int _ReadSize = 2048;
            /// <summary>
            /// The cmd.exe process. The form reads its Id in RunCtrlC.
            /// </summary>
            public Process MainCmd;
            /// <summary>
            /// Captured from standard output at start, and used to decode both the output bytes and
            /// the error bytes.
            /// </summary>
            private System.Text.Encoding _OutEncoding;
            private System.IO.Stream _OutStream;
            private System.IO.Stream _ErrorStream;
            private Action<string> _GetOutput;
            /// <summary>
            /// Exposed as an event over a private delegate so that the read callbacks can test it
            /// and call it directly.
            /// </summary>
            public event Action<string> Output {
                add { _GetOutput += value; }
                remove { _GetOutput -= value; }
            }

            // 错误输出事件
            private Action<string> _GetError;
            public event Action<string> Error {
                add { _GetError += value; }
                remove { _GetError -= value; }
            }

            // 程序退出事件
            private Action _Exited;
            public event Action Exited {
                add { _Exited += value; }
                remove { _Exited -= value; }
            }

            // 构造命令行
            public Command()
            {
                // Configures cmd.exe with all three standard streams redirected and no window,
                // allocates one read buffer per stream, then starts it through ReStart.
                MainCmd = new System.Diagnostics.Process();
                MainCmd.StartInfo.FileName = "cmd.exe"; // 指定执行的命令
                MainCmd.StartInfo.UseShellExecute = false; // 不使用操作系统的shell启动进程
                MainCmd.StartInfo.RedirectStandardInput = true; // CMD命令的输入
                MainCmd.StartInfo.RedirectStandardOutput = true; // CMD命令的输出
                MainCmd.StartInfo.RedirectStandardError = true; // CMD命令的错误输出
                MainCmd.StartInfo.CreateNoWindow = true; // 不创建CMD窗口
                MainCmd.Exited += this._CMD_Exited;
                _ReadBuffer = new byte[_ReadSize];
                _ErrorBuffer = new byte[_ReadSize];
                ReStart();
            }

            /// <summary>
            /// Clears _Run first, so pending read callbacks return without touching the streams,
            /// then closes the process.
            /// </summary>
            public void Stop()
            {
                _Run = false;
                MainCmd.Close();
            }

            /// <summary>
            /// Stops any earlier instance, starts cmd.exe, and captures its encoding and raw
            /// streams. Only then does it set _Run and start both read loops, because ReadResult
            /// and ErrorResult do nothing while _Run is false.
            /// </summary>
            public void ReStart()
            {
                Stop();
                MainCmd.Start();
                _OutEncoding = MainCmd.StandardOutput.CurrentEncoding;
                _OutStream = MainCmd.StandardOutput.BaseStream;
                _ErrorStream = MainCmd.StandardError.BaseStream;
                _Run = true;
                // AutoFlush makes each WriteLine in RunCMD reach cmd.exe at once instead of
                // waiting in the writer's buffer.
                MainCmd.StandardInput.AutoFlush = true;
                ReadResult();
                ErrorResult();
            }

            private void _CMD_Exited(object sender, EventArgs e)
            {
                _Exited();
            }

            // 向命令行发送运行命令
            public void RunCMD(string cmd)
            {
                // While stopped, input is dropped except the text /restart (trimmed, any case),
                // which starts a new cmd.exe.
                if (!_Run) {
                    if (cmd.Trim().Equals("/restart", StringComparison.CurrentCultureIgnoreCase))
                        ReStart();
                    return;
                }
                // If cmd.exe has ended, for example after the user ran exit, the loops are marked
                // stopped and the line is not written.
                if (MainCmd.HasExited == true) {
                    Stop();
                    return;
                }
                MainCmd.StandardInput.WriteLine(cmd);
            }

            /// <summary>
            /// Bytes of the current batch of output, collected across reads until a short read ends
            /// the batch.
            /// </summary>
            byte[] _TempBuffer;
            byte[] _ReadBuffer;
            private void ReadResult()
            {
                if (!_Run)
                    return;
                _OutStream.BeginRead(_ReadBuffer, 0, _ReadSize, ReadEnd, null);
            }

            /// <summary>
            /// Completion callback on a pool thread. It appends the bytes read to _TempBuffer and
            /// raises Output once a read returns fewer than _ReadSize bytes. Example: reads of 2048
            /// and then 300 bytes give one 2348-byte string, while a read of exactly 2048 bytes
            /// waits for the next read.
            /// </summary>
            void ReadEnd(IAsyncResult ar)
            {
                if (!_Run) return;
                int _Count = _OutStream.EndRead(ar);
                // Zero bytes means the stream has ended. The loop is not restarted, and if cmd.exe
                // has exited the command is marked stopped.
                if (_Count < 1) {
                    // 也可以根据进程退出来判断结束
                    if (MainCmd != null && MainCmd.HasExited == true)
                        Stop();
                    return;
                }
                if (_TempBuffer == null) {
                    _TempBuffer = new byte[_Count];
                    Buffer.BlockCopy(_ReadBuffer, 0, _TempBuffer, 0, _Count);
                }
                else {
                    byte[] old_data = _TempBuffer;
                    _TempBuffer = new byte[old_data.Length + _Count];
                    Buffer.BlockCopy(old_data, 0, _TempBuffer, 0, old_data.Length);
                    Buffer.BlockCopy(_ReadBuffer, 0, _TempBuffer, old_data.Length, _Count);
                }
                if (_Count < _ReadSize) {
                    string _String = _OutEncoding.GetString(_TempBuffer);
                    if (_GetOutput != null)
                        _GetOutput(_String);
                    _TempBuffer = null;
                }
                // Each callback issues exactly one new read, so only one read on this stream is
                // outstanding at a time.
                _OutStream.BeginRead(_ReadBuffer, 0, _ReadSize, ReadEnd, null);
            }

            byte[] _ETempBuffer;
            byte[] _ErrorBuffer;
            private void ErrorResult()
            {
                if (!_Run)
                    return;
                // 异步读取错误输出，以免卡死
                _ErrorStream.BeginRead(_ErrorBuffer, 0, _ReadSize, ErrorCallback, null);
            }

            /// <summary>
            /// Same batching as ReadEnd, but for standard error and raising Error instead. The next
            /// read is queued through ErrorResult, which checks _Run again.
            /// </summary>
            private void ErrorCallback(IAsyncResult ar)
            {
                if (!_Run) return;
                int _Count = _ErrorStream.EndRead(ar);
                if (_Count < 1) {
                    // 也可以根据进程退出来判断结束
                    if (MainCmd.HasExited == true)
                        Stop();
                    return;
                }
                if (_ETempBuffer == null) {
                    _ETempBuffer = new byte[_Count];
                    Buffer.BlockCopy(_ErrorBuffer, 0, _ETempBuffer, 0, _Count);
                }
                else {
                    byte[] old_data = _ETempBuffer;
                    _ETempBuffer = new byte[old_data.Length + _Count];
                    Buffer.BlockCopy(old_data, 0, _ETempBuffer, 0, old_data.Length);
                    Buffer.BlockCopy(_ErrorBuffer, 0, _ETempBuffer, old_data.Length, _Count);
                }
                if (_Count < _ReadSize) {
                    // Decoded with the encoding captured from standard output in ReStart.
                    string _String = _OutEncoding.GetString(_ETempBuffer);
                    _GetError(_String);
                    _ETempBuffer = null;
                }
                // 递归读
                ErrorResult();
            }

            // 根据是否循环检查输出、错误输出
            private bool _Run;

            /// <summary>
            /// When the object is collected, stops the read loops and closes and disposes the
            /// process.
            /// </summary>
            ~Command()
            {
                _Run = false;
                MainCmd.Close();
                MainCmd.Dispose();
            }
        }
        #endregion

        #region 命令函数
        /// <summary>
        /// Created in initCmd and cleared on closing. The form sends commands through it and reads
        /// the process Id from it.
        /// </summary>
        private Command command;
        public frmCmd()
        {
            InitializeComponent();
        }


        private void frmCmd_Load(object sender, EventArgs e)
        {
            init();
        }

        /// <summary>
        /// Loads the shared XML data first, because initTipData and FillFavorList read from
        /// dataClass.MainXml. After that come the file list and watcher, the suggestion lists, the
        /// cmd.exe process, the Tab hook and the favorites.
        /// </summary>
        private void init()
        {
            this.Icon = synoTro.Properties.Resources._205;

            dataClass.MainXml = new xmlData();
            dataClass.MainXml.Init();
            
            initFileInfo();
            
            initTipData();            //装载tip数据上下文

            initCmd();              //初始化命令行

            exCombox1.exPressTab += exCombox1_exPressTab;
            FillFavorList();

        }

        // 初始化文件信息
        private void initFileInfo()
        {
            // Starts from the process working directory and keeps a trailing backslash. GetMsg
            // builds the same form from prompt lines, so the two can be compared as strings.
            tip.currentPath = Environment.CurrentDirectory;
            tip.currentPath = (tip.currentPath.EndsWith("\\")) ? tip.currentPath : tip.currentPath + "\\";
            // Loading runs on a background thread, so the list may still be filling when the
            // watcher starts.
            FillFiles();  //装载当前目录的文件信息
            tip.fsw = new FileSystemWatcher();
            tip.fsw.Path = tip.currentPath;
            // Only name, size and write-time changes raise events. Created, Changed and Deleted
            // share fsw_Changed, and renames go to fsw_Renamed.
            tip.fsw.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Size | NotifyFilters.LastWrite;
            tip.fsw.Changed += new FileSystemEventHandler(fsw_Changed);
            tip.fsw.Created += new FileSystemEventHandler(fsw_Changed);
            tip.fsw.Deleted += new FileSystemEventHandler(fsw_Changed);
            tip.fsw.Renamed += new RenamedEventHandler(fsw_Renamed);
            tip.fsw.EnableRaisingEvents = true;
        }

        // 初始化tip数据
        private void initTipData()
        {
            tip.AutoTipYn = true;

            // Each base command gets a suggestion entry at the same index, and its xData carries
            // the value list that GetXData parses.
            tip.baseLst = dataClass.MainXml.cmd_GetInfos();
            tip.cmdlst = new List<CmdTipInfoStruct>();
            tip.cmdDict = new Dictionary<string, int>(tip.baseLst.Count);

            for (int i = 0; i < tip.baseLst.Count; i++) {
                xmlData.cmdInfo t = tip.baseLst[i];
                tip.cmdlst.Add(new CmdTipInfoStruct(t.cmdName, t.cmdTitle, t.xData, "", 0));
                // Keeps the first index for a repeated name, so a duplicate name never throws.
                if (!tip.cmdDict.ContainsKey(t.cmdName))
                    tip.cmdDict.Add(t.cmdName, i);
            }
        }

        // 初始化命令行
        private void initCmd()
        {
            // Subscribes the form to the process's output, error and exit. These callbacks run on
            // pool threads and marshal to the UI.
            command = new Command();
            command.Output += Command_Output;
            command.Error += Command_Error;
            command.Exited += Command_Exited;
        }

        // 装载收藏夹列表
        private void FillFavorList()
        {
            // Detaches the selection handler while rebinding. Setting the data source and
            // resetting SelectedIndex to -1 raise SelectedIndexChanged, which would otherwise copy
            // a favorite into the input.
            cmdFavorList = dataClass.MainXml.cmdFavor_GetInfos();
            cmdFavor_toolStripComboBox.SelectedIndexChanged -= cmdFavor_toolStripComboBox_SelectedIndexChanged;
            cmdFavor_toolStripComboBox.ComboBox.DataSource = cmdFavorList;
            cmdFavor_toolStripComboBox.ComboBox.DisplayMember = "Title";
            cmdFavor_toolStripComboBox.ComboBox.ValueMember = "Command";
            cmdFavor_toolStripComboBox.SelectedIndex = -1;
            cmdFavor_toolStripComboBox.SelectedIndexChanged += cmdFavor_toolStripComboBox_SelectedIndexChanged;
        }


        // 退出命令行程序

        void Command_Exited()
        {
            // Exit is reported off the UI thread, so Close is run through Invoke.
            Action act = delegate() {
                Close();
            };
            Invoke(act);
        }

        ///Error回调函数
        ///Error输出的方法
        string outMsg;
        /// <summary>
        /// outMsg hands the text to GetMsg. It is written and read only inside the Invoke delegate,
        /// so both steps run on the UI thread one at a time.
        /// </summary>
        void Command_Error(string msg)
        {
            Action act = delegate() { outMsg = msg; GetMsg(); };
            output_textBox.Invoke(act);
            
        }
        ///Output回调函数
        ///Output输出的方法
        void Command_Output(string msg)
        {
            Action act = delegate() { outMsg = msg; GetMsg(); };
            // Invoke can throw once the form is closing or disposed. The exception is shown in a
            // dialog rather than escaping on the reader thread.
            try {
                output_textBox.Invoke(act);
            }
            catch (Exception exp) {
                dataClass.ShowErrDialog(exp);
            }
        }
        ///输出的方法
        private void GetMsg()
        {
            output_textBox.AppendText(outMsg);
            // Only after a directory-changing command does it scan each output line for a prompt:
            // a line longer than 2 characters ending in '>' whose text before the '>' is an
            // existing directory. Example: 'C:\work>' gives 'C:\work\'; the watcher moves there if
            // that differs, and the file list is reloaded.
            if (tip.GetCurrentPathYn) {
                string[] lst = outMsg.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in lst) {
                    if (s.EndsWith(">") && s.Length > 2) {
                        string path = s.Substring(0, s.Length - 1) + "\\";
                        if (Directory.Exists(path)) {
                            if (tip.currentPath != path)
                                tip.fsw.Path = path;
                            tip.currentPath = path;
                            FillFiles();
                        }
                    }
                }
            }
        }
        // 运行命令
        private void runCmd()
        {
            // 'cls' (exact text, any case) only clears the output box and is not sent to cmd.exe.
            // Every entry, cls included, is added to the history, and then the input is cleared.
            bool runYn = true;
            string txt = exCombox1.Text;

            if (txt.ToLower() == "cls") {
                output_textBox.Text = "";
                runYn = false;
            }
            if (runYn) {
                // Must run before RunCMD so that the flag is in place when the resulting prompt
                // comes back through GetMsg.
                GetCurrentPathFromCmd(txt);
                command.RunCMD(txt);
            }
            exCombox1.Items.Add(txt);
            exCombox1.SelectedIndex = exCombox1.Items.Count - 1;
            exCombox1.Text = "";

        }

        // 停止命令
        private void RunCtrlC()
        {
            // Attaches to the cmd.exe console, turns Ctrl+C handling off for this process with a
            // null handler, sends a Ctrl+C event to process group 0 of that console, waits 10 ms,
            // then turns handling back on.
            Win32.AttachConsole(command.MainCmd.Id);
            Win32.SetConsoleCtrlHandler(IntPtr.Zero, true);
            Win32.GenerateConsoleCtrlEvent(0, 0);
            Thread.Sleep(10);
            Win32.SetConsoleCtrlHandler(IntPtr.Zero, false);
        }

        // 从命令行解析当前文件路径
        private void GetCurrentPathFromCmd(string cmdTxt)
        {
            // Sets GetCurrentPathYn for directory-changing input: a bare drive such as 'd:', or
            // 'cd' or 'chdir' followed by nothing, a space, a backslash, '/' or '.'. Examples:
            // 'cd..' and 'chdir \tmp' set it; 'cdx' and 'copy' clear it.
            cmdTxt = cmdTxt.Trim();
            if (cmdTxt.Length < 2)
                return;
            bool isCmd = false;
            if (cmdTxt.Length == 2 && cmdTxt.EndsWith(":")) {
                char ch = char.ToLower(cmdTxt[0]);
                if (ch >= 'a' && ch <= 'z') {
                    isCmd = true;
                }
            }
            if (!isCmd) {
                string cmdLeft2 = cmdTxt.Substring(0, 2).ToLower();
                string cmdLeft5 = "";
                if (cmdTxt.Length >= 5)
                    cmdLeft5 = cmdTxt.Substring(0, 5).ToLower();
                if (cmdLeft2 == "cd") {
                    isCmd = IsCdCmdYn(cmdTxt, 2);
                }
                // The first two letters of 'chdir' are 'ch', which never match 'cd', so chdir is
                // decided only here, by the character after its five letters.
                if (cmdLeft5 == "chdir") {
                    isCmd = IsCdCmdYn(cmdTxt, 5);
                }
            }
            tip.GetCurrentPathYn = isCmd;
        }

        // 判断是否cd命令
        private bool IsCdCmdYn(string cmdTxt, int len)
        {
            // len is the length of the keyword. Text of exactly that length, such as 'cd', counts
            // as a directory change.
            bool isCmd = false;

            if (cmdTxt.Length > len) {
                string t = cmdTxt.Substring(len, 1);
                if (t == " " || t == "\\" || t == "/" || t == ".") {
                    isCmd = true;
                }
            }
            else {
                isCmd = true;
            }
            return isCmd;
        }


        #endregion

        #region 文件的处理

        /// <summary>
        /// Path of the last created file. The Changed event that follows a Created for the same
        /// path is skipped once.
        /// </summary>
        string addFileName = "";
        /// <summary>
        /// Matches a leading word, 1 to 20 spaces, and a second word followed by a space, as in
        /// 'netsh interface '. Callers take the second word as the subcommand.
        /// </summary>
        string pattern_Param = @"^\w{1,50} {1,20}\w{1,50} ";

        /// <summary>
        /// Background loader of tip.FileInfoLst. FillFiles replaces it on each directory change.
        /// </summary>
        Thread fillFilesThread;
        readonly object fileInfoLstLock = new object();  // 装载线程、文件监视和界面共用tip.FileInfoLst

        // 挂起线程，获取当前目录文件
        private void FillFiles()
        {
            // An older load that is still running is told to stop and given 20 ms, and then a
            // fresh list and a new loader thread replace it.
            if (fillFilesThread != null && fillFilesThread.IsAlive) {
                Console.WriteLine("StopFillFile");
                StopFillFilesYn = true;
                Thread.Sleep(20);
            }
            tip.FileInfoLst = new List<MyFileInfoClass>();
            StopFillFilesYn = false;
            fillFilesThread = new Thread(GetCurrentPathFiles);
            fillFilesThread.Name = "FillFiles";
            // A background thread, so a load in progress does not keep the process alive after the
            // form closes.
            fillFilesThread.IsBackground = true;
            fillFilesThread.Start();


        }

        private bool StopFillFilesYn;  // 停止FillFiles

        // 装载当前目录的文件信息
        private void GetCurrentPathFiles()
        {
            // Checks the stop flag before each item and takes the lock per item, so the UI and the
            // watcher can read the partial list while loading continues.
            IEnumerable<MyFileInfoClass> ls = Win32.GetFileInDir_Simple(tip.currentPath);
            foreach (MyFileInfoClass info in ls) {
                if (StopFillFilesYn)
                    break;
                lock (fileInfoLstLock)
                    tip.FileInfoLst.Add(info);
            }
        }


        #region 文件监视事件

        // 发生变化时发生

        private void fsw_Changed(object sender, FileSystemEventArgs e)
        {
            // Runs on a watcher thread. The lock keeps these list edits from overlapping the
            // loader and FillFileDatalst.
            lock (fileInfoLstLock) {
                if (e.ChangeType == WatcherChangeTypes.Created) {
                    // Remembers the created path so that the Changed that follows the creation is
                    // skipped. The new entry also marks the list for sorting.
                    addFileName = e.FullPath;
                    MyFileInfoClass info = new MyFileInfoClass();
                    info.FileName = e.Name;
                    Win32.GetFileInfoEx(ref info, addFileName, true);
                    tip.FileInfoLst.Add(info);
                    tip.FileSortYn = true;
                }
                else if (e.ChangeType == WatcherChangeTypes.Deleted) {
                    // Removes only the first entry with the deleted name; names are compared
                    // exactly.
                    for (int i = 0; i < tip.FileInfoLst.Count; i++) {
                        MyFileInfoClass t = tip.FileInfoLst[i];
                        if (t.FileName == e.Name) {
                            tip.FileInfoLst.RemoveAt(i);
                            break;
                        }
                    }
                }
                else if (e.ChangeType == WatcherChangeTypes.Changed) {
                    if (e.FullPath != addFileName) {   // 有的时候会有两个Changed
                        for (int i = 0; i < tip.FileInfoLst.Count; i++) {
                            MyFileInfoClass t = tip.FileInfoLst[i];
                            if (t.FileName == e.Name) {
                                Win32.GetFileInfoEx(ref t, e.FullPath, true);
                                break;
                            }
                        }
                    }
                    // Any Changed event clears the remembered path, so only the first Changed
                    // after a Created is skipped.
                    addFileName = "";
                }
            }
            Console.WriteLine("change:{0}", e.ChangeType);
        }

        // 重新命名的时候发生
        private void fsw_Renamed(object sender, RenamedEventArgs e)
        {
            // Renames every entry that had the old name and flags the list for sorting, since the
            // new name can change its position.
            lock (fileInfoLstLock) {
                for (int i = 0; i < tip.FileInfoLst.Count; i++) {
                    MyFileInfoClass t = tip.FileInfoLst[i];
                    if (t.FileName == e.OldName) {
                        t.FileName = e.Name;
                        tip.FileSortYn = true;
                    }
                }
            }
            Console.WriteLine("rename:{0}", e.ChangeType);
        }




        #endregion

        #endregion

        #region 控件处理


        #region datagrid控件操作方法
        /// <summary>
        /// 装载文件datalst
        /// </summary>
        /// <param name="isDirYn">只装载目录</param>
        /// <param name="isFileYn">只装载文件</param>
        private void FillFileDatalst(bool isDirYn, bool isFileYn)
        {
            // Clears the grid rows first, so no CellValueNeeded call reads the old list while
            // DataLst is rebuilt.
            exGrid_Tip.RowCount = 0;
            tip.DataLst = new List<CmdTipInfoStruct>();


            lock (fileInfoLstLock) {
                // Sorts lazily, only when the watcher has added or renamed entries since the last
                // display.
                if (tip.FileSortYn) {
                    tip.FileInfoLst.Sort(MySortClass.CompareFileInfo);
                    tip.FileSortYn = false;
                }

                // isDirYn keeps directories only, isFileYn keeps files only, and both false keep
                // everything. Directories get a fixed title in the Help column instead of a blank.
                foreach (MyFileInfoClass info in tip.FileInfoLst) {
                    bool addYn = true;
                    if (isDirYn && !info.DirYn) {
                        addYn = false;
                    }
                    if (isFileYn && info.DirYn) {
                        addYn = false;
                    }

                    if (addYn) {
                        CmdTipInfoStruct t = new CmdTipInfoStruct(info.FileName, "", "", info.FileWriteTime.ToString(), 0);
                        t.FileSize = dataClass.GetFileSize_Long(info.FileSize);
                        if (info.DirYn)
                            t.Title = "目录";
                        tip.DataLst.Add(t);
                    }
                }
            }
            tip.ShowFileInfoYn = true;
            SetDataGrid(false);
            // The chosen file name is inserted at the caret position at the moment the list opens.
            tip.startIndex = exCombox1.SelectionStart;
        }

        /// <summary>
        /// 装载列表
        /// </summary>
        /// <param name="isBaseLstYn">是否装载main命令</param>
        private void SetDataGrid(bool isBaseLstYn)
        {
            // In virtual mode, setting RowCount is what makes the grid ask CellValueNeeded for the
            // rows of DataLst. An empty list hides the grid instead.
            tip.IsBaseLstYn = isBaseLstYn;
            exGrid_Tip.RowCount = tip.DataLst.Count;
            if (tip.DataLst.Count > 0) {
                Col_ModiDate.Visible = tip.ShowFileInfoYn;
                Col_FileSize.Visible = tip.ShowFileInfoYn;

                // Scrolls to the top and clears the current cell, so Enter still runs the command
                // until the user moves into the list.
                exGrid_Tip.FirstDisplayedCell = exGrid_Tip[0, 0];
                exGrid_Tip.CurrentCell = null;
                exGrid_Tip.Visible = true;
            }
            else {
                exGrid_Tip.Visible = false;
            }
        }

        // 得到命令行分割符号的位置
        private int GetCmdIndex(string value)
        {
            // Takes the text up to the first space or '/', whichever comes first, and looks it up
            // in cmdDict, returning -1 when it is missing. Examples: 'dir /s' gives t=3 and t1=4,
            // so 'dir'; 'xcopy' has neither, so the whole text; '/s' gives m=0, so the whole text
            // too.
            value = value.ToLower();
            int ind = -1;
            int t = value.IndexOf(' ');
            int t1 = value.IndexOf('/');
            if (t < 0) {
                t = t1;
            }
            if (t1 < 0) {
                t1 = t;
            }
            int m = t < t1 ? t : t1;
            string cmd = value;
            if (m > 0) {
                cmd = value.Substring(0, m).ToLower();
            }
            int i = -1;
            if (tip.cmdDict.TryGetValue(cmd, out i)) {
                ind = i;
            }

            return ind;

        }

        // 得到选择的项目
        private void GetSelectValue()
        {
            // startLen is how much has been typed since the list opened; a negative value, with
            // the caret before startIndex, does nothing. Example: startIndex 4 and caret 6 select
            // those 2 characters and replace them with the chosen name, while 0 inserts at the
            // caret.
            int startLen = (tip.SelectionStart - tip.startIndex);

            if (startLen >= 0) {
                exGrid_Tip.Visible = false;
                if (exGrid_Tip.CurrentCell != null) {
                    CmdTipInfoStruct t = tip.DataLst[exGrid_Tip.CurrentCell.RowIndex];
                    string name = t.Name;
                    // Only file names are quoted when they contain a space, as cmd.exe needs for
                    // such paths.
                    if (tip.ShowFileInfoYn) {
                        if (name.Contains(" ")) {
                            name = "\"" + name + "\"";
                        }
                    }
                    if (startLen > 0) {
                        exCombox1.SelectionStart = tip.startIndex;
                        exCombox1.SelectionLength = startLen;
                    }
                    else {
                        exCombox1.SelectionStart = tip.SelectionStart;
                    }
                    exCombox1.SelectedText = name;

                    // A chosen item that has its own XData opens its value list right after the
                    // inserted name.
                    GetXparams(t);
                }
            }
        }

        /// <summary>
        /// 从XData中装载提示列表
        /// </summary>
        /// <param name="nt"></param>
        /// <returns>装载返回true,不变返回false</returns>
        private bool GetXData(CmdTipInfoStruct nt)
        {
            // XData holds one entry per line, each split into name and title at the first
            // backslash past position 0, and the lines are sorted before parsing. Example: a line
            // 'on', backslash, 'enable' gives name 'on' and title 'enable'. A line without a
            // backslash is all name. Empty XData returns false and leaves DataLst unchanged.
            if (!string.IsNullOrEmpty(nt.XData)) {
                string[] lst = nt.XData.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                Array.Sort(lst);
                tip.DataLst = new List<CmdTipInfoStruct>();
                foreach (string s0 in lst) {
                    string s = s0.Replace("\r", "");
                    int ind = s.IndexOf("\\");
                    string name;
                    string title;
                    if (ind > 0) {
                        name = s.Substring(0, ind);
                        title = s.Substring(ind + 1, s.Length - ind - 1);
                    }
                    else {
                        name = s;
                        title = "";
                    }
                    tip.DataLst.Add(new CmdTipInfoStruct(name, title, "", "", 0));
                }

                return tip.DataLst.Count > 0;
            }
            return false;
        }

        /// <summary>
        /// 从XData中装载提示列表
        /// </summary>
        /// <param name="nt"></param>
        private void GetXparams(CmdTipInfoStruct nt)
        {
            if (GetXData(nt)) {
                // startIndex is set one before the caret, so the character just before it is part
                // of the span that the grid filters and that a choice replaces.
                tip.startIndex = exCombox1.SelectionStart - 1;
                SetDataGrid(false);
            }
        }

        #endregion

        #region 自动提示操作


        // 发生键输入的时候，显示不同的提示方式
        private void AutoInputTip(char keyChar)
        {
            // Called on KeyUp with the character from KeyPress. A single-character input shows the
            // full command list from position 0, reloading it only if another list was showing or
            // the grid was hidden. Space, '/' and ':' try their own lists. doOtherPressWork then
            // always runs to filter or hide whatever is shown.
            if (!tip.AutoTipYn)
                return;
            bool doYn = false;  // 是否已经执行的标志

            if (exCombox1.Text.Length == 1) {
                if (!tip.IsBaseLstYn || !exGrid_Tip.Visible) {
                    tip.ShowFileInfoYn = false;
                    tip.DataLst = tip.cmdlst;
                    SetDataGrid(true);
                    doYn = true;
                }
                tip.startIndex = 0;
            }
            else if (keyChar == ' ') {       //输入空格键
                tip.ShowFileInfoYn = false;
                doSpacePress(ref doYn);
            }
            else if (keyChar == '/') {   //输入'/'键
                tip.ShowFileInfoYn = false;
                doDividePress(ref doYn);
            }
            else if (keyChar == ':') {   //输入':'键
                tip.ShowFileInfoYn = false;
                doColonPress(ref doYn);
            }

            // 其他情况
            doOtherPressWork(ref doYn);

        }




        // 空格键处理
        private void doSpacePress(ref bool doYn)
        {
            // spaceInd is the index of the space just typed. The method acts only when that index
            // is past position 0 and no list is shown. Whole-input checks come first: 'cd ' and
            // 'rd ' list directories; 'move ', 'ren ', 'copy ' and 'start ' list everything; 'del
            // ', 'find ' and 'type ' list files.
            string txt = exCombox1.Text.ToLower();
            int spaceInd = exCombox1.SelectionStart - 1;
            if (spaceInd > 0 && !exGrid_Tip.Visible) {

                //liIsDir
                if (txt == "cd " || txt == "rd ") {
                    FillFileDatalst(true, false);
                    doYn = true;
                    return;
                }
                //IsFile
                string[] lst = new string[] { "move ", "ren ", "copy ", "start " };
                if (lst.Contains(txt)) {
                    FillFileDatalst(false, false);
                    doYn = true;
                    return;
                }
                if (txt == "del " || txt == "find " || txt == "type ") {
                    FillFileDatalst(false, true);
                    doYn = true;
                    return;
                }

                //判断是否命令字

                string txt1 = txt.Substring(0, spaceInd);

                // The word before the space, so 'netsh ' gives 'netsh'. It is matched against
                // cmdlst names, whose index also addresses baseLst, and that command's children
                // are listed starting after the space.
                txt1 = txt1.TrimEnd(new char[] { ' ' });
                int ind = -1;
                for (int i = 0; i < tip.cmdlst.Count; i++) {
                    CmdTipInfoStruct t = tip.cmdlst[i];
                    if (t.Name.ToLower() == txt1) {
                        ind = i;
                        break;
                    }
                }

                if (ind > -1 && tip.baseLst[ind].childCmdLst.Count > 0) {
                    tip.DataLst = new List<CmdTipInfoStruct>();
                    foreach (xmlData.cmdInfo info in tip.baseLst[ind].childCmdLst) {
                        tip.DataLst.Add(new CmdTipInfoStruct(info.cmdName, info.cmdTitle, "", "", 0));
                    }
                    SetDataGrid(false);
                    tip.startIndex = exCombox1.SelectionStart;
                    doYn = true;
                }

                //判断参数名字
                if (!doYn) {
                    // Otherwise, for input of the form 'command subcommand ', finds the subcommand
                    // among the command's children and lists its XData values. The loop stops at
                    // the first name match, even when that entry has no values.
                    string pattern = @"^\w{1,50} {1,20}\w{1,50}";
                    txt1 = txt.Substring(0, spaceInd);
                    List<string> lst1 = FuncRegClass.GetScriptTxts(txt1, pattern);
                    if (lst1.Count > 0) {
                        ind = GetCmdIndex(txt1);
                        if (ind >= 0 && tip.baseLst[ind].childCmdLst.Count > 0) {
                            //获得子命令
                            string s0 = lst1[0];
                            int n = s0.IndexOf(' ');
                            string n0 = s0.Substring(n, s0.Length - n).Trim();
                            foreach (xmlData.cmdInfo info in tip.baseLst[ind].childCmdLst) {
                                if (info.cmdName.ToLower() == n0) {
                                    CmdTipInfoStruct st = new CmdTipInfoStruct(info.cmdName,
                                        info.cmdTitle, info.xData, "", 0);
                                    if (!GetXData(st))
                                        break;
                                    tip.startIndex = exCombox1.SelectionStart;
                                    SetDataGrid(false);
                                    doYn = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        // 除以号处理
        private void doDividePress(ref bool doYn)
        {
            // A '/' typed while a list is shown hides it. Otherwise the command comes from
            // GetCmdIndex: if the text so far has the form 'command subcommand ' and that
            // subcommand has parameters, they are listed; if not, the command's own parameters are
            // listed.
            int spaceInd = exCombox1.SelectionStart - 1;
            if (spaceInd > 0) {
                if (!exGrid_Tip.Visible) {
                    string txt1 = exCombox1.Text.Substring(0, spaceInd).ToLower();
                    int ind = GetCmdIndex(exCombox1.Text);
                    List<string> lst1 = FuncRegClass.GetScriptTxts(txt1, pattern_Param);
                    if (ind >= 0) {
                        bool yn = false;
                        tip.DataLst = new List<CmdTipInfoStruct>();

                        if (lst1.Count > 0 && tip.baseLst[ind].childCmdLst.Count > 0) {
                            //获得子命令
                            string s0 = lst1[0];
                            int n = s0.IndexOf(' ');
                            string n0 = s0.Substring(n, s0.Length - n).Trim();

                            foreach (xmlData.cmdInfo info in tip.baseLst[ind].childCmdLst) {
                                if (info.cmdName == n0) {
                                    if (info.paramLst.Count <= 0)
                                        break;
                                    foreach (xmlData.cmdBaseInfo info1 in info.paramLst) {
                                        tip.DataLst.Add(new CmdTipInfoStruct(info1.cmdName, info1.cmdTitle, info1.xData, "", 0));
                                    }
                                    yn = true;
                                    break;
                                }
                            }

                        }
                        if (tip.baseLst[ind].paramLst.Count > 0 && !yn) {
                            foreach (xmlData.cmdBaseInfo info in tip.baseLst[ind].paramLst) {
                                tip.DataLst.Add(new CmdTipInfoStruct(info.cmdName,
                                info.cmdTitle, info.xData, "", 0));
                            }
                            yn = true;
                        }
                        if (yn) {
                            SetDataGrid(false);
                            // startIndex includes the '/' just typed, so filtering and replacement
                            // cover the slash as well.
                            tip.startIndex = exCombox1.SelectionStart - 1;
                            doYn = true;
                        }
                    }

                }
                else {
                    exGrid_Tip.Visible = false;
                }
            }
        }

        // 冒号处理
        private void doColonPress(ref bool doYn)
        {
            // Needs at least 3 characters before the caret. txt1 is the text from the last '/' up
            // to the caret. Example: 'dir /a:' with the caret at 7 gives tInd 4 and txt1 '/a:', so
            // a parameter whose lowercased name equals '/a:' has its XData values listed through
            // GetXparams. Subcommand parameters are tried before the command's own.
            int startInd = exCombox1.SelectionStart;
            if (startInd < 3)
                return;
            string txt = exCombox1.Text.Substring(0, startInd).ToLower();
            int tInd = txt.LastIndexOf('/', startInd - 1);
            if (tInd == -1 || tInd == startInd)
                return;

            string txt1 = txt.Substring(tInd, startInd - tInd);

            int ind = GetCmdIndex(exCombox1.Text);
            List<string> lst1 = FuncRegClass.GetScriptTxts(txt, pattern_Param);

            if (ind >= 0) {
                bool yn = false;
                //获得子命令
                if (lst1.Count > 0 && tip.baseLst[ind].childCmdLst.Count > 0) {
                    string s0 = lst1[0];
                    int n = s0.IndexOf(' ');
                    string n0 = s0.Substring(n, s0.Length - n).Trim();
                    foreach (xmlData.cmdInfo info in tip.baseLst[ind].childCmdLst) {
                        if (info.cmdName.ToLower() == n0 && info.paramLst.Count > 0) {
                            foreach (xmlData.cmdBaseInfo info1 in info.paramLst) {
                                if (info1.cmdName.ToLower() == txt1) {

                                    CmdTipInfoStruct st = new CmdTipInfoStruct(info1.cmdName,
                                            info1.cmdTitle, info1.xData, "", 0);
                                    GetXparams(st);
                                    yn = true;
                                    break;
                                }
                            }
                            if (yn)
                                break;
                        }
                    }

                }
                if (tip.baseLst[ind].paramLst.Count > 0 && !yn) {

                    foreach (xmlData.cmdBaseInfo info in tip.baseLst[ind].paramLst) {
                        if (info.cmdName.ToLower() == txt1) {

                            CmdTipInfoStruct st = new CmdTipInfoStruct(info.cmdName,
                                    info.cmdTitle, info.xData, "", 0);
                            GetXparams(st);
                            break;
                        }
                    }
                }
            }
        }

        // 其他键处理
        private void doOtherPressWork(ref bool doYn)
        {
            // While a list is shown, takes the text from startIndex to the caret and moves the
            // current cell to the first name that starts with it. Example: startIndex 4, caret 6
            // and typed 'ne' select the first name beginning with 'ne'. A name equal to the typed
            // text keeps the list only if the next name shares the prefix.
            if (exGrid_Tip.Visible) {
                int endInd = exCombox1.SelectionStart - tip.startIndex;
                if (endInd > 0) {
                    string lsStr = exCombox1.Text.Substring(tip.startIndex, endInd).ToLower();
                    bool yn = false;
                    for (int i = 0; i < tip.DataLst.Count; i++) {
                        string t;
                        CmdTipInfoStruct info = tip.DataLst[i];
                        t = info.Name.ToLower();
                        if (t.Length >= endInd) {
                            if (t.Substring(0, endInd) == lsStr) {
                                if (t != lsStr) {
                                    exGrid_Tip.CurrentCell = exGrid_Tip[0, i];
                                    yn = true;
                                    break;
                                }
                                else {
                                    if (i < tip.DataLst.Count - 1) {
                                        t = tip.DataLst[i + 1].Name.ToLower();
                                        if (t.Length >= endInd && t.Substring(0, endInd) == lsStr) {
                                            yn = true;
                                            break;
                                        }
                                        else {
                                            break;
                                        }
                                    }
                                    else {
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // If nothing matches after two or more typed characters, the grid is hidden.
                    if (!yn && endInd > 1) {
                        exGrid_Tip.Visible = false;
                        return;
                    }
                }
                else {
                    // An empty span keeps the grid visible only when this keystroke has just
                    // loaded it.
                    exGrid_Tip.Visible = doYn;
                }
            }
        }



        #endregion

        #endregion

        #region 控件事件
        /// <summary>
        /// exPressTab from the input box inserts the current suggestion, the same as Enter does
        /// when a row is selected.
        /// </summary>
        private void exCombox1_exPressTab()
        {
            //获得选择的结果
            if (exGrid_Tip.CurrentCell != null && exGrid_Tip.Visible) {
                GetSelectValue();
            }
        }

        private void exCombox1_KeyUp(object sender, KeyEventArgs e)
        {
            // Navigation keys, Escape and Control combinations are handled in KeyDown and must not
            // retrigger suggestions here.
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up
                                     || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior
                                     || e.KeyCode == Keys.Escape)
                return;
            if (e.Control || e.KeyCode == Keys.ControlKey)
                return;
            tip.SelectionStart = exCombox1.SelectionStart;
            AutoInputTip(tip.KeyChar);
            tip.KeyChar = '`';

        }

        private void exCombox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            tip.KeyChar = e.KeyChar;
        }

        // 根据不同的按键进行相应的处理
        private void exCombox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter后处理
            if (e.KeyCode == Keys.Return) {
                // Enter inserts the highlighted suggestion if there is one and otherwise runs the
                // line. SuppressKeyPress keeps the combo box from handling the key as well.
                if (exGrid_Tip.Visible && exGrid_Tip.CurrentCell != null) {
                    GetSelectValue();
                }
                else {
                    runCmd();
                }
                e.SuppressKeyPress = true;
            }
            // Down with no current row selects row 0; at the last row it stays put.
            if (e.KeyCode == Keys.Down && exGrid_Tip.Visible) {
                if (exGrid_Tip.CurrentCell == null) {
                    exGrid_Tip.CurrentCell = exGrid_Tip[0, 0];
                }
                else {
                    if (exGrid_Tip.CurrentCell.RowIndex < exGrid_Tip.RowCount - 1) {
                        exGrid_Tip.CurrentCell = exGrid_Tip[0, exGrid_Tip.CurrentCell.RowIndex + 1];
                    }
                }
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Next && exGrid_Tip.Visible) {
                int t = 0;
                if (exGrid_Tip.CurrentCell != null) {
                    t = exGrid_Tip.CurrentCell.RowIndex;
                }
                // PageDown moves by the number of fully shown rows and stops at the last row.
                // Example: row 5, 10 rows shown and 12 rows in all give 15, which is clamped to
                // 11.
                t += exGrid_Tip.DisplayedRowCount(false);

                if (t >= exGrid_Tip.RowCount)
                    t = exGrid_Tip.RowCount - 1;
                exGrid_Tip.CurrentCell = exGrid_Tip[0, t];
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Prior && exGrid_Tip.Visible) {
                int t = 0;
                if (exGrid_Tip.CurrentCell != null) {
                    t = exGrid_Tip.CurrentCell.RowIndex;
                }
                // PageUp moves back by the same count and clamps at row 0.
                t -= exGrid_Tip.DisplayedRowCount(false);
                t = t < 0 ? 0 : t;
                exGrid_Tip.CurrentCell = exGrid_Tip[0, t];
                e.SuppressKeyPress = true;
            }
            else if (e.KeyCode == Keys.Up && exGrid_Tip.Visible) {
                if (exGrid_Tip.CurrentCell != null && exGrid_Tip.CurrentCell.RowIndex > 0) {
                    exGrid_Tip.CurrentCell = exGrid_Tip[0, exGrid_Tip.CurrentCell.RowIndex - 1];
                }
                e.SuppressKeyPress = true;
            }
            else if (e.Control) {
                if (e.KeyCode == Keys.J)  // 显示文件列表
                {
                    FillFileDatalst(false, false);
                }
                if (e.KeyCode == Keys.P)  // 插入文件路径
                {
                    OpenFile();
                }
                // Ctrl+C interrupts cmd.exe only when no text is selected, so copying a selection
                // still works.
                if (e.KeyCode == Keys.C && exCombox1.SelectedText.Length == 0) {
                    RunCtrlC();
                }
            }
            else {
                // Escape first hides an open list; a second Escape clears the input.
                if (e.KeyCode == Keys.Escape) {
                    if (exGrid_Tip.Visible)
                        exGrid_Tip.Visible = false;
                    else
                        exCombox1.Text = "";
                    e.SuppressKeyPress = true;
                }
            }
        }

        // 打开文件
        private void OpenFile()
        {
            // Saves the selection before the dialog and restores it afterwards, so the path
            // replaces exactly what was selected. Paths with spaces are quoted.
            int pos = exCombox1.SelectionStart;
            int len = exCombox1.SelectionLength;

            OpenFileDialog ow = new OpenFileDialog();
            if (ow.ShowDialog() == DialogResult.OK) {
                exCombox1.SelectionStart = pos;
                exCombox1.SelectionLength = len;

                string file_name = ow.FileName;
                if (file_name.Contains(" ")) {
                    file_name = "\"" + file_name + "\"";
                }
                exCombox1.SelectedText = file_name;
            }
            ow.Dispose();
        }

        // 关闭断开处返资源
        private void frmCmd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the read loops before dropping the references, so pending callbacks return
            // without reaching the form's data. Disposing the watcher ends its events.
            command.Stop();
            command = null;
            tip.DataLst = null;
            tip.baseLst = null;
            tip.FileInfoLst = null;
           
            tip.fsw.Dispose();
            tip.fsw = null;
            
        }

        // 编辑命令
        private void toolStripButton_EditCmd_Click(object sender, EventArgs e)
        {
            frmCmdEdit frm = new frmCmdEdit();
            frm.ShowDialog();
            frm.Dispose();
        }

        private void exCombox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        // 按键捕获
        private void output_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A) {
                output_textBox.SelectAll();
            }
            else if (e.Control && e.KeyCode == Keys.C && output_textBox.SelectedText.Length == 0) {
                RunCtrlC();
            }
        }

        // 给datagrid设置值
        private void exGrid_Tip_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Does nothing while the grid is hidden. Otherwise each column is mapped by name to a
            // field of DataLst at that row, so DataLst must hold at least RowCount items.
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !exGrid_Tip.Visible)
                return;
            string col_name = exGrid_Tip.Columns[e.ColumnIndex].Name;
            if (col_name == "Col_Name") {
                e.Value = tip.DataLst[e.RowIndex].Name;
            }
            else if (col_name == "Col_Help") {
                e.Value = tip.DataLst[e.RowIndex].Title;
            }
            else if (col_name == "Col_ModiDate") {
                e.Value = tip.DataLst[e.RowIndex].FileModiDate;
            }
            else if (col_name == "Col_FileSize") {
                e.Value = tip.DataLst[e.RowIndex].FileSize.ToString();
            }
        }

        // datagrid处理
        private void exGrid_Tip_KeyDown(object sender, KeyEventArgs e)
        {
            // After inserting, focus returns to the input with the caret at the end, ready for
            // more typing.
            if (e.KeyCode == Keys.Return && (exGrid_Tip.CurrentCell != null)) {
                GetSelectValue();
                e.SuppressKeyPress = true;
                exCombox1.Focus();
                exCombox1.SelectionStart = exCombox1.Text.Length;
            }
            else if (e.KeyCode == Keys.Escape) {
                exGrid_Tip.Visible = false;
            }
        }

        // 鼠标双击处理
        private void exGrid_Tip_DoubleClick(object sender, EventArgs e)
        {
            if (exGrid_Tip.CurrentCell != null) {
                GetSelectValue();
                exCombox1.Focus();
                exCombox1.SelectionStart = exCombox1.Text.Length;
            }
        }

        // 输入获得处理
        private void output_textBox_Enter(object sender, EventArgs e)
        {
            exGrid_Tip.Visible = false;
        }



        private void AddFavorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on non-blank input. The new favorite is appended with order Count+1 and
            // saved, and then the combo is rebound.
            if (exCombox1.Text.Trim().Length > 0) {
                frmAddFavorites frm = new frmAddFavorites();
                frm.FavoritesValue = exCombox1.Text;
                frm.FavoritesName = exCombox1.Text;
                frm.ShowDialog();
                if (frm.AddYn) {
                    List<xmlData.CommandInfo> lst = dataClass.MainXml.cmdFavor_GetInfos();
                    xmlData.CommandInfo info = new xmlData.CommandInfo(frm.FavoritesName, frm.FavoritesValue, "", lst.Count + 1);
                    lst.Add(info);
                    dataClass.MainXml.SaveCmdFavor(lst);
                    FillFavorList();
                }
                frm.Dispose();
            }
        }

        private void EditFavorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCmdFavor frm = new frmCmdFavor();
            frm.ShowDialog();
            frm.Dispose();
            // Rebinds the favorites from the stored list after the editor closes.
            FillFavorList();
        }

        private void ToolSoft_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmCommand frm = new frmCommand();
            frm.ShowDialog();
            frm.Dispose();
        }



        private void ShowFileList_toolStripButton_Click(object sender, EventArgs e)
        {
            FillFileDatalst(false, false);
        }

        // 插入文件
        private void OpenFile_toolStripButton_Click(object sender, EventArgs e)
        {

            OpenFile();
        }

        private void cmdFavor_toolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex -1, as set in FillFavorList, means nothing is chosen. Otherwise the
            // bound Command value replaces the input.
            if (cmdFavor_toolStripComboBox.SelectedIndex > -1) {
                exCombox1.Text = cmdFavor_toolStripComboBox.ComboBox.SelectedValue.ToString();
            }
        }

        private void FileWatcher_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmFileWatcher frm = new frmFileWatcher();
            // Shown modeless, unlike the other tool forms, so it stays open next to the main
            // window.
            frm.Show();
        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmWatchSet frm = new frmWatchSet();
            frm.ShowDialog();
            frm.Dispose();

        }

        private void AutoTipYn_toolStripButton_Click(object sender, EventArgs e)
        {
            // Flips the switch read by AutoInputTip and updates the button's glyph and tooltip to
            // match.
            tip.AutoTipYn = !tip.AutoTipYn;
            if (tip.AutoTipYn) {
                AutoTipYn_toolStripButton.ToolTipText = "点击关闭自动提示";
                AutoTipYn_toolStripButton.Text = "☑";
            }
            else {
                AutoTipYn_toolStripButton.ToolTipText = "点击打开自动提示";
                AutoTipYn_toolStripButton.Text = "⏹️";
            }
        }

        private void Exit_toolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 显示帮助
        private void About_toolStripButton_Click(object sender, EventArgs e)
        {
            frmTip frm = new frmTip();
            frm.ShowDialog();
            frm.Dispose();
        }

        #endregion
    }
}

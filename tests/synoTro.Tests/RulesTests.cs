using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using static synoTro.xmlData;

namespace synoTro.Tests
{
    // 各个功能依靠的规则: 数据的保存和读取、文件列表、正则、文件大小
    public class RulesTests : IDisposable
    {
        /// <summary>
        /// xmlData keeps its files in this directory. Deleting them here and in Dispose makes a
        /// missing file, and so an empty list, the starting state.
        /// </summary>
        static readonly string dataFolder = AppDomain.CurrentDomain.BaseDirectory;
        readonly string folder = Path.Combine(Path.GetTempPath(), "synoTro_" + Guid.NewGuid().ToString("N"));

        public RulesTests()
        {
            Directory.CreateDirectory(folder);
            File.Delete(Path.Combine(dataFolder, "cmdFavor.xml"));
            File.Delete(Path.Combine(dataFolder, "Command.xml"));
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(dataFolder, "cmdFavor.xml"));
            File.Delete(Path.Combine(dataFolder, "Command.xml"));
            Directory.Delete(folder, true);
        }

        static string Show(IEnumerable<CommandInfo> lst)
        {
            return string.Join(";", lst.Select(c => c.Title + "|" + c.Command + "|" + c.Memo + "|" + c.xh));
        }

        [Fact]
        public void XmlData_FavouritesAndCommands_MissingFileIsEmpty_SavedListsReadBack_EachKeptApart()
        {
            xmlData data = new xmlData();
            data.Init();
            Assert.Empty(data.cmdFavor_GetInfos());
            Assert.Empty(data.Command_GetInfos());

            data.SaveCmdFavor(new List<CommandInfo> { new CommandInfo("宽列表", "dir /w", "", 1) });
            // <, & and quotes in the memo check that the XML escaping reads back unchanged.
            data.SaveCommandXml(new List<CommandInfo> { new CommandInfo("记事本", "notepad.exe", "编辑文本 <txt> & \"说明\"", 2), new CommandInfo("计算器", "calc", "", 3) });
            // A new instance, so the lists come from the files and not from memory.
            xmlData again = new xmlData();
            again.Init();
            Assert.Equal("宽列表|dir /w||1", Show(again.cmdFavor_GetInfos()));
            Assert.Equal("记事本|notepad.exe|编辑文本 <txt> & \"说明\"|2;计算器|calc||3", Show(again.Command_GetInfos()));
        }

        [Fact]
        public void XmlData_CommandTips_EachGetIsAFreshList_SavedTipsReadBackAtOnce()
        {
            xmlData data = new xmlData();
            data.Init();
            List<cmdInfo> tips = data.cmd_GetInfos();
            // Editing the returned list must not change the loaded data.
            tips[0].cmdName = "changed";
            tips.RemoveAt(1);
            Assert.Equal("cd", data.cmd_GetInfos()[0].cmdName);
            Assert.Equal(tips.Count + 1, data.cmd_GetInfos().Count);

            // SaveCmdXml overwrites the shipped cmd.xml, so it is restored in finally even when an
            // assert fails.
            string shipped = File.ReadAllText(Path.Combine(dataFolder, "cmd.xml"));
            try {
                data.SaveCmdXml(tips);
                // SaveCmdXml reloads, so the very next get returns the saved list.
                Assert.Equal("changed", data.cmd_GetInfos()[0].cmdName);
                Assert.Equal(tips.Count, data.cmd_GetInfos().Count);
            }
            finally {
                File.WriteAllText(Path.Combine(dataFolder, "cmd.xml"), shipped);
            }
        }

        [Fact]
        public void ShippedTips_FollowTheRulesThatTheTipsReadThemBy()
        {
            xmlData data = new xmlData();
            data.Init();
            List<cmdInfo> cmds = data.cmd_GetInfos();
            Assert.Contains(cmds, c => c.childCmdLst.Count > 0);
            IEnumerable<cmdBaseInfo> all = cmds.Concat(cmds.SelectMany(c => c.childCmdLst));
            IEnumerable<cmdBaseInfo> parameters = cmds.Concat(cmds.SelectMany(c => c.childCmdLst)).SelectMany(c => ((cmdInfo)c).paramLst);
            // Names are lower case. Parameters start with "/". A parameter ending in ":" has
            // values that each start with ":", for example /a: with :d.
            Assert.All(all.Concat(parameters), c => Assert.Equal(c.cmdName.ToLower(), c.cmdName));
            Assert.All(parameters, p => Assert.StartsWith("/", p.cmdName));
            Assert.Contains(parameters, p => p.cmdName.EndsWith(":"));
            Assert.All(parameters.Where(p => p.cmdName.EndsWith(":")), p => Assert.All(p.xData.Split('\n'), v => Assert.StartsWith(":", v)));
        }

        [Fact]
        public void CompareFileInfo_PutsFoldersFirst_ThenNamesIgnoringCase()
        {
            // "name:d" is a folder and "name:f" a file.
            List<MyFileInfoClass> files = new[] { "b.txt:f", "Zdir:d", "A.txt:f", "adir:d", "C.txt:f" }.Select(s => new MyFileInfoClass { FileName = s.Split(':')[0], DirYn = s.EndsWith(":d") }).ToList();
            files.Sort(MySortClass.CompareFileInfo);
            // Folders come first, then names ignoring case: adir before Zdir, and A.txt, b.txt,
            // C.txt.
            Assert.Equal(new[] { "adir", "Zdir", "A.txt", "b.txt", "C.txt" }, files.Select(f => f.FileName));
        }

        [Fact]
        public void GetScriptTxts_ReturnsEveryMatch_NoneWhenNothingMatches()
        {
            // The pattern needs two words, each followed by spaces. "dir /" has only one word, so
            // nothing matches.
            Assert.Equal(new[] { "net use " }, FuncRegClass.GetScriptTxts("net use /", @"^\w{1,50} {1,20}\w{1,50} "));
            Assert.Empty(FuncRegClass.GetScriptTxts("dir /", @"^\w{1,50} {1,20}\w{1,50} "));
            Assert.Equal(new[] { "/a", "/o" }, FuncRegClass.GetScriptTxts("dir /a /o", @"/\w"));
        }

        [Fact]
        public void GetFileSize_Long_IsKilobytesRoundedUp()
        {
            Assert.Equal(0, dataClass.GetFileSize_Long(0));
            Assert.Equal(1, dataClass.GetFileSize_Long(1));
            Assert.Equal(1, dataClass.GetFileSize_Long(1024));
            // Sizes round up to whole kilobytes: 1024 bytes give 1 and 1025 give 2. 4 GiB gives
            // 4,194,304, beyond int.
            Assert.Equal(2, dataClass.GetFileSize_Long(1025));
            Assert.Equal(4L * 1024 * 1024, dataClass.GetFileSize_Long(4L * 1024 * 1024 * 1024));
        }

        [Fact]
        public void Win32_ListsAFolderTheWindowsWay_AndReadsOneFile()
        {
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllText(Path.Combine(folder, "a b.txt"), new string('x', 3000));
            File.WriteAllText(Path.Combine(folder, "中文.txt"), "");
            DateTime written = new DateTime(2020, 5, 6, 7, 8, 9, DateTimeKind.Local);
            File.SetLastWriteTime(Path.Combine(folder, "a b.txt"), written);

            List<MyFileInfoClass> files = Win32.GetFileInDir_Simple(folder + "\\").ToList();
            // Listed by name, with the folder not moved first. Only CompareFileInfo does that.
            Assert.Equal(new[] { "a b.txt", "sub", "中文.txt" }, files.Select(f => f.FileName));
            Assert.Equal(new[] { false, true, false }, files.Select(f => f.DirYn));
            Assert.Equal(3000, files[0].FileSize);
            Assert.Equal(written, files[0].FileWriteTime);

            MyFileInfoClass info = new MyFileInfoClass();
            Assert.True(Win32.GetFileInfoEx(ref info, folder + "\\a b.txt", true));
            Assert.Equal(3000, info.FileSize);
            Assert.Equal(written, info.FileWriteTime);
            Assert.False(info.DirYn);
            // A missing file returns false and does not throw.
            Assert.False(Win32.GetFileInfoEx(ref info, folder + "\\missing.txt", true));
            Assert.Empty(Win32.GetFileInDir_Simple(Path.Combine(folder, "missing")));

            // 调用方提前停止列举时查找句柄也关闭,不会用完
            for (int i = 0; i < 1100; i++)
                Win32.GetFileInDir_Simple(folder).First();
            Assert.Equal(3, Win32.GetFileInDir_Simple(folder).Count());
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace synoTro
{
    // 数据类：命令提示、收藏夹、系统常用功能，以XML文件保存在程序目录下
    public class xmlData
    {
        /// <summary>
        /// Only cmd.xml is kept in memory. The favourites and common-command files are read from
        /// disk on every get.
        /// </summary>
        private const string cmdFile = "cmd.xml";            // 命令提示数据，随程序发布
        private const string cmdFavorFile = "cmdFavor.xml";  // 命令收藏夹
        private const string commandFile = "Command.xml";    // 系统常用功能

        private string cmdXml;  // 装载的命令提示数据

        // 命令的基本信息(参数也用它)
        public class cmdBaseInfo
        {
            /// <summary>
            /// name and title are stored as XML attributes and xData as an element. Renaming any of
            /// them stops existing cmd.xml files from reading back.
            /// </summary>
            [XmlAttribute("name")]
            public string cmdName = "";
            [XmlAttribute("title")]
            public string cmdTitle = "";
            public string xData = "";  // 值列表,每行一个: 名称\说明
        }

        // 命令信息
        public class cmdInfo : cmdBaseInfo
        {
            /// <summary>
            /// The element names child and param are the names in the saved file. Changing them
            /// drops sub-commands and parameters when an existing file is read.
            /// </summary>
            [XmlArray("child")]
            public List<cmdInfo> childCmdLst = new List<cmdInfo>();  // 子命令
            [XmlArray("param")]
            public List<cmdBaseInfo> paramLst = new List<cmdBaseInfo>();  // 参数
        }

        // 收藏夹、系统常用功能的命令
        public class CommandInfo
        {
            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to build each item when
            /// reading.
            /// </summary>
            public CommandInfo()
            {
            }

            public CommandInfo(string title, string command, string memo, int xh)
            {
                Title = title;
                Command = command;
                Memo = memo;
                this.xh = xh;
            }

            public string Title { get; set; }
            public string Command { get; set; }
            public string Memo { get; set; }
            public int xh { get; set; }
        }

        // 装载数据
        public void Init()
        {
            // Unlike LoadXml, this throws when cmd.xml is missing. No empty list stands in for it.
            cmdXml = File.ReadAllText(GetFileName(cmdFile));
        }

        // 命令提示列表
        public List<cmdInfo> cmd_GetInfos()
        {
            // Deserializes the kept text on every call, so each caller gets its own list. Edits to
            // it reach later calls only through SaveCmdXml.
            using (StringReader reader = new StringReader(cmdXml)) {
                return (List<cmdInfo>)new XmlSerializer(typeof(List<cmdInfo>)).Deserialize(reader);
            }
        }

        // 保存命令提示,下次启动时生效
        public void SaveCmdXml(List<cmdInfo> lst)
        {
            SaveXml(cmdFile, lst);
            Init();  // 重新装载，再打开编辑命令时显示保存的数据
        }

        public List<CommandInfo> cmdFavor_GetInfos()
        {
            return LoadXml(cmdFavorFile);
        }

        public void SaveCmdFavor(List<CommandInfo> lst)
        {
            SaveXml(cmdFavorFile, lst);
        }

        public List<CommandInfo> Command_GetInfos()
        {
            return LoadXml(commandFile);
        }

        public void SaveCommandXml(List<CommandInfo> lst)
        {
            SaveXml(commandFile, lst);
        }

        // 程序目录下的文件
        private static string GetFileName(string fileName)
        {
            // Uses the program directory, not the current directory, so the data files stay put
            // when the current directory changes.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
        }

        // 文件不存在时返回空列表
        private static List<CommandInfo> LoadXml(string fileName)
        {
            string file = GetFileName(fileName);
            if (!File.Exists(file))
                return new List<CommandInfo>();
            using (StreamReader reader = new StreamReader(file)) {
                return (List<CommandInfo>)new XmlSerializer(typeof(List<CommandInfo>)).Deserialize(reader);
            }
        }

        private static void SaveXml<T>(string fileName, List<T> lst)
        {
            // Overwrites the whole file, serialized as List<T>, the same type the readers
            // deserialize, so the root element matches on reading back.
            using (StreamWriter writer = new StreamWriter(GetFileName(fileName))) {
                new XmlSerializer(typeof(List<T>)).Serialize(writer, lst);
            }
        }
    }
}

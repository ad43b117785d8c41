namespace synoTro
{
    // 提示列表的一行: 命令、参数、值或文件
    public struct CmdTipInfoStruct
    {
        public string Name;
        public string Title;
        public string XData;         // 值列表
        public string FileModiDate;  // 文件修改日期
        public long FileSize;        // 文件大小(K)

        /// <summary>
        /// A struct: a copy read from a list or array does not write changes back to it.
        /// </summary>
        public CmdTipInfoStruct(string name, string title, string xData, string fileModiDate, long fileSize)
        {
            Name = name;
            Title = title;
            XData = xData;
            FileModiDate = fileModiDate;
            FileSize = fileSize;
        }
    }
}

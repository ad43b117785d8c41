using System;

namespace synoTro
{
    // 文件信息
    public class MyFileInfoClass
    {
        public string FileName;
        public long FileSize;
        public DateTime FileWriteTime;
        public DateTime FileCreationTime;
        public DateTime FileLastAcccessTime;
        public bool DirYn;  // 是否目录
    }

    public static class MySortClass
    {
        // 目录在前,再按文件名排序(不分大小写)
        public static int CompareFileInfo(MyFileInfoClass file1, MyFileInfoClass file2)
        {
            // A directory always sorts before a file, whatever the names; only entries of the same
            // kind compare by name.
            if (file1.DirYn != file2.DirYn)
                return file1.DirYn ? -1 : 1;
            return string.Compare(file1.FileName, file2.FileName, StringComparison.OrdinalIgnoreCase);
        }
    }
}

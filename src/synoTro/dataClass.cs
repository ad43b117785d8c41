using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace synoTro
{
    // 全局数据和公用函数
    public static class dataClass
    {
        public static xmlData MainXml;  // 程序的数据

        // 显示错误列表,没有错误时不显示
        public static void ShowErrForm(List<string> errLst)
        {
            // A null list throws here.
            if (errLst.Count > 0)
                MessageBox.Show(string.Join("\r\n", errLst), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowErrDialog(Exception exp)
        {
            MessageBox.Show("出现错误，错误原因：" + exp.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        // 文件大小,单位K,向上取整
        public static long GetFileSize_Long(long fileSize)
        {
            // Rounds up to whole K: 0 gives 0, 1 gives 1, 1024 gives 1, 1025 gives 2.
            return (fileSize + 1023) / 1024;
        }
    }
}

/*
 * Reads the embedded window icon and returns a new Icon object each time it is read.
 */
namespace synoTro.Properties
{
    using System.Drawing;

    // 程序的资源: 窗体图标
    internal static class Resources
    {
        internal static Icon _205
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("synoTro.Properties._205.ico")); }
        }
    }
}

// Stand-in for the UnmanagedExports package's attribute, which is not served here. It only names
// the export; nothing in this build turns the marked methods into native exports, so the
// stand-in viewer (stubs/BIMVision/Viewer.cs) finds them by this name instead.
using System;

namespace RGiesecke.DllExport
{
    [AttributeUsage(AttributeTargets.Method)]
    public class DllExportAttribute : Attribute
    {
        public DllExportAttribute(string exportName)
        {
            ExportName = exportName;
        }

        public string ExportName { get; }
    }
}

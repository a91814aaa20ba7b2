// Stand-in for Microsoft.Office.Interop.Excel: only the members that the add-in calls.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFixedFormatType
    {
        xlTypePDF = 0
    }

    public interface Application
    {
        Workbook ActiveWorkbook { get; }
    }

    public interface Workbook
    {
        string Name { get; }

        void ExportAsFixedFormat(XlFixedFormatType Type, object Filename);
    }
}

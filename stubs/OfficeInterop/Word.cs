// Stand-in for Microsoft.Office.Interop.Word: only the members that the add-in calls.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Word's WdSaveFormat has many formats; this stub keeps only wdFormatPDF.
    /// </summary>
    public enum WdSaveFormat
    {
        wdFormatPDF = 17
    }

    public interface _Application
    {
        Document ActiveDocument { get; }
    }

    public interface _Document
    {
        string Name { get; }

        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
    }

    public interface Document : _Document
    {
    }
}

using System;
using System.Windows.Forms;

namespace Dev.Interop.AssinadorEVDAREX
{
    /// <summary>
    /// Identificar o Aplicativo com que o VSTO deve interagir
    /// </summary>
    public enum EnumVstoTarget { Word, Excel }

    class OfficeExcelAdd
    {
        private const string _THIS = "EXCELADD";
        private const string _SAVEASPDF = "SAVEASPDF";

        /// <summary>
        /// Salva o documento ativo atual como PDF no caminho indicado
        /// </summary>
        public static void SaveAsPdf(Microsoft.Office.Interop.Excel.Application app, string saveName)
        {
            // Step marker reported on failure: "00" before the export starts, "01" once it is
            // under way.
            string posEx = "00";
            try
            {
                // With no workbook open, ActiveWorkbook is null, so this call throws and reaches
                // the catch below.
                posEx = "01"; app.ActiveWorkbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, saveName);
            }
            catch (System.Exception e)
            {
                Util.ThrowError(Configuration.MsgErrorSaveAsPdfNotFound, e, _THIS, _SAVEASPDF, posEx);
            }
        }

    }
}

/*
 * Exports the active Word document as a PDF to a given path and reports any failure to
 * Util.ThrowError under the class and method ids below.
 */
using System;
using System.Reflection;
using Microsoft.Office.Interop.Word;

namespace Dev.Interop.AssinadorEVDAREX
{
    /// <summary>
    /// Controlador do Word
    /// </summary>
    internal class OfficeWordAdd
    {
        #region Propriedades Privadas
        private const String _THIS = "WORDADD";
        private const String _SAVEASPDF = "SAVEASPDF";
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Salva arquivo como Pdf
        /// </summary>
        public static void SaveAsPdf(Microsoft.Office.Interop.Word._Application app, String saveName)
        {
            String currentPoint = "00";
            try
            {
                currentPoint = "01";
                //Salva arquivo do Word como Pdf
                object name = saveName;
                object fileFormat = WdSaveFormat.wdFormatPDF;
                object lockComments = Missing.Value;
                object password = Missing.Value;
                object addToRecentFiles = Missing.Value;
                object writePassword = Missing.Value;
                object readOnlyRecommended = Missing.Value;
                object embedTTF = Missing.Value;
                object saveNativePictureFormat = Missing.Value;
                object saveFormsData = Missing.Value;
                object saveAsAOCELetter = Missing.Value;
                object docEncoding = Missing.Value;
                object insertLineBreaks = Missing.Value;
                object allowSubstitutions = Missing.Value;
                object lineEnding = Missing.Value;
                object addBiDiMarks = Missing.Value;

                // The target path comes from Manager.CreateDocumentPdfName, so the PDF lands in
                // the work directory under the document's base name.
                app.ActiveDocument.SaveAs(ref name, ref fileFormat, ref lockComments, ref password, ref addToRecentFiles, ref writePassword, ref readOnlyRecommended, ref embedTTF, ref saveNativePictureFormat, ref saveFormsData, ref saveAsAOCELetter, ref docEncoding, ref insertLineBreaks, ref allowSubstitutions, ref lineEnding, ref addBiDiMarks);
            }
            catch (Exception ex)
            {
                // Any failure during the export is reported with checkpoint "01", the only one set
                // inside the try.
                Util.ThrowError(Configuration.MsgErrorSaveAsPdfNotFound, ex, _THIS, _SAVEASPDF, currentPoint);
            }
        }
        #endregion
    }
}

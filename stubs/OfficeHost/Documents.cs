// Stand-ins for Word and Excel's application objects: a plain text file held as Word's active
// document, a CSV file as Excel's active workbook, each saved as a one-page PDF of its lines.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace OfficeHost
{
    public class WordApplication : Word._Application
    {
        private readonly WordDocument _document;

        public WordApplication(string path)
        {
            if (path != null) _document = new WordDocument(path);
        }

        public Word.Document ActiveDocument
        {
            get
            {
                // Como o Word, sem documento aberto
                if (_document == null) throw new COMException("Este comando não está disponível porque não há nenhum documento aberto.");
                return _document;
            }
        }
    }

    public class WordDocument : Word.Document
    {
        private readonly string _path;

        public WordDocument(string path)
        {
            _path = path;
        }

        public string Name => Path.GetFileName(_path);

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Word saves in many formats; this stub accepts only wdFormatPDF and writes the file's
            // raw text lines rather than rendering a document.
            if (!Word.WdSaveFormat.wdFormatPDF.Equals(FileFormat)) throw new NotSupportedException("Só o formato PDF é suportado: " + FileFormat);
            Pdf.Write((string)FileName, File.ReadAllLines(_path));
        }
    }

    public class ExcelApplication : Excel.Application
    {
        public ExcelApplication(string path)
        {
            // Como o Excel, sem pasta de trabalho aberta ActiveWorkbook é null
            if (path != null) ActiveWorkbook = new ExcelWorkbook(path);
        }

        public Excel.Workbook ActiveWorkbook { get; }
    }

    public class ExcelWorkbook : Excel.Workbook
    {
        private readonly string _path;

        public ExcelWorkbook(string path)
        {
            _path = path;
        }

        public string Name => Path.GetFileName(_path);

        public void ExportAsFixedFormat(Excel.XlFixedFormatType Type, object Filename)
        {
            if (Type != Excel.XlFixedFormatType.xlTypePDF) throw new NotSupportedException("Só o formato PDF é suportado: " + Type);
            // Excel's ExportAsFixedFormat also takes XPS and more optional arguments; this stub
            // accepts only PDF and prints each CSV row with its cells joined by four spaces.
            Pdf.Write((string)Filename, File.ReadAllLines(_path).Select(row => string.Join("    ", row.Split(','))));
        }
    }

    /// <summary>
    /// Minimal PDF: one A4 page of Helvetica text, one line per entry.
    /// </summary>
    public static class Pdf
    {
        public static void Write(string path, IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 11 Tf 14 TL 50 800 Td\n");
            foreach (string line in lines)
                text.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            text.Append("ET");
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + Latin1.GetByteCount(text.ToString()) + " >>\nstream\n" + text + "\nendstream",
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(Latin1.GetByteCount(pdf.ToString()));
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Latin1.GetByteCount(pdf.ToString());
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            File.WriteAllBytes(path, Latin1.GetBytes(pdf.ToString()));
        }

        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
    }
}

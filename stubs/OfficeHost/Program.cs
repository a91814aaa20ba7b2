// Stand-in for the Office host: does what Word or Excel does with the add-in, and no more. It
// creates OfficeRibbon, reads its custom UI, calls the callbacks that the XML names by their names,
// hands it the running application in Startup, prints what the ribbon's controls answer, clicks
// the controls given and calls Shutdown.
// Uso: OfficeHost <word|excel> [--first-run] [documento] [clique...]   (clique: ID ou ID:N)
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Dev.Interop.AssinadorEVDAREX;
using Microsoft.Office.Core;

namespace OfficeHost
{
    /// <summary>
    /// Has no members, so the add-in cannot ask this host to invalidate controls as Office's
    /// IRibbonUI allows; each get callback here runs once, before the clicks.
    /// </summary>
    public class RibbonUI : IRibbonUI
    {
    }

    /// <summary>
    /// Gives only Id, where Office's IRibbonControl also gives Context and Tag.
    /// </summary>
    public class RibbonControl : IRibbonControl
    {
        public RibbonControl(string id)
        {
            Id = id;
        }

        public string Id { get; }
    }

    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0 || (args[0] != "word" && args[0] != "excel"))
            {
                Console.Error.WriteLine("uso: OfficeHost <word|excel> [--first-run] [documento] [clique...]");
                return 2;
            }
            bool excel = args[0] == "excel";
            var rest = args.Skip(1).Where(a => a != "--first-run").ToList();
            string document = rest.Count > 0 && File.Exists(rest[0]) ? Path.GetFullPath(rest[0]) : null;
            if (document != null) rest.RemoveAt(0);
            object application = excel ? (object)new ExcelApplication(document) : new WordApplication(document);

            var ribbon = new OfficeRibbon(typeof(OfficeRibbon).Assembly.GetName().Version, excel ? EnumVstoTarget.Excel : EnumVstoTarget.Word, args.Contains("--first-run"));
            XElement ui = XElement.Parse(ribbon.GetCustomUI(excel ? "Microsoft.Excel.Workbook" : "Microsoft.Word.Document"));
            Call(ribbon, ui, "onLoad", new RibbonUI());
            ribbon.Startup(application);

            var controls = ui.Descendants().Where(e => e.Attribute("id") != null && (e.Name.LocalName == "button" || e.Name.LocalName == "gallery")).ToList();
            foreach (XElement element in controls)
            {
                var control = new RibbonControl((string)element.Attribute("id"));
                // Reads the label only as a fixed attribute; a getLabel callback, which Office
                // would call, is never called here.
                Console.WriteLine("{0} {1}: \"{2}\", imagem {3}", element.Name.LocalName, control.Id, (string)element.Attribute("label"), Describe(Call(ribbon, element, "getImage", control)));
                long count = Convert.ToInt64(Call(ribbon, element, "getItemCount", control) ?? 0L);
                for (int i = 0; i < count; i++)
                    Console.WriteLine("  item {0}: {1} \"{2}\" ({3}), imagem {4}", i, Call(ribbon, element, "getItemID", control, i), Call(ribbon, element, "getItemLabel", control, i), Call(ribbon, element, "getItemScreentip", control, i), Describe(Call(ribbon, element, "getItemImage", control, i)));
            }

            int result = 0;
            foreach (string click in rest)
            {
                string[] parts = click.Split(':');
                XElement element = controls.FirstOrDefault(e => (string)e.Attribute("id") == parts[0]);
                if (element == null)
                {
                    Console.Error.WriteLine("controle desconhecido: " + click);
                    result = 1;
                    continue;
                }
                Console.WriteLine("clique: " + click);
                var control = new RibbonControl(parts[0]);
                if (parts.Length == 1)
                    Call(ribbon, element, "onAction", control);
                else
                {
                    int index = int.Parse(parts[1]);
                    Call(ribbon, element, "onAction", control, Call(ribbon, element, "getItemID", control, index), index);
                }
            }

            ribbon.Shutdown();
            return result;
        }

        /// <summary>
        /// Calls the callback that the element's attribute names, as Office does: by its name.
        /// </summary>
        private static object Call(OfficeRibbon ribbon, XElement element, string attribute, params object[] args)
        {
            string name = (string)element.Attribute(attribute);
            return name == null ? null : typeof(OfficeRibbon).GetMethod(name).Invoke(ribbon, args);
        }

        private static string Describe(object image)
        {
            return image is Image picture ? picture.Width + "x" + picture.Height : "-";
        }
    }
}

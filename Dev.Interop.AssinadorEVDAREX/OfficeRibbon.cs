/*
 * Connects the Office ribbon to the signer for either Word or Excel. Office asks GetCustomUI for
 * the ribbon XML, which is read from an embedded resource, then calls the gallery callbacks, which
 * describe three items by index: sign, configure and about. Startup must run before any click,
 * because it stores the live application object that Assinar reads the active document or workbook
 * from; it also runs Manager.Startup. Assinar turns that document's name into a PDF path, exports
 * the document with the target's helper and starts the signer on the result, showing any error in
 * a message box.
 */
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using System.Reflection;
using System.Drawing;
using System.IO;
using System;

namespace Dev.Interop.AssinadorEVDAREX
{
    /// <summary>
    /// Interação com o Ribbon feita através do XML CustomUI
    /// </summary>
    [ComVisible(true)]
    public class OfficeRibbon : IRibbonExtensibility
    {
        #region Propriedades Privadas
        /// <summary>
        /// Ribbon corrente
        /// </summary>
        private IRibbonUI _ribbonUI;

        /// <summary>
        /// Versao do assinador
        /// </summary>
        private Version _version;

        /// <summary>
        /// Target corrente do VSTO
        /// </summary>
        private EnumVstoTarget _vstoTarget;

        /// <summary>
        /// Informa se eh a primeira vez que foi executado
        /// </summary>
        private bool _isFirstRun;

        /// <summary>
        /// Objeto de aplicação aberta
        /// </summary>
        private dynamic _vstoApplication;
        #endregion

        #region Construtores
        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="version"></param>
        /// <param name="vstoTarget"></param>
        /// <param name="isFirstRun"></param>
        public OfficeRibbon(Version version, EnumVstoTarget vstoTarget, Boolean isFirstRun)
        {
            // These values are kept for later: the version for the About box, the target that
            // picks the Word or Excel calls, and the first-run flag passed to Manager.Startup.
            _version = version;
            _vstoTarget = vstoTarget;
            _isFirstRun = isFirstRun;
        }
        #endregion

        #region Métodos Públicos
        public void Assinar()
        {
            try
            {
                // _vstoApplication is dynamic, so ActiveWorkbook or ActiveDocument is resolved at
                // run time; for example, an Excel workbook named Planilha.xlsx yields <work
                // dir>\Planilha.pdf.
                String fileName = Manager.CreateDocumentPdfName(_vstoTarget == EnumVstoTarget.Excel ? _vstoApplication.ActiveWorkbook.Name : _vstoApplication.ActiveDocument.Name);

                switch (_vstoTarget)
                {
                    case EnumVstoTarget.Word:
                        OfficeWordAdd.SaveAsPdf(_vstoApplication, fileName);
                        break;
                    case EnumVstoTarget.Excel:
                        OfficeExcelAdd.SaveAsPdf(_vstoApplication, fileName);
                        break;
                }

                // The signer is launched on the exported file's path, so the export above has to
                // complete first.
                Manager.ExecuteAssinador(fileName);
            }
            catch (Exception e)
            {
                // Errors from naming, export or launch are shown as a warning instead of
                // propagating into Office.
                System.Windows.Forms.MessageBox.Show(e.Message, Dev.Interop.AssinadorEVDAREX.Properties.Resources.MsgCaptionExclamation, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Inicia o Office Addin
        /// </summary>
        /// <param name="vstoApplication">Objeto contendo a instância do office</param>
        public void Startup(Object vstoApplication)
        {
            try
            {
                // The application object is stored before Manager.Startup, so it is set even when
                // startup fails and only a message is shown.
                _vstoApplication = vstoApplication;
                Manager.Startup(_isFirstRun);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, Dev.Interop.AssinadorEVDAREX.Properties.Resources.MsgCaptionError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shutdown
        /// </summary>
        public void Shutdown()
        {
            Manager.Shutdown();
        }

        /// <summary>
        /// CustomUI XML
        /// </summary>
        /// <param name="ribbonID"></param>
        /// <returns></returns>
        public string GetCustomUI(string ribbonID)
        {
            // The ribbon id is ignored; the same embedded XML is returned for every request.
            return GetResourceText("Dev.Interop.AssinadorEVDAREX.OfficeRibbon.xml");
        }

        public void Ribbon_Load(IRibbonUI ribbonUI)
        {
            _ribbonUI = ribbonUI;
        }

        public Bitmap GetImage(IRibbonControl control)
        {
            return Configuration.AssinadorLogo;
        }

        /// <summary>
        /// Indexes 0, 1 and 2 map to sign, configure and about here and in the label, tip, image
        /// and click callbacks; any other index falls back to the sign item.
        /// </summary>
        public String GetItemID(IRibbonControl control, int index)
        {
            switch (index)
            {
                case 0:
                    return "imgAssinar";
                case 1:
                    return "imgConfigurar";
                case 2:
                    return "imgSobre";
                default: return "imgAssinar";
            }
        }
        public String GetItemLabel(IRibbonControl control, int index)
        {
            switch (index)
            {
                case 0:
                    return Configuration.RibbonMnuAssinarPdf;
                case 1:
                    return Configuration.RibbonMnuConfigurar;
                case 2:
                    return Configuration.RibbonMnuSobre;
                default: return Configuration.RibbonMnuAssinarPdf;
            }
        }

        public String GetItemScreenTip(IRibbonControl control, int index)
        {
            switch (index)
            {
                case 0:
                    return Configuration.RibbonMnuAssinarPdfToolTip;
                case 1:
                    return Configuration.RibbonMnuConfigurarToolTip;
                case 2:
                    return Configuration.RibbonMnuSobreToolTip;
                default: return Configuration.RibbonMnuAssinarPdfToolTip;
            }
        }

        public long GetItemCount(IRibbonControl control)
        {
            // Three items, matching the indexes 0 to 2 that the other gallery callbacks handle.
            return 3;
        }

        public Bitmap GetItemImage(IRibbonControl control, int index)
        {
            switch (index)
            {
                case 0:
                    return Configuration.AssinadorLogo;
                case 1:
                    return Configuration.ConfigLogo;
                case 2:
                    return Configuration.EvdarexLogo;
                default: return Configuration.AssinadorLogo;
            }
        }

        public void OnGalleryClick(IRibbonControl control, String itemId, int itemIndex)
        {
            // The clicked index picks the action; an index other than 0 to 2 does nothing.
            switch (itemIndex)
            {
                case 0:
                    this.Assinar();
                    break;
                case 1:
                    Manager.ShowConfig();
                    break;

                case 2:
                    // The About box receives the target's name from Configuration.GetVstoTarget
                    // along with the stored version.
                    Manager.ShowAbout(_version, Configuration.GetVstoTarget(_vstoTarget));
                    break;
            }
        }

        public void OnClick(IRibbonControl control)
        {
            // A plain button takes the same signing path as gallery item 0.
            this.Assinar();
        }
        #endregion

        #region Métodos de Instância
        #endregion

        #region Métodos Auxiliares
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                // Manifest names are compared ignoring case, and the first match is read whole as
                // text.
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            // No matching resource gives null.
            return null;
        }
        #endregion
    }
}

namespace Dev.Interop.AssinadorEVDAREX.Properties {
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dev.Interop.AssinadorEVDAREX.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ApplicationName {
            get {
                return ResourceManager.GetString("ApplicationName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap assinador {
            get {
                object obj = ResourceManager.GetObject("assinador", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BrasaoEVDAREX {
            get {
                object obj = ResourceManager.GetObject("BrasaoEVDAREX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string BtnCancel {
            get {
                return ResourceManager.GetString("BtnCancel", resourceCulture);
            }
        }
        
        internal static string BtnOk {
            get {
                return ResourceManager.GetString("BtnOk", resourceCulture);
            }
        }
        
        internal static string Config {
            get {
                return ResourceManager.GetString("Config", resourceCulture);
            }
        }
        
        internal static string Diretoria {
            get {
                return ResourceManager.GetString("Diretoria", resourceCulture);
            }
        }
        
        internal static string Divisao {
            get {
                return ResourceManager.GetString("Divisao", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap gear {
            get {
                object obj = ResourceManager.GetObject("gear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon ico {
            get {
                object obj = ResourceManager.GetObject("ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string IconName {
            get {
                return ResourceManager.GetString("IconName", resourceCulture);
            }
        }
        
        internal static string LblConfigCloseAssinador {
            get {
                return ResourceManager.GetString("LblConfigCloseAssinador", resourceCulture);
            }
        }
        
        internal static string LblConfigCreateShortcutDesktop {
            get {
                return ResourceManager.GetString("LblConfigCreateShortcutDesktop", resourceCulture);
            }
        }
        
        internal static string LblConfigCreateShortcutStartup {
            get {
                return ResourceManager.GetString("LblConfigCreateShortcutStartup", resourceCulture);
            }
        }
        
        internal static string LblConfigOpenPdf {
            get {
                return ResourceManager.GetString("LblConfigOpenPdf", resourceCulture);
            }
        }
        
        internal static string LoadCaption {
            get {
                return ResourceManager.GetString("LoadCaption", resourceCulture);
            }
        }
        
        internal static string MsgCaptionError {
            get {
                return ResourceManager.GetString("MsgCaptionError", resourceCulture);
            }
        }
        
        internal static string MsgCaptionExclamation {
            get {
                return ResourceManager.GetString("MsgCaptionExclamation", resourceCulture);
            }
        }
        
        internal static string MsgErrorAssinar {
            get {
                return ResourceManager.GetString("MsgErrorAssinar", resourceCulture);
            }
        }
        
        internal static string MsgErrorClearPdfFiles {
            get {
                return ResourceManager.GetString("MsgErrorClearPdfFiles", resourceCulture);
            }
        }
        
        internal static string MsgErrorCreateDocumentPdfName {
            get {
                return ResourceManager.GetString("MsgErrorCreateDocumentPdfName", resourceCulture);
            }
        }
        
        internal static string MsgErrorCreateShortcut {
            get {
                return ResourceManager.GetString("MsgErrorCreateShortcut", resourceCulture);
            }
        }
        
        internal static string MsgErrorCreateShortcutDesktop {
            get {
                return ResourceManager.GetString("MsgErrorCreateShortcutDesktop", resourceCulture);
            }
        }
        
        internal static string MsgErrorCreateShortCutStartMenuProgram {
            get {
                return ResourceManager.GetString("MsgErrorCreateShortCutStartMenuProgram", resourceCulture);
            }
        }
        
        internal static string MsgErrorDownloadStreamFile {
            get {
                return ResourceManager.GetString("MsgErrorDownloadStreamFile", resourceCulture);
            }
        }
        
        internal static string MsgErrorExecuteAssinador {
            get {
                return ResourceManager.GetString("MsgErrorExecuteAssinador", resourceCulture);
            }
        }
        
        internal static string MsgErrorFileNotFound {
            get {
                return ResourceManager.GetString("MsgErrorFileNotFound", resourceCulture);
            }
        }
        
        internal static string MsgErrorLoadAssinador {
            get {
                return ResourceManager.GetString("MsgErrorLoadAssinador", resourceCulture);
            }
        }
        
        internal static string MsgErrorSaveAsPdfNotFound {
            get {
                return ResourceManager.GetString("MsgErrorSaveAsPdfNotFound", resourceCulture);
            }
        }
        
        internal static string MsgErrorSaveAssinador {
            get {
                return ResourceManager.GetString("MsgErrorSaveAssinador", resourceCulture);
            }
        }
        
        internal static string MsgErrorSaveAssinadorDownloadError {
            get {
                return ResourceManager.GetString("MsgErrorSaveAssinadorDownloadError", resourceCulture);
            }
        }
        
        internal static string MsgErrorSaveIcon {
            get {
                return ResourceManager.GetString("MsgErrorSaveIcon", resourceCulture);
            }
        }
        
        internal static string MsgErrorWriteStreamFile {
            get {
                return ResourceManager.GetString("MsgErrorWriteStreamFile", resourceCulture);
            }
        }
        
        internal static string MsgLoad1 {
            get {
                return ResourceManager.GetString("MsgLoad1", resourceCulture);
            }
        }
        
        internal static string MsgLoad2 {
            get {
                return ResourceManager.GetString("MsgLoad2", resourceCulture);
            }
        }
        
        internal static string Orgao {
            get {
                return ResourceManager.GetString("Orgao", resourceCulture);
            }
        }
        
        internal static string RibbonBtnAssinarPdf {
            get {
                return ResourceManager.GetString("RibbonBtnAssinarPdf", resourceCulture);
            }
        }
        
        internal static string RibbonBtnAssinarPdfToolTip {
            get {
                return ResourceManager.GetString("RibbonBtnAssinarPdfToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonMnuAssinador {
            get {
                return ResourceManager.GetString("RibbonMnuAssinador", resourceCulture);
            }
        }
        
        internal static string RibbonMnuAssinarPdf {
            get {
                return ResourceManager.GetString("RibbonMnuAssinarPdf", resourceCulture);
            }
        }
        
        internal static string RibbonMnuAssinarPdfToolTip {
            get {
                return ResourceManager.GetString("RibbonMnuAssinarPdfToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonMnuConfigurar {
            get {
                return ResourceManager.GetString("RibbonMnuConfigurar", resourceCulture);
            }
        }
        
        internal static string RibbonMnuConfigurarToolTip {
            get {
                return ResourceManager.GetString("RibbonMnuConfigurarToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonMnuSobre {
            get {
                return ResourceManager.GetString("RibbonMnuSobre", resourceCulture);
            }
        }
        
        internal static string RibbonMnuSobreToolTip {
            get {
                return ResourceManager.GetString("RibbonMnuSobreToolTip", resourceCulture);
            }
        }
        
        internal static string RibbonMsgCaptionError {
            get {
                return ResourceManager.GetString("RibbonMsgCaptionError", resourceCulture);
            }
        }
        
        internal static string RibbonMsgCaptionExclamation {
            get {
                return ResourceManager.GetString("RibbonMsgCaptionExclamation", resourceCulture);
            }
        }
        
        internal static string ShortcutDescription {
            get {
                return ResourceManager.GetString("ShortcutDescription", resourceCulture);
            }
        }
        
        internal static string VStoExcel {
            get {
                return ResourceManager.GetString("VStoExcel", resourceCulture);
            }
        }
        
        internal static string VstoWord {
            get {
                return ResourceManager.GetString("VstoWord", resourceCulture);
            }
        }
        
        internal static string WorkDirectory {
            get {
                return ResourceManager.GetString("WorkDirectory", resourceCulture);
            }
        }
    }
}

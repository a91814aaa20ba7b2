/*
 * Prepares the signer's work area and launches it. Startup shows an optional load screen and calls
 * Load, which empties old PDFs from the work directory, creates that directory, downloads the
 * signer jar if it is absent, saves the icon and creates the desktop and Start menu shortcuts.
 * When Load reports a freshly created directory, the configuration dialog is shown.
 * CreateDocumentPdfName and ExecuteAssinador form the signing path: the first maps a document name
 * to a PDF path in the work directory, and the second starts Java on the jar with that file. Each
 * step records a checkpoint string, so failures go to Util.ThrowError with the class, the method
 * and the last checkpoint reached.
 */
using System;
using System.Drawing;

namespace Dev.Interop.AssinadorEVDAREX
{
    /// <summary>
    /// Gerencia o Assinador
    /// </summary>
    internal static class Manager
    {
        #region Informações Privadas
        /// <summary>
        /// Identifiers passed to Util.ThrowError so that a report names the class and the method
        /// that failed.
        /// </summary>
        private const String _THIS = "MANAGER";
        private const String _DOWNLOADASSINADOR = "DOWNLOADASSINADOR";
        private const String _CREATESHORCUTDESKTOP = "CREATESHORCUTDESKTOP";
        private const String _CREATESHORCUTSTARTMENUPROGRAM = "CREATESHORCUTSTARTMENUPROGRAM";
        private const String _CLEARPDFFILES = "CLEARPDFFILES";
        private const String _CREATEDOCUMENTPDFNAME = "_CREATEDOCUMENTPDFNAME";
        private const String _EXECUTEASSINADOR = "EXECUTEASSINADOR";
        private const String _LOADASSINADOR = "LOADASSINADOR";
        #endregion

        #region Métodos Privados
        /// <summary>
        /// Guarda o icone
        /// </summary>
        private static void SaveIcon()
        {
            // Writes the configured icon to IconFileInfo's path; the shortcuts created later in
            // Load point at this file.
            Util.SaveIcon(Configuration.Icon, Configuration.IconFileInfo.FullName);
        }

        /// <summary>
        /// Positiva se o directorio de trabalho foi criado
        /// </summary>
        /// <returns></returns>
        private static Boolean CreateWorkDirectory()
        {
            //Cria o directorio apenas se ele não existir na máquina. 
            if (!Configuration.WorkDirectoryInfo.Exists)
            {
                Configuration.WorkDirectoryInfo.Create();
                // True tells Load that this is a fresh install, which makes Startup open the
                // configuration dialog.
                return true;
            }

            // An existing directory yields false, so Startup skips the configuration dialog.
            return false;
        }

        /// <summary>
        /// Guarda o assinador no diretorio informado
        /// </summary>
        /// <param name="fileAssinadorPath">Caminho a ser guardado o Assinador.jar</param>
        private static void SaveAssinador(String fileAssinadorPath)
        {
            //Caso o Assinador.jar já exista, não faz o download.
            if (Configuration.AssinadorExeFileInfo.Exists) return;
            // currentPoint holds the last checkpoint reached and is sent with any error: "01"
            // covers building the URL and downloading, "02" writing the file, and "03" or "04"
            // checking it.
            String currentPoint = "00";

            try
            {
                currentPoint = "01";
                //Recupera o diretório do assinador e faz o download
                String assinadorPath = Configuration.AssinadorPathSetting;
                //Certificando-se de que termine com uma barra
                if (!assinadorPath.EndsWith("/"))
                {
                    // Without the trailing slash the file name would be glued to the last segment;
                    // for example, a base ending in "/dir" plus "Assinador.jar" would give
                    // "/dirAssinador.jar" instead of "/dir/Assinador.jar".
                    assinadorPath += "/";
                }

                // The jar's location is the configured base plus AssinadorExeSetting; the returned
                // stream is handed to Util.WriteStreamFile.
                System.IO.Stream stream = Util.DownloadStreamFile(new Uri(assinadorPath + Configuration.AssinadorExeSetting));

                currentPoint = "02";
                //Grava o arquivo no diretório informado
                Util.WriteStreamFile(stream, fileAssinadorPath);

                currentPoint = "03";
                //Testa se o arquivo foi criado efetivamente
                if (!Util.CheckFile(fileAssinadorPath))
                {
                    currentPoint = "04";
                    // A write that left no file is turned into an error at checkpoint "04"; if
                    // Util.ThrowError throws here, the catch below reports it again under the
                    // download-error message.
                    Util.ThrowError(Configuration.MsgErrorSaveAssinador, new Exception(Configuration.MsgErrorFileNotFound), _THIS, _DOWNLOADASSINADOR, currentPoint);
                }
            }
            catch (Exception ex)
            {
                Util.ThrowError(Configuration.MsgErrorSaveAssinadorDownloadError, ex, _THIS, _DOWNLOADASSINADOR, currentPoint);
            }
        }

        /// <summary>
        /// Guarda o assinador no diretorio de trabalho
        /// </summary>
        private static void SaveAssinador()
        {
            // Targets the same path whose existence makes the overload return early, so a jar
            // already in place is not downloaded again.
            SaveAssinador(Configuration.AssinadorExeFileInfo.FullName);
        }

        /// <summary>
        /// Cria o shorcut de atalho conforme setting
        /// </summary>
        public static void CreateShorcutDesktop()
        {
            String currentPoint = "01";
            // An existing desktop shortcut is kept as it is, before the setting is even read.
            if (Configuration.ShortcutDesktopFileInfo.Exists) return;

            currentPoint = "02";
            // A shortcut is made only when CreateShortcutDesktopSetting is true; FrmConfiguracao
            // also calls this after saving, so enabling the option creates the shortcut at once.
            if (!Configuration.CreateShortcutDesktopSetting)
            {

            }
            else
            {
                currentPoint = "03";

                try
                {
                    // The shortcut targets the jar and uses the icon written by SaveIcon, which is
                    // why Load runs SaveAssinador and SaveIcon before this.
                    Util.CreateShorcut(Configuration.ShortcutDesktopFileInfo.FullName, Configuration.AssinadorExeFileInfo.FullName, Configuration.ShortcutDescription, Configuration.IconFileInfo.FullName);
                }
                catch (Exception ex)
                {
                    Util.ThrowError(Configuration.MsgErrorCreateShortcutDesktop, ex, _THIS, _CREATESHORCUTDESKTOP, currentPoint);
                }
            }
        }

        /// <summary>
        /// Cria o shorcut de atalho na pasta de programas do StartMenu
        /// </summary>
        public static void CreateShortcutStartMenuProgram()
        {
            String currentPoint = "01";
            // As with the desktop shortcut, an existing Start menu shortcut is kept and the
            // setting decides only whether a missing one is created.
            if (Configuration.ShortcutStartMenuProgramsFileInfo.Exists) return;

            if (!Configuration.CreateShortCutStartMenuProgramSetting)
            {

            }
            else
            {
                try
                {
                    currentPoint = "01";
                    // The Start menu programs subfolder may not exist yet, so it is created before
                    // the shortcut is written into it.
                    if (!Configuration.ShortcutStartMenuProgramsFileInfo.Directory.Exists)
                    {
                        Configuration.ShortcutStartMenuProgramsFileInfo.Directory.Create();
                    }

                    currentPoint = "02";
                    Util.CreateShorcut(Configuration.ShortcutStartMenuProgramsFileInfo.FullName, Configuration.AssinadorExeFileInfo.FullName, Configuration.ShortcutDescription, Configuration.IconFileInfo.FullName);
                }
                catch (Exception ex)
                {
                    Util.ThrowError(Configuration.MsgErrorCreateShortCutStartMenuProgram, ex, _THIS, _CREATESHORCUTSTARTMENUPROGRAM, currentPoint);
                }
            }
        }

        /// <summary>
        /// Limpa todos os arquivos pdf do Assinador
        /// </summary>
        private static void ClearPdfFiles()
        {
            String currentPoint = "00";
            try
            {
                currentPoint = "01";
                String[] files = new String[0];
                // If the work directory does not exist, as on a first run where Load calls this
                // before CreateWorkDirectory, GetFiles fails, the empty catch keeps files empty,
                // and nothing is deleted.
                try
                {
                    currentPoint = "02";
                    files = System.IO.Directory.GetFiles(Configuration.WorkDirectoryInfo.FullName, "*.pdf");
                }
                catch { }
                currentPoint = "03";

                // Every *.pdf left in the work directory from earlier signings is deleted; a
                // failing delete jumps to the outer catch with checkpoint "05", which ends the
                // loop.
                for (int i = 0; i < files.Length; i++)
                {
                    currentPoint = "04";
                    System.IO.FileInfo f = new System.IO.FileInfo(files[i]);
                    currentPoint = "05";
                    f.Delete();
                }
            }
            catch (Exception ex)
            {
                Util.ThrowError(Configuration.MsgErrorClearPdfFiles, ex, _THIS, _CLEARPDFFILES, currentPoint);
            }
        }
        #endregion

        #region Métodos Públicos
        /// <summary>
        /// Forwards unchanged to Util.ThrowError; Load reports its failures through it.
        /// </summary>
        public static void ThrowError(String message, Exception exception, String className, String idMetodo, String errPoint)
        {
            Util.ThrowError(message, exception, className, idMetodo, errPoint);
        }

        /// <summary>
        /// Cria nome do documento em pdf
        /// </summary>
        /// <param name="name">nome original do documento</param>
        /// <returns>novo nome em pdf</returns>
        public static System.String CreateDocumentPdfName(String name)
        {
            String currentPoint = "01";
            try
            {
                currentPoint = "02";
                // The name is placed in the work directory, e.g. "Relatorio.docx" becomes <work
                // dir>\Relatorio.docx.
                System.String nome = System.IO.Path.Combine(Configuration.WorkDirectoryInfo.FullName, name);
                currentPoint = "03";
                if (System.IO.Path.GetExtension(nome) != "")
                {
                    currentPoint = "04";
                    // Path.ChangeExtension with null removes the extension together with its dot,
                    // leaving <work dir>\Relatorio.
                    nome = System.IO.Path.ChangeExtension(nome, null);
                }

                currentPoint = "05";
                // "Relatorio.docx" thus ends as <work dir>\Relatorio.pdf, and a name without an
                // extension such as "Notas" becomes <work dir>\Notas.pdf.
                nome = nome + ".pdf";
                return nome;
            }
            catch (Exception ex)
            {
                Util.ThrowError(Configuration.MsgErrorCreateDocumentPdfName, ex, _THIS, _CREATEDOCUMENTPDFNAME, currentPoint);
            }

            // Reached only if Util.ThrowError returns instead of throwing.
            return null;
        }

        /// <summary>
        /// Executa o java do assinador eletronico
        /// </summary>
        /// <param name="documentName">nome do documento a ser convertido em pdf</param>
        public static void ExecuteAssinador(String documentName)
        {
            String currentPoint = "00";
            try
            {
                currentPoint = "01";
                //Coloca entre aspas caso haja espaços
                if (documentName.Contains(" "))
                {
                    // Quoting keeps the path a single token; for example, C:\x y.pdf is passed as
                    // file="C:\x y.pdf" rather than being split at the space.
                    documentName = '"' + documentName + '"';
                }

                // The arguments look like -jar "<jar path>" file=<pdf> autoOpenPdf=true
                // autoCloseApp=false; Boolean.ToString gives "True" or "False", and these are
                // lowered so the flags read true or false.
                currentPoint = "02";
                //constroi a string de parametros do assinador eletronico
                String param = string.Format("-jar \"{0}\" file={1} autoOpenPdf={2} autoCloseApp={3}", Configuration.AssinadorExeFileInfo.FullName, documentName, Configuration.AutoOpenPdfSetting.ToString().ToLower(), Configuration.AutoCloseAssinadorSetting.ToString().ToLower());

                currentPoint = "03";
                //verifica se existe variavel de ambiente para o java
                String javaPath = Environment.GetEnvironmentVariable("JAVA_HOME");
                if (!String.IsNullOrEmpty(javaPath))
                {
                    // With JAVA_HOME set, for example to C:\jdk, the executable becomes
                    // C:\jdk\bin\ followed by JavaSetting; otherwise JavaSetting alone is left for
                    // Process.Start to resolve.
                    javaPath = System.IO.Path.Combine(javaPath, @"bin\" + Configuration.JavaSetting);
                }
                else
                {
                    javaPath = Configuration.JavaSetting;
                }

                //Inicia o processo Assinador.jar
                System.Diagnostics.Process.Start(javaPath, param);
                return;
            }
            catch (Exception ex)
            {
                Util.ThrowError(Configuration.MsgErrorExecuteAssinador, ex, _THIS, _EXECUTEASSINADOR, currentPoint);
            }
        }
        #endregion

        #region Métodos de Inicialização
        /// <summary>
        /// Inicia o Assinador Eletronico
        /// </summary>
        public static void Startup(Boolean isFirstRun)
        {
            try
            {
                // The load screen appears only on a first run.
                ShowLoadScreen(isFirstRun);

                // Load returns true only when it created the work directory, so the configuration
                // dialog opens on the start that set up that directory.
                if (Load())
                {
                    // The load screen is closed before ShowConfig so that it is not still showing
                    // while the modal dialog is open.
                    CloseLoadScreen(isFirstRun);
                    //Exibe tela de configuração
                    ShowConfig();
                }
                else
                {
                    CloseLoadScreen(isFirstRun);
                }
            }
            catch (Exception err)
            {
                // Closing here as well keeps a failed load from leaving the load screen open when
                // the exception goes to the caller.
                CloseLoadScreen(isFirstRun);
                throw err;
            }
        }

        /// <summary>
        /// Desliga o Assinador Eletronico
        /// </summary>
        public static void Shutdown()
        {
        }

        /// <summary>
        /// Carga do Assinador
        /// </summary>
        public static Boolean Load()
        {
            String currentPoint = "00";
            Boolean created = false;

            try
            {
                currentPoint = "01";
                // Order matters: old PDFs are cleared first (harmless when the directory is
                // absent), the directory must exist before the jar is written into it, and the jar
                // and icon must exist before the shortcuts point at them.
                ClearPdfFiles();
                currentPoint = "02";
                created = CreateWorkDirectory();
                currentPoint = "03";
                SaveAssinador();

                currentPoint = "04";
                SaveIcon();
                currentPoint = "05";
                CreateShorcutDesktop();
                currentPoint = "06";
                CreateShortcutStartMenuProgram();

                // created reflects only CreateWorkDirectory; an exception from any step reaches
                // the catch below together with that step's checkpoint.
                return created;
            }
            catch (Exception ex)
            {
                ThrowError(Configuration.MsgErrorLoadAssinador, ex, _THIS, _LOADASSINADOR, currentPoint);
                // Reached only if ThrowError returns; false then keeps Startup from showing the
                // configuration dialog.
                return false;
            }
        }

        /// <summary>
        /// Exibe a tela de sobre
        /// </summary>
        public static void ShowAbout(Version version, String vstoTarget)
        {
            // The About box gets the add-in version, the Office target name, the EVDAREX logo, and
            // Orgao, Diretoria and Divisao from Configuration.
            Dev.Framework.AddIn.Forms.FrmAbout form = new Dev.Framework.AddIn.Forms.FrmAbout(version, Configuration.ApplicationName, vstoTarget, EvdarexLogo, Configuration.Orgao, Configuration.Diretoria, Configuration.Divisao);
            form.ShowDialog();
        }

        /// <summary>
        /// Exibe a seção de configurações
        /// </summary>
        public static void ShowConfig()
        {
            // The using block disposes the dialog once the modal ShowDialog call returns; the
            // dialog saves the settings itself when OK is pressed.
            using (FrmConfiguracao dialog = new FrmConfiguracao())
                dialog.ShowDialog();
        }

        public static void ShowLoadScreen(Boolean isFirstRun)
        {
            // Both load-screen methods act only on a first run, so later starts show no load
            // screen.
            if (isFirstRun) Dev.Framework.AddIn.Forms.FrmLoad.ShowLoadScreen(Configuration.LoadCaption, Configuration.MsgLoad1, Configuration.MsgLoad2, Configuration.AssinadorLogo);
        }

        public static void CloseLoadScreen(Boolean isFirstRun)
        {
            if (isFirstRun) Dev.Framework.AddIn.Forms.FrmLoad.CloseForm();
        }

        /// <summary>
        /// Pass-through accessors for the images held by Configuration.
        /// </summary>
        public static Image AssinadorLogo
        {
            get { return Configuration.AssinadorLogo; }
        }

        public static Image ConfigLogo
        {
            get { return Configuration.ConfigLogo; }
        }

        public static Image EvdarexLogo
        {
            get { return Configuration.EvdarexLogo; }
        }
        #endregion
    }
}

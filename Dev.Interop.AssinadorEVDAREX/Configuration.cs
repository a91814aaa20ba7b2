/*
 * Serves read-only text and image resources, user and application settings, and file-system paths
 * derived from both, all as static properties. The work folder path feeds the executable, icon and
 * shortcut paths. The executable and icon paths go through WorkDirectoryInfo, and each FileInfo or
 * DirectoryInfo property builds a fresh object on every read. The bool setters change only the
 * shared Settings.Default in memory, so SaveSettings must run afterwards for anything to persist.
 * Error and caption messages that use String.Format insert ApplicationName into their resource
 * text.
 */
using System;
using System.IO;
using System.Drawing;

namespace Dev.Interop.AssinadorEVDAREX {
    class Configuration {

        #region WORK DIRECTORY

        /// <summary>
        /// Relative folder name from resources: WorkPath puts it under UserDirectory, and
        /// ShortcutStartMenuProgramsLinkPath reuses it as the Start menu subfolder name.
        /// </summary>
        public static string WorkDirectory {
            get { return Properties.Resources.WorkDirectory; }
        }

        #endregion WORK DIRECTORY

        #region ICON

        public static string IconName {
            get { return Properties.Resources.IconName; }
        }

        #endregion ICON

        #region JAVA
        /// <summary>
        /// User-scoped with a default of javaw.exe when the user config holds no value; there is no
        /// setter here, and only SaveSettings writes it back.
        /// </summary>
        public static string JavaSetting {
            get { return Properties.Settings.Default.Java; }
        }

        /// <summary>
        /// This setter and the other bool setters change the shared Settings.Default in memory
        /// only; the value reaches disk only when SaveSettings runs.
        /// </summary>
        public static bool CreateShortcutDesktopSetting {
            get { return Properties.Settings.Default.CreateShortcutDesktop; }
            set { Properties.Settings.Default.CreateShortcutDesktop = value; }
        }

        public static bool CreateShortCutStartMenuProgramSetting {
            get { return Properties.Settings.Default.CreateShortcutStartMenuProgram; }
            set { Properties.Settings.Default.CreateShortcutStartMenuProgram = value; }
        }

        /// <summary>
        /// Application-scoped, so Settings exposes no setter and the user config cannot override
        /// it.
        /// </summary>
        public static string AssinadorPathSetting {
            get { return Properties.Settings.Default.AssinadorPath; }
        }

        /// <summary>
        /// File name placed inside the work folder; AssinadorExePath appends it to
        /// WorkDirectoryInfo.FullName.
        /// </summary>
        public static string AssinadorExeSetting {
            get { return Properties.Settings.Default.AssinadorExe; }
        }

        public static bool AutoOpenPdfSetting {
            get { return Properties.Settings.Default.AutoOpenPdf; }
            set { Properties.Settings.Default.AutoOpenPdf = value;  }
        }

        public static bool AutoCloseAssinadorSetting {
            get { return Properties.Settings.Default.AutoCloseAssinador; }
            set { Properties.Settings.Default.AutoCloseAssinador = value; }
        }

        /// <summary>
        /// Call after any setter for the change to persist; Save writes every user-scoped value of
        /// Settings.Default in one go.
        /// </summary>
        public static void SaveSettings() {
            // O provedor de configurações do Mono grava vazia a configuração que nunca foi lida
            Properties.Settings.Default.Java = JavaSetting;
            Properties.Settings.Default.Save();
        }

        #endregion JAVA

        #region PATH

        /// <summary>
        /// Uses the system drive root when SystemDirectory starts with a drive letter, e.g.
        /// C:\Windows\system32 gives C:, with no trailing backslash because callers add it; paths
        /// with no colon at index 1 fall back to the user profile folder.
        /// </summary>
        static string UserDirectory {
            get { return Environment.SystemDirectory.IndexOf(':') == 1 ? Environment.SystemDirectory.Substring(0, 2) : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile); }
        }

        static string DesktopDirectory {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory); }
        }

        static string ProgramsDirectory {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.Programs); }
        }

        #endregion PATH

        #region DISCLOSURE

        public static string ApplicationName {
            get { return Properties.Resources.ApplicationName; }
        }
        public static string ShortcutDescription {
            get { return Properties.Resources.ShortcutDescription; }
        }
        /// <summary>
        /// Shortcut file name, e.g. an ApplicationName of X gives X.lnk; both shortcut paths end
        /// with it.
        /// </summary>
        static string AssinadorShortcutLink {
            get { return String.Format("{0}.lnk",Properties.Resources.ApplicationName); }
        }

        #endregion DISCLOSURE

        #region PATH

        /// <summary>
        /// Goes through WorkDirectoryInfo.FullName instead of WorkPath, so DirectoryInfo normalizes
        /// the folder part.
        /// </summary>
        static string IconPath {
            get { return String.Format("{0}\\{1}", WorkDirectoryInfo.FullName , IconName); }
        }

        /// <summary>
        /// Example: system drive C: and WorkDirectory X give C:\X; with the profile fallback, the
        /// profile folder takes the place of C:.
        /// </summary>
        static string WorkPath {
            get { return string.Format("{0}\\{1}", UserDirectory, WorkDirectory); }
        }

        /// <summary>
        /// With the default AssinadorExe setting this is the work folder followed by
        /// \AssinadorEVDAREX.jar.
        /// </summary>
        static string AssinadorExePath {
            get { return String.Format("{0}\\{1}", WorkDirectoryInfo.FullName, AssinadorExeSetting ); }
        }

        static string ShortcutDesktopLinkPath {
            get { return string.Format("{0}\\{1}", DesktopDirectory, AssinadorShortcutLink); }
        }

        /// <summary>
        /// Puts the link inside a Start menu subfolder named after WorkDirectory, not directly in
        /// Programs.
        /// </summary>
        static string ShortcutStartMenuProgramsLinkPath {
            get { return string.Format("{0}\\{1}\\{2}", ProgramsDirectory, WorkDirectory, AssinadorShortcutLink); }
        }

        static string ShortcutStartMenuProgramsFilePath {
            get { return string.Format("{0}\\{1}\\{2}", ProgramsDirectory, WorkDirectory, AssinadorShortcutLink); }
        }

        #endregion PATH

        #region FILEINFO

        /// <summary>
        /// Every read builds a new object, so Exists reflects the file system at that moment; keep
        /// a returned object and call Refresh on it to see later changes.
        /// </summary>
        public static DirectoryInfo WorkDirectoryInfo {
            get { return new DirectoryInfo(WorkPath); }
        }

        public static FileInfo AssinadorExeFileInfo {
            get { return new FileInfo (AssinadorExePath ); }
        }

        public static FileInfo IconFileInfo {
            get { return new FileInfo (IconPath ); }
        }

        public static FileInfo ShortcutDesktopFileInfo {
            get { return new FileInfo (ShortcutDesktopLinkPath); }
        }

        public static FileInfo ShortcutStartMenuProgramsFileInfo {
            get { return new FileInfo (ShortcutStartMenuProgramsFilePath); }
        }

        #endregion FILEINFO

        #region IMAGE

        public static Icon Icon {
            get { return Properties.Resources.ico; }
        }

        #endregion IMAGE

        #region MESG EXCEPTION

        public static string MsgErrorWriteStreamFile {
            get { return Properties.Resources.MsgErrorWriteStreamFile;  }
        }

        public static string MsgErrorDownloadStreamFile {
            get { return Properties.Resources.MsgErrorDownloadStreamFile;  }
        }

        public static string MsgErrorSaveIcon {
            get { return Properties.Resources.MsgErrorSaveIcon;  }
        }

        public static string MsgErrorFileNotFound {
            get { return Properties.Resources.MsgErrorFileNotFound; }
        }

        public static string MsgErrorSaveAssinador{
            // The resource text is a format string filled with ApplicationName as argument {0};
            // the other String.Format messages and LoadCaption work the same way.
            get { return String.Format(Properties.Resources.MsgErrorSaveAssinador, ApplicationName); }
        }

        public static string MsgErrorSaveAssinadorDownloadError {
            get { return Properties.Resources.MsgErrorSaveAssinadorDownloadError; }
        }

        public static string MsgErrorCreateShortcutDesktop {
            get { return Properties.Resources.MsgErrorCreateShortcutDesktop; }
        }

        public static string MsgErrorCreateShortCutStartMenuProgram {
            get { return Properties.Resources.MsgErrorCreateShortCutStartMenuProgram; }
        }

        public static string MsgErrorClearPdfFiles {
            get { return Properties.Resources.MsgErrorClearPdfFiles; }
        }

        public static string MsgErrorCreateDocumentPdfName {
            get { return Properties.Resources.MsgErrorCreateDocumentPdfName; }
        }

        public static string MsgErrorSaveAsPdfNotFound {
            get { return Properties.Resources.MsgErrorSaveAsPdfNotFound; }
        }

        public static string MsgErrorAssinar {
            get { return String.Format(Properties.Resources.MsgErrorAssinar , ApplicationName); }
        }

        public static string MsgErrorExecuteAssinador {
            get { return String.Format(Properties.Resources.MsgErrorExecuteAssinador, ApplicationName); }
        }

        public static string MsgErrorLoadAssinador {
            get { return String.Format(Properties.Resources.MsgErrorLoadAssinador , ApplicationName); }
        }

        #endregion  MESG EXCEPTION

        #region MESG

        public static string MsgLoad1 {
            get { return Properties.Resources.MsgLoad1; }
        }

        public static string MsgLoad2 {
            get { return Properties.Resources.MsgLoad2; }
        }

        public static string LoadCaption {
            get { return String.Format(Properties.Resources.LoadCaption , ApplicationName); }
        }

        #endregion MESG

        #region IMAGE

        public static Bitmap AssinadorLogo { 
            get { return Properties.Resources.assinador; }
        }

        public static Bitmap ConfigLogo {
            get { return Properties.Resources.gear; }
        }

        public static Bitmap EvdarexLogo {
            get { return Properties.Resources.BrasaoEVDAREX; }
        }

        #endregion IMAGE

        #region  CONFIGURACAO

        public static string Orgao {
            get { return Properties.Resources.Orgao; }
        }

        public static string Diretoria {
            get { return Properties.Resources.Diretoria; }
        }

        public static string Divisao {
            get { return Properties.Resources.Divisao; }
        }

        #endregion  CONFIGURACAO

        #region VSTO

        /// <summary>
        /// Maps each known target to its resource string; any other enum value gives an empty
        /// string instead of throwing.
        /// </summary>
        public static string GetVstoTarget(EnumVstoTarget vstoTarget) {
            switch (vstoTarget) {
                case EnumVstoTarget.Word:
                    return Properties.Resources.VstoWord; 
                case EnumVstoTarget.Excel:
                    return Properties.Resources.VStoExcel;
                default:
                    return "";
            }
        }
        
        #endregion VSTO

        #region RIBBON
        public static string RibbonMnuAssinarPdf {
            get { return Properties.Resources.RibbonMnuAssinarPdf; }
        }

        public static string RibbonMnuConfigurar {
            get { return Properties.Resources.RibbonMnuConfigurar; }
        }

        public static string RibbonMnuSobre {
            get { return Properties.Resources.RibbonMnuSobre; }
        }

        public static string RibbonMnuAssinarPdfToolTip {
            get { return Properties.Resources.RibbonMnuAssinarPdfToolTip; }
        }

        public static string RibbonMnuConfigurarToolTip {
            get { return Properties.Resources.RibbonMnuConfigurarToolTip; }
        }

        public static string RibbonMnuSobreToolTip {
            get { return Properties.Resources.RibbonMnuSobreToolTip; }
        }

        #endregion RIBBON
    }
}

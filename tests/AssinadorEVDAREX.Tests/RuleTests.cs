/*
 * Checks the Manager rules that the jobs depend on: naming the PDF, launching the signer when
 * paths contain spaces, nesting each step's code in a download error, reporting a missing document
 * in a message box, and showing the loading screen only once.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dev.Framework.AddIn.Forms;
using Dev.Interop.AssinadorEVDAREX;
using OfficeHost;
using Xunit;

namespace AssinadorEVDAREX.Tests
{
    /// <summary>
    /// The rules and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void PdfNameIsTheDocumentsNameInTheWorkFolderWithItsExtensionReplaced()
        {
            string work = Configuration.WorkDirectoryInfo.FullName;

            // An extension is replaced (relatorio.docx becomes relatorio.pdf), and a name without
            // one gets .pdf appended (planilha becomes planilha.pdf).
            Assert.Equal(Path.Combine(work, "relatorio.pdf"), Manager.CreateDocumentPdfName("relatorio.docx"));
            Assert.Equal(Path.Combine(work, "planilha.pdf"), Manager.CreateDocumentPdfName("planilha"));
        }

        /// <summary>
        /// Runs once with java found through JAVA_HOME and once through the full path held in the
        /// Java setting.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SignerGetsPathsWithSpacesAsOneArgumentWithOrWithoutJavaHome(bool javaHome)
        {
            Host.RecordJava(javaHome);
            string jar = Configuration.AssinadorExeSetting;
            // A jar name containing a space; the finally block restores the old name so later
            // tests see the usual jar.
            Dev.Interop.AssinadorEVDAREX.Properties.Settings.Default["AssinadorExe"] = "Assinador EVDAREX.jar";
            try
            {
                Manager.ExecuteAssinador(Path.Combine(Host.Folder, "meu documento.pdf"));

                // Skip(1) passes over -jar; since the recorder writes one argument per line, each
                // path with a space must come through as a single line.
                Assert.Equal(new[] { Configuration.AssinadorExeFileInfo.FullName, "file=" + Path.Combine(Host.Folder, "meu documento.pdf") }, Host.JavaArguments().Skip(1).Take(2));
            }
            finally
            {
                Dev.Interop.AssinadorEVDAREX.Properties.Settings.Default["AssinadorExe"] = jar;
            }
        }

        [Fact]
        public void FailedDownloadIsReportedWithEachStepsPoint()
        {
            // Clean removes the work folder so Load has to download, and PortalFails makes the
            // portal answer 404 to every request.
            Host.Clean();
            Host.PortalFails = true;
            try
            {
                Exception error = Assert.Throws<Exception>(() => Manager.Load());

                // Each layer wraps the inner message as "message (CODE: inner", so the outer load
                // error contains the download error, which in turn contains the stream error.
                Assert.StartsWith(string.Format("{0} (MANAGER.LOADASSINADOR.03: {1} (MANAGER.DOWNLOADASSINADOR.01: {2} (UTIL.DOWNLOADSTREAMFILE.02: ",
                    Configuration.MsgErrorLoadAssinador, Configuration.MsgErrorSaveAssinadorDownloadError, Configuration.MsgErrorDownloadStreamFile), error.Message);
                Assert.Contains("404", error.Message);
            }
            finally
            {
                Host.PortalFails = false;
            }
        }

        [Fact]
        public void SigningWithNoDocumentOpenShowsTheErrorInAMessageBox()
        {
            // With no document, ActiveDocument throws; the error must end up in a message box
            // carrying the exclamation caption, and no PDF may be left behind.
            var ribbon = Host.Start(EnumVstoTarget.Word, new WordApplication(null));

            var boxes = Host.Answering(form => form.Close(), () => ribbon.OnClick(new RibbonControl("btnAssinar")));

            Assert.Equal(Dev.Interop.AssinadorEVDAREX.Properties.Resources.MsgCaptionExclamation, Assert.Single(boxes).Text);
            Assert.Empty(Directory.GetFiles(Configuration.WorkDirectoryInfo.FullName, "*.pdf"));
        }

        [Fact]
        public void LoadingScreenIsShownOnceOnlyOnAFirstRunAndCloses()
        {
            Func<FrmLoad[]> screens = () => Application.OpenForms.OfType<FrmLoad>().Where(f => f.Visible).ToArray();

            // A call with false shows nothing. The screen appears only after the call returns,
            // hence the wait, and the sleep gives any second screen time to show before Single
            // checks there is one.
            Manager.ShowLoadScreen(false);
            Manager.ShowLoadScreen(true);
            Host.WaitUntil(() => screens().Any());
            Manager.ShowLoadScreen(true);
            System.Threading.Thread.Sleep(500);

            Assert.Equal(Configuration.LoadCaption, Assert.Single(screens()).Text);
            Manager.CloseLoadScreen(true);
            Host.WaitUntil(() => !screens().Any());
        }
    }
}

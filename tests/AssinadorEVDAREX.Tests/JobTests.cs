using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Dev.Interop.AssinadorEVDAREX;
using OfficeHost;
using Xunit;
using Settings = Dev.Interop.AssinadorEVDAREX.Properties.Settings;

namespace AssinadorEVDAREX.Tests
{
    /// <summary>
    /// One test a job, through OfficeRibbon as OfficeHost drives it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Shared gallery control; its id is what the gallery callbacks below are given for every
        /// item index.
        /// </summary>
        private static readonly RibbonControl Gallery = new RibbonControl("galAssinador");

        /// <summary>
        /// Where the add-in is expected to leave its PDFs, so a test can name a file without
        /// repeating the folder logic.
        /// </summary>
        private static string WorkFile(string name)
        {
            return Path.Combine(Configuration.WorkDirectoryInfo.FullName, name);
        }

        [Fact]
        public void FirstStartPreparesTheWorkFolderAndALaterStartOnlyClearsOldPdfs()
        {
            Host.Clean();
            // The settings dialog below is only closed, never confirmed, yet the asserts expect a
            // desktop shortcut and no Start menu one, so these two settings alone decide which
            // shortcuts the first start makes.
            Settings.Default.CreateShortcutDesktop = true;
            Settings.Default.CreateShortcutStartMenuProgram = false;
            // Downloads counts every request the portal has seen in the run, failed ones included,
            // so the check compares against the count taken here rather than a fixed number.
            int downloads = Host.Downloads;
            var ribbon = new OfficeRibbon(new Version(1, 0, 0, 0), EnumVstoTarget.Word, true);

            // With no document open, the first start must still finish: it opens exactly one modal
            // dialog, downloads the signer once and writes the icon and shortcuts.
            var dialogs = Host.Answering(form => form.Close(), () => ribbon.Startup(new WordApplication(null)));

            Assert.IsType<FrmConfiguracao>(Assert.Single(dialogs));
            Assert.Equal(Host.Signer, File.ReadAllBytes(Configuration.AssinadorExeFileInfo.FullName));
            Assert.Equal(downloads + 1, Host.Downloads);
            Assert.True(Configuration.IconFileInfo.Exists);
            Assert.True(Configuration.ShortcutDesktopFileInfo.Exists);
            Assert.False(Configuration.ShortcutStartMenuProgramsFileInfo.Exists);

            // A leftover PDF in the work folder, which a later start (third constructor argument
            // false) is expected to delete without fetching the signer again.
            File.WriteAllText(WorkFile("antigo.pdf"), "%PDF-");
            Host.Start(EnumVstoTarget.Word, new WordApplication(null));
            Assert.False(File.Exists(WorkFile("antigo.pdf")));
            Assert.Equal(downloads + 1, Host.Downloads);
        }

        [Fact]
        public void RibbonXmlNamesItsCallbacksAndTheGalleryAnswersThreeItems()
        {
            var ribbon = new OfficeRibbon(new Version(1, 0), EnumVstoTarget.Word, false);
            XElement ui = XElement.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));

            // Every attribute whose name starts with on or get counts as a callback; there must be
            // ten, and GetMethod, which finds only public methods here, must find each one on
            // OfficeRibbon.
            var callbacks = ui.DescendantsAndSelf().Attributes().Where(a => a.Name.LocalName.StartsWith("on") || a.Name.LocalName.StartsWith("get")).ToList();
            Assert.Equal(10, callbacks.Count);
            Assert.All(callbacks, a => Assert.NotNull(typeof(OfficeRibbon).GetMethod(a.Value)));
            Assert.Equal(3, ribbon.GetItemCount(Gallery));
            var items = Enumerable.Range(0, 3).Select(i => new[] { ribbon.GetItemID(Gallery, i), ribbon.GetItemLabel(Gallery, i), ribbon.GetItemScreenTip(Gallery, i) });
            Assert.Equal(new[]
            {
                new[] { "imgAssinar", "Assinar PDF", "Salva o documento como PDF e o assina" },
                new[] { "imgConfigurar", "Configurar", "Abre as configurações do assinador" },
                new[] { "imgSobre", "Sobre", "Mostra informações sobre o assinador" },
            }, items);
            // The images are compared by size only, item 0 against the signer logo, 1 against the
            // config logo and 2 against the EVDAREX logo.
            Assert.Equal(new[] { Configuration.AssinadorLogo.Size, Configuration.ConfigLogo.Size, Configuration.EvdarexLogo.Size }, Enumerable.Range(0, 3).Select(i => ribbon.GetItemImage(Gallery, i).Size));
        }

        [Fact]
        public void SigningFromWordSavesThePdfAndStartsTheSignerOnIt()
        {
            var ribbon = Host.Start(EnumVstoTarget.Word, new WordApplication(Host.Document("carta.txt", "Prezado senhor,", "Segue o documento.")));
            // Java is found through JAVA_HOME, and the recording script captures the arguments
            // that the signer is started with.
            Host.RecordJava(javaHome: true);
            Settings.Default.AutoOpenPdf = true;
            Settings.Default.AutoCloseAssinador = false;

            Host.Quietly(() => ribbon.OnClick(new RibbonControl("btnAssinar")));

            Assert.StartsWith("%PDF-", File.ReadAllText(WorkFile("carta.pdf")));
            // The two settings reach java as lowercase booleans after the jar and the file=path
            // argument, here autoOpenPdf=true and autoCloseApp=false; the PDF takes the document's
            // name, carta.txt giving carta.pdf.
            Assert.Equal(new[] { "-jar", Configuration.AssinadorExeFileInfo.FullName, "file=" + WorkFile("carta.pdf"), "autoOpenPdf=true", "autoCloseApp=false" }, Host.JavaArguments());
        }

        [Fact]
        public void SigningFromExcelExportsThePdfAndStartsTheSignerOnIt()
        {
            var ribbon = Host.Start(EnumVstoTarget.Excel, new ExcelApplication(Host.Document("tabela.csv", "item,valor", "papel,10")));
            Host.RecordJava(javaHome: true);
            Settings.Default.AutoOpenPdf = false;
            Settings.Default.AutoCloseAssinador = true;

            // The same signing job reached through gallery item 0 instead of the button, with the
            // settings inverted to show that each one is passed through separately.
            Host.Quietly(() => ribbon.OnGalleryClick(Gallery, "imgAssinar", 0));

            Assert.StartsWith("%PDF-", File.ReadAllText(WorkFile("tabela.pdf")));
            Assert.Equal(new[] { "-jar", Configuration.AssinadorExeFileInfo.FullName, "file=" + WorkFile("tabela.pdf"), "autoOpenPdf=false", "autoCloseApp=true" }, Host.JavaArguments());
        }

        [Fact]
        public void SettingsDialogSavesAndMakesTheCheckedShortcutsOnOkAndNothingOnCancel()
        {
            var ribbon = Host.Start(EnumVstoTarget.Word, new WordApplication(null));
            // Host.Start leaves earlier shortcuts in place, so both are removed and the asserts
            // see only what the dialog's OK creates.
            Configuration.ShortcutDesktopFileInfo.Delete();
            Configuration.ShortcutStartMenuProgramsFileInfo.Delete();
            string[] boxes = { "chkAtalho", "chkStartMenuProgram", "chkAutoOpenPdf", "chkAutoCloseAssinador" };
            bool[] choices = { true, false, false, true };
            Func<bool[]> saved = () =>
            {
                // Reload rereads the stored values, so only settings that the dialog actually
                // saved are counted.
                Settings.Default.Reload();
                return new[] { Configuration.CreateShortcutDesktopSetting, Configuration.CreateShortCutStartMenuProgramSetting, Configuration.AutoOpenPdfSetting, Configuration.AutoCloseAssinadorSetting };
            };
            Action<bool[], string> answer = (values, button) => Host.Answering(form =>
            {
                // form.Controls[name] searches only the form's direct children, so these boxes and
                // buttons must sit directly on the form.
                for (int i = 0; i < boxes.Length; i++) ((CheckBox)form.Controls[boxes[i]]).Checked = values[i];
                ((Button)form.Controls[button]).PerformClick();
            }, () => ribbon.OnGalleryClick(Gallery, "imgConfigurar", 1));

            answer(choices, "btnOk");
            Assert.Equal(choices, saved());
            Assert.True(Configuration.ShortcutDesktopFileInfo.Exists);
            Assert.False(Configuration.ShortcutStartMenuProgramsFileInfo.Exists);

            // The inverted values would check the Start menu box, so a shortcut appearing there,
            // or any changed setting, would show that Cancel saved something.
            answer(choices.Select(c => !c).ToArray(), "btnCancelar");
            Assert.Equal(choices, saved());
            Assert.False(Configuration.ShortcutStartMenuProgramsFileInfo.Exists);
        }

        [Fact]
        public void AboutBoxShowsTheProgramTheTargetTheOrganisationAndTheVersion()
        {
            var ribbon = Host.Start(EnumVstoTarget.Excel, new ExcelApplication(null));
            string[] labels = { "lblPrograma", "lblVsto", "lblOrgao", "lblDiretoria", "lblDivisao", "lblVersao" };
            // Stays null if no dialog opens, which makes the Equal below fail.
            string[] texts = null;

            Host.Answering(form =>
            {
                texts = labels.Select(name => form.Controls[name].Text).ToArray();
                form.Close();
            }, () => ribbon.OnGalleryClick(Gallery, "imgSobre", 2));

            Assert.Equal(new[] { "Assinador EVDAREX", "Microsoft Excel", "EVDAREX", "Diretoria de Tecnologia da Informação", "Divisão de Sistemas", "2.3.4.5" }, texts);
        }
    }
}

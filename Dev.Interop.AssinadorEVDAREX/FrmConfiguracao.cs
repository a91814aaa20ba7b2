using System;
using System.Windows.Forms;

namespace Dev.Interop.AssinadorEVDAREX
{
    /// <summary>
    /// Formulário de configuração
    /// </summary>
    internal partial class FrmConfiguracao : Form
    {
        /// <summary>
        /// Construtor
        /// </summary>
        public FrmConfiguracao()
        {
            // Must run first; the check boxes are null until it creates them.
            InitializeComponent();
            
            //inicializa os controles com as informacoes Settings
            chkAtalho.Checked = Configuration.CreateShortcutDesktopSetting;
            chkAutoOpenPdf.Checked = Configuration.AutoOpenPdfSetting;
            chkAutoCloseAssinador.Checked = Configuration.AutoCloseAssinadorSetting;
            chkStartMenuProgram.Checked = Configuration.CreateShortCutStartMenuProgramSetting;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            //Grava as configurações realizadas
            Configuration.CreateShortcutDesktopSetting = chkAtalho.Checked;
            Configuration.AutoOpenPdfSetting = chkAutoOpenPdf.Checked;
            Configuration.AutoCloseAssinadorSetting = chkAutoCloseAssinador.Checked;
            Configuration.CreateShortCutStartMenuProgramSetting = chkStartMenuProgram.Checked;

            // Saved before creating shortcuts, so a shortcut failure does not lose the chosen
            // options.
            Configuration.SaveSettings();

            //Cria atalhos se as configurações tiverem ativado para isso
            if (chkAtalho.Checked)
            {
                // Only creates; clearing a box never removes an existing shortcut.
                Manager.CreateShorcutDesktop();
            }
            //Cria atalhos se as configurações tiverem ativado para isso
            if (chkStartMenuProgram.Checked)
            {
                Manager.CreateShortcutStartMenuProgram();
            }

            Close();
        }

        /// <summary>
        /// Esc also ends here via CancelButton; nothing is saved, so box changes are discarded.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

namespace Dev.Interop.AssinadorEVDAREX
{
    partial class FrmConfiguracao
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfiguracao));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.chkAtalho = new System.Windows.Forms.CheckBox();
            this.chkAutoCloseAssinador = new System.Windows.Forms.CheckBox();
            this.chkAutoOpenPdf = new System.Windows.Forms.CheckBox();
            this.chkStartMenuProgram = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = global::Dev.Interop.AssinadorEVDAREX.Properties.Resources.BtnOk;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            resources.ApplyResources(this.btnCancelar, "btnCancelar");
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Text = global::Dev.Interop.AssinadorEVDAREX.Properties.Resources.BtnCancel;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // chkAtalho
            // 
            resources.ApplyResources(this.chkAtalho, "chkAtalho");
            this.chkAtalho.Name = "chkAtalho";
            this.chkAtalho.Text = global::Dev.Interop.AssinadorEVDAREX.Properties.Resources.LblConfigCreateShortcutDesktop;
            this.chkAtalho.UseVisualStyleBackColor = true;
            // 
            // chkAutoCloseAssinador
            // 
            resources.ApplyResources(this.chkAutoCloseAssinador, "chkAutoCloseAssinador");
            this.chkAutoCloseAssinador.Name = "chkAutoCloseAssinador";
            this.chkAutoCloseAssinador.Text = global::Dev.Interop.AssinadorEVDAREX.Properties.Resources.LblConfigCloseAssinador;
            this.chkAutoCloseAssinador.UseVisualStyleBackColor = true;
            // 
            // chkAutoOpenPdf
            // 
            resources.ApplyResources(this.chkAutoOpenPdf, "chkAutoOpenPdf");
            this.chkAutoOpenPdf.Name = "chkAutoOpenPdf";
            this.chkAutoOpenPdf.Text = global::Dev.Interop.AssinadorEVDAREX.Properties.Resources.LblConfigOpenPdf;
            this.chkAutoOpenPdf.UseVisualStyleBackColor = true;
            // 
            // chkStartMenuProgram
            // 
            resources.ApplyResources(this.chkStartMenuProgram, "chkStartMenuProgram");
            this.chkStartMenuProgram.Name = "chkStartMenuProgram";
            this.chkStartMenuProgram.Text = global::Dev.Interop.AssinadorEVDAREX.Properties.Resources.LblConfigCreateShortcutStartup;
            this.chkStartMenuProgram.UseVisualStyleBackColor = true;
            // 
            // FrmConfiguracao
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.Controls.Add(this.chkStartMenuProgram);
            this.Controls.Add(this.chkAutoOpenPdf);
            this.Controls.Add(this.chkAutoCloseAssinador);
            this.Controls.Add(this.chkAtalho);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfiguracao";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.CheckBox chkAtalho;
        private System.Windows.Forms.CheckBox chkAutoCloseAssinador;
        private System.Windows.Forms.CheckBox chkAutoOpenPdf;
        private System.Windows.Forms.CheckBox chkStartMenuProgram;
    }
}

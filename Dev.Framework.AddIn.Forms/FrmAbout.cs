/*
 * Shows a topmost, fixed-size tool window that stays out of the taskbar and has no icon. The
 * layout and default texts come from the form's resources. The constructor then replaces the name,
 * target, logo and organisation fields with its arguments, and fills the version label.
 */
using System;
using System.Drawing;
namespace Dev.Framework.AddIn.Forms
{
	/// <summary>
	/// About box showing the program name, target, logo, organisation
	/// details and version.
	/// </summary>
	public class FrmAbout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPrograma;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblVsto;
		private System.Windows.Forms.Label lblOrgao;
		private System.Windows.Forms.Label lblDiretoria;
		private System.Windows.Forms.Label lblDivisao;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblVersao;

		/// <summary>
		/// Stays null unless the designer adds components, which is why Dispose checks it first.
		/// </summary>
		private System.ComponentModel.Container components = null;

		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
			this.lblPrograma = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblVsto = new System.Windows.Forms.Label();
			this.lblOrgao = new System.Windows.Forms.Label();
			this.lblDiretoria = new System.Windows.Forms.Label();
			this.lblDivisao = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblVersao = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.lblPrograma, "lblPrograma");
			this.lblPrograma.Name = "lblPrograma";
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			resources.ApplyResources(this.lblVsto, "lblVsto");
			this.lblVsto.Name = "lblVsto";
			resources.ApplyResources(this.lblOrgao, "lblOrgao");
			this.lblOrgao.Name = "lblOrgao";
			resources.ApplyResources(this.lblDiretoria, "lblDiretoria");
			this.lblDiretoria.Name = "lblDiretoria";
			resources.ApplyResources(this.lblDivisao, "lblDivisao");
			this.lblDivisao.Name = "lblDivisao";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			resources.ApplyResources(this.lblVersao, "lblVersao");
			this.lblVersao.Name = "lblVersao";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblVersao);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lblDivisao);
			this.Controls.Add(this.lblDiretoria);
			this.Controls.Add(this.lblOrgao);
			this.Controls.Add(this.lblVsto);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblPrograma);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAbout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Labels take the given texts as they are. The version argument is read only when no
		/// debugger is attached.
		/// </summary>
		public FrmAbout(Version version, string systemName, string vstoTarget, Image logo, string orgao, string diretoria, string divisao)
		{
			// Required for Windows Form Designer support
			this.InitializeComponent();

			// These assignments run after InitializeComponent, so they replace any text the
			// resources gave these labels.
			this.lblPrograma.Text = systemName;
			this.lblVsto.Text = vstoTarget;
			this.pictureBox1.Image = logo;

			this.lblOrgao.Text = orgao;
			this.lblDiretoria.Text = diretoria;
			this.lblDivisao.Text = divisao;

			if (System.Diagnostics.Debugger.IsAttached)
			{
				this.lblVersao.Text = "Debug";
			}
			else
			{
				this.lblVersao.Text = string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
			}


		}
	}
}

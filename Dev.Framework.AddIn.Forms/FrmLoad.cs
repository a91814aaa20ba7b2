/*
 * Shows a topmost wait window with a caption, two message lines and an image on its own background
 * thread, so it keeps painting while the calling thread is busy. ShowLoadScreen starts that
 * thread, which runs a message loop for the form until CloseForm aborts it. The static fields link
 * these calls.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Dev.Framework.AddIn.Forms
{
    public class FrmLoad : Form
    {
        /// <summary>
        /// While set, ShowLoadScreen does nothing, so a second call cannot start another screen.
        /// </summary>
        private static Thread _thread;
        private static FrmLoad _form;

        private System.ComponentModel.IContainer components = null;
        private Label lblMensagem2;
        private PictureBox picture;
        private Label lblMensagem1;

        public FrmLoad(string caption, string mensagem1, string mensagem2, Image image)
        {
            UseWaitCursor = true;
            InitializeComponent();
            lblMensagem1.Text = mensagem1;
            lblMensagem2.Text = mensagem2;
            picture.Image = image;
            Text = caption;

            Application.DoEvents();
        }

        private static void ShowForm(string caption, string mensagem1, string mensagem2, Image image)
        {
            FrmLoad form = _form = new FrmLoad(caption, mensagem1, mensagem2, image);
            // Blocks this thread in the form's message loop until the form closes or the thread is
            // aborted.
            try { Application.Run(form); }
            // CloseForm aborts this thread; Mono leaves a dead thread's windows on screen.
            finally { form.Dispose(); }
        }


        public static void CloseForm()
        {
            // Any exception, such as from a null _thread when no screen was shown, is swallowed.
            try
            {
                if (_thread.IsAlive)
                {
                    _thread.Abort();
                    _thread = null;
                    _form = null;
                }
            }
            catch
            {
                // ignored
            }
        }

        public static void ShowLoadScreen(string caption, string mensagem1, string mensagem2, Image image)
        {
            if (_thread != null)
                return;

            ThreadStart ts = () => ShowForm(caption, mensagem1, mensagem2, image);
            // A background thread does not keep the process alive if CloseForm is never called.
            _thread = new Thread(ts)
            {
                IsBackground = true
            };
            // Windows Forms needs a single-threaded apartment thread.
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoad));
            lblMensagem2 = new Label();
            picture = new PictureBox();
            lblMensagem1 = new Label();
            ((System.ComponentModel.ISupportInitialize) (picture)).BeginInit();
            SuspendLayout();
            resources.ApplyResources(lblMensagem2, "lblMensagem2");
            lblMensagem2.Name = "lblMensagem2";
            lblMensagem2.UseWaitCursor = true;
            resources.ApplyResources(picture, "picture");
            picture.Name = "picture";
            picture.TabStop = false;
            picture.UseWaitCursor = true;
            resources.ApplyResources(lblMensagem1, "lblMensagem1");
            lblMensagem1.Name = "lblMensagem1";
            lblMensagem1.UseWaitCursor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            ControlBox = false;
            Controls.Add(lblMensagem1);
            Controls.Add(picture);
            Controls.Add(lblMensagem2);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmLoad";
            ShowIcon = false;
            ShowInTaskbar = false;
            TopMost = true;
            UseWaitCursor = true;
            ((System.ComponentModel.ISupportInitialize) (picture)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo;

namespace DotWrapper
{
    /// <summary>
    /// The borderless window that holds the page on view in pnlContent.
    /// </summary>
    public class FrmParent : Form
    {
        public Panel pnlContent = new Panel();

        public FrmParent()
        {
            this.pnlContent.Dock = DockStyle.Fill;
            this.Controls.Add(this.pnlContent);
            this.ClientSize = new Size(600, 420);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = Properties.Resources.Installer;
            this.Text = "Product";
        }
    }

    public static class Program
    {
        public static FrmParent FrmParent;

        [STAThread]
        public static void Main()
        {
            Start();
            Application.Run(FrmParent);
        }

        /// <summary>
        /// Creates the window and the pages in the wizard's order; once the window is shown, the
        /// loading page is on view until the wizard moves on to the splash page.
        /// </summary>
        public static void Start()
        {
            FrmParent = new FrmParent();
            FormPageManager manager = FormPageManager.GetManager();
            manager.AddForm("loadingPage", new FrmLoadingPage());
            manager.AddForm("splashPage", new FrmSplashPage());
            manager.AddForm("licensePage", new FrmLicensePage());
            manager.AddForm("installLocationPage", new FrmInstallLocationPage());
            manager.AddForm("componentsPage", new FrmComponentsPage());
            manager.AddForm("tasksPage", new FrmTasksPage());
            manager.AddForm("optionalPage", new FrmOptionalPage());
            manager.AddForm("progressPage", new FrmProgressPage());
            Timer loading = new Timer { Interval = 1500 };
            loading.Tick += (s, e) =>
            {
                loading.Stop();
                manager.LoadNextForm();
            };
            FrmParent.Shown += (s, e) =>
            {
                manager.LoadFormName("loadingPage");
                loading.Start();
            };
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo
{
    /// <summary>
    /// Base of every wizard page. A page is shown inside DotWrapper.Program.FrmParent.pnlContent;
    /// the window has no border, so the pages move it and ask before it is closed.
    /// </summary>
    public class DotForm : Form
    {
        /// <summary>
        /// Set by the splash page: true walks through every step, false skips to the offers page.
        /// </summary>
        public static bool customInstall;

        public DotForm()
        {
            // The dark ground of the loading animation, under the pages' light texts.
            this.BackColor = Color.FromArgb(25, 27, 49);
            // The Shown event comes once in a form's life; a page is shown again on every visit.
            this.VisibleChanged += (s, e) =>
            {
                if (this.Visible)
                {
                    OnShown(s, e);
                }
            };
            this.FormClosing += CloseForm;
        }

        private bool visibleChangedRaised;

        protected override void OnVisibleChanged(EventArgs e)
        {
            visibleChangedRaised = true;
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Mono raises no VisibleChanged when a page it has hidden is shown again; the pages
        /// rely on it on every show, so it is raised here where it was left out.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            bool wasVisible = this.Visible;
            visibleChangedRaised = false;
            base.SetVisibleCore(value);
            if (value && !wasVisible && !visibleChangedRaised)
            {
                OnVisibleChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// The pages are laid out in pixels for the 600×420 window; scaling them to the font, as
        /// Mono's larger default font would, pushes their right-hand controls out of it.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
        }

        protected override bool ScaleChildren
        {
            get { return false; }
        }

        /// <summary>
        /// Moves the parent window with the mouse while the button is held, without user32.dll.
        /// </summary>
        protected virtual void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Control control = sender as Control;
            Form window = DotWrapper.Program.FrmParent;
            Point start = Cursor.Position;
            Point origin = window.Location;
            MouseEventHandler move = (s, a) =>
            {
                window.Location = new Point(origin.X + Cursor.Position.X - start.X, origin.Y + Cursor.Position.Y - start.Y);
            };
            MouseEventHandler up = null;
            up = (s, a) =>
            {
                control.MouseMove -= move;
                control.MouseUp -= up;
            };
            control.MouseMove += move;
            control.MouseUp += up;
        }

        protected virtual void QuitButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Asks MSG_EXIT before the page on view closes: No keeps the wizard, Yes ends the program.
        /// </summary>
        protected virtual void CloseForm(object sender, FormClosingEventArgs e)
        {
            if (!DotWrapper.Program.FrmParent.pnlContent.Controls.Contains(this))
                return;

            string confirmQuitMessage = ConfigParser.GetConfig().GetStringValue("//Locale/MSG_EXIT", "");
            if (MessageBox.Show(confirmQuitMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            DotWrapper.Program.FrmParent.Close();
        }

        /// <summary>
        /// Called each time the page is shown.
        /// </summary>
        protected virtual void OnShown(object sender, EventArgs e)
        {
        }

        protected virtual void NextPage(object sender, EventArgs e)
        {
            FormPageManager.GetManager().LoadNextForm();
        }
    }
}

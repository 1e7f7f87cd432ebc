/*
 * Shows the two install choices on a borderless page. Each button handler writes the shared static
 * DotForm.customInstall first and then calls NextPage, so every later page can read the choice. A
 * mouse press on the form, the top panel, the titles or the logos goes to BackgroundMouseDown.
 */
using DotWrapper.Components;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenveNo
{
    /// <summary>
    /// First page after loading: the user picks quick install or custom install, which sets
    /// DotForm.customInstall, and the license page follows.
    /// </summary>
    public class FrmSplashPage : DotForm
    {
        private IContainer components;
        private RichTextBoxEx txtTitle;
        private RichTextBoxEx txtProductTitleSmall;
        private ButtonEx btnQuickInstall;
        private ButtonEx btnCustomInstall;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogo;
        private PictureBoxEx imgProductLogoSmall;
        private Panel pnlTop;

        public FrmSplashPage()
        {
            InitializeComponent();
        }

        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);    // Make the form movable.
        }

        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        private void quickInstall(object sender, EventArgs e)
        {
            // The flag is set before NextPage so the next page already sees quick mode.
            DotForm.customInstall = false;
            NextPage(sender, e);
        }

        private void customInstallClick(object sender, EventArgs e)
        {
            DotForm.customInstall = true;
            NextPage(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this check keeps
            // Dispose from throwing.
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout at the start is matched by EndInit and ResumeLayout at
        /// the end, so the properties are applied without a layout pass after every change.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTitle = new ZenveNo.RichTextBoxEx();
            this.txtProductTitleSmall = new ZenveNo.RichTextBoxEx();
            this.btnQuickInstall = new DotWrapper.Components.ButtonEx();
            this.btnCustomInstall = new DotWrapper.Components.ButtonEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogo = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.pnlTop = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.Location = new System.Drawing.Point(36, 210);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.SelectableText = false;
            this.txtTitle.Size = new System.Drawing.Size(528, 70);
            this.txtTitle.TabIndex = 99;
            this.txtTitle.Text = "Welcome to the Evviria Reader setup. Choose quick install for the recommended settings, or custom install to choose them yourself.";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtProductTitleSmall
            // 
            this.txtProductTitleSmall.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtProductTitleSmall.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductTitleSmall.Font = new System.Drawing.Font("Arial", 9F);
            this.txtProductTitleSmall.ForeColor = System.Drawing.Color.Black;
            this.txtProductTitleSmall.Location = new System.Drawing.Point(35, 10);
            this.txtProductTitleSmall.Name = "txtProductTitleSmall";
            this.txtProductTitleSmall.ReadOnly = true;
            this.txtProductTitleSmall.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtProductTitleSmall.SelectableText = false;
            this.txtProductTitleSmall.Size = new System.Drawing.Size(198, 16);
            this.txtProductTitleSmall.TabIndex = 101;
            this.txtProductTitleSmall.Text = "Evviria Reader";
            this.txtProductTitleSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnQuickInstall
            // 
            this.btnQuickInstall.ColorLeft = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnQuickInstall.ColorRight = System.Drawing.Color.FromArgb(0, 182, 255);
            this.btnQuickInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuickInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuickInstall.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnQuickInstall.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnQuickInstall.Location = new System.Drawing.Point(110, 300);
            this.btnQuickInstall.Name = "btnQuickInstall";
            this.btnQuickInstall.Radius = 35;
            this.btnQuickInstall.Size = new System.Drawing.Size(180, 40);
            this.btnQuickInstall.TabIndex = 1;
            this.btnQuickInstall.Text = "Quick install";
            this.btnQuickInstall.TextUpperCase = true;
            this.btnQuickInstall.Click += new System.EventHandler(this.quickInstall);
            // 
            // btnCustomInstall
            // 
            this.btnCustomInstall.ColorLeft = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnCustomInstall.ColorRight = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnCustomInstall.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCustomInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustomInstall.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCustomInstall.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCustomInstall.Location = new System.Drawing.Point(310, 300);
            this.btnCustomInstall.Name = "btnCustomInstall";
            this.btnCustomInstall.Radius = 35;
            this.btnCustomInstall.Size = new System.Drawing.Size(180, 40);
            this.btnCustomInstall.TabIndex = 2;
            this.btnCustomInstall.Text = "Custom install";
            this.btnCustomInstall.TextUpperCase = true;
            this.btnCustomInstall.Click += new System.EventHandler(this.customInstallClick);
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.Image = global::DotWrapper.Properties.Resources.Close_Icon;
            this.btnQuit.Location = new System.Drawing.Point(570, 10);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 25;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(255, 90);
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 18;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.imgProductLogoSmall.Image = global::DotWrapper.Properties.Resources.Icon;
            this.imgProductLogoSmall.Location = new System.Drawing.Point(10, 10);
            this.imgProductLogoSmall.Name = "imgProductLogoSmall";
            this.imgProductLogoSmall.Rounded = true;
            this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
            this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogoSmall.TabIndex = 100;
            this.imgProductLogoSmall.TabStop = false;
            this.imgProductLogoSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.imgProductLogoSmall);
            this.pnlTop.Controls.Add(this.btnQuit);
            this.pnlTop.Controls.Add(this.txtProductTitleSmall);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 42);
            this.pnlTop.TabIndex = 202;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // FrmSplashPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.btnQuickInstall);
            this.Controls.Add(this.btnCustomInstall);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSplashPage";
            this.Text = "Product";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

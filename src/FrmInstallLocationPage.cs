using ZenveNo.UIComponents;
using DotWrapper.Components;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo
{
    /// <summary>
    /// Custom install step 1: the folder to install into, shown from //Config/INSTALLATION_FOLDER
    /// and stored back there on Next. An empty folder is allowed: the setup then takes its own.
    /// </summary>
    public class FrmInstallLocationPage : DotForm
    {
        private IContainer components;
        private RichTextBoxEx txtTitle;
        private RichTextBoxEx txtProductTitleSmall;
        private ButtonEx btnNext;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogo;
        private PictureBoxEx imgProductLogoSmall;
        private SimplePageIndicator simplePageIndicator;
        private Panel pnlTop;
        private TextBox txtInstallationFolder;
        private ButtonEx btnBack;

        public FrmInstallLocationPage()
        {
            InitializeComponent();
            btnNext.Click += NextPage;
        }

        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            base.BackgroundMouseDown(sender, e);    // Make the form movable.
        }

        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            base.QuitButtonClick(sender, e);
        }

        protected override void OnShown(object sender, EventArgs e)
        {
            Color colorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            Color colorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
            simplePageIndicator.SetCount(7, 1, colorChecked, colorUnchecked);
            txtInstallationFolder.Text = ConfigParser.GetConfig().GetStringValue("//Config/INSTALLATION_FOLDER", "");
            base.OnShown(sender, e);
        }

        protected override void NextPage(object sender, EventArgs e)
        {
            ConfigParser.GetConfig().SetStringValue("//Config/INSTALLATION_FOLDER", txtInstallationFolder.Text);
            base.NextPage(sender, e);
        }

        private void prevPage(object sender, EventArgs e)
        {
            FormPageManager.GetManager().LoadFormName("licensePage");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTitle = new ZenveNo.RichTextBoxEx();
            this.txtProductTitleSmall = new ZenveNo.RichTextBoxEx();
            this.btnNext = new DotWrapper.Components.ButtonEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogo = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.simplePageIndicator = new ZenveNo.UIComponents.SimplePageIndicator();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtInstallationFolder = new System.Windows.Forms.TextBox();
            this.btnBack = new DotWrapper.Components.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.Location = new System.Drawing.Point(36, 118);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.SelectableText = false;
            this.txtTitle.Size = new System.Drawing.Size(424, 70);
            this.txtTitle.TabIndex = 99;
            this.txtTitle.Text = "Setup will install Evviria Reader into the following folder. To install into another folder, type it here. Click Next to continue.";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtInstallationFolder
            // 
            this.txtInstallationFolder.Font = new System.Drawing.Font("Arial", 10F);
            this.txtInstallationFolder.Location = new System.Drawing.Point(36, 200);
            this.txtInstallationFolder.Name = "txtInstallationFolder";
            this.txtInstallationFolder.Size = new System.Drawing.Size(528, 23);
            this.txtInstallationFolder.TabIndex = 1;
            // 
            // btnNext
            // 
            this.btnNext.ColorLeft = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnNext.ColorRight = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.Location = new System.Drawing.Point(480, 370);
            this.btnNext.Name = "btnNext";
            this.btnNext.Radius = 35;
            this.btnNext.Size = new System.Drawing.Size(104, 36);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "NEXT";
            // 
            // btnBack
            // 
            this.btnBack.ColorLeft = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnBack.ColorRight = System.Drawing.Color.FromArgb(22, 110, 218);
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBack.Location = new System.Drawing.Point(20, 370);
            this.btnBack.Name = "btnBack";
            this.btnBack.Radius = 35;
            this.btnBack.Size = new System.Drawing.Size(104, 36);
            this.btnBack.TabIndex = 211;
            this.btnBack.Text = "BACK";
            this.btnBack.Click += new System.EventHandler(this.prevPage);
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(474, 50);
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 18;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 3);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 200;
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
            this.pnlTop.Controls.Add(this.simplePageIndicator);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 42);
            this.pnlTop.TabIndex = 202;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // FrmInstallLocationPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtInstallationFolder);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmInstallLocationPage";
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

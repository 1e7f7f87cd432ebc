/*
 * A borderless installer page that shows the license text, with an agree button and a back button.
 * When the page is shown, it works out the default installation folder from the product's
 * uninstall registry entry and the config values, and writes the result to
 * //Config/INSTALLATION_FOLDER. Agreeing continues through the base NextPage in custom-install
 * mode, or loads "optionalPage" otherwise. Back loads "splashPage". Each time the page becomes
 * visible, its page indicator is reset to 7 or 4 dots, also chosen by the custom-install flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenveNo.UIComponents;
using DotWrapper.Components;
using DotWrapper.Properties;
namespace ZenveNo
{
	public class FrmLicensePage : DotForm
	{
		private IContainer components;
		private RichTextBoxEx txtTitle;
		private RichTextBoxEx txtProductTitleSmall;
		private RichTextBoxEx txtText;
		private ButtonEx btnNext;
		private PictureBoxEx btnQuit;
		private PictureBoxEx imgProductLogo;
		private PictureBoxEx imgProductLogoSmall;
		private SimplePageIndicator simplePageIndicator;
		private Panel pnlTop;
		private Panel pnlLicense;
		private RichTextBoxEx txtLicense;
		private ButtonEx btnBack;
		public FrmLicensePage()
		{
			this.InitializeComponent();
			// The agree button's click is wired here rather than in InitializeComponent, so it
			// goes through this class's NextPage override.
			this.btnNext.Click += new EventHandler(this.NextPage);
		}
		private void RichTextBoxContentsResized(object sender, EventArgs e)
		{
			RichTextBox richTextBox = sender as RichTextBox;
			// Measures the text in the box's own font and resizes the box to fit; ToSize
			// truncates, so a measured 120.7 becomes 120 pixels.
			SizeF sizeF = Graphics.FromHwnd(richTextBox.Handle).MeasureString(richTextBox.Text, richTextBox.Font);
			richTextBox.Size = sizeF.ToSize();
		}
		protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
		{
			base.BackgroundMouseDown(sender, e);
		}
		protected override void QuitButtonClick(object sender, EventArgs e)
		{
			base.QuitButtonClick(sender, e);
		}
		protected override void OnShown(object sender, EventArgs e)
		{
			base.OnShown(sender, e);
			// Each run overwrites whatever installation folder the config held before.
			string defInstallationFolder = this.GetDefInstallationFolder();
			ConfigParser.GetConfig().SetStringValue("//Config/INSTALLATION_FOLDER", defInstallationFolder);
		}
		private string GetDefInstallationFolder()
		{
			string[] regKey = new string[2];
			string uninstallRegistry = ConfigParser.GetConfig().GetStringValue("//Config/UNINSTALL_REGISTRY", "");
			string oldDefaultFolder = ConfigParser.GetConfig().GetStringValue("//Config/OLD_DEFAULT_FOLDER", "");
			string newDefaultFolder = ConfigParser.GetConfig().GetStringValue("//Config/NEW_DEFAULT_FOLDER", "");
			string folderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86);
			string oldDefaultPath = System.IO.Path.Combine(folderPath, oldDefaultFolder);
			string newDefaultPath = System.IO.Path.Combine(folderPath, newDefaultFolder);
			regKey[0] = "HKLM\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + uninstallRegistry;
			regKey[1] = "InstallLocation";
			// The registry path is the Uninstall key named by UNINSTALL_REGISTRY, and the value
			// read is InstallLocation.
			string regKeyValue = RegistryUtils.Instance.GetRegKeyValue(regKey);
			// A null, empty or no-longer-existing location falls back to the new default folder.
			if (regKeyValue != null && regKeyValue != "" && Directory.Exists(regKeyValue))
			{
				// Strips trailing backslashes so "C:\Program Files (x86)\App\" equals the Path.Combine
				// result, which has no trailing one; a network path keeps its leading ones.
				regKeyValue = regKeyValue.TrimEnd('\\');
				// This comparison is case-sensitive, so a stored location that differs from the
				// old default path only in letter case is kept as it is.
				if (regKeyValue == oldDefaultPath)
				{
					return newDefaultPath;
				}
				return regKeyValue;
			}
			return newDefaultPath;
		}
		protected override void NextPage(object sender, EventArgs e)
		{
			if (DotForm.customInstall)
			{
				base.NextPage(sender, e);
				return;
			}
			FormPageManager.GetManager().LoadFormName("optionalPage");
		}
		private void prevPage(object sender, EventArgs e)
		{
			FormPageManager.GetManager().LoadFormName("splashPage");
		}
		private void visibleChanged(object sender, EventArgs e)
		{
			// Hiding the page skips the indicator update.
			if (!(sender as Form).Visible)
			{
				return;
			}
			Color colorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
			Color colorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
			// Custom installs have more pages, so the indicator shows 7 dots instead of 4, with
			// position 0 passed for this page.
			if (DotForm.customInstall)
			{
				this.simplePageIndicator.SetCount(7, 0, colorChecked, colorUnchecked);
			}
			else
			{
				this.simplePageIndicator.SetCount(4, 0, colorChecked, colorUnchecked);
			}
			this.simplePageIndicator.Refresh();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.txtTitle = new RichTextBoxEx();
			this.txtProductTitleSmall = new RichTextBoxEx();
			this.txtText = new RichTextBoxEx();
			this.simplePageIndicator = new SimplePageIndicator();
			this.imgProductLogoSmall = new PictureBoxEx();
			this.btnQuit = new PictureBoxEx();
			this.imgProductLogo = new PictureBoxEx();
			this.btnNext = new ButtonEx();
			this.pnlTop = new Panel();
			this.pnlLicense = new Panel();
			this.txtLicense = new RichTextBoxEx();
			this.btnBack = new ButtonEx();
			((ISupportInitialize)this.imgProductLogoSmall).BeginInit();
			((ISupportInitialize)this.btnQuit).BeginInit();
			((ISupportInitialize)this.imgProductLogo).BeginInit();
			this.pnlTop.SuspendLayout();
			this.pnlLicense.SuspendLayout();
			base.SuspendLayout();
			this.txtTitle.Alignment = HorizontalAlignment.Left;
			this.txtTitle.Anchor = AnchorStyles.Top;
			this.txtTitle.AnnotateText = true;
			this.txtTitle.AutoSize = true;
			this.txtTitle.BackColor = Color.FromArgb(206, 207, 209);
			this.txtTitle.BorderStyle = BorderStyle.None;
			this.txtTitle.Font = new Font("Arial", 12f);
			this.txtTitle.ForeColor = Color.WhiteSmoke;
			this.txtTitle.LineSpacing = 300;
			this.txtTitle.Location = new Point(36, 118);
			this.txtTitle.Name = "txtTitle";
			this.txtTitle.ReadOnly = true;
			this.txtTitle.ScrollBars = RichTextBoxScrollBars.None;
			this.txtTitle.SelectableText = false;
			this.txtTitle.Size = new Size(308, 22);
			this.txtTitle.TabIndex = 99;
			this.txtTitle.Text = "License Agreement";
			this.txtTitle.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			this.txtProductTitleSmall.Alignment = HorizontalAlignment.Left;
			this.txtProductTitleSmall.AnnotateText = true;
			this.txtProductTitleSmall.AutoSize = true;
			this.txtProductTitleSmall.BackColor = SystemColors.Control;
			this.txtProductTitleSmall.BorderStyle = BorderStyle.None;
			this.txtProductTitleSmall.Font = new Font("Arial", 9f);
			this.txtProductTitleSmall.ForeColor = Color.Black;
			this.txtProductTitleSmall.LineSpacing = 230;
			this.txtProductTitleSmall.Location = new Point(35, 10);
			this.txtProductTitleSmall.Name = "txtProductTitleSmall";
			this.txtProductTitleSmall.ReadOnly = true;
			this.txtProductTitleSmall.ScrollBars = RichTextBoxScrollBars.None;
			this.txtProductTitleSmall.SelectableText = false;
			this.txtProductTitleSmall.Size = new Size(198, 16);
			this.txtProductTitleSmall.TabIndex = 101;
			this.txtProductTitleSmall.Text = "Product";
			this.txtProductTitleSmall.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			this.txtText.Alignment = HorizontalAlignment.Left;
			this.txtText.Anchor = AnchorStyles.Top;
			this.txtText.AnnotateText = true;
			this.txtText.AutoSize = true;
			this.txtText.BorderStyle = BorderStyle.None;
			this.txtText.CausesValidation = false;
			this.txtText.Font = new Font("Arial", 10f);
			this.txtText.ForeColor = Color.WhiteSmoke;
			this.txtText.LineSpacing = 300;
			this.txtText.Location = new Point(36, 300);
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.ScrollBars = RichTextBoxScrollBars.None;
			this.txtText.SelectableText = false;
			this.txtText.Size = new Size(528, 44);
			this.txtText.TabIndex = 102;
			this.txtText.Text = "If you accept the terms of the agreement, click I agree to continue. You must accept the agreement to install Evviria Reader.";
			this.txtText.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			this.simplePageIndicator.BackColor = Color.Transparent;
			this.simplePageIndicator.ForeColor = Color.Transparent;
			this.simplePageIndicator.Location = new Point(239, 3);
			this.simplePageIndicator.Name = "simplePageIndicator";
			this.simplePageIndicator.Size = new Size(122, 32);
			this.simplePageIndicator.TabIndex = 200;
			this.imgProductLogoSmall.Anchor = AnchorStyles.Top;
			this.imgProductLogoSmall.BackColor = Color.WhiteSmoke;
			this.imgProductLogoSmall.BackgroundImageLayout = ImageLayout.Center;
			this.imgProductLogoSmall.Image = Resources.Icon;
			this.imgProductLogoSmall.Location = new Point(10, 10);
			this.imgProductLogoSmall.Name = "imgProductLogoSmall";
			this.imgProductLogoSmall.Rounded = true;
			this.imgProductLogoSmall.Size = new Size(16, 16);
			this.imgProductLogoSmall.SizeMode = PictureBoxSizeMode.StretchImage;
			this.imgProductLogoSmall.TabIndex = 100;
			this.imgProductLogoSmall.TabStop = false;
			this.imgProductLogoSmall.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			this.btnQuit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.btnQuit.BackColor = Color.Transparent;
			this.btnQuit.BackgroundImageLayout = ImageLayout.Center;
			this.btnQuit.Cursor = Cursors.Hand;
			this.btnQuit.Image = Resources.Close_Icon;
			this.btnQuit.Location = new Point(570, 10);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Rounded = false;
			this.btnQuit.Size = new Size(16, 16);
			this.btnQuit.TabIndex = 22;
			this.btnQuit.TabStop = false;
			this.btnQuit.Click += new EventHandler(this.QuitButtonClick);
			this.imgProductLogo.Anchor = AnchorStyles.Top;
			this.imgProductLogo.BackColor = Color.Transparent;
			this.imgProductLogo.BackgroundImageLayout = ImageLayout.Center;
			this.imgProductLogo.Image = Resources.Logo;
			this.imgProductLogo.Location = new Point(474, 50);
			this.imgProductLogo.Name = "imgProductLogo";
			this.imgProductLogo.Rounded = false;
			this.imgProductLogo.Size = new Size(90, 90);
			this.imgProductLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			this.imgProductLogo.TabIndex = 18;
			this.imgProductLogo.TabStop = false;
			this.imgProductLogo.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			this.btnNext.Anchor = AnchorStyles.Top;
			this.btnNext.BackColor = Color.WhiteSmoke;
			this.btnNext.BorderThickness = 0;
			this.btnNext.ColorLeft = Color.FromArgb(22, 110, 218);
			this.btnNext.ColorRight = Color.FromArgb(22, 110, 218);
			this.btnNext.Cursor = Cursors.Hand;
			this.btnNext.FlatStyle = FlatStyle.Flat;
			this.btnNext.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btnNext.ForeColor = Color.WhiteSmoke;
			this.btnNext.Location = new Point(480, 370);
			this.btnNext.Margin = new Padding(0);
			this.btnNext.Name = "btnNext";
			this.btnNext.Radius = 35;
			this.btnNext.Size = new Size(104, 36);
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "I AGREE";
			this.btnNext.TextUpperCase = false;
			this.btnNext.UseVisualStyleBackColor = false;
			this.pnlTop.BackColor = Color.WhiteSmoke;
			this.pnlTop.BorderStyle = BorderStyle.FixedSingle;
			this.pnlTop.Controls.Add(this.imgProductLogoSmall);
			this.pnlTop.Controls.Add(this.btnQuit);
			this.pnlTop.Controls.Add(this.simplePageIndicator);
			this.pnlTop.Controls.Add(this.txtProductTitleSmall);
			this.pnlTop.Location = new Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new Size(600, 44);
			this.pnlTop.TabIndex = 202;
			this.pnlTop.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			this.pnlLicense.BackColor = Color.WhiteSmoke;
			this.pnlLicense.Controls.Add(this.txtLicense);
			this.pnlLicense.Location = new Point(35, 146);
			this.pnlLicense.Name = "pnlLicense";
			this.pnlLicense.Size = new Size(529, 150);
			this.pnlLicense.TabIndex = 204;
			this.txtLicense.Alignment = HorizontalAlignment.Left;
			this.txtLicense.Anchor = AnchorStyles.Top;
			this.txtLicense.AnnotateText = false;
			this.txtLicense.AutoSize = true;
			this.txtLicense.BackColor = Color.FromArgb(206, 207, 209);
			this.txtLicense.BorderStyle = BorderStyle.None;
			this.txtLicense.Font = new Font("Arial", 10f);
			this.txtLicense.ForeColor = Color.Black;
			this.txtLicense.LineSpacing = 300;
			this.txtLicense.Location = new Point(0, 0);
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.ReadOnly = true;
			this.txtLicense.ScrollBars = RichTextBoxScrollBars.Vertical;
			this.txtLicense.SelectableText = true;
			this.txtLicense.Size = new Size(529, 150);
			this.txtLicense.TabIndex = 205;
			this.txtLicense.Text = "License Agreement";
			this.btnBack.Anchor = AnchorStyles.Top;
			this.btnBack.BackColor = Color.WhiteSmoke;
			this.btnBack.BorderThickness = 0;
			this.btnBack.ColorLeft = Color.FromArgb(22, 110, 218);
			this.btnBack.ColorRight = Color.FromArgb(22, 110, 218);
			this.btnBack.Cursor = Cursors.Hand;
			this.btnBack.FlatStyle = FlatStyle.Flat;
			this.btnBack.Font = new Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.btnBack.ForeColor = Color.WhiteSmoke;
			this.btnBack.Location = new Point(20, 370);
			this.btnBack.Margin = new Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Radius = 35;
			this.btnBack.Size = new Size(104, 36);
			this.btnBack.TabIndex = 211;
			this.btnBack.Text = "BACK";
			this.btnBack.TextUpperCase = false;
			this.btnBack.UseVisualStyleBackColor = false;
			this.btnBack.Click += new EventHandler(this.prevPage);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.AutoScroll = true;
			base.ClientSize = new Size(600, 420);
			base.Controls.Add(this.btnBack);
			base.Controls.Add(this.imgProductLogo);
			base.Controls.Add(this.pnlTop);
			base.Controls.Add(this.pnlLicense);
			base.Controls.Add(this.txtText);
			base.Controls.Add(this.btnNext);
			base.Controls.Add(this.txtTitle);
			this.FormBorderStyle = FormBorderStyle.None;
			base.Icon = Resources.Installer;
			base.Name = "FrmLicensePage";
			this.Text = "Product";
			base.TopMost = true;
			base.VisibleChanged += new EventHandler(this.visibleChanged);
			base.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			((ISupportInitialize)this.imgProductLogoSmall).EndInit();
			((ISupportInitialize)this.btnQuit).EndInit();
			((ISupportInitialize)this.imgProductLogo).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlLicense.ResumeLayout(false);
			this.pnlLicense.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

/*
 * Runs an installer page that lets the user choose optional components with four check boxes and
 * turns the choice into a setup argument. Each box's CheckedChanged handler copies its state into
 * a matching bool field, and NextPage joins the fields still set into a /COMPONENTS string. That
 * string is stored in the config under //Config/COMPONENTS_PARAMS before the base NextPage runs.
 * The Back button loads the page named "installLocationPage".
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ZenveNo.UIComponents;
using DotWrapper.Components;

namespace ZenveNo
{
	public class FrmComponentsPage : DotForm
	{
		private IContainer components;

		private RichTextBoxEx txtTitle;

		private ButtonEx btnNext;

		private PictureBoxEx imgProductLogo;

		private CheckBoxEx checkBoxCompPDFViewer;

		private CheckBoxEx checkBoxCompShellExtensions;

		private CheckBoxEx checkBoxCompPlugin;

		private CheckBoxEx checkBoxCompSpellCheck;

		private Panel pnlTop;

		private RichTextBoxEx txtProductTitleSmall;

		private PictureBoxEx btnQuit;

		private PictureBoxEx imgProductLogoSmall;

		private SimplePageIndicator simplePageIndicator;

		private ButtonEx btnBack;

		/// <summary>
		/// Each fragment ends in ", " so pieces can simply be appended; NextPage trims the final
		/// separator.
		/// </summary>
		private string pdfViewerParam = "pdfviewer, ";

		private string shellExtensionsParam = "ffse, ";

		private string pluginParam = "ffaddin, ";

		private string spellCheckParam = "ffSpellCheck, ";

		/// <summary>
		/// All flags start true to match the boxes, which the designer code creates already
		/// checked.
		/// </summary>
		private bool pdfViewerBool = true;

		private bool shellExtensionsBool = true;

		private bool pluginBool = true;

		private bool spellCheckBool = true;

		public FrmComponentsPage()
		{
			InitializeComponent();
			// NextPage is attached here rather than in InitializeComponent.
			btnNext.Click += NextPage;
		}

		private void RichTextBoxContentsResized(object sender, EventArgs e)
		{
			RichTextBox richTextBox = sender as RichTextBox;
			// Measures the text in the box's own font; ToSize truncates any fractional width or
			// height.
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
			// The indicator colors are read from the config on each show, before the base OnShown
			// runs.
			Color colorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
			Color colorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
			simplePageIndicator.SetCount(7, 2, colorChecked, colorUnchecked);
			base.OnShown(sender, e);
		}

		/// <summary>
		/// Wired to the PDF viewer box's Click, which forces it back to checked. That box has no
		/// CheckedChanged handler, so pdfViewerBool stays true.
		/// </summary>
		private void disabled(object sender, EventArgs e)
		{
			(sender as CheckBox).Checked = true;
		}

		private void components_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			string name = checkBox.Name;
			// Dispatch is by control Name; a box with any other name changes no flag.
			if (name != "checkBoxCompPDFViewer")
			{
				if (name == "checkBoxCompShellExtensions")
				{
					shellExtensionsBool = checkBox.Checked;
				}
				else if (name == "checkBoxCompPlugin")
				{
					pluginBool = checkBox.Checked;
				}
				else if (name == "checkBoxCompSpellCheck")
				{
					spellCheckBool = checkBox.Checked;
				}
			}
			else
			{
				pdfViewerBool = checkBox.Checked;
			}
		}

		protected override void NextPage(object sender, EventArgs e)
		{
			string componentsParam = "";
			if (pdfViewerBool)
			{
				componentsParam += pdfViewerParam;
			}
			if (shellExtensionsBool)
			{
				componentsParam += shellExtensionsParam;
			}
			if (pluginBool)
			{
				componentsParam += pluginParam;
			}
			if (spellCheckBool)
			{
				componentsParam += spellCheckParam;
			}
			// The guard keeps Remove from getting a negative index on an empty string. With all
			// four flags set, "pdfviewer, ffse, ffaddin, ffSpellCheck, " becomes "pdfviewer, ffse,
			// ffaddin, ffSpellCheck".
			if (componentsParam != "")
			{
				componentsParam = componentsParam.Remove(componentsParam.Length - 2);
			}
			componentsParam = "/COMPONENTS=\"" + componentsParam + "\" ";
			// The value is saved before base navigation runs.
			ConfigParser.GetConfig().SetStringValue("//Config/COMPONENTS_PARAMS", componentsParam);
			base.NextPage(sender, e);
		}

		private void prevPage(object sender, EventArgs e)
		{
			FormPageManager.GetManager().LoadFormName("installLocationPage");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			btnBack = new ButtonEx();
			pnlTop = new System.Windows.Forms.Panel();
			txtProductTitleSmall = new RichTextBoxEx();
			btnQuit = new PictureBoxEx();
			imgProductLogoSmall = new PictureBoxEx();
			simplePageIndicator = new SimplePageIndicator();
			checkBoxCompSpellCheck = new CheckBoxEx();
			txtTitle = new RichTextBoxEx();
			checkBoxCompPlugin = new CheckBoxEx();
			checkBoxCompShellExtensions = new CheckBoxEx();
			checkBoxCompPDFViewer = new CheckBoxEx();
			imgProductLogo = new PictureBoxEx();
			btnNext = new ButtonEx();
			pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)btnQuit).BeginInit();
			((System.ComponentModel.ISupportInitialize)imgProductLogoSmall).BeginInit();
			((System.ComponentModel.ISupportInitialize)imgProductLogo).BeginInit();
			SuspendLayout();
			btnBack.Anchor = AnchorStyles.Top;
			btnBack.BackColor = Color.WhiteSmoke;
			btnBack.BorderThickness = 0;
			btnBack.ColorLeft = Color.FromArgb(22, 110, 218);
			btnBack.ColorRight = Color.FromArgb(22, 110, 218);
			btnBack.Cursor = Cursors.Hand;
			btnBack.FlatStyle = FlatStyle.Flat;
			btnBack.Font = new System.Drawing.Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			btnBack.ForeColor = Color.WhiteSmoke;
			btnBack.Location = new Point(20, 370);
			btnBack.Margin = new System.Windows.Forms.Padding(0);
			btnBack.Name = "btnBack";
			btnBack.Radius = 35;
			btnBack.Size = new Size(104, 36);
			btnBack.TabIndex = 208;
			btnBack.Text = "BACK";
			btnBack.TextUpperCase = false;
			btnBack.UseVisualStyleBackColor = false;
			btnBack.Click += prevPage;
			pnlTop.BackColor = Color.WhiteSmoke;
			pnlTop.BorderStyle = BorderStyle.FixedSingle;
			pnlTop.Controls.Add(txtProductTitleSmall);
			pnlTop.Controls.Add(btnQuit);
			pnlTop.Controls.Add(imgProductLogoSmall);
			pnlTop.Controls.Add(simplePageIndicator);
			pnlTop.Location = new Point(0, 0);
			pnlTop.Name = "pnlTop";
			pnlTop.Size = new Size(600, 42);
			pnlTop.TabIndex = 207;
			pnlTop.MouseDown += BackgroundMouseDown;
			txtProductTitleSmall.Alignment = HorizontalAlignment.Left;
			txtProductTitleSmall.AnnotateText = true;
			txtProductTitleSmall.AutoSize = true;
			txtProductTitleSmall.BackColor = SystemColors.Control;
			txtProductTitleSmall.BorderStyle = BorderStyle.None;
			txtProductTitleSmall.Font = new System.Drawing.Font("Arial", 9f);
			txtProductTitleSmall.ForeColor = Color.Black;
			txtProductTitleSmall.LineSpacing = 230;
			txtProductTitleSmall.Location = new Point(35, 10);
			txtProductTitleSmall.Name = "txtProductTitleSmall";
			txtProductTitleSmall.ReadOnly = true;
			txtProductTitleSmall.ScrollBars = RichTextBoxScrollBars.None;
			txtProductTitleSmall.SelectableText = false;
			txtProductTitleSmall.Size = new Size(198, 16);
			txtProductTitleSmall.TabIndex = 103;
			txtProductTitleSmall.Text = "Product";
			btnQuit.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			btnQuit.BackColor = Color.Transparent;
			btnQuit.BackgroundImageLayout = ImageLayout.Center;
			btnQuit.Cursor = Cursors.Hand;
			btnQuit.Image = DotWrapper.Properties.Resources.Close_Icon;
			btnQuit.Location = new Point(570, 10);
			btnQuit.Name = "btnQuit";
			btnQuit.Rounded = false;
			btnQuit.Size = new Size(16, 16);
			btnQuit.TabIndex = 25;
			btnQuit.TabStop = false;
			btnQuit.Click += QuitButtonClick;
			imgProductLogoSmall.Anchor = AnchorStyles.Top;
			imgProductLogoSmall.BackColor = Color.WhiteSmoke;
			imgProductLogoSmall.BackgroundImageLayout = ImageLayout.Center;
			imgProductLogoSmall.Image = DotWrapper.Properties.Resources.Icon;
			imgProductLogoSmall.Location = new Point(10, 10);
			imgProductLogoSmall.Name = "imgProductLogoSmall";
			imgProductLogoSmall.Rounded = true;
			imgProductLogoSmall.Size = new Size(16, 16);
			imgProductLogoSmall.SizeMode = PictureBoxSizeMode.StretchImage;
			imgProductLogoSmall.TabIndex = 102;
			imgProductLogoSmall.TabStop = false;
			simplePageIndicator.BackColor = Color.Transparent;
			simplePageIndicator.Location = new Point(239, 3);
			simplePageIndicator.Name = "simplePageIndicator";
			simplePageIndicator.Size = new Size(122, 32);
			simplePageIndicator.TabIndex = 201;
			checkBoxCompSpellCheck.AutoSize = true;
			checkBoxCompSpellCheck.BackColor = Color.Transparent;
			checkBoxCompSpellCheck.Checked = true;
			checkBoxCompSpellCheck.CheckState = CheckState.Checked;
			checkBoxCompSpellCheck.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			checkBoxCompSpellCheck.ForeColor = Color.WhiteSmoke;
			checkBoxCompSpellCheck.Location = new Point(36, 243);
			checkBoxCompSpellCheck.Name = "checkBoxCompSpellCheck";
			checkBoxCompSpellCheck.Size = new Size(159, 18);
			checkBoxCompSpellCheck.TabIndex = 206;
			checkBoxCompSpellCheck.Text = "Evviria Spell Check Language";
			checkBoxCompSpellCheck.UseVisualStyleBackColor = false;
			checkBoxCompSpellCheck.CheckedChanged += components_CheckedChanged;
			txtTitle.Alignment = HorizontalAlignment.Left;
			txtTitle.Anchor = AnchorStyles.Top;
			txtTitle.AnnotateText = true;
			txtTitle.AutoSize = true;
			txtTitle.BackColor = Color.FromArgb(206, 207, 209);
			txtTitle.BorderStyle = BorderStyle.None;
			txtTitle.Font = new System.Drawing.Font("Arial", 12f);
			txtTitle.ForeColor = Color.WhiteSmoke;
			txtTitle.LineSpacing = 300;
			txtTitle.Location = new Point(36, 116);
			txtTitle.Name = "txtTitle";
			txtTitle.ReadOnly = true;
			txtTitle.ScrollBars = RichTextBoxScrollBars.None;
			txtTitle.SelectableText = false;
			txtTitle.Size = new Size(424, 51);
			txtTitle.TabIndex = 99;
			txtTitle.Text = "Check the components you want to install and uncheck the components you don't want to install. Click Next to continue.";
			txtTitle.MouseDown += BackgroundMouseDown;
			checkBoxCompPlugin.AutoSize = true;
			checkBoxCompPlugin.BackColor = Color.Transparent;
			checkBoxCompPlugin.Checked = true;
			checkBoxCompPlugin.CheckState = CheckState.Checked;
			checkBoxCompPlugin.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			checkBoxCompPlugin.ForeColor = Color.WhiteSmoke;
			checkBoxCompPlugin.Location = new Point(36, 220);
			checkBoxCompPlugin.Name = "checkBoxCompPlugin";
			checkBoxCompPlugin.Size = new Size(241, 18);
			checkBoxCompPlugin.TabIndex = 205;
			checkBoxCompPlugin.Text = "Plugin used to open PDF files inside browser";
			checkBoxCompPlugin.UseVisualStyleBackColor = false;
			checkBoxCompPlugin.CheckedChanged += components_CheckedChanged;
			checkBoxCompShellExtensions.AutoSize = true;
			checkBoxCompShellExtensions.BackColor = Color.Transparent;
			checkBoxCompShellExtensions.Checked = true;
			checkBoxCompShellExtensions.CheckState = CheckState.Checked;
			checkBoxCompShellExtensions.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			checkBoxCompShellExtensions.ForeColor = Color.WhiteSmoke;
			checkBoxCompShellExtensions.Location = new Point(36, 196);
			checkBoxCompShellExtensions.Name = "checkBoxCompShellExtensions";
			checkBoxCompShellExtensions.Size = new Size(105, 18);
			checkBoxCompShellExtensions.TabIndex = 203;
			checkBoxCompShellExtensions.Text = "Shell Extensions";
			checkBoxCompShellExtensions.UseVisualStyleBackColor = false;
			checkBoxCompShellExtensions.CheckedChanged += components_CheckedChanged;
			checkBoxCompPDFViewer.AutoSize = true;
			checkBoxCompPDFViewer.BackColor = Color.Transparent;
			checkBoxCompPDFViewer.Checked = true;
			checkBoxCompPDFViewer.CheckState = CheckState.Checked;
			checkBoxCompPDFViewer.Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			checkBoxCompPDFViewer.ForeColor = Color.WhiteSmoke;
			checkBoxCompPDFViewer.Location = new Point(36, 173);
			checkBoxCompPDFViewer.Name = "checkBoxCompPDFViewer";
			checkBoxCompPDFViewer.Size = new Size(108, 18);
			checkBoxCompPDFViewer.TabIndex = 202;
			checkBoxCompPDFViewer.Text = "PDF files viewer ";
			checkBoxCompPDFViewer.UseVisualStyleBackColor = false;
			checkBoxCompPDFViewer.Click += disabled;
			imgProductLogo.Anchor = AnchorStyles.Top;
			imgProductLogo.BackColor = Color.Transparent;
			imgProductLogo.BackgroundImageLayout = ImageLayout.Center;
			imgProductLogo.Image = DotWrapper.Properties.Resources.Logo;
			imgProductLogo.Location = new Point(474, 93);
			imgProductLogo.Margin = new System.Windows.Forms.Padding(0);
			imgProductLogo.Name = "imgProductLogo";
			imgProductLogo.Rounded = false;
			imgProductLogo.Size = new Size(94, 95);
			imgProductLogo.SizeMode = PictureBoxSizeMode.StretchImage;
			imgProductLogo.TabIndex = 18;
			imgProductLogo.TabStop = false;
			imgProductLogo.MouseDown += BackgroundMouseDown;
			btnNext.Anchor = AnchorStyles.Top;
			btnNext.BorderThickness = 0;
			btnNext.ColorLeft = Color.FromArgb(22, 110, 218);
			btnNext.ColorRight = Color.FromArgb(22, 110, 218);
			btnNext.Cursor = Cursors.Hand;
			btnNext.FlatStyle = FlatStyle.Flat;
			btnNext.Font = new System.Drawing.Font("Arial", 13f, FontStyle.Regular, GraphicsUnit.Pixel);
			btnNext.ForeColor = Color.WhiteSmoke;
			btnNext.Location = new Point(480, 370);
			btnNext.Margin = new System.Windows.Forms.Padding(0);
			btnNext.Name = "btnNext";
			btnNext.Radius = 35;
			btnNext.Size = new Size(104, 36);
			btnNext.TabIndex = 3;
			btnNext.Text = "NEXT";
			btnNext.TextUpperCase = false;
			btnNext.UseVisualStyleBackColor = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			AutoScroll = true;
			base.ClientSize = new Size(600, 420);
			base.Controls.Add(btnBack);
			base.Controls.Add(pnlTop);
			base.Controls.Add(checkBoxCompSpellCheck);
			base.Controls.Add(txtTitle);
			base.Controls.Add(checkBoxCompPlugin);
			base.Controls.Add(checkBoxCompShellExtensions);
			base.Controls.Add(checkBoxCompPDFViewer);
			base.Controls.Add(imgProductLogo);
			base.Controls.Add(btnNext);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = DotWrapper.Properties.Resources.Installer;
			base.Name = "FrmComponentsPage";
			Text = "Product";
			base.TopMost = true;
			base.MouseDown += BackgroundMouseDown;
			pnlTop.ResumeLayout(false);
			pnlTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)btnQuit).EndInit();
			((System.ComponentModel.ISupportInitialize)imgProductLogoSmall).EndInit();
			((System.ComponentModel.ISupportInitialize)imgProductLogo).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

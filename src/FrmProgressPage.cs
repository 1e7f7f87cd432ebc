/*
 * Shows installation progress as one page of a paged installer window. The constructor subscribes
 * a static handler to ProgressBarUpdater progress events, and OnShown hands the bar, text boxes
 * and buttons to ProgressBarUpdater so it can drive them. When an event reports the Finished
 * state, the page manager loads the next form. Closing asks for confirmation, with a different
 * message while the bar is below 100, and finalizes the installer on Yes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZenveNo.UIComponents;

using DotWrapper.Components;
using DotWrapper.Installer;
using DotWrapper.Utils;
using DotWrapper.Properties;

namespace ZenveNo
{
	public class FrmProgressPage : DotForm
	{
		private System.ComponentModel.IContainer components = null;

		#region Form Designer
		private DotWrapper.Components.ButtonEx btnRetry;
		private DotWrapper.Components.ButtonEx btnFinish;
		private DotWrapper.Components.ProgressBarEx progressBar;
		private RichTextBoxEx txtProgressValue;
		private RichTextBoxEx txtProgressStatus;
		private RichTextBoxEx txtProductTitleSmall;
		private DotWrapper.Components.PictureBoxEx imgProductLogoSmall;
		private DotWrapper.Components.PictureBoxEx imgProductLogo;
		private DotWrapper.Components.PictureBoxEx btnQuit;
		private ZenveNo.UIComponents.SimplePageIndicator simplePageIndicator;
		private System.Windows.Forms.Panel pnlTop;
		#endregion Form Designer

		public delegate bool InstallerEventHandler(object sender, EventArgs e);

		#region Ui class functions
		public FrmProgressPage()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Each constructed page adds another subscription; all of them call the same static
			// method.
			ProgressBarUpdater.OnProgressUpdate += new Action<ProgressEventArgs>(HandleProgressUpdate);
		}

		public static void HandleProgressUpdate(ProgressEventArgs progressEventArgs)
		{
			// The event carries state as an int, so the enum is cast to compare.
			if(progressEventArgs.state == (int)InstallationState.Finished)
			{
				FormPageManager.GetManager().LoadNextForm();
			}
		}

		private void RetryButtonClick(object sender, EventArgs e)
		{
			ProgressBarUpdater.RetryClicked();
			// Reloads this same page by name after ProgressBarUpdater has been told of the retry.
			FormPageManager.GetManager().LoadFormName("progressPage");
		}

		protected override void CloseForm(object sender, FormClosingEventArgs e)
		{
			// Only the page currently hosted in the parent's content panel handles closing;
			// otherwise nothing is asked.
			if (!DotWrapper.Program.FrmParent.pnlContent.Controls.Contains(this))
				return;

			string confirmQuitMessage = ConfigParser.GetConfig().GetStringValue("//Locale/MSG_EXIT", "");

			// For example, at 60 the PROGRESS_QUIT message replaces MSG_EXIT; at 100 MSG_EXIT
			// stays.
			if(progressBar.Value < 100)
			{
				confirmQuitMessage = ConfigParser.GetConfig().GetStringValue("//Locale/PROGRESS_QUIT", "");
			}

			DialogResult choiceAnswer = MessageBox.Show(confirmQuitMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (choiceAnswer == DialogResult.No)
			{
				// Cancelling the closing event keeps the window open.
				e.Cancel = true;
				return;
			}
			else if (choiceAnswer == DialogResult.Yes)
			{
				DotWrapper.Program.FrmParent.Close();
				ZenveNoManager.GetManager().FinalizeInstaller(false);
			}
		}
		#endregion Ui class functions

		//-----Overridden Methods-----
		protected override void OnShown(object sender, EventArgs e)
		{
			base.OnShown(sender, e);
			// Must run before progress arrives so ProgressBarUpdater has controls to update.
			ProgressBarUpdater.SetComponents(progressBar, txtProgressValue, txtProgressStatus, btnRetry, btnFinish);

			System.Drawing.Color onPage = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
			System.Drawing.Color notOnPage = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");

			if (customInstall)
				simplePageIndicator.SetCount(7, 5, onPage, notOnPage);
			else
				simplePageIndicator.SetCount(4, 2, onPage, notOnPage);

			// Clears the TopMost set in InitializeComponent, so the window stops staying above
			// others once shown.
			this.TopMost = false;

			ZenveNoManager.GetManager().Activate();
		}
		protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
		{
			base.BackgroundMouseDown(sender, e);
		}
		protected override void QuitButtonClick(object sender, EventArgs e)
		{
			base.QuitButtonClick(sender, e);
		}
		protected override void NextPage(object sender, EventArgs e)
		{
			base.NextPage(sender, e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.progressBar = new DotWrapper.Components.ProgressBarEx();
			this.txtProgressValue = new RichTextBoxEx();
			this.btnRetry = new DotWrapper.Components.ButtonEx();
			this.btnFinish = new DotWrapper.Components.ButtonEx();
			this.txtProgressStatus = new RichTextBoxEx();
			this.txtProductTitleSmall = new RichTextBoxEx();
			this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
			this.imgProductLogo = new DotWrapper.Components.PictureBoxEx();
			this.btnQuit = new DotWrapper.Components.PictureBoxEx();
			this.simplePageIndicator = new ZenveNo.UIComponents.SimplePageIndicator();
			this.pnlTop = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// progressBar
			// 
			this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.progressBar.BackColor = System.Drawing.Color.FromArgb(23, 26, 38);
			this.progressBar.BorderThickness = 0;
			this.progressBar.ChunksWidth = 100;
			this.progressBar.ColorLeft = System.Drawing.Color.FromArgb(0, 182, 255);
			this.progressBar.ColorRight = System.Drawing.Color.FromArgb(0, 88, 206);
			this.progressBar.Location = new System.Drawing.Point(99, 231);
			this.progressBar.Name = "progressBar";
			this.progressBar.Radius = 10;
			this.progressBar.Size = new System.Drawing.Size(411, 14);
			this.progressBar.TabIndex = 9;
			this.progressBar.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			// 
			// txtProgressValue
			// 
			this.txtProgressValue.Alignment = HorizontalAlignment.Left;
			this.txtProgressValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtProgressValue.AutoSize = true;
			this.txtProgressValue.BorderStyle = BorderStyle.None;
			this.txtProgressValue.Font = new System.Drawing.Font("Arial", 10.5F); 
			this.txtProgressValue.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.txtProgressValue.LineSpacing = 300;
			this.txtProgressValue.Location = new System.Drawing.Point(99, 208);
			this.txtProgressValue.Name = "txtProgressValue";
			this.txtProgressValue.ReadOnly = true;
			this.txtProgressValue.ScrollBars = RichTextBoxScrollBars.None;
			this.txtProgressValue.Size = new System.Drawing.Size(411, 22);
			this.txtProgressValue.TabIndex = 105;
			this.txtProgressValue.Text = "0% Completed";
			this.txtProgressValue.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			// 
			// btnRetry
			// 
			this.btnRetry.Anchor = AnchorStyles.Top;
			this.btnRetry.BorderThickness = 0;
			this.btnRetry.ColorLeft = System.Drawing.Color.FromArgb(22, 110, 218);
			this.btnRetry.ColorRight = System.Drawing.Color.FromArgb(22, 110, 218);
			this.btnRetry.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRetry.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnRetry.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnRetry.Location = new System.Drawing.Point(20, 364);
			this.btnRetry.Margin = new System.Windows.Forms.Padding(0);
			this.btnRetry.Name = "btnRetry";
			this.btnRetry.Radius = 35;
			this.btnRetry.Size = new System.Drawing.Size(104, 36);
			this.btnRetry.TabIndex = 11;
			this.btnRetry.Text = "RETRY";
			this.btnRetry.TextUpperCase = false;
			this.btnRetry.UseVisualStyleBackColor = false;
			this.btnRetry.Visible = false;
			this.btnRetry.Click += new EventHandler(this.RetryButtonClick);
			// 
			// btnFinish
			// 
			this.btnFinish.Anchor = AnchorStyles.Top;
			this.btnFinish.BorderThickness = 0;
			this.btnFinish.ColorLeft = System.Drawing.Color.FromArgb(22, 110, 218);
			this.btnFinish.ColorRight = System.Drawing.Color.FromArgb(22, 110, 218);
			this.btnFinish.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFinish.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.btnFinish.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.btnFinish.Location = new System.Drawing.Point(476, 364);
			this.btnFinish.Margin = new System.Windows.Forms.Padding(0);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Radius = 35;
			this.btnFinish.Size = new System.Drawing.Size(104, 36);
			this.btnFinish.TabIndex = 3;
			this.btnFinish.Text = "NEXT";
			this.btnFinish.TextUpperCase = false;
			this.btnFinish.UseVisualStyleBackColor = false;
			this.btnFinish.Visible = false;
			this.btnFinish.Click += new EventHandler(this.NextPage);
			// 
			// txtProgressStatus
			// 
			this.txtProgressStatus.Alignment = HorizontalAlignment.Left;
			this.txtProgressStatus.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.txtProgressStatus.AutoSize = true;
			this.txtProgressStatus.BackColor = System.Drawing.Color.FromArgb(206, 207, 209);
			this.txtProgressStatus.BorderStyle = BorderStyle.None;
			this.txtProgressStatus.Font = new System.Drawing.Font("Arial", 11.25F);
			this.txtProgressStatus.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.txtProgressStatus.LineSpacing = 300;
			this.txtProgressStatus.Location = new System.Drawing.Point(99, 131);
			this.txtProgressStatus.Name = "txtProgressStatus";
			this.txtProgressStatus.ReadOnly = true;
			this.txtProgressStatus.ScrollBars = RichTextBoxScrollBars.None;
			this.txtProgressStatus.Size = new System.Drawing.Size(292, 71);
			this.txtProgressStatus.TabIndex = 105;
			this.txtProgressStatus.Text = "Please wait while the installer wizard downloads and optimizes necessary packages.";
			this.txtProgressStatus.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			//
			// txtProductTitleSmall
			//
			this.txtProductTitleSmall.Alignment = HorizontalAlignment.Left;
			this.txtProductTitleSmall.AutoSize = true;
			this.txtProductTitleSmall.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Control);
			this.txtProductTitleSmall.BorderStyle = BorderStyle.None;
			this.txtProductTitleSmall.Font = new System.Drawing.Font("Arial", 9.0F);
			this.txtProductTitleSmall.ForeColor = System.Drawing.Color.Black;
			this.txtProductTitleSmall.Location = new System.Drawing.Point(35, 10);
			this.txtProductTitleSmall.Name = "txtProductTitleSmall";
			this.txtProductTitleSmall.ReadOnly = true;
			this.txtProductTitleSmall.ScrollBars = RichTextBoxScrollBars.None;
			this.txtProductTitleSmall.LineSpacing = 230;
			this.txtProductTitleSmall.Size = new System.Drawing.Size(198, 16);
			this.txtProductTitleSmall.TabIndex = 203;
			this.txtProductTitleSmall.Text = "Product";
			this.txtProductTitleSmall.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			// 
			// imgProductLogoSmall
			// 
			this.imgProductLogoSmall.Anchor = AnchorStyles.Top;
			this.imgProductLogoSmall.BackColor = System.Drawing.Color.WhiteSmoke;
			this.imgProductLogoSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.imgProductLogoSmall.Image = global::DotWrapper.Properties.Resources.Icon;
			this.imgProductLogoSmall.Location = new System.Drawing.Point(10, 10);
			this.imgProductLogoSmall.Name = "imgProductLogoSmall";
			this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
			this.imgProductLogoSmall.Rounded = true;
			this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgProductLogoSmall.TabIndex = 202;
			this.imgProductLogoSmall.TabStop = false;
			this.imgProductLogoSmall.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			// 
			// imgProductLogo
			// 
			this.imgProductLogo.Anchor = AnchorStyles.Top;
			this.imgProductLogo.BackColor = System.Drawing.Color.Transparent;
			this.imgProductLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
			this.imgProductLogo.Location = new System.Drawing.Point(420, 93);
			this.imgProductLogo.Name = "imgProductLogo";
			this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
			this.imgProductLogo.Rounded = false;
			this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgProductLogo.TabIndex = 204;
			this.imgProductLogo.TabStop = false;
			this.imgProductLogo.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			//
			// btnQuit
			//
			this.btnQuit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnQuit.BackColor = System.Drawing.Color.Transparent;
			this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnQuit.Image = global::DotWrapper.Properties.Resources.Close_Icon;
			this.btnQuit.Location = new System.Drawing.Point(570, 10);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.Size = new System.Drawing.Size(16, 16);
			this.btnQuit.Rounded = false;
			this.btnQuit.TabIndex = 205;
			this.btnQuit.TabStop = false;
			this.btnQuit.Click += new EventHandler(this.QuitButtonClick);
			// 
			// simplePageIndicator
			// 
			this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
			this.simplePageIndicator.ForeColor = System.Drawing.Color.Transparent;
			this.simplePageIndicator.Location = new System.Drawing.Point(239, 3);
			this.simplePageIndicator.Name = "simplePageIndicator";
			this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
			this.simplePageIndicator.TabIndex = 206;
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
			this.pnlTop.BorderStyle = BorderStyle.FixedSingle;
			this.pnlTop.Controls.Add(this.txtProductTitleSmall);
			this.pnlTop.Controls.Add(this.imgProductLogoSmall);
			this.pnlTop.Controls.Add(this.simplePageIndicator);
			this.pnlTop.Controls.Add(this.btnQuit);
			this.pnlTop.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.pnlTop.Location = new System.Drawing.Point(0, 0);
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(600, 40);
			this.pnlTop.TabIndex = 207;
			this.pnlTop.MouseDown += new MouseEventHandler(this.BackgroundMouseDown);
			// 
			// FrmProgressPage
			// 
			this.AcceptButton = this.btnFinish;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.Controls.Add(this.pnlTop);
			this.Controls.Add(this.imgProductLogo);
			this.Controls.Add(this.txtProgressStatus);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.txtProgressValue);
			this.Controls.Add(this.btnRetry);
			this.Controls.Add(this.btnFinish);
			this.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmProgressPage";
			this.Text = "Product";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

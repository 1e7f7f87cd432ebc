/*
 * Defines a borderless, always-on-top 600x420 window that shows a stretched loading image under a
 * top bar holding a small rounded logo, a read-only title box and a quit icon. The constructor
 * only builds the controls. A mouse press on the loading image goes through BackgroundMouseDown,
 * and a click on the quit icon goes through QuitButtonClick; both pass straight to the DotForm
 * base class.
 */
using ZenveNo.UIComponents;
using DotWrapper.Components;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenveNo
{
    public class FrmLoadingPage : DotForm
    {
        private IContainer components;
        private PictureBoxEx imgLoading;
        private System.Windows.Forms.Panel pnlTop;
        private RichTextBoxEx txtProductTitleSmall;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogoSmall;

        public FrmLoadingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Catches the event when mouse is down on the panels, panel controls and form.
        /// </summary>
        /// <param name="sender">Object sending the MouseDown event. It can be panels, panel controls and form.</param>
        /// <param name="e">Arguments that are passed in this event.</param>
        protected override void BackgroundMouseDown(object sender, MouseEventArgs e)
        {
            // Called when mouse is down on the panels, panel controls and form.
            base.BackgroundMouseDown(sender, e);    // Make the form movable.
        }

        /// <summary>
        /// Catches the quit button's Click event.
        /// </summary>
        /// <param name="sender">quit button (pictureBox).</param>
        /// <param name="e">Arguments that are passed in this event.</param>
        protected override void QuitButtonClick(object sender, EventArgs e)
        {
            // Called when quit button is clicked.
            base.QuitButtonClick(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // The container's components are released only on an explicit dispose; when disposing
            // is false, only the base cleanup runs.
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control's properties are set between BeginInit/SuspendLayout and
        /// EndInit/ResumeLayout, so layout runs once after everything is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.imgLoading = new DotWrapper.Components.PictureBoxEx();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.txtProductTitleSmall = new ZenveNo.RichTextBoxEx();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // imgLoading
            // 
            this.imgLoading.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgLoading.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(27)))), ((int)(((byte)(49)))));
            this.imgLoading.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgLoading.Image = global::DotWrapper.Properties.Resources.Loading;
            this.imgLoading.Location = new System.Drawing.Point(189, 99);
            this.imgLoading.Name = "imgLoading";
            this.imgLoading.Rounded = false;
            this.imgLoading.Size = new System.Drawing.Size(222, 222);
            this.imgLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgLoading.TabIndex = 18;
            this.imgLoading.TabStop = false;
            this.imgLoading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.txtProductTitleSmall);
            this.pnlTop.Controls.Add(this.btnQuit);
            this.pnlTop.Controls.Add(this.imgProductLogoSmall);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 42);
            this.pnlTop.TabIndex = 204;
            // 
            // txtProductTitleSmall
            // 
            this.txtProductTitleSmall.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtProductTitleSmall.AutoSize = true;
            this.txtProductTitleSmall.BackColor = System.Drawing.SystemColors.Control;
            this.txtProductTitleSmall.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtProductTitleSmall.Font = new System.Drawing.Font("Arial", 9F);
            this.txtProductTitleSmall.ForeColor = System.Drawing.Color.Black;
            this.txtProductTitleSmall.LineSpacing = 230;
            this.txtProductTitleSmall.Location = new System.Drawing.Point(35, 10);
            this.txtProductTitleSmall.Name = "txtProductTitleSmall";
            this.txtProductTitleSmall.ReadOnly = true;
            this.txtProductTitleSmall.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtProductTitleSmall.Size = new System.Drawing.Size(198, 16);
            this.txtProductTitleSmall.TabIndex = 103;
            this.txtProductTitleSmall.Text = "Product";
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.BackColor = System.Drawing.Color.Transparent;
            this.btnQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnQuit.Image = global::DotWrapper.Properties.Resources.Close_Icon;
            this.btnQuit.Location = new System.Drawing.Point(570, 10);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Rounded = false;
            this.btnQuit.Size = new System.Drawing.Size(16, 16);
            this.btnQuit.TabIndex = 25;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogoSmall
            // 
            this.imgProductLogoSmall.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogoSmall.BackColor = System.Drawing.Color.WhiteSmoke;
            this.imgProductLogoSmall.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogoSmall.Image = global::DotWrapper.Properties.Resources.Icon;
            this.imgProductLogoSmall.Location = new System.Drawing.Point(10, 10);
            this.imgProductLogoSmall.Name = "imgProductLogoSmall";
            this.imgProductLogoSmall.Rounded = true;
            this.imgProductLogoSmall.Size = new System.Drawing.Size(16, 16);
            this.imgProductLogoSmall.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogoSmall.TabIndex = 102;
            this.imgProductLogoSmall.TabStop = false;
            // 
            // FrmLoadingPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.imgLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLoadingPage";
            this.Text = "Product";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.imgLoading)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

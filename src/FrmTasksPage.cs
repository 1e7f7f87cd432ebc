/*
 * Builds the wizard page where the user picks extra install tasks with six check boxes, each
 * mirrored by a bool field that starts true. Tasks_CheckedChanged keeps the fields in step with
 * the boxes. When Next is pressed, NextPage turns the set flags into a /TASKS="..." argument, adds
 * the configured component parameters and install folder, and writes the result to the shared
 * config before the base class moves on. Back loads the components page through FormPageManager.
 */
using ZenveNo.UIComponents;
using DotWrapper.Components;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZenveNo
{
    public class FrmTasksPage : DotForm
    {
        private IContainer components;
        private RichTextBoxEx txtTitle;
        private RichTextBoxEx txtProductTitleSmall;
        private ButtonEx btnNext;
        private PictureBoxEx btnQuit;
        private PictureBoxEx imgProductLogo;
        private SimplePageIndicator simplePageIndicator;
        private CheckBoxEx checkBoxTaskDesktop;
        private CheckBoxEx checkBoxTaskStartMenu;
        private CheckBoxEx checkBoxTaskQuickLaunch;
        private CheckBoxEx checkBoxTaskDefaultPDF;
        private CheckBoxEx checkBoxTaskPDFBrowsers;
        private CheckBoxEx checkBoxTaskUserExperience;
        private Panel pnlTop;
        private PictureBoxEx imgProductLogoSmall;
        private ButtonEx btnBack;
        /// <summary>
        /// Each token ends in ", " so NextPage can concatenate them and trim only the last
        /// separator; each flag starts true to match its check box, which is created checked.
        /// </summary>
        private string desktopShortcutParam = "desktopicon, ";
        private bool desktopShortcutBool = true;
        private string startMenuParam = "startmenufolder, ";
        private bool startMenuBool = true;
        private string quickLaunchParam = "Quicklaunchicon, ";
        private bool quickLaunchBool = true;
        private string defaultPDFParam = "setDefaultReader, ";
        private bool defaultPDFBool = true;
        private string displayBrowsersParam = "DisplayInBrowser, ";
        private bool displayBrowsersBool = true;
        private string userExperienceParam = "setCollectData, ";
        private bool userExperienceBool = true;

        public FrmTasksPage()
        {
            InitializeComponent();
            // The Next click is wired here, not in InitializeComponent, so it reaches the
            // overriding NextPage that builds the parameters.
            btnNext.Click += NextPage;
        }

        /// <summary>
        /// Change the rectangle size of a RichTextBox.
        /// </summary>
        /// <param name="sender">RichTextBox object.</param>
        /// <param name="e">Arguments that are passed in this event.</param>
        private void RichTextBoxContentsResized(object sender, EventArgs e)
        {
            RichTextBox inputTextBox = sender as RichTextBox;
            // The text is measured with a Graphics object for the box's own window handle, so the
            // box is resized to fit its text in its current font.
            SizeF s = Graphics.FromHwnd(inputTextBox.Handle).MeasureString(inputTextBox.Text, inputTextBox.Font);
            inputTextBox.Size = s.ToSize();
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

        protected override void OnShown(object sender, EventArgs e)
        {
            // The indicator colours are read from the config each time the page is shown, not
            // stored in the designer.
            Color colorChecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
            Color colorUnchecked = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorUnchecked");
            simplePageIndicator.SetCount(7, 3, colorChecked, colorUnchecked);
            base.OnShown(sender, e);
        }

        private void Tasks_CheckedChanged(Object sender, EventArgs e)
        {
            CheckBox currentCheckBox = sender as CheckBox;
            // Matching is done on the control's Name string, so renaming a check box in the
            // designer silently stops its flag from updating; unknown senders fall to default and
            // change nothing.
            switch (currentCheckBox.Name)
            {
                case "checkBoxTaskDesktop":
                    desktopShortcutBool = currentCheckBox.Checked;
                    break;
                case "checkBoxTaskStartMenu":
                    startMenuBool = currentCheckBox.Checked;
                    break;
                case "checkBoxTaskQuickLaunch":
                    quickLaunchBool = currentCheckBox.Checked;
                    break;
                case "checkBoxTaskDefaultPDF":
                    defaultPDFBool = currentCheckBox.Checked;
                    break;
                case "checkBoxTaskPDFBrowsers":
                    displayBrowsersBool = currentCheckBox.Checked;
                    break;
                case "checkBoxTaskUserExperience":
                    userExperienceBool = currentCheckBox.Checked;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Catches the event when next page button is clicked.
        /// </summary>
        /// <param name="sender">Next button.</param>
        /// <param name="e">Arguments that are passed in this event.</param>
        protected override void NextPage(object sender, EventArgs e)
        {
            // Called when the next button is clicked.
            string tasksParam = "";
            if (desktopShortcutBool)
            {
                tasksParam = tasksParam + desktopShortcutParam;
            }

            if (startMenuBool)
            {
                tasksParam = tasksParam + startMenuParam;
            }

            if (quickLaunchBool)
            {
                tasksParam = tasksParam + quickLaunchParam;
            }

            if (defaultPDFBool)
            {
                tasksParam = tasksParam + defaultPDFParam;
            }

            if (displayBrowsersBool)
            {
                tasksParam = tasksParam + displayBrowsersParam;
            }

            if(userExperienceBool)
            {
                tasksParam = tasksParam + userExperienceParam;
            }

            // The trailing ", " is cut, e.g. "desktopicon, startmenufolder, " becomes
            // "desktopicon, startmenufolder"; with every box cleared the string stays empty and
            // the argument becomes /TASKS="".
            if (tasksParam != "")
            {
                tasksParam = tasksParam.Remove(tasksParam.Length - 2);
            }

            tasksParam = "/TASKS=\"" + tasksParam + "\"";

            string EXTRA_PARAMS = ConfigParser.GetConfig().GetStringValue("//Config/COMPONENTS_PARAMS", "");
            // A space is added only when component parameters exist, so the tasks argument never
            // starts with a stray space.
            if (EXTRA_PARAMS != "")
            {
                EXTRA_PARAMS = EXTRA_PARAMS + " ";
            }

            EXTRA_PARAMS = EXTRA_PARAMS + tasksParam;

            string INSTALLATION_FOLDER = ConfigParser.GetConfig().GetStringValue("//Config/INSTALLATION_FOLDER", "");
            if (INSTALLATION_FOLDER != "")
            {
                // Quotes are stripped from the folder so they cannot end the quoted /DIR value
                // early; e.g. with no component parameters and folder C:\App the result is
                // /TASKS="..." /DIR="C:\App".
                EXTRA_PARAMS = EXTRA_PARAMS + " /DIR=\"" + INSTALLATION_FOLDER.Replace("\"", "") + "\"";
            }

            // The combined string must be stored before base.NextPage runs, because the next pages
            // read it from the shared config rather than from this form.
            ConfigParser.GetConfig().SetStringValue("//Config/EXTRA_PARAMS", EXTRA_PARAMS);

            base.NextPage(sender, e);
        }

        /// <summary>
        /// Back loads the page registered as "componentsPage" and leaves the task flags unchanged.
        /// </summary>
        private void prevPage(Object sender, EventArgs e)
        {
            // Called when the back button is clicked.
            FormPageManager.GetManager().LoadFormName("componentsPage");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All six check boxes are created checked and share Tasks_CheckedChanged; Back's click is
        /// wired here, while Next's is wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTitle = new ZenveNo.RichTextBoxEx();
            this.txtProductTitleSmall = new ZenveNo.RichTextBoxEx();
            this.simplePageIndicator = new ZenveNo.UIComponents.SimplePageIndicator();
            this.btnQuit = new DotWrapper.Components.PictureBoxEx();
            this.imgProductLogo = new DotWrapper.Components.PictureBoxEx();
            this.btnNext = new DotWrapper.Components.ButtonEx();
            this.checkBoxTaskDesktop = new DotWrapper.Components.CheckBoxEx();
            this.checkBoxTaskStartMenu = new DotWrapper.Components.CheckBoxEx();
            this.checkBoxTaskQuickLaunch = new DotWrapper.Components.CheckBoxEx();
            this.checkBoxTaskDefaultPDF = new DotWrapper.Components.CheckBoxEx();
            this.checkBoxTaskPDFBrowsers = new DotWrapper.Components.CheckBoxEx();
            this.checkBoxTaskUserExperience = new DotWrapper.Components.CheckBoxEx();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.imgProductLogoSmall = new DotWrapper.Components.PictureBoxEx();
            this.btnBack = new DotWrapper.Components.ButtonEx();
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtTitle.AnnotateText = true;
            this.txtTitle.AutoSize = true;
            this.txtTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(207)))), ((int)(((byte)(209)))));
            this.txtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTitle.Font = new System.Drawing.Font("Arial", 12F);
            this.txtTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtTitle.LineSpacing = 300;
            this.txtTitle.Location = new System.Drawing.Point(36, 118);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.ReadOnly = true;
            this.txtTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.txtTitle.SelectableText = false;
            this.txtTitle.Size = new System.Drawing.Size(376, 45);
            this.txtTitle.TabIndex = 99;
            this.txtTitle.Text = "Select additional tasks that should be performed. Click Next to continue.";
            this.txtTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // txtProductTitleSmall
            // 
            this.txtProductTitleSmall.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtProductTitleSmall.AnnotateText = true;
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
            this.txtProductTitleSmall.SelectableText = false;
            this.txtProductTitleSmall.Size = new System.Drawing.Size(198, 16);
            this.txtProductTitleSmall.TabIndex = 101;
            this.txtProductTitleSmall.Text = "Evviria Reader";
            this.txtProductTitleSmall.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // simplePageIndicator
            // 
            this.simplePageIndicator.BackColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.ForeColor = System.Drawing.Color.Transparent;
            this.simplePageIndicator.Location = new System.Drawing.Point(239, 3);
            this.simplePageIndicator.Name = "simplePageIndicator";
            this.simplePageIndicator.Size = new System.Drawing.Size(122, 32);
            this.simplePageIndicator.TabIndex = 200;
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
            this.btnQuit.TabIndex = 22;
            this.btnQuit.TabStop = false;
            this.btnQuit.Click += new System.EventHandler(this.QuitButtonClick);
            // 
            // imgProductLogo
            // 
            this.imgProductLogo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.imgProductLogo.BackColor = System.Drawing.Color.Transparent;
            this.imgProductLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgProductLogo.Image = global::DotWrapper.Properties.Resources.Logo;
            this.imgProductLogo.Location = new System.Drawing.Point(474, 94);
            this.imgProductLogo.Name = "imgProductLogo";
            this.imgProductLogo.Rounded = false;
            this.imgProductLogo.Size = new System.Drawing.Size(90, 90);
            this.imgProductLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgProductLogo.TabIndex = 18;
            this.imgProductLogo.TabStop = false;
            this.imgProductLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnNext.BorderThickness = 0;
            this.btnNext.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(110)))), ((int)(((byte)(218)))));
            this.btnNext.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(110)))), ((int)(((byte)(218)))));
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnNext.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNext.Location = new System.Drawing.Point(480, 370);
            this.btnNext.Margin = new System.Windows.Forms.Padding(0);
            this.btnNext.Name = "btnNext";
            this.btnNext.Radius = 35;
            this.btnNext.Size = new System.Drawing.Size(104, 36);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "NEXT";
            this.btnNext.TextUpperCase = false;
            this.btnNext.UseVisualStyleBackColor = false;
            // 
            // checkBoxTaskDesktop
            // 
            this.checkBoxTaskDesktop.AutoSize = true;
            this.checkBoxTaskDesktop.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTaskDesktop.Checked = true;
            this.checkBoxTaskDesktop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTaskDesktop.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTaskDesktop.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxTaskDesktop.Location = new System.Drawing.Point(36, 169);
            this.checkBoxTaskDesktop.Name = "checkBoxTaskDesktop";
            this.checkBoxTaskDesktop.Size = new System.Drawing.Size(151, 18);
            this.checkBoxTaskDesktop.TabIndex = 201;
            this.checkBoxTaskDesktop.Text = "Create a desktop shortcut";
            this.checkBoxTaskDesktop.UseVisualStyleBackColor = false;
            this.checkBoxTaskDesktop.CheckedChanged += Tasks_CheckedChanged;
            // 
            // checkBoxTaskStartMenu
            // 
            this.checkBoxTaskStartMenu.AutoSize = true;
            this.checkBoxTaskStartMenu.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTaskStartMenu.Checked = true;
            this.checkBoxTaskStartMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTaskStartMenu.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTaskStartMenu.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxTaskStartMenu.Location = new System.Drawing.Point(36, 192);
            this.checkBoxTaskStartMenu.Name = "checkBoxTaskStartMenu";
            this.checkBoxTaskStartMenu.Size = new System.Drawing.Size(169, 18);
            this.checkBoxTaskStartMenu.TabIndex = 202;
            this.checkBoxTaskStartMenu.Text = "Add an icon to the Start Menu";
            this.checkBoxTaskStartMenu.UseVisualStyleBackColor = false;
            this.checkBoxTaskStartMenu.CheckedChanged += Tasks_CheckedChanged;
            // 
            // checkBoxTaskQuickLaunch
            // 
            this.checkBoxTaskQuickLaunch.AutoSize = true;
            this.checkBoxTaskQuickLaunch.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTaskQuickLaunch.Checked = true;
            this.checkBoxTaskQuickLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTaskQuickLaunch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTaskQuickLaunch.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxTaskQuickLaunch.Location = new System.Drawing.Point(36, 215);
            this.checkBoxTaskQuickLaunch.Name = "checkBoxTaskQuickLaunch";
            this.checkBoxTaskQuickLaunch.Size = new System.Drawing.Size(179, 18);
            this.checkBoxTaskQuickLaunch.TabIndex = 203;
            this.checkBoxTaskQuickLaunch.Text = "Create a Quick Launch shortcut";
            this.checkBoxTaskQuickLaunch.UseVisualStyleBackColor = false;
            this.checkBoxTaskQuickLaunch.CheckedChanged += Tasks_CheckedChanged;
            // 
            // checkBoxTaskDefaultPDF
            // 
            this.checkBoxTaskDefaultPDF.AutoSize = true;
            this.checkBoxTaskDefaultPDF.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTaskDefaultPDF.Checked = true;
            this.checkBoxTaskDefaultPDF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTaskDefaultPDF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTaskDefaultPDF.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxTaskDefaultPDF.Location = new System.Drawing.Point(36, 238);
            this.checkBoxTaskDefaultPDF.Name = "checkBoxTaskDefaultPDF";
            this.checkBoxTaskDefaultPDF.Size = new System.Drawing.Size(234, 18);
            this.checkBoxTaskDefaultPDF.TabIndex = 204;
            this.checkBoxTaskDefaultPDF.Text = "Set Evviria Reader as the default PDF viewer";
            this.checkBoxTaskDefaultPDF.UseVisualStyleBackColor = false;
            this.checkBoxTaskDefaultPDF.CheckedChanged += Tasks_CheckedChanged;
            // 
            // checkBoxTaskPDFBrowsers
            // 
            this.checkBoxTaskPDFBrowsers.AutoSize = true;
            this.checkBoxTaskPDFBrowsers.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTaskPDFBrowsers.Checked = true;
            this.checkBoxTaskPDFBrowsers.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTaskPDFBrowsers.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTaskPDFBrowsers.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxTaskPDFBrowsers.Location = new System.Drawing.Point(36, 261);
            this.checkBoxTaskPDFBrowsers.Name = "checkBoxTaskPDFBrowsers";
            this.checkBoxTaskPDFBrowsers.Size = new System.Drawing.Size(162, 18);
            this.checkBoxTaskPDFBrowsers.TabIndex = 205;
            this.checkBoxTaskPDFBrowsers.Text = "Show PDF files in browsers";
            this.checkBoxTaskPDFBrowsers.UseVisualStyleBackColor = false;
            this.checkBoxTaskPDFBrowsers.CheckedChanged += Tasks_CheckedChanged;
            // 
            // checkBoxTaskUserExperience
            // 
            this.checkBoxTaskUserExperience.AutoSize = true;
            this.checkBoxTaskUserExperience.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTaskUserExperience.Checked = true;
            this.checkBoxTaskUserExperience.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTaskUserExperience.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxTaskUserExperience.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxTaskUserExperience.Location = new System.Drawing.Point(36, 284);
            this.checkBoxTaskUserExperience.Name = "checkBoxTaskUserExperience";
            this.checkBoxTaskUserExperience.Size = new System.Drawing.Size(170, 18);
            this.checkBoxTaskUserExperience.TabIndex = 206;
            this.checkBoxTaskUserExperience.Text = "Help improve user experience";
            this.checkBoxTaskUserExperience.UseVisualStyleBackColor = true;
            this.checkBoxTaskUserExperience.CheckedChanged += Tasks_CheckedChanged;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTop.Controls.Add(this.btnQuit);
            this.pnlTop.Controls.Add(this.imgProductLogoSmall);
            this.pnlTop.Controls.Add(this.txtProductTitleSmall);
            this.pnlTop.Controls.Add(this.simplePageIndicator);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(600, 40);
            this.pnlTop.TabIndex = 207;
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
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
            this.imgProductLogoSmall.TabIndex = 208;
            this.imgProductLogoSmall.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnBack.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnBack.BorderThickness = 0;
            this.btnBack.ColorLeft = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(110)))), ((int)(((byte)(218)))));
            this.btnBack.ColorRight = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(110)))), ((int)(((byte)(218)))));
            this.btnBack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBack.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnBack.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnBack.Location = new System.Drawing.Point(20, 370);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Radius = 35;
            this.btnBack.Size = new System.Drawing.Size(104, 36);
            this.btnBack.TabIndex = 209;
            this.btnBack.Text = "BACK";
            this.btnBack.TextUpperCase = false;
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.prevPage);
            // 
            // FrmTasksPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.checkBoxTaskUserExperience);
            this.Controls.Add(this.checkBoxTaskPDFBrowsers);
            this.Controls.Add(this.checkBoxTaskDefaultPDF);
            this.Controls.Add(this.checkBoxTaskQuickLaunch);
            this.Controls.Add(this.checkBoxTaskStartMenu);
            this.Controls.Add(this.checkBoxTaskDesktop);
            this.Controls.Add(this.imgProductLogo);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::DotWrapper.Properties.Resources.Installer;
            this.Name = "FrmTasksPage";
            this.Text = "Product";
            this.TopMost = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.BackgroundMouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.btnQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogo)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgProductLogoSmall)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Drives each wizard page through its buttons and fields. It checks which page the shared
 * Program.FrmParent shows next and which //Config values the page leaves behind. The first test
 * starts the program itself; every other test opens a Wizard, which starts the program and waits
 * for the splash page. Those tests jump straight to a page with Wizard.Load, preset
 * DotForm.customInstall or config values, click with Wizard.Click, and read the result from
 * Wizard.OnView and the config. The config, the static customInstall flag and the registry are
 * shared by all tests, so each test sets what it relies on before loading its page.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DotWrapper;
using Microsoft.Win32;
using ZenveNo;
using ZenveNo.UIComponents;
using Xunit;

namespace Tests
{
    public class PageTests
    {
        /// <summary>
        /// Shorthand for reading a //Config string, with null given as the default value.
        /// </summary>
        private static string Config(string key)
        {
            return ConfigParser.GetConfig().GetStringValue("//Config/" + key, null);
        }

        [Fact]
        public void StartShowsTheLoadingPageThenTheSplashPage()
        {
            // Starts the program without the Wizard helper so the first page it puts up can be
            // caught before the splash page replaces it.
            Program.Start();
            Program.FrmParent.Show();
            // Waits for any page to reach pnlContent; that first page must be the loading page.
            Wizard.Pump(() => Wizard.OnView != null);
            Assert.IsType<FrmLoadingPage>(Wizard.OnView);
            Wizard.Pump(() => Wizard.OnView is FrmSplashPage);
            Assert.True(Program.FrmParent.Visible);
            Assert.Equal(new Size(600, 420), Program.FrmParent.ClientSize);
            // No Wizard is disposed here, so the test closes the parent window itself to end the
            // run.
            Program.FrmParent.Close();
        }

        [Fact]
        public void SplashButtonsChooseTheInstallAndOpenTheLicense()
        {
            using (new Wizard())
            {
                // btnCustomInstall sets the static flag that later pages branch on, and moves to
                // the license page.
                Wizard.Click(Wizard.OnView, "btnCustomInstall");
                Assert.True(DotForm.customInstall);
                Assert.IsType<FrmLicensePage>(Wizard.OnView);
                // Reloads the splash page to try the other button, which must clear the flag yet
                // also lead to the license page.
                Wizard.Click(Wizard.Load<FrmSplashPage>("splashPage"), "btnQuickInstall");
                Assert.False(DotForm.customInstall);
                Assert.IsType<FrmLicensePage>(Wizard.OnView);
            }
        }

        [Fact]
        public void LicenseStoresTheDefaultFolderFromAnEarlierInstall()
        {
            using (new Wizard())
            {
                string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                string newDefault = Path.Combine(programFiles, Config("NEW_DEFAULT_FOLDER"));
                string oldDefault = Path.Combine(programFiles, Config("OLD_DEFAULT_FOLDER"));
                string key = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + Config("UNINSTALL_REGISTRY");
                // Removes the uninstall key (false means no error if it is missing), so the page
                // finds no earlier install and stores the new default folder under the x86 Program
                // Files folder.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
                Wizard.Load<FrmLicensePage>("licensePage");
                Assert.Equal(newDefault, Config("INSTALLATION_FOLDER"));

                // A folder that exists and is recorded as InstallLocation becomes the install
                // folder.
                string earlier = Directory.CreateDirectory(Path.Combine(Wizard.Temp, "Earlier")).FullName;
                using (RegistryKey uninstall = Registry.LocalMachine.CreateSubKey(key))
                {
                    uninstall.SetValue("InstallLocation", earlier);
                    // Flush writes the value out before the page opens the key to read it.
                    uninstall.Flush();
                    Wizard.Load<FrmLicensePage>("licensePage");
                    Assert.Equal(earlier, Config("INSTALLATION_FOLDER"));

                    // An earlier install in the old default folder still yields the new default.
                    // The folder is created first so this case differs from the missing-folder
                    // case below.
                    Directory.CreateDirectory(oldDefault);
                    uninstall.SetValue("InstallLocation", oldDefault);
                    uninstall.Flush();
                    Wizard.Load<FrmLicensePage>("licensePage");
                    Assert.Equal(newDefault, Config("INSTALLATION_FOLDER"));
                    Directory.Delete(oldDefault);

                    // A recorded folder that doesn't exist also falls back to the new default.
                    uninstall.SetValue("InstallLocation", Path.Combine(Wizard.Temp, "Gone"));
                    uninstall.Flush();
                    Wizard.Load<FrmLicensePage>("licensePage");
                    Assert.Equal(newDefault, Config("INSTALLATION_FOLDER"));
                }
                // Removes the key again, this time throwing if it is gone, so later tests see no
                // earlier install.
                Registry.LocalMachine.DeleteSubKeyTree(key);
            }
        }

        [Fact]
        public void LicenseButtonsFollowTheChosenInstall()
        {
            using (new Wizard())
            {
                // btnNext branches on customInstall: the custom flow goes to the folder page, and
                // the quick flow skips to the optional offers page.
                DotForm.customInstall = true;
                Wizard.Click(Wizard.Load<FrmLicensePage>("licensePage"), "btnNext");
                Assert.IsType<FrmInstallLocationPage>(Wizard.OnView);

                DotForm.customInstall = false;
                Wizard.Click(Wizard.Load<FrmLicensePage>("licensePage"), "btnNext");
                Assert.IsType<FrmOptionalPage>(Wizard.OnView);

                // Back leads to the splash page whichever flow is chosen; the flag is false here.
                Wizard.Click(Wizard.Load<FrmLicensePage>("licensePage"), "btnBack");
                Assert.IsType<FrmSplashPage>(Wizard.OnView);
            }
        }

        [Fact]
        public void InstallLocationShowsAndStoresTheFolder()
        {
            using (new Wizard())
            {
                // Presets the folder so the field must show the stored value rather than one of
                // its own.
                ConfigParser.GetConfig().SetStringValue("//Config/INSTALLATION_FOLDER", "/opt/first");
                FrmInstallLocationPage page = Wizard.Load<FrmInstallLocationPage>("installLocationPage");
                TextBox field = Wizard.Get<TextBox>(page, "txtInstallationFolder");
                Assert.Equal("/opt/first", field.Text);

                // Next writes whatever is typed back to INSTALLATION_FOLDER, then moves on to the
                // components page.
                field.Text = "/opt/second";
                Wizard.Click(page, "btnNext");
                Assert.Equal("/opt/second", Config("INSTALLATION_FOLDER"));
                Assert.IsType<FrmComponentsPage>(Wizard.OnView);

                Wizard.Click(Wizard.Load<FrmInstallLocationPage>("installLocationPage"), "btnBack");
                Assert.IsType<FrmLicensePage>(Wizard.OnView);
            }
        }

        [Fact]
        public void ComponentsBecomeSwitchesAndTheViewerStaysTicked()
        {
            using (new Wizard())
            {
                FrmComponentsPage page = Wizard.Load<FrmComponentsPage>("componentsPage");
                Wizard.Get<CheckBox>(page, "checkBoxCompShellExtensions").Checked = false;
                // A click on the viewer box leaves it ticked.
                Wizard.Click(page, "checkBoxCompPDFViewer");
                Assert.True(Wizard.Get<CheckBox>(page, "checkBoxCompPDFViewer").Checked);
                Wizard.Click(page, "btnNext");
                // Only the three boxes left ticked are named, comma-separated inside quotes, with
                // a trailing space after the closing quote.
                Assert.Equal("/COMPONENTS=\"pdfviewer, ffaddin, ffSpellCheck\" ", Config("COMPONENTS_PARAMS"));
                Assert.IsType<FrmTasksPage>(Wizard.OnView);

                Wizard.Click(Wizard.Load<FrmComponentsPage>("componentsPage"), "btnBack");
                Assert.IsType<FrmInstallLocationPage>(Wizard.OnView);
            }
        }

        [Fact]
        public void TasksFolderAndComponentsBecomeTheSetupSwitches()
        {
            using (new Wizard())
            {
                ConfigParser.GetConfig().SetStringValue("//Config/COMPONENTS_PARAMS", "/COMPONENTS=\"pdfviewer\" ");
                // The folder holds a quote. It must be taken out of /DIR so that the switch's own
                // quotes still pair up, turning /tmp/a"b into /tmp/ab.
                ConfigParser.GetConfig().SetStringValue("//Config/INSTALLATION_FOLDER", "/tmp/a\"b");
                FrmTasksPage page = Wizard.Load<FrmTasksPage>("tasksPage");
                // With quick launch unticked, the five other tasks are listed in this order.
                Wizard.Get<CheckBox>(page, "checkBoxTaskQuickLaunch").Checked = false;
                Wizard.Click(page, "btnNext");
                // COMPONENTS_PARAMS comes through unchanged; its trailing space plus a separating
                // one give two spaces before /TASKS, and /DIR comes last.
                Assert.Equal("/COMPONENTS=\"pdfviewer\"  /TASKS=\"desktopicon, startmenufolder, setDefaultReader, DisplayInBrowser, setCollectData\" /DIR=\"/tmp/ab\"", Config("EXTRA_PARAMS"));
                Assert.IsType<FrmOptionalPage>(Wizard.OnView);

                // An empty folder builds no /DIR, and no ticked task gives an empty /TASKS.
                ConfigParser.GetConfig().SetStringValue("//Config/INSTALLATION_FOLDER", "");
                page = Wizard.Load<FrmTasksPage>("tasksPage");
                // Unticks the boxes whose tasks the first switch named.
                foreach (string box in new[] { "Desktop", "StartMenu", "DefaultPDF", "PDFBrowsers", "UserExperience" })
                {
                    Wizard.Get<CheckBox>(page, "checkBoxTask" + box).Checked = false;
                }
                Wizard.Click(page, "btnNext");
                Assert.Equal("/COMPONENTS=\"pdfviewer\"  /TASKS=\"\"", Config("EXTRA_PARAMS"));

                Wizard.Click(Wizard.Load<FrmTasksPage>("tasksPage"), "btnBack");
                Assert.IsType<FrmComponentsPage>(Wizard.OnView);
            }
        }

        [Fact]
        public void OffersPageLeadsToTheProgressPage()
        {
            using (new Wizard())
            {
                // Points SETUP_LOCATION at a file that doesn't exist, so the progress page opened
                // by Next has no setup to run; only the page change is checked.
                ConfigParser.GetConfig().SetStringValue("//Config/SETUP_LOCATION", "missing.exe");
                Wizard.Click(Wizard.Load<FrmOptionalPage>("optionalPage"), "btnNext");
                Assert.IsType<FrmProgressPage>(Wizard.OnView);
            }
        }

        /// <summary>
        /// The indicator lights the page's step: the colour at each dot's centre.
        /// </summary>
        [Fact]
        public void IndicatorLightsTheStepOfTheFlow()
        {
            using (new Wizard())
            {
                // The lit colour is read from the form design config, so the pixel test follows
                // whatever colour the indicator is drawn with.
                Color lit = ConfigParser.GetConfig().GetColorValue("//FormDesign/PageIndicatorChecked");
                DotForm.customInstall = true;
                // The custom flow shows seven dots, with the folder page second (index 1) and the
                // offers page fifth (index 4).
                Assert.Equal(1, LitDot(Wizard.Load<FrmInstallLocationPage>("installLocationPage"), 7, lit));
                Assert.Equal(4, LitDot(Wizard.Load<FrmOptionalPage>("optionalPage"), 7, lit));
                DotForm.customInstall = false;
                // The quick flow shows four dots, with the license page first and the offers page
                // second.
                Assert.Equal(0, LitDot(Wizard.Load<FrmLicensePage>("licensePage"), 4, lit));
                Assert.Equal(1, LitDot(Wizard.Load<FrmOptionalPage>("optionalPage"), 4, lit));
            }
        }

        /// <summary>
        /// Renders the indicator and samples one pixel per dot on its middle row, returning the
        /// index of the lit dot or -1 if none is lit. Dots are taken as 8 pixels wide at a 16-pixel
        /// pitch, so n dots span n*16-8 pixels, centred. For example, 7 dots in a 200-pixel
        /// indicator span 104, start at 48, and dot 2 is sampled at 48+32+4 = 84.
        /// </summary>
        private static int LitDot(DotForm page, int count, Color lit)
        {
            SimplePageIndicator indicator = Wizard.Get<SimplePageIndicator>(page, "simplePageIndicator");
            using (Bitmap image = new Bitmap(indicator.Width, indicator.Height))
            {
                // DrawToBitmap paints the control's current state off screen, so the window need
                // not be visible on top.
                indicator.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                int left = (indicator.Width - (count * 16 - 8)) / 2;
                int found = -1;
                for (int i = 0; i < count; i++)
                {
                    if (image.GetPixel(left + i * 16 + 4, indicator.Height / 2).ToArgb() == lit.ToArgb())
                    {
                        // A second lit dot fails the test, so at most one step may be lit.
                        Assert.Equal(-1, found);
                        found = i;
                    }
                }
                return found;
            }
        }
    }
}

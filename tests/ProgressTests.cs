using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DotWrapper;
using DotWrapper.Components;
using DotWrapper.Installer;
using DotWrapper.Utils;
using ZenveNo;
using Xunit;

namespace Tests
{
    public class ProgressTests
    {
        private static void Set(string key, string value)
        {
            ConfigParser.GetConfig().SetStringValue(key, value);
        }

        private static string Locale(string key)
        {
            return ConfigParser.GetConfig().GetStringValue("//Locale/" + key, null);
        }

        private static string Folder(string name)
        {
            string folder = Path.Combine(Wizard.Temp, name);
            Set("//Config/EXTRA_PARAMS", "/COMPONENTS=\"pdfviewer, ffaddin, ffSpellCheck\"  /TASKS=\"desktopicon, setCollectData\" /DIR=\"" + folder + "\"");
            return folder;
        }

        [Fact]
        public void InstallFinishesAndTheWizardEnds()
        {
            using (new Wizard())
            {
                var updates = new List<ProgressEventArgs>();
                // Collects every update; the handler is removed afterwards because the static
                // event outlives the test.
                Action<ProgressEventArgs> listen = updates.Add;
                ProgressBarUpdater.OnProgressUpdate += listen;
                string folder = Folder("Finished");
                FrmProgressPage page = Wizard.Load<FrmProgressPage>("progressPage");
                // A successful install closes the parent window on its own, so the test waits for
                // that.
                Wizard.Pump(() => Program.FrmParent.IsDisposed);
                ProgressBarUpdater.OnProgressUpdate -= listen;

                Assert.Equal((int)InstallationState.Finished, updates.Last().state);
                Assert.Equal(100, Wizard.Get<ProgressBarEx>(page, "progressBar").Value);
                Assert.Equal("100% Completed", Wizard.Get<RichTextBoxEx>(page, "txtProgressValue").Text);
                Assert.Equal(Locale("INSTALL_SUCCESS"), Wizard.Get<RichTextBoxEx>(page, "txtProgressStatus").Text);
                Assert.Equal(new[] { "components: pdfviewer, ffaddin, ffSpellCheck", "tasks: desktopicon, setCollectData" },
                    File.ReadAllLines(Path.Combine(folder, "installed.txt")));
            }
        }

        [Fact]
        public void FailedInstallShowsRetryAndRetryInstalls()
        {
            using (new Wizard())
            {
                // The setup exits non-zero, as it can't create its folder.
                Set("//Config/EXTRA_PARAMS", "/DIR=\"/proc/no-such-folder\"");
                FrmProgressPage page = Wizard.Load<FrmProgressPage>("progressPage");
                ButtonEx retry = Wizard.Get<ButtonEx>(page, "btnRetry");
                RichTextBoxEx status = Wizard.Get<RichTextBoxEx>(page, "txtProgressStatus");
                // Failure shows the retry button, and the status text takes the failure message.
                Wizard.Pump(() => retry.Visible);
                Assert.Equal(Locale("INSTALL_FAILED"), status.Text);

                // The download finds nothing. RETRY first hides itself and empties the bar.
                ProgressBarEx bar = Wizard.Get<ProgressBarEx>(page, "progressBar");
                var seen = new List<string>();
                // Each update records the retry button's visibility, the bar's value and the state
                // at that moment, so the order of these effects can be checked.
                Action<ProgressEventArgs> listen = p => seen.Add(retry.Visible + " " + bar.Value + " " + (InstallationState)p.state);
                ProgressBarUpdater.OnProgressUpdate += listen;
                Set("//Config/SETUP_LOCATION", "no-such-setup.exe");
                Wizard.Click(page, "btnRetry");
                Wizard.Pump(() => retry.Visible);
                ProgressBarUpdater.OnProgressUpdate -= listen;
                // The first update already has the button hidden and the bar at 0, while
                // downloading; the last shows the button again with the Failed state.
                Assert.Equal("False 0 Downloading", seen.First());
                Assert.Equal("True 0 Failed", seen.Last());
                Assert.Equal(Locale("INSTALL_FAILED"), status.Text);
                // A failed retry leaves the wizard open for another try.
                Assert.False(Program.FrmParent.IsDisposed);

                Set("//Config/SETUP_LOCATION", "SetupStandIn.exe");
                string folder = Folder("Retried");
                Wizard.Click(page, "btnRetry");
                Wizard.Pump(() => Program.FrmParent.IsDisposed);
                Assert.True(File.Exists(Path.Combine(folder, "installed.txt")));
            }
        }

        [Fact]
        public void QuitDuringTheDownloadStopsItAndRemovesTheFile()
        {
            // Binding port 0 gets a free port; the listener is stopped at once so HttpListener can
            // take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new HttpListener())
            using (var release = new ManualResetEvent(false))
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                // Sends a part of the setup program, then holds the download open.
                server.BeginGetContext(result =>
                {
                    HttpListenerContext context = server.EndGetContext(result);
                    // Announces a million bytes but sends a thousand, so the download stays
                    // unfinished until release is set or ten seconds pass.
                    context.Response.ContentLength64 = 1000000;
                    context.Response.OutputStream.Write(new byte[1000], 0, 1000);
                    context.Response.OutputStream.Flush();
                    release.WaitOne(10000);
                    // Drops the connection instead of completing the response.
                    context.Response.Abort();
                }, null);
                using (new Wizard())
                {
                    Set("//Config/SETUP_LOCATION", "http://127.0.0.1:" + port + "/slow-setup.exe");
                    Folder("Stopped");
                    FrmProgressPage page = Wizard.Load<FrmProgressPage>("progressPage");
                    // Waits until the partial download appears in the temp folder, named with a
                    // prefix before -slow-setup.exe.
                    Wizard.Pump(() => Directory.GetFiles(Path.GetTempPath(), "*-slow-setup.exe").Any());

                    // Answers Yes to the quit confirmation and records its text.
                    var asked = Wizard.Answer("Yes");
                    Wizard.Click(page, "btnQuit");
                    Wizard.Pump(() => Program.FrmParent.IsDisposed);
                    Assert.Equal(new[] { Locale("PROGRESS_QUIT") }, asked);
                    // Removal of the partial file may trail the window closing, so the test pumps
                    // for it too.
                    Wizard.Pump(() => !Directory.GetFiles(Path.GetTempPath(), "*-slow-setup.exe").Any());
                }
                // Frees the server callback so it aborts its response instead of waiting out the
                // ten seconds.
                release.Set();
            }
        }
    }
}

/*
 * Runs one installation at a time through shared instance fields. Activate resolves the setup
 * location from the config and starts an asynchronous download into a temp file. Downloaded then
 * launches that file with the configured switches. Progress and outcome are reported only through
 * ProgressBarUpdater.Update, from WebClient and Process event threads. The running flag blocks a
 * second start. setup holds the live process, so its Exited handler can tell a process stopped by
 * FinalizeInstaller apart from one that finished. Success, Fail and FinalizeInstaller each delete
 * the temp file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using DotWrapper.Utils;
using ZenveNo;

namespace DotWrapper.Installer
{
    /// <summary>
    /// ProgressEventArgs.state carries these values as ints.
    /// </summary>
    public enum InstallationState
    {
        Downloading,
        Installing,
        Finished,
        Failed
    }

    /// <summary>
    /// Downloads the product's setup program and runs it with the switches the pages built.
    /// </summary>
    public class ZenveNoManager
    {
        /// <summary>
        /// GetManager creates this on its first call, without locking.
        /// </summary>
        private static ZenveNoManager manager;
        private WebClient client;
        private Process setup;
        private string setupFile;
        /// <summary>
        /// True from Activate until success, Fail or FinalizeInstaller; any Activate call in
        /// between returns at once.
        /// </summary>
        private bool running;

        public static ZenveNoManager GetManager()
        {
            if (manager == null)
            {
                manager = new ZenveNoManager();
            }
            return manager;
        }

        /// <summary>
        /// Starts the installation, unless one is running: the download fills the bar up to 90%,
        /// and a setup that exits with 0 brings it to 100%.
        /// </summary>
        public void Activate()
        {
            if (running)
            {
                return;
            }
            running = true;
            ConfigParser config = ConfigParser.GetConfig();
            string location = config.GetStringValue("//Config/SETUP_LOCATION", "");
            Uri source;
            // A relative SETUP_LOCATION fails the absolute test and is resolved under the
            // program's folder, so "setup.exe" becomes a file URI for BaseDirectory\setup.exe,
            // which WebClient also downloads.
            if (!Uri.TryCreate(location, UriKind.Absolute, out source))
            {
                source = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, location));
            }
            // The GUID prefix keeps runs from colliding: a source ending in setup.exe is saved as
            // <temp>\<guid>-setup.exe.
            setupFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + "-" + Path.GetFileName(source.LocalPath));
            string arguments = config.GetStringValue("//Config/SILENT_PARAMS", "") + " " + config.GetStringValue("//Config/EXTRA_PARAMS", "");
            client = new WebClient();
            // Integer math scales the download to 0–90: 50% gives 50*9/10 = 45 and 100% gives 90,
            // which leaves the last tenth for the setup run.
            client.DownloadProgressChanged += (s, e) => ProgressBarUpdater.Update(e.ProgressPercentage * 9 / 10, InstallationState.Downloading);
            // arguments is captured here, so the completion handler uses the switches read by this
            // Activate call.
            client.DownloadFileCompleted += (s, e) => Downloaded(e, arguments);
            ProgressBarUpdater.Update(0, InstallationState.Downloading);
            client.DownloadFileAsync(source, setupFile);
        }

        private void Downloaded(AsyncCompletedEventArgs e, string arguments)
        {
            // A cancel comes from FinalizeInstaller, which already resets the state, so nothing is
            // reported.
            if (e.Cancelled)
            {
                return;
            }
            if (e.Error != null)
            {
                Fail();
                return;
            }
            ProgressBarUpdater.Update(90, InstallationState.Installing);
            try
            {
                // EnableRaisingEvents must be set before Start or Exited never fires; with
                // UseShellExecute off, the file is started directly as an executable.
                Process started = new Process { StartInfo = new ProcessStartInfo(setupFile, arguments) { UseShellExecute = false }, EnableRaisingEvents = true };
                // It is stored before Start so that FinalizeInstaller can find the process and
                // kill it.
                setup = started;
                started.Exited += (s, a) =>
                {
                    // A setup stopped by FinalizeInstaller reports nothing.
                    if (started != setup)
                    {
                        return;
                    }
                    // Any non-zero exit code counts as a failure.
                    if (started.ExitCode != 0)
                    {
                        Fail();
                        return;
                    }
                    RemoveSetupFile();
                    running = false;
                    ProgressBarUpdater.Update(100, InstallationState.Finished);
                };
                started.Start();
            }
            catch (Win32Exception)
            {
                // Process.Start throws Win32Exception when the file cannot be run; other
                // exceptions are not caught here.
                Fail();
            }
        }

        private void Fail()
        {
            RemoveSetupFile();
            running = false;
            ProgressBarUpdater.Update(0, InstallationState.Failed);
        }

        private void RemoveSetupFile()
        {
            if (setupFile != null && File.Exists(setupFile))
            {
                File.Delete(setupFile);
            }
        }

        /// <summary>
        /// Ends the program, after a finished installation (success) or a stopped one: a download
        /// or setup still running is stopped, and the downloaded file is removed.
        /// </summary>
        public void FinalizeInstaller(bool success)
        {
            // FinalizeInstaller can run in any state; the stopping steps apply only while an
            // installation is running.
            if (running)
            {
                // CancelAsync makes DownloadFileCompleted fire with Cancelled set, and Downloaded
                // ignores that.
                client.CancelAsync();
                Process stopped = setup;
                // setup is cleared before Kill, so the Exited handler sees started != setup and
                // stays silent instead of reporting a failure.
                setup = null;
                if (stopped != null && !stopped.HasExited)
                {
                    stopped.Kill();
                    // Waiting for the exit lets the process release the file, so RemoveSetupFile
                    // can then delete it.
                    stopped.WaitForExit();
                }
                running = false;
            }
            RemoveSetupFile();
            // Only a window that still exists is closed; closing the main form ends
            // Application.Run.
            if (!Program.FrmParent.IsDisposed)
            {
                Program.FrmParent.Close();
            }
        }
    }
}

/*
 * Keeps the latest progress in last and shows it on whichever controls SetComponents was given
 * most recently, so a page attached mid-install still shows the current state. Update marshals to
 * the UI thread through the bar's BeginInvoke. Raise then stores the value, shows it and passes it
 * to OnProgressUpdate. Before SetComponents, Raise runs on the calling thread and Show does
 * nothing.
 */
using System;
using DotWrapper.Components;
using DotWrapper.Installer;
using ZenveNo;

namespace DotWrapper.Utils
{
    public class ProgressEventArgs : EventArgs
    {
        /// <summary>
        /// A percentage from 0 to 100.
        /// </summary>
        public int value;
        /// <summary>
        /// An InstallationState stored as its int value.
        /// </summary>
        public int state;
    }

    /// <summary>
    /// Shows the installation's progress on the progress page's controls, on the UI thread, and
    /// tells the listeners of OnProgressUpdate.
    /// </summary>
    public static class ProgressBarUpdater
    {
        public static event Action<ProgressEventArgs> OnProgressUpdate;

        private static ProgressBarEx bar;
        private static RichTextBoxEx valueText;
        private static RichTextBoxEx statusText;
        private static ButtonEx retryButton;
        private static ButtonEx nextButton;
        /// <summary>
        /// Starts at 0 in Downloading, so a page attached before any update shows 0% and the
        /// in-progress text.
        /// </summary>
        private static ProgressEventArgs last = new ProgressEventArgs { state = (int)InstallationState.Downloading };

        /// <summary>
        /// Takes the controls of the page on view and shows the latest progress on them.
        /// </summary>
        public static void SetComponents(ProgressBarEx bar, RichTextBoxEx valueText, RichTextBoxEx statusText, ButtonEx retryButton, ButtonEx nextButton)
        {
            ProgressBarUpdater.bar = bar;
            ProgressBarUpdater.valueText = valueText;
            ProgressBarUpdater.statusText = statusText;
            ProgressBarUpdater.retryButton = retryButton;
            ProgressBarUpdater.nextButton = nextButton;
            // Replays the last progress so newly attached controls are not left blank.
            Show(last);
        }

        /// <summary>
        /// Reports progress from any thread.
        /// </summary>
        public static void Update(int value, InstallationState state)
        {
            ProgressEventArgs progress = new ProgressEventArgs { value = value, state = (int)state };
            // BeginInvoke queues Raise and returns at once, so the worker thread never waits on
            // the UI; the bar's window handle must already exist.
            if (bar != null && bar.InvokeRequired)
            {
                bar.BeginInvoke(new Action(() => Raise(progress)));
                return;
            }
            Raise(progress);
        }

        private static void Raise(ProgressEventArgs progress)
        {
            last = progress;
            Show(progress);
            OnProgressUpdate?.Invoke(progress);
        }

        public static void RetryClicked()
        {
            // This calls Raise directly without marshaling, so it has to run on the UI thread. It
            // only resets the display and starts no download.
            Raise(new ProgressEventArgs { value = 0, state = (int)InstallationState.Downloading });
        }

        private static void Show(ProgressEventArgs progress)
        {
            // Only bar is checked; Show relies on SetComponents having set all five controls
            // together.
            if (bar == null)
            {
                return;
            }
            InstallationState state = (InstallationState)progress.state;
            // Finished maps to INSTALL_SUCCESS, Failed to INSTALL_FAILED, and both Downloading and
            // Installing to INSTALL_PROGRESS.
            string status = state == InstallationState.Finished ? "INSTALL_SUCCESS" : state == InstallationState.Failed ? "INSTALL_FAILED" : "INSTALL_PROGRESS";
            bar.Value = progress.value;
            valueText.Text = progress.value + "% Completed";
            statusText.Text = ConfigParser.GetConfig().GetStringValue("//Locale/" + status, "");
            // Retry shows only after a failure and Next only after a success; both are hidden
            // again in any other state.
            retryButton.Visible = state == InstallationState.Failed;
            nextButton.Visible = state == InstallationState.Finished;
        }
    }
}

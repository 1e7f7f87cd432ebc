using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DotWrapper;
using DotWrapper.Installer;
using ZenveNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the wizard as the program does, waits for the splash page, and ends it afterwards.
    /// </summary>
    public sealed class Wizard : IDisposable
    {
        private static readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "wizard-tests-" + Guid.NewGuid());

        static Wizard()
        {
            // Mono's registry lives in files; the tests keep theirs apart.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Temp, "registry"));
        }

        public Wizard()
        {
            DotForm.customInstall = false;
            ConfigParser.GetConfig().SetStringValue("//Config/SETUP_LOCATION", "SetupStandIn.exe");
            Program.Start();
            Program.FrmParent.Show();
            Pump(() => OnView is FrmSplashPage);
        }

        public static Control OnView
        {
            get { return Program.FrmParent.pnlContent.Controls.Cast<Control>().FirstOrDefault(); }
        }

        public static T Load<T>(string name) where T : DotForm
        {
            FormPageManager.GetManager().LoadFormName(name);
            Pump(() => true);
            return (T)OnView;
        }

        /// <summary>
        /// Handles the window's events until the condition holds; fails after ten seconds.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (!until() && DateTime.Now < end);
            Assert.True(until(), "timed out");
        }

        public static T Get<T>(object page, string field)
        {
            return (T)page.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
        }

        /// <summary>
        /// Clicks a page's control as the mouse would.
        /// </summary>
        public static void Click(object page, string control)
        {
            Raise(Get<Control>(page, control), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Raises a control's event through its On… method, as a user's input does.
        /// </summary>
        public static void Raise(Control target, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
            Application.DoEvents();
        }

        /// <summary>
        /// Answers the message boxes that open, in turn, with the buttons named, and notes their texts.
        /// </summary>
        public static List<string> Answer(params string[] answers)
        {
            var asked = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    timer.Stop();
                    asked.Add(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box) as string);
                    string answer = answers[Math.Min(asked.Count, answers.Length) - 1];
                    box.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
                    timer.Start();
                }
            };
            timer.Start();
            return asked;
        }

        public void Dispose()
        {
            ZenveNoManager.GetManager().FinalizeInstaller(false);
            Pump(() => Program.FrmParent.IsDisposed);
            timers.ForEach(t => t.Dispose());
            timers.Clear();
        }
    }
}

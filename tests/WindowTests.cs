/*
 * Checks window behaviour that doesn't depend on the page: the quit button's confirmation and
 * dragging the window by its top panel. Input goes through Wizard.Click and Wizard.Raise, and
 * message boxes are answered by Wizard.Answer's timer.
 */
using System.Drawing;
using System.Windows.Forms;
using DotWrapper;
using ZenveNo;
using Xunit;

namespace Tests
{
    public class WindowTests
    {
        [Fact]
        public void CloseButtonAsksOnceAndYesEndsTheProgram()
        {
            using (new Wizard())
            {
                // The first box is answered No, which keeps the splash page up; the second is
                // answered Yes, which ends the program.
                var asked = Wizard.Answer("No", "Yes");
                Wizard.Click(Wizard.OnView, "btnQuit");
                Assert.Equal(new[] { ConfigParser.GetConfig().GetStringValue("//Locale/MSG_EXIT", null) }, asked);
                Assert.IsType<FrmSplashPage>(Wizard.OnView);
                Assert.False(Program.FrmParent.IsDisposed);

                Wizard.Click(Wizard.OnView, "btnQuit");
                Wizard.Pump(() => Program.FrmParent.IsDisposed);
                // Two boxes in all, one per click.
                Assert.Equal(2, asked.Count);
            }
        }

        [Fact]
        public void DraggingTheTopBarMovesTheWindow()
        {
            using (new Wizard())
            {
                Control top = Wizard.Get<Control>(Wizard.OnView, "pnlTop");
                Point origin = Program.FrmParent.Location;
                // The cursor moves 30 right and 50 down between press and move, matching the event
                // coordinates, and the window must move by the same amount.
                Cursor.Position = new Point(300, 300);
                Wizard.Raise(top, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Cursor.Position = new Point(330, 350);
                Wizard.Raise(top, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 35, 55, 0));
                Wizard.Raise(top, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 35, 55, 0));
                Assert.Equal(new Point(origin.X + 30, origin.Y + 50), Program.FrmParent.Location);

                // Once the button is up, moving the mouse leaves the window where it is.
                Cursor.Position = new Point(400, 400);
                Wizard.Raise(top, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 105, 105, 0));
                Assert.Equal(new Point(origin.X + 30, origin.Y + 50), Program.FrmParent.Location);
            }
        }
    }
}

/*
 * Checks that the folder picker yields the opened folder on OK and null on Cancel, using a timer
 * that clicks a dialog button while the modal dialog runs its message loop.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace WpfWithFormControl
{
    public class Form1Test
    {
        [Fact]
        public void BrowseGivesTheFolderOnOkAndNullOnCancel()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            Form1 form = new Form1();
            Assert.Equal(folder, Browse(form, folder, true));
            Assert.Null(Browse(form, folder, false));
            form.Close();
        }

        // Presses OK or Cancel on the open dialog once it shows, and returns what Form1 then holds.
        private static string Browse(Form1 form, string folder, bool ok)
        {
            Timer timer = new Timer();
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    IButtonControl button = ok ? dialog.AcceptButton : dialog.CancelButton;
                    if (button != null)
                    {
                        // The timer stops before the click, so later ticks cannot press another
                        // button after the dialog closes.
                        timer.Stop();
                        button.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            // This call blocks until the dialog closes, and the timer's ticks fire meanwhile.
            form.ShowFolderBrowserDialog(folder);
            return form.path;
        }
    }
}

/*
 * Shows a folder picker that opens at a given folder and keeps the folder the user picks in path.
 */
using System.Windows.Forms;

namespace WpfWithFormControl
{
    public class Form1 : Form
    {
        public string path;
        private FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();

        public void ShowFolderBrowserDialog(string folder)
        {
            folderBrowserDialog1.SelectedPath = folder;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                path = folderBrowserDialog1.SelectedPath;
            }
            else
            {
                // Any result other than OK, such as Cancel, clears path to null, even if an
                // earlier call set it.
                path = null;
            }
        }
    }
}

/*
 * Lets the user choose a folder through a dialog opened by one Form1 object kept for the window's
 * lifetime, then lists that folder's entry names. After each dialog call the chosen folder is read
 * from the form's path field, and the form is closed when the window unloads.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;

namespace WpfWithFormControl
{
    public partial class Window1 : Window
    {
        private Form1 form;

        public Window1()
        {
            this.InitializeComponent();
            form = new Form1();
            Title = "Demo FolderBrowserDialog";
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            form.ShowFolderBrowserDialog(textBox1.Text);
            // A null path leaves the text box and the list as they were.
            if (form.path != null)
            {
                string[] entries;
                try
                {
                    entries = Directory.GetFileSystemEntries(form.path);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // A missing or unreadable folder is reported, and the box and the list stay as they were.
                    MessageBox.Show(ex.Message, Title);
                    return;
                }
                // The box takes the new path only once the listing has succeeded.
                textBox1.Text = form.path;
                listBox1.Items.Clear();
                foreach (string fullname in entries)
                {
                    // Only the last path segment is shown, so C:\Data\a.txt appears as a.txt.
                    string name = Path.GetFileName(fullname);
                    listBox1.Items.Add(name);
                }
                textBox1.SelectAll();
                textBox1.Focus();
            }
        }

        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // The form is created with the window, so it is closed when the window unloads.
            form.Close();
        }
    }
}

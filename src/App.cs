using System.Windows;
using System.Windows.Controls;

namespace WpfWithFormControl
{
    public partial class App : Application
    {
    }
}

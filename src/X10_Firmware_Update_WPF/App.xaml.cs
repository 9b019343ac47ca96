using System.Windows;

namespace X10_Firmware_Update_WPF
{
    /// <summary>
    ///     Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The command-line arguments, filled before the StartupUri window is created. MainWindow
        /// looks for "-f" in them.
        /// </summary>
        public static string[] Args;

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            Args = e.Args;
        }
    }
}

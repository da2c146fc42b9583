/*
 * Shows the message of an exception that reached the dispatcher unhandled in a message box.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace FirstThreadSample
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>    
    public partial class App : Application
    {
        /// <summary>
        /// Matches the dispatcher's unhandled-exception event signature; only the message is shown,
        /// not the exception type or stack trace.
        /// </summary>
        void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);
        }
    }
}

/*
 * Loads the shared filter settings from a file beside the executing assembly when the application
 * starts and saves them there again on exit, so filter parameters carry over between runs. Startup
 * calls CvException.TurnRaiseException(true) before loading, and a failed load is shown in a
 * message box rather than stopping startup.
 */
using System;
using System.Windows;
using System.Reflection;
using System.IO;
using WinFormSample;

namespace WpfSample
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        private const string FILENAME = "Filters.settings";

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            string filename = Path.Combine(Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().Location), FILENAME);

            Zennotia.ManagedCv.CvException.TurnRaiseException(true);
          
            SampleProperty property = SampleProperty.Current;
            try
            {
                property.Load(filename);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected override void OnExit(ExitEventArgs e)
        {
            string filename = Path.Combine(Path.GetDirectoryName(
                Assembly.GetExecutingAssembly().Location), FILENAME);

            SampleProperty property = SampleProperty.Current;
            property.Save(filename);

            base.OnExit(e);
        }

        private void OnDispatcherUnhandledException(object sender,
            System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.ToString());
            // Marking the exception handled stops the dispatcher from ending the application once
            // the message has been shown.
            e.Handled = true;
        }
    }
}

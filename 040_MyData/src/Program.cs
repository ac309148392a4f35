using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Config;
using MyData.ApplicationCustomization;
using MyData.Core;
using MyData.Core.WebProtocol;
using MyData.ServiceLoader;
using MyData.SplashScreen;
using MyData.Util;

namespace MyData
{
    /// <summary>
    /// The start of myData: an optional "mydata:action=goto&amp;assetCategory=…&amp;assetID=…" link,
    /// logging, the program's own configuration, then the splash view (configuration choice,
    /// database, licence, sign-in) and, once that has completed, the main window.
    /// </summary>
    public static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ConfigureLogging();

            ProtocolHandler protocolHandler;
            try
            {
                protocolHandler = new ProtocolHandler(args);
            }
            catch (ArgumentException ex)
            {
                Log.Error("The link cannot be opened: " + string.Join(" ", args), ex);
                MessageBox.Show(string.Format("The link {0} cannot be opened: {1}", string.Join(" ", args), ex.Message),
                                "myData", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var localConfig = (MyDataConfigSection)ConfigurationManager.GetSection("MyData") ?? new MyDataConfigSection();
            var splashView = new SplashViewDialog(new MyDataApplicationDescriptor(), false);
            var splashViewPresenter = new SplashViewPresenter(splashView, new MyDataServiceHelper(), localConfig,
                Path.Combine(Path.GetDirectoryName(MDUtilities.GetApplicationLogFilePath(false)), "ConfigurationSelection.xml"));
            // A link opens the configuration used last, without a choice.
            splashView.SetProtocolHandler(protocolHandler.ProtocolArguments != null);

            MainWindow mainWindow = null;
            splashViewPresenter.LoadServiceCompleted += (sender, e) => mainWindow = new MainWindow(splashViewPresenter, protocolHandler);
            Application.Run(splashViewPresenter.ShowSplashView());

            // The splash view closed without completing: the database, the licence or the
            // sign-in stopped the start, or the user closed it.
            if (mainWindow == null) return;
            Application.Run(mainWindow);
        }

        /// <summary>
        /// log4net from the program's config; the rolling file goes where the issue report reads
        /// it (MDUtilities.GetApplicationLogFilePath).
        /// </summary>
        private static void ConfigureLogging()
        {
            XmlConfigurator.Configure();
            foreach (IAppender appender in LogManager.GetRepository().GetAppenders())
            {
                var fileAppender = appender as RollingFileAppender;
                if (fileAppender != null)
                {
                    fileAppender.File = MDUtilities.GetApplicationLogFilePath(false);
                    fileAppender.ActivateOptions();
                }
            }
        }
    }
}

using System;
using System.Linq;
using System.Windows;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Threading;
using System.Windows.Controls;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Windows;

namespace EVMEVIK
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class SIApp : Application
    {
        #region Properties

        /// <summary>
        /// Application Copyright String
        /// </summary>
        public static readonly string CopyrightString =
           (Assembly.GetEntryAssembly().GetCustomAttributes
               (typeof(AssemblyCopyrightAttribute), false).First()
                   as AssemblyCopyrightAttribute).Copyright;

        /// <summary>
        /// Application Version String
        /// </summary>
        public static readonly string VersionString =
            Assembly.GetEntryAssembly().GetName().Version.ToString();

        /// <summary>
        /// Prefix for all application messages
        /// </summary>
        public static readonly string FullProductString =
            string.Format("MIMEVIA INTERSECTION {0}", SIApp.VersionString);

        /// <summary>
        /// Application Product String
        /// </summary>
        public static readonly string ProductString =
            (Assembly.GetEntryAssembly().GetCustomAttributes
                (typeof(AssemblyProductAttribute), false).First()
                    as AssemblyProductAttribute).Product;

        /// <summary>
        /// Stores the path and file to be opened at startup, if provided
        /// </summary>
        private string _projectViaCommandline = string.Empty;

        /// <summary>
        /// Stores the path and file to be opened at startup, if provided
        /// </summary>
        public string ProjectViaCommandline
        {
            // Empty unless exactly one argument names an existing file with the project extension.
            get { return _projectViaCommandline; }
        }

        #endregion Properties


        /// <summary>
        /// Application startup processing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnStartup(StartupEventArgs e)
        {
            // General WPF application startup
            base.OnStartup(e);

            try
            {
                // Handle any command line arguments we are expecting
                // (only project files so far)
                ParseCommandLineArguments(e.Args);

                // Initialise the application and the UI concurrently, and show splash window while doing that
                Action<SplashWindow> ApplicationInitialize = _applicationInitialize;
                // The splash is shown on the UI thread, while initialisation runs on a thread-pool
                // delegate through BeginInvoke.
                SplashWindow splashWindow = new SplashWindow();
                splashWindow.Show();
                IAsyncResult iAsync = null;
                // The callback runs on the pool thread, so closing the splash is marshalled back
                // to the dispatcher.
                AsyncCallback callbackOnCompletion = delegate(IAsyncResult ar)
                {
                    // Must call EndInvoke() for event to return properly.
                    ApplicationInitialize.EndInvoke(iAsync);
                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(() =>
                    {
                        splashWindow.Close();  // Close the splashscreen when done
                    }));
                };
                // BeginInvoke on a delegate is supported on .NET Framework but not on .NET Core.
                iAsync = ApplicationInitialize.BeginInvoke(splashWindow, callbackOnCompletion, null);
            }
            catch (Exception ex)
            {
                this.AppMessage(ex.Message, TryFindResource("msboxtextSeriousErrorCaption") as string, MessageBoxImage.Error);
                this.Shutdown();
            }
        }


        /// <summary>
        /// Initialisation of the application (except the UI) - this is separated so can be run off the user thread
        /// </summary>
        /// <param name="splashWindow"></param>
        private void _applicationInitialize(SplashWindow splashWindow)
        {
            try
            {
                // OnExplicitShutdown keeps the app alive while the splash is the only window,
                // before the main window exists.
                this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    ShutdownMode = ShutdownMode.OnExplicitShutdown;
                    AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);                    
                }));

                // Initialise resources manager
                SIResourceManager.Initialise();
                this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    splashWindow.Stage = SplashWindowProgressStages.ResourcesLoaded;
                }));

                // Initialise user options
                UserSettingsManager.Initialise();
                // Runs off the UI thread, after the resources have loaded.
                TempFilesManager.InitialiseTempFiles();

                // Create main window
                this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    try
                    {
                        // Switched back once the main window exists, so closing it ends the
                        // application.
                        ShutdownMode = ShutdownMode.OnMainWindowClose;
                        MainWindow = new MainWindow();
                        splashWindow.Stage = SplashWindowProgressStages.MainWindowCreated;
                        MainWindow.Show();
                        splashWindow.Stage = SplashWindowProgressStages.MainWindowShown;
                    }
                    catch (Exception ex)
                    {
                        this.AppMessage(ex.Message, TryFindResource("msboxtextSeriousErrorCaption") as string, MessageBoxImage.Error);
                        this.Shutdown();
                    }
                }));
            }
            catch (Exception ex)
            {
                // Catch any unhandled exception and display warning message box
                this.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                    {
                        this.AppMessage(ex.Message, TryFindResource("msboxtextSeriousErrorCaption") as string, MessageBoxImage.Error);
                        this.Shutdown();
                    }));
            }
        }


        /// <summary>
        /// Handle clean up of resources and other actions required before the application terminates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            UserSettingsManager.Cleanup();
            // Whether another instance is running is passed in, so shared temp files are not
            // removed from under it.
            TempFilesManager.CleanupTempFiles(IsAnotherInstanceRunning());
        }


        /// <summary>
        /// Checks for any other renunning instances of our application
        /// </summary>
        /// <returns></returns>
        private bool IsAnotherInstanceRunning()
        {
            Process currentProcess = Process.GetCurrentProcess();

            foreach (Process process in Process.GetProcessesByName(currentProcess.ProcessName))
            {
                // Reading MainModule of another process can throw, for example when access is
                // denied.
                if (process.Id != currentProcess.Id)
                    // Avoid comparison with minor version, because can match other versions running concurrently
                    if (process.MainModule.FileVersionInfo.FileMajorPart == currentProcess.MainModule.FileVersionInfo.FileMajorPart)
                        return true;
            }

            return false;
        }


        /// <summary>
        /// Application shutdown processing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);
        }


        /// <summary>
        /// Catch any unhandled exceptions and display warning message box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Application_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            // Marks the exception handled, so the application keeps running after showing the
            // message.
            e.Handled = true;
            MessageBox.Show(e.Exception.Message);
        }


        /// <summary>
        /// The New Site From Template menu's filter, the model rule of the ribbon galleries' filters
        /// (one gallery for each template type): a template whose model shares an ancestor with
        /// the user's current model.
        /// </summary>
        private void cvsRepositorySites_Filter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }

        /// <summary>
        /// Interrogate command-line arguments
        /// </summary>
        /// <param name="args"></param>
        private void ParseCommandLineArguments(string[] args)
        {
            // Looking to see if a project file is passed via the commandline
            for (int i = 0; i != args.Length; i++)
                if (args.Length == 1)
                {
                    string potentialProjectFile = args[i];
                    // The extension is uppercased before the compare, so the resource value must
                    // be uppercase for a match.
                    if (File.Exists(potentialProjectFile))
                        if (Path.GetExtension(potentialProjectFile).ToUpper() == (TryFindResource("stringSIPFileExtension") as string))
                            _projectViaCommandline = potentialProjectFile;
                }
        }

        /// <summary>
        /// "Show" a message box
        /// </summary>
        /// <remarks>
        /// Utility function becasue we don't want to use messageboxes that appear on the task bar.
        /// Creates a really small (hidden) system-modal window to attach the message box to.
        /// </remarks>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="image"></param>
        public void AppMessage(string message, string caption, MessageBoxImage image)
        {
            // The window is hidden, off-screen and zero-sized, owned by nothing and kept off the
            // taskbar, so the message box has an owner without a visible window.
            Window newWindow = new Window();

            newWindow.WindowStartupLocation = WindowStartupLocation.Manual;
            newWindow.Top = -50;
            newWindow.Left = -50;
            newWindow.Height = 0;
            newWindow.Width = 0;
            newWindow.Owner = null;
            newWindow.ShowInTaskbar = false;
            newWindow.WindowStyle = WindowStyle.None;
            newWindow.Show();
            // Blocks until the user dismisses the box. The host window is closed afterwards.
            MessageBox.Show(newWindow, message, caption,
                    MessageBoxButton.OK, image);
            newWindow.Close();   
        }
    }
}

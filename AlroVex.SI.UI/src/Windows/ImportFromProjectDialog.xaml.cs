/*
 * Lets the user pick sites from another project file and import them into the main window's
 * project. Setting ProjectFilename copies the file to a temporary path, opens the copy as a
 * project database and exposes its sorted sites through SitesToImport. OK closes the dialog and
 * hands the selected sites to a background worker, which fully loads and clones each one and
 * reports the clone back. On completion the collected clones are added to the main project and
 * clearing ProjectFilename releases the database and its temporary copy.
 */
using System.Windows;
using System.Windows.Input;

namespace AlroVex.SI.UI.Windows
{
    public partial class ImportFromProjectDialog : Controls.GeneralPurposeModelDialog
    {
        public ImportFromProjectDialog()
        {
            InitializeComponent();
            InitialiseBackgroundWorker();
        }

        public static readonly DependencyProperty ProjectFilenameProperty = DependencyProperty.Register("ProjectFilename", typeof(string), typeof(ImportFromProjectDialog), new UIPropertyMetadata(null, ProjectFilenameChanged));

        public static readonly DependencyProperty SitesToImportProperty = DependencyProperty.Register("SitesToImport", typeof(System.Collections.Generic.IEnumerable<AlroVex.SI.Data.Site>), typeof(ImportFromProjectDialog), new UIPropertyMetadata(null));

        public string ProjectFilename
        {
            get { return (string)GetValue(ProjectFilenameProperty); }
            set { SetValue(ProjectFilenameProperty, value); }
        }

        public System.Collections.Generic.IEnumerable<AlroVex.SI.Data.Site> SitesToImport
        {
            get { return (System.Collections.Generic.IEnumerable<AlroVex.SI.Data.Site>)GetValue(SitesToImportProperty); }
            set { SetValue(SitesToImportProperty, value); }
        }

        static void ProjectFilenameChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as ImportFromProjectDialog).ProjectFilenameChanged(args);
        }

        /// <summary>
        /// Runs on every change, including a change to null. Any previous connection is closed and
        /// its temporary copy deleted before a new one is opened, so only one copy is held at a
        /// time.
        /// </summary>
        void ProjectFilenameChanged(DependencyPropertyChangedEventArgs args)
        {
            SitesToImport = null;

            if (_context != null)
            {
                if (_context.Connection != null)
                {
                    _context.Connection.Close();
                }

                _context.Dispose();

                Classes.TempFilesManager.DeleteTransitoryTempFile(_tempFileName);
            }

            if (ProjectFilename != null)
            {
                _tempFileName = Classes.TempFilesManager.AllocateTransitoryTempFile();

                // The database is opened on this copy rather than on the chosen file, and any
                // existing file at the temporary path is overwritten.
                System.IO.File.Copy(ProjectFilename, _tempFileName, true);

                System.IO.FileInfo fileInfo = new System.IO.FileInfo(_tempFileName);

                if (fileInfo.IsReadOnly)
                {
                    // Make file writable if it was read-only

                    fileInfo.IsReadOnly = false;
                }

                fileInfo = null;

                // The connection string comes from a resource template, with the temporary path
                // substituted in.
                _context =
                new Data.SIProjectDB
                (
                    new System.Data.SqlServerCe.SqlCeConnection(string.Format(FindResource("stringDatasourceTemplate") as string, _tempFileName))
                );

                SitesToImport = _context.CurrentProject.SortedSites;
            }
        }

        /// <summary>
        /// Called once from the constructor. Progress reporting must be enabled because both the
        /// status text and the loaded sites travel through ReportProgress.
        /// </summary>
        void InitialiseBackgroundWorker()
        {
            _backgroundWorker = new System.ComponentModel.BackgroundWorker();
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_backgroundWorker_RunWorkerCompleted);
            _backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);
        }

        void _backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The user state object can be: a string, for ongoing progress indication; or
            // a site, once it has been entirely loaded, which is to be added to a list
            // for addition to the main project.

            if (e.UserState is string)
            {
                MainWindow mainWindow = Application.Current.MainWindow as MainWindow;

                // The template receives the site name, the site's one-based index and the number
                // of selected sites.
                mainWindow.ApplicationStatusText = string.Format(mainWindow.FindResource("stringImportProgressTemplate") as string, e.UserState as string, e.ProgressPercentage, checkListBox.SelectedItems.Count);

                // The index over the selected count gives a percentage: site 2 of 4 gives 2 / 4.0
                // * 100 = 50.
                mainWindow.ApplicationOperationProgressPercentage = e.ProgressPercentage / (double)checkListBox.SelectedItems.Count * 100.0;
            }

            else if (e.UserState is Data.Site)
            {
                // Sites are only collected here, and they are added to the project once the worker
                // completes.
                _importedsites.Add(e.UserState as Data.Site);
            }
        }

        void _backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            MainWindow mainWindow = Application.Current.MainWindow as MainWindow;

            foreach (Data.Site site in _importedsites)
            {
                mainWindow.Project.AddExternalSite(site);
            }

            mainWindow.ApplicationStatus = MainWindow.States.Ready;

            _importedsites.Clear();

            // Clearing the filename triggers ProjectFilenameChanged, which disposes the source
            // database and deletes its temporary copy.
            ProjectFilename = null;
        }

        void _backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker backgroundWorker = sender as System.ComponentModel.BackgroundWorker;

            // The index is incremented only after the second report, so a site's name and its
            // loaded clone are reported with the same index.
            int index = 1;

            foreach (Data.Site site in (e.Argument as System.Collections.IEnumerable))
            {
                // First indicate progress with the site's name

                backgroundWorker.ReportProgress(index, site.Name);

                // Then load everything under the site (it's already in memory, but as an unloaded type)

                Data.EntityLoaderExtension.LoadAll(site);

                // And finally indicate progress with an actual, fully-loaded site (the background worker will 
                // will collect them and that's it)

                Data.Site loadedSite = site.Clone();

                backgroundWorker.ReportProgress(index++, loadedSite);
            }
        }

        void commandOk_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog closes before the import starts, and the worker then runs while the main
            // window shows the Importing state.
            Close();

            (Application.Current.MainWindow as MainWindow).ApplicationStatus = MainWindow.States.Importing;

            // A fresh list is created for each import, and RunWorkerCompleted clears it after
            // adding its sites.
            _importedsites = new System.Collections.Generic.List<Data.Site>();
            _backgroundWorker.RunWorkerAsync(checkListBox.SelectedItems);
        }

        void commandCancel_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();

            // Cancelling also clears the filename, so the opened database and its temporary copy
            // are released.
            ProjectFilename = null;
        }

        void commandHelp_Executed(object sender, ExecutedRoutedEventArgs e)
        {
        }

        System.ComponentModel.BackgroundWorker _backgroundWorker;
        System.Collections.Generic.List<Data.Site> _importedsites;
        /// <summary>
        /// _context and _tempFileName describe the currently opened copy and are replaced together
        /// whenever ProjectFilename changes.
        /// </summary>
        Data.SIProjectDB _context;
        string _tempFileName;
    }
}

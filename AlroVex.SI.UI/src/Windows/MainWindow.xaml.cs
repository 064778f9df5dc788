/*
 * Runs the application's main ribbon window, which holds at most one open project at a time. The
 * project's database context is a dependency property, and its change handler does the real work.
 * It closes the outgoing context and deletes its temp file. It then opens the incoming context and
 * publishes Project and IsProjectOpen, which rebuild the project tree. New and open run on a
 * background engine whose completion handler assigns ProjectContext; AAP conversion and DAT import
 * run on their own engines with a progress dialog. ApplicationStatus drives the wait cursor and
 * whether the window is enabled, so each operation sets a busy state and its completion or failure
 * handler sets Ready. Saving copies the working temp database to the chosen file and compacts the
 * copy.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using System.ComponentModel;
using System.Reflection;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection.Emit;

using Syncfusion;
using Syncfusion.Windows;
using Syncfusion.Windows.Shared;
using Syncfusion.Windows.Tools;
using Syncfusion.Windows.Tools.Controls;

using AlroVex.SI.Data;
using AlroVex.SI.Licensing;
using AlroVex.SI.Resources;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.UI.Controls;
using AlroVex.SI.UI.ProjectTree;
using AlroVex.SI.UI.TabItems;
using AlroVex.SI.Graphics.Layout.New;

// This is the application's main window

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Syncfusion.Windows.Tools.Controls.RibbonWindow
    {
		#region Member variables
		// Keeps track of un-named projects in this session
		private int unNamedProjectCount;

		// Name of the file currently being worked on
		private string _newProjectName;

		/// <summary>
		/// Converts a chosen AAP file into a freshly allocated transitory temp database. Its
		/// completion handler turns that temp file into a new, unsaved, modified project context.
		/// Its events are wired in the constructor.
		/// </summary>
		protected AlroVex.SI.Convert.SI3X.SI3XProjectConverter _converterSI3XProject;

		/// <summary>
		/// Runs site or project processing. Its started, progress and complete events move
		/// ApplicationStatus between Processing and Ready and feed the status text and progress
		/// percentage. GetProcessingEngine exposes it to other code.
		/// </summary>
		protected AlroVex.SI.UI.Classes.ProcessingEngine _processingEngine;

		/// <summary>
		/// Performs new, open and open-for-system-templates work. OperationStarted sets the busy
		/// status. OperationCompleted builds the SIProjectDB from the file the event reports and
		/// assigns it to ProjectContext.
		/// </summary>
		protected BackgroundProjectFileOperationEngine _backgroundEngine;

		/// <summary>
		/// Imports DAT files into the open ProjectContext. While it runs, Project_SitesChanged and
		/// Project_ProjectEvent are detached from the project; the completion handler attaches them
		/// again.
		/// </summary>
		protected AlroVex.SI.Import.DAT.DATImportingEngine _datImportEngine;

		/// <summary>
		/// Path the user asked to open. It is held from the start of a background open until its
		/// completion, where it is copied into ProjectFileName and cleared.
		/// </summary>
		private string _openedFileName;

		/// <summary>
		/// True while the project has no file of its own. ProjectContextPropertyChanged reads it to
		/// take the project name from _newProjectName rather than from ProjectFileName, and to keep
		/// the project off the MRU list. ProjectSave reads it to decide that a file name must be
		/// asked for.
		/// </summary>
		private bool _isNewProject = true;

		/// <summary>
		/// Dock state the graphs list had when a non-graph document last became active. It is
		/// restored when a graph tab becomes active again, and Hidden there falls back to Dock.
		/// </summary>
		private DockState _oldGraphsListBoxState = DockState.Hidden;

        #endregion
        #region Dependency properties

        #region Project Context

        /// <summary>
        /// The open project's database context. Because the change callback does the closing and
        /// opening, assigning null closes the current project and assigning a new context opens it.
        /// Callers set _isNewProject, ProjectFileName and _newProjectName first, because the
        /// callback reads them.
        /// </summary>
        public static readonly DependencyProperty ProjectContextProperty
            = DependencyProperty.Register("ProjectContext",
                typeof(SIProjectDB), typeof(MainWindow), new UIPropertyMetadata(null, ProjectContextPropertyChanged));
        public SIProjectDB ProjectContext
        {
            get
            {
                return (SIProjectDB)GetValue(ProjectContextProperty);
            }
            set
            {
                SetValue(ProjectContextProperty, value);
            }
        }
        /// <summary>
        /// Read-only to callers. ProjectContextPropertyChanged sets it through SetValue: true once
        /// a new context has opened, false when the context becomes null.
        /// </summary>
        public bool IsProjectOpen
        {
            get
            {
                return (bool)GetValue(IsProjectOpenProperty);
            }
        }
        #endregion
        #region Resource Context

        /// <summary>
        /// Holds the shared resource context. It has no public setter; the constructor sets it once
        /// from SIResourceManager.Context.
        /// </summary>
        public static readonly DependencyProperty ResourceContextProperty
            = DependencyProperty.Register("ResourceContext",
                typeof(SIResources), typeof(MainWindow), new UIPropertyMetadata(null));
        public SIResources ResourceContext
        {
            get
            {
                return (SIResources)GetValue(ResourceContextProperty);
            }
        }
        #endregion
        #region Project

        /// <summary>
        /// The current project taken from ProjectContext. Only this class sets it. Its change
        /// callback moves the event subscriptions and the tree root from the old project to the new
        /// one.
        /// </summary>
        public static readonly DependencyProperty ProjectProperty
            = DependencyProperty.Register("Project",
                typeof(Project), typeof(MainWindow), new UIPropertyMetadata(null, ProjectPropertyChanged));
        public Project Project
        {
            get
            {
                return (Project)GetValue(ProjectProperty);
            }
        }
        #endregion
        #region ProjectTreeItem

        /// <summary>
        /// Root node of the project tree. ProjectPropertyChanged creates a fresh one for each
        /// Project and binds its Project property to this window's Project.
        /// </summary>
        public static readonly DependencyProperty ProjectTreeItemProperty
            = DependencyProperty.Register("ProjectTreeItem",
                typeof(TreeItemProject), typeof(MainWindow), new UIPropertyMetadata(null, ProjectTreeItemPropertyChanged));
        public TreeItemProject ProjectTreeItem
        {
            get
            {
                return (TreeItemProject)GetValue(ProjectTreeItemProperty);
            }
        }
        #endregion
        #region CurrentInputReportTabItem

        /// <summary>
        /// The last InputReportTabItem that became the docking manager's active window.
        /// documentmanager_ActiveWindowChanged sets it.
        /// </summary>
        public static readonly DependencyProperty CurrentInputReportTabItemProperty
            = DependencyProperty.Register("CurrentInputReportTabItem",
                typeof(InputReportTabItem), typeof(MainWindow), new UIPropertyMetadata(null, CurrentInputReportTabItemPropertyChanged));
        public InputReportTabItem CurrentInputReportTabItem
        {
            get
            {
                return (InputReportTabItem)GetValue(CurrentInputReportTabItemProperty);
            }
            set
            {
                SetValue(CurrentInputReportTabItemProperty, value);
            }
        }
        #endregion
        #region CurrentGraphTabItem

        /// <summary>
        /// The last graph tab that became active. documentmanager_ElementHidden clears it once no
        /// graph tab remains docked as a document.
        /// </summary>
        public static readonly DependencyProperty CurrentGraphTabItemProperty
            = DependencyProperty.Register("CurrentGraphTabItem",
                typeof(GraphTabItem), typeof(MainWindow), new UIPropertyMetadata(null, CurrentGraphTabItemPropertyChanged));
        public GraphTabItem CurrentGraphTabItem
        {
            get
            {
                return (GraphTabItem)GetValue(CurrentGraphTabItemProperty);
            }
            set
            {
                SetValue(CurrentGraphTabItemProperty, value);
            }
        }
        #endregion
        #region ApplicationStatus

        /// <summary>
        /// Holds an enumApplicationStatus value as an int. The change callback treats every value
        /// other than Ready as busy and disables the whole window. The callback runs only when the
        /// value actually changes, so setting Ready while already Ready does not reset the status
        /// text.
        /// </summary>
        public static readonly DependencyProperty ApplicationStatusProperty
            = DependencyProperty.Register("ApplicationStatus",
                typeof(int), typeof(MainWindow), new UIPropertyMetadata(0, ApplicationStatusPropertyChanged));
        public int ApplicationStatus
        {
            get
            {
                return (int)GetValue(ApplicationStatusProperty);
            }
            set
            {
                SetValue(ApplicationStatusProperty, value);
            }
        }

        /// <summary>
        /// Values of ApplicationStatus, for callers that set it as an int.
        /// </summary>
        public static class States
        {
            /// <summary>
            /// Int copies of two enumApplicationStatus values, so callers can compare or assign
            /// ApplicationStatus without casting.
            /// </summary>
            public const int Ready = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;
            public const int Importing = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Importing;
        }
        #endregion
        #region ApplicationStatusText

        /// <summary>
        /// The default text is looked up in the application's resources once, when the type is
        /// first initialized, not separately for each window.
        /// </summary>
        public static readonly DependencyProperty ApplicationStatusTextProperty
            = DependencyProperty.Register("ApplicationStatusText",
                typeof(string), typeof(MainWindow), new UIPropertyMetadata(Application.Current.TryFindResource("stringApplicationReady") as string));
        public string ApplicationStatusText
        {
            get
            {
                return (string)GetValue(ApplicationStatusTextProperty);
            }
            set
            {
                SetValue(ApplicationStatusTextProperty, value);
            }
        }
        #endregion
        #region ApplicationOperationProgressPercentage

        /// <summary>
        /// Fed by the progress events of the processing engine, the AAP converter and the DAT
        /// import engine. The same values go to the import progress dialog when one is open.
        /// </summary>
        public static readonly DependencyProperty ApplicationOperationProgressPercentageProperty
            = DependencyProperty.Register("ApplicationOperationProgressPercentage",
                typeof(double), typeof(MainWindow), new UIPropertyMetadata(0.0d));
        public double ApplicationOperationProgressPercentage
        {
            get
            {
                return (double)GetValue(ApplicationOperationProgressPercentageProperty);
            }
            set
            {
                SetValue(ApplicationOperationProgressPercentageProperty, value);
            }
        }
        #endregion
        #region IsProjectOpen

        /// <summary>
        /// Has no CLR setter, so only this class changes it, through SetValue.
        /// </summary>
        public static readonly DependencyProperty IsProjectOpenProperty
            = DependencyProperty.Register("IsProjectOpen",
                typeof(bool), typeof(MainWindow), new UIPropertyMetadata(false));
        #endregion
        #region Associated Processing Engine

        /// <summary>
        /// Returns the single engine created in the constructor, so code outside the window can
        /// reach it.
        /// </summary>
        public AlroVex.SI.UI.Classes.ProcessingEngine GetProcessingEngine
        {
            get
            {
                return _processingEngine;
            }
        }
        #endregion
        #region ProjectFileName

        /// <summary>
        /// Path of the saved project file, or the "not saved" resource text for new and converted
        /// projects. ProjectSave uses it as a real path only when _isNewProject is false.
        /// </summary>
        public static readonly DependencyProperty ProjectFileNameProperty
            = DependencyProperty.Register("ProjectFileName",
                typeof(string), typeof(MainWindow), new UIPropertyMetadata(null));
        public string ProjectFileName
        {
            get
            {
                return (string)GetValue(ProjectFileNameProperty);
            }
            private set
            {
                SetValue(ProjectFileNameProperty, value);
            }
        }
        #endregion

        #endregion

        #region Custom commands

        // Model parameters
        public static RoutedCommand ApplicationManageTemplatesCommand = new RoutedCommand("ManageTemplates", typeof(MainWindow));
        /// <summary>
        /// These routed commands are static, so every window shares the same objects and their key
        /// gestures. Only MoveSiteUp and MoveSiteDown get their CommandBindings in this class's
        /// constructor.
        /// </summary>
        public static RoutedCommand ApplicationModelDefaultsCommand = new RoutedCommand("ApplicationModelDefaults", typeof(MainWindow));
        public static RoutedCommand ApplicationModelCloneCommand = new RoutedCommand("ApplicationModelClone", typeof(MainWindow));
        public static RoutedCommand ApplicationModelDeleteCommand = new RoutedCommand("ApplicationModelDelete", typeof(MainWindow));
        public static RoutedCommand ApplicationCheckForUpdatesCommand = new RoutedCommand("ApplicationCheckForUpdates", typeof(MainWindow));
        public static RoutedCommand ApplicationActivateLicenceCommand = new RoutedCommand("ApplicationActivateLicence", typeof(MainWindow));
        public static RoutedCommand ApplicationDectivateLicenceCommand = new RoutedCommand("ApplicationDectivateLicence", typeof(MainWindow));
        public static RoutedCommand ApplicationOfflineLicenseTransferCommand = new RoutedCommand("ApplicationOfflineTransfer", typeof(MainWindow));
        public static RoutedCommand ApplicationSetFloatingLicenseFolderCommand = new RoutedCommand("ApplicationSetFloatingLicenseFolder", typeof(MainWindow));
        public static RoutedCommand ApplicationSetCustomLicenseFileCommand = new RoutedCommand("ApplicationSetCustomLicenseFile", typeof(MainWindow));
        public static RoutedCommand ApplicationHelpCommand = new RoutedCommand("ApplicationHelp", typeof(MainWindow));
        public static RoutedCommand ApplicationIntroStartingGuideCommand = new RoutedCommand("ApplicationIntroStartingGuide", typeof(MainWindow));
        public static RoutedCommand ApplicationInputGuideCommand = new RoutedCommand("ApplicationInputGuide", typeof(MainWindow));
        public static RoutedCommand ApplicationOutputGuideCommand = new RoutedCommand("ApplicationOutputGuide", typeof(MainWindow));
        public static RoutedCommand ApplicationUserOptionsCommand = new RoutedCommand("ApplicationUserOptions", typeof(MainWindow));

        // Actions relating to Sites
        public static RoutedCommand SiteProcessCommand = new RoutedCommand("SiteProcess", typeof(MainWindow));
        /// <summary>
        /// The parameter of SiteNewCommand is a numeric string that encodes a template and a
        /// movement; commandSiteNew_Executed shows how it is decoded.
        /// </summary>
        public static RoutedCommand SiteNewCommand = new RoutedCommand("SiteNew", typeof(MainWindow));
        public static RoutedCommand SiteRenameCommand = new RoutedCommand("SiteRename", typeof(MainWindow));
        public static RoutedCommand SiteCloneCommand = new RoutedCommand("SiteClone", typeof(MainWindow));
        /// <summary>
        /// Like SiteNewCommand, SiteConvertCommand takes a numeric string parameter giving the
        /// target template and movement.
        /// </summary>
        public static RoutedCommand SiteConvertCommand = new RoutedCommand("SiteConvert", typeof(MainWindow));
        public static RoutedCommand SiteAddToTemplatesCommand = new RoutedCommand("SiteAddToTemplates", typeof(MainWindow));
        public static RoutedCommand SitePropertiesCommand = new RoutedCommand("SiteProperties", typeof(MainWindow));
        public static RoutedCommand SiteNewFromTemplateCommand = new RoutedCommand("SiteNewFromTemplate", typeof(MainWindow));

        // Actions relating to Projects
        public static RoutedCommand ProjectProcessCommand = new RoutedCommand("ProjectProcess", typeof(MainWindow));
        public static RoutedCommand ProjectCollapseAllSitesCommand = new RoutedCommand("ProjectCollapseAllSites", typeof(MainWindow));
        public static RoutedCommand ProjectCloseCommand = new RoutedCommand("ProjectClose", typeof(MainWindow));
        public static RoutedCommand ProjectImportFromProjectCommand = new RoutedCommand("ProjectImportFromProject", typeof(MainWindow));
        public static RoutedCommand ProjectImportFromDATCommand = new RoutedCommand("ProjectImportFromDAT", typeof(MainWindow));
        public static RoutedCommand ProjectAddToSystemTemplatesCommand = new RoutedCommand("ProjectAddToSystemTemplates", typeof(MainWindow));
        public static RoutedCommand ProjectPropertiesCommand = new RoutedCommand("ProjectProperties", typeof(MainWindow));

        // Actions relating to ManageSites
        public static RoutedCommand MoveSiteUp = new RoutedCommand("MoveSiteUp", typeof(MainWindow));
        public static RoutedCommand MoveSiteDown = new RoutedCommand("MoveSiteDown", typeof(MainWindow));
        #endregion

        #region Change handlers

        /// <summary>
        /// The static callbacks forward to instance virtual methods so a subclass can override the
        /// reaction. The cast assumes the property lives on a MainWindow.
        /// </summary>
        private static void ProjectContextPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).ProjectContextPropertyChanged(args);
        }
        private static void ProjectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).ProjectPropertyChanged(args);
        }
        private static void ProjectTreeItemPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).ProjectTreeItemPropertyChanged(args);
        }
        private static void CurrentSitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).CurrentSitePropertyChanged(args);
        }
        private static void CurrentInputReportTabItemPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).CurrentInputReportTabItemPropertyChanged(args);
        }
        private static void CurrentGraphTabItemPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).CurrentGraphTabItemPropertyChanged(args);
        }
        private static void ApplicationStatusPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MainWindow).ApplicationStatusPropertyChanged(args);
        }
        #endregion

        #region Ctor and initialize commands
        /// <summary>
        /// Static field initializers run before the static constructor body, so the command objects
        /// already exist when InitialiseCommands adds gestures to them.
        /// </summary>
        static MainWindow()
        {
            InitialiseCommands();
        }

        /// <summary>
        /// F2 renames, F9 processes the current site and F10 processes the whole project. Ctrl+Up
        /// and Ctrl+Down move the current site; the constructor also adds those two as window
        /// InputBindings.
        /// </summary>
        private static void InitialiseCommands()
        {
            // Keyboard shortcuts for the custom commands
            SiteRenameCommand.InputGestures.Add(new KeyGesture(Key.F2));
            SiteProcessCommand.InputGestures.Add(new KeyGesture(Key.F9));
            ProjectProcessCommand.InputGestures.Add(new KeyGesture(Key.F10));
            MoveSiteUp.InputGestures.Add(new KeyGesture(Key.Up, ModifierKeys.Control));
            MoveSiteDown.InputGestures.Add(new KeyGesture(Key.Down, ModifierKeys.Control));
        }

        public MainWindow()
        {
            // WPF formats bindings with en-US unless Language is set. Taking the IETF tag of the
            // current culture makes numbers and dates in bound text follow the user's regional
            // settings.
            this.Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);

            // Initialise controls from XAML and loads backing-code class
            InitializeComponent();

            // These locals are reused for the move-up and move-down setup.
            CommandBinding commandBinding;
            InputBinding inputBinding;
            KeyGesture keyGesture;

            // Set up command bindings for actions relating to site manage list-view buttons
            // Move site up
            commandBinding = new CommandBinding(MoveSiteUp, MoveSiteUpExecuted, MoveSiteUpCanExecute);
            this.CommandBindings.Add(commandBinding);
            buttonMoveUp.Command = MoveSiteUp;
            keyGesture = new KeyGesture(Key.Up, ModifierKeys.Control);
            inputBinding = new InputBinding(MoveSiteUp, keyGesture);
            this.InputBindings.Add(inputBinding);

            // Move site down
            commandBinding = new CommandBinding(MoveSiteDown, MoveSiteDownExecuted, MoveSiteDownCanExecute);
            this.CommandBindings.Add(commandBinding);
            buttonMoveDown.Command = MoveSiteDown;
            keyGesture = new KeyGesture(Key.Down, ModifierKeys.Control);
            inputBinding = new InputBinding(MoveSiteDown, keyGesture);
            this.InputBindings.Add(inputBinding);

            // Instantiate background engine
            _backgroundEngine = new BackgroundProjectFileOperationEngine();
            _backgroundEngine.OperationStarted += new BackgroundProjectFileOperationEngine.ProjectFileOperationHandler(_backgroundEngine_OperationStarted);
            _backgroundEngine.OperationCompleted += new BackgroundProjectFileOperationEngine.ProjectFileOperationHandler(_backgroundEngine_OperationCompleted);

            // Conversion progress goes to the status bar and the progress dialog.
            // ConversionComplete opens the converted temp file as a new project.
            _converterSI3XProject = new AlroVex.SI.Convert.SI3X.SI3XProjectConverter();
            _converterSI3XProject.ConversionError += new System.ComponentModel.AsyncCompletedEventHandler(_converterSI3XProject_ConversionError);
            _converterSI3XProject.ConversionComplete += new AlroVex.SI.Convert.SI3X.SI3XProjectConverter.ConversionCompleteHandler(_converterSI3XProject_ConversionComplete);
            _converterSI3XProject.ConversionProgress += new AlroVex.SI.Convert.SI3X.SI3XProjectConverter.ConversionProgressHandler(_converterSI3XProject_ConversionProgress);

            // Initialize processing engine
            _processingEngine = new AlroVex.SI.UI.Classes.ProcessingEngine();
            _processingEngine.ProcessingEngineStarted += new ProgressChangedEventHandler(_processingEngine_ProcessingStarted);
            _processingEngine.SIDRUNSiteProcessingComplete += new AsyncCompletedEventHandler(_processingEngine_ProcessingError);
            _processingEngine.ProcessingEngineComplete += new AlroVex.SI.UI.Classes.ProcessingEngine.ProcessingCompleteEventHandler(_processingEngine_ProcessingComplete);
            _processingEngine.ProcessingEngineProgress += new AlroVex.SI.UI.Classes.ProcessingEngine.ProcessingProgressEventHandler(_processingEngine_ProcessingProgress);
            _processingEngine.SIDRUNSiteProcessingWarning += new AsyncCompletedEventHandler(_processingEngine_ProcessingWarning);

            // Instantiate and initialise DAT Import background engine 
            _datImportEngine = new AlroVex.SI.Import.DAT.DATImportingEngine();

            _datImportEngine.DATImportingEngineProgress += new AlroVex.SI.Import.DAT.DATImportingEngine.DATImportingEngineProgressEventHandler(_datImportEngine_DATImportingEngineProgress);
            _datImportEngine.DATImportError += new AsyncCompletedEventHandler(_datImportEngine_DATImportError);
            _datImportEngine.DATImportComplete += new AlroVex.SI.Import.DAT.DATImportingEngine.DATImportinEngineCompleteEventHandler(_datImportEngine_DATImportComplete);

            // ResourceContext has no public setter, so it is filled here through SetValue.
            SetValue(ResourceContextProperty, SIResourceManager.Context);

            // Both events come from the static UserSettingsManager. A model change refreshes the
            // template gallery views, and a change of table options re-filters the detailed table
            // tree.
            UserSettingsManager.ModelSignatureChanged += UserSettingsManagerNew_ModelSignatureChanged;
            UserSettingsManager.DetailedTableOptionsChanged += UserSettingsManagerNew_DetailedTableOptionsChanged;
        }

        /// <summary>
        /// Shows the licensing notification icon's balloon with an error icon for 10000 ms (10
        /// seconds). mainwindow_Loaded subscribes this handler.
        /// </summary>
        private void Instance_LicensingError(object sender, RoutedEventArgs e)
        {
            notifyiconLicensingNotification.BalloonTipIcon = BalloonTipIcon.Error;
            notifyiconLicensingNotification.ShowBalloonTip(10000);
        }

        /// <summary>
        /// Same balloon as for errors, but with an information icon.
        /// </summary>
        private void Instance_LicensingMessage(object sender, RoutedEventArgs e)
        {
            notifyiconLicensingNotification.BalloonTipIcon = BalloonTipIcon.Info;
            notifyiconLicensingNotification.ShowBalloonTip(10000);
        }

        /// <summary>
        /// Removing and re-adding the same filter handler inside DeferRefresh makes the view run
        /// the filter again once, when the using block ends. Removing first keeps the handler from
        /// being attached twice. FindResource throws if the key is missing.
        /// </summary>
        private void UserSettingsManagerNew_DetailedTableOptionsChanged(object sender, EventArgs e)
        {
            CollectionViewSource view = FindResource("cvsDetailedTableTreeView") as CollectionViewSource;

            using (view.DeferRefresh())
            {
                view.Filter -= new FilterEventHandler(cvsDetailedTableTreeView_Filter);
                view.Filter += new FilterEventHandler(cvsDetailedTableTreeView_Filter);
            }
        }

        #region Model signature
        /// <summary>
        /// Each template filter compares a site's model with the current Model_signature, so a new
        /// signature means every template view must be filtered again.
        /// </summary>
        private void UserSettingsManagerNew_ModelSignatureChanged(object sender, EventArgs e)
        {
            RefreshTemplateCollectionViewSources();
        }

        /// <summary>
        /// Refreshes the seven repository-site views, in order, so they are evaluated again against
        /// the current model signature. Each key must exist, because FindResource throws when it is
        /// not found.
        /// </summary>
        public void RefreshTemplateCollectionViewSources()
        {
            CollectionViewSource view = null;
            view = FindResource("cvsRepositorySitesSignals") as CollectionViewSource;
            view.View.Refresh();
            view = FindResource("cvsRepositorySitesRoundabout") as CollectionViewSource;
            view.View.Refresh();
            view = FindResource("cvsRepositorySitesSignControl") as CollectionViewSource;
            view.View.Refresh();
            view = FindResource("cvsRepositorySitesMerging") as CollectionViewSource;
            view.View.Refresh();
            view = FindResource("cvsRepositorySitesFreeway") as CollectionViewSource;
            view.View.Refresh();
            view = FindResource("cvsRepositorySitesPedestrians") as CollectionViewSource;
            view.View.Refresh();
            view = FindResource("cvsRepositorySites") as CollectionViewSource;
            view.View.Refresh();
        }
        #endregion

        #region Licensing
        public bool IsRegistered
        {
            get
            {
                return false;
            }
        }
        public bool IsUnRegistered
        {
            get
            {
                return !IsRegistered;
            }
        }
        #endregion
        #endregion

        #region Catch-all behaviours
        /// <summary>
        /// Any status other than Ready puts the application-wide wait cursor up and disables the
        /// window, which greys out every command while work runs. Returning to Ready removes the
        /// cursor override and enables the window.
        /// </summary>
        protected virtual void ApplicationStatusPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // Show/hide wait cursor
            Mouse.OverrideCursor = ApplicationStatus == (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready) ? null : Cursors.Wait;

            // Enable/disable all controls if the application is busy
            this.IsEnabled = ApplicationStatus == (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready);

            // Only Ready resets the text. Busy states keep whatever text the caller set, and
            // callers set ApplicationStatus before ApplicationStatusText so their own text is not
            // replaced.
            if (ApplicationStatus == (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready))
            {
                // Reset status bar text
                ApplicationStatusText = TryFindResource("stringApplicationReady") as string;
            }
        }

        /// <summary>
        /// Works in two halves. First it tears down the outgoing context: close, dispose, delete
        /// its temp file. Then it brings up the incoming one: open, sync its name, publish Project
        /// and IsProjectOpen, and add it to the MRU list.
        /// </summary>
        protected virtual void ProjectContextPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            SIProjectDB projectContext;

            // If the outgoing Project context has a value, close it
            if (args.OldValue != null)
            {
                projectContext = args.OldValue as SIProjectDB;
                try
                {
                    // The database path is read before the connection is closed and disposed,
                    // because the status text and the temp file deletion need it afterwards.
                    string databaseFile = projectContext.Connection.Database;

                    // Set status message 
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.ClosingProjectFile);
                    ApplicationStatusText = string.Format(Application.Current.TryFindResource("stringCloseProjectTemplate") as string, databaseFile);

                    // Ensure the underlying database connection is closed
                    projectContext.Connection.Close();

                    // Clean up project context
                    projectContext.Dispose();

                    // Remove the project temporary file
                    TempFilesManager.DeleteTransitoryTempFile(databaseFile);
                }
                catch (Exception ex)
                {
                    // A failure while closing is reported, but the incoming context is still
                    // applied below, and the finally block always returns the status to Ready.
                    showErrorMessage(ex.Message);
                }
                finally
                {
                    // Set status message 
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready);
                }
            }

            // Handle null new project context
            if (args.NewValue == null)
            {
                // Clearing Project runs ProjectPropertyChanged, which detaches the project events,
                // clears the tree and closes the site tabs.
                SetValue(ProjectProperty, null);
                SetValue(IsProjectOpenProperty, false);
                return;
            }

            // If the incoming Project context has a value, create the presentation layer objects
            // that will wrap-up the data context
            // First, determine the filename for the top-level project
            string projectName = _isNewProject ? _newProjectName : Path.GetFileNameWithoutExtension(ProjectFileName);

            // New projects take _newProjectName; opened ones take the saved file name without its
            // extension, so D:\jobs\North.ext gives "North". ProjectContext here already returns
            // the incoming value.
            try
            {
                // Open the Project Context connection
                ProjectContext.Connection.Open();

                // Ensure new Project context 'unmodified' status
                ProjectContext.IsModified = false;

                // Ensure the Project context's current Project has a synced-up "Name"
                if (projectName != ProjectContext.CurrentProject.Name)
                {
                    // Keeps the stored name equal to the file name. If a file copied to "B.ext"
                    // still stores the name "A", it becomes "B". The context is then marked
                    // modified, so the user is asked to save the rename.
                    ProjectContext.CurrentProject.Name = projectName;
                    ProjectContext.SubmitChanges();
                    ProjectContext.IsModified = true;
                }

                // Ensure the Project presentation layer's current Project is set
                // so that the tree view and property grid will be populated
                SetValue(ProjectProperty, ProjectContext.CurrentProject);
                SetValue(IsProjectOpenProperty, true);

                // If the ProjectFile is saved on disk, add that file to the MRU list
                if (!_isNewProject)
                {
                    // Only projects that came from a real file go on the MRU list; new and
                    // converted projects hold the "not saved" text in ProjectFileName.
                    UserSettingsManager.AddFileToMRUList(ProjectFileName);
                }
            }
            catch (Exception ex)
            {
                // Assigning null here runs this handler again, with the failed context as the old
                // value. That closes it, deletes its temp file and clears Project. _isNewProject
                // is then reset.
                showErrorMessage(string.Format(TryFindResource("msgboxtextProjectOpenError") as string, projectName, ex.Message));
                this.ProjectContext = null;
                _isNewProject = true;
            }
        }

        /// <summary>
        /// The delegates created for -= equal the ones that were added (same method, same target),
        /// so the old project really loses both handlers. Its bindings are cleared and its site
        /// tabs closed before the tree is emptied.
        /// </summary>
        protected virtual void ProjectPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            if (args.OldValue != null)
            {
                Project project = args.OldValue as Project;
                project.SitesChanged -= new ListChangedEventHandler(Project_SitesChanged);
                project.ProjectEvent -= new Project.ProjectEventHandler(Project_ProjectEvent);
                // ProjectTreeItem still holds the old root at this point; a new root is created
                // only further down.
                BindingOperations.ClearAllBindings(ProjectTreeItem);
                CloseTabItems();
            }

            // Clear bound tree view
            treeviewadvProject.Items.Clear();

            // Sync-up presentation layer with setting of Project
            if (Project != null)
            {
                // Every += here must be matched by a -= on the old project or around a DAT import;
                // otherwise the same handler would run twice per change.
                Project.SitesChanged += new ListChangedEventHandler(Project_SitesChanged);
                Project.ProjectEvent += new Project.ProjectEventHandler(Project_ProjectEvent);

                SetValue(ProjectTreeItemProperty, new TreeItemProject());
                treeviewadvProject.Items.Add(ProjectTreeItem);
                // The binding's source is this window's Project property, so the root node shows
                // the same project the window holds.
                Binding bindingProject = new Binding("Project");
                bindingProject.Source = this;
                bindingProject.BindsDirectlyToSource = true;
                bindingProject.NotifyOnSourceUpdated = true;
                bindingProject.NotifyOnTargetUpdated = true;
                BindingOperations.SetBinding(ProjectTreeItem, TreeItemProject.ProjectProperty, bindingProject);
            }
        }

        /// <summary>
        /// Turns project events into status changes. Events ending in "-ing" set a busy status and
        /// format the status text with e.eventdata, which must therefore be a string or null.
        /// Creation, deletion, cloning and conversion events return the status to Ready.
        /// </summary>
        private void Project_ProjectEvent(object sender, ProjectEventArgs e)
        {
            // Update the applications status depending on type of event
            switch (e.eventtype)
            {
                case enumSIProjectEventType.SiteCreating:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.NewSite);
                    ApplicationStatusText = string.Format(TryFindResource("stringCreatingSiteTemplate") as string, (string)e.eventdata);
                    break;
                case enumSIProjectEventType.SiteCreated:
                case enumSIProjectEventType.SiteDeleted:
                case enumSIProjectEventType.SiteCloned:
                case enumSIProjectEventType.SiteConverted:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready);
                    break;
                case enumSIProjectEventType.SiteDeleting:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.DeleteSite);
                    ApplicationStatusText = string.Format(TryFindResource("stringDeletingSiteTemplate") as string, (string)e.eventdata);
                    break;
                case enumSIProjectEventType.SiteCloning:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.CloneSite);
                    ApplicationStatusText = string.Format(TryFindResource("stringCloningSiteTemplate") as string, (string)e.eventdata);
                    break;
                case enumSIProjectEventType.SiteConverting:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.SiteConversion);
                    ApplicationStatusText = string.Format(TryFindResource("stringConvertingSiteTemplate") as string, (string)e.eventdata);
                    break;
                case enumSIProjectEventType.ApproachGeometricChanged:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.ModifyLegGeometry);
                    ApplicationStatusText = string.Format(TryFindResource("stringModifyingLegGeometryTemplate") as string, (string)e.eventdata);
                    break;
                // Repository creation events leave both the status and the text as they are.
                case enumSIProjectEventType.SiteCreatingFromRepository:
                case enumSIProjectEventType.SiteCreatedFromRepository:
                    break;
            }
        }

        /// <summary>
        /// Every change to the sites list writes the pending changes to the working database at
        /// once and marks the project modified, so ProjectPromptToSave will ask before it is
        /// discarded.
        /// </summary>
        private void Project_SitesChanged(object sender, ListChangedEventArgs e)
        {
            ProjectContext.SubmitChanges();
            ProjectContext.IsModified = true;
        }

        protected virtual void ProjectTreeItemPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        protected virtual void CurrentSitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        protected virtual void CurrentInputReportTabItemPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        protected virtual void CurrentGraphTabItemPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }
        
        /// <summary>
        /// Called from mainwindow_Loaded. It sets a visual style on the docking manager and the
        /// silver colour scheme on the ribbon; a subclass can override it to change both.
        /// </summary>
        protected virtual void SetApplicationSkin()
        {
            // Set base application skin
            Syncfusion.Windows.Shared.SkinStorage.SetVisualStyle(dockingmanager, "Office2007Silver");

            // Set base ribbon skin
            this.ChangeColorScheme(RibbonColorSchemeType.Silver);
        }
        #endregion

        #region Menu and tool handling
        private void commandApplicationClose_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        private void commandApplicationHelpAbout_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            HelpAboutDialog dialog = new HelpAboutDialog();
            dialog.Owner = this;
            dialog.ShowDialog();
        }

        private void commandApplicationModelClone_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Clones the model selected in user options and makes the clone the current model
            // signature.
            Model modelClone = SIResourceManager.CloneModel(UserSettingsManager.UserOptions.Model_signature);
            UserSettingsManager.UserOptions.Model_signature = modelClone.Signature;
        }

        private void commandApplicationModelDelete_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Deletion is offered only for user models. The combo's SelectedItem must be a Model,
            // because the Usermodel read does not check for null.
            e.CanExecute = (ribboncomboCurrentModel.SelectedItem as Model).Usermodel;
        }

        private void commandApplicationModelDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SIResourceManager.DeleteModel(UserSettingsManager.UserOptions.Model_signature);
        }

        private void commandApplicationModelClone_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandApplicationModelDefaults_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ModelDefaultsDialog dialog = new ModelDefaultsDialog();
            dialog.Model = ribboncomboCurrentModel.SelectedItem as Model;
            dialog.Owner = this;
            dialog.ShowDialog();
            // Clearing DisplayMemberPath and setting it again makes the combo rebuild how each
            // item is displayed, so edits made in the dialog show up.
            ribboncomboCurrentModel.DisplayMemberPath = "";
            ribboncomboCurrentModel.DisplayMemberPath = "DisplayName";
        }

        private void commandApplicationModelDefaults_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (ribboncomboCurrentModel.SelectedItem as Model).Usermodel;
        }

        private void commandApplicationManageTemplates_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ManageTemplatesDialog dialog = new ManageTemplatesDialog();
            dialog.Owner = this;
            dialog.ShowDialog();
        }

        private void commandApplicationManageTemplates_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only when the current model has user repository sites to manage.
            e.CanExecute = SIResourceManager.HasUserRepositorySites(UserSettingsManager.UserOptions.Model_signature);
        }

        private void commandApplicationCheckForUpdates_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            CheckForUpdates(false);
        }

        private void commandApplicationActivateLicence_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Activate needs a fixed trial licence. Deactivate needs a fixed, non-trial licence
            // activated online. Offline transfer needs a fixed licence not activated online. A
            // fixed trial therefore offers activation and, when it is not activated online,
            // offline transfer, but never deactivation.
            e.CanExecute = SILicenseManager.Instance.IsFixedLicense && SILicenseManager.Instance.IsTrial;
        }

        private void commandApplicationActivateLicence_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            LicenceActivationDialog dialog = new LicenceActivationDialog();
            // The sender is the element that owns the command binding, so the dialog is owned by
            // this window when the binding sits on it.
            dialog.Owner = sender as MainWindow;
            dialog.ShowDialog();
        }

        private void commandApplicationDectivateLicence_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SILicenseManager.Instance.IsFixedLicense && !SILicenseManager.Instance.IsTrial && SILicenseManager.Instance.IsActivatedOnline;
        }

        private void commandApplicationDectivateLicence_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            LicenceDectivationDialog dialog = new LicenceDectivationDialog();
            dialog.Owner = sender as MainWindow;
            dialog.ShowDialog();
        }

        private void commandApplicationOfflineLicenseTransfer_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SILicenseManager.Instance.IsFixedLicense && !SILicenseManager.Instance.IsActivatedOnline;
        }

        private void commandApplicationOfflineLicenseTransfer_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            OfflineLicenseTransferDialog dialog = new OfflineLicenseTransferDialog();
            dialog.Owner = sender as MainWindow;
            dialog.ShowDialog();
        }

        private void commandApplicationSetFloatingLicenseFolder_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            FolderBrowser dialog = new FolderBrowser();
            dialog.ShowNewFolderButton = false;
            // The title comes from application resources. On OK, the chosen folder is passed to
            // the licence manager as the floating licence location.
            dialog.DialogTitle = Application.Current.TryFindResource("stringLicensingSelectFloatingLicenseFolder") as string;
            if (dialog.ShowDialog().GetValueOrDefault() == true)
            {
                try
                {                    
                    SILicenseManager.OpenFloatingLicenseFile(dialog.SelectedDirectory);
                }
                catch (System.Exception)
                {
                }
            }
        }

        private void commandApplicationSetFloatingLicenseFolder_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Only a floating licence offers the folder choice.
            e.CanExecute = SILicenseManager.Instance.IsFloatingLicense;
        }

        private void commandApplicationSetCustomLicenseFile_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
                dialog.Multiselect = false;
                dialog.Filter = Application.Current.TryFindResource("stringOpenCustomLicenseFileDialogFilter") as string;
                if (dialog.ShowDialog().GetValueOrDefault() == true)
                {
                    // Only one file may be picked, and it is passed to the licence manager as the
                    // custom licence file.
                    SILicenseManager.OpenCustomLicenseFile(dialog.FileName);
                }
            }
            catch (System.Exception)
            {
            }
        }

        private void commandApplicationSetCustomLicenseFile_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SILicenseManager.Instance.IsCustomLicense;
        }

        private void commandApplicationHelp_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The help keyword is the HelpProvider.HelpString attached to this window. A keyword
            // "SiteInput" opens topic "SiteInput.html" in the help file named by the
            // stringHelpFilename resource; an empty keyword opens nothing.
            string helpKeyword = GetValue(HelpProvider.HelpStringProperty) as string;
            if (!string.IsNullOrEmpty(helpKeyword))
            {
                System.Windows.Forms.Help.ShowHelp(null, TryFindResource("stringHelpFilename") as string, string.Format("{0}.html", helpKeyword));
            }
        }

        private void commandSiteProcess_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is MainWindow)
            {
                MainWindow mw = sender as MainWindow;
                // Setting Processing before the engine starts disables the window at once.
                // ProcessingEngineStarted sets the same value again, and ProcessingEngineComplete
                // sets Ready.
                mw.ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Processing);
                mw._processingEngine.ProcessSite(mw.ProjectContext, mw.Project.CurrentSite);
            }
        }

        private void commandSiteProcess_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
           if (sender is MainWindow)
            {
                MainWindow mw = sender as MainWindow;
                // Needs a licence and a current site. If the sender is not a MainWindow,
                // CanExecute stays at its default of false.
                e.CanExecute = SILicenseManager.Instance.IsLicensed && (mw.Project != null && mw.Project.CurrentSite != null);
            }
        }

        private void commandSiteNew_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            // Parameters of 12 and above are two digits: tens give the template and units give the
            // movement, so "31" gives template 3, movement 1. Lower values give the template
            // directly with movement 0, so "7" gives 7, 0 and "11" gives 11, 0. The parameter must
            // be numeric, or int.Parse throws.
            int siteType = int.Parse(e.Parameter as string);
            int template = siteType >= 12 ? siteType / 10 : siteType;
            int movement = siteType >= 12 ? siteType % 10 : 0;
            Model model = SIResourceManager.GetModel(UserSettingsManager.UserOptions.Model_signature);
            Template_site newTemplate = SIResourceManager.GetTemplate(template);
            // The new site is named from the stringNewSiteTemplate resource with the site count
            // plus one, so a project with 4 sites names its new site with 5.
            mw.Project.AddNewSite(string.Format(Application.Current.TryFindResource("stringNewSiteTemplate") as string, mw.Project.Sites.Count() + 1), newTemplate, model, movement);
        }

        private void commandSiteNew_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !((sender as MainWindow).Project == null);
        }

        private void commandSiteRename_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Renaming works only when the command comes from a tree site item, which then
            // switches into edit mode. From anywhere else the command does nothing.
            if (e.OriginalSource is TreeItemSite)
            {
                (e.OriginalSource as TreeItemSite).IsInEditMode = true;
            }
        }

        private void commandSiteRename_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandSiteDelete_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            if (MessageBox.Show(Application.Current.TryFindResource("msgboxtextDeleteSiteWarning") as string,
                Application.Current.TryFindResource("msgboxtextWarningCaption") as string,
                MessageBoxButton.YesNo,
                MessageBoxImage.Question,
                MessageBoxResult.Yes) == MessageBoxResult.Yes)
            {
                // The site's editor tabs are closed before the site is deleted, so no open tab is
                // left holding the removed site.
                CloseSiteTabItems(mw.Project.CurrentSite);
                mw.Project.DeleteSite(mw.Project.CurrentSite);
            }
        }

        private void commandSiteDelete_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            e.CanExecute = mw.Project != null && mw.Project.CurrentSite != null;
        }

        private void MoveSiteUpExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            // MoveSite takes true to move up and false to move down.
            mw.Project.MoveSite(mw.Project.CurrentSite, true);
        }

        private void MoveSiteUpCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            // Disabled when the current site is already first in SortedSites, the order that
            // moving changes.
            e.CanExecute = mw.Project != null && mw.Project.CurrentSite != null && mw.Project.CurrentSite != mw.Project.SortedSites.First<Site>();
        }

        private void MoveSiteDownExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            mw.Project.MoveSite(mw.Project.CurrentSite, false);
        }

        private void MoveSiteDownCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            // Disabled when the current site is already last in SortedSites.
            e.CanExecute = mw.Project != null && mw.Project.CurrentSite != null && mw.Project.CurrentSite != mw.Project.SortedSites.Last<Site>();
        }

        private void commandSiteClone_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            mw.Project.CloneSite(mw.Project.CurrentSite);
        }

        private void commandSiteClone_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            e.CanExecute = mw.Project != null && mw.Project.CurrentSite != null;
        }

        private void commandSiteConvert_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Site site = (sender as MainWindow).Project.CurrentSite;
            if (site != null)
            {
                // Values of 10 and above split into tens for the template and units for the
                // movement, so "21" gives 2, 1 and "10" gives 1, 0; lower values such as "4" give
                // 4, 0. The conversion runs on the project that owns the site.
                int siteType = int.Parse(e.Parameter as string);
                int template = siteType >= 10 ? siteType / 10 : siteType;
                int movement = siteType >= 10 ? siteType % 10 : 0;
                (site).Project.ConvertSite((site), template, movement);
            }
        }

        private void commandSiteConvert_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            // Pedestrian crossings and SPUI sites cannot be converted, and neither can a site
            // whose Sitetype already equals the parsed parameter.
            e.CanExecute = mw.Project != null && (mw.Project.CurrentSite != null && (!mw.Project.CurrentSite.IsPedCrossing && !mw.Project.CurrentSite.IsSPUI && mw.Project.CurrentSite.Sitetype != int.Parse(e.Parameter as string)));
        }

        private void commandSiteAddToTemplatesCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AddCurrentSiteToTemplates();
        }

        private void commandSiteAddToTemplatesCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandSiteProperties_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            SitePropertiesDialog dialog = new SitePropertiesDialog();
            dialog.Owner = sender as MainWindow;
            dialog.Site = (sender as MainWindow).Project.CurrentSite;
            dialog.ShowDialog();
        }

        private void commandSiteProperties_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandSiteNewFromTemplate_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The parameter is the template repository's site, as a gallery item holds it.
            (sender as MainWindow).Project.AddSiteFromRepository(e.Parameter as Repository_site);
        }

        private void commandSiteNewFromTemplate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandProjectProperties_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The dialog edits this window's current Project.
            ProjectPropertiesDialog dialog = new ProjectPropertiesDialog();
            dialog.Owner = this;
            dialog.Project = Project;
            dialog.ShowDialog();
        }

        private void commandProjectProperties_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = Project != null;
        }

        private void commandApplicationUserOptions_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            UserOptionsDialog dialog = new UserOptionsDialog();
            dialog.Owner = this;
            dialog.ShowDialog();
        }

        private void commandProjectNew_Executed(object target, ExecutedRoutedEventArgs e)
        {
            ProjectNew();
        }

        private void commandProjectNew_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandProjectOpen_Executed(object target, ExecutedRoutedEventArgs e)
        {
            // If the user cancels the save prompt, the open stops. Answering "No" discards the
            // changes and goes on.
            if (!ProjectPromptToSave())
            {
                return;
            }

            // See if the open project command was issued with a file name as the parameter to the command then open that file in the background
            // otherwise show the open file dialog
            string filename = e.Parameter as string;

            // A string parameter is a file path given with the command. A missing file is reported
            // and removed from the MRU list; with no parameter the open-file dialog is shown.
            if (filename != null)
            {
                if (applicationmenu.IsPopupOpen == true)
                {
                    applicationmenu.IsPopupOpen = false;
                }

                // Are we Hyper Linked on to an existing file?
                if (File.Exists(filename))
                {
                    _openedFileName = filename;
                    // The background open receives the chosen path and a newly allocated
                    // transitory temp file. The completion handler connects to the file the event
                    // reports, and that temp file is deleted when the project closes.
                    string backingFilename = TempFilesManager.AllocateTransitoryTempFile();
                    _backgroundEngine.DoBackgroundOpenProject(_openedFileName, backingFilename);
                }
                else
                {
                    MessageBox.Show(string.Format(TryFindResource("stringMRUFileNotFound") as string, filename), TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    UserSettingsManager.RemoveFileFromMRUList(filename);
                }
                return;
            }

            ProjectOpenViaDialog();
        }

        private void commandProjectSave_PreviewExecuted(object target, ExecutedRoutedEventArgs e)
        {
            // Marking the preview event handled stops the Executed handler from being raised for
            // the same gesture, so one save runs, not two.
            ProjectSave(false);
            e.Handled = true;
        }

        private void commandProjectSave_PreviewCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ProjectContext != null;
        }

        private void commandProjectSave_Executed(object target, ExecutedRoutedEventArgs e)
        {
            ProjectSave(false);
        }

        private void commandProjectSave_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ProjectContext != null;
        }

        private void commandProjectSaveAs_Executed(object target, ExecutedRoutedEventArgs e)
        {
            ProjectSave(true);
        }

        private void commandProjectSaveAs_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = ProjectContext != null;
        }

        private void commandProjectOpen_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandProjectProcess_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (sender is MainWindow)
            {
                MainWindow mw = sender as MainWindow;
                mw.ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Processing);
                // Processes every site of the project; the status follows the same
                // Processing-to-Ready path as a single site.
                mw._processingEngine.ProcessProject(mw.ProjectContext, mw.Project);
            }
        }

        private void commandProjectProcess_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = SILicenseManager.Instance.IsLicensed && (sender as MainWindow).Project != null;
        }

        private void commandProjectCollapseAllSites_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Collapses only the direct children of the project root, each treated as a
            // TreeViewItemAdv.
            foreach (TreeViewItemAdv tvi in (sender as MainWindow).ProjectTreeItem.Items)
            {
                tvi.IsExpanded = false;
            }
        }

        private void commandProjectCollapseAllSites_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            MainWindow mw = sender as MainWindow;
            // Enabled only when the project has at least one site.
            e.CanExecute = mw.Project != null && mw.Project.Sites.Count() > 0;
        }

        private void commandProjectClose_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            if (ProjectPromptToSave())
            {
                // Assigning null runs ProjectContextPropertyChanged, which closes the connection
                // and deletes the working temp file.
                ProjectContext = null;
            }
        }

        private void commandProjectClose_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (sender as MainWindow).Project != null;
        }

        private void commandProjectImportFromProject_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Multiselect = false;
            // Offers project files through the save-file filter. The chosen path goes to
            // ImportFromProjectDialog, which does the rest.
            dialog.Filter = Application.Current.TryFindResource("stringSaveFileDialogFilter") as string;
            if (dialog.ShowDialog().GetValueOrDefault() == true)
            {
                ImportFromProjectDialog newdialog = new ImportFromProjectDialog();
                newdialog.Owner = this;
                newdialog.ProjectFilename = dialog.FileName;
                newdialog.ShowDialog();
            }
        }

        private void commandProjectImportFromProject_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandProjectImportFromDAT_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Filter = Application.Current.TryFindResource("stringImportDATDialogFilter") as string;
            if (dialog.ShowDialog().GetValueOrDefault() == true)
            {
                try
                {
                    // Several files may be chosen. Before the import starts, both project handlers
                    // are detached, so site changes made while importing never reach
                    // Project_SitesChanged or Project_ProjectEvent. The progress dialog is shown
                    // before the engine starts, so the first progress event can find it.
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.DATImport);
                    Project.SitesChanged -= new ListChangedEventHandler(Project_SitesChanged);
                    Project.ProjectEvent -= new Project.ProjectEventHandler(Project_ProjectEvent);
                    ShowImportProgressDialog();
                    _datImportEngine.ImportDATFiles(ProjectContext, dialog.FileNames);
                }
                catch (System.Exception exc)
                {
                    // If the start fails, the handlers go back on the project, if there still is
                    // one, and the status returns to Ready.
                    if (Project != null)
                    {
                        Project.SitesChanged += new ListChangedEventHandler(Project_SitesChanged);
                        Project.ProjectEvent += new Project.ProjectEventHandler(Project_ProjectEvent);
                    }
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready);
                    MessageBox.Show(exc.Message);
                }
            }
        }

        private void commandProjectImportFromDAT_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void commandProjectAddToSystemTemplates_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = Application.Current.TryFindResource("stringSaveFileDialogFilter") as string;
            if (dialog.ShowDialog().GetValueOrDefault() == true)
            {
                try
                {
                    // The extension is upper-cased before it is compared with the resource, so
                    // "a.Abc" is compared as ".ABC". Read-only files are refused with a warning;
                    // other files start a background open for system templates. Any other
                    // extension raises NotSupportedException.
                    string extension = Path.GetExtension(dialog.FileName).ToUpper();
                    if (extension == TryFindResource("stringSIPFileExtension") as string)
                    {
                        FileInfo fi = new FileInfo(dialog.FileName);
                        if (fi.IsReadOnly)
                        {
                            MessageBox.Show(string.Format(TryFindResource("msgboxtextReadonlyProject") as string, dialog.FileName), TryFindResource("msgboxtextWarningCaption") as string, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            _backgroundEngine.DoBackgroundOpenProjectAddToSystemTemplates(dialog.FileName);
                        }
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        private void ProjectNew()
        {
            if (ProjectPromptToSave())
            {
                // The counter is incremented before it is formatted, so the first unnamed project
                // of a session gets 1 and the third gets 3. A fresh transitory temp file backs
                // each new project.
                _newProjectName = string.Format(TryFindResource("stringFormatNewProjectName") as string, (unNamedProjectCount += 1));
                _backgroundEngine.DoBackgroundNewProject(_newProjectName, TempFilesManager.AllocateTransitoryTempFile());
            }
        }

        private bool ProjectPromptToSave()
        {
            // Returns true when the caller may go on. With no project, or no changes, it goes on.
            // "Yes" goes on only if the save succeeds, so cancelling the save dialog returns
            // false. "No" discards the changes; "Cancel", including closing the box, stops.
            if (ProjectContext != null && ProjectContext.IsModified)
            {
                MessageBoxResult result = MessageBox.Show(
                    string.Format(TryFindResource("stringFormatProjectPromptToSaveMsg") as string, this.Project.Name),
                    EVMEVIK.SIApp.ProductString,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question);

                switch (result)
                {
                    case MessageBoxResult.Yes:
                        return ProjectSave(false);

                    case MessageBoxResult.No:
                        return true;

                    case MessageBoxResult.Cancel:
                        return false;
                }
            }
            return true;
        }

        private bool ProjectSave(bool isSaveAs)
        {
            try
            {
                // Verify user wants to save the file to a different location if they are using Save As or the current file is readonly
                string filename = _isNewProject ? null : this.ProjectFileName;
                // Plain Save on a read-only file warns the user and then behaves like Save As. A
                // new project has no filename, so it always goes to the dialog. An exception such
                // as a file deleted from disk is shown, and the save returns false.
                if (!isSaveAs && filename != null && (File.GetAttributes(filename) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    isSaveAs = true;
                    MessageBox.Show(TryFindResource("stringProjectFileReadonlyMsg") as string, EVMEVIK.SIApp.ProductString, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }

                if (filename == null || isSaveAs)
                {
                    Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
                    dialog.OverwritePrompt = true;
                    dialog.Filter = Application.Current.TryFindResource("stringSaveFileDialogFilter") as string;
                    dialog.Title = Application.Current.TryFindResource("stringSaveProjectDialogTitle") as string;

                    // The dialog starts from the new project's name, or from the current path when
                    // saving an existing file under a new name.
                    dialog.FileName = (filename == null) ? _newProjectName : filename;

                    if (dialog.ShowDialog().GetValueOrDefault() == true)
                    {
                        filename = dialog.FileName;
                    }
                    else
                    {
                        return false;
                    }
                }

                return ProjectSave(filename);
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
            }
            return false;
        }

        private bool ProjectSave(string filename)
        {
            // The project is renamed after the target file before copying, so the saved file
            // carries a matching name. Saving "Untitled 1" as C:\p\Bridge.ext renames it "Bridge";
            // if a later step fails, the catch block puts back "Untitled 1".
            string processingProjectName = Project.Name;
            string plainProjectName = Path.GetFileNameWithoutExtension(filename);

            try
            {
                // Set status color & message 
                ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.SaveProject);
                ApplicationStatusText = string.Format(Application.Current.TryFindResource("stringSaveAsProjectTemplate") as string, filename);

                // Ensure the project name is good.
                if (processingProjectName != plainProjectName)
                {
                    Project.Name = plainProjectName;
                    ProjectContext.SubmitChanges();
                }

                // Issue the actual save command
                ProjectContext.Connection.Close();
                // The connection is closed and reopened right before its Database path, the
                // transitory working file, is copied.
                ProjectContext.Connection.Open();

                // Copy the project from the transitory temp file (which will
                // be removed when closed) to the new filename
                try
                {
                    // Overwrites the target. Any copy failure is reported as a read-only target,
                    // and the catch block below undoes the rename.
                    System.IO.File.Copy(ProjectContext.Connection.Database, filename, true);
                }
                catch
                {
                    throw new Exception(String.Format(TryFindResource("stringFormatProjectFileReadonlyMsg") as string, filename));
                }

                // Compact the database
                System.Data.SqlServerCe.SqlCeEngine sqlEngine = new System.Data.SqlServerCe.SqlCeEngine(String.Format("Data Source={0}", filename));
                // Compact with a null connection string compacts the copied file in place; the
                // working temp file is left as it was.
                sqlEngine.Compact(null);

                // The MRU list and ProjectFileName change only when the target path differs, so
                // saving to the same file again does not push it to the list again.
                if (ProjectFileName != filename)
                {
                    // Hold on to the file name
                    ProjectFileName = filename;
                    UserSettingsManager.AddFileToMRUList(filename);
                }

                // Sync-up project context status to 'unchanged'
                ProjectContext.IsModified = false;

                // Update new project state variable if created for first time
                if (_isNewProject)
                {
                    _isNewProject = false;
                }

                return true;
            }
            catch (Exception ex)
            {
                showErrorMessage(ex.Message);
                if (processingProjectName != plainProjectName)
                {
                    Project.Name = processingProjectName;
                    ProjectContext.SubmitChanges();
                }
            }
            finally
            {
                // Set status color & message 
                ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Ready);
            }

            return false;
        }

        private void ProjectOpenViaDialog()
        {
            // Get a file name
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Multiselect = false;
            dialog.Filter = Application.Current.TryFindResource("stringOpenFileDialogFilter") as string;
            if (dialog.ShowDialog().GetValueOrDefault() == true)
            {
                try
                {
                    // The extension decides the route. SIP files open on the background engine.
                    // AAP files are converted into a new temp database, with the project named
                    // after the file. Any other extension raises NotSupportedException.
                    string extension = Path.GetExtension(dialog.FileName).ToUpper();
                    if (extension == TryFindResource("stringSIPFileExtension") as string)
                    {
                        _openedFileName = dialog.FileName;
                        string backingFilename = TempFilesManager.AllocateTransitoryTempFile();

                        // Start background task to open new project from file
                        _backgroundEngine.DoBackgroundOpenProject(_openedFileName, backingFilename);
                    }
                    else if (extension == TryFindResource("stringAAPFileExtension") as string)
                    {
                        _newProjectName = Path.GetFileNameWithoutExtension(dialog.FileName);

                        // Set status text to importing a *.AAP file
                        ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.AAPImport);                
                        // The converter needs the current model, the source file and a freshly
                        // allocated destination file before StartConversion. The progress dialog
                        // is opened first, so progress events can update it.
                        _converterSI3XProject.currentmodelsignature = UserSettingsManager.UserOptions.Model_signature;
                        _converterSI3XProject.filename = dialog.FileName;
                        _converterSI3XProject.convertedfilename = TempFilesManager.AllocateTransitoryTempFile();
                        ShowImportProgressDialog();
                        _converterSI3XProject.StartConversion();
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        
        /// <summary>
        /// Reports an error under the error caption with a Hand icon.
        /// </summary>
        private void showErrorMessage(string msg)
        {
            MessageBox.Show(msg,
                TryFindResource("msgboxtextErrorCaption") as string, 
                MessageBoxButton.OK,
                MessageBoxImage.Hand);
        }
        #endregion

        #region Site templates collectionview filters
        /// <summary>
        /// Each gallery filter accepts a repository site only when its Type matches that gallery's
        /// template type and its model shares a common ancestor with the current model. A model
        /// change therefore needs RefreshTemplateCollectionViewSources.
        /// </summary>
        private void cvsRepositorySitesSignals_Filter(object sender, FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = repositorySite.Type == (int)enumSITemplateTypes.Signals && SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }
        private void cvsRepositorySitesRoundabout_Filter(object sender, FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = repositorySite.Type == (int)enumSITemplateTypes.Roundabout && SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }
        private void cvsRepositorySitesSignControl_Filter(object sender, FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = repositorySite.Type == (int)enumSITemplateTypes.SignControl && SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }
        private void cvsRepositorySitesMerging_Filter(object sender, FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = repositorySite.Type == (int)enumSITemplateTypes.Merging && SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }
        private void cvsRepositorySitesFreeway_Filter(object sender, FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = repositorySite.Type == (int)enumSITemplateTypes.Freeway && SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }
        private void cvsRepositorySitesPedestrians_Filter(object sender, FilterEventArgs e)
        {
            Repository_site repositorySite = e.Item as Repository_site;
            e.Accepted = repositorySite.Type == (int)enumSITemplateTypes.Pedestrians && SIResourceManager.HasCommonAncestorModel(repositorySite.Model_signature, UserSettingsManager.UserOptions.Model_signature);
        }
        private void cvsDetailedTableTreeView_Filter(object sender, FilterEventArgs e)
        {
            Outputset_detailedtable table = e.Item as Outputset_detailedtable;
            // A table shows only when exactly one shown option entry matches both its group and
            // table ids. No entry hides it, and two matching shown entries give a count of 2,
            // which hides it too.
            e.Accepted = UserSettingsManager.DetailedTablesOptions.Count(i => i.Showtable && i.GroupID == table.Groupid && i.TableID == table.Tableid) == 1;
        }
        #endregion

        #region Background operation handles
        private void _backgroundEngine_OperationStarted(object sender, BackgroundProjectFileOperationEventArgs e)
        {
            // Only New and Open set a busy status and text here; an open for system templates
            // leaves the status as it was.
            switch (e.operation)
            {
                case enumSIBackgroundProjectFileOperations.New:
                    ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.NewProject);
                    ApplicationStatusText = string.Format(Application.Current.TryFindResource("stringNewProjectTemplate") as string, e.filename);
                    break;

                case enumSIBackgroundProjectFileOperations.Open:
                    ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.OpenProject;
                    ApplicationStatusText = string.Format(Application.Current.TryFindResource("stringOpenProjectTemplate") as string, e.filename);
                    break;
            }
        }   
        
        private void _backgroundEngine_OperationCompleted(object sender, BackgroundProjectFileOperationEventArgs e)
        {
            // A failed operation is reported and the status returns to Ready; ProjectContext is
            // left as it was.
            if (e.exception != null)
            {
                showErrorMessage(e.exception.Message);
                ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;
                return;
            }

            try
            {
                // Each case sets _isNewProject and ProjectFileName before assigning
                // ProjectContext, because ProjectContextPropertyChanged reads both to choose the
                // project name and to decide about the MRU list.
                switch (e.operation)
                {
                    case enumSIBackgroundProjectFileOperations.New:
                        _isNewProject = true;
                        ProjectFileName = TryFindResource("stringProjectNotSaved") as string;
                        // New projects pass _newProjectName to the context together with the temp
                        // file.
                        ProjectContext = new AlroVex.SI.Data.SIProjectDB(
                            new System.Data.SqlServerCe.SqlCeConnection(string.Format("Data Source={0}", e.filename)), _newProjectName);
                        break;

                    case enumSIBackgroundProjectFileOperations.Open:
                        _isNewProject = false;
                        ProjectFileName = _openedFileName; 
                        // The pending path is cleared once it has moved into ProjectFileName.
                        _openedFileName = null;
                        ProjectContext = new AlroVex.SI.Data.SIProjectDB(
                            new System.Data.SqlServerCe.SqlCeConnection(string.Format("Data Source={0}", e.filename)));

                        // Make a backup
                        try
                        {
                            // Backs up the original file, not the temp copy, under a name formed
                            // from the backup template and the file path. If the backup fails, the
                            // user is warned and the project stays open.
                            string backupfilename = String.Format(Application.Current.TryFindResource("stringBackupFileTemplate") as string, ProjectFileName);
                            System.IO.File.Copy(ProjectFileName, backupfilename, true);
                        }
                        catch (Exception ex)
                        {
                            showErrorMessage(String.Format(Application.Current.TryFindResource("stringBackupFileWriteFailedTemplate") as string, ex.Message));
                        }

                        break;

                    case enumSIBackgroundProjectFileOperations.OpenAddToSystemTemplates:
                        _isNewProject = false;
                        // For system templates, ProjectFileName becomes the path the event
                        // reports.
                        ProjectFileName = e.filename;
                        ProjectContext = new AlroVex.SI.Data.SIProjectDB(
                            new System.Data.SqlServerCe.SqlCeConnection(string.Format("Data Source={0}", e.filename)));
                        break;
                }
                
                // Ends the busy state set by OperationStarted, since assigning the context on this
                // path sets no status of its own.
                ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;

                // Clear out embedded models that no site of the project uses
                if (e.operation == enumSIBackgroundProjectFileOperations.Open && ProjectContext.Repository_model_customs.Count() > 0)
                {
                    try
                    {
                        List<Repository_model_custom> repository_model_customToDelete = new List<Repository_model_custom>();
                        foreach (Repository_model_custom model in ProjectContext.Repository_model_customs)
                        {
                            if (ProjectContext.CurrentProject.Sites.FirstOrDefault(i => i.Modelsignature == model.Modelsignature) == null) repository_model_customToDelete.Add(model);
                        }

                        if (repository_model_customToDelete.Count > 0)
                        {
                            ProjectContext.Repository_model_customs.DeleteAllOnSubmit(repository_model_customToDelete);
                            ProjectContext.SubmitChanges();
                            ProjectContext.IsModified = true;
                        }
                    }
                    catch
                    {
                    }

                    // Pop-up a little window if the new project had embedded models
                    if (ProjectContext.ImportableEmbeddedModels.Count() > 0)
                    {
                        // Asks about embedded models only when the context still lists importable
                        // models after the cleanup.
                        ImportProjectEmbeddedModelsDialog dialog = new ImportProjectEmbeddedModelsDialog();
                        dialog.ModelsToImport = ProjectContext.ImportableEmbeddedModels;
                        dialog.Owner = this;
                        dialog.ShowDialog();
                    }
                }
            }
            catch(Exception ex)
            {
                showErrorMessage(ex.Message);
                ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;
            }
        }   
        #endregion

        #region _processingEngine events
        private void _processingEngine_ProcessingStarted(object sender, ProgressChangedEventArgs e)
        {
            // Sets the same busy status that the command handlers set before starting the engine.
            ApplicationStatus = (int)(AlroVex.SI.UI.Controls.enumApplicationStatus.Processing);
        }

        private void _processingEngine_ProcessingProgress(object sender, ProcessingEngineProgressEventArgs e)
        {
            // The text is formatted with the current site's name, its index and the total, and the
            // percentage is copied to the bound progress property.
            ApplicationStatusText = string.Format(TryFindResource("stringProcessingProgressTemplate") as string, e.nameCurrentSite, e.numCurrentSite, e.numTotalSites);
            ApplicationOperationProgressPercentage = e.progressPercent;
            }

        private void _processingEngine_ProcessingError(object sender, AsyncCompletedEventArgs e)
        {
            // Events with no error, or with an empty message, show nothing.
            if (e.Error != null && e.Error.Message != "")
            {
                if (e.Error is AlroVex.SI.Data.SIDRUN.ESIDRUNProcessingCompletion)
                {
                    showErrorMessage("Processing Error", e.Error.Message);
                    return;
                }
                showErrorMessage("Processing Error", e.Error.Message);
            }
        }

        private void _processingEngine_ProcessingWarning(object sender, AsyncCompletedEventArgs e)
        {
            // Reads e.Error.Message without a check, so a warning event must carry an error.
            showErrorMessage("Processing Warning", e.Error.Message);
        }

        private void _processingEngine_ProcessingComplete(object sender, ProcessingEngineCompleteEventArgs e)
        {
            // Returning to Ready enables the window again and restores the ready text.
            ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;
        }
        #endregion

        #region _converterSI3XProject event handles
        private void _converterSI3XProject_ConversionProgress(object sender, AlroVex.SI.Convert.SI3X.ConversionProgressEventArgs e) 
        {
            // Updates the status bar, the progress property and the progress dialog with the same
            // text and percentage.
            string statustext = string.Format(TryFindResource("stringImportProgressTemplate") as string, e.nameCurrentSite, e.numCurrentSite, e.numTotalSites);
            ApplicationStatusText = statustext;
            ApplicationOperationProgressPercentage = e.progressPercent;
            ShowImportProgress(statustext, e.progressPercent);
        }

        private void _converterSI3XProject_ConversionError(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // Shows the converter's error under the "Conversion Error" title.
            showErrorMessage("Conversion Error", e.Error.Message);
        }

        private void _converterSI3XProject_ConversionComplete(object sender, System.EventArgs e)
        {
            // The dialog is closed first, and the new-project state and "not saved" file name are
            // set before the context is assigned. IsModified is set to true after the assignment,
            // because opening the context resets it to false; this makes the converted project
            // prompt to save.
            CloseImportProgressDialog();
            _isNewProject = true;
            ProjectFileName = TryFindResource("stringProjectNotSaved") as string;
            ProjectContext = new AlroVex.SI.Data.SIProjectDB(
                new System.Data.SqlServerCe.SqlCeConnection(string.Format("Data Source={0}", (sender as AlroVex.SI.Convert.SI3X.SI3XProjectConverter).convertedfilename)), _newProjectName);
            ProjectContext.IsModified = true;
            ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;
        }
        #endregion

        #region _datImportEngine event handles
        private void _datImportEngine_DATImportError(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {   
            // Shows the import engine's error under the "Import Error" title.
            showErrorMessage("Import Error", e.Error.Message);
        }

        private void _datImportEngine_DATImportingEngineProgress(object sender, AlroVex.SI.Import.DAT.DATImportingEngineProgressEventArgs e)
        {
            string statustext = string.Format(TryFindResource("stringImportProgressTemplate") as string, e.nameCurrentSite, e.numCurrentSite, e.numTotalSites);
            ApplicationStatusText = statustext;
            ApplicationOperationProgressPercentage = e.progressPercent;
            // Same update as for the converter: the status bar, the progress property and the
            // dialog share one text.
            ShowImportProgress(statustext, e.progressPercent);
        }

        private void _datImportEngine_DATImportComplete(object sender, AlroVex.SI.Import.DAT.DATImportinEngineCompleteEventArgs e)
        {
            // Closes the dialog and attaches the two handlers detached before the import. If the
            // project has sites, the last one in Sites becomes the current site. Only then does
            // the status return to Ready.
            CloseImportProgressDialog();
            Project.SitesChanged += new ListChangedEventHandler(Project_SitesChanged);
            Project.ProjectEvent += new Project.ProjectEventHandler(Project_ProjectEvent);
            if (Project.Sites.Count() > 0)
            {
                Project.CurrentSite = Project.Sites.Last<Site>();
            }
            ApplicationStatus = (int)AlroVex.SI.UI.Controls.enumApplicationStatus.Ready;
        }
        #endregion

        #region Import progress
        // While DAT files import or an old project converts, the main window is disabled and the
        // progress shows in a dialog of its own, from the start of the work to its completion.
        private ImportProgressDialog _importProgressDialog;

        private void ShowImportProgressDialog()
        {
            // Shown modeless, so the caller goes on to start the engine; the field lets the
            // progress handlers find the dialog.
            _importProgressDialog = new ImportProgressDialog();
            _importProgressDialog.Owner = this;
            _importProgressDialog.Show();
        }

        private void ShowImportProgress(string statustext, double progressPercent)
        {
            // Progress that arrives with no dialog open is ignored.
            if (_importProgressDialog != null)
            {
                _importProgressDialog.Title = statustext;
                _importProgressDialog.progressBar1.Value = progressPercent;
            }
        }

        private void CloseImportProgressDialog()
        {
            if (_importProgressDialog != null)
            {
                // Clearing the field after closing makes later progress updates no-ops and a
                // second close harmless.
                _importProgressDialog.Close();
                _importProgressDialog = null;
            }
        }
        #endregion

        #region Helpers
        private void AddCurrentSiteToTemplates()
        {
            // Make sure embedded models get to the resources file
            if (Project.CurrentSite.Isusermodel && SIResourceManager.Models.Count(i => i.Signature == Project.CurrentSite.Modelsignature) == 0)
            {
                if (MessageBox.Show(string.Format(Application.Current.TryFindResource("msgboxtextAddTemplateEmbeddedModelWarning") as string, Project.CurrentSite.Name, Project.CurrentSite.ModelName),
                    Application.Current.TryFindResource("msgboxtextAddTemplateEmbeddedModelCaption") as string,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question,
                    MessageBoxResult.Yes) == MessageBoxResult.No)
                {
                    return;
                }
                else
                {
                    SIResourceManager.Models.Add(Project.CurrentSite.Model);
                }
            }
            AddToTemplatesDialog dialog = new AddToTemplatesDialog();
            dialog.Owner = this;
            dialog.ShowDialog();
        }
        private void CheckForUpdates(bool startup)
        {
            // The updater is looked for beside the executing assembly. It is started only if that
            // file exists and the system reports an Internet connection. Start-up and manual
            // checks pass different argument strings.
            string updater = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TryFindResource("stringUpdaterApp") as string);

            int desc;
            if (File.Exists(updater) && InternetGetConnectedState(out desc, 0))
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();

                // This is to make sure any temporary files are correctly cleared up by Windows.
                startInfo.UseShellExecute = true;

                startInfo.WorkingDirectory = Path.GetDirectoryName(updater);
                startInfo.FileName = updater;
                startInfo.Arguments = TryFindResource(startup ? "stringUpdaterCommandLineStartup" : "stringUpdaterCommandLineManual") as string;
                try
                {
                    // Close releases this process's handle at once, without waiting for or
                    // stopping the updater. Failures to start it are shown in a message box.
                    Process p = Process.Start(startInfo);
                    p.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// InternetGetConnectedState returns true when a connection is present. Description
        /// receives its flag bits, and the reserved argument must be 0.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(out int Description, int ReservedValue);

        #region Closing based items
        // Closes all editors attached to the project which is being closed
        private void CloseTabItems()
        {
            // The tabs are copied to an array first, because removing from Children while
            // enumerating it would break the enumeration. Each tab is hidden before it is removed.
            SiteBasedTabItem[] tabsToClose = dockingmanager.Children.OfType<SiteBasedTabItem>().ToArray();
            foreach (SiteBasedTabItem tabItemSB in tabsToClose)
            {
                DockingManager.SetState(tabItemSB, DockState.Hidden);
                dockingmanager.Children.Remove(tabItemSB);
            }
        }

        private void CloseSiteTabItems(Site site)
        {
            // Tabs are matched by Site_id, not by object reference, so every tab whose Site has
            // the same id as the deleted site is closed.
            SiteBasedTabItem[] tabsToClose = dockingmanager.Children.OfType<SiteBasedTabItem>().Where(i => i.Site.Site_id == site.Site_id).ToArray();
            foreach (SiteBasedTabItem tabItemSB in tabsToClose)
            {
                DockingManager.SetState(tabItemSB, DockState.Hidden);
                dockingmanager.Children.Remove(tabItemSB);
            }
        }
        #endregion
        #endregion

        #region docking manager events

        // selection has changed
        private void documentmanager_ActiveWindowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Activating the project tree or the graphs list changes nothing. A graph tab brings
            // back the graphs list, in its remembered state or docked. Any other document
            // remembers the list's state and hides it. For example, a floating list is hidden when
            // an input tab activates and floats again when a graph tab activates.
            object window = e.NewValue;
            if (window == treeviewadvProject || window == listboxGraphs) return;
            if (window is GraphTabItem)
            {
                if (DockingManager.GetState(listboxGraphs) == DockState.Hidden)
                {
                    DockingManager.SetState(listboxGraphs, _oldGraphsListBoxState == DockState.Hidden ? DockState.Dock : _oldGraphsListBoxState);
                }
                CurrentGraphTabItem = (GraphTabItem)window;
            }
            else
            {
                _oldGraphsListBoxState = DockingManager.GetState(listboxGraphs);
                if (_oldGraphsListBoxState != DockState.Hidden)
                {
                    DockingManager.SetState(listboxGraphs, DockState.Hidden);
                }
                if (window is InputReportTabItem)
                {
                    CurrentInputReportTabItem = (InputReportTabItem)window;
                }
            }
        }

        private void documentmanager_ElementHidden(object sender)
        {
            // When a graph tab is hidden and no graph tab remains docked as a document, the
            // current graph is cleared. The graphs list is then made closable and hidden.
            if (sender is GraphTabItem)
            {
                if (dockingmanager.Children.OfType<GraphTabItem>().Where(i => DockingManager.GetState(i) == DockState.Document).Count() == 0)
                {
                    CurrentGraphTabItem = null;
                    DockingManager.SetCanClose(listboxGraphs, true);
                    DockingManager.SetState(listboxGraphs, DockState.Hidden);
                }
            }
        }
        #endregion

        private void ribbonbarSite_LauncherClick(object sender, RoutedEventArgs e)
        {
            // Does nothing without a current site. Otherwise it opens the site properties dialog,
            // owned by the application's main window.
            if (Project == null || Project.CurrentSite == null) return;
            SitePropertiesDialog dialog = new SitePropertiesDialog();
            dialog.Owner = Application.Current.MainWindow;
            dialog.Site = Project.CurrentSite;

            dialog.ShowDialog();
        }

        #region SI Window event handles
        private void mainwindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The skin is applied once the window has loaded; the licensing balloon handlers are
            // attached here, not in the constructor.
            SetApplicationSkin();

            SILicenseManager.Instance.LicensingError += Instance_LicensingError;
            SILicenseManager.Instance.LicensingMessage += Instance_LicensingMessage;
        }

        private void mainwindow_ContentRendered(object sender, EventArgs e)
        {
            // Runs the start-up update check first. A project path held by the application from
            // the command line is then opened in the background; otherwise a new unnamed project
            // is started.
            CheckForUpdates(true);
            if ((Application.Current as EVMEVIK.SIApp).ProjectViaCommandline != string.Empty)
            {
                _openedFileName = (Application.Current as EVMEVIK.SIApp).ProjectViaCommandline;
          		string backingFilename = TempFilesManager.AllocateTransitoryTempFile();
                _backgroundEngine.DoBackgroundOpenProject(_openedFileName, backingFilename);
                return;
            }

            ProjectNew();
        }

        private void mainwindow_Closing(object sender, CancelEventArgs e)
        {
            // When the prompt allows, clearing the context closes the connection and deletes the
            // working temp file before the window closes; cancelling the prompt keeps the window
            // open.
            if (ProjectPromptToSave())
            {
                ProjectContext = null;
            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region MIMEVIA Site template events
 
        private void ribbongalleryTemplates_SelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Picking a gallery item adds that repository site to the project. A cleared
            // selection adds nothing.
            if (e.NewValue == null) return;
            // Gallery items must be RibbonGalleryItem objects whose Content is a Repository_site.
            var item = ((RibbonGalleryItem)e.NewValue).Content as Repository_site;
            Project.AddSiteFromRepository(item);
        }
        #endregion

        #region User Guide events
        private void commandApplicationIntroStartingGuide_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The XPS guide is loaded once, from beside the assembly. Setting Hidden and then
            // Float makes the viewer end up floating and active whatever its earlier state, even
            // if it was closed or docked.
            if (xpsviewerUserGuideIntroStarting.IsXPSLoaded == false)
            {
                xpsviewerUserGuideIntroStarting.LoadXPS(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TryFindResource("stringUserGuideIntroStartingFilename") as string));
            }
            DockingManager.SetState(xpsviewerUserGuideIntroStarting, DockState.Hidden);
            DockingManager.SetState(xpsviewerUserGuideIntroStarting, DockState.Float);
            dockingmanager.ActiveWindow = xpsviewerUserGuideIntroStarting;
        }
        private void commandApplicationInputGuide_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Same sequence for the input guide: load once, then hide, float and activate.
            if (xpsviewerUserGuideInput.IsXPSLoaded == false)
            {
                xpsviewerUserGuideInput.LoadXPS(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TryFindResource("stringUserGuideInputFilename") as string));
            }
            DockingManager.SetState(xpsviewerUserGuideInput, DockState.Hidden);
            DockingManager.SetState(xpsviewerUserGuideInput, DockState.Float);
            dockingmanager.ActiveWindow = xpsviewerUserGuideInput;
        }
        private void commandApplicationOutputGuide_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Same sequence for the output guide: load once, then hide, float and activate.
            if (xpsviewerUserGuideOutput.IsXPSLoaded == false)
            {
                xpsviewerUserGuideOutput.LoadXPS(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), TryFindResource("stringUserGuideOutputFilename") as string));
            }
            DockingManager.SetState(xpsviewerUserGuideOutput, DockState.Hidden);
            DockingManager.SetState(xpsviewerUserGuideOutput, DockState.Float);
            dockingmanager.ActiveWindow = xpsviewerUserGuideOutput;
        }
        #endregion

        #region Utils
        private void showErrorMessage(string title, string msg)
        {
            // The icon is Information when the title contains the warning caption resource text,
            // and Warning otherwise. "Processing Error" therefore gets Warning unless that caption
            // text appears inside it.
            MessageBox.Show(msg,
                title,
                MessageBoxButton.OK,
                (title.Contains(TryFindResource("msgboxtextWarningCaption") as string) ? MessageBoxImage.Information : MessageBoxImage.Warning));
        }
        #endregion
    }
}

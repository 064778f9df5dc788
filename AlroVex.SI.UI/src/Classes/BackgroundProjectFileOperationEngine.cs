/*
 * Runs project file work on a new thread per request so the caller returns at once: creating an
 * empty project database, copying a project file to a temp file, or turning each site of a project
 * into a user template. Before its work a worker raises OperationStarted, and after it
 * OperationCompleted. Both are marshalled to the application dispatcher with a blocking Invoke, so
 * handlers run on the UI thread while the worker waits. Failures of the file work are caught
 * inside the worker and reported through OperationCompleted with the exception attached, not
 * thrown to the caller.
 */
namespace AlroVex.SI.UI.Classes
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Resources;
    using System.Threading;
    using System.Windows;
    using System.Windows.Threading;
    using AlroVex.SI.Data;
    using AlroVex.SI.Resources;

    public class BackgroundProjectFileOperationEngine
    {
        /// <summary>
        /// Public delegate fields, not events, so any holder of the engine can add, replace or
        /// clear handlers; whatever is attached is called on the UI thread.
        /// </summary>
        public ProjectFileOperationHandler OperationStarted;

        /// <summary>
        /// Receives the outcome; for New and Open the path is the temp file on success and the
        /// input name together with the exception on failure.
        /// </summary>
        public ProjectFileOperationHandler OperationCompleted;

        /// <summary>
        /// Creates an empty project database at tempFileName on a worker thread; Started carries
        /// projectname, and Completed carries tempFileName on success or projectname with the
        /// exception on failure.
        /// </summary>
        public void DoBackgroundNewProject(string projectname, string tempFileName)
        {
            ThreadStart ts = delegate
            {
                // Place an empty project in the user's temp directory
                try
                {
                    OnOperationStarted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.New, projectname, null));
                    
                    SIProjectDB.CreateEmptyDB(tempFileName);

                    OnOperationCompleted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.New, tempFileName, null));
                }
                catch (Exception e)
                {
                    OnOperationCompleted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.New, projectname, e));
                }
            };
            // A dedicated thread, not a pool thread; IsBackground stays at its default of false,
            // so the process keeps running until the operation ends, and each call starts its own
            // thread.
            Thread thread = new Thread(ts) { Priority = ThreadPriority.AboveNormal };
            thread.Start();
        }

        /// <summary>
        /// Copies filename over tempFileName, overwriting an existing temp file; Completed carries
        /// tempFileName on success or filename with the exception on failure.
        /// </summary>
        public void DoBackgroundOpenProject(string filename, string tempFileName)
        {
            ThreadStart ts = delegate
            {
                OnOperationStarted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.Open, filename, null));

                try
                {
                    File.Copy(filename, tempFileName, true);

                    // Cater for the case where the source has readonly status - Set Archive status on copy so that user is forced to use SaveAs when saving this project
                    if ((File.GetAttributes(tempFileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        // Setting Archive alone replaces the whole attribute set, so the ReadOnly
                        // flag copied from the source is cleared on the temp file.
                        File.SetAttributes(tempFileName, FileAttributes.Archive);
                    }

                    OnOperationCompleted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.Open, tempFileName, null));
                }
                catch (Exception e)
                {
                    OnOperationCompleted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.Open, filename, e));
                }
            };
            Thread thread = new Thread(ts) { Priority = ThreadPriority.AboveNormal };
            thread.Start();
        }

        /// <summary>
        /// Completed carries filename on success, and filename with the exception on failure.
        /// </summary>
        public void DoBackgroundOpenProjectAddToSystemTemplates(string filename)
        {
            // For each site in the project database at filename, a copy without output is fully
            // loaded, serialized with DataContractSerializer into memory and handed to the
            // template store on the UI thread.
            ThreadStart ts = delegate
            {
                OnOperationStarted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.OpenAddToSystemTemplates, filename, null));

                try
                {
                // The database object is disposed after the last site is processed and before
                // Completed is raised.
                using (var projDB = new SIProjectDB(new SqlCeConnection(string.Format("Data Source={0}", filename))))
                {
                    foreach (var site in projDB.CurrentProject.Sites)
                    {
                        using (MemoryStream ms = new MemoryStream())
                        {
                            var siteNoOutput = site.CloneAndRemoveOutput();

                            var seria = new System.Runtime.Serialization.DataContractSerializer(typeof (Site));
                            siteNoOutput.LoadAll();
                            
                            seria.WriteObject(ms, siteNoOutput);
                            // WriteObject leaves the position at the end, so rewinding lets the
                            // template store read the serialized site from its start.
                            ms.Position = 0;

                            // Maps the intersection type to a template category: signalised gives
                            // 0, both roundabout types 1, give-way, stop and priority-controlled
                            // 2, signalised freeway 4, pedestrian 5, and any other value keeps the
                            // initial 0. For example, a RoundaboutMetering site gets 1.
                            var templatetype = 0;
                            enumSIIntersectionTypes type = (enumSIIntersectionTypes) siteNoOutput.Sitetype;
                            switch (type)
                            {
                                case enumSIIntersectionTypes.SignalisedIntersection:
                                    templatetype = 0;
                                    break;
                                case enumSIIntersectionTypes.RoundaboutSignalised:
                                case enumSIIntersectionTypes.RoundaboutMetering:
                                    templatetype = 1;
                                    break;
                                case enumSIIntersectionTypes.GiveWay:
                                case enumSIIntersectionTypes.Stop:
                                case enumSIIntersectionTypes.PriorityControlled:
                                    templatetype = 2;
                                    break;
                                case enumSIIntersectionTypes.SignalisedFreeway:
                                    templatetype = 4;
                                    break;
                                case enumSIIntersectionTypes.Pedestrian:
                                    templatetype = 5;
                                    break;
                            }

                            // Invoke blocks until AddUserTemplate returns, so the memory stream is
                            // still open while it is read; the using block disposes it only
                            // afterwards.
                            System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                            {
                                SIResourceManager.AddUserTemplate(siteNoOutput.Name, siteNoOutput.Description, templatetype, siteNoOutput.Modelsignature, false, ms);
                            }));
                        }
                    }
                }

                OnOperationCompleted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.OpenAddToSystemTemplates, filename, null));
                }
                catch (Exception e)
                {
                    OnOperationCompleted(new BackgroundProjectFileOperationEventArgs(enumSIBackgroundProjectFileOperations.OpenAddToSystemTemplates, filename, e));
                }
            };
            Thread thread = new Thread(ts) { Priority = ThreadPriority.AboveNormal };
            thread.Start();
        }

        /// <summary>
        /// Marshals only when a handler is attached; because Invoke waits for the handlers, the
        /// worker starts its file work only after they return.
        /// </summary>
        protected virtual void OnOperationStarted(BackgroundProjectFileOperationEventArgs e)
        {
            if (OperationStarted != null)
            {
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
                {
                    OperationStarted(this, e);
                }));
            }
        }

        /// <summary>
        /// Sends the result to the UI thread and holds the worker until the handlers finish.
        /// </summary>
        protected virtual void OnOperationCompleted(BackgroundProjectFileOperationEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(() =>
            {
                OperationCompleted(this, e);
            }));
        }

        /// <summary>
        /// Signature shared by both notification fields; sender is the engine.
        /// </summary>
        public delegate void ProjectFileOperationHandler(object sender, BackgroundProjectFileOperationEventArgs e);
    }

}

/*
 * Imports a batch of DAT files into a project database on a separate thread, and reports progress,
 * errors for each file, and completion through events raised on the WPF application dispatcher.
 * ImportDATFiles starts a thread that runs DoConversion, which goes through the file array in
 * order. For each file it raises progress, builds a Site with ImportDAT, then runs the insert and
 * SubmitChanges on the UI thread. If one file throws, the error event is raised, an error count
 * goes up, and the loop moves on. After the loop the completion event carries that count.
 */
namespace AlroVex.SI.Import.DAT
{
    #region Namespaces

    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Threading;
    using AlroVex.SI.Data;
    
    #endregion

    #region Progress Event Handler Class

    /// <summary>
    /// Progress data for one file, sent before that file is parsed.
    /// </summary>
    public class DATImportingEngineProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Percentage of files finished before the current one; with four files, the second file
        /// reports 25, and the last file reports 75.
        /// </summary>
        public double progressPercent;
        public int numCurrentSite;
        public int numTotalSites;
        public string nameCurrentSite;

        public DATImportingEngineProgressEventArgs(double progressPercent, int numCurrentSite, int numTotalSites, string nameCurrentSite)
        {
            this.progressPercent = progressPercent;
            this.numCurrentSite = numCurrentSite;
            this.numTotalSites = numTotalSites;
            this.nameCurrentSite = nameCurrentSite;
        }
    }

    #endregion
    #region Async Event Delcarations

    public class DATImportinEngineCompleteEventArgs : EventArgs
    {
        /// <summary>
        /// Number of files whose import threw an exception.
        /// </summary>
        public int numErrors;

        public DATImportinEngineCompleteEventArgs(int numErrors)
        {
            this.numErrors = numErrors;
        }
    }

    public class DATImportingEngine
    {
        #region Event handlers
        public delegate void DATImportinEngineCompleteEventHandler(object sender, DATImportinEngineCompleteEventArgs e);
        /// <summary>
        /// Backing delegate read by OnDATImportComplete; the public DATImportComplete accessors
        /// combine handlers into it and remove them from it.
        /// </summary>
        private event DATImportinEngineCompleteEventHandler DATImportinEngineCompleteEvent;
        public event DATImportinEngineCompleteEventHandler DATImportComplete
        {
            add
            {
                DATImportinEngineCompleteEvent = (DATImportinEngineCompleteEventHandler)System.Delegate.Combine(DATImportinEngineCompleteEvent, value);
            }

            remove
            {
                DATImportinEngineCompleteEvent = (DATImportinEngineCompleteEventHandler)System.Delegate.Remove(DATImportinEngineCompleteEvent, value);
            }
        }

        private event AsyncCompletedEventHandler DATImportinEngineErrorEvent;
        public event AsyncCompletedEventHandler DATImportError
        {
            add
            {
                DATImportinEngineErrorEvent = (AsyncCompletedEventHandler)Delegate.Combine(DATImportinEngineErrorEvent, value);
            }

            remove
            {
                DATImportinEngineErrorEvent = (AsyncCompletedEventHandler)Delegate.Remove(DATImportinEngineErrorEvent, value);
            }
        }

        public delegate void DATImportingEngineProgressEventHandler(object sender, DATImportingEngineProgressEventArgs e);
        private event DATImportingEngineProgressEventHandler DATImportingEngineProgressEvent;

        public event DATImportingEngineProgressEventHandler DATImportingEngineProgress
        {
            add
            {
                DATImportingEngineProgressEvent = (DATImportingEngineProgressEventHandler)Delegate.Combine(DATImportingEngineProgressEvent, value);
            }

            remove
            {
                DATImportingEngineProgressEvent = (DATImportingEngineProgressEventHandler)Delegate.Remove(DATImportingEngineProgressEvent, value);
            }
        }
        #endregion
        /// <summary>
        /// Returns at once, and results arrive only through the three events. Those events go
        /// through Application.Current, so a WPF application must be running.
        /// </summary>
        public void ImportDATFiles(SIProjectDB context, string[] datfiles)
        {
            try
            {
                // A new Thread is a foreground thread by default, so the process stays alive until
                // every file has been tried.
                new Thread(() => DoConversion(context, datfiles)) { Priority = ThreadPriority.AboveNormal }.Start();
            }
            catch (Exception) { }
        }

        private void DoConversion(SIProjectDB context, string[] datfiles)
        {
            int progress = 0;   
            int errors = 0;

            foreach (string datfile in datfiles)
            {
                try
                {
                    // The percentage uses the count before it is incremented, while ++progress
                    // makes numCurrentSite start at 1. For file 1 of 4 this sends 0 percent and
                    // site number 1.
                    OnDATImportProgress(new DATImportingEngineProgressEventArgs(((double)progress / datfiles.Count()) * 100,
                        ++progress, datfiles.Count(), System.IO.Path.GetFileName(datfile)));

                    // Parsing runs on the worker thread so the UI stays responsive.
                    Site site = ImportDAT.ImportSiteFromDAT(datfile);

                    // Cannot access DataContext from this thread, so insert back onto main UI thread

                    Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.Normal, (Action)(() =>
                    {
                        context.CurrentProject.AddExternalSite(site);
                        context.SubmitChanges();
                    }));
                }
                catch (Exception exception)
                {
                    // Reported as not cancelled and with no user state; the loop then goes on to
                    // the next file.
                    OnDATImportError(new AsyncCompletedEventArgs(exception, false, null));
                    errors++;
                }
            }

            // Raised even when every file failed; with an empty array it is raised at once with
            // zero errors.
            OnDATImportComplete(new DATImportinEngineCompleteEventArgs(errors));
        }

        protected virtual void OnDATImportError(AsyncCompletedEventArgs e)    
        {
            // Skips the dispatcher call when no handler is attached.
            if (DATImportinEngineErrorEvent != null)
            {
                // Invoke is synchronous, so the worker waits here until the UI handlers return.
                Application.Current.Dispatcher.Invoke(
                   DispatcherPriority.Normal, (Action)(() => DATImportinEngineErrorEvent(this, e)));
            }
        }

        protected virtual void OnDATImportProgress(DATImportingEngineProgressEventArgs e)
        {
            if (DATImportingEngineProgressEvent != null)
            {
                Application.Current.Dispatcher.Invoke(
                   DispatcherPriority.Normal, (Action)(() => DATImportingEngineProgressEvent(this, e)));
            }
        }

        protected virtual void OnDATImportComplete(DATImportinEngineCompleteEventArgs e)
        {
            if (DATImportinEngineCompleteEvent != null)
            {
                Application.Current.Dispatcher.Invoke(
                    DispatcherPriority.Normal, (Action)(() => DATImportinEngineCompleteEvent(this, e)));
            }
        }
    }
    #endregion
}

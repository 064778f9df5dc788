using System;
using System.Linq;
using AlroVex.SI.Data;
using SIDRUN = AlroVex.SI.Data.SIDRUN;
using AlroVex.SI.Resources;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using System.Data.Linq;
using System.Threading;

namespace AlroVex.SI.UI.Classes
{
    /// <summary>
    /// Runs site or project processing on a worker thread and raises every event on the UI
    /// dispatcher. The error and warning counters are shared by the running job, so only one job
    /// should run at a time.
    /// </summary>
    public class ProcessingEngine
    {
        /// <summary>
        /// Event raised when a processing operation has started.
        /// </summary>
        public event ProgressChangedEventHandler ProcessingEngineStarted;
        public delegate void ProcessingCompleteEventHandler(object sender, ProcessingEngineCompleteEventArgs e);
        /// <summary>
        /// Event raised when a processing operation is complete
        /// </summary>
        public event ProcessingCompleteEventHandler ProcessingEngineComplete;
        /// <summary>
        /// Event raised when processing of a site generated a warning
        /// </summary>
        public event AsyncCompletedEventHandler SIDRUNSiteProcessingWarning;
        /// <summary>
        /// Event raised when after completion of processing of a site
        /// </summary>
        public event AsyncCompletedEventHandler SIDRUNSiteProcessingComplete;
        public delegate void ProcessingProgressEventHandler(object sender, ProcessingEngineProgressEventArgs e);
        /// <summary>
        /// Event raised as each site in a project is processed.
        /// </summary>
        public event ProcessingProgressEventHandler ProcessingEngineProgress;

        /// <summary>
        /// Reset at the start of each ProcessSite or ProcessProject call and reported in
        /// ProcessingEngineComplete.
        /// </summary>
        private int _numErrors = 0;
        private int _numWarnings = 0;

        /// <summary>
        /// Generate output for a single Site
        /// </summary>
        /// <param name="context">SIProjectDB context to operate on</param>
        /// <param name="site">Site for which to generate output</param>
        public void ProcessSite(SIProjectDB context, Site site)
        {
            // The counters are cleared before the null check, so a call with null arguments still
            // resets them but raises no events.
            _numErrors = 0;
            _numWarnings = 0;

            // Validate input parameters
            if (context == null || site == null) return;

            // Perform the processing on a separate thread
            ThreadStart siteProcessingThread = delegate()
            {
                // Any exception from deleting output or from processing is reported as a site
                // completion carrying that error. It is not counted in _numErrors.
                try
                {
                    OnProcessingStarted(new ProgressChangedEventArgs(0, site));

                    // Delete existing outputsets
                    context.Outputsets.DeleteAllOnSubmit(site.Outputsets);
                    // Old outputsets are deleted and submitted before processing starts, so the
                    // site holds no stale output while new results are written.
                    context.SubmitChanges();

                    // A single site is reported as position 1 of 1.
                    OnProcessingProgress(new ProcessingEngineProgressEventArgs(0, 1, 1, site.Name));

                    // Register for completion event
                    site.SIDRUNWarning += new AsyncCompletedEventHandler(site_ProcessingWarning);
                    // The handlers are attached for this run only and detached in finally. This
                    // keeps repeated runs from stacking handlers on the same site.
                    site.SIDRUNSiteProcessingComplete += new AsyncCompletedEventHandler(site_ProcessingComplete_ProcessSite);

                    // Generate output for the site
                    site.Process();

                }
                catch (Exception e)
                {
                    OnSIDRUNSiteProcessingComplete(new AsyncCompletedEventArgs(e, false, null));
                }
                finally
                {
                    // Removing a new delegate instance works because delegates for the same method
                    // on the same target compare equal.
                    site.SIDRUNWarning -= new AsyncCompletedEventHandler(site_ProcessingWarning);
                    site.SIDRUNSiteProcessingComplete -= new AsyncCompletedEventHandler(site_ProcessingComplete_ProcessSite);

                    // Need to invoke this in the context of the object that owns it
                    // Otherwise when parameter is changed an 'InvalidOperationException is unhandled'
                    // will be thrown - 'ChangeConflictException - Row not found or changed'
                    // This type of error will also be thrown if changes are done to a wrong CONTEXT in this place.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                    {
                        // The final submit runs on the UI thread. NofityChangesSubmitted comes
                        // after the submit so listeners see the saved state.
                        context.SubmitChanges();
                        context.IsModified = true;
                        site.NofityChangesSubmitted();
                    }));
                    // Raised after the submit, so completion listeners see the counts from the
                    // finished run.
                    OnProcessingComplete(new ProcessingEngineCompleteEventArgs(_numWarnings, _numErrors));
                }
            };

            // Start thread and set its priority
            var t = new Thread(siteProcessingThread) { Priority = ThreadPriority.Highest };
            // Returns at once. Callers learn the outcome only through the events.
            t.Start();
        }


        /// <summary>
        /// Event handler to check for successful calculation processing completion
        /// </summary>
        /// <remarks>
        /// If successful, the completion event will want to process the output for the relevant site
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void site_ProcessingComplete_ProcessSite(object sender, AsyncCompletedEventArgs e)
        {
            // Check for SIDRUN completion error
            if (e.Error is SIDRUN.ESIDRUNProcessingCompletion)
            {
                // Count completion errors
                if ((e.Error as SIDRUN.ESIDRUNProcessingCompletion).CompletionClass
                    == enumSIResourcesSIDRUNCompletionClass.Error)
                    _numErrors++;
            }

            // Forwarded for every completion, successful or not. Only completions of class Error
            // increase the count.
            OnSIDRUNSiteProcessingComplete(e);
        }

        /// <summary>
        /// Event handler fires on SIDRUN completion warning
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void site_ProcessingWarning(object sender, AsyncCompletedEventArgs e)
        {
            // Runs on the processing thread. The event itself is marshalled to the UI thread.
            _numWarnings++;
            OnProcessingWarning(e);
        }

        /// <summary>
        /// Generate output for an entire Project
        /// </summary>
        /// <param name="context">SIProjectDB context to operate on</param>
        /// <param name="project">Project for which to generate output</param>
        public void ProcessProject(SIProjectDB context, Project project)
        {
            // Same reset rule as ProcessSite. One total is kept across all sites of the project.
            _numErrors = 0;
            _numWarnings = 0;

            // Validate input parameters
            if (context == null || project == null) return;
            // Perform the processing on a separate thread
            ThreadStart projectProcessingThread = delegate()
            {
                try
                {
                    // A failure in one site is caught inside the loop, so the remaining sites
                    // still get processed.
                    foreach (Site site in project.SortedSites)
                    {
                        try
                        {
                            OnProcessingStarted(new ProgressChangedEventArgs(0, site));

                            // Delete existing outputsets
                            context.Outputsets.DeleteAllOnSubmit(site.Outputsets);
                            context.SubmitChanges();

                            // Position is the site's 1-based project position. For example,
                            // Projectposition 2 in a 5-site project is reported as 3 of 5.
                            OnProcessingProgress(new ProcessingEngineProgressEventArgs(0, site.Projectposition + 1
                                , project.Sites.Count(), site.Name));

                            // Register for completion event
                            site.SIDRUNWarning += new AsyncCompletedEventHandler(site_ProcessingWarning);
                            // Attached and detached per site, so each site's events are counted
                            // exactly once.
                            site.SIDRUNSiteProcessingComplete += new AsyncCompletedEventHandler(site_ProcessingComplete_ProcessSite);

                            // Generate output for the site
                            site.Process();
                        }
                        catch (Exception e)
                        {
                            OnSIDRUNSiteProcessingComplete(new AsyncCompletedEventArgs(e, false, null));
                        }
                        finally
                        {
                            site.SIDRUNWarning -= new AsyncCompletedEventHandler(site_ProcessingWarning);
                            site.SIDRUNSiteProcessingComplete -= new AsyncCompletedEventHandler(site_ProcessingComplete_ProcessSite);
                        }
                    }
                }
                finally
                {
                    // In the project path, completion is raised before the final submit, unlike
                    // ProcessSite.
                    OnProcessingComplete(new ProcessingEngineCompleteEventArgs(_numWarnings, _numErrors));

                    // Need to invoke this in the context of the object that owns it
                    // Otherwise when parameter is changed an 'InvalidOperationException is unhandled'
                    // will be thrown - 'ChangeConflictException - Row not found or changed'
                    // This type of error will also be thrown if changes are done to a wrong CONTEXT in this place.
                    Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                    {
                        // Every site is notified after the single submit, including sites that
                        // failed.
                        context.SubmitChanges();
                        context.IsModified = true;
                        foreach (Site site in project.SortedSites)
                            site.NofityChangesSubmitted();
                    }));
                }
            };

            // Start thread and set its priority
            var t = new Thread(projectProcessingThread) { Priority = ThreadPriority.Highest };
            t.Start();
        }

        /// <summary>
        /// Invoke blocks the worker until the UI handler returns, which keeps event order and
        /// shared data consistent.
        /// </summary>
        protected virtual void OnProcessingStarted(ProgressChangedEventArgs e)
        {
            if (ProcessingEngineStarted != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    ProcessingEngineStarted(this, e);
                }));
        }

        protected virtual void OnProcessingComplete(ProcessingEngineCompleteEventArgs e)
        {
            if (ProcessingEngineComplete != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    ProcessingEngineComplete(this, e);
                }));
        }

        protected virtual void OnProcessingWarning(AsyncCompletedEventArgs e)
        {
            if (SIDRUNSiteProcessingWarning != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    SIDRUNSiteProcessingWarning(this, e);
                }));
        }

        protected virtual void OnSIDRUNSiteProcessingComplete(AsyncCompletedEventArgs e)
        {
            if (SIDRUNSiteProcessingComplete != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    SIDRUNSiteProcessingComplete(this, e);
                }));
        }

        protected virtual void OnProcessingProgress(ProcessingEngineProgressEventArgs e)
        {
            if (ProcessingEngineProgress != null)
                Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() =>
                {
                    ProcessingEngineProgress(this, e);
                }));
        }
    }
}

/*
 * Binds a dialog to the project database context of its MainWindow owner and turns binding edits
 * into a dirty flag that decides whether accept and reject touch the database. Each activation
 * copies the owner's ProjectContext into the ProjectContext property, and each SourceUpdated event
 * sets DialogEdited. Accepting submits the tracked changes and clears the flag, while rejecting
 * reloads or reverses them. Both throw unless ProjectContext has been set, either by activation
 * under a MainWindow or through the setter.
 */
using AlroVex.SI.Data;
using System;
using System.Data.Linq;
using System.Windows;
using System.Windows.Controls;

namespace AlroVex.SI.UI.Controls
{
    public abstract class MasterSIProjectDBBasedDialog : MasterDialog
    {
        public static readonly DependencyProperty ProjectContextProperty =
            DependencyProperty.Register("ProjectContext", typeof(SIProjectDB), typeof(MasterSIProjectDBBasedDialog),
            new UIPropertyMetadata(null, new PropertyChangedCallback(ProjectContextPropertyChanged)));

        private static void ProjectContextPropertyChanged(DependencyObject obj,
                DependencyPropertyChangedEventArgs args)
        {
            (obj as MasterSIProjectDBBasedDialog).ProjectContextPropertyChanged(args);
        }

        public MasterSIProjectDBBasedDialog()
        {
            // SourceUpdated is raised only for bindings that set NotifyOnSourceUpdated, so only
            // those bindings mark the dialog edited.
            SourceUpdated += MasterSIProjectDBBasedDialog_SourceUpdated;
        }
   
        private void MasterSIProjectDBBasedDialog_SourceUpdated(object sender, 
                        System.Windows.Data.DataTransferEventArgs e)
        {
            if (!DialogEdited)
            {
                SetValue(MasterDialog.DialogEditedProperty, true);
            }
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            // Activation happens each time the window gets focus, so the context is re-read from
            // the owner every time; an owner that is missing or not a MainWindow throws.
            if (Owner != null && Owner is UI.Windows.MainWindow)
            {
                SetValue(MasterSIProjectDBBasedDialog.ProjectContextProperty, 
                        (Owner as UI.Windows.MainWindow).ProjectContext);
            }
            else
            {
                throw new InvalidOperationException();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        public SIProjectDB ProjectContext
        {
            get { return (SIProjectDB)GetValue(ProjectContextProperty); }
            set { SetValue(MasterSIProjectDBBasedDialog.ProjectContextProperty, value); }
        }

        protected override void DoAcceptChanges()
        {
            if (ProjectContext == null)
            {
                throw new InvalidOperationException();
            }
            if (DialogEdited)
            {
                try
                {
                    ProjectContext.GetChangeSet();                    
                    // ContinueOnConflict tries every pending change and then throws
                    // ChangeConflictException if any conflicted; that exception is caught below,
                    // so IsModified and DialogEdited are left as they were in that case.
                    ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);
                    // IsModified marks the project as changed once the edits are submitted, and
                    // clearing DialogEdited makes a later accept or reject do nothing until a new
                    // edit arrives.
                    ProjectContext.IsModified = true;

                    SetValue(MasterDialog.DialogEditedProperty, false);
                }
                catch (ChangeConflictException)
                {
                }
            }
        }

        /// <summary>
        /// Undoes edits: updated entities are reloaded from the database, pending inserts dropped and
        /// pending deletes taken back before the submit.
        /// </summary>
        protected override void DoRejectChanges()
        {
            if (ProjectContext == null)
            {
                throw new InvalidOperationException();
            }
            if (DialogEdited)
            {
                try
                {
                    ChangeSet changes = ProjectContext.GetChangeSet();
                    foreach (object l in changes.Updates)
                    {
                        // OverwriteCurrentValues copies the database values over the entity's
                        // in-memory ones, undoing the dialog's edits to existing rows.
                        ProjectContext.Refresh(RefreshMode.OverwriteCurrentValues, l);
                    }
                    // Pending inserts are dropped and pending deletes are taken back, so the
                    // submit below does not send them to the database.
                    foreach (object l in changes.Inserts)
                    {
                        ProjectContext.GetTable(l.GetType()).DeleteOnSubmit(l);
                    }
                    foreach (object l in changes.Deletes)
                    {
                        ProjectContext.GetTable(l.GetType()).InsertOnSubmit(l);
                    }
                    ProjectContext.SubmitChanges(ConflictMode.ContinueOnConflict);
                }
                catch (ChangeConflictException)
                {
                }
            }
        }

        protected virtual void ProjectContextPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }
    }
}

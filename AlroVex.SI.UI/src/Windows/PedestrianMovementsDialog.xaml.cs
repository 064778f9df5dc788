/*
 * Takes a serialized snapshot of a site's pedestrian movements whenever the dialog's Site changes
 * and restores it if the dialog's changes are rejected. SitePropertyChanged loads every movement
 * and writes the list into an in-memory stream. DoRejectChanges reads that stream back only when
 * DialogEdited is set. The three bulk buttons flip Exists flags and set DialogEdited, which is
 * what makes a later rejection restore the snapshot. F2 and Shift+F2 move the movement selector,
 * but only when no input error is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Interaction logic for PedestrianMovementsDialog.xaml: a page with data
    /// entry controls to specify the properties of each pedestrian movement,
    /// and buttons to include or exclude pedestrian movements at a site.
    /// </summary>
    public partial class PedestrianMovementsDialog : MasterSiteBasedDialog
    {
        /// <summary>
        /// Holds the snapshot written by SitePropertyChanged and read by DoRejectChanges, so it
        /// must be written before any rejection can restore it.
        /// </summary>
        MemoryStream _memstreamOriginalPedMov = new MemoryStream();
        
        public PedestrianMovementsDialog()
        {
            InitializeComponent();
        }

        #region Dependency properties and actions triggered by changes

        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);
            var serializer = new DataContractSerializer(typeof(List<Movement_ped>));

            // Ensure all pedestrian movements are loaded into memory so that
            // changes can be easily cancelled
            Site.Movement_peds.LoadAll();

            // A written stream sits at its end, so writing again would append a second list.
            // Reading from position 0 would then return the old site's list, so a fresh stream is
            // used instead.
            if(_memstreamOriginalPedMov.Position > 0)
            {
                _memstreamOriginalPedMov = new MemoryStream();
            }

            // LoadAll above means this list holds every movement, not just those already fetched.
            serializer.WriteObject(_memstreamOriginalPedMov, Site.Movement_peds.ToList());
        }
        #endregion

        #region Methods called when data are committed or cancelled

        protected override void DoRejectChanges()
        {
            base.DoRejectChanges();

            // Restoring needs the context to submit both the clear and the re-add.
            if(ProjectContext == null)
            {
                throw new InvalidOperationException();
            }

            if(DialogEdited)
            {
                // The cleared collection is committed before the snapshot copies are added and
                // committed in a second submit.
                Site.Movement_peds.Clear();
                ProjectContext.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);

                var serializer = new DataContractSerializer(typeof(List<Movement_ped>));
                // Writing left the position at the end, so it is rewound before deserializing.
                _memstreamOriginalPedMov.Position = 0;
                var obj = (List<Movement_ped>)serializer.ReadObject(_memstreamOriginalPedMov);
                Site.Movement_peds.AddRange(obj);
                ProjectContext.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                // Geometry is invalidated because the restored movements can differ from those
                // just shown.
                Site.InvalidateSiteGeometry();
            }
        }

        protected override bool DoValidateChanges()
        {
            return !HasInputError(this);
        }
        #endregion

        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F2 moves to the next movement and plain F2 to the previous one; Shift is
            // tested first because plain F2 would otherwise match both cases.
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                if (HasInputError(this)) 
                {
                    return;
                }

                 selectorped.MoveToNext();
            }
            else if (e.Key == Key.F2)
            {
                if (HasInputError(this)) return;
                selectorped.MoveToPrevious();
            }
        }

        /// <summary>
        /// Excludes all pedestrian movements from a site's pedestrian movements
        /// collection.
        /// </summary>
        private void buttonRemoveAllPed_Click(object sender, RoutedEventArgs e)
        {
            foreach (Movement_ped ped in Site.SortedMovement_peds.Where(m => m.Exists))
            {
                if (ped.Exists)
                {
                    ped.Exists = false;
                }
            }

            // Setting DialogEdited is what makes DoRejectChanges restore the snapshot.
            if(DialogEdited == false)
            {
                SetValue(DialogEditedProperty, true);
            }
        }

        /// <summary>
        /// Turns on every pedestrian movement at the site (those that don't
        /// exist).
        /// </summary>
        private void buttonAllStagedCross_Click(object sender, RoutedEventArgs e)
        {
            foreach (Movement_ped ped in Site.SortedMovement_peds)
            {
                if (ped.Exists == false)
                {
                    ped.Exists = true;
                }
            }

            if (DialogEdited == false)
            {
                SetValue(DialogEditedProperty, true);
            }
        }

        /// <summary>
        /// Excludes all pedestrian movements that are Stage 1 movements, and
        /// includes all Stage 0 pedestrian movements.
        /// </summary>
        private void buttonAllFullCross_Click(object sender, RoutedEventArgs e)
        {
            // For example, an existing Stage 1 movement is turned off and a missing Stage 0
            // movement is turned on, while movements of other stages keep their state.
            foreach (Movement_ped ped in Site.SortedMovement_peds)
            {
                if (ped.Exists && ped.Stage == 1)
                {
                    ped.Exists = false;
                }

                if (ped.Exists == false && ped.Stage == 0)
                {
                    ped.Exists = true;
                }
            }

            if (DialogEdited == false)
            {
                SetValue(DialogEditedProperty, true);
            }
        }       
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Input;

using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    public partial class FreewayDialog : MasterSiteBasedDialog
    {
        /// <summary>
        /// Memory to save copy of freeway lanes for deferred update on the Freeway dialog;
        /// This is done to support Reject Change operation on the dialog.
        /// </summary>
        private MemoryStream _memstreamOriginalFreewayLanes = new MemoryStream();

        /// <summary>
        /// Freeway dialog constructor
        /// </summary>
        public FreewayDialog()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any add or delete of lanes sets DialogEdited, which DoRejectChanges checks before it
        /// restores the saved lanes.
        /// </summary>
        private void FreewayLaneSelector_SelectableItemsAddDelete(object sender, RoutedEventArgs e)
        {
            //Mark the dialog as edited so that a newly added list of freeway lanes (e.g. 4 lanes)
            //is not later reset to the default one (2 lanes).
            if (!this.DialogEdited) { this.SetValue(MasterDialog.DialogEditedProperty, true); }
        }

        /// <summary>
        /// Shift+F2 moves to the next lane and plain F2 to the previous one; nothing moves while
        /// any input has an error.
        /// </summary>
        private void dialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.Modifiers == ModifierKeys.Shift && e.Key == Key.F2)
            {
                if (HasInputError(this))
                {
                    return;
                }

                this.selectorFreeway.MoveToNext();
            }
            else
            {
                if (e.Key == Key.F2)
                {
                    if (HasInputError(this))
                    {
                        return;
                    }

                    this.selectorFreeway.MoveToPrevious();
                }
            }
        }

        #region MIMEVIA DIALOG

        /// <summary>
        /// Site binding change
        /// </summary>
        protected override void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.SitePropertyChanged(args);

            // 1. Get original value for Lane Design dialog for deferred update during edit operation

            DataContractSerializer serializer = new DataContractSerializer(typeof(List<Freewaylane>));

            // All lanes are loaded before the snapshot so the serialized list is complete, not
            // just the entries fetched so far.
            Site.Freeway.Freewaylanes.LoadAll();

            // A stream already written for an earlier site is replaced, so the snapshot holds only
            // the current site's lanes and reads back from the start.
            if (this._memstreamOriginalFreewayLanes.Position > 0)
            {
                this._memstreamOriginalFreewayLanes = new MemoryStream();
            }

            serializer.WriteObject(this._memstreamOriginalFreewayLanes, Site.Freeway.Freewaylanes.ToList());
        }

        /// <summary>
        /// Validate all changes are incorporated into the project in cache<br/>
        /// - still NOT updated onto the database, which requires user confirmation of complete changes.
        /// </summary>
        /// <remarks>Reports any validation errors.</remarks>
        protected override bool DoValidateChanges()
        {
            if (HasInputError(this))
            {
                return false;
            }

            try
            {
                Freeway freeway = this.Site.Freeway;

                int myOrigin = freeway.Orientation;
                // The paired direction is four steps away: for example, 1 pairs with 5 and 6 pairs
                // with 2.
                int otherFreewayOrigin = (myOrigin >= 4) ? freeway.Orientation - 4 : freeway.Orientation + 4;

                // Only one branch runs, so when both lane counts are zero just the up-lane
                // movements are switched off.
                if (freeway.NumUpLanes == 0)
                {
                    foreach (Movement_vehicle_od i in freeway.Site.Movement_vehicle_ods.Where(i => i.Origin == myOrigin && i.LocalDestination == 4))
                    {
                        i.Exists = false; //disable exists flag
                    }
                }
                else if (freeway.NumDownLanes == 0)
                {
                    foreach (Movement_vehicle_od i in freeway.Site.Movement_vehicle_ods.Where(i => i.Origin == otherFreewayOrigin && i.LocalDestination == 4))
                    {
                        i.Exists = false; //disable exists flag
                    }
                }
                else // else both lanes, then
                {
                    // With lanes in both directions, the movements from both origins to local
                    // destination 4 are switched back on.
                    foreach (Movement_vehicle_od i in freeway.Site.Movement_vehicle_ods.Where(i => i.LocalDestination == 4 && ((i.Origin == myOrigin) || (i.Origin == otherFreewayOrigin))))
                    {
                        i.Exists = true; //enable exists flag, only one will be triggered when changing Num Down Lanes or Num Up Lanes
                    }
                }
            }
            catch { }

            // Returns true even when the flag updates throw, because the empty catch swallows any
            // failure.
            return true;
        }

        /// <summary>
        /// Implement deferred value update to undo changes when changes rejected.
        /// </summary>
        protected override void DoRejectChanges()
        {
            // Restoring the lanes needs a context to submit through.
            if (this.ProjectContext == null)
            {
                throw new InvalidOperationException();
            }

            // 1. Reset original value for Lane Design dialog for deferred update when these are undone with Reject Changes
            if (base.DialogEdited)
            {
                // The current lanes are cleared and submitted first, so the restored copies do not
                // sit beside the edited rows.
                this.Site.Freeway.Freewaylanes.Clear();
                base.ProjectContext.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
                
                DataContractSerializer serializer = new DataContractSerializer(typeof(List<Freewaylane>));

                // The snapshot is rewound because the serializer left the position at the end of
                // the written data.
                this._memstreamOriginalFreewayLanes.Position = 0;
                List<Freewaylane> restoreFreewayLanes = (List<Freewaylane>)serializer.ReadObject(this._memstreamOriginalFreewayLanes);
                // Successively re-add each item in List 'restoreFreewayLanes' to the column SQL database
                this.Site.Freeway.Freewaylanes.AddRange(restoreFreewayLanes);
                // One exhausted, submit all these changes to the database, to allow for near-simultaneouse data
                base.ProjectContext.SubmitChanges(System.Data.Linq.ConflictMode.ContinueOnConflict);
            }
        }
        #endregion
    }
}

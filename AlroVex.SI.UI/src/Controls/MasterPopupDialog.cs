using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Windows;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Sub-dialog opened from a site dialog (the phasing and timing dialog). It submits nothing of
    /// its own: its edits stay pending on the owner's project context, and it marks the owner
    /// edited so that the owner's accept or reject decides them. Cancel puts the owner's entities
    /// back as they were when the popup opened.
    /// </summary>
    public class MasterPopupDialog : MasterDialog
    {
        /// <summary>
        /// The column values, as the popup opened, of the entities already edited in the owner.
        /// </summary>
        private readonly Dictionary<object, object[]> _editedAtOpen = new Dictionary<object, object[]>();

        public MasterPopupDialog()
        {
            SourceUpdated += MasterPopupDialog_SourceUpdated;
        }

        private void MasterPopupDialog_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            if (!DialogEdited)
            {
                SetValue(DialogEditedProperty, true);
            }
        }

        protected override void DoAcceptChanges()
        {
            MarkOwnerEdited();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (OwnerContext != null)
            {
                foreach (object entity in OwnerContext.GetChangeSet().Updates)
                {
                    _editedAtOpen[entity] = ColumnValues(entity);
                }
            }
        }

        /// <summary>
        /// An entity edited only here gets back its values as loaded, through its properties so
        /// that the owner shows them.
        /// </summary>
        protected override void DoRejectChanges()
        {
            if (OwnerContext != null)
            {
                foreach (object entity in OwnerContext.GetChangeSet().Updates)
                {
                    object[] values;
                    if (!_editedAtOpen.TryGetValue(entity, out values))
                    {
                        values = ColumnValues(OwnerContext.GetTable(entity.GetType()).GetOriginalEntityState(entity));
                    }
                    object target = entity;
                    MetaDataMember[] columns = Columns(entity);
                    for (int i = 0; i < columns.Length; i++)
                    {
                        columns[i].MemberAccessor.SetBoxedValue(ref target, values[i]);
                    }
                }
            }
            MarkOwnerEdited();
        }

        private SIProjectDB OwnerContext
        {
            get { return Owner is MasterSIProjectDBBasedDialog ? (Owner as MasterSIProjectDBBasedDialog).ProjectContext : null; }
        }

        private MetaDataMember[] Columns(object entity)
        {
            return OwnerContext.Mapping.GetMetaType(entity.GetType()).PersistentDataMembers.Where(i => !i.IsAssociation).ToArray();
        }

        private object[] ColumnValues(object entity)
        {
            return Columns(entity).Select(i => i.MemberAccessor.GetBoxedValue(entity)).ToArray();
        }

        private void MarkOwnerEdited()
        {
            if (DialogEdited && Owner is MasterDialog)
            {
                Owner.SetValue(DialogEditedProperty, true);
            }
        }
    }
}

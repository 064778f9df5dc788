/*
 * Popup dialog base that adds a Sequence dependency property and declares OK, Cancel and Close
 * buttons and a tab control as named template parts. A change to Sequence goes from the static
 * property callback to a virtual instance hook that is empty here, so a subclass reacts to a new
 * sequence by overriding that hook.
 */
namespace AlroVex.SI.UI.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using AlroVex.SI.Data;

    [TemplatePart(Name = "PART_ButtonOK", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ButtonCancel", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ButtonClose", Type = typeof(Button))]
    [TemplatePart(Name = "PART_Tabs", Type = typeof(TabControl))]
    public class MasterSequenceBasedDialog : MasterPopupDialog
    {
        public MasterSequenceBasedDialog()
        {
        }
        
        /// <summary>
        /// Defaults to null; every change, whether set directly or through a binding, calls the
        /// SequencePropertyChanged hook.
        /// </summary>
        public static readonly DependencyProperty SequenceProperty =
            DependencyProperty.Register("Sequence", typeof (Sequence), typeof (MasterSequenceBasedDialog),
                new UIPropertyMetadata(null, SequencePropertyChanged));

        //Dependency Property Changed
        private static void SequencePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MasterSequenceBasedDialog).SequencePropertyChanged(args);
        }

        #region Properties

        public Sequence Sequence
        {
            get { return (Sequence)GetValue(SequenceProperty); }
            set { SetValue(SequenceProperty, value); }
        }

        #endregion

        #region Protected methods
        
        protected virtual void SequencePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        /// <summary>
        /// Adds no behaviour of its own to the base dialog's accept step.
        /// </summary>
        protected override void DoAcceptChanges()
        {
            base.DoAcceptChanges();
        }

        #endregion
                            
    }
}

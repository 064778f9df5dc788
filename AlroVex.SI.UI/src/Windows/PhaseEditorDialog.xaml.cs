using System;
using System.Windows;
using System.Windows.Controls;
using AlroVex.SI.Data;
using AlroVex.SI.UI.Controls;

namespace AlroVex.SI.UI.Windows
{
    /// <summary>
    /// Represents a dialog to help the user edit phase timing data.
    /// </summary>
    public partial class PhaseEditorDialog: MasterPopupDialog
    {
        #region construction

        public PhaseEditorDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region dependency properties

        /// <summary>
        /// Identifies the <see cref="Phase"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty PhaseProperty =
            DependencyProperty.Register("Phase", // DO NOT CHANGE
                typeof(Phase),
                typeof(PhaseEditorDialog),
                new UIPropertyMetadata(null, PhasePropertyChanged));

        #endregion

        #region common properties

        /// <summary>
        /// Get/sets the selected <see cref="Phase"/> object.
        /// </summary>
        public Phase Phase // DO NOT CHANGE NAME
        {
            get { return (Phase)GetValue(PhaseProperty); }
            set { SetValue(PhaseProperty, value); }
        }

        #endregion
        
        #region private helpers

        /// <summary>
        /// Static callback required by the dependency property system. It forwards to the instance
        /// method so that subclasses can override the handling.
        /// </summary>
        private static void PhasePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as PhaseEditorDialog).PhasePropertyChanged(args);
        }

        /// <summary>
        /// Called when the <see cref="Phase"/> property has changed value.
        /// </summary>
        /// <param name="args">dependency property argument</param>
        protected virtual void PhasePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // The resource is a format string with two placeholders: the phase name and then its
            // sequence name, both upper-cased. If the resource is missing, string.Format receives
            // a null format. Phase and its Sequence must be non-null when this runs.
            selectorPhase.Title = string.Format(TryFindResource("dialogtextPhaseEditorPhaseSequenceNames") as string,
                Phase.Name.ToUpper(), Phase.Sequence.Name.ToUpper());

            // Forces a redraw so the new title shows at once.
            InvalidateVisual();
        }

        /// <summary>
        /// Checks for errors before OK is clicked.
        /// </summary>
        /// <returns></returns>
        protected override bool DoValidateChanges()
        {
            // The dialog counts as valid only when no child control reports an input error.
            return !HasInputError(this);
        }

        #endregion

        #region click event handlers

        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult. Any validation or commit of values happens in
            // the base class, not here.
            Close();
        }

        #endregion

        #region selector event handlers

        private void selectorPhase_SelectorItemClicked(object sender, RoutedEventArgs e)
        {
            // The flag is set only once. Later clicks leave it unchanged, so anything watching
            // this property sees at most one change.
            if (DialogEdited == false)
            {
                SetValue(DialogEditedProperty, true);
            }
        }

        #endregion
    }
}

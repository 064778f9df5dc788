/*
 * Gives dialogs a bindable Project dependency property and passes each change of it to an
 * overridable instance hook. It also supplies change rejection that does nothing and validation
 * that always passes. Subclasses react to a new project by overriding ProjectPropertyChanged. The
 * static callback registered in the metadata is what routes each change there.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;
using AlroVex.SI.Convert.SI3X;

namespace AlroVex.SI.UI.Controls
{
    public class MasterProjectBasedDialog : MasterSIProjectDBBasedDialog
    {

        #region "Base Dependency Property overrides"

        public static readonly DependencyProperty ProjectProperty =
           DependencyProperty.Register(
                "Project", typeof(Project), typeof(MasterProjectBasedDialog),
                new UIPropertyMetadata(null, new PropertyChangedCallback(ProjectPropertyChanged)));
        
        /// <summary>
        /// Static callback required by the property metadata; it casts the owner and calls the
        /// instance overload below.
        /// </summary>
        private static void ProjectPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MasterProjectBasedDialog).ProjectPropertyChanged(args);
        }

        public Project Project
        {
            get 
            {              
                return (Project)GetValue(ProjectProperty); 
            }
            set
            {
                SetValue(ProjectProperty, value);
            }
        }

        protected virtual void ProjectPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        protected override void DoRejectChanges()
        {
        }

        protected override Boolean DoValidateChanges()
        {
            return true;
        }

        #endregion "Base Dependency Property overrides"

    }
}

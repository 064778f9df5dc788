using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AlroVex.SI.Data;

namespace AlroVex.SI.UI.Controls
{
    /// <summary>
    /// Base of the input dialogs. Its template puts the content above OK, Cancel and Close
    /// buttons: Cancel rejects the changes, and any other way of closing validates them first and
    /// then accepts them, so a dialog that calls Close itself commits its edits.
    /// </summary>
    [TemplatePart(Name = "PART_ButtonOK", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ButtonCancel", Type = typeof(Button))]
    [TemplatePart(Name = "PART_ButtonClose", Type = typeof(Button))]
    public class MasterDialog : Window
    {
        public static readonly DependencyProperty DialogEditedProperty =
            DependencyProperty.Register("DialogEdited", typeof(bool), typeof(MasterDialog),
            new UIPropertyMetadata(false));

        public static readonly DependencyProperty SiteProperty =
            DependencyProperty.Register("Site", typeof(Site), typeof(MasterDialog),
            new UIPropertyMetadata(null, new PropertyChangedCallback(SitePropertyChanged)));

        public static readonly DependencyProperty DialogImageSourceProperty =
            DependencyProperty.Register("DialogImageSource", typeof(ImageSource), typeof(MasterDialog),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Set by Cancel just before the dialog closes, so closing rejects instead of accepting.
        /// </summary>
        private bool _rejecting;

        /// <summary>
        /// Set by a dialog whose changes make the site's output sets stale; MasterSiteBasedDialog
        /// then deletes them on accept.
        /// </summary>
        protected bool _delOutputRequired;

        static MasterDialog()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MasterDialog),
                new FrameworkPropertyMetadata(typeof(MasterDialog)));
        }

        private static void SitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MasterDialog).SitePropertyChanged(args);
        }

        public bool DialogEdited
        {
            get { return (bool)GetValue(DialogEditedProperty); }
        }

        public ImageSource DialogImageSource
        {
            get { return (ImageSource)GetValue(DialogImageSourceProperty); }
            set { SetValue(DialogImageSourceProperty, value); }
        }

        /// <summary>
        /// The window that hosts an element, used as owner of the sub-dialogs that a control
        /// opens.
        /// </summary>
        public static Window GetParentDialog(DependencyObject obj)
        {
            return Window.GetWindow(obj);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            Button button = GetTemplateChild("PART_ButtonOK") as Button;
            if (button != null)
            {
                button.Click += (sender, e) => Close();
            }
            button = GetTemplateChild("PART_ButtonClose") as Button;
            if (button != null)
            {
                button.Click += (sender, e) => Close();
            }
            // The Cancel button is the template's IsCancel button: after its Click the modal
            // dialog closes with DialogResult false.
            button = GetTemplateChild("PART_ButtonCancel") as Button;
            if (button != null)
            {
                button.Click += (sender, e) => _rejecting = true;
            }
        }

        /// <summary>
        /// A failed validation keeps the dialog open; Cancel never validates.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (e.Cancel)
            {
                return;
            }
            if (_rejecting)
            {
                DoRejectChanges();
            }
            else if (DoValidateChanges())
            {
                DoAcceptChanges();
            }
            else
            {
                e.Cancel = true;
            }
        }

        protected virtual void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
        }

        protected virtual bool DoValidateChanges()
        {
            return true;
        }

        protected virtual void DoAcceptChanges()
        {
        }

        protected virtual void DoRejectChanges()
        {
        }

        /// <summary>
        /// Walks the logical tree depth first and stops at the first visible ValidatedNumericBox
        /// with a validation error; a collapsed or hidden element and everything below it are
        /// skipped.
        /// </summary>
        protected virtual bool HasInputError(DependencyObject obj)
        {
            return FindInputError(obj);
        }

        internal static bool FindInputError(DependencyObject obj)
        {
            foreach (object childControl in LogicalTreeHelper.GetChildren(obj))
            {
                UIElement visualControl = childControl as UIElement;
                if (visualControl != null && visualControl.Visibility == Visibility.Visible)
                {
                    ValidatedNumericBox numControl = childControl as ValidatedNumericBox;
                    if (numControl == null)
                    {
                        if (FindInputError(visualControl))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (System.Windows.Controls.Validation.GetHasError(numControl))
                        {
                            return true; 
                        }
                    }
                }
            }
            return false; 
        }
    }
}

/*
 * Specialises a text box for numeric data items. A DataItemValidationRule is attached to the Text
 * binding and configured from the data item name and from the bound Site, or from the BaseModelID
 * and SiteControlType fallbacks. The rule's permitted range is exposed as RangeText. ValueText is
 * a read-only display string rebuilt when the binding moves data, the control loads or its enabled
 * state changes; it pads floats to a minimum precision, appends units and can be replaced by
 * DisabledText. Keyboard focus cannot leave while the box has a validation error, and Escape
 * restores the source value.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using AlroVex.SI.UI.Classes;
using AlroVex.SI.Data;
using AlroVex.SI.Resources;

namespace AlroVex.SI.UI.Controls
{
    public class ValidatedNumericBox : TextBox
    {
        #region Fields

        public static readonly DependencyProperty NumericDataItemNameProperty = DependencyProperty.Register(
            "NumericDataItemName", typeof(String), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(string.Empty, NumericDataItemNamePropertyChanged));

        public static readonly DependencyProperty SiteProperty = DependencyProperty.Register(
            "Site", typeof(Site), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(null, SitePropertyChanged));

        public static readonly DependencyProperty BaseModelIDProperty = DependencyProperty.Register(
            "BaseModelID", typeof(int?), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(null));

        public static readonly DependencyProperty SiteControlTypeProperty = DependencyProperty.Register(
            "SiteControlType", typeof(int?), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(null));

        /// <summary>
        /// ValueText and RangeText have no public setter; the control writes them itself through
        /// SetValue, so templates can only read them.
        /// </summary>
        public static readonly DependencyProperty ValueTextProperty = DependencyProperty.Register(
            "ValueText", typeof(String), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty RangeTextProperty = DependencyProperty.Register(
            "RangeText", typeof(String), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(string.Empty));

        public static readonly DependencyProperty DisabledTextProperty = DependencyProperty.Register(
            "DisabledText", typeof(String), typeof(ValidatedNumericBox),
            new UIPropertyMetadata(null));

        #endregion

        #region Event Handling

        private static void NumericDataItemNamePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as ValidatedNumericBox).NumericDataItemPropertyChanged(args);
        }

        private static void SitePropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as ValidatedNumericBox).SitePropertyChanged(args);
        }

        #endregion

        #region Static Constructor

        static ValidatedNumericBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ValidatedNumericBox),
                new FrameworkPropertyMetadata(typeof(ValidatedNumericBox)));
        }

        #endregion

        /// <summary>
        /// One rule instance per control. Property changes reconfigure it, and OnApplyTemplate adds
        /// it to the Text binding's validation rules.
        /// </summary>
        private DataItemValidationRule _validator = new DataItemValidationRule();

        public ValidatedNumericBox()
        {
            // Binding conversions use the element's Language, which WPF defaults to en-US. Setting
            // it from the current culture makes typed and displayed numbers follow the user's
            // decimal separator, the same separator GetValueText looks for.
            Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
            // SourceUpdated and TargetUpdated are raised only when the Text binding sets
            // NotifyOnSourceUpdated or NotifyOnTargetUpdated.
            SourceUpdated += ValidatedNumericBox_SourceUpdated;
            TargetUpdated += ValidatedNumericBox_TargetUpdated;
            Loaded += ValidatedNumericBox_Loaded;
            IsEnabledChanged += ValidatedNumericBox_IsEnabledChanged;
        }

        void ValidatedNumericBox_Loaded(object sender, RoutedEventArgs e)
        {
            SetValueText();
        }

        void ValidatedNumericBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            SetValueText();

            // Specific validation to resolve problems with the control flickering 
            // when the user switches from one site to another site which has the same 
            // control type, and this control is the last control tabbed on the dialog

            if (IsEnabled && IsFocused)
            {
                if (!IsKeyboardFocused || !IsKeyboardFocusWithin)
                {
                    Focus();
                }
            }
        }

        /// <summary>
        /// After a source value arrives, selecting all text while focused lets the next keystroke
        /// replace the whole number.
        /// </summary>
        void ValidatedNumericBox_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            SetValueText();
            if (IsFocused)
            {
                SelectAll();
            }
        }

        void ValidatedNumericBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            SetValueText();
        }

        /// <summary>
        /// Enabled boxes show the formatted value. Disabled boxes show DisabledText instead, except
        /// when the value text is empty or no DisabledText is set. For example, a disabled box with
        /// Text "5" and DisabledText "n/a" shows "n/a".
        /// </summary>
        private void SetValueText()
        {
            if (IsEnabled)
            {
                SetValue(ValueTextProperty, GetValueText());
            }
            else
            {
                SetValue(ValueTextProperty, GetValueText() == "" ? GetValueText() :
                    String.IsNullOrEmpty(DisabledText) ? GetValueText() : DisabledText
                );
            }
        }

        protected override void OnPreviewLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnPreviewLostKeyboardFocus(e);
            // Marking the preview event handled cancels the focus change, so the user stays in the
            // box until the text validates.
            e.Handled = Validation.GetHasError(this);
            BindingExpression bindingExpression = GetBindingExpression(TextProperty);
            // When leaving with valid text, re-reading the source replaces the typed text with the
            // value as the source now holds it.
            if (!e.Handled && bindingExpression != null)
            {
                bindingExpression.UpdateTarget();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Escape discards the edit by pulling the current source value back into Text, and is
            // marked handled so it does not bubble further.
            if (e.Key == Key.Escape)
            {
                BindingExpression bindingExpression = GetBindingExpression(TextProperty);
                if (bindingExpression != null)
                {
                    bindingExpression.UpdateTarget();
                }
                e.Handled = true;
            }
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            SelectAll();
        }

        /// <summary>
        /// Builds the display string from Text. Empty text is shown as "Error" while enabled and as
        /// nothing while disabled.
        /// </summary>
        private string GetValueText()
        {
            if (Text == string.Empty)
            {
                return IsEnabled ? "Error" : "";
            }

            var displayText = Text;

            // Written this way in case we need to check other 
            // data types and do different things for them 

            switch (_validator.DataType)
            {
                case enumSIDataItemDataType.Integer:
                    break;
                case enumSIDataItemDataType.Float:
                    try
                    {
                        int decimalPrecision = 0;
                        // Counts digits after the culture's decimal separator. With separator ".",
                        // Text "2.5" gives index 1 and precision 3 - 1 - 1 = 1. If
                        // MinDisplayPrecision is 2, the format string becomes {0:F2} and the value
                        // shows as "2.50". Text with no separator counts as precision 0.
                        int indexDecimal = Text.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                        if (indexDecimal >= 0)
                            decimalPrecision = Text.Length - 1 - indexDecimal;
                        if (decimalPrecision < _validator.MinDisplayPrecision)
                        {
                            displayText = string.Format(string.Format("{{0:F{0}}}", _validator.MinDisplayPrecision), float.Parse(Text));
                        }
                    }
                    catch (Exception)
                    {
                        // If Text does not parse as a float, the raw text is shown unchanged
                        // rather than breaking the display.
                        displayText = Text;
                    }
                    break;
            }

            // Units, when the rule has any, follow the number after one space.
            return _validator.Units == string.Empty ? displayText : string.Format("{0} {1}", displayText, _validator.Units);
        }

        public string NumericDataItemName
        {
            get { return (string)GetValue(NumericDataItemNameProperty); }
            set { SetValue(NumericDataItemNameProperty, value); }
        }

        public Site Site
        {
            get { return (Site)GetValue(SiteProperty); }
            set { SetValue(SiteProperty, value); }
        }

        public int? BaseModelID
        {
            get { return (int?)GetValue(BaseModelIDProperty); }
            set { SetValue(BaseModelIDProperty, value); }
        }

        public int? SiteControlType
        {
            get { return (int?)GetValue(SiteControlTypeProperty); }
            set { SetValue(SiteControlTypeProperty, value); }
        }

        public string ValueText
        {
            get { return (string)GetValue(ValueTextProperty); }
        }

        public string RangeText
        {
            get { return (string)GetValue(RangeTextProperty); }
        }

        public string DisabledText
        {
            get { return (string)GetValue(DisabledTextProperty); }
            set { SetValue(DisabledTextProperty, value); }
        }

        /// <summary>
        /// Changing the data item name tells the rule which item to validate and refreshes
        /// RangeText from it.
        /// </summary>
        protected virtual void NumericDataItemPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            if (_validator == null)
            {
                return;
            }
            _validator.DataItemName = NumericDataItemName;
            SetValue(RangeTextProperty, _validator.RangeText);
        }

        /// <summary>
        /// A bound Site takes precedence over the BaseModelID and SiteControlType properties. Its
        /// model's base id and its control type select the input range, which ResetInputRange
        /// recomputes before RangeText is read. A null site leaves the rule as it was.
        /// </summary>
        protected virtual void SitePropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            if (Site == null)
            {
                return;
            }

            _validator.BaseModelID = Site.Model.Base_model_id;
            _validator.ControlType = Site.Sitecontroltype;
            _validator.ResetInputRange();
            SetValue(RangeTextProperty, _validator.RangeText);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Reads the Text binding declared on this control so the rule can be added to its
            // validation rules.
            Binding binding = BindingOperations.GetBinding(this, TextProperty);

            if (Site == null)
            {
                // Without a site, the explicit BaseModelID and SiteControlType select the range,
                // and -1 is used when either is unset.
                _validator.BaseModelID = BaseModelID.HasValue ? BaseModelID.Value : -1;
                _validator.ControlType = SiteControlType.HasValue ? SiteControlType.Value : -1;
                _validator.ResetInputRange();
                SetValue(RangeTextProperty, _validator.RangeText);
            }

            if (binding != null && _validator != null)
            {
                binding.ValidationRules.Add(_validator);
            }
        }
    }

}

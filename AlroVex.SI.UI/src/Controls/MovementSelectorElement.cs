/*
 * Extends SelectorElement with two dependency properties, Exists and Origin, and each requests a
 * fresh render when it changes. Each static change callback forwards to a protected virtual
 * handler on the instance, so subclasses can add to the reaction. A change of Origin also writes
 * the inherited TextRotation property.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;

using AlroVex.SI.Data;


namespace AlroVex.SI.UI.Controls
{
    public class MovementSelectorElement : SelectorElement
    {
        public static readonly DependencyProperty ExistsProperty =
        DependencyProperty.Register(
        "Exists",
        typeof(bool),
        typeof(MovementSelectorElement),
        new UIPropertyMetadata(true,
              new PropertyChangedCallback(ExistsPropertyChanged)));

        private static void ExistsPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementSelectorElement).ExistsPropertyChanged(args);
        }

        public static readonly DependencyProperty OriginProperty =
        DependencyProperty.Register(
        "Origin",
        typeof(int),
        typeof(MovementSelectorElement),
        new UIPropertyMetadata(0,
              new PropertyChangedCallback(OriginPropertyChanged)));

        private static void OriginPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as MovementSelectorElement).OriginPropertyChanged(args);
        }

        /// <summary>
        /// Points WPF's default style lookup at a theme style keyed by this type rather than by
        /// SelectorElement.
        /// </summary>
        static MovementSelectorElement()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MovementSelectorElement), new FrameworkPropertyMetadata(typeof(MovementSelectorElement)));
        }

        public Boolean Exists
        {
            get { return (Boolean)this.GetValue(MovementSelectorElement.ExistsProperty); }
            set { this.SetValue(MovementSelectorElement.ExistsProperty, value); }
        }

        public int Origin
        {
            get { return (int)this.GetValue(MovementSelectorElement.OriginProperty); }
            set { this.SetValue(MovementSelectorElement.OriginProperty, value); }
        }

        protected virtual void ExistsPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.InvalidateVisual();
        }

        /// <summary>
        /// Origin 3, 4 or 5 gives a rotation of 180 and any other value gives 0, so Origin 4 gives
        /// 180 and Origin 1 gives 0. The callback only runs on a real change, so while Origin stays
        /// at its default of 0, TextRotation keeps whatever value it had. SetValue stores a local
        /// value, which outranks values from styles.
        /// </summary>
        protected virtual void OriginPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.SetValue(SelectorElement.TextRotationProperty, (Origin == 4 || Origin == 3 || Origin == 5) ? 180 : 0);
            this.InvalidateVisual();
        }
    }
}

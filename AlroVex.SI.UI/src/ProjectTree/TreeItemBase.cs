/*
 * Gives tree items a left icon that is rescaled to a square of a settable display height. Setting
 * either the unscaled icon or the display height reruns GenerateScaledIcon and assigns the result
 * to LeftImageSource, so the shown icon follows both properties. The static constructor makes the
 * class pick up a default style keyed on its own type.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Media;

using Syncfusion.Windows.Tools.Controls;

namespace AlroVex.SI.UI.ProjectTree
{
    public abstract class TreeItemBase : TreeViewItemAdv   // Derive your TreeItems from this abstract base class
    {
        
        public TreeItemBase(string headertext)
            : base(headertext)
        {            
        }

        public TreeItemBase()
        {
        }

        static TreeItemBase()   // ctor
        {

            // Without this override, the item would keep the base control's default style key
            // instead of a style defined for TreeItemBase.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeItemBase), new FrameworkPropertyMetadata(typeof(TreeItemBase)));
        }


        public static readonly DependencyProperty TreeItemLeftIconUnscaledProperty =
        DependencyProperty.Register("TreeItemLeftIconUnscaled", typeof(ImageSource), typeof(TreeItemBase),
        new UIPropertyMetadata(null, TreeItemLeftIconUnscaledPropertyChanged));
        
        
        public ImageSource TreeItemIconLeftUnscaled    // This is a standard-sized icon; but it should be rescaled to display size.
        {
            get { return (ImageSource)GetValue(TreeItemLeftIconUnscaledProperty); }
            set { SetValue(TreeItemLeftIconUnscaledProperty, value); }
        }

        protected ImageSource GenerateScaledIcon(ImageSource imageUnscaled)
        {
            if (imageUnscaled == null)
                return null;

            // Uniform stretch keeps the aspect ratio: with the default height of 20, a 40 by 20
            // image is drawn 20 by 10 in the middle of a 20 by 20 square.
            Brush imgbrush = new ImageBrush(imageUnscaled)
            {
                Stretch = Stretch.Uniform
            };

            // The rectangle fixes the drawing's size, so the result always measures height by
            // height whatever the source size.
            GeometryDrawing gd = new GeometryDrawing(imgbrush, null, new RectangleGeometry(new Rect(0, 0, TreeItemIconDisplayHeight, TreeItemIconDisplayHeight)));
            DrawingImage di = new DrawingImage(gd);

            return di;
        }

        private static void TreeItemLeftIconUnscaledPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as TreeItemBase).TreeItemLeftIconUnscaledPropertyChanged(args);
        }

        public static readonly DependencyProperty TreeItemIconDisplayHeightProperty =
           DependencyProperty.Register("TreeItemIconDisplayHeight", typeof(double), typeof(TreeItemBase),
           new UIPropertyMetadata((double)20, TreeItemIconDisplayHeightPropertyChanged));

        public double TreeItemIconDisplayHeight
        {
            get { return (double)GetValue(TreeItemIconDisplayHeightProperty); }
            set { SetValue(TreeItemIconDisplayHeightProperty, value); }
        }

        protected override void OnKeyDown(System.Windows.Input.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return expands the item after the base handling; a failure is shown in a message box
            // rather than thrown.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                try { IsExpanded = true; }
                catch (Exception exc) { MessageBox.Show(exc.Message); }
            }
        }

        private static void TreeItemIconDisplayHeightPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
        {
            (obj as TreeItemBase).TreeItemIconDisplayHeightPropertyChanged(args);

        }

        protected virtual void TreeItemLeftIconUnscaledPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            // A null icon gives a null LeftImageSource, clearing the shown icon.
            this.LeftImageSource = GenerateScaledIcon(TreeItemIconLeftUnscaled);

        }

        protected virtual void TreeItemIconDisplayHeightPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            this.LeftImageSource = GenerateScaledIcon(TreeItemIconLeftUnscaled);
        }
    }
}

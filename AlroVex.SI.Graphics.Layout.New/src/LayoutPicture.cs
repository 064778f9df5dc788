/*
 * Builds the drawing control for a site. The constructor picks a roundabout or signals picture
 * from Site.IsRoundaboutVariant, assigns the site and calls Reset. It then exposes that control,
 * its origin and rendered images through ImageHelper.
 */
using System.Windows.Controls;

namespace AlroVex.SI.Graphics.Layout.New
{
    using System.Drawing;
    using System.Windows;
    using System.Windows.Media;

    using AlroVex.SI.Data;
    using AlroVex.SI.Graphics.Layout.New;
    using AlroVex.SI.Graphics.Layout.New.RoundaboutComponents;

    using Point = System.Windows.Point;
    using Rect = System.Windows.Rect;
    using Size = System.Windows.Size;

    public class LayoutPicture
    {
        public LayoutPicture(Site site, bool includeMargin)
        {
            this.Site = site;
            if (site.IsRoundaboutVariant)
            {
                var picture = new RoundaboutPicture(includeMargin);
                picture.Site = site;
                picture.Reset();
                this.Picture = picture;
            }
            else
            {
                var picture = new SignalsPicture(includeMargin);
                picture.Site = site;
                picture.Reset();
                this.Picture = picture;
            }
        }

        public Control Picture { get; private set; }
        
        public Site Site { get; private set; }
        
        public Point Origin
        {
            // The cast is picked from the same flag the constructor used, and Site and Picture are
            // only set there, so the cast matches the stored control type.
            get { return this.Site.IsRoundaboutVariant ? ((RoundaboutPicture)this.Picture).Origin : ((SignalsPicture)this.Picture).Origin; }
        }
        
        /// <summary>
        /// Each call measures, arranges and renders the control again; the result is not cached.
        /// </summary>
        public ImageSource GetLayoutImageSource()
        {
            return ImageHelper.GetBitmapFrameFromControl(this.Picture);
        }

        public System.Drawing.Image GetLayoutImage()
        {
            return ImageHelper.GetBitmapFromControl(this.Picture);
        }
    }
}

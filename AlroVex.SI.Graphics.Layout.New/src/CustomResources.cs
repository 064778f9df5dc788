/*
 * Loads two WPF resource dictionaries once, in the static constructor, and serves brushes, images
 * and geometries from them by key. The layout dictionary comes from this assembly's component
 * resources. The image dictionary comes from the application's own resources. Brush getters cast
 * directly, so a resource of another type throws InvalidCastException. GetCustomImage and
 * GetLayoutGeometry use as, so they yield null for a resource of another type.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace AlroVex.SI.Graphics.Layout.New
{
    public static class CustomResources
    {
        static ResourceDictionary layoutResourceDictionary;
        static ResourceDictionary imageDictionary;

        static CustomResources()
        {
            // The layout dictionary loads first and outside the try, so an error loading it
            // propagates from the static constructor.
            layoutResourceDictionary = new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/AlroVex.SI.Graphics.Layout.New;Component/LayoutResourceDictionary.xaml")
            };
            // An exception while loading the image dictionary is swallowed, so imageDictionary
            // stays null while the layout dictionary is still usable.
            try
            {
                imageDictionary = new ResourceDictionary
                {
                    Source = new Uri("pack://application:,,,/ResourceDictionaries/CustomImages.xaml")
                };
            }
            catch
            {
                
            }
        }

        public static Brush CrossHatchBrush
        {
            get { return (VisualBrush)layoutResourceDictionary["HatchBrush"]; }
        }
        public static Brush DiagonalCrossHatchBrush
        {
            get { return (VisualBrush)layoutResourceDictionary["DiagonalHatchBrush"]; }
        }
        public static Brush ParkingBayBrush
        {
            get { return (VisualBrush)layoutResourceDictionary["ParkingBayBrush"]; }
        }
        public static Brush PedestrianCrossingBrush
        {
            get { return (VisualBrush)layoutResourceDictionary["PedestrianCrossingBrush"]; }
        }
        public static Brush IslandBrush
        {
            get { return (Brush)layoutResourceDictionary["IslandBrush"]; }
        }

        /// <summary>
        /// Reads from the image dictionary, which depends on the guarded load in the static
        /// constructor having succeeded.
        /// </summary>
        public static DrawingImage GetCustomImage(string name)
        {
            return imageDictionary[name] as DrawingImage;
        }

        public static Geometry GetLayoutGeometry(string name)
        {
            return layoutResourceDictionary[name] as Geometry;
        }
    }
}

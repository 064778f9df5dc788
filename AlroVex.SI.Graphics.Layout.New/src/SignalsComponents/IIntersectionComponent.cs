/*
 * Contract for a drawable signals intersection part: named geometries and shapes with debug
 * variants, plus PreInitialize, Initialize, PreRender, Render and RenderChildren, the last two
 * taking a drawing origin.
 */
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Shapes;

namespace AlroVex.SI.Graphics.Layout.New.SignalsComponents
{
    public interface IIntersectionComponent
    {
        Dictionary<string, PathGeometry> Geometries { get; }
        Dictionary<string, PathGeometry> DebugGeometries { get; }

        Dictionary<string, Path> Shapes { get; }
        Dictionary<string, Path> DebugShapes { get; }

        void PreInitialize();
        void Initialize();
        void PreRender();
        void Render(System.Windows.Point origin);
        void RenderChildren(System.Windows.Point origin);
    }
}

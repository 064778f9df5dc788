/*
 * Adapts a delegate into an IComparer<T> so a lambda can be used wherever a comparer is expected.
 */
using System;
using System.Collections.Generic;
namespace AlroVex.SI.Graphics.Layout.New
{
    public class LambdaComparer<T> : IComparer<T>
    {
        private Func<T, T, int> _Comparer;

        public LambdaComparer(Func<T, T, int> comparer)
        {
            this._Comparer = comparer;
        }

        public int Compare(T x, T y)
        {
            return this._Comparer(x, y);
        }
    }
}

/*
 * Wraps a freeway record for COM clients. Setting InternalFreeway replaces the lanes wrapper with
 * a new one linked back to this object, so lanes obtained before a reassignment still refer to the
 * old wrapper.
 */
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EEAFC644-404E-479c-A82C-2FED9D7EADE0")]
    public sealed class SIAPIFreeway : ISIAPIFreeway
    {
        private Freeway _internalFreeway;
        private SIAPISite _apiSite;
        private SIAPIFreewayLanes _apiFreewayLanes;

        internal Freeway InternalFreeway
        {
            get { return _internalFreeway; }
            set
            {
                _internalFreeway = value;
                _apiFreewayLanes = new SIAPIFreewayLanes();
                _apiFreewayLanes.SetFreeway(this);
            }
        }

        internal void SetSite(SIAPISite site) { _apiSite = site; }

        /// <summary>
        /// Throws until InternalFreeway has been set.
        /// </summary>
        public int Orientation { get { return _internalFreeway.Orientation; } }

        public ISIAPISite Site { get { return _apiSite; } }

        public ISIAPIFreewayLanes FreewayLanes { get { return _apiFreewayLanes; } }
    }
}

/*
 * Wraps a Site_signalised record for COM, passing Controltype reads and writes straight through
 * and linking back to the owning SIAPISite given via SetSite.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("77047DD0-EEC1-4112-A6DD-368B1E609BDC")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPISite_signalised : ISIAPISite_signalised
    {
        private Site_signalised _internalSiteSignalised = null;
        private SIAPISite _apiSite = null;

        internal Site_signalised InternalSiteSignalised { get { return _internalSiteSignalised; } set { _internalSiteSignalised = value; } }

        internal void SetSite(SIAPISite site)
        {
            _apiSite = site;
        }

        public int Controltype
        {
            get { return _internalSiteSignalised.Controltype; }
            // Writes change the wrapped record itself, unchecked.
            set { _internalSiteSignalised.Controltype = value; }
        }

        /// <summary>
        /// Null until SetSite is called.
        /// </summary>
        public ISIAPISite Site { get { return _apiSite; } }
    }
}

/*
 * Exposes one analysis record of the data layer to COM clients as a wrapper object. Assigning
 * InternalAnalysis caches the record's design life and flow scale sub-records and builds a fresh
 * sensitivities wrapper pointed back at this object, so that assignment must come before any
 * property is read. The site back-reference is set separately through SetSite and is only handed
 * out again. Design life and flow scale properties read 0 and ignore writes when the matching
 * sub-record is null, while Analysis_method goes straight to the analysis record.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("792892C6-1292-4d6e-A9F2-9F3DA6429D5E")]
    public sealed class SIAPIAnalysis : ISIAPIAnalysis
    {
        private Analysi _internalAnalysis;
        private Designlife _internalDesignlife;
        private Flowscale _internalFlowscale;
        private SIAPISensitivities _apiSensitivities;
        private SIAPISite _apiSite;

        internal AlroVex.SI.Data.Analysi InternalAnalysis
        {
            get { return _internalAnalysis; }
            // Caches DesignLife and Flowscale as they are at assignment, so if the analysis later
            // gets different sub-records, these properties keep using the cached ones. Assigning
            // null throws here because the sub-records are read from the value.
            set
            {
                _internalAnalysis = value;
                _internalDesignlife = _internalAnalysis.DesignLife;
                _internalFlowscale = _internalAnalysis.Flowscale;
                _apiSensitivities = new SIAPISensitivities();
                _apiSensitivities.SetAnalysis(this);
            }
        }

        internal void SetSite(SIAPISite site) { _apiSite = site; }

        public ISIAPISite Site { get { return _apiSite; } }

        public ISIAPISensitivities Sensitivities { get { return _apiSensitivities; } }

        public Int32 Analysis_method
        {
            // There is no null check here, so reading or writing before InternalAnalysis is set
            // throws.
            get { return _internalAnalysis.Analysis_method; }
            set { _internalAnalysis.Analysis_method = value; }
        }
        public Int32 Design_Life_Objective
        {
            get { return _internalDesignlife != null ? _internalDesignlife.Target : 0; }
            set { if (_internalDesignlife != null) _internalDesignlife.Target = value; }
        }
        public Int32 Design_Life_Growth_Model
        {
            get { return _internalDesignlife != null ? _internalDesignlife.Growth_model : 0; }
            set { if (_internalDesignlife != null) _internalDesignlife.Growth_model = value; }
        }
        public Int32 Design_Life_Years
        {
            get { return _internalDesignlife != null ? _internalDesignlife.Years : 0; }
            set { if (_internalDesignlife != null) _internalDesignlife.Years = value; }
        }
        public Int32 Flow_Scale_Objective
        {
            get { return _internalFlowscale != null ? _internalFlowscale.Target : 0; }
            set { if (_internalFlowscale != null) _internalFlowscale.Target = value; }
        }
        public float Flow_Scale_Lower
        {
            get { return _internalFlowscale != null ? _internalFlowscale.Lower : 0; }
            set { if (_internalFlowscale != null) _internalFlowscale.Lower = value; }
        }
        public float Flow_Scale_Upper
        {
            get { return _internalFlowscale != null ? _internalFlowscale.Upper : 0; }
            set { if (_internalFlowscale != null) _internalFlowscale.Upper = value; }
        }
    }
}

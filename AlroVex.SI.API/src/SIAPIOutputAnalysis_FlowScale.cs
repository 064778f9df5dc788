/*
 * Read-only COM view of a flow-scale analysis result. Both properties read the
 * Output_analysis_flow_scale assigned to InternalOutputFlowScale and throw NullReferenceException
 * until it is set. Nothing is cached, so a change to the record shows on the next read.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("A2E2D826-DB7C-4c01-A8AC-F44CF2A1F344")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPIOutputAnalysis_FlowScale : ISIAPIOutputAnalysis_FlowScale
    {
        /// <summary>
        /// Null until the internal property is assigned.
        /// </summary>
        private Output_analysis_flow_scale _internalOutputFlowScale;

        internal Output_analysis_flow_scale InternalOutputFlowScale
        {
            get { return _internalOutputFlowScale; }
            set { _internalOutputFlowScale = value; }
        }

        #region ISIAPIOutputAnalysis_FlowScale Members

        public float Largest_movement_flow_scale
        {
            get
            {
                return _internalOutputFlowScale.Largest_movement_flow_scale;
            }
        }

        public int Analysis_status
        {
            get
            {
                // Passed through as a raw int code; this wrapper does not interpret it.
                return _internalOutputFlowScale.Analysis_status;
            }
        }

        #endregion
    }
}

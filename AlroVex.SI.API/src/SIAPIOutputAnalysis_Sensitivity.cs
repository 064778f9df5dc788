using AlroVex.SI.Data;
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    /// <summary>
    /// Serves as the output parameter for the <see cref="SIAPIAnalysis_Sensitivity"/> in a <see cref="ISIAPISite"/>'s <see cref="ISIAPIOutputset"/>.
    /// </summary>
    [Guid("00B3FA52-4944-471c-97D4-8532592F4D0C")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public sealed class SIAPIOutputAnalysis_Sensitivity : ISIAPIOutputAnalysis_Sensitivity
    {
        /// <summary>
        /// Read-only wrapper; both properties throw if no internal sensitivity output has been
        /// assigned.
        /// </summary>
        private Output_analysis_sensitivity _internalOutputSensitivity;

        // This property is used internally to enable conversion of API-object to 
        // internal object and back again.
        internal Output_analysis_sensitivity InternalOutputSensitivity
        {
            get { return this._internalOutputSensitivity; }
            set { this._internalOutputSensitivity = value; }
        }

        /// <summary>
        /// The selected parameter for the sensitivty analysis.
        /// </summary>
        public float Selected_parameter_scale
        {
            get { return this._internalOutputSensitivity.Selected_parameter_scale; }
        }
        /// <summary>
        /// The <see cref="AnalysisStatus"/> of the sensitivty analysis for the respective <see cref="SIAPISite"/> in <see cref="ISIAPIOutputset"/>.
        /// </summary>
        public int Analysis_status
        {
            // Returned as a raw int rather than the status enum so it can pass across the COM
            // boundary.
            get { return this._internalOutputSensitivity.Analysis_status; }
        }
    }
}

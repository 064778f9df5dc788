/*
 * Wraps one sensitivity-analysis setting for COM. Parameter and Analyse are read-only, while
 * Lower, Upper and Increment write straight to the Sensitivity record held in InternalSensitivity.
 * Analysis returns the SIAPIAnalysis given to SetAnalysis, which is set separately from the
 * record. No check ties Lower, Upper and Increment together, so for example Lower 10 with Upper 5
 * is stored as given.
 */
using System;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [System.Runtime.InteropServices.Guid("E5540155-1034-4edc-AFA0-5503D3DAE20A")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class SIAPISensitivity : ISIAPISensitivity
    {
        /// <summary>
        /// Null until assigned; every member except Analysis reads it and throws
        /// NullReferenceException before then.
        /// </summary>
        private Sensitivity _internalSensitivity;
        private SIAPIAnalysis _apiAnalysis;

        internal Sensitivity InternalSensitivity
        {
            get { return _internalSensitivity; }
            set { _internalSensitivity = value; }
        }

        internal void SetAnalysis(SIAPIAnalysis analysis)
        {
            _apiAnalysis = analysis;
        }

        #region ISIAPISensitivity Members

        public ISIAPIAnalysis Analysis
        {
            get
            {
                // Returns null until SetAnalysis is called.
                return _apiAnalysis;
            }
        }

        public int Parameter
        {
            get
            {
                return _internalSensitivity.Parameter;
            }
        }

        public bool Analyse
        {
            get
            {
                return _internalSensitivity.Analyse;
            }
        }

        public float Lower
        {
            get
            {
                return _internalSensitivity.Lower;
            }
            set
            {
                _internalSensitivity.Lower = value;
            }
        }

        public float Upper
        {
            get
            {
                return _internalSensitivity.Upper;
            }
            set
            {
                _internalSensitivity.Upper = value;
            }
        }

        /// <summary>
        /// The public name Increment maps to the record's Inc member; values pass through
        /// unchanged, including zero or negative steps.
        /// </summary>
        public float Increment 
        {
            get
            {
                return _internalSensitivity.Inc;
            }
            set
            {
                _internalSensitivity.Inc = value;
            }
        }

        #endregion
    }
}

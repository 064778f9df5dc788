/*
 * Read-only API view of an Output_analysis_design_life record. Both properties return the record's
 * same-named values on each read, so InternalOutputDesignLife must be set first, or reads throw
 * NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("CAD1AFBF-227E-433d-AE74-684ACDE232AE")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputAnalysis_DesignLife : 
            ISIAPIOutputAnalysis_DesignLife
    {
        private Output_analysis_design_life _internalOutputDesignLife = null;

        /// <summary>
        /// Plain assignment with no derived state to refresh; reads follow whichever record was
        /// assigned last.
        /// </summary>
        internal Output_analysis_design_life InternalOutputDesignLife
        {
            get
            {
                return _internalOutputDesignLife;
            }
            set
            {
                _internalOutputDesignLife = value;
            }
        }

// default interface

        public int Selected_future_year
        {
            get
            {
                return _internalOutputDesignLife.Selected_future_year;
            }
        }

        public int Analysis_status
        {
            get
            {
                return _internalOutputDesignLife.Analysis_status;
            }
        }
    }
}

/*
 * Read-only API view of one Output_phase record. Each property returns the record's same-named
 * value at the moment of the read, with no caching, so reads follow the record currently assigned.
 * InternalOutputPhase must be set before any read, or the getters throw NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [Guid("E15EB8A2-D7D1-405a-9DC5-5D03430CC293")]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class SIAPIOutputPhase : ISIAPIOutputPhase
    {
        private AlroVex.SI.Data.Output_phase _internalOutputPhase;

        internal AlroVex.SI.Data.Output_phase InternalOutputPhase
        {
            get
            {
                return _internalOutputPhase;
            }
            set
            {
                // Plain assignment; no values are copied out, so the getters read from whatever
                // record is set now.
                _internalOutputPhase = value;
            }
        }

// default interface

        public int Phase_time
        {
            get
            {
                return _internalOutputPhase.Phase_time;
            }
        }

        public int Displayed_green_time
        {
            get
            {
                return _internalOutputPhase.Displayed_green_time;
            }
        }

        public int Change_time
        {
            get
            {
                return _internalOutputPhase.Change_time;
            }
        }

        public int Green_start
        {
            get
            {
                return _internalOutputPhase.Green_start;
            }
        }

        public int Green_end
        {
            get
            {
                return _internalOutputPhase.Green_end;
            }
        }

        public int Start_intergreen
        {
            get
            {
                return _internalOutputPhase.Start_intergreen;
            }
        }

        public int Terminating_intergreen
        {
            get
            {
                return _internalOutputPhase.Terminating_intergreen;
            }
        }

        /// <summary>
        /// Passed through under the record's own name, without renaming.
        /// </summary>
        public int Sequencepos
        {
            get
            {
                return _internalOutputPhase.Sequencepos;
            }
        }

        /// <summary>
        /// The only float property here; the others are int.
        /// </summary>
        public float Phase_split_percent
        {
            get
            {
                return _internalOutputPhase.Phase_split_percent;
            }
        }
    }
}

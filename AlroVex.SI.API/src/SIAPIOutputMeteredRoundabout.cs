/*
 * Gives COM clients a read-only view of a metered roundabout's results, the display and effective
 * red and blank times, blank time ratio and controlling-queue detection probability. The setter
 * only stores the internal object. Each getter reads from it at call time, so
 * InternalOutputMeteredroundabout must be assigned first.
 */
using System;
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("71E3B812-BB6D-4df7-A169-DDEC37EF2BDD")]
    public sealed class SIAPIOutputMeteredRoundabout : ISIAPIOutputMeteredRoundabout
    {
        private Output_site_meteredroundabout _internalOutputMeteredRou;

        internal Output_site_meteredroundabout InternalOutputMeteredroundabout
        {
            get
            {
                return _internalOutputMeteredRou;
            }
            set
            {
                // No checks are made; a null here makes every getter throw a
                // NullReferenceException.
                _internalOutputMeteredRou = value;
            }
        }
        /// <summary>
        /// The four time values are whole numbers, while the ratio and probability below are
        /// single-precision values.
        /// </summary>
        public int Metered_displayed_red
        {
            get { return _internalOutputMeteredRou.Metered_displayed_red; }
        }
        public int Metered_displayed_blank
        {
            get { return _internalOutputMeteredRou.Metered_displayed_blank; }
        }
        public int Metered_effective_red
        {
            get { return _internalOutputMeteredRou.Metered_effective_red; }
        }
        public int Metered_effective_blank
        {
            get { return _internalOutputMeteredRou.Metered_effective_blank; }
        }
        public Single Blank_time_ratio
        {
            get { return _internalOutputMeteredRou.Blank_time_ratio; }
        }
        public Single Controlling_queue_detection_probability
        {
            get { return _internalOutputMeteredRou.Controlling_queue_detection_probability; }
        }
    }
}

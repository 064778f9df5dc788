/*
 * Declares one signal sequence: get-only identity and parent site, and read-write cycle-time and
 * actuated-control settings.
 */
using System.Runtime.InteropServices;
using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    /// <summary>
    /// ISIAPISequence COM interface definition.
    /// </summary>
    [GuidAttribute("95CCB7DD-F86F-48f2-93FF-DBA4938F7701")]
    public interface ISIAPISequence
    {
        /// <summary>
        /// Sequence_id is the key that ISIAPISequences.GetSequenceByID and Select_Sequence take.
        /// </summary>
        int Sequence_id { get; }
        bool Analyse { get; }
        string Name { get; }
        ISIAPISite Site { get; }

        // Signalised sequence attributes
        int Cycle_time_optimisation { get; set; }
        int Cycle_time_maximum { get; set; }
        int Cycle_rounding { get; set; }
        /// <summary>
        /// This flag sits beside the lower optimum cycle time. The upper bound and increment have
        /// no such flag.
        /// </summary>
        bool Optimum_cycle_time_lower_user { get; set; }
        int Optimum_cycle_time_lower { get; set; }
        int Optimum_cycle_time_upper { get; set; }
        int Optimum_cycle_time_inc { get; set; }
        /// <summary>
        /// A user cycle time is held separately from the optimisation bounds above.
        /// </summary>
        int Cycle_time_user { get; set; }
        bool Green_split_priority { get; set; }
        /// <summary>
        /// The actuated settings come as Major/Minor pairs for Max, Gap and DetZone, all floats.
        /// </summary>
        float Actuated_Max_Major { get; set; }
        float Actuated_Max_Minor { get; set; }
        float Actuated_Gap_Major { get; set; }
        float Actuated_Gap_Minor { get; set; }
        float Actuated_DetZone_Major { get; set; }
        float Actuated_DetZone_Minor { get; set; }
    }
}

/*
 * Exposes one green period of a pedestrian movement as read-only values for COM clients. The
 * record is set through InternalOutputMovPedGP, and every getter reads it without a null check, so
 * they throw while it is unset.
 */
using System.Runtime.InteropServices;

using AlroVex.SI.Data;

namespace AlroVex.SI.API
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("526A4C66-8DD2-4ba5-9E3C-1305728B4343")]
    public sealed class SIAPIOutputMovementPed_GreenPeriod : ISIAPIOutputMovementPed_GreenPeriod
    {
        private Output_movement_ped_gp _internalOutputMovPedGP;
        internal Output_movement_ped_gp InternalOutputMovPedGP
        {
            get { return _internalOutputMovPedGP; }
            set { _internalOutputMovPedGP = value; }
        }
        public int Start_phase { get { return _internalOutputMovPedGP.Start_phase; } }
        public int End_phase { get { return _internalOutputMovPedGP.End_phase; } }
        public bool Priority { get { return _internalOutputMovPedGP.Priority; } }
        public int Greenperiod { get { return _internalOutputMovPedGP.Greenperiod; } }
    }
}

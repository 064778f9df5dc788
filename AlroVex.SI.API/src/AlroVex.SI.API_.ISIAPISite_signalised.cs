/*
 * Declares a signalised-site contract with a settable control type and a read-only ISIAPISite
 * reference.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.API
{
    [Guid("FB4DD1B2-DA7A-4269-A6BC-1EC3C9ABF396")]
    public interface ISIAPISite_signalised
    {
        int Controltype { get; set; }

        ISIAPISite Site { get; }
    }
}

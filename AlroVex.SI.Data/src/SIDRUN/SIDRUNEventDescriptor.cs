using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// An event of the native engine: its code and up to five arguments. The native call returns
    /// it by value, so it is a struct of six ints laid out in order. int.MaxValue marks an argument
    /// slot that is not used.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNEventDescriptor
    {
        public int event_code;
        public int arg0;
        public int arg1;
        public int arg2;
        public int arg3;
        public int arg4;

        /// <summary>
        /// An event with the given code and every argument slot unused.
        /// </summary>
        public SIDRUNEventDescriptor(int code)
        {
            event_code = code;
            arg0 = int.MaxValue;
            arg1 = int.MaxValue;
            arg2 = int.MaxValue;
            arg3 = int.MaxValue;
            arg4 = int.MaxValue;
        }
    }
}

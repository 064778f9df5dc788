using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// The descriptor of an array as the engine's Fortran code keeps it: the address of the data,
    /// the element size, the offset, the flags (bit 0 = allocated), the number of dimensions and
    /// a reserved value. One FortranArrayDimensionDescriptor per dimension follows it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FortranArrayDescriptor
    {
        public IntPtr arraypointer;
        public int elementsize;
        public int offset;
        public int flags;
        public int dimensions;
        public int reserved;
    }

    /// <summary>
    /// One dimension of a Fortran array: its number of elements, its byte stride and its lower
    /// bound.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FortranArrayDimensionDescriptor
    {
        public int elements;
        public int elementwidth;
        public int lowerbound;
    }
}

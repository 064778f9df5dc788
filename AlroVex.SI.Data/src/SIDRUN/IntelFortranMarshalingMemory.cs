/*
 * Holds two pointer values, one named for object memory and one for array memory, which start at
 * zero, are set from arguments, or are copied from another instance.
 */
using System;

using System.Reflection.Emit;

namespace AlroVex.SI.Data.SIDRUN {
    unsafe sealed class IntelFortranMarshalingMemory {

        public IntPtr pObjectMemory;
        public IntPtr pArrayMemory;

        public IntelFortranMarshalingMemory() {

            pObjectMemory = IntPtr.Zero;
            pArrayMemory = IntPtr.Zero;

        }

        public IntelFortranMarshalingMemory(IntPtr pOb, IntPtr pArray) {

            pObjectMemory = pOb;
            pArrayMemory = pArray;

        }

        /// <summary>
        /// Copies only the two pointer values, so both instances then point at the same memory.
        /// </summary>
        public IntelFortranMarshalingMemory(IntelFortranMarshalingMemory m) {

            pObjectMemory = m.pObjectMemory;
            pArrayMemory = m.pArrayMemory;

        }

    }
}

using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
#pragma warning disable 1591
    /// <summary>
    /// The class provides custom marshalling functionality for SIDRUNInput objects 
    /// from managed code to SIDRUNEngineX and back.
    /// </summary>
    internal class SIDRUNInputMarshaler : ICustomMarshaler
    {
        /// <summary>
        /// Holds the block from the latest MarshalManagedToNative. CleanUpNativeData frees this
        /// block, not the pointer it is given. Each marshal call must therefore be cleaned up
        /// before the next one starts, or the earlier block is never freed.
        /// </summary>
        private static IntPtr _pNativeMem; //pointer on the first element allocated;-)

        private static SIDRUNInputMarshaler marshaler = null;

#pragma warning restore 1591
        /// <summary>
        /// The class provides custom marshalling functionality for SIDRUNInput objects 
        /// from managed code to SIDRUNEngineX and back.
        /// </summary>
        public static System.Runtime.InteropServices.ICustomMarshaler GetInstance(string cookie)
        {
            //Always return the same object
            if (marshaler == null)
            {
                // Every call shares this single instance, and with it the one _pNativeMem.
                marshaler = new SIDRUNInputMarshaler();
            }

            return marshaler;
        }

        /// <summary>
        /// The class provides custom marshalling functionality for SIDRUNInput objects 
        /// from managed code to SIDRUNEngineX and back.
        /// </summary>
        public void CleanUpManagedData(object ManagedObj)
        {
            // Only the managed-to-native direction is supported, so this throws.
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The class provides custom marshalling functionality for SIDRUNInput objects 
        /// from managed code to SIDRUNEngineX and back.
        /// </summary>
        public void CleanUpNativeData(System.IntPtr pNativeData)
        {
            System.Runtime.InteropServices.Marshal.FreeHGlobal(_pNativeMem);
        }

        /// <summary>
        /// The class provides custom marshalling functionality for SIDRUNInput objects 
        /// from managed code to SIDRUNEngineX and back.
        /// </summary>
        public int GetNativeDataSize()
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// The class provides custom marshalling functionality for SIDRUNInput objects 
        /// from managed code to SIDRUNEngineX and back.
        /// </summary>
        public IntPtr MarshalManagedToNative(object ManagedObj)
        {
            //Get the size required for all of the fields and assign memory
            int iTotalStructureSize = IntelFortranMarshaling.GetNativeObjectSize(ManagedObj);
            int iTotalArraySize = IntelFortranMarshaling.GetNativeArrayDataSize(ManagedObj);

            // One block holds the fixed-size structure first and all array data after it. For
            // example, 200 structure bytes and 64 array bytes give 264 bytes, with the arrays
            // starting at offset 200.
            _pNativeMem = System.Runtime.InteropServices.Marshal.AllocHGlobal(iTotalStructureSize + iTotalArraySize);

            //Use the copy function to copy from the class and save the arrays to the end of the 
            //define memory space
            IntPtr pNetEnd = new IntPtr(_pNativeMem.ToInt64() + iTotalStructureSize);
            // pNetEnd is passed by ref so the copier can move it past each array it writes. The
            // last argument is true only when site.irrev_units equals 1. The cast requires
            // ManagedObj to be a SIDRUNInput.
            IntelFortranMarshaling.MarshalManagedObjectToFortran(_pNativeMem, ref pNetEnd, ManagedObj, (ManagedObj as SIDRUNInput).site.irrev_units == 1);

            return _pNativeMem;
        }

        /// <summary>
        /// The class provides custom marshalling functionality for SIDRUNInput objects 
        /// from managed code to SIDRUNEngineX and back.
        /// </summary>
        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            throw new System.NotSupportedException();
        }

    }
}

/*
 * Custom marshaler for SIDRUN output. Going out, it only allocates an unmanaged buffer of the size
 * IntelFortranMarshaling reports and writes nothing into it. Coming back, it fills a new
 * SIDRUNOutput from that buffer, optionally converting values. CleanUpNativeData then frees the
 * buffer.
 */
using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    class SIDRUNOutputMarshaler : ICustomMarshaler
    {
        static SIDRUNOutputMarshaler marshaler;

        private bool _doConversions;

        /// <summary>
        /// Returns one shared instance; the cookie is ignored.
        /// </summary>
        public static ICustomMarshaler GetInstance(string cookie)
        {
            if (marshaler == null) marshaler = new SIDRUNOutputMarshaler();

            return marshaler;
        }

        /// <summary>
        /// Stored on the shared instance, so it applies to every marshalled call.
        /// </summary>
        public bool DoConversions { get { return _doConversions; } set { _doConversions = value; } }

        public void CleanUpManagedData(object ManagedObj)
        {
            
        }

        public void CleanUpNativeData(IntPtr pNativeData)
        {
            Marshal.FreeHGlobal(pNativeData);
        }

        public int GetNativeDataSize()
        {
            // -1 is the value ICustomMarshaler expects for data that is not a value type.
            return -1;
        }

        public IntPtr MarshalManagedToNative(object ManagedObj)
        {
            int size = IntelFortranMarshaling.GetNativeObjectSize(ManagedObj);
            return Marshal.AllocHGlobal(size);
        }

        public object MarshalNativeToManaged(IntPtr pNativeData)
        {
            SIDRUNOutput output = new SIDRUNOutput();
            IntelFortranMarshaling.MarshalFortranToManagedObject(pNativeData, output, DoConversions);
            return output;
        }
    }
}

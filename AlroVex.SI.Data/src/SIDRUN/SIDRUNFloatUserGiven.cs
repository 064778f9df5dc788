using System;
using System.Runtime.InteropServices;

namespace AlroVex.SI.Data.SIDRUN
{
    /// <summary>
    /// An input value together with the flag that says whether the user gave it (X and X_user of
    /// an entity). The engine reads it as a float followed by an int (1 = user given).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SIDRUNFloatUserGiven
    {
        public float value;
        public int usergiven;

        public SIDRUNFloatUserGiven(float value, bool usergiven)
        {
            this.value = value;
            this.usergiven = usergiven ? 1 : 0;
        }
    }
}

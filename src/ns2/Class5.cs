using System;
using System.Runtime.InteropServices;

namespace ns2
{
    /// <summary>
    /// Calls of the FTDI D2XX driver. Each returns its status, and 0 means OK.
    /// </summary>
    internal static class Class5
    {
        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Open(uint uint_0, ref IntPtr intptr_0);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Close(IntPtr intptr_0);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Purge(IntPtr intptr_0, uint uint_0);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetBitMode(IntPtr intptr_0, byte byte_0, byte byte_1);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetDataCharacteristics(IntPtr intptr_0, byte byte_0, byte byte_1, byte byte_2);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetBaudRate(IntPtr intptr_0, uint uint_0);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetTimeouts(IntPtr intptr_0, uint uint_0, uint uint_1);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetLatencyTimer(IntPtr intptr_0, byte byte_0);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Write(IntPtr intptr_0, byte[] byte_0, uint uint_0, ref uint uint_1);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Read(IntPtr intptr_0, byte[] byte_0, uint uint_0, ref uint uint_1);
    }
}

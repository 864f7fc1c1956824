using System;
using System.Runtime.InteropServices;

namespace ns2
{
    /// <summary>
    /// Calls of the FTDI D2XX driver. Each returns its status, and 0 means OK.
    /// </summary>
    internal static class Ftd2xx
    {
        /// <summary>
        /// handle is set only when the status is 0, and a handle that opened must reach FT_Close.
        /// </summary>
        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Open(uint deviceNumber, ref IntPtr handle);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Close(IntPtr handle);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Purge(IntPtr handle, uint mask);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetBitMode(IntPtr handle, byte mask, byte mode);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetDataCharacteristics(IntPtr handle, byte wordLength, byte stopBits, byte parity);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetBaudRate(IntPtr handle, uint baudRate);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetTimeouts(IntPtr handle, uint readTimeout, uint writeTimeout);

        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_SetLatencyTimer(IntPtr handle, byte latency);

        /// <summary>
        /// count must not exceed buffer.Length; written tells how many bytes actually went out.
        /// </summary>
        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Write(IntPtr handle, byte[] buffer, uint count, ref uint written);

        /// <summary>
        /// A read can end at the read timeout with status 0 and read below count, so compare read
        /// with count.
        /// </summary>
        [DllImport("ftd2xx.dll")]
        internal static extern uint FT_Read(IntPtr handle, byte[] buffer, uint count, ref uint read);
    }
}

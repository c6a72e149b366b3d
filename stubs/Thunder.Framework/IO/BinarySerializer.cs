// Stand-in for the Thunder.Framework library, which is not available: reads a fixed-layout record
// out of a byte array, as NVR_Server.DeviceLogData calls it.
using System;
using System.Runtime.InteropServices;

namespace Thunder.Framework.IO
{
    public static class BinarySerializer
    {
        /// <summary>
        /// Marshals the Marshal.SizeOf(typeof(T)) bytes that start at index into a T, so its
        /// StructLayout and MarshalAs attributes hold. Too few bytes left throws.
        /// </summary>
        public static T Bytes2Struct<T>(byte[] data, int index)
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr buffer = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, index, buffer, size);
                return Marshal.PtrToStructure<T>(buffer);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}

/*
 * Parses a device log blob into a device GUID, a timestamp and an array of Device_Status records.
 * The constructor keeps the raw bytes and parses them at once. If parsing throws, ID is reset to
 * Guid.Empty, which marks a bad blob, but Date and Logs may still hold whatever was read before
 * the failure.
 */
using System;
using Thunder.Framework.IO;
using System.Runtime.InteropServices;
using NetCommand;

namespace NVR_Server
{
    public class DeviceLogData
    {
        private byte[] dat;
        private Guid _ID;
        private Device.Device_Status[] _Logs;
        private DateTime _Date;
        public DeviceLogData(byte[] dat)
        {
            this.dat = dat;
            _Logs = null;
            _ID = Guid.Empty;
            try
            {
                GetLog();
            }
            catch (Exception)
            {
                _ID = Guid.Empty;
            }
        }

        public Guid ID
        {
            get { return _ID; }
        }

        public byte[] ToBytes
        {
            get { return dat; }
        }

        public Device.Device_Status[] Logs
        {
            get { return _Logs; }
        }

        public DateTime Date
        {
            get { return _Date; }
        }

        private void GetLog()
        {
            // Layout: 16 GUID bytes, then an 8-byte DateTime.ToBinary value at offset 16, then
            // records from offset 24. A blob of 24 bytes or fewer is left unparsed.
            if (dat != null && dat.Length > 24)
            {
                byte[] IDB = new byte[16];
                Array.Copy(dat, IDB, IDB.Length);
                _ID = new Guid(IDB);
                _Date = DateTime.FromBinary(BitConverter.ToInt64(dat, 16));

                int iLength = Marshal.SizeOf(typeof(Device.Device_Status));

                // Only whole records are read. With 16-byte records, 80 bytes give (80-24)/16 = 3
                // logs and the last 8 bytes are dropped.
                Int32 logCount = (dat.Length - 24)/iLength;
                if (logCount > 0)
                {
                    _Logs = new Device.Device_Status[logCount];
                    Int32 point = 24;

                    for (Int32 i = 0; i < logCount; i++)
                    {
                        _Logs[i] = BinarySerializer.Bytes2Struct<Device.Device_Status>(dat, point);
                        point += iLength;
                    }
                }
            }
        }
    }
}

/*
 * Defines bit flags and a packed record that describe a device's state, plus TransferStatus.
 * Device's constants are grouped in regions named after the fields of Device_Status.
 * TransferStatus packs transfer progress, a two-bit link flag, a nearby-WLAN count, a file count
 * and an error bit into one Int32, and unpacks it again. It can be built from the five parts or
 * from the packed word, and isTransfer converts in either direction.
 */
using System;
using System.Runtime.InteropServices;
using Thunder.Framework;

namespace NetCommand
{
    // gps lock    device_other
    //0            1 2 4 状态
    //             1 0 0 设备开机
    //             0 1 0 设备关机
    //             0 0 1 设备从硬设定点开关机
    ///////////////////////////////
    //             0 0 0 检修站上电
    //1            1 0 0 收到 3012 on gps_thread和中央沟通                
    //             0 1 0 检修站下确认gps_Lock
    //             0 0 1 检修站无gps_Lock讯号
    ////////////////////////////////
    //             0 0 0 检修站上电
    //2            0 0 0      on gps_thread和中央沟通
    //             0 0 1 gps_lock

    [Local("设备状态区")]
    public class Device
    {
        #region Server状态
        /// <summary>
        /// 设备启动
        /// </summary>
        public const Int32 Server_Online = 1;
        /// <summary>
        /// 中央大Server已经反映
        /// </summary>
        public const Int32 Server_Center = 2;
        /// <summary>
        /// 档案传输中
        /// </summary>
        public const Int32 Server_FileTrans = 4;
        /// <summary>
        /// WANServer Active
        /// </summary>
        public const Int32 Server_WANServer = 8;
        /// <summary>
        /// 偵測到無線網路
        /// </summary>
        public const Int32 Server_WLAN = 16;
        #endregion
        #region Gps状态
        /// <summary>
        /// Gps状态  1:开启
        /// </summary>
        public const Int32 Gps_Open = 1;
        /// <summary>
        /// Gps状态  2:Gps_Lock
        /// </summary>
        public const Int32 Gps_Locked = 2;
        /// <summary>
        /// Gps状态  4:感应归零
        /// </summary>
        public const Int32 Gps_Stop = 4;
        #endregion
        #region 显示状态
        public const Int32 TouchScreen_OK = 1;
        #endregion
        #region 储存状态
        public const Int32 Store_Error = 0x1;
        public const Int32 Store_VideoOnline = 0x2;      
        #endregion
        #region 摄影机状态
        /// <summary>
        /// 摄影机线路正常
        /// </summary>
        public const Int32 Camera_Online = 0x1;
        /// <summary>
        /// 摄影机讯号消失
        /// </summary>
        public const Int32 Camera_NoSignal = 0x2;
        /// <summary>
        /// 摄影机讯号阻隔
        /// </summary>
        public const Int32 Camera_Block = 0x4;
        #endregion
        #region 设备状态 选项
        /// <summary>
        /// The Device_* options are distinct single bits from 0x1 to 0x8 and may be ORed together.
        /// </summary>
        public const Int32 Device_Key = 0x1;
        public const Int32 Device_Update = 0x2;
        public const Int32 Device_Boot = 0x4;
        public const Int32 Device_Charge = 0x8;
        #endregion

        public const Int32 Device_PowerManagmentOffline = 0x16;
        /// <summary>
        /// Pack=1 makes this record 16 bytes: 2 for Time, one each for the four byte fields, 2 for
        /// DeviceOther and 8 for the four Camera shorts. DeviceLogData slices its blob by
        /// Marshal.SizeOf of this struct, so adding or resizing a field changes how stored logs are
        /// split.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Device_Status
        {
            public UInt16 Time;
            public Byte Server;        //bit state: Server Online; Server_Center;
            public Byte GpsPort;       //bit state: Recieve Data
            public Byte TouchScreen;
            public Byte Store;        //bit state:
            public Int16 DeviceOther;
            /// <summary>
            /// Exactly four Int16 entries when marshaled, one per camera slot.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
            public Int16[] Camera;
        }
    }

    /// <summary>
    /// Packed word layout: bits 0-9 hold the percent in tenths (0-1000), bits 10-11 Flag, bits
    /// 12-14 WifiSignal, bits 15-25 RemainCount and bit 26 DvrError.
    /// </summary>
    public struct TransferStatus
    {
        public int TransferPercent;
        public int Flag;
        public int WifiSignal;
        public int RemainCount;
        public bool DvrError;

        /// <summary>
        /// Scratch copies rewritten by every conversion; the public fields hold the real state.
        /// </summary>
        private int _isTransfer;
        private int _DvrError;
        /// <summary>
        /// 检修站传输和汇报状态(BitStream) 结构如下:
        /// BYTE / Bit       | 7  6  5  4  3  2  1  0|  节点意义                              |
        /// ------------------------------------------------------------------------------------
        /// 传输进度之区域                                                                      \
        /// 1 (BYTE0)        |                       |  传输进度之 0~100%                     /
        /// 2 (BYTE1)        |    | Gps| Wa| Phy|    |  传输进度之区域                        \ Flag
        /// Gps: 传输时,Gps是否锁定;                                                           /  载波区
        /// Wa : 传输时,偵測到WLAN讯号强度;                                                   /
        /// Phy: 传输时,连接到wlan0且偵测到 PHY; (连接Lan)                                   /
        /// Wifi传输扫描区域                                                                    \
        /// (BYTE1)         |                |    | So|    | 附近含有无线网路设备个数            / 时间
        ///                                                                                       分割区域
        /// (BYTE3)(BYTE4)   |                                | 传输档案个数                     \
        /// (BYTE3)(BYTE4)   |_______________________________ | 是否有错误物件传输               / 单位
        /// 
        /// </summary>
        public int isTransfer
        {
            // Rebuilds the word from the public fields on every read, so it tracks their current
            // values. No field is masked first, so each must fit its width (Flag 0-3, WifiSignal
            // 0-7, RemainCount 0-2047) or it overlaps the next field.
            get
            {
                _isTransfer = 0;
                _isTransfer |= TransferPercent;
                _isTransfer |= Flag << 10;
                _isTransfer |= WifiSignal << 12;
                _isTransfer |= RemainCount << 15;
                _DvrError = DvrError ? 1 : 0;
                _isTransfer |= _DvrError << 26;

                return _isTransfer;
            }
            // Zeroes every part, then decodes value with the same masks and shifts the getter
            // uses, in reverse.
            set
            {
                _isTransfer = value;
                TransferPercent = 0;
                WifiSignal = 0;
                Flag = 0;
                RemainCount = 0;
                DvrError = false;

                // The 10-bit field can read up to 1023, so anything above 1000 is clamped to 1000.
                TransferPercent = value & 0x3FF;
                TransferPercent = TransferPercent > 1000 ? 1000 : TransferPercent;

                Flag = value & 0xC00;
                Flag >>= 10;

                WifiSignal = value & 0x7000;
                WifiSignal >>= 12;

                // 0x3FF8000 selects bits 15-25, giving RemainCount a range of 0-2047.
                RemainCount = value & 0x3FF8000;
                RemainCount >>= 15;

                _DvrError = value & 0x4000000;
                _DvrError >>= 26;
                if (_DvrError == 1)
                {
                    DvrError = true;
                }

            }
        }

        /// <summary>
        /// Same decoding as the isTransfer setter. The zeroing first gives every field of the
        /// struct a value before the constructor reads them back.
        /// </summary>
        public TransferStatus(int v)
        {
            _isTransfer = v;

            TransferPercent = 0;
            WifiSignal = 0;
            Flag = 0;
            RemainCount = 0;
            _DvrError = 0;
            DvrError = false;

            TransferPercent = v & 0x3FF;
            TransferPercent = TransferPercent > 1000 ? 1000 : TransferPercent;

            Flag = v & 0xC00;
            Flag >>= 10;

            WifiSignal = v & 0x7000;
            WifiSignal >>= 12;

            RemainCount = v & 0x3FF8000;
            RemainCount >>= 15;

            _DvrError = v & 0x4000000;
            _DvrError >>= 26;
            if (_DvrError == 1)
            {
                DvrError = true;
            }
        }

        /// <summary>
        /// 将设备状态转换为bitstream
        /// 设备状态bit区段的第一部分为传输状态，如传输的百分比和当前是否连接GPS模块等情况
        /// </summary>
        /// <param name="tranp">传输的百分比，最大为1000，对应百分比的100.0%</param>
        /// <param name="flag">当前GPS模块的状态,如：1-GPS是否锁定，2-是否检测到WIFI讯号，3-是否连结到，4-同时以上,(连结Eth0)</param>
        /// <param name="wifisignal">相邻的wifi SSID的数量</param>
        /// <param name="count">传输文件的数量</param>
        /// <param name="dvrerror">与Dvr通讯是否发生错误</param>
        public TransferStatus(Int32 tranp, Int32 flag, Int32 wifisignal, Int32 count, bool dvrerror)
        {
            // Example: (500, 1, 3, 7, false) packs to 500 | 1<<10 | 3<<12 | 7<<15 = 500 + 1024 +
            // 12288 + 229376 = 243188. Decoding 243188 returns the same five values.
            _isTransfer = 0;

            TransferPercent = tranp;
            Flag = flag;
            WifiSignal = wifisignal;
            RemainCount = count;            
            DvrError = dvrerror;
            _DvrError = 0;
            if (dvrerror)
            {
                _DvrError = 1;
            }
            _isTransfer |= TransferPercent;
            _isTransfer |= Flag << 10;
            _isTransfer |= WifiSignal << 12;
            _isTransfer |= RemainCount << 15;
            _isTransfer |= _DvrError << 26;
        }
    }
}

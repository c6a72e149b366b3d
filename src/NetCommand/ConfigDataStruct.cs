/*
 * Declares the fixed-size records and bit-flag sets that carry device configuration, server and
 * FTP endpoints, device status, debug snapshots and video frame requests. ConfigDataStruct wraps a
 * version, a 16-byte hash and a 608-byte parameter block. ConfigParamentStruct groups the DVR,
 * file-cleanup, GPS and Wi-Fi parameter records, each padded with a reserve array.
 * WORK_STATUS_INFO and SYSTEM_STATUS define single-bit Int64 masks, and SYSTEM_STATUS also keeps
 * one static Value that MakeValue sets or clears bit by bit. Field order and every SizeConst fix
 * each struct's marshaled byte image.
 */
using System;
using System.Runtime.InteropServices;
using Thunder.Framework;

namespace NetCommand
{
    /// <summary>
    /// Hash and Parament are ByValArray fields that marshal as exactly 16 and 608 bytes, so they
    /// should be allocated at those lengths before the struct is marshaled.
    /// </summary>
    [Local("设定参数档")]
    public struct ConfigDataStruct
    {
        [Local("版本编号")]
        public UInt16 Version;
        [Local("设定档Hash值")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public Byte[] Hash;
        [Local("设定档资料")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=608)]
        public Byte[] Parament;
    }
    /// <summary>
    /// Each value is a single bit, so settings combine with OR. DebugCode | MotionDetect is 0x5,
    /// and a setting is on when (value &amp; flag) != 0.
    /// </summary>
    [Local("设定档 Flag命令码 Bit型态")]
    public enum ConfigFlag
    {
        /// <summary>
        /// 是否需开启debug码
        /// </summary>
        DebugCode = 0x1,
        /// <summary>
        /// 是否关机当Server端接收完成
        /// </summary>
        ShutdownWhenTransEnd = 0x2,
        /// <summary>
        /// 是否开启动态影像侦测
        /// </summary>
        MotionDetect = 0x4,
        /// <summary>
        /// 是否取得GPS时间
        /// </summary>
        GPSTime = 0x8
    }

    /// <summary>
    /// Flag is an Int64 control word, and Reserve pads the record with 92 spare bytes after
    /// DebugKey.
    /// </summary>
    public struct ConfigParamentStruct
    {
        [Local("控制位")]
        public Int64 Flag;
        /// <summary>
        /// UpdatePack is a ByValTStr of 100 slots, so at most 99 characters survive marshaling,
        /// since the last slot holds the terminator.
        /// </summary>
        [Local("档名")]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=100)]
        public String UpdatePack;
        [Local("DVR参数")]
        public DVRParamentStruct DVR;
        [Local("档案空间清除机制")]
        public FileCleanStruct FileClean;
        [Local("GPS参数")]
        public GPSParamentStruct GPS;
        [Local("WIFI参数")]
        public WifiParamentStruct Wifi;
        [Local("Debug码")]
        public Int64 DebugKey;
        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=92)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// RecDelay and RecTime are in seconds per their tags. Reserve adds 99 spare bytes after
    /// ShowOSDString.
    /// </summary>
    public struct DVRParamentStruct
    {
        /// <summary>
        /// 录影延迟时间 指点过车辆之后会一直多录制的秒数
        /// </summary>
        [Local("录影延迟录制(s)")]
        public Int32 RecDelay;
        /// <summary>
        /// 录影档案的长度
        /// </summary>
        [Local("录影档案长度(s)")]
        public Int32 RecTime;
        /// <summary>
        /// 选择彩色影像的毁道
        /// </summary>
        [Local("影像毁道")]
        public Int16 VChannel;
        /// <summary>
        /// 设定影像压缩汇流第(可为影像档案大小参考)
        /// </summary>
        [Local("影像位流")]
        public Int16 VideoBitrate;
        /// <summary>
        /// 影像解析度
        /// </summary>
        [Local("影像解析度")]
        public Int16 VideoRes;
        /// <summary>
        /// 影像档案OSD状态资讯
        /// </summary>
        [Local("资料流OSD状态资讯")]
        public Boolean ShowOSDString;
        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=99)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// SpeedLimit is in km/h and the interval and total-time fields are in seconds, per their tags.
    /// TimeZone is a signed Int16, so negative offsets fit.
    /// </summary>
    public struct GPSParamentStruct
    {
        /// <summary>
        /// GPS模组资料读取的串列槠缐大小 阀值
        /// </summary>
        [Local("GPS模组资料读取的串列槠缐阀值")]
        public Int32 ReadBufferSize;
        /// <summary>
        /// 记录时间点取样时间
        /// </summary>
        [Local("记录时间点取样间格(s)")]
        public Int32 RecordInterval;
        /// <summary>
        /// 超速检查历史纪录点数
        /// </summary>
        [Local("超速检查历史纪录点数")]
        public Int32 SpeedCount;
        /// <summary>
        /// 超速警告速度
        /// </summary>
        [Local("超速警告速度(km/h)")]
        public Int32 SpeedLimit;
        /// <summary>
        /// 超出时间限制提示警告时间间隔
        /// </summary>
        [Local("超出时间限制提示(s)")]
        public Int32 TimeTotalAlarm;
        /// <summary>
        /// 是否超过永续时间
        /// </summary>
        [Local("开机判定是否移动时间累计(s)")]
        public Int32 TimeTotalGo;
        /// <summary>
        /// 写入缓冲槠缐区
        /// </summary>
        [Local("写入缓冲槠缐区")]
        public Int32 WriteBufferSize;       
        /// <summary>
        /// 时间差
        /// </summary>
        [Local("时间差")]
        public Int16 TimeZone;
        /// <summary>
        /// 超速等级
        /// 只在与速度增加又超出限制速度时
        /// 会被启动
        /// </summary>
        [Local("超速警告等级")]
        public UInt16 SpeedLevel;
        /// <summary>
        ///  是否超速不录制
        /// </summary>
        [Local("是否超速不录制")]
        public Boolean NoRecordWhenSpeedUp;
        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 97)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// WifiResetInterval is in seconds. The 100-byte Reserve follows it.
    /// </summary>
    public struct WifiParamentStruct
    {
        /// <summary>
        /// 每隔多久的时间会重置WIFI
        /// </summary>
        [Local("WIFI重置间隔(s)")]
        public Int32 WifiResetInterval;

        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// ServerIP holds four bytes, one per IPv4 octet, and must be allocated at that length.
    /// </summary>
    public struct Server_Info
    {
        [Local("服务器IP")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public Byte[] ServerIP;
        [Local("服务器端口")]
        public Int32 ServerPort;
        [Local("服务器类型")]
        public Byte ServerType;
        [Local("服务器时间")]
        public DateTime ServerTime;
        [Local("服务器ID")]
        public Guid ServerID;
        [Local("版本")]
        public UInt16 Version;
        [Local("参数版")]
        public UInt16 ParaVersion;
        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// Host, User, Pwd and Path are fixed-width strings of 20, 16, 10 and 20 slots, so at most 19,
    /// 15, 9 and 19 characters are kept. Longer values are cut when marshaled.
    /// </summary>
    public struct Ftp_Info
    {
        public Guid ID;
        [Local("FTP服务器地址")]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=20)]
        public String Host;
        [Local("FTP端口")]
        public Int32 Port;
        [Local("FTP用户名")]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public String User;
        [Local("FTP密码")]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String Pwd;
        [Local("FTP路径")]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public String Path;
        [Local("与FTP服务器同步时间")]
        public UInt16 Version;
        [Local("服务器IP")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public Byte[] ServerIP;
        [Local("服务器端口")]
        public UInt16 ServerPort;
    }

    [Local("传输协议分类")]
    public enum ProtocolType
    {
        [Local("UDP协议")]
        UDP = 0,
        [Local("TCP协议")]
        TCP = 1,
    }

    /// <summary>
    /// CarNo keeps at most 11 characters. HardKey is a 16-byte array, the same width as the ID
    /// Guid.
    /// </summary>
    public struct Device_Info
    {
        [Local("装置编号")]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public String CarNo;
        [Local("装置ID")]
        public Guid ID;
        [Local("安装相机GUID")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public Byte[] HardKey;
    }

    /// <summary>
    /// Unlike most arrays here, FileList has no MarshalAs size, so it is a variable-length managed
    /// array rather than part of a fixed byte image.
    /// </summary>
    public struct File_Info
    {
        public Guid ID;
        public Int32 StationType;
        public Int32 CommandType;
        public String[] FileList;
    }

    public struct FileCleanStruct
    {
        [Local("档案清除时间限制")]
        public Int32 Delay;
        [Local("档案清除磁盘限制")]
        public Int32 SizeLimit;
        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=22)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// Seven UInt16 counters that share one 2-byte alignment, so the record is 14 bytes with no
    /// padding.
    /// </summary>
    public struct ResetBootLogStruct
    {
        public UInt16 RemoteBoot;
        public UInt16 DebugBoot;
        public UInt16 MACBoot;
        public UInt16 VideoFail;
        public UInt16 GPSPortFail;
        public UInt16 SafeAreaNet;
        public UInt16 Unknow;
    }

    /// <summary>
    /// SystemValue is a 64-bit status word into which the single-bit SYSTEM_STATUS constants fit.
    /// </summary>
    public struct SystemInfoStruct
    {
        /// <summary>
        /// 禁用不明状态
        /// SystemStatus 64Bits状态位
        /// </summary>
        public Int64 SystemValue;
        /// <summary>
        /// 电压 V.V
        /// </summary>
        public UInt16 VoltageIn;
        /// <summary>
        /// 电压 V.V
        /// </summary>
        public UInt16 VoltageOut;
        /// <summary>
        /// 装置温度
        /// [0]:  MB CPU 中央处理器温度
        /// [1]:  GPU 显示核心温度
        /// [2]:  Baseboard 主机版温度
        /// [3]:  机内温度 (机箱内侧温度)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public UInt16[] Temperature;
        /// <summary>
        /// 空闲存储区大小
        /// </summary>
        public UInt64 DiskFree;
        /// <summary>
        /// WANServer建立起联机时开机次数
        /// </summary>
        public UInt32 BootCount;
        /// <summary>
        /// 总执行时间
        /// </summary>
        public UInt64 RunTimeCount;
        /// <summary>
        /// 开机之后执行时间
        /// </summary>
        public UInt64 RunTimeAfterBoot;
        /// <summary>
        /// 连结摄影机数量
        /// </summary>
        public Byte VideoArrayCount;
        /// <summary>
        /// 充电状态 0:未充电 1: 充电中
        /// </summary>
        public Byte Charge;
        /// <summary>
        /// 引擎开关状态 0:引擎关闭 1:引擎开启
        /// </summary>
        public Byte PowerOnline;
        [Local("保留区")]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=29)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// Constants occupy bits 0-17 (0x1 to 0x20000) and bits 24-30 (READER_00 to READER_06). Bits
    /// 18-23 and from 31 upward have no name. Combine with OR and test with AND; for example,
    /// TICKET_READY | CALLIN = 0x5.
    /// </summary>
    public class WORK_STATUS_INFO
    {
        /// <summary>
        /// 无讯号 (预设)
        /// </summary>
        public const Int64 NULL = 0;
        /// <summary>
        /// 票卡准备好
        /// </summary>
        public const Int64 TICKET_READY = 0x1;
        /// <summary>
        /// 票卡已放回机台
        /// </summary>
        public const Int64 TICKET_FINISH = 0x2;
        /// <summary>
        /// 是否 Input 触发
        /// </summary>
        public const Int64 CALLIN = 0x4;
        /// <summary>
        /// 换票讯号发出
        /// </summary>
        public const Int64 CHANGETICKET_FINISH = 0x8;
        /// <summary>
        /// 是否为手动拿走票卡
        /// </summary>
        public const Int64 CHANGETICKET_MANUL = 0x10;
        /// <summary>
        /// 已插入一张票卡
        /// </summary>
        public const Int64 OIL_TICKET_FINISH = 0x20;
        public const Int64 Server_NewZibgeeCardIn = 0x40;
        public const Int64 Server_DriverPressButton = 0x80;
        public const Int64 Server_GetTicket_1 = 0x100;
        public const Int64 Server_GetTicket_2 = 0x200;
        public const Int64 Server_GetTicket_3 = 0x400;
        public const Int64 Server_GetTicket_4 = 0x800;
        public const Int64 Server_CanInOilstore = 0x1000;
        public const Int64 Server_OpenInDoor = 0x2000;
        public const Int64 Server_OilIsFull = 0x4000;
        public const Int64 Server_OpenOutDoor = 0x8000;
        public const Int64 Server_ProcEND = 0x10000;
        public const Int64 Server_ErrState = 0x20000;
        public const Int64 READER_00 = 0x1000000;
        public const Int64 READER_01 = 0x2000000;
        public const Int64 READER_02 = 0x4000000;
        public const Int64 READER_03 = 0x8000000;
        public const Int64 READER_04 = 0x10000000;
        public const Int64 READER_05 = 0x20000000;
        public const Int64 READER_06 = 0x40000000;
    }

    /// <summary>
    /// DVR所在状态
    /// </summary>
    public class SYSTEM_STATUS
    {
        public const Int64 HardVerify = 0x01;
        public const Int64 GPS = 0x02;
        public const Int64 VideoServer = 0x04;
        public const Int64 VideoRecord = 0x08;
        public const Int64 Camera_01 = 0x10;
        public const Int64 Camera_02 = 0x20;
        public const Int64 Camera_03 = 0x40;
        public const Int64 Camera_04 = 0x80;
        public const Int64 Display = 0x100;
        public const Int64 WIFI = 0x200;
        /// <summary>
        /// Value is one static shared by all code in the process. It starts at 0 and changes
        /// through MakeValue or direct assignment.
        /// </summary>
        public static Int64 Value;
        /// <summary>
        /// When flag is true, the mask is ORed in. When false, Value is ANDed with the mask's
        /// complement to clear it. Other bits stay as they were. Example: from 0x0A, MakeValue(GPS,
        /// false) gives 0x08, then MakeValue(WIFI, true) gives 0x208.
        /// </summary>
        public static void MakeValue(Int64 value, Boolean flag)
        {
            if (flag)
            {
                Value |= value;
            }
            else
            {
                Value &= ~value;
            }
        }
    }

    /// <summary>
    /// IP is text here, at most 19 characters, while DVR_Info_Response carries it as four raw
    /// bytes.
    /// </summary>
    public struct DVR_Info
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=20)]
        public String IP;
        public Int32 Port;
        public Guid ID;
        /// <summary>
        /// 装置状态(同步用的传输状态码)
        /// </summary>
        public Int32 isTransfer;
        /// <summary>
        /// 云服务器版本
        /// </summary>
        public UInt16 Version;
        /// <summary>
        /// 认证
        /// </summary>
        public Boolean isAuth;
    }

    /// <summary>
    /// Field order differs from DVR_Info: IP, TransferSpeed and a 12-byte Reserve come first, so
    /// the two structs do not share a byte image.
    /// </summary>
    public struct DVR_Info_Response
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public Byte[] IP;
        public UInt32 TransferSpeed;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=12)]
        public Byte[] Reserve;
        
        public Int32 Port;
        public Guid ID;
        /// <summary>
        /// 装置状态(同步用的传输状态码)
        /// </summary>
        public Int32 isTransfer;
        /// <summary>
        /// 云服务器版本
        /// </summary>
        public UInt16 Version;
        /// <summary>
        /// 认证
        /// </summary>
        public Boolean isAuth;
        /// <summary>
        /// Embeds the 16-byte packed Device_Status by value. Its isTransfer word can be split into
        /// parts with the TransferStatus(int) constructor.
        /// </summary>
        public Device.Device_Status Status;
    }

    /// <summary>
    /// Boolean fields such as Gps_SatLock carry no MarshalAs, so by default they marshal as 4-byte
    /// Win32 BOOLs. BootCount and SystemInfo embed whole records by value.
    /// </summary>
    public struct Debug_Info
    {
        public Guid ID;
        public Boolean Gps_SatLock;
        public Int32 Gps_SatCount;
        public Double Gps_Speed;
        public Double Gps_Angle;
        public Boolean Gps_Alarm;
        public Boolean Gps_isMoving;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public String Gps_LatitudeString;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=16)]
        public String Gps_LongitudeString;
        public Double Gps_Altitude;
        public Int64 FileClean_FreeSize;
        public DateTime PowerOffTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=12)]
        public String Device_CarNo;
        public Int32 FtpTransfer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
        public Byte[] Key;
        public Boolean isVerify;
        public DateTime ServerUpdateTime;
        public Guid ServerID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=4)]
        public Byte[] ServerIP;
        public Boolean RecoderRun;
        public Int32 FileTransCount;
        public Int32 FtpTransCount;
        public Byte Shell;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
        public Byte[] DebugKey;
        public Int32 AlarmCode;
        public Double PDOP;
        public Double HDOP;
        public Double VDOP;
        public Byte GPSPort;
        /// <summary>
        /// WifiMAC is six bytes, the length of a MAC address.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
        public Byte[] WifiMAC;
        public Int32 NetDelay;
        public Int64 Work_Status;
        public ResetBootLogStruct BootCount;
        public SystemInfoStruct SystemInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=32)]
        public Byte[] Reserve;
    }

    /// <summary>
    /// FrameSize and Port are UInt16, which caps both at 65535.
    /// </summary>
    public struct VideoFrameQueryStruct
    {
        public UInt16 SessionID;
        public DateTime SendTime;
        public UInt16 Channel;
        public Guid ID;
        public UInt16 FrameSize;
        public UInt16 Port;
        public Byte Protocol;
    }

    /// <summary>
    /// Data has no fixed size, so a frame of any length can be held. SessionID has the same UInt16
    /// width as in VideoFrameQueryStruct.
    /// </summary>
    public struct VideoFrameStruct
    {
        public UInt16 SessionID;
        public Byte[] Data;
    }
}

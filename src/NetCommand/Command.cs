using System;
using System.Runtime.InteropServices;

using Thunder.Framework;

namespace NetCommand
{
    [Local("传输介面指令定义")]
    public class Command
    {
        /// <summary>
        /// These numeric values are wire codes. Renumbering breaks devices that already use them.
        /// </summary>
        public enum SYSTEM_CONFIG_COMMAND
        {
            /// <summary>
            /// 空
            /// </summary>
            NULL = 0,
            /// <summary>
            /// 设置车辆编号
            /// </summary>
            SET_CARNO = 1,
            /// <summary>
            /// 设置装置ID
            /// </summary>
            SET_ID = 2,
            /// <summary>
            /// 设置认证信息
            /// </summary>
            SET_AUTH = 3,
            /// <summary>
            /// 重置设定包 资料流保留 ID保留
            /// </summary>
            SET_CONFIG_RESET = 4,
            /// <summary>
            /// 设置时间
            /// </summary>
            SET_DVRTIMESYNC = 5,
            /// <summary>
            /// 设置GPS时间
            /// </summary>
            SET_GPSTIME = 6,
            /// <summary>
            /// 设置 更新档案包
            /// </summary>
            UPDATE_PACK = 7,
            /// <summary>
            /// 立即更新 
            /// </summary>
            UPDATE_VERSION = 8,
            /// <summary>
            /// 系统Shell指令
            /// </summary>
            SYSTEM_SHELL = 9,
            /// <summary>
            /// 系统Debug码
            /// </summary>
            SYSTEM_DEBUG_CODE = 10,
            /// <summary>
            /// 设置WLAN的MAC码
            /// </summary>
            SYSTEM_MAC_SET = 11,
            /// <summary>
            /// 设置WLAN IP
            /// </summary>
            SYSTEM_IP_SET = 12,
            /// <summary>
            /// 设置装置标记
            /// </summary>
            SYSTEM_MARK = 13,
            /// <summary>
            /// 要求开机日志
            /// </summary>
            SYSTEM_REQLOG = 14,
            /// <summary>
            /// 移除开机日志
            /// </summary>
            SYSTEM_DELLOG = 15,
            /// <summary>
            /// 设置开机日志
            /// </summary>
            SYSTEM_SETLOG = 16,
            /// <summary>
            /// 系统参数
            /// </summary>
            SYSTEM_PARA = 17,
            /// <summary>
            /// 杂项讯息  0100 0000 -> 
            /// 从左开始数，左1代表 debug码
            ///                     左2代表 shutdown;
            ///                     左3...未定义
            ///                     左4代表 Motion Detect;
            /// </summary>
            MISC_MSG = 18,
            /// <summary>
            /// DVR参数恢复预设值 (但不包含wifi的参数)
            /// </summary>
            SYSTEM_INIT = 19
        }

        public enum ServerCommandType
        {
            NULL = 0,
            /// <summary>
            /// 即时影像
            /// </summary>
            LIVEVIDEO = 1,
            /// <summary>
            /// 历史影像
            /// </summary>
            HISTORYVIDEO = 2,
            /// <summary>
            /// 资料
            /// </summary>
            INFO = 3
        }

        /// <summary>
        /// Members from SERVER_INFO onward are numbered implicitly, SERVER_INFO = 3 through
        /// TRANS_STOP = 20. Inserting a member shifts every later wire code, so new members belong
        /// at the end.
        /// </summary>
        public enum CommadType
        {
            /// <summary>
            /// 空读 空的TCP连线讯号
            /// </summary>
            NULL = 0,
            /// <summary>
            /// debug档
            /// </summary>
            DEBUG_INFO = 1,
            /// <summary>
            /// 搜寻装置
            /// </summary>
            SEARCH = 2,
            /// <summary>
            /// Server讯息
            /// </summary>
            SERVER_INFO,
            /// <summary>
            /// 来自Server端回应TCP连线
            /// </summary>
            SERVER_RESPONSE,
            /// <summary>
            /// 来自Server端FTP位置
            /// </summary>
            SERVER_FTP,
            /// <summary>
            /// 来自Server端的资料表
            /// </summary>
            SERVER_DATATABLE,
            /// <summary>
            /// 档案传输
            /// </summary>
            TRANS,
            /// <summary>
            /// 档案传输结束
            /// </summary>
            TRANS_END,
            /// <summary>
            /// 装置讯息
            /// </summary>
            DEVICE_INFO,
            /// <summary>
            /// 传输档案名
            /// </summary>
            TRANS_FILELIST,
            /// <summary>
            /// 系统关闭
            /// </summary>
            SYSTEM_SHUTDOWN,
            /// <summary>
            /// 系统重置
            /// </summary>
            SYSTEM_RESET,
            /// <summary>
            /// 系统配置相关指令
            /// </summary>
            SYSTEM_CONFIG,
            /// <summary>
            /// 测试与Server连线
            /// </summary>
            SYSTEM_PING,
            /// <summary>
            /// 讯息回应,关闭目前等候讯息之视窗
            /// </summary>
            SYSTEM_MSG_BACK,
            /// <summary>
            /// 呼叫DVR向Server要求指定档案
            /// </summary>
            SYSTEM_CONN_SERVER,
            /// <summary>
            /// DVR日志
            /// </summary>
            SYSTEM_LOG,
            /// <summary>
            /// DVR执行档案日志
            /// </summary>
            SYSTEM_RUNLOG,
            /// <summary>
            /// 限定范围影像档
            /// </summary>
            TRANS_TIME,
            /// <summary>
            /// 立即停止传输档案 但之传输纪录不会消失
            /// </summary>
            TRANS_STOP
        }
        /// <summary>
        /// 要求时间式调查的参数
        /// </summary>
        public struct TimeRequireParaStruct
        {
            /// <summary>
            /// 设定要求的伺服器类型
            /// 0: 所有云空传来的档案
            /// 1: 指定时间的档案
            /// </summary>
            public Byte ServerType;
            [Local("时间差")]
            public Ftp_Info FtpHost;
            /// <summary>
            /// 当SeverType == 1 生效
            /// </summary>
            public TimeLineStruct QueryTime;
            /// <summary>
            /// 要求模式
            /// </summary>
            public Int32 Mode;
        }
        /// <summary>
        /// 要求时间线征询
        /// </summary>
        public struct TimeLineStruct
        {
            public DateTime Start;
            public DateTime End;
            public Byte Mode;
        }

        /// <summary>
        /// Bit flags meant to be OR-ed together. Each IGNORE pair covers both outcomes of one
        /// condition, so setting both halves ignores that condition entirely.
        /// </summary>
        public enum RequireMode
        {
            SORT_BY_TIME_DESC = 0x1,
            SORT_BY_FLAG_DESC = 0x2,
            REQUIRE_ALARMRECORD = 0x4,
            REQUIRE_NORMALFILE = 0x8,
            FORCE_REQUIRE = 0x10,
            /// <summary>
            /// 忽略有wifi热点讯号
            /// </summary>
            IGNORE_AP = 0x20,
            /// <summary>
            /// 忽略没有wifi热点讯号
            /// </summary>
            IGNORE_NOAP = 0x40,
            /// <summary>
            /// 忽略和中央服务器联机
            /// </summary>
            IGNORE_SERVERCONNECT = 0x80,
            /// <summary>
            /// 忽略和中央服务器不联机
            /// </summary>
            IGNORE_SERVERDISCONNECT = 0x100,
            /// <summary>
            /// 忽略gps定位失败
            /// </summary>
            IGNORE_GPSFAIL = 0x200,
            /// <summary>
            /// 忽略gps定位成功
            /// </summary>
            IGNORE_GPSLOCK = 0x400,
        }
        /// <summary>
        /// Fixed layout of 16 + 4 + 5×8 + 4 + 16 + 484 = 564 bytes. The two arrays must be exactly
        /// 16 and 484 long when marshalled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct DeviceBaseInfoStruct
        {
            public Guid ID;
            [Local("GPS装置类型 1:RS232 2:USB")]
            public Int32 Type;
            [Local("经度")]
            public Double Longitude;
            [Local("纬度")]
            public Double Latitude;
            [Local("高度")]
            public Double Altitude;
            [Local("方位角")]
            public Double Angle;
            [Local("移动速度")]
            public Double Speed;
            [Local("状态")]
            public Int32 Flag;
            [Local("装置状态")]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=16)]
            public Byte[] DeviceStatus;
            [Local("保留区")]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=484)]
            public Byte[] Dat;
        }

        /// <summary>
        /// A command name of up to 19 characters plus a 1024-byte payload. Data should be allocated
        /// at full length before marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYSTEM_CONFIG_DATA
        {
            [Local("指令")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=20)]
            public String COMMAND;
            [Local("设定档")]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=1024)]
            public Byte[] Data;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYSTEM_CONFIG_SET_CARNO
        {
            [Local("车辆编号")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=20)]
            public String CarNo;    
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYSTEM_CONFIG_AUTH
        {
            [Local("指定网段IP")]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=256)]
            public Byte[] AuthKey;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct SYSTEM_MSG_BACK_STRUCT
        {
            /// <summary>
            /// Three identifiers let the reply be matched to its device, server and session.
            /// </summary>
            public Guid ID;
            public Guid ServerID;
            public Guid SessionID;
        }

        public struct RunLogParaStruct
        {
            public Ftp_Info FtpHost;
            public TimeLineStruct QueryTime;
        }

        public enum MessageServerCommandType
        {
            NULL = 0,
            /// <summary>
            /// 读取DVR装置信息
            /// </summary>
            DEVICE_INFO = 1,
            /// <summary>
            /// 工作讯息
            /// </summary>
            WORK_INFO = 2,
            /// <summary>
            /// GPS定位资料库档案的版本讯息
            /// </summary>
            GPS_DATAVER = 3
        }

        public enum MessageClientCommandType
        {
            NULL = 0,
            /// <summary>
            /// 传输DVR读取GPS定位资料档案
            /// </summary>
            GPS_DATAFILE = 1
        }

        /// <summary>
        /// Message is a fixed 500-character slot, so at most 499 characters. Reserve must be
        /// exactly 500 bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct MessageStruct
        {
            /// <summary>
            /// 讯息编号 辨别不同讯息 ( 讯息档案最新版本编号 )
            /// /// </summary>
            public Int32 ID;
            /// <summary>
            /// 开始时间
            /// </summary>
            public DateTime SendTime;
            /// <summary>
            /// 持续时间
            /// </summary>
            public Int32 Duration;
            /// <summary>
            /// 讯息类型
            /// </summary>
            public UInt16 Type;
            /// <summary>
            /// 解读讯息
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=500)]
            public String Message;
            /// <summary>
            /// 下载完档名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 500)]
            public Byte[] Reserve;
        }

        [StructLayout(LayoutKind.Sequential, Pack=1)]
        public struct MessageInfoStruct
        {
            public Guid ID;
            /// <summary>
            /// 区分讯息发送对像 1: 用户讯息(无法辨别装置类别) 2:讯息( 区分 工作的装置类别(DVR|NVR) )
            /// </summary>
            public Int32 DeviceType;
        }
    }

    /// <summary>
    /// A separate code space for UDP traffic. Its values overlap the TCP command enums and must not
    /// be mixed with them.
    /// </summary>
    public enum UdpCommand
    {
        /// <summary>
        /// 空的
        /// </summary>
        NULL = 0,
        /// <summary>
        /// 查询码
        /// </summary>
        QUERY_INFO = 1,
        /// <summary>
        /// 影像流
        /// </summary>
        VIDEO_DATA = 2
    }
}

/*
 * Declares command codes and fixed-layout records for a camera and recording service.
 * ServerCommand holds the run commands and ClientCommand the reply codes. The status snapshots and
 * DvrDataStruct bundle per-area parameter records (video, store, alarm, OSD, rule), each starting
 * with its own Int32 Version. Every struct declared here uses sequential layout with Pack=1, so
 * field order and each SizeConst fix the byte image. Reordering a field or changing a size breaks
 * compatibility with any peer that uses the old layout.
 */
using System;
using System.Runtime.InteropServices;
using Thunder.Framework.IO;
using Thunder.Framework;

namespace NetCommand
{
    [Local("停车场相机参数配置服务器")]
    public class DvrCommand
    {
        public const Int32 VERSION_DvrDataStruct = 222;
        /// <summary>
        /// Values run from 0 to 15 without gaps. GET_DVRSTATUS is 14 here but 1 in ClientCommand,
        /// so the two enums cannot be cast into each other.
        /// </summary>
        [Local("运行指令")]
        public enum ServerCommand
        {
            [Local("空")]
            NULL = 0,
            [Local("开始")]
            START = 1,
            [Local("停止")]
            STOP = 2,
            [Local("重启")]
            RESET = 3,
            [Local("载入配置信息")]
            CONFIG_LOAD = 4,
            [Local("储存配置信息")]
            CONFIG_SAVE = 5,
            [Local("载入默认配置")]
            CONFIG_DEFAULT = 6,
            [Local("配置ID")]
            CONFIG_ID = 7,
            [Local("配置影像参数")]
            CONFIG_VIDEO = 8,
            [Local("配置储存参数")]
            CONFIG_STORE = 9,
            [Local("配置图像处理参数")]
            CONFIG_ANALYSIS = 10,
            [Local("更新图像处理参数")]
            UPDATE_ANALYSIS = 11,
            [Local("配置磁盘资料流")]
            CONFIG_OSD = 12,
            [Local("设置车辆编号")]
            SET_ALARMCODE = 13,
            [Local("获取录制状态")]
            GET_DVRSTATUS = 14,
            [Local("获取录影状态")]
            GET_VIDEOSTATUS = 15      
        }
        [Local("回应指令")]
        public enum ClientCommand
        {
            [Local("空")]
            NULL = 0,
            [Local("得到录影状态")]
            GET_DVRSTATUS = 1,
            [Local("错误")]
            ERROR = 2,
            [Local("影像流")]
            VIDEODATA = 3,
            [Local("照相机状态")]
            VIDEOSTATUS = 4
        }
        #region DvrStatusStruct
        /// <summary>
        /// Version holds four Int32 counters, one each for the OSD, rule, store and video parameter
        /// areas, alongside the status readings.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DvrStatusStruct
        {            
            [Local("版本")]
            public VersionStruct Version;
            [Local("状态更新时间")]
            public DateTime UpdateTime;
            [Local("执行状态")]
            public Boolean Running;
            [Local("档案区剩余容量(K)")]
            public Int64 FreeSize;
            [Local("目前录影档个数")]
            public UInt32 RecCount;
            [Local("目前录影档起始时间")]
            public DateTime FileStartTime;
            [Local("照相机状态")]
            public Int64 CameraStatus;
            [Local("图像分析队列数")]
            public Int32 AnalysisListCount;
        }

        #endregion

        #region DvrWorkStatusStruct
        /// <summary>
        /// With Pack=1 the record is 18 bytes: 2 for Index, 8 for Bytes, 4 for avBPS and 4 for
        /// WorkFlag, with no padding before Bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DvrWorkStatusStruct
        {
            [Local("照相馆机索引")]
            public Int16 Index;
            [Local("已录制档案大小")]
            public UInt64 Bytes;
            /// <summary>
            /// A raw rate, not scaled into larger units.
            /// </summary>
            [Local("目前档案写入速度 BPS,非换算值")]
            public UInt32 avBPS;
            [Local("工作情形")]
            public Int32 WorkFlag;
        }
        #endregion

        //1.照相馆机参数
        #region DvrDataStruct
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DvrDataStruct
        {
            /// <summary>
            /// The whole-record Version comes first, and each nested record also begins with its
            /// own Int32 Version.
            /// </summary>
            [Local("版本")]
            public Int32 Version;
            [Local("照相馆机ID")]
            public Guid ID;
            [Local("录影参数")]
            public VideoStruct VideoData;
            [Local("存储参数")]
            public StoreStruct StoreData;
            [Local("图像处理参数")]
            public AlarmStruct AlarmData;
            [Local("OSD文字")]
            public OSDStruct OSDText;
            [Local("影像分析规则")]
            public RuleStruct RuleData;
        }
		#endregion

        #region AlarmStruct
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct AlarmStruct
        {
            public Int32 Version;
            [Local("报警状态")]
            public Boolean AlarmFlag;
            [Local("送往中央的报警码")]
            public Int32 AlarmCode;
            [Local("速度")]
            public Int32 Speed;
            [Local("速度状态")]
            public Int32 SpeedFlag;
            /// <summary>
            /// A ByValTStr of 50 keeps at most 49 characters because the last slot holds the
            /// terminator. The same rule limits every fixed string in these records.
            /// </summary>
            [Local("最新纬度数据")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public String LatitudeString;
            [Local("最新经度数据")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public String LongitudeString;
            [Local("定位与否")]
            public Boolean isGpsLock;
        }
        #endregion

        #region OSDStruct
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OSDStruct
        {
            public Int32 Version;
            [Local("显示文字")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String Text;
        }
        #endregion

        #region StoreStruct
        /// <summary>
        /// Embeds FileCleanStruct, whose internal layout follows its own declaration rather than
        /// this struct's Pack=1.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct StoreStruct
        {
            public Int32 Version;
            [Local("是否超速不录制")]
            public Boolean NoRecordWhenSpeedUp;
            [Local("超速限制")]
            public Int32 SpeedLevel;
            [Local("档案储存路径")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            public String RecPath;
            [Local("文件封包格式")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
            public String TimeFormat;
            [Local("储存区清除程序")]
            public FileCleanStruct StoreCleanData;
            [Local("传输标记")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String TransferMark;
        }
        #endregion

        #region RuleStruct
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RuleStruct
        {
            public Int32 Version;
            [Local("频率")]
            public Int32 IdelCount;
            [Local("启动与否")]
            public Boolean ActivedFlag;
            [Local("规则配置档案路径")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 200)]
            public String RulePath;
        }
        #endregion

        #region VersionStruct
        /// <summary>
        /// 16 bytes: four Int32 counters with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VersionStruct
        {
            public Int32 OSD;
            public Int32 Rule;
            public Int32 Store;
            public Int32 Video;
        }
        #endregion

        #region VideoStruct
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct VideoStruct
        {
            public Int32 Version;
            [Local("影像服务器帐号")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String VSUser;
            [Local("影像服务器密码")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public String VSPass;
            [Local("与影像服务器同步时间")]
            public Int32 SyncVideoServerTime;
            /// <summary>
            /// DvrPara nests DVRParamentStruct by value, so its 99-byte Reserve is part of this
            /// record's byte image.
            /// </summary>
            [Local("DVR参数")]
            public DVRParamentStruct DvrPara;
            [Local("影像服务器IP")]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public String VideoServerIP;
            [Local("影像服务器Port")]
            public Int32 VideoPort;
        }
        #endregion
    }
}

/*
 * Checks how NetCommand packs TransferStatus, sets the static bit flags of SYSTEM_STATUS and falls
 * back for store paths, and the marshalled sizes, command codes and labels of its wire records.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using NetCommand;
using Thunder.Framework;
using Xunit;

public class NetCommandTests
{
    static void AssertExample(TransferStatus status)
    {
        Assert.Equal(500, status.TransferPercent);
        Assert.Equal(1, status.Flag);
        Assert.Equal(3, status.WifiSignal);
        Assert.Equal(2, status.RemainCount);
        Assert.True(status.DvrError);
    }

    [Fact]
    public void TransferStatusPacksAndUnpacksTheCommentsExample()
    {
        // Packing the five fields yields 67188212, and both the int constructor and setting
        // isTransfer unpack it back to the same fields.
        Assert.Equal(67188212, new TransferStatus(500, 1, 3, 2, true).isTransfer);

        AssertExample(new TransferStatus(67188212));
        var status = new TransferStatus();
        status.isTransfer = 67188212;
        AssertExample(status);
    }

    [Fact]
    public void TransferPercentAbove1000ReadsAs1000()
    {
        // Raw values above 1000, such as 1023 or 1001, read back as 1000.
        Assert.Equal(1000, new TransferStatus(1023).TransferPercent);
        var status = new TransferStatus();
        status.isTransfer = 1001;
        Assert.Equal(1000, status.TransferPercent);
    }

    [Fact]
    public void MakeValueClearsOnlyTheGivenBits()
    {
        // Value is static and shared by every caller, so it is reset to 0 first; setting GPS|WIFI,
        // then HardVerify, then clearing GPS leaves only HardVerify|WIFI.
        SYSTEM_STATUS.Value = 0;
        SYSTEM_STATUS.MakeValue(SYSTEM_STATUS.GPS | SYSTEM_STATUS.WIFI, true);
        SYSTEM_STATUS.MakeValue(SYSTEM_STATUS.HardVerify, true);
        SYSTEM_STATUS.MakeValue(SYSTEM_STATUS.GPS, false);

        Assert.Equal(SYSTEM_STATUS.HardVerify | SYSTEM_STATUS.WIFI, SYSTEM_STATUS.Value);
    }

    [Fact]
    public void StorePathsFallBackToTheSystemTempPath()
    {
        // The user-scope variables are never set off Windows.
        Assert.Equal(Path.GetTempPath(), SystemPath.GetTempPath());
        Assert.Equal(Path.GetTempPath(), SystemPath.GetStorePath());
    }

    [Fact]
    public void RecordsKeepTheirWireSizesCodesAndLabels()
    {
        // 16 matches the record stride in the blobs DeviceLogDataTests builds; a changed field or
        // MarshalAs size would shift every later offset.
        Assert.Equal(16, Marshal.SizeOf(typeof(Device.Device_Status)));
        Assert.Equal(564, Marshal.SizeOf(typeof(Command.DeviceBaseInfoStruct)));
        Assert.Equal(16, Marshal.SizeOf(typeof(DvrCommand.VersionStruct)));
        Assert.Equal(20 + 1024, Marshal.SizeOf(typeof(Command.SYSTEM_CONFIG_DATA)));
        Assert.Equal(608, Marshal.SizeOf(typeof(ConfigParamentStruct)));

        Assert.Equal(20, (int)Command.CommadType.TRANS_STOP);
        Assert.Equal(1, (int)DvrCommand.ClientCommand.GET_DVRSTATUS);

        Assert.Equal("设备状态区", typeof(Device).GetCustomAttribute<LocalAttribute>().Text);
    }
}

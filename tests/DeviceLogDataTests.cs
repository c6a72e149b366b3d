/*
 * Checks that DeviceLogData reads the Guid and DateTime head and each whole 16-byte record from a
 * blob built by Blob, ignores leftover bytes, and leaves ID empty and Logs null on short or null
 * input.
 */
using System;
using System.IO;
using NVR_Server;
using Xunit;

public class DeviceLogDataTests
{
    static readonly Guid DeviceId = new Guid("0f8fad5b-d9cb-469f-a165-70867728950e");
    static readonly DateTime Stamp = new DateTime(2026, 3, 4, 5, 6, 7, DateTimeKind.Utc);

    // Writes the 24-byte head, then each record as Time, Server, GpsPort, TouchScreen, Store,
    // DeviceOther and four Camera words, little-endian, then the trailing bytes.
    static byte[] Blob(int records, int extra)
    {
        var stream = new MemoryStream();
        var writer = new BinaryWriter(stream);
        writer.Write(DeviceId.ToByteArray());
        writer.Write(Stamp.ToBinary());
        // Each record is 2+1+1+1+1+2+8 = 16 bytes; the values depend on i so the records can be
        // told apart.
        for (int i = 1; i <= records; i++)
        {
            writer.Write((ushort)(1000 * i));
            writer.Write((byte)(10 * i + 1));
            writer.Write((byte)(10 * i + 2));
            writer.Write((byte)(10 * i + 3));
            writer.Write((byte)(10 * i + 4));
            writer.Write((short)(-100 * i));
            for (int c = 1; c <= 4; c++)
                writer.Write((short)(100 * i + c));
        }
        writer.Write(new byte[extra]);
        return stream.ToArray();
    }

    [Fact]
    public void ParsesHeadAndEveryWholeRecord()
    {
        // 2 records and 8 extra bytes make 24+32+8 = 64 bytes; the 8 spare bytes are fewer than
        // 16, so exactly two records come out.
        byte[] blob = Blob(2, 8);
        var log = new DeviceLogData(blob);

        Assert.Equal(DeviceId, log.ID);
        Assert.Equal(Stamp, log.Date);
        // ToBytes hands back the very array passed in, not a copy.
        Assert.Same(blob, log.ToBytes);
        Assert.Equal(2, log.Logs.Length);
        for (int i = 1; i <= 2; i++)
        {
            var record = log.Logs[i - 1];
            Assert.Equal(1000 * i, record.Time);
            Assert.Equal(10 * i + 1, record.Server);
            Assert.Equal(10 * i + 2, record.GpsPort);
            Assert.Equal(10 * i + 3, record.TouchScreen);
            Assert.Equal(10 * i + 4, record.Store);
            Assert.Equal(-100 * i, record.DeviceOther);
            Assert.Equal(new short[] { (short)(100 * i + 1), (short)(100 * i + 2), (short)(100 * i + 3), (short)(100 * i + 4) }, record.Camera);
        }
    }

    [Fact]
    public void BlobWithNoWholeRecordHasHeadButNoLogs()
    {
        // 30 bytes: the head parses, but the 6 bytes after it are short of a record, so Logs stays
        // null rather than an empty array.
        var log = new DeviceLogData(Blob(0, 6));

        Assert.Equal(DeviceId, log.ID);
        Assert.Equal(Stamp, log.Date);
        Assert.Null(log.Logs);
    }

    [Fact]
    public void ShortOrNullBlobLeavesIdEmptyAndLogsNull()
    {
        // The bare 24-byte head still leaves ID as Guid.Empty, unlike the 30-byte blob; null input
        // does not throw.
        foreach (byte[] blob in new[] { Blob(0, 0), null })
        {
            var log = new DeviceLogData(blob);
            Assert.Equal(Guid.Empty, log.ID);
            Assert.Null(log.Logs);
        }
    }
}

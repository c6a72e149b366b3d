/*
 * Reads the device log file named first on the command line, prints its head and status records,
 * and unpacks an optional second argument as a packed transfer-status word.
 */
using System;
using System.IO;
using NetCommand;
using NVR_Server;

// Does a recording server's part: hands the bytes a device sent to the library and shows what
// came back.
class Program
{
    static int Main(string[] args)
    {
        // No file path means nothing to parse: print usage and exit with 1.
        if (args.Length == 0)
        {
            Console.WriteLine("usage: dotnet run --project example -- FILE [WORD]");
            return 1;
        }

        var log = new DeviceLogData(File.ReadAllBytes(args[0]));
        Console.WriteLine("ID: " + log.ID);
        Console.WriteLine("Date: " + log.Date.ToString("o"));
        // Logs is null, not empty, when the bytes hold no whole record, so both the count and the
        // loop guard against it.
        Console.WriteLine("Records: " + (log.Logs == null ? 0 : log.Logs.Length));
        if (log.Logs != null)
        {
            foreach (Device.Device_Status record in log.Logs)
            {
                Console.WriteLine("Time={0} Server={1} GpsPort={2} TouchScreen={3} Store={4} DeviceOther={5} Camera={6}",
                    record.Time, record.Server, record.GpsPort, record.TouchScreen, record.Store,
                    record.DeviceOther, string.Join(",", record.Camera));
            }
        }

        if (args.Length > 1)
        {
            // int.Parse throws on a non-numeric WORD; the one number unpacks into the five printed
            // fields.
            var status = new TransferStatus(int.Parse(args[1]));
            Console.WriteLine("TransferPercent={0} Flag={1} WifiSignal={2} RemainCount={3} DvrError={4}",
                status.TransferPercent, status.Flag, status.WifiSignal, status.RemainCount, status.DvrError);
        }
        return 0;
    }
}

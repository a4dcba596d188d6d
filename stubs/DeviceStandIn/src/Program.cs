// A stand-in for a network printer (printers can't be had here): the console entry point.
using System;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        /// <summary>
        /// DeviceStandIn.exe &lt;device folder&gt; [address]. Serves the folder until the process is ended.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DeviceStandIn <device folder> [address]");
                return 2;
            }
            StandInPrinter printer = new StandInPrinter(args[0], args.Length > 1 ? args[1] : null);
            printer.Start();
            Console.WriteLine("stand-in printer {0} on {1} (raw port {2}); end with Ctrl+C", args[0], printer.Address, printer.RawPort);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}

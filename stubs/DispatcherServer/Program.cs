// Stand-in for the dispatcher server: a console program that serves the strategies of a file.
// Usage: mono DispatcherServer.exe <strategies file> [net.tcp address]
using System;
using System.Threading;

namespace DispatcherServer
{
    public static class Program
    {
        public const string DefaultAddress = "net.tcp://localhost:8733/DispatcherService";

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("Usage: DispatcherServer <strategies file> [address]");
                return 1;
            }

            var address = args.Length > 1 ? args[1] : DefaultAddress;

            using (var stopped = new ManualResetEvent(false))
            using (var host = DispatcherService.Start(address, args[0]))
            {
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    stopped.Set();
                };
                Console.WriteLine($"Serving {args[0]} on {address}; Ctrl+C stops.");
                stopped.WaitOne();
                host.Close();
            }

            return 0;
        }
    }
}

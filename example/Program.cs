// Does the COM caller's part: creates EvdeViaProxy as its IEvdeViaProxy interface, hands it a B2011
// request file and prints the B2011 answer.
namespace EvdeVia.Example
{
    using System;
    using System.IO;

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3 || (args[0] != "UpdateInventory" && args[0] != "GetBooking" && args[0] != "ConfirmBooking"))
            {
                Console.Error.WriteLine("usage: Example UpdateInventory|GetBooking|ConfirmBooking <url> <request.xml> [maxUpdatePerRequest]");
                return 2;
            }

            IEvdeViaProxy proxy = new EvdeViaProxy();
            var xml = File.ReadAllText(args[2]);
            const int readTimeout = 60000;
            Console.WriteLine(args[0] == "UpdateInventory" ? proxy.UpdateInventory(args[1], null, 0, readTimeout, xml, args.Length > 3 ? int.Parse(args[3]) : 0)
                : args[0] == "GetBooking" ? proxy.GetBooking(args[1], null, 0, readTimeout, xml)
                : proxy.ConfirmBooking(args[1], null, 0, readTimeout, xml));
            return 0;
        }
    }
}

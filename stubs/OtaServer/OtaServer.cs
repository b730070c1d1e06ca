// Stand-in for the hotel's OTA 2006 server, which can't be reached from here. It reads what arrives
// with System.Xml.Linq, checks Basic authentication, keeps the availability it is sent, serves the
// undelivered reservations of a reservations file and marks the confirmed ones as delivered.
namespace EvdeVia.Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;

    public record Availability(int Count, string InvType, bool OffSell, string Start, string End);

    public class OtaServer
    {
        private static readonly XNamespace Ota = "http://www.opentravel.org/OTA/2006/01";

        private readonly HttpListener listener = new HttpListener();
        private readonly string authorization;
        private readonly List<XElement> reservations;
        private readonly HashSet<XElement> delivered = new HashSet<XElement>();

        public OtaServer(string prefix, string login, string password, string reservationsFile)
        {
            listener.Prefixes.Add(prefix);
            authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));
            reservations = XDocument.Load(reservationsFile).Descendants(Ota + "HotelReservation").ToList();
        }

        // Availability per hotel code, InvCode and day ("yyyy-MM-dd").
        public Dictionary<(string HotelCode, string InvCode, string Date), Availability> Availabilities { get; } = new Dictionary<(string, string, string), Availability>();

        public int InventoryRequests { get; private set; }

        public static void Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: OtaServer <prefix> <login> <password> <reservations.xml>");
                Environment.Exit(2);
            }

            new OtaServer(args[0], args[1], args[2], args[3]).Start();
            Console.WriteLine($"OTA stand-in listening on {args[0]}");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception) when (!listener.IsListening)
                {
                    return;
                }

                XElement answer = null;
                if (context.Request.Headers["Authorization"] != authorization)
                {
                    context.Response.StatusCode = 401;
                }
                else
                {
                    var request = XDocument.Load(context.Request.InputStream).Root;
                    answer = request.Name == Ota + "OTA_HotelInvCountNotifRQ" ? UpdateInventory(request)
                        : request.Name == Ota + "OTA_ReadRQ" ? Read(request)
                        : request.Name == Ota + "OTA_NotifReportRQ" ? Confirm(request)
                        : null;
                    context.Response.StatusCode = answer == null ? 400 : 200;
                }

                var body = Encoding.UTF8.GetBytes(answer?.ToString() ?? "");
                context.Response.ContentType = "text/xml; charset=UTF-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private XElement UpdateInventory(XElement request)
        {
            InventoryRequests++;
            var hotelCode = (string)request.Element(Ota + "Inventories").Attribute("HotelCode");
            foreach (var inventory in request.Descendants(Ota + "Inventory"))
            {
                var control = inventory.Element(Ota + "StatusApplicationControl");
                var invCode = (string)control.Attribute("InvCode");
                var availability = new Availability(
                    (int)inventory.Element(Ota + "InvCounts").Element(Ota + "InvCount").Attribute("Count"),
                    (string)control.Attribute("InvType"),
                    inventory.Element(Ota + "OffSell") != null,
                    (string)control.Attribute("Start"),
                    (string)control.Attribute("End"));
                for (var day = Day(availability.Start); day <= Day(availability.End); day = day.AddDays(1))
                {
                    var date = day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
                    Availabilities[(hotelCode, invCode, date)] = availability;
                    Console.WriteLine($"hotel {hotelCode} {availability.InvType} {invCode} {date}: {availability.Count}{(availability.OffSell ? " OffSell" : "")}");
                }
            }

            return Message("OTA_HotelInvCountNotifRS", new XElement(Ota + "Success"));
        }

        private XElement Read(XElement request)
        {
            var read = request.Descendants(Ota + "HotelReadRequest").Single();
            if ((string)read.Element(Ota + "SelectionCriteria")?.Attribute("SelectionType") != "Undelivered")
            {
                return Message("OTA_ResRetrieveRS", Errors(new[] { "Only SelectionType Undelivered is served" }));
            }

            var found = reservations.Where(r => !delivered.Contains(r)
                && r.Descendants(Ota + "BasicPropertyInfo").Any(b => (string)b.Attribute("HotelCode") == (string)read.Attribute("HotelCode"))).ToList();
            return Message("OTA_ResRetrieveRS", new XAttribute("HasBookingToAck", found.Any()), new XElement(Ota + "Success"), new XElement(Ota + "ReservationsList", found));
        }

        private XElement Confirm(XElement request)
        {
            var unknown = new List<string>();
            foreach (var reservation in request.Descendants(Ota + "HotelReservation"))
            {
                string UniqueId(string type) => (string)reservation.Elements(Ota + "UniqueID").FirstOrDefault(u => (string)u.Attribute("Type") == type)?.Attribute("ID");
                var held = reservations.FirstOrDefault(r => (string)r.Attribute("ID") == UniqueId("12") && (string)r.Attribute("Refmessageid") == UniqueId("16"));
                if (held == null)
                {
                    unknown.Add($"Reservation {UniqueId("12")} / {UniqueId("16")} not found");
                }
                else
                {
                    delivered.Add(held);
                }
            }

            return Message("OTA_NotifReportRS", new XElement(Ota + "Success"), unknown.Any() ? Errors(unknown) : null);
        }

        private static XElement Errors(IEnumerable<string> texts)
        {
            return new XElement(Ota + "Errors", texts.Select(t => new XElement(Ota + "Error", new XAttribute("Type", "3"), t)));
        }

        private static XElement Message(string name, params object[] content)
        {
            return new XElement(Ota + name, new XAttribute("Version", "1.0"), content);
        }

        private static DateTime Day(string date)
        {
            return DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
    }
}

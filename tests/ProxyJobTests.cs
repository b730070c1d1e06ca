/*
 * Runs each EvdeViaProxy job end to end against an OtaServer on a free loopback port, then checks
 * both the XML answer and the state the server recorded. xUnit builds a new instance per test, so
 * every test starts with a fresh server loaded from samples/reservations.xml and no inventory
 * requests counted; Dispose stops it.
 */
namespace EvdeVia.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Xml.Linq;
    using EvdeVia.Stubs;
    using Xunit;

    // Each job through EvdeViaProxy as the COM caller uses it, against the OTA stand-in.
    public sealed class ProxyJobTests : IDisposable
    {
        private const int ReadTimeout = 10000;
        private readonly IEvdeViaProxy proxy = new EvdeViaProxy();
        private readonly OtaServer server;
        private readonly string url;

        public ProxyJobTests()
        {
            // Binding port 0 lets the OS choose a free port; the probe is stopped before OtaServer
            // starts so the server can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/ota/";
            probe.Stop();
            // The login and password match the authentication element the tests send.
            server = new OtaServer(url, "partner", "secret", Path.Combine(AppContext.BaseDirectory, "samples", "reservations.xml"));
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
        }

        private static string Sample(string name)
        {
            return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "samples", name));
        }

        private static XElement Answer(string xml)
        {
            return XDocument.Parse(xml).Root;
        }

        private string[] BookingIds()
        {
            // Fetches pending bookings again so a test can see which ones the server still
            // returns.
            return Answer(proxy.GetBooking(url, null, 0, ReadTimeout, Sample("get-booking.xml"))).Elements("bookings").Elements("booking").Select(b => (string)b.Attribute("id")).ToArray();
        }

        [Fact]
        public void UpdateInventory_MergesEqualDays_AndSplitsByMaxUpdatePerRequest()
        {
            var xml = Sample("inventory-update.xml");
            // With 0 as the last argument the whole update goes out in one request and the answer
            // has no child elements.
            Assert.Empty(Answer(proxy.UpdateInventory(url, null, 0, ReadTimeout, xml, 0)).Elements());
            Assert.Equal(1, server.InventoryRequests);
            // Entries are keyed by hotel 1001 without the RIT- prefix, room and day; equal
            // consecutive days share one range, so 03-02 holds a 03-01 to 03-02 record, while
            // 03-03 and the closed 03-04 stand alone.
            Assert.Equal(7, server.Availabilities.Count);
            Assert.Equal(new Availability(3, "Type", false, "2027-03-01", "2027-03-02"), server.Availabilities[("1001", "DBL-STD", "2027-03-02")]);
            Assert.Equal(new Availability(2, "Type", false, "2027-03-03", "2027-03-03"), server.Availabilities[("1001", "DBL-STD", "2027-03-03")]);
            Assert.Equal(new Availability(0, "Type", true, "2027-03-04", "2027-03-04"), server.Availabilities[("1001", "DBL-STD", "2027-03-04")]);
            // SGL is sent as Category and spans 03-01 to 03-03 in one range.
            Assert.Equal(new Availability(1, "Category", false, "2027-03-01", "2027-03-03"), server.Availabilities[("1001", "SGL", "2027-03-03")]);

            // With 3 the same update takes three requests and the answer carries one warning
            // naming the count.
            var warning = Assert.Single(Answer(proxy.UpdateInventory(url, null, 0, ReadTimeout, xml, 3)).Elements());
            Assert.Equal(("warning", "availabilities updated in 3 requests"), (warning.Name.LocalName, (string)warning.Attribute("message")));
            Assert.Equal(1 + 3, server.InventoryRequests);
            // Splitting cuts the SGL range, so 03-03 is now stored as a one-day range.
            Assert.Equal(new Availability(1, "Category", false, "2027-03-03", "2027-03-03"), server.Availabilities[("1001", "SGL", "2027-03-03")]);
        }

        [Fact]
        public void GetBooking_MapsTheUndeliveredBookingsOfTheAskedHotel()
        {
            var answer = Answer(proxy.GetBooking(url, null, 0, ReadTimeout, Sample("get-booking.xml")));
            Assert.Empty(answer.Elements("failure"));
            Assert.Equal("NO_UPDATE_AVAILABILITIES", (string)answer.Element("success"));
            var bookings = Assert.Single(answer.Elements("bookings"));
            Assert.Equal("RIT-1001", (string)bookings.Attribute("hotelId"));
            // Exactly R1001-1 and R1001-2 come back, in this order.
            Assert.Equal(new[] { "R1001-1", "R1001-2" }, bookings.Elements("booking").Select(b => (string)b.Attribute("id")));

            var booking = bookings.Element("booking");
            Assert.Equal(
                new[] { "Travel Partner", "TP-778812", "490.00", "Create", "4" },
                new[] { "origin", "distributorId", "totalAmount", "action", "paxCount" }.Select(a => (string)booking.Attribute(a)));
            // Both rooms share uniqueId MSG-1 and one stay covering 03-01 to 03-03.
            Assert.Equal(
                new[] { "DBL-STD MSG-1 2027-03-01/2027-03-03 120.00 x1", "SGL MSG-1 2027-03-01/2027-03-03 80.00 x1" },
                booking.Element("rooms").Elements("room").Select(r => $"{r.Attribute("id").Value} {r.Attribute("uniqueId").Value} "
                    + string.Join(",", r.Element("stays").Elements("stay").Select(s => $"{s.Attribute("from").Value}/{s.Attribute("to").Value} {s.Attribute("unitPrice").Value} x{s.Attribute("quantity").Value}"))));
        }

        [Fact]
        public void ConfirmBooking_DeliversTheBooking_AndHandsBackTheServersError()
        {
            var answer = Answer(proxy.ConfirmBooking(url, null, 0, ReadTimeout, "<message><authentication login=\"partner\" password=\"secret\"/>"
                + "<bookingConfirmations hotelId=\"RIT-1001\"><bookingConfirmation id=\"R1001-2\" uniqueId=\"MSG-2\" providerId=\"PMS-502\" status=\"Create\"/>"
                + "<bookingConfirmation id=\"R9\" uniqueId=\"MSG-9\" providerId=\"PMS-509\" status=\"Modify\"/></bookingConfirmations></message>"));

            // R9 is reported with the server's message while R1001-2 in the same request is still
            // confirmed, leaving only R1001-1 to fetch.
            Assert.Equal("Reservation R9 / MSG-9 not found", (string)Assert.Single(answer.Elements("failure")).Attribute("message"));
            Assert.Equal(new[] { "R1001-1" }, BookingIds());
        }

        [Fact]
        public void BadInput_AnswersOneProxyFailure()
        {
            static string Failure(string answer)
            {
                var failure = Assert.Single(Answer(answer).Elements());
                Assert.Equal(("failure", "PROXY"), (failure.Name.LocalName, (string)failure.Attribute("type")));
                return (string)failure.Attribute("message");
            }

            // A hotelId without the RIT- prefix is refused by the proxy for every job.
            Assert.Equal("Invalid HotelId 1001", Failure(proxy.UpdateInventory(url, null, 0, ReadTimeout, Sample("inventory-update.xml").Replace("RIT-1001", "1001"), 0)));
            Assert.Equal("Invalid HotelId 1001", Failure(proxy.GetBooking(url, null, 0, ReadTimeout, Sample("get-booking.xml").Replace("RIT-1001", "1001"))));
            Assert.Equal("Invalid HotelId 1001", Failure(proxy.ConfirmBooking(url, null, 0, ReadTimeout, Sample("confirm-booking.xml").Replace("RIT-1001", "1001"))));
            // An empty bookingConfirmations list is refused as well.
            Assert.Equal("No bookingConfirmation found.", Failure(proxy.ConfirmBooking(url, null, 0, ReadTimeout,
                "<message><authentication login=\"partner\" password=\"secret\"/><bookingConfirmations hotelId=\"RIT-1001\"/></message>")));
            // None of these reached the server: no inventory request was counted and both bookings
            // are still returned.
            Assert.Equal(0, server.InventoryRequests);
            Assert.Equal(2, BookingIds().Length);
        }
    }
}

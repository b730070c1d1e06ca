/*
 * Exercises BookingMappingHelper.Convert on reservation XML built by hand from the Rate and Room
 * helpers. Map wraps each reservation in a retrieve answer, deserializes and converts it, and
 * checks that the Booking still serializes before the test asserts on its fields. The cases cover
 * channel and distributor detection from POS sources, merging of nightly rates into stays,
 * selection of extras, guest age codes and pax counts, and cancellations without room stays.
 */
namespace EvdeVia.Tests
{
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using EvdeVia.B2011GetBookingResponse;
    using EvdeVia.Reservit;
    using Xunit;

    public class BookingMappingTests
    {
        /// <summary>
        /// The serializer in Map is given this same default namespace, so the unprefixed elements
        /// in every fragment below bind to the OTA types.
        /// </summary>
        private const string Ota = "http://www.opentravel.org/OTA/2006/01";

        // Reads the reservation as GetBooking reads the server's answer, maps it, and checks that the
        // B2011 answer carrying the booking serializes.
        private static Booking Map(string reservation)
        {
            // The fragment is spliced in as raw text, so it must be well-formed XML and it
            // inherits the root's namespace.
            var xml = $"<OTA_ResRetrieveRS xmlns=\"{Ota}\"><Success/><ReservationsList>{reservation}</ReservationsList></OTA_ResRetrieveRS>";
            var response = (OTA_ResRetrieveRS)new XmlSerializer(typeof(OTA_ResRetrieveRS), Ota).Deserialize(new StringReader(xml));
            // Both Single calls throw unless there is exactly one ReservationsList holding exactly
            // one item, and the cast fails for any other item type, so each call maps one
            // HotelReservation.
            var booking = BookingMappingHelper.Convert((HotelReservationType)response.Items.OfType<OTA_ResRetrieveRSReservationsList>().Single().Items.Single());

            var answer = new StringWriter();
            new XmlSerializer(typeof(message)).Serialize(answer, new message { bookings = new[] { new Bookings { hotelId = "C-H", booking = new[] { booking } } } });
            // The lookups use unqualified names, so this also requires bookings and booking to
            // serialize without a namespace and the id to come out as an attribute.
            Assert.Equal(booking.id, (string)XDocument.Parse(answer.ToString()).Root.Element("bookings").Element("booking").Attribute("id"));
            return booking;
        }

        private static string Rate(string from, string to, string amount)
        {
            // Every test passes equal EffectiveDate and ExpireDate, so each Rate stands for one
            // night.
            return $"<Rate EffectiveDate=\"{from}\" ExpireDate=\"{to}\"><Base AmountAfterTax=\"{amount}\" CurrencyCode=\"EUR\"/></Rate>";
        }

        private static string Room(string code, string rates = null, string guests = "<GuestCount AgeQualifyingCode=\"10\" Count=\"1\"/>")
        {
            // The default rate is one BAR night on 2027-03-01 at 90; ??= replaces only null, so an
            // empty string gives a room with no RoomRate.
            rates ??= "<RoomRate RatePlanCode=\"BAR\" NumberOfUnits=\"1\"><Rates>" + Rate("2027-03-01", "2027-03-01", "90") + "</Rates></RoomRate>";
            return $"<RoomStay><RoomTypes><RoomType RoomTypeCode=\"{code}\"/></RoomTypes><RoomRates>{rates}</RoomRates><GuestCounts>{guests}</GuestCounts></RoomStay>";
        }

        [Fact]
        public void Channel_Type22GivesOriginAndDistributorId_NoPosGivesTheBookingEngine()
        {
            const string phone = "<Source><BookingChannel Type=\"7\"><CompanyName Code=\"5\">Phone</CompanyName></BookingChannel></Source>";
            // The first two cases share this Type 7 source and both IDs, so only the presence of
            // the Type 22 source differs between them.
            const string ids = "<ResGlobalInfo><HotelReservationIDs><HotelReservationID ResID_Value=\"P-1\" ResID_Source=\"Phone\"/>"
                + "<HotelReservationID ResID_Value=\"TP-9\" ResID_Source=\"Travel Partner\"/></HotelReservationIDs></ResGlobalInfo>";

            // The Type 22 source gives originId and origin from its CompanyName, and distributorId
            // is the ResID_Value whose ResID_Source equals that name: TP-9, not P-1.
            var booking = Map("<HotelReservation ID=\"R1\"><POS>" + phone
                + "<Source><BookingChannel Type=\"22\"><CompanyName Code=\"17\">Travel Partner</CompanyName></BookingChannel></Source></POS>" + ids + "</HotelReservation>");
            Assert.Equal((17, "Travel Partner", "TP-9"), (booking.originId, booking.origin, booking.distributorId));

            booking = Map("<HotelReservation ID=\"R2\"><POS>" + phone + "</POS>" + ids + "</HotelReservation>");
            Assert.Equal((0, null, null), (booking.originId, booking.origin, booking.distributorId));

            // With no POS the origin ends in Booking Engine and the reservation's own ID, R3,
            // becomes the distributorId.
            booking = Map("<HotelReservation ID=\"R3\"><ResGlobalInfo/></HotelReservation>");
            Assert.Equal((0, "R3"), (booking.originId, booking.distributorId));
            Assert.EndsWith("Booking Engine", booking.origin);
        }

        [Fact]
        public void NightlyRates_MergeIntoOneStay_OnlyWhenPricePlanAndDateFollow()
        {
            // Nights arrive out of order and across two RoomRates: 03-02 and 03-01 at 100, 03-03
            // and 03-05 at 110 under BAR, then 03-06 at 110 under NR.
            var booking = Map("<HotelReservation ID=\"R1\" ResStatus=\"Book\"><RoomStays>" + Room("DBL",
                "<RoomRate RatePlanCode=\"BAR\" NumberOfUnits=\"2\"><Rates>"
                + Rate("2027-03-02", "2027-03-02", "100") + Rate("2027-03-01", "2027-03-01", "100")
                + Rate("2027-03-03", "2027-03-03", "110") + Rate("2027-03-05", "2027-03-05", "110") + "</Rates></RoomRate>"
                + "<RoomRate RatePlanCode=\"NR\" NumberOfUnits=\"1\"><Rates>" + Rate("2027-03-06", "2027-03-06", "110") + "</Rates></RoomRate>")
                + "</RoomStays><ResGlobalInfo/></HotelReservation>");

            // The 100 nights sort and merge into 03-01 to 03-03, with to being the day after the
            // last night; 03-03 starts anew as the price changes, 03-05 because 03-04 is missing,
            // and 03-06 because the plan changes.
            Assert.Equal(
                new[] { "2027-03-01/2027-03-03 BAR 2x100", "2027-03-03/2027-03-04 BAR 2x110", "2027-03-05/2027-03-06 BAR 2x110", "2027-03-06/2027-03-07 NR 2x110" },
                booking.rooms.Single().stays.Select(s => $"{s.from}/{s.to} {s.rateCode} {s.quantity}x{s.unitPrice}"));
        }

        [Fact]
        public void Extras_OnlyOnTheFirstRoom_SummedByCodeAndPrice()
        {
            static string Service(string code, string attributes, string amount, string currency = "EUR")
            {
                return $"<Service ServiceInventoryCode=\"{code}\" {attributes}><Price><Base AmountAfterTax=\"{amount}\" CurrencyCode=\"{currency}\"/></Price></Service>";
            }

            var booking = Map("<HotelReservation ID=\"R1\" ResStatus=\"Book\"><RoomStays>" + Room("DBL") + Room("SGL") + "</RoomStays><Services>"
                + Service("BRK", "Quantity=\"2\" Inclusive=\"false\"", "15") + Service("BRK", "Quantity=\"1\" Inclusive=\"false\"", "15")
                + Service("BRK", "Quantity=\"1\" Inclusive=\"false\"", "18") + Service("DOG", "Inclusive=\"false\"", "10")
                + Service("PARK", "Quantity=\"1\" Inclusive=\"true\"", "5") + Service("GYM", "Quantity=\"1\"", "5")
                + Service("SPA", "Quantity=\"1\" Inclusive=\"false\"", "30", "USD")
                + "</Services><ResGlobalInfo><Total AmountAfterTax=\"100\" CurrencyCode=\"EUR\"/></ResGlobalInfo></HotelReservation>");

            // BRK at 15 sums 2+1 to x3, BRK at 18 stays apart because its price differs, DOG
            // without Quantity counts 1, and PARK (Inclusive true), GYM (no Inclusive) and SPA
            // (USD) are left out.
            Assert.Equal(new[] { "BRK 15 x3", "BRK 18 x1", "DOG 10 x1" }, booking.rooms[0].extras.Select(e => $"{e.extraCode} {e.unitPrice} x{e.quantity}"));
            Assert.All(booking.rooms[0].extras, e => Assert.Equal((PricingType.PerStay, 0), (e.pricingType, e.inclusive)));
            // The second room gets null, not an empty array.
            Assert.Null(booking.rooms[1].extras);

            // This case has no Total in ResGlobalInfo, and the same EUR breakfast then gives an
            // empty extras array.
            booking = Map("<HotelReservation ID=\"R2\" ResStatus=\"Book\"><RoomStays>" + Room("DBL") + "</RoomStays><Services>"
                + Service("BRK", "Quantity=\"1\" Inclusive=\"false\"", "15") + "</Services><ResGlobalInfo/></HotelReservation>");
            Assert.Empty(booking.rooms[0].extras);
        }

        [Fact]
        public void Guests_ByAgeCode_AndPaxCountOverAllRooms()
        {
            static string Count(string code, string count)
            {
                return $"<GuestCount AgeQualifyingCode=\"{code}\" Count=\"{count}\"/>";
            }

            var booking = Map("<HotelReservation ID=\"R1\" ResStatus=\"Book\"><RoomStays>"
                + Room("DBL", guests: Count("10", "2") + Count("8", "1"))
                + Room("SGL", guests: Count("7", "1") + Count("99", "1") + Count("10", "x"))
                + "</RoomStays><ResGlobalInfo/></HotelReservation>");

            // Each person is one entry: two of code 10 give age range 0 twice, one of code 8 gives
            // 1.
            Assert.Equal(new[] { 0, 0, 1 }, booking.rooms[0].guests.Select(g => g.ageRange));
            // Codes 7 and 99 and a count that is not a number yield two entries, 2 then 0.
            Assert.Equal(new[] { 2, 0 }, booking.rooms[1].guests.Select(g => g.ageRange));
            // 5 equals the guest entries of both rooms, 3 plus 2.
            Assert.Equal(5, booking.paxCount);
        }

        [Fact]
        public void Cancellation_WithoutRoomStays_GivesOneRoomToCancel()
        {
            var booking = Map("<HotelReservation ID=\"R1\" Refmessageid=\"M-7\" ResStatus=\"Cancel\" CreateDateTime=\"2027-01-05T10:00:00\"><ResGlobalInfo/></HotelReservation>");
            // A Cancel leaves lastModificationDate null even though CreateDateTime is present.
            Assert.Equal((ActionList.Cancel, null), (booking.action, booking.lastModificationDate));
            var room = Assert.Single(booking.rooms);
            // With no RoomStays, one room to cancel is still produced, taking its uniqueId from
            // Refmessageid.
            Assert.Equal(("M-7", ActionList.Cancel, null), (room.uniqueId, room.status, room.stays));

            booking = Map("<HotelReservation ID=\"R2\" ResStatus=\"Book\" CreateDateTime=\"2027-01-05T10:00:00\"><ResGlobalInfo/></HotelReservation>");
            // A Book without RoomStays keeps CreateDateTime verbatim and maps no rooms.
            Assert.Equal(("2027-01-05T10:00:00", 0), (booking.lastModificationDate, booking.rooms.Length));
        }
    }
}

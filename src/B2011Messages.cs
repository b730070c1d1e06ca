/*
 * XmlSerializer shapes for three B2011 messages: the GetBooking request, the ConfirmBooking
 * request and the GetBooking answer. Each root class is named message and differs from the others
 * only by its namespace, so code must name it with that namespace. Every root maps to a <message>
 * element in no XML namespace. The two requests reuse an Authentication type, and the answer
 * derives its failure and warning entries from an Error type, instead of declaring their own.
 */
namespace B2011GetBookingRequest
{
    using System.Xml.Serialization;
    using B2011UpdateInventoryRequest;

    /// <summary>
    /// AnonymousType keeps this class name out of any schema type name. The empty root namespace
    /// means the serializer writes and expects &lt;message&gt; with no xmlns.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class message
    {
        public Authentication authentication { get; set; }

        /// <summary>
        /// Only the hotelId attribute of &lt;bookings&gt; is mapped, so any other content of that
        /// element is skipped when read.
        /// </summary>
        public messageBookings bookings { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class messageBookings
    {
        [XmlAttribute]
        public string hotelId { get; set; }
    }
}

namespace B2011ConfirmBookingRequest
{
    using System.Xml.Serialization;
    using B2011UpdateInventoryRequest;

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class message
    {
        public Authentication authentication { get; set; }

        public messageBookingConfirmations bookingConfirmations { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class messageBookingConfirmations
    {
        /// <summary>
        /// XmlElement on the array places each item directly inside &lt;bookingConfirmations&gt; as
        /// a repeated &lt;bookingConfirmation&gt;, with no extra wrapper element.
        /// </summary>
        [XmlElement("bookingConfirmation")]
        public messageBookingConfirmationsBookingConfirmation[] bookingConfirmation { get; set; }

        [XmlAttribute]
        public string hotelId { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class messageBookingConfirmationsBookingConfirmation
    {
        [XmlAttribute]
        public string uniqueId { get; set; }

        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public string providerId { get; set; }

        /// <summary>
        /// This value is read by enum member name, so status must be exactly Create, Modify or
        /// Cancel; any other text makes deserialization throw.
        /// </summary>
        [XmlAttribute]
        public ActionList status { get; set; }
    }

    /// <summary>
    /// This enum is separate from the answer's ActionList, which has the same members. The two
    /// types don't convert implicitly, so code that moves a status between messages has to map it.
    /// </summary>
    public enum ActionList
    {
        Create,
        Modify,
        Cancel,
    }
}

namespace EvdeVia.B2011GetBookingResponse
{
    using System.Xml.Serialization;
    using B2011UpdateInventoryResponse;

    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class message
    {
        /// <summary>
        /// The element type is object, so each &lt;success&gt; element counts only by its presence;
        /// its content is not mapped to any typed member.
        /// </summary>
        [XmlElement("success")]
        public object[] success { get; set; }

        [XmlElement("failure")]
        public messageFailure[] failure { get; set; }

        [XmlElement("warning")]
        public messageWarning[] warning { get; set; }

        /// <summary>
        /// Repeated &lt;bookings&gt; elements with no wrapper, each carrying its own hotelId and
        /// the bookings under it.
        /// </summary>
        [XmlElement("bookings")]
        public Bookings[] bookings { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class messageFailure : Error
    {
    }

    [XmlType(AnonymousType = true)]
    public class messageWarning : Error
    {
    }

    public class Bookings
    {
        [XmlElement("booking")]
        public Booking[] booking { get; set; }

        [XmlAttribute]
        public string hotelId { get; set; }
    }

    public class Booking
    {
        public BookingCustomer customer { get; set; }

        /// <summary>
        /// XmlArrayItem adds a wrapper: &lt;rooms&gt; holds repeated &lt;room&gt; elements. The
        /// stays, extras and guests of a room follow the same pattern.
        /// </summary>
        [XmlArrayItem("room")]
        public BookingRoom[] rooms { get; set; }

        [XmlAttribute]
        public string id { get; set; }

        [XmlAttribute]
        public int originId { get; set; }

        [XmlAttribute]
        public string origin { get; set; }

        [XmlAttribute]
        public string distributorId { get; set; }

        /// <summary>
        /// An array in an attribute is written and read as a space-separated list, so currency="EUR
        /// USD" gives two entries and a single code gives a one-element array.
        /// </summary>
        [XmlAttribute]
        public string[] currency { get; set; }

        /// <summary>
        /// Decimal attributes use invariant culture whatever the machine's locale, so 120.5 is
        /// written with a dot. An absent attribute reads as 0, as the int attributes do.
        /// </summary>
        [XmlAttribute]
        public decimal totalAmount { get; set; }

        [XmlAttribute]
        public decimal dueAmount { get; set; }

        [XmlAttribute]
        public decimal paidAmount { get; set; }

        [XmlAttribute]
        public ActionList action { get; set; }

        /// <summary>
        /// This value is kept as text; the serializer does not parse it or check its date format.
        /// </summary>
        [XmlAttribute]
        public string lastModificationDate { get; set; }

        [XmlAttribute]
        public int paxCount { get; set; }
    }

    public enum ActionList
    {
        Create,
        Modify,
        Cancel,
    }

    /// <summary>
    /// PerStay is the only member and the zero value, so a pricingType that was never set still
    /// writes PerStay, and reading any other value throws.
    /// </summary>
    public enum PricingType
    {
        PerStay,
    }

    public class BookingCustomer
    {
        public BookingCustomerContact contact { get; set; }

        public BookingCustomerCreditCard creditCard { get; set; }

        [XmlAttribute]
        public string firstName { get; set; }

        [XmlAttribute]
        public string lastName { get; set; }

        [XmlAttribute]
        public string comment { get; set; }
    }

    public class BookingCustomerContact
    {
        public BookingCustomerContactAddress address { get; set; }

        [XmlAttribute]
        public string phone { get; set; }

        [XmlAttribute]
        public string email { get; set; }
    }

    public class BookingCustomerContactAddress
    {
        /// <summary>
        /// XmlText maps the element's own text: the text inside &lt;address&gt; goes to Value, and
        /// the attributes go to city, postalCode and country.
        /// </summary>
        [XmlText]
        public string Value { get; set; }

        [XmlAttribute]
        public string city { get; set; }

        [XmlAttribute]
        public string postalCode { get; set; }

        [XmlAttribute]
        public string country { get; set; }
    }

    public class BookingCustomerCreditCard
    {
        [XmlAttribute]
        public string expiryDate { get; set; }

        [XmlAttribute]
        public string cardHolder { get; set; }

        [XmlAttribute]
        public string cardType { get; set; }

        [XmlAttribute]
        public string number { get; set; }

        [XmlAttribute]
        public string cvc { get; set; }
    }

    public class BookingRoom
    {
        [XmlArrayItem("stay")]
        public BookingRoomStay[] stays { get; set; }

        [XmlArrayItem("extra")]
        public BookingRoomExtra[] extras { get; set; }

        [XmlArrayItem("guest")]
        public BookingRoomGuest[] guests { get; set; }

        [XmlAttribute]
        public ActionList status { get; set; }

        [XmlAttribute]
        public string uniqueId { get; set; }

        [XmlAttribute]
        public string id { get; set; }
    }

    public class BookingRoomStay
    {
        [XmlAttribute]
        public string from { get; set; }

        [XmlAttribute]
        public string to { get; set; }

        [XmlAttribute]
        public string rateCode { get; set; }

        [XmlAttribute]
        public int quantity { get; set; }

        [XmlAttribute]
        public decimal unitPrice { get; set; }
    }

    public class BookingRoomExtra
    {
        [XmlAttribute]
        public string extraCode { get; set; }

        [XmlAttribute]
        public decimal unitPrice { get; set; }

        [XmlAttribute]
        public int inclusive { get; set; }

        [XmlAttribute]
        public PricingType pricingType { get; set; }

        [XmlAttribute]
        public int quantity { get; set; }
    }

    public class BookingRoomGuest
    {
        [XmlAttribute]
        public int ageRange { get; set; }
    }
}

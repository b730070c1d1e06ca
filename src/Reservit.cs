// The OTA 2006 messages that EvdeViaProxy sends to the hotel's server and reads back, with only
// the members the proxy and BookingMappingHelper use.
namespace EvdeVia.Reservit
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Every class here carries the OTA 2006/01 namespace through XmlType, so child elements are
    /// written and matched in that namespace while attributes stay unqualified. The root element
    /// takes the class name, OTA_HotelInvCountNotifRQ.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2006/01", IsNullable = false)]
    public class OTA_HotelInvCountNotifRQ
    {
        /// <summary>
        /// XmlArrayItem adds a wrapper: the array becomes &lt;POS&gt; holding one &lt;Source&gt;
        /// per entry. A null array leaves out &lt;POS&gt; entirely.
        /// </summary>
        [XmlArrayItem("Source")]
        public SourceType[] POS { get; set; }

        public InvCountType Inventories { get; set; }

        [XmlAttribute]
        public string EchoToken { get; set; }

        /// <summary>
        /// A DateTime attribute with no Specified partner is always written as an xsd:dateTime, so
        /// a value that was never set goes out as DateTime.MinValue rather than being omitted.
        /// </summary>
        [XmlAttribute]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// The value is written with invariant culture and keeps the decimal's own scale, so 1.0m
        /// gives Version="1.0" while 1m gives Version="1".
        /// </summary>
        [XmlAttribute]
        public decimal Version { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class SourceType
    {
        public SourceTypeRequestorID RequestorID { get; set; }

        public SourceTypeBookingChannel BookingChannel { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class SourceTypeRequestorID
    {
        public CompanyNameType CompanyName { get; set; }

        [XmlAttribute]
        public string ID { get; set; }

        [XmlAttribute]
        public string Type { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class SourceTypeBookingChannel
    {
        public CompanyNameType CompanyName { get; set; }

        [XmlAttribute]
        public string Type { get; set; }
    }

    /// <summary>
    /// Code is written as an attribute, and the company name itself is the element text.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CompanyNameType
    {
        [XmlAttribute]
        public string Code { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class InvCountType
    {
        /// <summary>
        /// XmlElement on the array writes each entry as a repeated &lt;Inventory&gt; directly
        /// inside &lt;Inventories&gt;, with no wrapper element.
        /// </summary>
        [XmlElement("Inventory")]
        public BaseInvCountType[] Inventory { get; set; }

        [XmlAttribute]
        public string ChainCode { get; set; }

        [XmlAttribute]
        public string HotelCode { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class BaseInvCountType
    {
        public StatusApplicationControlType StatusApplicationControl { get; set; }

        /// <summary>
        /// Unlike Inventory, this array is wrapped: &lt;InvCounts&gt; holds repeated
        /// &lt;InvCount&gt; elements.
        /// </summary>
        [XmlArrayItem("InvCount")]
        public BaseInvCountTypeInvCount[] InvCounts { get; set; }

        /// <summary>
        /// OffSell has no members, so only whether it is null matters. Any instance writes an empty
        /// &lt;OffSell/&gt;, null writes nothing, and reading sets it when the element is present.
        /// </summary>
        public BaseInvCountTypeOffSell OffSell { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class BaseInvCountTypeInvCount
    {
        /// <summary>
        /// Count is a string, so the caller formats the number and the serializer writes it without
        /// any check.
        /// </summary>
        [XmlAttribute]
        public string Count { get; set; }

        [XmlAttribute]
        public string CountType { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class BaseInvCountTypeOffSell
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class StatusApplicationControlType
    {
        /// <summary>
        /// Start and End are strings too, so no date format is applied or checked when serializing.
        /// </summary>
        [XmlAttribute]
        public string Start { get; set; }

        [XmlAttribute]
        public string End { get; set; }

        [XmlAttribute]
        public string InvCode { get; set; }

        [XmlAttribute]
        public string InvType { get; set; }

        /// <summary>
        /// Each day flag follows the XmlSerializer Specified pattern: the attribute is written only
        /// while its Specified property is true, so setting Mon alone writes nothing. On reading,
        /// MonSpecified becomes true when the attribute was present.
        /// </summary>
        [XmlAttribute]
        public bool Mon { get; set; }

        [XmlIgnore]
        public bool MonSpecified { get; set; }

        [XmlAttribute]
        public bool Tue { get; set; }

        [XmlIgnore]
        public bool TueSpecified { get; set; }

        /// <summary>
        /// The attribute names are the property names exactly as they stand, including Weds and
        /// Thur.
        /// </summary>
        [XmlAttribute]
        public bool Weds { get; set; }

        [XmlIgnore]
        public bool WedsSpecified { get; set; }

        [XmlAttribute]
        public bool Thur { get; set; }

        [XmlIgnore]
        public bool ThurSpecified { get; set; }

        [XmlAttribute]
        public bool Fri { get; set; }

        [XmlIgnore]
        public bool FriSpecified { get; set; }

        [XmlAttribute]
        public bool Sat { get; set; }

        [XmlIgnore]
        public bool SatSpecified { get; set; }

        [XmlAttribute]
        public bool Sun { get; set; }

        [XmlIgnore]
        public bool SunSpecified { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2006/01", IsNullable = false)]
    public class OTA_HotelInvCountNotifRS
    {
        /// <summary>
        /// This is a choice list: the name of each child element picks the type of its entry, and
        /// entries keep document order. Readers therefore test entries by type, and writing an
        /// entry of any other type throws.
        /// </summary>
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }

    /// <summary>
    /// This type is empty, so a Success element signals only by being present.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class SuccessType
    {
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class WarningsType
    {
        /// <summary>
        /// A warning maps only its text; attributes on the element have no member and are dropped
        /// when read.
        /// </summary>
        [XmlElement("Warning")]
        public WarningType[] Warning { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class WarningType
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ErrorsType
    {
        [XmlElement("Error")]
        public ErrorType[] Error { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ErrorType
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2006/01", IsNullable = false)]
    public class OTA_ReadRQ
    {
        public OTA_ReadRQReadRequests ReadRequests { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_ReadRQReadRequests
    {
        /// <summary>
        /// Items is typed object but lists a single element mapping, so every entry must be an
        /// OTA_ReadRQReadRequestsHotelReadRequest; any other type makes serialization throw.
        /// </summary>
        [XmlElement("HotelReadRequest", typeof(OTA_ReadRQReadRequestsHotelReadRequest))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_ReadRQReadRequestsHotelReadRequest
    {
        public OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteria SelectionCriteria { get; set; }

        [XmlAttribute]
        public string ChainCode { get; set; }

        [XmlAttribute]
        public string HotelCode { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteria
    {
        /// <summary>
        /// Undelivered is this enum's only member and its zero value, so SelectionType alone can't
        /// show whether it was set. The attribute is written only when SelectionTypeSpecified is
        /// true.
        /// </summary>
        [XmlAttribute]
        public OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteriaSelectionType SelectionType { get; set; }

        [XmlIgnore]
        public bool SelectionTypeSpecified { get; set; }
    }

    public enum OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteriaSelectionType
    {
        Undelivered,
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2006/01", IsNullable = false)]
    public class OTA_ResRetrieveRS
    {
        /// <summary>
        /// Success, Warnings, ReservationsList and Errors may come in any mix and order, and each
        /// lands in Items as its mapped type.
        /// </summary>
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("ReservationsList", typeof(OTA_ResRetrieveRSReservationsList))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }

        /// <summary>
        /// There is no Specified partner, so the attribute is always written and an absent
        /// HasBookingToAck reads as false.
        /// </summary>
        [XmlAttribute]
        public bool HasBookingToAck { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_ResRetrieveRSReservationsList
    {
        /// <summary>
        /// On reading, the entries are HotelReservationType objects; the object[] typing only
        /// follows the choice mapping, so callers cast each entry.
        /// </summary>
        [XmlElement("HotelReservation", typeof(HotelReservationType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class HotelReservationType
    {
        [XmlArrayItem("Source")]
        public SourceType[] POS { get; set; }

        /// <summary>
        /// &lt;RoomStays&gt;, &lt;Services&gt; and &lt;ResGuests&gt; are wrapped lists, each
        /// holding repeated item elements named by XmlArrayItem.
        /// </summary>
        [XmlArrayItem("RoomStay")]
        public RoomStaysTypeRoomStay[] RoomStays { get; set; }

        [XmlArrayItem("Service")]
        public ServiceType[] Services { get; set; }

        [XmlArrayItem("ResGuest")]
        public ResGuestType[] ResGuests { get; set; }

        public ResGlobalInfoType ResGlobalInfo { get; set; }

        [XmlAttribute]
        public string ID { get; set; }

        /// <summary>
        /// The attribute name is matched exactly as spelled, Refmessageid, with lower-case m and i.
        /// </summary>
        [XmlAttribute]
        public string Refmessageid { get; set; }

        [XmlAttribute]
        public string ResStatus { get; set; }

        /// <summary>
        /// CreateDateTime has no Specified partner, so it reads as DateTime.MinValue when absent.
        /// LastModifyDateTime carries meaning only when LastModifyDateTimeSpecified is true.
        /// </summary>
        [XmlAttribute]
        public DateTime CreateDateTime { get; set; }

        [XmlAttribute]
        public DateTime LastModifyDateTime { get; set; }

        [XmlIgnore]
        public bool LastModifyDateTimeSpecified { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ResGlobalInfoType
    {
        [XmlArrayItem("Comment")]
        public CommentTypeComment[] Comments { get; set; }

        public GuaranteeType Guarantee { get; set; }

        public TotalType Total { get; set; }

        /// <summary>
        /// &lt;HotelReservationIDs&gt; wraps repeated &lt;HotelReservationID&gt; elements, whose
        /// type, value and source are all kept as text.
        /// </summary>
        [XmlArrayItem("HotelReservationID")]
        public HotelReservationIDsTypeHotelReservationID[] HotelReservationIDs { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class HotelReservationIDsTypeHotelReservationID
    {
        [XmlAttribute]
        public string ResID_Type { get; set; }

        [XmlAttribute]
        public string ResID_Value { get; set; }

        [XmlAttribute]
        public string ResID_Source { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class TotalType
    {
        /// <summary>
        /// The amount is parsed with invariant culture. An absent amount reads as 0, which can't be
        /// told apart from a real zero.
        /// </summary>
        [XmlAttribute]
        public decimal AmountAfterTax { get; set; }

        [XmlAttribute]
        public string CurrencyCode { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class GuaranteeType
    {
        /// <summary>
        /// &lt;GuaranteesAccepted&gt; wraps repeated &lt;GuaranteeAccepted&gt; elements. Each holds
        /// one PaymentCard in Item, typed PaymentCardType when present and null otherwise.
        /// </summary>
        [XmlArrayItem("GuaranteeAccepted")]
        public GuaranteeTypeGuaranteeAccepted[] GuaranteesAccepted { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class GuaranteeTypeGuaranteeAccepted
    {
        [XmlElement("PaymentCard", typeof(PaymentCardType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class PaymentCardType
    {
        /// <summary>
        /// Without XmlAttribute, CardHolderName is a child element, while the card type, number,
        /// series code and expiry are attributes.
        /// </summary>
        public string CardHolderName { get; set; }

        [XmlAttribute]
        public string CardType { get; set; }

        [XmlAttribute]
        public string CardNumber { get; set; }

        [XmlAttribute]
        public string SeriesCode { get; set; }

        [XmlAttribute]
        public string ExpireDate { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CommentTypeComment
    {
        /// <summary>
        /// Each &lt;Text&gt; child becomes a FormattedTextTextType entry whose Value is the
        /// element's text.
        /// </summary>
        [XmlElement("Text", typeof(FormattedTextTextType))]
        public object[] Items { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class FormattedTextTextType
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ResGuestType
    {
        /// <summary>
        /// Guest data sits several levels down: ResGuest, Profiles, ProfileInfo, Profile, then
        /// Customer.
        /// </summary>
        [XmlArrayItem("ProfileInfo")]
        public ProfilesTypeProfileInfo[] Profiles { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ProfilesTypeProfileInfo
    {
        public ProfileType Profile { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ProfileType
    {
        public CustomerType Customer { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CustomerType
    {
        /// <summary>
        /// PersonName, Telephone, Email and Address each repeat directly under Customer without
        /// wrappers. A PersonName may hold several GivenName elements but only one Surname.
        /// </summary>
        [XmlElement("PersonName")]
        public PersonNameType[] PersonName { get; set; }

        [XmlElement("Telephone")]
        public CustomerTypeTelephone[] Telephone { get; set; }

        [XmlElement("Email")]
        public CustomerTypeEmail[] Email { get; set; }

        [XmlElement("Address")]
        public CustomerTypeAddress[] Address { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class PersonNameType
    {
        [XmlElement("GivenName")]
        public string[] GivenName { get; set; }

        public string Surname { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CustomerTypeTelephone
    {
        /// <summary>
        /// The phone number is an attribute here, while an email address is the text of its own
        /// element.
        /// </summary>
        [XmlAttribute]
        public string PhoneNumber { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CustomerTypeEmail
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CustomerTypeAddress
    {
        /// <summary>
        /// AddressLine repeats, while CityName and PostalCode are single child elements. The
        /// country is given only by the Code attribute of CountryName.
        /// </summary>
        [XmlElement("AddressLine")]
        public string[] AddressLine { get; set; }

        public string CityName { get; set; }

        public string PostalCode { get; set; }

        public CountryNameType CountryName { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class CountryNameType
    {
        [XmlAttribute]
        public string Code { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class RoomStaysTypeRoomStay
    {
        /// <summary>
        /// &lt;RoomTypes&gt; wraps repeated &lt;RoomType&gt; elements, each carrying only its
        /// RoomTypeCode.
        /// </summary>
        [XmlArrayItem("RoomType")]
        public RoomTypeType[] RoomTypes { get; set; }

        public RoomStayTypeRoomRates RoomRates { get; set; }

        public GuestCountType GuestCounts { get; set; }

        [XmlArrayItem("Comment")]
        public CommentTypeComment[] Comments { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class RoomTypeType
    {
        [XmlAttribute]
        public string RoomTypeCode { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class RoomStayTypeRoomRates
    {
        /// <summary>
        /// RoomRate entries repeat directly inside &lt;RoomRates&gt;, and each wraps its own
        /// &lt;Rates&gt; list of &lt;Rate&gt; items.
        /// </summary>
        [XmlElement("RoomRate")]
        public RoomStayTypeRoomRatesRoomRate[] RoomRate { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class RoomStayTypeRoomRatesRoomRate
    {
        [XmlArrayItem("Rate")]
        public RateTypeRate[] Rates { get; set; }

        [XmlAttribute]
        public string RatePlanCode { get; set; }

        /// <summary>
        /// NumberOfUnits is text, so the serializer does not convert it to a number.
        /// </summary>
        [XmlAttribute]
        public string NumberOfUnits { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class RateTypeRate
    {
        public TotalType Base { get; set; }

        /// <summary>
        /// DataType date makes these xsd:date values: only the yyyy-MM-dd part is written, the time
        /// of day is dropped, and reading gives midnight of that day.
        /// </summary>
        [XmlAttribute(DataType = "date")]
        public DateTime EffectiveDate { get; set; }

        [XmlAttribute(DataType = "date")]
        public DateTime ExpireDate { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class GuestCountType
    {
        /// <summary>
        /// Repeated &lt;GuestCount&gt; elements sit directly inside &lt;GuestCounts&gt;, and both
        /// AgeQualifyingCode and Count stay strings.
        /// </summary>
        [XmlElement("GuestCount")]
        public GuestCountTypeGuestCount[] GuestCount { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class GuestCountTypeGuestCount
    {
        [XmlAttribute]
        public string AgeQualifyingCode { get; set; }

        [XmlAttribute]
        public string Count { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class ServiceType
    {
        /// <summary>
        /// Price repeats without a wrapper, and the Base of each entry carries the amount and
        /// currency as a TotalType.
        /// </summary>
        [XmlElement("Price")]
        public AmountType[] Price { get; set; }

        [XmlAttribute]
        public string ServiceInventoryCode { get; set; }

        [XmlAttribute]
        public string Quantity { get; set; }

        /// <summary>
        /// Inclusive follows the Specified pattern: an absent attribute reads as false with
        /// InclusiveSpecified false, which tells it apart from an explicit false.
        /// </summary>
        [XmlAttribute]
        public bool Inclusive { get; set; }

        [XmlIgnore]
        public bool InclusiveSpecified { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class AmountType
    {
        public TotalType Base { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    [XmlRoot(Namespace = "http://www.opentravel.org/OTA/2006/01", IsNullable = false)]
    public class OTA_NotifReportRQ
    {
        /// <summary>
        /// NotifDetails holds one HotelNotifReport, which in turn holds one HotelReservations list
        /// of the reservations being reported.
        /// </summary>
        public OTA_NotifReportRQNotifDetails NotifDetails { get; set; }

        [XmlAttribute]
        public string EchoToken { get; set; }

        [XmlAttribute]
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Unlike OTA_HotelInvCountNotifRQ, this TimeStamp is left out unless TimeStampSpecified is
        /// true.
        /// </summary>
        [XmlIgnore]
        public bool TimeStampSpecified { get; set; }

        [XmlAttribute]
        public decimal Version { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_NotifReportRQNotifDetails
    {
        /// <summary>
        /// Item is a single object with one element mapping, so it must be an
        /// OTA_NotifReportRQNotifDetailsHotelNotifReport or null, or serialization throws.
        /// </summary>
        [XmlElement("HotelNotifReport", typeof(OTA_NotifReportRQNotifDetailsHotelNotifReport))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReport
    {
        [XmlElement("HotelReservations", typeof(OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservations))]
        public object Item { get; set; }

        [XmlAttribute]
        public string ChainCode { get; set; }

        [XmlAttribute]
        public string HotelCode { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservations
    {
        [XmlElement("HotelReservation")]
        public OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation[] HotelReservation { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation
    {
        /// <summary>
        /// UniqueID repeats, and each carries an ID and a Type as plain strings, so one reservation
        /// can be identified by several IDs of different types.
        /// </summary>
        [XmlElement("UniqueID")]
        public UniqueID_Type[] UniqueID { get; set; }

        public ResGlobalInfoType ResGlobalInfo { get; set; }

        /// <summary>
        /// Neither timestamp has a Specified partner here, so both are always written, as
        /// DateTime.MinValue if never set.
        /// </summary>
        [XmlAttribute]
        public DateTime CreateDateTime { get; set; }

        [XmlAttribute]
        public DateTime LastModifyDateTime { get; set; }

        [XmlAttribute]
        public string ResStatus { get; set; }
    }

    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    public class UniqueID_Type
    {
        [XmlAttribute]
        public string ID { get; set; }

        [XmlAttribute]
        public string Type { get; set; }
    }

    /// <summary>
    /// The class name differs from the element name, so XmlRoot names the root OTA_NotifReportRS.
    /// Without it, the serializer would expect an element named MessageAcknowledgementType.
    /// </summary>
    [XmlType(Namespace = "http://www.opentravel.org/OTA/2006/01")]
    [XmlRoot("OTA_NotifReportRS", Namespace = "http://www.opentravel.org/OTA/2006/01", IsNullable = false)]
    public class MessageAcknowledgementType
    {
        [XmlElement("Success", typeof(SuccessType))]
        [XmlElement("Warnings", typeof(WarningsType))]
        [XmlElement("Errors", typeof(ErrorsType))]
        public object[] Items { get; set; }
    }
}

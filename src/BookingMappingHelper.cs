/*
 * Converts one Reservit hotel reservation into a B2011GetBookingResponse booking in a single pass
 * over the source object. The origin and distributor come from the point-of-sale data, and the
 * booking action comes from the reservation status. The customer is filled from the first guest's
 * first profile, the card fields from the payment guarantees, and the comment from both the global
 * and the per-room comments. Each room stay then becomes a room whose consecutive nights at an
 * equal price and rate code are merged into one stay. Service extras go on the first room only,
 * and the pax count adds up the guests of all rooms.
 */
using Reservit = EvdeVia.Reservit;
using B2011GetBookingResponse = EvdeVia.B2011GetBookingResponse;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvdeVia
{
    /// <summary>
    /// Holds no state, so calls to Convert are independent of each other.
    /// </summary>
    public static class BookingMappingHelper
    {
        /// <summary>
        /// Builds and returns a new booking for every call and never modifies res. ResGlobalInfo is
        /// read without a null check, so res must carry it.
        /// </summary>
        public static B2011GetBookingResponse.Booking Convert(Reservit.HotelReservationType res)
        {
            B2011GetBookingResponse.Booking result = new B2011GetBookingResponse.Booking();
            result.id = res.ID;
            if (res.POS != null)
            {
                int channelId = 0;
                // Uses the first POS entry whose booking channel type is "22". If there is no such
                // entry, the code is null, TryParse fails and originId stays 0.
                int.TryParse(res.POS.Where(p => p.BookingChannel != null && p.BookingChannel.Type == "22").Select(p => p.BookingChannel.CompanyName.Code).FirstOrDefault(), out channelId);
                result.originId = channelId;
                result.origin = res.POS.Where(p => p.BookingChannel != null && p.BookingChannel.Type == "22").Select(p => p.BookingChannel.CompanyName.Value).FirstOrDefault();
                // Matches reservation IDs whose source equals the origin name found above. When no
                // origin was found, the guard makes this null.
                result.distributorId = res.ResGlobalInfo.HotelReservationIDs.Where(i => result.origin != null && i.ResID_Source == result.origin).Select(i => i.ResID_Value).FirstOrDefault();
            }
            else
            {
                // Without POS data, the booking is attributed to a fixed origin name, and the
                // reservation's own ID doubles as the distributor ID.
                result.originId = 0;
                result.origin = "ReservIT Booking Engine";
                result.distributorId = res.ID;

            }

            if (res.ResGlobalInfo.Total != null)
            {
                // The currency is wrapped in a one-element array. When Total is missing, currency
                // and totalAmount keep their defaults.
                result.currency = new string[] { res.ResGlobalInfo.Total.CurrencyCode };
                result.totalAmount = res.ResGlobalInfo.Total.AmountAfterTax;
            }
            // Due and paid amounts are always reported as zero, whatever the source says.
            result.dueAmount = 0m;
            result.paidAmount = 0m;

            // The three checks are independent. Any status other than Book, Modify or Cancel
            // leaves action at its default value.
            if (res.ResStatus == "Book")
            {
                result.action = B2011GetBookingResponse.ActionList.Create;
            }
            if (res.ResStatus == "Modify")
            {
                result.action = B2011GetBookingResponse.ActionList.Modify;
            }
            if (res.ResStatus == "Cancel")
            {
                result.action = B2011GetBookingResponse.ActionList.Cancel;
            }
            // The literal T and the format give a local-style timestamp with no offset. For Modify
            // or Cancel without a last-modify time, the date stays null.
            if (res.LastModifyDateTimeSpecified)
            {
                result.lastModificationDate = res.LastModifyDateTime.ToString("yyyy-MM-ddTHH:mm:ss");
            }
            else
            {
                if (res.ResStatus == "Book")
                {
                    result.lastModificationDate = res.CreateDateTime.ToString("yyyy-MM-ddTHH:mm:ss");
                }
            }


            // The customer object is always created, even when no profile exists. The contact,
            // however, is only created when a profile is found.
            result.customer = new B2011GetBookingResponse.BookingCustomer();
            Reservit.ProfilesTypeProfileInfo customer = null;
            if (res.ResGuests != null)
            {
                var guest = res.ResGuests.FirstOrDefault();
                if (guest != null)
                {
                    // Only the first guest and that guest's first profile are used. Any further
                    // guests or profiles are ignored for customer details.
                    customer = guest.Profiles.FirstOrDefault();
                }
            }
            if (customer != null)
            {
                if (customer.Profile.Customer.PersonName != null && customer.Profile.Customer.PersonName.Any())
                {
                    if (customer.Profile.Customer.PersonName[0].GivenName != null && customer.Profile.Customer.PersonName[0].GivenName.Any())
                    {
                        // Only the first given name is kept when several are present.
                        result.customer.firstName = customer.Profile.Customer.PersonName[0].GivenName[0];
                    }
                    result.customer.lastName = customer.Profile.Customer.PersonName[0].Surname;
                }

                result.customer.contact = new B2011GetBookingResponse.BookingCustomerContact();

                if (customer.Profile.Customer.Telephone != null && customer.Profile.Customer.Telephone.Any())
                {
                    result.customer.contact.phone = customer.Profile.Customer.Telephone[0].PhoneNumber;
                }

                if (customer.Profile.Customer.Email != null && customer.Profile.Customer.Email.Any())
                {
                    result.customer.contact.email = customer.Profile.Customer.Email[0].Value;
                }

                result.customer.contact.address = new B2011GetBookingResponse.BookingCustomerContactAddress();
                if (customer.Profile.Customer.Address != null && customer.Profile.Customer.Address.Any())
                {
                    if (customer.Profile.Customer.Address[0].AddressLine != null)
                    {
                        // All lines of the first address are joined with the platform newline, so
                        // the lines "A" and "B" become "A", a newline, then "B".
                        result.customer.contact.address.Value = string.Join(System.Environment.NewLine, customer.Profile.Customer.Address[0].AddressLine);
                    }
                    result.customer.contact.address.city = customer.Profile.Customer.Address[0].CityName;
                    result.customer.contact.address.postalCode = customer.Profile.Customer.Address[0].PostalCode;
                    if (customer.Profile.Customer.Address[0].CountryName != null)
                    {
                        // The country is taken as the CountryName code, not its display text.
                        result.customer.contact.address.country = customer.Profile.Customer.Address[0].CountryName.Code;
                    }
                }
            }

            // The card object is always present. It stays empty when there is no guarantee or no
            // payment-card guarantee.
            result.customer.creditCard = new B2011GetBookingResponse.BookingCustomerCreditCard();

            if (res.ResGlobalInfo.Guarantee != null && res.ResGlobalInfo.Guarantee.GuaranteesAccepted != null)
            {
                // Each card field repeats the same filter, so all five values come from the first
                // guarantee whose item is a PaymentCardType.
                result.customer.creditCard.expiryDate = res.ResGlobalInfo.Guarantee.GuaranteesAccepted.Where(s => s.Item is Reservit.PaymentCardType).Select(s => ((Reservit.PaymentCardType)s.Item).ExpireDate).FirstOrDefault();
                result.customer.creditCard.cardHolder = res.ResGlobalInfo.Guarantee.GuaranteesAccepted.Where(s => s.Item is Reservit.PaymentCardType).Select(s => ((Reservit.PaymentCardType)s.Item).CardHolderName).FirstOrDefault();
                result.customer.creditCard.cardType = res.ResGlobalInfo.Guarantee.GuaranteesAccepted.Where(s => s.Item is Reservit.PaymentCardType).Select(s => ((Reservit.PaymentCardType)s.Item).CardType).FirstOrDefault();
                result.customer.creditCard.number = res.ResGlobalInfo.Guarantee.GuaranteesAccepted.Where(s => s.Item is Reservit.PaymentCardType).Select(s => ((Reservit.PaymentCardType)s.Item).CardNumber).FirstOrDefault();
                result.customer.creditCard.cvc = res.ResGlobalInfo.Guarantee.GuaranteesAccepted.Where(s => s.Item is Reservit.PaymentCardType).Select(s => ((Reservit.PaymentCardType)s.Item).SeriesCode).FirstOrDefault();

            }

            if (res.ResGlobalInfo.Comments != null)
            {
                // Flattens the formatted-text items of every global comment and drops duplicate
                // texts with Distinct, which keeps first-seen order. The result is joined with
                // newlines.
                result.customer.comment = string.Join(System.Environment.NewLine, res.ResGlobalInfo.Comments.SelectMany(s => s.Items.Where(t => t is Reservit.FormattedTextTextType).Select(t => ((Reservit.FormattedTextTextType)t).Value)).Distinct().ToArray());

            }

            if (res.RoomStays != null)
            {
                // Room comments from all room stays are deduplicated among themselves, but not
                // against the global comments.
                var roomComments = string.Join(System.Environment.NewLine, res.RoomStays.Where(r => r.Comments != null).SelectMany(r => r.Comments).SelectMany(s => s.Items.Where(t => t is Reservit.FormattedTextTextType).Select(t => ((Reservit.FormattedTextTextType)t).Value)).Distinct().ToArray());

                if (!string.IsNullOrEmpty(result.customer.comment))
                {
                    // Room comments are appended after the global ones on a new line. This happens
                    // even when roomComments is empty, which leaves a trailing newline.
                    result.customer.comment = string.Join(Environment.NewLine, new string[] {
                        result.customer.comment,
                        roomComments
                    });
                }
                else
                {
                    result.customer.comment = roomComments;
                }
            }

            // Makes the service extras attach only to the first room built, so services are not
            // counted once per room.
            bool serviceAdded = false;


            List<B2011GetBookingResponse.BookingRoom> rooms = new List<B2011GetBookingResponse.BookingRoom>();
            if (res.RoomStays != null)
            {
                foreach (var roomStay in res.RoomStays)
                {
                    var reservationRoom = new B2011GetBookingResponse.BookingRoom();
                    // Every room shares the booking's action and Refmessageid. The room id is the
                    // first room type code of the stay.
                    reservationRoom.status = result.action;
                    reservationRoom.uniqueId = res.Refmessageid;
                    reservationRoom.id = roomStay.RoomTypes.Select(s => s.RoomTypeCode).FirstOrDefault();
                    List<B2011GetBookingResponse.BookingRoomStay> stays = new List<B2011GetBookingResponse.BookingRoomStay>();
                    // lastStay survives across the RoomRate entries of one room stay. Merging
                    // therefore continues across entries that have the same rate code.
                    B2011GetBookingResponse.BookingRoomStay lastStay = null;
                    foreach (var roomRate in roomStay.RoomRates.RoomRate)
                    {
                        // Rates are sorted by effective date, so adjacency can be checked against
                        // the previous stay only.
                        foreach (var rate in roomRate.Rates.OrderBy(s => s.EffectiveDate))
                        {
                            // A rate extends the previous stay only when the base price and rate
                            // code match and it starts exactly on that stay's exclusive end date.
                            // A rate with no Base always starts a new stay.
                            if (!(lastStay != null && rate.Base != null && rate.Base.AmountAfterTax == lastStay.unitPrice && roomRate.RatePlanCode == lastStay.rateCode && rate.EffectiveDate.ToString("yyyy-MM-dd") == lastStay.to))
                            {
                                var stay = new B2011GetBookingResponse.BookingRoomStay();
                                stay.from = rate.EffectiveDate.ToString("yyyy-MM-dd");
                                // The end is exclusive: the expiry date plus one day. For a night
                                // D expiring on D, to is D+1. A following rate effective D+1 with
                                // an equal price and code then moves to out to its own expiry plus
                                // one.
                                stay.to = rate.ExpireDate.AddDays(1).ToString("yyyy-MM-dd");
                                stay.rateCode = roomRate.RatePlanCode;

                                int quantity = 0;
                                // The quantity always comes from the first RoomRate's
                                // NumberOfUnits, not the current one. An unparseable value gives
                                // 0.
                                int.TryParse(roomStay.RoomRates.RoomRate[0].NumberOfUnits, out quantity);
                                stay.quantity = quantity;

                                if (rate.Base != null)
                                {
                                    stay.unitPrice = rate.Base.AmountAfterTax;
                                }

                                stays.Add(stay);
                                lastStay = stay;
                            }
                            else
                            {
                                // Only the end date moves. from, the price and the quantity stay
                                // those of the stay that opened the run.
                                lastStay.to = rate.ExpireDate.AddDays(1).ToString("yyyy-MM-dd");
                            }
                        }
                    }
                    reservationRoom.stays = stays.ToArray();

                    if (!serviceAdded)
                    {
                        var roomExtras = new List<B2011GetBookingResponse.BookingRoomExtra>();
                        if (res.Services != null)
                        {
                            foreach (var service in res.Services)
                            {
                                // Only chargeable services with exactly one price in the booking's
                                // total currency are mapped; without a total, only services
                                // priced with no currency code match.
                                if (service.Price != null && service.InclusiveSpecified && !service.Inclusive && service.Price.Length == 1 && service.Price[0].Base != null && service.Price[0].Base.CurrencyCode == res.ResGlobalInfo.Total?.CurrencyCode)
                                {

                                    int quantity = 1;
                                    // TryParse overwrites quantity with 0 on failure. The check
                                    // below therefore turns both unparseable and zero quantities
                                    // into 1.
                                    int.TryParse(service.Quantity, out quantity);
                                    if (quantity == 0)
                                    {
                                        quantity = 1;
                                    }
                                    decimal amountAfterTax = service.Price[0].Base.AmountAfterTax;
                                    // Services with the same inventory code and unit price
                                    // collapse into one extra. For example, quantities 2 and 3 at
                                    // price 10 become one extra with quantity 5.
                                    var alreadyAddedRoomExtra = roomExtras.FirstOrDefault(s =>
                                    s.extraCode == service.ServiceInventoryCode &&
                                    s.unitPrice == amountAfterTax);
                                    if (alreadyAddedRoomExtra == null)
                                    {
                                        alreadyAddedRoomExtra = new B2011GetBookingResponse.BookingRoomExtra();

                                        alreadyAddedRoomExtra.unitPrice = amountAfterTax;



                                        // Every mapped extra is marked as non-inclusive and priced
                                        // per stay, matching the filter that only admits
                                        // non-inclusive services.
                                        alreadyAddedRoomExtra.inclusive = 0;

                                        alreadyAddedRoomExtra.extraCode =
                                            service.ServiceInventoryCode;
                                        alreadyAddedRoomExtra.pricingType = B2011GetBookingResponse.PricingType.PerStay;
                                        // Starts at 0 because the quantity of the current service
                                        // is added right after, whether the extra is new or
                                        // existing.
                                        alreadyAddedRoomExtra.quantity = 0;
                                        roomExtras.Add(alreadyAddedRoomExtra);
                                    }
                                    alreadyAddedRoomExtra.quantity += quantity;
                                }
                            }
                        }
                        reservationRoom.extras = roomExtras.ToArray();
                        serviceAdded = true;
                    }
                    int guestCount = 0;
                    var guests = new List<B2011GetBookingResponse.BookingRoomGuest>();
                    // One guest entry is created per counted person. A count that fails to parse
                    // adds no guests for that occupancy.
                    foreach (var occupancy in roomStay.GuestCounts.GuestCount)
                    {
                        int guestCountFromXML = 0;
                        int.TryParse(occupancy.Count, out guestCountFromXML);


                        for (int i = 0; i < guestCountFromXML; i++)
                        {
                            var guest = new B2011GetBookingResponse.BookingRoomGuest();
                            // Codes "10", "8" and "7" map to ageRange 0, 1 and 2. Any other code
                            // leaves ageRange at its default.
                            if (occupancy.AgeQualifyingCode == "10")
                            {
                                guest.ageRange = 0;
                            }
                            else if (occupancy.AgeQualifyingCode == "8")
                            {
                                guest.ageRange = 1;
                            }
                            else if (occupancy.AgeQualifyingCode == "7")
                            {
                                guest.ageRange = 2;
                            }

                            guests.Add(guest);
                        }

                        guestCount += guestCountFromXML;
                    }
                    reservationRoom.guests = guests.ToArray();
                    // paxCount accumulates the guests of every room in the booking.
                    result.paxCount += guestCount;
                    rooms.Add(reservationRoom);
                }
            }
            else
            {
                // Without room stays, only a cancellation gets a single placeholder room, carrying
                // just the unique id and status. Other statuses end with an empty rooms array.
                if (res.ResStatus == "Cancel")
                {

                    var reservationRoom = new B2011GetBookingResponse.BookingRoom();
                    reservationRoom.uniqueId = res.Refmessageid;

                    reservationRoom.status = result.action;
                    rooms.Add(reservationRoom);
                }
            }
            // rooms is always a non-null array, possibly empty.
            result.rooms = rooms.ToArray();
            return result;
        }


    }
}

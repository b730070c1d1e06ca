namespace EvdeVia
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Xml.Serialization;
    using B2011UpdateInventoryResponse;
    using Reservit;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0479D644-8BB0-45DD-97C2-1D63A6BC1D32")]
    [ComVisible(true)]
    public class EvdeViaProxy : IEvdeViaProxy
    {
        public EvdeViaProxy()
        {
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        public string UpdateInventory(string url, string proxyServer, int proxyPort, int readTimeout, string xml, int maxUpdatePerRequest)
        {
            var messageResponse = new B2011UpdateInventoryResponse.message();


            try
            {
                B2011UpdateInventoryRequest.message messageRequest = null;

                var deserializer = new XmlSerializer(typeof(B2011UpdateInventoryRequest.message));

                using (TextReader reader = new StringReader(xml))
                {
                    messageRequest = deserializer.Deserialize(reader) as B2011UpdateInventoryRequest.message;
                }

                var request = new OTA_HotelInvCountNotifRQ();
                request.Version = new decimal(2006);
                request.EchoToken = Guid.NewGuid().ToString();
                request.POS = new[]
                {
                    new SourceType(){ RequestorID = new SourceTypeRequestorID { ID = "0", Type = "10", CompanyName = new CompanyNameType{ Value = "PARTNER" } }, }
                };

                request.Inventories = new InvCountType();

                var hotelIds = messageRequest.inventoryUpdate.hotelId.Split(new char[] { '-' });
                if (hotelIds.Length > 1)
                {
                    request.Inventories.ChainCode = hotelIds[0];
                    request.Inventories.HotelCode = hotelIds[1];
                }
                else
                {
                    throw new Exception($"Invalid HotelId {messageRequest.inventoryUpdate.hotelId}");
                }


                var inventoryCount = new List<BaseInvCountType>();

                BaseInvCountType inventory = null;
                int? previousQuantity = null;
                DateTime? previousStart = null;
                int nbUpdate = 0;
                int nbRequests = 0;

                var warnings = new List<messageWarning>();
                var failures = new List<messageFailure>();


                foreach (var room in messageRequest.inventoryUpdate.room.OrderBy(r => r.id))
                {
                    foreach (var invCount in room.inventory.OrderBy(i => i.date))
                    {
                        if (inventory != null && inventory.StatusApplicationControl.InvCode == room.id && previousQuantity != null && previousQuantity == invCount.quantity && previousStart != null && previousStart.Value.AddDays(1) == DateTime.ParseExact(invCount.date, "yyyy-MM-dd", Thread.CurrentThread.CurrentCulture))
                        {
                            // Meme qté et Date suivante
                            inventory.StatusApplicationControl.End = invCount.date;
                        }
                        else
                        {
                            if (inventory != null)
                            {
                                inventoryCount.Add(inventory);
                                inventory = null;
                            }

                            inventory = new BaseInvCountType();
                            inventory.StatusApplicationControl = new StatusApplicationControlType();
                            inventory.StatusApplicationControl.Start = invCount.date;
                            inventory.StatusApplicationControl.End = invCount.date;
                            inventory.StatusApplicationControl.InvCode = room.id;
                            if (room.id.Contains('-'))
                            {
                                inventory.StatusApplicationControl.InvType = "Type";
                            }
                            else
                            {
                                inventory.StatusApplicationControl.InvType = "Category";
                            }
                            inventory.StatusApplicationControl.Mon = true;
                            inventory.StatusApplicationControl.MonSpecified = true;
                            inventory.StatusApplicationControl.Tue = true;
                            inventory.StatusApplicationControl.TueSpecified = true;
                            inventory.StatusApplicationControl.Weds = true;
                            inventory.StatusApplicationControl.WedsSpecified = true;
                            inventory.StatusApplicationControl.Thur = true;
                            inventory.StatusApplicationControl.ThurSpecified = true;
                            inventory.StatusApplicationControl.Fri = true;
                            inventory.StatusApplicationControl.FriSpecified = true;
                            inventory.StatusApplicationControl.Sat = true;
                            inventory.StatusApplicationControl.SatSpecified = true;
                            inventory.StatusApplicationControl.Sun = true;
                            inventory.StatusApplicationControl.SunSpecified = true;

                            inventory.InvCounts = new BaseInvCountTypeInvCount[] { new BaseInvCountTypeInvCount { Count = invCount.quantity.ToString(), CountType = "1" } };

                            if (invCount.quantity == 0)
                            {
                                inventory.OffSell = new BaseInvCountTypeOffSell();
                            }
                        }

                        previousQuantity = invCount.quantity;
                        previousStart = DateTime.ParseExact(invCount.date, "yyyy-MM-dd", Thread.CurrentThread.CurrentCulture);

                        if (maxUpdatePerRequest > 0)
                        {
                            nbUpdate++;
                            if (nbUpdate >= maxUpdatePerRequest)
                            {
                                if (inventory != null)
                                {
                                    inventoryCount.Add(inventory);
                                    inventory = null;
                                }

                                request.Inventories.Inventory = inventoryCount.ToArray();

                                SendUpdateInventory(url, messageRequest.authentication.login, messageRequest.authentication.password,
                                    warnings, failures, request, readTimeout);

                                inventory = null;
                                previousQuantity = null;
                                previousStart = null;
                                nbUpdate = 0;
                                inventoryCount.Clear();
                                request.EchoToken = Guid.NewGuid().ToString();
                                request.TimeStamp = DateTime.Now;
                                nbRequests++;
                            }
                        }
                    }
                }

                if (inventory != null)
                {
                    inventoryCount.Add(inventory);
                    inventory = null;
                }

                if (inventoryCount.Any())
                {
                    request.Inventories.Inventory = inventoryCount.ToArray();
                    SendUpdateInventory(url, messageRequest.authentication.login, messageRequest.authentication.password,
                        warnings, failures, request, readTimeout);
                    nbRequests++;
                }

                if (nbRequests > 1)
                {
                    warnings.Add(new messageWarning { message = $"availabilities updated in {nbRequests} requests" });
                }

                messageResponse.warning = warnings.ToArray();
                messageResponse.failure = failures.ToArray();
            }
            catch (Exception exception)
            {
                messageResponse.failure = new messageFailure[1];
                messageResponse.failure[0] = new messageFailure { type = "PROXY", message = exception.Message };
            }

            var serializer = new XmlSerializer(typeof(B2011UpdateInventoryResponse.message));

            using (TextWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, messageResponse);
                return writer.ToString();
            }
        }

        private void SendUpdateInventory(string url, string login, string password, List<messageWarning> warnings, List<messageFailure> failures, OTA_HotelInvCountNotifRQ rq, int readTimeout)
        {
            var base64String = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));

            var hotelRequest = WebRequest.Create(url) as HttpWebRequest;
            hotelRequest.KeepAlive = false;
            hotelRequest.Timeout = readTimeout;
            hotelRequest.ReadWriteTimeout = readTimeout;
            hotelRequest.Method = "POST";
            hotelRequest.ContentType = "text/xml; charset=UTF-8";

            hotelRequest.Headers.Add("Authorization", "Basic " + base64String);
            hotelRequest.Headers.Add("action", "OTA_HotelInvCountNotifRQ");
            hotelRequest.Headers.Add("service", "HotelPropertyInformation");
            hotelRequest.Headers.Add("cpaid", "PARTNER");
            hotelRequest.Headers.Add("from", $"partner{rq.Inventories.HotelCode}@reservit.com");
            hotelRequest.Headers.Add("to", "ritota");
            hotelRequest.Headers.Add("messageid", "MID-PARTNER-" + Guid.NewGuid().ToString());
            hotelRequest.Headers.Add("conversationid", "CID-PARTNER-" + Guid.NewGuid().ToString());



            var serializer = new XmlSerializer(typeof(OTA_HotelInvCountNotifRQ));
            using (var stream = hotelRequest.GetRequestStream())
            {
                serializer.Serialize(stream, rq);
            }

            var hotelResponse = hotelRequest.GetResponse() as HttpWebResponse;
            using (var responseStream = new StreamReader(hotelResponse.GetResponseStream()))
            {
                var responseXml = responseStream.ReadToEnd();
                var deserializer = new XmlSerializer(typeof(OTA_HotelInvCountNotifRS), "http://www.opentravel.org/OTA/2006/01");


                OTA_HotelInvCountNotifRS response = null;
                using (TextReader reader = new StringReader(responseXml))
                {
                    response = deserializer.Deserialize(reader) as OTA_HotelInvCountNotifRS;
                }

                foreach (var item in response.Items)
                {
                    if (item is WarningsType)
                    {
                        foreach (var warning in (item as WarningsType).Warning)
                        {
                            warnings.Add(new messageWarning { message = warning.Value });
                        }
                    }
                    if (item is ErrorsType)
                    {
                        foreach (var error in (item as ErrorsType).Error)
                        {
                            failures.Add(new messageFailure { message = error.Value });
                        }
                    }
                }
            }
        }

        public string GetBooking(string url, string proxyServer, int proxyPort, int readTimeout, string xml)
        {
            var response = new B2011GetBookingResponse.message();

            try
            {
                B2011GetBookingRequest.message request = null;
                {
                    var deserializer = new XmlSerializer(typeof(B2011GetBookingRequest.message));

                    using (TextReader reader = new StringReader(xml))
                    {
                        request = deserializer.Deserialize(reader) as B2011GetBookingRequest.message;
                    }
                }

                var login = request.authentication.login;
                var password = request.authentication.password;

                var base64String = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));

                var hotelRequest = WebRequest.Create(url) as HttpWebRequest;
                hotelRequest.KeepAlive = false;
                hotelRequest.Timeout = readTimeout;
                hotelRequest.ReadWriteTimeout = readTimeout;
                hotelRequest.Headers.Add("Authorization", "Basic " + base64String);
                hotelRequest.Method = "POST";
                hotelRequest.ContentType = "text/xml";



                var body = new OTA_ReadRQ();
                body.ReadRequests = new OTA_ReadRQReadRequests();

                var read = new OTA_ReadRQReadRequestsHotelReadRequest();




                var hotelIds = request.bookings.hotelId.Split(new char[] { '-' });
                if (hotelIds.Length > 1)
                {
                    read.ChainCode = hotelIds[0];
                    read.HotelCode = hotelIds[1];
                }
                else
                {
                    throw new Exception($"Invalid HotelId {request.bookings.hotelId}");
                }


                read.SelectionCriteria = new OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteria()
                {
                    SelectionType = OTA_ReadRQReadRequestsHotelReadRequestSelectionCriteriaSelectionType.Undelivered,
                    SelectionTypeSpecified = true
                };

                body.ReadRequests.Items = new object[] { read };


                var serializer = new XmlSerializer(typeof(OTA_ReadRQ));
                using (var stream = hotelRequest.GetRequestStream())
                {
                    serializer.Serialize(stream, body);
                }

                var hotelResponse = hotelRequest.GetResponse() as HttpWebResponse;
                using (var responseStream = new StreamReader(hotelResponse.GetResponseStream()))
                {
                    var responseXml = responseStream.ReadToEnd();

                    var deserializer = new XmlSerializer(typeof(OTA_ResRetrieveRS), "http://www.opentravel.org/OTA/2006/01");


                    OTA_ResRetrieveRS read_response = null;
                    using (TextReader reader = new StringReader(responseXml))
                    {
                        read_response = deserializer.Deserialize(reader) as OTA_ResRetrieveRS;
                    }

                    var warnings = new List<B2011GetBookingResponse.messageWarning>();
                    var failures = new List<B2011GetBookingResponse.messageFailure>();
                    var bookings = new List<B2011GetBookingResponse.Booking>();

                    foreach (var item in read_response.Items)
                    {
                        if (item is OTA_ResRetrieveRSReservationsList && ((OTA_ResRetrieveRSReservationsList)item).Items != null)
                        {
                            foreach (var hotelreservation in ((OTA_ResRetrieveRSReservationsList)item).Items.Where(res => res is HotelReservationType))
                            {
                                B2011GetBookingResponse.Booking booking = BookingMappingHelper.Convert(hotelreservation as HotelReservationType);

                                bookings.Add(booking);
                            }
                        }

                        if (item is WarningsType)
                        {
                            foreach (var warning in (item as WarningsType).Warning)
                            {
                                warnings.Add(new B2011GetBookingResponse.messageWarning { message = warning.Value });
                            }
                        }
                        if (item is ErrorsType)
                        {
                            foreach (var error in (item as ErrorsType).Error)
                            {
                                failures.Add(new B2011GetBookingResponse.messageFailure { message = error.Value });
                            }
                        }

                    }

                    response.warning = warnings.ToArray();
                    response.failure = failures.ToArray();

                    if (read_response.HasBookingToAck == true)
                    {
                        response.success = new object[] { "NO_UPDATE_AVAILABILITIES" };
                    }

                    if (bookings.Any())
                    {
                        response.bookings = new[] { new B2011GetBookingResponse.Bookings() };

                        response.bookings[0].hotelId = request.bookings.hotelId;
                        response.bookings[0].booking = bookings.ToArray();
                    }

                }
            }
            catch (Exception exception)
            {
                response.failure = new B2011GetBookingResponse.messageFailure[1];
                response.failure[0] = new B2011GetBookingResponse.messageFailure { type = "PROXY", message = exception.Message };
            }

            var responseSerializer = new XmlSerializer(typeof(B2011GetBookingResponse.message));

            using (TextWriter writer = new StringWriter())
            {
                responseSerializer.Serialize(writer, response);
                return writer.ToString();
            }
        }

        public string ConfirmBooking(string url, string proxyServer, int proxyPort, int readTimeout, string xml)
        {
            var response = new B2011UpdateInventoryResponse.message();

            try
            {
                B2011ConfirmBookingRequest.message request = null;
                {
                    var deserializer = new XmlSerializer(typeof(B2011ConfirmBookingRequest.message));

                    using (TextReader reader = new StringReader(xml))
                    {
                        request = deserializer.Deserialize(reader) as B2011ConfirmBookingRequest.message;
                    }
                }

                var confirm = new OTA_NotifReportRQ();
                confirm.EchoToken = Guid.NewGuid().ToString();
                confirm.Version = decimal.One;
                confirm.TimeStamp = DateTime.Now;
                confirm.TimeStampSpecified = true;
                confirm.NotifDetails = new OTA_NotifReportRQNotifDetails();



                var notifReport = new OTA_NotifReportRQNotifDetailsHotelNotifReport();

                var hotelIds = request.bookingConfirmations.hotelId.Split(new char[] { '-' });
                if (hotelIds.Length > 1)
                {
                    notifReport.ChainCode = hotelIds[0];
                    notifReport.HotelCode = hotelIds[1];
                }
                else
                {
                    throw new Exception($"Invalid HotelId {request.bookingConfirmations.hotelId}");
                }


                confirm.NotifDetails.Item = notifReport;

                var hotelReservations = new OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservations();
                notifReport.Item = hotelReservations;

                if (request.bookingConfirmations.bookingConfirmation == null)
                {
                    throw new Exception("No bookingConfirmation found.");
                }


                var hotelReservationList = new List<OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation>();
                foreach (var confirmation in request.bookingConfirmations.bookingConfirmation)
                {
                    if (!hotelReservationList.Any(c => c.UniqueID
                        .Where(s => s.Type == "16").Select(s => s.ID).FirstOrDefault() == confirmation.uniqueId
                        && c.UniqueID
                        .Where(s => s.Type == "12").Select(s => s.ID).FirstOrDefault() == confirmation.id
                    ))
                    {
                        var hotelReservation = new OTA_NotifReportRQNotifDetailsHotelNotifReportHotelReservationsHotelReservation();

                        if (confirmation.status == B2011ConfirmBookingRequest.ActionList.Create)
                        {
                            hotelReservation.CreateDateTime = DateTime.Now;
                            hotelReservation.ResStatus = "Book";
                        }
                        else if (confirmation.status == B2011ConfirmBookingRequest.ActionList.Modify)
                        {
                            hotelReservation.LastModifyDateTime = DateTime.Now;
                            hotelReservation.ResStatus = "Modify";
                        }
                        else
                        {
                            hotelReservation.LastModifyDateTime = DateTime.Now;
                            hotelReservation.ResStatus = "Cancel";
                        }

                        hotelReservation.UniqueID = new Reservit.UniqueID_Type[]
                        {
                        new Reservit.UniqueID_Type() { ID = confirmation.uniqueId, Type = "16"},
                        new Reservit.UniqueID_Type() { ID = confirmation.id, Type = "12"},
                        };
                        hotelReservation.ResGlobalInfo = new ResGlobalInfoType();
                        hotelReservation.ResGlobalInfo.HotelReservationIDs = new Reservit.HotelReservationIDsTypeHotelReservationID[]
                        {
                        new Reservit.HotelReservationIDsTypeHotelReservationID() { ResID_Value = confirmation.providerId, ResID_Type = "14"},
                        };

                        hotelReservationList.Add(hotelReservation);
                    }
                }

                hotelReservations.HotelReservation = hotelReservationList.ToArray();


                var login = request.authentication.login;
                var password = request.authentication.password;

                var base64String = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(login + ":" + password));



                var hotelRequest = WebRequest.Create(url) as HttpWebRequest;
                hotelRequest.KeepAlive = false;
                hotelRequest.Timeout = readTimeout;
                hotelRequest.ReadWriteTimeout = readTimeout;
                hotelRequest.Headers.Add("Authorization", "Basic " + base64String);
                hotelRequest.Method = "POST";
                hotelRequest.ContentType = "text/xml";


                var serializer = new XmlSerializer(typeof(OTA_NotifReportRQ));
                using (var stream = hotelRequest.GetRequestStream())
                {
                    serializer.Serialize(stream, confirm);
                }

                var hotelResponse = hotelRequest.GetResponse() as HttpWebResponse;
                using (var responseStream = new StreamReader(hotelResponse.GetResponseStream()))
                {
                    var responseXml = responseStream.ReadToEnd();
                    var deserializer = new XmlSerializer(typeof(MessageAcknowledgementType), "http://www.opentravel.org/OTA/2006/01");


                    MessageAcknowledgementType confirmAck_response = null;
                    using (TextReader reader = new StringReader(responseXml))
                    {
                        confirmAck_response = deserializer.Deserialize(reader) as MessageAcknowledgementType;
                    }

                    var warnings = new List<messageWarning>();
                    var failures = new List<messageFailure>();

                    if (confirmAck_response.Items != null)
                    {
                        foreach (var item in confirmAck_response.Items)
                        {
                            if (item is WarningsType)
                            {
                                foreach (var warning in (item as WarningsType).Warning)
                                {
                                    warnings.Add(new messageWarning { message = warning.Value });
                                }
                            }
                            if (item is ErrorsType)
                            {
                                foreach (var error in (item as ErrorsType).Error)
                                {
                                    failures.Add(new messageFailure { message = error.Value });
                                }
                            }

                        }
                    }

                    response.warning = warnings.ToArray();
                    response.failure = failures.ToArray();

                }
            }
            catch (Exception exception)
            {
                response.failure = new B2011UpdateInventoryResponse.messageFailure[1];
                response.failure[0] = new B2011UpdateInventoryResponse.messageFailure { type = "PROXY", message = exception.Message };
            }

            var responseSerializer = new XmlSerializer(typeof(B2011UpdateInventoryResponse.message));

            using (TextWriter writer = new StringWriter())
            {
                responseSerializer.Serialize(writer, response);
                return writer.ToString();
            }
        }
    }

}




namespace B2011UpdateInventoryResponse
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class message
    {
        
        private object[] successField;
        
        private messageFailure[] failureField;
        
        private messageWarning[] warningField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("success")]
        public object[] success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("failure")]
        public messageFailure[] failure
        {
            get
            {
                return this.failureField;
            }
            set
            {
                this.failureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("warning")]
        public messageWarning[] warning
        {
            get
            {
                return this.warningField;
            }
            set
            {
                this.warningField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class messageFailure : Error
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class messageWarning : Error
    {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Error
    {
        
        private string commentField;
        
        private string typeField;
        
        private string messageField;
        
        /// <remarks/>
        public string comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }
    }

}

namespace B2011UpdateInventoryRequest
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class message
    {
        
        private Authentication authenticationField;
        
        private messageInventoryUpdate inventoryUpdateField;
        
        /// <remarks/>
        public Authentication authentication
        {
            get
            {
                return this.authenticationField;
            }
            set
            {
                this.authenticationField = value;
            }
        }
        
        /// <remarks/>
        public messageInventoryUpdate inventoryUpdate
        {
            get
            {
                return this.inventoryUpdateField;
            }
            set
            {
                this.inventoryUpdateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Authentication
    {
        
        private string passwordField;
        
        private string loginField;
        
        private string apikeyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string password
        {
            get
            {
                return this.passwordField;
            }
            set
            {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string login
        {
            get
            {
                return this.loginField;
            }
            set
            {
                this.loginField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string apikey
        {
            get
            {
                return this.apikeyField;
            }
            set
            {
                this.apikeyField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class messageInventoryUpdate
    {
        
        private messageInventoryUpdateRoom[] roomField;
        
        private string hotelIdField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("room")]
        public messageInventoryUpdateRoom[] room
        {
            get
            {
                return this.roomField;
            }
            set
            {
                this.roomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string hotelId
        {
            get
            {
                return this.hotelIdField;
            }
            set
            {
                this.hotelIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class messageInventoryUpdateRoom
    {
        
        private messageInventoryUpdateRoomInventory[] inventoryField;
        
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("inventory")]
        public messageInventoryUpdateRoomInventory[] inventory
        {
            get
            {
                return this.inventoryField;
            }
            set
            {
                this.inventoryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class messageInventoryUpdateRoomInventory
    {
        
        private string dateField;
        
        private int quantityField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
            }
        }
    }
}

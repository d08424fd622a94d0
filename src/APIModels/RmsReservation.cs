/*
 * Maps one reservation record from the service's JSON onto a flat class with one property per key,
 * for Newtonsoft.Json to fill by reflection. Each JsonProperty attribute fixes the JSON key, so
 * renaming a C# property is harmless, but editing the attribute string stops that field from being
 * read. The class has no logic and no nested objects: ids and counts are longs, flags are bools,
 * timestamps are DateTimeOffset, fractional values are doubles and the rest are strings. Under
 * default settings, a key absent from the JSON leaves its property at the type default, and JSON
 * keys with no matching property are skipped.
 */
using Newtonsoft.Json;
using System;

namespace BRARETIA.SmartConnector.RmsCloudExtension.APIModels
{
    /// <summary>
    /// Every long, bool, double and DateTimeOffset property is a non-nullable value type, so with
    /// default settings a JSON null for one of them throws a JsonSerializationException, while a
    /// null for a string property just gives null. Serializing an instance with default settings
    /// writes every property, including the 0, false, MinValue or null of any that were never set.
    /// </summary>
    public class RmsReservation
    {
        [JsonProperty("activityId")]
        public long ActivityId { get; set; }

        [JsonProperty("areaName")]
        public string AreaName { get; set; }

        [JsonProperty("billing")]
        public string Billing { get; set; }

        [JsonProperty("boatId")]
        public long BoatId { get; set; }

        /// <summary>
        /// An id omitted from the JSON reads as 0, the same as an explicit 0, so a 0 here cannot
        /// tell a missing link from one the service sent as 0.
        /// </summary>
        [JsonProperty("bookerContactId")]
        public long BookerContactId { get; set; }

        [JsonProperty("businessLostId")]
        public long BusinessLostId { get; set; }

        [JsonProperty("businessSegmentId")]
        public long BusinessSegmentId { get; set; }

        [JsonProperty("cancellationPolicyId")]
        public long CancellationPolicyId { get; set; }

        [JsonProperty("cancelledById")]
        public long CancelledById { get; set; }

        /// <summary>
        /// Held as text rather than a number, so the digits are not parsed and any leading zeros
        /// are kept.
        /// </summary>
        [JsonProperty("cardNumber")]
        public string CardNumber { get; set; }

        [JsonProperty("categoryName")]
        public string CategoryName { get; set; }

        [JsonProperty("contactId")]
        public long ContactId { get; set; }

        [JsonProperty("confirmedById")]
        public long ConfirmedById { get; set; }

        /// <summary>
        /// If the key is absent this stays DateTimeOffset.MinValue, not null, so a check for "no
        /// date" has to compare against that value; CancelledDate and the other dates behave the
        /// same way.
        /// </summary>
        [JsonProperty("confirmedDate")]
        public DateTimeOffset ConfirmedDate { get; set; }

        [JsonProperty("coordinator1Id")]
        public long Coordinator1Id { get; set; }

        [JsonProperty("coordinator2Id")]
        public long Coordinator2Id { get; set; }

        /// <summary>
        /// The offset written in the JSON timestamp is kept with the value instead of being
        /// converted to local time.
        /// </summary>
        [JsonProperty("createdDate")]
        public DateTimeOffset CreatedDate { get; set; }

        [JsonProperty("createdById")]
        public long CreatedById { get; set; }

        [JsonProperty("destinationCodeId")]
        public long DestinationCodeId { get; set; }

        /// <summary>
        /// Kept as raw text; nothing here turns it into a time, so whatever format the service
        /// sends passes through unchanged.
        /// </summary>
        [JsonProperty("eta")]
        public string Eta { get; set; }

        [JsonProperty("eventName")]
        public string EventName { get; set; }

        /// <summary>
        /// Keys are matched by name, so listing the finish before the start has no effect on
        /// reading.
        /// </summary>
        [JsonProperty("eventFinish")]
        public DateTimeOffset EventFinish { get; set; }

        [JsonProperty("eventStart")]
        public DateTimeOffset EventStart { get; set; }

        /// <summary>
        /// Unlike the numeric Adults, Children and Infants counts, this is a string, so its content
        /// is not checked to be a number.
        /// </summary>
        [JsonProperty("attendees")]
        public string Attendees { get; set; }

        [JsonProperty("externalCancelId")]
        public string ExternalCancelId { get; set; }

        [JsonProperty("externalResId")]
        public string ExternalResId { get; set; }

        /// <summary>
        /// A flag absent from the JSON reads as false, the same as an explicit false.
        /// </summary>
        [JsonProperty("fixedRes")]
        public bool FixedRes { get; set; }

        [JsonProperty("fixedResReasonId")]
        public long FixedResReasonId { get; set; }

        [JsonProperty("groupHeader")]
        public bool GroupHeader { get; set; }

        [JsonProperty("guestGiven")]
        public string GuestGiven { get; set; }

        [JsonProperty("guestSurname")]
        public string GuestSurname { get; set; }

        [JsonProperty("longTerm")]
        public bool LongTerm { get; set; }

        [JsonProperty("modifiedDate")]
        public DateTimeOffset ModifiedDate { get; set; }

        [JsonProperty("modifiedById")]
        public long ModifiedById { get; set; }

        [JsonProperty("mealPlanId")]
        public long MealPlanId { get; set; }

        [JsonProperty("activeMealPlanId")]
        public long ActiveMealPlanId { get; set; }

        [JsonProperty("occupantId")]
        public long OccupantId { get; set; }

        [JsonProperty("originId")]
        public long OriginId { get; set; }

        [JsonProperty("otaRef1")]
        public string OtaRef1 { get; set; }

        [JsonProperty("otaRef2")]
        public string OtaRef2 { get; set; }

        [JsonProperty("otaRef3")]
        public string OtaRef3 { get; set; }

        [JsonProperty("paymentModeId")]
        public long PaymentModeId { get; set; }

        [JsonProperty("posOnGroupMaster")]
        public bool PosOnGroupMaster { get; set; }

        /// <summary>
        /// A JSON integer such as 150 is accepted here and read as 150.0.
        /// </summary>
        [JsonProperty("preAuthAmount")]
        public double PreAuthAmount { get; set; }

        [JsonProperty("preAuthCode")]
        public string PreAuthCode { get; set; }

        [JsonProperty("preAuthExpDate")]
        public DateTimeOffset PreAuthExpDate { get; set; }

        [JsonProperty("propertyId")]
        public long PropertyId { get; set; }

        [JsonProperty("rateOnGroup")]
        public bool RateOnGroup { get; set; }

        [JsonProperty("reservationType")]
        public string ReservationType { get; set; }

        [JsonProperty("splitResId")]
        public long SplitResId { get; set; }

        [JsonProperty("subResTypeId")]
        public long SubResTypeId { get; set; }

        [JsonProperty("travelAgentName")]
        public string TravelAgentName { get; set; }

        [JsonProperty("chargeToRoomLimit")]
        public double ChargeToRoomLimit { get; set; }

        [JsonProperty("deposit")]
        public double Deposit { get; set; }

        [JsonProperty("depositDate")]
        public DateTimeOffset DepositDate { get; set; }

        [JsonProperty("secondDeposit")]
        public double SecondDeposit { get; set; }

        [JsonProperty("secondDepositDate")]
        public DateTimeOffset SecondDepositDate { get; set; }

        /// <summary>
        /// The seven Additional slots are all longs, so with default settings non-numeric text in
        /// any of them fails conversion for the whole record.
        /// </summary>
        [JsonProperty("additional1")]
        public long Additional1 { get; set; }

        [JsonProperty("additional2")]
        public long Additional2 { get; set; }

        [JsonProperty("additional3")]
        public long Additional3 { get; set; }

        [JsonProperty("additional4")]
        public long Additional4 { get; set; }

        [JsonProperty("additional5")]
        public long Additional5 { get; set; }

        [JsonProperty("additional6")]
        public long Additional6 { get; set; }

        [JsonProperty("additional7")]
        public long Additional7 { get; set; }

        [JsonProperty("discountReasonId")]
        public long DiscountReasonId { get; set; }

        [JsonProperty("secondDiscountReasonId")]
        public long SecondDiscountReasonId { get; set; }

        [JsonProperty("preArrivalCheckComplete")]
        public bool PreArrivalCheckComplete { get; set; }

        /// <summary>
        /// Guest counts read as 0 when their key is absent.
        /// </summary>
        [JsonProperty("adults")]
        public long Adults { get; set; }

        /// <summary>
        /// Unlike the other ids, this one is a string, so it passes through as text and is null,
        /// not 0, when absent.
        /// </summary>
        [JsonProperty("allotmentAssociationId")]
        public string AllotmentAssociationId { get; set; }

        [JsonProperty("bookingSourceName")]
        public string BookingSourceName { get; set; }

        [JsonProperty("bookingSourceId")]
        public long BookingSourceId { get; set; }

        [JsonProperty("children")]
        public long Children { get; set; }

        [JsonProperty("companyId")]
        public long CompanyId { get; set; }

        [JsonProperty("discountId")]
        public long DiscountId { get; set; }

        [JsonProperty("groupAllotmentId")]
        public long GroupAllotmentId { get; set; }

        [JsonProperty("groupReservationId")]
        public long GroupReservationId { get; set; }

        [JsonProperty("infants")]
        public long Infants { get; set; }

        [JsonProperty("marketSegmentId")]
        public long MarketSegmentId { get; set; }

        [JsonProperty("notes")]
        public string Notes { get; set; }

        [JsonProperty("otaNotes")]
        public string OtaNotes { get; set; }

        [JsonProperty("onlineConfirmationId")]
        public long OnlineConfirmationId { get; set; }

        [JsonProperty("resTypeId")]
        public long ResTypeId { get; set; }

        [JsonProperty("subMarketSegmentId")]
        public long SubMarketSegmentId { get; set; }

        [JsonProperty("travelAgentId")]
        public long TravelAgentId { get; set; }

        /// <summary>
        /// The fifteen user-defined slots change type by position: 1 to 10 are strings, 11 to 13
        /// are bools and 14 to 15 are DateTimeOffset, so a value is read only if it fits the type
        /// of its slot.
        /// </summary>
        [JsonProperty("userDefined1")]
        public string UserDefined1 { get; set; }

        [JsonProperty("userDefined2")]
        public string UserDefined2 { get; set; }

        [JsonProperty("userDefined3")]
        public string UserDefined3 { get; set; }

        [JsonProperty("userDefined4")]
        public string UserDefined4 { get; set; }

        [JsonProperty("userDefined5")]
        public string UserDefined5 { get; set; }

        [JsonProperty("userDefined6")]
        public string UserDefined6 { get; set; }

        [JsonProperty("userDefined7")]
        public string UserDefined7 { get; set; }

        [JsonProperty("userDefined8")]
        public string UserDefined8 { get; set; }

        [JsonProperty("userDefined9")]
        public string UserDefined9 { get; set; }

        [JsonProperty("userDefined10")]
        public string UserDefined10 { get; set; }

        [JsonProperty("userDefined11")]
        public bool UserDefined11 { get; set; }

        [JsonProperty("userDefined12")]
        public bool UserDefined12 { get; set; }

        [JsonProperty("userDefined13")]
        public bool UserDefined13 { get; set; }

        [JsonProperty("userDefined14")]
        public DateTimeOffset UserDefined14 { get; set; }

        [JsonProperty("userDefined15")]
        public DateTimeOffset UserDefined15 { get; set; }

        [JsonProperty("voucherId")]
        public string VoucherId { get; set; }

        [JsonProperty("wholesalerId")]
        public long WholesalerId { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("accountId")]
        public long AccountId { get; set; }

        [JsonProperty("areaId")]
        public long AreaId { get; set; }

        /// <summary>
        /// Nothing here checks that DepartureDate comes after ArrivalDate; both are stored as sent.
        /// </summary>
        [JsonProperty("arrivalDate")]
        public DateTimeOffset ArrivalDate { get; set; }

        [JsonProperty("cancelledDate")]
        public DateTimeOffset CancelledDate { get; set; }

        [JsonProperty("categoryId")]
        public long CategoryId { get; set; }

        [JsonProperty("departureDate")]
        public DateTimeOffset DepartureDate { get; set; }

        [JsonProperty("guestId")]
        public long GuestId { get; set; }

        [JsonProperty("rateTypeId")]
        public long RateTypeId { get; set; }

        [JsonProperty("rateTypeName")]
        public string RateTypeName { get; set; }

        /// <summary>
        /// Status is free text rather than an enum, so any value the service returns is accepted,
        /// and C# == comparisons against it are case-sensitive.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
    }
}

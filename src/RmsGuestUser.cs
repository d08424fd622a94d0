using System;

//// ReSharper disable once CheckNamespace
using Newtonsoft.Json;

/// <summary>
/// Class which to apply to deserialize a json RMS Guest
/// </summary>
//// ReSharper disable once InconsistentNaming
//// ReSharper disable once IdentifierTypo
public class RmsGuestUser
{
    /// <summary>
    /// Gets or sets the Abn.
    /// </summary>
    [JsonProperty("abn")]
    public string Abn { get; set; }

    /// <summary>
    /// Gets or sets the agreement date.
    /// </summary>
    [JsonProperty("agreementDate")]
    public string AgreementDate { get; set; }

    /// <summary>
    /// Gets or sets the auxellary document Date.
    /// </summary>
    [JsonProperty("auxDocumentDate")]
    public string AuxDocumentDate { get; set; }

    /// <summary>
    /// Gets or sets the booking Source Id.
    /// </summary>
    [JsonProperty("bookingSourceId")]
    public int BookingSourceId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether black list.
    /// </summary>
    [JsonProperty("blackList")]
    public bool BlackList { get; set; }

    /// <summary>
    /// Gets or sets the business Segment Id.
    /// </summary>
    [JsonProperty("businessSegmentId")]
    public int BusinessSegmentId { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether cc consent.
    /// </summary>
    [JsonProperty("ccConsent")]
    public bool CcConsent { get; set; }

    /// <summary>
    /// Gets or sets the city master Id.
    /// </summary>
    [JsonProperty("cityMasterId")]
    public int CityMasterId { get; set; }

    /// <summary>
    /// Gets or sets the Country Of Birth Id.
    /// </summary>
    [JsonProperty("countryOfBirthId")]
    public int CountryOfBirthId { get; set; }

    /// <summary>
    /// Gets or sets the Country Of Id Id.
    /// </summary>
    [JsonProperty("countryOfIdId")]
    public int CountryOfIdId { get; set; }

    /// <summary>
    /// Gets or sets the Created Date.
    /// </summary>
    [JsonProperty("createdDate")]
    public string CreatedDate { get; set; }

    /// <summary>
    /// Gets or sets the Created By Id.
    /// </summary>
    [JsonProperty("createdById")]
    public int CreatedById { get; set; }
    
    /// <summary>
    /// Gets or sets the External Reference Id.
    /// </summary>
    [JsonProperty("externalRefId")]
    public string ExternalRefId { get; set; }

    /// <summary>
    /// Gets or sets the Fax.
    /// </summary>
    [JsonProperty("fax")]
    public string Fax { get; set; }

    /// <summary>
    /// Gets or sets the Gender.
    /// </summary>
    [JsonProperty("gender")]
    public string Gender { get; set; }

    /// <summary>
    /// Gets or sets the Group Name.
    /// </summary>
    [JsonProperty("groupName")]
    public string GroupName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Gst Free.
    /// </summary>
    [JsonProperty("gstFree")]
    public bool GstFree { get; set; }

    /// <summary>
    /// Gets or sets the Guest Type Id.
    /// </summary>
    [JsonProperty("guestTypeId")]
    public int GuestTypeId { get; set; }
    
    /// <summary>
    /// Gets or sets the Guest Status Id.
    /// </summary>
    [JsonProperty("guestStatusId")]
    public int GuestStatusId { get; set; }

    /// <summary>
    /// Gets or sets the Identification Type Id.
    /// </summary>
    [JsonProperty("identificationTypeId")]
    public int IdentificationTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Landing Port Id.
    /// </summary>
    [JsonProperty("landingPortId")]
    public int LandingPortId { get; set; }

    /// <summary>
    /// Gets or sets the Last Area Id.
    /// </summary>
    [JsonProperty("lastAreaId")]
    public int LastAreaId { get; set; }

    /// <summary>
    /// Gets or sets the Last Rate Type Id.
    /// </summary>
    [JsonProperty("lastRateTypeId")]
    public int LastRateTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Language Spoken.
    /// </summary>
    [JsonProperty("languageSpoken")]
    public string LanguageSpoken { get; set; }

    /// <summary>
    /// Gets or sets the Last Visit Date.
    /// </summary>
    [JsonProperty("lastVisitDate")]
    public string LastVisitDate { get; set; }

    /// <summary>
    /// Gets or sets the Licence Expiry Date.
    /// </summary>
    [JsonProperty("licenceExpiryDate")]
    public string LicenceExpiryDate { get; set; }

    /// <summary>
    /// Gets or sets the Licence Issued Date.
    /// </summary>
    [JsonProperty("licenceIssuedDate")]
    public string LicenceIssuedDate { get; set; }

    /// <summary>
    /// Gets or sets the Licence Number.
    /// </summary>
    [JsonProperty("licenceNumber")]
    public string LicenceNumber { get; set; }

    /// <summary>
    /// Gets or sets the Long Term.
    /// </summary>
    [JsonProperty("longTerm")]
    public bool LongTerm { get; set; }

    /// <summary>
    /// Gets or sets the Membership Number.
    /// </summary>
    [JsonProperty("membershipNumber")]
    public string MembershipNumber { get; set; }

    /// <summary>
    /// Gets or sets the Modified Date.
    /// </summary>
    [JsonProperty("modifiedDate")]
    public string ModifiedDate { get; set; }

    /// <summary>
    /// Gets or sets the Modified By Id.
    /// </summary>
    [JsonProperty("modifiedById")]
    public int ModifiedById { get; set; }

    /// <summary>
    /// Gets or sets the Number Of Visits.
    /// </summary>
    [JsonProperty("numberOfVisits")]
    public int NumberOfVisits { get; set; }

    /// <summary>
    /// Gets or sets the Other Name.
    /// </summary>
    [JsonProperty("otherName")]
    public string OtherName { get; set; }

    /// <summary>
    /// Gets or sets the Phone Bh.
    /// </summary>
    [JsonProperty("phoneBH")]
    public string PhoneBH { get; set; }

    /// <summary>
    /// Gets or sets the Place Of Issue.
    /// </summary>
    [JsonProperty("placeOfIssue")]
    public string PlaceOfIssue { get; set; }

    /// <summary>
    /// Gets or sets the Position.
    /// </summary>
    [JsonProperty("position")]
    public string Position { get; set; }

    /// <summary>
    /// Gets or sets the Preferred Printing Language Id.
    /// </summary>
    [JsonProperty("preferredPrintingLanguageId")]
    public int PreferredPrintingLanguageId { get; set; }

    /// <summary>
    /// Gets or sets the Preferred Area Id.
    /// </summary>
    [JsonProperty("preferredAreaId")]
    public int PreferredAreaId { get; set; }

    /// <summary>
    /// Gets or sets the Preferred Area Group id.
    /// </summary>
    [JsonProperty("preferredAreaGroupid")]
    public int PreferredAreaGroupid { get; set; }

    /// <summary>
    /// Gets or sets the Preference.
    /// </summary>
    [JsonProperty("preference")]
    public string Preference { get; set; }

    /// <summary>
    /// Gets or sets the Property Name.
    /// </summary>
    [JsonProperty("propertyName")]
    public string PropertyName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Retailer.
    /// </summary>
    [JsonProperty("retailer")]
    public bool Retailer { get; set; }

    /// <summary>
    /// Gets or sets the Rv Length Id.
    /// </summary>
    [JsonProperty("rvLengthId")]
    public int RvLengthId { get; set; }

    /// <summary>
    /// Gets or sets the Rv Slide Id.
    /// </summary>
    [JsonProperty("rvSlideId")]
    public int RvSlideId { get; set; }

    /// <summary>
    /// Gets or sets the Rv Type Id.
    /// </summary>
    [JsonProperty("rvTypeId")]
    public int RvTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Rv Year.
    /// </summary>
    [JsonProperty("rvYear")]
    public int RvYear { get; set; }

    /// <summary>
    /// Gets or sets the Sales Priorities Id.
    /// </summary>
    [JsonProperty("salesPrioritiesId")]
    public int SalesPrioritiesId { get; set; }

    /// <summary>
    /// Gets or sets the Sub Title Id.
    /// </summary>
    [JsonProperty("subTitleId")]
    public int SubTitleId { get; set; }

    /// <summary>
    /// Gets or sets the Tag Id.
    /// </summary>
    [JsonProperty("tagId")]
    public int TagId { get; set; }

    /// <summary>
    /// Gets or sets the Total Income.
    /// </summary>
    [JsonProperty("totalIncome")]
    public double TotalIncome { get; set; }

    /// <summary>
    /// Gets or sets the Towing Id.
    /// </summary>
    [JsonProperty("towingId")]
    public int TowingId { get; set; }

    /// <summary>
    /// Gets or sets the Turn Away Id.
    /// </summary>
    [JsonProperty("turnAwayId")]
    public int TurnAwayId { get; set; }

    /// <summary>
    /// Gets or sets the Res Type Id.
    /// </summary>
    [JsonProperty("resTypeId")]
    public int ResTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Sub Res Type Id.
    /// </summary>
    [JsonProperty("subResTypeId")]
    public int SubResTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Vip Codes Id.
    /// </summary>
    [JsonProperty("vipCodesId")]
    public int VipCodesId { get; set; }

    /// <summary>
    /// Gets or sets the Visit Purpose Id.
    /// </summary>
    [JsonProperty("visitPurposeId")]
    public int VisitPurposeId { get; set; }

    /// <summary>
    /// Gets or sets the Web Address.
    /// </summary>
    [JsonProperty("webAddress")]
    public string WebAddress { get; set; }

    /// <summary>
    /// Gets or sets the Id Issue Date.
    /// </summary>
    [JsonProperty("idIssueDate")]
    public string IdIssueDate { get; set; }

    /// <summary>
    /// Gets or sets the Passport Expiry.
    /// </summary>
    [JsonProperty("passportExpiry")]
    public string PassportExpiry { get; set; }

    /// <summary>
    /// Gets or sets the Visa Issued Place.
    /// </summary>
    [JsonProperty("visaIssuedPlace")]
    public string VisaIssuedPlace { get; set; }
    
    /// <summary>
    /// Gets or sets the Country Arrival Date.
    /// </summary>
    [JsonProperty("countryArrivalDate")]
    public string CountryArrivalDate { get; set; }

    /// <summary>
    /// Gets or sets the Arrived From.
    /// </summary>
    [JsonProperty("arrivedFrom")]
    public string ArrivedFrom { get; set; }

    /// <summary>
    /// Gets or sets the Proceeding To.
    /// </summary>
    [JsonProperty("proceedingTo")]
    public string ProceedingTo { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Employed In Country.
    /// </summary>
    [JsonProperty("employedInCountry")]
    public bool EmployedInCountry { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether Registered In Country.
    /// </summary>
    [JsonProperty("registeredInCountry")]
    public bool RegisteredInCountry { get; set; }

    /// <summary>
    /// Gets or sets the Registration Office.
    /// </summary>
    [JsonProperty("registrationOffice")]
    public string RegistrationOffice { get; set; }
    
    /// <summary>
    /// Gets or sets the Registration Number.
    /// </summary>
    [JsonProperty("registrationNumber")]
    public string RegistrationNumber { get; set; }
    
    /// <summary>
    /// Gets or sets the Registration Date.
    /// </summary>
    [JsonProperty("registrationDate")]
    public string RegistrationDate { get; set; }

    /// <summary>
    /// Gets or sets the Registration Address.
    /// </summary>
    [JsonProperty("registrationAddress")]
    public string RegistrationAddress { get; set; }

    /// <summary>
    /// Gets or sets the Loyalty Level.
    /// </summary>
    [JsonProperty("loyaltyLevel")]
    public string LoyaltyLevel { get; set; }

    /// <summary>
    /// Gets or sets the Loyalty Membership Type Id.
    /// </summary>
    [JsonProperty("loyaltyMembershipTypeId")]
    public int LoyaltyMembershipTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Loyalty Number.
    /// </summary>
    [JsonProperty("loyaltyNumber")]
    public string LoyaltyNumber { get; set; }

    /// <summary>
    /// Gets or sets the Visa Expiry.
    /// </summary>
    [JsonProperty("visaExpiry")]
    public string VisaExpiry { get; set; }

    /// <summary>
    /// Gets or sets the Visa Issued.
    /// </summary>
    [JsonProperty("visaIssued")]
    public string VisaIssued { get; set; }

    /// <summary>
    /// Gets or sets the Visa Number.
    /// </summary>
    [JsonProperty("visaNumber")]
    public string VisaNumber { get; set; }

    /// <summary>
    /// Gets or sets the Frequent Flyer Membership Type Id.
    /// </summary>
    [JsonProperty("frequentFlyerMembershipTypeId")]
    public int FrequentFlyerMembershipTypeId { get; set; }

    /// <summary>
    /// Gets or sets the Address Line 1.
    /// </summary>
    [JsonProperty("addressLine1")]
    public string AddressLine1 { get; set; }

    /// <summary>
    /// Gets or sets the Address Line 2.
    /// </summary>
    [JsonProperty("addressLine2")]
    public string AddressLine2 { get; set; }

    /// <summary>
    /// Gets or sets the Address Line 3.
    /// </summary>
    [JsonProperty("addressLine3")]
    public string AddressLine3 { get; set; }

    /// <summary>
    /// Gets or sets the Birthday.
    /// </summary>
    [JsonProperty("birthday")]
    public string Birthday { get; set; }

    /// <summary>
    /// Gets or sets the Company Id.
    /// </summary>
    [JsonProperty("companyId")]
    public int CompanyId { get; set; }

    /// <summary>
    /// Gets or sets the Country Id.
    /// </summary>
    [JsonProperty("countryId")]
    public int CountryId { get; set; }

    /// <summary>
    /// Gets or sets the EDM Filter1OptOut.
    /// </summary>
    [JsonProperty("edmFilter1OptOut")]
    public bool EdmFilter1OptOut { get; set; }

    /// <summary>
    /// Gets or sets the EDM Filter2OptOut.
    /// </summary>
    [JsonProperty("edmFilter2OptOut")]
    public bool EdmFilter2OptOut { get; set; }

    /// <summary>
    /// Gets or sets the EDM Filter3OptOut.
    /// </summary>
    [JsonProperty("edmFilter3OptOut")]
    public bool EdmFilter3OptOut { get; set; }

    /// <summary>
    /// Gets or sets the Email.
    /// </summary>
    [JsonProperty("email")]
    public string Email { get; set; }

    /// <summary>
    /// Gets or sets the Email 2.
    /// </summary>
    [JsonProperty("email2")]
    public string Email2 { get; set; }

    /// <summary>
    /// Gets or sets the Email Opt Out.
    /// </summary>
    [JsonProperty("emailOptOut")]
    public bool EmailOptOut { get; set; }

    /// <summary>
    /// Gets or sets the Guest Account Id.
    /// </summary>
    [JsonProperty("guestAccountId")]
    public int GuestAccountId { get; set; }

    /// <summary>
    /// Gets or sets the Language Spoken Id.
    /// </summary>
    [JsonProperty("languageSpokenId")]
    public int LanguageSpokenId { get; set; }

    /// <summary>
    /// Gets or sets the Marketing Opt Out.
    /// </summary>
    [JsonProperty("marketingOptOut")]
    public bool MarketingOptOut { get; set; }

    /// <summary>
    /// Gets or sets the Mobile.
    /// </summary>
    [JsonProperty("mobile")]
    public string Mobile { get; set; }

    /// <summary>
    /// Gets or sets the Nationality Id.
    /// </summary>
    [JsonProperty("nationalityId")]
    public int NationalityId { get; set; }

    /// <summary>
    /// Gets or sets the Notes.
    /// </summary>
    [JsonProperty("notes")]
    public string Notes { get; set; }

    /// <summary>
    /// Gets or sets the Phone Opt Out.
    /// </summary>
    [JsonProperty("phoneOptOut")]
    public bool PhoneOptOut { get; set; }

    /// <summary>
    /// Gets or sets the Phone AH.
    /// </summary>
    [JsonProperty("phoneAH")]
    public string PhoneAH { get; set; }

    /// <summary>
    /// Gets or sets the Post Code.
    /// </summary>
    [JsonProperty("postCode")]
    public string PostCode { get; set; }

    /// <summary>
    /// Gets or sets the Privacy Opt In.
    /// </summary>
    [JsonProperty("privacyOptIn")]
    public bool PrivacyOptIn { get; set; }

    /// <summary>
    /// Gets or sets the Sms Opt Out.
    /// </summary>
    [JsonProperty("smsOptOut")]
    public bool SmsOptOut { get; set; }

    /// <summary>
    /// Gets or sets the Passport Id.
    /// </summary>
    [JsonProperty("passportId")]
    public string PassportId { get; set; }

    /// <summary>
    /// Gets or sets the Property Id.
    /// </summary>
    [JsonProperty("propertyId")]
    public int PropertyId { get; set; }

    /// <summary>
    /// Gets or sets the State.
    /// </summary>
    [JsonProperty("state")]
    public string State { get; set; }

    /// <summary>
    /// Gets or sets the Town.
    /// </summary>
    [JsonProperty("town")]
    public string Town { get; set; }

    /// <summary>
    /// Gets or sets the Title.
    /// </summary>
    [JsonProperty("title")]
    public string Title { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 1.
    /// </summary>
    [JsonProperty("userDefined1")]
    public string UserDefined1 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 2.
    /// </summary>
    [JsonProperty("userDefined2")]
    public string UserDefined2 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 3.
    /// </summary>
    [JsonProperty("userDefined3")]
    public string UserDefined3 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 4.
    /// </summary>
    [JsonProperty("userDefined4")]
    public string UserDefined4 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 5.
    /// </summary>
    [JsonProperty("userDefined5")]
    public string UserDefined5 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 6.
    /// </summary>
    [JsonProperty("userDefined6")]
    public string UserDefined6 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 7.
    /// </summary>
    [JsonProperty("userDefined7")]
    public string UserDefined7 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 8.
    /// </summary>
    [JsonProperty("userDefined8")]
    public string UserDefined8 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 9.
    /// </summary>
    [JsonProperty("userDefined9")]
    public string UserDefined9 { get; set; }

    /// <summary>
    /// Gets or sets User Defined 10.
    /// </summary>
    [JsonProperty("userDefined10")]
    public string UserDefined10 { get; set; }

    /// <summary>
    /// Gets or sets User Defined 11.
    /// </summary>
    [JsonProperty("userDefined11")]
    public string UserDefined11 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 12.
    /// </summary>
    [JsonProperty("userDefined12")]
    public string UserDefined12 { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether User Defined 13.
    /// </summary>
    [JsonProperty("userDefined13")]
    public bool UserDefined13 { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether User Defined 14.
    /// </summary>
    [JsonProperty("userDefined14")]
    public bool UserDefined14 { get; set; }

    /// <summary>
    /// Gets or sets the User Defined 15.
    /// </summary>
    [JsonProperty("userDefined15")]
    public string UserDefined15 { get; set; }

    /// <summary>
    /// Gets or sets User Defined 16.
    /// </summary>
    [JsonProperty("userDefined16")]
    public string UserDefined16 { get; set; }

    /// <summary>
    /// Gets or sets the Id.
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the Guest Given.
    /// </summary>
    [JsonProperty("guestGiven")]
    public string GuestGiven { get; set; }

    /// <summary>
    /// Gets or sets the Guest Surname.
    /// </summary>
    [JsonProperty("guestSurname")]
    public string GuestSurname { get; set; }
}

/*
 * Defines the XmlSerializer classes for SOLNONIX 1.2 documents. InputFile is a File root whose
 * Input lists ServiceOrder and ManagementOrder entries. OutputFile is a File root whose Output
 * holds a Response summary plus ServiceResponse and ManagementResponse lists, matched to orders by
 * position. Some fields can hold several element kinds. Where each kind has its own class, the
 * runtime type picks the element. Where kinds share a class, a parallel ItemElementName enum names
 * the element. Optional values use the serializer's Specified flags.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
namespace CALRAZO.Protocols.Solnonix_1_2.Schema {
	public class AddCaseType : OrderType {
		public CaseType Case;
	}
	public class AddInformationType : OrderType {
		/// <summary>
		/// The runtime type of Item chooses the element: DocumentInformationType is written as
		/// DocumentInformation and PaidObligationInformationType as PaidObligationInformation. On
		/// reading, the element name chooses the type.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(DocumentInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(PaidObligationInformationType))]
		public object Item;
	}
	public class AddMonitorConditionType : OrderType {
		public string Nip;
		public string Regon;
		/// <summary>
		/// This follows XmlSerializer's Specified convention. When false, Nip is left out on
		/// writing. On reading, it is set to whether the element was present.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NipSpecified;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RegonSpecified;
		/// <summary>
		/// DataType date writes only the year-month-day part, with no time.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime DateFrom;
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime DateTo;
		/// <summary>
		/// DateTo is optional through DateToSpecified. DateFrom has no such flag, so it is always
		/// written, even when left at its default.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DateToSpecified;
		public bool NotifyLogin;
		public MailToType MailTo;
		/// <summary>
		/// Governs Description the same way, even though Description is a string.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool DescriptionSpecified;
		public string Description;
	}
	public class AddressType {
		/// <summary>
		/// Every choice here is a string, so the value type cannot tell the elements apart. The
		/// element name for Items[i] is taken from ItemsElementName[i], so the two arrays must stay
		/// the same length and order.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("StreetPrefix", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Street", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("StreetPostfix", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Building", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Flat", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("City", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("ZipCode", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Post", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Country", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Description", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Postscript", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Line", typeof(string))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
		public string[] Items;
		/// <summary>
		/// Not written as an element itself; it only supplies the element names for Items, index by
		/// index.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public AddressItemsChoiceType[] ItemsElementName;
	}
	/// <summary>
	/// An empty common base, so that response Item fields can hold either a SimpleResponseType or a
	/// MonitorResponseType.
	/// </summary>
	public class BaseResponseType {
	}
	public class CaseObligation {
		public string ID;
		public IdPropertyType IDProperty;
		public string Title;
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime PaymentDate;
		public string Proceedings;
		public string Objections;
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime CallSent;
		public MoneyType Debt;
		public MoneyType Arrears;
		/// <summary>
		/// Written as a Properties wrapper with one Property child per entry. IsNullable false
		/// keeps null entries from being written as nil elements.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
		public PropertyType[] Properties;
	}
	public class CaseType {
		public string ID;
		public IdPropertyType IDProperty;
		public DebtorType Debtor;
		[System.Xml.Serialization.XmlArrayItemAttribute("CaseObligation", IsNullable = false)]
		public CaseObligation[] CaseObligations;
		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
		public PropertyType[] Properties;
	}
	public class ChangeOwnerType {
		public string ID;
		public IdPropertyType IDProperty;
		public string LoginName;
	}
	public class ConsumerType : PartyType {
	}
	public class DebtorType {
		/// <summary>
		/// ConsumerType and LegalPersonType both derive from PartyType, so the runtime subclass of
		/// Item picks the element name.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(ConsumerType))]
		[System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPersonType))]
		public PartyType Item;
	}
	public class DocumentInformationType : InformationType {
		public string Name;
		public string Series;
		public string Number;
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime IssueDate;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IssueDateSpecified;
		public string Circumstances;
		public string DrawerName;
		public string DrawerOffice;
		public string FirstName;
		public string SecondName;
		public string Surname;
		public string Validator;
		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
		public PropertyType[] Properties;
	}
	/// <summary>
	/// Protocol.IsFail tests for this type inside a Result field. ErrorCode is a string carrying an
	/// XML integer.
	/// </summary>
	public class FailType {
		[System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
		public string ErrorCode;
		public string ErrorMessage;
		public FailType() {
        }
        public FailType(string code, string message) {
			this.ErrorCode = code.ToString();
			this.ErrorMessage = message;
		}
	}
	public class IdPropertyType {
		/// <summary>
		/// Value is the element's text content, so the IDProperty element has no child elements.
		/// </summary>
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
		public IdPropertyType() {
		}
		public IdPropertyType(string val) {
			this.Value = val;
		}
	}
	public class InformationType {
		public string ID;
		public IdPropertyType IDProperty;
	}
	/// <summary>
	/// The input root is File in no namespace, with unqualified attributes. OutputFile uses the
	/// same root name inside a namespace, so the two roots differ only by namespace.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "", ElementName = "File", IsNullable = false)]
	public class InputFile {
		/// <summary>
		/// Maps the Input child. Its two lists are what CreateProtocolReportForInput counts and
		/// GetRepeatFile filters.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Input")]
		public InputType Item;
        [System.Xml.Serialization.XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "date")]
        public System.DateTime date;
		/// <summary>
		/// A string carrying an XML positiveInteger. CreateOutput copies it, and client, to the
		/// output as they are.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute(Form = XmlSchemaForm.Unqualified, DataType = "positiveInteger")]
		public string number;
		[System.Xml.Serialization.XmlAttribute(Form = XmlSchemaForm.Unqualified)]
		public string client;
		[System.Xml.Serialization.XmlAttribute(Form = XmlSchemaForm.Unqualified)]
		public string version;
	}
	public class InputType {
		/// <summary>
		/// Each ServiceOrder element becomes one array entry, with no wrapper element. Array order
		/// follows document order, which gives the index that GetRepeatFile pairs with responses.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ServiceOrder")]
		public ServiceOrderType[] ServiceOrder;
		[System.Xml.Serialization.XmlElementAttribute("ManagementOrder")]
		public ManagementOrderType[] ManagementOrder;
	}
	public class LegalPersonType : PartyType {
		[System.Xml.Serialization.XmlArrayItemAttribute("Stakeholder", IsNullable = false)]
        public PartyType[] Stakeholders;
	}
	public class ManagementOrderType {
		/// <summary>
		/// Both element names map to ChangeOwnerType, so the type cannot pick the element.
		/// ItemElementName must hold the matching value before writing, and it is filled in on
		/// reading.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ChangeCaseOwner", typeof(ChangeOwnerType))]
		[System.Xml.Serialization.XmlElementAttribute("ChangeInformationOwner", typeof(ChangeOwnerType))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public ChangeOwnerType Item;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ManagementOrderKind ItemElementName;
	}
	public class ManagementResponseType {
		/// <summary>
		/// The response side works the same way: ItemElementName records which of the two names was
		/// read, and IsFail switches on it.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ChangeCaseOwner", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("ChangeInformationOwner", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public BaseResponseType Item;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ManagementResponseNames ItemElementName;
	}
	public class MoneyType {
		public decimal Amount;
		/// <summary>
		/// Currency is PLN in both directions: the initializer supplies it when the element is
		/// missing, and DefaultValue makes XmlSerializer omit it when it equals PLN.
		/// </summary>
		[System.ComponentModel.DefaultValueAttribute("PLN")]
		public string Currency = "PLN";
	}
	public class MonitorResponseType : BaseResponseType {
		public string Nip;
		public string Regon;
		/// <summary>
		/// Result holds a FailType or a SuccessType, chosen by the element name Fail or Success.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
		[System.Xml.Serialization.XmlElementAttribute("Success", typeof(SuccessType))]
		public object Result;
	}
	public class NotifyDebtorType {
		/// <summary>
		/// Each list is written as repeated elements with no wrapper. A null array writes none.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("Address", typeof(AddressType))]
		public AddressType[] Address;
		[System.Xml.Serialization.XmlElementAttribute("RegistredAddress", typeof(AddressType))]
		public AddressType[] RegistredAddress;
		[System.Xml.Serialization.XmlElementAttribute("Email")]
		public string[] Email;
		[System.Xml.Serialization.XmlElementAttribute("Sms")]
		public string[] Sms;
	}
	public class OrderType {
		public NotifyDebtorType NotifyDebtor;
	}
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.calrazo-big.pl/big1.0", ElementName = "File", IsNullable = false)]
	public class OutputFile {
		[System.Xml.Serialization.XmlElement("Output")]
		public OutputType Item;
        [System.Xml.Serialization.XmlAttribute(DataType = "date")]
        public System.DateTime date;
		[System.Xml.Serialization.XmlAttribute(DataType = "positiveInteger")]
		public string number;
		[System.Xml.Serialization.XmlAttribute()]
		public string client;
		[System.Xml.Serialization.XmlAttribute()]
		public string version;
	}
	public class OutputType {
		/// <summary>
		/// Holds either the summary counts or a FatalError. CreateProtocolReportForOutput reads it
		/// before anything else.
		/// </summary>
		public ResponseType Response;
		/// <summary>
		/// Entry i answers order i of the matching input list. GetRepeatFile relies on this pairing
		/// by position.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ServiceResponse")]
		public ServiceResponseType[] ServiceResponse;
		[System.Xml.Serialization.XmlElementAttribute("ManagementResponse")]
		public ManagementResponseType[] ManagementResponse;
	}
	public class PaidObligationConsumerType : PaidObligationPartyType {
		public string FirstName;
		public string SecondName;
		public string Surname;
		public string Pesel;
		public string DocumentType;
		public string DocumentSeries;
		public string DocumentNumber;
	}
	public class PaidObligationDebtorType {
		[System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(PaidObligationLegalPersonType))]
		[System.Xml.Serialization.XmlElementAttribute("Entrepreneur", typeof(PaidObligationEntrepreneurType))]
		[System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(PaidObligationConsumerType))]
		public PaidObligationPartyType Item;
	}
	public class PaidObligationEntrepreneurType : PaidObligationPartyType {
		public string Name;
		public string Nip;
		public string Pesel;
		public AddressType SeatAddress;
	}
	public class PaidObligationInformationType : InformationType {
		public MoneyType Amount1;
		public MoneyType Amount2;
		public PaidObligationDebtorType Debtor;
		[System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable = false)]
		public PropertyType[] Properties;
	}
	public class PaidObligationLegalPersonType : PaidObligationPartyType {
		public string Name;
		public string Nip;
		public string Regon;
		public AddressType SeatAddress;
	}
	public class PaidObligationPartyType {
	}
	/// <summary>
	/// Holds both organisation fields and personal fields. The Consumer and LegalPerson elements
	/// share this whole set.
	/// </summary>
	public class PartyType {
		public string Name;
		public string Nip;
		public string Regon;
		public string RegistrationNumber;
		public string RegistryName;
		public string Selvimex;
		public AddressType SeatAddress;
		[System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable = false)]
        public PersonType[] Persons;
		public string FirstName;
		public string SecondName;
		public string Surname;
		public string Citizenship;
		public AddressType Address;
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime Birthday;
		/// <summary>
		/// BirthdaySpecified and PeselSpecified control whether Birthday and Pesel are written.
		/// Other string fields are written whenever they are not null.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool BirthdaySpecified;
		public string Pesel;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool PeselSpecified;
		public string DocumentType;
		public string DocumentSeries;
		public string DocumentNumber;
	}
	public class PersonType {
		public string FirstName;
		public string SecondName;
		public string Surname;
		public string Role;
	}
	public class PropertyType {
		public string Name;
		public string Value;
	}
	public class RemoveCaseType : OrderType {
		public string ID;
		public IdPropertyType IDProperty;
	}
	public class RemoveInformationType : OrderType {
		public string ID;
		public IdPropertyType IDProperty;
	}
	public class ResponseType {
		/// <summary>
		/// The counts are strings typed as nonNegativeInteger. The int constructor below fills
		/// them, and CreateProtocolReportForOutput converts them back to numbers.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string OrderCount;
		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string Success;
		[System.Xml.Serialization.XmlElementAttribute(DataType = "nonNegativeInteger")]
		public string Fail;
		public FailType FatalError;

		public ResponseType()
		{
		}

		/// <summary>
		/// Builds a summary without a fatal error. Because FatalError is null, the report path uses
		/// the counts. Example: (5, 4, 1) stores "5", "4" and "1".
		/// </summary>
		public ResponseType(int orderCount, int success, int fail)
		{
			this.OrderCount = orderCount.ToString();
			this.Success = success.ToString();
			this.Fail = fail.ToString();
			this.FatalError = null;
		}
	}
	public class ServiceOrderType {
		/// <summary>
		/// Each order kind has its own class, so the runtime type of Order picks the element.
		/// Unlike the response side, no choice identifier is needed.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("AddCase", typeof(AddCaseType))]
		[System.Xml.Serialization.XmlElementAttribute("UpdateCase", typeof(UpdateCaseType))]
		[System.Xml.Serialization.XmlElementAttribute("RemoveCase", typeof(RemoveCaseType))]
		[System.Xml.Serialization.XmlElementAttribute("SuspendCaseObligation", typeof(SuspendCaseObligationType))]
		[System.Xml.Serialization.XmlElementAttribute("UnsuspendCaseObligation", typeof(UnsuspendCaseObligationType))]
		[System.Xml.Serialization.XmlElementAttribute("AddInformation", typeof(AddInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("UpdateInformation", typeof(UpdateInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("RemoveInformation", typeof(RemoveInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("SuspendInformation", typeof(SuspendInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("UnsuspendInformation", typeof(UnsuspendInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("AddMonitorCondition", typeof(AddMonitorConditionType))]
		[System.Xml.Serialization.XmlElementAttribute("StopMonitorCondition", typeof(StopMonitorConditionType))]
		public OrderType Order;
	}
	public class ServiceResponseType {
		/// <summary>
		/// Ten names share SimpleResponseType and two share MonitorResponseType, so ItemElementName
		/// is what tells them apart. The casts in IsFail mirror this table.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("UnsuspendCaseObligation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("SuspendCaseObligation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("UpdateCase", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("UnsuspendInformation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("AddCase", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("AddInformation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("RemoveInformation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("UpdateInformation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("RemoveCase", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("SuspendInformation", typeof(SimpleResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("AddMonitorCondition", typeof(MonitorResponseType))]
		[System.Xml.Serialization.XmlElementAttribute("StopMonitorCondition", typeof(MonitorResponseType))]
		[System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
		public BaseResponseType Item;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public ServiceResponseNames ItemElementName;
	}
	public class SimpleResponseType : BaseResponseType {
		public string ID;
		public IdPropertyType IDProperty;
		[System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
		[System.Xml.Serialization.XmlElementAttribute("Success", typeof(SuccessType))]
		public object Result;
	}
	public class StopMonitorConditionType : OrderType {
		public string Nip;
		public string Regon;
		/// <summary>
		/// Nip and Regon are each optional through their own Specified flag.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool NipSpecified;
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RegonSpecified;
	}
	public class SuccessType {
		[System.Xml.Serialization.XmlTextAttribute()]
		public string Value;
        public SuccessType() { }
        public SuccessType(string id) {
			this.Value = id;
		}
	}
	public class SuspendCaseObligationType : OrderType {
		public string ID;
		public IdPropertyType IDProperty;
		public string Comment;
		/// <summary>
		/// Date has no Specified flag, so it is always written.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime Date;
	}
	public class SuspendInformationType : OrderType {
		public string ID;
		public IdPropertyType IDProperty;
		public string Comment;
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public System.DateTime Date;
	}
	public class UnsuspendCaseObligationType : OrderType {
		public string ID;
		public string Comment;
		public IdPropertyType IDProperty;
	}
	public class UnsuspendInformationType : OrderType {
		public string ID;
		public string Comment;
		public IdPropertyType IDProperty;
	}
	public class UpdateCaseType : OrderType {
		public CaseType Case;
	}
	/// <summary>
	/// Offers the same DocumentInformation or PaidObligationInformation choice as
	/// AddInformationType, picked by the runtime type of Item.
	/// </summary>
	public class UpdateInformationType : OrderType {
		[System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(DocumentInformationType))]
		[System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(PaidObligationInformationType))]
		public object Item;
	}
}

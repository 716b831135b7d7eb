/*
 * Defines one XML protocol plus the serializable classes for its input and output documents.
 * Protocol builds output headers, and it counts orders in an input document and responses in an
 * output document for reports. It also rebuilds an input document that keeps only the orders whose
 * responses failed. That rebuild pairs each order with the response at the same array position, so
 * response arrays must list answers in the same order as the requests. The classes rely on
 * XmlSerializer conventions: choice identifiers tell apart element names that share a type, and
 * xxxSpecified flags control optional values.
 */
namespace CALRAZO.Protocols.Solnonix_1_1 {
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// Plugs the Solnonix 1.1 input and output root classes into XmlProtocol, which supplies
    /// DeserializeInput, DeserializeOutput and SerializeInput. This class adds the
    /// protocol-specific header copying, report counting and failure filtering.
    /// </summary>
    public class Protocol : XmlProtocol<CALRAZO.Protocols.Solnonix_1_1.Schema.Input.InputFile, CALRAZO.Protocols.Solnonix_1_1.Schema.Output.OutputFile>
    {
        /// <summary>
        /// One schema resource name is returned for both input and output, so both directions are
        /// checked against the same definition.
        /// </summary>
        public const string SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._1._1.Schema.Definition.Transza.xsd";
        /// <summary>
        /// Points at the version attribute on the root File element; the base class reads it
        /// through VersionXPath.
        /// </summary>
        public const string VERSION_XPATH = "/File/@version";
        /// <summary>
        /// The ProtocolInfo arguments are the protocol name, version "1.1" and format "xml".
        /// </summary>
        public Protocol() : base(new ProtocolInfo("SOLNONIX", "1.1", "xml")) { }

        protected override string[] InputSchemaNames => new[] { SCHEMA };

        protected override string[] OutputSchemaNames => new[] { SCHEMA };

        protected override string VersionXPath => VERSION_XPATH;

        /// <summary>
        /// Creates an output header whose date is today's date, with client and number copied from
        /// the input. A null input leaves client and number null. Item is not set, so the caller
        /// must fill in the Output element.
        /// </summary>
        public override CALRAZO.Protocols.Solnonix_1_1.Schema.Output.OutputFile CreateOutput(CALRAZO.Protocols.Solnonix_1_1.Schema.Input.InputFile input, string generator)
        {
            var output = new CALRAZO.Protocols.Solnonix_1_1.Schema.Output.OutputFile()
            {
                date = System.DateTime.Today
            };
            if (input != null)
            {
                output.client = input.client;
                output.number = input.number;
            }
            return output;
        }

        /// <summary>
        /// Builds the text of a new input file that holds only the orders whose matching responses
        /// count as failed. The input object is mutated in place and then serialized again. For
        /// example, three service orders answered Success, Fail, Success produce a file with only
        /// the second service order. The file header, with client, number and date, is kept
        /// unchanged.
        /// </summary>
        public override string GetRepeatFile(System.IO.TextReader input, System.IO.TextReader output)
        {
            var inputFile = DeserializeInput(input, false);
            var outputFile = DeserializeOutput(output, false);

            // Each filter reads only its own array from inputFile, so replacing ManagementOrder
            // first does not affect the ServiceOrder filter. A null order array becomes an empty
            // array, which XmlSerializer writes as no elements.
            inputFile.Item.ManagementOrder = FilterSucceededManagementOrderTypes(inputFile, outputFile).ToArray();
            inputFile.Item.ServiceOrder = FilterSucceededServiceOrderTypes(inputFile, outputFile).ToArray();
            // The result is returned as a string instead of being written to a stream, so the
            // caller decides where the repeat file goes.
            using (var sw = new System.IO.StringWriter())
            {
                SerializeInput(sw, inputFile);
                sw.Flush();
                return sw.ToString();
            }
        }

        /// <summary>
        /// Counts the orders in an input document, with service and management orders added
        /// together. For example, 4 ServiceOrder and 1 ManagementOrder elements give a total of 5.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {
            var inputFile = DeserializeInput(new System.IO.StringReader(xml), false);
            // XmlSerializer leaves an array null when no matching elements are present, so a null
            // array is counted as zero.
            var serviceOrderLength = (inputFile.Item.ServiceOrder ?? new CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ServiceOrderType[] { }).Length;
            var managementOrderLength = (inputFile.Item.ManagementOrder ?? new CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ManagementOrderType[] { }).Length;
            // Only a total is reported, because an input document carries no results to count as
            // succeeded or failed.
            return new ProtocolReport(serviceOrderLength + managementOrderLength, null, null);
        }

        /// <summary>
        /// Counts the responses in an output document and splits them by IsFail into non-failed and
        /// failed counts. The two counts always add up to the total.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            var outputFile = DeserializeOutput(new System.IO.StringReader(xml), false);
            var serviceResponse = outputFile.Item.ServiceResponse ?? new CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseType[] { };
            var managementResponse = outputFile.Item.ManagementResponse ?? new CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ManagementResponseType[] { };
            // For example, service responses Success and Fail plus one management response Success
            // give 3 in total, 2 not failed and 1 failed.
            return new ProtocolReport(
                serviceResponse.Length + managementResponse.Length,
                serviceResponse.Count(s => !IsFail(s)) + managementResponse.Count(m => !IsFail(m)),
                serviceResponse.Count(IsFail) + managementResponse.Count(IsFail));
        }

        /// <summary>
        /// Keeps, in their original order, only the management orders whose paired response is
        /// failed according to IsFail. Order i is paired with ManagementResponse[i]. The response
        /// array must be non-null and at least as long as the order array for every index lookup to
        /// succeed.
        /// </summary>
        private System.Collections.Generic.IEnumerable<CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ManagementOrderType> FilterSucceededManagementOrderTypes(CALRAZO.Protocols.Solnonix_1_1.Schema.Input.InputFile inputFile, CALRAZO.Protocols.Solnonix_1_1.Schema.Output.OutputFile outputFile)
        {
            var list = new System.Collections.Generic.List<CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ManagementOrderType>();
            // Where uses its indexed overload here, so each order is matched by position, not by
            // ID.
            list.AddRange((inputFile.Item.ManagementOrder ?? new CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ManagementOrderType[] { })
                .Where((t, i) => IsFail(outputFile.Item.ManagementResponse[i])));
            return list;
        }

        /// <summary>
        /// Same positional filter as for management orders, applied to ServiceOrder and
        /// ServiceResponse. For example, orders [A, B] with responses [Fail, Success] return [A].
        /// </summary>
        private System.Collections.Generic.IEnumerable<CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ServiceOrderType> FilterSucceededServiceOrderTypes(CALRAZO.Protocols.Solnonix_1_1.Schema.Input.InputFile inputFile, CALRAZO.Protocols.Solnonix_1_1.Schema.Output.OutputFile outputFile)
        {
            var list = new System.Collections.Generic.List<CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ServiceOrderType>();
            list.AddRange((inputFile.Item.ServiceOrder ?? new CALRAZO.Protocols.Solnonix_1_1.Schema.Input.ServiceOrderType[] { })
                .Where((t, i) => IsFail(outputFile.Item.ServiceResponse[i])));
            return list;
        }

        /// <summary>
        /// Treats a service response as failed when its Result holds a FailType. The cast depends
        /// on the choice name: the two monitor operations carry MonitorResponseType and the other
        /// names carry SimpleResponseType. A null Result counts as not failed, because "is" is
        /// false for null.
        /// </summary>
        private static bool IsFail(CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseType orderType)
        {
            // ItemElementName is filled in by XmlSerializer from the element name that was read.
            // Item's runtime type alone cannot tell the ten operations that share
            // SimpleResponseType apart.
            switch (orderType.ItemElementName)
            {
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.UnsuspendCaseObligation:
                    // The cast throws if Item's runtime type does not match the type declared for
                    // this element name.
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.AddMonitorCondition:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.MonitorResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.SuspendCaseObligation:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.StopMonitorCondition:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.MonitorResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.UnsuspendInformation:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.AddCase:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.AddInformation:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.RemoveInformation:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.UpdateInformation:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.RemoveCase:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.UpdateCase:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ServiceResponseNames.SuspendInformation:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)orderType.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                // Any name without a case here is counted as a failure, so it is included again in
                // repeat files.
                default:
                    return true;
            }
        }

        /// <summary>
        /// Management responses all carry SimpleResponseType. The result is the same FailType check
        /// as for service responses.
        /// </summary>
        private static bool IsFail(CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ManagementResponseType response)
        {
            switch (response.ItemElementName)
            {
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ManagementResponseNames.ChangeCaseOwner:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)response.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                case CALRAZO.Protocols.Solnonix_1_1.Schema.Output.ManagementResponseNames.ChangeInformationOwner:
                    return ((CALRAZO.Protocols.Solnonix_1_1.Schema.Output.SimpleResponseType)response.Item).Result is CALRAZO.Protocols.Solnonix_1_1.Schema.Output.FailType;
                // Names without a case count as failed, matching the service-response version.
                default:
                    return true;
            }
        }
    }
}

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Output {
    /// <summary>
    /// This empty base lets the response Item fields hold either SimpleResponseType or
    /// MonitorResponseType.
    /// </summary>
    public class BaseResponseType {
    }

    /// <summary>
    /// Holds the error payload of a failed response. IsFail detects a failure only by a Result of
    /// this type.
    /// </summary>
    public class FailType {

        /// <summary>
        /// The schema type is integer, but the value is kept as the string from the document.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string errorCode;

        public string errorMessage;

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances while
        /// reading.
        /// </summary>
        public FailType() {
        }

        public FailType(string code, string message)
        {
            errorCode = code;
            errorMessage = message;
        }
    }

    /// <summary>
    /// Wraps one management response. Both element names map to SimpleResponseType, so
    /// ItemElementName records which one was used.
    /// </summary>
    public class ManagementResponseType {
        [System.Xml.Serialization.XmlElementAttribute("ChangeCaseOwner", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangeInformationOwner", typeof(SimpleResponseType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public BaseResponseType Item;

        /// <summary>
        /// This field is not written as its own element. XmlSerializer uses it as the choice
        /// identifier for Item when reading and writing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ManagementResponseNames ItemElementName;
    }

    /// <summary>
    /// The response form for the monitor-condition operations. It carries nip and regon in place of
    /// the ID fields of SimpleResponseType.
    /// </summary>
    public class MonitorResponseType : BaseResponseType {

        public string nip;

        public string regon;

        /// <summary>
        /// Holds either a FailType or a SuccessType, chosen by the element name Fail or Success.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(SuccessType))]
        public object Result;
    }

    /// <summary>
    /// Root File element of an output document. Unlike InputFile, it is bound to a specific XML
    /// namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.debt-registry.example/schema1.0", ElementName="File", IsNullable=false)]
    public class OutputFile {

        [System.Xml.Serialization.XmlElementAttribute("Output")]
        public OutputType Item;

        /// <summary>
        /// Only the date part is serialized. CreateOutput sets it to today.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="date")]
        public System.DateTime date;

        /// <summary>
        /// The schema's positiveInteger is carried as a string, so CreateOutput can copy it from
        /// the input without conversion.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="positiveInteger")]
        public string number;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string client;
    }

    /// <summary>
    /// Response elements are repeated directly under Output with no wrapper element. Their
    /// positions are paired with the InputType arrays by the filter methods.
    /// </summary>
    public class OutputType {

        [System.Xml.Serialization.XmlElementAttribute("ServiceResponse")]
        public ServiceResponseType[] ServiceResponse;

        [System.Xml.Serialization.XmlElementAttribute("ManagementResponse")]
        public ManagementResponseType[] ManagementResponse;
    }

    /// <summary>
    /// Wraps one service response. Twelve element names map to two classes, so the choice
    /// identifier is what tells the operations apart for IsFail.
    /// </summary>
    public class ServiceResponseType {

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

        /// <summary>
        /// Set by XmlSerializer when reading. It must be set to the matching enum value before
        /// writing, or the serializer cannot choose the element name.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ServiceResponseNames ItemElementName;
    }

    /// <summary>
    /// The common response form, which echoes the order's ID and IDProperty with a Success or Fail
    /// result.
    /// </summary>
    public class SimpleResponseType : BaseResponseType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;

        [System.Xml.Serialization.XmlElementAttribute("Fail", typeof(FailType))]
        [System.Xml.Serialization.XmlElementAttribute("Success", typeof(SuccessType))]
        public object Result;
    }

    /// <summary>
    /// The element's text content becomes Value.
    /// </summary>
    public class SuccessType {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;

        public SuccessType() {
        }

        /// <summary>
        /// The parameter is stored as the element text.
        /// </summary>
        public SuccessType(string id)
        {
            Value = id;
        }
    }
}

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Input {

    /// <summary>
    /// An order that carries a full case definition. UpdateCaseType has the same shape.
    /// </summary>
    public class AddCaseType : OrderType {

        public CaseType Case;
    }

    /// <summary>
    /// Holds either a DocumentInformationType or a PaidObligationInformationType. Because the two
    /// element names map to distinct types, no choice identifier is needed.
    /// </summary>
    public class AddInformationType : OrderType {

        [System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(DocumentInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(PaidObligationInformationType))]
        public object Item;
    }

    /// <summary>
    /// An order to add a monitor condition for a party identified by nip or regon.
    /// </summary>
    public class AddMonitorConditionType : OrderType {

        public string nip;

        public string regon;

        /// <summary>
        /// XmlSerializer writes nip only when this flag is true and sets it to true when nip is
        /// read. The other Specified fields follow the same convention.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nipSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool regonSpecified;

        /// <summary>
        /// Without a Specified flag, dateFrom is always written; if it is never set, the value
        /// written is DateTime's default date.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dateFrom;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime dateTo;

        /// <summary>
        /// Leaving this false omits dateTo from the output even when a value has been assigned.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateToSpecified;

        public bool notifyLogin;

        public MailToType mailTo;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptionSpecified;

        public string description;
    }

    /// <summary>
    /// An address as an ordered sequence of named parts.
    /// </summary>
    public class AddressType {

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
        /// Runs parallel to Items: entry i names the element for Items[i]. Both arrays must be the
        /// same length and in the same order when writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName;
    }

    /// <summary>
    /// One obligation within a case. It contains money amounts, dates and a wrapped list of
    /// properties.
    /// </summary>
    public class CaseObligation {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;

        public string Title;

        public MoneyType Debt;

        public MoneyType Arrears;

        /// <summary>
        /// PaymentDate and CallSent have no Specified flags, so they are always serialized.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime PaymentDate;

        public string Proceedings;

        public string Objections;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime CallSent;

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    /// <summary>
    /// A case made up of its debtor, its obligations and its properties.
    /// </summary>
    public class CaseType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;

        public DebtorType Debtor;

        /// <summary>
        /// XmlArrayItem wraps the array in a CaseObligations element with one CaseObligation child
        /// per entry. IsNullable=false means null entries are skipped rather than written as nil.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("CaseObligation", IsNullable=false)]
        public CaseObligation[] CaseObligations;

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    /// <summary>
    /// The payload of both management orders: the target's ID and IDProperty and the new owner's
    /// loginName.
    /// </summary>
    public class ChangeOwnerType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;

        public string loginName;
    }

    public class ConsumerType : PartyType {

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    /// <summary>
    /// Bound to the StopMonitorCondition element in ServiceOrderType, with the same nip and regon
    /// fields as AddMonitorConditionType.
    /// </summary>
    public class CtopMonitorConditionType : OrderType {

        public string nip;

        public string regon;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nipSpecified;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool regonSpecified;
    }

    /// <summary>
    /// The element name Consumer or LegalPerson decides which PartyType subclass is created.
    /// </summary>
    public class DebtorType {

        [System.Xml.Serialization.XmlElementAttribute("Consumer", typeof(ConsumerType))]
        [System.Xml.Serialization.XmlElementAttribute("LegalPerson", typeof(LegalPersonType))]
        public PartyType Item;
    }

    /// <summary>
    /// Information about a document, attached through AddInformation or UpdateInformation.
    /// </summary>
    public class DocumentInformationType : InformationType {

        public string Name;

        public string Series;

        public string Number;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime IssueDate;

        /// <summary>
        /// IssueDate is written only when this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IssueDateSpecified;

        public string Circumstances;

        public string DrawerName;

        public string DrawerOffice;

        public string FirstName;

        public string SecondName;

        public string Surname;

        public string Validator;

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    public class IdentityCardType {

        public string Series;

        public string Number;

        public string Type;
    }

    /// <summary>
    /// Base for both information kinds. It supplies the ID and IDProperty pair that the remove and
    /// suspend orders also use.
    /// </summary>
    public class InformationType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;
    }

    /// <summary>
    /// Root File element of an input document with an empty namespace, unlike OutputFile.
    /// GetRepeatFile writes it back in the same form.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", ElementName="File", IsNullable=false)]
    public class InputFile {

        [System.Xml.Serialization.XmlElementAttribute("Input")]
        public InputType Item;

        /// <summary>
        /// Unqualified form keeps the header attributes free of a namespace prefix.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime date;

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="positiveInteger")]
        public string number;

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string client;
    }

    /// <summary>
    /// Order elements are repeated directly under Input. Their positions are matched against the
    /// response arrays in OutputType.
    /// </summary>
    public class InputType {

        [System.Xml.Serialization.XmlElementAttribute("ServiceOrder")]
        public ServiceOrderType[] ServiceOrder;

        [System.Xml.Serialization.XmlElementAttribute("ManagementOrder")]
        public ManagementOrderType[] ManagementOrder;
    }

    public class LegalPersonType : PartyType {

        [System.Xml.Serialization.XmlArrayItemAttribute("Stakeholder", IsNullable=false)]
        public PartyType[] Stakeholders;

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    /// <summary>
    /// Both element names map to ChangeOwnerType, so Item's type cannot tell the operations apart
    /// and ItemElementName does.
    /// </summary>
    public class ManagementOrderType {

        [System.Xml.Serialization.XmlElementAttribute("ChangeCaseOwner", typeof(ChangeOwnerType))]
        [System.Xml.Serialization.XmlElementAttribute("ChangeInformationOwner", typeof(ChangeOwnerType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public ChangeOwnerType Item;

        /// <summary>
        /// This holds a different enum from ManagementResponseNames on the output side, even though
        /// the element names are the same.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ManagementOrderKind ItemElementName;
    }

    /// <summary>
    /// A decimal amount in the element text, with a currency attribute.
    /// </summary>
    public class MoneyType {

        [System.Xml.Serialization.XmlTextAttribute()]
        public decimal Value;

        /// <summary>
        /// Presetting currency means a document that omits the attribute still reads as PLN.
        /// </summary>
        public MoneyType() {
            this.currency = "PLN";
        }

        /// <summary>
        /// With DefaultValue set to PLN, XmlSerializer leaves the attribute out when currency
        /// equals "PLN". The constructor default restores it when the document is read.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.ComponentModel.DefaultValueAttribute("PLN")]
        public string currency;
    }

    /// <summary>
    /// Each contact kind is a repeated element with no wrapper, so a debtor can be notified at
    /// several addresses, emails or numbers.
    /// </summary>
    public class NotifyDebtorType {

        [System.Xml.Serialization.XmlElementAttribute("Address")]
        public AddressType[] Address;

        [System.Xml.Serialization.XmlElementAttribute("Email")]
        public string[] Email;

        [System.Xml.Serialization.XmlElementAttribute("Sms")]
        public string[] Sms;
    }

    /// <summary>
    /// Base for every service order. Each order can carry debtor-notification details.
    /// </summary>
    public class OrderType {

        public NotifyDebtorType NotifyDebtor;
    }

    public class PaidObligationConsumerType : PaidObligationPartyType {

        public string FirstName;

        public string SecondName;

        public string Surname;

        public string Pesel;

        public IdentityCardType IdentityCard;
    }

    /// <summary>
    /// The element name LegalPerson, Entrepreneur or Consumer decides which subclass is created.
    /// </summary>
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

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    public class PaidObligationLegalPersonType : PaidObligationPartyType {

        public string Name;

        public string Nip;

        public string Regon;

        public AddressType SeatAddress;
    }

    /// <summary>
    /// Base for paid-obligation parties. Each subclass adds its own identifying fields.
    /// </summary>
    public class PaidObligationPartyType {

        [System.Xml.Serialization.XmlArrayItemAttribute("Property", IsNullable=false)]
        public PropertyType[] Properties;
    }

    /// <summary>
    /// Holds the fields of both legal persons and individuals in one type, so ConsumerType and
    /// LegalPersonType share a single layout. Only the fields that apply to a given party need
    /// values.
    /// </summary>
    public class PartyType {

        public string Name;

        public string Nip;

        public string Regon;

        public string RegistrationNumber;

        public string RegistryName;

        public string Selvimex;

        public AddressType SeatAddress;

        [System.Xml.Serialization.XmlArrayItemAttribute("Person", IsNullable=false)]
        public PersonType[] Persons;

        public string FirstName;

        public string SecondName;

        public string Surname;

        public string Citizenship;

        public AddressType Address;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Birthday;

        /// <summary>
        /// Birthday is written only when this flag is true.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BirthdaySpecified;

        public string Pesel;

        /// <summary>
        /// The Specified convention also applies to this string field: Pesel is omitted on write
        /// unless the flag is true, even when a value is set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeselSpecified;

        public IdentityCardType IdentityCard;
    }

    public class PersonType {

        public string FirstName;

        public string SecondName;

        public string Surname;

        public string Role;
    }

    /// <summary>
    /// A name and value pair: name is an attribute and the value is the element text.
    /// </summary>
    public class PropertyType {

        [System.Xml.Serialization.XmlAttributeAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string name;

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }

    public class RemoveCaseType : OrderType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;
    }

    public class RemoveInformationType : OrderType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;
    }

    /// <summary>
    /// Unlike the response side, each element name here maps to its own class. XmlSerializer picks
    /// the element name on write from Order's runtime type, so no choice identifier is needed.
    /// </summary>
    public class ServiceOrderType {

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
        [System.Xml.Serialization.XmlElementAttribute("StopMonitorCondition", typeof(CtopMonitorConditionType))]
        public OrderType Order;
    }

    /// <summary>
    /// Date has no Specified flag, so it is always written.
    /// </summary>
    public class SuspendCaseObligationType : OrderType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;

        public string Comment;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Date;
    }

    public class SuspendInformationType : OrderType {

        public string ID;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;

        public string Comment;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime Date;
    }

    /// <summary>
    /// The same fields as UnsuspendInformationType, bound to the UnsuspendCaseObligation element.
    /// </summary>
    public class UnsuspendCaseObligationType : OrderType {

        public string ID;

        public string Comment;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;
    }

    public class UnsuspendInformationType : OrderType {

        public string ID;

        public string Comment;

        public CALRAZO.Protocols.Solnonix_1_1.Schema.Common.IdPropertyType IDProperty;
    }

    public class UpdateCaseType : OrderType {

        public CaseType Case;
    }

    public class UpdateInformationType : OrderType {

        [System.Xml.Serialization.XmlElementAttribute("DocumentInformation", typeof(DocumentInformationType))]
        [System.Xml.Serialization.XmlElementAttribute("PaidObligationInformation", typeof(PaidObligationInformationType))]
        public object Item;
    }
}

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Common {
    /// <summary>
    /// An identifier property whose value is the element text. It is shared by input and output
    /// types.
    /// </summary>
    public class IdPropertyType {

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;

        public IdPropertyType(string val) {
            this.Value = val;
        }

        /// <summary>
        /// XmlSerializer uses this constructor when reading and then sets Value from the text.
        /// </summary>
        public IdPropertyType() {
        }
    }
}

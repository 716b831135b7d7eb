/*
 * Base for requests that point at one entity through an ID attribute, with the ID's kind and the
 * information type as further attributes. XmlInclude lets XmlSerializer accept the listed
 * subclasses wherever this type is declared.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Input.ChangeOwner))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Input.NotifyDebtorOrder))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityManagementWithVerification))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(Input.SuspendInformation))]
	public class EntityManagement
	{
		public EntityManagement()
		{
			// UserId matches the DefaultValue below, so IDType is left out of the XML unless
			// another kind is set.
			this.IdType = IdTypeEnum.UserId;
		}

		[System.Xml.Serialization.XmlAttributeAttribute("ID")]
		public string Id { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("IDType")]
		[DefaultValue(Common.IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("informationType")]
		public InformationTypeEnum InformationType { get; set; }
	}
}

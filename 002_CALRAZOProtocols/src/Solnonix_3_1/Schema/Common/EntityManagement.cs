/*
 * Carries an entity's ID, ID type and information type as XML attributes. XmlInclude lets the
 * serializer accept the listed subclasses wherever EntityManagement is declared.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(Schema.Input.ChangeOwner))]
	[XmlInclude(typeof(Schema.Input.NotifyDebtorOrder))]
	[XmlInclude(typeof(EntityManagementWithVerification))]
	[XmlInclude(typeof(Schema.Input.SuspendInformation))]
	public class EntityManagement
	{
		public EntityManagement()
		{
			// IdType starts at UserId to match its DefaultValue. A new object therefore leaves out
			// the IDType attribute, and reading XML without that attribute keeps UserId.
			IdType = IdTypeEnum.UserId;
		}
		[XmlAttribute("ID")]
		public string Id { get; set; }
		[XmlAttribute("IDType")]
		[DefaultValue(IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
		[XmlAttribute("informationType")]
		public InformationTypeEnum InformationType { get; set; }
	}
}

/*
 * Adds a verifyResult attribute to EntityManagement. Because the constructor value and the
 * DefaultValue are both false, the attribute is written only when it is true.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.ComponentModel;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(Schema.Input.SuspendInformation))]
	public class EntityManagementWithVerification : EntityManagement
	{
		public EntityManagementWithVerification() 
		{
			VerifyResult = false;
		}

		[XmlAttribute("verifyResult")]
		[DefaultValue(false)]
		public bool VerifyResult { get; set; }
	}
}

/*
 * Adds a verifyResult attribute to entity management requests, and registers SuspendInformation as
 * a derived type.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SuspendInformation))]
	public class EntityManagementWithVerification : EntityManagement
	{
		public EntityManagementWithVerification()
		{
			// False equals the declared default, so verifyResult is written only when it is true.
			this.VerifyResult = false;
		}

		[System.Xml.Serialization.XmlAttributeAttribute("verifyResult")]
		[System.ComponentModel.DefaultValueAttribute(false)]
		public bool VerifyResult { get; set; }
	}
}

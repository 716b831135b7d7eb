/*
 * Holds an identity document's type, an optional custom type label and its number; both strings
 * pass through TrimmedOrNull when assigned.
 */
using System;

namespace CALRAZO.Entity
{
	public class IdentityNumber<TDocumentType> where TDocumentType : struct
	{
		public TDocumentType Type { get; set; }
		public string CustomType
		{
			get { return _customType; }
			set { _customType = value.TrimmedOrNull(); }
		}
		public string Number
		{
			get { return _number; }
			set { _number = value.TrimmedOrNull(); }
		}
		private string _customType;
		private string _number;
	}
}

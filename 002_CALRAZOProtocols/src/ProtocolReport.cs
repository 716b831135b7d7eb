using System;

namespace CALRAZO.Protocols
{
	/// <summary>
	/// Either an error report, with only Error set, or a count report, with Error null. Operations
	/// is filled in later by the protocol.
	/// </summary>
	public partial class ProtocolReport
	{
		#region Constructors

		public ProtocolReport(string errorCode, string errorMessage)
		{
			Error = new OperationError()
			{
				Code = errorCode,
				Message = errorMessage
			};
		}

		/// <summary>
		/// A null successCount or failCount means the value cannot be determined, not that it is
		/// zero.
		/// </summary>
		public ProtocolReport(int orderCount, Int32? successCount = null, Int32? failCount = null)
		{
			OrderCount = orderCount;
			SuccessCount = successCount;
			FailCount = failCount;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Pocet prikazov v protokole.
		/// </summary>
		public int OrderCount { get; set; }

		/// <summary>
		/// Pocet uspesnych vykonanych prikazov. Null ak nie je mozne zistit.
		/// </summary>
		public Int32? SuccessCount { get; set; }

		/// <summary>
		/// Pocet neuspesnych vykonanych prikazov. Null ak nie je mozne zistit.
		/// </summary>
		public Int32? FailCount { get; set; }

		/// <summary>
		/// Pripadna chyba.
		/// </summary>
		public OperationError Error { get; set; }

		/// <summary>
		/// Jednotlive operacie.
		/// </summary>
		public OperationInfo[] Operations { get; set; }

		#endregion
	}
}

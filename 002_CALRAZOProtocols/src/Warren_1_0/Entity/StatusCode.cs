/*
 * Defines success as "1" and error as "0", and the static constructor collects both into Codes.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  public class StatusCode
  {
    public const string Success = "1";
    public const string Error = "0";

    static StatusCode()
    {
      Codes = new[] { StatusCode.Success, StatusCode.Error };
    }

    public static IList<string> Codes { get; set; }
  }
}

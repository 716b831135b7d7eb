using CALRAZO.Entity;

namespace CALRAZO.Validators
{
  /// <summary>
  /// Numeric values are explicit, so stored or transmitted integers keep their meaning; Unknown is
  /// -1, outside the named range.
  /// </summary>
  public enum PhoneType
  {
    Unknown = -1,
    Landline = 0,
    Mobile = 1,
    Fax = 2
  }
}

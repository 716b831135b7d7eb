namespace CALRAZO.Validators
{
  /// <summary>
  /// Enumeration of possible validation errors
  /// </summary>
  public enum TaxIdValidationResult
  {
    /// <summary>
    /// No validation error
    /// </summary>
    Ok = 0, 

    /// <summary>
    /// TaxId value has incorrecr format for this country
    /// </summary>
    TaxId_IncorrectFormat = 1, 

    /// <summary>
    /// TaxId value has incorect lenght
    /// </summary>
    TaxId_IncorrectLength = 2, 

    /// <summary>
    /// All digits of TaxId are the same and it is impossible.
    /// </summary>
    TaxId_AllDigitsAreSame = 3, 

    /// <summary>
    /// TaxId contains some non digit signes
    /// </summary>
    TaxId_IncorrectSign = 4, 

    /// <summary>
    /// Checksum incorrect
    /// </summary>
    TaxId_IncorrectChecksum = 5,

    /// <summary>
    /// Zero at the beggining or at the third place in tax id.
    /// </summary>
    TaxId_ZeroAtFirstOrThirdPossition = 6,

    /// <summary>
    /// Tax id number is incorrect.
    /// </summary>
    TaxId_IncorrectNumber = 7,

    /// <summary>
    /// Tax is linked with country different than predicted.
    /// </summary>
    TaxId_CountryCodeDiffers = 8
  }

  /// <summary>
  /// Most popular TaxId validation errors
  /// </summary>
  public static class TaxIDValidationErrors
  {
    /// <summary>
    /// TaxId_IncorrectLength
    /// </summary>
    public const string TaxId_IncorrectLength = "TaxId_IncorrectLength";

    /// <summary>
    /// TaxId_IncorrectSign
    /// </summary>
    public const string TaxId_IncorrectSign = "TaxId_IncorrectSign";
    
    /// <summary>
    /// TaxId_AllDigitsAreSame
    /// </summary>
    public const string TaxId_AllDigitsAreSame = "TaxId_AllDigitsAreSame";

    /// <summary>
    /// TaxId_IncorrectFormat
    /// </summary>
    public const string TaxId_IncorrectFormat = "TaxId_IncorrectFormat";

    /// <summary>
    /// TaxId_ZeroAtFirstOrThirdPossition
    /// </summary>
    public const string TaxId_ZeroAtFirstOrThirdPossition = "TaxId_ZeroAtFirstOrThirdPossition";

    /// <summary>
    /// TaxId_IncorrectChecksum
    /// </summary>
    public const string TaxId_IncorrectChecksum = "TaxId_IncorrectChecksum";
    /// <summary>
    /// TaxId_IncorrectNumber
    /// </summary>
    public const string TaxId_IncorrectNumber = "TaxId_IncorrectNumber";
    /// <summary>
    /// TaxId_CountryCodeDiffers
    /// </summary>
    public const string TaxId_CountryCodeDiffers = "TaxId_CountryCodeDiffers";

  }
}

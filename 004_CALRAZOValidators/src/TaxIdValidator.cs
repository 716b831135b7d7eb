using System.Linq;
using System.Text.RegularExpressions;
using CALRAZO.Entity;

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
  /// Checks a tax id for the given country: a Polish NIP by its digits (and checksum when asked),
  /// another EU country's VAT number by its pattern. With NOT_SET or INT the id's own prefix tells
  /// the country, and a bare number is taken as Polish.
  /// </summary>
  public class TaxIdValidator
  {
    private static readonly int[] NipWeights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

    public TaxIdValidator()
    {
      CountryCode = CountryCode.NOT_SET;
    }

    public bool CheckSum { get; set; }

    /// <summary>
    /// Also rejects a Polish NIP with zero as its first or third digit.
    /// </summary>
    public bool AdditionalValidation { get; set; }

    public CountryCode CountryCode { get; set; }

    public static bool IsPolishNipWithPrefix(string taxId)
    {
      return taxId != null && Regex.IsMatch(taxId, @"^PL\d{10}$");
    }

    public static bool IsPolishNipWithoutPrefix(string taxId)
    {
      return taxId != null && Regex.IsMatch(taxId, @"^\d{10}$");
    }

    /// <summary>
    /// Null when the tax id is valid, otherwise one of the TaxIDValidationErrors tags.
    /// </summary>
    public string GetValidateErrorTagForTaxID(string taxId)
    {
      if (string.IsNullOrEmpty(taxId))
      {
        return TaxIDValidationErrors.TaxId_IncorrectLength;
      }

      var patterns = EntLib.TaxIdValidator._patterns;
      CountryCode prefixCountry = patterns.Keys.FirstOrDefault(c => taxId.StartsWith(c.ToString()));
      bool hasPrefix = patterns.ContainsKey(prefixCountry);
      CountryCode country = CountryCode;

      if (country == CountryCode.NOT_SET || country == CountryCode.INT)
      {
        country = hasPrefix ? prefixCountry : CountryCode.PL;
      }

      if (country == CountryCode.PL)
      {
        return hasPrefix ? TaxIDValidationErrors.TaxId_CountryCodeDiffers : GetPolishNipError(taxId);
      }

      if (!patterns.ContainsKey(country))
      {
        return null;
      }

      if (Regex.IsMatch(taxId, patterns[country]))
      {
        return null;
      }

      return hasPrefix && prefixCountry != country ? TaxIDValidationErrors.TaxId_CountryCodeDiffers : TaxIDValidationErrors.TaxId_IncorrectFormat;
    }

    private string GetPolishNipError(string taxId)
    {
      string nip = NumberNormalizer.CleanUpNumber(taxId);
      if (nip.StartsWith("PL"))
      {
        nip = nip.Substring(2);
      }

      if (nip.Length != 10)
      {
        return TaxIDValidationErrors.TaxId_IncorrectLength;
      }
      if (!nip.All(char.IsDigit))
      {
        return TaxIDValidationErrors.TaxId_IncorrectSign;
      }
      if (nip.All(c => c == nip[0]))
      {
        return TaxIDValidationErrors.TaxId_AllDigitsAreSame;
      }
      if (AdditionalValidation && (nip[0] == '0' || nip[2] == '0'))
      {
        return TaxIDValidationErrors.TaxId_ZeroAtFirstOrThirdPossition;
      }
      if (CheckSum && NipWeights.Select((w, i) => w * (nip[i] - '0')).Sum() % 11 != nip[9] - '0')
      {
        return TaxIDValidationErrors.TaxId_IncorrectChecksum;
      }
      return null;
    }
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

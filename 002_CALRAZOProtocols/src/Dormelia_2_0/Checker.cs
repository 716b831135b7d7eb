/*
 * Static checks used while converting delimited text rows and schema objects. They detect whether
 * a stream's rows begin with a known operation code, reject objects whose case or obligations lack
 * an IDProperty, and validate single field values: NIP, PESEL and REGON numbers, dates, amounts,
 * currency codes, document fields and postal addresses. The field validators return null for an
 * acceptable value and a ValidationDetail otherwise, so callers collect results. CheckObligation
 * and CheckCaseId instead append errors to a caller-supplied list. CanConvert(object) and
 * CheckAddress report failure by throwing.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Globalization;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Output;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CaseType = CALRAZO.Protocols.Solnonix_2_1.Schema.Output.Case;
using CsvHelper;
using CsvHelper.Configuration;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using CALRAZO.Protocols.Logging;

namespace CALRAZO.Protocols.Dormelia_2_0
{
  public static class Checker
  {
    /// <summary>
    /// Used only by CheckAddress, which logs the exception before rethrowing it.
    /// </summary>
    private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    /// <summary>
    /// Checks format only, with no checksum. Accepts ten plain digits or the hyphenated groupings
    /// 3-3-2-2 (123-456-78-90) and 3-2-2-3 (123-45-67-890).
    /// </summary>
    private static readonly Regex _nipRegex = new Regex(@"^\d{10}$|^\d{3}-\d{3}-\d{2}-\d{2}$|^\d{3}-\d{2}-\d{2}-\d{3}$", RegexOptions.Compiled);

    /// <summary>
    /// Format only: exactly eleven digits.
    /// </summary>
    private static readonly Regex _peselRegex = new Regex(@"^\d{11}$", RegexOptions.Compiled);

    /// <summary>
    /// Exactly nine digits, so a fourteen-digit value is rejected.
    /// </summary>
    private static readonly Regex _regonRegex = new Regex(@"^\d{9}$", RegexOptions.Compiled);

    /// <summary>
    /// Checks only the yyyy-MM-dd shape; ValidateDate checks calendar validity separately with
    /// DateTime.TryParse.
    /// </summary>
    private static readonly Regex _dateRegex = new Regex(@"^\d{4}-\d{2}-\d{2}$", RegexOptions.Compiled);

    /// <summary>
    /// A null obligation adds nothing. A missing ObligationId adds an Error at startColumn plus the
    /// one-based order of the Id column; for example, startColumn 2 with Id as the third column
    /// reports column 5.
    /// </summary>
    public static void CheckObligation(Obligation obligation, int lineNumber, int startColumn, List<ValidationDetail> warnings)
    {
      if (obligation == null)
        return;
      if (string.IsNullOrEmpty(obligation.ObligationId))
      {
        var index = ColumnInfoCollection.GetColumnOrderIteratedFromOne(ColumnTypeEnum.Id);
        var detail = new ValidationDetail("Brak identyfikatora zobowiązania", SeverityType.Error, lineNumber, startColumn + index);
        warnings.Add(detail);
      }
    }

    /// <summary>
    /// Same pattern as CheckObligation; orderId holds the case identifier and the error points at
    /// the CaseId column.
    /// </summary>
    public static void CheckCaseId(string orderId, int lineNumber, int startColumn, List<ValidationDetail> warnings)
    {
      if (string.IsNullOrEmpty(orderId))
      {
        var index = ColumnInfoCollection.GetColumnOrderIteratedFromOne(ColumnTypeEnum.CaseId);
        var detail = new ValidationDetail("Brak identyfikatora sprawy", SeverityType.Error, lineNumber, startColumn + index);
        warnings.Add(detail);
      }
    }

    /// <summary>
    /// Returns true only when every non-comment line after the first startLine lines has, in column
    /// startColumn, a cell whose first three characters name a DormeliaOperationsEnum member. A line
    /// where that cell has fewer than three characters, or a line with too few cells, throws
    /// instead of returning false.
    /// </summary>
    public static bool CanConvert(Stream inStream, char separator, int startLine, int startColumn)
    {
      // Cell prefixes are compared by string equality, so only enum names of exactly three
      // characters can ever match.
      List<string> pola = new List<string>(Enum.GetNames(typeof(DormeliaOperationsEnum)));
      if (inStream == null)
        throw new ArgumentNullException("inStream", "FromCSV");
      if (startLine < 0)
        throw new ArgumentOutOfRangeException("startLine");
      if (startColumn < 0)
        throw new ArgumentOutOfRangeException("startColumn");

      // Disposing the StreamReader also closes inStream, so the caller cannot reread the stream
      // afterwards.
      using (var sr = new StreamReader(inStream))
      {
        string line;

        // Skips header lines. If the stream is shorter, ReadLine returns null and the main loop
        // reads nothing.
        for (int i = 0; i < startLine; i++)
        {
          sr.ReadLine();
        }
        // Starts false, so a stream with no data lines, or only comments and blanks, returns
        // false.
        bool contains = false;
        while ((line = sr.ReadLine()) != null)
        {
          // Lines starting with '#' and blank lines are skipped, as Reader skips them.
          if (line.StartsWith("#") || line.Trim().Length == 0) continue;

          // For example, separator ';' and startColumn 1 turn "X;ABC123;..." into "ABC".
          string kod = line.Split(separator)[startColumn].Substring(0, 3);
          contains = pola.Contains(kod);
          // The first mismatch ends the scan and the method returns false.
          if (!contains) break;
        }
        return contains;
      }
    }

    /// <summary>
    /// Throws NotSupportedException when an identifying IDProperty is missing. Objects of any other
    /// type pass without checks.
    /// </summary>
    public static void CanConvert(object item)
    {
      var hasIdProperty = true;

      if (item is CaseType)
        hasIdProperty = IsOnlyIdProperty(item as CaseType);

      else if (item is SimpleResponseType)
      {
        var simpleResponse = item as SimpleResponseType;
        hasIdProperty = !string.IsNullOrEmpty(simpleResponse.IDProperty);
        // A nested case is checked only when the response has its own ID and the wrapped item is a
        // CaseType.
        if (hasIdProperty && simpleResponse.VerifyResult != null && simpleResponse.VerifyResult.Item is CaseType)
          hasIdProperty = IsOnlyIdProperty(simpleResponse.VerifyResult.Item as CaseType);
      }
      else if (item is RemoveCaseType)
        hasIdProperty = !string.IsNullOrEmpty((item as RemoveCaseType).IDProperty);

      else if (item is CaseInType)
        hasIdProperty = IsOnlyIdProperty(item as CaseInType);

      if (!hasIdProperty)
        throw new NotSupportedException("Zlecenie z identyfikatorem ID (GUID) nie jest obsługiwane.");
    }

    /// <summary>
    /// True only when the case and each of its obligations have a non-empty IDProperty. An
    /// obligation of a type not listed below keeps idProperty empty and therefore fails the check.
    /// </summary>
    public static bool IsOnlyIdProperty(CaseType caseIn)
    {
      if (string.IsNullOrEmpty(caseIn.IDProperty))
        return false;
      // A null CaseObligations or Items throws NullReferenceException. An empty Items list yields
      // true.
      foreach (var item in caseIn.CaseObligations.Items)
      {
        var idProperty = string.Empty;
        if (item is CaseObligationsTypeCaseObligation)
          idProperty = (item as CaseObligationsTypeCaseObligation).IDProperty;
        else if (item is CaseObligationsTypeAlimonyObligation)
          idProperty = (item as CaseObligationsTypeAlimonyObligation).IDProperty;
        else if (item is CaseObligationsTypeExecutiveObligation)
          idProperty = (item as CaseObligationsTypeExecutiveObligation).IDProperty;
        else if (item is CaseObligationsTypeSubstituteCareObligation)
          idProperty = (item as CaseObligationsTypeSubstituteCareObligation).IDProperty;

        if (string.IsNullOrEmpty(idProperty))
          return false;
      }
      return true;
    }

    /// <summary>
    /// Unlike the CaseType overload, any item that is not a CaseObligationsTypeCaseObligation is
    /// read as an alimony obligation. The result is true when the case ID and every read ID are
    /// non-empty, including when the list is empty.
    /// </summary>
    public static bool IsOnlyIdProperty(CaseInType caseInType)
    {
      if (string.IsNullOrEmpty(caseInType.IDProperty))
        return false;
      return caseInType.CaseObligations.Items
        .Select(t => t is CaseObligationsTypeCaseObligation
          ? (t as CaseObligationsTypeCaseObligation).IDProperty
          : (t as CaseObligationsTypeAlimonyObligation).IDProperty)
        .All(idProperty => !string.IsNullOrEmpty(idProperty));
    }

    public static void CheckAddress(string line1, string line2, string line3, string line4, int lineNumber)
    {
      try
      {
        // The filter removes only empty strings, so null lines remain and count toward the two
        // required.
        var address = new[] { line1, line2, line3, line4 }.Where(k => k != string.Empty);
        if (address.Count() < 2)
        {
          // A lineNumber of zero or less leaves the line reference out of the message.
          string nrLinii = lineNumber > 0 ? string.Format("w linii: {0}", lineNumber) : string.Empty;
          string val = string.Join(Environment.NewLine, address.ToArray());
          throw new Exception("Niewystarczająca ilość pól w adresie " + nrLinii + Environment.NewLine + val);
        }
        // Looks for a two-digit, hyphen, three-digit postal code such as 00-950 anywhere in the
        // joined lines.
        var m = Regex.Match(" " + line1 + " " + line2 + " " + line3 + " " + line4 + " ", @"\d{2}-\d{3}");
        if (!m.Success)
        {
          string nrLinii = lineNumber > 0 ? string.Format("w linii: {0}", lineNumber) : string.Empty;
          string val = string.Join(Environment.NewLine, address.ToArray());
          throw new Exception("Nie znaleziono kodu pocztowego w adresie " + nrLinii + Environment.NewLine + val);
        }
      }
      catch (Exception ex)
      {
        _log.WarnException(string.Empty, ex);
        // A bare throw keeps the original stack trace after logging.
        throw;
      }
    }

    /// <summary>
    /// The same order holds for the other validators. An empty value that is not required returns
    /// null, an empty required value reports an empty parameter, and a value that fails the format
    /// check reports a format error.
    /// </summary>
    public static ValidationDetail ValidateNip(string nip, int lineNumber, bool required)
    {
      if (!required && string.IsNullOrEmpty(nip))
        return null;
      if (string.IsNullOrEmpty(nip))
        return new ValidationDetail(string.Format("Paramentr w linii {0} jest pusty, Nazwa parametru: {1}", lineNumber, "nip"), lineNumber);
      if (!_nipRegex.Match(nip).Success)
        return new ValidationDetail(string.Format("NIP ({0}) niezgodny z formatem w linii: {1}, Nazwa parametru: {2}", nip, lineNumber, "nip"), lineNumber);
      return null;
    }

    public static ValidationDetail ValidatePesel(string pesel, int lineNumber, bool required)
    {
      if (!required && string.IsNullOrEmpty(pesel))
        return null;
      if (string.IsNullOrEmpty(pesel))
        return new ValidationDetail(string.Format("Paramentr w linii {0} jest pusty, Nazwa parametru: {1}", lineNumber, "pesel"), lineNumber);
      if (!_peselRegex.Match(pesel).Success)
        return new ValidationDetail(string.Format("PESEL ({0}) niezgodny z formatem w linii: {1}, Nazwa parametru: {2}", pesel, lineNumber, "pesel"), lineNumber);
      return null;
    }

    public static ValidationDetail ValidateRegon(string regon, int lineNumber, bool required)
    {
      if (!required && string.IsNullOrEmpty(regon))
        return null;
      if (string.IsNullOrEmpty(regon))
        return new ValidationDetail(string.Format("Paramentr w linii {0} jest pusty, Nazwa parametru: {1}", lineNumber, "regon"), lineNumber);
      if (!_regonRegex.Match(regon).Success)
        return new ValidationDetail(string.Format("REGON({0}) niezgodny z formatem w linii: {1}, Nazwa parametru: {2}", regon, lineNumber, "regon"), lineNumber);
      return null;
    }

    public static ValidationDetail ValidateDate(string date, int lineNumber, bool required)
    {
      if (!required && string.IsNullOrEmpty(date))
        return null;
      if (string.IsNullOrEmpty(date))
        return new ValidationDetail(string.Format("Paramentr w linii {0} jest pusty, Nazwa parametru: {1}", lineNumber, "date"), lineNumber);
      DateTime result;
      // 1234-56-78 passes the regex but fails TryParse because month 56 does not exist; 2020/01/05
      // fails the regex.
      if (!_dateRegex.Match(date).Success || !DateTime.TryParse(date, out result))
        return new ValidationDetail(string.Format("Data ({0}) niezgodna z formatem w linii: {1}, Nazwa parametru: {2}", date, lineNumber, "date"), lineNumber);
      return null;
    }

    public static ValidationDetail ValidateAmount(string amount, int lineNumber, bool required)
    {
      // Here required matters only for empty input; a non-empty value is checked either way.
      if (required && string.IsNullOrEmpty(amount))
        return new ValidationDetail(string.Format("Paramentr w linii {0} jest pusty, Nazwa parametru: {1}", lineNumber, "amount"), lineNumber);
      if (!string.IsNullOrEmpty(amount))
      {
        // The message below shows the converted text. "1234.50" becomes "1234,50" and parses, but
        // "1.234,50" becomes "1,234,50", which has two decimal commas and fails.
        amount = ReplaceDotWithComma(amount);
        NumberStyles style = NumberStyles.Currency;
        // Culture names are case-insensitive, so this resolves to the Polish culture with a
        // decimal comma.
        CultureInfo provider = CultureInfo.CreateSpecificCulture("PL-pl");
        double result;
        if (!double.TryParse(amount, style, provider, out result))
          return new ValidationDetail(string.Format("Kwota ({0}) niezgodna z formatem w linii: {1}, Nazwa parametru: {2}", amount, lineNumber, "amount"), lineNumber);
      }
      return null;
    }

    /// <summary>
    /// Null or empty input comes back unchanged. Otherwise "1234.5" parses and returns "1234,5".
    /// Input that ValidateAmount rejects makes double.Parse throw FormatException.
    /// </summary>
    public static string GetAmount(string amount)
    {
      if (string.IsNullOrEmpty(amount))
        return amount;
      amount = ReplaceDotWithComma(amount);
      NumberStyles style = NumberStyles.Currency;
      CultureInfo provider = CultureInfo.CreateSpecificCulture("PL-pl");
      return double.Parse(amount, style, provider).ToString(provider);
    }

    public static ValidationDetail ValidateCurrency(string currency, int lineNumber, bool required)
    {
      if (!required && string.IsNullOrEmpty(currency))
        return null;
      if (string.IsNullOrEmpty(currency))
        return new ValidationDetail(string.Format("Paramentr w linii {0} jest pusty, Nazwa parametru: {1}", lineNumber, "currency"), lineNumber);
      // Checks length only: any value of one to three characters, such as "EU" or "123", passes.
      if (currency.Length > 3)
        return new ValidationDetail(string.Format("Waluta ({0}) niezgodna z formatem w linii: {1}, Nazwa parametru: {2}", currency, lineNumber, "currency"), lineNumber);
      return null;
    }

    public static ValidationDetail ValidateDocumentType(string documentType, int lineNumber, bool required)
    {
      // When not required, even an empty value returns null. When required, only emptiness is
      // checked, not content.
      if (!required) return null;
      if (string.IsNullOrEmpty(documentType))
        return new ValidationDetail("checkDocumentType - is empty, Nazwa parametru: documentType", lineNumber);
      return null;
    }

    /// <summary>
    /// Same rule as ValidateDocumentType, applied to the series.
    /// </summary>
    public static ValidationDetail ValidateDocumentSeries(string documentSeries, int lineNumber, bool required)
    {
      if (!required) return null;
      if (string.IsNullOrEmpty(documentSeries))
        return new ValidationDetail("checkDocumentSeries - is empty, Nazwa parametru: documentSeries", lineNumber);
      return null;
    }

    /// <summary>
    /// Same rule as ValidateDocumentType, applied to the number.
    /// </summary>
    public static ValidationDetail ValidateDocumentNumber(string documentNumber, int lineNumber, bool required)
    {
      if (!required) return null;
      if (string.IsNullOrEmpty(documentNumber))
        return new ValidationDetail("checkDocumentNumber - is empty, Nazwa parametru: documentNumber", lineNumber);
      return null;
    }

    /// <summary>
    /// Dot decimals would not parse under the Polish culture, whose decimal separator is a comma;
    /// every dot is replaced, including any used as a thousands separator.
    /// </summary>
    private static string ReplaceDotWithComma(string amount)
    {
      return amount.Replace('.', ',');
    }
  }
}

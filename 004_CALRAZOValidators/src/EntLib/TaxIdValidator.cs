using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using CALRAZO.Entity;

namespace CALRAZO.Validators.EntLib
{
  public class TaxIdValidator : Validator<string>
  {
    /// <summary>
    /// NOT_SET is the default when no country is given.
    /// </summary>
    private CountryCode _countryCode = CountryCode.NOT_SET;
    private bool _checkSum;
    private bool _additionalValidation = false;
    /// <summary>
    /// Patterns are keyed by country; each allows one optional space after the prefix. Greece uses
    /// the prefix EL, not GR, and Switzerland accepts both the short CH form and the
    /// CHE-123.456.789 form.
    /// </summary>
    internal static Dictionary<CountryCode, string> _patterns;

    static TaxIdValidator()
    {
      _patterns = new Dictionary<CountryCode, string>();
      _patterns.Add(CountryCode.AT, @"^AT[ ]?U\d{8}$");
      _patterns.Add(CountryCode.BE, @"^BE[ ]?\d{10}$");
      _patterns.Add(CountryCode.BG, @"^BG[ ]?\d{9,10}$");
      _patterns.Add(CountryCode.CY, @"^CY[ ]?\d{8}[a-zA-Z]{1}$");
      _patterns.Add(CountryCode.CZ, @"^CZ[ ]?\d{8,10}$");
      _patterns.Add(CountryCode.DK, @"^DK[ ]?\d{8}$");
      _patterns.Add(CountryCode.EE, @"^EE[ ]?\d{9}$");
      _patterns.Add(CountryCode.FI, @"^FI[ ]?\d{8}$");
      _patterns.Add(CountryCode.FR, @"^FR[ ]?(([a-zA-Z]{1})|(\d{1}))(([a-zA-Z]{1})|(\d{1}))(\d{9})$");
      _patterns.Add(CountryCode.EL, @"^EL[ ]?\d{9}$");
      _patterns.Add(CountryCode.ES, @"^ES[ ]?((([a-zA-Z]{1})|(\d{1}))(\d{7})(([a-zA-Z]{1})|(\d{1})))$");
      _patterns.Add(CountryCode.NL, @"^NL[ ]?\d{9}B{1}\d{2}$");
      _patterns.Add(CountryCode.IE, @"^IE[ ]?\d{1}(([a-zA-Z]{1})|(\d{1})|(\+{1})|(\*{1}))\d{5}[a-zA-Z]{1,2}$");
      _patterns.Add(CountryCode.LT, @"^LT[ ]?((\d{9})|(\d{12}))$");
      _patterns.Add(CountryCode.LU, @"^LU[ ]?\d{8}$");
      _patterns.Add(CountryCode.LV, @"^LV[ ]?\d{11}$");
      _patterns.Add(CountryCode.MT, @"^MT[ ]?\d{8}$");
      _patterns.Add(CountryCode.DE, @"^DE[ ]?\d{9}$");
      _patterns.Add(CountryCode.PT, @"^PT[ ]?\d{9}$");
      _patterns.Add(CountryCode.RO, @"^RO[ ]?\d{2,10}$");
      _patterns.Add(CountryCode.SK, @"^SK[ ]?\d{9,10}$");
      _patterns.Add(CountryCode.SI, @"^SI[ ]?\d{8}$");
      _patterns.Add(CountryCode.SE, @"^SE[ ]?\d{12}$");
      _patterns.Add(CountryCode.HU, @"^HU[ ]?\d{8}$");
      _patterns.Add(CountryCode.GB, @"^GB[ ]?(((\d{2})|(G{1}D{1})|(H{1}A{1}))((\d{3})|(\d{7})|(\d{10})))$");
      _patterns.Add(CountryCode.IT, @"^IT[ ]?\d{11}$");
      _patterns.Add(CountryCode.CH, @"^((CH[ ]?\d{6})|(CHE[-]?\d{3}\.\d{3}\.\d{3}))$");
      _patterns.Add(CountryCode.UA, @"^UA[ ]?\d{12}$");
    }

    /// <summary>
    /// Both null arguments leave the message template and tag to the framework, so
    /// DefaultMessageTemplate is used.
    /// </summary>
    public TaxIdValidator(CountryCode countryCode, bool checkSum, bool additionalValidation)
      : base(null, null)
    {
      _additionalValidation = additionalValidation;
      _checkSum = checkSum;
      this.CountryCode = countryCode;
    }
    public TaxIdValidator(CountryCode countryCode, bool checkSum) 
      : this(countryCode, checkSum, false)
    {
    }

    public TaxIdValidator()
      : this(CountryCode.NOT_SET, false)
    {
    }

    public bool CheckSum
    {
      get { return _checkSum; }
      set { _checkSum = value; }
    }

    public CountryCode CountryCode
    {
      get { return _countryCode; }
      set { _countryCode = value; }
    }

    public bool AdditionalValidation
    {
      get { return _additionalValidation; }
      set { _additionalValidation = value; }
    }

    protected override string DefaultMessageTemplate
    {
      get { return @"The TaxID value <{0}> is incorrect"; }
    }

    protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
    {
      // Validation is delegated to the TaxIdValidator in CALRAZO.Validators, a different class
      // with the same name; only the three settings are copied, so any new setting must be copied
      // here too.
      var validator = new CALRAZO.Validators.TaxIdValidator()
      {
        CheckSum = this._checkSum,
        AdditionalValidation = this._additionalValidation,
        CountryCode = this._countryCode
      };

      // An empty or null tag means the value passed; any other tag becomes the result's Tag, so
      // callers can match it against the TaxIDValidationErrors names.
      string validationErrorMsg = validator.GetValidateErrorTagForTaxID(objectToValidate);

      if (!string.IsNullOrEmpty(validationErrorMsg))
      {
        // The template has one placeholder, filled with the raw input, so a null input shows as an
        // empty value.
        string message = string.Format(this.MessageTemplate, objectToValidate);
        validationResults.AddResult(
              new ValidationResult(
                message,
                currentTarget,
                key,
                validationErrorMsg,
                this));
      }
    }
  }
}

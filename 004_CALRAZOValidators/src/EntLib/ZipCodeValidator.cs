using Microsoft.Practices.EnterpriseLibrary.Validation;
using CALRAZO.Entity;

namespace CALRAZO.Validators.EntLib
{
  public class ZipCodeValidator : Validator<string>
  {
    private CountryCode _countryCode;

    public ZipCodeValidator(CountryCode countryCode)
      : base(null, null)
    {
      this.CountryCode = countryCode;
    }

    /// <summary>
    /// The default country is PL, not NOT_SET, so an unconfigured validator checks Polish codes.
    /// </summary>
    public ZipCodeValidator()
      : this(CountryCode.PL)
    {}

    public CountryCode CountryCode
    {
      get { return _countryCode; }
      set { _countryCode = value; }
    }

    protected override string DefaultMessageTemplate
    {
      get { return @"The zip code <{0}> is incorrect"; }
    }

    protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
    {
      // The shared validator is created per call, so changing CountryCode between calls takes
      // effect without shared state.
      var validator = new CALRAZO.Validators.ZipCodeValidator()
      {
        CountryCode = this._countryCode
      };
      if (!validator.ValidateZipCode(objectToValidate))
      {
        string message = string.Format(this.MessageTemplate, objectToValidate);
        // LogValidationResult adds a result with no tag, unlike the tax number check.
        this.LogValidationResult(validationResults, message, currentTarget, key);
      }
    }
  }
}

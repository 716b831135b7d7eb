using System.Text.RegularExpressions;

namespace CALRAZO.Validators
{
    /// <summary>
    /// Checks a web address: an optional http(s) scheme, a host of dotted names and an optional
    /// port and path, e.g. "www.example.pl" or "https://example.com:8080/a?b=c".
    /// </summary>
    public class WebAddressValidator
    {
        private static readonly Regex UrlRegex = new Regex(@"^(https?://)?([a-zA-Z0-9-]+\.)+[a-zA-Z]{2,}(:\d{1,5})?(/\S*)?$", RegexOptions.IgnoreCase);

        public bool ValidateUrl(string url)
        {
            return url != null && UrlRegex.IsMatch(url);
        }
    }
}

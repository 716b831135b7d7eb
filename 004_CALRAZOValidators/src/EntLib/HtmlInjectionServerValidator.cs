/*
 * Rejects text that contains HTML-like fragments. DoValidate fails null and empty input outright.
 * Otherwise it passes the text to ValidateHtmlInjectionServer, which returns false on the first
 * forbidden fragment it finds. Either failure logs one result. The template has no placeholder, so
 * the offending value never appears in the message.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace CALRAZO.Validators.EntLib
{
    public class HtmlInjectionServerValidator : Validator<string>
    {
        public HtmlInjectionServerValidator()
            : base(null, null)
        {            
        }

        protected override string DefaultMessageTemplate
        {
            get { return "This message contains incorrect value"; }
        }

        protected override void DoValidate(string objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (string.IsNullOrEmpty(objectToValidate))
            {
                string message = string.Format(MessageTemplate, objectToValidate);
                LogValidationResult(validationResults, message, currentTarget, key);
            }
            else
            {
                if (!ValidateHtmlInjectionServer(objectToValidate))
                {
                    string message = string.Format(MessageTemplate, objectToValidate);
                    LogValidationResult(validationResults, message, currentTarget, key);
                }
            }
        }
        
        private bool ValidateHtmlInjectionServer(string txt)
        {
            // Spaces are removed and the text is lowercased before matching, so "< SCRIPT >"
            // becomes "<script>" and is caught. Only the space character is removed; tabs and
            // newlines stay in the text.
            string tempString = txt.Replace(" ", string.Empty).ToLower();
            Console.WriteLine(tempString);
            // Matching is plain substring search. Short entries such as "<a", "<b" or "<p"
            // therefore also catch any longer tag that starts with them, such as "<abbr". The
            // entry "=\"" catches any equals sign followed by a double quote, even outside a tag.
            string[] forbiddenStrings = new string[] { "</", "/>", "=\"",
                                                       "<input", "<select", "<img", "<option", "<textarea", "<span",
                                                       "<div", "<label", "<h", "<br", "<hr", "<table", "<tr", "<th",
                                                       "<td", "<a", "<body", "<html", "<script", "<link", "<meta", "<iframe",
                                                       "<p", "<b", "<strong", "<i", "<dd", "<dt"};
            bool returnValue = true;
            if (returnValue)
            {
                // The loop stops at the first hit. The order of entries changes only how soon a
                // hit is found, not the outcome.
                foreach (string strTk in forbiddenStrings)
                {
                    if (tempString.IndexOf(strTk.ToLower()) >= 0)
                    {
                        returnValue = false;
                        break;
                    }
                }
            }

            return returnValue;
        }
    }
}

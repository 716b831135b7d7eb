// Stand-in for Enterprise Library's Validation block: validators, their results, and the
// attribute-driven entry point Validation.Validate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public abstract class Validator
    {
        private string _messageTemplate;

        protected Validator(string messageTemplate, string tag)
        {
            _messageTemplate = messageTemplate;
            Tag = tag;
        }

        /// <summary>
        /// Falls back to DefaultMessageTemplate when none was given.
        /// </summary>
        public string MessageTemplate
        {
            get { return _messageTemplate ?? DefaultMessageTemplate; }
            set { _messageTemplate = value; }
        }

        public string Tag { get; set; }

        protected abstract string DefaultMessageTemplate { get; }

        protected abstract void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults);

        public ValidationResults Validate(object target)
        {
            var results = new ValidationResults();
            Validate(target, results);
            return results;
        }

        public void Validate(object target, ValidationResults validationResults)
        {
            DoValidate(target, target, null, validationResults);
        }

        internal void Validate(object value, object currentTarget, string key, ValidationResults validationResults)
        {
            DoValidate(value, currentTarget, key, validationResults);
        }

        protected void LogValidationResult(ValidationResults validationResults, string message, object target, string key)
        {
            validationResults.AddResult(new ValidationResult(message, target, key, Tag, this));
        }
    }

    public abstract class Validator<T> : Validator
    {
        protected Validator(string messageTemplate, string tag)
            : base(messageTemplate, tag)
        {
        }

        public ValidationResults Validate(T target)
        {
            var results = new ValidationResults();
            Validate(target, results);
            return results;
        }

        public void Validate(T target, ValidationResults validationResults)
        {
            DoValidate(target, target, null, validationResults);
        }

        /// <summary>
        /// A value of another type is reported instead of being validated.
        /// </summary>
        protected override void DoValidate(object objectToValidate, object currentTarget, string key, ValidationResults validationResults)
        {
            if (objectToValidate == null || objectToValidate is T)
            {
                DoValidate((T)(objectToValidate ?? default(T)), currentTarget, key, validationResults);
            }
            else
            {
                LogValidationResult(validationResults, "The value is not of type " + typeof(T).Name, currentTarget, key);
            }
        }

        protected abstract void DoValidate(T objectToValidate, object currentTarget, string key, ValidationResults validationResults);
    }

    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key, string tag, Validator validator)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Validator = validator;
        }

        public string Message { get; private set; }
        public object Target { get; private set; }
        public string Key { get; private set; }
        public string Tag { get; private set; }
        public Validator Validator { get; private set; }
    }

    /// <summary>
    /// The real ValidationResults can also merge and filter results (AddAllResults, FindAll by
    /// tag); this stub only collects them.
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public bool IsValid
        {
            get { return _results.Count == 0; }
        }

        public int Count
        {
            get { return _results.Count; }
        }

        public void AddResult(ValidationResult validationResult)
        {
            _results.Add(validationResult);
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class Validation
    {
        /// <summary>
        /// Runs every validator attribute on the target's public properties against the property's
        /// value; each result is keyed by the property name.
        /// </summary>
        public static ValidationResults Validate<T>(T target)
        {
            // Unlike the real Validation.Validate, which also takes validators from configuration,
            // from fields and from self-validation methods and can use rulesets, this stub reads
            // only validator attributes on public properties.
            var results = new ValidationResults();
            foreach (PropertyInfo property in target.GetType().GetProperties())
            {
                foreach (ValidatorAttribute attribute in property.GetCustomAttributes(typeof(ValidatorAttribute), true))
                {
                    attribute.CreateValidator(property.PropertyType)
                        .Validate(property.GetValue(target, null), target, property.Name, results);
                }
            }
            return results;
        }
    }
}

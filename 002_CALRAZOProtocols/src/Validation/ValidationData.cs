/*
 * Pairs a resource key with a severity. It is stored as the custom state of a validation failure
 * and later used to build the message shown to the user.
 */
using System;

namespace CALRAZO.Protocols.Validation
{
    public class ValidationData
    {
        public ValidationData(string resourceKey)
        {
            // Null or empty keys are rejected because ValidationDetail later uses the key to look
            // up a message template.
            if (string.IsNullOrEmpty(resourceKey))
            {
                throw new ArgumentNullException(nameof(resourceKey));
            }

            this.ResourceKey = resourceKey;
            this.Severity = SeverityType.Error;
        }

        /// <summary>
        /// Runs the one-argument constructor first so the key check still applies, then replaces
        /// its default Error severity.
        /// </summary>
        public ValidationData(string resourceKey, SeverityType severity) : this(resourceKey)
        {
            this.Severity = severity;
        }

        public string ResourceKey { get; private set; }

        public SeverityType Severity { get; private set; }

        public override string ToString()
        {
            return $"{nameof(ResourceKey)}: {ResourceKey}; {nameof(Severity)}: {Severity} ";
        }
    }
}

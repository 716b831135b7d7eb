/*
 * Describes a protocol by type name and version string. It converts that pair to and from a string
 * dictionary under the keys "Type" and "Version", so GetProtocolInfo applied to the output of
 * GetProtocolParameters gives back the same type and version.
 */
using CALRAZO.Common.Exceptions;
using System;
using System.Collections.Generic;

namespace CALRAZO.Protocols
{
    public class ProtocolInfo
    {
        public static readonly string Type = "Type";
        public static readonly string Version = "Version";

        public string ProtocolType { get; private set; }
        public string ProtocolVersion { get; private set; }

        /// <summary>
        /// Only null is rejected; empty strings are accepted. The private setters keep both values
        /// fixed from outside the class.
        /// </summary>
        public ProtocolInfo(string protocolType, string protocolVersion)
        {
            if (protocolType == null)
                throw new ArgumentNullException("protocolType");

            if (protocolVersion == null)
                throw new ArgumentNullException("protocolVersion");

            ProtocolType = protocolType;
            ProtocolVersion = protocolVersion;
        }

        /// <summary>
        /// A new dictionary is built on each call, so changing it does not affect this instance.
        /// </summary>
        public Dictionary<string, string> GetProtocolParameters()
        {
            return new Dictionary<string, string>
            {
                {Type, ProtocolType},
                {Version, ProtocolVersion}
            };
        }

        /// <summary>
        /// A missing key throws PropertyNotExistException naming that key, with Type checked before
        /// Version. A key that is present but holds null reaches the constructor and throws
        /// ArgumentNullException.
        /// </summary>
        public static ProtocolInfo GetProtocolInfo(IDictionary<string, string> parameters)
        {
            if (!parameters.ContainsKey(Type))
                throw new PropertyNotExistException(Type);
            if (!parameters.ContainsKey(Version))
                throw new PropertyNotExistException(Version);

            string protocolType = parameters[Type];
            string protocolVersion = parameters[Version];
            return new ProtocolInfo(protocolType, protocolVersion);
        }
    }
}

/*
 * Stores web-proxy settings and converts them between a semicolon-separated connection string, the
 * editable properties and an IWebProxy. The parser and ToString use the same keys, so a string
 * from ToString parses back to the same settings, with the password kept Base64-encrypted in the
 * text but plain in memory. Authentication is two flags: Authenticate turns credentials on, and
 * Sspi picks default Windows credentials over user name and password.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace Sabar2.Utilities
{
    public class Proxy
    {
        private string _server = "";

        private int _port = 8080;

        private bool _authenticate;

        /// <summary>
        /// Sspi starts true but has no effect until Authenticate is set.
        /// </summary>
        private bool _sspi = true;

        private string _userName;

        private string _password;

        private string _domain;

        public Proxy(string proxyConnectionString)
        {
            this.ParseConnectionString(proxyConnectionString);
        }

        public Proxy() { }

        /// <summary>
        /// Each segment is split at its first '=' only, so values may contain '='; every segment
        /// needs an '=' and keys must be unique, otherwise indexing or Add throws. Key matching is
        /// case-sensitive.
        /// </summary>
        private void ParseConnectionString(string connectionString)
        {
            var _items = connectionString.Split(";".ToCharArray());
            var _parseTable = new Dictionary<string, string>();

            for (int _x = 0; _x < _items.Length; _x++)
            {
                var _pair = _items[_x].Split("=".ToCharArray(), 2);
                _parseTable.Add(_pair[0], _pair[1]);
            }

            // Server and Port are required; a missing key throws KeyNotFoundException.
            _server = _parseTable["Server"];
            _port = Convert.ToInt32(_parseTable["Port"]);

            // Reset first so that a string without Sspi or User yields an unauthenticated proxy.
            _authenticate = false;
            _sspi = false;
            _userName = "";
            _password = "";

            if (_parseTable.ContainsKey("Sspi"))
            {
                _authenticate = true;
                _sspi = Convert.ToBoolean(_parseTable["Sspi"]);
            }

            // Checked after Sspi, so User wins: "Sspi=true;User=u;Password=p" ends with Sspi
            // false. Password is then required and decrypted.
            if (_parseTable.ContainsKey("User"))
            {
                _authenticate = true;
                _sspi = false;
                _userName = _parseTable["User"];
                _password = Encryption.Decrypt(_parseTable["Password"]);
                _domain = _parseTable.ContainsKey("Domain") ? _parseTable["Domain"] : "";

            }
        }

        /// <summary>
        /// Writes the keys the parser reads, e.g. "Server=host;Port=3128;Sspi=true". An empty
        /// server gives an empty string.
        /// </summary>
        public override string ToString()
        {
            if (_server.Length == 0)
            {
                return "";
            }

            StringBuilder _connectionString = new StringBuilder();
            _connectionString.AppendFormat("Server={0};", this._server);
            _connectionString.AppendFormat("Port={0}", this._port);

            if (_authenticate)
            {
                if (_sspi)
                {
                    _connectionString.Append(";Sspi=true");
                }
                else
                {
                    _connectionString.AppendFormat(";User={0};", this._userName);
                    _connectionString.AppendFormat("Password={0}", Encryption.Encrypt(this._password));
                    // Domain is written even when empty, which parses back to an empty domain.
                    _connectionString.AppendFormat(";Domain={0}", _domain);
                }
            }
            return _connectionString.ToString();
        }

        /// <summary>
        /// Builds a new WebProxy on each read, so later property changes apply to the next read but
        /// not to proxies already returned.
        /// </summary>
        public IWebProxy WebProxy
        {
            get
            {
                IWebProxy proxy = new WebProxy(this._server, this._port);

                if (this._authenticate)
                {
                    if (this._sspi)
                    {
                        proxy.Credentials = CredentialCache.DefaultCredentials;
                    }
                    else
                    {
                        // An empty or null domain uses the two-argument credential so no blank
                        // domain is sent.
                        proxy.Credentials =
                        (_domain == null || _domain.Length == 0) ? new NetworkCredential(_userName, _password) : new NetworkCredential(_userName, _password, _domain);
                    }
                }

                return proxy;
            }
        }

        #region Properties

        public string Server
        {
            get { return this._server; }
            set { _server = value; }
        }

        /// <summary>
        /// Exposed as decimal; the setter rounds to the nearest int with ties to even (8080.5
        /// becomes 8080) and throws OverflowException outside int range.
        /// </summary>
        public decimal Port
        {
            get { return this._port; }
            set { _port = Convert.ToInt32(value); }
        }

        public bool Authenticate
        {
            get { return this._authenticate; }
            set { _authenticate = value; }
        }

        public bool Sspi
        {
            get { return this._sspi; }
            set { _sspi = value; }
        }

        public string UserName
        {
            get { return this._userName; }
            set { _userName = value; }
        }

        public string Password
        {
            get { return this._password; }
            set { _password = value; }
        }

        public string Domain
        {
            get { return this._domain; }
            set { _domain = value; }
        }
        #endregion
    }
}

/*
 * Every operation goes through Call. Call joins the service address from the settings with a path,
 * adds the session text once Login has stored it, and POSTs a form body built by Form when one is
 * given, or otherwise makes a GET. It reads the answer in 8192-byte chunks. Upload and Download
 * report BEGIN, TRANSFER, END or ERROR through the BackgroundWorker handed to them, by way of
 * Report. The other calls pass no worker, so they report nothing. RefreshJobs fills JobsDataSet
 * from the jobs answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Sabar2.DataComponents;
using Sabar2.Utilities;
using Siddin.Proxy.DataTypes;

namespace Sabar2
{
    /// <summary>
    /// The registry service at the address of the settings, spoken to over HTTP, through the proxy
    /// of the settings when that is on. A transfer reports its progress through the worker that is
    /// handed in.
    /// </summary>
    public class ServiceClient
    {
        /// <summary>
        /// The size of each write of a request body and of the buffer each response is read into,
        /// so progress is reported once per chunk.
        /// </summary>
        private const int ChunkSize = 8192;

        /// <summary>
        /// Null until Login succeeds; IsLoged and the Session header of every later request depend
        /// on it.
        /// </summary>
        private string _session;

        /// <summary>
        /// Raised only by Login, and only after a successful login.
        /// </summary>
        public event EventHandler IsLogedChanged;

        /// <summary>
        /// Transfers report through their worker, so this is not raised.
        /// </summary>
        public event FileProgressChangedEventHandler FileProgressChanged;

        /// <summary>
        /// Read from the settings on every request, so a changed address takes effect on the next
        /// call.
        /// </summary>
        public string Url
        {
            get { return Program.Settings.ServiceUrl; }
        }

        public bool IsLoged
        {
            get { return _session != null; }
        }

        public string UserName { get; private set; }

        public JobsDataset JobsDataSet { get; private set; }

        /// <summary>
        /// Returns false when the service refuses the user name or password.
        /// </summary>
        public bool Login(string userName, string password)
        {
            try
            {
                // The whole answer, decoded as UTF-8, becomes the session. Call rethrows errors as
                // a new WebException that keeps the response, so the 403 filter below still sees
                // the status. Any other failure propagates and leaves the session as it was.
                _session = Encoding.UTF8.GetString(Call("login", Form("user", userName, "password", password), null, null));
            }
            catch (WebException e) when (e.Response != null && ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.Forbidden)
            {
                return false;
            }

            // Set only once the login has succeeded.
            UserName = userName;
            IsLogedChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public object Upload(string document, string description, bool diff, bool executeDiff, ProtocolEnum type, ProtocolVersionEnum version, IDictionary<string, string> parameters, BackgroundWorker worker)
        {
            Report(worker, 0, 0, "Trwa łączenie z serwisem", ProgressState.BEGIN);
            try
            {
                // The names and values alternate, because Form pairs them. Booleans are sent as
                // "True" or "False", and enums by their names, such as "Solnonix".
                var fields = new List<string> { "document", document, "description", description, "diff", diff.ToString(), "executeDiff", executeDiff.ToString(), "type", type.ToString(), "version", version.ToString() };
                // Each extra parameter gets the "parameter." prefix, so a key "x" is sent as
                // "parameter.x".
                foreach (var parameter in parameters)
                    fields.AddRange(new[] { "parameter." + parameter.Key, parameter.Value });
                var body = Form(fields.ToArray());
                var number = Encoding.UTF8.GetString(Call("upload", body, worker, null));
                // The UTF-8 byte count of the form body equals what Call wrote, so the END report
                // shows 100%.
                var bytes = Encoding.UTF8.GetByteCount(body);
                Report(worker, bytes, bytes, "Transza została przyjęta, numer zlecenia: " + number, ProgressState.END);
                return number;
            }
            catch (Exception e)
            {
                // Any failure is reported with its message as ERROR, then rethrown unchanged.
                Report(worker, 0, 0, e.Message, ProgressState.ERROR);
                throw;
            }
        }

        public void RefreshJobs()
        {
            var jobs = new JobsDataset();
            // The dataset is built first and swapped in only after it has been read, so
            // JobsDataSet keeps its old jobs if the call or the parse throws.
            jobs.ReadXml(new MemoryStream(Call("jobs", null, null, null)), XmlReadMode.IgnoreSchema);
            JobsDataSet = jobs;
        }

        public void CalcelJob(Guid jobId)
        {
            // An empty body, unlike null, makes Call send a POST with a content length of zero.
            Call("cancel?id=" + jobId, "", null, null);
        }

        public string GetRepeatXml(Guid jobId)
        {
            return Encoding.UTF8.GetString(Call("repeat?id=" + jobId, null, null, null));
        }

        public StringBuilder Download(Guid jobId, BackgroundWorker worker, out ProtocolEnum type, out ProtocolVersionEnum version)
        {
            Report(worker, 0, 0, "Trwa łączenie z serwisem", ProgressState.BEGIN);
            try
            {
                var headers = new WebHeaderCollection();
                var document = Call("download?id=" + jobId, null, worker, headers);
                // A missing Protocol-Type or Protocol-Version header, or an unknown name, makes
                // Enum.Parse throw, and this is reported as ERROR below.
                type = (ProtocolEnum)Enum.Parse(typeof(ProtocolEnum), headers["Protocol-Type"]);
                version = (ProtocolVersionEnum)Enum.Parse(typeof(ProtocolVersionEnum), headers["Protocol-Version"]);
                Report(worker, document.Length, document.Length, "Wyniki zostały pobrane", ProgressState.END);
                return new StringBuilder(Encoding.UTF8.GetString(document));
            }
            catch (Exception e)
            {
                Report(worker, 0, 0, e.Message, ProgressState.ERROR);
                throw;
            }
        }

        /// <summary>
        /// Sends the body, if any, as a POST, and returns the answer; the response headers are
        /// added to headers when it is given. An error answer throws a WebException with the
        /// service's message.
        /// </summary>
        private byte[] Call(string path, string body, BackgroundWorker worker, WebHeaderCollection headers)
        {
            // Trailing slashes are trimmed, so an address ending in "/" and the path "jobs" are
            // joined by exactly one slash.
            var request = (HttpWebRequest)WebRequest.Create(Url.TrimEnd('/') + "/" + path);
            // A null proxy makes HttpWebRequest connect directly, bypassing the system's default
            // proxy.
            request.Proxy = Program.Settings.UseProxy ? Program.Settings.Proxy.WebProxy : null;
            if (_session != null)
                request.Headers["Session"] = _session;
            try
            {
                // Without a body the request keeps the default GET method.
                if (body != null)
                {
                    var bytes = Encoding.UTF8.GetBytes(body);
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    request.ContentLength = bytes.Length;
                    using (var stream = request.GetRequestStream())
                        for (var sent = 0; sent < bytes.Length; sent += ChunkSize)
                        {
                            // A 20000-byte body is written as 8192, 8192 and 3616 bytes and
                            // reported as 8192, 16384 and 20000 of 20000.
                            stream.Write(bytes, sent, Math.Min(ChunkSize, bytes.Length - sent));
                            Report(worker, bytes.Length, Math.Min(sent + ChunkSize, bytes.Length), "Trwa wysyłanie danych", ProgressState.TRANSFER);
                        }
                }

                using (var response = (HttpWebResponse)request.GetResponse())
                using (var stream = response.GetResponseStream())
                using (var memory = new MemoryStream())
                {
                    var buffer = new byte[ChunkSize];
                    int read;
                    while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        memory.Write(buffer, 0, read);
                        // The total is the length the response declares.
                        Report(worker, (int)response.ContentLength, (int)memory.Length, "Trwa pobieranie danych", ProgressState.TRANSFER);
                    }

                    // The response headers are copied only when the answer was read without error.
                    if (headers != null)
                        headers.Add(response.Headers);
                    return memory.ToArray();
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                // The service's error text becomes the message. The original exception is kept as
                // the inner one, and the response is passed on so that callers can check its
                // status code.
                using (var reader = new StreamReader(e.Response.GetResponseStream()))
                    throw new WebException(reader.ReadToEnd(), e, e.Status, e.Response);
            }
        }

        private static string Form(params string[] fields)
        {
            // Values are URL-escaped, with null sent as empty, and names are not. An odd last
            // element is dropped by the integer division. For example, Form("user", "a b",
            // "password", null) gives "user=a%20b&password=".
            return string.Join("&", Enumerable.Range(0, fields.Length / 2).Select(i => fields[2 * i] + "=" + Uri.EscapeDataString(fields[2 * i + 1] ?? "")));
        }

        private static void Report(BackgroundWorker worker, int bytes, int bytesSend, string message, ProgressState state)
        {
            // No worker means no report. The percentage is computed in long so it cannot overflow,
            // and a total of zero gives 0. For example, 16384 of 20000 gives 81.
            if (worker != null)
                worker.ReportProgress(bytes == 0 ? 0 : (int)(100L * bytesSend / bytes), new FileProgressChangedEventArgs(bytes, bytesSend, bytes, bytesSend, message, state));
        }
    }
}

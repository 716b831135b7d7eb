// Stand-in for the registry service that Sabar2 sends batches to: an HTTP server on 127.0.0.1 that
// logs users in against users.txt, keeps their jobs and their last Solnonix 2.1 snapshots in memory
// and builds each job's result with CALRAZO.Protocols. It holds none of the registry's data, so it
// executes no order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Xml.Linq;
using CALRAZO.Protocols;
using Lorbetec = CALRAZO.Protocols.Lorbetec_3_0.Entity;
using Neal = CALRAZO.Protocols.Neal_1_0.Entity;
using Violet = CALRAZO.Protocols.Violet_1_0.Entity;
using Warren = CALRAZO.Protocols.Warren_1_0.Entity;

namespace RegistryService
{
    public static class Program
    {
        private static readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        private static readonly List<Job> Jobs = new List<Job>();
        private static readonly Dictionary<string, string> Snapshots = new Dictionary<string, string>();
        private static Dictionary<string, string> _users;
        private static TimeSpan _delay;

        /// <summary>
        /// Arguments: the port (8080 without one) and the seconds an uploaded job waits before it is
        /// processed (5 without them).
        /// </summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : "8080";
            _delay = TimeSpan.FromSeconds(args.Length > 1 ? int.Parse(args[1]) : 5);
            _users = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users.txt"))
                .Select(line => line.Split(';')).Where(pair => pair.Length == 2).ToDictionary(pair => pair[0], pair => pair[1]);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            Console.WriteLine("Registry service stand-in at http://127.0.0.1:{0}/", port);
            while (true)
                Handle(listener.GetContext());
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
            string user;
            Sessions.TryGetValue(request.Headers["Session"] ?? "", out user);
            try
            {
                var path = request.Url.AbsolutePath.Trim('/');
                if (path == "login")
                    Login(context, form["user"] ?? "", form["password"]);
                else if (user == null)
                    Reply(context, 401, "Użytkownik nie jest zalogowany");
                else if (path == "upload")
                    Upload(context, user, form);
                else
                {
                    foreach (var job in Jobs.Where(j => j.StatusCode == 0 && DateTime.Now - j.Date >= _delay))
                        Process(job);
                    if (path == "jobs")
                        Reply(context, 200, JobList(user).ToString());
                    else
                        Serve(context, path, Jobs.Single(j => j.LoginName == user && j.Id == new Guid(request.QueryString["id"])));
                }
            }
            catch (Exception e)
            {
                Reply(context, 500, e.Message);
            }
        }

        private static void Login(HttpListenerContext context, string user, string password)
        {
            string expected;
            if (!_users.TryGetValue(user, out expected) || expected != password)
            {
                Reply(context, 403, "Niepoprawny login lub hasło");
                return;
            }

            var session = Guid.NewGuid().ToString();
            Sessions[session] = user;
            Reply(context, 200, session);
        }

        private static void Upload(HttpListenerContext context, string user, System.Collections.Specialized.NameValueCollection form)
        {
            var job = new Job
            {
                Id = Guid.NewGuid(),
                Number = Jobs.Count + 1,
                Date = DateTime.Now,
                LoginName = user,
                Description = form["description"],
                Document = form["document"],
                Type = form["type"],
                Version = form["version"],
                Diff = bool.Parse(form["diff"]),
                ExecuteDiff = bool.Parse(form["executeDiff"]),
                Parameters = form.AllKeys.Where(k => k.StartsWith("parameter.")).ToDictionary(k => k.Substring("parameter.".Length), k => form[k]),
                StatusCode = 0,
                Status = "Oczekuje na przetworzenie"
            };
            Jobs.Add(job);
            Reply(context, 200, job.Number.ToString());
        }

        private static XElement JobList(string user)
        {
            var waiting = Jobs.Where(j => j.StatusCode == 0).ToList();
            return new XElement("JobsDataset", Jobs.Where(j => j.LoginName == user).Select(j => new XElement("Queue",
                new XElement("id", j.Id),
                new XElement("number", j.Number),
                new XElement("date", j.Date),
                new XElement("statusCode", j.StatusCode),
                new XElement("status", j.Status),
                new XElement("progress", j.StatusCode == 2 ? 1 : 0),
                j.StatusCode == 0 ? new XElement("queueNumber", waiting.IndexOf(j) + 1) : null,
                new XElement("loginName", j.LoginName),
                new XElement("description", j.Description))));
        }

        private static void Serve(HttpListenerContext context, string path, Job job)
        {
            if (path == "cancel" && job.StatusCode == 0)
            {
                job.StatusCode = -1;
                job.Status = "Anulowane";
                Reply(context, 200, "");
            }
            else if (path == "cancel")
                Reply(context, 409, "Zlecenie nie oczekuje na przetworzenie");
            else if (job.StatusCode != 2)
                Reply(context, 409, "Zlecenie nie zostało zrealizowane");
            else if (path == "download")
            {
                context.Response.Headers["Protocol-Type"] = job.Type;
                context.Response.Headers["Protocol-Version"] = job.Version;
                Reply(context, 200, job.Result);
            }
            else if (path == "repeat")
                Reply(context, 200, CreateProtocol(job).GetRepeatFile(new StringReader(job.Document), new StringReader(job.Result)));
            else
                Reply(context, 404, "Nieznana operacja");
        }

        /// <summary>
        /// The result is the output that the job's protocol creates for its input. As no order is
        /// executed, it counts every order as failed, and in Solnonix 1.x and 2.x answers each as failed.
        /// A Solnonix 2.1 batch becomes its user's snapshot; with the differential flag, the job's
        /// batch is first made the differential batch from the user's last snapshot, and that batch
        /// is the result unless the execute flag is on too.
        /// </summary>
        private static void Process(Job job)
        {
            try
            {
                dynamic protocol = CreateProtocol(job);
                if (protocol is CALRAZO.Protocols.Solnonix_2_1.Protocol)
                {
                    var batch = job.Document;
                    if (job.Diff)
                    {
                        string snapshot;
                        Snapshots.TryGetValue(job.LoginName, out snapshot);
                        var comparer = new CALRAZO.Protocols.Solnonix_2_1.XmlComparer(batch);
                        comparer.GetSnapshot(snapshot ?? "<Input />");
                        job.Document = comparer.XmlDocument.OuterXml;
                    }

                    Snapshots[job.LoginName] = batch;
                }

                var input = protocol.DeserializeInput(new StringReader(job.Document), false);
                var output = protocol.CreateOutput(input, "RegistryService");
                Fail((object)output, (object)input);
                // read only when needed: WARREN has no input report, and a CSV batch is no XML
                var orderCount = new Lazy<int>(() => (int)protocol.GetInputProtocolReport(new StringReader(job.Document)).OrderCount);
                var root = new Lazy<XElement>(() => XDocument.Parse(job.Document).Root);
                var section = new Lazy<string>(() => root.Value.Elements().First().Name.LocalName);
                foreach (var property in ((object)output).GetType().GetProperties())
                {
                    if (property.Name == "OrderCount" || property.Name == "FailCount")
                        property.SetValue(output, orderCount.Value);
                    // the result answers the section of the batch (InformationManagement, ...) alone
                    else if (property.PropertyType.IsArray && property.GetValue(output) == null && property.Name == section.Value)
                        property.SetValue(output, Array.CreateInstance(property.PropertyType.GetElementType(), 0));
                }

                var writer = new Utf8StringWriter();
                protocol.SerializeOutput(writer, output);
                job.Result = writer.ToString();
                // Solnonix 1.x and 2.x: each ServiceOrders/ServiceOrder/AddCase (1.x: File/Input/ServiceOrder/AddCase) gets a
                // ServiceResponses/ServiceResponse/AddCase (1.x: File/Output/ServiceResponse/AddCase), after the counts
                // that all but 1.1, which counts the responses, write
                var solnonix11 = protocol is CALRAZO.Protocols.Solnonix_1_1.Protocol;
                var result = solnonix11 || protocol is CALRAZO.Protocols.Solnonix_1_2.Protocol || protocol is CALRAZO.Protocols.Solnonix_2_0.Protocol || protocol is CALRAZO.Protocols.Solnonix_2_1.Protocol ? XDocument.Parse(job.Result) : null;
                if (result != null)
                {
                    var ns = result.Root.Name.Namespace;
                    var document = root.Value;
                    var responses = new object[]
                    {
                        solnonix11 ? null : new XElement(ns + "Response", new XElement(ns + "OrderCount", orderCount.Value), new XElement(ns + "Success", 0), new XElement(ns + "Fail", orderCount.Value)),
                        (document.Element("Input") ?? document).Elements().Where(orders => orders.Name.LocalName.Contains("Order")).Select(orders => Answer(orders, ns, solnonix11 ? "errorCode" : "ErrorCode"))
                    };
                    if (document.Element("Input") != null)
                        result.Root.Add(new XElement(ns + "Output", responses));
                    else
                        result.Root.Element("Header").AddAfterSelf(responses);
                    job.Result = result.Declaration + Environment.NewLine + result;
                }

                job.Result = job.Diff && !job.ExecuteDiff ? job.Document : job.Result;
                job.StatusCode = 2;
                job.Status = "Zrealizowane";
            }
            catch (Exception e)
            {
                job.StatusCode = -2;
                job.Status = "Błąd przetwarzania: " + e.Message;
            }
        }

        /// <summary>
        /// Answers orders (ServiceOrders, ServiceOrder, ... with ServiceResponses, ServiceResponse, ...) in the
        /// output's namespace, each order as failed, with the elements that name it.
        /// </summary>
        private static XElement Answer(XElement orders, XNamespace ns, string errorCode)
        {
            var name = orders.Name.LocalName.Replace("Order", "Response");
            if (name != orders.Name.LocalName)
                return new XElement(ns + name, orders.Elements().Select(order => Answer(order, ns, errorCode)));
            return new XElement(ns + name, Ids(orders).Select(id => new XElement(ns + id.Name.LocalName, id.Value)),
                new XElement(ns + "Fail", new XElement(ns + errorCode, "0"), new XElement(ns + errorCode.Replace("Code", "Message"), "Zlecenie nie zostało wykonane")));
        }

        /// <summary>
        /// The elements of an order that its output schema gives its response: its OrderID (2.x), a monitor
        /// condition's NIP (1.x: and REGON), and the ID and IDProperty of the other service orders and of the
        /// owner changes, taken from the case, obligation or information that an order adds or updates.
        /// </summary>
        private static IEnumerable<XElement> Ids(XElement order)
        {
            var names = order.Name.LocalName.EndsWith("MonitorCondition") ? new[] { "Nip", "nip", "Regon", "regon" }
                : order.Parent.Name.LocalName == "ServiceOrder" || order.Name.LocalName.StartsWith("Change") ? new[] { "ID", "IDProperty" } : new string[0];
            var holder = order.Elements().Any(e => names.Contains(e.Name.LocalName)) ? order
                : order.Elements().LastOrDefault(e => e.Elements().Any(id => names.Contains(id.Name.LocalName))) ?? order;
            return order.Elements("OrderID").Concat(holder.Elements().Where(e => names.Contains(e.Name.LocalName)));
        }

        /// <summary>
        /// Fails every order of a CSV output. NEAL's output holds no order lines, so it takes the
        /// input's.
        /// </summary>
        private static void Fail(object output, object input)
        {
            (output as List<Lorbetec.OutputOrder>)?.ForEach(order => order.Order.Status = Lorbetec.StatusCode.Error);
            (output as List<Violet.OutputMonitoring>)?.ForEach(order => order.Monitoring.Status = Violet.StatusCode.Error);
            foreach (var order in (output as Warren.OutputWaitingRoomCase)?.Cases ?? new Warren.WaitingRoomCase[0])
                order.Status = Warren.StatusCode.Error;
            var neal = output as List<Neal.OutputOrder>;
            for (var i = 0; neal != null && i < neal.Count; i++)
                foreach (var line in neal[i].Orders = ((List<Neal.InputOrder>)input)[i].Orders)
                    line.Status = Neal.StatusCode.Error;
        }

        /// <summary>
        /// The protocol by the names Sabar2 sends: "Solnonix" and "Version32" give SOLNONIX 3.2,
        /// "Debts" and "V21" SOLNONIX 2.1. A Kip batch comes converted to Solnonix, in the version
        /// that its document names.
        /// </summary>
        private static IProtocol CreateProtocol(Job job)
        {
            if (job.Type == "Kip")
                return new ProtocolFactory().CreateProtocol("SOLNONIX", XDocument.Parse(job.Document).Root.Attribute("version").Value, job.Parameters);
            var version = new string(job.Version.Where(char.IsDigit).ToArray()).Insert(1, ".");
            return new ProtocolFactory().CreateProtocol(job.Type == "Debts" ? "SOLNONIX" : job.Type.ToUpperInvariant(), version, job.Parameters);
        }

        private static void Reply(HttpListenerContext context, int status, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private class Job
        {
            public Guid Id;
            public int Number;
            public DateTime Date;
            public string LoginName;
            public string Description;
            public string Document;
            public string Type;
            public string Version;
            public bool Diff;
            public bool ExecuteDiff;
            public Dictionary<string, string> Parameters;
            public int StatusCode;
            public string Status;
            public string Result;
        }

        private class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}

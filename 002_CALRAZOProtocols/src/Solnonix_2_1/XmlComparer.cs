/*
 * Rewrites a request document into AddCase, UpdateCase and RemoveCase orders by comparing its
 * cases with the cases of a snapshot document. Each constructor loads the request and indexes its
 * Case elements by ID into _cases. GetSnapshot indexes the snapshot the same way and sorts cases
 * into add, update and remove sets, comparing debtors first and, for cases whose debtor matches,
 * their obligations. UpdateDocument then rebuilds the ServiceOrders element from those sets and
 * reloads the held document, so XmlDocument afterwards returns the rewritten request. A duplicate
 * case or obligation ID stops the run with a fatal ValidationException.
 */
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Validation;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace CALRAZO.Protocols.Solnonix_2_1
{
    /// <summary>
    /// Holds one request document plus its indexed cases. The instance keeps state, because
    /// GetSnapshot adds to _obligations and replaces the content of _xmlDocument.
    /// </summary>
    public class XmlComparer
    {
        /// <summary>
        /// Child element names compared, in this order, for CaseAlimonyObligation nodes before Debt
        /// and Arrears are checked; the first field that differs decides the result.
        /// </summary>
        public static readonly string[] ALIMONY_OBLIGATION_FIELDS = {
            "Title",
            "PaymentDate",
            "Proceedings",
            "Objections",
            "CallSent"
        };
        /// <summary>
        /// Field list for CaseExecutiveObligation nodes, compared the same way as the alimony list.
        /// </summary>
        public static readonly string[] EXECUTIVE_OBLIGATION_FIELDS = {
            "DecidingAuthority",
            "Signature",
            "ExecutiveObligationDate",
            "PaymentDate",
            "Proceedings",
            "Objections",
            "CallSent"
        };
        /// <summary>
        /// Field list for SubstituteCareCaseObligation nodes. It has no CallSent, so a change only
        /// in that element does not mark such an obligation as changed.
        /// </summary>
        public static readonly string[] SUBSTITUTE_CARE_OBLIGATION_FIELDS = {
            "AsFor",
            "PaymentDate",
            "Proceedings",
            "Objections"
        };
        /// <summary>
        /// Field list for CaseObligation nodes. Type and Title are not here because
        /// CompareObligation joins them and compares them separately, after these fields and the
        /// money amounts.
        /// </summary>
        public static readonly string[] OBLIGATION_FIELDS = {
            "PaymentDate",
            "Proceedings",
            "Objections",
            "CallSent"
        };
        /// <summary>
        /// Text elements of the Debtor's first child compared by CompareLegalPerson, ignoring case;
        /// SeatAddress is compared after all of them match.
        /// </summary>
        public static readonly string[] LEGALPERSON_FIELDS = {
            "Name",
            "Nip",
            "Regon",
            "RegistrationNumber",
            "RegistryName",
            "Selvimex"
        };
        /// <summary>
        /// Text elements compared by CompareConsumer on the same Debtor child. Birthday is compared
        /// as plain text, not as a parsed date, so two different spellings of one date count as
        /// different.
        /// </summary>
        public static readonly string[] CONSUMER_FIELDS = {
            "FirstName",
            "SecondName",
            "Surname",
            "Citizenship",
            "Birthday",
            "Pesel",
            "DocumentSeries",
            "DocumentNumber",
            "DocumentType"
        };

        /// <summary>
        /// Logger for this class, used to record each duplicate-ID error before the
        /// ValidationException is thrown.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The request document, loaded by a constructor and later reloaded by UpdateDocument with
        /// the rewritten ServiceOrders.
        /// </summary>
        private XmlDocument _xmlDocument;
        /// <summary>
        /// Obligations of request cases whose debtor matched the snapshot, keyed by obligation ID
        /// alone across all cases; filled in step 3 of GetSnapshot.
        /// </summary>
        private Dictionary<string, XmlNode> _obligations = new Dictionary<string, XmlNode>();
        /// <summary>
        /// Request Case elements keyed by their ID or IDProperty text; built by the constructor and
        /// read by GetSnapshot and UpdateDocument.
        /// </summary>
        private Dictionary<string, XmlNode> _cases = new Dictionary<string, XmlNode>();

        /// <summary>
        /// Loads the request from a reader; a malformed document throws from Load before any case
        /// is indexed.
        /// </summary>
        public XmlComparer(TextReader reader)
        {
            _xmlDocument = new XmlDocument();
            _xmlDocument.Load(reader);

            // GetElementsByTagName matches Case elements at any depth, in document order, so every
            // element with that name is indexed wherever it sits.
            GetData(_xmlDocument.GetElementsByTagName("Case"), _cases);
        }

        /// <summary>
        /// Same as the reader constructor, but parses an XML string.
        /// </summary>
        public XmlComparer(string xml)
        {
            _xmlDocument = new XmlDocument();
            _xmlDocument.LoadXml(xml);

            GetData(_xmlDocument.GetElementsByTagName("Case"), _cases);
        }

        /// <summary>
        /// Builds the request document from an Input object by serializing it into memory and
        /// parsing the result.
        /// </summary>
        public XmlComparer(Schema.Input.Input solnonixInput)
        {            
            using (var stream = new MemoryStream())
            {
                new XmlProtocolSerializer().Serialize(new StreamWriter(stream), solnonixInput);
                // Rewinds the stream so Load reads from the start of what was just written.
                stream.Position = 0;

                _xmlDocument = new XmlDocument();
                _xmlDocument.Load(stream);
            }            

            GetData(_xmlDocument.GetElementsByTagName("Case"), _cases);
        }

        /// <summary>
        /// Exposes the held document; after GetSnapshot, its ServiceOrders element holds only the
        /// generated ServiceOrder entries.
        /// </summary>
        public XmlDocument XmlDocument { get { return _xmlDocument; } }

        /// <summary>
        /// Parses the snapshot from a reader and passes it to the XmlDocument overload.
        /// </summary>
        public void GetSnapshot(TextReader reader)
        {
            XmlDocument casesDocument = new XmlDocument();
            casesDocument.Load(reader);

            GetSnapshot(casesDocument);
        }

        /// <summary>
        /// Parses the snapshot from a string and passes it to the XmlDocument overload.
        /// </summary>
        public void GetSnapshot(string casesXml)
        {
            XmlDocument casesDocument = new XmlDocument();
            casesDocument.LoadXml(casesXml);

            GetSnapshot(casesDocument);
        }

        /// <summary>
        /// Metoda pobiera migawkę
        /// </summary>
        /// <param name="casesDocument"></param>
        public void GetSnapshot(XmlDocument casesDocument)
        {
            // Snapshot obligations of matched cases, the counterpart of _obligations; it is local,
            // so it is rebuilt on each call.
            Dictionary<string, XmlNode> obligations = new Dictionary<string, XmlNode>();
            // Snapshot Case elements keyed by ID; a duplicate ID here makes GetData throw.
            Dictionary<string, XmlNode> snapshotCases = new Dictionary<string, XmlNode>();
            // need to add
            Dictionary<string, XmlNode> addCases = new Dictionary<string, XmlNode>();
            // need to update
            Dictionary<string, XmlNode> updateCases = new Dictionary<string, XmlNode>();
            // need to update
            Dictionary<string, XmlNode> updateObligations = new Dictionary<string, XmlNode>();
            // need to remove
            Dictionary<string, XmlNode> removeCases = new Dictionary<string, XmlNode>();

            GetData(casesDocument.GetElementsByTagName("Case"), snapshotCases);

            // 1. Szukanie spraw, które będą do wysłania
            foreach (string id in _cases.Keys)
            {
                XmlNode caseNode = _cases[id];

                // A case present in both documents goes straight to updateCases if its debtor
                // differs. Otherwise it waits in updateObligations for the obligation checks
                // below.
                if (snapshotCases.ContainsKey(id))
                {
                    XmlNode snapshotCaseNode = snapshotCases[id];

                    // The request node is passed first, as CompareDebtor expects. A Debtor missing
                    // from both sides compares equal, so such a case goes on to the obligation
                    // checks.
                    if (CompareDebtor(caseNode["Debtor"], snapshotCaseNode["Debtor"]) != 0)
                    {
                        updateCases.Add(id, caseNode);
                    }
                    else
                    {
                        updateObligations.Add(id, caseNode);
                    }
                }
                else
                {
                    // The case exists only in the request.
                    addCases.Add(id, caseNode);
                }
            }

            // 2. Szukanie spraw, które na pewno będą do wycofania
            foreach (string id in snapshotCases.Keys)
            {
                XmlNode snapshotCaseNode = snapshotCases[id];

                // The case exists only in the snapshot.
                if (!_cases.ContainsKey(id))
                {
                    removeCases.Add(id, snapshotCaseNode);
                }
            }

            // 3. Dodawanie spraw, które mogą być do wysłania/wycofania
            foreach (string id in updateObligations.Keys)
            {
                XmlNode caseNode = updateObligations[id];

                // Every child of CaseObligations is treated as an obligation, so each must have ID
                // or IDProperty. A case without CaseObligations fails here with a null reference.
                for (int i = 0; i < caseNode["CaseObligations"].ChildNodes.Count; i++)
                {
                    XmlNode obligationNode = caseNode["CaseObligations"].ChildNodes[i];

                    AddObligation(_obligations, obligationNode, id);
                }

                // Always present, because updateObligations only holds IDs found in snapshotCases.
                XmlNode snapshotCaseNode = snapshotCases[id];

                for (int i = 0; i < snapshotCaseNode["CaseObligations"].ChildNodes.Count; i++)
                {
                    XmlNode obligationNode = snapshotCaseNode["CaseObligations"].ChildNodes[i];

                    AddObligation(obligations, obligationNode, id);
                }
            }

            // 5. Usuwanie zobowiazań z listy migawki, które są od
            // spraw do wycofania
            foreach (string id in removeCases.Keys)
            {
                XmlNode caseNode = removeCases[id];

                for (int i = 0; i < caseNode["CaseObligations"].ChildNodes.Count; i++)
                {
                    XmlNode obligationNode = caseNode["CaseObligations"].ChildNodes[i];
                    string obligationId = GetId(obligationNode);

                    // Dictionary.Remove does nothing when the ID is not present.
                    obligations.Remove(obligationId);
                }
            }

            // Case IDs whose obligations differ from the snapshot; the Contains checks keep each
            // ID from being added more than once.
            List<string> updateObligationsCases = new List<string>();

            // 6. Szukanie intersekcji zobowiązań i zapisywanie wszystkich rozbieżności
            // do finalnej listy
            foreach (string id in _obligations.Keys)
            {
                XmlNode obligationNode = _obligations[id];
                // The obligation's grandparent, reached through CaseObligations, is its Case
                // element.
                string caseId = GetId(obligationNode.ParentNode.ParentNode);

                // Once a case is marked, its remaining obligations are not compared again.
                if (!updateObligationsCases.Contains(caseId))
                {
                    // An obligation missing from the snapshot becomes null; CompareObligation then
                    // gets (null, node) and returns 1, which marks the case.
                    XmlNode snapshotObligationNode = obligations.ContainsKey(id) ? obligations[id] : null;

                    // The snapshot node is passed first, so its element name selects the field
                    // list.
                    if (CompareObligation(snapshotObligationNode, obligationNode) != 0)
                    {
                        updateObligationsCases.Add(caseId);
                    }
                }
            }

            // 7. Usuwanie zobowiązań, które są obecne tylko w powiadomieniu
            // (ich jest więcej niż zobowiązań powiadomienia)
            foreach (string id in obligations.Keys)
            {
                XmlNode obligationNode = obligations[id];
                // Same grandparent lookup, here on the snapshot side. The case ID matches the
                // request's, because only matched cases supplied these obligations.
                string caseId = GetId(obligationNode.ParentNode.ParentNode);

                // An obligation found only in the snapshot also marks its case, so a removed
                // obligation triggers an update as well.
                if (!updateObligationsCases.Contains(caseId) && !_obligations.ContainsKey(id))
                {
                    updateObligationsCases.Add(caseId);
                }
            }

            // 8. Przenoszenie spraw, które mają chano niezgodności do odpowiednich list
            for (int i = 0; i < updateObligationsCases.Count; i++)
            {
                string caseId = updateObligationsCases[i];

                // Each marked ID came from a case in updateObligations, so this check holds. Cases
                // still left there had no differences and produce no order.
                if (updateObligations.ContainsKey(caseId))
                {
                    XmlNode obligationNode = updateObligations[caseId];

                    updateObligations.Remove(caseId);
                    updateCases.Add(caseId, obligationNode);
                }
            }

            // 10. Nadpisywanie dokumentu XML listami addCases, updateCases i removeCases
            UpdateDocument(addCases, updateCases, removeCases);
        }

        #region Get data
        /// <summary>
        /// Metoda pobiera dane z posiadanych węzłów
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="ids"></param>
        private void GetData(XmlNodeList nodes, Dictionary<string, XmlNode> ids)
        {
            // Each node is keyed by GetId; the first duplicate aborts the whole indexing.
            for (int i = 0; i < nodes.Count; i++)
            {
                string id = GetId(nodes[i]);

                try
                {
                    // Dictionary.Add throws ArgumentException for an existing key, which is turned
                    // into a fatal ValidationException below.
                    ids.Add(id, nodes[i]);
                }
                catch (ArgumentException)
                {
                    string error = $"Element o identyfikatorze {id} występuje więcej niż jeden raz!";

                    _log.Error(error);

                    ValidationResult result = new ValidationResult();
                    result.Add(new ValidationDetail(error, SeverityType.Fatal));
                    throw new ValidationException(result);
                }
            }
        }
        #endregion

        private string GetId(XmlNode node)
        {
            // The indexer returns the first child element named ID, or null if there is none.
            XmlNode idNode = node["ID"];

            if (idNode != null)
            {
                return idNode.InnerText;
            }

            // Fallback when there is no ID; a node with neither child throws a
            // NullReferenceException here.
            return node["IDProperty"].InnerText;
        }

        #region Compare
        /// <summary>
        /// Metoda dokonuje porównania dłużników.
        /// Jako pierwszy parametr powinien być podany parametr powiadomienia cedenta!
        /// </summary>
        /// <param name="firstDebtor"></param>
        /// <param name="secondDebtor"></param>
        /// <returns></returns>
        private int CompareDebtor(XmlNode firstDebtor, XmlNode secondDebtor)
        {
            // The arguments are swapped here, but GetSnapshot only tests zero against nonzero, so
            // the sign of the result does not matter there.
            int result = CompareNodeIsNull(secondDebtor, firstDebtor);

            // A result of 2 means both Debtor nodes exist and their content must be compared; -1,
            // 0 or 1 is already the answer.
            if (result != 2)
            {
                return result;
            }

            // Both checks run on the same first child of each Debtor. Fields missing on both sides
            // compare equal, so a node with only legal-person fields passes the consumer check,
            // and the reverse also holds.
            result = CompareLegalPerson(firstDebtor.FirstChild, secondDebtor.FirstChild);

            if (result != 0)
            {
                return result;
            }

            return CompareConsumer(firstDebtor.FirstChild, secondDebtor.FirstChild);
        }

        private int CompareAddress(XmlNode firstAddressNode, XmlNode secondAddressNode)
        {
            // Two missing addresses compare equal; one missing address makes the result nonzero.
            int result = CompareNodeIsNull(secondAddressNode, firstAddressNode);

            if (result != 2)
            {
                return result;
            }

            // Compares the joined text of all descendants, ignoring case. Element names are not
            // compared, so only the content and order of the text count.
            return string.Compare(secondAddressNode.InnerText, firstAddressNode.InnerText, true);
        }

        private int CompareLegalPerson(XmlNode firstLpNode, XmlNode secondLpNode)
        {
            int result = CompareNodeIsNull(secondLpNode, firstLpNode);

            if (result != 2)
            {
                return result;
            }

            for (int i = 0; i < LEGALPERSON_FIELDS.Length; i++)
            {
                string field = LEGALPERSON_FIELDS[i];

                // The comparison ignores case: values such as ABC and abc give 0.
                result = CompareTextNode(secondLpNode[field], firstLpNode[field]);

                if (result != 0)
                {
                    return result;
                }
            }

            // Reached only when every listed field matched.
            return CompareAddress(firstLpNode["SeatAddress"], secondLpNode["SeatAddress"]);
        }

        private int CompareConsumer(XmlNode firstCmNode, XmlNode secondCmNode)
        {
            int result = CompareNodeIsNull(secondCmNode, firstCmNode);

            if (result != 2)
            {
                return result;
            }

            for (int i = 0; i < CONSUMER_FIELDS.Length; i++)
            {
                string field = CONSUMER_FIELDS[i];

                // Same case-insensitive field check as in CompareLegalPerson, using the consumer
                // list.
                result = CompareTextNode(secondCmNode[field], firstCmNode[field]);

                if (result != 0)
                {
                    return result;
                }
            }

            // Consumer address compared the same way as the seat address.
            return CompareAddress(firstCmNode["Address"], secondCmNode["Address"]);
        }

        /// <summary>
        /// Metoda dodaje do słownika węzłe
        /// </summary>
        /// <param name="obligations"></param>
        /// <param name="obligationNode"></param>
        private void AddObligation(Dictionary<string, XmlNode> obligations, XmlNode obligationNode, string caseId)
        {
            // The key is the obligation ID alone, so the same ID in two different cases of one
            // document is also reported as a duplicate; the message names the case being added.
            string id = GetId(obligationNode);

            if (obligations.ContainsKey(id))
            {
                string error = $"Zobowiązanie o identyfikatorze {id} w sprawie {caseId} występuje więcej niż jeden raz!";

                _log.Error(error);

                ValidationResult result = new ValidationResult();
                result.Add(new ValidationDetail(error, SeverityType.Fatal));
                throw new ValidationException(result);
            }
            else
            {
                obligations.Add(id, obligationNode);
            }
        }

        /// <summary>
        /// Metoda porównuje węzły tekstowe
        /// </summary>
        /// <param name="firstNode"></param>
        /// <param name="secondNode"></param>
        /// <returns></returns>
        private int CompareTextNode(XmlNode firstNode, XmlNode secondNode)
        {
            // Two missing nodes count as equal; when only one is missing, the result is -1 or 1.
            int result = CompareNodeIsNull(firstNode, secondNode);

            if (result != 2)
            {
                return result;
            }

            // Case-insensitive comparison of the element text.
            return string.Compare(firstNode.InnerText, secondNode.InnerText, true);
        }

        /// <summary>
        /// Shared null check: returns -1 when only the first node exists, 1 when only the second
        /// exists, 0 when neither exists, and 2 when both exist and the caller must compare their
        /// content.
        /// </summary>
        private int CompareNodeIsNull(XmlNode node1, XmlNode node2)
        {
            if (node1 != null && node2 == null)
            {
                return -1;
            }
            else if (node1 == null && node2 != null)
            {
                return 1;
            }
            else if (node1 == null && node2 == null)
            {
                return 0;
            }

            return 2;
        }

        /// <summary>
        /// Metoda porównuje zobowiązania
        /// </summary>
        /// <param name="firstObligationNode"></param>
        /// <param name="secondObligationNode"></param>
        /// <returns></returns>
        private int CompareObligation(XmlNode firstObligationNode, XmlNode secondObligationNode)
        {
            int result = CompareNodeIsNull(firstObligationNode, secondObligationNode);

            if (result != 2)
            {
                return result;
            }

            // The field list is chosen from the first node's name; the second node's name is not
            // checked.
            if (firstObligationNode.Name == "CaseObligation")
            {
                result = CompareObligation(firstObligationNode, secondObligationNode, OBLIGATION_FIELDS, result);

                if (result != 0)
                {
                    return result;
                }

                // Type and Title are joined with a space and trimmed, and a missing element counts
                // as empty. For example, Type missing and Title Loan gives Loan, which equals a
                // node with Title loan and no Type.
                string firstTitle = $"{(firstObligationNode["Type"] == null ? string.Empty : firstObligationNode["Type"].InnerText)} {(firstObligationNode["Title"] == null ? string.Empty : firstObligationNode["Title"].InnerText)}".Trim();
                string secondTitle = $"{(secondObligationNode["Type"] == null ? string.Empty : secondObligationNode["Type"].InnerText)} {(secondObligationNode["Title"] == null ? string.Empty : secondObligationNode["Title"].InnerText)}".Trim();

                // Ignores case, like the field comparisons.
                result = string.Compare(firstTitle, secondTitle, true);

                return result;
            }
            else if (firstObligationNode.Name == "CaseAlimonyObligation")
            {
                return CompareObligation(firstObligationNode, secondObligationNode, ALIMONY_OBLIGATION_FIELDS, result);
            }
            else if (firstObligationNode.Name == "CaseExecutiveObligation")
            {
                return CompareObligation(firstObligationNode, secondObligationNode, EXECUTIVE_OBLIGATION_FIELDS, result);
            }
            else if (firstObligationNode.Name == "SubstituteCareCaseObligation")
            {
                return CompareObligation(firstObligationNode, secondObligationNode, SUBSTITUTE_CARE_OBLIGATION_FIELDS, result);
            }

            // Any other element name compares as changed, so its case is always sent.
            return result;
        }

        /// <summary>
        /// Metoda porównuje zobowiązanie
        /// </summary>
        /// <param name="firstObligationNode"></param>
        /// <param name="secondObligationNode"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        private int CompareObligation(XmlNode firstObligationNode, XmlNode secondObligationNode, string[] fields, int result)
        {
            // The incoming result of 2 is overwritten by the first comparison, since every field
            // list here is non-empty; when the loop completes, result is 0.
            for (int j = 0; j < fields.Length; j++)
            {
                string field = fields[j];

                result = CompareTextNode(firstObligationNode[field], secondObligationNode[field]);

                if (result != 0)
                {
                    return result;
                }
            }

            // Money amounts are compared only after every listed field matched.
            return CompareDebtAndArrears(firstObligationNode, secondObligationNode, result);
        }

        private int CompareDebtAndArrears(XmlNode firstObligationNode, XmlNode secondObligationNode, int result)
        {
            // Since result arrives as 0, after this line it holds only the Debt comparison.
            result += CompareMoney(firstObligationNode["Debt"], secondObligationNode["Debt"]);

            if (result != 0)
            {
                return result;
            }

            // Arrears is checked only when Debt matched.
            result += CompareMoney(firstObligationNode["Arrears"], secondObligationNode["Arrears"]);

            return result;
        }

        /// <summary>
        /// Metoda porównuje wartości pieniężne
        /// </summary>
        /// <param name="firstMoneyNode"></param>
        /// <param name="secondMoneyNode"></param>
        /// <returns></returns>
        private int CompareMoney(XmlNode firstMoneyNode, XmlNode secondMoneyNode)
        {
            // Money missing on both sides is equal; money missing on one side differs.
            int result = CompareNodeIsNull(firstMoneyNode, secondMoneyNode);

            if (result != 2)
            {
                return result;
            }

            // A new NumberFormatInfo is culture-independent, so parsing does not depend on the
            // thread culture; '.' is the decimal separator.
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.CurrencyDecimalSeparator = ".";
            provider.NumberDecimalSeparator = ".";

            // Each money node must contain Amount, or reading InnerText on null throws.
            double firstArrears = double.Parse(firstMoneyNode["Amount"].InnerText, provider);
            double secondArrears = double.Parse(secondMoneyNode["Amount"].InnerText, provider);

            // The parsed values are compared through their formatted text, so amounts written
            // differently but numerically equal match: 100.50 and 100.5 both become 100.5 and give
            // 0.
            result = string.Compare(firstArrears.ToString(), secondArrears.ToString(), true);

            // A missing Currency counts as PLN, so a node without it equals one with PLN or pln.
            string firstCurrency = firstMoneyNode["Currency"] == null ? "PLN" : firstMoneyNode["Currency"].InnerText;
            string secondCurrency = secondMoneyNode["Currency"] == null ? "PLN" : secondMoneyNode["Currency"].InnerText;

            result += string.Compare(firstCurrency, secondCurrency, true);

            return result;
        }
        #endregion
        #region Snapshot creating
        /// <summary>
        /// Metoda nadpisuje Xml nowymi listami
        /// </summary>
        /// <param name="addCases"></param>
        /// <param name="updateCases"></param>
        /// <param name="removeCases"></param>
        private void UpdateDocument(Dictionary<string, XmlNode> addCases, Dictionary<string, XmlNode> updateCases, Dictionary<string, XmlNode> removeCases)
        {
            // Works on a copy, so the held document is replaced in one step at the end.
            XmlDocument tempDocument = new XmlDocument();
            tempDocument.LoadXml(_xmlDocument.OuterXml);

            // Takes the first ServiceOrders element of the copy, which must exist. RemoveAll drops
            // its children and attributes, so the request's original orders are discarded.
            XmlNode serviceOrdersNode = tempDocument.GetElementsByTagName("ServiceOrders")[0];
            serviceOrdersNode.RemoveAll();

            foreach (string id in addCases.Keys)
            {
                // One ServiceOrder per added case; the output lists all adds, then all updates,
                // then all removes.
                XmlElement serviceOrderElement = tempDocument.CreateElement("ServiceOrder");
                serviceOrdersNode.AppendChild(serviceOrderElement);

                XmlElement addCaseElement = tempDocument.CreateElement("AddCase");
                XmlNode caseNode = _cases[id];

                // Copies everything inside the Case's parent element into AddCase, including the
                // Case element itself and any siblings it has.
                addCaseElement.InnerXml = caseNode.ParentNode.InnerXml;

                serviceOrderElement.AppendChild(addCaseElement);
                // Appending a node that is already attached moves it to the end; it is already the
                // last child, so its position stays the same.
                serviceOrdersNode.AppendChild(serviceOrderElement);
            }

            foreach (string id in updateCases.Keys)
            {
                XmlElement serviceOrderElement = tempDocument.CreateElement("ServiceOrder");
                serviceOrdersNode.AppendChild(serviceOrderElement);

                XmlElement updateCaseElement = tempDocument.CreateElement("UpdateCase");
                XmlNode caseNode = _cases[id];

                // Same copy as for added cases, wrapped in UpdateCase.
                updateCaseElement.InnerXml = caseNode.ParentNode.InnerXml;

                serviceOrderElement.AppendChild(updateCaseElement);
                serviceOrdersNode.AppendChild(serviceOrderElement);
            }

            foreach (string id in removeCases.Keys)
            {
                XmlElement serviceOrderElement = tempDocument.CreateElement("ServiceOrder");
                serviceOrdersNode.AppendChild(serviceOrderElement);

                XmlElement removeCaseElement = tempDocument.CreateElement("RemoveCase");
                XmlNode caseNode = removeCases[id];

                // A removal carries only the identifier element: ID if present, otherwise
                // IDProperty, as in GetId.
                string caseIdInnerXml = caseNode["ID"] == null ? caseNode["IDProperty"].OuterXml : caseNode["ID"].OuterXml;

                // Each removal gets a new random GUID as its OrderID, so the output differs from
                // one run to the next.
                removeCaseElement.InnerXml = $"<OrderID>{Guid.NewGuid().ToString()}</OrderID>{caseIdInnerXml}";

                serviceOrderElement.AppendChild(removeCaseElement);
                serviceOrdersNode.AppendChild(serviceOrderElement);
            }

            // Reloads the held document from the copy's text, replacing its whole content.
            _xmlDocument.LoadXml(tempDocument.OuterXml);
        }
        #endregion
    }
}

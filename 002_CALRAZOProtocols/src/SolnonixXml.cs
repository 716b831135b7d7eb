/*
 * Turns XML response and request documents into OperationInfo records that carry an operation
 * type, an ID, a readable description and an optional error. Most Fill methods walk a node list or
 * document and build a record for each node through CreateOperationInfo, which takes the type from
 * the element name and the ID from GetID. They then set Description from the node's children and
 * append the record to the caller's list. The description helpers nest: a case description starts
 * from its debtor, which is described as a consumer or a legal person. All members are static and
 * keep no state between calls.
 */
namespace CALRAZO.Protocols
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;

    public class SolnonixXml
    {
        /// <summary>
        /// Succeeds only for a single response whose first child is named GetCases; otherwise it
        /// returns false and adds nothing. Each Case element found under that response then yields
        /// one GetCases record, and the method returns true even when no case is found. A response
        /// with no child makes FirstChild null, and the name check throws.
        /// </summary>
        public static bool FillGetCases(XmlNodeList responseNodes, List<OperationInfo> operations)
        {
            if (responseNodes.Count != 1)
                return false;

            var getCasesNode = responseNodes[0];
            if (getCasesNode.FirstChild.Name != "GetCases")
                return false;

            // .//Case matches Case elements at any depth, so a Case nested inside another Case
            // gives its own record.
            var casesResponseNodes = getCasesNode.SelectNodes(".//Case");

            for (int i = 0; i < casesResponseNodes.Count; i++)
            {
                var operationInfo = new OperationInfo();
                var caseResponseNode = casesResponseNodes[i];
                operationInfo.Description = GetCaseDescription(caseResponseNode);
                operationInfo.OperationType = OperationTypeEnum.GetCases;
                operationInfo.Id = GetID(caseResponseNode);

                operations.Add(operationInfo);
            }

            return true;
        }

        /// <summary>
        /// For each response, the first child is the result element whose name becomes the
        /// operation type. Fail is applied before Success, so a present Success clears any error
        /// that Fail just set.
        /// </summary>
        public static void FillManagementResponse(XmlNodeList responseNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < responseNodes.Count; i++)
            {
                var operationResultNode = responseNodes[i].FirstChild;
                var operationInfo = CreateOperationInfo(operationResultNode);
                FillFailType(operationResultNode.SelectSingleNode("./Fail"), operationInfo);
                FillSuccessType(operationResultNode.SelectSingleNode("./Success"), operationInfo);
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Same steps as FillManagementResponse, applied to search results.
        /// </summary>
        public static void FillSearchResponse(XmlNodeList responseNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < responseNodes.Count; i++)
            {
                var searchResultNode = responseNodes[i].FirstChild;
                var operationInfo = CreateOperationInfo(searchResultNode);
                FillFailType(searchResultNode.SelectSingleNode("./Fail"), operationInfo);
                FillSuccessType(searchResultNode.SelectSingleNode("./Success"), operationInfo);
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Applies VerifyResult after Fail and Success, so a verify case description replaces the
        /// "ID: ..." text that Success wrote. A VerifyResult without a Case child leaves
        /// Description null.
        /// </summary>
        public static void FillServiceResponse(XmlNodeList serviceResponseNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < serviceResponseNodes.Count; i++)
            {
                var serviceResultNode = serviceResponseNodes[i].FirstChild;
                var operationInfo = CreateOperationInfo(serviceResultNode);
                FillFailType(serviceResultNode.SelectSingleNode("./Fail"), operationInfo);
                FillSuccessType(serviceResultNode.SelectSingleNode("./Success"), operationInfo);
                FillVerifyType(serviceResultNode.SelectSingleNode("./VerifyResult"), operationInfo);
                operationInfos.Add(operationInfo);
            }
        }

        public static void FillVerifyType(XmlNode verifyNode, OperationInfo operationInfo)
        {
            if (verifyNode == null)
                return;
            // The indexer returns the first direct child element named Case, or null, in which
            // case GetCaseDescription gives null.
            operationInfo.Description = GetCaseDescription(verifyNode["Case"]);
        }

        public static void FillFailType(XmlNode failTypeNode, OperationInfo operationInfo)
        {
            // InnerText joins all text under the node, so only a Fail whose whole text is exactly
            // 0 counts as no error. Any other Fail needs ErrorCode and ErrorMessage children;
            // without them the indexer returns null and reading InnerText throws.
            if (failTypeNode == null || failTypeNode.InnerText == "0")
                return;
            operationInfo.Error = new OperationError()
            {
                Code = failTypeNode["ErrorCode"].InnerText,
                Message = failTypeNode["ErrorMessage"].InnerText
            };
        }

        /// <summary>
        /// Any Success node, even an empty one, clears Error and sets Description to its full text.
        /// An empty node gives "ID: " with nothing after it.
        /// </summary>
        public static void FillSuccessType(XmlNode successTypeNode, OperationInfo operationInfo)
        {
            if (successTypeNode == null)
                return;
            operationInfo.Error = null;
            operationInfo.Description = string.Format("ID: {0}", successTypeNode.InnerText);
        }

        /// <summary>
        /// Unlike the list-based Fill methods, this searches the whole document for elements named
        /// nodeName at any depth. Owner changes show the new login and disclosure reports show
        /// their date range. GetCases, GetInformations and any other name get an empty description.
        /// </summary>
        public static void FillManagementOrder(XmlDocument xmlDocument, string nodeName, List<OperationInfo> operationInfos)
        {
            var operationNodes = xmlDocument.SelectNodes("//" + nodeName);
            for (int i = 0; i < operationNodes.Count; i++)
            {
                var operationNode = operationNodes[i];
                var operationInfo = CreateOperationInfo(operationNode);
                string description = string.Empty;
                if (nodeName == "ChangeCaseOwner" || nodeName == "ChangeInformationOwner")
                    description = GetChangeOwner(operationNode);
                else if (nodeName == "GetDisclosureReports")
                    description = GetDisclosureReports(operationNode);
                else if (nodeName == "GetCases" || nodeName == "GetInformations")
                    description = GetInformations(operationNode);
                operationInfo.Description = description;
                operationInfos.Add(operationInfo);
            }
        }

        public static string GetChangeOwner(XmlNode changeOwnerNode)
        {
            // The union matches LoginName or loginName, and SelectSingleNode returns the first
            // match in document order. A node with neither throws on InnerText.
            return string.Format("New login: {0}", changeOwnerNode.SelectSingleNode("./LoginName | ./loginName").InnerText);
        }

        /// <summary>
        /// DateFrom and DateTo are direct children and both must exist.
        /// </summary>
        public static string GetDisclosureReports(XmlNode getDisclosureReportsNode)
        {
            return string.Format("Date: From: {0}; To: {1}", getDisclosureReportsNode.SelectSingleNode("DateFrom").InnerText,
                                                             getDisclosureReportsNode.SelectSingleNode("DateTo").InnerText);
        }

        public static string GetInformations(XmlNode getInformationsNode)
        {
            return string.Empty;
        }

        /// <summary>
        /// Lists each CaseFilter child as "Name: text; " and trims the tail. Example: children A
        /// with 1 and B with 2 give "A: 1; B: 2; ", then "A: 1; B: 2". A missing CaseFilter throws.
        /// </summary>
        public static string GetCasess(XmlNode getCasesNode)
        {
            var buffer = new StringBuilder();
            var caseFilterNode = getCasesNode.SelectSingleNode("./CaseFilter");
            for (int i = 0; i < caseFilterNode.ChildNodes.Count; i++)
            {
                var childNode = caseFilterNode.ChildNodes[i];
                buffer.AppendFormat("{0}: {1}; ", childNode.Name, childNode.InnerText);
            }
            // TrimEnd removes any trailing mix of ';' and ' ' characters, not just the last
            // separator, so a last value ending in either character also loses it.
            return buffer.ToString().TrimEnd("; ".ToCharArray());
        }

        /// <summary>
        /// FirstName and Surname are required children; a missing one throws when its InnerText is
        /// read.
        /// </summary>
        public static void FillSearchDocument(XmlNodeList searchDocumentNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < searchDocumentNodes.Count; i++)
            {
                var searchDocumentNode = searchDocumentNodes[i];
                var operationInfo = CreateOperationInfo(searchDocumentNode);
                operationInfo.Description = string.Format("Name: {0} {1}", searchDocumentNode.SelectSingleNode("./FirstName").InnerText,
                                                                            searchDocumentNode.SelectSingleNode("./Surname").InnerText);
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// These records carry only the type and ID; Description stays null.
        /// </summary>
        public static void FillSearch(XmlNodeList searchNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < searchNodes.Count; i++)
            {
                var searchNode = searchNodes[i];
                operationInfos.Add(CreateOperationInfo(searchNode));
            }
        }

        /// <summary>
        /// Nip is required, and a missing ActAuthorizationDate is shown as the text BRAK.
        /// </summary>
        public static void FillSearchLegalPerson(XmlNodeList searchLegalPersonNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < searchLegalPersonNodes.Count; i++)
            {
                var searchLegalPersonNode = searchLegalPersonNodes[i];
                var operationInfo = CreateOperationInfo(searchLegalPersonNode);
                operationInfo.Description = string.Format("NIP: {0}; ActAuthorizationDate: {1}", searchLegalPersonNode.SelectSingleNode("./Nip").InnerText,
                                                                                                (searchLegalPersonNode.SelectSingleNode("./ActAuthorizationDate") == null ? "BRAK" : searchLegalPersonNode.SelectSingleNode("./ActAuthorizationDate").InnerText));
                operationInfos.Add(operationInfo);
            }
        }

        public static void FillSearchConsumer(XmlNodeList searchConsumerNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < searchConsumerNodes.Count; i++)
            {
                var searchConsumerNode = searchConsumerNodes[i];
                var operationInfo = CreateOperationInfo(searchConsumerNode);
                // Pesel wins over NonPolishNumber. With neither, the text BRAK is shown, as it is
                // for each missing date.
                var peselNode = searchConsumerNode.SelectSingleNode("./Pesel") ?? searchConsumerNode.SelectSingleNode("./NonPolishNumber");
                operationInfo.Description = string.Format("PESEL/INNY NUMER: {0}; AuthorizationDate: {1}; ActAuthorizationDate: {2}",
                                                            (peselNode == null ? "BRAK" : peselNode.InnerText),
                                                            (searchConsumerNode.SelectSingleNode("./AuthorizationDate") == null ? "BRAK" : searchConsumerNode.SelectSingleNode("./AuthorizationDate").InnerText),
                                                            (searchConsumerNode.SelectSingleNode("./ActAuthorizationDate") == null ? "BRAK" : searchConsumerNode.SelectSingleNode("./ActAuthorizationDate").InnerText));
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Both dates are optional and fall back to BRAK independently.
        /// </summary>
        public static void FillMonitorCondition(XmlNodeList monitorConditionNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < monitorConditionNodes.Count; i++)
            {
                var monitorConditionNode = monitorConditionNodes[i];
                var operationInfo = CreateOperationInfo(monitorConditionNode);
                operationInfo.Description = string.Format("From: {0}; To: {1}",
                                                            (monitorConditionNode.SelectSingleNode("./DateFrom") == null ? "BRAK" : monitorConditionNode.SelectSingleNode("./DateFrom").InnerText),
                                                            (monitorConditionNode.SelectSingleNode("./DateTo") == null ? "BRAK" : monitorConditionNode.SelectSingleNode("./DateTo").InnerText));
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Description is set only when a direct PaidObligationInformation child exists; otherwise
        /// it stays null.
        /// </summary>
        public static void FillInformation(XmlNodeList informationNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < informationNodes.Count; i++)
            {
                var informationNode = informationNodes[i];
                var operationInfo = CreateOperationInfo(informationNode);
                FillPaidObligationInformation(informationNode.SelectSingleNode("./PaidObligationInformation"), operationInfo);
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Builds "Debt: {amount} {currency}; Paid: {amount} {currency}; ", then the debtor, then
        /// "({type}: {element name})". Example: Amount1 100 with no Currency and Amount2 50 with
        /// EUR give "Debt: 100 PLN; Paid: 50 EUR; " before the debtor text.
        /// </summary>
        public static void FillPaidObligationInformation(XmlNode paidObligationNode, OperationInfo operationInfo)
        {
            if (paidObligationNode == null)
                return;
            var buffer = new StringBuilder();
            var amount1CurrencyNode = paidObligationNode.SelectSingleNode("./Amount1/Currency");
            var amount2CurrencyNode = paidObligationNode.SelectSingleNode("./Amount2/Currency");
            // A missing Currency defaults to PLN for that amount only.
            var currency1 = amount1CurrencyNode == null ? "PLN" : amount1CurrencyNode.InnerText;
            var currency2 = amount2CurrencyNode == null ? "PLN" : amount2CurrencyNode.InnerText;
            var debtNode = paidObligationNode.SelectSingleNode("./Amount1/Amount");
            var paidNode = paidObligationNode.SelectSingleNode("./Amount2/Amount");
            // The amounts part is written only when both amounts exist. With one missing, the
            // description starts at the debtor.
            if (debtNode != null && paidNode != null)
            {
                buffer.AppendFormat("Debt: {0} {1}; Paid: {2} {3}; ",
                                    paidObligationNode.SelectSingleNode("./Amount1/Amount").InnerText, currency1,
                                    paidObligationNode.SelectSingleNode("./Amount2/Amount").InnerText, currency2);
            }
            // Debtor is preferred over Subject. With neither, GetDebtor adds nothing.
            buffer.Append(GetDebtor(paidObligationNode.SelectSingleNode("./Debtor") ?? paidObligationNode.SelectSingleNode("./Subject")));
            // OperationType must already be set on the record, as CreateOperationInfo does, or
            // this shows the default value of OperationTypeEnum.
            buffer.AppendFormat("({0}: {1})", operationInfo.OperationType, paidObligationNode.Name);
            operationInfo.Description = buffer.ToString();
        }

        /// <summary>
        /// Series is optional and is written directly before Number with no space, so Series AB and
        /// Number 123 give "AB123". FirstName, Surname, Name and Number are required.
        /// </summary>
        public static void FillDocumentInformation(XmlNode documentNode, OperationInfo operationInfo)
        {
            if (documentNode == null)
                return;
            operationInfo.Description = string.Format("{0} {1}; Document: {2} {3}{4} ({5}: {6})",
                            documentNode.SelectSingleNode("./FirstName").InnerText,
                            documentNode.SelectSingleNode("./Surname").InnerText,
                            documentNode.SelectSingleNode("./Name").InnerText,
                            documentNode.SelectSingleNode("./Series") == null ? string.Empty : documentNode.SelectSingleNode("./Series").InnerText,
                            documentNode.SelectSingleNode("./Number").InnerText,
                            operationInfo.OperationType,
                            documentNode.Name);
        }

        /// <summary>
        /// Same date handling as FillMonitorCondition.
        /// </summary>
        public static void FillSuspend(XmlNodeList suspendNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < suspendNodes.Count; i++)
            {
                var suspendNode = suspendNodes[i];
                var operationInfo = CreateOperationInfo(suspendNode);
                operationInfo.Description = string.Format("From: {0}; To: {1}",
                                                            (suspendNode.SelectSingleNode("./DateFrom") == null ? "BRAK" : suspendNode.SelectSingleNode("./DateFrom").InnerText),
                                                            (suspendNode.SelectSingleNode("./DateTo") == null ? "BRAK" : suspendNode.SelectSingleNode("./DateTo").InnerText));
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// These records carry only the type and ID.
        /// </summary>
        public static void FillUnsuspend(XmlNodeList unsuspendNodes, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < unsuspendNodes.Count; i++)
            {
                var unsuspendNode = unsuspendNodes[i];
                var operationInfo = CreateOperationInfo(unsuspendNode);
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Each node's first direct Case child is described. A node without one gets a null
        /// Description.
        /// </summary>
        public static void FillCases(XmlNodeList caseList, List<OperationInfo> operationInfos)
        {
            for (int i = 0; i < caseList.Count; i++)
            {
                var caseNode = caseList[i];
                var operationInfo = CreateOperationInfo(caseNode);
                operationInfo.Description = GetCaseDescription(caseNode["Case"]);
                operationInfos.Add(operationInfo);
            }
        }

        /// <summary>
        /// Returns null for a missing case; otherwise it returns the debtor text and the obligation
        /// counts joined by "; ". Example: no Debtor child, two CaseObligation and no
        /// CaseExecutiveObligation give "ObligationsCount: 2, ExecutiveObligationsCount: 0".
        /// </summary>
        public static string GetCaseDescription(XmlNode caseNode)
        {
            if (caseNode == null)
                return null;
            string debtorDescription = GetDebtor(caseNode["Debtor"]);
            var obligations = caseNode.SelectNodes("./*/CaseObligation");
            var execObligations = caseNode.SelectNodes("./*/CaseExecutiveObligation");
            string extraDescription = string.Format("ObligationsCount: {0}, ExecutiveObligationsCount: {1}", obligations.Count, execObligations.Count);
            if (debtorDescription.Length == 0)
                debtorDescription = extraDescription;
            else
                debtorDescription = string.Join("; ", new string[] { debtorDescription, extraDescription });
            return debtorDescription;
        }

        /// <summary>
        /// Returns "{first child name} : {details}", with a space before the colon because the
        /// first part already ends in one. Consumer is tried before LegalPerson, and with neither
        /// the details are empty. A debtor node with no children throws on FirstChild.
        /// </summary>
        public static string GetDebtor(XmlNode debtorNode)
        {
            if (debtorNode == null)
                return string.Empty;
            var buffer = new string[2];
            buffer[0] = string.Format("{0} ", debtorNode.FirstChild.Name);
            if (debtorNode["Consumer"] != null)
                buffer[1] = GetConsumer(debtorNode["Consumer"]);
            else
                buffer[1] = GetLegalPerson(debtorNode["LegalPerson"]);
            return string.Join(": ", buffer);
        }

        /// <summary>
        /// Builds "Name: {first} {surname}; {type}: {value}". A Pesel child gives the type PESEL.
        /// Without one, DocumentType names the type and the value is DocumentSeries followed
        /// directly by DocumentNumber.
        /// </summary>
        public static string GetConsumer(XmlNode consumerNode)
        {
            if (consumerNode == null)
                return string.Empty;
            var buffer = new string[2];
            buffer[0] = "Name: " + consumerNode["FirstName"].InnerText + " " + consumerNode["Surname"].InnerText;
            string identifierType, identifierValue;
            if (consumerNode["Pesel"] == null)
            {
                identifierType = consumerNode["DocumentType"].InnerText;
                // A new empty XmlDocument has empty InnerText, so a missing series adds nothing
                // instead of throwing.
                identifierValue = (consumerNode.SelectSingleNode("DocumentSeries") ?? new XmlDocument()).InnerText + consumerNode["DocumentNumber"].InnerText;
            }
            else
            {
                identifierType = "PESEL";
                identifierValue = consumerNode["Pesel"].InnerText;
            }
            buffer[1] = identifierType + ": " + identifierValue;
            return string.Join("; ", buffer);
        }

        /// <summary>
        /// Name and Nip are both required, and the output is "Name: {name}; NIP: {nip}".
        /// </summary>
        public static string GetLegalPerson(XmlNode legalPersonNode)
        {
            if (legalPersonNode == null)
                return string.Empty;
            var buffer = new string[2];
            buffer[0] = "Name: " + legalPersonNode["Name"].InnerText;
            buffer[1] = "NIP: " + legalPersonNode["Nip"].InnerText;
            return string.Join("; ", buffer);
        }

        /// <summary>
        /// The type comes from the element's name and the ID from GetID; Description and Error are
        /// left for the caller.
        /// </summary>
        private static OperationInfo CreateOperationInfo(XmlNode node)
        {
            return new OperationInfo()
            {
                Id = GetID(node),
                OperationType = GetOperationType(node.Name)
            };
        }

        private static OperationTypeEnum GetOperationType(string operationName)
        {
            // Enum.Parse here is case-sensitive and throws ArgumentException for a name that is
            // not an OperationTypeEnum member. The exception propagates out of the calling Fill
            // method, and records added before it stay in the list.
            return (OperationTypeEnum)Enum.Parse(typeof(OperationTypeEnum), operationName);
        }

        /// <summary>
        /// Looks for ID, then IDProperty, then Nip. For each tag it checks the direct children
        /// before any depth, so a nested ID beats a direct IDProperty. The first tag found ends the
        /// search even when its text is empty, and an empty result becomes BRAK.
        /// </summary>
        private static string GetID(XmlNode node)
        {
            var tagNameArray = new string[] { "ID", "IDProperty", "Nip" };
            string id = string.Empty;
            for (int i = 0; i < tagNameArray.Length; i++)
            {
                var tagName = tagNameArray[i];
                var IDNode = node.SelectSingleNode(string.Format("./{0}", tagName));
                if (IDNode != null)
                {
                    id = IDNode.InnerText;
                    break;
                }
                IDNode = node.SelectSingleNode(string.Format(".//{0}", tagName));
                if (IDNode != null)
                {
                    id = IDNode.InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(id))
                return "BRAK";
            return id;
        }
    }

}

/*
 * Tests the DORMELIA 1.2 protocol built by the factory, which reads semicolon-separated rows and
 * writes a Solnonix 1.2 document. Row joins a debtor template, an obligation id and the fixed
 * obligation fields, then sets the operation, notify and suspension fields. Convert joins the rows
 * into one input and returns the written document. The tests validate that output with the
 * Solnonix 1.2 protocol, read its orders, check that errors name their line and field, and check
 * that the reverse conversions are refused.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Dormelia_1_2;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Dormelia12Tests
    {
        // 36 fields: operation, case id, 23 debtor fields, then the obligation from field 25 on
        private const string LegalPerson = "A;c1;ACME;5260001252;012345678;;;;ul. Długa 1;00-950 Warszawa;;;;;;;;;;;;;;;;";
        /// <summary>
        /// A consumer row leaves the company fields empty and fills the personal fields, including
        /// the PESEL.
        /// </summary>
        private const string Consumer = "A;c2;;;;;;;;;;;Jan;;Kowalski;polskie;ul. Krótka 2;31-000 Kraków;;;1970-01-01;70010112345;;;;";
        /// <summary>
        /// Starts with the separator that follows the obligation id, which Row places between the
        /// debtor fields and these fields.
        /// </summary>
        private const string Obligation = ";Faktura;100.50;50;PLN;2024-01-10;;;2024-02-01;;";

        private readonly IProtocol _protocol = new ProtocolFactory().CreateProtocol("DORMELIA", "1.2", null);

        /// <summary>
        /// Splitting yields the 36 fields counted above. The last two, 34 and 35, take the notify
        /// flag and the suspension end date.
        /// </summary>
        private static string Row(string debtor, string id, string operation = "A", string notify = "", string suspendedTo = "")
        {
            var fields = (debtor + id + Obligation).Split(';');
            fields[0] = operation;
            fields[34] = notify;
            fields[35] = suspendedTo;
            return string.Join(";", fields);
        }

        private string Convert(params string[] rows)
        {
            var output = new StringWriter();
            _protocol.ConvertInputToSolnonix(new StringReader(string.Join(Environment.NewLine, rows)), output);
            return output.ToString();
        }

        [Fact]
        public void ConvertsRowsGroupedPerDebtorToSolnonix12()
        {
            // The header line starting with # is skipped. A rows with the same case id become one
            // AddCase even when another debtor's row lies between them. U, R, S and P give update,
            // remove, suspend and unsuspend orders in row order. The suspension rows carry an
            // empty case id because their orders name the obligation.
            var document = Convert(
                "# header",
                Row(LegalPerson, "o1", notify: "r"),
                Row(Consumer, "o2"),
                Row(LegalPerson, "o3", notify: "r"),
                Row(LegalPerson, "o4", "U").Replace(";c1;", ";c4;"),
                Row(LegalPerson, "o5", "R").Replace(";c1;", ";c5;"),
                Row(Consumer, "o6", "S", suspendedTo: "2030-01-31").Replace(";c2;", ";;"),
                Row(Consumer, "o7", "P").Replace(";c2;", ";;"));

            // The written document must pass Solnonix 1.2 validation; if it fails, the result's
            // text becomes the assertion message.
            var result = new CALRAZO.Protocols.Solnonix_1_2.Protocol().ValidateInput(new StringReader(document));
            Assert.True(result.IsValid, result.ToString());
            var orders = XDocument.Parse(document).Root.Element("Input").Elements("ServiceOrder").Select(o => o.Elements().Single()).ToList();
            Assert.Equal(new[] { "AddCase", "AddCase", "UpdateCase", "RemoveCase", "SuspendCaseObligation", "UnsuspendCaseObligation" }, orders.Select(o => o.Name.LocalName));
            // the two rows of ACME make one case with two obligations, notified at its registered address
            Assert.Equal(new[] { "o1", "o3" }, orders[0].Descendants("CaseObligation").Select(o => o.Element("IDProperty").Value));
            Assert.Equal("ul. Długa 1", orders[0].Element("NotifyDebtor").Element("RegistredAddress").Element("Line").Value);
            Assert.Equal("70010112345", orders[1].Descendants("Consumer").Single().Element("Pesel").Value);
            // The end date of an S row becomes the order's Date element.
            Assert.Equal("2030-01-31", orders[4].Element("Date").Value);
            Assert.Equal("o7", orders[5].Element("IDProperty").Value);
        }

        [Fact]
        public void EachSuspensionOfOneCaseIsAnOrderOfItsOwn()
        {
            // Unlike A rows, suspension rows of one consumer are not merged: each S or P row gives
            // its own order, in input order.
            var document = Convert(
                Row(Consumer, "o1", "S", suspendedTo: "2030-01-31").Replace(";c2;", ";;"),
                Row(Consumer, "o2", "S", suspendedTo: "2030-01-31").Replace(";c2;", ";;"),
                Row(Consumer, "o3", "P").Replace(";c2;", ";;"),
                Row(Consumer, "o4", "P").Replace(";c2;", ";;"));

            var orders = XDocument.Parse(document).Root.Element("Input").Elements("ServiceOrder").Select(o => o.Elements().Single()).ToList();
            Assert.Equal(new[] { "o1", "o2", "o3", "o4" }, orders.Select(o => o.Element("IDProperty").Value));
        }

        [Fact]
        public void AWrongNipOrAddressIsRejectedWithItsLineAndField()
        {
            // The message gives the value, the line counted from 1, the field counted from zero
            // (the NIP follows operation, case id and name, so it is field 3), and the field kind.
            var nip = Assert.Throws<IncorrectValueException>(() => Convert(Row(LegalPerson.Replace("5260001252", "52600"), "o1")));
            Assert.Equal("Niepoprawna wartość : \"52600\", linia : 1, pole : 3, Rodzaj : DebtorNip", nip.Message);

            var address = Assert.Throws<IncorrectValueException>(() => Convert(Row(Consumer, "o1"), Row(Consumer.Replace("31-000 Kraków", "Kraków"), "o2")));
            Assert.Contains("linia : 2, pole : 16, Rodzaj : DebtorAddress", address.Message);
        }

        [Fact]
        public void IsOnlyConvertedToSolnonix()
        {
            // This protocol converts only into Solnonix. Writing an answer or building a repeat
            // file throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => _protocol.ConvertSolnonixToOutput(new StringReader(""), new StringWriter()));
            Assert.Throws<NotSupportedException>(() => _protocol.GetRepeatFile(new StringReader(""), new StringReader("")));
        }
    }
}

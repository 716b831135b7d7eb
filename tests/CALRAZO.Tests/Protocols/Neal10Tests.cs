/*
 * Checks the NEAL 1.0 protocol on forty-column semicolon lines built by Line, under the pl-PL
 * culture set in the constructor and restored in Dispose. Lines sharing a case id, or lacking one
 * but naming the same debtor, merge into one order whose id is the number of its first line.
 * Results, counts and repeat files therefore work per order rather than per line.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    /// <summary>
    /// Run in the Polish culture that the protocol's amounts are read in.
    /// </summary>
    public class Neal10Tests : IDisposable
    {
        /// <summary>
        /// Both dates are relative to the run date and in the past, with the paid date ten days
        /// after the due date.
        /// </summary>
        private static readonly string Due = DateTime.Today.AddDays(-20).ToString("yyyy-MM-dd");
        private static readonly string Paid = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd");

        // 1-9: Code;Extensions;Status;Error;ErrorCode;ShowProvider;DebtorType;CaseId;ObligationId
        // 10-17: FirstName;SecondName;Surname;Name;IdentityNumberType;IdentityNumber;ConsumerIdentityNumberType;ConsumerIdentityNumber
        // 18-32: Address, MailAddress, SeatAddress (Line1-4;CountryCode each)
        // 33-40: Reason;OtherReason;DebtAmount;TotalDebt;Currency;DueDate;PaidDate;SumOfInstallments
        public static string Line(string code, string caseId, string obligationId, string status = "", string pesel = "44051401358")
        {
            return code + ";;" + status + ";;;0;1;" + caseId + ";" + obligationId + ";Jan;;Nowak;;;;;" + pesel
                + ";ul. Polna 1;00-950 Warszawa;;;PL;;;;;;;;;;;2;;100.00;150.00;PLN;" + Due + ";" + Paid + ";1";
        }

        public static readonly string Input = "#cases of May\n" + string.Join("\n", Line("1", "c1", "o1"), Line("1", "c1", "o2"), Line("1", "", "o3"), Line("1", "", "o4"), Line("3", "c2", ""));

        /// <summary>
        /// Only the c1/o2 line has status 0.
        /// </summary>
        private static readonly string Output = string.Join("\n", Line("1", "c1", "o1", "1"), Line("1", "c1", "o2", "0"), Line("1", "", "o3", "1"), Line("1", "", "o4", "1"), Line("3", "c2", "", "1"));

        private readonly CALRAZO.Protocols.Neal_1_0.Protocol _protocol =
            (CALRAZO.Protocols.Neal_1_0.Protocol)new ProtocolFactory().CreateProtocol("NEAL", "1.0", null);

        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        public Neal10Tests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = _culture;
        }

        [Fact]
        public void CanReadItsLinesOnly()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            Assert.False(_protocol.CanRead(new StringReader(Line("9", "c1", "o1"))));
            Assert.False(_protocol.CanRead(new StringReader(Solnonix11Tests.Input)));
        }

        [Fact]
        public void ValidationNamesTheLineAndColumnOfEachError()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);

            var result = _protocol.ValidateInput(new StringReader("\n" + Line("1", "c1", "o1", pesel: "4405").Replace("00-950 ", "")));

            Assert.False(result.IsValid);
            Assert.Equal(new[] { "2:18", "2:17" }, result.Details.Select(d => d.LineNumber + ":" + d.ColumnNumber).ToArray());
            Assert.Equal("The PESEL must have 11 digits. Field: The identification number of the debtor. This field is required in case of a private person.", result.Details[1].Message);
            // the debt amount 120,50 reads as 120.50: no more than a total debt of 120.5, more than one of 120.49
            Assert.Empty(_protocol.ValidateInput(new StringReader(Line("1", "c1", "o1").Replace("100.00;150.00", "120,50;120.5"))).Details);
            Assert.Equal(35, Assert.Single(_protocol.ValidateInput(new StringReader(Line("1", "c1", "o1").Replace("100.00;150.00", "120,50;120.49"))).Details).ColumnNumber);
            // an address of one line, an empty debt amount and a paid date that is no date are each reported
            var faulty = Line("1", "c1", "o1").Replace("ul. Polna 1;00-950 Warszawa", "00-950 Warszawa;").Replace(";100.00;", ";;").Replace(Paid, "x");
            // Column 19 is the second address line left empty, 35 the debt amount and 39 the paid
            // date.
            Assert.Equal(new[] { 19, 35, 39 }, _protocol.ValidateInput(new StringReader(faulty)).Details.Select(d => d.ColumnNumber).ToArray());
        }

        [Fact]
        public void LinesOfOneCaseOrOneDebtorMakeOneOrder()
        {
            var orders = _protocol.DeserializeInput(new StringReader(Input + "\n" + Line("1", "", "o5").Replace("Jan", "Anna")), true);

            // The c1 lines join by case id and the two lines without a case id join by debtor. The
            // code 3 line forms an order with no obligation, and the o5 line stays apart because
            // its first name differs.
            Assert.Equal(new[] { "o1 o2", "o3 o4", "", "o5" }, orders.Select(o => string.Join(" ", o.Orders.Select(l => l.PObligation.ObligationId))).ToArray());

            var result = _protocol.ValidateInput(new StringReader(Input.Replace(";o2;", ";o1;")));
            Assert.Equal(2, Assert.Single(result.Details).LineNumber);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(3, input.OrderCount);
            Assert.Equal(new[] { "AddCase 2", "AddCase 4", "RemoveCase 6" }, input.Operations.Select(o => o.OperationType + " " + o.Id).ToArray());
            Assert.Equal("6", Assert.Single(_protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.RemoveCase })).Id);

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            // One failed line makes the whole c1 order fail, so five result lines give 3 orders, 2
            // successes and 1 failure.
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void RepeatFileHoldsTheLinesOfFailedOrders()
        {
            // The repeat file holds every line of the failed order, joined by Environment.NewLine,
            // including the o1 line whose own status was 1.
            Assert.Equal(Line("1", "c1", "o1") + Environment.NewLine + Line("1", "c1", "o2"), _protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output)));
        }
    }
}

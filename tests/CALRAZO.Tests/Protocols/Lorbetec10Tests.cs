/*
 * Checks the LORBETEC 1.0 protocol from ProtocolFactory against a semicolon-separated search file
 * and a Solnonix 2.1 style XML response. Input is validated and converted to Solnonix, and the
 * result is checked by the Solnonix 2.1 protocol itself. Output is validated and converted back
 * into result lines.
 */
using System;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Lorbetec10Tests
    {
        /// <summary>
        /// Taken from the run date, so the CM line's authorization is always five days old, an age
        /// that draws no warning.
        /// </summary>
        private static readonly string Authorized = DateTime.Today.AddDays(-5).ToString("yyyy-MM-dd");

        // OPERATION_TYPE;INFORMATION_TYPE;NIP;PESEL;AUTHORIZATION_DATE;ACTAUTHORIZATION_DATE
        public static readonly string Input = "#searches of May\nSCH;LP;5260001252;;;\nSCH;CM;;44051401358;" + Authorized + ";\nSCH;ME;;;;";

        public const string Output = @"<Output>
  <Header><Date>2024-05-07</Date><Number>1</Number><Version>2.1</Version></Header>
  <SearchResponses>
    <SearchResponse><SearchLegalPerson><OrderID>1</OrderID><Success><Created>2024-05-07</Created><SearchCriterion><Nip>5260001252</Nip></SearchCriterion>
      <Summary><InformationCount>2</InformationCount><ObligationCount>3</ObligationCount><DebtorsCount>1</DebtorsCount><CreditorsCount>2</CreditorsCount><TotalArrears><Amount>1500.50</Amount></TotalArrears></Summary></Success></SearchLegalPerson></SearchResponse>
    <SearchResponse><SearchConsumer><OrderID>2</OrderID><Success><Created>2024-05-07</Created><SearchCriterion><Pesel>44051401358</Pesel><AuthorizationDate>2024-05-02</AuthorizationDate></SearchCriterion>
      <Summary><InformationCount>0</InformationCount><ObligationCount>0</ObligationCount><DebtorsCount>0</DebtorsCount><CreditorsCount>0</CreditorsCount><TotalArrears><Amount>0</Amount></TotalArrears></Summary></Success></SearchConsumer></SearchResponse>
    <SearchResponse><SearchMe><OrderID>3</OrderID><Fail><ErrorCode>9</ErrorCode><ErrorMessage>Brak upoważnienia</ErrorMessage></Fail></SearchMe></SearchResponse>
  </SearchResponses>
</Output>";

        /// <summary>
        /// Created with null parameters, so the factory's defaults apply.
        /// </summary>
        private readonly IProtocol _protocol = new ProtocolFactory().CreateProtocol("LORBETEC", "1.0", null);

        [Fact]
        public void ValidationRejectsAWrongOperationAndWarnsOfAStaleAuthorization()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace("SCH;LP", "ADD;LP")));
            Assert.False(result.IsValid);
            Assert.Equal(2, Assert.Single(result.Details).LineNumber);

            result = _protocol.ValidateInput(new StringReader(Input.Replace(Authorized, DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd"))));
            Assert.True(result.IsValid);
            Assert.Equal(new[] { "3 Warning" }, result.Details.Select(d => d.LineNumber + " " + d.Severity).ToArray());
        }

        [Fact]
        public void InputConvertsToASolnonix21SearchBatch()
        {
            var solnonix = new StringWriter();
            _protocol.ConvertInputToSolnonix(new StringReader(Input), solnonix);

            // The converted orders keep the input's line order, so LP, CM and ME end up at indexes
            // 0, 1 and 2.
            var solnonix21 = new CALRAZO.Protocols.Solnonix_2_1.Protocol();
            Assert.True(solnonix21.ValidateInput(new StringReader(solnonix.ToString())).IsValid);
            var orders = solnonix21.DeserializeInput(new StringReader(solnonix.ToString()), true).SearchOrders.Select(o => o.Item).ToArray();
            // LP becomes a legal person search by NIP, CM a consumer search by PESEL and ME a
            // SearchMe order with no criterion.
            Assert.Equal("5260001252", ((CALRAZO.Protocols.Solnonix_2_1.Schema.Input.SearchLegalPersonType)orders[0]).Nip);
            Assert.Equal("44051401358", ((CALRAZO.Protocols.Solnonix_2_1.Schema.Input.SearchConsumerType)orders[1]).Pesel);
            Assert.IsType<CALRAZO.Protocols.Solnonix_2_1.Schema.Input.SearchMeType>(orders[2]);
        }

        [Fact]
        public void DisclosureReportsConvertToResultLines()
        {
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);

            var csv = new StringWriter();
            _protocol.ConvertSolnonixToOutput(new StringReader(Output), csv);

            // Success lines repeat the criteria, taking the authorization date from the response.
            // The counts follow in header order, so CREDITOR_COUNT 2 comes before DEBTOR_COUNT 1,
            // and the line ends in S. The failed line leaves all leading fields empty and ends in
            // F and the error message.
            Assert.Equal(new[]
            {
                "#OPERATION_TYPE;INFORMATION_TYPE;NIP;PESEL;AUTHORIZATION_DATE;ACTAUTHORIZATION_DATE;INFORMATION_COUNT;OBLIGATION_COUNT;CREDITOR_COUNT;DEBTOR_COUNT;TOTAL_ARREARS;RESULT",
                "SCH;LP;5260001252;;;;2;3;2;1;1500.50;S",
                "SCH;CM;;44051401358;2024-05-02;;0;0;0;0;0;S",
                ";;;;;;;;;;;F;Brak upoważnienia"
            }, csv.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }
    }
}

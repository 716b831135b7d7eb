/*
 * Round-trips generated Solnonix documents of each version through serialization, schema
 * validation and the protocol's readers, and checks the identity-number and zip-code generators
 * against the project's validators. Each document test builds an object model with that version's
 * generator, either a full sample or an order list assembled by hand. Write turns the model into
 * text, and ValidateAndRead asserts that the text is valid and recognised before returning the two
 * reports the test checks. The theories instead build one paid-obligation case that lacks a single
 * field and compare only the input's validity with the expected flag.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Common;
using CALRAZO.Protocols.Generators.Common;
using CALRAZO.Validators;
using Xunit;
using CountryCode = CALRAZO.Entity.CountryCode;
using F31 = CALRAZO.Protocols.Solnonix_3_1.Generators.FieldEnum;
using F32 = CALRAZO.Protocols.Solnonix_3_2.Generators.FieldEnum;
using G12 = CALRAZO.Protocols.Solnonix_1_2.Generators.Generator;
using G20 = CALRAZO.Protocols.Solnonix_2_0.Generators.Generator;
using G21 = CALRAZO.Protocols.Solnonix_2_1.Generators.Generator;
using G30 = CALRAZO.Protocols.Solnonix_3_0.Generators.Generator;
using G31 = CALRAZO.Protocols.Solnonix_3_1.Generators.Generator;
using G32 = CALRAZO.Protocols.Solnonix_3_2.Generators.Generator;
using S30 = CALRAZO.Protocols.Solnonix_3_0.Schema;
using S31 = CALRAZO.Protocols.Solnonix_3_1.Schema;
using S32 = CALRAZO.Protocols.Solnonix_3_2.Schema;

namespace CALRAZO.Tests.Protocols
{
    /// <summary>
    /// The class holds no state, since every helper is static and each test creates its own
    /// protocol and documents, so the tests can run in any order.
    /// </summary>
    public class GeneratorTests
    {
        /// <summary>
        /// Runs the serialize callback against an in-memory writer and returns everything it wrote,
        /// so the protocols' TextWriter-based Serialize methods yield strings that can be validated
        /// and re-read.
        /// </summary>
        private static string Write(Action<TextWriter> serialize)
        {
            var writer = new StringWriter();
            serialize(writer);
            return writer.ToString();
        }

        /// <summary>
        /// Both documents pass the protocol's schemas and the protocol knows them as its own;
        /// the reports it reads from them are returned.
        /// </summary>
        private static (ProtocolReport Input, ProtocolReport Output) ValidateAndRead(IProtocol protocol, string input, string output, bool readsOutputVersion = true)
        {
            // Details is asserted empty rather than checking only IsValid, so a failing run shows
            // the validator's messages in the assertion output.
            Assert.Empty(protocol.ValidateInput(new StringReader(input)).Details);
            Assert.Empty(protocol.ValidateOutput(new StringReader(output)).Details);
            // Each call gets a fresh StringReader because a reader is used up once read; sharing
            // one would hand later calls an exhausted stream.
            Assert.True(protocol.CanRead(new StringReader(input)));
            // The caller passes false only when the output is known not to carry a version the
            // protocol recognises, as in the 1.2 test.
            Assert.Equal(readsOutputVersion, protocol.CanRead(new StringReader(output)));
            // The reports are read only after both documents have passed, so a failed report
            // assertion points at the reader rather than at the generated XML.
            return (protocol.GetInputProtocolReport(new StringReader(input)), protocol.GetOutputProtocolReport(new StringReader(output)));
        }

        [Fact]
        public void Solnonix12FullInputAndOutputAreValid()
        {
            var protocol = new CALRAZO.Protocols.Solnonix_1_2.Protocol();

            // 1.2 writes its output in a namespace that its version path (/File/@version) doesn't name.
            var reports = ValidateAndRead(protocol,
                Write(w => protocol.SerializeInput(w, G12.GenerateFullInput())),
                Write(w => protocol.SerializeOutput(w, G12.GenerateFullOutput())), false);

            // 38 is the number of orders in G12.GenerateFullInput's sample; this value must change
            // whenever the generator adds or drops an order.
            Assert.Equal(38, reports.Input.OrderCount);
            // The full 1.2 output carries an error element, and the output report has to surface
            // its code.
            Assert.Equal("777", reports.Output.Error.Code);
        }

        [Fact]
        public void Solnonix20FullInputAndOutputAreValid()
        {
            var protocol = new CALRAZO.Protocols.Solnonix_2_0.Protocol();

            var reports = ValidateAndRead(protocol,
                Write(w => protocol.SerializeInput(w, G20.GenerateFullInput())),
                Write(w => protocol.SerializeOutput(w, G20.GenerateFullOutput())));

            // The 2.0 full input holds 48 orders.
            Assert.Equal(48, reports.Input.OrderCount);
            // The three nullable counts are compared as one array in the order total, success,
            // fail; 100 + 23 = 123, so the report keeps the output's own totals consistent.
            Assert.Equal(new int?[] { 123, 100, 23 }, new[] { reports.Output.OrderCount, reports.Output.SuccessCount, reports.Output.FailCount });
        }

        [Fact]
        public void Solnonix21FullInputAndOutputAreValid()
        {
            var protocol = new CALRAZO.Protocols.Solnonix_2_1.Protocol();
            // The input text is kept in a variable because it is parsed a second time below to
            // inspect its order elements.
            var input = Write(w => protocol.SerializeInput(w, G21.GenerateFullInput()));

            var reports = ValidateAndRead(protocol, input,
                Write(w => protocol.SerializeOutput(w, G21.GenerateFullOutput())));

            Assert.Equal(48, reports.Input.OrderCount);
            Assert.Equal("666", reports.Output.Error.Code);
            // Descendants is matched on a name with no namespace, so only ManagementOrder elements
            // in no namespace are found. Single throws unless each one has exactly one child, and
            // that child's local name gives the operation, so the list fixes both the order and
            // the repeats (two ChangeInformationOwner, two ChangeCaseOwner).
            Assert.Equal(new[] { "GetDisclosureReports", "GetDisclosureReport", "GetCases", "GetInformations", "GetMonitorConditions", "GetCaseValidationEvents", "GetInformationValidationEvents", "ChangeInformationOwner", "ChangeInformationOwner", "ChangeCaseOwner", "ChangeCaseOwner" },
                XDocument.Parse(input).Descendants("ManagementOrder").Select(e => e.Elements().Single().Name.LocalName));
        }

        [Fact]
        public void Solnonix30OrderOfEachKindIsValid()
        {
            var protocol = new CALRAZO.Protocols.Solnonix_3_0.Protocol();
            var input = new S30.Input.SolnonixInput();
            var output = new S30.Output.SolnonixOutput();
            // Item is assigned after FillInput, so the hand-built order list below is the one that
            // gets serialized whatever FillInput put there.
            G30.FillInput(input);
            G30.FillOutput(output);
            // One debtor object is shared by the add order and the update order.
            var debtor = G30.GetConsumer(null);
            // One order for each InformationManagementOrderType value, ten in all, each pairing
            // the type with the body the generator builds for it.
            input.Item = new S30.Input.InformationManagementOrders
            {
                Order = new[]
                {
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.AddInformation, G30.CreateAddInformation(G30.CreateAddCaseAddExecutiveObligations(debtor, 2, S30.Common.AddressTypeEnum.Regular))),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.ChangeInformationOwner, G30.CreateChengeOwner(S30.Common.IdTypeEnum.UserId, S30.Common.InformationTypeEnum.Case)),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.GetInformation, G30.CreateEntityManagement(S30.Common.IdTypeEnum.SystemId, S30.Common.InformationTypeEnum.Case)),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.GetInformations, G30.CreateGetInformations(G30.CreateGetCases(G30.CreateCaseFilter(S30.Common.CaseFilterItemTypeEnum.DeliveryDate), G30.CreatePager(true)))),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.ProcessSnapshot, G30.CreateProcessSnapshot()),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.RemoveInformation, G30.GenerateRemoveInformation(S30.Common.IdTypeEnum.UserId, S30.Common.InformationTypeEnum.Case, S30.Common.RemoveReasonEnum.Paid)),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.SendNotification, G30.CreateNotifyDebtorOrder(S30.Common.IdTypeEnum.UserId, S30.Common.InformationTypeEnum.Case, S30.Common.AddressTypeEnum.Registered)),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.SuspendInformation, G30.CreateSuspendInformation(S30.Common.IdTypeEnum.UserId, S30.Common.InformationTypeEnum.Case)),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.UnsuspendInformation, G30.EntityManagementWithVerification(null, S30.Common.IdTypeEnum.UserId, S30.Common.InformationTypeEnum.Case)),
                    G30.CreateInformatioManagementInputOrder(S30.Common.InformationManagementOrderType.UpdateInformation, G30.UpdateInformation(null, G30.CreateUpdateCaseUpdatelimonyObligations(debtor, 2, S30.Common.IdTypeEnum.UserId))),
                }
            };

            var reports = ValidateAndRead(protocol, Write(w => protocol.SerializeInput(w, input)), Write(w => protocol.SerializeOutput(w, output)));

            // The report's count equals the length of the Order array built above, 10.
            Assert.Equal(10, reports.Input.OrderCount);
        }

        [Fact]
        public void Solnonix31OrderOfEachKindIsValid()
        {
            var protocol = new CALRAZO.Protocols.Solnonix_3_1.Protocol();
            var input = new S31.Input.SolnonixInput();
            var output = new S31.Output.SolnonixOutput();
            G31.FillInput(input);
            G31.FillOutput(output);
            // 3.1 builds its debtor as an entrepreneur, where 3.0 used a consumer and 3.2 uses a
            // legal person, so the three tests together cover three debtor kinds.
            var debtor = G31.GetEntrepreneur(null);
            // Compared with 3.0, a second AddInformation order carries a paid-obligation case
            // built by the Max helpers, which brings the count to 11.
            input.Item = new S31.Input.InformationManagementOrders
            {
                Order = new[]
                {
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.AddInformation, G31.CreateAddInformation(G31.CreateAddCaseAddObligations(debtor, 2, S31.Common.AddressTypeEnum.Registered))),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.AddInformation, G31.CreateAddInformation(G31.AddPaidObligationCaseMax(G31.PaidObligationDebtorMax(DebtorType.LegalPerson, true)))),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.ChangeInformationOwner, G31.CreateChengeOwner(S31.Common.IdTypeEnum.UserId, S31.Common.InformationTypeEnum.Case)),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.GetInformation, G31.CreateEntityManagement(S31.Common.IdTypeEnum.SystemId, S31.Common.InformationTypeEnum.Case)),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.GetInformations, G31.CreateGetInformations(G31.CreateGetCases(G31.CreateCaseFilter(S31.Common.CaseFilterItemTypeEnum.Arrears), G31.CreatePager(false)))),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.ProcessSnapshot, G31.CreateProcessSnapshot()),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.RemoveInformation, G31.GenerateRemoveInformation(S31.Common.IdTypeEnum.UserId, S31.Common.InformationTypeEnum.Case, S31.Common.RemoveReasonEnum.Cession)),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.SendNotification, G31.CreateNotifyDebtorOrder(S31.Common.IdTypeEnum.UserId, S31.Common.InformationTypeEnum.Case, S31.Common.AddressTypeEnum.Regular)),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.SuspendInformation, G31.CreateSuspendInformation(S31.Common.IdTypeEnum.UserId, S31.Common.InformationTypeEnum.Case)),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.UnsuspendInformation, G31.EntityManagementWithVerification(null, S31.Common.IdTypeEnum.UserId, S31.Common.InformationTypeEnum.Case)),
                    G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.UpdateInformation, G31.UpdateInformation(null, G31.CreateUpdateCaseUpdateExecutiveObligations(debtor, 2, S31.Common.IdTypeEnum.UserId))),
                }
            };

            var reports = ValidateAndRead(protocol, Write(w => protocol.SerializeInput(w, input)), Write(w => protocol.SerializeOutput(w, output)));

            // The eleven orders are the ten types used in 3.0 plus the extra paid-obligation
            // AddInformation.
            Assert.Equal(11, reports.Input.OrderCount);
        }

        [Fact]
        public void Solnonix32OrderOfEachKindIsValid()
        {
            var protocol = new CALRAZO.Protocols.Solnonix_3_2.Protocol();
            // In 3.2 the root input and output classes sit directly in the Schema namespace, while
            // the order types stay under Input.
            var input = new S32.SolnonixInput();
            var output = new S32.SolnonixOutput();
            G32.FillInput(input);
            G32.FillOutput(output);
            var debtor = G32.GetLegalPerson(null);
            // The GetInformations order here wraps GetPaidObligationCases instead of a case filter
            // and pager.
            input.Item = new S32.Input.InformationManagementOrders
            {
                Order = new[]
                {
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.AddInformation, G32.CreateAddInformation(G32.CreateAddCaseAddAlimonyObligations(debtor, 2, S32.Common.AddressTypeEnum.Regular))),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.AddInformation, G32.CreateAddInformation(G32.AddPaidObligationCaseMax(G32.PaidObligationDebtorMax(DebtorType.Consumer, true)))),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.ChangeInformationOwner, G32.CreateChengeOwner(S32.Common.IdTypeEnum.UserId, S32.Common.InformationTypeEnum.Case)),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.GetInformation, G32.CreateEntityManagement(S32.Common.IdTypeEnum.SystemId, S32.Common.InformationTypeEnum.Case)),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.GetInformations, G32.CreateGetInformations(G32.GetPaidObligationCases(true))),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.ProcessSnapshot, G32.CreateProcessSnapshot()),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.RemoveInformation, G32.GenerateRemoveInformation(S32.Common.IdTypeEnum.UserId, S32.Common.InformationTypeEnum.Case, S32.Common.RemoveReasonEnum.Other)),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.SendNotification, G32.CreateNotifyDebtorOrder(S32.Common.IdTypeEnum.UserId, S32.Common.InformationTypeEnum.Case, S32.Common.AddressTypeEnum.Registered)),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.SuspendInformation, G32.CreateSuspendInformation(S32.Common.IdTypeEnum.UserId, S32.Common.InformationTypeEnum.Case)),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.UnsuspendInformation, G32.EntityManagementWithVerification(null, S32.Common.IdTypeEnum.UserId, S32.Common.InformationTypeEnum.Case)),
                    G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.UpdateInformation, G32.UpdateInformation(null, G32.CreateUpdateCaseUpdateAlimonyObligations(debtor, 2, S32.Common.IdTypeEnum.UserId))),
                }
            };

            var reports = ValidateAndRead(protocol, Write(w => protocol.SerializeInput(w, input)), Write(w => protocol.SerializeOutput(w, output)));

            // Eleven orders, counted the same way as in 3.1.
            Assert.Equal(11, reports.Input.OrderCount);
        }

        /// <summary>
        /// A paid-obligation case whose debtor and obligation miss the field that the FieldEnum
        /// names; ObligatoryData leaves out only optional ones.
        /// </summary>
        [Theory]
        [InlineData(DebtorType.Consumer, F31.ObligatoryData, true)]
        [InlineData(DebtorType.Consumer, F31.DebtorSurname, false)]
        [InlineData(DebtorType.Consumer, F31.DebtorIdentityNumber, false)]
        [InlineData(DebtorType.LegalPerson, F31.DebtorSeatAddress, false)]
        [InlineData(DebtorType.Entrepreneur, F31.DebtorMailingAddress, false)]
        [InlineData(DebtorType.Entrepreneur, F31.ObligationPaidDebt, false)]
        [InlineData(DebtorType.Entrepreneur, F31.ObligationReason, false)]
        public void Solnonix31FieldEnumCasesMissAnObligatoryField(DebtorType debtorType, F31 field, bool valid)
        {
            // Each row starts from a fresh protocol and input, so a missing field in one row
            // cannot leak into another.
            var protocol = new CALRAZO.Protocols.Solnonix_3_1.Protocol();
            var input = new S31.Input.SolnonixInput();
            G31.FillInput(input);
            var obligation = new S31.Common.AddPaidObligation();
            // The obligation is filled in place through its argument, while the debtor is
            // returned. Both receive the same field, so the missing field can belong to either
            // part.
            G31.GetPaidObligation(obligation, field);
            var paidCase = new S31.Common.AddPaidObligationCase { Debtor = G31.GetPaidObligationDebtor(null, debtorType, field), Obligations = new[] { obligation } };
            // The paid case is the only order, so the validity result depends on this case alone.
            input.Item = new S31.Input.InformationManagementOrders { Order = new[] { G31.CreateInformatioManagementInputOrder(S31.Common.InformationManagementOrderType.AddInformation, G31.CreateAddInformation(paidCase)) } };

            // Only IsValid is compared, so any schema error makes a row invalid, not just an error
            // about the named field.
            Assert.Equal(valid, protocol.ValidateInput(new StringReader(Write(w => protocol.SerializeInput(w, input)))).IsValid);
        }

        /// <summary>
        /// For 3.2 the one valid row, ObligatoryData, uses an entrepreneur, and every other row
        /// expects the document to fail.
        /// </summary>
        [Theory]
        [InlineData(DebtorType.Entrepreneur, F32.ObligatoryData, true)]
        [InlineData(DebtorType.Consumer, F32.DebtorFirstName, false)]
        [InlineData(DebtorType.LegalPerson, F32.DebtorIdentityNumber, false)]
        [InlineData(DebtorType.LegalPerson, F32.DebtorName, false)]
        [InlineData(DebtorType.Entrepreneur, F32.DebtorSeatAddress, false)]
        [InlineData(DebtorType.Consumer, F32.ObligationTotalDebt, false)]
        [InlineData(DebtorType.Consumer, F32.ObligationReason, false)]
        public void Solnonix32FieldEnumCasesMissAnObligatoryField(DebtorType debtorType, F32 field, bool valid)
        {
            var protocol = new CALRAZO.Protocols.Solnonix_3_2.Protocol();
            // As in the 3.2 order test, the root class is taken from the Schema namespace
            // directly.
            var input = new S32.SolnonixInput();
            G32.FillInput(input);
            var obligation = new S32.Common.AddPaidObligation();
            G32.GetPaidObligation(obligation, field);
            var paidCase = new S32.Common.AddPaidObligationCase { Debtor = G32.GetPaidObligationDebtor(null, debtorType, field), Obligations = new[] { obligation } };
            input.Item = new S32.Input.InformationManagementOrders { Order = new[] { G32.CreateInformatioManagementInputOrder(S32.Common.InformationManagementOrderType.AddInformation, G32.CreateAddInformation(paidCase)) } };

            // The assertion matches 3.1: validity alone decides the row.
            Assert.Equal(valid, protocol.ValidateInput(new StringReader(Write(w => protocol.SerializeInput(w, input)))).IsValid);
        }

        [Fact]
        public void GeneratedIdentityNumbersPassTheValidators()
        {
            // Tax ids are checked as Polish numbers with the checksum and the additional
            // validation switched on.
            var nip = new TaxIdValidator { CountryCode = CountryCode.PL, CheckSum = true, AdditionalValidation = true };
            // Each generate-and-validate step runs 100 times, so more than a single draw from each
            // generator is covered.
            for (int i = 0; i < 100; i++)
            {
                // The three validators signal success differently: PESEL returns a null resource
                // key, NIP a null error tag, and REGON true.
                Assert.Null(PeselValidator.GetValidationErrorResourceKey(PESELGenerator.Generate(), true));
                Assert.Null(nip.GetValidateErrorTagForTaxID(NIPGenerator.Generate()));
                Assert.True(RegonValidator.ValidateRegon(REGONGenerator.Generate(), true));
            }
        }

        [Fact]
        public void ZipCodesMatchTheirCountry()
        {
            // NOT_SET matches nothing, and Ascension's one code (ASCN 1ZZ) has no entry in the
            // generator, which gives digits for a country it doesn't know.
            foreach (var country in Enum.GetValues(typeof(CountryCode)).Cast<CountryCode>().Except(new[] { CountryCode.NOT_SET, CountryCode.AC }))
            {
                // There are 20 draws per country; i % 2 == 0 alternates the generator's boolean
                // argument, so each value of the flag gets 10 draws.
                for (int i = 0; i < 20; i++)
                {
                    var zipCode = ZipCodeGenerator.Generate(country.ToString(), i % 2 == 0);
                    // The message names both the country and the generated code, so a failing draw
                    // can be identified from the test output.
                    Assert.True(ZipCodeUtils.MatchZipCode(zipCode, country), country + ": " + zipCode);
                }
            }
            // The parameterless Generate is checked against Poland.
            Assert.True(ZipCodeUtils.MatchZipCode(ZipCodeGenerator.Generate(), CountryCode.PL));
        }
    }
}

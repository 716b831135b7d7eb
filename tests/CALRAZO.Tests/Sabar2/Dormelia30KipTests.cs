/*
 * Opens a DORMELIA3 file and a KIP file with their formats, validates and processes each, uploads
 * it and downloads the job result. Each tuple holds the format, the input, the protocol type the
 * result must report and the expected order count. Every order is expected to fail, and the repeat
 * batch, read as Solnonix 3.1, must hold the same number of orders. Saving the result back in the
 * input's format must write an empty file.
 */
using System;
using System.IO;
using CALRAZO.Tests.Protocols;
using Sabar2;
using Sabar2.Protocols;
using Siddin.Proxy.DataTypes;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    [Collection("Sabar2")]
    public class Dormelia30KipTests
    {
        /// <summary>
        /// Each file is opened as its format, as the open dialog does, validated, converted to
        /// Solnonix 3.1 and uploaded; its result downloads with its counts and repeat batch, and
        /// is saved in the format.
        /// </summary>
        [Fact]
        public void Dormelia30AndKipFilesUploadAndTheirResultsDownload()
        {
            // Item4 serves as the order count and the failed count, with zero successes: 2 for
            // DORMELIA3 and 5 for KIP.
            foreach (var batch in new[] { Tuple.Create(ProtocolsEnum.DORMELIA3, Dormelia30Tests.Input, ProtocolEnum.Solnonix, 2), Tuple.Create(ProtocolsEnum.KIP, Kip10Tests.Input, ProtocolEnum.Kip, 5) })
            {
                var protocol = ProtocolFactory.CreateProtocol(batch.Item1, batch.Item2);
                Assert.True(protocol.Validate().IsValid);
                // Process runs after Validate, and its own ValidationResult must stay valid and
                // leave tables in SolnonixDataSet.
                protocol.Process();
                Assert.True(protocol.ValidationResult.IsValid);
                Assert.NotEmpty(protocol.SolnonixDataSet.Tables);

                var description = batch.Item1 + " " + Guid.NewGuid();
                JobQueueTests.Upload(protocol, description);
                var controller = JobQueueTests.Download(description);
                Assert.Equal(batch.Item3, controller.ProtocolType);
                var report = controller.GetOrderReport();
                Assert.Equal(new int?[] { batch.Item4, 0, batch.Item4 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });
                // With no order succeeded, the repeat batch must count as many orders as the
                // result, for example 5 for KIP.
                Assert.Equal(batch.Item4, new CALRAZO.Protocols.Solnonix_3_1.Protocol().GetInputProtocolReport(new StringReader(controller.GetRepeat(null))).OrderCount);

                var path = Path.GetTempFileName();
                ProtocolFactory.CreateProtocol(batch.Item1, controller.Document).SaveToFile(path, batch.Item1);
                // For both formats the saved file is expected to be empty.
                Assert.Equal("", File.ReadAllText(path));
            }
        }
    }
}

/*
 * Opens four CSV-style inputs as protocols, validates each and uploads it to the job queue under a
 * unique description, then downloads every result. The first input is opened by content detection
 * alone and the other three with their format given. All uploads happen before the first download,
 * and each download waits until its job is done. For each result the test checks the reported
 * type, the order counts, and the repeat batch against the input. It also checks that saving the
 * result in the input's format writes the downloaded document unchanged.
 */
using System;
using System.IO;
using System.Linq;
using CALRAZO.Tests.Protocols;
using Sabar2;
using Sabar2.Protocols;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    [Collection("Sabar2")]
    public class CsvFormatsTests
    {
        [Fact]
        public void CsvFilesOpenValidateAndUploadAndTheirResultsDownloadWithCountsAndSave()
        {
            // a file is taken as the first format that knows its codes; the others are opened
            // through the file dialog, which names their format
            var protocols = new[]
            {
                ProtocolFactory.CreateProtocol(Violet10Tests.Input),
                ProtocolFactory.CreateProtocol(ProtocolsEnum.WARREN, Warren10Tests.Input),
                ProtocolFactory.CreateProtocol(ProtocolsEnum.NEAL, Neal10Tests.Input),
                ProtocolFactory.CreateProtocol(ProtocolsEnum.LORBETEC3, Lorbetec30Tests.Input)
            };
            // Only the first protocol is created without a format, so it must be detected as
            // VIOLET; the other three keep the formats they were given.
            Assert.Equal(new[] { ProtocolsEnum.VIOLET, ProtocolsEnum.WARREN, ProtocolsEnum.NEAL, ProtocolsEnum.LORBETEC3 }, protocols.Select(p => p.ProtocolType).ToArray());

            var descriptions = protocols.Select(protocol =>
            {
                Assert.True(protocol.Validate().IsValid);
                // The Guid keeps the description unique, because jobs are later found by
                // description with Single, which throws on a repeat.
                var description = protocol.ProtocolType + " " + Guid.NewGuid();
                JobQueueTests.Upload(protocol, description);
                return description;
            }).ToList();

            for (var i = 0; i < protocols.Length; i++)
            {
                var controller = JobQueueTests.Download(descriptions[i]);
                // Upload sends SendingProtocolType, and the downloaded result must report that
                // same type.
                Assert.Equal(protocols[i].SendingProtocolType, controller.ProtocolType);
                var report = controller.GetOrderReport();
                // Counts compare as nullable ints, so a missing count fails the assertion instead
                // of reading as zero.
                Assert.Equal(new int?[] { 3, 0, 3 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });

                // no order was done, so the repeat batch holds every line of the file
                var input = protocols[i].Document;
                // The substring after the first newline drops the header line, so the repeat batch
                // must equal the remaining lines.
                Assert.Equal(input.Substring(input.IndexOf('\n') + 1), controller.GetRepeat(null));

                var path = Path.GetTempFileName();
                // The result is reopened in the input's format and saved; the file must hold
                // exactly the downloaded document.
                ProtocolFactory.CreateProtocol(protocols[i].ProtocolType, controller.Document).SaveToFile(path, protocols[i].ProtocolType);
                Assert.Equal(controller.Document, File.ReadAllText(path));
            }
        }
    }
}

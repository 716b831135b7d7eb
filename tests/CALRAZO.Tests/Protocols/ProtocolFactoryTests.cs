/*
 * Checks how ProtocolFactory picks a protocol: by type and version, by file content, by file path,
 * and by listing every protocol that can read a text. The sample inputs come from the other
 * protocol test classes.
 */
using System.IO;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Exceptions;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class ProtocolFactoryTests
    {
        private readonly ProtocolFactory _factory = new ProtocolFactory();

        [Fact]
        public void CreatesAProtocolByTypeAndVersion()
        {
            // Type names match in any case, but the version must match in full, so 3 is not taken
            // for 3.0.
            var protocol = _factory.CreateProtocol("solnonix", "3.2", null);

            Assert.IsType<CALRAZO.Protocols.Solnonix_3_2.Protocol>(protocol);
            Assert.Throws<UnsupportedProtocolException>(() => _factory.CreateProtocol("SOLNONIX", "3", null));
            Assert.Throws<UnsupportedProtocolException>(() => _factory.CreateProtocol("NOSUCH", "1.0", null));
        }

        [Fact]
        public void CreatesAProtocolByFileContent()
        {
            Assert.Equal("1.1", _factory.CreateProtocolByFile(Solnonix11Tests.Input, null).ProtocolInfo.Version);
            Assert.Equal("3.2", _factory.CreateProtocolByFile(Solnonix32Tests.Input, null).ProtocolInfo.Version);
            Assert.Equal("1.2", _factory.CreateProtocolByFile(Solnonix12Tests.Input, null).ProtocolInfo.Version);
            Assert.Equal("2.0", _factory.CreateProtocolByFile(Solnonix20Tests.Input, null).ProtocolInfo.Version);
            Assert.Equal("2.1", _factory.CreateProtocolByFile(Solnonix21Tests.Input, null).ProtocolInfo.Version);
            Assert.Equal("3.0", _factory.CreateProtocolByFile(Solnonix30Tests.Input, null).ProtocolInfo.Version);
            Assert.Equal("3.1", _factory.CreateProtocolByFile(Solnonix31Tests.Input, null).ProtocolInfo.Version);
            Assert.IsType<CALRAZO.Protocols.Norrilia_1_0.Protocol>(_factory.CreateProtocolByFile(Norrilia10Tests.Input, null));
            Assert.IsType<CALRAZO.Protocols.Najari_1_0.Protocol>(_factory.CreateProtocolByFile(NajariTests.Input, null));
            Assert.IsType<CALRAZO.Protocols.Dorvitec_1_0.Protocol>(_factory.CreateProtocolByFile(DorvitecTests.Input, null));
            // Content that no protocol recognizes yields null rather than an exception.
            Assert.Null(_factory.CreateProtocolByFile("a;b", null));
        }

        [Fact]
        public void CreatesAProtocolByFileName()
        {
            var fileName = Path.Combine(Path.GetTempPath(), "calrazo-factory-test.xml");
            File.WriteAllText(fileName, Solnonix32Tests.Input);
            // The finally block removes the temporary file even when an assertion fails, so the
            // last assert can count on it being gone.
            try
            {
                Assert.IsType<CALRAZO.Protocols.Solnonix_3_2.Protocol>(_factory.CreateProtocolByFileName(fileName, null));
                File.WriteAllText(fileName, "<Input version=\"9.9\" />");
                // An unknown version in a readable file also yields null.
                Assert.Null(_factory.CreateProtocolByFileName(fileName, null));
            }
            finally
            {
                File.Delete(fileName);
            }
            // A missing file throws FileNotFoundException instead of returning null.
            Assert.Throws<FileNotFoundException>(() => _factory.CreateProtocolByFileName(fileName, null));
        }

        [Fact]
        public void ListsTheCompatibleProtocols()
        {
            var protocols = _factory.GetCompatibleProtocols(Solnonix11Tests.Input, null);

            // Only the 1.1 protocol can read the 1.1 input, and no protocol recognizes the 1.1
            // output.
            Assert.Equal("1.1", Assert.Single(protocols).ProtocolInfo.Version);
            Assert.Empty(_factory.GetCompatibleProtocols(Solnonix11Tests.Output, null));
        }
    }
}

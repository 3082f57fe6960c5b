/*
 * Checks the Enum protobuf message's wire format, merging, cloning and description, then
 * ServerEndpoint's port and server name rules and the ConnectionTimeouts default.
 */
using Google.Protobuf;
using Xunit;

namespace Selvovan.RpcSupport.Tests
{
    using Selvovan.RpcSupport.Protobuf;

    public class SettingsTests
    {
        [Fact]
        public void EnumWritesField1AsVarintAndLeavesZeroOut()
        {
            var value = new Enum { Value = 300 };

            // 0x08 is field 1 with varint wire type; 300 splits into 7-bit groups 0x2C then 0x02,
            // the first with its high bit set, giving 0xAC.
            Assert.Equal(new byte[] { 0x08, 0xAC, 0x02 }, value.ToByteArray());
            Assert.Equal(value, Enum.Parser.ParseFrom(value.ToByteArray()));
            // In proto3 a zero value is not written, so a default Enum encodes to no bytes.
            Assert.Empty(new Enum().ToByteArray());
            Assert.Equal(new Enum(), Enum.Parser.ParseFrom(new byte[0]));
        }

        [Fact]
        public void EnumMergesClonesAndDescribesItself()
        {
            var value = new Enum { Value = 300 };
            var clone = value.Clone();

            // Merging a default message changes nothing, and setting the clone leaves the original
            // at 300.
            value.MergeFrom(new Enum());
            clone.Value = 5;

            Assert.Equal(300, value.Value);
            // Field 1 appears twice, and for a scalar the last value read, 300, wins.
            Assert.Equal(300, Enum.Parser.ParseFrom(new byte[] { 0x08, 0x05, 0x08, 0xAC, 0x02 }).Value);
            Assert.Equal("{ \"value\": 300 }", value.ToString());
            Assert.Equal("Enum", Enum.Descriptor.Name);
            Assert.Equal("value", Assert.Single(Enum.Descriptor.Fields.InFieldNumberOrder()).Name);
        }

        [Fact]
        public void ActivePortFollowsUseTlsAndServerNameFallsBackToHost()
        {
            var plain = ServerEndpoint.ForHost("example.test", 80);
            var tls = ServerEndpoint.ForTlsHost("127.0.0.1", 443);

            Assert.Equal(80, plain.ActivePort);
            Assert.False(plain.UseTls);
            Assert.Equal("example.test", plain.ServerName);
            Assert.Equal(443, tls.ActivePort);
            tls.ServerName = "example.test";
            tls.Port = 8080;
            tls.UseTls = false;
            // With UseTls off, ActivePort follows Port, 8080.
            Assert.Equal(8080, tls.ActivePort);
            Assert.Equal("example.test", tls.ServerName);
        }

        [Fact]
        public void TimeoutNotGivenIs10000Milliseconds()
        {
            var timeouts = new ConnectionTimeouts { ConnectTimeout = 2500 };

            Assert.Equal(2500, timeouts.ConnectTimeout);
            Assert.Equal(10000, timeouts.IoTimeout);
        }
    }
}

/*
 * Checks argument encryption for methods marked for it: keys matching or not on client and server,
 * what the server receives, calls with no keys, the 32-byte key limit, and Encryption round trips.
 */
using System.Linq;
using Google.Protobuf;
using Xunit;

namespace Selvovan.RpcSupport.Tests
{
    using Selvovan.RpcSupport;
    using Selvovan.RpcSupport.Protobuf;

    public class EncryptionTests
    {
        [Fact]
        public void EncryptedCallSendsCipherTextAndKeepsTheFirstKeys()
        {
            // Passing keys makes Connected give the server and the client the same key, with iv
            // "iv", before connecting.
            using var link = new Connected(keys: "some key");
            var secure = link.Client.Create<ISecure>();

            Assert.Equal("Hello Ada, your sum is 6", secure.Greet("Ada", new[] { 1, 2, 3 }));
            var received = link.Server.LastReceivedArgs;
            Assert.NotEqual(ByteString.CopyFromUtf8("Ada"), received[0].Value[0]);
            Assert.NotEqual(ByteString.CopyFromUtf8("1"), received[1].Value[0]);

            // Only the client gets new keys while the server keeps "some key", so this call
            // succeeding shows the client still encrypts with its first keys.
            link.Client.SetKeys("other key", "other iv");
            Assert.Equal("Hello Bob, your sum is 0", secure.Greet("Bob", new int[0]));
        }

        [Fact]
        public void KeysOtherThanTheServersAreRefusedWithEncryptionFailed()
        {
            using var link = new Connected();
            // Connected set no keys here, so these are the first keys each side gets, and they
            // differ.
            link.Server.SetKeys("server key", "iv");
            link.Client.SetKeys("client key", "iv");

            var error = Assert.Throws<RpcException>(() => link.Client.Create<ISecure>().Greet("Ada", new[] { 1, 2, 3 }));

            Assert.Equal(RpcStatus.EncryptionFailed, error.Code);
        }

        [Fact]
        public void EncryptedMethodWithoutKeysGoesAsItIs()
        {
            using var link = new Connected();

            Assert.Equal("Hello Ada, your sum is 3", link.Client.Create<ISecure>().Greet("Ada", new[] { 1, 2 }));
            // Greet is marked for encryption, yet with no keys the server receives the name as
            // plain UTF-8.
            Assert.Equal(ByteString.CopyFromUtf8("Ada"), link.Server.LastReceivedArgs[0].Value[0]);
        }

        [Fact]
        public void KeyLongerThan32BytesIsRefused()
        {
            // Eleven characters, but 33 bytes in UTF-8.
            var key = new string('\u20ac', 11);

            Assert.Throws<RpcLibraryException>(() => new ClientService().SetKeys(key, "iv"));
            // 32 one-byte characters sit exactly at the limit, and a throw here would fail the
            // test.
            new Encryption(new string('k', 32), "iv");
        }

        [Fact]
        public void DecryptGivesBackWhatEncryptGot()
        {
            var encryption = new Encryption("key", "iv");
            var data = new byte[] { 0, 1, 2, 250 };
            var value = new BinaryValue { Value = { ByteString.CopyFromUtf8("first"), ByteString.Empty, ByteString.CopyFromUtf8("third") } };

            var encrypted = encryption.Encrypt(value);

            Assert.Equal(data, encryption.Decrypt(encryption.Encrypt(data)));
            // Cipher text differs from the plain bytes, while the encrypted BinaryValue keeps all
            // three entries, the empty one included.
            Assert.NotEqual(data, encryption.Encrypt(data));
            Assert.Equal(3, encrypted.Value.Count);
            Assert.DoesNotContain(ByteString.CopyFromUtf8("first"), encrypted.Value);
            Assert.Equal(value, encryption.Decrypt(encrypted));
        }
    }
}

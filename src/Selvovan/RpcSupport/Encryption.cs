using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    public class Encryption : IEncryption
    {
        private readonly AesManaged _aesManaged;

        /// <summary>
        /// UTF-8 bytes are zero-padded to 32, giving an AES-256 key; a 10-byte key gets 22 zero
        /// bytes. The limit counts bytes, so 11 three-byte characters exceed it.
        /// </summary>
        private static byte[] GetKeyAsBytes(string key)
        {
            var textBytes = Encoding.UTF8.GetBytes(key);
            var zeroBytes = new byte[32];
            if (textBytes.Length > 32)
            {
                throw new RpcLibraryException("The key must be not longer 32 characters");
            }

            return textBytes.Concat(zeroBytes).Take(32).ToArray();
        }

        /// <summary>
        /// Each call creates a new transform, and the whole array is processed in one final block.
        /// </summary>
        public byte[] Encrypt(byte[] data)
        {
            return _aesManaged.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
        }

        public byte[] Decrypt(byte[] data)
        {
            return _aesManaged.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
        }

        public BinaryValue Encrypt(BinaryValue value)
        {
            var tmp = Encrypt(value.Value.ToArray());
            return new BinaryValue { Value = Google.Protobuf.ByteString.CopyFrom(tmp) };
        }

        public BinaryValue Decrypt(BinaryValue value)
        {
            var tmp = Decrypt(value.Value.ToArray());
            return new BinaryValue { Value = Google.Protobuf.ByteString.CopyFrom(tmp) };
        }
    }
}

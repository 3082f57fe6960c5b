/*
 * Encrypts and decrypts byte arrays and protobuf BinaryValue lists with AES, using a 256-bit key
 * and an IV built from the text given to the constructor. AesManaged keeps its defaults, CBC mode
 * with PKCS7 padding, so both ends need the same key and IV.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Google.Protobuf;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    public class Encryption : IEncryption
    {
        private readonly AesManaged _aesManaged;

        /// <summary>
        /// The IV's UTF-8 bytes are zero-padded, or cut, to the 16 bytes of an AES block.
        /// </summary>
        public Encryption(string key, string iv)
        {
            _aesManaged = new AesManaged
            {
                Key = GetKeyAsBytes(key),
                IV = Encoding.UTF8.GetBytes(iv).Concat(new byte[16]).Take(16).ToArray()
            };
        }

        private static byte[] GetKeyAsBytes(string key)
        {
            var textBytes = Encoding.UTF8.GetBytes(key);
            var zeroBytes = new byte[32];
            // Key length is counted in UTF-8 bytes, so a key of 20 two-byte characters is 40 bytes
            // and is refused; shorter keys are zero-padded, always giving a 256-bit key.
            if (textBytes.Length > 32)
            {
                throw new RpcLibraryException("The key must be not longer 32 characters");
            }

            return textBytes.Concat(zeroBytes).Take(32).ToArray();
        }

        public byte[] Encrypt(byte[] data)
        {
            // Each call makes a new transform and pads to whole 16-byte blocks, so 20 bytes
            // encrypt to 32.
            using (var transform = _aesManaged.CreateEncryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public byte[] Decrypt(byte[] data)
        {
            using (var transform = _aesManaged.CreateDecryptor())
            {
                return transform.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public BinaryValue Encrypt(BinaryValue value)
        {
            // Each element of the list is encrypted on its own, keeping the element count and
            // order.
            return new BinaryValue { Value = { value.Value.Select(bytes => ByteString.CopyFrom(Encrypt(bytes.ToByteArray()))) } };
        }

        public BinaryValue Decrypt(BinaryValue value)
        {
            return new BinaryValue { Value = { value.Value.Select(bytes => ByteString.CopyFrom(Decrypt(bytes.ToByteArray()))) } };
        }
    }
}

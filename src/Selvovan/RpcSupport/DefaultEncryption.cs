/*
 * An IEncryption whose methods all return their input unchanged, letting callers encrypt and
 * decrypt without checking for keys; as it holds no state, one shared Instance is enough.
 */
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Used before SetKeys: leaves the data as it is.
    /// </summary>
    public class DefaultEncryption : IEncryption
    {
        public static DefaultEncryption Instance { get; } = new DefaultEncryption();

        public byte[] Encrypt(byte[] data)
        {
            return data;
        }

        public BinaryValue Encrypt(BinaryValue value)
        {
            return value;
        }

        public byte[] Decrypt(byte[] data)
        {
            return data;
        }

        public BinaryValue Decrypt(BinaryValue value)
        {
            return value;
        }
    }
}

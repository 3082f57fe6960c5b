/*
 * Encrypt and decrypt operations, each offered for raw byte arrays and for BinaryValue messages.
 */
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    public interface IEncryption
    {
        byte[] Encrypt(byte[] data);
        BinaryValue Encrypt(BinaryValue value);

        byte[] Decrypt(byte[] data);
        BinaryValue Decrypt(BinaryValue value);
    }
}

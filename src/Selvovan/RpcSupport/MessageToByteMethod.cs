/*
 * Encodes each element as its serialized protobuf message bytes.
 */
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class MessageToByteMethod : ToByteMethod
    {
        protected override ByteString ToBytesOne(object arg)
        {
            return ((IMessage)arg).ToByteString();
        }
    }
}

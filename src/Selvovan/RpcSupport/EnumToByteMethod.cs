/*
 * Sends an enum argument as the UTF-8 decimal text of its int value, so 3 becomes "3".
 */
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class EnumToByteMethod : ToByteMethod
    {
        protected override ByteString ToBytesOne(object arg)
        {
            return ByteString.CopyFrom(((int)arg).ToString().ToBytesUtf8());
        }
    }
}

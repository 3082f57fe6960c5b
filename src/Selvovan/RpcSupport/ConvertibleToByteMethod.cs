using System;
using System.Globalization;
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class ConvertibleToByteMethod : ToByteMethod
    {
        protected override ByteString ToBytesOne(object arg)
        {
            // Strings, numbers and bools go as UTF-8 invariant text, as enums do: 3 becomes "3",
            // true "True".
            return ByteString.CopyFrom(Convert.ToString(arg, CultureInfo.InvariantCulture).ToBytesUtf8());
        }
    }
}

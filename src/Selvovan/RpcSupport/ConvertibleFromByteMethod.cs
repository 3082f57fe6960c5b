/*
 * Parses each entry's UTF-8 text into the element type with invariant culture, so "40" becomes the
 * int 40.
 */
using System;
using System.Globalization;
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class ConvertibleFromByteMethod : FromByteMethod
    {
        protected override object FromBytesOne(ByteString bytes, Type elementType)
        {
            return Convert.ChangeType(bytes.ToStringUtf8(), elementType, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Helpers for the byte methods: an array element-type lookup that throws RpcLibraryException for a
 * non-array instead of yielding null, and UTF-8 encoding of strings.
 */
using System;
using System.Text;

namespace Selvovan.RpcSupport
{
    public static class Extensions
    {
        public static Type GetElementTypeOfArrayOrThrow(this Type type)
        {
            if (!type.IsArray)
            {
                throw new RpcLibraryException($"{type} is not an array");
            }

            return type.GetElementType();
        }

        public static byte[] ToBytesUtf8(this string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }
    }
}

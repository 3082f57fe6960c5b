/*
 * Turns enum values sent as decimal UTF-8 text back into their int numbers, one at a time or as an
 * array.
 */
using System;
using System.Collections.Generic;
using Selvovan.RpcSupport.Protobuf;
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class EnumFromByteMethod : FromByteMethod
    {
        private readonly Type _enumType;

        public EnumFromByteMethod(Type enumType)
        {
            _enumType = enumType;
        }

        protected override object FromBytesArray(Type type, BinaryValue binaryValue)
        {
            var elementType = type.GetElementTypeOfArrayOrThrow();
            var values = new List<int>();
            foreach (var bytes in binaryValue.Value)
            {
                // Elements are collected as plain ints, so the result is an int[] rather than an
                // array of the enum type.
                values.Add(FromBytesOne(bytes, elementType) as int? ?? 0);
            }

            return values.ToArray();
        }

        protected override object FromBytesOne(ByteString bytes, Type elementType)
        {
            // The text "3" gives 3; Enum.Parse on that number's text yields the enum value 3
            // whether or not a member has it, and the cast returns the plain int.
            int number = int.Parse(bytes.ToStringUtf8());
            return (int)System.Enum.Parse(_enumType, number.ToString());
        }
    }
}

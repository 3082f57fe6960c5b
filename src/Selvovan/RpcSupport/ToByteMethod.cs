/*
 * Chooses an encoder from a parameter's type, then turns each call argument into a BinaryValue
 * whose entries come from the subclass's ToBytesOne.
 */
using System;
using Google.Protobuf;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Encodes one argument as a BinaryValue: a single value is a list of one, an array has one
    /// entry per element.
    /// </summary>
    public abstract class ToByteMethod
    {
        public static ToByteMethod For(Type type)
        {
            // An array is judged by its element type, so int[] and int get the same encoder.
            var elementType = type.IsArray ? type.GetElementType() : type;
            if (elementType.IsEnum)
            {
                return new EnumToByteMethod();
            }

            // Enums are tested first, so an enum never reaches the message test.
            if (typeof(IMessage).IsAssignableFrom(elementType))
            {
                return new MessageToByteMethod();
            }

            return new ConvertibleToByteMethod();
        }

        public BinaryValue ToBytes(object arg)
        {
            var binaryValue = new BinaryValue();
            // A null argument is not an Array, so it goes to ToBytesOne as one entry.
            if (arg is Array array)
            {
                foreach (var element in array)
                {
                    binaryValue.Value.Add(ToBytesOne(element));
                }
            }
            else
            {
                binaryValue.Value.Add(ToBytesOne(arg));
            }

            return binaryValue;
        }

        protected abstract ByteString ToBytesOne(object arg);
    }
}

/*
 * Chooses a decoder from the element type of the target type (enum, protobuf message, or otherwise
 * text), then decodes a BinaryValue holding one entry per element into one value or an array;
 * subclasses supply only FromBytesOne.
 */
using System;
using Google.Protobuf;
using Selvovan.RpcSupport.Protobuf;

namespace Selvovan.RpcSupport
{
    /// <summary>
    /// Decodes a BinaryValue that ToByteMethod wrote back into a value of the given type.
    /// </summary>
    public abstract class FromByteMethod
    {
        public static FromByteMethod For(Type type)
        {
            var elementType = type.IsArray ? type.GetElementType() : type;
            if (elementType.IsEnum)
            {
                return new EnumFromByteMethod(elementType);
            }

            if (typeof(IMessage).IsAssignableFrom(elementType))
            {
                return new MessageFromByteMethod();
            }

            return new ConvertibleFromByteMethod();
        }

        public object FromBytes(Type type, BinaryValue binaryValue)
        {
            // A single value reads only the first entry; an empty BinaryValue makes the indexer
            // throw.
            return type.IsArray ? FromBytesArray(type, binaryValue) : FromBytesOne(binaryValue.Value[0], type);
        }

        protected virtual object FromBytesArray(Type type, BinaryValue binaryValue)
        {
            var elementType = type.GetElementTypeOfArrayOrThrow();
            // One element per entry: entries "3", "2", "1" for int[] give a three-element array,
            // and no entries give an empty one.
            var array = Array.CreateInstance(elementType, binaryValue.Value.Count);
            for (int i = 0; i < array.Length; i++)
            {
                array.SetValue(FromBytesOne(binaryValue.Value[i], elementType), i);
            }

            return array;
        }

        protected abstract object FromBytesOne(ByteString bytes, Type elementType);
    }
}

/*
 * Decodes each entry by creating the message type through its parameterless constructor and
 * merging the entry's bytes into it.
 */
using System;
using Google.Protobuf;

namespace Selvovan.RpcSupport
{
    public class MessageFromByteMethod : FromByteMethod
    {
        protected override object FromBytesOne(ByteString bytes, Type elementType)
        {
            var message = (IMessage)Activator.CreateInstance(elementType);
            message.MergeFrom(bytes);
            return message;
        }
    }
}

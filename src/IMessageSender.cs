/*
 * Declares a message sender that exposes separate codecs for requests and responses plus a server
 * caller. It also declares the codec contract, which converts raw bytes or whole messages in both
 * directions.
 */
using System.Runtime.CompilerServices;


/// <summary>
/// 客户端消息发送。
/// </summary>
public interface IMessageSender
{
  ICodec RequestCodec { get; }

  ICodec ResponseCodec { get; }

  /// <summary>
  /// 呼叫服务器端调用。
  /// </summary>
  CFEFAAGFCGFBFCG ServerCaller { get; }
}

/// <summary>
/// 编码器。
/// </summary>
public interface ICodec
{
  byte[] Encode(byte[] data);

  FFCAFFFGDHDGACH Encode(FFCAFFFGDHDGACH message);

  byte[] Decode(byte[] data);

  FFCAFFFGDHDGACH Decode(FFCAFFFGDHDGACH message);
}

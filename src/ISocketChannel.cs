/*
 * Declares a full-duplex socket channel. Connect attempts report success as a bool, and sends and
 * receives work on a buffer range that a token can cancel.
 */
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// SocketInnerRpcClient：Socket消息通知。
///
/// 第二种实现：直接使用全双工通信
/// </summary>
public interface ISocketChannel
{
  bool TryConnect();

  bool IsConnected { get; }

  Task SendAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken);

  Task ReceiveAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken);

  void Close();
}

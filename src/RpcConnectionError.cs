/// <summary>
/// Names three connection failure kinds: client timeout, closed socket, closed network.
/// </summary>
public enum RpcConnectionError
{
  ClientTimeout,

  SocketClosed,

  NetworkClosed,
}

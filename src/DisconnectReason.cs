/// <summary>
/// Lists why a connection ended: client timeout, socket closed, or network closed.
/// </summary>
public enum DisconnectReason
{
	ClientTimeout = 0,
	SocketClosed = 1,
	NetworkClosed = 2
}

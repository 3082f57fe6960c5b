/// <summary>
/// Values are 0 to 4 in declaration order, so reordering them changes any stored or compared
/// numbers.
/// </summary>
public enum ConnectionState
{
	/// <summary>
	/// Connected is 0, so a default ConnectionState reads as Connected.
	/// </summary>
	Connected = 0,
	ConnectionFailed = 1,
	Disconnected = 2,
	Connecting = 3,
	Disconnecting = 4
}

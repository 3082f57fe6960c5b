public enum ConnectionState
{
	/// <summary>
	/// Connected is 0, so a default ConnectionState reads as Connected.
	/// </summary>
	Connected = 0,
	ConnectionFailed = 1,
	Disconnected = 2
}

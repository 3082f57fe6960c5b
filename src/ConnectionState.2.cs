/// <summary>
/// Values are 0, 1 and 2 in declaration order, so reordering them changes any stored or compared
/// numbers.
/// </summary>
public enum ConnectionState
{
	Connected,
	ConnectionFailed,
	Disconnected
}

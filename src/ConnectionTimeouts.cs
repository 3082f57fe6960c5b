/// <summary>
/// Stores connect and I/O timeouts, and each getter returns its stored value only when above zero,
/// so a stored 0 or -5 reads back as 10000.
/// </summary>
public class ConnectionTimeouts
{
	private const int DefaultTimeoutMilliseconds = 10000;

	private int connectTimeout;

	private int ioTimeout;

	public int ConnectTimeout
	{
		get
		{
			return connectTimeout > 0 ? connectTimeout : DefaultTimeoutMilliseconds;
		}
		set
		{
			connectTimeout = value;
		}
	}

	public int IoTimeout
	{
		get
		{
			return ioTimeout > 0 ? ioTimeout : DefaultTimeoutMilliseconds;
		}
		set
		{
			ioTimeout = value;
		}
	}
}

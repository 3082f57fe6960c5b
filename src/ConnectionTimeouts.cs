/// <summary>
/// Connect and I/O timeouts, both in milliseconds.
/// </summary>
public class ConnectionTimeouts
{
	/// <summary>
	/// 10000 ms, which is 10 seconds, applied when no other timeout is given.
	/// </summary>
	private const int DefaultTimeoutMilliseconds = 10000;

	private int connectTimeout;

	private int ioTimeout;

	public int ConnectTimeout
	{
		get
		{
			int result = default(int);
			return result;
		}
		set
		{
		}
	}

	public int IoTimeout
	{
		get
		{
			int result = default(int);
			return result;
		}
		set
		{
		}
	}
}

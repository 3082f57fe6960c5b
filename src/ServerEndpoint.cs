/// <summary>
/// Host and port settings for one server, with separate plain and TLS ports plus retry settings.
/// </summary>
public class ServerEndpoint
{
	private string host;

	/// <summary>
	/// May differ from Host, for example when Host is an IP address and TLS needs a name to check
	/// the certificate against.
	/// </summary>
	private string serverName;

	private int port;

	/// <summary>
	/// Kept apart from port so switching UseTls does not overwrite the plain port.
	/// </summary>
	private int tlsPort;

	private bool useTls;

	/// <summary>
	/// Number of retries; the number of attempts also depends on how the caller counts the first
	/// try.
	/// </summary>
	private int retryCount;

	/// <summary>
	/// The unit is not set here; keep it consistent with ConnectionTimeouts when setting it.
	/// </summary>
	private int retryDelay;

	public string Host
	{
		get
		{
			string result = default(string);
			return result;
		}
		set
		{
		}
	}

	public string ServerName
	{
		get
		{
			string result = default(string);
			return result;
		}
		set
		{
		}
	}

	public int Port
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

	public int TlsPort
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

	public bool UseTls
	{
		get
		{
			bool result = default(bool);
			return result;
		}
		set
		{
		}
	}

	public int RetryCount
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

	public int RetryDelay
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

	/// <summary>
	/// Read-only; computed from the other settings rather than stored.
	/// </summary>
	public int ActivePort
	{
		get
		{
			int result = default(int);
			return result;
		}
	}

	public static ServerEndpoint ForHost(string host, int port)
	{
		ServerEndpoint result = default(ServerEndpoint);
		return result;
	}

	/// <summary>
	/// Takes a TLS port, kept apart from ForHost so the plain port is left untouched.
	/// </summary>
	public static ServerEndpoint ForTlsHost(string host, int tlsPort)
	{
		ServerEndpoint result = default(ServerEndpoint);
		return result;
	}
}

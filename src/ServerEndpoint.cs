/// <summary>
/// Mutable settings for one server: host, server name, plain and TLS ports, a TLS flag, and a retry
/// count and delay. ServerName reads back as Host whenever it is unset or empty. ActivePort returns
/// TlsPort when UseTls is set and Port otherwise, so ForTlsHost("h", 443) gives ActivePort 443 and
/// ServerName "h". ForHost leaves UseTls false, so ActivePort is Port while TlsPort stays 0.
/// Neither factory sets the retry values, which stay 0.
/// </summary>
public class ServerEndpoint
{
	private string host;

	private string serverName;

	private int port;

	private int tlsPort;

	private bool useTls;

	private int retryCount;

	private int retryDelay;

	public string Host
	{
		get
		{
			return host;
		}
		set
		{
			host = value;
		}
	}

	public string ServerName
	{
		get
		{
			return string.IsNullOrEmpty(serverName) ? host : serverName;
		}
		set
		{
			serverName = value;
		}
	}

	public int Port
	{
		get
		{
			return port;
		}
		set
		{
			port = value;
		}
	}

	public int TlsPort
	{
		get
		{
			return tlsPort;
		}
		set
		{
			tlsPort = value;
		}
	}

	public bool UseTls
	{
		get
		{
			return useTls;
		}
		set
		{
			useTls = value;
		}
	}

	public int RetryCount
	{
		get
		{
			return retryCount;
		}
		set
		{
			retryCount = value;
		}
	}

	public int RetryDelay
	{
		get
		{
			return retryDelay;
		}
		set
		{
			retryDelay = value;
		}
	}

	public int ActivePort
	{
		get
		{
			return useTls ? tlsPort : port;
		}
	}

	public static ServerEndpoint ForHost(string host, int port)
	{
		return new ServerEndpoint { Host = host, Port = port };
	}

	public static ServerEndpoint ForTlsHost(string host, int tlsPort)
	{
		return new ServerEndpoint { Host = host, TlsPort = tlsPort, UseTls = true };
	}
}

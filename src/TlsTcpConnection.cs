/*
 * Keeps one TCP connection's settings and live objects. Its read-only references are a
 * ConnectionTimeouts, a ServerEndpoint, a root X509Certificate2, an IConnectionStateListener and a
 * SemaphoreSlim. Alongside them it holds a TcpClient, an SslStream and a Stream that can be
 * reassigned. Private helpers take a host, port and timeout, a server name, or a host to turn into
 * an IPAddress.
 */
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;

internal class TlsTcpConnection : HEDCBBAFEDDHEEA
{
	private readonly ConnectionTimeouts timeouts;

	private readonly ServerEndpoint endpoint;

	private readonly X509Certificate2 rootCertificate;

	private readonly IConnectionStateListener stateListener;

	private readonly SemaphoreSlim writeLock;

	/// <summary>
	/// Typed as the base Stream, so it can hold the SslStream, which derives from Stream, or any
	/// other stream.
	/// </summary>
	private Stream stream;

	private SslStream sslStream;

	private TcpClient tcpClient;

	private bool UseTls
	{
		get
		{
			bool result = default(bool);
			return result;
		}
	}

	public bool HBDEHDGBAFDBDBB
	{
		get
		{
			bool result = default(bool);
			return result;
		}
	}

	public bool GDFEHCGEBHHCFBF()
	{
		bool result = default(bool);
		return result;
	}

	public Task EADFDHFACAGGDDG(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
	{
		Task result = default(Task);
		return result;
	}

	public Task GEFBBEEFBFEHEHA(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
	{
		Task result = default(Task);
		return result;
	}

	public void EFFDCHACGFGCGBA()
	{
	}

	private bool TryConnect(out TcpClient client, out string serverName)
	{
		client = null;
		serverName = null;
		return false;
	}

	private bool TryConnectTo(string host, int port, int timeout, out TcpClient client)
	{
		client = null;
		return false;
	}

	private SslStream CreateSslStream(string serverName)
	{
		return default(SslStream);
	}

	private static IPAddress ResolveAddress(string host)
	{
		return default(IPAddress);
	}

	/// <summary>
	/// Its parameters and bool result match RemoteCertificateValidationCallback, so it can be
	/// passed to an SslStream constructor to decide whether the server certificate is accepted.
	/// </summary>
	private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
	{
		bool result = default(bool);
		return result;
	}

	private static X509Certificate2 LoadRootCertificate()
	{
		return default(X509Certificate2);
	}

	internal static void ReportConnectionFailure(string reason)
	{
	}
}

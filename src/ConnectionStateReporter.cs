/// <summary>
/// Implements the two IConnectionStateListener callbacks, keeps a read-only ECHHAAFEEFDBHFH field,
/// and nests string constants naming connection failure reasons: one SDK connection failure, plus
/// DNS and IP failures, each with and without TLS.
/// </summary>
internal class ConnectionStateReporter : IConnectionStateListener
{
	private readonly ECHHAAFEEFDBHFH listener;

	public void OnConnectAttempted(bool succeeded)
	{
	}

	public void OnDisconnected(bool succeeded)
	{
	}

	internal static class FailureReasons
	{
		public const string BoltSdkConnectionFailed = "bolt_sdk_connection_failed";

		public const string DnsConnectionFailedWithoutTls = "dns_connection_failed_without_tls";

		public const string DnsConnectionFailedWithTls = "dns_connection_failed_with_tls";

		public const string IpConnectionFailedWithoutTls = "ip_connection_failed_without_tls";

		public const string IpConnectionFailedWithTls = "ip_connection_failed_with_tls";
	}
}

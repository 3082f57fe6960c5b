/*
 * Describes an RPC client that connects by host and port or by an options object, reconnects,
 * disconnects, registers handler objects and sends requests whose cancellation token may be
 * omitted. Events report connecting, disconnecting with a reason, and received messages.
 * Properties expose the state, timing settings, the pending request count, the request factory and
 * crypto.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

public interface IRpcClient
{
	event Action Connected;

	event Action<DisconnectReason> Disconnected;

	event Action<GEGEHAFHFCDAGBD> MessageReceived;

	ConnectionState State { get; }

	int RequestTimeout { get; set; }

	int HeartbeatInterval { get; set; }

	int ReconnectDelay { get; set; }

	int PendingRequestCount { get; }

	bool AutoReconnect { get; set; }

	IRequestFactory RequestFactory { get; }

	ICryptoProvider Encryption { get; }

	Task ConnectAsync(string host, int port);

	Task ReconnectAsync(string host, int port);

	void Disconnect();

	void Register(object handler);

	void Unregister(object handler);

	Task<EHAGGFEFEGCEFCG> SendAsync(CHCHEDDFEEDHEFF request, [Optional] CancellationToken cancellationToken);

	Task ConnectAsync(CBAFFDBDEDDBAEG options);
}

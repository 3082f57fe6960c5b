/*
 * Declares a byte-stream transport with a connection flag and a check, send and receive over an
 * offset and count with cancellation, and close.
 */
using System.Threading;
using System.Threading.Tasks;

public interface ITransport
{
	bool IsConnected { get; }

	bool CheckConnected();

	Task SendAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken);

	Task ReceiveAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken);

	void Close();
}

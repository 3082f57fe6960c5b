/*
 * Adds endpoint setup, an async connect yielding a bool, and disconnect to GCBHGAGDACBBCHG.
 */
using System.Threading.Tasks;

internal interface IRpcConnection : GCBHGAGDACBBCHG
{
	void SetEndpoint(string host, string serverName);

	Task<bool> ConnectAsync();

	void Disconnect();
}

/*
 * Extends the crypto provider with key and IV setup, asynchronous initialization returning
 * success, and reset.
 */
using System.Threading.Tasks;

internal interface ICryptoSession : ICryptoProvider
{
	void SetKeys(string key, string iv);

	Task<bool> InitializeAsync();

	void Reset();
}

/// <summary>
/// Exposes a general cipher, a session cipher and an RSA key-exchange cipher.
/// </summary>
public interface ICryptoProvider
{
	ICipher Cipher { get; }

	ICipher SessionCipher { get; }

	IRsaCipher KeyExchange { get; }
}

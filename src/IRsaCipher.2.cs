/*
 * Extends ICipher with an RSA public key, plus encrypt and decrypt taking a key.
 */
using System.Security.Cryptography;

public interface IRsaCipher : ICipher
{
	RSAParameters PublicKey
	{
		get;
	}

	byte[] Encrypt(RSAParameters key, byte[] plaintext);

	byte[] Decrypt(RSAParameters key, byte[] ciphertext);
}

/*
 * Adds RSA encryption and decryption with explicit key parameters and exposes a public key.
 */
using System.Security.Cryptography;

public interface IRsaCipher : ICipher
{
	RSAParameters PublicKey { get; }

	byte[] Encrypt(RSAParameters key, byte[] plainText);

	byte[] Decrypt(RSAParameters key, byte[] cipherText);
}

/// <summary>
/// Declares encryption and decryption for both raw byte buffers and message objects.
/// </summary>
public interface ICipher
{
	byte[] Encrypt(byte[] buffer);

	GGABGBHFCBGBCAG Encrypt(GGABGBHFCBGBCAG message);

	byte[] Decrypt(byte[] buffer);

	GGABGBHFCBGBCAG Decrypt(GGABGBHFCBGBCAG message);
}

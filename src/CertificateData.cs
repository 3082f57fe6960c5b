/// <summary>
/// Holds three private static byte-array fields and one static method returning a byte array.
/// </summary>
public static class CertificateData
{
	private static readonly byte[] firstSegment;

	private static readonly byte[] secondSegment;

	private static readonly byte[] thirdSegment;

	public static byte[] GetCertificateBytes()
	{
		return default(byte[]);
	}
}

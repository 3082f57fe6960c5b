internal partial class CryptoSession : ICryptoSession, ICryptoProvider
{
}

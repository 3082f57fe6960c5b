internal partial class TcpTransport : ITransport
{
}

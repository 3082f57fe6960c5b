public sealed partial class RpcClient : IRpcClient
{
}

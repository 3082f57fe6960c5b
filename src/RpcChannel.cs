public partial class RpcChannel : ACFBEHEGEFBGHAF
{
}

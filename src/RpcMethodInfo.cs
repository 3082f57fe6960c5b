/// <summary>
/// Read-only fields describing a method: name, service, parameters, return type and one-way flag.
/// </summary>
internal class RpcMethodInfo
{
	public readonly string Name;

	public readonly string ServiceName;

	public readonly DGDAEGFAFEFGECD[] Parameters;

	public readonly EGFFECAGBGHBBHB ReturnType;

	public readonly bool IsOneWay;
}

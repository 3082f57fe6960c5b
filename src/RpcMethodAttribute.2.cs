using System;

/// <summary>
/// Allowed only on methods; Name sets the remote method name.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class RpcMethodAttribute : Attribute
{
	public readonly string Name;
}

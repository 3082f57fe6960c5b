using System;

/// <summary>
/// Only methods can carry this, and AllowMultiple defaults to false, so one per method.
/// Allowed only on methods; Name sets the remote method name.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public class RpcMethodAttribute : Attribute
{
	public readonly string Name;
}

using System;

/// <summary>
/// Only interfaces can carry this attribute, and using it anywhere else fails to compile.
/// Allowed only on interfaces, so each remote service is declared as an interface.
/// </summary>
[AttributeUsage(AttributeTargets.Interface)]
public class RpcServiceAttribute : Attribute
{
	public readonly string Name;
}

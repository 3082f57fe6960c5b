using System;

/// <summary>
/// Only interfaces can carry this attribute, and using it anywhere else fails to compile.
/// </summary>
[AttributeUsage(AttributeTargets.Interface)]
public class RpcServiceAttribute : Attribute
{
	public readonly string Name;
}

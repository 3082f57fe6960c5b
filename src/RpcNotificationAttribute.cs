/*
 * Attribute allowed only on methods, carrying a read-only name and a one-way flag.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]
public class RpcNotificationAttribute : Attribute
{
	public readonly string Name;

	public readonly bool IsOneWay;
}

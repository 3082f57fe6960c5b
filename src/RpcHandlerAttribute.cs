/*
 * Marks a method with a route and an encryption flag.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]
public class RpcHandlerAttribute : Attribute
{
	public readonly string Route;

	public readonly bool Encryption;
}

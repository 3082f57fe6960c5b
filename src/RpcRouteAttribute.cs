/*
 * Gives a class a route, and Inherited set to true makes derived classes carry it too.
 */
using System;

[AttributeUsage(AttributeTargets.Class, Inherited = true)]
public class RpcRouteAttribute : Attribute
{
	public readonly string Route;
}

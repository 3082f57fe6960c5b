/*
 * Marks classes, and by inheritance their subclasses, with the name of the controller that routed
 * actions go to.
 */
using System;

[AttributeUsage(AttributeTargets.Class, Inherited = true)]
public class RouteControllerAttribute : Attribute
{
  /// <summary>
  /// 路由的Action转发到的Controller名称。
  /// </summary>
  public readonly string ControllerName;
}

/*
 * Marks a method as a native callback; the constructor ignores its Type argument.
 */
using System;
  
[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) {}
}

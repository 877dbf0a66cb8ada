using System;

/// <summary>
/// An attribute that takes a type argument, discards it and stores nothing.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute 
{
	public MonoPInvokeCallbackAttribute(Type type) {}
}

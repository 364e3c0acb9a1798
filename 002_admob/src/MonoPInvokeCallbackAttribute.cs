/*
 * A marker attribute for native callbacks, whose constructor ignores its type argument.
 */
using System;
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	public MonoPInvokeCallbackAttribute(Type type) { }
}

/*
 * Attribute marking methods used as native callbacks. It takes a type and stores nothing.
 */
using System;

[AttributeUsage(AttributeTargets.Method)]  
public sealed  class MonoPInvokeCallbackAttribute : Attribute
{
    public MonoPInvokeCallbackAttribute(Type t)
    {

    }
}

// Stand-in for AOT.MonoPInvokeCallbackAttribute (Unity's Mono/IL2CPP runtime, not available here): a marker, nothing reads it.
using System;

namespace AOT
{
    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}

/*
 * Thin extension wrappers that forward to Type.GetConstructor and Type.GetMethod with exact
 * parameter types; both return null when no public member matches.
 */
using System;
using System.Reflection;

namespace CALRAZO.Protocols.Logging.LogProviders
{
    internal static class TypeExtensions
    {
        internal static ConstructorInfo GetConstructorPortable(this Type type, params Type[] types)
        {
            return type.GetConstructor(types);
        }

        internal static MethodInfo GetMethod(this Type type, string name, params Type[] types)
        {
            // Type has an instance GetMethod(string, Type[]), so this call binds to that method
            // and does not recurse into this extension.
            return type.GetMethod(name, types);
        }
    }
}

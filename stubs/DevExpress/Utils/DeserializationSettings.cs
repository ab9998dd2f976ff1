// Stand-in for DevExpress: the list of types trusted when layouts and data are deserialized.
using System;
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public static class DeserializationSettings
    {
        private static readonly HashSet<Type> Trusted = new HashSet<Type>();

        public static void RegisterTrustedClass(Type type)
        {
            if (type != null) Trusted.Add(type);
        }

        public static bool IsTrustedType(Type type) => type != null && Trusted.Contains(type);
    }
}

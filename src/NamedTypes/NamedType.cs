using System;
using System.Runtime.CompilerServices;

namespace NamedTypes
{
    /// <summary>
    /// A key of a PropertyBag: its name and the type of the value it holds.
    /// </summary>
    internal sealed class NamedType
    {
        private string keyName;

        private Type keyType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal NamedType(string c, Type d)
        {
            keyName = c;
            keyType = d;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetKeyName()
        {
            return keyName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Type GetKeyType()
        {
            return keyType;
        }
    }
}

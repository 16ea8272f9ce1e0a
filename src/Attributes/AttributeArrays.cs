using System;
using System.Runtime.CompilerServices;

namespace Attributes
{
    /// <summary>
    /// Builds the attribute array passed to each property descriptor.
    /// </summary>
    internal sealed class AttributeArrays
    {
        /// <summary>
        /// Returns an empty array when c is 0; a negative c throws OverflowException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Attribute[] CreateAttributes(int c)
        {
            return new Attribute[c];
        }
    }
}

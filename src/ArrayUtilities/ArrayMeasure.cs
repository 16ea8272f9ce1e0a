using System.Runtime.CompilerServices;

namespace ArrayUtilities
{
    internal sealed class ArrayMeasure
    {
        /// <summary>
        /// A null c throws; Length is never negative, so 16 stays 16 as nuint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static nuint GetLength(byte[] c)
        {
            return (nuint)c.Length;
        }
    }
}

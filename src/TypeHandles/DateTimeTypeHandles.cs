using System;
using System.Runtime.CompilerServices;

namespace TypeHandles
{
    internal sealed class DateTimeTypeHandles
    {
        /// <summary>
        /// Gives the DateTime handle, which Type.GetTypeFromHandle turns back into the type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetDateTimeHandle()
        {
            return typeof(DateTime).TypeHandle;
        }
    }
}

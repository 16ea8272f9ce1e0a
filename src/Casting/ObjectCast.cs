using System.Runtime.CompilerServices;

namespace Casting
{
    internal sealed class ObjectCast
    {
        /// <summary>
        /// Throws InvalidCastException unless c is a PropertyBag; a null c comes back as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PayloadModels.PropertyBag Cast(object c)
        {
            return (PayloadModels.PropertyBag)c;
        }
    }
}

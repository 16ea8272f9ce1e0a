using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PayloadModels
{
    /// <summary>
    /// Holds values by key name; a key that was never set reads as null.
    /// </summary>
    internal sealed class PropertyBag
    {
        private Dictionary<string, object> values = new Dictionary<string, object>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetValue(string c)
        {
            values.TryGetValue(c, out var r);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetValue(string c, object d)
        {
            values[c] = d;
        }
    }
}

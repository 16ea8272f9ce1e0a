using System;
using System.Runtime.CompilerServices;
using NamedTypes;
using PayloadModels;
using PropertyBindings;

namespace Example
{
    /// <summary>
    /// Describes each argument as a key of one PropertyBag: name=value sets a string key,
    /// a bare name leaves an int key unset; prints what the descriptor gives for each.
    /// </summary>
    internal sealed class Program
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Main(string[] c)
        {
            var d = new PropertyBag();
            foreach (var e in c)
            {
                var f = e.IndexOf('=');
                try
                {
                    var r = f < 0
                        ? new ComponentPropertyDescriptor(new NamedType(e, typeof(int)))
                        : new ComponentPropertyDescriptor(new NamedType(e.Substring(0, f), typeof(string)));
                    if (f >= 0)
                    {
                        r.SetValue(d, e.Substring(f + 1));
                    }

                    Console.WriteLine("{0}: component type {1}, value {2}, property type {3}, read-only {4}",
                        r.Name, r.ComponentType, r.GetValue(d), r.PropertyType, r.IsReadOnly);
                }
                catch (ArgumentException g)
                {
                    Console.WriteLine("{0}: {1}", e, g.Message);
                }
            }
        }
    }
}

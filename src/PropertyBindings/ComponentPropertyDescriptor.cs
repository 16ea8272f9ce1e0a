using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PayloadModels;

namespace PropertyBindings
{
    using TypeHandles;
    using NamedTypes;
    using Attributes;
    using Casting;

    /// <summary>
    /// Exposes one key of a PropertyBag as a bindable property named after that key.
    /// </summary>
    internal class ComponentPropertyDescriptor : PropertyDescriptor
    {
        private NamedType member;

        /// <summary>
        /// Passes zero attributes to the base; c must not be null, because its key name is read
        /// before the member is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentPropertyDescriptor(NamedType c)
            : base(c.GetKeyName(), AttributeArrays.CreateAttributes(AttributeCount()))
        {
            SetMember(c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NamedType GetMember()
        {
            return member;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetMember(NamedType c)
        {
            member = c;
        }

        /// <summary>
        /// ResetFlag is 0, so this always returns false, and ResetValue does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanResetValue(object c)
        {
            return ReadResetFlag() != 0;
        }

        public override Type PropertyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetMember().GetKeyType(); }
        }

        /// <summary>
        /// Throws InvalidCastException if the component is not a PropertyBag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValue(object c)
        {
            var d = ObjectCast.Cast(c);

            var r = d.GetValue(GetMember().GetKeyName());
            // A null result for a value-type key becomes its default, so an int key gives 0;
            // reference-type keys stay null.
            if (r == null)
            {
                if (GetMember().GetKeyType().IsValueType)
                {
                    r = Activator.CreateInstance(GetMember().GetKeyType());
                }
            }

            return r;
        }

        public override bool IsReadOnly
        {
            // ReadOnlyFlag is 0, so the property is never read-only.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ReadOnlyFlag() != 0; }
        }

        public override Type ComponentType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return typeof(PropertyBag); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetValue(object c)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue(object c, object d)
        {
            // Writes d under the same key name that GetValue reads.
            var e = ObjectCast.Cast(c);
            e.SetValue(GetMember().GetKeyName(), d);
        }

        /// <summary>
        /// SerializeFlag is 0, so values are never serialized.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ShouldSerializeValue(object c)
        {
            return SerializeFlag() != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int AttributeCount()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ResetFlag()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ReadOnlyFlag()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int SerializeFlag()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadResetFlag()
        {
            return ResetFlag();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle c)
        {
            return Type.GetTypeFromHandle(c);
        }
    }
}

using System;
using System.Runtime.CompilerServices;
using NamedTypes;
using PayloadModels;
using PropertyBindings;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Describes, reads and writes PropertyBag keys through ComponentPropertyDescriptor.
    /// </summary>
    public sealed class ComponentPropertyDescriptorTests
    {
        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DescribesAKeyAsAProperty()
        {
            var r = new ComponentPropertyDescriptor(new NamedType("Count", typeof(int)));

            Assert.Equal("Count", r.Name);
            Assert.Equal(typeof(int), r.PropertyType);
            // The component type stays PropertyBag whatever the key's value type is.
            Assert.Equal(typeof(PropertyBag), r.ComponentType);
            Assert.False(r.IsReadOnly);
            // A fresh bag reports nothing to reset or serialize.
            Assert.False(r.CanResetValue(new PropertyBag()));
            Assert.False(r.ShouldSerializeValue(new PropertyBag()));
            Assert.Empty(r.Attributes);
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReadsWhatTheBagHoldsUnderTheKeyName()
        {
            var c = new PropertyBag();
            c.SetValue("Title", "Report");

            var r = new ComponentPropertyDescriptor(new NamedType("Title", typeof(string)));

            Assert.Equal("Report", r.GetValue(c));
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnsetKeyReadsAsDefaultOfValueTypeAndNullOfReferenceType()
        {
            var c = new PropertyBag();

            // A missing key yields the property type's default, so an int reads as a boxed 0
            // rather than null, while a string reads as null.
            Assert.Equal(0, new ComponentPropertyDescriptor(new NamedType("Count", typeof(int))).GetValue(c));
            Assert.Null(new ComponentPropertyDescriptor(new NamedType("Title", typeof(string))).GetValue(c));
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ComponentThatIsNotABagThrows()
        {
            var r = new ComponentPropertyDescriptor(new NamedType("Title", typeof(string)));

            // A component that is not a PropertyBag fails with InvalidCastException, not with an
            // argument exception.
            Assert.Throws<InvalidCastException>(() => r.GetValue("not a bag"));
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WritesUnderTheKeyName()
        {
            var c = new PropertyBag();
            var r = new ComponentPropertyDescriptor(new NamedType("Title", typeof(string)));

            r.SetValue(c, "Report");

            Assert.Equal("Report", r.GetValue(c));
            // The write goes into the bag itself under the key name, so the bag's own lookup sees
            // it too.
            Assert.Equal("Report", c.GetValue("Title"));
        }
    }
}

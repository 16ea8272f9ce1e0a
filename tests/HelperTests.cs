using System;
using System.Runtime.CompilerServices;
using ArrayUtilities;
using Attributes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The byte-array length and the attribute arrays that the descriptor rests on.
    /// </summary>
    public sealed class HelperTests
    {
        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void MeasuresAByteArray()
        {
            Assert.Equal((nuint)16, ArrayMeasure.GetLength(new byte[16]));
            // A null array surfaces as NullReferenceException, not ArgumentNullException.
            Assert.Throws<NullReferenceException>(() => ArrayMeasure.GetLength(null));
        }

        [Fact]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NegativeAttributeCountThrows()
        {
            // A negative count fails with OverflowException rather than an argument-range error.
            Assert.Throws<OverflowException>(() => AttributeArrays.CreateAttributes(-1));
        }
    }
}

/*
 * xUnit facts that pin down the behaviour expected from the string extensions: ordinal searching
 * within a start and length window, normalization that returns the same instance when no change is
 * needed, and the conditions under which WrapNormalization normalizes.
 */
using System;
using System.Text;
using Xunit;

namespace me_taskbroker
{
    public class ExtensionClassTests
    {
        [Fact]
        public void IndexOfOrdinal_SearchesFromStartWithinLength()
        {
            Assert.Equal(1, "abcabc".IndexOfOrdinal("bc"));
            Assert.Equal(4, "abcabc".IndexOfOrdinal("bc", 2));
            // A window of three characters from index 2 covers "cab", so the match at index 4
            // falls outside it.
            Assert.Equal(-1, "abcabc".IndexOfOrdinal("bc", 2, 3));
            // An ordinal search does not match a precomposed é against e followed by a combining
            // acute.
            Assert.Equal(-1, "Cafe\u0301".IndexOfOrdinal("\u00E9"));
            Assert.Equal(1, "ABC".IndexOfOrdinal("b", c: StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void SmartNormalize_KeepsNormalizedInstanceAndDecomposes()
        {
            string d = "Cafe\u0301";
            // Already decomposed input is expected back as the same instance, not a copy.
            Assert.Same(d, d.SmartNormalize(NormalizationForm.FormD));
            Assert.Equal(d, "Caf\u00E9".SmartNormalize(NormalizationForm.FormD));
        }

        [Fact]
        public void SmartNormalize_ThrowsOnLoneSurrogate()
        {
            Assert.Throws<ArgumentException>(() => "a\uD800".SmartNormalize(NormalizationForm.FormD));
        }

        [Fact]
        public void WrapNormalization_NormalizesOnlyWhenForcedWithUtf8()
        {
            string c = "Caf\u00E9";
            Assert.Equal("Cafe\u0301", c.WrapNormalization(true, Encoding.UTF8));
            Assert.Same(c, c.WrapNormalization(false, Encoding.UTF8));
            // Without an encoding, or with a UTF-8 encoding that emits a byte order mark, the
            // input comes back unchanged even when forced.
            Assert.Same(c, c.WrapNormalization(true));
            Assert.Same(c, c.WrapNormalization(true, new UTF8Encoding(true)));
        }

        [Fact]
        public void WrapNormalization_ReturnsInputOnLoneSurrogate()
        {
            string s = "a\uD800";
            // SmartNormalize throws on a lone surrogate, but here the input is expected back
            // untouched.
            Assert.Same(s, s.WrapNormalization(true, Encoding.UTF8));
        }
    }
}

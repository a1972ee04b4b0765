using System.Collections;
using Xunit;

namespace ToUnicodeMongolian.Tests
{
    public class MongolianCorrectionTests
    {
        private static readonly Hashtable Empty = new Hashtable();

        [Fact]
        public void WholeWordsFoundInTheMapAreReplaced()
        {
            var map = new Hashtable { { "\u1820\u182a", "\u1821\u182a" } };

            Assert.Equal("\u1821\u182a.\u1820\u182a\u1828", MongolianCorrection.correct("\u1820\u182a.\u1820\u182a\u1828", map));
        }

        [Theory]
        // A doubled ᠢ after a vowel loses one; at the start of the word it has no vowel before it.
        [InlineData("\u1828\u1820\u1822\u1822", "\u1828\u1820\u1822")]
        [InlineData("\u1822\u1822", "\u1822\u1822")]
        // Doubled selectors and separators are reduced to one, three of them too.
        [InlineData("\u1820\u180b\u180b\u1828", "\u1820\u180b\u1828")]
        [InlineData("\u1820\u180e\u180e\u180e\u1828", "\u1820\u180e\u1828")]
        public void DoubledCharactersAreReduced(string line, string expected)
        {
            Assert.Equal(expected, MongolianCorrection.correct(line, Empty));
        }

        [Fact]
        public void ZeroWidthNonJoinerEndsTheWordAndIsDropped()
        {
            var map = new Hashtable { { "\u1820\u182a", "\u1821\u182a" } };

            Assert.Equal("\u1821\u182a\u1828", MongolianCorrection.correct("\u1820\u182a\u200c\u1828", map));
        }

        [Fact]
        public void ZeroWidthJoinerBecomesNirugu()
        {
            Assert.Equal("\u1820\u180a\u1828", MongolianCorrection.correct("\u1820\u200d\u1828", Empty));
        }

        [Theory]
        // The suffix ᠳᠤ takes the place of the one space before it.
        [InlineData("\u1820\u182a\u1824 \u1833\u1824", "\u1820\u182a\u1824\u202f\u1833\u1824")]
        [InlineData("\u1820  \u1833\u1824", "\u1820 \u202f\u1833\u1824")]
        // At the start of the line or after punctuation it stays as written.
        [InlineData("\u1833\u1824 \u1820", "\u1833\u1824 \u1820")]
        [InlineData("\u1820,\u1833\u1824", "\u1820,\u1833\u1824")]
        public void SuffixesAreJoinedWithNarrowNoBreakSpace(string line, string expected)
        {
            Assert.Equal(expected, MongolianCorrection.correct(line, Empty));
        }
    }
}

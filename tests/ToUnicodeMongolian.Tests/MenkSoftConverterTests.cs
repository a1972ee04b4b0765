using Xunit;

namespace ToUnicodeMongolian.Tests
{
    public class MenkSoftConverterTests
    {
        [Fact]
        public void WordEndsAtAFinalForm()
        {
            // U+E283 is a final ᠣ: the first one is a word of its own and keeps ᠣ, the rest form a
            // word of three glyphs.
            Assert.Equal("\u1823\u1824\u1824\u1824", MenkSoftConverter.convert("\uE283\uE284\uE284\uE283"));
        }

        [Fact]
        public void FinalFormBeforeADetachedVowelStaysInTheWord()
        {
            // The final ᠢ glyph before U+E26A is read as ᠶ only while both are in one word.
            Assert.Equal("\u1836\u180e\u1820", MenkSoftConverter.convert("\uE27C\uE26A"));
        }

        [Fact]
        public void SeparatorGlyphBecomesASpaceAndTheLineIsTrimmed()
        {
            Assert.Equal("\u1820 \u1820", MenkSoftConverter.convert("  \uE264\uE263\uE264 "));
        }

        [Theory]
        // The separator is dropped before a detached final vowel, which carries its own U+180E,
        // and is U+202F before a suffix glyph; two like bracket glyphs merge into one.
        [InlineData("\uE264\uE263\uE26A", "\u1820\u180e\u1820")]
        [InlineData("\uE264\uE263\uE289", "\u1820\u202f\u1824")]
        [InlineData("\uE255\uE255\uE256\uE256", "\ufe3d\ufe3e")]
        [InlineData("\uE267\uE26C", "\u1820")]
        [InlineData("\uE266\uE276\uE2EB", "\u1820\u1829")]
        [InlineData("\uE266\uE27E\uE27E", "\u1820\u1822")]
        [InlineData("\uE266\uE26C", "\u1820\u1820\u180a")]
        [InlineData("\uE30B\uE266", "\u1833\u180b\u1820")]
        public void GlyphsAreReadWithTheirNeighbours(string line, string expected)
        {
            Assert.Equal(expected, MenkSoftConverter.convert(line));
        }

        [Theory]
        [InlineData("\uE284\uE283", "\u1823\u1823")]
        [InlineData("\uE284\uE284\uE283", "\u1824\u1824\u1824")]
        [InlineData("\uE295\uE295\uE293", "\u1826\u1826\u1826")]
        public void OAndOeBecomeUAndUeInWordsOfThreeOrMoreGlyphs(string line, string expected)
        {
            Assert.Equal(expected, MenkSoftConverter.convert(line));
        }
    }
}

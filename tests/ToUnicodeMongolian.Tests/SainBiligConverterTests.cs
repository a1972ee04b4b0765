using Xunit;

namespace ToUnicodeMongolian.Tests
{
    public class SainBiligConverterTests
    {
        [Theory]
        [InlineData("\uE246\uE247", "\u1820")]
        [InlineData("\uE247\uE247\uE24E", "\u182c\u1824")]
        // A U+E247 already read as part of a pair keeps its output when the next one starts a rule.
        [InlineData("\uE246\uE247\uE247\uE24E", "\u1820\u1820\u1824")]
        [InlineData("\uE247\uE24E\uE247\uE24C\uE248", "\u1821\u1833\u182d")]
        [InlineData("\uE24E\uE248", "\u1824\u182d")]
        [InlineData("\uE24C\uE247", "\u1835\u1820")]
        public void GlyphsAreReadWithTheirNeighbours(string line, string expected)
        {
            Assert.Equal(expected, SainBiligConverter.convert(line));
        }

        [Theory]
        // A back marker makes ᠡ into ᠠ, and wins over a front marker in the same word.
        [InlineData("\uE264\uE24A", "\u182d\u1820")]
        [InlineData("\uE264\uE24A\uE265", "\u182d\u1820\u182d")]
        // A front marker, a word that starts with ᠡ, or ᠭ read from U+E24C U+E248 make ᠠ into ᠡ.
        [InlineData("\uE246\uE265", "\u1821\u182d")]
        [InlineData("\uE24A\uE246", "\u1821\u1821")]
        [InlineData("\uE247\uE24C\uE248", "\u1821\u182d")]
        public void VowelHarmonyFollowsTheMarkers(string line, string expected)
        {
            Assert.Equal(expected, SainBiligConverter.convert(line));
        }
    }
}

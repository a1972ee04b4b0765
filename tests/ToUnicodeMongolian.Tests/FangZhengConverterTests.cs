/*
 * Checks how FangZhengConverter.convert turns a byte stream into text. ASCII is kept, CR LF
 * becomes a line break, and shift-out runs and bracketed text are dropped. An 0x18 escape maps its
 * next byte to a character, and two-byte codes go through tables.
 */
using Xunit;

namespace ToUnicodeMongolian.Tests
{
    public class FangZhengConverterTests
    {
        /// <summary>
        /// Puts the command flag first so each case can list its bytes inline.
        /// </summary>
        private static string Convert(bool includeCommand, params byte[] bytes)
        {
            return FangZhengConverter.convert(bytes, includeCommand);
        }

        [Fact]
        public void CrLfIsALineBreakAndALoneLfIsDropped()
        {
            Assert.Equal("A\r\nBC", Convert(false, 0x41, 0x0D, 0x0A, 0x42, 0x0A, 0x43));
        }

        [Fact]
        public void ShiftOutAndTheSixBytesAfterItAreSkipped()
        {
            // The six bytes after 0x0E are all 0x41, so none of them shows up as A.
            Assert.Equal("AB", Convert(false, 0x41, 0x0E, 0x41, 0x41, 0x41, 0x41, 0x41, 0x41, 0x42));
        }

        [Theory]
        [InlineData(0x40, "\u1820")]
        [InlineData(0xCD, "\u202f")]
        [InlineData(0x3F, "\u180a")]
        [InlineData(0x9A, "\ufe31")]
        [InlineData(0xCF, "\u2049")]
        public void EscapeGivesAMongolianBlockCharacter(byte code, string expected)
        {
            // The third byte of the escape is consumed unused.
            Assert.Equal(expected + "B", Convert(false, 0x18, code, 0x41, 0x42));
        }

        [Fact]
        public void CommandBlockIsSkippedUnlessCommandsAreIncluded()
        {
            // A1BC and A1BD enclose the command block, and with commands included they come out as
            // U+3016 and U+3017.
            byte[] bytes = { 0xA1, 0xBC, 0x42, 0x54, 0xA1, 0xBD, 0x41 };

            Assert.Equal("A", FangZhengConverter.convert(bytes, false));
            Assert.Equal("\u3016BT\u3017A", FangZhengConverter.convert(bytes, true));
        }

        [Fact]
        public void GbCodesGoThroughTheTables()
        {
            // D7FA is not assigned; F8A1 is the first Mongolian glyph.
            Assert.Equal("\u231a\ue234", Convert(false, 0xD7, 0xFA, 0xF8, 0xA1));
        }

        [Fact]
        public void AsciiIsKeptAndBracketedTextIsSkipped()
        {
            Assert.Equal("a b.AB", Convert(false, 0x61, 0x20, 0x62, 0x2E, 0x5B, 0x78, 0x5D, 0x41, 0x42));
            // An unclosed bracket drops everything up to the end of input.
            Assert.Equal("A", Convert(false, 0x41, 0x5B, 0x78));
        }
    }
}

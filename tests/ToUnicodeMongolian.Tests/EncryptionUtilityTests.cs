/*
 * Checks that EncryptionUtility.encrypt and decrypt give back the same line, that the
 * line-separator byte decodes to LINE_SPERATOR, and that encrypt returns null for any character it
 * cannot map.
 */
using Xunit;

namespace ToUnicodeMongolian.Tests
{
    public class EncryptionUtilityTests
    {
        [Fact]
        public void RoundTripKeepsBlockAndOutsideCharacters()
        {
            // U+1820 indexes the table directly; '=' and U+202F go through the outside map.
            const string line = "\u1820\u1833=\u1833\u202f\u182a";

            byte[] bytes = EncryptionUtility.encrypt(line);

            // Each character becomes one byte, so five characters give five bytes.
            Assert.Equal(line.Length, bytes.Length);
            Assert.Equal(line, EncryptionUtility.decrypt(bytes));
            Assert.Equal(EncryptionUtility.LINE_SPERATOR, EncryptionUtility.decrypt(new byte[] { EncryptionUtility.LINE_SPERATOR_BYTE }));
        }

        [Fact]
        public void CharacterOutsideTheTableGivesNull()
        {
            // The unmappable 'A' makes the whole result null, even though the character before it
            // is mappable.
            Assert.Null(EncryptionUtility.encrypt("\u1820A"));
        }
    }
}

/*
 * Drives formMain through its internal controls and methods. Each test fills inputTextBox, then
 * either clicks a tool strip button with PerformClick or calls convertFangZhengFile or saveOutput
 * directly. It then checks outputTextBox, the clipboard or the written file. Every test builds its
 * own window, and the constructor reads Correction.dat from the application's base directory, so
 * that file must sit beside the test assembly. Tests that write temporary files delete them at the
 * end.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ToUnicodeMongolian.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void WindowOpensWithItsToolStripAndTextBoxes()
        {
            using (var form = new formMain())
            {
                form.Show();

                ToolStrip strip = form.Controls.OfType<ToolStrip>().Single();
                // With the separators dropped, the list holds the nine buttons and then the
                // right-aligned label, and every one of them must carry an image.
                var items = strip.Items.Cast<ToolStripItem>().Where(item => !(item is ToolStripSeparator)).ToList();
                Assert.Equal(new[] { "MenkSoft", "SianBilig", "FangZheng", "Copy", "Paste", "Save", "Font", "Help", "Close" },
                    items.OfType<ToolStripButton>().Select(button => button.Text));
                Assert.All(items, item => Assert.NotNull(item.Image));
                // The label has no text and is not a ToolStripButton, so it is missing from the
                // text list above and is checked by its type here.
                Assert.IsType<ToolStripLabel>(items.Last());
                Assert.True(form.inputTextBox.Multiline && form.outputTextBox.Multiline);
            }
        }

        [Fact]
        public void MenkSoftConvertsAndCorrectsEachLine()
        {
            using (var form = new formMain())
            {
                // ᠠᠩ, the separator glyph and the suffix ᠳᠤ; an empty line; ᠠ from a glyph pair.
                form.inputTextBox.Text = "\uE266\uE276\uE2EB\uE263\uE30F\uE28B\r\n\r\n\uE267\uE26C";

                // The three lines are converted and corrected one by one and joined again with CR
                // LF, so the empty middle line stays an empty line.
                form.menkSoftToolStripButton.PerformClick();

                Assert.Equal("\u1820\u1829\u202f\u1833\u1824\r\n\r\n\u1820", form.outputTextBox.Text);
            }
        }

        [Fact]
        public void SianBiligConvertsEachLine()
        {
            using (var form = new formMain())
            {
                form.inputTextBox.Text = "\uE246\uE265 \uE264\uE24A";

                // The space between the glyph pairs passes through unchanged, so the output keeps
                // two words.
                form.sianBiligToolStripButton.PerformClick();

                Assert.Equal("\u1821\u182d \u182d\u1820", form.outputTextBox.Text);
            }
        }

        [Fact]
        public void FangZhengFileIsReadThenConvertedAsMenkSoft()
        {
            // A command block, then the glyphs ᠠ (F8D1), separator (F8D0), ᠳ (FAC0), ᠤ (F8F8); CR LF; A.
            string fileName = Path.GetTempFileName();
            File.WriteAllBytes(fileName, new byte[] { 0xA1, 0xBC, 0x42, 0x54, 0xA1, 0xBD, 0xF8, 0xD1, 0xF8, 0xD0, 0xFA, 0xC0, 0xF8, 0xF8, 0x0D, 0x0A, 0x41 });
            using (var form = new formMain())
            {
                // With the box unchecked, the command block is dropped and the input holds
                // MenkSoft codes, which convertInput then turns into Unicode.
                form.convertFangZhengFile(fileName);
                Assert.Equal("\uE264\uE263\uE30F\uE28B\r\nA", form.inputTextBox.Text);
                Assert.Equal("\u1820\u202f\u1833\u1824\r\nA", form.outputTextBox.Text);

                // When the same file is converted again with the box checked, the command block is
                // kept and appears in the output between U+3016 and U+3017.
                form.includeCommandCheckBox.Checked = true;
                form.convertFangZhengFile(fileName);
                Assert.Equal("\u3016BT\u3017\u1820\u202f\u1833\u1824\r\nA", form.outputTextBox.Text);
            }
            File.Delete(fileName);
        }

        [Fact]
        public void CorrectionDataJoinsASuffixKeyToTheWordBefore()
        {
            using (var form = new formMain())
            {
                // ᠭᠡᠷ ᠳᠤᠪᠠᠨ: the data file corrects the key ᠳᠤᠪᠠᠨ to ᠳᠤ U+202F ᠪᠠᠨ, a suffix.
                form.inputTextBox.Text = "\u182d\u1821\u1837 \u1833\u1824\u182a\u1820\u1828";

                // The expected text depends on the contents of Correction.dat, so this test
                // follows that data.
                form.menkSoftToolStripButton.PerformClick();

                Assert.Equal("\u182d\u1821\u1837\u202f\u1833\u1824\u202f\u182a\u1820\u1828", form.outputTextBox.Text);
            }
        }

        [Fact]
        public void EmptyInputGivesEmptyOutput()
        {
            using (var form = new formMain())
            {
                form.outputTextBox.Text = "\u1820";

                // An empty input still replaces the old output, here with the empty string.
                form.sianBiligToolStripButton.PerformClick();

                Assert.Equal("", form.outputTextBox.Text);
            }
        }

        [Fact]
        public void CopyThenPasteCarriesTheOutputThroughTheClipboard()
        {
            using (var form = new formMain())
            {
                form.outputTextBox.Text = "\u1820\u1828";
                form.copyToolStripButton.PerformClick();
                form.outputTextBox.Text = "";
                // The handler skips empty output, so this second copy leaves the first text on the
                // clipboard for the paste.
                form.copyToolStripButton.PerformClick();

                form.pasteToolStripButton.PerformClick();

                Assert.Equal("\u1820\u1828", form.inputTextBox.Text);
            }
        }

        [Fact]
        public void SaveWritesTheOutputAsUtf8()
        {
            string fileName = Path.GetTempFileName();
            using (var form = new formMain())
            {
                form.outputTextBox.Text = "\u1820\u202f\u1833\u1824";

                // Calling saveOutput directly avoids the save dialog.
                form.saveOutput(fileName);
            }
            // Encoding.UTF8 writes a byte order mark, so the file starts with the UTF-8 preamble,
            // followed by the text's bytes.
            Assert.Equal(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes("\u1820\u202f\u1833\u1824")), File.ReadAllBytes(fileName));
            File.Delete(fileName);
        }

        [Fact]
        public void CloseDisposesTheWindow()
        {
            var form = new formMain();
            form.Show();

            // Closing a shown, non-modal form disposes it, so this test needs no using block.
            form.closeToolStripButton.PerformClick();

            Assert.True(form.IsDisposed);
        }
    }
}

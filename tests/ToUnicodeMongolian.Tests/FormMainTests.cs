using System.Linq;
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
                var items = strip.Items.Cast<ToolStripItem>().Where(item => !(item is ToolStripSeparator)).ToList();
                Assert.Equal(new[] { "MenkSoft", "SianBilig", "FangZheng", "Copy", "Paste", "Save", "Font", "Help", "Close" },
                    items.OfType<ToolStripButton>().Select(button => button.Text));
                Assert.All(items, item => Assert.NotNull(item.Image));
                Assert.IsType<ToolStripLabel>(items.Last());
                Assert.True(form.inputTextBox.Multiline && form.outputTextBox.Multiline);
            }
        }
    }
}

using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ToUnicodeMongolian
{
    /// <summary>
    /// The main window: legacy text in the input box, Unicode Mongolian in the output box, and a
    /// tool strip with the conversions and the clipboard, file and font tools.
    /// </summary>
    public partial class formMain : Form
    {
        /// <summary>
        /// Whole words and their corrections, read once at start for MongolianCorrection.
        /// </summary>
        private Hashtable map;

        public formMain()
        {
            InitializeComponent();
            map = loadCorrectionMap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Correction.dat"));
        }

        /// <summary>
        /// Reads the correction data: EncryptionUtility's bytes of lines separated by
        /// LINE_SPERATOR, each line a word, '=' and its correction.
        /// </summary>
        private static Hashtable loadCorrectionMap(String fileName)
        {
            Hashtable map = new Hashtable();
            String text = EncryptionUtility.decrypt(File.ReadAllBytes(fileName));
            foreach (String line in text.Split(new String[] { EncryptionUtility.LINE_SPERATOR }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = line.IndexOf('=');
                map[line.Substring(0, index)] = line.Substring(index + 1);
            }
            return map;
        }

        /// <summary>
        /// Each line of the input through the converter, then through the corrections, into the
        /// output.
        /// </summary>
        private void convertInput(Func<String, String> converter)
        {
            outputTextBox.Text = String.Join("\r\n", inputTextBox.Lines.Select(line => MongolianCorrection.correct(converter(line), map)));
        }

        private void menkSoftToolStripButton_Click(object sender, EventArgs e)
        {
            convertInput(MenkSoftConverter.convert);
        }

        private void sianBiligToolStripButton_Click(object sender, EventArgs e)
        {
            convertInput(SainBiligConverter.convert);
        }

        private void fangZhengToolStripButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                convertFangZhengFile(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// The file's text goes into the input; its Mongolian glyphs are MenkSoft codes, so it is
        /// then converted as MenkSoft text.
        /// </summary>
        internal void convertFangZhengFile(String fileName)
        {
            inputTextBox.Text = FangZhengConverter.convert(File.ReadAllBytes(fileName), includeCommandCheckBox.Checked);
            convertInput(MenkSoftConverter.convert);
        }

        private void copyToolStripButton_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText refuses an empty string.
            if (outputTextBox.Text.Length > 0)
            {
                Clipboard.SetText(outputTextBox.Text);
            }
        }

        private void pasteToolStripButton_Click(object sender, EventArgs e)
        {
            inputTextBox.Text = Clipboard.GetText();
        }

        private void saveToolStripButton_Click(object sender, EventArgs e)
        {
            if (outputTextBox.Text.Length == 0)
            {
                MessageBox.Show(this, "There is nothing to save.", Text);
            }
            else if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                saveOutput(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Writes the output's text to the file as UTF-8.
        /// </summary>
        internal void saveOutput(String fileName)
        {
            File.WriteAllText(fileName, outputTextBox.Text, Encoding.UTF8);
        }

        private void fontToolStripButton_Click(object sender, EventArgs e)
        {
            fontDialog1.Font = inputTextBox.Font;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                inputTextBox.Font = fontDialog1.Font;
                outputTextBox.Font = fontDialog1.Font;
            }
        }

        private void helpToolStripButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this,
                "MenkSoft, SianBilig: convert the text in the left box, in that font's codes, to Unicode in the right box.\r\n" +
                "FangZheng: open a FangZheng 2000 file and convert it; the check box keeps its typesetting commands.\r\n" +
                "Copy: copy the converted text to the clipboard.\r\n" +
                "Paste: paste the clipboard's text into the left box.\r\n" +
                "Save: save the converted text to a UTF-8 file.\r\n" +
                "Font: choose the font of both boxes.\r\n" +
                "Close: close the program.",
                Text);
        }

        private void closeToolStripButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

using System;
using System.Collections;
using System.IO;
using System.Linq;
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
    }
}

using System;
using System.Windows.Forms;

namespace ToUnicodeMongolian
{
    /// <summary>
    /// The main window: legacy text in the input box, Unicode Mongolian in the output box, and a
    /// tool strip with the conversions and the clipboard, file and font tools.
    /// </summary>
    public partial class formMain : Form
    {
        public formMain()
        {
            InitializeComponent();
        }
    }
}

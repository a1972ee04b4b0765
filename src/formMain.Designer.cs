namespace ToUnicodeMongolian
{
    partial class formMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.menkSoftToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.sianBiligToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.fangZhengToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.pasteToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.fontToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.closeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.almasToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.includeCommandCheckBox = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.inputTextBox = new System.Windows.Forms.TextBox();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menkSoftToolStripButton,
            this.sianBiligToolStripButton,
            this.fangZhengToolStripButton,
            this.toolStripSeparator1,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator2,
            this.fontToolStripButton,
            this.helpToolStripButton,
            this.closeToolStripButton,
            this.almasToolStripLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 55);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // menkSoftToolStripButton
            // 
            this.menkSoftToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.MenkSoft;
            this.menkSoftToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.menkSoftToolStripButton.Name = "menkSoftToolStripButton";
            this.menkSoftToolStripButton.Size = new System.Drawing.Size(60, 52);
            this.menkSoftToolStripButton.Text = "MenkSoft";
            this.menkSoftToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.menkSoftToolStripButton.ToolTipText = "Convert MenkSoft text to Unicode";
            this.menkSoftToolStripButton.Click += new System.EventHandler(this.menkSoftToolStripButton_Click);
            // 
            // sianBiligToolStripButton
            // 
            this.sianBiligToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.SianBilig;
            this.sianBiligToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sianBiligToolStripButton.Name = "sianBiligToolStripButton";
            this.sianBiligToolStripButton.Size = new System.Drawing.Size(60, 52);
            this.sianBiligToolStripButton.Text = "SianBilig";
            this.sianBiligToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sianBiligToolStripButton.ToolTipText = "Convert SainBilig text to Unicode";
            this.sianBiligToolStripButton.Click += new System.EventHandler(this.sianBiligToolStripButton_Click);
            // 
            // fangZhengToolStripButton
            // 
            this.fangZhengToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.FangZheng;
            this.fangZhengToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fangZhengToolStripButton.Name = "fangZhengToolStripButton";
            this.fangZhengToolStripButton.Size = new System.Drawing.Size(66, 52);
            this.fangZhengToolStripButton.Text = "FangZheng";
            this.fangZhengToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fangZhengToolStripButton.ToolTipText = "Open a FangZheng 2000 file and convert it to Unicode";
            this.fangZhengToolStripButton.Click += new System.EventHandler(this.fangZhengToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.Copy;
            this.copyToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new System.Drawing.Size(36, 52);
            this.copyToolStripButton.Text = "Copy";
            this.copyToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.copyToolStripButton.Click += new System.EventHandler(this.copyToolStripButton_Click);
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.Paste;
            this.pasteToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new System.Drawing.Size(39, 52);
            this.pasteToolStripButton.Text = "Paste";
            this.pasteToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pasteToolStripButton.Click += new System.EventHandler(this.pasteToolStripButton_Click);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.Save;
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(36, 52);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // fontToolStripButton
            // 
            this.fontToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.Font;
            this.fontToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fontToolStripButton.Name = "fontToolStripButton";
            this.fontToolStripButton.Size = new System.Drawing.Size(36, 52);
            this.fontToolStripButton.Text = "Font";
            this.fontToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fontToolStripButton.Click += new System.EventHandler(this.fontToolStripButton_Click);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.Help;
            this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new System.Drawing.Size(36, 52);
            this.helpToolStripButton.Text = "Help";
            this.helpToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.helpToolStripButton.Click += new System.EventHandler(this.helpToolStripButton_Click);
            // 
            // closeToolStripButton
            // 
            this.closeToolStripButton.Image = global::ToUnicodeMongolian.Properties.Resources.Close;
            this.closeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.closeToolStripButton.Name = "closeToolStripButton";
            this.closeToolStripButton.Size = new System.Drawing.Size(40, 52);
            this.closeToolStripButton.Text = "Close";
            this.closeToolStripButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.closeToolStripButton.Click += new System.EventHandler(this.closeToolStripButton_Click);
            // 
            // almasToolStripLabel
            // 
            this.almasToolStripLabel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.almasToolStripLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.almasToolStripLabel.Image = global::ToUnicodeMongolian.Properties.Resources.Almas;
            this.almasToolStripLabel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.almasToolStripLabel.Name = "almasToolStripLabel";
            this.almasToolStripLabel.Size = new System.Drawing.Size(96, 52);
            // 
            // includeCommandCheckBox
            // 
            this.includeCommandCheckBox.AutoSize = true;
            this.includeCommandCheckBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.includeCommandCheckBox.Location = new System.Drawing.Point(0, 55);
            this.includeCommandCheckBox.Name = "includeCommandCheckBox";
            this.includeCommandCheckBox.Padding = new System.Windows.Forms.Padding(6, 3, 0, 3);
            this.includeCommandCheckBox.Size = new System.Drawing.Size(784, 23);
            this.includeCommandCheckBox.TabIndex = 1;
            this.includeCommandCheckBox.Text = "Keep the typesetting commands of FangZheng files";
            this.includeCommandCheckBox.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 78);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.inputTextBox);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.outputTextBox);
            this.splitContainer1.Size = new System.Drawing.Size(784, 483);
            this.splitContainer1.SplitterDistance = 390;
            this.splitContainer1.TabIndex = 2;
            // 
            // inputTextBox
            // 
            this.inputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputTextBox.Location = new System.Drawing.Point(0, 0);
            this.inputTextBox.MaxLength = 0;
            this.inputTextBox.Multiline = true;
            this.inputTextBox.Name = "inputTextBox";
            this.inputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.inputTextBox.Size = new System.Drawing.Size(390, 483);
            this.inputTextBox.TabIndex = 0;
            this.inputTextBox.WordWrap = false;
            // 
            // outputTextBox
            // 
            this.outputTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputTextBox.Location = new System.Drawing.Point(0, 0);
            this.outputTextBox.MaxLength = 0;
            this.outputTextBox.Multiline = true;
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.outputTextBox.Size = new System.Drawing.Size(390, 483);
            this.outputTextBox.TabIndex = 0;
            this.outputTextBox.WordWrap = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "FangZheng 2000 files|*.*";
            this.openFileDialog1.Title = "Open a FangZheng 2000 file";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            // 
            // formMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.includeCommandCheckBox);
            this.Controls.Add(this.toolStrip1);
            this.Name = "formMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ToUnicodeMongolian";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        internal System.Windows.Forms.ToolStripButton menkSoftToolStripButton;
        internal System.Windows.Forms.ToolStripButton sianBiligToolStripButton;
        private System.Windows.Forms.ToolStripButton fangZhengToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton copyToolStripButton;
        internal System.Windows.Forms.ToolStripButton pasteToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton fontToolStripButton;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        internal System.Windows.Forms.ToolStripButton closeToolStripButton;
        private System.Windows.Forms.ToolStripLabel almasToolStripLabel;
        internal System.Windows.Forms.CheckBox includeCommandCheckBox;
        private System.Windows.Forms.SplitContainer splitContainer1;
        internal System.Windows.Forms.TextBox inputTextBox;
        internal System.Windows.Forms.TextBox outputTextBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FontDialog fontDialog1;
    }
}

/*
 * A plain text editor for script files. Open loads the whole chosen file into the box and Save
 * writes the box's text to the chosen file. After either one, the title bar shows that file's
 * path.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GTAbrowser
{
    //Writes fastman92 IMG Console scripts: one command a line, such as -open "C:\\file.img", -rebuild, -close
    public class Editor : Form
    {
        /// <summary>
        /// There are two filter entries, each a label|pattern pair, and the first one, .txt, is
        /// selected when a dialog opens.
        /// </summary>
        private string filter = "Script Files(*.txt)|*.txt|All Files (*.*)|*.*";

        public Editor()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg1 = new OpenFileDialog();
            dlg1.Filter = filter;
            dlg1.InitialDirectory = Directory.GetCurrentDirectory();
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // which matters because Settings and RunScript find settings.cfg through
            // Directory.GetCurrentDirectory.
            dlg1.RestoreDirectory = true;
            if (dlg1.ShowDialog() == DialogResult.OK)
            {
                richTextBox1.Text = File.ReadAllText(dlg1.FileName);
                this.Text = "Script Editor - " + dlg1.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg1 = new SaveFileDialog();
            dlg1.Filter = filter;
            dlg1.InitialDirectory = Directory.GetCurrentDirectory();
            dlg1.RestoreDirectory = true;
            if (dlg1.ShowDialog() == DialogResult.OK)
            {
                // WriteAllText replaces an existing file's whole content rather than appending to
                // it.
                File.WriteAllText(dlg1.FileName, richTextBox1.Text);
                this.Text = "Script Editor - " + dlg1.FileName;
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 12);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(600, 400);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 420);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Open...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(108, 420);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "Save...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Editor
            // 
            this.ClientSize = new System.Drawing.Size(624, 462);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.richTextBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Editor";
            this.Text = "Script Editor";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}

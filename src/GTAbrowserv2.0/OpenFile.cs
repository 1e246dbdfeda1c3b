/*
 * Read-only text window: the public constructor loads a whole file and shows its path as the
 * title, while subclasses fill the box themselves.
 */
using System.IO;
using System.Windows.Forms;

namespace GTAbrowser
{
    public class OpenFile : Form
    {
        protected OpenFile()
        {
            InitializeComponent();
        }

        public OpenFile(string path) : this()
        {
            this.Text = path;
            // Throws if the file cannot be read, so no window is created.
            richTextBox1.Text = File.ReadAllText(path);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.TabIndex = 0;
            // 
            // OpenFile
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.richTextBox1);
            this.Name = "OpenFile";
            this.ResumeLayout(false);
        }

        #endregion

        protected System.Windows.Forms.RichTextBox richTextBox1;
    }
}

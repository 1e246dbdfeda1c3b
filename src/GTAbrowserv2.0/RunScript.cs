/*
 * Runs a chosen script file through the console program whose path is the first line of
 * settings.cfg, then shows what that program printed. Run blocks the form until the program exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GTAbrowser
{
    //Runs a fastman92 IMG Console script with the console named in settings.cfg
    public class RunScript : Form
    {
        public RunScript()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // Keeps the current directory unchanged, because the Run button looks for settings.cfg
            // there.
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = ofd.FileName;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            string settingsfile = Directory.GetCurrentDirectory() + "\\settings.cfg";
            if (!File.Exists(settingsfile))
            {
                MessageBox.Show("Could not find settings file. Go to settings and save your settings.");
            }
            else
            {
                Process p = new Process();
                // Redirecting standard output requires UseShellExecute to be false.
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                // An empty settings.cfg makes this indexing throw IndexOutOfRangeException.
                p.StartInfo.FileName = File.ReadAllLines(settingsfile)[0];
                // Doubles each backslash to match the quoted form of the script lines, so
                // C:\mods\a.txt is passed as "C:\\mods\\a.txt".
                p.StartInfo.Arguments = "-script \"" + textBox1.Text.Replace("\\", "\\\\") + "\"";
                p.Start();
                // The output is read to its end before waiting, because the child could block on a
                // full output pipe if nobody drains it.
                richTextBox1.Text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                p.Close();
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(400, 26);
            this.textBox1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(418, 10);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Browse...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(514, 10);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "Run";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 48);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(592, 300);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.Text = "";
            // 
            // RunScript
            // 
            this.ClientSize = new System.Drawing.Size(616, 360);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RunScript";
            this.Text = "Run Script";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}

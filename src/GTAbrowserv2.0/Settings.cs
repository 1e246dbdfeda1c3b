/*
 * Shows and stores the console program's path. The constructor displays the first line of
 * settings.cfg if that file exists, and Browse rewrites the file.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GTAbrowser
{
    public class Settings : Form
    {
        /// <summary>
        /// This is evaluated once, when the form is built, from whatever the current directory is
        /// at that moment.
        /// </summary>
        private string settingsfile = Directory.GetCurrentDirectory() + "\\settings.cfg";

        public Settings()
        {
            InitializeComponent();
            if (File.Exists(settingsfile))
            {
                // An empty settings.cfg would throw IndexOutOfRangeException here.
                textBox1.Text = File.ReadAllLines(settingsfile)[0];
            }
        }

        //Saves the chosen fastman92 IMG Console as the first line of settings.cfg
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.RestoreDirectory = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = new FileInfo(ofd.FileName).FullName;
                // Replaces the whole file with this single line.
                File.WriteAllLines(settingsfile, new string[] { textBox1.Text });
            }
            ofd.Dispose();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "fastman92 IMG Console:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 38);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(400, 26);
            this.textBox1.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(418, 36);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 2;
            this.button1.Text = "Browse...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Settings
            // 
            this.ClientSize = new System.Drawing.Size(520, 80);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Settings";
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
    }
}

/*
 * Copies a fixed list of top-level folders from copyFrom to copyTo on a worker thread while this
 * window shows one bar step per folder; Progress2 swaps the two paths in its constructor, before
 * Load reads them. Load sets the bar's range and starts the thread. The thread posts every UI
 * change through BeginInvoke and finally posts the close.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace GTAbrowser
{
    //Restores the game: copies the folders of the backup back into the game folder
    public class Progress : Form
    {
        /// <summary>
        /// Stays "NO" if an exception ends the copy early.
        /// </summary>
        public string isdone = "NO";
        /// <summary>
        /// This flag is only changed inside the posted lambda, so FormClosing reads it on the same
        /// thread that writes it.
        /// </summary>
        private bool copying = true;
        protected string copyFrom = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\";
        protected string copyTo = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
        private string[] folders = { "anim", "audio", "CLEO", "data", "models", "movies", "ReadMe", "scripts", "text" };

        public Progress()
        {
            InitializeComponent();
        }

        private void Progress_Load(object sender, EventArgs e)
        {
            // For example, nine folders give Maximum 9, and each folder adds one step, even a
            // folder that is missing.
            progressBar1.Maximum = folders.Length;
            // Load runs once the window handle exists, and BeginInvoke from the worker thread
            // needs that handle.
            new Thread(CopyFolders).Start();
        }

        //Copies on its own thread, so the window shows the bar and answers while the files are copied
        private void CopyFolders()
        {
            try
            {
                foreach (string folder in folders)
                {
                    if (Directory.Exists(copyFrom + folder))
                    {
                        CopyFolder(copyFrom + folder, copyTo + folder);
                    }
                    BeginInvoke(new MethodInvoker(() => progressBar1.Value++));
                }
                isdone = "YES";
            }
            catch (Exception error)
            {
                // The folders not yet reached are left uncopied.
                BeginInvoke(new MethodInvoker(() => Application.OnThreadException(error)));
            }
            BeginInvoke(new MethodInvoker(() =>
            {
                // This has to come before Close, or FormClosing would cancel that Close.
                copying = false;
                Close();
            }));
        }

        //Stays open until the copy ends: the caller reads the game folders once ShowDialog returns
        private void Progress_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = copying;
        }

        private void CopyFolder(string sourceFolder, string destFolder)
        {
            Directory.CreateDirectory(destFolder);
            foreach (string file in Directory.GetFiles(sourceFolder))
            {
                // With overwrite set to true, existing files are replaced, while files that exist
                // only in the destination stay.
                File.Copy(file, Path.Combine(destFolder, Path.GetFileName(file)), true);
            }
            foreach (string folder in Directory.GetDirectories(sourceFolder))
            {
                CopyFolder(folder, Path.Combine(destFolder, Path.GetFileName(folder)));
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 12);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 30);
            this.progressBar1.TabIndex = 0;
            // 
            // Progress
            // 
            this.ClientSize = new System.Drawing.Size(384, 54);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Progress";
            this.Text = "Restoring GTA SA";
            this.Load += new System.EventHandler(this.Progress_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Progress_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
    }
}

/*
 * Runs a two-pane file manager and a front end for IMG archives. The panes move, delete and open
 * files between the current user's Downloads folder and a fixed game install folder under Program
 * Files. Each tree view sets the folder its pane works on (downloadFullPath and GTAFullPath), and
 * the handlers build source and target paths from those fields before refreshing the matching tree
 * or list box. Archive actions share currentIMG and the isIMGloaded flag, which a load sets. Each
 * archive action writes a short script into temp_scripts under the working directory and passes
 * its path to RunFastman, which starts the executable named on the first line of settings.cfg and
 * blocks until it exits. Contents are listed by exporting the whole archive into temp_scripts,
 * listing the file names found there and then deleting the folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace GTAbrowser
{
    public class Form1 : Form
    {
        /// <summary>
        /// Folder whose files fill listBox1. It starts at the Downloads root, becomes the clicked
        /// node's FullPath in treeView1, and refreshtreeview resets it to the root. Moving,
        /// deleting, folder creation and queueing from listBox1 all build paths from it. Example:
        /// clicking child "mods" under the root gives "C:\Users\&lt;name&gt;\Downloads\\mods",
        /// because FullPath joins node texts with a backslash and the root text already ends in
        /// one. Windows path handling treats the doubled separator like a single one.
        /// </summary>
        private string downloadFullPath;
        /// <summary>
        /// Counterpart of downloadFullPath for the right pane. It is set by clicks in treeView2,
        /// reset to the install root by refreshtreeview2, and read by the moves, deletes and folder
        /// creation on listBox2.
        /// </summary>
        private string GTAFullPath;
        /// <summary>
        /// Text of the last clicked node in treeView1; it is used only to build the captions of
        /// groupBox3 and groupBox8.
        /// </summary>
        private string selected;
        /// <summary>
        /// Text of the last clicked node in treeView2; it is used only for the groupBox4 caption.
        /// </summary>
        private string selectedGTA;
        /// <summary>
        /// Login name of the Windows account, used to build the C:\Users\&lt;name&gt;\Downloads and
        /// Documents paths, so those paths assume the profile lives under C:\Users.
        /// </summary>
        private string userName = System.Environment.UserName;
        private string IMGselected;
        /// <summary>
        /// Full path of the archive every script targets. openIMGToolStripMenuItem_Click and
        /// buttonLoad_Click set it, and rebuild, export, rename, delete, add and ReLoadIMG read it.
        /// </summary>
        private string currentIMG;
        /// <summary>
        /// Working directory captured when the form is built. settings.cfg, the temp_scripts folder
        /// and the GTAbrowserLog folder all live under it. openIMGToolStripMenuItem_Click and
        /// ReLoadIMG read the working directory again into a local with the same name.
        /// </summary>
        private string currentpath = System.IO.Directory.GetCurrentDirectory();
        /// <summary>
        /// String flag holding "NO" or "YES". A successful open or load sets it to "YES", and
        /// nothing here sets it back. The archive actions test it before touching currentIMG.
        /// </summary>
        private string isIMGloaded= "NO";
        /// <summary>
        /// String flag holding "NO" or "YES". Sending files to the queue sets "YES", and only Clear
        /// List sets "NO" again. buttonAddToIMG_Click and the queue menu items check it before
        /// acting.
        /// </summary>
        private string filesInQueue = "NO";
        /// <summary>
        /// Path of the external archive executable, taken from the first line of settings.cfg.
        /// RunFastman and runfastman92ToolStripMenuItem_Click read the file again before every run,
        /// so this field only caches the last value read.
        /// </summary>
        private string fastmanpath = "";
        private string[] game_paths = {
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\anim",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio\\CONFIG",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio\\SFX",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio\\streams",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO\\CLEO_SAVES",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO\\CLEO_TEXT",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\Imran",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\david",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\Craig",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\ChrisM",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\chris",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\andyd",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\Allowed",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Icons",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\country",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\generic",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\interior",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\LA",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\leveldes",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\SF",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\vegas",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\veh_mods",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Paths",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\script",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\coll",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\generic",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\grass",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\txd",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\movies",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\ReadMe",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\scripts",
                    "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\text",
                    };
        /// <summary>
        /// Only builds the designer controls; the folder scans and list filling wait for the Load
        /// event.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Empties listBox1, listBox2 and listBoxIMGlist before rescanning, because LoadInitLists
        /// only appends and would otherwise duplicate every entry.
        /// </summary>
        public void clearAll()
        {
            listBox1.Items.Clear();
            listBox2.Items.Clear();
            listBoxIMGlist.Items.Clear();
            LoadInitLists();
        }

        /// <summary>
        /// Startup order: read settings, fix the two root paths, configure the list boxes, seed
        /// both trees, then fill the lists through clearAll.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //Reset form1 size
            this.Height = 640;
            this.Width = 1120;
            this.Text = "GTAezTool by AlmeZo and QuaveTec";

            String[] lines;

            // Only the first line of settings.cfg is used. A missing file shows a message but
            // startup continues, and any later archive action reports the missing file again
            // through RunFastman.
            if (File.Exists(currentpath + "\\settings.cfg"))
            {
                lines = System.IO.File.ReadAllLines(currentpath + "\\settings.cfg");
                fastmanpath = lines[0];
            }
            else
            {
                MessageBox.Show("No settings file found please set your settings and restart the application.");
            }

            
            // Both panes start at fixed roots. The Downloads root is later compared by exact
            // string to stop deletion of the root folder, so it must keep this exact form,
            // trailing backslash included.
            downloadFullPath = "C:\\Users\\" + userName + "\\Downloads\\";
            GTAFullPath = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
            //Set the any listBox to horizontal scroll bar
            listBox1.HorizontalScrollbar = true;
            listBox2.HorizontalScrollbar = true;
            listBox1.HorizontalScrollbar = true;
            //Set the file listboxes to selection mode multi extended.
            listBox1.SelectionMode = SelectionMode.MultiExtended;
            // MultiExtended allows Shift and Ctrl range selection, which is why the move, delete
            // and queue handlers loop over SelectedItems rather than SelectedItem.
            listBox2.SelectionMode = SelectionMode.MultiExtended;
            listBoxFileQueue.SelectionMode = SelectionMode.MultiExtended;
            listBoxFolderIMGfiles.SelectionMode = SelectionMode.MultiExtended;
            listBoxIMGLoaded.HorizontalScrollbar = true;
            listBoxFileQueue.HorizontalScrollbar = true;
            listBoxFolderIMGfiles.HorizontalScrollbar = true;
            listBoxIMGLoaded.SelectionMode = SelectionMode.MultiExtended;

            //Set the folder trees
            var node = new TreeNode("C:\\Users\\" + userName + "\\Downloads\\");
            treeView1.Nodes.Add(node);
            // Fills only the first level of subfolders; deeper levels are loaded on demand when a
            // node is expanded.
            FillChildNodes(node);
            treeView1.Nodes[0].Expand();
            string pathdownloads = "C:\\Users\\" + userName + "\\Downloads\\";
            groupBox1.Text = pathdownloads;

            var node2 = new TreeNode("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\");
            treeView2.Nodes.Add(node2);
            FillChildNodes(node2);
            treeView2.Nodes[0].Expand();
            string folderpath = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
            groupBox5.Text = folderpath;

            //No IMG loaded yet
            groupBox10.Text = "No IMG Loaded.";

            // Fills listBox1, listBox2, listBoxIMGlist and listBoxFolderIMGfiles last, after the
            // roots and controls above are set.
            clearAll(); //Loads Text Files and IMG files
        }

        /// <summary>
        /// Fills the lists from the fixed roots rather than from downloadFullPath and GTAFullPath.
        /// It also sets the group box captions that tell the user which folder each list shows.
        /// </summary>
        private void LoadInitLists()
        {
            //Load Files in \Downloads
            string[] downloads = Directory.GetFiles("C:\\Users\\" + userName + "\\Downloads\\");
            foreach (var item in downloads)
            {
                listBox1.Items.Add(Path.GetFileName(item));
            }
            groupBox3.Text = "Files in C:\\Users\\" + userName + "\\Downloads\\";
            //Load files in GTA SA main dir
            string[] file = Directory.GetFiles("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\");
            foreach (var item in file)
            {
                listBox2.Items.Add(Path.GetFileName(item));
            }
            groupBox4.Text = "Files in C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
            //Load all IMG files in folder
            String[] subDirectories = Directory.GetDirectories("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\");
            foreach (string subdirectory in subDirectories)
            {
                String[] imgfiles = Directory.GetFiles(subdirectory, "*.img");
                foreach (var item in imgfiles)
                {
                    // Skips any path containing "original". Contains is an ordinal, case-sensitive
                    // match, so a folder named "Original" would still be listed.
                    if (!item.Contains("original"))
                    {
                        // Stores only the file name. openIMGToolStripMenuItem_Click has to search
                        // the subfolders again to recover the full path.
                        listBoxIMGlist.Items.Add(Path.GetFileName(item));
                    }
                }
            }
            groupBox7.Text = "IMG files in C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
            //ALL TXD FILE SCAN
            groupBox8.Text = "All .txd/.dff files in ..\\Downloads";
            //Get all DFF from folders
            string[] txdfiles = Directory.GetFiles("C:\\Users\\" + userName + "\\Downloads\\", "*.txd", SearchOption.AllDirectories);
            string[] dfffiles = Directory.GetFiles("C:\\Users\\" + userName + "\\Downloads\\", "*.dff", SearchOption.AllDirectories);

            List<string> allfiles = new List<string>();
            allfiles.AddRange(txdfiles);
            allfiles.AddRange(dfffiles);

            foreach (var item in allfiles)
            {
                listBoxFolderIMGfiles.Items.Add(item);
            }
        }

        //Btn transfers file from selected(in listBox1) folder to the GTA SA main folder
        private void btnToCleo_Click(object sender, EventArgs e)
        {
            // Moves each selected file by copying with overwrite and then deleting the source. The
            // first IOException shows its message and returns, which stops the rest of the batch
            // and skips the list refresh.
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Started file move on " + dt.ToString() + "\n");

            foreach (var item in listBox1.SelectedItems)
            {
                // Each file is taken from downloadFullPath, the folder last clicked in treeView1,
                // and placed in GTAFullPath, the folder last clicked in treeView2.
                string pathFrom = downloadFullPath;
                string pathTo = GTAFullPath;
                string filename = item.ToString();
                string sourceFile = System.IO.Path.Combine(pathFrom, filename);
                string destFile = System.IO.Path.Combine(pathTo, filename);

                if (System.IO.File.Exists(sourceFile))
                {
                    try
                    {
                        System.IO.File.Copy(sourceFile, destFile, true);
                        System.IO.File.Delete(sourceFile);
                    }
                    catch (System.IO.IOException e1)
                    {
                        MessageBox.Show(e1.Message);
                        return;
                    }

                }
                richTextBox1.AppendText("File " + pathFrom + "\\" + filename + " moved to " + pathTo + "\\" + filename + "\n");
            }
            // Both lists are rebuilt from disk rather than edited in place, so they also pick up
            // files that other programs changed.
            refreshCleoFileList();
            refreshDownloadsFileList();
        }

        //Folder expansion of download treeview
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            listBox1.Items.Clear();

            selected = e.Node.Text;
            string path = e.Node.FullPath;
            downloadFullPath = path;
            groupBox3.Text = "Files in " + selected;
            string[] file = Directory.GetFiles(path);
            
            foreach (var item in file)
            {
                listBox1.Items.Add(Path.GetFileName(item));
            }

            //Load files from foler into listboxfolderfiles
            listBoxFolderIMGfiles.Items.Clear();
            groupBox8.Text = "All .txd/.dff files in " + selected;
            //Get all DFF from folders
            string[] txdfiles = Directory.GetFiles(path, "*.txd", SearchOption.AllDirectories);
            string[] dfffiles = Directory.GetFiles(path, "*.dff", SearchOption.AllDirectories);

            List<string> allfiles = new List<string>();
            allfiles.AddRange(txdfiles);
            allfiles.AddRange(dfffiles);

            foreach (var item in allfiles)
            {
                listBoxFolderIMGfiles.Items.Add(item);
            }
        }

        /// <summary>
        /// Lazy tree loading: it adds one child per subfolder and gives each child a single "*"
        /// placeholder, so the expand glyph shows before that folder is read. An exception, for
        /// example access denied, is shown in a message box, and any children added before it stay
        /// in place.
        /// </summary>
        private void FillChildNodes(TreeNode node)
        {
            try
            {
                var dir = new DirectoryInfo(node.FullPath);

                foreach (DirectoryInfo subdir in dir.GetDirectories())
                {
                    var childNode = new TreeNode(subdir.Name);
                    node.Nodes.Add(childNode);
                    childNode.Nodes.Add("*");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // A "*" first child means the node has never been loaded. It is swapped for real
            // subfolders once; later expansions keep the loaded children and do not read the disk
            // again.
            if (e.Node.Nodes[0].Text == "*")
            {
                e.Node.Nodes.Clear();
                FillChildNodes(e.Node);
            }
        }

        /// <summary>
        /// Deletes the selected listBox1 files from downloadFullPath. Each log line is written
        /// before its delete is attempted. An IOException shows its message and returns before the
        /// list is refreshed.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Started file delete on " + dt.ToString() + "\n");
            if (listBox1.SelectedItems != null)
            {
                foreach (var item in listBox1.SelectedItems)
                {
                  
                    string pathTo = downloadFullPath;
                    // The name is joined with a manual backslash. At the root, which already ends
                    // in one, this gives a doubled separator that Windows path handling accepts.
                    string filename = "\\" + item.ToString();
                    string destFile = pathTo + filename;
                    richTextBox1.AppendText("File " + destFile + " deleted.\n");
                    if (System.IO.File.Exists(destFile))
                    {
                        try
                        {
                            System.IO.File.Delete(destFile);
                        }
                        catch (System.IO.IOException e1)
                        {
                            MessageBox.Show(e1.Message);
                            return;
                        }
                    }
                }
                ClearlistBox1();
                refreshDownloadsFileList();
            }
            else
            {
                MessageBox.Show("Please select file(s) for deletion.");
            }
        }

        //Refreshes the download filepath tab1
        private void refreshDownloadsFileList()
        {
            ClearlistBox1();
            string[] file = Directory.GetFiles(downloadFullPath);
            foreach (var item in file)
            {
                listBox1.Items.Add(Path.GetFileName(item));
            }
        }

        private void ClearlistBox1()
        {
            listBox1.Items.Clear();
        }

        private void ClearCleoFilesBox()
        {
            listBox2.Items.Clear();
        }

        /// <summary>
        /// Same as refreshDownloadsFileList for listBox2 and GTAFullPath; restore, backup and
        /// folder deletion also call it after they change the install tree.
        /// </summary>
        private void refreshCleoFileList()
        {
            ClearCleoFilesBox();
            string[] file = Directory.GetFiles(GTAFullPath);
            foreach (var item in file)
            {
                listBox2.Items.Add(Path.GetFileName(item));
            }
        }

        /// <summary>
        /// Right-pane version of the file delete. It uses GTAFullPath and stops at the first
        /// IOException in the same way.
        /// </summary>
        private void deleteToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Started file delete on " + dt.ToString() + "\n");
            if (listBox2.SelectedItems != null)
            {
                foreach (var item in listBox2.SelectedItems)
                {
              
                    string pathTo = GTAFullPath;
                    string filename = "\\" + item.ToString();
                    string destFile = pathTo + filename;

                    richTextBox1.AppendText("File " + destFile + " deleted.\n");
                    if (System.IO.File.Exists(destFile))
                    {
                        try
                        {
                            System.IO.File.Delete(destFile);

                        }
                        catch (System.IO.IOException e1)
                        {
                            MessageBox.Show(e1.Message);
                            return;
                        }
                    }
                }
                refreshCleoFileList();
            }
            else
            {
                MessageBox.Show("Please select file(s) for deletion.");
                richTextBox1.AppendText("No files deleted.\n");
            }
        }

        /// <summary>
        /// Reverse move, from the game folder to the Downloads folder. The names keep the meaning
        /// they have in btnToCleo_Click: pathFrom is still the Downloads folder and pathTo the game
        /// folder, so here the source comes from pathTo and the destination from pathFrom.
        /// </summary>
        private void btnToDownloads_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Started file move on " + dt.ToString() + "\n");

            foreach (var item in listBox2.SelectedItems)
            {
                string pathFrom = downloadFullPath;
                string pathTo = GTAFullPath;
                string filename = item.ToString();
                string sourceFile = System.IO.Path.Combine(pathTo, filename);
                string destFile = System.IO.Path.Combine(pathFrom, filename);

                if (System.IO.File.Exists(sourceFile))
                {
                    try
                    {
                        System.IO.File.Copy(sourceFile, destFile, true);
                        System.IO.File.Delete(sourceFile);
                    }
                    catch (System.IO.IOException e1)
                    {
                        MessageBox.Show(e1.Message);
                        return;
                    }

                } 
                richTextBox1.AppendText("File " + pathTo + "\\" + filename + " moved to " + pathFrom + "\\" + filename + "\n");
            }
            refreshCleoFileList();
            refreshDownloadsFileList();
        }

        /// <summary>
        /// Recursively deletes downloadFullPath, the folder from the last node click. SelectedNode
        /// is only checked for null. The root guard is an exact string match, so it matches only
        /// the root path as built at startup or by a root-node click.
        /// </summary>
        private void deleteFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
 
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("Please select a folder to delete.");
                richTextBox1.AppendText("No files deleted.\n");
            }
            else
            {
                string path = downloadFullPath;
                if (path == "C:\\Users\\" + userName + "\\Downloads\\")
                {
                    MessageBox.Show("Can not delete the root ../Downloads directory.");
                    richTextBox1.AppendText("Folder " + path + " could not be deleted on " + dt.ToString() + "\n");
                }
                else
                {
                    if (Directory.Exists(path))
                    {
                        try
                        {
                            Directory.Delete(path, true);
                            richTextBox1.AppendText("Folder " + path + " deleted on " + dt.ToString() + "\n");
                        }
                        catch (IOException ioe)
                        {
                            MessageBox.Show(ioe.Message);
                        }
                    }
                }
                // Runs whether or not anything was deleted. It collapses the tree to the root and
                // resets downloadFullPath, so no action targets a folder that no longer exists.
                refreshtreeview();
                refreshDownloadsFileList();
            }
        }

        /// <summary>
        /// Rebuilds treeView1 from scratch with only the root's first level loaded. It also points
        /// downloadFullPath back at the Downloads root, because the previous folder may have been
        /// deleted or renamed.
        /// </summary>
        private void refreshtreeview()
        {
            treeView1.Nodes.Clear();
            var node = new TreeNode("C:\\Users\\" + userName + "\\Downloads\\");
            treeView1.Nodes.Add(node);
            FillChildNodes(node);
            treeView1.Nodes[0].Expand();
            downloadFullPath = "C:\\Users\\" + userName + "\\Downloads\\";
        }

        /// <summary>
        /// Rebuilds treeView2 in the same way and resets GTAFullPath to the install root.
        /// </summary>
        private void refreshtreeview2()
        {
            treeView2.Nodes.Clear();
            var node = new TreeNode("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\");
            treeView2.Nodes.Add(node);
            FillChildNodes(node);
            treeView2.Nodes[0].Expand();
            GTAFullPath = "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
        }

        /// <summary>
        /// Creates a folder under downloadFullPath with the name typed into the NewFileName dialog.
        /// </summary>
        private void createFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Started file move on " + dt.ToString() + "\n");
            if (treeView1.SelectedNode == null)
            {
                MessageBox.Show("Please select a path to create a folder under.");
            }
            else
            {
                //Input form to get folder name
                NewFileName newfolder = new NewFileName();
                newfolder.ShowDialog();
                // The name field is read once the modal dialog closes, however it was closed.
                // Directory.CreateDirectory returns without error when the folder already exists
                // and creates any missing parents.
                string appendname = "\\"+newfolder.name;
                string pathTo = downloadFullPath + appendname;
                System.IO.Directory.CreateDirectory(pathTo);
                richTextBox1.AppendText("Folder " + pathTo + " created on " + dt.ToString() + "\n");
                refreshtreeview();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("GTA SA Backup started on " + dt.ToString() + "\n");
                string[] dirs = { "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\anim",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\movies",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\ReadMe",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\scripts",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\text",
                              
                };

                string[] origdirs = { "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\anim",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\audio",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\CLEO",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\models",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\movies",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\ReadMe",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\scripts",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\text",

                };

                //Delete game directories if they exists...
                for (int i = 0; i < dirs.Length; i++)
                {
                    if (Directory.Exists(dirs[i]))
                    {
                        Directory.Delete(dirs[i]);
                    }
                      
                }

                //Create directories.
                for (int i = 0; i < dirs.Length; i++)
                {
                    if (!Directory.Exists(dirs[i]))
                    {
                        Directory.CreateDirectory(dirs[i]);
                    }
                        
                }
                //Copy the backup folders back into the game folders
                for (int i = 0; i < dirs.Length; i++)
                {
                    if (Directory.Exists(dirs[i]))
                    {
                        CopyFolder(origdirs[i], dirs[i]);
                    }
                        
                }

                refreshCleoFileList();
        }

        /// <summary>
        /// Copies a folder tree depth first: files at this level, then each subfolder through a
        /// recursive call. File.Copy is called without overwrite, so an existing file at the
        /// destination throws and ends the copy.
        /// </summary>
        public void CopyFolder(string sourceFolder, string destFolder)
        {
            if (!Directory.Exists(destFolder))
                Directory.CreateDirectory(destFolder);
            string[] files = Directory.GetFiles(sourceFolder);
            foreach (string file in files)
            {
                string name = Path.GetFileName(file);
                string dest = Path.Combine(destFolder, name);
                File.Copy(file, dest);
            }
            string[] folders = Directory.GetDirectories(sourceFolder);
            foreach (string folder in folders)
            {
                string name = Path.GetFileName(folder);
                string dest = Path.Combine(destFolder, name);
                CopyFolder(folder, dest);
                // A "Restored" line is logged after each subfolder finishes. Every call, recursive
                // ones included, also appends the finished line at the end, so one copy logs that
                // line once per folder.
                DateTime dt = DateTime.Now;
                richTextBox1.AppendText("Restored " + dest + " on " + dt.ToString() + "\n");
            }
            DateTime dt1 = DateTime.Now;
            richTextBox1.AppendText("GTA SA Backup finished on " + dt1.ToString() + "\n");
        }

        private void btnCreateRestore_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Creation of GTA SA Backup started on " + dt.ToString() + "\n");
            string[] dirs = { "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\anim",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\movies",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\ReadMe",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\scripts",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\text",
                              
                };

            string[] origdirs = { "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\anim",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\audio",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\CLEO",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\models",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\movies",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\ReadMe",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\scripts",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\text",

                };

            //Delete Directories if they exists...
            for (int i = 0; i < dirs.Length; i++)
            {
                if (Directory.Exists(origdirs[i]))
                {
                    Directory.Delete(origdirs[i]);
                }                 
            }

            //Create directories.
            for (int i = 0; i < dirs.Length; i++)
            {
                if (!Directory.Exists(origdirs[i]))
                {
                    Directory.CreateDirectory(origdirs[i]);
                }
                  
            }
            //Create Backup only copies into folders that exist
            for (int i = 0; i < dirs.Length; i++)
            {
                if (Directory.Exists(origdirs[i]))
                {
                    CopyFolder(dirs[i], origdirs[i]);
                    dt = DateTime.Now;
                    richTextBox1.AppendText("Backup of folder " + dirs[i] + " created on " + dt.ToString() + "\n");
                }
                  
            }

            dt = DateTime.Now;
            richTextBox1.AppendText("Creation of GTA SA Backup finished on " + dt.ToString() + "\n");
            refreshCleoFileList();
        }
        
        /// <summary>
        /// Logs the exit and closes the application; the log is written to disk only through
        /// buttonSaveLog_Click.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Application exit on " + dt.ToString() + "\n");
            Application.Exit();
        }

        /// <summary>
        /// With multi-select on, SelectedItem is the first selected entry, so only one file opens
        /// in a new non-modal OpenFile window.
        /// </summary>
        private void opentxtFileToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if(listBox1.SelectedItem == null)
            {
                MessageBox.Show("Please select a text file to open.");
            }

            else
            {
                string selectedfile = listBox1.SelectedItem.ToString();
                OpenFile newForm = new OpenFile(downloadFullPath + "\\" + selectedfile);
                newForm.Show();
            }          

        }

        /// <summary>
        /// Right-pane counterpart of treeView1_NodeMouseClick. It lists the clicked folder's files
        /// in listBox2 and does no .txd or .dff scan.
        /// </summary>
        private void treeView2_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            listBox2.Items.Clear();

            selectedGTA = e.Node.Text;
            string path = e.Node.FullPath;
            GTAFullPath = path;
            groupBox4.Text = "Files in " + selectedGTA;
            string[] file = Directory.GetFiles(path);
            foreach (var item in file)
            {
                listBox2.Items.Add(Path.GetFileName(item));
            }
        }

        /// <summary>
        /// Same lazy-load swap as treeView1_BeforeExpand, sharing FillChildNodes.
        /// </summary>
        private void treeView2_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node.Nodes[0].Text == "*")
            {
                e.Node.Nodes.Clear();
                FillChildNodes(e.Node);
            }
        }

        /// <summary>
        /// Opens the first selected listBox2 file, with its path built from GTAFullPath, in a
        /// non-modal OpenFile window.
        /// </summary>
        private void opentxtFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox2.SelectedItem == null)
            {
                MessageBox.Show("Please select a text file to open.");
            }

            else
            {
                string selectedfile = listBox2.SelectedItem.ToString();
                OpenFile newForm = new OpenFile(GTAFullPath + "\\" + selectedfile);
                newForm.Show();
            }

        }

        /// <summary>
        /// Recursively deletes GTAFullPath unless it equals the install root exactly. The tree and
        /// list are refreshed whether or not the delete happened.
        /// </summary>
        private void deleteFolderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            if (treeView2.SelectedNode == null)
            {
                MessageBox.Show("Please select a folder to delete.");
            }
            else
            {
                string path = GTAFullPath;
                if (path == "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\")
                {
                    MessageBox.Show("Can not delete the root ..\\GTA San Andreas\\ directory.");
                }
                else
                {
                    if (Directory.Exists(path))
                    {
                        try
                        {
                            Directory.Delete(path, true);
                            richTextBox1.AppendText("Folder " + path + " deleted on " + dt.ToString() + "\n");
                        }
                        catch (IOException ioe)
                        {
                            MessageBox.Show(ioe.Message);
                        }
                    }
                }
                refreshtreeview2();
                refreshCleoFileList();
            }
        }

        /// <summary>
        /// Creates a named folder under GTAFullPath, the folder last clicked in treeView2, and then
        /// reloads treeView2 from the root.
        /// </summary>
        private void createFolderToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            if (treeView2.SelectedNode == null)
            {
                MessageBox.Show("Please select a path to create a folder under.");
            }
            else
            {
                //Input form to get folder name
                NewFileName newfolder = new NewFileName();
                newfolder.ShowDialog();
                string appendname = "\\" + newfolder.name;
                string pathTo = GTAFullPath + appendname;
                System.IO.Directory.CreateDirectory(pathTo);
                richTextBox1.AppendText("Folder " + pathTo + " created on " + dt.ToString() + "\n");
                refreshtreeview2();
            }
        }

        /// <summary>
        /// Restore is allowed only when the "original files" backup folder exists. It deletes nine
        /// top-level content folders recursively, leaves files in the root and the backup folder
        /// alone, recreates an empty folder skeleton, and then shows the Progress dialog modally.
        /// The method itself copies nothing back.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Restore of GTA SA started on " + dt.ToString() + "\n");
            if (Directory.Exists("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files"))
            {
                // "original files" is absent from this list, so the backup survives the recursive
                // deletes below.
                string[] dirs = { "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\anim",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\movies",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\ReadMe",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\scripts",
                              "C:\\Program Files\\Rockstar Games\\GTA San Andreas\\text",

                };

                foreach (string dir in dirs)
                {
                    if (Directory.Exists(dir))
                    {
                        Directory.Delete(dir, true);
                    }
                }

                // CreateDirectory also builds missing parents. For example the audio\CONFIG line
                // recreates audio as well, which is why audio, CLEO, data and models have no lines
                // of their own.
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\anim");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio\\CONFIG");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio\\SFX");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\audio\\streams");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO\\CLEO_SAVES");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\CLEO\\CLEO_TEXT");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\Imran");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\david");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\Craig");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\ChrisM");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\chris");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\andyd");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Decision\\Allowed");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Icons");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\country");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\generic");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\interior");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\LA");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\leveldes");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\SF");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\vegas");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\maps\\veh_mods");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\Paths");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\data\\script");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\coll");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\generic");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\grass");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\models\\txd");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\movies");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\ReadMe");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\scripts");
                Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\text");

                // The refresh before the dialog shows the empty skeleton; the refresh after it
                // shows whatever the folders hold once the dialog closes.
                refreshtreeview2();
                refreshCleoFileList();
                Progress restore = new Progress();
                restore.ShowDialog();

                dt = DateTime.Now;
                richTextBox1.AppendText("Restore finished on " + dt.ToString() + "\n");

                refreshtreeview2();
                refreshCleoFileList();
                // The archive list is rescanned only after restore, because the restored folders
                // may hold different .img files.
                refreshIMGlist();
            }
            else
            {
                MessageBox.Show("Your backup folder ..\\GTA San Andreas\\original files is missing. Can not restore your game from GTAbrowser.");
            }
        }

        //Refresh IMG list
        public void refreshIMGlist()
        {
            listBoxIMGlist.Items.Clear();
            String[] subDirectories = Directory.GetDirectories("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\");
            foreach (string subdirectory in subDirectories)
            {
                String[] imgfiles = Directory.GetFiles(subdirectory, "*.img");
                foreach (var item in imgfiles)
                {
                    if (!item.Contains("original"))
                    {
                        listBoxIMGlist.Items.Add(Path.GetFileName(item));
                    }
                }
            }
            groupBox7.Text = "IMG files in C:\\Program Files\\Rockstar Games\\GTA San Andreas\\";
        }

        /// <summary>
        /// Backup creation. The "started" line is logged before the OK/Cancel warning, so it
        /// appears even when the user cancels. The backup skeleton is built only when "original
        /// files" does not exist yet, and Progress2 is then shown modally.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Creation of GTA SA backup started on " + dt.ToString() + "\n");

            if (MessageBox.Show("!!!!!!WARNING ONLY USE THIS ON A FRESH INSTALL OF GTA SA WITH CLEO INSTALLED!!!!!!!", "Warning", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                if (!Directory.Exists("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files"))
                {
                    // Mirrors the skeleton that button2_Click recreates, inside "original files".
                    // CreateDirectory builds the intermediate folders.
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\anim");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\audio\\CONFIG");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\audio\\SFX");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\audio\\streams");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\CLEO\\CLEO_SAVES");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\CLEO\\CLEO_TEXT");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\Imran");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\david");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\Craig");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\ChrisM");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\chris");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\andyd");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Decision\\Allowed");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Icons");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\country");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\generic");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\interior");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\LA");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\leveldes");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\SF");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\vegas");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\maps\\veh_mods");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\Paths");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\data\\script");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\models\\coll");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\models\\generic");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\models\\grass");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\models\\txd");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\movies");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\ReadMe");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\scripts");
                    Directory.CreateDirectory("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\original files\\text");
                    refreshtreeview2();
                    refreshCleoFileList();

                    Progress2 backup = new Progress2();
                    backup.ShowDialog();

                    // isdone is a string flag on Progress2, read after ShowDialog returns. The
                    // finished line is logged only when it equals "YES", but both refreshes below
                    // run either way.
                    if (backup.isdone == "YES")
                    {
                        dt = DateTime.Now;
                        richTextBox1.AppendText("Creation of GTA SA backup finished on " + dt.ToString() + "\n");
                    }
                    refreshtreeview2();
                    refreshCleoFileList();
                }
                else
                {
                    MessageBox.Show("Your backup folder ..\\GTA San Andreas\\original files already exsists.");
                }
            }

        }
        /// <summary>
        /// Opens the archive selected in listBoxIMGlist, which holds bare names. The full path is
        /// recovered by searching each direct subfolder for that exact name; the last match whose
        /// path lacks "original" wins. The archive is then exported into temp_scripts so its entry
        /// names can be listed.
        /// </summary>
        private void openIMGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Load IMG's
            if (listBoxIMGlist.SelectedItem == null)
            {
                MessageBox.Show("Please select an IMG file to open.");
            }
            else
            {
                isIMGloaded = "YES";
                listBoxIMGLoaded.Items.Clear();
                string path = null;
                string[] mainpath = null;
                string file = listBoxIMGlist.SelectedItem.ToString();
                IMGselected = file;
                //Determine subdirectory
                String[] subDirectories = Directory.GetDirectories("C:\\Program Files\\Rockstar Games\\GTA San Andreas\\");
                foreach (string subdirectory in subDirectories)
                {
                    String[] imgfiles = Directory.GetFiles(subdirectory, file);
                    foreach (var item in imgfiles)
                    {
                        if(!item.Contains("original"))
                        path = item;
                    }
                }
                currentIMG = path;
                groupBox10.Text = "Files in " + currentIMG;
                //Run fastman script
                string currentpath = Directory.GetCurrentDirectory();
       
              
                Directory.CreateDirectory(currentpath + "\\temp_scripts");
                // Every path put into a script has each backslash doubled and is wrapped in
                // quotes. For example C:\Games\models\x.img becomes "C:\\Games\\models\\x.img".
                string finalpathimg = path.Replace("\\", "\\\\");
                string filepathimg1 = "\"" + finalpathimg + "\"";
                string finalpathimg2 = currentpath.Replace("\\", "\\\\");
                // Export target example: a working directory of C:\App gives
                // "C:\\App\\temp_scripts\\", with the trailing doubled backslash inside the
                // quotes.
                string filepathimg2 = "\"" + finalpathimg2 + "\\\\temp_scripts\\\\\"";
                mainpath = new string[] { "-open " + filepathimg1, "-exportAll " + filepathimg2 };
                File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
                string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
                string finalpath = scriptpath.Replace("\\", "\\\\");
                string filepath = "\"" + finalpath + "\"";
                // RunFastman blocks until the external process exits, so the exported files are on
                // disk before the listing below.
                RunFastman("-script " + filepath);
                // The script is deleted first so it does not appear among the listed archive
                // entries. Only files directly in temp_scripts are listed; subfolders are ignored.
                File.Delete(currentpath + "\\temp_scripts\\loadscript.txt");

                //LOAD IMG FILES
                string[] imgfiles1 = Directory.GetFiles(currentpath+"\\temp_scripts");
                foreach (var item in imgfiles1)
                {
                    string filename = Path.GetFileName(item);
                    listBoxIMGLoaded.Items.Add(filename);
                   
                }
                // Recursive delete removes the exported copies. The list box keeps only their
                // names, and every later action works on currentIMG itself.
                Directory.Delete(currentpath + "\\temp_scripts", true);
                DateTime dt1 = DateTime.Now;
                richTextBox1.AppendText("IMG file loaded on " + dt1.ToString() + "\n");
                richTextBox1.AppendText("Ran fastman92 script on " + dt1.ToString() + "\n");
                richTextBox1.AppendText("-open " + filepathimg1 + "\n");
                
            }
        }

        /// <summary>
        /// Starts the archive executable once with the given arguments. The path comes from
        /// settings.cfg on every call, so a changed file takes effect without a restart. When the
        /// file is missing, it shows a message and returns without running, and callers carry on
        /// with their steps after the run.
        /// </summary>
        public void RunFastman(string script)
        {
            if (!File.Exists(currentpath + "\\settings.cfg"))
            {
                MessageBox.Show("Could not find settings file. Go to settings and save your settings.");
            }
            else
            {
                string[] lines = System.IO.File.ReadAllLines(currentpath + "\\settings.cfg");
                fastmanpath = lines[0];


                System.Diagnostics.Process p = new System.Diagnostics.Process();
                // UseShellExecute must be false for RedirectStandardOutput; redirecting and
                // CreateNoWindow together keep a console window from appearing.
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.FileName = fastmanpath;
                p.StartInfo.Arguments = script;
                p.Start();

                // Standard output is read to the end before WaitForExit. If the child filled the
                // pipe buffer while this thread waited without reading, both sides would block.
                // The text read is discarded.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                p.Close();
            }


        }

        private void button7_Click(object sender, EventArgs e)
        {
            string[] filepath;
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(ofd.FileName);
                fastmanpath = fi.FullName;
                filepath = new string[] { fastmanpath };
                File.WriteAllLines(currentpath + "\\settings.cfg", filepath);
            }
        }
        

        /// <summary>
        /// Moves the selected full paths from listBoxFolderIMGfiles into listBoxFileQueue. The
        /// items are first collected into movelist and only removed after the loop, because
        /// removing from Items while enumerating SelectedItems would change the collection being
        /// walked.
        /// </summary>
        private void sendToIMGFileQueueToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (listBoxFolderIMGfiles.SelectedItems != null)
            {
                filesInQueue = "YES";
                ArrayList movelist = new ArrayList();
                foreach (var item in listBoxFolderIMGfiles.SelectedItems)
                {
                    listBoxFileQueue.Items.Add(item);
                    movelist.Add(item);
                }

                Object[] list_array = movelist.ToArray();
                for (int i = 0; i < list_array.Length; i++)
                    listBoxFolderIMGfiles.Items.Remove(list_array[i]);
            }
            else
            {
                MessageBox.Show("Please select files to send to your queue.");
            }
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Settings, the script editor and help open as non-modal windows; RunScript below
            // opens with ShowDialog and blocks this form until it closes.
            Settings sn = new Settings();
            sn.Show();
        }

        private void scriptEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Editor ed = new Editor();
            ed.Show();
        }

        private void runScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunScript rs = new RunScript();
            rs.ShowDialog();
        }

        private void rebuildArchiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(isIMGloaded != "NO")
            {
                Directory.CreateDirectory(currentpath + "\\temp_scripts");
                string finalpath = currentIMG.Replace("\\", "\\\\");
                string filepath = "\"" + finalpath + "\"";
                string[] mainpath = new string[] { "-open " + filepath, "-rebuild", "-close" };
                File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
                string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
                string finalpath1 = scriptpath.Replace("\\", "\\\\");
                string filepath1 = "\"" + finalpath1 + "\"";
                RunFastman("-script " + filepath1);
                Directory.Delete(currentpath + "\\temp_scripts", true);
                DateTime dt = DateTime.Now;
                richTextBox1.AppendText("IMG file " + filepath + " rebuilt on " + dt.ToString() + "\n");
                richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
                richTextBox1.AppendText("-open " + filepath + "\n");
                richTextBox1.AppendText("-rebuild\n");
                richTextBox1.AppendText("-close\n");
            }
            else
            {
                MessageBox.Show("Please load an IMG file.");
            }
        }

        public string searchGameDirForPathofFile(string filetofind)
        {
            string path = "";
            foreach (var item in game_paths)
            {
                string[] mainpath = Directory.GetFiles(item, filetofind);
                foreach (var file in mainpath)
                {
                    path = file;
                }
            }
            return path;

        }

        /// <summary>
        /// Creates an archive at a path chosen in a save dialog that starts in the user's Documents
        /// folder. A one-line -create script is written to temp_scripts\createscript.txt and run,
        /// and temp_scripts is removed. The new archive is not loaded, so currentIMG and
        /// isIMGloaded stay as they were.
        /// </summary>
        private void buttonCreateIMG_Click(object sender, EventArgs e)
        {
            Directory.CreateDirectory(currentpath + "\\temp_scripts");
            string path = "";
            // Configure save file dialog box
            SaveFileDialog dlg1 = new SaveFileDialog();
            dlg1.InitialDirectory = "C:\\Users\\" + userName + "\\Documents\\";
            dlg1.Filter = "img Files(*.img)|*.img|All Files (*.*)|*.*";
            dlg1.FilterIndex = 1;
            dlg1.RestoreDirectory = true;

            // Show save file dialog box
            if (dlg1.ShowDialog() == DialogResult.OK)
            {
                 path = dlg1.FileName;
            }
            else
            {
                return;
            }
            string finalpath = path.Replace("\\", "\\\\");
            string[] mainpath = new string[] { "-create " + "\"" + finalpath +"\" \"" + "2" + "\""};
            File.WriteAllLines(currentpath + "\\temp_scripts\\createscript.txt", mainpath);
            // GetFiles with the exact name returns the script just written, so scriptpath ends up
            // as that one path.
            string[] file = Directory.GetFiles(currentpath + "\\temp_scripts", "createscript.txt");
            string scriptpath="";
            foreach (var item in file)
            {
                scriptpath = item;
            }
            string finalpath1 = scriptpath.Replace("\\", "\\\\");
            string filepath = "-script " + "\"" + finalpath1 + "\"";
            RunFastman(filepath);
            Directory.Delete(currentpath + "\\temp_scripts", true);
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("IMG file " + finalpath + " created on " + dt.ToString() + "\n");
            richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
            richTextBox1.AppendText("-create " + "\"" + finalpath + "\" \"" + "2" + "\"" + "\n");
        }

        /// <summary>
        /// Adds every queued file to the loaded archive. The files are copied into
        /// temp_scripts\filestoaddtoIMG\ and the archive imports that whole folder, then rebuilds
        /// and closes.
        /// </summary>
        private void buttonAddToIMG_Click(object sender, EventArgs e)
        {
            string testtemppath = currentpath + "\\temp_scripts\\filestoaddtoIMG\\";
            // Doubled form for the script, for example C:\App\temp_scripts\filestoaddtoIMG\
            // becomes C:\\App\\temp_scripts\\filestoaddtoIMG\\.
            string testtemppath2 = testtemppath.Replace("\\", "\\\\");


            if(filesInQueue == "NO")
            {
                MessageBox.Show("You did not select any files to add to the IMG file.");
            }
            else
            {
                if (isIMGloaded == "NO")
                {
                    MessageBox.Show("Please load an IMG file.");
                }
                else
                {
                    // Every queue entry is selected because the copy loop below walks
                    // SelectedItems; this makes the whole queue go in, not just what the user had
                    // highlighted.
                    for (int i = 0; i < listBoxFileQueue.Items.Count; i++)
                        listBoxFileQueue.SetSelected(i, true);

                    string origimgpath = currentIMG.Replace("\\", "\\\\");

                    Directory.CreateDirectory(testtemppath);
                    foreach (string item in listBoxFileQueue.SelectedItems)
                    {
                        // Copies are flattened to file names with overwrite. Two queued files with
                        // the same name from different folders end up as one copy, the last one
                        // copied.
                        File.Copy(item, testtemppath + Path.GetFileName(item), true);
                    }

                    string[] mainpath = new string[] { "-open " + "\"" + origimgpath + "\"", "-importFromDirectory "
                        +  "\"" + testtemppath2 + "\"", "-rebuild", "-close" };
                    File.WriteAllLines(currentpath + "\\temp_scripts\\importscript.txt", mainpath);
                    string filepath = "-script " + "\"" + currentpath.Replace("\\", "\\\\") + "\\\\temp_scripts\\\\" + 
                        "importscript.txt" + "\"";
                    RunFastman(filepath);
                    // Only the script is deleted here. ReLoadIMG then recreates temp_scripts,
                    // exports into it and deletes it recursively, which also removes the
                    // filestoaddtoIMG copies. Its listing skips that subfolder because GetFiles
                    // returns files only.
                    File.Delete(currentpath + "\\temp_scripts\\importscript.txt");
                    DateTime dt = DateTime.Now;
                    richTextBox1.AppendText("Files in queue added to IMG file on " + dt.ToString() + "\n");
                    richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
                    richTextBox1.AppendText("-open " + "\"" + origimgpath + "\"" + "\n");
                    richTextBox1.AppendText("-importFromDirectory " +  "\"" + testtemppath2 + "\"" + "\n");
                    richTextBox1.AppendText("-rebuild\n");
                    richTextBox1.AppendText("-close\n");
                    listBoxFileQueue.Items.Clear();
                    ReLoadIMG();


                }
            }
        }

        /// <summary>
        /// Loads any archive chosen in an open dialog starting in Documents, not only those under
        /// the install folder. It sets currentIMG and the flag, and lists the entries through the
        /// same export-and-list pass that openIMGToolStripMenuItem_Click uses.
        /// </summary>
        private void buttonLoad_Click(object sender, EventArgs e)
        {
            string path = "";
            // Configure open file dialog box
            OpenFileDialog dlg1 = new OpenFileDialog();
            dlg1.InitialDirectory = "C:\\Users\\" + userName + "\\Documents\\";
            dlg1.Filter = "img Files(*.img)|*.img|All Files (*.*)|*.*";
            dlg1.FilterIndex = 1;
            dlg1.RestoreDirectory = true;

            // Show open file dialog box
            if (dlg1.ShowDialog() == DialogResult.OK)
            {
                path = dlg1.FileName;
            }
            else
            {
                return;
            }
            isIMGloaded = "YES";
            listBoxIMGLoaded.Items.Clear();
            currentIMG = path;
            groupBox10.Text = "Files in " + path;
            Directory.CreateDirectory(currentpath + "\\temp_scripts");
            string finalpathimg = path.Replace("\\", "\\\\");
            string filepathimg1 = "\"" + finalpathimg + "\"";
            string finalpathimg2 = currentpath.Replace("\\", "\\\\");
            string filepathimg2 = "\"" + finalpathimg2 + "\\\\temp_scripts\\\\\"";
            // This load script ends with -close, and the exported files land in temp_scripts just
            // for listing.
            string[] mainpath = new string[] { "-open " + filepathimg1, "-exportAll " + filepathimg2,"-close" };
            File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
            string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
            string finalpath = scriptpath.Replace("\\", "\\\\");
            string filepath = "\"" + finalpath + "\"";
            RunFastman("-script " + filepath);
            File.Delete(currentpath + "\\temp_scripts\\loadscript.txt");

            //LOAD IMG FILES
            string[] imgfiles1 = Directory.GetFiles(currentpath + "\\temp_scripts");
            foreach (var item in imgfiles1)
            {
                string filename = Path.GetFileName(item);
                listBoxIMGLoaded.Items.Add(filename);

            }
            Directory.Delete(currentpath + "\\temp_scripts", true);
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("IMG file " + filepathimg1 + " loaded on " + dt.ToString() + "\n");
            richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
            richTextBox1.AppendText("-open " + filepathimg1 + "\n");
        }

        /// <summary>
        /// Exports every archive entry into a folder picked in a folder browser. Only the script
        /// file is deleted afterwards; the exported files stay in the chosen folder.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            if (isIMGloaded != "NO")
            {
                Directory.CreateDirectory(currentpath + "\\temp_scripts");
                string path = "";
                FolderBrowserDialog dlg1 = new FolderBrowserDialog();
                if (dlg1.ShowDialog() == DialogResult.OK)
                {
                    path = dlg1.SelectedPath;
                }
                else
                {
                    return;
                }
                string finalpath1 = path.Replace("\\", "\\\\");
                string filepath1 = "\"" + finalpath1 + "\"";

                string finalpath2 = currentIMG.Replace("\\", "\\\\");
                string[] mainpath = new string[] { "-open " + "\"" + finalpath2 + "\"", "-exportAll " + filepath1, "-close" };
                File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
                string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
                string finalpath = scriptpath.Replace("\\", "\\\\");
                string filepath = "\"" + finalpath + "\"";
                RunFastman("-script " + filepath);
                File.Delete(currentpath + "\\temp_scripts\\loadscript.txt");
                DateTime dt = DateTime.Now;
                richTextBox1.AppendText("Files from IMG " + finalpath2 + " exported to folder " + filepath1 + "\n");
                richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
                richTextBox1.AppendText("-open " + "\"" + finalpath2 + "\"" + "\n");
                richTextBox1.AppendText("-exportAll " + filepath1);
                richTextBox1.AppendText("-close\n");
            }
            else
            {
                MessageBox.Show("Please load an IMG file.");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Clears only the on-screen log; files saved earlier by buttonSaveLog_Click stay on
            // disk.
            richTextBox1.Text = "";
        }

        /// <summary>
        /// Runs one delete script per selected entry, each with its own rebuild, then reloads the
        /// list once. The list box is not changed inside the loop, so SelectedItems stays stable
        /// while it is enumerated.
        /// </summary>
        private void deleteFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isIMGloaded == "YES")
            {
                foreach (var item in listBoxIMGLoaded.SelectedItems)
                {
                    string file = item.ToString();
                    DeleteIMGfile(file);
                }
                ReLoadIMG();
            }
            else
            {
                MessageBox.Show("Please load an IMG file");
            }
        }

        /// <summary>
        /// Re-lists the entries of currentIMG with the same export-into-temp_scripts pass used when
        /// loading. It writes no log lines and is called after add, rename and delete so the list
        /// matches the rebuilt archive.
        /// </summary>
        public void ReLoadIMG()
        {
            
            listBoxIMGLoaded.Items.Clear();
            groupBox10.Text = "Files in " + currentIMG;
            //Run fastman script
            string currentpath = Directory.GetCurrentDirectory();


            Directory.CreateDirectory(currentpath + "\\temp_scripts");
            string finalpathimg = currentIMG.Replace("\\", "\\\\");
            string filepathimg1 = "\"" + finalpathimg + "\"";
            string finalpathimg2 = currentpath.Replace("\\", "\\\\");
            string filepathimg2 = "\"" + finalpathimg2 + "\\\\temp_scripts\\\\\"";
            string[] mainpath = new string[] { "-open " + filepathimg1, "-exportAll " + filepathimg2 };
            File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
            string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
            string finalpath = scriptpath.Replace("\\", "\\\\");
            string filepath = "\"" + finalpath + "\"";
            RunFastman("-script " + filepath);
            File.Delete(currentpath + "\\temp_scripts\\loadscript.txt");

            //LOAD IMG FILES
            string[] imgfiles1 = Directory.GetFiles(currentpath + "\\temp_scripts");
            foreach (var item in imgfiles1)
            {
                string filename = Path.GetFileName(item);
                listBoxIMGLoaded.Items.Add(filename);

            }
            Directory.Delete(currentpath + "\\temp_scripts", true);
        }

        /// <summary>
        /// Renames exactly one archive entry. Zero or several selections only show a message. The
        /// new name comes from the modal FileName dialog, and both names are wrapped in quotes on
        /// the -rename line, followed by -rebuild and -close.
        /// </summary>
        private void renameFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(listBoxIMGLoaded.SelectedItems.Count > 0)
            {
                if(listBoxIMGLoaded.SelectedItems.Count>1)
                {
                    MessageBox.Show("You can only select one name at a time to change.");
                }
                else
                {
                    FileName newfilename = new FileName();
                    newfilename.ShowDialog();

                    //Format anywhere text is used with quotation "fff"
                    string newname = newfilename.name;
                    string quotednewname = "\"" + newname + "\"";


                    string name = listBoxIMGLoaded.SelectedItem.ToString();
                    // Items are already bare names, so GetFileName leaves them unchanged. For
                    // example "car.dff" stays "car.dff" and is quoted as "car.dff".
                    string selectedname = Path.GetFileName(name);
                    string normalfilename = "\"" + selectedname + "\"";

                    Directory.CreateDirectory(currentpath + "\\temp_scripts");
                    string finalpath = currentIMG.Replace("\\", "\\\\");
                    string filepath = "\"" + finalpath + "\"";
                    string[] mainpath = new string[] { "-open " + filepath, "-rename " + normalfilename + " "
                        + quotednewname, "-rebuild", "-close" };
                    File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
                    string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
                    string finalpath2 = scriptpath.Replace("\\", "\\\\");
                    string filepath2 = "\"" + finalpath2 + "\"";
                    RunFastman("-script " + filepath2);
                    Directory.Delete(currentpath + "\\temp_scripts", true);
                    DateTime dt = DateTime.Now;
                    richTextBox1.AppendText("File " + normalfilename + " was renamed to " + quotednewname + " in IMG file " + filepath + "\n");
                    richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString());
                    richTextBox1.AppendText("-open " + filepath + "\n");
                    richTextBox1.AppendText("-rename " + normalfilename + " " + quotednewname + "\n");
                    richTextBox1.AppendText("-rebuild\n");
                    richTextBox1.AppendText("-close\n");
                    ReLoadIMG();
                }
            }
            else
            {
                MessageBox.Show("No file was selected for renaming.");
            }
        }

        /// <summary>
        /// Handler for the Rebuild Archive context-menu entry on the loaded-entries list. It writes
        /// open, rebuild and close lines and does not reload the list, since a rebuild alone does
        /// not change entry names.
        /// </summary>
        private void rebuildArchiveToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (isIMGloaded != "NO")
            {
                Directory.CreateDirectory(currentpath + "\\temp_scripts");
                string finalpath = currentIMG.Replace("\\", "\\\\");
                string filepath = "\"" + finalpath + "\"";
                string[] mainpath = new string[] { "-open " + filepath, "-rebuild", "-close" };
                File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
                string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
                string finalpath1 = scriptpath.Replace("\\", "\\\\");
                string filepath1 = "\"" + finalpath1 + "\"";
                RunFastman("-script " + filepath1);
                Directory.Delete(currentpath + "\\temp_scripts", true);
                DateTime dt = DateTime.Now;
                richTextBox1.AppendText("IMG file " + filepath + " rebuilt on " + dt.ToString() + "\n");
                richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
                richTextBox1.AppendText("-open " + filepath + "\n");
                richTextBox1.AppendText("-rebuild\n");
                richTextBox1.AppendText("-close\n");
            }
            else
            {
                MessageBox.Show("Please load an IMG file.");
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("Application exited on " + dt.ToString() + "\n");
            Application.Exit();
        }

        /// <summary>
        /// Removes one named entry from currentIMG with an open, delete, rebuild and close script.
        /// Only the script file is deleted afterwards; temp_scripts itself is removed by the
        /// ReLoadIMG that the caller runs after the loop.
        /// </summary>
        public void DeleteIMGfile(string item)
        {
            string path = currentIMG;
            string finalpath = path.Replace("\\", "\\\\");
            string filepath = "\"" + finalpath + "\"";

            string itemname = Path.GetFileName(item);
            string normalfilename = "\"" + itemname + "\"";
            Directory.CreateDirectory(currentpath + "\\temp_scripts");
            string[] mainpath = new string[] { "-open " + filepath, "-delete " + normalfilename, "-rebuild", "-close" };
            File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
            string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
            string finalpath1 = scriptpath.Replace("\\", "\\\\");
            string filepath1 = "\"" + finalpath1 + "\"";
            RunFastman("-script " + filepath1);
            File.Delete(currentpath + "\\temp_scripts\\loadscript.txt");
            DateTime dt = DateTime.Now;
            richTextBox1.AppendText("File " + itemname + " was deleted from " + currentIMG + " on" + dt.ToString() + "\n");
            richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
            richTextBox1.AppendText("-open " + filepath + "\n");
            richTextBox1.AppendText("-delete " + normalfilename + "\n");
            richTextBox1.AppendText("-rebuild\n");
            richTextBox1.AppendText("-close\n");
        }

        /// <summary>
        /// Rebuild Archive button; it runs the same open, rebuild and close script as the
        /// context-menu entry.
        /// </summary>
        private void buttonRebuild_Click(object sender, EventArgs e)
        {

            if (isIMGloaded != "NO")
            {
                Directory.CreateDirectory(currentpath + "\\temp_scripts");
                string finalpath = currentIMG.Replace("\\", "\\\\");
                string filepath = "\"" + finalpath + "\"";
                string[] mainpath = new string[] { "-open " + filepath, "-rebuild", "-close" };
                File.WriteAllLines(currentpath + "\\temp_scripts\\loadscript.txt", mainpath);
                string scriptpath = currentpath + "\\temp_scripts\\loadscript.txt";
                string finalpath1 = scriptpath.Replace("\\", "\\\\");
                string filepath1 = "\"" + finalpath1 + "\"";
                RunFastman("-script " + filepath1);
                Directory.Delete(currentpath + "\\temp_scripts", true);
                DateTime dt = DateTime.Now;
                richTextBox1.AppendText("IMG file " + filepath + " rebuilt on " + dt.ToString() + "\n");
                richTextBox1.AppendText("Ran fastman92 script on " + dt.ToString() + "\n");
                richTextBox1.AppendText("-open " + filepath + "\n");
                richTextBox1.AppendText("-rebuild\n");
                richTextBox1.AppendText("-close\n");
            }
            else
            {
                MessageBox.Show("Please load an IMG file.");
            }
        }

        /// <summary>
        /// Removes the highlighted queue entries. Indices are walked from last to first so earlier
        /// ones stay valid. For example, with indices 1 and 3 selected, removing 3 first leaves 1
        /// in place, whereas removing 1 first would shift the old 3 to index 2.
        /// </summary>
        private void clearSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (filesInQueue == "NO")
            {
                MessageBox.Show("You have no files in your queue.");
            }
            else
            {
                for (int i = listBoxFileQueue.SelectedIndices.Count - 1; i >= 0; i--)
                {
                    listBoxFileQueue.Items.RemoveAt(listBoxFileQueue.SelectedIndices[i]);
                }
            }
        }

        /// <summary>
        /// Empties the queue and sets filesInQueue back to "NO", the only place that resets it.
        /// </summary>
        private void clearListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (filesInQueue == "YES")
            {
                listBoxFileQueue.Items.Clear();
                filesInQueue = "NO";
            }
            else
            {
                MessageBox.Show("There are no files in your queue.");
            }
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            HelpSystem hp = new HelpSystem();
            hp.Show();
        }

        /// <summary>
        /// The log name uses month and day without leading zeros and a 24-hour time, joined by
        /// hyphens because colons are not allowed in Windows file names. RichTextBox.SaveFile with
        /// a path alone writes rich text format, so the .txt file holds RTF markup.
        /// </summary>
        private void buttonSaveLog_Click(object sender, EventArgs e)
        {
            string logname = @"\" + DateTime.Now.ToString("M-d-yyyy-HH-mm-ss") + ".txt";
            string logpath = currentpath + "\\GTAbrowserLog";
            Directory.CreateDirectory(logpath);
            richTextBox1.SaveFile(logpath + logname);
            richTextBox1.AppendText("Log file " + logpath + logname + " saved." + "\n");
        }

        /// <summary>
        /// Queues files from listBox1. That list holds bare names, so each is joined onto
        /// downloadFullPath to give the full path that buttonAddToIMG_Click later copies from. The
        /// entries leave listBox1 after the loop, for the same enumeration reason as the other
        /// queue handler.
        /// </summary>
        private void sendFilesToIMGQueueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItems != null)
            {
                filesInQueue = "YES";
                ArrayList movelist = new ArrayList();
                foreach (var item in listBox1.SelectedItems)
                {
                    listBoxFileQueue.Items.Add(Path.Combine(downloadFullPath, item.ToString()));
                    movelist.Add(item);
                }

                Object[] list_array = movelist.ToArray();
                for (int i = 0; i < list_array.Length; i++)
                    listBox1.Items.Remove(list_array[i]);
            }
            else
            {
                MessageBox.Show("Please select files to send to your queue.");
            }
        }

        /// <summary>
        /// Starts the archive executable with no arguments and without waiting or redirecting, so
        /// its own window opens and this form stays usable.
        /// </summary>
        private void runfastman92ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Run fastman script

            if(!File.Exists(currentpath+"\\settings.cfg"))
            {
                MessageBox.Show("Could not find settings file. Go to settings and save your settings.");
            }
            else
            {
                string[] lines = System.IO.File.ReadAllLines(currentpath + "\\settings.cfg");
                fastmanpath = lines[0];


                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.FileName = fastmanpath;
                p.Start();
            }
        }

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
            // Designer cleanup; components holds the context menus, which were created with it as
            // their container.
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.btnToDownloads = new System.Windows.Forms.Button();
            this.btnToCleo = new System.Windows.Forms.Button();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.opentxtFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.opentxtFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createFolderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonRebuild = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonAddToIMG = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.buttonCreateIMG = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.listBoxFileQueue = new System.Windows.Forms.ListBox();
            this.contextMenuStrip8 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.listBoxIMGLoaded = new System.Windows.Forms.ListBox();
            this.contextMenuStrip7 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rebuildArchiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.listBoxFolderIMGfiles = new System.Windows.Forms.ListBox();
            this.contextMenuStrip6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sendToIMGFileQueueToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.listBoxIMGlist = new System.Windows.Forms.ListBox();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openIMGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runfastman92ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.buttonSaveLog = new System.Windows.Forms.Button();
            this.sendFilesToIMGQueueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.contextMenuStrip4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.contextMenuStrip8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.contextMenuStrip7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.contextMenuStrip6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.contextMenuStrip5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnToDownloads
            // 
            this.btnToDownloads.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToDownloads.BackgroundImage")));
            this.btnToDownloads.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnToDownloads.Location = new System.Drawing.Point(645, 219);
            this.btnToDownloads.Name = "btnToDownloads";
            this.btnToDownloads.Size = new System.Drawing.Size(62, 61);
            this.btnToDownloads.TabIndex = 1;
            this.btnToDownloads.UseMnemonic = false;
            this.btnToDownloads.UseVisualStyleBackColor = true;
            this.btnToDownloads.Click += new System.EventHandler(this.btnToDownloads_Click);
            // 
            // btnToCleo
            // 
            this.btnToCleo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToCleo.BackgroundImage")));
            this.btnToCleo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnToCleo.Location = new System.Drawing.Point(645, 144);
            this.btnToCleo.Name = "btnToCleo";
            this.btnToCleo.Size = new System.Drawing.Size(62, 61);
            this.btnToCleo.TabIndex = 0;
            this.btnToCleo.UseVisualStyleBackColor = true;
            this.btnToCleo.Click += new System.EventHandler(this.btnToCleo_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem1,
            this.opentxtFileToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(189, 64);
            // 
            // deleteToolStripMenuItem1
            // 
            this.deleteToolStripMenuItem1.Name = "deleteToolStripMenuItem1";
            this.deleteToolStripMenuItem1.Size = new System.Drawing.Size(188, 30);
            this.deleteToolStripMenuItem1.Text = "Delete";
            this.deleteToolStripMenuItem1.Click += new System.EventHandler(this.deleteToolStripMenuItem1_Click);
            // 
            // opentxtFileToolStripMenuItem
            // 
            this.opentxtFileToolStripMenuItem.Name = "opentxtFileToolStripMenuItem";
            this.opentxtFileToolStripMenuItem.Size = new System.Drawing.Size(188, 30);
            this.opentxtFileToolStripMenuItem.Text = "Open .txt File";
            this.opentxtFileToolStripMenuItem.Click += new System.EventHandler(this.opentxtFileToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.treeView1);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 277);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "..\\Downloads\\";
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.contextMenuStrip3;
            this.treeView1.Location = new System.Drawing.Point(6, 46);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(298, 224);
            this.treeView1.TabIndex = 6;
            this.treeView1.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteFolderToolStripMenuItem,
            this.createFolderToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(190, 64);
            // 
            // deleteFolderToolStripMenuItem
            // 
            this.deleteFolderToolStripMenuItem.Name = "deleteFolderToolStripMenuItem";
            this.deleteFolderToolStripMenuItem.Size = new System.Drawing.Size(189, 30);
            this.deleteFolderToolStripMenuItem.Text = "Delete Folder";
            this.deleteFolderToolStripMenuItem.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem_Click);
            // 
            // createFolderToolStripMenuItem
            // 
            this.createFolderToolStripMenuItem.Name = "createFolderToolStripMenuItem";
            this.createFolderToolStripMenuItem.Size = new System.Drawing.Size(189, 30);
            this.createFolderToolStripMenuItem.Text = "Create Folder";
            this.createFolderToolStripMenuItem.Click += new System.EventHandler(this.createFolderToolStripMenuItem_Click);
            // 
            // listBox1
            // 
            this.listBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 20;
            this.listBox1.Location = new System.Drawing.Point(6, 46);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(298, 224);
            this.listBox1.TabIndex = 7;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.opentxtFileToolStripMenuItem1,
            this.sendFilesToIMGQueueToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(275, 94);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(274, 30);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // opentxtFileToolStripMenuItem1
            // 
            this.opentxtFileToolStripMenuItem1.Name = "opentxtFileToolStripMenuItem1";
            this.opentxtFileToolStripMenuItem1.Size = new System.Drawing.Size(274, 30);
            this.opentxtFileToolStripMenuItem1.Text = "Open .txt File";
            this.opentxtFileToolStripMenuItem1.Click += new System.EventHandler(this.opentxtFileToolStripMenuItem1_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listBox1);
            this.groupBox3.Location = new System.Drawing.Point(328, 48);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(311, 277);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(1377, 816);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(214, 83);
            this.btnExit.TabIndex = 11;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.listBox2);
            this.groupBox4.Location = new System.Drawing.Point(1032, 48);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(311, 277);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            // 
            // listBox2
            // 
            this.listBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.listBox2.FormattingEnabled = true;
            this.listBox2.ItemHeight = 20;
            this.listBox2.Location = new System.Drawing.Point(6, 46);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(298, 224);
            this.listBox2.TabIndex = 7;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.treeView2);
            this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(716, 48);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(310, 277);
            this.groupBox5.TabIndex = 13;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "..\\GTA San Andreas\\";
            // 
            // treeView2
            // 
            this.treeView2.ContextMenuStrip = this.contextMenuStrip4;
            this.treeView2.Location = new System.Drawing.Point(6, 46);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(298, 224);
            this.treeView2.TabIndex = 6;
            this.treeView2.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView2_BeforeExpand);
            this.treeView2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView2_NodeMouseClick);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteFolderToolStripMenuItem1,
            this.createFolderToolStripMenuItem1});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            this.contextMenuStrip4.Size = new System.Drawing.Size(190, 64);
            // 
            // deleteFolderToolStripMenuItem1
            // 
            this.deleteFolderToolStripMenuItem1.Name = "deleteFolderToolStripMenuItem1";
            this.deleteFolderToolStripMenuItem1.Size = new System.Drawing.Size(189, 30);
            this.deleteFolderToolStripMenuItem1.Text = "Delete Folder";
            this.deleteFolderToolStripMenuItem1.Click += new System.EventHandler(this.deleteFolderToolStripMenuItem1_Click);
            // 
            // createFolderToolStripMenuItem1
            // 
            this.createFolderToolStripMenuItem1.Name = "createFolderToolStripMenuItem1";
            this.createFolderToolStripMenuItem1.Size = new System.Drawing.Size(189, 30);
            this.createFolderToolStripMenuItem1.Text = "Create Folder";
            this.createFolderToolStripMenuItem1.Click += new System.EventHandler(this.createFolderToolStripMenuItem1_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonRebuild);
            this.groupBox2.Controls.Add(this.buttonLoad);
            this.groupBox2.Controls.Add(this.buttonExport);
            this.groupBox2.Controls.Add(this.buttonAddToIMG);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Controls.Add(this.buttonCreateIMG);
            this.groupBox2.Location = new System.Drawing.Point(1349, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(265, 730);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Actions";
            // 
            // buttonRebuild
            // 
            this.buttonRebuild.Location = new System.Drawing.Point(28, 677);
            this.buttonRebuild.Name = "buttonRebuild";
            this.buttonRebuild.Size = new System.Drawing.Size(214, 37);
            this.buttonRebuild.TabIndex = 30;
            this.buttonRebuild.Text = "Rebuild Archive";
            this.buttonRebuild.UseVisualStyleBackColor = true;
            this.buttonRebuild.Click += new System.EventHandler(this.buttonRebuild_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.Location = new System.Drawing.Point(28, 505);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(214, 37);
            this.buttonLoad.TabIndex = 29;
            this.buttonLoad.Text = "Load IMG file";
            this.buttonLoad.UseVisualStyleBackColor = true;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // buttonExport
            // 
            this.buttonExport.Location = new System.Drawing.Point(28, 634);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(214, 37);
            this.buttonExport.TabIndex = 28;
            this.buttonExport.Text = "Export all files";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonAddToIMG
            // 
            this.buttonAddToIMG.Location = new System.Drawing.Point(28, 591);
            this.buttonAddToIMG.Name = "buttonAddToIMG";
            this.buttonAddToIMG.Size = new System.Drawing.Size(214, 37);
            this.buttonAddToIMG.TabIndex = 27;
            this.buttonAddToIMG.Text = "Add Files and Rebuild";
            this.buttonAddToIMG.UseVisualStyleBackColor = true;
            this.buttonAddToIMG.Click += new System.EventHandler(this.buttonAddToIMG_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(28, 136);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(214, 76);
            this.button1.TabIndex = 1;
            this.button1.Text = "Create GTA SA Backup";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(28, 37);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(214, 76);
            this.button2.TabIndex = 0;
            this.button2.Text = "Restore GTA SA Backup";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // buttonCreateIMG
            // 
            this.buttonCreateIMG.Location = new System.Drawing.Point(28, 548);
            this.buttonCreateIMG.Name = "buttonCreateIMG";
            this.buttonCreateIMG.Size = new System.Drawing.Size(214, 37);
            this.buttonCreateIMG.TabIndex = 26;
            this.buttonCreateIMG.Text = "Create IMG file";
            this.buttonCreateIMG.UseVisualStyleBackColor = true;
            this.buttonCreateIMG.Click += new System.EventHandler(this.buttonCreateIMG_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox11);
            this.groupBox6.Controls.Add(this.groupBox10);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox7);
            this.groupBox6.Location = new System.Drawing.Point(12, 345);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(1331, 340);
            this.groupBox6.TabIndex = 19;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "IMG Manipulation";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.listBoxFileQueue);
            this.groupBox11.Location = new System.Drawing.Point(687, 35);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(311, 297);
            this.groupBox11.TabIndex = 3;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Files to add to IMG file";
            // 
            // listBoxFileQueue
            // 
            this.listBoxFileQueue.ContextMenuStrip = this.contextMenuStrip8;
            this.listBoxFileQueue.FormattingEnabled = true;
            this.listBoxFileQueue.ItemHeight = 20;
            this.listBoxFileQueue.Location = new System.Drawing.Point(6, 65);
            this.listBoxFileQueue.Name = "listBoxFileQueue";
            this.listBoxFileQueue.Size = new System.Drawing.Size(298, 224);
            this.listBoxFileQueue.TabIndex = 8;
            // 
            // contextMenuStrip8
            // 
            this.contextMenuStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearSelectedToolStripMenuItem,
            this.clearListToolStripMenuItem});
            this.contextMenuStrip8.Name = "contextMenuStrip8";
            this.contextMenuStrip8.Size = new System.Drawing.Size(195, 64);
            // 
            // clearSelectedToolStripMenuItem
            // 
            this.clearSelectedToolStripMenuItem.Name = "clearSelectedToolStripMenuItem";
            this.clearSelectedToolStripMenuItem.Size = new System.Drawing.Size(194, 30);
            this.clearSelectedToolStripMenuItem.Text = "Clear Selected";
            this.clearSelectedToolStripMenuItem.Click += new System.EventHandler(this.clearSelectedToolStripMenuItem_Click);
            // 
            // clearListToolStripMenuItem
            // 
            this.clearListToolStripMenuItem.Name = "clearListToolStripMenuItem";
            this.clearListToolStripMenuItem.Size = new System.Drawing.Size(194, 30);
            this.clearListToolStripMenuItem.Text = "Clear List";
            this.clearListToolStripMenuItem.Click += new System.EventHandler(this.clearListToolStripMenuItem_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.listBoxIMGLoaded);
            this.groupBox10.Location = new System.Drawing.Point(1013, 35);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(311, 297);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "groupBox10";
            // 
            // listBoxIMGLoaded
            // 
            this.listBoxIMGLoaded.ContextMenuStrip = this.contextMenuStrip7;
            this.listBoxIMGLoaded.FormattingEnabled = true;
            this.listBoxIMGLoaded.ItemHeight = 20;
            this.listBoxIMGLoaded.Location = new System.Drawing.Point(7, 65);
            this.listBoxIMGLoaded.Name = "listBoxIMGLoaded";
            this.listBoxIMGLoaded.Size = new System.Drawing.Size(298, 224);
            this.listBoxIMGLoaded.TabIndex = 8;
            // 
            // contextMenuStrip7
            // 
            this.contextMenuStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteFileToolStripMenuItem,
            this.renameFileToolStripMenuItem,
            this.rebuildArchiveToolStripMenuItem});
            this.contextMenuStrip7.Name = "contextMenuStrip7";
            this.contextMenuStrip7.Size = new System.Drawing.Size(208, 94);
            // 
            // deleteFileToolStripMenuItem
            // 
            this.deleteFileToolStripMenuItem.Name = "deleteFileToolStripMenuItem";
            this.deleteFileToolStripMenuItem.Size = new System.Drawing.Size(207, 30);
            this.deleteFileToolStripMenuItem.Text = "Delete File";
            this.deleteFileToolStripMenuItem.Click += new System.EventHandler(this.deleteFileToolStripMenuItem_Click);
            // 
            // renameFileToolStripMenuItem
            // 
            this.renameFileToolStripMenuItem.Name = "renameFileToolStripMenuItem";
            this.renameFileToolStripMenuItem.Size = new System.Drawing.Size(207, 30);
            this.renameFileToolStripMenuItem.Text = "Rename File";
            this.renameFileToolStripMenuItem.Click += new System.EventHandler(this.renameFileToolStripMenuItem_Click);
            // 
            // rebuildArchiveToolStripMenuItem
            // 
            this.rebuildArchiveToolStripMenuItem.Name = "rebuildArchiveToolStripMenuItem";
            this.rebuildArchiveToolStripMenuItem.Size = new System.Drawing.Size(207, 30);
            this.rebuildArchiveToolStripMenuItem.Text = "Rebuild Archive";
            this.rebuildArchiveToolStripMenuItem.Click += new System.EventHandler(this.rebuildArchiveToolStripMenuItem_Click_1);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.listBoxFolderIMGfiles);
            this.groupBox8.Location = new System.Drawing.Point(361, 35);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(311, 297);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "groupBox8";
            // 
            // listBoxFolderIMGfiles
            // 
            this.listBoxFolderIMGfiles.ContextMenuStrip = this.contextMenuStrip6;
            this.listBoxFolderIMGfiles.FormattingEnabled = true;
            this.listBoxFolderIMGfiles.ItemHeight = 20;
            this.listBoxFolderIMGfiles.Location = new System.Drawing.Point(6, 65);
            this.listBoxFolderIMGfiles.Name = "listBoxFolderIMGfiles";
            this.listBoxFolderIMGfiles.Size = new System.Drawing.Size(298, 224);
            this.listBoxFolderIMGfiles.TabIndex = 8;
            // 
            // contextMenuStrip6
            // 
            this.contextMenuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendToIMGFileQueueToolStripMenuItem1});
            this.contextMenuStrip6.Name = "contextMenuStrip6";
            this.contextMenuStrip6.Size = new System.Drawing.Size(267, 34);
            // 
            // sendToIMGFileQueueToolStripMenuItem1
            // 
            this.sendToIMGFileQueueToolStripMenuItem1.Name = "sendToIMGFileQueueToolStripMenuItem1";
            this.sendToIMGFileQueueToolStripMenuItem1.Size = new System.Drawing.Size(266, 30);
            this.sendToIMGFileQueueToolStripMenuItem1.Text = "Send to IMG file queue";
            this.sendToIMGFileQueueToolStripMenuItem1.Click += new System.EventHandler(this.sendToIMGFileQueueToolStripMenuItem1_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.listBoxIMGlist);
            this.groupBox7.Location = new System.Drawing.Point(33, 35);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(311, 297);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "groupBox7";
            // 
            // listBoxIMGlist
            // 
            this.listBoxIMGlist.ContextMenuStrip = this.contextMenuStrip5;
            this.listBoxIMGlist.FormattingEnabled = true;
            this.listBoxIMGlist.ItemHeight = 20;
            this.listBoxIMGlist.Location = new System.Drawing.Point(6, 65);
            this.listBoxIMGlist.Name = "listBoxIMGlist";
            this.listBoxIMGlist.Size = new System.Drawing.Size(298, 224);
            this.listBoxIMGlist.TabIndex = 8;
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openIMGToolStripMenuItem});
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            this.contextMenuStrip5.Size = new System.Drawing.Size(167, 34);
            // 
            // openIMGToolStripMenuItem
            // 
            this.openIMGToolStripMenuItem.Name = "openIMGToolStripMenuItem";
            this.openIMGToolStripMenuItem.Size = new System.Drawing.Size(166, 30);
            this.openIMGToolStripMenuItem.Text = "Open IMG";
            this.openIMGToolStripMenuItem.Click += new System.EventHandler(this.openIMGToolStripMenuItem_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.richTextBox1);
            this.groupBox9.Location = new System.Drawing.Point(12, 700);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(1133, 199);
            this.groupBox9.TabIndex = 20;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Output";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(6, 25);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(1121, 165);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(1168, 867);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(101, 32);
            this.button6.TabIndex = 22;
            this.button6.Text = "Clear Log";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1656, 33);
            this.menuStrip1.TabIndex = 24;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(50, 29);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(111, 30);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(88, 29);
            this.settingsToolStripMenuItem.Text = "&Settings";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scriptEditorToolStripMenuItem,
            this.runScriptToolStripMenuItem,
            this.runfastman92ToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(83, 29);
            this.helpToolStripMenuItem.Text = "&Actions";
            // 
            // scriptEditorToolStripMenuItem
            // 
            this.scriptEditorToolStripMenuItem.Name = "scriptEditorToolStripMenuItem";
            this.scriptEditorToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
            this.scriptEditorToolStripMenuItem.Text = "&Script Editor";
            this.scriptEditorToolStripMenuItem.Click += new System.EventHandler(this.scriptEditorToolStripMenuItem_Click);
            // 
            // runScriptToolStripMenuItem
            // 
            this.runScriptToolStripMenuItem.Name = "runScriptToolStripMenuItem";
            this.runScriptToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
            this.runScriptToolStripMenuItem.Text = "&Run Script";
            this.runScriptToolStripMenuItem.Click += new System.EventHandler(this.runScriptToolStripMenuItem_Click);
            // 
            // runfastman92ToolStripMenuItem
            // 
            this.runfastman92ToolStripMenuItem.Name = "runfastman92ToolStripMenuItem";
            this.runfastman92ToolStripMenuItem.Size = new System.Drawing.Size(204, 30);
            this.runfastman92ToolStripMenuItem.Text = "Run &fastman92";
            this.runfastman92ToolStripMenuItem.Click += new System.EventHandler(this.runfastman92ToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(61, 29);
            this.helpToolStripMenuItem1.Text = "&Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // buttonSaveLog
            // 
            this.buttonSaveLog.Location = new System.Drawing.Point(1168, 829);
            this.buttonSaveLog.Name = "buttonSaveLog";
            this.buttonSaveLog.Size = new System.Drawing.Size(101, 32);
            this.buttonSaveLog.TabIndex = 25;
            this.buttonSaveLog.Text = "Save Log";
            this.buttonSaveLog.UseVisualStyleBackColor = true;
            this.buttonSaveLog.Click += new System.EventHandler(this.buttonSaveLog_Click);
            // 
            // sendFilesToIMGQueueToolStripMenuItem
            // 
            this.sendFilesToIMGQueueToolStripMenuItem.Name = "sendFilesToIMGQueueToolStripMenuItem";
            this.sendFilesToIMGQueueToolStripMenuItem.Size = new System.Drawing.Size(274, 30);
            this.sendFilesToIMGQueueToolStripMenuItem.Text = "Send files to IMG queue";
            this.sendFilesToIMGQueueToolStripMenuItem.Click += new System.EventHandler(this.sendFilesToIMGQueueToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1656, 915);
            this.Controls.Add(this.buttonSaveLog);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnToCleo);
            this.Controls.Add(this.btnToDownloads);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenuStrip2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.contextMenuStrip4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.contextMenuStrip8.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.contextMenuStrip7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.contextMenuStrip6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.contextMenuStrip5.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnToDownloads;
        private System.Windows.Forms.Button btnToCleo;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Left-pane folder tree rooted at the Downloads folder and loaded lazily through the "*"
        /// placeholder nodes.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        /// <summary>
        /// Bare file names in downloadFullPath; the handlers join them back onto that field to act
        /// on files.
        /// </summary>
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem createFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteFolderToolStripMenuItem;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ToolStripMenuItem opentxtFileToolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Bare file names in GTAFullPath, the folder last clicked in treeView2.
        /// </summary>
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.GroupBox groupBox5;
        /// <summary>
        /// Right-pane folder tree rooted at the install folder, loaded the same lazy way as
        /// treeView1.
        /// </summary>
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.ToolStripMenuItem opentxtFileToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip4;
        private System.Windows.Forms.ToolStripMenuItem deleteFolderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createFolderToolStripMenuItem1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Restore GTA SA Backup button, wired to button2_Click.
        /// </summary>
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Create GTA SA Backup button, wired to button1_Click_1.
        /// </summary>
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        /// <summary>
        /// Archive file names found one level below the install root; "Open IMG" on its context
        /// menu loads the selected one.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxIMGlist;
        private System.Windows.Forms.GroupBox groupBox8;
        /// <summary>
        /// Full paths of .txd and .dff files found recursively under the current left folder; its
        /// context menu moves selections into the queue.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxFolderIMGfiles;
        /// <summary>
        /// Caption shows currentIMG, or "No IMG Loaded." before any load.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox10;
        /// <summary>
        /// Entry names of the loaded archive, taken from the last export into temp_scripts; delete
        /// and rename read names from here.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxIMGLoaded;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip5;
        private System.Windows.Forms.ToolStripMenuItem openIMGToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox11;
        /// <summary>
        /// Full paths of files waiting to be imported, filled from listBoxFolderIMGfiles or
        /// listBox1 and emptied after an import.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxFileQueue;
        /// <summary>
        /// Clear Log button, wired to button6_Click.
        /// </summary>
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip6;
        private System.Windows.Forms.ToolStripMenuItem sendToIMGFileQueueToolStripMenuItem1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runScriptToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runfastman92ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip7;
        private System.Windows.Forms.Button buttonCreateIMG;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button buttonAddToIMG;
        /// <summary>
        /// Session log that every action appends timestamped lines to; Save Log writes it to disk.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.Button buttonRebuild;
        private System.Windows.Forms.ToolStripMenuItem deleteFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem renameFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rebuildArchiveToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip8;
        private System.Windows.Forms.ToolStripMenuItem clearSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearListToolStripMenuItem;
        /// <summary>
        /// Writes the current log into the GTAbrowserLog folder under the working directory.
        /// </summary>
        private System.Windows.Forms.Button buttonSaveLog;
        private System.Windows.Forms.ToolStripMenuItem sendFilesToIMGQueueToolStripMenuItem;
    }
}

/*
 * Shows a fixed help text in the read-only, window-filling text box inherited from OpenFile,
 * without reading any file from disk.
 */
namespace GTAbrowser
{
    //A read-only text window like OpenFile, explaining the main window
    public class HelpSystem : OpenFile
    {
        /// <summary>
        /// Implicitly calls OpenFile's protected parameterless constructor, which runs
        /// InitializeComponent first, so richTextBox1 already exists when it is filled below. The
        /// path-taking constructor is bypassed, so no file is read.
        /// </summary>
        public HelpSystem()
        {
            // Replaces the "OpenFile" name that InitializeComponent set.
            this.Name = "HelpSystem";
            this.Text = "Help";
            // Each "\n" starts a new line in the text box, and each doubled backslash shows as a
            // single one.
            richTextBox1.Text = "GTAezTool help\n\n"
                + "..\\Downloads\\ (left tree): click a folder to list its files and all its .txd/.dff files; "
                + "right click to create or delete a folder.\n"
                + "..\\GTA San Andreas\\ (right tree): click a folder to list its files; right click to create or delete a folder.\n"
                + "File lists: select files and use the upper arrow to move them from Downloads into the game folder, "
                + "the lower arrow to move them back; right click to delete files, open a .txt file "
                + "or send Downloads files to the IMG queue.\n"
                + "Create GTA SA Backup copies the game folders into ..\\GTA San Andreas\\original files; "
                + "Restore GTA SA Backup puts those copies back.\n"
                + "IMG files: right click an IMG file of the game to open it, or use Load IMG file, Create IMG file, "
                + "Export all files and Rebuild Archive. Right click an entry to delete or rename it.\n"
                + "Files to add to IMG file: the queue, filled from the Downloads list or the .txd/.dff list; "
                + "Add Files and Rebuild puts them into the loaded IMG file.\n"
                + "Settings: choose fastman92's IMG Console, which does all IMG work. "
                + "Actions: write a script, run a script or run the console itself.\n"
                + "Output: the log; Clear Log empties it, Save Log saves it in the GTAbrowserLog folder.";
        }
    }
}

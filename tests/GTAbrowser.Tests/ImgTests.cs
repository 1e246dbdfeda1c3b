/*
 * Drives Form1's IMG archive features through its controls: opening, loading and creating
 * archives, exporting, the file queue, adding, deleting, renaming and rebuilding entries, and
 * handing scripts or typed commands to the console named in settings.cfg. Every test calls Start
 * first. Each answer helper (AnswerMessage, AnswerPath, AnswerName, Answer) is registered before
 * the click that opens its modal window, because that click does not return until the window
 * closes. The sample gta3.img holds bmx.dff and bmx.txd, and an infernus model pair supplies new
 * entries.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GTAbrowser.Tests
{
    public class ImgTests : ProgramTest
    {
        //Opens models\gta3.img from the list of the game's IMG files
        void OpenGta3()
        {
            Select("listBoxIMGlist", "gta3.img");
            Click("openIMGToolStripMenuItem");
        }

        [Fact]
        public void OpenImgFromList_ListsArchiveEntries()
        {
            Start();
            // With nothing selected in listBoxIMGlist, the open command only shows a message, so
            // that message is answered ahead of the click.
            var message = AnswerMessage();
            Click("openIMGToolStripMenuItem");
            Assert.Equal("Please select an IMG file to open.", message());
            OpenGta3();
            // Items sorts the names, so the expected arrays are in alphabetical order rather than
            // archive order.
            Assert.Equal(new[] { "bmx.dff", "bmx.txd" }, Items("listBoxIMGLoaded"));
            Assert.Contains("IMG file loaded", Log);
        }

        [Fact]
        public void LoadImgFile_ListsEntriesOfChosenArchive()
        {
            Start();
            AnswerPath(Game + "/models/gta3.img");
            Click("buttonLoad");
            Assert.Equal(new[] { "bmx.dff", "bmx.txd" }, Items("listBoxIMGLoaded"));
            // Cancelling the second dialog must leave the entries that were loaded before in
            // place.
            Answer(dialog => dialog.DialogResult = DialogResult.Cancel);
            Click("buttonLoad");
            Assert.Equal(new[] { "bmx.dff", "bmx.txd" }, Items("listBoxIMGLoaded"));
        }

        [Fact]
        public void CreateImgFile_MakesEmptyVersion2Archive()
        {
            Start();
            // Documents lies inside the drive folder the base constructor lays out, so the new
            // archive is removed together with Root.
            string created = Root + "/drive/Users/" + Environment.UserName + "/Documents/new.img";
            AnswerPath(created);
            Click("buttonCreateIMG");
            // Only the first four header bytes are read as ASCII. Loading the new file afterwards
            // shows that it holds no entries.
            Assert.Equal("VER2", Encoding.ASCII.GetString(File.ReadAllBytes(created), 0, 4));
            AnswerPath(created);
            Click("buttonLoad");
            Assert.Empty(Items("listBoxIMGLoaded"));
        }

        [Fact]
        public void ExportAll_WritesEveryEntryWithItsBytes()
        {
            Start();
            var message = AnswerMessage();
            Click("buttonExport");
            Assert.Equal("Please load an IMG file.", message());
            OpenGta3();
            Directory.CreateDirectory(Work + "/export");
            AnswerPath(Work + "/export");
            Click("buttonExport");
            // Export writes into the folder chosen in the folder dialog, one file per entry, named
            // as in the archive.
            Assert.Equal(new[] { "bmx.dff", "bmx.txd" }, Directory.GetFiles(Work + "/export").Select(Path.GetFileName).OrderBy(f => f));
            byte[] exported = File.ReadAllBytes(Work + "/export/bmx.dff");
            // The exported entry keeps its full stored length of 2048 bytes: the sample text
            // followed by zero bytes, which TrimEnd removes before the comparison.
            Assert.Equal(2048, exported.Length);
            Assert.Equal("sample bmx model", Encoding.ASCII.GetString(exported).TrimEnd('\0'));
        }

        [Fact]
        public void Queue_FillsFromBothListsAndEmpties()
        {
            Start();
            Select("listBox1", "readme.txt");
            Click("sendFilesToIMGQueueToolStripMenuItem");
            // Select matches by suffix, so the short names find the full paths listed in
            // listBoxFolderIMGfiles; for the same reason the queue is compared by file name only.
            Select("listBoxFolderIMGfiles", "infernus.dff", "infernus.txd");
            Click("sendToIMGFileQueueToolStripMenuItem1");
            Assert.Equal(new[] { "infernus.dff", "infernus.txd", "readme.txt" }, Items("listBoxFileQueue").Select(Path.GetFileName).OrderBy(f => f));
            // Sending moves the items rather than copying them, so both source lists end up empty.
            Assert.Empty(Items("listBox1"));
            Assert.Empty(Items("listBoxFolderIMGfiles"));
            Select("listBoxFileQueue", "readme.txt");
            Click("clearSelectedToolStripMenuItem");
            Assert.Equal(new[] { "infernus.dff", "infernus.txd" }, Items("listBoxFileQueue").Select(Path.GetFileName).OrderBy(f => f));
            // The first clear empties a non-empty queue without a message, so no answer is
            // registered until the second clear, which finds the queue empty.
            Click("clearListToolStripMenuItem");
            Assert.Empty(Items("listBoxFileQueue"));
            var message = AnswerMessage();
            Click("clearListToolStripMenuItem");
            Assert.Equal("There are no files in your queue.", message());
        }

        [Fact]
        public void AddFilesAndRebuild_PutsQueuedFilesAndNothingElseIntoArchive()
        {
            Start();
            var message = AnswerMessage();
            Click("buttonAddToIMG");
            // Only the start of this message is checked.
            Assert.StartsWith("You did not select any files", message());
            OpenGta3();
            Select("listBoxFolderIMGfiles", "infernus.dff", "infernus.txd");
            Click("sendToIMGFileQueueToolStripMenuItem1");
            // The queued files are written into the open archive, the queue is emptied, and the
            // loaded list shows the new entries beside the old ones.
            Click("buttonAddToIMG");
            Assert.Empty(Items("listBoxFileQueue"));
            Assert.Equal(new[] { "bmx.dff", "bmx.txd", "infernus.dff", "infernus.txd" }, Items("listBoxIMGLoaded"));
        }

        [Fact]
        public void DeleteFile_RemovesSelectedEntry()
        {
            Start();
            OpenGta3();
            Select("listBoxIMGLoaded", "bmx.txd");
            Click("deleteFileToolStripMenuItem");
            Assert.Equal(new[] { "bmx.dff" }, Items("listBoxIMGLoaded"));
            // Opening again rereads the archive from disk, which shows that the delete was written
            // to the file and not only to the list.
            OpenGta3();
            Assert.Equal(new[] { "bmx.dff" }, Items("listBoxIMGLoaded"));
        }

        [Fact]
        public void RenameFile_RenamesOneSelectedEntry()
        {
            Start();
            OpenGta3();
            Select("listBoxIMGLoaded", "bmx.dff", "bmx.txd");
            var message = AnswerMessage();
            Click("renameFileToolStripMenuItem");
            Assert.Equal("You can only select one name at a time to change.", message());
            Select("listBoxIMGLoaded", "bmx.dff");
            // The name dialog is answered with the new name before the click that opens it.
            AnswerName("bike.dff");
            Click("renameFileToolStripMenuItem");
            Assert.Equal(new[] { "bike.dff", "bmx.txd" }, Items("listBoxIMGLoaded"));
        }

        [Fact]
        public void RebuildArchive_RewritesArchiveWithoutGapsKeepingEntries()
        {
            Start();
            var message = AnswerMessage();
            Click("buttonRebuild");
            Assert.Equal("Please load an IMG file.", message());
            string img = Game + "/models/gta3.img";
            // The size is taken before any change, so each rebuild can be checked against it.
            long size = new FileInfo(img).Length;
            OpenGta3();
            foreach (string rebuild in new[] { "buttonRebuild", "rebuildArchiveToolStripMenuItem" })
            {
                // Each pass appends one 2048-byte block of zeros. With a starting size S the file
                // grows to S + 2048, and the rebuild must shrink it back to S, once for the button
                // and once for the menu item.
                File.AppendAllText(img, new string('\0', 2048));
                Click(rebuild);
                Assert.Equal(size, new FileInfo(img).Length);
            }
            // Reopening checks that both entries survived the two rebuilds.
            OpenGta3();
            Assert.Equal(new[] { "bmx.dff", "bmx.txd" }, Items("listBoxIMGLoaded"));
        }

        [Fact]
        public void RunScript_RunsChosenScriptAndShowsConsoleOutput()
        {
            string script = Work + "/script.txt";
            // The script creates mod.img in Documents, imports the infernus folder, deletes an
            // entry that is not there and closes. The doubled backslashes in the C# literals leave
            // paired backslashes in the script text.
            File.WriteAllLines(script, new[] {
                "-create \"C:\\\\Users\\\\" + Environment.UserName + "\\\\Documents\\\\mod.img\" \"2\"",
                "-importFromDirectory \"" + Downloads + "/infernus\"",
                "-delete \"missing.dff\"",
                "-close" });
            Start();
            string output = null;
            // The handler registers the file answer before button1 opens the file dialog, runs the
            // script with button2, copies the console output from richTextBox1, and closes the
            // window so the click below can return.
            Answer(window =>
            {
                AnswerPath(script);
                ((Button)window.Controls["button1"]).PerformClick();
                ((Button)window.Controls["button2"]).PerformClick();
                output = window.Controls["richTextBox1"].Text;
                window.Close();
            });
            Click("runScriptToolStripMenuItem");
            // The third line's failure is reported with its line number and command, while the
            // commands before it still took effect, as the loaded mod.img shows.
            Assert.Contains("line 3: -delete \"missing.dff\": no entry named missing.dff", output);
            AnswerPath(Root + "/drive/Users/" + Environment.UserName + "/Documents/mod.img");
            Click("buttonLoad");
            Assert.Equal(new[] { "infernus.dff", "infernus.txd" }, Items("listBoxIMGLoaded"));
            // Without settings.cfg the run button shows a message instead of starting the console.
            // That box opens while the script window is up, so it is answered from inside the
            // window handler.
            File.Delete(Work + "/settings.cfg");
            Answer(window =>
            {
                var missing = AnswerMessage();
                ((Button)window.Controls["button2"]).PerformClick();
                output = missing();
                window.Close();
            });
            Click("runScriptToolStripMenuItem");
            Assert.StartsWith("Could not find settings file.", output);
        }

        [DllImport("libc")]
        static extern int pipe(int[] fds);
        [DllImport("libc")]
        static extern int dup(int fd);
        [DllImport("libc")]
        static extern int dup2(int fd, int fd2);
        [DllImport("libc")]
        static extern int close(int fd);
        [DllImport("libc")]
        static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        [Fact]
        public void RunFastman_StartsConsoleThatRunsTypedCommandsUntilInputEnds()
        {
            Start();
            // File descriptor 0 is pointed at a new pipe's read end only while the click starts
            // the console, so the started process inherits the pipe as its standard input.
            int[] input = new int[2];
            pipe(input);
            int stdin = dup(0);
            dup2(input[0], 0);
            Click("runfastman92ToolStripMenuItem");
            // The test's own standard input is restored from the dup copy, and this process's
            // spare descriptors are closed.
            dup2(stdin, 0);
            close(stdin);
            close(input[0]);
            // Each command ends with a newline. Closing the write end after writing gives the
            // console end of input.
            byte[] commands = Encoding.ASCII.GetBytes(
                "-open \"C:\\\\Program Files\\\\Rockstar Games\\\\GTA San Andreas\\\\models\\\\gta3.img\"\n-delete \"bmx.txd\"\n-close\n");
            write(input[1], commands, (IntPtr)commands.Length);
            close(input[1]);
            string img = Game + "/models/gta3.img";
            byte[] header;
            // The console runs on its own, so the test polls the archive every 200 ms, up to 100
            // times (about 20 seconds), until the 32-bit value at byte 4 reads 1, the value it
            // waits for once bmx.txd is deleted. The length check keeps ToInt32 from reading past
            // a file shorter than 8 bytes.
            for (int wait = 0; wait < 100 && ((header = File.ReadAllBytes(img)).Length < 8 || BitConverter.ToInt32(header, 4) != 1); wait++)
            {
                Thread.Sleep(200);
            }
            OpenGta3();
            Assert.Equal(new[] { "bmx.dff" }, Items("listBoxIMGLoaded"));
            // With settings.cfg gone, the menu item shows a message and starts no console.
            File.Delete(Work + "/settings.cfg");
            var message = AnswerMessage();
            Click("runfastman92ToolStripMenuItem");
            Assert.StartsWith("Could not find settings file.", message());
        }
    }
}

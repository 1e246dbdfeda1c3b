/*
 * UI tests of the two file panes, where treeView1 and listBox1 show Downloads and treeView2 and
 * listBox2 show the game folder. Each test prepares files, calls Start, drives controls by name,
 * then checks both the disk and the lists, often along with Log. Menu items whose names end in 1
 * act on the game pane. Without those, they act on the Downloads pane.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GTAbrowser.Tests
{
    public class FileManagerTests : ProgramTest
    {
        [Fact]
        public void BrowseDownloads_ListsFolderFilesAndLoadsSubfoldersOnExpand()
        {
            // Created before Start so that the tree can find it.
            Directory.CreateDirectory(Downloads + "/infernus/wheels");
            Start();
            ClickNode("treeView1", "infernus");
            Assert.Equal(new[] { "infernus.dff", "infernus.txd" }, Items("listBox1"));
            // listBoxFolderIMGfiles holds full paths, so they are reduced to file names before
            // comparing.
            Assert.Equal(new[] { "infernus.dff", "infernus.txd" }, Items("listBoxFolderIMGfiles").Select(Path.GetFileName));
            TreeNode infernus = Get<TreeView>("treeView1").SelectedNode;
            infernus.Expand();
            // The subfolder node appears only once its parent node is expanded.
            Assert.Equal("wheels", infernus.Nodes.Cast<TreeNode>().Single().Text);
        }

        [Fact]
        public void BrowseGameFolder_ListsFolderFiles()
        {
            Start();
            ClickNode("treeView2", "data");
            Assert.Equal(new[] { "gta.dat" }, Items("listBox2"));
        }

        [Fact]
        public void MoveToGame_MovesSelectedDownloadsIntoSelectedGameFolder()
        {
            // Written before Start so that the listing includes it.
            File.WriteAllText(Downloads + "/infernus/extra.txt", "extra");
            Start();
            ClickNode("treeView1", "infernus");
            ClickNode("treeView2", "models");
            // Two of the three files are selected, so only those move and infernus.txd stays
            // behind.
            Select("listBox1", "infernus.dff", "extra.txt");
            Click("btnToCleo");
            Assert.Equal("sample model", File.ReadAllText(Game + "/models/infernus.dff"));
            // Expected: the models folder's gta3.img plus the two moved files.
            Assert.Equal(new[] { "extra.txt", "gta3.img", "infernus.dff" }, Items("listBox2"));
            Assert.Equal(new[] { "infernus.txd" }, Items("listBox1"));
            Assert.False(File.Exists(Downloads + "/infernus/extra.txt"));
            Assert.Contains("infernus.dff moved to", Log);
        }

        [Fact]
        public void MoveToDownloads_MovesSelectedGameFilesIntoSelectedDownloadsFolder()
        {
            Start();
            ClickNode("treeView1", "infernus");
            Select("listBox2", "gta_sa.exe", "stream.ini");
            Click("btnToDownloads");
            Assert.Equal("sample game program", File.ReadAllText(Downloads + "/infernus/gta_sa.exe"));
            Assert.Equal(new[] { "gta_sa.exe", "infernus.dff", "infernus.txd", "stream.ini" }, Items("listBox1"));
            // The game root list ends up empty because both of its files moved.
            Assert.Empty(Items("listBox2"));
            Assert.Contains("stream.ini moved to", Log);
        }

        [Fact]
        public void DeleteFiles_RemovesSelectedFilesFromBothLists()
        {
            Start();
            Select("listBox1", "readme.txt");
            Click("deleteToolStripMenuItem");
            Select("listBox2", "stream.ini");
            Click("deleteToolStripMenuItem1");
            Assert.False(File.Exists(Downloads + "/readme.txt"));
            Assert.False(File.Exists(Game + "/stream.ini"));
            Assert.Empty(Items("listBox1"));
            // Deleting stream.ini leaves gta_sa.exe as the only file at the game root.
            Assert.Equal(new[] { "gta_sa.exe" }, Items("listBox2"));
            Assert.Contains("stream.ini deleted.", Log);
        }

        [Fact]
        public void CreateFolder_MakesNamedFolderUnderSelectedOne()
        {
            Start();
            // With no folder selected, the app answers with a message instead of creating a
            // folder.
            var message = AnswerMessage();
            Click("createFolderToolStripMenuItem");
            Assert.StartsWith("Please select a path", message());
            ClickNode("treeView1", "infernus");
            AnswerName("wheels");
            Click("createFolderToolStripMenuItem");
            Assert.True(Directory.Exists(Downloads + "/infernus/wheels"));
            // The new folder goes under infernus, so the root still has only one child.
            Assert.Equal(new[] { "infernus" }, Get<TreeView>("treeView1").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            ClickNode("treeView2", "models");
            AnswerName("cars");
            Click("createFolderToolStripMenuItem1");
            Assert.True(Directory.Exists(Game + "/models/cars"));
        }

        [Fact]
        public void DeleteFolder_RemovesSelectedFolderButNeverTheRoot()
        {
            Start();
            ClickNode("treeView1", "infernus");
            // Deleting infernus removes it together with its files.
            Click("deleteFolderToolStripMenuItem");
            ClickNode("treeView2", "movies");
            Click("deleteFolderToolStripMenuItem1");
            Assert.False(Directory.Exists(Downloads + "/infernus"));
            Assert.False(Directory.Exists(Game + "/movies"));
            Assert.Empty(Get<TreeView>("treeView1").Nodes[0].Nodes);
            Assert.DoesNotContain("movies", Get<TreeView>("treeView2").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Clicking with no node name selects the root, and both roots must be refused.
            ClickNode("treeView1");
            var message = AnswerMessage();
            Click("deleteFolderToolStripMenuItem");
            Assert.StartsWith("Can not delete the root", message());
            ClickNode("treeView2");
            message = AnswerMessage();
            Click("deleteFolderToolStripMenuItem1");
            Assert.StartsWith("Can not delete the root", message());
            // The refusal leaves the root's files on disk.
            Assert.True(File.Exists(Game + "/gta_sa.exe"));
        }

        [Fact]
        public void OpenTextFile_ShowsSelectedFileText()
        {
            Start();
            var message = AnswerMessage();
            Click("opentxtFileToolStripMenuItem1");
            // Asking to open with nothing selected gives this message.
            Assert.Equal("Please select a text file to open.", message());
            Select("listBox1", "readme.txt");
            Click("opentxtFileToolStripMenuItem1");
            Assert.Equal(File.ReadAllText(Downloads + "/readme.txt"), Open<OpenFile>().Controls["richTextBox1"].Text);
            Select("listBox2", "stream.ini");
            Click("opentxtFileToolStripMenuItem");
            Assert.Equal(File.ReadAllText(Game + "/stream.ini"), Open<OpenFile>().Controls["richTextBox1"].Text);
        }

        [Fact]
        public void Log_ClearEmptiesItAndSaveWritesItIntoLogFolder()
        {
            Start();
            Select("listBox1", "readme.txt");
            Click("deleteToolStripMenuItem");
            Click("buttonSaveLog");
            // Single requires the log folder to hold exactly one saved file.
            string saved = Directory.GetFiles(Work + "/GTAbrowserLog").Single();
            Assert.Contains("readme.txt deleted.", File.ReadAllText(saved));
            Assert.Contains("Log file ", Log);
            Click("button6");
            // button6 empties the log.
            Assert.Equal("", Log);
        }
    }
}

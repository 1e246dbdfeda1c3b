/*
 * Checks what Form1 lists right after it starts, the message it shows when settings.cfg is
 * missing, and that both Exit controls end the program's message loop.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GTAbrowser.Tests
{
    public class StartTests : ProgramTest
    {
        [Fact]
        public void Start_ListsDownloadsGameFolderImgArchivesAndModelFiles()
        {
            Start();
            Assert.Equal(new[] { "readme.txt" }, Items("listBox1"));
            Assert.Equal(new[] { "gta_sa.exe", "stream.ini" }, Items("listBox2"));
            Assert.Equal(new[] { "gta3.img" }, Items("listBoxIMGlist"));
            // Folder IMG files are listed by full path, so only their file names are compared.
            Assert.Equal(new[] { "infernus.dff", "infernus.txd" }, Items("listBoxFolderIMGfiles").Select(Path.GetFileName));
            Assert.Equal("infernus", Get<TreeView>("treeView1").Nodes[0].Nodes[0].Text);
            Assert.Contains("models", Get<TreeView>("treeView2").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void Start_WithoutSettingsFile_AsksForSettings()
        {
            File.Delete(Work + "/settings.cfg");
            // Form1 shows this message while it starts, so the answer is registered before Start.
            // The lists are filled anyway.
            var message = AnswerMessage();
            Start();
            Assert.StartsWith("No settings file found", message());
            Assert.Equal(new[] { "readme.txt" }, Items("listBox1"));
        }

        [Fact]
        public void Exit_ButtonAndFileMenuEndTheProgram()
        {
            foreach (string exit in new[] { "btnExit", "exitToolStripMenuItem" })
            {
                //Runs the window as Program.Main does, on a thread of its own, and clicks Exit once it runs
                Thread program = new Thread(() =>
                {
                    Start();
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    timer.Interval = 50;
                    timer.Tick += (sender, e) =>
                    {
                        timer.Stop();
                        Click(exit);
                    };
                    timer.Start();
                    System.Windows.Forms.Application.Run(form);
                });
                // A WinForms window needs a single-threaded apartment on the thread that runs it.
                program.SetApartmentState(ApartmentState.STA);
                program.Start();
                // Join returns false after 30 seconds if Exit did not end Application.Run. The
                // control name serves as the failure message.
                Assert.True(program.Join(30000), exit);
                // The log is read from the form only after its thread has ended.
                Assert.StartsWith("Application exit", Log);
            }
        }
    }
}

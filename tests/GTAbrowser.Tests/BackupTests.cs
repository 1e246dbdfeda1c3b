/*
 * UI tests of the backup and restore buttons against the sample game folder. Backup must copy
 * nested folders byte for byte and refuse a second run. A large file is used to show the window
 * keeps answering while it copies, and a game without CLEO must still back up. Restore first
 * reports that the backup is missing, then undoes changes made after the backup.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GTAbrowser.Tests
{
    public class BackupTests : ProgramTest
    {
        //Answers the warning of Create GTA SA Backup with OK
        void Backup()
        {
            Answer(warning => warning.DialogResult = DialogResult.OK);
            Click("button1");
        }

        [Fact]
        public void Backup_CopiesGameFoldersIntoOriginalFilesOnce()
        {
            Start();
            Backup();
            string backup = Game + "/original files";
            // Nested paths such as data/maps/LA show that CopyFolder copies recursively.
            foreach (string folder in new[] { "anim", "audio/SFX", "CLEO", "data/maps/LA", "models/txd", "movies", "ReadMe", "scripts", "text" })
            {
                Assert.True(Directory.Exists(backup + "/" + folder), folder);
            }
            Assert.Equal(File.ReadAllBytes(Game + "/models/gta3.img"), File.ReadAllBytes(backup + "/models/gta3.img"));
            Assert.Equal(File.ReadAllText(Game + "/data/gta.dat"), File.ReadAllText(backup + "/data/gta.dat"));
            Assert.Contains("Creation of GTA SA backup finished", Log);
            // Stays null unless the warning is answered, in which case calling message() below
            // throws and fails the test.
            Func<string> message = null;
            Answer(warning =>
            {
                warning.DialogResult = DialogResult.OK;
                message = AnswerMessage();
            });
            Click("button1");
            // The exact text of the second backup's refusal.
            Assert.Equal("Your backup folder ..\\GTA San Andreas\\original files already exsists.", message());
        }

        [Fact]
        public void Backup_ShowsItsWindowAndAnswersWhileCopying()
        {
            using (FileStream movie = File.Create(Game + "/movies/intro.mpg"))
            {
                // 200 << 20 is 209,715,200 bytes, so the copy lasts long enough for the timer to
                // tick.
                movie.SetLength(200 << 20);
            }
            Start();
            bool copying = false;
            // A Windows Forms timer ticks only while the UI thread is pumping messages. copying
            // therefore turns true only if the UI kept running while Progress2 was visible with
            // isdone still "NO".
            Timer timer = new Timer();
            timer.Interval = 1;
            timer.Tick += (sender, e) => copying |= Application.OpenForms.OfType<Progress2>().Any(backup => backup.Visible && backup.isdone == "NO");
            timer.Start();
            Backup();
            timer.Stop();
            Assert.True(copying);
            Assert.Equal(200 << 20, new FileInfo(Game + "/original files/movies/intro.mpg").Length);
        }

        [Fact]
        public void Backup_OfGameWithoutCleoCopiesTheOtherFolders()
        {
            // Progress skips a source folder that does not exist, but the other folders must still
            // be copied.
            Directory.Delete(Game + "/CLEO", true);
            Start();
            Backup();
            Assert.Equal(File.ReadAllText(Game + "/data/gta.dat"), File.ReadAllText(Game + "/original files/data/gta.dat"));
            Assert.Contains("Creation of GTA SA backup finished", Log);
        }

        [Fact]
        public void Restore_PutsBackupCopiesBackIntoGameFolders()
        {
            Start();
            var missing = AnswerMessage();
            Click("button2");
            Assert.StartsWith("Your backup folder ..\\GTA San Andreas\\original files is missing.", missing());
            Backup();
            File.WriteAllText(Game + "/data/gta.dat", "changed by a mod");
            File.WriteAllText(Game + "/CLEO/mod.cs", "mod");
            Click("button2");
            Assert.Equal(File.ReadAllText(Game + "/original files/data/gta.dat"), File.ReadAllText(Game + "/data/gta.dat"));
            // A file added after the backup must be gone after the restore, not merely left in
            // place while changed files are overwritten.
            Assert.False(File.Exists(Game + "/CLEO/mod.cs"));
            Assert.True(File.Exists(Game + "/models/gta3.img"));
            // After the restore, the IMG list holds only gta3.img.
            Assert.Equal(new[] { "gta3.img" }, Items("listBoxIMGlist"));
            Assert.Contains("Restore finished", Log);
        }
    }
}

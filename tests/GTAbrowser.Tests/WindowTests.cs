/*
 * Opens the Settings, script Editor and HelpSystem windows from Form1's menu and checks what each
 * one reads, writes or shows.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace GTAbrowser.Tests
{
    public class WindowTests : ProgramTest
    {
        [Fact]
        public void Settings_SavesChosenConsoleAsFirstLineOfSettingsFile()
        {
            Start();
            Click("settingsToolStripMenuItem");
            Settings settings = Open<Settings>();
            // The box starts with the first line of the settings.cfg that the base constructor
            // wrote.
            Assert.Equal(Console, settings.Controls["textBox1"].Text);
            // An empty other.exe is created so the chosen path names a file that exists.
            File.WriteAllText(Work + "/other.exe", "");
            AnswerPath(Work + "/other.exe");
            ((Button)settings.Controls["button1"]).PerformClick();
            // Choosing the file rewrites settings.cfg as that single path and shows the path in
            // the box.
            Assert.Equal(new[] { Work + "/other.exe" }, File.ReadAllLines(Work + "/settings.cfg"));
            Assert.Equal(Work + "/other.exe", settings.Controls["textBox1"].Text);
        }

        [Fact]
        public void ScriptEditor_SavesScriptAndOpensItAgain()
        {
            Start();
            Click("scriptEditorToolStripMenuItem");
            Editor editor = Open<Editor>();
            string script = "-open \"C:\\\\Program Files\\\\Rockstar Games\\\\GTA San Andreas\\\\models\\\\gta3.img\"\n-rebuild\n-close";
            editor.Controls["richTextBox1"].Text = script;
            AnswerPath(Work + "/rebuild.txt");
            ((Button)editor.Controls["button2"]).PerformClick();
            // button2 saves through a file dialog. The file must equal the text exactly, with no
            // line ending added after -close.
            Assert.Equal(script, File.ReadAllText(Work + "/rebuild.txt"));
            // The box is emptied so that the text seen after button1 opens the file can only have
            // come from the file.
            editor.Controls["richTextBox1"].Text = "";
            AnswerPath(Work + "/rebuild.txt");
            ((Button)editor.Controls["button1"]).PerformClick();
            Assert.Equal(script, editor.Controls["richTextBox1"].Text);
        }

        [Fact]
        public void Help_ExplainsMainWindow()
        {
            Start();
            Click("helpToolStripMenuItem1");
            Assert.Contains("Restore GTA SA Backup", Open<HelpSystem>().Controls["richTextBox1"].Text);
        }
    }
}

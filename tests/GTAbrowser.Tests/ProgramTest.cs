/*
 * Gives each test a new folder tree under the temp folder, filled by drive.sh. It makes that
 * tree's run folder the current directory, writes a settings.cfg naming the console executable
 * there, and starts Form1 when a test asks for it. Tests reach the form's private controls by
 * reflection and answer the modal windows their clicks open through Answer and the helpers built
 * on it, which poll for new forms on a WinForms timer. The base class changes process-wide state
 * (the current directory, DRIVE_C and the open forms), which is why the assembly attribute turns
 * off parallel test runs. Dispose closes the forms and deletes the tree.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GTAbrowser.Tests
{
    //Lays out a new C: drive stand-in and working folder for each test, and starts Form1 there as Program does
    public abstract class ProgramTest : IDisposable
    {
        /// <summary>
        /// Found once, by walking up from the test binaries to the folder that holds
        /// GTAbrowser.slnx.
        /// </summary>
        protected static readonly string Top = FindTop(AppDomain.CurrentDomain.BaseDirectory);
        protected static readonly string Console = Top + "/stubs/fastman92ImgConsole/bin/Debug/net48/fastman92ImgConsole.exe";
        /// <summary>
        /// The Guid in the name gives each test instance its own tree, so no test sees files left
        /// by another.
        /// </summary>
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "gtabrowser-" + Guid.NewGuid().ToString("N"));
        protected readonly string Work;
        protected readonly string Downloads;
        protected readonly string Game;
        protected Form1 form;

        static ProgramTest()
        {
            //Mono's file dialogs open the desktop folder first, which a desktop user has
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        protected ProgramTest()
        {
            Work = Root + "/run";
            Downloads = Root + "/drive/Users/" + Environment.UserName + "/Downloads";
            Game = Root + "/drive/Program Files/Rockstar Games/GTA San Andreas";
            Directory.CreateDirectory(Work);
            // drive.sh receives the drive folder and the console path. A non-zero exit fails the
            // test before any form starts.
            Process layout = Process.Start(new ProcessStartInfo("bash",
                "\"" + Top + "/stubs/drive.sh\" \"" + Root + "/drive\" \"" + Console + "\"") { UseShellExecute = false });
            layout.WaitForExit();
            Assert.Equal(0, layout.ExitCode);
            // Set for every test, because each test has a new Root.
            Environment.SetEnvironmentVariable("DRIVE_C", Root + "/drive");
            Directory.SetCurrentDirectory(Work);
            // Only the first line, the console path, is written. Tests delete this file to reach
            // the program's missing-settings messages.
            File.WriteAllText(Work + "/settings.cfg", Console + "\n");
        }

        static string FindTop(string folder)
        {
            // BaseDirectory ends with a slash, which is trimmed so that GetDirectoryName returns
            // the parent. For example, "/a/b/bin/" becomes "/a/b/bin", whose parent is "/a/b".
            return File.Exists(folder + "/GTAbrowser.slnx") ? folder : FindTop(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        public void Dispose()
        {
            // The open forms are copied with ToList because disposing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
            {
                open.Dispose();
            }
            // The current directory is Work, which is inside Root, so it is moved out before Root
            // is deleted with all its files.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(Root, true);
        }

        protected void Start()
        {
            form = new Form1();
            form.Show();
        }

        protected T Get<T>(string name)
        {
            return Field<T>(form, name);
        }

        protected void Click(string name)
        {
            // The name must be a private field of Form1 or one of its bases that holds a Button or
            // a ToolStripItem; anything else fails the cast.
            object control = Get<object>(name);
            if (control is Button)
            {
                ((Button)control).PerformClick();
            }
            else
            {
                ((ToolStripItem)control).PerformClick();
            }
        }

        protected string Log
        {
            get { return Get<RichTextBox>("richTextBox1").Text; }
        }

        protected List<string> Items(string listBox)
        {
            // The names are sorted so tests can compare them against fixed arrays, whatever order
            // the form added them in.
            return Get<ListBox>(listBox).Items.Cast<object>().Select(item => item.ToString()).OrderBy(item => item).ToList();
        }

        protected void Select(string listBox, params string[] items)
        {
            ListBox list = Get<ListBox>(listBox);
            // The old selection is cleared first, so only the named items end up selected.
            list.ClearSelected();
            foreach (string item in items)
            {
                // Each name selects the first item whose text ends with it, which lets short names
                // select full paths. A name that matches nothing gives index -1, and SetSelected
                // throws.
                list.SetSelected(list.Items.Cast<object>().Select(i => i.ToString()).ToList().FindIndex(i => i.EndsWith(item)), true);
            }
        }

        //Clicks a folder of a tree as the mouse does: selects it and raises NodeMouseClick
        protected void ClickNode(string tree, params string[] path)
        {
            TreeView view = Get<TreeView>(tree);
            // The path starts below the first root node. First throws if a name is not among the
            // children.
            TreeNode node = view.Nodes[0];
            foreach (string name in path)
            {
                // Expanding before the search lets any children that are added on expand be found.
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == name);
            }
            view.SelectedNode = node;
            // OnNodeMouseClick is protected, so it is called by reflection to raise NodeMouseClick
            // as a single left click at 0,0.
            typeof(TreeView).GetMethod("OnNodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(view, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0) });
        }

        protected static T Open<T>() where T : Form
        {
            // Last takes the form of that type opened most recently. It throws when none is open.
            return Application.OpenForms.OfType<T>().Last();
        }

        protected static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            // GetField does not return private fields declared in base types, so the search climbs
            // BaseType until a type declares the name. The field must exist somewhere in the
            // chain.
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        //Answers the next window that a click opens modally (a MessageBox, a dialog, a file dialog) once it shows
        protected static void Answer(Action<Form> answer)
        {
            // Forms that are open before the call are excluded, so the handler gets only the
            // window the next click opens.
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            Timer timer = new Timer();
            timer.Interval = 50;
            // The WinForms timer ticks on the UI thread and keeps ticking while a modal window
            // runs its own message loop, so the handler runs while the click is still blocked.
            timer.Tick += (sender, e) =>
            {
                Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && !(f is Form1) && f.Visible);
                if (shown != null)
                {
                    // The timer is stopped first, so each registration answers only one window.
                    timer.Stop();
                    answer(shown);
                }
            };
            timer.Start();
        }

        //Answers the next MessageBox with OK and returns a function that tells the message it showed
        protected static Func<string> AnswerMessage()
        {
            string message = null;
            Answer(box =>
            {
                // The text is read from the message box form's private msgbox_text field before
                // the box is closed.
                message = Field<string>(box, "msgbox_text");
                // Setting DialogResult on a modal form closes it and returns OK to the code that
                // showed the box.
                box.DialogResult = DialogResult.OK;
            });
            // The returned function gives null until the box has been answered.
            return () => message;
        }

        //Answers the next name dialog (NewFileName, FileName) with this name
        protected static void AnswerName(string name)
        {
            Answer(dialog =>
            {
                dialog.Controls["textBox1"].Text = name;
                ((Button)dialog.Controls["button1"]).PerformClick();
            });
        }

        //Answers the next file or folder dialog with this path
        protected static void AnswerPath(string path)
        {
            Answer(dialogForm =>
            {
                // The dialog form's owner field holds the CommonDialog object that opened it.
                CommonDialog dialog = Field<CommonDialog>(dialogForm, "owner");
                if (dialog is FolderBrowserDialog)
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = path;
                    // A folder dialog takes the path directly and is closed with OK.
                    dialogForm.DialogResult = DialogResult.OK;
                }
                else
                {
                    // A file dialog gets the path typed into its name box and then has its open or
                    // save button clicked, as a user would.
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }
            });
        }
    }
}

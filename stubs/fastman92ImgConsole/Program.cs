// Stand-in for fastman92's IMG Console, the outside program that does GTAbrowser's IMG work.
// Written from GTAbrowser's calls alone: it runs the commands GTAbrowser writes on IMG version 2
// archives (GTA San Andreas's): "VER2", a 32-bit entry count, then 32-byte entries (32-bit offset
// and 16-bit size, both in 2048-byte sectors, a 16-bit 0, a 24-byte zero-padded name), each
// entry's data starting on a sector.
// Start it with -script "file" to run the file's lines, or with no arguments to type commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace fastman92ImgConsole
{
    class Program
    {
        const int Sector = 2048;

        static string imgPath;
        static bool changed;
        static List<KeyValuePair<string, byte[]>> entries;

        static int Main(string[] args)
        {
            if (args.Length == 2 && args[0] == "-script")
            {
                string[] lines = File.ReadAllLines(args[1]);
                for (int i = 0; i < lines.Length; i++)
                {
                    Run(i + 1, lines[i]);
                }
                return 0;
            }
            Console.WriteLine("IMG Console stand-in: type one command a line, end the input to quit.");
            string line;
            for (int number = 1; (line = Console.ReadLine()) != null; number++)
            {
                Run(number, line);
            }
            return 0;
        }

        static void Run(int number, string line)
        {
            List<string> words = Split(line);
            if (words.Count == 0 || words[0].StartsWith("//"))
            {
                return;
            }
            try
            {
                Execute(words[0], words.Skip(1).ToArray());
            }
            catch (Exception e)
            {
                Console.WriteLine("line " + number + ": " + line.Trim() + ": " + e.Message);
            }
        }

        static void Execute(string command, string[] a)
        {
            if (command == "-create")
            {
                if (a[1] != "2")
                {
                    throw new ArgumentException("only IMG version 2 is made");
                }
                entries = new List<KeyValuePair<string, byte[]>>();
                imgPath = a[0];
                Write();
                return;
            }
            if (command == "-open")
            {
                Read(a[0]);
                return;
            }
            if (entries == null)
            {
                throw new InvalidOperationException("no IMG archive is open");
            }
            switch (command)
            {
                case "-close":
                    if (changed)
                    {
                        Write();
                    }
                    entries = null;
                    break;
                case "-rebuild":
                    Write();
                    break;
                case "-exportAll":
                    Directory.CreateDirectory(a[0]);
                    foreach (var entry in entries)
                    {
                        File.WriteAllBytes(Path.Combine(a[0], entry.Key), entry.Value);
                    }
                    break;
                case "-importFromDirectory":
                    foreach (string file in Directory.GetFiles(a[0]))
                    {
                        string name = Path.GetFileName(file);
                        if (name.Length > 23)
                        {
                            throw new ArgumentException(name + " is longer than 23 characters");
                        }
                        entries.RemoveAll(entry => Same(entry.Key, name));
                        entries.Add(new KeyValuePair<string, byte[]>(name, File.ReadAllBytes(file)));
                    }
                    changed = true;
                    break;
                case "-delete":
                    if (entries.RemoveAll(entry => Same(entry.Key, a[0])) == 0)
                    {
                        throw new ArgumentException("no entry named " + a[0]);
                    }
                    changed = true;
                    break;
                case "-rename":
                    int index = entries.FindIndex(entry => Same(entry.Key, a[0]));
                    if (index < 0 || a[1].Length == 0 || a[1].Length > 23)
                    {
                        throw new ArgumentException(index < 0 ? "no entry named " + a[0] : "a name is 1 to 23 characters");
                    }
                    entries[index] = new KeyValuePair<string, byte[]>(a[1], entries[index].Value);
                    changed = true;
                    break;
                default:
                    throw new ArgumentException("unknown command");
            }
        }

        static bool Same(string name1, string name2)
        {
            return string.Equals(name1, name2, StringComparison.OrdinalIgnoreCase);
        }

        static void Read(string path)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "VER2")
                {
                    throw new InvalidDataException(path + " is not an IMG version 2 archive");
                }
                int count = r.ReadInt32();
                var directory = new List<int[]>();
                var names = new List<string>();
                for (int i = 0; i < count; i++)
                {
                    directory.Add(new int[] { r.ReadInt32(), r.ReadUInt16(), r.ReadUInt16() });
                    names.Add(Encoding.ASCII.GetString(r.ReadBytes(24)).Split('\0')[0]);
                }
                entries = new List<KeyValuePair<string, byte[]>>();
                for (int i = 0; i < count; i++)
                {
                    r.BaseStream.Position = (long)directory[i][0] * Sector;
                    entries.Add(new KeyValuePair<string, byte[]>(names[i], r.ReadBytes(directory[i][1] * Sector)));
                }
            }
            imgPath = path;
            changed = false;
        }

        //Writes the whole archive with no gaps
        static void Write()
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(imgPath)))
            {
                int offset = Sectors(8 + 32 * entries.Count);
                w.Write(Encoding.ASCII.GetBytes("VER2"));
                w.Write(entries.Count);
                foreach (var entry in entries)
                {
                    w.Write(offset);
                    w.Write((ushort)Sectors(entry.Value.Length));
                    w.Write((ushort)0);
                    w.Write(Encoding.ASCII.GetBytes(entry.Key.PadRight(24, '\0')));
                    offset += Sectors(entry.Value.Length);
                }
                foreach (var entry in entries)
                {
                    w.BaseStream.Position = (w.BaseStream.Length + Sector - 1) / Sector * Sector;
                    w.Write(entry.Value);
                }
                w.BaseStream.SetLength((w.BaseStream.Length + Sector - 1) / Sector * Sector);
            }
            changed = false;
        }

        static int Sectors(int length)
        {
            return (length + Sector - 1) / Sector;
        }

        //A command, then its arguments in double quotes; inside quotes \\ stands for one backslash
        static List<string> Split(string line)
        {
            var words = new List<string>();
            int i = 0;
            while (i < line.Length)
            {
                if (char.IsWhiteSpace(line[i]))
                {
                    i++;
                    continue;
                }
                StringBuilder word = new StringBuilder();
                if (line[i] == '"')
                {
                    for (i++; i < line.Length && line[i] != '"'; i++)
                    {
                        if (line[i] == '\\' && i + 1 < line.Length && line[i + 1] == '\\')
                        {
                            i++;
                        }
                        word.Append(line[i]);
                    }
                    i++;
                }
                else
                {
                    for (; i < line.Length && !char.IsWhiteSpace(line[i]); i++)
                    {
                        word.Append(line[i]);
                    }
                }
                words.Add(word.ToString());
            }
            return words;
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShootingUpGame.Tests
{
    /// <summary>
    /// Runs a test in its own temporary folder holding a copy of the shipped settings file, as the
    /// game runs from the folder that holds Data.
    /// </summary>
    public class GameDir : IDisposable
    {
        public const string Settings = "Data/Configs/basicsets.dat";
        private readonly string old = Environment.CurrentDirectory;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        static GameDir()
        {
            // Mono posts the quit of Application.Exit to a hidden window of the thread that first
            // used Windows Forms. That is this thread, which ends here, so the quit can close no
            // later test's message box.
            Thread first = new Thread(() => new Control().CreateControl());
            first.Start();
            first.Join();
        }

        public GameDir()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Configs");
            Directory.CreateDirectory(Path.Combine(Dir, "Data", "Configs"));
            File.Copy(Path.Combine(data, "basicsets.dat"), Path.Combine(Dir, "Data", "Configs", "basicsets.dat"));
            Environment.CurrentDirectory = Dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = old;
            Directory.Delete(Dir, true);
        }

        /// <summary>Rewrites one line (1-based) of this folder's settings file.</summary>
        public void SetLine(int line, string value)
        {
            string[] lines = File.ReadAllLines(Settings);
            lines[line - 1] = value;
            File.WriteAllLines(Settings, lines);
        }

        /// <summary>Reads a private field of the program's objects.</summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Sets a private field of the program's objects.</summary>
        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value);
        }

        /// <summary>Presses a key on a form, through its KeyDown event.</summary>
        public static void Key(Control form, Keys key)
        {
            Call(form, "OnKeyDown", new KeyEventArgs(key));
        }

        /// <summary>Calls a private handler or method of the program's objects.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Runs action; each message box it opens is answered with answer, and its caption and
        /// text are returned as "caption: text", one line a box.
        /// </summary>
        public static string Answer(Action action, DialogResult answer = DialogResult.OK)
        {
            string boxes = "";
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().FullName.Contains("MessageBox") && f.Visible)
                    {
                        boxes += f.Text + ": " + Get<string>(f, "msgbox_text") + "\n";
                        f.DialogResult = answer;
                        break;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return boxes;
        }
    }
}

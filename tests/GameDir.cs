using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShootingUpGame.Tests
{
    /// <summary>
    /// Runs a test in its own temporary folder holding a copy of the shipped Data folder, as the
    /// game runs from the folder that holds Data.
    /// </summary>
    public class GameDir : IDisposable
    {
        public const string Settings = "Data/Configs/basicsets.dat";
        private readonly string old = Environment.CurrentDirectory;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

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

        /// <summary>Reads a private field of the program's objects.</summary>
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>Calls a private handler or method of the program's objects.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        /// <summary>
        /// Runs action; each message box it opens is answered with answer and its caption is
        /// returned, joined by '|'.
        /// </summary>
        public static string Answer(Action action, DialogResult answer = DialogResult.OK)
        {
            string captions = "";
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().FullName.Contains("MessageBox") && f.Visible)
                    {
                        captions += (captions == "" ? "" : "|") + f.Text;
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
            return captions;
        }
    }
}

using System;
using System.Windows.Forms;

namespace ShootingUpGame
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
          
            // STAThread on Main is required by Windows Forms and the media player COM control.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ShootingUpGame.Form1());
        }
    }
}

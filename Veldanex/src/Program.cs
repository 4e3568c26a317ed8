namespace Veldanex
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// The program lives in the tray until Exit disposes Main.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Main main = new Main();
            // Set before the window exists, so that Main_Load does not make Mono recreate it.
            main.ShowInTaskbar = false;
            Application.Run(main);
        }
    }
}

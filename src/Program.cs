/*
 * Starts the program: enables visual styles, hands the first command-line argument, if any, to
 * Form1 as ArgumentDemarrage, and runs that window's message loop.
 */
using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VIEW.Tests")]

namespace VIEW
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form1 Fenetre = new Form1();
            if (args.Length > 0)
            {
                Fenetre.ArgumentDemarrage = args[0];
            }
            Application.Run(Fenetre);
        }
    }
}
